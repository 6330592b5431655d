/*
 * Five ints in order: x1, y1, x2 and y2, then z.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SPR_POS_RECT {
		private int x1;
		private int y1;
		private int x2;
		private int y2;
		private int z;
};
