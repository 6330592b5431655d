/*
 * These tests build a character control block from hand-made graphics data and check where
 * InitChrCtrl, SetChrPos and ChrAnimeResetPos put its sprites and hit box. MakeChr registers a
 * pooled template and stores a two-sprite attribute in chrdata.grp_buffer slot GRP. It then sets
 * the screen to (640,448) and the system walls, and starts the block at (1000,700). The
 * constructor first clears the engine and the pool.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SprTests
{
	const short GRP = 2;

	public SprTests()
	{
		Engine.Reset();
		PoolObj<ChrObj>.Clear();
	}

	// One attribute of two sprites: sprite 0 drawn at (-4,-8) with hit box (-8,-8,16,16), sprite 1
	// a child of sprite 0 drawn at (10,2).
	static CHR_CTB MakeChr(uint local)
	{
		GameObject tmpl = new GameObject("spr_obj");
		tmpl.AddComponent<SpriteRenderer>();
		tmpl.AddComponent<sprptnchr>();
		tmpl.AddComponent<ChrObj>();
		PoolObj<ChrObj>.SetOriginal(tmpl);
		CHR_ATR_TBL a0 = new CHR_ATR_TBL(), a1 = new CHR_ATR_TBL();
		a0.pos.x = -4; a0.pos.y = -8;
		a0.hit1[0] = new CHR_ATR_SQUARE { x = -8, y = -8, w = 16, h = 16 };
		a1.pos.x = 10; a1.pos.y = 2;
		a0.AnmNo = new int[] { -1, -1, -1 };
		a1.AnmNo = new int[] { -1, -1, -1 };
		chrdata.grp_buffer[GRP] = new GRP_DATA {
			atrofs_tab = new CHR_ATR_OFS_TBL[] { new CHR_ATR_OFS_TBL { cnt = 2, idx = 0 } },
			atridx_tab = new CHR_ATR_IDX_TBL[] { new CHR_ATR_IDX_TBL { idx = 0 }, new CHR_ATR_IDX_TBL { idx = 1, parent = 0 } },
			atr_tbl = new CHR_ATR_TBL[] { a0, a1 } };
		GlobalMembersGm_stgplay.G_GmStg.screen = new _VECTOR_2D(640, 448);
		GlobalMembersGm_sysobj._InitSysWall();
		CHR_CTB_SETPARA para = new CHR_CTB_SETPARA(0, GRP, 0, 1000, 700, 2, local, 1, 1);
		CHR_CTB ctb = new CHR_CTB();
		Assert.Equal(0, GlobalMembersChrctrl.InitChrCtrl(ref para, ref ctb));
		return ctb;
	}

	[Fact]
	public void SpritePositionsAfterInitAndMove()
	{
		CHR_CTB ctb = MakeChr(0);
		// World (1000,700) less the screen (640,448) gives (360,252). Sprite 0 adds (-4,-8) to
		// reach (356,244). Sprite 1 adds (10,2) to reach (370,254), so its offset does not stack
		// on its parent's. hit_pos is world plus (-4,-8), which is (996,692), and nowhit adds the
		// box corner (-8,-8) to reach (988,684).
		Assert.Equal(new float[] { 356, 244, 370, 254, 996, 692, 988, 684 }, new float[] { ctb.sctb[0].final_pos.x, ctb.sctb[0].final_pos.y,
			ctb.sctb[1].final_pos.x, ctb.sctb[1].final_pos.y, ctb.sctb[0].hit_pos.x, ctb.sctb[0].hit_pos.y, ctb.nowhit.x, ctb.nowhit.y });
		GlobalMembersChrctrl.SetChrPos(ref ctb, new _VECTOR_2D(1100, 720));
		// Moving to (1100,720) shifts everything by the same (100,20).
		Assert.Equal(new float[] { 456, 264, 470, 274, 1088, 704 }, new float[] { ctb.sctb[0].final_pos.x, ctb.sctb[0].final_pos.y,
			ctb.sctb[1].final_pos.x, ctb.sctb[1].final_pos.y, ctb.nowhit.x, ctb.nowhit.y });
	}

	[Fact]
	public void QuakeMovesStageSpritesNotScreenFixedOnes()
	{
		CHR_CTB stg = MakeChr(0);
		// This block draws sprite 0 at 692, its world y 700 plus -8 with no screen offset, and the
		// quake leaves it there.
		CHR_CTB hud = MakeChr(0x00100000);
		GlobalMembersGamemain.G_GameInfo.earth_gulmap = 4;
		GlobalMembersGm_sysobj.SetSysWallPos();
		GlobalMembersChrctrl.ChrAnimeResetPos(ref stg);
		GlobalMembersChrctrl.ChrAnimeResetPos(ref hud);
		// With earth_gulmap 4, the stage sprite moves from 244 to 248.
		Assert.Equal(248, stg.sctb[0].final_pos.y);
		Assert.Equal(692, hud.sctb[0].final_pos.y);
		// Clearing it and recomputing brings the sprite back to 244, so the shift is worked out
		// afresh each time and not added up.
		GlobalMembersGamemain.G_GameInfo.earth_gulmap = 0;
		GlobalMembersGm_sysobj.SetSysWallPos();
		GlobalMembersChrctrl.ChrAnimeResetPos(ref stg);
		Assert.Equal(244, stg.sctb[0].final_pos.y);
	}
}
