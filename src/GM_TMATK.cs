/// <summary>
/// Four best entries numbered zero to three; GM_TMATK_BESTCNT equals four.
/// </summary>
internal enum GM_TMATK
{
	GM_TMATK_BEST1,
	GM_TMATK_BEST2,
	GM_TMATK_BEST3,
	GM_TMATK_BEST4,
	GM_TMATK_BESTCNT
}
