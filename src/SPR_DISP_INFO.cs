/*
 * Two int fields in sequential layout, sprno then ypos.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SPR_DISP_INFO {
		private int sprno;
		private int ypos;
};
