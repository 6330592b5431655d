/// <summary>
/// Thirteen values, SCR_POSEKON_00 through SCR_POSEKON_12, equal 0 to 12; SCR_POSEKON_CNT is 13,
/// their count.
/// </summary>
internal enum SCR_POSEKON {
		SCR_POSEKON_00,	
		SCR_POSEKON_01,	
		SCR_POSEKON_02,	
		SCR_POSEKON_03,	
		SCR_POSEKON_04,	
		SCR_POSEKON_05,	
		SCR_POSEKON_06,	
		SCR_POSEKON_07,	
		SCR_POSEKON_08,	
		SCR_POSEKON_09,	
		SCR_POSEKON_10,	
		SCR_POSEKON_11,	
		SCR_POSEKON_12,	
		SCR_POSEKON_CNT,	
} ;
