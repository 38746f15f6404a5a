/*
 * Runs the guild scene frame by frame as a state machine: CtrlSW holds the current screen step and
 * EnterSW a pending action, and most actions wait until EnterCnt reaches KDB.KeyResponse. Each
 * frame first handles the help overlay and the Windows quit menu, then turns at most one key
 * press, axis release or pad button into Inkey and returns early, so the action blocks run only on
 * frames with no such input. The action blocks are tested in source order, so a block that sets
 * EnterSW to a later block's value with EnterCnt already at the threshold chains into it in the
 * same frame. Character data goes to and comes back from the PcStatus01 scene through UDB.Matagi,
 * whose ItemShort and ItemInt slot layout must agree between the writing block and the reading
 * block. Errors go through EnterSW 998, which shows a message, and 999, which hides it and picks
 * the next state from ErrorSW.
 */
using UnityEngine;
using System;


public partial class CGuild : MonoBehaviour
{
	/// <summary>
	/// Unity calls this once per frame. Early returns end the frame, so only one input event and
	/// one pass over the pending actions are handled per call.
	/// </summary>
	void Update()
	{
		// While the help overlay is shown the whole frame is skipped, so no input is read and no
		// pending EnterSW action advances until HelpDispSW is cleared.
		if (KDB.HelpDispSW)
			return;

		/************************* ウィンドウズ終了メニュー表示 *************************/
		if (KDB.platformSW == 3) {				//         0 : Android
			// The quit menu opens only when platformSW is 3 and HikSw is 0. GetKey is true on
			// every frame the key is held, not just the first, so the guard below matters.
			if (KDB.HikSw == 0) {				//         1 : 
												//         2 : Web
												//         3 : Windows
				if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
					// -999 marks the menu as already open. Without this check, a key held over
					// several frames would overwrite the saved step with -999 and the restore
					// below would bring back -999 instead of the real step.
					if (CtrlSW != -999) {
						KDB.QuitCtrlSW = (short)CtrlSW;	// メニュー表示前のコントロールスイッチを保管
					}
					KDB.QuitEntSW = 0;
					KDB.QuitEntCnt = 0;
					// -999 matches none of the CtrlSW values tested in this method, so step-driven
					// handling is idle while the menu is up.
					CtrlSW = -999;
					KDB.KDBQuitSet(0);
					return;
				}
			}
		}
		// QuitEntSW 1 ends the application once QuitEntCnt reaches KeyResponse. QuitEntSW 2 closes
		// the menu with KDBQuitSet(1), puts the saved step back into CtrlSW, and clears the saved
		// step and both quit counters.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			Application.Quit();
		}
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			KDB.KDBQuitSet(1);
			// QuitCtrlSW is a short, so CtrlSW goes through it as a short and comes back widened
			// to int.
			CtrlSW = (int)KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		/*********************************** ＥＮＤ ***********************************/

		if (Input.GetKey(KeyCode.F1) && UDB.DebugSW)
		{
			// This debug jump only happens while UDB.DebugSW is set. DebugScene records the scene
			// it came from before the CheckIt scene is loaded.
			UDB.DebugScene = "Guild01";
			Application.LoadLevel("CheckIt");
		}

		/************************* キーボードＤｏｗｎ検知 *************************/
		if (Input.GetKeyDown(KeyCode.UpArrow)) {Inkey = 1; return;}
		// Key codes are: 1 up, 2 down, 3 left, 4 right, 5 confirm (Z or Return), 6 cancel (X or
		// Escape), 7 F12, 8 S, 9 A, 10 C. Each check returns, so the first matching key wins. If
		// Up and Z go down in the same frame, Inkey is 1 and the Z press is lost, because
		// GetKeyDown is only true on the frame the key went down. On Windows with HikSw 0, a held
		// Escape is caught by the quit branch before it gets here.
		if (Input.GetKeyDown(KeyCode.Keypad8)) {Inkey = 1; return;}
		if (Input.GetKeyDown(KeyCode.DownArrow)) {Inkey = 2; return;}
		if (Input.GetKeyDown(KeyCode.Keypad2)) {Inkey = 2; return;}
		if (Input.GetKeyDown(KeyCode.LeftArrow)) {Inkey = 3; return;}
		if (Input.GetKeyDown(KeyCode.Keypad4)) {Inkey = 3; return;}
		if (Input.GetKeyDown(KeyCode.RightArrow)) {Inkey = 4; return;}
		if (Input.GetKeyDown(KeyCode.Keypad6)) {Inkey = 4; return;}
		if (Input.GetKeyDown(KeyCode.Z)) {Inkey = 5; return;}
		if (Input.GetKeyDown(KeyCode.Return)) {Inkey = 5; return;}
		if (Input.GetKeyDown(KeyCode.X)) {Inkey = 6; return;}
		if (Input.GetKeyDown(KeyCode.Escape)) {Inkey = 6; return;}
		if (Input.GetKeyDown(KeyCode.F12)) {Inkey = 7; return;}
		if (Input.GetKeyDown(KeyCode.S)) {Inkey = 8; return;}
		if (Input.GetKeyDown(KeyCode.A)) {Inkey = 9; return;}
		if (Input.GetKeyDown(KeyCode.C)) {Inkey = 10; return;}

		/*************************** マウスＤｏｗｎ検知 ***************************/
		InpWhl = Input.GetAxis("Mouse ScrollWheel");
		// Wheel movement is summed into InpWhlUpDw and not turned into Inkey here, so the total
		// keeps building until something else reads or resets it.
		if (InpWhl != 0)		{InpWhlUpDw = InpWhlUpDw + InpWhl;}

		InpHor1 = Input.GetAxis("Horizontal");
		// InpHor2 and InpVtc2 keep the last non-zero axis value, so a direction fires on release
		// instead of on every frame the stick is held.
		if (InpHor1 != 0)		{InpHor2 = InpHor1;}						//	ジョイパッド復帰時「ゆっくり死ぬ」現象
		InpVtc1 = Input.GetAxis("Vertical");
		if (InpVtc1 != 0)		{InpVtc2 = InpVtc1;}

		// A direction fires only on the frame the axis returns to 0, and only if the last stored
		// value was at full tilt. Example: horizontal values 0.4, 1.0, 0 give Inkey 4 on the zero
		// frame, and InpHor2 is reset. Values 0.4, 0.8, 0 give nothing, and InpHor2 keeps 0.8
		// until the next non-zero reading replaces it.
		if (InpHor1 == 0) {
			if (InpHor2 <= -1)	{Inkey = 3; InpHor2 = 0; return;}	//	←
			if (InpHor2 >= 1)	{Inkey = 4; InpHor2 = 0; return;}	//	→
		}
		// Horizontal is tested first and returns. If both axes are released in the same frame,
		// only the horizontal direction fires; the vertical value stays stored and fires on the
		// next frame, because the vertical axis is still 0 then.
		if (InpVtc1 == 0) {
			if (InpVtc2 <= -1)	{Inkey = 2; InpVtc2 = 0; return;}	//	↓
			if (InpVtc2 >= 1)	{Inkey = 1; InpVtc2 = 0; return;}	//	↑
		}

		/***************************　ジョイパッドボタン  ***************************/
		if (Input.GetKeyDown(KeyCode.JoystickButton1))  {Inkey = 5; return;}
		// Pad buttons are read after the axes, so an axis release in the same frame takes
		// priority. Button 1 confirms (5), button 2 cancels (6), and buttons 3, 0 and 9 map to 10,
		// 8 and 9.
		if (Input.GetKeyDown(KeyCode.JoystickButton2))  {Inkey = 6; return;}
		if (Input.GetKeyDown(KeyCode.JoystickButton3))  {Inkey = 10; return;}
		if (Input.GetKeyDown(KeyCode.JoystickButton0))  {Inkey = 8; return;}
		if (Input.GetKeyDown(KeyCode.JoystickButton9))  {Inkey = 9; return;}
		/************************* ＳＡＶＥＴＥＸＴ **************************/
		if (KDB.SaveCnt > 0) {
			// The save notice is put on layer 0, then on 9 if CameraSub is enabled and on 10 if
			// CameraSub1 is enabled. When both cameras are on, layer 10 wins because it is set
			// last.
			GameObject.Find("SaveText").layer = 0;
			if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled == true) {
				GameObject.Find("SaveText").layer = 9;
			}
			if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled == true) {
				GameObject.Find("SaveText").layer = 10;
			}
			// SaveTextDisp takes the current count and returns the next one, so the notice stays
			// shown until it returns 0 or less.
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
		}
		/*********************************** ＥＮＤ ***********************************/
		if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {
			// EnterSW 7 returns to the title scene. ResetSW is set to 1 and BGMKeizoku to 0 before
			// the load.
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}

		// EnterSW 8 fires at once without waiting on EnterCnt, and clears itself so
		// CtrlPositionChange runs only once.
		if (EnterSW == 8) {
			CPositionSet.CtrlPositionChange();
			EnterSW = 0; EnterCnt = 0;
		}
		if (EnterSW == 9) {
			// Fade-out of the Entr panel: alpha = (KeyResponse - EnterCnt) * 6.2, clamped at 0,
			// applied only in the last 40 counts. Example with KeyResponse 50: EnterCnt 9 does
			// nothing (9+40 < 50), EnterCnt 10 gives 248, 49 gives 6.2, and at 50 the panel is set
			// to 255 and help opens.
			float Wk1 = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (Wk1 <= 0) {Wk1 = 0;}
			if (EnterCnt + 40 >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(2, Wk1);				// Entrパネル
			}
			if (EnterCnt >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(2, 255f);				// Entrパネル
				EnterSW = 0; EnterCnt = 0;
				KDB.HelpDispSW = true;							//---------> ヘルプ
				// The layer of KeyImageR is saved into HelpHkeyLy before help is shown.
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				// The help page number sent to HelpScript depends on the current step. Steps 1 and
				// 3 to 6 share one page, and steps 7 and 8 share another.
				if (CtrlSW == 0) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1601);
				}
				if (CtrlSW == 1) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1611);
				}
				if (CtrlSW == 2) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1621);
				}
				if (CtrlSW == 3) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1611);
				}
				if (CtrlSW == 4) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1611);
				}
				if (CtrlSW == 5) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1611);
				}
				if (CtrlSW == 6) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1611);
				}
				if (CtrlSW == 7) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1631);
				}
				if (CtrlSW == 8) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1631);
				}
				// This test is separate from the ones above, so a step at or above 8 also sends
				// page 1601 after any page sent for that exact step.
				if (CtrlSW >= 8) {
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 1601);
				}
				//----------------------------------------------<
			}
		}
		//--------------------------------------------------------------------
		//	ヘルプウィンドウ(キャラクタ作成画面)
		//		0:目的のが冒険者ギルド/2:冒険者の登録/7:クラスを選択
		//--------------------------------------------------------------------
		if (CtrlSW == 2 && CDB.CDB50ETC.SW[84] == 0) {						// r16
			CDB.CDB50ETC.SW[84] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu();
		}
		if (CtrlSW == 7 || CtrlSW == 8) {
			if (CDB.CDB50ETC.SW[85] == 0) {
				CDB.CDB50ETC.SW[85] = 1;
				KDB.HelpYudoSW = 1;
				CPositionSet.HelpYudoTenmetu();
			}
		}
		/****************************************************************************/
		//	PCステータス
		/****************************************************************************/
		if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) {
			// EnterSW 10 flips KDBEzySW between 0 and 1. The return after the first flip stops the
			// second test from flipping it straight back in the same frame.
			EnterSW = 0; EnterCnt = 0;
			if (KDB.KDBEzySW == 1)	 {
				KDB.KDBEzySW = 0; return;
			}
			if (KDB.KDBEzySW == 0) {
				KDB.KDBEzySW = 1; return;
			}
		}
		/****************************************************************************/
		//	冒険者の登録
		/****************************************************************************/
		if (EnterSW == 11 && EnterCnt >= KDB.KeyResponse) {
			// Starting registration resets the CDB work area and runs InsCDB01PCCheck. If that
			// leaves ErrorSW at 3, the error dialog is shown instead of the name entry.
			InsCDBInitialize();
			InsCDB01PCCheck();
			if (ErrorSW == 3) {
				EnterSW = 998;
				return;
			}
			// ObjVisible(1) and ObjSet(2) change the panel set shown before the name entry objects
			// are moved into place.
			ObjVisible(1); ObjSet(2);
			GameObject.Find("GUIText00").guiText.text = "冒険者の登録";
			GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 60f, 100f);	//	カーソル
			GameObject.Find("NameCube").transform.position = new Vector3(0f, 140f, -110f);	//	名前Cube
			GameObject.Find("NameWaku").transform.position = new Vector3(0f, 135f, -15f);	//	名前枠
			GameObject.Find("GdSnWaku").transform.position = new Vector3(0f, 140f, 100f);	//	枠
			// The name buffer and its focus index start empty, so a name typed on an earlier visit
			// is not carried over.
			wkNameArea = string.Empty;
			wkNameFocus = 0;
			// Step 1 is the name entry. EnterSW and EnterCnt are cleared so the confirm action
			// does not fire again.
			CtrlSW = 1; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	冒険者ギルド
		/****************************************************************************/
		if (EnterSW == -12) {
			// A return with Matagi ID 20 holds the list position and source row in ItemInt[6] and
			// [7]. They are copied into ItemShort[1] and [2] so the code below reads one layout
			// for every ID.
			if (UDB.Matagi.ID == 20) {					// チェンジクラス
				UDB.Matagi.ItemShort[1] = (short)UDB.Matagi.ItemInt[6];
				UDB.Matagi.ItemShort[2] = (short)UDB.Matagi.ItemInt[7];
			}
			// HnListPos is the first list index shown. ID 15 restarts at 0 and sets DelRetSw,
			// which makes an empty list return quietly to the guild menu instead of showing an
			// error.
			HnListPos = UDB.Matagi.ItemShort[1];
			if (UDB.Matagi.ID == 15) {
				DelRetSw = 1;
				HnListPos = 0;
			}
			// ItemShort[2] holds the row action (101 to 107) that was chosen before leaving.
			// Cursor5 is placed on that row at y = 232 - 80 * (value - 101); for example, 104
			// gives -8.
			if (UDB.Matagi.ItemShort[2] == 101) {
				GameObject.Find("Cursor5").transform.position = new Vector3(-5f, 232f, -110);}
			if (UDB.Matagi.ItemShort[2] == 102) {
				GameObject.Find("Cursor5").transform.position = new Vector3(-5f, 152f, -110);}
			if (UDB.Matagi.ItemShort[2] == 103) {
				GameObject.Find("Cursor5").transform.position = new Vector3(-5f, 72f, -110);}
			if (UDB.Matagi.ItemShort[2] == 104) {
				GameObject.Find("Cursor5").transform.position = new Vector3(-5f, -8f, -110);}
			if (UDB.Matagi.ItemShort[2] == 105) {
				GameObject.Find("Cursor5").transform.position = new Vector3(-5f, -88f, -110);}
			if (UDB.Matagi.ItemShort[2] == 106) {
				GameObject.Find("Cursor5").transform.position = new Vector3(-5f, -168f, -110);}
			if (UDB.Matagi.ItemShort[2] == 107) {
				GameObject.Find("Cursor5").transform.position = new Vector3(-5f, -248f, -110);}
			// This test follows the row tests on purpose, so ID 15 always ends with Cursor5 at y
			// 232 and z 100, whatever row was stored.
			if (UDB.Matagi.ID == 15) {	//	スイッチの後に格納　表示場所切替 2016.06.19
				GameObject.Find("Cursor5").transform.position = new Vector3(-5f, 232f, 100f);
			}
			// Each return ID reopens its list: 14 shows, 15 and 16 delete, 18 and 20 change class.
			// An ID not listed leaves EnterSW at -12.
			if (UDB.Matagi.ID == 14) {EnterSW = 12;}
			if (UDB.Matagi.ID == 15) {EnterSW = 13;}
			if (UDB.Matagi.ID == 16) {EnterSW = 13;}
			if (UDB.Matagi.ID == 18) {EnterSW = 15;}
			if (UDB.Matagi.ID == 20) {EnterSW = 74;}
			CPositionSet.MatagiFormat();
			// EnterCnt is set to the threshold so the list block below, which comes later in this
			// method, builds the list in the same frame.
			EnterCnt = KDB.KeyResponse; CtrlSW = 0;
			// If GuildJyoTaiParty reports 1, EnterSW is replaced by 998 before the list block is
			// reached, so error 13 is shown and no list is built.
			if (GuildJyoTaiParty() == 1) {ErrorSW = 13; EnterSW = 998;}		//	パーティ所属チェック
		}
		//--------------------------------------------------------------------
		//	 12	表示する冒険者の選択
		//	 13	2014.03.21	INSERT		削除する冒険者の選択
		//	 14	2014.03.21	INSERT		名前を変更する冒険者の選択
		//	 15	2014.08.16	INSERT		転職する冒険者の選択
		//	 73	2015.02.14	INSERT		一覧の表示順を変更する冒険者の選択
		//--------------------------------------------------------------------
		if ((EnterSW >= 12 && EnterSW <= 15) || (EnterSW >= 73 && EnterSW <= 74)) {
			if (EnterCnt >= KDB.KeyResponse) {
				// PcList returns comma-separated IDs. The class change actions ask with argument
				// 4, and all the other actions ask with 0.
				if (EnterSW == 12) {HnListSnd = CKansu.PcList(0);}
				if (EnterSW == 13) {HnListSnd = CKansu.PcList(0);}
				if (EnterSW == 14) {HnListSnd = CKansu.PcList(0);}
				if (EnterSW == 15) {HnListSnd = CKansu.PcList(4);}
				if (EnterSW == 73) {HnListSnd = CKansu.PcList(0);}
				if (EnterSW == 74) {HnListSnd = CKansu.PcList(4);}
				// Splitting an empty string still gives one empty element, so HnListLen is 1 when
				// there are no adventurers. The empty-string test below is what detects that case.
				HnListStr = HnListSnd.Split(',');
				HnListLen = (short)(HnListStr.Length);
				if (HnListSnd == string.Empty) {	//---- Ｎｏ冒険者
					// DelRetSw is set only by the ID 15 return. It makes an empty list go back to
					// the guild menu without a message, and the flag is cleared on the way.
					if (DelRetSw == 1) {
						CtrlSW = 0; EnterSW = 0; EnterCnt = 0; DelRetSw = 0; return;
					}
					// With no adventurers, class change reports error 10 and every other action
					// reports error 11. After the dialog, error 999 sends both back to step 0.
					if (EnterSW == 12) {ErrorSW = 11;}
					if (EnterSW == 13) {ErrorSW = 11;}
					if (EnterSW == 14) {ErrorSW = 11;}
					if (EnterSW == 73) {ErrorSW = 11;}	// 2015.02.14	INSERT		表示順変更
					if (EnterSW == 15) {ErrorSW = 10;}
					EnterSW = 998;
					return;
				}
				GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)1);
				// Script_Itiran builds the list from "1,<first shown index>,<id list>", so
				// HnListPos must be set before this message is sent.
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1," + HnListPos + "," + HnListSnd);	//	2014.08.16 Script_Difficulty→Script_Itiran
				if (EnterSW == 12) {GameObject.Find("GUIText00").guiText.text = "冒険者の表示";}
				if (EnterSW == 13) {GameObject.Find("GUIText00").guiText.text = "冒険者の削除";}
				if (EnterSW == 14) {GameObject.Find("GUIText00").guiText.text = "名前の変更";}
				if (EnterSW == 15) {GameObject.Find("GUIText00").guiText.text = "転職する";}
				if (EnterSW == 73) {GameObject.Find("GUIText00").guiText.text = "表示順の変更";}	// 2015.02.14	INSERT		表示順変更
				if (EnterSW == 74) {GameObject.Find("GUIText00").guiText.text = "転職する";}
				// The title, its frame and Cursor5 are moved to layer 10 so they draw with the
				// list view, and KeyImageDepth(10) moves the key icons to match.
				CPositionSet.KeyImageDepth(10);
				GameObject.Find("GUIText00").layer = 10;
				GameObject.Find("GdTlWaku").layer = 10;
				GameObject.Find("Cursor5").layer = 10;		//	/20131225
				
				
				ObjVisible(1); ObjVisible(10);												//	Guild01
				// Only Cursor5's depth is changed, so the row position set by the return handling
				// above is kept.
				Vector3 pos = GameObject.Find("Cursor5").transform.position;
				pos.z = -110f;
				GameObject.Find("Cursor5").transform.position = pos;						//	カーソル
				GameObject.Find("GdSnWaku").transform.position = new Vector3(0f, 140f, 100f);	//	枠
				GameObject.Find("GdHaikei").transform.position = new Vector3(0f, 0f, 100f);		//	選択肢背景
				GameObject.Find("GdMnWaku").transform.position  = new Vector3(0f, 0f, 100f);	//	ＰＣ位置切替
				GameObject.Find("GdMnWakuHG").transform.position  = new Vector3(0f, 0f, 100f);	//	背景色変更　2014.06.01
				GameObject.Find("PNmWk").transform.position = new Vector3(0f, 0f, 100f);		//	冒険者名枠
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 140f, 100f);	//	カーソル
				
				// CtrlSW 10 to 14 are the list steps; EnterSW 74 has no list step of its own. Rows
				// chosen on the list arrive later as EnterSW 101 to 113.
				if (EnterSW == 12) {CtrlSW = 10;}
				if (EnterSW == 13) {CtrlSW = 11;}
				if (EnterSW == 14) {CtrlSW = 12;}
				if (EnterSW == 15) {CtrlSW = 13;}
				if (EnterSW == 73) {CtrlSW = 14;}		// 2015.02.14	INSERT		表示順変更
				// Order matters: 74 is kept and then turned into 304, which saves CDB sets 1 and 2
				// and shows message 9. Every other action is cleared to 0.
				if (EnterSW != 74) {EnterSW = 0;}		// 2015.02.14	INSERT		表示順変更 2015.02.23
				if (EnterSW == 74) {EnterSW = 304;}		// 2015.02.14	INSERT		表示順変更 2015.02.23
				EnterCnt = 0;
			}
		}
		/****************************************************************************/
		//	転職
		/****************************************************************************/
		if (EnterSW == 16) {
			// Same 40-count fade as the help transition, here applied to object group 1 before
			// leaving for the town scene.
			float WKAlp = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (WKAlp <= 0) {WKAlp = 0;}
			if (EnterCnt + 40 >= KDB.KeyResponse) {	// フェードアウトタイミング
				CPositionSet.ObjFadeOut(1, WKAlp);		// 選択リスト
			}
			if (EnterCnt >= KDB.KeyResponse) {
				// Auto-save runs before the scene load only when KDB.SaveAuto is 0. BGMKeizoku 0
				// is set before Town01 loads.
				if (KDB.SaveAuto == 0) {CPositionSet.AutoSaveProc();}	// 自動セーブ
				KDB.BGMKeizoku = 0;
				Application.LoadLevel("Town01");
			}
		}
		/****************************************************************************/
		//	冒険者の登録
		/****************************************************************************/
		if (EnterSW == 17 && EnterCnt >= KDB.KeyResponse) {
			// An empty name gives error 2. Otherwise the name is converted by CMoji.HenMoji into
			// wkNameArea1 and DoumeiCheck may set an error. The test below treats any ErrorSW of 1
			// or more as a failure, so ErrorSW must be 0 on entry; the 999 handler clears it.
			if (wkNameArea == string.Empty) {ErrorSW = 2;}
			if (wkNameArea != string.Empty) {
				wkNameArea1 = CMoji.HenMoji(wkNameArea);
				DoumeiCheck();
			}
			if (ErrorSW >= 1) {EnterSW = 998; return;}
			// The converted name is kept, and level 1 with 0 experience is set. Race selection
			// then opens as step 2.
			InputName = wkNameArea1;
			InputLv = 1;
			InputEP = 0;
			ObjVisible(2); ObjSet(3);
			GameObject.Find("GUIText10SzkIn").guiText.text = "＊「" + wkNameArea1 + "」の種族を選んでください＊";
			GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 15f, 100f);	//	カーソル
			GameObject.Find("Cursor2").transform.position =  new Vector3(-225f, 135f, -210f);	//	カーソル＜2＞
			GameObject.Find("SzkCube").transform.position = new Vector3(0f, 95f, -200f);	//	種族Cube
			GameObject.Find("NameWaku").transform.position = new Vector3(0f, 135f, 100f);	//	枠
			GameObject.Find("NameCube").transform.position = new Vector3(0f, 95f, 110f);	//	名前Cube
			CtrlSW = 2; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	戻る①	 キャラクター作成
		/****************************************************************************/
		if (EnterSW == 18 && EnterCnt >= KDB.KeyResponse) {
			// Goes back from name entry to the guild top (step 0) and moves the name objects back
			// to their resting positions.
			ObjVisible(2); ObjSet(1);
			GameObject.Find("GUIText00").guiText.text = "冒険者ギルド";
			GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 220f, -100f);	//	カーソル
			GameObject.Find("NameCube").transform.position = new Vector3(0f, 140f, 110f);	//	名前Cube
			GameObject.Find("NameWaku").transform.position = new Vector3(0f, 135f, 100f);	//	枠
			GameObject.Find("GdSnWaku").transform.position = new Vector3(0f, 100f, -15f);	//	枠
			CtrlSW = 0; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	種族
		/****************************************************************************/
		if (EnterSW >= 19 && EnterSW <= 28 && EnterCnt >= KDB.KeyResponse) {
			// Race codes are odd: code = 2 * (EnterSW - 19) + 1, so 19 gives 1 and 28 gives 19.
			// The sex choice later adds 0 or 1.
			if (EnterSW == 19) {InputSzkCD = 1;}
			if (EnterSW == 20) {InputSzkCD = 3;}
			if (EnterSW == 21) {InputSzkCD = 5;}
			if (EnterSW == 22) {InputSzkCD = 7;}
			if (EnterSW == 23) {InputSzkCD = 9;}
			if (EnterSW == 24) {InputSzkCD = 11;}
			if (EnterSW == 25) {InputSzkCD = 13;}
			if (EnterSW == 26) {InputSzkCD = 15;}
			if (EnterSW == 27) {InputSzkCD = 17;}
			if (EnterSW == 28) {InputSzkCD = 19;}
			// ObjVisible(3) and ObjSet(4) swap the race panel for the sex panel, and CtrlSW 3
			// makes sex selection the active step.
			ObjVisible(3); ObjSet(4);
			GameObject.Find("Cursor2").transform.position =  new Vector3(-225f, 135f, 100f);	//	カーソル＜2＞
			GameObject.Find("Cursor3").transform.position =  new Vector3(0f, 135f, -210f);	//	カーソル＜3＞
			GameObject.Find("SbtCube").transform.position = new Vector3(0f, 95f, -200f);	//	性別Cube
			GameObject.Find("SzkCube").transform.position = new Vector3(0f, 95f, 100f);	//	種族Cube
			CtrlSW = 3; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	戻る②	 名前を入力してください
		/****************************************************************************/
		if (EnterSW == 29 && EnterCnt >= KDB.KeyResponse) {
			// Goes back from race selection to name entry (step 1). Name focus is reset so editing
			// starts at the beginning.
			ObjVisible(3); ObjSet(2);
			GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 60f, 100f);	//	カーソル＜1＞
			GameObject.Find("Cursor2").transform.position =  new Vector3(-225f, 135f, 100f);	//	カーソル＜2＞
			GameObject.Find("NameWaku").transform.position = new Vector3(0f, 135f, -15f);	//	枠
			GameObject.Find("NameCube").transform.position = new Vector3(0f, 140f, -110f);	//	名前Cube
			GameObject.Find("SzkCube").transform.position = new Vector3(0f, 95f, 100f);	//	種族Cube
			CtrlSW = 1; EnterSW = 0; EnterCnt = 0; wkNameFocus = 0;
		}
		/****************************************************************************/
		//	性別
		/****************************************************************************/
		if (EnterSW >= 30 && EnterSW <= 31 && EnterCnt >= KDB.KeyResponse) {
			// EnterSW 30 or 31 gives wkSaveSex 0 or 1, and this is added to the odd race code.
			// Example: race 7 with EnterSW 31 gives 8. wkSaveSex is kept so the back step can take
			// it off again.
			wkSaveSex = (short)(EnterSW - 30);
			InputSzkCD = (short)(InputSzkCD + wkSaveSex);
			ObjVisible(4); ObjSet(5);
			GameObject.Find("GUIText26").guiText.text = "＊性格を選んでください＊";
			GameObject.Find("GUIText27").guiText.text = "善";
			GameObject.Find("GUIText28").guiText.text = "中立";
			GameObject.Find("GUIText29").guiText.text = "悪";
			GameObject.Find("GUIText30").guiText.text = "ひとつ戻る";
			// After the sex is added, codes 7 and 8 are the two sexes of one race. For them the
			// alignment prompt gets an extra line and the first option's text is recolored with
			// Iro[4].
			if (InputSzkCD == 7 || InputSzkCD == 8) {
				GameObject.Find("GUIText26").guiText.text = "　　　＊性格を選んでください＊" + "\n" + "ダークエルフは「善」を選択できません";
			}
			if (InputSzkCD == 7 || InputSzkCD == 8) {
				GameObject.Find("GUIText27").guiText.material.color = KDB.Iro[4];		//	白さん
			}
			GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 140f, -100f);	//	カーソル＜1＞
			GameObject.Find("Cursor3").transform.position =  new Vector3(0f, 135f, 100f);		//	カーソル＜3＞
			GameObject.Find("SbtCube").transform.position = new Vector3(0f, 95f, 100f);	//	性別Cube
			GameObject.Find("NameWaku").transform.position = new Vector3(0f, 135f, -15f);	//	枠
			CtrlSW = 4; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	戻る③	 種族
		/****************************************************************************/
		if (EnterSW == 32 && EnterCnt >= KDB.KeyResponse) {
			ObjVisible(4); ObjSet(3);
			GameObject.Find("GUIText10SzkIn").guiText.text = "＊「" + wkNameArea1 + "」の種族を選んでください＊";
			GameObject.Find("SbtCube").transform.position = new Vector3(0f, 95f, 100f);	//	性別Cube
			GameObject.Find("Cursor3").transform.position =  new Vector3(0f, 135f, 100f);		//	カーソル＜3＞
			GameObject.Find("Cursor2").transform.position =  new Vector3(-225f, 135f, -210f);	//	カーソル＜2＞
			GameObject.Find("SzkCube").transform.position = new Vector3(0f, 95f, -200f);	//	種族Cube
			CtrlSW = 2; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	性格
		/****************************************************************************/
		if (EnterSW >= 33 && EnterSW <= 35 && EnterCnt >= KDB.KeyResponse) {
			// Alignment is EnterSW - 32, so 33 to 35 give 1 to 3. The same text objects are then
			// reused for the household wealth question.
			InputSeikak = (short)(EnterSW - 32);
			// This resets the first option to Iro[0], undoing the Iro[4] color that races 7 and 8
			// get on the alignment screen.
			GameObject.Find("GUIText27").guiText.material.color = KDB.Iro[0];			//	黒
			GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 140f, -100f);	//	カーソル＜1＞
			GameObject.Find("GUIText26").guiText.text = "＊家庭の経済状態は？＊";
			GameObject.Find("GUIText27").guiText.text = "裕福";
			GameObject.Find("GUIText28").guiText.text = "標準";
			GameObject.Find("GUIText29").guiText.text = "貧困";
			CtrlSW = 5; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	戻る①	 性別
		/****************************************************************************/
		if (EnterSW == 36 && EnterCnt >= KDB.KeyResponse) {
			ObjVisible(5); ObjSet(4);
			GameObject.Find("GUIText27").guiText.material.color = KDB.Iro[0];						//	黒
			GameObject.Find("Cursor3").transform.position =  new Vector3(0f, 135f, -210f);		//	カーソル＜3＞
			GameObject.Find("SbtCube").transform.position = new Vector3(0f, 95f, -200f);	//	性別Cube
			GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 140f, 100f);	//	カーソル＜1＞
			GameObject.Find("NameWaku").transform.position = new Vector3(0f, 135f, 100f);	//	枠
			// Taking wkSaveSex off returns InputSzkCD to the odd race code. Without this, choosing
			// a sex again would add a second time (for example, 8 would become 9).
			InputSzkCD = (short)(InputSzkCD - wkSaveSex);
			CtrlSW = 3; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	家庭の経済状態
		/****************************************************************************/
		if (EnterSW >= 37 && EnterSW <= 39 && EnterCnt >= KDB.KeyResponse) {
			// Wealth is EnterSW - 36, so 37 to 39 give 1 to 3. ObjSet(11) is applied and the age
			// step (CtrlSW 6) opens.
			wkSaveHinpu = (short)(EnterSW - 36);
			ObjSet(11);									//	Ａ心忌忘失パネルＯＦＦ
			CtrlSW = 6; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	戻る②	 性格
		/****************************************************************************/
		if (EnterSW == 40 && EnterCnt >= KDB.KeyResponse) {
			// Goes back from wealth to alignment (step 4) and rebuilds the alignment texts,
			// including the race 7 and 8 note and color.
			GameObject.Find("GUIText26").guiText.text = "＊性格を選んでください＊";
			GameObject.Find("GUIText27").guiText.text = "善";
			GameObject.Find("GUIText28").guiText.text = "中立";
			GameObject.Find("GUIText29").guiText.text = "悪";
			if (InputSzkCD == 7 || InputSzkCD == 8) {
				GameObject.Find("GUIText26").guiText.text = "　　　＊性格を選んでください＊" + "\n" + "ダークエルフは「善」を選択できません";
			}
			if (InputSzkCD == 7 || InputSzkCD == 8) {
				GameObject.Find("GUIText27").guiText.material.color = KDB.Iro[4];		//	白さん
			}
			GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 140f, -100f);	//	カーソル＜1＞
			CtrlSW = 4; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	年齢
		/****************************************************************************/
		if (EnterSW >= 141 && EnterSW <= 145 && EnterCnt >= KDB.KeyResponse) {
			// Age bracket 1 to 5 comes from EnterSW 141 to 145.
			if (EnterSW == 141) {wkSaveNenre = 1;}	//	10代
			if (EnterSW == 142) {wkSaveNenre = 2;}	//	20代
			if (EnterSW == 143) {wkSaveNenre = 3;}	//	30代
			if (EnterSW == 144) {wkSaveNenre = 4;}	//	40代
			if (EnterSW == 145) {wkSaveNenre = 5;}	//	50代
			InputEP = 0;
			InputLv = 1;
			// InputDay comes from CRan.CreRan(0,359), and level and experience are reset in case
			// an earlier pass changed them.
			InputDay = CRan.CreRan(0,359);
			// CameraSub is turned on and Cursor2 and the key icons move to layer 9 for the stat
			// screen.
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;		// ＯＦＦからＯＮに切替
			GameObject.Find("NryWaku").transform.position = new Vector3(0f, -16f, -120f);	//	股能力
			GameObject.Find("Cursor2").layer = 9;													// Cursor2
			CPositionSet.KeyImageDepth(9);
			// The stat panel is built in this order: base stats, race stats, then the stat texts.
			// After that, ClassSW and its texts are set from those stats, and ClassCnt is shown as
			// the number of candidates.
			InsNouryokuMae(); InsNouryokuMaeSzk(); InsNouryokuMoji();
			ObjVisible(5); ObjSet(6); ObjSet(7); ObjSet(8);
			InsNouryokuClassSW();
			InsNouryokuClassGUItext();
			GameObject.Find("Cursor2").transform.position =  new Vector3(-215f, 145f, -130f);	//	カーソル＜2＞
			GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 140f, 100f);		//	カーソル＜1＞
			GameObject.Find("AgeWaku").transform.position = new Vector3(0f, 95f, 100f);	//	Ｗｏｒｌｄ格納
			GameObject.Find("NryEntr").transform.position = new Vector3(205f, 145f, -125f);	//	定型表示ＯＦＦ
			GameObject.Find("NryFrmt").transform.position = new Vector3(65f, 145f, -125f);	//	定型表示ＯＦＦ
			GameObject.Find("GUIText50Class").guiText.text = "── 選択可能クラス ──";
			GameObject.Find("GUIText65Auto").guiText.text = CMoji.HenMoji("就職相談（候補：" + ClassCnt + "）");
			// EnterSWB 0 means the stat buttons add points. Step 7 is the bonus allocation step.
			EnterSWB = 0;
			CtrlSW = 7; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	戻る①	 ボーナス
		/****************************************************************************/
		if (EnterSW == 44 && EnterCnt >= KDB.KeyResponse) {
			// Goes back from the stat screen to the wealth question (step 5) and restores its
			// texts.
			ObjVisible(5); ObjSet(5);
			GameObject.Find("GUIText26").guiText.text = "＊家庭の経済状態は？＊";
			GameObject.Find("GUIText27").guiText.text = "裕福";
			GameObject.Find("GUIText28").guiText.text = "標準";
			GameObject.Find("GUIText29").guiText.text = "貧困";
			GameObject.Find("GUIText30").guiText.text = "ひとつ戻る";
			GameObject.Find("NameWaku").transform.position = new Vector3(0f, 135f, -15f);	//	枠
			GameObject.Find("AgeWaku").transform.position = new Vector3(0f, 95f, 100f);	//	枠
			GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 140f, -100f);
			CtrlSW = 5; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	ボーナス注入
		/****************************************************************************/
		if (EnterSW >= 45 && EnterSW <= 55 && EnterSWB == 0) {
			// This runs as soon as EnterSW is in 45 to 55 with EnterSWB 0, without waiting on
			// EnterCnt. A point is added only while wkNowBonus is above 0, and the raised stat's
			// text is colored Iro[3].
			if (wkNowBonus > 0) {
				if (EnterSW == 45) {
					InputPow ++; GameObject.Find("GUIText38Pow").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 46) {
					InputDex ++; GameObject.Find("GUIText39Dex").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 47) {
					InputQui ++; GameObject.Find("GUIText40Qui").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 48) {
					InputDur ++; GameObject.Find("GUIText41Dur").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 49) {
					InputVit ++; GameObject.Find("GUIText42Vit").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 50) {
					InputInt ++; GameObject.Find("GUIText43Int").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 51) {
					InputMap ++; GameObject.Find("GUIText44Map").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 52) {
					InputFai ++; GameObject.Find("GUIText45Fai").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 53) {
					InputSpp ++; GameObject.Find("GUIText46Spp").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 54) {
					InputMen ++; GameObject.Find("GUIText47Men").guiText.material.color = KDB.Iro[3];
				}
				if (EnterSW == 55) {
					InputLuc ++; GameObject.Find("GUIText48Luc").guiText.material.color = KDB.Iro[3];
				}
				wkNowBonus --;
				// The remaining points are converted with CMoji.HenMoji. A one-character result
				// gets an extra half-width space on each side, so one- and two-character counts
				// line up in the label.
				wkString = CMoji.HenMoji(wkNowBonus.ToString());
				if (wkString.Length == 1) {GameObject.Find("GUIText37Bonus").guiText.text
					= "ボーナスポイント" + "\n" + "　　　 " + wkString + " 　　　";}
				if (wkString.Length >= 2) {GameObject.Find("GUIText37Bonus").guiText.text
					= "ボーナスポイント" + "\n" + "　　　" + wkString + "　　　";}
				InsNouryokuMoji();
			}
			// The class list is refreshed even when no point was added, so the candidate display
			// always matches the current stats.
			InsNouryokuClassSW();
			InsNouryokuClassGUItext();
			ClassOK = 0;
			// ClassOK is the sum of ClassSW[0..29]. Only a total above 0 counts as having a usable
			// class.
			for (int i = 0; i < 30; i++) {
				ClassOK = ClassOK + ClassSW[i];
			}
			// When all points are spent and a class is usable, the bonus label is moved and shows
			// the decide text. Cursor1 becomes the active cursor (layer 9), and Cursor2 and
			// Cursor4 are moved to z 100 on layer 0.
			if (wkNowBonus <= 0 && ClassOK > 0) {
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"), GUIText37Pos1);
				GameObject.Find("GUIText37Bonus").guiText.text = "決定";		// 2015.01.30
				CrSW = 1;
				GameObject.Find("Cursor1").layer = 9;
				GameObject.Find("Cursor2").layer = 0;
				GameObject.Find("Cursor4").layer = 0;
				GameObject.Find("Cursor1").transform.position = new Vector3(205f, 145f, -130f);
				GameObject.Find("Cursor2").transform.position = new Vector3(205f, 145f, 100f);
				GameObject.Find("Cursor4").transform.position = new Vector3(205f, 145f, 100f);
			}
			// Stays on step 7 and clears the action, so each press adds at most one point.
			CtrlSW = 7; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	ボーナス抜去
		/****************************************************************************/
		if (EnterSW >= 45 && EnterSW <= 55 && EnterSWB == 1) {
			// Removing a point works only while the stat is above its preset base in PresetPrm.
			// Example: base Pow 8, InputPow 10 becomes 9 and wkNowBonus rises by 1; at 8 nothing
			// changes.
			if (EnterSW == 45 && InputPow > PresetPrm[0]) {InputPow --; wkNowBonus ++;}
			if (EnterSW == 46 && InputDex > PresetPrm[1]) {InputDex --; wkNowBonus ++;}
			if (EnterSW == 47 && InputQui > PresetPrm[2]) {InputQui --; wkNowBonus ++;}
			if (EnterSW == 48 && InputDur > PresetPrm[3]) {InputDur --; wkNowBonus ++;}
			if (EnterSW == 49 && InputVit > PresetPrm[4]) {InputVit --; wkNowBonus ++;}
			if (EnterSW == 50 && InputInt > PresetPrm[5]) {InputInt --; wkNowBonus ++;}
			if (EnterSW == 51 && InputMap > PresetPrm[6]) {InputMap --; wkNowBonus ++;}
			if (EnterSW == 52 && InputFai > PresetPrm[7]) {InputFai --; wkNowBonus ++;}
			if (EnterSW == 53 && InputSpp > PresetPrm[8]) {InputSpp --; wkNowBonus ++;}
			if (EnterSW == 54 && InputMen > PresetPrm[9]) {InputMen --; wkNowBonus ++;}
			if (EnterSW == 55 && InputLuc > PresetPrm[10]) {InputLuc --; wkNowBonus ++;}
			// A stat back at its base is recolored Iro[0], so Iro[3] marks exactly the stats that
			// have bonus points.
			if (InputPow == PresetPrm[0]) {GameObject.Find("GUIText38Pow").guiText.material.color = KDB.Iro[0];}
			if (InputDex == PresetPrm[1]) {GameObject.Find("GUIText39Dex").guiText.material.color = KDB.Iro[0];}
			if (InputQui == PresetPrm[2]) {GameObject.Find("GUIText40Qui").guiText.material.color = KDB.Iro[0];}
			if (InputDur == PresetPrm[3]) {GameObject.Find("GUIText41Dur").guiText.material.color = KDB.Iro[0];}
			if (InputVit == PresetPrm[4]) {GameObject.Find("GUIText42Vit").guiText.material.color = KDB.Iro[0];}
			if (InputInt == PresetPrm[5]) {GameObject.Find("GUIText43Int").guiText.material.color = KDB.Iro[0];}
			if (InputMap == PresetPrm[6]) {GameObject.Find("GUIText44Map").guiText.material.color = KDB.Iro[0];}
			if (InputFai == PresetPrm[7]) {GameObject.Find("GUIText45Fai").guiText.material.color = KDB.Iro[0];}
			if (InputSpp == PresetPrm[8]) {GameObject.Find("GUIText46Spp").guiText.material.color = KDB.Iro[0];}
			if (InputMen == PresetPrm[9]) {GameObject.Find("GUIText47Men").guiText.material.color = KDB.Iro[0];}
			if (InputLuc == PresetPrm[10]) {GameObject.Find("GUIText48Luc").guiText.material.color = KDB.Iro[0];}
			wkString = CMoji.HenMoji("" + wkNowBonus);
			// The label first goes back to the GUIText37Pos position; it moves to GUIText37Pos1
			// only if the decide test below still holds.
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"), GUIText37Pos);
			if (wkString.Length == 1) {
				GameObject.Find("GUIText37Bonus").guiText.text = "ボーナスポイント" + "\n" + "　　　 " + wkString + " 　　　";
			}
			if (wkString.Length >= 2) {
				GameObject.Find("GUIText37Bonus").guiText.text = "ボーナスポイント" + "\n" + "　　　" + wkString + "　　　";
			}
			GameObject.Find("GUIText65Auto").guiText.text = CMoji.HenMoji("就職相談（候補：" + ClassCnt + "）");
			InsNouryokuMoji();
			InsNouryokuClassSW();
			InsNouryokuClassGUItext();
			ClassOK = 0;
			for (int i = 0; i < 30; i++) {
				ClassOK = ClassOK + ClassSW[i];
			}
			// The two tests with the same condition move the label and set the decide text when no
			// points are left and a class is usable.
			if (wkNowBonus <= 0 && ClassOK > 0) {
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"), GUIText37Pos1);
			}
			if (wkNowBonus <= 0 && ClassOK > 0) {
				GameObject.Find("GUIText37Bonus").guiText.text = "決定";		// 2015.01.30
			}
			// EnterSWB is cleared so the next stat press adds again unless remove mode is chosen
			// again.
			CtrlSW = 7; EnterSW = 0; EnterCnt = 0; EnterSWB = 0;
		}
		/****************************************************************************/
		//	戻る②	 ボーナス
		/****************************************************************************/
		if (EnterSW == 56 && EnterCnt >= KDB.KeyResponse) {
			// Leaves the stat screen for the age step (6). CameraSub is turned off, the cursors go
			// to layer 0, and the stat frames are parked at y 2000, where they are shown at y -16
			// or 145.
			ObjVisible(6); ObjVisible(7); ObjVisible(8);
			ObjSet(11);									//	Ａ心忌忘失パネルＯＦＦ
			CPositionSet.KeyImageDepth(0);
			GameObject.Find("Cursor2").layer = 0;
			GameObject.Find("Cursor4").layer = 0;
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;	// ＯＮからＯＦＦに切替
			GameObject.Find("Cursor2").transform.position = new Vector3(0f, 135f, 100f);// カーソル＜2＞
			GameObject.Find("Cursor4").transform.position = new Vector3(0f, 135f, 100f);// カーソル＜4＞
			GameObject.Find("NryWaku").transform.position = new Vector3(0f, 2000f, -120f);	//	股能力
			GameObject.Find("NryEntr").transform.position = new Vector3(205f, 2000f, -125f);	//	定型表示ＯＦＦ
			GameObject.Find("NryFrmt").transform.position = new Vector3(65f, 2000f, -125f);	//	定型表示ＯＦＦ
			// The class counters are cleared so a later pass through the age step counts again
			// from zero.
			ClassCnt = 0; ClassCntD = 0; ClassWIx = 0;
			CtrlSW = 6; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	クラス選択枝表示
		/****************************************************************************/
		if (EnterSW == 57 && EnterCnt >= KDB.KeyResponse) {
			// Opens class selection (step 8). The stat frames are parked at y 2000 and ClsCube is
			// brought to y -16.
			ObjVisible(7); ObjSet(9);
			GameObject.Find("Cursor1").layer = 0;
			GameObject.Find("Cursor2").layer = 9;
			GameObject.Find("Cursor1").transform.position = new Vector3(0f, 135f, 100f);	//	100817
			GameObject.Find("NryWaku").transform.position = new Vector3(0f, 2000f, -120f);	//	股能力
			GameObject.Find("NryEntr").transform.position = new Vector3(205f, 2000f, -125f);	//	定型表示ＯＦＦ
			GameObject.Find("NryFrmt").transform.position = new Vector3(65f, 2000f, -125f);	//	定型表示ＯＦＦ
			GameObject.Find("ClsCube").transform.position = new Vector3(0f, -16f, -120f);	//	股能力
			GameObject.Find("GUIText50Class").guiText.text = "＊クラスを選んでください＊";
			InsNouryokuClassSW();
			InsNouryokuClassGUItext();
			// Cursor2 goes to the first class with ClassSW 1 in a 3-column grid: column x = -190,
			// 0, 190 for index / 5, row y = 65 - 80 * (index % 5). Example: index 7 gives x 0, y
			// -95. Only indexes 0 to 13 move the cursor or stop the loop.
			for (int i = 0; i < 30; i++) {
				if (ClassSW[i] == 1 && i ==  0) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190f, 65f, -130f); break;}
				if (ClassSW[i] == 1 && i ==  1) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -15f, -130f); break;}
				if (ClassSW[i] == 1 && i ==  2) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -95f, -130f); break;}
				if (ClassSW[i] == 1 && i ==  3) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -175f, -130f); break;}
				if (ClassSW[i] == 1 && i ==  4) {
					GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -255f, -130f); break;}
				if (ClassSW[i] == 1 && i ==  5) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0f, 65f, -130f); break;}
				if (ClassSW[i] == 1 && i ==  6) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0f, -15f, -130f); break;}
				if (ClassSW[i] == 1 && i ==  7) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0f, -95f, -130f); break;}
				if (ClassSW[i] == 1 && i ==  8) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0f, -175f, -130f); break;}
				if (ClassSW[i] == 1 && i ==  9) {
					GameObject.Find("Cursor2").transform.position = new Vector3(0f, -255f, -130f); break;}
				if (ClassSW[i] == 1 && i == 10) {
					GameObject.Find("Cursor2").transform.position = new Vector3(190f, 65f, -130f); break;}
				if (ClassSW[i] == 1 && i == 11) {
					GameObject.Find("Cursor2").transform.position = new Vector3(190f, -15f, -130f); break;}
				if (ClassSW[i] == 1 && i == 12) {
					GameObject.Find("Cursor2").transform.position = new Vector3(190f, -95f, -130f); break;}
				if (ClassSW[i] == 1 && i == 13) {
					GameObject.Find("Cursor2").transform.position = new Vector3(190f, -175f, -130f); break;}
			}
			// CrSW 0 and step 8 make the class grid the active selection.
			CtrlSW = 8; CrSW = 0; EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	戻る②	 クラス選択枝
		/****************************************************************************/
		if (EnterSW == 58 && EnterCnt >= KDB.KeyResponse) {
			// Goes back from class selection to the stat step (7) without rebuilding the stat
			// panel. CrSW 4 and the cleared class counters are set here.
			GameObject.Find("GUIText65Auto").guiText.text = CMoji.HenMoji("就職相談（候補：" + ClassCnt + "）");
			InsNouryokuFormat();
			ClassCntD = 0; ClassWIx = 0;
			CtrlSW = 7; CrSW = 4; EnterSW = 0; EnterCnt = 0;
		}
		//--------------------------------------------------------------------
		//	就職相談
		//--------------------------------------------------------------------
		if (EnterSW == 75 && EnterCnt >= KDB.KeyResponse) {
			// ClassAutoSetting runs once and the action is cleared.
			ClassAutoSetting();
			EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	クラスに就く
		/****************************************************************************/
		if (EnterSW >= 59 && EnterSW <= 71 && EnterCnt >= KDB.KeyResponse) {
			// Sets HP and MP for the chosen class and stores the character before Matagi is reset
			// and filled.
			InsClassHPMPset();
			InsPlayerCharacter();
			CPositionSet.MatagiFormat();
			// Matagi ID 1 layout: ItemShort[0..18] hold ID, alignment, age, day, race, class, the
			// eleven stats and max HP/MP; ItemInt[0..7] hold DB index, level, experience, gold,
			// wealth, age bracket, starting bonus and remaining bonus. The EnterSW 301 block reads
			// the same slots back, so both must change together.
			UDB.Matagi.ID = 1;
			UDB.Matagi.SceneName = "Guild01";								//	引継ぎＤＢ
			UDB.Matagi.ItemShort[0] = InputID;								//	ＩＤ
			UDB.Matagi.ItemShort[1] = InputSeikak;							//	性格
			UDB.Matagi.ItemShort[2] = InputAge;								//	年齢
			UDB.Matagi.ItemShort[3] = InputDay;								//	Day
			UDB.Matagi.ItemShort[4] = InputSzkCD;							//	種族
			UDB.Matagi.ItemShort[5] = InputClsCD;							//	就職
			UDB.Matagi.ItemShort[6] = InputPow;								//	力
			UDB.Matagi.ItemShort[7] = InputDex;								//	器
			UDB.Matagi.ItemShort[8] = InputQui;								//	速
			UDB.Matagi.ItemShort[9] = InputDur;								//	守
			UDB.Matagi.ItemShort[10] = InputVit;							//	生
			UDB.Matagi.ItemShort[11] = InputInt;							//	知
			UDB.Matagi.ItemShort[12] = InputMap;							//	魔
			UDB.Matagi.ItemShort[13] = InputFai;							//	信
			UDB.Matagi.ItemShort[14] = InputSpp;							//	賢
			UDB.Matagi.ItemShort[15] = InputMen;							//	精
			UDB.Matagi.ItemShort[16] = InputLuc;							//	運
			UDB.Matagi.ItemShort[17] = InputMaxHP;							//	最大HP
			UDB.Matagi.ItemShort[18] = InputMaxMP;							//	最大MP
			UDB.Matagi.ItemInt[0] = InputCDB01;								//	ＤＢ位置
			UDB.Matagi.ItemInt[1] = InputLv;								//	レベル
			UDB.Matagi.ItemInt[2] = InputEP;								//	経験値
			UDB.Matagi.ItemInt[3] = InputGP;								//	GOLD
			UDB.Matagi.ItemInt[4] = wkSaveHinpu;							//	家庭の経済状態
			UDB.Matagi.ItemInt[5] = wkSaveNenre;							//	年齢層
			UDB.Matagi.ItemInt[6] = wkSaveBonus;							//	ボーナス値（初期値）
			UDB.Matagi.ItemInt[7] = wkNowBonus;								//	ボーナス値
			UDB.Matagi.ItemString[0] = InputName;							//	名前
			// BGMKeizoku 1 is set before loading PcStatus01.
			KDB.BGMKeizoku = 1;
			Application.LoadLevel("PcStatus01");							//	戻る
		}
		/****************************************************************************/
		//	戻る③	 クラス選択
		/****************************************************************************/
		if (EnterSW == 72 && EnterCnt >= KDB.KeyResponse) {
			CPositionSet.KeyImageDepth(9);												//	キーアイコン深さ
			ObjVisible(8); ObjSet(6); ObjSet(7); ObjSet(8);
			// Precondition: InputSzkCD must be in UDB01Szk.ID. Its index I1 gives the race base,
			// and each stat above that base is recolored Iro[3].
			int I1 = System.Array.IndexOf(UDB.UDB01Szk.ID, InputSzkCD);						//	対象種族位置検索
			if (InputPow > UDB.UDB01Szk.Pow[I1]) {GameObject.Find("GUIText38Pow").guiText.material.color = KDB.Iro[3];}
			if (InputDex > UDB.UDB01Szk.Dex[I1]) {GameObject.Find("GUIText39Dex").guiText.material.color = KDB.Iro[3];}
			if (InputQui > UDB.UDB01Szk.Qui[I1]) {GameObject.Find("GUIText40Qui").guiText.material.color = KDB.Iro[3];}
			if (InputDur > UDB.UDB01Szk.Dur[I1]) {GameObject.Find("GUIText41Dur").guiText.material.color = KDB.Iro[3];}
			if (InputVit > UDB.UDB01Szk.Vit[I1]) {GameObject.Find("GUIText42Vit").guiText.material.color = KDB.Iro[3];}
			if (InputInt > UDB.UDB01Szk.Int[I1]) {GameObject.Find("GUIText43Int").guiText.material.color = KDB.Iro[3];}
			if (InputMap > UDB.UDB01Szk.Map[I1]) {GameObject.Find("GUIText44Map").guiText.material.color = KDB.Iro[3];}
			if (InputFai > UDB.UDB01Szk.Fai[I1]) {GameObject.Find("GUIText45Fai").guiText.material.color = KDB.Iro[3];}
			if (InputSpp > UDB.UDB01Szk.Spp[I1]) {GameObject.Find("GUIText46Spp").guiText.material.color = KDB.Iro[3];}
			if (InputMen > UDB.UDB01Szk.Men[I1]) {GameObject.Find("GUIText47Men").guiText.material.color = KDB.Iro[3];}
			if (InputLuc > UDB.UDB01Szk.Luc[I1]) {GameObject.Find("GUIText48Luc").guiText.material.color = KDB.Iro[3];}
			// Goes back from class selection to the stat view: stat frames return to y -16 and
			// 145, ClsCube is parked at y 2000, and step 7 resumes.
			GameObject.Find("GUIText50Class").guiText.text = "── 選択可能クラス ──";
			GameObject.Find("NryWaku").transform.position = new Vector3(0f, -16f, -120f);	//	股能力
			GameObject.Find("Cursor2").transform.position = new Vector3(-215f, 145f, -130f);	//	カーソル＜2＞
			GameObject.Find("NryEntr").transform.position = new Vector3(205f, 145f, -125f);	//	定型
			GameObject.Find("NryFrmt").transform.position = new Vector3(65f, 145f, -125f);	//	定型
			GameObject.Find("ClsCube").transform.position = new Vector3(0f, 2000f, -120f);	//	クラス
			InsNouryokuClassSW();
			InsNouryokuClassGUItext();
			// The counters are cleared before ClassJokeiChk runs, and the candidate label is
			// rebuilt from the ClassCnt it leaves.
			ClassCntD = 0; ClassWIx = 0;
			CtrlSW = 7; EnterSW = 0; EnterCnt = 0;
			ClassJokeiChk();
			GameObject.Find("GUIText65Auto").guiText.text = CMoji.HenMoji("就職相談（候補：" + ClassCnt + "）");
		}
		/****************************************************************************/
		//	PCステータス
		/****************************************************************************/
		if (EnterSW >= 101 && EnterSW <= 106 && EnterCnt >= KDB.KeyResponse) {
			// A list row (EnterSW 101 to 106, row = EnterSW - 101) opens PcStatus01. The Matagi ID
			// is 3 from step 10, 4 from step 11 and 5 from step 13.
			CPositionSet.MatagiFormat();
			if (CtrlSW == 10) {UDB.Matagi.ID = 3;}
			if (CtrlSW == 11) {UDB.Matagi.ID = 4;}
			if (CtrlSW == 13) {UDB.Matagi.ID = 5;}
			UDB.Matagi.SceneName = "Guild01";
			// The chosen ID is the list entry at HnListPos + row. Example: HnListPos 4 and EnterSW
			// 103 read HnListStr[6].
			if (EnterSW == 101) {UDB.Matagi.ItemShort[0] = short.Parse(HnListStr[(int)HnListPos]);}		// Ｉｄ登録
			if (EnterSW == 102) {UDB.Matagi.ItemShort[0] = short.Parse(HnListStr[HnListPos + 1]);}		// Ｉｄ登録
			if (EnterSW == 103) {UDB.Matagi.ItemShort[0] = short.Parse(HnListStr[HnListPos + 2]);}		// Ｉｄ登録
			if (EnterSW == 104) {UDB.Matagi.ItemShort[0] = short.Parse(HnListStr[HnListPos + 3]);}		// Ｉｄ登録
			if (EnterSW == 105) {UDB.Matagi.ItemShort[0] = short.Parse(HnListStr[HnListPos + 4]);}		// Ｉｄ登録
			if (EnterSW == 106) {UDB.Matagi.ItemShort[0] = short.Parse(HnListStr[HnListPos + 5]);}		// Ｉｄ登録
			// The list start and source row are passed on. The return handling at EnterSW -12 uses
			// them to restore HnListPos and put Cursor5 back on the same row.
			UDB.Matagi.ItemShort[1] = HnListPos;					//	表示位置	=> PCステータスからの復帰時に位置がずれないように
			UDB.Matagi.ItemShort[2] = (short)EnterSW;				//	遷移元をセット
			// In class change (step 13) the row action is also stored in ItemInt[7]. A return with
			// ID 20 copies it back into ItemShort[2].
			if (CtrlSW == 13) {
				UDB.Matagi.ItemInt[7] = EnterSW;					//	次のシナリオ用　本来呼出先で取得だけど	2014.08.16
			}
			KDB.BGMKeizoku = 1;
			Application.LoadLevel("PcStatus01");					//	戻る
		}
		/****************************************************************************/
		//	戻る①	 キャンセル
		/****************************************************************************/
		if (EnterSW == 107 || EnterSW == 177) {					// 2015.02.20 INSERT
			// Cancel from a list goes back to the guild top (step 0). The list is erased, layers
			// and panel positions are restored, and any row highlight is removed with
			// ItiranHyouColorCng(-1).
			if (EnterCnt >= KDB.KeyResponse) {
				GameObject.Find("GUIText00").guiText.text = "冒険者ギルド";
				GameObject.Find("GUIText00").layer = 0;					//	レイヤー変更		タイトル
				GameObject.Find("GdTlWaku").layer = 0;					//	枠
				CPositionSet.KeyImageDepth(0);							//	キーアイコン
				GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");			//	2014.08.16 Script_Difficulty→Script_Itiran
				ObjSet(1); ObjSet(10);
				GameObject.Find("GdMnWaku").transform.position = new Vector3(0f, 110f, -15f);					//	枠
				GameObject.Find("GdMnWakuHG").transform.position = new Vector3(0f, 110f, -11f);				//	背景
				GameObject.Find("Cursor1").transform.position = new Vector3(-90f, 220f, -100f);					//	カーソル
				GameObject.Find("GdSnWaku").transform.position = new Vector3(0f, 100f, -15f);					//	枠
				GameObject.Find("GdTlWaku").transform.position = new Vector3(0f, 295f, -110f);	//	枠
				GameObject.Find("GdHaikei").transform.position = new Vector3(0f, 100f, -5f);					//	選択肢背景
				GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, -15f);						//	冒険者名枠
				CtrlSW = 0; EnterSW = 0; EnterCnt = 0;
				ItiranHyouColorCng(-1);									//	2014.08.16
			}
		}
		/****************************************************************************/
		//	表示する冒険者の選択
		/*
		12 表示　13	削除　14 Ｎａｍｅ変更
		*/
		/****************************************************************************/
		if (EnterSW >= 108 && EnterSW <= 113 && EnterCnt >= KDB.KeyResponse) {
			// Rename (step 12): the selected ID is found in CDB01PC.ID. Its current name is loaded
			// into the edit buffer and step 15 opens name editing.
			if (CtrlSW == 12) {
				InsCDBInitialize();								//	ＣＤＢ初期化
				if (EnterSW == 108) {InputID = short.Parse(HnListStr[(int)HnListPos]);}			//	Ｉｄ登録
				if (EnterSW == 109) {InputID = short.Parse(HnListStr[HnListPos + 1]);}			//	Ｉｄ登録
				if (EnterSW == 110) {InputID = short.Parse(HnListStr[HnListPos + 2]);}			//	Ｉｄ登録
				if (EnterSW == 111) {InputID = short.Parse(HnListStr[HnListPos + 3]);}			//	Ｉｄ登録
				if (EnterSW == 112) {InputID = short.Parse(HnListStr[HnListPos + 4]);}			//	Ｉｄ登録
				if (EnterSW == 113) {InputID = short.Parse(HnListStr[HnListPos + 5]);}			//	Ｉｄ登録
				// IndexOf returns -1 when the ID is absent, and that index is then used on the CDB
				// arrays.
				InputCDB01 = System.Array.IndexOf(CDB.CDB01PC.ID, InputID);						//	ＣＤＢ取得位置算出
				ObjSet(2);
				GameObject.Find("GUIText07NameIn").layer = 10;	//	冒険者名
				GameObject.Find("GUIText08Enter").layer = 10;	//	Ｅｎｔｅｒ
				GameObject.Find("GUIText09Cancel").layer = 10;	//	Ｃａｎｃｅｌ
				GameObject.Find("Cursor5").layer = 9;			//	Ｃｕｒｓｏｒ５			背景
				GameObject.Find("Cursor1").layer = 10;			//	Ｃｕｒｓｏｒ１
				GameObject.Find("NameCube").layer = 10;			//	Name
				GameObject.Find("NameWaku1").layer = 10;		//	枠
				GameObject.Find("Cursor5").renderer.material.color = KDB.Iro[15];		//	座標
				GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 60f, 100f);	//	カーソル＜1＞
				GameObject.Find("NameCube").transform.position = new Vector3(0f, 140f, -110f);	//	名前Cube
				GameObject.Find("NameWaku1").transform.position = new Vector3(0f, 140f, -15f);	//	枠
				wkNameArea = CDB.CDB01PC.Name[InputCDB01];
				CtrlSW = 15; EnterSW = 0; EnterCnt = 0; wkNameFocus = 0;
			}
			// First pick of a reorder (step 14): the row is highlighted and its display number is
			// kept in InputPow. Error 6 is shown; dismissing it moves to step 16 to pick the
			// target.
			if (CtrlSW == 14) {
				InsCDBInitialize();
				if (EnterSW == 108) {											//	2014.08.16 削除した時のエラー回避
					InputID = short.Parse(HnListStr[(int)HnListPos]);
					ItiranHyouColorCng((int)HnListPos);							//	2014.08.16
				}
				if (EnterSW == 109) {											//	2014.08.16 削除した時のエラー回避
					InputID = short.Parse(HnListStr[HnListPos + 1]);	//	Ｉｄ登録
					ItiranHyouColorCng((int)HnListPos);							//	2014.08.16
				}
				if (EnterSW == 110) {											//	2014.08.16 削除した時のエラー回避
					InputID = short.Parse(HnListStr[HnListPos + 2]);	//	Ｉｄ登録
					ItiranHyouColorCng((int)HnListPos);							//	2014.08.16
				}
				if (EnterSW == 111) {											//	2014.08.16 削除した時のエラー回避
					InputID = short.Parse(HnListStr[HnListPos + 3]);	//	Ｉｄ登録
					ItiranHyouColorCng((int)HnListPos);							//	2014.08.16
				}
				if (EnterSW == 112) {											//	2014.08.16 削除した時のエラー回避
					InputID = short.Parse(HnListStr[HnListPos + 4]);	//	Ｉｄ登録
					ItiranHyouColorCng((int)HnListPos);							//	2014.08.16
				}
				if (EnterSW == 113) {											//	2014.08.16 削除した時のエラー回避
					InputID = short.Parse(HnListStr[HnListPos + 5]);	//	Ｉｄ登録
					ItiranHyouColorCng((int)HnListPos);							//	2014.08.16
				}
				InputCDB01 = System.Array.IndexOf(CDB.CDB01PC.ID, InputID);			//	ＣＤＢ取得位置算出
				InputPow = CDB.CDB01PC.DispNo[InputCDB01];					//	表示Ｎｏ
				EnterSW = 998; EnterCnt = 0; ErrorSW = 6;
			}
			// Second pick of a reorder (step 16): the target ID goes into InputDex. Picking the
			// same entry gives error 8, which sends it back to step 14.
			if (CtrlSW == 16) {
				if (EnterSW == 108) {InputDex = short.Parse(HnListStr[(int)HnListPos]);}			//	Ｉｄ登録
				if (EnterSW == 109) {InputDex = short.Parse(HnListStr[HnListPos + 1]);}			//	Ｉｄ登録
				if (EnterSW == 110) {InputDex = short.Parse(HnListStr[HnListPos + 2]);}			//	Ｉｄ登録
				if (EnterSW == 111) {InputDex = short.Parse(HnListStr[HnListPos + 3]);}			//	Ｉｄ登録
				if (EnterSW == 112) {InputDex = short.Parse(HnListStr[HnListPos + 4]);}			//	Ｉｄ登録
				if (EnterSW == 113) {InputDex = short.Parse(HnListStr[HnListPos + 5]);}			//	Ｉｄ登録
				if (InputID == InputDex) {EnterSW = 998; EnterCnt = 0; ErrorSW = 8; return;}		//	移動先が自分
				// The two display numbers are swapped: the first pick gets the target's number
				// (InputDur) and the target gets the first pick's number (InputPow). The data is
				// then saved and sorted, and the list is rebuilt in its new order.
				InputQui = (short)System.Array.IndexOf(CDB.CDB01PC.ID, InputDex);				//	移動先のＣＤＢ取得位置算出
				InputDur = CDB.CDB01PC.DispNo[(int)InputQui];								//	移動先表示Ｎｏ
				ItiranHyouColorCng(-1);
				CDB.CDB01PC.DispNo[InputCDB01] = InputDur;
				CDB.CDB01PC.DispNo[(int)InputQui] = InputPow;
				CPositionSet.ManualSaveSort("1");								//	手動セーブ＆ソート
				HnListSnd = CKansu.PcList(0);
				HnListStr = HnListSnd.Split(',');
				HnListLen = (short)(HnListStr.Length);
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1," + HnListPos + "," + HnListSnd);		//	2014.08.16 Script_Difficulty→Script_Itiran
				// Error 7 shows a result message, and dismissing it goes back to step 14 for the
				// next reorder.
				EnterSW = 998; EnterCnt = 0; ErrorSW = 7;
			}
		}
		/****************************************************************************/
		//	名前の変更
		/****************************************************************************/
		if (EnterSW == 114 && EnterCnt >= KDB.KeyResponse) {
			// An empty or null name gives error 5, which returns to step 0.
			if (wkNameArea == string.Empty || wkNameArea == null) {ErrorSW = 5; EnterSW = 998; return;}
			wkNameArea1 = CMoji.HenMoji(wkNameArea);
			DoumeiCheck();
			// DoumeiCheck sets error 1 when the name is rejected. Here it is changed to 4 because
			// in the 999 handler error 1 restarts registration (EnterSW 11), while 4 returns to
			// EnterSW 0.
			if (ErrorSW == 1) {ErrorSW = 4; EnterSW = 998; return;}	//	冒険者の登録から
			CDB.CDB01PC.Name[InputCDB01] = wkNameArea1;
			CPositionSet.ManualSaveSort("1");
			// Setting EnterCnt to the threshold lets the return block just below run in the same
			// frame.
			EnterSW = 115; EnterCnt = KDB.KeyResponse;					//	2014.08.16 追加			戻る
		}
		/****************************************************************************/
		//	名前の変更　戻る
		/****************************************************************************/
		if (EnterSW == 115 && EnterCnt >= KDB.KeyResponse) {							//	2014.08.16 追加
			ObjVisible(2);
			GameObject.Find("Cursor5").layer = 10;			//	Ｃｕｒｓｏｒ５			背景
			GameObject.Find("Cursor1").layer = 0;			//	Ｃｕｒｓｏｒ１
			GameObject.Find("NameCube").layer = 0;			//	Name
			GameObject.Find("NameWaku1").layer = 0;			//	枠
			GameObject.Find("Cursor1").transform.position =  new Vector3(-90f, 140f, 100f);		//	カーソル＜1＞
			GameObject.Find("NameWaku1").transform.position = new Vector3(0f, 140f, 100f);	//	枠
			GameObject.Find("NameCube").transform.position = new Vector3(0f, 140f, 110f);	//	名前Cube
			// EnterSW 14 with EnterCnt at the threshold reopens the rename list. That list block
			// comes earlier in this method, so it runs on the next frame.
			CtrlSW = 12; EnterSW = 14; EnterCnt = KDB.KeyResponse;
			wkNameArea = string.Empty; wkNameArea1 = string.Empty;
		}
		/****************************************************************************/
		//	転職
		/*
		116			ファイター　　　　　　→　他
		117			モンク　　　　　　　　→　他
		118			マジックユーザー　　　→　他
		119			クレリック　　　　　　→　他
		120			シーフ　　　　　　　　→　他
		121			インファイター　　　　→　他
		122			バトルマスター　　　　→　他
		123			スペルマスター　　　　→　他
		124			カースメーカー　　　　→　他
		125			レンジャー　　　　　　→　他
		126			ウィザード　　　　　　→　他
		127			プリースト　　　　　　→　他
		128			ローグ　　　　　　　　→　他
		*/
		/****************************************************************************/
		if (EnterSW >= 116 && EnterSW <= 128 && EnterCnt >= KDB.KeyResponse) {
			// Class change (116 to 128): HP and MP are set for the new class, the character is
			// changed, and PcStatus01 is loaded with BGMKeizoku 1.
			ClassChangeHPMPset();			//	クラス別ＨＰ／ＭＰ作成
			ClassChangePc();
			KDB.BGMKeizoku = 1;
			Application.LoadLevel("PcStatus01");							//	戻る
		}
		/****************************************************************************/
		//	転職キャンセル
		/****************************************************************************/
		if (EnterSW == 129) {
			// ItemInt[7] is copied to a local before MatagiFormat runs, then written as
			// ItemShort[2] for the ID 5 return along with the ID and list start.
			short wkszkdb = (short)UDB.Matagi.ItemInt[7];
			CPositionSet.MatagiFormat();	//	引継ぎデータクリア
			UDB.Matagi.ID = 5;
			UDB.Matagi.ItemShort[0] = InputID;
			UDB.Matagi.ItemShort[1] = HnListPos;	//	表示位置	=> PCステータスからの復帰時に位置がずれないように
			UDB.Matagi.ItemShort[2] = wkszkdb;
			KDB.BGMKeizoku = 1;
			Application.LoadLevel("PcStatus01");		//	戻る
		}
		//--------------------------------------------------------------------
		//	2015.02.19	INSERT	ＰＣのデータを格納
		//--------------------------------------------------------------------
		if (EnterSW == 300) {
			// EnterSW 300 writes Matagi data back into the character's CDB row, which is found by
			// the ID in ItemShort[0]. In this layout ItemInt[4] and [5] are current HP and MP, as
			// written by the 302/303 block, not the wealth and age bracket of the ID 1 layout.
			InputCDB01 = System.Array.IndexOf(CDB.CDB01PC.ID, UDB.Matagi.ItemShort[0]);
			CDB.CDB01PC.Age[InputCDB01] = UDB.Matagi.ItemShort[2];		//	年齢
			CDB.CDB01PC.Day[InputCDB01] = UDB.Matagi.ItemShort[3];		//	Day
			CDB.CDB01PC.ClsCD[InputCDB01] = UDB.Matagi.ItemShort[5];	//	就職
			CDB.CDB01PC.Pow[InputCDB01] = UDB.Matagi.ItemShort[6];		//	力
			CDB.CDB01PC.Dex[InputCDB01] = UDB.Matagi.ItemShort[7];		//	器
			CDB.CDB01PC.Qui[InputCDB01] = UDB.Matagi.ItemShort[8];		//	速
			CDB.CDB01PC.Dur[InputCDB01] = UDB.Matagi.ItemShort[9];		//	守
			CDB.CDB01PC.Vit[InputCDB01] = UDB.Matagi.ItemShort[10];		//	生
			CDB.CDB01PC.Int[InputCDB01] = UDB.Matagi.ItemShort[11];		//	知
			CDB.CDB01PC.Map[InputCDB01] = UDB.Matagi.ItemShort[12];		//	魔
			CDB.CDB01PC.Fai[InputCDB01] = UDB.Matagi.ItemShort[13];		//	信
			CDB.CDB01PC.Spp[InputCDB01] = UDB.Matagi.ItemShort[14];		//	賢
			CDB.CDB01PC.Men[InputCDB01] = UDB.Matagi.ItemShort[15];		//	精
			CDB.CDB01PC.Luc[InputCDB01] = UDB.Matagi.ItemShort[16];		//	運
			CDB.CDB01PC.MaxHP[InputCDB01] = UDB.Matagi.ItemShort[17];	//	最大ＨＰ
			CDB.CDB01PC.MaxMP[InputCDB01] = UDB.Matagi.ItemShort[18];	//	最大MP
			CDB.CDB01PC.Lv[InputCDB01] = UDB.Matagi.ItemInt[1];			//	レベル
			CDB.CDB01PC.EP[InputCDB01] = UDB.Matagi.ItemInt[2];			//	経験値
			CDB.CDB01PC.NowHP[InputCDB01] = (short)UDB.Matagi.ItemInt[4];	//	現在ＨＰ
			CDB.CDB01PC.NowMP[InputCDB01] = (short)UDB.Matagi.ItemInt[5];	//	現在ＭＰ
			// The list start comes back from ItemInt[6], where the 302/303 block stored it.
			HnListPos = (short)UDB.Matagi.ItemInt[6];					//	表示位置	=> PCステータスからの復帰時に位置がずれないように

			// ItemShort[19..28] are flags for slots 1 to 10. Each slot flagged 1 is passed to
			// CDBSort.CDB02Soubi, and then CDB02SoubiGen is called for the same character.
			if (UDB.Matagi.ItemShort[19] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 1);}
			if (UDB.Matagi.ItemShort[20] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 2);}
			if (UDB.Matagi.ItemShort[21] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 3);}
			if (UDB.Matagi.ItemShort[22] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 4);}
			if (UDB.Matagi.ItemShort[23] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 5);}
			if (UDB.Matagi.ItemShort[24] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 6);}
			if (UDB.Matagi.ItemShort[25] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 7);}
			if (UDB.Matagi.ItemShort[26] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 8);}
			if (UDB.Matagi.ItemShort[27] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 9);}
			if (UDB.Matagi.ItemShort[28] == 1) {CDBSort.CDB02Soubi(CDB.CDB01PC.ID[InputCDB01], 10);}

			CDBSort.CDB02SoubiGen(CDB.CDB01PC.ID[InputCDB01]);
			// EnterSW 303 runs the 302/303 block later in this method in the same frame, because
			// that block does not wait on EnterCnt.
			EnterSW = 303; EnterCnt = 0;
		}
		/****************************************************************************/
		//	PCステータスからの復帰
		//	PCステータスからのみ実行→データは引継ぎＤＢから
		/****************************************************************************/
		if (EnterSW == 301) {
			// EnterSW 301 reads every ID 1 layout slot back into the Input and work fields, then
			// acts on the Matagi ID of the return.
			InputID = UDB.Matagi.ItemShort[0];
			InputSeikak = UDB.Matagi.ItemShort[1];
			InputAge = UDB.Matagi.ItemShort[2];
			InputDay = UDB.Matagi.ItemShort[3];
			InputSzkCD = UDB.Matagi.ItemShort[4];
			InputClsCD = UDB.Matagi.ItemShort[5];
			InputPow = UDB.Matagi.ItemShort[6];								//	力
			InputDex = UDB.Matagi.ItemShort[7];								//	器
			InputQui = UDB.Matagi.ItemShort[8];								//	速
			InputDur = UDB.Matagi.ItemShort[9];								//	守
			InputVit = UDB.Matagi.ItemShort[10];							//	生
			InputInt = UDB.Matagi.ItemShort[11];							//	知
			InputMap = UDB.Matagi.ItemShort[12];							//	魔
			InputFai = UDB.Matagi.ItemShort[13];							//	信
			InputSpp = UDB.Matagi.ItemShort[14];							//	賢
			InputMen = UDB.Matagi.ItemShort[15];							//	精
			InputLuc = UDB.Matagi.ItemShort[16];							//	運
			InputMaxHP = UDB.Matagi.ItemShort[17];							//	最大HP
			InputMaxMP = UDB.Matagi.ItemShort[18];							//	最大MP
			InputCDB01 = UDB.Matagi.ItemInt[0];								//	ＤＢ位置
			InputLv = UDB.Matagi.ItemInt[1];								//	レベル
			InputEP = UDB.Matagi.ItemInt[2];								//	経験値
			InputGP = UDB.Matagi.ItemInt[3];								//	GOLD
			wkSaveHinpu = UDB.Matagi.ItemInt[4];							//	家庭の経済状態
			wkSaveNenre = UDB.Matagi.ItemInt[5];							//	年齢層
			wkSaveBonus = UDB.Matagi.ItemInt[6];							//	ボーナス値（初期値）
			wkNowBonus = UDB.Matagi.ItemInt[7];								//	ボーナス値
			InputName = UDB.Matagi.ItemString[0];
			wkNameArea = UDB.Matagi.ItemString[0];
			wkNameArea1 = UDB.Matagi.ItemString[0];
			//--------------------------------------------------------------------
			//	終了時
			//--------------------------------------------------------------------
			if (UDB.Matagi.ID == 11) {
				// ID 11 only returns to the guild top (step 0).
				CtrlSW = 0;
			}
			//--------------------------------------------------------------------
			//	転職
			//--------------------------------------------------------------------
			if (UDB.Matagi.ID == 12) {
				// ID 12 reopens class selection from the restored stats. Cursor2 goes to the first
				// class with ClassSW 1, with the same grid as the class screen.
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;		// ＯＦＦからＯＮに切替
				ObjVisible(1); ObjSet(6); ObjSet(9);
				CPositionSet.KeyImageDepth(9);											// キーアイコン深さ
				GameObject.Find("Cursor2").layer = 9;										// Cursor2
				GameObject.Find("Cursor1").transform.position =  new Vector3(0f, 135f, 100f);	//	カーソル＜2＞
				GameObject.Find("ClsCube").transform.position = new Vector3(0f, -16f, -120f);	//	股能力
				GameObject.Find("GdSnWaku").transform.position = new Vector3(0f, 140f, 100f);	//	枠
				GameObject.Find("GUIText50Class").guiText.text = "＊クラスを選んでください＊";
				InsNouryokuMae(); InsNouryokuMoji();
				InsNouryokuClassSW();
				InsNouryokuClassGUItext();
				for (int i = 0; i < 30; i++) {
					if (ClassSW[i] == 1) {
						if (i ==  0) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, 65f, -130f);}
						if (i ==  1) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -15f, -130f);}
						if (i ==  2) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -95f, -130f);}
						if (i ==  3) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -175f, -130f);}
						if (i ==  4) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -255f, -130f);}
						if (i ==  5) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, 65f, -130f);}
						if (i ==  6) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, -15f, -130f);}
						if (i ==  7) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, -95f, -130f);}
						if (i ==  8) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, -175f, -130f);}
						if (i ==  9) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, -255f, -130f);}
						if (i == 10) {GameObject.Find("Cursor2").transform.position = new Vector3(190f, 65f, -130f);}
						if (i == 11) {GameObject.Find("Cursor2").transform.position = new Vector3(190f, -15f, -130f);}
						if (i == 12) {GameObject.Find("Cursor2").transform.position = new Vector3(190f, -95f, -130f);}
						if (i == 13) {GameObject.Find("Cursor2").transform.position = new Vector3(190f, -175f, -130f);}
						break;
					}
				}
				// The character's rows are deleted from CDB sets 1, 2, 3 and 7 while the Input
				// fields keep the restored values, and class selection stays open on step 8.
				CDBSort.CDB01Delete(InputID);
				CDBSort.CDB02Delete(InputID);
				CDBSort.CDB03Delete(InputID);
				CDBSort.CDB07Delete(InputID);
				CtrlSW = 8;
			}
			//--------------------------------------------------------------------
			//	削除
			//--------------------------------------------------------------------
			if (UDB.Matagi.ID == 13) {
				// ID 13 deletes the character's rows from the same four sets and returns to step
				// 0.
				CDBSort.CDB01Delete(InputID);
				CDBSort.CDB02Delete(InputID);
				CDBSort.CDB03Delete(InputID);
				CDBSort.CDB07Delete(InputID);
				CtrlSW = 0;
			}

			// Sets 1, 2, 3 and 7 are saved and sorted after every 301 return, even when nothing
			// was deleted, and then Matagi is reset.
			CPositionSet.ManualSaveSort("1,2,3,7");
			CPositionSet.MatagiFormat();	//	引継ぎデータクリア
			EnterSW = 0; EnterCnt = 0;
		}
		//--------------------------------------------------------------------
		//	2015.02.19	INSERT
		//		転職　クラス選択画面の表示
		//--------------------------------------------------------------------
		if (EnterSW >= 302 && EnterSW <= 303) {
			// ItemInt[7] is copied to a local before MatagiFormat runs and is written back into
			// ItemInt[7] below.
			short wkSoubiDB = (short)UDB.Matagi.ItemInt[7];
			InsCDBInitialize();							//	ＣＤＢ初期化
			// The character is reloaded from CDB by the ID in ItemShort[0], so the values packed
			// below are the stored ones.
			InputCDB01 = System.Array.IndexOf(CDB.CDB01PC.ID, UDB.Matagi.ItemShort[0]);

			InputID = UDB.Matagi.ItemShort[0];
			InputName = CDB.CDB01PC.Name[InputCDB01];
			InputLv = CDB.CDB01PC.Lv[InputCDB01];
			InputSeikak = CDB.CDB01PC.Seikak[InputCDB01];
			InputAge = CDB.CDB01PC.Age[InputCDB01];
			InputDay = CDB.CDB01PC.Day[InputCDB01];
			InputSzkCD = CDB.CDB01PC.SzkCD[InputCDB01];
			InputClsCD = CDB.CDB01PC.ClsCD[InputCDB01];
			InputEP = CDB.CDB01PC.EP[InputCDB01];
			InputGP = CDB.CDB01PC.GP[InputCDB01];
			InputPow = CDB.CDB01PC.Pow[InputCDB01];
			InputDex = CDB.CDB01PC.Dex[InputCDB01];
			InputQui = CDB.CDB01PC.Qui[InputCDB01];
			InputDur = CDB.CDB01PC.Dur[InputCDB01];
			InputVit = CDB.CDB01PC.Vit[InputCDB01];
			InputInt = CDB.CDB01PC.Int[InputCDB01];
			InputMap = CDB.CDB01PC.Map[InputCDB01];
			InputFai = CDB.CDB01PC.Fai[InputCDB01];
			InputSpp = CDB.CDB01PC.Spp[InputCDB01];
			InputMen = CDB.CDB01PC.Men[InputCDB01];
			InputLuc = CDB.CDB01PC.Luc[InputCDB01];
			InputMaxHP = CDB.CDB01PC.MaxHP[InputCDB01];
			InputNowHP = CDB.CDB01PC.NowHP[InputCDB01];
			InputMaxMP = CDB.CDB01PC.MaxMP[InputCDB01];
			InputNowMP = CDB.CDB01PC.NowMP[InputCDB01];
			CPositionSet.MatagiFormat();	//	引継ぎデータクリア
			// ID 19 layout: the same ItemShort slots as ID 1, but ItemInt[4] and [5] hold current
			// HP and MP and ItemInt[6] holds the list start. EnterSW 300 reads exactly these
			// slots.
			UDB.Matagi.ID = 19;
			UDB.Matagi.SceneName = "Guild01";		//	引継ぎＤＢ
			UDB.Matagi.ItemShort[0] = InputID;		//	ＩＤ
 			UDB.Matagi.ItemShort[1] = InputSeikak;	//	性格
			UDB.Matagi.ItemShort[2] = InputAge;		//	年齢
			UDB.Matagi.ItemShort[3] = InputDay;		//	Day
			UDB.Matagi.ItemShort[4] = InputSzkCD;	//	種族
			UDB.Matagi.ItemShort[5] = InputClsCD;	//	就職
			UDB.Matagi.ItemShort[6] = InputPow;		//	力
			UDB.Matagi.ItemShort[7] = InputDex;		//	器
			UDB.Matagi.ItemShort[8] = InputQui;		//	速
			UDB.Matagi.ItemShort[9] = InputDur;		//	守
			UDB.Matagi.ItemShort[10] = InputVit;	//	生
			UDB.Matagi.ItemShort[11] = InputInt;	//	知
			UDB.Matagi.ItemShort[12] = InputMap;	//	魔
			UDB.Matagi.ItemShort[13] = InputFai;	//	信
			UDB.Matagi.ItemShort[14] = InputSpp;	//	賢
			UDB.Matagi.ItemShort[15] = InputMen;	//	精
			UDB.Matagi.ItemShort[16] = InputLuc;	//	運
			UDB.Matagi.ItemShort[17] = InputMaxHP;	//	最大HP
			UDB.Matagi.ItemShort[18] = InputMaxMP;	//	最大MP
			UDB.Matagi.ItemInt[0] = InputCDB01;			//	ＤＢ位置
			UDB.Matagi.ItemInt[1] = InputLv;			//	レベル
			UDB.Matagi.ItemInt[2] = InputEP;			//	経験値
			UDB.Matagi.ItemInt[3] = InputGP;			//	GOLD
			UDB.Matagi.ItemInt[4] = InputNowHP;			//	現在ＨＰ	2015.02.20 insert
			UDB.Matagi.ItemInt[5] = InputNowMP;			//	現在ＭＰ	2015.02.20 insert
			UDB.Matagi.ItemInt[6] = HnListPos;			//	表示位置
			UDB.Matagi.ItemInt[7] = wkSoubiDB;			//	遷移元をセット	2014.08.16
			UDB.Matagi.ItemString[0] = InputName;		//	名前
			// ClassChangeSoubiCheck runs after Matagi is filled and before the class screen is
			// built.
			ClassChangeSoubiCheck();						//	転職にて装備はずす
			GameObject.Find("GUIText00").guiText.text = "転職する";
			GameObject.Find("GUIText50Class").guiText.text = "＊クラスを選んでください＊";
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;		//	ＯＦＦからＯＮに切替
			ObjVisible(1); ObjSet(6); ObjSet(9);
			CPositionSet.KeyImageDepth(9);											//	キーアイコン深さ
			GameObject.Find("Cursor1").layer = 0;										//	Cursor1
			GameObject.Find("Cursor2").layer = 9;										//	Cursor2
			GameObject.Find("Cursor1").transform.position =  new Vector3(0f, 135f, 100f);	//	カーソル＜2＞
			GameObject.Find("NryWaku").transform.position = new Vector3(0f, 2000f, -120f);	//	股能力
			GameObject.Find("NryEntr").transform.position = new Vector3(205f, 2000f, -125f);	//	定型
			GameObject.Find("NryFrmt").transform.position = new Vector3(65f, 2000f, -125f);	//	定型
			GameObject.Find("ClsCube").transform.position = new Vector3(0f, -16f, -120f);	//	股能力
			InsNouryokuMae(); InsNouryokuMoji();
			InsNouryokuClassSW();
			InsNouryokuClassGUItext();
			// Here the cursor goes to the first class with ClassSW 2, not 1 as on the creation
			// screen. The grid is the same: x by index / 5, y = 65 - 80 * (index % 5).
			for (int i = 0; i < 30; i++) {
				if (ClassSW[i] == 2) {
					if (i ==  0) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, 65f, -130f);}
					if (i ==  1) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -15f, -130f);}
					if (i ==  2) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -95f, -130f);}
					if (i ==  3) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -175f, -130f);}
					if (i ==  4) {GameObject.Find("Cursor2").transform.position = new Vector3(-190f, -255f, -130f);}
					if (i ==  5) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, 65f, -130f);}
					if (i ==  6) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, -15f, -130f);}
					if (i ==  7) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, -95f, -130f);}
					if (i ==  8) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, -175f, -130f);}
					if (i ==  9) {GameObject.Find("Cursor2").transform.position = new Vector3(0f, -255f, -130f);}
					if (i == 10) {GameObject.Find("Cursor2").transform.position = new Vector3(190f, 65f, -130f);}
					if (i == 11) {GameObject.Find("Cursor2").transform.position = new Vector3(190f, -15f, -130f);}
					if (i == 12) {GameObject.Find("Cursor2").transform.position = new Vector3(190f, -95f, -130f);}
					if (i == 13) {GameObject.Find("Cursor2").transform.position = new Vector3(190f, -175f, -130f);}
					break;
				}
			}
			// Step 17 is the class change selection. It differs from step 8 of character creation.
			CtrlSW = 17;
			EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	2015.02.23	INSERT
		//			表示順　変更時のキーレスポンス回避
		/****************************************************************************/
		if (EnterSW == 304) {
			// Saves and sorts sets 1 and 2, then shows message 9. Dismissing it goes to step 13.
			CPositionSet.ManualSaveSort("1,2");
			EnterSW = 998; ErrorSW = 9;
		}
		/****************************************************************************/
		//	GUIText  定型   以降何かエラー発生
		/****************************************************************************/
		if (EnterSW == 991) {
			// Error 12 fades object group 1 over the last 40 counts, turns on the error camera and
			// calls HaikeiDisplay(2). The current step is kept in CtrlSWSv so the 999 handler can
			// restore it.
			ErrorSW = 12;
			float WKAlp = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (WKAlp <= 0) {WKAlp = 0;}
			if (EnterCnt + 40 >= KDB.KeyResponse) {	// フェードアウトタイミング
				CPositionSet.ObjFadeOut(1, WKAlp);		// 選択リスト
			}
			if (EnterCnt >= KDB.KeyResponse) {
				GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
				HaikeiDisplay(2);
				CtrlSWSv = CtrlSW;
				EnterSW = 0; EnterCnt = 0;
			}
		}
		/****************************************************************************/
		//	エラー
		/****************************************************************************/
		if (EnterSW == 998) {
			// For errors 2 and 5 one of three messages is chosen at random. CreRan(0, 2) is the
			// index, so it must stay within the array's 3 slots.
			string[] GMsg = new string[3] {GMsg02a, GMsg02b, GMsg02c};													//	2014.06.14 Insert
			short wkro = CRan.CreRan(0, 2);																//	2014.06.14 Insert
			
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
			
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 90f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 5f, 110f);
			// Errors 1, 2, 4 and 5 also reset the name focus so editing restarts at the first
			// character.
			if (ErrorSW == 1 || ErrorSW == 4) {GameObject.Find("ErrText").guiText.text = GMsg01; wkNameFocus = 0;}		//	GMsg01 2014.06.14 Change
			if (ErrorSW == 2 || ErrorSW == 5) {GameObject.Find("ErrText").guiText.text = GMsg[wkro]; wkNameFocus = 0;}	//	GMsg02
			if (ErrorSW == 3) {GameObject.Find("ErrText").guiText.text = GMsg03;}	//	GMsg03
			if (ErrorSW == 6) {GameObject.Find("ErrText").guiText.text = GMsg04;}	//	GMsg04
			if (ErrorSW == 7) {GameObject.Find("ErrText").guiText.text = GMsg05;}	//	GMsg05
			if (ErrorSW == 8) {GameObject.Find("ErrText").guiText.text = GMsg06;}	//	GMsg06
			if (ErrorSW == 9) {GameObject.Find("ErrText").guiText.text = GMsg07;}	//	GMsg07
			if (ErrorSW == 10) {GameObject.Find("ErrText").guiText.text = GMsg08;}	//	GMsg08
			if (ErrorSW == 11) {GameObject.Find("ErrText").guiText.text = GMsg09;}	//	GMsg09
			if (ErrorSW == 13) {GameObject.Find("ErrText").guiText.text = GMsg10;}	//	GMsg10 2014.10.19 Insert
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			// Error 8 removes the row highlight. Error 9 recolors Cursor5 with Iro[15].
			if (ErrorSW == 8) {			//	表示順変更
				ItiranHyouColorCng(-1);									//	2014.08.16
			}
			if (ErrorSW == 9) {			//	表示順変更
				GameObject.Find("Cursor5").renderer.material.color = KDB.Iro[15];				//	画用紙
			}
			// The dialog stays up after EnterSW is cleared. Nothing happens until EnterSW becomes
			// 999 and EnterCnt reaches the threshold.
			EnterSW = 0; EnterCnt = 0;
		}
		/****************************************************************************/
		//	エラー
		/****************************************************************************/
		if (EnterSW == 999 && EnterCnt >= KDB.KeyResponse) {
			// Hides the error camera, parks the error cube and point at y 2000 and moves the text
			// offset to (-99, -99).
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 2000f, 110f);
			GameObject.Find("ErrText").guiText.pixelOffset = new Vector2(-99f, -99f);
			// Where each error leads: 1 and 2 restart registration; 6 goes to reorder target (16);
			// 7 and 8 go back to reorder (14); 9 goes to class change list (13); 10 and 11 go to
			// the guild top; 3, 4, 5 and 13 only clear EnterSW.
			if (ErrorSW == 1) {EnterSW = 11;}
			if (ErrorSW == 2) {EnterSW = 11;}
			if (ErrorSW == 3) {EnterSW = 0;}
			if (ErrorSW == 4) {EnterSW = 0;}
			if (ErrorSW == 5) {EnterSW = 0;}
			if (ErrorSW == 6) {EnterSW = 0; CtrlSW = 16;}
			if (ErrorSW == 7) {EnterSW = 0; CtrlSW = 14;}
			if (ErrorSW == 8) {EnterSW = 0; CtrlSW = 14;}			//	表示順変更
			if (ErrorSW == 9) {EnterSW = 0; CtrlSW = 13;}			//	表示順変更
			if (ErrorSW == 10) {EnterSW = 0; CtrlSW = 0;}
			if (ErrorSW == 11) {EnterSW = 0; CtrlSW = 0;}			//	表示順変更　2015.05.09
			// Error 12 calls HaikeiDisplay(3) and restores the step saved by the 991 block.
			if (ErrorSW == 12) {HaikeiDisplay(3);}
			if (ErrorSW == 12) {EnterSW = 0; CtrlSW = CtrlSWSv;}	//	Ｇ）試験
			if (ErrorSW == 13) {EnterSW = 0;}
			// ErrorSW is cleared here, and the name checks rely on that: they treat any ErrorSW
			// above 0 as a new error.
			ErrorSW = 0; EnterCnt = 0;
		}
	}

}
