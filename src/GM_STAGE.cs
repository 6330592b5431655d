/// <summary>
/// Eight stages numbered zero to seven; GM_STAGE_CNT equals eight.
/// </summary>
internal enum GM_STAGE
{
	GM_STAGE_01,
	GM_STAGE_02,
	GM_STAGE_03,
	GM_STAGE_04,
	GM_STAGE_05,
	GM_STAGE_06,
	GM_STAGE_07,
	GM_STAGE_08,
	GM_STAGE_CNT
}
