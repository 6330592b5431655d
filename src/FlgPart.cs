// Shift of each nibble of CHR_CTB.hitflg, in the order chrdata unpacks the attribute word.
internal enum FlgPart
{
	FLGPRT_S0 = 0,
	FLGPRT_S1 = 4,
	FLGPRT_S2 = 8,
	FLGPRT_S3 = 12,
	FLGPRT_D0 = 16,
	FLGPRT_D1 = 20,
	FLGPRT_D2 = 24,
	FLGPRT_D3 = 28,
}
