/// <summary>
/// Runs a single helper character, stored in G_Kon, through a state machine keyed on cond.
/// ChkKonKey counts down the reload and calls the handler for the current cond, and the KonActChg_
/// methods switch cond together with the animation attribute. Separate update methods run the
/// animation phases, the hit checks against enemies, boss and shots, and the drawing; each returns
/// early when status is zero. In auto-move, the shot key fires one shot into a free slot of the
/// stage shot table. Fire-dash homes on a target that _KonSerchEne picks and _KonCheckEne keeps.
/// After the down animation the character is deleted, then rebuilt by SetKonInit once dead_ct runs
/// out.
/// </summary>
public static class GlobalMembersGm_kon
{
	/// <summary>
	/// Values of G_Kon.cond. ChkKonKey dispatches on these, and the KonActChg_ methods and
	/// SetKonInit set them.
	/// </summary>
	private const int G_KON_COND_DOWN = 1;
	private const int G_KON_COND_DEAD = 2;
	public const int G_KON_COND_AUTOMOVE = 3;
	private const int G_KON_COND_RETURN = 4;
	public const int G_KON_COND_FIREDASH = 5;

	/// <summary>
	/// Bit flags in G_Kon.status. Bit 1 is set by SetKonInit, and bit 4 turns on the enlarged hit
	/// check in UpdateKonHitChk.
	/// </summary>
	private const int G_KON_STAT_ACTIVE = 1;
	private const int G_KON_STAT_HITV = 4;

	/// <summary>
	/// Values of home_type, which tell _KonCheckEne which object list home_ix refers to.
	/// </summary>
	private const int G_KON_TYPE_NONE = 0;
	private const int G_KON_TYPE_ENE = 1;
	private const int G_KON_TYPE_BOSS = 2;
	private const int G_KON_TYPE_SHOT = 3;

	/// <summary>
	/// For a boss target, _KonCheckEne uses home_ix as a counter instead of an index, and drops the
	/// target when the counter passes this value minus one.
	/// </summary>
	private const int G_KON_ATR_HIT_MAX = 5;
	/// <summary>
	/// Tested against konctb.status, the control block's own flags, not against G_Kon.status.
	/// </summary>
	private const int STAT_ACTIVE = 1;
	/// <summary>
	/// Number of shotinfo slots that KonShotON scans for a free one.
	/// </summary>
	private const int G_SHOTINFO_MAX = 100;

	public static void _KonAct_AutoMove()
	{
		// KonShotON sets reload_ct to 90 and KonAct_Timer lowers it by one per ChkKonKey call, so
		// two shots are 90 calls apart.
		if (GlobalMembersPadctrl.PadChkKey(0, globals.pad_shot, 0) != 0 && G_Kon.reload_ct == 0)
		{
			KonShotON();

		}
	}

	public static void _KonAct_Down()
	{
		// The character is deleted only after the down animation has finished.
		if (GlobalMembersChrctrl.ChrAnimeEndChk(ref G_Kon.konctb) != 0)
		{
			KonActChg_Dead();

		}
		else
		{
		}
	}

	public static void _KonAct_Dead()
	{
		_VECTOR_2D pconvpos = new _VECTOR_2D();


		// KonActChg_Dead sets dead_ct to 30. The clamp at zero keeps it there while the G_Sayo[0]
		// check below fails, so the respawn is retried on every call.
		G_Kon.dead_ct--;
		if (G_Kon.dead_ct <= 0)
		{
			G_Kon.dead_ct = 0;
			if ((GlobalMembersGm_sayo.G_Sayo[0].status&1) == 0)
			{
				GlobalMembersGm_sayo.GetSayoDispPos(ref pconvpos, 0);
				GlobalMembersGm_stgplay.G_GmStg.pos[1].x = pconvpos.x;
				// pos[1] is the start position that SetKonInit reads, so it must be written before
				// the call.
				GlobalMembersGm_stgplay.G_GmStg.pos[1].y = pconvpos.y+4.0f;   // 少し下へ
				// This returns cond to auto-move and status to active, which ends the dead state.
				SetKonInit();
				// The effect is placed at the unshifted display position of G_Sayo[0].
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 55;
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 3;
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = pconvpos.x;
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = pconvpos.y;
				int dummy = 0;
				GlobalMembersGm_efcobj.SetEfcObj(ref dummy);
			}
		}
	}

	public static void _KonAct_Return()
	{
		if (GlobalMembersChrctrl.ChrAnimeEndChk(ref G_Kon.konctb) != 0)
		{
			KonActChg_AutoMove();

		}
		else
		{
		}
	}

	public static void _KonAct_FireDash()
	{
		_VECTOR_2D temppos = new _VECTOR_2D();
		// home_mode 0 searches for a target each call, and 1 moves toward home_pos.
		switch (G_Kon.home_mode)
		{
		case 0:
			if (_KonSerchEne() != 0)
			{
				// Keeps dir inside 0..63 so it can index G_Vect64to8.
				if (G_Kon.konctb.dir > 63 || G_Kon.konctb.dir < 0)
				{
					G_Kon.konctb.dir = 0;
				}
				// Attribute 24 plus the eight-way sector is used while homing, and 32 plus the
				// sector while searching, the same as in KonActChg_FireDash.
				GlobalMembersChrctrl.ChgChrAtr(ref G_Kon.konctb, (short)(24+GlobalMembersGm_param.G_Vect64to8[G_Kon.konctb.dir]));
				G_Kon.home_mode = 1;
			}
			break;
		case 1:
			if (_KonCheckEne() == 0)
			{
				// A lost target triggers a new search. Only when that also fails does the mode go
				// back to searching; otherwise homing continues toward the new home_pos.
				if (_KonSerchEne() == 0)
				{
					if (G_Kon.konctb.dir > 63 || G_Kon.konctb.dir < 0)
					{
						G_Kon.konctb.dir = 0;
					}
					GlobalMembersChrctrl.ChgChrAtr(ref G_Kon.konctb, (short)(32+GlobalMembersGm_param.G_Vect64to8[G_Kon.konctb.dir]));
					G_Kon.home_mode = 0;
				}
			}
			else
			{
				if (G_Kon.konctb.dir > 63 || G_Kon.konctb.dir < 0)
				{
					G_Kon.konctb.dir = 0;
				}
				// MoveSetPos can change konctb.dir, so the old value is kept. ChgChrAtr is then
				// called only when the eight-way sector changes, not on every turn.
				short tmpdir = G_Kon.konctb.dir;
				GetKonDispPos(ref temppos);
				GlobalMembersChrctrl_sub.MoveSetPos(ref G_Kon.home_pos,temppos, ref G_Kon.konctb, 3, 9);
				if (GlobalMembersGm_param.G_Vect64to8[tmpdir] != GlobalMembersGm_param.G_Vect64to8[G_Kon.konctb.dir])
				{
					GlobalMembersChrctrl.ChgChrAtr(ref G_Kon.konctb, (short)(24+GlobalMembersGm_param.G_Vect64to8[G_Kon.konctb.dir]));
				}
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Builds a fresh control block at pos[1] with facing 32 and attribute 10. cond is set to
	/// auto-move and status to active alone, which also clears the hit-check flag.
	/// </summary>
	public static void SetKonInit()
	{
		CHR_CTB_SETPARA ppara = new CHR_CTB_SETPARA();

		G_Kon.cond = 0;
		G_Kon.status = 0;
		G_Kon.konctb = new CHR_CTB();
		G_Kon.atrno = 10;
		G_Kon.cond = G_KON_COND_AUTOMOVE;
		G_Kon.status = G_KON_STAT_ACTIVE;
		G_Kon.konctb.dir = 32;
		ppara.grpno = (short)GlobalMembersGamemain.G_GameInfo.kon_grpix;
		ppara.atrno = (short)G_Kon.atrno;
		ppara.dx = GlobalMembersGm_stgplay.G_GmStg.pos[1].x;
		ppara.dy = GlobalMembersGm_stgplay.G_GmStg.pos[1].y;
		ppara.layer = 2;
		ppara.local = 0;
		ppara.hpnow = 1;
		ppara.hpmax = 1;
		GlobalMembersChrctrl.InitChrCtrl(ref ppara, ref G_Kon.konctb);

	}

	/// <summary>
	/// Only releases the control block; cond and status are left unchanged.
	/// </summary>
	public static void SetKonReset()
	{
		if (G_Kon.konctb != null)
		{
			GlobalMembersChrctrl.DelChrCtrl(ref G_Kon.konctb);
		}
	}

	public static void KonAct_Timer()
	{
		if (G_Kon.reload_ct > 0)
		{
			G_Kon.reload_ct--;
		}
	}

	public static void ChkKonKey()
	{
		// With status zero nothing runs, not even the reload countdown.
		if (G_Kon.status == 0)
		{
			return;
		}
		// The timer runs before the handler, so a count that reaches zero here allows a shot in
		// the same call.
		KonAct_Timer();
		switch (G_Kon.cond)
		{
		case G_KON_COND_AUTOMOVE:
			_KonAct_AutoMove();
			break;
		case G_KON_COND_DOWN:
			_KonAct_Down();
			break;
		case G_KON_COND_DEAD:
			_KonAct_Dead();
			break;
		case G_KON_COND_RETURN:
			_KonAct_Return();
			break;
		case G_KON_COND_FIREDASH:
			_KonAct_FireDash();
			break;

		}
	}

	public static void UpdateKonAnm12()
	{
		if (G_Kon.status == 0)
		{
			return;
		}
		if ((G_Kon.konctb.status & STAT_ACTIVE) != 0)
		{
			GlobalMembersChrctrl.ChrAnimeExec12(ref G_Kon.konctb, null);
		}
	}

	public static void UpdateKonHitChk()
	{
		CHR_HIT_RECT trect = new CHR_HIT_RECT ();

		if (G_Kon.status == 0)
		{
			return;
		}
		if ((G_Kon.konctb.status & STAT_ACTIVE) == 0)
		{
			return;
		}
		// ヒット判定コントロール
		if ((G_Kon.status & G_KON_STAT_HITV) != 0)
		{
			// The rectangle is hitarea[0,1] offset by hit_pos and then grown by 16 on every side.
			// For example, (100,50) with size 20x20 becomes (84,34) with size 52x52.
			trect.x = G_Kon.konctb.hitarea[0,1].x + G_Kon.konctb.sctb[0].hit_pos.x;
			trect.y = G_Kon.konctb.hitarea[0,1].y + G_Kon.konctb.sctb[0].hit_pos.y;
			trect.w = G_Kon.konctb.hitarea[0,1].w;
			trect.h = G_Kon.konctb.hitarea[0,1].h;
			trect.x -= 16.0f;   // 判定エリア大きくなぞり
			trect.y -= 16.0f;   // 判定エリア大きくなぞり
			trect.w += 32.0f;   // 判定エリア大きくなぞり
			trect.h += 32.0f;   // 判定エリア大きくなぞり
			// In the boss state, the boss is checked instead of the enemy list; shots are checked
			// in both cases.
			if (GlobalMembersGamemain.game_status_bosschk() != 0)
			{
				GlobalMembersGm_bossobj.ChkTotoHitBoss(trect);
				GlobalMembersGm_shotobj.ChkSayoFreezeShot(trect);
			}
			else
			{
				GlobalMembersGm_eneobj.ChkSayoFreezeEne(trect);
				GlobalMembersGm_shotobj.ChkSayoFreezeShot(trect);
			}
		}

	}

	public static void UpdateKonAnm3()
	{
		if (G_Kon.status == 0)
		{
			return;
		}
		if ((G_Kon.konctb.status & STAT_ACTIVE) != 0)
		{
			GlobalMembersChrctrl.ChrAnimeExec3(ref G_Kon.konctb, null);
		}

	}

	public static void UpdateKonDisp()
	{
		if (G_Kon.status == 0)
		{
			return;
		}
		if ((G_Kon.konctb.status & STAT_ACTIVE) != 0)
		{
			GlobalMembersGm_shadow.SetShadow(ref G_Kon.konctb);
			GlobalMembersChrctrl.ChrAnimeResetPos(ref G_Kon.konctb);
			sprctb.SprDraw(ref G_Kon.konctb);
		}

	}

	/// <summary>
	/// Takes the first shot slot that has status 0 and that InitChrCtrl accepts, and stops after
	/// one. If InitChrCtrl returns nonzero, the scan moves on to the next free slot.
	/// </summary>
	public static void KonShotON()
	{
		CHR_CTB_SETPARA ppara = new CHR_CTB_SETPARA();

		// The reload is set before the scan, so it applies even when all 100 slots are busy.
		G_Kon.reload_ct = 90;
		ppara.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
		ppara.atrno = 129;
		ppara.layer = 3;
		ppara.hpnow = 1;
		ppara.hpmax = 1;
		int i;
		int dircash = GlobalMembersGm_sayo.G_Sayo[0].dir_shot;
		// dir_shot is used as a 16-way index, and an out-of-range value falls back to 0.
		if (dircash > 15 || dircash < 0)
		{
			dircash = 0;
		}
		int range;
		for (i = 0; i < G_SHOTINFO_MAX; i++)
		{
			// ショット発射

			if (GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].shotctb.status == 0)
			{
				// The range comes from the power total from GetShotPowAll, and the speed from the
				// row of the direction.
				range = GlobalMembersGm_param.G_ShotRangeToTo[GlobalMembersGm_sayo.GetShotPowAll(0)];   // サヨパワーに応じてレンジ決定
				float cx = GlobalMembersGm_param.G_ChrShotSpeedToTo[dircash,0];
				float cy = GlobalMembersGm_param.G_ChrShotSpeedToTo[dircash,1];
				ppara.dx = G_Kon.konctb.sctb[0].disp_pos.x;
				ppara.dy = G_Kon.konctb.sctb[0].disp_pos.y;
				if (GlobalMembersChrctrl.InitChrCtrl(ref ppara, ref GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].shotctb) == 0)
				{
					GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].shotctb.dir = (short)GlobalMembersGm_param.G_SayoShot16to8[dircash];
					// The same speed is written into all three animation controls.
					GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].shotctb.anmctb[0].cash_x = cx;
					GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].shotctb.anmctb[0].cash_y = cy;
					GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].shotctb.anmctb[1].cash_x = cx;
					GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].shotctb.anmctb[1].cash_y = cy;
					GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].shotctb.anmctb[2].cash_x = cx;
					GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].shotctb.anmctb[2].cash_y = cy;
					GlobalMembersGm_stgplay.G_GmStg.shotinfo[i].range = (short)range;
					// Scales the 16-way direction onto the 64-step dir, so dircash 5 gives dir 20.
					// Attribute 6 plus the sector is the same one that auto-move uses.
					G_Kon.konctb.dir = (short)(dircash << 2);
					GlobalMembersChrctrl.ChgChrAtr(ref G_Kon.konctb, (short)(6+GlobalMembersGm_param.G_Vect64to8[G_Kon.konctb.dir]));

					break;
				}
			}

		}
	}

	public static CHR_HIT_RECT GetKonHitRect()
	{
		// The result is returned without checking whether the character is active.
		return G_Kon.konctb.nowhit;
	}

	public static void SetKonDispPos(_VECTOR_2D pos)
	{
		if ((G_Kon.konctb.status & STAT_ACTIVE) != 0)
		{
			GlobalMembersChrctrl.SetChrPos(ref G_Kon.konctb, pos);
		}

	}

	/// <summary>
	/// Returns 1 and fills pos only when the control block is active; otherwise it returns 0 and
	/// leaves pos untouched.
	/// </summary>
	public static int GetKonDispPos(ref _VECTOR_2D pos)
	{
		int ret;
		if ((G_Kon.konctb.status & STAT_ACTIVE) != 0)
		{
			pos.x = G_Kon.konctb.sctb[0].disp_pos.x;
			pos.y = G_Kon.konctb.sctb[0].disp_pos.y;
			ret = 1;
		}
		else
		{
			ret = 0;
		}
		return ret;
	}

	public static void SetKonBaseStand()
	{
		if ((G_Kon.konctb.status & STAT_ACTIVE) != 0)
		{
			KonActChg_AutoMove();    // 浮遊開始
		}
	}

	/// <summary>
	/// Searches a 576x384 rectangle offset 32 from the screen origin. Shots have priority, then the
	/// boss in the boss state, otherwise enemies. The callees fill home_pos. On failure, home_type
	/// becomes NONE and home_ix becomes -1.
	/// </summary>
	public static int _KonSerchEne()
	{
		CHR_HIT_RECT trect = new CHR_HIT_RECT();

		int res;
		trect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x+32.0f;
		trect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y+32.0f;
		trect.w = 576.0f;
		trect.h = 384.0f;
		if ((res = GlobalMembersGm_shotobj.HomeSerchShot(trect, ref G_Kon.home_pos)) != -1)
		{
			G_Kon.home_ix = res;
			G_Kon.home_type = G_KON_TYPE_SHOT;
			return 1;
		}

		if (GlobalMembersGamemain.game_status_bosschk() != 0)
		{
			if (GlobalMembersGm_bossobj.HomeSerchBoss(trect, ref G_Kon.home_pos) != 0)
			{
				// For the boss, home_ix starts the counter used by _KonCheckEne.
				G_Kon.home_ix = 0;
				G_Kon.home_type = G_KON_TYPE_BOSS;
				return 1;
			}
		}
		else
		{
			if ((res = GlobalMembersGm_eneobj.HomeSerchEne(trect, ref G_Kon.home_pos)) != -1)
			{
				G_Kon.home_ix = res;
				G_Kon.home_type = G_KON_TYPE_ENE;
				return 1;
			}
		}

		G_Kon.home_type = G_KON_TYPE_NONE;
		G_Kon.home_ix = -1;

		return 0;
	}

	public static int _KonCheckEne()
	{
		CHR_HIT_RECT trect = new CHR_HIT_RECT() ;

		int res;
		trect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x+32.0f;
		trect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y+32.0f;
		trect.w = 576.0f;
		trect.h = 384.0f;
		// Re-checks the current target inside the same rectangle, and returns 0 when it is gone or
		// home_type is NONE.
		switch (G_Kon.home_type)
		{
		case G_KON_TYPE_ENE:
			res = GlobalMembersGm_eneobj.HomeCheckEne(trect, ref G_Kon.home_pos, G_Kon.home_ix);
			break;
		case G_KON_TYPE_BOSS:
			res = GlobalMembersGm_bossobj.HomeSerchBoss(trect, ref G_Kon.home_pos);
			// The counter runs 1, 2, 3, 4, and on the fifth check it wraps to 0 and returns 0.
			// This forces a fresh search even if the boss is still found.
			G_Kon.home_ix++;
			if (G_Kon.home_ix > (G_KON_ATR_HIT_MAX-1))
			{
				G_Kon.home_ix = 0;
				res = 0;
			}
			break;
		case G_KON_TYPE_SHOT:
			res = GlobalMembersGm_shotobj.HomeCheckShot(trect, ref G_Kon.home_pos, G_Kon.home_ix);
			break;
		default:
			res = 0;
			break;
		}

		return res;
	}

	public static void KonActChg_AutoMove()
	{
		if (G_Kon.konctb.dir > 63 || G_Kon.konctb.dir < 0)
		{
			G_Kon.konctb.dir = 0;
		}
		// The hit-check flag is left as it is; KonActChg_Return clears it before this is reached.
		GlobalMembersChrctrl.ChgChrAtr(ref G_Kon.konctb, (short)(6+GlobalMembersGm_param.G_Vect64to8[G_Kon.konctb.dir]));
		G_Kon.cond = G_KON_COND_AUTOMOVE;
	}

	public static void KonActChg_Down()
	{
		if ((G_Kon.konctb.status & STAT_ACTIVE) != 0)
		{
			GlobalMembersChrctrl.ChgChrAtr(ref G_Kon.konctb, 22);
			G_Kon.cond = G_KON_COND_DOWN;
		}

	}

	public static void KonActChg_Dead()
	{
		SetKonReset();
		G_Kon.dead_ct = 30;     // 次ｺﾝの生成まで
		G_Kon.cond = G_KON_COND_DEAD;
	}

	public static void KonActChg_Return()
	{

		GlobalMembersChrctrl.ChgChrAtr(ref G_Kon.konctb, 23);
		// Clearing the flag stops UpdateKonHitChk during the return animation.
		G_Kon.status &= ~G_KON_STAT_HITV;
		G_Kon.cond = G_KON_COND_RETURN;
	}

	public static void KonActChg_FireDash()
	{
		if (G_Kon.konctb.dir > 63 || G_Kon.konctb.dir < 0)
		{
			G_Kon.konctb.dir = 0;
		}
		GlobalMembersChrctrl.ChgChrAtr(ref G_Kon.konctb, (short)(32+GlobalMembersGm_param.G_Vect64to8[G_Kon.konctb.dir]));
		G_Kon.status |= G_KON_STAT_HITV;
		// Starts in searching mode, so the first fire-dash call looks for a target.
		G_Kon.home_mode = 0;
		G_Kon.cond = G_KON_COND_FIREDASH;
	}

	public static int ChkKonActive()
	{
		if (G_Kon.status == 0)
		{
			return 0;
		}
		return 1;
	}



	public static void ClearToToGod()
	{
		// Only the hit-check flag is cleared; cond stays the same.
		G_Kon.status &= ~G_KON_STAT_HITV;
	}

	/// <summary>
	/// Shared state for every method above; SetKonInit fills konctb, cond and status.
	/// </summary>
	public static KON_CTRL G_Kon = default(KON_CTRL);
}
