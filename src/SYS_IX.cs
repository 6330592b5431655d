/// <summary>
/// The eight digit slots for each score run from the highest place to the lowest, so the slot for a
/// digit is its place's offset from SYS_IX_1P or SYS_IX_HI plus one.
/// </summary>
internal enum SYS_IX : int
{
	SYS_IX_1P	,		// 1P のムジ
	SYS_IX_10000000	,	// 1P の数字
	SYS_IX_01000000	,	// 1P の数字
	SYS_IX_00100000	,	// 1P の数字
	SYS_IX_00010000	,	// 1P の数字
	SYS_IX_00001000	,	// 1P の数字
	SYS_IX_00000100	,	// 1P の数字
	SYS_IX_00000010	,	// 1P の数字
	SYS_IX_00000001	,	// 1P の数字
	SYS_IX_HI		,	// HI のムジ
	SYS_IX_HI10000000	,	// HI の数字
	SYS_IX_HI01000000	,	// HI の数字
	SYS_IX_HI00100000	,	// HI の数字
	SYS_IX_HI00010000	,	// HI の数字
	SYS_IX_HI00001000	,	// HI の数字
	SYS_IX_HI00000100	,	// HI の数字
	SYS_IX_HI00000010	,	// HI の数字
	SYS_IX_HI00000001	,	// HI の数字
	/// <summary>
	/// Eight life slots per player, followed by the rest label and count.
	/// </summary>
	SYS_IX_LIFE1	,		// [LIFE]
	SYS_IX_LIFE2	,		// [LIFE]
	SYS_IX_LIFE3	,		// [LIFE]
	SYS_IX_LIFE4	,		// [LIFE]
	SYS_IX_LIFE5	,		// [LIFE]
	SYS_IX_LIFE6	,		// [LIFE]
	SYS_IX_LIFE7	,		// [LIFE]
	SYS_IX_LIFE8	,		// [LIFE]
	SYS_IX_REST		,		// [REST]
	SYS_IX_RESTCNT	,		// [REST]数
	SYS_IX_2LIFE1	,		// [LIFE]
	SYS_IX_2LIFE2	,		// [LIFE]
	SYS_IX_2LIFE3	,		// [LIFE]
	SYS_IX_2LIFE4	,		// [LIFE]
	SYS_IX_2LIFE5	,		// [LIFE]
	SYS_IX_2LIFE6	,		// [LIFE]
	SYS_IX_2LIFE7	,		// [LIFE]
	SYS_IX_2LIFE8	,		// [LIFE]
	SYS_IX_2REST	,		// 2[REST]
	SYS_IX_2RESTCNT	,		// 2[REST]数
	/// <summary>
	/// Five power slots per player, 1P first then 2P.
	/// </summary>
	SYS_IX_1POW1	,		// [POWER]
	SYS_IX_1POW2	,		// [POWER]
	SYS_IX_1POW3	,		// [POWER]
	SYS_IX_1POW4	,		// [POWER]
	SYS_IX_1POW5	,		// [POWER]
	SYS_IX_2POW1	,		// [POWER]
	SYS_IX_2POW2	,		// [POWER]
	SYS_IX_2POW3	,		// [POWER]
	SYS_IX_2POW4	,		// [POWER]
	SYS_IX_2POW5	,		// [POWER]
	SYS_IX_1PYUKI	,		// 1P[ミニ雪]
	SYS_IX_1PYUKICNT1,		// 1P[ミニ雪] 形
	SYS_IX_1PYUKICNT2,		// 1P[ミニ雪] 十
	SYS_IX_1PYUKICNT3,		// 1P[ミニ雪] 数
	SYS_IX_2PYUKI	,		// 2P[ミニ雪]
	SYS_IX_2PYUKICNT1,		// 2P[ミニ雪] 形
	SYS_IX_2PYUKICNT2,		// 2P[ミニ雪] 十
	SYS_IX_2PYUKICNT3,		// 2P[ミニ雪] 数
	SYS_IX_PAUSE	,		// [PAUSE]
	SYS_IX_LIFEGET	,
	SYS_IX_GROUP	,
	SYS_IX_TITLE	,		// タイトル
	/// <summary>
	/// SYS_IX_CNT is one past SYS_IX_TITLE and sizes any table indexed by this enum.
	/// </summary>
	SYS_IX_CNT		,
};
