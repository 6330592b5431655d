/// <summary>
/// Music states numbered zero to four: a stage state, then four boss variants.
/// </summary>
internal enum GM_BGMSTS
{
	GM_BGMSTS_STAGE,
	GM_BGMSTS_BOSSFF,
	GM_BGMSTS_BOSS,
	GM_BGMSTS_BOSSL,
	GM_BGMSTS_BOSSBB
}
