/*
 * Holds the whole state of one battle as static arrays that the battle scripts read and write
 * directly, so every value stays until something resets it, across frames and scene loads. Monster
 * values are indexed by slot, with group k owning slots k*10 to k*10+9. Party values are indexed
 * by order 0 to 5. BtlMnsKz recounts each group from the slot arrays, and BtlMnsActCancel strikes
 * fallen slots out of the pending turn order, so after any HP or status change both must run
 * before MnKz or BtlSpNo is read. BtlDBDisp only reads the state.
 */
using UnityEngine;

// 戦闘中の状態（CBattle/CBattle1/CEzyStatus が共有する）。
// モンスターは４グループ、グループ k の i 体目がスロット k*10+i（0～39）。パーティは並び順 0～5。
public static class Btl
{
	// モンスターのグループ（行）数 1～4
	public static short MnLine = 0;
	// 先制攻撃のターン（1 の間は魔法が使えず、逃走は必ず成功する）
	public static short Sensei = 0;
	// 行動順 BtlSpNo のいま処理中の位置（-1 はターン開始前）
	public static short BtlSpIx = -1;
	// 行動順：行動する者のスロット番号（モンスターは 0～39）。-1 は取り消された行動
	public static short[] BtlSpNo = new short[46];
	// 戦闘後の戻り先：1 ならワールドマップの bfPtXX/bfPtYY に帰る
	public static short bfGenSW = 0;
	/// <summary>
	/// CBattle.Start fills these from fields 0 and 1 of wkAreaStr[1] and fills bfGenSW from field
	/// 3. It resets all three to 0 when that string has fewer than four fields.
	/// </summary>
	public static short bfPtXX = 0;
	public static short bfPtYY = 0;

	// モンスターのグループごと [4]：ID、UDB20Monster の行、数、動ける数、識別（0 未識別、1 識別、2 Lv付き）
	public static short[] MnID = new short[4];
	/// <summary>
	/// Index of the group's row in UDB20Monster, found from MnID. It can be -1 for an empty group,
	/// so readers check MnID[k] first.
	/// </summary>
	public static short[] MnIx = new short[4];
	/// <summary>
	/// Both counts are derived: BtlMnsKz rewrites them, so a direct write here lasts only until the
	/// next recount.
	/// </summary>
	public static short[] MnKz = new short[4];
	public static short[] MnKzMv = new short[4];
	/// <summary>
	/// MnName in CBattle shows the KName column when this is 1 or more and FName otherwise. A newly
	/// placed group starts at 0.
	/// </summary>
	public static short[] MnSkSW = new short[4];

	// モンスターのスロットごと [40]
	public static short[] MnActID = new short[40];
	/// <summary>
	/// Party order (0–5) that the slot will attack, or -1 when it has none. CBattle.MnAction falls
	/// back to the first living member when the stored one is out of range or not alive.
	/// </summary>
	public static short[] MnTaiSW = new short[40];
	/// <summary>
	/// Rolled once per filled slot in CBattle.MonsGroupSet. An unfilled slot keeps 0 in both HP
	/// fields, which is how BtlDBDisp tells it apart from a killed slot.
	/// </summary>
	public static short[] MnMaxHP = new short[40];
	/// <summary>
	/// A kill through CBattle.MnDamage clamps this at 0 and sets MnJty07 to 1 in the same step.
	/// </summary>
	public static short[] MnNowHP = new short[40];
	public static short[] MnMaxMP = new short[40];
	public static short[] MnNowMP = new short[40];
	public static short[] MnPowMv = new short[40];
	public static short[] MnDexMv = new short[40];
	public static short[] MnQuiMv = new short[40];
	public static short[] MnDurMv = new short[40];
	public static short[] MnVitMv = new short[40];
	public static short[] MnIntMv = new short[40];
	public static short[] MnMapMv = new short[40];
	public static short[] MnFaiMv = new short[40];
	public static short[] MnSppMv = new short[40];
	public static short[] MnMenMv = new short[40];
	public static short[] MnLucMv = new short[40];
	public static short[] MnZ01At = new short[40];
	public static short[] MnZ02At = new short[40];
	public static short[] MnZ03At = new short[40];
	public static short[] MnZ04At = new short[40];
	public static short[] MnZ05At = new short[40];
	public static short[] MnZ06At = new short[40];
	public static short[] MnZ07At = new short[40];
	public static short[] MnZ08At = new short[40];
	public static short[] MnZ01Bre = new short[40];
	public static short[] MnZ02Bre = new short[40];
	public static short[] MnZ03Bre = new short[40];
	public static short[] MnZ04Bre = new short[40];
	public static short[] MnZ05Bre = new short[40];
	public static short[] MnZ06Bre = new short[40];
	public static short[] MnZ07Bre = new short[40];
	public static short[] MnZ08Bre = new short[40];
	public static short[] MnZ11Bre = new short[40];
	public static short[] MnZ12Bre = new short[40];
	public static short[] MnZ13Bre = new short[40];
	public static short[] MnZ14Bre = new short[40];
	public static short[] MnZ15Bre = new short[40];
	public static short[] MnZ16Bre = new short[40];
	public static short[] MnZ17Bre = new short[40];
	public static short[] MnJty01 = new short[40];
	public static short[] MnJty02 = new short[40];
	public static short[] MnJty03 = new short[40];
	public static short[] MnJty04 = new short[40];
	public static short[] MnJty05 = new short[40];
	public static short[] MnJty06 = new short[40];
	public static short[] MnJty07 = new short[40];
	public static short[] MnJty99 = new short[40];
	/// <summary>
	/// Added straight to the slot's hit value in CBattle.MnHitValue.
	/// </summary>
	public static short[] MnMeity = new short[40];
	/// <summary>
	/// Added to the slot's evasion in CBattle.MnEvaValue only when a real slot is passed; the
	/// displayed hit rate passes -1 and leaves it out.
	/// </summary>
	public static short[] MnKaihi = new short[40];
	public static short[] MnCRate = new short[40];
	public static short[] MnJad06 = new short[40];
	public static short[] MnJad07 = new short[40];
	public static short[] MnJad08 = new short[40];
	public static short[] MnJad09 = new short[40];
	public static short[] MnJad10 = new short[40];
	public static short[] MnJad11 = new short[40];
	public static short[] MnJad12 = new short[40];
	public static short[] MnJad13 = new short[40];
	public static short[] MnJad14 = new short[40];
	public static short[] MnJad15 = new short[40];

	// パーティの並び順ごと [6]
	public static short[] PcID = new short[6];
	/// <summary>
	/// Command chosen for the member, -1 for none. PcComEzyDisp labels values 1 to 6, PcAction
	/// treats 6 as equipping, and PcMagic tells 3 (magic) apart from 5 (item).
	/// </summary>
	public static short[] PcComIn = new short[6];
	/// <summary>
	/// Action to run: 1 weapon attack, 2 dispel, 197 guard, and any other value of 3 or more is an
	/// UDB05Action ID handed to PcMagic. BtlSpeedSet leaves members at -1 out of the order.
	/// </summary>
	public static short[] PcActID = new short[6];
	/// <summary>
	/// Target group 0–3. PcMagic reads 20 here as every monster group and 17 as the whole party,
	/// and uses PcTa2SW as a second group only when PcKaku2 is 1 or more.
	/// </summary>
	public static short[] PcTa1SW = new short[6];
	public static short[] PcTa2SW = new short[6];
	/// <summary>
	/// The meaning depends on the command. For magic, each of PcKaku1–3 at 1 or more doubles the MP
	/// cost. For an item, PcKaku1 is the item ID, PcKaku2 its inventory position and PcKaku3 the
	/// percent chance that it breaks. For equipping, PcKaku2 is the position. PcKaRi at 1 or more
	/// doubles spell damage and healing.
	/// </summary>
	public static short[] PcKaku1 = new short[6];
	public static short[] PcKaku2 = new short[6];
	public static short[] PcKaku3 = new short[6];
	public static short[] PcKaRi = new short[6];
	public static short[] PcPowMv = new short[6];
	public static short[] PcDexMv = new short[6];
	public static short[] PcQuiMv = new short[6];
	public static short[] PcDurMv = new short[6];
	public static short[] PcVitMv = new short[6];
	public static short[] PcIntMv = new short[6];
	public static short[] PcMapMv = new short[6];
	public static short[] PcFaiMv = new short[6];
	public static short[] PcSppMv = new short[6];
	public static short[] PcMenMv = new short[6];
	public static short[] PcLucMv = new short[6];
	public static short[] PcZ01At = new short[6];
	public static short[] PcZ02At = new short[6];
	public static short[] PcZ03At = new short[6];
	public static short[] PcZ04At = new short[6];
	public static short[] PcZ05At = new short[6];
	public static short[] PcZ06At = new short[6];
	public static short[] PcZ07At = new short[6];
	public static short[] PcZ08At = new short[6];
	public static short[] PcZ01Bre = new short[6];
	public static short[] PcZ02Bre = new short[6];
	public static short[] PcZ03Bre = new short[6];
	public static short[] PcZ04Bre = new short[6];
	public static short[] PcZ05Bre = new short[6];
	public static short[] PcZ06Bre = new short[6];
	public static short[] PcZ07Bre = new short[6];
	public static short[] PcZ08Bre = new short[6];
	public static short[] PcZ11Bre = new short[6];
	public static short[] PcZ12Bre = new short[6];
	public static short[] PcZ13Bre = new short[6];
	public static short[] PcZ14Bre = new short[6];
	public static short[] PcZ15Bre = new short[6];
	public static short[] PcZ16Bre = new short[6];
	public static short[] PcZ17Bre = new short[6];
	public static short[] PcJtyIJ = new short[6];
	public static short[] PcMeity = new short[6];
	public static short[] PcKaihi = new short[6];
	/// <summary>
	/// Set to Lv/2+2 by the guard action and added in PcEvaValue, so a Lv 7 member guards for +5.
	/// BattleReady clears it at the start of the next turn.
	/// </summary>
	public static short[] PcBougo = new short[6];
	public static short[] PcCRate = new short[6];

	// 隊列変更（CBattle1 ObjSetting 61）の作業用の写し。確定で CDB05Syozoku と上の配列に戻す
	public static class RnkUPD
	{
		public static short PC1 = 0;
		public static short PC1FB = 0;
		public static short PC2 = 0;
		public static short PC2FB = 0;
		public static short PC3 = 0;
		public static short PC3FB = 0;
		public static short PC4 = 0;
		public static short PC4FB = 0;
		public static short PC5 = 0;
		public static short PC5FB = 0;
		public static short PC6 = 0;
		public static short PC6FB = 0;
		public static short[] PcID = new short[6];
		public static short[] PcComIn = new short[6];
		public static short[] PcActID = new short[6];
		public static short[] PcTa1SW = new short[6];
		public static short[] PcTa2SW = new short[6];
		public static short[] PcKaku1 = new short[6];
		public static short[] PcKaku2 = new short[6];
		public static short[] PcKaku3 = new short[6];
		public static short[] PcKaRi = new short[6];
		public static short[] PcPowMv = new short[6];
		public static short[] PcDexMv = new short[6];
		public static short[] PcQuiMv = new short[6];
		public static short[] PcDurMv = new short[6];
		public static short[] PcVitMv = new short[6];
		public static short[] PcIntMv = new short[6];
		public static short[] PcMapMv = new short[6];
		public static short[] PcFaiMv = new short[6];
		public static short[] PcSppMv = new short[6];
		public static short[] PcMenMv = new short[6];
		public static short[] PcLucMv = new short[6];
		public static short[] PcZ01At = new short[6];
		public static short[] PcZ02At = new short[6];
		public static short[] PcZ03At = new short[6];
		public static short[] PcZ04At = new short[6];
		public static short[] PcZ05At = new short[6];
		public static short[] PcZ06At = new short[6];
		public static short[] PcZ07At = new short[6];
		public static short[] PcZ08At = new short[6];
		public static short[] PcZ01Bre = new short[6];
		public static short[] PcZ02Bre = new short[6];
		public static short[] PcZ03Bre = new short[6];
		public static short[] PcZ04Bre = new short[6];
		public static short[] PcZ05Bre = new short[6];
		public static short[] PcZ06Bre = new short[6];
		public static short[] PcZ07Bre = new short[6];
		public static short[] PcZ08Bre = new short[6];
		public static short[] PcZ11Bre = new short[6];
		public static short[] PcZ12Bre = new short[6];
		public static short[] PcZ13Bre = new short[6];
		public static short[] PcZ14Bre = new short[6];
		public static short[] PcZ15Bre = new short[6];
		public static short[] PcZ16Bre = new short[6];
		public static short[] PcZ17Bre = new short[6];
		public static short[] PcJtyIJ = new short[6];
		public static short[] PcMeity = new short[6];
		public static short[] PcKaihi = new short[6];
		public static short[] PcBougo = new short[6];
		public static short[] PcCRate = new short[6];
	}
	// グループ k（0～3）の、もう行動できないスロット（逃げた・HP 0・死亡）の行動を取り消し、
	// 行動順のうちまだ回っていない分からも外す。
	public static void BtlMnsActCancel(short k)
	{
		// The ten slots of group k; a slot that can still act is left untouched.
		for (short i = 0; i < 10; i++)
		{
			short s = (short)(k * 10 + i);
			if (MnJty99[s] >= 1 || MnNowHP[s] <= 0 || MnJty07[s] >= 1)
			{
				// With both values at -1, BattleProcess and MnAction have nothing to run for the
				// slot, even if its number is still in the order.
				MnActID[s] = -1;
				MnTaiSW[s] = -1;
				// Only entries after BtlSpIx are cleared; entries already resolved keep their
				// numbers. Example: at BtlSpIx 3, slot 12 falls, so any 12 at positions 4 to 45
				// becomes -1 and BattleProcess skips it.
				for (short j = (short)(BtlSpIx + 1); j < BtlSpNo.Length; j++)
				{
					if (j < 0) continue;
					if (BtlSpNo[j] == s) BtlSpNo[j] = -1;
				}
			}
		}
	}

	// グループごとの数を数えなおす。MnKz は生きている数（HP 1 以上、死亡・逃走でない）、
	// MnKzMv はそのうち動ける数（昏睡・麻痺・石化でない）。全グループの生きている数を返す。
	public static short BtlMnsKz()
	{
		short total = 0;
		for (short k = 0; k < 4; k++)
		{
			short kz = 0;
			short mv = 0;
			for (short i = 0; i < 10; i++)
			{
				short s = (short)(k * 10 + i);
				// An empty group (MnID 0 or less) stops at its first slot, so both of its counts
				// stay 0.
				if (MnID[k] <= 0) break;
				// A slot is counted as alive before the three movement checks run, so MnKzMv
				// cannot exceed MnKz. Example: three filled slots, one at HP 0 and one with
				// MnJty05 set, give MnKz 2 and MnKzMv 1.
				if (MnNowHP[s] <= 0 || MnJty07[s] >= 1 || MnJty99[s] >= 1) continue;
				kz++;
				if (MnJty01[s] >= 1 || MnJty05[s] >= 1 || MnJty06[s] >= 1) continue;
				mv++;
			}
			MnKz[k] = kz;
			MnKzMv[k] = mv;
			// Only living counts go into the total; CBattle.BattleProcess treats a return of 0 as
			// victory.
			total += kz;
		}
		return total;
	}

	// デバッグ表示：戦闘の状態を文字にして UDB.wkArea.wkAreaStr[5] に置く（CBattle が GUI.Label で出す）。
	// optSW 0 はログにも一度だけ出す。
	public static void BtlDBDisp(short optSW)
	{
		string wk = "MnLine:" + MnLine + " Sensei:" + Sensei + " BtlSpIx:" + BtlSpIx + "\n";
		for (short k = 0; k < 4; k++)
		{
			wk += "G" + k + " ID:" + MnID[k] + " Kz:" + MnKz[k] + "/" + MnKzMv[k] + " HP:";
			for (short i = 0; i < 10; i++)
			{
				short s = (short)(k * 10 + i);
				// Slots that were never filled (both HP values 0) are left out; a killed slot
				// still shows as 0/max.
				if (MnMaxHP[s] <= 0 && MnNowHP[s] <= 0) continue;
				wk += MnNowHP[s] + "/" + MnMaxHP[s] + (MnJty99[s] >= 1 ? "逃" : "") + " ";
			}
			wk += "\n";
		}
		for (short p = 0; p < 6; p++)
		{
			wk += "PC" + (p + 1) + " ID:" + PcID[p] + " Com:" + PcComIn[p] + " Act:" + PcActID[p] + " Ta:" + PcTa1SW[p] + "," + PcTa2SW[p] + "\n";
		}
		wk += "SpNo:";
		for (short j = 0; j < BtlSpNo.Length; j++)
		{
			// The asterisk marks the entry that BtlSpIx points at; at -1 no entry is marked.
			wk += BtlSpNo[j] + (j == BtlSpIx ? "*" : "") + " ";
		}
		UDB.wkArea.wkAreaStr[5] = wk;
		if (optSW == 0) MonoBehaviour.print(wk);
	}
}
