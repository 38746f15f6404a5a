/*
 * Builds and tears down the temple screens: the main menu, the party-member picker, the patient or
 * search list, and the treatment or search fee menu. ObjSetting places each panel's GUIText
 * objects and cursor, moves them onto layer 9 and fills their text; ObjVisible undoes this by
 * moving objects to z 100, setting pixelOffset to (-99,-99) and returning layers to 0.
 * JiinPTMember fills the six party slots and stores their IDs in JinPcID. ObjTiryoKingaku and
 * ObjSosakuKingaku write fee labels from the treatee JinTryID and donor JinKsnID. The fields
 * JinTryID, JinKsnID, JinNyinF and the HnList fields are shared across these calls.
 */
using UnityEngine;
public partial class CJiin : MonoBehaviour
{
	//	====================================================================================
	//	先ず寺院ごとの 治療に必要な対処法の価格表を更新する ObjTiryoKingaku
	//	====================================================================================
	//	@入力　..
	//	　JinTryID ...PCから受け取った・・治療者の ID
	//	　JinKsnID ...PCから受け取った・・寄進者の ID
	//	　JinNyinF ...「ひとり」か「ぜんいん」か・・１：ぜんいん
	//
	//	@出力　Cursor420（主に色）
	//	　選択肢２．．料金がゼロなら選択肢グレー　金額取得には依存してない
	void ObjTiryoKingaku() {
		// The second argument is 0 here and 1 in ObjSosakuKingaku, so the same status routine runs
		// in treatment mode and in search mode.
		JiinTiryoSyaEzyStatus( JinTryID , 0 );
		JiinKiSinSyaEzyStatus( JinKsnID );
		
		// The fee string is comma separated: [0] is the HP/MP fee, [1] the status-cure fee, [2] an
		// optional revival rate. [0] and [1] must be integer text, because int.Parse below throws
		// otherwise.
		string[] TmpTiryoOFuse = JiinTryoOFuseStr( JinTryID ).Split(',');
		
		// The cursor starts on the lowest position (-95), and the checks below move it up to the
		// highest option that is not greyed.
		GameObject.Find("Cursor420").transform.position = new Vector3( 0, -95, -100);
		GameObject.Find("GuTr1B").guiText.text = " ＨＰとＭＰの回復 " + '\n' + "御布施：" + TmpTiryoOFuse[0] + "Ｇ";
		GameObject.Find("GuTr2B").guiText.text = "　状態異常の治療　" + '\n' + "御布施：" + TmpTiryoOFuse[1] + "Ｇ";
		GameObject.Find("GuTr2B").guiText.lineSpacing = 0.7f;

		// The rate field is shown without its first character, so a field such as "x80%" displays
		// as "80%". Adding a third line needs the tighter 0.67 spacing.
		if (TmpTiryoOFuse[2] != string.Empty) {
			// This rewrites the whole label rather than appending, so the fee line from the line
			// above is kept and the rate line is added under it.
			GameObject.Find("GuTr2B").guiText.text = "　状態異常の治療　" + '\n' + "御布施：" + TmpTiryoOFuse[1] + "Ｇ" + '\n' + "蘇生率：" + TmpTiryoOFuse[2].Substring(1);
			GameObject.Find("GuTr2B").guiText.lineSpacing = 0.67f;
		}
		// 呪い・混乱・睡眠の人は ＨＰとＭＰの回復を選べない
		short r1 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, JinTryID);
		// IndexOf returns -1 if JinTryID is not in CDB01PC.ID, and the array reads below would
		// then throw, so the treatee must be a listed PC.
		short TmpFlag = 0;
		// Any one of the three status counters above zero is enough to block option 1.
		if (CDB.CDB01PC.Jty07[r1] > 0) TmpFlag = 1;			// 呪いTransitionText呪j07
		if (CDB.CDB01PC.Jty08[r1] > 0) TmpFlag = 1;			// 混乱T..転倒,混乱j08
		if (CDB.CDB01PC.Jty09[r1] > 0) TmpFlag = 1;			// 睡眠T..睡,失神j09
		
		// KDB.Iro[4] is the colour that marks an option as not selectable. The cursor logic below
		// compares against this same colour.
		if (TmpFlag == 1) GameObject.Find("GuTr1B").guiText.material.color = KDB.Iro[4];

		// A fee of 0 also greys its option, even when the status check left it selectable.
		if( int.Parse(TmpTiryoOFuse[0]) == 0 ) GameObject.Find("GuTr1B").guiText.material.color = KDB.Iro[4];
		if( int.Parse(TmpTiryoOFuse[1]) == 0 ) GameObject.Find("GuTr2B").guiText.material.color = KDB.Iro[4];
		
		// 治療できないとき＝点メニューでカーソル位置変更
		if ((GameObject.Find("GuTr2B").guiText.material.color != KDB.Iro[4])) GameObject.Find("Cursor420").transform.position = new Vector3( 0, -15 , -100);
		if ((GameObject.Find("GuTr1B").guiText.material.color != KDB.Iro[4])) GameObject.Find("Cursor420").transform.position = new Vector3( 0, 65 , -100);
		// ----------------------------------------------------------------------------
		// 入院させているPCを治療するとき　選択肢４は選べない
		if ((JinTryID == JinKsnID)&&(JinNyinF == 1)) GameObject.Find("GuTr4B").guiText.material.color = KDB.Iro[4];
	}
	//	====================================================================================
	//	先ず寺院ごとの 救助に必要な対処法の価格表を更新する ObjSosakuKingaku
	//	====================================================================================
	//	@入力　..
	//	　JinTryID ...PCから受け取った・・治療者の ID＝捜索するID
	//	　JinKsnID ...PCから受け取った・・寄進者の ID＝捜索依頼主
	void ObjSosakuKingaku() {
		JiinTiryoSyaEzyStatus( JinTryID , 1 );
		JiinKiSinSyaEzyStatus( JinKsnID );
		
		// Unlike the treatment fee, all four fields are required here. [2] must be non-empty,
		// because Substring(1) throws on an empty string.
		string[] TmpSosakOFuse = JiinSosakuOFuseStr( JinTryID ).Split(',');
		
		// Search mode always places the cursor on the top option; it does no greying.
		GameObject.Find("Cursor420").transform.position = new Vector3( 0, 65 , -100);		// 160-95
		GameObject.Find("GuTr1B").guiText.text = " 捜索者の座標探知 " + '\n' + "御布施：" + TmpSosakOFuse[0] + "Ｇ";
		GameObject.Find("GuTr2B").guiText.text = " 　救出隊の派遣　 " + '\n' + "御布施：" + TmpSosakOFuse[1] + "Ｇ" + '\n' + "救出率：" + TmpSosakOFuse[2].Substring(1);
		GameObject.Find("GuTr2B").guiText.lineSpacing = 0.67f;

		// Field [3] is not displayed. It is kept in the shared work area for later steps to read.
		UDB.wkArea.wkAreaStr[0] = TmpSosakOFuse[3];
	}
	
	
	//	====================================================================================
	//	関数 ObjSetting
	//	====================================================================================
	//	@入力　..	OptSW		-2　..　名前一覧と文字を退避
	//				OptSW		-1　..　ボタン位置を設定し 0 の初期設定へ続く
	//				OptSW		0..寺院メニューの初期設定
	//				OptSW		1,5,6,8,12..パーティメンバー一覧の表示
	//				OptSW		2,7,10..一覧リストの表示
	//				OptSW		3,4,11..治療・捜索メニューの表示
	void ObjSetting( short OptSW ) {
		// OptSW -2 does not change OptSW, so none of the later branches run after it.
		if ( OptSW == -2 ) {
			// 名前一覧の表示の待避を行い退避する
			GameObject.Find("PNmWk").transform.position = new Vector3(0,-205,-10);			// 名前一覧の退避（-180-25）
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"),GNmLbl );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"),GNm1Ps );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"),GNm2Ps );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"),GNm3Ps );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"),GNm4Ps );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"),GNm5Ps );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"),GNm6Ps );
			// センドから出発　と　センドに戻る　の表示も退避しておく
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SaveText"),new Vector2(875,628));
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("HaikText"),new Vector2(734,238));
		}

		// After the button positions are set, OptSW is reassigned to 0. Because the branches are
		// separate if statements rather than else-ifs, the 0 branch then runs in the same call.
		if ( OptSW == -1 ) {
            // 文字位置移動の元がすべてGuiのゲームオブジェクト
            CPositionSet.GUIButtonPositionSetting(Btn01T,0);
            CPositionSet.GUIButtonPositionSetting(Btn02T,0);
            CPositionSet.GUIButtonPositionSetting(Btn03T,0);
            CPositionSet.GUIButtonPositionSetting(Btn04T,0);
            CPositionSet.GUIButtonPositionSetting(Btn05T,0);
            CPositionSet.GUIButtonPositionSetting(Btn06T,0);
            CPositionSet.GUIButtonPositionSetting(BtOf1B,0);
            CPositionSet.GUIButtonPositionSetting(BtOf2B,0);
            CPositionSet.GUIButtonPositionSetting(BtOf3B,0);
            CPositionSet.GUIButtonPositionSetting(BtOf4B,0);
            CPositionSet.GUIButtonPositionSetting(BtOf5B,0);
            CPositionSet.GUIButtonPositionSetting(BtOf6B,0);
            CPositionSet.GUIButtonPositionSetting(BtOf7B,0);
            CPositionSet.GUIButtonPositionSetting(BtOf8B,0);
            CPositionSet.GUIButtonPositionSetting(BtTr1T,0);
            CPositionSet.GUIButtonPositionSetting(BtTr2T,0);
            CPositionSet.GUIButtonPositionSetting(BtTr3T,0);
            CPositionSet.GUIButtonPositionSetting(BtTr4T,0);
            CPositionSet.GUIButtonPositionSetting(BtTr5T,0);
			OptSW = 0;		// 続けて初期設定
		}
		
		// The main-menu branch lays out Gui00T to Gui06B, then greys options that the party or the
		// stored-PC lists make impossible.
		if ( OptSW == 0 ) {
			GameObject.Find("Gui00T").guiText.text = "センド寺院";
			GameObject.Find("Cursor170").transform.position = new Vector3(-85,220,-100);
			GameObject.Find("JiinSelWaku").transform.position = new Vector3(0,140,-15);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00T"),Gtp00T );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01B"),Gtp01B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02B"),Gtp02B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03B"),Gtp03B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui04B"),Gtp04B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05B"),Gtp05B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06B"),Gtp06B );
			CPositionSet.KeyImageDepth( 0 );

		    // PTCnt 0 greys options 2 and 3; 6 or more also greys option 3, so a full party cannot
		    // take on another member.
		    short PTCnt = JiinNinzu();					// パーティの人数
			
			HnListSnd = CKansu.PcList(2);
			// Splitting an empty string gives one empty element, so HnListLen is 1 even when no PC
			// is listed. Emptiness is therefore tested on HnListSnd itself, not on the length.
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			if (PTCnt <= 0 ) GameObject.Find("Gui02B").guiText.material.color = KDB.Iro[4];
			if (PTCnt <= 0 ) GameObject.Find("Gui03B").guiText.material.color = KDB.Iro[4];

			if (PTCnt >= 6 ) GameObject.Find("Gui03B").guiText.material.color = KDB.Iro[4];
			if (HnListSnd == string.Empty ) GameObject.Find("Gui03B").guiText.material.color = KDB.Iro[4];

			// The fields are overwritten with list 3. After branch 0, HnListStr holds this list
			// and not list 2.
			HnListSnd = CKansu.PcList(3);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			if (PTCnt <= 0 ) GameObject.Find("Gui05B").guiText.material.color = KDB.Iro[4];
			if (HnListSnd == string.Empty ) GameObject.Find("Gui05B").guiText.material.color = KDB.Iro[4];
		}	// cnt00
		
		// OptSW 1, 5, 6, 8 and 12 all open the party picker. They differ only in line spacing, in
		// the JiinPTMember mode and in the title.
		if ( (OptSW == 1)||(OptSW == 5)||(OptSW == 6)||(OptSW == 8)||(OptSW == 12) ) {
			// The picker and the fee menu put their objects on layer 9 and switch on CameraSub.
			// ObjVisible later puts them back on layer 0.
			GameObject.Find("CameraSub").camera.enabled = true;
			
			GameObject.Find("Cursor270").transform.position = new Vector3(-135,140,-100);
			GameObject.Find("JiinSelWaku1").transform.position = new Vector3(0,60,-15);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf0B"),GtOf0B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf1B"),GtOf1B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf2B"),GtOf2B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf3B"),GtOf3B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf4B"),GtOf4B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf5B"),GtOf5B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf6B"),GtOf6B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf7B"),GtOf7B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf8B"),GtOf8B );
			GameObject.Find("Cursor270").layer = 9;				// FontCamera
			GameObject.Find("JiinSelWaku1").layer = 9;			// FontCamera
			short i = 0;
			// PtObjNm must have at least 9 names. Index 0 is the heading slot and 1 to 6 are the
			// party slots filled by JiinPTMember.
			for ( i = 0; i < 9; i++) {
				GameObject.Find(PtObjNm[i]).layer = 9;			// FontCamera
			}
			short TmpFt = 0;
			// Modes 5, 8 and 12 show two lines per slot (name and money), so they use 0.7 spacing.
			// Modes 1 and 6 show three lines (name, HP, MP), so they use the tighter 0.62.
			if ((OptSW == 5)||(OptSW == 8)||(OptSW == 12)) TmpFt = 1;
			if ( TmpFt == 0 ) for ( i = 1; i < 7; i++) GameObject.Find(PtObjNm[i]).guiText.lineSpacing = 0.62f;
			if ( TmpFt == 1 ) for ( i = 1; i < 7; i++) GameObject.Find(PtObjNm[i]).guiText.lineSpacing = 0.7f;

			CPositionSet.KeyImageDepth( 9 );
			
			// This must run before JiinPTMember, which reads HnListStr[0] to decide whether the
			// patient-list option GuOf7B is greyed.
			HnListSnd = CKansu.PcList(2);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			HnListPos = 0;
			
			if ( OptSW == 1 ) {
				JiinPTMember( 1 );
				GameObject.Find("Gui00T").guiText.text = "治療者の選択";
			}
			if ( OptSW == 5 ) {
				JiinPTMember( 2 );
				GameObject.Find("Gui00T").guiText.text = "寄進者の選択";
			}
			if ( OptSW == 6 ) {
				JiinPTMember( 3 );
				GameObject.Find("Gui00T").guiText.text = "仲間を預ける";
			}
			// Modes 8 and 12 both use JiinPTMember mode 4 and the same title; the difference
			// between them is not made here.
			if ( OptSW == 8 ) {
				JiinPTMember( 4 );
				GameObject.Find("Gui00T").guiText.text = "寄進者の選択";
			}
			if ( OptSW == 12 ) {
				JiinPTMember( 4 );
				GameObject.Find("Gui00T").guiText.text = "寄進者の選択";
			}
		}	// cnt271

        if ((OptSW == 2) || (OptSW == 7) || (OptSW == 10)) {
			if ( OptSW == 2 ) GameObject.Find("Gui00T").guiText.text = "治療者の選択";
			if ( OptSW == 7 ) GameObject.Find("Gui00T").guiText.text = "引き取る";
            if (OptSW == 10) GameObject.Find("Gui00T").guiText.text = "捜索依頼";
            // Modes 2 and 7 list the stored PCs from PcList(2), and mode 10 uses PcList(3).
            if (OptSW <= 7) HnListSnd = CKansu.PcList(2);
            if (OptSW == 10) HnListSnd = CKansu.PcList(3);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			HnListPos = 0;
			// The argument is "1," then the position, then the raw list. For example, a list "A,B"
			// at position 0 gives "1,0,A,B".
			ItiranHyouReady( "1," + HnListPos + "," + HnListSnd );		// 一覧リストの表示を準備
		}
		
        // OptSW 3, 4 and 11 share one fee-menu layout; the labels themselves are written by
        // ObjTiryoKingaku or ObjSosakuKingaku.
        if ((OptSW == 3) || (OptSW == 4) || (OptSW == 11)) {
			string[] OfObj = new string[]{"GuTrM1","GuTrM2","GuTr1B","GuTr2B","GuTr3B","GuTr4B","GuTr5B"};
			GameObject.Find("CameraSub").camera.enabled = true;
			GameObject.Find("Cursor420").transform.position = new Vector3(0,-95,-100);
			GameObject.Find("JiinSelWaku2").transform.position = new Vector3(0,-15,-15);
			GameObject.Find("SelectLine").transform.position = new Vector3(0,110,-20);			// 166-55
			GameObject.Find("JiinSelWaku2").layer = 9;		// FontCamera
			GameObject.Find("SelectLine").layer = 9;			// FontCamera
			GameObject.Find("Cursor420").layer = 9;			// FontCamera
			if ( OptSW <= 4 ) GameObject.Find("Gui00T").guiText.text = "治療";
            if (OptSW == 11 ) GameObject.Find("Gui00T").guiText.text = "捜索";
			for (short i = 0; i < 7; i++) GameObject.Find(OfObj[i]).layer = 9;			// FontCamera

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTrM1"),GtTrM1 );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTrM2"),GtTrM2 );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr1B"),GtTr1B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr2B"),GtTr2B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr3B"),GtTr3B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr4B"),GtTr4B );
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr5B"),GtTr5B );
			// 依頼主と捜索対象が同じ人のときは選べないようにする
            if ((OptSW == 11)&&(JinTryID == JinKsnID )) GameObject.Find("GuTr4B").guiText.material.color = KDB.Iro[4];
		}	// cnt43、44
	}

	//	====================================================================================
	//	関数　ObjVisible 
	//	====================================================================================
	//	@入力　..	OptSW		-1　..初期化
	//				OptSW		0..寺院メニューを画面外に移動して消す
	//				OptSW		1,5,6,8,12..パーティメンバー一覧を消す
	//				OptSW		3,4,11..治療・捜索メニューを消す
	//	@出力　..	
	//	消しこみは画面外に移動するだけ
	void ObjVisible( short OptSW ) {
        // OptSW -1 resets shared display state: it clears the list, moves the title frame, back
        // screen, title and Cursor580 to layer 0, and re-enables the main camera.
        if (OptSW == -1) {
			CPositionSet.KeyImageDepth( 0 );
	        GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");		// 一覧表示の初期化
	        GameObject.Find("JiinTitWaku").layer = 0;
	        GameObject.Find("BackScreen").layer = 0;
			GameObject.Find("Gui00T").layer = 0;
			GameObject.Find("Cursor580").layer = 0;
	        GameObject.Find("Camera").camera.enabled = true;
	        GameObject.Find("Cursor580").transform.position = new Vector3(  -5,-267, 100);
		}		

		if ( OptSW == 0 ) {
			// Hiding works by moving z from the shown -100 or -15 to 100 and pushing each text's
			// pixelOffset to (-99,-99). ObjSetting brings them back by setting positions again.
			GameObject.Find("Cursor170").transform.position = new Vector3(-85,220,100);
			GameObject.Find("JiinSelWaku").transform.position = new Vector3(0,140,100);
			// Gui00T is not hidden, so the title text stays on screen for the next panel.
			GameObject.Find("Gui01B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("Gui02B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("Gui03B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("Gui04B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("Gui05B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("Gui06B").guiText.pixelOffset = new Vector2(-99,-99);
		}

        if ((OptSW == 1) || (OptSW == 5) || (OptSW == 6) || (OptSW == 8) || (OptSW == 12)) {
			// Turning off CameraSub and returning each object to layer 0 reverses what ObjSetting
			// did for the picker.
			GameObject.Find("CameraSub").camera.enabled = false;
			GameObject.Find("Cursor270").transform.position = new Vector3(-135,140, 100);
			GameObject.Find("JiinSelWaku1").transform.position = new Vector3(0, 60, 15);
			GameObject.Find("GuOf0B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuOf1B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuOf2B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuOf3B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuOf4B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuOf5B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuOf6B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuOf7B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuOf8B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("Cursor270").layer = 0;				// Default
			GameObject.Find("JiinSelWaku1").layer = 0;			// Default
			GameObject.Find("GuOf0B").layer = 0;					// Default
			GameObject.Find("GuOf1B").layer = 0;					// Default
			GameObject.Find("GuOf2B").layer = 0;					// Default
			GameObject.Find("GuOf3B").layer = 0;					// Default
			GameObject.Find("GuOf4B").layer = 0;					// Default
			GameObject.Find("GuOf5B").layer = 0;					// Default
			GameObject.Find("GuOf6B").layer = 0;					// Default
			GameObject.Find("GuOf7B").layer = 0;					// Default
			GameObject.Find("GuOf8B").layer = 0;					// Default
		}

        // This reverses the fee-menu layout from ObjSetting branches 3, 4 and 11.
        if ((OptSW == 3) || (OptSW == 4) || (OptSW == 11)) {
			GameObject.Find("Cursor420").transform.position = new Vector3(0,220,100);
			GameObject.Find("JiinSelWaku2").transform.position = new Vector3(0,100,100);
			GameObject.Find("SelectLine").transform.position = new Vector3(0,110,100);
			GameObject.Find("GuTrM1").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuTrM2").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuTr1B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuTr2B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuTr3B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuTr4B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuTr5B").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("JiinSelWaku2").layer = 0;					// Default
			GameObject.Find("SelectLine").layer = 0;						// Default
			GameObject.Find("Cursor420").layer = 0;						// Default
			GameObject.Find("GuTrM1").layer = 0;							// Default
			GameObject.Find("GuTrM2").layer = 0;							// Default
			GameObject.Find("GuTr1B").layer = 0;							// Default
			GameObject.Find("GuTr2B").layer = 0;							// Default
			GameObject.Find("GuTr3B").layer = 0;							// Default
			GameObject.Find("GuTr4B").layer = 0;							// Default
			GameObject.Find("GuTr5B").layer = 0;							// Default
		}
	}
	//	====================================================================================
	//	Ａ　パーティ複数ＰＣ寺院メッセージ出力　JiinPTMember
	//	====================================================================================
	//		選択肢番号＝選択肢文字列＆文字色を数値表現・寄進　入院者表示
	//	@入力　..	optSW = 1 ⇒治療する場合、
	//				optSW = 2 ⇒寄進する場合、
	//				optSW = 3 ⇒入院する場合
	//				optSW = 4 ⇒PCの引取する場合
	//	@出力　..	
	
	// 6PC分のIDをグローバル配列 JinPcID に格納すること
	void JiinPTMember( short optSW ) {
		// The current party ID is read from SW[3]. TmpPTrs is that party's row in the membership
		// table, or -1 if it has none.
		short TmpPTid = CDB.CDB50ETC.SW[3];									// パーティＩＤを SW50から
		short TmpPTrs = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, TmpPTid );	// 所属テーブルから探し　所属してたら順列番を得る
	
	// ⑨初期化　グローバル配列に格納すること JinPcID
	    short TmpPCid = 0;													// 比較格納用
		// The placeholders match the layout of each mode: three lines for treatment or admission
		// (name, HP, MP), two lines for donor or pick-up (name, money).
		string TmpNull = "───不在───（──）" + '\n' + "　　　ＨＰ：----／----" + '\n' + "　　　ＭＰ：----／----";
		string TmpAbst = "───不在───　" + '\n' + "所持金：--------Ｇ";
		// Slots 1 to 6 map to columns PC01 to PC06 and to JinPcID[0] to [5].
		for (short i = 1; i < 7; i++) {
			if (optSW == 1 || optSW == 3) GameObject.Find(PtObjNm[i]).guiText.text = TmpNull;
			if (optSW == 2 || optSW == 4) GameObject.Find(PtObjNm[i]).guiText.text = TmpAbst;
			// Every slot starts greyed, and only a filled slot gets a real colour, so empty slots
			// stay unselectable.
			GameObject.Find(PtObjNm[i]).guiText.material.color = KDB.Iro[4];
			// With no party row, all six slots stay as grey placeholders and JinPcID is not
			// written, so it keeps its earlier values.
			if (TmpPTrs == -1) continue;
			
//	格納されたIDは 表示や治療先にも継続して使われるので グローバルにする
			if (i == 1 ) TmpPCid = CDB.CDB05Syozoku.PC01[TmpPTrs];	
			if (i == 2 ) TmpPCid = CDB.CDB05Syozoku.PC02[TmpPTrs];	
			if (i == 3 ) TmpPCid = CDB.CDB05Syozoku.PC03[TmpPTrs];	
			if (i == 4 ) TmpPCid = CDB.CDB05Syozoku.PC04[TmpPTrs];	
			if (i == 5 ) TmpPCid = CDB.CDB05Syozoku.PC05[TmpPTrs];	
			if (i == 6 ) TmpPCid = CDB.CDB05Syozoku.PC06[TmpPTrs];	

			// An ID of 0 is stored as-is for an empty seat, and the display branches below skip it
			// with their > 0 test.
			JinPcID[i-1] = TmpPCid;												// 個人であり PcID 
			
			if ( optSW == 1 || optSW == 3 ) {
				if ( TmpPCid > 0 ) {
					short PCry = (short)System.Array.IndexOf(CDB.CDB01PC.ID,TmpPCid);
					string PCmr = CDB.CDB01PC.Name[PCry];
					// JiinJyoTai returns "label,colourIndex". The index picks the slot colour from
					// KDB.Iro and must be a valid index into it.
					string[] TmpJst = JiinJyoTai( TmpPCid ).Split(',');
					short TmpJft = short.Parse(TmpJst[1]);
					// Full-width spaces are added before cutting to 12 characters, so the label is
					// always exactly 12 characters. For example, a 3-character name plus "（" + a
					// 2-character label + "）" is 7 characters and gets 5 spaces; longer text is
					// cut.
					PCmr = (PCmr + "（" + TmpJst[0] + "）　　　　　　　　　　　　").Substring(0,12) + '\n';
					PCmr = PCmr + "　　　ＨＰ：" + JiinKeta(CDB.CDB01PC.NowHP[PCry]) + "／" + JiinKeta(CDB.CDB01PC.MaxHP[PCry]) + '\n';
					PCmr = PCmr + "　　　ＭＰ：" + JiinKeta(CDB.CDB01PC.NowMP[PCry]) + "／" + JiinKeta(CDB.CDB01PC.MaxMP[PCry]);
					GameObject.Find(PtObjNm[i]).guiText.text = PCmr;
					GameObject.Find(PtObjNm[i]).guiText.material.color = KDB.Iro[TmpJft];
					// In admission mode, a PC whose status colour index is 0 is greyed and so
					// cannot be admitted.
					if (optSW == 3 && TmpJft == 0 ) {
						GameObject.Find(PtObjNm[i]).guiText.material.color = KDB.Iro[4];
					}
				}	// cnt003
			}	// cnt002
			
			if ( optSW == 2 || optSW == 4 ) {
				if ( TmpPCid > 0 ) {
					short PCry = (short)System.Array.IndexOf(CDB.CDB01PC.ID,TmpPCid);
				// The same padding trick keeps the name at exactly 9 characters.
				string PCmr = (CDB.CDB01PC.Name[PCry] + "　　　　　　　　　").Substring(0,9);
					// Field [2] of the HaveItem2 result is shown as the PC's money.
					string[] TmpGst = CKansu.HaveItem2(TmpPCid,2).Split(',');
					PCmr = PCmr + '\n' + "所持金：" + TmpGst[2];
					GameObject.Find(PtObjNm[i]).guiText.text = PCmr;
					// Iro[0] makes every present party member selectable as a donor, whatever
					// their status.
					GameObject.Find(PtObjNm[i]).guiText.material.color = KDB.Iro[0];
				}	// cnt005
			}	//	cnt004
		} // ここまで

	// ①タイトル初期化
		GameObject.Find("GuOf0B").guiText.lineSpacing = 1.0f;
		// Both are reset to 1.0 because an earlier call may have left them at 0.7 for two-line
		// text.
		GameObject.Find("GuOf7B").guiText.lineSpacing = 1.0f;
		if ( optSW == 2 ) GameObject.Find("GuOf0B").guiText.text = "＊どなたが寄進しますか？＊";
		if ( optSW == 3 ) GameObject.Find("GuOf0B").guiText.text = "＊どなたをお預かりしましょうか？＊";
		if ( optSW == 4 ) GameObject.Find("GuOf0B").guiText.text = "＊どなたが寄進しますか？＊";
		
		// In treatment mode the heading is set only for JinKansy 0 or 1. Mode 1 with any other
		// value leaves the heading text as it was.
		if ( optSW == 1 ) {
			if ( JinKansy == 0 ) GameObject.Find("GuOf0B").guiText.text = "＊どなたを治療しますか？＊";
			if ( JinKansy == 1 ) {
				GameObject.Find("GuOf0B").guiText.text = "＊どなたを治療しますか？＊" + '\n' + "　＊＊＊　感謝祭　＊＊＊　";
				GameObject.Find("GuOf0B").guiText.lineSpacing = 0.7f;
			}
		}
		GameObject.Find("GuOf7B").guiText.text = "入院者一覧";
		GameObject.Find("GuOf8B").guiText.text = "ひとつ戻る";
		// HnListStr[0] is empty only when the PcList(2) string loaded in ObjSetting was empty.
		if ( HnListStr[0] == string.Empty ) GameObject.Find("GuOf7B").guiText.material.color = KDB.Iro[4];
	// -- 寄進・入院・引取では入院者一覧は選べない
		if ( optSW == 2 ) GameObject.Find("GuOf7B").guiText.material.color = KDB.Iro[4];
		if ( optSW == 3 ) GameObject.Find("GuOf7B").guiText.material.color = KDB.Iro[4];
		if ( optSW == 4 ) GameObject.Find("GuOf7B").guiText.material.color = KDB.Iro[4];
	// --
		if ( ( optSW == 2 ) && ( JinNyinF == 1 ) ) {
			short PCry = (short)System.Array.IndexOf(CDB.CDB01PC.ID,JinTryID);
			string PCmr = (CDB.CDB01PC.Name[PCry] + "　　　　　　　　　").Substring(0,9);
			string[] TmpGst = CKansu.HaveItem2(JinTryID,2).Split(',');
			PCmr = PCmr + '\n' + "所持金：" + TmpGst[2];
			GameObject.Find("GuOf7B").guiText.lineSpacing = 0.7f;
			GameObject.Find("GuOf7B").guiText.text = PCmr;
			GameObject.Find("GuOf7B").guiText.material.color = KDB.Iro[0];
		}
	}	// 終り

}	// クラス CJiin 終り
