// 寺院（CJiin.JiinPTMember）のパーティ一覧の種類
public enum KARD : short
{
	P4_CHANCE = 3,	// 仲間を預ける
}
