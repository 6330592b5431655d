/*
 * Keeps the stage's background map objects (up to 512 placed objects plus up to 50 separately
 * spawned "father" objects) and lends them character slots from a shared pool of 150 CHR_CTB
 * entries. SetMapObjInit loads the stage list and works out each object's visibility rectangle.
 * Each frame, ChkMapObjApr spawns a slot for any object whose rectangle meets the area around the
 * screen. The animation and draw passes then run on every object with status bit 4, and
 * UpdateMapObjHitDel frees slots for objects that leave the area or are destroyed. Status bits
 * used here: 1 placed, 2 waiting, 4 holds a slot in ctbix, 8 set by ChgMapObjAct when inactive, 16
 * destroyed.
 */
using UnityEngine;

public static class GlobalMembersGm_mapobj
{


	/// <summary>
	/// Slot pool shared by map objects and fathers. An entry with status 0 is free, and ctbix
	/// values index into this array.
	/// </summary>
	public static CHR_CTB[] G_MapObjCtb = new CHR_CTB[150];
	/// <summary>
	/// One entry per placed object, indexed by object number. Only the first G_MapObjCtrlCnt
	/// entries are walked each frame.
	/// </summary>
	public static MAPOBJ_CTRL[] G_MapObjCtrl = new MAPOBJ_CTRL[512];
	public static MAPOBJ_CTRL[] G_MapFatherCtrl = new MAPOBJ_CTRL[50];
	public static int G_MapObjCtrlCnt = 0;

	/// <summary>
	/// Where the free-slot search starts. Allocation moves it to the slot just taken, and every
	/// free lowers it to the freed index, so no free slot below it is skipped.
	/// </summary>
	public static int G_MapObjCtbLast = 0;

	/// <summary>
	/// Rows are indexed by stage (0 to 7), and the column is 1 in GM_MODE_TIME and 0 otherwise, so
	/// the stage must stay inside these eight rows.
	/// </summary>
	public static int[,] G_MapObjGrpNo = {{81,127},{82,127},{83,127},{84,127},{85,127},{86,127},{87,127},{88,127}};
	public static int G_MapObjGrpCnt = 10;

	/// <summary>
	/// Returns 0 after binding the first free slot at or above G_MapObjCtbLast to objctrl, setting
	/// ctbix and status bit 4. Returns 1 when no slot is free, and also when InitChrCtrl fails on
	/// the first free slot, because no later slot is tried.
	/// </summary>
	public static int _SetMapChrCTB(ref MAPOBJ_CTRL objctrl)
	{
		CHR_CTB_SETPARA setpara = new CHR_CTB_SETPARA();

		int i = G_MapObjCtbLast;
		for (; i < 150; i++)
		{
			if (GlobalMembersGm_mapobj.G_MapObjCtb[i].status != 0)
			{
				continue;
			}

			setpara.grpno = (short)GlobalMembersGm_mapobj.G_MapObjGrpNo[GlobalMembersGamemain.G_GameInfo.stage,(GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME ? 1 : 0)]; // 共通に変更
			if ((objctrl.status & 16) != 0) //破壊されていたら破壊後の画像に
			{
				setpara.atrno = objctrl.deadatr;
			}
			else
			{
				setpara.atrno = (short)objctrl.objinfo.atrno;
			}

			setpara.dx = objctrl.objinfo.dx;
			setpara.dy = objctrl.objinfo.dy;

			setpara.layer = objctrl.objinfo.layer;
			setpara.local = 0;
			setpara.hpnow = objctrl.nowhp;
			// hpmax is also taken from nowhp, so a freshly spawned object starts at full health
			// relative to its current value.
			setpara.hpmax = objctrl.nowhp; // mapobj で該当する値がない

			//柱のたて穴のレイヤーを2にする
			if (setpara.grpno == 87 && setpara.atrno >= 36 && setpara.atrno <= 41)
			{
				Debug.Log("_SetMapChrCTB:layer=" + setpara.layer);
				setpara.layer = 2;
				Debug.Log("_SetMapChrCTB:layer=" + setpara.layer);
			}


			if (GlobalMembersChrctrl.InitChrCtrl(ref setpara, ref GlobalMembersGm_mapobj.G_MapObjCtb[i]) == 0)
			{
				G_MapObjCtbLast = i;
				objctrl.ctbix = (short)i;
				objctrl.status |= 4;
				return 0;
			}
			else
			{
				return 1;
			}
		}
		return 1;
	}

	/// <summary>
	/// Spawns a slot only long enough to read the sprite's hit area, saves an expanded rectangle in
	/// stpos, then frees the slot and leaves status at 1. Example: hitarea[0,3] x=10, w=20 with
	/// hit_pos.x=100 gives stpos.x = 10+100-32 = 78 and stpos.w = 84.
	/// </summary>
	public static void _GetMapObjAprRect(ref MAPOBJ_CTRL objctrl)
	{
		CHR_CTB ch;
		SPR_CTB sp;

		if (_SetMapChrCTB(ref objctrl) != 0) // 登録出来なかった場合
		{
			// With no slot available, a 192x192 box centred on the placement point stands in for
			// the rectangle.
			objctrl.stpos.x = objctrl.objinfo.dx - 96;
			objctrl.stpos.y = objctrl.objinfo.dy - 96;
			objctrl.stpos.w = 192;
			objctrl.stpos.h = 192;
			Debug.LogError(">>>> KITA INIT ERR");
			return;
		}

		ch = GlobalMembersGm_mapobj.G_MapObjCtb[objctrl.ctbix];
		sp = ch.sctb[0];
		objctrl.stpos.x = ch.hitarea[0,3].x + sp.hit_pos.x - 32;
		objctrl.stpos.y = ch.hitarea[0,3].y + sp.hit_pos.y - 32;
		objctrl.stpos.w = ch.hitarea[0,3].w + 64;
		objctrl.stpos.h = ch.hitarea[0,3].h + 64;

		// 作成したキャラ管理を削除
		if (objctrl.ctbix < G_MapObjCtbLast)
		{
			G_MapObjCtbLast = objctrl.ctbix;
		}

		GlobalMembersChrctrl.DelChrCtrl(ref G_MapObjCtb[objctrl.ctbix]);
		objctrl.ctbix = -1;
		objctrl.status = 1;
	}

	public static void SetMapObjInit()
	{
		Debug.Log("SetMapObjInit:");
		MAP_STGINFO stginfo;

		// 画面に表示されていない物体の破壊状態などを保存して再現するのに使う
		GlobalMembersGm_mapobj.G_MapObjCtrl = GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.map_info;

		MAP_OBJINFO objinfo;
		int l;
		int cnt;

		// Statuses are cleared first, so _GetMapObjAprRect below always measures the intact image
		// rather than the destroyed one.
		for (l = 0; l < 512; l++)
		{
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].status = 0;
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].itemrel = 0;
		}
		G_MapObjCtrlCnt = 0;

		// 背景オブジェクトの父根を管理する構造体の初期化
		for (l = 0; l < 50; l++) // MAP_FATHER_MAX 50
		{
			if (GlobalMembersGm_mapobj.G_MapFatherCtrl[l] == null)
			{
				GlobalMembersGm_mapobj.G_MapFatherCtrl[l] = new MAPOBJ_CTRL();
			}
			GlobalMembersGm_mapobj.G_MapFatherCtrl[l].status = 0;
		}

		for (l = 0; l < 150; l++) // CHRCTB_MAX 150
		{
			//construct 150
			if (GlobalMembersGm_mapobj.G_MapObjCtb[l] == null)
			{
				GlobalMembersGm_mapobj.G_MapObjCtb[l] = new CHR_CTB();
			}
			GlobalMembersGm_mapobj.G_MapObjCtb[l].status = 0;
		}
		G_MapObjCtbLast = 0;

		G_MapObjGrpCnt = 0;

		stginfo = mapdata.GetStgInfo();
		cnt = stginfo.bgobj_cnt;
		Debug.Log("SetMapObjInit:bgobj_cnt=" + stginfo.bgobj_cnt);

		// Objects past 512 are dropped, and G_MapObjCtrlCnt then stops at 512.
		if (cnt > 512) // MAPOBJ_MAX 512
		{
			cnt = 512;
			Debug.Log("SetMapObjInit:##### MAPOBJECT MAXCNT OVER !!!!! #####");
		}

		for (l = 0; l < cnt; l++)
		{
			objinfo = mapdata.GetBObjInfo(l); //オブジェクト情報
			// objinfo を objctrl に代入して、objctrl を呼び出し.
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].objinfo = objinfo;
			Debug.Log (l + ":" + objinfo.grpno + ":" + objinfo.atrno + " (" + objinfo.dx + ", " + objinfo.dy + ")");
			_GetMapObjAprRect(ref GlobalMembersGm_mapobj.G_MapObjCtrl[l]);//objctrl の状態に応じて、当たり判定判定や表示プライオリティーを逆算してobjctrl[]にセット



			// Overwrites whatever _GetMapObjAprRect left, including its failure path, so every
			// loaded object starts placed with no slot.
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].status = 1;
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].ctbix = -1;

			// Life 0 is stored as 1 and life 255 as -1. Any other value is copied unchanged.
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].nowhp = objinfo.life;
			if (GlobalMembersGm_mapobj.G_MapObjCtrl[l].nowhp == 0)
			{
				GlobalMembersGm_mapobj.G_MapObjCtrl[l].nowhp = 1;
			}
			else if (GlobalMembersGm_mapobj.G_MapObjCtrl[l].nowhp == 255)
			{
				GlobalMembersGm_mapobj.G_MapObjCtrl[l].nowhp = -1;
			}

			GlobalMembersGm_mapobj.G_MapObjCtrl[l].gocnt = 0;
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].gowait = 0;
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].inttime = 0;

			GlobalMembersGm_mapobj.G_MapObjCtrlCnt++;
		}


	}

	/// <summary>
	/// Frees every occupied slot and unbinds all objects, but keeps the placed and destroyed state
	/// in G_MapObjCtrl. With delobj set, freed entries are nulled, and SetMapObjInit recreates them
	/// later.
	/// </summary>
	public static void SetMapObjReset(bool delobj)
	{
		int l;
		Debug.Log("SetMapObjReset:");

		for (l = 0; l < G_MapObjCtrlCnt; l++)
		{
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].ctbix = -1;
		}
		for (l = 0; l < 50; l++) // MAP_FATHER_MAX 50
		{
			GlobalMembersGm_mapobj.G_MapFatherCtrl[l].ctbix = -1; // 背景オブジェクトの根を管理する構造体
			GlobalMembersGm_mapobj.G_MapFatherCtrl[l].status = 0;
		}

		for (l = 0; l < 150; l++) // キャラごとの構造体ができる限界値。
		{
			if ((GlobalMembersGm_mapobj.G_MapObjCtb[l].status & 1) != 0)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref GlobalMembersGm_mapobj.G_MapObjCtb[l]);

				// DelChrCtrl 内で実際に消された後だから消してOK
				if (delobj)
				{
					G_MapObjCtb[l] = null;
				}
			}
		}

		G_MapObjCtbLast = 0;
	}

	/// <summary>
	/// Unlike SetMapObjReset, this also zeroes all 512 object statuses and the object count, so
	/// nothing stays placed.
	/// </summary>
	public static void SetMapObjClear(bool delobj)
	{
		int l;
		Debug.Log("SetMapObjClear:");

		for (l = 0; l < 512; l++) // 512
		{
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].status = 0;
			GlobalMembersGm_mapobj.G_MapObjCtrl[l].itemrel = 0;
		}
		G_MapObjCtrlCnt = 0;

		for (l = 0; l < 50; l++) // 50
		{
			GlobalMembersGm_mapobj.G_MapFatherCtrl[l].ctbix = -1;
			GlobalMembersGm_mapobj.G_MapFatherCtrl[l].status = 0;
		}

		for (l = 0; l < 150; l++) // 150
		{
			if ((GlobalMembersGm_mapobj.G_MapObjCtb[l].status & 1) != 0)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref GlobalMembersGm_mapobj.G_MapObjCtb[l]);

				if (delobj)
				{
					GlobalMembersGm_mapobj.G_MapObjCtb[l] = null;
				}
			}
		}
		G_MapObjCtbLast = 0;

		G_MapObjGrpCnt = 0;
	}

	/// <summary>
	/// Keeps only bits 1 and 16 of each saved entry (status &amp;= 17), dropping the waiting, slot
	/// and inactive flags, so a saved object comes back as placed, possibly destroyed, with no
	/// slot.
	/// </summary>
	public static void ClrMapObjExec()
	{

		for (int l = 0; l < 512; l++)
		{
			GlobalMembersGamemain.G_ContInfo.rest_info.map_info[l].status &= (17);
			GlobalMembersGamemain.G_ContInfo.rest_info.map_info[l].ctbix = -1;
		}
	}

	public static void ChkMapObjApr()
	{
		CHR_HIT_RECT obj_rect = new CHR_HIT_RECT();

		// Spawn area: 32 left of and above the screen origin, 704 wide (640+64) and 512 tall.
		obj_rect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 32; // キャラを生成する判定の大きさを決めている
		obj_rect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 32;
		obj_rect.w = 320 * 2 + 64;
		obj_rect.h = 256 * 2;

		for (int l = 0; l < G_MapObjCtrlCnt; l++)
		{
			if ((G_MapObjCtrl[l].status & 1) == 0)
			{
				continue; // 表示しない物体
			}

			// 変更されていない（見た目も特性も破壊されない普通の物体）
			if (G_MapObjCtrl[l].status == 1)
			{
				if (GlobalMembersKikimath.IsHitRect(obj_rect, G_MapObjCtrl[l].stpos) != 0) // 当たっているか判定
				{
					_SetMapChrCTB(ref G_MapObjCtrl[l]); // キャラのプライオリティーを算出して当たり判定もセットする
				}
			}

			// 破壊されたステータスになっていたら
			else if ((G_MapObjCtrl[l].status & 16) != 0)
			{
				// A destroyed object (status 17) is spawned again, showing deadatr, only while it
				// has no slot.
				if (G_MapObjCtrl[l].ctbix == -1 && GlobalMembersKikimath.IsHitRect(obj_rect, G_MapObjCtrl[l].stpos) != 0)
				{
					_SetMapChrCTB(ref G_MapObjCtrl[l]);
				}
			}

			else if ((G_MapObjCtrl[l].status & 2) != 0)
			{
				// Waiting objects count frames. The check uses the gowait value read before the
				// increment, and once it reaches objinfo.wait the counter is zeroed and bit 2 is
				// cleared.
				MAPOBJ_CTRL G_MapObjCtrlL6 = G_MapObjCtrl[l];
				short Gowaitcnt;
				G_MapObjCtrlL6.gowait = (short)((Gowaitcnt= G_MapObjCtrl[l].gowait) + 1);
				if (Gowaitcnt >= G_MapObjCtrl[l].objinfo.wait) 
				{
					G_MapObjCtrl[l].gowait = 0;
					G_MapObjCtrl[l].status &= ~2;
				}
			}

			// obj_rect内に収まったが、表示対象になっていない場合
			else if ((G_MapObjCtrl[l].status & 4) != 0 && G_MapObjCtrl[l].ctbix == -1)
			{
				G_MapObjCtrl[l].status = 0;
			}
		}
	}

	/// <summary>
	/// Runs the ChrAnimeExec12 step for every slot-holding object and father, passing the graphics
	/// buffer of that slot's group.
	/// </summary>
	public static void UpdateMapObjAnm12()
	{
		for (int l = 0; l < G_MapObjCtrlCnt; l++)
		{
			if ((G_MapObjCtrl[l].status & 4) != 0) // アニメーション更新に関するフラグチェック
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_MapObjCtb[G_MapObjCtrl[l].ctbix], chrdata.grp_buffer[G_MapObjCtb[G_MapObjCtrl[l].ctbix].grpno]);
			}
		}

		// キッキの足場とか
		for (int l = 0; l < 50; l++)
		{
			if ((G_MapFatherCtrl[l].status & 4) != 0) // アニメーション更新に関するフラグチェック
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_MapObjCtb[G_MapFatherCtrl[l].ctbix], chrdata.grp_buffer[G_MapObjCtb[G_MapFatherCtrl[l].ctbix].grpno]);
			}
		}
	}

	/// <summary>
	/// Keep area: 64 beyond the screen's top-left, 768x576, larger than the 704x512 spawn area, so
	/// an object just spawned is not freed on the same frame.
	/// </summary>
	public static void UpdateMapObjHitDel()
	{
		CHR_HIT_RECT obj_rect = new CHR_HIT_RECT();

		CHR_CTB ch = new CHR_CTB();

		obj_rect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 64; // スクリーンの左端から左に64ある
		obj_rect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 64; // スクリーンの上端から上に64ある
		obj_rect.w = 384 * 2;
		obj_rect.h = 288 * 2;

		for (int l = 0; l < G_MapObjCtrlCnt; l++)
		{
			if ((G_MapObjCtrl[l].status & 4) != 0)
			{
				ch = G_MapObjCtb[G_MapObjCtrl[l].ctbix];
				// obj_rect に当たっていない時
				if (GlobalMembersKikimath.IsHitRect(obj_rect, G_MapObjCtrl[l].stpos) == 0)
				{

					if (G_MapObjCtrl[l].ctbix < G_MapObjCtbLast)
					{
						G_MapObjCtbLast = G_MapObjCtrl[l].ctbix;
					}
					GlobalMembersChrctrl.DelChrCtrl(ref ch);
					G_MapObjCtrl[l].ctbix = -1;
					if ((G_MapObjCtrl[l].status & 16) != 0)
					{
						// Leaving the area keeps the destroyed bit, so the object reappears broken
						// when it scrolls back in.
						G_MapObjCtrl[l].status = (17);
					}
					else
					{
						G_MapObjCtrl[l].status = (1);
					}
				}
				// 壊れた時のステータスの時。
				else if ((ch.status & 64) != 0)
				{
					if (G_MapObjCtrl[l].ctbix < G_MapObjCtbLast)
					{
						G_MapObjCtbLast = G_MapObjCtrl[l].ctbix;
					}

					G_MapObjCtrl[l].deadatr = ch.dead_atr;
					ChkMapObjItemFind(ref G_MapObjCtrl[l]);
					GlobalMembersChrctrl.DelChrCtrl(ref ch);
					G_MapObjCtrl[l].ctbix = -1;
					// With objinfo.dead == 1 the object stays as wreckage and is respawned at once
					// showing dead_atr. Otherwise it vanishes for good (status 0).
					if (G_MapObjCtrl[l].objinfo.dead == 1)
					{
						G_MapObjCtrl[l].status = (17);
						_SetMapChrCTB(ref G_MapObjCtrl[l]);
					}
					else
					{
						G_MapObjCtrl[l].status = (0);
					}
				}
			}
		}

		// Fathers are not kept when freed: leaving the area or being destroyed sets them back to
		// status 0.
		for (int l = 0; l < 50; l++)
		{
			if ((G_MapFatherCtrl[l].status & 4) != 0)
			{
				ch = G_MapObjCtb[G_MapFatherCtrl[l].ctbix];
				if (GlobalMembersKikimath.IsHitRect(obj_rect, G_MapFatherCtrl[l].stpos) == 0)
				{
					if (G_MapFatherCtrl[l].ctbix < G_MapObjCtbLast)
					{
						G_MapObjCtbLast = G_MapFatherCtrl[l].ctbix;
					}
					GlobalMembersChrctrl.DelChrCtrl(ref ch);
					G_MapFatherCtrl[l].ctbix = -1;
					G_MapFatherCtrl[l].status = 0;
				}
				// 壊れたら削除する
				else if ((ch.status & 64) != 0)
				{
					if (G_MapFatherCtrl[l].ctbix < G_MapObjCtbLast)
					{
						G_MapObjCtbLast = G_MapFatherCtrl[l].ctbix;
					}
					GlobalMembersChrctrl.DelChrCtrl(ref ch);
					G_MapFatherCtrl[l].ctbix = -1;
					G_MapFatherCtrl[l].status = 0;
				}
			}
		}
	}

	/// <summary>
	/// Runs the ChrAnimeExec3 step for every slot-holding object and father, passing null as the
	/// second argument.
	/// </summary>
	public static void UpdateMapObjAnm3()
	{
		for (int l = 0; l < G_MapObjCtrlCnt; l++)
		{
			if ((G_MapObjCtrl[l].status & 4) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_MapObjCtb[G_MapObjCtrl[l].ctbix], null);
			}
		}

		// 背景オブジェクトの父
		for (int l = 0; l < 50; l++)
		{
			if ((G_MapFatherCtrl[l].status & 4) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_MapObjCtb[G_MapFatherCtrl[l].ctbix], null);
			}
		}
	}

	/// <summary>
	/// Clears effect offsets and draws each slot. Only fathers also get a shadow.
	/// </summary>
	public static void UpdateMapObjDisp()
	{
		for (int l = 0; l < G_MapObjCtrlCnt; l++)
		{
			if ((G_MapObjCtrl[l].status & 4) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_MapObjCtb[G_MapObjCtrl[l].ctbix]); // エフェクトのオフセットをクリア
				sprctb.SprDraw(ref G_MapObjCtb[G_MapObjCtrl[l].ctbix]);
			}
		}

		// 背景オブジェクトの父
		for (int l = 0; l < 50; l++)
		{
			if ((G_MapFatherCtrl[l].status & 4) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_MapObjCtb[G_MapFatherCtrl[l].ctbix]); // エフェくとのオフセットをクリア
				GlobalMembersGm_shadow.SetShadow(ref G_MapObjCtb[G_MapFatherCtrl[l].ctbix]);
				sprctb.SprDraw(ref G_MapObjCtb[G_MapFatherCtrl[l].ctbix]);
			}
		}
	}

	public static void SetMapObjDarkRatio(float drk)
	{

		for (int l = 0; l < G_MapObjCtrlCnt; l++)
		{
			if ((G_MapObjCtrl[l].status & 4) != 0)
			{
				G_MapObjCtb[G_MapObjCtrl[l].ctbix].dark_ratio = drk;
			}
		}
	}

	/// <summary>
	/// Returns 0 when the object is gone (status 0) or destroyed (bit 16), and 1 otherwise.
	/// </summary>
	public static int ChkMapObjLive(int objno)
	{

		if (objno >= G_MapObjCtrl.Length || objno<0)
		{
			Debug.Log("ChkMapObjLive() index over objno=" + objno);
		}

		// flgが 0 or 16 で オブジェクトは消えている状態 MAP_OBJ_DEAD
		if (GlobalMembersGm_mapobj.G_MapObjCtrl[objno].status == 0 || (GlobalMembersGm_mapobj.G_MapObjCtrl[objno].status & 16) != 0)
		{
			return 0;
		}

		return 1;
	}

	/// <summary>
	/// For objects with objinfo.dead == 1, marks them destroyed and stores atrno as deadatr, so
	/// later respawns show it. A slot already on screen changes its atr directly.
	/// </summary>
	public static void ChgMapAtrNo(int objno, int atrno)
	{
		if (G_MapObjCtrl[objno].objinfo.dead == 1)
		{
			G_MapObjCtrl[objno].status |= 16;
			G_MapObjCtrl[objno].deadatr = (short)atrno;
			G_MapObjCtrl[objno].objinfo.dead = 1;
		}


		// 配置されているオブジェの atrno を変更
		if ((G_MapObjCtrl[objno].status & 4) != 0)
		{
			if (G_MapObjCtrl[objno].ctbix != -1)
			{
				GlobalMembersChrctrl.ChgChrAtr(ref G_MapObjCtb[G_MapObjCtrl[objno].ctbix], atrno);
			}
		}
	}

	/// <summary>
	/// Bit 8 makes the status differ from exactly 1, which stops ChkMapObjApr from spawning the
	/// object.
	/// </summary>
	public static void ChgMapObjAct(int objno, int active)
	{
		if (active == 0)
		{
			G_MapObjCtrl[objno].status |= 8;
		}
		else
		{
			G_MapObjCtrl[objno].status &= ~8;
		}
	}

	public static void ChkMapObjItemFind(ref MAPOBJ_CTRL objctrl)
	{
		_VECTOR_2D pos = new _VECTOR_2D();


		Debug.Log("ChkMapObjItemFind:" + objctrl.objinfo.item);

		// The item appears at the slot's position, 8 below in y. The object's slot must still be
		// bound when this runs.
		if (objctrl.objinfo.item != 0)
		{
			GlobalMembersChrctrl.GetChrPos(ref G_MapObjCtb[objctrl.ctbix], ref pos);

			GlobalMembersGm_itemobj.SetItemObj(objctrl.objinfo.item, pos.x, pos.y + 8);

		}
	}


	/// <summary>
	/// Returns 0 after taking a free father entry and a free pool slot, and 1 if either is
	/// unavailable or InitChrCtrl fails. A mode of 0 picks the father atr and any other mode picks
	/// the ice atr; in GM_MODE_TIME these become 0 and 1. The mode is kept in inttime.
	/// </summary>
	public static int SetMapFeather(float dx, float dy, int mode)
	{
		CHR_CTB_SETPARA setpara = new CHR_CTB_SETPARA();

		int l;
		int i;

		for (i = 0; i < 50; i++)
		{
			if (GlobalMembersGm_mapobj.G_MapFatherCtrl[i].status == 0)
			{
				break;
			}
		}
		if (i >= 50)
		{
			return 1;
		}

		for (l = G_MapObjCtbLast; l < 150; l++)
		{
			if (GlobalMembersGm_mapobj.G_MapObjCtb[l].status != 0)
			{
				continue;
			}

			setpara.grpno = (short)GlobalMembersGm_mapobj.G_MapObjGrpNo[GlobalMembersGamemain.G_GameInfo.stage,(GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME ? 1 : 0)];
			if (mode == 0)
			{
				if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME) // 共通ボスモードでは atr が 0 になる
				{
					setpara.atrno = 0;
				}
				else
				{
					setpara.atrno = (short)GlobalMembersGm_param.G_MapFatherATR[GlobalMembersGamemain.game_get_stage()];
				}
			}
			else
			{
				if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
				{
					setpara.atrno = 1;
				}
				else
				{
					setpara.atrno = (short)GlobalMembersGm_param.G_MapIceATR[GlobalMembersGamemain.game_get_stage()];
				}
			}

			setpara.dx = dx;
			setpara.dy = dy;

			setpara.layer = 2;
			setpara.local = 0;
			setpara.hpnow = 1;
			setpara.hpmax = 1;

			if (GlobalMembersChrctrl.InitChrCtrl(ref setpara, ref GlobalMembersGm_mapobj.G_MapObjCtb[l]) == 0)
			{
				G_MapObjCtbLast = l;
				GlobalMembersGm_mapobj.G_MapFatherCtrl[i].ctbix = (short)l;
				GlobalMembersGm_mapobj.G_MapFatherCtrl[i].status |= 4;
				GlobalMembersGm_mapobj.G_MapFatherCtrl[i].inttime = (short)mode;
				GlobalMembersGm_mapobj.G_MapFatherCtrl[i].stpos.x = dx;
				GlobalMembersGm_mapobj.G_MapFatherCtrl[i].stpos.y = dy;
				// A 1x1 stpos makes UpdateMapObjHitDel's keep test a point test on dx, dy.
				GlobalMembersGm_mapobj.G_MapFatherCtrl[i].stpos.w = 1; // 左座標だけ意味があって此の値は意味がない
				GlobalMembersGm_mapobj.G_MapFatherCtrl[i].stpos.h = 1;
				return 0;
			}
			return 1;
		}
		return 1;
	}



	/// <summary>
	/// Frees the slots of all map objects at once, just as leaving the keep area does, so their
	/// placed and destroyed state survives.
	/// </summary>
	public static void MapobjForceClip()
	{
		for (int l = 0; l < G_MapObjCtrlCnt; l++)
		{
			if ((G_MapObjCtrl[l].status & 4) != 0)
			{
				if (G_MapObjCtrl[l].ctbix < G_MapObjCtbLast)
				{
					G_MapObjCtbLast = G_MapObjCtrl[l].ctbix;
				}
				GlobalMembersChrctrl.DelChrCtrl(ref G_MapObjCtb[G_MapObjCtrl[l].ctbix]);
				G_MapObjCtrl[l].ctbix = -1;
				if ((G_MapObjCtrl[l].status & 16) != 0)
				{
					G_MapObjCtrl[l].status = 17;
				}
				else
				{
					G_MapObjCtrl[l].status = 1;
				}
			}
		}
	}

	/// <summary>
	/// Frees every father slot and empties the entry.
	/// </summary>
	public static void MapobjForceClip2()
	{
		for (int l = 0; l < 50; l++)
		{
			if ((G_MapFatherCtrl[l].status & 4) != 0 && G_MapFatherCtrl[l].ctbix != -1)
			{
				if (G_MapFatherCtrl[l].ctbix < G_MapObjCtbLast)
				{
					G_MapObjCtbLast = G_MapFatherCtrl[l].ctbix;
				}
				GlobalMembersChrctrl.DelChrCtrl(ref G_MapObjCtb[G_MapFatherCtrl[l].ctbix]);
				G_MapFatherCtrl[l].ctbix = -1;
				G_MapFatherCtrl[l].status = 0;
			}
		}
	}

	/// <summary>
	/// Marks hitchk = 65535 on group 87, atr 36 to 41 objects on layers 2 or 3 when one of their
	/// four row-0 hit boxes meets rect. The first matching box ends the tests for that object.
	/// </summary>
	public static void ChkBlzzHitMap(CHR_HIT_RECT rect, int dir, CHR_HIT_POINT lt, CHR_HIT_POINT rt, int play)
	{
		CHR_HIT_RECT wrect = new CHR_HIT_RECT();
		CHR_HIT_POINT hpos = new CHR_HIT_POINT(0, 0);
		for (int i = 0; i < G_MapObjCtrlCnt; i++)
		{
			if ((G_MapObjCtrl[i].status & 4) == 0)
			{
				continue;
			}
			if (G_MapObjCtb[G_MapObjCtrl[i].ctbix].layer != 2 && G_MapObjCtb[G_MapObjCtrl[i].ctbix].layer != 3)
			{ // 地面と同じところにいる物体
				continue;
			}

			if (G_MapObjCtb[G_MapObjCtrl[i].ctbix].grpno != 87 || G_MapObjCtrl[i].objinfo.atrno < 36 || G_MapObjCtrl[i].objinfo.atrno > 41)
			{
				continue;
			}
			SPR_CTB sctb = G_MapObjCtb[G_MapObjCtrl[i].ctbix].sctb[0]; // 表示キャラクタ行を参照
			for (int j = 0; j < 4; j++)
			{
				wrect.x = G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitarea[0,j].x + sctb.hit_pos.x;
				wrect.y = G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitarea[0,j].y + sctb.hit_pos.y;
				wrect.w = G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitarea[0,j].w;
				wrect.h = G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitarea[0,j].h;
				if (GlobalMembersKikimath.IsHitRect(wrect, rect) != 0)
				{

					// When bit 0 of the player's dir_blzz is clear, any overlap counts as a hit.
					if ((GlobalMembersGm_sayo.G_Sayo[play].dir_blzz & 1) == 0)
					{
						G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitchk = 65535;
						break;
					}

					// The box centre is used, for example hit_pos.x=100, box x=10, w=20 gives 120.
					// It must test positive against lt and negative against rt in SideCheck64 for
					// dir.
					hpos.x = (int)(sctb.hit_pos.x + (G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitarea[0,j].x + (G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitarea[0,j].w >> 1)));
					hpos.y = (int)(sctb.hit_pos.y + (G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitarea[0,j].y + (G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitarea[0,j].h >> 1)));

					if (GlobalMembersKikimath.SideCheck64(hpos, lt, dir) > 0 && GlobalMembersKikimath.SideCheck64(hpos, rt, dir) < 0)
					{
						G_MapObjCtb[G_MapObjCtrl[i].ctbix].hitchk = 65535;
						break;
					}
				}
			}
		}
	}

}
