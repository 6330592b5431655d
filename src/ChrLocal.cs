// CHR_CTB_SETPARA.local bit: menus and effects on layer 0x0f pass 1<<20.
internal enum ChrLocal
{
	SPRLOCAL_PAUSEOFF = 0x00100000,
}
