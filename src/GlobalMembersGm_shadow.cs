public static class GlobalMembersGm_shadow
{

	/* #################################################################################################
	#  Program        :影制御用プログラム
	#  Create         :2012/03/23
	#  Modify         :2012/03/23
	################################################################################################# */

	//------------------------------------------------------------------------------
	//  extern
	//------------------------------------------------------------------------------
	public static int G_ShadowCnt;
	public static SHADOWOBJ_CTRL[] G_ShadowObjCtrl = new SHADOWOBJ_CTRL[100];

	//------------------------------------------------------------------------------
	//  Function
	//------------------------------------------------------------------------------
	public static void SetShadowObjInit()
	{
		UnityEngine.Debug.Log("SetShadowObjInit:");

		int i;
		CHR_CTB_SETPARA set;
		set = new CHR_CTB_SETPARA();

		for (i = 0; i < 100; i++)
		{
			G_ShadowObjCtrl[i].ctb = new CHR_CTB();
			G_ShadowObjCtrl[i].status = 0;
		}
		G_ShadowCnt = 0;

		{
			for (i = 0; i < 100; i++)
			{
				set.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
				set.atrno = 111;
				set.dx = 60 * 16 * 12;
				set.dy = 42 * 16 * 12;
				set.layer = 1;
				set.local = 0x000000;
				set.hpnow = 1;
				set.hpmax = 1;

				if (GlobalMembersChrctrl.InitChrCtrl(ref set, ref G_ShadowObjCtrl[i].ctb) == 0)
				{
					continue;
				}
			}
		};
	}
	public static void SetShadowObjReset()
	{
		UnityEngine.Debug.Log("SetShadowObjReset:");
		int i;

		for (i = 0; i < 100; i++)
		{
			GlobalMembersChrctrl.DelChrCtrl(ref G_ShadowObjCtrl[i].ctb);
			G_ShadowObjCtrl[i].status = 0;
		}
		G_ShadowCnt = 0;

	}
	public static void FlashShadowObj()
	{
		for (var i = 0; i < 100; i++)
		{
			G_ShadowObjCtrl[i].status = 0;
			G_ShadowObjCtrl[i].ctb.sctb[0].disp_pos.x = 60 * 16 * 12;
			G_ShadowObjCtrl[i].ctb.sctb[0].disp_pos.y = 42 * 16 * 12;
			GlobalMembersSprctrl.spr_dispoff(ref G_ShadowObjCtrl[i].ctb.sctb[0]);
		}

		G_ShadowCnt = 0;
	}
	public static void SetShadow(ref CHR_CTB cctb)
	{
		if (G_ShadowCnt >= 100)
		{
			return ;
		}
		if ((cctb.status & 0x01) == 0)
		{
			return ;
		};

		if ((cctb.status & 0x02) == 0)
		{
			// 影を使わない
			return ;
		}

		{
			SPR_CTB sctb;
			for (var i = 0; i < 100; i++)
			{
				if (G_ShadowObjCtrl[i].status == 0)
				{
					sctb = cctb.sctb[0];

					if ((sctb.hit_pos.x < GlobalMembersGm_stgplay.G_GmStg.screen.x - 48 * 2) || (sctb.hit_pos.y < GlobalMembersGm_stgplay.G_GmStg.screen.y - 48 * 2) || (sctb.hit_pos.x > GlobalMembersGm_stgplay.G_GmStg.screen.x + 640 + 48 * 2) || (sctb.hit_pos.y > GlobalMembersGm_stgplay.G_GmStg.screen.y + 448 + 48 * 2))
					{
						return ;
					}
					G_ShadowObjCtrl[i].ctb.sctb[0].disp_pos.x = sctb.disp_pos.x;
					G_ShadowObjCtrl[i].ctb.sctb[0].disp_pos.y = sctb.disp_pos.y + 10;
					G_ShadowObjCtrl[i].ctb.sctb[0].scale[0] = cctb.shdow_sc;
					G_ShadowObjCtrl[i].ctb.sctb[0].scale[1] = cctb.shdow_sc;
					GlobalMembersSprctrl.spr_dispon(ref G_ShadowObjCtrl[i].ctb.sctb[0]);
					G_ShadowCnt++;
					G_ShadowObjCtrl[i].status = 1;
					return ;
				}
			}
		};
	}
	public static void UpdateShadowObjAnm12()
	{
		for (var ix = 0; ix < 100; ix++)
		{
			if (G_ShadowObjCtrl[ix].status != 0)
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_ShadowObjCtrl[ix].ctb, chrdata.grp_buffer[G_ShadowObjCtrl[ix].ctb.grpno]);
			}
		}
	}
	public static void UpdateShadowObjDisp()
	{
		for (var ix = 0; ix < 100; ix++)
		{
			GlobalMembersChrctrl.ChrAnimeResetPos(ref G_ShadowObjCtrl[ix].ctb);
			sprctb.SprDraw(ref G_ShadowObjCtrl[ix].ctb);
		}
	}

	//EOF

}
