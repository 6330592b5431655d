/// <summary>
/// Four int values numbered 0 to 3 in order; SCR_IX_MASKCT is the last, at 3.
/// </summary>
internal enum SCR_IX_MASK : int {
		SCR_IX_MASKUP,
		SCR_IX_MASKDW,
		SCR_IX_MASKSEL,
		SCR_IX_MASKCT,
} ;
