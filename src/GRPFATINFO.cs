/*
 * Pairs one entry's offset and size, both unsigned 32-bit values.
 */
using System.Runtime.CompilerServices;

public struct GRPFATINFO
{
	public uint grp_ofs;

	public uint grp_siz;
}
