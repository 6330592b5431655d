/*
 * Keeps the save/load screen state in static fields and runs two state machines, each advancing
 * one step per call. autoload_main loads the system save data at startup and hands over to the
 * title. game_clear_save writes the game back to save data after a clear, then returns to the
 * title. Most states only advance to the next one; several card-related states do nothing, so the
 * machine would stay in them. game_save_new_data_set prepares the work copy that the clear-save
 * path later passes to load_sys.
 */
using System.Diagnostics;

public static class GlobalMembersGm_saveload
{
	public static int gm_saveload_mode;
	public static int gm_saveload_fade;
	public static int svld_bg_mode;
	public static int svld_bg_fno;
	public static int svld_time;
	public static int gm_saveload_select;
	public static int gm_saveload_select_head;
	public static int gm_saveload_select_dir;
	public static int gm_saveload_cursor;
	public static int gm_load_from;
	public static int svld_up_timer;
	public static int svld_down_timer;
	public static int svld_left_timer;
	public static int svld_right_timer;
	public static int svld_cursor_idx;

	/// <summary>
	/// Resets the selection, cursor and direction timers to 0; svld_bg_fno starts at -1 while the
	/// other fields start at 0.
	/// </summary>
	public static void loadsave_init()
	{
		gm_saveload_mode = 0;
		gm_saveload_select = 0;
		gm_saveload_select_head = 0;
		gm_saveload_select_dir = 0;
		gm_saveload_cursor = 0;
		svld_bg_mode = 0;
		svld_bg_fno = -1;
		svld_up_timer = 0;
		svld_down_timer = 0;
		svld_left_timer = 0;
		svld_right_timer = 0;
		svld_cursor_idx = 0;
	}

	/// <summary>
	/// Enters autoload mode; autoload_main does the actual work on later calls.
	/// </summary>
	public static void autoload_init()
	{
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_MCHK;
		gm_saveload_mode = (int)ALDMODE.ALDMODE_INIT;
	}

	public static void autoload_main()
	{
        switch ((ALDMODE)gm_saveload_mode)
		{
		case ALDMODE.ALDMODE_INIT:
			gm_saveload_mode = (int)ALDMODE.ALDMODE_FADEIN;
			break;
		case ALDMODE.ALDMODE_FADEIN:
			gm_saveload_mode = (int)ALDMODE.ALDMODE_MCHK;
			break;
		case ALDMODE.ALDMODE_MCHK:
			gm_saveload_mode = (int)ALDMODE.ALDMODE_ALOAD;
			break;
		case ALDMODE.ALDMODE_NOCARD:
			break;
		case ALDMODE.ALDMODE_NOCARDSEL:
			break;
		case ALDMODE.ALDMODE_NOCARDRET:
			break;
		case ALDMODE.ALDMODE_CARDCHG:
			break;
		case ALDMODE.ALDMODE_CARDCHGSEL:
		// ALDMODE_CARDCHGSEL falls through into ALDMODE_ALOAD, so both states load the system data
		// into save_sysdata.
		case ALDMODE.ALDMODE_ALOAD:
			saveload.load_sys(GlobalMembersSavedata.save_sysdata);
			gm_saveload_mode = (int)ALDMODE.ALDMODE_ALOADSEL;
			break;
		// Applies the loaded config, logs each setting next to its saved value, and loads game
		// data slot 0 before the fade-out states.
		case ALDMODE.ALDMODE_ALOADSEL:
			GlobalMembersSavedata.set_config_system();
			UnityEngine.Debug.Log(">> LOAD CONF <<");
            UnityEngine.Debug.Log(">> CONF.vibeoff =" + GlobalMembersSavedata.config.vibeoff + "/" + GlobalMembersSavedata.save_sysdata.cfg.vibeoff);
            UnityEngine.Debug.Log(">> CONF.hellmode=" + GlobalMembersSavedata.config.hellmode + "/" + GlobalMembersSavedata.save_sysdata.cfg.hellmode);
            UnityEngine.Debug.Log(">> CONF.select  =" + GlobalMembersSavedata.config.select + "/" + GlobalMembersSavedata.save_sysdata.cfg.select);
            UnityEngine.Debug.Log(">> CONF.lifect  =" + GlobalMembersSavedata.config.lifect + "/" + GlobalMembersSavedata.save_sysdata.cfg.lifect);
            GlobalMembersSavedata.get_gamedata(0);
			gm_saveload_mode = (int)ALDMODE.ALDMODE_FADEOUTREQ;
			break;
		case ALDMODE.ALDMODE_FADEOUTREQ:
			gm_saveload_mode = (int)ALDMODE.ALDMODE_FADEOUT;
			break;
		// This state does not change gm_saveload_mode, so it calls game_title_init on every call
		// while it stays active.
		case ALDMODE.ALDMODE_FADEOUT:
			GlobalMembersGm_title.game_title_init();
			break;
		}
	}

	/// <summary>
	/// Resets the game part of save_sysdata and keeps a deep copy in work_save_sysdata. Later
	/// changes to save_sysdata therefore do not alter the copy that game_clear_save hands to
	/// load_sys.
	/// </summary>
	public static void game_save_new_data_set()
	{
		GlobalMembersSavedata.savedata_init2(GlobalMembersSavedata.save_sysdata.game);
		saveload.work_save_sysdata = util.DeepCopy<_SAVE_SYSDATA>(GlobalMembersSavedata.save_sysdata);
	}

	public static void game_clear_save_init()
	{
		gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_INIT;

		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_SAVE;
	}

	public static void game_clear_save()
	{
		switch ((CLRSVMODE)gm_saveload_mode)
		{
		case CLRSVMODE.CLRSVMODE_INIT:
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_MCHKFDIN;
			break;
		case CLRSVMODE.CLRSVMODE_MCHKFDIN:
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_MCHK;
			break;
		case CLRSVMODE.CLRSVMODE_MCHK:
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_MAIN;
			break;
		case CLRSVMODE.CLRSVMODE_MAIN:
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_MAINWAIT;
			break;
		case CLRSVMODE.CLRSVMODE_MAINWAIT:
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_SELMCHK2;
			break;
		case CLRSVMODE.CLRSVMODE_SELMCHK2:
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_SAVE;
			break;
		case CLRSVMODE.CLRSVMODE_FORMSEL:
			break;
		case CLRSVMODE.CLRSVMODE_FORM:
			break;
		case CLRSVMODE.CLRSVMODE_FORMCHK:
			break;
		case CLRSVMODE.CLRSVMODE_FORMCHK2:
			break;
		case CLRSVMODE.CLRSVMODE_FORMWAIT:
			break;
		case CLRSVMODE.CLRSVMODE_SAVE:
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_SAVE01;
			break;
		// Loads the work copy through load_sys, applies the current config and slot 0 game data,
		// then writes save_sysdata with save_sys, all in one step.
		case CLRSVMODE.CLRSVMODE_SAVE01:
			saveload.load_sys(saveload.work_save_sysdata);
			GlobalMembersSavedata.set_config(GlobalMembersSavedata.config);
			GlobalMembersSavedata.set_gamedata(0);
			saveload.save_sys(GlobalMembersSavedata.save_sysdata);
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_CREATEWAIT;
			break;
		case CLRSVMODE.CLRSVMODE_CREATE:
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_CREATEWAIT;
			break;
		case CLRSVMODE.CLRSVMODE_CREATEWAIT:
			gm_saveload_mode = (int)CLRSVMODE.CLRSVMODE_GAMESTART;
			break;
		case CLRSVMODE.CLRSVMODE_RETRY:
			break;
		case CLRSVMODE.CLRSVMODE_RETRY2:
			break;
		case CLRSVMODE.CLRSVMODE_RETRY3:
			break;
		case CLRSVMODE.CLRSVMODE_GAMESTART:
			GlobalMembersGm_title.game_title_init();
			break;
		}
	}
}
