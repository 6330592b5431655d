/// <summary>
/// STORY is zero and TIME is one; GM_MODE_CNT equals two.
/// </summary>
internal enum GM_MODE
{
	GM_MODE_STORY,
	GM_MODE_TIME,
	GM_MODE_CNT
}
