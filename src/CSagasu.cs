/*
 * Lists the adventurers in other parties that stand on the same floor and coordinates as the
 * current party (CDB50ETC.SW[3]). It gives their PC IDs in party-slot order.
 */
using UnityEngine;
using System;

// キャンプの「仲間を探す」：操作中のパーティと同じ階・同じ座標に残されたパーティ（全滅・置き去り）の
// メンバーを探す。
public class CSagasu : MonoBehaviour {

	// 見つかった冒険者のPC IDをカンマ区切りで UDB.wkArea.wkAreaStr[0] へ（いなければ空文字）
	void SagasuProc() {
		string HnList = string.Empty;
		short cPtID = CDB.CDB50ETC.SW[3];
		short cPtIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, cPtID);
		short cFlr = CDB.CDB05Syozoku.FloorID[cPtIx];
		short cX = CDB.CDB05Syozoku.FloorX[cPtIx];
		short cY = CDB.CDB05Syozoku.FloorY[cPtIx];
		for (short i = 0; i < CDB.CDB05Syozoku.PTID.Length; i++) {
			// Rows with PTID 0 or below are empty and skipped, as is the current party itself.
			if (CDB.CDB05Syozoku.PTID[i] <= 0) continue;
			if (CDB.CDB05Syozoku.PTID[i] == cPtID) continue;
			// 同じ階・同じ座標にいるパーティだけ
			if (CDB.CDB05Syozoku.FloorID[i] != cFlr) continue;
			if (CDB.CDB05Syozoku.FloorX[i] != cX) continue;
			if (CDB.CDB05Syozoku.FloorY[i] != cY) continue;
			for (short j = 0; j < 6; j++) {
				short pcID = 0;
				if (j == 0) pcID = CDB.CDB05Syozoku.PC01[i];
				if (j == 1) pcID = CDB.CDB05Syozoku.PC02[i];
				if (j == 2) pcID = CDB.CDB05Syozoku.PC03[i];
				if (j == 3) pcID = CDB.CDB05Syozoku.PC04[i];
				if (j == 4) pcID = CDB.CDB05Syozoku.PC05[i];
				if (j == 5) pcID = CDB.CDB05Syozoku.PC06[i];
				// Empty member slots hold 0 and are skipped. One found party of three gives, for
				// example, "12,15,3".
				if (pcID <= 0) continue;
				if (HnList != string.Empty) HnList = HnList + ",";
				HnList = HnList + pcID;
			}
		}
		UDB.wkArea.wkAreaStr[0] = HnList;
	}
}
