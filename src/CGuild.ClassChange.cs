/*
 * Applies a class change to one character record, then drives highlighting and hiding on the guild
 * screen's labels. ClassChangePc works on the record at InputCDB01 and the stored class code
 * ClsChClsCD. It resets level and experience, adds a roll to age and stores another roll as Day.
 * Each of ten ability scores is cut to about a fifth and raised to the race and new-class
 * minimums. It then calls CDBSort.CDB02SoubiKaijo for slots 1 to 10 by the character's ID.
 * ItiranHyouColorCng clears a seven-row list and highlights rows whose entry matches InputID.
 * ObjVisible moves one chosen group of GUIText labels to pixel offset (-99,-99).
 */
using UnityEngine;

public partial class CGuild : MonoBehaviour
{
	// クラスチェンジ
	void ClassChangePc()
	{
		// DL1 and DL2 hold the two rolls below; DL3 is reused as the remainder test for each
		// ability score in turn.
		short DL1;
		short DL2;
		short DL3;
		// The value read back from CRan.RRan after CreDice is added to the current age, so age
		// grows by that roll rather than being reset.
		CRan.CreDice(1,6);
		DL1 = (short)CRan.RRan;
		// Day is overwritten with the roll from CreRan(0,349), not added to.
		CRan.CreRan(0,349);
		DL2 = (short)CRan.RRan;
		// Level goes back to 1 and EP to 0, so the character restarts progress in the new class.
		CDB.CDB01PC.Lv[InputCDB01] = 1;
		CDB.CDB01PC.Age[InputCDB01] += DL1;
		CDB.CDB01PC.Day[InputCDB01] = DL2;
		// The new class code must be stored before DL3a is looked up below, or the class minimums
		// would come from the old class.
		CDB.CDB01PC.ClsCD[InputCDB01] = ClsChClsCD;
		CDB.CDB01PC.EP[InputCDB01] = 0;
		// The ID is kept in Mem1 for the CDB02SoubiKaijo calls at the end, which take an ID rather
		// than the array index DL1a.
		short Mem1 = CDB.CDB01PC.ID[InputCDB01];
		short DL1a = (short)(InputCDB01);
		// DL2a is the row of the character's race code in UDB01Szk; the race and class codes must
		// be present in their ID arrays, because IndexOf gives -1 on a miss and that row is then
		// used to index the tables.
		short DL2a = (short)(System.Array.IndexOf(UDB.UDB01Szk.ID, CDB.CDB01PC.SzkCD[InputCDB01]));
		// DL3a is the row of the new class in UDB02Class, found through the code just written to
		// ClsCD.
		short DL3a = (short)(System.Array.IndexOf(UDB.UDB02Class.ID, CDB.CDB01PC.ClsCD[InputCDB01]));
		
		// 能力値　力
		DL3 = (short)((CDB.CDB01PC.Pow[DL1a]*2)%10);
		// The score is doubled, divided by 10 and rounded up through the remainder in DL3, which
		// amounts to one fifth rounded up: 13 gives 26, quotient 2, remainder 6, result 3; 15
		// gives 30, quotient 3, remainder 0, result 3.
		CDB.CDB01PC.Pow[DL1a] = (short)((CDB.CDB01PC.Pow[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Pow[DL1a] += 1; }
		// The two checks raise the score to the race minimum and then to the class minimum, so the
		// result is the largest of the reduced score and both table values: a reduced 3 with race
		// 4 and class 2 ends at 4.
		if (UDB.UDB01Szk.Pow[DL2a] > CDB.CDB01PC.Pow[DL1a]){
			CDB.CDB01PC.Pow[DL1a] = (short)(UDB.UDB01Szk.Pow[DL2a]); }
		if (UDB.UDB02Class.Pow[DL3a] > CDB.CDB01PC.Pow[DL1a]){
			CDB.CDB01PC.Pow[DL1a] = (short)(UDB.UDB02Class.Pow[DL3a]); }

		// 能力値　速さ
		DL3 = (short)((CDB.CDB01PC.Dex[DL1a]*2)%10);
		// Speed goes through the same reduce, round-up and two-floor steps as power; only the
		// field name changes.
		CDB.CDB01PC.Dex[DL1a] = (short)((CDB.CDB01PC.Dex[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Dex[DL1a] += 1; }
		if (UDB.UDB01Szk.Dex[DL2a] > CDB.CDB01PC.Dex[DL1a]){
			CDB.CDB01PC.Dex[DL1a] = (short)(UDB.UDB01Szk.Dex[DL2a]); }
		if (UDB.UDB02Class.Dex[DL3a] > CDB.CDB01PC.Dex[DL1a]){
			CDB.CDB01PC.Dex[DL1a] = (short)(UDB.UDB02Class.Dex[DL3a]); }

		// 能力値　器用
		DL3 = (short)((CDB.CDB01PC.Qui[DL1a]*2)%10);
		CDB.CDB01PC.Qui[DL1a] = (short)((CDB.CDB01PC.Qui[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Qui[DL1a] += 1; }
		if (UDB.UDB01Szk.Qui[DL2a] > CDB.CDB01PC.Qui[DL1a]){
			CDB.CDB01PC.Qui[DL1a] = (short)(UDB.UDB01Szk.Qui[DL2a]); }
		if (UDB.UDB02Class.Qui[DL3a] > CDB.CDB01PC.Qui[DL1a]){
			CDB.CDB01PC.Qui[DL1a] = (short)(UDB.UDB02Class.Qui[DL3a]); }
		
		// 能力値　頑丈さ
		DL3 = (short)((CDB.CDB01PC.Dur[DL1a]*2)%10);
		// Durability uses the same steps, with its own race and class columns as floors.
		CDB.CDB01PC.Dur[DL1a] = (short)((CDB.CDB01PC.Dur[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Dur[DL1a] += 1; }
		if (UDB.UDB01Szk.Dur[DL2a] > CDB.CDB01PC.Dur[DL1a]){
			CDB.CDB01PC.Dur[DL1a] = (short)(UDB.UDB01Szk.Dur[DL2a]); }
		if (UDB.UDB02Class.Dur[DL3a] > CDB.CDB01PC.Dur[DL1a]){
			CDB.CDB01PC.Dur[DL1a] = (short)(UDB.UDB02Class.Dur[DL3a]); }

		// 能力値　生命力
		DL3 = (short)((CDB.CDB01PC.Vit[DL1a]*2)%10);
		CDB.CDB01PC.Vit[DL1a] = (short)((CDB.CDB01PC.Vit[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Vit[DL1a] += 1; }
		if (UDB.UDB01Szk.Vit[DL2a] > CDB.CDB01PC.Vit[DL1a]){
			CDB.CDB01PC.Vit[DL1a] = (short)(UDB.UDB01Szk.Vit[DL2a]); }
		if (UDB.UDB02Class.Vit[DL3a] > CDB.CDB01PC.Vit[DL1a]){
			CDB.CDB01PC.Vit[DL1a] = (short)(UDB.UDB02Class.Vit[DL3a]); }

		// 能力値　知力
		DL3 = (short)((CDB.CDB01PC.Int[DL1a]*2)%10);
		// Intelligence follows the same pattern; DL3 from the previous block is overwritten before
		// use, so no remainder carries over.
		CDB.CDB01PC.Int[DL1a] = (short)((CDB.CDB01PC.Int[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Int[DL1a] += 1; }
		if (UDB.UDB01Szk.Int[DL2a] > CDB.CDB01PC.Int[DL1a]){
			CDB.CDB01PC.Int[DL1a] = (short)(UDB.UDB01Szk.Int[DL2a]); }
		if (UDB.UDB02Class.Int[DL3a] > CDB.CDB01PC.Int[DL1a]){
			CDB.CDB01PC.Int[DL1a] = (short)(UDB.UDB02Class.Int[DL3a]); }

		// 能力値　回避能力
		DL3 = (short)((CDB.CDB01PC.Map[DL1a]*2)%10);
		CDB.CDB01PC.Map[DL1a] = (short)((CDB.CDB01PC.Map[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Map[DL1a] += 1; }
		if (UDB.UDB01Szk.Map[DL2a] > CDB.CDB01PC.Map[DL1a]){
			CDB.CDB01PC.Map[DL1a] = (short)(UDB.UDB01Szk.Map[DL2a]); }
		if (UDB.UDB02Class.Map[DL3a] > CDB.CDB01PC.Map[DL1a]){
			CDB.CDB01PC.Map[DL1a] = (short)(UDB.UDB02Class.Map[DL3a]); }

		// 能力値　魔法力
		DL3 = (short)((CDB.CDB01PC.Fai[DL1a]*2)%10);
		// Magic power uses the same formula; the race and class rows DL2a and DL3a stay fixed for
		// all ten scores.
		CDB.CDB01PC.Fai[DL1a] = (short)((CDB.CDB01PC.Fai[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Fai[DL1a] += 1; }
		if (UDB.UDB01Szk.Fai[DL2a] > CDB.CDB01PC.Fai[DL1a]){
			CDB.CDB01PC.Fai[DL1a] = (short)(UDB.UDB01Szk.Fai[DL2a]); }
		if (UDB.UDB02Class.Fai[DL3a] > CDB.CDB01PC.Fai[DL1a]){
			CDB.CDB01PC.Fai[DL1a] = (short)(UDB.UDB02Class.Fai[DL3a]); }

		// 能力値　霊力
		DL3 = (short)((CDB.CDB01PC.Spp[DL1a]*2)%10);
		CDB.CDB01PC.Spp[DL1a] = (short)((CDB.CDB01PC.Spp[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Spp[DL1a] += 1; }
		if (UDB.UDB01Szk.Spp[DL2a] > CDB.CDB01PC.Spp[DL1a]){
			CDB.CDB01PC.Spp[DL1a] = (short)(UDB.UDB01Szk.Spp[DL2a]); }
		if (UDB.UDB02Class.Spp[DL3a] > CDB.CDB01PC.Spp[DL1a]){
			CDB.CDB01PC.Spp[DL1a] = (short)(UDB.UDB02Class.Spp[DL3a]); }

		// 能力値　精神力
		DL3 = (short)((CDB.CDB01PC.Men[DL1a]*2)%10);
		CDB.CDB01PC.Men[DL1a] = (short)((CDB.CDB01PC.Men[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Men[DL1a] += 1; }
		if (UDB.UDB01Szk.Men[DL2a] > CDB.CDB01PC.Men[DL1a]){
			CDB.CDB01PC.Men[DL1a] = (short)(UDB.UDB01Szk.Men[DL2a]); }
		if (UDB.UDB02Class.Men[DL3a] > CDB.CDB01PC.Men[DL1a]){
			CDB.CDB01PC.Men[DL1a] = (short)(UDB.UDB02Class.Men[DL3a]); }

		// 能力値　運
		DL3 = (short)((CDB.CDB01PC.Luc[DL1a]*2)%10);
		// Luck is the last of the ten scores handled in this pattern; each block writes only its
		// own field.
		CDB.CDB01PC.Luc[DL1a] = (short)((CDB.CDB01PC.Luc[DL1a]*2)/10);
		if (DL3 > 0){
			CDB.CDB01PC.Luc[DL1a] += 1; }
		if (UDB.UDB01Szk.Luc[DL2a] > CDB.CDB01PC.Luc[DL1a]){
			CDB.CDB01PC.Luc[DL1a] = (short)(UDB.UDB01Szk.Luc[DL2a]); }
		if (UDB.UDB02Class.Luc[DL3a] > CDB.CDB01PC.Luc[DL1a]){
			CDB.CDB01PC.Luc[DL1a] = (short)(UDB.UDB02Class.Luc[DL3a]); }
		
		// CDB02SoubiKaijo is called by ID with second arguments 1 through 10 and third argument 1,
		// after all score changes are done.
		CDBSort.CDB02SoubiKaijo(Mem1,1,1);
		CDBSort.CDB02SoubiKaijo(Mem1,2,1);
		CDBSort.CDB02SoubiKaijo(Mem1,3,1);
		CDBSort.CDB02SoubiKaijo(Mem1,4,1);
		CDBSort.CDB02SoubiKaijo(Mem1,5,1);
		CDBSort.CDB02SoubiKaijo(Mem1,6,1);
		CDBSort.CDB02SoubiKaijo(Mem1,7,1);
		CDBSort.CDB02SoubiKaijo(Mem1,8,1);
		CDBSort.CDB02SoubiKaijo(Mem1,9,1);
		CDBSort.CDB02SoubiKaijo(Mem1,10,1);
	}
	
	// 一覧表の背景色を解除する
	void ItiranHyouColorCng(int PosCD)
	{
		// キャラクターのいる場所を解除する
		GameObject.Find("I001a").guiText.material.color = KDB.Iro[0]; 
		// All 21 labels, named I0 plus row digit 0 to 6 plus column digit 1 to 3 plus a, are first
		// set to colour Iro[0], so no row stays highlighted from an earlier call.
		GameObject.Find("I002a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I003a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I011a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I012a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I013a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I021a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I022a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I023a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I031a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I032a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I033a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I041a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I042a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I043a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I051a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I052a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I053a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I061a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I062a").guiText.material.color = KDB.Iro[0];
		GameObject.Find("I063a").guiText.material.color = KDB.Iro[0];

		// 背景色変更は終わり
		if (PosCD == -1){
			// A PosCD of -1 ends here with every row cleared; any other value goes on to the
			// highlight checks, and PosCD is not used beyond this test.
			return; }

		// 一覧表を表す配列の長さ
		short CM1 = (short)HnListStr.Length;

		// 背景色変更
		if (HnListPos > 0 && System.Int16.Parse(HnListStr[HnListPos-1]) == InputID){
			// Row 0 shows the entry just before HnListPos, so it is checked only when HnListPos is
			// above 0; entries must parse as Int16, since Int16.Parse throws on other text.
			GameObject.Find("I001a").guiText.material.color = KDB.Iro[2]; 
			GameObject.Find("I002a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I003a").guiText.material.color = KDB.Iro[2]; }
		// Rows 1 to 6 show entries HnListPos to HnListPos+5; each is guarded by comparing the
		// array length CM1 with the row count, not with HnListPos plus the offset.
		if (CM1 >= 1 && System.Int16.Parse(HnListStr[HnListPos]) == InputID){
			GameObject.Find("I011a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I012a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I013a").guiText.material.color = KDB.Iro[2]; }
		// With HnListPos 4 and InputID 12, row 2 turns to Iro[2] when HnListStr[5] is "12"; if the
		// ID appears in several rows, each of them is highlighted.
		if (CM1 >= 2 && System.Int16.Parse(HnListStr[HnListPos+1]) == InputID){
			GameObject.Find("I021a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I022a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I023a").guiText.material.color = KDB.Iro[2]; }
		if (CM1 >= 3 && System.Int16.Parse(HnListStr[HnListPos+2]) == InputID){
			GameObject.Find("I031a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I032a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I033a").guiText.material.color = KDB.Iro[2]; }
		// Only the rows whose parsed entry equals InputID change colour; the rest keep the Iro[0]
		// set at the top of the method.
		if (CM1 >= 4 && System.Int16.Parse(HnListStr[HnListPos+3]) == InputID){
			GameObject.Find("I041a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I042a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I043a").guiText.material.color = KDB.Iro[2]; }
		if (CM1 >= 5 && System.Int16.Parse(HnListStr[HnListPos+4]) == InputID){
			GameObject.Find("I051a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I052a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I053a").guiText.material.color = KDB.Iro[2]; }
		if (CM1 >= 6 && System.Int16.Parse(HnListStr[HnListPos+5]) == InputID){
			GameObject.Find("I061a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I062a").guiText.material.color = KDB.Iro[2];
			GameObject.Find("I063a").guiText.material.color = KDB.Iro[2]; }
	}

	// 表示画面の更新
	void ObjVisible(short OptSW)
	{
		// Each OptSW value selects one group of labels and moves them to pixel offset (-99,-99);
		// values without a branch, such as 9, change nothing, and every named object must be
		// active in the scene, because GameObject.Find returns null otherwise.
		if (OptSW == 1){
			GameObject.Find("GUIText01Touroku").guiText.pixelOffset = new Vector2(-99,-99);			// 登録
			GameObject.Find("GUIText02Hyouji").guiText.pixelOffset = new Vector2(-99,-99);			// 表示開始
			GameObject.Find("GUIText03Sakujo").guiText.pixelOffset = new Vector2(-99,-99);			// 削除
			GameObject.Find("GUIText04DispJun").guiText.pixelOffset = new Vector2(-99,-99);			// 表示順
			GameObject.Find("GUIText04Henkou").guiText.pixelOffset = new Vector2(-99,-99);			// 変更
			GameObject.Find("GUIText05Tensyoku").guiText.pixelOffset = new Vector2(-99,-99);		// 転職
			GameObject.Find("GUIText06Modoru").guiText.pixelOffset = new Vector2(-99,-99);			// 戻る
		}

		if (OptSW == 2){
			GameObject.Find("GUIText07NameIn").guiText.pixelOffset = new Vector2(-99,-99);			// 名前
			GameObject.Find("GUIText08Enter").guiText.pixelOffset = new Vector2(-99,-99);			// 決定
			GameObject.Find("GUIText09Cancel").guiText.pixelOffset = new Vector2(-99,-99);			// 取消
			// Group 2 alone also moves its three objects to layer 8 after shifting them.
			GameObject.Find("GUIText07NameIn").layer = 8;
			GameObject.Find("GUIText08Enter").layer = 8;
			GameObject.Find("GUIText09Cancel").layer = 8;
		}

		// Group 3 covers the race label, the ten race choices and the back label.
		if (OptSW == 3){
			GameObject.Find("GUIText10SzkIn").guiText.pixelOffset = new Vector2(-99,-99);			// 種族
			GameObject.Find("GUIText11HMN").guiText.pixelOffset = new Vector2(-99,-99);				// 人間
			GameObject.Find("GUIText12ELF").guiText.pixelOffset = new Vector2(-99,-99);				// エルフ
			GameObject.Find("GUIText13HEL").guiText.pixelOffset = new Vector2(-99,-99);				// ハイエルフ
			GameObject.Find("GUIText14DEL").guiText.pixelOffset = new Vector2(-99,-99);				// ダークエルフ
			GameObject.Find("GUIText15DWF").guiText.pixelOffset = new Vector2(-99,-99);				// ドワーフ
			GameObject.Find("GUIText16GMN").guiText.pixelOffset = new Vector2(-99,-99);				// グラスマン
			GameObject.Find("GUIText17LIL").guiText.pixelOffset = new Vector2(-99,-99);				// リルドラケン
			GameObject.Find("GUIText18WBT").guiText.pixelOffset = new Vector2(-99,-99);				// ウィルラット
			GameObject.Find("GUIText19FAE").guiText.pixelOffset = new Vector2(-99,-99);				// フェアリー
			GameObject.Find("GUIText20LMN").guiText.pixelOffset = new Vector2(-99,-99);				// ライザーマン
			GameObject.Find("GUIText21Modoru").guiText.pixelOffset = new Vector2(-99,-99);			// 戻る
		}

		// Group 4 covers the sex label, both choices and the back label.
		if (OptSW == 4){
			GameObject.Find("GUIText22SeibetuIn").guiText.pixelOffset = new Vector2(-99,-99);		// 性別
			GameObject.Find("GUIText23male").guiText.pixelOffset = new Vector2(-99,-99);			// 男性
			GameObject.Find("GUIText24female").guiText.pixelOffset = new Vector2(-99,-99);			// 女性
			GameObject.Find("GUIText25Modoru").guiText.pixelOffset = new Vector2(-99,-99);			// 戻る
		}
		
		// Group 5 uses the numbered names GUIText26 to GUIText32, which are separate objects from
		// GUIText31Name and GUIText32Szk in group 6.
		if (OptSW == 5){
			GameObject.Find("GUIText26").guiText.pixelOffset = new Vector2(-99,-99);				// 情報１
			GameObject.Find("GUIText27").guiText.pixelOffset = new Vector2(-99,-99);				// 情報２
			GameObject.Find("GUIText28").guiText.pixelOffset = new Vector2(-99,-99);				// 情報３
			GameObject.Find("GUIText29").guiText.pixelOffset = new Vector2(-99,-99);				// 情報４
			GameObject.Find("GUIText30").guiText.pixelOffset = new Vector2(-99,-99);				// 情報５
			GameObject.Find("GUIText31").guiText.pixelOffset = new Vector2(-99,-99);				// 登録する
			GameObject.Find("GUIText32").guiText.pixelOffset = new Vector2(-99,-99);				// 戻る
		}

		// Group 6 covers the six character summary labels: name, race, sex, personality, age and
		// money.
		if (OptSW == 6){
			GameObject.Find("GUIText31Name").guiText.pixelOffset = new Vector2(-99,-99);			// 名前
			GameObject.Find("GUIText32Szk").guiText.pixelOffset = new Vector2(-99,-99);				// 種族
			GameObject.Find("GUIText33Sex").guiText.pixelOffset = new Vector2(-99,-99);				// 性別
			GameObject.Find("GUIText34Seikak").guiText.pixelOffset = new Vector2(-99,-99);			// 性格
			GameObject.Find("GUIText35Age").guiText.pixelOffset = new Vector2(-99,-99);				// 年齢
			GameObject.Find("GUIText36Okane").guiText.pixelOffset = new Vector2(-99,-99);			// 所持金
		}

		// Group 7 covers the race bonus heading, the ten ability labels, the modifier label and
		// the two choice labels.
		if (OptSW == 7){
			GameObject.Find("GUIText37Bonus").guiText.pixelOffset = new Vector2(-99,-99);			// 種族よる能力値補正
			GameObject.Find("GUIText38Pow").guiText.pixelOffset = new Vector2(-99,-99);				// 力
			GameObject.Find("GUIText39Dex").guiText.pixelOffset = new Vector2(-99,-99);				// 速さ
			GameObject.Find("GUIText40Qui").guiText.pixelOffset = new Vector2(-99,-99);				// 器用さ
			GameObject.Find("GUIText41Dur").guiText.pixelOffset = new Vector2(-99,-99);				// 頑丈さ
			GameObject.Find("GUIText42Vit").guiText.pixelOffset = new Vector2(-99,-99);				// 生命力
			GameObject.Find("GUIText43Int").guiText.pixelOffset = new Vector2(-99,-99);				// 知力
			GameObject.Find("GUIText44Map").guiText.pixelOffset = new Vector2(-99,-99);				// 回避
			GameObject.Find("GUIText45Fai").guiText.pixelOffset = new Vector2(-99,-99);				// 魔法力
			GameObject.Find("GUIText46Spp").guiText.pixelOffset = new Vector2(-99,-99);				// 霊力
			GameObject.Find("GUIText47Men").guiText.pixelOffset = new Vector2(-99,-99);				// 信仰
			GameObject.Find("GUIText48Luc").guiText.pixelOffset = new Vector2(-99,-99);				// 運
			GameObject.Find("GUIText49Mod").guiText.pixelOffset = new Vector2(-99,-99);				// 修正値
			GameObject.Find("GUIText64Format").guiText.pixelOffset = new Vector2(-99,-99);			// 既定値のまま
			GameObject.Find("GUIText65Auto").guiText.pixelOffset = new Vector2(-99,-99);			// 自動決定
		}

		if (OptSW == 8){
			// GUIText49Mod also belongs to group 7, so calling either 7 or 8 moves it.
			GameObject.Find("GUIText49Mod").guiText.pixelOffset = new Vector2(-99,-99);				// 修正値
			GameObject.Find("GUIText50Class").guiText.pixelOffset = new Vector2(-99,-99);			// クラス
			GameObject.Find("GUIText51War").guiText.pixelOffset = new Vector2(-99,-99);				// 戦士
			GameObject.Find("GUIText52Mag").guiText.pixelOffset = new Vector2(-99,-99);				// 魔術師
			GameObject.Find("GUIText53Pri").guiText.pixelOffset = new Vector2(-99,-99);				// 神官
			GameObject.Find("GUIText54Sha").guiText.pixelOffset = new Vector2(-99,-99);				// シャーマン
			GameObject.Find("GUIText55Thi").guiText.pixelOffset = new Vector2(-99,-99);				// シーフ
			GameObject.Find("GUIText56Arc").guiText.pixelOffset = new Vector2(-99,-99);				// アーチャー
			GameObject.Find("GUIText57Mon").guiText.pixelOffset = new Vector2(-99,-99);				// モンク
			GameObject.Find("GUIText58Bis").guiText.pixelOffset = new Vector2(-99,-99);				// ビショップ
			GameObject.Find("GUIText59Sag").guiText.pixelOffset = new Vector2(-99,-99);				// セージ
			GameObject.Find("GUIText60Fen").guiText.pixelOffset = new Vector2(-99,-99);				// フェンサー
			GameObject.Find("GUIText61Pal").guiText.pixelOffset = new Vector2(-99,-99);				// パラディン
			GameObject.Find("GUIText62Sam").guiText.pixelOffset = new Vector2(-99,-99);				// 侍
			GameObject.Find("GUIText63Nin").guiText.pixelOffset = new Vector2(-99,-99);				// 忍者
		}

		// Group 10 covers the party name label and its six line labels.
		if (OptSW == 10){
			GameObject.Find("PNmLbl").guiText.pixelOffset = new Vector2(-99,-99);					// パーティ名
			GameObject.Find("PNmLn1").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn2").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn3").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn4").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn5").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn6").guiText.pixelOffset = new Vector2(-99,-99);
		}	
	}	
}
