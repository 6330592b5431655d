/*
 * Drives the stage's map event list, one game frame at a time. game_event_main walks the events in
 * index order from G_GmEvent.eve_ix, uses _EventStartChk to test each enabled entry's trigger, and
 * passes triggered ones to _EventExec, which dispatches on the event type to one _EventSub
 * handler. Handlers that span several frames set bit 4 of their eve_sts status on the first call,
 * step G_GmEvent.evecond on later calls and return 1 until done, and main keeps eve_type so it
 * resumes that same index next frame. game_event_init must run first, since it binds G_GmEvent and
 * seeds every status word.
 */
using System;
using UnityEngine;

public static class GlobalMembersGm_event
{
	/// <summary>
	/// Boss group picked by _EventSubBoss on its first call, then read again in later states when
	/// the boss is spawned.
	/// </summary>
	public static int boss_grp_id;

	//----------------------------------------------------------------------------	
	//	イベントスタート条件チェック(１フレーム処理用)
	//	
	//------------------
	//	引数		:evept ：該当イベント情報
	//------------------
	//	戻り値	:0=条件満たさない
	//				:1=条件満す
	//------------------
	public static unsafe int _EventStartChk(MAP_EVEST_INPUT evept)
	{
		// Returns 1 when the event's start condition holds this frame and 0 otherwise. It reads
		// eve_sts[G_GmEvent.eve_ix] as the current event's status, so the caller must point eve_ix
		// at this event first, as game_event_main does. Area events may also clear bit 4 of that
		// status.
		int ret;
		int i;
		int min_x;
		int min_y;
		int max_x;
		int max_y;
		CHR_HIT_RECT lv_hitrect = new CHR_HIT_RECT();
		MAP_EVE type;
		MAP_EVEST_OBJSW1 objsw1;
		MAP_EVEST_OBJSW2 objsw2;
		UInt16 chg;

		type = (MAP_EVE)evept.type;

		switch (type)
		{
			/* start エリア , boss エリア , bossbt エリア
				 reload エリア , outer エリア , warp エリア
				 group エリア , dark エリア , light エリア
				 sound エリア , dmage エリア , objsw1 エリア
				 evesw1 エリア , itemsw1 エリア , gamesw1 エリア
				 ohari エリア  , objact2 エリア , force_sc エリア */
			case MAP_EVE.MAP_EVE_START:
			case MAP_EVE.MAP_EVE_BOSS:
			case MAP_EVE.MAP_EVE_BOSSBT:
			case MAP_EVE.MAP_EVE_RELOAD:
			case MAP_EVE.MAP_EVE_OUTER:
			case MAP_EVE.MAP_EVE_WARP:

			case MAP_EVE.MAP_EVE_GROUP:
			case MAP_EVE.MAP_EVE_DARK:
			case MAP_EVE.MAP_EVE_LIGHT:
			case MAP_EVE.MAP_EVE_SOUND:
			case MAP_EVE.MAP_EVE_DMAGE:

			case MAP_EVE.MAP_EVE_OBJSW1:
			case MAP_EVE.MAP_EVE_EVESW1:
			case MAP_EVE.MAP_EVE_ITEMSW1:
			case MAP_EVE.MAP_EVE_GAMESW1:

			case MAP_EVE.MAP_EVE_OHARAI:
			case MAP_EVE.MAP_EVE_OBJACT2:
			case MAP_EVE.MAP_EVE_FORCESC:

				// Every area-style event type reads its trigger rectangle and key settings through
				// the objsw1 view of map_evst.
				objsw1 = evept.map_evst.objsw1;

				// The corners may be stored in either order; min and max give a rectangle with
				// nonnegative width and height, so sx=300, ex=200 yields x=200, w=100.
				min_x = Math.Min(objsw1.area.sx, objsw1.area.ex);
				max_x = Math.Max(objsw1.area.sx, objsw1.area.ex);
				min_y = Math.Min(objsw1.area.sy, objsw1.area.ey);
				max_y = Math.Max(objsw1.area.sy, objsw1.area.ey);
				lv_hitrect.x = min_x;
				lv_hitrect.y = min_y;
				lv_hitrect.w = (max_x - min_x);
				lv_hitrect.h = (max_y - min_y);

				ret = 0;
				// chg records whether any checked player overlapped the area this frame, even when
				// the trigger was then refused.
				chg = 0;	/* 汎用フラグ処理 */
				// game_get_play() serves as the highest player index, so the loop covers index 0
				// and, with two players, index 1.
				for (i = 0; i <= GlobalMembersGamemain.game_get_play (); i++)
				{
					// Players whose status shares any bit with the mask 16385 are not counted as
					// touching the area.
					if ((GlobalMembersGm_sayo.G_Sayo[i].status & 16385) != 0)
						continue;
					
					if (GlobalMembersKikimath.IsHitRect (GlobalMembersGm_sayo.G_Sayo[i].sayoctb.nowhit, lv_hitrect) != 0)
					{
						// Events of raw type 7 are ignored while eveldchk is 1, and those of type
						// 8 while it is 0; _EventSubDark sets eveldchk to 1, and _EventSubLight
						// and _EventSubReload set it back to 0.
						if (((G_GmEvent.eveldchk == 1) && (evept.type == 7)) 
							|| ((G_GmEvent.eveldchk == 0) && (evept.type == 8)))
						{
							continue;
						}
						// With inchk 0 the event can fire on every frame a player stands inside.
						// Otherwise it fires only while bit 4 is clear; handlers set bit 4, and it
						// is cleared below only when nobody overlaps, so the player must leave and
						// re-enter before it fires again.
						if ((objsw1.area.inchk == 0) || ((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 4) == 0))
						{
							// keyeve gates the trigger on a game event flag: 0 means no gate, a
							// negative value needs flag (-keyeve - 1) clear, and a positive value
							// needs flag (keyeve - 1) set. For example keyeve = -3 fires only
							// while flag 2 is clear, and keyeve = 5 only while flag 4 is set.
							if (objsw1.area.keyeve == 0)
								ret = 1;
							else
								if (objsw1.area.keyeve < 0)
							{
								int eve;
								eve = -objsw1.area.keyeve; 
								if (GlobalMembersGamemain.game_chk_eventflg (eve - 1) == 0)
									ret = 1;
							}
							else
							{
								int eve;
								eve = objsw1.area.keyeve;
								if (GlobalMembersGamemain.game_chk_eventflg (eve - 1) != 0)
									ret = 1;
							}
						}
						chg = 1;
					}
				}
				// No player overlapped the area this frame, so bit 4 is dropped and an inchk area
				// can fire again on the next entry.
				if (chg == 0)
				{
					G_GmEvent.eve_sts[G_GmEvent.eve_ix].status &= unchecked((ushort)(~4));
				}
				return (ret);

			/* objsw2 喫 , evesw2 喫 , itemsw2 喫 , gamesw2 */
			case MAP_EVE.MAP_EVE_OBJSW2:
			case MAP_EVE.MAP_EVE_EVESW2:
			case MAP_EVE.MAP_EVE_ITEMSW2:
			case MAP_EVE.MAP_EVE_GAMESW2:

				// These events fire once every listed object is gone: any listed object still live
				// makes the check return 0 at once, and a list with no entries returns 1
				// immediately.
				objsw2 = evept.map_evst.objsw2;
				for (i = 0; i < objsw2.obj.objcnt; i++)
				{
					// Negative entries are skipped.
					if (objsw2.obj.kobj [i] < 0)
						continue;
					
					// Numbers below 512 refer to map objects; 512 and above refer to enemy objects
					// after subtracting 512, so 515 is enemy object 3.
					if (objsw2.obj.kobj [i] < 512)
					{
						if (GlobalMembersGm_mapobj.ChkMapObjLive (objsw2.obj.kobj [i]) == 1)
							return (0);
					}
					else
					{
						if (GlobalMembersGm_eneobj.ChkEneObjLive (objsw2.obj.kobj [i] - 512) == 1)
							return (0);
					}
				}
				return (1);

			/* objact エリア */
			case MAP_EVE.MAP_EVE_OBJACT:

				// Here keyeve holds an object number instead of a flag gate, split at 512 the same
				// way; the event fires once that object is no longer live.
				objsw1 = evept.map_evst.objsw1;
				
				if (objsw1.area.keyeve < 512)
				{
					if (GlobalMembersGm_mapobj.ChkMapObjLive (objsw1.area.keyeve) == 1)
						return (0);
				}
				else
				{
					if (GlobalMembersGm_eneobj.ChkEneObjLive (objsw1.area.keyeve - 512) == 1)
						return (0);
				}
				return (1);
			default:
				break;
		}
		// Any type not listed above reports its condition as unmet.
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	イベント実行
	//	
	//------------------
	//	戻り値	：１，１フレーム終了
	//			：２，１フレーム終了（パワフル固定の為）
	//------------------
	public static int _EventExec(ref MAP_EVEST_INPUT evept)
	{
		// Runs one frame of the event through the handler for its type and returns that handler's
		// result: 0 when the event finished this frame, 1 when it must be called again next frame,
		// and 2 after a stage reload, on which game_event_main returns at once. Unknown types
		// return 0.
		int ret = 0;

		switch ((MAP_EVE)evept.type)
		{
			/* start エリア */
			case MAP_EVE.MAP_EVE_START:

				ret = (_EventSubStart(evept.map_evst.start));
				break;
			/* boss エリア */
			case MAP_EVE.MAP_EVE_BOSS:

				ret = (_EventSubBoss(evept.map_evst.boss));
				break;
			/* bossbt エリア */
			case MAP_EVE.MAP_EVE_BOSSBT:

				ret = (_EventSubBossbt(evept.map_evst.bossbt));
				break;
			/* reload エリア */
			case MAP_EVE.MAP_EVE_RELOAD:

				ret = (_EventSubReload(evept.map_evst.reload));
				break;
			/* outer エリア */
			case MAP_EVE.MAP_EVE_OUTER:

				ret = (_EventSubOuter(evept.map_evst.outer));
				break;

			/* warp エリア */
			case MAP_EVE.MAP_EVE_WARP:

				ret = (_EventSubWarp(evept.map_evst.warp));
				break;

			/* group エリア */
			case MAP_EVE.MAP_EVE_GROUP:

				ret = (_EventSubGroup(evept.map_evst.group));
				break;

			/* dark エリア */
			case MAP_EVE.MAP_EVE_DARK:

				ret = (_EventSubDark(evept.map_evst.dark));
				break;

			/* light エリア */
			case MAP_EVE.MAP_EVE_LIGHT:

				ret = (_EventSubLight(evept.map_evst.light));
				break;

			/* sound エリア */
			case MAP_EVE.MAP_EVE_SOUND:

				ret = (_EventSubSound(evept.map_evst.sound));
				break;

			/* objsw1 エリア */
			case MAP_EVE.MAP_EVE_OBJSW1:

				ret = (_EventSubObjsw1(evept.map_evst.objsw1));
				break;

			/* evesw1 エリア */
			case MAP_EVE.MAP_EVE_EVESW1:

				ret = (_EventSubEvesw1(evept.map_evst.evesw1));
				break;

			/* itemsw1 エリア */
			case MAP_EVE.MAP_EVE_ITEMSW1:

				ret = (_EventSubItemsw1(evept.map_evst.itemsw1));
				break;

			/* gamesw1 エリア */
			case MAP_EVE.MAP_EVE_GAMESW1:

				ret = (_EventSubGamesw1(evept.map_evst.gamesw1));
				break;

			/* objact エリア */
			case MAP_EVE.MAP_EVE_OBJACT:

				ret = (_EventSubObjact(evept.map_evst.objact));
				break;


			/* objsw2 喫 */
			case MAP_EVE.MAP_EVE_OBJSW2:

				ret = (_EventSubObjsw2(evept.map_evst.objsw2));
				break;

			/* evesw2 喫 */
			case MAP_EVE.MAP_EVE_EVESW2:

				ret = (_EventSubEvesw2(evept.map_evst.evesw2));
				break;


			/* scrsw2 喫 */
			case MAP_EVE.MAP_EVE_SCRSW2:

				ret = (_EventSubScrsw2(evept.map_evst.scrsw2));
				break;


			/* itemsw2 喫 */
			case MAP_EVE.MAP_EVE_ITEMSW2:

				ret = (_EventSubItemsw2(evept.map_evst.itemsw2));
				break;

			/* gamesw2 */
			case MAP_EVE.MAP_EVE_GAMESW2:

				ret = (_EventSubGamesw2(evept.map_evst.gamesw2));
				break;


			/* objact2 エリア */
			case MAP_EVE.MAP_EVE_OBJACT2:

				ret = (_EventSubObjact2(evept.map_evst.objact2));
				break;

			case MAP_EVE.MAP_EVE_FORCESC:
				ret = (_EventSubForce(evept.map_evst.forcesc));
				break;
			default:
				break;
		}
		return (ret);
	}

	//----------------------------------------------------------------------------	
	//	EVT:START 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubStart(MAP_EVEST_START evept)
	{
		// Records the restart point; the status update below follows the usage-count rule shared
		// by most instant handlers.
		GlobalMembersGamemain.G_GameInfo.restart_point = evept.point;
		// usecnt 0 means unlimited: bit 4 is latched so an inchk area waits for the player to
		// leave. Otherwise count rises and, once it reaches usecnt, the status is zeroed, which
		// also clears bit 2 and removes the event from start checks. With usecnt = 2 the first use
		// leaves count 1 and keeps bit 4; the second makes count 2 and disables the event.
		if (evept.area.usecnt == 0)
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
		}
		else
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].count++;
			if (evept.area.usecnt > G_GmEvent.eve_sts[G_GmEvent.eve_ix].count)
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			}
			else
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
			}
		}
		// A positive point also starts a stage save through @field; point 0 only records the
		// restart point.
		if (evept.point > 0)
		{
			@field.S1_StageSaveThread();
		}
		
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:BOSS 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：1=イベント継続
	//	　　　　　0=イベント終了
	//------------------
	public static int _EventSubBoss(MAP_EVEST_BOSS evept)
	{
		
		// Boss entrance. The first call (bit 4 clear) switches into boss and event mode and picks
		// the boss group; later calls step G_GmEvent.evecond through a small state machine.
		// Returns 1 while running and 0 on the frame the boss is placed and the event ends.
		Debug.Log("_EventSubBoss:");
		_VECTOR_2D lv_pos = new _VECTOR_2D();
		int rval = 1;
		int boss_grp;
		
		if ((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 4) == 0)
		{
			GlobalMembersGamemain.game_bgmsts_set((int)GM_BGMSTS.GM_BGMSTS_BOSSFF);
			GlobalMembersGamemain.game_status_bosson();
			GlobalMembersGm_tmene.ClearTmEne();
			GlobalMembersGamemain.game_status_eventon();	
			// Outside time mode the remaining enemies are cleared and items get a deletion check.
			if (GlobalMembersGamemain.game_get_mode() != (int)GM_MODE.GM_MODE_TIME)
			{
				GlobalMembersGm_eneobj.SetEneObjClear(false);
				GlobalMembersGm_itemobj.UpdateItemObjDelChk(true);
			}
			
			if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
			{
				// In time mode the group always comes from G_BossGrpNoL, and the players, map
				// objects and, with one player, the kon object get one animation and display
				// update here.
				boss_grp = GlobalMembersGm_param.G_BossGrpNoL[evept.boss];
				
				GlobalMembersGm_shadow.FlashShadowObj();
				if (GlobalMembersGm_sayo.ChkPlayerActive (0) != 0)
				{
					GlobalMembersGm_sayo.UpdateSayoAnm12(0);
					GlobalMembersGm_sayo.UpdateSayoAnm3(0);
					GlobalMembersGm_sayo.UpdateSayoDisp(0);
					
					if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
					{
						GlobalMembersGm_kon.UpdateKonAnm12();
						GlobalMembersGm_kon.UpdateKonAnm3();
						GlobalMembersGm_kon.UpdateKonDisp();
					}
				}
				
				if (GlobalMembersGm_sayo.ChkPlayerActive (1) != 0)
				{
					GlobalMembersGm_sayo.UpdateSayoAnm12(1);
					GlobalMembersGm_sayo.UpdateSayoAnm3(1);
					GlobalMembersGm_sayo.UpdateSayoDisp(1);
				}

				GlobalMembersGm_sayo.UpdateSayoAnm12ST();
				GlobalMembersGm_sayo.UpdateSayoAnm3ST();
				GlobalMembersGm_sayo.UpdateSayoDispST();
				GlobalMembersGm_mapobj.ChkMapObjApr();
				GlobalMembersGm_mapobj.UpdateMapObjAnm12();
				GlobalMembersGm_mapobj.UpdateMapObjAnm3();
				
				GlobalMembersGm_mapobj.UpdateMapObjDisp();
			}
			else
			{
				GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_BOSSIN);
				// Otherwise the table depends on progress: loop 0 with boss 7 below hell level
				// uses G_BossGrpNo; stage 7, any later loop, or hell level uses G_BossGrpNoL;
				// anything else uses G_BossGrpNo. For example loop 1 at a normal level with boss 2
				// takes G_BossGrpNoL[2].
				if ((GlobalMembersGamemain.game_get_loop() == 0) && (evept.boss == 7) && (GlobalMembersGamemain.game_get_level() != (int)GM_LEVEL.GM_LEVEL_HELL))
				{
					boss_grp = GlobalMembersGm_param.G_BossGrpNo[evept.boss];
				}
				else if ((GlobalMembersGamemain.game_get_stage() == 7) || (GlobalMembersGamemain.game_get_loop() > 0) || (GlobalMembersGamemain.game_get_level() == (int)GM_LEVEL.GM_LEVEL_HELL))
				{
					boss_grp = GlobalMembersGm_param.G_BossGrpNoL[evept.boss];
				}
				else
				{
					boss_grp = GlobalMembersGm_param.G_BossGrpNo[evept.boss];
				}
			}
			
			// boss_grp is local and only assigned on the first call, so it is kept in the static
			// boss_grp_id for the later state that spawns the boss.
			boss_grp_id = boss_grp;
			
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			// effect 1 plays the full appearance sequence from state 0; any other value jumps to
			// state 4, which places the boss on the next frame with no effect.
			if (evept.effect == 1)
				G_GmEvent.evecond = 0;
			else
				G_GmEvent.evecond = 4;
		}
		else
		{
			
			Debug.Log("_EventSubBoss:1-:evecond=" + G_GmEvent.evecond);
			switch (G_GmEvent.evecond)
			{
				// State 0 starts youki type 0 at the boss position with a sound and moves to state
				// 1.
				case 0:
					lv_pos.x = evept.posx;
					lv_pos.y = evept.posy;
					GlobalMembersGm_youki.StartYouki(0, evept.boss, lv_pos);
					GlobalMembersGm_sound.SndSePlay(49);	/* EXPLOSION7 */
					G_GmEvent.evecond = 1;
					break;

				// State 1 waits for UpdateYouki to report 0, then arms a 90-frame wait.
				case 1:
					if (GlobalMembersGm_youki.UpdateYouki() == 0)
					{
						G_GmEvent.eve_wait = 90;
						G_GmEvent.evecond = 2;
					}
					break;

				case 2:
					// eve_wait is tested before it is decremented, so starting from 90 the boss
					// appears on the 91st frame spent in state 2; until then the effect keeps
					// updating.
					if ((G_GmEvent.eve_wait--) <= 0)
					{
						// Spawns the boss with the stored group, draws it once, and starts youki
						// type 2 together with an earth setting of 2.
						GlobalMembersGm_bossobj.SetBossObjStart(evept.posx, evept.posy, boss_grp_id);
						GlobalMembersGm_bossobj.UpdateBossObjAnm12();
						GlobalMembersGm_bossobj.UpdateBossObjAnm3();
						GlobalMembersGm_bossobj.UpdateBossObjDisp();
						
						lv_pos.x = evept.posx;
						lv_pos.y = evept.posy;
						GlobalMembersGm_youki.StartYouki(2, evept.boss, lv_pos);
						GlobalMembersGm_sound.SndSePlay(56);	/* EXPLOSION9 */
						GlobalMembersGamemain.game_earth_set(2);
						G_GmEvent.evecond = 3;
					}
					else
					{
						GlobalMembersGm_youki.UpdateYouki();
					}
					break;

				case 3:
					// State 3 ends the event when the second effect finishes: the status is
					// zeroed, clearing bit 2 so it is not start-checked again, and event mode is
					// turned off.
					if (GlobalMembersGm_youki.UpdateYouki() == 0)
					{
						G_GmEvent.evecond = 0;
						G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
						GlobalMembersGamemain.game_status_eventoff();
						rval = 0;
					}
					break;

				case 4:
					// State 4 is the path taken when effect is not 1.
					GlobalMembersGm_bossobj.SetBossObjStart(evept.posx, evept.posy, boss_grp_id);
					GlobalMembersGamemain.game_status_eventoff();
					G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
					rval = 0;
					break;
			}
		}
		return (rval);
	}

	//----------------------------------------------------------------------------	
	//	EVT:BOSSBT 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：1=イベント継続
	//		：0=イベント終了
	//------------------
	public static int _EventSubBossbt(MAP_EVEST_BOSSBT evept)
	{

		// Boss battle and defeat. The first call starts the fight music and the boss panel; later
		// calls run states 0 to 4 of G_GmEvent.evecond, from waiting for the boss to die through
		// the defeat effects, scattered balls and stage-clear music, and return 0 only at the very
		// end.
		Debug.Log ("_EventSubBossbt:");
		_VECTOR_2D	boss_pos=new _VECTOR_2D();
		int rval = 1;
		int i;
		int boss;

		if ((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 4) == 0)
		{
			Debug.Log("_EventSubBossbt:0");
			
			GlobalMembersGm_bossobj.SetBossObjExec();
			boss = GlobalMembersGm_bossobj.GetBossGrpID();
			// Boss group IDs become a boss number: IDs 97 to 104 give 0 to 7, and any other ID has
			// 105 subtracted, so 100 gives 3 and 110 gives 5. The same conversion is repeated
			// wherever the number is needed below.
			if(104 >= boss && boss >= 97)
				boss -= 97;
			else
				boss -= 105;
			

			// Boss number 7 uses the BOSSL music status and the LASTBT track; every other boss
			// uses the normal boss track.
			if (boss == 7)
			{
				GlobalMembersGamemain.game_bgmsts_set((int)GM_BGMSTS.GM_BGMSTS_BOSSL);
				GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_LASTBT);
			}
			else
			{
				GlobalMembersGamemain.game_bgmsts_set((int)GM_BGMSTS.GM_BGMSTS_BOSS);
				GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_BOSS);
			}

			GlobalMembersGm_bossobj.SetBossPanelON(boss);

			if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
				GlobalMembersGm_sysobj.CntPlayTime();

			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			G_GmEvent.evecond = 0;
		}
		else
		{
			
			Debug.Log("_EventSubBossbt:1-:evecond=" + G_GmEvent.evecond);
			switch (G_GmEvent.evecond)
			{
				case 0:
					// State 0: once the boss is no longer live, every player gets SetSayoGodON
					// with 3600. While it lives, time mode keeps counting play time.
					if (GlobalMembersGm_bossobj.ChkBossObjLive() == 0)
					{
						for (i = 0; i <= GlobalMembersGamemain.game_get_play (); i++)
							GlobalMembersGm_sayo.SetSayoGodON(3600, i);
						G_GmEvent.evecond = 1;
					}
					else
					{
						if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
							GlobalMembersGm_sysobj.CntPlayTime();
					}
					break;

				case 1:
					// State 1 waits for the second liveness check, ChkBossObjLive2, before
					// entering event mode.
					if (GlobalMembersGm_bossobj.ChkBossObjLive2() == 0)
					{
						GlobalMembersGamemain.game_status_eventon();

						if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
						{
							boss = GlobalMembersGm_bossobj.GetBossGrpID();
							if(104 >= boss && boss >= 97)
								boss -= 97;
							else
								boss -= 105;
							// InitLastTA runs when ChkTaAll returns 0, or returns 1 and the boss
							// number is 7.
							if (GlobalMembersGm_timeplay.ChkTaAll() == 0 || (GlobalMembersGm_timeplay.ChkTaAll() == 1 && boss == 7))
								GlobalMembersGm_sysobj.InitLastTA();
						}

						G_GmEvent.evecond = 2;
					}
					break;

				case 2:
					boss = GlobalMembersGm_bossobj.GetBossGrpID();
					if(104 >= boss && boss >= 97)
						boss -= 97;
					else
						boss -= 105;

					if (GlobalMembersGamemain.game_get_mode() != (int)GM_MODE.GM_MODE_TIME)
					{
						// Outside time mode, beating the boss on stage 7 clears event flags 1 to 9
						// and then sets flag 1 + boss, so boss numbers 0 to 7 leave exactly one of
						// flags 1 to 8 set.
						if (GlobalMembersGamemain.game_get_stage() == 7)
						{
							GlobalMembersGamemain.game_clr_eventflg(1);
							GlobalMembersGamemain.game_clr_eventflg(2);
							GlobalMembersGamemain.game_clr_eventflg(3);
							GlobalMembersGamemain.game_clr_eventflg(4);
							GlobalMembersGamemain.game_clr_eventflg(5);
							GlobalMembersGamemain.game_clr_eventflg(6);
							GlobalMembersGamemain.game_clr_eventflg(7);
							GlobalMembersGamemain.game_clr_eventflg(8);
							GlobalMembersGamemain.game_clr_eventflg(9);

							GlobalMembersGamemain.game_set_eventflg((1 + boss));
						}
					}

					// State 2 starts youki type 1 at the boss position and moves on.
					GlobalMembersGm_bossobj.GetBossObjPos(ref boss_pos);
					GlobalMembersGm_youki.StartYouki(1, boss, boss_pos);

					GlobalMembersGm_sound.SndSePlay(49);
					G_GmEvent.evecond = 3;
					break;

				case 3:
					boss = GlobalMembersGm_bossobj.GetBossGrpID();
					if(104 >= boss && boss >= 97)
						boss -= 97;
					else
						boss -= 105;

					// State 3 waits for that effect, then stops the music, stores the boss number
					// in G_GmEvent.boss_no for state 4, starts youki type 2, removes the boss and
					// switches to the stage-clear music.
					if (GlobalMembersGm_youki.UpdateYouki() == 0)
					{
						GlobalMembersGamemain.game_bgmsts_set((int)GM_BGMSTS.GM_BGMSTS_BOSSBB);
						GlobalMembersGm_sound.SndBgmStop();
						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_DEADBOSS2);

						boss = GlobalMembersGm_bossobj.GetBossGrpID();
						if(104 >= boss && boss >= 97)
							boss -= 97;
						else
							boss -= 105;

						G_GmEvent.boss_no = (short)boss;
						GlobalMembersGm_bossobj.GetBossObjPos(ref boss_pos);
						GlobalMembersGm_youki.StartYouki(2, boss, boss_pos);
						GlobalMembersGamemain.game_earth_set(2);
						GlobalMembersGm_bossobj.SetBossObjClear();
						GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_STAGECLR);
						GlobalMembersGamemain.game_status_eventoff();

						// ball_wait and ball_ix drive state 4; the boss position is copied here
						// because the boss object has just been cleared.
						G_GmEvent.ball_wait = 360;
						G_GmEvent.ball_ix = 0;
						G_GmEvent.boss_pos.x = boss_pos.x;
						G_GmEvent.boss_pos.y = boss_pos.y;

						// Shots, effects and other transient objects are clipped, and each
						// player's god status is removed.
						GlobalMembersGm_sayo.FudaobjForceClip();
						GlobalMembersGm_efcobj.EfcobjForceClip();
						GlobalMembersGm_shotobj.ShotObjForceClip();
						GlobalMembersGm_mapobj.MapobjForceClip();
						for (i = 0; i <= GlobalMembersGamemain.game_get_play (); i++)
							GlobalMembersGm_sayo.SetSayoGodOFF(i);
						
						if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
						{
							if (GlobalMembersGm_timeplay.ChkTaAll() == 0 || (GlobalMembersGm_timeplay.ChkTaAll() == 1 && G_GmEvent.boss_no == 7))
								GlobalMembersGm_sysobj.InitLastTA();
						}

						G_GmEvent.evecond = 4;
					}
					break;
					

				case 4:
					if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
					{
						if (GlobalMembersGm_timeplay.ChkTaAll()==0 || (GlobalMembersGm_timeplay.ChkTaAll() == 1 && G_GmEvent.boss_no == 7))
							GlobalMembersGm_sysobj.UpdateLastTA();
					}

					if (GlobalMembersGamemain.game_get_mode() != (int)GM_MODE.GM_MODE_TIME)
					{
						// Outside time mode one ball is splashed per frame for ball_ix 0 to 29, so
						// 30 balls over the first 30 frames of state 4.
						if (G_GmEvent.ball_ix < 30)
						{
							GlobalMembersGm_itemobj.SplashBall(G_GmEvent.boss_pos, G_GmEvent.ball_ix);
							G_GmEvent.ball_ix++;
						}
					}
					// Through the && short-circuit, ball_wait only counts down on frames where
					// UpdateYouki returns 0, so starting from 360 the event ends on the 361st such
					// frame.
					if ((GlobalMembersGm_youki.UpdateYouki() == 0) && ((G_GmEvent.ball_wait--) <= 0))
					{
						G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
						rval = 0;
					}
					break;
			}
		}
		return (rval);
	}

	//----------------------------------------------------------------------------	
	//	EVT:RELOAD 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：1=イベント継続
	//	　　　　　0=イベント終了
	//------------------
	public static int _EventSubReload(MAP_EVEST_RELOAD evept)
	{
		// Reloads the map mid-stage. The first call shuts the stage down, resets resources and
		// sound, clears eveldchk and starts MapDataLoad(0), returning 1. Each later call polls
		// @field.IsMapDataLoaded and returns 1 until the data is in.
		int rval = 1;

		if ((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 4) == 0)
		{
			GlobalMembersGamemain.game_status_eventon();
			GlobalMembersMapctrl.map_ctrl_stage_off();
			GlobalMembersGm_stgplay.GmResetResource(false);
			GlobalMembersGamemain.SetSysNowloadON();
			GlobalMembersGm_sound.SndAllClear();
			GlobalMembersFadedisp.allfade_end();
			G_GmEvent.eveldchk = 0;

			@field.fo.MapDataLoad(0);

			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			G_GmEvent.evecond = 0;
		}
		else if(@field.IsMapDataLoaded())
		{
			// Once loaded the stage restarts: eve_ix is advanced here rather than by
			// game_event_main, and the result is 2 so the main loop returns without touching
			// eve_ix or eve_type.
			GlobalMembersGm_eneobj.SetEneObjInit(1);
			GlobalMembersGamemain.game_status_bossoff();
			GlobalMembersGamemain.SetSysNowloadOFF();
			GlobalMembersFadedisp.allfade_set(0);

			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
			G_GmEvent.eve_ix++;
			GlobalMembersGamemain.game_status_eventoff();

			// The save and SetStageReload run last, after this event's status has been cleared and
			// event mode turned off.
			GlobalMembersGm_stgplay.S1_StageSave();
			GlobalMembersGm_stgplay.SetStageReload();

			rval = 2;
		}
		return (rval);
	}

	//----------------------------------------------------------------------------	
	//	EVT:OUTER 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：1=イベント継続
	//	　　　　　0=イベント終了
	//------------------
	public static int _EventSubOuter(MAP_EVEST_OUTER evept)
	{
		// Leaves the stage. In time mode it only calls SetTaEnd and does not set bit 4, so that
		// branch runs again on every frame the event is resumed. Otherwise it fades out and, once
		// allfade_check returns 3, ends the fade and calls SetStageNext. Every path returns 1.
		int rval = 1;

		if ((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 4) == 0)
		{
			if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)
			{
				GlobalMembersGm_timeplay.SetTaEnd();
			}
			else
			{
				GlobalMembersFadedisp.allfade_set(0);
				GlobalMembersFadedisp.allfadeout_start();
				GlobalMembersGamemain.game_status_eventon();
				
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
				G_GmEvent.evecond = 0;
			}
		}
		else
		{
			if(GlobalMembersFadedisp.allfade_check() == 3)
			{
				GlobalMembersFadedisp.allfade_end();

				GlobalMembersGm_stgplay.SetStageNext();
			}
		}
		return (rval);
	}

	//----------------------------------------------------------------------------	
	//	EVT:WARP 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：1=イベント継続
	//	　　　　　0=イベント終了
	//------------------
	public static int _EventSubWarp(MAP_EVEST_WARP warp)
	{
		// Teleports the view and players. The first call moves the screen to (scx, scy), places
		// the players, clips transient objects and returns 1; the next call updates appearances
		// and finishes.
		int rval = 1;
		if ((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 4) == 0)
		{
			GlobalMembersGm_stgplay.G_GmStg.screen.x = warp.scx;
			GlobalMembersGm_stgplay.G_GmStg.screen.y = warp.scy;

			// The appear rectangle starts 128 before the screen origin and the delete rectangle
			// 400 before it, so screen.x = 1000 gives aprrect.x = 872 and delrect.x = 600; the
			// same values are written again after the players are placed.
			GlobalMembersGm_stgplay.G_GmStg.aprrect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 128;
			GlobalMembersGm_stgplay.G_GmStg.aprrect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 128;
			GlobalMembersGm_stgplay.G_GmStg.aprrect.w = 896;
			GlobalMembersGm_stgplay.G_GmStg.aprrect.h = 704;

			GlobalMembersGm_stgplay.G_GmStg.delrect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 400;
			GlobalMembersGm_stgplay.G_GmStg.delrect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 400;
			GlobalMembersGm_stgplay.G_GmStg.delrect.w = 1440;
			GlobalMembersGm_stgplay.G_GmStg.delrect.h = 1248;

			
			// With one player, pos[1] is the kon object's spot, 32 to the right of and 8 above the
			// player; with two players it is player 2's destination.
			if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
			{
				GlobalMembersGm_stgplay.G_GmStg.pos [0].x = warp.p1dx;
				GlobalMembersGm_stgplay.G_GmStg.pos [0].y = warp.p1dy;
				GlobalMembersGm_stgplay.G_GmStg.pos [1].x = (warp.p1dx + 32);
				GlobalMembersGm_stgplay.G_GmStg.pos [1].y = (warp.p1dy + -8);
			}
			else
			{
				GlobalMembersGm_stgplay.G_GmStg.pos [0].x = warp.p2dx1;
				GlobalMembersGm_stgplay.G_GmStg.pos [0].y = warp.p2dy1;
				GlobalMembersGm_stgplay.G_GmStg.pos [1].x = warp.p2dx2;
				GlobalMembersGm_stgplay.G_GmStg.pos [1].y = warp.p2dy2;
			}

			GlobalMembersGm_stgplay.G_GmStg.aprrect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 128;
			GlobalMembersGm_stgplay.G_GmStg.aprrect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 128;
			GlobalMembersGm_stgplay.G_GmStg.aprrect.w = 896;
			GlobalMembersGm_stgplay.G_GmStg.aprrect.h = 704;

			GlobalMembersGm_stgplay.G_GmStg.delrect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 400;
			GlobalMembersGm_stgplay.G_GmStg.delrect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 400;
			GlobalMembersGm_stgplay.G_GmStg.delrect.w = 1440;
			GlobalMembersGm_stgplay.G_GmStg.delrect.h = 1248;

			
			if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
			{
				GlobalMembersGm_sayoact.SayoAct_ClrChargeForce(0);
				GlobalMembersGm_sayoact.SayoAct_ClrTimer(0);
				
				GlobalMembersGm_sayo.ClrSayoJumpReady(0);
				GlobalMembersGm_sayo.SetSayoDispPos(GlobalMembersGm_stgplay.G_GmStg.pos [0], 0);
				GlobalMembersGm_sayo.SetSayoBaseStand(0);
				
				GlobalMembersGm_sayo.UpdateSayoAnm12(0);
				GlobalMembersGm_sayo.UpdateSayoAnm3(0);
				GlobalMembersGm_sayo.UpdateSayoDisp(0);
				
				GlobalMembersGm_kon.SetKonDispPos(GlobalMembersGm_stgplay.G_GmStg.pos [1]);
				GlobalMembersGm_kon.SetKonBaseStand();
				
				GlobalMembersGm_kon.UpdateKonAnm12();
				GlobalMembersGm_kon.UpdateKonAnm3();
				GlobalMembersGm_kon.UpdateKonDisp();
				GlobalMembersGm_kon.ClearToToGod();
			}
			else
			{
				GlobalMembersGm_sayoact.SayoAct_ClrChargeForce(0);
				GlobalMembersGm_sayoact.SayoAct_ClrChargeForce(1);
				GlobalMembersGm_sayoact.SayoAct_ClrTimer(0);
				GlobalMembersGm_sayoact.SayoAct_ClrTimer(1);
				
				if (GlobalMembersGm_sayo.ChkPlayerActive (0) != 0)
				{
					GlobalMembersGm_sayo.ClrSayoJumpReady(0);
					GlobalMembersGm_sayo.SetSayoDispPos(GlobalMembersGm_stgplay.G_GmStg.pos [0], 0);
					// With two players, a player whose status bit 1 is set is moved but keeps its
					// current base action.
					if ((GlobalMembersGm_sayo.G_Sayo[0].status & 1) == 0)
						GlobalMembersGm_sayo.SetSayoBaseStand(0);
					
					GlobalMembersGm_sayo.UpdateSayoAnm12(0);
					GlobalMembersGm_sayo.UpdateSayoAnm3(0);
					GlobalMembersGm_sayo.UpdateSayoDisp(0);
				}
				if (GlobalMembersGm_sayo.ChkPlayerActive (1) != 0)
				{
					GlobalMembersGm_sayo.ClrSayoJumpReady(1);
					GlobalMembersGm_sayo.SetSayoDispPos(GlobalMembersGm_stgplay.G_GmStg.pos [1], 1);
					if ((GlobalMembersGm_sayo.G_Sayo[1].status & 1) == 0)
						GlobalMembersGm_sayo.SetSayoBaseStand(1);
					
					GlobalMembersGm_sayo.UpdateSayoAnm12(1);
					GlobalMembersGm_sayo.UpdateSayoAnm3(1);
					GlobalMembersGm_sayo.UpdateSayoDisp(1);
				}
			}
			
			GlobalMembersGm_shadow.UpdateShadowObjDisp();
			
			// Ending group spawns and force-clipping objects removes what belonged to the old
			// screen area.
			GlobalMembersGm_group.SetGroupQuit();
			GlobalMembersGm_sayo.FudaobjForceClip();
			GlobalMembersGm_efcobj.EfcobjForceClip();
			GlobalMembersGm_shotobj.ShotObjForceClip();
			GlobalMembersGm_eneobj.EneobjForceClip();
			GlobalMembersGm_mapobj.MapobjForceClip();
			GlobalMembersGm_mapobj.MapobjForceClip2();

			GlobalMembersGamemain.game_status_eventon();

			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			G_GmEvent.evecond = 0;
		}
		else
		{
			switch (G_GmEvent.evecond)
			{
				// On the following frame the map, item and, outside boss mode, enemy objects are
				// checked for appearance at the new position and drawn; then usecnt is applied and
				// the event ends with 0.
				case 0:

					GlobalMembersGm_shadow.FlashShadowObj();

					GlobalMembersGm_mapobj.ChkMapObjApr();

					GlobalMembersGm_mapobj.UpdateMapObjAnm12();
					GlobalMembersGm_mapobj.UpdateMapObjAnm3();

					GlobalMembersGm_mapobj.UpdateMapObjDisp();

					GlobalMembersGm_itemobj.ChkItemObjApr();

					GlobalMembersGm_itemobj.UpdateItemObjAnm12();
					GlobalMembersGm_itemobj.UpdateItemObjAnm3();

					GlobalMembersGm_itemobj.UpdateItemObjDisp();

					if (GlobalMembersGamemain.game_status_bosschk () == 0)
					{
						GlobalMembersGm_eneobj.ChkEneObjApr();

						GlobalMembersGm_eneobj.UpdateEneObjAnm12();
						GlobalMembersGm_eneobj.UpdateEneObjAnm3();

						GlobalMembersGm_eneobj.UpdateEneObjDisp();
					}

					// usecnt 0 leaves the status untouched, so bit 4 stays set; otherwise the
					// event is disabled once count reaches usecnt.
					if (warp.area.usecnt != 0)
					{
						G_GmEvent.eve_sts[G_GmEvent.eve_ix].count++;
						if (warp.area.usecnt <= G_GmEvent.eve_sts[G_GmEvent.eve_ix].count)
						{
							G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
						}
					}

					GlobalMembersGamemain.game_status_eventoff();

					rval = 0;
					break;
			}
		}
		return (rval);
	}

	//----------------------------------------------------------------------------	
	//	EVT:GROUP 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubGroup(MAP_EVEST_GROUP evept)
	{
		// Starts group pattern patno at (posx, posy) after clearing shots and enemies, then zeroes
		// the status so this event never triggers again.
		_VECTOR_2D lv_pos = new _VECTOR_2D();
		
		GlobalMembersGm_shotobj.ShotObjForceClip();
		GlobalMembersGm_eneobj.EneobjForceClip();
		
		lv_pos.x = evept.posx;
		lv_pos.y = evept.posy;
		GlobalMembersGm_group.StartGroup(evept.patno, lv_pos);
		G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:DARK 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：1=イベント継続
	//	　　　　　0=イベント終了
	//------------------
	public static int _EventSubDark(MAP_EVEST_DARK evept)
	{
		// Fades the screen out. The first call sets eveldchk to 1, which changes which events
		// _EventStartChk accepts, and starts the fade; later calls return 1 until allfade_check
		// returns 3, then apply usecnt and finish with 0.
		int rval = 1;

		if ((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 4) == 0)
		{
			Debug.Log("_EventSubDark() Start");
			G_GmEvent.eveldchk = 1;
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadeout_start();
			GlobalMembersGamemain.game_status_eventon();
			
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			G_GmEvent.evecond = 0;
		}
		else
		{
			if(GlobalMembersFadedisp.allfade_check () == 3)
			{
				if (evept.area.usecnt == 0)
				{
					G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
				}
				else
				{
					G_GmEvent.eve_sts[G_GmEvent.eve_ix].count++;
					if (evept.area.usecnt > G_GmEvent.eve_sts[G_GmEvent.eve_ix].count)
					{
						G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
					}
					else
					{
						G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
					}
				}
				GlobalMembersGamemain.game_status_eventoff();

				rval = 0;
				Debug.Log("_EventSubDark() - DARK END OK");
			}
		}
		return (rval);
	}

	//----------------------------------------------------------------------------	
	//	EVT:LIGHT 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：1=イベント継続
	//	　　　　　0=イベント終了
	//------------------
	public static int _EventSubLight(MAP_EVEST_LIGHT evept)
	{
		int rval = 1;

		// Mirror of the dark handler: eveldchk goes back to 0, a fade-in starts, and completion is
		// detected when allfade_check returns 0.
		if ((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 4) == 0)
		{
			G_GmEvent.eveldchk = 0;
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadein_start();
			GlobalMembersGamemain.game_status_eventon();
			
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			G_GmEvent.evecond = 0;
		}
		else
		{
			if(GlobalMembersFadedisp.allfade_check() == 0)
			{
				if (evept.area.usecnt == 0)
				{
					G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
				}
				else
				{
					G_GmEvent.eve_sts[G_GmEvent.eve_ix].count++;
					if (evept.area.usecnt > G_GmEvent.eve_sts[G_GmEvent.eve_ix].count)
					{
						G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
					}
					else
					{
						G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
					}
				}
				GlobalMembersGamemain.game_status_eventoff();

				rval = 0;
				Debug.Log("_EventSubLight() - LIGHT END OK");
			}
		}
		return (rval);
	}

	//----------------------------------------------------------------------------	
	//	EVT:SOUND 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubSound(MAP_EVEST_SOUND evept)
	{
		// mode 0 stops the BGM and any other mode plays track sndno unless it is already playing;
		// only sndno 0 to 11 is acted on, so other values do nothing but still count as a use. In
		// mode 0 the stop is skipped when SndGetPlayBgmNo reports -1.
		if (evept.mode == 0)
		{
			if ((evept.sndno >= 0) && (evept.sndno <= 11))
			{
				if (GlobalMembersGm_sound.SndGetPlayBgmNo() != -1)
				{
					GlobalMembersGm_sound.SndBgmStop();
				}
			}
		}
		else
		{
			if ((evept.sndno >= 0) && (evept.sndno <= 11))
			{
				if (GlobalMembersGm_sound.SndGetPlayBgmNo() != evept.sndno)
				{
					GlobalMembersGm_sound.SndBgmPlay(evept.sndno);
				}
			}
		}
		
		if (evept.area.usecnt == 0)
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
		}
		else
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].count++;
			if (evept.area.usecnt > G_GmEvent.eve_sts[G_GmEvent.eve_ix].count)
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			}
			else
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
			}
		}
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:OBJSW1 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubObjsw1(MAP_EVEST_OBJSW1 objsw1)
	{
		// objno below 512 sets a map object's attribute to atrno; 512 and above sets it on enemy
		// object objno - 512.
		if (objsw1.objno < 512)
		{
			
			Debug.Log("_EventSubObjsw1:");
			GlobalMembersGm_mapobj.ChgMapAtrNo(objsw1.objno, objsw1.atrno);
		}
		else
		{
			GlobalMembersGm_eneobj.ChgEneAtrNo((objsw1.objno - 512), objsw1.atrno);
		}
		
		if (objsw1.area.usecnt == 0)
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
		}
		else
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].count++;
			if (objsw1.area.usecnt > G_GmEvent.eve_sts[G_GmEvent.eve_ix].count)
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			}
			else
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
			}
		}
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:EVESW1 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubEvesw1(MAP_EVEST_EVESW1 evesw1)
	{
		// Enables or disables the event indexed by event_ by setting or clearing bit 2 of its
		// status; game_event_main only start-checks events with bit 2 set. event_ must lie within
		// the 256 allocated entries.
		if (evesw1.active == 0)
		{
			uint flg = 2;

			G_GmEvent.eve_sts[evesw1.event_].status &= (UInt16)(~flg);
		}
		else
		{
			G_GmEvent.eve_sts[evesw1.event_].status |= 2;
		}
		
		if (evesw1.area.usecnt == 0)
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
		}
		else
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].count++;
			if (evesw1.area.usecnt > G_GmEvent.eve_sts[G_GmEvent.eve_ix].count)
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			}
			else
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
			}
		}
		
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:ITEMSW1 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubItemsw1(MAP_EVEST_ITEMSW1 evept)
	{
		float pos_x;
		float pos_y;
		int min_x;
		int max_x;
		int min_y;
		int max_y;
		
		// Drops the item at the integer midpoint of the trigger area: sx=100, ex=40, sy=0, ey=20
		// gives min_x 40, max_x 100 and position (70, 10). The status is then zeroed, so this
		// fires once.
		min_x = Math.Min(evept.area.sx, evept.area.ex);
		max_x = Math.Max(evept.area.sx, evept.area.ex);
		min_y = Math.Min(evept.area.sy, evept.area.ey);
		max_y = Math.Max(evept.area.sy, evept.area.ey);
		
		pos_x = (((max_x - min_x) >> 1) + min_x);
		pos_y = (((max_y - min_y) >> 1) + min_y);
		
		GlobalMembersGm_itemobj.SetItemObj(evept.item, pos_x, pos_y);
		
		G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT
	//	GAMESW1 処理
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubGamesw1(MAP_EVEST_GAMESW1 gamesw1)
	{
		// flgno is one-based for the flag calls; flgno 0 passes -1 to them and additionally calls
		// SetSysHanaON or SetSysHanaOFF by flgval.
		if (gamesw1.flgval == 0)
		{
			GlobalMembersGamemain.game_clr_eventflg(gamesw1.flgno - 1);
		}
		else
		{
			GlobalMembersGamemain.game_set_eventflg(gamesw1.flgno - 1);
		}
		
		if (gamesw1.flgno == 0)
		{
			if (gamesw1.flgval == 0)
			{
				GlobalMembersGm_sysobj.SetSysHanaOFF();
			}
			else
			{
				GlobalMembersGm_sysobj.SetSysHanaON();
			}
		}
		
		if (gamesw1.area.usecnt == 0)
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
		}
		else
		{
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].count++;
			if (gamesw1.area.usecnt > G_GmEvent.eve_sts[G_GmEvent.eve_ix].count)
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			}
			else
			{
				G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
			}
		}
		
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:OBJACT 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static unsafe int _EventSubObjact(MAP_EVEST_OBJACT objact)
	{
		int	i;
		int	kobj;
		// Sets the action of each of the objct listed objects to 1, split at 512 between map and
		// enemy objects, then disables this event.
		for (i = 0; i < objact.objct; i++)
		{
			kobj = objact.objno [i];
			if (kobj < 512)
			{
				GlobalMembersGm_mapobj.ChgMapObjAct(kobj, 1);
			}
			else
			{
				GlobalMembersGm_eneobj.ChgEneObjAct(kobj - 512, 1);
			}
		}
		G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT
	//	OBJSW2 喫 
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubObjsw2(MAP_EVEST_OBJSW2 objsw2)
	{
		// Single-use form of the objsw1 handler: same 512 split, but the status is always zeroed.
		if (objsw2.objno < 512)
		{
			
			Debug.Log("_EventSubObjsw2:");
			GlobalMembersGm_mapobj.ChgMapAtrNo(objsw2.objno, objsw2.atrno);
		}
		else
		{
			GlobalMembersGm_eneobj.ChgEneAtrNo((objsw2.objno - 512), objsw2.atrno);
		}
		
		G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:EVESW2 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubEvesw2(MAP_EVEST_EVESW2 evesw2)
	{
		// Same as the evesw1 handler except that this event is always disabled afterwards instead
		// of applying usecnt.
		if (evesw2.active == 0)
		{
			uint flg = 2;

			G_GmEvent.eve_sts[evesw2.event_].status &= (UInt16)(~flg);
		}
		else
		{
			G_GmEvent.eve_sts[evesw2.event_].status |= 2;
		}
		
		G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:SCRSW2 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubScrsw2(MAP_EVEST_SCRSW2 scrsw2)
	{
		// Does nothing and leaves this event's status as it is.
		return (0);
	}


	//----------------------------------------------------------------------------	
	//	EVT:ITEMSW2 処理
	//	：アイテム脱落出現処理
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubItemsw2(MAP_EVEST_ITEMSW2 evept)
	{
		float pos_x;
		float pos_y;
		
		// Midpoint without sorting the corners: the arithmetic shift rounds toward negative
		// infinity, so either order gives the same point, e.g. sx=41, ex=100 gives 29 + 41 = 70
		// and sx=100, ex=41 gives -30 + 100 = 70.
		pos_x = (((evept.obj.ex - evept.obj.sx) >> 1) + evept.obj.sx);
		pos_y = (((evept.obj.ey - evept.obj.sy) >> 1) + evept.obj.sy);
		
		GlobalMembersGm_itemobj.SetItemObj(evept.item, pos_x, pos_y);
		
		G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
		
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:GAMESW2 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubGamesw2(MAP_EVEST_GAMESW2 gamesw2)
	{
		// One-based flag set or clear as in the gamesw1 handler, without the hana call and always
		// single use.
		if (gamesw2.flgval == 0)
		{
			GlobalMembersGamemain.game_clr_eventflg(gamesw2.flgno - 1);
		}
		else
		{
			GlobalMembersGamemain.game_set_eventflg(gamesw2.flgno - 1);
		}
		G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
		
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:OBJACT2 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static unsafe int _EventSubObjact2(MAP_EVEST_OBJACT2 objact2)
	{
		int	i;
		int	kobj;

		// Same steps as the objact handler, applied to MAP_EVEST_OBJACT2 data.
		for (i = 0; i < objact2.objct; i++) {
			kobj = objact2.objno [i];
			if (kobj < 512) {
				GlobalMembersGm_mapobj.ChgMapObjAct (kobj, 1);
			} else {
				GlobalMembersGm_eneobj.ChgEneObjAct (kobj - 512, 1);
			}
		}
		G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
		return (0);
	}

	//----------------------------------------------------------------------------	
	//	EVT:FORCESC 処理
	//	
	//------------------
	//	引数		：evept ：該当イベント情報
	//------------------
	//	戻り値	：無し
	//------------------
	public static int _EventSubForce(MAP_EVEST_FORCESC force)
	{
		// Forced scroll. The first call works out the frame count and per-frame steps for the
		// screen and each active player, turns players toward their targets and returns 1; state 0
		// then advances everything each frame, and state 1 applies usecnt and returns 0.
		int		rval = 1;
		
		CHR_HIT_POINT	chkpt1 = new CHR_HIT_POINT(0,0);
		CHR_HIT_POINT	chkpt2 = new CHR_HIT_POINT(0,0);
		
		_VECTOR_2D	pos=new _VECTOR_2D();
		
		if((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 4) == 0)
		{
			
			float	maxx,maxy;
			maxx = force.scx - GlobalMembersGm_stgplay.G_GmStg.screen.x;
			maxy = force.scy - GlobalMembersGm_stgplay.G_GmStg.screen.y;
			// The frame count is the larger absolute distance divided by 5, truncated, and at
			// least 1, so the longer axis moves about 5 per frame: screen (100, 0) to (350, 40)
			// gives force_fm 50, add_scx 5 and add_scy 0.8.
			if(Math.Abs(maxx)>Math.Abs(maxy))
				G_GmEvent.force_fm = (int) (Math.Abs(maxx)/5.0f);
			else
				G_GmEvent.force_fm = (int) (Math.Abs(maxy)/5.0f);
			if(G_GmEvent.force_fm <= 0)
				G_GmEvent.force_fm = 1;
			
			// maxx and maxy are refilled here because the player blocks below reuse them for their
			// own distances.
			maxx = force.scx - GlobalMembersGm_stgplay.G_GmStg.screen.x;
			maxy = force.scy - GlobalMembersGm_stgplay.G_GmStg.screen.y;
			G_GmEvent.add_scx = maxx/ G_GmEvent.force_fm;
			G_GmEvent.add_scy = maxy/ G_GmEvent.force_fm;
			
			if(GlobalMembersGm_sayo.ChkPlayerActive (0) != 0)
			{
				GlobalMembersGm_sayo.GetSayoDispPos (ref pos,0);
				maxx = force.p1dx - pos.x;
				maxy = force.p1dy - pos.y;
				G_GmEvent.add_p1dx = maxx / G_GmEvent.force_fm;
				G_GmEvent.add_p1dy = maxy / G_GmEvent.force_fm;
				chkpt1.x = (int) (pos.x);
				chkpt1.y = (int) (pos.y);
				chkpt2.x = force.p1dx;
				chkpt2.y = force.p1dy;
				// GetTargetDir gives a direction index from the current point to the target, which
				// G_Vect64to8 and G_Vect64to16 turn into the move and shot directions.
				int lv_dir = GlobalMembersKikimath.GetTargetDir(chkpt1,chkpt2);
				GlobalMembersGm_sayo.G_Sayo[0].dir_move = GlobalMembersGm_param.G_Vect64to8[lv_dir];
				GlobalMembersGm_sayo.G_Sayo[0].dir_shot = GlobalMembersGm_param.G_Vect64to16[lv_dir];
				
				GlobalMembersGm_sayoact.SayoAct_ClrCharge(0);
				GlobalMembersGm_sayo.ClrSayoJumpReady(0);
				// SayoAct_ClrCharge and ClrSayoJumpReady always run; only a player with status bit
				// 1 clear is switched to the force action.
				if((GlobalMembersGm_sayo.G_Sayo[0].status & 1) == 0)
					GlobalMembersGm_sayoact.SayoActChg_Force(0);
				
			}
			if(GlobalMembersGm_sayo.ChkPlayerActive (1) != 0)
			{
				GlobalMembersGm_sayo.GetSayoDispPos (ref pos,1);
				maxx = force.p2dx - pos.x;
				maxy = force.p2dy - pos.y;
				G_GmEvent.add_p2dx = maxx / G_GmEvent.force_fm;
				G_GmEvent.add_p2dy = maxy / G_GmEvent.force_fm;
				chkpt1.x = (int) (pos.x);
				chkpt1.y = (int) (pos.y);
				chkpt2.x = force.p2dx;
				chkpt2.y = force.p2dy;
				int lv_dir = GlobalMembersKikimath.GetTargetDir(chkpt1,chkpt2);
				GlobalMembersGm_sayo.G_Sayo[1].dir_move = GlobalMembersGm_param.G_Vect64to8[lv_dir];
				GlobalMembersGm_sayo.G_Sayo[1].dir_shot = GlobalMembersGm_param.G_Vect64to16[lv_dir];
				
				GlobalMembersGm_sayoact.SayoAct_ClrCharge(1);
				GlobalMembersGm_sayo.ClrSayoJumpReady(1);
				if((GlobalMembersGm_sayo.G_Sayo[1].status & 1) == 0)
					GlobalMembersGm_sayoact.SayoActChg_Force(1);
				
			}
			
			G_GmEvent.eve_sts[G_GmEvent.eve_ix].status |= 4;
			G_GmEvent.evecond = 0;
			
			GlobalMembersGamemain.game_status_eventon();
		}
		else
		{
			switch(G_GmEvent.evecond){
			case 0:
				
				// force_fm is decremented before the test, so with 50 the first 49 frames each add
				// one step and the 50th snaps to the target.
				G_GmEvent.force_fm--;
				
				GlobalMembersGm_shadow.FlashShadowObj();
				
				if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
				{
					GlobalMembersGm_sayo.UpdateSayoAnm12(0);
					GlobalMembersGm_kon.UpdateKonAnm12();
				}
				else
				{
					GlobalMembersGm_sayo.UpdateSayoAnm12(0);
					GlobalMembersGm_sayo.UpdateSayoAnm12(1);
				}
				
				GlobalMembersGm_sayo.UpdateSayoAnm12ST();
				
				GlobalMembersGm_mapobj.UpdateMapObjAnm12();
				GlobalMembersGm_itemobj.UpdateItemObjAnm12();
				GlobalMembersGm_efcobj.UpdateEfcObjAnm12();
				
				if(G_GmEvent.force_fm <= 0){
					// Snapping to the exact targets discards drift from repeatedly adding
					// fractional steps.
					GlobalMembersGm_stgplay.G_GmStg.screen.x = force.scx;
					GlobalMembersGm_stgplay.G_GmStg.screen.y = force.scy;
					
					// A player with status bit 16384 set is neither stepped nor snapped; player 2
					// is only handled when game_get_play() is at least 1.
					if((GlobalMembersGm_sayo.G_Sayo[0].status & 16384) == 0){
						pos.x = force.p1dx;
						pos.y = force.p1dy;
						GlobalMembersGm_sayo.SetSayoDispPos (pos,0);
						if((GlobalMembersGm_sayo.G_Sayo[0].status & 1) == 0)
							GlobalMembersGm_sayoact.SayoActChg_Wait(0);
					}
					
					if((GlobalMembersGamemain.game_get_play() >= 1) && ((GlobalMembersGm_sayo.G_Sayo[1].status & 16384) == 0)){
						pos.x = force.p2dx;
						pos.y = force.p2dy;
						GlobalMembersGm_sayo.SetSayoDispPos (pos,1);
						if((GlobalMembersGm_sayo.G_Sayo[1].status & 1) == 0)
							GlobalMembersGm_sayoact.SayoActChg_Wait(1);
					}
					

					// Event mode is turned off on the snap frame, but the handler still returns 1;
					// state 1 on the next frame ends the event.
					GlobalMembersGamemain.game_status_eventoff();

					G_GmEvent.evecond = 1;
				}else{
					GlobalMembersGm_stgplay.G_GmStg.screen.x +=G_GmEvent.add_scx;
					GlobalMembersGm_stgplay.G_GmStg.screen.y +=G_GmEvent.add_scy;
					if((GlobalMembersGm_sayo.G_Sayo[0].status & 16384) == 0){
						GlobalMembersGm_sayo.GetSayoDispPos (ref pos,0);
						pos.x += G_GmEvent.add_p1dx;
						pos.y += G_GmEvent.add_p1dy;
						GlobalMembersGm_sayo.SetSayoDispPos (pos,0);
					}
					if((GlobalMembersGamemain.game_get_play() >= 1) && ((GlobalMembersGm_sayo.G_Sayo[1].status & 16384) == 0)){
						GlobalMembersGm_sayo.GetSayoDispPos (ref pos,1);
						pos.x += G_GmEvent.add_p2dx;
						pos.y += G_GmEvent.add_p2dy;
						GlobalMembersGm_sayo.SetSayoDispPos (pos,1);
					}
				}
				// The appear and delete rectangles follow the screen every frame with the same
				// offsets and sizes as in the warp handler.
				GlobalMembersGm_stgplay.G_GmStg.aprrect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 128;
				GlobalMembersGm_stgplay.G_GmStg.aprrect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 128;
				GlobalMembersGm_stgplay.G_GmStg.aprrect.w = 896;
				GlobalMembersGm_stgplay.G_GmStg.aprrect.h = 704;
				GlobalMembersGm_stgplay.G_GmStg.delrect.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 400;
				GlobalMembersGm_stgplay.G_GmStg.delrect.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 400;
				GlobalMembersGm_stgplay.G_GmStg.delrect.w = 1440;
				GlobalMembersGm_stgplay.G_GmStg.delrect.h = 1248;
				
				// The rest of this frame updates the scene by hand in the order anim12, delete
				// checks, anim3, display, then appearance checks; the boss is drawn in boss mode
				// and ordinary enemies otherwise, and groups update only outside boss mode.
				GlobalMembersGm_itemobj.UpdateItemObjDelChk(false);
				GlobalMembersGm_efcobj.UpdateEfcObjDelChk();
				
				if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
				{
					GlobalMembersGm_sayo.UpdateSayoAnm3(0);
					GlobalMembersGm_kon.UpdateKonAnm3();
				}
				else
				{
					GlobalMembersGm_sayo.UpdateSayoAnm3(0);
					GlobalMembersGm_sayo.UpdateSayoAnm3(1);
				}
				
				GlobalMembersGm_sayo.UpdateSayoAnm3ST();
				
				GlobalMembersGm_mapobj.UpdateMapObjAnm3();
				GlobalMembersGm_itemobj.UpdateItemObjAnm3();
				GlobalMembersGm_efcobj.UpdateEfcObjAnm3();
				
				
				if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
				{
					GlobalMembersGm_sayo.UpdateSayoDisp(0);
					GlobalMembersGm_kon.UpdateKonDisp();
				}
				else
				{
					
					GlobalMembersGm_sayo.UpdateSayoDisp (0);
					GlobalMembersGm_sayo.UpdateSayoDisp (1);
				}
				
				GlobalMembersGm_sayo.UpdateSayoDispST();
				
				GlobalMembersGm_mapobj.UpdateMapObjDisp();
				
				if (GlobalMembersGamemain.game_status_bosschk () != 0)
					GlobalMembersGm_bossobj.UpdateBossObjDisp();
				else
					GlobalMembersGm_eneobj.UpdateEneObjDisp();
				
				GlobalMembersGm_shotobj.UpdateShotObjDisp();
				GlobalMembersGm_itemobj.UpdateItemObjDisp();
				GlobalMembersGm_efcobj.UpdateEfcObjDisp();
				
				GlobalMembersGm_shadow.UpdateShadowObjDisp();
				
				GlobalMembersGm_mapobj.ChkMapObjApr();
				
				if (GlobalMembersGamemain.game_status_bosschk() == 0)
					GlobalMembersGm_group.UpdateGroup();
				
				GlobalMembersGm_itemobj.ChkItemObjApr();
				break;
			case 1:
				// Same usecnt rule as the warp handler: 0 keeps the status, otherwise the event is
				// disabled once count reaches usecnt.
				if (force.area.usecnt != 0)
				{
					G_GmEvent.eve_sts[G_GmEvent.eve_ix].count++;
					if (force.area.usecnt <= G_GmEvent.eve_sts[G_GmEvent.eve_ix].count)
					{
						G_GmEvent.eve_sts[G_GmEvent.eve_ix].status = 0;
					}
				}
				
				rval = 0;
				break;
			}
		}
		
		return (rval);
	}

	public static void game_event_init()
	{
		// Prepares the event state for a stage. G_GmEvent is bound to the event info inside
		// G_GameInfo's continue data, so every later write through it lands there. A new 256-entry
		// status array is allocated, so event_cnt must not exceed 256.
		MAP_STGINFO stginfo;
		MAP_EVEST_INPUT aflgptr;
		
		G_GmEvent = GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.eve_info;
		
		G_GmEvent.eve_sts = new GM_EVESTS[256];
		
		stginfo = mapdata.GetStgInfo();
		G_GmEvent.eventcnt = stginfo.event_cnt;
		G_GmEvent.eve_type = -1;
		
		Debug.Log("stginfo.event_cnt=" + stginfo.event_cnt);
		
		// Events with aflg 1 start at status 3, bits 1 and 2, and are start-checked at once;
		// others get 1 and stay dormant until an evesw handler sets bit 2.
		for (int i = 0; i < stginfo.event_cnt; i++)
		{
			aflgptr = mapdata.GetAObjInfo(i);
			if (aflgptr.aflg == 1)
				G_GmEvent.eve_sts[i].status = 3;
			else
				G_GmEvent.eve_sts[i].status = 1;
		}
		
		// The same count, eve_type and statuses are written into G_RestInfo.eve_info; its eve_sts
		// array is not allocated here.
		GlobalMembersGamemain.G_RestInfo.eve_info.eventcnt = stginfo.event_cnt;
		GlobalMembersGamemain.G_RestInfo.eve_info.eve_type = -1;
		
		for (int i = 0; i < stginfo.event_cnt; i++)
		{
			aflgptr = mapdata.GetAObjInfo(i);

			if (aflgptr.aflg == 1)
				GlobalMembersGamemain.G_RestInfo.eve_info.eve_sts[i].status = 3;
			else
				GlobalMembersGamemain.G_RestInfo.eve_info.eve_sts[i].status = 1;
		}
		
		return;
	}

	public static void SetEventFlgDark()
	{
		// Writes eveldchk in G_RestInfo's event info, not through G_GmEvent.
		GlobalMembersGamemain.G_RestInfo.eve_info.eveldchk = 1;
		
		return;
	}
	public static void SetEventFlgLight()
	{
		GlobalMembersGamemain.G_RestInfo.eve_info.eveldchk = 0;
		
		return;
	}

	public static void game_event_clrexec()
	{
		// Clears bit 4 on each event in G_ContInfo's event info, so inchk areas can fire again;
		// the count is taken from G_GmEvent.eventcnt.
		uint flg = 4;
		
		for (int i = 0; i < G_GmEvent.eventcnt; i++)
		{
			GlobalMembersGamemain.G_ContInfo.rest_info.eve_info.eve_sts[i].status &= ((UInt16) ~flg);
		}
		
		return;
	}

	public static void game_event_main()
	{

		// Called once per frame. If an event is in progress (eve_type not -1) it is resumed at
		// eve_ix without a start check; 1 or 2 ends the frame, and 0 moves past it. The loop then
		// tests each later enabled event in order and runs those that trigger, so several instant
		// events can fire in one frame. Reaching the end resets eve_type to -1 and turns event
		// mode off, so the next frame scans again from index 0.
		int rval;
		MAP_EVEST_INPUT eveptr = new MAP_EVEST_INPUT();

		if (G_GmEvent.eve_type == -1)
		{
			G_GmEvent.eve_ix = 0;
		}
		else
		{
			eveptr = mapdata.GetAObjInfo(G_GmEvent.eve_ix);

			rval = _EventExec(ref eveptr);
			if (rval == 1)
			{ /* 続きを実行 */
				return;
			}
			else if (rval == 2)
			{
				return;
			}
			G_GmEvent.eve_ix++;
		}

		while (G_GmEvent.eve_ix < G_GmEvent.eventcnt)
		{
			eveptr = mapdata.GetAObjInfo(G_GmEvent.eve_ix);
			// Events without bit 2 in their status are skipped entirely.
			if ((G_GmEvent.eve_sts[G_GmEvent.eve_ix].status & 2) == 0)
			{
			}
			else
			{
				// _EventStartChk reads eve_sts[eve_ix], which here already points at this event.
				rval = _EventStartChk(eveptr);
				if (rval != 0)
				{
					rval = _EventExec(ref eveptr);
					if (rval == 1)
					{ /* 続きを実行 */
						// Only a result of 1 records eve_type for resuming; a result of 2 returns
						// without setting it.
						G_GmEvent.eve_type = eveptr.type;
						return;
					}
					else if (rval == 2)
					{
						return;
					}
				}
			}
			G_GmEvent.eve_ix++;
		}
		G_GmEvent.eve_type = -1;
		GlobalMembersGamemain.game_status_eventoff();
	}

	public static int game_chk_everect(CHR_HIT_RECT chkrect, ref CHR_HIT_RECT hitrect, int type, ref int get_type, ref int get_vect)
	{
		// Scans enabled events of the given raw type for one whose move area overlaps chkrect and
		// whose keyeve gate passes, with the same rules as _EventStartChk, and returns 1 at the
		// first match or 0 if none. hitrect is overwritten for every candidate of that type, so
		// after a miss it holds the area of the last one examined.
		MAP_EVEST_INPUT eveptr;

		MAP_EVEST_MOVE move;
		
		int i, min_x, max_x, min_y, max_y;
		
		for (i = 0; i < G_GmEvent.eventcnt; i++)
		{
			eveptr = mapdata.GetAObjInfo(i);

			if (eveptr.type != type)
				continue;

			if ((G_GmEvent.eve_sts[i].status & 2) == 0)
				continue;
			
			move = eveptr.map_evst.move;
			
			min_x = Math.Min(move.area.sx, move.area.ex);
			max_x = Math.Max(move.area.sx, move.area.ex);
			min_y = Math.Min(move.area.sy, move.area.ey);
			max_y = Math.Max(move.area.sy, move.area.ey);
			hitrect.x = min_x;
			hitrect.y = min_y;
			hitrect.w = (max_x - min_x);
			hitrect.h = (max_y - min_y);
			
			if (GlobalMembersKikimath.IsHitRect (chkrect, hitrect) != 0)
			{
				int chg = 0;
				if (move.area.keyeve == 0)
					chg = 1;
				else
				{
					short kv = move.area.keyeve;
					int eve=kv;
					if (kv < 0) {
						eve *= -1;
						if (GlobalMembersGamemain.game_chk_eventflg (eve - 1) == 0)
							chg = 1;
					} else {
						if (GlobalMembersGamemain.game_chk_eventflg (eve - 1) != 0)
							chg = 1;
					}
				}
					
				if (chg == 1)
				{
					// Only raw type 9 also reports the move's type and vect through get_type and
					// get_vect; other types leave them unchanged.
					if (eveptr.type == 9)
					{
						get_type = move.type;
						get_vect = move.vect;
					}
					return (1);
				}
			}
		}
		
		return (0);
	}

	/// <summary>
	/// Event state shared by every method here; null until game_event_init assigns it.
	/// </summary>
	public static GM_EVENT G_GmEvent = null;
}
