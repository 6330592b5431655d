/// <summary>
/// Ten flags numbered zero to nine: SNOW, eight BOSS entries, then LAST1.
/// </summary>
internal enum GM_FLG
{
	GM_FLG_SNOW,
	GM_FLG_BOSS1,
	GM_FLG_BOSS2,
	GM_FLG_BOSS3,
	GM_FLG_BOSS4,
	GM_FLG_BOSS5,
	GM_FLG_BOSS6,
	GM_FLG_BOSS7,
	GM_FLG_BOSS8,
	GM_FLG_LAST1
}
