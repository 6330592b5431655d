/// <summary>
/// A single value, 0, then SCR_POSEKAI_CNT at 1; the underlying type defaults to int.
/// </summary>
internal enum SCR_POSEKAI {
		SCR_POSEKAI_00,	
		SCR_POSEKAI_CNT,	
} ;
