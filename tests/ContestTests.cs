using System;
using UnityEngine;
using Xunit;
using static GlobalMembersGamemain;
using static GlobalMembersGm_stgplay;

// The 2P contest from the title on the data of tools/mkdata.py: player 1 starts at (928,672),
// player 2 at (992,672), five snowballs lie in a row at y 600..616, x 736..880, the exit strip at
// x 640..704, a standing enemy at (1120,784). Game modes: 4 story, 6 stage play, 9 2P result.
[Collection("engine")]
public class ContestTests : IDisposable
{
	readonly GameRun game = new GameRun();

	public void Dispose() { game.Dispose(); }

	static _VECTOR_2D Pos(int p) { return GlobalMembersGm_sayo.G_Sayo[p].sayoctb.sctb[0].disp_pos; }

	static void H(int frames, params string[] inputs) { GameRun.Hold(frames, inputs); }

	// walks to the exit with the axis held, then waits for the 2P result's count
	static void ToResult(string axis)
	{
		Input.SetAxis(axis, -1);
		GameRun.Run(6, 1000);
		Input.ClearAll();
		GameRun.Run(9, 600, () => GlobalMembersGm_result2.G_Result2.cond == 6);	// RES2_WAIT
	}

	[Fact]
	public void ContestFromTitleResultsRevivalAndDrawEnding()
	{
		GameRun.ToTitleMenu();
		H(2, "Vertical=-1");	// "2P start"
		H(10);
		H(2, "Fire1");
		GameRun.Run(5, 300);
		Assert.Equal(2, GlobalMembersGm_story.G_GmStory.mode);	// OP2
		GameRun.Run(4, 20000, null, true);
		GameRun.Run(6, 600, () => G_stg_mode == 5);
		Assert.Equal(0, G_GameInfo.stage);
		H(20, "Vertical=1");
		H(60, "Horizontal=-1");	// player 1 along the snowballs
		float x1 = Pos(0).x, x2 = Pos(1).x;
		H(20, "Horizontal2=1", "Vertical2=-1");
		Assert.Equal(x1, Pos(0).x);
		Assert.True(Pos(1).x > x2);
		H(2, "Start_2");
		x2 = Pos(1).x;
		H(20, "Horizontal2=1");
		Assert.Equal(x2, Pos(1).x);	// paused
		H(2, "Start");
		H(60, "Horizontal2=1", "Vertical2=-1");
		H(60);
		Assert.InRange(G_GmStg.screen.x + 320 - (Pos(0).x + Pos(1).x) / 2, -32, 32);	// the camera on the midpoint
		Assert.InRange(G_GmStg.screen.y + 224 - (Pos(0).y + Pos(1).y) / 2, -32, 32);
		Assert.Contains("Audio.Play BGM15", GameRun.Output(() => ToResult("Horizontal")));
		Assert.Equal(5, GlobalMembersGm_result2.G_Result2.ball[0]);
		Assert.Equal(0, GlobalMembersGm_result2.G_Result2.ball[1]);
		Assert.Equal(new[] { 1, 0 }, G_GameInfo.win);
		H(2, "Fire1_2");
		GameRun.Run(0, 3000, () => G_GameMode == 6 && G_stg_mode == 5);
		Assert.Equal(1, G_GameInfo.stage);
		// player 2 on the last retry into the standing enemy: lost while player 1 plays on
		G_GameInfo.retry_REQ[1] = 1;
		H(37, "Vertical2=-1");
		H(53, "Horizontal2=1");
		GameRun.Run(6, 600, () => (GlobalMembersGm_sayo.G_Sayo[1].status & 0x4000) != 0);
		Assert.Equal(0, GlobalMembersGm_sayo.GetSayoUseChk(1));
		ToResult("Horizontal");
		Assert.Equal(new[] { 1, 0 }, G_GameInfo.win);	// 0 to 0: a draw, no win
		GameRun.Run(0, 3000, () => G_GameMode == 6 && G_stg_mode == 5);
		Assert.Equal(1, GlobalMembersGm_sayo.GetSayoUseChk(1));	// back on the next stage
		// the 8th stage: player 2 takes the snowballs, one win each gives the draw ending
		G_GameInfo.stage = 7;
		H(20, "Vertical2=1");
		H(60, "Horizontal2=-1");
		ToResult("Horizontal2");
		Assert.Equal(new[] { 1, 1 }, G_GameInfo.win);
		H(2, "Fire1");
		GameRun.Run(0, 3000, () => G_GameMode == 4);
		Assert.Equal(7, GlobalMembersGm_story.G_GmStory.mode);
	}
}
