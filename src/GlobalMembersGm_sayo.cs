/*
 * Runs both players each frame, along with the talismans they throw. ChkSayoKey turns the pad into
 * the per-player direction arrays, ticks the timers and calls the handler for the current movinfo.
 * UpdateSayoAnm12 and UpdateSayoAnm3 animate, and the first also walks the player, testing map
 * cells through _SayoMapChk. UpdateSayoDisp draws, and UpdateSayoHitChk tests contacts and the
 * storm. Talismans take free slots of G_GmStg.shotinfo through _SetFuda, which adds to
 * G_GmStg.shotcnt for counted kinds, and SayoShotDelete takes them off again. Ailments,
 * invulnerability, jump readiness and the lost state are bits of SAYO_CTRL.status, while 0x01 of
 * sayoctb.status marks a player in use.
 */
using static GlobalMembersGamemain;
using static GlobalMembersGm_stgplay;
using static GlobalMembersGm_param;
using static GlobalMembersGm_sayoact;
using static GlobalMembersChrctrl;
using static GlobalMembersKikimath;

/// <summary>
/// The players. movinfo holds a SAYO_INFO state whose SayoAct_ handler runs each frame; the
/// talismans both players throw live in G_GmStg.shotinfo.
/// </summary>
public static class GlobalMembersGm_sayo
{
	/// <summary>
	/// Player state bits in SAYO_CTRL.status, kept apart from sayoctb.status. ERROR, SLIPERR and
	/// DIRERR are the three ailments, and _SetSayoErr clears all three before it sets one.
	/// </summary>
	public const int SAYO_STS_DEAD = 1 << 0;
	public const int SAYO_STS_DAMAGE = 1 << 1;
	public const int SAYO_STS_BLOWZILD = 1 << 2;
	public const int SAYO_STS_JUMPING = 1 << 3;
	public const int SAYO_STS_ERROR = 1 << 4;
	public const int SAYO_STS_SLIPERR = 1 << 5;
	public const int SAYO_STS_DIRERR = 1 << 6;
	public const int SAYO_STS_TOTO_GOD = 1 << 7;
	public const int SAYO_STS_TOTO_EXE = 1 << 8;
	/// <summary>
	/// Set by _SayoMove when the player walks straight into ground that the pattern-3 check blocks
	/// but the pattern-1 check does not. Cleared by ClrSayoJumpReady.
	/// </summary>
	private const int SAYO_STS_JUMPREADY = 1 << 12;
	/// <summary>
	/// Serves as the lost state: ChkPlayerActive and GetSayoUseChk return 0 for it, and
	/// UpdateSayoDisp deletes the sprite.
	/// </summary>
	public const int SAYO_STS_LOCK_SAYOBEAM = 1 << 14;

	/// <summary>
	/// Aliases of SAYO_INFO, the values movinfo holds. SAYO_INFO_FORCE has no alias and is matched
	/// directly in ChkSayoKey's switch.
	/// </summary>
	public const int SAYO_ST_WAIT = (int)SAYO_INFO.SAYO_INFO_WAIT;
	public const int SAYO_ST_MOVE = (int)SAYO_INFO.SAYO_INFO_MOVE;
	public const int SAYO_ST_STOPSHOT = (int)SAYO_INFO.SAYO_INFO_SHOT;
	public const int SAYO_ST_DMAGE = (int)SAYO_INFO.SAYO_INFO_DMAGE;
	public const int SAYO_ST_DEAD = (int)SAYO_INFO.SAYO_INFO_DEAD;
	public const int SAYO_ST_DASH = (int)SAYO_INFO.SAYO_INFO_DASH;
	public const int SAYO_ST_BETO = (int)SAYO_INFO.SAYO_INFO_BETOMOVE;
	public const int SAYO_ST_SJUMP = (int)SAYO_INFO.SAYO_INFO_SJUMP;
	public const int SAYO_ST_BLZZ = (int)SAYO_INFO.SAYO_INFO_BLZZ;
	public const int SAYO_ST_TOTO = (int)SAYO_INFO.SAYO_INFO_TOTO;
	public const int SAYO_ST_LOST = (int)SAYO_INFO.SAYO_INFO_LOST;

	// dash on the staff roll's dash button, the blizzard on the one left over
	private const int SAYO_BTN_DASH = (int)BTN.FIRE3;
	private const int SAYO_BTN_BLZZ = (int)BTN.FIRE2;
	// grp 0 marks over a player under web, goo or heart (no caller names them)
	private const int SAYO_ERR_ATR = 164;
	/// <summary>
	/// The count of slots in G_GmStg.shotinfo that this code scans, and also the size of G_FudaHit.
	/// </summary>
	private const int G_SHOTINFO_MAX = 100;

	/// <summary>
	/// One entry per player, index 0 or 1, filled by the static constructor.
	/// </summary>
	public static SAYO_CTRL[] G_Sayo = new SAYO_CTRL[2];
	/// <summary>
	/// Per-player inputs written by ChkSayoKey on each active frame, where -1 means no input. Move,
	/// dash and storm values use the 8-way set 0..7; shot values use the 16-way set and are the
	/// move times two.
	/// </summary>
	public static int[] G_move_vect = { -1, -1 };
	public static int[] G_shot_vect = { -1, -1 };
	public static int[] G_dash_vect = { -1, -1 };
	public static int[] G_blzz_vect = { -1, -1 };
	/// <summary>
	/// A copy of each slot's hit rectangle, indexed by slot number, which EneObjHitChkFuda hands to
	/// the hit tests.
	/// </summary>
	private static CHR_HIT_RECT[] G_FudaHit = new CHR_HIT_RECT[G_SHOTINFO_MAX];

	static GlobalMembersGm_sayo()
	{
		for (int i = 0; i < 2; i++)
		{
			G_Sayo[i] = new SAYO_CTRL();
			G_Sayo[i].sayoctb = new CHR_CTB();
			// Two effect controls per player; this code uses efcctb[1] for the ailment marker.
			G_Sayo[i].efcctb = new CHR_CTB[] { new CHR_CTB(), new CHR_CTB() };
		}
	}

	/*************************************************
		初期化 : G_GmStg.pos[play] に下向きで立つ
	*************************************************/
	public static void SetSayoInit(int play)
	{
		CHR_CTB_SETPARA ppara = new CHR_CTB_SETPARA();
		SAYO_CTRL sp = G_Sayo[play];

		// Deleting first means a repeated call starts from a fresh control. SetSayoStsClear also
		// drops any ailment and its marker.
		DelChrCtrl(ref sp.sayoctb);
		SetSayoStsClear(play);
		sp.status = 0;
		sp.movinfo = SAYO_ST_WAIT;
		// Direction 4 of the 8-way set. dir_shot holds the same heading in the 16-way set: 4 << 1
		// = 8.
		sp.dir_move = 4;
		sp.dir_shot = 4 << 1;
		sp.reload_ct = sp.dead_ct = sp.deadtype = sp.jump_cnt = sp.move_ct = 0;
		sp.toto_godtime = sp.toto_exetime = 0;
		sp.dmgtime = sp.blzz_cnt = sp.blzz_dur = 0;
		// The control is built on layer 2 with 1 hit point, from the player's own graphic group,
		// with the facing as its attribute number.
		ppara.grpno = (short)G_GameInfo.sayo_grpix[play];
		ppara.atrno = (short)sp.dir_move;
		ppara.dx = G_GmStg.pos[play].x;
		ppara.dy = G_GmStg.pos[play].y;
		ppara.layer = 2;
		ppara.hpnow = 1;
		ppara.hpmax = 1;
		InitChrCtrl(ref ppara, ref sp.sayoctb);
		// Only this player's count is zeroed; talismans already in shotinfo are not touched here.
		G_GmStg.shotcnt[play] = 0;
	}

	public static void SetSayoReset()
	{
		for (int i = 0; i < 2; i++)
		{
			DelChrCtrl(ref G_Sayo[i].sayoctb);
			DelChrCtrl(ref G_Sayo[i].efcctb[1]);
		}
		// Clears every talisman slot and both counts once the two players' controls are gone.
		FudaobjForceClip();
	}

	public static void SetSayoBaseStand(int play)
	{
		// Does nothing for a player whose control is not in use.
		if ((G_Sayo[play].sayoctb.status & 1) != 0)
		{
			SayoActChg_Wait(play);
		}
	}

	public static void SetSayoDispPos(_VECTOR_2D pos, int play)
	{
		if ((G_Sayo[play].sayoctb.status & 1) != 0)
		{
			SetChrPos(ref G_Sayo[play].sayoctb, pos);
		}
	}

	public static void GetSayoDispPos(ref _VECTOR_2D pos, int play)
	{
		// When the player is not in use, pos is left as the caller passed it.
		if ((G_Sayo[play].sayoctb.status & 1) != 0)
		{
			GetChrPos(ref G_Sayo[play].sayoctb, ref pos);
		}
	}

	public static CHR_HIT_RECT GetSayoHitRect(int play)
	{
		return G_Sayo[play].sayoctb.nowhit;
	}

	// 生きて動ける
	public static int GetSayoUseChk(int play)
	{
		// 0x01 of sayoctb.status is the in-use bit. A dead player is not usable here, though
		// ChkPlayerActive still counts it.
		if ((G_Sayo[play].sayoctb.status & 1) == 0 || (G_Sayo[play].status & (SAYO_STS_DEAD | SAYO_STS_LOCK_SAYOBEAM)) != 0)
		{
			return 0;
		}
		return 1;
	}

	// 場にいる（死亡中も含む、ロストは除く）
	public static int ChkPlayerActive(int play)
	{
		// A dead player still counts here; only a control not in use, or the lost bit, makes the
		// player inactive.
		if ((G_Sayo[play].sayoctb.status & 1) == 0 || (G_Sayo[play].status & SAYO_STS_LOCK_SAYOBEAM) != 0)
		{
			return 0;
		}
		return 1;
	}

	// 近い方のプレイヤー
	public static int GetEffectivePlayer(float x, float y)
	{
		// A one-player game, or a second player who can't act, gives player 0, even when player 0
		// can't act either.
		if (game_get_play() == (int)GM_PLAY.GM_PLAY_1P || GetSayoUseChk(1) == 0)
		{
			return 0;
		}
		if (GetSayoUseChk(0) == 0)
		{
			return 1;
		}
		// Compares squared distances from (x, y) to each player's first sprite, and a tie goes to
		// player 0. Example: from point (100,100), players at (110,100) and (100,90) both give
		// 100, so the result is 0.
		float x0 = G_Sayo[0].sayoctb.sctb[0].disp_pos.x - x, y0 = G_Sayo[0].sayoctb.sctb[0].disp_pos.y - y;
		float x1 = G_Sayo[1].sayoctb.sctb[0].disp_pos.x - x, y1 = G_Sayo[1].sayoctb.sctb[0].disp_pos.y - y;
		return (x1 * x1 + y1 * y1 < x0 * x0 + y0 * y0) ? 1 : 0;
	}

	/*************************************************
		キー入力 → 内部カウント → 状態ごとのアクション
	*************************************************/
	public static void ChkSayoKey(int play)
	{
		SAYO_CTRL sp = G_Sayo[play];
		int vect;

		// An inactive player's direction arrays keep their last values, and no handler runs.
		if (ChkPlayerActive(play) == 0)
		{
			return;
		}
		// padman gives 0 = none and 1..8 clockwise from up; the game wants -1 and 0..7
		G_move_vect[play] = padman.Get8dirStkStat(play) - 1;
		if (G_move_vect[play] != -1 && (sp.status & SAYO_STS_DIRERR) != 0)
		{
			// Under the heart ailment the stick direction goes through G_RevVect8 before anything
			// else uses it, so shots, dashes and the storm follow the reversed heading too.
			G_move_vect[play] = G_RevVect8[G_move_vect[play]];
		}
		// The shot direction is the 16-way form of the move: 8-way 3 becomes 6.
		G_shot_vect[play] = (G_move_vect[play] == -1) ? -1 : G_move_vect[play] << 1;
		// With the stick idle, dash and storm fall back to the current facing, so they still fire
		// when the player stands still.
		vect = (G_move_vect[play] == -1) ? sp.dir_move : G_move_vect[play];
		// Set only when the PAD_CHK_TRG check of the button passes; otherwise -1.
		G_dash_vect[play] = (GlobalMembersPadctrl.PadChkKey(play, SAYO_BTN_DASH, GlobalMembersPadctrl.PAD_CHK_TRG) != 0) ? vect : -1;
		G_blzz_vect[play] = (GlobalMembersPadctrl.PadChkKey(play, SAYO_BTN_BLZZ, GlobalMembersPadctrl.PAD_CHK_TRG) != 0) ? vect : -1;

		// Timers tick before the state handler, so each handler sees this frame's counts.
		SayoAct_Timer(play);
		// A movinfo with no case runs no handler this frame.
		switch (sp.movinfo)
		{
		case SAYO_ST_WAIT: SayoAct_Wait(play); break;
		case SAYO_ST_MOVE: SayoAct_Move(play); break;
		case SAYO_ST_STOPSHOT: SayoAct_Shot(play); break;
		case SAYO_ST_DMAGE: SayoAct_Dmage(play); break;
		case SAYO_ST_DEAD: SayoAct_Dead(play); break;
		case SAYO_ST_DASH: SayoAct_Dash(play); break;
		case SAYO_ST_BETO: SayoAct_BetoMove(play); break;
		case SAYO_ST_SJUMP: SayoAct_SJump(play); break;
		case SAYO_ST_BLZZ: SayoAct_Blzz(play); break;
		case SAYO_ST_TOTO: SayoAct_ToTo(play); break;
		case (int)SAYO_INFO.SAYO_INFO_FORCE: SayoAct_Force(play); break;
		}
	}

	// 足元の移動不可セル数（ヒット矩形を dx,dy ずらして）
	private static int _SayoMapChk(CHR_HIT_RECT r, float dx, float dy, byte pat)
	{
		// Turns the moved hit rectangle into 16-pixel cells: l and t are the top-left cell, and w
		// and h round the far edge up. Example: x 40, dx 3 and width 20 give l = 43 >> 4 = 2 and w
		// = ((63 + 15) >> 4) - 2 = 2 cells.
		int l = (int)(r.x + dx) >> 4;
		int t = (int)(r.y + dy) >> 4;
		int w = ((int)(r.x + dx + r.w) + 15 >> 4) - l;
		int h = ((int)(r.y + dy + r.h) + 15 >> 4) - t;
		// pat is the attribute pattern passed to MapAtrChk; this file passes 3 for walls and 1 for
		// the super-jump test.
		return GlobalMembersGm_eneobj.MapAtrChk(l, t, w, h, pat);
	}

	/*************************************************
		移動 : 歩き 3, ウェビ 1, ダッシュ 8, ジャンプ 4 ドット
	*************************************************/
	private static void _SayoMove(int play)
	{
		SAYO_CTRL sp = G_Sayo[play];
		_VECTOR_2D pos = new _VECTOR_2D();
		float spd;

		// States not listed here don't move, and their position is not written back.
		switch (sp.movinfo)
		{
		case SAYO_ST_MOVE: spd = 3; break;
		case SAYO_ST_BETO: spd = 1; break;
		case SAYO_ST_DASH: spd = 8; break;
		case SAYO_ST_SJUMP: spd = 4; break;
		default: return;
		}
		// The step is the 8-way table entry scaled by spd/4, so spd 4 moves by exactly one table
		// entry.
		float dx = G_ChrCircleNock8[sp.dir_move, 0] * spd / 4;
		float dy = G_ChrCircleNock8[sp.dir_move, 1] * spd / 4;
		// The test uses the current hit rectangle offset by the step, before the position changes.
		CHR_HIT_RECT r = sp.sayoctb.nowhit;
		GetChrPos(ref sp.sayoctb, ref pos);
		// The jump flies over the ground it was readied against.
		if (sp.movinfo == SAYO_ST_SJUMP || _SayoMapChk(r, dx, dy, 3) == 0)
		{
			pos.x += dx;
			pos.y += dy;
		}
		else if ((sp.dir_move & 1) != 0)
		{
			// Diagonal: slide along the wall.
			if (_SayoMapChk(r, dx, 0, 3) == 0)
			{
				// x alone is tried before y, so when both would work the slide goes along x.
				pos.x += dx;
			}
			else if (_SayoMapChk(r, 0, dy, 3) == 0)
			{
				pos.y += dy;
			}
		}
		else if (sp.movinfo == SAYO_ST_MOVE && _SayoMapChk(r, dx, dy, 1) == 0)
		{
			// Blocked by high or deep ground only: holding on readies the super jump.
			sp.status |= SAYO_STS_JUMPREADY;
			// Stores the heading and the spot the jump starts from. SetSayukiJumpAdjust puts the
			// player back at jump_back if no landing is found.
			sp.jump_dir = sp.dir_move;
			sp.jump_back = pos;
		}
		SetChrPos(ref sp.sayoctb, pos);
	}

	public static void UpdateSayoAnm12(int play)
	{
		if (ChkPlayerActive(play) == 0)
		{
			return;
		}
		// Animation runs before the move. The marker animates only while its control is in use.
		ChrAnimeExec12(ref G_Sayo[play].sayoctb, null);
		_SayoMove(play);
		if ((G_Sayo[play].efcctb[1].status & 1) != 0)
		{
			ChrAnimeExec12(ref G_Sayo[play].efcctb[1], null);
		}
	}

	public static void UpdateSayoAnm3(int play)
	{
		if (ChkPlayerActive(play) == 0)
		{
			return;
		}
		// The same as UpdateSayoAnm12 without the move.
		ChrAnimeExec3(ref G_Sayo[play].sayoctb, null);
		if ((G_Sayo[play].efcctb[1].status & 1) != 0)
		{
			ChrAnimeExec3(ref G_Sayo[play].efcctb[1], null);
		}
	}

	public static void UpdateSayoDisp(int play)
	{
		// A lost player leaves the screen.
		if ((G_Sayo[play].status & SAYO_STS_LOCK_SAYOBEAM) != 0)
		{
			// After this, ChkPlayerActive returns 0 through the lost bit, so nothing is drawn.
			DelChrCtrl(ref G_Sayo[play].sayoctb);
		}
		if (ChkPlayerActive(play) == 0)
		{
			return;
		}
		// Order is shadow, ChrAnimeResetPos, then the draw; the marker is drawn after the player.
		GlobalMembersGm_shadow.SetShadow(ref G_Sayo[play].sayoctb);
		ChrAnimeResetPos(ref G_Sayo[play].sayoctb);
		sprctb.SprDraw(ref G_Sayo[play].sayoctb);
		if ((G_Sayo[play].efcctb[1].status & 1) != 0)
		{
			ChrAnimeResetPos(ref G_Sayo[play].efcctb[1]);
			sprctb.SprDraw(ref G_Sayo[play].efcctb[1]);
		}
	}

	/*************************************************
		ヒットチェック : 敵・ボス・敵弾、と吹雪
	*************************************************/
	public static void UpdateSayoHitChk(int play)
	{
		SAYO_CTRL sp = G_Sayo[play];

		if (ChkPlayerActive(play) == 0)
		{
			return;
		}
		// The storm starts hitting once its 40-frame lead-in (tame_disp_set) is over.
		if ((sp.status & SAYO_STS_BLOWZILD) != 0 && sp.blzz_cnt > 40)
		{
			// The storm is tested before the guard below, so it keeps hitting while its caller is
			// dead, hurt, jumping or invulnerable.
			_SayoBlzzHit(play);
		}
		// No contact test while dead, hurt, jumping, invulnerable or in the forced state.
		if ((sp.status & (SAYO_STS_DEAD | SAYO_STS_DAMAGE | SAYO_STS_JUMPING | SAYO_STS_TOTO_GOD)) != 0 || sp.movinfo == (int)SAYO_INFO.SAYO_INFO_FORCE)
		{
			return;
		}
		CHR_HIT_RECT rect = GetSayoHitRect(play);
		// Boss stages test the boss and other stages test the enemies. A contact with either ends
		// the checks for this frame, so enemy shots are tested only when no body was touched.
		if (game_status_bosschk() != 0)
		{
			if (GlobalMembersGm_bossobj.ChkSayoHitBoss(1, rect, play) != 0)
			{
				return;
			}
		}
		else if (GlobalMembersGm_eneobj.ChkSayoHitEne(1, rect, play) != 0)
		{
			return;
		}
		GlobalMembersGm_shotobj.ChkSayoHitShot(1, rect, play);
	}

	// 吹雪 : 呼んだ地点を通る幅 192 の帯が画面を横切る
	private static void _SayoBlzzHit(int play)
	{
		SAYO_CTRL sp = G_Sayo[play];
		CHR_HIT_RECT rect = new CHR_HIT_RECT();
		float px = sp.blzz_pos.x, py = sp.blzz_pos.y;
		// (nx, ny) is the storm heading: the 8-way table entry divided by 4.
		float nx = G_ChrCircleNock8[sp.dir_blzz, 0] / 4, ny = G_ChrCircleNock8[sp.dir_blzz, 1] / 4;

		// By default the band is the whole 640x448 screen at the scroll position.
		rect.x = G_GmStg.screen.x;
		rect.y = G_GmStg.screen.y;
		rect.w = 640;
		rect.h = 448;
		// Headings 0 and 4 (up and down in ChkSayoKey's numbering) narrow x to a 192-wide strip
		// centred on the calling point; headings 2 and 6 narrow y the same way.
		if ((sp.dir_blzz & 3) == 0)
		{
			rect.x = px - 96;
			rect.w = 192;
		}
		else if ((sp.dir_blzz & 1) == 0)
		{
			rect.y = py - 96;
			rect.h = 192;
		}
		// Diagonal storms: the band's edges through lt (left of the direction) and rt.
		CHR_HIT_POINT lt = new CHR_HIT_POINT((int)(px + ny * 96), (int)(py - nx * 96));
		CHR_HIT_POINT rt = new CHR_HIT_POINT((int)(px - ny * 96), (int)(py + nx * 96));
		// Converts to the 64-way heading the hit tests take: 8-way 3 becomes 24.
		int dir = sp.dir_blzz << 3;
		if (game_status_bosschk() != 0)
		{
			GlobalMembersGm_bossobj.ChkBlzzHitBoss(rect, dir, lt, rt, play);
		}
		else
		{
			GlobalMembersGm_eneobj.ChkBlzzHitEne(rect, dir, lt, rt, play);
		}
		// Enemy shots and the map are tested whether or not a boss is present.
		GlobalMembersGm_shotobj.ChkBlzzHitShot(rect, dir, lt, rt, play);
		GlobalMembersGm_mapobj.ChkBlzzHitMap(rect, dir, lt, rt, play);
	}

	/*************************************************
		符（ショット）
	*************************************************/
	// 発射数に数える符（コンのショット 129 と氷の欠片 86..88 は数えない）
	private static int _FudaCnt(int atrno)
	{
		return (atrno != 129 && (atrno < 86 || atrno > 88)) ? 1 : 0;
	}

	// 符を k 番（-1 なら空き）に作る。cx,cy は毎フレームの移動量
	private static int _SetFuda(int k, int atrno, float x, float y, float cx, float cy, int dir16, int range, int play)
	{
		CHR_CTB_SETPARA ppara = new CHR_CTB_SETPARA();

		// -1 asks for the first free slot. A full table or a failed InitChrCtrl returns -1, and
		// then nothing is counted.
		if (k == -1)
		{
			for (k = 0; k < G_SHOTINFO_MAX; k++)
			{
				if ((G_GmStg.shotinfo[k].shotctb.status & 1) == 0) break;
			}
			if (k == G_SHOTINFO_MAX) return -1;
		}
		ppara.grpno = (short)G_GameInfo.sys_grpix;
		ppara.atrno = (short)atrno;
		ppara.dx = x;
		ppara.dy = y;
		ppara.layer = 3;
		ppara.hpnow = 1;
		ppara.hpmax = 1;
		if (InitChrCtrl(ref ppara, ref G_GmStg.shotinfo[k].shotctb) != 0) return -1;
		CHR_CTB cctb = G_GmStg.shotinfo[k].shotctb;
		// The heading is kept in two forms: the sprite gets the 8-way one through G_SayoShot16to8,
		// and shotinfo.dir keeps the 64-way one as dir16 << 2, so 5 becomes 20.
		cctb.dir = (short)G_SayoShot16to8[dir16];
		// All three animation channels get the same per-frame movement.
		for (int i = 0; i < 3; i++)
		{
			cctb.anmctb[i].cash_x = cx;
			cctb.anmctb[i].cash_y = cy;
		}
		G_GmStg.shotinfo[k].range = (short)range;
		G_GmStg.shotinfo[k].play = (short)play;
		G_GmStg.shotinfo[k].dir = (char)(dir16 << 2);
		G_GmStg.shotinfo[k].home = G_GmStg.shotinfo[k].ix = (char)0;
		// Counted only after the slot is set up, so a failure above never changes shotcnt.
		G_GmStg.shotcnt[play] += _FudaCnt(atrno);
		return k;
	}

	/*************************************************
		発射 : 0 ホーミング, 1 貫通, 2 ボム, 3 3WAY, 4 連射
	*************************************************/
	public static void SayoFudaShot(int play)
	{
		SAYO_CTRL sp = G_Sayo[play];
		int type = G_GameInfo.ShotType[play];
		int pow = G_GameInfo.ShotPower[play, type];
		// dir_shot & 15 keeps the 16-way heading. range comes from the shot type and its power.
		int dir = sp.dir_shot & 15, range = G_ShotRange[type, pow], k, i;
		float x = sp.sayoctb.sctb[0].disp_pos.x, y = sp.sayoctb.sctb[0].disp_pos.y;

		switch (type)
		{
		case 1:
			// Power above 3 uses the other sprite: power 4 or 5 gives 85, lower power gives 84.
			_SetFuda(-1, (pow > 3) ? 85 : 84, x, y, G_ChrShotSpeed[pow, dir, 0], G_ChrShotSpeed[pow, dir, 1], dir, range, play);
			break;
		case 2:
			_SetFuda(-1, (pow > 3) ? 77 : 76, x, y, G_ChrShotSpeed[pow, dir, 0], G_ChrShotSpeed[pow, dir, 1], dir, range, play);
			break;
		case 3:
			// G_Shot3WayTbl gives three 16-way headings for the aimed direction, and each takes
			// its own speed row and slot.
			for (i = 0; i < 3; i++)
			{
				k = G_Shot3WayTbl[dir, i];
				_SetFuda(-1, 75, x, y, G_ChrShotSpeed3[pow, k, 0], G_ChrShotSpeed3[pow, k, 1], k, range, play);
			}
			break;
		case 4:
			_SetFuda(-1, 74, x, y, G_ChrShotSpeedR[pow, dir, 0], G_ChrShotSpeedR[pow, dir, 1], dir, range, play);
			break;
		default:
			// The homing talisman takes its speed row from G_ChrShotSpeedSerch rather than from
			// pow directly. It is marked for homing only when a slot was found.
			k = G_ChrShotSpeedSerch[pow];
			k = _SetFuda(-1, 73, x, y, G_ChrShotSpeed[k, dir, 0], G_ChrShotSpeed[k, dir, 1], dir, range, play);
			if (k != -1)
			{
				G_GmStg.shotinfo[k].home = (char)1;
			}
			break;
		}
	}

	// ボムの二段目 : 消えた符と同じ番号・同じ向きで
	public static void SayoFudaShot2(int g_h, float x, float y, int atr, int play)
	{
		// Uses the bomb type's power and range, and rebuilds the same slot g_h.
		int pow = G_GameInfo.ShotPower[play, 2];
		// Reads the 64-way heading stored in that slot and turns it back into 16-way.
		int dir = G_Vect64to16[G_GmStg.shotinfo[g_h].dir & 63];
		_SetFuda(g_h, atr, x, y, G_ChrShotSpeed[pow, dir, 0], G_ChrShotSpeed[pow, dir, 1], dir, G_ShotRange[2, pow], play);
	}

	// 跳ね返された符 : 近い方のプレイヤーへ向かう敵弾になる
	public static void SayoFudaShot3(int atrno, float x, float y)
	{
		_VECTOR_2D pos = new _VECTOR_2D();

		// A non-zero result means no enemy shot was made; otherwise the new shot is reached
		// through G_ShotObjCtrlLast.
		if (GlobalMembersGm_shotobj.SetShotObj(0, (short)atrno, 3, 1, x, y, 0) != 0)
		{
			return;
		}
		CHR_CTB cctb = GlobalMembersGm_shotobj.G_ShotObjCtrl[GlobalMembersGm_shotobj.G_ShotObjCtrlLast].ctb;
		// Aims from (x, y) at the nearer usable player: the 64-way target heading is reduced to
		// 16-way and uses speed row 0.
		GetSayoDispPos(ref pos, GetEffectivePlayer(x, y));
		int dir = G_Vect64to16[GetTargetDir(new CHR_HIT_POINT((int)x, (int)y), new CHR_HIT_POINT((int)pos.x, (int)pos.y)) & 63];
		for (int i = 0; i < 3; i++)
		{
			cctb.anmctb[i].cash_x = G_ChrShotSpeed[0, dir, 0];
			cctb.anmctb[i].cash_y = G_ChrShotSpeed[0, dir, 1];
		}
	}

	// mode 1 : 当たり（煙を出す）, 0 : 効かなかった, 2 : 黙って消す
	public static void SayoShotDelete(int no, int mode, int play)
	{
		CHR_CTB cctb = G_GmStg.shotinfo[no].shotctb;

		if ((cctb.status & 1) == 0)
		{
			return;
		}
		// Only mode 1 adds the smoke; modes 0 and 2 both just delete here.
		if (mode == 1)
		{
			SetSayoEfc(55, 3, cctb.sctb[0].disp_pos.x, cctb.sctb[0].disp_pos.y);
		}
		// Only counted talismans are taken off, and the count never drops below zero.
		if (_FudaCnt(cctb.atrno) != 0 && G_GmStg.shotcnt[play] > 0)
		{
			G_GmStg.shotcnt[play]--;
		}
		DelChrCtrl(ref G_GmStg.shotinfo[no].shotctb);
	}

	public static void FudaobjForceClip()
	{
		for (int k = 0; k < G_SHOTINFO_MAX; k++)
		{
			if ((G_GmStg.shotinfo[k].shotctb.status & 1) != 0)
			{
				DelChrCtrl(ref G_GmStg.shotinfo[k].shotctb);
			}
		}
		// Both counts are set to zero because every slot is now empty.
		G_GmStg.shotcnt[0] = 0;
		G_GmStg.shotcnt[1] = 0;
	}

	// ホーミング : 前方 ±45 度の的へ 1 ステップずつ曲がり、だんだん速くなる
	private static void _FudaHoming(int k)
	{
		CHR_CTB cctb = G_GmStg.shotinfo[k].shotctb;
		// The search starts from the centre of the talisman's hit rectangle.
		CHR_HIT_POINT mypos = new CHR_HIT_POINT((int)(cctb.nowhit.x + cctb.nowhit.w / 2), (int)(cctb.nowhit.y + cctb.nowhit.h / 2));
		CHR_HIT_POINT epos = new CHR_HIT_POINT(0, 0);
		int dir = G_GmStg.shotinfo[k].dir & 63, l = 0, r = 0, res;

		// The bounds 8 steps either side of the heading make the cone: 8 of 64 steps is 45
		// degrees.
		GetVectLR(dir, 64, 8, ref l, ref r);
		if (game_status_bosschk() != 0)
		{
			res = GlobalMembersGm_bossobj.HomeSerchBoss2(mypos, ref epos, l, r);
		}
		else
		{
			res = GlobalMembersGm_eneobj.HomeSerchEne2(mypos, ref epos, l, r);
		}
		// A boss or enemy found first skips the shot search. With no target at all, the talisman
		// keeps its heading and ix does not advance.
		if (res == 0 && GlobalMembersGm_shotobj.HomeSerchShot2(mypos, ref epos, l, r) == 0)
		{
			return;
		}
		// Narrowed to one step either side. SideCheck64 gives the target's side: negative turns to
		// l, positive to r, and zero keeps dir.
		GetVectLR(dir, 64, 1, ref l, ref r);
		res = SideCheck64(epos, mypos, dir);
		if (res != 0)
		{
			dir = (res < 0) ? l : r;
		}
		// ix grows by one on each steering frame, up to 7, so the speed row changes over the first
		// frames of a chase.
		int spd = G_ChrHomeShotSpdIX[G_GmStg.shotinfo[k].ix];
		if (G_GmStg.shotinfo[k].ix < 7)
		{
			G_GmStg.shotinfo[k].ix++;
		}
		G_GmStg.shotinfo[k].dir = (char)dir;
		cctb.dir = (short)G_Vect64to8[dir];
		for (int i = 0; i < 3; i++)
		{
			cctb.anmctb[i].cash_x = G_ChrCircleOfs[spd, dir, 0];
			cctb.anmctb[i].cash_y = G_ChrCircleOfs[spd, dir, 1];
		}
	}

	public static void UpdateSayoAnm12ST()
	{
		CHR_HIT_RECT scr = new CHR_HIT_RECT();

		// The screen grown by 32 on each side, giving 704x512, so a talisman is clipped only once
		// it is clear of the visible area.
		scr.x = G_GmStg.screen.x - 32;
		scr.y = G_GmStg.screen.y - 32;
		scr.w = 640 + 64;
		scr.h = 448 + 64;
		for (int k = 0; k < G_SHOTINFO_MAX; k++)
		{
			if ((G_GmStg.shotinfo[k].shotctb.status & 1) == 0) continue;
			if (G_GmStg.shotinfo[k].home != 0)
			{
				_FudaHoming(k);
			}
			// Homing steers before the animation step.
			ChrAnimeExec12(ref G_GmStg.shotinfo[k].shotctb, null);
			// Gone when its range runs out, its animation deletes it or it leaves the screen.
			if (--G_GmStg.shotinfo[k].range <= 0 || (G_GmStg.shotinfo[k].shotctb.status & 0x40) != 0 || IsHitRect(scr, G_GmStg.shotinfo[k].shotctb.nowhit) == 0)
			{
				// range counts down once per frame, so a range of 30 ends on the 30th update.
				// Deletion uses mode 2, with no smoke.
				SayoShotDelete(k, 2, G_GmStg.shotinfo[k].play);
			}
		}
	}

	public static void UpdateSayoAnm3ST()
	{
		for (int k = 0; k < G_SHOTINFO_MAX; k++)
		{
			if ((G_GmStg.shotinfo[k].shotctb.status & 1) != 0)
			{
				ChrAnimeExec3(ref G_GmStg.shotinfo[k].shotctb, null);
			}
		}
	}

	public static void UpdateSayoDispST()
	{
		for (int k = 0; k < G_SHOTINFO_MAX; k++)
		{
			if ((G_GmStg.shotinfo[k].shotctb.status & 1) != 0)
			{
				ChrAnimeResetPos(ref G_GmStg.shotinfo[k].shotctb);
				GlobalMembersGm_shadow.SetShadow(ref G_GmStg.shotinfo[k].shotctb);
				sprctb.SprDraw(ref G_GmStg.shotinfo[k].shotctb);
			}
		}
	}

	// 符と敵・ボス・敵弾
	public static void EneObjHitChkFuda()
	{
		for (int k = 0; k < G_SHOTINFO_MAX; k++)
		{
			// Every slot is copied, in use or not, so the array stays indexed by slot number.
			G_FudaHit[k] = G_GmStg.shotinfo[k].shotctb.nowhit;
		}
		if (game_status_bosschk() != 0)
		{
			GlobalMembersGm_bossobj.ChkFudaHitBoss(G_FudaHit);
		}
		else
		{
			GlobalMembersGm_eneobj.ChkFudaHitEne(G_FudaHit);
		}
		GlobalMembersGm_shotobj.ChkFudaHitShot(G_FudaHit);
	}

	// 凍った敵が砕けた : 大きさの欠片 (86..88) が他の氷を割る
	public static void SayoFreezeBomb(float x, float y, short size, int play)
	{
		// Sizes above 2 are clamped: size 3 gives shard 88. The shard stands still with heading 0
		// and has a range of 30.
		_SetFuda(-1, 86 + ((size > 2) ? 2 : size), x, y, 0, 0, 0, 30, play);
		GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CRASH);
	}

	// 氷の大きさ S,M,L,T (SAYO_BLZZ) : 最初のヒット矩形の長い辺で
	public static int GetIceBlockSize(int grpid, ushort atrno)
	{
		CHR_ATR_TBL pt = GlobalMembersGrpctrl.GetGrpAtrPT(grpid, atrno);
		// Example: a first hit rectangle 40 wide and 70 high uses 70 and gives size 2.
		int len = (pt.hit1[0].w > pt.hit1[0].h) ? pt.hit1[0].w : pt.hit1[0].h;
		return (len < 32) ? 0 : (len < 64) ? 1 : (len < 96) ? 2 : 3;
	}

	public static void GetIceBlockPos(ref CHR_CTB ctb, ref float x, ref float y)
	{
		x = ctb.nowhit.x + ctb.nowhit.w / 2;
		y = ctb.nowhit.y + ctb.nowhit.h / 2;
	}

	// 死に方 : 足元が水なら溺れ、火なら焼け、他は普通
	public static void SayoDeadPatChk(ushort grpno, ushort atrno, int play)
	{
		_VECTOR_2D pos = new _VECTOR_2D();
		GetSayoDispPos(ref pos, play);
		// Dividing by 16 gives the map cell under the player's display position.
		int floor = GlobalMembersGm_obj.GetFloorAtr((int)(pos.x / 16), (int)(pos.y / 16));
		if (floor == (int)MAP_ATTR_FLOOR.MAP_ATTR_FLOOR_WATER)
		{
			G_Sayo[play].deadtype = (int)DEADTYPE.SAYO_DEADTYPE_WATER;
		}
		else if (floor == (int)MAP_ATTR_FLOOR.MAP_ATTR_FLOOR_FIRE)
		{
			G_Sayo[play].deadtype = (int)DEADTYPE.SAYO_DEADTYPE_FIRE;
		}
		else
		{
			G_Sayo[play].deadtype = (int)DEADTYPE.SAYO_DEADTYPE_NORM;
		}
	}

	public static void SetSayoEfc(int atrno, int layer, float x, float y)
	{
		// Fills the shared G_EfcCtbSetpara before SetEfcObj reads it. The effect comes from group
		// 0, and the handle returned through dummy is not kept.
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = (short)atrno;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = layer;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = x;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = y;
		int dummy = 0;
		GlobalMembersGm_efcobj.SetEfcObj(ref dummy);
	}

	/*************************************************
		状態異常 : ウェビ（遅い）, ベトベト（撃てない）, ハート（逆操作）
	*************************************************/
	private static void _SetSayoErr(int play, int sts, int kind)
	{
		CHR_CTB_SETPARA ppara = new CHR_CTB_SETPARA();
		SAYO_CTRL sp = G_Sayo[play];

		// Clearing first means a new ailment replaces the old one along with its marker.
		SetSayoStsClear(play);
		sp.status |= sts;
		// errtime starts at 240. The marker attribute is 164 plus kind, so the heart (kind 2)
		// shows 166.
		sp.errtime = 240;
		ppara.grpno = (short)G_GameInfo.sys_grpix;
		ppara.atrno = (short)(SAYO_ERR_ATR + kind);
		ppara.dx = sp.sayoctb.sctb[0].disp_pos.x;
		ppara.dy = sp.sayoctb.sctb[0].disp_pos.y;
		ppara.layer = 4;
		ppara.hpnow = 1;
		ppara.hpmax = 1;
		// The marker goes in efcctb[1] on layer 4, at the player's sprite position.
		InitChrCtrl(ref ppara, ref sp.efcctb[1]);
	}

	public static void SetSayoWebiON(int play)
	{
		_SetSayoErr(play, SAYO_STS_SLIPERR, 0);
	}

	public static void SetSayoBetoBetoON(int play)
	{
		_SetSayoErr(play, SAYO_STS_ERROR, 1);
	}

	public static void SetSayoHeartON(int play)
	{
		_SetSayoErr(play, SAYO_STS_DIRERR, 2);
	}

	public static int ChkSayoWebi(int play)
	{
		return ((G_Sayo[play].status & SAYO_STS_SLIPERR) != 0) ? 1 : 0;
	}

	public static int ChkSayoBeto(int play)
	{
		return ((G_Sayo[play].status & SAYO_STS_ERROR) != 0) ? 1 : 0;
	}

	public static int ChkSayoError(int play)
	{
		return ((G_Sayo[play].status & (SAYO_STS_ERROR | SAYO_STS_SLIPERR | SAYO_STS_DIRERR)) != 0) ? 1 : 0;
	}

	public static void SetSayoStsClear(int play)
	{
		G_Sayo[play].status &= ~(SAYO_STS_ERROR | SAYO_STS_SLIPERR | SAYO_STS_DIRERR);
		G_Sayo[play].errtime = 0;
		DelChrCtrl(ref G_Sayo[play].efcctb[1]);
	}

	public static void SetSayoGodON(int time, int play)
	{
		// SAYO_STS_TOTO_GOD makes UpdateSayoHitChk skip contact tests; the length is stored in
		// toto_godtime.
		G_Sayo[play].status |= SAYO_STS_TOTO_GOD;
		G_Sayo[play].toto_godtime = time;
	}

	public static void SetSayoGodOFF(int play)
	{
		G_Sayo[play].status &= ~SAYO_STS_TOTO_GOD;
		G_Sayo[play].toto_godtime = 0;
	}

	public static void SetSayoToToON(int time, int play)
	{
		G_Sayo[play].status |= SAYO_STS_TOTO_EXE;
		G_Sayo[play].toto_exetime = time;
	}

	public static void SetSayoToToOFF(int play)
	{
		G_Sayo[play].status &= ~SAYO_STS_TOTO_EXE;
		G_Sayo[play].toto_exetime = 0;
	}

	/*************************************************
		スーパージャンプ
	*************************************************/
	public static int ChkSayoJumpReady(int play)
	{
		return ((G_Sayo[play].status & SAYO_STS_JUMPREADY) != 0) ? 1 : 0;
	}

	public static void ClrSayoJumpReady(int play)
	{
		// jump_cnt is reset together with the ready bit.
		G_Sayo[play].status &= ~SAYO_STS_JUMPREADY;
		G_Sayo[play].jump_cnt = 0;
	}

	// 着地 : 前方の歩ける所まで 16 ドットずつ、無ければ跳んだ所へ
	public static void SetSayukiJumpAdjust(int play)
	{
		SAYO_CTRL sp = G_Sayo[play];
		_VECTOR_2D pos = new _VECTOR_2D();

		GetChrPos(ref sp.sayoctb, ref pos);
		// Takes up to 8 steps forward while the hit rectangle still sits on blocking cells; each
		// step is the 8-way table entry times 4.
		for (int i = 0; i < 8 && _SayoMapChk(sp.sayoctb.nowhit, 0, 0, 3) != 0; i++)
		{
			pos.x += G_ChrCircleNock8[sp.dir_move, 0] * 4;
			pos.y += G_ChrCircleNock8[sp.dir_move, 1] * 4;
			SetChrPos(ref sp.sayoctb, pos);
		}
		// Still blocked after the steps: the player goes back to where the jump started.
		if (_SayoMapChk(sp.sayoctb.nowhit, 0, 0, 3) != 0)
		{
			SetChrPos(ref sp.sayoctb, sp.jump_back);
		}
	}

	/*************************************************
		パワー : ShotPower[play, 種類] 0..5
	*************************************************/
	private static void _GetShotItem(int play, int type)
	{
		// Picking up a different type switches to it and keeps that type's stored power. The same
		// type again raises power by one, capped at 5. Example: rapid at power 5 picking up rapid
		// stays at 5.
		if (G_GameInfo.ShotType[play] != type)
		{
			G_GameInfo.ShotType[play] = type;
		}
		else if (G_GameInfo.ShotPower[play, type] < 5)
		{
			G_GameInfo.ShotPower[play, type]++;
		}
		// The power display is refreshed in every case, even when nothing changed.
		GlobalMembersGm_sysobj.SetSysPow(play);
	}

	public static void GetShotKantu(int play)
	{
		_GetShotItem(play, 1);
	}

	public static void GetShotBomb(int play)
	{
		_GetShotItem(play, 2);
	}

	public static void GetShot3Way(int play)
	{
		_GetShotItem(play, 3);
	}

	public static void GetShotRapid(int play)
	{
		_GetShotItem(play, 4);
	}

	public static int GetShotPower(int play)
	{
		// Returns the power of the type currently selected.
		return G_GameInfo.ShotPower[play, G_GameInfo.ShotType[play]];
	}

	public static int GetShotPowAll(int play)
	{
		int pow = 0;
		// Sums types 0..4, so the total runs from 0 to 25.
		for (int i = 0; i < 5; i++)
		{
			pow += G_GameInfo.ShotPower[play, i];
		}
		return pow;
	}

	public static void ClrShotAllPow(int play)
	{
		for (int i = 0; i < 5; i++)
		{
			G_GameInfo.ShotPower[play, i] = 0;
		}
		GlobalMembersGm_sysobj.SetSysPow(play);
	}

	// 雪玉 : 色に関係なく 1 個
	public static void GetYukiBall(int play, int itemno)
	{
		// Capped at 999; the board is still updated at the cap.
		if (G_GameInfo.yuki_cnt[play] < 999)
		{
			G_GameInfo.yuki_cnt[play]++;
		}
		GlobalMembersGm_sysobj.SetYukiBoad(play, G_GameInfo.yuki_cnt[play]);
	}
}
