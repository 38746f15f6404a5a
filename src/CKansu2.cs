/*
 * Further helpers built on CKansu's lookups (PcIx, PtMembers, PcColumn, ActFlag) cover spell
 * books, equip and learning checks, skills, defeat counts and the death penalty. Most return
 * display strings or 0/1 flags. DeathPenalty and SkillForget change table values in place, and
 * JumonsyoString returns nothing but writes three aligned comma lists into UDB.wkArea.wkAreaStr[0]
 * to [2] for the caller to read afterwards. JumonsyoString takes spell schools as 1 to 4 and adds
 * 1 before comparing with Syubetu, while MagicDispStr accepts the four-digit entries built by
 * CKansu.UseMagicStr.
 */
using System;

// 共通関数その２：呪文書・装備可否・スキル・死亡など。
public static class CKansu2
{
	// 死亡ペナルティ：生命力が１下がる（1 未満にはならない）
	public static void DeathPenalty(short pcID, short mode)
	{
		short ix = CKansu.PcIx(pcID);
		if (ix < 0) return;
		// Vitality drops only while above 1, so a value of 1 or less is left unchanged; mode is
		// not read.
		if (CDB.CDB01PC.Vit[ix] > 1) CDB.CDB01PC.Vit[ix] = (short)(CDB.CDB01PC.Vit[ix] - 1);
	}

	// 修得に使える識別済の呪文書の一覧を、同じ長さの３つのカンマ区切りで作業領域に書く
	// wkAreaStr[0] 呪文書のアイテムID　[1] 倉庫ID（所持品なら 0）　[2] 持ち主の冒険者ID（倉庫なら 0）
	// src 0:全て 1:操作中パーティの所持品 2:倉庫　school 0:全系統 1～4:マナ・神聖・精霊・練気（Syubetu 2～5）
	public static void JumonsyoString(short src, short school)
	{
		string wItem = string.Empty;
		string wSouko = string.Empty;
		string wPc = string.Empty;
		// With src 0, books held by the party are listed first, then stored ones.
		if (src == 0 || src == 1) {
			foreach (short pc in CKansu.PtMembers(CDB.CDB50ETC.SW[3])) {
				if (pc <= 0) continue;
				for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
					// Only identified books count; whether they are equipped does not matter.
					if (CDB.CDB02SyojiItem.ID[i] != pc || CDB.CDB02SyojiItem.Siki[i] != 1) continue;
					if (!JumonsyoKa(CDB.CDB02SyojiItem.ItemID[i], school)) continue;
					// The separator is added to all three lists at once, so position n in each
					// list describes the same book.
					if (wItem != string.Empty) { wItem += ","; wSouko += ","; wPc += ","; }
					wItem += CDB.CDB02SyojiItem.ItemID[i]; wSouko += "0"; wPc += pc;
				}
			}
		}
		if (src == 0 || src == 2) {
			for (short i = 0; i < CDB.CDB12Souko.sID.Length; i++) {
				if (CDB.CDB12Souko.sID[i] <= 0 || CDB.CDB12Souko.Siki[i] != 1) continue;
				if (!JumonsyoKa(CDB.CDB12Souko.sItID[i], school)) continue;
				if (wItem != string.Empty) { wItem += ","; wSouko += ","; wPc += ","; }
				// Stored books get their sID and owner 0, mirroring the 0 storage ID given to
				// books held by the party.
				wItem += CDB.CDB12Souko.sItID[i]; wSouko += CDB.CDB12Souko.sID[i]; wPc += "0";
			}
		}
		// An empty result still overwrites all three slots with string.Empty, replacing an earlier
		// call's lists.
		UDB.wkArea.wkAreaStr[0] = wItem;
		UDB.wkArea.wkAreaStr[1] = wSouko;
		UDB.wkArea.wkAreaStr[2] = wPc;
	}

	// 呪文書（5000番台）で、その呪文の系統が school に合うか
	static bool JumonsyoKa(short itemID, short school)
	{
		if (itemID < 5000 || itemID > 5999) return false;
		int ax = Array.IndexOf(UDB.UDB05Action.ItemID, (int)itemID);
		if (ax < 0) return false;
		// school 0 accepts every linked book; otherwise school n matches Syubetu n + 1, so 3
		// matches Syubetu 4. Books not linked to an action are rejected.
		return school == 0 || UDB.UDB05Action.Syubetu[ax] == school + 1;
	}

	// 装備できるか："装備可"／"装備不可"（武器・防具以外は "───"）
	// 種族（E＋種族略称）、職業（E＋職業略称）、性別（EMale/EFemale）、性格（EGood/ENeut/EEvil）の列がすべて 1 以上なら可
	public static string KakuninSoubi(short pcID, short itemID)
	{
		Type t = null;
		int bx = -1;
		if (itemID >= 2000 && itemID <= 2999) { t = typeof(CUserDataBase.UDB06Buki); bx = Array.IndexOf(UDB.UDB06Buki.ID, (int)itemID); }
		if (itemID >= 3000 && itemID <= 3999) { t = typeof(CUserDataBase.UDB07Bougu); bx = Array.IndexOf(UDB.UDB07Bougu.ID, (int)itemID); }
		short ix = CKansu.PcIx(pcID);
		// Other items, unknown item IDs and unknown adventurers give ---.
		if (t == null || bx < 0 || ix < 0) return "───";
		int sx = Array.IndexOf(UDB.UDB01Szk.ID, (int)CDB.CDB01PC.SzkCD[ix]);
		int cx = Array.IndexOf(UDB.UDB02Class.ID, (int)CDB.CDB01PC.ClsCD[ix]);
		string seikak = "ENeut";
		if (CDB.CDB01PC.Seikak[ix] == 1) seikak = "EGood";
		if (CDB.CDB01PC.Seikak[ix] == 3) seikak = "EEvil";
		// Sex is taken from the parity of the race code: odd reads as male, even as female.
		string sex = (CDB.CDB01PC.SzkCD[ix] % 2 == 1) ? "EMale" : "EFemale";
		// An unknown race or class gives "" as its column name.
		string[] cols = { sx >= 0 ? "E" + UDB.UDB01Szk.Ryaku[sx] : "", cx >= 0 ? "E" + UDB.UDB02Class.Ryaku[cx] : "", sex, seikak };
		foreach (string c in cols) {
			System.Reflection.FieldInfo fi = t.GetField(c);
			// A missing column, or a value below 1 in the item's row, refuses the item; all four
			// columns must pass.
			if (fi == null || ((short[])fi.GetValue(null))[bx] < 1) return "装備不可";
		}
		return "装備可";
	}

	// 呪文書を修得できるか："修得可"／"修得済"／"修得不可"（呪文書以外は "───"）
	// 修得不可は知力・魔力・信仰・精霊・精神のどれかが呪文の必要値（Hty）に届かないとき
	public static string KakuninSyutoku(short pcID, short itemID)
	{
		if (itemID < 5000 || itemID > 5999) return "───";
		int ax = Array.IndexOf(UDB.UDB05Action.ItemID, (int)itemID);
		short ix = CKansu.PcIx(pcID);
		// Unknown books or adventurers also give ---.
		if (ax < 0 || ix < 0) return "───";
		// The learned check comes first, so a learned spell reads 修得済 even if the stats are now
		// too low; any non-zero flag, the provisional 2 included, counts.
		if (CKansu.ActFlag(pcID, (short)UDB.UDB05Action.ID[ax]) != 0) return "修得済";
		// Failing any one of the five requirements refuses; Int 12 against HtyInt 14 refuses even
		// when the other four pass.
		if (CDB.CDB01PC.Int[ix] < UDB.UDB05Action.HtyInt[ax] || CDB.CDB01PC.Map[ix] < UDB.UDB05Action.HtyMap[ax] || CDB.CDB01PC.Fai[ix] < UDB.UDB05Action.HtyFai[ax]
			|| CDB.CDB01PC.Spp[ix] < UDB.UDB05Action.HtySpp[ax] || CDB.CDB01PC.Men[ix] < UDB.UDB05Action.HtyMen[ax]) return "修得不可";
		return "修得可";
	}

	// 固定モンスター（モンスターID 500番台）を何種類倒したかが kazu 以上なら 1、足りなければ 0
	public static short KoteiMonsChk(short kazu)
	{
		short cnt = 0;
		for (short i = 0; i < CDB.CDB11Toubatu.BatID.Length; i++) {
			// Each table row with an ID from 500 to 599 and at least one kill adds one, so kazu of
			// 0 or less always yields 1.
			if (CDB.CDB11Toubatu.BatID[i] >= 500 && CDB.CDB11Toubatu.BatID[i] <= 599 && CDB.CDB11Toubatu.BatSU[i] >= 1) cnt++;
		}
		return (short)(cnt >= kazu ? 1 : 0);
	}

	// 呪文の説明（カンマ区切り４項目、KDB.KDBMgcDisp 0～3 で選ぶ）
	// mode 0・2：UseMagicStr の項目（先頭４桁がアクションID）　mode 1：呪文書のアイテムID
	// [0]消費ＭＰと使える場所 [1]消費ＭＰ [2]使える場所 [3]修得に必要な能力値
	public static string MagicDispStr(short mode, string entry)
	{
		int ax = -1;
		// mode 1 parses the whole entry as a book item ID; other modes parse only the first four
		// characters, so "0025----" resolves action 25.
		if (mode == 1) ax = Array.IndexOf(UDB.UDB05Action.ItemID, int.Parse(entry));
		else ax = Array.IndexOf(UDB.UDB05Action.ID, int.Parse(entry.Substring(0, 4)));
		if (ax < 0) return "───,───,───,───";
		string basyo = string.Empty;
		// One character each for battle, camp and town, with － where unusable, so a battle-only
		// spell gives 戦－－.
		basyo += UDB.UDB05Action.inBattle[ax] >= 1 ? "戦" : "－";
		basyo += UDB.UDB05Action.inCamp[ax] >= 1 ? "野" : "－";
		basyo += UDB.UDB05Action.inTown[ax] >= 1 ? "街" : "－";
		string mp = "消費ＭＰ：" + UDB.UDB05Action.UseMP[ax];
		string hty = "知" + UDB.UDB05Action.HtyInt[ax] + " 魔" + UDB.UDB05Action.HtyMap[ax] + " 信" + UDB.UDB05Action.HtyFai[ax]
			+ " 霊" + UDB.UDB05Action.HtySpp[ax] + " 精" + UDB.UDB05Action.HtyMen[ax];
		// The first field joins the MP text and the places; fields 1 to 3 repeat the parts on
		// their own.
		return mp + "　" + basyo + "," + mp + "," + "使用：" + basyo + "," + hty;
	}

	// 呪文の名前（CDB03Action に付けた名前があれば「名前＃」）
	public static string MagicNameStr(short actID)
	{
		int ax = Array.IndexOf(UDB.UDB05Action.ID, (int)actID);
		int cx = Array.IndexOf(CDB.CDB03Action.ActID, actID);
		// A custom name in CDB03Action wins even when the action is missing from the master table.
		if (cx >= 0 && CDB.CDB03Action.UseName[cx] != null && CDB.CDB03Action.UseName[cx] != string.Empty) return CDB.CDB03Action.UseName[cx] + "＃";
		if (ax < 0) return string.Empty;
		return UDB.UDB05Action.ActName[ax];
	}

	// スキルを持っていれば 1、無ければ 0（mode は呼び出し元の区別で、判定は同じ）
	public static short SkillCheckPC(short pcID, short skillID, short mode)
	{
		short[] col = CKansu.PcColumn(typeof(CDataBase.CDB04Skill), "PC", pcID);
		short ix = (short)Array.IndexOf(CDB.CDB04Skill.SKID, skillID);
		// Returns 0 for a skill ID of 0 or below, an unknown skill, or an adventurer without a
		// column; any non-zero flag gives 1, and mode is not read.
		if (col == null || ix < 0 || skillID <= 0) return 0;
		return (short)(col[ix] != 0 ? 1 : 0);
	}

	// スキルを忘れる（CDB04Skill のフラグを 0 に）
	public static void SkillForget(short pcID, short skillID)
	{
		short[] col = CKansu.PcColumn(typeof(CDataBase.CDB04Skill), "PC", pcID);
		short ix = (short)Array.IndexOf(CDB.CDB04Skill.SKID, skillID);
		// Invalid input does nothing; otherwise the write goes through the array PcColumn returns,
		// which is the table's own column, so the change persists.
		if (col == null || ix < 0 || skillID <= 0) return;
		col[ix] = 0;
	}

	// 装備中の品数
	public static short SoubiItemCount(short pcID)
	{
		short cnt = 0;
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			// Counts equipped rows of every item band, not only weapons and armour.
			if (pcID > 0 && CDB.CDB02SyojiItem.ID[i] == pcID && CDB.CDB02SyojiItem.Soubi[i] == 1) cnt++;
		}
		return cnt;
	}

	// 装備武器の値　mode 0：射程（1 S・2 M・3 L、装備武器の最大、素手は 1）
	// mode 2：武器で攻撃できれば 1、補助武器（EtcID の品）を装備していない武器があれば 0
	public static short SoubiItemPoint(short pcID, short mode)
	{
		short syatei = 1;
		// Range 1 and able to attack are the defaults, and an unarmed adventurer keeps them.
		short kougeki = 1;
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			if (pcID <= 0 || CDB.CDB02SyojiItem.ID[i] != pcID || CDB.CDB02SyojiItem.Soubi[i] != 1) continue;
			int b = Array.IndexOf(UDB.UDB06Buki.ID, (int)CDB.CDB02SyojiItem.ItemID[i]);
			if (b < 0) continue;
			// The largest Syatei among equipped weapons wins.
			if (syatei < UDB.UDB06Buki.Syatei[b]) syatei = UDB.UDB06Buki.Syatei[b];
			// A weapon with an EtcID needs that item equipped by the same adventurer; one such
			// weapon without it makes every mode other than 0 return 0.
			if (UDB.UDB06Buki.EtcID[b] > 0 && !Soubi(pcID, UDB.UDB06Buki.EtcID[b])) kougeki = 0;
		}
		if (mode == 0) return syatei;
		return kougeki;
	}

	/// <summary>
	/// True when pcID has a row for itemID with Soubi 1; SoubiItemPoint calls it only with pcID
	/// above 0.
	/// </summary>
	static bool Soubi(short pcID, short itemID)
	{
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			if (CDB.CDB02SyojiItem.ID[i] == pcID && CDB.CDB02SyojiItem.ItemID[i] == itemID && CDB.CDB02SyojiItem.Soubi[i] == 1) return true;
		}
		return false;
	}
}
