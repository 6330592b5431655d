/// <summary>
/// Two values: TRUE as zero and HAPPY as one.
/// </summary>
internal enum GM_CNT
{
	GM_CNT_TRUE,
	GM_CNT_HAPPY
}
