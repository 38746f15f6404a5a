/*
 * Static helpers that read the game's tables, where each field is a separate array and a row is
 * the same index in every array, and turn them into comma-separated lists, display strings and
 * summed modifiers for the screens. Two routines change state instead: OneDayProc advances days
 * and restocks, and SyukinHaibun pools or splits gold. A row is found with Array.IndexOf on an ID
 * column, and that index is then used on every sibling column of the same table, so the columns of
 * one table must stay aligned. Per-adventurer columns are reached by reflection through PcColumn.
 * The party being operated is read from CDB50ETC.SW[3]. Lists add a comma only after the first
 * element, so an empty result is string.Empty.
 */
using System;
using System.Collections.Generic;

// 共通関数：一覧・所持品・補正値・日付など、各画面が使う文字列と計算をまとめたもの。
// 一覧はカンマ区切りの文字列で返し、空のときは string.Empty を返す（null は返さない）。
public static class CKansu
{
	// 状態異常の表示名（Jty01～Jty09 の順）
	static readonly string[] JtyName = { "昏睡", "呪封", "恐怖", "猛毒", "麻痺", "石化", "死亡", "灰化", "消失" };
	// 月相（CDB50ETC.SW[4] の暦 0～350 を50日ずつ）
	static readonly string[] Gessou = { "新月", "三日月", "上弦", "満月", "寝待月", "下弦", "晦" };

	/****************************************************************************/
	//	共通の下請け
	/****************************************************************************/
	// 冒険者の配列位置（無ければ -1）
	internal static short PcIx(short pcID)
	{
		// IDs of 0 or below are treated as empty slots and never matched, so an unused row with ID
		// 0 can never be returned.
		if (pcID <= 0) return -1;
		// Array.IndexOf returns the first matching row, or -1 when none matches; that value is
		// cast to short as is.
		return (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
	}

	// 冒険者ID 1～40 に対応する列（PC01～PC40 / Dp01～Dp40）。範囲外は null
	internal static short[] PcColumn(Type table, string head, short pcID)
	{
		// Only IDs 1 to 40 have columns; ToString("00") pads the ID, so ID 7 looks up the field
		// PC07 (or Dp07).
		if (pcID < 1 || pcID > 40) return null;
		// The column is a public static field of the nested table type; GetValue(null) returns the
		// array reference itself, so writes through the result change the table.
		System.Reflection.FieldInfo fi = table.GetField(head + pcID.ToString("00"));
		if (fi == null) return null;
		return (short[])fi.GetValue(null);
	}

	// アクションの修得フラグ（CDB03Action の冒険者列、未登録は 0）
	internal static short ActFlag(short pcID, short actID)
	{
		short[] col = PcColumn(typeof(CDataBase.CDB03Action), "PC", pcID);
		short ix = (short)Array.IndexOf(CDB.CDB03Action.ActID, actID);
		// Action ID 0 always yields 0, even when a row with ActID 0 exists; otherwise the flag is
		// read from the adventurer's column at the ActID row.
		if (col == null || ix < 0 || actID == 0) return 0;
		return col[ix];
	}

	// パーティの構成員（６枠、空きは 0）
	internal static short[] PtMembers(short ptID)
	{
		// Six slots are always returned, so callers can index 0 to 5 without checks; an unknown or
		// non-positive party gives all zeros.
		short[] mem = new short[6];
		short ix = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, ptID);
		if (ptID <= 0 || ix < 0) return mem;
		// Slot order follows columns PC01 to PC06, and PcListPTSort and PcHPMPStr list members in
		// this order.
		mem[0] = CDB.CDB05Syozoku.PC01[ix];
		mem[1] = CDB.CDB05Syozoku.PC02[ix];
		mem[2] = CDB.CDB05Syozoku.PC03[ix];
		mem[3] = CDB.CDB05Syozoku.PC04[ix];
		mem[4] = CDB.CDB05Syozoku.PC05[ix];
		mem[5] = CDB.CDB05Syozoku.PC06[ix];
		return mem;
	}

	// 所持品DBの行（冒険者ID＋所持位置、無ければ -1）
	internal static short SyojiIx(short pcID, short pos)
	{
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			// The first row whose owner and position both match wins; pcID 0 never matches, so
			// empty rows with owner 0 are skipped.
			if (CDB.CDB02SyojiItem.ID[i] == pcID && pcID != 0 && CDB.CDB02SyojiItem.Pos[i] == pos) return i;
		}
		return -1;
	}

	// アイテムの名称（識別済は確定名 KName、未識別は不確定名 FName）
	internal static string ItemName(short itemID, short siki)
	{
		int ix = -1;
		// Item IDs fall into bands of 1000 that choose the master table: 2000s weapons, 3000s
		// armour, 4000s materials, 5000s spell books, 6000s items. siki 0 picks FName and any
		// other value picks KName; an ID in no band, or missing from its table, gives
		// string.Empty.
		if (itemID >= 2000 && itemID <= 2999) { ix = Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID); if (ix >= 0) return siki == 0 ? UDB.UDB06Buki.FName[ix] : UDB.UDB06Buki.KName[ix]; }
		if (itemID >= 3000 && itemID <= 3999) { ix = Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID); if (ix >= 0) return siki == 0 ? UDB.UDB07Bougu.FName[ix] : UDB.UDB07Bougu.KName[ix]; }
		if (itemID >= 4000 && itemID <= 4999) { ix = Array.IndexOf(UDB.UDB08Sozai.ID, (int)itemID); if (ix >= 0) return siki == 0 ? UDB.UDB08Sozai.FName[ix] : UDB.UDB08Sozai.KName[ix]; }
		if (itemID >= 5000 && itemID <= 5999) { ix = Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)itemID); if (ix >= 0) return siki == 0 ? UDB.UDB09Jumonsyo.FName[ix] : UDB.UDB09Jumonsyo.KName[ix]; }
		if (itemID >= 6000 && itemID <= 6999) { ix = Array.IndexOf(UDB.UDB10Item.ID, (int)itemID); if (ix >= 0) return siki == 0 ? UDB.UDB10Item.FName[ix] : UDB.UDB10Item.KName[ix]; }
		return string.Empty;
	}

	// アイテムの値段
	internal static int ItemKakaku(short itemID)
	{
		int ix = -1;
		// Uses the same band dispatch as ItemName; unknown IDs are priced 0, which HaveItem1 then
		// prints as 0Ｇ.
		if (itemID >= 2000 && itemID <= 2999) { ix = Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID); if (ix >= 0) return UDB.UDB06Buki.Kakaku[ix]; }
		if (itemID >= 3000 && itemID <= 3999) { ix = Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID); if (ix >= 0) return UDB.UDB07Bougu.Kakaku[ix]; }
		if (itemID >= 4000 && itemID <= 4999) { ix = Array.IndexOf(UDB.UDB08Sozai.ID, (int)itemID); if (ix >= 0) return UDB.UDB08Sozai.Kakaku[ix]; }
		if (itemID >= 5000 && itemID <= 5999) { ix = Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)itemID); if (ix >= 0) return UDB.UDB09Jumonsyo.Kakaku[ix]; }
		if (itemID >= 6000 && itemID <= 6999) { ix = Array.IndexOf(UDB.UDB10Item.ID, (int)itemID); if (ix >= 0) return UDB.UDB10Item.Kakaku[ix]; }
		return 0;
	}

	// 表示名：未識別は不確定名、カスタム名は「名前＃」、強化値は「＋n」
	static string DispName(short itemID, short siki, short seiNow, string useName)
	{
		// Unidentified items show only the unidentified base name, hiding both the custom name and
		// the enhancement.
		if (siki == 0) return ItemName(itemID, 0);
		string wName = ItemName(itemID, 1);
		// A non-empty custom name replaces the identified name entirely and gets ＃ appended; with
		// seiNow 3 it becomes "name＃＋3".
		if (useName != null && useName != string.Empty) wName = useName + "＃";
		if (seiNow > 0) wName = wName + "＋" + seiNow;
		// Negative values carry their own minus sign from the integer conversion, so -2 gives
		// "name-2"; zero adds nothing.
		if (seiNow < 0) wName = wName + seiNow;
		return wName;
	}

	// 装備に必要な能力（武器・防具の HtyPow / HtyDex）
	static string HitsuyoStr(short itemID)
	{
		int ix = -1;
		// Only weapons and armour have requirement columns; every other ID, and any weapon or
		// armour ID missing from its table, falls through to the placeholder.
		if (itemID >= 2000 && itemID <= 2999) { ix = Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID); if (ix >= 0) return "必要筋力：" + UDB.UDB06Buki.HtyPow[ix] + "　必要器用：" + UDB.UDB06Buki.HtyDex[ix]; }
		if (itemID >= 3000 && itemID <= 3999) { ix = Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID); if (ix >= 0) return "必要筋力：" + UDB.UDB07Bougu.HtyPow[ix] + "　必要器用：" + UDB.UDB07Bougu.HtyDex[ix]; }
		return "装備：───";
	}

	static string GoldStr(int gp)
	{
		// Right-aligns the amount in 8 characters, so 1500 becomes four spaces, then "1500Ｇ";
		// PadLeft does not cut longer numbers.
		return ("" + gp).PadLeft(8) + "Ｇ";
	}

	/****************************************************************************/
	//	冒険者一覧・パーティ一覧
	/****************************************************************************/
	// 冒険者IDの一覧（CDB01PC の並び順）
	// 0:全員 1:酒場で待機中 2:寺院で預かり中（消失を除く） 3:寺院の捜索先（迷宮に残された、動ける者のいないパーティのメンバー） 4:転職できる（寺院にいる者・迷宮に出ているパーティの者を除く）
	// 5:善のパーティに入れる（待機中の善・中立） 6:悪のパーティに入れる（待機中の中立・悪） 7:パーティ所属中
	public static string PcList(short kind)
	{
		string wList = string.Empty;
		// Rows keep CDB01PC order; rows with an ID of 0 or below are empty and skipped.
		for (short i = 0; i < CDB.CDB01PC.ID.Length; i++) {
			if (CDB.CDB01PC.ID[i] <= 0) continue;
			// SzkSW is read as 0 for waiting, -1 for the temple, and any positive value as the ID
			// of the party the adventurer belongs to.
			short szk = CDB.CDB01PC.SzkSW[i];
			short sei = CDB.CDB01PC.Seikak[i];
			// The ninth status flag excludes an adventurer from kinds 1, 2, 4, 5 and 6, but not
			// from 0, 3 or 7.
			bool lost = CDB.CDB01PC.Jty09[i] > 0;
			bool ok = false;
			if (kind == 0) ok = true;
			if (kind == 1) ok = (szk == 0 && !lost);
			if (kind == 2) ok = (szk == -1 && !lost);
			// Kind 3 takes every member of a party that is in the dungeon with nobody able to act,
			// whatever their own status.
			if (kind == 3) ok = (szk > 0 && Tachiourenai(szk));
			// Kind 4 excludes temple residents and members of a party now in the dungeon;
			// TensyokuKa comes last, so its class scan runs only for those who remain.
			if (kind == 4) ok = (!lost && szk != -1 && !Tansakutyu(szk) && TensyokuKa(i));
			// Seikak 1, 2 and 3 map to G, N and E in PcSzkClsStr, so kind 5 drops Seikak 3 and
			// kind 6 drops Seikak 1.
			if (kind == 5) ok = (szk == 0 && !lost && sei != 3);
			if (kind == 6) ok = (szk == 0 && !lost && sei != 1);
			if (kind == 7) ok = (szk > 0);
			// An unrecognised kind leaves ok false for every row, so the result is empty.
			if (!ok) continue;
			if (wList != string.Empty) wList += ",";
			wList += CDB.CDB01PC.ID[i];
		}
		return wList;
	}

	// 迷宮（FloorID 1以上）にいて、麻痺・石化・死亡・灰化・消失でない者が一人もいないパーティか
	static bool Tachiourenai(short ptID)
	{
		// A party that is not in the dungeon is never counted as stranded.
		if (!Tansakutyu(ptID)) return false;
		// A single member with statuses 5 to 9 all zero makes the party able to act. Empty slots
		// and unknown IDs are skipped, so a party with no valid members counts as stranded.
		foreach (short m in PtMembers(ptID)) {
			short mx = PcIx(m);
			if (mx < 0) continue;
			if (CDB.CDB01PC.Jty05[mx] == 0 && CDB.CDB01PC.Jty06[mx] == 0 && CDB.CDB01PC.Jty07[mx] == 0
				&& CDB.CDB01PC.Jty08[mx] == 0 && CDB.CDB01PC.Jty09[mx] == 0) return false;
		}
		return true;
	}

	// 迷宮（FloorID 1以上）に出ているパーティか
	static bool Tansakutyu(short ptID)
	{
		int p = Array.IndexOf(CDB.CDB05Syozoku.PTID, ptID);
		// ptID > 0 is part of the same test, so party 0 is never in the dungeon, even if a row
		// with PTID 0 has a floor set.
		return ptID > 0 && p >= 0 && CDB.CDB05Syozoku.FloorID[p] >= 1;
	}

	// 今の職業以外に、性格と能力値の条件を満たす職業があるか（CGuild.InsNouryokuClassSW と同じ判定）
	static bool TensyokuKa(short pcIx)
	{
		// Returns at the first class other than the current one whose alignment flag for this
		// adventurer's Seikak is non-zero and whose eleven minimum stats are all met; for example,
		// a Seikak 2 adventurer skips every class with Tyu 0.
		for (short c = 0; c < UDB.UDB02Class.ID.Length; c++) {
			if (UDB.UDB02Class.ID[c] == CDB.CDB01PC.ClsCD[pcIx]) continue;
			short sei = CDB.CDB01PC.Seikak[pcIx];
			// A Seikak outside 1 to 3 passes the alignment test for every class.
			if (sei == 1 && UDB.UDB02Class.Zen[c] == 0) continue;
			if (sei == 2 && UDB.UDB02Class.Tyu[c] == 0) continue;
			if (sei == 3 && UDB.UDB02Class.Aku[c] == 0) continue;
			if (CDB.CDB01PC.Pow[pcIx] >= UDB.UDB02Class.Pow[c] && CDB.CDB01PC.Dex[pcIx] >= UDB.UDB02Class.Dex[c] && CDB.CDB01PC.Qui[pcIx] >= UDB.UDB02Class.Qui[c]
				&& CDB.CDB01PC.Dur[pcIx] >= UDB.UDB02Class.Dur[c] && CDB.CDB01PC.Vit[pcIx] >= UDB.UDB02Class.Vit[c] && CDB.CDB01PC.Int[pcIx] >= UDB.UDB02Class.Int[c]
				&& CDB.CDB01PC.Map[pcIx] >= UDB.UDB02Class.Map[c] && CDB.CDB01PC.Fai[pcIx] >= UDB.UDB02Class.Fai[c] && CDB.CDB01PC.Spp[pcIx] >= UDB.UDB02Class.Spp[c]
				&& CDB.CDB01PC.Men[pcIx] >= UDB.UDB02Class.Men[c] && CDB.CDB01PC.Luc[pcIx] >= UDB.UDB02Class.Luc[c]) return true;
		}
		return false;
	}

	// パーティ所属中の冒険者IDを、パーティ順・並び順（PC01～PC06）で
	public static string PcListPTSort()
	{
		string wList = string.Empty;
		// Parties come in CDB05Syozoku row order and members in slot order; empty slots and IDs
		// missing from CDB01PC are left out.
		for (short i = 0; i < CDB.CDB05Syozoku.PTID.Length; i++) {
			if (CDB.CDB05Syozoku.PTID[i] <= 0) continue;
			short[] mem = PtMembers(CDB.CDB05Syozoku.PTID[i]);
			for (short j = 0; j < 6; j++) {
				if (mem[j] <= 0 || PcIx(mem[j]) < 0) continue;
				if (wList != string.Empty) wList += ",";
				wList += mem[j];
			}
		}
		return wList;
	}

	// パーティIDの一覧　0:全パーティ 1:迷宮に出ているパーティ（FloorID 1以上）
	public static string PTList(short kind)
	{
		string wList = string.Empty;
		for (short i = 0; i < CDB.CDB05Syozoku.PTID.Length; i++) {
			if (CDB.CDB05Syozoku.PTID[i] <= 0) continue;
			// kind 1 keeps only parties with FloorID 1 or more; any other kind behaves like 0.
			if (kind == 1 && CDB.CDB05Syozoku.FloorID[i] < 1) continue;
			if (wList != string.Empty) wList += ",";
			wList += CDB.CDB05Syozoku.PTID[i];
		}
		return wList;
	}

	/****************************************************************************/
	//	所持品
	/****************************************************************************/
	// 所持品の表示名。先頭１文字は装備印（装備中「Ｅ」、それ以外は半角空白）
	// pcID 1以上：冒険者の所持位置 pos、-1：商品（pos＝アイテムID）、-2：倉庫（pos＝倉庫ID sID）
	// 空きの所持位置は " " を返す
	public static string HaveItem0(short pcID, short pos)
	{
		// For shop goods, pos is the item ID itself and the identified name is used; an unknown
		// item yields a single space, the same as an empty slot.
		if (pcID == -1) return " " + ItemName(pos, 1);
		if (pcID == -2) {
			short sx = (short)Array.IndexOf(CDB.CDB12Souko.sID, pos);
			// Storage slots are looked up by storage ID; pos of 0 or below, or an unknown sID,
			// counts as empty.
			if (pos <= 0 || sx < 0) return " ";
			// Stored items never carry an equip mark, so their first character is always a space.
			return " " + DispName(CDB.CDB12Souko.sItID[sx], CDB.CDB12Souko.Siki[sx], CDB.CDB12Souko.SeiNow[sx], CDB.CDB12Souko.UseName[sx]);
		}
		// Any other pcID, including 0, is treated as an adventurer; SyojiIx never matches owner 0,
		// so 0 gives an empty slot.
		short ix = SyojiIx(pcID, pos);
		if (ix < 0) return " ";
		string mark = " ";
		// Only Soubi exactly 1 counts as equipped.
		if (CDB.CDB02SyojiItem.Soubi[ix] == 1) mark = "Ｅ";
		return mark + DispName(CDB.CDB02SyojiItem.ItemID[ix], CDB.CDB02SyojiItem.Siki[ix], CDB.CDB02SyojiItem.SeiNow[ix], CDB.CDB02SyojiItem.UseName[ix]);
	}

	// 所持品の詳細（カンマ区切り９項目）。引数は HaveItem0 と同じ。空きの所持位置は string.Empty
	// [0]アイテムID [1]識別(1済/0未) [2]装備(1中/0無) [3]値段の行 [4]装備に必要な能力の行
	// [5]価格 [6]在庫（商品のみ、品切れは「　　品切れ中　」） [7]名称（識別済は確定名） [8]カスタム名
	public static string HaveItem1(short pcID, short pos)
	{
		short itemID = 0;
		// These defaults are what shop goods keep: identified, not equipped, no custom name.
		short siki = 1;
		short soubi = 0;
		string useName = string.Empty;
		string zaiStr = string.Empty;
		if (pcID == -1) {
			itemID = pos;
			// Materials show the count stored in CDB06Sozai instead of shop stock; a material
			// missing from that table shows 0.
			if (itemID >= 4000 && itemID <= 4999) {
				short zx = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, itemID);
				short kosu = 0;
				if (zx >= 0) kosu = CDB.CDB06Sozai.Kosu[zx];
				zaiStr = "　所持：" + kosu + "個";
			}
			else {
				short zx = (short)Array.IndexOf(CDB.CDB10Zaiko.ItemID, itemID);
				// Other goods are sold out when missing from CDB10Zaiko or when their Zai is 0 or
				// less.
				if (zx < 0 || CDB.CDB10Zaiko.Zai[zx] <= 0) zaiStr = "　　品切れ中　";
				else zaiStr = "　在庫：" + CDB.CDB10Zaiko.Zai[zx] + "個";
			}
		}
		else if (pcID == -2) {
			short sx = (short)Array.IndexOf(CDB.CDB12Souko.sID, pos);
			// Unlike HaveItem0, an empty storage or inventory slot yields string.Empty, so callers
			// can test for emptiness.
			if (pos <= 0 || sx < 0) return string.Empty;
			itemID = CDB.CDB12Souko.sItID[sx];
			siki = CDB.CDB12Souko.Siki[sx];
			useName = CDB.CDB12Souko.UseName[sx];
		}
		else {
			short ix = SyojiIx(pcID, pos);
			if (ix < 0) return string.Empty;
			itemID = CDB.CDB02SyojiItem.ItemID[ix];
			siki = CDB.CDB02SyojiItem.Siki[ix];
			soubi = CDB.CDB02SyojiItem.Soubi[ix];
			useName = CDB.CDB02SyojiItem.UseName[ix];
		}
		// A null custom name becomes string.Empty, so the ninth field is always present.
		if (useName == null) useName = string.Empty;
		int kakaku = ItemKakaku(itemID);
		string wStr = itemID + "," + siki + "," + soubi + ",";
		wStr += "値段：" + kakaku + "Ｇ" + ",";
		wStr += HitsuyoStr(itemID) + ",";
		// The price is padded to 6 characters for column alignment, unlike the unpadded price in
		// field 3.
		wStr += "価格：" + ("" + kakaku).PadLeft(6) + "Ｇ" + ",";
		wStr += zaiStr + ",";
		wStr += ItemName(itemID, siki) + ",";
		wStr += useName;
		return wStr;
	}

	// 冒険者の所持数と所持金　[0]所持品の数 [1]名前 [2]所持金（8桁右寄せ＋Ｇ）
	// mode 3 は一覧用の表示文字列（所持品数と所持金の２行）を返す
	public static string HaveItem2(short pcID, short mode)
	{
		short ix = PcIx(pcID);
		short cnt = 0;
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			// Counts every inventory row owned by pcID, equipped or not; pcID 0 or below counts
			// nothing.
			if (pcID > 0 && CDB.CDB02SyojiItem.ID[i] == pcID) cnt++;
		}
		int gp = 0;
		string name = string.Empty;
		// An unknown adventurer still gets a result, with an empty name and 0 gold.
		if (ix >= 0) { gp = CDB.CDB01PC.GP[ix]; name = CDB.CDB01PC.Name[ix]; }
		// mode 3 joins two lines with a newline; every other mode returns the three
		// comma-separated fields.
		if (mode == 3) return "所持品：" + cnt + "個" + '\n' + "所持金：" + GoldStr(gp);
		return cnt + "," + name + "," + GoldStr(gp);
	}

	// 扉の鍵（扉番号＝鍵のアイテムID）を操作中パーティの誰かが持っているか
	// "1,持ち主の名前,鍵の名前"、持っていなければ "0,,"
	public static string HaveItem4(short keyID)
	{
		// The operated party comes from SW[3]; members are searched in slot order, and the first
		// row holding the key wins.
		short[] mem = PtMembers(CDB.CDB50ETC.SW[3]);
		for (short j = 0; j < 6; j++) {
			if (mem[j] <= 0) continue;
			for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
				if (CDB.CDB02SyojiItem.ID[i] != mem[j] || CDB.CDB02SyojiItem.ItemID[i] != keyID) continue;
				short px = PcIx(mem[j]);
				// The key name uses that row's identification flag, so an unidentified key shows
				// its unidentified name; whether it is equipped does not matter.
				return "1," + CDB.CDB01PC.Name[px] + "," + ItemName(keyID, CDB.CDB02SyojiItem.Siki[i]);
			}
		}
		// Three fields are kept even when nothing is found, so callers can always split into
		// three.
		return "0,,";
	}

	// 倉庫の倉庫ID（sID）一覧　分類 0:全て 1:武器 2:防具 3:呪文書 4:道具･素材
	// 並び 0:預入順（表の並び） 1:分類順（アイテムID順）
	public static string ItemListSouko(short bunrui, short sort)
	{
		// Row indexes are collected first, rather than storage IDs, so the sort can read each
		// row's item ID.
		List<short> rows = new List<short>();
		for (short i = 0; i < CDB.CDB12Souko.sID.Length; i++) {
			if (CDB.CDB12Souko.sID[i] <= 0) continue;
			short it = CDB.CDB12Souko.sItID[i];
			if (bunrui == 1 && (it < 2000 || it > 2999)) continue;
			if (bunrui == 2 && (it < 3000 || it > 3999)) continue;
			if (bunrui == 3 && (it < 5000 || it > 5999)) continue;
			// Category 4 joins materials (4000s) and items (6000s); category 0, or any value
			// outside 1 to 4, keeps every row.
			if (bunrui == 4 && !((it >= 4000 && it <= 4999) || (it >= 6000 && it <= 6999))) continue;
			rows.Add(i);
		}
		if (sort == 1) {
			// 安定な並べ替え（同じアイテムは預入順のまま）
			List<short> sorted = new List<short>();
			// Insertion sort: each row goes after every row whose item ID is not greater, so equal
			// IDs keep deposit order; for example, 3001, 2005, 3001 becomes 2005, then the first
			// 3001, then the second.
			foreach (short r in rows) {
				int at = sorted.Count;
				while (at > 0 && CDB.CDB12Souko.sItID[sorted[at - 1]] > CDB.CDB12Souko.sItID[r]) at--;
				sorted.Insert(at, r);
			}
			rows = sorted;
		}
		string wList = string.Empty;
		foreach (short r in rows) {
			if (wList != string.Empty) wList += ",";
			// The output lists sID values, not row indexes, to be passed to HaveItem0 or HaveItem1
			// with pcID -2.
			wList += CDB.CDB12Souko.sID[r];
		}
		return wList;
	}

	// アイテムの分類　[0]分類名 [1]装備部位
	// 武器は (ID-2000)/50+1 の 1～20、防具は (ID-3000)/50+21 の 21～40 を分類番号とし、
	// 名称は補助名称表の ID 1（分類名）と ID 2（装備部位）から引く。素材は ID 3 の素材分類名。
	public static string ItemBunrui(short itemID)
	{
		if (itemID >= 2000 && itemID <= 2999) {
			// Each 50 IDs form one category number: weapon 2120 gives 120/50 + 1 = 3, and armour
			// 3075 gives 75/50 + 21 = 22.
			short c = (short)((itemID - 2000) / 50 + 1);
			return HojoMeisyo(1, c) + "," + HojoMeisyo(2, c);
		}
		if (itemID >= 3000 && itemID <= 3999) {
			short c = (short)((itemID - 3000) / 50 + 21);
			return HojoMeisyo(1, c) + "," + HojoMeisyo(2, c);
		}
		if (itemID >= 4000 && itemID <= 4999) {
			int ix = Array.IndexOf(UDB.UDB08Sozai.ID, (int)itemID);
			string wName = "───";
			// Materials have no equip slot; their category name comes from their own Bunrui value
			// under table ID 3, and an unknown material keeps the placeholder.
			if (ix >= 0) wName = HojoMeisyo(3, UDB.UDB08Sozai.Bunrui[ix]);
			return wName + ",───";
		}
		if (itemID >= 5000 && itemID <= 5999) {
			int ax = Array.IndexOf(UDB.UDB05Action.ItemID, (int)itemID);
			string wName = "呪文書";
			// Spell books append the name stored under table ID 8 for the linked action's Syubetu;
			// a book linked to no action shows only 呪文書.
			if (ax >= 0) wName = wName + "・" + HojoMeisyo(8, UDB.UDB05Action.Syubetu[ax]);
			return wName + ",───";
		}
		if (itemID >= 6000 && itemID <= 6999) return "道具,───";
		// IDs outside every band, including 0, give placeholders in both fields.
		return "───,───";
	}

	// 補助名称表（ID＋IDa）の名称。無ければ string.Empty
	public static string HojoMeisyo(short id, short ida)
	{
		for (short i = 0; i < UDB.UDB12Hojo.ID.Length; i++) {
			// The first row matching both keys wins; an unknown pair gives string.Empty, so
			// ItemBunrui can output an empty field.
			if (UDB.UDB12Hojo.ID[i] == id && UDB.UDB12Hojo.IDa[i] == ida) return UDB.UDB12Hojo.Name[i];
		}
		return string.Empty;
	}

	/****************************************************************************/
	//	補正値
	/****************************************************************************/
	// 装備品（Soubi 1 の武器 2000番台・防具 3000番台）の補正値、カンマ区切り53項目
	// [0]～[10] 筋力 器用さ 素早さ 耐久 生命 知力 魔力 信仰 精霊 精神 運
	// [11]～[25] 攻撃属性 マナ 炎 氷 風 雷 地 聖 闇 昏睡 沈黙 恐怖 猛毒 麻痺 石化 即死（武器）
	// [26]～[40] 同じ順の抵抗（防具。0変化なし 1無効 2弱い 3強い、重なりは 無効＞強い＞弱い）
	// [41]命中 [42]会心率 [43]必殺率 [44]攻撃回数（最大） [45]打撃力最小 [46]打撃力最大
	// [47]射程（最大） [48]ＨＰ回復 [49]回避 [50]防護 [51]器用さ妨害 [52]素早さ妨害
	public static string ItemHosei(short pcID)
	{
		// All 53 slots start at 0, so an adventurer with nothing equipped gets 53 zeros.
		int[] h = new int[53];
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			// Only rows owned by pcID with Soubi exactly 1 contribute.
			if (pcID <= 0 || CDB.CDB02SyojiItem.ID[i] != pcID || CDB.CDB02SyojiItem.Soubi[i] != 1) continue;
			short it = CDB.CDB02SyojiItem.ItemID[i];
			short[] ad = AdStat(i);
			short[] az = AdZoku(i);
			if (it >= 2000 && it <= 2999) {
				int b = Array.IndexOf(UDB.UDB06Buki.ID, (int)it);
				if (b < 0) continue;
				short[] hs = { UDB.UDB06Buki.HPow[b], UDB.UDB06Buki.HDex[b], UDB.UDB06Buki.HQui[b], UDB.UDB06Buki.HDur[b], UDB.UDB06Buki.HVit[b], UDB.UDB06Buki.HInt[b],
					UDB.UDB06Buki.HMap[b], UDB.UDB06Buki.HFai[b], UDB.UDB06Buki.HSpp[b], UDB.UDB06Buki.HMen[b], UDB.UDB06Buki.HLuc[b] };
				short[] at = { UDB.UDB06Buki.AtMana[b], UDB.UDB06Buki.AtHi[b], UDB.UDB06Buki.AtKori[b], UDB.UDB06Buki.AtKaze[b], UDB.UDB06Buki.AtDen[b], UDB.UDB06Buki.AtTi[b],
					UDB.UDB06Buki.AtSei[b], UDB.UDB06Buki.AtYami[b], UDB.UDB06Buki.AtSuim[b], UDB.UDB06Buki.AtTinm[b], UDB.UDB06Buki.AtKyof[b], UDB.UDB06Buki.AtMoud[b],
					UDB.UDB06Buki.AtMahi[b], UDB.UDB06Buki.AtSeki[b], UDB.UDB06Buki.AtSoku[b] };
				// Stats add the master value plus the per-row addition, summed over every equipped
				// weapon and armour.
				for (short k = 0; k < 11; k++) h[k] += hs[k] + ad[k];
				// Weapon attack attributes fill slots 11 to 25 and are summed, unlike armour
				// resistances, which are merged by priority.
				for (short k = 0; k < 15; k++) h[11 + k] += at[k] + az[k];
				// Accuracy and maximum damage also take the per-row Meityu and Dageki additions;
				// critical rate, kill rate and minimum damage use only master values.
				h[41] += UDB.UDB06Buki.Meityu[b] + CDB.CDB02SyojiItem.Meityu[i];
				h[42] += UDB.UDB06Buki.Kaishin[b];
				h[43] += UDB.UDB06Buki.Hisatu[b];
				// Attack count and range keep the largest value among equipped weapons instead of
				// a sum, so weapons with Kaisu 2 and 3 give 3.
				if (h[44] < UDB.UDB06Buki.Kaisu[b]) h[44] = UDB.UDB06Buki.Kaisu[b];
				h[45] += UDB.UDB06Buki.DmgMin[b];
				h[46] += UDB.UDB06Buki.DmgMax[b] + CDB.CDB02SyojiItem.Dageki[i];
				if (h[47] < UDB.UDB06Buki.Syatei[b]) h[47] = UDB.UDB06Buki.Syatei[b];
				h[48] += UDB.UDB06Buki.HPKaihf[b];
			}
			else if (it >= 3000 && it <= 3999) {
				int b = Array.IndexOf(UDB.UDB07Bougu.ID, (int)it);
				if (b < 0) continue;
				short[] hs = { UDB.UDB07Bougu.HPow[b], UDB.UDB07Bougu.HDex[b], UDB.UDB07Bougu.HQui[b], UDB.UDB07Bougu.HDur[b], UDB.UDB07Bougu.HVit[b], UDB.UDB07Bougu.HInt[b],
					UDB.UDB07Bougu.HMap[b], UDB.UDB07Bougu.HFai[b], UDB.UDB07Bougu.HSpp[b], UDB.UDB07Bougu.HMen[b], UDB.UDB07Bougu.HLuc[b] };
				for (short k = 0; k < 11; k++) h[k] += hs[k] + ad[k];
				// 抵抗は品物の基本値（Re）に所持品の追加値（Ad）を足す（CStatusItem の表示と同じ）
				short[] re = { UDB.UDB07Bougu.ReMana[b], UDB.UDB07Bougu.ReHi[b], UDB.UDB07Bougu.ReKori[b], UDB.UDB07Bougu.ReKaze[b], UDB.UDB07Bougu.ReDen[b], UDB.UDB07Bougu.ReTi[b],
					UDB.UDB07Bougu.ReSei[b], UDB.UDB07Bougu.ReYami[b], UDB.UDB07Bougu.ReSuim[b], UDB.UDB07Bougu.ReTinm[b], UDB.UDB07Bougu.ReKyof[b], UDB.UDB07Bougu.ReMoud[b],
					UDB.UDB07Bougu.ReMahi[b], UDB.UDB07Bougu.ReSeki[b], UDB.UDB07Bougu.ReSoku[b] };
				// Base and addition are summed before merging, so base 1 plus addition 2 gives 3
				// (strong); the merge keeps the higher-priority value, so the order of equipped
				// rows does not change the result.
				for (short k = 0; k < 15; k++) h[26 + k] = TeikouGousei(h[26 + k], re[k] + az[k]);
				h[48] += UDB.UDB07Bougu.HPKaihf[b];
				// Evasion and protection add the master value plus the per-row addition.
				h[49] += UDB.UDB07Bougu.Kaihi[b] + CDB.CDB02SyojiItem.Kaihi[i];
				h[50] += UDB.UDB07Bougu.Bougo[b] + CDB.CDB02SyojiItem.Bougo[i];
			}
			else continue;
			// Rows outside the weapon and armour bands were skipped by the continue above, so
			// hindrance values count only for those two.
			h[51] += CDB.CDB02SyojiItem.DwDex[i];
			h[52] += CDB.CDB02SyojiItem.DwQui[i];
		}
		// The output is the 53 integers in slot order, joined by commas.
		return string.Join(",", Array.ConvertAll(h, v => v.ToString()));
	}

	// 所持品行の能力加算（AdPow～AdLuc）
	static short[] AdStat(short i)
	{
		// The order matches slots 0 to 10 of ItemHosei.
		return new short[] { CDB.CDB02SyojiItem.AdPow[i], CDB.CDB02SyojiItem.AdDex[i], CDB.CDB02SyojiItem.AdQui[i], CDB.CDB02SyojiItem.AdDur[i], CDB.CDB02SyojiItem.AdVit[i],
			CDB.CDB02SyojiItem.AdInt[i], CDB.CDB02SyojiItem.AdMap[i], CDB.CDB02SyojiItem.AdFai[i], CDB.CDB02SyojiItem.AdSpp[i], CDB.CDB02SyojiItem.AdMen[i], CDB.CDB02SyojiItem.AdLuc[i] };
	}

	// 所持品行の属性（AdMana～AdSoku）
	static short[] AdZoku(short i)
	{
		// The order matches the 15 attribute slots, so index k pairs with weapon attack column k
		// and armour resistance column k.
		return new short[] { CDB.CDB02SyojiItem.AdMana[i], CDB.CDB02SyojiItem.AdHono[i], CDB.CDB02SyojiItem.AdKoor[i], CDB.CDB02SyojiItem.AdKaze[i], CDB.CDB02SyojiItem.AdKami[i],
			CDB.CDB02SyojiItem.AdDait[i], CDB.CDB02SyojiItem.AdSeik[i], CDB.CDB02SyojiItem.AdYami[i], CDB.CDB02SyojiItem.AdSuim[i], CDB.CDB02SyojiItem.AdTinm[i],
			CDB.CDB02SyojiItem.AdKyof[i], CDB.CDB02SyojiItem.AdDoku[i], CDB.CDB02SyojiItem.AdMahi[i], CDB.CDB02SyojiItem.AdSeki[i], CDB.CDB02SyojiItem.AdSoku[i] };
	}

	// 抵抗の重ね合わせ：無効(1)＞強い(3)＞弱い(2)＞変化なし(0)
	static int TeikouGousei(int a, int b)
	{
		// Checked from strongest down, so the first match wins; values outside 0 to 3 act as 0.
		if (a == 1 || b == 1) return 1;
		if (a == 3 || b == 3) return 3;
		if (a == 2 || b == 2) return 2;
		return 0;
	}

	// 種族・職業による割る数、カンマ区切り14項目
	// [0]打撃力(筋力) [1]防護(耐久) [2]命中(器用さ) [3]回避(素早さ)
	// [4][5]マナ魔法の発動・抵抗 [6][7]神聖魔法 [8][9]精霊魔法 [10][11]練気術
	// [12]罠の技能への加算 [13]識別への加算
	// 種族表・職業表にこれらの列が無いので、全職業同じ値を使う
	public static string SzkClsHosei(short pcID)
	{
		// pcID is not read; the result is twelve divisors of 4 followed by 0 and 0 for the two
		// additions, 14 fields in all.
		return WaruKazu() + ",0,0";
	}

	// モンスターの割る数（SzkClsHosei の [0]～[11] と同じ並び）
	public static string MonsterHosei(short monsID)
	{
		return WaruKazu();
	}

	/// <summary>
	/// Twelve identical divisors of 4, shared by SzkClsHosei and MonsterHosei.
	/// </summary>
	static string WaruKazu()
	{
		return "4,4,4,4,4,4,4,4,4,4,4,4";
	}

	// 装備した武器の攻撃回数の上限（装備武器の Kaisu の最大、武器なしは上限なしの 99）
	public static short ItemCombo(short pcID)
	{
		short wMax = 0;
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			if (pcID <= 0 || CDB.CDB02SyojiItem.ID[i] != pcID || CDB.CDB02SyojiItem.Soubi[i] != 1) continue;
			// Only equipped rows found in the weapon table count; armour IDs miss the lookup and
			// are skipped.
			int b = Array.IndexOf(UDB.UDB06Buki.ID, (int)CDB.CDB02SyojiItem.ItemID[i]);
			if (b < 0) continue;
			if (wMax < UDB.UDB06Buki.Kaisu[b]) wMax = UDB.UDB06Buki.Kaisu[b];
		}
		// No equipped weapon, or only weapons with Kaisu 0 or less, gives 99.
		if (wMax <= 0) wMax = 99;
		return wMax;
	}

	// 器用さ・素早さ（補正後）による攻撃回数。hand 1:左手 2:右手（両手同じ式）
	public static short SudeCombo(short pcID, short hand, short dex, short qui)
	{
		// One attack plus one per 40 of combined dexterity and quickness, with integer division:
		// dex 35 and qui 50 give 1 + 85/40 = 3. The hand argument is not read.
		short cnt = (short)(1 + (dex + qui) / 40);
		// A negative sum can make the count 0 or less, so it is raised to 1.
		if (cnt < 1) cnt = 1;
		return cnt;
	}

	/****************************************************************************/
	//	冒険者の表示文字列
	/****************************************************************************/
	// 状態（正常／状態異常の名前。重なるときは後の番号＝重いほう、消失が最優先）
	public static string PcJyotaiStr(short pcID)
	{
		short ix = PcIx(pcID);
		// An unknown adventurer reads as normal.
		if (ix < 0) return "正常";
		short[] jty = { CDB.CDB01PC.Jty01[ix], CDB.CDB01PC.Jty02[ix], CDB.CDB01PC.Jty03[ix], CDB.CDB01PC.Jty04[ix], CDB.CDB01PC.Jty05[ix],
			CDB.CDB01PC.Jty06[ix], CDB.CDB01PC.Jty07[ix], CDB.CDB01PC.Jty08[ix], CDB.CDB01PC.Jty09[ix] };
		string wStr = "正常";
		// Later statuses overwrite earlier ones, so status 9 beats all others; flags 1 and 4 both
		// set give 猛毒.
		for (short k = 0; k < 9; k++) {
			if (jty[k] > 0) wStr = JtyName[k];
		}
		return wStr;
	}

	// ＨＰ・ＭＰの１行。数字の桁はパーティ（ptID）の最大ＨＰ・ＭＰの最大桁に揃える
	public static string PcHPMPStr(short pcID, short ptID)
	{
		short ix = PcIx(pcID);
		if (ix < 0) return string.Empty;
		// Width starts from the number of digits of the larger of this adventurer's max HP and max
		// MP.
		int keta = ("" + Math.Max(CDB.CDB01PC.MaxHP[ix], CDB.CDB01PC.MaxMP[ix])).Length;
		short[] mem = PtMembers(ptID);
		// Party members can only widen it: a member with max MP 1050 makes the width 4, so a
		// current 35 prints as "  35". ptID 0 yields only empty slots.
		for (short j = 0; j < 6; j++) {
			short mx = PcIx(mem[j]);
			if (mx < 0) continue;
			int k = ("" + Math.Max(CDB.CDB01PC.MaxHP[mx], CDB.CDB01PC.MaxMP[mx])).Length;
			if (keta < k) keta = k;
		}
		// Current and max values share the width, so the slashes line up across party rows.
		return "ＨＰ：" + ("" + CDB.CDB01PC.NowHP[ix]).PadLeft(keta) + "／" + ("" + CDB.CDB01PC.MaxHP[ix]).PadLeft(keta)
			+ "　ＭＰ：" + ("" + CDB.CDB01PC.NowMP[ix]).PadLeft(keta) + "／" + ("" + CDB.CDB01PC.MaxMP[ix]).PadLeft(keta);
	}

	// 性格・種族・職業の略称「G-種族略-職業略」
	// mode 0・2：略称のみ　mode 1：「Lv」＋レベル4桁右寄せ＋半角空白＋略称
	public static string PcSzkClsStr(short pcID, short mode)
	{
		short ix = PcIx(pcID);
		if (ix < 0) return string.Empty;
		// Any Seikak other than 1 or 3 shows N.
		string wStr = "N-";
		if (CDB.CDB01PC.Seikak[ix] == 1) wStr = "G-";
		if (CDB.CDB01PC.Seikak[ix] == 3) wStr = "E-";
		int sx = Array.IndexOf(UDB.UDB01Szk.ID, (int)CDB.CDB01PC.SzkCD[ix]);
		int cx = Array.IndexOf(UDB.UDB02Class.ID, (int)CDB.CDB01PC.ClsCD[ix]);
		// Unknown race or class codes show ---.
		wStr += (sx >= 0 ? UDB.UDB01Szk.Ryaku[sx] : "---") + "-" + (cx >= 0 ? UDB.UDB02Class.Ryaku[cx] : "---");
		// Level 7 gives "Lv   7 " followed by the abbreviations.
		if (mode == 1) wStr = "Lv" + ("" + CDB.CDB01PC.Lv[ix]).PadLeft(4) + " " + wStr;
		return wStr;
	}

	// 次のレベルまでの経験値（足りていれば 0）
	public static string GetExpStr(short pcID)
	{
		short ix = PcIx(pcID);
		if (ix < 0) return "0";
		int lv = CDB.CDB01PC.Lv[ix];
		// The threshold is level squared times 100, so level 5 with 2300 EP needs 2500 - 2300 =
		// 200.
		int need = lv * lv * 100 - CDB.CDB01PC.EP[ix];
		// EP above the threshold shows 0 instead of a negative number.
		if (need < 0) need = 0;
		return "" + need;
	}

	/****************************************************************************/
	//	暦
	/****************************************************************************/
	// 暦（CDB50ETC.SW[4]：0～350日）と月相の２行
	public static string Geturei()
	{
		short day = CDB.CDB50ETC.SW[4];
		// Each moon phase spans 50 days, so day 175 gives 175/50 = 3.
		short ph = (short)(day / 50);
		if (ph < 0) ph = 0;
		// The index is clamped to 0 to 6, so any day of 300 or more gives the last phase.
		if (ph > 6) ph = 6;
		// Days are shown counting from 1, so SW[4] = 0 reads as 1日目.
		return (day + 1) + "日目" + '\n' + Gessou[ph];
	}

	// 日付を n 日進める（SW[4] は呼ぶ側が進める）
	// 冒険者（消失を除く）の Day を進め、360日ごとに１歳とる。品切れ商品は入荷日（Nyu）を数え、0 で１個入荷
	public static void OneDayProc(short n)
	{
		for (short i = 0; i < CDB.CDB01PC.ID.Length; i++) {
			if (CDB.CDB01PC.ID[i] <= 0 || CDB.CDB01PC.Jty09[i] > 0) continue;
			// Day and Age are added as int, so n may exceed a year: Day 350 plus n 25 is 375,
			// which wraps to Day 15 with one year added.
			int day = CDB.CDB01PC.Day[i] + n;
			int age = CDB.CDB01PC.Age[i];
			while (day >= 360) { day -= 360; age++; }
			// Age is capped at 9999 before it is cast back to short.
			if (age > 9999) age = 9999;
			CDB.CDB01PC.Day[i] = (short)day;
			CDB.CDB01PC.Age[i] = (short)age;
		}
		for (short i = 0; i < CDB.CDB10Zaiko.ItemID.Length; i++) {
			// Only rows with an item and no stock count down; Nyu of rows in stock is left
			// unchanged.
			if (CDB.CDB10Zaiko.ItemID[i] == 0 || CDB.CDB10Zaiko.Zai[i] > 0) continue;
			CDB.CDB10Zaiko.Nyu[i] = (short)(CDB.CDB10Zaiko.Nyu[i] - n);
			// At 0 or below the row gets exactly one unit and Nyu stays 0, so once it sells out
			// again, the next call with any n of 0 or more restocks it at once.
			if (CDB.CDB10Zaiko.Nyu[i] <= 0) {
				CDB.CDB10Zaiko.Nyu[i] = 0;
				CDB.CDB10Zaiko.Zai[i] = 1;
			}
		}
	}

	/****************************************************************************/
	//	お金
	/****************************************************************************/
	// 所持金の集金と配分。対象は pcID の所属パーティ（所属なしは操作中パーティ）
	// mode 0：全員の所持金を pcID に集める　mode 1：合計を人数で等分（端数は pcID）
	public static void SyukinHaibun(short mode, short pcID)
	{
		short px = PcIx(pcID);
		// An unknown adventurer makes the call do nothing.
		if (px < 0) return;
		short ptID = CDB.CDB01PC.SzkSW[px];
		// SzkSW of 0 or -1 means no party, so the operated party in SW[3] is used.
		if (ptID <= 0) ptID = CDB.CDB50ETC.SW[3];
		List<short> mem = new List<short>();
		foreach (short m in PtMembers(ptID)) {
			short mx = PcIx(m);
			// pcID is left out here and added separately, so it counts once whether or not it
			// belongs to the chosen party.
			if (mx >= 0 && mx != px) mem.Add(mx);
		}
		long sum = CDB.CDB01PC.GP[px];
		foreach (short mx in mem) sum += CDB.CDB01PC.GP[mx];
		// The sum is a long capped at 99999999, so the casts back to int cannot overflow; gold
		// above the cap is dropped.
		if (sum > 99999999) sum = 99999999;
		if (mode == 0) {
			foreach (short mx in mem) CDB.CDB01PC.GP[mx] = 0;
			CDB.CDB01PC.GP[px] = (int)sum;
		}
		// Any mode other than 0 or 1 changes nothing.
		if (mode == 1) {
			int each = (int)(sum / (mem.Count + 1));
			foreach (short mx in mem) CDB.CDB01PC.GP[mx] = each;
			// Total 1003 shared by pcID and three others gives each 1003/4 = 250, and pcID 1003 -
			// 750 = 253.
			CDB.CDB01PC.GP[px] = (int)(sum - (long)each * mem.Count);
		}
	}

	/****************************************************************************/
	//	呪文・スキル
	/****************************************************************************/
	// 呪文の修得状態　0:未修得 1:修得済 2:仮修得（CDB03 のフラグ 2、発動に３割失敗）
	public static short UseMagicCheck(short pcID, short actID)
	{
		short flag = ActFlag(pcID, actID);
		if (flag == 0) return 0;
		if (flag == 2) return 2;
		// Any non-zero flag other than 2 counts as learned.
		return 1;
	}

	// 修得した呪文の一覧（系統 Syubetu 2:マナ 3:神聖 4:精霊 5:練気）
	// 各項目は４桁のアクションID＋門の印４文字（発見H 発動T 隠密K 効果増幅X、閉じている門は「-」）、
	// 各項目の後にカンマが付く（空は string.Empty）。sort 0:アクションID順 1:ユーザ表示順（CDB08ActDisp）
	// 門を開く条件を持つ表が無いので、門はすべて閉じた印「----」にする
	public static string UseMagicStr(short pcID, short school, short sort)
	{
		// The display-order column is null for IDs outside 1 to 40, which turns off sort 1.
		short[] dp = PcColumn(typeof(CDataBase.CDB08ActDisp), "Dp", pcID);
		List<short> acts = new List<short>();
		for (short i = 0; i < CDB.CDB03Action.ActID.Length; i++) {
			short act = CDB.CDB03Action.ActID[i];
			if (act <= 0 || ActFlag(pcID, act) == 0) continue;
			int ax = Array.IndexOf(UDB.UDB05Action.ID, (int)act);
			// school is compared with Syubetu as is (2 to 5), unlike CKansu2.JumonsyoString, which
			// takes 1 to 4.
			if (ax < 0 || UDB.UDB05Action.Syubetu[ax] != school) continue;
			acts.Add(act);
		}
		Comparison<short> byID = (a, b) => a.CompareTo(b);
		// Sorting by ID first makes ID order the tie-break for the stable insertion sort below.
		acts.Sort(byID);
		if (sort == 1 && dp != null) {
			List<short> sorted = new List<short>();
			foreach (short a in acts) {
				int at = sorted.Count;
				while (at > 0 && DispJun(dp, sorted[at - 1]) > DispJun(dp, a)) at--;
				sorted.Insert(at, a);
			}
			acts = sorted;
		}
		string wList = string.Empty;
		// Action 25 becomes "0025----,"; every entry, the last included, ends with a comma.
		foreach (short a in acts) wList += a.ToString("0000") + "----" + ",";
		return wList;
	}

	// ユーザ表示順（0 や未登録は最後）
	static int DispJun(short[] dp, short act)
	{
		int ix = Array.IndexOf(CDB.CDB08ActDisp.ActID, act);
		// The number comes from the adventurer's Dp column at the CDB08ActDisp row for the action;
		// missing rows and values of 0 or below give int.MaxValue so they sort last.
		if (ix < 0 || dp[ix] <= 0) return int.MaxValue;
		return dp[ix];
	}

	// 戦闘メニュー用：UseMagicStr の一覧から戦闘で使える呪文（inBattle 1以上）だけを残す
	public static string UseMagicStrAss(string magicList)
	{
		string wList = string.Empty;
		// UseMagicStr's trailing comma yields an empty last element, which the length check drops.
		foreach (string e in magicList.Split(',')) {
			if (e == null || e.Length < 4) continue;
			// Only the first four characters are parsed as the action ID; entries that pass are
			// copied unchanged, gate marks included.
			int ax = Array.IndexOf(UDB.UDB05Action.ID, int.Parse(e.Substring(0, 4)));
			if (ax < 0 || UDB.UDB05Action.inBattle[ax] < 1) continue;
			wList += e + ",";
		}
		return wList;
	}

	// 修得したスキルIDの一覧（CDB04Skill の並び順）
	public static string UseSkillStr(short pcID)
	{
		short[] col = PcColumn(typeof(CDataBase.CDB04Skill), "PC", pcID);
		string wList = string.Empty;
		// Adventurer IDs outside 1 to 40 have no column and give an empty list.
		if (col == null) return wList;
		for (short i = 0; i < CDB.CDB04Skill.SKID.Length; i++) {
			// Rows with a skill ID of 0 or below are skipped, and any non-zero flag counts as
			// learned.
			if (CDB.CDB04Skill.SKID[i] <= 0 || col[i] == 0) continue;
			if (wList != string.Empty) wList += ",";
			wList += CDB.CDB04Skill.SKID[i];
		}
		return wList;
	}
}
