/// <summary>
/// Game-wide settings: text language, logo switch, prefab names, pad buttons and rumble power.
/// </summary>
public static class globals
{
	public static LANG lang = LANG.ENGLISH;

	// Show the logo before the title.
	public static bool sf_logo = true;

	// Prefabs under Resources/Prefab: the maker logo, and the manual (+"j" for Japanese).
	public static string makerlogo_name = "makerlogo";
	public static string manual_name = "manual";

	// BTN numbers of the pad buttons (Submit 12 and Cancel 13 are checked beside them).
	public static int pad_ok = (int)BTN.FIRE1;
	public static int pad_cancel = (int)BTN.FIRE2;
	public static int pad_shot = (int)BTN.FIRE1;
	public static int pad_toto = (int)BTN.FIRE4;

	// Motor power range [VIB level, min/max]; NONE stops.
	public static float[,] vib_ratio = new float[,] {
		{ 0.0f, 0.0f },
		{ 0.2f, 0.3f },
		{ 0.5f, 0.6f },
		{ 0.9f, 1.0f },
	};

	// OPTION_LANG has Japanese at 0; every table indexed by lang has English at 0, Japanese at 1.
	public static void SetLang(OPTION_LANG l)
	{
		lang = (l == OPTION_LANG.JAPANESE) ? LANG.JAPANESE : LANG.ENGLISH;
	}
}
