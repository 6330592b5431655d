/*
 * Supplies fixed lookup data as static arrays: direction vectors at several magnitudes,
 * index-reduction maps between 64, 16 and 8 direction steps, grid and position sets, and integer
 * parameter rows. The class has no methods, so each consumer reads these arrays directly. Several
 * tables are built to agree with one another, for example in index ranges, lengths and
 * opposite-direction offsets, so an edit to one may need a matching edit elsewhere. Every field is
 * public, static and not readonly, so any code can replace an array or change its elements, and
 * that change is seen program-wide.
 */
using System;

/// <summary>
/// No static constructor is declared, so every array here comes from a field initializer that runs
/// during type initialization, at or before the first access to any field.
/// </summary>
public static class GlobalMembersGm_param
{
	/// <summary>
	/// Eight points on a circle of radius 4, 45 degrees apart. Entry k is (4·sin(k·45°),
	/// −4·cos(k·45°)); for k=1 that gives (2.828427, −2.828427). Entry k+4 is the negation of entry
	/// k, which matches the pairing in G_RevVect8.
	/// </summary>
	public static float[,] G_ChrCircleNock8 = new float[8, 2]
	{
		{ 0f, -4f },
		{ 2.828427f, -2.828427f },
		{ 4f, 0f },
		{ 2.828427f, 2.828427f },
		{ 0f, 4f },
		{ -2.828427f, 2.828427f },
		{ -4f, 0f },
		{ -2.828427f, -2.828427f }
	};

	/// <summary>
	/// Eight values that never decrease along the array, running from 6 up to 8.
	/// </summary>
	public static int[] G_ChrHomeShotSpdIX = new int[8] { 6, 6, 7, 7, 8, 8, 8, 8 };

	/// <summary>
	/// Six rows of 16 direction vectors. Row r has magnitude 6+r, so the rows run from 6 to 11.
	/// Direction d is rotated d·22.5° from (0,−m), which gives (m·sin(d·22.5°), −m·cos(d·22.5°)).
	/// For row 2 and d=1 this is (8·0.38268, −8·0.92388) = (3.0614674, −7.391036). Entry d+8 is the
	/// negation of entry d.
	/// </summary>
	public static float[,,] G_ChrShotSpeed = new float[6, 16, 2]
	{
		{
			{ 0f, -6f },
			{ 2.2961006f, -5.5432773f },
			{ 4.2426405f, -4.2426405f },
			{ 5.5432773f, -2.2961006f },
			{ 6f, 0f },
			{ 5.5432773f, 2.2961006f },
			{ 4.2426405f, 4.2426405f },
			{ 2.2961006f, 5.5432773f },
			{ 0f, 6f },
			{ -2.2961006f, 5.5432773f },
			{ -4.2426405f, 4.2426405f },
			{ -5.5432773f, 2.2961006f },
			{ -6f, 0f },
			{ -5.5432773f, -2.2961006f },
			{ -4.2426405f, -4.2426405f },
			{ -2.2961006f, -5.5432773f }
		},
		{
			{ 0f, -7f },
			{ 2.6787841f, -6.467157f },
			{ 4.9497476f, -4.9497476f },
			{ 6.467157f, -2.6787841f },
			{ 7f, 0f },
			{ 6.467157f, 2.6787841f },
			{ 4.9497476f, 4.9497476f },
			{ 2.6787841f, 6.467157f },
			{ 0f, 7f },
			{ -2.6787841f, 6.467157f },
			{ -4.9497476f, 4.9497476f },
			{ -6.467157f, 2.6787841f },
			{ -7f, 0f },
			{ -6.467157f, -2.6787841f },
			{ -4.9497476f, -4.9497476f },
			{ -2.6787841f, -6.467157f }
		},
		{
			{ 0f, -8f },
			{ 3.0614674f, -7.391036f },
			{ 5.656854f, -5.656854f },
			{ 7.391036f, -3.0614674f },
			{ 8f, 0f },
			{ 7.391036f, 3.0614674f },
			{ 5.656854f, 5.656854f },
			{ 3.0614674f, 7.391036f },
			{ 0f, 8f },
			{ -3.0614674f, 7.391036f },
			{ -5.656854f, 5.656854f },
			{ -7.391036f, 3.0614674f },
			{ -8f, 0f },
			{ -7.391036f, -3.0614674f },
			{ -5.656854f, -5.656854f },
			{ -3.0614674f, -7.391036f }
		},
		{
			{ 0f, -9f },
			{ 3.444151f, -8.314916f },
			{ 6.363961f, -6.363961f },
			{ 8.314916f, -3.444151f },
			{ 9f, 0f },
			{ 8.314916f, 3.444151f },
			{ 6.363961f, 6.363961f },
			{ 3.444151f, 8.314916f },
			{ 0f, 9f },
			{ -3.444151f, 8.314916f },
			{ -6.363961f, 6.363961f },
			{ -8.314916f, 3.444151f },
			{ -9f, 0f },
			{ -8.314916f, -3.444151f },
			{ -6.363961f, -6.363961f },
			{ -3.444151f, -8.314916f }
		},
		{
			{ 0f, -10f },
			{ 3.8268344f, -9.238795f },
			{ 7.071068f, -7.071068f },
			{ 9.238795f, -3.8268344f },
			{ 10f, 0f },
			{ 9.238795f, 3.8268344f },
			{ 7.071068f, 7.071068f },
			{ 3.8268344f, 9.238795f },
			{ 0f, 10f },
			{ -3.8268344f, 9.238795f },
			{ -7.071068f, 7.071068f },
			{ -9.238795f, 3.8268344f },
			{ -10f, 0f },
			{ -9.238795f, -3.8268344f },
			{ -7.071068f, -7.071068f },
			{ -3.8268344f, -9.238795f }
		},
		{
			{ 0f, -11f },
			{ 4.209518f, -10.162675f },
			{ 7.7781744f, -7.7781744f },
			{ 10.162675f, -4.209518f },
			{ 11f, 0f },
			{ 10.162675f, 4.209518f },
			{ 7.7781744f, 7.7781744f },
			{ 4.209518f, 10.162675f },
			{ 0f, 11f },
			{ -4.209518f, 10.162675f },
			{ -7.7781744f, 7.7781744f },
			{ -10.162675f, 4.209518f },
			{ -11f, 0f },
			{ -10.162675f, -4.209518f },
			{ -7.7781744f, -7.7781744f },
			{ -4.209518f, -10.162675f }
		}
	};

	/// <summary>
	/// Holds the same 16 vectors as row 0 of G_ChrShotSpeed, at magnitude 6. It is a separate
	/// array, so changing one table does not change the other.
	/// </summary>
	public static float[,] G_ChrShotSpeedToTo = new float[16, 2]
	{
		{ 0f, -6f },
		{ 2.2961006f, -5.5432773f },
		{ 4.2426405f, -4.2426405f },
		{ 5.5432773f, -2.2961006f },
		{ 6f, 0f },
		{ 5.5432773f, 2.2961006f },
		{ 4.2426405f, 4.2426405f },
		{ 2.2961006f, 5.5432773f },
		{ 0f, 6f },
		{ -2.2961006f, 5.5432773f },
		{ -4.2426405f, 4.2426405f },
		{ -5.5432773f, 2.2961006f },
		{ -6f, 0f },
		{ -5.5432773f, -2.2961006f },
		{ -4.2426405f, -4.2426405f },
		{ -2.2961006f, -5.5432773f }
	};

	/// <summary>
	/// Uses the same 16-direction layout as G_ChrShotSpeed. The row magnitudes here are 7, 7, 7, 8,
	/// 8, 8, so rows 0–2 hold identical values, and so do rows 3–5.
	/// </summary>
	public static float[,,] G_ChrShotSpeed3 = new float[6, 16, 2]
	{
		{
			{ 0f, -7f },
			{ 2.6787841f, -6.467157f },
			{ 4.9497476f, -4.9497476f },
			{ 6.467157f, -2.6787841f },
			{ 7f, 0f },
			{ 6.467157f, 2.6787841f },
			{ 4.9497476f, 4.9497476f },
			{ 2.6787841f, 6.467157f },
			{ 0f, 7f },
			{ -2.6787841f, 6.467157f },
			{ -4.9497476f, 4.9497476f },
			{ -6.467157f, 2.6787841f },
			{ -7f, 0f },
			{ -6.467157f, -2.6787841f },
			{ -4.9497476f, -4.9497476f },
			{ -2.6787841f, -6.467157f }
		},
		{
			{ 0f, -7f },
			{ 2.6787841f, -6.467157f },
			{ 4.9497476f, -4.9497476f },
			{ 6.467157f, -2.6787841f },
			{ 7f, 0f },
			{ 6.467157f, 2.6787841f },
			{ 4.9497476f, 4.9497476f },
			{ 2.6787841f, 6.467157f },
			{ 0f, 7f },
			{ -2.6787841f, 6.467157f },
			{ -4.9497476f, 4.9497476f },
			{ -6.467157f, 2.6787841f },
			{ -7f, 0f },
			{ -6.467157f, -2.6787841f },
			{ -4.9497476f, -4.9497476f },
			{ -2.6787841f, -6.467157f }
		},
		{
			{ 0f, -7f },
			{ 2.6787841f, -6.467157f },
			{ 4.9497476f, -4.9497476f },
			{ 6.467157f, -2.6787841f },
			{ 7f, 0f },
			{ 6.467157f, 2.6787841f },
			{ 4.9497476f, 4.9497476f },
			{ 2.6787841f, 6.467157f },
			{ 0f, 7f },
			{ -2.6787841f, 6.467157f },
			{ -4.9497476f, 4.9497476f },
			{ -6.467157f, 2.6787841f },
			{ -7f, 0f },
			{ -6.467157f, -2.6787841f },
			{ -4.9497476f, -4.9497476f },
			{ -2.6787841f, -6.467157f }
		},
		{
			{ 0f, -8f },
			{ 3.0614674f, -7.391036f },
			{ 5.656854f, -5.656854f },
			{ 7.391036f, -3.0614674f },
			{ 8f, 0f },
			{ 7.391036f, 3.0614674f },
			{ 5.656854f, 5.656854f },
			{ 3.0614674f, 7.391036f },
			{ 0f, 8f },
			{ -3.0614674f, 7.391036f },
			{ -5.656854f, 5.656854f },
			{ -7.391036f, 3.0614674f },
			{ -8f, 0f },
			{ -7.391036f, -3.0614674f },
			{ -5.656854f, -5.656854f },
			{ -3.0614674f, -7.391036f }
		},
		{
			{ 0f, -8f },
			{ 3.0614674f, -7.391036f },
			{ 5.656854f, -5.656854f },
			{ 7.391036f, -3.0614674f },
			{ 8f, 0f },
			{ 7.391036f, 3.0614674f },
			{ 5.656854f, 5.656854f },
			{ 3.0614674f, 7.391036f },
			{ 0f, 8f },
			{ -3.0614674f, 7.391036f },
			{ -5.656854f, 5.656854f },
			{ -7.391036f, 3.0614674f },
			{ -8f, 0f },
			{ -7.391036f, -3.0614674f },
			{ -5.656854f, -5.656854f },
			{ -3.0614674f, -7.391036f }
		},
		{
			{ 0f, -8f },
			{ 3.0614674f, -7.391036f },
			{ 5.656854f, -5.656854f },
			{ 7.391036f, -3.0614674f },
			{ 8f, 0f },
			{ 7.391036f, 3.0614674f },
			{ 5.656854f, 5.656854f },
			{ 3.0614674f, 7.391036f },
			{ 0f, 8f },
			{ -3.0614674f, 7.391036f },
			{ -5.656854f, 5.656854f },
			{ -7.391036f, 3.0614674f },
			{ -8f, 0f },
			{ -7.391036f, -3.0614674f },
			{ -5.656854f, -5.656854f },
			{ -3.0614674f, -7.391036f }
		}
	};

	/// <summary>
	/// Uses the same 16-direction layout. The row magnitudes are 7, 8, 10, 12, 14, 16; for example
	/// row 3, d=1 gives 12·sin(22.5°) = 4.592201.
	/// </summary>
	public static float[,,] G_ChrShotSpeedR = new float[6, 16, 2]
	{
		{
			{ 0f, -7f },
			{ 2.6787841f, -6.467157f },
			{ 4.9497476f, -4.9497476f },
			{ 6.467157f, -2.6787841f },
			{ 7f, 0f },
			{ 6.467157f, 2.6787841f },
			{ 4.9497476f, 4.9497476f },
			{ 2.6787841f, 6.467157f },
			{ 0f, 7f },
			{ -2.6787841f, 6.467157f },
			{ -4.9497476f, 4.9497476f },
			{ -6.467157f, 2.6787841f },
			{ -7f, 0f },
			{ -6.467157f, -2.6787841f },
			{ -4.9497476f, -4.9497476f },
			{ -2.6787841f, -6.467157f }
		},
		{
			{ 0f, -8f },
			{ 3.0614674f, -7.391036f },
			{ 5.656854f, -5.656854f },
			{ 7.391036f, -3.0614674f },
			{ 8f, 0f },
			{ 7.391036f, 3.0614674f },
			{ 5.656854f, 5.656854f },
			{ 3.0614674f, 7.391036f },
			{ 0f, 8f },
			{ -3.0614674f, 7.391036f },
			{ -5.656854f, 5.656854f },
			{ -7.391036f, 3.0614674f },
			{ -8f, 0f },
			{ -7.391036f, -3.0614674f },
			{ -5.656854f, -5.656854f },
			{ -3.0614674f, -7.391036f }
		},
		{
			{ 0f, -10f },
			{ 3.8268344f, -9.238795f },
			{ 7.071068f, -7.071068f },
			{ 9.238795f, -3.8268344f },
			{ 10f, 0f },
			{ 9.238795f, 3.8268344f },
			{ 7.071068f, 7.071068f },
			{ 3.8268344f, 9.238795f },
			{ 0f, 10f },
			{ -3.8268344f, 9.238795f },
			{ -7.071068f, 7.071068f },
			{ -9.238795f, 3.8268344f },
			{ -10f, 0f },
			{ -9.238795f, -3.8268344f },
			{ -7.071068f, -7.071068f },
			{ -3.8268344f, -9.238795f }
		},
		{
			{ 0f, -12f },
			{ 4.592201f, -11.086555f },
			{ 8.485281f, -8.485281f },
			{ 11.086555f, -4.592201f },
			{ 12f, 0f },
			{ 11.086555f, 4.592201f },
			{ 8.485281f, 8.485281f },
			{ 4.592201f, 11.086555f },
			{ 0f, 12f },
			{ -4.592201f, 11.086555f },
			{ -8.485281f, 8.485281f },
			{ -11.086555f, 4.592201f },
			{ -12f, 0f },
			{ -11.086555f, -4.592201f },
			{ -8.485281f, -8.485281f },
			{ -4.592201f, -11.086555f }
		},
		{
			{ 0f, -14f },
			{ 5.3575683f, -12.934314f },
			{ 9.899495f, -9.899495f },
			{ 12.934314f, -5.3575683f },
			{ 14f, 0f },
			{ 12.934314f, 5.3575683f },
			{ 9.899495f, 9.899495f },
			{ 5.3575683f, 12.934314f },
			{ 0f, 14f },
			{ -5.3575683f, 12.934314f },
			{ -9.899495f, 9.899495f },
			{ -12.934314f, 5.3575683f },
			{ -14f, 0f },
			{ -12.934314f, -5.3575683f },
			{ -9.899495f, -9.899495f },
			{ -5.3575683f, -12.934314f }
		},
		{
			{ 0f, -16f },
			{ 6.122935f, -14.782072f },
			{ 11.313708f, -11.313708f },
			{ 14.782072f, -6.122935f },
			{ 16f, 0f },
			{ 14.782072f, 6.122935f },
			{ 11.313708f, 11.313708f },
			{ 6.122935f, 14.782072f },
			{ 0f, 16f },
			{ -6.122935f, 14.782072f },
			{ -11.313708f, 11.313708f },
			{ -14.782072f, 6.122935f },
			{ -16f, 0f },
			{ -14.782072f, -6.122935f },
			{ -11.313708f, -11.313708f },
			{ -6.122935f, -14.782072f }
		}
	};

	/// <summary>
	/// Six values, as many as the first dimension of the three six-row speed tables above.
	/// </summary>
	public static int[] G_ChrShotSpeedSerch = new int[6] { 3, 3, 3, 4, 4, 5 };

	/// <summary>
	/// Five rows of six values, with six columns to match the six-row speed tables. Row 0 is
	/// constant at 34, while row 1 climbs from 34 to 88.
	/// </summary>
	public static int[,] G_ShotRange = new int[5, 6]
	{
		{ 34, 34, 34, 34, 34, 34 },
		{ 34, 55, 63, 71, 79, 88 },
		{ 34, 34, 36, 36, 38, 38 },
		{ 35, 30, 32, 34, 36, 38 },
		{ 33, 33, 35, 35, 34, 34 }
	};

	/// <summary>
	/// Twenty-five values arranged in five runs of five equal entries. Entry i equals 50 + 4·(i/5)
	/// using integer division; for example i=12 gives 50 + 4·2 = 58.
	/// </summary>
	public static int[] G_ShotRangeToTo = new int[25]
	{
		50, 50, 50, 50, 50, 54, 54, 54, 54, 54, 58, 58, 58, 58, 58, 62,
		62, 62, 62, 62, 66, 66, 66, 66, 66
	};

	/// <summary>
	/// Each entry equals its own index, so the table maps 0–7 onto itself. Changing an entry remaps
	/// that slot without touching the code that reads it.
	/// </summary>
	public static int[] G_StageBgmNo = new int[8] { 0, 1, 2, 3, 4, 5, 6, 7 };

	/// <summary>
	/// Entry i is 97+i.
	/// </summary>
	public static int[] G_BossGrpNo = new int[8] { 97, 98, 99, 100, 101, 102, 103, 104 };

	/// <summary>
	/// Entry i is 105+i. This range starts right after G_BossGrpNo ends, so the two ranges never
	/// overlap.
	/// </summary>
	public static int[] G_BossGrpNoL = new int[8] { 105, 106, 107, 108, 109, 110, 111, 112 };

	/// <summary>
	/// Seven sets of 16 integer pairs. Set 0 is a 4×4 grid: first values 6, 14, 24, 32 combined
	/// with second values 4, 10, 16, 22. Sets 1–6 repeat a single 16-point pattern whose first
	/// values are 2, 5, 8, 11, 14, 17, taking three or two second values in turn. Sets 2 and 3 add
	/// 9 and 18 to the second value of set 1. Sets 4–6 add 19 to the first value of sets 1–3.
	/// </summary>
	public static int[,,] G_RandScreen16 = new int[7, 16, 2]
	{
		{
			{ 6, 4 },
			{ 6, 10 },
			{ 6, 16 },
			{ 6, 22 },
			{ 14, 4 },
			{ 14, 10 },
			{ 14, 16 },
			{ 14, 22 },
			{ 24, 4 },
			{ 24, 10 },
			{ 24, 16 },
			{ 24, 22 },
			{ 32, 4 },
			{ 32, 10 },
			{ 32, 16 },
			{ 32, 22 }
		},
		{
			{ 2, 1 },
			{ 2, 4 },
			{ 2, 7 },
			{ 5, 3 },
			{ 5, 6 },
			{ 8, 1 },
			{ 8, 4 },
			{ 8, 7 },
			{ 11, 1 },
			{ 11, 4 },
			{ 11, 7 },
			{ 14, 3 },
			{ 14, 6 },
			{ 17, 1 },
			{ 17, 4 },
			{ 17, 7 }
		},
		{
			{ 2, 10 },
			{ 2, 13 },
			{ 2, 16 },
			{ 5, 12 },
			{ 5, 15 },
			{ 8, 10 },
			{ 8, 13 },
			{ 8, 16 },
			{ 11, 10 },
			{ 11, 13 },
			{ 11, 16 },
			{ 14, 12 },
			{ 14, 15 },
			{ 17, 10 },
			{ 17, 13 },
			{ 17, 16 }
		},
		{
			{ 2, 19 },
			{ 2, 22 },
			{ 2, 25 },
			{ 5, 21 },
			{ 5, 24 },
			{ 8, 19 },
			{ 8, 22 },
			{ 8, 25 },
			{ 11, 19 },
			{ 11, 22 },
			{ 11, 25 },
			{ 14, 21 },
			{ 14, 24 },
			{ 17, 19 },
			{ 17, 22 },
			{ 17, 25 }
		},
		{
			{ 21, 1 },
			{ 21, 4 },
			{ 21, 7 },
			{ 24, 3 },
			{ 24, 6 },
			{ 27, 1 },
			{ 27, 4 },
			{ 27, 7 },
			{ 30, 1 },
			{ 30, 4 },
			{ 30, 7 },
			{ 33, 3 },
			{ 33, 6 },
			{ 36, 1 },
			{ 36, 4 },
			{ 36, 7 }
		},
		{
			{ 21, 10 },
			{ 21, 13 },
			{ 21, 16 },
			{ 24, 12 },
			{ 24, 15 },
			{ 27, 10 },
			{ 27, 13 },
			{ 27, 16 },
			{ 30, 10 },
			{ 30, 13 },
			{ 30, 16 },
			{ 33, 12 },
			{ 33, 15 },
			{ 36, 10 },
			{ 36, 13 },
			{ 36, 16 }
		},
		{
			{ 21, 19 },
			{ 21, 22 },
			{ 21, 25 },
			{ 24, 21 },
			{ 24, 24 },
			{ 27, 19 },
			{ 27, 22 },
			{ 27, 25 },
			{ 30, 19 },
			{ 30, 22 },
			{ 30, 25 },
			{ 33, 21 },
			{ 33, 24 },
			{ 36, 19 },
			{ 36, 22 },
			{ 36, 25 }
		}
	};

	/// <summary>
	/// Twenty-five entries with three arguments each. The second argument is 1200 everywhere except
	/// indices 6 and 12, where it is −1. Indices 7 and 8 are identical, and indices 23 and 24
	/// repeat the arguments of 18 and 19.
	/// </summary>
	public static ITEM_INFO[] G_ItemInfoTbl = new ITEM_INFO[25]
	{
		new ITEM_INFO(103, 1200, 3000),
		new ITEM_INFO(91, 1200, 300),
		new ITEM_INFO(92, 1200, 300),
		new ITEM_INFO(90, 1200, 300),
		new ITEM_INFO(99, 1200, 300),
		new ITEM_INFO(101, 1200, 500),
		new ITEM_INFO(96, -1, 300),
		new ITEM_INFO(102, 1200, 3000),
		new ITEM_INFO(102, 1200, 3000),
		new ITEM_INFO(103, 1200, 5000),
		new ITEM_INFO(98, 1200, 200),
		new ITEM_INFO(100, 1200, 300),
		new ITEM_INFO(96, -1, 300),
		new ITEM_INFO(97, 1200, 500),
		new ITEM_INFO(89, 1200, 300),
		new ITEM_INFO(93, 1200, 0),
		new ITEM_INFO(94, 1200, 0),
		new ITEM_INFO(95, 1200, 0),
		new ITEM_INFO(175, 1200, 0),
		new ITEM_INFO(176, 1200, 0),
		new ITEM_INFO(177, 1200, 0),
		new ITEM_INFO(178, 1200, 500),
		new ITEM_INFO(179, 1200, 3000),
		new ITEM_INFO(175, 1200, 0),
		new ITEM_INFO(176, 1200, 0)
	};

	/// <summary>
	/// Thirty-eight rows of three values. All values lie within 0–24, the index range of
	/// G_ItemInfoTbl, so keep them inside that range if either table changes size. Rows 0–13 hold
	/// their own row number in all three columns, and rows 29–37 hold 16–24. The columns differ
	/// only in rows 14–22, for example row 15 is (3, 2, 1).
	/// </summary>
	public static int[,] G_ItemFindTbl = new int[38, 3]
	{
		{ 0, 0, 0 },
		{ 1, 1, 1 },
		{ 2, 2, 2 },
		{ 3, 3, 3 },
		{ 4, 4, 4 },
		{ 5, 5, 5 },
		{ 6, 6, 6 },
		{ 7, 7, 7 },
		{ 8, 8, 8 },
		{ 9, 9, 9 },
		{ 10, 10, 10 },
		{ 11, 11, 11 },
		{ 12, 12, 12 },
		{ 13, 13, 13 },
		{ 4, 5, 5 },
		{ 3, 2, 1 },
		{ 0, 0, 5 },
		{ 4, 5, 8 },
		{ 0, 0, 3 },
		{ 0, 0, 7 },
		{ 0, 0, 8 },
		{ 0, 0, 9 },
		{ 0, 0, 10 },
		{ 14, 14, 14 },
		{ 0, 0, 0 },
		{ 0, 0, 0 },
		{ 15, 15, 15 },
		{ 5, 5, 5 },
		{ 15, 15, 15 },
		{ 16, 16, 16 },
		{ 17, 17, 17 },
		{ 18, 18, 18 },
		{ 19, 19, 19 },
		{ 20, 20, 20 },
		{ 21, 21, 21 },
		{ 22, 22, 22 },
		{ 23, 23, 23 },
		{ 24, 24, 24 }
	};

	/// <summary>
	/// Reduces 16 steps to 8. An input divisible by 4 maps to half its value, and the three inputs
	/// between two such values map to the odd number between their results. For example 4 maps to
	/// 2, while 5, 6 and 7 all map to 3.
	/// </summary>
	public static int[] G_SayoShot16to8 = new int[16]
	{
		0, 1, 1, 1, 2, 3, 3, 3, 4, 5,
		5, 5, 6, 7, 7, 7
	};

	/// <summary>
	/// Reduces 64 steps to 8. Entry i equals ((i+4)/8) % 8, so each output covers eight inputs
	/// centered on a multiple of 8. Inputs 60–63 wrap back to 0; for example i=30 gives 34/8 = 4.
	/// </summary>
	public static int[] G_Vect64to8 = new int[64]
	{
		0, 0, 0, 0, 1, 1, 1, 1, 1, 1,
		1, 1, 2, 2, 2, 2, 2, 2, 2, 2,
		3, 3, 3, 3, 3, 3, 3, 3, 4, 4,
		4, 4, 4, 4, 4, 4, 5, 5, 5, 5,
		5, 5, 5, 5, 6, 6, 6, 6, 6, 6,
		6, 6, 7, 7, 7, 7, 7, 7, 7, 7,
		0, 0, 0, 0
	};

	/// <summary>
	/// Reduces 64 steps to 16. Entry i equals ((i+1)/4) % 16, so bin 0 gets inputs 0–2 and 63,
	/// while 59–62 map to 15. For example i=50 gives 51/4 = 12.
	/// </summary>
	public static int[] G_Vect64to16 = new int[64]
	{
		0, 0, 0, 1, 1, 1, 1, 2, 2, 2,
		2, 3, 3, 3, 3, 4, 4, 4, 4, 5,
		5, 5, 5, 6, 6, 6, 6, 7, 7, 7,
		7, 8, 8, 8, 8, 9, 9, 9, 9, 10,
		10, 10, 10, 11, 11, 11, 11, 12, 12, 12,
		12, 13, 13, 13, 13, 14, 14, 14, 14, 15,
		15, 15, 15, 0
	};

	/// <summary>
	/// Fourteen position pairs. G_YoukiPosSt4 and G_YoukiPosSt5 begin with these same fourteen
	/// pairs.
	/// </summary>
	public static _VECTOR_2D[] G_YoukiPosSt1 = new _VECTOR_2D[14]
	{
		new _VECTOR_2D(-14, 0),
		new _VECTOR_2D(30, -9),
		new _VECTOR_2D(-54, -32),
		new _VECTOR_2D(-12, -48),
		new _VECTOR_2D(37, -54),
		new _VECTOR_2D(11, -72),
		new _VECTOR_2D(-51, -76),
		new _VECTOR_2D(50, -83),
		new _VECTOR_2D(-26, -98),
		new _VECTOR_2D(-50, -119),
		new _VECTOR_2D(14, -99),
		new _VECTOR_2D(42, -123),
		new _VECTOR_2D(-27, -138),
		new _VECTOR_2D(9, -143)
	};

	/// <summary>
	/// Ten position pairs, matching the value 10 in both G_YoukiUseCnt tables.
	/// </summary>
	public static _VECTOR_2D[] G_YoukiPosSt2 = new _VECTOR_2D[10]
	{
		new _VECTOR_2D(-24, 4),
		new _VECTOR_2D(35, -10),
		new _VECTOR_2D(-9, -24),
		new _VECTOR_2D(-51, -27),
		new _VECTOR_2D(71, -30),
		new _VECTOR_2D(-13, -55),
		new _VECTOR_2D(-58, -64),
		new _VECTOR_2D(33, -53),
		new _VECTOR_2D(67, -61),
		new _VECTOR_2D(19, -18)
	};

	/// <summary>
	/// Thirty-one pairs, matching the 31 at index 0 of G_YoukiUseCnt1. In the first 20 pairs the
	/// first argument lies between −69 and 56, and in the last 11 its magnitude is 95 to 209.
	/// </summary>
	public static _VECTOR_2D[] G_YoukiPosSt3IN = new _VECTOR_2D[31]
	{
		new _VECTOR_2D(-57, 44),
		new _VECTOR_2D(16, 43),
		new _VECTOR_2D(-29, 8),
		new _VECTOR_2D(-69, 5),
		new _VECTOR_2D(23, 10),
		new _VECTOR_2D(-68, -27),
		new _VECTOR_2D(-24, -28),
		new _VECTOR_2D(16, -20),
		new _VECTOR_2D(56, -27),
		new _VECTOR_2D(-43, -56),
		new _VECTOR_2D(16, -56),
		new _VECTOR_2D(-17, -88),
		new _VECTOR_2D(-39, -122),
		new _VECTOR_2D(11, -124),
		new _VECTOR_2D(-47, -156),
		new _VECTOR_2D(-8, -167),
		new _VECTOR_2D(38, -167),
		new _VECTOR_2D(-64, -194),
		new _VECTOR_2D(-19, -218),
		new _VECTOR_2D(27, -206),
		new _VECTOR_2D(-201, 8),
		new _VECTOR_2D(-186, -33),
		new _VECTOR_2D(173, -4),
		new _VECTOR_2D(187, -47),
		new _VECTOR_2D(145, -51),
		new _VECTOR_2D(-178, -116),
		new _VECTOR_2D(-209, -151),
		new _VECTOR_2D(-170, -162),
		new _VECTOR_2D(110, -126),
		new _VECTOR_2D(137, -157),
		new _VECTOR_2D(95, -171)
	};

	/// <summary>
	/// Twenty-three pairs, matching the 23 at index 0 of G_YoukiUseCnt2.
	/// </summary>
	public static _VECTOR_2D[] G_YoukiPosSt3OUT = new _VECTOR_2D[23]
	{
		new _VECTOR_2D(-63, 87),
		new _VECTOR_2D(-106, 81),
		new _VECTOR_2D(-13, 64),
		new _VECTOR_2D(-122, 44),
		new _VECTOR_2D(-78, 39),
		new _VECTOR_2D(-42, 35),
		new _VECTOR_2D(22, 28),
		new _VECTOR_2D(-10, 2),
		new _VECTOR_2D(-93, 8),
		new _VECTOR_2D(-50, 5),
		new _VECTOR_2D(-54, -28),
		new _VECTOR_2D(-3, -39),
		new _VECTOR_2D(45, -7),
		new _VECTOR_2D(51, -38),
		new _VECTOR_2D(-35, -64),
		new _VECTOR_2D(14, -75),
		new _VECTOR_2D(-192, 57),
		new _VECTOR_2D(-218, 16),
		new _VECTOR_2D(-175, 14),
		new _VECTOR_2D(158, 64),
		new _VECTOR_2D(195, 31),
		new _VECTOR_2D(166, 17),
		new _VECTOR_2D(123, 10)
	};

	/// <summary>
	/// Twenty pairs, of which the first fourteen copy G_YoukiPosSt1 and the last six are added
	/// after them.
	/// </summary>
	public static _VECTOR_2D[] G_YoukiPosSt4 = new _VECTOR_2D[20]
	{
		new _VECTOR_2D(-14, 0),
		new _VECTOR_2D(30, -9),
		new _VECTOR_2D(-54, -32),
		new _VECTOR_2D(-12, -48),
		new _VECTOR_2D(37, -54),
		new _VECTOR_2D(11, -72),
		new _VECTOR_2D(-51, -76),
		new _VECTOR_2D(50, -83),
		new _VECTOR_2D(-26, -98),
		new _VECTOR_2D(-50, -119),
		new _VECTOR_2D(14, -99),
		new _VECTOR_2D(42, -123),
		new _VECTOR_2D(-27, -138),
		new _VECTOR_2D(9, -143),
		new _VECTOR_2D(-96, -37),
		new _VECTOR_2D(-90, -70),
		new _VECTOR_2D(-80, -102),
		new _VECTOR_2D(-36, -172),
		new _VECTOR_2D(-2, -175),
		new _VECTOR_2D(38, -168)
	};

	/// <summary>
	/// Also twenty pairs starting with the fourteen from G_YoukiPosSt1, followed by six different
	/// ones of its own.
	/// </summary>
	public static _VECTOR_2D[] G_YoukiPosSt5 = new _VECTOR_2D[20]
	{
		new _VECTOR_2D(-14, 0),
		new _VECTOR_2D(30, -9),
		new _VECTOR_2D(-54, -32),
		new _VECTOR_2D(-12, -48),
		new _VECTOR_2D(37, -54),
		new _VECTOR_2D(11, -72),
		new _VECTOR_2D(-51, -76),
		new _VECTOR_2D(50, -83),
		new _VECTOR_2D(-26, -98),
		new _VECTOR_2D(-50, -119),
		new _VECTOR_2D(14, -99),
		new _VECTOR_2D(42, -123),
		new _VECTOR_2D(-27, -138),
		new _VECTOR_2D(9, -143),
		new _VECTOR_2D(-64, 10),
		new _VECTOR_2D(-91, -37),
		new _VECTOR_2D(-89, -80),
		new _VECTOR_2D(59, 3),
		new _VECTOR_2D(79, -31),
		new _VECTOR_2D(83, -64)
	};

	/// <summary>
	/// Twelve pairs, matching the 12 in both G_YoukiUseCnt tables.
	/// </summary>
	public static _VECTOR_2D[] G_YoukiPosSt6IN = new _VECTOR_2D[12]
	{
		new _VECTOR_2D(-20, -103),
		new _VECTOR_2D(12, -91),
		new _VECTOR_2D(14, -113),
		new _VECTOR_2D(-24, -128),
		new _VECTOR_2D(-5, -140),
		new _VECTOR_2D(38, -134),
		new _VECTOR_2D(33, -103),
		new _VECTOR_2D(-3, -81),
		new _VECTOR_2D(-24, -90),
		new _VECTOR_2D(-34, -121),
		new _VECTOR_2D(-9, -142),
		new _VECTOR_2D(-4, -109)
	};

	/// <summary>
	/// Pairs up by index with G_YoukiPosSt6IN: the first argument is the same and the second is
	/// larger by exactly 136. For example, entry 0 goes from (−20, −103) to (−20, 33).
	/// </summary>
	public static _VECTOR_2D[] G_YoukiPosSt6OUT = new _VECTOR_2D[12]
	{
		new _VECTOR_2D(-20, 33),
		new _VECTOR_2D(12, 45),
		new _VECTOR_2D(14, 23),
		new _VECTOR_2D(-24, 8),
		new _VECTOR_2D(-5, -4),
		new _VECTOR_2D(38, 2),
		new _VECTOR_2D(33, 33),
		new _VECTOR_2D(-3, 55),
		new _VECTOR_2D(-24, 46),
		new _VECTOR_2D(-34, 15),
		new _VECTOR_2D(-9, -6),
		new _VECTOR_2D(-4, 27)
	};

	/// <summary>
	/// Thirty-three pairs, matching the 33 at indices 6 and 7 of both count tables.
	/// </summary>
	public static _VECTOR_2D[] G_YoukiPosSt7 = new _VECTOR_2D[33]
	{
		new _VECTOR_2D(-5, -64),
		new _VECTOR_2D(-52, -70),
		new _VECTOR_2D(40, -74),
		new _VECTOR_2D(-20, -99),
		new _VECTOR_2D(37, -113),
		new _VECTOR_2D(-71, -111),
		new _VECTOR_2D(-27, -131),
		new _VECTOR_2D(17, -135),
		new _VECTOR_2D(75, -111),
		new _VECTOR_2D(-105, -131),
		new _VECTOR_2D(-62, -150),
		new _VECTOR_2D(64, -146),
		new _VECTOR_2D(-12, -159),
		new _VECTOR_2D(41, -160),
		new _VECTOR_2D(108, -149),
		new _VECTOR_2D(-108, -177),
		new _VECTOR_2D(99, -188),
		new _VECTOR_2D(-63, -185),
		new _VECTOR_2D(-16, -200),
		new _VECTOR_2D(58, -194),
		new _VECTOR_2D(20, -201),
		new _VECTOR_2D(-107, -212),
		new _VECTOR_2D(-67, -212),
		new _VECTOR_2D(-29, -237),
		new _VECTOR_2D(14, -235),
		new _VECTOR_2D(97, -226),
		new _VECTOR_2D(60, -231),
		new _VECTOR_2D(-78, -250),
		new _VECTOR_2D(-43, -273),
		new _VECTOR_2D(69, -262),
		new _VECTOR_2D(31, -269),
		new _VECTOR_2D(-3, -267),
		new _VECTOR_2D(8, -300)
	};

	/// <summary>
	/// Each value equals the length of one of the position arrays above: 31 matches St3IN, 10
	/// matches St2, 14 St1, 20 St4 and St5, 12 St6IN and St6OUT, 33 St7. Adding or removing
	/// positions needs a matching change here.
	/// </summary>
	public static int[] G_YoukiUseCnt1 = new int[8] { 31, 10, 14, 20, 12, 20, 33, 33 };

	/// <summary>
	/// Differs from G_YoukiUseCnt1 only at index 0, where 23 matches the length of G_YoukiPosSt3OUT
	/// instead of St3IN.
	/// </summary>
	public static int[] G_YoukiUseCnt2 = new int[8] { 23, 10, 14, 20, 12, 20, 33, 33 };

	/// <summary>
	/// Row d holds the directions d−1, d, d+1 modulo 16, so rows 0 and 15 wrap to (15, 0, 1) and
	/// (14, 15, 0).
	/// </summary>
	public static int[,] G_Shot3WayTbl = new int[16, 3]
	{
		{ 15, 0, 1 },
		{ 0, 1, 2 },
		{ 1, 2, 3 },
		{ 2, 3, 4 },
		{ 3, 4, 5 },
		{ 4, 5, 6 },
		{ 5, 6, 7 },
		{ 6, 7, 8 },
		{ 7, 8, 9 },
		{ 8, 9, 10 },
		{ 9, 10, 11 },
		{ 10, 11, 12 },
		{ 11, 12, 13 },
		{ 12, 13, 14 },
		{ 13, 14, 15 },
		{ 14, 15, 0 }
	};

	/// <summary>
	/// Eight values that are zero except at index 4 (1) and index 7 (37).
	/// </summary>
	public static int[] G_MapFatherATR = new int[8] { 0, 0, 0, 0, 1, 0, 0, 37 };

	/// <summary>
	/// Zero everywhere except index 4, which holds 37.
	/// </summary>
	public static int[] G_MapFatherATRTA = new int[8] { 0, 0, 0, 0, 37, 0, 0, 0 };

	/// <summary>
	/// Zero except at index 4 (2) and index 7 (38).
	/// </summary>
	public static int[] G_MapIceATR = new int[8] { 0, 0, 0, 0, 2, 0, 0, 38 };

	/// <summary>
	/// Zero everywhere except index 7, which holds 38.
	/// </summary>
	public static int[] G_MapIceATRTA = new int[8] { 0, 0, 0, 0, 0, 0, 0, 38 };

	/// <summary>
	/// Sixteen angles in radians spaced π/8 apart. Entry k equals k·π/8 wrapped into [−π, π), so
	/// entry 8 is −π and entry 10 is 10π/8 − 2π = −3π/4. The negative entries are computed in float
	/// arithmetic.
	/// </summary>
	public static float[] G_RotAng16 = new float[16]
	{
		0f, (float)Math.PI / 8f, (float)Math.PI / 4f, 3f * (float)Math.PI / 8f, (float)Math.PI / 2f, 5f * (float)Math.PI / 8f, 3f * (float)Math.PI / 4f, 7f * (float)Math.PI / 8f, (float)(-Math.PI),
		(float)(-Math.PI) / 8f * 7f,
		(float)(-Math.PI) / 4f * 3f,
		(float)(-Math.PI) / 8f * 5f,
		-(float)Math.PI / 2f,
		(float)(-Math.PI) / 8f * 3f,
		(float)(-Math.PI) / 4f,
		(float)(-Math.PI) / 8f
	};

	/// <summary>
	/// Twenty values that are mostly 28. The exceptions are index 4, which is 29, and indices 9, 14
	/// and 19, which are 30.
	/// </summary>
	public static int[] G_EneComboSBC = new int[20]
	{
		28, 28, 28, 28, 29, 28, 28, 28, 28, 30,
		28, 28, 28, 28, 30, 28, 28, 28, 28, 30
	};

	/// <summary>
	/// Five values, with 30 only in the last slot.
	/// </summary>
	public static int[] G_EneComboSBC20 = new int[5] { 29, 29, 29, 29, 30 };

	/// <summary>
	/// Each row steps by 18 across five slots, giving 120 + 18k and 448 + 18k; the two rows sit 328
	/// apart.
	/// </summary>
	public static int[,] G_SysPowLevelPos = new int[2, 5]
	{
		{ 120, 138, 156, 174, 192 },
		{ 448, 466, 484, 502, 520 }
	};

	/// <summary>
	/// Entry i is (i+4) % 8, the index whose G_ChrCircleNock8 vector is the negation of entry i's
	/// vector.
	/// </summary>
	public static int[] G_RevVect8 = new int[8] { 4, 5, 6, 7, 0, 1, 2, 3 };

	/// <summary>
	/// Entry i is (i+8) % 16. In every 16-direction vector table here, that index holds the negated
	/// vector.
	/// </summary>
	public static int[] G_RevVect16 = new int[16]
	{
		8, 9, 10, 11, 12, 13, 14, 15, 0, 1,
		2, 3, 4, 5, 6, 7
	};

	/// <summary>
	/// Indices 0–14 hold 31, indices 15–24 hold 32 and indices 25–29 hold 33.
	/// </summary>
	public static int[] G_SplashBallType = new int[30]
	{
		31, 31, 31, 31, 31, 31, 31, 31, 31, 31,
		31, 31, 31, 31, 31, 32, 32, 32, 32, 32,
		32, 32, 32, 32, 32, 33, 33, 33, 33, 33
	};

	/// <summary>
	/// Indices 0–14 hold 34 and indices 15–29 hold 35.
	/// </summary>
	public static int[] G_SplashItemType = new int[30]
	{
		34, 34, 34, 34, 34, 34, 34, 34, 34, 34,
		34, 34, 34, 34, 34, 35, 35, 35, 35, 35,
		35, 35, 35, 35, 35, 35, 35, 35, 35, 35
	};

	/// <summary>
	/// Indices 0–3 hold 36 and indices 4–5 hold 37.
	/// </summary>
	public static int[] G_BonusBallType = new int[6] { 36, 36, 36, 36, 37, 37 };

	/// <summary>
	/// Strictly descending. Each of the first four values is double the next, and the series ends
	/// at 100000.
	/// </summary>
	public static int[] G_HighScoreBase = new int[5] { 2000000, 1000000, 500000, 250000, 100000 };

	/// <summary>
	/// Five rows, one for each entry of G_HighScoreBase. Each row holds three codes followed by 0
	/// in its fourth slot.
	/// </summary>
	public static int[,] G_HighScoreBaseName = new int[5, 4]
	{
		{ 107, 94, 104, 0 },
		{ 94, 124, 126, 0 },
		{ 112, 116, 94, 0 },
		{ 104, 108, 106, 0 },
		{ 104, 98, 107, 0 }
	};

	/// <summary>
	/// Two blocks of nine rows. Each row has three strictly increasing values followed by 216000.
	/// Within each block, rows 6 and 7 are identical, and row 8 is several times larger than the
	/// rest.
	/// </summary>
	public static int[,,] G_TimeAtkBase = new int[2, 9, 4]
	{
		{
			{ 1637, 1956, 4934, 216000 },
			{ 2355, 2775, 6490, 216000 },
			{ 5579, 6120, 7159, 216000 },
			{ 2934, 4131, 4705, 216000 },
			{ 2748, 3693, 5082, 216000 },
			{ 5065, 6120, 6907, 216000 },
			{ 5991, 7122, 8624, 216000 },
			{ 5991, 7122, 8624, 216000 },
			{ 26500, 27520, 43403, 216000 }
		},
		{
			{ 2180, 2544, 5082, 216000 },
			{ 3093, 3560, 5495, 216000 },
			{ 4272, 5040, 5598, 216000 },
			{ 2774, 3541, 3732, 216000 },
			{ 3010, 4505, 6163, 216000 },
			{ 3534, 6145, 7150, 216000 },
			{ 3882, 7128, 7282, 216000 },
			{ 3882, 7128, 7282, 216000 },
			{ 25319, 28732, 39679, 216000 }
		}
	};
}
