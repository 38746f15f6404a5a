/*
 * Runs the tavern scene's per-frame controller. It first turns keyboard, pad, axis and wheel input
 * into the shared Inkey code, then acts on the pending action code EnterSW, in most cases only
 * once EnterCnt has reached KDB.KeyResponse. Each action rebuilds GUI text, moves or relayers
 * scene objects, and edits the shared party, character and warehouse tables; it then hands over to
 * a new mode in CtrlSW and zeroes EnterSW and EnterCnt. Failures set ErrorSW and go through
 * EnterSW 998, or 995 for yes/no prompts, and 999, 996 and 997 close the window and choose the
 * mode to resume. Trips to the PcStatus01 scene pack working state into UDB.Matagi.ItemShort,
 * which the -12 and 301 branches unpack on return.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour {
	/// <summary>
	/// Returns early while help is shown and on most recognised key presses, so the state dispatch
	/// below only runs on frames without a new key. The branches are plain sequential ifs: a branch
	/// that sets EnterSW to a code tested further down hands over within the same frame, while one
	/// tested higher up waits for the next frame. No line here increments EnterCnt; it is only
	/// reset to 0 or forced to KDB.KeyResponse. A waiting branch therefore runs only after
	/// something else raises the counter, or after a line here forces it.
	/// </summary>
	void Update () {
		// Holds the result of the party or member delete calls in the 71–76 and 126–131 branches,
		// and starts at 0 on each frame.
		short delResult = 0;
		
		if (KDB.HelpDispSW == true)
			return;
		
		
		// On platformSW 3 with HikSw 0, holding Menu, Escape or Home opens the quit prompt and
		// ends the frame. On that path Escape never reaches the Inkey 6 mapping below.
		if (KDB.platformSW == 3 && KDB.HikSw == 0)
		{
			//モバイルの場合のみ操作
			if (Input.GetKey(KeyCode.Menu) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Home))
			{
				// GetKey stays true while the key is held, so this branch runs on every frame of
				// the hold. The -999 check keeps the second frame from overwriting the saved mode
				// with the -999 marker written below.
				if (CtrlSW != -999) {
					KDB.QuitCtrlSW = CtrlSW;
				}
				// Clears the prompt's answer and counter before the prompt is shown, so a stale
				// answer of 1 or 2 cannot trigger quit or resume on the next frame.
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				// -999 marks the quit prompt as the current mode and is kept out of KDB.QuitCtrlSW
				// by the check above.
				CtrlSW = -999;
				KDB.KDBQuitSet(0);
				return;
			}
		}
		//終了コマンド時の処理
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			//終了
			Application.Quit();
		}
		//終了中止時の処理
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			//戻る
			KDB.KDBQuitSet(1);
			// Answer 2 resumes play. The mode saved when the prompt opened is put back, then the
			// saved mode and the prompt state are zeroed so the next opening starts clean. Answer
			// 1, handled just above, quits the application once the same counter threshold is met.
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		
		
		// F1 jumps to the CheckIt scene only when UDB.DebugSW is on, and records this scene's name
		// in UDB.DebugScene first.
		if (Input.GetKeyDown(KeyCode.F1)) {
			if (UDB.DebugSW == true) {
				UDB.DebugScene = "Sakaba01";
				Application.LoadLevel ("CheckIt");
			}
		}
		
		// Each arrow, numpad, letter and pad key sets one Inkey code and returns at once, so only
		// the first match in this order counts per frame and nothing below runs that frame. The
		// codes are 1 up, 2 down, 3 left, 4 right, 5 confirm (Z, Return), 6 cancel (X, Escape), 7
		// for F12, 8 for S, 9 for A and 10 for C.
		if (Input.GetKeyDown(KeyCode.UpArrow)) {
			Inkey = 1; return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad8)) {
			Inkey = 1; return;
		}
		if (Input.GetKeyDown(KeyCode.DownArrow)) {
			Inkey = 2; return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad2)) {
			Inkey = 2; return;
		}
		if (Input.GetKeyDown(KeyCode.LeftArrow)) {
			Inkey = 3; return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad4)) {
			Inkey = 3; return;
		}
		if (Input.GetKeyDown(KeyCode.RightArrow)) {
			Inkey = 4; return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad6)) {
			Inkey = 4; return;
		}
		if (Input.GetKeyDown(KeyCode.Z)) {
			Inkey = 5; return;
		}
		if (Input.GetKeyDown(KeyCode.Return)) {
			Inkey = 5; return;
		}
		if (Input.GetKeyDown(KeyCode.X)) {
			Inkey = 6; return;
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Inkey = 6; return;
		}
		if (Input.GetKeyDown(KeyCode.F12)) {
			Inkey = 7; return;
		}
		if (Input.GetKeyDown(KeyCode.S)) {
			Inkey = 8; return;
		}
		if (Input.GetKeyDown(KeyCode.A)) {
			Inkey = 9; return;
		}
		if (Input.GetKeyDown(KeyCode.C)) {
			Inkey = 10; return;
		}
		// Only in mode 49 do numpad 7 and 1 give -3, and 9 and 3 give -4. These set Inkey without
		// returning, so axis reading and the state dispatch still run this frame.
		if (CtrlSW == 49) {
			if (Input.GetKeyDown(KeyCode.Keypad7)) {
				Inkey = -3; }//LHitButton;
			if (Input.GetKeyDown(KeyCode.Keypad9)) {
				Inkey = -4; }//RHitButton;
			if (Input.GetKeyDown(KeyCode.Keypad1)) {
				Inkey = -3; }//LHitButton;
			if (Input.GetKeyDown(KeyCode.Keypad3)) {
				Inkey = -4; }//RHitButton;
		}
		
		// Wheel movement is summed into InpWhlUpDw across frames. This method never reads or
		// clears the sum.
		InpWhl = Input.GetAxis ("Mouse ScrollWheel");
		if (InpWhl != 0) {
			InpWhlUpDw = InpWhlUpDw + InpWhl;
		}
		
		// InpHor2 and InpVtc2 keep the last nonzero axis value, so a direction is sent once, when
		// the axis returns to 0 after reaching full deflection. Example: Horizontal reads -1 on
		// one frame, so InpHor2 is -1, and 0 on the next, which gives Inkey 3 and resets InpHor2.
		// A release from 0.6 sends nothing, and 0.6 stays stored until the axis moves again.
		InpHor1 = Input.GetAxis ("Horizontal");
		if (InpHor1 != 0) {
			InpHor2 = InpHor1;
		}
		
		InpVtc1 = Input.GetAxis ("Vertical");
		if (InpVtc1 != 0) {
			InpVtc2 = InpVtc1;
		}
		if (InpHor1 == 0) {
			if (InpHor2 <= -1) {
				Inkey = 3;
				InpHor2 = 0; 
				return;
			}
			if (InpHor2 >= 1) {
				Inkey = 4;
				InpHor2 = 0; 
				return;
			}
		}
		if (InpVtc1 == 0) {
			if (InpVtc2 <= -1) {
				Inkey = 2;
				InpVtc2 = 0; 
				return;
			}
			if (InpVtc2 >= 1) {
				Inkey = 1;
				InpVtc2 = 0; 
				return;
			}
		}
		
		// Pad buttons map onto the same codes as the keyboard: button 1 to confirm (5), button 2
		// to cancel (6), button 3 to start (10), and buttons 0 and 9 to codes 8 and 9.
		if (Input.GetKeyDown(KeyCode.JoystickButton1)) {
			Inkey = 5; //決定
			return;
		}
		
		if (Input.GetKeyDown(KeyCode.JoystickButton2)) {
			Inkey = 6; //キャンセル
			return;
		}
		
		if (Input.GetKeyDown(KeyCode.JoystickButton3)) {
			Inkey = 10; //スタートボタン
			return;
		}
		
		if (Input.GetKeyDown(KeyCode.JoystickButton0)) {
			Inkey = 8; //特殊キー
			return;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton9)) {
			Inkey = 9; //特殊キー
			return;
		}
		
		// While the save message counter runs, SaveText is put on the layer of the active sub
		// camera. CameraSub1 wins over CameraSub when both are on, and SaveTextDisp returns the
		// next counter value.
		if (KDB.SaveCnt > 0) {
			GameObject.Find ("SaveText").layer = 0;
			if (GameObject.Find ("CameraSub").camera.enabled == true) {
				GameObject.Find ("SaveText").layer = 9;
			}
			if (GameObject.Find ("CameraSub1").camera.enabled == true) {
				GameObject.Find ("SaveText").layer = 10;
			}
			KDB.SaveCnt = CPositionSet.SaveTextDisp((short)KDB.SaveCnt);
		}
	
		// Returns to the title scene. ResetSW and BGMKeizoku are written before LoadLevel so they
		// are already set when the loaded scene starts.
		if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {
			//タイトルメニューへ
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel ("Title01");
		}
		
		//AreaName01で使いまわし（Lobi酒場専用ヘルプ初回）
		if (EnterSW == 9) {
			// Fade alpha drops by 6.2 per count as EnterCnt nears KDB.KeyResponse, is clamped at
			// 0, and is applied only in the last 40 counts. Example with KeyResponse 60: EnterCnt
			// 10 applies nothing because 50 is below 60; EnterCnt 25 applies 35 × 6.2 = 217;
			// EnterCnt 60 gives 0.
			float wFadeAlp = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (wFadeAlp <= 0) {
				wFadeAlp = 0;
			}
			if (EnterCnt + 40 >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(2, wFadeAlp);
			}
			// Once the fade completes, help page 1101 opens and KeyImageR's layer is saved in
			// HelpHkeyLy. Setting HelpDispSW makes every later Update return at its first check
			// until the flag is cleared.
			if (EnterCnt >= KDB.KeyResponse) {
				//フェードアウトを完全に終了してから・・・
				CPositionSet.ObjFadeOut(2, 255);
				EnterSW = 0;
				EnterCnt = 0;
				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find ("KeyImageR").layer;
				GameObject.Find ("HelpScript").SendMessage("HelpDisp", (object)(1101));
			}
		}
		
		
		//EzyStatus 切替
		if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) {
			// Toggles KDBEzySW between 0 and 1. The return after each assignment keeps the second
			// test from undoing the first. Any other value is left unchanged and the frame
			// continues.
			EnterSW = 0;
			EnterCnt = 0;
			if (KDB.KDBEzySW == 1) {
				KDB.KDBEzySW = 0; return;
			}
			if (KDB.KDBEzySW == 0) {
				KDB.KDBEzySW = 1; return;
			}
			
		}
		
		
		// Relabels the eight menu entries for party management, restores the seventh entry's
		// colour, places the cursors and title frames, and enters mode 10.
		if (EnterSW == 11 && EnterCnt >= KDB.KeyResponse) {
			//メイン画面を表示する
			GameObject.Find ("Gui00").guiText.text = "パーティの編成";
			GameObject.Find ("Gui01B").guiText.text = "パーティを選ぶ";
			GameObject.Find ("Gui02B").guiText.text = "パーティを作る";
			GameObject.Find ("Gui03B").guiText.text = "パーティを解散する";
			GameObject.Find ("Gui04B").guiText.text = "冒険者を加える";
			GameObject.Find ("Gui05B").guiText.text = "冒険者を外す";
			GameObject.Find ("Gui06B").guiText.text = "パーティ名を付ける";
			GameObject.Find ("Gui07B").guiText.text = "パーティを待機させる";
			GameObject.Find ("Gui08B").guiText.text = "ひとつ戻る";
			
			//受付開放
			GameObject.Find ("Gui07B").guiText.material.color = KDB.Iro[0];
			
			GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 220, -110);
			GameObject.Find ("Cursor420").transform.position = new Vector3(95, -20, 100);
			GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, 100);
			GameObject.Find ("TitleWk180").transform.position = new Vector3(0, 295, -101);
			
			CtrlSW = 10;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		// Return path from the status scene. ItemShort[1] restores the list scroll, and
		// ItemShort[2] holds the 51–57 row code stored when the scene was left. Matagi.ID 23 or 25
		// chooses which adventurer list to rebuild.
		if (EnterSW == -12 ) {
		//マタギ関係//
			
			HnListPos = UDB.Matagi.ItemShort [1];
			
			// Rows are 80 units apart, from y 232 for code 51 down to -248 for code 57; code 53,
			// for example, gives 72.
			if (UDB.Matagi.ItemShort [2] == 51) {GameObject.Find ("Cursor580").transform.position = new Vector3(-5, 232, -110);}
			if (UDB.Matagi.ItemShort [2] == 52) {GameObject.Find ("Cursor580").transform.position = new Vector3(-5, 152, -110);}
			if (UDB.Matagi.ItemShort [2] == 53) {GameObject.Find ("Cursor580").transform.position = new Vector3(-5, 72, -110);}
			if (UDB.Matagi.ItemShort [2] == 54) {GameObject.Find ("Cursor580").transform.position = new Vector3(-5, -8, -110);}
			if (UDB.Matagi.ItemShort [2] == 55) {GameObject.Find ("Cursor580").transform.position = new Vector3(-5, -88, -110);}
			if (UDB.Matagi.ItemShort [2] == 56) {GameObject.Find ("Cursor580").transform.position = new Vector3(-5, -168, -110);}
			if (UDB.Matagi.ItemShort [2] == 57) {GameObject.Find ("Cursor580").transform.position = new Vector3(-5, -248, -110);}
			
			if (UDB.Matagi.ID == 23) {
				EnterSW = 12;
			}
			
			if (UDB.Matagi.ID == 25) {
				EnterSW = 13;
			}
			
			CtrlSW = 0;
			// Forcing EnterCnt to the threshold lets the 12 or 13 branch below run in this same
			// frame with the restored scroll. MatagiFormat is called only after every Matagi field
			// above has been read.
			EnterCnt = KDB.KeyResponse;
			CPositionSet.MatagiFormat();
		}
		
		
		
		
		// The list builders return a comma-joined string of IDs. Splitting an empty string yields
		// one empty element, which is how every list branch detects that there are no entries.
		// ErrorSW 1 with EnterSW 998 opens the message window in this same frame, because the 998
		// branch comes later.
		if (EnterSW == 12 && EnterCnt >= KDB.KeyResponse) {
			HnListSnd = CKansu.PcListPTSort();
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			//稼働中のパーティは存在するか
			if (HnListStr [0] == string.Empty) {
				ErrorSW = 1;
				EnterSW = 998;
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				// Only Cursor210's depth changes, to 100. The 999 branch puts it back at -110 for
				// ErrorSW 1 and 2.
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			}
			else {
				//Itiran01を表示する
				GameObject.Find ("Gui00").guiText.text = "稼働中の冒険者を見る";
				GameObject.Find ("IReta").guiText.text = string.Empty;
				GameObject.Find ("IRe1a").guiText.text = "パーティ順";
				GameObject.Find ("IRe2a").guiText.text = "冒険者表示順";
				GameObject.Find ("IRe3a").guiText.text = "ひとつ戻る";
				
				//最初のカラーリセット
				GameObject.Find ("IRe1a").guiText.material.color = KDB.Iro[0];
				GameObject.Find ("IRe2a").guiText.material.color = KDB.Iro[0];
				
				//表示位置と表示
				GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
				GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, 100);
				GameObject.Find ("TitleWk230").transform.position = new Vector3(0, 295, -110);
				
				//表示深度変更・・・深いものに変更させる
				GameObject.Find ("TitleWk230").layer = 10;
				
				//制御ステータスを移行する
				CtrlSW = 2;
				EnterSW = 0;
				EnterCnt = 0;
				
				// The list view is built after the mode switch, and Script_Itiran then recolours
				// its rows.
				ItiranHyouReady((short)2);
				GameObject.Find ("Script_Itiran").SendMessage ("ItiranPcIroCng");
			}
		}
		
		// Same flow as branch 12, but with the waiting-adventurer list PcList(1) and mode 3. Only
		// the first footer entry is labelled, as the back option.
		if (EnterSW == 13 && EnterCnt >= KDB.KeyResponse) {
			HnListSnd = CKansu.PcList((short)1);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			//待機中の冒険者は存在するか
			if (HnListStr [0] == string.Empty) {
				ErrorSW = 2;
				EnterSW = 998;
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			}
			else {
				//Itiran01を表示する
				GameObject.Find ("Gui00").guiText.text = "待機中の冒険者を見る";
				GameObject.Find ("IReta").guiText.text = "ひとつ戻る";
				GameObject.Find ("IRe1a").guiText.text = string.Empty;
				GameObject.Find ("IRe2a").guiText.text = string.Empty;
				GameObject.Find ("IRe3a").guiText.text = string.Empty;
				
				//最初のカラーリセット
				GameObject.Find ("IRe1a").guiText.material.color = KDB.Iro[0];
				GameObject.Find ("IRe2a").guiText.material.color = KDB.Iro[0];
				
				//表示位置と表示
				GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
				GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, 100);
				GameObject.Find ("TitleWk230").transform.position = new Vector3(0, 295, -110);
				
				//表示深度変更・・・深いものに変更させる
				GameObject.Find ("TitleWk230").layer = 10;
				
				//制御ステータスを移行する
				
				ItiranHyouReady((short)1);
				CtrlSW = 3;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
		// Opens the screen for mode 31 only when SW[3], the working party ID stored by the 31–36
		// branch, is positive; otherwise it shows ErrorSW 17.
		if (EnterSW == 14 && EnterCnt >= KDB.KeyResponse) {
			//倉庫が借りられているかどうか
			if (CDB.CDB50ETC.SW[3] <= 0) {
				ErrorSW = 17;
				EnterSW = 998;
			}
			else {
				ObjVisible((short)1);
				ObjSet((short)9);
				CtrlSW = 31;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
		// Unlike most branches, the no-party error returns at once, so the 998 window opens on the
		// next frame rather than this one. The cursor depth is changed before the check, so it
		// applies in both outcomes.
		if (EnterSW == 15 && EnterCnt >= KDB.KeyResponse) {
			//最後に画面位置を移動する
			Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
			GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			
			if (CDB.CDB50ETC.SW[3] == 0){
				ErrorSW = 10;
				EnterSW = 998;
				return;
			}
				GameObject.Find ("SoukoWaku").transform.position = new Vector3(0, 100, -130);
				GameObject.Find ("Cursor340").transform.position = new Vector3(0, 180, -140);
				
				GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, 10);
				ObjVisible((short)1);
				ObjSet((short)5);
				CtrlSW = 41;
				EnterSW = 0;
				EnterCnt = 0;
		}
		
		
		// wCurPos is read before any move, so Cursor210 keeps its x and y and only its depth
		// changes. KeyImageDepth(9) pairs with KeyImageDepth(0) in the 209 branch that leaves this
		// list.
		if (EnterSW == 16 && EnterCnt >= KDB.KeyResponse) {
			//最後に画面位置を移動する
			Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
			
				GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, 100);
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
				GameObject.Find ("Script_Sozai").SendMessage("SozaiDispPosSetting");
				GameObject.Find ("Gui00").guiText.text = "素材一覧";
				
				ObjVisible((short)1);
				CPositionSet.KeyImageDepth((short)9);
				
				CtrlSW = 51;
				EnterSW = 0;
				EnterCnt = 0;
		}

		// Same fade as branch 9, but this one leaves for Town01. Auto-save runs only when
		// KDB.SaveAuto is 0, and BGMKeizoku is cleared before the load.
		if (EnterSW == 17) {
			float wFadeAlp = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (wFadeAlp <= 0) {
				wFadeAlp = 0;
			}
			if (EnterCnt + 40 >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(1, wFadeAlp);
			}
			
			if (EnterCnt >= KDB.KeyResponse) {
				KDB.BGMKeizoku = 0;
				//フェードアウトを完全に終了してから・・・
				if (KDB.SaveAuto == 0) {
					//オートセーブを実行する
					CPositionSet.AutoSaveProc();
				}
				Application.LoadLevel("Town01");
			}
		}
		
		//公式コミュニティ
		if (EnterSW == 18 && EnterCnt >= KDB.KeyResponse) {
			// Community prompt: 995 opens a yes/no window later in this frame, and its answers are
			// handled in the 996–997 branch.
			ErrorSW = 24;
			EnterSW = 995;
		}

	//パーティ新規作成前段階//	
	
		
		if (EnterSW == 21 && EnterCnt >= KDB.KeyResponse) {
			//パーティは存在するか
			HnListSnd = CKansu.PTList((short)0);
			// Party selection list. An empty PTList(0) gives ErrorSW 8; otherwise both sub cameras
			// are enabled and mode 21 starts.
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			if (HnListStr [0] == string.Empty) {
				ErrorSW = 8;
				EnterSW = 998;
				
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			}
			else {
				//カメラ２消す
				GameObject.Find ("CameraSub").camera.enabled = true;
				GameObject.Find ("CameraSub1").camera.enabled = true;
				GameObject.Find ("Gui00").guiText.text = "パーティを選ぶ";
				GameObject.Find ("IReta").guiText.text = "ひとつ戻る";
				GameObject.Find ("IRe1a").guiText.text = string.Empty;
				GameObject.Find ("IRe2a").guiText.text = string.Empty;
				GameObject.Find ("IRe3a").guiText.text = string.Empty;
				
				//最初のカラーリセット
				GameObject.Find ("IRe1a").guiText.material.color = KDB.Iro[0];
				GameObject.Find ("IRe2a").guiText.material.color = KDB.Iro[0];
				
				//表示位置と表示
				GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
				
				//表示深度変更・・・深いものに変更させる
				GameObject.Find ("TitleWk180").layer = 10;
				
				//制御ステータスを移行する
				ItiranHyouReady((short)4);
				CtrlSW = 21;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
		//新しいパーティの作成前
		if (EnterSW == 22 && EnterCnt >= KDB.KeyResponse) {
			//冒険者は存在するか
			HnListSnd = CKansu.PcList((short)1);
			// New-party list of waiting adventurers. InsCDB05PtCheck runs before the list is
			// built. The two action entries are coloured Iro[1] after ItiranHyouReady(3), so the
			// build cannot overwrite them, and the 41–46 branch switches them to Iro[0] once a
			// member is placed.
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			if (HnListStr [0] == string.Empty) {
				ErrorSW = 3;
				EnterSW = 998;
				
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			}
			else {
				//カメラ２消す
				GameObject.Find ("CameraSub").camera.enabled = true;
				GameObject.Find ("CameraSub1").camera.enabled = true;
				GameObject.Find ("Gui00").guiText.text = "パーティを作る";
				GameObject.Find ("IReta").guiText.text = string.Empty;
				GameObject.Find ("IRe1a").guiText.text = "決定";
				GameObject.Find ("IRe2a").guiText.text = "メンバー確認";
				GameObject.Find ("IRe3a").guiText.text = "ひとつ戻る";

				//表示位置と表示
				GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
				
				//表示深度変更・・・深いものに変更させる
				GameObject.Find ("TitleWk180").layer = 10;
				
				InsCDB05PtCheck();
				
				//制御ステータスを移行する
				CtrlSW = 22;
				EnterSW = 0;
				EnterCnt = 0;
				ItiranHyouReady((short)3);
				GameObject.Find ("IRe1a").guiText.material.color = KDB.Iro[1];
				GameObject.Find ("IRe2a").guiText.material.color = KDB.Iro[1];
			}
		}

		//パーティ解散 //パーティ削除の処理も兼ねている
		if (EnterSW == 23 ||  EnterSW == -23) {
			// -23 is the reload that the 999 branch sends after a party delete. On -23 an empty
			// list just returns to the menu through 50, which runs later in this frame; on 23 an
			// empty list shows ErrorSW 7.
			if (EnterCnt >= KDB.KeyResponse) {
				//パーティは存在するか
				HnListSnd = CKansu.PTList((short)0);
				HnListStr = HnListSnd.Split(',');
				HnListLen = (short)HnListStr.Length;
				if (EnterSW == -23 && HnListStr [0] == string.Empty) {
					//もどるまんま
					EnterSW = 50;
				}
				else if (HnListStr [0] == string.Empty) {
					ErrorSW = 7;
					EnterSW = 998;
					
					//最後に画面位置を移動する
					Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
					GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
				}
				else {
					//カメラ２消す
					GameObject.Find ("CameraSub").camera.enabled = true;
					GameObject.Find ("CameraSub1").camera.enabled = true;
					
					//Itiran01を表示する
					GameObject.Find ("Gui00").guiText.text = "パーティの解散";
					GameObject.Find ("IReta").guiText.text = "ひとつ戻る";
					GameObject.Find ("IRe1a").guiText.text = string.Empty;
					GameObject.Find ("IRe2a").guiText.text = string.Empty;
					GameObject.Find ("IRe3a").guiText.text = string.Empty;
					
					//最初のカラーリセット
					GameObject.Find ("IRe1a").guiText.material.color = KDB.Iro[0];
					GameObject.Find ("IRe2a").guiText.material.color = KDB.Iro[0];
					
					//表示位置と表示
					GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
					
					//表示深度変更・・・深いものに変更させる
					GameObject.Find ("TitleWk180").layer = 10;
					
					//制御ステータスを移行する
					CtrlSW = 24;
					EnterSW = 0;
					EnterCnt = 0;
					
					//表示ポジション再調整
					short wPageEnd = (short)(HnListPos + 6);
					// Keeps the six-row page in range after a delete. With 6 parties left and
					// HnListPos 1, the page end 7 exceeds 6, so the view scrolls back to 0. Only
					// one step back is taken, and the floor is 0.
					if (HnListLen < wPageEnd) {
						HnListPos--;
					}
					if (HnListPos < 0) {
						HnListPos = 0;
					}
					
					ItiranHyouReady((short)4);
					
					//カーソル再調整
					float wCurY = GameObject.Find ("Cursor580").transform.position.y;
					// If the highlighted row is now empty, the cursor moves up one row. Every test
					// reads the original y, so the move is at most one row of 80 units.
					Vector3 wCurPos = GameObject.Find ("Cursor580").transform.position;
					if (wCurPos.y == 152) {
						if (GameObject.Find ("I021a").guiText.text == string.Empty) {
							wCurY = 232;
						}
					}
					if (wCurPos.y == 72) {
						if (GameObject.Find ("I031a").guiText.text == string.Empty) {
							wCurY = 152;
						}
					}
					if (wCurPos.y == -8) {
						if (GameObject.Find ("I041a").guiText.text == string.Empty) {
							wCurY = 72;
						}
					}
					if (wCurPos.y == -88) {
						if (GameObject.Find ("I051a").guiText.text == string.Empty) {
							wCurY = -8;
						}
					}
					if (wCurPos.y == -168) {
						if (GameObject.Find ("I061a").guiText.text == string.Empty) {
							wCurY = -88;
						}
					}
					GameObject.Find ("Cursor580").transform.position = new Vector3(wCurPos.x, wCurY, wCurPos.z);
				}
			}
		}
		
		if (EnterSW == 24 && EnterCnt >= KDB.KeyResponse) {
			if (CDB.CDB50ETC.SW[3] == 0){
				ErrorSW = 10;
				EnterSW = 998;
				
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
				
				return;
			}
			InsCDB05AreaFormat ();
			InsCDB05NowData ();
			// Add members, which needs a party in SW[3]. wSkP counts the filled slots SkPC01–06
			// after InsCDB05NowData loads them, and 6 gives ErrorSW 11. PTSeik 1, 2 and 3 pick the
			// candidate lists PcList(5), PcList(1) and PcList(6); PTSeik 4 or an empty list gives
			// ErrorSW 3.
			short wSkP = 0;
			if (SkPC01 > 0) {wSkP = (short)(wSkP + 1);}
			if (SkPC02 > 0) {wSkP = (short)(wSkP + 1);}
			if (SkPC03 > 0) {wSkP = (short)(wSkP + 1);}
			if (SkPC04 > 0) {wSkP = (short)(wSkP + 1);}
			if (SkPC05 > 0) {wSkP = (short)(wSkP + 1);}
			if (SkPC06 > 0) {wSkP = (short)(wSkP + 1);}
			//プレイヤーの性格に該当する冒険者が存在するかどうか
			if (SkPTSeik >= 1 && SkPTSeik <= 3) {
				if (SkPTSeik == 1) {HnListSnd = CKansu.PcList(5);}
				if (SkPTSeik == 2) {HnListSnd = CKansu.PcList(1);}
				if (SkPTSeik == 3) {HnListSnd = CKansu.PcList(6);}
				HnListStr = HnListSnd.Split(',');
				HnListLen = (short)HnListStr.Length;
				if (HnListStr [0] == string.Empty) {
					ErrorSW = 3;
				}
			}
			if (SkPTSeik == 4){
				ErrorSW = 3;
			}
			if (wSkP >= 6){
				ErrorSW = 11;
			}
			
			// The test relies on ErrorSW having been zeroed, as the 999 branch does when it closes
			// any message. Any code of 3 or more set above stops the add.
			if (ErrorSW >= 3 ) {
				EnterSW = 998;
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
				return;
			}
			
			//カメラ２消す
			GameObject.Find ("CameraSub").camera.enabled = true;
			GameObject.Find ("CameraSub1").camera.enabled = true;
			GameObject.Find ("Gui00").guiText.text = "冒険者を加える";
			GameObject.Find ("IReta").guiText.text = string.Empty;
			GameObject.Find ("IRe1a").guiText.text = "決定";
			GameObject.Find ("IRe2a").guiText.text = "メンバー確認";
			GameObject.Find ("IRe3a").guiText.text = "ひとつ戻る";
			//最初のカラーリセット
			GameObject.Find ("IRe1a").guiText.material.color = KDB.Iro[0];
			GameObject.Find ("IRe2a").guiText.material.color = KDB.Iro[0];
			
			//表示位置と表示
			GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
			
			//表示深度変更・・・深いものに変更させる
			GameObject.Find ("TitleWk180").layer = 10;
			
			//制御ステータスを移行する
			ItiranHyouReady((short)3);
			CtrlSW = 22;
			EnterSW = 0;
			EnterCnt = 0;
			// NowPtIDSv records the existing party, so a later cancel through 49 restores it with
			// InsCDB05Fukugen instead of deleting it as a new party.
			NowPtIDSv = SkPTID;
		}
		
		
		//パーティ一覧を表示した後・・・
		//パーティ解体
		if (EnterSW == 25 && EnterCnt >= KDB.KeyResponse) {
			// Remove members: shows the rank view of SkPTID, parks all list cursors at depth 100
			// with Cursor590 active, and enters mode 14.
			if (CDB.CDB50ETC.SW[3] == 0){
				ErrorSW = 10;
				EnterSW = 998;
				
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
				
				return;
			}
			
			//モノクロランクを表示する
			GameObject.Find ("Gui00").guiText.text = "冒険者を外す";
			GameObject.Find ("GuiPt7R").guiText.text = "編成終了";
			
			//データを作り分けなければならない
			InsCDB05AreaFormat ();
			InsCDB05NowData ();
			ItiranHyouDelete();
			// The rank script calls follow a fixed order here and elsewhere: RankDispPosSetting
			// with "0,<party ID>", then RankDispReady, and in most places RankDispCursorSet.
			GameObject.Find ("Script_Rank").SendMessage("RankDispPosSetting", ("0" + "," + SkPTID));
			GameObject.Find ("Script_Rank").SendMessage("RankDispReady", SkPTID);
			ObjVisible((short)1);
			ObjVisible((short)2);
			
			GameObject.Find ("Cursor590").transform.position = new Vector3(0, 210, -110);
			GameObject.Find ("Cursor580").transform.position = new Vector3(0, 0, 100);
			GameObject.Find ("Cursor080").transform.position = new Vector3(0, 0, 100);
			GameObject.Find ("Cursor090").transform.position = new Vector3(0, 0, 100);
			GameObject.Find ("Cursor210").transform.position = new Vector3(0, 0, 100);
			GameObject.Find ("Cursor340").transform.position = new Vector3(0, 0, 100);
			
			CtrlSW = 14;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//解体：パーティはルイの酒場に帰還
		//取得：パーティを編成する
		if (EnterSW == 26 && EnterCnt >= KDB.KeyResponse) {
			// Rename list: same empty check as branch 23 (ErrorSW 7), then mode 25 with the party
			// list.
			HnListSnd = CKansu.PTList((short)0);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			if (HnListStr [0] == string.Empty) {
				ErrorSW = 7;
				EnterSW = 998;
				
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
				return;
			}
			
			//カメラ２消す
			GameObject.Find ("CameraSub").camera.enabled = true;
			GameObject.Find ("CameraSub1").camera.enabled = true;
			GameObject.Find ("Gui00").guiText.text = "パーティ名を付ける";
			GameObject.Find ("IReta").guiText.text = "ひとつ戻る";
			GameObject.Find ("IRe1a").guiText.text = string.Empty;
			GameObject.Find ("IRe2a").guiText.text = string.Empty;
			GameObject.Find ("IRe3a").guiText.text = string.Empty;
			
			//最初のカラーリセット
			GameObject.Find ("IRe1a").guiText.material.color = KDB.Iro[0];
			GameObject.Find ("IRe2a").guiText.material.color = KDB.Iro[0];
			
			//表示位置と表示
			GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
			
			//表示深度変更・・・深いものに変更させる
			GameObject.Find ("TitleWk180").layer = 10;
			
			//制御ステータスを移行する
			ItiranHyouReady((short)4);
			CtrlSW = 25;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		if (EnterSW == 27 && EnterCnt >= KDB.KeyResponse) {
			// Releases the party held in SW[3]. ErrorSW is 5 when a party was held, and SW[3] is
			// then cleared to 0; it is 10 when none was held. Either code goes to the message
			// window in this frame.
			ErrorSW = 5;
			
			if (CDB.CDB50ETC.SW[3] == 0) {
				ErrorSW = 10;
			}
			if (CDB.CDB50ETC.SW[3] != 0) {
				CDB.CDB50ETC.SW[3] = 0;
			}
			
			EnterSW = 998;
			//最後に画面位置を移動する
			Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
			GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
		}
		
		if (EnterSW == 28 && EnterCnt >= KDB.KeyResponse) {
			// Rebuilds the tavern's top menu in mode 0. In free mode the seventh entry, chat, is
			// replaced by a rule and coloured Iro[4].
			GameObject.Find ("Gui00").guiText.text = "ルイの酒場";
			GameObject.Find ("Gui01B").guiText.text = "パーティを編成する";
			GameObject.Find ("Gui02B").guiText.text = "稼働中の冒険者を見る";
			GameObject.Find ("Gui03B").guiText.text = "待機中の冒険者を見る";
			GameObject.Find ("Gui04B").guiText.text = "呪文の修得";
			GameObject.Find ("Gui05B").guiText.text = "倉庫を使う";
			GameObject.Find ("Gui06B").guiText.text = "素材一覧";
			GameObject.Find ("Gui07B").guiText.text = "チャット";
			GameObject.Find ("Gui08B").guiText.text = "街へ戻る";

			//無料版の場合には専用の文章表示
			if (UDB.FreeMode == true) {
				GameObject.Find ("Gui07B").guiText.text = "──────";
				GameObject.Find ("Gui07B").guiText.material.color = KDB.Iro[4];
			}
			
			GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 220, -110);
			GameObject.Find ("Cursor420").transform.position = new Vector3(95, -20, 100);
			GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, -101);
			GameObject.Find ("TitleWk180").transform.position = new Vector3(0, 295, 100);
			
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		
		
		
		//21) パーティを選ぶ一覧を表示した後
		//22) パーティを作る一覧を表示した後
		//23) パーティを解散する一覧を表示した後
		//24) 冒険者を加える一覧を表示した後
		//25) 冒険者を外す一覧を表示した後
		//26) パーティ名を付ける一覧を表示した後
		if (EnterSW >= 31 && EnterSW <= 36 && EnterCnt >= KDB.KeyResponse) {
			//一覧を全域選択した後のパーティIDを記憶する
			//共通処理であって新規処理でもある
			InsCDB05AreaFormat ();
			GameObject.Find ("GuiPt7R").guiText.text = "確認終了";
			// Rows 31–36 pick the list entry at HnListPos plus the row offset; HnListPos 4 with
			// EnterSW 33 reads HnListStr[6]. The chosen party becomes the working party in SW[3],
			// and SkPTIx is its index in CDB05Syozoku, which IndexOf gives as -1 if the party is
			// absent.
			if (EnterSW == 31) {SkPTID = short.Parse(HnListStr[(int)HnListPos]);}
			if (EnterSW == 32) {SkPTID = short.Parse(HnListStr[HnListPos + 1]);}
			if (EnterSW == 33) {SkPTID = short.Parse(HnListStr[HnListPos + 2]);}
			if (EnterSW == 34) {SkPTID = short.Parse(HnListStr[HnListPos + 3]);}
			if (EnterSW == 35) {SkPTID = short.Parse(HnListStr[HnListPos + 4]);}
			if (EnterSW == 36) {SkPTID = short.Parse(HnListStr[HnListPos + 5]);}
			
			//現在操作中のパーティを記憶しておく
			CDB.CDB50ETC.SW[3] = SkPTID;
			
			//作業をしやすくしておく配列添え字
			SkPTIx = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID , SkPTID);
			
			ItiranHyouDelete();
			GameObject.Find ("Script_Rank").SendMessage("RankDispPosSetting", ("0" + "," + SkPTID));
			GameObject.Find ("Script_Rank").SendMessage("RankDispReady", SkPTID);
			GameObject.Find ("Script_Rank").SendMessage("RankDispCursorSet", SkPTID);
			
			GameObject.Find ("Script_EzyStatus").SendMessage("CEzyStDisp");
			
			// Mode 13 is the standing rank screen for the chosen party.
			CtrlSW = 13; //常設画面
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		// 37 hands over to the 49–50 branch, which comes later, so the hand-off completes in the
		// same frame.
		if (EnterSW == 37 && EnterCnt >= KDB.KeyResponse) {
			EnterSW = 50;
		}
				
		
		//パーティを作る 重複チェックのみ
		
		//冒険者を外す 交代済みの場合には交代する
		
		
		
		if (EnterSW >= 41 && EnterSW <= 46 && EnterCnt >= KDB.KeyResponse) {
			//一時的に作る
			short hiryuu = InsCDB05PtCreate1(EnterSW);
			if (hiryuu > 0) {
				//決定と確認は使えるようになる
				GameObject.Find ("IRe1a").guiText.material.color = KDB.Iro[0];
				GameObject.Find ("IRe2a").guiText.material.color = KDB.Iro[0];
			}
			
			//再表示用
			if (SkPTSeik == 1) {HnListSnd = CKansu.PcList(5);}
			if (SkPTSeik == 2) {HnListSnd = CKansu.PcList(1);}
			if (SkPTSeik == 3) {HnListSnd = CKansu.PcList(6);}
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
				
			// EnterCnt is zeroed before the hand-off to 47, so the 47 branch waits for the counter
			// again instead of running now.
			EnterSW = 0;
			EnterCnt = 0;
			if (HnListStr [0] == string.Empty || SkPTSeik == 4 || hiryuu == 6) {
				//とりあえずもどる
				EnterSW = 47;
				return;
			}
			else {
				//Itiran01を再表示する
				HnListPos = 0;
				// Rebuilds the list from row 0 with the argument "1,<position>,<ID list>".
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", ("1" + "," + HnListPos + "," + HnListSnd));
				
				Vector3 wCurPos = GameObject.Find ("Cursor580").transform.position;
				//下から新規に挿入される場合には一段あげる
				if (wCurPos.z == -110) {
					if (wCurPos.y == -168) {
						if (GameObject.Find ("I061a").guiText.text == string.Empty) {
							wCurPos.y = -88;
						}
					}
					if (wCurPos.y == -88) {
						if (GameObject.Find ("I051a").guiText.text == string.Empty) {
							wCurPos.y = -8;
						}
					}
					if (wCurPos.y == -8) {
						if (GameObject.Find ("I041a").guiText.text == string.Empty) {
							wCurPos.y = 72;
						}
					}
					if (wCurPos.y == 72) {
						if (GameObject.Find ("I031a").guiText.text == string.Empty) {
							wCurPos.y =152;
						}
					}
					if (wCurPos.y == 152) {
						if (GameObject.Find ("I021a").guiText.text == string.Empty) {
							wCurPos.y = 232;
						}
					}
					GameObject.Find ("Cursor580").transform.position = wCurPos;
				}
			}
		}
		
	//パーティメンバーを追加後
		if (EnterSW >= 47 && EnterSW <= 48 && EnterCnt >= KDB.KeyResponse) {
			//編成を確定させる
			if (EnterSW == 47) {GameObject.Find ("GuiPt7R").guiText.text = "確認終了";}
			if (EnterSW == 48) {GameObject.Find ("GuiPt7R").guiText.text = "ひとつ戻る";}
			// Commits the working party with InsCDB05PtCreate2 and shows its ranks. 47 continues
			// in mode 12 and 48 in mode 11, each with the footer text set just above.
			InsCDB05PtCreate2();
			
			ItiranHyouDelete();
			GameObject.Find ("Script_Rank").SendMessage("RankDispPosSetting", ("0" + "," + SkPTID));
			GameObject.Find ("Script_Rank").SendMessage("RankDispReady", SkPTID);
			GameObject.Find ("Script_Rank").SendMessage("RankDispCursorSet", SkPTID);
			
			if (EnterSW == 47) {
				CtrlSW = 12;
			}
			if (EnterSW == 48) {
				CtrlSW = 11;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//パーティを取得した模様
		if (EnterSW >= 49 && EnterSW <= 50 && EnterCnt >= KDB.KeyResponse) {
			//メイン画面を表示する
			GameObject.Find ("Gui00").guiText.text = "パーティの編成";
			// 49 discards the edit. A new party (NowPtIDSv 0) has its membership flags removed
			// with CDB01SzkSWDelete, an existing one is restored with InsCDB05Fukugen, and the
			// working area is then cleared. 50 keeps the data and only rebuilds the menu.
			ItiranHyouDelete();
			
			//データを作り分けなければならない
			if (EnterSW == 49) {
				if (NowPtIDSv == 0){
					CDB01SzkSWDelete();
				}
				if (NowPtIDSv != 0){
					InsCDB05Fukugen();
				}
				
				//データを戻そうとするとエラーになるのでNULLセットしておく
				InsCDB05AreaFormat ();
				NowPtIDSv = 0;
			}
			
			ObjSet((short)1);
			ObjSet((short)2);
			
			//受付開放
			GameObject.Find ("Gui07B").guiText.material.color = KDB.Iro[0];
			
			GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, -15);
			GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 220, -110);
			GameObject.Find ("Cursor420").transform.position = new Vector3(95, -20, 100);
			GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, 100);
			GameObject.Find ("TitleWk180").transform.position = new Vector3(0, 295, -101);
			GameObject.Find ("TitleWk180").layer = 0;
			
			CtrlSW = 10;
			EnterSW = 0;
			EnterCnt = 0;
			
			// ErrorSW 4, set by the 125 branch when another party was already in progress, turns
			// this return into the 995 yes/no prompt, which runs later in this same frame.
			if (ErrorSW == 4) {
				EnterSW = 995;
			}
		}
		
		
		//パーティ名を付ける：ルイの酒場に帰還する
		//パーティを編成する：パーティメンバーそれぞれの場合
		//冒険者を加える：現在の冒険者を表示する
		if (EnterSW >= 51 && EnterSW <= 56 && EnterCnt >= KDB.KeyResponse) {
			// Opens the status scene for the picked adventurer. Matagi.ID is 22 from mode 2 and 24
			// from mode 3, and becomes 28 below when the adventurer belongs to the party held in
			// SW[3].
			CPositionSet.MatagiFormat ();
			
			//UDB.Matagi.ItemShort [0]が対象
			if (CtrlSW == 2 ) { UDB.Matagi.ID = 22; } //冒険者を選んでいる 現在地・・・ルイの酒場
			if (CtrlSW == 3 ) { UDB.Matagi.ID = 24; } //冒険者を選んでいる 現在地・・・ルイの酒場
			
			//ルイの酒場でステータス表示する場合
			UDB.Matagi.SceneName = "Sakaba01";
			if (EnterSW == 51) {UDB.Matagi.ItemShort [0] = short.Parse (HnListStr[(int)HnListPos]);}
			if (EnterSW == 52) {UDB.Matagi.ItemShort [0] = short.Parse (HnListStr[HnListPos + 1]);}
			if (EnterSW == 53) {UDB.Matagi.ItemShort [0] = short.Parse (HnListStr[HnListPos + 2]);}
			if (EnterSW == 54) {UDB.Matagi.ItemShort [0] = short.Parse (HnListStr[HnListPos + 3]);}
			if (EnterSW == 55) {UDB.Matagi.ItemShort [0] = short.Parse (HnListStr[HnListPos + 4]);}
			if (EnterSW == 56) {UDB.Matagi.ItemShort [0] = short.Parse (HnListStr[HnListPos + 5]);}
			// ItemShort[0] is the adventurer's ID. [1] and [2] are read back by the -12 branch on
			// return, and [2] must stay the row code 51–56 for the cursor mapping there.
			UDB.Matagi.ItemShort [1] = HnListPos;
			UDB.Matagi.ItemShort [2] = EnterSW;
			
			if (CDB.CDB50ETC.SW[3] > 0) {
				// wPcIx is -1 if the ID is not in CDB01PC, and reading SzkSW with it would fail.
				short wPcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID,UDB.Matagi.ItemShort [0]);
				if (CDB.CDB50ETC.SW[3] == CDB.CDB01PC.SzkSW[wPcIx]) {
					UDB.Matagi.ID = 28; //パーティの編成から・・・
				}
			}

			// BGMKeizoku is set to 1 for loads of the status scene and to 0 for loads of the title
			// and town scenes.
			KDB.BGMKeizoku = 1;
			Application.LoadLevel ("PcStatus01");
		}
		
		//パーティを編成する一覧を表示した後
		//パーティを作る前にステータスを確認した場合
		if (EnterSW == 57 || EnterSW == 60) {
			//メイン画面を表示する
			if (EnterCnt >= KDB.KeyResponse) {
				// 57 and 60 close the list and return to the top tavern menu in mode 0.
				ItiranHyouDelete();
				//ここで再パーティ情報変数を作らない・・・深みにはまる
				
				GameObject.Find ("Gui00").guiText.text = "ルイの酒場";
				GameObject.Find ("TitleWk230").layer = 0;
				GameObject.Find ("TitleWk230").transform.position = new Vector3(0, 295, 100);
				GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, -101);
				ObjSet((short)1);
				ObjSet((short)2);
				GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 220, -110);
				GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, -15);
				
				//無料版の場合には専用の文章表示
				if (UDB.FreeMode == true) {
					GameObject.Find ("Gui07B").guiText.text = "──────";
					GameObject.Find ("Gui07B").guiText.material.color = KDB.Iro[4];
				}
				
				CtrlSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}

		
		//21) パーティを選ぶ一覧を表示した後
		//稼働中の冒険者一覧を表示した後
		//待機中の冒険者一覧を表示した後
		if (EnterSW >= 58 && EnterSW <= 59 && EnterCnt >= KDB.KeyResponse) {
			// Same screen as branch 12. 58 lists adventurers by party with PcListPTSort, 59 uses
			// PcList(7), and both end in mode 2.
			if (EnterSW == 58) {HnListSnd = CKansu.PcListPTSort();}
			if (EnterSW == 59) {HnListSnd = CKansu.PcList((short)7);}
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			//待機可能な冒険者は存在するか
			if (HnListStr [0] == string.Empty) {
				ErrorSW = 1;
				EnterSW = 998;
				
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			}
			else {
				//Itiran01を表示する
				GameObject.Find ("Gui00").guiText.text = "稼働中の冒険者を見る";
				GameObject.Find ("IReta").guiText.text = string.Empty;
				GameObject.Find ("IRe1a").guiText.text = "パーティ順";
				GameObject.Find ("IRe2a").guiText.text = "冒険者表示順";
				GameObject.Find ("IRe3a").guiText.text = "ひとつ戻る";
				
				//最初のカラーリセット
				GameObject.Find ("IRe1a").guiText.material.color = KDB.Iro[0];
				GameObject.Find ("IRe2a").guiText.material.color = KDB.Iro[0];
				
				//表示位置と表示
				GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
				GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, 100);
				GameObject.Find ("TitleWk230").transform.position = new Vector3(0, 295, -110);
				//表示深度変更・・・深いものに変更させる
				GameObject.Find ("TitleWk230").layer = 10;
				
				//制御ステータスを移行する
				CtrlSW = 2;
				EnterSW = 0;
				EnterCnt = 0;
				
				ItiranHyouReady((short)2);
				GameObject.Find ("Script_Itiran").SendMessage ("ItiranPcIroCng");
			}
		}
		
		//
		//パーティを解散する（冒険者を外す場合）
		//
		if (EnterSW >= 71 && EnterSW <= 76 && EnterCnt >= KDB.KeyResponse) {
			// Deletes the party in the chosen row, using the same row offsets as 31–36. A
			// CDB05PtDelete result of 0 gives ErrorSW 9, and 1 or more gives ErrorSW 22. Either
			// message closes through the 999 branch, which reloads the list through -23. The
			// change is saved with ManualSaveSort("1,5").
			short wPtID = 0;
			if (EnterSW == 71) {
				wPtID = short.Parse(HnListStr[(int)HnListPos]);
			}
			if (EnterSW == 72) {
				wPtID = short.Parse(HnListStr[HnListPos + 1]);
			}
			if (EnterSW == 73) {
				wPtID = short.Parse(HnListStr[HnListPos + 2]);
			}
			if (EnterSW == 74) {
				wPtID = short.Parse(HnListStr[HnListPos + 3]);
			}
			if (EnterSW == 75) {
				wPtID = short.Parse(HnListStr[HnListPos + 4]);
			}
			if (EnterSW == 76) {
				wPtID = short.Parse(HnListStr[HnListPos + 5]);
			}
			
			//パーティ削除の場合・・・ペットのデータを使う時が来るかも・・・（パーティ）
			delResult = CDBSort.CDB05PtDelete(wPtID , 0);
			if (delResult == 0) {ErrorSW = 9;}
			if (delResult >= 1) {ErrorSW = 22;} //パーティの削除の際にはマタギリセットいらね・・・

			// Clearing SW[3] drops the working party when it is the one just deleted.
			if (CDB.CDB50ETC.SW[3] == wPtID) {
				CDB.CDB50ETC.SW[3] = 0;
			} //現在編成中のパーティIDをリセットする

			//ファイル変更で・・・パーティ一覧も変更・・・ランクの方にはあってもデータ上はない・・・セーブで解決だろう
			CPositionSet.ManualSaveSort("1,5");
			
			//消去したら・・・ランク一覧は空っぽにするから
			EnterSW = 998;
			
			//選択カーソルはもどしておく
			Vector3 wCurPos = GameObject.Find ("Cursor580").transform.position;
			// Cursor580 stays at depth 100 until the 999 branch brings it back to -110 for ErrorSW
			// 9 and 22.
			GameObject.Find ("Cursor580").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
		}
		
		//パーティを解散する一覧を表示した後
		if (EnterSW == 77 && EnterCnt >= KDB.KeyResponse) {
			// 77 and 87 return to the menu through 50, which is tested higher up, so the hand-off
			// completes on the next frame.
			EnterSW = 50;
		}
		
		//冒険者を外す一覧を表示した後（パーティが無い場合）
		if (EnterSW == 87 && EnterCnt >= KDB.KeyResponse) {
			EnterSW = 50;
		}
		
		//21) パーティを選ぶ一覧を表示した後
		//22) パーティを作る一覧を表示した後
		//23) パーティを解散する一覧を表示した後
		//24) 冒険者を加える一覧を表示した後
		//25) 冒険者を外す一覧を表示した後
		//は、一時変数を消去してから、パーティランク表示に移る
		if (EnterSW >= 81 && EnterSW <= 86 && EnterCnt >= KDB.KeyResponse) {
			// Rename: picks the row's party, stores its index in SkPTIx, and copies its current
			// name into wkNameArea as the starting text for mode 26.
			ObjSet((short)4);
			
			//一時的なパーティメンバー変数から表示調整まで行う
			InsCDB05AreaFormat ();
			if (EnterSW == 81) {SkPTID = short.Parse(HnListStr[(int)HnListPos]);}
			if (EnterSW == 82) {SkPTID = short.Parse(HnListStr[HnListPos + 1]);}
			if (EnterSW == 83) {SkPTID = short.Parse(HnListStr[HnListPos + 2]);}
			if (EnterSW == 84) {SkPTID = short.Parse(HnListStr[HnListPos + 3]);}
			if (EnterSW == 85) {SkPTID = short.Parse(HnListStr[HnListPos + 4]);}
			if (EnterSW == 86) {SkPTID = short.Parse(HnListStr[HnListPos + 5]);}
			
			//作業をしやすくしておく配列添え字
			SkPTIx = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID , SkPTID);
			//データを取得する
			wkNameArea = CDB.CDB05Syozoku.PTName[SkPTIx];
			
			CtrlSW = 26;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		
		
		//冒険者パーティ名の付け直し
		if (EnterSW == 88 && EnterCnt >= KDB.KeyResponse) {
			//キーボード設定後
			//データが空白だった場合・・・エラー
			if (wkNameArea == string.Empty || wkNameArea == null) {
				// An empty or null name gives ErrorSW 13. Cursor170 moves to depth 100 and is
				// brought back at -140 when the window closes.
				Vector3 wCurPos = GameObject.Find ("Cursor170").transform.position;
				GameObject.Find ("Cursor170").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
				
				ErrorSW = 13;
				EnterSW = 998;

				return;
			}
			
			//データが変換されていないかどうかチェック
			wkNameArea1 = CMoji.HenMoji(wkNameArea);
			// The name is converted with CMoji.HenMoji before the duplicate search, so the stored
			// and compared form is the converted one. The search covers every entry, including the
			// party being renamed, so keeping its current name gives ErrorSW 14.
			short wNameIdx = (short)System.Array.IndexOf <string>(CDB.CDB05Syozoku.PTName,wkNameArea1);
			//エラー
			if (wNameIdx >= 0) {
				Vector3 wCurPos = GameObject.Find ("Cursor170").transform.position;
				GameObject.Find ("Cursor170").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
				
				ErrorSW = 14;
				EnterSW = 998;

				return;
			}
			
			// Stores the name and forces the counter, so the 89 branch right below runs in this
			// frame.
			CDB.CDB05Syozoku.PTName[SkPTIx] = wkNameArea1;

			EnterSW = 89;
			EnterCnt = KDB.KeyResponse;
		}
		
		// Puts the name entry objects away at depth 100 and layer 0, rebuilds the party list in
		// mode 25, and parks Gui01–03 at pixel offset (-99, -99).
		if (EnterSW == 89 && EnterCnt >= KDB.KeyResponse) {
			Vector3 wCurPos = GameObject.Find ("Cursor580").transform.position;
			GameObject.Find ("Cursor580").transform.position = new Vector3(wCurPos.x, wCurPos.y, -110);
			//ランク他への反映
			GameObject.Find ("Cursor170").layer = 0;
			GameObject.Find ("NameCube").layer = 0;
			GameObject.Find ("NameWaku").layer = 0;
			
			GameObject.Find("NameCube").transform.position = new Vector3(0, 140, 100);
			GameObject.Find("NameWaku").transform.position = new Vector3(0, 140, 100);
			GameObject.Find("Cursor170").transform.position = new Vector3(-90, 60, 100);
			GameObject.Find("Gui01").layer = 8;
			GameObject.Find("Gui02").layer = 8;
			GameObject.Find("Gui03").layer = 8;

			ItiranHyouReady((short)4);

			GameObject.Find("Gui01").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui02").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui03").guiText.pixelOffset = new Vector2(-99, -99);
			
			//制御ステータスを移行する
			CtrlSW = 25;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		
		
		//パーティランク入れ替えの場合のオペレーション
		if (EnterSW >= 101 && EnterSW <= 106 && EnterCnt >= KDB.KeyResponse) {
			//入れ替え対象1・・・・・未選択時
			if (wRnkCnt == 0) {
				// First pick: wRnk1st is the row 1–6, and the current mode is saved in wRnkCSV for
				// the end of the swap; mode 15 then waits for the second pick. RankChange receives
				// "<party>,1,<first>,<second>," with second still 0.
				wRnk1st = (short)(EnterSW - 100);
				wRnkCSV = CtrlSW;
				wRnkCnt = 1;
				
				//もう一度
				CtrlSW = 15;
				EnterSW = 0;
				EnterCnt = 0;
				string aFloRankend1 = SkPTID + "," + wRnkCnt + "," + wRnk1st + "," + wRnk2nd + ",";
				GameObject.Find ("Script_Rank").SendMessage ("RankChange", aFloRankend1);
				
				return;
			}
			//入れ替え対象２・・・選択時
			if (wRnkCnt == 1) {
				// Second pick: sends "<party>,2,<first>,<second>," (rows 2 and 5 give "ID,2,2,5,")
				// and starts the 302 animation. EnterCnt 0 means the 302 branch waits until the
				// counter reaches 2.
				wRnk2nd = (short)(EnterSW - 100);
				wRnkCnt = 2;
				string aFloRankend = SkPTID + "," + wRnkCnt + "," + wRnk1st + "," + wRnk2nd + ",";
				GameObject.Find ("Script_Rank").SendMessage ("RankChange", aFloRankend);
				EnterSW = 302;
				EnterCnt = 0;
				return;
			}
		}
		
		
//一時的なデータを作る
		if (EnterSW >= 107 && EnterSW <= 112 && EnterCnt >= KDB.KeyResponse) {
			// Codes 108–112 select rows 2–6. Code 107 assigns nothing, so wRnk1st is sent as it
			// stands; this branch, the 132–135 branch and the 302 branch leave it at 0. The ranks
			// are then redrawn and wRnk1st is cleared.
			if (EnterSW == 108) {wRnk1st = 2;}
			if (EnterSW == 109) {wRnk1st = 3;}
			if (EnterSW == 110) {wRnk1st = 4;}
			if (EnterSW == 111) {wRnk1st = 5;}
			if (EnterSW == 112) {wRnk1st = 6;}
			string aFloRankend = SkPTID + "," + wRnk1st + ",";
			GameObject.Find ("Script_Rank").SendMessage ("RankChangeFB", aFloRankend);
			
			GameObject.Find ("Script_Rank").SendMessage("RankDispReady", SkPTID);
			GameObject.Find ("Script_Rank").SendMessage("RankDispCursorSet", SkPTID);
			wRnk1st = 0;
				
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		
		
		
		
		
		//
		//
		//ステータス表示後の返礼
		
		//冒険者を加える一覧を表示した後
		//冒険者を解散する一覧を表示した後に
		//21) パーティを選ぶ一覧を表示した後・・・・
		//は、カメラ２表示させてステータスに飛び込んで、そしてジャンプする
		if (EnterSW >= 113 && EnterSW <= 118 && EnterCnt >= KDB.KeyResponse) {
			// Before the status scene loads, the whole working state is packed into ItemShort.
			// Slot 0 holds the member ID, 1 the party ID, 2 its index, 3 EnterSW, 4 CtrlSW, 5 the
			// scroll, 6 NowPtIDSv, 11–16 the Sb member IDs, 17–22 their FB values, and 23–25
			// PTSeik and the two Tanto values. The 301 branch reads the same slots, so both must
			// change together.
			CPositionSet.MatagiFormat ();
			if (CtrlSW == 11 ) { UDB.Matagi.ID = 29; } //冒険者を加える 現在地・・・ルイの酒場
			if (CtrlSW == 12 ) { UDB.Matagi.ID = 26; } //冒険者を解散する 現在地・・・ルイの酒場
			if (CtrlSW == 13 ) { UDB.Matagi.ID = 26; } //パーティを選択 再編成まわり 現在地・・・ルイの酒場
			
			//ルイの酒場でステータス表示する場合
			UDB.Matagi.SceneName = "Sakaba01";
			// Codes 113–118 take the member in slot PC01–PC06 of the working party at SkPTIx.
			if (EnterSW == 113) {UDB.Matagi.ItemShort [0] = CDB.CDB05Syozoku.PC01[SkPTIx];}
			if (EnterSW == 114) {UDB.Matagi.ItemShort [0] = CDB.CDB05Syozoku.PC02[SkPTIx];}
			if (EnterSW == 115) {UDB.Matagi.ItemShort [0] = CDB.CDB05Syozoku.PC03[SkPTIx];}
			if (EnterSW == 116) {UDB.Matagi.ItemShort [0] = CDB.CDB05Syozoku.PC04[SkPTIx];}
			if (EnterSW == 117) {UDB.Matagi.ItemShort [0] = CDB.CDB05Syozoku.PC05[SkPTIx];}
			if (EnterSW == 118) {UDB.Matagi.ItemShort [0] = CDB.CDB05Syozoku.PC06[SkPTIx];}
			UDB.Matagi.ItemShort [1] = SkPTID;
			UDB.Matagi.ItemShort [2] = SkPTIx;
			UDB.Matagi.ItemShort [3] = EnterSW;
			UDB.Matagi.ItemShort [4] = CtrlSW;
			UDB.Matagi.ItemShort [5] = HnListPos;
			UDB.Matagi.ItemShort [6] = NowPtIDSv;
			
			UDB.Matagi.ItemShort [11] = SbPC01;
			UDB.Matagi.ItemShort [17] = SbPC01FB;
			UDB.Matagi.ItemShort [12] = SbPC02;
			UDB.Matagi.ItemShort [18] = SbPC02FB;
			UDB.Matagi.ItemShort [13] = SbPC03;
			UDB.Matagi.ItemShort [19] = SbPC03FB;
			UDB.Matagi.ItemShort [14] = SbPC04;
			UDB.Matagi.ItemShort [20] = SbPC04FB;
			UDB.Matagi.ItemShort [15] = SbPC05;
			UDB.Matagi.ItemShort [21] = SbPC05FB;
			UDB.Matagi.ItemShort [16] = SbPC06;
			UDB.Matagi.ItemShort [22] = SbPC06FB;
			
			UDB.Matagi.ItemShort [23] = SbPTSeik;
			UDB.Matagi.ItemShort [24] = SbTanto1;
			UDB.Matagi.ItemShort [25] = SbTanto2;
			
			
			KDB.BGMKeizoku = 1;
			Application.LoadLevel ("PcStatus01");
		}

		//モノクロランク
		//冒険者を加える一覧を表示した後
		//冒険者を解散する一覧を表示した後
		//21) パーティを選ぶ一覧を表示した後
		//は、カメラ２表示させる
		if (EnterSW >= 119 && EnterSW <= 124 && EnterCnt >= KDB.KeyResponse) {
			// Starts choosing a role for the member in the chosen slot. Its ID goes into wRnk1st
			// and the current mode into wRnkCSV, which the 132–135 branch restores.
			GameObject.Find ("CameraSub").camera.enabled = true;
			//特殊ランク操作・・・戻せないかも・・・
			if (EnterSW == 119) {wRnk1st = CDB.CDB05Syozoku.PC01[SkPTIx];}
			if (EnterSW == 120) {wRnk1st = CDB.CDB05Syozoku.PC02[SkPTIx];}
			if (EnterSW == 121) {wRnk1st = CDB.CDB05Syozoku.PC03[SkPTIx];}
			if (EnterSW == 122) {wRnk1st = CDB.CDB05Syozoku.PC04[SkPTIx];}
			if (EnterSW == 123) {wRnk1st = CDB.CDB05Syozoku.PC05[SkPTIx];}
			if (EnterSW == 124) {wRnk1st = CDB.CDB05Syozoku.PC06[SkPTIx];}
			ObjSet((short)3);
			Vector3 wCurPos = GameObject.Find ("Cursor090").transform.position;
			GameObject.Find ("Cursor090").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			GameObject.Find ("Cursor170").transform.position = new Vector3(-85, 100, -160);
			GameObject.Find ("CampTanWaku").transform.position = new Vector3(0, 100, -150);
			GameObject.Find ("CampTanWaku").layer = 9;
			GameObject.Find ("Cursor170").layer = 9;
			
			wRnkCSV = CtrlSW;
			CtrlSW = 16;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		
		
		
		//ステータスから戻って、再パーティ編成する場合
		if (EnterSW == 125 && CtrlSW == 11 && EnterCnt >= KDB.KeyResponse) {
			//性格別の冒険者一覧
			if (SkPTSeik == 1) {HnListSnd = CKansu.PcList(5);}
			// 125 is the return from the rank screen, and the current mode chooses the path. From
			// mode 11 the candidate list for the party's PTSeik is rebuilt and the member slots
			// are copied back from CDB05Syozoku before mode 22 starts at scroll 0. Each path
			// changes CtrlSW or EnterSW, so the later 125 tests do not fire in the same frame.
			if (SkPTSeik == 2) {HnListSnd = CKansu.PcList(1);}
			if (SkPTSeik == 3) {HnListSnd = CKansu.PcList(6);}
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			
			//保存しておくことが重要だから ここだけ保存・・・マタギが作られる
			SkPC01 = CDB.CDB05Syozoku.PC01[SkPTIx];
			SkPC02 = CDB.CDB05Syozoku.PC02[SkPTIx];
			SkPC03 = CDB.CDB05Syozoku.PC03[SkPTIx];
			SkPC04 = CDB.CDB05Syozoku.PC04[SkPTIx];
			SkPC05 = CDB.CDB05Syozoku.PC05[SkPTIx];
			SkPC06 = CDB.CDB05Syozoku.PC06[SkPTIx];
			SkPC01FB = CDB.CDB05Syozoku.PC01FB[SkPTIx];
			SkPC02FB = CDB.CDB05Syozoku.PC02FB[SkPTIx];
			SkPC03FB = CDB.CDB05Syozoku.PC03FB[SkPTIx];
			SkPC04FB = CDB.CDB05Syozoku.PC04FB[SkPTIx];
			SkPC05FB = CDB.CDB05Syozoku.PC05FB[SkPTIx];
			SkPC06FB = CDB.CDB05Syozoku.PC06FB[SkPTIx];
			SkPTSeik = CDB.CDB05Syozoku.PTSeikak[SkPTIx];
			
			CtrlSW = 22;
			EnterSW = 0;
			EnterCnt = 0;
			HnListPos = 0;
			
			GameObject.Find("Script_Rank").SendMessage ("RankDispDelete", (short)(1));
			
			ItiranHyouReady((short)2);
			GameObject.Find ("TitleWk180").layer = 10;
			GameObject.Find ("Cursor580").transform.position = new Vector3(-5, -267, 100);
			GameObject.Find ("Cursor190").transform.position = new Vector3(0, -267, -110);
		}
		// From mode 12 a committed edit is kept. Editing an existing party (NowPtIDSv nonzero)
		// clears SW[3], then finds it 0, stores SkPTID and returns to mode 10 through 50. Creating
		// a new party while another is held in SW[3] sets ErrorSW 4, which the 50 branch turns
		// into the yes/no prompt.
		if (EnterSW == 125 && CtrlSW == 12 && EnterCnt >= KDB.KeyResponse) {
			//新規のパーティではない場合には・・・ここから帰還中止
			if (NowPtIDSv != 0){
				CDB.CDB50ETC.SW[3] = 0;
				NowPtIDSv = 0;
			}
			
			GameObject.Find ("Gui00").guiText.text = "パーティの編成";
			GameObject.Find ("Script_Rank").SendMessage ("RankDispDelete", (short)(1));
			if (CDB.CDB50ETC.SW[3] != 0) {
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
				ErrorSW = 4;
				EnterSW = 50;
			}
			
			if (CDB.CDB50ETC.SW[3] == 0) {
			//継続する場合には現在編成中のパーティを記録する
				CDB.CDB50ETC.SW[3] = SkPTID;
				
				//一時情報を継続情報として保存する
				InsCDB05AreaFormat ();
				
				CtrlSW = 10;
				EnterSW = 50;
				EnterCnt = KDB.KeyResponse;
				
			}
		}

		//25) パーティを選ぶ一覧を表示した後・・・
		//パーティを選ぶ場合には・・・一時的な情報の保存をＯＦＦにする ＊コントロールキーがないので判定できない
		if (EnterSW == 125 && CtrlSW == 13 && EnterCnt >= KDB.KeyResponse) {
			// From mode 13 only the rank view is removed. Forcing EnterCnt lets the 50 branch,
			// tested higher up, rebuild the menu on the next frame.
			GameObject.Find ("Gui00").guiText.text = "パーティの編成";
			GameObject.Find ("Script_Rank").SendMessage ("RankDispDelete", (short)(1));
			CtrlSW = 10;
			EnterSW = 50;
			EnterCnt = KDB.KeyResponse;
		}

		//26) パーティを選ぶ一覧を表示した後・・・
		//パーティ再編成の場合には・・・一時的な情報の保存をＯＦＦにする
		if (EnterSW == 125 && CtrlSW == 14 && EnterCnt >= KDB.KeyResponse) {
			// From mode 14 the edit is saved with ManualSaveSort("1,5"), the tavern frames and
			// cursors are put back in place, and mode 10 starts.
			GameObject.Find ("Script_Rank").SendMessage ("RankDispDelete", (short)(1));
			ObjSet((short)1);
			ObjSet((short)2);
			//性格の変更と性別の変更を反映させる・・・・
			CPositionSet.ManualSaveSort("1,5");
			
			GameObject.Find ("Gui00").guiText.text = "パーティの編成";
			
			GameObject.Find ("SakabaHaikei").transform.position = new Vector3(0, 100, -5);
			GameObject.Find ("SakabaWaku").transform.position = new Vector3(0, 110, -10);
			GameObject.Find ("SakabaWakuHB").transform.position = new Vector3(0, 110, -11);
			GameObject.Find ("PNmWk").transform.position = new Vector3(0, -205, -10);
			
			GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, -15);
			GameObject.Find ("TitleWk180").transform.position = new Vector3(0, 295, -101);
			
			GameObject.Find ("CampWaku").transform.position = new Vector3(0, 0, 100);
			
			GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 220, -110);
			//ここの画面再編成をしなければカーソルが変更なし
			GameObject.Find ("Cursor580").transform.position = new Vector3(-5, 232, 100);
			GameObject.Find ("Cursor590").transform.position = new Vector3(0, 210, 100);
			GameObject.Find ("Cursor590").transform.localScale = new Vector3(590, 80, 5);
			
			GameObject.Find ("Script_EzyStatus").SendMessage("CEzyStDisp");
			
			CtrlSW = 10;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//パーティを再編成する一覧を表示した後
		if (EnterSW >= 126 && EnterSW <= 131 && EnterCnt >= KDB.KeyResponse) {
			// Removes the member in slot 1–6 through CDB05PcDelete. Afterwards an empty first slot
			// gives ErrorSW 6 (result 0) or 21 (result 1 or more), and an active party gives 23;
			// each of these saves, restores the menu and shows the message. Otherwise a result of
			// 1 or more gives ErrorSW 12, and the 999 branch answers it by returning to mode 14.
			if (EnterSW == 126) {delResult = CDBSort.CDB05PcDelete(CDB.CDB05Syozoku.PC01[SkPTIx]);}
			if (EnterSW == 127) {delResult = CDBSort.CDB05PcDelete(CDB.CDB05Syozoku.PC02[SkPTIx]);}
			if (EnterSW == 128) {delResult = CDBSort.CDB05PcDelete(CDB.CDB05Syozoku.PC03[SkPTIx]);}
			if (EnterSW == 129) {delResult = CDBSort.CDB05PcDelete(CDB.CDB05Syozoku.PC04[SkPTIx]);}
			if (EnterSW == 130) {delResult = CDBSort.CDB05PcDelete(CDB.CDB05Syozoku.PC05[SkPTIx]);}
			if (EnterSW == 131) {delResult = CDBSort.CDB05PcDelete(CDB.CDB05Syozoku.PC06[SkPTIx]);}
			
			GameObject.Find ("Script_EzyStatus").SendMessage("CEzyStDisp");
			
			short wFlags = 0;
			//メンバー不足の場合にはエラー
			if (CDB.CDB05Syozoku.PC01[SkPTIx] <= 0 && delResult <= 0) {
				ErrorSW = 6;
				wFlags = 1;
			}
			if (CDB.CDB05Syozoku.PC01[SkPTIx] <= 0 && delResult >= 1) {
				ErrorSW = 21;
				wFlags = 1;
			}
			//削除可能なパーティは稼働中ではいけない
			if (SakabaJyoTaiParty () == 1) {
				ErrorSW = 23;
				wFlags = 1;
			}
			
			if (wFlags == 1) {
				EnterSW = 998;
				
				//ここでパーティ情報変数を戻す ここから帰還失敗
				ObjSet((short)1);
				ObjSet((short)2);

				//性格の変更と性別の変更を反映させる・・・・
				CPositionSet.ManualSaveSort("1,5");
				
				GameObject.Find ("Script_Rank").SendMessage ("RankDispDelete", (short)(1));
				
				GameObject.Find ("Gui00").guiText.text = "パーティの編成";
				
				GameObject.Find ("SakabaHaikei").transform.position = new Vector3(0, 100, -5);
				GameObject.Find ("SakabaWaku").transform.position = new Vector3(0, 110, -10);
				GameObject.Find ("SakabaWakuHB").transform.position = new Vector3(0, 110, -11);
				GameObject.Find ("PNmWk").transform.position = new Vector3(0, -205, -10);
				
				GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, -15);
				GameObject.Find ("TitleWk180").transform.position = new Vector3(0, 295, -101);
				
				GameObject.Find ("CampWaku").transform.position = new Vector3(0, 0, 100);
				
				//ここの画面再編成をしなければカーソルが変更なし
				GameObject.Find ("Cursor590").transform.position = new Vector3(0, 210, 100);
				GameObject.Find ("Cursor580").transform.position = new Vector3(-5, 232, 100);
				GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 220, 100);
				GameObject.Find ("Script_EzyStatus").SendMessage("CEzyStDisp");
				
				return;
			}
			GameObject.Find ("Script_Rank").SendMessage ("RankDispReady", SkPTID);
			
			// If the cursor's row now reads （─）, the cursor climbs. The tests run bottom-up and
			// cascade, so from -190 with slots 6 and 5 empty and slot 4 filled it ends at -30.
			Vector3 wCurPos = GameObject.Find ("Cursor590").transform.position;
			if (wCurPos.y == -190 && GameObject.Find ("GuiPt6M").guiText.text == "（─）") {wCurPos.y = -110;}
			if (wCurPos.y == -110 && GameObject.Find ("GuiPt5M").guiText.text == "（─）") {wCurPos.y = -30;}
			if (wCurPos.y == -30 && GameObject.Find ("GuiPt4M").guiText.text == "（─）") {wCurPos.y = 50;}
			if (wCurPos.y == 50 && GameObject.Find ("GuiPt3M").guiText.text == "（─）") {wCurPos.y = 130;}
			if (wCurPos.y == 130 && GameObject.Find ("GuiPt2M").guiText.text == "（─）") {wCurPos.y = 210;}
			GameObject.Find ("Cursor590").transform.position = wCurPos;
			
			//パーティランクは１か２である必要がある場合・・・
			if (delResult >= 1) {
				Vector3 wCurPos2 = GameObject.Find ("Cursor590").transform.position;
				GameObject.Find ("Cursor590").transform.position = new Vector3(wCurPos2.x, wCurPos2.y, 100);
				
				ErrorSW = 12;
				EnterSW = 998;
				return;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//冒険者ランクの設定
		if (EnterSW >= 132 && EnterSW <= 135 && EnterCnt >= KDB.KeyResponse) {
			// 132 makes wRnk1st Tanto1 and 133 makes it Tanto2. Whichever role already held the
			// same member is cleared first, so one member never holds both roles. 134 delegates to
			// CDB05TantoEnter with 3, and 135 only closes the picker. The mode saved in wRnkCSV is
			// then restored.
			if (EnterSW == 132) {
				if (CDB.CDB05Syozoku.Tanto2[SkPTIx] == wRnk1st) {
					CDB.CDB05Syozoku.Tanto2[SkPTIx] = 0;
				}
				CDB.CDB05Syozoku.Tanto1[SkPTIx] = wRnk1st;
			}
			if (EnterSW == 133) {
				if (CDB.CDB05Syozoku.Tanto1[SkPTIx] == wRnk1st) {
					CDB.CDB05Syozoku.Tanto1[SkPTIx] = 0;
				}
				CDB.CDB05Syozoku.Tanto2[SkPTIx] = wRnk1st;
			}
			if (EnterSW == 134) {
				CDBSort.CDB05TantoEnter(SkPTID , 3);
			}
			
			GameObject.Find ("Script_Rank").SendMessage ("RankDispReady", SkPTID);
			GameObject.Find ("Script_Rank").SendMessage("RankDispCursorSet", SkPTID);
			
			ObjVisible((short)3);
			Vector3 wCurPos = GameObject.Find ("Cursor090").transform.position;
			GameObject.Find ("Cursor090").transform.position = new Vector3(wCurPos.x, wCurPos.y, -110);
			GameObject.Find ("Cursor170").transform.position = new Vector3(-85, 100, 100);
			GameObject.Find ("CampTanWaku").transform.position = new Vector3(0, 100, 100);
			GameObject.Find ("CampTanWaku").layer = 0;
			GameObject.Find ("Cursor170").layer = 0;
			
			CtrlSW = wRnkCSV;
			EnterSW = 0;
			EnterCnt = 0;
			wRnk1st = 0;
		}
		
		
		
		
		
		
		//
		//呪文の修得一覧を表示した後
		//EnterSW 141 から 143 までの一覧を画像で表示する
		if (EnterSW >= 141 && EnterSW <= 143 && EnterCnt >= KDB.KeyResponse) {
			// Spell list: JumonsyoString fills wkAreaStr[0], [1] and [2] with three comma lists
			// whose positions line up. These are split into LItIDSpt, LSkIDSpt and LPcIDSpt, the
			// first also becomes the display list, and the buffers are cleared. Codes 141–143 set
			// the source LListMot to 0, 1 or 2, and the filter LMgcKeit starts at 0.
			LMgcKeit = 0; //あくまでも全部選択が基本
			HnListPos = 0;
			if (EnterSW == 141) {CKansu2.JumonsyoString(0 , LMgcKeit);LListMot = 0;}
			if (EnterSW == 142) {CKansu2.JumonsyoString(1 , LMgcKeit);LListMot = 1;}
			if (EnterSW == 143) {CKansu2.JumonsyoString(2 , LMgcKeit);LListMot = 2;}
	
			//
			//アクション一覧データの作成
			//
			LItIDSpt = UDB.wkArea.wkAreaStr[0].Split(',');
			LSkIDSpt = UDB.wkArea.wkAreaStr[1].Split(',');
			LPcIDSpt = UDB.wkArea.wkAreaStr[2].Split(',');
			HnListSnd = UDB.wkArea.wkAreaStr[0];
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			UDB.wkArea.wkAreaStr[0] = string.Empty;
			UDB.wkArea.wkAreaStr[1] = string.Empty;
			UDB.wkArea.wkAreaStr[2] = string.Empty;

			if (HnListStr [0] == string.Empty) {
				ErrorSW = 20;
				EnterSW = 998;
				EnterCnt = 0;
			}
			else {
				// The heading shows the chosen source and every magic type. The list then opens in
				// mode 32 with the main camera off.
				string wMajic1 = "呪文書：";
				if (LListMot == 0) {wMajic1 = wMajic1 + "全て";}
				if (LListMot == 1) {wMajic1 = wMajic1 + "パーティ所持品から";}
				if (LListMot == 2) {wMajic1 = wMajic1 + "倉庫から";}
				wMajic1 = wMajic1 + "　　魔法系統：全て";
				
				ObjVisible((short)9);
				ItiranHyouReady((short)6);
				GameObject.Find ("Camera").camera.enabled = false;
				GameObject.Find ("BackScreen").layer = 9;
				GameObject.Find ("TitleWk140").layer = 10;
				
				//一覧下段の文章関係
				GameObject.Find ("IRe1a").guiText.text = "表示変更";
				GameObject.Find ("IRe2a").guiText.text = "魔法系統";
				GameObject.Find ("IRe3a").guiText.text = "ひとつ戻る";
				
				GameObject.Find ("I000b").guiText.text = wMajic1;
				CtrlSW = 32;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
		//呪文の修得一覧を参照した後
		if (EnterSW == 144 && EnterCnt >= KDB.KeyResponse) {
			
			// Leaving the spell list restores the tavern menu in mode 0 and replaces wkAreaInt
			// with a fresh 10-element array, which drops the row data saved by the 151–160 branch.
			ObjVisible((short)9);
			ObjSet((short)1);
			
			//無料版の場合には専用の文章表示
			if (UDB.FreeMode == true) {
				GameObject.Find ("Gui07B").guiText.text = "──────";
			}
			if (UDB.FreeMode == true) {
				GameObject.Find ("Gui07B").guiText.material.color = KDB.Iro[4];
			}
			
			GameObject.Find ("Gui00").guiText.text = "ルイの酒場";
			GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, -15);
			GameObject.Find ("Cursor210").transform.position = new Vector3(105, 220, -110);
			
			//ComListを消す・・・めもりがない・・・
			UDB.wkArea.wkAreaInt = new int[10];
			
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//呪文使用設定一覧を表示した後
		if (EnterSW >= 151 && EnterSW <= 160 && EnterCnt >= KDB.KeyResponse) {
			
			// Odd codes enter mode 33 and even codes mode 34, each with its own object set.
			if (EnterSW % 2 == 1) {
				CtrlSW = 33;
				ObjSet ((short)11);
			}
			if (EnterSW % 2 == 0) {
				CtrlSW = 34;
				ObjSet ((short)12);
			}
			// Row index = HnListPos + EnterSW − 151, so scroll 3 with EnterSW 154 gives index 6.
			// wkAreaInt[0] keeps the index, and [1]–[3] keep the parsed entries of the three
			// parallel lists at that index.
			UDB.wkArea.wkAreaInt[0] = HnListPos + EnterSW - 151;
			UDB.wkArea.wkAreaInt[1] = int.Parse(LItIDSpt[UDB.wkArea.wkAreaInt[0]]);
			UDB.wkArea.wkAreaInt[2] = int.Parse(LSkIDSpt[UDB.wkArea.wkAreaInt[0]]);
			UDB.wkArea.wkAreaInt[3] = int.Parse(LPcIDSpt[UDB.wkArea.wkAreaInt[0]]);
			
			SoukoCreate ((short)4);
			//最後に画面位置を移動する
			Vector3 wCurPos290 = GameObject.Find ("Cursor290").transform.position;
			Vector3 wCurPos270 = GameObject.Find ("Cursor270").transform.position;
			float wCurY = 0;
			GameObject.Find ("Cursor29w").transform.position = wCurPos290;
			GameObject.Find ("Cursor29w").layer = 10;
			
			//消さないとね・・・
			GameObject.Find ("Cursor290").layer = 0;
			//選択可能な一番上の行にカーソルを合わせる
			if (GameObject.Find ("GJum07").guiText.material.color != KDB.Iro[4]) {wCurY = -255;}
			if (GameObject.Find ("GJum06").guiText.material.color != KDB.Iro[4]) {wCurY = -175;}
			if (GameObject.Find ("GJum05").guiText.material.color != KDB.Iro[4]) {wCurY = -95;}
			if (GameObject.Find ("GJum04").guiText.material.color != KDB.Iro[4]) {wCurY = -15;}
			if (GameObject.Find ("GJum03").guiText.material.color != KDB.Iro[4]) {wCurY = 65;}
			if (GameObject.Find ("GJum02").guiText.material.color != KDB.Iro[4]) {wCurY = 145;}
			if (GameObject.Find ("GJum01").guiText.material.color != KDB.Iro[4]) {wCurY = 225;}
			GameObject.Find ("Cursor270").transform.position = new Vector3(wCurPos270.x, wCurY, wCurPos270.z);
			
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//呪文使用設定一覧を変更した後
		if (EnterSW >= 161 && EnterSW <= 162 && EnterCnt >= KDB.KeyResponse) {
			// 161 advances KDBMgcDisp through 0–3, and 162 advances the magic-type filter LMgcKeit
			// through 0–4. The loop then keeps advancing LMgcKeit until JumonsyoString returns a
			// non-empty list, which skips types with no entries. After the loop the buffers are
			// cleared, the heading is rebuilt and the list restarts at row 0.
			if (EnterSW == 161) {KDB.KDBMgcDisp++;}
			if (EnterSW == 162) {LMgcKeit++;}
			if (LMgcKeit >= 5) {
				LMgcKeit = 0;
			}
			if (KDB.KDBMgcDisp >= 4) {
				KDB.KDBMgcDisp = 0;
			}
			while (true) {
				CKansu2.JumonsyoString(LListMot , LMgcKeit);
				//
				//アクション一覧データの作成
				//
				LItIDSpt = UDB.wkArea.wkAreaStr[0].Split(',');
				LSkIDSpt = UDB.wkArea.wkAreaStr[1].Split(',');
				LPcIDSpt = UDB.wkArea.wkAreaStr[2].Split(',');
				HnListSnd = UDB.wkArea.wkAreaStr[0];
				HnListStr = HnListSnd.Split(',');
				HnListLen = (short)HnListStr.Length;
				if (HnListStr [0] != string.Empty) {
					break;
				}
				LMgcKeit++;
				if (LMgcKeit >= 5) {
					LMgcKeit = 0;
				}
			}
			
			UDB.wkArea.wkAreaStr[0] = string.Empty;
			UDB.wkArea.wkAreaStr[1] = string.Empty;
			UDB.wkArea.wkAreaStr[2] = string.Empty;
			
			//ここでガイド文章の再設定を行う
			string wMajic2 = "呪文書：";
			if (LListMot == 0) {wMajic2 = wMajic2 + "全て　　魔法系統：";}
			if (LListMot == 1) {wMajic2 = wMajic2 + "パーティ所持品から　　魔法系統：";}
			if (LListMot == 2) {wMajic2 = wMajic2 + "倉庫から　　魔法系統：";}

			if (LMgcKeit == 0) {wMajic2 = wMajic2 + "全て";}
			if (LMgcKeit == 1) {wMajic2 = wMajic2 + "マナ魔法";}
			if (LMgcKeit == 2) {wMajic2 = wMajic2 + "神聖魔法";}
			if (LMgcKeit == 3) {wMajic2 = wMajic2 + "精霊魔法";}
			if (LMgcKeit == 4) {wMajic2 = wMajic2 + "練気術";}
			
			
			HnListPos = 0;
			ItiranHyouReady((short)6);
			GameObject.Find ("I000b").guiText.text = wMajic2;
			
			//ここでカーソルの再設定行って・・・
			if (EnterSW == 161) {
				GameObject.Find ("Cursor190").transform.position = new Vector3(-190, -267, -110);
			}
			if (EnterSW == 162) {
				GameObject.Find ("Cursor190").transform.position = new Vector3(0, -267, -110);
			}
			Vector3 wCurPos = GameObject.Find ("Cursor290").transform.position;
			GameObject.Find ("Cursor290").transform.position = new Vector3(wCurPos.x, -267, 100);
			
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//(163)呪文修得一覧変更の場合
		if (EnterSW == 163 && EnterCnt >= KDB.KeyResponse) {
			// 163 closes the spell list, turns the main camera back on and returns to mode 31.
			ItiranHyouDelete();
			
			GameObject.Find ("Camera").camera.enabled = true;
			GameObject.Find ("TitleWk140").layer = 0;
			GameObject.Find ("BackScreen").layer = 0;
			ObjSet((short)2);
			ObjSet((short)9);

			CtrlSW = 31;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//呪文修得一覧　指導を了解した場合
		if (EnterSW >= 164 && EnterSW <= 169 && EnterCnt >= KDB.KeyResponse) {
			// Teaches the chosen spell to the member in slot 1–6 of the party in SW[3]. The action
			// ID is found by matching wkAreaInt[1] against UDB05Action.ItemID. A CDB03Insert
			// result of 0 means the spell was learned: the book is removed from wherever the
			// 151–160 branch found it, and CDB08Insert is called. A result of 1 gives ErrorSW 19.
			short wPtID = CDB.CDB50ETC.SW[3];
			short wPtIx = (short)System.Array.IndexOf <short>(CDB.CDB05Syozoku.PTID , wPtID);
			short wActIx = (short)System.Array.IndexOf<int>(UDB.UDB05Action.ItemID,(short)UDB.wkArea.wkAreaInt[1]);
			short wActID = (short)UDB.UDB05Action.ID[wActIx];

			short wPcID = 0;
			short wNokori = 0;
			//インサートの場合
			if (EnterSW == 164) {wPcID = CDB.CDB05Syozoku.PC01[wPtIx];}
			if (EnterSW == 165) {wPcID = CDB.CDB05Syozoku.PC02[wPtIx];}
			if (EnterSW == 166) {wPcID = CDB.CDB05Syozoku.PC03[wPtIx];}
			if (EnterSW == 167) {wPcID = CDB.CDB05Syozoku.PC04[wPtIx];}
			if (EnterSW == 168) {wPcID = CDB.CDB05Syozoku.PC05[wPtIx];}
			if (EnterSW == 169) {wPcID = CDB.CDB05Syozoku.PC06[wPtIx];}
			
			short mizuki = CDBSort.CDB03Insert(wPcID, wActID);
			if (mizuki == 0) {
				//倉庫から引き出された場合には倉庫の削除もしてから・・・
				if (UDB.wkArea.wkAreaInt[3] >= 1) {
					// A positive wkAreaInt[3] means the book came from that ID's inventory. The
					// first entry with that ID and item is deleted, and the search stops there.
					wNokori = (short)CDB.CDB02SyojiItem.ID.Length;
					for (short wpl = 0; wpl < wNokori;wpl ++) {
						if (CDB.CDB02SyojiItem.ID[wpl] == UDB.wkArea.wkAreaInt[3] && 
							CDB.CDB02SyojiItem.ItemID[wpl] == UDB.wkArea.wkAreaInt[1]) {
								CDBSort.CDB02DeleteKobetu((short)UDB.wkArea.wkAreaInt[3] , CDB.CDB02SyojiItem.Pos[wpl]);
								break;
						}
					}
				}
				// A positive wkAreaInt[2] is a warehouse entry ID. Its slot is zeroed, and
				// CDB12SortSect re-sorts the warehouse.
				if (UDB.wkArea.wkAreaInt[2] >= 1) {
					//Index NO から倉庫情報だから・・・
					short wSoukoIx = (short)System.Array.IndexOf <short>(CDB.CDB12Souko.sID, (short)UDB.wkArea.wkAreaInt[2]);
					CDB.CDB12Souko.sID[wSoukoIx] = 0;
					CDB.CDB12Souko.sItID[wSoukoIx] = 0;
					CDBSort.CDB12SortSect();
				}
				CDBSort.CDB08Insert(wPcID, wActID);
				
				// ErrorSW 18 and 19 build their message from the action's name in the 998 branch,
				// which runs later in this frame.
				ErrorSW = 18;
				EnterSW = 998;
				EnterCnt = 0;
			}
			if (mizuki == 1) {
				ErrorSW = 19;
				EnterSW = 998;
				EnterCnt = 0;
			}
		}
		
		//呪文を修得前の注意書き
		if (EnterSW == 170 && EnterCnt >= KDB.KeyResponse) {
			// 170 hides the notice overlay toggled by ObjVisible(13) and returns to the spell list
			// in mode 32.
			ObjVisible((short)13);
			CtrlSW = 32;
			EnterSW = 0;
			EnterCnt = 0;
		}

		
//素材一覧表示
//素材ひとつ上
		if (EnterSW >= 201 && EnterSW <= 208 && EnterCnt >= KDB.KeyResponse) {
			// Codes 201–208 show the text for material 1–8 in mode 52.
			short wSozaiIx = (short)(EnterSW - 200);
			GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
			GameObject.Find ("Script_Sozai").SendMessage("SozaiDispPosSetTextOnly",wSozaiIx);
			CtrlSW = 52;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//素材ひとつ下
		if (EnterSW == 209 && EnterCnt >= KDB.KeyResponse) {
			// 209 leaves the material list for the tavern menu in mode 0 and resets the key image
			// depth.
			GameObject.Find ("Script_Sozai").SendMessage ("SozaiDispEraser");
			GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, -15);
			
			GameObject.Find ("Cursor210").transform.position = new Vector3(105, 60, -110);
			GameObject.Find ("Gui00").guiText.text = "ルイの酒場";
			ObjSet((short)1);
			//無料版の場合には専用の文章表示
			if (UDB.FreeMode == true) {
				GameObject.Find ("Gui07B").guiText.text = "──────";
				}if (UDB.FreeMode == true) {
					GameObject.Find ("Gui07B").guiText.material.color = KDB.Iro[4];
					}
			CPositionSet.KeyImageDepth((short)0);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;

		}
		
		//素材をもどる
		if (EnterSW == 210 && EnterCnt >= KDB.KeyResponse) {
			// 210 redraws the full material list and stays in mode 51.
			GameObject.Find ("Script_Sozai").SendMessage("SozaiDispEraserTextOnly");
			GameObject.Find ("Script_Sozai").SendMessage("SozaiDispPosSetting");
			
			//ベースコントロールはそのままで・・・
			CtrlSW = 51;
			EnterSW = 0;
			EnterCnt = 0;
		}

		
//素材管理方法　引き出す・・・最初の画面
		if (EnterSW >= 211 && EnterSW <= 212 && EnterCnt >= KDB.KeyResponse) {
			//倉庫の背景を出してから表示させる
			GameObject.Find ("CameraSub").camera.enabled = true;
			
			// Opens warehouse member selection with the sub camera on. 211 continues in mode 42
			// and 212 in mode 43.
			GameObject.Find ("Cursor420").layer = 9;
			GameObject.Find ("SoukoWaku1").layer = 9;
			GameObject.Find ("SoukoWaku1").transform.position = new Vector3(0, -14, -110);
			GameObject.Find ("Cursor420").transform.position = new Vector3(0, 225, -140);
			
			GameObject.Find ("SoukoWaku").transform.position = new Vector3(0, 100, 100);
			GameObject.Find ("Cursor340").transform.position = new Vector3(0, 100, 100);
			
			ObjVisible((short)5);
			ObjSet((short)6);
			SoukoCreate((short)1);
			//
			//冒険者の選択
			//
			if (EnterSW == 211) {CtrlSW = 42;} //パーティのみ
			if (EnterSW == 212) {CtrlSW = 43;} //契約者のみ
			EnterSW = 0;
			EnterCnt = 0;
		}

//素材管理消す
		if (EnterSW == 213 && EnterCnt >= KDB.KeyResponse) {
			//最後に画面位置を移動する
			GameObject.Find ("Cursor210").transform.position = new Vector3(105, 140, -110);
			
			// 213 closes the warehouse and returns to the tavern menu in mode 0.
			GameObject.Find ("SoukoWaku").transform.position = new Vector3(0, 100, 100);
			GameObject.Find ("Cursor340").transform.position = new Vector3(0, 100, 100);
			
			GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, -15);
			
			ObjVisible((short)5);
			ObjSet((short)1);
			
			//無料版の場合には専用の文章表示
			if (UDB.FreeMode == true) {
				GameObject.Find ("Gui07B").guiText.text = "──────";
				}if (UDB.FreeMode == true) {
					GameObject.Find ("Gui07B").guiText.material.color = KDB.Iro[4];
					}
			
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
//
//引き出す冒険者のコマンド
//
		if (EnterSW >= 214 && EnterSW <= 219 && EnterCnt >= KDB.KeyResponse
			|| EnterSW >= 221 && EnterSW <= 226 && EnterCnt >= KDB.KeyResponse) {
			//メンバーのIDを取得する
			//カーソルの再設定を行う
			GameObject.Find ("Cursor420").transform.position = new Vector3(0, 65, -140);
			
			// && binds tighter than ||, so the test matches 214–219 or 221–226 once the counter is
			// met. The member slot is the code minus 213 in mode 42, or minus 220 in mode 43 (216
			// gives slot 3), and the mode then moves to 44 or 45. TsyRnkPCID is read from that
			// slot of the party in SW[3].
			short wPtIx = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,CDB.CDB50ETC.SW[3]);
			if (CtrlSW == 42) {
				TsyRnkPC = (short)(EnterSW - 213);
				CtrlSW = 44;
			}
			if (CtrlSW == 43) {
				TsyRnkPC = (short)(EnterSW - 220);
				CtrlSW = 45;
			}
			
			if (TsyRnkPC == 1) {TsyRnkPCID = CDB.CDB05Syozoku.PC01[wPtIx];}
			if (TsyRnkPC == 2) {TsyRnkPCID = CDB.CDB05Syozoku.PC02[wPtIx];}
			if (TsyRnkPC == 3) {TsyRnkPCID = CDB.CDB05Syozoku.PC03[wPtIx];}
			if (TsyRnkPC == 4) {TsyRnkPCID = CDB.CDB05Syozoku.PC04[wPtIx];}
			if (TsyRnkPC == 5) {TsyRnkPCID = CDB.CDB05Syozoku.PC05[wPtIx];}
			if (TsyRnkPC == 6) {TsyRnkPCID = CDB.CDB05Syozoku.PC06[wPtIx];}
			SoukoCreate((short)2);
			ObjVisible((short)6);
			ObjSet((short)7);
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		
		
//預入 引き出し用もどる
		if (EnterSW == 220 || EnterSW == 227) {
			// 220 and 227 return from member selection to the warehouse menu in mode 41 in every
			// case.
			if (EnterCnt >= KDB.KeyResponse) {
				//無条件に遷移する・・・預入した残高がなくなるため
				GameObject.Find ("CameraSub").camera.enabled = false;
				GameObject.Find ("SoukoWaku1").layer = 0;
				GameObject.Find ("Cursor420").layer = 0;
				GameObject.Find ("SoukoWaku1").transform.position = new Vector3(0, -14, 100);
				GameObject.Find ("Cursor420").transform.position = new Vector3(0, 225, 100);
				
				GameObject.Find ("SoukoWaku").transform.position = new Vector3(0, 100, -130);
				GameObject.Find ("Cursor340").transform.position = new Vector3(0, 180, -140);
				ObjVisible((short)6);
				ObjSet((short)5);
				CtrlSW = 41;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
//パーティ風ステータスを見て返却する 預入」引き出し後
		if (EnterSW == 228 && EnterCnt >= KDB.KeyResponse) {
		//マタギ関係//
			if (CtrlSW == 44) {
				// From mode 44 the member's status scene opens with Matagi.ID 30. From mode 45 the
				// withdraw menu opens in mode 48 instead.
				UDB.Matagi.ID = 30;
				UDB.Matagi.ItemShort [0] = TsyRnkPCID;
				KDB.BGMKeizoku = 1;
				Application.LoadLevel ("PcStatus01");
				return;
			}
			
			if (CtrlSW == 45) {
				GameObject.Find ("SoukoWaku2").layer = 9;
				GameObject.Find ("Cursor210").layer = 9;
				GameObject.Find ("SoukoWaku1").layer = 0;
				GameObject.Find ("Cursor420").layer = 0;
				GameObject.Find ("SoukoWaku1").transform.position = new Vector3(0, -14, 100);
				GameObject.Find ("SoukoWaku2").transform.position = new Vector3(0, 63, -110);
				GameObject.Find ("Cursor420").transform.position = new Vector3(0, 65, 100);
				GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 65, -140);
				
				ObjSet((short)8);
				
				CtrlSW = 48;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
//テンキー表示する
		if (EnterSW == 229 && EnterCnt >= KDB.KeyResponse) {
			
			// The keypad argument is "1,<member ID>,1," from mode 44, which moves to mode 46, and
			// ends in "2," from mode 45, which moves to mode 47. The typed amount TsyInsKin starts
			// empty. The digit, clear, max, backspace and commit branches below test these two
			// modes.
			string aTeNki = "1" + "," + TsyRnkPCID + ",";
			Vector3 wCurPos = GameObject.Find ("Cursor420").transform.position;
			GameObject.Find ("Cursor420").layer = 0;
			GameObject.Find ("Cursor420").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			
			if (CtrlSW == 44) {CtrlSW = 46;aTeNki = aTeNki + "1,";}
			if (CtrlSW == 45) {CtrlSW = 47;aTeNki = aTeNki + "2,";}
			GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanObjSet", aTeNki);
			
			ObjVisible((short)7);
			
			TsyInsKin = string.Empty;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
//預入れ引き出しの額を記録する
		
		if (EnterSW >= 230 && EnterSW <= 231 && EnterCnt >= KDB.KeyResponse) {
			// 230 and 231 call SyukinHaibun with 0 and 1 for the member, then redraw the warehouse
			// view.
			if (EnterSW == 230) {
				//All有効
				CKansu.SyukinHaibun (0 , TsyRnkPCID);
			}
			if (EnterSW == 231) {
				//All無効
				CKansu.SyukinHaibun (1 , TsyRnkPCID);
			}
			SoukoCreate((short)2);
			EnterSW = 0;
			EnterCnt = 0;
		}

//素材管理方法もどる
		if (EnterSW == 232 && EnterCnt >= KDB.KeyResponse) {
			//最後に画面位置を移動する
			if (TsyRnkPC == 1) {
				// Puts Cursor420 back on the member's row, at y 225 minus 80 per slot (slot 4
				// gives -15), and returns from mode 44 or 45 to 42 or 43.
				GameObject.Find ("Cursor420").transform.position = new Vector3(0, 225, -140);
			}
			if (TsyRnkPC == 2) {
				GameObject.Find ("Cursor420").transform.position = new Vector3(0, 145, -140);
			}
			if (TsyRnkPC == 3) {
				GameObject.Find ("Cursor420").transform.position = new Vector3(0, 65, -140);
			}
			if (TsyRnkPC == 4) {
				GameObject.Find ("Cursor420").transform.position = new Vector3(0, -15, -140);
			}
			if (TsyRnkPC == 5) {
				GameObject.Find ("Cursor420").transform.position = new Vector3(0, -95, -140);
			}
			if (TsyRnkPC == 6) {
				GameObject.Find ("Cursor420").transform.position = new Vector3(0, -175, -140);
			}
				
			if (CtrlSW == 44) { CtrlSW = 42; }
			if (CtrlSW == 45) { CtrlSW = 43; }
			
			ObjVisible((short)7);
			ObjSet((short)6);
			SoukoCreate((short)1);
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		
//引き出しの額を指定する
		if (EnterSW >= 240 && EnterSW <= 249 && EnterCnt >= KDB.KeyResponse) {
			// Digit keys 240–249 append 0–9, and a 0 is ignored while the amount is empty. The
			// value is parsed before a leading 0 is stripped.
			short wPcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID, TsyRnkPCID);
			short NumL4 = 0;
			int wMM = 0;
			int wMM2 = 0;
			int wMM3 = 0;

			if (EnterSW == 240 && TsyInsKin != string.Empty) {TsyInsKin = TsyInsKin + "0";}
			if (EnterSW == 241) {TsyInsKin = TsyInsKin + "1";}
			if (EnterSW == 242) {TsyInsKin = TsyInsKin + "2";}
			if (EnterSW == 243) {TsyInsKin = TsyInsKin + "3";}
			if (EnterSW == 244) {TsyInsKin = TsyInsKin + "4";}
			if (EnterSW == 245) {TsyInsKin = TsyInsKin + "5";}
			if (EnterSW == 246) {TsyInsKin = TsyInsKin + "6";}
			if (EnterSW == 247) {TsyInsKin = TsyInsKin + "7";}
			if (EnterSW == 248) {TsyInsKin = TsyInsKin + "8";}
			if (EnterSW == 249) {TsyInsKin = TsyInsKin + "9";}
			if (TsyInsKin == string.Empty) {wMM = 0;}
			if (TsyInsKin != string.Empty) {wMM = int.Parse(TsyInsKin);}
			NumL4 = (short)TsyInsKin.Length;
			if (NumL4 >= 2) {
				string wTopMoji = TsyInsKin.Substring(0 , 1);
				if (wTopMoji == "0") {
					TsyInsKin = TsyInsKin.Substring(1);
				}
			}
			
			//所持金額
			wMM3 = (CDB.CDB01PC.GP[wPcIx] + CDB.CDB12Souko.sGP);
			// The limit depends on the direction and on the 99999999 cap. When member gold plus
			// warehouse gold exceeds the cap, the limit is the room left at the destination;
			// otherwise it is the source's gold. Example: depositing in mode 46 with 500 on the
			// member and 99999800 stored gives a limit of 99999999 − 99999800 = 199. Since each
			// entry is clamped to at most 8 digits, the next parse sees at most 9 digits and stays
			// within int.
			if (wMM3 > 99999999) {
				if (CtrlSW == 46) {
					wMM2 = 99999999 - CDB.CDB12Souko.sGP;
				}
				if (CtrlSW == 47) {
					wMM2 = 99999999 - CDB.CDB01PC.GP[wPcIx];
				}
			}
			else {
				if (CtrlSW == 46) {
					wMM2 = CDB.CDB01PC.GP[wPcIx];
				}
				if (CtrlSW == 47) {
					wMM2 = CDB.CDB12Souko.sGP;
				}
			}
			// A larger amount is replaced by the limit. Typing 5 after "4" gives 45, and with a
			// limit of 30 the field becomes "30".
			if (wMM > wMM2) {
				TsyInsKin = string.Empty + wMM2;
			}

			if (CtrlSW == 46) {GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanInpKinDisp" , TsyInsKin + ",1,");}
			if (CtrlSW == 47) {GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanInpKinDisp" , TsyInsKin + ",2,");}
			EnterSW = 0;
			EnterCnt = 0;
		}

		if (EnterSW == 250 && EnterCnt >= KDB.KeyResponse) {
			// 250 clears the amount and redisplays the empty field.
			TsyInsKin = string.Empty;
			if (CtrlSW == 46) {GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanInpKinDisp" , TsyInsKin + ",1,");}
			if (CtrlSW == 47) {GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanInpKinDisp" , TsyInsKin + ",2,");}
			EnterSW = 0;
			EnterCnt = 0;
		}

		if (EnterSW == 251 && EnterCnt >= KDB.KeyResponse) {
			// 251 fills in the limit, using the same rule as the digit branch.
			string wKinDisp = string.Empty;
			short wPcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID, TsyRnkPCID);
			int wMM = (CDB.CDB01PC.GP[wPcIx] + CDB.CDB12Souko.sGP);
			int wMM2 = 0;
			if (wMM > 99999999) {
				if (CtrlSW == 46) {
					wMM2 = 99999999 - CDB.CDB12Souko.sGP;
				}
				if (CtrlSW == 47) {
					wMM2 = 99999999 - CDB.CDB01PC.GP[wPcIx];
				}
			}
			else {
				if (CtrlSW == 46) {
					wMM2 = CDB.CDB01PC.GP[wPcIx];
				}
				if (CtrlSW == 47) {
					wMM2 = CDB.CDB12Souko.sGP;
				}
			}
			TsyInsKin = string.Empty + wMM2;
			
			if (CtrlSW == 46) {wKinDisp = TsyInsKin + ",1,";}
			if (CtrlSW == 47) {wKinDisp = TsyInsKin + ",2,";}
			GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanInpKinDisp" , wKinDisp);
			EnterSW = 0;
			EnterCnt = 0;
		}

		if (EnterSW == 252 && EnterCnt >= KDB.KeyResponse) {
			//いったんテンキー君を眠らせる
			Vector3 wCurPos = GameObject.Find ("Cursor420").transform.position;
			// 252 closes the keypad and returns to mode 44 or 45 without moving any gold.
			GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanEraser");
			GameObject.Find ("Cursor420").transform.position = new Vector3(wCurPos.x, wCurPos.y, -140);
			GameObject.Find ("Cursor420").layer = 9;
			
			if (CtrlSW == 46) {CtrlSW = 44;}
			if (CtrlSW == 47) {CtrlSW = 45;}
			
			SoukoCreate((short)2);
			ObjSet((short)7);
			
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		if (EnterSW == 253 && EnterCnt >= KDB.KeyResponse) {
			// 253 deletes the last digit. A single digit becomes "0", and an empty amount stays
			// empty.
			short wL4 = 0;
			wL4 = (short)TsyInsKin.Length;
			if (wL4 == 1) {TsyInsKin = "0";}
			if (wL4 >= 2) {
				TsyInsKin = TsyInsKin.Substring(0, wL4 - 1);
			}
			
			if (CtrlSW == 46) {GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanInpKinDisp" , TsyInsKin + ",1,");}
			if (CtrlSW == 47) {GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanInpKinDisp" , TsyInsKin + ",2,");}
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		if (EnterSW == 254 && EnterCnt >= KDB.KeyResponse) {
			// 254 commits the amount. Mode 46 moves it from the member to the warehouse, and mode
			// 47 moves it the other way. Setting CtrlSW to 44 in the first block keeps the 47 test
			// from running a second transfer. The amount has already been clamped by the digit and
			// max branches.
			if (TsyInsKin == string.Empty) {TsyInsKin = "0";}
		
			short wPcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID, TsyRnkPCID);
			int wMM = int.Parse(TsyInsKin);
			Vector3 wCurPos = GameObject.Find ("Cursor420").transform.position;
			GameObject.Find ("Script_SujiBan").SendMessage ("SujiBanEraser");
			GameObject.Find ("Cursor420").transform.position = new Vector3(wCurPos.x, wCurPos.y, -140);
			GameObject.Find ("Cursor420").layer = 9;
			
			if (CtrlSW == 46) {
				CDB.CDB01PC.GP[wPcIx] = CDB.CDB01PC.GP[wPcIx] - wMM;
				CDB.CDB12Souko.sGP = CDB.CDB12Souko.sGP + wMM;
				CtrlSW = 44;
			}
			if (CtrlSW == 47) {
				CDB.CDB01PC.GP[wPcIx] = CDB.CDB01PC.GP[wPcIx] + wMM;
				CDB.CDB12Souko.sGP = CDB.CDB12Souko.sGP - wMM;
				CtrlSW = 45;
			}
			SoukoCreate((short)2);
			ObjSet((short)7);
			EnterSW = 0;
			EnterCnt = 0;
		}

		//引き出し中
		if (EnterSW >= 255 && EnterSW <= 259 && EnterCnt >= KDB.KeyResponse) {
			// Withdraw list: HnListBun = code − 255 selects the category (0 all, 1 weapons, 2
			// armour, 3 spell books, 4 tools and materials, as the heading shows), and KDBSoukSW 0
			// or 1 selects the order. The current pixel offsets of labels I000b, I0bBf and I0bAt
			// are saved in slot 0 of xCnPos, xBfPos and xAtPos as the rest positions for the
			// 304–305 slide.
			HnListBun = (short)(EnterSW - 255);
			HnListSnd = CKansu.ItemListSouko(HnListBun, KDB.KDBSoukSW);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			HnListPos = 0;
			if (HnListStr [0] == string.Empty) {
				ErrorSW = 16;
				EnterSW = 998;
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			}
			else {
				string wTitleStr = "引き出す";
				if (HnListBun == 0) {wTitleStr = wTitleStr + "（全て）";}
				if (HnListBun == 1) {wTitleStr = wTitleStr + "（武器）";}
				if (HnListBun == 2) {wTitleStr = wTitleStr + "（防具）";}
				if (HnListBun == 3) {wTitleStr = wTitleStr + "（呪文書）";}
				if (HnListBun == 4) {wTitleStr = wTitleStr + "（道具･素材）";}
				
				if (KDB.KDBSoukSW == 0) {
					wTitleStr = "【預入順】" + wTitleStr;
					GameObject.Find ("IRe2a").guiText.text = "分類順に変更";
				}
				if (KDB.KDBSoukSW == 1) {
					wTitleStr = "【分類順】" + wTitleStr;
					GameObject.Find ("IRe2a").guiText.text = "預入順に変更";
				}
				
				GameObject.Find ("Gui00").guiText.text = wTitleStr;
				GameObject.Find ("IReta").guiText.text = string.Empty;
				GameObject.Find ("IRe1a").guiText.text = "表示変更";
				GameObject.Find ("IRe3a").guiText.text = "ひとつ戻る";
				GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
				GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, 100);
				GameObject.Find ("TitleWk300").transform.position = new Vector3(0, 295, -110);
				
				GameObject.Find ("SoukoWaku2").transform.position = new Vector3(0, 63, 100);
				
				//序列が変わるから変更する
				GameObject.Find ("TitleWk300").layer = 10;
				GameObject.Find ("SoukoWaku2").layer = 0;
				GameObject.Find ("Cursor210").layer = 0;
				
				ObjVisible((short)7);
				SoukoCreate((short)3);
				ItiranHyouReady((short)5);
				
				//ここでポジションを取得し直す
				xCnPos[0] = GameObject.Find ("I000b").guiText.pixelOffset;
				xBfPos[0] = GameObject.Find ("I0bBf").guiText.pixelOffset;
				xAtPos[0] = GameObject.Find ("I0bAt").guiText.pixelOffset;

				CtrlSW = 49;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
		//引き出し中
		if (EnterSW == 260 && EnterCnt >= KDB.KeyResponse) {
			// 260 goes back from the withdraw menu to member selection in mode 45.
			GameObject.Find ("SoukoWaku1").layer = 9;
			GameObject.Find ("Cursor420").layer = 9;
			GameObject.Find ("SoukoWaku2").layer = 0;
			GameObject.Find ("Cursor210").layer = 0;
			
			GameObject.Find ("SoukoWaku1").transform.position = new Vector3(0, -14, -110);
			GameObject.Find ("SoukoWaku2").transform.position = new Vector3(0, 63, 100);
			GameObject.Find ("Cursor420").transform.position = new Vector3(0, 65, -140);
			GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 65, 100);
			
			CtrlSW = 45;
			EnterSW = 0;
			EnterCnt = 0;
			ObjSet((short)7);
		}
		
		//引き出し中
		if (EnterSW >= 261 && EnterSW <= 270 && EnterCnt >= KDB.KeyResponse) {
			//移動先の巻きが変る・・・
			short wEdaSide = (short)(EnterSW % 2);
			// Even codes open the option panel on side 1 in mode 491, and odd codes open it on
			// side 2 in mode 492. The Arrow points at one of five row heights, from 150 down to
			// -170 in steps of 80, each shared by a pair of codes.
			if (wEdaSide == 0) {
				GameObject.Find ("Script_Itiran").SendMessage ("ItiranEdaSet" , (short)1);
				CtrlSW = 491;
			}
			if (wEdaSide == 1) {
				GameObject.Find ("Script_Itiran").SendMessage ("ItiranEdaSet" , (short)2);
				CtrlSW = 492;
			}
			
			//最後に画面位置を移動する
			Vector3 wCurPos = GameObject.Find ("Cursor290").transform.position;
			GameObject.Find ("Arrow").renderer.material.color = KDB.Iro[0];
			GameObject.Find ("Cursor29w").transform.position = new Vector3(wCurPos.x, wCurPos.y , -110);
			GameObject.Find ("Cursor290").transform.position = new Vector3(wCurPos.x, wCurPos.y , 100);
			GameObject.Find ("Cursor230").layer = 10;
			GameObject.Find ("Cursor29w").layer = 10;
			GameObject.Find ("Cursor290").layer = 0;
			
			if (wEdaSide == 0) {
				GameObject.Find ("Cursor230").transform.position = new Vector3(-140, 75, -110);
				GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler(0, 8, 90);
				if (EnterSW == 262) {GameObject.Find ("Arrow").transform.position = new Vector3(-10 , 150 , -150);}
				if (EnterSW == 264) {GameObject.Find ("Arrow").transform.position = new Vector3(-10 , 70 , -150);}
				if (EnterSW == 266) {GameObject.Find ("Arrow").transform.position = new Vector3(-10 , -10 , -150);}
				if (EnterSW == 268) {GameObject.Find ("Arrow").transform.position = new Vector3(-10 , -90 , -150);}
				if (EnterSW == 270) {GameObject.Find ("Arrow").transform.position = new Vector3(-10 , -170 , -150);}
			}
			if (wEdaSide == 1) {
				GameObject.Find ("Cursor230").transform.position = new Vector3(130, 75, -110);
				GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 270);
				if (EnterSW == 261) {GameObject.Find ("Arrow").transform.position = new Vector3(0 , 150 , -150);}
				if (EnterSW == 263) {GameObject.Find ("Arrow").transform.position = new Vector3(0 , 70 , -150);}
				if (EnterSW == 265) {GameObject.Find ("Arrow").transform.position = new Vector3(0 , -10 , -150);}
				if (EnterSW == 267) {GameObject.Find ("Arrow").transform.position = new Vector3(0 , -90 , -150);}
				if (EnterSW == 269) {GameObject.Find ("Arrow").transform.position = new Vector3(0 , -170 , -150);}
			}
			
			//再表示用変数
			short wListIx = (short)(EnterSW - 261 + HnListPos);
			// The list row is the code minus 261 plus the scroll (code 264 at scroll 2 gives index
			// 5). Its warehouse entry ID is kept in TsyHiSID for the take and status branches.
			TsyHiSID = short.Parse(HnListStr [(int)wListIx]);
			
			//残数制限もあわせて判断する
			string[] wHaveItm = CKansu.HaveItem2(TsyRnkPCID, (short)1).Split (',');
			// The first field of HaveItem2 is the member's count; at 10 or more the second option
			// is greyed.
			short wItemCnt = short.Parse (wHaveItm [0]);
			
			//冒険者が所持できるアイテム容重量を越えているかどうか
			short wSoukoIx = (short)System.Array.IndexOf<short>(CDB.CDB12Souko.sID , TsyHiSID);
			short wItemID = CDB.CDB12Souko.sItID[wSoukoIx];
			short wSiki = CDB.CDB12Souko.Siki[wSoukoIx];
			
			//個数限界
			if (wItemCnt >= 10) {
				GameObject.Find ("IEda02").guiText.material.color = KDB.Iro[4];
			}
			if (wItemCnt < 10) {
				GameObject.Find ("IEda02").guiText.material.color = KDB.Iro[0];
			}
			
			// Siki 0 greys options 3, 5 and 6 and shows 不明？. Siki 1 fills in the equip and learn
			// checks and colours each one by whether it reads 装備可 or 修得可.
			if (wSiki == 0) {
				GameObject.Find ("IEda03").guiText.material.color = KDB.Iro[4];
				GameObject.Find ("IEda05").guiText.material.color = KDB.Iro[4];
				GameObject.Find ("IEda06").guiText.material.color = KDB.Iro[4];
				GameObject.Find ("IEda05").guiText.text = "不明？";
				GameObject.Find ("IEda06").guiText.text = "不明？";
			}
			if (wSiki == 1) {
				//装備出来るかどうか
				string[] wSoubiKa = CKansu2.KakuninSoubi(TsyRnkPCID, wItemID).Split(',');
				
				//修得がある場合には注意書きが割り込む
				string wSyutokuKa = CKansu2.KakuninSyutoku(TsyRnkPCID, wItemID);
				
				GameObject.Find ("IEda05").guiText.text = wSoubiKa[0];
				GameObject.Find ("IEda06").guiText.text = wSyutokuKa;
				
				GameObject.Find ("IEda03").guiText.material.color = KDB.Iro[0];
				if (wSoubiKa[0] == "装備可") {
					GameObject.Find ("IEda05").guiText.material.color = KDB.Iro[0];
				}
				if (wSoubiKa[0] != "装備可") {
					GameObject.Find ("IEda05").guiText.material.color = KDB.Iro[4];
				}
				
				if (wSyutokuKa == "修得可") {
					GameObject.Find ("IEda06").guiText.material.color = KDB.Iro[0];
				}
				if (wSyutokuKa != "修得可") {
					GameObject.Find ("IEda06").guiText.material.color = KDB.Iro[4];
				}
			}
		
			EnterSW = 0;
			EnterCnt = 0;
		}

		//引き出し中
		if (EnterSW >= 271 && EnterSW <= 272 && EnterCnt >= KDB.KeyResponse) {
			// 271 cycles KDBItemSW through 0–2, and 272 flips KDBSoukSW and rebuilds the list and
			// heading. Both reset the row cursor and redraw.
			if (EnterSW == 271) {
				//パーティ・冒険者の違い
				KDB.KDBItemSW++;
				if (KDB.KDBItemSW > 2) {
					KDB.KDBItemSW = 0;
				}
			}
			if (EnterSW == 272) {
				//預入順・分類順の違い
				string wTitleStr = string.Empty;
				if (KDB.KDBSoukSW == 1) {
					KDB.KDBSoukSW = 0;
				}
				else {
					KDB.KDBSoukSW = 1;
				}
				HnListSnd = CKansu.ItemListSouko(HnListBun, KDB.KDBSoukSW);
				HnListStr = HnListSnd.Split(',');
				HnListLen = (short)HnListStr.Length;
				HnListPos = 0;
				wTitleStr = "引き出す";
				if (HnListBun == 0) {wTitleStr = wTitleStr + "（全て）";}
				if (HnListBun == 1) {wTitleStr = wTitleStr + "（武器）";}
				if (HnListBun == 2) {wTitleStr = wTitleStr + "（防具）";}
				if (HnListBun == 3) {wTitleStr = wTitleStr + "（呪文書）";}
				if (HnListBun == 4) {wTitleStr = wTitleStr + "（道具･素材）";}
				
				if (KDB.KDBSoukSW == 0) {
					wTitleStr = "【預入順】" + wTitleStr;
					GameObject.Find ("IRe2a").guiText.text = "分類順に変更";
				}
				if (KDB.KDBSoukSW == 1) {
					wTitleStr = "【分類順】" + wTitleStr;
					GameObject.Find ("IRe2a").guiText.text = "預入順に変更";
				}
				GameObject.Find ("Gui00").guiText.text = wTitleStr;
			}
			//高速で戻した時にエラーを避けるために非表示に
			GameObject.Find ("Cursor290").transform.position = new Vector3(-150, 152, -110);
			
			SoukoCreate((short)3);
			ItiranHyouReady((short)5);
			EnterSW = 0;
			EnterCnt = 0;
		}

		//引き出し中
		if (EnterSW == 273 && EnterCnt >= KDB.KeyResponse) {
			// 273 closes the item list and returns to the withdraw menu in mode 48.
			GameObject.Find ("SoukoWaku2").layer = 9;
			GameObject.Find ("Cursor210").layer = 9;
			GameObject.Find ("TitleWk300").layer = 0;
			
			GameObject.Find ("SoukoWaku1").layer = 0;
			GameObject.Find ("Cursor420").layer = 0;
			
			GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, -101);
			GameObject.Find ("TitleWk300").transform.position = new Vector3(0, 295, 100);
			
			GameObject.Find ("SoukoWaku1").transform.position = new Vector3(0, -14, 100);
			GameObject.Find ("SoukoWaku2").transform.position = new Vector3(0, 63, -110);
			GameObject.Find ("Cursor420").transform.position = new Vector3(0, 65, 100);
			GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 65, -140);
			ItiranHyouDelete();
			
			GameObject.Find ("CameraSub").camera.enabled = true;
			GameObject.Find ("Gui00").guiText.text = "引き出す";
			SoukoCreate((short)2);
			ObjSet((short)2);
			ObjSet((short)8);
			
			CtrlSW = 48;
			EnterSW = 0;
			EnterCnt = 0;
		}

		//素材取得の場合
		if (EnterSW == 274 && EnterCnt >= KDB.KeyResponse) {
			// Takes the item with CDB12Delete and saves the change. The return value and the
			// refreshed list choose the next mode. A return of 1 goes back to member view in mode
			// 45, 0 with an empty list goes to the withdraw menu in mode 48, and 0 with items left
			// stays in the list in mode 49 from row 0.
			short wFullSW = CDBSort.CDB12Delete(TsyRnkPCID , TsyHiSID);
			CPositionSet.ManualSaveSort("2,12");
			GameObject.Find ("Script_Itiran").SendMessage ("ItiranEdaEraser");
			//最後に画面位置を移動する
			GameObject.Find ("Arrow").transform.position = new Vector3(0 , 2000 , -150);
			GameObject.Find ("Cursor230").transform.position = new Vector3(-115, 225, 100);
			GameObject.Find ("Cursor29w").transform.position = new Vector3(-150, 152, 100);
			GameObject.Find ("Cursor230").layer = 0;
			GameObject.Find ("Cursor29w").layer = 0;
			
			HnListSnd = CKansu.ItemListSouko(HnListBun, KDB.KDBSoukSW);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			HnListPos = 0;
			if (HnListStr [0] == string.Empty || wFullSW == 1) {
				ItiranHyouDelete();
				if (wFullSW == 0) {
					GameObject.Find ("TitleWk140").layer = 0;
					GameObject.Find ("TitleWk300").layer = 0;

					GameObject.Find ("SoukoWaku2").layer = 9;
					GameObject.Find ("Cursor210").layer = 9;
					GameObject.Find ("Cursor420").layer = 0;
					GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, -110);
					GameObject.Find ("TitleWk300").transform.position = new Vector3(0, 295, 100);
					GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 65, -140);
					GameObject.Find ("Cursor420").transform.position = new Vector3(0, 65, 100);
					
					GameObject.Find ("Gui00").guiText.text = "引き出す";
					CtrlSW = 48;
					ObjSet((short)8);
				}
				if (wFullSW == 1) {
					GameObject.Find ("TitleWk140").layer = 0;
					GameObject.Find ("TitleWk300").layer = 0;
					
					GameObject.Find ("SoukoWaku1").layer = 9;
					GameObject.Find ("Cursor420").layer = 9;
					GameObject.Find ("TitleWk140").transform.position = new Vector3(0, 295, -110);
					GameObject.Find ("TitleWk300").transform.position = new Vector3(0, 295, 100);
					GameObject.Find ("Cursor420").transform.position = new Vector3(0, 65, -140);
					CtrlSW = 45;
					ObjSet((short)7);
				}
				
				GameObject.Find ("CameraSub").camera.enabled = true;
				GameObject.Find ("Script_EzyStatus").SendMessage ("CEzyStDisp");
				//引き出した後のDBの整合性のため、リロードしておく
				SoukoCreate((short)2);
				ObjSet ((short)2);
			}
			if (HnListStr [0] != string.Empty && wFullSW == 0) {
				GameObject.Find ("Cursor290").transform.position = new Vector3(-150, 152, -110);
				GameObject.Find ("Cursor290").layer = 10;
				SoukoCreate((short)3);
				ItiranHyouReady((short)5);
				CtrlSW = 49;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}

//get status call
		if (EnterSW == 275 && EnterCnt >= KDB.KeyResponse) {
			// 275 shows the item status with the argument "<item>,-2,<entry ID>" and saves the
			// mode in CtrlSWSv, which 277 restores.
			short wSoukoIx = (short)System.Array.IndexOf <short>(CDB.CDB12Souko.sID, TsyHiSID);
			short wItemID = CDB.CDB12Souko.sItID [wSoukoIx];
			string wStatusArg = wItemID + ",-2," + TsyHiSID;
			GameObject.Find ("ScriptItemStatus").SendMessage ("StatusItemSet", wStatusArg);
			GameObject.Find ("CameraItemStatus").camera.enabled = true;
			CtrlSWSv = CtrlSW;
			CtrlSW = 493;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//one back
		if (EnterSW == 276 && EnterCnt >= KDB.KeyResponse) {
			// 276 closes the option panel and returns to the list in mode 49.
			Vector3 wCurPos = GameObject.Find ("Cursor290").transform.position;
			
			GameObject.Find ("Script_Itiran").SendMessage ("ItiranEdaEraser");
			GameObject.Find ("Arrow").transform.position = new Vector3(0 , 2000 , -150);
			
			GameObject.Find ("Cursor29w").transform.position = new Vector3(wCurPos.x, wCurPos.y, 100);
			GameObject.Find ("Cursor290").transform.position = new Vector3(wCurPos.x, wCurPos.y , -110);
			GameObject.Find ("Cursor230").transform.position = new Vector3(-115, 225, 100);
			
			//消さないとね・・・
			GameObject.Find ("Cursor230").layer = 0;
			GameObject.Find ("Cursor29w").layer = 0;
			GameObject.Find ("Cursor290").layer = 10;
			
			CtrlSW = 49;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//ステータス表示からの返り
		if (EnterSW == 277 && EnterCnt >= KDB.KeyResponse) {
			// After the status overlay closes, the option colours are recomputed from their
			// current text.
			GameObject.Find ("CameraItemStatus").camera.enabled = false;
			CPositionSet.KeyImageDepth((short)10);
			//文章色の回復・・・
			if (GameObject.Find ("IEda05").guiText.text == "装備可"){
				GameObject.Find ("IEda05").guiText.material.color = KDB.Iro[0];
			}
			if (GameObject.Find ("IEda05").guiText.text != "装備可"){
				GameObject.Find ("IEda05").guiText.material.color = KDB.Iro[4];
			}
			if (GameObject.Find ("IEda06").guiText.text == "修得可"){
				GameObject.Find ("IEda06").guiText.material.color = KDB.Iro[0];
			}
			if (GameObject.Find ("IEda06").guiText.text != "修得可"){
				GameObject.Find ("IEda06").guiText.material.color = KDB.Iro[4];
			}
			
			CtrlSW = CtrlSWSv;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//ステータス画面からの復帰
		if (EnterSW == 301) {
			// 301 runs without waiting for the counter and unpacks the ItemShort slots written by
			// the 113–118 branch. EnterSW is taken from slot 3 but zeroed at the end, so that
			// value holds only within this branch.
			GameObject.Find ("GuiPt7R").guiText.text = "ひとつ戻る";
			GameObject.Find ("Gui01B").guiText.text = "パーティを選ぶ";
			GameObject.Find ("Gui02B").guiText.text = "パーティを作る";
			GameObject.Find ("Gui03B").guiText.text = "パーティを解散する";
			GameObject.Find ("Gui04B").guiText.text = "冒険者を加える";
			GameObject.Find ("Gui05B").guiText.text = "冒険者を外す";
			GameObject.Find ("Gui06B").guiText.text = "パーティ名を付ける";
			GameObject.Find ("Gui07B").guiText.text = "パーティを待機させる";
			GameObject.Find ("Gui08B").guiText.text = "ひとつ戻る";
			
			GameObject.Find ("IReta").guiText.text = string.Empty;
			GameObject.Find ("IRe1a").guiText.text = "決定";
			GameObject.Find ("IRe2a").guiText.text = "メンバー確認";
			GameObject.Find ("IRe3a").guiText.text = "ひとつ戻る";
			GameObject.Find ("TitleWk180").layer = 10;
			
			SkPTID = UDB.Matagi.ItemShort [1];
			SkPTIx = UDB.Matagi.ItemShort [2];
			EnterSW = UDB.Matagi.ItemShort [3];
			CtrlSW = UDB.Matagi.ItemShort [4];
			HnListPos = UDB.Matagi.ItemShort [5];
			NowPtIDSv = UDB.Matagi.ItemShort [6];
			
			// The member slots are reloaded from CDB05Syozoku at the restored index, while the Sb
			// values come back from ItemShort.
			SkPC01 = CDB.CDB05Syozoku.PC01[SkPTIx];
			SkPC02 = CDB.CDB05Syozoku.PC02[SkPTIx];
			SkPC03 = CDB.CDB05Syozoku.PC03[SkPTIx];
			SkPC04 = CDB.CDB05Syozoku.PC04[SkPTIx];
			SkPC05 = CDB.CDB05Syozoku.PC05[SkPTIx];
			SkPC06 = CDB.CDB05Syozoku.PC06[SkPTIx];
			SkPC01FB = CDB.CDB05Syozoku.PC01FB[SkPTIx];
			SkPC02FB = CDB.CDB05Syozoku.PC02FB[SkPTIx];
			SkPC03FB = CDB.CDB05Syozoku.PC03FB[SkPTIx];
			SkPC04FB = CDB.CDB05Syozoku.PC04FB[SkPTIx];
			SkPC05FB = CDB.CDB05Syozoku.PC05FB[SkPTIx];
			SkPC06FB = CDB.CDB05Syozoku.PC06FB[SkPTIx];
			SkPTSeik = CDB.CDB05Syozoku.PTSeikak[SkPTIx];
			SkPTName = CDB.CDB05Syozoku.PTName[SkPTIx];
			
			SbPC01 = UDB.Matagi.ItemShort [11];
			SbPC02 = UDB.Matagi.ItemShort [12];
			SbPC03 = UDB.Matagi.ItemShort [13];
			SbPC04 = UDB.Matagi.ItemShort [14];
			SbPC05 = UDB.Matagi.ItemShort [15];
			SbPC06 = UDB.Matagi.ItemShort [16];
			SbPC01FB = UDB.Matagi.ItemShort [17];
			SbPC02FB = UDB.Matagi.ItemShort [18];
			SbPC03FB = UDB.Matagi.ItemShort [19];
			SbPC04FB = UDB.Matagi.ItemShort [20];
			SbPC05FB = UDB.Matagi.ItemShort [21];
			SbPC06FB = UDB.Matagi.ItemShort [22];
			
			SbPTSeik = UDB.Matagi.ItemShort [23];
			SbTanto1 = UDB.Matagi.ItemShort [24];
			SbTanto2 = UDB.Matagi.ItemShort [25];
			
			//酒場からきた場合・・・書式ステータスから
			if (CtrlSW == 11) {
				// Mode 11 rebuilds the candidate list for the party's PTSeik and shows the rank
				// view. The heading depends on whether an existing party (NowPtIDSv nonzero) is
				// being edited.
				if (NowPtIDSv == 0) {
					GameObject.Find ("Gui00").guiText.text = "パーティを作る";
				}
				if (NowPtIDSv != 0) {
					GameObject.Find ("Gui00").guiText.text = "冒険者を加える";
				}
				if (SkPTSeik == 1) {HnListSnd = CKansu.PcList(5);}
				if (SkPTSeik == 2) {HnListSnd = CKansu.PcList(1);}
				if (SkPTSeik == 3) {HnListSnd = CKansu.PcList(6);}
				HnListStr = HnListSnd.Split(',');
				HnListLen = (short)HnListStr.Length;
				
				ItiranHyouReady((short)2);
				ItiranHyouDelete();
				GameObject.Find ("Cursor210").transform.position = new Vector3(-90, 140, 100);
				
				GameObject.Find ("Script_Rank").SendMessage("RankDispPosSetting", ("0" + "," + SkPTID));
				GameObject.Find ("Script_Rank").SendMessage("RankDispReady", SkPTID);
				GameObject.Find ("Script_Rank").SendMessage("RankDispCursorSet", SkPTID);
			}
			//酒場からきた場合・・・書式ステータスから
			if (CtrlSW == 12 || CtrlSW == 13) {
				// Modes 12 and 13 return straight to the rank view.
				ObjVisible((short)1);
				ObjVisible((short)2);
				GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 220, 100);
				if (CtrlSW == 12 && NowPtIDSv == 0) {
					GameObject.Find ("Gui00").guiText.text = "パーティを作る";
				}
				if (CtrlSW == 12 && NowPtIDSv != 0) {
					GameObject.Find ("Gui00").guiText.text = "冒険者を加える";
				}
				if (CtrlSW == 13) {
					GameObject.Find ("Gui00").guiText.text = "パーティの選択";
				}
			
				GameObject.Find ("GuiPt7R").guiText.text = "確認終了";
				
				ItiranHyouDelete();
				GameObject.Find ("Script_Rank").SendMessage("RankDispPosSetting", ("0" + "," + SkPTID));
				GameObject.Find ("Script_Rank").SendMessage("RankDispReady", SkPTID);
				GameObject.Find ("Script_Rank").SendMessage("RankDispCursorSet", SkPTID);
			}
			
			// MatagiFormat comes last because every read above depends on the carried values.
			CPositionSet.MatagiFormat();
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		// The swap animation advances one step each time EnterCnt reaches 2, then zeroes it and
		// returns, so nothing below runs during the animation. Steps use wRnkEffCnt 0–9. After
		// step 0, the nine Y values in wkAreaStr[0] are loaded into both Y arrays. After step 9,
		// the saved mode is restored, the swap state cleared and the ranks redrawn.
		if (EnterSW == 302 && EnterCnt >= 2) {
			string wEffArg = wRnkEffCnt + "," + wRnk1st + "," + wRnk2nd + "," + wRnkEffY1[wRnkEffCnt] + "," + 
				wRnkEffY2[wRnkEffCnt] + ",";
			GameObject.Find ("Script_Rank").SendMessage ("RankChangeEffect", wEffArg);
			wRnkEffCnt++;
			
			//１回目だけの特別なＹ処理
			if (wRnkEffCnt == 1) {
				string[] wRan = UDB.wkArea.wkAreaStr[0].Split(',');
				for (short mSt = 0;mSt < 9; mSt ++) {
					wRnkEffY1[mSt] = short.Parse(wRan[mSt]);
					wRnkEffY2[mSt] = short.Parse(wRan[mSt]);
				}
				UDB.wkArea.wkAreaStr[0] = string.Empty;
				UDB.wkArea.wkAreaStr[1] = string.Empty;
			}
			
			if (wRnkEffCnt > 9) {
				CtrlSW = wRnkCSV;
				wRnkEffCnt = 0;
				EnterSW = 0;
				wRnkCnt = 0;
				wRnk1st = 0;
				wRnk2nd = 0;
				wRnkCSV = 0;
				
				//メモリ浪費を防ぐためにここで作り直す・・・・
				ItiranHyouDelete();
				GameObject.Find ("Script_Rank").SendMessage("RankDispPosSetting", ("0" + "," + SkPTID));
				GameObject.Find ("Script_Rank").SendMessage("RankDispReady", SkPTID);
			}
		EnterCnt = 0;
		return;
		}
		
//素材を預ける一覧を表示する
		if (EnterSW == 303) {
			// Deposit screen, entered from the status scene. NokoriZ is the warehouse count from
			// CDB12SoukoKazu, and SoukoZ is the array length minus 1; the two are shown as a pair
			// such as （12／49）. When the count reaches SoukoZ, the deposit entry is greyed.
			short NokoriZ = CDBSort.CDB12SoukoKazu();
			short SoukoZ = (short)(CDB.CDB12Souko.sID.Length -1);
			//倉庫の背景を出してから表示させる
			GameObject.Find ("CameraSub").camera.enabled = true;
			GameObject.Find ("Cursor420").layer = 9;
			GameObject.Find ("SoukoWaku1").layer = 9;
			GameObject.Find ("Cursor210").transform.position = new Vector3(105, 140, 100);
			GameObject.Find ("Cursor420").transform.position = new Vector3(0, 65, -140);
			GameObject.Find ("SoukoWaku1").transform.position = new Vector3(0, -14, -110);

			//Setting
			GameObject.Find ("SelectWaku").transform.position = new Vector3(0, 100, 10);
			GameObject.Find ("Gui00").guiText.text = "預ける";
			GameObject.Find ("SukAc02").guiText.text = "道具を預ける（" + NokoriZ + "／" + SoukoZ + "）";
			
			// The member ID carried in ItemShort[0] is matched against the six slots of the party
			// in SW[3]. TsyRnkPC keeps its earlier value if none match.
			TsyRnkPCID = UDB.Matagi.ItemShort [0];
			short wPtID = CDB.CDB50ETC.SW[3];
			short wPtIx = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID , wPtID);
			if (CDB.CDB05Syozoku.PC01[wPtIx] == TsyRnkPCID) {TsyRnkPC = 1;}
			if (CDB.CDB05Syozoku.PC02[wPtIx] == TsyRnkPCID) {TsyRnkPC = 2;}
			if (CDB.CDB05Syozoku.PC03[wPtIx] == TsyRnkPCID) {TsyRnkPC = 3;}
			if (CDB.CDB05Syozoku.PC04[wPtIx] == TsyRnkPCID) {TsyRnkPC = 4;}
			if (CDB.CDB05Syozoku.PC05[wPtIx] == TsyRnkPCID) {TsyRnkPC = 5;}
			if (CDB.CDB05Syozoku.PC06[wPtIx] == TsyRnkPCID) {TsyRnkPC = 6;}
			
			CPositionSet.MatagiFormat();
			
			SoukoCreate((short)2);
			ObjVisible((short)1);
			ObjSet((short)7);
			
			if (NokoriZ >= SoukoZ) {
				GameObject.Find ("SukAc02").guiText.material.color = KDB.Iro[4];
			}
			
			CtrlSW = 44;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//並び順を指定する
		if (EnterSW >= 304 && EnterSW <= 305) {
			// Slides the centre label over KDB.KeyResponse frames without using EnterCnt. xMove is
			// fixed on the first frame as the distance divided by KeyResponse: centre x 100 and
			// side x 40 with KeyResponse 20 give 3 per frame. When the moving label reaches the
			// centre's rest x, the member is switched (304 takes fields 1 and 3 of
			// SoukoPartyMembers, 305 fields 2 and 4). The view is then rebuilt and the labels put
			// back to their slot-0 offsets.
			if (xMove == 0) {
				if (EnterSW == 304) {
					xMove = (xCnPos [0].x - xBfPos [1].x) / KDB.KeyResponse;
				}
				if (EnterSW == 305) {
					xMove = (xAtPos [1].x - xCnPos [0].x) / KDB.KeyResponse;
				}
			}
			//並び変更
			if (EnterSW == 304 && xCnPos [0].x > xBfPos [1].x) {
				xCnPos [1].x = xCnPos [1].x + xMove; 
				xBfPos [1].x = xBfPos [1].x + xMove; 
				GameObject.Find ("I000b").guiText.pixelOffset = xCnPos [1];
				GameObject.Find ("I0bBf").guiText.pixelOffset = xBfPos [1];
			}
			if (EnterSW == 305 && xCnPos [0].x < xAtPos [1].x) {
				xCnPos [1].x = xCnPos [1].x - xMove; 
				xAtPos [1].x = xAtPos [1].x - xMove; 
				GameObject.Find ("I000b").guiText.pixelOffset = xCnPos [1];
				GameObject.Find ("I0bAt").guiText.pixelOffset = xAtPos [1];
			}
			
			short wMoveEnd = 0;
			if (EnterSW == 304 && xCnPos [0].x <= xBfPos [1].x) {
				wMoveEnd = 1;
			}
			if (EnterSW == 305 && xCnPos [0].x >= xAtPos [1].x) {
				wMoveEnd = 1;
			}
			if (wMoveEnd == 1) {
				//PTリストから・・・データを生成する
				string[] wPtMemSpt = SoukoPartyMembers().Split(',');
				if (EnterSW == 304) {
					TsyRnkPCID = short.Parse(wPtMemSpt[1]);
					TsyRnkPC = short.Parse(wPtMemSpt[3]);
				}
				if (EnterSW == 305) {
					TsyRnkPCID = short.Parse(wPtMemSpt[2]);
					TsyRnkPC = short.Parse(wPtMemSpt[4]);
				}
				SoukoCreate((short)3);
				
				//元の位置に戻しておく・・・
				GameObject.Find ("I000b").guiText.pixelOffset = xCnPos [0];
				GameObject.Find ("I0bBf").guiText.pixelOffset = xBfPos [0];
				GameObject.Find ("I0bAt").guiText.pixelOffset = xAtPos [0];
				GameObject.Find ("ItiWaku9").layer = 10;
				GameObject.Find ("ErrCamera").camera.enabled = false;
				CPositionSet.KeyImageDepth((short)10);
				
				xMove = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
		//
		//そのほかのエラー処理
		//ステータスはそのままで表示する
		//
		if (EnterSW == 991) {
			// 991 fades out as in branch 17, then shows the error camera over HaikeiDisplay(2) and
			// saves the mode in CtrlSWSv. Closing with ErrorSW 15 calls HaikeiDisplay(3) and
			// restores that mode.
			ErrorSW = 15;
			float wFadeAlp = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (wFadeAlp <= 0) {
				wFadeAlp = 0;
			}
			if (EnterCnt + 40 >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(1, wFadeAlp);
			}
			
			if (EnterCnt >= KDB.KeyResponse) {
				GameObject.Find ("ErrCamera").camera.enabled = true;
				//通常画面を別画面にするから・・・
				HaikeiDisplay((short)2);
				
				CtrlSWSv = CtrlSW;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
		// 995 is the yes/no window: ErrorSW 4 asks whether to operate the newly created party, and
		// ErrorSW 24 offers the community chat. It runs without waiting and sets mode 995 for the
		// answer.
		if (EnterSW == 995) {
			GameObject.Find ("ErrCamera").camera.enabled = true;
			GameObject.Find ("ErrCube1").transform.position = new Vector3(0, 60, 120);
			//画面下のカーソルに
			GameObject.Find ("ErrCursor").transform.position = new Vector3(120, -25, 110);
			
			string wErrstr = string.Empty;
			if (ErrorSW == 4) {
				GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 220, 100);
				wErrstr = wErrstr + "＊作成したパーティを操作しますか？＊";
			}
			if (ErrorSW == 24) {
				GameObject.Find ("Cursor210").transform.position = new Vector3(-105, 220, 100);
				wErrstr = wErrstr + "「チャットで情報交換しましょう」" + '\n' + "　 （Lobi　公認コミュニティ） 　";
			}
			
			GameObject.Find ("ErrText").guiText.text = wErrstr;
			
			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("ErrText"), ErrTP1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("ErrTextY"), ErrTPy);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("ErrTextN"), ErrTPn);
			//押せるかどうか調べる
			CPositionSet.GUIButtonPositionSetting(ErrBty, 0);
			CPositionSet.GUIButtonPositionSetting(ErrBtn, 0);
			EnterSW = 0;
			EnterCnt = 0;
			CtrlSW = 995;
		}

		//エラーウィンドウからすぐもどり・・・
		if (EnterSW >= 996 && EnterSW <= 997 && EnterCnt >= KDB.KeyResponse) {
			// 996 and 997 are the two answers. For ErrorSW 4, 996 makes SkPTID the working party
			// and shows message 5 through the 998 branch in this frame, while 997 returns to mode
			// 10 without it. For 24, 996 opens the community page according to platformSW (by URL
			// on 1 and 2, by the Android method on 3), and 999 then closes the window in this
			// frame.
			GameObject.Find ("ErrCamera").camera.enabled = false;
			GameObject.Find ("ErrCube1").transform.position = new Vector3(0, 2000, 120);
			GameObject.Find ("ErrCursor").transform.position = new Vector3(0, 2000, 110);
			GameObject.Find ("ErrText").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find ("ErrTextY").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find ("ErrTextN").guiText.pixelOffset = new Vector2(-99, -99);
			
			if (ErrorSW == 4 && EnterSW == 996) {
				//ここから帰還しても・・・登録保留する
				//進行中パーティのIDを記憶する
				CDB.CDB50ETC.SW[3] = SkPTID;
				
				//インサート１から変更し直す
				InsCDB05AreaFormat ();
				
				GameObject.Find ("Script_EzyStatus").SendMessage ("CEzyStDisp");
				EnterSW = 998;
				ErrorSW = 5;
			}
			if (ErrorSW == 4 && EnterSW == 997) {
				//ここから帰還しても・・・登録保留する
				InsCDB05AreaFormat ();
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, -110);
				
				GameObject.Find ("Gui00").guiText.text = "パーティの編成";
				EnterSW = 0;
				ErrorSW = 0;
				EnterCnt = 0;
				CtrlSW = 10;
			}
			//公式コミュニティ選択
			if (ErrorSW == 24) {
				if(EnterSW == 996) {
					if (KDB.platformSW == 1) {
						Application.OpenURL(UDB.WebAccess.SakabaLobiURL);
					}
					else if (KDB.platformSW == 2) {
						Application.OpenURL(UDB.WebAccess.SakabaLobiURL);
					}
					else if (KDB.platformSW == 3) {
						OpenOfficialCommunity_android();
					}
				}
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, -110);
				EnterSW = 999;
				CtrlSW = 0;
			}
		}
		
		//問題ないケースでのエラー処置ウィンドウ
		if (EnterSW == 998) {
			// 998 shows a one-line message chosen by ErrorSW. The codes do not map to message
			// numbers by a fixed offset (5 gives sMsg04, 16 gives sMsg14, 20 gives sMsg16), and 4,
			// 15 and 24 get no text here. Codes 13 and 14 also reset wkNameFocus.
			GameObject.Find ("ErrCamera").camera.enabled = true;
			GameObject.Find ("ErrCube").transform.position = new Vector3(0, 90, 120);
			GameObject.Find ("ErrPoint").transform.position = new Vector3(0, 5, 110);
			
			string wErrMsg = string.Empty;
			if (ErrorSW == 1) {wErrMsg = sMsg01;}
			if (ErrorSW == 2) {wErrMsg = sMsg02;}
			if (ErrorSW == 3) {wErrMsg = sMsg03;}
			if (ErrorSW == 5) {wErrMsg = sMsg04;}
			if (ErrorSW == 6) {wErrMsg = sMsg05;}
			if (ErrorSW == 7) {wErrMsg = sMsg06;}
			if (ErrorSW == 8) {wErrMsg = sMsg07;}
			if (ErrorSW == 9) {wErrMsg = sMsg08;}
			if (ErrorSW == 10) {wErrMsg = sMsg09;}
			if (ErrorSW == 11) {wErrMsg = sMsg10;}
			if (ErrorSW == 12) {wErrMsg = sMsg11;}
			if (ErrorSW == 13) {wErrMsg = sMsg12; wkNameFocus = 0;}
			if (ErrorSW == 14) {wErrMsg = sMsg13; wkNameFocus = 0;}
			if (ErrorSW == 16) {wErrMsg = sMsg14;}
			if (ErrorSW == 17) {wErrMsg = sMsg15;}
			if (ErrorSW == 20) {wErrMsg = sMsg16;}
			if (ErrorSW == 21) {wErrMsg = sMsg17;}
			if (ErrorSW == 22) {wErrMsg = sMsg18;}
			if (ErrorSW == 23) {wErrMsg = sMsg19;}
			if (ErrorSW >= 18 && ErrorSW <= 19) {
				// Codes 18 and 19 prefix the name of the action found through wkAreaInt[1], which
				// the 151–160 branch stored.
				short wActIx = (short)System.Array.IndexOf<int>(UDB.UDB05Action.ItemID,UDB.wkArea.wkAreaInt[1]);
				
				if (ErrorSW == 18) {wErrMsg = "＊" + UDB.UDB05Action.ActName[wActIx] + sMsg31;}
				if (ErrorSW == 19) {wErrMsg = "＊" + UDB.UDB05Action.ActName[wActIx] + sMsg32;}
			}
			
			GameObject.Find ("ErrText").guiText.text = wErrMsg;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("ErrText"), ErrTP);
			
			// CtrlSW is left unchanged; the 999 branch chooses the mode to resume.
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//エラーウィンドウからのもどり
		if (EnterSW == 999 && EnterCnt >= KDB.KeyResponse) {
			// 999 closes the message window and resumes according to ErrorSW. Codes 1 and 2 return
			// to the top menu, 12 to mode 14, 13 and 14 to name entry in mode 26, and 16 to mode
			// 48. The second group returns to the top menu when CtrlSW is 0 and to party
			// management, mode 10, otherwise. Code 24 is in both groups and ends in mode 0 either
			// way.
			GameObject.Find ("ErrCamera").camera.enabled = false;
			GameObject.Find ("ErrCube").transform.position = new Vector3(0, 2000, 120);
			GameObject.Find ("ErrPoint").transform.position = new Vector3(0, 2000, 110);
			GameObject.Find ("ErrText").guiText.pixelOffset = new Vector2(-99, -99);
			
			if (ErrorSW == 1 || ErrorSW == 2 || ErrorSW == 12 || ErrorSW == 13 ||ErrorSW == 14 || ErrorSW == 16 || ErrorSW == 24) {
				if (ErrorSW <= 2) {
					CtrlSW = 0;
					Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
					wCurPos.z = -110;
					GameObject.Find ("Cursor210").transform.position = wCurPos;
				}
				if (ErrorSW == 12) {
					CtrlSW = 14;
					Vector3 wCurPos = GameObject.Find ("Cursor590").transform.position;
					wCurPos.z = -110;
					GameObject.Find ("Cursor590").transform.position = wCurPos;
				}
				if (ErrorSW == 13) {
					CtrlSW = 26;
					Vector3 wPox1 = GameObject.Find ("Cursor170").transform.position;
					wPox1.z = -140;
					GameObject.Find ("Cursor170").transform.position = wPox1;
				}
				if (ErrorSW == 14) {
					CtrlSW = 26;
					Vector3 wPox1 = GameObject.Find ("Cursor170").transform.position;
					wPox1.z = -140;
					GameObject.Find ("Cursor170").transform.position = wPox1;
				}
				
				if (ErrorSW == 16) {
					CtrlSW = 48;
					Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
					wCurPos.z = -140;
					GameObject.Find ("Cursor210").transform.position = wCurPos;
				}
				if (ErrorSW == 24) {
					CtrlSW = 0;
					//ここだけ絶対に・・・カーソル移動させておく事に・・・
					GameObject.Find ("Cursor210").transform.position = new Vector3(-105, -20, -110);
				}
			}
				if (ErrorSW == 3 || ErrorSW == 5 || ErrorSW == 6 || ErrorSW == 7 || ErrorSW == 8 || ErrorSW == 10 ||
					ErrorSW == 11 || ErrorSW == 17 || ErrorSW == 21 || ErrorSW == 23 || ErrorSW == 24) {
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor210").transform.position;
				GameObject.Find ("Cursor210").transform.position = new Vector3(wCurPos.x, wCurPos.y, - 110);
				
				if (CtrlSW == 0) {
					GameObject.Find ("Gui00").guiText.text = "ルイの酒場";
					CtrlSW = 0;
				}
				if (CtrlSW != 0) {
					GameObject.Find ("Gui00").guiText.text = "パーティの編成";
					CtrlSW = 10;
				}
			}
			
			// Codes 9 and 22 follow a party delete. The list is reloaded through -23 with the
			// counter forced, and the return skips the final reset, so ErrorSW is cleared here.
			if (ErrorSW == 9 || ErrorSW == 22) {
				//最後に画面位置を移動する
				Vector3 wCurPos = GameObject.Find ("Cursor580").transform.position;
				GameObject.Find ("Cursor580").transform.position = new Vector3(wCurPos.x, wCurPos.y, -110);
				
				ErrorSW = 0;
				//パーティ一覧をリロードする
				EnterSW = -23;
				EnterCnt = KDB.KeyResponse;
				return;
			}

			// 18 closes the spell list after a successful lesson and returns to mode 31.
			if (ErrorSW == 18) {
				ItiranHyouDelete();
				ObjVisible((short)13);
				GameObject.Find ("Camera").camera.enabled = true;
				GameObject.Find ("TitleWk140").layer = 0;
				GameObject.Find ("BackScreen").layer = 0;
				GameObject.Find ("Cursor290").layer = 0;
				ObjSet((short)2);
				ObjSet((short)9);

				CtrlSW = 31;
			}
			if (ErrorSW == 15) {
				//一たんもどす・・・
				HaikeiDisplay((short)3);
				CtrlSW = CtrlSWSv;
			}
			
			// Every path except the 9 and 22 reload ends with all three flags zeroed.
			ErrorSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
	}
}
