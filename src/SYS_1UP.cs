/// <summary>
/// SYS_1UP_CNT is three.
/// </summary>
internal enum SYS_1UP : int
{
		SYS_1UP_1ST,	// 表 (最初のデータ)
		SYS_1UP_2ND,	// 裏 (最初のデータ)
		SYS_1UP_OTH,	// 2 個目以降
		SYS_1UP_CNT,
};
