/*
 * Five private fields in sequential memory layout: three ints followed by two shorts.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SCR_CHRINFO
{
		private int side;
		private int type;
		private int fileno;
		private short grpno;
		private short atrno;
}
