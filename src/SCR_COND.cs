/// <summary>
/// Nineteen int states numbered 0 to 18 in declaration order, from SCR_COND_NONE to SCR_COND_END;
/// the trailing SCR_COND_CNT equals 19, their count.
/// </summary>
internal enum SCR_COND : int {
		SCR_COND_NONE,
		SCR_COND_LOAD,
		SCR_COND_EXEC,
		SCR_COND_MSGDISP,
		SCR_COND_MENUSEL,
		SCR_COND_WAIT,
		SCR_COND_KEYWAIT,
		SCR_COND_VOWAIT,
		SCR_COND_KEYVOWAIT,
		SCR_COND_CHRLOAD,
		SCR_COND_BGLOAD,
		SCR_COND_BGOUT,
		SCR_COND_FADEIN,
		SCR_COND_FADEOUT,
		SCR_COND_FLASH,
		SCR_COND_QUAKE,
		SCR_COND_SAYOCHG,
		SCR_COND_BGLOAD2,
		SCR_COND_END,
		SCR_COND_CNT,
} ;
