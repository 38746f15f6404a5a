/*
 * Runs the workplace screen's immediate-mode GUI pass on every GUI event. The current sub-screen
 * number CtrlSW (and, on the class screen, CrSW) picks which cursor object is live. Invisible
 * buttons, on-screen key buttons, the externally set Inkey, list wheel and drag input, and
 * KeySetProc are all folded into one local code, BtnStyCD. Codes 1–4 and most uses of 6 move the
 * cursor by fixed world coordinates and return. Code 5 turns the cursor position into the code its
 * touch button would give. Selection codes snap the cursor to the chosen slot, play a sound
 * through SEPlayer and store the code in EnterSW, which other code acts on. A cursor sitting at
 * positive z (100) is parked; negative z (-100, -110, -130, -210) marks the placed one.
 */
using UnityEngine;

//***********************************
// 仕事場画面
//***********************************
public partial class CGuild : MonoBehaviour {
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event. GUI.Button reports true
	/// only on the event that completes the click, so BtnStyCD normally changes on one pass only.
	/// Within a pass, a later assignment to BtnStyCD overrides an earlier one.
	/// </summary>
	private void OnGUI () {

		// While help is shown, nothing is drawn and no input is read.
		if(KDB.HelpDispSW){
			return;
		}

		// 共通初期設定
		CPositionSet.KeyImgDisp(88);				// キー画像の表示場所を決定(タッチ時・通常)
		// The key-image display is reset with argument 88 before any key button below calls
		// KeyImgDisp with its own code.
		CPositionSet.HelpYudoTenmetu();				// テンメツの位置決定

		// ＧＵＩボタンフラグ
		short	BtnStyCD = 0;
		// BtnStyCD 0 means no input this pass. WAreaSW becomes 1 when a scrollable list screen is
		// up, which enables the scroll handling and suppresses the status and background buttons.
		// ButnSW becomes 1 on screens that offer those two buttons.
		short	WAreaSW  = 0;
		short	ButnSW   = 0;

		// カーソルの初期位置を取得します
		GameObject	Cursor;
		// On the map (CtrlSW 0), Cursor1 is live only while it is placed (z below 100). If it is
		// parked, the bottom item's Cursor3 is taken instead. For example, after moving down onto
		// the bottom item, Cursor1 sits at z 100 and Cursor3 at (0,-20,-100), so Cursor3 is used.
		Cursor = GameObject.Find("Cursor1");
		if(CtrlSW == 0){															// マップ時の初期位置
			if(Cursor.transform.position.z < 100.0f){								// 本番成否カーソル判定
				Cursor = GameObject.Find("Cursor1");
			}
		}
		if(CtrlSW == 0){															// マップ時の初期位置
			if(Cursor.transform.position.z >= 100.0f){								// 本番成否カーソル判定
				Cursor = GameObject.Find("Cursor3");
			}
		}
		if(CtrlSW == 2){															// 依頼時の初期位置
			Cursor = GameObject.Find("Cursor2");
		}
		if(CtrlSW == 3){															// 依頼時の初期位置
			Cursor = GameObject.Find("Cursor3");
		}
		// On the class screen, CrSW chooses among four cursors: 1 gives Cursor1, 0 gives Cursor2,
		// 4 gives Cursor4 and 6 gives Cursor6. Any other CrSW value leaves Cursor1.
		if(CtrlSW == 7 && CrSW == 1){												// クラス時の初期位置
			Cursor = GameObject.Find("Cursor1");
		}
		if(CtrlSW == 7 && CrSW == 0){												// クラス時の初期位置
			Cursor = GameObject.Find("Cursor2");
		}
		if(CtrlSW == 7 && CrSW == 4){												// クラス時の初期位置
			Cursor = GameObject.Find("Cursor4");
		}
		if(CtrlSW == 7 && CrSW == 6){												// クラス時の初期位置
			Cursor = GameObject.Find("Cursor6");
		}
		if(CtrlSW == 8){															// 入力時の初期位置
			Cursor = GameObject.Find("Cursor2");
		}
		// All dungeon-candidate list screens (10–14 and 16) share Cursor5.
		if(CtrlSW == 10){															// 依頼場所の初期位置
			Cursor = GameObject.Find("Cursor5");
		}
		if(CtrlSW == 11){															// 依頼場所の初期位置
			Cursor = GameObject.Find("Cursor5");
		}
		if(CtrlSW == 12){															// 依頼場所の初期位置
			Cursor = GameObject.Find("Cursor5");
		}
		if(CtrlSW == 13){															// 依頼場所の初期位置
			Cursor = GameObject.Find("Cursor5");
		}
		if(CtrlSW == 14){															// 依頼場所の初期位置
			Cursor = GameObject.Find("Cursor5");
		}
		if(CtrlSW == 16){															// 依頼場所の初期位置
			Cursor = GameObject.Find("Cursor5");
		}
		if(CtrlSW == 17){															// 入力時の初期位置
			Cursor = GameObject.Find("Cursor2");
		}
		// CtrlSW -999 is the quit confirmation, handled by its own block further down.
		if(CtrlSW == -999){															// クゥイット
			Cursor = GameObject.Find("QuitCursor");
		}
		
		// Vector3 is a struct, so CD is a copy. Edits to CD show on screen only after they are
		// written back to a transform.
		Vector3	CD = Cursor.transform.position;								// Ｚ座標に意味がある
		
		// カーソルの点滅位置を取得します
		if(ErrorSW == 0){
			// The blinking marker follows the live cursor, or the ErrPoint object while any error
			// is displayed.
			CPositionSet.Tenmetu(Cursor);
		}
		if(ErrorSW != 0){
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		
		// 背景名前入力枠の枠表示
		if(CtrlSW == 1 || CtrlSW == 15){
			// The name field is drawn before the EnterSW early return, so it stays on screen after
			// a choice is handed off. TextField allows up to 18 characters, but the text is
			// trimmed to 8 further down. The control name "wkName" lets the focus logic below find
			// the field.
			if(ErrorSW == 0){
				GUI.SetNextControlName("wkName");
				wkNameArea = 											// 登録名入力枠
				GUI.TextField(new Rect(Btn07Pos[4],Btn07Pos[5],Btn07Pos[6],Btn07Pos[7]),wkNameArea,18,NonSty);
			}
		}
		
		// クリック・タッチを取得します
		if(EnterSW >= 1)									// ３回Enterキーを押したときの対策
		{
			// A nonzero EnterSW means a selection has already been handed off. Every later event
			// only counts EnterCnt and returns, so repeated Enter presses cannot issue a second
			// selection until other code clears EnterSW.
			EnterCnt++;
			return;
		}
		// Key-image placement runs only while Pkey[4] is zero.
		if(KDB.KDB02CtrlBtn.Pkey[4] == 0.0f){
			CPositionSet.KeyImagePositionSetting();			// キー画像の表示場所と押された場合の画像の決定
		}
		// For error codes 1–13, a transparent full-screen button turns any click into 999, which
		// the last block handles by playing a sound and setting EnterSW to 999.
		if(ErrorSW >= 1 && ErrorSW <= 13){					// エラー表示時の全画面ボタン
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",NonSty)){
				BtnStyCD = 999;
			}
		}
		
		//ヘルプ位置
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4],KDB.KDB02CtrlBtn.Ukey[5],KDB.KDB02CtrlBtn.Ukey[6],KDB.KDB02CtrlBtn.Ukey[7]),"",NonSty)){
			// The seven on-screen key buttons yield codes 1–7. Below, these are treated as up,
			// down, left, right, decide, cancel and tab. Each button also updates the key image
			// with the same number.
			BtnStyCD = 1;
			CPositionSet.KeyImgDisp(1);
		}
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4],KDB.KDB02CtrlBtn.Skey[5],KDB.KDB02CtrlBtn.Skey[6],KDB.KDB02CtrlBtn.Skey[7]),"",NonSty)){
			BtnStyCD = 2;
			CPositionSet.KeyImgDisp(2);
		}
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4],KDB.KDB02CtrlBtn.Hkey[5],KDB.KDB02CtrlBtn.Hkey[6],KDB.KDB02CtrlBtn.Hkey[7]),"",NonSty)){
			BtnStyCD = 3;
			CPositionSet.KeyImgDisp(3);
		}
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4],KDB.KDB02CtrlBtn.Mkey[5],KDB.KDB02CtrlBtn.Mkey[6],KDB.KDB02CtrlBtn.Mkey[7]),"",NonSty)){
			BtnStyCD = 4;
			CPositionSet.KeyImgDisp(4);
		}
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4],KDB.KDB02CtrlBtn.Akey[5],KDB.KDB02CtrlBtn.Akey[6],KDB.KDB02CtrlBtn.Akey[7]),"",NonSty)){
			BtnStyCD = 5;
			CPositionSet.KeyImgDisp(5);
		}
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4],KDB.KDB02CtrlBtn.Bkey[5],KDB.KDB02CtrlBtn.Bkey[6],KDB.KDB02CtrlBtn.Bkey[7]),"",NonSty)){
			BtnStyCD = 6;
			CPositionSet.KeyImgDisp(6);
		}
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4],KDB.KDB02CtrlBtn.Rkey[5],KDB.KDB02CtrlBtn.Rkey[6],KDB.KDB02CtrlBtn.Rkey[7]),"",NonSty)){
			BtnStyCD = 7;
			CPositionSet.KeyImgDisp(7);
		}
		
		// "メニューです"ボタン
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4],KDB.KDB02CtrlBtn.Manu[5],KDB.KDB02CtrlBtn.Manu[6],KDB.KDB02CtrlBtn.Manu[7]),"",NonSty)){
			// Code 9 goes through the 7–10 menu block, which plays SE01 and stores 9 in EnterSW.
			BtnStyCD = 9;
			CPositionSet.KeyImgDisp(9);
		}
	
		// 押されたキーを確認
		if(ErrorSW == 0 && Inkey > 0){
			// Inkey is a key code set outside this method. Copying and then zeroing it makes each
			// key press act once. A key pressed while an error is shown becomes 999, which
			// dismisses the error just like the full-screen click.
			BtnStyCD = Inkey;
			Inkey = 0;
		}
		// In an error state the real key meaning is discarded, so no cursor movement can happen
		// behind the error display.
		if(ErrorSW >= 1 && Inkey > 0){								// エラー表示時のキー押し対策
			BtnStyCD = 999;
			Inkey = 0;
		}
		
		// キー操作確認
		if(CtrlSW == 0 && ErrorSW == 0){
			// The map screen's six menu buttons and the equipment-display touch area give codes
			// 11–16 and 73. ButnSW is set so the status and background buttons are also drawn
			// later.
			ButnSW = 1;
			if(GUI.Button(new Rect(Btn01Pos[4],Btn01Pos[5],Btn01Pos[6],Btn01Pos[7]),"",NonSty)){		// 「仕事をする」
				BtnStyCD = 11;
			}
			if(GUI.Button(new Rect(Btn02Pos[4],Btn02Pos[5],Btn02Pos[6],Btn02Pos[7]),"",NonSty)){		// 「依頼を受ける」
				BtnStyCD = 12;
			}
			if(GUI.Button(new Rect(Btn03Pos[4],Btn03Pos[5],Btn03Pos[6],Btn03Pos[7]),"",NonSty)){		// 「名前を決める」
				BtnStyCD = 13;
			}
			if(GUI.Button(new Rect(Btn04Pos[4],Btn04Pos[5],Btn04Pos[6],Btn04Pos[7]),"",NonSty)){		// 装備確認
				BtnStyCD = 73;
			}
			if(GUI.Button(new Rect(Btn05Pos[4],Btn05Pos[5],Btn05Pos[6],Btn05Pos[7]),"",NonSty)){		// 「クラスをかえる」
				BtnStyCD = 15;
			}
			if(GUI.Button(new Rect(Btn06Pos[4],Btn06Pos[5],Btn06Pos[6],Btn06Pos[7]),"",NonSty)){		// 「本番」
				BtnStyCD = 16;
			}
		
			// 装備表示 タッチボタン判定
			if(GUI.Button(new Rect(Btn04Pos1[4],Btn04Pos1[5],Btn04Pos1[6],Btn04Pos1[7]),"",NonSty)){
				BtnStyCD = 14;
			}
		}
		// Name entry serves two screens. CtrlSW 1 allows the background buttons and CtrlSW 15 does
		// not. Both share the decide and cancel buttons, and those codes are remapped for 15
		// further down.
		if(CtrlSW == 1 || CtrlSW == 15){
			if(ErrorSW == 0){
				if(CtrlSW == 1){
					ButnSW = 1;
				}
				if(CtrlSW == 15){
					ButnSW = 0;
				}
				// Naming the decide and cancel buttons lets keyboard focus be moved onto them with
				// GUI.FocusControl.
				GUI.SetNextControlName("wkKetei");
				if(GUI.Button(new Rect(Btn08Pos[4],Btn08Pos[5],Btn08Pos[6],Btn08Pos[7]),"",NonSty)){	// けってい
					BtnStyCD = 17;
				}
				GUI.SetNextControlName("wkCance");
				if(GUI.Button(new Rect(Btn09Pos[4],Btn09Pos[5],Btn09Pos[6],Btn09Pos[7]),"",NonSty)){	// キャンセル
					BtnStyCD = 18;
				}

				// While typing, Escape, Home, Menu or a cancel code 6 clears both name buffers and
				// moves focus and Cursor1 to the cancel slot (90,60). The pass then continues as
				// code 6, which sets EnterSW to 18 on screen 1 or 115 on screen 15.
				if(GUI.GetNameOfFocusedControl() == "wkName"){
					if(Event.current.keyCode == KeyCode.Escape || Event.current.keyCode == KeyCode.Home || Event.current.keyCode == KeyCode.Menu || BtnStyCD == 6){
						GUI.FocusControl("wkCance");
						GameObject.Find("Cursor1").transform.position = new Vector3(90.0f,60.0f,-100.0f);
						wkNameArea = string.Empty;
						wkNameArea1 = string.Empty;
						BtnStyCD = 6;
					}
				}

				// wkNameFocus 0 marks the first pass on this screen. The field is focused once and
				// Cursor1 is parked (z 100). The flag is then set so focus is not forced back on
				// every later event.
				if(wkNameFocus == 0){
					GUI.FocusControl("wkName");
					GameObject.Find("Cursor1").transform.position = new Vector3(-90.0f,60.0f,100.0f);
					wkNameArea1 = string.Empty;
					wkNameFocus = 1;
				}
				// PushEnter is cleared before EnterHanbetu may set it to 1. If Enter was detected,
				// focus and the cursor jump to the decide slot (-90,60,-100).
				PushEnter = 0;
				EnterHanbetu();											// 名前入力画面のエンターキー処理
				if(PushEnter == 1){
					GUI.FocusControl("wkKetei");
					GameObject.Find("Cursor1").transform.position = new Vector3(-90.0f,60.0f,-100.0f);
				}
				// Text longer than 8 characters is cut to its first 8. For example, "ABCDEFGHIJ"
				// becomes "ABCDEFGH".
				if(wkNameArea.Length > 8){								// 入力済み長さ取得
					wkNameArea = wkNameArea.Substring(0,8);				// 入力済み文字長さ調整
				}
				if(GUI.GetNameOfFocusedControl() == "wkName"){
					GameObject.Find("Cursor1").transform.position = new Vector3(-90.0f,60.0f,100.0f);
				}

				// On screen 15, decide and cancel become 114 and 115, so the handoff in EnterSW
				// tells this screen apart from screen 1's 17 and 18.
				if(CtrlSW == 15 && BtnStyCD == 17){						// けってい
					BtnStyCD = 114;
				}
				if(CtrlSW == 15 && BtnStyCD == 18){						// キャンセル
					BtnStyCD = 115;
				}
			}
		}
		// The workplace list has eleven buttons, codes 19–29. Their cursor slots form a 4×3 grid
		// at x -225/-75/75/225 and y 135/55/-25, with no slot at (75,-25). This hole is why the
		// movement code treats the x 75 column and the bottom row specially.
		if(CtrlSW == 2 && ErrorSW == 0){
			ButnSW = 1;
			if(GUI.Button(new Rect(Btn10Pos[4],Btn10Pos[5],Btn10Pos[6],Btn10Pos[7]),"",NonSty)){
				BtnStyCD = 19;
			}
			if(GUI.Button(new Rect(Btn11Pos[4],Btn11Pos[5],Btn11Pos[6],Btn11Pos[7]),"",NonSty)){
				BtnStyCD = 20;
			}
			if(GUI.Button(new Rect(Btn12Pos[4],Btn12Pos[5],Btn12Pos[6],Btn12Pos[7]),"",NonSty)){
				BtnStyCD = 21;
			}
			if(GUI.Button(new Rect(Btn13Pos[4],Btn13Pos[5],Btn13Pos[6],Btn13Pos[7]),"",NonSty)){
				BtnStyCD = 22;
			}
			if(GUI.Button(new Rect(Btn14Pos[4],Btn14Pos[5],Btn14Pos[6],Btn14Pos[7]),"",NonSty)){
				BtnStyCD = 23;
			}
			if(GUI.Button(new Rect(Btn15Pos[4],Btn15Pos[5],Btn15Pos[6],Btn15Pos[7]),"",NonSty)){
				BtnStyCD = 24;
			}
			if(GUI.Button(new Rect(Btn16Pos[4],Btn16Pos[5],Btn16Pos[6],Btn16Pos[7]),"",NonSty)){
				BtnStyCD = 25;
			}
			if(GUI.Button(new Rect(Btn17Pos[4],Btn17Pos[5],Btn17Pos[6],Btn17Pos[7]),"",NonSty)){
				BtnStyCD = 26;
			}
			if(GUI.Button(new Rect(Btn18Pos[4],Btn18Pos[5],Btn18Pos[6],Btn18Pos[7]),"",NonSty)){
				BtnStyCD = 27;
			}
			if(GUI.Button(new Rect(Btn19Pos[4],Btn19Pos[5],Btn19Pos[6],Btn19Pos[7]),"",NonSty)){
				BtnStyCD = 28;
			}
			if(GUI.Button(new Rect(Btn20Pos[4],Btn20Pos[5],Btn20Pos[6],Btn20Pos[7]),"",NonSty)){
				BtnStyCD = 29;
			}
		}
		// Three stacked items at y 135, 55 and -25 give codes 30–32.
		if(CtrlSW == 3 && ErrorSW == 0){
			ButnSW = 1;
			if(GUI.Button(new Rect(Btn21Pos[4],Btn21Pos[5],Btn21Pos[6],Btn21Pos[7]),"",NonSty)){		// 「依頼の話を聞く（できない）」
				BtnStyCD = 30;
			}
			if(GUI.Button(new Rect(Btn22Pos[4],Btn22Pos[5],Btn22Pos[6],Btn22Pos[7]),"",NonSty)){		// 「依頼のメモを見る」
				BtnStyCD = 31;
			}
			if(GUI.Button(new Rect(Btn23Pos[4],Btn23Pos[5],Btn23Pos[6],Btn23Pos[7]),"",NonSty)){		// 「依頼のメモを作る」
				BtnStyCD = 32;
			}
		}
		// Screens 4 and 5 draw the same four rectangles. Screen 4 yields 33–36 and screen 5 yields
		// 37–40, so the shared handler can tell them apart.
		if(CtrlSW == 4 && ErrorSW == 0){
			ButnSW = 1;
			if(GUI.Button(new Rect(Btn24Pos[4],Btn24Pos[5],Btn24Pos[6],Btn24Pos[7]),"",NonSty)){		// 「ほんば」
				BtnStyCD = 33;
			}
			if(GUI.Button(new Rect(Btn25Pos[4],Btn25Pos[5],Btn25Pos[6],Btn25Pos[7]),"",NonSty)){		// 「パーティー編成」
				BtnStyCD = 34;
			}
			if(GUI.Button(new Rect(Btn26Pos[4],Btn26Pos[5],Btn26Pos[6],Btn26Pos[7]),"",NonSty)){		// 「パーティー確認」
				BtnStyCD = 35;
			}
			if(GUI.Button(new Rect(Btn27Pos[4],Btn27Pos[5],Btn27Pos[6],Btn27Pos[7]),"",NonSty)){		// 「術式確認」
				BtnStyCD = 36;
			}
		}
		// Same layout as screen 4, offset by four codes.
		if(CtrlSW == 5 && ErrorSW == 0){
			ButnSW = 1;
			if(GUI.Button(new Rect(Btn24Pos[4],Btn24Pos[5],Btn24Pos[6],Btn24Pos[7]),"",NonSty)){		// 「ほんば」
				BtnStyCD = 37;
			}
			if(GUI.Button(new Rect(Btn25Pos[4],Btn25Pos[5],Btn25Pos[6],Btn25Pos[7]),"",NonSty)){		// 「パーティー編成」
				BtnStyCD = 38;
			}
			if(GUI.Button(new Rect(Btn26Pos[4],Btn26Pos[5],Btn26Pos[6],Btn26Pos[7]),"",NonSty)){		// 「パーティー確認」
				BtnStyCD = 39;
			}
			if(GUI.Button(new Rect(Btn27Pos[4],Btn27Pos[5],Btn27Pos[6],Btn27Pos[7]),"",NonSty)){		// 「術式確認」
				BtnStyCD = 40;
			}
		}
		// A 2×3 grid gives codes 141–145, and the bottom-right slot gives 44 (back).
		if(CtrlSW == 6 && ErrorSW == 0){
			ButnSW = 1;
			if(GUI.Button(new Rect(BAge1Pos[4],BAge1Pos[5],BAge1Pos[6],BAge1Pos[7]),"",NonSty)){		// 「空白」
				BtnStyCD = 141;
			}
			if(GUI.Button(new Rect(BAge2Pos[4],BAge2Pos[5],BAge2Pos[6],BAge2Pos[7]),"",NonSty)){		// 「空白」
				BtnStyCD = 142;
			}
			if(GUI.Button(new Rect(BAge3Pos[4],BAge3Pos[5],BAge3Pos[6],BAge3Pos[7]),"",NonSty)){		// 「空白」
				BtnStyCD = 143;
			}
			if(GUI.Button(new Rect(BAge4Pos[4],BAge4Pos[5],BAge4Pos[6],BAge4Pos[7]),"",NonSty)){		// 「空白」
				BtnStyCD = 144;
			}
			if(GUI.Button(new Rect(BAge5Pos[4],BAge5Pos[5],BAge5Pos[6],BAge5Pos[7]),"",NonSty)){		// 「空白」
				BtnStyCD = 145;
			}
			if(GUI.Button(new Rect(BAge6Pos[4],BAge6Pos[5],BAge6Pos[6],BAge6Pos[7]),"",NonSty)){		// 「もどる」
				BtnStyCD = 44;
			}
		}
		// The class screen has twelve class buttons (45–56), a weapon button (58) and a change
		// button (75). The 57 button is only drawn when the condition below holds.
		if(CtrlSW == 7 && ErrorSW == 0){
			if(GUI.Button(new Rect(Btn28Pos[4],Btn28Pos[5],Btn28Pos[6],Btn28Pos[7]),"",NonSty)){		// 剣侍
				BtnStyCD = 45;
			}
			if(GUI.Button(new Rect(Btn29Pos[4],Btn29Pos[5],Btn29Pos[6],Btn29Pos[7]),"",NonSty)){		// 槍手
				BtnStyCD = 46;
			}
			if(GUI.Button(new Rect(Btn30Pos[4],Btn30Pos[5],Btn30Pos[6],Btn30Pos[7]),"",NonSty)){		// 魔道師
				BtnStyCD = 47;
			}
			if(GUI.Button(new Rect(Btn31Pos[4],Btn31Pos[5],Btn31Pos[6],Btn31Pos[7]),"",NonSty)){		// 行者
				BtnStyCD = 48;
			}
			if(GUI.Button(new Rect(Btn32Pos[4],Btn32Pos[5],Btn32Pos[6],Btn32Pos[7]),"",NonSty)){		// 神聖魔
				BtnStyCD = 49;
			}
			if(GUI.Button(new Rect(Btn33Pos[4],Btn33Pos[5],Btn33Pos[6],Btn33Pos[7]),"",NonSty)){		// 舞士
				BtnStyCD = 50;
			}
			if(GUI.Button(new Rect(Btn34Pos[4],Btn34Pos[5],Btn34Pos[6],Btn34Pos[7]),"",NonSty)){		// 姫
				BtnStyCD = 51;
			}
			if(GUI.Button(new Rect(Btn35Pos[4],Btn35Pos[5],Btn35Pos[6],Btn35Pos[7]),"",NonSty)){		// 武侍
				BtnStyCD = 52;
			}
			if(GUI.Button(new Rect(Btn36Pos[4],Btn36Pos[5],Btn36Pos[6],Btn36Pos[7]),"",NonSty)){		// 歌姫
				BtnStyCD = 53;
			}
			if(GUI.Button(new Rect(Btn37Pos[4],Btn37Pos[5],Btn37Pos[6],Btn37Pos[7]),"",NonSty)){		// 異邦
				BtnStyCD = 54;
			}
			if(GUI.Button(new Rect(Btn38Pos[4],Btn38Pos[5],Btn38Pos[6],Btn38Pos[7]),"",NonSty)){		// 動物
				BtnStyCD = 55;
			}
			if(GUI.Button(new Rect(Btn39Pos[4],Btn39Pos[5],Btn39Pos[6],Btn39Pos[7]),"",NonSty)){		// 死者
				BtnStyCD = 56;
			}
			if(GUI.Button(new Rect(Btn41Pos[4],Btn41Pos[5],Btn41Pos[6],Btn41Pos[7]),"",NonSty)){		// 武器
				BtnStyCD = 58;
			}
			if(GUI.Button(new Rect(Btn56Pos[4],Btn56Pos[5],Btn56Pos[6],Btn56Pos[7]),"",NonSty)){		// 転職
				BtnStyCD = 75;
			}

			// 「武器じゃない」の存在判定
			ClassOK = 0;
			// ClassOK is the sum of ClassSW[0..29]. The 57 button appears only when wkNowBonus is
			// 0 and at least one entry adds to a positive total. With all thirty entries zero,
			// ClassOK is 0 and the button is not drawn.
			for(int I=0; I<30; I++){				// クラスマスター件数（３０件）
				ClassOK = ClassOK + ClassSW[I];				// クラス該当数
			}
			if(wkNowBonus == 0 && ClassOK > 0){							// 配置対象外判定
				if(GUI.Button(new Rect(Btn40Pos[4],Btn40Pos[5],Btn40Pos[6],Btn40Pos[7]),"",NonSty)){	// （武器じゃない）
					BtnStyCD = 57;
				}
			}
		}
		// && binds tighter than ||, so this reads as (8 and no error) or (17 and no error). Both
		// screens share fourteen buttons, codes 59–72.
		if(CtrlSW == 8 && ErrorSW == 0 || CtrlSW == 17 && ErrorSW == 0){
			if(GUI.Button(new Rect(Btn42Pos[4],Btn42Pos[5],Btn42Pos[6],Btn42Pos[7]),"",NonSty)){		// 剣
				BtnStyCD = 59;
			}
			if(GUI.Button(new Rect(Btn43Pos[4],Btn43Pos[5],Btn43Pos[6],Btn43Pos[7]),"",NonSty)){		// 槍
				BtnStyCD = 60;
			}
			if(GUI.Button(new Rect(Btn44Pos[4],Btn44Pos[5],Btn44Pos[6],Btn44Pos[7]),"",NonSty)){		// 杖
				BtnStyCD = 61;
			}
			if(GUI.Button(new Rect(Btn45Pos[4],Btn45Pos[5],Btn45Pos[6],Btn45Pos[7]),"",NonSty)){		// 書
				BtnStyCD = 62;
			}
			if(GUI.Button(new Rect(Btn46Pos[4],Btn46Pos[5],Btn46Pos[6],Btn46Pos[7]),"",NonSty)){		// 棒
				BtnStyCD = 63;
			}
			if(GUI.Button(new Rect(Btn47Pos[4],Btn47Pos[5],Btn47Pos[6],Btn47Pos[7]),"",NonSty)){		// 盾
				BtnStyCD = 64;
			}
			if(GUI.Button(new Rect(Btn48Pos[4],Btn48Pos[5],Btn48Pos[6],Btn48Pos[7]),"",NonSty)){		// 兜
				BtnStyCD = 65;
			}
			if(GUI.Button(new Rect(Btn49Pos[4],Btn49Pos[5],Btn49Pos[6],Btn49Pos[7]),"",NonSty)){		// 服
				BtnStyCD = 66;
			}
			if(GUI.Button(new Rect(Btn50Pos[4],Btn50Pos[5],Btn50Pos[6],Btn50Pos[7]),"",NonSty)){		// 小手
				BtnStyCD = 67;
			}
			if(GUI.Button(new Rect(Btn51Pos[4],Btn51Pos[5],Btn51Pos[6],Btn51Pos[7]),"",NonSty)){		// 袴
				BtnStyCD = 68;
			}
			if(GUI.Button(new Rect(Btn52Pos[4],Btn52Pos[5],Btn52Pos[6],Btn52Pos[7]),"",NonSty)){		// 飾り
				BtnStyCD = 69;
			}
			if(GUI.Button(new Rect(Btn53Pos[4],Btn53Pos[5],Btn53Pos[6],Btn53Pos[7]),"",NonSty)){		// 指輪
				BtnStyCD = 70;
			}
			if(GUI.Button(new Rect(Btn54Pos[4],Btn54Pos[5],Btn54Pos[6],Btn54Pos[7]),"",NonSty)){		// 楯
				BtnStyCD = 71;
			}
			if(GUI.Button(new Rect(Btn55Pos[4],Btn55Pos[5],Btn55Pos[6],Btn55Pos[7]),"",NonSty)){		// 足
				BtnStyCD = 72;
			}
		}
		// Screens 10, 11 and 13 show a six-row list. WAreaSW 1 turns on the scrolling code further
		// down and keeps the status and background buttons off.
		if(CtrlSW == 10 || CtrlSW == 11 || CtrlSW == 13){
			if(ErrorSW == 0){	// ダンジョン候補(条文)一覧
				WAreaSW = 1;
				// Row buttons are drawn for mouse input, or for touch when the list fits in six
				// rows. A longer list under touch is handled instead by the drag and tap code
				// below, so that dragging does not also press a row.
				if(mouseSW || !mouseSW && HnListLen <= 6){
					// InpWhlUpDw is filled elsewhere from the wheel. A value of at least 0.2
					// becomes up (1) and at most -0.2 becomes down (2), and both values are zeroed
					// so one notch moves one step.
					if(InpWhlUpDw >= 0.2f){			BtnStyCD = 1;	InpWhl = 0;	InpWhlUpDw = 0.0f;	}	// 上に１文字
					if(InpWhlUpDw <= -0.2f){		BtnStyCD = 2;	InpWhl = 0;	InpWhlUpDw = 0.0f;	}	// 下に１文字
					if(GUI.Button(new Rect(BLst01[4],BLst01[5],BLst01[6],BLst01[7]),"",NonSty)){		// ダンジョン
						BtnStyCD = 101;
					}
					if(GUI.Button(new Rect(BLst02[4],BLst02[5],BLst02[6],BLst02[7]),"",NonSty)){		// ダンジョン
						BtnStyCD = 102;
					}
					if(GUI.Button(new Rect(BLst03[4],BLst03[5],BLst03[6],BLst03[7]),"",NonSty)){		// ダンジョン
						BtnStyCD = 103;
					}
					if(GUI.Button(new Rect(BLst04[4],BLst04[5],BLst04[6],BLst04[7]),"",NonSty)){		// ダンジョン
						BtnStyCD = 104;
					}
					if(GUI.Button(new Rect(BLst05[4],BLst05[5],BLst05[6],BLst05[7]),"",NonSty)){		// ダンジョン
						BtnStyCD = 105;
					}
					if(GUI.Button(new Rect(BLst06[4],BLst06[5],BLst06[6],BLst06[7]),"",NonSty)){		// ダンジョン
						BtnStyCD = 106;
					}
				}
				// The cancel row is always clickable, even when the row buttons are not drawn.
				if(GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]),"",NonSty)){		// 取り消す
					BtnStyCD = 107;
				}
			}
		}
		// Same list as above, but rows give 108–113 and cancel gives 177, so the handler knows
		// which kind of list was used.
		if(CtrlSW == 12 || CtrlSW == 14 || CtrlSW == 16){
			if(ErrorSW == 0){	// ダンジョン候補(本番)一覧
				WAreaSW = 1;
				if(mouseSW || !mouseSW && HnListLen <= 6){
					if(InpWhlUpDw >= 0.2f){			BtnStyCD = 1;	InpWhl = 0;	InpWhlUpDw = 0.0f;	}	// 上に１文字
					if(InpWhlUpDw <= -0.2f){		BtnStyCD = 2;	InpWhl = 0;	InpWhlUpDw = 0.0f;	}	// 下に１文字
					if(GUI.Button(new Rect(BLst01[4],BLst01[5],BLst01[6],BLst01[7]),"",NonSty)){
						BtnStyCD = 108;
					}
					if(GUI.Button(new Rect(BLst02[4],BLst02[5],BLst02[6],BLst02[7]),"",NonSty)){
						BtnStyCD = 109;
					}
					if(GUI.Button(new Rect(BLst03[4],BLst03[5],BLst03[6],BLst03[7]),"",NonSty)){
						BtnStyCD = 110;
					}
					if(GUI.Button(new Rect(BLst04[4],BLst04[5],BLst04[6],BLst04[7]),"",NonSty)){
						BtnStyCD = 111;
					}
					if(GUI.Button(new Rect(BLst05[4],BLst05[5],BLst05[6],BLst05[7]),"",NonSty)){
						BtnStyCD = 112;
					}
					if(GUI.Button(new Rect(BLst06[4],BLst06[5],BLst06[6],BLst06[7]),"",NonSty)){
						BtnStyCD = 113;
					}
				}
				if(GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]),"",NonSty)){		// 取り消す
					// 177, not 114, is cancel here because 114 and 115 are already used by name
					// entry screen 15.
					BtnStyCD = 177;
				}
			}
		}
		
		// Ｑｕｉｔでのクリック
		if(CtrlSW == -999){
			// Once YES or NO is chosen, QuitEntSW stays nonzero. Later events only count
			// QuitEntCnt, the same guard EnterSW gives the other screens.
			if(KDB.QuitEntSW >= 1)									// エンターキー連射対策
			{
		 		KDB.QuitEntCnt++;
				return;
			}
			// The YES button sets 1 and the NO button sets 2. The cursor snap and sound for these
			// are applied below in the same pass.
			if(GUI.Button(new Rect(KDB.EndYs[4],KDB.EndYs[5],KDB.EndYs[6],KDB.EndYs[7]),"",NonSty)){	// ＹＥＳ
				KDB.QuitEntSW = 1;
			}
			if(GUI.Button(new Rect(KDB.EndNo[4],KDB.EndNo[5],KDB.EndNo[6],KDB.EndNo[7]),"",NonSty)){	// ＮＯ
				KDB.QuitEntSW = 2;
			}

			// Key codes move the quit cursor between x -120 (YES) and x 120 (NO). Left or right
			// (3/4) mirror x. Decide (5) chooses from x, so -120 gives 1 and 120 gives 2. Cancel
			// (6) always gives 2. For example, from -120 a right press makes x 120 and plays SE03.
			if(BtnStyCD != 0){
				float	wkX;				
				// カーソル初期位置取得
				wkX = GameObject.Find("QuitCursor").transform.position.x;
				// Negating x swaps the side. Because there are only two positions, left and right
				// do the same thing.
				if(BtnStyCD == 3 || BtnStyCD == 4){								// キー移動
					wkX = wkX * -1;
				}
				if(BtnStyCD == 3 || BtnStyCD == 4){								// キー移動
					GameObject.Find("SEPlayer").SendMessage("SE03Play");
				}

				// These compare the x read before any flip. Decide and cancel never flip it, so
				// the value is still the current side.
				if(BtnStyCD == 5 && wkX == -120.0f){								// 決定
					KDB.QuitEntSW = 1;
				}
				if(BtnStyCD == 5 && wkX == 120.0f){								// 決定
					KDB.QuitEntSW = 2;
				}
				if(BtnStyCD == 6 && wkX == -120.0f){								// キャンセル
					KDB.QuitEntSW = 2;
				}
				if(BtnStyCD == 6 && wkX == 120.0f){								// キャンセル
					KDB.QuitEntSW = 2;
				}
				GameObject.Find("QuitCursor").transform.position = new Vector3(wkX,-25.0f,-120.0f);
			}

			// A chosen answer snaps the cursor to its side. Cancel plays SE02 and other choices
			// play SE01. The block always returns, so none of the later screen logic runs on the
			// quit dialog.
			if(KDB.QuitEntSW == 1){											// ＹＥＳ選択
				GameObject.Find("QuitCursor").transform.position = new Vector3(-120.0f,-25.0f,-120.0f);
			}
			if(KDB.QuitEntSW == 2){											// ＮＯ選択
				GameObject.Find("QuitCursor").transform.position = new Vector3(120.0f,-25.0f,-120.0f);
			}
			// The sound plays only on the pass where QuitEntSW first becomes nonzero, because
			// later events return at the guard above.
			if(KDB.QuitEntSW >= 1 && BtnStyCD != 6){							// 決定音
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
			}
			if(KDB.QuitEntSW >= 1 && BtnStyCD == 6){							// キャンセル音
				GameObject.Find("SEPlayer").SendMessage("SE02Play");
			}
			return;
		}

		// リスト表示以外の、その他のボタンをチェック
		if(WAreaSW == 0){
			// The status button (code 10) is offered on button-enabled screens with no error, and
			// also during error 12. CEzyStDisp is sent on every such pass so the status buttons
			// are drawn.
			if(ErrorSW == 0 && ButnSW == 1 || ErrorSW == 12){
				if(GUI.Button(new Rect(EzySta[4],EzySta[5],EzySta[6],EzySta[7]),"",NonSty)){			// エザステータス
					BtnStyCD = 10;
				}
				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");	// ＧＵＩボタン描画
			}
			// The background button (991) has the same gating, except that error 12 does not
			// enable it.
			if(ErrorSW == 0 && ButnSW == 1 && GUI.Button(new Rect(HikPos[4],HikPos[5],HikPos[6],HikPos[7]),"",NonSty)){	// 背景ボタン
				BtnStyCD = 991;
			}

			// ワイヤーフレーム時は背景ボタン消去する
			if(KDB.WireFrameSW == 1){
				// In wireframe mode, a background press is cancelled here so it never reaches the
				// 991 handler.
				if(BtnStyCD == 991){
					BtnStyCD = 0;
				}
			}
		}

		// 背景ハイテキストの表示
		if(ButnSW == 1){
			// The label follows ButnSW. The wireframe check comes last, so it blanks the label
			// even where ButnSW is 1.
			GameObject.Find("HaikText").guiText.text = "背景表示／可";		// 背景ハイテキスト
		}
		if(ButnSW != 1){
			GameObject.Find("HaikText").guiText.text = string.Empty;
		}
		if(KDB.WireFrameSW == 1){
			GameObject.Find("HaikText").guiText.text = string.Empty;
		}

		// マウス・タッチの安全対策
		if(WAreaSW == 0 && InpWhlUpDw != 0.0f){
			// Outside list screens, any leftover wheel value is dropped so it cannot fire a step
			// when a list next opens.
			InpWhl = 0;
			InpWhlUpDw = 0.0f;
		}

		// 依頼一覧の表示領域に対する処理（マウスホイール・タッチ判定）
		if(WAreaSW == 1 && HnListLen > 6){

			// マウスホイール中ボタン・タッチの値を取得
			short	wkHnLstP;
			// Drag scrolling applies only when the list is longer than the six visible rows.
			// wkHnLstP keeps the starting position so a change can be detected. wkDwTch stays 0
			// unless a touch ended inside the area on this pass.
			short	wkHnHeg;
			float	wkDwTch;
			wkDwTch = 0.0f;
			wkHnLstP = HnListPos;
			// One row of scrolling needs a drag of one eighth of the screen height. For example,
			// an 800-pixel-high screen gives 100.
			wkHnHeg = (short)(Screen.height / 8);
			// The touch y is flipped to a top-left origin so it matches the GUI rectangles, and
			// only touches inside CllSLD count.
			if(!mouseSW && Input.touchCount > 0){							// タッチ
				Vector2	TCH;
				TCH = Input.GetTouch(0).position;							// タッチ
				TCH.y = Screen.height - TCH.y;								// タッチ位置を変換（タッチの左上が原点）
				if(CllSLD[4] <= TCH.x && CllSLD[4]+CllSLD[6] >= TCH.x && CllSLD[5] <= TCH.y && CllSLD[5]+CllSLD[7] >= TCH.y){			// タッチ範囲
					if(Input.touchCount > 0){
						// A new touch resets start and end to the same point and clears yMoveSw.
						// Moving updates the end. Lifting clears both and records the lift y in
						// wkDwTch as a possible tap.
						if(Input.GetTouch(0).phase == TouchPhase.Began){												// 指が画面に触れた
							ySyuten = TCH.y;
							ySiten = TCH.y;
							yMoveSw = 0;
						}
					}
					if(Input.touchCount > 0){
						if(Input.GetTouch(0).phase == TouchPhase.Moved){												// 指が画面上で動いた
							ySyuten = TCH.y;
						}
					}
					if(Input.touchCount > 0){
						if(Input.GetTouch(0).phase == TouchPhase.Ended){												// 指が画面から離れた
							ySyuten = 0.0f;
							ySiten = 0.0f;
							wkDwTch = TCH.y;
						}
					}
				}
			}
			// With a mouse, the press sets the drag start and holding the button updates the end,
			// in the same flipped coordinates.
			if(mouseSW){													// マウスホイール中ボタン
				Vector2	MSP;
				MSP = Input.mousePosition;
				MSP.y = Screen.height - MSP.y;								// マウス位置を変換（上下反転）
				if(Input.GetMouseButtonDown(0)){
					ySiten  = MSP.y;
				}
				if(Input.GetMouseButton(0)){
					ySyuten = MSP.y;
				}
			}
			
			// 依頼一覧を１行動かすかどうか
			if(ySiten > ySyuten){
				// A start below the end in top-left coordinates means an upward drag, which moves
				// the list forward one row. The start is advanced by one row height so a long drag
				// keeps stepping across events. For example, with a step of 100, start 500 and end
				// 370: 130 > 100, so the position rises by 1 and the start becomes 400. The
				// remaining 30 gives no further step.
				yMoveByo = ySiten - ySyuten;
				if(yMoveByo > wkHnHeg){
					HnListPos++;
					ySiten = ySiten - wkHnHeg;
					yMoveSw = 1;
				}
			}
			// A downward drag mirrors this, moving the list back one row per row height. yMoveSw 1
			// marks that scrolling happened, so the tap check below is skipped.
			if(ySiten < ySyuten){
				yMoveByo = ySyuten - ySiten;
				if(yMoveByo > wkHnHeg){
					HnListPos--;
					ySiten = ySiten + wkHnHeg;
					yMoveSw = 1;
				}
			}
			
			// 依頼一覧を再描画する
			if(HnListPos != wkHnLstP){
				
				// 安全対策
				if(HnListPos < 0){
					// The position is clamped to 0..HnListLen-6 so all six rows stay filled. For
					// example, HnListLen 10 allows positions 0 to 4.
					HnListPos = 0;
				}
				// HnListLen is above 6 here, so the upper bound is at least 1.
				if(HnListPos > HnListLen - 6){
					HnListPos = (short)(HnListLen - 6);
				}

				// 依頼一覧を再描画
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","1," + HnListPos + "," + HnListSnd);
				// The list is rebuilt by sending "1,<position>,<HnListSnd>" to ItiranCreate.
				// Screen 16 also recolours the rows for the new position.
				if(CtrlSW == 16){
					// 本番（条文）
					ItiranHyouColorCng(HnListPos);
				}
			}

			// 依頼一覧の条文をタッチしたかどうか
			if(!mouseSW){													// タッチ
				// A touch that ended without a button code and without scrolling is matched
				// against the six row rectangles by y only. The matching row number becomes
				// 101–106 on screens 10, 11 and 13, or 108–113 on 12, 14 and 16. For example, a
				// lift inside row 3 on screen 12 gives 110.
				if(BtnStyCD == 0 && yMoveSw == 0){							// キー操作時 + 行移動時は対象外
					short	wkDunCD = 0;
					if(BLst01[5] <= wkDwTch && BLst01[5]+BLst01[7] >= wkDwTch){	wkDunCD = 1; }			// ダンジョン選択カーソル
					if(BLst02[5] <= wkDwTch && BLst02[5]+BLst02[7] >= wkDwTch){	wkDunCD = 2; }			// ダンジョン選択カーソル
					if(BLst03[5] <= wkDwTch && BLst03[5]+BLst03[7] >= wkDwTch){	wkDunCD = 3; }			// ダンジョン選択カーソル
					if(BLst04[5] <= wkDwTch && BLst04[5]+BLst04[7] >= wkDwTch){	wkDunCD = 4; }			// ダンジョン選択カーソル
					if(BLst05[5] <= wkDwTch && BLst05[5]+BLst05[7] >= wkDwTch){	wkDunCD = 5; }			// ダンジョン選択カーソル
					if(BLst06[5] <= wkDwTch && BLst06[5]+BLst06[7] >= wkDwTch){	wkDunCD = 6; }			// ダンジョン選択カーソル
					// Each row check overwrites the last, so overlapping rectangles resolve to the
					// lower row.
					if(CtrlSW == 10 && wkDunCD >= 1){	BtnStyCD = (short)(wkDunCD + 100);	}					// カレントカーソル
					if(CtrlSW == 11 && wkDunCD >= 1){	BtnStyCD = (short)(wkDunCD + 100);	}					// カレントカーソル
					if(CtrlSW == 13 && wkDunCD >= 1){	BtnStyCD = (short)(wkDunCD + 100);	}					// カレントカーソル
					// Adding 107 lines row 1 up with 108, matching the row buttons on these
					// screens.
					if(CtrlSW == 12 && wkDunCD >= 1){	BtnStyCD = (short)(wkDunCD + 107);	}					// カレントカーソル
					if(CtrlSW == 14 && wkDunCD >= 1){	BtnStyCD = (short)(wkDunCD + 107);	}					// カレントカーソル
					if(CtrlSW == 16 && wkDunCD >= 1){	BtnStyCD = (short)(wkDunCD + 107);	}					// カレントカーソル
				}
			}
		}

		// エンターキーをチェック
		if(KeySetProc() == 8){
			// KeySetProc is consulted after every other input. A result of 8 overrides any code
			// set earlier in the pass, and it then goes to the 7–10 block, which changes control
			// positions.
			BtnStyCD = 8;
		}

		// リターンしてもいいかどうか（この処理の結果、フラグが立った場合はリターンできます）
		if(BtnStyCD == 0){
			// Nothing was pressed, so the selection and movement code below is skipped.
			return;
		}

		// 上ボタンの移動
		if(BtnStyCD == 1){
			
			// カーソル移動
			if(CtrlSW == 0){
				// The map grid has x -90 and 90, rows at y 220, 140 and 60, and a bottom item at y
				// -20 drawn by Cursor3. Both cursors are parked first and exactly one is placed
				// again. Moving up adds 80. Going past 220 wraps to the bottom item and saves the
				// column in CsrSv. Coming up from the bottom item lands at y 60 in the saved
				// column.
				GameObject.Find("Cursor1").transform.position = new Vector3(-90.0f,-20.0f,100.0f);
				GameObject.Find("Cursor3").transform.position = new Vector3(0.0f,-20.0f,100.0f);	

				// For example, at (90,220) up gives 300, which is over 220, so CsrSv becomes 90
				// and Cursor3 is placed. At Cursor3 (y -20), up gives 60 and Cursor1 goes to
				// (CsrSv,60).
				CD.y = CD.y + 80.0f;
				if(CD.y > 220.0f){
					CsrSv = CD.x;
				}
				if(CD.y > 220.0f){
					GameObject.Find("Cursor3").transform.position = new Vector3(0.0f,-20.0f,-100.0f);
				}
				if(CD.y <= 220.0f){
					GameObject.Find("Cursor1").transform.position = new Vector3(CsrSv,CD.y,-100.0f);
				}
			}
			// On the class screen, the two class columns (x -215 and -65) step by 80 through y
			// 145..-255 on the live cursor. Right-side cursors do not step; instead they swap
			// among Cursor4 (x 65), Cursor1 (x 205) and Cursor6 (x 150). The new live cursor gets
			// layer 9, and CrSW is updated to match.
			if(CtrlSW == 7){
				if(CD.x <= -65.0f){
					CD.y = CD.y + 80.0f;
					// Stepping past the top row wraps to the bottom. For example, 145+80=225 is
					// over 145, so the cursor goes to -255 with CrSW 0.
					if(CD.y > 145.0f){
						CD.y = -255.0f;
						CrSW =0;
					}
					Cursor.transform.position = CD;
				}
				// From the weapon slot or the x 205 slot, up goes to Cursor6 at (150,65). From
				// Cursor6, up goes to Cursor1 at (205,145). Down repeats the same swaps.
				if(CD.x == 65.0f){
					GameObject.Find("Cursor4").transform.position = new Vector3(205.0f,145.0f,100.0f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150.0f,65.0f,-130.0f);
					GameObject.Find("Cursor4").layer = 0;
					GameObject.Find("Cursor6").layer = 9;
					CrSW = 6;
				}
				if(CD.x == 205.0f){
					GameObject.Find("Cursor1").transform.position = new Vector3(-215.0f,145.0f,100.0f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150.0f,65.0f,-130.0f);
					GameObject.Find("Cursor1").layer = 0;
					GameObject.Find("Cursor6").layer = 9;
					CrSW = 6;
				}
				if(CD.x == 150.0f){
					GameObject.Find("Cursor6").transform.position = new Vector3(150.0f,65.0f,100.0f);
					GameObject.Find("Cursor1").transform.position = new Vector3(205.0f,145.0f,-130.0f);
					GameObject.Find("Cursor6").layer = 0;
					GameObject.Find("Cursor1").layer = 9;
					CrSW = 1;
				}
			}

			// 登録名以外
			if(CtrlSW >= 2 && CtrlSW <= 6 || CtrlSW == 8 || CtrlSW == 17){

				// カーソル移動
				CD.y = CD.y + 80.0f;
				if(CtrlSW == 3 && CD.y > 135.0f){				// 依頼のメモを作る
					CD.y = -25.0f;
				}
				if(CtrlSW == 4 && CD.y > 140.0f){				// パーティー確認
					CD.y = 60.0f;
				}
				if(CtrlSW == 5 && CD.y > 140.0f){				// パーティー確認
					CD.y = 60.0f;
				}
				if(CtrlSW == 6 && CD.y > 140.0f){				// 術式確認
					CD.y = -20.0f;
				}
				if(CtrlSW == 8 && CD.y > 65.0f){				// 入力画面
					CD.y = -255.0f;
				}
				if(CtrlSW == 17 && CD.y > 65.0f){				// 入力画面
					CD.y = -255.0f;
				}
				// On screen 2 the x 75 column has only rows 135 and 55, because (75,-25) has no
				// slot. It therefore wraps to 55, while the other columns wrap to -25.
				if(CtrlSW == 2 && CD.x != 75.0f && CD.y > 135.0f){		// 仕事場の依頼を受ける
					CD.y = -25.0f;
				}
				if(CtrlSW == 2 && CD.x == 75.0f && CD.y > 135.0f){		// 仕事場の依頼を受ける
					CD.y = 55.0f;
				}
				// The x 190 column of screens 8 and 17 has no slot at y -175. Moving up from -255
				// lands there, so it is pushed on to -95.
				if(CtrlSW == 8 && CD.x == 190.0f && CD.y == -175.0f){	// 入力画面
					CD.y = -95.0f;
				}
				if(CtrlSW == 17 && CD.x == 190.0f && CD.y == -175.0f){	// 入力画面
					CD.y = -95.0f;
				}
				Cursor.transform.position = CD;

			}
			
			// ダンジョン候補メッセージ一覧
			if(CtrlSW >= 10 && CtrlSW <= 14 || CtrlSW == 16){
				
				// カーソル移動
				if(CD.y == 232.0f){		// 上端
					// List rows sit at y 232, 152, 72, -8, -88 and -168, with cancel at -267. Up
					// from the top row scrolls the list back one entry, or wraps to cancel when
					// already at position 0. The cursor stays on the top row while scrolling.
					if(HnListPos == 0){
						CD.y = -267.0f;
					}else{
						CD.y = 232.0f;
						HnListPos = (short)(HnListPos - 1);
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","1," + HnListPos + "," + HnListSnd);
						if(CtrlSW == 16){
							// 本番（条文）
							ItiranHyouColorCng(HnListPos);
						}
					}
				}else if(CD.y == -267.0f){		// 下端
					// Up from cancel shows the last page (HnListLen-6, floored at 0) and puts the
					// cursor on the bottom row. This is needed because cancel is 99 below the last
					// row, not 80.
					HnListPos = (short)(HnListLen - 6);
					if(HnListPos < 0){
						HnListPos = 0;
					}
					CD.y = -168.0f;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","1," + HnListPos + "," + HnListSnd);
					if(CtrlSW == 16){
						// 本番（条文）
						ItiranHyouColorCng(HnListPos);
					}
				}else{
					CD.y = CD.y + 80.0f;
				}
				Cursor.transform.position = CD;

				// キーカーソル
				Vector3	CD2;
				// After moving, a placed Cursor5 that sits on a row whose label is empty is pushed
				// upward. The checks run bottom to top, so one pass can skip several empty rows.
				CD2 = GameObject.Find("Cursor5").transform.position;
				if(CD2.z < 0.0f){
					// For example, at -168 with both I061a and I051a empty, the cursor goes -168
					// to -88 to -8.
					if(CD2.y == -168.0f && GameObject.Find("I061a").guiText.text == string.Empty){
						CD2.y = -88.0f;
					}
					if(CD2.y == -88.0f && GameObject.Find("I051a").guiText.text == string.Empty){
						CD2.y = -8.0f;
					}
					if(CD2.y == -8.0f && GameObject.Find("I041a").guiText.text == string.Empty){
						CD2.y = 72.0f;
					}
					if(CD2.y == 72.0f && GameObject.Find("I031a").guiText.text == string.Empty){
						CD2.y = 152.0f;
					}
					if(CD2.y == 152.0f && GameObject.Find("I021a").guiText.text == string.Empty){
						CD2.y = 232.0f;
					}
					GameObject.Find("Cursor5").transform.position = CD2;
				}

			}
			// Every movement plays SE03 and returns, so movement never reaches the selection
			// handlers below.
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}

		// 下ボタンの移動
		if(BtnStyCD == 2){
			
			// カーソル移動
			if(CtrlSW == 0){
				// Down subtracts 80 on the map. CsrSv is saved only while the result stays above
				// -20. Landing exactly on -20 selects the bottom item. Going below -20 wraps to
				// row 220 in the saved column.
				GameObject.Find("Cursor1").transform.position = new Vector3(-90.0f,-20.0f,100.0f);
				GameObject.Find("Cursor3").transform.position = new Vector3(0.0f,-20.0f,100.0f);	

				// For example, from (-90,140) down gives 60, which is above -20, so CsrSv becomes
				// -90. From the bottom item (y -20), down gives -100, which wraps to 220, and
				// Cursor1 goes to (CsrSv,220).
				CD.y = CD.y - 80.0f;
				if(CD.y > -20.0f){
					CsrSv = CD.x;
				}
				if(CD.y < -20.0f){
					CD.y = 220.0f;
				}
				if(CD.y != -20.0f){
					GameObject.Find("Cursor1").transform.position = new Vector3(CsrSv,CD.y,-100.0f);
				}
				if(CD.y == -20.0f){
					GameObject.Find("Cursor3").transform.position = new Vector3(0.0f,-20.0f,-100.0f);
				}
			}
			// Class columns step down by 80 and wrap past the bottom row. The right-side cursors
			// swap exactly as in the up case.
			if(CtrlSW == 7){
				if(CD.x <= -65.0f){
					CD.y = CD.y - 80.0f;
					// For example, -255-80=-335 is below -255, so the cursor wraps to 145 with
					// CrSW 0.
					if(CD.y < -255.0f){
						CD.y = 145.0f;
						CrSW =0;
					}
					Cursor.transform.position = CD;
				}
				if(CD.x == 65.0f){
					GameObject.Find("Cursor4").transform.position = new Vector3(205.0f,145.0f,100.0f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150.0f,65.0f,-130.0f);
					GameObject.Find("Cursor4").layer = 0;
					GameObject.Find("Cursor6").layer = 9;
					CrSW = 6;
				}
				if(CD.x == 205.0f){
					GameObject.Find("Cursor1").transform.position = new Vector3(-215.0f,145.0f,100.0f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150.0f,65.0f,-130.0f);
					GameObject.Find("Cursor1").layer = 0;
					GameObject.Find("Cursor6").layer = 9;
					CrSW = 6;
				}
				if(CD.x == 150.0f){
					GameObject.Find("Cursor6").transform.position = new Vector3(150.0f,65.0f,100.0f);
					GameObject.Find("Cursor1").transform.position = new Vector3(205.0f,145.0f,-130.0f);
					GameObject.Find("Cursor6").layer = 0;
					GameObject.Find("Cursor1").layer = 9;
					CrSW = 1;
				}
			}
				
			// Down mirrors up for the grid screens: each screen wraps from its bottom row to its
			// top row.
			if(CtrlSW >= 2 && CtrlSW <= 6 || CtrlSW == 8 || CtrlSW == 17){

				// 登録名以外

				// カーソル移動
				CD.y = CD.y - 80.0f;
				if(CtrlSW == 3 && CD.y < -25.0f){				// 依頼のメモを作る
					CD.y = 135.0f;
				}
				if(CtrlSW == 4 && CD.y < 60.0f){				// パーティー確認
					CD.y = 140.0f;
				}
				if(CtrlSW == 5 && CD.y < 60.0f){				// パーティー確認
					CD.y = 140.0f;
				}
				if(CtrlSW == 6 && CD.y < -20.0f){				// 術式確認
					CD.y = 140.0f;
				}
				if(CtrlSW == 8 && CD.y < -255.0f){				// 入力画面
					CD.y = 65.0f;
				}
				if(CtrlSW == 17 && CD.y < -255.0f){				// 入力画面
					CD.y = 65.0f;
				}
				if(CtrlSW == 2 && CD.x != 75.0f && CD.y < -25.0f){				// 仕事場の依頼を受ける
					CD.y = 135.0f;
				}
				// On screen 2 the x 75 column has no -25 slot, so 55-80 is below 55 and wraps to
				// 135.
				if(CtrlSW == 2 && CD.x == 75.0f && CD.y < 55.0f){				// 仕事場の依頼を受ける
					CD.y = 135.0f;
				}
				// Down from -95 in the x 190 column hits the missing -175 slot and continues to
				// -255.
				if(CtrlSW == 8 && CD.x == 190.0f && CD.y == -175.0f){	// 入力画面
					CD.y = -255.0f;
				}
				if(CtrlSW == 17 && CD.x == 190.0f && CD.y == -175.0f){	// 入力画面
					CD.y = -255.0f;
				}
				Cursor.transform.position = CD;

			}
			
			// ダンジョン候補メッセージ一覧
			if(CtrlSW >= 10 && CtrlSW <= 14 || CtrlSW == 16){

				// カーソル移動
				if(CD.y == -168.0f){						// 下端
					// On the bottom row, down scrolls forward while more entries remain, and
					// otherwise moves to cancel. For example, with HnListLen 10, position 4 is
					// greater than 3, so the cursor goes to cancel. Position 3 scrolls to 4. When
					// the list has six entries or fewer, len-7 is negative and the cursor always
					// moves to cancel.
					if(HnListPos > HnListLen - 7){
						CD.y = -267.0f;
					}else{
						CD.y = -168.0f;
						HnListPos = (short)(HnListPos + 1);
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","1," + HnListPos + "," + HnListSnd);
						if(CtrlSW == 16){
							// 本番（条文）
							ItiranHyouColorCng(HnListPos);
						}
					}
				}else if(CD.y == -267.0f){					// 上端
					// Down from cancel returns to the first page with the cursor on the top row.
					HnListPos = 0;
					CD.y = 232.0f;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","1," + HnListPos + "," + HnListSnd);
					if(CtrlSW == 16){
						// 本番（条文）
						ItiranHyouColorCng(HnListPos);
					}
				}else{
					CD.y = CD.y - 80.0f;
				}
				Cursor.transform.position = CD;
			
				// キーカーソル
				Vector3	CD2;
				// The downward skip of empty rows runs top to bottom. It can pass the last row and
				// land on cancel (-267) when every row below is empty.
				CD2 = GameObject.Find("Cursor5").transform.position;
				if(CD2.z < 0.0f){
					if(CD2.y == 152.0f && GameObject.Find("I021a").guiText.text == string.Empty){
						CD2.y = 72.0f;
					}
					if(CD2.y == 72.0f && GameObject.Find("I031a").guiText.text == string.Empty){
						CD2.y = -8.0f;
					}
					if(CD2.y == -8.0f && GameObject.Find("I041a").guiText.text == string.Empty){
						CD2.y = -88.0f;
					}
					if(CD2.y == -88.0f && GameObject.Find("I051a").guiText.text == string.Empty){
						CD2.y = -168.0f;
					}
					if(CD2.y == -168.0f && GameObject.Find("I061a").guiText.text == string.Empty){
						CD2.y = -267.0f;
					}
					GameObject.Find("Cursor5").transform.position = CD2;
				}

			}
			// As with up, a down move plays SE03 and stops here.
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}

		// 左ボタンの移動
		if(BtnStyCD == 3){			// 左列の場合に限る

			// Left and right act on screens 0, 1, 2, 4, 5, 6, 8, 15 and 17. Screen 3 and the lists
			// ignore them. Each swap tests Cursor.transform.position, not CD, so a pair like
			// -90→90 and 90→-90 cannot undo itself within one press. CD is written back once at
			// the end.
			if(CtrlSW >= 0 && CtrlSW <= 2 || CtrlSW >= 4 && CtrlSW <= 6 || CtrlSW == 8 || CtrlSW == 15 || CtrlSW == 17){			// 左右キー不要を除く

				// On the map, left and right toggle between the two columns on all rows except the
				// bottom item (y -20). CsrSv then records the new column.
				if(CtrlSW == 0){			// マップで名前移動中の処理
					if(Cursor.transform.position.y != -20.0f){
						if(Cursor.transform.position.x == -90.0f){
							CD.x = 90.0f;
						}
					}
				}
				if(CtrlSW == 0){			// マップで名前移動中の処理
					if(Cursor.transform.position.y != -20.0f){
						if(Cursor.transform.position.x == 90.0f){
							CD.x = -90.0f;
						}
					}
				}
				if(CtrlSW == 0){			// カレント固定
					if(Cursor.transform.position.y != -20.0f){
						CsrSv = CD.x;
					}
				}

				// On screen 2, rows 135 and 55 cycle leftward 225→75→-75→-225→225.
				if(CtrlSW == 2){			// 仕事場の依頼を受ける
					if(Cursor.transform.position.y != -25.0f){
						if(Cursor.transform.position.x == -225.0f){
							CD.x = 225.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける
					if(Cursor.transform.position.y != -25.0f){
						if(Cursor.transform.position.x == -75.0f){
							CD.x = -225.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける
					if(Cursor.transform.position.y != -25.0f){
						if(Cursor.transform.position.x == 75.0f){
							CD.x = -75.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける
					if(Cursor.transform.position.y != -25.0f){
						if(Cursor.transform.position.x == 225.0f){
							CD.x = 75.0f;
						}
					}
				}

				// The bottom row (y -25) lacks x 75, so left cycles 225→-75→-225→225.
				if(CtrlSW == 2){			// 仕事場の依頼を受ける（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -25.0f){
						if(Cursor.transform.position.x == 225.0f){
							CD.x = -75.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -25.0f){
						if(Cursor.transform.position.x == -75.0f){
							CD.x = -225.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -25.0f){
						if(Cursor.transform.position.x == -225.0f){
							CD.x = 225.0f;
						}
					}
				}

				// On screens 8 and 17, rows with three slots cycle leftward 190→0→-190→190.
				if(CtrlSW == 8){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == -190.0f){
							CD.x = 190.0f;
						}
					}
				}
				if(CtrlSW == 8){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == 0.0f){
							CD.x = -190.0f;
						}
					}
				}
				if(CtrlSW == 8){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == 190.0f){
							CD.x = 0.0f;
						}
					}
				}
				// Row -175 has only x -190 and 0, so left just toggles between them.
				if(CtrlSW == 8){			// きりかえ（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -175.0f){
						if(Cursor.transform.position.x == -190.0f){
							CD.x = 0.0f;
						}
					}
				}
				if(CtrlSW == 8){			// きりかえ（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -175.0f){
						if(Cursor.transform.position.x == 0.0f){
							CD.x = -190.0f;
						}
					}
				}

				if(CtrlSW == 17){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == -190.0f){
							CD.x = 190.0f;
						}
					}
				}
				if(CtrlSW == 17){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == 0.0f){
							CD.x = -190.0f;
						}
					}
				}
				if(CtrlSW == 17){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == 190.0f){
							CD.x = 0.0f;
						}
					}
				}
				if(CtrlSW == 17){			// きりかえ（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -175.0f){
						if(Cursor.transform.position.x == -190.0f){
							CD.x = 0.0f;
						}
					}
				}
				if(CtrlSW == 17){			// きりかえ（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -175.0f){
						if(Cursor.transform.position.x == 0.0f){
							CD.x = -190.0f;
						}
					}
				}

				// Name entry and screens 4–6 have two columns, so left simply toggles x between
				// -90 and 90.
				if(CtrlSW == 1 || CtrlSW == 15){				// 名前絵変更
					if(Cursor.transform.position.x == -90.0f){
						CD.x = 90.0f;
					}
				}
				if(CtrlSW == 1 || CtrlSW == 15){				// 名前絵変更
					if(Cursor.transform.position.x == 90.0f){
						CD.x = -90.0f;
					}
				}

				// Screen 6 has three rows of two, and x toggles on every row.
				if(CtrlSW == 4 || CtrlSW == 5 || CtrlSW == 6){	// 成人クラス（現状）
					if(Cursor.transform.position.x == -90.0f){
						CD.x = 90.0f;
					}
				}
				if(CtrlSW == 4 || CtrlSW == 5 || CtrlSW == 6){	// 成人クラス（現状）
					if(Cursor.transform.position.x == 90.0f){
						CD.x = -90.0f;
					}
				}

				// カーソル表示
				Cursor.transform.position = CD;

			}

			// クラス
			if(CtrlSW == 7){

				// カーソル初期位置取得
				GameObject	Cursor1;
				GameObject	Cursor2;
				GameObject	Cursor4;
				GameObject	Cursor6;
				// On the class screen, all four cursors are first parked. Cursor2 is parked at the
				// live cursor's own coordinates and the others at fixed spots. Then exactly one is
				// placed (z -130, layer 9) according to where CD was, and CrSW records which one.
				Cursor1 = GameObject.Find("Cursor1");
				Cursor2 = GameObject.Find("Cursor2");
				Cursor4 = GameObject.Find("Cursor4");
				Cursor6 = GameObject.Find("Cursor6");

				// 不可視
				Cursor1.layer = 0;
				// Clearing every layer first ensures that only the cursor chosen below ends up on
				// layer 9.
				Cursor2.layer = 0;
				Cursor4.layer = 0;
				Cursor6.layer = 0;

				// 基本位置
				Cursor2.transform.position = new Vector3(CD.x,CD.y,100.0f);	// カーソル２以外
				Cursor4.transform.position = new Vector3(205.0f,145.0f,100.0f);
				Cursor1.transform.position = new Vector3(-215.0f,145.0f,100.0f);
				Cursor6.transform.position = new Vector3(150.0f,65.0f,100.0f);
					
				// 列ごと
				if(CD.y == 145.0f){
					// Left on the top row goes -215 to Cursor1 at x 205 (CrSW 1), -65 to -215, the
					// weapon slot 65 to -65, and 205 to Cursor4 at x 65 (CrSW 4).
					if(CD.x == -215.0f){
						Cursor1.layer = 9;
						Cursor1.transform.position = new Vector3(205.0f,145.0f,-130.0f);
						CrSW =1;
					}
					if(CD.x == -65.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-215.0f,145.0f,-130.0f);
						CrSW =0;
					}
					if(CD.x == 65.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-65.0f,145.0f,-130.0f);
						CrSW =0;
					}
					if(CD.x == 205.0f){
						Cursor4.layer = 9;
						Cursor4.transform.position = new Vector3(65.0f,145.0f,-130.0f);
						CrSW =4;
					}
				}else if(CD.y == 65.0f){
					// On row 65, left goes -215 to Cursor6 at x 150 (CrSW 6), -65 to -215, and 150
					// to -65.
					if(CD.x == -215.0f){
						Cursor6.layer = 9;
						Cursor6.transform.position = new Vector3(150.0f,65.0f,-130.0f);
						CrSW =6;
					}
					if(CD.x == -65.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-215.0f,65.0f,-130.0f);
						CrSW =0;
					}
					if(CD.x == 150.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-65.0f,65.0f,-130.0f);
						CrSW =0;
					}
				}else{
					// Lower rows have only the two class columns, so left toggles between x -215
					// and -65 on Cursor2.
					if(CD.x == -215.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-65.0f,CD.y,-130.0f);
						CrSW =0;
					}
					if(CD.x == -65.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-215.0f,CD.y,-130.0f);
						CrSW =0;
					}
				}
					
			}

			// Horizontal moves also play SE03 and return before any selection handling.
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}

		// 右ボタンの移動
		if(BtnStyCD == 4){			// 右列の場合に限る

			// Right mirrors left, with each cycle running in the opposite direction.
			if(CtrlSW >= 0 && CtrlSW <= 2 || CtrlSW >= 4 && CtrlSW <= 6 || CtrlSW == 8 || CtrlSW == 15 || CtrlSW == 17){			// 左右キー不要を除く

				if(CtrlSW == 0){			// マップで名前移動中の処理
					if(Cursor.transform.position.y != -20.0f){
						if(Cursor.transform.position.x == -90.0f){
							CD.x = 90.0f;
						}
					}
				}
				if(CtrlSW == 0){			// マップで名前移動中の処理
					if(Cursor.transform.position.y != -20.0f){
						if(Cursor.transform.position.x == 90.0f){
							CD.x = -90.0f;
						}
					}
				}
				if(CtrlSW == 0){			// カレント固定
					if(Cursor.transform.position.y != -20.0f){
						CsrSv = CD.x;
					}
				}

				// On rows 135 and 55 of screen 2, right cycles -225→-75→75→225→-225.
				if(CtrlSW == 2){			// 仕事場の依頼を受ける
					if(Cursor.transform.position.y != -25.0f){
						if(Cursor.transform.position.x == -225.0f){
							CD.x = -75.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける
					if(Cursor.transform.position.y != -25.0f){
						if(Cursor.transform.position.x == -75.0f){
							CD.x = 75.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける
					if(Cursor.transform.position.y != -25.0f){
						if(Cursor.transform.position.x == 75.0f){
							CD.x = 225.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける
					if(Cursor.transform.position.y != -25.0f){
						if(Cursor.transform.position.x == 225.0f){
							CD.x = -225.0f;
						}
					}
				}

				// On the bottom row, right cycles 225→-225→-75→225, skipping the missing x 75
				// slot.
				if(CtrlSW == 2){			// 仕事場の依頼を受ける（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -25.0f){
						if(Cursor.transform.position.x == 225.0f){
							CD.x = -225.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -25.0f){
						if(Cursor.transform.position.x == -75.0f){
							CD.x = 225.0f;
						}
					}
				}
				if(CtrlSW == 2){			// 仕事場の依頼を受ける（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -25.0f){
						if(Cursor.transform.position.x == -225.0f){
							CD.x = -75.0f;
						}
					}
				}

				// On screens 8 and 17, three-slot rows cycle -190→0→190→-190.
				if(CtrlSW == 8){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == -190.0f){
							CD.x = 0.0f;
						}
					}
				}
				if(CtrlSW == 8){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == 0.0f){
							CD.x = 190.0f;
						}
					}
				}
				if(CtrlSW == 8){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == 190.0f){
							CD.x = -190.0f;
						}
					}
				}
				// Row -175 toggles between -190 and 0, as with left.
				if(CtrlSW == 8){			// きりかえ（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -175.0f){
						if(Cursor.transform.position.x == 0.0f){
							CD.x = -190.0f;
						}
					}
				}
				if(CtrlSW == 8){			// きりかえ（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -175.0f){
						if(Cursor.transform.position.x == -190.0f){
							CD.x = 0.0f;
						}
					}
				}

				if(CtrlSW == 17){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == -190.0f){
							CD.x = 0.0f;
						}
					}
				}
				if(CtrlSW == 17){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == 0.0f){
							CD.x = 190.0f;
						}
					}
				}
				if(CtrlSW == 17){			// きりかえ
					if(Cursor.transform.position.y != -175.0f){
						if(Cursor.transform.position.x == 190.0f){
							CD.x = -190.0f;
						}
					}
				}
				if(CtrlSW == 17){			// きりかえ（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -175.0f){
						if(Cursor.transform.position.x == 0.0f){
							CD.x = -190.0f;
						}
					}
				}
				if(CtrlSW == 17){			// きりかえ（ＳｅｌｆＴｉｍｅＲｅｔｕｒｎ）
					if(Cursor.transform.position.y == -175.0f){
						if(Cursor.transform.position.x == -190.0f){
							CD.x = 0.0f;
						}
					}
				}

				if(CtrlSW == 1 || CtrlSW == 15){				// 名前絵変更
					if(Cursor.transform.position.x == -90.0f){
						CD.x = 90.0f;
					}
				}
				if(CtrlSW == 1 || CtrlSW == 15){				// 名前絵変更
					if(Cursor.transform.position.x == 90.0f){
						CD.x = -90.0f;
					}
				}

				if(CtrlSW == 4 || CtrlSW == 5 || CtrlSW == 6){	// 成人クラス（現状）
					if(Cursor.transform.position.x == -90.0f){
						CD.x = 90.0f;
					}
				}
				if(CtrlSW == 4 || CtrlSW == 5 || CtrlSW == 6){	// 成人クラス（現状）
					if(Cursor.transform.position.x == 90.0f){
						CD.x = -90.0f;
					}
				}

				// カーソル表示
				Cursor.transform.position = CD;

			}

			// クラス
			if(CtrlSW == 7){

				// カーソル初期位置取得
				GameObject	Cursor1;
				GameObject	Cursor2;
				GameObject	Cursor4;
				GameObject	Cursor6;
				// On the class screen, right runs the same park-then-place scheme in the opposite
				// direction.
				Cursor1 = GameObject.Find("Cursor1");
				Cursor2 = GameObject.Find("Cursor2");
				Cursor4 = GameObject.Find("Cursor4");
				Cursor6 = GameObject.Find("Cursor6");

				// 不可視
				Cursor1.layer = 0;
				Cursor2.layer = 0;
				Cursor4.layer = 0;
				Cursor6.layer = 0;

				// 基本位置
				Cursor2.transform.position = new Vector3(CD.x,CD.y,100.0f);	// カーソル２以外
				Cursor4.transform.position = new Vector3(205.0f,145.0f,100.0f);
				Cursor1.transform.position = new Vector3(-215.0f,145.0f,100.0f);
				Cursor6.transform.position = new Vector3(150.0f,65.0f,100.0f);
					
				// 列ごと
				if(CD.y == 145.0f){
					// On the top row, right goes -215 to -65, -65 to the weapon Cursor4 at 65
					// (CrSW 4), 65 to Cursor1 at 205 (CrSW 1), and 205 back to -215.
					if(CD.x == -215.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-65.0f,145.0f,-130.0f);
						CrSW =0;
					}
					if(CD.x == -65.0f){
						Cursor4.layer = 9;
						Cursor4.transform.position = new Vector3(65.0f,145.0f,-130.0f);
						CrSW =4;
					}
					if(CD.x == 65.0f){
						Cursor1.layer = 9;
						Cursor1.transform.position = new Vector3(205.0f,145.0f,-130.0f);
						CrSW =1;
					}
					if(CD.x == 205.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-215.0f,145.0f,-130.0f);
						CrSW =0;
					}
				}else if(CD.y == 65.0f){
					// On row 65, right goes -215 to -65, -65 to Cursor6 at 150 (CrSW 6), and 150
					// back to -215.
					if(CD.x == -215.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-65.0f,65.0f,-130.0f);
						CrSW =0;
					}
					if(CD.x == -65.0f){
						Cursor6.layer = 9;
						Cursor6.transform.position = new Vector3(150.0f,65.0f,-130.0f);
						CrSW =6;
					}
					if(CD.x == 150.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-215.0f,65.0f,-130.0f);
						CrSW =0;
					}
				}else{
					if(CD.x == -215.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-65.0f,CD.y,-130.0f);
						CrSW =0;
					}
					if(CD.x == -65.0f){
						Cursor2.layer = 9;
						Cursor2.transform.position = new Vector3(-215.0f,CD.y,-130.0f);
						CrSW =0;
					}
				}
					
			}

			// Right moves end with SE03 and return.
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}

		// 決定ボタンの移動
		if(BtnStyCD == 5){			// 左右は関係なくすべて

			// 「仕事をする」
			if(CtrlSW == 0){
				// Decide turns the cursor's exact coordinates into the code that slot's touch
				// button gives. Execution then falls through into the selection handlers below. If
				// no slot matches, BtnStyCD stays 5, no later block handles 5, and nothing
				// happens.
				if(CD.x == -90.0f){
					if(CD.y == 220.0f){
						BtnStyCD = 11;
					}
				}
			}

			// 「依頼を受ける」
			if(CtrlSW == 0){
				if(CD.x == -90.0f){
					if(CD.y == 140.0f){
						BtnStyCD = 12;
					}
				}
			}

			// 「名前を決める」
			if(CtrlSW == 0){
				if(CD.x == -90.0f){
					if(CD.y == 60.0f){
						BtnStyCD = 13;
					}
				}
			}

			// 装備確認
			if(CtrlSW == 0){
				if(CD.x == 90.0f){
					if(CD.y == 220.0f){
						BtnStyCD = 73;
					}
				}
			}

			// 装備表示 タッチボタン判定
			if(CtrlSW == 0){
				if(CD.x == 90.0f){
					if(CD.y == 140.0f){
						BtnStyCD = 14;
					}
				}
			}

			// 「クラスをかえる」
			if(CtrlSW == 0){
				if(CD.x == 90.0f){
					if(CD.y == 60.0f){
						BtnStyCD = 15;
					}
				}
			}

			// 「本番」
			if(CtrlSW == 0){
				if(CD.y == -20.0f){
					BtnStyCD = 16;
				}
			}

			// けってい
			if(CtrlSW == 1){
				// On screen 1, x -90 gives decide (17) and x 90 gives cancel (18), whatever the
				// row.
				if(CD.x == -90.0f){
					BtnStyCD = 17;
				}
			}

			// キャンセル
			if(CtrlSW == 1){
				if(CD.x == 90.0f){
					BtnStyCD = 18;
				}
			}

			// 仕事場名選択
			if(CtrlSW == 2){
				// On screen 2, the top row gives 19–22 from left to right, the middle row 23–26
				// and the bottom row 27, 28 and 29 (x 225).
				if(CD.x == -225.0f){
					if(CD.y == 135.0f){
						BtnStyCD = 19;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == -225.0f){
					if(CD.y == 55.0f){
						BtnStyCD = 23;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == -225.0f){
					if(CD.y == -25.0f){
						BtnStyCD = 27;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == -75.0f){
					if(CD.y == 135.0f){
						BtnStyCD = 20;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == -75.0f){
					if(CD.y == 55.0f){
						BtnStyCD = 24;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == -75.0f){
					if(CD.y == -25.0f){
						BtnStyCD = 28;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == 75.0f){
					if(CD.y == 135.0f){
						BtnStyCD = 21;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == 75.0f){
					if(CD.y == 55.0f){
						BtnStyCD = 25;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == 225.0f){
					if(CD.y == 135.0f){
						BtnStyCD = 22;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == 225.0f){
					if(CD.y == 55.0f){
						BtnStyCD = 26;
					}
				}
			}
			if(CtrlSW == 2){
				if(CD.x == 225.0f){
					if(CD.y == -25.0f){
						BtnStyCD = 29;
					}
				}
			}

			// 仕事場の依頼続け
			if(CtrlSW == 3){
				// Screen 3 matches on y alone, because its items are a single column.
				if(CD.y == 135.0f){
					BtnStyCD = 30;
				}
			}
			if(CtrlSW == 3){
				if(CD.y == 55.0f){
					BtnStyCD = 31;
				}
			}
			if(CtrlSW == 3){
				if(CD.y == -25.0f){
					BtnStyCD = 32;
				}
			}

			// パーティー確認
			if(CtrlSW == 4 && CD.x == -90.0f && CD.y == 140.0f){
				// Screen 4 has four slots: the left column gives 33 and 34, the right column 35
				// and 36, top row first.
				BtnStyCD = 33;
			}
			if(CtrlSW == 4 && CD.x == -90.0f && CD.y == 60.0f){
				BtnStyCD = 34;
			}
			if(CtrlSW == 4 && CD.x == 90.0f && CD.y == 140.0f){
				BtnStyCD = 35;
			}
			if(CtrlSW == 4 && CD.x == 90.0f && CD.y == 60.0f){
				BtnStyCD = 36;
			}

			// パーティー確認 汎用
			if(CtrlSW == 5 && CD.x == -90.0f && CD.y == 140.0f){
				// Screen 5 has the same slots, giving 37–40.
				BtnStyCD = 37;
			}
			if(CtrlSW == 5 && CD.x == -90.0f && CD.y == 60.0f){
				BtnStyCD = 38;
			}
			if(CtrlSW == 5 && CD.x == 90.0f && CD.y == 140.0f){
				BtnStyCD = 39;
			}
			if(CtrlSW == 5 && CD.x == 90.0f && CD.y == 60.0f){
				BtnStyCD = 40;
			}

			// 術式確認
			if(CtrlSW == 6 && CD.x == -90.0f && CD.y == 140.0f){		// 空白
				// Screen 6 has six slots. The left column gives 141–143 and the right gives 144,
				// 145, then 44 at the bottom.
				BtnStyCD = 141;
			}
			if(CtrlSW == 6 && CD.x == -90.0f && CD.y == 60.0f){			// 空白
				BtnStyCD = 142;
			}
			if(CtrlSW == 6 && CD.x == -90.0f && CD.y == -20.0f){		// 空白
				BtnStyCD = 143;
			}
			if(CtrlSW == 6 && CD.x == 90.0f && CD.y == 140.0f){			// 空白
				BtnStyCD = 144;
			}
			if(CtrlSW == 6 && CD.x == 90.0f && CD.y == 60.0f){			// 空白
				BtnStyCD = 145;
			}
			if(CtrlSW == 6 && CD.x == 90.0f && CD.y == -20.0f){			// もどる
				BtnStyCD = 44;
			}

			// クラス
			if(CtrlSW == 7 && CD.x == -215.0f && CD.y == 145.0f){		// 剣侍
				// Class slots: x -215 with y 145 down to -255 gives 45–50, and x -65 gives 51–56.
				BtnStyCD = 45;
			}
			if(CtrlSW == 7 && CD.x == -215.0f && CD.y ==  65.0f){		// 槍手
				BtnStyCD = 46;
			}
			if(CtrlSW == 7 && CD.x == -215.0f && CD.y == -15.0f){		// 魔道師
				BtnStyCD = 47;
			}
			if(CtrlSW == 7 && CD.x == -215.0f && CD.y == -95.0f){		// 行者
				BtnStyCD = 48;
			}
			if(CtrlSW == 7 && CD.x == -215.0f && CD.y == -175.0f){		// 神聖魔
				BtnStyCD = 49;
			}
			if(CtrlSW == 7 && CD.x == -215.0f && CD.y == -255.0f){		// 舞士
				BtnStyCD = 50;
			}
			if(CtrlSW == 7 && CD.x == -65.0f  && CD.y == 145.0f){		// 姫
				BtnStyCD = 51;
			}
			if(CtrlSW == 7 && CD.x == -65.0f  && CD.y ==  65.0f){		// 武侍
				BtnStyCD = 52;
			}
			if(CtrlSW == 7 && CD.x == -65.0f  && CD.y == -15.0f){		// 歌姫
				BtnStyCD = 53;
			}
			if(CtrlSW == 7 && CD.x == -65.0f  && CD.y == -95.0f){		// 異邦
				BtnStyCD = 54;
			}
			if(CtrlSW == 7 && CD.x == -65.0f  && CD.y == -175.0f){		// 動物
				BtnStyCD = 55;
			}
			if(CtrlSW == 7 && CD.x == -65.0f  && CD.y == -255.0f){		// 死者
				BtnStyCD = 56;
			}
			// The weapon slot (65,145) gives 58, and the change slot (150,65) gives 75.
			if(CtrlSW == 7 && CD.x == 65.0f   && CD.y == 145.0f){		// 武器
				BtnStyCD = 58;
			}
			if(CtrlSW == 7 && CD.x == 150.0f  && CD.y == 65.0f){		// 転職
				BtnStyCD = 75;
			}
			if(CtrlSW == 7 && CD.x == 205.0f){							// 武器じゃない（基本左右の関係で右の段）
				// The x 205 slot yields 57 only under the same ClassSW and wkNowBonus test that
				// decides whether its touch button is drawn. Otherwise the code stays 5 and the
				// press does nothing.
				ClassOK = 0;
				for(int I=0; I<30; I++){				// クラスマスター件数（３０件）
					ClassOK = ClassOK + ClassSW[I];				// クラス該当数
				}
				if(wkNowBonus == 0 && ClassOK > 0){							// 配置対象外判定
					BtnStyCD = 57;
				}
			}

			// 入力
			if(CtrlSW == 8 || CtrlSW == 17){
				// Screens 8 and 17 map a 3×5 grid to 59–72. The x 190 column has no -175 slot, and
				// its bottom slot gives 72.
				if(CD.x == -190.0f && CD.y ==  65.0f){
					BtnStyCD = 59;
				}
				if(CD.x == -190.0f && CD.y == -15.0f){
					BtnStyCD = 60;
				}
				if(CD.x == -190.0f && CD.y == -95.0f){
					BtnStyCD = 61;
				}
				if(CD.x == -190.0f && CD.y == -175.0f){
					BtnStyCD = 62;
				}
				if(CD.x == -190.0f && CD.y == -255.0f){
					BtnStyCD = 63;
				}
				if(CD.x == 0.0f    && CD.y ==  65.0f){
					BtnStyCD = 64;
				}
				if(CD.x == 0.0f    && CD.y == -15.0f){
					BtnStyCD = 65;
				}
				if(CD.x == 0.0f    && CD.y == -95.0f){
					BtnStyCD = 66;
				}
				if(CD.x == 0.0f    && CD.y == -175.0f){
					BtnStyCD = 67;
				}
				if(CD.x == 0.0f    && CD.y == -255.0f){
					BtnStyCD = 68;
				}
				if(CD.x == 190.0f  && CD.y ==  65.0f){
					BtnStyCD = 69;
				}
				if(CD.x == 190.0f  && CD.y == -15.0f){
					BtnStyCD = 70;
				}
				if(CD.x == 190.0f  && CD.y == -95.0f){
					BtnStyCD = 71;
				}
				// The bottom-right slot is code 72, which both screens hand off as their
				// switch/cancel action.
				if(CD.x == 190.0f  && CD.y == -255.0f){
					BtnStyCD = 72;
				}
			}

			// ダンジョン選択カーソル
			if(CtrlSW == 10 || CtrlSW == 11 || CtrlSW == 13){
				// List rows from the top give 101–106, and cancel (-267) gives 107.
				if(CD.y ==  232.0f){
					BtnStyCD = 101;
				}
				if(CD.y ==  152.0f){
					BtnStyCD = 102;
				}
				if(CD.y ==   72.0f){
					BtnStyCD = 103;
				}
				if(CD.y ==   -8.0f){
					BtnStyCD = 104;
				}
				if(CD.y ==  -88.0f){
					BtnStyCD = 105;
				}
				if(CD.y == -168.0f){
					BtnStyCD = 106;
				}
				if(CD.y == -267.0f){
					BtnStyCD = 107;
				}
			}
			if(CtrlSW == 12 || CtrlSW == 14 || CtrlSW == 16){
				// The same rows give 108–113 here, and cancel gives 177.
				if(CD.y ==  232.0f){
					BtnStyCD = 108;
				}
				if(CD.y ==  152.0f){
					BtnStyCD = 109;
				}
				if(CD.y ==   72.0f){
					BtnStyCD = 110;
				}
				if(CD.y ==   -8.0f){
					BtnStyCD = 111;
				}
				if(CD.y ==  -88.0f){
					BtnStyCD = 112;
				}
				if(CD.y == -168.0f){
					BtnStyCD = 113;
				}
				if(CD.y == -267.0f){
					BtnStyCD = 177;
				}
			}

			// けってい
			if(CtrlSW == 15){
				// Screen 15 resolves decide and cancel straight to 114 and 115, so the later remap
				// is not needed.
				if(CD.x == -90.0f){
					BtnStyCD = 114;
				}
			}

			// キャンセル
			if(CtrlSW == 15){
				if(CD.x == 90.0f){
					BtnStyCD = 115;
				}
			}

		}

		// キャンセルボタンの移動
		if(BtnStyCD == 6){			// 左右は関係なくすべて

			// 装備（解除しか方法がない）
			if(CtrlSW == 0){
				// Cancel on the map parks Cursor1, places Cursor3 on the bottom item, calls
				// HaikeiDisplay(1) and hands off 16, the same code the bottom item itself
				// produces.
				GameObject.Find("Cursor1").transform.position = new Vector3(0.0f,-20.0f,100.0f);
				GameObject.Find("Cursor3").transform.position = new Vector3(0.0f,-20.0f,-100.0f);	
				HaikeiDisplay(1);
				EnterSW = 16;
			}

			// クラス
			if(CtrlSW == 7){
				// Cancel on the class screen first hands off 56 immediately when the cursor is on
				// the 死者 slot (-65,-255).
				if(Cursor.transform.position.x == -65.0f && Cursor.transform.position.y == -255.0f){				// 死者
					EnterSW = 56;
				}
				// When the bonus is unchanged, or the cursor is on the right side (x ≥ 65), all
				// cursors are reset and Cursor2 is placed on the (-65,-255) slot with CrSW 0. If
				// Cursor2 was the live cursor, the checks below then read that new position and
				// match none of the codes 45–55.
				if(wkSaveBonus == wkNowBonus || Cursor.transform.position.x >= 65.0f){			// ボーナス未変更か武器操作時
					CrSW = 0;
					GameObject.Find("Cursor1").layer = 0;
					GameObject.Find("Cursor2").layer = 9;
					GameObject.Find("Cursor4").layer = 0;
					GameObject.Find("Cursor6").layer = 0;
					GameObject.Find("Cursor1").transform.position = new Vector3( 65.0f,145.0f,100.0f);
					GameObject.Find("Cursor2").transform.position = new Vector3(-65.0f,-255.0f,-130.0f);
					GameObject.Find("Cursor4").transform.position = new Vector3( 65.0f,145.0f,100.0f);
					GameObject.Find("Cursor6").transform.position = new Vector3(150.0f,65.0f,100.0f);
				}
				// EnterSWB is set on every class-screen cancel, whichever branch ran above.
				EnterSWB = 1;
				// If the cursor still sits on one of the eleven class slots from 45 to 55, cancel
				// becomes that class code. Because this block does not return for screen 7, the
				// class-select handler below then snaps the cursor and hands the code off. For
				// example, a changed bonus with the cursor at (-215,65) ends with EnterSW 46.
				if(Cursor.transform.position.x == -215.0f && Cursor.transform.position.y == 145.0f){				// 剣侍
					BtnStyCD = 45;
				}
				if(Cursor.transform.position.x == -215.0f && Cursor.transform.position.y ==  65.0f){				// 槍手
					BtnStyCD = 46;
				}
				if(Cursor.transform.position.x == -215.0f && Cursor.transform.position.y == -15.0f){				// 魔道師
					BtnStyCD = 47;
				}
				if(Cursor.transform.position.x == -215.0f && Cursor.transform.position.y == -95.0f){				// 行者
					BtnStyCD = 48;
				}
				if(Cursor.transform.position.x == -215.0f && Cursor.transform.position.y == -175.0f){				// 神聖魔
					BtnStyCD = 49;
				}
				if(Cursor.transform.position.x == -215.0f && Cursor.transform.position.y == -255.0f){				// 舞士
					BtnStyCD = 50;
				}
				if(Cursor.transform.position.x == -65.0f  && Cursor.transform.position.y == 145.0f){				// 姫
					BtnStyCD = 51;
				}
				if(Cursor.transform.position.x == -65.0f  && Cursor.transform.position.y ==  65.0f){				// 武侍
					BtnStyCD = 52;
				}
				if(Cursor.transform.position.x == -65.0f  && Cursor.transform.position.y == -15.0f){				// 歌姫
					BtnStyCD = 53;
				}
				if(Cursor.transform.position.x == -65.0f  && Cursor.transform.position.y == -95.0f){				// 異邦
					BtnStyCD = 54;
				}
				if(Cursor.transform.position.x == -65.0f  && Cursor.transform.position.y == -175.0f){				// 動物
					BtnStyCD = 55;
				}
			}

			// けってい
			if(CtrlSW == 1){
				// Every other screen snaps its cursor to its back or cancel slot and hands off the
				// code that slot would give. Screen 1 gives 18, 2 gives 29, 3 gives 32, 4 gives
				// 36, 5 gives 40, 6 gives 44, 8 gives 72, lists 10/11/13 give 107, 15 gives 115,
				// lists 12/14/16 give 177, and 17 gives 129.
				GameObject.Find("Cursor1").transform.position = new Vector3(90.0f,60.0f,-100.0f);
				EnterSW = 18;
			}

			// 仕事場名選択
			if(CtrlSW == 2){
				GameObject.Find("Cursor2").transform.position = new Vector3(225.0f,-25.0f,-210.0f);
				EnterSW = 29;
			}

			// 仕事場の依頼
			if(CtrlSW == 3){
				GameObject.Find("Cursor3").transform.position = new Vector3(0.0f,-25.0f,-210.0f);
				EnterSW = 32;
			}

			// パーティー確認
			if(CtrlSW == 4){
				GameObject.Find("Cursor1").transform.position = new Vector3(90.0f,60.0f,-100.0f);
				EnterSW = 36;
			}

			// パーティー確認汎用
			if(CtrlSW == 5){
				GameObject.Find("Cursor1").transform.position = new Vector3(90.0f,60.0f,-100.0f);
				EnterSW = 40;
			}

			// 術式確認
			if(CtrlSW == 6){
				GameObject.Find("Cursor1").transform.position = new Vector3(90.0f,-20.0f,-100.0f);
				EnterSW = 44;
			}

			// きりかえ
			if(CtrlSW == 8){
				GameObject.Find("Cursor2").transform.position = new Vector3(190.0f,-255.0f,-130.0f);
				EnterSW = 72;
			}

			// ダンジョン候補（条文）
			if(CtrlSW == 10 || CtrlSW == 11 || CtrlSW == 13){
				GameObject.Find("Cursor5").transform.position = new Vector3(-5.0f,-267.0f,-110.0f);
				EnterSW = 107;
			}

			// 名前入力
			if(CtrlSW == 15){
				GameObject.Find("Cursor1").transform.position = new Vector3(90.0f,60.0f,-100.0f);
				EnterSW = 115;
			}

			// ダンジョン候補（本番）
			if(CtrlSW == 12 || CtrlSW == 14 || CtrlSW == 16){
				GameObject.Find("Cursor5").transform.position = new Vector3(-5.0f,-267.0f,-110.0f);
				EnterSW = 177;
			}

			// 登録名出力
			if(CtrlSW == 17){
				GameObject.Find("Cursor2").transform.position = new Vector3(190.0f,-255.0f,-130.0f);
				EnterSW = 129;
			}


			// The cancel sound plays once, even when the class screen goes on to select a class.
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			// Only the class screen continues, so that a cancel rewritten to 45–55 reaches the
			// class-select block.
			if(CtrlSW != 7){			// 武器選択時はスルー（個別処理あり）
				return;
			}
		}

		//メニュー遷移　エンター７，８，９，１０
		if(BtnStyCD >= 7 && BtnStyCD <= 10){
			
			// Codes 7–10 are screen-level actions. Tab (7) plays SE04, and the rest play SE01.
			if(BtnStyCD == 7){															// タブボタン
				GameObject.Find("SEPlayer").SendMessage("SE04Play");
			}

			if(BtnStyCD != 7){															// タブボタン以外
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
			}

			// Code 8 is not handed off. It changes the control positions and prepares the button
			// slide within this method.
			if(BtnStyCD == 8){															// メニューボタン
				CPositionSet.CtrlPositionChange();
				ButtonSLDPosSet();														// ボタンスライド準備
			}

			// Codes 7, 9 and 10 are stored in EnterSW for other code to act on.
			if(BtnStyCD != 8){
				EnterSW = BtnStyCD;
			}
			return;
		}

		// マップ（１１＝仕事をする・・・１５＝クラスをかえる・７３＝装備確認）
		if(BtnStyCD >= 11 && BtnStyCD <= 16 || BtnStyCD == 73){
			
			// 共通（カーソル移動）
			GameObject.Find("Cursor1").transform.position = new Vector3(-90.0f,220.0f,100.0f);
			// Both map cursors are first parked at the top, and then only the chosen item's cursor
			// is placed at its slot. Code 16 uses Cursor3 at the bottom; all other codes use
			// Cursor1.
			GameObject.Find("Cursor3").transform.position = new Vector3(0.0f,220.0f,100.0f);	


			if(BtnStyCD == 11){		//　仕事をする	
				GameObject.Find("Cursor1").transform.position = new Vector3(-90.0f,220.0f,-100.0f);
			}

			if(BtnStyCD == 12){		//　依頼を受ける	
				GameObject.Find("Cursor1").transform.position = new Vector3(-90.0f,140.0f,-100.0f);
			}

			if(BtnStyCD == 13){		//　名前を決める	
				GameObject.Find("Cursor1").transform.position = new Vector3(-90.0f,60.0f,-100.0f);
			}

			if(BtnStyCD == 73){		//　装備確認	
				GameObject.Find("Cursor1").transform.position = new Vector3(90.0f,220.0f,-100.0f);
			}

			if(BtnStyCD == 14){		//　装備表示 タッチボタン判定		
				GameObject.Find("Cursor1").transform.position = new Vector3(90.0f,140.0f,-100.0f);
			}

			if(BtnStyCD == 15){		//　クラスをかえる	
				GameObject.Find("Cursor1").transform.position = new Vector3(90.0f,60.0f,-100.0f);
			}

			if(BtnStyCD == 16){		//　本番	
				GameObject.Find("Cursor3").transform.position = new Vector3(0.0f,-20.0f,-100.0f);
			}

			// プログラム用遷移
			if(BtnStyCD == 16){					// 本番時
				HaikeiDisplay(1);				// 背景半透明化
			}

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			// The list position is reset so any list opened from the map starts at its first
			// entry.
			HnListPos = 0;
			EnterSW = BtnStyCD;

			return;
		}

		// １７・１１４＝確定・１８・１１５＝キャンセル
		if(BtnStyCD == 17 || BtnStyCD == 18 || BtnStyCD == 114 || BtnStyCD == 115){
			
			// Decide codes place the cursor at (-90,60) and cancel codes at (90,60). These are the
			// name-entry button slots.
			if(BtnStyCD == 17 || BtnStyCD == 114){			// 確定
				Cursor.transform.position = new Vector3(-90.0f,60.0f,-100.0f);
			}
			if(BtnStyCD == 18 || BtnStyCD == 115){			// キャンセル
				Cursor.transform.position = new Vector3(90.0f,60.0f,-100.0f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnStyCD;
			return;
		}

		// １９～２９＝仕事場
		if(BtnStyCD >= 19 && BtnStyCD <= 29){

			// Each workplace code snaps the cursor to its grid slot at z -210, the depth used on
			// this screen.
			if(BtnStyCD == 19){								//　選ぶ仕事場名１
				Cursor.transform.position = new Vector3(-225.0f,135.0f,-210.0f);
			}
			if(BtnStyCD == 20){								//　選ぶ仕事場名２
				Cursor.transform.position = new Vector3(-75.0f,135.0f,-210.0f);
			}
			if(BtnStyCD == 21){								//　選ぶ仕事場名３
				Cursor.transform.position = new Vector3(75.0f,135.0f,-210.0f);
			}
			if(BtnStyCD == 22){								//　選ぶ仕事場名４
				Cursor.transform.position = new Vector3(225.0f,135.0f,-210.0f);
			}
			if(BtnStyCD == 23){								//　選ぶ仕事場名５
				Cursor.transform.position = new Vector3(-225.0f,55.0f,-210.0f);
			}
			if(BtnStyCD == 24){								//　選ぶ仕事場名６
				Cursor.transform.position = new Vector3(-75.0f,55.0f,-210.0f);
			}
			if(BtnStyCD == 25){								//　選ぶ仕事場名７
				Cursor.transform.position = new Vector3(75.0f,55.0f,-210.0f);
			}
			if(BtnStyCD == 26){								//　選ぶ仕事場名８
				Cursor.transform.position = new Vector3(225.0f,55.0f,-210.0f);
			}
			if(BtnStyCD == 27){								//　選ぶ仕事場名９
				Cursor.transform.position = new Vector3(-225.0f,-25.0f,-210.0f);
			}
			if(BtnStyCD == 28){								//　選ぶ仕事場名１０
				Cursor.transform.position = new Vector3(-75.0f,-25.0f,-210.0f);
			}
			if(BtnStyCD == 29){								//　条文詳細
				Cursor.transform.position = new Vector3(225.0f,-25.0f,-210.0f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnStyCD;
			return;
		}
	
		// ３０～４４＝続ける詳細
		if(BtnStyCD >= 30 && BtnStyCD <= 44){
			// Codes 41–43 fall in this range but set no cursor position; they are still handed
			// off.
			if(BtnStyCD == 30){			//　依頼の話を聞く（できない）
				Cursor.transform.position = new Vector3(0.0f,135.0f,-210.0f);
			}
			if(BtnStyCD == 31){			//　依頼のメモを見る
				Cursor.transform.position = new Vector3(0.0f,55.0f,-210.0f);
			}
			if(BtnStyCD == 32){			//　カーソル初期位置設定
				Cursor.transform.position = new Vector3(0.0f,-25.0f,-210.0f);
			}
			if(BtnStyCD == 33){			//　パーティー確認
				Cursor.transform.position = new Vector3(-90.0f,140.0f,-100.0f);
			}
			if(BtnStyCD == 34){			//　パーティー編成
				Cursor.transform.position = new Vector3(-90.0f,60.0f,-100.0f);
			}
			if(BtnStyCD == 35){			//　ほんば
				Cursor.transform.position = new Vector3(90.0f,140.0f,-100.0f);
			}
			if(BtnStyCD == 36){			//　術式確認
				Cursor.transform.position = new Vector3(90.0f,60.0f,-100.0f);
			}
			if(BtnStyCD == 37){			//　パーティー確認
				Cursor.transform.position = new Vector3(-90.0f,140.0f,-100.0f);
			}
			if(BtnStyCD == 38){			//　パーティー編成
				Cursor.transform.position = new Vector3(-90.0f,60.0f,-100.0f);
			}
			if(BtnStyCD == 39){			//　ほんば
				Cursor.transform.position = new Vector3(90.0f,140.0f,-100.0f);
			}
			if(BtnStyCD == 40){			//　術式確認
				Cursor.transform.position = new Vector3(90.0f,60.0f,-100.0f);
			}
			if(BtnStyCD == 44){			//　もどる
				Cursor.transform.position = new Vector3(90.0f,-20.0f,-100.0f);
			}

			// パーティー確認時パーティー不在時は処理しない
			if(BtnStyCD == 33 && GameObject.Find("GUIText27").guiText.material.color == KDB.Iro[4]){
				BtnStyCD = 0;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnStyCD;
			return;
		}

		// 内容選択
		if(BtnStyCD >= 141 && BtnStyCD <= 145){
			// Each of 141–145 snaps the cursor to its slot on the 2×3 grid.
			if(BtnStyCD == 141){			//　１
				Cursor.transform.position = new Vector3(-90.0f,140.0f,-100.0f);
			}
			if(BtnStyCD == 142){			//　２
				Cursor.transform.position = new Vector3(-90.0f,60.0f,-100.0f);
			}
			if(BtnStyCD == 143){			//　３
				Cursor.transform.position = new Vector3(-90.0f,-20.0f,-100.0f);
			}
			if(BtnStyCD == 144){			//　４
				Cursor.transform.position = new Vector3(90.0f,140.0f,-100.0f);
			}
			if(BtnStyCD == 145){			//　５
				Cursor.transform.position = new Vector3(90.0f,60.0f,-100.0f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnStyCD;
			return;
		}

		// クラス選択
		if(BtnStyCD >= 45 && BtnStyCD <= 56){

			// Class selection parks the right-side cursors, makes Cursor2 the live one and places
			// it on the chosen class slot. CrSW 0 keeps the next pass using Cursor2.
			GameObject.Find("Cursor1").layer = 0;			// カーソル基本位置
			GameObject.Find("Cursor4").layer = 0;
			GameObject.Find("Cursor6").layer = 0;
			GameObject.Find("Cursor2").layer = 9;
			GameObject.Find("Cursor1").transform.position = new Vector3(205.0f,145.0f,100.0f);
			GameObject.Find("Cursor4").transform.position = new Vector3(65.0f,145.0f,100.0f);
			GameObject.Find("Cursor6").transform.position = new Vector3(150.0f,65.0f,100.0f);

			if(BtnStyCD == 45){			// 剣侍
				GameObject.Find("Cursor2").transform.position = new Vector3(-215.0f,145.0f,-130.0f);
			}
			if(BtnStyCD == 46){			// 槍手
				GameObject.Find("Cursor2").transform.position = new Vector3(-215.0f,65.0f,-130.0f);
			}
			if(BtnStyCD == 47){			// 魔道師
				GameObject.Find("Cursor2").transform.position = new Vector3(-215.0f,-15.0f,-130.0f);
			}
			if(BtnStyCD == 48){			// 行者
				GameObject.Find("Cursor2").transform.position = new Vector3(-215.0f,-95.0f,-130.0f);
			}
			if(BtnStyCD == 49){			// 神聖魔
				GameObject.Find("Cursor2").transform.position = new Vector3(-215.0f,-175.0f,-130.0f);
			}
			if(BtnStyCD == 50){			// 舞士
				GameObject.Find("Cursor2").transform.position = new Vector3(-215.0f,-255.0f,-130.0f);
			}
			if(BtnStyCD == 51){			// 姫
				GameObject.Find("Cursor2").transform.position = new Vector3(-65.0f,145.0f,-130.0f);
			}
			if(BtnStyCD == 52){			// 武侍
				GameObject.Find("Cursor2").transform.position = new Vector3(-65.0f,65.0f,-130.0f);
			}
			if(BtnStyCD == 53){			// 歌姫
				GameObject.Find("Cursor2").transform.position = new Vector3(-65.0f,-15.0f,-130.0f);
			}
			if(BtnStyCD == 54){			// 異邦
				GameObject.Find("Cursor2").transform.position = new Vector3(-65.0f,-95.0f,-130.0f);
			}
			if(BtnStyCD == 55){			// 動物
				GameObject.Find("Cursor2").transform.position = new Vector3(-65.0f,-175.0f,-130.0f);
			}
			if(BtnStyCD == 56){			// 死者
				GameObject.Find("Cursor2").transform.position = new Vector3(-65.0f,-255.0f,-130.0f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnStyCD;
			CrSW = 0;
			return;
		}

		// 武器じゃない
		if(BtnStyCD == 57){

			// Code 57 makes Cursor1 live on the x 205 slot with CrSW 1. The other cursors are
			// parked.
			GameObject.Find("Cursor1").layer = 9;				// カーソル基本位置
			GameObject.Find("Cursor2").layer = 0;
			GameObject.Find("Cursor6").layer = 0;
			GameObject.Find("Cursor4").layer = 0;
			GameObject.Find("Cursor1").transform.position = new Vector3(205.0f,145.0f,-130.0f);
			GameObject.Find("Cursor2").transform.position = new Vector3(65.0f,145.0f,100.0f);
			GameObject.Find("Cursor4").transform.position = new Vector3(65.0f,145.0f,100.0f);

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			CrSW = 1;
			EnterSW = BtnStyCD;
			return;
		}

		// 武器
		if(BtnStyCD == 58){
			// The weapon code makes Cursor4 live at (65,145) with CrSW 4.
			Cursor = GameObject.Find("Cursor4");						// カーソル調整用
			GameObject.Find("Cursor1").layer = 0;				// カーソル基本位置
			GameObject.Find("Cursor2").layer = 0;
			GameObject.Find("Cursor6").layer = 0;
			GameObject.Find("Cursor4").layer = 9;
			GameObject.Find("Cursor1").transform.position = new Vector3(205.0f,145.0f,100.0f);
			GameObject.Find("Cursor2").transform.position = new Vector3(65.0f,145.0f,100.0f);
			GameObject.Find("Cursor4").transform.position = new Vector3(65.0f,145.0f,-130.0f);

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			CrSW = 4;
			EnterSW = BtnStyCD;
			return;
		}

		// 転職
		if(BtnStyCD == 75){
			// The change code makes Cursor6 live at (150,65) with CrSW 6.
			Cursor = GameObject.Find("Cursor4");						// カーソル調整用
			GameObject.Find("Cursor1").layer = 0;				// カーソル基本位置
			GameObject.Find("Cursor2").layer = 0;
			GameObject.Find("Cursor4").layer = 0;
			GameObject.Find("Cursor6").layer = 9;
			GameObject.Find("Cursor1").transform.position = new Vector3(205.0f,145.0f,100.0f);
			GameObject.Find("Cursor2").transform.position = new Vector3(65.0f,145.0f,100.0f);
			GameObject.Find("Cursor4").transform.position = new Vector3(65.0f,145.0f,100.0f);
			GameObject.Find("Cursor6").transform.position = new Vector3(150.0f,65.0f,-130.0f);

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			CrSW = 6;
			EnterSW = BtnStyCD;
			return;
		}

		// < 登録名指定 >
		if(BtnStyCD >= 59 && BtnStyCD <= 71){

			// A code from 59 to 71 is accepted only when ClassSW[code-59] is 1. Only then does the
			// cursor snap and wkOffFlg become 1.
			short	wkOffFlg = 0;
			if(BtnStyCD == 59 && ClassSW[0] == 1){			// １
				Cursor.transform.position = new Vector3(-190.0f,65.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 60 && ClassSW[1] == 1){			// ２
				Cursor.transform.position = new Vector3(-190.0f,-15.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 61 && ClassSW[2] == 1){			// ３
				Cursor.transform.position = new Vector3(-190.0f,-95.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 62 && ClassSW[3] == 1){			// ４
				Cursor.transform.position = new Vector3(-190.0f,-175.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 63 && ClassSW[4] == 1){			// ５
				Cursor.transform.position = new Vector3(-190.0f,-255.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 64 && ClassSW[5] == 1){			// ６
				Cursor.transform.position = new Vector3(0.0f,65.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 65 && ClassSW[6] == 1){			// ７
				Cursor.transform.position = new Vector3(0.0f,-15.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 66 && ClassSW[7] == 1){			// ８
				Cursor.transform.position = new Vector3(0.0f,-95.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 67 && ClassSW[8] == 1){			// ９
				Cursor.transform.position = new Vector3(0.0f,-175.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 68 && ClassSW[9] == 1){			// １０
				Cursor.transform.position = new Vector3(0.0f,-255.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 69 && ClassSW[10] == 1){			// １１
				Cursor.transform.position = new Vector3(190.0f,65.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 70 && ClassSW[11] == 1){			// １２
				Cursor.transform.position = new Vector3(190.0f,-15.0f,-130.0f);
				wkOffFlg = 1;
			}
			if(BtnStyCD == 71 && ClassSW[12] == 1){			// １３
				Cursor.transform.position = new Vector3(190.0f,-95.0f,-130.0f);
				wkOffFlg = 1;
			}
			// EnterSW is cleared first, so a press on a slot whose ClassSW entry is not 1 hands
			// nothing off, though SE01 still plays.
			EnterSW = 0;
			// Screen 8 stores the class number code-58 (1–13) in InputClsCD and hands off the code
			// itself. For example, 61 gives class 3 and EnterSW 61.
			if(CtrlSW == 8 && wkOffFlg == 1){
				InputClsCD = (short)(BtnStyCD - 58);				// 転職種別
				EnterSW = BtnStyCD;
			}
			// Screen 17 stores the same class number in ClsChClsCD but hands off code+57
			// (116–128), keeping it apart from screen 8. For example, 61 gives 118.
			if(CtrlSW == 17 && wkOffFlg == 1){
				ClsChClsCD = (short)(BtnStyCD - 58);			// 転職種別
				EnterSW = (short)(BtnStyCD + 57);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
		}

		// きりかえ
		if(BtnStyCD == 72){
			// The switch slot hands off 72 on screen 8 and 129 on screen 17. These match the codes
			// that cancel gives on those screens.
			Cursor.transform.position = new Vector3(190.0f,-255.0f,-130.0f);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(CtrlSW == 8){
				EnterSW = 72;
			}
			if(CtrlSW == 17){
				EnterSW = 129;
			}
		}

		// 依頼候補一覧（条文）
		if(BtnStyCD >= 101 && BtnStyCD <= 107){
			
			// A row is accepted only when its label text is not empty, so blank rows below a short
			// list cannot be chosen. Cancel (107) is always accepted.
			short	wkDunFlg = 0;
			if(BtnStyCD == 101 && GameObject.Find("I011a").guiText.text != string.Empty){	// １
				Cursor.transform.position = new Vector3(-5.0f,232.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 102 && GameObject.Find("I021a").guiText.text != string.Empty){	// ２
				Cursor.transform.position = new Vector3(-5.0f,152.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 103 && GameObject.Find("I031a").guiText.text != string.Empty){	// ３
				Cursor.transform.position = new Vector3(-5.0f,72.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 104 && GameObject.Find("I041a").guiText.text != string.Empty){	// ４
				Cursor.transform.position = new Vector3(-5.0f,-8.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 105 && GameObject.Find("I051a").guiText.text != string.Empty){	// ５
				Cursor.transform.position = new Vector3(-5.0f,-88.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 106 && GameObject.Find("I061a").guiText.text != string.Empty){	// ６
				Cursor.transform.position = new Vector3(-5.0f,-168.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 107){																// 取り消す
				Cursor.transform.position = new Vector3(-5.0f,-267.0f,-110.0f);
				wkDunFlg = 1;
			}

			// プログラム用変換
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			// The sound plays either way, but only an accepted row or cancel is stored in EnterSW.
			if(wkDunFlg == 1){
				EnterSW = BtnStyCD;
			}
		}

		// 依頼候補一覧（本番）
		if(BtnStyCD >= 108 && BtnStyCD <= 113 || BtnStyCD == 177){
			
			// Same row validation for the other list screens, with cancel 177 always accepted.
			short	wkDunFlg = 0;
			if(BtnStyCD == 108 && GameObject.Find("I011a").guiText.text != string.Empty){	// １
				Cursor.transform.position = new Vector3(-5.0f,232.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 109 && GameObject.Find("I021a").guiText.text != string.Empty){	// ２
				Cursor.transform.position = new Vector3(-5.0f,152.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 110 && GameObject.Find("I031a").guiText.text != string.Empty){	// ３
				Cursor.transform.position = new Vector3(-5.0f,72.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 111 && GameObject.Find("I041a").guiText.text != string.Empty){	// ４
				Cursor.transform.position = new Vector3(-5.0f,-8.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 112 && GameObject.Find("I051a").guiText.text != string.Empty){	// ５
				Cursor.transform.position = new Vector3(-5.0f,-88.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 113 && GameObject.Find("I061a").guiText.text != string.Empty){	// ６
				Cursor.transform.position = new Vector3(-5.0f,-168.0f,-110.0f);
				wkDunFlg = 1;
			}
			if(BtnStyCD == 177){																// 取り消す
				Cursor.transform.position = new Vector3(-5.0f,-267.0f,-110.0f);
				wkDunFlg = 1;
			}

			// プログラム用変換
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(wkDunFlg == 1){
				EnterSW = BtnStyCD;
			}
		}

		// 背景
		if(BtnStyCD == 991){
			// The background button dims the background through HaikeiDisplay(1) and hands off
			// 991.
			HaikeiDisplay(1);								// 背景半透明化
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnStyCD;								// 背景
		}

		// エラー
		if(BtnStyCD == 999){
			// Dismissing an error hands off 999. Other code decides what happens after an error.
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnStyCD;
		}
	}
}
