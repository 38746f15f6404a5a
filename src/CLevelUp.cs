/*
 * Runs the inn's nightly growth step for one adventurer, reading and changing that adventurer's
 * row in CDB.CDB01PC and handing results back through UDB.wkArea. LvUpCheck and LvUpProcess share
 * Hitsuyo and Shibou. LvUpProcess also handles the birthday, including a possible death by old
 * age, before trying one level. The birthday bonus is a three-step sequence that must run in
 * order: BDayLuckyPointStatus shows the stats, BDayLuckyButtonName stores up to three choices in
 * BdayCho, and BDayStatusUP applies the picked one. Every stat read or write goes through StCol by
 * an index from 0 to 10.
 */
using UnityEngine;

// 宿屋（Yadoya01）のレベルアップと誕生日。オブジェクト Script_LevelUp に付き、CYadoya から
// SendMessage（引数は冒険者ID）で呼ばれ、結果を UDB.wkArea に返す。
// 次のレベルに要る経験値は Lv×Lv×100EP（CKansu.GetExpStr と同じ）。
public class CLevelUp : MonoBehaviour
{
	// 能力値の名前（CDB01PC の Pow～Luc の順）
	static readonly string[] StName = { "筋力", "器用さ", "素早さ", "耐久", "生命", "知力", "魔力", "信仰", "精霊", "精神", "幸運" };
	/// <summary>
	/// StAdd clamps against this, and BDayLuckyButtonName offers only stats still under it.
	/// </summary>
	const short StMax = 999;				// 能力値の上限（表示は３桁まで）
	const short AgeRojin = 60;				// この歳からの誕生日は老衰で亡くなることがある

	/// <summary>
	/// Indexed by adventurer ID, not by row, so IDs 0 to 40 fit. Being an instance field, it starts
	/// at zeros each time the component is created.
	/// </summary>
	private short[] BdayAge = new short[41];	// 誕生日を処理した歳（冒険者ID 1～40、同じ誕生日を二度数えない）
	/// <summary>
	/// Filled by BDayLuckyButtonName, with -1 for an empty slot, and read by BDayStatusUP, so the
	/// buttons must be set up before a choice is applied.
	/// </summary>
	private short[] BdayCho = new short[3];		// 誕生日に選べる能力（StName の添字）

	// レベルアップできるか：wkAreaInt[0] 1 できる 0 できない
	private void LvUpCheck(short pcID)
	{
		short ix = CKansu.PcIx(pcID);
		// The result is reset to 0 first, so a bad ID or a dead, ashen or lost adventurer reads as
		// unable to level.
		UDB.wkArea.wkAreaInt[0] = 0;
		if (ix < 0 || Shibou(ix)) return;
		// Compares total EP with Lv×Lv×100, so at Lv 3 the adventurer needs 900 EP.
		if (CDB.CDB01PC.EP[ix] >= Hitsuyo(ix)) UDB.wkArea.wkAreaInt[0] = 1;
	}

	// 宿泊後の処理（一回で１レベル）。wkAreaStr[0] 本文 [1] 補足 [2] ボーナス
	// wkAreaInt[0] -1 老衰で死亡 -2 対象外 0 レベルアップなし 1 レベルアップ 2 まだ上がる　wkAreaInt[2] 1 誕生日
	private void LvUpProcess(short pcID)
	{
		short ix = CKansu.PcIx(pcID);
		// All outputs are cleared first, so the caller never sees text left from an earlier call.
		UDB.wkArea.wkAreaStr[0] = string.Empty;
		UDB.wkArea.wkAreaStr[1] = string.Empty;
		UDB.wkArea.wkAreaStr[2] = string.Empty;
		UDB.wkArea.wkAreaInt[0] = 0;
		UDB.wkArea.wkAreaInt[2] = 0;
		if (ix < 0) { UDB.wkArea.wkAreaInt[0] = -2; return; }
		string wName = CDB.CDB01PC.Name[ix];

		// 死亡・灰化・消失は眠るだけ
		if (Shibou(ix)) {
			UDB.wkArea.wkAreaStr[0] = wName + "は" + CKansu.PcJyotaiStr(pcID) + "している…";
			UDB.wkArea.wkAreaInt[0] = -2;
			return;
		}

		// 誕生日：日付が一巡して Day が 0 になった日（歳は CKansu.OneDayProc がとらせている）
		short wBday = 0;
		if (CDB.CDB01PC.Day[ix] == 0 && BdayAge[pcID] != CDB.CDB01PC.Age[ix]) {
			// The age is recorded before the death roll, so a second call on the same day (Day
			// still 0) neither rolls nor congratulates twice.
			BdayAge[pcID] = CDB.CDB01PC.Age[ix];
			wBday = 1;
			// The death chance is (Age − AgeRojin + 1) × 5 percent: 5% at 60, 55% at 70, and
			// certain from 79 on.
			if (CDB.CDB01PC.Age[ix] >= AgeRojin && CRan.CreRan(1, 100) <= (CDB.CDB01PC.Age[ix] - AgeRojin + 1) * 5) {
				UDB.wkArea.wkAreaStr[0] = wName + "は" + CDB.CDB01PC.Age[ix] + "歳の誕生日の朝、" + '\n' + "眠るように息をひきとった…";
				// This method only returns -1 with the text and changes no status field.
				UDB.wkArea.wkAreaInt[0] = -1;
				return;
			}
			UDB.wkArea.wkAreaStr[2] = "＊" + wName + "は" + CDB.CDB01PC.Age[ix] + "歳になった＊";
			// The birthday does not end the night, because the level check below still runs, so
			// one call can report both.
			UDB.wkArea.wkAreaInt[2] = 1;
		}

		// With too little EP, only the sleep message and the remaining amount are given, and
		// wkAreaInt[0] stays 0.
		if (CDB.CDB01PC.EP[ix] < Hitsuyo(ix)) {
			UDB.wkArea.wkAreaStr[0] = wName + "はぐっすり眠った。";
			UDB.wkArea.wkAreaStr[1] = "次のレベルまで" + CKansu.GetExpStr(pcID) + "EP";
			return;
		}

		// １レベル上がる
		CDB.CDB01PC.Lv[ix] = CDB.CDB01PC.Lv[ix] + 1;
		string wText = wName + "はレベル" + CDB.CDB01PC.Lv[ix] + "になった！";

		// 能力値：それぞれ 1/3 の確率で１上がる
		string wUp = string.Empty;
		for (short k = 0; k < 11; k++) {
			if (CRan.CreRan(1, 3) != 1) continue;
			// StAdd returns 0 for a stat already at StMax, so a capped stat neither rises nor
			// appears in the list.
			if (StAdd(ix, k, 1) == 0) continue;
			if (wUp != string.Empty) wUp = wUp + "　";
			wUp = wUp + StName[k] + "+1";
		}

		// ＨＰ・ＭＰ：作成時と同じ UDB13KeiYou の種族行＋職業行の基礎値の 1/4～1/2
		short wKy = KeiYouIx(0, CDB.CDB01PC.SzkCD[ix]);
		short wKc = KeiYouIx(1, CDB.CDB01PC.ClsCD[ix]);
		int wHP = 0;
		int wMP = 0;
		if (wKy >= 0 && wKc >= 0) {
			// Integer division comes before the multiply: race plus class HP of 24 gives 24/5 = 4,
			// times Vit 10 = 40, and the roll below then picks 10 to 20.
			wHP = (UDB.UDB13KeiYou.HP[wKy] + UDB.UDB13KeiYou.HP[wKc]) / 5 * CDB.CDB01PC.Vit[ix];
			wMP = (UDB.UDB13KeiYou.MP[wKy] + UDB.UDB13KeiYou.MP[wKc]) / 6 * MPKiso(ix);
		}
		// If either table row is missing, both bases stay 0 and CreRan(0,0) yields 0. HP is then
		// raised to the minimum gain of 1, while MP can stay 0.
		wHP = CRan.CreRan(wHP / 4, wHP / 2);
		wMP = CRan.CreRan(wMP / 4, wMP / 2);
		if (wHP < 1) wHP = 1;
		CDB.CDB01PC.MaxHP[ix] = (short)System.Math.Min(CDB.CDB01PC.MaxHP[ix] + wHP, 9999);
		CDB.CDB01PC.MaxMP[ix] = (short)System.Math.Min(CDB.CDB01PC.MaxMP[ix] + wMP, 9999);
		// Current HP and MP grow by the same gain but never past the new maximum.
		CDB.CDB01PC.NowHP[ix] = (short)System.Math.Min(CDB.CDB01PC.NowHP[ix] + wHP, CDB.CDB01PC.MaxHP[ix]);
		CDB.CDB01PC.NowMP[ix] = (short)System.Math.Min(CDB.CDB01PC.NowMP[ix] + wMP, CDB.CDB01PC.MaxMP[ix]);

		UDB.wkArea.wkAreaStr[0] = wText;
		UDB.wkArea.wkAreaStr[1] = "最大ＨＰ+" + wHP + "　最大ＭＰ+" + wMP;
		if (wUp != string.Empty) UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + '\n' + wUp;
		UDB.wkArea.wkAreaInt[0] = 1;
		// Hitsuyo now uses the raised level. Going from Lv 2 to 3 with 1000 EP, the need becomes
		// 900, so 2 tells the caller the adventurer can level again.
		if (CDB.CDB01PC.EP[ix] >= Hitsuyo(ix)) UDB.wkArea.wkAreaInt[0] = 2;		// まだ上がる
	}

	// 誕生日：いまの能力値を表示
	private void BDayLuckyPointStatus(short pcID)
	{
		short ix = CKansu.PcIx(pcID);
		if (ix < 0) return;
		string wText = CDB.CDB01PC.Name[ix] + "　" + CDB.CDB01PC.Age[ix] + "歳" + '\n';
		for (short k = 0; k < 11; k++) {
			wText = wText + StName[k] + ":" + StGet(ix, k);
			// Six stats go on the first line and five on the second, and no separator follows the
			// last one.
			if (k == 5) wText = wText + '\n';
			else if (k < 10) wText = wText + "　";
		}
		GameObject.Find("GuiSte").guiText.text = wText;
	}

	// 誕生日：上げられる能力を３つ選んで GuiBB1～GuiBB3 に出す
	private void BDayLuckyButtonName(short pcID)
	{
		short ix = CKansu.PcIx(pcID);
		if (ix < 0) return;
		// 上限に届いていない能力から重ならないように３つ
		System.Collections.Generic.List<short> wList = new System.Collections.Generic.List<short>();
		for (short k = 0; k < 11; k++) {
			if (StGet(ix, k) < StMax) wList.Add(k);
		}
		for (short n = 0; n < 3; n++) {
			BdayCho[n] = -1;
			// With fewer than three candidates, the remaining slots stay -1, which shows as a dash
			// button and is refused by BDayStatusUP.
			if (wList.Count == 0) continue;
			short r = CRan.CreRan(0, wList.Count - 1);
			BdayCho[n] = wList[r];
			// Removing the drawn entry keeps the three choices distinct.
			wList.RemoveAt(r);
		}
		for (short n = 0; n < 3; n++) {
			string wText = "───";
			// The preview shows current → current+1, matching the single point BDayStatusUP adds.
			if (BdayCho[n] >= 0) wText = StName[BdayCho[n]] + "　" + StGet(ix, BdayCho[n]) + " → " + (StGet(ix, BdayCho[n]) + 1);
			GameObject.Find("GuiBB" + (n + 1)).guiText.text = wText;
		}
	}

	// 誕生日：選んだ能力（wkAreaInt[0] 0～2）を１上げる
	private void BDayStatusUP(short pcID)
	{
		short ix = CKansu.PcIx(pcID);
		int n = UDB.wkArea.wkAreaInt[0];
		// Rejects a bad ID, an index outside 0 to 2, or an empty slot, so a dash button does
		// nothing.
		if (ix < 0 || n < 0 || n > 2 || BdayCho[n] < 0) return;
		StAdd(ix, BdayCho[n], 1);
		BdayCho = new short[3];
	}

	//##########################################################################################
	// 死亡・灰化・消失
	static bool Shibou(short ix)
	{
		return CDB.CDB01PC.Jty07[ix] > 0 || CDB.CDB01PC.Jty08[ix] > 0 || CDB.CDB01PC.Jty09[ix] > 0;
	}

	// 次のレベルに要る経験値の合計
	static int Hitsuyo(short ix)
	{
		// Lv 1 needs 100 EP in total, and Lv 5 needs 2500.
		return CDB.CDB01PC.Lv[ix] * CDB.CDB01PC.Lv[ix] * 100;
	}

	// UDB13KeiYou の行（SzkClsSW 0 種族 1 職業、無ければ -1）
	static short KeiYouIx(short szkCls, short id)
	{
		for (short i = 0; i < UDB.UDB13KeiYou.ID.Length; i++) {
			// Linear search that returns the first row whose SzkClsSW and ID both match.
			if (UDB.UDB13KeiYou.SzkClsSW[i] == szkCls && UDB.UDB13KeiYou.ID[i] == id) return i;
		}
		return -1;
	}

	// ＭＰの倍率：知力・魔力・信仰・精霊・精神の最大の半分（作成時と同じ）
	static short MPKiso(short ix)
	{
		// Uses integer halves: Int 15 and Map 21, with the others lower, gives max(7, 10) = 10.
		short w = (short)(CDB.CDB01PC.Int[ix] / 2);
		if (w < CDB.CDB01PC.Map[ix] / 2) w = (short)(CDB.CDB01PC.Map[ix] / 2);
		if (w < CDB.CDB01PC.Fai[ix] / 2) w = (short)(CDB.CDB01PC.Fai[ix] / 2);
		if (w < CDB.CDB01PC.Spp[ix] / 2) w = (short)(CDB.CDB01PC.Spp[ix] / 2);
		if (w < CDB.CDB01PC.Men[ix] / 2) w = (short)(CDB.CDB01PC.Men[ix] / 2);
		return w;
	}

	/// <summary>
	/// Maps a stat index to its column array in CDB01PC in StName order, and any index outside 0 to
	/// 9 falls to Luc. Because the array itself is returned, writes through it change the stored
	/// adventurer.
	/// </summary>
	static short[] StCol(short k)
	{
		switch (k) {
			case 0: return CDB.CDB01PC.Pow;
			case 1: return CDB.CDB01PC.Dex;
			case 2: return CDB.CDB01PC.Qui;
			case 3: return CDB.CDB01PC.Dur;
			case 4: return CDB.CDB01PC.Vit;
			case 5: return CDB.CDB01PC.Int;
			case 6: return CDB.CDB01PC.Map;
			case 7: return CDB.CDB01PC.Fai;
			case 8: return CDB.CDB01PC.Spp;
			case 9: return CDB.CDB01PC.Men;
			default: return CDB.CDB01PC.Luc;
		}
	}

	static short StGet(short ix, short k)
	{
		return StCol(k)[ix];
	}

	// 能力値を上げる（上限で止める）。上がった量を返す
	static short StAdd(short ix, short k, short n)
	{
		short[] col = StCol(k);
		// A value already above StMax is pulled down to StMax, which gives a negative d.
		short w = (short)System.Math.Min(col[ix] + n, StMax);
		short d = (short)(w - col[ix]);
		col[ix] = w;
		return d;
	}
}
