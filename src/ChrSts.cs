// Bits of CHR_CTB.status: DISP/USE = 1 (loops test status & 1), MOVE = 2 (shadow test), 0x08/0x10 error stop, 0x40 death.
internal enum ChrSts
{
	CHR_STS_USE = 0x01,
	CHR_STS_DISP = 0x01,
	CHR_STS_MOVE = 0x02,
	CHR_STS_HIT1 = 0x04,
	CHR_STS_HIT2 = 0x20,
	CHR_STS_HIT3 = 0x80,
}
