/// <summary>
/// Plays the logo sequence one step per game_logo call, tracked by G_logo_mode. It loads background
/// 0 and waits for the read to finish and for the GRP_ID_UFO sprites. It then fades in from black
/// and creates G_LogoCtb, which it animates and draws every call until its animation ends. After
/// that it fades out, deletes the sprite and background, and calls game_reg_init. game_logo_init
/// must run first to set the game mode and reset the step.
/// </summary>
public static class GlobalMembersGm_logo
{
	public static int G_logo_fid;
	public static int G_logo_grp;
	public static int G_logo_mode;
	public static int G_logo_wait;
	/// <summary>
	/// Created in the fade-in step and deleted after the fade-out.
	/// </summary>
	public static CHR_CTB G_LogoCtb = new CHR_CTB();
	public static void game_logo_init()
	{
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_LOGO;
		G_logo_mode = 0;
	}

	public static void game_logo()
	{
		CHR_CTB_SETPARA ppara = new CHR_CTB_SETPARA();

		switch (G_logo_mode)
		{
		case (int)GMLOGO.GMLOGO_INIT:
			GlobalMembersBgctrl.bg_off(0);
			GlobalMembersFadedisp.allfade_end();

			GlobalMembersBgctrl.bg_load(0,0,52);
			G_logo_mode = (int)GMLOGO.GMLOGO_BGWAIT;
			break;
		case (int)GMLOGO.GMLOGO_BGWAIT:
			// Polled on each call until the background read has finished.
			if (GlobalMembersBgctrl.bg_getstatus(0) == (int)BGSTS.BGSTS_READEND)
			{
				G_logo_mode = (int)GMLOGO.GMLOGO_GRPWAIT;
			}
			break;
		case (int)GMLOGO.GMLOGO_GRPWAIT:
			if (!chrdata.IsSpriteReady (GRP_ID.GRP_ID_UFO))
			{
				break;
			}
			// Used as grpno when the logo sprite is created.
			G_logo_grp = 129;
			G_logo_mode = (int)GMLOGO.GMLOGO_BGSTART;
			break;
		case (int)GMLOGO.GMLOGO_BGSTART:
			GlobalMembersBgctrl.bg_on(0);
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadein_black();
			GlobalMembersFadedisp.allfadein_start();
			G_logo_mode = (int)GMLOGO.GMLOGO_FADEIN;
			break;
		case (int)GMLOGO.GMLOGO_FADEIN:
			// The sprite is created and drawn in the same call in which allfade_check first
			// returns 0.
			if (GlobalMembersFadedisp.allfade_check() == 0)
			{
				ppara.grpno = (short)G_logo_grp;
				ppara.atrno = 1;
				ppara.dx = 288.0f;
				ppara.dy = 224.0f;
				ppara.layer = 12;
				// The logo control block must be advanced and drawn on every call, because nothing
				// else updates it.
				ppara.local = 1048576;
				ppara.hpnow = 1;
				ppara.hpmax = 1;
				GlobalMembersChrctrl.InitChrCtrl(ref ppara, ref G_LogoCtb);

				GlobalMembersChrctrl.ChrAnimeExec12(ref G_LogoCtb, null);
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_LogoCtb, null);
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_LogoCtb);
				sprctb.SprDraw(ref G_LogoCtb);
				G_logo_mode = (int)GMLOGO.GMLOGO_DISPWAIT;
			}
			break;
		case (int)GMLOGO.GMLOGO_DISPWAIT:
			GlobalMembersChrctrl.ChrAnimeExec12(ref G_LogoCtb, null);
			GlobalMembersChrctrl.ChrAnimeExec3(ref G_LogoCtb, null);
			GlobalMembersChrctrl.ChrAnimeResetPos(ref G_LogoCtb);
			sprctb.SprDraw(ref G_LogoCtb);
			// The end of the animation is what starts the fade-out.
			if (GlobalMembersChrctrl.ChrAnimeEndChk(ref G_LogoCtb) != 0)
			{
				GlobalMembersFadedisp.allfade_set(0);
				GlobalMembersFadedisp.allfadeout_start();
				G_logo_mode = (int)GMLOGO.GMLOGO_FADEOUT;
			}
			break;
		case (int)GMLOGO.GMLOGO_FADEOUT:
			// Teardown waits until allfade_check returns 3.
			if (GlobalMembersFadedisp.allfade_check() == 3)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_LogoCtb);
				GlobalMembersBgctrl.bg_off(0);
				GlobalMembersBgctrl.bg_clear(0);
				GlobalMembersGamemain.game_reg_init();
			}
			break;
		default:
			break;
		}

	}
}
