/*
 * Hides and lays out the shop screen's UI objects and builds the item lists that a separate list
 * script shows. ObjVisible resets groups of objects for a given menu mode. ItiranHyouReady calls
 * it with -1, then sends messages to the Script_Itiran object to build the list. The two
 * ItiranSendMsg methods fill the shared list state (yListPos, yListSnd, yListStr, yListLen).
 * ItiranSendMsgSyohin gets its entries from messages to Script_BukiHojo. ItiranSendMsgKyoka gets
 * them from the UDB12Hojo table for one owned item.
 */
using UnityEngine;

public partial class CBukiya : MonoBehaviour 
{
//==============================================================================================


//==============================================================================================
	private void ObjVisible(short OptSW){
//== OptSW =====================================================================================
// -2:部品リストを消去
// -1:武器防具類全表示
//  0:新規メニュー
//  1:新規･買い物メニュー
//  2:売却メニュー
//  3:改造メニュー
//  4:再生メニュー
//  5:改造メニュー子モード
// 11:買い物メニュー小モード
// 12:売却メニュー小モード
// 13:改造メニュー小モード
// 14:再生メニュー小モード
// 21:持品買い物品目選択
// 22:パーティ買い物品目選択
// 25:魔術書購入品目選択
// 26:売却品目選択
// 27:共通音波メニュー
// 31:再生品目表示
// 32:売却品目表示
// 37:売却品目再表示
//===============================================================================================
//非表示
		if((OptSW == -2)){
			// Only the parts-name frame is moved here. Its text lines are parked below without any
			// layer change.
			GameObject.Find("PNmWk" ).transform.position = new Vector3(  0.0f,-205.0f,100.0f);
			GameObject.Find("PNmLbl").guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("PNmLn1").guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("PNmLn2").guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("PNmLn3").guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("PNmLn4").guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("PNmLn5").guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("PNmLn6").guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
		}
//非表示
		if((OptSW == -1)){

			// These are the same seven text objects that the -2 branch parks one by one.
			string[] Ix99Buhin7 = new string[]{
				"PNmLbl","PNmLn1","PNmLn2","PNmLn3",
				"PNmLn4","PNmLn5","PNmLn6"};

			GameObject.Find("BukiAllWaku"  ).transform.position = new Vector3(  0.0f, 110.0f,100.0f);
			GameObject.Find("BukiAllWakuHG").transform.position = new Vector3(  0.0f, 110.0f,100.0f);
			GameObject.Find("BukiHaikei"   ).transform.position = new Vector3(  0.0f, 100.0f,100.0f);
			GameObject.Find("PNmWk"        ).transform.position = new Vector3(  0.0f,   0.0f,100.0f);
			for(short ix = 0; ix < 7 ; ix++){
				GameObject.Find(Ix99Buhin7[ix]).guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			}
			
		}
//新規メニュー
		if((OptSW == 0)){

			string[] Ix09B = new string[]{
				"Gui01B","Gui02B","Gui03B","Gui04B","Gui05B","Gui06B","Gui07B"};

			// The Y values are written as sums and differences, so 200 + 25 gives 225 and 120 -
			// 135 gives -15.
			GameObject.Find("Cursor420"  ).transform.position = new Vector3(  0.0f,200 + 25,100.0f);
			GameObject.Find("BukiMenWaku").transform.position = new Vector3(  0.0f, 120 -135,100.0f);
			GameObject.Find("Cursor420"  ).layer = 0;
			GameObject.Find("BukiMenWaku").layer = 0;
			// Every branch that resets a main menu (0, 1 to 4, and 25) turns the sub camera off.
			GameObject.Find("CameraSub").camera.enabled = false;

			for(short ix = 0; ix < 7 ; ix++){
            	GameObject.Find(Ix09B[ix]).guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			}

        }
//新規･買い物メニュー･売却メニュー･改造メニュー･再生メニュー
		if((1 <= OptSW && OptSW <= 4)){

			// Holds eleven names: the title line GuiC00T plus ten body lines. Both loops below
			// depend on that count of 11.
			string[] Ix09Buhin = new string[]{
				"GuiC00T",
				"GuiC01B","GuiC02B","GuiC03B","GuiC04B","GuiC05B",
				"GuiC06B","GuiC07B","GuiC08B","GuiC09B","GuiC10B"};

			GameObject.Find("CameraSub").camera.enabled = false;
			GameObject.Find("Cursor210"  ).transform.position = new Vector3(-105,200 + 20,100.0f);
			GameObject.Find("BukiSyuWaku").transform.position = new Vector3(   0, 120 -100,100.0f);
			GameObject.Find("BukiSyuWak1").transform.position = new Vector3(   0, 220 -120,100.0f);
			GameObject.Find("BukiBuyWaku").transform.position = new Vector3(   0, 120 - 60,100.0f);
			GameObject.Find("SelectLine").transform.position = new Vector3(0,187,100.0f);

			for(short ix=0;ix<11;ix++){
				GameObject.Find(Ix09Buhin[ix]).guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			}
			for(short ix=0;ix<11;ix++){
				GameObject.Find(Ix09Buhin[ix]).layer = 0;
			}
			GameObject.Find("SelectLine" ).layer = 0;
			GameObject.Find("Cursor210"  ).layer = 0;
			GameObject.Find("BukiSyuWaku").layer = 0;
			GameObject.Find("BukiSyuWak1").layer = 0;
			GameObject.Find("BukiBuyWaku").layer = 0;

		}
//改造メニュー小モード･再生メニュー小モード
		if(((14 <= OptSW && OptSW <= 16) || (31 <= OptSW && OptSW <= 32) || OptSW == 37)){
			
			string[] Ix05Buhin = new string[]{
				"IEda01", "IEda02", "IEda03", "IEda04", "IEda05"
			};
			
			// The current position of Cursor58w is copied to Cursor580 before Cursor58w has its Z
			// forced to 100. Cursor580 keeps the old Z and is the only object in this group left
			// on layer 10.
			Vector3 Crs58w = GameObject.Find("Cursor58w").transform.position;
			GameObject.Find("Cursor580").transform.position = Crs58w;
			GameObject.Find("Cursor58w").transform.position = new Vector3(Crs58w.x,Crs58w.y,100.0f);
			
			GameObject.Find("Cursor210"  ).transform.position = new Vector3(  0, 20,100.0f);
			GameObject.Find("BukiSmlWaku").transform.position = new Vector3(  0, 0,100.0f);
			GameObject.Find("SelectLin1" ).transform.position = new Vector3(  0, 68,100.0f);
			
			GameObject.Find("BukiSmlWaku").layer = 0;
			GameObject.Find("SelectLin1" ).layer = 0;
			GameObject.Find("Cursor58w"  ).layer = 0;
			GameObject.Find("Cursor210"  ).layer = 0;
			GameObject.Find("Cursor580"  ).layer =10;
			
			for(short ix = 0; ix < 5 ; ix++){
				GameObject.Find(Ix05Buhin[ix]).guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			}
		}
//買い物メニュー小モード
		if((OptSW == 21 || OptSW == 22 || OptSW == 26 || OptSW == 33)){

			string[] Ix05BuhinA = new string[]{
				"GSeA01","GSeA02","GSeA03","GSeC01","GSeC02"};
			string[] Ix10BuhinB = new string[]{
				"GSeB01","GSeB02","GSeB03","GSeB04","GSeB05",
				"GSeB06","GSeB07","GSeB08","GSeB09","GSeB10"};

			// Read before any move, so the 26 and 33 branches reuse the cursor's position from
			// before this call.
			Vector3 Crs29w = GameObject.Find("Cursor290").transform.position;

			// ItiPage is set to layer 10 while its text is parked off screen.
			GameObject.Find("ItiPage"   ).layer = 10;
			GameObject.Find("ItiPage"   ).guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			GameObject.Find("PcItemWaku").transform.position = new Vector3(0,0,100.0f);
			if(OptSW <= 22){
				// The sums give (-145, 130).
				GameObject.Find("Cursor290").transform.position = new Vector3(-120-25  ,200+ 0-70,100.0f);
			}
			if(OptSW >= 26){
				GameObject.Find("Cursor290").transform.position = new Vector3(Crs29w.x,Crs29w.y,100.0f);
			}
			if(OptSW >= 26){
				// Cursor29w is placed at Cursor290's old X and Y, with Z 100.
				GameObject.Find("Cursor29w").transform.position = new Vector3(Crs29w.x,Crs29w.y,100.0f);
			}

			// Array A holds five names and array B holds ten, and each loop bound matches its
			// array length.
			for(short ix = 0; ix < 5 ; ix++){
				GameObject.Find(Ix05BuhinA[ix]).guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			}
			for(short ix = 0; ix < 10 ; ix++){
				GameObject.Find(Ix10BuhinB[ix]).guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			}
		}
//魔術書購入品目選択
		if(OptSW == 25) {
			// Holds the title plus five body lines, six names in all, despite the 05 in the name.
			string[] Ix05Buhin = new string[]{"GuiC00T","GuiC01B","GuiC02B","GuiC03B","GuiC04B","GuiC05B"};
			
			GameObject.Find("CameraSub"  ).camera.enabled = false;
			GameObject.Find("Cursor420"  ).transform.position = new Vector3(0,200+25,100.0f);
			GameObject.Find("SelectLine" ).transform.position = new Vector3(0,187    ,100.0f);
			GameObject.Find("BukiSyuWaku").transform.position = new Vector3(0, 120-100,100.0f);
			
			GameObject.Find("Cursor420"  ).layer = 0;
			GameObject.Find("SelectLine" ).layer = 0;
			GameObject.Find("BukiSyuWaku").layer = 0;
			
			for(short ix = 0; ix < 6 ; ix++){
				GameObject.Find(Ix05Buhin[ix]).guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			}
			for(short ix = 0; ix < 6 ; ix++){
				GameObject.Find(Ix05Buhin[ix]).layer = 0;
			}
		}
	}
//==============================================================================================
	private void ItiranHyouReady(string SndMsg,short optSW){
		
		CPositionSet.KeyImageDepth(10);
		ObjVisible(-1);
		
		GameObject.Find("BukiTit180").layer = 10;
		
		GameObject.Find("Gui00T" ).layer = 10;
		GameObject.Find("GuiC00T").layer = 10;
		
		string[] aTaisyouMsg = SndMsg.Split(',');
		string[] aPcNm4Msg  = BukiyaPartyMembers().Split(',');

		// Shows the first party-member field by default. Codes 11 to 13 clear it just below.
		GameObject.Find("ItiPage").guiText.text = aPcNm4Msg[0];
		
		if(aTaisyouMsg[0]=="11" || aTaisyouMsg[0]=="12" || aTaisyouMsg[0]=="13"){
			GameObject.Find("ItiPage").guiText.text = string.Empty;
		}

		if(aTaisyouMsg[0]=="5" || aTaisyouMsg[0]=="14" || aTaisyouMsg[0]=="15"){
			KaimonoStrSet(KaiSetSW,0,BukPcID[BukPcIx]);
			KaimonoStrSet(KaiSetSW,1,short.Parse(aPcNm4Msg[1]));
			KaimonoStrSet(KaiSetSW,2,short.Parse(aPcNm4Msg[2]));
		}
		
		// Only optSW 0 places the two cursors. Other values leave them where they are.
		if(optSW == 0){
			GameObject.Find("Cursor580"  ).layer = 10;
			GameObject.Find("Cursor190"  ).layer = 10;
			GameObject.Find("Cursor580"  ).transform.position = new Vector3( -7,-18 +180,-130.0f);
			GameObject.Find("Cursor190"  ).transform.position = new Vector3(190,-200 -67, 100.0f);
		}
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiC00T"), GtpI00T);
		
		// Maps the first SndMsg field to the ItiranObjSet mode. For code 5 the mode is 11 when
		// KDB.KDBItemSW is 0 and 12 when it is 1 or more. 11 and 12 both map to 13, 13 maps to 14,
		// and 14 and 15 both map to 15. Any other code sends no mode before ItiranCreate.
		if(aTaisyouMsg[0]=="5"    && KDB.KDBItemSW == 0){
            GameObject.Find("Script_Itiran").SendMessage ("ItiranObjSet" ,(short)11);
		}
		if(aTaisyouMsg[0]=="5"    && KDB.KDBItemSW >= 1){
            GameObject.Find("Script_Itiran").SendMessage ("ItiranObjSet" ,(short)12);
		}
		if(aTaisyouMsg[0]=="11") {
            GameObject.Find("Script_Itiran").SendMessage ("ItiranObjSet" ,(short)13);
		}
		if(aTaisyouMsg[0]=="12") {
            GameObject.Find("Script_Itiran").SendMessage ("ItiranObjSet" ,(short)13);
		}
		if(aTaisyouMsg[0]=="13"){
            GameObject.Find("Script_Itiran").SendMessage ("ItiranObjSet" ,(short)14);
		}
		if(aTaisyouMsg[0]=="14"){
            GameObject.Find("Script_Itiran").SendMessage ("ItiranObjSet" ,(short)15);
		}
		if(aTaisyouMsg[0]=="15"){
            GameObject.Find("Script_Itiran").SendMessage ("ItiranObjSet" ,(short)15);
		}
		// Unity's SendMessage runs the receiver at once, so the pixel offsets read on the next
		// lines reflect whatever ItiranCreate left. These become the base positions in slot 0.
		GameObject.Find("Script_Itiran").SendMessage ("ItiranCreate" ,SndMsg);
		xCnPos[0] = GameObject.Find("GuiC00T").guiText.pixelOffset;
		xBfPos[0] = GameObject.Find("I0bBf"  ).guiText.pixelOffset;
		xAtPos[0] = GameObject.Find("I0bAt"  ).guiText.pixelOffset;
	}
//==============================================================================================
	private void ItiranSendMsgSyohin(short optSw,short LstSw){


		// Every request carries the current party member's ID as its first field. For example, ID
		// 4 and code 1 give "4,1".
		string sndStr = string.Empty +BukPcID[BukPcIx]+",";
		// Both work strings are cleared first, so the list read back at the end holds only what
		// this call's messages left there.
		UDB.wkArea.wkAreaStr[0]=string.Empty;
		UDB.wkArea.wkAreaStr[1]=string.Empty;
		
		// 19 and 27 match every branch of their group, so one call sends all codes of the group in
		// order. For 19 that order is 1, 2, 3, 5, 4, 6, 7, 10, 8, 9, 15 to 20, 14, 12, 13, 11.
		if(optSw==11 || optSw==19){
			GameObject.Find("Gui00T" ).guiText.text = "短刀･短剣";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"1");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"2");
		}
		if(optSw==12 || optSw==19){
			GameObject.Find("Gui00T" ).guiText.text = "長剣･片刃剣";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"3");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"5");
		}
		if(optSw==13 || optSw==19){
			GameObject.Find("Gui00T" ).guiText.text = "両手剣･刀";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"4");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"6");
		}
		if(optSw==14 || optSw==19){
			GameObject.Find("Gui00T" ).guiText.text = "槍･長柄武器･杖";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"7");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"10");
		}
		if(optSw==15 || optSw==19){
			GameObject.Find("Gui00T" ).guiText.text = "斧･打撃武器";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"8");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"9");
		}
		if(optSw==16 || optSw==19){
			GameObject.Find("Gui00T" ).guiText.text = "射撃武器･投石器";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"15");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"16");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"17");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"18");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"19");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"20");
		}
		if(optSw==17 || optSw==19){
			GameObject.Find("Gui00T" ).guiText.text = "投擲武器";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"14");
		}
		if(optSw==18 || optSw==19){
			GameObject.Find("Gui00T" ).guiText.text = "その他の武器";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"12");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"13");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"11");
		}
		if(optSw==21 || optSw==27){
			GameObject.Find("Gui00T" ).guiText.text = "衣類･革鎧";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"21");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"22");
		}
		if(optSw==22 || optSw==27){
			GameObject.Find("Gui00T" ).guiText.text = "金属鎧･侍鎧";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"23");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"24");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"25");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"26");
		}
		if(optSw==23 || optSw==27){
			GameObject.Find("Gui00T" ).guiText.text = "盾･小手･腕輪";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"27");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"31");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"32");
		}
		if(optSw==24 || optSw==27){
			GameObject.Find("Gui00T" ).guiText.text = "兜･帽子";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"28");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"29");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"30");
		}
		if(optSw==25 || optSw==27){
			GameObject.Find("Gui00T" ).guiText.text = "靴･履物";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"33");
		}
		if(optSw==26 || optSw==27){
			GameObject.Find("Gui00T" ).guiText.text = "装飾品";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"34");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"35");
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"36");
		}
		if(optSw==31){
			GameObject.Find("Gui00T" ).guiText.text = "マナ魔法の呪文書";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"371");
		}
		if(optSw==32){
			GameObject.Find("Gui00T" ).guiText.text = "神聖魔法の呪文書";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"372");
		}
		if(optSw==33){
			GameObject.Find("Gui00T" ).guiText.text = "精霊魔法の呪文書";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"373");
		}
		if(optSw==34){
			GameObject.Find("Gui00T" ).guiText.text = "練気術の呪文書";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"374");
		}
		if(optSw==35){
			GameObject.Find("Gui00T" ).guiText.text = "道具";
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",sndStr+"38");
		}
		// Runs after the group branches, so the title of the last matched group is replaced by the
		// "all" title.
		if(optSw==19){
			GameObject.Find("Gui00T" ).guiText.text = "全ての武器";
		}
		if(optSw==27){
			GameObject.Find("Gui00T" ).guiText.text = "全ての防具";
		}

		// LstSw 0 resets the scroll position to the top. Any other value keeps it, for redrawing
		// the same list.
		if(LstSw==0){
			yListPos = 0;
		}
		yListSnd = UDB.wkArea.wkAreaStr[0];
		// If no entry was added, Split on an empty string still returns one empty element, so
		// yListLen is 1, not 0.
		yListStr = UDB.wkArea.wkAreaStr[0].Split(',');
		yListLen = (short)yListStr.Length;

	}
//==============================================================================================
	private short ItiranSendMsgKyoka(string optStr){

		string[] aKKMsgStr = optStr.Split(',');
		short KKPcID = short.Parse(aKKMsgStr[0]);
		short KKMsg1 = short.Parse(aKKMsgStr[1]);
		short KKListSw= short.Parse(aKKMsgStr[2]);
		short CDB02MLen = (short)CDB.CDB02SyojiItem.ID.Length;
		short UDB12MLen = (short)UDB.UDB12Hojo.ID.Length;
		
		short wkCDB02ItemID = 0;
		short wkCDB02Siki   = 0;
		short wkCDB02SeiMax = 0;
		short wkCDB02SeiNow = 0;
		short wkKKItemSyu   = 0;
		short wkCDB02PosIx  = 0;
		string wkUDB12IDaStr= string.Empty;
		
		for(short ix=0; ix < CDB02MLen; ix++){
			// An ID of 0 or less marks the end of the used rows, so the search stops there.
			if(CDB.CDB02SyojiItem.ID[ix] <= 0){
				break;
			}
			if(CDB.CDB02SyojiItem.ID[ix] == KKPcID && CDB.CDB02SyojiItem.Pos[ix] == KKMsg1){
				wkCDB02ItemID = CDB.CDB02SyojiItem.ItemID[ix];
				wkCDB02Siki   = CDB.CDB02SyojiItem.Siki[ix];
				wkCDB02SeiMax = CDB.CDB02SyojiItem.SeiMax[ix];
				wkCDB02SeiNow = CDB.CDB02SyojiItem.SeiNow[ix];
				wkCDB02PosIx  = ix;

				if(wkCDB02Siki == 0){
					return 1;
				}
				if(wkCDB02ItemID <= 1999){
					return 3;
				}else if(wkCDB02ItemID >= 4000){
					return 3;
				}
				if(wkCDB02SeiMax <= wkCDB02SeiNow){
					return 2;
				}
				// The two ranges together cover 2000 to 3999, so after the checks above
				// wkKKItemSyu is always set to 11 or 12.
				if(2000 <= wkCDB02ItemID && wkCDB02ItemID <= 2999){
					wkKKItemSyu = 11;
				}
				if(3000 <= wkCDB02ItemID && wkCDB02ItemID <= 3999){
					wkKKItemSyu = 12;
				}
				// Collects the IDa of every UDB12Hojo row whose ID equals the kind, joined by
				// commas. For example, with kind 11 and matching IDa values 5 and 9 the string is
				// "5,9".
				for(short jUx=0; jUx < UDB12MLen; jUx++){
					if(UDB.UDB12Hojo.ID[jUx] == wkKKItemSyu){
						if(wkUDB12IDaStr != string.Empty){
							wkUDB12IDaStr += ",";
						}
						wkUDB12IDaStr += UDB.UDB12Hojo.IDa[jUx];
					}
				}
				break;
			}
		}
//リスト表示する装備品を抽出 &装備品名表示
		short PcIdIxKyI = (short)System.Array.IndexOf(CDB.CDB01PC.ID,KKPcID);
		string sKKTistr1 = "　" +CDB.CDB01PC.Name[PcIdIxKyI].Trim() +"　　";
		// Drops the first character of the HaveItem0 text before it is shown as the item name.
		string sKKTistr2 = CKansu.HaveItem0(KKPcID,KKMsg1).Substring(1);
		string[] wkBntStr2 = CKansu.ItemBunrui((short)wkCDB02ItemID).Split(',');

		sKKTistr1 += CKansu.PcSzkClsStr(KKPcID,0).Trim() +"　　所持金:"+CDB.CDB01PC.GP[PcIdIxKyI]+"Ｇ";
		if(wkKKItemSyu == 11){
			sKKTistr2 = "【" +sKKTistr2.Trim() +"】（武器・"+wkBntStr2[0]+"）";
		}
		if(wkKKItemSyu == 12){
			sKKTistr2 = "【" +sKKTistr2.Trim() +"】（防具・"+wkBntStr2[0]+"）";
		}
		GameObject.Find("GuiC00T" ).guiText.text = sKKTistr1 +"\n" +sKKTistr2;
//リスト表示する装備品を送信
		UDB.wkArea.wkAreaStr[0]=wkUDB12IDaStr;

//対象部品送信
		string wkKJZaiStr = string.Empty 
			+ KKPcID +","
			+ KKMsg1 +","
			+ wkCDB02ItemID +","
			+ wkCDB02PosIx;
		// Sends "PCid,slot,itemID,rowIndex". For example, PC 3, slot 2 and item 2105 found at row
		// 7 give "3,2,2105,7". When no row matched, item and row are both sent as 0.
		GameObject.Find("Script_BukiHojo").SendMessage("ItemKyokaSozai",wkKJZaiStr);

		if(KKListSw==0){
			yListPos = 0;
		}
		yListSnd = wkUDB12IDaStr;
		// As in ItiranSendMsgSyohin, an empty list splits into one empty element, so yListLen is
		// 1.
		yListStr = wkUDB12IDaStr.Split(',');
		yListLen = (short)yListStr.Length;
		
		return wkKKItemSyu; 
	}
//==============================================================================================
//==============================================================================================
//==============================================================================================
}
