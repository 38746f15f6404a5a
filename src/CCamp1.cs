/*
 * CampDgnSearch builds the camp hint text and stores it in UDB.wkArea.wkAreaStr[2]. The first line
 * names the active party's floor, its halved coordinates and its facing; the second line gives one
 * remark about what lies ahead. The party comes from CDB.CDB50ETC.SW[3] looked up in CDB05Syozoku.
 * Map cells are read through MapCell, which uses MapRow to pick the row. The tile codes are tested
 * by a series of plain ifs, so a later match replaces an earlier remark.
 */
using UnityEngine;
using System;

// キャンプの補助：「探索先」の手掛かり（現在地・向き・前方の様子）
public class CCamp1 : MonoBehaviour {

	// 操作中パーティの階・座標・向きと地図から、周囲の手掛かりを UDB.wkArea.wkAreaStr[2] へ
	void CampDgnSearch() {
		// SW[3] must be a PTID present in CDB05Syozoku, because the index found from it is used
		// unchecked for the four reads below.
		short cPtID = CDB.CDB50ETC.SW[3];
		short cPtIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, cPtID);
		short cPtFr = CDB.CDB05Syozoku.FloorID[cPtIx];
		short cPtXX = CDB.CDB05Syozoku.FloorX[cPtIx];
		short cPtYY = CDB.CDB05Syozoku.FloorY[cPtIx];
		short cPtMk = CDB.CDB05Syozoku.FloorMk[cPtIx];
		string Hint = string.Empty;

		// 現在地（寺院の捜索と同じ言い方・座標は半分で表示）
		if (cPtFr <= 6) Hint = "予見の塔 " + cPtFr + "階" + '\n';
		if (cPtFr >= 7) Hint = "リル・マズアの遺跡 地下" + (cPtFr - 6) + "階" + '\n';
		Hint = Hint + "東に" + (cPtXX / 2) + " 北に" + (cPtYY / 2) + "の位置で";
		if (cPtMk == 0) Hint = Hint + "北を向いている";
		if (cPtMk == 1) Hint = Hint + "南を向いている";
		if (cPtMk == 2) Hint = Hint + "東を向いている";
		if (cPtMk == 3) Hint = Hint + "西を向いている";

		// 前方：向きの先の壁のセル（１つ先）と次の床（２つ先）。Ｘは地図上２つずれている
		short FrIdx = (short)Array.IndexOf(UDB.UDB30Map.FlrID, cPtFr);
		// The party's own cell is at map column X + 2; facing sets the wall cell one step ahead
		// and the floor cell two steps ahead, with north being +Y. For example, facing east at X
		// 10 checks columns 13 and 14; facing west checks 11 and 10.
		short WX = (short)(cPtXX + 2);
		short WY = cPtYY;
		short NX = (short)(cPtXX + 2);
		short NY = cPtYY;
		if (cPtMk == 0) { WY = (short)(cPtYY + 1); NY = (short)(cPtYY + 2); }
		if (cPtMk == 1) { WY = (short)(cPtYY - 1); NY = (short)(cPtYY - 2); }
		if (cPtMk == 2) { WX = (short)(cPtXX + 3); NX = (short)(cPtXX + 4); }
		if (cPtMk == 3) { WX = (short)(cPtXX + 1); NX = (short)(cPtXX + 0); }
		string Kabe = MapCell(FrIdx, WX, WY);
		string Yuka = MapCell(FrIdx, NX, NY);
		string Mae = string.Empty;
		// A wall glyph takes priority; a door (a cell starting with D) is checked only when no
		// wall was found.
		if (Kabe == "─" || Kabe == "│") Mae = "前方は壁だ";
		if (Mae == string.Empty && Kabe.Length >= 1 && Kabe.Substring(0, 1) == "D") Mae = "前方に扉がある";
		// Floor codes are examined only when no wall or door was found and the floor cell lies in
		// columns 2–42 and rows 0–40.
		if (Mae == string.Empty && NX >= 2 && NX <= 42 && NY >= 0 && NY <= 40) {
			// 「B_G012」のようにアンダーバーの後ろにも記号がある
			string[] Cel = Yuka.Split('_');
			string Head = Cel[0].Length >= 1 ? Cel[0].Substring(0, 1) : string.Empty;
			string Head2 = (Cel.Length >= 2 && Cel[1].Length >= 1) ? Cel[1].Substring(0, 1) : string.Empty;
			// Letters are tested in order, and a later match overwrites an earlier one. For
			// "B_G012" the darkness remark is set first, then replaced by the monster remark if
			// monSw[12] is 1 or more.
			if (Head == "B") Mae = "前方は漆黒の闇に包まれている";
			if (Head == "P") Mae = "前方の床に落とし穴がある";
			if (Head == "K" || Head == "k") Mae = "前方の床は回転している";
			// Single-letter M and S mean sealed magic and a crumbling floor. M and S with longer
			// codes, like U and H, fall to the moving-floor remark on the next test instead.
			if (Head == "M" && Cel[0].Length == 1) Mae = "前方は魔法が封じられている";
			if (Head == "S" && Cel[0].Length == 1) Mae = "前方の床は今にも抜けそうだ";
			if (Cel[0].Length >= 2 && (Head == "U" || Head == "S" || Head == "H" || Head == "M")) Mae = "前方の床がゆっくりと動いている";
			// Only the exact codes A, + and - count as ladders.
			if (Cel[0] == "A" || Cel[0] == "+" || Cel[0] == "-") Mae = "前方に梯子がある";
			// The three digits after W or w are parsed, and an odd value gives the magic remark;
			// W013 (13) qualifies, W012 does not.
			if ((Head == "W" || Head == "w") && Cel[0].Length >= 4 && short.Parse(Cel[0].Substring(1, 3)) % 2 == 1) Mae = "前方の床から魔力を感じる";
			if (Head == "N" && Cel[0].Length >= 4) Mae = "前方に何かがありそうだ";
			// 生きている魔物の気配
			string Mon = string.Empty;
			if (Head == "G" && Cel[0].Length >= 4) Mon = Cel[0].Substring(1, 3);
			if (Head2 == "G" && Cel[1].Length >= 4) Mon = Cel[1].Substring(1, 3);
			// The monster number may come from either part of the cell, with the part after the
			// underscore winning if both have one.
			if (Mon != string.Empty && KDB.monSw[short.Parse(Mon)] >= 1) Mae = "前方から魔物の気配がする";
		}
		if (Mae == string.Empty) Mae = "前方に変わった様子はない";
		Hint = Hint + '\n' + Mae;
		UDB.wkArea.wkAreaStr[2] = Hint;
	}

	// 地図の１セル（範囲外・地図のない階は空文字）
	string MapCell(short FrIdx, short XX, short YY) {
		if (FrIdx <= -1) return string.Empty;
		if (YY <= -1 || YY >= 41) return string.Empty;
		string[] Row = MapRow(FrIdx, YY).Split(',');
		if (XX <= -1 || XX >= Row.Length) return string.Empty;
		return Row[XX];
	}

	/// <summary>
	/// Picks the row field Y00–Y40 by YY and indexes it by floor; any other YY returns an empty
	/// string.
	/// </summary>
	string MapRow(short FrIdx, short YY) {
		string Row = string.Empty;
		switch (YY) {
			case 0: Row = UDB.UDB30Map.Y00[FrIdx]; break; case 1: Row = UDB.UDB30Map.Y01[FrIdx]; break;
			case 2: Row = UDB.UDB30Map.Y02[FrIdx]; break; case 3: Row = UDB.UDB30Map.Y03[FrIdx]; break;
			case 4: Row = UDB.UDB30Map.Y04[FrIdx]; break; case 5: Row = UDB.UDB30Map.Y05[FrIdx]; break;
			case 6: Row = UDB.UDB30Map.Y06[FrIdx]; break; case 7: Row = UDB.UDB30Map.Y07[FrIdx]; break;
			case 8: Row = UDB.UDB30Map.Y08[FrIdx]; break; case 9: Row = UDB.UDB30Map.Y09[FrIdx]; break;
			case 10: Row = UDB.UDB30Map.Y10[FrIdx]; break; case 11: Row = UDB.UDB30Map.Y11[FrIdx]; break;
			case 12: Row = UDB.UDB30Map.Y12[FrIdx]; break; case 13: Row = UDB.UDB30Map.Y13[FrIdx]; break;
			case 14: Row = UDB.UDB30Map.Y14[FrIdx]; break; case 15: Row = UDB.UDB30Map.Y15[FrIdx]; break;
			case 16: Row = UDB.UDB30Map.Y16[FrIdx]; break; case 17: Row = UDB.UDB30Map.Y17[FrIdx]; break;
			case 18: Row = UDB.UDB30Map.Y18[FrIdx]; break; case 19: Row = UDB.UDB30Map.Y19[FrIdx]; break;
			case 20: Row = UDB.UDB30Map.Y20[FrIdx]; break; case 21: Row = UDB.UDB30Map.Y21[FrIdx]; break;
			case 22: Row = UDB.UDB30Map.Y22[FrIdx]; break; case 23: Row = UDB.UDB30Map.Y23[FrIdx]; break;
			case 24: Row = UDB.UDB30Map.Y24[FrIdx]; break; case 25: Row = UDB.UDB30Map.Y25[FrIdx]; break;
			case 26: Row = UDB.UDB30Map.Y26[FrIdx]; break; case 27: Row = UDB.UDB30Map.Y27[FrIdx]; break;
			case 28: Row = UDB.UDB30Map.Y28[FrIdx]; break; case 29: Row = UDB.UDB30Map.Y29[FrIdx]; break;
			case 30: Row = UDB.UDB30Map.Y30[FrIdx]; break; case 31: Row = UDB.UDB30Map.Y31[FrIdx]; break;
			case 32: Row = UDB.UDB30Map.Y32[FrIdx]; break; case 33: Row = UDB.UDB30Map.Y33[FrIdx]; break;
			case 34: Row = UDB.UDB30Map.Y34[FrIdx]; break; case 35: Row = UDB.UDB30Map.Y35[FrIdx]; break;
			case 36: Row = UDB.UDB30Map.Y36[FrIdx]; break; case 37: Row = UDB.UDB30Map.Y37[FrIdx]; break;
			case 38: Row = UDB.UDB30Map.Y38[FrIdx]; break; case 39: Row = UDB.UDB30Map.Y39[FrIdx]; break;
			case 40: Row = UDB.UDB30Map.Y40[FrIdx]; break;
		}
		return Row;
	}
}
