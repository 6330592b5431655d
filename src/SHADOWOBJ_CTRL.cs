/*
 * A CHR_CTB value followed by an int status, kept in declaration order.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SHADOWOBJ_CTRL
{
	public CHR_CTB ctb;
	public int status;
};
