// 実績（CDB21Trophy.ID）
public enum KTROPHY : short
{
	DECEASED = 4,	// 冒険者の死亡（寺院で亡骸を引き取れなかった）
}
