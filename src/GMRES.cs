/// <summary>
/// Ordered steps from init, through loading, fade-in, main and fade-out, to end, numbered zero to
/// six.
/// </summary>
internal enum GMRES
{
	GMRES_INIT,
	GMRES_LOADBG,
	GMRES_LOADGRP,
	GMRES_FADEIN,
	GMRES_MAIN,
	GMRES_FADEOUT,
	GMRES_END
}
