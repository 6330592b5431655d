/// <summary>
/// Runs the stage-select screen as a state machine: game_select_init resets the shared g_sel_ctrl
/// and mode, then game_select_main is called once per frame and advances G_select_mode through
/// background load, sprite load, panel setup, fade-in, cursor input, fade-out and hand-off to the
/// time-play or title/save flow. Every on-screen part is a CHR_CTB slot in g_sel_ctrl.ctb whose
/// index also selects its G_TaOBjTbl entry, so the helper methods share one slot numbering. The
/// nine stages are addressed by a cursor (x, y) and by a stage number 0 to 8, which is also the bit
/// tested in the open mask. G_select_curx and G_select_cury are not reset by game_select_init, so
/// the last confirmed cursor carries over to the next visit.
/// </summary>
public static class GlobalMembersGm_select
{

	//------------------------------------------------------------------------------
	//  Make Page:2012/07/23
	//------------------------------------------------------------------------------

	//------------------------------------------------------------------------------
	//  extern
	//------------------------------------------------------------------------------
	public static int G_select_mode;
	/// <summary>
	/// Cursor column saved when a stage is confirmed; restored on the next visit when neither it
	/// nor G_select_cury is -1.
	/// </summary>
	public static int G_select_curx;
	public static int G_select_cury;
	/// <summary>
	/// Placement per slot (atrno, dx, dy, layer) indexed by slot number: 0 to 8 are open stage
	/// panels, 13 is shown on every visit, 50 to 58 are per-stage cursor overlays, 61 to 69 are
	/// rank markers, 70 to 77 are closed-panel variants of stages 0 to 7, and the time digits use
	/// base_obj plus 0 to 5.
	/// </summary>
	public static CHR_CTB_SETINFO[] G_TaOBjTbl = new CHR_CTB_SETINFO[] {new CHR_CTB_SETINFO(0, 94f, 126.0f, 12), new CHR_CTB_SETINFO(1, 249f, 125.0f, 12), new CHR_CTB_SETINFO(2, 396f, 125.0f, 12), new CHR_CTB_SETINFO(3, 551f, 127.0f, 12), new CHR_CTB_SETINFO(4, 94f, 264.0f, 12), new CHR_CTB_SETINFO(5, 251f, 261.0f, 12), new CHR_CTB_SETINFO(6, 397f, 263.0f, 12), new CHR_CTB_SETINFO(7, 547f, 264.0f, 12), new CHR_CTB_SETINFO(8, 96f, 385.0f, 12), new CHR_CTB_SETINFO(9, 144f, 178.0f, 12), new CHR_CTB_SETINFO(10, 296f, 312.0f, 12), new CHR_CTB_SETINFO(11, 452f, 178.0f, 12), new CHR_CTB_SETINFO(12, 604f, 312.0f, 12), new CHR_CTB_SETINFO(13, 470f, 388.0f, 12), new CHR_CTB_SETINFO(14, 24f, 408.0f, 12), new CHR_CTB_SETINFO(15, 93f, 123.0f, 12), new CHR_CTB_SETINFO(16, 282f, 353.0f, 12), new CHR_CTB_SETINFO(17, 300f, 353.0f, 12), new CHR_CTB_SETINFO(18, 336f, 353.0f, 12), new CHR_CTB_SETINFO(19, 354f, 353.0f, 12), new CHR_CTB_SETINFO(20, 389f, 353.0f, 12), new CHR_CTB_SETINFO(21, 407f, 353.0f, 12), new CHR_CTB_SETINFO(22, 411f, 353.0f, 12), new CHR_CTB_SETINFO(23, 411f, 353.0f, 12), new CHR_CTB_SETINFO(24, 411f, 353.0f, 12), new CHR_CTB_SETINFO(25, 411f, 353.0f, 12), new CHR_CTB_SETINFO(26, 282f, 385.0f, 12), new CHR_CTB_SETINFO(27, 300f, 385.0f, 12), new CHR_CTB_SETINFO(28, 336f, 385.0f, 12), new CHR_CTB_SETINFO(29, 354f, 385.0f, 12), new CHR_CTB_SETINFO(30, 389f, 385.0f, 12), new CHR_CTB_SETINFO(31, 407f, 385.0f, 12), new CHR_CTB_SETINFO(32, 411f, 385.0f, 12), new CHR_CTB_SETINFO(33, 411f, 385.0f, 12), new CHR_CTB_SETINFO(34, 411f, 385.0f, 12), new CHR_CTB_SETINFO(35, 411f, 385.0f, 12), new CHR_CTB_SETINFO(36, 282f, 417.0f, 12), new CHR_CTB_SETINFO(37, 300f, 417.0f, 12), new CHR_CTB_SETINFO(38, 336f, 417.0f, 12), new CHR_CTB_SETINFO(39, 354f, 417.0f, 12), new CHR_CTB_SETINFO(40, 389f, 417.0f, 12), new CHR_CTB_SETINFO(41, 407f, 417.0f, 12), new CHR_CTB_SETINFO(42, 411f, 417.0f, 12), new CHR_CTB_SETINFO(43, 411f, 417.0f, 12), new CHR_CTB_SETINFO(44, 411f, 417.0f, 12), new CHR_CTB_SETINFO(45, 411f, 417.0f, 12), new CHR_CTB_SETINFO(46, 411f, 417.0f, 12), new CHR_CTB_SETINFO(47, 411f, 417.0f, 12), new CHR_CTB_SETINFO(48, 411f, 417.0f, 12), new CHR_CTB_SETINFO(49, 487f, 408.0f, 12), new CHR_CTB_SETINFO(50, 94f, 126.0f, 13), new CHR_CTB_SETINFO(51, 249f, 125.0f, 13), new CHR_CTB_SETINFO(52, 396f, 125.0f, 13), new CHR_CTB_SETINFO(53, 551f, 127.0f, 13), new CHR_CTB_SETINFO(54, 94f, 264.0f, 13), new CHR_CTB_SETINFO(55, 251f, 261.0f, 13), new CHR_CTB_SETINFO(56, 397f, 263.0f, 13), new CHR_CTB_SETINFO(57, 547f, 264.0f, 13), new CHR_CTB_SETINFO(58, 96f, 385.0f, 13), new CHR_CTB_SETINFO(59, 80f, 353.0f, 13), new CHR_CTB_SETINFO(60, 136f, 353.0f, 13), new CHR_CTB_SETINFO(12, 144f, 178.0f, 14), new CHR_CTB_SETINFO(12, 296f, 178.0f, 14), new CHR_CTB_SETINFO(12, 452f, 178.0f, 14), new CHR_CTB_SETINFO(12, 604f, 178.0f, 14), new CHR_CTB_SETINFO(12, 144f, 312.0f, 14), new CHR_CTB_SETINFO(12, 296f, 312.0f, 14), new CHR_CTB_SETINFO(12, 452f, 312.0f, 14), new CHR_CTB_SETINFO(12, 604f, 312.0f, 14), new CHR_CTB_SETINFO(12, 144f, 410.0f, 14), new CHR_CTB_SETINFO(15, 93f, 124.0f, 12), new CHR_CTB_SETINFO(15, 245f, 124.0f, 12), new CHR_CTB_SETINFO(15, 396f, 124.0f, 12), new CHR_CTB_SETINFO(15, 547f, 124.0f, 12), new CHR_CTB_SETINFO(15, 93f, 260.0f, 12), new CHR_CTB_SETINFO(15, 245f, 260.0f, 12), new CHR_CTB_SETINFO(15, 396f, 260.0f, 12), new CHR_CTB_SETINFO(15, 547f, 260.0f, 12)};
	/// <summary>
	/// Cursor screen position for each stage number 0 to 8, indexed by the result of
	/// _GetCurToStage.
	/// </summary>
	public static _VECTOR_2D[] G_RankCurPos = new _VECTOR_2D[] {new _VECTOR_2D(93, 123), new _VECTOR_2D(245, 123), new _VECTOR_2D(396, 123), new _VECTOR_2D(548, 123), new _VECTOR_2D(93, 258), new _VECTOR_2D(245, 258), new _VECTOR_2D(396, 258), new _VECTOR_2D(548, 258), new _VECTOR_2D(93, 393)};
	/// <summary>
	/// Screen state shared by every method here: sprite slots, group number, cursor grid position,
	/// cursor pixel position, key wait and the exit condition.
	/// </summary>
	public static GMSELECT_CTRL g_sel_ctrl = new GMSELECT_CTRL();
	//------------------------------------------------------------------------------
	//  Function
	//------------------------------------------------------------------------------
	public static void _SetTaUseParts(int set_no)
	{
		CHR_CTB_SETPARA set;
		set = new CHR_CTB_SETPARA();

		// Any sprite already in this slot is deleted first, so calling this twice for one slot
		// replaces the sprite instead of leaking the old one.
		if (_ClrTaUseParts(set_no) != 0)
		{
		}

		{
			// g_sel_ctrl.grpno is only assigned in the LOADGRP state, so slots must not be created
			// before that state has run.
			set.grpno = (short)g_sel_ctrl.grpno;
			set.atrno = (short)G_TaOBjTbl[set_no].atrno;
			set.dx = G_TaOBjTbl[set_no].dx;
			set.dy = G_TaOBjTbl[set_no].dy;
			set.layer = G_TaOBjTbl[set_no].layer;
			set.local = 0x100000;
			set.hpnow = 1;
			set.hpmax = 1;
			// The sprite is built in place in the slot whose index matches the table row, keeping
			// the slot and placement numbering identical.
			if (GlobalMembersChrctrl.InitChrCtrl(ref set, ref g_sel_ctrl.ctb[set_no]) == 0)
			{
			}
		}
	}
	public static void _UpdateTaParts()
	{
		CHR_CTB cctb = new CHR_CTB();

		for (var i = 0; i < (int)GMTA.GM_TA_IX_MAX; i++)
		{
			cctb = g_sel_ctrl.ctb[i];
			// Bit 0 of status marks a live slot; empty slots are skipped so freshly constructed
			// CHR_CTB entries are never drawn.
			if ((cctb.status & 0x01) != 0)
			{
				// Animation is advanced first, then the position is recomputed and the sprite
				// drawn, so each frame shows the updated animation state.
				GlobalMembersChrctrl.ChrAnimeExec12(ref cctb, null);
				GlobalMembersChrctrl.ChrAnimeExec3(ref cctb, null);

				GlobalMembersChrctrl.ChrAnimeResetPos(ref cctb);
				sprctb.SprDraw(ref cctb);
			}
		}
	}
	public static void _ClrTaUsePartsAll()
	{
		CHR_CTB cctb = new CHR_CTB();

		for (var i = 0; i < (int)GMTA.GM_TA_IX_MAX; i++)
		{
			cctb = g_sel_ctrl.ctb[i];
			if ((cctb.status & 0x01) != 0)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref cctb);
			}
		}
	}
	public static int _ClrTaUseParts(int del_no)
	{
		// Returns 1 when a live slot was deleted and 0 when the slot was already empty, so it can
		// be called on any slot without checking it first.
		if ((g_sel_ctrl.ctb[del_no].status & 0x01) != 0)
		{
			GlobalMembersChrctrl.DelChrCtrl(ref g_sel_ctrl.ctb[del_no]);
			return 1;
		}
		return 0;
	}
	public static void _SetChrCol(CHR_CTB cctb, RGBA_COLOR col)
	{
		SPR_CTB sctb = cctb.sctb[0];

		// All four color entries of the first sprite get the same value, giving a uniform tint.
		for (var i = 0; i < 4; i++)
		{
			sctb.col[i].r = col.r;
			sctb.col[i].g = col.g;
			sctb.col[i].b = col.b;
			sctb.col[i].a = col.a;

		}
	}
	// 外部制御   1:抜けてる 0:来てる 
	public static void _SetPanelInOut(int xx, int yy, int flag)
	{
		RGBA_COLOR col;
		col = new RGBA_COLOR();

		int ix = 0;

		// flag 1 gives the dimmer tint (63) and flag 0 the brighter one (128).
		if (flag == 1)
		{
			col.r = 63;
			col.g = 63;
			col.b = 63;
			col.a = 63;
		}
		else
		{
			col.r = 128;
			col.g = 128;
			col.b = 128;
			col.a = 128;
		}

		// Maps the grid cell to a stage number the same way _GetCurToStage does, e.g. (1, 1) gives
		// 5; cells with no case leave ix at 0.
		if (yy == 0)
		{
			switch (xx)
			{
				case 0:
					ix = 0;
					break;
				case 1:
					ix = 1;
					break;
				case 2:
					ix = 2;
					break;
				case 3:
					ix = 3;
					break;
			}
		}
		else if (yy == 1)
		{
			switch (xx)
			{
				case 0:
					ix = 4;
					break;
				case 1:
					ix = 5;
					break;
				case 2:
					ix = 6;
					break;
				case 3:
					ix = 7;
					break;
			}
		}
		else if (yy == 2)
		{
			switch (xx)
			{
				case 0:
					ix = 8;
					break;
			}
		};

		// The cursor overlay lives at slot 50 + stage: flag 1 removes it and flag 0 creates it, so
		// (1, 1) with flag 0 builds slot 55.
		if (flag == 1)
		{
			_ClrTaUseParts(50 + ix);
			_SetChrCol(g_sel_ctrl.ctb[ix], col);
		}
		else
		{
			_SetTaUseParts(50 + ix);
			_SetChrCol(g_sel_ctrl.ctb[ix], col);
		}
	}

	public static void _SetChrNoColUV(CHR_CTB cctb, int col_no, int time_no)
	{
	}

	public static void _SetTimeDisp(int stage)
	{
		int time;
		int ix;
		int[] tm_tbl = new int[6];

		// Fills three rows of six digits, one row per saved time entry 0 to 2 of the stage.
		for (var ip = 0; ip < 3; ip++)
		{
			// Stage -1 means no stage is open, so every row shows zeros.
			if (stage == -1)
			{
				time = 0;
			}
			else
			{
				time = GlobalMembersSavedata.save_gamedata.timeatk[GlobalMembersGamemain.G_GameInfo.play, stage, ip]; // ｲｯﾎﾟｰ
			}

			if (time == 0)
			{
				tm_tbl[0] = 0;
				tm_tbl[1] = 0;
				tm_tbl[2] = 0;
				tm_tbl[3] = 0;
				tm_tbl[4] = 0;
				tm_tbl[5] = 0;
			}
			else
			{
				// Splits a count into two digits of time/3600, two digits of (time/60)%60 and two
				// digits of hundredths; e.g. 7530 gives 7530/60=125, 125/60=2 → 0,2; 125%60=5 →
				// 0,5; 7530%60=30, 30*100/60=50 → 5,0.
				tm_tbl[0] = ((time / 60) / 60) / 10;
				tm_tbl[1] = ((time / 60) / 60) % 10;
				tm_tbl[2] = ((time / 60) % 60) / 10;
				tm_tbl[3] = ((time / 60) % 60) % 10;
				time = time % 60;
				time = (time * 100) / 60;
				tm_tbl[4] = (time) / 10;
				tm_tbl[5] = (time) % 10;
			}

			int base_obj;
			switch (ip)
			{
				case 0: // ｲｯﾎﾟｰ
					base_obj = (int)GMTA.GMTA_G_NO0;
					break;
				case 1: // ｻﾝﾁｮｸ
					base_obj = (int)GMTA.GMTA_Y_NO0;
					break;
				default: // ｻｲｺｳ
					base_obj = (int)GMTA.GMTA_B_NO0;
					break;
			}

			// Each digit slot is deleted and rebuilt, then switched to attribute base_obj + digit,
			// so the digit's glyph index is an offset from the row's base.
			for (ix = 0; ix < 6; ix++)
			{
				_ClrTaUseParts(ix + base_obj);
				_SetTaUseParts(ix + base_obj);
				GlobalMembersChrctrl.ChgChrAtr(ref g_sel_ctrl.ctb[base_obj + ix], base_obj + tm_tbl[ix]); // time
			}
		};
	}

	public static void _SetChrRankUV(CHR_CTB cctb, int rank_no)
	{
	}

	public static int _GetTaOpenChk()
	{
		int rt;

		rt = GlobalMembersGamemain.game_get_taopen();
		// Only an exact 0xff (all eight lower bits) also sets bit 0x100, which opens stage 8; bit
		// n of the result stands for stage n.
		if (rt == 0xff)
		{ // 0xff=最後まで
			rt |= 0x100;
		}
		return rt;
	}

	public static int _GetCurToStage(int curx, int cury)
	{
		int po;
		// A cursor of -1 on either axis means nothing is selected and maps to stage -1.
		if ((cury == -1) || (curx == -1))
		{
			po = -1;
		}
		else if (cury == 0)
		{
			po = curx;
		}
		else if (cury == 1)
		{
			po = 4 + curx;
		}
		else
		{
			// Any row other than 0 and 1 is the single stage 8, whatever the column.
			po = 8;
		};

		return po;
	}

	//------------------------------------------------------------------------------
	//  関 数 名  ： game_select_init
	//  関数出力  ： void
	//  引  数  ： void
	//  処理概要  ： select initial
	//------------------------------------------------------------------------------
	public static void game_select_init()
	{
		// 一時初期化

		// ﾒｲﾝﾓｰﾄﾞ書き換え
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_SELECT;
		// Restarts the state machine so the next game_select_main call loads the screen from
		// scratch.
		G_select_mode = (int) (GMSELECT.GMSELECT_INIT);

		// 本体初期化
		for (var ip = 0; ip < (int)GMTA.GM_TA_IX_MAX; ip++)
		{
			g_sel_ctrl.cond = 0;
			g_sel_ctrl.ctb[ip] = new CHR_CTB();
		}

		// (-1, -1) is the "no open stage" cursor that DEFAULTDISP replaces if any stage is open.
		g_sel_ctrl.cursor_pos.x = -1;
		g_sel_ctrl.cursor_pos.y = -1;

		GlobalMembersGamemain.G_GameInfo.stage = 0;
	}

	//------------------------------------------------------------------------------
	//  関 数 名  ： game_select_main
	//  関数出力  ： void
	//  引  数  ： void
	//  処理概要  ： select main
	//------------------------------------------------------------------------------
	public static void game_select_main()
	{
		int ix;
		int stg_no;
		int next_cur;
		int opn;

		// Each call handles exactly one state; the wait states return early until their resource
		// or fade is ready.
		if (G_select_mode == (int)GMSELECT.GMSELECT_INIT)
		{
			// BG off
			GlobalMembersBgctrl.bg_off(0);

			// BG load
			if (GlobalMembersGamemain.G_GameInfo.play == 0)
			{ // ｲｯﾎﾟｰｾﾝﾁｮｸ
				// The background image chosen depends on whether G_GameInfo.play is 0.
				GlobalMembersBgctrl.bg_load(0, 0, 47);
			}
			else
			{ // ｻｲｺｳ
				GlobalMembersBgctrl.bg_load(0, 0, 48);
			}
			// fade off
			GlobalMembersFadedisp.allfade_end();

			//snd all clear
			GlobalMembersGm_sound.SndAllClear();

			// NOWLOAD ON
			GlobalMembersGamemain.SetSysNowloadON();
			G_select_mode = (int)GMSELECT.GMSELECT_LOADBG;
		}
		else if (G_select_mode == (int)GMSELECT.GMSELECT_LOADBG)
		{
			// Stays in this state each frame until background slot 0 has finished reading.
			if (GlobalMembersBgctrl.bg_getstatus(0) != (int)BGSTS.BGSTS_READEND)
			{
				// 準備できたか
				return ;
			}
			G_select_mode = (int)GMSELECT.GMSELECT_LOADGRP;
		}
		else if (G_select_mode == (int)GMSELECT.GMSELECT_LOADGRP)
		{
			// Waits for the sprite group used by every slot on this screen before any slot is
			// created.
			if (!chrdata.IsSpriteReady(GRP_ID.GRP_ID_YSYSTA))
			{
				return ;
			}
			g_sel_ctrl.grpno = (int)GRP_ID.GRP_ID_YSYSTA;
			G_select_mode = (int)GMSELECT.GMSELECT_DEFAULTDISP;
		}
		else if (G_select_mode == (int)GMSELECT.GMSELECT_DEFAULTDISP)
		{
			// Panels are processed from stage 8 down to stage 0, and each open stage overwrites
			// the cursor, so the cursor ends on the lowest-numbered open stage; e.g. opn 0x06
			// leaves it on stage 1 at (1, 0).
			opn = _GetTaOpenChk();

			// WORLD
			if ((opn & 0x100) != 0)
			{
				// Stage 8 has no closed variant, so nothing is shown for it when it is locked.
				_SetTaUseParts(8);
				g_sel_ctrl.cursor_pos.x = 0;
				g_sel_ctrl.cursor_pos.y = 2;
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
			}

			//１グリーン
			if ((opn & 0x80) != 0)
			{
				_SetTaUseParts(7);
				g_sel_ctrl.cursor_pos.x = 3;
				g_sel_ctrl.cursor_pos.y = 1;
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
			}
			else
			{
				// A locked stage n (0 to 7) shows slot 70 + n in place of its panel.
				_SetTaUseParts(77);
			}

			// 杭州
			if ((opn & 0x40) != 0)
			{
				_SetTaUseParts(6);
				g_sel_ctrl.cursor_pos.x = 2;
				g_sel_ctrl.cursor_pos.y = 1;
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
			}
			else
			{
				_SetTaUseParts(76);
			}

			// 黄山
			if ((opn & 0x20) != 0)
			{
				_SetTaUseParts(5);
				g_sel_ctrl.cursor_pos.x = 1;
				g_sel_ctrl.cursor_pos.y = 1;
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
			}
			else
			{
				_SetTaUseParts(75);
			}

			// 黄浦
			if ((opn & 0x10) != 0)
			{
				_SetTaUseParts(4);
				g_sel_ctrl.cursor_pos.x = 0;
				g_sel_ctrl.cursor_pos.y = 1;
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
			}
			else
			{
				_SetTaUseParts(74);
			}

			//１-３
			if ((opn & 0x08) != 0)
			{
				_SetTaUseParts(3);
				g_sel_ctrl.cursor_pos.x = 3;
				g_sel_ctrl.cursor_pos.y = 0;
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
			}
			else
			{
				_SetTaUseParts(73);
			}

			//１-２
			if ((opn & 0x04) != 0)
			{
				_SetTaUseParts(2);
				g_sel_ctrl.cursor_pos.x = 2;
				g_sel_ctrl.cursor_pos.y = 0;
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
			}
			else
			{
				_SetTaUseParts(72);
			}

			//１-１
			if ((opn & 0x02) != 0)
			{
				_SetTaUseParts(1);
				g_sel_ctrl.cursor_pos.x = 1;
				g_sel_ctrl.cursor_pos.y = 0;
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
			}
			else
			{
				_SetTaUseParts(71);
			}

			// 1-0
			if ((opn & 0x01) != 0)
			{
				_SetTaUseParts(0);
				g_sel_ctrl.cursor_pos.x = 0;
				g_sel_ctrl.cursor_pos.y = 0;
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
			}
			else
			{
				_SetTaUseParts(70);
			}

			// 座標
			if ((g_sel_ctrl.cursor_pos.x != -1) && (g_sel_ctrl.cursor_pos.y != -1))
			{
				// 前回来た座標
				if ((G_select_curx != -1) && (G_select_cury != -1))
				{
					g_sel_ctrl.cursor_pos.x = G_select_curx;
					g_sel_ctrl.cursor_pos.y = G_select_cury;
				};

				// When a previous cursor is restored it is assumed to still be an open stage; it
				// is not checked against opn here.
				stg_no = _GetCurToStage((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y);

				g_sel_ctrl.pos.x = G_RankCurPos[stg_no].x;
				g_sel_ctrl.pos.y = G_RankCurPos[stg_no].y;
				// The earlier calls dimmed every open panel; this switches just the cursor's panel
				// to the highlighted state.
				_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 0);
				_SetTimeDisp(stg_no);

				opn = 1;
				for (ix = 0; ix <= 8; ix++)
				{
					// For each open stage whose saved entry 3 is below 60*60*60-1, a rank marker
					// (slot 61 + stage) is shown; it switches to attribute 9 + ip for the first
					// entry ip whose base time exceeds the saved time, and otherwise keeps its
					// table attribute.
					if ((_GetTaOpenChk() & (1 << ix)) != 0)
					{
						// Base obect
						if (GlobalMembersSavedata.save_gamedata.timeatk[GlobalMembersGamemain.G_GameInfo.play, ix, 3] < 60 * 60 * 60 - 1)
						{
							_SetTaUseParts(61 + ix);
							for (var ip = 0; ip < 3; ip++)
							{
								if (GlobalMembersGm_param.G_TimeAtkBase[GlobalMembersGamemain.G_GameInfo.play, ix, ip] > GlobalMembersSavedata.save_gamedata.timeatk[GlobalMembersGamemain.G_GameInfo.play, ix, ip])
								{
									GlobalMembersChrctrl.ChgChrAtr(ref g_sel_ctrl.ctb[61 + ix], 9 + ip);
									break;
								}
							}
						}
					}
				}
			}
			else
			{
				// No stage is open, so the time rows show zeros and the cursor stays at (-1, -1).
				_SetTimeDisp(-1);
			}

			// Slot 13 is created on every visit, whether or not any stage is open.
			_SetTaUseParts(13);

			GlobalMembersGamemain.SetSysNowloadOFF();

			// BG disp on
			GlobalMembersBgctrl.bg_on(0);

			// fade in
			GlobalMembersFadedisp.allfade_set(0);
			// The fade is prepared before the sprites are drawn once, so the first visible frame
			// already has every part in place.
			GlobalMembersFadedisp.allfadein_black();
			GlobalMembersFadedisp.allfadein_start();

			_UpdateTaParts();
			G_select_mode = (int)GMSELECT.GMSELECT_FADEIN;

		}
		else if (G_select_mode == (int)GMSELECT.GMSELECT_FADEIN)
		{
			// The BGM starts and input is accepted only once the fade-in reports 0.
			if (GlobalMembersFadedisp.allfade_check() == 0)
			{
				GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_BOSSIN);
				G_select_mode = (int)GMSELECT.GMSELECT_MAIN;
			}

		}
		else if (G_select_mode == (int)GMSELECT.GMSELECT_MAIN)
		{
			// key wait
			if (g_sel_ctrl.key_wait != 0)
			{
				// Counts down each frame; a cursor move resets it to 8.
				g_sel_ctrl.key_wait--;
			}

			stg_no = _GetCurToStage((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y);

			// Confirm is only honored on an open stage; the cursor is saved so the next visit
			// restores it.
			if (((GlobalMembersPadctrl.PadChkKey2(0, globals.pad_ok, 1) != 0)
			|| (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.SUBMIT, 1) != 0))
			&& (stg_no != -1))
			{
				// 座標保持
				G_select_curx = (int)g_sel_ctrl.cursor_pos.x;
				G_select_cury = (int)g_sel_ctrl.cursor_pos.y;

				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSOK);
				// cond 0 tells the END state to start time play for the selected stage.
				g_sel_ctrl.cond = 0;
				G_select_mode = (int)GMSELECT.GMSELECT_FADEOUT;
			}
			else if (GlobalMembersPadctrl.PadChkKey2(0, globals.pad_cancel, 1) != 0
				|| (GlobalMembersPadctrl.PadChkKey2(0, globals.pad_ok, 1) != 0 && stg_no == -1)
				|| GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.CANCEL, 1) != 0
				|| (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.SUBMIT, 1) != 0 && stg_no == -1)
			)
			{
				// OK or SUBMIT with no open stage (stg_no -1) acts as cancel; cond 1 sends END
				// back to the title or save flow.
				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSCANCEL);
				g_sel_ctrl.cond = 1;
				G_select_mode = (int)GMSELECT.GMSELECT_FADEOUT;
			}
			else if (stg_no != -1)
			{
				int new_curx = (int)g_sel_ctrl.cursor_pos.x;
				int new_cury = (int)g_sel_ctrl.cursor_pos.y;
				int move_dir, mm;
				int move_on = 0;
				// ﾎﾟｲﾝﾖ
				opn = _GetTaOpenChk();

				if ((GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.UP, 2)) != 0)
				{
					// move_dir is -1 for up/left and +1 for down/right; it is also the step used
					// when searching for the next open stage.
					move_dir = -1;
					new_cury--;
					// Moving up from row 0 wraps to the single stage-8 cell (0, 2).
					if (new_cury < 0)
					{
						new_curx = 0;
						new_cury = 2;
					}

				}
				else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.DN, 2) != 0)
				{
					move_dir = 1;
					new_cury++;
					// Row 2 holds only column 0, so entering it forces x to 0; moving down past it
					// wraps to row 0 with the column kept.
					if (new_cury == 2)
					{
						new_curx = 0;
					}
					else if (new_cury > 2)
					{
						new_cury = 0;
					}
				}
				else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.LT, 2) != 0)
				{
					move_dir = -1;
					// Moving left off a row goes to the last cell of the previous row: row 0 → (0,
					// 2), row 1 → (3, 0), row 2 → (3, 1).
					if ((--new_curx) < 0)
					{
						if (new_cury == 0)
						{
							new_curx = 0;
							new_cury = 2;
						}
						else if (new_cury == 1)
						{
							new_curx = 3;
							new_cury = 0;
						}
						else if (new_cury == 2)
						{
							new_curx = 3;
							new_cury = 1;
						}
					}
				}
				else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.RT, 2) != 0)
				{
					move_dir = 1;
					// Moving right off a row goes to column 0 of the next row, cycling 0 → 1 → 2 →
					// 0.
					if ((++new_curx) > 3)
					{
						new_curx = 0;
						if (new_cury == 0)
						{
							new_cury = 1;
						}
						else if (new_cury == 1)
						{
							new_cury = 2;
						}
						else if (new_cury == 2)
						{
							new_cury = 0;
						}
					}
					else if (new_cury == 2)
					{
						// Row 2 has only one cell, so any right move from it goes to (0, 0).
						new_cury = 0;
						new_curx = 0;
					}
				}
				else
				{
					move_dir = 0;
				}

				if (move_dir != 0)
				{
					next_cur = _GetCurToStage(new_curx, new_cury);
					// A target that maps to a locked stage is rejected and the search below is
					// used instead.
					if ((next_cur != -1) && ((opn & (1 << next_cur)) != 0))
					{
						move_on = 1;
					}
					else
					{
						new_curx = (int)g_sel_ctrl.cursor_pos.x;
						new_cury = (int)g_sel_ctrl.cursor_pos.y;
						// 次を探す
						next_cur = _GetCurToStage(new_curx, new_cury);
						// Steps from the current stage by move_dir, wrapping over 0 to 8, and
						// takes the first open stage within eight steps; e.g. from stage 3 moving
						// right with 4 locked and 5 open gives 5, which converts to (1, 1).
						for (ix = 0; ix < 8; ix++)
						{
							next_cur += move_dir;
							if (next_cur < 0)
							{
								next_cur = 8;
							}
							else if (next_cur > 8)
							{
								next_cur = 0;
							}
							if ((opn & (1 << next_cur)) != 0)
							{
								move_on = 1;
								mm = next_cur;
								// Converts the stage number back to the grid: 8 gives row 2,
								// column 0.
								new_cury = mm / 4;
								new_curx = mm % 4;
								break;
							}
						}

					};

					// If no other open stage is found, the cursor stays and no sound or key wait
					// occurs.
					if (move_on != 0)
					{
						g_sel_ctrl.key_wait = 8;
						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);

						_SetTimeDisp(next_cur);
						// The old panel must be dimmed before the cursor is overwritten, otherwise
						// its overlay would stay.
						_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 1);
						g_sel_ctrl.cursor_pos.x = new_curx;
						g_sel_ctrl.cursor_pos.y = new_cury;

						_SetPanelInOut((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y, 0);
						// next_cur holds the destination stage from either branch, so it indexes
						// the cursor position table directly.
						g_sel_ctrl.pos.x = G_RankCurPos[next_cur].x;
						g_sel_ctrl.pos.y = G_RankCurPos[next_cur].y;

					};
				}
			}

			// Runs every frame in this state, whether or not input was accepted.
			_UpdateTaParts();

		}
		else if (G_select_mode == (int)GMSELECT.GMSELECT_FADEOUT)
		{
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadeout_start();
			GlobalMembersGm_sound.SndBgmFadeStop();
			_UpdateTaParts();

			G_select_mode = (int)GMSELECT.GMSELECT_END;

		}
		else if (G_select_mode == (int)GMSELECT.GMSELECT_END)
		{
			_UpdateTaParts();
			// Keeps drawing the parts until allfade_check returns 3; only then are the background
			// and slots removed.
			if (GlobalMembersFadedisp.allfade_check() != 3)
			{
				return ;
			}
			;

			// BG disp off
			GlobalMembersBgctrl.bg_off(0);

			// OBJ All delete
			_ClrTaUsePartsAll();

			// cond 1 (cancel) returns to the save screen when game_saveflg_chk is nonzero and to
			// the title otherwise.
			if (g_sel_ctrl.cond == 1)
			{
				// START へ
				if (GlobalMembersGamemain.game_saveflg_chk() != 0)
				{
					GlobalMembersGm_saveload.game_clear_save_init();
				}
				else
				{
					GlobalMembersGm_title.game_title_init();
				}

			}
			else
			{
				// TIMEPLAY へ
				GlobalMembersGamemain.G_GameInfo.stage = _GetCurToStage((int)g_sel_ctrl.cursor_pos.x, (int)g_sel_ctrl.cursor_pos.y);
				// The stage number is taken from the cursor before the slots' owner state is left,
				// so time play starts on the confirmed stage.
				GlobalMembersGm_timeplay.game_timeplay_init();

			};
		}
	}
}
