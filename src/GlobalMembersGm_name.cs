/*
 * Drives a three-letter high-score name entry screen and a two-player results screen from one
 * shared control record and one table of sprite positions. game_name_init allocates the sprite
 * slots and stores the mode, then game_name_main is called once per tick as a state machine: it
 * loads background and graphics, inserts the new score into the saved table, places sprites,
 * handles pad input and fades, then hands off to the next screen. Slots 0–54 hold five ranking
 * rows of 11 sprites (3 letters, then 8 score digits), slots 55–96 the 3×14 key panel, 97 the
 * letter cursor and 98 the highlighted key. Every non-returning call ends by animating and drawing
 * all active slots.
 */
using UnityEngine;

public static class GlobalMembersGm_name
{

	public static void _SetNameMoji(int line, int colum, int atrno) //atrno=moji
	{
		CHR_CTB_SETINFO ctb;
		int sprix = (line * 11) + colum;

		ctb = G_NameOBjTbl[sprix];

		_ClrNamePartsOne(sprix);
		_SetNameSPR(sprix, atrno, ctb.layer, ctb.dx, ctb.dy);
	}
	/// <summary>
	/// Builds the creation parameters for one sprite from the screen's main graphics group and
	/// hands them to InitChrCtrl, which fills the controller slot sprix; the caller must clear that
	/// slot first if it may still be active.
	/// </summary>
	public static void _SetNameSPR(int sprix, int atrno, int layer, float dx, float dy)
	{
		CHR_CTB_SETPARA ctb = new CHR_CTB_SETPARA();
		ctb.grpno = (short)G_NameCtrl.grpno;
		ctb.atrno = (short)atrno;
		ctb.dx = dx;
		ctb.dy = dy;
		ctb.layer = layer;
		ctb.local = 1048576u;
		ctb.hpnow = 1;
		ctb.hpmax = 1;

		//グループ初期化
		GlobalMembersChrctrl.InitChrCtrl(ref ctb, ref G_NameCtrl.ctb[sprix]);
	}
	/// <summary>
	/// Deletes every active sprite from sprsx to sprex inclusive; inactive slots (status bit 0
	/// clear) are skipped, so clearing an already empty range is harmless.
	/// </summary>
	public static void _ClrNamePartsCnt(int sprsx, int sprex)
	{
		int sprix;

		for (sprix = sprsx; sprix <= sprex; sprix++)
		{
			if ((G_NameCtrl.ctb[sprix].status & 1) != 0)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_NameCtrl.ctb[sprix]);
			}
		}
	}
	/// <summary>
	/// Single-slot form of _ClrNamePartsCnt, used before a slot is rebuilt so that only one sprite
	/// occupies it.
	/// </summary>
	public static void _ClrNamePartsOne(int sprix)
	{
		if ((G_NameCtrl.ctb[sprix].status & 1) != 0)
		{
			GlobalMembersChrctrl.DelChrCtrl(ref G_NameCtrl.ctb[sprix]);
		}
	}

	//エントリーパーツアップデート
	public static void _UpdateNameEntryParts()
	{
		// Each active slot is copied into ctb before it is animated, repositioned and drawn.
		CHR_CTB ctb = new CHR_CTB();
		int sprix;

		for (sprix = 0; sprix < (int)GMNM_IX.GMNM_IX_SC_CNT; sprix++)
		{
			ctb = G_NameCtrl.ctb[sprix];

			if ((ctb.status & 1) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref ctb, null);
				GlobalMembersChrctrl.ChrAnimeExec3(ref ctb, null);
				GlobalMembersChrctrl.ChrAnimeResetPos(ref ctb);
				sprctb.SprDraw(ref ctb);
			}
		}

		// Only the results screen owns effect objects (started in the INIT state, released in
		// END), so they are animated and drawn here only in that mode.
		if (G_NameCtrl.mode == (int)GMNAME_MODE.GMNAME_MODE_2PLAY) //2Pリザルト
		{
			GlobalMembersGm_efcobj.UpdateEfcObjAnm12();
			GlobalMembersGm_efcobj.UpdateEfcObjAnm3();
			GlobalMembersGm_efcobj.UpdateEfcObjDelChk();
			GlobalMembersGm_efcobj.UpdateEfcObjDisp();
		}
	}

	//スコア描画セット
	public static void _SetNameScore()
	{
		int[] wk = new int[8];
		int i, j, k, l, m;
		int di;
		CHR_CTB_SETINFO setinfo;

		// Clears all five ranking rows (11 slots each) before rebuilding them from the save data.
		_ClrNamePartsCnt(0, 54);

		for (j = 0; j < 5; j++)
		{
			for (i = 0; i < 3; i++)
			{
				k = j * 11 + i;
				setinfo = G_NameOBjTbl[k];
				_SetNameSPR(k, GlobalMembersSavedata.save_gamedata.score_name[j, i], setinfo.layer, setinfo.dx, setinfo.dy);
			}

			// Splits the saved score into eight digit sprites: the first seven places come from
			// dividing by 10,000,000 down to 10, and blanks (atrno 133) stand in for leading zeros
			// until the first non-zero digit sets k. For 12345 the array becomes
			// 133,133,133,85,86,87,88,89.
			l = GlobalMembersSavedata.save_gamedata.hiscore[j];
			//84=0 85=1 86=2 87=3 88=4
			//スコアを分解
			di = 10000000;
			k = 0;
			for (i = 0; i < 7; i++)
			{
				m = l / di;
				if (m != 0)
				{
					k = 1;
					wk[i] = 84 + m;
				}
				else
				{
					if (k != 0)
					{
						wk[i] = 84;
					}
					else
					{
						wk[i] = 133;
					}
				}

				l %= di;
				di /= 10;
			}

			// After the loop i is 7 and l holds the ones place, which is always drawn as a digit,
			// so a score of 0 still shows a single "0".
			m = l % 10;
			wk[i] = 84 + m;

			for (i = 0; i < 8; i++)
			{
				// Digits start at column 3 of the row, after the three name letters.
				k = j * 11 + 3 + i;
				setinfo = G_NameOBjTbl[k];
				_SetNameSPR(k, wk[i], setinfo.layer, setinfo.dx, setinfo.dy);
			}
		}
	}

    //キーパネル描画
	public static void _SetNamePanel()
	{
		CHR_CTB_SETINFO setinfo;
		int i;

		// Places the 42 key panel sprites in slots 55 through 96, using each entry's own sprite
		// number; slot 97 is left for the cursor.
		for (i = 55; i <= 98 - 2; i++)
		{
			setinfo = G_NameOBjTbl[i];
			_SetNameSPR(i, setinfo.atrno, setinfo.layer, setinfo.dx, setinfo.dy);
		}
	}
	public static void _SetNameCursol()
	{
		// Slot 97 always holds the cursor, so the old one is removed before redrawing.
		_ClrNamePartsOne(98 - 1);

		int k;
		int l;

		// font_ix reaches 3 once all three letters are entered; clamping to 2 keeps the cursor
		// under the last letter instead of reading slot 3, which is the first score digit.
		l = G_NameCtrl.font_ix;
		if (l > 2)
		{
			l = 2;
		}
		k = G_NameCtrl.update_no * 11 + l;
		CHR_CTB_SETINFO setinfo = G_NameOBjTbl[k];
		// The cursor takes the position of the letter being edited but its own sprite 135 and
		// layer 13.
		_SetNameSPR(98 - 1, 135, 13, setinfo.dx, setinfo.dy);
	}

	//ゴースト表示
	public static void _SetNameGhost()
	{
	}

	public static void _DebNameDiDi(int num)
	{
		int i;
		int j;

		for (j = 0; j < 5; j++)
		{
			for (i = 0; i < 3; i++)
			{
			}
		}
	}

   //ゲームのランキング判定
	public static int game_rankin_chk(int play) //1p or 2p
	{
		int no; //0 ランクイン無し 1,2 ランクインした人数
		if (play == 0)
		{
			if (GlobalMembersSavedata.save_gamedata.hiscore[4] < GlobalMembersGamemain.G_GameInfo.score[0])
			{
				no = 1;
			}
			else
			{
				no = 0;
			}
		}
		else
		{
			if (GlobalMembersSavedata.save_gamedata.hiscore[3] < GlobalMembersGamemain.G_GameInfo.score[0] && GlobalMembersSavedata.save_gamedata.hiscore[3] < GlobalMembersGamemain.G_GameInfo.score[1])
			{
				no = 2;
			}
			else if (GlobalMembersSavedata.save_gamedata.hiscore[3] < GlobalMembersGamemain.G_GameInfo.score[0] || GlobalMembersSavedata.save_gamedata.hiscore[3] < GlobalMembersGamemain.G_GameInfo.score[1])
			{
				no = 1;
			}
			else if (GlobalMembersSavedata.save_gamedata.hiscore[4] < GlobalMembersGamemain.G_GameInfo.score[0] || GlobalMembersSavedata.save_gamedata.hiscore[4] < GlobalMembersGamemain.G_GameInfo.score[1])
			{
				no = 1;
			}
			else
			{
				no = 0;
			}
		}

		return no;
	}

	//ゲームネーム画面作成
	public static void game_name_init(int mode)
	{
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_NAME;
		// A new control record replaces any state left from a previous visit to this screen.
		G_NameCtrl = new GMNAME_CTRL();

		int i;

		//エントリー選択画面のグループ
		G_NameCtrl.ctb = new CHR_CTB[(int)GMNM_IX.GMNM_IX_SC_CNT];
		for (i = 0; i < (int)GMNM_IX.GMNM_IX_SC_CNT; i++)
		{
			G_NameCtrl.ctb[i] = new CHR_CTB();
		}

		G_NameCtrl.mode = mode;
	}

	/// <summary>
	/// Placement data for every slot index: entries 0–54 are the ranking rows (y 80 to 276 in steps
	/// of 49, letters at x 174/202/230, digits from x 330 in steps of 32), entries 55–96 are the
	/// key panel (y 322/365/408, x from 52 in steps of 43, first argument counting 0–41), and the
	/// last nine sit on the first letter position.
	/// </summary>
	public static CHR_CTB_SETINFO[] G_NameOBjTbl = new CHR_CTB_SETINFO[]{
			new CHR_CTB_SETINFO(39, 174, 80, 12),
		new CHR_CTB_SETINFO(39, 202, 80, 12),
		new CHR_CTB_SETINFO(39, 230, 80, 12),

		new CHR_CTB_SETINFO(39, 330, 80, 12),
		new CHR_CTB_SETINFO(39, 362, 80, 12),
		new CHR_CTB_SETINFO(39, 394, 80, 12),
		new CHR_CTB_SETINFO(39, 426, 80, 12),
		new CHR_CTB_SETINFO(39, 458, 80, 12),
		new CHR_CTB_SETINFO(39, 490, 80, 12),
		new CHR_CTB_SETINFO(39, 522, 80, 12),
		new CHR_CTB_SETINFO(39, 554, 80, 12),

		new CHR_CTB_SETINFO(39, 174, 129, 12),
		new CHR_CTB_SETINFO(39, 202, 129, 12),
		new CHR_CTB_SETINFO(39, 230, 129, 12),

		new CHR_CTB_SETINFO(39, 330, 129, 12),
		new CHR_CTB_SETINFO(39, 362, 129, 12),
		new CHR_CTB_SETINFO(39, 394, 129, 12),
		new CHR_CTB_SETINFO(39, 426, 129, 12),
		new CHR_CTB_SETINFO(39, 458, 129, 12),
		new CHR_CTB_SETINFO(39, 490, 129, 12),
		new CHR_CTB_SETINFO(39, 522, 129, 12),
		new CHR_CTB_SETINFO(39, 554, 129, 12),

		new CHR_CTB_SETINFO(39, 174, 178, 12),
		new CHR_CTB_SETINFO(39, 202, 178, 12),
		new CHR_CTB_SETINFO(39, 230, 178, 12),

		new CHR_CTB_SETINFO(39, 330, 178, 12),
		new CHR_CTB_SETINFO(39, 362, 178, 12),
		new CHR_CTB_SETINFO(39, 394, 178, 12),
		new CHR_CTB_SETINFO(39, 426, 178, 12),
		new CHR_CTB_SETINFO(39, 458, 178, 12),
		new CHR_CTB_SETINFO(39, 490, 178, 12),
		new CHR_CTB_SETINFO(39, 522, 178, 12),
		new CHR_CTB_SETINFO(39, 554, 178, 12),

		new CHR_CTB_SETINFO(39, 174, 227, 12),
		new CHR_CTB_SETINFO(39, 202, 227, 12),
		new CHR_CTB_SETINFO(39, 230, 227, 12),

		new CHR_CTB_SETINFO(39, 330, 227, 12),
		new CHR_CTB_SETINFO(39, 362, 227, 12),
		new CHR_CTB_SETINFO(39, 394, 227, 12),
		new CHR_CTB_SETINFO(39, 426, 227, 12),
		new CHR_CTB_SETINFO(39, 458, 227, 12),
		new CHR_CTB_SETINFO(39, 490, 227, 12),
		new CHR_CTB_SETINFO(39, 522, 227, 12),
		new CHR_CTB_SETINFO(39, 554, 227, 12),

		new CHR_CTB_SETINFO(39, 174, 276, 12),
		new CHR_CTB_SETINFO(39, 202, 276, 12),
		new CHR_CTB_SETINFO(39, 230, 276, 12),

		new CHR_CTB_SETINFO(39, 330, 276, 12),
		new CHR_CTB_SETINFO(39, 362, 276, 12),
		new CHR_CTB_SETINFO(39, 394, 276, 12),
		new CHR_CTB_SETINFO(39, 426, 276, 12),
		new CHR_CTB_SETINFO(39, 458, 276, 12),
		new CHR_CTB_SETINFO(39, 490, 276, 12),
		new CHR_CTB_SETINFO(39, 522, 276, 12),
		new CHR_CTB_SETINFO(39, 554, 276, 12),


		new CHR_CTB_SETINFO(0, 52, 322, 12),
		new CHR_CTB_SETINFO(1, 95, 322, 12),
		new CHR_CTB_SETINFO(2, 138, 322, 12),
		new CHR_CTB_SETINFO(3, 181, 322, 12),
		new CHR_CTB_SETINFO(4, 224, 322, 12),
		new CHR_CTB_SETINFO(5, 267, 322, 12),
		new CHR_CTB_SETINFO(6, 310, 322, 12),
		new CHR_CTB_SETINFO(7, 353, 322, 12),
		new CHR_CTB_SETINFO(8, 396, 322, 12),
		new CHR_CTB_SETINFO(9, 439, 322, 12),
		new CHR_CTB_SETINFO(10, 482, 322, 12),
		new CHR_CTB_SETINFO(11, 525, 322, 12),
		new CHR_CTB_SETINFO(12, 568, 322, 12),
		new CHR_CTB_SETINFO(13, 611, 322, 12),

		new CHR_CTB_SETINFO(14, 52, 365, 12),
		new CHR_CTB_SETINFO(15, 95, 365, 12),
		new CHR_CTB_SETINFO(16, 138, 365, 12),
		new CHR_CTB_SETINFO(17, 181, 365, 12),
		new CHR_CTB_SETINFO(18, 224, 365, 12),
		new CHR_CTB_SETINFO(19, 267, 365, 12),
		new CHR_CTB_SETINFO(20, 310, 365, 12),
		new CHR_CTB_SETINFO(21, 353, 365, 12),
		new CHR_CTB_SETINFO(22, 396, 365, 12),
		new CHR_CTB_SETINFO(23, 439, 365, 12),
		new CHR_CTB_SETINFO(24, 482, 365, 12),
		new CHR_CTB_SETINFO(25, 525, 365, 12),
		new CHR_CTB_SETINFO(26, 568, 365, 12),
		new CHR_CTB_SETINFO(27, 611, 365, 12),

		new CHR_CTB_SETINFO(28, 52, 408, 12),
		new CHR_CTB_SETINFO(29, 95, 408, 12),
		new CHR_CTB_SETINFO(30, 138, 408, 12),
		new CHR_CTB_SETINFO(31, 181, 408, 12),
		new CHR_CTB_SETINFO(32, 224, 408, 12),
		new CHR_CTB_SETINFO(33, 267, 408, 12),
		new CHR_CTB_SETINFO(34, 310, 408, 12),
		new CHR_CTB_SETINFO(35, 353, 408, 12),
		new CHR_CTB_SETINFO(36, 396, 408, 12),
		new CHR_CTB_SETINFO(37, 439, 408, 12),
		new CHR_CTB_SETINFO(38, 482, 408, 12),
		new CHR_CTB_SETINFO(39, 525, 408, 12),
		new CHR_CTB_SETINFO(40, 568, 408, 12),
		new CHR_CTB_SETINFO(41, 611, 408, 12),

		new CHR_CTB_SETINFO(94 + 41, 174, 80, 12),
		new CHR_CTB_SETINFO(94 + 40, 174, 80, 12),
		new CHR_CTB_SETINFO(94 + 40, 174, 80, 12),
		new CHR_CTB_SETINFO(94 + 40, 174, 80, 12),
		new CHR_CTB_SETINFO(94 + 40, 174, 80, 12),
		new CHR_CTB_SETINFO(94 + 40, 174, 80, 12),
		new CHR_CTB_SETINFO(94 + 40, 174, 80, 12),
		new CHR_CTB_SETINFO(94 + 40, 174, 80, 12),
		new CHR_CTB_SETINFO(94 + 40, 174, 80, 12)
	}; //ネーム設定キー
	/// <summary>
	/// Shared by every method here: mode, current state (cond), player index, edited row, letter
	/// index, panel cursor x/y, wait counters and the graphics group numbers.
	/// </summary>
	public static GMNAME_CTRL G_NameCtrl = new GMNAME_CTRL();

	//ゲーム終了時にランクインしているか調べて、していたらEntryName画面に移って名前登録してもらう
	public static void game_name_main()
	{
		int[,] score = new int[5, 4];
		int[] hiscore = new int[5];
		int i;
		int j;
		int k;
		int l;
		// Each call advances at most one state; states that are waiting on a load, a fade or a
		// counter simply break and are re-entered on the next call.
		switch (G_NameCtrl.cond)
		{
			case (int)GMNAME.GMNAME_INIT: //初期化

				GlobalMembersBgctrl.bg_off(0);
				GlobalMembersFadedisp.allfade_end();
				GlobalMembersGamemain.SetSysNowloadON();

				if (G_NameCtrl.mode == (int)GMNAME_MODE.GMNAME_MODE_2PLAY) //2Pリザルト用
				{
					// The results screen counts dispwait down from 1200 in the MAIN state;
					// reaching 0 ends the screen and also selects which screen follows in END.
					GlobalMembersBgctrl.bg_load(0, 0, 44);
					G_NameCtrl.dispwait = 20 * 60;

					GlobalMembersGm_efcobj.SetEfcObjInit();
				}
				else if (G_NameCtrl.mode == (int)GMNAME_MODE.GMNAME_MODE_ENTRY_2) //2P用
				{
					//背景モノクロ
					GlobalMembersBgctrl.bg_load(0, 0, 43);
					// play selects both whose score is inserted and whose pad is read.
					G_NameCtrl.play = 1;
				}
				else
				{
					GlobalMembersBgctrl.bg_load(0, 0, 42);
					G_NameCtrl.play = 0;
				}

				G_NameCtrl.cond = (int)GMNAME.GMNAME_LOADBG;

				break;
			case (int)GMNAME.GMNAME_LOADBG: //背景非同期読み込み待ち

				if (GlobalMembersBgctrl.bg_getstatus(0) == (int)BGSTS.BGSTS_READEND) //背景非同期読み込み待ち
				{
					G_NameCtrl.cond = (int)GMNAME.GMNAME_LOADGRP;
				}
				break;

			// Reached only for the second player of a combined entry, after END has loaded the
			// second background; the graphics groups from the first pass are still set, so the
			// load states are skipped.
			case (int)GMNAME.GMNAME_LOADBG2P: //背景非同期読み込み待ち
				if (GlobalMembersBgctrl.bg_getstatus(0) == (int)BGSTS.BGSTS_READEND)
				{
					GlobalMembersGm_sound.SndBgmFadePlay((int)BGM_NO.BGM_NO_ENTRY); //BGM 拍手

					G_NameCtrl.cond = (int)GMNAME.GMNAME_SETOBJ;
				}
				break;

			case (int)GMNAME.GMNAME_LOADGRP: //グラフィック読み込み待ち


				if (!chrdata.IsSpriteReady(GRP_ID.GRP_ID_SYSNAME)) //グラフィック読み込み待ち
				{
					break;
				}

				// The group number is stored only once its sprites are ready, because _SetNameSPR
				// reads it for every sprite it creates.
				G_NameCtrl.grpno = (int)GRP_ID.GRP_ID_SYSNAME;
				G_NameCtrl.cond = (int)GMNAME.GMNAME_LOADGRP2;


				break;
			case (int)GMNAME.GMNAME_LOADGRP2: //グラフィック読み込み待ち


				if (!chrdata.IsSpriteReady(GRP_ID.GRP_ID_SYSSHOW)) //グラフィック読み込み待ち
				{
					break;
				}

				G_NameCtrl.grpno2 = (int)GRP_ID.GRP_ID_SYSSHOW;

				GlobalMembersGamemain.SetSysNowloadOFF();

				if (G_NameCtrl.mode != (int)GMNAME_MODE.GMNAME_MODE_2PLAY)
				{
					GlobalMembersGm_sound.SndBgmFadePlay((int)BGM_NO.BGM_NO_ENTRY); //BGM 拍手
				}

				// The screen is set to black here and faded in later from SETOBJ, after the
				// sprites exist.
				GlobalMembersFadedisp.allfade_set(0);
				GlobalMembersFadedisp.allfadein_black();

				G_NameCtrl.cond = (int)GMNAME.GMNAME_SETOBJ;

				break;

			case (int)GMNAME.GMNAME_SETOBJ: //ネーム登録オブジェクトセット
				if (G_NameCtrl.mode == (int)GMNAME_MODE.GMNAME_MODE_2PLAY)
				{
					//フロントで描画
					//花火オブジェクトセット
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = (short)G_NameCtrl.grpno2;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 1;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 12;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 1048576u;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = 360;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = 400;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.hpnow = 1;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.hpmax = 1;
					k = 0;
					// k is passed by reference to the effect setup, which takes the fireworks
					// parameters from G_EfcCtbSetpara filled in above.
					GlobalMembersGm_efcobj.SetEfcObj(ref k);

					_SetNameScore();
					_SetNameGhost();
				}
				else
				{
					//RAMから読み込んだスコア情報をとっておく
					for (j = 0; j < 5; j++)
					{
						for (i = 0; i < 3; i++)
						{
							score[j, i] = GlobalMembersSavedata.save_gamedata.score_name[j, i];
						}
						hiscore[j] = GlobalMembersSavedata.save_gamedata.hiscore[j];
					}

					//ランキング入りを調べる
					for (j = 0; j < 5; j++)
					{
						// The first rank whose score is less than or equal to the player's wins,
						// so a tie places the new score above the old one. Example: table
						// 900,700,500,300,100 and score 600 gives j = 2; ranks 3 and 4 become 500
						// and 300, the old 100 drops off.
						if (GlobalMembersSavedata.save_gamedata.hiscore[j] <= GlobalMembersGamemain.G_GameInfo.score[G_NameCtrl.play])
						{
							//より大きいスコアがあったらその下にランクインさせる
							for (k = j + 1; k < 5; k++)
							{
								for (i = 0; i < 3; i++)
								{
									GlobalMembersSavedata.save_gamedata.score_name[k, i] = score[k - 1, i];
								}
								GlobalMembersSavedata.save_gamedata.hiscore[k] = hiscore[k - 1];
							}

							for (i = 0; i < 3; i++)
							{
								// The new row's three letters are reset to code 94+39 until the
								// player types them.
								GlobalMembersSavedata.save_gamedata.score_name[j, i] = 94 + 39;
							}
							GlobalMembersSavedata.save_gamedata.hiscore[j] = GlobalMembersGamemain.G_GameInfo.score[G_NameCtrl.play];

							G_NameCtrl.update_no = j;

							// Leaves the rank search so only one row is inserted.
							break;
						}
					}

					// Entry starts at the first letter with the panel cursor on the top-left key.
					G_NameCtrl.font_ix = 0;
					G_NameCtrl.x = 0;
					G_NameCtrl.y = 0;

					_SetNameScore();
					_SetNamePanel();
					_SetNameCursol();
				}

				GlobalMembersBgctrl.bg_on(0);
				GlobalMembersFadedisp.allfadein_start();
				G_NameCtrl.cond = (int)GMNAME.GMNAME_FADEIN;


				break;

			case (int)GMNAME.GMNAME_FADEIN: //フェードイン処理（ブラックからクリアへ）


				if (GlobalMembersFadedisp.allfade_check() == 0)
				{

					if (G_NameCtrl.mode == (int)GMNAME_MODE.GMNAME_MODE_2PLAY) //2P用表示
					{
						G_NameCtrl.cond = (int)GMNAME.GMNAME_MAIN;
					}
                    else
                    {
						// The entry screen goes to KEYPOP first so the highlighted key appears
						// before input is read.
						G_NameCtrl.cond = (int)GMNAME.GMNAME_KEYPOP; //エントリー画面
					}
				}
				break;

			case (int)GMNAME.GMNAME_MAIN: //エントリー画面に入る

				//ウェイトカウント
				if (G_NameCtrl.keywait > 0)
				{
					G_NameCtrl.keywait--;
				}

				//ウェイトカウント
				if (G_NameCtrl.dispwait > 0)
				{
					G_NameCtrl.dispwait--;
				}

				if (G_NameCtrl.mode == (int)GMNAME_MODE.GMNAME_MODE_2PLAY) //2P用表示
				{
					// On the results screen any button on pad 0 ends it early, leaving dispwait
					// above 0, which END later uses to choose the title screen over the story.
					if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.ALL, 1) != 0 || G_NameCtrl.dispwait == 0)
					{
						G_NameCtrl.cond = (int)GMNAME.GMNAME_FADEOUT;
					}
				}
				else
				{
					//キー移動
					if (GlobalMembersPadctrl.PadChkKey2(G_NameCtrl.play, (int)BTN.UP, 2) != 0 && G_NameCtrl.keywait == 0)
					{
						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
						G_NameCtrl.y--;
						if (G_NameCtrl.y < 0)
						{
							G_NameCtrl.y = 2;
						}
						G_NameCtrl.cond = (int)GMNAME.GMNAME_KEYPUSH;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(G_NameCtrl.play, (int)BTN.DN, 2) != 0 && G_NameCtrl.keywait == 0)
					{

						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
						G_NameCtrl.y++;
						if (G_NameCtrl.y > 2)
						{
							G_NameCtrl.y = 0;
						}
						G_NameCtrl.cond = (int)GMNAME.GMNAME_KEYPUSH;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(G_NameCtrl.play, (int)BTN.LT, 2) != 0 && G_NameCtrl.keywait == 0)
					{

						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
						G_NameCtrl.x--;
						if (G_NameCtrl.x < 0)
						{
							G_NameCtrl.x = 13;
						}
						G_NameCtrl.cond = (int)GMNAME.GMNAME_KEYPUSH;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(G_NameCtrl.play, (int)BTN.RT, 2) != 0 && G_NameCtrl.keywait == 0)
					{

						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
						G_NameCtrl.x++;
						if (G_NameCtrl.x > 13)
						{
							G_NameCtrl.x = 0;
						}
						G_NameCtrl.cond = (int)GMNAME.GMNAME_KEYPUSH;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(G_NameCtrl.play, globals.pad_ok, 1) != 0 || GlobalMembersPadctrl.PadChkKey2(G_NameCtrl.play, (int)BTN.SUBMIT, 1) != 0) //OK
					{

						// The last two keys of the bottom row are commands rather than letters:
						// column 13 finishes entry and column 12 deletes a letter.
						if (G_NameCtrl.x == 13 && G_NameCtrl.y == 2) //決定
						{
							_ClrNamePartsOne(98);
							GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSOK);
							G_NameCtrl.cond = (int)GMNAME.GMNAME_FADEOUT;
						}
						else if (G_NameCtrl.x == 12 && G_NameCtrl.y == 2) //もどす
						{
							//一文字戻す
							if (G_NameCtrl.font_ix > 0)
							{
								G_NameCtrl.font_ix--;
								GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSCANCEL);
								GlobalMembersSavedata.save_gamedata.score_name[G_NameCtrl.update_no, G_NameCtrl.font_ix] = 94 + 39;
								_SetNameMoji(G_NameCtrl.update_no, G_NameCtrl.font_ix, 94 + 39);
								_SetNameCursol();
								G_NameCtrl.cond = (int)GMNAME.GMNAME_KEYPUSH;
							}
						}
						else
						{
							GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSOK);
							l = G_NameCtrl.font_ix;
							if (l > 2)
							{
								l = 2;
							}
							// The letter code is 94 plus the key's grid index, so row 1, column 3
							// stores 94+17 = 111. Writing at the clamped column means further
							// letters after the third overwrite the third letter.
							GlobalMembersSavedata.save_gamedata.score_name[G_NameCtrl.update_no, l] = 94 + (G_NameCtrl.y * 14 + G_NameCtrl.x);
							_SetNameMoji(G_NameCtrl.update_no, l, GlobalMembersSavedata.save_gamedata.score_name[G_NameCtrl.update_no, l]);
							G_NameCtrl.font_ix++;
							// After the third letter the panel cursor jumps to the finish key, and
							// font_ix stays at 3 so a later delete removes the third letter.
							if (G_NameCtrl.font_ix >= 3)
							{
								G_NameCtrl.font_ix = 3;
								G_NameCtrl.x = 13;
								G_NameCtrl.y = 2;
							}
							_SetNameCursol();
							G_NameCtrl.cond = (int)GMNAME.GMNAME_KEYPUSH;
						}
					}
					else if (GlobalMembersPadctrl.PadChkKey2(G_NameCtrl.play, globals.pad_cancel, 1) != 0 || GlobalMembersPadctrl.PadChkKey2(G_NameCtrl.play, (int)BTN.CANCEL, 1) != 0) //CANCEL
					{

						//一文字戻す
						if (G_NameCtrl.font_ix > 0)
						{
							G_NameCtrl.font_ix--;
							GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSCANCEL);
							GlobalMembersSavedata.save_gamedata.score_name[G_NameCtrl.update_no, G_NameCtrl.font_ix] = 94 + 39;
							_SetNameMoji(G_NameCtrl.update_no, G_NameCtrl.font_ix, 94 + 39);
							_SetNameCursol();
						}

					}

				}
				break;



			case (int)GMNAME.GMNAME_KEYPUSH: //キー選択表示
				// Removes the highlight and sets a short delay before KEYPOP redraws it, giving a
				// brief flash on each key action.
				_ClrNamePartsOne(98);
				G_NameCtrl.keywait = 3;
				G_NameCtrl.cond = (int)GMNAME.GMNAME_KEYPOP;
				break;
			case (int)GMNAME.GMNAME_KEYPOP:

				// The post-decrement means a wait of 3 is checked at 3, 2, 1 and 0, so the
				// highlight returns on the fourth call; the wait of 5 then blocks direction keys
				// for five MAIN calls, while OK and cancel are not gated by it.
				if (G_NameCtrl.keywait-- <= 0)
				{
					G_NameCtrl.keywait = 5;
					// Panel slots start at 55 in row-major order of 14 per row; the highlight uses
					// the panel sprite number plus 42 on layer 13.
					j = 55 + G_NameCtrl.y * 14 + G_NameCtrl.x;
					_SetNameSPR(98, G_NameOBjTbl[j].atrno + 42, 13, G_NameOBjTbl[j].dx, G_NameOBjTbl[j].dy);
					G_NameCtrl.cond = (int)GMNAME.GMNAME_MAIN;
				}
				break;
			case (int)GMNAME.GMNAME_FADEOUT: //フェードアウト処理（クリアからブラックへ）


				GlobalMembersFadedisp.allfade_set(0);
				GlobalMembersFadedisp.allfadeout_start();


				G_NameCtrl.cond = (int)GMNAME.GMNAME_END;

				break;
			case (int)GMNAME.GMNAME_END: //エントリー画面を抜ける

				// Waits until the fade reports 3 before tearing the screen down.
				if (GlobalMembersFadedisp.allfade_check() != 3)
				{
					break;
				}

				GlobalMembersGm_sound.SndBgmFadeStop(); //BGM 停止

				// Counting play up here marks that one player has finished; in the combined entry
				// mode it switches input and score to the second player.
				G_NameCtrl.play++;

				if ((G_NameCtrl.mode == (int)GMNAME_MODE.GMNAME_MODE_ENTRY_12) && (G_NameCtrl.play == 1))
				{

					// All sprite slots from 0 through 106 are cleared, then the second background
					// is loaded and LOADBG2P rebuilds the screen for player two.
					_ClrNamePartsCnt(0, 98 - 1 + 9);

					GlobalMembersBgctrl.bg_off(0);

					GlobalMembersBgctrl.bg_load(0, 0, 43);

					G_NameCtrl.cond = (int)GMNAME.GMNAME_LOADBG2P;
				}
				else
				{
					//背景設定終了
					GlobalMembersBgctrl.bg_off(0);

					//文字・アイテム設定終了
					_ClrNamePartsCnt(0, 98 - 1 + 9);

					//エフェクトオブジェクトの解放
					if (G_NameCtrl.mode == (int)GMNAME_MODE.GMNAME_MODE_2PLAY) //2P用表示
					{
						GlobalMembersGm_efcobj.SetEfcObjReset();
					}

					//タイトル移動
					if (G_NameCtrl.mode == (int)GMNAME_MODE.GMNAME_MODE_2PLAY) //2P用表示
					{
						// dispwait is 0 only when the results screen timed out, which leads to the
						// story screen; an early button press leads to the title screen.
						if (G_NameCtrl.dispwait == 0)
						{
							GlobalMembersGm_story.game_story_init(0);
						}
						else
						{
							GlobalMembersGm_title.game_title_init();
						}

					}
					else
					{
						GlobalMembersGm_saveload.game_clear_save_init();
					} //SAVE LOAD
				}

				// Returning here skips the sprite update below, since every slot has just been
				// cleared and the next screen has been started.
				return;
		}

		_UpdateNameEntryParts();

	}
}
