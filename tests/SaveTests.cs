using System;
using System.IO;
using UnityEngine;
using Xunit;

// Settings and scores go out through the save mode (GMODE_SAVE) and come back through the start-up
// load, with a fresh PlayerPrefs file read again between the two.
[Collection("engine")]
public class SaveTests : IDisposable
{
	readonly string file = Path.Combine(Path.GetTempPath(), "save_" + Guid.NewGuid().ToString("N") + ".txt");

	public SaveTests()
	{
		Engine.Reset();
		PlayerPrefs.FilePath = file;
		GlobalMembersGamemain.game_init();
	}

	public void Dispose()
	{
		File.Delete(file);
	}

	static void Save()
	{
		GlobalMembersGm_saveload.game_clear_save_init();
		for (int i = 0; i < 8; i++) GlobalMembersGm_saveload.game_clear_save();
		Assert.Equal((int)CLRSVMODE.CLRSVMODE_CREATEWAIT, GlobalMembersGm_saveload.gm_saveload_mode);
	}

	// A new start: Steam's language set before game_init, as field does, then the load.
	void Restart(OPTION_LANG steam)
	{
		PlayerPrefs.FilePath = file;
		GlobalMembersGamemain.game_set_lang(steam);
		GlobalMembersGamemain.game_init();
		GlobalMembersGm_saveload.autoload_init();
		for (int i = 0; i < 5; i++) GlobalMembersGm_saveload.autoload_main();
		Assert.Equal((int)ALDMODE.ALDMODE_FADEOUTREQ, GlobalMembersGm_saveload.gm_saveload_mode);
	}

	[Fact]
	public void FirstStartKeepsSteamLanguageAndDefaults()
	{
		Restart(OPTION_LANG.ENGLISH);
		Assert.Equal((int)OPTION_LANG.ENGLISH, GlobalMembersSavedata.config.lang);
		Assert.Equal(LANG.ENGLISH, globals.lang);
		Assert.Equal(GlobalMembersGm_param.G_HighScoreBase, GlobalMembersSavedata.save_gamedata.hiscore);
		Assert.Equal(GlobalMembersGm_param.G_TimeAtkBase, GlobalMembersSavedata.save_gamedata.timeatk);
	}

	[Fact]
	public void SettingsSurviveSaveAndLoad()
	{
		GlobalMembersGamemain.game_set_vib(1);
		GlobalMembersGamemain.game_set_left(3);
		GlobalMembersGamemain.game_set_lang(OPTION_LANG.JAPANESE);
		GlobalMembersGamemain.game_hellmode_on();
		GlobalMembersGamemain.game_stgselect_on(5);
		Save();
		Restart(OPTION_LANG.ENGLISH);
		_SYS_CONFIG cfg = GlobalMembersSavedata.config;
		Assert.Equal(new[] { 1, 1, 5, 3 }, new[] { cfg.vibeoff, cfg.hellmode, cfg.select, cfg.lifect });
		Assert.Equal((int)OPTION_LANG.JAPANESE, cfg.lang);
		Assert.Equal(LANG.JAPANESE, globals.lang);
	}

	[Fact]
	public void ScoresNamesTimesAndUnlocksSurviveSaveAndLoad()
	{
		_SAVE_GAMEDATA game = GlobalMembersSavedata.save_gamedata;
		game.hiscore[0] = 3000000;
		game.score_name[0, 1] = 94 + 5;
		game.timeatk[1, 8, 2] = 1234;
		GlobalMembersGamemain.game_taopen_on(3);
		Save();
		Restart(OPTION_LANG.ENGLISH);
		game = GlobalMembersSavedata.save_gamedata;
		Assert.Equal(3000000, game.hiscore[0]);
		Assert.Equal(GlobalMembersGm_param.G_HighScoreBase[1], game.hiscore[1]);
		Assert.Equal(99, game.score_name[0, 1]);
		Assert.Equal(1234, game.timeatk[1, 8, 2]);
		Assert.Equal(8, game.tmatkop);
	}
}
