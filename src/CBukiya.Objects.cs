/*
 * ObjSetting lays out and reveals the shop's on-screen parts for one screen code, the placing
 * counterpart of ObjVisible with the same codes. The method is a chain of independent ifs rather
 * than else-ifs, so one call can run more than one block. Code -1 places every button, records the
 * item-grid heading positions into slot 0 of the xCnPos/xBfPos/xAtPos arrays, then rewrites OptSW
 * to 0 so the adventurer menu is built in the same call. Each block finds its parts by name,
 * positions them through CPositionSet, moves them to layer 9 or 10, and passes the same layer to
 * KeyImageDepth. The grid codes 21, 22, 26 and 33 restore offsets recorded by -1, so -1 has to
 * have run first.
 */
using UnityEngine;

public partial class CBukiya : MonoBehaviour
{
//==============================================================================================
	// ObjVisible の逆：画面の部品を置いて見せる。OptSW は ObjVisible と同じ
	// -2:名前一覧（簡易ステータス）を表示
	// -1:ボタン位置を設定し、スライドの位置を覚えて 0 へ続く
	//  0:冒険者を選ぶメニュー
	//  1:武器屋のメニュー　2:武器を買う　3:防具を買う　4:呪文書・道具を買う
	// 14～16・31・32・37:購入・強化・生成の確認
	// 21:売る　22:鑑定・解呪　26:強化する品物　33:生成する品物（所持品の枠）
	// 25:鍛冶屋のメニュー
	// 29・35:持っている素材　38:素材の合成　40:素材の分解（素材の分類の枠）
	private void ObjSetting(short OptSW){
		// Parks the PNmWk frame at y -205 and positions its label and the six name lines, each
		// with its own stored position.
		if(OptSW == -2){
			GameObject.Find("PNmWk").transform.position = new Vector3(0.0f,-205.0f,-10.0f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"),GNmLbl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"),GNm1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"),GNm2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"),GNm3Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"),GNm4Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"),GNm5Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"),GNm6Ps);
		}
		if(OptSW == -1){
			// Each rectangle in this list is passed to GUIButtonPositionSetting with 0; a
			// rectangle left out of the list is not set up by this step.
			float[][] btns = {
				Btn01T, Btn02T, Btn03T, Btn04T, Btn05T, Btn06T, Btn07T,
				BtpC01T, BtpC02T, BtpC03T, BtpC04T, BtpC05T, BtpC06T, BtpC07T, BtpC08T, BtpC09T, BtpC10T,
				BtpC11T, BtpC12T, BtpC13T, BtpC14T, BtpC15T,
				BtpS01K, BtpS02K, BtpS03K,
				BSel01, BSel02, BSel03, BSel04, BSel05, BSel06, BSel07, BSel08, BSel09, BSel10, BSel11, BSel12,
				BLt01A, BLt02A, BLt03A, BLt04A, BLt05A, BLstS1, BLstS2, BLstS3,
				ErrBty, ErrBtn };
			for(short ix = 0; ix < btns.Length; ix++){
				CPositionSet.GUIButtonPositionSetting(btns[ix],0);
			}
			// 所持品の見出しの置き場所（中央・左隣・右隣）を覚える。スワイプはこの位置から動かす
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeA01"),GSeA01p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeA02"),GSeA02p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeA03"),GSeA03p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeBf1"),xSeBPs1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeBf2"),xSeBPs2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeBf3"),xSeBPs3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeAt1"),xSeAPs1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeAt2"),xSeAPs2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeAt3"),xSeAPs3);
			// The offsets are read back after placement, so slot 0 holds where each heading
			// actually ended up; the grid codes below write xCnPos back to put the centre headings
			// home again.
			xCnPosA[0] = GameObject.Find("GSeA01").guiText.pixelOffset;
			xCnPosB[0] = GameObject.Find("GSeA02").guiText.pixelOffset;
			xCnPosC[0] = GameObject.Find("GSeA03").guiText.pixelOffset;
			xBfPosA[0] = GameObject.Find("GSeBf1").guiText.pixelOffset;
			xBfPosB[0] = GameObject.Find("GSeBf2").guiText.pixelOffset;
			xBfPosC[0] = GameObject.Find("GSeBf3").guiText.pixelOffset;
			xAtPosA[0] = GameObject.Find("GSeAt1").guiText.pixelOffset;
			xAtPosB[0] = GameObject.Find("GSeAt2").guiText.pixelOffset;
			xAtPosC[0] = GameObject.Find("GSeAt3").guiText.pixelOffset;
			// Runs before the reassignment below, which lets the OptSW == 0 block run in this same
			// call.
			ObjVisible(21);
			OptSW = 0;		// 続けて初期設定
		}
//冒険者を選ぶメニュー
		if(OptSW == 0){
			// Ix09B and Gtp09B are parallel arrays of seven entries, and the loop bound of 7 must
			// match them; only Gui07B gets its text here, so Gui01B–Gui06B keep whatever text they
			// already carry.
			string[] Ix09B = { "Gui01B","Gui02B","Gui03B","Gui04B","Gui05B","Gui06B","Gui07B" };
			Vector2[] Gtp09B = { Gtp01B, Gtp02B, Gtp03B, Gtp04B, Gtp05B, Gtp06B, Gtp07B };
			GameObject.Find("Gui00T").guiText.text = "武器屋ゴルドラ";
			GameObject.Find("Gui07B").guiText.text = "城下町に戻る";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00T"),Gtp00T);
			for(short ix = 0; ix < 7 ; ix++){
				CPositionSet.GUItextPositionSetTantai(GameObject.Find(Ix09B[ix]),Gtp09B[ix]);
				GameObject.Find(Ix09B[ix]).layer = 9;
			}
			GameObject.Find("CameraSub").camera.enabled = true;
			// The cursor sits at y 225 (200 + 25) and the frame at y -15 (120 - 135); the cursor's
			// z of -110 keeps it in front of the frame at -10.
			GameObject.Find("Cursor420"  ).transform.position = new Vector3(0.0f,200 + 25,-110.0f);
			GameObject.Find("BukiMenWaku").transform.position = new Vector3(0.0f, 120 -135,-10.0f);
			GameObject.Find("Cursor420"  ).layer = 9;
			GameObject.Find("BukiMenWaku").layer = 9;
			CPositionSet.KeyImageDepth(9);
		}
//武器屋のメニュー・買い物メニュー
		if(1 <= OptSW && OptSW <= 4){
			// Index 0 is the heading GuiC00T paired with GtpC00T; the loop positions it but never
			// writes its text, because the title goes to Gui00T instead.
			string[] Ix09Buhin = {
				"GuiC00T",
				"GuiC01B","GuiC02B","GuiC03B","GuiC04B","GuiC05B",
				"GuiC06B","GuiC07B","GuiC08B","GuiC09B","GuiC10B"};
			Vector2[] GtpBuhin = { GtpC00T, GtpC01B, GtpC02B, GtpC03B, GtpC04B, GtpC05B, GtpC06B, GtpC07B, GtpC08B, GtpC09B, GtpC10B };
			// Starts as eleven nulls and is replaced for each of codes 1–4; slot 0 stays unused,
			// and an empty string blanks a row, e.g. for code 3 rows 5 and 10 show nothing.
			string[] Mnu = new string[11];
			// Indexed directly by OptSW (1–4); entry 0 is never read inside this block.
			string[] Tit = { "", "武器屋ゴルドラ", "武器を買う", "防具を買う", "呪文書・道具を買う" };
			if(OptSW == 1){ Mnu = new string[]{ null, "武器を買う","防具を買う","呪文書・道具を買う","売る","", "鑑定・解呪","鍛冶屋","お金を集める","ひとつ戻る","" }; }
			if(OptSW == 2){ Mnu = new string[]{ null, "短刀･短剣","長剣･片刃剣","両手剣･刀","槍･長柄武器･杖","斧･打撃武器", "射撃武器･投石器","投擲武器","その他の武器","全ての武器","ひとつ戻る" }; }
			if(OptSW == 3){ Mnu = new string[]{ null, "衣類･革鎧","金属鎧･侍鎧","盾･小手･腕輪","兜･帽子","", "靴･履物","装飾品","全ての防具","ひとつ戻る","" }; }
			if(OptSW == 4){ Mnu = new string[]{ null, "マナ魔法の呪文書","神聖魔法の呪文書","精霊魔法の呪文書","","", "練気術の呪文書","道具","ひとつ戻る","","" }; }
			GameObject.Find("Gui00T").guiText.text = Tit[OptSW];
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00T"),Gtp00T);
			for(short ix = 0; ix < 11 ; ix++){
				if(ix >= 1){ GameObject.Find(Ix09Buhin[ix]).guiText.text = Mnu[ix]; }
				CPositionSet.GUItextPositionSetTantai(GameObject.Find(Ix09Buhin[ix]),GtpBuhin[ix]);
				GameObject.Find(Ix09Buhin[ix]).layer = 9;
			}
			GameObject.Find("CameraSub").camera.enabled = true;
			// The cursor starts on the first row at (-105, 140), in front of the frame at z -10.
			GameObject.Find("Cursor210"  ).transform.position = new Vector3(-105,200 - 60,-110.0f);
			GameObject.Find("BukiSyuWaku").transform.position = new Vector3(   0, 120 -100,-10.0f);
			GameObject.Find("SelectLine" ).transform.position = new Vector3(   0, 187,-10.0f);
			GameObject.Find("Cursor210"  ).layer = 9;
			GameObject.Find("BukiSyuWaku").layer = 9;
			GameObject.Find("SelectLine" ).layer = 9;
			// The shop menu (1) adds the BukiSyuWak1 frame at y 100, while the buying screens
			// (2–4) add BukiBuyWaku at y 60 instead.
			if(OptSW == 1){
				GameObject.Find("BukiSyuWak1").transform.position = new Vector3(0, 220 -120,-10.0f);
				GameObject.Find("BukiSyuWak1").layer = 9;
			}
			if(OptSW >= 2){
				GameObject.Find("BukiBuyWaku").transform.position = new Vector3(0, 120 - 60,-10.0f);
				GameObject.Find("BukiBuyWaku").layer = 9;
			}
			CPositionSet.KeyImageDepth(9);
		}
//購入・強化・生成の確認
		if((14 <= OptSW && OptSW <= 16) || (31 <= OptSW && OptSW <= 32) || OptSW == 37){
			// IEda01 and IEda02 take the upper positions GtpS01U/GtpS02U; IEda03–IEda05 are the
			// three choices.
			string[] Ix05Buhin = { "IEda01", "IEda02", "IEda03", "IEda04", "IEda05" };
			Vector2[] GtpBuhin = { GtpS01U, GtpS02U, GtpS01B, GtpS02B, GtpS03B };
			// 見出し（IEda01・02）は ItemMidashiCre* が書いておく
			if(OptSW <= 16){ GameObject.Find("IEda03").guiText.text = "購入する"; }
			if(OptSW == 31 || OptSW == 32){ GameObject.Find("IEda03").guiText.text = "強化する"; }
			if(OptSW == 37){ GameObject.Find("IEda03").guiText.text = "生成する"; }
			GameObject.Find("IEda04").guiText.text = "お金を集める";
			if(OptSW <= 16){ GameObject.Find("IEda04").guiText.text = "ステータスを見る"; }
			GameObject.Find("IEda05").guiText.text = "やめる";
			for(short ix = 0; ix < 5 ; ix++){
				CPositionSet.GUItextPositionSetTantai(GameObject.Find(Ix05Buhin[ix]),GtpBuhin[ix]);
			}
			// 選んだ一覧の行に Cursor58w を残し、Cursor580 は隠す
			Vector3 Crs580 = GameObject.Find("Cursor580").transform.position;
			GameObject.Find("Cursor58w").transform.position = new Vector3(Crs580.x,Crs580.y,-130.0f);
			GameObject.Find("Cursor580").transform.position = new Vector3(Crs580.x,Crs580.y,100.0f);
			GameObject.Find("Cursor580"  ).layer = 0;
			GameObject.Find("Cursor58w"  ).layer = 10;
			// The popup parts sit at z -140 with its cursor at -150, in front of the list behind
			// them.
			GameObject.Find("Cursor210"  ).transform.position = new Vector3(0, 20,-150.0f);
			GameObject.Find("BukiSmlWaku").transform.position = new Vector3(0, 0,-140.0f);
			GameObject.Find("SelectLin1" ).transform.position = new Vector3(0, 68,-140.0f);
			GameObject.Find("BukiSmlWaku").layer = 10;
			GameObject.Find("SelectLin1" ).layer = 10;
			GameObject.Find("Cursor210"  ).layer = 10;
		}
//所持品の枠（売る・鑑定・強化・生成）
		if(OptSW == 21 || OptSW == 22 || OptSW == 26 || OptSW == 33){
			// Ten grid cells in the same order as the cursor positions in CrsPos below: five down
			// the left column, then five down the right.
			string[] Ix10BuhinB = {
				"GSeB01","GSeB02","GSeB03","GSeB04","GSeB05",
				"GSeB06","GSeB07","GSeB08","GSeB09","GSeB10"};
			Vector2[] GtpBuhinB = { GSeB01p, GSeB02p, GSeB03p, GSeB04p, GSeB05p, GSeB06p, GSeB07p, GSeB08p, GSeB09p, GSeB10p };
			if(OptSW == 21){ GameObject.Find("Gui00T").guiText.text = "売る"; }
			if(OptSW == 22){ GameObject.Find("Gui00T").guiText.text = "鑑定・解呪"; }
			if(OptSW == 26){ GameObject.Find("Gui00T").guiText.text = "強化する"; }
			if(OptSW == 33){ GameObject.Find("Gui00T").guiText.text = "生成する"; }
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00T"),Gtp00T);
			// Only the first comma-separated field of BukiyaPartyMembers() is shown in ItiPage.
			GameObject.Find("ItiPage").guiText.text = BukiyaPartyMembers().Split(',')[0];
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ItiPage"),GPageD);
			GameObject.Find("PcItemWaku").transform.position = new Vector3(0,0,-10.0f);
			// Puts the three centre headings back at the offsets recorded by code -1, so the grid
			// opens from its home position.
			GameObject.Find("GSeA01").guiText.pixelOffset = xCnPosA[0];
			GameObject.Find("GSeA02").guiText.pixelOffset = xCnPosB[0];
			GameObject.Find("GSeA03").guiText.pixelOffset = xCnPosC[0];
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeC01"),GSeC01p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GSeC02"),GSeC02p);
			for(short ix = 0; ix < 10 ; ix++){
				CPositionSet.GUItextPositionSetTantai(GameObject.Find(Ix10BuhinB[ix]),GtpBuhinB[ix]);
			}
			// Fills the grid cells through SyojiDisplay with the selected member's ID and ",1";
			// this runs before the cursor check below, which reads the cells' text.
			GameObject.Find("Script_BukiHojo").SendMessage("SyojiDisplay",BukPcID[BukPcIx] + ",1");
			// 枠のカーソル：売る・鑑定は左上から、強化・生成は前の位置（空きの枠なら左上）から
			Vector3 Crs290 = GameObject.Find("Cursor290").transform.position;
			Vector3 CrsNew = new Vector3(-145,130,-110.0f);
			if(OptSW >= 26){
				string[] CrsPos = { "-145,130","-145,50","-145,-30","-145,-110","-145,-190","145,130","145,50","145,-30","145,-110","145,-190" };
				short cx = (short)System.Array.IndexOf(CrsPos, Crs290.x + "," + Crs290.y);
				if(cx >= 0 && GameObject.Find(Ix10BuhinB[cx]).guiText.text != string.Empty){ CrsNew = new Vector3(Crs290.x,Crs290.y,-110.0f); }
			}
			GameObject.Find("Cursor290").transform.position = CrsNew;
			// Cursor29w keeps the same x and y but is pushed back to z 100.
			GameObject.Find("Cursor29w").transform.position = new Vector3(CrsNew.x,CrsNew.y,100.0f);
			GameObject.Find("Cursor290").layer = 10;
			GameObject.Find("PcItemWaku").layer = 10;
			GameObject.Find("ItiPage").layer = 10;
			// Grid screens use CameraSub1 and layer 10, unlike the menus, which use CameraSub and
			// layer 9.
			GameObject.Find("CameraSub1").camera.enabled = true;
			CPositionSet.KeyImageDepth(10);
		}
//鍛冶屋のメニュー
		if(OptSW == 25){
			// The smith menu reuses the first six shop menu parts, but with its own positions
			// GtpC11B–GtpC15B.
			string[] Ix05Buhin = {"GuiC00T","GuiC01B","GuiC02B","GuiC03B","GuiC04B","GuiC05B"};
			Vector2[] GtpBuhin = { GtpC00T, GtpC11B, GtpC12B, GtpC13B, GtpC14B, GtpC15B };
			string[] Mnu = { null, "強化する", "生成する", "素材を合成する", "素材を分解する", "ひとつ戻る" };
			GameObject.Find("Gui00T").guiText.text = "鍛冶屋";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00T"),Gtp00T);
			for(short ix = 0; ix < 6 ; ix++){
				if(ix >= 1){ GameObject.Find(Ix05Buhin[ix]).guiText.text = Mnu[ix]; }
				CPositionSet.GUItextPositionSetTantai(GameObject.Find(Ix05Buhin[ix]),GtpBuhin[ix]);
				GameObject.Find(Ix05Buhin[ix]).layer = 9;
			}
			GameObject.Find("CameraSub"  ).camera.enabled = true;
			// The cursor starts on the first row at y 140.
			GameObject.Find("Cursor420"  ).transform.position = new Vector3(0,140,-110.0f);
			GameObject.Find("SelectLine" ).transform.position = new Vector3(0,187,-10.0f);
			GameObject.Find("BukiSyuWaku").transform.position = new Vector3(0,120-100,-10.0f);
			GameObject.Find("Cursor420"  ).layer = 9;
			GameObject.Find("SelectLine" ).layer = 9;
			GameObject.Find("BukiSyuWaku").layer = 9;
			CPositionSet.KeyImageDepth(9);
		}
//素材の分類の枠（CSozai の表示と同じ。持っていない分類は灰色）
		if(OptSW == 29 || OptSW == 35 || OptSW == 38 || OptSW == 40){
			// The first eight names get the category names HojoMeisyo(9, 1) through (9, 8), all in
			// colour Iro[0]. Szi09 becomes the back choice. The two Sozai messages are sent after
			// the colours are reset, so SozaiDispColor has the last word on each entry's colour.
			string[] SziNm = { "Szi01","Szi02","Szi03","Szi04","Szi05","Szi06","Szi07","Szi08","Szi09" };
			if(OptSW == 29 || OptSW == 35){ GameObject.Find("Gui00T").guiText.text = "持っている素材"; }
			if(OptSW == 38){ GameObject.Find("Gui00T").guiText.text = "素材を合成する"; }
			if(OptSW == 40){ GameObject.Find("Gui00T").guiText.text = "素材を分解する"; }
			for(short ix = 0; ix < 8 ; ix++){
				GameObject.Find(SziNm[ix]).guiText.text = CKansu.HojoMeisyo(9,(short)(ix + 1));
				GameObject.Find(SziNm[ix]).guiText.material.color = KDB.Iro[0];
			}
			GameObject.Find("Szi09").guiText.text = "ひとつ戻る";
			GameObject.Find("Szi09").guiText.material.color = KDB.Iro[0];
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispPosSetting");
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispColor");
			CPositionSet.KeyImageDepth(9);
		}
	}
}
