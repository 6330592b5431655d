/*
 * Drives the game from start-up through the logos, title menu, options, stage select, idle ranking
 * and demo, test menu and stage play, by feeding input frame by frame through GameRun and checking
 * the static game state and the logged output. Each test starts with G_GameMode at 0 and, when
 * given, a temporary prefs file. Dispose puts back the test menu stage, the pause flag and the pad
 * states that tests change, since every test in the engine collection shares this static state.
 */
using System;
using System.IO;
using UnityEngine;
using XInputDotNetPure;
using Xunit;
using T = GlobalMembersGm_title;
using G = GlobalMembersGamemain;

// Start-up to the title as the host runs it. Game modes: 3 logo, 4 story, 5 title, 6 stage play,
// 12 ranking; title cond 9 menu, 14 stage select, 15-18 options.
[Collection("engine")]
public class TitleTests : IDisposable
{
	public void Dispose()
	{
		testmen.stage = 0;
		field.isPaused = false;
		Array.Clear(GamePad.States, 0, GamePad.States.Length);
	}

	// A mode left by the test before would end the first wait at once.
	static GameRun Start(string prefs = null, string scene = "field")
	{
		G.G_GameMode = 0;
		// The prefs text goes into a temporary file and GameRun gets its path; null leaves GameRun
		// to its own default.
		if (prefs != null) { string f = Path.GetTempFileName(); File.WriteAllText(f, prefs); prefs = f; }
		return new GameRun(scene, prefs);
	}

	[Fact]
	public void StartUpShowsTheLogosLoadsTheSaveAndPlaysTheTitleMusic()
	{
		using (Start("cfg.lifect=3\ngame.hiscore0=123456\n"))
		{
			bool logo = false;
			// The flag is ORed on every frame, so it records that mode 3 appeared at some point,
			// while the run ends only once mode 5 with cond 9 is reached, within 3000 frames.
			string o = GameRun.Output(() => GameRun.Run(0, 3000, () => (logo |= G.G_GameMode == 3) && G.G_GameMode == 5 && T.G_TtlCtrl.cond == 9));
			Assert.True(logo);
			Assert.Equal(5u, G.G_GameMode);
			Assert.Contains("Audio.Play BGM16_Intro", o);
			Assert.Equal(3, G.game_get_left());
			Assert.Equal(123456, GlobalMembersSavedata.save_gamedata.hiscore[0]);
			// The prefs give no second high score, so that entry keeps its value from
			// G_HighScoreBase.
			Assert.Equal(GlobalMembersGm_param.G_HighScoreBase[1], GlobalMembersSavedata.save_gamedata.hiscore[1]);
		}
	}

	[Fact]
	public void MenuCursorWrapsWithItsSoundAndOkChooses()
	{
		using (Start())
		{
			GameRun.ToTitleMenu();
			Assert.Contains("PlayOneShot SEBD_SE_0070", GameRun.Output(() => GameRun.Press("Vertical=1")));
			// From item 0, Vertical=1 gives cur_main 4, so this direction wraps; the -1 press
			// below wraps it back to 0.
			Assert.Equal(4, T.G_TtlCtrl.cur_main);
			GameRun.Press("Vertical=-1");
			Assert.Equal(0, T.G_TtlCtrl.cur_main);
			GameRun.Press("Vertical=1");
			// Submit on item 4 opens one of the option conditions, 15 to 18.
			GameRun.Press("Submit");
			Assert.InRange(T.G_TtlCtrl.cond, 15, 18);
		}
	}

	[Fact]
	public void OptionsOkSavesForTheNextStartAndCancelDrops()
	{
		// The first run is kept only for its Prefs path, which the second run below reads.
		GameRun first = Start();
		GameRun.ToTitleMenu();
		GameRun.Press("Vertical=1");
		GameRun.Press("Fire1");
		GameRun.Press("Horizontal=1");
		// Cancel drops the change just made, so vibration stays 0.
		GameRun.Press("Cancel");
		Assert.Equal(0, G.game_get_vib());
		GameRun.Run(5, 100, () => T.G_TtlCtrl.cond == 9);
		GameRun.Press("Fire1");
		// These changes end with Fire1, which keeps them and saves them to the prefs file.
		foreach (string s in new[] { "Horizontal=1", "Vertical=-1", "Horizontal=1", "Vertical=-1", "Horizontal=-1", "Fire1" }) GameRun.Press(s);
		GameRun.ToTitleMenu();
		using (new GameRun(prefs: first.Prefs))
		{
			// Reset as Start does, so the wait does not end at once on the mode left by the first
			// run.
			G.G_GameMode = 0;
			GameRun.ToTitleMenu();
			Assert.Equal(new[] { 1, 1 }, new[] { G.game_get_vib(), G.game_get_left() });
			Assert.Equal(LANG.JAPANESE, globals.lang);
			GameRun.Press("Vertical=1");
			GameRun.Press("Fire1");
			Assert.True(util.GetSpriteRenderSwitch(T.G_TtlCtrl.gomanSpr[(int)OPTION_LANG.JAPANESE]));
		}
	}

	[Fact]
	public void StageSelectAndHellModeOnceUnlocked()
	{
		using (Start("cfg.select=2\ncfg.hellmode=1\n"))
		{
			GameRun.ToTitleMenu();
			GameRun.Press("Fire1");
			GameRun.Press("Horizontal=1");
			GameRun.Press("Horizontal=1");
			Assert.Equal(14, T.G_TtlCtrl.cond);
			Assert.Equal(2, T.G_TtlCtrl.cur_stage);
			// With cfg.select=2 the next step after stage 2 lands on 8, which starts story mode 8
			// with loop 1.
			GameRun.Press("Horizontal=1");
			Assert.Equal(8, T.G_TtlCtrl.cur_stage);
			GameRun.Press("Fire1");
			GameRun.Run(5, 100);
			Assert.Equal(4u, G.G_GameMode);
			Assert.Equal(8, GlobalMembersGm_story.G_GmStory.mode);
			Assert.Equal(1, G.G_GameInfo.loop);
		}
	}

	[Fact]
	public void IdleTitleShowsRankingThenDemoAndAKeyReturns()
	{
		using (Start())
		{
			GameRun.ToTitleMenu();
			// Idling on the title leaves mode 5 after 1800 to 1830 frames, for the ranking with
			// name mode 3.
			Assert.InRange(GameRun.Run(5, 2000), 1800, 1830);
			Assert.Equal(3, GlobalMembersGm_name.G_NameCtrl.mode);
			GameRun.Run(12, 2000);
			Assert.Equal(4u, G.G_GameMode);
			Assert.Equal(0, GlobalMembersGm_story.G_GmStory.mode);
			GameRun.Run(4, 200);
			GameRun.Press("Fire3");
			GameRun.Run(4, 200);
			Assert.Equal(5u, G.G_GameMode);
		}
	}

	[Fact]
	public void TestMenuStageIsTheStageA1PStartPlays()
	{
		using (Start(scene: "testmen"))
		{
			// The frame between the clicks lets the stage click take effect; button "3" gives
			// stage index 2.
			GUI.Click("3");
			Engine.Frame();
			GUI.Click("START");
			GameRun.ToTitleMenu();
			GameRun.Press("Fire1");
			GameRun.Run(5, 100);
			Assert.Equal(6u, G.G_GameMode);
			Assert.Equal(2, G.G_GameInfo.stage);
		}
	}

	[Fact]
	public void SteamPersonaIsLoggedAndItsLanguageIsTheFirstStartsLanguage()
	{
		string prefs = HostRun.NewPrefs();
		Environment.SetEnvironmentVariable("STEAM_PERSONA", "Snowfield Fan");
		string o = HostRun.Run(prefs, "600\n", "", "japanese");
		// Cleared at once so that later runs do not see the persona.
		Environment.SetEnvironmentVariable("STEAM_PERSONA", null);
		File.Delete(prefs);
		Assert.Contains("Persona:Snowfield Fan", o);
		Assert.Contains("cur_lang = JAPANESE", o);
	}

	// The quake of a boss entry rumbles the pad; focus goes while the motor is on.
	[Fact]
	public void FocusLossStopsTheRumble()
	{
		using (Start())
		{
			GamePad.States[0].IsConnected = true;
			testmen.stage = 1;
			GameRun.ToTitleMenu();
			GameRun.Press("Fire1");
			GameRun.Run(0, 300, () => GlobalMembersGm_stgplay.G_stg_mode == 5);
			// Quake level 2 starts the rumble, which focus loss must then stop: the last pad line
			// has to be all zeros.
			G.game_earth_set(2);
			Assert.Contains("SetVibration One 0.", GameRun.Output(() => GameRun.Hold(5)));
			Engine.Focus(false);
			string o = GameRun.Output(() => GameRun.Hold(40));
			Assert.Equal("GamePad.SetVibration One 0 0", o.Substring(o.LastIndexOf("GamePad.")).Split('\n')[0].Trim());
		}
	}
}
