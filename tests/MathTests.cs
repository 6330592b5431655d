/*
 * These tests check the geometry helpers on their own. The first checks rectangle overlap, where
 * boxes that only share an edge count as apart. The second checks the 64-step direction system: at
 * each of the eight main directions it must agree with the 8-way offset table, the 64-to-8 table,
 * the side test and the circle offset table.
 */
using Xunit;

public class MathTests
{
	static CHR_HIT_RECT R(float x, float y, float w, float h)
	{
		return new CHR_HIT_RECT { x = x, y = y, w = w, h = h };
	}

	[Fact]
	public void IsHitRectOverlapTouchApart()
	{
		// Box (0,0,16,16) ends at 16 and the second box starts at 15, so one pixel of overlap
		// gives 1. The next two boxes start exactly at 16 on one axis, so touching edges give 0.
		Assert.Equal(1, GlobalMembersKikimath.IsHitRect(R(0, 0, 16, 16), R(15, 15, 16, 16)));
		Assert.Equal(0, GlobalMembersKikimath.IsHitRect(R(0, 0, 16, 16), R(16, 0, 16, 16)));
		Assert.Equal(0, GlobalMembersKikimath.IsHitRect(R(0, 0, 16, 16), R(0, 16, 16, 16)));
		Assert.Equal(0, GlobalMembersKikimath.IsHitRect(R(0, 0, 16, 16), R(40, 2, 4, 4)));
	}

	// Direction k of the 8-way table G_ChrCircleNock8 is 64-step direction 8k.
	[Fact]
	public void DirectionsOnTheEightMainDirections()
	{
		CHR_HIT_POINT org = new CHR_HIT_POINT(100, 100);
		for (int k = 0; k < 8; k++)
		{
			// The target is the table's unit offset times 10, rounded to whole pixels, so
			// GetTargetDir must still land exactly on 8k from integer offsets.
			CHR_HIT_POINT tgt = new CHR_HIT_POINT(100 + (int)System.Math.Round(GlobalMembersGm_param.G_ChrCircleNock8[k, 0] * 10),
				100 + (int)System.Math.Round(GlobalMembersGm_param.G_ChrCircleNock8[k, 1] * 10));
			int dir = GlobalMembersKikimath.GetTargetDir(org, tgt);
			Assert.Equal(k * 8, dir);
			Assert.Equal(k, GlobalMembersGm_param.G_Vect64to8[dir]);
			// A target on the direction itself gives 0. One main step lower (-8) gives 1 and one
			// step higher (+8) gives -1. At k 0 the lower direction is -8, so SideCheck64 takes
			// negative directions.
			Assert.Equal(0, GlobalMembersKikimath.SideCheck64(tgt, org, dir));
			Assert.Equal(1, GlobalMembersKikimath.SideCheck64(tgt, org, dir - 8));
			Assert.Equal(-1, GlobalMembersKikimath.SideCheck64(tgt, org, dir + 8));
			Assert.Equal(GlobalMembersGm_param.G_ChrCircleNock8[k, 0], GlobalMembersKikimath.G_ChrCircleOfs[3, dir, 0], 3);
			Assert.Equal(GlobalMembersGm_param.G_ChrCircleNock8[k, 1], GlobalMembersKikimath.G_ChrCircleOfs[3, dir, 1], 3);
		}
		int l = 0, r = 0;
		// The left neighbour of direction 0 comes back as 63, so directions wrap modulo 64.
		GlobalMembersKikimath.GetVectLR(0, 64, 1, ref l, ref r);
		Assert.Equal(63, l);
		Assert.Equal(1, r);
	}
}
