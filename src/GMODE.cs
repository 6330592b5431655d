/// <summary>
/// Top-level game modes, numbered zero to fifteen in declared order.
/// </summary>
internal enum GMODE
{
	GMODE_INIT,
	GMODE_REGINIT,
	GMODE_MCHK,
	GMODE_LOGO,
	GMODE_STORY,
	GMODE_TITLE,
	GMODE_STGPLAY,
	GMODE_TIMEPLAY,
	GMODE_RESULTS,
	GMODE_RESULT2,
	GMODE_SELECT,
	GMODE_STUFF,
	GMODE_NAME,
	GMODE_ADV,
	GMODE_SAVE,
	GMODE_TEST
}
