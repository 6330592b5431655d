/// <summary>
/// SHOT_OBJ_TYPE_NORM is 0, SHOT_OBJ_TYPE_SHOT 1 and SHOT_OBJ_TYPE_GROUP 2, with no count member.
/// </summary>
internal enum SHOT_OBJ_TYPE : int {
		SHOT_OBJ_TYPE_NORM,
		SHOT_OBJ_TYPE_SHOT,
		SHOT_OBJ_TYPE_GROUP,
} ;
