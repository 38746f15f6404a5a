/*
 * Handles one spell cast outside battle. MgcInCampMain parses the comma-separated request, opens
 * the result window, and then either pays the MP or, when cast from an item, rolls for item
 * breakage. It then picks one effect branch by spell ID or target kind. Party-wide effects go
 * through PartyMembers and then MgcKouka for each adventurer, while town return and the floor
 * checks share PartyIx on the current party ID. Every path writes its text into ErrText and leaves
 * wkAreaInt[2] set for the caller.
 */
using UnityEngine;
using System;

// PC ステータス画面（PcStatus01）の Script_Magic：キャンプ・町で呪文を唱える。
// 呼び出し元 CStatus.Update.cs が結果を読む：wkAreaInt[2] 0 成功、1 結果表示のみ（失敗・唱えられない）。
public class CMagic : MonoBehaviour {

	Vector2 MgcMsg = new Vector2(480f, 420f);

	// アクションIDごとの効果（UDB05Action に効果の列が無いので、ここで決める）
	// 183 町へ帰還、82・184 迷宮へ、81・189 道具を調べる、101 呪いを解く（呼び出し元が名指しするもの）
	static readonly short[] SoseiID  = { 99, 100 };			// 蘇生・復活（死亡を解く）
	static readonly short[] TiryoID  = { 161 };				// 水の癒し（昏睡・猛毒・麻痺も解く）

	string MP00Msg = "　　＊ＭＰが足りません＊　　";
	string FailMsg = "　＊呪文は失敗しました＊　";
	string NoneMsg = "　＊効果がありませんでした＊　";

	//************************************************
	//	キャンプ内魔法メイン
	//	"使用者ID,呪文ID,モード1,モード2,モード3,区分,対象PC"（区分 9 は道具から：モード1 道具ID、モード2 位置）
	//************************************************
	private void MgcInCampMain(string optStr) {
		// Field 4 (mode 3) is never read. The IDs are looked up once here and reused below.
		string[] wArg = optStr.Split(',');
		short wInPC  = short.Parse(wArg[0]);
		short wMgcID = short.Parse(wArg[1]);
		short wMode1 = short.Parse(wArg[2]);
		short wMode2 = short.Parse(wArg[3]);
		short wKbn   = short.Parse(wArg[5]);
		short wTaPC  = short.Parse(wArg[6]);
		short wPCIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, wInPC);
		short wMgcIdx = (short)Array.IndexOf(UDB.UDB05Action.ID, (int)wMgcID);
		short wMgcMP = (short)UDB.UDB05Action.UseMP[wMgcIdx];
		short wTaiKBN = (short)UDB.UDB05Action.TaiKBN[wMgcIdx];
		string wStr = string.Empty;
		string wStrE = string.Empty;

		// Success is assumed until a branch sets this to 1.
		UDB.wkArea.wkAreaInt[2] = 0;
		// 結果の窓
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), MgcMsg);
		GameObject.Find("ErrText").guiText.alignment = TextAlignment.Center;
		GameObject.Find("ErrCamera").camera.enabled = true;
		GameObject.Find("ErrCube").transform.position = new Vector3(0, 65, 120);
		GameObject.Find("MgcResultWk").transform.position = new Vector3(0, 65, 115);
		GameObject.Find("ErrPoint").transform.position = new Vector3(0, -20, 110);

		// ＭＰ（道具から唱えるときは使わない）
		if (wKbn != 9) {
			short wNowMP = CDB.CDB01PC.NowMP[wPCIdx];
			// The check happens before any MP is spent, so a caster who is short loses nothing.
			if (wMgcMP > wNowMP) {
				GameObject.Find("ErrText").guiText.text = MP00Msg;
				UDB.wkArea.wkAreaInt[2] = 1;
				return;
			}
			CDB.CDB01PC.NowMP[wPCIdx] = (short)(wNowMP - wMgcMP);
			CDBSort.CDB03UpdateUse(wInPC, wMgcID);
			wStrE = '\n' + "" + '\n' + CDB.CDB01PC.Name[wPCIdx] + "　ＭＰ：" + wNowMP + " → " + CDB.CDB01PC.NowMP[wPCIdx] + "／" + CDB.CDB01PC.MaxMP[wPCIdx];
			// 仮修得の呪文は３割失敗する（ＭＰは使う）
			if (CKansu.UseMagicCheck(wInPC, wMgcID) == 2 && CRan.CreRan(1, 100) <= 30) {
				GameObject.Find("ErrText").guiText.text = FailMsg + wStrE;
				UDB.wkArea.wkAreaInt[2] = 1;
				return;
			}
		}
		if (wKbn == 9) {
			// Breakage is rolled before the effect, so the spell still works even if the item
			// breaks.
			ItemHason(wInPC, wMode1, wMode2);
		}

		string wName = CKansu2.MagicNameStr(wMgcID);
		short wFloor = PartyFloor();

		// 町へ帰還
		if (wMgcID == 183) {
			// A floor of 0, or no current party, counts as already being in town.
			if (wFloor <= 0) {
				wStr = NoneMsg;
				UDB.wkArea.wkAreaInt[2] = 1;
			} else {
				PartyToTown();
				wStr = "＊" + wName + "＊" + '\n' + '\n' + "パーティは町へ戻ります";
			}
		}
		// 迷宮へ
		else if (wMgcID == 82 || wMgcID == 184) {
			if (wFloor <= 0) {
				wStr = NoneMsg;
				UDB.wkArea.wkAreaInt[2] = 1;
			} else {
				// This branch sets only the message, and the party's floor is not changed here.
				wStr = "＊" + wName + "＊" + '\n' + '\n' + "パーティは迷宮へ向かいます";
			}
		}
		// 道具を調べる・呪いを解く（対象の道具：wkAreaStr[1] "所持者,位置,呪文ID"）
		else if (wMgcID == 81 || wMgcID == 189 || wMgcID == 101) {
			string[] wIt = UDB.wkArea.wkAreaStr[1].Split(',');
			short wOwner = short.Parse(wIt[0]);
			short wPos = short.Parse(wIt[1]);
			short wRow = ItemRow(wOwner, wPos);
			// -1 means no item sits at the given owner and slot, so there is nothing to act on.
			if (wRow < 0) {
				wStr = NoneMsg;
				UDB.wkArea.wkAreaInt[2] = 1;
			} else if (wMgcID == 101) {
				// 呪縛された装備を外す
				if (CDB.CDB02SyojiItem.Soubi[wRow] >= 1 && Jubaku(CDB.CDB02SyojiItem.ItemID[wRow]) > 0) {
					// Only an equipped item whose Jubaku value is above 0 is unequipped, and the
					// item stays in the inventory.
					CDB.CDB02SyojiItem.Soubi[wRow] = 0;
					wStr = "＊" + wName + "＊" + '\n' + '\n' + "呪いが解けました";
				} else {
					wStr = NoneMsg;
					UDB.wkArea.wkAreaInt[2] = 1;
				}
			} else {
				// Sets the Siki flag and shows the item's listing text without its first
				// character.
				CDB.CDB02SyojiItem.Siki[wRow] = 1;
				wStr = "＊" + wName + "＊" + '\n' + '\n' + CKansu.HaveItem0(wOwner, wPos).Substring(1).Trim();
			}
		}
		// 地図を見る
		else if (wTaiKBN == 8) {
			if (wKbn == 9) {
				UDB.Matagi.ID = 56;
			} else {
				// A cast spell maps to 53, 54 or 55 by its rank among map spells, while any
				// item-cast map uses 56. The value is left in UDB.Matagi with PcStatus01 as
				// SceneName.
				UDB.Matagi.ID = 53 + MapMgcNo(wMgcID);
			}
			UDB.Matagi.SceneName = "PcStatus01";
			wStr = "＊" + wName + "＊" + '\n' + '\n' + "地図を広げます";
		}
		// 味方へ：蘇生・治療・回復（対象 0 はパーティ全員）
		else {
			short[] wTarget = new short[6];
			if (wTaPC > 0) {
				wTarget[0] = wTaPC;
			} else {
				// Target 0 takes all six slots of the current party. Empty slots hold 0 and are
				// skipped below.
				wTarget = PartyMembers();
			}
			string wRes = string.Empty;
			for (short i = 0; i < 6; i++) {
				short tx = (short)Array.IndexOf(CDB.CDB01PC.ID, wTarget[i]);
				// Empty slots and IDs not found in CDB01PC are skipped.
				if (wTarget[i] <= 0 || tx < 0) continue;
				string r = MgcKouka(wMgcID, tx);
				// Each adventurer who was changed adds one line, and unaffected adventurers add
				// nothing.
				if (r != string.Empty) wRes += r + '\n';
			}
			if (wRes == string.Empty) {
				wStr = NoneMsg;
			} else {
				wStr = "＊" + wName + "＊" + '\n' + '\n' + wRes.TrimEnd('\n');
			}
		}
		GameObject.Find("SEPlayer").SendMessage("SE05Play");
		GameObject.Find("ErrText").guiText.text = wStr + wStrE;
		// Auto-save runs only on this final path, because the early MP and failure returns skip
		// it.
		if (KDB.SaveAuto == 1) {
			CPositionSet.ManualSaveSort("1,2,3");
		}
	}

	// 一人への効果。効果が無ければ空文字
	private string MgcKouka(short wMgcID, short tx) {
		string wNm = CDB.CDB01PC.Name[tx];
		// 灰化・消失は呪文では戻らない
		if (CDB.CDB01PC.Jty08[tx] >= 1 || CDB.CDB01PC.Jty09[tx] >= 1) return string.Empty;
		if (Array.IndexOf(SoseiID, wMgcID) >= 0) {
			// Revival works only on the dead (Jty07) and leaves them at 1 HP.
			if (CDB.CDB01PC.Jty07[tx] <= 0) return string.Empty;
			CDB.CDB01PC.Jty07[tx] = 0;
			CDB.CDB01PC.NowHP[tx] = 1;
			return wNm + "は生き返った";
		}
		// Other spells skip anyone with Jty07 or Jty06 set.
		if (CDB.CDB01PC.Jty07[tx] >= 1 || CDB.CDB01PC.Jty06[tx] >= 1) return string.Empty;
		if (Array.IndexOf(TiryoID, wMgcID) >= 0) {
			// The cure spell heals no HP. If none of Jty01, Jty04 or Jty05 is set, it reports
			// nothing.
			if (CDB.CDB01PC.Jty01[tx] <= 0 && CDB.CDB01PC.Jty04[tx] <= 0 && CDB.CDB01PC.Jty05[tx] <= 0) return string.Empty;
			CDB.CDB01PC.Jty01[tx] = 0;
			CDB.CDB01PC.Jty04[tx] = 0;
			CDB.CDB01PC.Jty05[tx] = 0;
			return wNm + "の状態が治った";
		}
		// 回復：２Ｄ８＋使用ＭＰ
		short wMax = CDB.CDB01PC.MaxHP[tx];
		short wNow = CDB.CDB01PC.NowHP[tx];
		if (wNow >= wMax) return string.Empty;
		int ax = Array.IndexOf(UDB.UDB05Action.ID, (int)wMgcID);
		// Example: UseMP 5 and a 2D8 roll of 9 heal 14 points, capped at MaxHP.
		int wHeal = CRan.CreDice(2, 8) + UDB.UDB05Action.UseMP[ax];
		CDB.CDB01PC.NowHP[tx] = (short)Math.Min(wMax, wNow + wHeal);
		return wNm + "　ＨＰ：" + wNow + " → " + CDB.CDB01PC.NowHP[tx] + "／" + wMax;
	}

	// 地図の呪文の何番目か（53～55）
	private short MapMgcNo(short wMgcID) {
		short n = 0;
		for (short i = 0; i < UDB.UDB05Action.ID.Length; i++) {
			// Counts map-type actions whose ID is lower than this one. For example, with map
			// spells 40, 60 and 90, spell 90 gives 2, and anything past the third is clamped to 2.
			if (UDB.UDB05Action.TaiKBN[i] == 8 && UDB.UDB05Action.ID[i] < wMgcID) n++;
		}
		if (n > 2) n = 2;
		return n;
	}

	// 道具から唱えたとき、破損率で道具が壊れる
	private void ItemHason(short pcID, short itemID, short pos) {
		short wHson = 0;
		// The ID's thousands band picks the table: 2000s weapons, 3000s armour, 6000s items. Any
		// other ID keeps 0 and never breaks. A rate of 10 breaks on rolls 1 to 10 out of 100.
		if (itemID >= 2000 && itemID <= 2999) wHson = UDB.UDB06Buki.ActHson[Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID)];
		if (itemID >= 3000 && itemID <= 3999) wHson = UDB.UDB07Bougu.ActHson[Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID)];
		if (itemID >= 6000 && itemID <= 6999) wHson = UDB.UDB10Item.ActHson[Array.IndexOf(UDB.UDB10Item.ID, (int)itemID)];
		if (wHson > 0 && CRan.CreRan(1, 100) <= wHson) {
			CDBSort.CDB02DeleteKobetu(pcID, pos);
		}
	}

	// 所持品の行（所持者と位置から）
	private short ItemRow(short pcID, short pos) {
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			// Returns the first row with this owner and slot that still holds an item, or -1
			// otherwise.
			if (CDB.CDB02SyojiItem.ID[i] == pcID && CDB.CDB02SyojiItem.Pos[i] == pos && CDB.CDB02SyojiItem.ItemID[i] > 0) return i;
		}
		return -1;
	}

	// 武器・防具の呪縛
	private short Jubaku(short itemID) {
		if (itemID >= 2000 && itemID <= 2999) return UDB.UDB06Buki.Jubaku[Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID)];
		if (itemID >= 3000 && itemID <= 3999) return UDB.UDB07Bougu.Jubaku[Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID)];
		// Items outside the weapon and armour bands count as not cursed.
		return 0;
	}

	// 今のパーティ（CDB50ETC.SW[3]）
	private short PartyIx() {
		return (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
	}

	private short PartyFloor() {
		short px = PartyIx();
		// No current party reads as floor 0, so the town and dungeon spells report no effect.
		if (px < 0) return 0;
		return CDB.CDB05Syozoku.FloorID[px];
	}

	private short[] PartyMembers() {
		short px = PartyIx();
		short[] wMem = new short[6];
		// With no current party, all six slots stay 0.
		if (px < 0) return wMem;
		wMem[0] = CDB.CDB05Syozoku.PC01[px];
		wMem[1] = CDB.CDB05Syozoku.PC02[px];
		wMem[2] = CDB.CDB05Syozoku.PC03[px];
		wMem[3] = CDB.CDB05Syozoku.PC04[px];
		wMem[4] = CDB.CDB05Syozoku.PC05[px];
		wMem[5] = CDB.CDB05Syozoku.PC06[px];
		return wMem;
	}

	// 町へ：パーティの階を 0 に
	private void PartyToTown() {
		short px = PartyIx();
		// px is not checked here. The only caller reaches this after PartyFloor found a floor
		// above 0, which needs px ≥ 0.
		CDB.CDB05Syozoku.FloorID[px] = 0;
	}
}
