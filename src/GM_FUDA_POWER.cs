/// <summary>
/// Six power levels numbered zero to five; GM_FUDA_POWER_CNT equals six.
/// </summary>
internal enum GM_FUDA_POWER
{
	GM_FUDA_POWER_0,
	GM_FUDA_POWER_1,
	GM_FUDA_POWER_2,
	GM_FUDA_POWER_3,
	GM_FUDA_POWER_4,
	GM_FUDA_POWER_5,
	GM_FUDA_POWER_CNT
}
