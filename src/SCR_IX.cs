/// <summary>
/// Five int values numbered 0 to 4 in order; SCR_IX_CNT is 5, their count.
/// </summary>
internal enum SCR_IX : int {
		SCR_IX_LTCHR,
		SCR_IX_RTCHR,
		SCR_IX_WINDOW,
		SCR_IX_FACE,
		SCR_IX_CURSOR,
		SCR_IX_CNT,
} ;
