/// <summary>
/// Fourteen values, SCR_FACE_00 through SCR_FACE_13, equal 0 to 13; SCR_FACE_CNT is 14, their
/// count.
/// </summary>
internal enum SCR_FACE : int {
		SCR_FACE_00,	
		SCR_FACE_01,	
		SCR_FACE_02,	
		SCR_FACE_03,	
		SCR_FACE_04,	
		SCR_FACE_05,	
		SCR_FACE_06,	
		SCR_FACE_07,	
		SCR_FACE_08,	
		SCR_FACE_09,	
		SCR_FACE_10,	
		SCR_FACE_11,	
		SCR_FACE_12,	
		SCR_FACE_13,	
		SCR_FACE_CNT,	
} ;
