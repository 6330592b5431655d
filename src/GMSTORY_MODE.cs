/// <summary>
/// Story modes numbered from zero; GMSTORY_MODE_CNT equals nine, the count before it.
/// </summary>
internal enum GMSTORY_MODE
{
	GMSTORY_MODE_DEMO,
	GMSTORY_MODE_OP1,
	GMSTORY_MODE_OP2,
	GMSTORY_MODE_ED1,
	GMSTORY_MODE_ED2,
	GMSTORY_MODE_ED1P,
	GMSTORY_MODE_ED2P,
	GMSTORY_MODE_EDDRAW,
	GMSTORY_MODE_OP1HELL,
	GMSTORY_MODE_CNT
}
