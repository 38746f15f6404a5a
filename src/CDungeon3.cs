/*
 * Shows a dungeon floor event in the shared event panel and builds a debug text of party trust
 * values. Both methods walk the same six party slots from CKansu.PtMembers(CDB.CDB50ETC.SW[3]) and
 * skip ids of zero or below and ids their own table does not hold. The panel layout follows the
 * kind: kind 1 gets yes/no labels, a select line and a cursor, and everything else gets only the
 * arrow. DgnSinraiDebugDisp shows nothing itself and leaves its text in wkAreaStr[4].
 */
using UnityEngine;
using System;

// ダンジョン補助３（Script_Assist3）：床のイベント（N番号）と信頼度のデバッグ表示
public class CDungeon3 : MonoBehaviour {
	/// <summary>
	/// GEvPs2 and GEvPs3 sit 105 either side of GEvPs1's x of 480, so the two choices flank the
	/// message.
	/// </summary>
	Vector2 GEvPs1 = new Vector2(480f, 575f);
	Vector2 GEvPs2 = new Vector2(375f, 315f);
	Vector2 GEvPs3 = new Vector2(585f, 315f);

// ============================================================
// イベント：n > 0 はイベント n を表示し wkAreaInt[0] に種類を返す
//   0:文字だけ 1:はい・いいえ 11～14:文字のあと北・南・東・西へ２升押し出す
// n < 0 は「はい」を選んだイベント -n を実行して結果を表示する
// ============================================================
	void DgnEventProc(short n) {
		string s = string.Empty;
		short kind = 0;
		if (n > 0) {
			switch (n) {
			case 1:
				s = "壁に古い文字が刻まれている。" + '\n' + "「塔の頂を目指す者よ、足元に気をつけよ」";
				break;
			case 2:
				s = "澄んだ泉が湧いている。" + '\n' + '\n' + "　　　　　＊水を飲みますか？＊　　　　　";
				kind = 1;
				break;
			case 3:
				s = "源泉から湯気が立ちのぼっている。" + '\n' + "何かが潜んでいる気配がする。" + '\n' + '\n' + "　　　　　＊近づきますか？＊　　　　　";
				kind = 1;
				break;
			case 4:
				s = "突然、強い風が吹きつけてきた！" + '\n' + "押し流されてしまった。";
				kind = 11;
				break;
			case 25:
				s = "温泉が湧いている。" + '\n' + "湯の中で何かが動いた。" + '\n' + '\n' + "　　　　　＊近づきますか？＊　　　　　";
				kind = 1;
				break;
			case 53:
				s = "氷のレリーフがある。" + '\n' + "レリーフの中の影が動き出した！";
				break;
			case 57:
				s = "源泉の奥から何者かが現れた！";
				break;
			default:
				s = "何も見当たらない。";
				break;
			}
			// A negative or zero n skips this write, so wkAreaInt[0] keeps its previous value.
			UDB.wkArea.wkAreaInt[0] = kind;
		} else {
			// n = 0 also lands here as ev 0 and shows the nothing-happened text. Only ev 2, from n
			// = -2, changes any data.
			short ev = (short)(n * -1);
			if (ev == 2) {
				// 泉の水：動ける者の体力が戻る
				short[] mem = CKansu.PtMembers(CDB.CDB50ETC.SW[3]);
				for (short i = 0; i < 6; i++) {
					short sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, mem[i]);
					// The short cast keeps IndexOf's -1 as -1, so ids absent from CDB01PC.ID are
					// skipped along with empty slots. The loop reads six slots, so mem needs at
					// least six entries.
					if (mem[i] <= 0 || sNo <= -1) { continue; }
					if (CDB.CDB01PC.Jty07[sNo] >= 1 || CDB.CDB01PC.Jty08[sNo] >= 1 || CDB.CDB01PC.Jty09[sNo] >= 1) { continue; }
					CDB.CDB01PC.NowHP[sNo] = CDB.CDB01PC.MaxHP[sNo];
				}
				s = "冷たい水を飲んだ。" + '\n' + "体の疲れが癒えていく。";
			} else {
				s = "何も起こらなかった。";
			}
		}

		// GameObject.Find returns null for missing or inactive objects, so each named panel object
		// must be active, or the member access that follows throws.
		GameObject.Find("EventWaku").layer = 13;
		GameObject.Find("EventWaku").transform.position = new Vector3(0f, 100, -100);
		GameObject.Find("Guit001").guiText.text = s;
		GameObject.Find("Guit001").layer = 13;
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit001"), GEvPs1);
		GameObject.Find("GtInfo01").layer = 0;
		GameObject.Find("GtInfo02").layer = 0;
		GameObject.Find("GtInfo03").layer = 0;
		if (n > 0 && kind == 1) {
			GameObject.Find("Guit002").guiText.text = "はい";
			GameObject.Find("Guit003").guiText.text = "いいえ";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit002"), GEvPs2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit003"), GEvPs3);
			GameObject.Find("Guit002").layer = 13;
			GameObject.Find("Guit003").layer = 13;
			GameObject.Find("SelectLine").layer = 13;
			GameObject.Find("SelectLine").transform.position = new Vector3(0, 24, -110);
			GameObject.Find("Cursor210").layer = 13;
			GameObject.Find("Cursor210").transform.position = new Vector3(105, -20, -200);
			GameObject.Find("Arrow").layer = 0;
		} else {
			// 文字だけの時はどこを押しても閉じる
			GameObject.Find("Guit002").layer = 0;
			GameObject.Find("Guit003").layer = 0;
			GameObject.Find("Guit002").guiText.text = string.Empty;
			GameObject.Find("Guit003").guiText.text = string.Empty;
			GameObject.Find("SelectLine").layer = 0;
			GameObject.Find("Cursor210").layer = 0;
			GameObject.Find("Arrow").layer = 13;
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
			GameObject.Find("Arrow").transform.position = new Vector3(0.0f, 15.0f, -150.0f);
		}
	}

// ============================================================
// 信頼度のデバッグ表示（wkAreaStr[4]）
// ============================================================
	void DgnSinraiDebugDisp() {
		short[] mem = CKansu.PtMembers(CDB.CDB50ETC.SW[3]);
		string s = "信頼度" + '\n';
		for (short i = 0; i < 6; i++) {
			short sNo = (short)Array.IndexOf(CDB.CDB07Sinrai.SnID, mem[i]);
			if (mem[i] <= 0 || sNo <= -1) { continue; }
			s = s + mem[i] + ":";
			for (short j = 0; j < 6; j++) {
				// PC01 to PC06 are fetched by name through reflection, so a renamed field fails
				// only at run time. Member 12 would give a line like '12: 50 40 0 0 0 0'.
				short[] col = (short[])typeof(CDataBase.CDB07Sinrai).GetField("PC" + (j + 1).ToString("00")).GetValue(null);
				s = s + " " + col[sNo];
			}
			s = s + '\n';
		}
		UDB.wkArea.wkAreaStr[4] = s;
	}
}
