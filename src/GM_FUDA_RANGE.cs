/// <summary>
/// Six range levels numbered zero to five; GM_FUDA_RANGE_CNT equals six.
/// </summary>
internal enum GM_FUDA_RANGE
{
	GM_FUDA_RANGE_0,
	GM_FUDA_RANGE_1,
	GM_FUDA_RANGE_2,
	GM_FUDA_RANGE_3,
	GM_FUDA_RANGE_4,
	GM_FUDA_RANGE_5,
	GM_FUDA_RANGE_CNT
}
