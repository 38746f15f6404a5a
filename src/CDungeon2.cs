/*
 * Dungeon helper routines that exchange data through the shared UDB.wkArea slots and CDB tables
 * rather than through return values. None of them is called within this class. They mark explored
 * cells in each floor's map strings, count down steps to an encounter and build the encounter
 * string in wkAreaStr[0]. They also drive the encounter, negotiation, door and key-door menus by
 * moving GUIText objects to layer 13 and back to 0, and apply party damage, conditions and the
 * return to town. A setup routine must run before the routine that reads its result, for example
 * DgnEncountChk before DgnYukouSet, MonsNameStr or DgnNegotiationUse.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

// ダンジョン補助２（Script_Assist2）：踏破記録、遭遇と交渉、扉と鍵、全滅、案内表示、街への帰還
public class CDungeon2 : MonoBehaviour {
	/// <summary>
	/// Screen positions passed to CPositionSet.GUItextPositionSetTantai for the door prompt
	/// (GDoor), the encounter menu (GYuko) and the key-door menu (GKey). The GYuko and GKey entries
	/// step down by 80 units each.
	/// </summary>
	Vector2 GDoorPs1 = new Vector2(480f, 523f);
	Vector2 GDoorPs2 = new Vector2(375f, 355f);
	Vector2 GDoorPs3 = new Vector2(585f, 355f);
	Vector2 GYukoPs0 = new Vector2(480f, 560f);
	Vector2 GYukoPs1 = new Vector2(480f, 460f);
	Vector2 GYukoPs2 = new Vector2(480f, 380f);
	Vector2 GYukoPs3 = new Vector2(480f, 300f);
	Vector2 GKeyPs0 = new Vector2(650f, 560f);
	Vector2 GKeyPs1 = new Vector2(320f, 537f);
	Vector2 GKeyPs2 = new Vector2(320f, 457f);
	Vector2 GKeyPs3 = new Vector2(320f, 377f);
	/// <summary>
	/// Seven shared list labels: GPcM01 to GPcM06 show up to six party members, and GPcM07 shows
	/// 戻る. Both the negotiation list and the key-door list reuse them.
	/// </summary>
	string[] GPcMNm = { "GPcM01", "GPcM02", "GPcM03", "GPcM04", "GPcM05", "GPcM06", "GPcM07" };
	/// <summary>
	/// Three info lines, filled from the top by DgnInfoDisp and emptied by DgnToAutoMapDisp.
	/// </summary>
	string[] GInfNm = { "GtInfo01", "GtInfo02", "GtInfo03" };
	// 前回の踏破座標（同じ升目での呼び出しは歩数に数えない）
	string cBfWalk = string.Empty;
	// 交渉を試みた冒険者（１回の遭遇で一人１度）
	List<short> cNegoUsed = new List<short>();

// ============================================================
// 踏破記録 "フロア,X,Y"
// ============================================================
	void DgnWalkChk(string ps) {
		// ps needs at least three comma-separated integers. A missing part throws
		// IndexOutOfRangeException, and a non-numeric one throws FormatException from short.Parse.
		string[] parts = ps.Split(',');
		short iFlr = short.Parse(parts[0]);
		short iX = short.Parse(parts[1]);
		short iY = short.Parse(parts[2]);

		// IndexOf gives -1 when the floor has no row yet, and the cast to short keeps it as -1.
		short iRow = (short)Array.IndexOf(CDB.CDB20MapWrt.FlrID, iFlr);
		if (iRow <= -1) {
			// 初めてのフロアは空き行に43項目の空の列を作る
			iRow = (short)Array.IndexOf(CDB.CDB20MapWrt.FlrID, (short)0);
			if (iRow <= -1) { return; }
			CDB.CDB20MapWrt.FlrID[iRow] = iFlr;
			// Joining 43 null strings gives 42 commas around empty items, which Split later turns
			// back into 43 empty items.
			string blank = string.Join(",", new string[43]);
			for (short y = 0; y <= 40; y++) {
				TouhaColumn(y)[iRow] = blank;
			}
		}
		// 升目と周りの壁・柱に踏破印 "1"（列の項目 X+2 が X）
		for (short y = (short)(iY - 1); y <= iY + 1; y++) {
			if (y < 0 || y > 40) { continue; }
			string[] col = TouhaColumn(y);
			// A column that was never written is treated as empty. Resize pads a shorter list with
			// nulls to 43 items, so index x+2 (at most 42) is always valid.
			string[] cell = (col[iRow] ?? string.Empty).Split(',');
			if (cell.Length < 43) {
				Array.Resize(ref cell, 43);
			}
			for (short x = (short)(iX - 1); x <= iX + 1; x++) {
				if (x < 0 || x > 40) { continue; }
				// Only items 2 to 42 are written here. Items 0 and 1 keep what they held, and a
				// list longer than 43 items is rejoined whole.
				cell[x + 2] = "1";
			}
			col[iRow] = string.Join(",", cell);
		}

		// 一歩ごとにエンカウントまでの歩数を減らす（0 で遭遇）
		if (cBfWalk != string.Empty && cBfWalk != ps) {
			if (CDB.CDB50ETC.SW[8] >= 1) {
				CDB.CDB50ETC.SW[8]--;
			}
		}
		cBfWalk = ps;
	}

	string[] TouhaColumn(short y) {
		// Builds the field name from y, so 7 gives "Y07". A y outside 0..40 finds no field,
		// GetField returns null and GetValue throws NullReferenceException.
		FieldInfo f = typeof(CDataBase.CDB20MapWrt).GetField("Y" + y.ToString("00"));
		return (string[])f.GetValue(null);
	}

// ============================================================
// 遭遇するモンスターの決定（GenSW 0:通常 1:G升目 3:源泉 4,5:固定 6:温泉）
// wkAreaStr[0] = グループ1～4のモンスターID,グループ1～4の数,0×8,GenSW,方法(0通常 1先制 2不意打ち 3交渉)
// ============================================================
	void DgnEncountChk(short GenSW) {
		// SW[3] holds the current party's PTID. If no row has that ID, sNow is -1 and reading
		// FloorID throws.
		short iPTID = CDB.CDB50ETC.SW[3];
		short sNow = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, iPTID);
		short iFlr = CDB.CDB05Syozoku.FloorID[sNow];
		// 深さ：塔（1～6）は階数、遺跡（7～）は 7 を地下１階として数える
		short iFka = iFlr;
		// For example, floor 9 gives depth 3, while floor 4 stays depth 4.
		if (iFlr >= 7) { iFka = (short)(iFlr - 6); }

		short[] gID = new short[4];
		short[] gSu = new short[4];
		short hoho = 0;

		if (GenSW == 4 || GenSW == 5) {
			// 固定モンスター（500番台）の一体
			gID[0] = MonsSelect(iFlr, true);
			gSu[0] = 1;
		} else {
			short grp = 1;
			// Integer division: depth 1 gives 1, depth 4 gives 3. GenSW 1, 3 and 6 add one, and
			// the cap of 4 matches the four slots of gID. For example, depth 5 with GenSW 3 gives
			// 1+2+1 = 4.
			short gmx = (short)(1 + iFka / 2);
			if (GenSW == 1 || GenSW == 3 || GenSW == 6) { gmx++; }		// 守りの群れは多め
			if (gmx > 4) { gmx = 4; }
			// grp sets how many slots are filled. Unfilled slots keep ID 0 and count 0.
			grp = CRan.CreRan(1, gmx);
			for (short i = 0; i < grp; i++) {
				gID[i] = MonsSelect(iFlr, false);
				// The size cap is 2 + depth, at most 10: it is 5 at depth 3 and reaches 10 from
				// depth 8.
				short smx = (short)(2 + iFka);
				if (smx > 10) { smx = 10; }
				gSu[i] = CRan.CreRan(1, smx);
			}
			// 出会い方は通常の遭遇だけ
			if (GenSW == 0) {
				// Rolls up to 10 give method 1, 11 to 20 give 2, 21 to 35 give 3, and higher rolls
				// leave 0. Other GenSW values always keep 0.
				short dl = CRan.CreRan(1, 100);
				if (dl <= 10) { hoho = 1; }
				else if (dl <= 20) { hoho = 2; }
				else if (dl <= 35) { hoho = 3; }
			}
		}

		// Builds 18 items: IDs (items 0–3), counts (4–7), eight zeros (8–15), GenSW (16) and
		// method (17). MonsNameStr pairs item i with i+4, and DgnSeikakuHenka rewrites item 17, so
		// this layout must not shift.
		string str = string.Empty;
		for (short i = 0; i < 4; i++) { str = str + gID[i] + ","; }
		for (short i = 0; i < 4; i++) { str = str + gSu[i] + ","; }
		for (short i = 0; i < 8; i++) { str = str + "0,"; }
		str = str + GenSW + "," + hoho;
		UDB.wkArea.wkAreaStr[0] = str;
		UDB.wkArea.wkAreaInt[0] = 0;		// 先制・不意打ちは遭遇の処理（CDungeon.Update.cs）が方法から付ける
		// Clearing the list at each new encounter lets every member try negotiating once per
		// encounter.
		cNegoUsed.Clear();
	}

	// フロアのモンスター：UDB20Monster の Lv がフロアID の行（固定は ID 500番台、それ以外は 1～499）。
	// その階の行が無ければ Lv の一番近い行から選ぶ
	short MonsSelect(short iFlr, bool kotei) {
		// Keeps every ID tied for the smallest distance between Lv and the floor ID. For example,
		// on floor 3 normal monsters at Lv 2 and Lv 4 are both kept (distance 1), while a Lv 6 one
		// is dropped.
		List<short> kouho = new List<short>();
		int sa = int.MaxValue;
		for (short i = 0; i < UDB.UDB20Monster.ID.Length; i++) {
			short id = UDB.UDB20Monster.ID[i];
			// Skips empty rows (ID 0 or less) and rows of the other kind: kotei keeps only IDs of
			// 500 and up, otherwise only IDs from 1 to 499.
			if (id <= 0 || (id >= 500) != kotei) { continue; }
			int d = Math.Abs(UDB.UDB20Monster.Lv[i] - iFlr);
			// A strictly closer row restarts the list, and the next line then adds it as the first
			// candidate.
			if (d < sa) { sa = d; kouho.Clear(); }
			if (d == sa) { kouho.Add(id); }
		}
		// When no row of the wanted kind exists, ID 0 comes back. MonsNameStr skips ID 0 slots.
		if (kouho.Count == 0) { return 0; }
		return kouho[CRan.CreRan(0, kouho.Count - 1)];
	}

// ============================================================
// 遭遇メニュー（先制攻撃・逃げる・交渉）
// ============================================================
	void DgnYukouSet() {
		// The monster list is read from wkAreaStr[0], so DgnEncountChk must have filled it first.
		GameObject.Find("GYk001").guiText.text = MonsNameStr() + '\n' + "こちらの様子をうかがっている。";
		GameObject.Find("GYk002").guiText.text = "先制攻撃";
		GameObject.Find("GYk003").guiText.text = "逃げる";
		GameObject.Find("GYk004").guiText.text = "交渉";
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GYk001"), GYukoPs0);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GYk002"), GYukoPs1);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GYk003"), GYukoPs2);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GYk004"), GYukoPs3);
		GameObject.Find("GYk002").guiText.material.color = (Color)KDB.Iro[0];
		GameObject.Find("GYk003").guiText.material.color = (Color)KDB.Iro[0];
		// 交渉できる者がいなければ交渉は選べない
		GameObject.Find("GYk004").guiText.material.color = (Color)KDB.Iro[0];
		if (NegoMember().Count == 0) {
			GameObject.Find("GYk004").guiText.material.color = (Color)KDB.Iro[4];
		}
		// Moves GYk001 to GYk004 to layer 13. DgnYukouVisible moves them back to layer 0 and
		// clears their text.
		for (short i = 1; i <= 4; i++) {
			GameObject.Find("GYk00" + i).layer = 13;
		}
		GameObject.Find("YukouWaku").layer = 13;
		GameObject.Find("Cursor420").layer = 13;
		GameObject.Find("Cursor420").transform.position = new Vector3(0, 140, -200);
		GameObject.Find("GtMoon").guiText.text = "注意";
	}

	void DgnYukouVisible() {
		for (short i = 1; i <= 4; i++) {
			GameObject.Find("GYk00" + i).layer = 0;
			GameObject.Find("GYk00" + i).guiText.text = string.Empty;
		}
		GameObject.Find("YukouWaku").layer = 0;
		GameObject.Find("Cursor420").layer = 0;
	}

	// 交渉するメンバー一覧（GPcM01～06、07 は戻る）
	void DgnNegotiationSet() {
		List<short> ok = NegoMember();
		short[] mem = PtMember();
		// 位置合わせは文字の色を戻すので先に置く
		MemberPos(new float[] { 560f, 480f, 400f, 320f, 240f, 160f, 80f }, 480f);
		for (short i = 0; i < 6; i++) {
			GameObject g = GameObject.Find(GPcMNm[i]);
			g.guiText.text = string.Empty;
			g.guiText.material.color = (Color)KDB.Iro[4];
			// A slot below 1, or an ID not found in CDB01PC, leaves its label blank and in Iro[4],
			// but the label still moves to layer 13.
			short sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, mem[i]);
			if (mem[i] >= 1 && sNo >= 0) {
				g.guiText.text = CDB.CDB01PC.Name[sNo];
				// A member who is shown but not in ok (already tried, or unable to act) keeps
				// Iro[4].
				if (ok.Contains(mem[i])) { g.guiText.material.color = (Color)KDB.Iro[0]; }
			}
			g.layer = 13;
		}
		GameObject.Find(GPcMNm[6]).guiText.text = "戻る";
		GameObject.Find(GPcMNm[6]).guiText.material.color = (Color)KDB.Iro[0];
		GameObject.Find(GPcMNm[6]).layer = 13;
		GameObject.Find("Cursor420").transform.position = new Vector3(0, 215, -200);
	}

	void DgnNegotiationVisible() {
		for (short i = 0; i < 7; i++) {
			GameObject.Find(GPcMNm[i]).layer = 0;
			GameObject.Find(GPcMNm[i]).guiText.text = string.Empty;
		}
	}

	// 交渉：成功すれば遭遇は終わり（wkAreaInt[2]=0）、決裂すればメニューに戻る（1）
	void DgnNegotiationUse(short pc) {
		// pc must be in CDB01PC. Otherwise sNo is -1 and the stat reads below throw.
		short sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, pc);
		// pc is recorded before the roll, so a failed attempt also uses up this member's try.
		cNegoUsed.Add(pc);
		DgnNegotiationVisible();
		string[] idx = UDB.wkArea.wkAreaStr[0].Split(',');
		short mlv = 0;
		// Only the first group's monster (item 0) sets the level that lowers the chance.
		short mx = (short)Array.IndexOf(UDB.UDB20Monster.ID, short.Parse(idx[0]));
		if (mx >= 0) { mlv = UDB.UDB20Monster.Lv[mx]; }
		// The chance in percent is 30 + Luc + Men + Lv − 3 × monster Lv. For example, Luc 10, Men
		// 12 and Lv 5 against a Lv 8 monster give 30+10+12+5−24 = 33.
		short rate = (short)(30 + CDB.CDB01PC.Luc[sNo] + CDB.CDB01PC.Men[sNo] + CDB.CDB01PC.Lv[sNo] - mlv * 3);
		string sjj;
		if (CRan.CreRan(1, 100) <= rate) {
			sjj = CDB.CDB01PC.Name[sNo] + "の交渉はうまくいった。" + '\n' + "モンスター達は立ち去っていった。";
			// On success the encounter string is emptied, so later steps see no monsters.
			UDB.wkArea.wkAreaInt[2] = 0;
			UDB.wkArea.wkAreaStr[0] = string.Empty;
		} else {
			sjj = CDB.CDB01PC.Name[sNo] + "の交渉は決裂した。";
			UDB.wkArea.wkAreaInt[2] = 1;
		}
		GameObject.Find("GYk001").guiText.text = sjj;
		GameObject.Find("GYk002").layer = 0;
		GameObject.Find("GYk003").layer = 0;
		GameObject.Find("GYk004").layer = 0;
		GameObject.Find("Cursor420").layer = 0;
		// On failure the menu entries and cursor come back at the same position DgnYukouSet uses.
		if (UDB.wkArea.wkAreaInt[2] == 1) {
			// メニューに戻った時のための表示
			GameObject.Find("GYk002").layer = 13;
			GameObject.Find("GYk003").layer = 13;
			GameObject.Find("GYk004").layer = 13;
			GameObject.Find("Cursor420").layer = 13;
			GameObject.Find("Cursor420").transform.position = new Vector3(0, 140, -200);
			// Once the last eligible member has failed, 交渉 turns Iro[4] as in DgnYukouSet.
			if (NegoMember().Count == 0) {
				GameObject.Find("GYk004").guiText.material.color = (Color)KDB.Iro[4];
			}
		}
	}

	// 交渉メニューの決定：1 先制攻撃（戦闘は先制）、2 逃げる（遭遇を取り消す）
	void DgnSeikakuHenka(short sw) {
		// Item 17 is the method field laid out by DgnEncountChk. wkAreaStr[0] must hold at least
		// 18 items, or this index throws.
		if (sw == 1) {
			string[] idx = UDB.wkArea.wkAreaStr[0].Split(',');
			idx[17] = "1";
			UDB.wkArea.wkAreaStr[0] = string.Join(",", idx);
			UDB.wkArea.wkAreaInt[0] = 1;
		}
		if (sw == 2) {
			// Fleeing makes no roll: it drops the encounter string and resets wkAreaInt[0].
			UDB.wkArea.wkAreaStr[0] = string.Empty;
			UDB.wkArea.wkAreaInt[0] = 0;
		}
	}

	/// <summary>
	/// Lists members with an ID of 1 or more who have not yet tried in this encounter and can act.
	/// </summary>
	List<short> NegoMember() {
		List<short> ok = new List<short>();
		foreach (short pc in PtMember()) {
			if (pc <= 0 || cNegoUsed.Contains(pc)) { continue; }
			if (Ugokeru(pc)) { ok.Add(pc); }
		}
		return ok;
	}

	string MonsNameStr() {
		string[] idx = UDB.wkArea.wkAreaStr[0].Split(',');
		string s = string.Empty;
		// Produces one line per group: FName, then ×, then the count from item i+4. Slots with ID
		// 0 or an ID missing from UDB20Monster are skipped.
		for (short i = 0; i < 4 && i < idx.Length; i++) {
			short mx = (short)Array.IndexOf(UDB.UDB20Monster.ID, short.Parse(idx[i]));
			if (short.Parse(idx[i]) <= 0 || mx <= -1) { continue; }
			s = s + UDB.UDB20Monster.FName[mx] + "×" + idx[i + 4] + '\n';
		}
		return s;
	}

// ============================================================
// 全滅
// ============================================================
	void DgnZenmetuChk() {
		// Counts members who can act. wkAreaInt[0] ends as 1 when none can, which includes an
		// empty party, and 0 otherwise.
		short cnt = 0;
		foreach (short pc in PtMember()) {
			if (pc >= 1 && Ugokeru(pc)) { cnt++; }
		}
		UDB.wkArea.wkAreaInt[0] = 0;
		if (cnt == 0) { UDB.wkArea.wkAreaInt[0] = 1; }
	}

	// 石の中・落下などで生き残れない時は全員死亡
	void DgnKyoseiZenmetu() {
		foreach (short pc in PtMember()) {
			short sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, pc);
			if (pc <= 0 || sNo <= -1) { continue; }
			CDB.CDB01PC.NowHP[sNo] = 0;
			// Members who already have Jty08 or Jty09 keep those. Every other member found gets
			// Jty07.
			if (CDB.CDB01PC.Jty08[sNo] == 0 && CDB.CDB01PC.Jty09[sNo] == 0) {
				CDB.CDB01PC.Jty07[sNo] = 1;
			}
		}
		// Sets the same result flag that DgnZenmetuChk sets when no one can act.
		UDB.wkArea.wkAreaInt[0] = 1;
	}

	// 空中に投げ出された時の落下ダメージ
	void DgnKutyuDmg() {
		foreach (short pc in PtMember()) {
			short sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, pc);
			// Members who can't act, or whose IDs are unknown, take no damage.
			if (pc <= 0 || sNo <= -1 || !Ugokeru(pc)) { continue; }
			short dmg = CRan.CreDice(3, 10);
			CDB.CDB01PC.NowHP[sNo] = (short)(CDB.CDB01PC.NowHP[sNo] - dmg);
			// HP is clamped at 0, and reaching 0 sets Jty07.
			if (CDB.CDB01PC.NowHP[sNo] <= 0) {
				CDB.CDB01PC.NowHP[sNo] = 0;
				CDB.CDB01PC.Jty07[sNo] = 1;
			}
		}
		// The sound plays once per call, whether or not anyone was hurt.
		GameObject.Find("SEPlayer").SendMessage("SE05Play");
	}

	// 一歩ごとの状態変化：猛毒は１ずつ体力を失う
	void DgnJtyHenka() {
		foreach (short pc in PtMember()) {
			short sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, pc);
			if (pc <= 0 || sNo <= -1 || !Ugokeru(pc)) { continue; }
			// Any Jty04 value of 1 or more costs exactly 1 HP per call. A member at 1 HP drops to
			// 0 and gets Jty07.
			if (CDB.CDB01PC.Jty04[sNo] >= 1) {
				CDB.CDB01PC.NowHP[sNo]--;
				if (CDB.CDB01PC.NowHP[sNo] <= 0) {
					CDB.CDB01PC.NowHP[sNo] = 0;
					CDB.CDB01PC.Jty07[sNo] = 1;
				}
			}
		}
	}

// ============================================================
// 案内表示（GtInfo01～03）
// ============================================================
	void DgnInfoDisp(short code) {
		string s = string.Empty;
		if (code == 1) { s = "扉の向こうに何者かの気配がする"; }
		if (code == 2) { s = "前方の床に落とし穴がありそうだ"; }
		if (code == 3) { s = "前方は漆黒の闇に包まれている"; }
		if (code == 4) {
			// 扉の文言番号：10 未満は見つけた隠し扉（開けられる、1 を返す）、10 以上は刻まれた文字だけ（0）
			short msg = (short)UDB.wkArea.wkAreaInt[3];
			if (msg < 10) {
				s = "壁の継ぎ目に隠し扉を見つけた";
				UDB.wkArea.wkAreaInt[3] = 1;
			} else {
				s = "壁に何か文字が刻まれている";
				UDB.wkArea.wkAreaInt[3] = 0;
			}
		}
		if (code == 5) { s = "何者かが近づいてくる気配がする"; }
		if (code == 6) { s = "前方に何者かの気配がする"; }
		if (code == 7) { s = "前方の床に違和感がある"; }
		if (code == 8) { s = "前方の床は今にも抜けそうだ"; }
		if (code == 9) { s = "前方の床がゆっくりと動いている"; }
		if (code == 10) { s = "前方は魔力の封じられた空間のようだ"; }
		if (code == 11) { s = "前方の床に魔法陣が描かれている"; }
		if (s == string.Empty) { return; }
		// Writes into the first empty line and does nothing if that text already sits above it.
		// When all three lines hold other messages, the new one is not shown, though code 4 has
		// still rewritten wkAreaInt[3].
		for (short i = 0; i < 3; i++) {
			GameObject g = GameObject.Find(GInfNm[i]);
			if (g.guiText.text == s) { return; }
			if (g.guiText.text == string.Empty) {
				g.guiText.text = s;
				return;
			}
		}
	}

// ============================================================
// 扉（0:隠し扉 1:鍵の扉 2:鍵の解除画面）
// ============================================================
	void DgnDoorSet(short sw) {
		// sw 0 and 1 show a yes/no prompt. sw 2 reuses Guit001 and shows the Arrow, leaving its
		// text as it was. Any other sw only shows the frame. Every form hides the three info
		// lines.
		string s = string.Empty;
		if (sw == 0) { s = "隠し扉がある。" + '\n' + '\n' + "　　　　　＊扉を開けますか？＊　　　　　"; }
		if (sw == 1) { s = "鍵のかかった扉がある。" + '\n' + '\n' + "　　　　＊鍵の解除を試みますか？＊　　　　"; }
		GameObject.Find("EventWaku").layer = 13;
		GameObject.Find("EventWaku").transform.position = new Vector3(0f, 100, -100);
		GameObject.Find("Guit001").layer = 13;
		GameObject.Find("GtInfo01").layer = 0;
		GameObject.Find("GtInfo02").layer = 0;
		GameObject.Find("GtInfo03").layer = 0;
		if (sw <= 1) {
			GameObject.Find("Guit001").guiText.text = s;
			GameObject.Find("Guit002").guiText.text = "はい";
			GameObject.Find("Guit003").guiText.text = "いいえ";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit001"), GDoorPs1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit002"), GDoorPs2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit003"), GDoorPs3);
			GameObject.Find("Guit002").layer = 13;
			GameObject.Find("Guit003").layer = 13;
			GameObject.Find("SelectLine").layer = 13;
			GameObject.Find("SelectLine").transform.position = new Vector3(0, 66, -110);
			GameObject.Find("Cursor210").layer = 13;
			GameObject.Find("Cursor210").transform.position = new Vector3(105, 20, -200);
		}
		if (sw == 2) {
			// 解除の経過（迷路）は Guit001 に出る。どこを押しても閉じる
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit001"), GDoorPs1);
			GameObject.Find("Arrow").layer = 13;
			GameObject.Find("Arrow").transform.position = new Vector3(0f, 15f, -150f);
		}
	}

	/// <summary>
	/// Reverses every form of DgnDoorSet. The info lines return to layer 13 with their text intact.
	/// </summary>
	void DgnDoorDel() {
		GameObject.Find("EventWaku").layer = 0;
		GameObject.Find("SelectLine").layer = 0;
		GameObject.Find("Cursor210").layer = 0;
		GameObject.Find("Arrow").layer = 0;
		GameObject.Find("Guit001").layer = 0;
		GameObject.Find("Guit002").layer = 0;
		GameObject.Find("Guit003").layer = 0;
		GameObject.Find("Guit001").guiText.text = string.Empty;
		GameObject.Find("Guit002").guiText.text = string.Empty;
		GameObject.Find("Guit003").guiText.text = string.Empty;
		GameObject.Find("GtInfo01").layer = 13;
		GameObject.Find("GtInfo02").layer = 13;
		GameObject.Find("GtInfo03").layer = 13;
	}

	// 鍵の解除方法（文字の解析・呪文・戻る）
	void DgnKeyDoorSet() {
		GameObject.Find("KeyDoorWaku").layer = 13;
		GameObject.Find("GKyD00").guiText.text = "鍵の扉" + '\n' + "解除の方法は？";
		GameObject.Find("GKyD01").guiText.text = "文字を解析する";
		GameObject.Find("GKyD02").guiText.text = "呪文で解除する";
		GameObject.Find("GKyD03").guiText.text = "戻る";
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GKyD00"), GKeyPs0);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GKyD01"), GKeyPs1);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GKyD02"), GKeyPs2);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GKyD03"), GKeyPs3);
		// Builds the names GKyD00 to GKyD03 from the loop index.
		for (short i = 0; i <= 3; i++) {
			GameObject.Find("GKyD0" + i).layer = 13;
		}
		GameObject.Find("Cursor270").layer = 13;
		GameObject.Find("Cursor270").transform.position = new Vector3(-160, 218, -130);
	}

	void DgnKeyDoorDel() {
		GameObject.Find("KeyDoorWaku").layer = 0;
		for (short i = 0; i <= 3; i++) {
			GameObject.Find("GKyD0" + i).layer = 0;
			GameObject.Find("GKyD0" + i).guiText.text = string.Empty;
		}
		GameObject.Find("Cursor270").layer = 0;
	}

	// 解除するメンバー（1:文字の解析 動ける者、2:呪文190 MPの足りる者）
	void DgnKeyDoorSetPcMember(short sw) {
		short[] mem = PtMember();
		// Action 190 is looked up in UDB05Action for its MP cost. If it is missing, mpu stays 0
		// and skt is -1, which disables every member for sw 2.
		short mgi = 190;
		short mpu = 0;
		short skt = (short)Array.IndexOf(UDB.UDB05Action.ID, (int)mgi);
		if (skt >= 0) { mpu = (short)UDB.UDB05Action.UseMP[skt]; }
		MemberPos(new float[] { 537f, 457f, 377f, 297f, 217f, 137f, 57f }, 320f);
		for (short i = 0; i < 6; i++) {
			GameObject g = GameObject.Find(GPcMNm[i]);
			g.guiText.text = string.Empty;
			g.guiText.material.color = (Color)KDB.Iro[4];
			short sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, mem[i]);
			if (mem[i] >= 1 && sNo >= 0) {
				g.guiText.text = CDB.CDB01PC.Name[sNo];
				if (sw == 2) { g.guiText.text = g.guiText.text + "　ＭＰ" + CDB.CDB01PC.NowMP[sNo]; }
				bool ok = Ugokeru(mem[i]);
				// With sw 2 a member also needs a non-zero CKansu.UseMagicCheck result and NowMP
				// of at least the cost. For example, a cost of 5 with NowMP 4 stays Iro[4].
				if (sw == 2 && (skt < 0 || CKansu.UseMagicCheck(mem[i], mgi) == 0 || CDB.CDB01PC.NowMP[sNo] < mpu)) { ok = false; }
				if (ok) { g.guiText.material.color = (Color)KDB.Iro[0]; }
			}
			g.layer = 13;
		}
		GameObject.Find(GPcMNm[6]).guiText.text = "戻る";
		GameObject.Find(GPcMNm[6]).guiText.material.color = (Color)KDB.Iro[0];
		GameObject.Find(GPcMNm[6]).layer = 13;
		GameObject.Find("KeyDoorWaku").layer = 13;
		GameObject.Find("Cursor270").layer = 13;
		GameObject.Find("Cursor270").transform.position = new Vector3(-160, 218, -130);
	}

	void DgnKeyDoorDelPcMember() {
		for (short i = 0; i < 7; i++) {
			GameObject.Find(GPcMNm[i]).layer = 0;
			GameObject.Find(GPcMNm[i]).guiText.text = string.Empty;
		}
		GameObject.Find("KeyDoorWaku").layer = 0;
		GameObject.Find("Cursor270").layer = 0;
	}

	// 文字の解析：wkAreaStr[1] = "成否(0 成功),迷路の回数"、wkAreaStr[2] = 迷路の文字
	void DgnKeyDoorSuccess(short pc) {
		short sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, pc);
		// Works like negotiation but uses Int and has no monster term. For example, Int 12, Luc 8
		// and Lv 4 give 30+12+8+4 = 54.
		short rate = (short)(30 + CDB.CDB01PC.Int[sNo] + CDB.CDB01PC.Luc[sNo] + CDB.CDB01PC.Lv[sNo]);
		short ok = 1;
		// ok is 0 on success and 1 on failure, the reverse of the usual flag sense.
		if (CRan.CreRan(1, 100) <= rate) { ok = 0; }
		// round is stored as the second item of wkAreaStr[1], after the result.
		short round = CRan.CreRan(2, 5);
		UDB.wkArea.wkAreaStr[1] = ok + "," + round;
		// The text ends with a comma, so it reads as one comma-terminated item.
		UDB.wkArea.wkAreaStr[2] = CDB.CDB01PC.Name[sNo] + "は扉の文字を解析している,";
		GameObject.Find("Guit001").guiText.text = CDB.CDB01PC.Name[sNo] + "は扉の文字を解析している";
	}

// ============================================================
// 帰還・表示
// ============================================================
	// 階段から街へ：一日進め、パーティは地上（-1）へ
	void DgnToTown() {
		short iPTID = CDB.CDB50ETC.SW[3];
		short sNow = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, iPTID);
		// SW[6] is cleared, SW[4] advances by one, then one day is processed.
		CDB.CDB50ETC.SW[6] = 0;
		CDB.CDB50ETC.SW[4]++;
		CKansu.OneDayProc(1);
		// A floor and coordinates of -1 mark the party as out of the dungeon, and FloorMk is reset
		// with them.
		CDB.CDB05Syozoku.FloorID[sNow] = -1;
		CDB.CDB05Syozoku.FloorX[sNow] = -1;
		CDB.CDB05Syozoku.FloorY[sNow] = -1;
		CDB.CDB05Syozoku.FloorMk[sNow] = 0;
		// SW[4] goes back to 0 once it passes 350, so it stays within 0..350. For example, 350
		// becomes 351 and then 0.
		if (CDB.CDB50ETC.SW[4] > 350) {
			CDB.CDB50ETC.SW[4] = 0;
		}
	}

	// オートマップへ移る前に案内を消す
	void DgnToAutoMapDisp() {
		for (short i = 0; i < 3; i++) {
			GameObject.Find(GInfNm[i]).guiText.text = string.Empty;
		}
		GameObject.Find("GtMoon").layer = 0;
	}

	// 広い視界（KDB.DgnSikaiSW 1）：画面の縁取りを外す
	void DgnWideDisp() {
		GameObject.Find("DgnWaku").layer = 0;
	}

// ============================================================
	short[] PtMember() {
		// Returns the members of the party whose PTID is in SW[3]. Callers skip slots below 1.
		return CKansu.PtMembers(CDB.CDB50ETC.SW[3]);
	}

	// 麻痺・石化・死亡・灰化・消失でなければ動ける
	bool Ugokeru(short pc) {
		// An unknown ID counts as unable to act, so it is never offered a choice or counted as
		// alive.
		short sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, pc);
		if (sNo <= -1) { return false; }
		if (CDB.CDB01PC.Jty05[sNo] >= 1 || CDB.CDB01PC.Jty06[sNo] >= 1 || CDB.CDB01PC.Jty07[sNo] >= 1
			|| CDB.CDB01PC.Jty08[sNo] >= 1 || CDB.CDB01PC.Jty09[sNo] >= 1) { return false; }
		return true;
	}

	/// <summary>
	/// ys must hold at least seven values, one per GPcM label, and all seven share the same x.
	/// </summary>
	void MemberPos(float[] ys, float x) {
		for (short i = 0; i < 7; i++) {
			CPositionSet.GUItextPositionSetTantai(GameObject.Find(GPcMNm[i]), new Vector2(x, ys[i]));
		}
	}
}
