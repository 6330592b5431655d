/// <summary>
/// SCR_MSG_LINE is 0, SCR_MSG_SEL1 1 and SCR_MSG_SEL2 2; SCR_MSG_MAX follows at 3.
/// </summary>
internal enum SCR_MSG : int {
		SCR_MSG_LINE,
		SCR_MSG_SEL1,
		SCR_MSG_SEL2,
		SCR_MSG_MAX,
} ;
