/// <summary>
/// Five groups numbered 0 to 4 in order; SE_GROUP_CNT is 5, their count.
/// </summary>
internal enum SE_GROUP {
		SE_GROUP_OTHER,
		SE_GROUP_HIT,
		SE_GROUP_POM,
		SE_GROUP_FOOT,
		SE_GROUP_BLIZZ,
		SE_GROUP_CNT,
} ;
