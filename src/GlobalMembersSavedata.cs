using System;

/// <summary>
/// Save data: config and save_gamedata are what the game reads and changes, save_sysdata is the
/// record saveload loads and saves; the get/set calls copy between the two.
/// </summary>
public static class GlobalMembersSavedata
{
	public static _SYS_CONFIG config = new _SYS_CONFIG();
	public static _SAVE_SYSDATA save_sysdata = new _SAVE_SYSDATA();
	public static _SAVE_GAMEDATA save_gamedata = new _SAVE_GAMEDATA();

	public static void savedata_init()
	{
		// The language set before game_init (from Steam) stays, and is the one a first load keeps.
		int lang = config.lang;
		config = new _SYS_CONFIG();
		config.lang = lang;
		save_sysdata = new _SAVE_SYSDATA();
		set_config(config);
		savedata_init2(save_sysdata.game);
		get_gamedata(0);
	}

	// The same defaults saveload.load_game falls back on.
	public static void savedata_init2(_SAVE_GAMEDATA game)
	{
		Array.Copy(GlobalMembersGm_param.G_HighScoreBase, game.hiscore, game.hiscore.Length);
		Array.Copy(GlobalMembersGm_param.G_HighScoreBaseName, game.score_name, game.score_name.Length);
		Array.Copy(GlobalMembersGm_param.G_TimeAtkBase, game.timeatk, game.timeatk.Length);
		game.tmatkop = 0;
		game.initflag = 0;
		Array.Clear(game.reserve, 0, game.reserve.Length);
	}

	public static void set_config_system()
	{
		config = util.DeepCopy(save_sysdata.cfg);
	}

	public static void set_config(_SYS_CONFIG cfg)
	{
		save_sysdata.cfg = util.DeepCopy(cfg);
	}

	// no: the save slot; the record holds one.
	public static void get_gamedata(int no)
	{
		save_gamedata = util.DeepCopy(save_sysdata.game);
	}

	public static void set_gamedata(int no)
	{
		save_sysdata.game = util.DeepCopy(save_gamedata);
	}
}
