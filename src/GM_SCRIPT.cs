/*
 * Holds script-run state: a 65536-byte buffer, character buffers for one message line and two
 * choice lines, character info, mask sprite numbers and control blocks, plus private indices and
 * counters for messages, waits, skips and choice jumps. The MarshalAs sizes fix the inline layout
 * only when marshalled; every array field is null until assigned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public struct GM_SCRIPT
{
	/// <summary>
	/// 65536 bytes, so any index from 0 to 65535 is in range.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 65536)]
	public byte[] scrtmp;

	/// <summary>
	/// 256 characters when marshalled, four times each 64-character choice buffer.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
	public char[] msgline;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
	public char[] msgsel1;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
	public char[] msgsel2;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public SCR_CHRINFO[] bust_chr;

	private SCR_CHRINFO load_chr;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] mask_spr;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public CHR_CTB[] chactb;

	private int fid;

	private int main_cond;

	private int flash_cnt;

	private int fade_sts;

	private int main_index;

	private int ret_index;

	private int exec_cmd;

	private int frame_wait;

	private int page_skip;

	private int all_skip;

	private int msg_wait;

	private int msg_count;

	private int msg_index;

	private int sel1_count;

	private int sel2_count;

	private int sel_curix;

	private int sel1_jmp_ix;

	private int sel2_jmp_ix;
}
