/// <summary>
/// Access to the loaded graphic groups in chrdata.grp_buffer, which is indexed by group ID.
/// </summary>
public static class GlobalMembersGrpctrl
{
	// The first attribute record of atrno, the one InitChrCtrl takes the character-wide values from.
	public static CHR_ATR_TBL GetGrpAtrPT(int grpid, int atrno)
	{
		GRP_DATA gd = chrdata.grp_buffer[grpid];
		CHR_ATR_OFS_TBL atrofspt = gd.atrofs_tab[atrno];
		return gd.atr_tbl[atrofspt.idx + gd.atridx_tab[atrofspt.idx].idx];
	}

	// Groups are loaded into the grp_buffer slot of their own ID, so the number is the ID.
	public static int GetGrpNOtoID(ushort grpno)
	{
		return grpno;
	}
}
