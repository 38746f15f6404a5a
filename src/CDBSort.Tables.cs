/*
 * Adds, deletes and compacts rows in the save-data tables, where each table is a set of parallel
 * static arrays with one array per column. TblClearRow, TblMoveRow and TblSwapRow use reflection
 * to act on every array column of a table at once. TblCompact and TblSortByKey keep the used rows
 * (positive key) together at the front, and the per-table SortSect methods wrap them. Inventory
 * rows in CDB02 are found by owner ID plus a position from 1 to 10. Equipment changes call
 * CDB03UpdateKari, which rebuilds the owner's borrowed actions (value 2) from the weapon and
 * armour master data that BuguInfo reads by item ID range.
 */
using System;
using System.Reflection;
using UnityEngine;

// セーブデータ（CDB）の行の追加・削除・詰め直し。CDB02SortKojin 以外（CDBSort.cs）。
// 表は列ごとの配列（CDataBase）なので、行の操作は同じ表の全列にまとめてかける。
// キー列が 0 の行は空き。冒険者ごとの列（CDB03/04/07 の PC01～PC40、CDB08 の Dp01～Dp40）は冒険者IDで選ぶ。
// CDB03Action の値：0 未修得、1 修得済み、2 装備中の武具から借りている（仮）。
public partial class CDBSort : MonoBehaviour
{
	//================================================================
	// 表の共通処理
	//================================================================

	// 表（CDataBase の入れ子クラス）の列（配列）すべて
	static FieldInfo[] TblCols(Type tbl)
	{
		// Makes two passes: the first counts the array fields and the second fills a result of
		// exactly that size. Non-array static fields are left out, so the row helpers index only
		// per-row columns.
		FieldInfo[] all = tbl.GetFields(BindingFlags.Public | BindingFlags.Static);
		int n = 0;
		for (int i = 0; i < all.Length; i++) { if (all[i].FieldType.IsArray) n++; }
		FieldInfo[] cols = new FieldInfo[n];
		n = 0;
		for (int i = 0; i < all.Length; i++) { if (all[i].FieldType.IsArray) cols[n++] = all[i]; }
		return cols;
	}

	// 1行を空にする（数値は0、文字列は空）
	static void TblClearRow(Type tbl, int row)
	{
		foreach (FieldInfo f in TblCols(tbl))
		{
			Array arr = (Array)f.GetValue(null);
			// A string cell becomes empty rather than null, and Array.Clear zeroes exactly the one
			// numeric element at row.
			if (arr is string[]) { arr.SetValue(string.Empty, row); }
			else { Array.Clear(arr, row, 1); }
		}
	}

	// 行 from を行 to に写して from を空にする
	static void TblMoveRow(Type tbl, int from, int to)
	{
		foreach (FieldInfo f in TblCols(tbl))
		{
			Array arr = (Array)f.GetValue(null);
			// Every column is copied before from is cleared. Callers pass distinct rows
			// (TblCompact checks from != to), because with equal rows the final clear would wipe
			// the row that was just copied.
			arr.SetValue(arr.GetValue(from), to);
		}
		TblClearRow(tbl, from);
	}

	// 2行を入れ替える
	static void TblSwapRow(Type tbl, int a, int b)
	{
		foreach (FieldInfo f in TblCols(tbl))
		{
			Array arr = (Array)f.GetValue(null);
			// The element is held as a boxed object, so the same swap works for short, int and
			// string columns.
			object wk = arr.GetValue(a);
			arr.SetValue(arr.GetValue(b), a);
			arr.SetValue(wk, b);
		}
	}

	// キー列が 0 以下の行（空き）を詰める。並びは保つ。動かしたら 1、動かす行が無ければ 0
	static short TblCompact(Type tbl, string keyCol)
	{
		short moved = 0;
		int to = 0;
		// to trails from and marks the slot for the next used row. Each used row found above to
		// moves down, so the relative order is kept; for example, keys [5,0,3] become [5,3,0] by
		// moving row 2 to row 1.
		int len = ((Array)tbl.GetField(keyCol).GetValue(null)).Length;
		for (int from = 0; from < len; from++)
		{
			short[] key = (short[])tbl.GetField(keyCol).GetValue(null);
			if (key[from] <= 0) continue;
			if (from != to)
			{
				TblMoveRow(tbl, from, to);
				moved = 1;
			}
			to++;
		}
		return moved;
	}

	// 空きを詰めてからキー列（sortCol があればその列）の小さい順に並べる。動かしたら 1、並んでいれば 0
	static short TblSortByKey(Type tbl, string keyCol, string sortCol = null)
	{
		short moved = TblCompact(tbl, keyCol);
		// After compaction the used rows are contiguous. ord may be a different column from key,
		// so emptiness and sort order can come from separate columns.
		short[] key = (short[])tbl.GetField(keyCol).GetValue(null);
		short[] ord = (short[])tbl.GetField(sortCol ?? keyCol).GetValue(null);
		int used = 0;
		while (used < key.Length && key[used] > 0) used++;
		// This is an insertion sort by adjacent swaps, and it is stable for equal values. For
		// example, ord [3,1,2] becomes [1,3,2] at i=1 and [1,2,3] at i=2; each swap moves whole
		// rows.
		for (int i = 1; i < used; i++)
		{
			for (int j = i; j > 0 && ord[j - 1] > ord[j]; j--)
			{
				TblSwapRow(tbl, j - 1, j);
				moved = 1;
			}
		}
		return moved;
	}

	// 冒険者IDで選ぶ列（PC01～PC40、Dp01～Dp40）。ID が 1～40 の外なら null
	static short[] PcCol(Type tbl, string prefix, short pcID)
	{
		if (pcID < 1 || pcID > 40) return null;
		// ToString("00") builds names such as PC07 or Dp12. A table without that field also gives
		// null.
		FieldInfo f = tbl.GetField(prefix + pcID.ToString("00"));
		if (f == null) return null;
		return (short[])f.GetValue(null);
	}

	//================================================================
	// CDB01 冒険者
	//================================================================

	// 冒険者の行を空にする
	public static void CDB01Delete(short pcID)
	{
		// pcID <= 0 is rejected because IndexOf would otherwise match an empty row whose ID is 0.
		// The row is only cleared, not compacted.
		short ix = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
		if (ix < 0 || pcID <= 0) return;
		TblClearRow(typeof(CDB.CDB01PC), ix);
	}

	// 空き行を詰めて表示順 DispNo の順に並べる（冒険者の一覧は行の順に作られる）
	public static short CDB01SortSect()
	{
		// Emptiness is judged by ID, but the rows are ordered by DispNo.
		return TblSortByKey(typeof(CDB.CDB01PC), "ID", "DispNo");
	}

	// 表示順 DispNo を 1 から連番に振り直す（いまの DispNo の順、0 の冒険者は後ろに ID 順で付く）
	public static void CDB01DispNoMerge()
	{
		short len = (short)CDB.CDB01PC.ID.Length;
		short no = 1;
		// 付いている番号の小さい順
		while (true)
		{
			// Each pass picks the live row with the smallest DispNo not below no. Numbers already
			// given are stored negated, and DispNo 0 is below no, so this search skips both.
			short best = -1;
			for (short i = 0; i < len; i++)
			{
				if (CDB.CDB01PC.ID[i] <= 0 || CDB.CDB01PC.DispNo[i] < no) continue;
				if (best < 0 || CDB.CDB01PC.DispNo[i] < CDB.CDB01PC.DispNo[best]) best = i;
			}
			if (best < 0) break;
			// 同じ番号が重なっていたら、先の行から順に振る
			short same = CDB.CDB01PC.DispNo[best];
			for (short i = 0; i < len; i++)
			{
				if (CDB.CDB01PC.ID[i] <= 0 || CDB.CDB01PC.DispNo[i] != same) continue;
				CDB.CDB01PC.DispNo[i] = (short)(-no);
				no++;
			}
		}
		// Negation served only to mark the rows already numbered during the passes, so the signs
		// are restored here.
		for (short i = 0; i < len; i++)
		{
			if (CDB.CDB01PC.DispNo[i] < 0) CDB.CDB01PC.DispNo[i] = (short)(-CDB.CDB01PC.DispNo[i]);
		}
		// 番号の無い冒険者（DispNo 0）
		for (short i = 0; i < len; i++)
		{
			// Rows still at 0 are appended after the highest number in row order, which turns the
			// example above into [3,1,2,4].
			if (CDB.CDB01PC.ID[i] <= 0) continue;
			if (CDB.CDB01PC.DispNo[i] == 0) { CDB.CDB01PC.DispNo[i] = no; no++; }
		}
	}

	//================================================================
	// CDB02 所持アイテム
	//================================================================

	// 冒険者の行の添字（ID と Pos が一致）。無ければ -1
	static short SyojiIx(short pcID, short pos)
	{
		// A match needs both owner and position, so the same pos held by different adventurers
		// never collides.
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
		{
			if (CDB.CDB02SyojiItem.ID[i] == pcID && CDB.CDB02SyojiItem.Pos[i] == pos) return i;
		}
		return -1;
	}

	// 冒険者の最初の空き所持位置（1～10）。満杯なら 0
	static short SyojiFreePos(short pcID)
	{
		// The positions are scanned upward, so the lowest gap is reused first. An adventurer
		// holding all ten positions gets 0.
		for (short pos = 1; pos <= 10; pos++)
		{
			if (SyojiIx(pcID, pos) < 0) return pos;
		}
		return 0;
	}

	// 所持品DBの最初の空き行。無ければ -1
	static short SyojiFreeRow()
	{
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
		{
			if (CDB.CDB02SyojiItem.ID[i] <= 0) return i;
		}
		return -1;
	}

	// 取り除いた所持位置より後ろの位置を 1 つずつ詰める
	static void SyojiPosClose(short pcID, short pos)
	{
		// This is called after the item at pos has left this owner, so the remaining positions
		// close up. For example, positions 1,2,3,4 with 2 removed become 1,2,3.
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
		{
			if (CDB.CDB02SyojiItem.ID[i] == pcID && CDB.CDB02SyojiItem.Pos[i] > pos) CDB.CDB02SyojiItem.Pos[i] -= 1;
		}
	}

	// マスターの武具の値。無ければ false
	static bool BuguInfo(short itemID, out string kName, out string fName, out short hty, out short jubaku, out short htyPow, out short htyDex, out short actID, out short actHson)
	{
		kName = string.Empty; fName = string.Empty;
		hty = 0; jubaku = 0; htyPow = 0; htyDex = 0; actID = 0; actHson = 0;
		// IDs 2000-2999 read UDB06Buki and IDs 3000-3999 read UDB07Bougu. Any other ID, or one
		// missing from the master, returns false with every out value left zero or empty.
		if (itemID >= 2000 && itemID <= 2999)
		{
			int ix = Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID);
			if (ix < 0) return false;
			kName = UDB.UDB06Buki.KName[ix]; fName = UDB.UDB06Buki.FName[ix];
			hty = UDB.UDB06Buki.HtyItem[ix]; jubaku = UDB.UDB06Buki.Jubaku[ix];
			htyPow = UDB.UDB06Buki.HtyPow[ix]; htyDex = UDB.UDB06Buki.HtyDex[ix];
			actID = UDB.UDB06Buki.ActID[ix]; actHson = UDB.UDB06Buki.ActHson[ix];
			return true;
		}
		if (itemID >= 3000 && itemID <= 3999)
		{
			int ix = Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID);
			if (ix < 0) return false;
			kName = UDB.UDB07Bougu.KName[ix]; fName = UDB.UDB07Bougu.FName[ix];
			hty = UDB.UDB07Bougu.HtyItem[ix]; jubaku = UDB.UDB07Bougu.Jubaku[ix];
			htyPow = UDB.UDB07Bougu.HtyPow[ix]; htyDex = UDB.UDB07Bougu.HtyDex[ix];
			actID = UDB.UDB07Bougu.ActID[ix]; actHson = UDB.UDB07Bougu.ActHson[ix];
			return true;
		}
		return false;
	}

	// 所持品の表示名（付けた名前、識別済みなら確定名、未識別なら不確定名）
	static string SyojiName(short row)
	{
		if (CDB.CDB02SyojiItem.UseName[row] != null && CDB.CDB02SyojiItem.UseName[row] != string.Empty) return CDB.CDB02SyojiItem.UseName[row];
		string kName, fName;
		short hty, jubaku, htyPow, htyDex, actID, actHson;
		if (!BuguInfo(CDB.CDB02SyojiItem.ItemID[row], out kName, out fName, out hty, out jubaku, out htyPow, out htyDex, out actID, out actHson)) return string.Empty;
		// Siki >= 1 counts as identified. An item that isn't weapon or armour and has no given
		// name shows as empty.
		if (CDB.CDB02SyojiItem.Siki[row] >= 1) return kName;
		return fName;
	}

	// 冒険者の最初の空き位置に新しい品物を入れる。siki 識別済み、soubi 装備中。
	// 追加値（打撃・命中・防護・回避・Ad*・成長）は 0、最大成長回数は武具 5・他 0。入れたら 0、満杯なら 1
	public static short CDB02Insert(short pcID, short itemID, short siki, short soubi)
	{
		// Both a free position for the owner and a free table row are needed. If either is
		// missing, 1 is returned and nothing is changed.
		short pos = SyojiFreePos(pcID);
		if (pos == 0) return 1;
		short row = SyojiFreeRow();
		if (row < 0) return 1;
		// Clearing first stops values left by a previous occupant of the row from carrying into
		// the new item.
		TblClearRow(typeof(CDB.CDB02SyojiItem), row);
		CDB.CDB02SyojiItem.ID[row] = pcID;
		CDB.CDB02SyojiItem.Pos[row] = pos;
		CDB.CDB02SyojiItem.ItemID[row] = itemID;
		CDB.CDB02SyojiItem.Siki[row] = siki;
		CDB.CDB02SyojiItem.Soubi[row] = soubi;
		// SeiMax is set from the ID range alone, whether or not the master table contains the
		// item.
		if (itemID >= 2000 && itemID <= 3999) CDB.CDB02SyojiItem.SeiMax[row] = 5;
		// An item inserted already equipped must supply its borrowed action at once.
		if (soubi >= 1) CDB03UpdateKari(pcID);
		return 0;
	}

	// 冒険者の所持品をすべて消して詰める
	public static void CDB02Delete(short pcID)
	{
		if (pcID <= 0) return;
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
		{
			if (CDB.CDB02SyojiItem.ID[i] == pcID) TblClearRow(typeof(CDB.CDB02SyojiItem), i);
		}
		// The compaction moves rows, so any row index a caller held before this call no longer
		// points at the same item.
		CDB02SortSect();
	}

	// 冒険者の所持位置 pos の品物を消す。後ろの位置を詰め、表の空き行も詰める
	public static void CDB02DeleteKobetu(short pcID, short pos)
	{
		short row = SyojiIx(pcID, pos);
		if (row < 0) return;
		// Soubi is read before the clear because the row is gone afterwards. The borrowed actions
		// are rebuilt only when an equipped item left.
		short soubi = CDB.CDB02SyojiItem.Soubi[row];
		TblClearRow(typeof(CDB.CDB02SyojiItem), row);
		SyojiPosClose(pcID, pos);
		CDB02SortSect();
		if (soubi >= 1) CDB03UpdateKari(pcID);
	}

	// 所持品DBの空き行を詰める。動かしたら 1、無ければ 0
	public static short CDB02SortSect()
	{
		return TblCompact(typeof(CDB.CDB02SyojiItem), "ID");
	}

	// 装備の結果の文字列：結果,変更後,変更前,装備解除1,装備解除2,理由1,理由2,理由3
	// 結果 0 以下で変更済み（0 普通、-1 呪縛された）、1 で変更できず理由を 5～7 に置く
	static string SoubiKekka(short code, string after, string before, string kaijo1, string kaijo2, string[] riyu)
	{
		// The caller splits on commas by field position, so every call fills all eight fields,
		// using empty strings for the unused ones.
		return code + "," + after + "," + before + "," + kaijo1 + "," + kaijo2 + "," + riyu[0] + "," + riyu[1] + "," + riyu[2];
	}

	// 所持位置 pos の武具を装備する。同じ部位（同じ表の同じ HtyItem）の装備は外す
	public static string CDB02Soubi(short pcID, short pos)
	{
		string[] riyu = new string[3] { string.Empty, string.Empty, string.Empty };
		short nr = 0;
		short row = SyojiIx(pcID, pos);
		if (row < 0)
		{
			riyu[0] = "・品物がありません";
			return SoubiKekka(1, string.Empty, string.Empty, string.Empty, string.Empty, riyu);
		}
		short itemID = CDB.CDB02SyojiItem.ItemID[row];
		string kName, fName;
		short hty, jubaku, htyPow, htyDex, actID, actHson;
		bool bugu = BuguInfo(itemID, out kName, out fName, out hty, out jubaku, out htyPow, out htyDex, out actID, out actHson);
		string name = SyojiName(row);
		if (!bugu) { riyu[nr++] = "・装備できる品物ではありません"; }
		// Both checks can add a reason, but an item that isn't weapon or armour never reaches the
		// identification check.
		if (bugu && CDB.CDB02SyojiItem.Siki[row] == 0) { riyu[nr++] = "・識別されていません"; }
		if (nr >= 1) return SoubiKekka(1, name, string.Empty, string.Empty, string.Empty, riyu);
		// Re-equipping an item that is already worn counts as success, with the same name as both
		// after and before.
		if (CDB.CDB02SyojiItem.Soubi[row] >= 1) return SoubiKekka(0, name, name, string.Empty, string.Empty, riyu);

		// 同じ部位の装備
		short[] hazusu = new short[10];
		short nh = 0;
		// Collects this owner's other equipped items that sit in the same master table and have
		// the same HtyItem. Cursed ones (Jubaku > 0) add a reason, up to three, and the rest are
		// queued to come off, up to ten.
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
		{
			if (i == row || CDB.CDB02SyojiItem.ID[i] != pcID || CDB.CDB02SyojiItem.Soubi[i] == 0) continue;
			short itemID2 = CDB.CDB02SyojiItem.ItemID[i];
			string kName2, fName2;
			short hty2, jubaku2, htyPow2, htyDex2, actID2, actHson2;
			if (!BuguInfo(itemID2, out kName2, out fName2, out hty2, out jubaku2, out htyPow2, out htyDex2, out actID2, out actHson2)) continue;
			// itemID / 1000 names the master table, so a weapon and an armour piece never clash
			// even with equal HtyItem. For example, 2105 and 3105 give 2 and 3.
			if (itemID2 / 1000 != itemID / 1000 || hty2 != hty) continue;
			if (jubaku2 > 0)
			{
				if (nr < 3) riyu[nr++] = "・呪縛された" + SyojiName(i) + "を外せません";
				continue;
			}
			if (nh < 10) hazusu[nh++] = i;
		}
		// A single cursed piece in the slot aborts the change before anything has been unequipped.
		if (nr >= 1) return SoubiKekka(1, name, string.Empty, string.Empty, string.Empty, riyu);

		string[] mae = new string[3] { string.Empty, string.Empty, string.Empty };
		// All queued items come off, but only the first three names fit the result string.
		for (short j = 0; j < nh; j++)
		{
			CDB.CDB02SyojiItem.Soubi[hazusu[j]] = 0;
			if (j < 3) mae[j] = SyojiName(hazusu[j]);
		}
		CDB.CDB02SyojiItem.Soubi[row] = 1;
		CDB03UpdateKari(pcID);
		short code = 0;
		// The change still happens; -1 only reports that the newly equipped item is itself cursed.
		if (jubaku > 0) code = -1;
		return SoubiKekka(code, name, mae[0], mae[1], mae[2], riyu);
	}

	// 所持位置 pos の装備を外す。呪縛された品は kyosei 1 のときだけ外せる。結果は CDB02Soubi と同じ形
	public static string CDB02SoubiKaijo(short pcID, short pos, short kyosei)
	{
		string[] riyu = new string[3] { string.Empty, string.Empty, string.Empty };
		short row = SyojiIx(pcID, pos);
		if (row < 0)
		{
			riyu[0] = "・品物がありません";
			return SoubiKekka(1, string.Empty, string.Empty, string.Empty, string.Empty, riyu);
		}
		string name = SyojiName(row);
		// An item that is not equipped reports success with no change.
		if (CDB.CDB02SyojiItem.Soubi[row] == 0) return SoubiKekka(0, "なし", name, string.Empty, string.Empty, riyu);
		string kName, fName;
		short hty, jubaku, htyPow, htyDex, actID, actHson;
		// The return value is ignored. For an item missing from the master, jubaku stays 0, so it
		// can always be removed.
		BuguInfo(CDB.CDB02SyojiItem.ItemID[row], out kName, out fName, out hty, out jubaku, out htyPow, out htyDex, out actID, out actHson);
		// Any non-zero kyosei forces the removal, because only 0 is tested here.
		if (jubaku > 0 && kyosei == 0)
		{
			riyu[0] = "・呪縛されていて外せません";
			return SoubiKekka(1, name, name, string.Empty, string.Empty, riyu);
		}
		CDB.CDB02SyojiItem.Soubi[row] = 0;
		CDB03UpdateKari(pcID);
		return SoubiKekka(0, "なし", name, string.Empty, string.Empty, riyu);
	}

	// 装備中の武具に、必要な筋力・器用さが足りないものがあれば 1、無ければ 0
	public static short CDB02SoubiGen(short pcID)
	{
		// An adventurer without a CDB01 row reports 0.
		short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
		if (pcIx < 0) return 0;
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
		{
			if (CDB.CDB02SyojiItem.ID[i] != pcID || CDB.CDB02SyojiItem.Soubi[i] == 0) continue;
			string kName, fName;
			short hty, jubaku, htyPow, htyDex, actID, actHson;
			if (!BuguInfo(CDB.CDB02SyojiItem.ItemID[i], out kName, out fName, out hty, out jubaku, out htyPow, out htyDex, out actID, out actHson)) continue;
			// The method returns at the first equipped item whose required strength or dexterity
			// exceeds the adventurer's value.
			if (htyPow > CDB.CDB01PC.Pow[pcIx] || htyDex > CDB.CDB01PC.Dex[pcIx]) return 1;
		}
		return 0;
	}

	// 所持位置 pos の品物を別の冒険者 toID に渡す（相手の最初の空き位置へ、装備は外れる）。渡したら 0、相手が満杯なら 1
	public static short CDB02Watas(short pcID, short pos, short toID)
	{
		// A missing item and a full receiver both return 1.
		short row = SyojiIx(pcID, pos);
		if (row < 0) return 1;
		short toPos = SyojiFreePos(toID);
		if (toPos == 0) return 1;
		short soubi = CDB.CDB02SyojiItem.Soubi[row];
		// The row stays where it is and only its owner, position and Soubi change, so no
		// compaction is needed. toID is not checked against CDB01.
		CDB.CDB02SyojiItem.ID[row] = toID;
		CDB.CDB02SyojiItem.Pos[row] = toPos;
		CDB.CDB02SyojiItem.Soubi[row] = 0;
		// Only the giver's positions close up. The item goes to the receiver's lowest free
		// position.
		SyojiPosClose(pcID, pos);
		if (soubi >= 1) CDB03UpdateKari(pcID);
		return 0;
	}

	//================================================================
	// CDB03 可能アクション
	//================================================================

	// アクションの行。無ければ空き行に作る（作れなければ -1）
	static short ActionRow(short actID, bool make)
	{
		// With make false this is a pure lookup. With make true it claims the first row whose
		// ActID is 0 or less.
		short row = (short)Array.IndexOf(CDB.CDB03Action.ActID, actID);
		if (row >= 0 || !make) return row;
		for (short i = 0; i < CDB.CDB03Action.ActID.Length; i++)
		{
			if (CDB.CDB03Action.ActID[i] <= 0)
			{
				// Clearing the new row stops any per-adventurer column from carrying a value left
				// by a former action.
				TblClearRow(typeof(CDB.CDB03Action), i);
				CDB.CDB03Action.ActID[i] = actID;
				return i;
			}
		}
		return -1;
	}

	// 冒険者がアクションを修得する。新しく覚えたら 0、もう覚えていたら 1
	public static short CDB03Insert(short pcID, short actID)
	{
		short[] col = PcCol(typeof(CDB.CDB03Action), "PC", pcID);
		short row = ActionRow(actID, true);
		if (col == null || row < 0) return 1;
		// A borrowed value of 2 is overwritten with 1, so the action stays learned after the item
		// is unequipped.
		if (col[row] == 1) return 1;
		col[row] = 1;
		return 0;
	}

	// 冒険者の修得をすべて消す
	public static void CDB03Delete(short pcID)
	{
		short[] col = PcCol(typeof(CDB.CDB03Action), "PC", pcID);
		if (col == null) return;
		for (short i = 0; i < col.Length; i++) col[i] = 0;
	}

	// 空き行を詰める
	public static short CDB03SortSect()
	{
		return TblCompact(typeof(CDB.CDB03Action), "ActID");
	}

	// 装備中の武具から借りるアクション（値 2）を付け直す
	public static void CDB03UpdateKari(short pcID)
	{
		short[] col = PcCol(typeof(CDB.CDB03Action), "PC", pcID);
		if (col == null) return;
		for (short i = 0; i < col.Length; i++)
		{
			// Step one drops every borrowed mark, so actions from items that are no longer
			// equipped vanish.
			if (col[i] == 2) col[i] = 0;
		}
		// Step two marks 2 only where the value is 0, so learned actions (1) are never downgraded.
		// For example, [1,2,0] with an item granting the row 2 action becomes [1,0,2].
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
		{
			if (CDB.CDB02SyojiItem.ID[i] != pcID || CDB.CDB02SyojiItem.Soubi[i] == 0) continue;
			string kName, fName;
			short hty, jubaku, htyPow, htyDex, actID, actHson;
			if (!BuguInfo(CDB.CDB02SyojiItem.ItemID[i], out kName, out fName, out hty, out jubaku, out htyPow, out htyDex, out actID, out actHson)) continue;
			if (actID <= 0) continue;
			short row = ActionRow(actID, true);
			if (row < 0) continue;
			// Two equipped items granting the same action leave a single mark of 2.
			if (col[row] == 0) col[row] = 2;
		}
	}

	// アクションを使ったあとの処理：武具から借りたアクションなら、その武具が ActHson％で壊れて無くなる
	public static void CDB03UpdateUse(short pcID, short actID)
	{
		short[] col = PcCol(typeof(CDB.CDB03Action), "PC", pcID);
		short row = ActionRow(actID, false);
		// Only a borrowed action (value 2) can break gear. A learned action never touches the
		// equipment.
		if (col == null || row < 0 || col[row] != 2) return;
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
		{
			if (CDB.CDB02SyojiItem.ID[i] != pcID || CDB.CDB02SyojiItem.Soubi[i] == 0) continue;
			string kName, fName;
			short hty, jubaku, htyPow, htyDex, wActID, actHson;
			if (!BuguInfo(CDB.CDB02SyojiItem.ItemID[i], out kName, out fName, out hty, out jubaku, out htyPow, out htyDex, out wActID, out actHson)) continue;
			if (wActID != actID) continue;
			// The item breaks when a roll of CRan.CreRan(1, 100) is not above ActHson.
			// CDB02DeleteKobetu then compacts CDB02 and rebuilds the borrowed actions.
			if (CRan.CreRan(1, 100) <= actHson)
			{
				CDB02DeleteKobetu(pcID, CDB.CDB02SyojiItem.Pos[i]);
			}
			// The method returns after the first equipped item granting actID, whether or not it
			// broke, so at most one item is lost per use.
			return;
		}
	}

	//================================================================
	// CDB04 所持スキル
	//================================================================

	// 冒険者のスキルをすべて消す
	public static void CDB04Delete(short pcID)
	{
		short[] col = PcCol(typeof(CDB.CDB04Skill), "PC", pcID);
		if (col == null) return;
		for (short i = 0; i < col.Length; i++) col[i] = 0;
	}

	// 空き行を詰めて SKID 順に並べる。動かしたら 1
	public static short CDB04SortSect()
	{
		return TblSortByKey(typeof(CDB.CDB04Skill), "SKID");
	}

	//================================================================
	// CDB05 パーティー
	//================================================================

	// 動けない状態（麻痺・石化・死亡・灰化・消失）なら 1
	static short Ugokenai(short pcIx)
	{
		if (CDB.CDB01PC.Jty05[pcIx] > 0 || CDB.CDB01PC.Jty06[pcIx] > 0 || CDB.CDB01PC.Jty07[pcIx] > 0 ||
			CDB.CDB01PC.Jty08[pcIx] > 0 || CDB.CDB01PC.Jty09[pcIx] > 0) return 1;
		return 0;
	}

	// パーティーの行を空にし、操作中のパーティーなら CDB50ETC.SW[3] も 0 にする
	static void PtClear(short ptIx)
	{
		// This comparison must happen before the clear, because clearing zeroes PTID.
		if (CDB.CDB50ETC.SW[3] == CDB.CDB05Syozoku.PTID[ptIx]) CDB.CDB50ETC.SW[3] = 0;
		TblClearRow(typeof(CDB.CDB05Syozoku), ptIx);
	}

	// 冒険者をパーティーから外して後ろのメンバーを詰める（前後列も）。担当も外す。
	// 外れた冒険者は、動けない状態なら寺院（SzkSW -1）、そうでなければ酒場待機（0）。
	// 最後の一人ならパーティーを消す。寺院へ送った人数（0 か 1）を返す
	public static short CDB05PcDelete(short pcID)
	{
		if (pcID <= 0) return 0;
		for (short p = 0; p < CDB.CDB05Syozoku.PTID.Length; p++)
		{
			// mem and fb hold references to the column arrays themselves, so shifting through them
			// edits the table in place.
			short[][] mem = new short[6][] { CDB.CDB05Syozoku.PC01, CDB.CDB05Syozoku.PC02, CDB.CDB05Syozoku.PC03, CDB.CDB05Syozoku.PC04, CDB.CDB05Syozoku.PC05, CDB.CDB05Syozoku.PC06 };
			short[][] fb = new short[6][] { CDB.CDB05Syozoku.PC01FB, CDB.CDB05Syozoku.PC02FB, CDB.CDB05Syozoku.PC03FB, CDB.CDB05Syozoku.PC04FB, CDB.CDB05Syozoku.PC05FB, CDB.CDB05Syozoku.PC06FB };
			short at = -1;
			for (short m = 0; m < 6; m++)
			{
				if (mem[m][p] == pcID) { at = m; break; }
			}
			if (at < 0) continue;
			// Later members and their front/back values move up one slot. For example,
			// [3,7,9,0,0,0] without 7 becomes [3,9,0,0,0,0].
			for (short m = at; m < 5; m++)
			{
				mem[m][p] = mem[m + 1][p];
				fb[m][p] = fb[m + 1][p];
			}
			mem[5][p] = 0;
			fb[5][p] = 0;
			if (CDB.CDB05Syozoku.Tanto1[p] == pcID) CDB.CDB05Syozoku.Tanto1[p] = 0;
			if (CDB.CDB05Syozoku.Tanto2[p] == pcID) CDB.CDB05Syozoku.Tanto2[p] = 0;
			if (CDB.CDB05Syozoku.MpTPc1[p] == pcID) CDB.CDB05Syozoku.MpTPc1[p] = 0;
			if (CDB.CDB05Syozoku.MpTPc2[p] == pcID) CDB.CDB05Syozoku.MpTPc2[p] = 0;
			if (CDB.CDB05Syozoku.MpTPc3[p] == pcID) CDB.CDB05Syozoku.MpTPc3[p] = 0;
			short tera = 0;
			// An adventurer without a CDB01 row keeps its SzkSW untouched, and 0 is returned.
			short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
			if (pcIx >= 0)
			{
				tera = Ugokenai(pcIx);
				CDB.CDB01PC.SzkSW[pcIx] = (short)(tera == 1 ? -1 : 0);
			}
			// An empty PC01 after the shift means the removed adventurer was the only member. The
			// method then returns after the first party that contained pcID.
			if (CDB.CDB05Syozoku.PC01[p] <= 0) PtClear(p);
			return tera;
		}
		return 0;
	}

	// パーティーを消す。mode 0：メンバーを、動けない状態なら寺院（SzkSW -1）、そうでなければ酒場待機（0）へ。
	// mode 1：メンバーの SzkSW は呼び出し元が決めたまま。操作中のパーティーなら CDB50ETC.SW[3] を 0 にする。
	// 寺院にいることになったメンバーの人数を返す
	public static short CDB05PtDelete(short ptID, short mode = 0)
	{
		short p = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, ptID);
		if (p < 0 || ptID <= 0) return 0;
		// The member IDs are copied into a new array before PtClear zeroes the row. The party row
		// itself is not compacted.
		short[] mem = new short[6] { CDB.CDB05Syozoku.PC01[p], CDB.CDB05Syozoku.PC02[p], CDB.CDB05Syozoku.PC03[p], CDB.CDB05Syozoku.PC04[p], CDB.CDB05Syozoku.PC05[p], CDB.CDB05Syozoku.PC06[p] };
		short tera = 0;
		for (short m = 0; m < 6; m++)
		{
			if (mem[m] <= 0) continue;
			short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, mem[m]);
			if (pcIx < 0) continue;
			if (mode == 0) CDB.CDB01PC.SzkSW[pcIx] = (short)(Ugokenai(pcIx) == 1 ? -1 : 0);
			// In mode 1 this count reads SzkSW exactly as the caller already set it.
			if (CDB.CDB01PC.SzkSW[pcIx] == -1) tera++;
		}
		PtClear(p);
		return tera;
	}

	// 空き行を詰める
	public static short CDB05SortSect()
	{
		return TblCompact(typeof(CDB.CDB05Syozoku), "PTID");
	}

	// 担当をメンバーから自動で決める。optSW 1 罠担当（Tanto1：器用さ＋素早さ＋運が最大）、
	// 2 識別担当（Tanto2：知力が最大）、3 両方（罠担当とは別の人から識別担当）
	public static void CDB05TantoEnter(short ptID, short optSW)
	{
		short p = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, ptID);
		if (p < 0) return;
		short[] mem = new short[6] { CDB.CDB05Syozoku.PC01[p], CDB.CDB05Syozoku.PC02[p], CDB.CDB05Syozoku.PC03[p], CDB.CDB05Syozoku.PC04[p], CDB.CDB05Syozoku.PC05[p], CDB.CDB05Syozoku.PC06[p] };
		if (optSW == 1 || optSW == 3)
		{
			// best starts at 0, so a party with no valid member gets 0. Only a strictly greater
			// sum replaces the choice, so ties keep the earlier slot.
			short best = 0; int bestVal = -1;
			for (short m = 0; m < 6; m++)
			{
				short ix = (short)Array.IndexOf(CDB.CDB01PC.ID, mem[m]);
				if (mem[m] <= 0 || ix < 0) continue;
				int val = CDB.CDB01PC.Dex[ix] + CDB.CDB01PC.Qui[ix] + CDB.CDB01PC.Luc[ix];
				if (val > bestVal) { bestVal = val; best = mem[m]; }
			}
			CDB.CDB05Syozoku.Tanto1[p] = best;
			// The same adventurer cannot hold both roles, so a clash clears the identification
			// role.
			if (CDB.CDB05Syozoku.Tanto2[p] == best) CDB.CDB05Syozoku.Tanto2[p] = 0;
		}
		if (optSW == 2 || optSW == 3)
		{
			short best = 0; int bestVal = -1;
			for (short m = 0; m < 6; m++)
			{
				short ix = (short)Array.IndexOf(CDB.CDB01PC.ID, mem[m]);
				if (mem[m] <= 0 || ix < 0) continue;
				// The current Tanto1 is excluded even with optSW 2. A party of one whose only
				// member is Tanto1 therefore gets Tanto2 = 0.
				if (mem[m] == CDB.CDB05Syozoku.Tanto1[p]) continue;
				int val = CDB.CDB01PC.Int[ix];
				if (val > bestVal) { bestVal = val; best = mem[m]; }
			}
			CDB.CDB05Syozoku.Tanto2[p] = best;
		}
	}

	//================================================================
	// CDB06 素材
	//================================================================

	// 素材を 1 つ登録する（同じ素材があれば個数を足す）
	public static void CDB06Insert(short sozaiID)
	{
		short row = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, sozaiID);
		if (row < 0)
		{
			// An unseen material takes the first row whose SozaiID is 0. A full table drops the
			// material silently.
			row = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, (short)0);
			if (row < 0) return;
			TblClearRow(typeof(CDB.CDB06Sozai), row);
			CDB.CDB06Sozai.SozaiID[row] = sozaiID;
			int ux = Array.IndexOf(UDB.UDB08Sozai.ID, (int)sozaiID);
			if (ux >= 0) CDB.CDB06Sozai.Bunrui[row] = UDB.UDB08Sozai.Bunrui[ux];
		}
		// This runs for both new and existing rows, so a new material starts at 1.
		CDB.CDB06Sozai.Kosu[row] += 1;
	}

	// 空き行を詰めて素材ID順に並べる。動かしたら 1
	public static short CDB06SortSect()
	{
		return TblSortByKey(typeof(CDB.CDB06Sozai), "SozaiID");
	}

	//================================================================
	// CDB07 信頼度
	//================================================================

	// 冒険者の行を作る（値は 0）
	public static void CDB07Insert(short pcID)
	{
		// Duplicates and non-positive IDs are ignored, and a full table is left as it is.
		if (pcID <= 0 || Array.IndexOf(CDB.CDB07Sinrai.SnID, pcID) >= 0) return;
		short row = (short)Array.IndexOf(CDB.CDB07Sinrai.SnID, (short)0);
		if (row < 0) return;
		TblClearRow(typeof(CDB.CDB07Sinrai), row);
		CDB.CDB07Sinrai.SnID[row] = pcID;
	}

	// 冒険者の行と、ほかの冒険者の行にある列を消す
	public static void CDB07Delete(short pcID)
	{
		if (pcID <= 0) return;
		short row = (short)Array.IndexOf(CDB.CDB07Sinrai.SnID, pcID);
		if (row >= 0) TblClearRow(typeof(CDB.CDB07Sinrai), row);
		short[] col = PcCol(typeof(CDB.CDB07Sinrai), "PC", pcID);
		if (col == null) return;
		for (short i = 0; i < col.Length; i++) col[i] = 0;
	}

	// 空き行を詰める
	public static short CDB07SortSect()
	{
		return TblCompact(typeof(CDB.CDB07Sinrai), "SnID");
	}

	// パーティーのメンバー同士の信頼度に add を足す
	static void SinraiAdd(short ptID, short add)
	{
		// For each ordered pair of distinct members, the cell in the first member's row and the
		// second member's PC column grows by add. Members without a row are skipped, and no
		// clamping happens here.
		short p = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, ptID);
		if (p < 0 || ptID <= 0) return;
		short[] mem = new short[6] { CDB.CDB05Syozoku.PC01[p], CDB.CDB05Syozoku.PC02[p], CDB.CDB05Syozoku.PC03[p], CDB.CDB05Syozoku.PC04[p], CDB.CDB05Syozoku.PC05[p], CDB.CDB05Syozoku.PC06[p] };
		for (short a = 0; a < 6; a++)
		{
			if (mem[a] <= 0) continue;
			short row = (short)Array.IndexOf(CDB.CDB07Sinrai.SnID, mem[a]);
			if (row < 0) continue;
			for (short b = 0; b < 6; b++)
			{
				if (b == a || mem[b] <= 0) continue;
				short[] col = PcCol(typeof(CDB.CDB07Sinrai), "PC", mem[b]);
				if (col == null) continue;
				col[row] += add;
			}
		}
	}

	// 宝箱まで（戦闘を勝ち抜いた）パーティーの信頼度を 1 上げる
	public static void CDB07Update(short ptID)
	{
		SinraiAdd(ptID, 1);
	}

	// 迷宮へ出発するパーティーの信頼度を 1 上げる
	public static void CDB07UpdateDgn(short ptID)
	{
		SinraiAdd(ptID, 1);
	}

	// 信頼度を 0～100 に収める
	public static void CDB07UpdateMinMax()
	{
		// Clamps every cell of PC01 to PC40 to the range 0-100, including cells in empty rows.
		for (short pc = 1; pc <= 40; pc++)
		{
			short[] col = PcCol(typeof(CDB.CDB07Sinrai), "PC", pc);
			for (short i = 0; i < col.Length; i++)
			{
				if (col[i] < 0) col[i] = 0;
				if (col[i] > 100) col[i] = 100;
			}
		}
	}

	//================================================================
	// CDB08 可能アクション表示順
	//================================================================

	// 冒険者の表示順の最後にアクションを加える（もう並んでいればそのまま）
	public static void CDB08Insert(short pcID, short actID)
	{
		short[] col = PcCol(typeof(CDB.CDB08ActDisp), "Dp", pcID);
		if (col == null) return;
		short row = (short)Array.IndexOf(CDB.CDB08ActDisp.ActID, actID);
		if (row < 0)
		{
			row = (short)Array.IndexOf(CDB.CDB08ActDisp.ActID, (short)0);
			if (row < 0) return;
			TblClearRow(typeof(CDB.CDB08ActDisp), row);
			CDB.CDB08ActDisp.ActID[row] = actID;
		}
		if (col[row] >= 1) return;
		// Display numbers start at 1. A new entry gets one past the highest number among live
		// rows, so existing 1,2,3 gives 4.
		short max = 0;
		for (short i = 0; i < col.Length; i++)
		{
			if (CDB.CDB08ActDisp.ActID[i] > 0 && col[i] > max) max = col[i];
		}
		// An action that already has a number keeps it, because of the check above.
		col[row] = (short)(max + 1);
	}

	// 冒険者の表示順を消す
	public static void CDB08Delete(short pcID)
	{
		short[] col = PcCol(typeof(CDB.CDB08ActDisp), "Dp", pcID);
		if (col == null) return;
		for (short i = 0; i < col.Length; i++) col[i] = 0;
	}

	// 空き行を詰める
	public static short CDB08SortSect()
	{
		return TblCompact(typeof(CDB.CDB08ActDisp), "ActID");
	}

	// アクション actID を、アクション toActID のいる順番へ動かす（間のアクションは 1 つずつずれる）
	public static void CDB08Update(short pcID, short actID, short toActID)
	{
		short[] col = PcCol(typeof(CDB.CDB08ActDisp), "Dp", pcID);
		if (col == null) return;
		short row = (short)Array.IndexOf(CDB.CDB08ActDisp.ActID, actID);
		short toRow = (short)Array.IndexOf(CDB.CDB08ActDisp.ActID, toActID);
		if (row < 0 || toRow < 0 || row == toRow) return;
		short a = col[row];
		short t = col[toRow];
		if (a <= 0 || t <= 0) return;
		// Entries between the two positions shift by one toward the gap. Moving order 1 to order 4
		// turns 2,3,4 into 1,2,3. Moving order 4 to order 2 turns 2,3 into 3,4.
		for (short i = 0; i < col.Length; i++)
		{
			if (i == row || CDB.CDB08ActDisp.ActID[i] <= 0 || col[i] <= 0) continue;
			if (a < t && col[i] > a && col[i] <= t) col[i] -= 1;
			if (a > t && col[i] >= t && col[i] < a) col[i] += 1;
		}
		// The moved action takes the target's old number, so the numbers stay a set with no gaps.
		col[row] = t;
	}

	//================================================================
	// CDB10 商品在庫・CDB11 モンスター討伐数
	//================================================================

	// 空き行を詰めてアイテムID順に並べる。動かしたら 1
	public static short CDB10SortSect()
	{
		return TblSortByKey(typeof(CDB.CDB10Zaiko), "ItemID");
	}

	// 空き行（BatID 0）を詰めてステージID（BatSID）順に並べる。動かしたら 1
	public static short CDB11SortSect()
	{
		// Emptiness is judged by BatID, while the stable insertion sort below orders by BatSID.
		short moved = TblCompact(typeof(CDB.CDB11Toubatu), "BatID");
		short used = 0;
		while (used < CDB.CDB11Toubatu.BatID.Length && CDB.CDB11Toubatu.BatID[used] > 0) used++;
		for (short i = 1; i < used; i++)
		{
			for (short j = i; j > 0 && CDB.CDB11Toubatu.BatSID[j - 1] > CDB.CDB11Toubatu.BatSID[j]; j--)
			{
				TblSwapRow(typeof(CDB.CDB11Toubatu), j - 1, j);
				moved = 1;
			}
		}
		return moved;
	}

	//================================================================
	// CDB12 倉庫
	//================================================================

	// 倉庫に入っている品物の数
	public static short CDB12SoukoKazu()
	{
		short n = 0;
		for (short i = 0; i < CDB.CDB12Souko.sID.Length; i++)
		{
			if (CDB.CDB12Souko.sID[i] > 0) n++;
		}
		return n;
	}

	// 冒険者の所持位置 pos の品物を倉庫へ預ける（新しい倉庫ID、分類はアイテムIDの千の位）。預けたら 0、倉庫が満杯なら 1
	public static short CDB12Insert(short pcID, short pos)
	{
		short src = SyojiIx(pcID, pos);
		if (src < 0) return 1;
		// The count must stay below Length - 1, so storage holds at most one item fewer than its
		// row count.
		if (CDB12SoukoKazu() >= CDB.CDB12Souko.sID.Length - 1) return 1;
		short row = (short)Array.IndexOf(CDB.CDB12Souko.sID, (short)0);
		if (row < 0) return 1;
		// The new ID is one past the highest in use; for example, IDs 3 and 8 give 9.
		short newID = 0;
		for (short i = 0; i < CDB.CDB12Souko.sID.Length; i++)
		{
			if (CDB.CDB12Souko.sID[i] > newID) newID = CDB.CDB12Souko.sID[i];
		}
		TblClearRow(typeof(CDB.CDB12Souko), row);
		CDB.CDB12Souko.sID[row] = (short)(newID + 1);
		CDB.CDB12Souko.sItID[row] = CDB.CDB02SyojiItem.ItemID[src];
		// The thousands digit of the item ID; for example, 2105 gives 2.
		CDB.CDB12Souko.sBunr[row] = (short)(CDB.CDB02SyojiItem.ItemID[src] / 1000);
		// Copying must happen before CDB02DeleteKobetu clears the source row. Soubi is not copied,
		// so a stored item is never worn.
		KoumokuCopy(typeof(CDB.CDB02SyojiItem), src, typeof(CDB.CDB12Souko), row);
		CDB02DeleteKobetu(pcID, pos);
		return 0;
	}

	// 倉庫ID sID の品物を冒険者の最初の空き位置へ引き出す（装備はしない）。
	// 引き出したあと冒険者にもう空きが無ければ（満杯で引き出せなかったときも）1、まだ空きがあれば 0
	public static short CDB12Delete(short pcID, short sID)
	{
		short row = (short)Array.IndexOf(CDB.CDB12Souko.sID, sID);
		// 1 here can mean an unknown sID, a full inventory or no free CDB02 row, with nothing
		// changed.
		short pos = SyojiFreePos(pcID);
		short dst = SyojiFreeRow();
		if (row < 0 || sID <= 0 || pos == 0 || dst < 0) return 1;
		TblClearRow(typeof(CDB.CDB02SyojiItem), dst);
		CDB.CDB02SyojiItem.ID[dst] = pcID;
		CDB.CDB02SyojiItem.Pos[dst] = pos;
		// The item ID is set by hand because its column names differ between the tables, unlike
		// the shared columns KoumokuCopy moves.
		CDB.CDB02SyojiItem.ItemID[dst] = CDB.CDB12Souko.sItID[row];
		KoumokuCopy(typeof(CDB.CDB12Souko), row, typeof(CDB.CDB02SyojiItem), dst);
		TblClearRow(typeof(CDB.CDB12Souko), row);
		CDB12SortSect();
		// The return value tells the caller whether there is room for another withdrawal, not
		// whether this one worked.
		if (SyojiFreePos(pcID) == 0) return 1;
		return 0;
	}

	// 空き行を詰める
	public static short CDB12SortSect()
	{
		return TblCompact(typeof(CDB.CDB12Souko), "sID");
	}

	// 所持品と倉庫に共通の列（識別・成長・追加値・名前）を写す
	static void KoumokuCopy(Type from, int fromRow, Type to, int toRow)
	{
		// Both tables must declare each listed column with compatible element types, because the
		// values are moved by name through GetField.
		string[] cols = { "Siki", "SeiMax", "SeiNow", "Dageki", "Meityu", "Bougo", "Kaihi",
			"AdPow", "AdDex", "AdQui", "AdDur", "AdVit", "AdInt", "AdMap", "AdFai", "AdSpp", "AdMen", "AdLuc",
			"AdMana", "AdHono", "AdKoor", "AdKaze", "AdKami", "AdDait", "AdSeik", "AdYami",
			"AdSuim", "AdTinm", "AdKyof", "AdDoku", "AdMahi", "AdSeki", "AdSoku", "UseName" };
		foreach (string c in cols)
		{
			Array a = (Array)from.GetField(c).GetValue(null);
			Array b = (Array)to.GetField(c).GetValue(null);
			b.SetValue(a.GetValue(fromRow), toRow);
		}
	}

	//================================================================
	// CDB20 地図記録・CDB22 扉
	//================================================================

	// 空き行を詰める
	public static short CDB20SortSect()
	{
		return TblCompact(typeof(CDB.CDB20MapWrt), "FlrID");
	}

	// 扉（sybt 1 シークレットドア、2 鍵付きドア）が解除済み（SW 1）なら 1、手付かずか解除していない（SW 0）なら 0
	public static short CDB22DoorChk(short sybt, short doorID)
	{
		for (short i = 0; i < CDB.CDB22Door.ID.Length; i++)
		{
			// A door counts as opened only when its row matches both type and ID and SW is exactly
			// 1.
			if (CDB.CDB22Door.Sybt[i] == sybt && CDB.CDB22Door.ID[i] == doorID && CDB.CDB22Door.SW[i] == 1) return 1;
		}
		return 0;
	}

	// 扉を解除済みにする。sw 1 は地図の扉の項を空白に、0 は「何か」と表記する
	public static void CDB22DoorUpdate(short sybt, short doorID, short sw)
	{
		// An existing row for the same type and ID is reused, so a door never gets two rows.
		short row = -1;
		for (short i = 0; i < CDB.CDB22Door.ID.Length; i++)
		{
			if (CDB.CDB22Door.Sybt[i] == sybt && CDB.CDB22Door.ID[i] == doorID) { row = i; break; }
		}
		if (row < 0)
		{
			// Otherwise the first row with Sybt 0 and ID 0 is taken. A full table ignores the
			// update.
			for (short i = 0; i < CDB.CDB22Door.ID.Length; i++)
			{
				if (CDB.CDB22Door.Sybt[i] == 0 && CDB.CDB22Door.ID[i] == 0) { row = i; break; }
			}
		}
		if (row < 0) return;
		CDB.CDB22Door.Sybt[row] = sybt;
		CDB.CDB22Door.ID[row] = doorID;
		// A door stored with sw 0 has a row, but CDB22DoorChk still returns 0 for it.
		CDB.CDB22Door.SW[row] = sw;
	}
}
