public static class GlobalMembersGm_obj
{
	// Floor type (MAP_ATTR_FLOOR) of the 16-pixel map cell (x, y).
	public static int GetFloorAtr(int x, int y)
	{
		return mapdata.GetAttr(x, y).floor;
	}
}
