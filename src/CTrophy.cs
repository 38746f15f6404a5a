/*
 * Keeps the trophy list in four parallel arrays indexed alike (IDs, names, descriptions and bonus
 * items) and works on CDB21Trophy rows. TrophyDataCheck unlocks trophy 5 from the kill record, and
 * TrophyBonus pays out one pending bonus per call into the warehouse. TrophyDataCreate and
 * TrophyDataDisplay fill the library list, one row per call.
 */
using UnityEngine;
using System;

// 実績（Script_Trophy）。解放の確認、解放時のボーナス（倉庫へ追加）、ライブラリの実績一覧。
// 実績の多くは各画面がその場で CDB21Trophy の okSW と flg1（ボーナス未受取）を 1 にする。
public class CTrophy : MonoBehaviour {
	// 実績ID、名前、説明、ボーナスのアイテムID
	private static short[] TrID = { 1, 2, 3, 4, 5, 6, 7, 29 };
	private static string[] TrName = { "新たな仲間", "塔への挑戦", "遺跡への挑戦", "冒険者の死", "リル・マズア討伐", "消失者の埋葬", "別れ", "図鑑の完成" };
	private static string[] TrSetumei = { "初めて冒険者を登録した", "初めて塔に入った", "初めて遺跡に入った", "冒険者が寺院で失われた",
		"リル・マズアを倒した", "消失した冒険者を埋葬した", "作った冒険者を破棄しようとした", "モンスター図鑑を９５％埋めた" };
	private static short[] TrItem = { 2005, 2006, 3002, 3003, 2025, 3005, 3040, 3041 };

	// 画面の外で満たされる条件の確認：リル・マズア（モンスター582）討伐
	void TrophyDataCheck() {
		short ix = (short)Array.IndexOf(CDB.CDB21Trophy.ID, (short)5);
		short bat = (short)Array.IndexOf(CDB.CDB11Toubatu.BatID, (short)582);
		// Unlocks trophy 5 once monster 582's kill count is at least 1 and also flags its bonus as
		// pending. A trophy that is already unlocked is left alone.
		if (ix >= 0 && CDB.CDB21Trophy.okSW[ix] == 0 && bat >= 0 && CDB.CDB11Toubatu.BatSU[bat] >= 1) {
			CDB.CDB21Trophy.okSW[ix] = 1;
			CDB.CDB21Trophy.flg1[ix] = 1;
		}
	}

	// ボーナス未受取の実績を一つ、倉庫にアイテムを入れて "名前,実績ID,アイテムID,ボーナス名" を wkAreaStr[0] へ
	void TrophyBonus() {
		for (short i = 0; i < CDB.CDB21Trophy.ID.Length; i++) {
			if (CDB.CDB21Trophy.ID[i] <= 0 || CDB.CDB21Trophy.flg1[i] != 1) { continue; }
			// The pending flag is cleared before the ID is matched, so a row whose ID isn't in
			// TrID is used up without a bonus and the search goes on.
			CDB.CDB21Trophy.flg1[i] = 0;
			short t = (short)Array.IndexOf(TrID, CDB.CDB21Trophy.ID[i]);
			if (t < 0) { continue; }
			short sx = (short)Array.IndexOf(CDB.CDB12Souko.sID, (short)0);
			// A free slot (sID 0) is filled only while the stored count is below Length − 1. A
			// full warehouse still clears the flag and reports the bonus but stores nothing.
			if (sx >= 0 && CDBSort.CDB12SoukoKazu() < CDB.CDB12Souko.sID.Length - 1) {
				short max = 0;
				foreach (short s in CDB.CDB12Souko.sID) { if (s > max) { max = s; } }
				// The new sID is one above the largest in use. sBunr is the thousands band, so
				// 2005 gives 2 and 3040 gives 3.
				CDB.CDB12Souko.sID[sx] = (short)(max + 1);
				CDB.CDB12Souko.sItID[sx] = TrItem[t];
				CDB.CDB12Souko.sBunr[sx] = (short)(TrItem[t] / 1000);
				CDB.CDB12Souko.Siki[sx] = 1;
			}
			UDB.wkArea.wkAreaStr[0] = TrName[t] + "," + TrID[t] + "," + TrItem[t] + "," + ItemName(TrItem[t]);
			// Only one bonus is paid per call, and with none pending wkAreaStr[0] is left as it
			// was.
			return;
		}
	}

	// ライブラリの実績一覧（CItiran 区分83）：実績IDの並び
	void TrophyDataCreate() {
		UDB.wkArea.wkAreaStr[0] = string.Join(",", TrID);
	}

	// 一覧の一行 "実績ID,行"：行 r の I0r1a に名前、I0r2a に説明、I0r3a に解放の有無。解放済みなら絵を出す
	void TrophyDataDisplay(string entry) {
		string[] w = entry.Split(',');
		short t = (short)Array.IndexOf(TrID, short.Parse(w[0]));
		short row = short.Parse(w[1]);
		short ix = (short)Array.IndexOf(CDB.CDB21Trophy.ID, TrID[t]);
		bool ok = ix >= 0 && CDB.CDB21Trophy.okSW[ix] >= 1;
		// Object names are built as I0 + row + column, so row 3 gives I031a. The description shows
		// even while the trophy is locked.
		GameObject.Find("I0" + row + "1a").guiText.text = ok ? TrName[t] : "？？？？";
		GameObject.Find("I0" + row + "2a").guiText.text = TrSetumei[t];
		GameObject.Find("I0" + row + "3a").guiText.text = ok ? "解放済" : "未解放";
		GameObject.Find("Trpy" + row).renderer.enabled = ok;
	}

	static string ItemName(short id) {
		int ix = Array.IndexOf(UDB.UDB06Buki.ID, (int)id);
		if (ix >= 0) { return UDB.UDB06Buki.KName[ix]; }
		ix = Array.IndexOf(UDB.UDB07Bougu.ID, (int)id);
		// Weapons are searched first and then armour, and any other ID gives an empty name.
		return ix >= 0 ? UDB.UDB07Bougu.KName[ix] : string.Empty;
	}
}
