/*
 * A CHR_CTB, two shorts, then four char fields in sequential order; each char is a 16-bit value.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SHOT_INFO
{
	public CHR_CTB shotctb;
	public short range;
	public short play;
	public char home;
	public char type;
	public char ix;
	public char dir;
} ;
