using System;

/// <summary>
/// Collision and direction helpers. Directions step clockwise from up (screen y grows downward):
/// 64 steps 0 up, 16 right, 32 down, 48 left, as G_Vect64to8 and G_ChrCircleNock8 use them.
/// </summary>
public static class GlobalMembersKikimath
{
	/// <summary>
	/// [speed 0..15, dir 0..63, x/y]: the point at radius speed+1 in 64-step direction dir.
	/// </summary>
	public static float[,,] G_ChrCircleOfs = _MakeCircleOfs();

	public static int[] G_ChrRandIX16 = new int[16] { 5, 12, 0, 9, 14, 3, 10, 7, 1, 13, 6, 15, 2, 11, 4, 8 };

	private static float[,,] _MakeCircleOfs()
	{
		float[,,] tbl = new float[16, 64, 2];
		for (int spd = 0; spd < 16; spd++)
		{
			for (int dir = 0; dir < 64; dir++)
			{
				double ang = dir * Math.PI / 32;
				tbl[spd, dir, 0] = (float)Math.Round((spd + 1) * Math.Sin(ang), 4);
				tbl[spd, dir, 1] = (float)Math.Round(-(spd + 1) * Math.Cos(ang), 4);
			}
		}
		return tbl;
	}

	// Rects are x, y, w, h and cover [x, x+w) by [y, y+h), so rects that only touch do not hit.
	public static int IsHitRect(CHR_HIT_RECT a, CHR_HIT_RECT b)
	{
		if (a.x < b.x + b.w && b.x < a.x + a.w && a.y < b.y + b.h && b.y < a.y + a.h)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Which side of the line from p2 in direction dir p1 lies on: 1 clockwise (right), -1
	/// counter-clockwise (left), 0 on the line, ahead or behind.
	/// </summary>
	public static int SideCheck64(CHR_HIT_POINT p1, CHR_HIT_POINT p2, int dir)
	{
		float cross = G_ChrCircleOfs[0, dir & 0x3f, 0] * (p1.y - p2.y) - G_ChrCircleOfs[0, dir & 0x3f, 1] * (p1.x - p2.x);
		if (cross > 0)
		{
			return 1;
		}
		if (cross < 0)
		{
			return -1;
		}
		return 0;
	}

	// 64-step direction from p1 toward p2.
	public static int GetTargetDir(CHR_HIT_POINT p1, CHR_HIT_POINT p2)
	{
		double ang = Math.Atan2(p2.x - p1.x, p1.y - p2.y);
		return (int)Math.Round(ang * 32 / Math.PI) & 0x3f;
	}

	// The directions step counter-clockwise (l_vec) and clockwise (r_vec) of dir, out of range.
	public static void GetVectLR(int dir, int range, int step, ref int l_vec, ref int r_vec)
	{
		l_vec = (dir - step + range) % range;
		r_vec = (dir + step) % range;
	}

	// Random 64-step direction for something knocked away.
	public static int GetDeadFly64()
	{
		return util.GetRandInt(0, 63);
	}
}
