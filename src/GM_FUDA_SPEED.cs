/// <summary>
/// Six speed levels numbered zero to five; GM_FUDA_SPEED_CNT equals six.
/// </summary>
internal enum GM_FUDA_SPEED
{
	GM_FUDA_SPEED_0,
	GM_FUDA_SPEED_1,
	GM_FUDA_SPEED_2,
	GM_FUDA_SPEED_3,
	GM_FUDA_SPEED_4,
	GM_FUDA_SPEED_5,
	GM_FUDA_SPEED_CNT
}
