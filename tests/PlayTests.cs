using System;
using UnityEngine;
using Xunit;
using static GlobalMembersGamemain;
using static GlobalMembersGm_stgplay;

// 1P story play on the data of tools/mkdata.py: the player starts at (960,672), a ledge lies at
// y 512..543 above, enemies stand at (1120,560) walking, (1120,784) standing and (800,560)
// walking, a map object at (800,784), the checkpoint strip at x 1216; stage 1 has a strip of
// events below the start. Game modes: 4 story, 5 title, 6 stage play.
[Collection("engine")]
public class PlayTests : IDisposable
{
	readonly GameRun game = new GameRun();
	static SAYO_CTRL Sayo { get { return GlobalMembersGm_sayo.G_Sayo[0]; } }
	static float X { get { return Sayo.sayoctb.sctb[0].disp_pos.x; } }
	static float Y { get { return Sayo.sayoctb.sctb[0].disp_pos.y; } }
	static ENEOBJ_CTRL Ene(int i) { return GlobalMembersGm_eneobj.G_EneObjCtrl[i]; }

	public void Dispose() { game.Dispose(); }

	static void H(int frames, params string[] inputs) { GameRun.Hold(frames, inputs); }

	static void Snow(int n)
	{
		for (int i = 0; i < n; i++) GlobalMembersGm_sayo.GetYukiBall(0, 15);
	}

	static void DieWithoutRetries(int stage)
	{
		GameRun.Stage(stage);
		GlobalMembersGm_sysobj.AddSysScore(1234, 0);
		GameRun.LoseLastLife();
	}

	[Fact]
	public void OnePlayerStartPlaysTheOpeningThenStageOneWithItsMusicAndName()
	{
		GameRun.ToTitleMenu();
		H(2, "Fire1");
		Assert.True(GameRun.Run(5, 300) < 300);
		Assert.Equal(4u, G_GameMode);
		GameRun.Run(4, 20000, null, true);
		GameRun.Run(6, 600, () => G_stg_mode == 5);
		Assert.Equal(0, G_GameInfo.stage);
		Assert.Equal(0, GlobalMembersGm_sound.SndGetPlayBgmNo());
		Assert.Equal(133, GlobalMembersGm_sysobj.G_SysObjCtb[59].atrno);
	}

	[Fact]
	public void PlayerWalksEightWaysWithFootstepsDashesSuperJumpsAndPauses()
	{
		string[][] dirs = { new[] { "Vertical=1" }, new[] { "Vertical=1", "Horizontal=1" }, new[] { "Horizontal=1" },
			new[] { "Vertical=-1", "Horizontal=1" }, new[] { "Vertical=-1" }, new[] { "Vertical=-1", "Horizontal=-1" },
			new[] { "Horizontal=-1" }, new[] { "Vertical=1", "Horizontal=-1" } };
		GameRun.Stage(0);
		string log = GameRun.Output(() =>
		{
			for (int d = 0; d < 8; d++)
			{
				float x = X, y = Y;
				H(6, dirs[d]);
				Assert.Equal(8 + d, Sayo.sayoctb.atrno);
				Assert.Equal(Math.Sign(GlobalMembersGm_param.G_ChrCircleNock8[d, 0]), Math.Sign(Math.Round(X - x)));
				Assert.Equal(Math.Sign(GlobalMembersGm_param.G_ChrCircleNock8[d, 1]), Math.Sign(Math.Round(Y - y)));
			}
		});
		Assert.Contains("PlayOneShot SEBD_SE_0005", log);	// steps on snow
		// up into the ledge: held on, the super jump carries her over it
		Input.SetAxis("Vertical", 1);
		Assert.True(GameRun.Run(6, 90, () => Sayo.movinfo == GlobalMembersGm_sayo.SAYO_ST_SJUMP) < 90);
		Input.ClearAll();
		H(40);
		Assert.True(Y < 512);
		float x0 = X;
		H(2, "Fire3", "Horizontal=1");
		H(30);
		Assert.True(X - x0 > 80);
		H(2, "Start");
		Assert.NotEqual(0, GlobalMembersGm_sysobj.ChkSysPause());
		x0 = X;
		H(20, "Horizontal=1");
		Assert.Equal(x0, X);
		H(2, "Start");
		H(20, "Horizontal=1");
		Assert.Equal(0, GlobalMembersGm_sysobj.ChkSysPause());
		Assert.True(X > x0);
	}

	[Fact]
	public void TalismansHitTotosShotFreezesAndTotoFeverSpends25Snow()
	{
		GameRun.Stage(0);
		H(56, "Vertical=-1");
		H(1, "Horizontal=1");
		H(40);	// Toto comes along beside her, level with the standing enemy
		H(2, "Fire1");
		H(30);
		Assert.Equal(2, GlobalMembersGm_eneobj.G_EneObjCtb[Ene(1).ctbix].hpnow);	// 4 less one talisman
		Assert.NotEqual(0, Ene(1).status & 0x100);	// frozen by Toto's shot
		Snow(25);
		H(2, "Fire4");
		Assert.Equal(0, G_GameInfo.yuki_cnt[0]);
		H(60);
		Assert.Equal(GlobalMembersGm_kon.G_KON_COND_FIREDASH, GlobalMembersGm_kon.G_Kon.cond);
	}

	[Fact]
	public void BlizzardFreezesEnemiesThatDieForScoreComboAndItemsThatPowerUp()
	{
		GameRun.Stage(0);
		H(30, "Vertical=1");
		H(1, "Horizontal=1");
		H(5);	// at y 582, between the two walking enemies
		Snow(30);
		H(2, "Fire2");
		H(50);
		Assert.Equal(25, G_GameInfo.yuki_cnt[0]);
		Assert.NotEqual(0, Ene(0).status & Ene(2).status & 0x100);
		int score = G_GameInfo.score_REQ[0];
		H(2, "Fire1");
		H(10);
		H(1, "Horizontal=-1");
		H(2, "Fire1");
		H(50);
		Assert.Equal(0, Ene(0).status | Ene(2).status);
		Assert.Equal(2, G_GameInfo.killct[0]);
		Assert.Equal(2, G_GameInfo.combo[0]);
		Assert.Equal(score + 300, G_GameInfo.score_REQ[0]);	// two kills and the combo bonus
		H(7, "Vertical=1");
		H(56, "Horizontal=1");	// over the dropped pierce talisman and a combo snowball
		Assert.Equal(1, G_GameInfo.ShotType[0]);
		Assert.Equal(26, G_GameInfo.yuki_cnt[0]);
		int retry = G_GameInfo.retry_REQ[0];
		GlobalMembersGm_sysobj.AddSysScore(50000, 0);
		Assert.Equal(retry + 1, G_GameInfo.retry_REQ[0]);
	}

	[Fact]
	public void StageOneEventsPlayAlongTheStripBelowTheStart()
	{
		GameRun.Stage(0);
		bool bgm = false, dark = false, group = false, force = false;
		for (int i = 0; i < 58; i++)
		{
			H(8, "Vertical=-1");
			bgm |= GlobalMembersGm_sound.SndGetPlayBgmNo() == 3;
			dark |= GlobalMembersFadedisp.allfade_check() == 3;
			group |= GlobalMembersGm_group.ChkGroupSts() != 0;
			force |= Sayo.movinfo == 11;	// walked by the forced scroll
		}
		Assert.True(bgm && dark && group && force);
		Assert.Equal(0, GlobalMembersFadedisp.allfade_check());	// light again
		Assert.Equal(0, GlobalMembersGm_event.G_GmEvent.eve_sts[10].status);	// switched on, then dropped its item
		Assert.NotEqual(0u, G_RestInfo.gameflg & 2);
		Assert.True(Y < 900 && G_GmStg.screen.y == 448);	// warped back to the start
	}

	[Fact]
	public void DeathAfterTheCheckpointRestartsThereWithoutTheShadow()
	{
		GameRun.Stage(0);
		H(100, "Horizontal=1");
		Assert.Equal(1, G_GameInfo.restart_point);
		Assert.NotEqual(0, Sayo.sayoctb.status & 2);
		H(38, "Vertical=-1");
		H(45, "Horizontal=-1");	// onto the standing enemy: three hits
		GameRun.Run(6, 600, () => Sayo.movinfo == GlobalMembersGm_sayo.SAYO_ST_DEAD);
		H(2);
		Assert.Equal(0, Sayo.sayoctb.status & 2);	// ANM_SHADOW_OFF in the death animation
		GameRun.Run(6, 600, () => G_stg_mode == 4);
		GameRun.Run(6, 600, () => G_stg_mode == 5);
		Assert.Equal(3, G_GameInfo.retry_REQ[0]);
		Assert.Equal(1344, X);
		Assert.Equal(672, Y);
	}

	[Fact]
	public void ContinueYesResetsTheScoreAndRestartsTheStage()
	{
		DieWithoutRetries(0);
		H(2, "Fire1");
		GameRun.Run(6, 600, () => G_stg_mode == 5);
		Assert.Equal(0, G_GameInfo.score_REQ[0]);
		Assert.Equal(4, G_GameInfo.retry_REQ[0]);
		Assert.Equal(960, X);
	}

	[Fact]
	public void ContinueNoShowsTheStageSelectNoticeThenTheSave()
	{
		DieWithoutRetries(1);
		H(2, "Horizontal=1");
		H(2, "Fire1");
		Assert.True(GameRun.Run(6, 300, () => G_stg_mode == 15) < 300);
		Assert.Equal(1, game_get_stgselect());
		GameRun.Run(6, 600);
		Assert.Equal(14u, G_GameMode);	// the unlock is saved
	}

	// Stage 7's map object (grp 87 atr 36) breaks under the blizzard and drops its item 4.
	[Fact]
	public void BrokenMapObjectDropsItsItem()
	{
		GameRun.Stage(6);
		H(37, "Vertical=-1");
		H(1, "Horizontal=-1");
		H(5);
		Snow(5);
		H(2, "Fire2");
		Assert.True(GameRun.Run(6, 120, () => GlobalMembersGm_mapobj.G_MapObjCtrl[0].status == 0) < 120);
		Assert.Contains(GlobalMembersGm_itemobj.G_ItemObjCtrl, it => it.status != 0 && it.itemno == 4);
	}

	// A frozen type-1 shot with two charmable areas: the talisman on area 0 shatters and frees it,
	// and the one on area 1 must not queue the freed slot, which would free it a second time.
	[Fact]
	public void FrozenShotShatteredOnOneAreaIsFreedOnce()
	{
		GameRun.Stage(0);
		int count = GlobalMembersGm_shotobj.G_ShotObjCnt;
		GlobalMembersGm_shotobj.SetShotObj(123, 64, 2, 1, 1000, 640, 0);
		SHOTOBJ_CTRL shot = GlobalMembersGm_shotobj.G_ShotObjCtrl[GlobalMembersGm_shotobj.G_ShotObjCtrlLast];
		shot.ctb.hitflg[0] |= 1 << 9 | 1 << 25;
		shot.ctb.hitarea[0, 1] = shot.ctb.hitarea[0, 0];
		shot.ctb.hitarea[0, 1].x += 32;
		GlobalMembersGm_shotobj.SetShotObjFrezz(ref shot);
		for (int k = 0; k < 2; k++)
		{
			GlobalMembersGm_sayo.SayoFudaShot2(k, 1000 + 32 * k, 640, 73, 0);
			foreach (var anm in G_GmStg.shotinfo[k].shotctb.anmctb) anm.cash_x = anm.cash_y = 0;
		}
		H(1);
		Assert.Equal(count, GlobalMembersGm_shotobj.G_ShotObjCnt);
	}
}
