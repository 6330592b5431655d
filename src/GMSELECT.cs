/// <summary>
/// Ordered steps from init, through loading, default display, fade-in, main and fade-out, to end,
/// numbered zero to seven.
/// </summary>
internal enum GMSELECT
{
	GMSELECT_INIT,
	GMSELECT_LOADBG,
	GMSELECT_LOADGRP,
	GMSELECT_DEFAULTDISP,
	GMSELECT_FADEIN,
	GMSELECT_MAIN,
	GMSELECT_FADEOUT,
	GMSELECT_END
}
