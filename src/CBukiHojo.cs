/*
 * Carries out the weapon shop's buying, selling, appraisal and curse removal, enhancement, item
 * creation, and combining and breaking down materials, and draws the money and inventory headings.
 * Each action takes a comma-separated argument string and checks the save tables in CDB against
 * the master tables in UDB. Any text result goes into wkAreaStr. Several actions are called twice:
 * a flag-0 call only checks and reports what would happen, and a flag-1 call does it while
 * skipping some of those checks. The two material actions read a list that must already be in
 * wkAreaStr[0]–[2]. Item IDs are told apart by range: 2000s weapons, 3000s armour, 5000s spell
 * books, 6000s goods.
 */
using System;
using UnityEngine;

// 武器屋の補助（Script_BukiHojo）：購入・売却・鑑定・強化・生成・素材の合成と分解、所持品の表示。
// CBukiya から SendMessage で呼ばれ、結果は UDB.wkArea に返す（wkAreaInt[0] が結果の番号）。
public class CBukiHojo : MonoBehaviour {

	// 強化の種類（補助名称表 ID 11 武器・12 防具 の IDa）ごとに上げる所持品DBの列
	private string[] KyokaBuki   = { "", "Dageki", "Meityu", "AdPow", "AdDex", "AdQui", "AdDur", "AdVit", "AdInt", "AdMap", "AdFai", "AdSpp", "AdMen", "AdLuc" };
	/// <summary>
	/// This has the same layout as KyokaBuki except slots 1 and 2, which name Bougo and Kaihi
	/// instead of Dageki and Meityu. Index 0 is empty, and KyokaRetu rejects it before any lookup.
	/// </summary>
	private string[] KyokaBougu  = { "", "Bougo",  "Kaihi",  "AdPow", "AdDex", "AdQui", "AdDur", "AdVit", "AdInt", "AdMap", "AdFai", "AdSpp", "AdMen", "AdLuc" };
	// 同じ種類の強化は３回まで
	private short KyokaGendo = 3;
	// 売り切れたら入荷までの日数
	private short NyukaNissu = 3;

	//==========================================================================
	//	下請け
	//==========================================================================
	// 冒険者の所持品の数
	private short SyojiKazu(short pcID) {
		short cnt = 0;
		// This scans the whole owned-item table and counts rows whose ID column holds pcID.
		// Elsewhere a count of 10 or more is treated as a full pack.
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			if (CDB.CDB02SyojiItem.ID[i] == pcID) { cnt++; }
		}
		return cnt;
	}

	// 呪縛（マスターの Jubaku）
	private short Jubaku(short itemID) {
		// Only the weapon and armour masters give a curse value. Any other ID, or an ID missing
		// from its master, returns 0, which callers read as not cursed.
		int ix = -1;
		if (itemID >= 2000 && itemID <= 2999) { ix = Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID); if (ix >= 0) return UDB.UDB06Buki.Jubaku[ix]; }
		if (itemID >= 3000 && itemID <= 3999) { ix = Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID); if (ix >= 0) return UDB.UDB07Bougu.Jubaku[ix]; }
		return 0;
	}

	// 識別難易度（マスターの Sikibet）
	private short Sikibet(short itemID) {
		// Spell books and goods are also looked up here. An ID outside the four ranges, or one
		// missing from its master, returns 0.
		int ix = -1;
		if (itemID >= 2000 && itemID <= 2999) { ix = Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID); if (ix >= 0) return UDB.UDB06Buki.Sikibet[ix]; }
		if (itemID >= 3000 && itemID <= 3999) { ix = Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID); if (ix >= 0) return UDB.UDB07Bougu.Sikibet[ix]; }
		if (itemID >= 5000 && itemID <= 5999) { ix = Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)itemID); if (ix >= 0) return UDB.UDB09Jumonsyo.Sikibet[ix]; }
		if (itemID >= 6000 && itemID <= 6999) { ix = Array.IndexOf(UDB.UDB10Item.ID, (int)itemID); if (ix >= 0) return UDB.UDB10Item.Sikibet[ix]; }
		return 0;
	}

	// 生成・強化の素材（マスターの Szi1～3 と個数 Szi1K～3K）。n は 1～3
	private void SeiseiSozai(short itemID, short n, out short sozai, out short kosu) {
		// Both outputs start at -1, so every early return means no material. An n outside 1–3
		// leaves szi null and also returns -1/-1.
		sozai = -1; kosu = -1;
		int ix = -1;
		short[] szi = null; short[] szk = null;
		if (itemID >= 2000 && itemID <= 2999) { ix = Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID);
			if (n == 1) { szi = UDB.UDB06Buki.Szi1; szk = UDB.UDB06Buki.Szi1K; }
			if (n == 2) { szi = UDB.UDB06Buki.Szi2; szk = UDB.UDB06Buki.Szi2K; }
			if (n == 3) { szi = UDB.UDB06Buki.Szi3; szk = UDB.UDB06Buki.Szi3K; } }
		if (itemID >= 3000 && itemID <= 3999) { ix = Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID);
			if (n == 1) { szi = UDB.UDB07Bougu.Szi1; szk = UDB.UDB07Bougu.Szi1K; }
			if (n == 2) { szi = UDB.UDB07Bougu.Szi2; szk = UDB.UDB07Bougu.Szi2K; }
			if (n == 3) { szi = UDB.UDB07Bougu.Szi3; szk = UDB.UDB07Bougu.Szi3K; } }
		if (itemID >= 5000 && itemID <= 5999) { ix = Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)itemID);
			if (n == 1) { szi = UDB.UDB09Jumonsyo.Szi1; szk = UDB.UDB09Jumonsyo.Szi1K; }
			if (n == 2) { szi = UDB.UDB09Jumonsyo.Szi2; szk = UDB.UDB09Jumonsyo.Szi2K; }
			if (n == 3) { szi = UDB.UDB09Jumonsyo.Szi3; szk = UDB.UDB09Jumonsyo.Szi3K; } }
		if (itemID >= 6000 && itemID <= 6999) { ix = Array.IndexOf(UDB.UDB10Item.ID, (int)itemID);
			if (n == 1) { szi = UDB.UDB10Item.Szi1; szk = UDB.UDB10Item.Szi1K; }
			if (n == 2) { szi = UDB.UDB10Item.Szi2; szk = UDB.UDB10Item.Szi2K; }
			if (n == 3) { szi = UDB.UDB10Item.Szi3; szk = UDB.UDB10Item.Szi3K; } }
		if (ix < 0 || szi == null) { return; }
		// 素材ID 0 以下は「素材なし」
		if (szi[ix] <= 0) { return; }
		// The count is read from the same index of the matching K column, so the Szi and SziK
		// arrays must stay parallel.
		sozai = szi[ix]; kosu = szk[ix];
	}

	// 持っている素材の数
	private short SozaiKosu(short sozaiID) {
		// IndexOf runs before the ID test, but the test still makes an ID of 0 or less count as
		// none. An empty row with SozaiID 0 is therefore never read as stock.
		short sx = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, sozaiID);
		if (sozaiID <= 0 || sx < 0) { return 0; }
		return CDB.CDB06Sozai.Kosu[sx];
	}

	// 素材を n 個使う
	private void SozaiTukau(short sozaiID, short n) {
		short sx = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, sozaiID);
		if (sozaiID <= 0 || sx < 0 || n <= 0) { return; }
		// The count is lowered in place, and the row is kept even when it reaches 0. Callers
		// compare against SozaiKosu before spending.
		CDB.CDB06Sozai.Kosu[sx] = (short)(CDB.CDB06Sozai.Kosu[sx] - n);
	}

	// 強化の種類の列（無ければ null）
	private short[] KyokaRetu(short itemID, short ida) {
		// The weapon names are the default, so any ID outside the 3000s, including 0, uses
		// KyokaBuki.
		string[] names = KyokaBuki;
		if (itemID >= 3000 && itemID <= 3999) { names = KyokaBougu; }
		if (ida <= 0 || ida >= names.Length) { return null; }
		// The column is found by name through reflection. GetValue(null) reads a static field, and
		// the array comes back by reference, so writing col[row] changes the owned-item table
		// itself.
		System.Reflection.FieldInfo fi = typeof(CDataBase.CDB02SyojiItem).GetField(names[ida]);
		if (fi == null) { return null; }
		return (short[])fi.GetValue(null);
	}

	// 強化の料金（品物の値段の半分）
	private int KyokaRyokin(short itemID) {
		// Integer division drops the odd Ｇ: a price of 1001 gives 500. The same method gives the
		// creation fee, using the new item's price.
		return CKansu.ItemKakaku(itemID) / 2;
	}

	// 所持品の表示名（装備印を除く）
	private string SyojiMei(short pcID, short pos) {
		// The first character of HaveItem0 is the equip mark. Dropping it and trimming leaves just
		// the name for headings and messages.
		return CKansu.HaveItem0(pcID, pos).Substring(1).Trim();
	}

	//==========================================================================
	//	生成できる難易度：在庫のある（店が扱ったことのある）品物の識別難易度の最大
	//==========================================================================
	private void SeiseiKanouNandoGet() {
		// The maximum starts at 0, so an empty stock table, or one holding only items with no
		// master row, reports 0.
		short max = 0;
		for (short i = 0; i < CDB.CDB10Zaiko.ItemID.Length; i++) {
			if (CDB.CDB10Zaiko.ItemID[i] <= 0) { continue; }
			short s = Sikibet(CDB.CDB10Zaiko.ItemID[i]);
			if (s > max) { max = s; }
		}
		UDB.wkArea.wkAreaInt[0] = max;
	}

	//==========================================================================
	//	商品一覧："冒険者ID,分類" の品物を wkAreaStr[0] に、品物ごとの印を wkAreaStr[1] に足す
	//	分類 1～20 武器・21～36 防具（CKansu.ItemBunrui の分類番号）、371～374 呪文書（マナ・神聖・精霊・練気）、38 道具
	//	印 0:買える 1:装備できない 2:持ち物がいっぱい 3:お金が足りない 4:品切れ
	//==========================================================================
	private void ItemListSyohin(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short bunrui = short.Parse(prm[1]);
		short px = CKansu.PcIx(pcID);
		for (short i = 0; i < CDB.CDB10Zaiko.ItemID.Length; i++) {
			short it = CDB.CDB10Zaiko.ItemID[i];
			if (it <= 0) { continue; }
			short bn = 0;
			// The category is computed from the ID, not looked up; every 50 IDs form one category.
			// ID 2137 gives 137/50+1 = 3, and ID 3075 gives 75/50+21 = 22.
			if (it >= 2000 && it <= 2999) { bn = (short)((it - 2000) / 50 + 1); }
			if (it >= 3000 && it <= 3999) { bn = (short)((it - 3000) / 50 + 21); }
			if (it >= 5000 && it <= 5999) {
				int ax = Array.IndexOf(UDB.UDB05Action.ItemID, (int)it);
				// A spell book takes its category from the action master's Syubetu, so values 2–5
				// map to 371–374. A book missing from that master keeps 0 and matches no request.
				if (ax >= 0) { bn = (short)(UDB.UDB05Action.Syubetu[ax] - 2 + 371); }
			}
			if (it >= 6000 && it <= 6999) { bn = 38; }
			if (bn != bunrui) { continue; }
			// The marks are assigned in order and each later one overwrites, so the priority is 4,
			// then 3, then 1, then 2. A full pack that also cannot afford the item shows 3. If the
			// adventurer is not found, only the sold-out mark can be set.
			short flg = 0;
			if (px >= 0 && SyojiKazu(pcID) >= 10) { flg = 2; }
			if (px >= 0 && CKansu2.KakuninSoubi(pcID, it) == "装備不可") { flg = 1; }
			if (px >= 0 && CDB.CDB01PC.GP[px] < CKansu.ItemKakaku(it)) { flg = 3; }
			if (CDB.CDB10Zaiko.Zai[i] <= 0) { flg = 4; }
			// This appends to whatever is already in wkAreaStr[0] and [1], keeping the two lists
			// parallel. A comma is added only once the first list has content, so both must be
			// emptied before a fresh list is built.
			if (UDB.wkArea.wkAreaStr[0] != string.Empty) {
				UDB.wkArea.wkAreaStr[0] += ",";
				UDB.wkArea.wkAreaStr[1] += ",";
			}
			UDB.wkArea.wkAreaStr[0] += it;
			UDB.wkArea.wkAreaStr[1] += flg;
		}
	}

	//==========================================================================
	//	確認画面の見出し（IEda01・IEda02）
	//==========================================================================
	// 購入："冒険者ID,アイテムID"
	private void ItemMidashiCre(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short itemID = short.Parse(prm[1]);
		short px = CKansu.PcIx(pcID);
		// Only the part of ItemBunrui before its first comma is shown.
		string bun = CKansu.ItemBunrui(itemID).Split(',')[0];
		GameObject.Find("IEda01").guiText.text = "【" + CKansu.ItemName(itemID, 1) + "】（" + bun + "）";
		GameObject.Find("IEda02").guiText.text = "価格：" + CKansu.ItemKakaku(itemID) + "Ｇ　　所持金：" + CDB.CDB01PC.GP[px] + "Ｇ";
	}

	// 強化："冒険者ID,所持位置,強化の種類"
	private void ItemMidashiCreKyk(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short pos = short.Parse(prm[1]);
		short ida = short.Parse(prm[2]);
		short row = CKansu.SyojiIx(pcID, pos);
		short itemID = 0;
		// If the slot is empty, itemID stays 0, so the weapon table (11) names the type and the
		// fee is based on item 0.
		if (row >= 0) { itemID = CDB.CDB02SyojiItem.ItemID[row]; }
		short hojo = 11;
		if (itemID >= 3000 && itemID <= 3999) { hojo = 12; }
		GameObject.Find("IEda01").guiText.text = "【" + SyojiMei(pcID, pos) + "】" + CKansu.HojoMeisyo(hojo, ida) + "の強化";
		GameObject.Find("IEda02").guiText.text = "料金：" + KyokaRyokin(itemID) + "Ｇ　　所持金：" + CDB.CDB01PC.GP[CKansu.PcIx(pcID)] + "Ｇ";
	}

	// 生成：作るアイテムID
	private void ItemMidashiCreSei(short itemID) {
		GameObject.Find("IEda01").guiText.text = "【" + CKansu.ItemName(itemID, 1) + "】の生成";
		// The creation heading shows only the fee, half the new item's price, and not the current
		// money.
		GameObject.Find("IEda02").guiText.text = "料金：" + KyokaRyokin(itemID) + "Ｇ";
	}

	//==========================================================================
	//	購入："冒険者ID,アイテムID,フラグ"
	//	フラグ 0：3 お金が足りない 2 持ち物がいっぱい 1 装備できない（確認へ） 0 購入した
	//	フラグ 1：確かめずに購入する
	//==========================================================================
	private void ItemBuy(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short itemID = short.Parse(prm[1]);
		short flg = short.Parse(prm[2]);
		short px = CKansu.PcIx(pcID);
		int kakaku = CKansu.ItemKakaku(itemID);
		// Only a flag-0 call checks money, pack space and equippability, in that order. A flag-1
		// call skips all three.
		if (flg == 0) {
			if (CDB.CDB01PC.GP[px] < kakaku) { UDB.wkArea.wkAreaInt[0] = 3; return; }
			if (SyojiKazu(pcID) >= 10) { UDB.wkArea.wkAreaInt[0] = 2; return; }
			if (CKansu2.KakuninSoubi(pcID, itemID) == "装備不可") { UDB.wkArea.wkAreaInt[0] = 1; return; }
		}
		// The insert runs before any gold is taken, so a nonzero insert result reports 2 and
		// changes nothing.
		if (CDBSort.CDB02Insert(pcID, itemID, 1, 0) != 0) { UDB.wkArea.wkAreaInt[0] = 2; return; }
		CDB.CDB01PC.GP[px] = CDB.CDB01PC.GP[px] - kakaku;
		// An item missing from the stock table is still sold, with no stock change. When the last
		// one goes, stock is held at 0 and Nyu is set to NyukaNissu, 3 days.
		short zx = (short)Array.IndexOf(CDB.CDB10Zaiko.ItemID, itemID);
		if (zx >= 0) {
			CDB.CDB10Zaiko.Zai[zx] = (short)(CDB.CDB10Zaiko.Zai[zx] - 1);
			if (CDB.CDB10Zaiko.Zai[zx] <= 0) { CDB.CDB10Zaiko.Zai[zx] = 0; CDB.CDB10Zaiko.Nyu[zx] = NyukaNissu; }
		}
		UDB.wkArea.wkAreaInt[0] = 0;
	}

	//==========================================================================
	//	売却："冒険者ID,所持位置,フラグ"　売値は値段の半分
	//	フラグ 0：0 売却するか 1 装備中（外して売るか） 2 呪縛されている 3 未鑑定、wkAreaStr[0] に品名と売値
	//	フラグ 1：装備を外して売り、在庫を１つ増やす
	//==========================================================================
	private void ItemSell(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short pos = short.Parse(prm[1]);
		short flg = short.Parse(prm[2]);
		short row = CKansu.SyojiIx(pcID, pos);
		// A missing slot reports 3, the same code as unidentified.
		if (row < 0) { UDB.wkArea.wkAreaInt[0] = 3; return; }
		short itemID = CDB.CDB02SyojiItem.ItemID[row];
		int neuchi = CKansu.ItemKakaku(itemID) / 2;
		if (flg == 0) {
			// The name and price text is written before any check, so it is set for every flag-0
			// outcome. Because of the check order, a cursed equipped item reports 2 even when
			// unidentified, and an unidentified equipped item reports 3 rather than 1.
			UDB.wkArea.wkAreaStr[0] = "【" + SyojiMei(pcID, pos) + "】　売値：" + neuchi + "Ｇ";
			if (CDB.CDB02SyojiItem.Soubi[row] == 1 && Jubaku(itemID) > 0) { UDB.wkArea.wkAreaInt[0] = 2; return; }
			if (CDB.CDB02SyojiItem.Siki[row] == 0) { UDB.wkArea.wkAreaInt[0] = 3; return; }
			if (CDB.CDB02SyojiItem.Soubi[row] == 1) { UDB.wkArea.wkAreaInt[0] = 1; return; }
			UDB.wkArea.wkAreaInt[0] = 0;
			return;
		}
		short px = CKansu.PcIx(pcID);
		// Flag 1 runs no checks: it unequips with mode 0, deletes the slot and pays. Gold is
		// capped at 99999999.
		if (CDB.CDB02SyojiItem.Soubi[row] == 1) { CDBSort.CDB02SoubiKaijo(pcID, pos, 0); }
		CDBSort.CDB02DeleteKobetu(pcID, pos);
		CDB.CDB01PC.GP[px] = CDB.CDB01PC.GP[px] + neuchi;
		if (CDB.CDB01PC.GP[px] > 99999999) { CDB.CDB01PC.GP[px] = 99999999; }
		// The item goes back to its own stock row, or else to the first empty row (ItemID 0),
		// which is reset first. If neither exists, the sale still goes through without restocking.
		// Nyu is cleared because the item is now in stock, and the table is then re-sorted.
		short zx = (short)Array.IndexOf(CDB.CDB10Zaiko.ItemID, itemID);
		if (zx < 0) {
			zx = (short)Array.IndexOf(CDB.CDB10Zaiko.ItemID, (short)0);
			if (zx >= 0) { CDB.CDB10Zaiko.ItemID[zx] = itemID; CDB.CDB10Zaiko.Zai[zx] = 0; CDB.CDB10Zaiko.Nyu[zx] = 0; }
		}
		if (zx >= 0) {
			CDB.CDB10Zaiko.Zai[zx] = (short)(CDB.CDB10Zaiko.Zai[zx] + 1);
			CDB.CDB10Zaiko.Nyu[zx] = 0;
			CDBSort.CDB10SortSect();
		}
		UDB.wkArea.wkAreaInt[0] = 0;
	}

	//==========================================================================
	//	鑑定・解呪："冒険者ID,所持位置,フラグ"　鑑定料は値段の半分、解呪料は値段
	//	フラグ 0：0 鑑定が要る 1 呪縛されている 2 することが無い、wkAreaStr[0] に品名と料金
	//	フラグ 1：3 お金が足りない、それ以外は鑑定（識別済に）・解呪（装備を外す）して 0 か 1
	//==========================================================================
	private void ItemKnte(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short pos = short.Parse(prm[1]);
		short flg = short.Parse(prm[2]);
		short row = CKansu.SyojiIx(pcID, pos);
		// A missing slot reports 2, nothing to do.
		if (row < 0) { UDB.wkArea.wkAreaInt[0] = 2; return; }
		short itemID = CDB.CDB02SyojiItem.ItemID[row];
		// kind starts at 2, becomes 0 when unidentified, and becomes 1 when the item is equipped
		// and cursed. The curse test comes last, so it wins. For a 1000 Ｇ item, appraisal costs
		// 500 and curse removal costs 1000.
		short kind = 2;
		if (CDB.CDB02SyojiItem.Siki[row] == 0) { kind = 0; }
		if (CDB.CDB02SyojiItem.Soubi[row] == 1 && Jubaku(itemID) > 0) { kind = 1; }
		int ryokin = CKansu.ItemKakaku(itemID) / 2;
		if (kind == 1) { ryokin = CKansu.ItemKakaku(itemID); }
		if (flg == 0) {
			if (kind == 0) { UDB.wkArea.wkAreaStr[0] = "【" + SyojiMei(pcID, pos) + "】　鑑定料：" + ryokin + "Ｇ"; }
			if (kind == 1) { UDB.wkArea.wkAreaStr[0] = "【" + SyojiMei(pcID, pos) + "】　解呪料：" + ryokin + "Ｇ"; }
			UDB.wkArea.wkAreaInt[0] = kind;
			return;
		}
		short px = CKansu.PcIx(pcID);
		// On flag 1, nothing is charged when there is nothing to do. Otherwise the fee is charged,
		// then the item is marked identified or unequipped with mode 1, and kind is returned.
		if (kind == 2) { UDB.wkArea.wkAreaInt[0] = 2; return; }
		if (CDB.CDB01PC.GP[px] < ryokin) { UDB.wkArea.wkAreaInt[0] = 3; return; }
		CDB.CDB01PC.GP[px] = CDB.CDB01PC.GP[px] - ryokin;
		if (kind == 0) { CDB.CDB02SyojiItem.Siki[row] = 1; }
		if (kind == 1) { CDBSort.CDB02SoubiKaijo(pcID, pos, 1); }
		UDB.wkArea.wkAreaInt[0] = kind;
	}

	//==========================================================================
	//	強化の素材："冒険者ID,所持位置,アイテムID,所持品DBの行"
	//	強化の種類（補助名称表 ID 11/12 の並び）ごとに、素材ID１・個数１・素材ID２・個数２ を wkAreaStr[0]～[3] へ。
	//	素材は品物の生成素材（Szi1・Szi2）。その種類が限度（３回）なら個数を -1 にする
	//==========================================================================
	private void ItemKyokaSozai(string optStr) {
		string[] prm = optStr.Split(',');
		// Only the item ID and the table row are read. A negative row skips the per-type limit
		// test.
		short itemID = short.Parse(prm[2]);
		short row = short.Parse(prm[3]);
		short hojo = 11;
		if (itemID >= 3000 && itemID <= 3999) { hojo = 12; }
		short s1, k1, s2, k2;
		// Enhancement uses the item's first two creation materials for every type; only the counts
		// differ per type.
		SeiseiSozai(itemID, 1, out s1, out k1);
		SeiseiSozai(itemID, 2, out s2, out k2);
		string[] w = { string.Empty, string.Empty, string.Empty, string.Empty };
		// One entry is made for each row of the support-name table whose ID is 11 (weapon) or 12
		// (armour), in table order. Entry k of each list therefore matches the k-th type in that
		// table.
		for (short i = 0; i < UDB.UDB12Hojo.ID.Length; i++) {
			if (UDB.UDB12Hojo.ID[i] != hojo) { continue; }
			short[] col = KyokaRetu(itemID, UDB.UDB12Hojo.IDa[i]);
			short g1 = k1, g2 = k2;
			// A type whose column is missing, or already at KyokaGendo (3), gets counts of -1; its
			// material IDs are still written.
			if (col == null || (row >= 0 && col[row] >= KyokaGendo)) { g1 = -1; g2 = -1; }
			// A comma goes before every entry but the first, on all four lists at once.
			if (w[0] != string.Empty) { for (short j = 0; j < 4; j++) { w[j] += ","; } }
			w[0] += s1; w[1] += g1; w[2] += s2; w[3] += g2;
		}
		for (short j = 0; j < 4; j++) { UDB.wkArea.wkAreaStr[j] = w[j]; }
	}

	//==========================================================================
	//	強化："冒険者ID,所持位置,強化の種類"　料金は値段の半分、強化済みの回数×10％で失敗して品物は壊れる
	//	0 強化した（wkAreaStr[4] に結果）1 お金が足りない 2 失敗した 3 素材が足りない 4 品物の強化の限度 5 種類の限度
	//==========================================================================
	private void ItemKyuka(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short pos = short.Parse(prm[1]);
		short ida = short.Parse(prm[2]);
		short px = CKansu.PcIx(pcID);
		short row = CKansu.SyojiIx(pcID, pos);
		// A missing slot reports 4.
		if (row < 0) { UDB.wkArea.wkAreaInt[0] = 4; return; }
		short itemID = CDB.CDB02SyojiItem.ItemID[row];
		short[] col = KyokaRetu(itemID, ida);
		// The checks run in order: overall limit SeiNow against SeiMax (4), type limit (5),
		// materials (3), money (1). Nothing is spent until all of them pass.
		if (CDB.CDB02SyojiItem.SeiNow[row] >= CDB.CDB02SyojiItem.SeiMax[row]) { UDB.wkArea.wkAreaInt[0] = 4; return; }
		if (col == null || col[row] >= KyokaGendo) { UDB.wkArea.wkAreaInt[0] = 5; return; }
		short s1, k1, s2, k2;
		SeiseiSozai(itemID, 1, out s1, out k1);
		SeiseiSozai(itemID, 2, out s2, out k2);
		// A material ID of 0 or less means none is needed, so that half of the test is skipped.
		if ((s1 > 0 && SozaiKosu(s1) < k1) || (s2 > 0 && SozaiKosu(s2) < k2)) { UDB.wkArea.wkAreaInt[0] = 3; return; }
		int ryokin = KyokaRyokin(itemID);
		if (CDB.CDB01PC.GP[px] < ryokin) { UDB.wkArea.wkAreaInt[0] = 1; return; }
		// Money and materials are taken before the roll, so they are lost on a failure too.
		CDB.CDB01PC.GP[px] = CDB.CDB01PC.GP[px] - ryokin;
		if (s1 > 0) { SozaiTukau(s1, k1); }
		if (s2 > 0) { SozaiTukau(s2, k2); }
		CRan.CreRan(1, 100);
		// The failure threshold grows with SeiNow. At SeiNow 2, a roll of 20 or less destroys the
		// item, unequipping it first. At SeiNow 0 the test is RRan <= 0.
		if (CRan.RRan <= CDB.CDB02SyojiItem.SeiNow[row] * 10) {
			if (CDB.CDB02SyojiItem.Soubi[row] == 1) { CDBSort.CDB02SoubiKaijo(pcID, pos, 1); }
			CDBSort.CDB02DeleteKobetu(pcID, pos);
			UDB.wkArea.wkAreaInt[0] = 2;
			return;
		}
		// On success, the chosen type's count and the overall SeiNow each go up by one.
		col[row] = (short)(col[row] + 1);
		CDB.CDB02SyojiItem.SeiNow[row] = (short)(CDB.CDB02SyojiItem.SeiNow[row] + 1);
		short hojo = 11;
		if (itemID >= 3000 && itemID <= 3999) { hojo = 12; }
		UDB.wkArea.wkAreaStr[4] = "＊強化しました＊" + '\n' + '\n' + "【" + SyojiMei(pcID, pos) + "】の" + CKansu.HojoMeisyo(hojo, ida) + "が上がった";
		UDB.wkArea.wkAreaInt[0] = 0;
	}

	//==========================================================================
	//	生成："冒険者ID,所持位置,作るアイテムID,一覧の位置,フラグ"
	//	持っている品物と素材（作る品物の Szi1～3）から新しい品物を作る。料金は作る品物の値段の半分、１割で失敗して品物は壊れる
	//	フラグ 0：4 呪縛されている 1 お金が足りない 3 装備中（外して作るか）2 失敗した 0 作った
	//	フラグ 1：装備を外して作る
	//	wkAreaStr[6] に品名（確認では元の品物、作ったときは新しい品物）
	//==========================================================================
	private void ItemSeisei(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short pos = short.Parse(prm[1]);
		short newID = short.Parse(prm[2]);
		short flg = short.Parse(prm[4]);
		short px = CKansu.PcIx(pcID);
		short row = CKansu.SyojiIx(pcID, pos);
		// A missing slot reports 2.
		if (row < 0) { UDB.wkArea.wkAreaInt[0] = 2; return; }
		short itemID = CDB.CDB02SyojiItem.ItemID[row];
		int ryokin = KyokaRyokin(newID);
		// Flag 0 checks curse, then money, then whether the item is equipped. An equipped item
		// stops with 3 and the before/after names in wkAreaStr[6]. Flag 1 skips all of these.
		if (flg == 0) {
			if (CDB.CDB02SyojiItem.Soubi[row] == 1 && Jubaku(itemID) > 0) { UDB.wkArea.wkAreaInt[0] = 4; return; }
			if (CDB.CDB01PC.GP[px] < ryokin) { UDB.wkArea.wkAreaInt[0] = 1; return; }
			if (CDB.CDB02SyojiItem.Soubi[row] == 1) {
				UDB.wkArea.wkAreaStr[6] = "【" + SyojiMei(pcID, pos) + "】から【" + CKansu.ItemName(newID, 1) + "】";
				UDB.wkArea.wkAreaInt[0] = 3;
				return;
			}
		}
		CDB.CDB01PC.GP[px] = CDB.CDB01PC.GP[px] - ryokin;
		// Every one of the new item's Szi1–3 materials with an ID above 0 is spent in its listed
		// count.
		for (short n = 1; n <= 3; n++) {
			short s, k;
			SeiseiSozai(newID, n, out s, out k);
			if (s > 0) { SozaiTukau(s, k); }
		}
		if (CDB.CDB02SyojiItem.Soubi[row] == 1) { CDBSort.CDB02SoubiKaijo(pcID, pos, 1); }
		// The source item is removed before the roll, so a failure leaves the fee and materials
		// spent and the source gone.
		CDBSort.CDB02DeleteKobetu(pcID, pos);
		// Only a flag-0 call rolls, and a roll of 10 or less fails. A flag-1 call always yields
		// the new item.
		if (flg == 0) {
			CRan.CreRan(1, 100);
			if (CRan.RRan <= 10) { UDB.wkArea.wkAreaInt[0] = 2; return; }
		}
		CDBSort.CDB02Insert(pcID, newID, 1, 0);
		UDB.wkArea.wkAreaStr[6] = "【" + CKansu.ItemName(newID, 1) + "】";
		UDB.wkArea.wkAreaInt[0] = 0;
	}

	//==========================================================================
	//	素材の合成："冒険者ID,一覧の位置"（一覧は wkAreaStr[0] 元の素材・[1] できる素材・[2] 要る数）
	//	料金はできる素材の値段。0 合成した（wkAreaStr[3] に結果）1 お金が足りない 2 素材箱がいっぱい 3 合成できない 4 元の素材が足りない
	//==========================================================================
	private void ItemSozaiGouse(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short idx = short.Parse(prm[1]);
		short px = CKansu.PcIx(pcID);
		// Entry idx is read from the three lists left in wkAreaStr[0]–[2]. An idx past the end, or
		// a field that is not a number, throws.
		short moto = short.Parse(UDB.wkArea.wkAreaStr[0].Split(',')[idx]);
		short deki = short.Parse(UDB.wkArea.wkAreaStr[1].Split(',')[idx]);
		short kazu = short.Parse(UDB.wkArea.wkAreaStr[2].Split(',')[idx]);
		int dx = Array.IndexOf(UDB.UDB08Sozai.ID, (int)deki);
		// The checks run in order: target in the material master (3), enough source (4), target
		// count below 999 (2), a row for the target or an empty row with SozaiID 0 (2), money (1).
		if (deki <= 0 || dx < 0) { UDB.wkArea.wkAreaInt[0] = 3; return; }
		if (SozaiKosu(moto) < kazu) { UDB.wkArea.wkAreaInt[0] = 4; return; }
		if (SozaiKosu(deki) >= 999) { UDB.wkArea.wkAreaInt[0] = 2; return; }
		if (Array.IndexOf(CDB.CDB06Sozai.SozaiID, deki) < 0 && Array.IndexOf(CDB.CDB06Sozai.SozaiID, (short)0) < 0) { UDB.wkArea.wkAreaInt[0] = 2; return; }
		int ryokin = UDB.UDB08Sozai.Kakaku[dx];
		if (CDB.CDB01PC.GP[px] < ryokin) { UDB.wkArea.wkAreaInt[0] = 1; return; }
		// The fee is the target's Kakaku. Then kazu source units are taken, one target unit is
		// inserted, and the material box is re-sorted.
		CDB.CDB01PC.GP[px] = CDB.CDB01PC.GP[px] - ryokin;
		SozaiTukau(moto, kazu);
		CDBSort.CDB06Insert(deki);
		CDBSort.CDB06SortSect();
		// For example, combining 3 of material A into 1 of B writes "A×3 → B×1".
		UDB.wkArea.wkAreaStr[3] = CKansu.ItemName(moto, 1) + "×" + kazu + "　→　" + CKansu.ItemName(deki, 1) + "×1";
		UDB.wkArea.wkAreaInt[0] = 0;
	}

	//==========================================================================
	//	素材の分解："冒険者ID,一覧の位置"（一覧は wkAreaStr[0] 元の素材・[1] できる素材・[2] できる数）
	//	料金は元の素材の値段。0 分解した（wkAreaStr[3] に結果）1 お金が足りない 2 素材箱がいっぱい 3 分解できない 4 元の素材が無い
	//==========================================================================
	private void ItemSozaiBukai(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short idx = short.Parse(prm[1]);
		short px = CKansu.PcIx(pcID);
		short moto = short.Parse(UDB.wkArea.wkAreaStr[0].Split(',')[idx]);
		short deki = short.Parse(UDB.wkArea.wkAreaStr[1].Split(',')[idx]);
		short kazu = short.Parse(UDB.wkArea.wkAreaStr[2].Split(',')[idx]);
		// mx is used only for the fee, so a source missing from the master is broken down for
		// free.
		int mx = Array.IndexOf(UDB.UDB08Sozai.ID, (int)moto);
		if (deki <= 0 || kazu <= 0 || Array.IndexOf(UDB.UDB08Sozai.ID, (int)deki) < 0) { UDB.wkArea.wkAreaInt[0] = 3; return; }
		// Only one source unit is needed, whatever kazu is.
		if (SozaiKosu(moto) <= 0) { UDB.wkArea.wkAreaInt[0] = 4; return; }
		// The limit counts the whole yield: holding 995 and gaining 5 gives 1000, which is over
		// 999, so it reports 2.
		if (SozaiKosu(deki) + kazu > 999) { UDB.wkArea.wkAreaInt[0] = 2; return; }
		if (Array.IndexOf(CDB.CDB06Sozai.SozaiID, deki) < 0 && Array.IndexOf(CDB.CDB06Sozai.SozaiID, (short)0) < 0) { UDB.wkArea.wkAreaInt[0] = 2; return; }
		int ryokin = 0;
		if (mx >= 0) { ryokin = UDB.UDB08Sozai.Kakaku[mx]; }
		if (CDB.CDB01PC.GP[px] < ryokin) { UDB.wkArea.wkAreaInt[0] = 1; return; }
		CDB.CDB01PC.GP[px] = CDB.CDB01PC.GP[px] - ryokin;
		SozaiTukau(moto, 1);
		// There is one insert call per unit made, then a single sort.
		for (short i = 0; i < kazu; i++) { CDBSort.CDB06Insert(deki); }
		CDBSort.CDB06SortSect();
		UDB.wkArea.wkAreaStr[3] = CKansu.ItemName(moto, 1) + "×1　→　" + CKansu.ItemName(deki, 1) + "×" + kazu;
		UDB.wkArea.wkAreaInt[0] = 0;
	}

	//==========================================================================
	//	所持品の表示："冒険者ID,モード"
	//	1：見出し GSeA01～03 と所持品の枠 GSeB01～10、2：左隣の見出し GSeBf1～3、3：右隣の見出し GSeAt1～3
	//	KDB.KDBItemSW 1 は値段、2 は装備に必要な能力を２行目に出す
	//==========================================================================
	private void SyojiDisplay(string optStr) {
		string[] prm = optStr.Split(',');
		short pcID = short.Parse(prm[0]);
		short mode = short.Parse(prm[1]);
		short px = CKansu.PcIx(pcID);
		string[] mds = { "GSeA01", "GSeA02", "GSeA03" };
		// Modes 2 and 3 fill the neighbouring heading sets. Any mode other than 1 stops after the
		// three headings, and a mode other than 2 or 3 uses the main set.
		if (mode == 2) { mds = new string[] { "GSeBf1", "GSeBf2", "GSeBf3" }; }
		if (mode == 3) { mds = new string[] { "GSeAt1", "GSeAt2", "GSeAt3" }; }
		// An unknown adventurer blanks the three headings and leaves the slot frames as they were.
		if (px < 0) {
			for (short j = 0; j < 3; j++) { GameObject.Find(mds[j]).guiText.text = string.Empty; }
			return;
		}
		GameObject.Find(mds[0]).guiText.text = CDB.CDB01PC.Name[px].Trim() + "　　" + CKansu.PcSzkClsStr(pcID, 0).Trim();
		GameObject.Find(mds[1]).guiText.text = "所持金：" + CDB.CDB01PC.GP[px] + "Ｇ";
		GameObject.Find(mds[2]).guiText.text = "所持品：" + SyojiKazu(pcID) + "個　（内装備品：" + CKansu2.SoubiItemCount(pcID) + "個）";
		if (mode != 1) { return; }
		string[] sbs = { "GSeB01", "GSeB02", "GSeB03", "GSeB04", "GSeB05", "GSeB06", "GSeB07", "GSeB08", "GSeB09", "GSeB10" };
		// Slots are numbered 1–10 and fill GSeB01–GSeB10 in order.
		for (short p = 1; p <= 10; p++) {
			GameObject gb = GameObject.Find(sbs[p - 1]);
			string[] det = CKansu.HaveItem1(pcID, p).Split(',');
			// An empty first field from HaveItem1 means the slot has no item, so its frame is
			// blanked.
			if (det[0] == string.Empty) {
				gb.guiText.text = string.Empty;
				continue;
			}
			string wStr = CKansu.HaveItem0(pcID, p);
			if (KDB.KDBItemSW == 1) { wStr = wStr + '\n' + det[3]; }
			if (KDB.KDBItemSW == 2) { wStr = wStr + '\n' + det[4]; }
			gb.guiText.text = wStr;
			// Field 1 picks the colour from KDB.Iro; any other value leaves the colour that was
			// set before.
			if (det[1] == "0") { gb.guiText.material.color = KDB.Iro[5]; }
			if (det[1] == "1") { gb.guiText.material.color = KDB.Iro[0]; }
		}
		// The two button labels are set only in mode 1.
		GameObject.Find("GSeC01").guiText.text = "表示切替";
		GameObject.Find("GSeC02").guiText.text = "ひとつ戻る";
	}
}
