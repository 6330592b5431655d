/*
 * Loads character control blocks (CHR_CTB) from the attribute tables in chrdata.grp_buffer, runs
 * their per-frame animation command scripts, and offers helpers for position, rotation, colour and
 * spawning. InitChrCtrl allocates the per-sprite and per-slot arrays that every other routine here
 * indexes, so it must run before them. ChgChrAtr rebuilds a live block for another attribute, and
 * DelChrCtrl releases its sprite objects. Each frame, ChrAnimeExec12 steps animation slots 0 and 1
 * of every sprite and ChrAnimeExec3 steps slot 2. Each script entry goes to _chr_anmcmd_exe, which
 * calls its handler. While they run, the static G_ fields hold the current character, sprite and
 * slot, so the handlers work on that context rather than on parameters.
 */
using UnityEngine;

public static class GlobalMembersChrctrl
{
	/* Variables */
	public static CHR_CTB G_cctb;

	/// <summary>
	/// Animation slot being stepped; the exec loops advance its idx (entry position) and pic
	/// (frames waited) in place.
	/// </summary>
	public static ANM_CTB G_actb;

	/// <summary>
	/// Sprite control block of sprite G_sprix, refreshed as the sprite loop moves on.
	/// </summary>
	public static SPR_CTB G_sctb;

	/// <summary>
	/// Index of the sprite being processed; it is also written to the command trace log.
	/// </summary>
	public static int G_sprix = 0;

	/// <summary>
	/// Slot number 0 to 2 within the current sprite; the slot's entry in anmctb is
	/// G_sprix*3+G_anmix.
	/// </summary>
	public static int G_anmix;

/*  アニメ命令制御プログラム                */

public static int _chr_anmcmd_exe(ANM_DATA set_data)
{
	// Runs one script entry by passing the cmd-matched anm_cmd_data member to its handler. A
	// return of 0 lets the caller go on in the same slot. ANM_DEL returns 1, and the branch
	// commands and the table change pass back their handler's result; the exec loops restart from
	// sprite 0 on 2 and stop for the frame on any other nonzero value.
	int ret_val = 0;
	// Set for commands with no case so the trace below, which indexes _str_ANMCMD by the raw
	// command value, is skipped for them.
	var isUnSupported = false;
	switch((ANM)set_data.cmd)
	{
		case ANM.ANM_NON:
			break;

		case ANM.ANM_DISP_ON:  // 01  表示ＯＮ
			GlobalMembersChrctrl_sub.chr_anmcmd_disp_on();
			break;
		case ANM.ANM_DISP_OFF:  // 02  表示ＯＦＦ
			GlobalMembersChrctrl_sub.chr_anmcmd_disp_off();
			break;
		case ANM.ANM_DISP_ONOFF:  // 03  表示ＯＮ／ＯＦＦ
			GlobalMembersChrctrl_sub.chr_anmcmd_disp_onoff();
			break;
		case ANM.ANM_CHAR_END:  // 04  アニメＥＮＤ
			GlobalMembersChrctrl_sub.chr_anmcmd_end();
			break;
		case ANM.ANM_DEL:  // 05  スプライトを消してＥＮＤ
			GlobalMembersChrctrl_sub.chr_anmcmd_sprdel(set_data.anm_cmd_data.AnmDel);
			// Returning 1 makes every exec loop return at once, so no later entry or slot of this
			// character runs after its sprite is deleted this frame.
			ret_val = 1;
			break;
		case ANM.ANM_CHAR_TEX:  // 07  キャラチェンジテクスチャー
			GlobalMembersChrctrl_sub.chr_anmcmd_chgtex(set_data.anm_cmd_data.AnmCharTex);
			break;
		case ANM.ANM_COL_SET:  // 08  カラー値セット
			GlobalMembersChrctrl_sub.chr_anmcmd_colset(set_data.anm_cmd_data.AnmColSet);
			break;
		case ANM.ANM_COL_ADD:  // 09  カラー値加算
			GlobalMembersChrctrl_sub.chr_anmcmd_coladd(set_data.anm_cmd_data.AnmColAdd);
			break;
		case ANM.ANM_ADDX:  // 10  Ｘ座標加算
			GlobalMembersChrctrl_sub.chr_anmcmd_xadd(set_data.anm_cmd_data.AnmAddX);
			break;
		case ANM.ANM_ADDY:  // 11  Ｙ座標加算
			GlobalMembersChrctrl_sub.chr_anmcmd_yadd(set_data.anm_cmd_data.AnmAddY);
			break;
		case ANM.ANM_ADDXY:  // 12  ＸＹ座標加算
			GlobalMembersChrctrl_sub.chr_anmcmd_xyadd(set_data.anm_cmd_data.AnmAddXY);
			break;
		case ANM.ANM_SETX:  // 13  Ｘ座標セット
			GlobalMembersChrctrl_sub.chr_anmcmd_xset(set_data.anm_cmd_data.AnmSetX);
			break;
		case ANM.ANM_SETY:  // 14  Ｙ座標セット
			GlobalMembersChrctrl_sub.chr_anmcmd_yset(set_data.anm_cmd_data.AnmSetY);
			break;
		case ANM.ANM_SETXY:  // 15  ＸＹ座標セット
			GlobalMembersChrctrl_sub.chr_anmcmd_xyset(set_data.anm_cmd_data.AnmSetXY);
			break;
		case ANM.ANM_1PXY:  // 16  １Ｐプレイヤー方向にＸＹ座標セット
			// The 1P variant takes an extra 0 argument; the 2P and nearest-player variants below
			// read the same Anm1pXY payload member.
			GlobalMembersChrctrl_sub.chr_anmcmd_1p_horming(set_data.anm_cmd_data.Anm1pXY, 0);
			break;
		case ANM.ANM_2PXY:  // 17  ２Ｐプレイヤー方向にＸＹ座標セット
			GlobalMembersChrctrl_sub.chr_anmcmd_2p_horming(set_data.anm_cmd_data.Anm1pXY);
			break;
		case ANM.ANM_PLAYERXY:  // 18  近い方のプレイヤー方向にＸＹ座標セット
			GlobalMembersChrctrl_sub.chr_anmcmd_player_horming(set_data.anm_cmd_data.Anm1pXY);
			break;
		case ANM.ANM_CASHX:  // 20  キャッシュのＸ分移動
			GlobalMembersChrctrl_sub.chr_anmcmd_cashx();
			break;
		case ANM.ANM_CASHY:  // 21  キャッシュのＹ分移動
			GlobalMembersChrctrl_sub.chr_anmcmd_cashy();
			break;
		case ANM.ANM_CASHXY:  // 22  キャッシュのＸＹ分移動
			GlobalMembersChrctrl_sub.chr_anmcmd_cashxy();
			break;
		case ANM.ANM_TURN_ADDX:  // 23  Ｘ軸回転
			GlobalMembersChrctrl_sub.chr_anmcmd_rot_addx(set_data.anm_cmd_data.AnmTurnAddX);
			break;
		case ANM.ANM_TURN_ADDY:  // 24  Ｙ軸回転
			GlobalMembersChrctrl_sub.chr_anmcmd_rot_addy(set_data.anm_cmd_data.AnmTurnAddY);
			break;
		case ANM.ANM_TURN_ADDZ:  // 25  Ｚ軸回転
			GlobalMembersChrctrl_sub.chr_anmcmd_rot_addz(set_data.anm_cmd_data.AnmTurnAddZ);
			break;
		case ANM.ANM_TURN_ADDXYZ:  // 26  ＸＹＺ軸回転
			GlobalMembersChrctrl_sub.chr_anmcmd_rot_addxyz(set_data.anm_cmd_data.AnmTurnAddXYZ);
			break;
		case ANM.ANM_TURN_SETX:  // 27  Ｘ軸回転
			GlobalMembersChrctrl_sub.chr_anmcmd_rot_setx(set_data.anm_cmd_data.AnmTurnSetX);
			break;
		case ANM.ANM_TURN_SETY:  // 28  Ｙ軸回転
			GlobalMembersChrctrl_sub.chr_anmcmd_rot_sety(set_data.anm_cmd_data.AnmTurnSetY);
			break;
		case ANM.ANM_TURN_SETZ:  // 29  Ｚ軸回転
			GlobalMembersChrctrl_sub.chr_anmcmd_rot_setz(set_data.anm_cmd_data.AnmTurnSetZ);
			break;
		case ANM.ANM_TURN_SETXYZ:  // 30  ＸＹＺ軸回転
			GlobalMembersChrctrl_sub.chr_anmcmd_rot_setxyz(set_data.anm_cmd_data.AnmTurnSetXYZ);
			break;
		case ANM.ANM_ZOOM_ADDX:  // 31  Ｘ拡縮率加算
			GlobalMembersChrctrl_sub.chr_anmcmd_zoom_addx(set_data.anm_cmd_data.AnmZoomAddX);
			break;
		case ANM.ANM_ZOOM_ADDY:  // 32  Ｙ拡縮率加算
			GlobalMembersChrctrl_sub.chr_anmcmd_zoom_addy(set_data.anm_cmd_data.AnmZoomAddY);
			break;
		case ANM.ANM_ZOOM_ADDXY:  // 33  ＸＹ拡縮率加算
			GlobalMembersChrctrl_sub.chr_anmcmd_zoom_addxy(set_data.anm_cmd_data.AnmZoomAddXY);
			break;
		case ANM.ANM_ZOOM_SETX:  // 34  Ｘ拡縮率セット
			GlobalMembersChrctrl_sub.chr_anmcmd_zoom_setx(set_data.anm_cmd_data.AnmZoomSetX);
			break;
		case ANM.ANM_ZOOM_SETY:  // 35  Ｙ拡縮率セット
			GlobalMembersChrctrl_sub.chr_anmcmd_zoom_sety(set_data.anm_cmd_data.AnmZoomSetY);
			break;
		case ANM.ANM_ZOOM_SETXY:  // 36  ＸＹ拡縮率セット
			GlobalMembersChrctrl_sub.chr_anmcmd_zoom_setxy(set_data.anm_cmd_data.AnmZoomSetXY);
			break;
		case ANM.ANM_RESET_MTX:  // 37  マトリックスリセット
			GlobalMembersChrctrl_sub.chr_anmcmd_mtx_reset();
			break;
		case ANM.ANM_RESET_VERTEX:  // 38  バーテックスリセット
			GlobalMembersChrctrl_sub.chr_anmcmd_vtexcol_reset();
			break;
		case ANM.ANM_FLIPX:  // 39  Ｘフリップ
			GlobalMembersChrctrl_sub.chr_anmcmd_flipx();
			break;
		case ANM.ANM_FLIPX_ON:  // 40  Ｘフリップ
			GlobalMembersChrctrl_sub.chr_anmcmd_flipx_on();
			break;
		case ANM.ANM_FLIPX_OFF:  // 41  Ｘフリップ
			GlobalMembersChrctrl_sub.chr_anmcmd_flipx_off();
			break;
		case ANM.ANM_FLIPY:  // 42  Ｙフリップ
			GlobalMembersChrctrl_sub.chr_anmcmd_flipy();
			break;
		case ANM.ANM_FLIPY_ON:  // 43  Ｙフリップ
			GlobalMembersChrctrl_sub.chr_anmcmd_flipy_on();
			break;
		case ANM.ANM_FLIPY_OFF:  // 44  Ｙフリップ
			GlobalMembersChrctrl_sub.chr_anmcmd_flipy_off();
			break;
		case ANM.ANM_FLIPXY:  // 45  ＸＹフリップ
			GlobalMembersChrctrl_sub.chr_anmcmd_flipxy();
			break;
		case ANM.ANM_FLIPXY_ON:  // 46  ＸＹフリップ
			GlobalMembersChrctrl_sub.chr_anmcmd_flipxy_on();
			break;
		case ANM.ANM_FLIPXY_OFF:  // 47  ＸＹフリップ
			GlobalMembersChrctrl_sub.chr_anmcmd_flipxy_off();
			break;
		case ANM.ANM_SEPLAY:  // 48  ＳＥ再生
			GlobalMembersChrctrl_sub.chr_anmcmd_seplay(set_data.anm_cmd_data.AnmSeplay);
			break;
		case ANM.ANM_HIT_ON:  // 49  当たり判定ＯＮ
			GlobalMembersChrctrl_sub.chr_anmcmd_hit_on(set_data.anm_cmd_data.AnmHitOn);
			break;
		case ANM.ANM_HIT_OFF:  // 50  当たり判定ＯＦＦ
			GlobalMembersChrctrl_sub.chr_anmcmd_hit_off(set_data.anm_cmd_data.AnmHitOff);
			break;
		case ANM.ANM_HIT_ONOFF:  // 51  当たり判定ＯＮ／ＯＦＦ
			GlobalMembersChrctrl_sub.chr_anmcmd_hit_onoff(set_data.anm_cmd_data.AnmHitOnOff);
			break;
		case ANM.ANM_HIT_SET:  // 52  当たり判定範囲セット
			GlobalMembersChrctrl_sub.chr_anmcmd_hit_set(set_data.anm_cmd_data.AnmHitSet);
			break;
		case ANM.ANM_JMP_SET:  // 55  アニメジャンプ絶対指定
			GlobalMembersChrctrl_sub.chr_anmcmd_jmp_set(set_data.anm_cmd_data.AnmJmpSet);
			break;
		case ANM.ANM_JMP_LOOP:  // 57  アニメループ回数
			GlobalMembersChrctrl_sub.chr_anmcmd_loop(set_data.anm_cmd_data.AnmJmpLoop);
			break;
		case ANM.ANM_JMP_LOOP_P:  // 89  アニメループ回数
			// The looped variant reuses the AnmJmpLoop payload member of ANM_JMP_LOOP.
			GlobalMembersChrctrl_sub.chr_anmcmd_loop_p(set_data.anm_cmd_data.AnmJmpLoop);
			break;
		case ANM.ANM_TBL_CHG:  // 58  アニメテーブルテェンジ
			// The table change handler's value is passed back unchanged; 2 makes the caller
			// restart with sprite 0.
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_atrchg(set_data.anm_cmd_data.AnmAtrChg);
			break;
		case ANM.ANM_EARTHC_ON:  //  59  画面揺らしＯＮ
			GlobalMembersChrctrl_sub.chr_anmcmd_eartch_on(set_data.anm_cmd_data.AnmEartchOn);
			break;
		case ANM.ANM_SHADOW_OFF:  // 63  影ＯＦＦ
			GlobalMembersChrctrl_sub.chr_anmcmd_shadow_off();
			break;
		case ANM.ANM_SHADOW_CHG:  // 64  影変更
			GlobalMembersChrctrl_sub.chr_anmcmd_shadow_chg(set_data.anm_cmd_data.AnmShadowChg);
			break;
		case ANM.ANM_LAYER_SET:  // 65  レイヤーセット
			GlobalMembersChrctrl_sub.chr_anmcmd_layer_set(set_data.anm_cmd_data.AnmLayerSet);
			break;
		case ANM.ANM_HP_REFRESH:  // 68  ＨＰリフレッシュ
			GlobalMembersChrctrl_sub.chr_anmcmd_hp_refresh();
			break;
		case ANM.ANM_SPR_START:  // 70  スプライト起動
			GlobalMembersChrctrl_sub.chr_anmcmd_spr_start(set_data.anm_cmd_data.AnmSprStart);
			break;
		case ANM.ANM_SHOTWATCH:  // 71  Shot監視開始
			GlobalMembersChrctrl_sub.chr_anmcmd_shotwatch();
			break;
		case ANM.ANM_IF_SHOTCNT:  // 72  Shot条件分岐
			// Branch commands pass back the handler's value, so the handler decides whether the
			// caller continues (0), restarts (2) or stops (other).
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_shotcnt(set_data.anm_cmd_data.AnmIfShotcnt);
			break;
		case ANM.ANM_IF_RND:  // 73  乱数取得分岐
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_rnd(set_data.anm_cmd_data.AnmIfRnd);
			break;
		case ANM.ANM_IF_HP:  // 74  体力取得分岐
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_hp(set_data.anm_cmd_data.AnmIfHp);
			break;
		case ANM.ANM_IF_WALL:  // 75  壁衝突
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_wall(set_data.anm_cmd_data.AnmIfWall);
			break;
		case ANM.ANM_IF_SHOTHIT:  // 76  Shotが何発当たったか
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_shothit(set_data.anm_cmd_data.AnmIfShothit);
			break;
		case ANM.ANM_IF_SAYO_RANGE:  // 77  小夜が一定範囲にいるか
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_sayo_range(set_data.anm_cmd_data.AnmIfSayoRange);
			break;
		case ANM.ANM_IF_DISP_X:  // 78  画面表示座標条件分岐
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_disp_x(set_data.anm_cmd_data.AnmIfDispX);
			break;
		case ANM.ANM_IF_DISP_Y:  // 79  画面表示座標条件分岐
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_disp_y(set_data.anm_cmd_data.AnmIfDispY);
			break;
		case ANM.ANM_IF_DEADTYPE:  // 80  やられタイプ分岐
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_deadtype(set_data.anm_cmd_data.AnmIfDeadType);
			break;
		case ANM.ANM_IF_POWERUP:  // 81  パワーUP状態分岐
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_powerup(set_data.anm_cmd_data.AnmIfPwerup);
			break;
		case ANM.ANM_OFS_SETMOVX:  // 82  オフセット移動セット
			GlobalMembersChrctrl_sub.chr_anmcmd_ofs_setx(set_data.anm_cmd_data.AnmOfsSetX);
			break;
		case ANM.ANM_OFS_SETMOVY:  // 83  オフセット移動セット
			GlobalMembersChrctrl_sub.chr_anmcmd_ofs_sety(set_data.anm_cmd_data.AnmOfsSetY);
			break;
		case ANM.ANM_OFS_SETMOVXY:  // 84  オフセット移動セット
			GlobalMembersChrctrl_sub.chr_anmcmd_ofs_setxy(set_data.anm_cmd_data.AnmOfsSetXY);
			break;
		case ANM.ANM_OFS_ADDMOVX:  // 85  オフセット移動加算
			GlobalMembersChrctrl_sub.chr_anmcmd_ofs_addx(set_data.anm_cmd_data.AnmOfsAddX);
			break;
		case ANM.ANM_OFS_ADDMOVY:  // 86  オフセット移動加算
			GlobalMembersChrctrl_sub.chr_anmcmd_ofs_addy(set_data.anm_cmd_data.AnmOfsAddY);
			break;
		case ANM.ANM_OFS_ADDMOVXY:  // 87  オフセット移動加算
			GlobalMembersChrctrl_sub.chr_anmcmd_ofs_addxy(set_data.anm_cmd_data.AnmOfsAddXY);
			break;
		case ANM.ANM_DMG_ADDXY: // 88  ダメージに移動加算
			GlobalMembersChrctrl_sub.chr_anmcmd_damagexy();
			break;
		case ANM.ANM_IF_DIR: // 90  方向で分岐
			ret_val = GlobalMembersChrctrl_sub.chr_anmcmd_if_dir(set_data.anm_cmd_data.AnmIfDir);
			break;
		case ANM.ANM_WIN_BOSS_MOVE: // 91 Bossクリア時の移動命令
			GlobalMembersChrctrl_sub.chr_anmcmd_boss_move(set_data.anm_cmd_data.AnmBossMov);
			break;

		default:
			// Any command value with no case is only logged; ret_val stays 0, so the caller moves
			// on to the slot's next entry.
			Debug.Log("Unsupported ANMCMD:" + set_data.cmd);
			isUnSupported = true;
			break;
	}
	if(isUnSupported == false)
	{
		// Traces sprite, slot, animation number, entry index and the command's name from
		// _str_ANMCMD.
		RDebug.Log("ANMCMD:" + "sprix=" + G_sprix + " anmix=" + G_anmix + " anmno="  + G_actb.anmno + " idx=" + G_actb.idx + ":" + set_data.cmd + ":" + _str_ANMCMD[set_data.cmd]);
	}
	return ret_val;
}

/*
========================================
  キャラのアニメ実行関数（２回繰り返し対象）
  引数    chrctb  キャラコントロールブロック
          gd      キャラ情報

  返り値  無し

========================================
*/
public static void _ChrAnimeExec12Once(ref CHR_CTB chrctb , GRP_DATA gd=null )
{
	// Runs the same stepping as ChrAnimeExec12 over slots 0 and 1. It does not save disp_last and
	// does not log an out-of-range entry. ChrAnimeExec3 calls it when a slot 2 command returns 2,
	// so the first two slots catch up before slot 2 restarts.
	ANM_DATA anmptr;
	
	// The gd argument is always replaced by the group looked up from chrctb.grpno, so a passed
	// value has no effect.
	gd = chrdata.grp_buffer[chrctb.grpno];
	
// Restart point: a command returning 2 sends control here, so all sprites are walked again from
// sprite 0 and slot 0.
L0:;
	G_cctb = chrctb;
	for(G_sprix=0;G_sprix<G_cctb.sprcnt;G_sprix++)
	{
		G_sctb = G_cctb.sctb[G_sprix];	
		for(G_anmix=0;G_anmix<2;G_anmix++)
		{
			// Slots are stored three per sprite, so sprite 2, slot 1 is anmctb[7]; only slots 0
			// and 1 run here, and slot 2 belongs to ChrAnimeExec3.
			G_actb = G_cctb.anmctb[G_sprix*3+G_anmix];
// Coming back here after each command lets several zero-wait entries run in one call, until an
// entry still has frames to wait.
L1:;
			if(G_actb.anmno != -1)
			{
				// anmoffs_tab gives where animation anmno starts in anm_tbl, and idx counts
				// entries from there; an offset of 40 with idx 3 reads anm_tbl[43].
				int tmp = gd.anmoffs_tab[G_actb.anmno];
				anmptr = gd.anm_tbl[tmp+G_actb.idx];
				// The entry's pic is how many frames to wait before running it. With pic 3 the
				// slot counts 0→1→2→3 over three calls and runs the entry on the fourth; pic 0
				// runs at once.
				if(anmptr.pic <= G_actb.pic)
				{
					// Advancing before the call means the handler already sees idx pointing at the
					// following entry and a zero wait counter.
					G_actb.idx++;
					G_actb.pic = 0;
					
					int ret_val = _chr_anmcmd_exe( anmptr );
					// Any value other than 0 or 2 ends the call at once, skipping the remaining
					// slots and the hit box refresh below for this frame.
					if( ret_val != 0 && ret_val != 2 )
					{
						return ;
					}
					if( ret_val == 2 )
					{
						goto L0;
					}
					goto L1;
				}
				else
				{
					G_actb.pic++;
				}
			}
		}
	}
	
	// With HIT2 or HIT3 set, nowhit becomes sprite 0's first hit rectangle moved by sprite 0's
	// hit_pos; for example, x -8 and hit_pos.x 100 give nowhit.x 92 with the width unchanged.
	if( chrctb.status.IsOn((byte)ChrSts.CHR_STS_HIT2) || chrctb.status.IsOn((byte)ChrSts.CHR_STS_HIT3) )
	{
		chrctb.nowhit.x = chrctb.hitarea[0,0].x;
		chrctb.nowhit.y = chrctb.hitarea[0,0].y;
		chrctb.nowhit.w = chrctb.hitarea[0,0].w;
		chrctb.nowhit.h = chrctb.hitarea[0,0].h;
		chrctb.nowhit.x += chrctb.sctb[0].hit_pos.x;
		chrctb.nowhit.y += chrctb.sctb[0].hit_pos.y;
	}
}

/*
========================================
  キャラのコントロールブロック作成
  引数    param   作成パラメータ
          chrctb  キャラコントロールブロック
  返り値  0:作成  -1:ヌルオブジェクト
========================================
*/
public static int InitChrCtrl(ref CHR_CTB_SETPARA param , ref CHR_CTB chrctb)
{
	// Nullオブジェクトチェック
	if( param.grpno == chr_no.GRP_CHR_NULL )
	{
		// なにもしない（ヌルオブジェクト）
		return -1;
	}
	// Builds chrctb from attribute atrno of group grpno. It returns -1 without touching chrctb for
	// the null group and 0 otherwise. Status, direction, shadow scale and air flag come from the
	// first sprite's attribute row. Each sprite then gets its own sprite object, offsets, size,
	// hit data, parent and up to three animation slots.
	GRP_DATA gd;
	CHR_ATR_OFS_TBL atrofspt;
	CHR_ATR_TBL chratrpt;
	
	RDebug.Log("InitChrCtrl:grpno=" + param.grpno + " atrno=" + param.atrno);
	// 使用領域作成
	// 当たり判定
	chrctb.hitarea = new CHR_ATR_SQUARE[16, 4];
	
	if(param.grpno >=  chr_no.GRP_CHR_MAX)
	{
		Debug.LogError("InitChrCtrl:grpno!! = " + param.grpno);
	}
	
	gd = chrdata.grp_buffer[param.grpno];
	
	// atrofs_tab[atrno] gives the first index (idx) and sprite count (cnt) of this attribute.
	// atridx_tab at those indices gives each sprite's row as an offset from idx, so idx 10 with
	// atridx_tab[10].idx 2 reads atr_tbl[12].
	atrofspt = gd.atrofs_tab[param.atrno];
	chratrpt = gd.atr_tbl[atrofspt.idx + gd.atridx_tab[atrofspt.idx].idx];

	RDebug.Log("InitChrCtrl:Shadow=" + chratrpt.Shadow);
	// A nonzero Shadow on the first row adds MOVE to DISP.
	if( chratrpt.Shadow != 0 )
	{
		chrctb.status = ((byte)ChrSts.CHR_STS_MOVE) | ((byte)ChrSts.CHR_STS_DISP);
	}
	else
	{
		chrctb.status = ((byte)ChrSts.CHR_STS_DISP);
	}
	
	// HIT1 and HIT3 are only set when the caller's local bits lack SPRLOCAL_PAUSEOFF.
	if( ( param.local & (int)ChrLocal.SPRLOCAL_PAUSEOFF ) == 0 )
	{
		chrctb.status |= ((byte)ChrSts.CHR_STS_HIT1 | (byte)ChrSts.CHR_STS_HIT3);
	}
	
	chrctb.grpno = (ushort)(param.grpno);
	chrctb.atrno = (ushort)(param.atrno);
	// sprcnt bounds every later per-sprite loop in this class, and the per-sprite arrays below
	// hold 16, so cnt must not exceed 16.
	chrctb.sprcnt = atrofspt.cnt;
	chrctb.damage_x = 0;
	chrctb.damage_y = 0;

	RDebug.Log("chrctb.grpno=  " + (int)chrctb.grpno);
	RDebug.Log("chrctb.atrno=  " + (int)chrctb.atrno);
	RDebug.Log("chrctb.sprcnt= " + (int)chrctb.sprcnt);
	RDebug.Log("chrctb.damage_x=" + chrctb.damage_x);
	RDebug.Log("chrctb.damage_y=" + chrctb.damage_y);
	// 辺周於終フラグ
	
	chrctb.end_f = new ushort[3];
	// end_f and end_m each hold one bit per sprite for each of the three slots; ChrAnimeEndChk
	// compares them to decide whether the animation has finished.
	chrctb.end_f[0] = 0;
	chrctb.end_f[1] = 0;
	chrctb.end_f[2] = 0;
	// 辺周於終了
	chrctb.end_m = new ushort[3];
	chrctb.end_m[0] = 0;
	chrctb.end_m[1] = 0;
	chrctb.end_m[2] = 0;
	chrctb.shdow_sc = chratrpt.shadow.s_zoom;
	
	chrctb.dir = (short)(ChrDirect)chratrpt.dir;
	
	chrctb.layer = (char)(param.layer);
	// Any nonzero sky_flag counts as airborne.
	if( chratrpt.sky_flag == 0 )
	{
		chrctb.air_f = (char)0;
	}
	else
	{
		chrctb.air_f = (char)1;
	}
	chrctb.hpnow = param.hpnow;
	chrctb.hpmax = param.hpmax;
	chrctb.score = chratrpt.score;
	
	// Allocates 16 sprites × 3 slots up front, whatever sprcnt is, so ChgChrAtr can grow the
	// sprite count without reallocating.
	chrctb.anmctb = new ANM_CTB[ 16 * 3 ];
	for(int ii=0;ii<chrctb.anmctb.Length;ii++ )
	{
		chrctb.anmctb[ii] = new ANM_CTB();
	}

	chrctb.sprno = new int[16];
	
	chrctb.sctb = new SPR_CTB[16];
	for(int j=0;j<chrctb.sctb.Length;j++ )
	{
		chrctb.sctb[j] = new SPR_CTB();
	}
	
	chrctb.atridx_tbl = new CHR_ATR_IDX_TBL[16];
	chrctb.hitflg = new uint[16];
	
	RDebug.Log("atrofspt.cnt=  " + (int)atrofspt.cnt);
	for( int ii=0; ii < atrofspt.cnt; ii++ )
	{
		RDebug.Log("ii=" + ii  + ":idx=" + gd.atridx_tab[atrofspt.idx+ii].idx);
		// The row for sprite ii, found through its own atridx_tab entry.
		chratrpt = gd.atr_tbl[atrofspt.idx + gd.atridx_tab[atrofspt.idx+ii].idx];
		
		// Each sprite's status starts from the caller's local bits, then gains flip bits from its
		// row.
		uint tmpsts = param.local;
		if(chratrpt.XFlip != 0)
		{
			tmpsts |= ((int)ChrFlip.SPRSTS_XFLIP);
		}
		if(chratrpt.YFlip != 0)
		{
			tmpsts |= ((int)ChrFlip.SPRSTS_YFLIP);
		}
		
		chrctb.sctb[ii].scale = new float[2];
		chrctb.sctb[ii].col = new RGBA_COLOR[4];

		// Each sprite takes its own object from chrdata for this group; DelChrCtrl or a shrinking
		// ChgChrAtr gives it back through DestroySpriteObj.
		chrctb.sctb[ii].chrobj = chrdata.GetSpriteObj(chrctb.grpno);
		chrctb.sctb[ii].goSprite = chrctb.sctb[ii].chrobj.gameObject;
		chrctb.sctb[ii].ptnchr = chrctb.sctb[ii].chrobj.ptnchr;
	
		GlobalMembersSprctrl.spr_clear(ref chrctb.sctb[ii]);
		
		// Only sprite 0 gets the spawn point dx, dy; other sprites start at zero, and SetChrPos
		// and ChgChrAtr also write only sprite 0's disp_pos.
		if( ii == 0 )
		{
			chrctb.sctb[ii].disp_pos.x = param.dx;
			chrctb.sctb[ii].disp_pos.y = param.dy;
		}
		else
		{
			chrctb.sctb[ii].disp_pos.x = 0;
			chrctb.sctb[ii].disp_pos.y = 0;
		}
		chrctb.sctb[ii].disp_ofs.x = chratrpt.pos.x;
		chrctb.sctb[ii].disp_ofs.y = chratrpt.pos.y;
		// A size of 0 falls back to 256, a half size of 128; otherwise the half size is a float,
		// so sizex 48 gives 24.0 and 47 gives 23.5.
		if(chratrpt.sizex == 0)
		{
			chrctb.sctb[ii].half_size.x = 256 / 2;
		}
		else
		{
			chrctb.sctb[ii].half_size.x = chratrpt.sizex / 2.0f;
		}
		
		if(chratrpt.sizey == 0)
		{
			chrctb.sctb[ii].half_size.y = 256 / 2;
		}
		else
		{
			chrctb.sctb[ii].half_size.y = chratrpt.sizey / 2.0f;
		}
		chrctb.sprno[ii] = (int)chratrpt.ReserveI[0];
		chrctb.atridx_tbl[ii].idx = gd.atridx_tab[atrofspt.idx+ii].idx;
		chrctb.atridx_tbl[ii].parent = gd.atridx_tab[atrofspt.idx+ii].parent;
		chrctb.atridx_tbl[ii].priority = (byte)(GRP_PRIORITY)gd.atridx_tab[atrofspt.idx+ii].priority;
		chrctb.sctb[ii].sts = tmpsts;
		// Packs the hit_* values into fields S0 to S3 and the dmg_* values into D0 to D3; each is
		// shifted to its FlgPart position and masked by FlgMask so a large value cannot spill into
		// a neighbouring field.
		chrctb.hitflg[ii] = (uint)((chratrpt.hit_wall<<(int)FlgPart.FLGPRT_S0)&(int)FlgMask.FLGMSK_S0);
		chrctb.hitflg[ii] |= (uint)((chratrpt.hit_sayo<<(int)FlgPart.FLGPRT_S1)&(int)FlgMask.FLGMSK_S1);
		chrctb.hitflg[ii] |= (uint)((chratrpt.hit_huda<<(int)FlgPart.FLGPRT_S2)&(int)FlgMask.FLGMSK_S2);
		chrctb.hitflg[ii] |= (uint)((chratrpt.hit_bou<<(int)FlgPart.FLGPRT_S3)&(int)FlgMask.FLGMSK_S3);
		
		chrctb.hitflg[ii] |= (uint)((chratrpt.dmg_wall<<(int)FlgPart.FLGPRT_D0)&(int)FlgMask.FLGMSK_D0);
		chrctb.hitflg[ii] |= (uint)((chratrpt.dmg_sayo<<(int)FlgPart.FLGPRT_D1)&(int)FlgMask.FLGMSK_D1);
		chrctb.hitflg[ii] |= (uint)((chratrpt.dmg_huda<<(int)FlgPart.FLGPRT_D2)&(int)FlgMask.FLGMSK_D2);
		chrctb.hitflg[ii] |= (uint)((chratrpt.dmg_bou<<(int)FlgPart.FLGPRT_D3)&(long)FlgMask.FLGMSK_D3);
		
		// All four hit rectangles are copied, but only hitarea[0,0] feeds nowhit in this class.
		for( int jj=0; jj < 4;jj++)
		{
			chrctb.hitarea[ii,jj].x = chratrpt.hit1[jj].x;
			chrctb.hitarea[ii,jj].y = chratrpt.hit1[jj].y;
			chrctb.hitarea[ii,jj].w = chratrpt.hit1[jj].w;
			chrctb.hitarea[ii,jj].h = chratrpt.hit1[jj].h;
		}
		
		for( int jj=0 ; jj < 3 ; jj++ )
		{
			// キャッチ登録
			int aLocalIndex = ii*3+jj;
			// The assignment stores -1 for an unused slot, which the exec loops then skip. For a
			// used slot it marks the sprite as animated, resets its counters and sets bit ii of
			// end_m[jj]; sprite 2 with a slot 0 animation sets 1<<2 in end_m[0].
			if( ( chrctb.anmctb[aLocalIndex].anmno = chratrpt.AnmNo[jj] ) != -1 )
			{
				tmpsts |= ((int)ChrFlip.SPRSTS_ANIME);
				
				chrctb.anmctb[aLocalIndex].idx = 0;
				chrctb.anmctb[aLocalIndex].pic = 0;
				
				chrctb.anmctb[aLocalIndex].loop_cnt = 0;
				chrctb.anmctb[aLocalIndex].loop_cnt1 = 0;
				
				chrctb.end_m[jj] |= (ushort)(1<<ii);
			}
		}
		// Written again because the slot loop may have added SPRSTS_ANIME; this overwrites the
		// value stored earlier in the loop.
		chrctb.sctb[ii].sts = tmpsts;
		
		// 親子登録
		if(ii == 0)
		{
			// Sprite 0 is the root and has no parent (-1); the other sprites take their parent
			// index from atridx_tab.
			chrctb.sctb[ii].parent = -1;
		}
		else
		{
			chrctb.sctb[ii].parent = chrctb.atridx_tbl[ii].parent;
		}
		
		// 当たり判定
		chrctb.sctb[ii].hit_ofs.x = chratrpt.pos.x;
		chrctb.sctb[ii].hit_ofs.y = chratrpt.pos.y;
		
		// Runs once for each sprite right after its fields are set; nowhit below reads
		// sctb[0].hit_pos after these calls.
		GlobalMembersSprctrl.spr_resetpos_anm( ref chrctb.sctb[ii] , ref chrctb );
	}
	
	// The initial hit box is sprite 0's first rectangle shifted by its hit_pos, the same
	// calculation the exec routines and SetChrPos repeat.
	chrctb.nowhit.x = chrctb.hitarea[0,0].x;
	chrctb.nowhit.y = chrctb.hitarea[0,0].y;
	chrctb.nowhit.w = chrctb.hitarea[0,0].w;
	chrctb.nowhit.h = chrctb.hitarea[0,0].h;
	chrctb.nowhit.x += chrctb.sctb[0].hit_pos.x;
	chrctb.nowhit.y += chrctb.sctb[0].hit_pos.y;
	
	return 0;
}

public static void DelChrCtrl(ref CHR_CTB chrctb)
{
	// Tears down only when CHR_STS_USE is set; InitChrCtrl never sets that bit, so the block is
	// released only if a caller has marked it in use. Sprite objects are given back up to sprcnt,
	// end masks are cleared and slots are emptied.
	if(chrctb.status.IsOn((byte)ChrSts.CHR_STS_USE))
	{
		for(int ii=0;ii<chrctb.sprcnt;ii++ )
		{
			if(chrctb.sctb[ii].goSprite != null)
			{
				chrdata.DestroySpriteObj(chrctb.sctb[ii].chrobj);
				chrctb.sctb[ii].chrobj = null;
				chrctb.sctb[ii].goSprite = null;
				RDebug.Log("DelChrCtrl:null:ii=" + ii);
			}
		}
		for(int kk=0;kk<3;kk++)
		{
			chrctb.end_f[kk] = 0;
			chrctb.end_m[kk] = 0;
		}
		for( int ii=0; ii < chrctb.sprcnt ; ii++ )
		{
			for(int kk=0;kk<3;kk++)
			{
				int aLocalIndex = ii*3+kk;
				// ANMNO_NON is stored into every slot of the used sprites, so the exec loops find
				// nothing to run if the block is stepped again.
				chrctb.anmctb[aLocalIndex].anmno = (short)chr_anm_no.ANMNO_NON;
			}
		}
		chrctb.sprcnt = 0;
		chrctb.hitchk = 0;
		// Clearing status also clears CHR_STS_USE, so calling this a second time does nothing.
		chrctb.status = 0;
	}
}

/*
========================================
  キャラ属性変更
  引数    cctb    キャラコントロールブロック
          atrno   変更する属性番号
  返り値  0
========================================
*/
public static int ChgChrAtr( ref CHR_CTB cctb , int atrno )
{
	// Switches a live block to another attribute of the same group. The sprite 0 position and its
	// SPRLOCAL_PAUSEOFF bit are kept, while the rest is rebuilt as in InitChrCtrl. Existing sprite
	// objects are reused, and objects are added or destroyed to match the new sprite count.
	CHR_ATR_OFS_TBL atrofspt;
	CHR_ATR_TBL chratrpt;
	
	RDebug.Log("ChgChrAtr:atrno=" + atrno);
	
	// 属性変更
	GRP_DATA gd;
	// A negative atrno is treated as attribute 0.
	if(atrno < 0)
	{
		atrno = 0;
	}
	gd = chrdata.grp_buffer[cctb.grpno];
	atrofspt = gd.atrofs_tab[atrno];
	if( cctb.sprcnt < atrofspt.cnt )
	{
		// Growing from 2 to 4 sprites fetches new objects for sprites 2 and 3; sprites 0 and 1
		// keep theirs.
		for(int ii=0;ii<(atrofspt.cnt-cctb.sprcnt);ii++)
		{
			cctb.sctb[cctb.sprcnt+ii].chrobj = chrdata.GetSpriteObj(cctb.grpno);
			cctb.sctb[cctb.sprcnt+ii].goSprite = cctb.sctb[cctb.sprcnt+ii].chrobj.gameObject;
			cctb.sctb[cctb.sprcnt+ii].ptnchr = cctb.sctb[cctb.sprcnt+ii].chrobj.ptnchr;
		}
	}
	else if( cctb.sprcnt > atrofspt.cnt )
	{
		// Shrinking gives back the objects of sprites from the new count up to the old count.
		for(int ii=0;ii<(cctb.sprcnt-atrofspt.cnt);ii++)
		{
			if(cctb.sctb[atrofspt.cnt+ii].goSprite != null)
			{
				chrdata.DestroySpriteObj(cctb.sctb[atrofspt.cnt+ii].chrobj);
				cctb.sctb[atrofspt.cnt+ii].chrobj = null;
				cctb.sctb[atrofspt.cnt+ii].goSprite = null;
			}
		}
	}
	// Only SPRLOCAL_PAUSEOFF survives from sprite 0's old status; any other local bits from
	// InitChrCtrl are dropped. The position saved here is written back into sprite 0 after
	// spr_clear in the loop.
	uint local = cctb.sctb[0].sts & (int)ChrLocal.SPRLOCAL_PAUSEOFF;
	float disp_x = cctb.sctb[0].disp_pos.x;
	float disp_y = cctb.sctb[0].disp_pos.y;
	// Keeps only HIT1 from the old status, then always adds HIT3 and DISP, plus MOVE when the
	// first row has a Shadow; unlike InitChrCtrl, HIT3 does not depend on PAUSEOFF here.
	cctb.status &= (byte)ChrSts.CHR_STS_HIT1;
	
	chratrpt = gd.atr_tbl[atrofspt.idx + gd.atridx_tab[atrofspt.idx].idx];
	if( chratrpt.Shadow != 0)
	{
		cctb.status |= ((byte)ChrSts.CHR_STS_HIT3 | (byte)ChrSts.CHR_STS_MOVE | (byte)ChrSts.CHR_STS_DISP);
	}
	else
	{
		cctb.status |= ((byte)ChrSts.CHR_STS_HIT3 | (byte)ChrSts.CHR_STS_DISP);
	}

	cctb.atrno = (ushort)atrno;
	cctb.sprcnt = atrofspt.cnt;

	// 辺周於終フラグ
	cctb.end_f = new ushort[3];
	cctb.end_f[0] = 0;
	cctb.end_f[1] = 0;
	cctb.end_f[2] = 0;
	// 辺周於終了
	cctb.end_m = new ushort[3];
	cctb.end_m[0] = 0;
	cctb.end_m[1] = 0;
	cctb.end_m[2] = 0;
	cctb.shdow_sc = chratrpt.shadow.s_zoom;
	
	cctb.dir = (short)(ChrDirect)chratrpt.dir;
	
	// Same per-sprite rebuild as InitChrCtrl, except that sprite objects, anmctb, hitarea and the
	// other 16-entry arrays are reused rather than allocated.
	for( int ii=0; ii < atrofspt.cnt; ii++ )
	{
		chratrpt = gd.atr_tbl[atrofspt.idx + gd.atridx_tab[atrofspt.idx+ii].idx];
		
		uint tmpsts = local;
		if(chratrpt.XFlip != 0)
		{
			tmpsts |= (int)ChrFlip.SPRSTS_XFLIP;
		}
		if(chratrpt.YFlip != 0)
		{
			tmpsts |= (int)ChrFlip.SPRSTS_YFLIP;
		}
		
		cctb.sctb[ii].scale = new float[2];
		cctb.sctb[ii].col = new RGBA_COLOR[4];

		GlobalMembersSprctrl.spr_clear(ref cctb.sctb[ii]);

		cctb.sctb[ii].disp_ofs.x = chratrpt.pos.x;
		cctb.sctb[ii].disp_ofs.y = chratrpt.pos.y;
		if(chratrpt.sizex == 0)
		{
			cctb.sctb[ii].half_size.x = 256 / 2;
		}
		else
		{
			cctb.sctb[ii].half_size.x = chratrpt.sizex / 2.0f;
		}
		
		if(chratrpt.sizey == 0)
		{
			cctb.sctb[ii].half_size.y = 256 / 2;
		}
		else
		{
			cctb.sctb[ii].half_size.y = chratrpt.sizey / 2.0f;
		}
		
		cctb.sprno[ii] = (int)chratrpt.ReserveI[0];
		cctb.atridx_tbl[ii].idx = gd.atridx_tab[atrofspt.idx+ii].idx;
		cctb.atridx_tbl[ii].parent = gd.atridx_tab[atrofspt.idx+ii].parent;
		cctb.atridx_tbl[ii].priority = (byte)(GRP_PRIORITY)gd.atridx_tab[atrofspt.idx+ii].priority;
		
		cctb.hitflg[ii] = (uint)((chratrpt.hit_wall<<(int)FlgPart.FLGPRT_S0)&(int)FlgMask.FLGMSK_S0);
		cctb.hitflg[ii] |= (uint)((chratrpt.hit_sayo<<(int)FlgPart.FLGPRT_S1)&(int)FlgMask.FLGMSK_S1);
		cctb.hitflg[ii] |= (uint)((chratrpt.hit_huda<<(int)FlgPart.FLGPRT_S2)&(int)FlgMask.FLGMSK_S2);
		cctb.hitflg[ii] |= (uint)((chratrpt.hit_bou<<(int)FlgPart.FLGPRT_S3)&(int)FlgMask.FLGMSK_S3);
		
		cctb.hitflg[ii] |= (uint)((chratrpt.dmg_wall<<(int)FlgPart.FLGPRT_D0)&(int)FlgMask.FLGMSK_D0);
		cctb.hitflg[ii] |= (uint)((chratrpt.dmg_sayo<<(int)FlgPart.FLGPRT_D1)&(int)FlgMask.FLGMSK_D1);
		cctb.hitflg[ii] |= (uint)((chratrpt.dmg_huda<<(int)FlgPart.FLGPRT_D2)&(int)FlgMask.FLGMSK_D2);
		cctb.hitflg[ii] |= (uint)((chratrpt.dmg_bou<<(int)FlgPart.FLGPRT_D3)&(long)FlgMask.FLGMSK_D3);
		
		for( int jj=0; jj < 4;jj++)
		{
			cctb.hitarea[ii,jj].x = chratrpt.hit1[jj].x;
			cctb.hitarea[ii,jj].y = chratrpt.hit1[jj].y;
			cctb.hitarea[ii,jj].w = chratrpt.hit1[jj].w;
			cctb.hitarea[ii,jj].h = chratrpt.hit1[jj].h;
		}
		
		for( int jj=0 ; jj < 3 ; jj++ )
		{
			// キャッチ登録
			int aLocalIndex = ii*3+jj;
			// As in InitChrCtrl, an unused slot receives -1, and a used slot restarts from entry 0
			// and sets its sprite bit in end_m[jj].
			if( ( cctb.anmctb[aLocalIndex].anmno = chratrpt.AnmNo[jj] ) != -1 )
			{
				RDebug.Log("ChgChrAtr:ii=" + ii + " jj=" + jj + " anmno=" + chratrpt.AnmNo[jj]);
				tmpsts |= (int)ChrFlip.SPRSTS_ANIME;
				
				cctb.anmctb[ii*3+jj].idx = 0;
				cctb.anmctb[ii*3+jj].pic = 0;
				cctb.anmctb[ii*3+jj].loop_cnt = 0;
				cctb.anmctb[ii*3+jj].loop_cnt1 = 0;
				
				cctb.end_m[jj] |= (ushort)(1<<ii);
			}
		}
		cctb.sctb[ii].sts = tmpsts;
		if(ii == 0)
		{
			cctb.sctb[0].disp_pos.x = disp_x;
			cctb.sctb[0].disp_pos.y = disp_y;
			cctb.sctb[ii].parent = -1;
		}
		else
		{
			// 親子登録
			cctb.sctb[ii].disp_pos.x = 0;
			cctb.sctb[ii].disp_pos.y = 0;
			cctb.sctb[ii].parent = cctb.atridx_tbl[ii].parent;
		}
		cctb.sctb[ii].hit_ofs.x = chratrpt.pos.x;
		cctb.sctb[ii].hit_ofs.y = chratrpt.pos.y;
		
		GlobalMembersSprctrl.spr_resetpos_anm( ref cctb.sctb[ii] ,ref cctb );
	}
	
	cctb.nowhit.x = cctb.hitarea[0,0].x;
	cctb.nowhit.y = cctb.hitarea[0,0].y;
	cctb.nowhit.w = cctb.hitarea[0,0].w;
	cctb.nowhit.h = cctb.hitarea[0,0].h;
	cctb.nowhit.x += cctb.sctb[0].hit_pos.x;
	cctb.nowhit.y += cctb.sctb[0].hit_pos.y;
	
	return 0;
}

/*
========================================
  キャラ属性変更（OFF）
  引数    cctb    コントロールブロック
  返り値  無し
========================================
*/
public static void ChgChrAtrOFF( ref CHR_CTB cctb )
{
	// Hides each used sprite and stores -1 into its three slots, stopping the animation; the end
	// masks and sprite objects are left as they are.
	for(int ii=0; ii < cctb.sprcnt; ii++ )
	{
		GlobalMembersSprctrl.spr_dispoff( ref cctb.sctb[ii] );
		for(int jj=0;jj<3;jj++)
		{
			cctb.anmctb[ii*3+jj].anmno = -1;
		}
	}
}

/*
========================================
  キャラ属性変更（ON）
  引数    cctb    コントロールブロック
  返り値  無し
========================================
*/
public static void ChgChrAtrON( ref CHR_CTB cctb )
{
	// Only turns display back on; the slots cleared by ChgChrAtrOFF stay at -1 until ChgChrAtr
	// reloads them.
	for(int ii=0; ii < cctb.sprcnt; ii++ )
	{
		GlobalMembersSprctrl.spr_dispon( ref cctb.sctb[ii] );
	}
}

/*
========================================
  キャラアニメを全て消す
  引数    cctb    コントロールブロック
  返り値  無し
========================================
*/
public static void ChrAnmAllOFF( ref CHR_CTB cctb )
{
	// Turns off each sprite's renderer, empties its slots, and then marks the animation as
	// finished.
	for( int ii=0; ii < cctb.sprcnt ; ii++ )
	{
		util.SpriteRenderSwitch(cctb.sctb[ii].goSprite,false);
		
		// キャッチ登録
		for(int jj=0;jj<3;jj++)
		{
			cctb.anmctb[ii*3+jj].anmno = (short)chr_anm_no.ANMNO_NON;
		}
	}
	
	// 終了フラグ
	cctb.end_f[0] = 0xffff;
	cctb.end_f[1] = 0xffff;
	cctb.end_f[2] = 0xffff;
}

/*
========================================
  キャラ属性開始
  引数    SPR_START* param
          xx      X座標
          yy      Y座標

  返り値  なし
========================================
*/
public static void _NewChrAtrSub(ANMC_SPR_START param,float xx , float yy)
{
	// Sends a spawn request on one of three paths. Two specific ListNo 0 attribute pairs become
	// map feathers (variant 0 or 1). A request with EVT_CD_SHOT becomes a shot object. Anything
	// else becomes an effect object built from the shared G_EfcCtbSetpara.
	if(param.ListNo == 0 && param.AtrNo == 169)
	{
		GlobalMembersGm_mapobj.SetMapFeather(xx, yy, 0);
	}else	if(param.ListNo == 0 && param.AtrNo == 170)	{
		GlobalMembersGm_mapobj.SetMapFeather(xx, yy, 1);
	}else if((param.sts & (byte)EVT_COND.EVT_CD_SHOT) != 0)	{
		if((param.sts & (byte)EVT_COND.EVT_CD_MIRROR) != 0)		{
			// A mirrored shot passes 1 and the low bit of sts; an unmirrored shot passes 0 for
			// both.
			GlobalMembersGm_shotobj.SetShotObj(param.ListNo, param.AtrNo, param.layer_no, 1, xx, yy, (param.sts & 0x01));
		}else{
			GlobalMembersGm_shotobj.SetShotObj(param.ListNo, param.AtrNo, param.layer_no, 0, xx, yy, 0);
		}
	}else{
		// Layer 0x0f gives the effect SPRLOCAL_PAUSEOFF; any other layer gives it no local bits.
		if(param.layer_no == 0x0f)
		{
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = (uint)ChrLocal.SPRLOCAL_PAUSEOFF;
		}else{
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
		}
		Debug.Log("param.ListNo == " +param.ListNo + "  !!!!!!!!!!!");
		// G_EfcCtbSetpara is shared static state, so every field SetEfcObj reads is written just
		// before the call; the value left in dummy is not used.
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = param.ListNo;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = param.AtrNo;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer =param.layer_no;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = xx;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = yy;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.hpnow = 1;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.hpmax = 1;
		int dummy = 0;
		GlobalMembersGm_efcobj.SetEfcObj(ref dummy);
	}
}

public static void NewChrAtr(ANMC_SPR_START param,float dx , float dy)
{
	// Works out a spawn point from start_flag and passes it to _NewChrAtrSub. Flag 0 offsets
	// (param.x, param.y) from dx, dy, and flag 1 offsets them from a player's sprite 0. Flags 2
	// and above ask GetScreenFreePos for type start_flag-2.
	RDebug.Log("NewChrAtr:start_flag=" + param.start_flag + " start_flag=" + param.start_flag);
	_VECTOR_2D pos = new _VECTOR_2D();
	int level;
	float xx = 0;
	float yy = 0;
	
	if(param.start_flag == 0)
	{	// 相対座標
		xx = dx + param.x;
		yy = dy + param.y;
	}else if( param.start_flag == 1 )
	{	// 全プレイヤー
		if((param.ListNo == 0x65) && (param.AtrNo == 0x25))
		{
			// This attribute pair spawns once for each player from 0 through game_get_play()
			// inclusive, skipping players with GM_SAYO_FLASH set. It then returns, so the single
			// spawn at the end does not run.
			for(level=0 ; level <= GlobalMembersGamemain.game_get_play() ; level++)
			{
				if((GlobalMembersGm_sayo.G_Sayo[level].status & (byte)Gm_sayo_cond.GM_SAYO_FLASH) == 0)
				{
					GlobalMembersGm_sayo.GetSayoDispPos( ref pos , level );
					xx = pos.x + param.x;
					yy = pos.y + param.y;
					_NewChrAtrSub( param , xx , yy );
				}
			}
			return;
		}else{
			xx = dx + param.x;
			yy = dy + param.y;
			// The provisional point dx+x, dy+y only selects the player; the final point is that
			// player's sprite 0 position plus the param offset.
			level = GlobalMembersGm_sayo.GetEffectivePlayer( xx , yy );
			
			pos.x = GlobalMembersGm_sayo.G_Sayo[level].sayoctb.sctb[0].disp_pos.x;
			pos.y = GlobalMembersGm_sayo.G_Sayo[level].sayoctb.sctb[0].disp_pos.y;
			xx = pos.x + param.x;
			yy = pos.y + param.y;
		}
	}else{
		// start_flag 3 asks for type 1. On success the free position is used as is, without the
		// param offset; on failure the chosen player's position is used, also without the offset.
		if(0 == GetScreenFreePos( ref xx,ref yy ,(param.start_flag - 2)))
		{
			xx = dx + param.x;
			yy = dy + param.y;
			level = GlobalMembersGm_sayo.GetEffectivePlayer( xx,yy );
			pos.x = GlobalMembersGm_sayo.G_Sayo[level].sayoctb.sctb[0].disp_pos.x;
			pos.y = GlobalMembersGm_sayo.G_Sayo[level].sayoctb.sctb[0].disp_pos.y;
			xx = pos.x; yy = pos.y;
		}
	}
	_NewChrAtrSub( param , xx , yy );
}

/*
========================================
  キャラのアニメ実行関数
  引数    chrctb  キャラコントロールブロック
          gd      キャラ情報(なくてもよい)
  返り値  無し
========================================
*/
public static void ChrAnimeExec12(ref CHR_CTB chrctb , GRP_DATA gd=null )
{
	// Per-frame runner for slots 0 and 1. It first copies sprite 0's position into disp_last, so
	// disp_last holds the position from before this frame's commands. It then steps entries as in
	// _ChrAnimeExec12Once and finally refreshes nowhit.
	ANM_DATA anmptr;
	
	chrctb.disp_last.x = chrctb.sctb[0].disp_pos.x;
	chrctb.disp_last.y = chrctb.sctb[0].disp_pos.y;

	gd = chrdata.grp_buffer[chrctb.grpno];
	
L0:;
	G_cctb = chrctb;
	for(G_sprix=0;G_sprix<G_cctb.sprcnt;G_sprix++)
	{
		G_sctb = G_cctb.sctb[G_sprix];	
		for(G_anmix=0;G_anmix<2;G_anmix++)
		{
			G_actb = G_cctb.anmctb[G_sprix*3+G_anmix];
L1:;
			if(G_actb.anmno != -1)
			{
				int tmp = gd.anmoffs_tab[G_actb.anmno];
				// Logs the group, offset, index and table lengths when the entry index reaches
				// past anm_tbl.
				if(gd.anm_tbl.Length <= (tmp+G_actb.idx))
				{
					Debug.LogError("grpno = " + G_cctb.grpno.ToString() + " offs = " + tmp.ToString() + " G_actb.idx = " + G_actb.idx.ToString() + " gd.anm_tbl.Length = " + gd.anm_tbl.Length.ToString() );
					Debug.LogError("G_actb.anmno = " + G_actb.anmno.ToString() + " gd.anmoffs_tab.Length = " + gd.anmoffs_tab.Length.ToString() );
				}
				anmptr = gd.anm_tbl[tmp+G_actb.idx];
				if(anmptr.pic <= G_actb.pic)
				{
					G_actb.idx++;
					G_actb.pic = 0;
					
					int ret_val = _chr_anmcmd_exe( anmptr );
					if( ret_val != 0 && ret_val != 2 )
					{
						return ;
					}
					if( ret_val == 2 )
					{
						goto L0;
					}
					goto L1;;
				}
				else
				{
					G_actb.pic++;
				}
			}
		}
	}
	
	if( chrctb.status.IsOn((byte)ChrSts.CHR_STS_HIT2) || chrctb.status.IsOn((byte)ChrSts.CHR_STS_HIT3) )
	{
		chrctb.nowhit.x = chrctb.hitarea[0,0].x;
		chrctb.nowhit.y = chrctb.hitarea[0,0].y;
		chrctb.nowhit.w = chrctb.hitarea[0,0].w;
		chrctb.nowhit.h = chrctb.hitarea[0,0].h;
		chrctb.nowhit.x += chrctb.sctb[0].hit_pos.x;
		chrctb.nowhit.y += chrctb.sctb[0].hit_pos.y;
	}
}

public static void ChrAnimeExec3(ref CHR_CTB chrctb , GRP_DATA gd=null )
{
	// Per-frame runner for slot 2 alone, with the same wait and advance rules as the slot 0 and 1
	// loops. It does not refresh nowhit.
	ANM_DATA anmptr;
	
	gd = chrdata.grp_buffer[chrctb.grpno];
	
L0:;
	G_cctb = chrctb;
	for(G_sprix=0;G_sprix<G_cctb.sprcnt;G_sprix++)
	{
		G_sctb = G_cctb.sctb[G_sprix];	
		G_anmix=2;
		{
			G_actb = G_cctb.anmctb[G_sprix*3+G_anmix];
			L1:;
			if(G_actb.anmno != -1)
			{
				int tmp = gd.anmoffs_tab[G_actb.anmno];
				anmptr = gd.anm_tbl[tmp+G_actb.idx];
				if(anmptr.pic <= G_actb.pic)
				{
					G_actb.pic = 0;
					G_actb.idx++;
					
					int ret_val = _chr_anmcmd_exe( anmptr );
					if( ret_val != 0 && ret_val != 2 )
					{
						return ;
					}
					if( ret_val == 2 )
					{
						// On 2, slots 0 and 1 are stepped again first. That call reassigns every
						// G_ field, so jumping to L0 sets up G_cctb and the sprite loop again
						// before slot 2 resumes.
						_ChrAnimeExec12Once( ref chrctb , gd );
						goto L0;
					}
					goto L1;;
				}
				else
				{
					G_actb.pic++;
				}
			}
		}
	}
}

public static void ChrAnimeResetPos(ref CHR_CTB chrctb)
{
	// Recomputes every sprite's position from its current fields.
	for(int ii=0;ii<chrctb.sprcnt;ii++)
	{
		GlobalMembersSprctrl.spr_resetpos_anm( ref chrctb.sctb[ii] , ref chrctb );
	}
	// エラー停止を解除
	chrctb.status &= 0xffE7;	
}

public static int ChrAnimeEndChk(ref CHR_CTB chrctb)
{
	// Returns 1 when, in each of the three slots, every sprite bit set in end_m is also set in
	// end_f. With end_m[0]=0b101, end_f[0]=0b001 gives 0; 0b101 or 0xffff gives 1. A slot with
	// end_m 0 always counts as finished, so a character with no animations reports 1 at once.
	if(
		((chrctb.end_f[0]&chrctb.end_m[0]) == chrctb.end_m[0]) &&
		((chrctb.end_f[1]&chrctb.end_m[1]) == chrctb.end_m[1]) &&
		((chrctb.end_f[2]&chrctb.end_m[2]) == chrctb.end_m[2]) )
	{
		return 1;
	}
	else
	{
		return 0;
	}
}

public static void SetChrPos(ref CHR_CTB cctb , _VECTOR_2D pos)
{
	// Moves the root sprite, repositions every sprite from it, and then rebuilds nowhit from the
	// new hit_pos.
	cctb.sctb[0].disp_pos.x = pos.x;
	cctb.sctb[0].disp_pos.y = pos.y;
	for(int ii=0;ii<cctb.sprcnt;ii++)
	{
		GlobalMembersSprctrl.spr_resetpos_anm( ref cctb.sctb[ii] , ref cctb );
	}
	
	cctb.nowhit.x = cctb.hitarea[0,0].x;
	cctb.nowhit.y = cctb.hitarea[0,0].y;
	cctb.nowhit.w = cctb.hitarea[0,0].w;
	cctb.nowhit.h = cctb.hitarea[0,0].h;
	cctb.nowhit.x += cctb.sctb[0].hit_pos.x;
	cctb.nowhit.y += cctb.sctb[0].hit_pos.y;
}

public static void SetChrPos2(ref CHR_CTB cctb , _VECTOR_2D pos)
{
	// Same move as SetChrPos, but nowhit is left at its previous value.
	cctb.sctb[0].disp_pos.x = pos.x;
	cctb.sctb[0].disp_pos.y = pos.y;
	for(int ii=0;ii<cctb.sprcnt;ii++)
	{
		GlobalMembersSprctrl.spr_resetpos_anm( ref cctb.sctb[ii] , ref cctb );
	}
}

public static void GetChrPos(ref CHR_CTB cctb , ref _VECTOR_2D pos)
{
	// The character's position is sprite 0's disp_pos.
	SPR_CTB sctbp = cctb.sctb[0];
	pos.x = sctbp.disp_pos.x;
	pos.y = sctbp.disp_pos.y;
}

public static void SetChrRotZ(ref CHR_CTB cctb,float ang)
{
	// Gives every sprite the same absolute Z rotation, replacing any rotation built up by
	// animation commands, and then repositions it.
	for(int ii=0;ii<cctb.sprcnt;ii++)
	{
		cctb.sctb[ii].rot[2] = ang;
		GlobalMembersSprctrl.spr_resetpos_anm( ref cctb.sctb[ii] , ref cctb );
	}
}

public static int GetScreenFreePos( ref float xx , ref float yy , int type)
{
	int cx,cy;
	int xx1,yy1,rr;
	
	// A type outside 0 to 6 uses row 0 of G_RandScreen16.
	if(type > 6 || type < 0){
		type = 0;
	}
	xx1 = (int)(GlobalMembersGm_stgplay.G_GmStg.screen.x);
	yy1 = (int)(GlobalMembersGm_stgplay.G_GmStg.screen.y);
	// The screen origin is converted to 16-unit cells; 100 becomes 6.
	xx1 >>= 4;
	yy1 >>= 4;
	rr = util.GetRandInt( 0,15 );
	// The index (rr+ii)&15 visits each of the 16 entries of G_ChrRandIX16 exactly once, from a
	// random start; rr=14 gives 14, 15, 0, 1 and so on.
	for(int ii=0;ii<16;ii++)
	{
		cx = xx1 + GlobalMembersGm_param.G_RandScreen16[type,GlobalMembersKikimath.G_ChrRandIX16[(rr+ii)&15],0];
		cy = yy1 + GlobalMembersGm_param.G_RandScreen16[type,GlobalMembersKikimath.G_ChrRandIX16[(rr+ii)&15],1];
		// The first cell for which MapAtrChk returns 0 is accepted.
		if(GlobalMembersGm_eneobj.MapAtrChk(cx,cy,2,2,3) == 0)
		{
			// Because + binds tighter than <<, this is (cx+1)<<4, so cx 10 gives 176. A return of
			// 0 leaves xx and yy as the caller passed them.
			xx = cx+1 << 4;
			yy = cy+1 << 4;
			return 1;
		}
	}
	return 0;
}

public static void SetChrFlshON(ref CHR_CTB cctb , byte val)
{
	// Sets r, g and b of all four vertex colours of every sprite to val, leaving alpha alone. col
	// is an array, so writing through the local sctbp reaches the sprite's own colour entries.
	SPR_CTB sctbp;
	for(int ii=0;ii<cctb.sprcnt;ii++)
	{
		sctbp = cctb.sctb[ii];
		for(int kk=0;kk<4;kk++)
		{
			sctbp.col[kk].r = val;
			sctbp.col[kk].g = val;
			sctbp.col[kk].b = val;
		}
	}
}

public static void SetChrFlshON2(ref CHR_CTB cctb , uint val)
{
	SPR_CTB sctbp;
	for(int ii=0;ii<cctb.sprcnt;ii++)
	{
		sctbp = cctb.sctb[ii];
		for(int kk=0;kk<4;kk++)
		{
			sctbp.col[kk].r = (byte)(val & 0xff);
			sctbp.col[kk].g = (byte)((val>>8) & 0xff);
			sctbp.col[kk].b = (byte)((val>>16) & 0xff);
		}
	}
}

public static void SetChrFlshOFF(ref CHR_CTB cctb)
{
	SPR_CTB sctbp;
	for(int ii=0;ii<cctb.sprcnt;ii++)
	{
		sctbp = cctb.sctb[ii];
		for(int kk=0;kk<4;kk++)
		{
			sctbp.col[kk].r = 128;
			sctbp.col[kk].g = 128;
			sctbp.col[kk].b = 128;
		}
	}
}

public static void SetChrRGB(ref CHR_CTB cctb,byte rr,byte gg , byte bb)
{
	for(int ii=0;ii<cctb.sprcnt;ii++)
	{
		for(int kk=0;kk<4;kk++)
		{
			cctb.sctb[ii].col[kk].r = rr;
			cctb.sctb[ii].col[kk].g = gg;
			cctb.sctb[ii].col[kk].b = bb;
		}
	}
}

public static void SetChrAFlshON(ref CHR_CTB cctb , byte val)
{
	SPR_CTB sctbp;
	for(int ii=0;ii<cctb.sprcnt;ii++)
	{
		sctbp = cctb.sctb[ii];
		for(int kk=0;kk<4;kk++)
		{
			sctbp.col[kk].a = val;
		}
	}
}

public static void SetChrAFlshOFF(ref CHR_CTB cctb)
{
	SPR_CTB sctbp;
	for(int ii=0;ii<cctb.sprcnt;ii++)
	{
		sctbp = cctb.sctb[ii];
		for(int kk=0;kk<4;kk++)
		{
			sctbp.col[kk].a = 128;
		}
	}
}

public static int GetDefHp(int grpid , int atrno)
{
	// Reads the default HP straight from the attribute row returned by GetGrpAtrPT.
	CHR_ATR_TBL pt = GlobalMembersGrpctrl.GetGrpAtrPT(grpid , atrno);
	return pt.def_hp;
}

/// <summary>
/// Command names indexed by command value, 0 through 91, for the trace in _chr_anmcmd_exe; a new
/// command needs its entry added at its value's position so the trace shows the right name.
/// </summary>
public static string[] _str_ANMCMD = new string[] 
{
	"ANM_NON,           //  00  アニメなし",
	"ANM_DISP_ON,       //  01  表示ＯＮ",
	"ANM_DISP_OFF,      //  02  表示ＯＦＦ",
	"ANM_DISP_ONOFF,    //  03  表示ＯＮ／ＯＦＦ",
	"ANM_CHAR_END,      //  04  アニメＥＮＤ",
	"ANM_DEL,           //  05  スプライトを消してＥＮＤ",
	"ANM_CHAR_UV,       //  06  キャラチェンジＵＶ",
	"ANM_CHAR_TEX,      //  07  キャラチェンジテクスチャー",
	"ANM_COL_SET,       //  08  カラー値セット",
	"ANM_COL_ADD,       //  09  カラー値加算",
	"ANM_ADDX,          //  10  Ｘ座標加算",
	"ANM_ADDY,          //  11  Ｙ座標加算",
	"ANM_ADDXY,         //  12  ＸＹ座標加算",
	"ANM_SETX,          //  13  Ｘ座標セット",
	"ANM_SETY,          //  14  Ｙ座標セット",
	"ANM_SETXY,         //  15  ＸＹ座標セット",
	"ANM_1PXY,          //  16  １Ｐプレイヤー方向にＸＹ座標セット",
	"ANM_2PXY,          //  17  ２Ｐプレイヤー方向にＸＹ座標セット",
	"ANM_PLAYERXY,      //  18  近い方のプレイヤー方向にＸＹ座標セット",
	"ANM_HORMING_PLAYER,//  19  敵の誘導更新",
	"ANM_CASHX,         //  20  キャッシュのＸ分移動",
	"ANM_CASHY,         //  21  キャッシュのＹ分移動",
	"ANM_CASHXY,        //  22  キャッシュのＸＹ分移動",
	"ANM_TURN_ADDX,     //  23  Ｘ軸回転",
	"ANM_TURN_ADDY,     //  24  Ｙ軸回転",
	"ANM_TURN_ADDZ,     //  25  Ｚ軸回転",
	"ANM_TURN_ADDXYZ,   //  26  ＸＹＺ軸回転",
	"ANM_TURN_SETX,     //  27  Ｘ軸回転",
	"ANM_TURN_SETY,     //  28  Ｙ軸回転",
	"ANM_TURN_SETZ,     //  29  Ｚ軸回転",
	"ANM_TURN_SETXYZ,   //  30  ＸＹＺ軸回転",
	"ANM_ZOOM_ADDX,     //  31  Ｘ拡縮率加算",
	"ANM_ZOOM_ADDY,     //  32  Ｙ拡縮率加算",
	"ANM_ZOOM_ADDXY,    //  33  ＸＹ拡縮率加算",
	"ANM_ZOOM_SETX,     //  34  Ｘ拡縮率セット",
	"ANM_ZOOM_SETY,     //  35  Ｙ拡縮率セット",
	"ANM_ZOOM_SETXY,    //  36  ＸＹ拡縮率セット",
	"ANM_RESET_MTX,     //  37  マトリックスリセット",
	"ANM_RESET_VERTEX,  //  38  バーテックスリセット",
	"ANM_FLIPX,         //  39  Ｘフリップ",
	"ANM_FLIPX_ON,      //  40  Ｘフリップ",
	"ANM_FLIPX_OFF,     //  41  Ｘフリップ",
	"ANM_FLIPY,         //  42  Ｙフリップ",
	"ANM_FLIPY_ON,      //  43  Ｙフリップ",
	"ANM_FLIPY_OFF,     //  44  Ｙフリップ",
	"ANM_FLIPXY,        //  45  ＸＹフリップ",
	"ANM_FLIPXY_ON,     //  46  ＸＹフリップ",
	"ANM_FLIPXY_OFF,    //  47  ＸＹフリップ",
	"ANM_SEPLAY,        //  48  ＳＥ再生",
	"ANM_HIT_ON,        //  49  当たり判定ＯＮ",
	"ANM_HIT_OFF,       //  50  当たり判定ＯＦＦ",
	"ANM_HIT_ONOFF,     //  51  当たり判定ＯＮ／ＯＦＦ",
	"ANM_HIT_SET,       //  52  当たり判定範囲セット",
	"ANM_PAC_CUT,       //  53  親子関係切り離し",
	"ANM_CLUT_CHG,      //  54  ＣＬＵＴチェンジ",
	"ANM_JMP_SET,       //  55  アニメジャンプ絶対指定",
	"ANM_JMP_ADD,       //  56  アニメジャンプ相対指定",
	"ANM_JMP_LOOP,      //  57  アニメループ回数",
	"ANM_TBL_CHG,       //  58  アニメテーブルテェンジ",
	"ANM_EARTHC_ON,     //  59  画面揺らしＯＮ",
	"ANM_EARTHC_OFF,    //  60  画面揺らしＯＦＦ",
	"ANM_EARTHC_ONOFF,  //  61  画面揺らしＯＮ／ＯＦＦ",
	"ANM_EARTHC_CNT,    //  62  指定回数画面揺らし",
	"ANM_SHADOW_OFF,    //  63  影オフ",
	"ANM_SHADOW_CHG,    //  64  影変更",
	"ANM_LAYER_SET,     //  65  レイヤーセット",
	"ANM_PRIORITY_UP,   //  66  プライオリティアップ",
	"ANM_PRIORITY_DOWN, //  67  プライオリティダウン",
	"ANM_HP_REFRESH,    //  68  ＨＰリフレッシュ",
	"ANM_SHOT_SAYO,     //  69  小夜方向ショット",
	"ANM_SPR_START,     //  70  スプライト起動",
	"ANM_SHOTWATCH,     //  71  Shot監視開始",
	"ANM_IF_SHOTCNT,    //  72  Shot条件分岐",
	"ANM_IF_RND,        //  73  乱数取得分岐",
	"ANM_IF_HP,         //  74  体力取得分岐",
	"ANM_IF_WALL,       //  75  壁衝突",
	"ANM_IF_SHOTHIT,    //  76  Shotが何発当たったか",
	"ANM_IF_SAYO_RANGE, //  77  小夜が一定範囲にいるか",
	"ANM_IF_DISP_X,     //  78  画面表示座標条件分岐",
	"ANM_IF_DISP_Y,     //  79  画面表示座標条件分岐",
	"ANM_IF_DEADTYPE,   //  80  やられタイプ分岐",
	"ANM_IF_POWERUP,    //  81  パワーUP状態分岐",
	"ANM_OFS_SETMOVX,   //  82  オフセット移動セット",
	"ANM_OFS_SETMOVY,   //  83  オフセット移動セット",
	"ANM_OFS_SETMOVXY,  //  84  オフセット移動セット",
	"ANM_OFS_ADDMOVX,   //  85  オフセット移動加算",
	"ANM_OFS_ADDMOVY,   //  86  オフセット移動加算",
	"ANM_OFS_ADDMOVXY,  //  87  オフセット移動加算",
	"ANM_DMG_ADDXY,     //  88  ダメージに移動加算",
	"ANM_JMP_LOOP_P,    //  89  ",
	"ANM_IF_DIR,        //  90  方向分岐",
	"ANM_WIN_BOSS_MOVE, //  91",
};
}
