using System;
using System.IO;
using UnityEngine;
using Xunit;

// Stage 1 set up the way stage play does it (game_init, game_stgplay_init, then its START and
// RESTART steps), with the groups and the map built here: open ground, a wall, one enemy.
[Collection("engine")]
public class SayoTests : IDisposable
{
	const int PX = 2000, PY = 1500;	// where the player starts
	readonly string root = Path.Combine(Path.GetTempPath(), "sayo_" + Guid.NewGuid().ToString("N")), oldRoot = Resources.RootPath;

	// n attributes of one sprite each, hit box w x h standing on the foot, no animation.
	static GRP_DATA Grp(int n, short w, short h, byte sayo, byte huda, byte dhuda, short hp)
	{
		var g = new GRP_DATA { atrofs_tab = new CHR_ATR_OFS_TBL[n], atridx_tab = new CHR_ATR_IDX_TBL[n], atr_tbl = new CHR_ATR_TBL[n] };
		for (int i = 0; i < n; i++)
		{
			g.atrofs_tab[i] = new CHR_ATR_OFS_TBL { cnt = 1, idx = (ushort)i };
			var a = new CHR_ATR_TBL { hit_sayo = sayo, hit_huda = huda, dmg_huda = dhuda, def_hp = hp };
			a.hit1[0] = new CHR_ATR_SQUARE { x = (short)(-w / 2), y = (short)-h, w = w, h = h };
			a.AnmNo = new int[] { -1, -1, -1 };
			g.atr_tbl[i] = a;
		}
		return g;
	}

	static byte[] Shorts(int size, params int[] at_val)
	{
		var b = new byte[size];
		for (int i = 0; i < at_val.Length; i += 2) BitConverter.GetBytes((short)at_val[i + 1]).CopyTo(b, at_val[i]);
		return b;
	}

	public SayoTests()
	{
		Engine.Reset();
		PoolObj<ChrObj>.Clear();
		Directory.CreateDirectory(Path.Combine(root, "Prefab"));
		Directory.CreateDirectory(Path.Combine(root, "etc"));
		File.WriteAllText(Path.Combine(root, "Prefab", "spr_storm.prefab"), "spr_storm: SpriteRenderer, sprstorm\n");
		File.WriteAllText(Path.Combine(root, "etc", "snowstorm.sheet"), "3\n");
		Resources.RootPath = root;
		GameObject tmpl = new GameObject("spr_obj");
		tmpl.AddComponent<SpriteRenderer>();
		tmpl.AddComponent<sprptnchr>();
		tmpl.AddComponent<ChrObj>();
		PoolObj<ChrObj>.SetOriginal(tmpl);
		new GameObject("padman").AddComponent<padman>();
		new GameObject("sndman").AddComponent<sndman>();
		new GameObject("fademan").AddComponent<fademan>();
		Engine.Frame();
	}

	// Stage play's own start: game_init, game_stgplay_init, then its START and RESTART steps.
	static void Stage(int ex, int ey)
	{
		GlobalMembersGamemain.game_init();
		chrdata.grp_buffer[0] = Grp(182, 16, 16, 0, 0, 0, 1);
		// the talisman (atr 73) moves by its cached step every frame: CASHXY, then jump back
		chrdata.grp_buffer[0].anmoffs_tab = new int[] { 0 };
		chrdata.grp_buffer[0].anm_tbl = new ANM_DATA[] { new ANM_DATA { cmd = (short)ANM.ANM_CASHXY },
			new ANM_DATA { cmd = (short)ANM.ANM_JMP_SET, pic = 1 } };
		chrdata.grp_buffer[0].atr_tbl[73].AnmNo[0] = 0;
		chrdata.grp_buffer[78] = Grp(80, 16, 24, 1, 0, 0, 1);
		chrdata.grp_buffer[80] = Grp(40, 16, 16, 0, 0, 0, 1);
		chrdata.grp_buffer[123] = Grp(1, 32, 32, 1, 1, 1, 2);
		chrdata.grp_buffer[123].atr_tbl[0].dmg_bou = 1;
		// 720x480 cells of open ground (movec OK, scroll OK); cells from x 2160 on are wall.
		mapdata.AtrRawData = new byte[720 * 480];
		for (int i = 0; i < mapdata.AtrRawData.Length; i++) mapdata.AtrRawData[i] = (i % 720 < 2160 / 16) ? (byte)7 : (byte)0;
		// one start point (disabled event) and one enemy of the stage's first enemy group
		mapdata.StgRawData = Shorts(36, 30, 1, 32, 1);
		mapdata.BobjRawData = new byte[0];
		mapdata.AobjRawData = Shorts(36, 18, PX - 320, 20, PY - 240, 22, PX, 24, PY);
		mapdata.EobjRawData = Shorts(16, 4, ex, 6, ey);
		BitConverter.GetBytes((uint)(2 << 22)).CopyTo(mapdata.EobjRawData, 12);
		GlobalMembersGamemain.G_GameInfo.stage = 0;
		GlobalMembersGm_stgplay.game_stgplay_init();
		GlobalMembersGm_stgplay.G_stg_mode = 3;
		GlobalMembersGm_stgplay.game_stgplay();
		GlobalMembersGm_stgplay.game_stgplay();
		Assert.Equal(5, GlobalMembersGm_stgplay.G_stg_mode);
	}

	public void Dispose()
	{
		Input.ClearAll();
		GlobalMembersPadctrl.PadSetVibOFF(0, 1);
		Resources.RootPath = oldRoot;
		Directory.Delete(root, true);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Engine.Frame();
			GlobalMembersGm_stgplay.game_stgplay();
			Assert.Empty(Engine.Exceptions);
		}
	}

	static SAYO_CTRL Sayo { get { return GlobalMembersGm_sayo.G_Sayo[0]; } }

	[Fact]
	public void WalkingMovesOverOpenGroundNotIntoTheWall()
	{
		Stage(PX + 3000, PY);
		Input.SetAxis("Horizontal", 1);
		Frames(10);
		Assert.Equal(GlobalMembersGm_sayo.SAYO_ST_MOVE, Sayo.movinfo);
		Assert.Equal(PX + 30, Sayo.sayoctb.sctb[0].disp_pos.x);
		Frames(100);
		CHR_HIT_RECT r = GlobalMembersGm_sayo.GetSayoHitRect(0);
		Assert.InRange(r.x + r.w, 2160 - 3, 2160);
	}

	[Fact]
	public void HeldShotFiresTalismansThatFlyAndKillTheEnemyAhead()
	{
		Stage(PX + 120, PY);
		Input.SetAxis("Horizontal", 1);
		Input.SetButton("Fire1", true);
		Frames(1);
		Input.ClearAll();
		SHOT_INFO[] shot = GlobalMembersGm_stgplay.G_GmStg.shotinfo;
		int k = Array.FindIndex(shot, s => (s.shotctb.status & 1) != 0);
		Assert.Equal(1, GlobalMembersGm_stgplay.G_GmStg.shotcnt[0]);
		float x = shot[k].shotctb.sctb[0].disp_pos.x;
		Frames(3);
		Assert.True(shot[k].shotctb.sctb[0].disp_pos.x > x + 20);
		Frames(16);
		Assert.Equal(1, GlobalMembersGamemain.G_GameInfo.killct[0]);
		Assert.Equal(0, GlobalMembersGm_stgplay.G_GmStg.shotcnt[0]);
	}

	[Fact]
	public void DamageLowersHpAndEndsInDeathAtZero()
	{
		Stage(PX, PY);
		Frames(2);
		Assert.Equal(60, GlobalMembersGamemain.G_RestInfo.nowhp_REQ[0]);
		Assert.Equal(GlobalMembersGm_sayo.SAYO_ST_DMAGE, Sayo.movinfo);
		Frames(200);
		Assert.Equal(0, GlobalMembersGamemain.G_RestInfo.nowhp_REQ[0]);
		Assert.Equal(GlobalMembersGm_sayo.SAYO_ST_DEAD, Sayo.movinfo);
		Assert.NotEqual(0, Sayo.status & GlobalMembersGm_sayo.SAYO_STS_DEAD);
	}

	[Fact]
	public void BlizzardSpendsTheGaugeAndFreezesTheEnemyInItsPath()
	{
		Stage(PX, PY - 150);
		GlobalMembersGamemain.G_GameInfo.yuki_cnt[0] = 7;
		Input.SetAxis("Vertical", 1);
		Input.SetButton("Fire2", true);
		Frames(1);
		Assert.Equal(2, GlobalMembersGamemain.G_GameInfo.yuki_cnt[0]);
		Assert.Equal(GlobalMembersGm_sayo.SAYO_ST_BLZZ, Sayo.movinfo);
		Input.ClearAll();
		Frames(45);
		Assert.NotEqual(0, GlobalMembersGm_eneobj.G_EneObjCtrl[0].status & 0x100);
	}
}
