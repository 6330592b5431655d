/// <summary>
/// One entry, NOWLOAD at zero; GM_SYSCTB_CNT equals one.
/// </summary>
internal enum GM_SYSCTB
{
	GM_SYSCTB_NOWLOAD,
	GM_SYSCTB_CNT
}
