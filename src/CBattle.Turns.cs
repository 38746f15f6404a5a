/*
 * Runs a battle turn by turn on the shared Btl arrays. Start copies the encounter out of the
 * shared work area and fills the monster groups and the party. It then either waits for commands
 * or, on an ambush, lets the monsters act first. Each turn, MonsActEnter chooses the monster
 * actions, BtlSpeedSet merges them with the party's into Btl.BtlSpNo, and BattleProcess is called
 * again and again, resolving one actor per call into a comma-separated message for BMWrite. Kills
 * pass through MnDamage, which counts rewards and cancels the slot's pending action. The battle
 * ends in BattleWin, which writes a 31-field result and loads Treasure, or in BattleLose.
 */
using UnityEngine;
using System;

// 戦闘（Battle01）：開始、行動の決定と順番、１ターンの解決、勝利（Treasure へ）・全滅・逃走。
// 行動順 Btl.BtlSpNo の値は、モンスターがスロット 0～39、パーティは 40＋並び順（0～5）。
public partial class CBattle : MonoBehaviour {

	// 遭遇の種類（ダンジョンの GenSW：0 ランダム、1 G セル、3-6 イベント・固定）
	private short BtlGenSW = 0;
	// グループごとの最初の数と倒した数（勝利の結果に書く）
	private short[] MnKzFst = new short[4];
	private short[] MnKill  = new short[4];

	void Start() {
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		if (KDB.UDBReadSW == 0) {
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
		}

		//-- ダンジョンからの遭遇情報を、作業領域が他で使われる前に写し取る
		string[] wEnc = UDB.wkArea.wkAreaStr[0].Split(',');
		string[] wBf  = UDB.wkArea.wkAreaStr[1].Split(',');
		short wMode = (short)UDB.wkArea.wkAreaInt[0];
		UDB.wkArea.wkAreaStr[0] = string.Empty;
		UDB.wkArea.wkAreaStr[1] = string.Empty;
		UDB.wkArea.wkAreaStr[9] = string.Empty;
		UDB.wkArea.wkAreaInt[0] = 0;
		BtlGenSW = 0;
		// Field 16 is read only when the encounter string has at least 17 fields; otherwise
		// BtlGenSW stays 0.
		if (wEnc.Length >= 17) {BtlGenSW = short.Parse(wEnc[16]);}
		Btl.Sensei = 0;
		// wMode 1 gives a first-strike turn and 2 an ambush (below); any other value is a normal
		// start.
		if (wMode == 1) {Btl.Sensei = 1;}
		Btl.bfGenSW = 0; Btl.bfPtXX = 0; Btl.bfPtYY = 0;
		if (wBf.Length >= 4) {
			Btl.bfPtXX  = short.Parse(wBf[0]);
			Btl.bfPtYY  = short.Parse(wBf[1]);
			Btl.bfGenSW = short.Parse(wBf[3]);
		}

		//-- モンスター
		Btl.MnLine = 0;
		for (short k = 0; k < 4; k++) {
			short wID = 0; short wKz = 0;
			// Fields 0–3 are the group monster IDs and fields 4–7 their counts; with fewer than
			// eight fields every group is empty. Example: "5,0,0,0,3,0,0,0" places three of
			// monster 5 in group 0.
			if (wEnc.Length >= 8) {wID = short.Parse(wEnc[k]); wKz = short.Parse(wEnc[4 + k]);}
			MonsGroupSet(k, wID, wKz);
			// MnLine counts filled groups wherever they sit, so groups 0 and 2 filled with 1 empty
			// still give 2.
			if (Btl.MnID[k] >= 1) {Btl.MnLine++;}
		}
		// The counts must exist before EscapeRateDisp and the first commands read MnKz.
		Btl.BtlMnsKz();

		//-- パーティ
		for (short p = 0; p < 6; p++) {PcBtlClear(p);}
		PcIDSet();
		Btl.BtlSpIx = -1;
		for (short j = 0; j < Btl.BtlSpNo.Length; j++) {Btl.BtlSpNo[j] = -1;}

		GameObject.Find("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM;
		GameObject.Find("SEPlayer").audio.volume = KDB.VolumeSE;
		// On touch platforms, KeySetProc reads touch 0 instead of the mouse.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {mouseSW = false;}
		CRan.SeedChange();
		CPositionSet.GUItextPositionSetting();
		CPositionSet.KeyImagePositionSetting();
		ButtonSLDPosSet();

		GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
		GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
		GameObject.Find("Script_Assist1").SendMessage("MonsNameDisp");
		GameObject.Find("GtMoon").guiText.text = CKansu.Geturei();
		CtrlSW = 1; CtrlSWSub = 0; EnterSW = 0; EnterCnt = 0; BtKeyRes = 0;
		GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
		EscapeRateDisp();
		if (Btl.Sensei == 1) {GameObject.Find("BtlMsgLin1").guiText.text = "先制攻撃のチャンスだ！";}
		//-- 不意打ち：モンスターだけが先に動く
		if (wMode == 2) {
			GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)28);
			GameObject.Find("BM01").guiText.text = "不意を打たれた！";
			MonsActEnter(); BtlSpeedSet();
			CtrlSW = 102; BtKeyRes = KDB.BtlResPonse; Btl.BtlSpIx = -1;
		}
	}

	// グループ k にモンスター wID を wKz 体置く（CBattle1.MonsActCall と同じ初期値）
	void MonsGroupSet(short k, short wID, short wKz) {
		// An ID of 0 or less, or one not in UDB20Monster, empties the group. Counts above ten are
		// cut to the ten slots a group has.
		short wIx = (short)Array.IndexOf(UDB.UDB20Monster.ID, wID);
		if (wID <= 0 || wIx < 0) {wID = 0; wKz = 0;}
		if (wKz > 10) {wKz = 10;}
		Btl.MnID[k] = wID; Btl.MnIx[k] = wIx; Btl.MnSkSW[k] = 0;
		MnKzFst[k] = wKz; MnKill[k] = 0;
		for (short i = 0; i < 10; i++) {
			short s = (short)(k * 10 + i);
			Btl.MnActID[s] = -1; Btl.MnTaiSW[s] = -1;
			Btl.MnMaxHP[s] = 0; Btl.MnNowHP[s] = 0; Btl.MnMaxMP[s] = 0; Btl.MnNowMP[s] = 0;
			Btl.MnPowMv[s] = 0; Btl.MnDexMv[s] = 0; Btl.MnQuiMv[s] = 0; Btl.MnDurMv[s] = 0; Btl.MnVitMv[s] = 0;
			Btl.MnIntMv[s] = 0; Btl.MnMapMv[s] = 0; Btl.MnFaiMv[s] = 0; Btl.MnSppMv[s] = 0; Btl.MnMenMv[s] = 0; Btl.MnLucMv[s] = 0;
			Btl.MnJty01[s] = 0; Btl.MnJty02[s] = 0; Btl.MnJty03[s] = 0; Btl.MnJty04[s] = 0;
			Btl.MnJty05[s] = 0; Btl.MnJty06[s] = 0; Btl.MnJty07[s] = 0; Btl.MnJty99[s] = 0;
			Btl.MnMeity[s] = 0; Btl.MnKaihi[s] = 0; Btl.MnCRate[s] = 0;
			// Slots from wKz onward keep zero HP and fail MnAlive. Example: wKz 3 fills slots k*10
			// to k*10+2 only.
			if (i >= wKz) {continue;}
			Btl.MnMaxHP[s] = CRan.CreRan(UDB.UDB20Monster.HPMin[wIx], UDB.UDB20Monster.HPMax[wIx]);
			Btl.MnMaxMP[s] = CRan.CreRan(UDB.UDB20Monster.MPMin[wIx], UDB.UDB20Monster.MPMax[wIx]);
			Btl.MnNowHP[s] = Btl.MnMaxHP[s];
			Btl.MnNowMP[s] = Btl.MnMaxMP[s];
		}
	}

	// 並び順 p の戦闘中の値を初期値にする
	void PcBtlClear(short p) {
		Btl.PcPowMv[p] = 0; Btl.PcDexMv[p] = 0; Btl.PcQuiMv[p] = 0; Btl.PcDurMv[p] = 0; Btl.PcVitMv[p] = 0;
		Btl.PcIntMv[p] = 0; Btl.PcMapMv[p] = 0; Btl.PcFaiMv[p] = 0; Btl.PcSppMv[p] = 0; Btl.PcMenMv[p] = 0; Btl.PcLucMv[p] = 0;
		Btl.PcJtyIJ[p] = 0; Btl.PcMeity[p] = 0; Btl.PcKaihi[p] = 0; Btl.PcBougo[p] = 0; Btl.PcCRate[p] = 0;
	}

	//---------------------------------------------------------------------------------
	// パーティの並び（CDB05Syozoku）を Btl.PcID に入れ、行動の入力を空にする
	void PcIDSet() {
		// Takes the members of the party named by CDB50ETC.SW[3] in order, and clears every
		// pending command and target to -1.
		short[] wMem = CKansu.PtMembers(CDB.CDB50ETC.SW[3]);
		for (short p = 0; p < 6; p++) {
			Btl.PcID[p] = wMem[p];
			Btl.PcComIn[p] = -1; Btl.PcActID[p] = -1;
			Btl.PcTa1SW[p] = -1; Btl.PcTa2SW[p] = -1;
			Btl.PcKaku1[p] = -1; Btl.PcKaku2[p] = -1; Btl.PcKaku3[p] = -1; Btl.PcKaRi[p] = -1;
		}
	}

	// 次のターンの準備：防御・先制を解き、主メニューに戻る
	void BattleReady() {
		// First strike lasts one turn only; guarding also ends here.
		Btl.Sensei = 0;
		PcIDSet();
		for (short p = 0; p < 6; p++) {Btl.PcBougo[p] = 0;}
		for (short s = 0; s < 40; s++) {Btl.MnActID[s] = -1; Btl.MnTaiSW[s] = -1;}
		for (short j = 0; j < Btl.BtlSpNo.Length; j++) {Btl.BtlSpNo[j] = -1;}
		Btl.BtlSpIx = -1;
		Btl.BtlMnsKz();
		BMClear();
		GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
		GameObject.Find("Script_Assist1").SendMessage("MonsNameDisp");
		GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)1);
		EscapeRateDisp();
	}

	void EscapeRateDisp() {
		string wkstr = string.Empty;
		if (KDB.KDBRateSW == 1) {wkstr = "逃亡成功率:" + CRan.RateComp(1, 100, (short)(100 - MonsEscapePoint()));}
		GameObject.Find("BtlMsgLin1").guiText.text = wkstr;
	}

	void BMClear() {
		for (short i = 1; i <= 9; i++) {GameObject.Find("BM0" + i).guiText.text = string.Empty;}
	}

	// メッセージを BM01～BM09 に１行ずつ出す（カンマは行の区切り）
	void BMWrite(string wMsg) {
		BMClear();
		string[] wLn = wMsg.Split(',');
		short n = 0;
		// Empty pieces are skipped and anything past the ninth line is dropped. Example: ",A,,B"
		// writes A to BM01 and B to BM02.
		for (short i = 0; i < wLn.Length && n < 9; i++) {
			if (wLn[i] == string.Empty) {continue;}
			n++;
			GameObject.Find("BM0" + n).guiText.text = wLn[i];
		}
	}

	//---------------------------------------------------------------------------------
	// 逃走の成功率（0～100）：パーティの平均レベル・素早さとモンスターの最大レベル・平均素早さの差
	short MonsEscapePoint() {
		int wPcLv = 0, wPcQui = 0, wPcN = 0;
		for (short p = 0; p < 6; p++) {
			short ix = CKansu.PcIx(Btl.PcID[p]);
			if (ix < 0 || !PcCanAct(p)) {continue;}
			wPcLv += CDB.CDB01PC.Lv[ix]; wPcQui += CDB.CDB01PC.Qui[ix] + Btl.PcQuiMv[p]; wPcN++;
		}
		int wMnLv = 0, wMnQui = 0, wMnN = 0;
		for (short s = 0; s < 40; s++) {
			if (!MnAlive(s)) {continue;}
			short mx = Btl.MnIx[s / 10];
			if (wMnLv < UDB.UDB20Monster.Lv[mx]) {wMnLv = UDB.UDB20Monster.Lv[mx];}
			wMnQui += UDB.UDB20Monster.Qui[mx] + Btl.MnQuiMv[s]; wMnN++;
		}
		// With no member able to act the result is 0, and with no living monster it is 100; only
		// the computed case is clamped to 5–95.
		if (wPcN <= 0) {return 0;}
		if (wMnN <= 0) {return 100;}
		// Averages use integer division. Example: party average Lv 5 and Qui 12 against a top
		// monster Lv 4 and average Qui 10 gives 50 + 5 + 4 = 59.
		int wPt = 50 + (wPcLv / wPcN - wMnLv) * 5 + (wPcQui / wPcN - wMnQui / wMnN) * 2;
		if (wPt < 5) {wPt = 5;}
		if (wPt > 95) {wPt = 95;}
		return (short)wPt;
	}

	//---------------------------------------------------------------------------------
	// 命中・効果の率（％）
	short PcHitValue(short p) {
		short ix = CKansu.PcIx(Btl.PcID[p]);
		string[] h = CKansu.ItemHosei(Btl.PcID[p]).Split(',');
		string[] d = CKansu.SzkClsHosei(Btl.PcID[p]).Split(',');
		// ItemHosei and SzkClsHosei return comma lists. h[1] is added to dexterity, the sum is
		// divided by d[2], and h[41] is added after. A sum of 0 or less is raised to 1 before the
		// division.
		int wMD = CDB.CDB01PC.Dex[ix] + Btl.PcDexMv[p] + int.Parse(h[1]);
		if (wMD <= 0) {wMD = 1;}
		return (short)(wMD / int.Parse(d[2]) + int.Parse(h[41]) + Btl.PcMeity[p]);
	}
	short PcEvaValue(short p) {
		short ix = CKansu.PcIx(Btl.PcID[p]);
		string[] h = CKansu.ItemHosei(Btl.PcID[p]).Split(',');
		string[] d = CKansu.SzkClsHosei(Btl.PcID[p]).Split(',');
		int wKA = CDB.CDB01PC.Qui[ix] + Btl.PcQuiMv[p] + int.Parse(h[2]);
		return (short)(wKA / int.Parse(d[3]) + int.Parse(h[49]) + CDB.CDB01PC.Jad14[ix] + Btl.PcKaihi[p] + Btl.PcBougo[p]);
	}
	short MnHitValue(short s) {
		short mx = Btl.MnIx[s / 10];
		return (short)((UDB.UDB20Monster.Dex[mx] + Btl.MnDexMv[s]) / 4 + UDB.UDB20Monster.WEpMei[mx] + Btl.MnMeity[s]);
	}
	short MnEvaValue(short mx, short s) {
		short wMv = 0;
		if (s >= 0) {wMv = (short)(Btl.MnQuiMv[s] / 4 + Btl.MnKaihi[s]);}
		return (short)(UDB.UDB20Monster.Qui[mx] / 4 + UDB.UDB20Monster.BogKaihi[mx] + wMv);
	}
	static short RateClamp(int r) {
		if (r < 5) {r = 5;}
		if (r > 95) {r = 95;}
		return (short)r;
	}
	// 攻撃側の命中値・レベルと防御側の回避値・レベルから命中率
	static short HitRate(int wHit, int wLv, int wEva, int wLvT) {
		// Example: hit 10 against evasion 8, at Lv 5 against Lv 3, gives 60 + 10 + 4 = 74.
		return RateClamp(60 + (wHit - wEva) * 5 + (wLv - wLvT) * 2);
	}
	// 魔法・解呪の正常効果率：術者の魔法の力（知力・魔力・信仰・精霊・精神の平均の1/4）とレベル
	short PcMgcValue(short ix, short p) {
		int wSum = CDB.CDB01PC.Int[ix] + CDB.CDB01PC.Map[ix] + CDB.CDB01PC.Fai[ix] + CDB.CDB01PC.Spp[ix] + CDB.CDB01PC.Men[ix];
		wSum += Btl.PcIntMv[p] + Btl.PcMapMv[p] + Btl.PcFaiMv[p] + Btl.PcSppMv[p] + Btl.PcMenMv[p];
		// Example: the five stats and their modifiers summing to 100 give 100/5/4 = 5.
		return (short)(wSum / 5 / 4);
	}
	short MgcRate(short p, short mx) {
		short ix = CKansu.PcIx(Btl.PcID[p]);
		int wMn = (UDB.UDB20Monster.Int[mx] + UDB.UDB20Monster.Men[mx]) / 2 / 4;
		// Example: caster value 5 at Lv 6 against a Lv 4 monster with Int+Men 40. The monster side
		// is 40/2/4 = 5, so the rate is 50 + 0 + 4 = 54.
		return RateClamp(50 + (PcMgcValue(ix, p) - wMn) * 5 + (CDB.CDB01PC.Lv[ix] - UDB.UDB20Monster.Lv[mx]) * 2);
	}
	short PcPos(short wPcID) {
		return (short)Array.IndexOf(Btl.PcID, wPcID);
	}

	// 武器攻撃の命中率の表示（"  75％"）
	string PctoMnAtcRate(short wPcID, short wMnID, short wGrp) {
		short p = PcPos(wPcID);
		short ix = CKansu.PcIx(wPcID);
		short mx = (short)Array.IndexOf(UDB.UDB20Monster.ID, wMnID);
		if (p < 0 || mx < 0) {return string.Empty;}
		// Evaluated with slot -1, so per-slot evasion changes are not part of the shown rate.
		short wRt = HitRate(PcHitValue(p), CDB.CDB01PC.Lv[ix], MnEvaValue(mx, -1), UDB.UDB20Monster.Lv[mx]);
		return CRan.RateComp(1, 100, (short)(100 - wRt));
	}
	// 魔法・解呪の正常効果率の表示
	string PctoMnMgcRate(short wPcID, short wMnID, short wGrp) {
		short p = PcPos(wPcID);
		short mx = (short)Array.IndexOf(UDB.UDB20Monster.ID, wMnID);
		if (p < 0 || mx < 0) {return string.Empty;}
		return CRan.RateComp(1, 100, (short)(100 - MgcRate(p, mx)));
	}

	//---------------------------------------------------------------------------------
	// 簡易ステータス用："Btl", 並びごとに [PCID, 行動, 状態] ×6, ガード補正 ×6, 回避補正 ×6
	string PcComEzyDisp() {
		// The output is "Btl", then PCID, command label and guard label for each of the six
		// orders, then six PcBougo and six PcKaihi values: 31 fields in all. Label indexes match
		// PcComIn.
		string[] wCom = new string[] {"", "－攻撃－", "－防御－", "－魔法－", "－解呪－", "－道具－", "－装備－"};
		string wStr = "Btl";
		for (short p = 0; p < 6; p++) {
			string w1 = string.Empty;
			string w2 = string.Empty;
			if (Btl.PcComIn[p] >= 1 && Btl.PcComIn[p] <= 6) {w1 = wCom[Btl.PcComIn[p]];}
			if (Btl.PcBougo[p] >= 1) {w2 = "－防御中－";}
			wStr += "," + Btl.PcID[p] + "," + w1 + "," + w2;
		}
		for (short p = 0; p < 6; p++) {wStr += "," + Btl.PcBougo[p];}
		for (short p = 0; p < 6; p++) {wStr += "," + Btl.PcKaihi[p];}
		return wStr;
	}

	//---------------------------------------------------------------------------------
	// 自動戦闘：動ける者は届くグループを武器で攻撃、届かなければ身を守る
	void PcAutoBattleSet() {
		short wPtIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
		// Front/back value per order, taken from the party's CDB05Syozoku row; MonsActEnter reads
		// the same six values.
		short[] wFB = {CDB.CDB05Syozoku.PC01FB[wPtIx], CDB.CDB05Syozoku.PC02FB[wPtIx], CDB.CDB05Syozoku.PC03FB[wPtIx],
		               CDB.CDB05Syozoku.PC04FB[wPtIx], CDB.CDB05Syozoku.PC05FB[wPtIx], CDB.CDB05Syozoku.PC06FB[wPtIx]};
		for (short p = 0; p < 6; p++) {
			Btl.PcComIn[p] = -1; Btl.PcActID[p] = -1; Btl.PcTa1SW[p] = -1; Btl.PcTa2SW[p] = -1;
			if (!PcCanAct(p)) {continue;}
			short wReach = 0;
			short sWepon = CKansu2.SoubiItemPoint(Btl.PcID[p], 0);
			// Reach is how many groups, counting from 0, the member can hit. With value 1 it is
			// SoubiItemPoint kind 0. With value 2 it is one less, and a result of 2 becomes 4. A
			// kind-0 value of 3 gives 4 in any row. Example: value 2 with kind 0 of 2 reaches
			// group 0 only; any other value gives reach 0.
			if (wFB[p] == 1) {wReach = sWepon;}
			if (wFB[p] == 2) {wReach = (short)(sWepon - 1); if (wReach == 2) {wReach = 4;}}
			if (sWepon == 3) {wReach = 4;}
			short wTa = -1;
			for (short k = 0; k < 4 && k < wReach; k++) {
				if (Btl.MnKz[k] >= 1) {wTa = k; break;}
			}
			// The first group within reach that has living monsters is attacked, provided
			// SoubiItemPoint kind 2 is nonzero; otherwise the member guards (197).
			if (wTa >= 0 && CKansu2.SoubiItemPoint(Btl.PcID[p], 2) != 0) {Btl.PcComIn[p] = 1; Btl.PcActID[p] = 1; Btl.PcTa1SW[p] = wTa;}
			else {Btl.PcComIn[p] = 2; Btl.PcActID[p] = 197;}
		}
	}

	// モンスターの行動：1 攻撃（前列から狙う）、2 逃走、3 仲間を呼ぶ
	void MonsActEnter() {
		short wPtIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
		short[] wFB = {CDB.CDB05Syozoku.PC01FB[wPtIx], CDB.CDB05Syozoku.PC02FB[wPtIx], CDB.CDB05Syozoku.PC03FB[wPtIx],
		               CDB.CDB05Syozoku.PC04FB[wPtIx], CDB.CDB05Syozoku.PC05FB[wPtIx], CDB.CDB05Syozoku.PC06FB[wPtIx]};
		// Highest level in the party, compared with the monster's level for escaping.
		int wPcLv = 0;
		for (short p = 0; p < 6; p++) {
			short ix = CKansu.PcIx(Btl.PcID[p]);
			if (ix >= 0 && wPcLv < CDB.CDB01PC.Lv[ix]) {wPcLv = CDB.CDB01PC.Lv[ix];}
		}
		for (short s = 0; s < 40; s++) {
			Btl.MnActID[s] = -1; Btl.MnTaiSW[s] = -1;
			// 先制攻撃のターンはモンスターは動かない
			if (Btl.Sensei == 1) {continue;}
			if (!MnCanAct(s)) {continue;}
			short k = (short)(s / 10);
			short mx = Btl.MnIx[k];
			// One roll per slot decides everything: 10 or less may mean escape, 96 or more may
			// mean a call for help, and the rest attack. Example: max HP 40 and HP 9 give 36 < 40,
			// so the slot is weak enough to flee if the party outlevels it.
			short wR = CRan.CreRan(1, 100);
			// 弱った者は自分より強いパーティから逃げることがある
			if (wR <= 10 && Btl.MnNowHP[s] * 4 < Btl.MnMaxHP[s] && wPcLv > UDB.UDB20Monster.Lv[mx]) {Btl.MnActID[s] = 2; continue;}
			if (wR >= 96 && Btl.MnKz[k] <= 2) {Btl.MnActID[s] = 3; continue;}
			// 攻撃の対象：前列の生きている者、いなければ後列
			short[] wTa = new short[6]; short wN = 0;
			// The front row is a value of 1. The back row is used only when no front-row member is
			// alive; with nobody alive, the slot keeps action -1.
			for (short p = 0; p < 6; p++) {if (PcAlive(p) && wFB[p] == 1) {wTa[wN] = p; wN++;}}
			if (wN == 0) {for (short p = 0; p < 6; p++) {if (PcAlive(p)) {wTa[wN] = p; wN++;}}}
			if (wN == 0) {continue;}
			Btl.MnActID[s] = 1;
			Btl.MnTaiSW[s] = wTa[CRan.CreRan(0, wN - 1)];
		}
	}

	// 行動順：素早さ＋１d10 の大きい順（同じなら先に並んだ者から）
	void BtlSpeedSet() {
		// 46 entries are enough for every party order (6) and every monster slot (40).
		short[] wNo = new short[46];
		int[]   wSp = new int[46];
		short n = 0;
		for (short p = 0; p < 6; p++) {
			if (!PcCanAct(p) || Btl.PcActID[p] == -1) {continue;}
			short ix = CKansu.PcIx(Btl.PcID[p]);
			string[] h = CKansu.ItemHosei(Btl.PcID[p]).Split(',');
			wNo[n] = (short)(40 + p);
			// Party entries are stored as 40 + order, and the 1d10 roll is drawn for each actor
			// every turn.
			wSp[n] = CDB.CDB01PC.Qui[ix] + Btl.PcQuiMv[p] + int.Parse(h[2]) + CRan.CreRan(1, 10);
			n++;
		}
		for (short s = 0; s < 40; s++) {
			if (!MnCanAct(s) || Btl.MnActID[s] == -1) {continue;}
			wNo[n] = s;
			wSp[n] = UDB.UDB20Monster.Qui[Btl.MnIx[s / 10]] + Btl.MnQuiMv[s] + CRan.CreRan(1, 10);
			n++;
		}
		// An insertion sort that moves an entry only past strictly smaller speeds, so ties keep
		// insertion order: party before monsters, lower numbers first. Example: speeds 20, 25, 20
		// end as 25, 20, 20, with the first 20 still ahead.
		for (short i = 1; i < n; i++) {
			for (short j = i; j > 0 && wSp[j] > wSp[j - 1]; j--) {
				int t = wSp[j]; wSp[j] = wSp[j - 1]; wSp[j - 1] = t;
				short u = wNo[j]; wNo[j] = wNo[j - 1]; wNo[j - 1] = u;
			}
		}
		for (short j = 0; j < Btl.BtlSpNo.Length; j++) {Btl.BtlSpNo[j] = (short)(j < n ? wNo[j] : -1);}
	}

	//---------------------------------------------------------------------------------
	bool MnAlive(short s) {
		// A group with no monster has no living slots, whatever the slot arrays hold.
		if (Btl.MnID[s / 10] <= 0) {return false;}
		return Btl.MnNowHP[s] >= 1 && Btl.MnJty07[s] <= 0 && Btl.MnJty99[s] <= 0;
	}
	bool MnCanAct(short s) {
		return MnAlive(s) && Btl.MnJty01[s] <= 0 && Btl.MnJty05[s] <= 0 && Btl.MnJty06[s] <= 0;
	}
	bool PcAlive(short p) {
		short ix = CKansu.PcIx(Btl.PcID[p]);
		if (ix < 0) {return false;}
		return CDB.CDB01PC.NowHP[ix] >= 1 && CDB.CDB01PC.Jty07[ix] <= 0 && CDB.CDB01PC.Jty08[ix] <= 0 && CDB.CDB01PC.Jty09[ix] <= 0;
	}
	bool PcCanAct(short p) {
		short ix = CKansu.PcIx(Btl.PcID[p]);
		if (!PcAlive(p)) {return false;}
		return CDB.CDB01PC.Jty01[ix] <= 0 && CDB.CDB01PC.Jty05[ix] <= 0 && CDB.CDB01PC.Jty06[ix] <= 0;
	}
	string MnName(short k) {
		short mx = Btl.MnIx[k];
		if (Btl.MnSkSW[k] >= 1) {return UDB.UDB20Monster.KName[mx];}
		return UDB.UDB20Monster.FName[mx];
	}
	string PcName(short p) {
		return CDB.CDB01PC.Name[CKansu.PcIx(Btl.PcID[p])];
	}
	// グループ k の生きているスロットをひとつ選ぶ（いなければ -1）
	short MnTarget(short k) {
		// Picks uniformly among the living slots of group k.
		short[] wS = new short[10]; short n = 0;
		for (short i = 0; i < 10; i++) {if (MnAlive((short)(k * 10 + i))) {wS[n] = (short)(k * 10 + i); n++;}}
		if (n == 0) {return -1;}
		return wS[CRan.CreRan(0, n - 1)];
	}

	//---------------------------------------------------------------------------------
	// CtrlSW 100 の間、メッセージが消えるたびに呼ばれ、行動順の次の一人を解決する。
	// 全員が終わればターンの終わり（101）、モンスターが全て倒れれば勝利（Treasure へ）、パーティが全滅すれば 103。
	void BattleProcess() {
		// Victory is tested before a wipe, so a turn that ends both sides counts as won.
		if (Btl.BtlMnsKz() <= 0) {BattleWin(); return;}
		if (PartyWiped()) {BattleLose(); return;}
		// Each call advances BtlSpIx until one actor yields a message. It skips -1 entries, actors
		// that can no longer act, and actions with no effect. Example: order 41, 12, -1 and so on
		// runs member 1 on the first call and slot 12 on the second; the third call runs to 46 and
		// sets CtrlSW 101.
		while (true) {
			Btl.BtlSpIx++;
			if (Btl.BtlSpIx >= Btl.BtlSpNo.Length) {
				// ターンの終わり
				CtrlSW = 101; Btl.BtlSpIx = -1;
				return;
			}
			short wNo = Btl.BtlSpNo[Btl.BtlSpIx];
			if (wNo < 0) {continue;}
			string wMsg = string.Empty;
			if (wNo >= 40) {
				short p = (short)(wNo - 40);
				if (!PcCanAct(p)) {continue;}
				wMsg = PcAction(p);
			}
			else {
				if (!MnCanAct(wNo) || Btl.MnActID[wNo] == -1) {continue;}
				wMsg = MnAction(wNo);
			}
			if (wMsg == string.Empty) {continue;}
			// Counts and the name display are refreshed after every action, since a kill or an
			// escape changes them.
			Btl.BtlMnsKz();
			GameObject.Find("Script_Assist1").SendMessage("MonsNameDisp");
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
			BMWrite(wMsg);
			BtKeyRes = KDB.BtlResPonse;
			return;
		}
	}

	bool PartyWiped() {
		for (short p = 0; p < 6; p++) {
			short ix = CKansu.PcIx(Btl.PcID[p]);
			if (ix < 0) {continue;}
			// A member stands only if alive and free of Jty05 and Jty06; Jty01 is not checked
			// here. Empty orders are skipped, so a party with no members counts as wiped.
			if (PcAlive(p) && CDB.CDB01PC.Jty05[ix] <= 0 && CDB.CDB01PC.Jty06[ix] <= 0) {return false;}
		}
		return true;
	}

	// 全滅：メッセージを出して 103（→ 501 全滅の演出 → 町）
	void BattleLose() {
		BMClear();
		GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)13);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"), new Vector2(615, 470));
		CtrlSW = 103; BtKeyRes = KDB.BtlResPonse; Btl.BtlSpIx = -1;
	}

	// 勝利：CTreasure.ObjSetting(0) が読む31項目の結果を書き、Treasure へ
	void BattleWin() {
		int wEP = 0, wGP = 0;
		for (short k = 0; k < 4; k++) {
			if (Btl.MnID[k] <= 0) {continue;}
			short mx = Btl.MnIx[k];
			for (short i = 0; i < MnKill[k]; i++) {
				// EP is added per kill, and GP is rolled per kill.
				wEP += UDB.UDB20Monster.EPGet[mx];
				wGP += CRan.CreRan(UDB.UDB20Monster.GPMin[mx], UDB.UDB20Monster.GPMax[mx]);
			}
			if (MnKill[k] >= 1) {ToubatuAdd(Btl.MnID[k], MnKill[k]);}
		}
		// 宝箱：固定・イベントの敵とＧセルは必ず、ほかは半分。中身は道具ひとつ（無いこともある）と罠
		short wTreMn = -1; short wItem = -1; short wTrap = -1;
		short wKill = (short)(MnKill[0] + MnKill[1] + MnKill[2] + MnKill[3]);
		// A chest needs at least one kill. It comes every time when BtlGenSW is 1 or more,
		// otherwise on a 50% roll. Without a chest, wTreMn, wItem and wTrap stay -1.
		if (wKill >= 1 && (BtlGenSW >= 1 || CRan.CreRan(1, 100) <= 50)) {
			wTreMn = Btl.MnID[0];
			if (UDB.UDB10Item.ID.Length >= 1 && CRan.CreRan(1, 100) <= 50) {wItem = (short)UDB.UDB10Item.ID[CRan.CreRan(0, UDB.UDB10Item.ID.Length - 1)];}
			short wTrN = 0;
			// Traps are the UDB12Hojo rows with ID 13 and IDa 1 or more. On a 60% roll one of
			// them, 1 to the count, is picked; otherwise the trap is 0.
			for (short i = 0; i < UDB.UDB12Hojo.ID.Length; i++) {if (UDB.UDB12Hojo.ID[i] == 13 && UDB.UDB12Hojo.IDa[i] >= 1) {wTrN++;}}
			wTrap = 0;
			if (wTrN >= 1 && CRan.CreRan(1, 100) <= 60) {wTrap = CRan.CreRan(1, wTrN);}
		}
		// Field order: 0 MnLine, 1–4 IDs, 5–8 row indexes, 9–12 starting counts, 13 item, 14–15
		// -1, 16 trap, 17–22 party IDs, 23–26 MnSkSW, 27 chest monster, 28 GP, 29 EP, and 30 a
		// flag that is 1 when BtlGenSW is 3 to 6. Empty groups and empty orders write -1.
		string wStr = Btl.MnLine + ",";
		for (short k = 0; k < 4; k++) {wStr += (Btl.MnID[k] >= 1 ? Btl.MnID[k] : -1) + ",";}
		for (short k = 0; k < 4; k++) {wStr += (Btl.MnID[k] >= 1 ? Btl.MnIx[k] : -1) + ",";}
		for (short k = 0; k < 4; k++) {wStr += (Btl.MnID[k] >= 1 ? MnKzFst[k] : -1) + ",";}
		wStr += wItem + ",-1,-1,";
		wStr += wTrap + ",";
		for (short p = 0; p < 6; p++) {wStr += (Btl.PcID[p] >= 1 ? Btl.PcID[p] : -1) + ",";}
		for (short k = 0; k < 4; k++) {wStr += (Btl.MnID[k] >= 1 ? Btl.MnSkSW[k] : -1) + ",";}
		wStr += wTreMn + "," + wGP + "," + wEP + ",";
		wStr += (BtlGenSW >= 3 && BtlGenSW <= 6 ? 1 : 0);
		UDB.wkArea.wkAreaStr[0] = wStr;
		UDB.wkArea.wkAreaStr[9] = string.Empty;
		KDB.BGMKeizoku = 0;
		CtrlSW = 0;
		Application.LoadLevel("Treasure");
	}

	// 討伐の記録
	void ToubatuAdd(short wMnID, short wKz) {
		short ix = (short)Array.IndexOf(CDB.CDB11Toubatu.BatID, wMnID);
		// A monster not yet recorded takes the first row whose BatID is 0; with no such row, the
		// kill is not recorded.
		if (ix < 0) {ix = (short)Array.IndexOf(CDB.CDB11Toubatu.BatID, (short)0);}
		if (ix < 0) {return;}
		CDB.CDB11Toubatu.BatID[ix] = wMnID;
		CDB.CDB11Toubatu.BatSID[ix] = UDB.UDB20Monster.sID[Array.IndexOf(UDB.UDB20Monster.ID, wMnID)];
		CDB.CDB11Toubatu.BatSU[ix] += wKz;
	}

	//---------------------------------------------------------------------------------
	// モンスター s に wDm のダメージ。倒れたら取り消しと数の数えなおし
	string MnDamage(short s, int wDm, short p) {
		short k = (short)(s / 10);
		// A kill sets HP 0 and MnJty07 1 so that MnAlive fails, credits the kill to member p when
		// p is 0 or more, and clears the slot's remaining order. The returned line starts with a
		// comma so callers can append it. An empty result means the slot survived, and PcMagic
		// uses this to count kills.
		Btl.MnNowHP[s] = (short)(Btl.MnNowHP[s] - wDm);
		if (Btl.MnNowHP[s] > 0) {return string.Empty;}
		Btl.MnNowHP[s] = 0;
		Btl.MnJty07[s] = 1;
		MnKill[k]++;
		if (p >= 0) {short ix = CKansu.PcIx(Btl.PcID[p]); CDB.CDB01PC.Kill[ix] += 1;}
		Btl.BtlMnsActCancel(k);
		Btl.BtlMnsKz();
		return "," + MnName(k) + "を倒した。";
	}

	// パーティの行動
	string PcAction(short p) {
		short ix = CKansu.PcIx(Btl.PcID[p]);
		string wName = PcName(p);
		short wAct = Btl.PcActID[p];
		//-- 武器で攻撃
		if (wAct == 1) {
			short k = Btl.PcTa1SW[p];
			// A target group that is out of range or already empty falls back to the first group
			// with living monsters.
			if (k < 0 || k > 3 || Btl.MnKz[k] <= 0) {
				k = -1;
				for (short g = 0; g < 4; g++) {if (Btl.MnKz[g] >= 1) {k = g; break;}}
			}
			short s = MnTarget(k);
			if (s < 0) {return string.Empty;}
			short mx = Btl.MnIx[k];
			string[] h = CKansu.ItemHosei(Btl.PcID[p]).Split(',');
			string[] d = CKansu.SzkClsHosei(Btl.PcID[p]).Split(',');
			short wDex = (short)(CDB.CDB01PC.Dex[ix] + Btl.PcDexMv[p] + int.Parse(h[1]));
			short wQui = (short)(CDB.CDB01PC.Qui[ix] + Btl.PcQuiMv[p] + int.Parse(h[2]));
			short wCnt = CKansu.SudeCombo(Btl.PcID[p], 2, wDex, wQui);
			short wMax = CKansu.ItemCombo(Btl.PcID[p]);
			// Number of swings from SudeCombo, capped by ItemCombo.
			if (wCnt > wMax) {wCnt = wMax;}
			short wRt = HitRate(PcHitValue(p), CDB.CDB01PC.Lv[ix], MnEvaValue(mx, s), UDB.UDB20Monster.Lv[mx]);
			int wPow = (CDB.CDB01PC.Pow[ix] + Btl.PcPowMv[p] + int.Parse(h[0])) / int.Parse(d[0]);
			int wDmMin = int.Parse(h[45]); int wDmMax = int.Parse(h[46]);
			// With no weapon damage range, each hit rolls 1–2.
			if (wDmMax <= 0) {wDmMin = 1; wDmMax = 2;}
			short wHit = 0; int wDm = 0;
			// Every hit lands on the one slot picked above and is worth at least 1. The total goes
			// through MnDamage once, so damage past the slot's HP does not carry to others.
			// Example: rate 74 and three swings with two rolls of 74 or less give wHit 2.
			for (short c = 0; c < wCnt; c++) {
				if (CRan.CreRan(1, 100) > wRt) {continue;}
				wHit++;
				int w1 = CRan.CreRan(wDmMin, wDmMax) + wPow - UDB.UDB20Monster.BogBougo[mx];
				if (w1 < 1) {w1 = 1;}
				wDm += w1;
			}
			string wMsg = wName + "は" + MnName(k) + "に斬りかかった。";
			if (wHit <= 0) {return wMsg + ",しかし攻撃は外れた。";}
			wMsg += "," + wHit + "回命中し、" + wDm + "のダメージを与えた。";
			return wMsg + MnDamage(s, wDm, p);
		}
		//-- 身を守る
		if (wAct == 197) {
			// Example: a Lv 7 member guards for 7/2+2 = 5 evasion.
			Btl.PcBougo[p] = (short)(CDB.CDB01PC.Lv[ix] / 2 + 2);
			return wName + "は身を守っている。";
		}
		//-- 呪いを解く（解呪）：成功すればグループの何体かが消え去る
		if (wAct == 2) {
			short k = Btl.PcTa1SW[p];
			if (k < 0 || k > 3 || Btl.MnKz[k] <= 0) {
				k = -1;
				for (short g = 0; g < 4; g++) {if (Btl.MnKz[g] >= 1) {k = g; break;}}
			}
			if (k < 0) {return string.Empty;}
			string wMsg = wName + "は" + MnName(k) + "の呪いを解こうとした。";
			short wRt = MgcRate(p, Btl.MnIx[k]);
			// Lv/3+1 tries, so Lv 7 gives 3. Each try picks a living slot anew, and a success
			// removes it with damage equal to its HP.
			short wN = (short)(CDB.CDB01PC.Lv[ix] / 3 + 1);
			short wOk = 0;
			for (short c = 0; c < wN; c++) {
				short s = MnTarget(k);
				if (s < 0) {break;}
				if (CRan.CreRan(1, 100) > wRt) {continue;}
				wOk++;
				MnDamage(s, Btl.MnNowHP[s], p);
			}
			if (wOk <= 0) {return wMsg + ",しかし何も起こらなかった。";}
			return wMsg + "," + MnName(k) + "が" + wOk + "体消え去った。";
		}
		//-- 装備（装備の解除）
		if (Btl.PcComIn[p] == 6) {
			short wPos = Btl.PcKaku2[p];
			short wSx = CKansu.SyojiIx(Btl.PcID[p], wPos);
			if (wSx < 0) {return string.Empty;}
			string wIt = CKansu.ItemName(CDB.CDB02SyojiItem.ItemID[wSx], CDB.CDB02SyojiItem.Siki[wSx]);
			if (CDB.CDB02SyojiItem.Soubi[wSx] == 1) {CDBSort.CDB02SoubiKaijo(Btl.PcID[p], wPos, 0); return wName + "は" + wIt + "を外した。";}
			CDBSort.CDB02Soubi(Btl.PcID[p], wPos);
			return wName + "は" + wIt + "を装備した。";
		}
		//-- 魔法・道具
		if (wAct >= 3) {return PcMagic(p, wAct);}
		return string.Empty;
	}

	// 魔法（PcComIn 3）と道具の効果（PcComIn 5）。効果は対象の区分（TaiKBN）で決まる：
	// 敵（4・5 グループ、7 全体）にはダメージ、味方（1 単体、2 全体、6 自分）にはＨＰの回復
	string PcMagic(short p, short wAct) {
		short ix = CKansu.PcIx(Btl.PcID[p]);
		short ax = (short)Array.IndexOf(UDB.UDB05Action.ID, (int)wAct);
		if (ax < 0) {return string.Empty;}
		string wName = PcName(p);
		string wMgName = CKansu2.MagicNameStr(wAct);
		string wMsg = string.Empty;
		if (Btl.PcComIn[p] == 3) {
			short wMP = (short)UDB.UDB05Action.UseMP[ax];
			// Each of PcKaku1–3 at 1 or more doubles the cost, so UseMP 4 with two set costs 16. A
			// caster with Jty02 set, or one short of MP, spends nothing and the spell fails.
			if (Btl.PcKaku1[p] >= 1) {wMP *= 2;}
			if (Btl.PcKaku2[p] >= 1) {wMP *= 2;}
			if (Btl.PcKaku3[p] >= 1) {wMP *= 2;}
			wMsg = wName + "は【" + wMgName + "】を唱えた。";
			if (CDB.CDB01PC.Jty02[ix] >= 1) {return wMsg + ",しかし呪文は封じられている。";}
			if (CDB.CDB01PC.NowMP[ix] < wMP) {return wMsg + ",しかしＭＰが足りない。";}
			CDB.CDB01PC.NowMP[ix] = (short)(CDB.CDB01PC.NowMP[ix] - wMP);
		}
		if (Btl.PcComIn[p] == 5) {
			wMsg = wName + "は" + CKansu.ItemName(Btl.PcKaku1[p], 1) + "を使った。";
			// 使うと壊れることがある（ActHson ％）
			if (Btl.PcKaku3[p] >= 1 && CRan.CreRan(1, 100) <= Btl.PcKaku3[p]) {
				CDBSort.CDB02DeleteKobetu(Btl.PcID[p], Btl.PcKaku2[p]);
				wMsg += "," + CKansu.ItemName(Btl.PcKaku1[p], 1) + "は壊れてしまった。";
			}
		}
		// Power for both damage and healing: magic value plus level.
		int wPw = PcMgcValue(ix, p) + CDB.CDB01PC.Lv[ix];
		short wKB = (short)UDB.UDB05Action.TaiKBN[ax];
		if (wKB == 4 || wKB == 5 || wKB == 7) {
			short[] wGrp = new short[] {-1, -1, -1, -1};
			// Ta1SW 20 or an all-enemy action (kind 7) hits all four groups. Otherwise the first
			// target is hit, plus PcTa2SW when PcKaku2 is 1 or more.
			if (wKB == 7 || Btl.PcTa1SW[p] == 20) {wGrp = new short[] {0, 1, 2, 3};}
			else {
				wGrp[0] = Btl.PcTa1SW[p];
				if (Btl.PcKaku2[p] >= 1) {wGrp[1] = Btl.PcTa2SW[p];}
			}
			string wRes = string.Empty;
			for (short g = 0; g < 4; g++) {
				short k = wGrp[g];
				if (k < 0 || k > 3 || Btl.MnKz[k] <= 0) {continue;}
				short mx = Btl.MnIx[k];
				short wRt = MgcRate(p, mx);
				int wSum = 0; short wKil = 0;
				for (short i = 0; i < 10; i++) {
					short s = (short)(k * 10 + i);
					if (!MnAlive(s)) {continue;}
					if (CRan.CreRan(1, 100) > wRt) {continue;}
					// Each living slot rolls against the rate separately. Example: power 13 and a
					// 2d6 of 7 give 7 + 6 = 13, or 26 with PcKaRi set.
					int wDm = CRan.CreDice(2, 6) + wPw / 2;
					if (Btl.PcKaRi[p] >= 1) {wDm *= 2;}
					wSum += wDm;
					if (MnDamage(s, wDm, p) != string.Empty) {wKil++;}
				}
				if (wSum <= 0) {wRes += "," + MnName(k) + "には効かなかった。"; continue;}
				wRes += "," + MnName(k) + "に" + wSum + "のダメージ。";
				if (wKil >= 1) {wRes += "," + MnName(k) + "を" + wKil + "体倒した。";}
			}
			if (wRes == string.Empty) {wRes = ",しかし何も起こらなかった。";}
			return wMsg + wRes;
		}
		// 味方：単体は並び（0～5）、全体は 17、自分は 5（並びでなく本人）
		short[] wTa = new short[] {-1, -1, -1, -1, -1, -1};
		// Ta1SW 17 or kind 2 covers all six orders; kind 6 targets the caster.
		if (wKB == 2 || Btl.PcTa1SW[p] == 17) {wTa = new short[] {0, 1, 2, 3, 4, 5};}
		else if (wKB == 6) {wTa[0] = p;}
		else {wTa[0] = Btl.PcTa1SW[p];}
		string wKai = string.Empty;
		for (short t = 0; t < 6; t++) {
			short q = wTa[t];
			if (q < 0 || q > 5 || !PcAlive(q)) {continue;}
			short qx = CKansu.PcIx(Btl.PcID[q]);
			// The heal is 2d8 + power/2, doubled by PcKaRi and capped at MaxHP; members who are
			// not alive are skipped.
			int wHl = CRan.CreDice(2, 8) + wPw / 2;
			if (Btl.PcKaRi[p] >= 1) {wHl *= 2;}
			int wNow = CDB.CDB01PC.NowHP[qx] + wHl;
			if (wNow > CDB.CDB01PC.MaxHP[qx]) {wNow = CDB.CDB01PC.MaxHP[qx];}
			CDB.CDB01PC.NowHP[qx] = (short)wNow;
			wKai += "," + PcName(q) + "のＨＰが回復した。";
		}
		if (wKai == string.Empty) {wKai = ",しかし何も起こらなかった。";}
		return wMsg + wKai;
	}

	// モンスターの行動
	string MnAction(short s) {
		short k = (short)(s / 10);
		short mx = Btl.MnIx[k];
		if (Btl.MnActID[s] == 2) {
			// Escaping and calling for help are handled by Script_Assist1, whose message comes
			// back through wkAreaStr[0]. SendMessage runs the receiver before it returns, so the
			// message is ready here.
			GameObject.Find("Script_Assist1").SendMessage("MonsActToubou", (short)(-1));
			return UDB.wkArea.wkAreaStr[0];
		}
		if (Btl.MnActID[s] == 3) {
			GameObject.Find("Script_Assist1").SendMessage("MonsActCall");
			return UDB.wkArea.wkAreaStr[0];
		}
		short p = Btl.MnTaiSW[s];
		// A target that is out of range or no longer alive is replaced by the first living member;
		// with none left, the action is dropped.
		if (p < 0 || p > 5 || !PcAlive(p)) {
			p = -1;
			for (short q = 0; q < 6; q++) {if (PcAlive(q)) {p = q; break;}}
		}
		if (p < 0) {return string.Empty;}
		short ix = CKansu.PcIx(Btl.PcID[p]);
		string wMsg = MnName(k) + "は" + PcName(p) + "に襲いかかった。";
		short wRt = HitRate(MnHitValue(s), UDB.UDB20Monster.Lv[mx], PcEvaValue(p), CDB.CDB01PC.Lv[ix]);
		string[] h = CKansu.ItemHosei(Btl.PcID[p]).Split(',');
		string[] d = CKansu.SzkClsHosei(Btl.PcID[p]).Split(',');
		// Defence is h[50] plus durability divided by d[1], and it is subtracted from every hit.
		int wDef = int.Parse(h[50]) + (CDB.CDB01PC.Dur[ix] + Btl.PcDurMv[p]) / int.Parse(d[1]);
		// Number of attacks, from KaiMin to KaiMax and never below 1.
		short wCnt = CRan.CreRan(UDB.UDB20Monster.KaiMin[mx], UDB.UDB20Monster.KaiMax[mx]);
		if (wCnt < 1) {wCnt = 1;}
		short wHit = 0; int wDm = 0;
		for (short c = 0; c < wCnt; c++) {
			if (CRan.CreRan(1, 100) > wRt) {continue;}
			wHit++;
			int w1 = CRan.CreRan(UDB.UDB20Monster.WEpMin[mx], UDB.UDB20Monster.WEpMax[mx]) + (UDB.UDB20Monster.Pow[mx] + Btl.MnPowMv[s]) / 4 - wDef;
			if (w1 < 1) {w1 = 1;}
			wDm += w1;
		}
		if (wHit <= 0) {return wMsg + ",しかし攻撃は外れた。";}
		wMsg += "," + wHit + "回命中し、" + wDm + "のダメージを受けた。";
		int wNow = CDB.CDB01PC.NowHP[ix] - wDm;
		// A member brought to 0 gets Jty07 set to 1, which PcAlive reads as fallen.
		if (wNow <= 0) {
			wNow = 0;
			CDB.CDB01PC.Jty07[ix] = 1;
			wMsg += "," + PcName(p) + "は死んだ。";
		}
		CDB.CDB01PC.NowHP[ix] = (short)wNow;
		return wMsg;
	}

	//---------------------------------------------------------------------------------
	// パーティに灯り（Jad01）があれば戦場を照らす
	void BattleLight() {
		short[] wMem = CKansu.PtMembers(CDB.CDB50ETC.SW[3]);
		short wJd = 0;
		for (short p = 0; p < 6; p++) {
			short ix = CKansu.PcIx(wMem[p]);
			if (ix >= 0) {wJd = (short)(wJd + CDB.CDB01PC.Jad01[ix]);}
		}
		// The light is on when the members' Jad01 values sum to 1 or more.
		GameObject.Find("Directional light").light.enabled = wJd >= 1;
	}

	// ボタンの矩形を画面に合わせる（キー配置を変えたときも呼ばれる）
	void ButtonSLDPosSet() {
		float[][] wBtn = new float[][] {ComBt, ComRn, ComAt, ComRk, ComBk, ComHk,
			Com01, Com02, Com03, Com04, Com05, Com06, Com07, Ene01, Ene02, Ene03, Ene04, Ene05,
			Ptm01, Ptm02, Ptm03, Ptm04, Ptm05, Ptm06, Ptm07,
			BLsb1L, BLsb1R, BLsb2L, BLsb2R, BLsb3L, BLsb3R, BLsb4L, BLsb4R, BLsb5L, BLsb5R, BLstS1, BLstS2, BLstS3, CllSLD,
			It01B, It02B, It03B, It04B, It05B, It06B, It07B, It08B, It09B, It10B, It11B, It12B,
			It21Br, It22Br, It23Br, It24Br, It21Bl, It22Bl, It23Bl, It24Bl,
			BRnk1L, BRnk2L, BRnk3L, BRnk4L, BRnk5L, BRnk6L, BRnk1M, BRnk2M, BRnk3M, BRnk4M, BRnk5M, BRnk6M, BRnEnt, BRnCel, EzySta};
		for (short i = 0; i < wBtn.Length; i++) {CPositionSet.GUIButtonPositionSetting(wBtn[i], 0);}
	}

	// キー配置画像（Pkey）のタップ：短く押せば 8、長押しは投稿画面
	short KeySetProc() {
		short KYNo = 0;
		Vector2 TP;
		if (mouseSW == false) {
			if (Input.touchCount <= 0) {return 0;}
			TP = Input.GetTouch(0).position;
			// Touch and mouse y count from the bottom, so y is flipped to the top-left origin of
			// the Pkey rectangle: Pkey[4] and [5] are its position, [6] and [7] its size.
			TP.y = Screen.height - TP.y;
			if (KDB.KDB02CtrlBtn.Pkey[4] <= TP.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= TP.x &&
			    KDB.KDB02CtrlBtn.Pkey[5] <= TP.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= TP.y) {
				// Pressing starts a one-second window. Releasing inside it returns 8; holding past
				// it opens UDB.WebAccess.TweetURL once and resets the window.
				if (Input.GetTouch(0).phase == TouchPhase.Began) {TwTime = Time.time + 1.0f;}
				if (TwTime > 0) {
					if (Input.GetTouch(0).phase == TouchPhase.Ended) {
						if (TwTime >= Time.time) {CPositionSet.KeyImgDisp(8); TwTime = 0; KYNo = 8;}
					}
					else if (TwTime < Time.time) {Application.OpenURL(UDB.WebAccess.TweetURL); CPositionSet.KeyImgDisp(8); TwTime = 0;}
				}
			}
		}
		if (mouseSW == true) {
			TP = Input.mousePosition;
			TP.y = Screen.height - TP.y;
			if (KDB.KDB02CtrlBtn.Pkey[4] <= TP.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= TP.x &&
			    KDB.KDB02CtrlBtn.Pkey[5] <= TP.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= TP.y) {
				if (Input.GetMouseButtonDown(0)) {TwTime = Time.time + 1.0f;}
				if (TwTime > 0) {
					if (Input.GetMouseButtonUp(0)) {
						if (TwTime >= Time.time) {CPositionSet.KeyImgDisp(8); TwTime = 0; KYNo = 8;}
					}
					else if (TwTime < Time.time) {Application.OpenURL(UDB.WebAccess.TweetURL); CPositionSet.KeyImgDisp(8); TwTime = 0;}
				}
			}
			// Releasing the mouse anywhere cancels a pending press.
			if (Input.GetMouseButtonUp(0)) { TwTime = 0; }
		}
		return KYNo;
	}
}
