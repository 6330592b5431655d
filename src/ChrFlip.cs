// Bits of SPR_CTB.sts (sprctb.cs draws 0x10000/0x20000 as flips).
internal enum ChrFlip
{
	SPRSTS_XFLIP = 0x00010000,
	SPRSTS_YFLIP = 0x00020000,
	SPRSTS_ANIME = 0x00080000,
}
