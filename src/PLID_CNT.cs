/// <summary>
/// ID_PLCNT holds 2, the number of IDs that PLID_TAG defines.
/// </summary>
internal enum PLID_CNT
{
	ID_PLCNT = 2,
}
