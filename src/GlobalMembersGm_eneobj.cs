/*
 * Manages the enemy objects placed in a stage map. Each placed object has a control record in
 * G_EneObjCtrl, which aliases an array held in the game's continue or restart info. While an
 * object is near the screen it also owns a slot in the 100-entry character table G_EneObjCtb.
 * SetEneObjInit fills the records from map data. ChkEneObjApr then runs a per-frame status-bit
 * state machine that spawns a character when the approach rectangle reaches an object's start
 * point, and after it vanishes decides whether it respawns, revives with a dead attribute or is
 * retired. The Update methods animate, cull, collide and draw active characters, and the Chk
 * methods turn hits from the player, cards, shots and freeze attacks into damage, kills, score,
 * items and freezing, using status bits 0x01 placed, 0x02 spawn wait, 0x04 has a character, 0x08
 * halted, 0x10 revive pending, 0x20 damage flash, 0x40 vanished, 0x80 culled after vanishing and
 * 0x100 frozen.
 */
using System;

using UnityEngine;

public static class GlobalMembersGm_eneobj
{

	/// <summary>
	/// Not allocated here: SetEneObjInit points it at an array owned by the continue or restart
	/// info, so status, HP and counters written through it stay in that info.
	/// </summary>
	public static ENEOBJ_CTRL[] G_EneObjCtrl;
	/// <summary>
	/// After SetEneObjInit this equals the map's enemy-group count, or 0 if that count is not
	/// positive; SetEneObjClear zeroes it.
	/// </summary>
	public static int G_EneObjGrpCnt;
	/// <summary>
	/// Number of leading records in use; every per-frame loop stops here, and SetEneObjInit caps it
	/// at 300.
	/// </summary>
	public static int G_EneObjCtrlCnt;


	/// <summary>
	/// A record owns slot ctbix while its 0x04 bit is set; a slot whose status is 0 is free for
	/// _SetEneChrCTB.
	/// </summary>
	public static CHR_CTB[] G_EneObjCtb = new CHR_CTB [100];

	/// <summary>
	/// Index where _SetEneChrCTB starts its scan for a free slot; _ClrEneChrCTB lowers it when it
	/// releases a slot below it, so freed slots are never skipped.
	/// </summary>
	public static int G_EneObjCtbLast;

	/// <summary>
	/// Maps the group number stored in map object info to the graphics group used for the current
	/// stage; filled by setup_eneobjgrpno.
	/// </summary>
	public static int[] G_EneObjGrpNo = new int[64];

	/// <summary>
	/// One list per stage index 0 to 7, copied into G_EneObjGrpNo; position n holds the group used
	/// for map group number n.
	/// </summary>
	private static int[] EneGrp01 = new int[] {123,113,119,122, 77,120,121, 35,118};
	private static int[] EneGrp02 = new int[] {113,119,123, 16, 20, 30,10,27,28,18,13,77,117, 35};
	private static int[] EneGrp03 = new int[] {113,116,117,119,120, 12,123, 35,114};
	private static int[] EneGrp04 = new int[] {113, 35, 77, 10,123, 18, 17, 31, 30, 13, 15,118, 16};
	private static int[] EneGrp05 = new int[] {113,123,121, 15, 12, 14,122, 18, 77,120,117, 16, 35,114, 20};
	private static int[] EneGrp06 = new int[] { 13,113,117, 18, 15,121,123, 17, 19,122, 30, 77, 35};
	private static int[] EneGrp07 = new int[] {113,114,116,119,120,122,123, 12, 35,117};
	private static int[] EneGrp08 = new int[] {117,119,116,113, 77,123,120, 18,117,122,114, 35};

	/// <summary>
	/// Copies the chosen stage's list into the front of G_EneObjGrpNo. A stage outside 0 to 7 makes
	/// the indexing throw, and entries past the list's length keep whatever an earlier stage left
	/// there.
	/// </summary>
	private static void setup_eneobjgrpno(int stage)
	{

		int[][] p = { EneGrp01, EneGrp02, EneGrp03, EneGrp04,
					EneGrp05, EneGrp06, EneGrp07, EneGrp08
				};

		Array.Copy( p[stage], G_EneObjGrpNo, p[stage].Length );
	}

	/*==========================================================*/
	/*	キャラテーブル開放										*/
	/*==========================================================*/
	public static void _ClrEneChrCTB(int ctbix)
	{

		// -1 means the record has no slot, so there is nothing to release.
		if (ctbix == -1) return;

		// Pulling the search start down keeps the forward scan in _SetEneChrCTB able to reuse this
		// slot.
		if (ctbix < G_EneObjCtbLast) G_EneObjCtbLast = ctbix;

		GlobalMembersChrctrl.DelChrCtrl(ref G_EneObjCtb[ctbix]);
	}



	
	/*==========================================================*/
	/*	キャラテーブル設定										*/
	/*==========================================================*/
	public static int _SetEneChrCTB(ref ENEOBJ_CTRL objctrl)
	{

		// Returns 0 after giving the record a slot. Returns 1 when no slot from G_EneObjCtbLast
		// upward is free, or when InitChrCtrl fails; only the first free slot is tried, because
		// the loop breaks after one attempt.
		CHR_CTB_SETPARA pt = new CHR_CTB_SETPARA();

		for (int i = G_EneObjCtbLast; i < 100; i++)
		{
			if (G_EneObjCtb[i].status != 0) continue;

			/* 設定パラメータ設定 */
			pt.grpno = (short)(G_EneObjGrpNo[objctrl.objinfo.grpno]);

			Debug.Log("_SetEneChrCTB:grpno=" + pt.grpno + " layer=" + objctrl.objinfo.layer);


			// A record with revive pending (0x10) respawns with the attribute recorded at its
			// defeat (deadatr, set by ChkEneObjApr or ChgEneAtrNo) instead of its map attribute.
			if ((objctrl.status & 0x10) != 0)
				pt.atrno = objctrl.deadatr;
			else
				pt.atrno = (short)objctrl.objinfo.atrno;

			pt.dx = objctrl.objinfo.dx;
			pt.dy = objctrl.objinfo.dy;
			pt.layer = objctrl.objinfo.layer;
			pt.local = 0;

			// For dead values 1 and 2 the character starts with the HP saved in nowhp, so damage
			// taken before it was culled carries over; other values refill to maxhp. A maxhp of -1
			// passes through as hpmax -1, which the hit routines treat as taking no damage.
			if (objctrl.objinfo.dead == 1 || objctrl.objinfo.dead == 2)
			{ /* 倒したら復活しない */
				Debug.Log("_SetEneChrCTB:DEAD 2");
				pt.hpnow = objctrl.nowhp;
				pt.hpmax = objctrl.maxhp;
			}
			else
			{ /* 倒しても暫くすると復活する */
				objctrl.nowhp = objctrl.maxhp;
				pt.hpnow = objctrl.maxhp;
				pt.hpmax = objctrl.maxhp;
				Debug.Log("_SetEneChrCTB:NORM OBJHP:"+objctrl.nowhp);
			}




			/* キャラテーブル設定 */
			if (GlobalMembersChrctrl.InitChrCtrl(ref pt, ref G_EneObjCtb[i]) == 0)
			{
				Debug.Log("_SetEneChrCTB:OK! " + i);
				// The next scan starts at the slot just taken.
				G_EneObjCtbLast = i;
				objctrl.ctbix = i;
				// gocnt counts spawns and is compared with the map's find limit when the character
				// vanishes or is culled. actcnt restarts at 0, so SetEneObjFrezz refuses to freeze
				// this character for its first 10 animation ticks.
				objctrl.gocnt++;
				objctrl.gowait = 0;
				objctrl.inttime = 0;
				objctrl.status |= 0x4;
				objctrl.actcnt = 0;
				return 0;
			}
			break;
		}

		return 1;

	}
	
	
	
	
	/*==========================================================*/
	/*	アイテム発生チェック									*/
	/*==========================================================*/
	public static void _ChkEneObjItemFind(ref ENEOBJ_CTRL objctrl)
	{
		// Called on a kill. It drops the map-specified item at the character's position; when none
		// is set, it drops item 27 if a random draw from 0 to 99 is below 30.
		Debug.Log("_ChkEneObjItemFind:item="+objctrl.objinfo.item);

		_VECTOR_2D pos = new _VECTOR_2D();

		if (objctrl.objinfo.item != 0)
		{
			GlobalMembersChrctrl.GetChrPos(ref G_EneObjCtb[objctrl.ctbix], ref pos);
			GlobalMembersGm_itemobj.SetItemObj(objctrl.objinfo.item, pos.x, pos.y);
		}
		else if (util.GetRandInt(0, 99) < 30)
		{
			GlobalMembersChrctrl.GetChrPos(ref G_EneObjCtb[objctrl.ctbix], ref pos);
			GlobalMembersGm_itemobj.SetItemObj(27, pos.x, pos.y);
		}
	}

	
	/// <summary>
	/// Scatters six items, types taken from G_BonusBallType in order, each offset by GetRandInt(0,
	/// 47) - 24 on both axes; for dx 100, a draw of 0 places an item at x 76.
	/// </summary>
	public static void _BonusBall(float dx, float dy)
	{

		float x, y;

		for (int i = 0; i < 6; i++)
		{
			x = dx - 24 + util.GetRandInt(0, 47);
			y = dy - 24 + util.GetRandInt(0, 47);
			GlobalMembersGm_itemobj.SetItemObj(GlobalMembersGm_param.G_BonusBallType[i], x, y);
		}
	}


	/*==========================================================*/
	/*	敵氷付け												*/
	/*==========================================================*/
	public static void SetEneObjFrezz(ref ENEOBJ_CTRL objctrl)
	{

		// Only a record that owns a character can freeze, and its actcnt must have reached 10;
		// UpdateEneObjAnm12 raises actcnt each tick and _SetEneChrCTB resets it.
		if ((objctrl.status & 0x04) == 0) return;

		if (objctrl.actcnt < 10) return;

		// Bit 0x100 marks the freeze. freeze counts down from 4 * 0x3c = 240 in UpdateEneObjAnm12,
		// which tests the value before decrementing, so the ice is released on the 241st call.
		objctrl.status |= 0x100;
		objctrl.freeze = 4 * 0x3c;

		// frsize is derived from the character's real group id and attribute. It selects the ice
		// effect here (attribute 80 + frsize) and the break effect in ClrEneObjFrezz (121 +
		// frsize).
		objctrl.frsize = (short)GlobalMembersGm_sayo.GetIceBlockSize(GlobalMembersGrpctrl.GetGrpNOtoID(G_EneObjCtb[objctrl.ctbix].grpno), G_EneObjCtb[objctrl.ctbix].atrno);

		float dx, dy;
		dx = dy = 0;


		GlobalMembersGm_sayo.GetIceBlockPos(ref G_EneObjCtb[objctrl.ctbix], ref dx, ref dy);

		// G_EfcCtbSetpara is shared setup data read by SetEfcObj, so every field must be written
		// before the call.
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = (short)(80 + objctrl.frsize);
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 4;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = dx;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = dy;
		// iceix stays -1 when SetEfcObj reports failure with 1, and the clear and delete paths
		// then skip the effect.
		objctrl.iceix = -1;
		if (GlobalMembersGm_efcobj.SetEfcObj(ref objctrl.iceix) == 1)
			objctrl.iceix = -1;

	}
	
	
	
	/*==========================================================*/
	/*	敵氷消へ												*/
	/*==========================================================*/
	public static void ClrEneObjFrezz(ref ENEOBJ_CTRL objctrl)
	{

		// Ends a freeze that ran out: it clears bit 1 of the character's hitchk and turns the ice
		// effect into its break variant instead of deleting it.
		objctrl.status &= ~(0x100);
		objctrl.freeze = 0;

		if (objctrl.ctbix != -1)
		{
			uint hit = 1 << 1;
			G_EneObjCtb [objctrl.ctbix].hitchk &= (ushort)~hit;
		}

		if (objctrl.iceix != -1)
		{
			GlobalMembersGm_efcobj.EfcobjChange(objctrl.iceix, 121 + objctrl.frsize);
			objctrl.iceix = -1;
		}


	}
	
	/*==========================================================*/
	/*	敵氷付け終了爆発時										*/
	/*==========================================================*/
	public static void BomEneObjFrezz(ref ENEOBJ_CTRL objctrl)
	{
		// Used when a frozen enemy is destroyed. The ice effect is deleted outright, and
		// ChkFudaHitEne then spawns SayoFreezeBomb at the hit area.
		objctrl.status &= ~(0x100);
		objctrl.freeze = 0;

		if (objctrl.iceix != -1)
		{
			GlobalMembersGm_efcobj.EfcobjDelete(objctrl.iceix);
			objctrl.iceix = -1;
		}
	}
	
	/*==========================================================*/
	/*	敵氷付け終了欠片表示しない								*/
	/*==========================================================*/
	public static void DelEneObjFrezz(ref ENEOBJ_CTRL objctrl)
	{

		// Clears the freeze exactly as BomEneObjFrezz does. The reset, clear, culling and
		// force-clip paths call it before the character slot is released.
		objctrl.status &= ~(0x100);
		objctrl.freeze = 0;

		if (objctrl.iceix != -1)
		{
			GlobalMembersGm_efcobj.EfcobjDelete(objctrl.iceix);
			objctrl.iceix = -1;
		}
	}



	/*==========================================================*/
	/*	コントロール初期化										*/
	/*==========================================================*/
	public static void SetEneObjInit(int mode)
	{
		// Mode 0 uses the game info's continue data and any other mode uses the restart data;
		// G_EneObjCtrl aliases whichever array is chosen.
		Debug.Log("SetEneObjInit:mode="+mode);

		/* オブジェクト初期化 */
		if (mode == 0)
		{
			G_EneObjCtrl = GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.ene_info;
		}
		else
		{
			G_EneObjCtrl = GlobalMembersGamemain.G_RestInfo.ene_info;
		}

		// All 300 records lose their slot index, effect index and status, including those past
		// this map's count, so the array must hold at least 300 entries.
		for (int i = 0; i < 300; i++)
		{
			G_EneObjCtrl[i].ctbix = -1;
			G_EneObjCtrl[i].iceix = -1;
			G_EneObjCtrl[i].status = 0;
		}

		G_EneObjCtrlCnt = 0;


		/* キャラテーブル初期化 */
		for (int i = 0; i < 100; i++)
		{
			// Fresh CHR_CTB objects also replace entries that SetEneObjReset or SetEneObjClear set
			// to null.
			G_EneObjCtb[i] = new CHR_CTB();
			G_EneObjCtb[i].status = 0;
		}

		G_EneObjCtbLast = 0;
		G_EneObjGrpCnt = 0;


		MAP_STGINFO info = mapdata.GetStgInfo();

		Debug.Log("SetEneObjInit:engrp_cnt="+info.engrp_cnt);

		// Leaves G_EneObjGrpCnt equal to engrp_cnt, or 0 when that count is not positive.
		for (int i = 0; i < info.engrp_cnt; i++)
		{
			G_EneObjGrpCnt++;
		}




		// The group map has to be in place before the loop below, which looks up default HP
		// through G_EneObjGrpNo.
		setup_eneobjgrpno(GlobalMembersGamemain.G_GameInfo.stage);


		Debug.Log("SetEneObjInit:enobj_cnt="+info.enobj_cnt);

		int count = info.enobj_cnt;
		// Map objects beyond 300 are dropped, matching the 300 records reset above.
		if (count > 300)
		{
			count = 300;
			Debug.Log("SetEneObjInit:##### ENEOBJECT MAXCNT OVER !!!!! #####:cnt="+count);
		}

		MAP_OBJINFO objinfo;

		for (int i = 0; i < count; i++)
		{
			objinfo = mapdata.GetEObjInfo(i);

			G_EneObjCtrl[i].objinfo = objinfo;
			Debug.Log("SetEneObjInit:0:"+i+":layer="+objinfo.layer);
			Debug.Log("SetEneObjInit:1:"+i+":layer="+G_EneObjCtrl[i].objinfo.layer);
			// stpos is a 1 by 1 rectangle at the start point; ChkEneObjApr tests it against the
			// approach rectangle to decide when to spawn.
			G_EneObjCtrl[i].stpos.x = objinfo.dx;
			G_EneObjCtrl[i].stpos.y = objinfo.dy;
			G_EneObjCtrl[i].stpos.w = 1;
			G_EneObjCtrl[i].stpos.h = 1;
			// Status exactly 1 is the idle placed state that the first branch of ChkEneObjApr
			// watches for.
			G_EneObjCtrl[i].status = 1;
			G_EneObjCtrl[i].ctbix = -1;
			G_EneObjCtrl[i].freeze = 0;
			G_EneObjCtrl[i].iceix = -1;
			G_EneObjCtrl[i].nowhp = (sbyte)objinfo.life;
			G_EneObjCtrl[i].maxhp = (sbyte)objinfo.life;

			CHR_ATR_TBL info2;

			// A life of 0 takes the default HP from the group's attribute table. The branch for
			// 255 sets both values to -1, the marker for a character that takes no damage.
			if (G_EneObjCtrl[i].nowhp == 0)
			{
				info2 = GlobalMembersGrpctrl.GetGrpAtrPT(G_EneObjGrpNo[objinfo.grpno], objinfo.atrno);
				G_EneObjCtrl[i].nowhp = info2.def_hp;
				G_EneObjCtrl[i].maxhp = info2.def_hp;
			}
			else if (G_EneObjCtrl [i].nowhp == 255)
			{
				G_EneObjCtrl [i].nowhp = -1;
				G_EneObjCtrl [i].maxhp = -1;
			}

			// On a later loop or at hell level, HP above 2 is doubled, e.g. 5 becomes 10; HP of 1
			// or 2 and the -1 marker are left alone.
			if (G_EneObjCtrl[i].maxhp != -1)
			{
				if (GlobalMembersGamemain.game_get_loop() > 0 || GlobalMembersGamemain.game_get_level() == (int)GM_LEVEL.GM_LEVEL_HELL)
				{
					if (G_EneObjCtrl[i].maxhp > 2)
					{
						G_EneObjCtrl[i].nowhp <<= 1;
						G_EneObjCtrl[i].maxhp <<= 1;
					}
				}
			}

			G_EneObjCtrl[i].gocnt = 0;
			G_EneObjCtrl[i].gowait = 0;
			G_EneObjCtrl[i].inttime = 0;
			G_EneObjCtrlCnt++;
		}

		Debug.Log("SetEneObjInit:G_EneObjCtrlCnt="+G_EneObjCtrlCnt);
	}


	/*==========================================================*/
	/*	敵コントロールリセット									*/
	/*==========================================================*/
	public static void SetEneObjReset(bool delobj)
	{
		// Deletes ice effects and drops each record's slot index but keeps statuses and the record
		// count. It then releases every character slot whose status bit 0 is set.
		int i;

		for (i = 0; i < G_EneObjCtrlCnt; i++)
		{
			DelEneObjFrezz(ref G_EneObjCtrl[i]);
			G_EneObjCtrl[i].ctbix = -1;
		}


		for (i = 0; i < 100; i++)
		{
			if ((G_EneObjCtb[i].status & 1) != 0)
			{

				GlobalMembersChrctrl.DelChrCtrl(ref G_EneObjCtb[i]);

				// With delobj set, the slot object itself is discarded; SetEneObjInit allocates
				// new ones.
				if (delobj)
					G_EneObjCtb[i] = null;
			}
		}


		G_EneObjCtbLast = 0;

	}


	/*==========================================================*/
	/*	敵コントロールクリア									*/
	/*==========================================================*/
	public static void SetEneObjClear(bool delobj)
	{
		// Works like SetEneObjReset but also empties the record list and the group count, so the
		// per-frame loops handle nothing until SetEneObjInit runs again.
		int i;

		for (i = 0; i < G_EneObjCtrlCnt; i++)
		{
			DelEneObjFrezz(ref G_EneObjCtrl[i]);
			G_EneObjCtrl[i].ctbix = -1;
			G_EneObjCtrl[i].iceix = -1;
		}


		G_EneObjCtrlCnt = 0;


		for (i = 0; i < 100; i++)
		{
			if ((G_EneObjCtb[i].status & 1) != 0) {

				GlobalMembersChrctrl.DelChrCtrl(ref G_EneObjCtb[i]);

				if (delobj)
					G_EneObjCtb[i] = null;
			}
		}

		G_EneObjCtbLast = 0;


		G_EneObjGrpCnt = 0;
	}
	
	
	/*==========================================================*/
	/*	実行ステータスクリア									*/
	/*==========================================================*/
	public static void ClrEneObjExec()
	{

		// Works on the continue info's array directly, not through G_EneObjCtrl. Each of its 300
		// records keeps only bit 0x01, so placed objects wait to be approached again and the rest
		// stay off.
		ENEOBJ_CTRL[] info = GlobalMembersGamemain.G_ContInfo.rest_info.ene_info;
		for (int i = 0; i < 300; i++)
		{
			info[i].iceix = -1;
			info[i].status &= 0x01;
			info[i].ctbix = -1;
		}


	}



	/*==========================================================*/
	/*	敵オブジェクト接近チェック								*/
	/*==========================================================*/
	public static void ChkEneObjApr()
	{
		// Runs once per frame as a status-driven state machine. The else-if order sets priority:
		// for example, a record with 0x40 set is handled as vanished even while its 0x20 damage
		// flash is still on.
		CHR_HIT_RECT aprrect;

		int i;


		CHR_HIT_RECT area = new CHR_HIT_RECT();

		// The wide area reaches 300 beyond each edge of a 640 by 448 view; with the screen at x
		// 1000 it spans x 700 to 1940. Only mapped group 31 uses it instead of the stage's
		// approach rectangle.
		area.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 300;
		area.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 300;

		area.w = 640 + 300 + 300;
		area.h = 448 + 300 + 300;


		for (i = 0; i < G_EneObjCtrlCnt; i++)
		{

			// Spawn rules are read from the map data each frame, while the dead and find checks in
			// other methods read the copy held in objinfo.
			MAP_OBJINFO info = mapdata.GetEObjInfo(i);


			if ((G_EneObjCtrl[i].status & 0x01) == 0) continue;

			// Exactly 0x01 means placed and idle: no spawn wait, no character and no revive
			// pending.
			if (G_EneObjCtrl[i].status == 0x01)
			{

				// inttime advances only when the map sets an interval. With interval 0 the test
				// inttime >= 0 always passes, so the object respawns whenever the approach
				// rectangle covers its start point.
				if (info.interval > 0) G_EneObjCtrl[i].inttime++;

				/* 再接近チェック */
				if (G_EneObjCtrl[i].gocnt == 0 || G_EneObjCtrl[i].inttime >= info.interval)
				{

					if (G_EneObjGrpNo[info.grpno] == 31)
					{
						/* サイキョースター？？？？ */
						aprrect = area;
					}
					else
					{
						aprrect = GlobalMembersGm_stgplay.G_GmStg.aprrect;
					}


					if (GlobalMembersKikimath.IsHitRect(aprrect, G_EneObjCtrl[i].stpos) != 0)
					{ /* 接近を検知した */

						// act 1 starts halted (0x08) with a spawn wait, and stays idle until
						// ChgEneObjAct clears 0x08; then gowait counts up to wait. A positive wait
						// alone only delays the spawn; otherwise the character spawns at once.
						if (info.act == 1)
						{ /* 停止状態から開始 */
							G_EneObjCtrl[i].status |= 0x08;
							G_EneObjCtrl[i].status |= 0x02;
							G_EneObjCtrl[i].gowait = 0;
						}
						else if (info.wait > 0)
						{ /* 待機状態から開始 */
							G_EneObjCtrl[i].status |= 0x02;
							G_EneObjCtrl[i].gowait = 0;
						}
						else if (_SetEneChrCTB(ref G_EneObjCtrl[i]) == 0)
						{ /* キャラコントロール設定 */
							G_EneObjCtrl[i].status |= 0x04;
						}

					}
				}
			}
			else if ((G_EneObjCtrl[i].status & 0x10) != 0)
			{ /* 復活チェック */
				// Revive needs the old slot to be freed first; culling does this and sets status
				// 0x11. Once the start point is inside the approach rectangle, _SetEneChrCTB
				// respawns the character using deadatr.
				if ((G_EneObjCtrl[i].ctbix == -1) && (GlobalMembersKikimath.IsHitRect(GlobalMembersGm_stgplay.G_GmStg.aprrect, G_EneObjCtrl[i].stpos) != 0))
				{ /* 接近を検知した */
					_SetEneChrCTB(ref G_EneObjCtrl[i]);
				}
			}
			else if ((G_EneObjCtrl[i].status & 0x40) != 0)
			{ /* 再接近探し */
				// A vanished record without a slot is retired.
				if (G_EneObjCtrl[i].ctbix == -1)
				{
					G_EneObjCtrl[i].status = 0;
				}
				else if (((G_EneObjCtb[G_EneObjCtrl[i].ctbix].status & 0x40) != 0) || ((G_EneObjCtrl[i].status & 0x80) != 0))
				{ /* 消えた */
					// Reached when the character's own status has 0x40 or culling set 0x80 on the
					// record. Both markers are cleared before the map's dead rule picks the
					// outcome.
					G_EneObjCtrl[i].status &= ~(0x40 | 0x80);

					// dead 1 keeps the slot and records the character's dead attribute under 0x10;
					// culling frees the slot later, and then the revive branch takes over.
					if (info.dead == 1)
					{ /* 倒した */
						G_EneObjCtrl[i].deadatr = G_EneObjCtb[G_EneObjCtrl[i].ctbix].dead_atr;
						G_EneObjCtrl[i].status |= 0x10;
					}
					else if (info.dead == 2)
					{ /* 倒された */
						_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
						G_EneObjCtrl[i].ctbix = -1;
						G_EneObjCtrl[i].status = 0;
					}
					else if (G_EneObjCtrl[i].gocnt < info.find || info.find == 0)
					{
						/* 再設定許可 */
						_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
						// Respawn is allowed while gocnt is below find, or always when find is 0;
						// with find 2 a second spawn is allowed, and at gocnt 2 the record is
						// retired.
						G_EneObjCtrl[i].ctbix = -1;
						G_EneObjCtrl[i].status = 1;
					}
					else
					{
						/* さよなら */
						_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
						G_EneObjCtrl[i].ctbix = -1;
						G_EneObjCtrl[i].status = 0;
					}
				}
			}
			else if ((G_EneObjCtrl[i].status & 0x20) != 0)
			{ /* ダメージ */
				// dmgtime is tested before it decrements, so a flash started at 6 lasts 7 calls.
				// Remaining values 5, 4, 1 and 0 use SetChrFlshON2, values 3 and 2 use
				// SetChrFlshON, and the seventh call turns the flash off.
				if (G_EneObjCtrl[i].dmgtime-- <= 0)
				{
					G_EneObjCtrl[i].dmgtime = 0;
					G_EneObjCtrl[i].status &= ~0x20;
					GlobalMembersChrctrl.SetChrFlshOFF(ref G_EneObjCtb[G_EneObjCtrl[i].ctbix]);

				}
				else if ((G_EneObjCtrl[i].dmgtime & 2) != 0)
				{
					GlobalMembersChrctrl.SetChrFlshON(ref G_EneObjCtb[G_EneObjCtrl[i].ctbix], 255);
				}
				else
				{
					GlobalMembersChrctrl.SetChrFlshON2(ref G_EneObjCtb[G_EneObjCtrl[i].ctbix], 0x004F5FFF);
				}
			}
			else
			{

				// Halted records skip both the spawn wait and vanish detection.
				if ((G_EneObjCtrl[i].status & 0x08) != 0) continue;

				if ((G_EneObjCtrl[i].status & 0x02) != 0)
				{ /* 再設定待ち */
					
					// gowait is compared before it increments, so a wait of 3 spawns on the fourth
					// frame.
					if (G_EneObjCtrl[i].gowait++ >= info.wait)
					{
						G_EneObjCtrl[i].gowait = 0;
						G_EneObjCtrl[i].status &= ~0x02;
						/* キャラコントロール設定 */
						_SetEneChrCTB(ref G_EneObjCtrl[i]);
					}
				}
				else if ((G_EneObjCtrl[i].status & 0x04) != 0)
				{
					// Copying the character's 0x40 onto the record hands it to the vanished branch
					// on the next frame.
					if ((G_EneObjCtrl[i].ctbix != -1) && (G_EneObjCtb[G_EneObjCtrl[i].ctbix].status & 0x40) != 0)
					{ /* 今回消えたことを検知 */
						G_EneObjCtrl[i].status |= 0x40;
					}
				}
			}
		}
	}



	/*==========================================================*/
	/*	敵オブジェクトアニメーション（8/12ドット）				*/
	/*==========================================================*/
	public static void UpdateEneObjAnm12()
	{
		// A frozen character (0x104) is not animated; its freeze counter runs instead. Otherwise
		// each animation tick also raises actcnt, which SetEneObjFrezz checks.
		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{
			if ((G_EneObjCtrl[i].status & 0x104) == 0x104)
			{
				if (G_EneObjCtrl[i].freeze-- <= 0)
					ClrEneObjFrezz(ref G_EneObjCtrl[i]);
			}
			else if ((G_EneObjCtrl[i].status & 0x04) != 0)
			{
				if (G_EneObjCtrl[i].ctbix == -1) continue;



				GlobalMembersChrctrl.ChrAnimeExec12(ref G_EneObjCtb[G_EneObjCtrl[i].ctbix], null);
				G_EneObjCtrl[i].actcnt++;
			}
		}
	}

	/*==========================================================*/
	/*	敵オブジェクトあたり判定								*/
	/*==========================================================*/
	public static void UpdateEneObjHitDel()
	{
		
		// Culls characters whose current hit rectangle no longer overlaps the stage's delete
		// rectangle, and runs map collision for layer-2 characters that are still inside it.
		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{
			if ((G_EneObjCtrl[i].status & 0x04) != 0)
			{
				if (G_EneObjCtrl[i].ctbix == -1) continue;


				int ctbix = G_EneObjCtrl[i].ctbix;


				if (GlobalMembersKikimath.IsHitRect(GlobalMembersGm_stgplay.G_GmStg.delrect, G_EneObjCtb[ctbix].nowhit) == 0)
				{ /* 画面外になった */
					DelEneObjFrezz(ref G_EneObjCtrl[i]);
					// A character already marked vanished gets 0x80 so the vanished branch of
					// ChkEneObjApr settles it; for dead 1 nothing is added here.
					if ((G_EneObjCtrl[i].status & 0x40) != 0)
					{ /* 消えた情報をクリアする＆キャラを消しておく */
						if (G_EneObjCtrl[i].objinfo.dead == 1)
						{
							/* 倒した */

						}
						else
							G_EneObjCtrl[i].status |= 0x80;
					}
					else if ((G_EneObjCtrl[i].objinfo.dead == 1) || (G_EneObjCtrl[i].objinfo.dead == 2))
					{
						// For dead 1 with revive pending, the slot is freed and status becomes
						// 0x11 for the revive branch. Otherwise the current HP is saved to nowhp,
						// so the respawned character resumes with it.
						if ((G_EneObjCtrl[i].status & 0x10) != 0)
						{
							/* 倒した */
							_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
							G_EneObjCtrl[i].ctbix = -1;
							G_EneObjCtrl[i].status = 0x01 | 0x10;/* 倒してから復活させる */
						}
						else
						{
							/* 倒された */
							G_EneObjCtrl[i].nowhp = G_EneObjCtb[ctbix].hpnow;
							_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
							G_EneObjCtrl[i].ctbix = -1;
							G_EneObjCtrl[i].status = 1;
						}
					}
					else if ((G_EneObjCtrl[i].gocnt < G_EneObjCtrl[i].objinfo.find) || (G_EneObjCtrl[i].objinfo.find == 0))
					{
						/* 再設定許可 */
						_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
						G_EneObjCtrl[i].ctbix = -1;
						G_EneObjCtrl[i].status = 1;
					}
					else
					{
						/* さよなら */
						_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
						G_EneObjCtrl[i].ctbix = -1;
						G_EneObjCtrl[i].status = 0;
					}
				}
				else
				{
					// Only layer-2 characters collide with the map.
					if (G_EneObjCtrl[i].objinfo.layer == 2) ChkMapHitEne(ref G_EneObjCtb[G_EneObjCtrl[i].ctbix]);
				}


			}
		}
	}

	/*==========================================================*/
	/*	敵オブジェクトアニメーション（３ドット）				*/
	/*==========================================================*/
	public static void UpdateEneObjAnm3()
	{
		// Runs the second animation pass with the graphics buffer of the record's mapped group;
		// frozen characters are skipped.
		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{
			if ((G_EneObjCtrl[i].status & 0x104) == 0x104) continue;

			if ((G_EneObjCtrl[i].status & 0x04) != 0)
			{
				if (G_EneObjCtrl[i].ctbix == -1) continue;


				GlobalMembersChrctrl.ChrAnimeExec3(ref G_EneObjCtb[G_EneObjCtrl[i].ctbix], chrdata.grp_buffer[G_EneObjGrpNo[G_EneObjCtrl[i].objinfo.grpno]]);
			}
		}
	}


	/// <summary>
	/// For each active character the position is reset, then the shadow is set, then the sprite is
	/// drawn.
	/// </summary>
	public static void UpdateEneObjDisp()
	{
		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{

			ENEOBJ_CTRL objctrl = G_EneObjCtrl[i];

			if ((objctrl.status & 0x04) != 0)
			{
				if (objctrl.ctbix == -1) continue;


				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_EneObjCtb[objctrl.ctbix]);


				GlobalMembersGm_shadow.SetShadow(ref G_EneObjCtb[objctrl.ctbix]);





				sprctb.SprDraw(ref G_EneObjCtb[objctrl.ctbix]);
			}
		}
	}



	/*==========================================================*/
	/*	敵存在チェック											*/
	/*==========================================================*/
	public static int ChkEneObjLive(int objno)
	{
		// Returns 1 for a record that is placed or active, and 0 when it is retired (status 0) or
		// waiting to revive (0x10).
		if (G_EneObjCtrl[objno].status == 0) return 0;

		if ((G_EneObjCtrl[objno].status & 0x10) != 0)
		{ /* 復活待ち*/
			return 0;
		}
		else
		{ /* 存在 */
			return 1;
		}

	}


	/*==========================================================*/
	/*	敵属性変更												*/
	/*==========================================================*/
	public static void ChgEneAtrNo(int objno, int atrno)
	{
		// For dead 1, the new attribute becomes the one used at revival, and 0x10 makes the record
		// count as waiting to revive. A character that is live now also switches attribute at
		// once.
		if (G_EneObjCtrl[objno].objinfo.dead == 1)
		{ /* 倒したら復活する */
			G_EneObjCtrl[objno].status |= 0x10;
			G_EneObjCtrl[objno].deadatr = (short)atrno;
			G_EneObjCtrl[objno].objinfo.dead = 1;
		}

		if ((G_EneObjCtrl[objno].status & 0x01) != 0)
		{
			if (G_EneObjCtrl[objno].ctbix == -1) return;


			GlobalMembersChrctrl.ChgChrAtr(ref G_EneObjCtb[G_EneObjCtrl[objno].ctbix], atrno);
		}
	}


	/*==========================================================*/
	/*	敵移動オン/オフ											*/
	/*==========================================================*/
	public static void ChgEneObjAct(int objno, int active)
	{
		// While 0x08 is set, ChkEneObjApr skips the spawn wait and vanish detection; clearing it
		// resumes both.
		if (active == 0)
		{ /* 移動を止める */
			G_EneObjCtrl[objno].status |= 0x08;
		}
		else
		{ /* 移動を許可する */
			G_EneObjCtrl[objno].status &= ~0x08;
		}
	}


	/*==========================================================*/
	/*	マップあたり判定（敵）									*/
	/*==========================================================*/
	public static int ChkMapHitEne(ref CHR_CTB cctb)
	{
		_VECTOR_2D pos = new _VECTOR_2D();
		int l, t, w, h, i;

		/* ヒット判定エリアを求める */


		l = (int)(cctb.nowhit.x);
		// Converts the hit rectangle to 16-pixel tile bounds, rounding the right and bottom edges
		// up: x 37 and width 20 give l = 37 >> 4 = 2 and w = (57 + 15) >> 4 = 4, so tiles 2 and 3.
		l >>= 4;
		w = (int)(cctb.nowhit.x + cctb.nowhit.w) + 15;
		w >>= 4;

		t = (int)(cctb.nowhit.y);
		t >>= 4;
		h = (int)(cctb.nowhit.y + cctb.nowhit.h) + 15;
		h >>= 4;

		/* 背景じゃなかったら終了 */
		if (cctb.layer != 2) return 0;

		/* 判定しなくていい状態の時 */
		if ((cctb.hitflg[0] & 0x0f) == 0) return 0;


		// The pattern is 1 for a character with air_f 1 and 3 otherwise. The character is pushed
		// back only when some, but not all, of the covered tiles are counted.
		if ((i = MapAtrChk(l, t, (w - l), (h - t), (byte)((cctb.air_f == 1) ? 0x01 : 0x03))) == 0) return 0;
		if (i == (w - l) * (h - t)) return 0;

		// 0x10 and 0x20 are always set together here, so both axes return to the last displayed
		// position.
		cctb.hitchk |= 0x30;

		GlobalMembersChrctrl.GetChrPos(ref cctb, ref pos);
		if ((cctb.hitchk & 0x10) != 0) pos.x = cctb.disp_last.x;
		if ((cctb.hitchk & 0x20) != 0) pos.y = cctb.disp_last.y;
		GlobalMembersChrctrl.SetChrPos(ref cctb, pos);

		return 1;
	}


	/*==========================================================*/
	/*	マップＡＴＴＲチェック									*/
	/*==========================================================*/
	public static int MapAtrChk(int sx, int sy,
		 int lx, int ly, byte pat)
	{
		// Counts the tiles in the lx by ly block starting at tile sx, sy whose low two attribute
		// bits are below pat; an empty block gives 0.
		int i, j;
		int count = 0;


		for (j = 0; j < ly; j++)
		{
			for (i = 0; i < lx; i++)
			{
				byte tile = mapdata.GetAttrByte(sx + i, sy + j);

				// a & 3	＝　判定の必要度
				if ((tile & 0x03) < pat)
				{
					count++;
				}
			}
		}

		return count;
	}


	/*==========================================================*/
	/*	マップＡＴＴＲチェック2（パターンと一致する数を返す）	*/
	/*==========================================================*/
	public static int MapAtrChk2(int sx, int sy, int lx, int ly, byte pat)
	{
		// Same scan, but counts tiles whose low two bits equal pat.
		int i, j;
		int count = 0;

		for (j = 0; j < ly; j++)
		{
			for (i = 0; i < lx; i++)
			{
				byte tile = mapdata.GetAttrByte(sx + i, sy + j);

				if ((tile & 0x03) == pat)
				{
					count++;
				}

			}
		}

		return count;
	}


	/*==========================================================*/
	/*	攻撃あたり判定											*/
	/*==========================================================*/
	public static int ChkSayoHitEne(int defflg, CHR_HIT_RECT sayohit, int play)
	{
		// Tests the player's rectangle against up to four hit areas of each active, unfrozen,
		// not-vanished enemy on layer 2 or 3. The first overlap ends the call with 1, so at most
		// one enemy is handled per call, and nothing hits while defflg is 0.
		CHR_HIT_RECT eneobjhit = new CHR_HIT_RECT();
		int hitflg, grpno;
		_VECTOR_2D pos = new _VECTOR_2D();


		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{
			if ((G_EneObjCtrl[i].status & 0x04) == 0) continue;
			if ((G_EneObjCtrl[i].status & 0x140) != 0) continue;

			/*------*/
			CHR_CTB cctb = G_EneObjCtb[G_EneObjCtrl[i].ctbix];

			if ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer == 2) || (G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer == 3))
			{
				SPR_CTB s = cctb.sctb[0];
				hitflg = (int)G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitflg[0];
				for (int j = 0; j < 4; j++)
				{
			        
			        
					// Hit areas are relative to the first sprite's hit_pos.
					eneobjhit.x = cctb.hitarea[0,j].x + s.hit_pos.x;
					eneobjhit.y = cctb.hitarea[0,j].y + s.hit_pos.y;
					eneobjhit.w = cctb.hitarea[0,j].w;
					eneobjhit.h = cctb.hitarea[0,j].h;

					// Bits 0x10 << j (bits 4 to 7) enable contact for area j.
					if ((defflg != 0) && ((hitflg & (0x010 << j)) != 0)
						&& (GlobalMembersKikimath.IsHitRect(eneobjhit, sayohit) != 0))
					{
						grpno = cctb.grpno;
						// Groups 17 and 28 skip AddSysPlayDmage. 17 calls SetSayoBetoBetoON; 28
						// clears shot power if there is any, otherwise halves the score. Both
						// knock the player back and end the call.
						if ((grpno == 17) || (grpno == 28))
						{
							if (grpno == 17)
							{
								GlobalMembersGm_sayo.SetSayoBetoBetoON(play);
							}
							else
							{
								pos.x = GlobalMembersGm_sayo.G_Sayo[play].sayoctb.sctb[0].disp_pos.x;
								pos.y = GlobalMembersGm_sayo.G_Sayo[play].sayoctb.sctb[0].disp_pos.y;
								if (GlobalMembersGm_sayo.GetShotPower(play) != 0)
								{
									GlobalMembersGm_sayo.ClrShotAllPow(play);
									GlobalMembersGm_sayo.SetSayoEfc(142, 7, pos.x, pos.y);
								}
								else
								{
									GlobalMembersGm_sysobj.HalfSysScore(play);
									GlobalMembersGm_sayo.SetSayoEfc(143, 7, pos.x, pos.y);
								}
							}
							G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitchk = 0x08; /* 相殺コウカ */
							// Knockback comes from the eight-direction table, indexed by the
							// player's move direction.
							G_EneObjCtb[G_EneObjCtrl[i].ctbix].damage_x = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move,0];
							G_EneObjCtb[G_EneObjCtrl[i].ctbix].damage_y = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move,1];
							GlobalMembersGm_sayoact.SayoActChg_Dmage(play);
							return 1;
						}
						GlobalMembersGm_sysobj.AddSysPlayDmage(play);
						if (GlobalMembersGm_sysobj.ChkSysPlayHP(play) <= 0)
						{
							GlobalMembersGm_sayo.SayoDeadPatChk(G_EneObjCtb[G_EneObjCtrl[i].ctbix].grpno, G_EneObjCtb[G_EneObjCtrl[i].ctbix].atrno, play);
							GlobalMembersGm_sayoact.SayoActChg_Dead(play);
						}
						else
						{
							// The enemy loses HP only when it is not already flashing, its hpmax
							// is not -1, and bit 0x10 << (j + 16) (bits 20 to 23) is set for this
							// area.
							if (((G_EneObjCtrl[i].status & 0x20) == 0) && (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hpmax != -1))
							{
								G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitchk = 0x08; /* 相殺コウカ */
								if ((hitflg & (0x10 << (j + 16))) != 0)
								{
									G_EneObjCtb[G_EneObjCtrl[i].ctbix].hpnow--;
									// A kill clamps HP to 0, marks 0x40 for ChkEneObjApr, counts
									// the kill, adds score and rolls for an item; a non-lethal hit
									// starts the 6-step flash.
									if (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hpnow <= 0)
									{
										G_EneObjCtrl[i].status |= 0x40;
										G_EneObjCtb[G_EneObjCtrl[i].ctbix].hpnow = 0;
										GlobalMembersGamemain.game_inc_killct(play);
										GlobalMembersGm_sysobj.AddSysScore(G_EneObjCtb[G_EneObjCtrl[i].ctbix].score, play);
										_ChkEneObjItemFind(ref G_EneObjCtrl[i]);
									}
									else
									{
										G_EneObjCtrl[i].status |= 0x20;
										G_EneObjCtrl[i].dmgtime = 6;
									}
									G_EneObjCtb[G_EneObjCtrl[i].ctbix].damage_x = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move,0];
									G_EneObjCtb[G_EneObjCtrl[i].ctbix].damage_y = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move,1];
								}
							}
							GlobalMembersGm_sayoact.SayoActChg_Dmage(play);
						}
						return 1;
					}
				}
			}

			/*------*/
		}

		return 0;
	}
	
	
	
	/*==============================================*/
	/*	攻撃あたり判定（カード）					*/
	/*	※球を消す						  			*/
	/*==============================================*/
	public static void ChkFudaHitEne(CHR_HIT_RECT[] fudahit)
	{
		// fudahit[k] is the rectangle of shotinfo[k], covering all 100 shots. For each area, the
		// first live shot that overlaps it is processed and the shot scan stops; the area loop
		// ends once a hit has set bit 2 of hitchk.
		float dx, dy;
		CHR_HIT_RECT eneobjhit = new CHR_HIT_RECT();
		SPR_CTB sctb;
		CHR_CTB cctb;
		int hitflg;
		int play;
		bool flag;

		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{
			if ((G_EneObjCtrl[i].status & 0x04) == 0) continue;


			if ((G_EneObjCtrl[i].status & 0x40) != 0) continue;


			// CHR_CTB is a reference type, so changes made through ctb land in the table entry.
			CHR_CTB ctb = G_EneObjCtb[G_EneObjCtrl[i].ctbix];

			if (ctb.layer != 2 && ctb.layer != 3) continue;

			SPR_CTB sprctb = ctb.sctb[0];

			hitflg = (int)ctb.hitflg[0];

			for (int j = 0; j < 4; j++)
			{

				// Area j takes card hits when bit 0x100 << j (bits 8 to 11) is set; when the enemy
				// is frozen, every area does.
				if (((hitflg & (0x0100 << j)) == 0) && ((G_EneObjCtrl[i].status & 256) == 0))
					continue;

				eneobjhit.x = ctb.hitarea[0,j].x + sprctb.hit_pos.x;
				eneobjhit.y = ctb.hitarea[0,j].y + sprctb.hit_pos.y;
				eneobjhit.w = ctb.hitarea[0,j].w;
				eneobjhit.h = ctb.hitarea[0,j].h;
				flag = false;

				for (int k = 0; k < 100; k++)
				{
					cctb = GlobalMembersGm_stgplay.G_GmStg.shotinfo[k].shotctb;
					// Only shots with status bit 0 set count. Attribute 86 to 88 shots pass
					// through unfrozen enemies, and attribute 129 shots pass through frozen ones.
					if ((cctb.status & 0x01) == 0) continue;

					/* 前のキャラの氷付けはスルー */
					if ((86 <= cctb.atrno && cctb.atrno <= 88) )
					{
						if ((G_EneObjCtrl[i].status & 256) == 0)
							continue;
					}

					if((cctb.atrno == 129) && ((G_EneObjCtrl[i].status & 256) != 0))
						continue;
					

					/* ヒット判定 */
					if (GlobalMembersKikimath.IsHitRect(eneobjhit, fudahit[k]) != 0)
					{
						// In one-player play, every hit is credited to player 0.
						if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
							play = 0;
						else
							play = GlobalMembersGm_stgplay.G_GmStg.shotinfo[k].play;


						// Attribute 129 does no damage; it freezes the enemy when bit 0x10000000
						// << j (bits 28 to 31) is set for the area.
						if(cctb.atrno == 129)
						{
							if((ctb.hitflg[0] & (0x10000000 << j)) != 0)
							{
								SetEneObjFrezz(ref G_EneObjCtrl[i]);
								flag = true;
							}
						}
						else if (((G_EneObjCtrl[i].status & 0x20) == 0) && (ctb.hpmax != -1))
						{ /* ミューテキじゃなかった */


							ctb.hitchk |= (1 << 2); /* 相殺コウカ */

							// Damage needs bit 0x01000000 << j (bits 24 to 27) or a frozen enemy.
							// Frozen enemies lose 4 HP and others 2, so an enemy at 5 HP dies on
							// the third normal hit or on the second hit while frozen.
							if (((hitflg & (0x01000000 << j)) != 0) || ((G_EneObjCtrl[i].status & 0x100) != 0))
							{ /* チップの判定 なら （か　氷付け状態だったら）*/
								if ((G_EneObjCtrl[i].status & 0x100) != 0)
									ctb.hpnow -= 4;
								else
									ctb.hpnow -= 2; /* ダメージ付与 */

								flag = true;

								if (ctb.hpnow <= 0)
								{

									// A frozen kill deletes the ice, sets off SayoFreezeBomb at
									// the area center and adds a combo. An unfrozen kill fires a
									// reverse shot from the center unless the group is 113.
									if ((G_EneObjCtrl[i].status & 0x100) != 0)
									{
										BomEneObjFrezz(ref G_EneObjCtrl[i]);
										dx = eneobjhit.x + eneobjhit.w / 2;
										dy = eneobjhit.y + eneobjhit.h / 2;
										GlobalMembersGm_sayo.SayoFreezeBomb(dx, dy, G_EneObjCtrl[i].frsize, play);
										GlobalMembersGm_combo.AddCombo(play, 0, ref ctb, cctb.atrno);
									}
									else
									{
										if (ctb.grpno != 113)
										{ /* リフレクトカードじゃなかった */
											dx = eneobjhit.x + eneobjhit.w / 2;
											dy = eneobjhit.y + eneobjhit.h / 2;
											GlobalMembersGm_shotobj.SetReverseShot(play, dx, dy);
										}
									}

									G_EneObjCtrl[i].status |= 0x40;
									ctb.hpnow = 0;
									GlobalMembersGamemain.game_inc_killct(play);
									GlobalMembersGm_sysobj.AddSysScore(ctb.score, play);
									_ChkEneObjItemFind(ref G_EneObjCtrl[i]);
									// Knockback on a kill follows the shot's direction, while a
									// non-lethal hit uses the player's move direction.
									ctb.damage_x = GlobalMembersGm_param.G_ChrCircleNock8[cctb.dir, 0];
									ctb.damage_y = GlobalMembersGm_param.G_ChrCircleNock8[cctb.dir, 1];
								}
								else
								{
									G_EneObjCtrl[i].status |= 0x20;
									G_EneObjCtrl[i].dmgtime = 6;
									ctb.damage_x = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 0];
									ctb.damage_y = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 1];
								}

							}
						}
						// Shots with attribute 84 to 88 are not removed by this hit. 76 and 77 are
						// replaced by a follow-up shot at their position, attribute 85 when
						// ShotPower[play, 2] exceeds 3 and 84 otherwise. Other shots are deleted
						// with flag telling whether the hit counted.
						if ((cctb.atrno < 84) || (cctb.atrno > 88))
						{
							if ((cctb.atrno == 76) || (cctb.atrno == 77))
							{
								sctb = cctb.sctb[0];
								dx = sctb.disp_pos.x;
								dy = sctb.disp_pos.y;
								GlobalMembersGm_sayo.SayoShotDelete(k, 1, play);
								if (GlobalMembersGamemain.G_GameInfo.ShotPower[play, 2] > 3)
									GlobalMembersGm_sayo.SayoFudaShot2(k, dx, dy, 85, play);
								else
									GlobalMembersGm_sayo.SayoFudaShot2(k, dx, dy, 84, play);
							}
							else
							{
								GlobalMembersGm_sayo.SayoShotDelete(k, flag?1:0, play); /* リフレクトカード */
							}
						}

						break;
					}
				}
				if ((ctb.hitchk & (1 << 2)) != 0) break;

			}


		
		}
	}







	/*==========================================================*/
	/*	敵オブジェクト完全クリップ								*/
	/*	クリップしてるオブジェクトの処理を最後まで進める		*/
	/*==========================================================*/
	public static void EneobjForceClip()
	{

		// Settles every active character as if it had just left the screen, without the map
		// collision step; vanished ones are only marked for ChkEneObjApr.
		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{
			if ((G_EneObjCtrl[i].status & 0x04) != 0)
			{
				if (G_EneObjCtrl[i].ctbix == -1) continue;

				DelEneObjFrezz(ref G_EneObjCtrl[i]);
				if ((G_EneObjCtrl[i].status & 0x40) != 0)
				{ /* 消えた情報をクリアする＆キャラを消しておく */
					if (G_EneObjCtrl[i].objinfo.dead == 1)
					{
						/* 倒した */
					}
					else
					{
						G_EneObjCtrl[i].status |= 0x80;
					}
				}
				else if ((G_EneObjCtrl[i].objinfo.dead == 1) || (G_EneObjCtrl[i].objinfo.dead == 2))
				{
					if ((G_EneObjCtrl[i].status & 0x10) != 0)
					{
						/* 倒した */
						_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
						G_EneObjCtrl[i].ctbix = -1;
						G_EneObjCtrl[i].status = 0x01 | 0x10;/* 倒してから復活させる */
					}
					else
					{
						/* 倒された */
						G_EneObjCtrl[i].nowhp = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hpnow;
						_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
						G_EneObjCtrl[i].ctbix = -1;
						G_EneObjCtrl[i].status = 1;
					}
				}
				else if ((G_EneObjCtrl[i].gocnt < G_EneObjCtrl[i].objinfo.find) || (G_EneObjCtrl[i].objinfo.find == 0))
				{
					/* 再設定許可 */
					_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
					G_EneObjCtrl[i].ctbix = -1;
					G_EneObjCtrl[i].status = 1;
				}
				else
				{
					/* さよなら */
					_ClrEneChrCTB(G_EneObjCtrl[i].ctbix);
					G_EneObjCtrl[i].ctbix = -1;
					G_EneObjCtrl[i].status = 0;
				}
			}
		}
	}
	
	
	
	/*==========================================================*/
	/*	ホーミング用敵サーチ									*/
	/*==========================================================*/
	public static int HomeSerchEne(CHR_HIT_RECT screen, ref _VECTOR_2D posi)
	{
		// Returns the index of the first record, in table order, whose first hit area overlaps
		// screen, and writes that area's center to posi; returns -1 when there is none. A target
		// needs an active, not-vanished, unfrozen character on layer 2 or 3, hpmax not -1, bit
		// 0x010 << 24 set, and a group other than 35.
		CHR_HIT_RECT hit_screen = new CHR_HIT_RECT();

		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{
			if ((G_EneObjCtrl[i].status & 0x04) == 0) continue;

			if ((G_EneObjCtrl[i].status & 0x40) != 0) continue;

			if ((G_EneObjCtrl[i].status & 0x100) != 0) continue; /* 氷付け */

			/* 普通のキャラか？ */

			if ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer != 2) && (G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer != 3))
				continue;



			/* 弱点があるか？ */

			if (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hpmax == -1) continue;

			if ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitflg[0] & (0x010 << 24)) == 0)
				continue;

			/* 揚羽は使えない */
			if (G_EneObjCtb[G_EneObjCtrl[i].ctbix].grpno == 35) continue;

			/* ヒット判定 */

			hit_screen.x = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].x + G_EneObjCtb[G_EneObjCtrl[i].ctbix].sctb[0].hit_pos.x;
			hit_screen.y = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].y + G_EneObjCtb[G_EneObjCtrl[i].ctbix].sctb[0].hit_pos.y;


			hit_screen.w = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].w;
			hit_screen.h = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].h;

			if (GlobalMembersKikimath.IsHitRect(hit_screen, screen) != 0)
			{
				// The center is the area's origin plus half its size: x 100 with width 30 gives
				// 115.
				posi.x = hit_screen.x + hit_screen.w / 2;
				posi.y = hit_screen.y + hit_screen.h / 2;


				return i;
			}
		}

		return -1;

	}
	
	
	
	/*==========================================================*/
	/*	ホーミング用チェック対象を決める						*/
	/*==========================================================*/
	public static int HomeCheckEne(CHR_HIT_RECT screen, ref _VECTOR_2D posi, int ix)
	{
		// Rechecks the single record ix with the same tests as HomeSerchEne, except the group 35
		// exclusion. Returns 1 and the area center while the record stays targetable.
		CHR_HIT_RECT hit_screen = new CHR_HIT_RECT();

		if ((G_EneObjCtrl[ix].status & 0x04) == 0) return 0;

		if ((G_EneObjCtrl[ix].status & 0x40) != 0) return 0;

		if ((G_EneObjCtrl[ix].status & 0x100) != 0) return 0; /* 氷付け */


		/* 普通のキャラか？ */

		if ((G_EneObjCtb[G_EneObjCtrl[ix].ctbix].layer != 2) && (G_EneObjCtb[G_EneObjCtrl[ix].ctbix].layer != 3))
			return 0;



		/* 弱点があるか？ */

		if (G_EneObjCtb[G_EneObjCtrl[ix].ctbix].hpmax == -1) return 0;

		if ((G_EneObjCtb[G_EneObjCtrl[ix].ctbix].hitflg[0] & (0x010 << 24)) == 0)
			return 0;


		/* ヒット判定 */

		hit_screen.x = G_EneObjCtb[G_EneObjCtrl[ix].ctbix].hitarea[0,0].x + G_EneObjCtb[G_EneObjCtrl[ix].ctbix].sctb[0].hit_pos.x;
		hit_screen.y = G_EneObjCtb[G_EneObjCtrl[ix].ctbix].hitarea[0,0].y + G_EneObjCtb[G_EneObjCtrl[ix].ctbix].sctb[0].hit_pos.y;


		hit_screen.w = G_EneObjCtb[G_EneObjCtrl[ix].ctbix].hitarea[0,0].w;
		hit_screen.h = G_EneObjCtb[G_EneObjCtrl[ix].ctbix].hitarea[0,0].h;

		if (GlobalMembersKikimath.IsHitRect(hit_screen, screen) != 0)
		{
			posi.x = hit_screen.x + hit_screen.w / 2;
			posi.y = hit_screen.y + hit_screen.h / 2;

			return 1;
		}

		return 0;

	}








	/*==========================================================*/
	/*	ぶらぞんあたり判定										*/
	/*==========================================================*/
	public static void ChkBlzzHitEne(CHR_HIT_RECT rect,
		int dir, CHR_HIT_POINT lt, CHR_HIT_POINT rt, int play)
	{
		// Applies the player's attack rectangle to each active enemy that is not frozen, flashing
		// or vanished. Area j counts when bit 0x010 << (j + 24) is set, and each enemy reacts to
		// at most one area.
		CHR_HIT_RECT eneobjhit = new CHR_HIT_RECT();
		CHR_HIT_POINT mypos = new CHR_HIT_POINT(0, 0);
		SPR_CTB sctb;
		int hitflg;

		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{
			if ((G_EneObjCtrl[i].status & 0x04) == 0) continue;

			if ((G_EneObjCtrl[i].status & 0x120) != 0) continue;

			if ((G_EneObjCtrl[i].status & 0x40) != 0) continue;

			/* 敵キャラか？ */

			if ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer != 2) && (G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer != 3))
				continue;

			/* ヒットタイプを見る */
			sctb = G_EneObjCtb[G_EneObjCtrl[i].ctbix].sctb[0];
			hitflg = (int)G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitflg[0];

			for (int j = 0; j < 4; j++)
			{
				/* ヒットタイプ分割判定？ */

				if ((hitflg & (0x010 << (j + 24))) == 0) continue;


				/* ヒット判定 */

				eneobjhit.x = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].x + sctb.hit_pos.x;
				eneobjhit.y = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].y + sctb.hit_pos.y;


				eneobjhit.w = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].w;
				eneobjhit.h = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].h;

				if (GlobalMembersKikimath.IsHitRect(eneobjhit, rect) != 0)
				{
					// With bit 0 of dir_blzz clear, any overlap hits. With it set, the area center
					// must also lie between the lt and rt edges: SideCheck64 along dir must give a
					// positive result for lt and a negative one for rt.
					if ((GlobalMembersGm_sayo.G_Sayo[play].dir_blzz & 0x01) == 0)
					{
						// Group 35 is knocked away and killed outright with 0x40, a sound, effect
						// 58 at the area center, 1001 points, game_cnt_youki and six bonus items.
						// Group 116 is only knocked away; any other group is frozen, subject to
						// SetEneObjFrezz's own checks.
						if (G_EneObjCtb[G_EneObjCtrl[i].ctbix].grpno == 35)
						{ /* 揚羽蝶 */
							G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitchk |= (1 << 1); /* 弾き飛ばし */
							G_EneObjCtb[G_EneObjCtrl[i].ctbix].hpnow = 0;
							G_EneObjCtrl[i].status |= 0x40;
							GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_TURARAHIT1);

							GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
							GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 7;
							GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
							GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = sctb.hit_pos.x + ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].x) + (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].w >> 1));
							GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = sctb.hit_pos.y + ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].y) + (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].h >> 1));
							GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 58; /* ぼよよーん*/
							int efcobj = 0;
							GlobalMembersGm_efcobj.SetEfcObj(ref efcobj);

							GlobalMembersGm_sysobj.AddSysScore(1001, play);
							GlobalMembersGamemain.game_cnt_youki();
							_BonusBall(GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx, GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy);
						}
						else if (G_EneObjCtb[G_EneObjCtrl[i].ctbix].grpno == 116)
						{
							G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitchk |= (1 << 1); /* ぼよよーんと弾き飛ばされる */
						}
						else
						{
							SetEneObjFrezz(ref G_EneObjCtrl[i]); /* 氷難付け */
						}

						break;
					}
					else
					{
						/* 前後距離チェック */
						mypos.x = (int)(sctb.hit_pos.x + ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].x) + (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].w >> 1)));
						mypos.y = (int)(sctb.hit_pos.y + ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].y) + (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].h >> 1)));

						if ((GlobalMembersKikimath.SideCheck64(mypos, lt, dir) > 0) && (GlobalMembersKikimath.SideCheck64(mypos, rt, dir) < 0))
						{
							if (G_EneObjCtb[G_EneObjCtrl[i].ctbix].grpno == 35)
							{ /* 揚羽蝶 */
								G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitchk |= (1 << 1); /* 弾き飛ばし */
								G_EneObjCtb[G_EneObjCtrl[i].ctbix].hpnow = 0;
								G_EneObjCtrl[i].status |= 0x40;
								GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_TURARAHIT1);

								GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
								GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 7;
								GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
								GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = sctb.hit_pos.x + ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].x) + (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].w >> 1));
								GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = sctb.hit_pos.y + ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].y) + (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].h >> 1));
								GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 58; /* ぼよよーん*/
								int efcobj = 0;
								GlobalMembersGm_efcobj.SetEfcObj(ref efcobj);

								GlobalMembersGm_sysobj.AddSysScore(1001, play);
								GlobalMembersGamemain.game_cnt_youki();
								_BonusBall(GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx, GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy);
							}
							else if (G_EneObjCtb[G_EneObjCtrl[i].ctbix].grpno == 116)
							{
								G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitchk |= (1 << 1); /* ぼよよーんと弾き飛ばされる */
							}
							else
							{
								SetEneObjFrezz(ref G_EneObjCtrl[i]); /* 氷付け */
							}

							/* また跳ね返る場合があるので、終了する */
							break;
						}
					}
				}
			}
		}
	}
	
	
	
	/*==========================================================*/
	/*	ふゆね・あさぎ用敵サーチ								*/
	/*==========================================================*/
	public static int HomeSerchEne2(CHR_HIT_POINT posi, ref CHR_HIT_POINT posi_e, int vec_l, int vec_r)
	{
		// Returns 1 with the center of the first enemy that meets three tests: bit 0x010 << 20 is
		// set and hpmax is not -1; its first hit area is on the 640 by 448 screen at the current
		// scroll; and its center lies between the vec_l and vec_r directions from posi. Frozen
		// enemies are not excluded here.
		CHR_HIT_RECT screen = new CHR_HIT_RECT();
		CHR_HIT_RECT hit_screen = new CHR_HIT_RECT();
		CHR_HIT_POINT mypos = new CHR_HIT_POINT(0, 0);
		SPR_CTB sctb;
		int hitflg;

		screen.x = GlobalMembersGm_stgplay.G_GmStg.screen.x;
		screen.y = GlobalMembersGm_stgplay.G_GmStg.screen.y;

		screen.w = 640;
		screen.h = 448;

		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{

			if ((G_EneObjCtrl[i].status & 0x04) == 0) continue;

			if ((G_EneObjCtrl[i].status & 0x40) != 0) continue;

			/* 普通のキャラか？ */

			if ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer != 2) && (G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer != 3))
				continue;



			/* 弱点があるか？ */

			if (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hpmax == -1) continue;

			sctb = G_EneObjCtb[G_EneObjCtrl[i].ctbix].sctb[0];

			hitflg = (int)G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitflg[0];

			if ((hitflg & (0x010 << 20)) != 0)
			{

				mypos.x = (int)(sctb.hit_pos.x + ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].x) + (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].w >> 1)));
				mypos.y = (int)(sctb.hit_pos.y + ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].y) + (G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].h >> 1)));

				/* 真ん中が左右の間にあるかチェック */

				if ((GlobalMembersKikimath.SideCheck64(mypos, posi, vec_l) > 0) && (GlobalMembersKikimath.SideCheck64(mypos, posi, vec_r) < 0))
				{

					/* ヒット判定 */

					hit_screen.x = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].x + sctb.hit_pos.x;
					hit_screen.y = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].y + sctb.hit_pos.y;


					hit_screen.w = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].w;
					hit_screen.h = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,0].h;

					if (GlobalMembersKikimath.IsHitRect(hit_screen, screen) != 0)
					{
						posi_e.x = mypos.x;
						posi_e.y = mypos.y;
						return 1;
					}
				}
			}
		}

		return 0;
	}
	
	/*==========================================================*/
	/*	２人用敵サーチ											*/
	/*==========================================================*/
	public static int GetCheckEneDir(CHR_HIT_POINT mypos, int shot_dir, int shot_ix)
	{
		// Splits shot_dir into two directions with GetVectLR, then picks one by the enemy
		// shot_ix's first-area center: vec_l when that center falls on the negative side of mypos
		// along shot_dir, vec_r otherwise. The record must own a character slot, because its ctbix
		// indexes the table directly.
		CHR_HIT_POINT posi_e = new CHR_HIT_POINT(0, 0);

		int vec_l, vec_r;

		vec_l = vec_r = 0;

		GlobalMembersKikimath.GetVectLR(shot_dir, 64, 1, ref vec_l, ref vec_r);

		posi_e.x = (int)(G_EneObjCtb[G_EneObjCtrl[shot_ix].ctbix].sctb[0].hit_pos.x + ((G_EneObjCtb[G_EneObjCtrl[shot_ix].ctbix].hitarea[0,0].x) + (G_EneObjCtb[G_EneObjCtrl[shot_ix].ctbix].hitarea[0,0].w >> 1)));
		posi_e.y = (int)(G_EneObjCtb[G_EneObjCtrl[shot_ix].ctbix].sctb[0].hit_pos.y + ((G_EneObjCtb[G_EneObjCtrl[shot_ix].ctbix].hitarea[0,0].y) + (G_EneObjCtb[G_EneObjCtrl[shot_ix].ctbix].hitarea[0,0].h >> 1)));

		if (GlobalMembersKikimath.SideCheck64(posi_e, mypos, shot_dir) < 0)
		{
			return vec_l;
		}
		else
		{
			return vec_r;
		}
	}
	
	
	/*==========================================================*/
	/*	氷付け判定												*/
	/*==========================================================*/
	public static int ChkSayoFreezeEne(CHR_HIT_RECT atkrect)
	{
		// Freezes every active, not-vanished, unfrozen enemy on layer 2 or 3, other than group 35,
		// whose area j with bit 0x010 << (j + 24) set overlaps atkrect; only one area per enemy is
		// used. Returns 1 if any enemy was hit, even when SetEneObjFrezz refuses a character
		// younger than 10 ticks.
		CHR_HIT_RECT eneobjhit = new CHR_HIT_RECT();
		int hitflg;
		int ret = 0;

		for (int i = 0; i < G_EneObjCtrlCnt; i++)
		{
			if ((G_EneObjCtrl[i].status & 0x04) == 0) continue;

			if ((G_EneObjCtrl[i].status & 0x40) != 0) continue;

			if ((G_EneObjCtrl[i].status & 0x100) != 0) continue; /* 氷付け */

			if ((G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer != 2) && (G_EneObjCtb[G_EneObjCtrl[i].ctbix].layer != 3))
				continue;

			/* 揚羽蝶に氷付けは聞かない */


			if (G_EneObjCtb[G_EneObjCtrl[i].ctbix].grpno == 35) continue;



			hitflg = (int)G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitflg[0];

			for (int j = 0; j < 4; j++)
			{

				/* 迫り氷で破壊できるかチェック */

				if ((hitflg & (0x010 << (j + 24))) != 0)
				{

					eneobjhit.x = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].x + G_EneObjCtb[G_EneObjCtrl[i].ctbix].sctb[0].hit_pos.x;
					eneobjhit.y = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].y + G_EneObjCtb[G_EneObjCtrl[i].ctbix].sctb[0].hit_pos.y;


					eneobjhit.w = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].w;
					eneobjhit.h = G_EneObjCtb[G_EneObjCtrl[i].ctbix].hitarea[0,j].h;

					/* あたっていれば、氷付け */

					if (GlobalMembersKikimath.IsHitRect(eneobjhit, atkrect) != 0)
					{
						SetEneObjFrezz(ref G_EneObjCtrl[i]);
						ret = 1;/* 1つ凍れば振り返る必要なし */
						break;
					}
				}
			}
		}
		return ret;
	}

}
