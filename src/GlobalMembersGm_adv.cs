/*
 * Runs the map screen shown between stages. game_adv_init resets the shared G_AdvCtrl and works
 * out which stage was just cleared. game_adv_main is then called once per frame and steps a state
 * machine through background load, sprite-group wait, fade-in, a timed animation and a fade-out.
 * Sprites live in G_AdvCtrl.ctb, one slot per G_AdvObjTbl row, and are built by _SetAdvSPR. After
 * the fade-out ends, control passes either to an ending story or to the stage result.
 */
using UnityEngine;

public static class GlobalMembersGm_adv
{

//*
//* ADV関数群
//*

public static CHR_CTB_SETINFO[] G_AdvObjTbl = new CHR_CTB_SETINFO[] {
	/**
	* 最初に並んでるキャラ
	*/
	/* 0  : 1面背景 */
	new CHR_CTB_SETINFO(26,70,255,12),
	/* 1  : ２面背景 */
	new CHR_CTB_SETINFO(27,105,351,12),
	/* 2  : ３面背景 */
	new CHR_CTB_SETINFO(28,193,277,12),
	/* 3  : ４面背景 */
	new CHR_CTB_SETINFO(29,260,370,12),
	/* 4  : ５面背景 */
	new CHR_CTB_SETINFO(30,339,288,12),
	/* 5  : ６面背景 */
	new CHR_CTB_SETINFO(31,416,355,12),
	/* 6  : ７面背景 */
	new CHR_CTB_SETINFO(32,487,270,12),
	/* 7  : ８面背景 */
	new CHR_CTB_SETINFO(33,552,355,12),
	
	/* 8  : １ */
	new CHR_CTB_SETINFO(35,118,140,12),
	/* 9  : ２ */
	new CHR_CTB_SETINFO(36,161,190,12),
	/* 10 : ３ */
	new CHR_CTB_SETINFO(37,208,140,12),
	/* 11 : ４ */
	new CHR_CTB_SETINFO(38,257,190,12),
	/* 12 : ５ */
	new CHR_CTB_SETINFO(39,388,190,12),
	/* 13 : ６ */
	new CHR_CTB_SETINFO(40,436,140,12),
	/* 14 : ７ */
	new CHR_CTB_SETINFO(41,481,190,12),
	/* 15 : ８ */
	new CHR_CTB_SETINFO(42,527,140,12),
	
	/* ステージ上のスコア */
	/* 16 : 1 */
	new CHR_CTB_SETINFO(52,61,283,13),
	/* 17 : 2 */
	new CHR_CTB_SETINFO(53,101,384,13),
	/* 18 : 3 */
	new CHR_CTB_SETINFO(54,194,304,13),
	/* 19 : 4 */
	new CHR_CTB_SETINFO(55,252,397,13),
	/* 20 : 5 */
	new CHR_CTB_SETINFO(56,338,314,13),
	/* 21 : 6 */
	new CHR_CTB_SETINFO(57,414,390,13),
	/* 22 : 7 */
	new CHR_CTB_SETINFO(58,490,300,13),
	/* 23 : 8 */
	new CHR_CTB_SETINFO(59,552,390,13),
	
	/* プレイヤー */
	/* 24 : PLY */
	new CHR_CTB_SETINFO(51,70,247,14),
	/* 素材 */
	/* 25 : 御神楽 */
	new CHR_CTB_SETINFO(77,325,117,15),
};

/*
 *	次のステージまでの移動オフセット
 */
public static _VECTOR_2D[] G_AdvMoveOfs = new _VECTOR_2D[] {
/* 0 */ new _VECTOR_2D( 35, 88),
/* 1 */ new _VECTOR_2D( 88,-82),
/* 2 */ new _VECTOR_2D( 67, 85),
/* 3 */ new _VECTOR_2D( 79,-90),
/* 4 */ new _VECTOR_2D( 77, 59),
/* 5 */ new _VECTOR_2D( 71,-93),
/* 6 */ new _VECTOR_2D( 65, 77),
/* 7 */ new _VECTOR_2D(  0,  0),
};

/*
 *	メイン処理
 */
public static GMADV_CTRL G_AdvCtrl = new GMADV_CTRL();

/// <summary>
/// mode selects which set of number images is used and which ending is started.
/// </summary>
public static void game_adv_init(int mode)
{
	int i;

	GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_ADV;

	// Every slot gets a fresh object, so the status checks elsewhere never meet a slot left null
	// by a previous run of _ClrAdvPartsCnt.
	G_AdvCtrl.ctb = new CHR_CTB[(int)GMADV_IX.GMADV_IX_CNT];
	for (i = 0; i < (int)GMADV_IX.GMADV_IX_CNT; i++)
	{
		G_AdvCtrl.ctb[i] = new CHR_CTB();
	}

	G_AdvCtrl.cond     = (int)GMADV.GMADV_INIT;
	G_AdvCtrl.conds    = 0;
	G_AdvCtrl.wait_ct  = 0;
	G_AdvCtrl.move_fm  = 0;
	G_AdvCtrl.mode     = mode;
	
	// Zero-based index of the stage just cleared: a stage of 3 gives 2. Values below 1 clamp to 0
	// so table lookups stay in range.
	G_AdvCtrl.stage = GlobalMembersGamemain.game_get_stage() - 1;
	if ( G_AdvCtrl.stage < 0 ) {
		G_AdvCtrl.stage = 0;
	}
}

/// <summary>
/// Example with stage 2: panels 0–2, second panels 16–18 and numbers 8–10 are set, while numbers
/// 11–15 show image 34. Must run after grpno is set, because _SetAdvSPR reads it.
/// </summary>
public static void _SetAdvPartInit()
{
	CHR_CTB_SETINFO pOp;
	int tmp;
	int i;
	/*
	 *	下地部分は、現在までクリアしているステージ分読み込む
	 */
	for (i = 0; i < 8; i++)
	{
		if ( i <= G_AdvCtrl.stage ) {
			/* ステージ背景パネル */
			tmp = i;
			pOp = G_AdvObjTbl[tmp];
			_SetAdvSPR(tmp, pOp.atrno, pOp.layer, pOp.dx, pOp.dy);

			/* ステージ背景パネル影 */
			tmp = 16 + i;
			pOp = G_AdvObjTbl[tmp];
			_SetAdvSPR(tmp, pOp.atrno, pOp.layer, pOp.dx, pOp.dy);

			/* ステージ番号 */
			tmp = 8 + i;
			pOp = G_AdvObjTbl[tmp];
			if ( G_AdvCtrl.mode == (int)GMADV_MODE.GMADV_MODE_1ST ) {
				_SetAdvSPR(tmp, 35 + i, pOp.layer, pOp.dx, pOp.dy);
			}
			else {
				_SetAdvSPR(tmp, 43 + i, pOp.layer, pOp.dx, pOp.dy);
			}
		}
		else {
			// Stages not yet reached get only their number slot, all sharing image 34.
			tmp = 8 + i;
			pOp = G_AdvObjTbl[tmp];
			_SetAdvSPR(tmp, 34, pOp.layer, pOp.dx, pOp.dy);
		}
	}
	
	/* 今回クリアした番号 */
	tmp = 8 + G_AdvCtrl.stage;
	pOp = G_AdvObjTbl[tmp];
	// The cleared stage's number is replaced with a separate image (60+stage or 68+stage); case 1
	// of the main state later swaps it back to the regular one.
	if ( G_AdvCtrl.mode == (int)GMADV_MODE.GMADV_MODE_1ST ) {
		_ClrAdvPartsOne(tmp);
		_SetAdvSPR(tmp, 60 + G_AdvCtrl.stage, pOp.layer, pOp.dx, pOp.dy);
	}
	else {
		_ClrAdvPartsOne(tmp);
		_SetAdvSPR(tmp, 68 + G_AdvCtrl.stage, pOp.layer, pOp.dx, pOp.dy);
	}
	
	/* 今回クリアしたステージ背景 */
	tmp = G_AdvCtrl.stage;
	pOp = G_AdvObjTbl[tmp];

	// Start point that case 2 adds the move offset to.
	G_AdvCtrl.pos.x = pOp.dx;
	G_AdvCtrl.pos.y = pOp.dy;
	/* 今回クリアしたステージプレイヤー */
	_SetAdvSPR(24, 51, 14, pOp.dx, pOp.dy);
}

/// <summary>
/// Fills a parameter block and (re)initialises slot sprix through InitChrCtrl, taking the group
/// from G_AdvCtrl.grpno.
/// </summary>
public static void _SetAdvSPR(int sprix, int atrno, int layer, float dx, float dy)
{
	CHR_CTB_SETPARA arg;
	
	arg = new CHR_CTB_SETPARA();
	arg.grpno	= (short)G_AdvCtrl.grpno;
	arg.atrno	= (short)atrno;
	arg.dx		= dx;
	arg.dy		= dy;
	arg.layer	= layer;
	arg.local	= 1u<<20;
	arg.hpnow	= 1;
	arg.hpmax	= 1;
	GlobalMembersChrctrl.InitChrCtrl(ref arg, ref G_AdvCtrl.ctb[sprix]);
}

public static void _ClrAdvPartsCnt(int sprsx, int sprex)
{
	int i;
	
	// Inclusive range. Only slots with status bit 0x01 are deleted and nulled, so a nulled slot
	// must be recreated before any status check reads it.
	for ( i = sprsx ; i <= sprex ; i++ ) {
		if ( (G_AdvCtrl.ctb[i].status & 0x01) != 0 ) {
			GlobalMembersChrctrl.DelChrCtrl(ref G_AdvCtrl.ctb[i]);
			G_AdvCtrl.ctb[i] = null;
		}
	}
}

public static void _ClrAdvPartsOne(int sprix)
{
	// The slot is left non-null because every caller refills it at once with _SetAdvSPR.
	if ( (G_AdvCtrl.ctb[sprix].status & 0x01) != 0 ) {
		GlobalMembersChrctrl.DelChrCtrl(ref G_AdvCtrl.ctb[sprix]);
	}
}

/// <summary>
/// For each active slot, runs the animation steps, then resets the position, then draws.
/// </summary>
public static void _UpdateAdvParts()
{
	CHR_CTB ctb;
	int i;

	for ( i = 0 ; i < (int)GMADV_IX.GMADV_IX_CNT ; i++ ) {
		ctb = G_AdvCtrl.ctb[i];
		if ( (ctb.status & 0x01) != 0 ) {
			GlobalMembersChrctrl.ChrAnimeExec12(ref ctb, null);
			GlobalMembersChrctrl.ChrAnimeExec3(ref ctb, null);
			GlobalMembersChrctrl.ChrAnimeResetPos(ref ctb);
			sprctb.SprDraw(ref ctb);
	    }
	}
}

/// <summary>
/// Called once per frame; each case does one step and moves cond on when its wait ends.
/// </summary>
public static void game_adv_main()
{
	CHR_CTB_SETINFO pOp;
	int tmp;
	_VECTOR_2D pos = new _VECTOR_2D();	
	
	switch(G_AdvCtrl.cond)
	{
		/***** 準備設定 */
		case (int)GMADV.GMADV_INIT:
			/* 背景ＯＦＦ */
			GlobalMembersBgctrl.bg_off(0);
			/* フェード動作強制終了 */
			GlobalMembersFadedisp.allfade_end();
			/* 音を全て止める */
			GlobalMembersGm_sound.SndAllClear();
			/* 士官ＯＮ */
			GlobalMembersGamemain.SetSysNowloadON();
			/* シナリオ背景パレットロード */
			if ( G_AdvCtrl.mode == (int)GMADV_MODE.GMADV_MODE_1ST ) {
				// Five entries indexed by globals.lang: language 0 gets the plain map, 1–4 the J
				// variant.
				SYSBG[] tb_sysbg4 = new SYSBG[] { SYSBG.SYSBG_MAPBG3, SYSBG.SYSBG_MAPBG3J, SYSBG.SYSBG_MAPBG3J,
												  SYSBG.SYSBG_MAPBG3J, SYSBG.SYSBG_MAPBG3J };
				GlobalMembersBgctrl.bg_load(0, 0, (int)tb_sysbg4[(int)globals.lang] );
			}
			else {
				SYSBG[] tb_sysbg4 = new SYSBG[] { SYSBG.SYSBG_MAPBG4, SYSBG.SYSBG_MAPBG4J, SYSBG.SYSBG_MAPBG4J,
												  SYSBG.SYSBG_MAPBG4J, SYSBG.SYSBG_MAPBG4J };
				GlobalMembersBgctrl.bg_load(0, 0, (int)tb_sysbg4[(int)globals.lang] );
			}
			
			G_AdvCtrl.cond = (int)GMADV.GMADV_LOADBG;
			break;
		/***** 準備待ち */
		case (int)GMADV.GMADV_LOADBG:
			if ( GlobalMembersBgctrl.bg_getstatus(0) != (int)BGSTS.BGSTS_READEND ) {
				break;
			}
			G_AdvCtrl.cond = (int)GMADV.GMADV_LOADGRP;
			break;
		/***** 部品未ロードならロード待ち */
		case (int)GMADV.GMADV_LOADGRP:
			/* 部品が読み込まれていなかったら処理しない */
			if ( chrdata.IsSpriteReady(GRP_ID.GRP_ID_SYSRESULT1) == false ) {
				break;
			}
			// 読み出しグループ番号をセット
			G_AdvCtrl.grpno = (int)GRP_ID.GRP_ID_SYSRESULT1;
			/* 士官ＯＦＦ */
			GlobalMembersGamemain.SetSysNowloadOFF();
			// grpno is set just above, before the parts are built.
			_SetAdvPartInit();
			/* BGON */
			GlobalMembersBgctrl.bg_on(0);
			/* 画面を塗りつぶすだけ */
			GlobalMembersFadedisp.allfade_set(0);
			// allfade_set(0) chooses the fade that this fade-in then starts from.
			GlobalMembersFadedisp.allfadein_black();
			GlobalMembersFadedisp.allfadein_start();

			/* シナリオBGMを再生 */
			GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_MAPINFO);
			
			G_AdvCtrl.cond = (int)GMADV.GMADV_FADEIN;
			break;
		/***** 準備待ちして終わったらフェードイン */
		case (int)GMADV.GMADV_FADEIN:
			if ( GlobalMembersFadedisp.allfade_check() == 0 ) {
				G_AdvCtrl.cond = (int)GMADV.GMADV_MAIN;
			}
			break;
		/***** パーツ表示 */
		case (int)GMADV.GMADV_MAIN:
			switch(G_AdvCtrl.conds)
			{
				case 0:
					// Because of the post-decrement, case 1 runs for 116 frames when starting from
					// 115.
					G_AdvCtrl.wait_ct = 120-5;
					G_AdvCtrl.conds   = 1;
					break;
				case 1:
					if ( G_AdvCtrl.wait_ct-- <= 0 ) {
						G_AdvCtrl.move_fm   = 0;
						
						tmp = 8 + G_AdvCtrl.stage;
						pOp = G_AdvObjTbl[tmp];
						// Switches the cleared stage's number back to its regular image before the
						// move begins.
						if ( G_AdvCtrl.mode == (int)GMADV_MODE.GMADV_MODE_1ST ) {
							_ClrAdvPartsOne(tmp);
							_SetAdvSPR(tmp, 35 + G_AdvCtrl.stage, pOp.layer, pOp.dx, pOp.dy);
						}
						else {
							_ClrAdvPartsOne(tmp);
							_SetAdvSPR(tmp, 43 + G_AdvCtrl.stage, pOp.layer, pOp.dx, pOp.dy);
						}
						
						G_AdvCtrl.conds     = 2;
					}
					break;
				case 2:
					/* 指定フレーム分移動 */
					G_AdvCtrl.move_fm++;
					// Linear move over 120 frames. At move_fm 60 with stage 0 the player sits at
					// +17.5, +44; on frame 120 it snaps to the full offset.
					if ( G_AdvCtrl.move_fm >= (60*2) ) {
						pos.x = G_AdvCtrl.pos.x + G_AdvMoveOfs[G_AdvCtrl.stage].x;
						pos.y = G_AdvCtrl.pos.y + G_AdvMoveOfs[G_AdvCtrl.stage].y;

						/* 次のステージがあったら表示 */
						if ( G_AdvCtrl.stage < (8-1) ) {
							// The next stage's panel and second panel appear on arrival; after
							// stage 7, slot 25 is shown instead.
							tmp = (G_AdvCtrl.stage+1);
							pOp = G_AdvObjTbl[tmp];
							_SetAdvSPR(tmp, pOp.atrno, pOp.layer, pOp.dx, pOp.dy);

							tmp = 16+(G_AdvCtrl.stage+1);
							pOp = G_AdvObjTbl[tmp];
							_SetAdvSPR(tmp, pOp.atrno, pOp.layer, pOp.dx, pOp.dy);
						}
						else {
							pOp = G_AdvObjTbl[25];
							_SetAdvSPR(25, pOp.atrno, pOp.layer, pOp.dx, pOp.dy);
						}
						// Hold for 121 frames before the fade-out.
						G_AdvCtrl.wait_ct   = 120;
						G_AdvCtrl.conds     = 3;
					}
					else {
						pos.x = G_AdvCtrl.pos.x + G_AdvMoveOfs[G_AdvCtrl.stage].x * G_AdvCtrl.move_fm / 120f;
						pos.y = G_AdvCtrl.pos.y + G_AdvMoveOfs[G_AdvCtrl.stage].y * G_AdvCtrl.move_fm / 120f;
					}
					// Applied on every frame of case 2, including the final snapped frame.
					GlobalMembersChrctrl.SetChrPos(ref G_AdvCtrl.ctb[(int)GMADV_IX.GMADV_IX_SAYUKI], pos);
					break;
				case 3:
					if ( G_AdvCtrl.wait_ct-- <= 0 ) {
						// Stage 7 takes fade type 1; every other stage takes fade type 0.
						if ( G_AdvCtrl.stage >= (8-1) ) {
							G_AdvCtrl.cond      = (int)GMADV.GMADV_FADEOUTW;
						}
						else {
							G_AdvCtrl.cond      = (int)GMADV.GMADV_FADEOUTB;
						}
					}
					break;
				default:
					break;
			}
			break;
		/***** 次のステージへ処理へジャンプ */
		case (int)GMADV.GMADV_FADEOUTB:
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadeout_start();
			G_AdvCtrl.cond = (int)GMADV.GMADV_END;
			break;
		/***** 8面クリア処理へジャンプ */
		case (int)GMADV.GMADV_FADEOUTW:
			GlobalMembersFadedisp.allfade_set(1);
			GlobalMembersFadedisp.allfadeout_start();
			G_AdvCtrl.cond = (int)GMADV.GMADV_END;
			break;
		/***** フェード終了で処理終了 */
		case (int)GMADV.GMADV_END:
			// Teardown waits until allfade_check reports 3.
			if ( GlobalMembersFadedisp.allfade_check() != 3 ) break;
			/* シナリオBGMをストップ */
			GlobalMembersGm_sound.SndBgmFadeStop();
			/* BG OFF */
			GlobalMembersBgctrl.bg_off(0);
			_ClrAdvPartsCnt(0, (int)GMADV_IX.GMADV_IX_CNT-1);

			// Tests the game's stage counter, not G_AdvCtrl.stage: 8 or more starts the ending and
			// resets the stage to 0.
			if ( GlobalMembersGamemain.game_get_stage() >= 8 ) {
				if ( G_AdvCtrl.mode == (int)GMADV_MODE.GMADV_MODE_1ST ) {				
					GlobalMembersGm_story.game_story_init((int)GMSTORY_MODE.GMSTORY_MODE_ED1);
				}
				else {
					GlobalMembersGm_story.game_story_init((int)GMSTORY_MODE.GMSTORY_MODE_ED2);
				}
				GlobalMembersGamemain.game_set_stage(0);
				GlobalMembersGamemain.game_cnt_loop();
			}
			else {
				GlobalMembersGm_stgplay.game_stgplay_result();
			}
			// Returning skips _UpdateAdvParts, whose loop would read the slots just nulled by
			// _ClrAdvPartsCnt.
			return;
		default:
			break;
	}
	// Which states draw depends on the numeric values of GMADV; drawing happens only at 3 or
	// above.
	if ( G_AdvCtrl.cond >= 3 ) {
		_UpdateAdvParts();
	}
}
}
