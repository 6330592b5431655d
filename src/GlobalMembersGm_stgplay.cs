/*
 * Runs stage play as a per-frame state machine. game_stgplay dispatches on G_stg_mode each frame,
 * and each handler moves G_stg_mode to the next state. The normal path is init, then map load,
 * start, restart and play. A miss leads either back to restart (sometimes after a map reload) or
 * to the continue menu. The continue menu leads to a restart or to the ending checks, which open
 * the ranking, save or title screen. Checkpoints cascade G_RestInfo → G_ContInfo.rest_info →
 * G_GameInfo.cont_info.rest_info through Copy2Myself, and the L2/L3 initialisers copy them back.
 * The camera in G_GmStg.screen follows the players and is held back by map tiles, clamps and event
 * rectangles.
 */
using UnityEngine;

public static class GlobalMembersGm_stgplay
{
	public static int G_stg_mode;

	/// <summary>
	/// Moves the camera G_GmStg.screen one frame toward the tracked player position, with a step
	/// size that grows with distance. It then keeps the camera out of blocked tiles, clamps it to
	/// the map limits and scroll-stop events, and recomputes the appear and discard rectangles from
	/// the result.
	/// </summary>
	public static void _ChkBgMapScroll() //グラフィック画面のスクロール
	{
		 float pos_center_minx;
		 float pos_center_maxx;
		 float pos_center_miny;
		 float pos_center_maxy;
		 int add_x;
		 int add_y;
		 _VECTOR_2D p1_pos = new _VECTOR_2D();
		 _VECTOR_2D p2_pos = new _VECTOR_2D();
		 int play;
		 // Floor events run first because they can reposition a player before that position is
		 // read below.
		 for (play = 0;play <= GlobalMembersGamemain.game_get_play();play++)
		 {
			  if (GlobalMembersGm_sayo.GetSayoUseChk(play)!=0)
			  {
				   ChkEventFloor((play));
			  }
		 }

		 if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) //一人プレイ
		 {
			  // When the solo player is hidden, the method returns early: the camera does not move
			  // and aprrect/delrect keep last frame's values.
			  if ((GlobalMembersGm_sayo.G_Sayo[0].sayoctb.status & 1) == 0) //非表示
			  {
				   return;
			  }
			  GlobalMembersGm_sayo.GetSayoDispPos(ref p1_pos,0);
		 }
		 else //二人プレイ
		 {
			  if (GlobalMembersGm_sysobj.GetSysRetry(0) > 0 && (GlobalMembersGm_sayo.G_Sayo[0].sayoctb.status & 1) != 0 && GlobalMembersGm_sysobj.GetSysRetry(1) > 0 && (GlobalMembersGm_sayo.G_Sayo[1].sayoctb.status & 1) != 0) //２Ｐも出現中
			  {
				   GlobalMembersGm_sayo.GetSayoDispPos(ref p1_pos,0);
				   GlobalMembersGm_sayo.GetSayoDispPos(ref p2_pos,1);
				   // With both players alive and visible the camera tracks their midpoint, e.g.
				   // p1.x=400, p2.x=800 gives 400 + (800-400)/2 = 600.
				   p1_pos.x += (p2_pos.x - p1_pos.x) / 2;
				   p1_pos.y += (p2_pos.y - p1_pos.y) / 2;
			  }
			  else if (GlobalMembersGm_sysobj.GetSysRetry(0) > 0 && (GlobalMembersGm_sayo.G_Sayo[0].sayoctb.status & 1) != 0)
			  {
				   GlobalMembersGm_sayo.GetSayoDispPos(ref p1_pos,0);
			  }
			  else if (GlobalMembersGm_sysobj.GetSysRetry(1) > 0 && (GlobalMembersGm_sayo.G_Sayo[1].sayoctb.status & 1) != 0)
			  {
				   GlobalMembersGm_sayo.GetSayoDispPos(ref p1_pos,1);
			  }
			  else
			  {
				   // No player is alive and visible, so the camera stays put and the rectangles
				   // are not refreshed.
				   return;
			  }
		 }


		 // Dead zone around the centre of the 640x448 view: 310..330 horizontally (320±10) and
		 // 200..248 vertically (224±24). A target inside it produces no scroll on that axis.
		 pos_center_minx = (int)G_GmStg.screen.x + 310;
		 pos_center_maxx = (int)G_GmStg.screen.x + 330;
		 pos_center_miny = (int)G_GmStg.screen.y + 200;
		 pos_center_maxy = (int)G_GmStg.screen.y + 248;
		 add_x = add_y = 0;

		 // The step grows in 2-pixel bands of 50 pixels beyond the dead zone. With screen.x=1000,
		 // minx=1310: a target at 1250 is not below 1160 or 1210 but is below 1260, giving -4. A
		 // target at 1100 is below 1160, giving -8.
		 if (p1_pos.x < pos_center_minx)
		 {
			  if (p1_pos.x < pos_center_minx - 150)
			  {
				   add_x = -8;
			  }
			  else if (p1_pos.x < pos_center_minx - 100)
			  {
				   add_x = -6;
			  }
			  else if (p1_pos.x < pos_center_minx - 50)
			  {
				   add_x = -4;
			  }
			  else
			  {
				   add_x = -2;
			  }
		 }
		 else if (p1_pos.x > pos_center_maxx)
		 {
			  if (p1_pos.x > pos_center_maxx + 150)
			  {
				   add_x = 8;
			  }
			  else if (p1_pos.x > pos_center_maxx + 100)
			  {
				   add_x = 6;
			  }
			  else if (p1_pos.x > pos_center_maxx + 50)
			  {
				   add_x = 4;
			  }
			  else
			  {
				   add_x = 2;
			  }
		 }

		 // Same banding as X, using the vertical dead zone 200..248.
		 if (p1_pos.y < pos_center_miny)
		 {
			  if (p1_pos.y < pos_center_miny - 150)
			  {
				   add_y = -8;
			  }
			  else if (p1_pos.y < pos_center_miny - 100)
			  {
				   add_y = -6;
			  }
			  else if (p1_pos.y < pos_center_miny - 50)
			  {
				   add_y = -4;
			  }
			  else
			  {
				   add_y = -2;
			  }
		 }
		 else if (p1_pos.y > pos_center_maxy)
		 {
			  if (p1_pos.y > pos_center_maxy + 150)
			  {
				   add_y = 8;
			  }
			  else if (p1_pos.y > pos_center_maxy + 100)
			  {
				   add_y = 6;
			  }
			  else if (p1_pos.y > pos_center_maxy + 50)
			  {
				   add_y = 4;
			  }
			  else
			  {
				   add_y = 2;
			  }
		 }


		 // A nonzero result means an edge of the proposed view touches a tile without attribute
		 // bit 0x04. The code then tries moving on one axis alone: if that axis is clear, only the
		 // other axis is snapped to a 16-pixel tile boundary. The larger step is tried first. If
		 // neither single-axis move is clear, both axes are snapped.
		 if (_ChkScrollArea3((int)G_GmStg.screen.x + add_x,(int)G_GmStg.screen.y + add_y) != 0)
		 {
			  if (Mathf.Abs(add_x) < Mathf.Abs(add_y))
			  {
				   if (_ChkScrollArea3((int)G_GmStg.screen.x,(int)G_GmStg.screen.y + add_y) == 0)
				   {
						_ChkScHitX((int)G_GmStg.screen.x,ref add_x);
				   }
				   else if (_ChkScrollArea3((int)G_GmStg.screen.x + add_x,(int)G_GmStg.screen.y) == 0)
				   {
						_ChkScHitY((int)G_GmStg.screen.y,ref add_y);
				   }
				   else
				   {
						_ChkScHitX((int)G_GmStg.screen.x,ref add_x);
						_ChkScHitY((int)G_GmStg.screen.y,ref add_y);
				   }
			  }
			  else
			  {
				   if (_ChkScrollArea3((int)G_GmStg.screen.x + add_x,(int)G_GmStg.screen.y) == 0)
				   {
						_ChkScHitY((int)G_GmStg.screen.y,ref add_y);
				   }
				   else if (_ChkScrollArea3((int)G_GmStg.screen.x,(int)G_GmStg.screen.y + add_y) == 0)
				   {
						_ChkScHitX((int)G_GmStg.screen.x,ref add_x);
				   }
				   else
				   {
						_ChkScHitX((int)G_GmStg.screen.x,ref add_x);
						_ChkScHitY((int)G_GmStg.screen.y,ref add_y);
				   }
			  }
		 }
		 // While stopcnt is positive the computed step is discarded and the counter counts down
		 // one per frame. Clamping, the event stop and the rectangle refresh still run.
		 if (G_GmStg.stopcnt > 0)
		 {
			 G_GmStg.stopcnt--;
		} 
		 else 
		 {
			 G_GmStg.screen.x += add_x;
			 G_GmStg.screen.y += add_y;
		 }

		 // Hard map limits: screen.x stays within 640..10240 and screen.y within 448..7168,
		 // whatever the steps above produced.
		 if (G_GmStg.screen.x > 10240)
		 {
			  G_GmStg.screen.x = 10240;
		 }
		 else if (G_GmStg.screen.x < 640)
		 {
			  G_GmStg.screen.x = 640;
		 }
		 if (G_GmStg.screen.y > 7168)
		 {
			  G_GmStg.screen.y = 7168;
		 }
		 else if (G_GmStg.screen.y < 448)
		 {
			  G_GmStg.screen.y = 448;
		 }

		 // Runs after the clamp, so a type-25 scroll-stop event rectangle has the final say over
		 // the camera position.
		 _ChkEventScrollStop();

		 /* 表示範囲 */
		 G_GmStg.aprrect.x = G_GmStg.screen.x - 128;
		 // The appear rectangle is the view grown by 128 on every side (896x704). The discard
		 // rectangle below grows it by 400 (1440x1248). Both are rebuilt from the final camera
		 // position.
		 G_GmStg.aprrect.y = G_GmStg.screen.y - 128;
		 G_GmStg.aprrect.w = 640 + 128 + 128;
		 G_GmStg.aprrect.h = 448 + 128 + 128;
		 /* 破棄範囲 */
		 G_GmStg.delrect.x = G_GmStg.screen.x - 400;
		 G_GmStg.delrect.y = G_GmStg.screen.y - 400;
		 G_GmStg.delrect.w = 640 + 400 + 400;
		 G_GmStg.delrect.h = 448 + 400 + 400;

	}




	/// <summary>
	/// Tests whether a 640x448 view at pixel position (sx,sy) sits on allowed tiles. It checks only
	/// the four border rows and columns of 16-pixel tiles, not the interior. The result is a
	/// bitmask: 0x01 top, 0x04 bottom, 0x08 left, 0x02 right. A bit is set when any tile on that
	/// edge lacks attribute bit 0x04, and 0 means every edge tile has it.
	/// </summary>
	public static int _ChkScrollArea3(int sx,int sy)
	{
		 byte attr;
		 int i;
		 int rtn = 0;
		 int mx,my,msx,msy;
		 /* マップ座標 */
		 mx = sx >> 4;
		 // Tile counts include a partly covered last tile. For sx=648: mx=40 and (648+640+15)>>4 =
		 // 81, so msx=41 columns.
		 my = sy >> 4;
		 msx = ((sx + 640 + 15) >> 4) - mx;
		 msy = ((sy + 448 + 15) >> 4) - my;

		 /* 上端チェック */
		 for (i = 0;i < msx;i++)
		 {
			 // Each edge loop stops at the first failing tile, since one failure is enough to set
			 // that edge's bit.
			 attr = mapdata.GetAttrByte(mx + i, my);

			  if ((attr & 0x04) == 0)
			  {
				   rtn |= 0x01;
				   break;
			  }
		 }
		 /* 下端チェック */
		 for (i = 0;i < msx;i++)
		 {
			 attr = mapdata.GetAttrByte(mx + i, my + msy - 1);

			  if (((attr & 0x4)) == 0)
			  {
				   rtn |= 0x04;
				   break;
			  }
		 }
		 /* 左端チェック */
		 for (i = 0;i < msy;i++)
		 {
			 attr = mapdata.GetAttrByte(mx, my + i);
			  if ((attr & 0x4) == 0)
			  {
					rtn |= 0x08;
					break;
			  }
		 }
		 /* 右端チェック */
		 for (i = 0;i < msy;i++)
		 {
			 attr = mapdata.GetAttrByte(mx + msx - 1, my + i);

			  if ((attr & 0x4) == 0)
			  {
					rtn |= 0x02;
					break;
			  }
		 }

		 return rtn;
	}

	/// <summary>
	/// earth_tm is a per-player frame countdown. Vibration is switched off only on the frame the
	/// count reaches 0, and timers already at 0 are left alone.
	/// </summary>
	public static void CheckPlayVib() //振動チェック
	{
		int play;
		for (play = 0;play <= GlobalMembersGamemain.game_get_play();play++)
		{
			if (GlobalMembersGamemain.G_GameInfo.earth_tm[play] > 0)
			{
				GlobalMembersGamemain.G_GameInfo.earth_tm[play]--;
				if (GlobalMembersGamemain.G_GameInfo.earth_tm[play] == 0)
				{
					GlobalMembersPadctrl.PadSetVibOFF(play,1); //デクリメントしたら0 になったら、振動を消す
				}
			}
		}
	}

	/// <summary>
	/// Resets per-player counters for player indexes 0 through game_get_play(). The retry count is
	/// 1 in GM_MODE_TIME and 4 + game_get_left() otherwise; for example, game_get_left()=2 gives 6
	/// retries.
	/// </summary>
	public static void InitScoreRetry() //得点とリトライ人数初期化
	{
		 int play;
		  GlobalMembersGamemain.game_clr_youki(GlobalMembersGamemain.game_get_stage()); //妖気回収フラグクリア
		  GlobalMembersGamemain.G_GameInfo.time = 0;
		  for (play = 0;play <= GlobalMembersGamemain.game_get_play();play++)
		  {
			   GlobalMembersGamemain.G_GameInfo.retry_upcnt[play] = 0;
			   GlobalMembersGamemain.G_GameInfo.dead[play] = 0;
			   GlobalMembersGamemain.G_GameInfo.score[play] = 0;//得点クリア
			   GlobalMembersGamemain.G_GameInfo.score_REQ[play] = 0;//得点クリア
			   GlobalMembersGamemain.G_GameInfo.yuki_cnt[play] = 0;//妖気カウンタクリア
			   GlobalMembersGamemain.G_GameInfo.killct[play] = 0;//撃破数クリア

			  if (GlobalMembersGamemain.game_get_mode() == (int)GM_MODE.GM_MODE_TIME)  //ＥＡＳＹ
			  {
				   GlobalMembersGamemain.G_GameInfo.retry[play] = 1; //リトライ人数
				   GlobalMembersGamemain.G_GameInfo.retry_REQ[play] = 1; //リトライ人数
			  }
			  else //ＮＯＲＭＡＬ＆ＨＡＲＤ
			  {
				   GlobalMembersGamemain.G_GameInfo.retry[play] = 4 + GlobalMembersGamemain.game_get_left(); //リトライ人数
				   GlobalMembersGamemain.G_GameInfo.retry_REQ[play] = 4 + GlobalMembersGamemain.game_get_left(); //リトライ人数
			  }
		  }
	}

	/// <summary>
	/// Resets the shot type and all five power slots for one player index.
	/// </summary>
	public static void InitShotPow(int play) //ショットとパワー
	{
		    GlobalMembersGamemain.G_GameInfo.ShotType[play] = 0; //縄
		  for (int i = 0;i < 5;i++)
		  {
			   GlobalMembersGamemain.G_GameInfo.ShotPower[play,i] = 0;
		  }
	}

	public static void InitPlayLife() //ライフゲージ初期化
	{
		 int i;
		 GAME_REST rest_req = GlobalMembersGamemain.G_GameInfo.cont_info.rest_info;
		  for (i = 0;i < 2;i++)
		  {
			   rest_req.maxhp[i] = 90;
			   rest_req.maxhp_REQ[i] = 90;
			   rest_req.nowhp[i] = 90;
			   rest_req.nowhp_REQ[i] = 90;
		  }
	}

	/// <summary>
	/// Game-start setup run once from game_stgplay_init. It clears score, retries, shot state, the
	/// game flags (leaving only 0x200), the 32 per-stage counters and the 8-entry completion list,
	/// then sets event flag 9 and life.
	/// </summary>
	public static void L1_StageInit() //ゲームスタート時の一回だけ行う初期化
	{
		 int play;
		 GlobalMembersGamemain.G_GameInfo.status = 0; //Ｎｏｒｍａｌ
		  InitScoreRetry(); //得点とリトライ人数初期化
		  for (play = 0;play <= GlobalMembersGamemain.game_get_play();play++)
		  {
			   InitShotPow(play); //ショットとパワー
		  }
		  GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.gameflg = 0; //ゲームフラグクリア
		  GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.gameflg |= 0x200; //最初の１回だけ行う
		  GlobalMembersGamemain.game_set_eventflg(9); //ロード時のイベントをするビットオン
		  GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.gamecnt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat(0, 32)); //ステージごとのフラグ
		  GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.yokicnt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat(0, 8));//妖気コンプリートリスト
		  InitPlayLife(); //ライフゲージ初期化
	}

	/// <summary>
	/// Resets enemy, map-object and event state, then snapshots the game-level rest info into
	/// G_ContInfo. Later restarts (L3) restore from that snapshot.
	/// </summary>
	public static void L2_StageStart() //ステージまで戻らない初期化
	{
		Debug.Log("L2_StageStart:");
		 GlobalMembersGm_eneobj.SetEneObjInit(0);
		 GlobalMembersGm_mapobj.SetMapObjInit();
		 GlobalMembersGm_event.game_event_init();
		 GlobalMembersGamemain.G_ContInfo.rest_info.Copy2Myself(GlobalMembersGamemain.G_GameInfo.cont_info.rest_info);
		 Debug.Log("L2_StageStart() / cont_info =" + GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.ene_info[0].objinfo.layer + " G_ContInfo="+ GlobalMembersGamemain.G_ContInfo.rest_info.ene_info[0].objinfo.layer);
	}

	public static void L3_StageRestart() //リトライ時にまで戻る初期化
	{
		// Restores G_RestInfo from the checkpoint in G_ContInfo, then points the live enemy,
		// map-object and event control globals at the restored data. From here those globals hold
		// whatever G_RestInfo holds.
		GlobalMembersGamemain.G_RestInfo.Copy2Myself(GlobalMembersGamemain.G_ContInfo.rest_info);
		Debug.Log("L3_StageStart() / G_RestInfo =" + GlobalMembersGamemain.G_RestInfo.ene_info[0].objinfo.layer + " G_ContInfo=" + GlobalMembersGamemain.G_ContInfo.rest_info.ene_info[0].objinfo.layer);
		GlobalMembersGm_eneobj.G_EneObjCtrl = GlobalMembersGamemain.G_RestInfo.ene_info;
		GlobalMembersGm_mapobj.G_MapObjCtrl = GlobalMembersGamemain.G_RestInfo.map_info;
		GlobalMembersGm_event.G_GmEvent = GlobalMembersGamemain.G_RestInfo.eve_info;
	}

	/// <summary>
	/// Checkpoint save: G_ContInfo takes G_RestInfo, and the executing state of enemies, map
	/// objects and events is cleared. Saved HP is derived from maxhp rounded down to a multiple of
	/// 30, so maxhp 100 saves 90 and maxhp 90 saves 90.
	/// </summary>
	public static void S1_StageSave() //簡易セーブ
	{
		GlobalMembersGamemain.G_ContInfo.rest_info.Copy2Myself(GlobalMembersGamemain.G_RestInfo);
		GlobalMembersGm_eneobj.ClrEneObjExec();
		GlobalMembersGm_mapobj.ClrMapObjExec();
		GlobalMembersGm_event.game_event_clrexec();
		GlobalMembersGamemain.G_ContInfo.rest_info.nowhp[0] = GlobalMembersGamemain.G_ContInfo.rest_info.maxhp[0] / 30 * 30; //ライフセーブ
		GlobalMembersGamemain.G_ContInfo.rest_info.nowhp_REQ[0] = GlobalMembersGamemain.G_ContInfo.rest_info.maxhp[0] / 30 * 30; //ライフセーブ
		GlobalMembersGamemain.G_ContInfo.rest_info.nowhp[1] = GlobalMembersGamemain.G_ContInfo.rest_info.maxhp[1] / 30 * 30; //ライフセーブ
		GlobalMembersGamemain.G_ContInfo.rest_info.nowhp_REQ[1] = GlobalMembersGamemain.G_ContInfo.rest_info.maxhp[1] / 30 * 30; //ライフセーブ
	}

	/// <summary>
	/// Checkpoint save followed by promoting the checkpoint to the game-level copy in
	/// G_GameInfo.cont_info.
	/// </summary>
	public static void S2_StageSave() //本格セーブ
	{
		S1_StageSave();
		GlobalMembersGamemain.G_GameInfo.cont_info.rest_info.Copy2Myself(GlobalMembersGamemain.G_ContInfo.rest_info);
	}

	/// <summary>
	/// Identical to S2_StageSave.
	/// </summary>
	public static void S3_StageOver() //ゲームオーバー時のセーブ
	{
		S2_StageSave();
	}




	/// <summary>
	/// Starts an asynchronous map load. It sets the now-loading flag, stops all sound and ends any
	/// fade. _WaitStgMapLoad must then be polled each frame until it returns 0.
	/// </summary>
	public static void _StartStgMapLoad() 
	{
		GlobalMembersMapctrl.map_ctrl_color_set(128);
		GlobalMembersMapctrl.map_ctrl_stage_off();
		GlobalMembersGamemain.SetSysNowloadON();
		GlobalMembersGm_sound.SndAllClear();
		GlobalMembersFadedisp.allfade_end();
		field.fo.MapDataLoad(0);
	}
	/// <summary>
	/// Returns 1 while the map is still loading. On completion it returns 0 after clearing the
	/// loading flag and resetting the fade.
	/// </summary>
	public static int _WaitStgMapLoad() 
	{
		 if (!field.IsMapDataLoaded() ) //未完了
		 {
			  return 1;
		 }
		  GlobalMembersGamemain.SetSysNowloadOFF();
		  GlobalMembersFadedisp.allfade_set(0);
		  return 0;
	}




	public static void _GmStgInit() 
	{
		GlobalMembersFadedisp.allfade_end();
		// A garbage collection runs here, before a new map is loaded.
		System.GC.Collect();
		G_stg_mode = (int)GMSTG.GMSTG_INITSTA; //次の状態に遷移
	}

	public static void _GmStgInitSta() 
	{
		// _GmStgInitSta and _GmStgMapLoad split start-load and poll-until-done over successive
		// frames.
		_StartStgMapLoad(); //ロード開始
		G_stg_mode = (int)GMSTG.GMSTG_MAPLOAD; //次の状態に遷移
	}

	public static void _GmStgMapLoad() 
	{
		if (_WaitStgMapLoad() == 0) //ロード完了
		{
			G_stg_mode = (int)GMSTG.GMSTG_START; //次の状態に遷移
		}
	}
	
	/// <summary>
	/// First start of a stage. It resets to the stage start and clears the per-stage counters.
	/// Setting restart_point to 0 makes the following restart place players at start point 0.
	/// </summary>
	public static void _GmStgMapStart() 
	{
		Debug.Log("_GmStgMapStart:");
		L2_StageStart(); //チェックポイントまで戻らない初期化
		GlobalMembersGamemain.G_GameInfo.restart_point = 0;	//リスタートポイント初期化
		GlobalMembersGamemain.game_clr_dead(0); //死亡人数カウンタクリア
		GlobalMembersGamemain.game_clr_dead(1); //死亡人数カウンタクリア
		GlobalMembersGamemain.game_clr_killct(0); //撃破数カウンタクリア
		GlobalMembersGamemain.game_clr_killct(1); //撃破数カウンタクリア
		GlobalMembersGamemain.game_clr_playtime(); //プレイ時間カウンタクリア
		GlobalMembersGamemain.game_clr_combo(0); //コンボカウンタクリア
		GlobalMembersGamemain.game_clr_combo(1); //コンボカウンタクリア
		G_stg_mode = (int)GMSTG.GMSTG_RESTART;//次の状態に遷移
	}

	/// <summary>
	/// Rebuilds the stage from the last checkpoint. It restores the saved info, positions the
	/// camera and players from restart_point, reinitialises every object subsystem, resets the BGM
	/// state, fades in and enters play.
	/// </summary>
	public static void _GmStgMapRestart()
	{
		Debug.Log("_GmStgMapRestart:");
		L3_StageRestart(); //リトライ時に戻るところまで初期化
		SetStageStartPoint(GlobalMembersGamemain.G_GameInfo.restart_point);
		GlobalMembersMapctrl.map_ctrl_stage_on();
		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) //一人プレイ
		{
			GlobalMembersGm_sayo.SetSayoInit(0);
			GlobalMembersGm_kon.SetKonInit();

		}
		else //ふたりプレイ
		{
			// In two-player mode only players with retries left are spawned. A player without
			// retries gets 0 HP in the restored info.
			for (int play = 0; play < 2; play++)
			{
				if (GlobalMembersGm_sysobj.GetSysRetry(play) > 0) //リトライの余り
				{
					GlobalMembersGm_sayo.SetSayoInit(play);
				}
				else //死亡
				{
					GlobalMembersGamemain.G_RestInfo.nowhp[play] = 0;
					GlobalMembersGamemain.G_RestInfo.nowhp_REQ[play] = 0;
				}
			}
		}
		GlobalMembersGm_cannon.tame_disp_init();
		GlobalMembersGm_sysobj.SetSysObjInit();
		GlobalMembersGm_itemobj.SetItemObjInit();
		GlobalMembersGm_shotobj.SetShotObjInit();
		GlobalMembersGm_efcobj.SetEfcObjInit();
		GlobalMembersGm_bossobj.SetBossObjInit();
		GlobalMembersGm_sysobj.ResetSysObj();
		GlobalMembersGm_youki.SetYoukiInit();
		GlobalMembersGm_group.SetGroupInit();
		GlobalMembersGm_tmene.SetTmEneInit();
		GlobalMembersGm_shadow.SetShadowObjInit();
		GlobalMembersGm_combo.SetComboInit();
		GlobalMembersFadedisp.allfade_set(0);
		GlobalMembersFadedisp.allfadein_start();
		GlobalMembersGamemain.G_GameInfo.status = 0; //ゲームは始まっている
		// Clears any pending scroll freeze so the restarted stage scrolls immediately.
		G_GmStg.stopcnt = 0;   //デバグ

		GlobalMembersGamemain.game_bgmsts_set((int)GM_BGMSTS.GM_BGMSTS_STAGE); //BGMの状態をリセットする
		GmStgPlayBGM(); //BGMを入れる
		GmStgHanaFly(); //花を表示するかどうか
		GlobalMembersGm_sysobj.SetSysTitle(GlobalMembersGamemain.game_get_stage()); //ステージ名
		G_stg_mode = (int)GMSTG.GMSTG_MAPPLAY;//次の状態に遷移
	}

	/// <summary>
	/// Only stages 0..7 have an entry in G_StageBgmNo. Any other stage number plays no BGM.
	/// </summary>
	public static void GmStgPlayBGM() //BGMを入れる
	{
		if (8 > GlobalMembersGamemain.game_get_stage()&&GlobalMembersGamemain.game_get_stage() >= 0) {
			GlobalMembersGm_sound.SndBgmPlay(GlobalMembersGm_param.G_StageBgmNo[GlobalMembersGamemain.game_get_stage()]);
		}
	}

	/// <summary>
	/// Replays music for the current BGM state. GM_BGMSTS_BOSSBB and any value not listed start
	/// nothing.
	/// </summary>
	public static void GmStgRestartBGM() //状態がかわってもBGMはそのままリスタートする
	{
		switch ((GM_BGMSTS)GlobalMembersGamemain.game_bgmsts_get())
		{
		 case GM_BGMSTS.GM_BGMSTS_STAGE: //ステージの通常音楽
			  GmStgPlayBGM(); //BGMを入れる
			  break;
		 case GM_BGMSTS.GM_BGMSTS_BOSSFF: //ボス内のフェイクフェニックスを倒した
			  GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_BOSSIN); //フェイクフェニックス内の音楽
			  break;
		 case GM_BGMSTS.GM_BGMSTS_BOSS: //ボス内の音楽
			  GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_BOSS); //ボス内の音楽
			  break;
		 case GM_BGMSTS.GM_BGMSTS_BOSSL: //ボス内、Ｌ地点超えの音楽
			  GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_LASTBT); //Ｌ地点超え内の音楽
			  break;
		 case GM_BGMSTS.GM_BGMSTS_BOSSBB: //ボスボスの音楽
			  break;
		}

	}

	/// <summary>
	/// Flower display is on only for stages 01 and 06 and off for every other stage.
	/// </summary>
	public static void GmStgHanaFly() //花を表示するかどうか
	{
		int f_hana = 0;
		 switch ((GM_STAGE )GlobalMembersGamemain.game_get_stage())
		 {
		 case GM_STAGE.GM_STAGE_01:
		 case GM_STAGE.GM_STAGE_06:
			  f_hana = 1;
			  break;
		 default:
			  break;
		 }

		 if (f_hana != 0)
		 {
			  GlobalMembersGm_sysobj.SetSysHanaON(); //Ｏｎがあるかないか
		 }
		 else
		 {
			  GlobalMembersGm_sysobj.SetSysHanaOFF(); //Ｏｆｆがあるかないか
		 }

	}

	/// <summary>
	/// Resets all gameplay object groups and then collects garbage. Enemies and map objects use
	/// their Reset routines, and delobj is passed to both. Used after a miss outside a boss, where
	/// the map stays loaded.
	/// </summary>
	public static void GmResetResource(bool delobj = false) 
	{
		 GlobalMembersGm_sysobj.SetSysObjReset();
		 GlobalMembersGm_sayo.SetSayoReset();
		 GlobalMembersGm_cannon.tame_disp_clear();
		 GlobalMembersGm_kon.SetKonReset();
		 GlobalMembersGm_shadow.SetShadowObjReset();
		 GlobalMembersGm_shotobj.SetShotObjReset();
		 GlobalMembersGm_itemobj.SetItemObjReset();
		 GlobalMembersGm_efcobj.SetEfcObjReset();
		 GlobalMembersGm_eneobj.SetEneObjReset(delobj);
		 GlobalMembersGm_mapobj.SetMapObjReset(delobj);
		 GlobalMembersGm_bossobj.SetBossObjClear();
		 System.GC.Collect();
	}

	/// <summary>
	/// Same teardown as GmResetResource, but enemies and map objects use their Clear routines and
	/// hit-area drawing is reset. Used before a map reload, a continue or the next stage.
	/// </summary>
	public static void GmClearResource(bool delobj = false) 
	{
		 GlobalMembersGm_sysobj.SetSysObjReset();
		 GlobalMembersGm_sayo.SetSayoReset();
		 GlobalMembersGm_cannon.tame_disp_clear();
		 GlobalMembersGm_kon.SetKonReset();
		 GlobalMembersGm_shadow.SetShadowObjReset();
		 GlobalMembersGm_shotobj.SetShotObjReset();
		 GlobalMembersGm_itemobj.SetItemObjReset();
		 GlobalMembersGm_efcobj.SetEfcObjReset();
		 GlobalMembersGm_eneobj.SetEneObjClear(delobj);
		 GlobalMembersGm_mapobj.SetMapObjClear(delobj);
		 GlobalMembersGm_bossobj.SetBossObjClear();
		 sprctb.ResetHitAreaDraw();
		 System.GC.Collect();
	}

	/// <summary>
	/// One frame of active play. The system layer is drawn even while paused. Events run next and
	/// may end the frame by starting an event or requesting a restart. Otherwise all objects
	/// advance in a fixed phase order: input, movement, scroll, hit checks, animation, display
	/// position and spawn checks. In boss state, boss routines replace the enemy routines.
	/// </summary>
	public static void _GmStgMapPlay() 
	{
		int i;
		CheckPlayVib();

// Pause is only accepted outside events. In two-player mode either pad's START pauses.
if (GlobalMembersGamemain.game_status_eventchk() == 0) //ムービーじゃない時は、ＳＴＡＲＴ押した判定
{
 if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) //一人プレイ
 {
	  if (GlobalMembersPadctrl.PadChkKey(0,(int)BTN.START,GlobalMembersPadctrl.PAD_CHK_TRG)!=0) //ＳＴＡＲＴ
	  {
		   GlobalMembersGm_sysobj.SetSysPause(); //ポーズ
	  }
 }
 else //ふたりプレイ
 {
	  if ((GlobalMembersPadctrl.PadChkKey(0,(int)BTN.START,GlobalMembersPadctrl.PAD_CHK_TRG)!=0) || (GlobalMembersPadctrl.PadChkKey(1,(int)BTN.START,GlobalMembersPadctrl.PAD_CHK_TRG)!=0)) //ＳＴＡＲＴ
	  {
		   GlobalMembersGm_sysobj.SetSysPause(); //ポーズ
	  }
 }
}

 /* システム */
 GlobalMembersGm_sysobj.UpdateSysObjDisp();
 GlobalMembersGm_sysobj.SysObjDraw();

 // Returning here freezes everything below, including playtime, while the system layer above keeps
 // updating.
 if (GlobalMembersGm_sysobj.ChkSysPause()!=0) //ポーズ中は実行しない
 {
	 return;
 }
 GlobalMembersGm_event.game_event_main();

 // game_event_main can request a restart (see SetStageReload). Continuing the frame would run play
 // logic on a stage about to be rebuilt.
 if (G_stg_mode == (int)GMSTG.GMSTG_RESTART) //リトライが入った後は終了
 {
	 return;
 }
 if (GlobalMembersGamemain.game_status_eventchk()!=0) //イベント中は実行しない
 {
	 return;
 }

 GlobalMembersGamemain.game_inc_playtime();
 GlobalMembersGm_shadow.FlashShadowObj();


 /* インスタンス … HITしても動く */
 if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) //一人プレイ
 {
	  GlobalMembersGm_sayo.ChkSayoKey(0); //左右キー
	  GlobalMembersGm_kon.ChkKonKey();
 }
 else //ふたりプレイ
 {
	  GlobalMembersGm_sayo.ChkSayoKey(0); //左右キー
	  GlobalMembersGm_sayo.ChkSayoKey(1); //左右キー
 }

 /* ボス以外は座標判定処理　プレイヤー */
 if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) //一人プレイ
 {
	  GlobalMembersGm_sayo.UpdateSayoAnm12(0); //と・移動実行
	  GlobalMembersGm_kon.UpdateKonAnm12(); //画面移動
 }
 else //ふたりプレイ
 {
	  GlobalMembersGm_sayo.UpdateSayoAnm12(0); //と・移動実行
	  GlobalMembersGm_sayo.UpdateSayoAnm12(1); //と・移動実行
 }
 GlobalMembersGm_sayo.UpdateSayoAnm12ST(); //阻止用スクロール
 /* 共通 */
 GlobalMembersGm_mapobj.UpdateMapObjAnm12(); //さく移動実行
 if (GlobalMembersGamemain.game_status_bosschk() != 0) //ボス状態の時
 {
	 GlobalMembersGm_bossobj.UpdateBossObjAnm12(); //てき移動実行
 }
 else //ボス状態でない時
 {
	 GlobalMembersGm_eneobj.UpdateEneObjAnm12(); //てき移動実行
 }
 GlobalMembersGm_shotobj.UpdateShotObjAnm12(); //しょっと移動実行
 GlobalMembersGm_itemobj.UpdateItemObjAnm12();	 
 GlobalMembersGm_efcobj.UpdateEfcObjAnm12();	 
 GlobalMembersGm_shadow.UpdateShadowObjAnm12();
 // Scrolling runs after every object has moved, so the camera follows this frame's positions.
 _ChkBgMapScroll(); //スクロール

 /* ボス以外は座標判定処理　ＯＢＪのＨＩＴＣＨＫ */
 if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) //一人プレイ
 {
	  GlobalMembersGm_sayo.UpdateSayoHitChk(0); //他ＯＢＪへのヒットチェック
	  GlobalMembersGm_kon.UpdateKonHitChk(); //他ＯＢＪへのヒットチェック
 }
 else //ふたりプレイ
 {
	  GlobalMembersGm_sayo.UpdateSayoHitChk(0); //他ＯＢＪへのヒットチェック
	  GlobalMembersGm_sayo.UpdateSayoHitChk(1); //他ＯＢＪへのヒットチェック
 }
 GlobalMembersGm_sayo.EneObjHitChkFuda(); //てきと符の判定
 GlobalMembersGm_mapobj.UpdateMapObjHitDel(); //さくオブジェクトの当たり判定・サイズ判定
 if (GlobalMembersGamemain.game_status_bosschk() != 0) //ボス状態の時
 {
	 GlobalMembersGm_bossobj.UpdateBossObjHitDel(); //ボス当たり判定・サイズ判定
 }
 else //ボス状態でない時
 {
	 GlobalMembersGm_eneobj.UpdateEneObjHitDel(); //てき当たり判定・サイズ判定
 }
 GlobalMembersGm_shotobj.UpdateShotObjHitDel(); //しょっとの当たり判定・サイズ判定
 // Item pickup is checked once per player index up to game_get_play().
 for (i = 0;i <= GlobalMembersGamemain.game_get_play();i++)
 {
	  GlobalMembersGm_itemobj.UpdateItemObjHitChk((i)); //アイテムと当たり判定
 }
 GlobalMembersGm_itemobj.UpdateItemObjDelChk(false); //アイテム・サイズ判定
 GlobalMembersGm_efcobj.UpdateEfcObjDelChk(); //効果・サイズ判定
 /* ボス以外はアニメ更新処理 */
 if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) //一人プレイ
 {
	  GlobalMembersGm_sayo.UpdateSayoAnm3(0); //プレイヤーの表示変更
	  GlobalMembersGm_kon.UpdateKonAnm3(); //くもの表示変更
 }
 else //ふたりプレイ
 {
	  GlobalMembersGm_sayo.UpdateSayoAnm3(0); //プレイヤーの表示変更
	  GlobalMembersGm_sayo.UpdateSayoAnm3(1); //プレイヤーの表示変更
 }
 GlobalMembersGm_sayo.UpdateSayoAnm3ST();
 GlobalMembersGm_mapobj.UpdateMapObjAnm3();
 if (GlobalMembersGamemain.game_status_bosschk()!=0) //ボス状態の時
 {
	 GlobalMembersGm_bossobj.UpdateBossObjAnm3(); //ボスの表示変更
 }
 else //ボス状態でない時
 {
	 GlobalMembersGm_eneobj.UpdateEneObjAnm3(); //てきの表示変更
 }
 GlobalMembersGm_shotobj.UpdateShotObjAnm3();
 GlobalMembersGm_itemobj.UpdateItemObjAnm3();
 GlobalMembersGm_efcobj.UpdateEfcObjAnm3();
 /* ボス以外はディスプレイ更新処理 */
 if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) //一人プレイ
 {
	  GlobalMembersGm_sayo.UpdateSayoDisp(0); //さよの表示位置更新
	  GlobalMembersGm_kon.UpdateKonDisp(); //くもの表示位置更新
 }
 else //ふたりプレイ
 {
	  GlobalMembersGm_sayo.UpdateSayoDisp(0); //さよの表示位置更新
	  GlobalMembersGm_sayo.UpdateSayoDisp(1); //２Ｐの表示位置更新
 }
 GlobalMembersGm_sayo.UpdateSayoDispST();
 GlobalMembersGm_mapobj.UpdateMapObjDisp();
 if (GlobalMembersGamemain.game_status_bosschk()!=0) //ボス状態の時
 {
	 GlobalMembersGm_bossobj.UpdateBossObjDisp(); //ボスの表示位置更新
 }
 else //ボス状態でない時
 {
	 GlobalMembersGm_eneobj.UpdateEneObjDisp(); //てきの表示位置更新
 }
 GlobalMembersGm_shotobj.UpdateShotObjDisp();
 GlobalMembersGm_itemobj.UpdateItemObjDisp();
 GlobalMembersGm_efcobj.UpdateEfcObjDisp();
 GlobalMembersGm_shadow.UpdateShadowObjDisp();

 /* 共通 */
 GlobalMembersGm_mapobj.ChkMapObjApr(); //咲表示・判定
 // Enemy appearance, timed enemies and groups only advance outside boss state.
 if (GlobalMembersGamemain.game_status_bosschk() == 0) //ボス状態でない時
 {
	 GlobalMembersGm_eneobj.ChkEneObjApr(); //敵表示・判定
	 GlobalMembersGm_tmene.UpdateTmEne();
	 GlobalMembersGm_group.UpdateGroup();
 }
 GlobalMembersGm_itemobj.ChkItemObjApr();
	}

	/// <summary>
	/// Handles a player miss. In two-player mode player 1's retry count decides the path if it
	/// still has retries, otherwise player 0's. With retries left, the handler waits for the fade
	/// (allfade_check()==3) and then restarts. A boss stage is restarted through a full map reload.
	/// Without retries it calls UpdateSysRetry(1, …) for each player and opens the continue menu.
	/// </summary>
	public static void _GmStgMapMiss() 
	{
		int play;
		if (GlobalMembersGamemain.game_get_play()==(int)GM_PLAY.GM_PLAY_1P) //一人プレイ
		{
			play = 0;		
		}
		else //二人プレイ
		{
			 if (GlobalMembersGm_sysobj.GetSysRetry(1) > 0)
			 {
				  play = 1;
			 }
			 else
			 {
				  play = 0;
			 }
		}
		 // This branch returns each frame until the fade reports 3, so the state is re-entered
		 // until the fade ends.
		 if (GlobalMembersGm_sysobj.GetSysRetry(play) > 0) //リトライの余り
		 {
			  if (GlobalMembersFadedisp.allfade_check() != 3)
			  {
				   return; //フェード終了待ち
			  }
			  if (GlobalMembersGamemain.game_status_bosschk() == 0) //ボス状態でない時
			  {
				   GmResetResource();
				   G_stg_mode = (int)GMSTG.GMSTG_RESTART; //次の状態に遷移
			  }
			  else
			  {
				   GmClearResource();
				   _StartStgMapLoad(); //ロード開始
				   G_stg_mode = (int)GMSTG.GMSTG_MISSLOAD; //次の状態に遷移
			  }
		 }
		 else
		 {
			  for (play = 0;play <= GlobalMembersGamemain.game_get_play();play++)
			  {
				   GlobalMembersGm_sysobj.UpdateSysRetry(1,play);
			  }
			  G_stg_mode = (int)GMSTG.GMSTG_CONTINUE; //コンテニューメニューへ状態遷移
		 }

	}

	/// <summary>
	/// After a reload caused by a miss, enemy and map objects are re-initialised before the
	/// checkpoint restart.
	/// </summary>
	public static void _GmStgMapMissLoad() 
	{
		 if (_WaitStgMapLoad() == 0) //ロード完了
		 {
			  GlobalMembersGm_eneobj.SetEneObjInit(0);
			  GlobalMembersGm_mapobj.SetMapObjInit();
			  G_stg_mode = (int)GMSTG.GMSTG_RESTART; //次の状態に遷移
		 }
	}

	/// <summary>
	/// Builds the continue prompt sprite with the cursor on the first choice (attribute 62). It
	/// also zeroes the frame counter used by the selection state.
	/// </summary>
	public static void _GmStgMapContinue() 
	{

		CHR_CTB_SETPARA sety = new CHR_CTB_SETPARA();
		G_GmStg.cont_cur = 0; //カーソル位置
		sety.grpno = 0; //０番目のグループ
		sety.atrno = 62; //６２番目の属性
		sety.dx = 320.0F; //表示Ｘ座標＝画面左上原点にしたＸ座標
		sety.dy = 256.0F; //表示Ｙ座標＝画面左上原点にしたＹ座標
		sety.layer = 9; //表示レイヤ＝０が最手前
		sety.local = 0x100000; //自分がルートコンテンションブロックである
		sety.hpnow = 1;
		sety.hpmax = 1;
		GlobalMembersChrctrl.InitChrCtrl(ref sety,ref G_GmStg.cont_ctb[0]);
		G_stg_mode = (int)GMSTG.GMSTG_CONTINUESEL; //次の状態に遷移または指定状態へ遷移
		no_cnt = 0;
	}

	/// <summary>
	/// Continue menu input. Left selects choice 0 (attribute 62) and right selects choice 1
	/// (attribute 63). Player 2's pad counts only in two-player mode. Confirming with pad_ok or
	/// SUBMIT plays OK for choice 0 or cancel for choice 1, and either way starts a fade-out into
	/// GMSTG_CONTINUEFADE.
	/// </summary>
	public static void _GmStgMapContinueSel() 
	{
		int i;
		int fadeflg;
		fadeflg = 0;
		//十字キー左
		if ((GlobalMembersPadctrl.PadChkKey2(0,(int)BTN.LT,GlobalMembersPadctrl.PAD_CHK_TRG)!=0) || (GlobalMembersPadctrl.PadChkKey2(1,(int)BTN.LT,GlobalMembersPadctrl.PAD_CHK_TRG)!=0 && GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_2P))
		{
			if (G_GmStg.cont_cur != 0)
			{
				G_GmStg.cont_cur = 0; //カーソル位置
				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR); //効果音を鳴らす
				GlobalMembersChrctrl.ChgChrAtr(ref G_GmStg.cont_ctb[0],62); //０番目のグループの属性を変える
			}
		}
		//十字キー右
		if ((GlobalMembersPadctrl.PadChkKey2(0,(int)BTN.RT,GlobalMembersPadctrl.PAD_CHK_TRG)!=0) || (GlobalMembersPadctrl.PadChkKey2(1,(int)BTN.RT,GlobalMembersPadctrl.PAD_CHK_TRG)!=0 && GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_2P))
		{
			if (G_GmStg.cont_cur != 1)
			{
				G_GmStg.cont_cur = 1; //カーソル位置
				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR); //効果音を鳴らす
				GlobalMembersChrctrl.ChgChrAtr(ref G_GmStg.cont_ctb[0],63); //０番目のグループの属性を変える
				no_cnt = 0;
			}
		}
		// While choice 1 is selected, no_cnt counts frames. When it passes 60*120 = 7200,
		// attribute 63 is applied again and the count restarts.
		if (G_GmStg.cont_cur==1)
		{
		no_cnt++;
			if (no_cnt>60*120)
			{
			 GlobalMembersChrctrl.ChgChrAtr(ref G_GmStg.cont_ctb[0],63); //０番目のグループの属性を変える
			 no_cnt = 0;
			}
		}
		//決定キー、キャンセルキー
		if ((GlobalMembersPadctrl.PadChkKey(0,globals.pad_ok,GlobalMembersPadctrl.PAD_CHK_TRG)!= 0) || (GlobalMembersGamemain.game_get_play()==(int)GM_PLAY.GM_PLAY_2P && GlobalMembersPadctrl.PadChkKey(1,globals.pad_ok,GlobalMembersPadctrl.PAD_CHK_TRG)!= 0) || (GlobalMembersPadctrl.PadChkKey(0,(int)BTN.SUBMIT,GlobalMembersPadctrl.PAD_CHK_TRG)!= 0 || GlobalMembersGamemain.game_get_play()==(int)GM_PLAY.GM_PLAY_2P && GlobalMembersPadctrl.PadChkKey(1,(int)BTN.SUBMIT,GlobalMembersPadctrl.PAD_CHK_TRG)!=0))
		{
			if (G_GmStg.cont_cur == 0)
			{
				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSOK);
			}
			else
			{
				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSCANCEL);
			}
			fadeflg = 1;
		}

		/* インスタンス */
		for (i = 0;i < 1;i++)
		{
			GlobalMembersChrctrl.ChrAnimeExec12(ref G_GmStg.cont_ctb[i],null);
			GlobalMembersChrctrl.ChrAnimeExec3(ref G_GmStg.cont_ctb[i],null);
			GlobalMembersChrctrl.ChrAnimeResetPos(ref G_GmStg.cont_ctb[i]);
			sprctb.SprDraw(ref G_GmStg.cont_ctb[i]);
		}

		if (fadeflg == 1) //コンテニュー決定
		{
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadeout_start();
			G_stg_mode = (int)GMSTG.GMSTG_CONTINUEFADE; //次の状態に遷移
		}

	}

	/// <summary>
	/// Keeps drawing the prompt until the fade-out ends, then tears down the stage. Choice 0 resets
	/// score and retries and restarts from start point 0. A boss stage reloads the map first via
	/// GMSTG_CONTINUELOAD. Choice 1 goes to the ending checks.
	/// </summary>
	public static void _GmStgMapContinueFade() 
	{
		 int i;
		 /* インスタンス */
		 for (i = 0;i < 1;i++)
		 {
			  GlobalMembersChrctrl.ChrAnimeExec12(ref G_GmStg.cont_ctb[i],null);
			  GlobalMembersChrctrl.ChrAnimeExec3(ref G_GmStg.cont_ctb[i],null);
			  GlobalMembersChrctrl.ChrAnimeResetPos(ref G_GmStg.cont_ctb[i]);
			  sprctb.SprDraw(ref G_GmStg.cont_ctb[i]);
		 }
		 if (GlobalMembersFadedisp.allfade_check() != 3)
		 {
			  return; //フェード終了待ち
		 }

		 for (i = 0;i < 1;i++)
		 {
			  GlobalMembersChrctrl.DelChrCtrl(ref G_GmStg.cont_ctb[i]);
		 }
		 GmClearResource(); //リソースクリア
		 GlobalMembersMapctrl.map_ctrl_stage_off(); //ゲーム用ステージ描画オフ
		 GlobalMembersFadedisp.allfade_end();

		 if (G_GmStg.cont_cur == 0) //コンテニュー「あり」
		 {
			  InitScoreRetry(); //得点とリトライ人数初期化
			  GlobalMembersGamemain.G_GameInfo.restart_point = 0;	//リスタートポイント初期化
			  if (GlobalMembersGamemain.game_status_bosschk() == 0) //ボス状態でない時
			  {
				   L2_StageStart(); //スタートチェックポイントまで戻る初期化
				   for (int play = 0; play <= GlobalMembersGamemain.game_get_play(); play++)
				   {
						// Clears status bits 0x4001 on each player before the restart.
						GlobalMembersGm_sayo.G_Sayo[play].status &= ~0x4001; //さよプレイフラグクリア
				   }
				   G_stg_mode = (int)GMSTG.GMSTG_RESTART; //次の状態に遷移
			  }
			  else //ボス状態の時
			  {
				   _StartStgMapLoad(); //ロード開始
				   G_stg_mode = (int)GMSTG.GMSTG_CONTINUELOAD; //次の状態に遷移
			  }
		 }
		 else //コンテニュー「なし」
		 {
			  G_stg_mode = (int)GMSTG.GMSTG_ENDCHK; //次の状態に遷移
		 }

	}

	/// <summary>
	/// Boss-stage counterpart of the continue restart. It waits for the map load, then does the
	/// same L2 reset and flag clearing.
	/// </summary>
	public static void _GmStgMapContinueLoad() 
	{
		 if (_WaitStgMapLoad() == 0) //ロード完了
		 {
			  L2_StageStart();//スタートチェックポイントまで戻る初期化
			  for (int play = 0; play <= GlobalMembersGamemain.game_get_play(); play++)
			  {
				   GlobalMembersGm_sayo.G_Sayo[play].status &= ~0x4001; //さよプレイフラグクリア
			  }
			  G_stg_mode = (int)GMSTG.GMSTG_RESTART; //次の状態に遷移
		 }
	}

	/// <summary>
	/// Ending check. After at least one completed loop, and only if hell mode is still off, it
	/// enables hell mode. It then shows attribute 174 with sound 92 for a 180-frame wait before the
	/// stage-select check. Otherwise it goes straight to the stage-select check. G_GmStory.cond
	/// mirrors each transition.
	/// </summary>
	public static void _GmStgMapEndChk() 
	{

		CHR_CTB_SETPARA sety = new CHR_CTB_SETPARA();
		if (GlobalMembersGamemain.game_get_loop() >= 1 && GlobalMembersGamemain.game_get_hellmode() == 0) //最初のループ終了時、ヘルモード未
		{ //ヘルへの道・希望の表示
			GlobalMembersGamemain.game_hellmode_on(); //ヘルモードオン
			sety.grpno = 0; //０番目のグループ
			sety.atrno = 174; //１７４番目の属性（ヘルへの道・希望の文字）
			sety.dx = 320.0F; //表示Ｘ座標＝画面左上原点にしたＸ座標
			sety.dy = 256.0F; //表示Ｙ座標＝画面左上原点にしたＹ座標
			sety.layer = 9; //表示レイヤ＝０が最手前
			sety.local = 0x100000; //自分がルートコンテンションブロックである
			sety.hpnow = 1;
			sety.hpmax = 1;
			GlobalMembersChrctrl.InitChrCtrl(ref sety,ref G_GmStg.cont_ctb[0]);
			GlobalMembersGm_sound.SndSePlay(92); //サーチライト回転音
			G_GmStg.wait_cnt = 180;
			G_stg_mode = (int)GMSTG.GMSTG_ENDCHK1; //次の状態に遷移

			GlobalMembersGm_story.G_GmStory.cond = (int)GMSTORY.GMSTORY_ENDCHK1;
			Debug.Log("GMSTORY.GMSTORY_ENDCHK1");
		}
		else //ヘルモード ステージセレクト追加
		{
			G_stg_mode = (int)GMSTG.GMSTG_ENDCHKSTG; //次の状態に遷移
			GlobalMembersGm_story.G_GmStory.cond = (int)GMSTORY.GMSTORY_ENDCHKSTG;
			Debug.Log("GMSTORY.GMSTORY_ENDCHKSTG");
		}
	}
	/// <summary>
	/// wait_cnt is decremented before the test, so a wait of 180 draws the sprite on 179 frames.
	/// The sprite is deleted and the state advances on the 180th call.
	/// </summary>
	public static void _GmStgMapEndChk1() 
	{
		 if (--G_GmStg.wait_cnt <= 0)
		 {
			  GlobalMembersChrctrl.DelChrCtrl(ref G_GmStg.cont_ctb[0]);
			  G_stg_mode = (int)GMSTG.GMSTG_ENDCHKSTG; //次の状態に遷移
			  GlobalMembersGm_story.G_GmStory.cond = (int)GMSTORY.GMSTORY_ENDCHKSTG;
				Debug.Log("GMSTORY.GMSTORY_ENDCHKSTG");
		}
		 else
		 {
			  GlobalMembersChrctrl.ChrAnimeExec12(ref G_GmStg.cont_ctb[0],null);
			  GlobalMembersChrctrl.ChrAnimeExec3(ref G_GmStg.cont_ctb[0],null);
			  GlobalMembersChrctrl.ChrAnimeResetPos(ref G_GmStg.cont_ctb[0]);
			  sprctb.SprDraw(ref G_GmStg.cont_ctb[0]);
		 }
	}

	/// <summary>
	/// Unlocks stage select up to stage 7 after a completed loop, or up to the current stage
	/// otherwise. The unlock happens only when it raises the current level, and it shows attribute
	/// 173 for 180 frames. Otherwise it moves directly to the final check.
	/// </summary>
	public static void _GmStgMapEndChkStg() 
	{

		CHR_CTB_SETPARA sety = new CHR_CTB_SETPARA();
		int stageno;
		stageno = GlobalMembersGamemain.game_get_loop()>=1 ? 7 : GlobalMembersGamemain.game_get_stage();
		if (GlobalMembersGamemain.game_get_stgselect() < stageno)
		{
			 GlobalMembersGamemain.game_stgselect_on(stageno); //ステージセレクト開放
			 sety.grpno = 0; //０番目のグループ
			 sety.atrno = 173; //１７３番目の属性
			 sety.dx = 320.0F; //表示Ｘ座標＝画面左上原点にしたＸ座標
			 sety.dy = 256.0F; //表示Ｙ座標＝画面左上原点にしたＹ座標
			 sety.layer = 9; //表示レイヤ＝０が最手前
			 sety.local = 0x100000; //自分がルートコンテンションブロックである
			 sety.hpnow = 1;
			 sety.hpmax = 1;
			 GlobalMembersChrctrl.InitChrCtrl(ref sety, ref G_GmStg.cont_ctb[0]);
			 GlobalMembersGm_sound.SndSePlay(92); //サーチライト回転音
			 G_GmStg.wait_cnt = 180;
			 G_stg_mode = (int)GMSTG.GMSTG_ENDCHKSTG1; //次の状態に遷移
			GlobalMembersGm_story.G_GmStory.cond = (int)GMSTORY.GMSTORY_ENDCHKSTG1;
				Debug.Log("GMSTORY.GMSTORY_ENDCHKSTG1");
		}
		else
		{
			G_stg_mode = (int)GMSTG.GMSTG_ENDCHKEND; //次の状態に遷移
			GlobalMembersGm_story.G_GmStory.cond = (int)GMSTORY.GMSTORY_END;
		}
	}

	/// <summary>
	/// Same countdown as _GmStgMapEndChk1: 179 drawn frames, then the sprite is deleted and the
	/// state moves to GMSTG_ENDCHKEND.
	/// </summary>
	public static void _GmStgMapEndChkStg1() 
	{
		 if (--G_GmStg.wait_cnt <= 0)
		 {
			  GlobalMembersChrctrl.DelChrCtrl(ref G_GmStg.cont_ctb[0]);
			  G_stg_mode = (int)GMSTG.GMSTG_ENDCHKEND; //次の状態に遷移
			GlobalMembersGm_story.G_GmStory.cond = (int)GMSTORY.GMSTORY_END;
		}
		 else
		 {
		  GlobalMembersChrctrl.ChrAnimeExec12(ref G_GmStg.cont_ctb[0],null);
			  GlobalMembersChrctrl.ChrAnimeExec3(ref G_GmStg.cont_ctb[0],null);
			  GlobalMembersChrctrl.ChrAnimeResetPos(ref G_GmStg.cont_ctb[0]);
			  sprctb.SprDraw(ref G_GmStg.cont_ctb[0]);
		 }
	}

	/// <summary>
	/// Chooses the screen that follows the stage. A game_rankin_chk result of 2 opens name entry
	/// with index 2. Any other nonzero result opens it for the higher scorer, with ties going to
	/// index 0. Zero opens the clear-save screen if a mid-game save exists, otherwise the title.
	/// </summary>
	public static void _GmStgMapEndChkEnd() 
	{
		int name_f;
		name_f = GlobalMembersGm_name.game_rankin_chk(GlobalMembersGamemain.game_get_play()); //ランキングに入ったデータ保存があるか
		Debug.Log("_GmStgMapEndChkEnd()! name_f=" + name_f);
		if (name_f != 0) //ランキングに入ったデータ保存がある
		{
			if (name_f == 2) //スコアデータが２個目
			{
				GlobalMembersGm_name.game_name_init(2); //アルファベット入力画面の初期化
			}
			else //スコアデータが１個目
			{
				if (GlobalMembersGm_sysobj.GetSysScore(0) >= GlobalMembersGm_sysobj.GetSysScore(1))
				{
					GlobalMembersGm_name.game_name_init(0); //アルファベット入力画面の初期化
				}
				else
				{
					GlobalMembersGm_name.game_name_init(1); //アルファベット入力画面の初期化
				}
			}
		}
		else //ランキングに入ったデータ保存がない
		{
			if (GlobalMembersGamemain.game_saveflg_chk() != 0) //ゲームの途中セーブローディングデータがあるなら
			{
				GlobalMembersGm_saveload.game_clear_save_init(); //クリア後のゲームセーブ画面の初期化
			}
			else //ゲームの途中セーブローディングデータがないなら
			{
				GlobalMembersGm_title.game_title_init();
			}
		}
	}

	public static void _GmStgEnd() 
	{
		GlobalMembersGm_title.game_title_init();
	}

	/// <summary>
	/// Shared stage state read and written across handlers: camera position, appear/discard
	/// rectangles, scroll freeze count, continue cursor and sprite, wait counter and start
	/// positions.
	/// </summary>
	public static GMSTG_CTRL G_GmStg=new GMSTG_CTRL();
	/// <summary>
	/// Frame counter for the continue menu, reset when the prompt is built and whenever choice 1 is
	/// selected.
	/// </summary>
	private static int no_cnt=0;


	/// <summary>
	/// Checks the player's hit rectangle against floor events of type 9. On entry (num 0) moving
	/// down, the rectangle is placed just below the event rectangle. On exit (num 1) it is nudged
	/// 16 pixels in the reported direction. Whenever an event matches, the player is set to the
	/// rectangle centre; for example x=100, w=32 gives pos.x=116.
	/// </summary>
	public static void ChkEventFloor(int play) //足場イベント　とりあえず９を使用
	{
		CHR_HIT_RECT reto=new CHR_HIT_RECT();
		 _VECTOR_2D pos=new _VECTOR_2D();
		 int num;
		 int dir;

		 CHR_HIT_RECT rect = GlobalMembersGm_sayo.GetSayoHitRect(play);
		 num=dir=0;
		 if (GlobalMembersGm_event.game_chk_everect(rect, ref reto, 9, ref num, ref dir) != 0) //イベント範囲あり
		 {
		 if (num==0) //入った時
		 {
			 switch ((PAD_V08)dir)
			 {
			 case PAD_V08.PAD_V08_UP:
			 case PAD_V08.PAD_V08_RT:
			 case PAD_V08.PAD_V08_LT:
			 break;
			 case PAD_V08.PAD_V08_DW:
				rect.y=reto.y+reto.h;
			 break;
			 }
		 }
		 else if (num==1) //出た時
		 {
			 switch ((PAD_V08)dir)
			 {
			 case PAD_V08.PAD_V08_UP:
				rect.y-=16;
			 break;
			 case PAD_V08.PAD_V08_RT:
				rect.x+=16;
			 break;
			 case PAD_V08.PAD_V08_DW:
				rect.y+=16;
			 break;
			 case PAD_V08.PAD_V08_LT:
				rect.x-=16;
			 break;
			 }

		 }
			  pos.x = rect.x + rect.w / 2;
			  pos.y = rect.y + rect.h / 2;
			  GlobalMembersGm_sayo.SetSayoDispPos(pos, play);
		 }		
	}
	/// <summary>
	/// Clamps the 640x448 view inside any type-25 event rectangle. Left and top are applied first,
	/// then right and bottom, so the right/bottom rule wins when the event is smaller than the
	/// view. Example: reto.x=1000, w=1000 and screen.x=1500 gives 1500+640 ≥ 2000, so x becomes
	/// 1360. The screen is always written back, unchanged when no event matches.
	/// </summary>
	public static void _ChkEventScrollStop()
	{
		 CHR_HIT_RECT rect=new CHR_HIT_RECT();
		 CHR_HIT_RECT reto=new CHR_HIT_RECT();
		 int num;
		 int dir;
		 num = 0;
		 dir = 0;
		 rect.x = G_GmStg.screen.x;
		 rect.y = G_GmStg.screen.y;
		 rect.w = 640;
		 rect.h = 448;
		 if (GlobalMembersGm_event.game_chk_everect(rect,ref reto,25,ref num,ref dir) != 0)  //イベント範囲あり
		 {
			  if (rect.x < reto.x)
			  {
				   rect.x = reto.x;
			  }
			  if (rect.y < reto.y)
			  {
				   rect.y = reto.y;
			  }
			  if (rect.x + rect.w >= reto.x + reto.w)
			  {
				   rect.x = reto.x + reto.w - rect.w;
			  }
			  if (rect.y + rect.h >= reto.y + reto.h)
			  {
				   rect.y = reto.y + reto.h - rect.h;
			  }
		 }
		G_GmStg.screen.x = rect.x;
		G_GmStg.screen.y = rect.y;

	}
	/// <summary>
	/// Finds the type-0 start event whose point matches pointno by linear search over the map
	/// events. If none matches it returns 0 and leaves the camera and start positions as they were.
	/// Otherwise it sets the camera, both rectangles and the two start positions, and returns 1.
	/// </summary>
	public static int SetStageStartPoint(int pointno)
	{
		 MAP_STGINFO map_info;
		 MAP_EVEST_INPUT map_evst = new MAP_EVEST_INPUT();
		 int i;


		 map_info = mapdata.GetStgInfo();

		 for (i = 0;i < map_info.event_cnt;i++)
		 {
			  map_evst = mapdata.GetAObjInfo(i);
			  if (map_evst.type == 0)  //スタートイベント
			  {
				  if( map_evst.map_evst.start.point == pointno)
				  {
					   break;
				  }
			  }
		 }



		 if (i >= map_info.event_cnt) //スタート位置エラー
		 {
			  return 0; //処理終了
		 }
		
		 G_GmStg.screen.x = map_evst.map_evst.start.scx;
		 G_GmStg.screen.y = map_evst.map_evst.start.scy;
		 /* 表示範囲 */
		 G_GmStg.aprrect.x = G_GmStg.screen.x - 128;
		 G_GmStg.aprrect.y = G_GmStg.screen.y - 128;
		 G_GmStg.aprrect.w = 640 + 128 + 128;
		 G_GmStg.aprrect.h = 448 + 128 + 128;
		 /* 破棄範囲 */
		 G_GmStg.delrect.x = G_GmStg.screen.x - 400;
		 G_GmStg.delrect.y = G_GmStg.screen.y - 400;
		 G_GmStg.delrect.w = 640 + 400 + 400;
		 G_GmStg.delrect.h = 448 + 400 + 400;
		 if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) //一人プレイ
		 {
			  // In one-player mode the second position is derived from the first: 32 pixels right
			  // and 8 up.
			  G_GmStg.pos[0].x = map_evst.map_evst.start.p1dx;
			  G_GmStg.pos[0].y = map_evst.map_evst.start.p1dy;
			  G_GmStg.pos[1].x = map_evst.map_evst.start.p1dx + 32;
			  G_GmStg.pos[1].y = map_evst.map_evst.start.p1dy - 8;
		 }
		 else //二人プレイ
		 {
			  G_GmStg.pos[0].x = map_evst.map_evst.start.p2dx1;
			  G_GmStg.pos[0].y = map_evst.map_evst.start.p2dy1;
			  G_GmStg.pos[1].x = map_evst.map_evst.start.p2dx2;
			  G_GmStg.pos[1].y = map_evst.map_evst.start.p2dy2;
		 }
		 return 1;
	}

	/// <summary>
	/// Shrinks a horizontal scroll step so the view edge stops on a 16-pixel tile boundary. The
	/// return value (8 left, 2 right) matches _ChkScrollArea3's edge bits, though the callers shown
	/// ignore it. Moving left from scr_x=1012 by -8: 1004+15=1019, masked to 1008, so the step
	/// becomes -4. Moving right from 1004 by 8: 1012 masks to 1008, leaving 4 over, so the step
	/// becomes 4.
	/// </summary>
	public static int _ChkScHitX(int scr_x, ref int add_x)
	{
		 int rtn;
		 int chk_x;
		 if (add_x < 0)
		 {
			  chk_x = scr_x + add_x;
			  chk_x = chk_x + 15;
			  chk_x = chk_x & ~15;
			  chk_x = chk_x - scr_x;
			  add_x = chk_x;
			  rtn = 8;
		 }
		 else
		 {
			  chk_x = scr_x + add_x;
			  chk_x = chk_x & ~15;
			  chk_x = scr_x + add_x - chk_x;
			  add_x = add_x - chk_x;
			  rtn = 2;
		 }
		 return rtn;
	}

	/// <summary>
	/// Vertical twin of _ChkScHitX, returning 1 for up and 4 for down. Moving down from 1004 by 6:
	/// 1010 masks to 1008, so the step becomes 4.
	/// </summary>
	public static int _ChkScHitY(int scr_y,ref int add_y)
	{
		 int rtn;
		 int chk_y;
		 if (add_y < 0)
		 {
			  chk_y = scr_y + add_y;
			  chk_y = chk_y + 15;
			  chk_y = chk_y & ~15;
			  chk_y = chk_y - scr_y;
			  add_y = chk_y;
			  rtn = 1;
		 }
		 else
		 {
			  chk_y = scr_y + add_y;
			  chk_y = chk_y & ~15;
			  chk_y = scr_y + add_y - chk_y;
			  add_y = add_y - chk_y;
			  rtn = 4;
		 }
		 return rtn;
	}
	//ステージプレイ 他から呼ばれるやつ
	public static void game_stgplay_init() //ステージプレイ初期化
	{
		// Entry point for starting stage play from another mode. It allocates the stage arrays,
		// starts at GMSTG_INIT, clears the save and win flags and runs the once-per-game setup.
		Debug.Log("game_stgplay_init:");
		game_stginfo_clear();
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_STGPLAY;
		G_stg_mode = (int)GMSTG.GMSTG_INIT;
		GlobalMembersGamemain.game_saveflg_off();
		GlobalMembersGamemain.game_clr_win(0); //１Ｐ勝利フラグクリア
		GlobalMembersGamemain.game_clr_win(1); //２Ｐ勝利フラグクリア
		L1_StageInit();
	}

	/// <summary>
	/// Allocates the shot table (100 entries), the per-player arrays (2 entries each) and the
	/// single continue sprite. Handlers index cont_ctb[0] and loop i &lt; 1 because of this size.
	/// </summary>
	public static void game_stginfo_clear()
	{
		G_GmStg.shotinfo=new SHOT_INFO[100];
		int  i;
		for(i=0;i<100;i++)
		{
			G_GmStg.shotinfo[i].shotctb = new CHR_CTB();
		}
		G_GmStg.shotcnt=new int[2];
		G_GmStg.sayo=new SAYO_CTRL[2];
		for (i = 0;i < G_GmStg.sayo.Length;i++)
		{
			G_GmStg.sayo[i] = new SAYO_CTRL();
		}
		G_GmStg.pos=new _VECTOR_2D[2];
		for (i = 0;i < G_GmStg.pos.Length;i++)
		{
			G_GmStg.pos[i] = new _VECTOR_2D();
		}
		G_GmStg.cont_ctb=new CHR_CTB[1];
		for (i = 0;i < 1;i++)
		{
			G_GmStg.cont_ctb[i] = new CHR_CTB();
		}
	}
	public static void game_stgplay_result() //ゲームリザルト
	{
		// Re-enters stage play at GMSTG_INITSTA, which skips the GC and fade reset done in
		// GMSTG_INIT. Retries and score are reset only for players whose status has bit 0x4000,
		// and bits 0x4001 are cleared for them.
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_STGPLAY;
		G_stg_mode = (int)GMSTG.GMSTG_INITSTA;
		GlobalMembersGamemain.G_GameInfo.yuki_cnt[0] = 0; //妖気カウンタクリア
		GlobalMembersGamemain.G_GameInfo.yuki_cnt[1] = 0; //妖気カウンタクリア

		for (int play = 0; play <= GlobalMembersGamemain.game_get_play();play++)
		{
			if ((GlobalMembersGm_sayo.G_Sayo[play].status & 0x4000) != 0 )//プレイフラグが立っていたら
			{
				GlobalMembersGamemain.G_GameInfo.retry[play] = 4 + GlobalMembersGamemain.game_get_left(); //リトライ人数
				GlobalMembersGamemain.G_GameInfo.retry_REQ[play] = 4 + GlobalMembersGamemain.game_get_left(); //リトライ人数
				GlobalMembersGm_sayo.G_Sayo[play].status &= ~0x4001;
				GlobalMembersGamemain.G_GameInfo.score[play] = 0;//得点クリア
				GlobalMembersGamemain.G_GameInfo.score_REQ[play] = 0;//得点クリア
			}
		}

	}
	public static void game_stgplay_return() //ステージ途中の簡易セーブ
	{
		// Re-enters stage play at stage 0 via GMSTG_INITSTA. It clears the per-player counters and
		// resets the game-level flags to 0x200 with fresh per-stage and completion arrays.
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_STGPLAY;
		G_stg_mode = (int)GMSTG.GMSTG_INITSTA;
		GlobalMembersGamemain.G_GameInfo.stage = 0; //ステージナンバー
		for (int play = 0; play <= GlobalMembersGamemain.game_get_play();play++)
		{
			GlobalMembersGamemain.G_GameInfo.yuki_cnt[play] = 0; //妖気カウンタクリア
			GlobalMembersGamemain.G_GameInfo.dead[play] = 0;	 //死亡カウンタクリア
		GlobalMembersGamemain.G_GameInfo.killct[play] = 0; //撃破数クリア
		}
		GlobalMembersGamemain.G_GameInfo.status = 0;		//ステータス
		GAME_REST cont = GlobalMembersGamemain.G_GameInfo.cont_info.rest_info;
		cont.gameflg = 0x0200; //ゲームフラグクリア
		cont.gamecnt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat(0, 32)); //ステージごとのフラグ
		cont.yokicnt = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat(0, 8)); //妖気コンプリートリスト
	}
	public static void SetStageNext() //ステージクリアした後の次ステージのセットアップ
	{
		// In one-player mode, a stage with 10 or more collected entries unlocks its extra content
		// before advancing.
		if ((GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P) && (GlobalMembersGamemain.game_get_youki(GlobalMembersGamemain.game_get_stage()) >= 10)) //条件を満した時
		{
			GlobalMembersGamemain.game_taopen_on(GlobalMembersGamemain.game_get_stage()); //絶壁開放
		}
		// The stage number is incremented before the teardown and the full save. Then the
		// two-player or one-player result screen is initialised.
		GlobalMembersGamemain.G_GameInfo.stage++;
		GmClearResource(true);
		GlobalMembersMapctrl.map_ctrl_stage_off();
		GlobalMembersBgctrl.bg_off(0); //悪霊カード背景の表示オフ
		S2_StageSave(); //セーブを本格的に
		if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_2P) //ふたりプレイ
		{
			GlobalMembersGm_result2.game_result2_init();
		}
		else //一人プレイ
		{
			GlobalMembersGm_results.game_results_init();
		}
	}
	public static void SetStgScrollStop(int cnt) //スクロール阻止
	{
		// Freezes camera movement for cnt frames; _ChkBgMapScroll counts it down.
		G_GmStg.stopcnt = cnt;
	}
	public static void SetStageReload() //リトライ時に戻るところまで初期化へ遷移
	{
		// Forces a checkpoint restart. _GmStgMapPlay checks for this right after running events
		// and stops that frame's play.
		G_stg_mode = (int)GMSTG.GMSTG_RESTART;
	}


/* ステージのプレイ処理 */
public static void game_stgplay()
{
 // Called every frame while in stage play. The BGM wait update and hit-area reset run before
 // dispatch. A G_stg_mode value not listed does nothing else.
 GlobalMembersGamemain.game_bgmwait_update(); //フェードアウトの終了待ち
 sprctb.ResetHitAreaDraw();

	switch (G_stg_mode)
	{
	case (int)GMSTG.GMSTG_INIT: //初期化
		_GmStgInit();
		break;
	case (int)GMSTG.GMSTG_INITSTA: //初期化→ロード開始
		_GmStgInitSta();
		break;
	case (int)GMSTG.GMSTG_MAPLOAD: //ロード完了待ち
		_GmStgMapLoad();
		break;

	case (int)GMSTG.GMSTG_START: //初期化
		_GmStgMapStart();
		break;
	case (int)GMSTG.GMSTG_RESTART: //リトライ時に戻るところまで初期化
		_GmStgMapRestart();
		break;
	case (int)GMSTG.GMSTG_MAPPLAY: //ステージをプレイしている
		_GmStgMapPlay();
		break;
	case (int)GMSTG.GMSTG_MISS: //ゲームオーバー判定
		_GmStgMapMiss();
		break;
	case (int)GMSTG.GMSTG_MISSLOAD: //ゲームオーバー時のロード
		_GmStgMapMissLoad();
		break;

	case (int)GMSTG.GMSTG_CONTINUE: //コンテニュー表示
		_GmStgMapContinue();
		break;
	case (int)GMSTG.GMSTG_CONTINUESEL: //コンティニュー選択
		_GmStgMapContinueSel();
		break;
	case (int)GMSTG.GMSTG_CONTINUEFADE: //コンテニュー実行
		_GmStgMapContinueFade();
		break;
	case (int)GMSTG.GMSTG_CONTINUELOAD:
		_GmStgMapContinueLoad();
		break;

	case (int)GMSTG.GMSTG_ENDCHK: //エンディングの判定
		_GmStgMapEndChk();
		break;
	case (int)GMSTG.GMSTG_ENDCHK1: //ヘルへの道・希望の表示判定
		_GmStgMapEndChk1();
		break;
	case (int)GMSTG.GMSTG_ENDCHKSTG: //ステージセレクト開放の判定
		_GmStgMapEndChkStg();
		break;
	case (int)GMSTG.GMSTG_ENDCHKSTG1: //ステージセレクト開放の表示
		_GmStgMapEndChkStg1();
		break;
	case (int)GMSTG.GMSTG_ENDCHKEND:
		_GmStgMapEndChkEnd();
		break;

	case (int)GMSTG.GMSTG_END: //終了
		_GmStgEnd();
		break;
	}
}
}
