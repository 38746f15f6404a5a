using UnityEngine;

public class CEzyStatus : MonoBehaviour {
	private void CEzyStDisp(){
		string wkStr1 = string.Empty;
		string wkStr2 = string.Empty;
		string wkStr3 = string.Empty;
		string wkStr4 = string.Empty;
		string wkStr5 = string.Empty;
		string wkStr6 = string.Empty;
		
		short wkTyuiShori1 = 0;
		short wkTyuiShori2 = 0;
		short wkTyuiShori3 = 0;
		short wkTyuiShori4 = 0;
		short wkTyuiShori5 = 0;
		short wkTyuiShori6 = 0;
		short wkTyuiShoriM = 0;
		
		Color32 wkWhite    = KDB.Iro[0];
		Color32 wkYellow   = KDB.Iro[0];
		Color32 wkRed      = KDB.Iro[0];
		Color32 wkBlue     = KDB.Iro[0];
		Color32 wkGreen    = KDB.Iro[6];
		Color32 wkLightBlue= KDB.Iro[7];
		Color32 wkMajenta  = KDB.Iro[8];
		Color32 wkGray     = KDB.Iro[9];
		
		// Indexed by the ailment code wkKodara (0–9). Codes 0–3 all take KDB.Iro[0], 4 takes
		// Iro[6], 5 takes Iro[7], 6 takes Iro[8], and 7–9 take Iro[9].
		Color32[] wkDgnColor    = {wkWhite,wkYellow,wkRed,wkBlue,wkGreen,wkLightBlue,wkMajenta,wkGray,wkGray,wkGray};
		
		// Every object tagged "Frame" gets recoloured at the end; wkObjCnt is the length of a
		// second, identical tag search.
		GameObject[] wkUIGameObj = GameObject.FindGameObjectsWithTag("Frame");
		int wkObjCnt = GameObject.FindGameObjectsWithTag("Frame").Length;
		
		// SW[3] holds the selected main party ID, where 0 means none is selected.
		short wkMainPTID = CDB.CDB50ETC.SW[3];
		if(wkMainPTID == 0){                    //内部用ID=０はパーティ未選択
			short wkPC01Array  = (short)CDB.CDB01PC.ID.Length;
			short wkSyozokuPTs = (short)CDB.CDB05Syozoku.PTID.Length;
			short wkPTID       = 0;                   //ループ用
			short wkNG_00      = 0;                   //未選択のパーティが有る場合
			short wkOK_00      = 0;                   //選択済のパーティが有る場合
			short wkIdx        = 0;                   //CDB05Syozoku.PTID[]のINDEX
			short wkPCID       = 0;                   //ループハッチング回避用
			
			for(short II = 0; II < wkPC01Array; II++){
				if(CDB.CDB01PC.ID[II] == 0){break;}
				wkPCID = CDB.CDB01PC.ID[II];
			}
			
			// For each nonzero party ID, a FloorID above 0 counts as OK and 0 or below counts as
			// NG. IndexOf returns the first match, so a duplicated ID uses the FloorID of its
			// first entry. wkPTID ends as the last nonzero ID, or 0 if there is none.
			for(short II = 0; II < wkSyozokuPTs; II++){
				if(CDB.CDB05Syozoku.PTID[II] != 0){
					wkPTID = CDB.CDB05Syozoku.PTID[II];
					wkIdx  = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wkPTID);
					if(CDB.CDB05Syozoku.FloorID[wkIdx] > 0){wkOK_00++;}
					if(CDB.CDB05Syozoku.FloorID[wkIdx] <= 0){wkNG_00++;}
				}
			}
			if(wkPTID == 0){wkStr3 = "＊「ルイの酒場」でパーティを作ってください＊";}
			if(wkNG_00 > 0 && wkOK_00 == 0){wkStr3 = "＊「ルイの酒場」でパーティを選択して下さい＊";}	//未選択だけ
			if(wkNG_00 == 0 && wkOK_00 >  0){                                                  //世界設定選択があるので
				wkStr3 = "＊「冒険を再開する」でパーティを選択できます＊";
				wkStr4 = "＊「ルイの酒場」でパーティを作れます＊";
			}
			if(wkNG_00 >  0 && wkOK_00 >  0){
				wkStr3 = "＊「冒険を再開する」でパーティを選択できます＊";
				wkStr4 = "＊「ルイの酒場」でパーティを選択できます＊";
			}
			if(wkPCID == 0){wkStr3 = "＊「冒険者ギルド」で冒険者を登録してください＊";}
			
			// Only the values 0 and 1 set the header; any other value leaves its old text in
			// place.
			if(KDB.KDBEzySW == 0){GameObject.Find("PNmLbl").guiText.text = " 　NAME　　　　　　　   CLASS    　HR　　AR　　  HITS　　 STATUS ";}
			if(KDB.KDBEzySW == 1){GameObject.Find("PNmLbl").guiText.text = " 　NAME　　　　　　　　　　HP　 MAXHP　　　MP　 MAXMP　　 STATUS ";}
			GameObject.Find("PNmLbl").guiText.fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn1").guiText.fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn2").guiText.fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn3").guiText.fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn4").guiText.fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn5").guiText.fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn6").guiText.fontStyle = FontStyle.Normal;
			
			GameObject.Find("PNmLn1").guiText.text = wkStr1;
			GameObject.Find("PNmLn1").guiText.material.color = wkWhite;
			GameObject.Find("PNmLn2").guiText.text = wkStr2;
			GameObject.Find("PNmLn2").guiText.material.color = wkWhite;
			GameObject.Find("PNmLn3").guiText.text = wkStr3;
			GameObject.Find("PNmLn3").guiText.material.color = wkWhite;
			GameObject.Find("PNmLn4").guiText.text = wkStr4;
			GameObject.Find("PNmLn4").guiText.material.color = wkWhite;
			GameObject.Find("PNmLn5").guiText.text = wkStr5;
			GameObject.Find("PNmLn5").guiText.material.color = wkWhite;
			GameObject.Find("PNmLn6").guiText.text = wkStr6;
			GameObject.Find("PNmLn6").guiText.material.color = wkWhite;
			
			for(short GO_Cnt = 0; GO_Cnt < wkObjCnt; GO_Cnt++){
				wkUIGameObj[GO_Cnt].renderer.material.color = Color.white;
			}
			
			// The PNmWkW object is coloured only in the "Dungeon" scene with DgnSikaiSW equal to
			// 1; otherwise PNmWk is coloured.
			if(Application.loadedLevelName == "Dungeon" && KDB.DgnSikaiSW == 1){
				GameObject.Find("PNmWkW").renderer.material.color = Color.white;
			}else{
				GameObject.Find("PNmWk").renderer.material.color = Color.white;
			}
			return;
		}
		
		short wkCampFlag = CDB.CDB50ETC.SW[4];
		short wkBtlScene = 0;
		
		//パーティのキャラクター状態表示処理
		short wkMainIdx  = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wkMainPTID);    //PTIDのINDEX
		// A main party ID missing from the party table is reset to 0 and nothing is drawn, so the
		// next call takes the no-party branch.
		if(wkMainIdx == -1){
			CDB.CDB50ETC.SW[3] = 0;
			return;
		}
		
		if(UDB.wkArea.wkAreaStr[9] == null){UDB.wkArea.wkAreaStr[9] = string.Empty;}
		if(UDB.wkArea.wkAreaStr[9] != string.Empty && UDB.wkArea.wkAreaStr[9].Length >= 3 && UDB.wkArea.wkAreaStr[9].Substring(0,3) == "Btl"){
			wkBtlScene = 1;
		}
		
		// Slots 1–6 read columns PC01–PC06 of the party row. The loop stops at the first empty
		// slot, so the lines after it keep their empty strings.
		for(short PCNo = 1; PCNo < 7; PCNo++){
			short wkPCID = 0;
			short wkFB = 0;
			if(PCNo == 1){
				wkPCID = CDB.CDB05Syozoku.PC01[wkMainIdx];
				wkFB   = CDB.CDB05Syozoku.PC01FB[wkMainIdx];
			}
			if(PCNo == 2){
				wkPCID = CDB.CDB05Syozoku.PC02[wkMainIdx];
				wkFB   = CDB.CDB05Syozoku.PC02FB[wkMainIdx];
			}
			if(PCNo == 3){
				wkPCID = CDB.CDB05Syozoku.PC03[wkMainIdx];
				wkFB   = CDB.CDB05Syozoku.PC03FB[wkMainIdx];
			}
			if(PCNo == 4){
				wkPCID = CDB.CDB05Syozoku.PC04[wkMainIdx];
				wkFB   = CDB.CDB05Syozoku.PC04FB[wkMainIdx];
			}
			if(PCNo == 5){
				wkPCID = CDB.CDB05Syozoku.PC05[wkMainIdx];
				wkFB   = CDB.CDB05Syozoku.PC05FB[wkMainIdx];
			}
			if(PCNo == 6){
				wkPCID = CDB.CDB05Syozoku.PC06[wkMainIdx];
				wkFB   = CDB.CDB05Syozoku.PC06FB[wkMainIdx];
			}
			
			if(wkPCID == 0){break;}
			short wkPCIdx  = (short)System.Array.IndexOf(CDB.CDB01PC.ID,wkPCID);           //PCIDのINDEX
			// Both helpers return comma lists. Fields 1, 2, 41, 49, 51 and 52 of wkString are
			// used, along with fields 2 and 3 of wkSeikaku.
			string[] wkString    = CKansu.ItemHosei(wkPCID).Split(',');         //武具補正の計算結果
			string[] wkSeikaku   = CKansu.SzkClsHosei(wkPCID).Split(',');       //種族補正
			short   wkDex = 0;
			short   wkQui = 0;
			float   wkSeiMyu = 1.0f;                                         //性格の補正値
			if(wkBtlScene == 1){wkDex = Btl.PcDexMv[PCNo-1];}
			if(wkBtlScene == 1){wkQui = Btl.PcQuiMv[PCNo-1];}
			// HR is field 1 minus field 51 and AR is field 2 minus field 52, each floored at -99.
			// Both are written back so the later sums use the adjusted values. Example: "12" and
			// "5" give 7.
			short   wkHR = (short)(short.Parse(wkString[ 1])-short.Parse(wkString[51]));
			short   wkAR = (short)(short.Parse(wkString[ 2])-short.Parse(wkString[52]));
			if(wkHR < -99){wkHR = -99;}
			if(wkAR < -99){wkAR = -99;}
			wkString[ 1] = string.Empty + wkHR;
			wkString[ 2] = string.Empty + wkAR;
			string wkPCNo = string.Empty;
			// The prefix depends on wkFB being 1 or 2; any other value leaves the name string
			// empty. Padding with full-width spaces and cutting to 11 characters keeps the columns
			// aligned.
			if(wkFB == 1){wkPCNo = "Ｆ　" + CDB.CDB01PC.Name[wkPCIdx];}
			if(wkFB == 2){wkPCNo = "Ｂ　" + CDB.CDB01PC.Name[wkPCIdx];}
			wkPCNo = (CMoji.HenMoji(wkPCNo) + "　　　　　　　　　").Substring(0,11);
			
			short wkCls = CDB.CDB01PC.ClsCD[wkPCIdx];
			short wkCId = (short)System.Array.IndexOf(UDB.UDB02Class.ID,wkCls);
			short wkSzk = CDB.CDB01PC.SzkCD[wkPCIdx];
			short wkSId = (short)System.Array.IndexOf(UDB.UDB01Szk.ID,wkSzk);
			// Race abbreviation and class abbreviation joined by "-". Alignments 1, 2 and 3 add a
			// G, N or E prefix and trailing padding.
			string wkSC = UDB.UDB01Szk.Ryaku[wkSId] +"-"+ UDB.UDB02Class.Ryaku[wkCId];
			if(CDB.CDB01PC.Seikak[wkPCIdx] == 1){wkSC = " G-" + wkSC + "  ";}
			if(CDB.CDB01PC.Seikak[wkPCIdx] == 2){wkSC = " N-" + wkSC + "  ";}
			if(CDB.CDB01PC.Seikak[wkPCIdx] == 3){wkSC = " E-" + wkSC + "  ";}
			// The multiplier becomes 1.1 for alignment 1 when SW[4] is in [0,50), and for
			// alignment 2 or 3 when SW[4] is in [150,200). It stays 1.0 otherwise.
			if(CDB.CDB01PC.Seikak[wkPCIdx] == 1 && wkCampFlag >= 0 && wkCampFlag < 50){wkSeiMyu = 1.1f;}
			if(CDB.CDB01PC.Seikak[wkPCIdx] == 2 && wkCampFlag >= 150 && wkCampFlag < 200){wkSeiMyu = 1.1f;}
			if(CDB.CDB01PC.Seikak[wkPCIdx] == 3 && wkCampFlag >= 150 && wkCampFlag < 200){wkSeiMyu = 1.1f;}
			
			short wkSyozArray  = (short)CDB.CDB02SyojiItem.ID.Length;
			short wkLD  = 0;
			short wkMD  = 0;
			wkMD += CDB.CDB01PC.Dex[wkPCIdx];
			wkMD = (short)(wkMD + wkDex + short.Parse(wkString[1]));
			wkMD = (short)(wkMD * wkSeiMyu);
			short wkRapi = (short)(wkMD / 16);
			short wkSou1 = 0;
			if(wkMD <= 0){wkMD = 1;}
			if(CDB.CDB01PC.ClsCD[wkPCIdx] ==  1){wkRapi = (short)(wkMD / 10);}                 //遊俠
			if(CDB.CDB01PC.ClsCD[wkPCIdx] ==  5){wkRapi = (short)(wkMD /  8);}                 //忍者
			if(CDB.CDB01PC.ClsCD[wkPCIdx] ==  7){wkRapi = (short)(wkMD /  4);}                 //闘士
			if(CDB.CDB01PC.ClsCD[wkPCIdx] == 13){wkRapi = (short)(wkMD /  6);}                 //咒医
			
			// wkSou1 becomes 1 if the member has any equipped item whose ID is in 2000–2999, the
			// range looked up in UDB06Buki below.
			for(short KK = 0; KK < wkSyozArray; KK++){
				if(CDB.CDB02SyojiItem.ID[KK] == wkPCID && CDB.CDB02SyojiItem.Soubi[KK] == 1 && 
				CDB.CDB02SyojiItem.ItemID[KK] >= 2000 && CDB.CDB02SyojiItem.ItemID[KK] <= 2999){
					wkSou1 = 1;
					break;
				}
			}
			
			// LD = MD / race field 2, plus field 41 when such an item is equipped or wkRapi
			// otherwise. Example: 23/5 + 1 = 5.
			if(wkSou1 == 1){wkLD = (short)(wkMD / short.Parse(wkSeikaku[2]) + short.Parse(wkString[41]));}
			if(wkSou1 == 0){wkLD = (short)(wkMD / short.Parse(wkSeikaku[2]) + wkRapi);}
			
			// AA = (Qui + battle Qui modifier + adjusted AR) × multiplier / race field 3, plus
			// field 49 and Jad14.
			short wkAA = 0;
			short wkKA = 0;
			wkKA += CDB.CDB01PC.Qui[wkPCIdx];
			wkKA = (short)(wkKA + wkQui + short.Parse(wkString[2]));
			wkKA = (short)(wkKA * wkSeiMyu);
			wkAA = (short)(wkKA / short.Parse(wkSeikaku[3]) + short.Parse(wkString[49]));
			wkAA += CDB.CDB01PC.Jad14[wkPCIdx];
			
			string wkBadStat = string.Empty;
			short wkKodara   = 0;           //何故か日本語を入力しているとエラーが出る為。
			// In the battle list, member IDs sit at fields 1, 4, …, 16. Each member's two status
			// texts follow its ID, and the second text wins when both are present. Guard values at
			// 19–24 are added to AA and evasion values at 25–30 are added to LD. If no ID matches,
			// wk1–wk4 stay 0 and field 0 is read.
			if(wkBtlScene == 1){
				string[] wkStatArray = UDB.wkArea.wkAreaStr[9].Split(',');
				short wk1 = 0;
				short wk2 = 0;
				short wk3 = 0;
				short wk4 = 0;
				
				if(wkPCID == short.Parse(wkStatArray[ 1])){wk1 =  2;wk2 =  3;wk3 = 19;wk4 = 25;}
				if(wkPCID == short.Parse(wkStatArray[ 4])){wk1 =  5;wk2 =  6;wk3 = 20;wk4 = 26;}
				if(wkPCID == short.Parse(wkStatArray[ 7])){wk1 =  8;wk2 =  9;wk3 = 21;wk4 = 27;}
				if(wkPCID == short.Parse(wkStatArray[10])){wk1 = 11;wk2 = 12;wk3 = 22;wk4 = 28;}
				if(wkPCID == short.Parse(wkStatArray[13])){wk1 = 14;wk2 = 15;wk3 = 23;wk4 = 29;}
				if(wkPCID == short.Parse(wkStatArray[16])){wk1 = 17;wk2 = 18;wk3 = 24;wk4 = 30;}
				
				if(wkStatArray[wk1] != string.Empty && wkStatArray[wk2] == string.Empty){wkBadStat = wkStatArray[wk1];}
				if(wkStatArray[wk1] != string.Empty && wkStatArray[wk2] != string.Empty){wkBadStat = wkStatArray[wk2];}
				wkAA += short.Parse(wkStatArray[wk3]);		                 //戦闘中のガード補正
				wkLD += short.Parse(wkStatArray[wk4]);                      //戦闘中の回避補正
			}
			// The ailment counters Jty01–Jty09 are checked in order, so the last positive one
			// wins. Example: Jty03 and Jty07 both positive give code 7.
			if(wkBadStat == string.Empty){
				if(CDB.CDB01PC.Jty01[wkPCIdx] > 0){wkBadStat = "－昏睡－";wkKodara = 1;}            //バッドステ反映
				if(CDB.CDB01PC.Jty02[wkPCIdx] > 0){wkBadStat = "－沈黙－";wkKodara = 2;}
				if(CDB.CDB01PC.Jty03[wkPCIdx] > 0){wkBadStat = "－恐怖－";wkKodara = 3;}
				if(CDB.CDB01PC.Jty04[wkPCIdx] > 0){wkBadStat = "－猛毒－";wkKodara = 4;}
				if(CDB.CDB01PC.Jty05[wkPCIdx] > 0){wkBadStat = "－麻痺－";wkKodara = 5;}
				if(CDB.CDB01PC.Jty06[wkPCIdx] > 0){wkBadStat = "－石化－";wkKodara = 6;}
				if(CDB.CDB01PC.Jty07[wkPCIdx] > 0){wkBadStat = "－死亡－";wkKodara = 7;}
				if(CDB.CDB01PC.Jty08[wkPCIdx] > 0){wkBadStat = "－灰化－";wkKodara = 8;}
				if(CDB.CDB01PC.Jty09[wkPCIdx] > 0){wkBadStat = "－消失－";wkKodara = 9;}
			}
			// In battle the code is worked out again from Jty, even when the text came from the
			// battle list, so the row colour still follows the member's ailment.
			if(wkBtlScene == 1){                                           //上記の分岐では数値しかとれないのでバッドステ強制よみこみ
				if(CDB.CDB01PC.Jty01[wkPCIdx] > 0){wkKodara = 1;}
				if(CDB.CDB01PC.Jty02[wkPCIdx] > 0){wkKodara = 2;}
				if(CDB.CDB01PC.Jty03[wkPCIdx] > 0){wkKodara = 3;}
				if(CDB.CDB01PC.Jty04[wkPCIdx] > 0){wkKodara = 4;}
				if(CDB.CDB01PC.Jty05[wkPCIdx] > 0){wkKodara = 5;}
				if(CDB.CDB01PC.Jty06[wkPCIdx] > 0){wkKodara = 6;}
				if(CDB.CDB01PC.Jty07[wkPCIdx] > 0){wkKodara = 7;}
				if(CDB.CDB01PC.Jty08[wkPCIdx] > 0){wkKodara = 8;}
				if(CDB.CDB01PC.Jty09[wkPCIdx] > 0){wkKodara = 9;}
			}
			// wkTyuiShoriM keeps the highest code of 7 or more across all members and stays 0
			// otherwise; it sets the frame colour.
			if(wkKodara >= 7 && wkKodara > wkTyuiShoriM){wkTyuiShoriM = wkKodara;}
			
			string wkStatus = string.Empty;
			// Both numbers are clamped to 1–99. Values under 10 get a leading space so each number
			// stays two characters wide.
			if(wkLD <  1){wkLD =  1;}
			if(wkLD > 99){wkLD = 99;}
			if(wkAA <  1){wkAA =  1;}
			if(wkAA > 99){wkAA = 99;}
			if(wkLD < 10){wkStatus = " " + wkLD + "　　";}
			if(wkLD >=10){wkStatus = string.Empty + wkLD + "　　";}
			if(wkAA < 10){wkStatus = wkStatus + " " + wkAA + "　　";}
			if(wkAA >=10){wkStatus = wkStatus + string.Empty + wkAA + "　　";}
			wkStatus = "　" + wkStatus;
			short wkHP  = CDB.CDB01PC.NowHP[wkPCIdx];
			short wkMHP = CDB.CDB01PC.MaxHP[wkPCIdx];
			// Current HP and MP are clamped to 0–9999, while the maxima are only capped at the
			// top.
			if(wkHP  <   0){wkHP = 0;}
			if(wkHP  >9999){wkHP = 9999;}
			if(wkMHP >9999){wkMHP = 9999;}
			short wkMP  = CDB.CDB01PC.NowMP[wkPCIdx];
			short wkMMP = CDB.CDB01PC.MaxMP[wkPCIdx];
			if(wkMP  <   0){wkMP = 0;}
			if(wkMP  >9999){wkMP = 9999;}
			if(wkMMP >9999){wkMMP = 9999;}
			short wkSOuArray  = (short)CDB.CDB02SyojiItem.ID.Length;
			short wkSU2 = 0;
			string wkPlMn = " ";
			// Sums HPKaihf over equipped weapons (2000–2999) and armour (3000–3999). The sign of
			// that total appears before HP as "+", "-" or a space.
			for(short KK = 0; KK < wkSOuArray; KK++){
				if(CDB.CDB02SyojiItem.ID[KK] == wkPCID && CDB.CDB02SyojiItem.Soubi[KK] == 1){
					short wkItemID = CDB.CDB02SyojiItem.ItemID[KK];
					short wkItemId = 0;
					if(wkItemID >= 2000 && wkItemID <= 2999){
						wkItemId = (short)System.Array.IndexOf(UDB.UDB06Buki.ID,wkItemID);
					}
					if(wkItemID >= 3000 && wkItemID <= 3999){
						wkItemId = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID,wkItemID);
					}
					if(wkItemID >= 2000 && wkItemID <= 2999){wkSU2 = (short)(wkSU2 + UDB.UDB06Buki.HPKaihf[wkItemId]);}
					if(wkItemID >= 3000 && wkItemID <= 3999){wkSU2 = (short)(wkSU2 + UDB.UDB07Bougu.HPKaihf[wkItemId]);}
				}
			}
			if(wkSU2 > 0){wkPlMn = "+";}
			if(wkSU2 < 0){wkPlMn = "-";}
			// Each of these fields is padded to six characters. Example: HP 45 with sign "+" gives
			// "   +45".
			string wkHt  = "    " + wkPlMn + wkHP;
			if(wkHP  >= 10){wkHt  = "   " + wkPlMn + wkHP;}
			if(wkHP  >=100){wkHt  = "  "  + wkPlMn + wkHP;}
			if(wkHP  >=1000){wkHt  = " "   + wkPlMn + wkHP;}
			string wkMHt = "     " + wkMHP;
			if(wkMHP >= 10){wkMHt = "    " + wkMHP;}
			if(wkMHP >=100){wkMHt = "   "  + wkMHP;}
			if(wkMHP >=1000){wkMHt = "  "   + wkMHP;}
			string wkMt  = "     " + wkMP;
			if(wkMP  >= 10){wkMt  = "    " + wkMP;}
			if(wkMP  >=100){wkMt  = "   "  + wkMP;}
			if(wkMP  >=1000){wkMt  = "  "   + wkMP;}
			string wkMMt = "     " + wkMMP;
			if(wkMMP >= 10){wkMMt = "    " + wkMMP;}
			if(wkMMP >=100){wkMMt = "   "  + wkMMP;}
			if(wkMMP >=1000){wkMMt = "  "   + wkMMP;}
			
			// Layout 0 shows MaxHP, or the ailment text in its place. Every other value uses the
			// HP/MP layout, which ends with a fixed normal-status label when there is no ailment.
			if(KDB.KDBEzySW == 0){
				if(wkBadStat == string.Empty){wkPCNo = wkPCNo + wkSC + wkStatus + wkHt + "　　" + wkMHt + "　";}
				if(wkBadStat != string.Empty){wkPCNo = wkPCNo + wkSC + wkStatus + wkHt + "　　" + wkBadStat;}
			}else{
				if(wkBadStat == string.Empty){wkPCNo = wkPCNo + "　" + wkHt + "／" + wkMHt + "　" + wkMt + "／" + wkMMt + "　　　正常　";}
				if(wkBadStat != string.Empty){wkPCNo = wkPCNo + "　" + wkHt + "／" + wkMHt + "　" + wkMt + "／" + wkMMt + "　　"   + wkBadStat;}
			}
			
			// Each slot's row text and ailment code go to the line with the same number.
			if(PCNo == 1){wkStr1 = wkPCNo;wkTyuiShori1 = wkKodara;}
			if(PCNo == 2){wkStr2 = wkPCNo;wkTyuiShori2 = wkKodara;}
			if(PCNo == 3){wkStr3 = wkPCNo;wkTyuiShori3 = wkKodara;}
			if(PCNo == 4){wkStr4 = wkPCNo;wkTyuiShori4 = wkKodara;}
			if(PCNo == 5){wkStr5 = wkPCNo;wkTyuiShori5 = wkKodara;}
			if(PCNo == 6){wkStr6 = wkPCNo;wkTyuiShori6 = wkKodara;}
		}
		
		// Rows are coloured by their own code, while the frames and the PNmWk or PNmWkW object are
		// coloured by the worst code of 7 or more.
		if(KDB.KDBEzySW == 0){GameObject.Find("PNmLbl").guiText.text = " 　NAME　　　　　　　   CLASS    　HR　　AR　　  HITS　　 STATUS ";}
		if(KDB.KDBEzySW == 1){GameObject.Find("PNmLbl").guiText.text = " 　NAME　　　　　　　　　　HP　 MAXHP　　　MP　 MAXMP　　 STATUS ";}
		GameObject.Find("PNmLn1").guiText.text = wkStr1;
		GameObject.Find("PNmLn1").guiText.material.color = wkDgnColor[wkTyuiShori1];
		GameObject.Find("PNmLn2").guiText.text = wkStr2;
		GameObject.Find("PNmLn2").guiText.material.color = wkDgnColor[wkTyuiShori2];
		GameObject.Find("PNmLn3").guiText.text = wkStr3;
		GameObject.Find("PNmLn3").guiText.material.color = wkDgnColor[wkTyuiShori3];
		GameObject.Find("PNmLn4").guiText.text = wkStr4;
		GameObject.Find("PNmLn4").guiText.material.color = wkDgnColor[wkTyuiShori4];
		GameObject.Find("PNmLn5").guiText.text = wkStr5;
		GameObject.Find("PNmLn5").guiText.material.color = wkDgnColor[wkTyuiShori5];
		GameObject.Find("PNmLn6").guiText.text = wkStr6;
		GameObject.Find("PNmLn6").guiText.material.color = wkDgnColor[wkTyuiShori6];
		
		for(short GO_Cnt = 0; GO_Cnt < wkObjCnt; GO_Cnt++){
			wkUIGameObj[GO_Cnt].renderer.material.color = wkDgnColor[wkTyuiShoriM];
		}
		
		if(Application.loadedLevelName == "Dungeon" && KDB.DgnSikaiSW == 1){
			GameObject.Find("PNmWkW").renderer.material.color = wkDgnColor[wkTyuiShoriM];
		}else{
			GameObject.Find("PNmWk").renderer.material.color = wkDgnColor[wkTyuiShoriM];
		}
	}
}
