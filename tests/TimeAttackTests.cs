using System;
using System.IO;
using UnityEngine;
using Xunit;
using static GlobalMembersGamemain;
using S = GlobalMembersGm_select;
using TA = GlobalMembersGm_timeplay;

// Time attack from the title on the data of tools/mkdata.py: the time-attack maps have no enemies
// and fit one screen, the boss strip right of the start (boss at x 1216), the exit left; story stages have five
// snowballs up and left of the start and ten butterflies below it. Game modes: 5 title, 6 stage
// play, 7 time attack, 10 stage board; time-attack cond 5 is the run.
[Collection("engine")]
public class TimeAttackTests : IDisposable
{
	GameRun game;
	static int[,,] Times { get { return GlobalMembersSavedata.save_gamedata.timeatk; } }

	public void Dispose() { game.Dispose(); }

	// title menu item 2 (1P) or 3 (2P), then the stage board
	static void Board(int item)
	{
		GameRun.ToTitleMenu();
		for (int i = 0; i < item; i++) GameRun.Press("Vertical=-1");
		GameRun.Press("Fire1");
		GameRun.Run(0, 1000, () => G_GameMode == 10 && S.G_select_mode == 5);
	}

	// OK on the board: the run starts
	static void Run()
	{
		GameRun.Press("Fire1");
		GameRun.Run(0, 1000, () => G_GameMode == 7 && TA.G_TimeAtk.cond == 5);
	}

	// walk right (both players) to the boss, shoot it down, then walk left through the exit
	static void BossAndExit()
	{
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Horizontal2", 1);
		GameRun.Run(7, 400, () => GlobalMembersGm_bossobj.G_BossObjCtrl.status == 4);
		GameRun.Hold(30, "Horizontal=1");
		GameRun.Run(7, 1500, () => GlobalMembersGm_bossobj.G_BossObjCtrl.ctb.hpnow == 0, true);
		GameRun.Run(7, 400);	// the time goes into the table 90 frames after the boss's end
		Input.SetAxis("Horizontal", -1);
		Input.SetAxis("Horizontal2", -1);
		GameRun.Run(7, 1000, () => TA.G_TimeAtk.cond != 5);
		Input.ClearAll();
	}

	[Fact]
	public void BoardRunBossTimeAllStagesAndCancelSaves()
	{
		string f = Path.GetTempFileName();
		File.WriteAllText(f, "game.tmatkop=5\n");	// stages 1 and 3 open
		game = new GameRun(prefs: f);
		Board(2);
		CHR_CTB[] ctb = S.g_sel_ctrl.ctb;	// panels 0..7, covers 70..77
		Assert.Equal(new[] { 1, 0, 1, 0, 1 }, new[] { ctb[0].status & 1, ctb[1].status & 1, ctb[2].status & 1, ctb[70].status & 1, ctb[71].status & 1 });
		GameRun.Press("Horizontal=1");	// over the closed stage 2
		Assert.Equal(2, S._GetCurToStage((int)S.g_sel_ctrl.cursor_pos.x, (int)S.g_sel_ctrl.cursor_pos.y));
		Run();
		Assert.Equal(new[] { 2, 150, 150, 25 }, new[] { G_GameInfo.stage, G_RestInfo.nowhp[0], G_RestInfo.maxhp[0], G_GameInfo.yuki_cnt[0] });
		BossAndExit();
		int time = G_GameInfo.time;
		Assert.Equal(new[] { time, 5579, 6120 }, new[] { Times[0, 2, 0], Times[0, 2, 1], Times[0, 2, 2] });
		GameRun.Run(0, 1000, () => G_GameMode == 10 && S.G_select_mode == 5);
		Assert.Equal(9, S.g_sel_ctrl.ctb[63].atrno);	// gold: under the first par time
		GameRun.Press("Cancel");
		GameRun.Run(0, 1000, () => G_GameMode == 5);
		Assert.Contains("game.timeatk020=" + time + "\n", File.ReadAllText(f));

		GlobalMembersSavedata.save_gamedata.tmatkop = 0xff;	// ALL opens with all eight
		Board(2);
		GameRun.Press("Vertical=1");	// from stage 1 up to ALL
		Run();
		Assert.Equal(new[] { 0, 240 }, new[] { G_GameInfo.stage, G_RestInfo.nowhp[0] });
		BossAndExit();
		GameRun.Run(7, 1000, () => TA.G_TimeAtk.cond == 5);
		Assert.Equal(new[] { 1, 240 }, new[] { G_GameInfo.stage, G_RestInfo.nowhp[0] });
	}

	[Fact]
	public void TwoPlayerRunRecordsInTheTwoPlayerTable()
	{
		string f = Path.GetTempFileName();
		File.WriteAllText(f, "game.tmatkop=1\n");
		game = new GameRun(prefs: f);
		Board(3);
		Run();
		Assert.Equal(new[] { 120, 120, 25, 25 }, new[] { G_RestInfo.nowhp[0], G_RestInfo.nowhp[1], G_GameInfo.yuki_cnt[0], G_GameInfo.yuki_cnt[1] });
		BossAndExit();
		Assert.Equal(G_GameInfo.time, Times[1, 0, 0]);
		Assert.Equal(1, game_saveflg_chk());
	}

	[Fact]
	public void TenButterfliesInAOnePlayerStageOpenItsTimeAttack()
	{
		game = new GameRun();
		GameRun.Stage(0);
		GameRun.Hold(20, "Vertical=1");
		GameRun.Hold(70, "Horizontal=-1");	// over the five snowballs
		GameRun.Hold(100, "Vertical=-1");	// down to the butterflies' row
		GameRun.Hold(1, "Horizontal=1");
		GameRun.Hold(5);
		GameRun.Hold(2, "Fire2");
		GameRun.Hold(60);
		Assert.Equal(10, G_RestInfo.yokicnt[0]);
		GameRun.Hold(60, "Vertical=1");
		Input.SetAxis("Horizontal", -1);
		GameRun.Run(6, 1000);	// to the exit
		Input.ClearAll();
		Assert.Equal(1, game_get_taopen());
		Assert.Equal(1, game_saveflg_chk());
		// the next save writes it: game over, continue no, name entry
		GameRun.Run(0, 5000, () => G_GameMode == 6 && GlobalMembersGm_stgplay.G_stg_mode == 5, true);
		GameRun.LoseLastLife();
		GameRun.Press("Horizontal=1");
		GameRun.Press("Fire1");
		GameRun.Run(0, 3000, () => G_GameMode == 5, true);
		Assert.Contains("game.tmatkop=1\n", File.ReadAllText(game.Prefs));
	}
}
