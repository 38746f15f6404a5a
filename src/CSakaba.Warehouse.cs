/*
 * Fills the GUIText labels of a party screen with text built from the CDB and UDB tables, and
 * `optSW` picks one of four layouts. Mode 1 fills six member slots with name, money and item
 * count. Mode 2 fills one detail block for the character in `TsyRnkPCID`. Mode 3 fills a
 * slot-marker row and three cards: the current member and the previous and next occupied slots.
 * Mode 4 fills six slots showing, for the action chosen through `UDB.wkArea.wkAreaInt[1]`, whether
 * each member has it or their matching stats. `SoukoPartyMembers` computes the marker row and
 * neighbour IDs that mode 3 splits apart, and both methods read the party whose ID is in
 * `CDB.CDB50ETC.SW[3]`.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour {
	void SoukoCreate(short optSW){
		short wkPtID = CDB.CDB50ETC.SW[3];
		// Row of the current party in the CDB05Syozoku columns. `SW[3]` must appear in `PTID`,
		// otherwise this is -1 and every `PC0x[wkptLast]` lookup below fails.
		short wkptLast = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, wkPtID);
		short wkDataX = 0;
		short wkID = 0;
		short iShz = 0;
		short iCla = 0;
		// Both arrays are replaced or overwritten per mode. `cmpData` starts with null entries,
		// which mode 2 relies on when it appends to `cmpData[0]`.
		string[] charData = new string[3];
		string[] cmpData = new string[2];
		//
		if (optSW == 1) {
			// Placeholder written to all six labels first, so a slot whose member ID is 0 keeps
			// this text and the colour `KDB.Iro[4]`.
			string wkFuzai = "─── 不在 ───　　所持金：--------Ｇ" + "\n" + "Lv---- ---------　　　所持品：　　　--個";
			GameObject.Find("SukMn01").guiText.text = wkFuzai;
			GameObject.Find("SukMn02").guiText.text = wkFuzai;
			GameObject.Find("SukMn03").guiText.text = wkFuzai;
			GameObject.Find("SukMn04").guiText.text = wkFuzai;
			GameObject.Find("SukMn05").guiText.text = wkFuzai;
			GameObject.Find("SukMn06").guiText.text = wkFuzai;
			GameObject.Find("SukMn01").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn02").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn03").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn04").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn05").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn06").guiText.material.color = (Color)KDB.Iro[4];
			//
			for (short i=0; i<6; i++) {
				if (i == 0) {
					wkDataX = CDB.CDB05Syozoku.PC01[wkptLast];
				}
				if (i == 1) {
					wkDataX = CDB.CDB05Syozoku.PC02[wkptLast];
				}
				if (i == 2) {
					wkDataX = CDB.CDB05Syozoku.PC03[wkptLast];
				}
				if (i == 3) {
					wkDataX = CDB.CDB05Syozoku.PC04[wkptLast];
				}
				if (i == 4) {
					wkDataX = CDB.CDB05Syozoku.PC05[wkptLast];
				}
				if (i == 5) {
					wkDataX = CDB.CDB05Syozoku.PC06[wkptLast];
				}
				if (wkDataX > 0) {
					wkID = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkDataX);
					// `HaveItem2(id, 2)` returns a comma list. Here field 0 is used as the item
					// count and field 2 as money, and field 1 is overwritten with the name, so the
					// result needs at least three fields.
					charData = CKansu.HaveItem2(wkDataX,2).Split(new char[]{',' });
					// Padding with nine full-width spaces and cutting to nine characters gives a
					// fixed-width name column. A 3-character name gets 6 spaces, and a
					// 12-character name is cut to its first 9.
					charData[1] = (CDB.CDB01PC.Name[wkID] + "　　　　　　　　　").Substring(0,9);
					cmpData[0] = charData[1] + "　　所持金：" + charData[2] + "\n";
					// A count of "10" is two characters, so it gets one less half-width space than
					// a one-character count like "7", keeping the "個" suffix in the same column.
					if (charData[0] == "10") {
						charData[0] = "　　　所持品：　　　" + charData[0] + "個";
					} else {
						charData[0] = "　　　所持品：　　　 " + charData[0] + "個";
					}
					// The second line begins with the mode-1 string from `PcSzkClsStr` for this
					// member, then the item count.
					cmpData[1] = CKansu.PcSzkClsStr(wkDataX,1) + charData[0];
					//
					if (i == 0) {
						GameObject.Find("SukMn01").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("SukMn01").guiText.material.color = (Color)KDB.Iro[0];
					}
					if (i == 1) {
						GameObject.Find("SukMn02").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("SukMn02").guiText.material.color = (Color)KDB.Iro[0];
					}
					if (i == 2) {
						GameObject.Find("SukMn03").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("SukMn03").guiText.material.color = (Color)KDB.Iro[0];
					}
					if (i == 3) {
						GameObject.Find("SukMn04").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("SukMn04").guiText.material.color = (Color)KDB.Iro[0];
					}
					if (i == 4) {
						GameObject.Find("SukMn05").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("SukMn05").guiText.material.color = (Color)KDB.Iro[0];
					}
					if (i == 5) {
						GameObject.Find("SukMn06").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("SukMn06").guiText.material.color = (Color)KDB.Iro[0];
					}
				}
			}
		}
		if (optSW == 2) {
			// Mode 2 describes only the character held in the `TsyRnkPCID` field. `wkID` is its
			// row in CDB01PC, and `iShz` and `iCla` are the rows of its race and class codes in
			// UDB01Szk and UDB02Class.
			wkDataX = TsyRnkPCID;
			wkID = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkDataX);
			iShz = (short)System.Array.IndexOf(UDB.UDB01Szk.ID, (int)CDB.CDB01PC.SzkCD[wkID]);
			iCla = (short)System.Array.IndexOf(UDB.UDB02Class.ID, (int)CDB.CDB01PC.ClsCD[wkID]);
			//
			cmpData[0] += "名前　：" + CDB.CDB01PC.Name[wkID] + "\n";
			// The trailing spaces shrink as digits grow (3, 2, 1, 0), so level plus padding is
			// always four characters. A level outside 0..9999 adds no level text at all.
			if (CDB.CDB01PC.Lv[wkID] >=0 && CDB.CDB01PC.Lv[wkID] <=9 ) {
				cmpData[0] += "Ｌｖ　：" + CDB.CDB01PC.Lv[wkID] + "   ";
			}
			if (CDB.CDB01PC.Lv[wkID] >=10 && CDB.CDB01PC.Lv[wkID] <=99 ) {
				cmpData[0] += "Ｌｖ　：" + CDB.CDB01PC.Lv[wkID] + "  ";
			}
			if (CDB.CDB01PC.Lv[wkID] >=100 && CDB.CDB01PC.Lv[wkID] <=999 ) {
				cmpData[0] += "Ｌｖ　：" + CDB.CDB01PC.Lv[wkID] + " ";
			}
			if (CDB.CDB01PC.Lv[wkID] >=1000 && CDB.CDB01PC.Lv[wkID] <=9999 ) {
				cmpData[0] += "Ｌｖ　：" + CDB.CDB01PC.Lv[wkID] + "";
			}
			cmpData[0] += "　　　　　　";
			// Only values 1 to 3 add this field and its newline. Any other value leaves the race
			// text on the same line as the level.
			if (CDB.CDB01PC.Seikak[wkID] == 1) {
				cmpData[0] += "性格　：善　" + "\n";
			}
			if (CDB.CDB01PC.Seikak[wkID] == 2) {
				cmpData[0] += "性格　：中立" + "\n";
			}
			if (CDB.CDB01PC.Seikak[wkID] == 3) {
				cmpData[0] += "性格　：悪　" + "\n";
			}
			cmpData[0] += ("種族　：" + UDB.UDB01Szk.KName[iShz] + "　　　　　　　　　　　　").Substring(0,12);
			cmpData[0] += "クラス：" + UDB.UDB02Class.KName[iCla] + "\n";
			charData = CKansu.HaveItem2(wkDataX,2).Split(new char[]{',' });
			// A one-character item count gets an extra half-width space so the money field starts
			// in the same column as for a two-character count. Longer counts get no "個" suffix.
			if (charData[0].Length == 1) {
				charData[0] = charData[0] + "個 　　　　　　";
			}
			if (charData[0].Length == 2) {
				charData[0] = charData[0] + "個　　　　　　";
			}
			// Money is trimmed here, whereas mode 1 shows field 2 as returned.
			cmpData[0] += "所持品：" + charData[0] + "所持金：" + charData[2].Trim() + "\n" + "\n";
			cmpData[0] += "───────────────────────";
			GameObject.Find("SukAc01").guiText.text = cmpData[0];
		}
		if (optSW == 3) {
			// Fields of the returned list: 0 is the marker row, 1 is the previous member's ID and
			// 2 the next member's ID. The IDs go through `short.Parse`, so they must be numeric.
			string[] wkMember = SoukoPartyMembers().Split(new char[]{',' });
			GameObject.Find("ItiPage").guiText.text = wkMember[0];
			// Card 0 shows the current member, card 1 the previous occupied slot and card 2 the
			// next one. In a party with one member, all three cards show the same character.
			for (short i=0; i<3; i++) {
				// Cleared per card because the lines below append to it.
				cmpData[1] = string.Empty;
				if (i == 0) {
					wkDataX = TsyRnkPCID;
				}
				if (i == 1) {
					wkDataX = short.Parse(wkMember[1]);
				}
				if (i == 2) {
					wkDataX = short.Parse(wkMember[2]);
				}
				charData = CKansu.HaveItem2(wkDataX,2).Split(new char[]{',' });
				wkID = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkDataX);
				iShz = (short)System.Array.IndexOf(UDB.UDB01Szk.ID, (int)CDB.CDB01PC.SzkCD[wkID]);
				iCla = (short)System.Array.IndexOf(UDB.UDB02Class.ID, (int)CDB.CDB01PC.ClsCD[wkID]);
				cmpData[1] += CDB.CDB01PC.Name[wkID] + "　" + CKansu.PcSzkClsStr(wkDataX,0) + "\n";
				cmpData[1] += "所持品:" + charData[0] + "個　　所持金:" + charData[2].Trim();
				//
				if (i == 0) {
					GameObject.Find("I000b").guiText.text = cmpData[1];
				}
				if (i == 1) {
					GameObject.Find("I0bBf").guiText.text = cmpData[1];
				}
				if (i == 2) {
					GameObject.Find("I0bAt").guiText.text = cmpData[1];
				}
			}
		}
		if (optSW == 4) {
			// Finds the UDB05Action row whose `ItemID` matches `wkAreaInt[1]`. `wkActID` links
			// that row to CDB03Action, and `Syubetu` (2 to 5) picks the placeholder wording, the
			// second stat shown and the class codes that get colour 0. With any other `Syubetu`
			// the placeholder stays empty and no second stat is shown.
			short wkAct = (short)System.Array.IndexOf(UDB.UDB05Action.ItemID, UDB.wkArea.wkAreaInt[1]);
			short wkActID = (short)UDB.UDB05Action.ID[wkAct];
			short wkSyu = (short)UDB.UDB05Action.Syubetu[wkAct];
			string wkFuzai = string.Empty;
			if (wkSyu == 2) {
				wkFuzai = "────不在────" + "\n" + "Lv---- ---------" + "\n" + "知力:---　　魔力:---";
			}
			if (wkSyu == 3) {
				wkFuzai = "────不在────" + "\n" + "Lv---- ---------" + "\n" + "知力:---　信仰心:---";
			}
			if (wkSyu == 4) {
				wkFuzai = "────不在────" + "\n" + "Lv---- ---------" + "\n" + "知力:---　精霊力:---";
			}
			if (wkSyu == 5) {
				wkFuzai = "────不在────" + "\n" + "Lv---- ---------" + "\n" + "知力:---　精神力:---";
			}
			GameObject.Find("GJum01").guiText.text = wkFuzai;
			GameObject.Find("GJum02").guiText.text = wkFuzai;
			GameObject.Find("GJum03").guiText.text = wkFuzai;
			GameObject.Find("GJum04").guiText.text = wkFuzai;
			GameObject.Find("GJum05").guiText.text = wkFuzai;
			GameObject.Find("GJum06").guiText.text = wkFuzai;
			// The seventh label always gets fixed text, whatever the party holds.
			GameObject.Find("GJum07").guiText.text = "ひとつ戻る";
			GameObject.Find("GJum01").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum02").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum03").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum04").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum05").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum06").guiText.material.color = (Color)KDB.Iro[4];
			//
			for (short i=0; i<6; i++) {
				if (i == 0) {
					wkDataX = CDB.CDB05Syozoku.PC01[wkptLast];
				}
				if (i == 1) {
					wkDataX = CDB.CDB05Syozoku.PC02[wkptLast];
				}
				if (i == 2) {
					wkDataX = CDB.CDB05Syozoku.PC03[wkptLast];
				}
				if (i == 3) {
					wkDataX = CDB.CDB05Syozoku.PC04[wkptLast];
				}
				if (i == 4) {
					wkDataX = CDB.CDB05Syozoku.PC05[wkptLast];
				}
				if (i == 5) {
					wkDataX = CDB.CDB05Syozoku.PC06[wkptLast];
				}
				if (wkDataX > 0) {
					wkID = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkDataX);
					// Name column is ten characters here, one more than in mode 1, and is followed
					// by a newline.
					cmpData[0] = (CDB.CDB01PC.Name[wkID] + "　　　　　　　　　　　").Substring(0,10) + "\n";
					cmpData[1] = CKansu.PcSzkClsStr(wkDataX,1) + "\n";
					//
					short wkLearned = 0;
					// If the action has no CDB03Action row, `wkLearned` stays 0 and the member is
					// shown with stats as not having it.
					short wkActIdx = (short)System.Array.IndexOf(CDB.CDB03Action.ActID, wkActID);
					if (wkActIdx >= 0) {
						// The column is picked by the member's ID, not the slot number: ID 7 reads
						// `PC07` in whichever slot it sits. IDs outside 1 to 40 match no case and
						// count as not learned.
						switch (wkDataX) {
						case 1:
							if (CDB.CDB03Action.PC01[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 2:
							if (CDB.CDB03Action.PC02[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 3:
							if (CDB.CDB03Action.PC03[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 4:
							if (CDB.CDB03Action.PC04[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 5:
							if (CDB.CDB03Action.PC05[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 6:
							if (CDB.CDB03Action.PC06[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 7:
							if (CDB.CDB03Action.PC07[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 8:
							if (CDB.CDB03Action.PC08[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 9:
							if (CDB.CDB03Action.PC09[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 10:
							if (CDB.CDB03Action.PC10[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 11:
							if (CDB.CDB03Action.PC11[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 12:
							if (CDB.CDB03Action.PC12[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 13:
							if (CDB.CDB03Action.PC13[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 14:
							if (CDB.CDB03Action.PC14[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 15:
							if (CDB.CDB03Action.PC15[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 16:
							if (CDB.CDB03Action.PC16[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 17:
							if (CDB.CDB03Action.PC17[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 18:
							if (CDB.CDB03Action.PC18[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 19:
							if (CDB.CDB03Action.PC19[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 20:
							if (CDB.CDB03Action.PC20[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 21:
							if (CDB.CDB03Action.PC21[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 22:
							if (CDB.CDB03Action.PC22[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 23:
							if (CDB.CDB03Action.PC23[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 24:
							if (CDB.CDB03Action.PC24[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 25:
							if (CDB.CDB03Action.PC25[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 26:
							if (CDB.CDB03Action.PC26[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 27:
							if (CDB.CDB03Action.PC27[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 28:
							if (CDB.CDB03Action.PC28[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 29:
							if (CDB.CDB03Action.PC29[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 30:
							if (CDB.CDB03Action.PC30[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 31:
							if (CDB.CDB03Action.PC31[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 32:
							if (CDB.CDB03Action.PC32[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 33:
							if (CDB.CDB03Action.PC33[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 34:
							if (CDB.CDB03Action.PC34[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 35:
							if (CDB.CDB03Action.PC35[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 36:
							if (CDB.CDB03Action.PC36[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 37:
							if (CDB.CDB03Action.PC37[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 38:
							if (CDB.CDB03Action.PC38[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 39:
							if (CDB.CDB03Action.PC39[wkActIdx] != 0) { wkLearned = 1; }
							break;
						case 40:
							if (CDB.CDB03Action.PC40[wkActIdx] != 0) { wkLearned = 1; }
							break;
						}
					}
					//
					if (wkLearned == 1) {
						cmpData[1] += "＊＊＊修得済み＊＊＊";
					} else {
						// Stats are padded to three digits like the level in mode 2. A value of
						// 1000 or more, or below 0, appends nothing.
						if (CDB.CDB01PC.Int[wkID] >=0 && CDB.CDB01PC.Int[wkID] <=9 ) {
							cmpData[1] += "知力:" + CDB.CDB01PC.Int[wkID] + "   ";
						}
						if (CDB.CDB01PC.Int[wkID] >=10 && CDB.CDB01PC.Int[wkID] <=99 ) {
							cmpData[1] += "知力:" + CDB.CDB01PC.Int[wkID] + "  ";
						}
						if (CDB.CDB01PC.Int[wkID] >=100 && CDB.CDB01PC.Int[wkID] <=999 ) {
							cmpData[1] += "知力:" + CDB.CDB01PC.Int[wkID] + " ";
						}
						// Only the stat matching `wkSyu` follows the `Int` field.
						if (wkSyu == 2) {
							if (CDB.CDB01PC.Map[wkID] >=0 && CDB.CDB01PC.Map[wkID] <=9 ) {
								cmpData[1] += "　　魔力:" + CDB.CDB01PC.Map[wkID] + "   ";
							}
							if (CDB.CDB01PC.Map[wkID] >=10 && CDB.CDB01PC.Map[wkID] <=99 ) {
								cmpData[1] += "　　魔力:" + CDB.CDB01PC.Map[wkID] + "  ";
							}
							if (CDB.CDB01PC.Map[wkID] >=100 && CDB.CDB01PC.Map[wkID] <=999 ) {
								cmpData[1] += "　　魔力:" + CDB.CDB01PC.Map[wkID] + " ";
							}
						}
						if (wkSyu == 3) {
							if (CDB.CDB01PC.Fai[wkID] >=0 && CDB.CDB01PC.Fai[wkID] <=9 ) {
								cmpData[1] += "　信仰心:" + CDB.CDB01PC.Fai[wkID] + "   ";
							}
							if (CDB.CDB01PC.Fai[wkID] >=10 && CDB.CDB01PC.Fai[wkID] <=99 ) {
								cmpData[1] += "　信仰心:" + CDB.CDB01PC.Fai[wkID] + "  ";
							}
							if (CDB.CDB01PC.Fai[wkID] >=100 && CDB.CDB01PC.Fai[wkID] <=999 ) {
								cmpData[1] += "　信仰心:" + CDB.CDB01PC.Fai[wkID] + " ";
							}
						}
						if (wkSyu == 4) {
							if (CDB.CDB01PC.Spp[wkID] >=0 && CDB.CDB01PC.Spp[wkID] <=9 ) {
								cmpData[1] += "　精霊力:" + CDB.CDB01PC.Spp[wkID] + "   ";
							}
							if (CDB.CDB01PC.Spp[wkID] >=10 && CDB.CDB01PC.Spp[wkID] <=99 ) {
								cmpData[1] += "　精霊力:" + CDB.CDB01PC.Spp[wkID] + "  ";
							}
							if (CDB.CDB01PC.Spp[wkID] >=100 && CDB.CDB01PC.Spp[wkID] <=999 ) {
								cmpData[1] += "　精霊力:" + CDB.CDB01PC.Spp[wkID] + " ";
							}
						}
						if (wkSyu == 5) {
							if (CDB.CDB01PC.Men[wkID] >=0 && CDB.CDB01PC.Men[wkID] <=9 ) {
								cmpData[1] += "　精神力:" + CDB.CDB01PC.Men[wkID] + "   ";
							}
							if (CDB.CDB01PC.Men[wkID] >=10 && CDB.CDB01PC.Men[wkID] <=99 ) {
								cmpData[1] += "　精神力:" + CDB.CDB01PC.Men[wkID] + "  ";
							}
							if (CDB.CDB01PC.Men[wkID] >=100 && CDB.CDB01PC.Men[wkID] <=999 ) {
								cmpData[1] += "　精神力:" + CDB.CDB01PC.Men[wkID] + " ";
							}
						}
					}
					//
					short wkColor = 4;
					if (wkSyu == 2 && CDB.CDB01PC.ClsCD[wkID] == 2) {
						wkColor = 0;
					}
					if (wkSyu == 2 && CDB.CDB01PC.ClsCD[wkID] == 8) {
						wkColor = 0;
					}
					if (wkSyu == 2 && CDB.CDB01PC.ClsCD[wkID] == 9) {
						wkColor = 0;
					}
					if (wkSyu == 2 && CDB.CDB01PC.ClsCD[wkID] == 10) {
						wkColor = 0;
					}
					if (wkSyu == 3 && CDB.CDB01PC.ClsCD[wkID] == 3) {
						wkColor = 0;
					}
					if (wkSyu == 3 && CDB.CDB01PC.ClsCD[wkID] == 8) {
						wkColor = 0;
					}
					if (wkSyu == 3 && CDB.CDB01PC.ClsCD[wkID] == 11) {
						wkColor = 0;
					}
					if (wkSyu == 4 && CDB.CDB01PC.ClsCD[wkID] == 4) {
						wkColor = 0;
					}
					if (wkSyu == 4 && CDB.CDB01PC.ClsCD[wkID] == 9) {
						wkColor = 0;
					}
					if (wkSyu == 4 && CDB.CDB01PC.ClsCD[wkID] == 12) {
						wkColor = 0;
					}
					if (wkSyu == 5 && CDB.CDB01PC.ClsCD[wkID] == 7) {
						wkColor = 0;
					}
					if (wkSyu == 5 && CDB.CDB01PC.ClsCD[wkID] == 13) {
						wkColor = 0;
					}
					// Having the action overrides the class match, so such a slot is always drawn
					// in colour 4.
					if (wkLearned == 1) {
						wkColor = 4;
					}
					//
					if (i == 0) {
						GameObject.Find("GJum01").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("GJum01").guiText.material.color = (Color)KDB.Iro[wkColor];
					}
					if (i == 1) {
						GameObject.Find("GJum02").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("GJum02").guiText.material.color = (Color)KDB.Iro[wkColor];
					}
					if (i == 2) {
						GameObject.Find("GJum03").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("GJum03").guiText.material.color = (Color)KDB.Iro[wkColor];
					}
					if (i == 3) {
						GameObject.Find("GJum04").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("GJum04").guiText.material.color = (Color)KDB.Iro[wkColor];
					}
					if (i == 4) {
						GameObject.Find("GJum05").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("GJum05").guiText.material.color = (Color)KDB.Iro[wkColor];
					}
					if (i == 5) {
						GameObject.Find("GJum06").guiText.text = cmpData[0] + cmpData[1];
						GameObject.Find("GJum06").guiText.material.color = (Color)KDB.Iro[wkColor];
					}
				}
			}
		}
	}
	/// <summary>
	/// Returns "mark,prevID,nextID,prevSlot,nextSlot" for the party in `SW[3]`, with slots numbered
	/// 1 to 6.
	/// </summary>
	string SoukoPartyMembers(){
		string wkMark = string.Empty;
		short wkptLast = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
		//
		for (short i=0; i<6; i++) {
			short wkDataX = 0;
			if (i == 0) {
				wkDataX = CDB.CDB05Syozoku.PC01[wkptLast];
			}
			if (i == 1) {
				wkDataX = CDB.CDB05Syozoku.PC02[wkptLast];
			}
			if (i == 2) {
				wkDataX = CDB.CDB05Syozoku.PC03[wkptLast];
			}
			if (i == 3) {
				wkDataX = CDB.CDB05Syozoku.PC04[wkptLast];
			}
			if (i == 4) {
				wkDataX = CDB.CDB05Syozoku.PC05[wkptLast];
			}
			if (i == 5) {
				wkDataX = CDB.CDB05Syozoku.PC06[wkptLast];
			}
			if (wkDataX == 0) {
				wkMark = "　" + wkMark;
			} else if (wkDataX != TsyRnkPCID) {
				wkMark += "□";
			} else if (wkDataX == TsyRnkPCID) {
				wkMark += "■";
			}
		}
		//
		short wkPrevID = 0;
		short wkPrev = TsyRnkPC;
		while (true) {
			wkPrev--;
			if (wkPrev < 1) {
				wkPrev = 6;
			}
			if (wkPrev == 1) {
				wkPrevID = CDB.CDB05Syozoku.PC01[wkptLast];
			}
			if (wkPrev == 2) {
				wkPrevID = CDB.CDB05Syozoku.PC02[wkptLast];
			}
			if (wkPrev == 3) {
				wkPrevID = CDB.CDB05Syozoku.PC03[wkptLast];
			}
			if (wkPrev == 4) {
				wkPrevID = CDB.CDB05Syozoku.PC04[wkptLast];
			}
			if (wkPrev == 5) {
				wkPrevID = CDB.CDB05Syozoku.PC05[wkptLast];
			}
			if (wkPrev == 6) {
				wkPrevID = CDB.CDB05Syozoku.PC06[wkptLast];
			}
			if (wkPrevID != 0) {
				break;
			}
		}
		//
		short wkNextID = 0;
		// Same search forward, wrapping 6 to 1. From slot 6 it checks slot 1 first.
		short wkNext = TsyRnkPC;
		while (true) {
			wkNext++;
			if (wkNext > 6) {
				wkNext = 1;
			}
			if (wkNext == 1) {
				wkNextID = CDB.CDB05Syozoku.PC01[wkptLast];
			}
			if (wkNext == 2) {
				wkNextID = CDB.CDB05Syozoku.PC02[wkptLast];
			}
			if (wkNext == 3) {
				wkNextID = CDB.CDB05Syozoku.PC03[wkptLast];
			}
			if (wkNext == 4) {
				wkNextID = CDB.CDB05Syozoku.PC04[wkptLast];
			}
			if (wkNext == 5) {
				wkNextID = CDB.CDB05Syozoku.PC05[wkptLast];
			}
			if (wkNext == 6) {
				wkNextID = CDB.CDB05Syozoku.PC06[wkptLast];
			}
			if (wkNextID != 0) {
				break;
			}
		}
		// Slot numbers are returned too, after the IDs.
		return wkMark + "," + wkPrevID + "," + wkNextID + "," + wkPrev + "," + wkNext;
	}
}
