/*
 * Puts the lore text for one adventurer into wkAreaStr[3] once CDB50ETC.SW[15] reaches 5.
 */
using UnityEngine;

// 宿屋（Yadoya01）の伝承。オブジェクト Script_LevelUpDensho に付き、CYadoya が宿泊の結果のあと
// （CDB50ETC.SW[15] が 5 以上のとき）冒険者IDを送る。伝えることがあれば wkAreaStr[3] に本文、無ければ空。
public class CLevelUpDensho : MonoBehaviour
{
	private void DenshoCheck(short pcID)
	{
		short ix = CKansu.PcIx(pcID);
		// Cleared first, so an unknown ID or a low SW[15] leaves an empty string for the caller to
		// test.
		UDB.wkArea.wkAreaStr[3] = string.Empty;
		if (ix < 0 || CDB.CDB50ETC.SW[15] < 5) return;
		UDB.wkArea.wkAreaStr[3] = "　　 ＊伝承＊ 　　" + '\n' + '\n' +
								CDB.CDB01PC.Name[ix] + "は宿の主人から" + '\n' +
								"この街に伝わる古い話を聞いた。" + '\n' +
								"「塔の上には、まだ誰も見ぬ扉がある」";
	}
}
