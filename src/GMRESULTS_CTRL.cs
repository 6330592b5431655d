/*
 * Holds results-screen state: control blocks, condition, mode and wait counters, then each tallied
 * category paired with its score, plus bonus and total score.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct GMRESULTS_CTRL
{
	/// <summary>
	/// Marshalled inline as GMRES_IX_CNT elements; the managed array field is null until assigned.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)GMRES_IX.GMRES_IX_CNT)]
	public CHR_CTB[] ctb;

	public int cond;

	public int conds;

	public int fid;

	public int grpno;

	public int mode;

	public int wait;

	public int ball;

	public int ball_score;

	public int time;

	public int time_score;

	public int dead;

	public int dead_score;

	public int combo;

	public int combo_score;

	public int yukin;

	public int yukin_score;

	public int bonus;

	public int score;
}
