/*
 * Builds and updates player character records in the shared CDB tables for two flows: hiring a
 * character and changing its class. InsClassHPMPset fills InputMaxHP/NowHP and InputMaxMP/NowMP
 * from the UDB13KeiYou race and class rows, the Input stat fields and a CRan roll.
 * InsPlayerCharacter copies those Input fields into the CDB01PC row at InputCDB01, gives the
 * record the next display order and inserts its starting entries through CDBSort, so it stores
 * whatever HP/MP the earlier method left. ClassChangeHPMPset and ClassChangeSoubiCheck work on the
 * same InputCDB01 row for a class change.
 */
using UnityEngine;

public partial class CGuild : MonoBehaviour {
		
	/// <summary>
	///・基礎ＨＰＭＰを計算
	/// </summary>
	private void InsClassHPMPset(){
	
        // Both indexes default to 0, so if no race or class row matches, row 0's HP and MP are
        // used for that half of the sum.
        short wkSzkNo = 0;              // 種族ＩＤ保存用
        short wkClsNo = 0;              // 職業ＩＤ保存用

        // 種族、職業ＩＤから対象の添字を取得
		
        short wkSearch13 = (short)UDB.UDB13KeiYou.ID.Length;
        // SzkClsSW 0 marks race rows. The loop has no break, so if several rows match, the last
        // one wins.
        for (short wk13 = 0; wk13 < wkSearch13; wk13++) {
            if (UDB.UDB13KeiYou.SzkClsSW[wk13] == 0 &&
                UDB.UDB13KeiYou.ID[wk13] == this.InputSzkCD) {
                wkSzkNo = wk13;
            }
        }

        // Same scan for class rows (SzkClsSW 1) against InputClsCD. The race and class sums below
        // each take one value from each side.
        for (short wk13 = 0; wk13 < wkSearch13; wk13++) {
            if (UDB.UDB13KeiYou.SzkClsSW[wk13] == 1 &&
                UDB.UDB13KeiYou.ID[wk13] == this.InputClsCD) {
                wkClsNo = wk13;
            }
        }
		
        // 対象の基礎値を取得　※ＨＰは体力参照
        this.InputMaxHP = (short)(UDB.UDB13KeiYou.HP[wkSzkNo] +
                     UDB.UDB13KeiYou.HP[wkClsNo]);
        // Integer division happens before the multiply. For example, an HP sum of 12 gives 12 / 5
        // = 2, and with Vit 7 that is 14. Any sum under 5 gives 0 here.
        this.InputMaxHP = (short)(this.InputMaxHP / 5 * this.InputVit);
        // The higher the value, the more dice CreDice is asked for: over 36 takes three, over 24
        // two, over 12 one. In the 14 example only the one-die branch runs.
        if (this.InputMaxHP > 36){
            CRan.CreDice(3, 6);
        }else if (this.InputMaxHP > 24){
            CRan.CreDice(2, 6);
        }else if	 (this.InputMaxHP > 12){
            CRan.CreDice(1, 6);
        }
			
        // The roll result in CRan.RRan is subtracted from the scaled value, and the floor below
        // keeps max HP at 3 or more.
        this.InputMaxHP = (short)(this.InputMaxHP - CRan.RRan);
        if (this.InputMaxHP < 3){
            this.InputMaxHP = 3;
        }
        // A new character starts at full HP.
        this.InputNowHP = this.InputMaxHP;
		
        // wkBasedP becomes the largest of the integer halves of Int, Map, Fai, Spp and Men. For
        // example, Int 9 gives 4 and Fai 12 gives 6, so the result is 6 if the other three are
        // lower.
        short wkBasedP;
        wkBasedP = (short)(this.InputInt / 2);
        if (wkBasedP < (this.InputMap / 2))
            wkBasedP = (short)(this.InputMap / 2);
        if (wkBasedP < (this.InputFai / 2))
            wkBasedP = (short)(this.InputFai / 2);
        if (wkBasedP < (this.InputSpp / 2))
            wkBasedP = (short)(this.InputSpp / 2);
        if (wkBasedP < (this.InputMen / 2))
            wkBasedP = (short)(this.InputMen / 2);
			
        // MP uses the same race-plus-class sum as HP, but from the MP column.
        this.InputMaxMP = (short)(UDB.UDB13KeiYou.MP[wkSzkNo] +
                     UDB.UDB13KeiYou.MP[wkClsNo]);
        // Divide by 6 first, then multiply by the best half-stat. For example, an MP sum of 14
        // gives 2, and with wkBasedP 6 that is 12; 12 is not over any threshold, so no CreDice
        // call is made.
        this.InputMaxMP = (short)(this.InputMaxMP / 6 * wkBasedP);
        // Same thresholds as for HP.
        if (this.InputMaxMP > 36){
            CRan.CreDice(3, 6);
        }else if (this.InputMaxMP > 24){
            CRan.CreDice(2, 6);
        }else if	 (this.InputMaxMP > 12){
            CRan.CreDice(1, 6);
        }
			
        // Same subtraction and floor of 3 as HP.
        this.InputMaxMP = (short)(this.InputMaxMP - CRan.RRan);
        if (this.InputMaxMP < 3){
            this.InputMaxMP = 3;
        }
        // A new character also starts at full MP.
        this.InputNowMP = this.InputMaxMP;
    }
			
    /// <summary>
    ///・契約時のレコード登録
    /// </summary>
    private void InsPlayerCharacter() {
			
        // Every field of the row is zeroed first, so the fields the later copy does not set (the
        // De*, SzkSW, Kill, Jty, Jad and TBTSW columns) start at 0 in the new record.
        CDB.CDB01PC.ID[InputCDB01] = 0;
        CDB.CDB01PC.Name[InputCDB01] = string.Empty;
        CDB.CDB01PC.Lv[InputCDB01] = 0;
        CDB.CDB01PC.Seikak[InputCDB01] = 0;
        CDB.CDB01PC.Age[InputCDB01] = 0;
        CDB.CDB01PC.Day[InputCDB01] = 0;
        CDB.CDB01PC.SzkCD[InputCDB01] = 0;
        CDB.CDB01PC.ClsCD[InputCDB01] = 0;
        CDB.CDB01PC.EP[InputCDB01] = 0;
        CDB.CDB01PC.GP[InputCDB01] = 0;
        CDB.CDB01PC.Pow[InputCDB01] = 0;
        CDB.CDB01PC.Dex[InputCDB01] = 0;
        CDB.CDB01PC.Qui[InputCDB01] = 0;
        CDB.CDB01PC.Dur[InputCDB01] = 0;
        CDB.CDB01PC.Vit[InputCDB01] = 0;
        CDB.CDB01PC.Int[InputCDB01] = 0;
        CDB.CDB01PC.Map[InputCDB01] = 0;
        CDB.CDB01PC.Fai[InputCDB01] = 0;
        CDB.CDB01PC.Spp[InputCDB01] = 0;
        CDB.CDB01PC.Men[InputCDB01] = 0;
        CDB.CDB01PC.Luc[InputCDB01] = 0;
        CDB.CDB01PC.MaxHP[InputCDB01] = 0;
        CDB.CDB01PC.NowHP[InputCDB01] = 0;
        CDB.CDB01PC.MaxMP[InputCDB01] = 0;
        CDB.CDB01PC.NowMP[InputCDB01] = 0;
        CDB.CDB01PC.DePow[InputCDB01] = 0;
        CDB.CDB01PC.DeDex[InputCDB01] = 0;
        CDB.CDB01PC.DeQui[InputCDB01] = 0;
        CDB.CDB01PC.DeDur[InputCDB01] = 0;
        CDB.CDB01PC.DeVit[InputCDB01] = 0;
        CDB.CDB01PC.DeInt[InputCDB01] = 0;
        CDB.CDB01PC.DeMap[InputCDB01] = 0;
        CDB.CDB01PC.DeFai[InputCDB01] = 0;
        CDB.CDB01PC.DeSpp[InputCDB01] = 0;
        CDB.CDB01PC.DeMen[InputCDB01] = 0;
        CDB.CDB01PC.DeLuc[InputCDB01] = 0;
        CDB.CDB01PC.SzkSW[InputCDB01] = 0;
        CDB.CDB01PC.Kill[InputCDB01] = 0;
        CDB.CDB01PC.Jty01[InputCDB01] = 0;
        CDB.CDB01PC.Jty02[InputCDB01] = 0;
        CDB.CDB01PC.Jty03[InputCDB01] = 0;
        CDB.CDB01PC.Jty04[InputCDB01] = 0;
        CDB.CDB01PC.Jty05[InputCDB01] = 0;
        CDB.CDB01PC.Jty06[InputCDB01] = 0;
        CDB.CDB01PC.Jty07[InputCDB01] = 0;
        CDB.CDB01PC.Jty08[InputCDB01] = 0;
        CDB.CDB01PC.Jty09[InputCDB01] = 0;
        CDB.CDB01PC.Jad01[InputCDB01] = 0;
        CDB.CDB01PC.Jad02[InputCDB01] = 0;
        CDB.CDB01PC.Jad03[InputCDB01] = 0;
        CDB.CDB01PC.Jad04[InputCDB01] = 0;
        CDB.CDB01PC.Jad05[InputCDB01] = 0;
        CDB.CDB01PC.Jad06[InputCDB01] = 0;
        CDB.CDB01PC.Jad07[InputCDB01] = 0;
        CDB.CDB01PC.Jad08[InputCDB01] = 0;
        CDB.CDB01PC.Jad09[InputCDB01] = 0;
        CDB.CDB01PC.Jad10[InputCDB01] = 0;
        CDB.CDB01PC.Jad11[InputCDB01] = 0;
        CDB.CDB01PC.Jad12[InputCDB01] = 0;
        CDB.CDB01PC.Jad13[InputCDB01] = 0;
        CDB.CDB01PC.Jad14[InputCDB01] = 0;
        CDB.CDB01PC.Jad15[InputCDB01] = 0;
        // DispNo is zeroed here, so the display-order scan below does not count this row's old
        // value.
        CDB.CDB01PC.DispNo[InputCDB01] = 0;
        CDB.CDB01PC.TBTSW1[InputCDB01] = 0;
        CDB.CDB01PC.TBTSW2[InputCDB01] = 0;
			
        // Copies the identity, stats and the HP/MP values from InsClassHPMPset into the row.
        CDB.CDB01PC.ID[InputCDB01] = this.InputID;
        CDB.CDB01PC.Name[InputCDB01] = this.InputName;
        CDB.CDB01PC.Lv[InputCDB01] = this.InputLv;
        CDB.CDB01PC.Seikak[InputCDB01] = this.InputSeikak;
        CDB.CDB01PC.Age[InputCDB01] = this.InputAge;
        CDB.CDB01PC.Day[InputCDB01] = this.InputDay;
        CDB.CDB01PC.SzkCD[InputCDB01] = this.InputSzkCD;
        CDB.CDB01PC.ClsCD[InputCDB01] = this.InputClsCD;
        CDB.CDB01PC.EP[InputCDB01] = this.InputEP;
        CDB.CDB01PC.GP[InputCDB01] = this.InputGP;
        CDB.CDB01PC.Pow[InputCDB01] = this.InputPow;
        CDB.CDB01PC.Dex[InputCDB01] = this.InputDex;
        CDB.CDB01PC.Qui[InputCDB01] = this.InputQui;
        CDB.CDB01PC.Dur[InputCDB01] = this.InputDur;
        CDB.CDB01PC.Vit[InputCDB01] = this.InputVit;
        CDB.CDB01PC.Int[InputCDB01] = this.InputInt;
        CDB.CDB01PC.Map[InputCDB01] = this.InputMap;
        CDB.CDB01PC.Fai[InputCDB01] = this.InputFai;
        CDB.CDB01PC.Spp[InputCDB01] = this.InputSpp;
        CDB.CDB01PC.Men[InputCDB01] = this.InputMen;
        CDB.CDB01PC.Luc[InputCDB01] = this.InputLuc;
        CDB.CDB01PC.MaxHP[InputCDB01] = this.InputMaxHP;
        CDB.CDB01PC.NowHP[InputCDB01] = this.InputNowHP;
        CDB.CDB01PC.MaxMP[InputCDB01] = this.InputMaxMP;
        CDB.CDB01PC.NowMP[InputCDB01] = this.InputNowMP;
			
        // 表示順　最終を取得 ワーク（CDB01No）を作成
        short wkSearchCDB01No = (short)CDB.CDB01PC.ID.Length;
        short wkCDB01No = 0;
        // Only rows with a nonzero ID count. The new row already has its ID, but its DispNo is 0,
        // so it does not raise the maximum. For example, existing values 1, 2 and 5 give 5 here,
        // so the new record gets 6. With no other records it gets 1.
        for (short wk01 = 0; wk01 < wkSearchCDB01No; wk01++) {
            if (CDB.CDB01PC.ID[wk01] != 0) {
                if (CDB.CDB01PC.DispNo[wk01] > wkCDB01No) {
                    wkCDB01No = CDB.CDB01PC.DispNo[wk01];
                }
            }
        }
        // The result is stored as a short with no cap.
        wkCDB01No = (short)(wkCDB01No + 1);
        CDB.CDB01PC.DispNo[InputCDB01] = wkCDB01No;
			
        // ◆登録手動（１：魔導師以外がらくらく使用可、２：全員）

        // 手動（レベル１）
        if (this.wkSaveHinpu == 1) {
            // 神官神官戦士
            if (this.InputSzkCD >= 17 && this.InputSzkCD <= 18) {
				
                // 戦士
                if (this.InputClsCD == 1 || this.InputClsCD == 10 || this.InputClsCD == 11) {
                    //058魔のやすらぎ
                    CDBSort.CDB02Insert(this.InputID, 2047, 1,1);
                    //022ライト
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                    //015祈り
                    CDBSort.CDB02Insert(this.InputID, 3121, 1,1);
                }
                // Each class test is its own if, so a class code that appears in several tests
                // collects every matching set.
                if (this.InputClsCD == 2 || this.InputClsCD == 9) {
                    //090ライディオ
                    CDBSort.CDB02Insert(this.InputID, 2258, 1,1);
                    //022ライト
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                }
                // Exactly one of 2222 (Pow 5 or more) and 2258 (Pow under 5) is inserted. 3121 is
                // added only when Pow is 3 or more.
                if (this.InputClsCD == 3 || this.InputClsCD == 7 || this.InputClsCD == 8) {
                    //071　ヤドカリ　破力５０以上
                    if (this.InputPow >= 5) {
                        CDBSort.CDB02Insert(this.InputID, 2222, 1,1);
                    }
                    //090ライディオ　炎破力５０未満
                    if (this.InputPow < 5) {
                        CDBSort.CDB02Insert(this.InputID, 2258, 1,1);
                    }
                    //022ライト　
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                    //015祈り　武力３０以上
                    if (this.InputPow >= 3) {
                        CDBSort.CDB02Insert(this.InputID, 3121, 1,1);
                    }
                }
                // 3121 again needs Pow of 3 or more.
                if (this.InputClsCD == 4 || this.InputClsCD == 5) {
                    //006パラライズ
                    CDBSort.CDB02Insert(this.InputID, 2006, 1,1);
                    //022ライト
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                    //015祈り　武力３０以上
                    if (this.InputPow >= 3) {
                        CDBSort.CDB02Insert(this.InputID, 3121, 1,1);
                    }
                }
                // This block and the next both match class 6, so both run, giving four CDB02Insert
                // calls in total.
                if (this.InputClsCD == 6) {
                    //027　採取手
                    CDBSort.CDB02Insert(this.InputID, 2341, 1,1);
                    //028　戦士手
                    CDBSort.CDB02Insert(this.InputID, 2364, 1,1);
                    //022ライト
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                }

                // Second class-6 set in races 17–18. It runs right after the one above.
                if (this.InputClsCD == 6) {
                    //058魔のやすらぎ
                    CDBSort.CDB02Insert(this.InputID, 2047, 1,1);
                    //022ライト
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                }
            }else {
                // 戦士
                if (this.InputClsCD == 1) {
                    //038エンガード
                    CDBSort.CDB02Insert(this.InputID, 2192, 1,1);
                    //044ホークアイ
                    CDBSort.CDB02Insert(this.InputID, 3041, 1,1);
                }
                // Class 1 matches both this block and the previous one, so it receives all three
                // codes.
                if (this.InputClsCD == 1) {
                    //062ティキ
                    CDBSort.CDB02Insert(this.InputID, 3120, 1,1);
                }
                if (this.InputClsCD == 2) {
                    //100エンチャント
                    CDBSort.CDB02Insert(this.InputID, 2260, 1,1);
                    //002ブレイズ
                    CDBSort.CDB02Insert(this.InputID, 3002, 1,1);
                }
                // Here the threshold is Pow 6, not 5. Pow 6 or more takes the first set of three,
                // and anything lower takes the two-code set.
                if (this.InputClsCD == 3 || this.InputClsCD == 7 || this.InputClsCD == 8) {
                    //071　ヤドカリ　破力６０以上＃
                    if (this.InputPow >= 6) {
                        CDBSort.CDB02Insert(this.InputID, 2223, 1,1);
                        //044ホークアイ
                        CDBSort.CDB02Insert(this.InputID, 3041, 1,1);
                        //062ティキ
                        CDBSort.CDB02Insert(this.InputID, 3120, 1,1);
                    }else {
                        //100エンチャント
                        CDBSort.CDB02Insert(this.InputID, 2260, 1,1);
                        //005ディテクト
                        CDBSort.CDB02Insert(this.InputID, 3005, 1,1);
                    }
                }
                // Same Pow 6 split as class 3, with different codes for the higher set.
                if (this.InputClsCD == 4) {
                    //048エレキディプス　破力６０以上
                    if (this.InputPow >= 6) {
                        CDBSort.CDB02Insert(this.InputID, 2048, 1,1);
                        //044ホークアイ
                        CDBSort.CDB02Insert(this.InputID, 3041, 1,1);
                        //062ティキ
                        CDBSort.CDB02Insert(this.InputID, 3120, 1,1);
                    }else {
                        //005ショック
                        CDBSort.CDB02Insert(this.InputID, 2005, 1,1);
                        //005ディテクト
                        CDBSort.CDB02Insert(this.InputID, 3005, 1,1);
                    }
                }
                // Same split again. The higher set starts with code 2025.
                if (this.InputClsCD == 5) {
                    //048エレキディテェクト　破力６０以上
                    if (this.InputPow >= 6) {
                        CDBSort.CDB02Insert(this.InputID, 2025, 1,1);
                        //044ホークアイ
                        CDBSort.CDB02Insert(this.InputID, 3041, 1,1);
                        //062ティキ
                        CDBSort.CDB02Insert(this.InputID, 3120, 1,1);
                    }else {
                        //005ショック
                        CDBSort.CDB02Insert(this.InputID, 2005, 1,1);
                        //005ディテクト
                        CDBSort.CDB02Insert(this.InputID, 3005, 1,1);
                    }
                }
                if (this.InputClsCD == 6) {
                    //029採取足
                    CDBSort.CDB02Insert(this.InputID, 2342, 1,1);
                    //028戦士手
                    CDBSort.CDB02Insert(this.InputID, 2364, 1,1);
                    //044ホークアイ
                    CDBSort.CDB02Insert(this.InputID, 3041, 1,1);
                }
					
                // Classes 9 to 13 each get a fixed pair or triple with no stat checks.
                if (this.InputClsCD == 9) {
                    //100エンチャント
                    CDBSort.CDB02Insert(this.InputID, 2260, 1,1);
                    //005ディテクト
                    CDBSort.CDB02Insert(this.InputID, 3005, 1,1);
                }
                if (this.InputClsCD == 10) {
                    //050パラエレキ
                    CDBSort.CDB02Insert(this.InputID, 2049, 1,1);
                    //044ホークアイ
                    CDBSort.CDB02Insert(this.InputID, 3041, 1,1);
                    //062ティキ
                    CDBSort.CDB02Insert(this.InputID, 3120, 1,1);
                }
                if (this.InputClsCD == 11) {
                    //051エレキスリープ
                    CDBSort.CDB02Insert(this.InputID, 2050, 1,1);
                    //044ホークアイ
                    CDBSort.CDB02Insert(this.InputID, 3041, 1,1);
                    //062ティキ
                    CDBSort.CDB02Insert(this.InputID, 3120, 1,1);
                }
                if (this.InputClsCD == 12) {
                    //113マップ
                    CDBSort.CDB02Insert(this.InputID, 2113, 1,1);
                    //044ホークアイ
                    CDBSort.CDB02Insert(this.InputID, 3041, 1,1);
                }
                if (this.InputClsCD == 13) {
                    //005ショック
                    CDBSort.CDB02Insert(this.InputID, 2005, 1,1);
                    //005ディテクト
                    CDBSort.CDB02Insert(this.InputID, 3005, 1,1);
                }
						
            }
        }
            
        // 手動（レベル２）
        if (this.wkSaveHinpu == 2) {
            // 神官神官戦士
            if (this.InputSzkCD >= 17 && this.InputSzkCD <= 18) {

                // 戦士
                if (this.InputClsCD == 1 || this.InputClsCD == 10 ||
                this.InputClsCD == 11 || this.InputClsCD == 12) {
                    //058魔のやすらぎ
                    CDBSort.CDB02Insert(this.InputID, 2047, 1,1);
                    //022ライト
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                }
                if (this.InputClsCD == 2 || this.InputClsCD == 3 ||
                this.InputClsCD == 7 || this.InputClsCD == 8 ||
                this.InputClsCD == 9) {
                    //090ライディオ
                    CDBSort.CDB02Insert(this.InputID, 2258, 1,1);
                    //022ライト
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                }
                if (this.InputClsCD == 4 || this.InputClsCD == 5 ||
                this.InputClsCD == 13) {
                    //006パラライズ
                    CDBSort.CDB02Insert(this.InputID, 2006, 1,1);
                    //022ライト
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                }
                if (this.InputClsCD == 6) {
                    //084　採取手
                    CDBSort.CDB02Insert(this.InputID, 2399, 1,1);
                    //085　戦士手
                    CDBSort.CDB02Insert(this.InputID, 2404, 1,1);
                    //022ライト
                    CDBSort.CDB02Insert(this.InputID, 3003, 1,1);
                }
            }else {
				
                // 戦士 戦士魔道 賢者 占士 大道芸
                if (this.InputClsCD == 1 || this.InputClsCD == 3 ||
                this.InputClsCD == 7 || this.InputClsCD == 8) {
                    // In set 2 the split is at Pow 5. The higher branch uses 3040 where set 1 used
                    // 3041.
                    if (this.InputPow >= 5) {
                        //069　ヤド破力５０以上
                        CDBSort.CDB02Insert(this.InputID, 2221, 1,1);
                        //044ホークアイ
                        CDBSort.CDB02Insert(this.InputID, 3040, 1,1);
                    }else {
                        //100エンチャント
                        CDBSort.CDB02Insert(this.InputID, 2260, 1,1);
                        //005ディテクト
                        CDBSort.CDB02Insert(this.InputID, 3005, 1,1);
                    }
                }
                // 僧侶　神僧
                if (this.InputClsCD == 2 || this.InputClsCD == 9){
                    //090ブレイズ
                    CDBSort.CDB02Insert(this.InputID, 2259, 1,1);
                    //002ブレイズ
                    CDBSort.CDB02Insert(this.InputID, 3002, 1,1);
                }
                // 魔道　魔剣
                if (this.InputClsCD == 4 || this.InputClsCD == 5){
                    //005ショック
                    CDBSort.CDB02Insert(this.InputID, 2005, 1,1);
                    //050エレキパラ　破力5以上
                    if (this.InputPow >= 5) {
                        // Exactly one of 3040 (Pow 5 or more) and 3005 (Pow under 5) is added
                        // after 2005.
                        CDBSort.CDB02Insert(this.InputID, 3040, 1,1);
                    }
                    //005ディテクト　破力5未満
                    if (this.InputPow < 5) {
                        CDBSort.CDB02Insert(this.InputID, 3005, 1,1);
                    }
                }
                // 忍盗 盗士
                if (this.InputClsCD == 6){
                    //052 採取手
                    CDBSort.CDB02Insert(this.InputID, 2399, 1,1);
                    //059 戦地手
                    CDBSort.CDB02Insert(this.InputID, 2404, 1,1);
                    //044ホークアイ
                    CDBSort.CDB02Insert(this.InputID, 3040, 1,1);
                }
                // 魔騎士　剣王
                if (this.InputClsCD == 10 || this.InputClsCD == 11){
                    //052 エレキスリープ
                    CDBSort.CDB02Insert(this.InputID, 2025, 1,1);
                    //044ホークアイ
                    CDBSort.CDB02Insert(this.InputID, 3040, 1,1);
                }
                // 調香士
                if (this.InputClsCD == 12){
                    // Class 12 gets 2122 and 3040.
                    CDBSort.CDB02Insert(this.InputID, 2122, 1,1);
                    //044ホークアイ
                    CDBSort.CDB02Insert(this.InputID, 3040, 1,1);
                }
                // 闇使い
                if (this.InputClsCD == 13){
                    //005ショック
                    CDBSort.CDB02Insert(this.InputID, 2005, 1,1);
                    //005ディテクト
                    CDBSort.CDB02Insert(this.InputID, 3005, 1,1);
                }
            }
        }
			
        // 宿タブリオ
        CDBSort.CDB03Insert(this.InputID, 1);
			
        // 詠唱可能　剣Ｙ１、両Ｙ１、錫Ｙ１
        // 108祝福 鎧兜
        if (this.InputClsCD == 2) {
            //041　祝福、鎧兜
            CDBSort.CDB03Insert(this.InputID, 41);
            // In these class blocks, codes are usually passed to both CDB03Insert and CDB08Insert.
            // The wkSaveHinpu checks add extras in layers: value 1 gets every extra, value 2 gets
            // only the "<= 2" ones, and 3 or more gets only the unconditional codes. Values of 0
            // or below also pass both checks.
            CDBSort.CDB08Insert(this.InputID, 41);
            //050　斬波
            if (this.wkSaveHinpu <= 2) {
                // Second code for class 2, given when wkSaveHinpu is 2 or lower.
                CDBSort.CDB03Insert(this.InputID, 50);
                CDBSort.CDB08Insert(this.InputID, 50);
            }
            //076　忌避
            if (this.wkSaveHinpu <= 1) {
                // Third code for class 2, given only when wkSaveHinpu is 1 or lower.
                CDBSort.CDB03Insert(this.InputID, 76);
                CDBSort.CDB08Insert(this.InputID, 76);
            }
        }
			
        // 103疾走服
        if (this.InputClsCD == 3) {
            //002　剣
            CDBSort.CDB03Insert(this.InputID, 2);
            //083　疾走、服
            CDBSort.CDB03Insert(this.InputID, 83);
            // Code 2 above goes only to CDB03, while 83 goes to both tables.
            CDBSort.CDB08Insert(this.InputID, 83);
            //113　御札
            if (this.wkSaveHinpu <= 2) {
                CDBSort.CDB03Insert(this.InputID, 113);
                CDBSort.CDB08Insert(this.InputID, 113);
            }
            //102　烙印
            if (this.wkSaveHinpu <= 1) {
                CDBSort.CDB03Insert(this.InputID, 102);
                CDBSort.CDB08Insert(this.InputID, 102);
            }
        }
			
        // 133　竜哮弓
        if (this.InputClsCD == 4) {
            //　竜哮弓
            CDBSort.CDB03Insert(this.InputID, 132);
            // Class 4 follows the same three-layer pattern: 132 always, 161 at level 2 or lower,
            // 137 at level 1 or lower.
            CDBSort.CDB08Insert(this.InputID, 132);
            //161是貯め
            if (this.wkSaveHinpu <= 2) {
                CDBSort.CDB03Insert(this.InputID, 161);
                CDBSort.CDB08Insert(this.InputID, 161);
            }
            //137　罠
            if (this.wkSaveHinpu <= 1) {
                CDBSort.CDB03Insert(this.InputID, 137);
                CDBSort.CDB08Insert(this.InputID, 137);
            }
        }
			
        // 剣士		002　剣
        if (this.InputClsCD == 7) {
            // Class 7 always gets CDB03 code 2 alone. 175 is added to both tables only at level 1
            // or lower.
            CDBSort.CDB03Insert(this.InputID, 2);
            //175トリック
            if (this.wkSaveHinpu <= 1) {
                CDBSort.CDB03Insert(this.InputID, 175);
                CDBSort.CDB08Insert(this.InputID, 175);
            }
        }
            
        // 戦士魔道士 剣Y2090　鎧兜Y1041
        if (this.InputClsCD == 8) {
            //　002　剣
            CDBSort.CDB03Insert(this.InputID, 2);
            //041　祝福、鎧兜
            CDBSort.CDB03Insert(this.InputID, 41);
            // Class 8 always gets 2 in CDB03 and 41 in both tables. Then 83 is added at level 2 or
            // lower, and 50 and 113 at level 1 or lower.
            CDBSort.CDB08Insert(this.InputID, 41);
            //083　疾走　服
            if (this.wkSaveHinpu <= 2) {
                CDBSort.CDB03Insert(this.InputID, 83);
                CDBSort.CDB08Insert(this.InputID, 83);
            }
            //050　斬波
            if (this.wkSaveHinpu <= 1) {
                // This block and the next have the same check, so at level 1 both 50 and 113 are
                // added.
                CDBSort.CDB03Insert(this.InputID, 50);
                CDBSort.CDB08Insert(this.InputID, 50);
            }
            //113　御札
            if (this.wkSaveHinpu <= 1) {
                CDBSort.CDB03Insert(this.InputID, 113);
                CDBSort.CDB08Insert(this.InputID, 113);
            }
        }
			
        // 賢者　133竜哮弓、041祝福 鎧兜
        if (this.InputClsCD == 9) {
            //　132　竜哮弓
            CDBSort.CDB03Insert(this.InputID, 132);
            // Class 9 always gets 132. 41 follows at level 2 or lower, then 76 and 161 at level 1
            // or lower.
            CDBSort.CDB08Insert(this.InputID, 132);
            //041　祝福、鎧兜
            if (this.wkSaveHinpu <= 2) {
                CDBSort.CDB03Insert(this.InputID, 41);
                CDBSort.CDB08Insert(this.InputID, 41);
            }
            //076　忌避
            if (this.wkSaveHinpu <= 1) {
                CDBSort.CDB03Insert(this.InputID, 76);
                CDBSort.CDB08Insert(this.InputID, 76);
            }
            //161　溜め
            if (this.wkSaveHinpu <= 1) {
                CDBSort.CDB03Insert(this.InputID, 161);
                CDBSort.CDB08Insert(this.InputID, 161);
            }
        }
			
        // 魔騎士　鎧兜Y41
        if (this.InputClsCD == 10) {
            //041　祝福、鎧兜
            if (this.wkSaveHinpu <= 1) {
                // Class 10 gets nothing here unless wkSaveHinpu is 1 or lower.
                CDBSort.CDB03Insert(this.InputID, 41);
                CDBSort.CDB08Insert(this.InputID, 41);
            }
        }
			
        // 剣王　剣Y2 疾走服Y83
        if (this.InputClsCD == 11) {
            //　002　剣
            CDBSort.CDB03Insert(this.InputID, 2);
            //083　疾走、服
            if (this.wkSaveHinpu <= 1) {
                // Class 11 always gets CDB03 code 2. 83 is added only at level 1 or lower.
                CDBSort.CDB03Insert(this.InputID, 83);
                CDBSort.CDB08Insert(this.InputID, 83);
            }
        }
			
        // 調香Y１３２
        if (this.InputClsCD == 12) {
            //132/織香
            if (this.wkSaveHinpu <= 1) {
                // Classes 12 and 13 each get one code, and only at level 1 or lower.
                CDBSort.CDB03Insert(this.InputID, 132);
                CDBSort.CDB08Insert(this.InputID, 132);
            }
        }
			
        // 闇使　神１３　封！ 聖１５　無し！
        if (this.InputClsCD == 13) {
            //175シーフMY1
            if (this.wkSaveHinpu <= 1) {
                CDBSort.CDB03Insert(this.InputID, 175);
                CDBSort.CDB08Insert(this.InputID, 175);
            }
        }
			
        // Runs for every character, whatever its class or wkSaveHinpu.
        CDBSort.CDB07Insert(this.InputID);
		
    }
		
    /// <summary>
    ///・転職後にＨＰＭＰを半分にする
    /// </summary>
    private void ClassChangeHPMPset(){
		
        // wkFlea holds the remainder of dividing by 2, so odd values round up.
        short wkFlea = 0;
		
        // Halving rounds up. For example, 7 gives 3 with remainder 1, so 4. Values of 0 or 1
        // become 0 or 1 and are then raised to the floor of 3.
        wkFlea = (short)(CDB.CDB01PC.MaxHP[InputCDB01] % 2);
        CDB.CDB01PC.MaxHP[InputCDB01] = (short)(CDB.CDB01PC.MaxHP[InputCDB01] / 2);
        if (wkFlea > 0) {
            CDB.CDB01PC.MaxHP[InputCDB01]++;
        }
        if (CDB.CDB01PC.MaxHP[InputCDB01] < 3){
            CDB.CDB01PC.MaxHP[InputCDB01] = 3;
        }
        // Current HP is clamped to the new maximum. A value already below it is kept.
        if (CDB.CDB01PC.NowHP[InputCDB01] > CDB.CDB01PC.MaxHP[InputCDB01]){
            CDB.CDB01PC.NowHP[InputCDB01] = CDB.CDB01PC.MaxHP[InputCDB01];
        }

        // MP gets the same halving, rounding up, floor of 3 and clamp as HP.
        wkFlea = (short)(CDB.CDB01PC.MaxMP[InputCDB01] % 2);
        CDB.CDB01PC.MaxMP[InputCDB01] = (short)(CDB.CDB01PC.MaxMP[InputCDB01] / 2);
        if (wkFlea > 0) {
            CDB.CDB01PC.MaxMP[InputCDB01]++;
        }
        if (CDB.CDB01PC.MaxMP[InputCDB01] < 3){
            CDB.CDB01PC.MaxMP[InputCDB01] = 3;
        }
        if (CDB.CDB01PC.NowMP[InputCDB01] > CDB.CDB01PC.MaxMP[InputCDB01]){
            CDB.CDB01PC.NowMP[InputCDB01] = CDB.CDB01PC.MaxMP[InputCDB01];
        }

    }
		
    /// <summary>
    ///・転職時に装備個数をチェック
    /// </summary>
    private void ClassChangeSoubiCheck(){
			
        //∴装備品
        short wkMaxSoubi = (short)CDB.CDB02SyojiItem.ID.Length;
        // The owner ID is read from the stored record, not from InputID, so InputCDB01 must point
        // at the character being changed.
        short wkTaisyoID = CDB.CDB01PC.ID[InputCDB01];
			
        // The scan stops at the first row whose ID is 0 or less. Rows after that gap are never
        // read.
        for (short wkP0 = 0; wkP0 < wkMaxSoubi; wkP0++) {
            if (CDB.CDB02SyojiItem.ID[wkP0] <= 0) {
                break;
            }
            // Only rows owned by this character are copied. Rows owned by other characters are
            // skipped, not treated as an end.
            if (CDB.CDB02SyojiItem.ID[wkP0] == wkTaisyoID) {
                short wkSoubi = CDB.CDB02SyojiItem.Soubi[wkP0];
                short wkSoubiNo = CDB.CDB02SyojiItem.Pos[wkP0];
					
                // Pos 1 to 10 maps to ItemShort[Pos + 18], so Pos 1 goes to slot 19 and Pos 10 to
                // slot 28. Other Pos values are ignored. If two rows share a Pos, the later one
                // overwrites the earlier, and slots with no matching row keep whatever they held
                // before.
                switch(wkSoubiNo){
                case 1:
                    UDB.Matagi.ItemShort[19] = wkSoubi;
                    break;
                case 2:
                    UDB.Matagi.ItemShort[20] = wkSoubi;
                    break;
                case 3:
                    UDB.Matagi.ItemShort[21] = wkSoubi;
                    break;
                case 4:
                    UDB.Matagi.ItemShort[22] = wkSoubi;
                    break;
                case 5:
                    UDB.Matagi.ItemShort[23] = wkSoubi;
                    break;
                case 6:
                    UDB.Matagi.ItemShort[24] = wkSoubi;
                    break;
                case 7:
                    UDB.Matagi.ItemShort[25] = wkSoubi;
                    break;
                case 8:
                    UDB.Matagi.ItemShort[26] = wkSoubi;
                    break;
                case 9:
                    UDB.Matagi.ItemShort[27] = wkSoubi;
                    break;
                case 10:
                    UDB.Matagi.ItemShort[28] = wkSoubi;
                    break;
                }
            }
        }
    }
}
