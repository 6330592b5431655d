/*
 * Runs the end-of-stage results screen as a state machine that game_results_main advances one step
 * per call. It builds a fixed set of sprite parts from G_ResObjTbl, then counts up the ball, time,
 * death, combo and yuki tallies in turn. Each tally adds to or subtracts from the shared
 * G_Result.bonus before the final score counts up to the system score plus that bonus. Digits are
 * drawn by switching individual parts' attributes in _GmresSetNum, and every active part is
 * animated and drawn by _UpdateResultParts. When fade-out finishes, the parts are freed and
 * control is routed by the game's loop count and stage.
 */
using System.Diagnostics;

public static class GlobalMembersGm_results
{
	/// <summary>
	/// Layout for the result parts: entry i supplies the attribute, position and layer for
	/// G_Result.ctb[i], so the two are always indexed together. Digit fields sit in consecutive
	/// entries at a fixed spacing (30 units for the six bonus digits in 59-64). _GmresSetNum adds a
	/// digit value 0-9 to an entry's atrno to pick that digit's attribute.
	/// </summary>
	public static CHR_CTB_SETINFO[] G_ResObjTbl = new CHR_CTB_SETINFO[]{new CHR_CTB_SETINFO(23, 110.0f, 26.0f, 1200), new CHR_CTB_SETINFO(23, 530.0f, 26.0f, 1200), new CHR_CTB_SETINFO(10, 204.0f, 96.0f, 1200), new CHR_CTB_SETINFO(10, 228.0f, 96.0f, 1201), new CHR_CTB_SETINFO(10, 252.0f, 96.0f, 1202), new CHR_CTB_SETINFO(0, 404.0f, 96.0f, 1200), new CHR_CTB_SETINFO(0, 434.0f, 96.0f, 1201), new CHR_CTB_SETINFO(0, 464.0f, 96.0f, 1202), new CHR_CTB_SETINFO(0, 494.0f, 96.0f, 1203), new CHR_CTB_SETINFO(0, 524.0f, 96.0f, 1204), new CHR_CTB_SETINFO(0, 554.0f, 96.0f, 1205), new CHR_CTB_SETINFO(22, 596.0f, 104.0f, 1200), new CHR_CTB_SETINFO(10, 204.0f, 150.0f, 1200), new CHR_CTB_SETINFO(10, 228.0f, 150.0f, 1201), new CHR_CTB_SETINFO(21, 252.0f, 150.0f, 1200), new CHR_CTB_SETINFO(10, 276.0f, 150.0f, 1200), new CHR_CTB_SETINFO(10, 300.0f, 150.0f, 1201), new CHR_CTB_SETINFO(21, 324.0f, 150.0f, 1200), new CHR_CTB_SETINFO(10, 342.0f, 150.0f, 1200), new CHR_CTB_SETINFO(10, 366.0f, 150.0f, 1201), new CHR_CTB_SETINFO(0, 404.0f, 150.0f, 1200), new CHR_CTB_SETINFO(0, 434.0f, 150.0f, 1201), new CHR_CTB_SETINFO(0, 464.0f, 150.0f, 1202), new CHR_CTB_SETINFO(0, 494.0f, 150.0f, 1203), new CHR_CTB_SETINFO(0, 524.0f, 150.0f, 1204), new CHR_CTB_SETINFO(0, 554.0f, 150.0f, 1205), new CHR_CTB_SETINFO(22, 596.0f, 158.0f, 1200), new CHR_CTB_SETINFO(10, 204.0f, 202.0f, 1200), new CHR_CTB_SETINFO(10, 228.0f, 202.0f, 1201), new CHR_CTB_SETINFO(25, 378.0f, 202.0f, 1200), new CHR_CTB_SETINFO(0, 404.0f, 202.0f, 1200), new CHR_CTB_SETINFO(0, 434.0f, 202.0f, 1201), new CHR_CTB_SETINFO(0, 464.0f, 202.0f, 1202), new CHR_CTB_SETINFO(0, 494.0f, 202.0f, 1203), new CHR_CTB_SETINFO(0, 524.0f, 202.0f, 1204), new CHR_CTB_SETINFO(0, 554.0f, 202.0f, 1205), new CHR_CTB_SETINFO(22, 596.0f, 210.0f, 1200), new CHR_CTB_SETINFO(10, 204.0f, 254.0f, 1200), new CHR_CTB_SETINFO(10, 228.0f, 254.0f, 1201), new CHR_CTB_SETINFO(10, 252.0f, 254.0f, 1202), new CHR_CTB_SETINFO(0, 404.0f, 254.0f, 1200), new CHR_CTB_SETINFO(0, 434.0f, 254.0f, 1201), new CHR_CTB_SETINFO(0, 464.0f, 254.0f, 1202), new CHR_CTB_SETINFO(0, 494.0f, 254.0f, 1203), new CHR_CTB_SETINFO(0, 524.0f, 254.0f, 1204), new CHR_CTB_SETINFO(0, 554.0f, 254.0f, 1205), new CHR_CTB_SETINFO(22, 596.0f, 262.0f, 1200), new CHR_CTB_SETINFO(24, 202.0f, 304.0f, 1200), new CHR_CTB_SETINFO(24, 246.0f, 304.0f, 1201), new CHR_CTB_SETINFO(24, 290.0f, 304.0f, 1202), new CHR_CTB_SETINFO(24, 334.0f, 304.0f, 1203), new CHR_CTB_SETINFO(24, 378.0f, 304.0f, 1204), new CHR_CTB_SETINFO(24, 422.0f, 304.0f, 1205), new CHR_CTB_SETINFO(24, 466.0f, 304.0f, 1206), new CHR_CTB_SETINFO(24, 510.0f, 304.0f, 1207), new CHR_CTB_SETINFO(24, 554.0f, 304.0f, 1208), new CHR_CTB_SETINFO(24, 598.0f, 304.0f, 1209), new CHR_CTB_SETINFO(76, 397.0f, 304.0f, 13), new CHR_CTB_SETINFO(25, 378.0f, 368.0f, 1200), new CHR_CTB_SETINFO(0, 404.0f, 368.0f, 1200), new CHR_CTB_SETINFO(0, 434.0f, 368.0f, 1201), new CHR_CTB_SETINFO(0, 464.0f, 368.0f, 1202), new CHR_CTB_SETINFO(0, 494.0f, 368.0f, 1203), new CHR_CTB_SETINFO(0, 524.0f, 368.0f, 1204), new CHR_CTB_SETINFO(0, 554.0f, 368.0f, 1205), new CHR_CTB_SETINFO(22, 596.0f, 374.0f, 1200), new CHR_CTB_SETINFO(0, 344.0f, 420.0f, 1200), new CHR_CTB_SETINFO(0, 374.0f, 420.0f, 1201), new CHR_CTB_SETINFO(0, 404.0f, 420.0f, 1202), new CHR_CTB_SETINFO(0, 434.0f, 420.0f, 1203), new CHR_CTB_SETINFO(0, 464.0f, 420.0f, 1204), new CHR_CTB_SETINFO(0, 494.0f, 420.0f, 1205), new CHR_CTB_SETINFO(0, 524.0f, 420.0f, 1206), new CHR_CTB_SETINFO(0, 554.0f, 420.0f, 1207), new CHR_CTB_SETINFO(22, 596.0f, 428.0f, 1200)};
	public static GMRESULTS_CTRL G_Result = new GMRESULTS_CTRL();
	/// <summary>
	/// Set the first time a negative bonus is drawn and never cleared in this class, so the debug
	/// line in _GmresSetNum is logged only once.
	/// </summary>
	private static bool minus_mn = false;

	/// <summary>
	/// Allocates GMRES_IX_CNT parts and initialises each from its G_ResObjTbl entry using
	/// G_Result.grpno, so grpno must already be set; game_results_main sets it just before this
	/// call. Entry 57 is created but not initialised here; _SetResultUsePartsOne sets it up later,
	/// once all ten yuki are counted.
	/// </summary>
	public static void _SetResultUsePartsAll()
	{
		CHR_CTB_SETPARA work = new CHR_CTB_SETPARA();

		G_Result.ctb = new CHR_CTB[(int)GMRES_IX.GMRES_IX_CNT];
		for (int i = 0; i < (int)GMRES_IX.GMRES_IX_CNT; i++)
		{
			G_Result.ctb[i] = new CHR_CTB();
			if (i == 57)
			{
				continue;
			}
			work.grpno = (short)G_Result.grpno;
			work.atrno = (short)G_ResObjTbl[i].atrno;
			work.dx = G_ResObjTbl[i].dx;
			work.dy = G_ResObjTbl[i].dy;
			work.layer = G_ResObjTbl[i].layer;
			work.local = 0x100000;
			work.hpnow = 1;
			work.hpmax = 1;
			GlobalMembersChrctrl.InitChrCtrl(ref work, ref G_Result.ctb[i]);
		}
	}

	/// <summary>
	/// Initialises a single part from its table entry; it is used for entry 57. The slot in
	/// G_Result.ctb must already exist, so _SetResultUsePartsAll has to have run first.
	/// </summary>
	public static void _SetResultUsePartsOne(int ix)
	{
		CHR_CTB_SETPARA work = new CHR_CTB_SETPARA();

		work.grpno = (short)G_Result.grpno;
		work.atrno = (short)G_ResObjTbl[ix].atrno;
		work.dx = G_ResObjTbl[ix].dx;
		work.dy = G_ResObjTbl[ix].dy;
		work.layer = G_ResObjTbl[ix].layer;
		work.local = 0x100000;
		work.hpnow = 1;
		work.hpmax = 1;
		GlobalMembersChrctrl.InitChrCtrl(ref work, ref G_Result.ctb[ix]);
	}

	/// <summary>
	/// Per-call animation and draw pass. Only parts with status bit 0 set are stepped through the
	/// animation calls, repositioned and drawn; parts with the bit clear are skipped.
	/// </summary>
	public static void _UpdateResultParts()
	{
		for (int i = 0; i < (int)GMRES_IX.GMRES_IX_CNT; i++)
		{
			if ((G_Result.ctb[i].status & 1) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_Result.ctb[i], null);
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_Result.ctb[i], null);
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_Result.ctb[i]);
				sprctb.SprDraw(ref G_Result.ctb[i]);
			}
		}
	}

	/// <summary>
	/// Frees every part with status bit 0 set and drops its reference; parts with the bit clear
	/// stay in the array untouched. It is called only after the fade-out has reached black.
	/// </summary>
	public static void _ClrResultUsePartsAll()
	{
		UnityEngine.Debug.Log("_ClrResultUsePartsAll()");
		for (int i = 0; i < (int)GMRES_IX.GMRES_IX_CNT; i++)
		{
			if ((G_Result.ctb[i].status & 1) != 0)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_Result.ctb[i]);
				G_Result.ctb[i] = null;
			}
		}
	}

	/// <summary>
	/// Advances target one step toward a larger chkval by adding 1 at the lowest decimal digit
	/// position where the two differ, which gives an odometer-style count-up. Example: target 0 and
	/// chkval 23 go 1, 2, 3; then the ones digits match, so the steps are 13 and 23. Only
	/// increments are made, so callers step only while chkval is above target. Digits above the
	/// eighth are compared as one group.
	/// </summary>
	public static void _GmresUpdateCnt(ref int target, int chkval)
	{
		int work = target;
		if (work != chkval)
		{
			if (work % 10 != chkval % 10)
			{
				target = target + 1;
			}
			else if ((work % 100) / 10 != (chkval % 100) / 10)
			{
				target = target + 10;
			}
			else if ((work % 1000) / 100 != (chkval % 1000) / 100)
			{
				target = target + 100;
			}
			else if ((work % 10000) / 1000 != (chkval % 10000) / 1000)
			{
				target = target + 1000;
			}
			else if ((work % 100000) / 10000 != (chkval % 100000) / 10000)
			{
				target = target + 10000;
			}
			else if ((work % 1000000) / 100000 != (chkval % 1000000) / 100000)
			{
				target = target + 100000;
			}
			else if ((work % 10000000) / 1000000 != (chkval % 10000000) / 1000000)
			{
				target = target + 1000000;
			}
			else if (work / 10000000 != chkval / 10000000)
			{
				target = target + 10000000;
			}
		}
	}

	/// <summary>
	/// Uses the same stepping as _GmresUpdateCnt, but in mixed radix: first units below 60, then
	/// the 60s place below 3600, then whole 3600s. Example: target 0 and chkval 125 go 1 to 5; the
	/// remainders then match at 5, so the steps are 65 and 125.
	/// </summary>
	public static void _GmresUpdateTime(ref int target, int chkval)
	{
		int work = target;
		if (work != chkval)
		{
			if (work % 60 != chkval % 60)
			{
				target = target + 1;
			}
			else if ((work % 3600) / 60 != (chkval % 3600) / 60)
			{
				target = target + 60;
			}
			else if (work / 3600 != chkval / 3600)
			{
				target = target + 3600;
			}
		}
	}

	/// <summary>
	/// Shows val in keta consecutive digit parts starting at sprix, most significant digit first. A
	/// nonzero mode shows leading zeros; mode 0 hides them, though the last digit is always shown.
	/// Example: keta 6, val 1234, mode 0 leaves the first two slots off, shows 1, 2, 3, 4 in slots
	/// sprix+2 to sprix+5, and sets leftend_ix to sprix+2.
	/// </summary>
	public static void _GmresSetNum(int sprix, int keta, int val, int mode)
	{
		int work0 = 0;
		int i, j, work1;
		int leftend_ix = -1;
		int org_val = val;

		// Negative values are drawn by their magnitude, except in the 8-digit score field (sprix
		// 66), which shows 0 instead.
		if (val < 0)
		{
			if (sprix == 66)
			{
				val = 0;
			}
			else
			{
				val = -val;
			}
		}

		// All slots are switched off first, so hidden leading digits left over from an earlier,
		// longer value do not remain.
		for (i = 0; i < keta; i++)
		{
			GlobalMembersChrctrl.ChgChrAtrOFF(ref G_Result.ctb[sprix + i]);
		}

		// This makes j equal 10^(keta-1), the place value of the leftmost slot.
		j = 1;
		for (i = 0; i < keta - 1; i++)
		{
			j *= 10;
		}

		// work0 turns on at the first nonzero digit and stays on, so every later digit, zeros
		// included, is shown. leftend_ix records where that first digit sits.
		for (i = 0; i < keta - 1; i++)
		{
			work1 = val / j;
			if (work1 > 0)
			{
				if (work0 == 0)
				{
					leftend_ix = sprix + i;
				}
				work0 = 1;
			}
			if ((work0 != 0) || (mode != 0))
			{
				GlobalMembersChrctrl.ChgChrAtr(ref G_Result.ctb[sprix + i], (G_ResObjTbl[sprix + i].atrno + work1));
			}
			val = val % j;
			j = j / 10;
		}
		// The units digit goes in the last slot (i equals keta-1 after the loop) whatever the
		// mode, so a value of 0 still shows a single 0.
		work1 = val % 10;
		GlobalMembersChrctrl.ChgChrAtr(ref G_Result.ctb[sprix + i], (G_ResObjTbl[sprix + i].atrno + work1));

		// Only the bonus field carries a sign. Part 58 is turned on and moved 30 units left of the
		// leftmost shown digit, matching the digit spacing, or turned off when the bonus is not
		// negative.
		if (sprix == 59)
		{
			if (org_val < 0)
			{
				_VECTOR_2D work2 = new _VECTOR_2D();

				work2.x = G_ResObjTbl[leftend_ix].dx - 30;
				work2.y = G_ResObjTbl[leftend_ix].dy;
				GlobalMembersChrctrl.ChgChrAtrON(ref G_Result.ctb[58]);
				GlobalMembersChrctrl.SetChrPos(ref G_Result.ctb[58], work2);
				if (minus_mn == false)
				{
					minus_mn = true;
					UnityEngine.Debug.Log("TOTAL BONUS MINUS!! leftend_ix=" + leftend_ix + " x=" + work2.x + " y=" + work2.y);
				}
			}
			else
			{
				GlobalMembersChrctrl.ChgChrAtrOFF(ref G_Result.ctb[58]);
			}
		}
	}

	/// <summary>
	/// Shows minus part 29 in front of the death penalty while the penalty is nonzero. The part
	/// moves to the table position of the slot just before the penalty's first shown digit: entry
	/// 29 itself for six digits, or entries 30-34 for fewer. Example: dead_score 4000 passes the
	/// 1000 test, so the sign takes entry 31's position, just left of the digit 4 in slot 32.
	/// </summary>
	public static void _GmresSetMinus()
	{
		_VECTOR_2D work1 = new _VECTOR_2D();

		if (G_Result.dead_score == 0)
		{
			GlobalMembersChrctrl.ChgChrAtrOFF(ref G_Result.ctb[29]);
		}
		else
		{
			GlobalMembersChrctrl.ChgChrAtrON(ref G_Result.ctb[29]);
			if (G_Result.dead_score >= 100000)
			{
				work1.x = G_ResObjTbl[29].dx;
				work1.y = G_ResObjTbl[29].dy;
			}
			else if (G_Result.dead_score >= 10000)
			{
				work1.x = G_ResObjTbl[30].dx;
				work1.y = G_ResObjTbl[30].dy;
			}
			else if (G_Result.dead_score >= 1000)
			{
				work1.x = G_ResObjTbl[31].dx;
				work1.y = G_ResObjTbl[31].dy;
			}
			else if (G_Result.dead_score >= 100)
			{
				work1.x = G_ResObjTbl[32].dx;
				work1.y = G_ResObjTbl[32].dy;
			}
			else if (G_Result.dead_score >= 10)
			{
				work1.x = G_ResObjTbl[33].dx;
				work1.y = G_ResObjTbl[33].dy;
			}
			else
			{
				work1.x = G_ResObjTbl[34].dx;
				work1.y = G_ResObjTbl[34].dy;
			}
			GlobalMembersChrctrl.SetChrPos(ref G_Result.ctb[29], work1);
		}
	}

	/// <summary>
	/// Ball tally. With para 0 it only redraws the ball count, the ball score and the running
	/// bonus. With para 1 it also advances the count-up and returns 1 once the tally has settled,
	/// which game_results_main uses to move on to the next tally.
	/// </summary>
	public static int _GmresBallSub(int para)
	{
		int work0 = 0;
		int work1;
		int push_key;

		// A step happens on every sixth call (once wait passes 5), or at once when OK or submit is
		// pressed. While the shown count is below the real one and nothing is pressed, it steps
		// with a tick sound; otherwise it jumps to the real count, so a press skips the count-up.
		// Settling takes one more step after the count has been reached.
		if (para == 1)
		{
			G_Result.wait++;
			if ((GlobalMembersPadctrl.PadChkKey(0, globals.pad_ok, 1) != 0) || (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.SUBMIT, 1) != 0))
			{
				push_key = 1;
			}
			else
			{
				push_key = 0;
			}
			if ((G_Result.wait > 5) || (push_key != 0))
			{
				G_Result.wait = 0;
				work1 = GlobalMembersGamemain.G_GameInfo.yuki_cnt[0];
				if ((work1 > G_Result.ball) && (push_key == 0))
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_CLR_NUM);
					_GmresUpdateCnt(ref G_Result.ball, work1);
				}
				else
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_RESULTNUMFIX);
					G_Result.ball = work1;
					// Each ball is worth 300, so 12 balls give 3600. The amount is added to the
					// shared bonus once, because this branch returns 1 and the state then moves
					// on.
					G_Result.ball_score = 300 * G_Result.ball;
					G_Result.bonus += G_Result.ball_score;
					work0 = 1;
				}
			}
		}

		// The ball count uses 3 slots with leading zeros and its score uses 6 slots without them.
		// The bonus is redrawn after every tally so its running total stays current.
		_GmresSetNum(2, 3, G_Result.ball, 1);
		_GmresSetNum(5, 6, G_Result.ball_score, 0);
		_GmresSetNum(59, 6, G_Result.bonus, 0);

		return work0;
	}

	/// <summary>
	/// Time tally, with the same step timing and skip-on-press rules as the ball tally, counted
	/// with _GmresUpdateTime.
	/// </summary>
	public static int _GmresTimeSub(int para)
	{
		int work0 = 0;
		int push_key, checktimer;

		if (para == 1)
		{
			G_Result.wait++;
			if ((GlobalMembersPadctrl.PadChkKey(0, globals.pad_ok, 1) != 0) || (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.SUBMIT, 1) != 0))
			{
				push_key = 1;
			}
			else
			{
				push_key = 0;
			}
			if ((G_Result.wait > 5) || (push_key != 0))
			{
				G_Result.wait = 0;
				checktimer = GlobalMembersGamemain.game_get_playtime();
				if ((checktimer > G_Result.time) && (push_key == 0))
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_CLR_NUM);
					_GmresUpdateTime(ref G_Result.time, checktimer);
				}
				else
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_RESULTNUMFIX);
					G_Result.time = checktimer;
					// The time bonus starts at 300000 and shrinks by 300 per full 60 units of play
					// time, clamped at 0. Example: time 7530 gives 7530/60 = 125, so the bonus is
					// 300000 - 37500 = 262500. Any time of 60000 or more yields 0.
					G_Result.time_score = 300000 - (((G_Result.time / 60) * 300));
					if (G_Result.time_score < 0)
					{
						G_Result.time_score = 0;
					}
					G_Result.bonus += G_Result.time_score;
					work0 = 1;
				}
			}
		}

		// Time is shown as three two-digit groups: whole 3600s, then 60s within that, then the
		// remainder below 60 rescaled to 0-98 by *100/60. Example: 7530 shows 02, 05 and 50.
		checktimer = G_Result.time;
		_GmresSetNum(12, 2, checktimer/3600, 1);
		_GmresSetNum(15, 2, (checktimer%3600)/60, 1);
		checktimer = checktimer % 60;
		checktimer = checktimer * 100 / 60;
		_GmresSetNum(18, 2, checktimer, 1);
		_GmresSetNum(20, 6, G_Result.time_score, 0);
		_GmresSetNum(59, 6, G_Result.bonus, 0);

		return work0;
	}

	/// <summary>
	/// Death tally. It follows the same pattern, but steps only on every 21st call (once wait
	/// passes 20) or on a press, and its penalty is subtracted from the bonus.
	/// </summary>
	public static int _GmresDeadSub(int para)
	{
		int work0 = 0;
		int work1;
		int push_key;

		if (para == 1)
		{
			G_Result.wait++;
			if ((GlobalMembersPadctrl.PadChkKey(0, globals.pad_ok, 1) != 0) || (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.SUBMIT, 1) != 0))
			{
				push_key = 1;
			}
			else
			{
				push_key = 0;
			}
			if ((G_Result.wait > 20) || (push_key != 0))
			{
				G_Result.wait = 0;
				work1 = GlobalMembersGamemain.game_get_dead(0);
				// Deaths are capped at 99 to fit the two display slots, and the extra check on
				// G_Result.dead stops the count-up at that cap.
				if (work1 > 99)
				{
					work1 = 99;
				}
				if ((work1 > G_Result.dead) && (99 > G_Result.dead) && (push_key == 0))
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_CLR_NUM);
					_GmresUpdateCnt(ref G_Result.dead, work1);
				}
				else
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_RESULTNUMFIX);
					G_Result.dead = work1;
					if (G_Result.dead > 99)
					{
						G_Result.dead = 99;
					}
					// Each death costs 2000, so 7 deaths take 14000 off the bonus, which can make
					// it negative. _GmresSetMinus then places the penalty's minus sign.
					G_Result.dead_score = 2000 * G_Result.dead;
					G_Result.bonus = G_Result.bonus - G_Result.dead_score;
					_GmresSetMinus();
					work0 = 1;
				}
			}
		}

		_GmresSetNum(27, 2, G_Result.dead, 1);
		_GmresSetNum(30, 6, G_Result.dead_score, 0);
		// On the para 0 draw the minus sign is also set, so with dead_score 0 part 29 starts
		// hidden.
		if (para == 0)
		{
			_GmresSetMinus();
		}
		_GmresSetNum(59, 6, G_Result.bonus, 0);

		return work0;
	}

	/// <summary>
	/// Combo tally, with the same step timing and skip-on-press rules as the ball tally; its return
	/// flag is work2.
	/// </summary>
	public static int _GmresCombSub(int para)
	{
		int work1;
		int work2 = 0;
		int push_key;

		if (para == 1)
		{
			G_Result.wait++;
			if ((GlobalMembersPadctrl.PadChkKey(0, globals.pad_ok, 1) != 0) || (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.SUBMIT, 1) != 0))
			{
				push_key = 1;
			}
			else
			{
				push_key = 0;
			}
			if ((G_Result.wait > 5) || (push_key != 0))
			{
				G_Result.wait = 0;
				work1 = GlobalMembersGamemain.game_get_combo(0);
				if ((work1 > G_Result.combo) && (push_key == 0))
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_CLR_NUM);
					_GmresUpdateCnt(ref G_Result.combo, work1);
				}
				else
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_RESULTNUMFIX);
					G_Result.combo = work1;
					work1 = G_Result.combo;
					// The score per combo rises by tier, so crossing a threshold makes the total
					// jump: 49 combos give 4900, 50 give 30000, and 95 give 95000.
					if (work1 >= 120)
					{
						G_Result.combo_score = work1 * 1600;
					}
					else if (work1 >= 110)
					{
						G_Result.combo_score = work1 * 1400;
					}
					else if (work1 >= 100)
					{
						G_Result.combo_score = work1 * 1200;
					}
					else if (work1 >= 90)
					{
						G_Result.combo_score = work1 * 1000;
					}
					else if (work1 >= 80)
					{
						G_Result.combo_score = work1 * 800;
					}
					else if (work1 >= 50)
					{
						G_Result.combo_score = work1 * 600;
					}
					else
					{
						G_Result.combo_score = work1 * 100;
					}
					G_Result.bonus += G_Result.combo_score;
					work2 = 1;
				}
			}
		}

		_GmresSetNum(37, 3, G_Result.combo, 1);
		_GmresSetNum(40, 6, G_Result.combo_score, 0);
		_GmresSetNum(59, 6, G_Result.bonus, 0);

		return work2;
	}

	/// <summary>
	/// Yuki tally. It lights one icon per counted yuki in parts 47-56, steps on every 21st call or
	/// on a press, and adds nothing to the bonus.
	/// </summary>
	public static int _GmresYukiSub(int para)
	{
		int work0 = 0;
		int i, work1;
		int push_key, work2;

		if (para == 1)
		{
			G_Result.wait++;
			if ((GlobalMembersPadctrl.PadChkKey(0, globals.pad_ok, 1) != 0) || (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.SUBMIT, 1) != 0))
			{
				push_key = 1;
			}
			else
			{
				push_key = 0;
			}
			if ((G_Result.wait > 20) || (push_key != 0))
			{
				G_Result.wait = 0;
				// The target comes from the yuki table for the current stage, indexed from 0 as
				// stage minus 1.
				work2 = GlobalMembersGamemain.game_get_stage() - 1;
				work1 = GlobalMembersGamemain.game_get_youki(work2);
				if ((work1 > G_Result.yukin) && (push_key == 0))
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_CLR_NUM);
					G_Result.yukin++;
				}
				else
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_RESULTNUMFIX);
					G_Result.yukin = work1;
					// Reaching exactly 10 plays an extra sound and initialises part 57, so that
					// part is set up only when all ten are counted.
					if (G_Result.yukin == 10)
					{
						GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_SFX_BLKBELVIS_ON);
						_SetResultUsePartsOne(57);
					}
					work0 = 1;
				}
			}
		}

		// Icons below the current count are on and the rest are off, so all ten are correct on
		// every call, including the para 0 draw, where yukin is 0.
		for (i = 0; i < 10; i++)
		{
			if (i < G_Result.yukin)
			{
				GlobalMembersChrctrl.ChgChrAtrON(ref G_Result.ctb[(47+i)]);
			}
			else
			{
				GlobalMembersChrctrl.ChgChrAtrOFF(ref G_Result.ctb[(47+i)]);
			}
		}

		return work0;
	}

	/// <summary>
	/// Final score count-up toward the system score plus the accumulated bonus, clamped to 99999999
	/// to fit the 8 display slots.
	/// </summary>
	public static int _GmresScorSub(int para)
	{
		int work0 = 0;
		int work1;
		int push_key;

		if (para == 1)
		{
			G_Result.wait++;
			if ((GlobalMembersPadctrl.PadChkKey(0, globals.pad_ok, 1) != 0) || (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.SUBMIT, 1) != 0))
			{
				push_key = 1;
			}
			else
			{
				push_key = 0;
			}
			if ((G_Result.wait > 5) || (push_key != 0))
			{
				G_Result.wait = 0;
				work1 = GlobalMembersGm_sysobj.GetSysScore(0) + G_Result.bonus;
				if (work1 > 99999999)
				{
					work1 = 99999999;
				}
				// G_Result.score starts at the system score (set in game_results_main), so only
				// the bonus is counted up. A negative bonus puts the target below the start, and
				// the tally then settles on the first step.
				if ((work1 > G_Result.score) && (push_key == 0))
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_CLR_NUM);
					_GmresUpdateCnt(ref G_Result.score, work1);
				}
				else
				{
					GlobalMembersGm_sound.SndSePlay((int)GlobalMembersGm_sound.GM_SFX_DEF_GIGA.GMSE_RESULTNUMFIX);
					G_Result.score = work1;
					// The bonus is committed to the system score only when the tally settles, so
					// it is added once.
					GlobalMembersGm_sysobj.AddSysScoreDirect(G_Result.bonus, 0);
					work0 = 1;
				}
			}
		}

		_GmresSetNum(66, 8, G_Result.score, 0);

		return work0;
	}

	/// <summary>
	/// Enters results mode; game_results_main does the actual work on later calls.
	/// </summary>
	public static void game_results_init()
	{
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_RESULTS;
		G_Result.cond = (int)GMRES.GMRES_INIT;
	}

	/// <summary>
	/// Advances the results state machine by one step per call. It resets the tallies and loads the
	/// background, waits for the sprite group, builds and pre-draws the parts, and fades in. It
	/// then runs the tallies in the order ball, time, death, combo, yuki and score, waits, fades
	/// out and leaves. The fixed tally order matters because the score tally reads the bonus built
	/// by the earlier ones.
	/// </summary>
	public static void game_results_main()
	{
		switch ((GMRES)G_Result.cond)
		{
		case GMRES.GMRES_INIT:
			// Clears all tallies before anything is loaded, so the pre-draw in the sprite-group
			// state starts every field from zero.
			G_Result.ball = 0;
			G_Result.ball_score = 0;
			G_Result.time = 0;
			G_Result.time_score = 0;
			G_Result.dead = 0;
			G_Result.dead_score = 0;
			G_Result.combo = 0;
			G_Result.combo_score = 0;
			G_Result.yukin = 0;
			G_Result.yukin_score = 0;
			G_Result.bonus = 0;
			G_Result.score = 0;
			G_Result.mode = 0;
			G_Result.wait = 0;
			G_Result.conds = (int)GMRESS.GMRESS_INIT;
			GlobalMembersBgctrl.bg_off(0);
			GlobalMembersFadedisp.allfade_end();
			GlobalMembersGamemain.SetSysNowloadON();
			GlobalMembersGm_sound.SndAllClear();
			GlobalMembersBgctrl.bg_load(0, 0, (int)SYSBG.SYSBG_RESULT0);
			G_Result.cond = (int)GMRES.GMRES_LOADBG;
			break;
		case GMRES.GMRES_LOADBG:
			if (GlobalMembersBgctrl.bg_getstatus(0) != (int)BGSTS.BGSTS_READEND)
			{
				break;
			}
			G_Result.cond = (int)GMRES.GMRES_LOADGRP;
			break;
		case GMRES.GMRES_LOADGRP:
			if (!chrdata.IsSpriteReady(GRP_ID.GRP_ID_SYSRESULT1))
			{
				break;
			}
			// grpno must be set before _SetResultUsePartsAll, which copies it into every part.
			G_Result.grpno = (int)GRP_ID.GRP_ID_SYSRESULT1;
			GlobalMembersGamemain.SetSysNowloadOFF();

			_SetResultUsePartsAll();

			G_Result.ball_score = 0;
			G_Result.time_score = 0;
			G_Result.dead_score = 0;
			G_Result.combo_score = 0;
			G_Result.yukin_score = 0;
			G_Result.bonus = 0;
			// The shown score starts at the current system score. Each tally is then drawn once
			// with para 0, so all fields are in place before the fade-in reveals the screen.
			G_Result.score = GlobalMembersGm_sysobj.GetSysScore(0);
			_GmresBallSub(0);
			_GmresTimeSub(0);
			_GmresDeadSub(0);
			_GmresCombSub(0);
			_GmresYukiSub(0);
			_GmresScorSub(0);
			_UpdateResultParts();

			GlobalMembersBgctrl.bg_on(0);
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadein_black();
			GlobalMembersFadedisp.allfadein_start();
			GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_RESULT);
			G_Result.cond = (int)GMRES.GMRES_FADEIN;
			break;
		// Parts keep animating during the fade, and the tallies start only once allfade_check
		// reports 0.
		case GMRES.GMRES_FADEIN:
			_UpdateResultParts();
			if (GlobalMembersFadedisp.allfade_check() == 0)
			{
				G_Result.cond = (int)GMRES.GMRES_MAIN;
				G_Result.conds = (int)GMRESS.GMRESS_BALL;
			}
			break;
		// Each tally resets mode and wait when it settles, so the next tally starts its step
		// timing from zero.
		case GMRES.GMRES_MAIN:
			switch ((GMRESS)G_Result.conds)
			{
			case GMRESS.GMRESS_BALL:
				if (_GmresBallSub(1) != 0)
				{
					G_Result.mode = 0;
					G_Result.wait = 0;
					G_Result.conds = (int)GMRESS.GMRESS_TIME;
				}
				break;
			case GMRESS.GMRESS_TIME:
				if (_GmresTimeSub(1) != 0)
				{
					G_Result.mode = 0;
					G_Result.wait = 0;
					G_Result.conds = (int)GMRESS.GMRESS_DEAD;
				}
				break;
			case GMRESS.GMRESS_DEAD:
				if (_GmresDeadSub(1) != 0)
				{
					G_Result.mode = 0;
					G_Result.wait = 0;
					G_Result.conds = (int)GMRESS.GMRESS_COMB;
				}
				break;
			case GMRESS.GMRESS_COMB:
				if (_GmresCombSub(1) != 0)
				{
					G_Result.mode = 0;
					G_Result.wait = 0;
					G_Result.conds = (int)GMRESS.GMRESS_YUKI;
				}
				break;
			case GMRESS.GMRESS_YUKI:
				if (_GmresYukiSub(1) != 0)
				{
					G_Result.mode = 0;
					G_Result.wait = 0;
					G_Result.conds = (int)GMRESS.GMRESS_SCOR;
				}
				break;
			case GMRESS.GMRESS_SCOR:
				if (_GmresScorSub(1) != 0)
				{
					G_Result.mode = 0;
					// After the score settles, the screen waits up to 15 * 60 calls, counted down
					// in GMRESS_END.
					G_Result.wait = 15 * 60; // FPS
					G_Result.conds = (int)GMRESS.GMRESS_END;
				}
				break;
			// Any button, or the countdown reaching 0, starts the fade-out.
			case GMRESS.GMRESS_END:
				G_Result.wait--;
				if ((GlobalMembersPadctrl.PadChkKey(0, (int)BTN.ALL, 1) != 0) || (G_Result.wait <= 0))
				{
					G_Result.cond = (int)GMRES.GMRES_FADEOUT;
				}
				break;
			}
			// Parts are drawn after the tally step, so a changed digit appears in the same call.
			_UpdateResultParts();
			break;
		case GMRES.GMRES_FADEOUT:
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadeout_start();
			GlobalMembersGm_sound.SndBgmFadeStop();
			G_Result.cond = (int)GMRES.GMRES_END;
			break;
		// Waits until the fade reports black, then frees the parts and picks the next mode. Loop
		// counts 0 and 1 go to game_adv_init with that count. Higher counts return to stage play
		// after game_cnt_loop when the stage is 8 or more, and go to game_stgplay_result
		// otherwise.
		case GMRES.GMRES_END:
			if (GlobalMembersFadedisp.allfade_check() != ((int)FADEMODE.FADEMODE_BLACK))
			{
				break;
			}
			GlobalMembersBgctrl.bg_off(0);
			_ClrResultUsePartsAll();

			int dat = GlobalMembersGamemain.game_get_loop();
			if (dat < 2)
			{
				if (dat == 0)
				{
					GlobalMembersGm_adv.game_adv_init(0);
				}
				else
				{
					GlobalMembersGm_adv.game_adv_init(1);
				}
			}
			else if (GlobalMembersGamemain.game_get_stage() >= 8)
			{
				GlobalMembersGamemain.game_cnt_loop();
				GlobalMembersGm_stgplay.game_stgplay_return();
			}
			else
			{
				GlobalMembersGm_stgplay.game_stgplay_result();
			}
			break;
		}
	}
}
