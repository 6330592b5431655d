/// <summary>
/// Seven states numbered 0 to 6, from NONE to PLAY; SND_STS_CNT is 7, their count.
/// </summary>
internal enum SND_STS : int {
		SND_STS_NONE,
		SND_STS_LOADREQ,
		SND_STS_LOADWAIT,
		SND_STS_LOADPLAY,
		SND_STS_LOADFADEPLAY,
		SND_STS_WAIT,
		SND_STS_PLAY,
		SND_STS_CNT,
} ;
