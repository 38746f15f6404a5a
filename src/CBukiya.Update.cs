/*
 * Runs the shop screen one frame at a time from Unity's Update. It first handles the help and quit
 * overlays. It then turns keyboard, keypad, mouse-wheel, axis and joystick input into an Inkey
 * code, returning right after most of them. Otherwise it acts on EnterSW, a pending action code;
 * most actions wait until EnterCnt reaches KDB.KeyResponse, then reset both to 0. CtrlSW holds the
 * current screen mode, CtrlSWSv and CtrlSWHk hold the mode to return to, and ErrorSW picks the
 * message and recovery path of the 991 to 999 message-box steps. Item actions go by SendMessage to
 * helper objects, and their result is read back from UDB.wkArea.wkAreaInt[0] right after the call.
 */
using UnityEngine;

public partial class CBukiya : MonoBehaviour{
/// <summary>
/// The steps below are separate ifs, not else-ifs. A step that sets EnterSW to 998 without
/// returning lets the message block further down run in the same frame. Steps that return show the
/// message on the next frame instead.
/// </summary>
void Update (){
	// While the help overlay is up nothing below runs, input included; the EXIT step further down
	// is what raises this flag.
	if ( KDB.HelpDispSW == true ) { return; }
	// On platformSW 3 with HikSw 0, Home, Escape or Menu opens the quit prompt. GetKey reports the
	// held state, so this branch runs on every frame the key stays down.
	if ( KDB.platformSW == 3 && KDB.HikSw == 0 ) {
		if ( Input.GetKey( KeyCode.Home ) || Input.GetKey( KeyCode.Escape ) || Input.GetKey( KeyCode.Menu ) ) {
			// CtrlSW -999 marks the prompt as open. The guard keeps a held key from saving -999
			// over the mode that must be restored later.
			if ( CtrlSW != -999 ) { KDB.QuitCtrlSW = CtrlSW; }
			KDB.QuitEntSW = 0; KDB.QuitEntCnt = 0; CtrlSW = -999; KDB.KDBQuitSet( 0 );
			return;
		}
	}
	// After the delay, QuitEntSW 1 quits the application; QuitEntSW 2 closes the prompt, puts back
	// the mode saved in QuitCtrlSW and clears the quit state.
	if ( KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse ) { Application.Quit(); }
	if ( KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse ) {
		KDB.KDBQuitSet( 1 ); CtrlSW = KDB.QuitCtrlSW; KDB.QuitCtrlSW = 0;
		KDB.QuitEntSW = 0; KDB.QuitEntCnt = 0;
	}
	// This branch runs only when UDB.DebugSW is set: it records this scene's name in
	// UDB.DebugScene and loads the CheckIt scene.
	if ( Input.GetKey( KeyCode.F1 ) && UDB.DebugSW == true ) {
		UDB.DebugScene = "Bukiya01";
		Application.LoadLevel( "CheckIt" );
	}
	// 移動ON
	if ( Input.GetKeyDown(KeyCode.UpArrow ) || Input.GetKeyDown(KeyCode.Keypad8) ) { Inkey = 1; return; }
	// Like the up-arrow line above, each press sets one Inkey code and returns, so on a frame with
	// a key press none of the EnterSW steps below run. When two keys go down on the same frame,
	// the earlier line wins.
	if ( Input.GetKeyDown(KeyCode.DownArrow ) || Input.GetKeyDown(KeyCode.Keypad2) ) { Inkey = 2; return; }
	if ( Input.GetKeyDown(KeyCode.LeftArrow ) || Input.GetKeyDown(KeyCode.Keypad4) ) { Inkey = 3; return; }
	if ( Input.GetKeyDown(KeyCode.RightArrow ) || Input.GetKeyDown(KeyCode.Keypad6) ) { Inkey = 4; return; }
	if ( Input.GetKeyDown(KeyCode.Z ) || Input.GetKeyDown(KeyCode.Return) ) { Inkey = 5; return; }
	// Escape also maps to 6 here. On platformSW 3 with HikSw 0 it is caught first by the quit
	// check above and never reaches this line.
	if ( Input.GetKeyDown(KeyCode.X ) || Input.GetKeyDown(KeyCode.Escape) ) { Inkey = 6; return; }
	if ( Input.GetKeyDown(KeyCode.F12 ) ) { Inkey = 7; return; }
	if ( Input.GetKeyDown(KeyCode.S ) ) { Inkey = 8; return; }
	if ( Input.GetKeyDown(KeyCode.A ) ) { Inkey = 9; return; }
	if ( Input.GetKeyDown(KeyCode.C ) ) { Inkey = 10; return; }
	// 左右
	if ( CtrlSW == 11 || CtrlSW == 12 || CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 26 || CtrlSW == 33 || CtrlSW == 39 || CtrlSW == 41 ) {
		// Only in these modes do the diagonal keypad keys give -3 (7 and 1) or -4 (9 and 3). There
		// is no return, so the wheel, axis and EnterSW handling still run this frame, and a later
		// axis or joystick line can overwrite Inkey. These are the same modes the 401/402 slide
		// step handles.
		if ( Input.GetKeyDown(KeyCode.Keypad7 ) ) { Inkey = -3; }
		if ( Input.GetKeyDown(KeyCode.Keypad9 ) ) { Inkey = -4; }
		if ( Input.GetKeyDown(KeyCode.Keypad1) ) { Inkey = -3; }
		if ( Input.GetKeyDown(KeyCode.Keypad3) ) { Inkey = -4; }
	}
	// Wheel movement is summed into InpWhlUpDw rather than replacing it, so several small steps
	// add up.
	InpWhl = Input.GetAxis( "Mouse ScrollWheel" );
	if ( InpWhl != 0f ) { InpWhlUpDw = InpWhlUpDw + InpWhl; }
	// The last non-zero axis value is kept in InpHor2 and InpVtc2, and a move fires only once the
	// axis reads 0 again, provided the kept value reached ±1. Example: horizontal reads -1 on one
	// frame and 0 on the next, giving Inkey 3 and clearing InpHor2. If it only reached -0.6,
	// nothing fires, and -0.6 waits until the next non-zero reading replaces it.
	InpHor1 = Input.GetAxis( "Horizontal" ); if ( InpHor1 != 0 ) { InpHor2 = InpHor1; } // 横方向
	InpVtc1 = Input.GetAxis( "Vertical" ); if ( InpVtc1 != 0 ) { InpVtc2 = InpVtc1; } // 縦方向
	if ( InpHor1 == 0f ) {
		if ( InpHor2 <= -1f ) { Inkey = 3; InpHor2 = 0f; return; }
		if ( InpHor2 >=  1f ) { Inkey = 4; InpHor2 = 0f; return; }
	}
	// Vertical works the same way, with the sign reversed: a positive value gives 1 (up) and a
	// negative value gives 2 (down).
	if ( InpVtc1 == 0f ) {
		if ( InpVtc2 <= -1f ) { Inkey = 2; InpVtc2 = 0f; return; }
		if ( InpVtc2 >=  1f ) { Inkey = 1; InpVtc2 = 0f; return; }
	}
	// Joystick buttons are checked after the axis release, so an axis move that fires on the same
	// frame takes priority and returns first.
	if ( Input.GetKeyDown(KeyCode.JoystickButton1) ) { Inkey = 5; return; } // 決定
	if ( Input.GetKeyDown(KeyCode.JoystickButton2) ) { Inkey = 6; return; } // 取消
	if ( Input.GetKeyDown(KeyCode.JoystickButton3) ) { Inkey = 10; return; }
	if ( Input.GetKeyDown(KeyCode.JoystickButton0) ) { Inkey = 8; return; }
	if ( Input.GetKeyDown(KeyCode.JoystickButton9) ) { Inkey = 9; return; }
	// 保存
	if ( KDB.SaveCnt > 0 ) {
		// While SaveCnt is positive, SaveText's layer follows the enabled camera. CameraSub1 is
		// checked last, so it wins if both sub cameras are on. SaveTextDisp returns the new count.
		GameObject.Find("SaveText").layer = 0;
		if ( GameObject.Find("CameraSub").camera.enabled == true ) { GameObject.Find("SaveText").layer = 9; }
		if ( GameObject.Find("CameraSub1").camera.enabled == true ) { GameObject.Find("SaveText").layer = 10; }
		KDB.SaveCnt = CPositionSet.SaveTextDisp( KDB.SaveCnt );
	}
	// TITLEへ
	if ( EnterSW == 7 && EnterCnt >= KDB.KeyResponse ) {
		// Once the count is reached, ResetSW is set to 1 and BGMKeizoku cleared before the title
		// scene loads.
		KDB.ResetSW = 1; KDB.BGMKeizoku = 0; Application.LoadLevel( "Title01" );
	}
	// EXITへ
	if ( EnterSW == 9 ) {
		// The fade value is (KeyResponse - EnterCnt) * 6.2, clamped at 0, and is passed only
		// during the last 40 counts. Example with KeyResponse 60: at EnterCnt 20 it passes 248, at
		// 50 it passes 62, and at 60 it passes 0.
		float color1_a = ( KDB.KeyResponse - EnterCnt )* 6.2f;
		if ( color1_a <= 0f ) {  color1_a = 0f; }
		if ( EnterCnt + 40 >= KDB.KeyResponse ) { CPositionSet.ObjFadeOut( 2 , color1_a );  }
		if ( EnterCnt >= KDB.KeyResponse ) { 
			CPositionSet.ObjFadeOut( 2 , 255 );
			EnterSW = 0; EnterCnt = 0;
			KDB.HelpDispSW = true;
			KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
			GameObject.Find("HelpScript").SendMessage( "HelpDisp" , 1301 );
		}
	}
	// カーソル表示形式切替
	if ( EnterSW == 10 && EnterCnt >= KDB.KeyResponse ) {
		// This step flips KDBEzySW between 0 and 1; any other value is left unchanged, though
		// EnterSW is still cleared. The return skips the rest of the frame.
		EnterSW = 0; EnterCnt = 0;
		if ( KDB.KDBEzySW == 1 ) {
			KDB.KDBEzySW = 0;
			return;
		} else if ( KDB.KDBEzySW == 0 ) {
			KDB.KDBEzySW = 1;
			return;
		}
	}
	// パーティメンバー決定　ステータス
	if ( EnterSW >= 11 && EnterSW <= 16 && EnterCnt >= KDB.KeyResponse ) {
		// EnterSW 11..16 picks party slot 0..5 (13 gives 2), which indexes both the six Gui names
		// and BukPcID. The nine Jty values of that PC are summed. A positive sum hides Cursor420
		// and shows message 50 (999 restores the cursor); a zero sum opens mode 1.
		string[] PTMemGuiDbStr = { "Gui01B" , "Gui02B" , "Gui03B" , "Gui04B" , "Gui05B" , "Gui06B" };
		BukPcIx = (short)(EnterSW - 11);
		GameObject.Find("GuiC00T").guiText.text = GameObject.Find( PTMemGuiDbStr[ BukPcIx ] ).guiText.text;
		short PCID = BukPcID[ BukPcIx ];
		// PCID is expected to be in CDB.CDB01PC.ID; IndexOf returns -1 when it is absent, and the
		// reads below index with that value.
		short PCIX = (short)System.Array.IndexOf( CDB.CDB01PC.ID , PCID );
		short wJtySum =   CDB.CDB01PC.Jty01[ PCIX ];
		      wJtySum += CDB.CDB01PC.Jty02[ PCIX ];
		      wJtySum += CDB.CDB01PC.Jty03[ PCIX ];
		      wJtySum += CDB.CDB01PC.Jty04[ PCIX ];
		      wJtySum += CDB.CDB01PC.Jty05[ PCIX ];
		      wJtySum += CDB.CDB01PC.Jty06[ PCIX ];
		      wJtySum += CDB.CDB01PC.Jty07[ PCIX ];
		      wJtySum += CDB.CDB01PC.Jty08[ PCIX ];
		      wJtySum += CDB.CDB01PC.Jty09[ PCIX ];
		if ( wJtySum > 0 ) {
			Vector3 Cpos = GameObject.Find("Cursor420").transform.position;
			GameObject.Find("Cursor420").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
			GameObject.Find("Cursor420").layer = 0;
			ErrorSW = 50;
			// EnterSW 998 with a return shows the message box on the next frame.
			EnterSW = 998;
			return;
		} else {
			ObjVisible( 0 );
			ObjSetting( 1 );
			CtrlSW = 1; EnterSW = 0; EnterCnt = 0;
		}
	}
	// シーン移動　城下町に戻る
	if ( EnterSW == 17 ){
		float color1_a = ( KDB.KeyResponse - EnterCnt )* 6.2f;
		if ( color1_a <= 0f ) {  color1_a = 0f; }
		if ( EnterCnt + 40 >= KDB.KeyResponse ) { CPositionSet.ObjFadeOut( 1 , color1_a );  }
		if ( EnterCnt >= KDB.KeyResponse ) { 
			KDB.BGMKeizoku = 0;
			if ( KDB.SaveAuto == 0 ) { CPositionSet.AutoSaveProc(); } // オートセーブ
			Application.LoadLevel( "Town01" );
		}
	}
	// メインメニュー
	if ( EnterSW >= 21 && EnterSW <= 27 && EnterCnt >= KDB.KeyResponse ) {
		// The main-menu table maps 21..23 to modes 2..4, 24 and 25 to modes 21 and 22 (also
		// calling ObjVisible(-2)), and 26 to mode 25. 27 stays in the menu: it reruns SyukinHaibun
		// for the current PC, rebuilds the member texts and copies that member's text into
		// GuiC00T.
		if ( EnterSW == 21 ) { CtrlSW = 2; ObjVisible( 1 ); ObjSetting( 2 ); }
		if ( EnterSW == 22 ) { CtrlSW = 3; ObjVisible( 1 ); ObjSetting( 3 ); }
		if ( EnterSW == 23 ) { CtrlSW = 4; ObjVisible( 1 ); ObjSetting( 4 ); }
		if ( EnterSW == 24 ) { CtrlSW = 21; ObjVisible( 1 ); ObjVisible( -2 ); ObjSetting( 21 ); }
		if ( EnterSW == 25 ) { CtrlSW = 22; ObjVisible( 1 ); ObjVisible( -2 ); ObjSetting( 22 ); }
		if ( EnterSW == 26 ) { CtrlSW = 25; ObjVisible( 1 ); ObjSetting( 25 ); }
		if ( EnterSW == 27 ) {
			string[] GUIdbStr = { "Gui01B" , "Gui02B" , "Gui03B" , "Gui04B" , "Gui05B" , "Gui06B" };
			CKansu.SyukinHaibun( 0 , BukPcID[ BukPcIx ] );
			BukiyaPTMemberStr();
			GameObject.Find("GuiC00T").guiText.text = GameObject.Find( GUIdbStr[ BukPcIx ] ).guiText.text;
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// EnterSW 28 returns to mode 0, rebuilding the party-member texts first.
	if ( EnterSW == 28 && EnterCnt >= KDB.KeyResponse ) {
		ObjVisible( 1 ); ObjSetting( 0 ); BukiyaPTMemberStr(); CtrlSW = 0; EnterSW = 0; EnterCnt = 0;
	}
	// 購入する
	if ( EnterSW >= 31 && EnterSW <= 39 && EnterCnt >= KDB.KeyResponse ||
		(EnterSW >= 41 && EnterSW <= 47 && EnterCnt >= KDB.KeyResponse) ||
		(EnterSW >= 51 && EnterSW <= 55 && EnterCnt >= KDB.KeyResponse) ) {
		// EnterSW - 20 gives the goods category: 31..39 become 11..19, 41..47 become 21..27, and
		// 51..55 become 31..35. KaiSetSW is 2..5 for 51..54 and 0 otherwise, 55 included. CtrlSW +
		// 9 turns menu mode 2, 3 or 4 into list mode 11, 12 or 13. The -9 in step 118 and the
		// 11..13 check in the slide step rely on this offset.
		ObjVisible( 2 );
		BukBuyBunr = (short)(EnterSW - 20);
		ItiranSendMsgSyohin( BukBuyBunr , 0 );
		ItiranHyouReady( "5," + yListPos + "," + UDB.wkArea.wkAreaStr[0] , 0 );
		KaiSetSW = 0;
		if ( EnterSW == 51 ) { KaiSetSW = 2; }
		if ( EnterSW == 52 ) { KaiSetSW = 3; }
		if ( EnterSW == 53 ) { KaiSetSW = 4; }
		if ( EnterSW == 54 ) { KaiSetSW = 5; }
		KaimonoStrSet( KaiSetSW , 0 , BukPcID[ BukPcIx ] );
		CtrlSW = (short)( CtrlSW + 9 );
		EnterSW = 0; EnterCnt = 0;
	}
	// 購入せず戻る
	if ( ( EnterSW == 40 && EnterCnt >= KDB.KeyResponse ) ||
		( EnterSW == 48 && EnterCnt >= KDB.KeyResponse ) ||
		( EnterSW == 56 && EnterCnt >= KDB.KeyResponse ) ) {
		// EnterSW 40, 48 or 56 leaves without buying: the current mode's objects are hidden and
		// the screen goes back to mode 1.
		ObjVisible( CtrlSW ); ObjSetting( 1 ); CtrlSW = 1;
		EnterSW = 0; EnterCnt = 0;
	}
	// ステータス表示を戻る
	if ( EnterSW == 100 && EnterCnt >= KDB.KeyResponse ) {
		// Closing the status view picks the key-image depth from whichever camera is on. CtrlSW is
		// then restored from CtrlSWSv, which was saved when the view opened (steps 122, 207, 257
		// and the generation result).
		GameObject.Find("CameraItemStatus").camera.enabled = false;
		if ( GameObject.Find("Camera").camera.enabled == true ) { CPositionSet.KeyImageDepth( 0 ); }
		if ( GameObject.Find("CameraSub").camera.enabled == true ) { CPositionSet.KeyImageDepth( 9 ); }
		if ( GameObject.Find("CameraSub1").camera.enabled == true ) { CPositionSet.KeyImageDepth( 10 ); }
		CtrlSW = CtrlSWSv;
		EnterSW = 0; EnterCnt = 0;
	}
	// 購入の確認はい・いいえ
	if ( EnterSW >= 111 && EnterSW <= 115 && EnterCnt >= KDB.KeyResponse ) {
		string line = string.Empty;
		// The row read is yListPos + EnterSW - 111, so 111..115 are the five visible rows shifted
		// by the scroll position. For example, yListPos 10 with EnterSW 113 reads yListStr[12].
		// The entry must parse as a short. CtrlSW + 3 (11 becomes 14) opens the confirmation, and
		// step 123 subtracts the 3 again.
		BukBuyItID = short.Parse( yListStr[ yListPos + EnterSW - 111 ] );
		line = BukPcID[ BukPcIx ] + "," + BukBuyItID;
		CtrlSW = (short)(CtrlSW + 3);
		EnterSW = 0; EnterCnt = 0;
		GameObject.Find("Script_BukiHojo").SendMessage( "ItemMidashiCre" , line );
		ObjSetting( CtrlSW );
	}
	// 所持品表示フィルター
	if ( EnterSW >= 116 && EnterSW <= 118 && EnterCnt >= KDB.KeyResponse ) {
		// KDBItemSW cycles 0, 1, 2, 0. A value of 0 selects list view 11, while 1 and 2 select
		// view 12, and then the list is rebuilt.
		if ( EnterSW == 116 ) { KDB.KDBItemSW++; if ( KDB.KDBItemSW >= 3 ) { KDB.KDBItemSW = 0; }
			if ( KDB.KDBItemSW == 0 ) { GameObject.Find("Script_Itiran").SendMessage( "ItiranObjSet" , (short)11 ); }
			if ( KDB.KDBItemSW >= 1 ) { GameObject.Find("Script_Itiran").SendMessage( "ItiranObjSet" , (short)12 ); }
			GameObject.Find("Script_Itiran").SendMessage( "ItiranCreate" , "5," + yListPos + "," + yListSnd );
				// The cursor choice tests yListCrs.y for exactly -267. On a match Cursor190 is
				// brought to z -130. Otherwise Cursor190 goes to z 100 and Cursor580 takes the
				// yListCrs position.
				if ( yListCrs.y == -267f ) {
					GameObject.Find("Cursor190").transform.position = new Vector3( -190f , -267f, -130f );
				}
				if ( yListCrs.y != -267f ) {
					GameObject.Find("Cursor190").transform.position = new Vector3( -190f , -267f, 100f );
					GameObject.Find("Cursor580").transform.position = yListCrs;
				}
		}
		// EnterSW 117 reruns SyukinHaibun and refreshes the texts. 118 undoes the +9 mode offset,
		// hides the list and resets the shop texts with KaimonoStrSet(1).
		if ( EnterSW == 117 ) { CKansu.SyukinHaibun( 0 , BukPcID[ BukPcIx ] );
			BukiyaPTMemberStr(); KaimonoStrSet( KaiSetSW , 0 , BukPcID[ BukPcIx ] ); }
		if ( EnterSW == 118 ) { CtrlSW = (short)( CtrlSW - 9 ); ItiranHyouHide(); KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] ); ObjSetting( CtrlSW ); }
		EnterSW = 0; EnterCnt = 0;
	}
	// はいその店で購入する
	// いいえ別の店を見る
	if ( EnterSW >= 121 && EnterSW <= 123 && EnterCnt >= KDB.KeyResponse ) {
		string krg2;
		// ItemBuy is sent with a trailing 0. SendMessage runs the receiver before returning, so
		// wkAreaInt[0] already holds its result when read. A result of 1 opens the yes/no box
		// (995, ErrorSW 4), whose yes answer resends with 1; 2, 3 and 0 show messages 3, 2 and 5.
		// CtrlSWSv keeps the confirmation mode, and 999 later returns to CtrlSWSv - 3.
		if ( EnterSW == 121 ) { krg2 = BukPcID[ BukPcIx ] + "," + BukBuyItID + ",0";
			GameObject.Find("Script_BukiHojo").SendMessage( "ItemBuy" , krg2 );
			GameObject.Find("Cursor210").transform.position = new Vector3( 0f , 20f, 100f );
			GameObject.Find("Cursor210").layer = 0;
			CtrlSWSv = CtrlSW;
			if ( UDB.wkArea.wkAreaInt[0] == 1 ) { EnterSW = 995; ErrorSW = 4; }
			if ( UDB.wkArea.wkAreaInt[0] == 2 ) { EnterSW = 998; ErrorSW = 3; }
			if ( UDB.wkArea.wkAreaInt[0] == 3 ) { EnterSW = 998; ErrorSW = 2; }
			if ( UDB.wkArea.wkAreaInt[0] == 0 ) { EnterSW = 998; ErrorSW = 5; }
			return;
		}
		// EnterSW 122 opens the item status view with "ID,-1,ID". CtrlSW stays 10 until EnterSW
		// 100 restores the saved mode.
		if ( EnterSW == 122 ) { krg2 = BukBuyItID + ",-1," + BukBuyItID;
			GameObject.Find("ScriptItemStatus").SendMessage( "StatusItemSet" , krg2 );
			GameObject.Find("CameraItemStatus").camera.enabled = true;
			CtrlSWSv = CtrlSW; CtrlSW = 10;
		}
		// EnterSW 123 steps back from the confirmation to the list: ObjVisible(CtrlSW) runs before
		// the -3, and the list is rebuilt with flag 1.
		if ( EnterSW == 123 ) { ObjVisible( CtrlSW ); CtrlSW = (short)( CtrlSW - 3 );
			ItiranSendMsgSyohin( BukBuyBunr , 1 ); ItiranHyouReady( "5," + yListPos + "," + UDB.wkArea.wkAreaStr[0] , 1 );
			KaimonoStrSet( KaiSetSW , 0 , BukPcID[ BukPcIx ] );
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// はいその店で売却する
	if ( EnterSW >= 131 && EnterSW <= 142 && EnterCnt >= KDB.KeyResponse ) {
		// 131..140 choose held slot 1..10 (134 gives 4), and ItemSell is sent with 0. Results 0
		// and 1 open the yes/no box as ErrorSW 6 or 7, and yes resends with 1 using BukSelItPs.
		// Results 2 and 3 show messages 8 and 9. Cursor290 moves to z 100 and Cursor29w takes its
		// x,y at z -110; the 999 step swaps them back.
		if ( EnterSW <= 140 ) {
			short aj2 = (short)(EnterSW - 130);
			string krg3 = BukPcID[ BukPcIx ]+ "," + aj2 + ",0";
			Vector3 Cpos = GameObject.Find("Cursor290").transform.position;
			GameObject.Find("Cursor290").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
			GameObject.Find("Cursor29w").transform.position = new Vector3( Cpos.x , Cpos.y , -110f );
			GameObject.Find("Script_BukiHojo").SendMessage( "ItemSell" , krg3 );
			CtrlSWSv = CtrlSW;
			BukSelItPs = aj2;
			if ( UDB.wkArea.wkAreaInt[0] == 3 ) { EnterSW = 998; ErrorSW = 9; }
			if ( UDB.wkArea.wkAreaInt[0] == 2 ) { EnterSW = 998; ErrorSW = 8; }
			if ( UDB.wkArea.wkAreaInt[0] == 1 ) { EnterSW = 995; ErrorSW = 7; }
			if ( UDB.wkArea.wkAreaInt[0] == 0 ) { EnterSW = 995; ErrorSW = 6; }
			return;
		}
		// EnterSW 141 cycles the filter as step 116 does (> 2 here equals >= 3 there) and redraws
		// the held items. 142 leaves to mode 1 by way of ObjVisible(21) and ObjSetting(-2).
		if ( EnterSW == 141 ) {
			KDB.KDBItemSW++; if ( KDB.KDBItemSW > 2 ) { KDB.KDBItemSW = 0; }
			GameObject.Find("Script_BukiHojo").SendMessage( "SyojiDisplay" , BukPcID[ BukPcIx ] + ",1" );
		}
		if ( EnterSW == 142 ) { ObjVisible( 21 ); ObjSetting( -2 );
			ObjSetting( 1 ); CtrlSW = 1;
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// はい売られる所持品を決定
	if ( EnterSW >= 151 && EnterSW <= 162 && EnterCnt >= KDB.KeyResponse ) {
		// 151..160 choose slot 1..10 for ItemKnte with 0. Results 0 and 1 open the yes/no box as
		// ErrorSW 12 or 13. Result 2 turns on ErrCamera, sets the key-image depth to 28 and shows
		// message 11.
		if ( EnterSW <= 160 ) {
			short aeh = (short)(EnterSW - 150);
			string krg3 = BukPcID[ BukPcIx ] + "," + aeh + ",0";
			Vector3 Cpos = GameObject.Find("Cursor290").transform.position;
			GameObject.Find("Cursor290").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
			GameObject.Find("Cursor29w").transform.position = new Vector3( Cpos.x , Cpos.y , -110f );
			GameObject.Find("Script_BukiHojo").SendMessage( "ItemKnte" , krg3 );
			CtrlSWSv = CtrlSW;
			BukSelItPs = aeh;
			if ( UDB.wkArea.wkAreaInt[0] == 0 ) { EnterSW = 995; ErrorSW = 12; }
			if ( UDB.wkArea.wkAreaInt[0] == 1 ) { EnterSW = 995; ErrorSW = 13; }
			if ( UDB.wkArea.wkAreaInt[0] == 2 ) {
				GameObject.Find("ErrCamera").camera.enabled = true;
				CPositionSet.KeyImageDepth( 28 );
				EnterSW = 998; ErrorSW = 11; }
			return;
		}
		// EnterSW 161 and 162 mirror 141 and 142 for this screen, leaving through ObjVisible(22).
		if ( EnterSW == 161 ) {
			KDB.KDBItemSW++; if ( KDB.KDBItemSW > 2 ) { KDB.KDBItemSW = 0; }
			GameObject.Find("Script_BukiHojo").SendMessage( "SyojiDisplay" , BukPcID[ BukPcIx ] + ",1" );
		}
		if ( EnterSW == 162 ) { ObjVisible( 22 ); ObjSetting( -2 );
			ObjSetting( 1 ); CtrlSW = 1;
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// 生命力強化・特殊力強化・防具転用・武器転用
	if ( EnterSW >= 171 && EnterSW <= 175 && EnterCnt >= KDB.KeyResponse ) {
		// The submenu maps 171 to mode 26, 172 to 33, 173 to 38 and 174 to 40, while 175 returns
		// to mode 1. Only the first two also call ObjVisible(-2).
		if ( EnterSW == 171 ) { ObjVisible( 25 ); ObjVisible( -2 ); ObjSetting( 26 ); CtrlSW = 26; }
		if ( EnterSW == 172 ) { ObjVisible( 25 ); ObjVisible( -2 ); ObjSetting( 33 ); CtrlSW = 33; }
		if ( EnterSW == 173 ) { ObjVisible( 25 ); ObjSetting( 38 ); CtrlSW = 38; }
		if ( EnterSW == 174 ) { ObjVisible( 25 ); ObjSetting( 40 ); CtrlSW = 40; }
		if ( EnterSW == 175 ) { ObjVisible( 25 ); ObjSetting( 1 ); CtrlSW = 1; }
		EnterSW = 0; EnterCnt = 0;
	}
	// 所持品決定
	if ( EnterSW >= 181 && EnterSW <= 192 && EnterCnt >= KDB.KeyResponse ) {
		// 181..190 choose slot 1..10. ItiranSendMsgKyoka returns a code, and 1..3 become messages
		// 17..19.
		if ( EnterSW <= 190 ) {
			short aji = (short)(EnterSW - 180);
			string krg3 = BukPcID[ BukPcIx ] + "," + aji + ",0";
			short wKyoka = ItiranSendMsgKyoka( krg3 );
			Vector3 Cpos = GameObject.Find("Cursor290").transform.position;
			GameObject.Find("Cursor29w").transform.position = new Vector3( Cpos.x , Cpos.y , -110f );
			GameObject.Find("Cursor290").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
			CtrlSWSv = CtrlSW;
			if ( wKyoka == 1 ) { EnterSW = 998; ErrorSW = 17; }
			if ( wKyoka == 2 ) { EnterSW = 998; ErrorSW = 18; }
			if ( wKyoka == 3 ) { EnterSW = 998; ErrorSW = 19; }
			// The return is decided by ErrorSW, not wKyoka, so it leaves when one of the three
			// branches above set ErrorSW.
			if ( ErrorSW >= 17 ) { return; }
			// A linear search finds the held item with this PC and slot. The first match sets
			// BukBuyItID and BukSelItPs; with no match both keep their earlier values. IDs up to
			// 2999 open mode 27 with list 11, and IDs from 3000 open mode 28 with list 12.
			short itexx2 = (short)CDB.CDB02SyojiItem.ID.Length;
			for ( short ii01 = 0 ; ii01 < itexx2 ; ii01++ ) {
				if ( BukPcID[ BukPcIx ] == CDB.CDB02SyojiItem.ID[ ii01 ] && aji == CDB.CDB02SyojiItem.Pos[ ii01 ] ) {
					BukBuyItID = CDB.CDB02SyojiItem.ItemID[ ii01 ];
					BukSelItPs = aji;
					break;
				}
			}
			ObjVisible( 26 );
			if ( BukBuyItID <= 2999 ) { CtrlSW = 27;
				ItiranHyouReady( "11," + yListPos + "," + yListSnd , 0 ); }
			if ( BukBuyItID >= 3000 ) { CtrlSW = 28;
				ItiranHyouReady( "12," + yListPos + "," + yListSnd , 0 ); }
		}
		if ( EnterSW == 191 ) {
			KDB.KDBItemSW++; if ( KDB.KDBItemSW > 2 ) { KDB.KDBItemSW = 0; }
			GameObject.Find("Script_BukiHojo").SendMessage( "SyojiDisplay" , BukPcID[ BukPcIx ] + ",1" );
		}
		if ( EnterSW == 192 ) { ObjVisible( 26 ); ObjSetting( -2 );
			ObjSetting( 25 ); CtrlSW = 25;
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// こわす、強化する
	if ( EnterSW >= 201 && EnterSW <= 205 && EnterCnt >= KDB.KeyResponse ) {
		// The row is read as in step 111, with base 201, into KykKomItID. CtrlSW + 4 turns 27 into
		// 31 and 28 into 32, which the 221 branch checks; step 223 subtracts the 4.
		KykKomItID = short.Parse( yListStr[ yListPos + EnterSW - 201 ] );
		string krg4 = BukPcID[ BukPcIx ] + "," + BukSelItPs + "," + KykKomItID;
		GameObject.Find("Script_BukiHojo").SendMessage( "ItemMidashiCreKyk" , krg4 );
		CtrlSW = (short)(CtrlSW + 4);
		EnterSW = 0; EnterCnt = 0;
		ObjSetting( CtrlSW );
	}
	// 所持品リストへ・ステータスを見る・材料を見るへ
	if ( EnterSW >= 206 && EnterSW <= 208 && EnterCnt >= KDB.KeyResponse ) {
		// EnterSW 206 goes to mode 29 and saves the current mode for 217. 207 opens status with
		// "item,PC,slot". 208 returns to mode 26.
		if ( EnterSW == 206 ) { ItiranHyouHide(); ObjSetting( -2 ); ObjSetting( 29 ); CtrlSWSv = CtrlSW; CtrlSW = 29; }
		if ( EnterSW == 207 ) { string krg4 = BukBuyItID + "," + BukPcID[ BukPcIx ] + "," + BukSelItPs;
			GameObject.Find("ScriptItemStatus").SendMessage( "StatusItemSet" , krg4 );
			GameObject.Find("CameraItemStatus").camera.enabled = true;
			CtrlSWSv = CtrlSW; CtrlSW = 10; }
		if ( EnterSW == 208 ) { CtrlSW = 26; ItiranHyouHide(); KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] ); ObjSetting( 26 ); }
		EnterSW = 0; EnterCnt = 0;
	}
	// 材料決定・戻る
	if ( EnterSW >= 209 && EnterSW <= 218 && EnterCnt >= KDB.KeyResponse ) {
		// 209..216 give material index 1..8 and enter mode 30. 217 restores CtrlSWSv (27 or 28)
		// and redraws the matching list. 218 returns to mode 29.
		if ( EnterSW <= 216 ) {
			short aln = ( short )( EnterSW - 208 );
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraser" );
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispPosSetTextOnly" , aln );
			CtrlSW = 30;
		}
		if ( EnterSW == 217 ) {
			CtrlSW = CtrlSWSv;
			GameObject.Find("Gui00T").guiText.text = "強化する";
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraser" );
			if ( CtrlSW == 27 ) { ItiranHyouReady( "11," + yListPos + "," + yListSnd , 0 ); }
			if ( CtrlSW == 28 ) { ItiranHyouReady( "12," + yListPos + "," + yListSnd , 0 ); }
		}
		if ( EnterSW == 218 ) {
			CtrlSW = 29;
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraserTextOnly" );
			ObjSetting( 29 );
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// 強化するはい・いいえ
	if ( EnterSW >= 221 && EnterSW <= 223 && EnterCnt >= KDB.KeyResponse ) {
		// ItemKyuka results 1..5 and 0 map to messages 22, 23, 26, 27, 28 and 24.
		if ( EnterSW == 221 ) {
			string krg4 = BukPcID[ BukPcIx ] + "," + BukSelItPs + "," + KykKomItID;
			GameObject.Find("Script_BukiHojo").SendMessage( "ItemKyuka" , krg4 );
			GameObject.Find("Cursor210").transform.position = new Vector3( 0f , 20f, 100f );
			GameObject.Find("Cursor210").layer = 0;
			CtrlSWSv = CtrlSW;
			if ( UDB.wkArea.wkAreaInt[0] == 1 ) { EnterSW = 998; ErrorSW = 22; }
			if ( UDB.wkArea.wkAreaInt[0] == 2 ) { EnterSW = 998; ErrorSW = 23; }
			if ( UDB.wkArea.wkAreaInt[0] == 3 ) { EnterSW = 998; ErrorSW = 26; }
			if ( UDB.wkArea.wkAreaInt[0] == 4 ) { EnterSW = 998; ErrorSW = 27; }
			if ( UDB.wkArea.wkAreaInt[0] == 5 ) { EnterSW = 998; ErrorSW = 28; }
			if ( UDB.wkArea.wkAreaInt[0] == 0 ) { EnterSW = 998; ErrorSW = 24; }
			BukiyaPTMemberStr();
			// For results 22 and 24 the held-item data, header and list (31 uses view 11, 32 uses
			// view 12) are rebuilt with flag 1, and 24 also calls CDB02SoubiGen. The return shows
			// the message on the next frame.
			if ( ErrorSW == 22 || ErrorSW == 24 ) {
				ItiranSendMsgKyoka( BukPcID[ BukPcIx ] + "," + BukSelItPs + ",1" );
				GameObject.Find("Script_BukiHojo").SendMessage( "ItemMidashiCreKyk" , krg4 );
				if ( CtrlSW == 31 ) { ItiranHyouReady( "11," + yListPos + "," + yListSnd , 1 ); }
				if ( CtrlSW == 32 ) { ItiranHyouReady( "12," + yListPos + "," + yListSnd , 1 ); }
				if ( ErrorSW == 24 ) { CDBSort.CDB02SoubiGen( BukPcID[ BukPcIx ] ); }
			}
			return;
		}
		// EnterSW 222 reruns SyukinHaibun and refreshes the texts. 223 hides the confirmation and
		// undoes the +4 offset.
		if ( EnterSW == 222 ) { CKansu.SyukinHaibun( 0 , BukPcID[ BukPcIx ] );
			BukiyaPTMemberStr(); ItiranSendMsgKyoka( BukPcID[ BukPcIx ] + "," + BukSelItPs + ",1" ); }
		if ( EnterSW == 223 ) { ObjVisible( CtrlSW ); CtrlSW = (short)(CtrlSW - 4); }
		EnterSW = 0; EnterCnt = 0;
	}
	// はい売られる所持品を決定
	if ( EnterSW >= 231 && EnterSW <= 242 && EnterCnt >= KDB.KeyResponse ) {
		// 231..240 choose slot 1..10. ItiranSendMsgSeisei codes 1 and 2 become messages 29 and 30
		// with an immediate return. Any other code opens mode 34 with list 13. BukSelItPs is set
		// before the checks, so it holds the slot on both paths.
		if ( EnterSW <= 240 ) {
			short aln = (short)(EnterSW - 230);
			string krg3 = BukPcID[ BukPcIx ] + "," + aln + ",0";
			short wSeisei = ItiranSendMsgSeisei( krg3 );
			Vector3 Cpos = GameObject.Find("Cursor290").transform.position;
			GameObject.Find("Cursor29w").transform.position = new Vector3( Cpos.x , Cpos.y , -110f );
			GameObject.Find("Cursor290").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
			CtrlSWSv = CtrlSW; BukSelItPs = aln;
			if ( wSeisei == 1 ) { EnterSW = 998; ErrorSW = 29; return; }
			if ( wSeisei == 2 ) { EnterSW = 998; ErrorSW = 30; return; }
			ObjVisible( 33 ); CtrlSW = 34;
			ItiranHyouReady( "13," + yListPos + "," + yListSnd , 0 );
		}
		if ( EnterSW == 241 ) {
			KDB.KDBItemSW++; if ( KDB.KDBItemSW > 2 ) { KDB.KDBItemSW = 0; }
			GameObject.Find("Script_BukiHojo").SendMessage( "SyojiDisplay" , BukPcID[ BukPcIx ] + ",1" );
		}
		if ( EnterSW == 242 ) { ObjVisible( 33 ); ObjSetting( -2 );
			ObjSetting( 25 ); CtrlSW = 25;
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// 生成する、ステータス確認は
	if ( EnterSW >= 251 && EnterSW <= 255 && EnterCnt >= KDB.KeyResponse ) {
		// The row is read as in step 111, with base 251, into BukSeiItID. CtrlSW + 3 turns 34 into
		// 37, and step 271 subtracts the 3.
		BukSeiItID = short.Parse( yListStr[ yListPos + EnterSW - 251 ] );
		GameObject.Find("Script_BukiHojo").SendMessage( "ItemMidashiCreSei" , BukSeiItID );
		CtrlSW = (short)(CtrlSW + 3);
		EnterSW = 0; EnterCnt = 0;
		ObjSetting( CtrlSW );
	}
	// 所持品リストへ・ステータスを見る・材料を見るへ
	if ( EnterSW >= 256 && EnterSW <= 258 && EnterCnt >= KDB.KeyResponse ) {
		// EnterSW 256 goes to mode 35. 257 uses the first comma field of HaveItem1 as the item ID
		// for the status view. 258 returns to mode 33.
		if ( EnterSW == 256 ) { ItiranHyouHide(); ObjSetting( -2 ); ObjSetting( 35 ); CtrlSWSv = CtrlSW; CtrlSW = 35; }
		if ( EnterSW == 257 ) { string[] stexp1 = CKansu.HaveItem1( BukPcID[ BukPcIx ] , BukSelItPs ).Split(","[0]);
			short kag = short.Parse( stexp1[ 0 ] );
			string krg4 = kag + "," + BukPcID[ BukPcIx ] + "," + BukSelItPs;
			GameObject.Find("ScriptItemStatus").SendMessage( "StatusItemSet" , krg4 );
			GameObject.Find("CameraItemStatus").camera.enabled = true;
			CtrlSWSv = CtrlSW; CtrlSW = 10; }
		if ( EnterSW == 258 ) { CtrlSW = 33; ItiranHyouHide(); KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] ); ObjSetting( 33 ); }
		EnterSW = 0; EnterCnt = 0;
	}
	// 材料決定・戻る
	if ( EnterSW >= 259 && EnterSW <= 268 && EnterCnt >= KDB.KeyResponse ) {
		// 259..266 give material index 1..8 and enter mode 36. 267 restores the saved mode and
		// list 13. 268 returns to mode 35.
		if ( EnterSW <= 266 ) {
			short aln = ( short )( EnterSW - 258 );
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraser" );
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispPosSetTextOnly" , aln );
			CtrlSW = 36;
		}
		if ( EnterSW == 267 ) {
			CtrlSW = CtrlSWSv;
			GameObject.Find("Gui00T").guiText.text = "生成する";
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraser" );
			ItiranHyouReady( 13 + "," + yListPos + "," + yListSnd , 0 );
		}
		if ( EnterSW == 268 ) {
			CtrlSW = 35;
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraserTextOnly" );
			ObjSetting( 35 );
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// 生成するはい・いいえ
	if ( EnterSW >= 269 && EnterSW <= 271 && EnterCnt >= KDB.KeyResponse ) {
		// IndexOf looks for the ID as a string in yListStr and gives -1 when it is not listed;
		// that index is sent as the fourth field with flag 0. Results 1, 2, 4 and 0 show messages
		// 32, 33, 36 and 35, while 3 opens the yes/no box as ErrorSW 34, whose yes resends with
		// flag 1.
		if ( EnterSW == 269 ) {
			short itmx = (short)System.Array.IndexOf( yListStr , "" + BukSeiItID );
			string krg4 = BukPcID[ BukPcIx ] + "," + BukSelItPs + "," + BukSeiItID + "," + itmx + ",0";
			GameObject.Find("Script_BukiHojo").SendMessage( "ItemSeisei" , krg4 );
			GameObject.Find("Cursor210").transform.position = new Vector3( 0f , 20f, 100f );
			GameObject.Find("Cursor210").layer = 0;
			CtrlSWSv = CtrlSW;
			if ( UDB.wkArea.wkAreaInt[0] == 1 ) { EnterSW = 998; ErrorSW = 32; }
			if ( UDB.wkArea.wkAreaInt[0] == 2 ) { EnterSW = 998; ErrorSW = 33; }
			if ( UDB.wkArea.wkAreaInt[0] == 3 ) { EnterSW = 995; ErrorSW = 34; }
			if ( UDB.wkArea.wkAreaInt[0] == 4 ) { EnterSW = 998; ErrorSW = 36; }
			if ( UDB.wkArea.wkAreaInt[0] == 0 ) { EnterSW = 998; ErrorSW = 35; }
			BukiyaPTMemberStr();
			ItiranSendMsgSeisei( BukPcID[ BukPcIx ] + "," + BukSelItPs + ",1" );
			return;
		}
		if ( EnterSW == 270 ) { CKansu.SyukinHaibun( 0 , BukPcID[ BukPcIx ] );
			BukiyaPTMemberStr(); ItiranSendMsgSeisei( BukPcID[ BukPcIx ] + "," + BukSelItPs + ",1" ); }
		if ( EnterSW == 271 ) { ObjVisible( CtrlSW ); CtrlSW = (short)(CtrlSW - 3); }
		EnterSW = 0; EnterCnt = 0;
	}
	// 鍛冶屋用防具
	if ( EnterSW >= 272 && EnterSW <= 280 && EnterCnt >= KDB.KeyResponse ) {
		// 272..279 give kind 1..8. ItiranSendMsgSozai gets "kind,0,0", list 14 is built and mode
		// 39 is entered. The weapon step 289 sends 1 in the middle field. The last field is 0 on
		// the first build and 1 on a refresh. 280 returns to mode 25.
		if ( EnterSW <= 279 ) {
			BukSziSybt = (short)(EnterSW - 271);
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraser" );
			ItiranSendMsgSozai( BukSziSybt + ",0,0" );
			ItiranHyouReady( "14," + yListPos + "," + yListSnd , 0 );
			CtrlSW = 39;
		}
		if ( EnterSW == 280 ) {
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraser" );
			ObjSetting( 25 ); CtrlSW = 25;
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// 鍛冶屋用防具追加決定
	if ( EnterSW >= 281 && EnterSW <= 285 && EnterCnt >= KDB.KeyResponse ) {
		// The absolute list row (yListPos + EnterSW - 281) is sent, not an item ID. This block
		// neither returns nor clears EnterSW, so the 998 block below shows the message in the same
		// frame. A result of 0 (message 40) rebuilds the list and texts before it is shown.
		Vector3 Cpos = GameObject.Find("Cursor580").transform.position;
		short aln = (short)(yListPos + EnterSW - 281);
		string krg4 = BukPcID[ BukPcIx ] + "," + aln;
		GameObject.Find("Script_BukiHojo").SendMessage( "ItemSozaiGouse" , krg4 );
		GameObject.Find("Cursor58w").transform.position = new Vector3( Cpos.x , Cpos.y , -130f );
		GameObject.Find("Cursor580").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
		GameObject.Find("Cursor580").layer = 0;
		CtrlSWSv = CtrlSW;
		if ( UDB.wkArea.wkAreaInt[0] == 1 ) { EnterSW = 998; ErrorSW = 37; }
		if ( UDB.wkArea.wkAreaInt[0] == 2 ) { EnterSW = 998; ErrorSW = 38; }
		if ( UDB.wkArea.wkAreaInt[0] == 3 ) { EnterSW = 998; ErrorSW = 39; }
		if ( UDB.wkArea.wkAreaInt[0] == 4 ) { EnterSW = 998; ErrorSW = 41; }
		if ( UDB.wkArea.wkAreaInt[0] == 0 ) { EnterSW = 998; ErrorSW = 40; }
		if ( ErrorSW == 40 ) {
			ItiranSendMsgSozai( BukSziSybt + ",0,1" );
			ItiranHyouReady( "14," + yListPos + "," + yListSnd , 1 );
			BukiyaPTMemberStr();
			KaimonoStrSet( 0 , 0 , BukPcID[ BukPcIx ] );
		}
	}
	// 鍛冶屋用防具オーダーに戻る
	if ( EnterSW >= 286 && EnterSW <= 288 && EnterCnt >= KDB.KeyResponse ) {
		// EnterSW 286 cycles the filter and rebuilds list 14. 287 reruns SyukinHaibun. 288 returns
		// to mode 38 by ObjSetting(38) and then ObjSetting(-2).
		if ( EnterSW == 286 ) {
			KDB.KDBItemSW++; if ( KDB.KDBItemSW >= 3 ) { KDB.KDBItemSW = 0; }
			ItiranSendMsgSozai( BukSziSybt + ",0,1" );
			ItiranHyouReady( "14," + yListPos + "," + yListSnd , 1 );
		}
		if ( EnterSW == 287 ) { CKansu.SyukinHaibun( 0 , BukPcID[ BukPcIx ] );
			BukiyaPTMemberStr(); KaimonoStrSet( 0 , 0 , BukPcID[ BukPcIx ] ); }
		if ( EnterSW == 288 ) { CtrlSW = 38; ItiranHyouHide(); KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] );
			ObjSetting( 38 ); ObjSetting( -2 );
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// 鍛冶屋用武器
	if ( EnterSW >= 289 && EnterSW <= 297 && EnterCnt >= KDB.KeyResponse ) {
		// This is the weapon version of steps 272..280: the middle field is 1, list 15 is used and
		// mode 41 is entered.
		if ( EnterSW <= 296 ) {
			BukSziSybt = (short)(EnterSW - 288);
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraser" );
			ItiranSendMsgSozai( BukSziSybt + ",1,0" );
			ItiranHyouReady( "15," + yListPos + "," + yListSnd , 0 );
			CtrlSW = 41;
		}
		if ( EnterSW == 297 ) {
			GameObject.Find("Script_Sozai").SendMessage( "SozaiDispEraser" );
			ObjSetting( 25 ); CtrlSW = 25;
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// 鍛冶屋用武器追加決定
	if ( EnterSW >= 298 && EnterSW <= 302 && EnterCnt >= KDB.KeyResponse ) {
		// This works like step 281 but sends ItemSozaiBukai, with messages 42..46. A result of 0
		// (message 46) refreshes list 15 in the same frame.
		Vector3 Cpos = GameObject.Find("Cursor580").transform.position;
		short aln = (short)(yListPos + EnterSW - 298);
		string krg4 = BukPcID[ BukPcIx ] + "," + aln;
		GameObject.Find("Script_BukiHojo").SendMessage( "ItemSozaiBukai" , krg4 );
		GameObject.Find("Cursor58w").transform.position = new Vector3( Cpos.x , Cpos.y , -130f );
		GameObject.Find("Cursor580").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
		GameObject.Find("Cursor580").layer = 0;
		CtrlSWSv = CtrlSW;
		if ( UDB.wkArea.wkAreaInt[0] == 1 ) { EnterSW = 998; ErrorSW = 42; }
		if ( UDB.wkArea.wkAreaInt[0] == 2 ) { EnterSW = 998; ErrorSW = 43; }
		if ( UDB.wkArea.wkAreaInt[0] == 3 ) { EnterSW = 998; ErrorSW = 44; }
		if ( UDB.wkArea.wkAreaInt[0] == 4 ) { EnterSW = 998; ErrorSW = 45; }
		if ( UDB.wkArea.wkAreaInt[0] == 0 ) { EnterSW = 998; ErrorSW = 46; }
		if ( ErrorSW == 46 ) {
			ItiranSendMsgSozai( BukSziSybt + ",1,1" );
			ItiranHyouReady( "15," + yListPos + "," + yListSnd , 1 );
			BukiyaPTMemberStr();
			KaimonoStrSet( 0 , 0 , BukPcID[ BukPcIx ] );
		}
	}
	// 鍛冶屋用武器オーダーに戻る
	if ( EnterSW >= 303 && EnterSW <= 305 && EnterCnt >= KDB.KeyResponse ) {
		// EnterSW 303..305 mirror 286..288 for weapons, with list 15 and mode 40.
		if ( EnterSW == 303 ) {
			KDB.KDBItemSW++; if ( KDB.KDBItemSW >= 3 ) { KDB.KDBItemSW = 0; }
			ItiranSendMsgSozai( BukSziSybt + ",1,1" );
			ItiranHyouReady( "15," + yListPos + "," + yListSnd , 1 );
		}
		if ( EnterSW == 304 ) { CKansu.SyukinHaibun( 0 , BukPcID[ BukPcIx ] );
			BukiyaPTMemberStr(); KaimonoStrSet( 0 , 0 , BukPcID[ BukPcIx ] ); }
		if ( EnterSW == 305 ) { CtrlSW = 40; ItiranHyouHide(); KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] );
			ObjSetting( 40 ); ObjSetting( -2 );
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// 行き先確認
	if ( EnterSW == 401 || EnterSW == 402 ) {
		// The member slide runs every frame with no count check. kgp 2 moves the three-line text
		// set for modes 21, 22, 26 and 33; every other mode uses the one-line set. Index [0] holds
		// home positions and [1] the moving copies.
		short kgp = 1;
		if ( CtrlSW == 11 || CtrlSW == 12 || CtrlSW == 39 || CtrlSW == 41 ) { kgp = 1; }
		if ( CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 26 || CtrlSW == 33 ) { kgp = 2; }
		// xMove is worked out once per slide as distance / KeyResponse. Example: xCnPos[0].x 0,
		// xBfPos[1].x -300 and KeyResponse 30 give 10 per frame, so the left text reaches 0 after
		// 30 frames.
		if ( xMove == 0 ){
			if ( kgp == 1 && EnterSW == 401 ) {
				xMove = ( xCnPos[0].x - xBfPos[1].x ) / KDB.KeyResponse; }
			if ( kgp == 1 && EnterSW == 402 ) {
				xMove = ( xAtPos[1].x - xCnPos[0].x ) / KDB.KeyResponse; }
			if ( kgp == 2 && EnterSW == 401 ) {
				xMove = ( xCnPosA[0].x - xBfPosA[1].x ) / KDB.KeyResponse; }
			if ( kgp == 2 && EnterSW == 402 ) {
				xMove = ( xAtPosA[1].x - xCnPosA[0].x ) / KDB.KeyResponse; }
		}
		if ( kgp == 1 ) {
			if ( EnterSW == 401 && xCnPos[0].x > xBfPos[1].x ) {
				xCnPos[1].x = xCnPos[1].x + xMove; xBfPos[1].x = xBfPos[1].x + xMove;
				GameObject.Find("GuiC00T").guiText.pixelOffset = xCnPos[ 1 ];
				GameObject.Find("I0bBf").guiText.pixelOffset = xBfPos[ 1 ];
			}
			if ( EnterSW == 402 && xCnPos[0].x < xAtPos[1].x ) {
				xCnPos[1].x = xCnPos[1].x - xMove; xAtPos[1].x = xAtPos[1].x - xMove;
				GameObject.Find("GuiC00T").guiText.pixelOffset = xCnPos[ 1 ];
				GameObject.Find("I0bAt").guiText.pixelOffset = xAtPos[ 1 ];
			}
		}
		if ( kgp == 2 ) {
			if ( EnterSW == 401 && xCnPosA[0].x > xBfPosA[1].x ) {
				xCnPosA[1].x = xCnPosA[1].x + xMove; xCnPosB[1].x = xCnPosB[1].x + xMove; xCnPosC[1].x = xCnPosC[1].x + xMove;
				xBfPosA[1].x = xBfPosA[1].x + xMove; xBfPosB[1].x = xBfPosB[1].x + xMove; xBfPosC[1].x = xBfPosC[1].x + xMove;
				GameObject.Find("GSeA01").guiText.pixelOffset = xCnPosA[ 1 ];
				GameObject.Find("GSeA02").guiText.pixelOffset = xCnPosB[ 1 ];
				GameObject.Find("GSeA03").guiText.pixelOffset = xCnPosC[ 1 ];
				GameObject.Find("GSeBf1").guiText.pixelOffset = xBfPosA[ 1 ];
				GameObject.Find("GSeBf2").guiText.pixelOffset = xBfPosB[ 1 ];
				GameObject.Find("GSeBf3").guiText.pixelOffset = xBfPosC[ 1 ];
			}
			if ( EnterSW == 402 && xCnPosA[0].x < xAtPosA[1].x ) {
				xCnPosA[1].x = xCnPosA[1].x - xMove; xCnPosB[1].x = xCnPosB[1].x - xMove; xCnPosC[1].x = xCnPosC[1].x - xMove;
				xAtPosA[1].x = xAtPosA[1].x - xMove; xAtPosB[1].x = xAtPosB[1].x - xMove; xAtPosC[1].x = xAtPosC[1].x - xMove;
				GameObject.Find("GSeA01").guiText.pixelOffset = xCnPosA[ 1 ];
				GameObject.Find("GSeA02").guiText.pixelOffset = xCnPosB[ 1 ];
				GameObject.Find("GSeA03").guiText.pixelOffset = xCnPosC[ 1 ];
				GameObject.Find("GSeAt1").guiText.pixelOffset = xAtPosA[ 1 ];
				GameObject.Find("GSeAt2").guiText.pixelOffset = xAtPosB[ 1 ];
				GameObject.Find("GSeAt3").guiText.pixelOffset = xAtPosC[ 1 ];
			}
		}
		// The slide ends once the moving side text reaches the centre home position. BukPcIx then
		// comes from field 3 (401) or field 4 (402) of BukiyaPartyMembers, the current screen is
		// rebuilt, and every text goes back to [0]. For kgp 2 the side texts are cleared. xMove is
		// zeroed so the next slide works it out again.
		short aka = 0;
		if ( kgp == 1 && EnterSW == 401 && xCnPos[0].x <= xBfPos[1].x ) { aka = 1; }
		if ( kgp == 1 && EnterSW == 402 && xCnPos[0].x >= xAtPos[1].x ) { aka = 1; }
		if ( kgp == 2 && EnterSW == 401 && xCnPosA[0].x <= xBfPosA[1].x ) { aka = 1; }
		if ( kgp == 2 && EnterSW == 402 && xCnPosA[0].x >= xAtPosA[1].x ) { aka = 1; }
		if ( aka == 1 ) {
			string[] getPTMembers = BukiyaPartyMembers().Split(","[0]);
			if ( EnterSW == 401 ) { BukPcIx = short.Parse( getPTMembers[ 3 ] ); }
			if ( EnterSW == 402 ) { BukPcIx = short.Parse( getPTMembers[ 4 ] ); }
			if ( CtrlSW >= 11 && CtrlSW <= 13 ) {
				ItiranSendMsgSyohin( BukBuyBunr , 1 );
				ItiranHyouReady( "5," + yListPos + "," + UDB.wkArea.wkAreaStr[0] , 0 );
			}
			if ( CtrlSW == 21 ) { ObjSetting( 21 ); }
			if ( CtrlSW == 22 ) { ObjSetting( 22 ); }
			if ( CtrlSW == 26 ) { ObjSetting( 26 ); }
			if ( CtrlSW == 33 ) { ObjSetting( 33 ); }
			if ( CtrlSW == 39 ) { ItiranHyouReady( "14," + yListPos + "," + yListSnd , 1 ); }
			if ( CtrlSW == 41 ) { ItiranHyouReady( "15," + yListPos + "," + yListSnd , 1 ); }
			if ( kgp == 1 ) {
				GameObject.Find("GuiC00T").guiText.pixelOffset = xCnPos[ 0 ];
				GameObject.Find("I0bBf").guiText.pixelOffset = xBfPos[ 0 ];
				GameObject.Find("I0bAt").guiText.pixelOffset = xAtPos[ 0 ];
				GameObject.Find("I0bBf").layer = 9; GameObject.Find("I0bAt").layer = 9;
				CPositionSet.KeyImageDepth( 10 );
			}
			if ( kgp == 2 ) {
				GameObject.Find("GSeA01").guiText.pixelOffset = xCnPosA[ 0 ];
				GameObject.Find("GSeA02").guiText.pixelOffset = xCnPosB[ 0 ];
				GameObject.Find("GSeA03").guiText.pixelOffset = xCnPosC[ 0 ];
				GameObject.Find("GSeBf1").guiText.pixelOffset = xBfPosA[ 0 ];
				GameObject.Find("GSeBf2").guiText.pixelOffset = xBfPosB[ 0 ];
				GameObject.Find("GSeBf3").guiText.pixelOffset = xBfPosC[ 0 ];
				GameObject.Find("GSeAt1").guiText.pixelOffset = xAtPosA[ 0 ];
				GameObject.Find("GSeAt2").guiText.pixelOffset = xAtPosB[ 0 ];
				GameObject.Find("GSeAt3").guiText.pixelOffset = xAtPosC[ 0 ];
				GameObject.Find("GSeBf1").guiText.text = "";
				GameObject.Find("GSeBf2").guiText.text = "";
				GameObject.Find("GSeBf3").guiText.text = "";
				GameObject.Find("GSeAt1").guiText.text = "";
				GameObject.Find("GSeAt2").guiText.text = "";
				GameObject.Find("GSeAt3").guiText.text = "";
				CPositionSet.KeyImageDepth( 10 );
			}
			GameObject.Find("ItiWaku9").layer = 10;
			GameObject.Find("ErrCamera").camera.enabled = false;
			xMove = 0;
			EnterSW = 0; EnterCnt = 0;
		}
	}
	// 所持金不足エラー・武器防具上限エラーなど
	if ( EnterSW == 991 ) {
		// ErrorSW 1 is set at once and a type 1 fade runs over the last 40 counts. At the end
		// ErrCamera turns on, HaikeiDisplay(2) runs and CtrlSWHk saves the mode. When the 999 step
		// later sees ErrorSW 1, it restores that mode and calls HaikeiDisplay(3).
		ErrorSW = 1;
		float color1_a = ( KDB.KeyResponse - EnterCnt )* 6.2f;
		if ( color1_a <= 0f ) {  color1_a = 0f; }
		if ( EnterCnt + 40 >= KDB.KeyResponse ) { CPositionSet.ObjFadeOut( 1 , color1_a );  }
		if ( EnterCnt >= KDB.KeyResponse ) {
			GameObject.Find("ErrCamera").camera.enabled = true;
			HaikeiDisplay( 2 );
			CtrlSWHk = CtrlSW;
			EnterSW = 0; EnterCnt = 0;
		}
	}
	// The yes/no box uses ErrCube1 and ErrCursor. GSeE01 is cleared first, so ErrorSW 4 shows one
	// line. 6, 7, 12 and 13 pair wkAreaStr[0] with a second line, and 34 uses wkAreaStr[6]. CtrlSW
	// 995 holds this mode until answer 996 or 997 arrives.
	if ( EnterSW == 995 && EnterCnt >= KDB.KeyResponse ) {
		GameObject.Find("ErrCamera").camera.enabled = true;
		GameObject.Find("ErrCube1").transform.position = new Vector3( 0f , 60f , 120f );
		GameObject.Find("ErrCursor").transform.position = new Vector3( 120f , -25f , 110f );
		GameObject.Find("GSeE01").guiText.text = "";
		if ( ErrorSW == 4 ) { GameObject.Find("ErrText").guiText.text = BMsg21;
		}
		if ( ErrorSW == 6 ) { GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[ 0 ];
			GameObject.Find("GSeE01").guiText.text = BMsg22;
		}
		if ( ErrorSW == 7 ) { GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[ 0 ];
			GameObject.Find("GSeE01").guiText.text = BMsg23;
		}
		if ( ErrorSW == 12 ) { GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[ 0 ];
			GameObject.Find("GSeE01").guiText.text = BMsg24;
		}
		if ( ErrorSW == 13 ) { GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[ 0 ];
			GameObject.Find("GSeE01").guiText.text = BMsg25;
		}
		if ( ErrorSW == 34 ) { GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[ 6 ];
			GameObject.Find("GSeE01").guiText.text = BMsg26;
		}
		CPositionSet.GUItextPositionSetTantai( GameObject.Find("GSeE01") , GSeE02p );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find("ErrText") , ErrTP1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find("ErrTextY") , ErrTPy );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find("ErrTextN") , ErrTPn );
		EnterSW = 0; EnterCnt = 0; CtrlSW = 995;
	}
	// 996 is yes and 997 is no. The box is moved off to y 2000 and the texts to -99. EnterCnt is
	// not reset in most branches, so an EnterSW of 999 set here passes the count check below and
	// closes in the same frame. 998 needs no count, so it also shows in the same frame. Each 997
	// branch maps ErrorSW to its group's result code so the 999 step restores the right screen.
	if ( EnterSW >= 996 && EnterSW <= 997 && EnterCnt >= KDB.KeyResponse ) {
		GameObject.Find("ErrCamera").camera.enabled = false;
		GameObject.Find("ErrCube1").transform.position = new Vector3( 0f , 2000f , 120f );
		GameObject.Find("ErrCursor").transform.position = new Vector3( 0f , 2000f , 110f );
		GameObject.Find("ErrText").guiText.pixelOffset = new Vector2( -99f , -99f );
		GameObject.Find("ErrTextY").guiText.pixelOffset = new Vector2( -99f , -99f );
		GameObject.Find("ErrTextN").guiText.pixelOffset = new Vector2( -99f , -99f );
		GameObject.Find("GSeE01").guiText.pixelOffset = new Vector2( -99f , -99f );
		if ( ErrorSW == 4 ) { //購入
			// Yes to a purchase resends ItemBuy with flag 1 and shows message 5.
			if ( EnterSW == 996 ) { string krg2 = BukPcID[ BukPcIx ] + "," + BukBuyItID + ",1";
				GameObject.Find("Script_BukiHojo").SendMessage( "ItemBuy" , krg2 );
				ErrorSW = 5; EnterSW = 998;
			}
			if ( EnterSW == 997 ) { ErrorSW = 2; EnterSW = 999;
			}
		}
		if ( ErrorSW == 6 || ErrorSW == 7 ) { //売却
			// The held item ID ecd at the slot is looked up before ItemSell removes it, and its
			// stock is checked.
			if ( EnterSW == 996 ) { string[] PTMemGuiDbStr = { "Gui01B" , "Gui02B" , "Gui03B" , "Gui04B" , "Gui05B" , "Gui06B" };
				string krg3 = BukPcID[ BukPcIx ]+ "," + BukSelItPs + ",1";
				short ecd = 0 , itexx3 = (short)CDB.CDB02SyojiItem.ID.Length;
				short wZaikoLen = (short)CDB.CDB10Zaiko.ItemID.Length;
				Vector3 Cpos = GameObject.Find("Cursor29w").transform.position;
				for ( short ii01 = 0 ; ii01 < itexx3 ; ii01++ ) {
					if ( BukPcID[ BukPcIx ] == CDB.CDB02SyojiItem.ID[ ii01 ] && BukSelItPs == CDB.CDB02SyojiItem.Pos[ ii01 ] ) {
						ecd = CDB.CDB02SyojiItem.ItemID[ ii01 ];
						break;
					}
				}
				// ErrorSW is reset to -10 on each pass. The first matching stock row gives -11
				// when Zai is at most 0, or 10 when it is 1 or more. With no match it ends at -10;
				// with an empty stock table it stays 6 or 7. Example: ItemID {5,9}, Zai {0,3} and
				// ecd 9 give -10 and then 10.
				for ( short ii02 = 0 ; ii02 < wZaikoLen ; ii02++ ) {
					ErrorSW = -10;
					if ( CDB.CDB10Zaiko.ItemID[ ii02 ] == ecd && CDB.CDB10Zaiko.Zai[ ii02 ] <= 0 ) {
						ErrorSW = -11;
						break;
					}
					if ( CDB.CDB10Zaiko.ItemID[ ii02 ] == ecd && CDB.CDB10Zaiko.Zai[ ii02 ] >= 1 ) {
						ErrorSW = 10;
						break;
					}
				}
				GameObject.Find("Script_BukiHojo").SendMessage( "ItemSell" , krg3 );
				GameObject.Find("Script_BukiHojo").SendMessage( "SyojiDisplay" , BukPcID[ BukPcIx ] + ",1" );
				BukiyaPTMemberStr();
				GameObject.Find("GuiC00T").guiText.text = GameObject.Find( PTMemGuiDbStr[ BukPcIx ] ).guiText.text;
				GameObject.Find("Cursor29w").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
				EnterSW = 998;
			}
			if ( EnterSW == 997 ) { ErrorSW = 8; EnterSW = 999;
			}
		}
		if ( ErrorSW == 12 || ErrorSW == 13 ) { //転用
			// Yes to a transfer resends ItemKnte with flag 1. Result 3 becomes message 14 and
			// returns, shown on the next frame since 998 needs no count. Otherwise the +3 turns 12
			// into 15 and 13 into 16.
			if ( EnterSW == 996 ) { string[] PTMemGuiDbStr = { "Gui01B" , "Gui02B" , "Gui03B" , "Gui04B" , "Gui05B" , "Gui06B" };
				string krg3 = BukPcID[ BukPcIx ] + "," + BukSelItPs + ",1";
				Vector3 Cpos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Script_BukiHojo").SendMessage( "ItemKnte" , krg3 );
				GameObject.Find("Script_BukiHojo").SendMessage( "SyojiDisplay" , BukPcID[ BukPcIx ] + ",1" );
				BukiyaPTMemberStr();
				GameObject.Find("GuiC00T").guiText.text = GameObject.Find( PTMemGuiDbStr[ BukPcIx ] ).guiText.text;
				GameObject.Find("Cursor29w").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
				if ( UDB.wkArea.wkAreaInt[0] == 3 ) { EnterSW = 998; ErrorSW = 14; EnterCnt = 0;
					return;
				} else {
					ErrorSW = (short)( ErrorSW + 3 ); EnterSW = 998; EnterCnt = 0;
				}
			}
			if ( EnterSW == 997 ) { ErrorSW = 11; EnterSW = 999;
			}
		}
		if ( ErrorSW == 34 ) { //生成
			// Yes to generation resends ItemSeisei with flag 1, rebuilds the list and shows result
			// 35.
			if ( EnterSW == 996 ) {
				short itmx = (short)System.Array.IndexOf( yListStr , "" + BukSeiItID );
				string krg4 = BukPcID[ BukPcIx ] + "," + BukSelItPs + "," + BukSeiItID + "," + itmx + ",1";
				GameObject.Find("Script_BukiHojo").SendMessage( "ItemSeisei" , krg4 );
				BukiyaPTMemberStr();
				ItiranSendMsgSeisei( BukPcID[ BukPcIx ] + "," + BukSelItPs + ",1" );
				ErrorSW = 35; EnterSW = 998;
			}
			if ( EnterSW == 997 ) { ErrorSW = 32; EnterSW = 999;
			}
		}
	}
	// The message box has no count check, so it shows as soon as EnterSW becomes 998. Several
	// codes share a text; for example 2, 14, 22, 32, 37 and 42 all use BMsg01. EnterSW is cleared,
	// and the box stays until step 999.
	if ( EnterSW == 998 ) { CPositionSet.KeyImageDepth( 28 );
		GameObject.Find("ErrCamera").camera.enabled = true;
		GameObject.Find("ErrCube").transform.position = new Vector3( 0f , 90f , 120f );
		GameObject.Find("ErrPoint").transform.position = new Vector3( 0f , 5f , 110f );
		if ( ErrorSW == 2 ) { GameObject.Find("ErrText").guiText.text = BMsg01;
		}
		if ( ErrorSW == 3 ) { GameObject.Find("ErrText").guiText.text = BMsg02;
		}
		if ( ErrorSW == 5 ) { GameObject.Find("ErrText").guiText.text = BMsg03;
		}
		if ( ErrorSW == 8 ) { GameObject.Find("ErrText").guiText.text = BMsg06;
		}
		if ( ErrorSW == 9 ) { GameObject.Find("ErrText").guiText.text = BMsg05;
		}
		if ( ErrorSW == 10 ) { GameObject.Find("ErrText").guiText.text = BMsg04;
		}
		// Codes -11 and -10 pick their own texts and are then rewritten to 10, so step 999 handles
		// them with the other sale results.
		if ( ErrorSW == -11 ) { GameObject.Find("ErrText").guiText.text = BMsgB4; ErrorSW = 10; }
		if ( ErrorSW == -10 ) { GameObject.Find("ErrText").guiText.text = BMsgA4; ErrorSW = 10; }
		if ( ErrorSW == 11 ) { GameObject.Find("ErrText").guiText.text = BMsg07;
		}
		if ( ErrorSW == 14 ) { GameObject.Find("ErrText").guiText.text = BMsg01;
		}
		if ( ErrorSW == 15 ) { GameObject.Find("ErrText").guiText.text = BMsg09;
		}
		if ( ErrorSW == 16 ) { GameObject.Find("ErrText").guiText.text = BMsg08;
		}
		if ( ErrorSW == 17 ) { GameObject.Find("ErrText").guiText.text = BMsg05;
		}
		if ( ErrorSW == 18 ) { GameObject.Find("ErrText").guiText.text = BMsg10;
		}
		if ( ErrorSW == 19 ) { GameObject.Find("ErrText").guiText.text = BMsg11;
		}
		if ( ErrorSW == 20 ) { GameObject.Find("ErrText").guiText.text = BMsg12;
		}
		if ( ErrorSW == 21 ) { GameObject.Find("ErrText").guiText.text = BMsg13;
		}
		if ( ErrorSW == 22 ) { GameObject.Find("ErrText").guiText.text = BMsg01;
		}
		if ( ErrorSW == 23 ) { GameObject.Find("ErrText").guiText.text = BMsg14;
		}
		if ( ErrorSW == 24 ) { GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[4];
		}
		if ( ErrorSW == 25 ) { GameObject.Find("ErrText").guiText.text = BMsg10;
		}
		if ( ErrorSW == 26 ) { GameObject.Find("ErrText").guiText.text = BMsg13;
		}
		if ( ErrorSW == 27 ) { GameObject.Find("ErrText").guiText.text = BMsg10;
		}
		if ( ErrorSW == 28 ) { GameObject.Find("ErrText").guiText.text = BMsg10;
		}
		if ( ErrorSW == 29 ) { GameObject.Find("ErrText").guiText.text = BMsg05;
		}
		if ( ErrorSW == 30 ) { GameObject.Find("ErrText").guiText.text = BMsg15;
		}
		if ( ErrorSW == 31 ) { GameObject.Find("ErrText").guiText.text = BMsg16;
		}
		if ( ErrorSW == 32 ) { GameObject.Find("ErrText").guiText.text = BMsg01;
		}
		if ( ErrorSW == 33 ) { GameObject.Find("ErrText").guiText.text = BMsg17;
		}
		if ( ErrorSW == 36 ) { GameObject.Find("ErrText").guiText.text = BMsg06;
		}
		if ( ErrorSW == 37 ) { GameObject.Find("ErrText").guiText.text = BMsg01;
		}
		if ( ErrorSW == 38 ) { GameObject.Find("ErrText").guiText.text = BMsg18;
		}
		if ( ErrorSW == 39 ) { GameObject.Find("ErrText").guiText.text = BMsg19;
		}
		if ( ErrorSW == 41 ) { GameObject.Find("ErrText").guiText.text = BMsg20;
		}
		if ( ErrorSW == 42 ) { GameObject.Find("ErrText").guiText.text = BMsg01;
		}
		if ( ErrorSW == 43 ) { GameObject.Find("ErrText").guiText.text = BMsg18;
		}
		if ( ErrorSW == 44 ) { GameObject.Find("ErrText").guiText.text = BMsg30;
		}
		if ( ErrorSW == 45 ) { GameObject.Find("ErrText").guiText.text = BMsg31;
		}
		if ( ErrorSW == 50 ) { GameObject.Find("ErrText").guiText.text = BMsg32;
		}
		// The single-line text is placed at ErrTP. Codes 35, 40 and 46 then replace it with a
		// wkAreaStr line plus a GSeE01 line, each at its own position.
		CPositionSet.GUItextPositionSetTantai( GameObject.Find("ErrText") , ErrTP );
		if ( ErrorSW == 35 || ErrorSW == 40 || ErrorSW == 46 ) {
			if ( ErrorSW == 35 ) {
				GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[ 6 ];
				GameObject.Find("GSeE01").guiText.text = BMsg27;
			}
			if ( ErrorSW == 40 ) {
				GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[ 3 ];
				GameObject.Find("GSeE01").guiText.text = BMsg28;
			}
			if ( ErrorSW == 46 ) {
				GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[ 3 ];
				GameObject.Find("GSeE01").guiText.text = BMsg29;
			}
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ErrText") , ErrTPs );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("GSeE01") , GSeE03p );
		}
		EnterSW = 0; EnterCnt = 0;
	}
	// Closing hides the box, resets lineSpacing and clears wSklTxt. The key-image depth follows
	// whichever camera is enabled. ErrorSW then picks the screen to return to.
	if ( EnterSW == 999 && EnterCnt >= KDB.KeyResponse ) {
		GameObject.Find("ErrCamera").camera.enabled = false;
		GameObject.Find("ErrCube").transform.position = new Vector3( 0f , 4000f , 120f );
		GameObject.Find("ErrPoint").transform.position = new Vector3( 0f , 4000f , 110f );
		GameObject.Find("ErrText").guiText.pixelOffset = new Vector2( -99f , -99f );
		GameObject.Find("GSeE01").guiText.pixelOffset = new Vector2( -99f , -99f );
		GameObject.Find("ErrText").guiText.lineSpacing = 1f;
		GameObject.Find("wSklTxt").guiText.text = string.Empty;
		if ( GameObject.Find("Camera").camera.enabled == true ) { CPositionSet.KeyImageDepth( 0 ); }
		if ( GameObject.Find("CameraSub").camera.enabled == true ) { CPositionSet.KeyImageDepth( 9 ); }
		if ( GameObject.Find("CameraSub1").camera.enabled == true ) { CPositionSet.KeyImageDepth( 11 ); }
		if ( ErrorSW == 1 ) { CtrlSW = CtrlSWHk;
			HaikeiDisplay( 3 ); }
		// Purchase results redraw the list for CtrlSWSv and return to CtrlSWSv - 3 (14 gives 11),
		// then call ManualSaveSort("1,2").
		if ( ErrorSW == 2 || ErrorSW == 3 || ErrorSW == 5 ) { ObjVisible( CtrlSWSv );
			BukiyaPTMemberStr(); ItiranSendMsgSyohin( BukBuyBunr , 1 );
			ItiranHyouReady( "5," + yListPos + "," + UDB.wkArea.wkAreaStr[0] , 1 );
			CtrlSW = (short)(CtrlSWSv - 3);
			CPositionSet.ManualSaveSort( "1,2" );
		}
		// Sale results swap the two cursors back.
		if ( ErrorSW == 8 || ErrorSW == 9 || ErrorSW == 10 ) {
			short eaf = 0;
			Vector3 Cpos = GameObject.Find("Cursor29w").transform.position;
			GameObject.Find("Cursor29w").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
			GameObject.Find("Cursor290").transform.position = new Vector3( Cpos.x , Cpos.y , -110f );
			// If the slot under the cursor now has empty text, the cursor moves to (145,-270). The
			// left column x -145 holds GSeB01..05 from y 130 down to -190, and the right column x
			// 145 holds GSeB06..10. Example: a cursor at (-145,50) with GSeB02 empty is moved.
			if ( Cpos.x == 145f && Cpos.y == -190f && GameObject.Find("GSeB10").guiText.text == string.Empty ) { eaf = 1; }
			if ( Cpos.x == 145f && Cpos.y == -110f && GameObject.Find("GSeB09").guiText.text == string.Empty ) { eaf = 1; }
			if ( Cpos.x == 145f && Cpos.y == -30f && GameObject.Find("GSeB08").guiText.text == string.Empty ) { eaf = 1; }
			if ( Cpos.x == 145f && Cpos.y == 50f && GameObject.Find("GSeB07").guiText.text == string.Empty ) { eaf = 1; }
			if ( Cpos.x == 145f && Cpos.y == 130f && GameObject.Find("GSeB06").guiText.text == string.Empty ) { eaf = 1; }
			if ( Cpos.x == -145f && Cpos.y == -190f && GameObject.Find("GSeB05").guiText.text == string.Empty ) { eaf = 1; }
			if ( Cpos.x == -145f && Cpos.y == -110f && GameObject.Find("GSeB04").guiText.text == string.Empty ) { eaf = 1; }
			if ( Cpos.x == -145f && Cpos.y == -30f && GameObject.Find("GSeB03").guiText.text == string.Empty ) { eaf = 1; }
			if ( Cpos.x == -145f && Cpos.y == 50f && GameObject.Find("GSeB02").guiText.text == string.Empty ) { eaf = 1; }
			if ( Cpos.x == -145f && Cpos.y == 130f && GameObject.Find("GSeB01").guiText.text == string.Empty ) { eaf = 1; }
			if ( eaf == 1 ) { GameObject.Find("Cursor290").transform.position = new Vector3( 145f, -270f , -110f ); }
			CtrlSW = CtrlSWSv;
			CPositionSet.ManualSaveSort( "1,2" );
		}
		// These results only restore Cursor29w and Cursor290 and return to the saved mode.
		if ( ErrorSW == 11 || ErrorSW == 14 || ErrorSW == 15 || ErrorSW == 16 ||
			ErrorSW == 17 || ErrorSW == 18 || ErrorSW == 19 || ErrorSW == 29 || ErrorSW == 30) {
			Vector3 Cpos = GameObject.Find("Cursor29w").transform.position;
			GameObject.Find("Cursor29w").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
			GameObject.Find("Cursor290").transform.position = new Vector3( Cpos.x , Cpos.y , -110f );
			CtrlSW = CtrlSWSv;
		}
		// These results restore Cursor58w and Cursor580 and the saved mode. For 40 and 46 the
		// wkAreaStr[3] text shown by step 998 is cleared and ManualSaveSort("1,6") runs.
		if ( ErrorSW == 20 || ErrorSW == 21 || ErrorSW == 25 || ErrorSW == 31 ||
			ErrorSW == 37 || ErrorSW == 38 || ErrorSW == 39 ||
			ErrorSW == 40 || ErrorSW == 41 || ErrorSW == 42 ||
			ErrorSW == 43 || ErrorSW == 44 || ErrorSW == 45 || ErrorSW == 46) {
			Vector3 Cpos = GameObject.Find("Cursor58w").transform.position;
			GameObject.Find("Cursor58w").transform.position = new Vector3( Cpos.x , Cpos.y , 100f );
			GameObject.Find("Cursor580").transform.position = new Vector3( Cpos.x , Cpos.y , -130f );
			GameObject.Find("Cursor580").layer = 10;
			CtrlSW = CtrlSWSv;
			if ( ErrorSW == 40 || ErrorSW == 46 ) { UDB.wkArea.wkAreaStr[ 3 ] = string.Empty;
				CPositionSet.ManualSaveSort( "1,6" );
			}
		}
		// && binds tighter than ||, so this covers 22..24 and 26..28. The PC's items are re-sorted
		// and saved with "2". Codes 23 and 26..28 return to mode 26; 22 and 24 keep the current
		// mode, and 24 clears wkAreaStr[4].
		if ( ErrorSW >= 22 && ErrorSW <= 24 || ErrorSW >= 26 && ErrorSW <= 28 ) {
			Vector3 Cpos = GameObject.Find("Cursor210").transform.position;
			GameObject.Find("Cursor210").transform.position = new Vector3( Cpos.x , Cpos.y , -150f );
			GameObject.Find("Cursor210").layer = 10;
			CDBSort.CDB02SortKojin( BukPcID[ BukPcIx ] );
			CPositionSet.ManualSaveSort( "2" );
			if ( ErrorSW == 23 ) { ObjVisible( CtrlSWSv );
				ItiranHyouHide();
				ObjSetting( 26 ); CtrlSW = 26; KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] );
			}
			if ( ErrorSW == 26 ) { ObjVisible( CtrlSWSv );
				ItiranHyouHide();
				ObjSetting( 26 ); CtrlSW = 26; KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] );
			}
			if ( ErrorSW == 27 ) { ObjVisible( CtrlSWSv );
				ItiranHyouHide();
				ObjSetting( 26 ); CtrlSW = 26; KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] );
			}
			if ( ErrorSW == 28 ) { ObjVisible( CtrlSWSv );
				ItiranHyouHide();
				ObjSetting( 26 ); CtrlSW = 26; KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] );
			}
			if ( ErrorSW == 24 ) { UDB.wkArea.wkAreaStr[ 4 ] = string.Empty;
			}
		}
		// Generation results re-sort and save. 32 goes to mode 37, while 33, 35 and 36 return to
		// mode 33.
		if ( ErrorSW == 32 || ErrorSW == 33 || ErrorSW == 35 || ErrorSW == 36 ) {
			Vector3 Cpos = GameObject.Find("Cursor210").transform.position;
			GameObject.Find("Cursor210").transform.position = new Vector3( Cpos.x , Cpos.y , -150f );
			GameObject.Find("Cursor210").layer = 10;
			CDBSort.CDB02SortKojin( BukPcID[ BukPcIx ] );
			CPositionSet.ManualSaveSort( "2" );
			if ( ErrorSW == 32 ) {
				CtrlSW = 37;
			}
			if ( ErrorSW == 33 ) { ObjVisible( CtrlSWSv );
				ItiranHyouHide();
				ObjSetting( 33 ); CtrlSW = 33; KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] );
			}
			if ( ErrorSW == 35 ) { ObjVisible( CtrlSWSv );
				ItiranHyouHide();
				ObjSetting( 33 ); CtrlSW = 33; KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] );
			}
			if ( ErrorSW == 36 ) { ObjVisible( CtrlSWSv );
				ItiranHyouHide();
				ObjSetting( 33 ); CtrlSW = 33; KaimonoStrSet( 1 , 0 , BukPcID[ BukPcIx ] );
			}
			// For 35 the status view opens for the new item. CtrlSW was just set to 33, so
			// CtrlSWSv becomes 33 and EnterSW 100 returns there.
			if ( ErrorSW == 35 ) { UDB.wkArea.wkAreaStr[ 6 ] = string.Empty;
				string krg2 = BukSeiItID + ",-1,0";
				GameObject.Find("ScriptItemStatus").SendMessage( "StatusItemSet" , krg2 );
				GameObject.Find("CameraItemStatus").camera.enabled = true;
				CtrlSWSv = CtrlSW; CtrlSW = 10;
			}
		}
		// Message 50 from the party step puts Cursor420 back at z -110 on layer 9 and returns to
		// mode 0.
		if ( ErrorSW == 50 ) {
			Vector3 Cpos = GameObject.Find("Cursor420").transform.position;
			GameObject.Find("Cursor420").transform.position = new Vector3( Cpos.x , Cpos.y , -110f );
			GameObject.Find("Cursor420").layer = 9;
			CtrlSW = 0;
		}
		// All three codes are cleared, so the next action starts with no pending error.
		EnterSW = 0; EnterCnt = 0;
		ErrorSW = 0;
	}
}
}
