/// <summary>
/// Indexes entries by position from zero: stage icons, rank entries, three ten-entry digit runs
/// prefixed G_, Y_ and B_, zoomed icons, rank displays and per-stage NONE entries. Each digit run
/// is contiguous, so digit 7 in the G_ run is GMTA_G_NO0 + 7 = 16 + 7 = 23. A zoomed icon sits 50
/// past its plain icon, for example STG3_ICON 2 gives STG3_ICON_ZM 52. GM_TA_IX_MAX equals 78, the
/// count of entries.
/// </summary>
internal enum GMTA
{
	GMTA_STG1_ICON,
	GMTA_STG2_ICON,
	GMTA_STG3_ICON,
	GMTA_STG4_ICON,
	GMTA_STG5_ICON,
	GMTA_STG6_ICON,
	GMTA_STG7_ICON,
	GMTA_STG8_ICON,
	GMTA_STGALL_ICON,
	GMTA_RANK_S,
	GMTA_RANK_A,
	GMTA_RANK_B,
	GMTA_RANK_C,
	GMTA_TA_MOJI,
	GMTA_GALLERY,
	GMTA_CURSOR,
	GMTA_G_NO0,
	GMTA_G_NO1,
	GMTA_G_NO2,
	GMTA_G_NO3,
	GMTA_G_NO4,
	GMTA_G_NO5,
	GMTA_G_NO6,
	GMTA_G_NO7,
	GMTA_G_NO8,
	GMTA_G_NO9,
	GMTA_Y_NO0,
	GMTA_Y_NO1,
	GMTA_Y_NO2,
	GMTA_Y_NO3,
	GMTA_Y_NO4,
	GMTA_Y_NO5,
	GMTA_Y_NO6,
	GMTA_Y_NO7,
	GMTA_Y_NO8,
	GMTA_Y_NO9,
	GMTA_B_NO0,
	GMTA_B_NO1,
	GMTA_B_NO2,
	GMTA_B_NO3,
	GMTA_B_NO4,
	GMTA_B_NO5,
	GMTA_B_NO6,
	GMTA_B_NO7,
	GMTA_B_NO8,
	GMTA_B_NO9,
	GMTA_G_COLOGNE,
	GMTA_Y_COLOGNE,
	GMTA_B_COLOGNE,
	GMTA_RETURN,
	GMTA_STG1_ICON_ZM,
	GMTA_STG2_ICON_ZM,
	GMTA_STG3_ICON_ZM,
	GMTA_STG4_ICON_ZM,
	GMTA_STG5_ICON_ZM,
	GMTA_STG6_ICON_ZM,
	GMTA_STG7_ICON_ZM,
	GMTA_STG8_ICON_ZM,
	GMTA_STGALL_ICON_ZM,
	GMTA_RANK_DISP0,
	GMTA_RANK_DISP1,
	GMTA_RANK_ST1,
	GMTA_RANK_ST2,
	GMTA_RANK_ST3,
	GMTA_RANK_ST4,
	GMTA_RANK_ST5,
	GMTA_RANK_ST6,
	GMTA_RANK_ST7,
	GMTA_RANK_ST8,
	GMTA_RANK_ALL,
	GMTA_STG1_NONE,
	GMTA_STG2_NONE,
	GMTA_STG3_NONE,
	GMTA_STG4_NONE,
	GMTA_STG5_NONE,
	GMTA_STG6_NONE,
	GMTA_STG7_NONE,
	GMTA_STG8_NONE,
	GM_TA_IX_MAX
}
