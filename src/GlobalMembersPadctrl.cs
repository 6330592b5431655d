/// <summary>
/// Pad checks over padman: key is a BTN number (18 = any button), mode 0 held, 1 pressed, 2
/// pressed or repeating.
/// </summary>
public static class GlobalMembersPadctrl
{
	public const int PAD_CHK_ON = 0;
	public const int PAD_CHK_TRG = 1;

	// Power (0..255) asked for each player's motors 1 and 2.
	static int[,] vib_pow = new int[2, 3];

	// The pad of player play.
	public static int PadChkKey(int play, int key, int mode)
	{
		return _PadChk(play, key, mode);
	}

	// Menus (play 0: player 1's keys), name entry and continue: the pad of player play.
	public static int PadChkKey2(int play, int key, int mode)
	{
		return _PadChk(play, key, mode);
	}

	static int _PadChk(int port, int key, int mode)
	{
		bool on;
		if (mode == PAD_CHK_ON) {
			on = padman.GetStatButton(key, port);
		} else if (mode == PAD_CHK_TRG) {
			on = padman.GetTrgButton(key, port);
		} else {
			on = padman.GetContinueButton(key, port);
		}
		return on ? 1 : 0;
	}

	public static void PadSetVibON(int play, int no, int time)
	{
		// Vibration option off.
		if (GlobalMembersSavedata.config.vibeoff != 0) {
			return;
		}
		vib_pow[play, no] = time;
		_PadSetVib(play);
	}

	public static void PadSetVibOFF(int play, int no)
	{
		vib_pow[play, no] = 0;
		_PadSetVib(play);
	}

	// The stronger motor's power picks the level, a row of globals.vib_ratio: 1..85 row 1, 171..255 row 3.
	static void _PadSetVib(int play)
	{
		int pow = System.Math.Max(vib_pow[play, 1], vib_pow[play, 2]);
		if (pow == 0) {
			padman.VibrationOff(play);
		} else {
			padman.VibrationOn(play, (VIB)((pow * 3 + 254) / 255));
		}
	}
}
