/// <summary>
/// Ordered steps: init, load, display main, fade-out and end, numbered zero to four.
/// </summary>
internal enum GMSTUFF
{
	GMSTUFF_INIT,
	GMSTUFF_LOADGRP,
	GMSTUFF_DISPMAIN,
	GMSTUFF_FADEOUT,
	GMSTUFF_END
}
