// 寺院（CJiin）のメッセージ番号（ErrorSW）
public enum KJMSG : short
{
	J_KEIKAN = 1,		// 景観エラー（ErrPoint は点滅しない）
	J_ITYORYO0 = 2,		// 治療の必要なし
	J_SZIKIN = 3,		// 所持金不足
	J_KEKKA = 4,		// 治療の結果
	J_NGSTATUS = 5,		// その状態では選べない
	J_ASOUDAN = 6,		// 相談
	J_ZAIKISIPT = 7,	// パーティにいる
	J_PLUSZAIKI = 8,	// パーティに戻れない
	J_PCKIN = 9,		// 救出の所持金（文言は wkAreaStr[0]）
	J_CLKIN = 10,		// 救出の結果（文言は wkAreaStr[0]）
}
