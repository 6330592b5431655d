/// <summary>
/// Five types numbered zero to four; GM_FUDA_TYPE_CNT equals five.
/// </summary>
internal enum GM_FUDA_TYPE
{
	GM_FUDA_TYPE_0,
	GM_FUDA_TYPE_1,
	GM_FUDA_TYPE_2,
	GM_FUDA_TYPE_3,
	GM_FUDA_TYPE_4,
	GM_FUDA_TYPE_CNT
}
