/*
 * Holds stage-play state: shot records, control blocks, two SAYO_CTRL entries, two hit rectangles,
 * two positions, a screen vector and several counters. The MarshalAs sizes fix the inline layout
 * only when marshalled.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public struct GMSTG_CTRL
{
	/// <summary>
	/// One hundred shot records when marshalled inline; the managed array stays null until created.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
	public SHOT_INFO[] shotinfo;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
	public CHR_CTB[] cont_ctb;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public SAYO_CTRL[] sayo;

	private KON_CTRL kon;

	public CHR_HIT_RECT aprrect;

	public CHR_HIT_RECT delrect;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public _VECTOR_2D[] pos;

	public VECTOR_2D screen;

	/// <summary>
	/// Two counters, the same length as sayo and pos.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public int[] shotcnt;

	public int mov_f;

	public int stopcnt;

	public int wait_cnt;

	public int cont_cur;

	public int shotall;
}
