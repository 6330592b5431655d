using UnityEngine;

public enum ALDMODE{
	/// <summary>
	/// The numbers in the comments follow declaration order, so inserting a member shifts every
	/// later value.
	/// </summary>
	ALDMODE_INIT,			// 0:
	ALDMODE_FADEIN,			// 1: フェードイン制御
	ALDMODE_MCHK,			// 2: メモリーカードチェック
	ALDMODE_NOCARD,			// 3: 「メモリーカードを差し込んでください」
	ALDMODE_NOCARDSEL,		// 4: 「セーブしますか？」
	
	ALDMODE_NOCARDRET,		// 5: 「SELECT CARD TYPE」文字のみ表示
	ALDMODE_NOCARDEND,		// 6: 「メモリーカードを差し込んでください」消し
	ALDMODE_CARDCHG,		// 7: 「CARD CHG」
	ALDMODE_CARDCHGSEL,		// 8: 「ABORT ⇔ YES」
	ALDMODE_ALOAD,			// 9: 「ロード中」
	ALDMODE_ALOADSEL,		// 10: モード選択中
	ALDMODE_ALOADFAIL,		// 11: ロード失敗
	ALDMODE_FADEOUTREQ,		// 12:
	ALDMODE_FADEOUT,		// 13: 終了
};
