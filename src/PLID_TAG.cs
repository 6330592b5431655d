/// <summary>
/// ID_SAYORI is 0 and ID_YUKARI is 1; PLID_CNT.ID_PLCNT counts them.
/// </summary>
internal enum PLID_TAG
{
	ID_SAYORI = 0,
	ID_YUKARI = 1,
}
