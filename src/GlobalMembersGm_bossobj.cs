/*
 * Runs one boss character at a time, kept in the shared G_BossObjCtrl, together with its on-screen
 * life gauge and a three-digit hit-point counter. SetBossObjInit allocates the character blocks,
 * SetBossObjStart builds the boss and its display, and SetBossObjExec turns on status bit 4, which
 * every update, hit and homing routine checks before it does anything. Each frame, the per-frame
 * routines handle map collision, the damage flash, the freeze, animation and drawing. The
 * collision routines take away hit points and call _BossDmageSet, which redraws the gauge and the
 * digits. Status bits mark the life cycle: 32 is a damage cooldown, 64 is dying, 128 is finished
 * and 256 is frozen.
 */
using UnityEngine;

public static class GlobalMembersGm_bossobj {

/// <summary>
/// Indexed by the type passed to SetBossPanelON, so that type must be between 0 and 7.
/// </summary>
public static int[] G_BossNameATR = new int[] {12, 3, 7, 12, 42, 13, 8, 21};


public static BOSSOBJ_CTRL G_BossObjCtrl = new BOSSOBJ_CTRL();

/// <summary>
/// Filled by UpdateBossObjAnm12 and read back by ChkMapHitBoss to undo a move into a blocked map
/// cell; it has room for 16 sprite entries.
/// </summary>
public static _VECTOR_2D[] G_BossLastPos = new _VECTOR_2D[16];

/// <summary>
/// When set, the next damaging shot in ChkFudaHitBoss drops the boss to 0 hit points, and the flag
/// then clears itself. SetBossObjStart resets it.
/// </summary>
public static bool debug_killboss_request = false;

/// <summary>
/// Builds the gauge character at its first image, 153. lifeback is set to the same value so that
/// _BossDmageSet does not rebuild the gauge until the image actually has to change.
/// </summary>
public static void _BossLifeSet() {
	var chrreq = new CHR_CTB_SETPARA();
	chrreq.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
	chrreq.atrno = 153;
	chrreq.dx = 320;
	chrreq.dy = 48;
	chrreq.layer = 9;
	chrreq.local = 1 << 20;
	chrreq.hpnow = 1;
	chrreq.hpmax = 1;
	GlobalMembersChrctrl.InitChrCtrl(ref chrreq, ref G_BossObjCtrl.ctb_life);
	G_BossObjCtrl.lifeback = 153;
}

/// <summary>
/// Does nothing unless status bit 4 is on. It picks the gauge image from dst as a share of maxhp,
/// using integer quarters. For example, with maxhp 100: 80 gives 153, 60 gives 154, 30 gives 155
/// and 10 gives 156. A value of 0 deletes the gauge and spawns effect 157 in its place.
/// </summary>
public static void _BossDmageSet(int dst) {
int c;
	var chrreq = new CHR_CTB_SETPARA();
	if ((G_BossObjCtrl.status & 4) != 0) {
		int max = G_BossObjCtrl.maxhp;
		// A value of 1 is raised to 2, the same way _SetBossLifeCT does, so the only way to reach
		// the final branch is with 0 or less.
		if (dst == 1) {
			dst = 2;
		}
		_SetBossLifeCT(dst);
		if (dst >= max / 4 * 3) {
			c = 153;
		}
		else if (dst >= max / 4 * 2) {
			c = 154;
		}
		else if (dst >= max / 4) {
			c = 155;
		}
		else if (dst > 1) {
			c = 156;
		}
		else {
			GlobalMembersChrctrl.DelChrCtrl(ref G_BossObjCtrl.ctb_life);
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 157;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 9;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 1 << 20;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = 320;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = 48;
			int ret = 0;
			GlobalMembersGm_efcobj.SetEfcObj(ref ret);
			return;
		}
		// The gauge character is deleted and rebuilt only when its image changes, not on every
		// hit.
		if (G_BossObjCtrl.lifeback != c) {
			G_BossObjCtrl.lifeback = c;
			GlobalMembersChrctrl.DelChrCtrl(ref G_BossObjCtrl.ctb_life);
			chrreq.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
			chrreq.atrno = (short)c;
			chrreq.dx = 320;
			chrreq.dy = 48;
			chrreq.layer = 9;
			chrreq.local = 1 << 20;
			chrreq.hpnow = 1;
			chrreq.hpmax = 1;
			GlobalMembersChrctrl.InitChrCtrl(ref chrreq, ref G_BossObjCtrl.ctb_life);
		}
	}
}

/// <summary>
/// Hides all three digits and then shows only the digits that are needed, centred near x 320. For
/// example, 125 uses a base of 100 and starts at x 300. The loop draws the 1 at 300 and the 2 at
/// 320, then the code after the loop draws the 5 at 340. The value 7 skips the loop and draws one
/// digit at 320. A count of 0 leaves every digit hidden.
/// </summary>
public static void _SetBossLifeCT(int cnt) {
	_VECTOR_2D posi = new _VECTOR_2D();
	int i;
	for (i = 0; i < 3; i++) {
		GlobalMembersChrctrl.ChgChrAtrOFF(ref G_BossObjCtrl.ctb_lifect[i]);
	}
	if (cnt == 1) {
		cnt = 2;
	}
	int kurai = cnt;
	int base_kurai;
	int moji_n;
	int moji_suu;
	int disp_x;
	if (kurai >= 100) {
		moji_n = 2;
		base_kurai = 100;
		disp_x = -20;
	}
	else if (kurai >= 10) {
		moji_n = 1;
		base_kurai = 10;
		disp_x = -10;
	}
	else {
		moji_n = 0;
		base_kurai = 1;
		disp_x = 0;
	}
	disp_x += 320;
	for (i = 0; moji_n > i; i++) {
		moji_suu = kurai / base_kurai;
		// The image number of each digit glyph is 10 plus the digit value.
		GlobalMembersChrctrl.ChgChrAtr(ref G_BossObjCtrl.ctb_lifect[i], 10 + moji_suu);
		posi.x = disp_x;
		posi.y = 32;
		GlobalMembersChrctrl.SetChrPos(ref G_BossObjCtrl.ctb_lifect[i], posi);
		disp_x += 20;
		// Removes the digit just drawn and moves down one place, so that after the loop kurai
		// holds only the units digit.
		kurai %= base_kurai;
		base_kurai /= 10;
	}
	// i now points at the slot right after the last digit the loop drew.
	if (cnt != 0) {
		moji_suu = kurai % 10;
		GlobalMembersChrctrl.ChgChrAtr(ref G_BossObjCtrl.ctb_lifect[i], 10 + moji_suu);
		posi.x = disp_x;
		posi.y = 32;
		GlobalMembersChrctrl.SetChrPos(ref G_BossObjCtrl.ctb_lifect[i], posi);
	}
}

/// <summary>
/// Has to run before any other routine here, because they all use these blocks directly. grpix -1
/// means no boss is loaded.
/// </summary>
public static void SetBossObjInit() {
	Debug.Log("SetBossObjInit:");
	G_BossObjCtrl.ctb_lifect = new CHR_CTB[3];
	for (int a = 0; a < G_BossObjCtrl.ctb_lifect.Length; a++) {
	    G_BossObjCtrl.ctb_lifect[a] = new CHR_CTB();
	}
	G_BossObjCtrl.ctb_life = new CHR_CTB();
	G_BossObjCtrl.ctb = new CHR_CTB();
	G_BossObjCtrl.grpix = -1;
}

/// <summary>
/// Deletes the boss, the gauge and all three digits, then marks grpix as empty again. The blocks
/// themselves stay allocated for the next SetBossObjStart.
/// </summary>
public static void SetBossObjClear() {
	Debug.Log("SetBossObjClear:");
	GlobalMembersChrctrl.DelChrCtrl(ref G_BossObjCtrl.ctb);
	GlobalMembersChrctrl.DelChrCtrl(ref G_BossObjCtrl.ctb_life);
	for (int i = 0; 3 > i; i++) {
		GlobalMembersChrctrl.DelChrCtrl(ref G_BossObjCtrl.ctb_lifect[i]);
	}
	G_BossObjCtrl.grpix = -1;
}

/// <summary>
/// The starting hit points come from def_hp in attribute 0 of the boss group. A loop count above 0,
/// or the hell level, adds 100. The boss starts with status 2 and stays inactive until
/// SetBossObjExec.
/// </summary>
public static void SetBossObjStart(float dx, float dy, int boss_grp_id) {
	Debug.Log("SetBossObjStart:");
	CHR_CTB_SETPARA chrrky = new CHR_CTB_SETPARA();
	debug_killboss_request = false;
	G_BossObjCtrl.grpix = boss_grp_id;
	CHR_ATR_TBL atr;
	atr = GlobalMembersGrpctrl.GetGrpAtrPT(G_BossObjCtrl.grpix, 0);
	int hp = atr.def_hp;
	if (GlobalMembersGamemain.game_get_loop() > 0 || GlobalMembersGamemain.game_get_level() == (int)GM_LEVEL.GM_LEVEL_HELL) {
		hp += 100;
	}
	_BossLifeSet();
	// Builds the three digit slots with image 10, the glyph for digit 0. _SetBossLifeCT then hides
	// them and shows the real count.
	for (int i = 0; i < 3; i++) {
		chrrky.grpno = 0;
		chrrky.atrno = 10;
		chrrky.dx = 320;
		chrrky.dy = 32;
		chrrky.layer = 10;
		chrrky.local = 1 << 20;
		chrrky.hpnow = 1;
		chrrky.hpmax = 1;
		GlobalMembersChrctrl.InitChrCtrl(ref chrrky, ref G_BossObjCtrl.ctb_lifect[i]);
	}
	_SetBossLifeCT(hp);
	chrrky.grpno = (short)G_BossObjCtrl.grpix;
	chrrky.atrno = 0;
	chrrky.dx = dx;
	chrrky.dy = dy;
	chrrky.layer = 2;
	chrrky.local = 0;
	chrrky.hpnow = (short)hp;
	chrrky.hpmax = (short)hp;
	// maxhp and status are set only when InitChrCtrl returns 0. Setting status to 2 replaces every
	// flag, including any left over from an earlier boss.
	if (GlobalMembersChrctrl.InitChrCtrl(ref chrrky, ref G_BossObjCtrl.ctb) == 0) {
		GlobalMembersChrctrl.ChrAnimeExec12(ref G_BossObjCtrl.ctb, null);
		GlobalMembersChrctrl.ChrAnimeExec3(ref G_BossObjCtrl.ctb, null);
		GlobalMembersChrctrl.ChrAnimeResetPos(ref G_BossObjCtrl.ctb);
		GlobalMembersGm_shadow.SetShadow(ref G_BossObjCtrl.ctb);
		G_BossObjCtrl.maxhp = hp;
		G_BossObjCtrl.status = 2;
	}
}

/// <summary>
/// Switches the boss to attribute 1 and sets status 4, which turns on updates, collision and
/// homing.
/// </summary>
public static void SetBossObjExec() {
	Debug.Log("SetBossObjExec:");
	GlobalMembersChrctrl.ChgChrAtr(ref G_BossObjCtrl.ctb, 1);
	G_BossObjCtrl.status = 4;
}

/// <summary>
/// Returns 1 only while the boss is running and hpnow is not zero.
/// </summary>
public static int ChkBossObjLive() {
	if ((G_BossObjCtrl.status & 4) != 0) {
		if (G_BossObjCtrl.ctb.hpnow == 0) {
			return 0;
		}
		else {
			return 1;
		}
	}
	else {
		return 0;
	}
}

/// <summary>
/// Returns 0 only after UpdateBossObjHitDel has set the finished bit 128.
/// </summary>
public static int ChkBossObjLive2() {
	if ((G_BossObjCtrl.status & 128) != 0) {
		return 0;
	}
	else {
		return 1;
	}
}

/// <summary>
/// Runs only while status bit 4 is on. Every saved-position slot gets the position of sprite 0.
/// </summary>
public static void UpdateBossObjAnm12() {
	if ((G_BossObjCtrl.status & 4) != 0) {
		for (int i = 0; i < G_BossObjCtrl.ctb.sprcnt; i++) {
			G_BossLastPos[i].x = G_BossObjCtrl.ctb.sctb[0].disp_pos.x;
			G_BossLastPos[i].y = G_BossObjCtrl.ctb.sctb[0].disp_pos.y;
		}
		// rev_time counts calls. When the old value is above 30, which happens on every 32nd call,
		// rev_cnt goes back to 0. This limits the ChkFudaHitBoss effect pair to 2 per cycle.
		if (G_BossObjCtrl.rev_time++ > 30) {
			G_BossObjCtrl.rev_time = 0;
			G_BossObjCtrl.rev_cnt = 0;
		}
		// While frozen, the boss animates only on calls where freeze is even, so it moves at half
		// speed. On odd calls it is tinted instead.
		if ((G_BossObjCtrl.status & 256) == 0 || (G_BossObjCtrl.freeze & 1) == 0) {
			Debug.Log("UpdateBossObjAnm12:start");
			GlobalMembersChrctrl.ChrAnimeExec12(ref G_BossObjCtrl.ctb, null);
			Debug.Log("UpdateBossObjAnm12:end");
		}
		else {
			GlobalMembersChrctrl.SetChrFlshON2(ref G_BossObjCtrl.ctb, 0xff6060u);
		}
		// The old value is compared, so a freeze of 360 lasts 361 calls. While freeze stays at 0,
		// this branch runs on every call and turns the flash off each time.
		if ((G_BossObjCtrl.freeze--) <= 0) {
			G_BossObjCtrl.freeze = 0;
			G_BossObjCtrl.status &= ~256;
			GlobalMembersChrctrl.SetChrFlshOFF(ref G_BossObjCtrl.ctb);
		}
		if ((G_BossObjCtrl.ctb_life.status & 1) != 0) {
			GlobalMembersChrctrl.ChrAnimeExec12(ref G_BossObjCtrl.ctb_life, null);
		}
		for (int i = 0; i < 3; i++) {
			if ((G_BossObjCtrl.ctb_lifect[i].status & 1) != 0) {
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_BossObjCtrl.ctb_lifect[i], null);
			}
		}
	}
}

/// <summary>
/// The map check runs first and does not depend on the status bits.
/// </summary>
public static void UpdateBossObjHitDel() {
	ChkMapHitBoss(ref G_BossObjCtrl.ctb);
	// While dying, the code waits for the character's own status bit 64, then swaps bit 64 for
	// 128, which is the value ChkBossObjLive2 reports.
	if ((G_BossObjCtrl.status & 64) != 0) {
		if ((G_BossObjCtrl.ctb.status & 64) != 0) {
			G_BossObjCtrl.status &= ~64;
			G_BossObjCtrl.status |= 128;
		}
	}
	else if ((G_BossObjCtrl.status & 32) != 0) {
		// dmgtime starts at 8, and each call tests the value after it has been decremented. Values
		// 7, 6, 3 and 2 flash blue; 5, 4, 1 and 0 use the freeze tint or a plain white flash. The
		// ninth call clears bit 32 and restores the freeze tint or turns the flash off.
		if ((G_BossObjCtrl.dmgtime--) <= 0) {
			G_BossObjCtrl.dmgtime = 0;
			G_BossObjCtrl.status &= ~32;
			if ((G_BossObjCtrl.status & 256) != 0) {
				GlobalMembersChrctrl.SetChrFlshON2(ref G_BossObjCtrl.ctb, 0xff6060u);
			}
			else {
				GlobalMembersChrctrl.SetChrFlshOFF(ref G_BossObjCtrl.ctb);
			}
		}
		else {
			if ((G_BossObjCtrl.dmgtime & 2) != 0) {
				GlobalMembersChrctrl.SetChrFlshON2(ref G_BossObjCtrl.ctb, 0x4f5fffu);
			}
			else if((G_BossObjCtrl.status & 256) != 0) {
				GlobalMembersChrctrl.SetChrFlshON2(ref G_BossObjCtrl.ctb, 0xff6060u);
			}
			else {
				GlobalMembersChrctrl.SetChrFlshON(ref G_BossObjCtrl.ctb, 255);
			}
		}
	}
}

public static void UpdateBossObjAnm3() {
	if ((G_BossObjCtrl.status & 4) != 0) {
		if ((G_BossObjCtrl.status & 256) == 0 || (G_BossObjCtrl.freeze & 1) == 0) {
			Debug.Log("UpdateBossObjAnm3:start");
			GlobalMembersChrctrl.ChrAnimeExec3(ref G_BossObjCtrl.ctb, null);
			Debug.Log("UpdateBossObjAnm3:end");
		}
		if ((G_BossObjCtrl.ctb_life.status & 1) != 0) {
			GlobalMembersChrctrl.ChrAnimeExec3(ref G_BossObjCtrl.ctb_life, null);
		}
		for (int i = 0; i < 3; i++) {
			if ((G_BossObjCtrl.ctb_lifect[i].status & 1) != 0) {
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_BossObjCtrl.ctb_lifect[i], null);
			}
		}
	}
}

public static void UpdateBossObjDisp() {
	if ((G_BossObjCtrl.status & 4) != 0) {
		GlobalMembersChrctrl.ChrAnimeResetPos(ref G_BossObjCtrl.ctb);
		sprctb.SprDraw(ref G_BossObjCtrl.ctb);
		GlobalMembersGm_shadow.SetShadow(ref G_BossObjCtrl.ctb);
		if ((G_BossObjCtrl.ctb_life.status & 1) != 0) {
			GlobalMembersChrctrl.ChrAnimeResetPos(ref G_BossObjCtrl.ctb_life);
			sprctb.SprDraw(ref G_BossObjCtrl.ctb_life);
		}
		for (int i = 0; i < 3; i++) {
			if ((G_BossObjCtrl.ctb_lifect[i].status & 1) != 0) {
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_BossObjCtrl.ctb_lifect[i]);
				sprctb.SprDraw(ref G_BossObjCtrl.ctb_lifect[i]);
			}
		}
	}
}

/// <summary>
/// Tests the player rectangle against each boss area whose contact bit, 0x10 shifted by the area
/// index, is on. This only happens when defflg is nonzero and the boss is running, not dying and on
/// layer 2 or 3. The first overlap damages the player and returns 1.
/// </summary>
public static int ChkSayoHitBoss(int defflg, CHR_HIT_RECT sayohit, int play) {
	CHR_HIT_RECT bossarea=new CHR_HIT_RECT();
	if ((G_BossObjCtrl.status & 4) == 0) {
		return 0;
	}
	if ((G_BossObjCtrl.status & 64) != 0) {
		return 0;
	}
	if (G_BossObjCtrl.ctb.layer != 2 && G_BossObjCtrl.ctb.layer != 3) {
		return 0;
	}
	int hitnow;
	for (int g_s = 0; g_s < G_BossObjCtrl.ctb.sprcnt; g_s++) {
		hitnow = (int)G_BossObjCtrl.ctb.hitflg[g_s];
		for (int g_h = 0; g_h < 4; g_h++) {
			bossarea.x = G_BossObjCtrl.ctb.hitarea[g_s,g_h].x + G_BossObjCtrl.ctb.sctb[g_s].hit_pos.x;
			bossarea.y = G_BossObjCtrl.ctb.hitarea[g_s,g_h].y + G_BossObjCtrl.ctb.sctb[g_s].hit_pos.y;
			bossarea.w = G_BossObjCtrl.ctb.hitarea[g_s,g_h].w;
			bossarea.h = G_BossObjCtrl.ctb.hitarea[g_s,g_h].h;
			if (defflg != 0 && (hitnow & (0x10 << g_h))!=0 && (GlobalMembersKikimath.IsHitRect(bossarea, sayohit)) != 0) {
				GlobalMembersGm_sysobj.AddSysPlayDmage(play);
				// If the player's hit points run out, the player dies, and the boss takes no
				// damage from this contact.
				if (GlobalMembersGm_sysobj.ChkSysPlayHP(play) <= 0) {
					GlobalMembersGm_sayo.SayoDeadPatChk(G_BossObjCtrl.ctb.grpno, G_BossObjCtrl.ctb.atrno, play);
					GlobalMembersGm_sayoact.SayoActChg_Dead(play);
					return 1;
				}
				// Outside the damage cooldown, an area that also has bit 0x100000 shifted by the
				// area index costs the boss 1 hit point. The boss then either starts dying or
				// starts an 8-call cooldown.
				if ((G_BossObjCtrl.status & 32) == 0) {
					G_BossObjCtrl.ctb.hitchk = 8;
					if ((hitnow & (0x100000 << g_h)) != 0) {
						G_BossObjCtrl.ctb.hpnow--;
						if (G_BossObjCtrl.ctb.hpnow <= 0) {
							G_BossObjCtrl.ctb.hpnow = 0;
							G_BossObjCtrl.status |= 64;
							GlobalMembersGamemain.game_inc_killct(play);
							GlobalMembersGm_sysobj.AddSysScore(G_BossObjCtrl.ctb.score, play);
						}
						else {
							G_BossObjCtrl.status |= 32;
							G_BossObjCtrl.dmgtime = 8;
						}
						_BossDmageSet(G_BossObjCtrl.ctb.hpnow);
					}
				}
				GlobalMembersGm_sayoact.SayoActChg_Dmage(play);
				return 1;
			}
		}
	}
	return 0;
}

/// <summary>
/// Checks every active shot in the 100 slots of shotinfo against each boss area whose collision
/// bit, 0x100 shifted by the area index, is on. fudahit is indexed by the same slot numbers, so it
/// needs at least 100 entries.
/// </summary>
public static void ChkFudaHitBoss(CHR_HIT_RECT[] fudahit) {
	CHR_HIT_RECT bossarea=new CHR_HIT_RECT();
	if ((G_BossObjCtrl.status & 4) == 0) {
		return;
	}
	if ((G_BossObjCtrl.status & 64) != 0) {
		return;
	}
	if (G_BossObjCtrl.ctb.layer != 2 && G_BossObjCtrl.ctb.layer != 3) {
		return;
	}
	for (int g_s = 0; g_s < G_BossObjCtrl.ctb.sprcnt; g_s++) {
		int atarishi;
		int play;
		int hitnow = (int)G_BossObjCtrl.ctb.hitflg[g_s];
		for (int area = 0; area < 4; area++) {
			if ((hitnow & (0x100 << area)) == 0) {
				continue;
			}
			bossarea.x = G_BossObjCtrl.ctb.hitarea[g_s,area].x + G_BossObjCtrl.ctb.sctb[g_s].hit_pos.x;
			bossarea.y = G_BossObjCtrl.ctb.hitarea[g_s,area].y + G_BossObjCtrl.ctb.sctb[g_s].hit_pos.y;
			bossarea.w = G_BossObjCtrl.ctb.hitarea[g_s,area].w;
			bossarea.h = G_BossObjCtrl.ctb.hitarea[g_s,area].h;
			for (int g_h = 0; g_h < 100; g_h++) {
				atarishi = 0;
				if ((GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.status & 1) == 0) {
					continue;
				}
				if ((GlobalMembersKikimath.IsHitRect(bossarea, fudahit[g_h])) != 0) {
					// In a one-player game, all credit goes to player 0. Otherwise it goes to the
					// player who owns the shot.
					if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) {
						play = 0;
					}
					else {
						play = GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].play;
					}
					// During the cooldown a shot still collides and is still removed below, but it
					// does no damage and does not update the hit counters.
					if ((G_BossObjCtrl.status & 32) == 0) {
						G_BossObjCtrl.ctb.hitchk |= 4;
						// Each sprite has three entries in anmctb, and the third one counts shot
						// hits.
						G_BossObjCtrl.ctb.anmctb[g_s * 3 + 2].shot_cnt++;
						// Only areas with the damage bit, 0x1000000 shifted by the area index,
						// take hit points: 4 per shot while frozen and 2 otherwise. After the
						// first damaging hit, bit 32 is set, so later overlaps in the same call do
						// no damage.
						if ((hitnow & (0x1000000 << area)) != 0) {
							if ((G_BossObjCtrl.status & 256) != 0) {
								G_BossObjCtrl.ctb.hpnow -= 4;
							}
							else {
								G_BossObjCtrl.ctb.hpnow -= 2;
							}
							if (debug_killboss_request) {
								G_BossObjCtrl.ctb.hpnow = 0;
								debug_killboss_request = false;
							}
							atarishi = 1;
							// A killing shot ends the whole scan at once, so no other shot is
							// checked in this call.
							if (G_BossObjCtrl.ctb.hpnow <= 0) {
								G_BossObjCtrl.status |= 64;
								G_BossObjCtrl.ctb.hpnow = 0;
								GlobalMembersGamemain.game_inc_killct(play);
								GlobalMembersGm_sysobj.AddSysScore(G_BossObjCtrl.ctb.score, play);
								GlobalMembersGm_sayo.SayoShotDelete(g_h, atarishi, play);
								_BossDmageSet(G_BossObjCtrl.ctb.hpnow);
								return;
							}
							else {
								G_BossObjCtrl.status |= 32;
								G_BossObjCtrl.dmgtime = 8;
							}
							_BossDmageSet(G_BossObjCtrl.ctb.hpnow);
						}
						else {
							// For boss groups 104 and 112, a hit on an area other than 0 that has
							// no damage bit spawns effect 23 at the shot and effect 2 at a free
							// screen position. This happens at most twice per rev_time cycle and
							// not for shot image 129. atarishi 2 is then passed to SayoShotDelete.
							if (GetBossGrpID() == 104 || GetBossGrpID() == 112) {
								if (area != 0 && G_BossObjCtrl.rev_cnt < 2) {
									if (GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.atrno != 129) {
										G_BossObjCtrl.rev_cnt++;
										float greset_x = GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.sctb[0].disp_pos.x;
										float greset_y = GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.sctb[0].disp_pos.y;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = (short)G_BossObjCtrl.grpix;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 23;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 3;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = greset_x;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = greset_y - 1;
										int ret = 0;
										GlobalMembersGm_efcobj.SetEfcObj(ref ret);
										GlobalMembersChrctrl.GetScreenFreePos(ref greset_x, ref greset_y, 0);
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = (short)G_BossObjCtrl.grpix;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 2;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 3;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = greset_x;
										GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = greset_y;
										ret = 0;
										GlobalMembersGm_efcobj.SetEfcObj(ref ret);
										atarishi = 2;
									}
								}
							}
						}
					}
					// Shots with images 84 to 88 are not removed and can hit later areas in the
					// same scan. Images 76 and 77 are swapped in the same slot for image 85, or
					// for 84 when the third power value is 3 or less. All other shots are deleted
					// with atarishi: 0 for no damage, 1 for damage, 2 for the effect case.
					if (GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.atrno < 84 || GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.atrno > 88) {
						if (GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.atrno == 76 || GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.atrno == 77) {
							float k_x = GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.sctb[0].disp_pos.x;
							float k_y = GlobalMembersGm_stgplay.G_GmStg.shotinfo[g_h].shotctb.sctb[0].disp_pos.y;
							GlobalMembersGm_sayo.SayoShotDelete(g_h, 1, play);
							if (GlobalMembersGamemain.G_GameInfo.ShotPower[play, 2] > 3) {
								GlobalMembersGm_sayo.SayoFudaShot2(g_h, k_x, k_y, 85, play);
							}
							else {
								GlobalMembersGm_sayo.SayoFudaShot2(g_h, k_x, k_y, 84, play);
							}
						}
						else {
							GlobalMembersGm_sayo.SayoShotDelete(g_h, atarishi, play);
						}
					}
				}
			}
		}
	}
}

/// <summary>
/// Turns hit area 0 of each sprite into map cells of 16 units. Adding 15 makes the right and bottom
/// edges round up. For example, x 100 and width 40 give cells 6 to 155&gt;&gt;4, which is 9, so the
/// width passed is 3.
/// </summary>
public static int ChkMapHitBoss(ref CHR_CTB cctb) {
	int pixel_xL, pixel_yT;
	int pixel_xR, pixel_yB;
	int s;
	for (s = 0; s < cctb.sprcnt; s++) {
		pixel_xL = (int)(cctb.sctb[s].hit_pos.x + cctb.hitarea[s,0].x);
		pixel_xR = pixel_xL + cctb.hitarea[s,0].w + 15;
		pixel_xL >>= 4;
		pixel_xR >>= 4;	//　ドット単位に
		pixel_yT = (int)(cctb.sctb[s].hit_pos.y + cctb.hitarea[s,0].y);
		pixel_yB = pixel_yT + cctb.hitarea[s,0].h + 15;
		pixel_yT >>= 4;
		pixel_yB >>= 4;	//　ドット単位に
		// Sprites whose low four hit-flag bits are all zero are skipped. The bounds computed above
		// are not used for them.
		if (cctb.hitflg[s] % 0x10 == 0) {
			continue;
		}
		// The map check uses mode 1 for a character with air_f set to 1 and mode 3 otherwise. A
		// hit sets hitchk bits 16 and 32 and moves sprite 0 back to the position saved by
		// UpdateBossObjAnm12.
		if ((GlobalMembersGm_eneobj.MapAtrChk(pixel_xL, pixel_yT, pixel_xR - pixel_xL, pixel_yB - pixel_yT, (byte)(cctb.air_f == 1 ? 1 : 3))) != 0) {
			cctb.hitchk |= 48;
			// This reuses s, so the outer loop does not resume. The method returns right after.
			for (s = 0; s < cctb.sprcnt; s++) {
				cctb.sctb[0].disp_pos.x = G_BossLastPos[s].x;
				cctb.sctb[0].disp_pos.y = G_BossLastPos[s].y;
			}
			return 1;
		}
	}
	return 0;
}

public static void GetBossObjPos(ref _VECTOR_2D pos) {
	GlobalMembersChrctrl.GetChrPos(ref G_BossObjCtrl.ctb, ref pos);
}

/// <summary>
/// Reads the group id kept by the event code, not G_BossObjCtrl.grpix.
/// </summary>
public static int GetBossGrpID() {
	return GlobalMembersGm_event.boss_grp_id;
}

/// <summary>
/// Spawns the name panel as an effect from the boss group, at x 320 and y 224.
/// </summary>
public static void SetBossPanelON(int type) {
	GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = (short)G_BossObjCtrl.grpix;
	GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = (short)G_BossNameATR[type];
	GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 9;
	GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 1 << 20;
	GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = 320;
	GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = 224;
	int ret = 0;
	GlobalMembersGm_efcobj.SetEfcObj(ref ret);
}

/// <summary>
/// Looks for the first area with the targetable bit, 0x10000000 shifted by the area index, that
/// overlaps screen. It writes that area's centre to posi. For example, x 100 and w 40 give a centre
/// x of 120.
/// </summary>
public static int HomeSerchBoss(CHR_HIT_RECT screen, ref _VECTOR_2D posi) {
	CHR_HIT_RECT bossarea=new CHR_HIT_RECT();
	if ((G_BossObjCtrl.status & 4) == 0) {
		return 0;
	}
	if ((G_BossObjCtrl.status & 64) != 0) {
		return 0;
	}
	for (int g_s = 0; g_s < G_BossObjCtrl.ctb.sprcnt; g_s++) {
		int hitnow = (int)G_BossObjCtrl.ctb.hitflg[g_s];
		for (int area = 0; area < 4; area++) {
			if ((hitnow & (0x10000000 << area)) == 0) {
				continue;
			}
			bossarea.x = G_BossObjCtrl.ctb.hitarea[g_s,area].x + G_BossObjCtrl.ctb.sctb[g_s].hit_pos.x;
			bossarea.y = G_BossObjCtrl.ctb.hitarea[g_s,area].y + G_BossObjCtrl.ctb.sctb[g_s].hit_pos.y;
			bossarea.w = G_BossObjCtrl.ctb.hitarea[g_s,area].w;
			bossarea.h = G_BossObjCtrl.ctb.hitarea[g_s,area].h;
			if ((GlobalMembersKikimath.IsHitRect(bossarea, screen)) != 0) {
				posi.x = bossarea.x + bossarea.w / 2f;
				posi.y = bossarea.y + bossarea.h / 2f;
				return 1;
			}
		}
	}
	return 0;
}

/// <summary>
/// Returns early while frozen, so a running freeze cannot be renewed here. If bit 0 of the player's
/// dir_blzz is clear, any overlap freezes the boss for 360 calls. Otherwise the area's centre also
/// has to lie between the lines through lt and rt along dir.
/// </summary>
public static void ChkBlzzHitBoss(CHR_HIT_RECT rect, int dir, CHR_HIT_POINT lt, CHR_HIT_POINT rt, int play) {
	CHR_HIT_POINT chrea = new CHR_HIT_POINT(0,0);
	CHR_HIT_RECT bossarea=new CHR_HIT_RECT();
	if ((G_BossObjCtrl.status & 4) == 0) {
		return;
	}
	if ((G_BossObjCtrl.status & 64) != 0) {
		return;
	}
	if ((G_BossObjCtrl.status & 256) != 0) {
		return;
	}
	CHR_ATR_SQUARE clean;
	for (int g_s = 0; g_s < G_BossObjCtrl.ctb.sprcnt; g_s++) {
		int hitnow = (int)G_BossObjCtrl.ctb.hitflg[g_s];
		for (int area = 0; area < 4; area++) {
			if ((hitnow & (0x10000000 << area)) == 0) {
				continue;
			}
			bossarea.x = G_BossObjCtrl.ctb.hitarea[g_s,area].x + G_BossObjCtrl.ctb.sctb[g_s].hit_pos.x;
			bossarea.y = G_BossObjCtrl.ctb.hitarea[g_s,area].y + G_BossObjCtrl.ctb.sctb[g_s].hit_pos.y;
			bossarea.w = G_BossObjCtrl.ctb.hitarea[g_s,area].w;
			bossarea.h = G_BossObjCtrl.ctb.hitarea[g_s,area].h;
			if ((GlobalMembersKikimath.IsHitRect(bossarea, rect)) != 0) {
				if ((GlobalMembersGm_sayo.G_Sayo[play].dir_blzz & 1) == 0) {
					G_BossObjCtrl.ctb.hitchk |= 2;
					G_BossObjCtrl.status |= 256;
					G_BossObjCtrl.freeze = 360;
					return;
				}
				else {
					clean=G_BossObjCtrl.ctb.hitarea[g_s,area];
					chrea.x = (int)(G_BossObjCtrl.ctb.sctb[g_s].hit_pos.x + (clean.x + (clean.w >> 1)));
					chrea.y = (int)(G_BossObjCtrl.ctb.sctb[g_s].hit_pos.y + (clean.y + (clean.h >> 1)));
					if (GlobalMembersKikimath.SideCheck64(chrea, lt, dir) > 0 && GlobalMembersKikimath.SideCheck64(chrea, rt, dir) < 0) {
						G_BossObjCtrl.ctb.hitchk |= 2;
						G_BossObjCtrl.status |= 256;
						G_BossObjCtrl.freeze = 360;
						return;
					}
				}
			}
		}
	}
}

/// <summary>
/// Uses the damage-area bit. It returns the centre of the first area that lies inside the wedge
/// from posi between the directions vec_l and vec_r, judged by the signs from SideCheck64.
/// </summary>
public static int HomeSerchBoss2(CHR_HIT_POINT posi, ref CHR_HIT_POINT posi_e, int vec_l, int vec_r) {
	CHR_HIT_POINT chrea = new CHR_HIT_POINT(0,0); 
	if ((G_BossObjCtrl.status & 4) == 0) {
		Debug.Log("BOSS NOT EXEC");
		return 0;
	}
	if ((G_BossObjCtrl.status & 64) != 0) {
		Debug.Log("BOSS DYING");
		return 0;
	}
	for (int g_s = 0; g_s < G_BossObjCtrl.ctb.sprcnt; g_s++) {
		int hitnow = (int)G_BossObjCtrl.ctb.hitflg[g_s];

		for (int area = 0; area < 4; area++) {
			if ((hitnow & (0x1000000 << area)) == 0) {
				continue;
			}
			CHR_ATR_SQUARE clean = G_BossObjCtrl.ctb.hitarea[g_s,area];
			chrea.x = (int)(G_BossObjCtrl.ctb.sctb[g_s].hit_pos.x + (clean.x + (clean.w >> 1)));
			chrea.y = (int)(G_BossObjCtrl.ctb.sctb[g_s].hit_pos.y + (clean.y + (clean.h >> 1)));
			if (GlobalMembersKikimath.SideCheck64(chrea, posi, vec_l) > 0 && GlobalMembersKikimath.SideCheck64(chrea, posi, vec_r) < 0) {
				posi_e.x = chrea.x;
				posi_e.y = chrea.y;
				return 1;
			}
		}
	}
	return 0;
}

/// <summary>
/// Returns 1 if sprite ix has at least one damage-area bit set.
/// </summary>
public static int HomeCheckBoss2(int ix) {
	if ((G_BossObjCtrl.status & 4) == 0) {
		return 0;
	}
	if ((G_BossObjCtrl.status & 64) != 0) {
		return 0;
	}
	int i;
	int hitnow = (int)G_BossObjCtrl.ctb.hitflg[ix];
	for (i = 0; i < 4; i++) {
		if ((hitnow & (0x1000000 << i)) != 0) {
			return 1;
		}
	}
	return 0;
}

/// <summary>
/// Only the first damage area of sprite shot_ix is checked. If its centre is on the negative side
/// of the line from mypos along shot_dir, it returns the left direction from GetVectLR, and
/// otherwise the right one. With no damage area, shot_dir comes back unchanged. This method does
/// not check the status bits.
/// </summary>
public static int GetCheckBossDir(CHR_HIT_POINT mypos, int shot_dir, int shot_ix) {
	CHR_HIT_POINT chrea = new CHR_HIT_POINT(0,0);
	int j;
	int l_vec = 0;
	int r_vec = 0;
	GlobalMembersKikimath.GetVectLR(shot_dir, 64, 1, ref l_vec, ref r_vec);
	CHR_CTB ctb = G_BossObjCtrl.ctb;
	SPR_CTB sctb;
	CHR_ATR_SQUARE rea_d;
	sctb = ctb.sctb[shot_ix];
	int hitnow = (int)ctb.hitflg[shot_ix];
	for (j = 0; j < 4; j++) {
		if ((hitnow & (0x1000000 << j)) != 0) {
			rea_d = ctb.hitarea[shot_ix,j];
			chrea.x = (int)(sctb.hit_pos.x + (rea_d.x + (rea_d.w >> 1)));
			chrea.y = (int)(sctb.hit_pos.y + (rea_d.y + (rea_d.h >> 1)));
			if (GlobalMembersKikimath.SideCheck64(chrea, mypos, shot_dir) < 0) {
				return l_vec;
			}
			else {
				return r_vec;
			}
		}
	}
	return shot_dir;
}

/// <summary>
/// A hit on any targetable area sets the freeze bit with a count of 60. Unlike ChkBlzzHitBoss, this
/// also runs while frozen and replaces whatever count is left.
/// </summary>
public static int ChkTotoHitBoss(CHR_HIT_RECT totohit) {
	CHR_HIT_RECT bossarea=new CHR_HIT_RECT();
	if ((G_BossObjCtrl.status & 4) == 0) {
		return 0;
	}
	if ((G_BossObjCtrl.status & 64) != 0) {
		return 0;
	}
	int k;
	SPR_CTB sctb;
	CHR_CTB ctb = G_BossObjCtrl.ctb;
	if (ctb.layer != 2 && ctb.layer != 3) {
		return 0;
	}
	for (k = 0; k < ctb.sprcnt; k++) {
		sctb = ctb.sctb[k];
		int hitnow = (int)ctb.hitflg[k];
		for (int area = 0; area < 4; area++) {
			bossarea.x = ctb.hitarea[k,area].x + sctb.hit_pos.x;
			bossarea.y = ctb.hitarea[k,area].y + sctb.hit_pos.y;
			bossarea.w = ctb.hitarea[k,area].w;
			bossarea.h = ctb.hitarea[k,area].h;
			if ((hitnow & (0x10000000 << area)) != 0 && (GlobalMembersKikimath.IsHitRect(bossarea, totohit)) != 0) {
				ctb.hitchk |= 2;
				G_BossObjCtrl.status |= 256;
				G_BossObjCtrl.freeze = 60;
				return 1;
			}
		}
	}
	return 0;
}

} // end of class GlobalMembersGm_bossobj
