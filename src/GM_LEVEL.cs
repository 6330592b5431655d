/// <summary>
/// NORMAL is zero and HELL is one; GM_LEVEL_CNT equals two.
/// </summary>
internal enum GM_LEVEL
{
	GM_LEVEL_NORMAL,
	GM_LEVEL_HELL,
	GM_LEVEL_CNT
}
