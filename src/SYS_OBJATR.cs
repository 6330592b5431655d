/// <summary>
/// The first fifty members are five runs of ten digits each: G, Y, P, Z and C, so the attribute for
/// digit d in a run is that run's 0 member plus d.
/// </summary>
internal enum SYS_OBJATR : int {
	SYS_OBJATR_G0,	//	Ｇ０
	SYS_OBJATR_G1,	//	Ｇ１
	SYS_OBJATR_G2,	//	Ｇ２
	SYS_OBJATR_G3,	//	Ｇ３
	SYS_OBJATR_G4,	//	Ｇ４
	SYS_OBJATR_G5,	//	Ｇ５
	SYS_OBJATR_G6,	//	Ｇ６
	SYS_OBJATR_G7,	//	Ｇ７
	SYS_OBJATR_G8,	//	Ｇ８
	SYS_OBJATR_G9,	//	Ｇ９
	SYS_OBJATR_Y0,	//	Ｙ０
	SYS_OBJATR_Y1,	//	Ｙ１
	SYS_OBJATR_Y2,	//	Ｙ２
	SYS_OBJATR_Y3,	//	Ｙ３
	SYS_OBJATR_Y4,	//	Ｙ４
	SYS_OBJATR_Y5,	//	Ｙ５
	SYS_OBJATR_Y6,	//	Ｙ６
	SYS_OBJATR_Y7,	//	Ｙ７
	SYS_OBJATR_Y8,	//	Ｙ８
	SYS_OBJATR_Y9,	//	Ｙ９
	SYS_OBJATR_P0,	//	Ｐ０
	SYS_OBJATR_P1,	//	Ｐ１
	SYS_OBJATR_P2,	//	Ｐ２
	SYS_OBJATR_P3,	//	Ｐ３
	SYS_OBJATR_P4,	//	Ｐ４
	SYS_OBJATR_P5,	//	Ｐ５
	SYS_OBJATR_P6,	//	Ｐ６
	SYS_OBJATR_P7,	//	Ｐ７
	SYS_OBJATR_P8,	//	Ｐ８
	SYS_OBJATR_P9,	//	Ｐ９
	SYS_OBJATR_Z0,	//	Ｚ０
	SYS_OBJATR_Z1,	//	Ｚ１
	SYS_OBJATR_Z2,	//	Ｚ２
	SYS_OBJATR_Z3,	//	Ｚ３
	SYS_OBJATR_Z4,	//	Ｚ４
	SYS_OBJATR_Z5,	//	Ｚ５
	SYS_OBJATR_Z6,	//	Ｚ６
	SYS_OBJATR_Z7,	//	Ｚ７
	SYS_OBJATR_Z8,	//	Ｚ８
	SYS_OBJATR_Z9,	//	Ｚ９
	SYS_OBJATR_C0,	//	Ｃ０
	SYS_OBJATR_C1,	//	Ｃ１
	SYS_OBJATR_C2,	//	Ｃ２
	SYS_OBJATR_C3,	//	Ｃ３
	SYS_OBJATR_C4,	//	Ｃ４
	SYS_OBJATR_C5,	//	Ｃ５
	SYS_OBJATR_C6,	//	Ｃ６
	SYS_OBJATR_C7,	//	Ｃ７
	SYS_OBJATR_C8,	//	Ｃ８
	SYS_OBJATR_C9,	//	Ｃ９
	/* フィールド			*/
	SYS_OBJATR_SNOW1,	//	雪１
	/// <summary>
	/// From the snow entries on, each attribute's number is its position in this list, so inserting
	/// a member shifts every later value.
	/// </summary>
	SYS_OBJATR_SNOW2,	//	雪２
	SYS_OBJATR_SNOW3,	//	雪３
	SYS_OBJATR_FOOTS,	//	足跡小
	SYS_OBJATR_FOOTL,	//	足跡大
	SYS_OBJATR_SMOGS,	//	煙小
	SYS_OBJATR_SMOGL,	//	煙大
	SYS_OBJATR_IMPEFC,	//	踏み
	SYS_OBJATR_HITEFC,	//	ぽむ
	SYS_OBJATR_LIFEON,	//	残機ある時
	SYS_OBJATR_LIFEOF,	//	残機なくなった時
	SYS_OBJATR_LIFEHF,	//	残機のこり半分
	SYS_OBJATR_CONTYES,	//	いえす
	SYS_OBJATR_CONTNON,	//	のー
	SYS_OBJATR_PAUSE,	//	ポーズ
	SYS_OBJATR_CRUSH,	// 残機がなくなった時
	SYS_OBJATR_LOADING,	// ローディング
	SYS_OBJATR_1PZAN,	// 1P残機数
	SYS_OBJATR_2PZAN,	// 2P残機数
	SYS_OBJATR_CAUSYON,	// 危険
	SYS_OBJATR_KIRAEFC,	// 輝
	SYS_OBJATR_DSNOW1,	// 雪１
	SYS_OBJATR_DSNOW2,	// 雪２
	/*** 飛び道具系 ***/
	SYS_OBJATR_NORSHOT1,	// 通常弾１
	SYS_OBJATR_NORSHOT2,	// 通常弾２
	SYS_OBJATR_NORSHOT3,	// 円形弾
	/// <summary>
	/// The two halves of the sweep explosion sit side by side as BOMSHOT1 and BOMSHOT2.
	/// </summary>
	SYS_OBJATR_BOMSHOT1,	// 掃う爆発半円
	SYS_OBJATR_BOMSHOT2,	// 掃う爆発
	/// <summary>
	/// The homing body and tail sit in adjacent slots.
	/// </summary>
	SYS_OBJATR_HOMSHOT1,	// ホーミング本体
	SYS_OBJATR_HOMSHOT2,	// ホーミング尻尾
	SYS_OBJATR_FREEZ1,		// れいごく弾
	SYS_OBJATR_FREEZ2,		// れいごく弾
	SYS_OBJATR_FREEZ3,		// れいごく弾
	SYS_OBJATR_FREEZ4,		// れいごく弾
	SYS_OBJATR_EXPSHOT1,	// 広域攻撃
	SYS_OBJATR_EXPSHOT2,	// 広域攻撃
	SYS_OBJATR_FREEZB1,		// れいごく爆発
	SYS_OBJATR_FREEZB2,		// れいごく爆発
	SYS_OBJATR_FREEZB3,		// れいごく爆発
	/*** UI ***/
	SYS_OBJATR_ITEMREN,		// アイテム連射
	SYS_OBJATR_ITEMSPR,		// アイテム三
	SYS_OBJATR_ITEMHOM,		// アイテムほーみんぐ
	SYS_OBJATR_ITEMBOM,		// アイテム爆発
	SYS_OBJATR_ITEMSN1,		// アイテム雪花
	SYS_OBJATR_ITEMSN2,		// アイテム雪花
	SYS_OBJATR_ITEMSN3,		// アイテム雪花
	SYS_OBJATR_ITEMLIFE1,	// アイテム残機
	SYS_OBJATR_ITEMZANUP,	// アイテム残機アップ
	SYS_OBJATR_ITEMHEAL1,	// アイテムかいふく
	SYS_OBJATR_ITEMHEAL2,	// アイテムかいふく
	SYS_OBJATR_ITEMHEAL3,	// アイテムかいふく
	SYS_OBJATR_ITEMSCOR1,	// えくすと
	SYS_OBJATR_ITEMSCOR2,	// えくすと
	SYS_OBJATR_ITEMSCOR3,	// えくすと
	SYS_OBJATR_LIFEUP,		// 残機アップ
	SYS_OBJATR_COMG,		// COM緑
	SYS_OBJATR_COMY,		// COM黄
	SYS_OBJATR_COMP,		// COMピンク
	SYS_OBJATR_SCORE1P,		// このスコアは1PのMAX
	SYS_OBJATR_SCORE2P,		// このスコアは2PのMAX
	SYS_OBJATR_SCOREHI,		// このスコアは歴代
	SYS_OBJATR_SHADOW,		// 影
	SYS_OBJATR_YUKIBD,		// 雪像
	SYS_OBJATR_YUKIBD5,		// 雪像5面
	SYS_OBJATR_YUKISTK,		// このスコアはあなたのSTAGE
	SYS_OBJATR_WARU,		// わる
	SYS_OBJATR_RANKS,		// ランク雪
	SYS_OBJATR_RANKA,		// ランクA
	SYS_OBJATR_RANKB,		// ランクB
	SYS_OBJATR_RANKC,		// ランクC
	SYS_OBJATR_YUKISTKEX,	// このスコアはエクストラのあなたのSTAGE
	SYS_OBJATR_MELT1,		// 溶け
	SYS_OBJATR_MELT2,		// 溶け
	SYS_OBJATR_MELT3,		// 溶け
	SYS_OBJATR_MELT4,		// 溶け
	/// <summary>
	/// These four remaining-count attributes are for 1P only.
	/// </summary>
	SYS_OBJATR_POWREN,		// 1P連射残数
	SYS_OBJATR_POWSPR,		// 1P三葉残数
	SYS_OBJATR_POWHOM,		// 1Pほーみんぐ残数
	SYS_OBJATR_POWBOM,		// 1P爆発残数
	/*** 脱皮ボス戦  ***/
	SYS_OBJATR_TOTOSHOT,	// とと弾
	SYS_OBJATR_SNOWEFC,		// 雪エフェクト

	/*** ボス残機関連 ***/
	SYS_OBJATR_BOSSLIFE,	// ボス残機
	SYS_OBJATR_BOSSLIFEER,	// ボス残機削りアニメ

	/*** 攻撃種類別吹き出し ***/
	SYS_OBJATR_BOADST1,		// きりさき
	SYS_OBJATR_BOADST2,		// こおりつき
	SYS_OBJATR_BOADST3,		// ふみつぶし
	SYS_OBJATR_BOADST4,		// じばく
	SYS_OBJATR_BOADST5,		// 遠距離攻撃
	SYS_OBJATR_BOADST6,
	SYS_OBJATR_BOADST7,
	SYS_OBJATR_BOADST8,

	/*** アイテム関連 ***/
	SYS_OBJATR_LIFEUP2,		// 残機２アップ文字
	SYS_OBJATR_LOSTPOW,		// パワー家来量
	SYS_OBJATR_LOSTSCORE,	// スコア家来量

	SYS_OBJATR_GETSPR,		// まめ
	SYS_OBJATR_GETREN,		// レンショウ
	SYS_OBJATR_GETBOM,		// ばくはつ
	SYS_OBJATR_GETHOM,		// ほーみんぐ
	SYS_OBJATR_GETHEAL1,	// かいふく
	SYS_OBJATR_GETHEAL2,	// かいふく
	SYS_OBJATR_GETHEAL3,	// かいふく
	SYS_OBJATR_GETLIFE1,	// ざんき文字
	SYS_OBJATR_GETZANUP,	// ざんきくわんとく文字
	/// <summary>
	/// The boss gauge steps run from 4.4 down to 0.4 in descending order.
	/// </summary>
	SYS_OBJATR_BOSS44,		// BOSS4.4
	SYS_OBJATR_BOSS34,		// BOSS3.4
	SYS_OBJATR_BOSS24,		// BOSS2.4
	SYS_OBJATR_BOSS14,		// BOSS1.4
	SYS_OBJATR_BOSS04,		// BOSS0.4
	SYS_OBJATR_YUKIBD10,	// 雪像面2
	SYS_OBJATR_YUKIBD15,	// 雪像面３
	SYS_OBJATR_YUKIBD25,	// 雪像面ﾏ
	SYS_OBJATR_ERRBETO,		// ベット通信異常
	SYS_OBJATR_RELBETO,		// ベット通信成功
	SYS_OBJATR_ERRHART,		// 心拍通信異常
	SYS_OBJATR_RELHART,		// 心拍通信成功
	SYS_OBJATR_ERRNET,		// ネットワーク通信異常
	SYS_OBJATR_RELNET,		// ネットワーク通信成功

	SYS_OBJATR_BTNO,		// 画面上ボタン
	SYS_OBJATR_BTNX,		// 画面上ボタン
	SYS_OBJATR_DMYHANE,		// ダミー
	SYS_OBJATR_DMYICE,		// ダミー
	SYS_OBJATR_REVSHOT1P,	// リヴァースショット
	SYS_OBJATR_REVSHOT2P,	// リヴァースショット

	SYS_OBJATR_STGSELOPEN,	// ステージセレクトOPEN
	SYS_OBJATR_HELLSELOPEN,	// HELLステージOPEN
	SYS_OBJATR_BOSSSN1,		// ボス雪花
	SYS_OBJATR_BOSSSN2,		// ボス雪花
	SYS_OBJATR_BOSSSN3,		// ボス雪花
	SYS_OBJATR_BOSSST1,		// ボスショック
	SYS_OBJATR_BOSSST2,		// ボスショック
	SYS_OBJATR_HURRY,
	SYS_OBJATR_MISSSHOT,	// MISS弾
	/// <summary>
	/// SYS_OBJATR_CNT is one past SYS_OBJATR_MISSSHOT and counts every attribute above it.
	/// </summary>
	SYS_OBJATR_CNT,
} ;
