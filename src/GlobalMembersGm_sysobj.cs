/// <summary>
/// Keeps the in-game HUD: score and high-score digits, life hearts, retry count, shot power icons,
/// the yuki boards, the pause overlay and short popups, each living in a fixed slot of G_SysObjCtb.
/// Game code changes pending values (score_REQ, retry_REQ, nowhp_REQ, maxhp_REQ) through the Add,
/// Inc and Dec methods. On each call, UpdateSysObjDisp copies those values into the shown ones and
/// rebuilds only the sprites that changed. G_SysObjSts.sysinfo holds one bit per overlay (1 pause,
/// 2 life-box popup, 4 group, 8 title, 16 hana), and while bit 1 or 2 is set the update stops after
/// that overlay. SetSysObjInit must run first: it creates every control block and picks the slot
/// layout for the player count and mode, and SysObjDraw then renders each active slot.
/// </summary>
public static class GlobalMembersGm_sysobj
{
	/// <summary>
	/// Number of UpdateSysHana calls left before it spawns the next effect; it is unsigned, which
	/// the clamp in UpdateSysHana handles.
	/// </summary>
	public static uint G_SysHanaInt;
	/// <summary>
	/// Returns how many extra retries a score change from now to dst earns for player play, and
	/// advances retry_upcnt. The first award needs a crossing of 50000 and the second a crossing of
	/// 100000. After that, each multiple of 300000 crossed counts: now 290000 and dst 610000 give
	/// 610000/300000 - 290000/300000 = 2.
	/// </summary>
	public static int _Chk1UP(int dst, int now, int play)
	{
		int rtn = 0;
		if (GlobalMembersGamemain.G_GameInfo.retry_upcnt[play] == 0)
		{
			if (now < 50000 && dst >= 50000)
			{
				GlobalMembersGamemain.G_GameInfo.retry_upcnt[play]++;
				rtn = 1;
			}
		}
		else if (GlobalMembersGamemain.G_GameInfo.retry_upcnt[play] == 1)
		{
			if (now < 100000 && dst >= 100000)
			{
				GlobalMembersGamemain.G_GameInfo.retry_upcnt[play]++;
				rtn = 1;
			}
		}
		else
		{
			// The 300000 tier pays at most once per G_SyncCnt value; recording it here also makes
			// the caller's repeat loop get 0 on its next call and stop.
			if (G_SysLast1UPSync[play] != GlobalMembersGamemain.G_SyncCnt)
			{
				int tmp = now / 300000;
				int tmp2 = dst / 300000;
				if (tmp < tmp2)
				{
					G_SysLast1UPSync[play] = GlobalMembersGamemain.G_SyncCnt;
					rtn = tmp2 - tmp;
				}
			}
		}
		return rtn;
	}
	/// <summary>
	/// Raises the shown retry count, capped at 10, and copies it into retry_REQ so both stay equal;
	/// UpdateSysRetry(0) then sees no change and leaves the digit sprite until a mode-1 refresh.
	/// </summary>
	public static void _IncSysRetryDirect(int play)
	{
		GlobalMembersGamemain.G_GameInfo.retry[play]++;
		if (GlobalMembersGamemain.G_GameInfo.retry[play] > 10)
		{
			GlobalMembersGamemain.G_GameInfo.retry[play] = 10;
		}
		GlobalMembersGamemain.G_GameInfo.retry_REQ[play] = GlobalMembersGamemain.G_GameInfo.retry[play];
		GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET2);
	}
	public static void _InitSysWall()
	{
		G_SysWallOfs = 0;
	}
	/// <summary>
	/// Builds a fresh control block for every slot, then starts the HUD sprites from the table that
	/// matches the player count and mode; table index equals slot index.
	/// </summary>
	public static void SetSysObjInit()
	{
		CHR_CTB_SETPARA ObjTbl = new CHR_CTB_SETPARA();
		G_SysObjSts = new SYSOBJ_CTRL(0);

		int ii;
		for (ii = 0; ii < G_SysObjCtb.Length; ++ii)
		{
			G_SysObjCtb[ii] = new CHR_CTB();
		}
		// Starting the 1UP guard at the current sync count blocks a 300000-tier award in that same
		// count.
		G_SysLast1UPSync[0] = GlobalMembersGamemain.G_SyncCnt;
		G_SysLast1UPSync[1] = GlobalMembersGamemain.G_SyncCnt;
		// -1 matches no board type, so the first SetYukiBoad call for each player always creates
		// the board sprite.
		G_SysLastBoadType[0] = -1;
		G_SysLastBoadType[1] = -1;
		_InitSysWall();

		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
		{
			if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
			{
				ii = 0;
				while (ii < G_SysOBjTblTA.Length)
				{
					// Slots 26, 27, 36 and 37 hold the retry label and digit, which time-attack
					// mode does not show (UpdateSysRetry returns early in that mode), so those
					// slots stay empty.
					if (ii == 26 || ii == 27 || ii == 36 || ii == 37)
					{
						++ii;
						continue;
					}
					ObjTbl = G_SysOBjTblTA[ii];
					GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[ii]);
					++ii;
				}
			}
			else
			{
				ii = 0;
				while (ii < G_SysOBjTbl.Length)
				{
					ObjTbl = G_SysOBjTbl[ii];
					GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[ii]);
					++ii;
				}
			}
			// Power icons are created apart from the table because SetSysPow reads ShotType and
			// ShotPower.
			SetSysPow(0);
		}
		else
		{
			if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
			{
				ii = 0;
				while (ii < G_SysOBjTblTA2.Length)
				{
					if (ii == 26 || ii == 27 || ii == 36 || ii == 37)
					{
						++ii;
						continue;
					}
					ObjTbl = G_SysOBjTblTA2[ii];
					GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[ii]);
					++ii;
				}
			}
			else
			{
				ii = 0;
				while (ii < G_SysOBjTbl2P.Length)
				{
					ObjTbl = G_SysOBjTbl2P[ii];
					GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[ii]);
					++ii;
				}
			}
			SetSysPow(0);
			SetSysPow(1);
		}
		// Mode 1 forces the score digits to be drawn even if score already equals score_REQ; in
		// time attack, slots 1-8 hold the clock drawn by CntPlayTime instead.
		if (GlobalMembersGamemain.game_get_mode() != (int)GM_MODE.GM_MODE_TIME)
		{
			UpdateSysScore(1);
		}
		InitYukiBoad();
	}
	/// <summary>
	/// Deletes every HUD slot from 0 to SYS_IX_CNT-1.
	/// </summary>
	public static void SetSysObjReset()
	{
		int ii;
		for (ii = 0; ii < (int)SYS_IX.SYS_IX_CNT; ++ii)
		{
			GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[ii]);
		}
	}
	/// <summary>
	/// Handles the overlays first by sysinfo bit, then commits the pending score, life and retry
	/// values, animates hearts, power icons and boards, and spawns hana effects when no event is
	/// running.
	/// </summary>
	public static void UpdateSysObjDisp()
	{
		int ii;
		if ((G_SysObjSts.sysinfo & 1) != 0)
		{
			int padchk;
			padchk = 0;
			if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
			{
				if (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.START, GlobalMembersPadctrl.PAD_CHK_TRG) != 0)
				{
					padchk = 1;
				}
			}
			else
			{
				if (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.START, GlobalMembersPadctrl.PAD_CHK_TRG) != 0 || GlobalMembersPadctrl.PadChkKey(1, (int)BTN.START, GlobalMembersPadctrl.PAD_CHK_TRG) != 0)
				{
					padchk = 1;
				}
			}
			// syncchk holds the sync count at which SetSysPause ran, so the START trigger that
			// opened the pause in that same count cannot close it at once.
			if (G_SysObjSts.syncchk != GlobalMembersGamemain.G_SyncCnt && padchk != 0)
			{
				int chgoff;
				chgoff = 1;
				// BGM resumes only when no active player's G_Sayo status has bit 1 set; otherwise
				// it stays paused after the overlay closes.
				for (ii = 0; ii <= GlobalMembersGamemain.game_get_play(); ++ii)
				{
					if ((GlobalMembersGm_sayo.G_Sayo[ii].status & 1) != 0)
					{
						chgoff = 0;
					}
				}
				if (chgoff != 0)
				{
					util.BgmResume();
				}
				GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[56]);
				G_SysObjSts.sysinfo &= ~1;
			}
			else
			{
				// While paused, only the pause sprite animates, and the method returns before any
				// other HUD state changes.
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[56], chrdata.grp_buffer[G_SysObjCtb[56].grpno]);
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[56], chrdata.grp_buffer[G_SysObjCtb[56].grpno]);
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[56]);
				return;
			}
		}
		if ((G_SysObjSts.sysinfo & 2) != 0)
		{
			// Status bit 64 on the popup counts as finished, just as a completed animation does.
			if (GlobalMembersChrctrl.ChrAnimeEndChk(ref G_SysObjCtb[57]) != 0 || (G_SysObjCtb[57].status & 64) != 0)
			{
				G_SysObjSts.sysinfo &= ~2;
				GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[57]);
				// Returns the map colour from the 0x40 that AddSysPlayLifeBoxPart set to 0x80.
				GlobalMembersMapctrl.map_ctrl_color_set(0x80);
				// The larger max HP is committed only now: the return below keeps UpdateSysLife
				// from copying maxhp_REQ while the popup plays, so the new heart appears
				// afterwards, filled by AddSysPlayLife.
				GlobalMembersGamemain.G_RestInfo.maxhp[G_SysObjSts.lifeplay] = GlobalMembersGamemain.G_RestInfo.maxhp_REQ[G_SysObjSts.lifeplay];
				AddSysPlayLife(G_SysObjSts.lifeplay);
			}
			else
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[57], chrdata.grp_buffer[G_SysObjCtb[57].grpno]);
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[57], chrdata.grp_buffer[G_SysObjCtb[57].grpno]);
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[57]);
			}
			// Bit 2 stops the update here even on the finishing call, so the group and title
			// overlays and the counters wait one more call.
			return;
		}
		// The group and title overlays do not block the rest of the update; each one deletes its
		// slot and clears its bit when done.
		if ((G_SysObjSts.sysinfo & 4) != 0)
		{
			if (GlobalMembersChrctrl.ChrAnimeEndChk(ref G_SysObjCtb[58]) != 0 || (G_SysObjCtb[58].status & 64) != 0)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[58]);
				G_SysObjSts.sysinfo &= ~4;
			}
			else
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[58], chrdata.grp_buffer[G_SysObjCtb[58].grpno]);
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[58], chrdata.grp_buffer[G_SysObjCtb[58].grpno]);
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[58]);
			}
		}
		if ((G_SysObjSts.sysinfo & 8) != 0)
		{
			if (GlobalMembersChrctrl.ChrAnimeEndChk(ref G_SysObjCtb[59]) != 0 || (G_SysObjCtb[59].status & 64) != 0)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[59]);
				G_SysObjSts.sysinfo &= ~8;
			}
			else
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[59], chrdata.grp_buffer[G_SysObjCtb[59].grpno]);
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[59], chrdata.grp_buffer[G_SysObjCtb[59].grpno]);
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[59]);
			}
		}
		if (GlobalMembersGamemain.game_get_mode() != (int)GM_MODE.GM_MODE_TIME)
		{
			UpdateSysScore(0);
		}
		// Runs for player indices 0 through game_get_play().
		for (ii = 0; ii <= GlobalMembersGamemain.game_get_play(); ++ii)
		{
			UpdateSysLife(0, ii);
			UpdateSysRetry(0, ii);
			UpdateYukiBoad(ii);
		}
		UpdateLifeAnime();
		UpdateSysPow();
		if (GlobalMembersGamemain.game_status_eventchk() == 0)
		{
			// Mode 1 places the hana effects relative to the stage scroll position.
			UpdateSysHana(1);
		}
	}
	/// <summary>
	/// Takes one heart (30) from the pending HP, floored at 0; the hearts redraw on the next
	/// UpdateSysLife.
	/// </summary>
	public static void AddSysPlayDmage(int play)
	{
		GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play] -= 30;
		if (GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play] < 0)
		{
			GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play] = 0;
		}
	}
	/// <summary>
	/// Adds one heart to the pending HP, capped at max HP rounded down to whole hearts: a maxhp of
	/// 100 gives a cap of 90.
	/// </summary>
	public static void AddSysPlayLife(int play)
	{
		int max = GlobalMembersGamemain.G_RestInfo.maxhp[play];
		max /= 30;
		max *= 30;
		GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play] += 30;
		if (GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play] > max)
		{
			GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play] = max;
		}
	}
	public static void AddSysPlayLifeAll(int play)
	{
		// Refills to whole hearts only, so a maxhp of 110 gives 90.
		GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play] = GlobalMembersGamemain.G_RestInfo.maxhp[play] / 30 * 30;
	}
	/// <summary>
	/// Adds 10 to the pending max HP, capped at 240, which is eight hearts of 30 for the eight
	/// heart slots. Only when that completes a new heart beyond the shown maxhp does the popup
	/// start in slot 57. From a shown 90, a pending 100 does nothing, while 120 gives 4 &gt; 3 and
	/// opens it.
	/// </summary>
	public static void AddSysPlayLifeBoxPart(int play)
	{
		CHR_CTB_SETPARA ObjTbl = new CHR_CTB_SETPARA();
		GlobalMembersGamemain.G_RestInfo.maxhp_REQ[play] += 10;
		if (GlobalMembersGamemain.G_RestInfo.maxhp_REQ[play] > 240)
		{
			GlobalMembersGamemain.G_RestInfo.maxhp_REQ[play] = 240;
		}
		if (GlobalMembersGamemain.G_RestInfo.maxhp_REQ[play] / 30 > GlobalMembersGamemain.G_RestInfo.maxhp[play] / 30)
		{
			GlobalMembersMapctrl.map_ctrl_color_set(0x40);
			ObjTbl.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
			if (play == 0)
			{
				ObjTbl.atrno = 104;
			}
			else
			{
				ObjTbl.atrno = 141;
			}
			ObjTbl.dx = 320;
			ObjTbl.dy = 224;
			ObjTbl.layer = 9;
			ObjTbl.local = 0x100000;
			ObjTbl.hpnow = 1;
			ObjTbl.hpmax = 1;
			GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[57]);
			// Tells the popup's end handler in UpdateSysObjDisp whose HP to commit.
			G_SysObjSts.lifeplay = play;
			G_SysObjSts.sysinfo |= 2;
		}
	}
	/// <summary>
	/// Adds value to the pending score, clamped to 0..99999999, then, outside time attack, awards
	/// retries for each 1UP threshold crossed. The base for that check is the shown score, which
	/// this method does not update. _Chk1UP is called until it returns 0, because one large gain
	/// can pass the 50000 and 100000 tiers and a 300000 multiple in one go.
	/// </summary>
	public static void AddSysScore(int value, int play)
	{
		GlobalMembersGamemain.G_GameInfo.score_REQ[play] += value;
		if (GlobalMembersGamemain.G_GameInfo.score_REQ[play] < 0)
		{
			GlobalMembersGamemain.G_GameInfo.score_REQ[play] = 0;
		}
		if (GlobalMembersGamemain.G_GameInfo.score_REQ[play] > 99999999)
		{
			GlobalMembersGamemain.G_GameInfo.score_REQ[play] = 99999999;
		}
		if (GlobalMembersGamemain.game_get_mode() != (int)GM_MODE.GM_MODE_TIME)
		{
			int rch;
			while ((rch = _Chk1UP(GlobalMembersGamemain.G_GameInfo.score_REQ[play], GlobalMembersGamemain.G_GameInfo.score[play], play)) != 0)
			{
				while (rch-- > 0)
				{
					IncSysRetry(play);
				}
			}
		}
	}
	public static int GetSysScore(int play)
	{
		return GlobalMembersGamemain.G_GameInfo.score[play];
	}
	/// <summary>
	/// Same clamp and 1UP loop as AddSysScore, but the retries go to the shown count through
	/// _IncSysRetryDirect and the score is committed at once. Afterwards score equals score_REQ, so
	/// UpdateSysScore(0) skips the redraw unless another player's score still differs.
	/// </summary>
	public static void AddSysScoreDirect(int value, int play)
	{
		GlobalMembersGamemain.G_GameInfo.score_REQ[play] += value;
		if (GlobalMembersGamemain.G_GameInfo.score_REQ[play] < 0)
		{
			GlobalMembersGamemain.G_GameInfo.score_REQ[play] = 0;
		}
		if (GlobalMembersGamemain.G_GameInfo.score_REQ[play] > 99999999)
		{
			GlobalMembersGamemain.G_GameInfo.score_REQ[play] = 99999999;
		}
		if (GlobalMembersGamemain.game_get_mode() != (int)GM_MODE.GM_MODE_TIME)
		{
			int rch;
			while ((rch = _Chk1UP(GlobalMembersGamemain.G_GameInfo.score_REQ[play], GlobalMembersGamemain.G_GameInfo.score[play], play)) != 0)
			{
				while (rch-- > 0)
				{
					_IncSysRetryDirect(play);
				}
			}
		}
		GlobalMembersGamemain.G_GameInfo.score[play] = GlobalMembersGamemain.G_GameInfo.score_REQ[play];
	}
	/// <summary>
	/// Takes 10000 off the pending score, floored at 0, with no 1UP check.
	/// </summary>
	public static void HalfSysScore(int play)
	{
		GlobalMembersGamemain.G_GameInfo.score_REQ[play] -= 10000;
		if (GlobalMembersGamemain.G_GameInfo.score_REQ[play] < 0)
		{
			GlobalMembersGamemain.G_GameInfo.score_REQ[play] = 0;
		}
	}
	/// <summary>
	/// Raises the pending retry count, max 10, and plays the item sound even when the count is
	/// already at the cap.
	/// </summary>
	public static void IncSysRetry(int play)
	{
		GlobalMembersGamemain.G_GameInfo.retry_REQ[play]++;
		if (GlobalMembersGamemain.G_GameInfo.retry_REQ[play] > 10)
		{
			GlobalMembersGamemain.G_GameInfo.retry_REQ[play] = 10;
		}
		GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET2);
	}
	/// <summary>
	/// Lowers the pending retry count, floored at 0; it plays no sound.
	/// </summary>
	public static void DecSysRetry(int play)
	{
		GlobalMembersGamemain.G_GameInfo.retry_REQ[play]--;
		if (GlobalMembersGamemain.G_GameInfo.retry_REQ[play] < 0)
		{
			GlobalMembersGamemain.G_GameInfo.retry_REQ[play] = 0;
		}
	}
	/// <summary>
	/// Returns the pending count, so changes not yet drawn are already included.
	/// </summary>
	public static int GetSysRetry(int play)
	{
		return GlobalMembersGamemain.G_GameInfo.retry_REQ[play];
	}
	/// <summary>
	/// Forces a full redraw of the score, hearts, retry digit and power icons for each player,
	/// whatever the pending values are.
	/// </summary>
	public static void ResetSysObj()
	{
		if (GlobalMembersGamemain.game_get_mode() != (int)GM_MODE.GM_MODE_TIME)
		{
			UpdateSysScore(1);
		}
		int ii;
		for (ii = 0; ii <= GlobalMembersGamemain.game_get_play(); ++ii)
		{
			UpdateSysLife(1, ii);
			UpdateSysRetry(1, ii);
			SetSysPow(ii);
		}
	}
	/// <summary>
	/// In mode 0, returns when no player's pending score differs from the shown one. Otherwise it
	/// commits both scores and draws each as eight digits with leading zeros hidden. The first
	/// number goes to slots 1-8 with atr equal to the digit. The second goes to slots 10-17 with
	/// atr 10 + digit.
	/// </summary>
	public static void UpdateSysScore(int mode)
	{
		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
		{
			if (GlobalMembersGamemain.G_GameInfo.score[0] == GlobalMembersGamemain.G_GameInfo.score_REQ[0] && mode == 0)
			{
				return;
			}
		}
		else
		{
			if (GlobalMembersGamemain.G_GameInfo.score[0] == GlobalMembersGamemain.G_GameInfo.score_REQ[0] && GlobalMembersGamemain.G_GameInfo.score[1] == GlobalMembersGamemain.G_GameInfo.score_REQ[1] && mode == 0)
			{
				return;
			}
		}
		GlobalMembersGamemain.G_GameInfo.score[0] = GlobalMembersGamemain.G_GameInfo.score_REQ[0];
		// Both entries are copied even in 1P.
		GlobalMembersGamemain.G_GameInfo.score[1] = GlobalMembersGamemain.G_GameInfo.score_REQ[1];
		int tmp, div, dig, flg, ii;
		flg = 0;
		tmp = GlobalMembersGamemain.G_GameInfo.score[0];
		div = 10000000;
		ii = 0;
		// Covers the 10^7 to 10^2 places; flg turns on at the first nonzero digit so that later
		// zeros still show. For 12340 the places are 0,0,0,1,2,3, so slots 1-3 are off, slots 4-6
		// show 1,2,3 and tmp is left at 40.
		while (ii < 6)
		{
			dig = tmp / div;
			tmp %= div;
			div /= 10;
			if (dig != 0 || flg != 0)
			{
				flg = 1;
				GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[1 + ii], dig);
			}
			else
			{
				GlobalMembersChrctrl.ChgChrAtrOFF(ref G_SysObjCtb[1 + ii]);
			}
			++ii;
		}
		// The tens slot shows when an earlier digit showed or the remainder is nonzero, so a score
		// of 5 reads 0 then 5.
		if (tmp != 0 || flg != 0)
		{
			GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[1 + ii], tmp / 10);
		}
		else
		{
			GlobalMembersChrctrl.ChgChrAtrOFF(ref G_SysObjCtb[1 + ii]);
		}
		// The ones slot is always shown, so a score of 0 still reads 0.
		GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[1 + ii + 1], tmp % 10);
		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
		{
			// In 1P the second number is the saved hiscore[0] unless the current score beats it;
			// in 2P it is player 2's score.
			if ((tmp = GlobalMembersSavedata.save_gamedata.hiscore[0]) < GlobalMembersGamemain.G_GameInfo.score[0])
			{
				tmp = GlobalMembersGamemain.G_GameInfo.score[0];
			}
		}
		else
		{
			tmp = GlobalMembersGamemain.G_GameInfo.score[1];
		}
		flg = 0;
		div = 10000000;
		ii = 0;
		while (ii < 6)
		{
			dig = tmp / div;
			tmp %= div;
			div /= 10;
			if (dig != 0 || flg != 0)
			{
				flg = 1;
				GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[10 + ii], 10 + dig);
			}
			else
			{
				GlobalMembersChrctrl.ChgChrAtrOFF(ref G_SysObjCtb[10 + ii]);
			}
			++ii;
		}
		if (tmp != 0 || flg != 0)
		{
			GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[10 + ii], 10 + tmp / 10);
		}
		else
		{
			GlobalMembersChrctrl.ChgChrAtrOFF(ref G_SysObjCtb[10 + ii]);
		}
		GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[10 + ii + 1], 10 + tmp % 10);
	}
	/// <summary>
	/// In mode 0, returns when the shown and pending HP already match. Each of the eight heart
	/// slots takes 30 HP: a full 30 gives atr 59, exactly 15 gives 61 and anything else gives 60.
	/// With maxhp 120 and nowhp 75, the slots show 59, 59, 61, 60 and slots 4-7 are off.
	/// </summary>
	public static void UpdateSysLife(int mode, int play)
	{
		if (GlobalMembersGamemain.G_RestInfo.maxhp[play] == GlobalMembersGamemain.G_RestInfo.maxhp_REQ[play] && GlobalMembersGamemain.G_RestInfo.nowhp[play] == GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play] && mode == 0)
		{
			return;
		}
		int ii, offs, leftchk;
		int maxhp_new = GlobalMembersGamemain.G_RestInfo.maxhp_REQ[play];
		int nowhp_new = GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play];
		GlobalMembersGamemain.G_RestInfo.maxhp[play] = maxhp_new;
		GlobalMembersGamemain.G_RestInfo.nowhp[play] = nowhp_new;
		if (play == 0)
		{
			offs = 0;
			ii = 0;
			while (ii < 8)
			{
				// Slot ii exists while maxhp is at least 30*(ii+1), so player 1's hearts fill from
				// the left.
				if (maxhp_new / (30 * (ii + 1)) == 0)
				{
					GlobalMembersChrctrl.ChgChrAtrOFF(ref G_SysObjCtb[18 + offs + ii]);
				}
				else if (nowhp_new >= 30)
				{
					GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[18 + offs + ii], 59);
					nowhp_new -= 30;
				}
				else if (nowhp_new == 15)
				{
					GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[18 + offs + ii], 61);
					// Subtracting 30 drives the value negative, so every later heart shows empty.
					nowhp_new -= 30;
				}
				else
				{
					GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[18 + offs + ii], 60);
				}
				++ii;
			}
		}
		else
		{
			offs = 10;
			// Player 2's hearts are right-aligned: a maxhp of 90 gives leftchk 5, turns off the
			// first five of slots 28-35 and fills from slot 33.
			leftchk = 8 - maxhp_new / 30;
			ii = 0;
			while (ii < 8)
			{
				if (ii < leftchk)
				{
					GlobalMembersChrctrl.ChgChrAtrOFF(ref G_SysObjCtb[18 + offs + ii]);
				}
				else if (nowhp_new >= 30)
				{
					GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[18 + offs + ii], 59);
					nowhp_new -= 30;
				}
				else if (nowhp_new == 15)
				{
					GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[18 + offs + ii], 61);
					nowhp_new -= 30;
				}
				else
				{
					GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[18 + offs + ii], 60);
				}
				++ii;
			}
		}
	}
	/// <summary>
	/// Not used in time attack. Shows the retry count minus one, floored at 0, in slot 27 or 37 as
	/// atr 30 + n: 3 retries give atr 32 and 10 give 39.
	/// </summary>
	public static void UpdateSysRetry(int mode, int play)
	{
		if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
		{
			return;
		}
		if (GlobalMembersGamemain.G_GameInfo.retry[play] == GlobalMembersGamemain.G_GameInfo.retry_REQ[play] && mode == 0)
		{
			return;
		}
		int offs;
		if (play == 0)
		{
			offs = 0;
		}
		else
		{
			offs = 10;
		}
		GlobalMembersGamemain.G_GameInfo.retry[play] = GlobalMembersGamemain.G_GameInfo.retry_REQ[play];
		int tmp = GlobalMembersGamemain.G_GameInfo.retry[play] - 1;
		if (tmp < 0)
		{
			tmp = 0;
		}
		GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[27 + offs], 30 + tmp);
	}
	/// <summary>
	/// Nonzero while paused or while the life-box popup plays; UpdateSysHana mode 1 checks it.
	/// </summary>
	public static int ChkSysPause()
	{
		return G_SysObjSts.sysinfo & (1 | 2);
	}
	/// <summary>
	/// Ignored while already paused or while game_bgmwait_get is nonzero. Before the pause sprite
	/// goes into slot 56, it turns off vibration on both pads, cancels the earth effect, clears
	/// sounds and pauses BGM. UpdateSysObjDisp closes the pause on a later START trigger.
	/// </summary>
	public static void SetSysPause()
	{
		CHR_CTB_SETPARA ObjTbl = new CHR_CTB_SETPARA();
		if ((G_SysObjSts.sysinfo & 1) != 0)
		{
			return;
		}
		if (GlobalMembersGamemain.game_bgmwait_get() != 0)
		{
			return;
		}
		GlobalMembersPadctrl.PadSetVibOFF(0, 1);
		GlobalMembersPadctrl.PadSetVibOFF(0, 2);
		GlobalMembersPadctrl.PadSetVibOFF(1, 1);
		GlobalMembersPadctrl.PadSetVibOFF(1, 2);

		GlobalMembersGamemain.game_earth_cancel();
		GlobalMembersGm_sound.SndAllClear();
		util.BgmPause();
		ObjTbl.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
		ObjTbl.atrno = 64;
		ObjTbl.dx = 320;
		ObjTbl.dy = 224;
		ObjTbl.layer = 15;
		ObjTbl.local = 0x100000;
		ObjTbl.hpnow = 1;
		ObjTbl.hpmax = 1;
		GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[56]);
		GlobalMembersGm_sound.SndSePlay(92);
		// Stored so that the unpause check skips this same sync count.
		G_SysObjSts.syncchk = GlobalMembersGamemain.G_SyncCnt;
		G_SysObjSts.sysinfo |= 1;
	}
	/// <summary>
	/// Starts the group overlay in slot 58 with sound 38; UpdateSysObjDisp removes it when its
	/// animation ends, and until then ChkSysGroup reports bit 4.
	/// </summary>
	public static void SetSysGroup()
	{
		CHR_CTB_SETPARA ObjTbl = new CHR_CTB_SETPARA();
		ObjTbl.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
		ObjTbl.atrno = 69;
		ObjTbl.dx = 320;
		ObjTbl.dy = 224;
		ObjTbl.layer = 9;
		ObjTbl.local = 0x100000;
		ObjTbl.hpnow = 1;
		ObjTbl.hpmax = 1;
		GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[58]);
		GlobalMembersGm_sound.SndSePlay(38);
		G_SysObjSts.sysinfo |= 4;
	}
	public static int ChkSysGroup()
	{
		return G_SysObjSts.sysinfo & 4;
	}
	/// <summary>
	/// Shows panel panelno as atr 133 + panelno in slot 59; values above 7 are ignored, and
	/// negative values are not checked.
	/// </summary>
	public static void SetSysTitle(int panelno)
	{
		CHR_CTB_SETPARA ObjTbl = new CHR_CTB_SETPARA();
		if (panelno > 7)
		{
			return;
		}
		ObjTbl.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
		ObjTbl.atrno = (short)(133 + panelno);
		ObjTbl.dx = 320 + 240;
		ObjTbl.dy = 164;
		ObjTbl.layer = 9;
		ObjTbl.local = 0x100000;
		ObjTbl.hpnow = 1;
		ObjTbl.hpmax = 1;
		GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[59]);
		G_SysObjSts.sysinfo |= 8;
	}
	/// <summary>
	/// Reads the pending HP, so damage shows here before the hearts redraw.
	/// </summary>
	public static int ChkSysPlayHP(int play)
	{
		int hp = GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play];
		return hp;
	}
	/// <summary>
	/// Counts down G_SysHanaInt and, when it reaches 0, spawns one effect (atr 71 or 72) at a
	/// random spot near the top or right edge. It then waits 10 plus GetRandInt(0, 19) calls. Mode
	/// 1 works in stage coordinates offset by the scroll, on layer 8 with local 0, and is skipped
	/// during a pause or popup or while bit 16 is off. Mode 0 uses screen coordinates on layer 15.
	/// </summary>
	public static void UpdateSysHana(int mode)
	{
		int xp, yp, offsx, offsy;
		if (mode == 1)
		{
			if (ChkSysPause() != 0)
			{
				return;
			}
			if ((G_SysObjSts.sysinfo & 16) == 0)
			{
				return;
			}
			offsx = (int)GlobalMembersGm_stgplay.G_GmStg.screen.x;
			offsy = (int)GlobalMembersGm_stgplay.G_GmStg.screen.y;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 8;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
		}
		else
		{
			offsx = 0;
			offsy = 0;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 15;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0x100000;
		}
		// The counter is unsigned: a decrement from 0 wraps to a huge value instead of reaching 0,
		// and this clamp brings it back to 20 on the next call, as it does for any start value
		// above 30.
		if (G_SysHanaInt > 30)
		{
			G_SysHanaInt = 20;
		}
		--G_SysHanaInt;
		if (G_SysHanaInt <= 0)
		{
			G_SysHanaInt = (uint)(10 + util.GetRandInt(0, 19));
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
			// Four spawn bands: case 0 runs along the top, case 1 along the top from x 400, and
			// cases 2 and 3 lie past x 640 by up to 49.
			switch (util.GetRandInt(0, 3))
			{
				case 0:
					xp = util.GetRandInt(0, 449);
					yp = util.GetRandInt(0, 49);
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 71;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = offsx + xp;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = offsy + yp - 50;
					break;
				case 1:
					xp = util.GetRandInt(0, 299);
					yp = util.GetRandInt(0, 49);
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 72;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = offsx + xp + 400;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = offsy + yp - 50;
					break;
				case 2:
					xp = util.GetRandInt(0, 49);
					yp = util.GetRandInt(0, 399);
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 71;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = offsx + xp + 640;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = offsy + 200;
					break;
				case 3:
					xp = util.GetRandInt(0, 49);
					yp = util.GetRandInt(0, 199);
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 72;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = (offsx + 640) + xp;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = offsy;
					break;
			}
			int dmy = 0;
			GlobalMembersGm_efcobj.SetEfcObj(ref dmy);
		}
	}
	/// <summary>
	/// Turns hana spawning on and sets event flag 0; SetSysHanaOFF undoes both.
	/// </summary>
	public static void SetSysHanaON()
	{
		G_SysObjSts.sysinfo |= 16;
		GlobalMembersGamemain.game_set_eventflg(0);
	}
	public static void SetSysHanaOFF()
	{
		G_SysObjSts.sysinfo &= ~16;
		GlobalMembersGamemain.game_clr_eventflg(0);
	}
	/// <summary>
	/// Advances the play time and draws it in slots 1-8. Slots 1-2 get playtime/3600, slots 4-5 get
	/// (playtime % 3600)/60, and slots 7-8 get the last 60 counts scaled to 0..99. For example,
	/// 7530 shows 02, 05 and 50, while slots 3 and 6 keep their table sprite.
	/// </summary>
	public static void CntPlayTime()
	{
		GlobalMembersGamemain.game_inc_playtime();
		int tmp = GlobalMembersGamemain.game_get_playtime() / 3600;
		GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[1 + 0], tmp / 10);
		GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[1 + 1], tmp % 10);
		tmp = GlobalMembersGamemain.game_get_playtime() % 3600;
		tmp /= 60;
		GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[1 + 3], tmp / 10);
		GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[1 + 4], tmp % 10);
		tmp = GlobalMembersGamemain.game_get_playtime() % 60;
		tmp = (tmp * 100) / 60;
		GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[1 + 6], tmp / 10);
		GlobalMembersChrctrl.ChgChrAtr(ref G_SysObjCtb[1 + 7], tmp % 10);
	}
	/// <summary>
	/// Must run before the first UpdateLastTA so that its frame count starts at 0.
	/// </summary>
	public static void InitLastTA()
	{
		G_SysObjSts.ta_cond = 0;
		G_SysObjSts.ta_frame = 0;
	}
	/// <summary>
	/// Plays the end of a time-attack run; ta_frame counts the calls. Calls 0-29 slide slots 1-8
	/// from their G_SysOBjTbl positions toward +190,+128. Call 90 records the time and shows a
	/// grade effect, and every call animates slots 1-8.
	/// </summary>
	public static void UpdateLastTA()
	{
		_VECTOR_2D pos = new _VECTOR_2D();
		float xp, yp;
		int ii, jj, chg, ord;
		if (G_SysObjSts.ta_frame < 30)
		{
			xp = 190 * G_SysObjSts.ta_frame / 30;
			yp = 128 * G_SysObjSts.ta_frame / 30;
			for (ii = 1; ii <= 8; ++ii)
			{
				pos.x = G_SysOBjTbl[ii].dx + xp;
				pos.y = G_SysOBjTbl[ii].dy + yp;
				GlobalMembersChrctrl.SetChrPos2(ref G_SysObjCtb[ii], pos);
			}
		}
		else if (G_SysObjSts.ta_frame == 90)
		{
			int stage;
			if (GlobalMembersGm_timeplay.ChkTaAll() != 0)
			{
				// Stage index 8 is used when ChkTaAll returns nonzero.
				stage = 8;
			}
			else
			{
				stage = GlobalMembersGamemain.game_get_stage();
			}
			// chg is the first of ranks 0-2 whose stored time is greater than this run, or 3 if
			// none is. Records 100, 200, 300 and a time of 150 give chg 1; after the shift, ranks
			// 1-3 hold 150, 200, 300.
			for (chg = 0; chg < 3; ++chg)
			{
				if (GlobalMembersSavedata.save_gamedata.timeatk[GlobalMembersGamemain.G_GameInfo.play, stage, chg] > GlobalMembersGamemain.game_get_playtime())
				{
					break;
				}
			}
			// Moves the entries from rank chg onward down one place, dropping the old rank 3, so
			// the record array needs a rank-3 entry per stage.
			for (ord = 3; ord > chg; ord--)
			{
				GlobalMembersSavedata.save_gamedata.timeatk[GlobalMembersGamemain.G_GameInfo.play, stage, ord] = GlobalMembersSavedata.save_gamedata.timeatk[GlobalMembersGamemain.G_GameInfo.play, stage, ord - 1];
			}
			GlobalMembersSavedata.save_gamedata.timeatk[GlobalMembersGamemain.G_GameInfo.play, stage, chg] = GlobalMembersGamemain.game_get_playtime();
			// Only a top-three placing sets the save flag; with chg 3, only the spare rank is
			// written.
			if (chg <= 2)
			{
				GlobalMembersGamemain.game_saveflg_on();
			}
			// jj is the first of the three G_TimeAtkBase times greater than this run, or 3, and it
			// picks effect atr 116 + jj.
			for (jj = 0; jj < 3; ++jj)
			{
				if (GlobalMembersGm_param.G_TimeAtkBase[GlobalMembersGamemain.G_GameInfo.play, stage, jj] > GlobalMembersGamemain.game_get_playtime())
				{
					break;
				}
			}
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = (short)(116 + jj);
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 9;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0x100000;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = 320;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = 232;
			ord = 0;
			GlobalMembersGm_efcobj.SetEfcObj(ref ord);
		}
		G_SysObjSts.ta_frame++;
		for (ii = 1; ii <= 8; ++ii)
		{
			GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[ii], null);
			GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[ii], null);
			GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[ii]);
		}
	}
	/// <summary>
	/// Takes the quake offset into the stage picture: map chips and world sprites are drawn
	/// earth_gulmap pixels lower (0 once the quake ends).
	/// </summary>
	public static void SetSysWallPos()
	{
		G_SysWallOfs = GlobalMembersGamemain.G_GameInfo.earth_gulmap;
	}
	/// <summary>
	/// Draws each active player's board from yuki_cnt.
	/// </summary>
	public static void InitYukiBoad()
	{
		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
		{
			SetYukiBoad(0, GlobalMembersGamemain.G_GameInfo.yuki_cnt[0]);
		}
		else
		{
			SetYukiBoad(0, GlobalMembersGamemain.G_GameInfo.yuki_cnt[0]);
			SetYukiBoad(1, GlobalMembersGamemain.G_GameInfo.yuki_cnt[1]);
		}
	}
	/// <summary>
	/// Deletes only the board sprite; the digits are removed by ClrYukiCnt.
	/// </summary>
	public static void ClrYukiBoad(int play)
	{
		if (play == 0)
		{
			GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[48]);
		}
		else
		{
			GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[52]);
		}
	}
	/// <summary>
	/// Deletes digit slots 49-51 for player 1 or 53-55 for player 2.
	/// </summary>
	public static void ClrYukiCnt(int play)
	{
		int ii;
		if (play == 0)
		{
			ii = 49;
			while (ii <= 51)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[ii]);
				++ii;
			}
		}
		else
		{
			ii = 53;
			while (ii <= 55)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[ii]);
				++ii;
			}
		}
	}
	/// <summary>
	/// Picks the board sprite by count (25+ atr 160, 15+ 159, 10+ 158, 5+ 113, else 112) and
	/// recreates it only when that type changes. The count digits are always rebuilt, right-aligned
	/// in the last slots with atr 10 + digit and 20 px apart. For player 1, a count of 123 puts
	/// slots 49-51 at x 44, 64, 84 with atr 11, 12, 13.
	/// </summary>
	public static void SetYukiBoad(int play, int cnt)
	{
		int offs, pos, chg, efc;
		CHR_CTB_SETPARA ObjTbl = new CHR_CTB_SETPARA();
		if (play == 0)
		{
			offs = 0;
			pos = 0;
		}
		else
		{
			// Player 2 uses slots 52-55 and sits 512 px to the right.
			offs = 52 - 48;
			pos = 512;
		}
		if (cnt >= 25)
		{
			efc = 160;
		}
		else if (cnt >= 15)
		{
			efc = 159;
		}
		else if (cnt >= 10)
		{
			efc = 158;
		}
		else if (cnt >= 5)
		{
			efc = 113;
		}
		else
		{
			efc = 112;
		}
		if (G_SysLastBoadType[play] != efc)
		{
			G_SysLastBoadType[play] = efc;
			ClrYukiBoad(play);
			ObjTbl.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
			ObjTbl.atrno = (short)efc;
			ObjTbl.dx = 64 + pos;
			ObjTbl.dy = 88;
			ObjTbl.layer = 9;
			ObjTbl.local = 0x100000;
			GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[48 + offs]);
		}
		// Clearing all digit slots first removes the leading slot when the count drops to fewer
		// digits.
		ClrYukiCnt(play);
		chg = 10;
		ObjTbl.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
		ObjTbl.local = 0x100000;
		ObjTbl.layer = 10;
		ObjTbl.dy = 89;
		if (cnt >= 100)
		{
			ObjTbl.dx = 44 + pos;
			ObjTbl.atrno = (short)(chg + cnt / 100);
			cnt %= 100;
			GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[49 + offs]);
			ObjTbl.dx += 20;
			ObjTbl.atrno = (short)(chg + cnt / 10);
			cnt %= 10;
			GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[50 + offs]);
			ObjTbl.dx += 20;
			ObjTbl.atrno = (short)(chg + cnt);
			GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[51 + offs]);
		}
		else if (cnt >= 10)
		{
			ObjTbl.dx = 54 + pos;
			ObjTbl.atrno = (short)(chg + cnt / 10);
			cnt %= 10;
			GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[50 + offs]);
			ObjTbl.dx += 20;
			ObjTbl.atrno = (short)(chg + cnt);
			GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[51 + offs]);
		}
		else
		{
			ObjTbl.dx = 64 + pos;
			ObjTbl.atrno = (short)(chg + cnt);
			GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[51 + offs]);
		}
	}
	/// <summary>
	/// The loop overwrites play, so each call processes every active player whatever the argument;
	/// status bit 64 deletes the board, and bit 1 animates it.
	/// </summary>
	public static void UpdateYukiBoad(int play)
	{
		for (play = 0; play <= GlobalMembersGamemain.game_get_play(); ++play)
		{
			if (play == 0)
			{
				if ((G_SysObjCtb[48].status & 64) != 0)
				{
					GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[48]);
				}
				else if ((G_SysObjCtb[48].status & 1) != 0)
				{
					GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[48], chrdata.grp_buffer[G_SysObjCtb[48].grpno]);
					GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[48], chrdata.grp_buffer[G_SysObjCtb[48].grpno]);
					GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[48]);
				}
			}
			else
			{
				if ((G_SysObjCtb[52].status & 64) != 0)
				{
					GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[52]);
				}
				else if ((G_SysObjCtb[52].status & 1) != 0)
				{
					GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[52], chrdata.grp_buffer[G_SysObjCtb[52].grpno]);
					GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[52], chrdata.grp_buffer[G_SysObjCtb[52].grpno]);
					GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[52]);
				}
			}
		}
	}
	/// <summary>
	/// Draws every slot whose status has bit 1 set, in index order.
	/// </summary>
	public static void SysObjDraw()
	{
		int ii;
		for (ii = 0; ii < G_SysObjCtb.Length; ++ii)
		{
			if ((G_SysObjCtb[ii].status & 1) != 0)
			{
				sprctb.SprDraw(ref G_SysObjCtb[ii]);
			}
		}
	}
	/// <summary>
	/// Does nothing when the player holds fewer than cnt. Spending exactly 25 spawns effect 120
	/// over the board. The count is then reduced and the board redrawn, which can change its type.
	/// </summary>
	public static void UseYukiBoad(int cnt, int play)
	{
		int offs;
		if (GlobalMembersGamemain.G_GameInfo.yuki_cnt[play] < cnt)
		{
			return;
		}
		if (play == 0)
		{
			offs = 0;
		}
		else
		{
			offs = 512;
		}
		if (cnt == 25)
		{
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 120;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 10;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0x100000;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = 64 + offs;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = 88;
			int dmy = 0;
			GlobalMembersGm_efcobj.SetEfcObj(ref dmy);
		}
		GlobalMembersGamemain.G_GameInfo.yuki_cnt[play] -= cnt;
		SetYukiBoad(play, GlobalMembersGamemain.G_GameInfo.yuki_cnt[play]);
	}
	/// <summary>
	/// Deletes the player's five power slots (38-42 or 43-47). For ShotType 1-4, it then draws
	/// ShotPower[play, type] icons at the G_SysPowLevelPos x positions; any other type leaves the
	/// slots empty.
	/// </summary>
	public static void SetSysPow(int play)
	{
		CHR_CTB_SETPARA ObjTbl = new CHR_CTB_SETPARA();
		int ii, efc;
		if (play == 0)
		{
			for (ii = 38; ii <= 42; ++ii)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[ii]);
			}
		}
		else if (play == 1)
		{
			for (ii = 43; ii <= 47; ++ii)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_SysObjCtb[ii]);
			}
		}
		if (GlobalMembersGamemain.G_GameInfo.ShotType[play] == 1)
		{
			efc = 127;
		}
		else if (GlobalMembersGamemain.G_GameInfo.ShotType[play] == 2)
		{
			efc = 128;
		}
		else if (GlobalMembersGamemain.G_GameInfo.ShotType[play] == 3)
		{
			efc = 125;
		}
		else if (GlobalMembersGamemain.G_GameInfo.ShotType[play] == 4)
		{
			efc = 126;
		}
		else
		{
			return;
		}
		ObjTbl.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
		ObjTbl.atrno = (short)efc;
		ObjTbl.dy = 64;
		ObjTbl.layer = 9;
		ObjTbl.local = 0x100000;
		for (ii = 0; ii < GlobalMembersGamemain.G_GameInfo.ShotPower[play, GlobalMembersGamemain.G_GameInfo.ShotType[play]]; ++ii)
		{
			if (play == 0)
			{
				ObjTbl.dx = GlobalMembersGm_param.G_SysPowLevelPos[play, ii];
				GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[ii + 38]);
			}
			if (play == 1)
			{
				ObjTbl.dx = GlobalMembersGm_param.G_SysPowLevelPos[play, ii];
				GlobalMembersChrctrl.InitChrCtrl(ref ObjTbl, ref G_SysObjCtb[ii + 43]);
			}
		}
	}
	/// <summary>
	/// Animates each active player's live power icons.
	/// </summary>
	public static void UpdateSysPow()
	{
		int ii;
		int play = 0;
		while (play <= GlobalMembersGamemain.game_get_play())
		{
			if (play == 0)
			{
				for (ii = 38; ii <= 42; ++ii)
				{
					if ((G_SysObjCtb[ii].status & 1) != 0)
					{
						GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[ii], chrdata.grp_buffer[G_SysObjCtb[ii].grpno]);
						GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[ii], chrdata.grp_buffer[G_SysObjCtb[ii].grpno]);
						GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[ii]);
					}
				}
			}
			else if (play == 1)
			{
				for (ii = 43; ii <= 47; ++ii)
				{
					if ((G_SysObjCtb[ii].status & 1) != 0)
					{
						GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[ii], chrdata.grp_buffer[G_SysObjCtb[ii].grpno]);
						GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[ii], chrdata.grp_buffer[G_SysObjCtb[ii].grpno]);
						GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[ii]);
					}
				}
			}
			play++;
		}
	}
	/// <summary>
	/// Animates the live heart slots, 18-25 for player 1 and 28-35 for player 2.
	/// </summary>
	public static void UpdateLifeAnime()
	{
		int ii;
		int play = 0;
		while (play <= GlobalMembersGamemain.game_get_play())
		{
			if (play == 0)
			{
				for (ii = 18; ii <= 18 + 7; ++ii)
				{
					if ((G_SysObjCtb[ii].status & 1) != 0)
					{
						GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[ii], chrdata.grp_buffer[G_SysObjCtb[ii].grpno]);
						GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[ii], chrdata.grp_buffer[G_SysObjCtb[ii].grpno]);
						GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[ii]);
					}
				}
			}
			else if (play == 1)
			{
				for (ii = 28; ii <= 28 + 7; ++ii)
				{
					if ((G_SysObjCtb[ii].status & 1) != 0)
					{
						GlobalMembersChrctrl.ChrAnimeExec12(ref G_SysObjCtb[ii], chrdata.grp_buffer[G_SysObjCtb[ii].grpno]);
						GlobalMembersChrctrl.ChrAnimeExec3(ref G_SysObjCtb[ii], chrdata.grp_buffer[G_SysObjCtb[ii].grpno]);
						GlobalMembersChrctrl.ChrAnimeResetPos(ref G_SysObjCtb[ii]);
					}
				}
			}
			play++;
		}
	}
	/// <summary>
	/// 1P layout, where index equals slot: 0 and 9 are fixed sprites, 1-8 and 10-17 the two
	/// numbers, 18-25 the hearts, 26 the retry label and 27 the retry digit. UpdateLastTA also
	/// reads its slot 1-8 positions as slide origins.
	/// </summary>
	public static CHR_CTB_SETPARA[] G_SysOBjTbl = new CHR_CTB_SETPARA[]
	{
		new CHR_CTB_SETPARA(0, 0, 108, 32, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 60, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 82, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 104, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 126, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 148, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 170, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 192, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 214, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 110, 414, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 448, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 470, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 492, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 514, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 536, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 558, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 580, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 602, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 34, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 66, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 98, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 130, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 162, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 194, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 226, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 258, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 67, 40, 374, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 30, 72, 374, 9, 0x100000, 0, 0)
	};
	/// <summary>
	/// 2P layout: the same first 28 entries except slot 9, plus player 2's hearts in 28-35, a fixed
	/// sprite in 36 and the retry digit in 37.
	/// </summary>
	public static CHR_CTB_SETPARA[] G_SysOBjTbl2P = new CHR_CTB_SETPARA[] {
		new CHR_CTB_SETPARA(0, 0, 108, 32, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 60, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 82, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 104, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 126, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 148, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 170, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 192, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 214, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 109, 414, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 448, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 470, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 492, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 514, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 536, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 558, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 580, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 602, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 34, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 66, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 98, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 130, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 162, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 194, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 226, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 258, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 67, 40, 374, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 30, 72, 374, 9, 0x100000, 0, 0),
		new CHR_CTB_SETPARA(0, 0, 59, 374, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 406, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 438, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 470, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 502, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 534, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 566, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 598, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 68, 568, 374, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 30, 602, 374, 9, 0x100000, 0, 0)
	};
	/// <summary>
	/// Time-attack 1P layout: slots 1-8 form the clock, with 3 and 6 as fixed separators, and slots
	/// 0 and 9-17 sit at 800,600. Entries 26 and 27 exist, but SetSysObjInit skips them.
	/// </summary>
	public static CHR_CTB_SETPARA[] G_SysOBjTblTA = new CHR_CTB_SETPARA[] {
		new CHR_CTB_SETPARA(0, 0, 49, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 60, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 82, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 105, 104, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 126, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 148, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 105, 170, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 192, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 214, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 49, 800, 600, 9, 0x100000, 0, 0),
		new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 105, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 105, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 34, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 66, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 98, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 130, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 162, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 194, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 226, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 258, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 67, 40, 374, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 30, 72, 374, 9, 0x100000, 0, 0)
	};
	/// <summary>
	/// Time-attack 2P layout, which adds player 2's hearts; SetSysObjInit skips entries 26, 27, 36
	/// and 37.
	/// </summary>
	public static CHR_CTB_SETPARA[] G_SysOBjTblTA2 = new CHR_CTB_SETPARA[] {
		new CHR_CTB_SETPARA(0, 0, 49, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 60, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 82, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 105, 104, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 126, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 148, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 105, 170, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 192, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 214, 32, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 49, 800, 600, 9, 0x100000, 0, 0),
		new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 105, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 105, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 0, 800, 600, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 34, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 66, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 98, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 130, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 162, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 194, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 226, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 258, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 67, 40, 374, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 30, 72, 374, 9, 0x100000, 0, 0),
		new CHR_CTB_SETPARA(0, 0, 59, 374, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 406, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 438, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 470, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 502, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 534, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 566, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 59, 598, 412, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 68, 568, 374, 9, 0x100000, 0, 0), new CHR_CTB_SETPARA(0, 0, 30, 602, 374, 9, 0x100000, 0, 0)
	};
	/// <summary>
	/// All HUD sprite slots, each element at a fixed index range; 56-59 are the pause, life popup,
	/// group and title overlays.
	/// </summary>
	public static CHR_CTB[] G_SysObjCtb = new CHR_CTB[(int)SYS_IX.SYS_IX_CNT];
	/// <summary>
	/// Holds the sysinfo overlay bits, the pause sync count, the popup player and the time-attack
	/// end-sequence state.
	/// </summary>
	public static SYSOBJ_CTRL G_SysObjSts = new SYSOBJ_CTRL();
	/// <summary>
	/// Sync count of the last 300000-tier 1UP award, per player.
	/// </summary>
	public static int[] G_SysLast1UPSync = new int[2];
	/// <summary>
	/// Last board atr per player; -1 forces a rebuild.
	/// </summary>
	public static int[] G_SysLastBoadType = new int[2];
	/// <summary>
	/// Zeroed by _InitSysWall and set by SetSysWallPos.
	/// </summary>
	public static int G_SysWallOfs;
}
