/// <summary>
/// Result categories numbered from zero, with INIT at minus one before BALL and END after SCOR.
/// </summary>
internal enum GMRESS
{
	GMRESS_INIT = -1,
	GMRESS_BALL,
	GMRESS_TIME,
	GMRESS_DEAD,
	GMRESS_COMB,
	GMRESS_YUKI,
	GMRESS_SCOR,
	GMRESS_END
}
