/*
 * Handles dungeon events for the party whose ID is in CDB.CDB50ETC.SW[3]; each routine finds that
 * party's row in CDB.CDB05Syozoku, then changes its members' rows in CDB.CDB01PC or scene objects
 * found by name. One routine finds where a warp lands on a floor map, one applies fall damage from
 * a pit, and one clears the magic flags that let the party skip that damage. The others open,
 * label or hide the elevator panel, show a broken-elevator message, or switch the simple map on or
 * off. The fields hold the screen positions used by the panel and the message, and pit damage also
 * uses the flag in UDB.wkArea.wkAreaInt[1].
 */
using UnityEngine;
using System;

using CK = CKansu;
using CK2 = CKansu2;

public class CDungeon1 : MonoBehaviour {
	/// <summary>
	/// Screen position of the single message text that DgnElevatorOFF shows.
	/// </summary>
	Vector2 EvMsgPs = new Vector2(480f, 565f);
	/// <summary>
	/// Title slot of the elevator panel; Ev01Ps to Ev12Ps form a grid of three columns (x 325, 480,
	/// 635) by four rows (y 540, 460, 380, 300), filled left to right and top to bottom, with
	/// Ev12Ps as the cancel slot.
	/// </summary>
	Vector2 Ev00Ps = new Vector2(480f, 612f);
	Vector2 Ev01Ps = new Vector2(325f, 540f);
	Vector2 Ev02Ps = new Vector2(480f, 540f);
	Vector2 Ev03Ps = new Vector2(635f, 540f);
	Vector2 Ev04Ps = new Vector2(325f, 460f);
	Vector2 Ev05Ps = new Vector2(480f, 460f);
	Vector2 Ev06Ps = new Vector2(635f, 460f);
	Vector2 Ev07Ps = new Vector2(325f, 380f);
	Vector2 Ev08Ps = new Vector2(480f, 380f);
	Vector2 Ev09Ps = new Vector2(635f, 380f);
	Vector2 Ev10Ps = new Vector2(325f, 300f);
	Vector2 Ev11Ps = new Vector2(480f, 300f);
	Vector2 Ev12Ps = new Vector2(635f, 300f);

// ============================================================
// ダンジョンスタート位置設定
// ============================================================
	void DgnWarpOutPos (string voptStr) {
		string[]	parts;
		short		iFlrW;
		short		iFlr;
		short		iFlrNo;
		short		iFlrID;
		short		iPTID;

		short		i;
		short		j;

		string		strY;
		string[]	CellA;

		string		Kind;
		string		iNo;

		short		sNow;

		// voptStr must be "floor,floorID" with both parts parseable as short, or Parse throws.
		parts = voptStr.Split(','); //文字列を , で分解
		iFlrW = short.Parse(parts[0]);
		iFlrID = short.Parse(parts[1]);
		// The search looks for the floor one above the one given, so "1,…" matches cells numbered
		// 002.
		iFlr = (short)(iFlrW + 1); //フロア＝指定フロア＋１

		// iFlrNo is the index used into every Y00 to Y39 row array; a floor ID missing from FlrID
		// gives -1 and the indexing below throws.
		iFlrNo = (short)Array.IndexOf(UDB.UDB30Map.FlrID, iFlrID);
		iPTID = CDB.CDB50ETC.SW[3];
		// sNow is the party's row in CDB05Syozoku, and the found position is written to that row.
		sNow = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, iPTID);

		// Rows 0 to 39 are scanned in order, and the loop counter becomes FloorY, so row Y00 is Y
		// 0.
		for ( i = 0; i <= 40-1; i++) {
			strY = string.Empty;
			switch (i) {
				case 40 : strY = UDB.UDB30Map.Y40[iFlrNo];	break;
				case 39 : strY = UDB.UDB30Map.Y39[iFlrNo];	break;
				case 38 : strY = UDB.UDB30Map.Y38[iFlrNo];	break;
				case 37 : strY = UDB.UDB30Map.Y37[iFlrNo];	break;
				case 36 : strY = UDB.UDB30Map.Y36[iFlrNo];	break;
				case 35 : strY = UDB.UDB30Map.Y35[iFlrNo];	break;
				case 34 : strY = UDB.UDB30Map.Y34[iFlrNo];	break;
				case 33 : strY = UDB.UDB30Map.Y33[iFlrNo];	break;
				case 32 : strY = UDB.UDB30Map.Y32[iFlrNo];	break;
				case 31 : strY = UDB.UDB30Map.Y31[iFlrNo];	break;
				case 30 : strY = UDB.UDB30Map.Y30[iFlrNo];	break;
				case 29 : strY = UDB.UDB30Map.Y29[iFlrNo];	break;
				case 28 : strY = UDB.UDB30Map.Y28[iFlrNo];	break;
				case 27 : strY = UDB.UDB30Map.Y27[iFlrNo];	break;
				case 26 : strY = UDB.UDB30Map.Y26[iFlrNo];	break;
				case 25 : strY = UDB.UDB30Map.Y25[iFlrNo];	break;
				case 24 : strY = UDB.UDB30Map.Y24[iFlrNo];	break;
				case 23 : strY = UDB.UDB30Map.Y23[iFlrNo];	break;
				case 22 : strY = UDB.UDB30Map.Y22[iFlrNo];	break;
				case 21 : strY = UDB.UDB30Map.Y21[iFlrNo];	break;
				case 20 : strY = UDB.UDB30Map.Y20[iFlrNo];	break;
				case 19 : strY = UDB.UDB30Map.Y19[iFlrNo];	break;
				case 18 : strY = UDB.UDB30Map.Y18[iFlrNo];	break;
				case 17 : strY = UDB.UDB30Map.Y17[iFlrNo];	break;
				case 16 : strY = UDB.UDB30Map.Y16[iFlrNo];	break;
				case 15 : strY = UDB.UDB30Map.Y15[iFlrNo];	break;
				case 14 : strY = UDB.UDB30Map.Y14[iFlrNo];	break;
				case 13 : strY = UDB.UDB30Map.Y13[iFlrNo];	break;
				case 12 : strY = UDB.UDB30Map.Y12[iFlrNo];	break;
				case 11 : strY = UDB.UDB30Map.Y11[iFlrNo];	break;
				case 10 : strY = UDB.UDB30Map.Y10[iFlrNo];	break;
				case  9 : strY = UDB.UDB30Map.Y09[iFlrNo];	break;
				case  8 : strY = UDB.UDB30Map.Y08[iFlrNo];	break;
				case  7 : strY = UDB.UDB30Map.Y07[iFlrNo];	break;
				case  6 : strY = UDB.UDB30Map.Y06[iFlrNo];	break;
				case  5 : strY = UDB.UDB30Map.Y05[iFlrNo];	break;
				case  4 : strY = UDB.UDB30Map.Y04[iFlrNo];	break;
				case  3 : strY = UDB.UDB30Map.Y03[iFlrNo];	break;
				case  2 : strY = UDB.UDB30Map.Y02[iFlrNo];	break;
				case  1 : strY = UDB.UDB30Map.Y01[iFlrNo];	break;
				case  0 : strY = UDB.UDB30Map.Y00[iFlrNo];	break;
			}
			// Each row string is a comma-separated list of cells, and a cell's index in the list
			// is its column.
			CellA = strY.Split(','); //文字列を , で分解しセルデータに収容する
			Kind = string.Empty;
			iNo = string.Empty;
			short SIZE;
			short iCellW = -1;
			SIZE = (short)(CellA.Length);

			for ( j = 0; j <= (SIZE-1); j++ ) {
				iCellW = (short)CellA[j].Length;
				// Only cells of four or more characters are parsed; a shorter cell keeps Kind and
				// iNo from an earlier cell, but the second length test stops them being used.
				if (iCellW > 3) {
					Kind = CellA[j].Substring(0, 1); //先頭一文字
					// For a W cell, characters two to four must be digits, or short.Parse below
					// throws.
					iNo  = CellA[j].Substring(1, 3); //２〜４文字目
				}
				if (iCellW > 3) {
					if (Kind == "W" || Kind == "w") {
						if(short.Parse(iNo) == iFlr) { //w001
							// The column index is shifted down by two, e.g. a match at cell index
							// 5 gives FloorX 3.
							CDB.CDB05Syozoku.FloorX[sNow] = (short)(j - 2);
							CDB.CDB05Syozoku.FloorY[sNow] = i;
							// This break leaves only the current row; later rows are still
							// scanned, so if several rows match, the last one wins.
							break; //検索終了
						}
					}
				}
			}
		}
	}

// ============================================================
// ピットダメージ（落下ダメージ）
// ============================================================
	void DgnPitDamage () {
		short iPTID;
		short sNow;
		short iFlrID;
		short sHpMax;
		short k;
		short iPCID;
		short sNo;
		string Hosei;
		string[] Equip;
		short sQui;
		short sLuc;
		short sDice;
		short sHp;

		iPTID = CDB.CDB50ETC.SW[3];
		sNow = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, iPTID);
		iFlrID = CDB.CDB05Syozoku.FloorID[sNow];
		// Threshold the party must beat to avoid the fall, e.g. floor ID 3 gives 30 plus the roll,
		// capped at 120 so deep floors stay beatable.
		sHpMax = (short)((iFlrID * 10) + CRan.CreDiceZoro(2,10));
		if (sHpMax > 120) {
			sHpMax = 120;
		}
		// Hit flag, reset here and read at the end to decide whether to play the sound.
		UDB.wkArea.wkAreaInt[1] = 0;
		//最大ＨＰ引き上げ魔法のチェック
		for ( k = 0; k <= 5; k++ ) {
			iPCID = 0;
			sNo = -1;
			if (k == 0) {
				iPCID = CDB.CDB05Syozoku.PC01[sNow];
			}
			if (k == 1) {
				iPCID = CDB.CDB05Syozoku.PC02[sNow];
			}
			if (k == 2) {
				iPCID = CDB.CDB05Syozoku.PC03[sNow];
			}
			if (k == 3) {
				iPCID = CDB.CDB05Syozoku.PC04[sNow];
			}
			if (k == 4) {
				iPCID = CDB.CDB05Syozoku.PC05[sNow];
			}
			if (k == 5) {
				iPCID = CDB.CDB05Syozoku.PC06[sNow];
			}
			// An empty slot (ID 0 or less) leaves sNo at -1, so it is skipped; so is an ID missing
			// from CDB01PC.
			if (iPCID >= 1) {
				sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, iPCID);
			}
			if (sNo > -1) { //結果バッファ
				if (CDB.CDB01PC.Jad02[sNo] >= 1) {
					// If any one member has Jad02 set, the whole party takes no damage and no
					// sound plays; DgnMgcMukou clears this flag.
					return; //最大ＨＰ引き上げ魔法がかかっていたら終了
				}
			}
		}
		for ( k = 0; k <= 5; k++ ) {
			iPCID = 0;
			sNo = -1;
			if (k == 0) {
				iPCID = CDB.CDB05Syozoku.PC01[sNow];
			}
			if (k == 1) {
				iPCID = CDB.CDB05Syozoku.PC02[sNow];
			}
			if (k == 2) {
				iPCID = CDB.CDB05Syozoku.PC03[sNow];
			}
			if (k == 3) {
				iPCID = CDB.CDB05Syozoku.PC04[sNow];
			}
			if (k == 4) {
				iPCID = CDB.CDB05Syozoku.PC05[sNow];
			}
			if (k == 5) {
				iPCID = CDB.CDB05Syozoku.PC06[sNow];
			}
			if (iPCID >= 1) {
				sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, iPCID);
			}
			if (sNo > -1) { //結果バッファ
				//インデックスＤＢの装備修正データ取得
				Hosei = CK.ItemHosei(iPCID);
				// The comma-separated equipment totals are read by position: field 2 adds to
				// quickness, field 52 subtracts from it, and field 10 adds to luck.
				Equip = Hosei.Split(',');

				sQui = (short)(CDB.CDB01PC.Qui[sNo] + short.Parse(Equip[2]) - short.Parse(Equip[52])); //敏捷性＋修正値−妨害
				sLuc = (short)(CDB.CDB01PC.Luc[sNo] + short.Parse(Equip[10])); //運＋修正値
				// Integer division, e.g. quickness 16 and luck 8 with no equipment give 24/8 = 3
				// plus the roll.
				sDice = (short)((sQui + sLuc) / 8 + CRan.CreDiceZoro(2,10));
				// Damage grows with depth: floor ID 3 gives 12 plus a roll.
				sHp = (short)((iFlrID * 4) + CRan.CreDiceZoro(2,10));
				// Jty01, Jty05 and Jty06 drop the evasion score to 0, so the member is hit
				// whenever the threshold is above 0.
				if (CDB.CDB01PC.Jty01[sNo] >= 1) {
					sDice = 0;
				}
				if (CDB.CDB01PC.Jty05[sNo] >= 1) {
					sDice = 0;
				}
				if (CDB.CDB01PC.Jty06[sNo] >= 1) {
					sDice = 0;
				}
				// Members with Jty07, Jty08 or Jty09 set, or with no HP left, are skipped; Jty07
				// is set on death below, so a member killed by one pit is left out of later ones.
				if (CDB.CDB01PC.Jty07[sNo] >= 1) {
					continue;
				}
				if (CDB.CDB01PC.Jty08[sNo] >= 1) {
					continue;
				}
				if (CDB.CDB01PC.Jty09[sNo] >= 1) {
					continue;
				}
				if (CDB.CDB01PC.NowHP[sNo] <= 0) {
					continue;
				}
				// The member is hit only when the threshold is strictly greater than their score;
				// a tie avoids damage.
				if (sHpMax > sDice) {
					UDB.wkArea.wkAreaInt[1] = 1;
					CDB.CDB01PC.NowHP[sNo] = (short)(CDB.CDB01PC.NowHP[sNo] - sHp);
					if (CDB.CDB01PC.NowHP[sNo] <= 0) {
						// HP is clamped at 0 before the death flag is set and the death penalty
						// runs, so NowHP never goes negative here.
						CDB.CDB01PC.NowHP[sNo] = 0;
						CDB.CDB01PC.Jty07[sNo] = 1;
						CK2.DeathPenalty(CDB.CDB01PC.ID[sNo],0); //死亡ペナルティ
					}
				}
			}
		}
		if (UDB.wkArea.wkAreaInt[1] >= 1) {
			// The sound plays once, however many members were hit.
			GameObject.Find("SEPlayer").SendMessage("SE26Play"); // SE 攻撃１(気合）
		}
	}

// ============================================================
// 無効化が付与される魔法ＨＰ吸収魔法、最大ＨＰ減少魔法
// ============================================================
	void DgnMgcMukou () {
		short iPTID;
		short PCID;
		short k;
		short sNow;
		short sNo;

		// 名簿位置番号の取得
		iPTID = CDB.CDB50ETC.SW[3];
		// Finds the party row the same way as DgnPitDamage, so both routines work on the same
		// members.
		sNow = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, iPTID);
		for ( k = 0; k <= 5; k++ ) {
			PCID = 0;
			sNo = -1;
			if (k == 0) {
				PCID = CDB.CDB05Syozoku.PC01[sNow];
			}
			if (k == 1) {
				PCID = CDB.CDB05Syozoku.PC02[sNow];
			}
			if (k == 2) {
				PCID = CDB.CDB05Syozoku.PC03[sNow];
			}
			if (k == 3) {
				PCID = CDB.CDB05Syozoku.PC04[sNow];
			}
			if (k == 4) {
				PCID = CDB.CDB05Syozoku.PC05[sNow];
			}
			if (k == 5) {
				PCID = CDB.CDB05Syozoku.PC06[sNow];
			}
			if (PCID >= 1) {
				sNo = (short)Array.IndexOf(CDB.CDB01PC.ID, PCID);
			}
			if (sNo > -1) { //結果バッファ
				// All fifteen Jad flags are cleared for every member found, including Jad02, so
				// later pits can hurt the party again.
				CDB.CDB01PC.Jad01[sNo] = 0;
				CDB.CDB01PC.Jad02[sNo] = 0;
				CDB.CDB01PC.Jad03[sNo] = 0;
				CDB.CDB01PC.Jad04[sNo] = 0;
				CDB.CDB01PC.Jad05[sNo] = 0;
				CDB.CDB01PC.Jad06[sNo] = 0;
				CDB.CDB01PC.Jad07[sNo] = 0;
				CDB.CDB01PC.Jad08[sNo] = 0;
				CDB.CDB01PC.Jad09[sNo] = 0;
				CDB.CDB01PC.Jad10[sNo] = 0;
				CDB.CDB01PC.Jad11[sNo] = 0;
				CDB.CDB01PC.Jad12[sNo] = 0;
				CDB.CDB01PC.Jad13[sNo] = 0;
				CDB.CDB01PC.Jad14[sNo] = 0;
				CDB.CDB01PC.Jad15[sNo] = 0;
			}
		}
	}

// ============================================================
// ダンジョン・エレベータ
// --------------------------------------------- 引き数 = 1:地上
//												   2:ＢＦ
//												   3:マカニト鉱山
//												   4:下層
//												   99:非表示
// ============================================================
	void DgnElevator (short vEvID) {
		// The thirteen GUI text slots: 00 is the title, 01 to 11 are floors, 12 is cancel.
		string[] Gevt = new string[]{"GEvt00","GEvt01","GEvt02","GEvt03","GEvt04","GEvt05","GEvt06","GEvt07","GEvt08","GEvt09","GEvt10","GEvt11","GEvt12",};
		short i;
		// Every slot first gets layer 13 and the placeholder text; that exact string is also the
		// marker checked by the colouring loop below, so both must change together.
		for ( i = 0; i <= (13 - 1); i = (short)(i + 1)) {
			GameObject.Find(Gevt[i]).layer = 13;
			GameObject.Find(Gevt[i]).guiText.text = "－－－－階";
		}
		GameObject.Find("GEvt00").guiText.text = "エレベーター";
		GameObject.Find("GEvt12").guiText.text = "キャンセル";

		// ---------------------------------------------------
		GameObject.Find("TtlWk230").transform.position = new Vector3(0f, 295f, -210f);
		// The z values of -200 and -210 bring these objects in front; DgnElevatorVisible sends
		// them back to z 100.
		GameObject.Find("ElevatorWk").transform.position = new Vector3(0f, 100f, -200f);
		GameObject.Find("Cursor150").transform.position = new Vector3(-155f, 220f, -210f);
		GameObject.Find("TtlWk230").layer = 13;
		GameObject.Find("ElevatorWk").layer = 13;
		GameObject.Find("Cursor150").layer = 13;
		GameObject.Find("GtMoon").layer = 0;

		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt00"), Ev00Ps);	// エレベーター
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt01"), Ev01Ps);	// １階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt02"), Ev02Ps);	// ２階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt03"), Ev03Ps);	// ３階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt04"), Ev04Ps);	// ４階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt05"), Ev05Ps);	// ５階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt06"), Ev06Ps);	// ６階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt07"), Ev07Ps);	// ７階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt08"), Ev08Ps);	// ８階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt09"), Ev09Ps);	// ９階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt10"), Ev10Ps);	// 10階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt11"), Ev11Ps);	// 11階
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt12"), Ev12Ps);	// キャンセル

		// The number of labelled floors depends on vEvID: 1 fills six slots, 2 fills five, 3 fills
		// ten and 4 fills eight.
		if (vEvID == 1) {
			GameObject.Find("GEvt01").guiText.text = "地上０１階";
			GameObject.Find("GEvt02").guiText.text = "地上０２階";
			GameObject.Find("GEvt03").guiText.text = "地上０３階";
			GameObject.Find("GEvt04").guiText.text = "地上０４階";
			GameObject.Find("GEvt05").guiText.text = "地上０５階";
			GameObject.Find("GEvt06").guiText.text = "地上０６階";
		}
		if (vEvID == 2) {
			GameObject.Find("GEvt01").guiText.text = "地下０１階";
			GameObject.Find("GEvt02").guiText.text = "地下０２階";
			GameObject.Find("GEvt03").guiText.text = "地下０３階";
			GameObject.Find("GEvt04").guiText.text = "地下０４階";
			GameObject.Find("GEvt05").guiText.text = "地下０５階";
		}
		if (vEvID == 3) {
			GameObject.Find("GEvt01").guiText.text = "地下０１階";
			GameObject.Find("GEvt02").guiText.text = "地下０２階";
			GameObject.Find("GEvt03").guiText.text = "地下０３階";
			GameObject.Find("GEvt04").guiText.text = "地下０４階";
			GameObject.Find("GEvt05").guiText.text = "地下０５階";
			GameObject.Find("GEvt06").guiText.text = "地下０６階";
			GameObject.Find("GEvt07").guiText.text = "地下０７階";
			GameObject.Find("GEvt08").guiText.text = "地下０８階";
			GameObject.Find("GEvt09").guiText.text = "地下０９階";
			GameObject.Find("GEvt10").guiText.text = "地下１０階";
		}
		// vEvID 4 starts its labels at B12, so slot 1 means basement 12.
		if (vEvID == 4) {
			GameObject.Find("GEvt01").guiText.text = "地下１２階";
			GameObject.Find("GEvt02").guiText.text = "地下１３階";
			GameObject.Find("GEvt03").guiText.text = "地下１４階";
			GameObject.Find("GEvt04").guiText.text = "地下１５階";
			GameObject.Find("GEvt05").guiText.text = "地下１６階";
			GameObject.Find("GEvt06").guiText.text = "地下１７階";
			GameObject.Find("GEvt07").guiText.text = "地下１８階";
			GameObject.Find("GEvt08").guiText.text = "地下１９階";
		}
		for ( i = 0; i <= (13-1); i = (short)(i + 1)) {
			// Floor slots still showing the placeholder get colour KDB.Iro[4]; any vEvID other
			// than 1 to 4, 99 included, leaves all eleven floor slots as placeholders in that
			// colour.
			if ( (GameObject.Find(Gevt[i]).guiText.text == "－－－－階") ) {
				GameObject.Find(Gevt[i]).guiText.material.color = (Color)(KDB.Iro[4]);
			}
		}
		// The three info lines are blanked while the panel is open.
		GameObject.Find("GtInfo01").guiText.text = string.Empty;
		GameObject.Find("GtInfo02").guiText.text = string.Empty;
		GameObject.Find("GtInfo03").guiText.text = string.Empty;
	}

// ============================================================
// ダンジョン・エレベータを隠す
// ============================================================
	void DgnElevatorVisible () {
		string[] Gevt = new string[]{"GEvt00","GEvt01","GEvt02","GEvt03","GEvt04","GEvt05","GEvt06","GEvt07","GEvt08","GEvt09","GEvt10","GEvt11","GEvt12",};
		short i;
		for ( i = 0; i <= (13 - 1); i = (short)(i + 1)) {
			// Each slot moves to layer 8, loses its text and has its pixel offset moved to (-99,
			// -99).
			GameObject.Find(Gevt[i]).layer = 8;
			GameObject.Find(Gevt[i]).guiText.text = string.Empty;
			GameObject.Find(Gevt[i]).guiText.pixelOffset = new Vector2(-99f, -99f);
		}
		// ---------------------------------------------------
		GameObject.Find("TtlWk230").transform.position = new Vector3(0f, 290f, 100f);
		GameObject.Find("ElevatorWk").transform.position = new Vector3(0f, 100f, 100f);
		GameObject.Find("Cursor150").transform.position = new Vector3(-155f, 220f, 100f);
		GameObject.Find("TtlWk230").layer = 0;
		GameObject.Find("ElevatorWk").layer = 0;
		GameObject.Find("Cursor150").layer = 0;
	}

// ============================================================
// 使用不可エレベータ
// ============================================================
	void DgnElevatorOFF () {
		string Msg = string.Empty;
		// Builds the broken-elevator message line by line, each ending in a newline.
		Msg = Msg + "壁には金属製のボタンが幾つか設置されており、" + "\n";
		Msg = Msg + "階数とおもわれる数字が刻まれている。" + "\n";
		Msg = Msg + "エレベーターだろうか？" + "\n";
		Msg = Msg + "　" + "\n";
		Msg = Msg + "冒険者達はボタンを押してみたが" + "\n";
		Msg = Msg + "なんの変化も起こらない。故障だろうか？" + "\n";

		GameObject.Find("EventWaku").transform.position = new Vector3(0f, 100f, -100f);
		GameObject.Find("Arrow").transform.position = new Vector3(0f, -70f, -150f);
		// Turns the arrow 180 degrees about z.
		GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
		GameObject.Find("EventWaku").layer = 13;
		GameObject.Find("Guit001").layer = 13;
		GameObject.Find("Arrow").layer = 13;
		GameObject.Find("Guit001").guiText.text = Msg;
		GameObject.Find("GtInfo01").guiText.text = string.Empty;
		GameObject.Find("GtInfo02").guiText.text = string.Empty;
		GameObject.Find("GtInfo03").guiText.text = string.Empty;
		// Places the message at EvMsgPs, the point shared with the other event texts.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit001"), EvMsgPs);
	}

// ============================================================
// ダンジョン・簡易マップ表示制御
// ============================================================
	void DgnEzMapVisible ( short optSW ) {
		GameObject[] objs;
		short 	n;
		short 	i;

		objs = GameObject.FindGameObjectsWithTag("DungeonEzyMap");
		// n is the count of objects with the "DungeonEzyMap" tag, and the loop walks objs by that
		// count.
		n = (short)GameObject.FindGameObjectsWithTag("DungeonEzyMap").Length;
		for ( i = 0; i <= (n-1); i = (short)(i + 1)) {
			// optSW 1 hides every simple-map renderer and 2 shows them all; any other value leaves
			// them as they are.
			if ( optSW == 1 ) {
				objs[i].renderer.enabled = false;
			}
			if ( optSW == 2 ) {
				objs[i].renderer.enabled = true;
			}
		}
	}

}
