using System;
using System.ArrayExtensions;

/// <summary>
/// Two background layers. The low four bits of sts hold a load state; 16 marks shown, 32 fade-out,
/// 64 fade-in.
/// </summary>
public static class GlobalMembersBgctrl
{
	public static int bg_flip;

	public static void bg_init()
	{
		BG_CTB bg_CTB;
		// An ftype, fno or fid of -1 means no picture is set, so the first bg_set always loads.
		for (int i = 0; i < 2; i++)
		{
			bg_ctb[i] = new BG_CTB();
			bg_CTB = bg_ctb[i];
			bg_CTB.ftype = -1;
			bg_CTB.fno = -1;
			bg_CTB.fid = -1;
			bg_CTB.fade = 0u;
			bg_CTB.sts = 0u;
			bg_CTB.pic = 0u;
			bg_CTB.goSprite = null;
		}
		GlobalMembersBgctrl.bg_flip = 0;
	}

	public static void bg_disp()
	{
		BG_CTB bG_CTB;
		for (int i = 0; i < 2; i++)
		{
			bG_CTB = bg_ctb[i];
			// Runs once per frame. Only the low nibble selects the loading step; the flag bits are
			// kept.
			switch ((BGSTS)(bG_CTB.sts & 15u))
			{
			case BGSTS.BGSTS_RWAIT:
				chrdata.go.LoadBgSprite(bG_CTB.fno);
				bG_CTB.fid = 0;
				if (bG_CTB.fid >= 0)
				{
					bG_CTB.sts = (bG_CTB.sts & 65520u | 2u);
				}
				break;
			case BGSTS.BGSTS_READ:
				// Retried every frame until the sprite is ready.
				if (!chrdata.IsBgSpriteLoaded())
				{
					break;
				}
				bG_CTB.goSprite = chrdata.GetBgSprite();
				bG_CTB.layer = 11;
				sprptnchr component = bG_CTB.goSprite.GetComponent<sprptnchr>();
				component.grp_no = -1;
				component.ChangeSprite(0);
				util.SpriteRenderSwitch(bG_CTB.goSprite, false);
				// State 5 marks the picture ready. bg_on ignores layers in earlier states.
				bG_CTB.sts = (bG_CTB.sts & 65520u | 5u);
				bG_CTB.fid = -1;
				GlobalMembersBgctrl.bg_disp_loaded(bG_CTB, i);
				break;
			case BGSTS.BGSTS_READEND:
				GlobalMembersBgctrl.bg_disp_loaded(bG_CTB, i);
				break;
			}
		}
	}

	private static void bg_disp_loaded(BG_CTB bG_CTB, int i)
	{
		// While the shown bit is clear, the sprite stays hidden and fades do not advance.
		if ((bG_CTB.sts & 16u) == 0u)
		{
			util.SpriteRenderSwitch(bG_CTB.goSprite, false);
			return;
		}
		if (bG_CTB.goSprite != null)
		{
			float prio = sprctb.Layer2Prio(bG_CTB.layer);
			util.PutGoSprite(bG_CTB.goSprite, 0f, 0f, 320, 224, prio);
			util.SpriteRenderSwitch(bG_CTB.goSprite, true);
		}
		if ((bG_CTB.sts & 64u) != 0u)
		{
			if (bG_CTB.pic != 0u)
			{
				bG_CTB.pic -= 1u;
			}
			if (bG_CTB.pic == 0u)
			{
				bG_CTB.pic = 1u;
				// Each frame adds 16, so a fade-in reaches 128 after 8 frames and then clears both
				// fade bits.
				bG_CTB.fade += 16u;
				if (bG_CTB.fade >= 128u)
				{
					bG_CTB.fade = 0u;
					bG_CTB.pic = 0u;
					bG_CTB.sts &= 0xFFFFFF9Fu;
				}
			}
		}
		else if ((bG_CTB.sts & 32u) != 0u)
		{
			if (bG_CTB.pic != 0u)
			{
				bG_CTB.pic -= 1u;
			}
			if (bG_CTB.pic == 0u)
			{
				bG_CTB.pic = 1u;
				if (bG_CTB.fade < 16u)
				{
					bG_CTB.fade = 0u;
				}
				else
				{
					bG_CTB.fade -= 16u;
				}
				if (bG_CTB.fade == 0u)
				{
					bG_CTB.fade = 0u;
					// When the fade-out ends, all flag bits are dropped and the layer is hidden.
					bG_CTB.sts &= 15u;
					bG_CTB.pic = 0u;
					GlobalMembersBgctrl.bg_off(i);
				}
			}
		}
		int num = 128;
		if ((bG_CTB.sts & 96u) != 0u)
		{
			num = (int)bG_CTB.fade;
		}
		// While fading, alpha is fade/128, so 48 gives 0.375. Otherwise the sprite is fully
		// opaque.
		float alpha = num / 128f;
		util.SetSpriteAlpha(bG_CTB.goSprite, alpha);
	}

	/// <summary>
	/// Returns 0 for a layer of 2 or more. Returns 2 when the same picture is already set, which is
	/// only shown again. Returns 1 when a new load starts.
	/// </summary>
	public static int bg_set(int no, int type, int fno)
	{
		if (no >= 2)
		{
			return 0;
		}
		int result;
		BG_CTB bG_CTB = GlobalMembersBgctrl.bg_ctb[no];
		if (bG_CTB.ftype == type && bG_CTB.fno == fno)
		{
			bG_CTB.pic = 0u;
			bG_CTB.fade = 0u;
			bG_CTB.sts = (bG_CTB.sts | 16u) & 0xFFFFFF9Fu;
			util.SpriteRenderSwitch(bG_CTB.goSprite, true);
			result = 2;
		}
		else
		{
			GlobalMembersBgctrl.bg_clear(no);
			bG_CTB.ftype = type;
			bG_CTB.fno = fno;
			// 17 is the shown bit plus state 1.
			bG_CTB.sts = 17u;
			result = 1;
		}
		return result;
	}

	public static int bg_load(int no, int type, int fno)
	{
		UnityEngine.Debug.Log("bg_load() BGFNO : " + fno);
		int result = GlobalMembersBgctrl.bg_set(no, type, fno);
		// Drops the shown and fade bits so the picture loads without appearing.
		if (no < 2)
		{
			GlobalMembersBgctrl.bg_ctb[no].sts &= 15u;
		}
		return result;
	}

	public static void bg_on(int no)
	{
		if ((GlobalMembersBgctrl.bg_ctb[no].sts & 15u) < 5u)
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
		BG_CTB bG_CTB = GlobalMembersBgctrl.bg_ctb[no];
		if (bG_CTB.goSprite != null)
		{
			UnityEngine.Object.Destroy(bG_CTB.goSprite);
		}
		bG_CTB.goSprite = null;
		bG_CTB.ftype = -1;
		bG_CTB.fno = -1;
		bG_CTB.fid = -1;
		bG_CTB.fade = 0u;
		bG_CTB.sts = 0u;
		bG_CTB.pic = 0u;
	}

	public static int bg_fadein(int no, int type, int fno)
	{
		int num = GlobalMembersBgctrl.bg_set(no, type, fno);
		if (num != 0)
		{
			GlobalMembersBgctrl.bg_ctb[no].pic = 1u;
			GlobalMembersBgctrl.bg_ctb[no].sts |= 64u;
		}
		return num;
	}

	public static void bg_fadeout(int no)
	{
		BG_CTB bG_CTB = GlobalMembersBgctrl.bg_ctb[no];
		bG_CTB.sts |= 32u;
		bG_CTB.pic = 1u;
		// Drops 16 per frame from fully opaque and ends after 8 frames.
		bG_CTB.fade = 128u;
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
		// 240 covers the shown bit and both fade bits. bg_chkdisp2 tests the shown bit only.
		return (int)GlobalMembersBgctrl.bg_ctb[no].sts & 240;
	}

	public static int bg_chkdisp2(int no)
	{
		return (int)GlobalMembersBgctrl.bg_ctb[no].sts & 16;
	}

	public static BG_CTB[] bg_ctb = new BG_CTB[2];
}
