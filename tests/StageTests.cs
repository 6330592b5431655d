/*
 * These tests play stage 0 and stage 7 through whole sequences with GameRun. They cover the boss
 * entry and defeat with pad rumble, the exit's results tally, the map and the next stage, the last
 * stage's ending and staff roll into the next loop, and the time-over enemy. Each test makes a
 * fresh GameRun. Dispose also puts a new state in pad 0, because GamePad.States is static and one
 * test marks it connected.
 */
using System;
using UnityEngine;
using XInputDotNetPure;
using Xunit;

// 1P stage play started the way the title does it (stage state, then game_stgplay_init), on the
// map of tools/mkdata.py: the player starts at x 960, the boss strip lies to the right, the exit
// to the left. Game modes: 4 story, 6 stage play, 8 results, 11 staff roll, 13 map.
[Collection("engine")]
public class StageTests : IDisposable
{
	readonly GameRun game = new GameRun();

	public void Dispose() { GamePad.States[0] = new GamePadState(); game.Dispose(); }


	static int Bgm { get { return GlobalMembersGm_sound.G_SndCtrl.now_play_bgm; } }

	// walks left or right until until() or the end of stage play
	static void Walk(int dir, Func<bool> until = null)
	{
		Input.SetAxis("Horizontal", dir);
		GameRun.Run(6, 1000, until);
		// Clearing all input here means the next Run or Hold starts with nothing held.
		Input.ClearAll();
	}

	[Fact]
	public void BossEntryFightAndDefeat()
	{
		// Pad 0 is marked connected for the vibration output checked at the end of this test.
		GamePad.States[0].IsConnected = true;
		GameRun.Stage(0);
		Walk(1, () => GlobalMembersGm_youki.G_YoukiCtrl.usect != 0);
		Assert.NotEqual(0, GlobalMembersGm_youki.G_YoukiCtrl.usect);	// the entry effect
		Assert.Equal(8, Bgm);
		GameRun.Run(6, 600, () => GlobalMembersGm_bossobj.G_BossObjCtrl.status == 4);
		Assert.Equal(9, Bgm);
		Assert.NotEqual(0, GlobalMembersGm_bossobj.G_BossObjCtrl.ctb_life.status & 1);
		string rumble = GameRun.Output(() =>
		{
			GameRun.Run(6, 1200, () => Bgm == 13, true);
			Assert.Equal(0, GlobalMembersGm_bossobj.G_BossObjCtrl.ctb.hpnow);
			Assert.Equal(1, GlobalMembersGamemain.G_GameInfo.earth_mode);
			GameRun.Run(6, 60);
		});
		// The last vibration call must come after one at 0.9 and must set both motors to 0 0, so
		// the rumble is turned off after the boss falls.
		int last = rumble.LastIndexOf("GamePad.SetVibration One ");
		Assert.True(rumble.IndexOf("GamePad.SetVibration One 0.9") < last);
		Assert.StartsWith("GamePad.SetVibration One 0 0", rumble.Substring(last));
	}

	[Fact]
	public void ExitTalliesResultsThenMapThenNextStage()
	{
		GameRun.Stage(0);
		GlobalMembersGamemain.G_GameInfo.yuki_cnt[0] = 12;
		GlobalMembersGamemain.G_GameInfo.dead[0] = 1;
		GlobalMembersGamemain.G_GameInfo.combo[0] = 50;
		GlobalMembersGamemain.G_RestInfo.yokicnt[0] = 10;
		Walk(-1);
		Assert.Equal(8u, GlobalMembersGamemain.G_GameMode);
		int time = GlobalMembersGamemain.G_GameInfo.time, score = GlobalMembersGm_sysobj.GetSysScore(0);
		GameRun.Run(8, 3000, null, true);
		Assert.Equal(13u, GlobalMembersGamemain.G_GameMode);
		// The bonus is 12 snow times 300, plus 300000, less 300 per 60 frames of time (integer
		// division), less 2000 for the one death, plus 50 combo times 600. For example, time 3000
		// gives 3600 + 300000 - 15000 - 2000 + 30000 = 316600.
		int bonus = 12 * 300 + 300000 - time / 60 * 300 - 2000 + 50 * 600;
		Assert.Equal(bonus, GlobalMembersGm_results.G_Result.bonus);
		Assert.Equal(score + bonus, GlobalMembersGm_sysobj.GetSysScore(0));
		// yukin follows yokicnt, which was set to 10 before walking out.
		Assert.Equal(10, GlobalMembersGm_results.G_Result.yukin);	// all butterflies: medal, time attack stage open
		Assert.Equal(1, GlobalMembersGamemain.game_get_taopen() & 1);
		// Mode 0 lets the run go through the map until the next stage's play reaches stg_mode 5.
		GameRun.Run(0, 3000, () => GlobalMembersGamemain.G_GameMode == 6 && GlobalMembersGm_stgplay.G_stg_mode == 5);
		Assert.Equal(1, GlobalMembersGamemain.G_GameInfo.stage);
		Assert.Equal(1, Bgm);
	}

	[Fact]
	public void LastStageLeadsToEndingStaffRollAndNextLoop()
	{
		GameRun.Stage(7);
		Walk(-1);
		GameRun.Run(0, 5000, () => GlobalMembersGamemain.G_GameMode == 4, true);
		Assert.Equal(3, GlobalMembersGm_story.G_GmStory.mode);
		// Clearing stage 7 moves the story to mode 3 and raises loop to 1.
		Assert.Equal(1, GlobalMembersGamemain.G_GameInfo.loop);
		GameRun.Run(0, 20000, () => GlobalMembersGamemain.G_GameMode == 11, true);
		GameRun.Run(11, 600, () => GlobalMembersGm_stuff.G_GmStuff.submode == 4);	// text shown
		GameRun.Hold(2, "Fire2");
		GameRun.Run(0, 20000, () => GlobalMembersGamemain.G_GameMode == 6 && GlobalMembersGm_stgplay.G_stg_mode == 5, true);
		Assert.Equal(0, GlobalMembersGamemain.G_GameInfo.stage);
		Assert.Equal(0, Bgm);
	}

	[Fact]
	public void TimeOverEnemyWarnsThenFires()
	{
		GameRun.Stage(0);
		// The warning is raised at 71700, ten frames after this start. The hit comes 300 to 315
		// frames later.
		GlobalMembersGm_tmene.G_TmEneCtrl.time = 71690;
		int hp = GlobalMembersGamemain.G_RestInfo.nowhp[0];
		GameRun.Run(6, 1000, () => GlobalMembersGm_tmene.G_TmEneCtrl.warn != 0);
		Assert.Equal(71700, GlobalMembersGm_tmene.G_TmEneCtrl.time);
		GameRun.Run(6, 1000, () => GlobalMembersGamemain.G_RestInfo.nowhp[0] < hp);
		Assert.InRange(GlobalMembersGm_tmene.G_TmEneCtrl.time, 72000, 72015);
	}
}
