// 寺院（CJiin）の画面（CtrlSW、ObjSetting/ObjVisible の番号）
public enum KGZSYK : short
{
	TOP = 0,		// チョイス
	P_CHOICE = 1,	// 聖堂
	A_OMAKASE = 2,	// 楽屋
	T_BODY = 3,		// にゅう院
	Q_SYUSE = 4,	// 手続
	R_SOUDAN = 5,	// 相談
	C_SENTAKU = 6,	// 仲間を預ける
	E_SYOBATU = 7,	// 恩寵
	S_INPUT = 8,	// 寄進
	Z_KAKIN = 10,	// 喜捨金
	I_SOUSAKU = 11,	// 救出隊
	O_SIKKOU = 12,	// 救出の執行
}
