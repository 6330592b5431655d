using static GlobalMembersGm_param;
using static GlobalMembersChrctrl;

/// <summary>
/// Boss aura. Type 0 gathers it as a boss appears, type 1 lets it out as a boss dies (the
/// particles stand at the boss's G_YoukiPos offsets), type 2 is one burst at the spot.
/// UpdateYouki returns 0 once every particle has played out.
/// </summary>
public static class GlobalMembersGm_youki
{
	// grp 0 art: 161 gathering, 162 leaving, 163 burst (no caller names them)
	private const int YOUKI_ATR = 161;

	private static _VECTOR_2D[][] G_YoukiPosIN = { G_YoukiPosSt3IN, G_YoukiPosSt2, G_YoukiPosSt1, G_YoukiPosSt4, G_YoukiPosSt6IN, G_YoukiPosSt5, G_YoukiPosSt7, G_YoukiPosSt7 };
	private static _VECTOR_2D[][] G_YoukiPosOUT = { G_YoukiPosSt3OUT, G_YoukiPosSt2, G_YoukiPosSt1, G_YoukiPosSt4, G_YoukiPosSt6OUT, G_YoukiPosSt5, G_YoukiPosSt7, G_YoukiPosSt7 };

	public static YOUKI_CTRL G_YoukiCtrl = new YOUKI_CTRL();

	public static void SetYoukiInit()
	{
		for (int i = 0; i < 33; i++)
		{
			if (G_YoukiCtrl.cctb[i] == null)
			{
				G_YoukiCtrl.cctb[i] = new CHR_CTB();
			}
			DelChrCtrl(ref G_YoukiCtrl.cctb[i]);
		}
		G_YoukiCtrl.usect = 0;
	}

	public static void StartYouki(int type, int boss, _VECTOR_2D pos)
	{
		boss &= 7;
		G_YoukiCtrl.mode = type;
		G_YoukiCtrl.boss = boss;
		G_YoukiCtrl.pos.x = pos.x;
		G_YoukiCtrl.pos.y = pos.y;
		G_YoukiCtrl.frame = 0;
		G_YoukiCtrl.intct = 1;
		switch (type)
		{
		case 0:
			G_YoukiCtrl.ofspt = G_YoukiPosIN[boss];
			G_YoukiCtrl.usect = G_YoukiUseCnt1[boss];
			break;
		case 1:
			G_YoukiCtrl.ofspt = G_YoukiPosOUT[boss];
			G_YoukiCtrl.usect = G_YoukiUseCnt2[boss];
			break;
		default:
			G_YoukiCtrl.ofspt = null;
			G_YoukiCtrl.usect = 1;
			break;
		}
	}

	public static int UpdateYouki()
	{
		CHR_CTB_SETPARA ppara = new CHR_CTB_SETPARA();
		YOUKI_CTRL yc = G_YoukiCtrl;
		int i, live = 0;

		if (yc.usect == 0)
		{
			return 0;
		}
		// frame counts the particles out so far, one every 2 frames.
		if (yc.frame < yc.usect && --yc.intct <= 0)
		{
			ppara.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
			ppara.atrno = (short)(YOUKI_ATR + ((yc.mode > 2) ? 2 : yc.mode));
			ppara.dx = yc.pos.x + ((yc.ofspt != null) ? yc.ofspt[yc.frame].x : 0);
			ppara.dy = yc.pos.y + ((yc.ofspt != null) ? yc.ofspt[yc.frame].y : 0);
			ppara.layer = 7;
			ppara.hpnow = 1;
			ppara.hpmax = 1;
			InitChrCtrl(ref ppara, ref yc.cctb[yc.frame]);
			yc.frame++;
			yc.intct = 2;
		}
		for (i = 0; i < yc.frame; i++)
		{
			if ((yc.cctb[i].status & 1) == 0) continue;
			ChrAnimeExec12(ref yc.cctb[i], null);
			ChrAnimeExec3(ref yc.cctb[i], null);
			if (ChrAnimeEndChk(ref yc.cctb[i]) != 0 || (yc.cctb[i].status & 0x40) != 0)
			{
				DelChrCtrl(ref yc.cctb[i]);
				continue;
			}
			ChrAnimeResetPos(ref yc.cctb[i]);
			sprctb.SprDraw(ref yc.cctb[i]);
			live = 1;
		}
		if (live == 0 && yc.frame >= yc.usect)
		{
			yc.usect = 0;
			return 0;
		}
		return 1;
	}
}
