/// <summary>
/// Two character slots; GM_CHARA_CNT equals two, the count before it.
/// </summary>
internal enum GM_CHAR
{
	GM_CHARA_SAYO,
	GM_CHARA_KON,
	GM_CHARA_CNT
}
