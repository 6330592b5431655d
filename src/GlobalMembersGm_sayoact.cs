/*
 * Runs the per-frame action state machine for one player character, indexed by play and stored in
 * G_Sayo[play]. Each SayoAct_* method handles one movinfo state: it reads pad and vector input,
 * then calls a SayoActChg_* method to switch state. Those methods set movinfo, swap the animation
 * through ChgChrAtr, play sounds and start effects. SayoAct_Timer runs alongside them to count
 * down reload, charge, damage, error and fire timers, and to detect the held-direction super jump.
 * Status bit flags, the dir_move/dir_shot pair and the yuki_cnt gauge are shared by all of these
 * methods.
 */
using System.Diagnostics;
using UnityEngine;

using static GlobalMembersFadedisp;
using static GlobalMembersGamemain;
using static GlobalMembersGm_cannon;
using static GlobalMembersGm_combo;
using static GlobalMembersGm_efcobj;
using static GlobalMembersGm_kon;
using static GlobalMembersGm_obj;
using static GlobalMembersGm_param;
using static GlobalMembersGm_sayo;
using static GlobalMembersGm_sound;
using static GlobalMembersGm_Stgdef;
using static GlobalMembersGm_stgplay;
using static GlobalMembersGm_sysobj;
using static GlobalMembersGm_timeplay;
using static GlobalMembersGm_tmene;
using static GlobalMembersPadctrl;
using static GlobalMembersChrctrl;

public static class GlobalMembersGm_sayoact
{

    /// <summary>
    /// Shot limit table indexed by [ShotType, ShotPower]: five types by six power levels. For
    /// example, type 3 at power 2 gives 4, and type 4 at power 0 gives 0. Callers allow a new shot
    /// while G_GmStg.shotcnt is less than or equal to this value.
    /// </summary>
    public static int[, ] G_SayoShotCnt = new int[, ] { { 2, 2, 2, 2, 2, 2 }, { 1, 1, 2, 1, 2, 3 }, { 0, 0, 1, 2, 1, 2 }, { 3, 3, 4, 5, 6, 7 }, { 0, 0, 0, 3, 3, 6 } };

    /*************************************************
        サヨ足音セット
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void _SetSayoFoot(int play)
    {
        // Converts the first sprite's display position into a terrain cell by dividing by 16, so
        // x=40 reads column 2. Only attributes 1 through 7 play a terrain step sound; 0, negative
        // values and 8 or above stay silent.
        int atr;

        //足元の地形アトリビュート取得
        atr = GetFloorAtr((int)(G_Sayo[play].sayoctb.sctb[0].disp_pos.x / 16), (int)(G_Sayo[play].sayoctb.sctb[0].disp_pos.y / 16));

        if (8 > atr)
        {
            if (atr > 0)
            {
                //地形音
                SndSePlay2(atr, play);
            }
        }
    }

    /*************************************************
        サヨ走煙セット
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void _SetRunSmog(int play)
    {
        // The compare uses the old value before the post-increment, so a puff appears when move_ct
        // reaches 6, which is every 7th call after SayoActChg_Move resets it to 0.
        if (6 <= G_Sayo[play].move_ct++)
        {
            //エフェクトカウンタを戻す
            G_Sayo[play].move_ct = 0;

            //今は、煙だけ表示
            G_EfcCtbSetpara.grpno = 0;
            G_EfcCtbSetpara.atrno = 53;
            G_EfcCtbSetpara.layer = 2;
            G_EfcCtbSetpara.local = 0;
            // The puff is offset from the sprite by this player's dir_move row of
            // G_ChrCircleNock8, multiplied by -2.
            G_EfcCtbSetpara.dx = G_Sayo[play].sayoctb.sctb[0].disp_pos.x + G_ChrCircleNock8[G_Sayo[play].dir_move, 0] * -2;
            G_EfcCtbSetpara.dy = G_Sayo[play].sayoctb.sctb[0].disp_pos.y + G_ChrCircleNock8[G_Sayo[play].dir_move, 1] * -2;
            // SetEfcObj takes a ref argument; the value it writes back is not used here.
            int dummy = 0;
            SetEfcObj(ref dummy);
        }
    }



    /*************************************************
        サヨSSアトリビュート作成（発射数関数）
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static int _GetNowShotMax(int play)
    {
        int nowmax;
        // Looks up the current type's own power level, so each shot type keeps a separate power.
        nowmax = G_SayoShotCnt[G_GameInfo.ShotType[play], G_GameInfo.ShotPower[play, G_GameInfo.ShotType[play]]];
        return (nowmax);
    }

    /*************************************************
        溜めクリア
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_ClrCharge(int play)
    {
        //溜めクリア
        G_Sayo[play].blzz_cnt = 0;

        //溜めビットOFF
        G_Sayo[play].status &= ~SAYO_STS_BLOWZILD;

        //砲台エフェクト停止
        tame_disp_stop(play);
    }

    /// <summary>
    /// Same as SayoAct_ClrCharge, except that the cannon effect is ended with tame_disp_cancel
    /// instead of tame_disp_stop.
    /// </summary>
    public static void SayoAct_ClrChargeForce(int play)
    {
        //溜めクリア
        G_Sayo[play].blzz_cnt = 0;

        //溜めビットOFF
        G_Sayo[play].status &= ~SAYO_STS_BLOWZILD;

        //砲台エフェクト停止
        tame_disp_cancel(play);
    }

    /// <summary>
    /// Only zeroes the timers whose status bits are set and leaves the bits themselves alone. The
    /// next SayoAct_Timer tick then counts each of them below zero and runs its end handling.
    /// </summary>
    public static void SayoAct_ClrTimer(int play)
    {
        //ダメージタイマ
        if ((G_Sayo[play].status & SAYO_STS_DAMAGE) != 0)
        {
            //初期化
            G_Sayo[play].dmgtime = 0;
        }

        //エラータイマ
        if ((G_Sayo[play].status & (SAYO_STS_ERROR | SAYO_STS_SLIPERR | SAYO_STS_DIRERR)) != 0)
        {
            //初期化
            G_Sayo[play].errtime = 0;
        }

        //ともだちファイアゴッドタイマ
        if ((G_Sayo[play].status & (SAYO_STS_TOTO_GOD)) != 0)
        {
            //初期化
            G_Sayo[play].toto_godtime = 0;
        }

        //ともだちファイアタイマ
        if ((G_Sayo[play].status & (SAYO_STS_TOTO_EXE)) != 0)
        {
            //初期化
            G_Sayo[play].toto_exetime = 0;
        }

        return;
    }

    /*************************************************
        溜めチェック
        *
        *  サヨの向きが無効と
        *      力１以下
        *  のどちらかの時に
        *  戻り値が１
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static int SayoChk_Blzz(int play)
    {
        // Returns 1 when a charge shot is blocked and 0 when it is allowed.
        int I_chkflg;

        I_chkflg = 0;


        // blzz_dur is set to 240 by SayoActChg_Blzz and decremented in SayoAct_Timer, so a new
        // charge shot stays blocked until it runs out, or until SayoActChg_Dmage zeroes it.
        if (G_Sayo[play].blzz_dur != 0)
        {
            //チェック有効時

            I_chkflg = 1;
        }

        // A charge shot costs 5 from the gauge (see SayoActChg_Blzz), so a lower gauge blocks it.
        if (G_GameInfo.yuki_cnt[play] < 5)
        {
            //力足りない

            I_chkflg = 1;
        }

        return (I_chkflg);
    }

    /*************************************************
        内部カウント
        *
        *  基本的に毎フレーム作动し、モードに関係のない処理をする
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_Timer(int play)
    {
        // Expected to be called once per frame for each player, independent of movinfo. Every
        // counter below therefore counts in frames.
        _VECTOR_2D disp_pos = new _VECTOR_2D();

        //弾発射入力チェック
        if (PadChkKey(play, globals.pad_shot, PAD_CHK_TRG) != 0)
        {
            //プレイヤーが弾を撃った数カウント
            G_GmStg.shotall++;
        }

        //発射リロード
        if (G_Sayo[play].reload_ct > 0) G_Sayo[play].reload_ct--;
        //溜め表示カウント
        if (G_Sayo[play].blzz_dur > 0) G_Sayo[play].blzz_dur--;

        //溜め判定
        if ((G_Sayo[play].status & SAYO_STS_BLOWZILD) != 0)
        {
            // blzz_cnt is reset to 0 when a charge starts, so the charge releases itself 121
            // frames after it starts if nothing clears it sooner.
            G_Sayo[play].blzz_cnt++;

            if (G_Sayo[play].blzz_cnt >= 121)
            {
                //溜め自動解放

                SayoAct_ClrCharge(play);
            }
        }

        // errtime counts down by one per frame. At zero or below the error state ends through
        // SetSayoStsClear; otherwise efcctb[1] is moved to follow the character's display
        // position.
        if (ChkSayoError(play) != 0)
        {
            //方向エラー時のカウント

            G_Sayo[play].errtime -= 1;
            if (G_Sayo[play].errtime <= 0)
            {
                //エラー終了
                G_Sayo[play].errtime = 0;

                SetSayoStsClear(play);
            }
            else
            {
                //表示位置で正反射キャラを表示

                GetSayoDispPos(ref disp_pos, play);

                SetChrPos(ref G_Sayo[play].efcctb[1], disp_pos);
            }
        }

        // The damage period lasts until dmgtime drops below 0, so 90 set by SayoActChg_Dmage gives
        // 91 frames. Bit value 2 of dmgtime alternates the flash strength every two frames: 90 and
        // 87 give 128, 89 and 88 give 32.
        if ((G_Sayo[play].status & SAYO_STS_DAMAGE) != 0)
        {
            //ダメージタイマ判定時

            G_Sayo[play].dmgtime--;
            //ダメージカウンタが０になったらダメージ処理
            if (G_Sayo[play].dmgtime < 0)
            {
                //ダメージ終了

                //初期化
                G_Sayo[play].dmgtime = 0;

                //ビットOFF
                G_Sayo[play].status &= ~SAYO_STS_DAMAGE;

                //ダメージ点滅を止める
                SetChrAFlshOFF(ref G_Sayo[play].sayoctb);
            }
            else
            {
                //ダメージ点滅処理

                if ((G_Sayo[play].dmgtime & 0x0002) != 0)
                {
                    //ダメージ色（赤）

                    SetChrAFlshON(ref G_Sayo[play].sayoctb, 128);
                }
                else
                {
                    //元の色

                    SetChrAFlshON(ref G_Sayo[play].sayoctb, 32);
                }
            }
        }

        // God time ends once toto_godtime reaches 0 or below. SayoAct_ClrTimer forces this on the
        // next frame by zeroing the timer.
        if ((G_Sayo[play].status & SAYO_STS_TOTO_GOD) != 0)
        {
            //ともだちファイアゴッドタイム終了判定

            //減算
            G_Sayo[play].toto_godtime--;
            if (G_Sayo[play].toto_godtime <= 0)
            {
                //ゴッドタイム終了
                SetSayoGodOFF(play);
            }
        }

        if ((G_Sayo[play].status & SAYO_STS_TOTO_EXE) != 0)
        {
            //ともだちファイアタイム終了判定

            //減算
            G_Sayo[play].toto_exetime--;
            // Ending the fire time also hands control back from the fire-dash mode that
            // SayoAct_ToTo started, but only in one-player mode.
            if (G_Sayo[play].toto_exetime <= 0)
            {
                //ファイア終了
                SetSayoToToOFF(play);

                if (game_get_play() == (int)GM_PLAY.GM_PLAY_1P &&
                G_Kon.cond == G_KON_COND_FIREDASH)
                {
                    //コンアクト復帰
                    KonActChg_Return();
                }
            }
        }

        // The jump check is skipped while bit 0 of status is set; SayoActChg_Dead sets that bit
        // and Lost/Return clear it.
        if (ChkSayoJumpReady(play) != 0 && (G_Sayo[play].status & (1 << 0)) == 0)
        {
            //スーパージャンプ準備中

            if (G_move_vect[play] == -1)
            {
                // Releasing the direction restarts the hold count, but it keeps the jump-ready
                // state.
                G_Sayo[play].jump_cnt = 0;
            }
            else
            {
                if (G_move_vect[play] == G_Sayo[play].jump_dir)
                {
                    G_Sayo[play].jump_cnt++;
                    // Holding jump_dir for 5 consecutive frames fires the super jump. Pressing any
                    // other direction cancels readiness through ClrSayoJumpReady.
                    if (G_Sayo[play].jump_cnt >= 5)
                    {
                        G_Sayo[play].jump_cnt = 0;
                        if (G_move_vect[play] == G_Sayo[play].jump_dir)
                        {
                            // SayoActChg_SJump itself refuses to jump while in the fire or
                            // charge-shot state.
                            SayoActChg_SJump(play);
                        }
                    }
                }
                else
                {
                    ClrSayoJumpReady(play);
                }
            }
        }

        // The cannon display and combo are updated every frame after all timers have been handled.
        tame_disp_set(play);
        UpdateCombo();

        return;
    }

    /*************************************************
        サヨ／立ちActionコントロール
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_Wait(int play)
    {
        // Checks run in strict priority order, and only the first match changes state: dash, then
        // fire, then charge shot, then normal shot, then walking.
        if (G_dash_vect[play] != -1 && ChkSayoWebi(play) == 0)
        {
            //ダッシュ

            //状態変更
            SayoActChg_Dash(play);
        }
        else if (SayoActChk_ToTo(play) != 0 &&
        ChkSayoBeto(play) == 0)
        {
            //ファイア移動

            //状態変更
            SayoActChg_ToTo(play);
        }
        else if (G_blzz_vect[play] != -1 && SayoChk_Blzz(play) == 0 && ChkSayoBeto(play) == 0 && ChkSayoWebi(play) == 0)
        {
            //溜め撃ち開始

            //状態変更
            SayoActChg_Blzz(play);
        }
        else if (PadChkKey(play, globals.pad_shot, PAD_CHK_ON) != 0 &&
        G_GmStg.shotcnt[play] <= _GetNowShotMax(play) && G_Sayo[play].reload_ct == 0 && ChkSayoBeto(play) == 0)
        {
            //撃ち開始

            if (G_move_vect[play] == -1)
            {
                //立ち状態で撃つ

                //状態変更
                SayoActChg_StopShot(play);
            }
            else
            {
                //歩き状態で撃つ

                //状態変更
                SayoActChg_MoveShot(play);
            }
        }
        else if (G_move_vect[play] != -1)
        {
            //移動開始

            if (ChkSayoWebi(play) != 0)
            {
                // Standing in a Webi area starts the Webi walk state (SAYO_ST_BETO) instead of the
                // normal walk.
                SayoActChg_WebiMove(play);
            }
            else
            {
                //状態変更
                SayoActChg_Move(play);
            }
        }
        return;
    }

    /*************************************************
        サヨ／歩きActionコントロール
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_Move(int play)
    {
        // Dash, fire and stopping are exclusive, as in SayoAct_Wait. Once none of them applies,
        // the remaining checks in the else branch are separate ifs.
        if (G_dash_vect[play] != -1 && ChkSayoWebi(play) == 0)
        {
            //ダッシュ

            //状態変更
            SayoActChg_Dash(play);
        }
        else if (SayoActChk_ToTo(play) != 0 &&
        ChkSayoBeto(play) == 0)
        {
            //ファイア移動

            //状態変更
            SayoActChg_ToTo(play);
        }
        else if (G_move_vect[play] == -1)
        {
            //移動終了

            //状態変更
            SayoActChg_Wait(play);
        }
        else
        {
            // A charge shot can start here without ending the tick. The shot and direction checks
            // below can still run in the same frame, and the last transition called sets the
            // animation and movinfo.
            if (G_blzz_vect[play] != -1 && SayoChk_Blzz(play) == 0 && ChkSayoBeto(play) == 0 && ChkSayoWebi(play) == 0)
            {
                //溜め撃ち開始

                //状態変更
                SayoActChg_Blzz(play);
            }

            // SayoActChg_MoveShot fires without changing movinfo unless the direction changed, so
            // walking continues.
            if (PadChkKey(play, globals.pad_shot, PAD_CHK_ON) != 0 &&
            G_GmStg.shotcnt[play] <= _GetNowShotMax(play) && G_Sayo[play].reload_ct == 0 && ChkSayoBeto(play) == 0)
            {
                //撃ち開始

                //状態変更
                SayoActChg_MoveShot(play);
            }

            // A new input direction restarts the walk animation facing that way. Otherwise only
            // the footstep check runs.
            if (G_move_vect[play] != G_Sayo[play].dir_move)
            {
                //足方向チェンジ

                if (ChkSayoWebi(play) != 0)
                {
                    SayoActChg_WebiMove(play);
                }
                else
                {
                    SayoActChg_Move(play);
                }
            }
            else
            {
                //足音チェック

                _SetSayoFoot(play);
            }

            //煙チェック
            _SetRunSmog(play);
        }

        return;
    }

    /*************************************************
        サヨ／発射中Actionコントロール
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_Shot(int play)
    {
        // Holds the shot button state sampled when the shot motion ends.
        int i_JoyStsB;

        // The order differs from SayoAct_Wait: here a charge shot is checked before fire.
        if (G_dash_vect[play] != -1 && ChkSayoWebi(play) == 0)
        {
            //ダッシュ

            //状態変更
            SayoActChg_Dash(play);
        }
        else if (G_blzz_vect[play] != -1 && SayoChk_Blzz(play) == 0 && ChkSayoBeto(play) == 0 && ChkSayoWebi(play) == 0)
        {
            //溜め撃ち開始

            //状態変更
            SayoActChg_Blzz(play);
        }
        else if (SayoActChk_ToTo(play) != 0 &&
        ChkSayoBeto(play) == 0)
        {
            //ファイア移動

            //状態変更
            SayoActChg_ToTo(play);
        }
        else if (ChrAnimeEndChk(ref G_Sayo[play].sayoctb) != 0)
        {
            //射撃モーション終了

            i_JoyStsB = PadChkKey(play, globals.pad_shot, PAD_CHK_ON);

            // Holding the shot button when the motion ends fires again, subject to the same shot
            // limit, reload and Beto conditions used elsewhere.
            if (i_JoyStsB != 0 &&
            G_GmStg.shotcnt[play] <= _GetNowShotMax(play) && G_Sayo[play].reload_ct == 0 && ChkSayoBeto(play) == 0)
            {
                //撃ちっぱなし

                if (PadChkKey(play, globals.pad_shot, PAD_CHK_ON) != 0 &&
                G_GmStg.shotcnt[play] <= _GetNowShotMax(play) && G_Sayo[play].reload_ct == 0)
                {
                    //撃ち開始

                    if (ChkSayoWebi(play) != 0)
                    {
                        //ウェビ溜まり移動

                        SayoActChg_WebiMove(play);
                    }
                    else if (G_move_vect[play] == -1)
                    {
                        //立ち状態で撃つ

                        //状態変更
                        SayoActChg_StopShot(play);
                    }
                    else
                    {
                        //歩き状態で撃つ

                        //状態変更
                        SayoActChg_MoveShot(play);
                    }
                }
            }

            // After any re-fire, the state is then set to walking, Webi walking or standing
            // according to move input. This call decides the final animation and movinfo for this
            // tick.
            if (G_move_vect[play] != -1)
            {
                //歩き状態

                if (ChkSayoWebi(play) != 0)
                {
                    SayoActChg_WebiMove(play);
                }
                else
                {
                    //状態変更
                    SayoActChg_Move(play);
                }
            }
            else
            {
                //立ち状態

                //状態変更
                SayoActChg_Wait(play);
            }
        }
        else
        {
            // While the shot motion plays, walking smoke still appears, but not in a Webi area.
            if (G_move_vect[play] != -1)
            {
                if (ChkSayoWebi(play) == 0)
                {
                    //煙チェック
                    _SetRunSmog(play);
                }
            }
        }
        return;
    }

    /*************************************************
        サヨ／ダメージActionコントロール
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_Dmage(int play)
    {
        // The damage motion cannot be interrupted; the state returns to standing only when the
        // animation ends.
        if (ChrAnimeEndChk(ref G_Sayo[play].sayoctb) != 0)
        {
            //ダメージモーション終了

            SayoActChg_Wait(play);
        }
        else
        {
        }

        return;
    }

    /*************************************************
        サヨ／死亡Actionコントロール
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_Dead(int play)
    {
        int otherplay;


        // Post-decrement against the 180 set by SayoActChg_Dead, so this block first runs on the
        // 181st call. It runs again on every later call while the state stays dead.
        if (G_Sayo[play].dead_ct-- <= 0)
        {
            // The retry count is decremented first, so every later GetSysRetry check sees the
            // remaining count after this death.
            DecSysRetry(play);

            //ゲームカウンタ更新
            game_cnt_dead(play);

            //ショットのパワーを初期化する
            InitShotPow(play);

            SetSysPow(play);

            // Only indexes 0 and 1 exist for players here; the other player is the opposite one.
            otherplay = (play == 0) ? 1 : 0;

            //２人プレイで死んだプレーヤーの生存フラグがない時はコンテニュー処理しない
            if (game_get_play() == (int)GM_PLAY.GM_PLAY_1P || (game_get_play() == (int)GM_PLAY.GM_PLAY_2P && (G_Sayo[otherplay].status & SAYO_STS_LOCK_SAYOBEAM) != 0))
            {
                // A death that ends play in time trial mode is handled as time over rather than as
                // a miss.
                if (game_get_mode() == TIMETRIALMODE)
                {
                    //リトライ数残
                    allfade_set(0);
                    allfadeout_start();

                    //タイムオーバー
                    SetTaOver();
                }
                else
                {
                    // The fade-out only starts when retries remain; the stage mode is set to MISS
                    // in either case.
                    if (GetSysRetry(play) > 0)
                    {
                        //画面エフェクト
                        allfade_set(0);
                        allfadeout_start();
                    }

                    //ゲームオーバー処理
                    G_stg_mode = (int)GMSTG.GMSTG_MISS;
                }
            }
            else
            {
                // SayoActChg_Dead switched to the game-over BGM, so the stage BGM is restarted if
                // the partner is still alive.
                if ((G_Sayo[otherplay].status & SAYO_STS_DEAD) == 0)
                {
                    //歩いている相手がいるとき
                    //ステージBGM再開
                    GmStgRestartBGM();
                }


                // In two-player mode, a player with no retries left becomes lost instead of coming
                // back, while the partner keeps playing.
                if (GetSysRetry(play) == 0)
                {
                    //もう死ぬなロストパターン

                    //状態変更
                    SayoActChg_Lost(play);
                }
                else
                {
                    //復帰パターン

                    //状態変更
                    SayoActChg_Return(play);
                }
            }
        }

        return;
    }

    /*************************************************
        サヨ／ダッシュActionコントロール
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_Dash(int play)
    {
        UnityEngine.Debug.Log("SayoAct_Dash:");
        // The dash is a fixed motion: the state returns to standing only when its animation ends.
        if (ChrAnimeEndChk(ref G_Sayo[play].sayoctb) != 0)
        {
            //ダッシュモーション終了
            UnityEngine.Debug.Log("SayoAct_Dash:end.");

            SayoActChg_Wait(play);
        }
        else
        {
        }

        return;
    }

    /*************************************************
        サヨ／ウェビ移動ActionContoroll
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_BetoMove(int play)
    {
        //移動キーを入力していない (入力方向＝サヨ進行方向)
        if (G_move_vect[play] == -1)
        {
            //移動終了

            //状態変更
            SayoActChg_Wait(play);
        }
        else if (PadChkKey(play, globals.pad_shot, PAD_CHK_ON) != 0 &&
        G_GmStg.shotcnt[play] <= _GetNowShotMax(play) && G_Sayo[play].reload_ct == 0 && ChkSayoBeto(play) == 0)
        {
            //撃ちっぱなし判断
            SayoActChg_StopShot(play);
        }
        else if (G_move_vect[play] != G_Sayo[play].dir_move)
        {
            //足方向チェンジ

            if (ChkSayoWebi(play) != 0)
            {
                // Webi walking continues while the input keeps its direction in a Webi area.
                // Leaving the area with the same direction switches to the normal walk.
                SayoActChg_WebiMove(play);
            }
            else
            {
                SayoActChg_Move(play);
            }
        }
        else
        {
            //足音チェック

            if (ChkSayoWebi(play) != 0)
            {
                // Footsteps are checked only while still inside the Webi area; the else branch
                // leaves this state.
                _SetSayoFoot(play);
            }
            else
            {
                //通常状態
                SayoActChg_Move(play);
            }
        }

        return;
    }

    /*************************************************
        サヨ／スーパージャンプ ActionController
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_SJump(int play)
    {
        // On landing, the jumping flag and the jump hit adjustment are reset before standing.
        if (ChrAnimeEndChk(ref G_Sayo[play].sayoctb) != 0)
        {
            //ハイジャンプ終了

            //ジャンプ判定ＯＦＦ
            G_Sayo[play].status &= ~SAYO_STS_JUMPING;

            //鉱山自機用当たり補正の初期化
            SetSayukiJumpAdjust(play);

            SayoActChg_Wait(play);
        }
        else
        {
        }

        return;
    }

    /*************************************************
        サヨ／溜め撃ち Actioncontroller
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_Blzz(int play)
    {
        // Until the charge-shot motion ends, jump readiness is cleared every frame, so a held
        // direction cannot chain into a super jump.
        if (ChrAnimeEndChk(ref G_Sayo[play].sayoctb) != 0)
        {
            //溜め撃ち終了

            //移動方向を撃った方向に合わせる
            G_Sayo[play].dir_move = G_Sayo[play].dir_blzz;
            // dir_shot is stored as twice the movement direction index here, as SayoActChg_Dash
            // and SayoActChg_ToTo also do; for example, dir_blzz 3 gives dir_move 3 and dir_shot
            // 6.
            G_Sayo[play].dir_shot = (G_Sayo[play].dir_blzz << 1);

            //立ち状態へ移行
            SayoActChg_Wait(play);
        }
        else
        {
            //スーパージャンプキャンセル
            ClrSayoJumpReady(play);
        }

        return;
    }

    /*************************************************
        サヨ／ファイア Actionコントロール
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_ToTo(int play)
    {
        // When the fire motion ends in one-player mode with AUTOMOVE, fire time starts at 480
        // frames and control passes to fire dash. SayoAct_Timer undoes both when toto_exetime runs
        // out.
        if (ChrAnimeEndChk(ref G_Sayo[play].sayoctb) != 0)
        {
            //ファイアモーション終了

            //回数解除
            if (game_get_play() == (int)GM_PLAY.GM_PLAY_1P &&
            G_Kon.cond == G_KON_COND_AUTOMOVE)
            {
                //フィーバー開始

                //ファイア表示オン
                SetSayoToToON(480, play);

                //コンアクト変更
                KonActChg_FireDash();
            }

            //状態変更
            SayoActChg_Wait(play);
        }
        else
        {
            //スーパージャンプキャンセル
            ClrSayoJumpReady(play);
        }

        return;
    }

    /*************************************************
        サヨ／強制Actionコントロール
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoAct_Force(int play)
    {
        return;
    }

    /*************************************************
        立ち状態へ移行
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_Wait(int play)
    {
        // Standing animations use dir_move directly as the animation number. The other states add
        // a base: 8 walk, 16 stop shot, 25 damage, 44 force, 52 dash, 72 Webi walk.
        UnityEngine.Debug.Log("SayoActChg_Wait:"+ G_Sayo[play].dir_move.ToString());
        ChgChrAtr(ref G_Sayo[play].sayoctb, G_Sayo[play].dir_move);
        G_Sayo[play].movinfo = SAYO_ST_WAIT;
    }

    /*************************************************
        歩き状態へ移行
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_Move(int play)
    {
        // Without move input, the stored facing is kept.
        if (G_move_vect[play] != -1)
        {
            G_Sayo[play].dir_move = G_move_vect[play];
            G_Sayo[play].dir_shot = G_shot_vect[play];
        }

        // Walking animations are 8 plus the direction.
        ChgChrAtr(ref G_Sayo[play].sayoctb, 8 + G_Sayo[play].dir_move);

        /* 足音再生 */
        _SetSayoFoot(play);

        //煙カウンタを始めのスタートにする
        G_Sayo[play].move_ct = 0;
        // Resetting move_ct makes the first smoke puff appear after 7 frames of walking.
        G_Sayo[play].movinfo = SAYO_ST_MOVE;
    }

    /*************************************************
        歩き撃ち状態から立ち状態へ移行
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_StopShot(int play)
    {
        // Aligns facing with the input when there is one; otherwise the shot uses the stored
        // directions.
        if (G_move_vect[play] != -1)
        {
            //向きを合わせる
            G_Sayo[play].dir_move = G_move_vect[play];
            G_Sayo[play].dir_shot = G_shot_vect[play];
        }

        // Stop shot animations are 16 plus the direction.
        ChgChrAtr(ref G_Sayo[play].sayoctb, 16 + G_Sayo[play].dir_move);


        SndSePlay(SE_SHOT);

        /*付箋デｰタセット */
        SayoFudaShot(play);

        /*発射リロードを行う */
        G_Sayo[play].reload_ct = 10;

        // reload_ct=10 is counted down in SayoAct_Timer, and every shot path requires it to be 0,
        // so shots are at least 10 frames apart.
        G_Sayo[play].movinfo = SAYO_ST_STOPSHOT;
    }

    /*************************************************
        歩き状態から歩き撃ち状態へ移行
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_MoveShot(int play)
    {
        // A direction change first runs the full walk transition, which sets the new facing and
        // the MOVE state.
        if (G_move_vect[play] != G_Sayo[play].dir_move)
            SayoActChg_Move(play);

        // The shot direction always follows the current shot input, even when the walk direction
        // is unchanged.
        G_Sayo[play].dir_shot = G_shot_vect[play];

        SndSePlay(SE_SHOT);

        /*付箋デｰタセット */
        SayoFudaShot(play);

        /*発射リロードを行う */
        G_Sayo[play].reload_ct = 10;
        // movinfo is not changed here, so the caller's state continues.
        return;
    }

    /*************************************************
        サヨ／ダメージ　状態へ移行
        *
        *  Arguments:
        *      none
        *
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_Dmage(int play)
    {
        //地震中でないとき
        if (game_earth_check() == 0)
        {
            //地震開始
            G_GameInfo.earth_tm[play] = 15;

            //コントローラ振動開始
            PadSetVibON(play, 1, 20);
        }

        /* ダメージエフェクトモーションセット */
        ChgChrAtr(ref G_Sayo[play].sayoctb, 25 + G_Sayo[play].dir_move);

        /*ダメージタイムセット */
        G_Sayo[play].status |= SAYO_STS_DAMAGE;
        // SayoAct_Timer counts this down and blinks the character until it goes below 0.
        G_Sayo[play].dmgtime = 90;

        //ブロウゼログレネード消去
        G_Sayo[play].blzz_dur = 0;
        // Zeroing blzz_dur and clearing the charge means the charge-shot gate in SayoChk_Blzz then
        // depends only on the gauge.
        SayoAct_ClrCharge(play);

        // Damage sound, then the state that SayoAct_Dmage waits in until the motion ends.
        SndSePlay(SE_DAMA);
        G_Sayo[play].movinfo = SAYO_ST_DMAGE;
    }

    /*************************************************
        死亡モーションへ移行
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_Dead(int play)
    {
        // Timed enemies and all sounds are cleared before the game-over BGM starts.
        ClearTmEne();
        SndAllClear();
        SndBgmPlay(BGM_GMOVER);

        if (game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
        {
            // コン失敗
            KonActChg_Down();
        }

        // The jump counter, charge and active timers are reset so none of them carries over into
        // death or revival.
        G_Sayo[play].status &= ~(1 << 12);
        G_Sayo[play].jump_cnt = 0;
        SayoAct_ClrCharge(play);
        SayoAct_ClrTimer(play);

        // Death animations 34 to 39 match the death type; any other value uses 33.
        switch ((DEADTYPE)G_Sayo[play].deadtype)
        {
            case DEADTYPE.SAYO_DEADTYPE_WATER:
                ChgChrAtr(ref G_Sayo[play].sayoctb, 34);
                break;
            case DEADTYPE.SAYO_DEADTYPE_PUNCH:
                ChgChrAtr(ref G_Sayo[play].sayoctb, 35);
                break;
            case DEADTYPE.SAYO_DEADTYPE_INC:
                ChgChrAtr(ref G_Sayo[play].sayoctb, 36);
                break;
            case DEADTYPE.SAYO_DEADTYPE_FIRE:
                ChgChrAtr(ref G_Sayo[play].sayoctb, 37);
                break;
            case DEADTYPE.SAYO_DEADTYPE_PRESS:
                ChgChrAtr(ref G_Sayo[play].sayoctb, 38);
                break;
            case DEADTYPE.SAYO_DEADTYPE_SLASH:
                ChgChrAtr(ref G_Sayo[play].sayoctb, 39);
                break;
            case DEADTYPE.SAYO_DEADTYPE_NORM:
            default:
                ChgChrAtr(ref G_Sayo[play].sayoctb, 33);
                break;
        }

        //地震中でないとき
        if (game_earth_check() == 0)
        {
            //地震開始
            G_GameInfo.earth_tm[play] = 15;

            //コントローラ振動開始
            PadSetVibON(play, 1, 20);
        }

        //ともだち火炎終了
        //場合により、コントローラの状態が操作不可能になるので
        //先に消去する
        if ((G_Sayo[play].status & SAYO_STS_TOTO_EXE) != 0)
        {
            //ファイア表示、回収OFF （現在のサヨ）
            SetSayoToToOFF(play);
        }

        //プレーヤ現在ライフ死亡

        G_Sayo[play].status |= (1 << 0);

        //デッドカウント

        G_Sayo[play].dead_ct = 180;

        // Fuda objects are clipped unless a second player is still active to keep playing.
        if (game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
        {
            FudaobjForceClip();
        }
        else
        {
            //２人プレイ

            int otherplay;
            //もう一人のプレイヤー
            otherplay = (play == 0) ? 1 : 0;

            if (ChkPlayerActive(otherplay) == 0)
            {
                FudaobjForceClip();
            }
        }

        // dead_ct=180 set above is the delay that SayoAct_Dead counts before it handles retries.
        G_Sayo[play].movinfo = SAYO_ST_DEAD;
        return;
    }

    /*************************************************
        ダッシュへ移行
        *
        *  Argument:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_Dash(int play)
    {
        // Dash direction comes from dash input, not move input; the shot direction uses the
        // doubled index as in SayoAct_Blzz.
        UnityEngine.Debug.Log("SayoActChg_Dash:");
        //向きセット
        G_Sayo[play].dir_move = G_dash_vect[play];
        G_Sayo[play].dir_shot = (G_dash_vect[play] << 1);
        ChgChrAtr(ref G_Sayo[play].sayoctb, 52 + G_Sayo[play].dir_move);
        SndSePlay(SE_DASH);

        // Uses the same smoke effect as _SetRunSmog, placed at the current position with no
        // offset.
        G_EfcCtbSetpara.grpno = 0;
        G_EfcCtbSetpara.atrno = 53;
        G_EfcCtbSetpara.layer = 2;
        G_EfcCtbSetpara.local = 0;
        G_EfcCtbSetpara.dx = G_Sayo[play].sayoctb.sctb[0].disp_pos.x;
        G_EfcCtbSetpara.dy = G_Sayo[play].sayoctb.sctb[0].disp_pos.y;
        int dummy = 0;
        SetEfcObj(ref dummy);

        G_Sayo[play].movinfo = SAYO_ST_DASH;
    }

    /*************************************************
        ウェビ溜まり移動へ移行
        *
        *  Argument:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_WebiMove(int play)
    {

        // Same as SayoActChg_Move except for the animation base (72) and the BETO state, and it
        // does not reset the smoke counter.
        if (G_move_vect[play] != -1)
        {
            G_Sayo[play].dir_move = G_move_vect[play];
            G_Sayo[play].dir_shot = G_shot_vect[play];
        }
        ChgChrAtr(ref G_Sayo[play].sayoctb, 72 + G_Sayo[play].dir_move);

        /* 足音再生 */
        _SetSayoFoot(play);

        G_Sayo[play].movinfo = SAYO_ST_BETO;
    }

    /*************************************************
        サヨ／スーパージャンプ　状態へ移行
        *
        *  Arguments:
        *      none
        *
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_SJump(int play)
    {
        // Default jump animation for directions not matched below.
        int actno = 40;

        // A jump request during fire or charge shot is ignored, and jump readiness stays as it
        // was.
        if (G_Sayo[play].movinfo == SAYO_ST_TOTO || G_Sayo[play].movinfo == SAYO_ST_BLZZ)
        {
            //ファイア、溜め撃ちの時はスーパージャンプしない
            return;
        }

        // SayoAct_Timer only calls this while move input equals jump_dir, so dir_move receives a
        // real direction here.
        G_Sayo[play].dir_move = G_move_vect[play];

        // Direction 2 uses 41, directions 3 to 5 use 42, direction 6 uses 43, and every other
        // direction keeps 40.
        switch (G_Sayo[play].dir_move)
        {
            case 2:
                actno = 41;
                break;
            case 3:
            case 4:
            case 5:
                actno = 42;
                break;
            case 6:
                actno = 43;
                break;
        }

        ChgChrAtr(ref G_Sayo[play].sayoctb, actno);

        SndSePlay(SE_DASH);

        /*スーパージャンプ用カウント再開 */
        ClrSayoJumpReady(play);

        // SayoAct_SJump clears this flag when the jump animation ends.
        G_Sayo[play].status |= SAYO_STS_JUMPING;

        G_Sayo[play].movinfo = SAYO_ST_SJUMP;

    }

    /*************************************************
        溜め撃ち状態へ移行
        *
        *  Argument:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_Blzz(int play)
    {
        // Invulnerability is granted unless a boss check is active and ChkBossObjLive returns 0.
        int setgod;
        if (game_status_bosschk() != 0)
        {
            //0:ボス撃破失敗
            setgod = GlobalMembersGm_bossobj.ChkBossObjLive();
        }
        else
        {
            setgod = 1;
        }


        //撃ち開始通知も兼ねてセットのみ
        if (setgod != 0)
        {
            // 60 frames of god time; SayoActChg_ToTo grants 180.
            SetSayoGodON(60, play);
        }

        G_Sayo[play].dir_blzz = G_blzz_vect[play];

        G_Sayo[play].blzz_cnt = 0;
        // blzz_cnt is restarted for the 121-frame auto release, and blzz_dur=240 blocks the next
        // charge shot through SayoChk_Blzz.
        G_Sayo[play].blzz_dur = 240;

        // The start position is kept in blzz_pos so the cannon effect stays where the charge
        // began.
        GetSayoDispPos(ref G_Sayo[play].blzz_pos, play);
        ChgChrAtr(ref G_Sayo[play].sayoctb, 24);

        SndSePlay2((int)SE_NO.SE_NO_BRIZZ, play);

        //ブロウゼログレネード所持数
        GlobalMembersGm_sysobj.UseYukiBoad(5, play);

        // Costs 5 of the gauge, the same amount SayoChk_Blzz requires.
        tame_disp_start(G_Sayo[play].blzz_pos, G_blzz_vect[play], play);

        //リロードオン
        G_Sayo[play].status |= SAYO_STS_BLOWZILD;
        G_Sayo[play].movinfo = SAYO_ST_BLZZ;

        return;
    }

    /*************************************************
        ともだちファイア位置へ
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static int SayoActChk_ToTo(int play)
    {
        //ともだちゲージも25以上で溜め中以外

        if (G_GameInfo.yuki_cnt[play] >= 25 && (G_Sayo[play].status & SAYO_STS_TOTO_EXE) == 0 &&
        PadChkKey(play, globals.pad_toto, PAD_CHK_ON) != 0 && game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
        {
            // Returns 1 only when all of these hold: gauge at 25 or more, no fire time running,
            // fire button held, one-player mode and AUTOMOVE. In two-player mode fire never
            // starts.
            if (G_Kon.cond == G_KON_COND_AUTOMOVE)
            {
                return 1;
            }

            return 0;
        }

        return 0;
    }

    /*************************************************
        ファイア位置へ移行
        *
        *  Argument:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_ToTo(int play)
    {
        // Invulnerability is granted unless a boss check is active and ChkBossObjLive returns 0;
        // the rule is the same as in SayoActChg_Blzz.
        _VECTOR_2D disp_pos = new _VECTOR_2D();

        int setgod;

        if (game_status_bosschk() != 0)
        {
            //0:ボス撃破失敗
            setgod = GlobalMembersGm_bossobj.ChkBossObjLive();
        }
        else
        {
            setgod = 1;
        }
        //撃ち開始通知も兼ねてセットのみ
        if (setgod != 0)
        {
            SetSayoGodON(180, play);
        }

        // Costs 25 of the gauge, the threshold checked in SayoActChk_ToTo.
        GlobalMembersGm_sysobj.UseYukiBoad(25, play);

        // Fire always faces direction 4, with the shot direction stored as the doubled index, 8.
        G_Sayo[play].dir_move = 4;
        G_Sayo[play].dir_shot = 4 << 1;

        //ファイアのエフェクト
        G_EfcCtbSetpara.grpno = 0;
        G_EfcCtbSetpara.layer = 2;
        G_EfcCtbSetpara.local = 0;
        GetSayoDispPos(ref disp_pos, play);
        G_EfcCtbSetpara.dx = disp_pos.x;
        G_EfcCtbSetpara.dy = disp_pos.y;

        // Animation 24 is shared with the charge shot; SayoAct_ToTo waits for it to end.
        ChgChrAtr(ref G_Sayo[play].sayoctb, 24);

        G_Sayo[play].movinfo = SAYO_ST_TOTO;
        return;
    }

    /*************************************************
        強制位置へ移行
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_Force(int play)
    {
        // Force animations are 44 plus the direction. movinfo is set from a literal rather than a
        // named constant.
        ChgChrAtr(ref G_Sayo[play].sayoctb, 44 + G_Sayo[play].dir_move);
        G_Sayo[play].movinfo = 11;
        return;
    }

    /*************************************************
        ロスト状態へ移行
        *
        *  Arguments:
        *      none
        *  Returns:
        *      none
        *************************************************/
    public static void SayoActChg_Lost(int play)
    {
        // Clears bit 0 and sets bit 14 of status. The animation is not changed.
        G_Sayo[play].status &= ~(1 << 0);
        G_Sayo[play].status |= (1 << 14);

        G_Sayo[play].movinfo = SAYO_ST_LOST;
        return;
    }
    /// <summary>
    /// Revives the character facing direction 4 in the standing animation. Clearing bit 0 turns the
    /// super-jump check in SayoAct_Timer back on.
    /// </summary>
    public static void SayoActChg_Return(int play)
    {
        G_Sayo[play].dir_move = 4;
        G_Sayo[play].dir_shot = 4 << 1;
        ChgChrAtr(ref G_Sayo[play].sayoctb, G_Sayo[play].dir_move);

        G_Sayo[play].status &= ~(1 << 0);

        // Integer divide then multiply rounds maximum HP down to a multiple of 30; for example,
        // 100 gives 90, and 29 gives 0.
        int hpall = G_RestInfo.maxhp[play];
        hpall /= 30;
        hpall *= 30;
        G_RestInfo.nowhp_REQ[play] = hpall;
        UpdateSysLife(1, play);

        // Sets bit 1 of status and a dmgtime of 120 for a post-revival period.
        G_Sayo[play].status |= (1 << 1);
        G_Sayo[play].dmgtime = 120;

        G_Sayo[play].movinfo = SAYO_ST_WAIT;
    }
}
