/*
 * Runs the time-attack play mode as a state machine: each call to game_timeplay dispatches on
 * G_TimeAtk.cond, and each handler does its work and sets the next state. A run goes through init,
 * stage init, stage load (polled until the map data is loaded), stage start, restart and then the
 * per-frame main loop, which is left only when SetTaEnd or SetTaOver changes the state. The end
 * check either moves on to the next stage in all-stages mode or finishes and returns to selection.
 * Stage progress is carried through three rest records, G_GameInfo.cont_info, G_ContInfo and
 * G_RestInfo, which the _L and _S helpers copy in a fixed order.
 */
using UnityEngine;

public static class GlobalMembersGm_timeplay
{
	public static void _TaInit()
	{
		G_TimeAtk.cond = (int)TA_COND.TA_COND_INIT;
		// stgmode keeps the mode chosen at selection. In all-stages mode the stage field is
		// rewritten to ST1 so that it names a real stage, while stgmode still records the
		// all-stages choice.
		G_TimeAtk.stgmode = GlobalMembersGamemain.G_GameInfo.stage;
		if (GlobalMembersGamemain.G_GameInfo.stage == (int)TA_MODE.TA_MODE_ALL)
		{
			GlobalMembersGamemain.G_GameInfo.stage = (int)TA_MODE.TA_MODE_ST1;
		}
		_L1_TaInit();
		GlobalMembersGm_stgplay.game_stginfo_clear();
		G_TimeAtk.cond = (int)TA_COND.TA_COND_STGINIT;
	}

	public static void _TaStgInit()
	{
		GlobalMembersMapctrl.map_ctrl_color_set(128);
		GlobalMembersMapctrl.map_ctrl_stage_off();
		GlobalMembersFadedisp.allfade_end();
		GlobalMembersGamemain.SetSysNowloadON();
		GlobalMembersGm_sound.SndAllClear();
		// Starts the map load; _TaStgLoad polls for its completion on later calls.
		field.fo.MapDataLoad(1);
		G_TimeAtk.cond = (int)TA_COND.TA_COND_STGLOAD;
	}

	public static void _TaStgLoad()
	{
		// The state stays STGLOAD, and this check repeats, until the load finishes.
		if (field.IsMapDataLoaded() == false)
		{
			return;
		}
		GlobalMembersGamemain.SetSysNowloadOFF();
		GlobalMembersFadedisp.allfade_set(0);
		G_TimeAtk.cond = (int)TA_COND.TA_COND_START;
	}

	public static void _TaMain()
	{
		GlobalMembersGm_stgplay.CheckPlayVib();
		// ポーズ開始
		if (GlobalMembersGamemain.game_status_eventchk() == (int)GAME_STATUS_EVENT.GAME_EVENT_NONE)
		{
			// In one-player mode only pad 0 opens the pause; otherwise START on pad 0 or pad 1
			// does.
			if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
			{
				if (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.START, (int)PAD_SW.PDSW_DOWN) != 0)
				{
					GlobalMembersGm_sysobj.SetSysPause();
				}
			}
			else
			{
				if (GlobalMembersPadctrl.PadChkKey(0, (int)BTN.START, (int)PAD_SW.PDSW_DOWN) != 0 || GlobalMembersPadctrl.PadChkKey(1, (int)BTN.START, (int)PAD_SW.PDSW_DOWN) != 0)
				{
					GlobalMembersGm_sysobj.SetSysPause();
				}
			}
		}
		// Sys objects are updated and drawn before the pause check, so the pause display keeps
		// running while the rest of the frame is skipped.
		GlobalMembersGm_sysobj.UpdateSysObjDisp();
		GlobalMembersGm_sysobj.SysObjDraw();
		if (GlobalMembersGm_sysobj.ChkSysPause() != 0)
		{
			return;
		}
		// While an event is active, the event handler runs in place of the normal object updates.
		GlobalMembersGm_event.game_event_main();
		if (GlobalMembersGamemain.game_status_eventchk() != (int)GAME_STATUS_EVENT.GAME_EVENT_NONE)
		{
			return;
		}
		GlobalMembersGm_shadow.FlashShadowObj();
		// In one-player mode the second actor is Kon; in two-player mode it is Sayo slot 1. The
		// same split repeats in every phase below.
		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
		{
			GlobalMembersGm_sayo.ChkSayoKey(0);
			GlobalMembersGm_kon.ChkKonKey();
		}
		else
		{
			GlobalMembersGm_sayo.ChkSayoKey(0);
			GlobalMembersGm_sayo.ChkSayoKey(1);
		}
		// Every object group runs its phases in a fixed order: animation steps 1 and 2, then hit
		// checks and deletion, then animation step 3, then display. Display therefore sees the
		// results of this frame's hits.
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
		GlobalMembersGm_bossobj.UpdateBossObjAnm12();
		GlobalMembersGm_shotobj.UpdateShotObjAnm12();
		GlobalMembersGm_itemobj.UpdateItemObjAnm12();
		GlobalMembersGm_efcobj.UpdateEfcObjAnm12();
		_ChkBgMapScrollTM();
		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
		{
			GlobalMembersGm_sayo.UpdateSayoHitChk(0);
			GlobalMembersGm_kon.UpdateKonHitChk();
		}
		else
		{
			GlobalMembersGm_sayo.UpdateSayoHitChk(0);
			GlobalMembersGm_sayo.UpdateSayoHitChk(1);
		}
		GlobalMembersGm_sayo.EneObjHitChkFuda();
		GlobalMembersGm_mapobj.UpdateMapObjHitDel();
		GlobalMembersGm_bossobj.UpdateBossObjHitDel();
		GlobalMembersGm_shotobj.UpdateShotObjHitDel();
		// Like every per-player loop in this file, this runs from ID_SAYORI up to and including
		// the value of game_get_play().
		for (int pl = (int)PLID_TAG.ID_SAYORI; pl <= GlobalMembersGamemain.game_get_play(); pl++)
		{
			GlobalMembersGm_itemobj.UpdateItemObjHitChk(pl);
		}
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
		GlobalMembersGm_bossobj.UpdateBossObjAnm3();
		GlobalMembersGm_shotobj.UpdateShotObjAnm3();
		GlobalMembersGm_itemobj.UpdateItemObjAnm3();
		GlobalMembersGm_efcobj.UpdateEfcObjAnm3();
		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
		{
			GlobalMembersGm_sayo.UpdateSayoDisp(0);
			GlobalMembersGm_kon.UpdateKonDisp();
		}
		else
		{
			GlobalMembersGm_sayo.UpdateSayoDisp(0);
			GlobalMembersGm_sayo.UpdateSayoDisp(1);
		}
		GlobalMembersGm_sayo.UpdateSayoDispST();
		GlobalMembersGm_mapobj.UpdateMapObjDisp();
		GlobalMembersGm_bossobj.UpdateBossObjDisp();
		GlobalMembersGm_shotobj.UpdateShotObjDisp();
		GlobalMembersGm_itemobj.UpdateItemObjDisp();
		GlobalMembersGm_efcobj.UpdateEfcObjDisp();
		GlobalMembersGm_shadow.UpdateShadowObjDisp();
		// Appearance checks run last, after display.
		GlobalMembersGm_mapobj.ChkMapObjApr();
		GlobalMembersGm_itemobj.ChkItemObjApr();

	}

	public static void _TaClrTime()
	{
		// Starts the fade-out that _TaEndChk waits for.
		GlobalMembersFadedisp.allfade_set(0);
		GlobalMembersFadedisp.allfadeout_start();
		G_TimeAtk.cond = (int)TA_COND.TA_COND_ENDCHK;
	}

	public static void _TaEndChk()
	{
		// Returns each call until allfade_check() returns 3, then tears down the stage.
		if (GlobalMembersFadedisp.allfade_check() != 3)
		{
			return;
		}
		TaClearResource();
		GlobalMembersMapctrl.map_ctrl_stage_off();
		int pl;
		{
			int play_alive;
			play_alive = 0;
			pl = (int)PLID_TAG.ID_SAYORI;
			while (pl <= GlobalMembersGamemain.game_get_play())
			{
				// HP of all players is summed, so the run can go on if any player still has HP.
				play_alive += GlobalMembersGm_sysobj.ChkSysPlayHP(pl);
				pl++;
			}
			if (play_alive > 0 && G_TimeAtk.stgmode == (int)TA_MODE.TA_MODE_ALL)
			{
				// This branch runs only in all-stages mode; once the incremented stage reaches
				// TA_MODE_ALL, the run ends. Otherwise the state is saved, each player's retry
				// flags are set, and the state returns to STGINIT, which reloads the map.
				GlobalMembersGamemain.G_GameInfo.stage++;
				if ((int)TA_MODE.TA_MODE_ALL > GlobalMembersGamemain.G_GameInfo.stage)
				{
					_S2_TaSave();
					pl = (int)PLID_TAG.ID_SAYORI;
					while (pl <= GlobalMembersGamemain.game_get_play())
					{
						GlobalMembersGamemain.G_GameInfo.retry[pl] = 1;
						GlobalMembersGamemain.G_GameInfo.retry_REQ[pl] = 1;
						pl++;
					}
					G_TimeAtk.cond = (int)TA_COND.TA_COND_STGINIT;
					return;
				}
			}
		}
		G_TimeAtk.cond = (int)TA_COND.TA_COND_END;
	}

	public static void _TaEnd()
	{
		GlobalMembersGm_select.game_select_init();
	}

	/// <summary>
	/// Same teardown as TaClearResource, except that map objects are reset with
	/// SetMapObjReset(false) instead of cleared with SetMapObjClear(true).
	/// </summary>
	public static void _TaResetResource()
	{
		GlobalMembersGm_sysobj.SetSysObjReset();
		GlobalMembersGm_sayo.SetSayoReset();
		GlobalMembersGm_cannon.tame_disp_clear();
		GlobalMembersGm_kon.SetKonReset();
		
		GlobalMembersGm_shadow.SetShadowObjReset();
		GlobalMembersGm_shotobj.SetShotObjReset();
		GlobalMembersGm_itemobj.SetItemObjReset();
		GlobalMembersGm_efcobj.SetEfcObjReset();
		GlobalMembersGm_mapobj.SetMapObjReset((false));
		GlobalMembersGm_bossobj.SetBossObjClear();
	}

	/// <summary>
	/// Sets max and current HP, including the _REQ copies, for every player slot below ID_PLCNT,
	/// not just active players. All-stages mode gets 240. Single stages get 120 for ST1 and ST2,
	/// 150 for ST3 and ST4, 180 for ST5 and ST6, and 210 for ST7, ST8 or any other value. The mode
	/// is read from stgmode, so _TaInit must set it first.
	/// </summary>
	public static void InitPlayLifeTA()
	{
		GAME_REST rest_info;
		rest_info = GlobalMembersGamemain.G_GameInfo.cont_info.rest_info;
		{
			int life;
			int pl;
			pl = (int)PLID_TAG.ID_SAYORI;
			while (pl < (int)PLID_CNT.ID_PLCNT)
			{
				if (G_TimeAtk.stgmode == (int)TA_MODE.TA_MODE_ALL)
				{
					life = 240;
				}
				else
				{
					switch ((TA_MODE)GlobalMembersGamemain.G_GameInfo.stage)
					{
						case TA_MODE.TA_MODE_ST1:
							life = 120;
							break;
						case TA_MODE.TA_MODE_ST2:
							life = 120;
							break;
						case TA_MODE.TA_MODE_ST3:
							life = 150;
							break;
						case TA_MODE.TA_MODE_ST4:
							life = 150;
							break;
						case TA_MODE.TA_MODE_ST5:
							life = 180;
							break;
						case TA_MODE.TA_MODE_ST6:
							life = 180;
							break;
						case TA_MODE.TA_MODE_ST7:
						case TA_MODE.TA_MODE_ST8:
						default:
							life = 210;
							break;
					}
				}
				rest_info.maxhp[pl] = life;
				rest_info.maxhp_REQ[pl] = life;
				rest_info.nowhp[pl] = life;
				rest_info.nowhp_REQ[pl] = life;
				pl++;
			}
		}
	}
	/// <summary>
	/// Resets the run: the status, score and retry, the shot power of active players, HP, and the
	/// 256 event and 512 map object statuses in the game info's rest record.
	/// </summary>
	public static void _L1_TaInit()
	{
		GlobalMembersGamemain.G_GameInfo.status = (int)GAME_STATUS.GAME_STATUS_INIT;
		GlobalMembersGm_stgplay.InitScoreRetry();
		int pl;
		for (pl = (int)PLID_TAG.ID_SAYORI; pl <= GlobalMembersGamemain.game_get_play(); pl++)
		{
			GlobalMembersGm_stgplay.InitShotPow(pl);
		}
		GAME_REST rest_info;
		rest_info = GlobalMembersGamemain.G_GameInfo.cont_info.rest_info;
		InitPlayLifeTA();
		pl = 0;
		while (pl < 256)
		{
			rest_info.eve_info.eve_sts[pl].status = 0;
			pl++;
		}
		pl = 0;
		while (pl < 512)
		{
			rest_info.map_info[pl].status = (int)MAPOBJ_APR.MAP_OFF;
			pl++;
		}
	}

	/// <summary>
	/// Copies the game info's rest record into G_ContInfo as the stage's continue point, which
	/// _L3_TaRestart loads from.
	/// </summary>
	public static void _L2_TaStart()
	{
		Debug.Log("L2 TA START");
		GlobalMembersGm_mapobj.SetMapObjInit();
		GlobalMembersGm_event.game_event_init();
		GlobalMembersGamemain.G_ContInfo.rest_info.Copy2Myself(GlobalMembersGamemain.G_GameInfo.cont_info.rest_info);
	}

	/// <summary>
	/// Loads the continue point into G_RestInfo, then points the enemy, map object and event
	/// controllers at G_RestInfo's fields, so the live play works on G_RestInfo. The copy runs
	/// before the rebinding.
	/// </summary>
	public static void _L3_TaRestart()
	{
		GlobalMembersGamemain.G_RestInfo.Copy2Myself(GlobalMembersGamemain.G_ContInfo.rest_info);
		GlobalMembersGm_eneobj.G_EneObjCtrl = GlobalMembersGamemain.G_RestInfo.ene_info;
		GlobalMembersGm_mapobj.G_MapObjCtrl = GlobalMembersGamemain.G_RestInfo.map_info;
		GlobalMembersGm_event.G_GmEvent = GlobalMembersGamemain.G_RestInfo.eve_info;
	}

	/// <summary>
	/// Stores the current play state as the continue point and clears executing map objects and
	/// events. Current HP there is set to max HP rounded down to a multiple of 30: for example, 215
	/// / 30 = 7 and 7 * 30 = 210. The InitPlayLifeTA values are already multiples of 30 and stay
	/// unchanged.
	/// </summary>
	public static void _S1_TaSave()
	{
		GlobalMembersGamemain.G_ContInfo.rest_info.Copy2Myself(GlobalMembersGamemain.G_RestInfo);
		GlobalMembersGm_mapobj.ClrMapObjExec();
		GlobalMembersGm_event.game_event_clrexec();
		{
			int nowhp;
			int pl;
			pl = (int)PLID_TAG.ID_SAYORI;
			while (pl < (int)PLID_CNT.ID_PLCNT)
			{
				nowhp = GlobalMembersGamemain.G_RestInfo.maxhp[pl];
				nowhp /= 30;
				nowhp *= 30;
				GlobalMembersGamemain.G_ContInfo.rest_info.nowhp[pl] = nowhp;
				GlobalMembersGamemain.G_ContInfo.rest_info.nowhp_REQ[pl] = nowhp;
				pl++;
			}
		}
	}

	/// <summary>
	/// Also writes the continue point back into G_GameInfo.cont_info. _L2_TaStart copies that
	/// record into G_ContInfo at the next stage start, which is how HP and state carry across
	/// stages.
	/// </summary>
	public static void _S2_TaSave()
	{
		_S1_TaSave();
		GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.Copy2Myself(GlobalMembersGamemain.G_ContInfo.rest_info);
	}

	public static void _TaStgStart()
	{
		_L2_TaStart();
		// restart_point is reset to 0 before the restart state passes it to SetStageStartPoint.
		GlobalMembersGamemain.G_GameInfo.restart_point = 0;
		G_TimeAtk.cond = (int)TA_COND.TA_COND_RESTART;
	}

	public static void _TaStgRestart()
	{
		Debug.Log("_TaStgRestart()");
		_L3_TaRestart();
		Debug.Log("_TaStgRestart() 1");
		GlobalMembersGm_stgplay.SetStageStartPoint(GlobalMembersGamemain.G_GameInfo.restart_point);
		GlobalMembersMapctrl.map_ctrl_stage_on();
		Debug.Log("_TaStgRestart() 2");
		
		// One player gets Sayo and Kon with the one-player yuki count; two players get Sayo and
		// Yukari, each with the two-player count.
		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
		{
			GlobalMembersGm_sayo.SetSayoInit((int)PLID_TAG.ID_SAYORI);
			GlobalMembersGm_kon.SetKonInit();
			GlobalMembersGamemain.G_GameInfo.yuki_cnt[0] = (int)YUKI.PL1_YUKI_MAX;
		}
		else
		{
			GlobalMembersGm_sayo.SetSayoInit((int)PLID_TAG.ID_SAYORI);
			GlobalMembersGamemain.G_GameInfo.yuki_cnt[0] = (int)YUKI.PL2_YUKI_MAX;
			GlobalMembersGm_sayo.SetSayoInit((int)PLID_TAG.ID_YUKARI);
			GlobalMembersGamemain.G_GameInfo.yuki_cnt[1] = (int)YUKI.PL2_YUKI_MAX;
		}
		Debug.Log("_TaStgRestart() 5");
		GlobalMembersGm_cannon.tame_disp_init();
		GlobalMembersGm_sysobj.SetSysObjInit();
		GlobalMembersGm_itemobj.SetItemObjInit();
		GlobalMembersGm_shotobj.SetShotObjInit();
		GlobalMembersGm_efcobj.SetEfcObjInit();
		GlobalMembersGm_bossobj.SetBossObjInit();
		GlobalMembersGm_sysobj.ResetSysObj();
		GlobalMembersGm_youki.SetYoukiInit();
		GlobalMembersGm_shadow.SetShadowObjInit();
		GlobalMembersGm_combo.SetComboInit();
		//--タイマーを１秒減らす　（通常は０）--//
		GlobalMembersGamemain.G_GameInfo.time--;
		GlobalMembersGm_sysobj.CntPlayTime();
		GlobalMembersGamemain.G_GameInfo.status = (int)GAME_STATUS.GAME_STATUS_INIT;
		// The state moves to MAIN, and a fade-in starts from 0.
		G_TimeAtk.cond = (int)TA_COND.TA_COND_MAIN;
		GlobalMembersFadedisp.allfade_set(0);
		GlobalMembersFadedisp.allfadein_start();
		Debug.Log("_TaStgRestart() End");
	}

	/// <summary>
	/// Only player slots where GetSayoUseChk returns nonzero get the floor event check.
	/// </summary>
	public static void _ChkBgMapScrollTM()
	{
		//コントロールマップの縦スクロールの背景切り替え
		for (int pl = (int)PLID_TAG.ID_SAYORI; pl <= GlobalMembersGamemain.game_get_play(); pl++)
		{
			if (GlobalMembersGm_sayo.GetSayoUseChk(pl) != 0)
			{
				GlobalMembersGm_stgplay.ChkEventFloor(pl);
			}
		}
	}

	/// <summary>
	/// Called by _TaEndChk after the fade-out and before the map stage is switched off.
	/// </summary>
	public static void TaClearResource()
	{
		GlobalMembersGm_sysobj.SetSysObjReset();
		GlobalMembersGm_sayo.SetSayoReset();
		GlobalMembersGm_cannon.tame_disp_clear();
		GlobalMembersGm_kon.SetKonReset();
		GlobalMembersGm_shadow.SetShadowObjReset();
		GlobalMembersGm_shotobj.SetShotObjReset();
		GlobalMembersGm_itemobj.SetItemObjReset();
		GlobalMembersGm_efcobj.SetEfcObjReset();
		GlobalMembersGm_mapobj.SetMapObjClear((true));
		GlobalMembersGm_bossobj.SetBossObjClear();
	}

	/// <summary>
	/// Finishes a stage. In all-stages mode before the last stage, the state is saved and the
	/// fade-out starts here, skipping CLRTIME; otherwise CLRTIME starts the fade. Both paths then
	/// reach _TaEndChk.
	/// </summary>
	public static void SetTaEnd()
	{
		if (G_TimeAtk.stgmode == (int)TA_MODE.TA_MODE_ALL && (int)TA_MODE.TA_MODE_ALL - 1 > GlobalMembersGamemain.G_GameInfo.stage)
		{
			_S2_TaSave();
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadeout_start();
			G_TimeAtk.cond = (int)TA_COND.TA_COND_ENDCHK;
		}
		else
		{
			G_TimeAtk.cond = (int)TA_COND.TA_COND_CLRTIME;
		}
	}

	/// <summary>
	/// Goes straight to ENDCHK without starting a fade; the end check still waits for
	/// allfade_check() to return 3.
	/// </summary>
	public static void SetTaOver()
	{
		G_TimeAtk.cond = (int)TA_COND.TA_COND_ENDCHK;
	}

	/// <summary>
	/// Returns 1 in all-stages mode, else 0.
	/// </summary>
	public static int ChkTaAll()
	{
		if (G_TimeAtk.stgmode == (int)TA_MODE.TA_MODE_ALL)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Selects the time-play mode and restarts the state machine at INIT; game_timeplay does the
	/// rest on later calls.
	/// </summary>
	public static void game_timeplay_init()
	{
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_TIMEPLAY;
		G_TimeAtk.cond = (int)TA_COND.TA_COND_INIT;
	}

	/// <summary>
	/// Each call runs at most one state handler, and a state value not listed here does nothing.
	/// </summary>
	public static void game_timeplay()
	{
		GlobalMembersGamemain.game_bgmwait_update();
		sprctb.ResetHitAreaDraw();
		switch ((TA_COND)G_TimeAtk.cond)
		{
			case TA_COND.TA_COND_INIT:
				_TaInit();
				break;
			case TA_COND.TA_COND_STGINIT:
				_TaStgInit();
				break;
			case TA_COND.TA_COND_STGLOAD:
				_TaStgLoad();
				break;
			case TA_COND.TA_COND_START:
				_TaStgStart();
				break;
			case TA_COND.TA_COND_RESTART:
				_TaStgRestart();
				break;
			case TA_COND.TA_COND_MAIN:
				_TaMain();
				break;
			case TA_COND.TA_COND_CLRTIME:
				_TaClrTime();
				break;
			case TA_COND.TA_COND_ENDCHK:
				_TaEndChk();
				break;
			case TA_COND.TA_COND_END:
				_TaEnd();
				break;
		}
	}

	/// <summary>
	/// Shared state: cond is the current state, and stgmode is the mode chosen at the start of the
	/// run.
	/// </summary>
	public static TA_CTRL G_TimeAtk = new TA_CTRL();
}
