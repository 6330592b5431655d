/// <summary>
/// Three values numbered 0 to 2; SCR_POSEYAS_CNT is 3, their count.
/// </summary>
internal enum SCR_POSEYAS {
		SCR_POSEYAS_00,	
		SCR_POSEYAS_01,	
		SCR_POSEYAS_02,	
		SCR_POSEYAS_CNT,	
} ;
