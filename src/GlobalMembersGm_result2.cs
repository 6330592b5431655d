/*
 * Runs a two-player result screen as a per-frame state machine. game_result2_init selects the
 * mode, and game_result2_main then steps through the states in G_Result2.cond: load the background
 * and sprite group, build 14 sprite parts from G_Res2ObjTbl, count each side's ball total up
 * toward G_GameInfo.yuki_cnt, score the higher side, then wait, fade out and hand off to a story
 * scene or stage play. Counters, flags and parts persist in G_Result2 between frames. Parts must
 * be built by _SetResult2UsePartsAll before _Gmres2SetNum or _UpdateResult2Parts touch
 * G_Result2.ctb, and they are released in the end state.
 */
using static GlobalMembersGm_result2;

using static GlobalMembersFadedisp;

using static GlobalMembersGamemain;

using static GlobalMembersPadctrl;

using static GlobalMembersBgctrl;

using static GlobalMembersGm_sound;

using static GlobalMembersChrctrl;

using static GlobalMembersGm_story;

using static GlobalMembersGm_stgplay;


public static class GlobalMembersGm_result2
{
    /// <summary>
    /// One entry per part index 0–13, giving the base attribute, position and layer that
    /// _SetResult2UsePartsAll reads. Indices 3–5 and 9–11 are the three digit slots that
    /// _Gmres2SetNum fills for side 0 and side 1. Indices 2 and 8 show the win counts.
    /// </summary>
    public static CHR_CTB_SETINFO[] G_Res2ObjTbl = new CHR_CTB_SETINFO[] {new CHR_CTB_SETINFO(12, 212.0f, 384.0f, 12), new CHR_CTB_SETINFO(6, 212.0f, 384.0f, 14), new CHR_CTB_SETINFO(0, 212.0f, 384.0f, 13), new CHR_CTB_SETINFO(0, 300.0f, 280.0f, 12), new CHR_CTB_SETINFO(0, 300.0f, 280.0f, 12), new CHR_CTB_SETINFO(0, 300.0f, 280.0f, 12), new CHR_CTB_SETINFO(7, 212.0f, 296.0f, 12), new CHR_CTB_SETINFO(0, 212.0f, 285.0f, 13), new CHR_CTB_SETINFO(10, 420.0f, 384.0f, 13), new CHR_CTB_SETINFO(10, 508.0f, 280.0f, 12), new CHR_CTB_SETINFO(10, 508.0f, 280.0f, 12), new CHR_CTB_SETINFO(10, 508.0f, 280.0f, 12), new CHR_CTB_SETINFO(9, 420.0f, 296.0f, 12), new CHR_CTB_SETINFO(3, 420.0f, 285.0f, 13)};


    /// <summary>
    /// Selects each part's sprite group: 0 takes G_Result2.grpno and 1 takes G_GameInfo.sys_grpix.
    /// It must stay the same length as G_Res2ObjTbl, because both are indexed by the same loop.
    /// </summary>
    public static int[] G_Res2GrpIdTbl = new int[] {0, 0, 1, 1, 1, 1, 0, 0, 1, 1, 1, 1, 0, 0};


    /// <summary>
    /// Shared state that persists across frames: the current state, a frame countdown, the
    /// displayed ball counts, per-side done flags and the part array.
    /// </summary>
    public static GMRESULT2_CTRL G_Result2 = new GMRESULT2_CTRL();


    //-----------------------------------------------
    //   利用するパーツデータを一括登録
    //-----------------------------------------------
    public static void _SetResult2UsePartsAll()
    {
        CHR_CTB_SETPARA setpara;
        int i;

        setpara = new CHR_CTB_SETPARA();

        // The count of 14 matches both tables, so G_Result2.ctb must hold at least 14 parts.
        for(i = 0;i < 14;i++)
        {
            G_Result2.ctb[i] = new CHR_CTB();

            // G_Result2.grpno must already be set, which is why RES2_LOADGRP assigns it before
            // calling here.
            if(G_Res2GrpIdTbl[i] == 0)
                setpara.grpno = (short)(G_Result2.grpno);
            else
                setpara.grpno = (short)(G_GameInfo.sys_grpix);

            setpara.atrno = (short)(G_Res2ObjTbl[i].atrno);

            setpara.dx = G_Res2ObjTbl[i].dx;
            setpara.dy = G_Res2ObjTbl[i].dy;

            setpara.layer = G_Res2ObjTbl[i].layer;

            setpara.local = 1 << 20;

            setpara.hpnow = 1;
            setpara.hpmax = 1;

            // The same setpara object is reused on every pass; every field read here is reassigned
            // first, so no values carry over from the previous part.
            InitChrCtrl(ref setpara, ref G_Result2.ctb[i]);
        }

        return;
    }


    //-----------------------------------------------
    //   利用するパーツデータを更新
    //-----------------------------------------------
    public static void _UpdateResult2Parts()
    {
        int i;

        for(i = 0;i < 14;i++)
        {
            // Once a side's count has finished, its part (6 for side 0, 12 for side 1) is no
            // longer animated or drawn, so it vanishes from the screen.
            if(G_Result2.endf[0] == 1 && i == 6)
                continue;
            if(G_Result2.endf[1] == 1 && i == 12)
                continue;

            // Parts with status bit 0 clear are skipped. Live parts advance their animation, reset
            // their position and are drawn, in that order, once per call.
            if((G_Result2.ctb[i].status & 1) != 0)
            {
                ChrAnimeExec12(ref G_Result2.ctb[i], null);
                ChrAnimeExec3(ref G_Result2.ctb[i], null);
                ChrAnimeResetPos(ref G_Result2.ctb[i]);
                sprctb.SprDraw(ref G_Result2.ctb[i]);
            }
        }

        return;
    }


    //-----------------------------------------------
    //   利用するパーツデータを一括解放
    //-----------------------------------------------
    public static void _ClrResult2UsePartsAll()
    {
        int i;

        for(i = 0;i < 14;i++)
        {
            // Only parts with status bit 0 set are released.
            if((G_Result2.ctb[i].status & 1) != 0)
                DelChrCtrl(ref G_Result2.ctb[i]);
        }

        return;
    }


    //-----------------------------------------------
    //   ゲームリザルト２パーツ数字述語セット
    //-----------------------------------------------
    public static void _Gmres2SetNum(int sprix, int val, int dx)
    {
        int i;
        _VECTOR_2D newpos;
        int div, gminval, ofsx;

        newpos = new _VECTOR_2D();

        // All three digit slots are switched off first, so slots a short number does not use stay
        // hidden.
        for(i = 0;i < 3;i++)
            ChgChrAtrOFF(ref G_Result2.ctb[sprix + i]);

        // The number of leading digits (div) and the left shift (ofsx, -12 per extra digit) keep
        // the number centred on dx, with digits spaced 24 apart.
        if(val >= 100)
        {
            div = 2;
            gminval = 100;
            ofsx = -24;
        }
        else if(val >= 10)
        {
            div = 1;
            gminval = 10;
            ofsx = -12;
        }
        else
        {
            div = 0;
            gminval = 1;
            ofsx = 0;
        }

        // Example with val=57 and dx=300: div=1, so part sprix shows 5 at x=288. dx then becomes
        // 324 and val becomes 7, and the block below puts 7 on part sprix+1 at x=312.
        for(i = 0;i < div;i++)
        {
            int numval;

            numval = val / gminval;

            ChgChrAtr(ref G_Result2.ctb[sprix + i],G_Res2ObjTbl[sprix + i].atrno + numval);

            newpos.x = dx + ofsx;
            newpos.y = G_Res2ObjTbl[sprix + i].dy;
            SetChrPos(ref G_Result2.ctb[sprix + i], newpos);

            dx += 24;

            val %= gminval;
            gminval /= 10;
        }

        {
            int numval;

            // After the loop, i equals div, so the last digit goes into the slot that follows the
            // leading digits.
            numval = val % 10;

            ChgChrAtr(ref G_Result2.ctb[sprix + i],G_Res2ObjTbl[sprix + i].atrno + numval);

            newpos.x = dx + ofsx;
            newpos.y = G_Res2ObjTbl[sprix + i].dy;
            SetChrPos(ref G_Result2.ctb[sprix + i], newpos);
        }

        return;
    }


    //-----------------------------------------------
    //   ゲーム終了処理初期化
    //   [引き数] なし
    //   [戻り値] なし
    //-----------------------------------------------
    public static void game_result2_init()
    {
        // Sets only the mode and the first state; game_result2_main must then be called every
        // frame to do the work.
        G_GameMode = (uint)GMODE.GMODE_RESULT2;

        G_Result2.cond = (int)(RES2.RES2_INIT);

        return;
    }


    //-----------------------------------------------
    //   ゲーム終了処理メイン
    //   [引き数] なし
    //   [戻り値] なし
    //-----------------------------------------------
    public static void game_result2_main()
    {
        _VECTOR_2D pos;

        pos = new _VECTOR_2D();

        int i;
        CHR_CTB chr;

        switch((RES2)G_Result2.cond)
        {
            //************** 初期設定部
            case RES2.RES2_INIT:
                //変数初期化
                G_Result2.cond = (int)(RES2.RES2_INIT);
                G_Result2.conds = 0;
                G_Result2.wait = 0;
                G_Result2.ball[0] = 0;
                G_Result2.ball[1] = 0;
                G_Result2.endf[0] = 0;
                G_Result2.endf[1] = 0;
                G_Result2.ofsy[0] = 0.0f;
                G_Result2.ofsy[1] = 0.0f;

                //ＢＧ表示を消しておく
                bg_off(0);

                //全フェードクリア
                allfade_end();

                //効果音クリア
                SndAllClear();

                SetSysNowloadON();


                //ＢＧロード（リザルト）
                bg_load(0, 0, 41);


                G_Result2.cond = (int)(RES2.RES2_LOADBG);
                break;
            //************** ＢＧロード（リザルト）
            case RES2.RES2_LOADBG:
                if(bg_getstatus(0) != (int)BGSTS.BGSTS_READEND)
                    break;

                G_Result2.cond = (int)(RES2.RES2_LOADGRP);
                break;
            //************** パーツロード（リザルト）
            case RES2.RES2_LOADGRP:
                // Polls each frame until the result sprite group has finished loading.
                if (!chrdata.IsSpriteReady(GRP_ID.GRP_ID_SYSRESULT2))
                    break;

                G_Result2.grpno = (int)GRP_ID.GRP_ID_SYSRESULT2;        //リザルト利用は５４まで

                SetSysNowloadOFF();

                _SetResult2UsePartsAll();
                G_Result2.ball[0] = 0;
                G_Result2.ball[1] = 0;
                // Both counters start at 0 on screen, and parts 2 and 8 show each side's current
                // wins as base attribute plus win count.
                _Gmres2SetNum(3, G_Result2.ball[0], 300);
                _Gmres2SetNum(9, G_Result2.ball[1], 508);
                ChgChrAtr(ref G_Result2.ctb[2], G_Res2ObjTbl[2].atrno + game_get_win(0));
                ChgChrAtr(ref G_Result2.ctb[8], G_Res2ObjTbl[8].atrno + game_get_win(1));
                // Parts 0 and 1 stay hidden until a winner or a tie is decided in RES2_MAIN.
                ChgChrAtrOFF(ref G_Result2.ctb[0]);
                ChgChrAtrOFF(ref G_Result2.ctb[1]);

                // Drawing the parts once here lets the first frame appear before the fade-in
                // starts.
                _UpdateResult2Parts();

                //ＢＧ表示ＯＮ
                bg_on(0);

                //フェードイン
                allfade_set(0);
                allfadein_black();
                allfadein_start();

                //BGMセット
                SndBgmPlay((int)BGM_NO.BGM_NO_RESULT);

                G_Result2.cond = (int)(RES2.RES2_FADEIN);
                break;
            //************** フェードイン中
            case RES2.RES2_FADEIN:
                // A fade status of 0 is taken as fade-in finished; a 30-frame pause follows.
                if (allfade_check() == 0)
                {
                    G_Result2.wait = 30;
                    G_Result2.cond = (int)(RES2.RES2_FADEINWT);
                }

                _UpdateResult2Parts();
                break;
            //************** フェードイン完了待ち
            case RES2.RES2_FADEINWT:
                // Because of the post-decrement, a wait of 30 leaves this state on the 31st call.
                // Parts are not redrawn on that frame.
                if (G_Result2.wait-- <= 0)
                {
                    ChgChrAtr(ref G_Result2.ctb[6], 8);
                    ChgChrAtr(ref G_Result2.ctb[12], 10);

                    G_Result2.cond = (int)(RES2.RES2_MAIN);
                }
                else
                    _UpdateResult2Parts();
                break;
            //************** メイン
            case RES2.RES2_MAIN:
                // Each unfinished side gains 2 per frame and is clamped to its final count. With
                // yuki_cnt 7 the display reads 2, 4, 6 and then 7, setting endf on the fourth
                // frame. A count of 0 finishes on the first frame.
                for(i = 0;i < 2;i++)
                {
                    if(G_Result2.endf[i] == 0)
                    {
                        G_Result2.ball[i] += 2;
                        if(G_Result2.ball[i] >= G_GameInfo.yuki_cnt[i])
                        {
                            G_Result2.ball[i] = G_GameInfo.yuki_cnt[i];
                            G_Result2.endf[i] = 1;
                        }

                        if(i == 0)
                            chr = G_Result2.ctb[7];
                        else
                            chr = G_Result2.ctb[13];

                        GetChrPos(ref chr, ref pos);

                        // While a side is still counting, its part (7 or 13) rises one pixel per
                        // frame.
                        pos.y--;

                        SetChrPos(ref chr, pos);

                        if(i == 0)
                            _Gmres2SetNum(3, G_Result2.ball[0], 300);
                        else
                            _Gmres2SetNum(9, G_Result2.ball[1], 508);
                    }
                }

                // This block runs only once both sides have finished, and it leaves the state at
                // once, so scoring happens a single time.
                if(G_Result2.endf[0] != 0 && G_Result2.endf[1] != 0)
                {
                    // The higher count gets the sound effect, a win increment, an updated win
                    // digit and parts 0 and 1 placed at its position. Parts 7 and 13 switch
                    // attributes to reflect the outcome.
                    if(G_GameInfo.yuki_cnt[0] > G_GameInfo.yuki_cnt[1])
                    {
                        SndSePlay((int)SE_NO.SE_NO_ITEMGET2);

                        game_cnt_win(0);
                        ChgChrAtr(ref G_Result2.ctb[2],G_Res2ObjTbl[2].atrno + game_get_win(0));

                        GetChrPos(ref G_Result2.ctb[7],ref pos);
                        SetChrPos(ref G_Result2.ctb[1],pos);
                        ChgChrAtr(ref G_Result2.ctb[1],6);

                        // Matches the table position of part 0, side 0's win-count area; the other
                        // branch uses 420,384, the position of part 8.
                        pos.x = 212;
                        pos.y = 384;
                        SetChrPos(ref G_Result2.ctb[0],pos);
                        ChgChrAtr(ref G_Result2.ctb[0],12);

                        ChgChrAtr(ref G_Result2.ctb[7],1);
                        ChgChrAtr(ref G_Result2.ctb[13],5);
                    }
                    else if(G_GameInfo.yuki_cnt[0] < G_GameInfo.yuki_cnt[1])
                    {
                        SndSePlay((int)SE_NO.SE_NO_ITEMGET2);

                        game_cnt_win(1);
                        ChgChrAtr(ref G_Result2.ctb[8],G_Res2ObjTbl[8].atrno + game_get_win(1));

                        GetChrPos(ref G_Result2.ctb[13],ref pos);
                        SetChrPos(ref G_Result2.ctb[1],pos);
                        ChgChrAtr(ref G_Result2.ctb[1],6);

                        pos.x = 420;
                        pos.y = 384;
                        SetChrPos(ref G_Result2.ctb[0],pos);
                        ChgChrAtr(ref G_Result2.ctb[0],12);

                        ChgChrAtr(ref G_Result2.ctb[7],2);
                        ChgChrAtr(ref G_Result2.ctb[13],4);
                    }
                    else
                    {
                        // A tie plays a different sound, calls no game_cnt_win and shows part 1 at
                        // the centre, 320,200.
                        SndSePlay((int)SE_NO.SE_NO_SYSCANCEL);

                        pos.x = 320;
                        pos.y = 200;
                        SetChrPos(ref G_Result2.ctb[1],pos);
                        ChgChrAtr(ref G_Result2.ctb[1],13);
                    }

                    // 15*60 = 900 frames before the screen moves on by itself.
                    G_Result2.wait = 15*60;
                    G_Result2.cond = (int)(RES2.RES2_WAIT);
                }

                _UpdateResult2Parts();
                break;
            //************** 待ち状態
            case RES2.RES2_WAIT:
                G_Result2.wait--;

                // A press from either pad, or the countdown reaching zero, ends the screen.
                if(PadChkKey(0, (int)BTN.ALL, 1) != 0 ||
                   PadChkKey(1, (int)BTN.ALL, 1) != 0 ||
                      G_Result2.wait <= 0)
                {
                    G_Result2.cond = (int)(RES2.RES2_FADEOUT);
                }

                _UpdateResult2Parts();
                break;
            //************** フェードアウト開始
            case RES2.RES2_FADEOUT:
                // This state lasts a single frame: it starts the fade-out and the BGM fade, then
                // polls for completion in RES2_END.
                allfade_set(0);
                allfadeout_start();

                //BGM停止
                SndBgmFadeStop();

                G_Result2.cond = (int)(RES2.RES2_END);
                break;
            //************** 終了処理
            case RES2.RES2_END:
                // Waits until the fade status reads 3, treated here as fade-out complete, before
                // anything is torn down.
                if (allfade_check() != 3)
                    break;

                bg_off(0);

                _ClrResult2UsePartsAll();

                // At stage 8 or later the loop counter advances and the story scene is chosen by
                // comparing wins: 5 for side 0 ahead, 6 for side 1 ahead, 7 for a tie. Earlier
                // stages go to game_stgplay_result.
                if(game_get_stage() >= 8)
                {
                    game_cnt_loop();
                    if(game_get_win(0) > game_get_win(1))
                        game_story_init(5);
                    else if(game_get_win(0) < game_get_win(1))
                        game_story_init(6);
                    else
                        game_story_init(7);
                }
                else
                    game_stgplay_result();

                break;
        }

        return;
    }
}
