// Bit of SAYO_CTRL.status: bit 1, set with the 120-frame dmgtime blink (SayoActChg_Return).
internal enum Gm_sayo_cond
{
	GM_SAYO_FLASH = 0x02,
}
