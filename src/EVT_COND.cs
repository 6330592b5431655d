// Bits of ANMC_SPR_START.sts; bit 0 carries the mirror value itself.
internal enum EVT_COND
{
	EVT_CD_SHOT = 0x02,
	EVT_CD_MIRROR = 0x04,
}
