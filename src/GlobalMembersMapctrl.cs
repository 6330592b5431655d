/// <summary>
/// Stage map display state: 5 while the stage map is shown (field.MapDraw draws the chips only
/// then), 0 while it is off.
/// </summary>
public static class GlobalMembersMapctrl
{
	private static int map_ctrl_status = 0;

	public static void map_ctrl_stage_on()
	{
		map_ctrl_status = 5;
	}

	public static void map_ctrl_stage_off()
	{
		map_ctrl_status = 0;
	}

	public static int map_ctrl_status_get()
	{
		return map_ctrl_status;
	}

	// col 128 (0x80) is normal brightness, 64 half; map objects are dimmed to match the chips.
	public static void map_ctrl_color_set(int col)
	{
		field.SetMapBrightness(col / 128.0f);
		GlobalMembersGm_mapobj.SetMapObjDarkRatio(1.0f - col / 128.0f);
	}
}
