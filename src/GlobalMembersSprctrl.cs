/// <summary>
/// Sprite control. disp_pos of sprite 0 is the character's world position; other sprites hold
/// theirs relative to their parent sprite.
/// </summary>
public static class GlobalMembersSprctrl
{
	private const uint SPR_STS_DISP = 0x00008000;

	public static void spr_clear(ref SPR_CTB sctb)
	{
		sctb.rot = new UnityEngine.Vector3(0, 0, 0);
		sctb.scale[0] = 1.0f;
		sctb.scale[1] = 1.0f;
		for (int i = 0; i < 4; i++)
		{
			sctb.col[i].r = 128;
			sctb.col[i].g = 128;
			sctb.col[i].b = 128;
			sctb.col[i].a = 128;
		}
		sctb.half_size = new VECTOR_2D();
		sctb.disp_ofs = new VECTOR_2D();
		sctb.disp_pos = new VECTOR_2D();
		sctb.last_pos = new VECTOR_2D();
		sctb.final_pos = new VECTOR_2D();
		sctb.hit_ofs = new VECTOR_2D();
		sctb.hit_pos = new VECTOR_2D();
		sctb.sts = 0;
		sctb.tex = 0;
		sctb.pri = 0;
		sctb.layer = 0;
		sctb.next = 0;
		sctb.back = 0;
		sctb.parent = -1;
	}

	/// <summary>
	/// last_pos: world position (disp_pos plus the parent's last_pos); hit_pos: last_pos plus
	/// hit_ofs; final_pos: screen position of the picture, last_pos plus disp_ofs, less the stage
	/// screen and quake offset unless the sprite is screen-fixed (pause-off local bit).
	/// </summary>
	public static void spr_resetpos_anm(ref SPR_CTB sctb, ref CHR_CTB cctb)
	{
		sctb.last_pos.x = sctb.disp_pos.x;
		sctb.last_pos.y = sctb.disp_pos.y;
		if (sctb.parent >= 0)
		{
			sctb.last_pos.x += cctb.sctb[sctb.parent].last_pos.x;
			sctb.last_pos.y += cctb.sctb[sctb.parent].last_pos.y;
		}
		sctb.hit_pos.x = sctb.last_pos.x + sctb.hit_ofs.x;
		sctb.hit_pos.y = sctb.last_pos.y + sctb.hit_ofs.y;
		sctb.final_pos.x = sctb.last_pos.x + sctb.disp_ofs.x;
		sctb.final_pos.y = sctb.last_pos.y + sctb.disp_ofs.y;
		if ((cctb.sctb[0].sts & (uint)ChrLocal.SPRLOCAL_PAUSEOFF) == 0)
		{
			sctb.final_pos.x -= GlobalMembersGm_stgplay.G_GmStg.screen.x;
			sctb.final_pos.y -= GlobalMembersGm_stgplay.G_GmStg.screen.y - GlobalMembersGm_sysobj.G_SysWallOfs;
		}
	}

	public static void spr_dispon(ref SPR_CTB sctb)
	{
		util.SpriteRenderSwitch(sctb.goSprite, true);
		sctb.sts |= SPR_STS_DISP;
	}

	public static void spr_dispoff(ref SPR_CTB sctb)
	{
		util.SpriteRenderSwitch(sctb.goSprite, false);
		sctb.sts &= ~SPR_STS_DISP;
	}
}
