/// <summary>
/// Wait, active and cancel modes numbered zero to two; GM_EARTH_MODECT equals three.
/// </summary>
internal enum GM_EARTH_MODE
{
	GM_EARTH_MODEWAIT,
	GM_EARTH_MODEACTIVE,
	GM_EARTH_MODECANCEL,
	GM_EARTH_MODECT
}
