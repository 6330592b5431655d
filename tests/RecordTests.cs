using System;
using System.IO;
using Xunit;
using static GlobalMembersGamemain;
using static GlobalMembersGm_stgplay;
using N = GlobalMembersGm_name;

// Records: the name entry after a game over, the save (GMODE_SAVE, game mode 14) and its reading
// back at the next start. Game modes: 5 title, 6 stage play, 12 name entry / ranking; name cond 7
// takes keys; stage-play modes 9 continue, 13 and 15 the hell-mode and stage-select notices.
[Collection("engine")]
public class RecordTests : IDisposable
{
	readonly GameRun game = new GameRun();

	public RecordTests() { GameRun.Run(0, 2000, () => G_GameMode == 5); }

	public void Dispose() { game.Dispose(); }

	// Both players walk into the standing enemy on their last life, then "continue? no".
	static void GameOver()
	{
		GameRun.Run(6, 3000, () => G_stg_mode == 5);
		GameRun.LoseLastLife();
		GameRun.Press("Horizontal=1");
		GameRun.Press("Fire1");
	}

	// Both 2P scores rank: player 1 enters first (letters, cancel, back-space, the jump to confirm),
	// then player 2, whose higher score pushes player 1's row down.
	[Fact]
	public void BothPlayersEnterNamesThatStandInTheRankingAndTheSave()
	{
		GameRun.Stage(1, 1);
		GlobalMembersGm_sysobj.AddSysScore(300000, 0);
		GlobalMembersGm_sysobj.AddSysScore(400000, 1);
		GameOver();
		GameRun.Run(0, 600, () => N.G_NameCtrl.cond == 7);
		Assert.Equal(2, N.G_NameCtrl.mode);
		// A, B, C; cancel drops C, back-space (12,2) drops B, then the key at (12,1) twice
		foreach (string k in new[] { "Fire1", "Horizontal=1", "Fire1", "Horizontal=1", "Fire1", "Cancel", "Horizontal=-1", "Fire1", "Vertical=1", "Fire1", "Fire1", "Fire1" }) GameRun.Press(k);
		GameRun.Run(12, 600, () => N.G_NameCtrl.play == 1 && N.G_NameCtrl.cond == 7);
		for (int i = 0; i < 4; i++) GameRun.Press("Fire1_2");
		GameRun.Run(0, 600, () => G_GameMode == 5);
		string prefs = File.ReadAllText(game.Prefs);
		Assert.Contains("game.hiscore3=400000", prefs);
		Assert.Contains("game.score_name32=94", prefs);
		Assert.Contains("game.hiscore4=300000", prefs);
		Assert.Contains("game.score_name40=94\ngame.score_name41=120\ngame.score_name42=120", prefs.Replace("\r", ""));
		GameRun.Run(0, 2500, () => G_GameMode == 12 && N.G_NameCtrl.cond == 7);	// the idle title shows the ranking
		Assert.Equal(3, N.G_NameCtrl.mode);
		Assert.Equal(new[] { 94, 120, 120 }, new int[] { N.G_NameCtrl.ctb[44].atrno, N.G_NameCtrl.ctb[45].atrno, N.G_NameCtrl.ctb[46].atrno });
	}

	// Run 1 starts on a file with records of earlier games and changes the options through the
	// menu; its save keeps the records, and run 2 reads everything back.
	[Fact]
	public void RecordsAndSettingsSurviveARestartOfTheHost()
	{
		string prefs = HostRun.NewPrefs();
		File.WriteAllText(prefs, "game.hiscore0=3000000\ngame.score_name00=99\ngame.timeatk000=1000\ngame.tmatkop=1\ncfg.select=3\n");
		string script = "600\n";
		foreach (string k in new[] { "Vertical=1", "Fire1", "Horizontal=1", "Vertical=-1", "Horizontal=1", "Vertical=-1", "Horizontal=-1", "Fire1" }) script += "2 " + k + "\n12\n";
		HostRun.Run(prefs, script + "100\n");
		string saved = File.ReadAllText(prefs);
		string o = HostRun.Run(prefs, "600\n");
		File.Delete(prefs);
		foreach (string s in new[] { "cfg.vibeoff=1", "cfg.lifect=1", "cfg.lang=0", "cfg.select=3", "game.hiscore0=3000000", "game.score_name00=99", "game.timeatk000=1000", "game.tmatkop=1" }) Assert.Contains(s, saved);
		Assert.Contains(">> CONF.vibeoff =1/1", o);
		Assert.Contains(">> CONF.select  =3/3", o);
		Assert.Contains(">> CONF.lifect  =1/1", o);
		Assert.Contains("cur_lang = JAPANESE", o);
	}

	// The ending after loop 1 unlocks hell mode and stage select 7 in its end checks; they are
	// written at the next game over, whose end checks show no notice, and not again after that.
	[Fact]
	public void LoopOneUnlocksAreSavedOnceAtTheNextGameOver()
	{
		game_stginfo_clear();
		G_GameInfo.play = G_GameInfo.mode = G_GameInfo.level = 0;
		G_GameInfo.loop = 1;
		GlobalMembersGm_story.game_story_init(3);
		GameRun.Run(0, 30000, () => G_GameMode == 6, true);
		Assert.Equal(new[] { 1, 7 }, new[] { game_get_hellmode(), game_get_stgselect() });
		Assert.DoesNotContain("cfg.hellmode", File.ReadAllText(game.Prefs));
		bool notice = false, save = false;
		Func<bool> watch = () => { notice |= G_stg_mode == 13 || G_stg_mode == 15; save |= G_GameMode == 14; return G_GameMode == 5; };
		GameOver();
		GameRun.Run(0, 2000, watch);
		Assert.True(save && !notice);
		Assert.Contains("cfg.hellmode=1\ncfg.lang=1\ncfg.lifect=0\ncfg.select=7", File.ReadAllText(game.Prefs).Replace("\r", ""));
		save = false;
		game_stgplay_init();
		GameOver();
		GameRun.Run(0, 2000, watch);
		Assert.False(save || notice);
	}
}
