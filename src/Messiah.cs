/*
 * Global fade and game-state helpers. The fade side keeps a mode and counter, picks a tint color,
 * and starts util.FadeIn/FadeOut with callbacks that reset the mode when the fade ends, so callers
 * can poll allfade_check. The game side allocates the per-player and per-run records in game_init,
 * then drives one frame per game_main call. Each frame it runs the screen-shake state, draws the
 * single system sprite, and dispatches on G_GameMode to the handler for the current screen. The
 * remaining methods are small accessors over G_GameInfo, G_RestInfo and the saved config, several
 * of which raise the save-update flag when a stored value changes.
 */
using UnityEngine;

public static class GlobalMembersFadedisp
{
    /// <summary>
    /// Fade state read by allfade_check: 0 idle, 1 fading in, 2 fading out, 3 faded out and holding
    /// until a fade-in or allfade_end.
    /// </summary>
    public static int g_fad_fademode;
    public static int g_fad_fadecnt;
    /// <summary>
    /// Tint used by every fade start below; it stays default until allfade_set assigns it.
    /// </summary>
    public static UnityEngine.Color g_fad_color;
    public static void spr_black_init()
    {
        g_fad_fademode = 0;
        g_fad_fadecnt = 0;
    }
    
    /// <summary>
    /// Marks the screen as already faded out (mode 3) without starting any util fade.
    /// </summary>
    public static void allfadein_black()
    {
        g_fad_fademode = 3;
        g_fad_fadecnt = 128;
    }
    
    public static void allfadein_start()
    {
        g_fad_fademode = 1;
        g_fad_fadecnt = g_fad_fadecnt = 16;
        // The duration argument works out to 256 / 16 / 60, about 0.267; the callback returns the
        // state to idle once the fade-in completes.
        util.FadeIn(256.0f / g_fad_fadecnt / 60.0f, g_fad_color, () => {
            g_fad_fadecnt = 0;
            g_fad_fademode = 0;
        }, true);
    }
    
    public static void allfadeout_start()
    {
        g_fad_fademode = 2;
        g_fad_fadecnt = 16;
        // Same duration as the fade-in; on completion the mode becomes 3 rather than 0, so
        // allfade_check stays nonzero while the screen is covered.
        util.FadeOut(256.0f / g_fad_fadecnt / 60.0f, g_fad_color, () => {
            g_fad_fademode = 3;
        }, true);
    }
    
    /// <summary>
    /// Drops straight to idle and calls FadeIn with a zero duration and an empty callback, so any
    /// cover is removed at once.
    /// </summary>
    public static void allfade_end()
    {
        g_fad_fademode = 0;
        g_fad_fadecnt = 0;
        util.FadeIn(0.0f, g_fad_color, () => {
        }, true);
    }
    
    public static int allfade_check()
    {
        return g_fad_fademode;
    }
    
    /// <summary>
    /// Only chooses the color for the next fade and starts nothing. Modes 1 to 4 give white, red,
    /// blue and green; any other value, including 0, gives black.
    /// </summary>
    public static void allfade_set(int mode)
    {
        switch(mode)
        {
            case 1:
                g_fad_color = Color.white;
                return;
    
            case 2:
                g_fad_color = Color.red;
                return;
    
            case 3:
                g_fad_color = Color.blue;
                return;
    
            case 4:
                g_fad_color = Color.green;
                return;
    
            default:
                g_fad_color = Color.black;
                return;
        }
    }
}

public static class GlobalMembersGamemain
{
    /// <summary>
    /// Selects which handler game_main runs each frame; it holds GMODE values stored as uint.
    /// </summary>
    public static uint G_GameMode;
    public static int G_SyncCnt;
    public static int G_YuuColorIX;
    public static string G_MainHeap;
    public static GAME_INFO G_GameInfo = new GAME_INFO();
    public static GAME_CONT G_ContInfo = new GAME_CONT();
    public static GAME_REST G_RestInfo = new GAME_REST();
    public static int G_RegInitMode;
    public static int G_RegFid;
    
    /// <summary>
    /// Each of the three record sets (G_GameInfo.cont_info.rest_info, G_ContInfo.rest_info and
    /// G_RestInfo) gets its own arrays with the same sizes: 2 per-player HP slots, 256 event
    /// states, 300 enemy and 512 map controls, 32 event counters and 8 per-stage counters. The
    /// accessors below index these arrays without checks, so they must exist before any of them
    /// runs.
    /// </summary>
    public static void game_init()
    {
        UnityEngine.Debug.Log("game_init:");
        G_GameMode = (uint)GMODE.GMODE_INIT;
        G_SyncCnt = 0;
        // G_GameInfo.cont_info is a separate new object from G_ContInfo, so the two do not share
        // arrays.
        G_GameInfo.cont_info = new GAME_CONT();
        G_GameInfo.cont_info.rest_info = new GAME_REST();
        G_GameInfo.cont_info.rest_info.maxhp = new int[2];
        G_GameInfo.cont_info.rest_info.maxhp_REQ = new int[2];
        G_GameInfo.cont_info.rest_info.nowhp = new int[2];
        G_GameInfo.cont_info.rest_info.nowhp_REQ = new int[2];
        G_GameInfo.cont_info.rest_info.eve_info = new GM_EVENT();
        G_GameInfo.cont_info.rest_info.eve_info.eve_sts = new GM_EVESTS[256];
        G_GameInfo.cont_info.rest_info.ene_info = new ENEOBJ_CTRL[300];
        // Each enemy slot is filled with a fresh ENEOBJ_CTRL rather than left at its array
        // default.
        for(int i = 0; i < G_GameInfo.cont_info.rest_info.ene_info.Length; i++) { G_GameInfo.cont_info.rest_info.ene_info[i] = new ENEOBJ_CTRL(); }
        G_GameInfo.cont_info.rest_info.map_info = new MAPOBJ_CTRL[512];
        for(int i = 0; i < G_GameInfo.cont_info.rest_info.map_info.Length; i++) { G_GameInfo.cont_info.rest_info.map_info[i] = new MAPOBJ_CTRL(); }
        G_GameInfo.cont_info.rest_info.gamecnt = new int[32];
        G_GameInfo.cont_info.rest_info.yokicnt = new int[8];
        G_ContInfo.rest_info = new GAME_REST();
        G_ContInfo.rest_info.maxhp = new int[2];
        G_ContInfo.rest_info.maxhp_REQ = new int[2];
        G_ContInfo.rest_info.nowhp = new int[2];
        G_ContInfo.rest_info.nowhp_REQ = new int[2];
        G_ContInfo.rest_info.eve_info = new GM_EVENT();
        G_ContInfo.rest_info.ene_info = new ENEOBJ_CTRL[300];
        G_ContInfo.rest_info.eve_info.eve_sts = new GM_EVESTS[256];
        for(int i = 0; i < G_ContInfo.rest_info.ene_info.Length; i++) { G_ContInfo.rest_info.ene_info[i] = new ENEOBJ_CTRL(); }
        G_ContInfo.rest_info.map_info = new MAPOBJ_CTRL[512];
        for(int i = 0; i < G_ContInfo.rest_info.map_info.Length; i++) { G_ContInfo.rest_info.map_info[i] = new MAPOBJ_CTRL(); }
        G_ContInfo.rest_info.gamecnt = new int[32];
        G_ContInfo.rest_info.yokicnt = new int[8];
        // Arrays of length 2 are per player, indexed 0 and 1 like the ChkPlayerActive calls below.
        G_GameInfo.score = new int[2];
        G_GameInfo.score_REQ = new int[2];
        G_GameInfo.retry = new int[2];
        G_GameInfo.retry_REQ = new int[2];
        G_GameInfo.killct = new int[2];
        G_GameInfo.dead = new int[2];
        G_GameInfo.combo = new int[2];
        G_GameInfo.win = new int[2];
        G_GameInfo.retry_upcnt = new int[2];
        G_GameInfo.yuki_cnt = new int[2];
        G_GameInfo.sys_grpix = 0;
        G_GameInfo.kon_grpix = 80;
        G_GameInfo.sayo_grpix = new int[] { 78, 79 };
        G_GameInfo.ShotType = new int[2];
        G_GameInfo.ShotPower = new int[2, 5];
        G_GameInfo.earth_tm = new int[2];
        G_GameInfo.sys_cctb = new CHR_CTB[1];
        for(int i = 0; i < G_GameInfo.sys_cctb.Length; i++) { G_GameInfo.sys_cctb[i] = new CHR_CTB(); }
        G_RestInfo.maxhp = new int[2];
        G_RestInfo.maxhp_REQ = new int[2];
        G_RestInfo.nowhp = new int[2];
        G_RestInfo.nowhp_REQ = new int[2];
        G_RestInfo.eve_info = new GM_EVENT();
        G_RestInfo.eve_info.eve_sts = new GM_EVESTS[256];
        G_RestInfo.ene_info = new ENEOBJ_CTRL[300];
        for(int i = 0; i < G_RestInfo.ene_info.Length; i++) { G_RestInfo.ene_info[i] = new ENEOBJ_CTRL(); }
        G_RestInfo.map_info = new MAPOBJ_CTRL[512];
        for(int i = 0; i < G_RestInfo.map_info.Length; i++) { G_RestInfo.map_info[i] = new MAPOBJ_CTRL(); }
        G_RestInfo.gamecnt = new int[32];
        G_RestInfo.yokicnt = new int[8];
        // Save/load setup runs last, after every record it might touch has been allocated.
        GlobalMembersGm_saveload.loadsave_init();
        GlobalMembersSavedata.savedata_init();
    }
    
    /// <summary>
    /// Puts the machine into GMODE_REGINIT, so game_reginit_main runs on the following game_main
    /// calls.
    /// </summary>
    public static void game_reg_init()
    {
        G_GameMode = (uint)GMODE.GMODE_REGINIT;
        G_RegInitMode = 0;
    }
    
    public static void game_reginit_main()
    {
        GlobalMembersGm_saveload.autoload_init();
    }
    
    /// <summary>
    /// Types 0, 1 and 2 start a shake lasting 10, 20 or 30 frames. Every type pulses motor 1 at 20
    /// on each active pad, and types 1 and 2 also drive motor 2 at 100 or 255. Any other type
    /// changes nothing.
    /// </summary>
    public static void game_earth_set(int type)
    {
        if(type == 0)
        {
            G_GameInfo.earth_mode = 1;
            G_GameInfo.earth_type = 0;
            G_GameInfo.earth_time = 10;
            if(GlobalMembersGm_sayo.ChkPlayerActive(0) != 0)
            {
                GlobalMembersPadctrl.PadSetVibON(0, 1, 20);
            }
            if(GlobalMembersGm_sayo.ChkPlayerActive(1) != 0)
            {
                GlobalMembersPadctrl.PadSetVibON(1, 1, 20);
            }
        }
        else
        {
            if(type == 1)
            {
                G_GameInfo.earth_mode = 1;
                G_GameInfo.earth_type = 1;
                G_GameInfo.earth_time = 20;
                if(GlobalMembersGm_sayo.ChkPlayerActive(0) != 0)
                {
                    GlobalMembersPadctrl.PadSetVibON(0, 1, 20);
                    GlobalMembersPadctrl.PadSetVibON(0, 2, 100);
                }
                if(GlobalMembersGm_sayo.ChkPlayerActive(1) != 0)
                {
                    GlobalMembersPadctrl.PadSetVibON(1, 1, 20);
                    GlobalMembersPadctrl.PadSetVibON(1, 2, 100);
                }
            }
            else
            {
                if(type == 2)
                {
                    G_GameInfo.earth_mode = 1;
                    G_GameInfo.earth_type = 2;
                    G_GameInfo.earth_time = 30;
                    if(GlobalMembersGm_sayo.ChkPlayerActive(0) != 0)
                    {
                        GlobalMembersPadctrl.PadSetVibON(0, 1, 20);
                        GlobalMembersPadctrl.PadSetVibON(0, 2, 255);
                    }
                    if(GlobalMembersGm_sayo.ChkPlayerActive(1) != 0)
                    {
                        GlobalMembersPadctrl.PadSetVibON(1, 1, 20);
                        GlobalMembersPadctrl.PadSetVibON(1, 2, 255);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// While a shake is in mode 1, switches it to type 2, the widest random offset, and leaves the
    /// remaining time and mode unchanged; in any other mode it does nothing.
    /// </summary>
    public static void game_earth_cancel()
    {
        if(G_GameInfo.earth_mode == 1)
        {
            G_GameInfo.earth_type = 2;
        }
    }
    
    public static int game_earth_check()
    {
        return G_GameInfo.earth_mode;
    }
    
    /// <summary>
    /// Advanced once per frame from game_main.
    /// </summary>
    public static void game_earth_main()
    {
        switch((GM_EARTH_MODE)G_GameInfo.earth_mode)
        {
            // Turns off both motors on both pads and zeroes the offsets, then calls SetSysWallPos
            // so the walls go back to their unshifted position.
            case GM_EARTH_MODE.GM_EARTH_MODECANCEL:
                GlobalMembersPadctrl.PadSetVibOFF(0, 1);
                GlobalMembersPadctrl.PadSetVibOFF(0, 2);
                GlobalMembersPadctrl.PadSetVibOFF(1, 1);
                GlobalMembersPadctrl.PadSetVibOFF(1, 2);
                G_GameInfo.earth_mode = 0;
                G_GameInfo.earth_type = 0;
                G_GameInfo.earth_gul = 0;
                G_GameInfo.earth_gulmap = 0;
                GlobalMembersGm_sysobj.SetSysWallPos();
                break;
    
            case GM_EARTH_MODE.GM_EARTH_MODEACTIVE:
                // Post-decrement: time holds the value before the decrement. With earth_time 10,
                // frames seeing 10 down to 1 shake, and the eleventh frame sees 0 and moves the
                // mode to 2, leaving earth_time at -1.
                int time = G_GameInfo.earth_time--;
                if(time <= 0)
                {
                    G_GameInfo.earth_mode = 2;
                    break;
                }
                if(G_GameInfo.earth_type == 0)
                {
                    // The map offset is twice a random value and the other offset is its negative;
                    // a roll of 1 gives earth_gulmap 2 and earth_gul -2. Types 1 and 2 widen the
                    // random range.
                    G_GameInfo.earth_gulmap = util.GetRandInt(0, 1) * 2;
                    G_GameInfo.earth_gul = G_GameInfo.earth_gulmap * -1;
                }
                else
                {
                    if(G_GameInfo.earth_type == 1)
                    {
                        G_GameInfo.earth_gulmap = util.GetRandInt(0, 2) * 2;
                        G_GameInfo.earth_gul = G_GameInfo.earth_gulmap * -1;
                    }
                    else
                    {
                        if(G_GameInfo.earth_type == 2)
                        {
                            G_GameInfo.earth_gulmap = util.GetRandInt(0, 3) * 2;
                            G_GameInfo.earth_gul = G_GameInfo.earth_gulmap * -1;
                        }
                    }
                }
                // Applies the new offsets to the walls each active frame.
                GlobalMembersGm_sysobj.SetSysWallPos();
                break;
    
            case GM_EARTH_MODE.GM_EARTH_MODEWAIT:
            default:
                break;
        }
    }
    
    /// <summary>
    /// Stops vibration and any running shake, then sets up system sprite slot 0 from the system
    /// graphics group with fixed attribute, position, layer and local values.
    /// </summary>
    public static void SetSysNowloadON()
    {
        CHR_CTB_SETPARA a = new CHR_CTB_SETPARA();
        GlobalMembersPadctrl.PadSetVibOFF(0, 1);
        GlobalMembersPadctrl.PadSetVibOFF(0, 2);
        GlobalMembersPadctrl.PadSetVibOFF(1, 1);
        GlobalMembersPadctrl.PadSetVibOFF(1, 2);
        game_earth_cancel();
        a.grpno = (short)G_GameInfo.sys_grpix;
        a.atrno = 66;
        a.dx = 480;
        a.dy = 384;
        a.layer = 1550;
        a.local = 1048576;
        GlobalMembersChrctrl.InitChrCtrl(ref a, ref G_GameInfo.sys_cctb[0]);
        // Bit 0 of sys_cctb_disp lets game_sysspr_main draw slot 0.
        G_GameInfo.sys_cctb_disp |= 1;
    }
    
    /// <summary>
    /// Deletes slot 0 and clears its display bit so game_sysspr_main no longer draws it.
    /// </summary>
    public static void SetSysNowloadOFF()
    {
        GlobalMembersChrctrl.DelChrCtrl(ref G_GameInfo.sys_cctb[0]);
        if((G_GameInfo.sys_cctb_disp & 1) != 0)
        {
            uint b = 1;
            G_GameInfo.sys_cctb_disp &= ~b;
        }
    }
    
    /// <summary>
    /// Runs the animation steps, resets the position and draws each system sprite whose bit is set
    /// in sys_cctb_disp; the loop covers only slot 0, matching the one-element sys_cctb.
    /// </summary>
    public static void game_sysspr_main()
    {
        CHR_CTB a = new CHR_CTB();
        uint c = G_GameInfo.sys_cctb_disp;
        for(int b = 0; b < 1; b++)
        {
            a = G_GameInfo.sys_cctb[b];
            if((c & (1 << b)) != 0)
            {
                GlobalMembersChrctrl.ChrAnimeExec12(ref a, null);
                GlobalMembersChrctrl.ChrAnimeExec3(ref a, null);
                GlobalMembersChrctrl.ChrAnimeResetPos(ref a);
                sprctb.SprDraw(ref a);
            }
        }
    }
    
    /// <summary>
    /// The status bits are 2 for event, 4 for boss and 8 for group. Each chk method returns the
    /// masked bit itself, such as 4 rather than 1, so callers test it against zero.
    /// </summary>
    public static void game_status_eventon()
    {
        G_GameInfo.status |= 2;
    }
    
    public static void game_status_eventoff()
    {
        G_GameInfo.status &= ~2;
    }
    
    public static int game_status_eventchk()
    {
        return G_GameInfo.status & 2;
    }
    
    public static void game_status_bosson()
    {
        G_GameInfo.status |= 4;
    }
    
    public static void game_status_bossoff()
    {
        G_GameInfo.status &= ~4;
    }
    
    public static int game_status_bosschk()
    {
        return G_GameInfo.status & 4;
    }
    
    public static void game_status_groupon()
    {
        G_GameInfo.status |= 8;
    }
    
    public static void game_status_groupoff()
    {
        G_GameInfo.status &= ~8;
    }
    
    public static int game_status_groupchk()
    {
        return G_GameInfo.status & 8;
    }
    
    /// <summary>
    /// Tests bit flg of gameflg and returns the masked value, nonzero when the flag is set. C#
    /// masks an int shift count to five bits, so flg 32 addresses the same bit as flg 0.
    /// </summary>
    public static int game_chk_eventflg(int flg)
    {
        int a = (int)(G_RestInfo.gameflg & (1 << flg));
        return a;
    }
    
    public static void game_set_eventflg(int flg)
    {
        G_RestInfo.gameflg |= (uint)(1 << flg);
    }
    
    public static void game_clr_eventflg(int flg)
    {
        G_RestInfo.gameflg &= (uint)~(1 << flg);
    }
    
    /// <summary>
    /// The gamecnt helpers index a 32-entry array; an index outside 0 to 31 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static void game_inc_eventcnt(int cntix)
    {
        G_RestInfo.gamecnt[cntix]++;
    }
    
    public static void game_dec_eventcnt(int cntix)
    {
        G_RestInfo.gamecnt[cntix]--;
    }
    
    public static void game_add_eventcnt(int cntix, int val)
    {
        G_RestInfo.gamecnt[cntix] += val;
    }
    
    public static void game_sub_eventcnt(int cntix, int val)
    {
        G_RestInfo.gamecnt[cntix] -= val;
    }
    
    public static void game_set_eventcnt(int cntix, int val)
    {
        G_RestInfo.gamecnt[cntix] = val;
    }
    
    /// <summary>
    /// Combines two counters in place: dstix is updated from the current value of srcix, and srcix
    /// itself is not changed.
    /// </summary>
    public static void game_add_eventcnt2(int dstix, int srcix)
    {
        G_RestInfo.gamecnt[dstix] += G_RestInfo.gamecnt[srcix];
    }
    
    public static void game_sub_eventcnt2(int dstix, int srcix)
    {
        G_RestInfo.gamecnt[dstix] -= G_RestInfo.gamecnt[srcix];
    }
    
    public static void game_set_eventcnt2(int dstix, int srcix)
    {
        G_RestInfo.gamecnt[dstix] = G_RestInfo.gamecnt[srcix];
    }
    
    public static int game_get_eventcnt(int cntix)
    {
        return G_RestInfo.gamecnt[cntix];
    }
    
    public static int game_get_mode()
    {
        return G_GameInfo.mode;
    }
    
    public static int game_get_level()
    {
        return G_GameInfo.level;
    }
    
    public static int game_get_play()
    {
        return G_GameInfo.play;
    }
    
    public static void game_set_play(int play)
    {
        G_GameInfo.play = play;
    }
    
    public static int game_get_stage()
    {
        return G_GameInfo.stage;
    }
    
    public static void game_set_stage(int stage)
    {
        G_GameInfo.stage = stage;
    }
    
    /// <summary>
    /// Counts into the slot for the current stage, so G_GameInfo.stage must be within the 8 yokicnt
    /// slots.
    /// </summary>
    public static void game_cnt_youki()
    {
        G_RestInfo.yokicnt[G_GameInfo.stage]++;
    }
    
    public static void game_clr_youki(int stgno)
    {
        G_RestInfo.yokicnt[stgno] = 0;
    }
    
    /// <summary>
    /// Caps the reported count at 10 while the stored count keeps rising; a stored 14 reads as 10.
    /// </summary>
    public static int game_get_youki(int stgno)
    {
        int a;
        if((a = G_RestInfo.yokicnt[stgno]) > 10)
        {
            a = 10;
        }
        return a;
    }
    
    public static void game_cnt_dead(int play)
    {
        G_GameInfo.dead[play]++;
    }
    
    public static void game_clr_dead(int play)
    {
        G_GameInfo.dead[play] = 0;
    }
    
    public static int game_get_dead(int play)
    {
        return G_GameInfo.dead[play];
    }
    
    /// <summary>
    /// Keeps the best combo, not a running total: after a 5, a later call with 3 leaves 5.
    /// </summary>
    public static void game_cnt_combo(int play, int combo)
    {
        if(G_GameInfo.combo[play] < combo)
        {
            G_GameInfo.combo[play] = combo;
        }
    }
    
    public static void game_clr_combo(int play)
    {
        G_GameInfo.combo[play] = 0;
    }
    
    public static int game_get_combo(int play)
    {
        return G_GameInfo.combo[play];
    }
    
    public static void game_cnt_win(int play)
    {
        G_GameInfo.win[play]++;
    }
    
    public static void game_clr_win(int play)
    {
        G_GameInfo.win[play] = 0;
    }
    
    public static int game_get_win(int play)
    {
        return G_GameInfo.win[play];
    }
    
    public static void game_cnt_loop()
    {
        G_GameInfo.loop++;
    }
    
    public static void game_clr_loop()
    {
        G_GameInfo.loop = 0;
    }
    
    public static int game_get_loop()
    {
        return G_GameInfo.loop;
    }
    
    public static int game_get_vib()
    {
        return GlobalMembersSavedata.config.vibeoff;
    }
    
    public static void game_set_vib(int vib)
    {
        GlobalMembersSavedata.config.vibeoff = vib;
    }
    
    public static int game_get_left()
    {
        return GlobalMembersSavedata.config.lifect;
    }
    
    public static void game_set_left(int left)
    {
        GlobalMembersSavedata.config.lifect = left;
    }
    
    /// <summary>
    /// Reading the language also pushes the stored value into globals.SetLang, so the active
    /// language follows the saved config.
    /// </summary>
    public static OPTION_LANG game_get_lang()
    {
        globals.SetLang((OPTION_LANG)GlobalMembersSavedata.config.lang);
        return (OPTION_LANG)GlobalMembersSavedata.config.lang;
    }
    
    public static void game_set_lang(OPTION_LANG lang)
    {
        GlobalMembersSavedata.config.lang = (int)lang;
        globals.SetLang(lang);
    }
    
    public static int game_get_hellmode()
    {
        return GlobalMembersSavedata.config.hellmode;
    }
    
    /// <summary>
    /// Raises the save flag only on the first switch from 0 to 1; repeated calls do not mark the
    /// save dirty again.
    /// </summary>
    public static void game_hellmode_on()
    {
        if(GlobalMembersSavedata.config.hellmode == 0)
        {
            game_saveflg_on();
            GlobalMembersSavedata.config.hellmode = 1;
        }
    }
    
    public static int game_get_stgselect()
    {
        return GlobalMembersSavedata.config.select;
    }
    
    /// <summary>
    /// Marks the save dirty only when the selected stage actually changes.
    /// </summary>
    public static void game_stgselect_on(int stg)
    {
        if(GlobalMembersSavedata.config.select != stg)
        {
            game_saveflg_on();
            GlobalMembersSavedata.config.select = stg;
        }
    }
    
    public static int game_get_taopen()
    {
        int a = GlobalMembersSavedata.save_gamedata.tmatkop;
        return a;
    }
    
    /// <summary>
    /// Each stage has one bit in the byte tmatkop; the save flag is raised only when that bit was
    /// clear beforehand.
    /// </summary>
    public static void game_taopen_on(int stgno)
    {
        if((GlobalMembersSavedata.save_gamedata.tmatkop & (1 << stgno)) == 0)
        {
            game_saveflg_on();
            GlobalMembersSavedata.save_gamedata.tmatkop |= (byte)(1 << stgno);
        }
    }
    
    public static void game_inc_killct(int play)
    {
        G_GameInfo.killct[play]++;
    }
    
    public static void game_clr_killct(int play)
    {
        G_GameInfo.killct[play] = 0;
    }
    
    public static int game_get_killct(int play)
    {
        return G_GameInfo.killct[play];
    }
    
    /// <summary>
    /// Counts up once per call and clamps at 215999; once there, the value stays put.
    /// </summary>
    public static void game_inc_playtime()
    {
        G_GameInfo.time++;
        if(G_GameInfo.time >= 215999)
        {
            G_GameInfo.time = 215999;
        }
    }
    
    public static void game_clr_playtime()
    {
        G_GameInfo.time = 0;
    }
    
    public static int game_get_playtime()
    {
        return G_GameInfo.time;
    }
    
    /// <summary>
    /// save_update is the dirty flag that the setters above raise whenever a saved value changes.
    /// </summary>
    public static void game_saveflg_on()
    {
        G_GameInfo.save_update = 1;
    }
    
    public static void game_saveflg_off()
    {
        G_GameInfo.save_update = 0;
    }
    
    public static int game_saveflg_chk()
    {
        return G_GameInfo.save_update;
    }
    
    public static void game_bgmsts_set(int sts)
    {
        G_GameInfo.bgminfo = (short)sts;
    }
    
    public static int game_bgmsts_get()
    {
        return G_GameInfo.bgminfo;
    }
    
    /// <summary>
    /// Starts a 120-count wait that game_bgmwait_update counts down to 0 and never below.
    /// </summary>
    public static void game_bgmwait_set()
    {
        G_GameInfo.bgmwait = 120;
    }
    
    public static int game_bgmwait_get()
    {
        return G_GameInfo.bgmwait;
    }
    
    public static void game_bgmwait_update()
    {
        if(G_GameInfo.bgmwait > 0) { G_GameInfo.bgmwait--; }
    }
    
    /// <summary>
    /// One frame. The shake update, the clear of gamestr slot 0 and the system sprite draw run
    /// before the mode switch, so shaking and the loading sprite work in every mode.
    /// </summary>
    public static void game_main()
    {
        game_earth_main();
        gamestr.Clear(0);
        game_sysspr_main();
        switch((GMODE)G_GameMode)
        {
            case GMODE.GMODE_INIT:
                // From GMODE_INIT the machine goes to the logo when globals.sf_logo is set, and
                // otherwise straight to GMODE_REGINIT.
                if(globals.sf_logo)
                {
                    GlobalMembersGm_logo.game_logo_init();
                }
                else
                {
                    game_reg_init();
                }
                break;
    
            case GMODE.GMODE_LOGO:
                GlobalMembersGm_logo.game_logo();
                break;
    
            case GMODE.GMODE_REGINIT:
                game_reginit_main();
                break;
    
            case GMODE.GMODE_MCHK:
                GlobalMembersGm_saveload.autoload_main();
                break;
    
            case GMODE.GMODE_STORY:
                GlobalMembersGm_story.game_story();
                break;
    
            case GMODE.GMODE_TITLE:
                GlobalMembersGm_title.game_title();
                break;
    
            case GMODE.GMODE_STGPLAY:
                GlobalMembersGm_stgplay.game_stgplay();
                break;
    
            case GMODE.GMODE_TIMEPLAY:
                GlobalMembersGm_timeplay.game_timeplay();
                break;
    
            case GMODE.GMODE_RESULTS:
                GlobalMembersGm_results.game_results_main();
                break;
    
            case GMODE.GMODE_RESULT2:
                GlobalMembersGm_result2.game_result2_main();
                break;
    
            case GMODE.GMODE_SELECT:
                GlobalMembersGm_select.game_select_main();
                break;
    
            case GMODE.GMODE_STUFF:
                GlobalMembersGm_stuff.game_stuff_main();
                break;
    
            case GMODE.GMODE_NAME:
                GlobalMembersGm_name.game_name_main();
                break;
    
            case GMODE.GMODE_ADV:
                GlobalMembersGm_adv.game_adv_main();
                break;
    
            case GMODE.GMODE_SAVE:
                GlobalMembersGm_saveload.game_clear_save();
                break;
    
            // Modes not listed do nothing this frame.
            default:
                break;
        }
    }
}
