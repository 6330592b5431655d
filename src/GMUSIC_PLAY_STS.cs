// G_SndCtrl.bgmsts, never read; no value in the code.
internal enum GMUSIC_PLAY_STS
{
	STOP,
	NONOPT,
}
