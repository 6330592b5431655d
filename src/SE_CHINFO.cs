/*
 * Four 16-bit signed fields in sequential layout, eight bytes in declaration order.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SE_CHINFO {
		private short toneno;
		private short grpno;
		private short sech_st;
		private short sech_ed;
};
