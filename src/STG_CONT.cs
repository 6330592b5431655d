/// <summary>
/// One value, STG_CONT_YN at 0, then STG_CONT_CNT at 1.
/// </summary>
internal enum STG_CONT : int {
		STG_CONT_YN,
		STG_CONT_CNT,
} ;
