using Xunit;

public class ChrctrlTests
{
	// InitChrCtrl leaves status at DISP (1): DelChrCtrl must take that as "in use" and release it.
	[Fact]
	public void DelChrCtrlReleasesABlockInitChrCtrlMade()
	{
		var ctb = new CHR_CTB { status = 1, sprcnt = 1, end_f = new ushort[] { 1, 1, 1 }, end_m = new ushort[] { 1, 1, 1 } };
		ctb.sctb = new SPR_CTB[] { new SPR_CTB() };
		ctb.anmctb = new ANM_CTB[] { new ANM_CTB(), new ANM_CTB(), new ANM_CTB() };
		GlobalMembersChrctrl.DelChrCtrl(ref ctb);
		Assert.Equal(0, ctb.status + ctb.sprcnt + ctb.end_f[0] + ctb.end_m[2]);
		Assert.Equal(-1, ctb.anmctb[2].anmno);
	}

	// Taking an item's character away keeps the item READY (1), so it can come back on screen.
	[Fact]
	public void ClearingAnItemCharacterKeepsItReady()
	{
		var item = new ITEMOBJ_CTRL { ctb = new CHR_CTB(), status = 3 };
		GlobalMembersGm_itemobj._ClrItemChrCTB(ref item);
		Assert.Equal(1, item.status);
	}
}
