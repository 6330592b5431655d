/*
 * Keeps a fixed table of background slots and drives each slot from a load request through loading
 * to display and alpha fades. Each slot's sts packs a load state in its low four bits, with flag
 * bits above it: 16 for visible, 32 for fading out and 64 for fading in. bg_set, bg_load and
 * bg_fadein set up a request, and each call to bg_disp advances the load and steps any fade.
 * bg_init must run first, because it creates the slot objects.
 */
using System;
using System.ArrayExtensions;

public static class GlobalMembersBgctrl
{
	public static int bg_flip;

	public static void bg_init()
	{
		BG_CTB bg;
		for (int i = 0; i < (int)BGNO.BGCTB_MAX; i++)
		{
			bg_ctb[i] = new BG_CTB();
			bg = bg_ctb[i];
			bg.ftype = -1;
			bg.fno = -1;
			bg.fid = -1;
			bg.fade = 0u;
			bg.sts = 0u;
			bg.pic = 0u;
			bg.goSprite = null;
		}
		GlobalMembersBgctrl.bg_flip = 0;
	}

	public static void bg_disp()
	{
		BG_CTB bg;
		for (int i = 0; i < (int)BGNO.BGCTB_MAX; i++)
		{
			bg = bg_ctb[i];
			switch ((BGSTS)(bg.sts & 15u))
			{
			case BGSTS.BGSTS_RWAIT:
				// The load is only requested here; the next calls, in the READ state, poll until
				// the sprite is ready.
				chrdata.go.LoadBgSprite(bg.fno);
				bg.fid = 0;
				if (bg.fid >= 0)
				{
					bg.sts = (bg.sts & 65520u | (uint)BGSTS.BGSTS_READ);
				}
				break;
			case BGSTS.BGSTS_READ:
				if (!chrdata.IsBgSpriteLoaded())
				{
					break;
				}
				bg.goSprite = chrdata.GetBgSprite();
				bg.layer = 11;
				sprptnchr component = bg.goSprite.GetComponent<sprptnchr>();
				component.grp_no = -1;
				component.ChangeSprite(0);
				// The sprite starts hidden, and bg_disp_loaded then shows it in the same call if
				// the visible bit is set.
				util.SpriteRenderSwitch(bg.goSprite, false);
				bg.sts = (bg.sts & 65520u | (uint)BGSTS.BGSTS_READEND);
				bg.fid = -1;
				GlobalMembersBgctrl.bg_disp_loaded(bg, i);
				break;
			case BGSTS.BGSTS_READEND:
				GlobalMembersBgctrl.bg_disp_loaded(bg, i);
				break;
			}
		}
	}

	private static void bg_disp_loaded(BG_CTB bg, int no)
	{
		if ((bg.sts & 16u) == 0u)
		{
			util.SpriteRenderSwitch(bg.goSprite, false);
			return;
		}
		if (bg.goSprite != null)
		{
			float prio = sprctb.Layer2Prio(bg.layer);
			util.PutGoSprite(bg.goSprite, 0f, 0f, 320, 224, prio);
			util.SpriteRenderSwitch(bg.goSprite, true);
		}
		// With pic reset to 1, the fade steps on each call. A fade-in goes 16, 32 and so on up to
		// 128, which takes 8 calls; it then clears both fade bits, and the alpha falls back to
		// full.
		if ((bg.sts & 64u) != 0u)
		{
			if (bg.pic != 0u)
			{
				bg.pic -= 1u;
			}
			if (bg.pic == 0u)
			{
				bg.pic = 1u;
				bg.fade += 16u;
				if (bg.fade >= 128u)
				{
					bg.fade = 0u;
					bg.pic = 0u;
					bg.sts &= 0xFFFFFF9Fu;
				}
			}
		}
		else if ((bg.sts & 32u) != 0u)
		{
			if (bg.pic != 0u)
			{
				bg.pic -= 1u;
			}
			if (bg.pic == 0u)
			{
				bg.pic = 1u;
				if (bg.fade < 16u)
				{
					bg.fade = 0u;
				}
				else
				{
					bg.fade -= 16u;
				}
				// At the end of a fade-out, only the load state is kept and the slot is switched
				// off.
				if (bg.fade == 0u)
				{
					bg.fade = 0u;
					bg.sts &= 15u;
					bg.pic = 0u;
					GlobalMembersBgctrl.bg_off(no);
				}
			}
		}
		int alpha128 = 128;
		if ((bg.sts & 96u) != 0u)
		{
			alpha128 = (int)bg.fade;
		}
		float alpha = alpha128 / 128f;
		util.SetSpriteAlpha(bg.goSprite, alpha);
	}

	public static int bg_set(int no, int type, int fno)
	{
		if (no >= (int)BGNO.BGCTB_MAX)
		{
			return 0;
		}
		int result;
		BG_CTB bg = GlobalMembersBgctrl.bg_ctb[no];
		// When the same picture is already in the slot, it is shown at once with no fade, and the
		// call returns 2. Otherwise the slot is cleared and sts becomes 17: load state 1 plus the
		// visible bit. The call returns 1.
		if (bg.ftype == type && bg.fno == fno)
		{
			bg.pic = 0u;
			bg.fade = 0u;
			bg.sts = (bg.sts | 16u) & 0xFFFFFF9Fu;
			util.SpriteRenderSwitch(bg.goSprite, true);
			result = 2;
		}
		else
		{
			GlobalMembersBgctrl.bg_clear(no);
			bg.ftype = type;
			bg.fno = fno;
			bg.sts = 17u;
			result = 1;
		}
		return result;
	}

	public static int bg_load(int no, int type, int fno)
	{
		UnityEngine.Debug.Log("bg_load() BGFNO : " + fno);
		int result = GlobalMembersBgctrl.bg_set(no, type, fno);
		if (no < (int)BGNO.BGCTB_MAX)
		{
			// Masking to the state bits loads the slot without showing it.
			GlobalMembersBgctrl.bg_ctb[no].sts &= 15u;
		}
		return result;
	}

	public static void bg_on(int no)
	{
		// A slot can be shown only after it reaches READEND.
		if ((GlobalMembersBgctrl.bg_ctb[no].sts & 15u) < (uint)BGSTS.BGSTS_READEND)
		{
			return;
		}
		GlobalMembersBgctrl.bg_ctb[no].sts |= 16u;
		if (GlobalMembersBgctrl.bg_ctb[no].goSprite != null)
		{
			util.SpriteRenderSwitch(GlobalMembersBgctrl.bg_ctb[no].goSprite, true);
		}
	}

	public static void bg_off(int no)
	{
		GlobalMembersBgctrl.bg_ctb[no].sts &= 0xFFFFFFEFu;
		if (GlobalMembersBgctrl.bg_ctb[no].goSprite != null)
		{
			util.SpriteRenderSwitch(GlobalMembersBgctrl.bg_ctb[no].goSprite, false);
		}
	}

	public static void bg_clear(int no)
	{
		BG_CTB bg = GlobalMembersBgctrl.bg_ctb[no];
		if (bg.goSprite != null)
		{
			UnityEngine.Object.Destroy(bg.goSprite);
		}
		bg.goSprite = null;
		bg.ftype = -1;
		bg.fno = -1;
		bg.fid = -1;
		bg.fade = 0u;
		bg.sts = 0u;
		bg.pic = 0u;
	}

	public static int bg_fadein(int no, int type, int fno)
	{
		int result = GlobalMembersBgctrl.bg_set(no, type, fno);
		if (result != 0)
		{
			// fade was reset to 0 by bg_set, so the fade-in starts fully transparent and takes its
			// first step on the next display call.
			GlobalMembersBgctrl.bg_ctb[no].pic = 1u;
			GlobalMembersBgctrl.bg_ctb[no].sts |= 64u;
		}
		return result;
	}

	public static void bg_fadeout(int no)
	{
		BG_CTB bg = GlobalMembersBgctrl.bg_ctb[no];
		bg.sts |= 32u;
		bg.pic = 1u;
		// A fade-out starts from full opacity, 128, and goes down by 16 on each step.
		bg.fade = 128u;
	}

	public static int bg_fadechk(int no)
	{
		int result;
		if ((GlobalMembersBgctrl.bg_ctb[no].sts & 96u) != 0u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public static int bg_getstatus(int no)
	{
		return (int)GlobalMembersBgctrl.bg_ctb[no].sts & 15;
	}

	public static int bg_chkdisp(int no)
	{
		// Nonzero while any flag bit is set, that is, while the slot is visible or fading.
		return (int)GlobalMembersBgctrl.bg_ctb[no].sts & 240;
	}

	public static int bg_chkdisp2(int no)
	{
		return (int)GlobalMembersBgctrl.bg_ctb[no].sts & 16;
	}

	/// <summary>
	/// One entry per slot; the entries stay null until bg_init runs.
	/// </summary>
	public static BG_CTB[] bg_ctb = new BG_CTB[(int)BGNO.BGCTB_MAX];
}
