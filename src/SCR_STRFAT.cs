/*
 * Two unsigned 16-bit fields in sequential layout, offset then strcnt, four bytes in all.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SCR_STRFAT {
		private ushort offset;
		private ushort strcnt;
};
