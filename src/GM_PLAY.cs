/// <summary>
/// 1P is zero and 2P is one; GM_PLAY_CNT equals two.
/// </summary>
internal enum GM_PLAY
{
	GM_PLAY_1P,
	GM_PLAY_2P,
	GM_PLAY_CNT
}
