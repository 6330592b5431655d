/*
 * Two unsigned 16-bit fields in sequential layout, text_ofs then text_cnt, four bytes in all.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SCR_HEAD
{
		private ushort text_ofs;
		private ushort text_cnt;
};
