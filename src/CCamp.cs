/*
 * Runs the camp screen as a polled state machine that Update and OnGUI share. OnGUI turns
 * invisible button clicks, taps and the key codes Update stores in Inkey into a selection code,
 * moves the matching cursor object and, for a confirmed choice, stores that code in EnterSW. While
 * EnterSW is nonzero, OnGUI only advances EnterCnt; Update waits until EnterCnt reaches
 * KDB.KeyResponse and then carries out the action. That action can open a sub-screen by setting
 * CtrlSW, edit the party record in CDB.CDB05Syozoku, save, or load another scene. Start must run
 * first: it lays out most button rectangles, partly from comma-separated lists that helper objects
 * write into UDB.wkArea.wkAreaStr, and finds the current party's row. A nonzero ErrorSW puts a
 * full-screen message in front of all other choices until it is dismissed.
 */
using UnityEngine;
using System;

public class CCamp : MonoBehaviour {
	/// <summary>
	/// Style passed to every GUI.Button in OnGUI; each button is drawn with empty text, so only
	/// this style decides what, if anything, is seen over the scene's own images.
	/// </summary>
	public GUIStyle NonSty;
	public GUIStyle AndSty;
	/// <summary>
	/// Pixel positions for the title label Gui00B and the eight menu labels Gui01B–Gui08B, applied
	/// by ObjSetting(1). The left column is at x 395 and the right column at x 565, four rows 80
	/// apart, which matches the four-by-two cursor grid handled in OnGUI.
	/// </summary>
	Vector2 Top00T = new Vector2(480, 613);
	Vector2 Top01T = new Vector2(395, 540);
	Vector2 Top02T = new Vector2(395, 460);
	Vector2 Top03T = new Vector2(395, 380);
	Vector2 Top04T = new Vector2(395, 300);
	Vector2 Top05T = new Vector2(565, 540);
	Vector2 Top06T = new Vector2(565, 460);
	Vector2 Top07T = new Vector2(565, 380);
	Vector2 Top08T = new Vector2(565, 300);
	/// <summary>
	/// Positions for the fifteen condition labels GuiJy01–GuiJy15: five in a column at x 235 spaced
	/// 45 apart, then ten at x 725 spaced 25 apart. ObjSetting(1) places each one only when
	/// JyoTaiAddSW reports that condition in the party.
	/// </summary>
	Vector2 GpJt01 = new Vector2(235, 485);
	Vector2 GpJt02 = new Vector2(235, 440);
	Vector2 GpJt03 = new Vector2(235, 395);
	Vector2 GpJt04 = new Vector2(235, 350);
	Vector2 GpJt05 = new Vector2(235, 305);
	Vector2 GpJt06 = new Vector2(725, 510);
	Vector2 GpJt07 = new Vector2(725, 485);
	Vector2 GpJt08 = new Vector2(725, 460);
	Vector2 GpJt09 = new Vector2(725, 435);
	Vector2 GpJt10 = new Vector2(725, 410);
	Vector2 GpJt11 = new Vector2(725, 385);
	Vector2 GpJt12 = new Vector2(725, 360);
	Vector2 GpJt13 = new Vector2(725, 335);
	Vector2 GpJt14 = new Vector2(725, 310);
	Vector2 GpJt15 = new Vector2(725, 285);
	/// <summary>
	/// Positions for the five labels GuiTan1–GuiTan5 of the duty-assignment panel, placed by
	/// ObjSetting(2) when a member's duty is being edited (CtrlSW 12).
	/// </summary>
	Vector2 GpTnt1 = new Vector2(480, 505);
	Vector2 GpTnt2 = new Vector2(395, 420);
	Vector2 GpTnt3 = new Vector2(395, 340);
	Vector2 GpTnt4 = new Vector2(565, 420);
	Vector2 GpTnt5 = new Vector2(565, 340);
	/// <summary>
	/// Label positions for the three choices of the CtrlSW 50 panel, placed when EnterSW 16 opens
	/// it and moved off screen by the 252/253 handler.
	/// </summary>
	Vector2 GTydn1 = new Vector2(480, 500);
	Vector2 GTydn2 = new Vector2(480, 420);
	Vector2 GTydn3 = new Vector2(480, 340);
	/// <summary>
	/// Positions for the party name heading PNmLbl and the six member lines PNmLn1–PNmLn6, stepping
	/// down 26 pixels per line.
	/// </summary>
	Vector2 GNmLbl = new Vector2(484, 208);
	Vector2 GNm1Ps = new Vector2(484, 178);
	Vector2 GNm2Ps = new Vector2(484, 152);
	Vector2 GNm3Ps = new Vector2(484, 126);
	Vector2 GNm4Ps = new Vector2(484, 100);
	Vector2 GNm5Ps = new Vector2(484, 74);
	Vector2 GNm6Ps = new Vector2(484, 48);
	/// <summary>
	/// Where ErrText is placed both for the search result (EnterSW 12) and for the ErrorSW
	/// messages.
	/// </summary>
	Vector2 ErrTP = new Vector2(480, 410);
	/// <summary>
	/// Current screen mode, which decides which buttons OnGUI draws and which cursor it moves: 0
	/// camp menu, 10 party rank view, 11 waiting for the second pick of a swap, 12 duty assignment,
	/// 15 search result, 20 companion list, 50 the three-choice panel, 60 material list, 61
	/// material detail, -999 quit dialog.
	/// </summary>
	short CtrlSW = 0;
	/// <summary>
	/// Pending action code. OnGUI sets it when a choice is confirmed, and Update runs the matching
	/// handler once EnterCnt reaches KDB.KeyResponse. 998 and 301 are internal codes that Update
	/// also sets itself.
	/// </summary>
	short EnterSW = 0;
	/// <summary>
	/// Counts OnGUI calls since EnterSW was set. Because OnGUI can run more than once per frame,
	/// the delay is measured in GUI events rather than frames.
	/// </summary>
	short EnterCnt = 0;
	/// <summary>
	/// Message state: 1 save notice, 2 no companion found, 3 party already has six members. While
	/// nonzero, the menu buttons are not drawn and any input dismisses the message.
	/// </summary>
	short ErrorSW = 0;
	/// <summary>
	/// Key code handed from Update to OnGUI: 1 up, 2 down, 3 left, 4 right, 5 confirm, 6 back, 7
	/// F12, 8 S, 9 A, 10 C. OnGUI clears it after reading it.
	/// </summary>
	short Inkey = 0;
	/// <summary>
	/// Y values sent with each step of the rank-swap animation. The handler for EnterSW 301 fills
	/// indices 0–8 from the reply to its first step.
	/// </summary>
	short[] wRnkEffY1 = new short[10];
	short[] wRnkEffY2 = new short[10];
	/// <summary>
	/// Each float[8] button holds a source rectangle x, y, width, height in 0–3; OnGUI draws from
	/// 4–7 after GUIButtonPositionSetting has been run on the array. These eight are the camp menu
	/// entries that map to EntSW 11–18, laid out as two columns of four rows.
	/// </summary>
	float[] Top01B = {310f, 60f, 170f, 80f, 0f, 0f, 0f, 0f};
	float[] Top02B = {310f, 140f, 170f, 80f, 0f, 0f, 0f, 0f};
	float[] Top03B = {310f, 220f, 170f, 80f, 0f, 0f, 0f, 0f};
	float[] Top04B = {310f, 300f, 170f, 80f, 0f, 0f, 0f, 0f};
	float[] Top05B = {480f, 60f, 170f, 80f, 0f, 0f, 0f, 0f};
	float[] Top06B = {480f, 140f, 170f, 80f, 0f, 0f, 0f, 0f};
	float[] Top07B = {480f, 220f, 170f, 80f, 0f, 0f, 0f, 0f};
	float[] Top08B = {480f, 300f, 170f, 80f, 0f, 0f, 0f, 0f};
	/// <summary>
	/// Rectangles for the three choices of the CtrlSW 50 panel (EntSW 251–253); they get their 4–7
	/// values only when EnterSW 16 opens that panel.
	/// </summary>
	float[] BTydn1 = {310f, 100f, 340f, 80f, 0f, 0f, 0f, 0f};
	float[] BTydn2 = {310f, 180f, 340f, 80f, 0f, 0f, 0f, 0f};
	float[] BTydn3 = {310f, 260f, 340f, 80f, 0f, 0f, 0f, 0f};
	/// <summary>
	/// Tap area that toggles the compact status display (EntSW 10) on screens other than the
	/// companion list.
	/// </summary>
	float[] EzySta = {175f, 425f, 610f, 200f, 0f, 0f, 0f, 0f};
	/// <summary>
	/// Drag area for scrolling the companion list. ButtonSLDPosSet overwrites these initial values
	/// for control layouts 1–6 and copies 0–3 into 4–7.
	/// </summary>
	float[] CllSLD = {185f, 118f, 580f, 400f, 0f, 0f, 0f, 0f};
	/// <summary>
	/// Time at which a press on the P control becomes a long press; 0 means no press is being
	/// timed.
	/// </summary>
	float TwTime = 0f;
	/// <summary>
	/// Four rectangles per party slot, filled by ButtonSetRank. Across slots 1–6, the L, M, N and T
	/// arrays map to EntSW 101–106, 107–112, 113–118 and 119–124.
	/// </summary>
	float[] BRnk1L = new float[8];
	float[] BRnk1M = new float[8];
	float[] BRnk1N = new float[8];
	float[] BRnk1T = new float[8];
	float[] BRnk2L = new float[8];
	float[] BRnk2M = new float[8];
	float[] BRnk2N = new float[8];
	float[] BRnk2T = new float[8];
	float[] BRnk3L = new float[8];
	float[] BRnk3M = new float[8];
	float[] BRnk3N = new float[8];
	float[] BRnk3T = new float[8];
	float[] BRnk4L = new float[8];
	float[] BRnk4M = new float[8];
	float[] BRnk4N = new float[8];
	float[] BRnk4T = new float[8];
	float[] BRnk5L = new float[8];
	float[] BRnk5M = new float[8];
	float[] BRnk5N = new float[8];
	float[] BRnk5T = new float[8];
	float[] BRnk6L = new float[8];
	float[] BRnk6M = new float[8];
	float[] BRnk6N = new float[8];
	float[] BRnk6T = new float[8];
	/// <summary>
	/// BRnRet is the return button of the rank view (EntSW 125); BpTnt1–4 are the duty slots of the
	/// assignment panel (EntSW 126–129).
	/// </summary>
	float[] BRnRet = new float[8];
	float[] BpTnt1 = new float[8];
	float[] BpTnt2 = new float[8];
	float[] BpTnt3 = new float[8];
	float[] BpTnt4 = new float[8];
	/// <summary>
	/// Material list buttons mapping to EntSW 131–139, filled by ButtonSetSozai.
	/// </summary>
	float[] Bsz01B = new float[8];
	float[] Bsz02B = new float[8];
	float[] Bsz03B = new float[8];
	float[] Bsz04B = new float[8];
	float[] Bsz05B = new float[8];
	float[] Bsz06B = new float[8];
	float[] Bsz07B = new float[8];
	float[] Bsz08B = new float[8];
	float[] Bsz09B = new float[8];
	/// <summary>
	/// Rank-swap progress: wRnkCnt counts picks (0 none, 1 first made, 2 both made), and
	/// wRnk1st/wRnk2nd hold slot numbers 1–6. In the duty flow, wRnk1st holds a member ID instead.
	/// </summary>
	short wRnkCnt = 0;
	short wRnk1st = 0;
	short wRnk2nd = 0;
	/// <summary>
	/// Step index of the swap animation; the handler for EnterSW 301 ends it after step 9.
	/// </summary>
	short wRnkEffCnt = 0;
	/// <summary>
	/// Rank position saved when the cursor moves onto the return button (position 25), so up or
	/// down can return to the same column.
	/// </summary>
	float CsrSv = 0;
	/// <summary>
	/// cPtID is read from CDB.CDB50ETC.SW[3] in Start, and cPtIx is its row in the CDB.CDB05Syozoku
	/// arrays. cPtNin holds the highest filled member slot, 1–6.
	/// </summary>
	short cPtID;
	short cPtIx;
	short cPtNin = 0;
	/// <summary>
	/// Rectangles of the six visible companion list rows and the list's return button, filled by
	/// ButtonSetItiran; BLstRt[5] also sets the height of the drag area.
	/// </summary>
	float[] BLst01 = new float[8];
	float[] BLst02 = new float[8];
	float[] BLst03 = new float[8];
	float[] BLst04 = new float[8];
	float[] BLst05 = new float[8];
	float[] BLst06 = new float[8];
	float[] BLstRt = new float[8];
	/// <summary>
	/// Drag state for the touch-scrolled list. ySiten is the reference y, moved by one step each
	/// time the list scrolls; ySyuten is the current y; yMoveSw becomes 1 once a drag has scrolled,
	/// so the tap that ends it does not also select a row.
	/// </summary>
	float ySiten = 0f;
	float ySyuten = 0f;
	float yMoveByo = 0;
	short yMoveSw = 0;
	/// <summary>
	/// HnListSnd is the raw comma-separated ID list from SagasuProc and HnListStr its split form.
	/// HnListPos is the index of the entry shown in the top row, and HnListLen is the entry count.
	/// </summary>
	short HnListLen = 0;
	short HnListPos = 0;
	short HnListBun = 0;
	string HnListSnd;
	string[] HnListStr;
	/// <summary>
	/// True for mouse input; Start clears it on Android and iPhone, where touches are read instead.
	/// </summary>
	bool mouseSW = true;
	/// <summary>
	/// InpHor2/InpVtc2 remember the last nonzero axis value, so one step is sent when the stick
	/// returns to rest. InpWhlUpDw accumulates scroll-wheel movement until the list consumes it.
	/// </summary>
	float InpHor1;
	float InpHor2;
	float InpVtc1;
	float InpVtc2;
	float InpWhl;
	float InpWhlUpDw;

	/// <summary>
	/// Sets up the scene in a fixed order: frame rate and input mode, database load if needed,
	/// audio, every fixed button rectangle, the current party, helper screens and their button
	/// lists, the return state from a previous scene, and then the visible layout. The position
	/// lookups for the party must come before the status display and ObjSetting, which read cPtIx.
	/// </summary>
	void Start() {
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		if (Application.platform == RuntimePlatform.Android) mouseSW = false;
		if (Application.platform == RuntimePlatform.IPhonePlayer) mouseSW = false;
		// When KDB.UDBReadSW is 0 the databases have not been read yet, so the four input routines
		// run before any CDB data is used below.
		if (KDB.UDBReadSW == 0) {
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
		}
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000, 9000, 10);
		GameObject.Find("BGMKanri(Clone)").audio.clip  = KDB.BGM11;
		GameObject.Find("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM;
		GameObject.Find("SEPlayer").audio.volume = KDB.VolumeSE;
		// Playback is skipped when KDB.BGMKeizoku is nonzero. This file sets it to 1 before
		// loading Config and PcStatus01 and to 0 before its other scene loads.
		if (KDB.BGMKeizoku == 0) GameObject.Find("BGMKanri(Clone)").audio.Play();
		CRan.SeedChange();
		CPositionSet.GUItextPositionSetting();
		CPositionSet.KeyImagePositionSetting();
		CPositionSet.GUIButtonPositionSetting(Top01B, 0f);
		CPositionSet.GUIButtonPositionSetting(Top02B, 0f);
		CPositionSet.GUIButtonPositionSetting(Top03B, 0f);
		CPositionSet.GUIButtonPositionSetting(Top04B, 0f);
		CPositionSet.GUIButtonPositionSetting(Top05B, 0f);
		CPositionSet.GUIButtonPositionSetting(Top06B, 0f);
		CPositionSet.GUIButtonPositionSetting(Top07B, 0f);
		CPositionSet.GUIButtonPositionSetting(Top08B, 0f);
// メンバー確認
		cPtID = CDB.CDB50ETC.SW[3];
		cPtIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, cPtID);
		// The ifs run in slot order, so cPtNin ends as the highest slot whose ID is at least 1.
		// For example, with slots 1–3 filled and 4–6 zero it becomes 3. The 13 and 31–36 handlers
		// compare it with 6.
		if (CDB.CDB05Syozoku.PC01[cPtIx] >= 1) cPtNin = 1;
		if (CDB.CDB05Syozoku.PC02[cPtIx] >= 1) cPtNin = 2;
		if (CDB.CDB05Syozoku.PC03[cPtIx] >= 1) cPtNin = 3;
		if (CDB.CDB05Syozoku.PC04[cPtIx] >= 1) cPtNin = 4;
		if (CDB.CDB05Syozoku.PC05[cPtIx] >= 1) cPtNin = 5;
		if (CDB.CDB05Syozoku.PC06[cPtIx] >= 1) cPtNin = 6;
// Ezy Status 表示
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp"); // EzyStatus Disp
// 素材一覧
		GameObject.Find("Script_Sozai").SendMessage("SozaiHyoButtonPos");
		ButtonSetSozai();
// 分担一括変更
		GameObject.Find("Script_Rank").SendMessage("RankButtonPos");
		ButtonSetRank();
// 一覧
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos"); // 一覧
		// ButtonSetItiran must run before the drag-area setup that follows, because that setup
		// reads BLstRt[5] for the drag area's height.
		ButtonSetItiran(); // 一覧ボタン位置
// ボタン（スライド）
		ButtonSLDPosSet();
// セーブリターンで来たら後戻り
		if (UDB.Matagi.ID == 6) {
			// Coming back with Matagi.ID 6 sets EnterCnt to the full delay at once, so the first
			// Update runs the EnterSW 11 handler and opens the rank view without waiting.
			EnterSW = 11;
			EnterCnt = KDB.KeyResponse;
		}
// ロット補正
		if (UDB.Matagi.ID == 52) GameObject.Find("Cursor170").transform.position = new Vector3(85f, 220f, -110f);
		// Both Matagi.ID checks above read the value left by the previous scene before this call
		// runs.
		CPositionSet.MatagiFormat();
// カメラ／オブジェ処理
		ObjSetting(1);
// 廃棄データをクリア（ゴミが残っていたので
		GameObject.Find("HaikText").guiText.text = string.Empty;
		GameObject.Find("HaikText").guiText.pixelOffset = new Vector2(-99, -99);
		// SW[92] is set to 1 here, so the help prompt starts only on the first camp visit of this
		// data.
		if (CDB.CDB50ETC.SW[92] == 0) {
			CDB.CDB50ETC.SW[92] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu();
		}
	}
	/// <summary>
	/// Runs once per frame. It first handles the quit keys and the quit dialog's outcome, then
	/// turns keys, stick and wheel into Inkey. Only on frames with no new key does it run the
	/// pending EnterSW handler. Each handler resets EnterSW and EnterCnt or loads a scene, so at
	/// most one action runs per confirmation.
	/// </summary>
	void Update() {
		// While help is showing, this class reacts to nothing; the help screen itself has to clear
		// KDB.HelpDispSW.
		if (KDB.HelpDispSW == true) return;
		if (KDB.platformSW == 3) {
			if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
				// GetKey stays true on every frame the key is held, so the saved mode is written
				// only on the first frame. Otherwise -999 would overwrite the mode to restore.
				if (CtrlSW != -999) KDB.QuitCtrlSW = CtrlSW;
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				CtrlSW = -999;
				KDB.KDBQuitSet(0);
				return;
			}
		}
		// The dialog's OnGUI branch sets QuitEntSW and counts QuitEntCnt. Here 1 quits once the
		// delay has passed, and 2 closes the dialog and restores the saved CtrlSW.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) Application.Quit();
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			KDB.KDBQuitSet(1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		if (Input.GetKey(KeyCode.F1) && UDB.DebugSW == true) { // デバッグ
			UDB.DebugScene = "Dungeon";
			Application.LoadLevel("CheckIt");
		}
		// Each mapping returns at once, so the first key matched wins and the rest of Update,
		// including the EnterSW handlers, waits for a frame without a new key. On platform 3,
		// Escape has already opened the quit dialog above before this line is reached.
		if (Input.GetKeyDown(KeyCode.UpArrow)) { Inkey = 1; return; } // ↑
		if (Input.GetKeyDown(KeyCode.Keypad8)) { Inkey = 1; return; } // 8
		if (Input.GetKeyDown(KeyCode.DownArrow)) { Inkey = 2; return; } // ↓
		if (Input.GetKeyDown(KeyCode.Keypad2)) { Inkey = 2; return; } // 2
		if (Input.GetKeyDown(KeyCode.LeftArrow)) { Inkey = 3; return; } // ←
		if (Input.GetKeyDown(KeyCode.Keypad4)) { Inkey = 3; return; } // 4
		if (Input.GetKeyDown(KeyCode.RightArrow)) { Inkey = 4; return; } // →
		if (Input.GetKeyDown(KeyCode.Keypad6)) { Inkey = 4; return; } // 6
		if (Input.GetKeyDown(KeyCode.Z)) { Inkey = 5; return; }
		if (Input.GetKeyDown(KeyCode.Return)) { Inkey = 5; return; }
		if (Input.GetKeyDown(KeyCode.X)) { Inkey = 6; return; }
		if (Input.GetKeyDown(KeyCode.Escape)) { Inkey = 6; return; }
		if (Input.GetKeyDown(KeyCode.F12)) { Inkey = 7; return; }
		if (Input.GetKeyDown(KeyCode.S)) { Inkey = 8; return; }
		if (Input.GetKeyDown(KeyCode.A)) { Inkey = 9; return; }
		if (Input.GetKeyDown(KeyCode.C)) { Inkey = 10; return; }
		// Wheel movement adds up across frames; OnGUI turns it into an up or down step once it
		// passes ±0.2 on the companion list and clears it elsewhere.
		InpWhl = Input.GetAxis("Mouse ScrollWheel");
		if (InpWhl != 0) InpWhlUpDw = InpWhlUpDw + InpWhl;
		// Axis values are kept while nonzero and acted on when the axis returns to 0. For example,
		// a stick held at -1 and released gives one left step (Inkey 3); a push that only reached
		// -0.5 gives none.
		InpHor1 = Input.GetAxis("Horizontal");
		if (InpHor1 != 0) InpHor2 = InpHor1;
		InpVtc1 = Input.GetAxis ("Vertical");
		if (InpVtc1 != 0) InpVtc2 = InpVtc1;
		if (InpHor1 == 0) {
			if (InpHor2 <= -1f) { Inkey = 3; InpHor2 = 0; return; } // ←
			if (InpHor2 >= 1f) { Inkey = 4; InpHor2 = 0; return; } // →
		}
		if (InpVtc1 == 0) {
			if (InpVtc2 <= -1f) { Inkey = 2; InpVtc2 = 0; return; } // ↓
			if (InpVtc2 >= 1f) { Inkey = 1; InpVtc2 = 0; return; } // ↑
		}
		// Gamepad buttons reuse the keyboard codes: button 1 confirms, 2 goes back, 3 toggles
		// status, 0 is the S action and 9 opens help.
		if (Input.GetKeyDown(KeyCode.JoystickButton1)) { Inkey = 5; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton2)) { Inkey = 6; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton3)) { Inkey = 10; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton0)) { Inkey = 8; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton9)) { Inkey = 9; return; }
		// KDB.SaveCnt is decreased by SaveTextDisp, and the save text is shown while it stays
		// above 0.
		if (KDB.SaveCnt > 0) {
			GameObject.Find("SaveText").layer = 13;
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
		}
		// F12 or the R control on screen: returns to the title scene with the reset flag raised
		// and the music restarted.
		if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) { // リセット
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		if (EnterSW == 9) { // ヘルプ
			// The fade value counts down to 0 over the last 40 counts of the delay. For example,
			// if KeyResponse were 60, fading starts at count 20 with (60-20)*6.2 = 248 and reaches
			// 0 at count 60.
			float FadeOut = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (EnterCnt + 40 >= KDB.KeyResponse) CPositionSet.ObjFadeOut(2, FadeOut);
			if (EnterCnt >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(2, 255f);
				EnterSW = 0;
				EnterCnt = 0;
				KDB.HelpDispSW = true;
				// The layer of KeyImageR is stored before help opens; the value 2201 sent to
				// HelpDisp is passed through unchanged.
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp", 2201);
			}
		}
		// Flips KDB.KDBEzySW between 0 and 1. The return in the first branch keeps the second
		// branch from flipping it back in the same pass.
		if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) { // easy status
			EnterSW = 0;
			EnterCnt = 0;
			if (KDB.KDBEzySW == 1) {
				KDB.KDBEzySW = 0;
				return;
			}
			if (KDB.KDBEzySW == 0 ) {
				KDB.KDBEzySW = 1;
				return;
			}
		}
// 拡大
		if (EnterSW == 11 && EnterCnt >= KDB.KeyResponse) {
// 冒険者
			GameObject.Find("Script_Rank").SendMessage("RankDispPosSetting", "1," + cPtID);
			// Opens the rank view (CtrlSW 10): the Script_Rank object lays out and fills the party
			// display, and ObjVisible(1) hides the camp labels that would overlap it.
			GameObject.Find("Script_Rank").SendMessage("RankDispReady", cPtID);
			GameObject.Find("Gui00B").guiText.text = "ステータスを見る";
			ObjVisible(1);
			CtrlSW = 10;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Runs the search on the Script_Assist object and shows its text from wkAreaStr[2] in the
		// message box. CtrlSW 15 then waits for any click or key, which leads to EnterSW 151.
		if (EnterSW == 12 && EnterCnt >= KDB.KeyResponse) {
// 探索先
			GameObject.Find("Script_Assist").SendMessage("CampDgnSearch");
			GameObject.Find("ErrCamera").camera.enabled = true;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 90f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 5f, 110f);
			GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[2];
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			UDB.wkArea.wkAreaStr[2] = string.Empty;
			CtrlSW = 15;
			EnterSW = 0;
			EnterCnt = 0;
		}
		if (EnterSW == 13 && EnterCnt >= KDB.KeyResponse) {
// 仲間を探す
			if (cPtNin >= 6) {
				ErrorSW = 3;
				EnterSW = 998;
			} else {
				GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, 100f);
				GameObject.Find("Script_Sagasu").SendMessage("SagasuProc");
				HnListSnd = UDB.wkArea.wkAreaStr[0];
				// An empty reply still splits into one empty element, so HnListStr[0] being empty
				// marks a search that found nobody. For example, "" gives {""} and "12,7" gives
				// {"12","7"}.
				HnListStr = HnListSnd.Split(","[0]);
				HnListLen = (short)HnListStr.Length;
				UDB.wkArea.wkAreaStr[0] = string.Empty;
				if (HnListStr[0] == string.Empty) {
					ErrorSW = 2;
					EnterSW = 998;
				} else {
					ObjVisible(1);
					ItiranHyouReady();
					CtrlSW = 20;
					EnterSW = 0;
					EnterCnt = 0;
				}
			}
		}
		// Same fade timing as the help handler; when the delay ends it records where to return and
		// opens the Config scene with music kept playing.
		if (EnterSW == 14) { // ▼専用画面調整へ
			float FadeOut = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (EnterCnt + 40 >= KDB.KeyResponse) CPositionSet.ObjFadeOut(1, FadeOut);
			if (EnterCnt >= KDB.KeyResponse) {
				KDB.BGMKeizoku = 1;
				UDB.Matagi.ID = 103;
				UDB.Matagi.SceneName = "Camp";
				Application.LoadLevel("Config");
			}
		}
		// Sets return ID 52 (see Start), runs ManualSaveSort with "1,5" and loads the AutoMapping
		// scene.
		if (EnterSW == 15 && EnterCnt >= KDB.KeyResponse) { // 冒険の中断
			UDB.Matagi.ID = 52;
			UDB.Matagi.SceneName = "Camp";
			CPositionSet.ManualSaveSort("1,5");
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("AutoMapping");
		}
		// Opens the three-choice panel (CtrlSW 50): it shows the extra camera, frame and
		// Cursor340, and places the labels and the three button rectangles only now.
		if (EnterSW == 16 && EnterCnt >= KDB.KeyResponse) { // 分担変更
			GameObject.Find("CameraSub").camera.enabled = true;
			GameObject.Find("Gui00B").guiText.text = "冒険の中断";
			GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, 100f);
			GameObject.Find("Cursor340").transform.position = new Vector3(0f, 180f, -120f);
			GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, 100f);
			GameObject.Find("TyuDanWaku").transform.position = new Vector3(0f, 100f, -110f);
			GameObject.Find("TyuDanWaku").layer = 9;
			GameObject.Find("Cursor340").layer = 9;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GTydn1"), GTydn1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GTydn2"), GTydn2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GTydn3"), GTydn3);
			CPositionSet.GUIButtonPositionSetting(BTydn1, 0f);
			CPositionSet.GUIButtonPositionSetting(BTydn2, 0f);
			CPositionSet.GUIButtonPositionSetting(BTydn3, 0f);
			CtrlSW = 50;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Opens the material list (CtrlSW 60). It hides the eight menu labels by moving them to
		// offset (-99,-99), the off-screen position this class uses for hidden labels.
		if (EnterSW == 17 && EnterCnt >= KDB.KeyResponse) {
// Enter 素材一覧をレイヤー１０へ
			GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, 100f);
			GameObject.Find("Cursor170").transform.position = new Vector3(85f, 60f, 100f);
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispPosSetting");
			GameObject.Find("Gui00B").guiText.text = "素材一覧";
			GameObject.Find("Gui01B").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui02B").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui03B").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui04B").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui05B").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui06B").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui07B").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui08B").guiText.pixelOffset = new Vector2(-99, -99);
			CPositionSet.KeyImageDepth(9);
			CtrlSW = 60;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Unlike the help and Config handlers, this fade clamps the value at 0, so once EnterCnt
		// passes KeyResponse the value stays 0 instead of going negative.
		if (EnterSW == 18) { // 冒険
			float FadeOut = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (FadeOut <= 0) FadeOut = 0;
			if (EnterCnt + 40 >= KDB.KeyResponse) CPositionSet.ObjFadeOut(1, FadeOut);
			if (EnterCnt >= KDB.KeyResponse) {
				KDB.BGMKeizoku = 0;
				Application.LoadLevel("Dungeon");
			}
		}
		if (EnterSW >= 101 && EnterSW <= 106 && EnterCnt >= KDB.KeyResponse) { // ランク（前衛）
			// First pick stores the slot (EnterSW minus 100) and switches to CtrlSW 11, where only
			// the first column and return are selectable. The second pick stores the other slot
			// and hands over to the animation handler (EnterSW 301). Both picks send
			// "party,count,first,second," to RankChange.
			if (wRnkCnt == 0) {
				wRnk1st = (short)(EnterSW - 100);
				wRnkCnt = 1;
				CtrlSW = 11;
				EnterSW = 0;
				EnterCnt = 0;
				string RnkSnd = cPtID + "," + wRnkCnt + "," + wRnk1st + "," + wRnk2nd + ",";
				GameObject.Find("Script_Rank").SendMessage("RankChange", RnkSnd);
			} else if (wRnkCnt == 1) {
				wRnk2nd = (short)(EnterSW - 100);
				wRnkCnt = 2;
				string RnkSnd = cPtID + "," + wRnkCnt + "," + wRnk1st + "," + wRnk2nd + ",";
				GameObject.Find("Script_Rank").SendMessage("RankChange", RnkSnd);
				EnterSW = 301;
				EnterCnt = 0;
			}
		}
		// A middle-column pick sends the slot (EnterSW minus 106, so 107 gives 1) to RankChangeFB
		// and redraws the view without leaving CtrlSW 10.
		if (EnterSW >= 107 && EnterSW <= 112 && EnterCnt >= KDB.KeyResponse) { // ランク（後衛）
			wRnk1st = (short)(EnterSW - 106);
			string RnkSnd = cPtID + "," + wRnk1st + ",";
			GameObject.Find("Script_Rank").SendMessage("RankChangeFB", RnkSnd);
			GameObject.Find("Script_Rank").SendMessage("RankDispReady", cPtID);
			wRnk1st = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Stores the chosen slot's member ID in Matagi.ItemShort[0] with return ID 2 and opens the
		// status scene with music kept playing. 113–118 map to slots 1–6.
		if (EnterSW >= 113 && EnterSW <= 118 && EnterCnt >= KDB.KeyResponse) { // ステータス
			CPositionSet.MatagiFormat();
			UDB.Matagi.ID = 2;
			UDB.Matagi.SceneName = "Camp";
			if (EnterSW == 113) UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC01[cPtIx];
			if (EnterSW == 114) UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC02[cPtIx];
			if (EnterSW == 115) UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC03[cPtIx];
			if (EnterSW == 116) UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC04[cPtIx];
			if (EnterSW == 117) UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC05[cPtIx];
			if (EnterSW == 118) UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC06[cPtIx];
			KDB.BGMKeizoku = 1;
			Application.LoadLevel("PcStatus01");
		}
		// Reads the chosen slot's member ID into wRnk1st, which the 126–129 handler uses, then
		// opens the duty panel (CtrlSW 12) with Cursor170 on its first choice.
		if (EnterSW >= 119 && EnterSW <= 124 && EnterCnt >= KDB.KeyResponse) { // Tantou
			GameObject.Find("CameraSub").camera.enabled = true;
			if (EnterSW == 119) wRnk1st = CDB.CDB05Syozoku.PC01[cPtIx];
			if (EnterSW == 120) wRnk1st = CDB.CDB05Syozoku.PC02[cPtIx];
			if (EnterSW == 121) wRnk1st = CDB.CDB05Syozoku.PC03[cPtIx];
			if (EnterSW == 122) wRnk1st = CDB.CDB05Syozoku.PC04[cPtIx];
			if (EnterSW == 123) wRnk1st = CDB.CDB05Syozoku.PC05[cPtIx];
			if (EnterSW == 124) wRnk1st = CDB.CDB05Syozoku.PC06[cPtIx];
			ObjSetting(2);
			Vector3 MB = GameObject.Find ("Cursor090").transform.position;
			GameObject.Find("Cursor090").transform.position = new Vector3(MB.x, MB.y, 100f);
			GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 100f, -160f);
			GameObject.Find("RankTanWaku").transform.position = new Vector3(0f, 100f, -150f);
			GameObject.Find("RankTanWaku").layer = 9;
			GameObject.Find("Cursor170").layer = 9;
			CtrlSW = 12;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Leaves the rank view: it clears the Script_Rank display, puts every cursor and frame
		// back in its camp position and restores the camp labels through ObjSetting(1).
		if (EnterSW == 125 && EnterCnt >= KDB.KeyResponse) { // 終了
			GameObject.Find("Script_Rank").SendMessage("RankDispDelete", (short)2);
			GameObject.Find("Cursor080").transform.position = new Vector3(-190f, 210f, 100f);
			GameObject.Find("Cursor090").transform.position = new Vector3(-190f, 210f, 100f);
			GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, -110f);
			GameObject.Find("Cursor340").transform.position = new Vector3(-105f, 210f, 100f);
			GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, 100f);
			GameObject.Find("CampWaku").transform.position = new Vector3(0f, 110f, -10f);
			GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, -20f);
			GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, -10f);
			GameObject.Find("Gui00B").guiText.text = "キャンプ";
			ObjSetting(1);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Animation steps wait only 2 OnGUI counts, not KeyResponse. Each step sends
		// "step,first,second,y1,y2," and increments the step.
		if (EnterSW == 301 && EnterCnt >= 2) { // ランク（前衛・交代の場合はS）
			string RnkSnd = string.Empty;
			RnkSnd = RnkSnd + wRnkEffCnt + "," + wRnk1st + "," + wRnk2nd + ",";
			RnkSnd = RnkSnd + wRnkEffY1[wRnkEffCnt] + "," + wRnkEffY2[wRnkEffCnt] + ",";
			GameObject.Find("Script_Rank").SendMessage("RankChangeEffect", RnkSnd);
			wRnkEffCnt++;
			if (wRnkEffCnt == 1) {
				// The reply to step 0 must hold at least nine comma fields; each value goes into
				// both Y arrays, and the slots are then emptied.
				string[] RnkStr = UDB.wkArea.wkAreaStr[0].Split(","[0]);
				for (short i = 0; i < 9; i++) {
					wRnkEffY1[i] = short.Parse(RnkStr[i]);
					wRnkEffY2[i] = short.Parse(RnkStr[i]);
				}
				UDB.wkArea.wkAreaStr[0] = string.Empty;
				UDB.wkArea.wkAreaStr[1] = string.Empty;
			}
			// After ten steps (0–9) the swap state is cleared and the view is rebuilt in CtrlSW
			// 10.
			if (wRnkEffCnt > 9) {
				CtrlSW = 10;
				EnterSW = 0;
				wRnkEffCnt = 0;
				wRnkCnt = 0;
				wRnk1st = 0;
				wRnk2nd = 0;
				GameObject.Find("Script_Rank").SendMessage("RankDispPosSetting", "1," + cPtID);
				GameObject.Find("Script_Rank").SendMessage("RankDispReady", cPtID);
			}
			EnterCnt = 0; // ランクチェンジ時用・最初だけ時間を長く
		}
		if (EnterSW >= 126 && EnterSW <= 129 && EnterCnt >= KDB.KeyResponse) { // 短剣
			if (EnterSW == 126) {
				// A member cannot hold both duty 1 and duty 2: assigning one clears the other when
				// it holds the same member ID.
				if (CDB.CDB05Syozoku.Tanto2[cPtIx] == wRnk1st) CDB.CDB05Syozoku.Tanto2[cPtIx] = 0;
				CDB.CDB05Syozoku.Tanto1[cPtIx] = wRnk1st;
			}
			if (EnterSW == 127) {
				if (CDB.CDB05Syozoku.Tanto1[cPtIx] == wRnk1st) CDB.CDB05Syozoku.Tanto1[cPtIx] = 0;
				CDB.CDB05Syozoku.Tanto2[cPtIx] = wRnk1st;
			}
			// Choice 128 passes the party ID and 3 to CDBSort.CDB05TantoEnter; choice 129 changes
			// nothing and only closes the panel.
			if (EnterSW == 128) CDBSort.CDB05TantoEnter(cPtID, 3);
			ObjVisible(2);
			GameObject.Find("Script_Rank").SendMessage("RankDispReady", cPtID);
			CtrlSW = 10;
			EnterSW = 0;
			EnterCnt = 0;
			wRnk1st = 0;
		}
		// Row 31–36 plus HnListPos gives the entry in HnListStr. For example, with HnListPos 4,
		// choice 33 reads entry 6.
		if (EnterSW >= 31 && EnterSW <= 36 && EnterCnt >= KDB.KeyResponse) { // 仲間を探す -> ５番へ
			short HnListInd = 0;
			if (EnterSW == 31) HnListInd = short.Parse(HnListStr[HnListPos]);
			if (EnterSW == 32) HnListInd = short.Parse(HnListStr[HnListPos + 1]);
			if (EnterSW == 33) HnListInd = short.Parse(HnListStr[HnListPos + 2]);
			if (EnterSW == 34) HnListInd = short.Parse(HnListStr[HnListPos + 3]);
			if (EnterSW == 35) HnListInd = short.Parse(HnListStr[HnListPos + 4]);
			if (EnterSW == 36) HnListInd = short.Parse(HnListStr[HnListPos + 5]);
			// The member is first removed through CDB05PcDelete, then inserted into this party,
			// and the result is saved.
			CDBSort.CDB05PcDelete(HnListInd);
			PtInsertProc(HnListInd);
			cPtNin++;
			CPositionSet.ManualSaveSort("1,5");
			// cPtIx is found again after the delete and save, so the temperament update and later
			// screens use the party's current row.
			cPtIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, cPtID);
			PTSeikakUPD();
			// When the party is full, or a new search finds nobody, the list closes (EnterSW 37);
			// otherwise the list is rebuilt from the new result, keeping HnListPos.
			if (cPtNin >= 6) {
				EnterSW = 37;
			} else {
				GameObject.Find("Script_Sagasu").SendMessage("SagasuProc");
				HnListSnd = UDB.wkArea.wkAreaStr[0];
				HnListStr = HnListSnd.Split(","[0]);
				HnListLen = (short)HnListStr.Length;
				UDB.wkArea.wkAreaStr[0] = string.Empty;
				if (HnListStr[0] == string.Empty) {
					EnterSW = 37;
				} else {
					ItiranHyouReady();
					EnterSW = 0;
					EnterCnt = 0;
				}
			}
		}
		// Closes the companion list and restores the camp layout, with Cursor170 on the left
		// third-row entry at y 60, which OnGUI maps to EntSW 13.
		if (EnterSW == 37 && EnterCnt >= KDB.KeyResponse) { // 一覧 Out
			ObjSetting(1);
			GameObject.Find("Gui00B").layer = 8;
			GameObject.Find("Cursor580").layer = 0;
			GameObject.Find("Gui00B").guiText.text = "キャンプ";
			GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, -20f);
			GameObject.Find("CampWaku").transform.position = new Vector3(0f, 110f, -10f);
			GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, -10f);
			GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 60f, -110f);
			GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			CPositionSet.KeyImageDepth(0);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Once the fade ends, clears SW[3] (the party ID Start reads), saves with AutoSaveProc
		// when KDB.SaveAuto is 0 or with four ManualSaveSort groups when it is 1, and loads the
		// town scene.
		if (EnterSW == 251) { // 外へ（手動セーブ　＞　安全セーブ　＞　町）
			float FadeOut = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (FadeOut <= 0) FadeOut = 0;
			if (EnterCnt + 40 >= KDB.KeyResponse) CPositionSet.ObjFadeOut(1, FadeOut);
			if (EnterCnt >= KDB.KeyResponse) {
			CDB.CDB50ETC.SW[3] = 0;
				if (KDB.SaveAuto == 0) CPositionSet.AutoSaveProc(); // 安全セーブ
				if (KDB.SaveAuto == 1) CPositionSet.ManualSaveSort("1,2,3,4"); // 手動セーブ１〜４
				if (KDB.SaveAuto == 1) CPositionSet.ManualSaveSort("5,6,7,8"); // 手動セーブ５〜８
				if (KDB.SaveAuto == 1) CPositionSet.ManualSaveSort("10,11"); // 手動セーブ１０・１１
				if (KDB.SaveAuto == 1) CPositionSet.ManualSaveSort("12,20"); // 手動セーブ１２、２０
				KDB.BGMKeizoku = 0;
				Application.LoadLevel("Town01");
			}
		}
		if (EnterSW >= 252 && EnterSW <= 253 && EnterCnt >= KDB.KeyResponse) {
			// Choice 252 saves and raises ErrorSW 1 through EnterSW 998; choice 253 only closes.
			// Both then restore the camp layout and hide the panel.
			if (EnterSW == 252) { // はい
				GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, 100f);
				ErrorSW = 1;
				EnterSW = 998;
				CPositionSet.AutoSaveProc();
			}
			ObjSetting(1);
			GameObject.Find("CameraSub").camera.enabled = false;
			GameObject.Find("Gui00B").guiText.text = "キャンプ";
			GameObject.Find("Cursor340").transform.position = new Vector3(0f, 180f, 100f);
			GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, -20f);
			GameObject.Find("TyuDanWaku").transform.position = new Vector3(0f, 100f, 100f);
			GameObject.Find("GTydn1").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GTydn2").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GTydn3").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("TyuDanWaku").layer = 0;
			GameObject.Find("Cursor340").layer = 0;
			// During the save message, Cursor170 is pushed to z 100 at x 85, y 140; the 999
			// handler puts it back at z -110 when the message is dismissed.
			if (EnterSW != 998) EnterSW = 0;
			if (EnterSW != 998) GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, -110f);
			if (EnterSW == 998) GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, 100f);
			CtrlSW = 0;
			EnterCnt = 0;
		}
		// Shows the detail text for category 1–8 (EnterSW minus 130) and switches to CtrlSW 61,
		// where any input returns to the list.
		if (EnterSW >= 131 && EnterSW <= 138 && EnterCnt >= KDB.KeyResponse) { // 素材一覧
			short ShReqNo = (short)(EnterSW - 130);
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispEraser");
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispPosSetTextOnly", ShReqNo);
			CtrlSW = 61;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Choice 139 closes the material list and restores the camp layout with Cursor170 on its
		// entry at x 85, y 60.
		if (EnterSW == 139 && EnterCnt >= KDB.KeyResponse) { // out
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispEraser");
			GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, -20f);
			GameObject.Find("Cursor170").transform.position = new Vector3(85f, 60f, -110f);
			ObjSetting(1);
			CPositionSet.KeyImageDepth(0);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		if (EnterSW == 140 && EnterCnt >= KDB.KeyResponse) { // 戻り
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispEraserTextOnly");
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispPosSetting");
			CtrlSW = 60;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Closes the search result message opened by EnterSW 12 by disabling ErrCamera and moving
		// the box and text out of view.
		if (EnterSW == 151 && EnterCnt >= KDB.KeyResponse) { // エラー
			GameObject.Find("ErrCamera").camera.enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 2000f, 110f);
			GameObject.Find("ErrText").guiText.pixelOffset = new Vector2(-99f, -99f);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
// エラー
		if (EnterSW == 998) {
			// Runs without waiting on EnterCnt. It builds the text for ErrorSW, shows the message
			// box and clears EnterSW, so that OnGUI draws the full-screen dismiss button from then
			// on.
			string ErrSrv = string.Empty;
			GameObject.Find("ErrCamera").camera.enabled = true;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 90f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 5f, 110f);
			if (ErrorSW == 1) {
				ErrSrv = "＊ゲームデータを手動セーブしました＊";
				// In free mode, once the save count in CDB.CDB51ETC.SW[5] reaches KDB.FreeSaveMax,
				// the notice gets two more lines.
				if (UDB.FreeMode == true && CDB.CDB51ETC.SW[5] >= KDB.FreeSaveMax) {
					ErrSrv = ErrSrv + '\n';
					ErrSrv = ErrSrv + "・Free版のSave回数上限を超えています" + '\n';
					ErrSrv = ErrSrv + "・AutoSaveも行われません";
				}
			}
			if (ErrorSW == 2) ErrSrv = "＊この付近に仲間はいないようです＊";
			if (ErrorSW == 3) ErrSrv = "＊パーティは６人までです＊";
			GameObject.Find("ErrText").guiText.text = ErrSrv;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Dismissal (EntSW 999): hides the message box, puts Cursor170 back on the entry that led
		// to the message, returns to the camp menu and clears ErrorSW.
		if (EnterSW == 999 && EnterCnt >= KDB.KeyResponse) {
			GameObject.Find("ErrCamera").camera.enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 2000f, 110f);
			GameObject.Find("ErrText").guiText.pixelOffset = new Vector2(-99f, -99f);
			if (ErrorSW == 1) {
				GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, -110f);
				CtrlSW = 0;
			}
			if (ErrorSW == 2) {
				GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 60f, -110f);
				CtrlSW = 0;
			}
			if (ErrorSW == 3) {
				GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 60f, -110f);
				CtrlSW = 0;
			}
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 0;
		}
	} // Update

	/// <summary>
	/// Puts InsPcID into the first empty slot from 2 to 6 and gives it the same value of the
	/// matching FB array as the slot before it. Then it marks the member as belonging to this
	/// party. For example, with slots 1–2 filled and 3 empty, PC03 gets the ID and PC03FB copies
	/// PC02FB. Slot 1 is not checked; the caller runs this only while cPtNin is below 6.
	/// </summary>
	void PtInsertProc(short InsPcID) { // メンバー変更・パーティの合間に仲間を挿入
		short MBID = 0;
		short InsOldFBPosi = 0;
		short InsIx = (short)Array.IndexOf(CDB.CDB01PC.ID, InsPcID);
		// The MBID == 0 test in each condition stops at the first empty slot found.
		if (MBID == 0 && CDB.CDB05Syozoku.PC02[cPtIx] == 0) {
			MBID = 2;
			InsOldFBPosi = CDB.CDB05Syozoku.PC01FB[cPtIx];
		}
		if (MBID == 0 && CDB.CDB05Syozoku.PC03[cPtIx] == 0) {
			MBID = 3;
			InsOldFBPosi = CDB.CDB05Syozoku.PC02FB[cPtIx];
		}
		if (MBID == 0 && CDB.CDB05Syozoku.PC04[cPtIx] == 0) {
			MBID = 4;
			InsOldFBPosi = CDB.CDB05Syozoku.PC03FB[cPtIx];
		}
		if (MBID == 0 && CDB.CDB05Syozoku.PC05[cPtIx] == 0) {
			MBID = 5;
			InsOldFBPosi = CDB.CDB05Syozoku.PC04FB[cPtIx];
		}
		if (MBID == 0 && CDB.CDB05Syozoku.PC06[cPtIx] == 0) {
			MBID = 6;
			InsOldFBPosi = CDB.CDB05Syozoku.PC05FB[cPtIx];
		}
		if (MBID == 2) {
			CDB.CDB05Syozoku.PC02[cPtIx] = InsPcID;
			CDB.CDB05Syozoku.PC02FB[cPtIx] = InsOldFBPosi;
		}
		if (MBID == 3) {
			CDB.CDB05Syozoku.PC03[cPtIx] = InsPcID;
			CDB.CDB05Syozoku.PC03FB[cPtIx] = InsOldFBPosi;
		}
		if (MBID == 4) {
			CDB.CDB05Syozoku.PC04[cPtIx] = InsPcID;
			CDB.CDB05Syozoku.PC04FB[cPtIx] = InsOldFBPosi;
		}
		if (MBID == 5) {
			CDB.CDB05Syozoku.PC05[cPtIx] = InsPcID;
			CDB.CDB05Syozoku.PC05FB[cPtIx] = InsOldFBPosi;
		}
		if (MBID == 6) {
			CDB.CDB05Syozoku.PC06[cPtIx] = InsPcID;
			CDB.CDB05Syozoku.PC06FB[cPtIx] = InsOldFBPosi;
		}
		CDB.CDB01PC.SzkSW[InsIx] = cPtID;
	}
	/// <summary>
	/// Switches the screen to the companion list: it raises the list objects to layer 10, draws
	/// HnListSnd from row HnListPos through Script_Itiran, hides the camp frames and puts Cursor580
	/// on the first row at y 232.
	/// </summary>
	void ItiranHyouReady() {
		CPositionSet.KeyImageDepth(10);
		GameObject.Find("TitleWk140").layer = 10;
		GameObject.Find("Cursor580").layer = 10;
		GameObject.Find("Gui00B").layer = 10;
		GameObject.Find("Gui00B").guiText.text = "仲間を探す";
		GameObject.Find("IReta").guiText.text = "ひとつ戻る";
		GameObject.Find("IRe1a").guiText.text = string.Empty;
		GameObject.Find("IRe2a").guiText.text = string.Empty;
		GameObject.Find("IRe3a").guiText.text = string.Empty;
		// ItiranCreate receives "1," then the top index, then the whole ID list, for example
		// "1,0,12,7,30".
		string HyoSnd = "1," + HnListPos + "," + HnListSnd;
		GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)1);
		GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", HyoSnd);
		GameObject.Find("TitleWk140").transform.position = new Vector3(0f, 295f, -110f);
		GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, 100f);
		GameObject.Find("CampWaku").transform.position = new Vector3(0f, 110f, 100f);
		GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, 100f);
		GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, 100f);
		GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 232f, -110f);
		GameObject.Find("CameraSub").camera.enabled = true;
		GameObject.Find("CameraSub1").camera.enabled = true;
	}
	/// <summary>
	/// Option 1 lays out the camp screen: the status tap area, party name lines, menu labels and
	/// those condition labels that JyoTaiAddSW reports for this party. Option 2 lays out the duty
	/// panel's labels and button rectangles.
	/// </summary>
	void ObjSetting(short OptSW) {
		if (OptSW == 1) {
			CPositionSet.GUIButtonPositionSetting(EzySta, 0f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"), GNmLbl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"), GNm1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"), GNm2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"), GNm3Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"), GNm4Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"), GNm5Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"), GNm6Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00B"), Top00T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01B"), Top01T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02B"), Top02T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03B"), Top03T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui04B"), Top04T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05B"), Top05T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06B"), Top06T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui07B"), Top07T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui08B"), Top08T);
			// JyoTaiAddSW scans the party again for each of the fifteen conditions, so a label
			// appears only if some member has a positive value for it.
			if (JyoTaiAddSW(1) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy01"), GpJt01);
			if (JyoTaiAddSW(2) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy02"), GpJt02);
			if (JyoTaiAddSW(3) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy03"), GpJt03);
			if (JyoTaiAddSW(4) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy04"), GpJt04);
			if (JyoTaiAddSW(5) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy05"), GpJt05);
			if (JyoTaiAddSW(6) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy06"), GpJt06);
			if (JyoTaiAddSW(7) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy07"), GpJt07);
			if (JyoTaiAddSW(8) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy08"), GpJt08);
			if (JyoTaiAddSW(9) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy09"), GpJt09);
			if (JyoTaiAddSW(10) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy10"), GpJt10);
			if (JyoTaiAddSW(11) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy11"), GpJt11);
			if (JyoTaiAddSW(12) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy12"), GpJt12);
			if (JyoTaiAddSW(13) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy13"), GpJt13);
			if (JyoTaiAddSW(14) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy14"), GpJt14);
			if (JyoTaiAddSW(15) == 1) CPositionSet.GUItextPositionSetTantai(GameObject.Find ("GuiJy15"), GpJt15);
		}
		if (OptSW == 2) {
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan1"), GpTnt1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan2"), GpTnt2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan3"), GpTnt3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan4"), GpTnt4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan5"), GpTnt5);
			CPositionSet.GUIButtonPositionSetting(BpTnt1, 0f);
			CPositionSet.GUIButtonPositionSetting(BpTnt2, 0f);
			CPositionSet.GUIButtonPositionSetting(BpTnt3, 0f);
			CPositionSet.GUIButtonPositionSetting(BpTnt4, 0f);
		}
	}
	/// <summary>
	/// Reverses the layouts of ObjSetting: option 1 hides the camp labels before the rank view or
	/// list opens, and option 2 closes the duty panel and returns Cursor090 to z -110.
	/// </summary>
	void ObjVisible(short OptSW) { // カメラ for ランク変更終了後・一覧終了後
		if (OptSW == 1) { // ランク
			// Hiding moves a label's pixelOffset to (-99,-99); ObjSetting restores it through
			// GUItextPositionSetTantai.
			GameObject.Find("PNmLbl").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn1").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn2").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn3").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn4").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn5").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn6").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui01B").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui02B").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui03B").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui04B").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui05B").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui06B").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui07B").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui08B").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy01").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy02").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy03").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy04").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy05").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy06").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy07").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy08").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy09").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy10").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy11").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy12").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy13").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy14").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiJy15").guiText.pixelOffset = new Vector2(-99f, -99f);
		}
		if (OptSW == 2) { // 分担
			Vector3 CsrS = GameObject.Find("Cursor090").transform.position;
			GameObject.Find("GuiTan1").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiTan2").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiTan3").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiTan4").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuiTan5").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Cursor090").transform.position = new Vector3(CsrS.x, CsrS.y, -110f);
			GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 100f, 100f);
			GameObject.Find("RankTanWaku").transform.position = new Vector3(0f, 100f, 100f);
			GameObject.Find("RankTanWaku").layer = 0;
			GameObject.Find("Cursor170").layer = 0;
		}
	}
	/// <summary>
	/// Reads the layout that RankButtonPos wrote. wkAreaStr[0] needs at least 100 numeric fields,
	/// four per rectangle, for 24 rank cells and the return button. wkAreaStr[1] needs at least 40,
	/// of which fields 24–39 give the four duty rectangles. A missing or non-numeric field makes
	/// float.Parse or the index throw.
	/// </summary>
	void ButtonSetRank() {
		string[] RankB = UDB.wkArea.wkAreaStr[0].Split(","[0]);
		string[] TantoB = UDB.wkArea.wkAreaStr[1].Split(","[0]);
		// Field order is grouped by row: for each slot its L, M, N and T rectangles follow one
		// another, so slot 2's L starts at field 16.
		BRnk1L[0] = float.Parse(RankB[0]);
		BRnk1L[1] = float.Parse(RankB[1]);
		BRnk1L[2] = float.Parse(RankB[2]);
		BRnk1L[3] = float.Parse(RankB[3]);
		BRnk1M[0] = float.Parse(RankB[4]);
		BRnk1M[1] = float.Parse(RankB[5]);
		BRnk1M[2] = float.Parse(RankB[6]);
		BRnk1M[3] = float.Parse(RankB[7]);
		BRnk1N[0] = float.Parse(RankB[8]);
		BRnk1N[1] = float.Parse(RankB[9]);
		BRnk1N[2] = float.Parse(RankB[10]);
		BRnk1N[3] = float.Parse(RankB[11]);
		BRnk1T[0] = float.Parse(RankB[12]);
		BRnk1T[1] = float.Parse(RankB[13]);
		BRnk1T[2] = float.Parse(RankB[14]);
		BRnk1T[3] = float.Parse(RankB[15]);
		BRnk2L[0] = float.Parse(RankB[16]);
		BRnk2L[1] = float.Parse(RankB[17]);
		BRnk2L[2] = float.Parse(RankB[18]);
		BRnk2L[3] = float.Parse(RankB[19]);
		BRnk2M[0] = float.Parse(RankB[20]);
		BRnk2M[1] = float.Parse(RankB[21]);
		BRnk2M[2] = float.Parse(RankB[22]);
		BRnk2M[3] = float.Parse(RankB[23]);
		BRnk2N[0] = float.Parse(RankB[24]);
		BRnk2N[1] = float.Parse(RankB[25]);
		BRnk2N[2] = float.Parse(RankB[26]);
		BRnk2N[3] = float.Parse(RankB[27]);
		BRnk2T[0] = float.Parse(RankB[28]);
		BRnk2T[1] = float.Parse(RankB[29]);
		BRnk2T[2] = float.Parse(RankB[30]);
		BRnk2T[3] = float.Parse(RankB[31]);
		BRnk3L[0] = float.Parse(RankB[32]);
		BRnk3L[1] = float.Parse(RankB[33]);
		BRnk3L[2] = float.Parse(RankB[34]);
		BRnk3L[3] = float.Parse(RankB[35]);
		BRnk3M[0] = float.Parse(RankB[36]);
		BRnk3M[1] = float.Parse(RankB[37]);
		BRnk3M[2] = float.Parse(RankB[38]);
		BRnk3M[3] = float.Parse(RankB[39]);
		BRnk3N[0] = float.Parse(RankB[40]);
		BRnk3N[1] = float.Parse(RankB[41]);
		BRnk3N[2] = float.Parse(RankB[42]);
		BRnk3N[3] = float.Parse(RankB[43]);
		BRnk3T[0] = float.Parse(RankB[44]);
		BRnk3T[1] = float.Parse(RankB[45]);
		BRnk3T[2] = float.Parse(RankB[46]);
		BRnk3T[3] = float.Parse(RankB[47]);
		BRnk4L[0] = float.Parse(RankB[48]);
		BRnk4L[1] = float.Parse(RankB[49]);
		BRnk4L[2] = float.Parse(RankB[50]);
		BRnk4L[3] = float.Parse(RankB[51]);
		BRnk4M[0] = float.Parse(RankB[52]);
		BRnk4M[1] = float.Parse(RankB[53]);
		BRnk4M[2] = float.Parse(RankB[54]);
		BRnk4M[3] = float.Parse(RankB[55]);
		BRnk4N[0] = float.Parse(RankB[56]);
		BRnk4N[1] = float.Parse(RankB[57]);
		BRnk4N[2] = float.Parse(RankB[58]);
		BRnk4N[3] = float.Parse(RankB[59]);
		BRnk4T[0] = float.Parse(RankB[60]);
		BRnk4T[1] = float.Parse(RankB[61]);
		BRnk4T[2] = float.Parse(RankB[62]);
		BRnk4T[3] = float.Parse(RankB[63]);
		BRnk5L[0] = float.Parse(RankB[64]);
		BRnk5L[1] = float.Parse(RankB[65]);
		BRnk5L[2] = float.Parse(RankB[66]);
		BRnk5L[3] = float.Parse(RankB[67]);
		BRnk5M[0] = float.Parse(RankB[68]);
		BRnk5M[1] = float.Parse(RankB[69]);
		BRnk5M[2] = float.Parse(RankB[70]);
		BRnk5M[3] = float.Parse(RankB[71]);
		BRnk5N[0] = float.Parse(RankB[72]);
		BRnk5N[1] = float.Parse(RankB[73]);
		BRnk5N[2] = float.Parse(RankB[74]);
		BRnk5N[3] = float.Parse(RankB[75]);
		BRnk5T[0] = float.Parse(RankB[76]);
		BRnk5T[1] = float.Parse(RankB[77]);
		BRnk5T[2] = float.Parse(RankB[78]);
		BRnk5T[3] = float.Parse(RankB[79]);
		BRnk6L[0] = float.Parse(RankB[80]);
		BRnk6L[1] = float.Parse(RankB[81]);
		BRnk6L[2] = float.Parse(RankB[82]);
		BRnk6L[3] = float.Parse(RankB[83]);
		BRnk6M[0] = float.Parse(RankB[84]);
		BRnk6M[1] = float.Parse(RankB[85]);
		BRnk6M[2] = float.Parse(RankB[86]);
		BRnk6M[3] = float.Parse(RankB[87]);
		BRnk6N[0] = float.Parse(RankB[88]);
		BRnk6N[1] = float.Parse(RankB[89]);
		BRnk6N[2] = float.Parse(RankB[90]);
		BRnk6N[3] = float.Parse(RankB[91]);
		BRnk6T[0] = float.Parse(RankB[92]);
		BRnk6T[1] = float.Parse(RankB[93]);
		BRnk6T[2] = float.Parse(RankB[94]);
		BRnk6T[3] = float.Parse(RankB[95]);
		BRnRet[0] = float.Parse(RankB[96]);
		BRnRet[1] = float.Parse(RankB[97]);
		BRnRet[2] = float.Parse(RankB[98]);
		BRnRet[3] = float.Parse(RankB[99]);
		BpTnt1[0] = float.Parse(TantoB[24]);
		BpTnt1[1] = float.Parse(TantoB[25]);
		BpTnt1[2] = float.Parse(TantoB[26]);
		BpTnt1[3] = float.Parse(TantoB[27]);
		BpTnt2[0] = float.Parse(TantoB[28]);
		BpTnt2[1] = float.Parse(TantoB[29]);
		BpTnt2[2] = float.Parse(TantoB[30]);
		BpTnt2[3] = float.Parse(TantoB[31]);
		BpTnt3[0] = float.Parse(TantoB[32]);
		BpTnt3[1] = float.Parse(TantoB[33]);
		BpTnt3[2] = float.Parse(TantoB[34]);
		BpTnt3[3] = float.Parse(TantoB[35]);
		BpTnt4[0] = float.Parse(TantoB[36]);
		BpTnt4[1] = float.Parse(TantoB[37]);
		BpTnt4[2] = float.Parse(TantoB[38]);
		BpTnt4[3] = float.Parse(TantoB[39]);
		// GUIButtonPositionSetting fills indices 4–7 of each array, which OnGUI reads. Without
		// these calls the rank buttons would have zero size.
		CPositionSet.GUIButtonPositionSetting(BRnk1L, 0f); // Rank左・１段目
		CPositionSet.GUIButtonPositionSetting(BRnk2L, 0f); // Rank左・２段目
		CPositionSet.GUIButtonPositionSetting(BRnk1M, 0f); // Rank中・１段目
		CPositionSet.GUIButtonPositionSetting(BRnk2M, 0f); // Rank中・２段目
		CPositionSet.GUIButtonPositionSetting(BRnk1N, 0f); // Rank右・１段目
		CPositionSet.GUIButtonPositionSetting(BRnk2N, 0f); // Rank右・２段目
		CPositionSet.GUIButtonPositionSetting(BRnk1T, 0f); // Rank戦歴・１段目
		CPositionSet.GUIButtonPositionSetting(BRnk2T, 0f); // Rank戦歴・２段目
		CPositionSet.GUIButtonPositionSetting(BRnk3L, 0f); // Rank左・３段目
		CPositionSet.GUIButtonPositionSetting(BRnk4L, 0f); // Rank左・４段目
		CPositionSet.GUIButtonPositionSetting(BRnk3M, 0f); // Rank中・３段目
		CPositionSet.GUIButtonPositionSetting(BRnk4M, 0f); // Rank中・４段目
		CPositionSet.GUIButtonPositionSetting(BRnk3N, 0f); // Rank右・３段目
		CPositionSet.GUIButtonPositionSetting(BRnk4N, 0f); // Rank右・４段目
		CPositionSet.GUIButtonPositionSetting(BRnk3T, 0f); // Rank戦歴・３段目
		CPositionSet.GUIButtonPositionSetting(BRnk4T, 0f); // Rank戦歴・４段目
		CPositionSet.GUIButtonPositionSetting(BRnk5L, 0f); // Rank左・５段目
		CPositionSet.GUIButtonPositionSetting(BRnk6L, 0f); // Rank左・６段目
		CPositionSet.GUIButtonPositionSetting(BRnk5M, 0f); // Rank中・５段目
		CPositionSet.GUIButtonPositionSetting(BRnk6M, 0f); // Rank中・６段目
		CPositionSet.GUIButtonPositionSetting(BRnk5N, 0f); // Rank右・５段目
		CPositionSet.GUIButtonPositionSetting(BRnk6N, 0f); // Rank右・６段目
		CPositionSet.GUIButtonPositionSetting(BRnk5T, 0f); // Rank戦歴・５段目
		CPositionSet.GUIButtonPositionSetting(BRnk6T, 0f); // Rank戦歴・６段目
		CPositionSet.GUIButtonPositionSetting(BRnRet, 0f); // 分担一括終了ボタン
		CPositionSet.GUIButtonPositionSetting(BpTnt1, 0f); // 分担１
		CPositionSet.GUIButtonPositionSetting(BpTnt2, 0f); // 分担２
		CPositionSet.GUIButtonPositionSetting(BpTnt3, 0f); // 分担３
		CPositionSet.GUIButtonPositionSetting(BpTnt4, 0f); // 分担４
		// Both work slots are emptied so the next SendMessage in Start starts from an empty
		// string.
		UDB.wkArea.wkAreaStr[0] = string.Empty;
		UDB.wkArea.wkAreaStr[1] = string.Empty;
	}
	/// <summary>
	/// Reads 28 fields written by ItiranButtonPos: six row rectangles and the return rectangle,
	/// four numbers each. It then empties four work slots.
	/// </summary>
	void ButtonSetItiran() {
		string[] ItiranB = UDB.wkArea.wkAreaStr[0].Split(","[0]);
		BLst01[0] = float.Parse(ItiranB[0]);
		BLst01[1] = float.Parse(ItiranB[1]);
		BLst01[2] = float.Parse(ItiranB[2]);
		BLst01[3] = float.Parse(ItiranB[3]);
		BLst02[0] = float.Parse(ItiranB[4]);
		BLst02[1] = float.Parse(ItiranB[5]);
		BLst02[2] = float.Parse(ItiranB[6]);
		BLst02[3] = float.Parse(ItiranB[7]);
		BLst03[0] = float.Parse(ItiranB[8]);
		BLst03[1] = float.Parse(ItiranB[9]);
		BLst03[2] = float.Parse(ItiranB[10]);
		BLst03[3] = float.Parse(ItiranB[11]);
		BLst04[0] = float.Parse(ItiranB[12]);
		BLst04[1] = float.Parse(ItiranB[13]);
		BLst04[2] = float.Parse(ItiranB[14]);
		BLst04[3] = float.Parse(ItiranB[15]);
		BLst05[0] = float.Parse(ItiranB[16]);
		BLst05[1] = float.Parse(ItiranB[17]);
		BLst05[2] = float.Parse(ItiranB[18]);
		BLst05[3] = float.Parse(ItiranB[19]);
		BLst06[0] = float.Parse(ItiranB[20]);
		BLst06[1] = float.Parse(ItiranB[21]);
		BLst06[2] = float.Parse(ItiranB[22]);
		BLst06[3] = float.Parse(ItiranB[23]);
		BLstRt[0] = float.Parse(ItiranB[24]);
		BLstRt[1] = float.Parse(ItiranB[25]);
		BLstRt[2] = float.Parse(ItiranB[26]);
		BLstRt[3] = float.Parse(ItiranB[27]);
		CPositionSet.GUIButtonPositionSetting(BLst01, 0f); // List01
		CPositionSet.GUIButtonPositionSetting(BLst02, 0f); // List02
		CPositionSet.GUIButtonPositionSetting(BLst03, 0f); // List03
		CPositionSet.GUIButtonPositionSetting(BLst04, 0f); // List04
		CPositionSet.GUIButtonPositionSetting(BLst05, 0f); // List05
		CPositionSet.GUIButtonPositionSetting(BLst06, 0f); // List06
		CPositionSet.GUIButtonPositionSetting(BLstRt, 0f); // 一覧リターン
		UDB.wkArea.wkAreaStr[0] = string.Empty;
		UDB.wkArea.wkAreaStr[1] = string.Empty;
		UDB.wkArea.wkAreaStr[2] = string.Empty;
		UDB.wkArea.wkAreaStr[3] = string.Empty;
	}
	/// <summary>
	/// Reads 36 fields written by SozaiHyoButtonPos, four per button for the nine material list
	/// buttons.
	/// </summary>
	void ButtonSetSozai() {
		string[] ButSoz = UDB.wkArea.wkAreaStr[0].Split(","[0]);
		Bsz01B[0] = float.Parse(ButSoz[0]);
		Bsz01B[1] = float.Parse(ButSoz[1]);
		Bsz01B[2] = float.Parse(ButSoz[2]);
		Bsz01B[3] = float.Parse(ButSoz[3]);
		Bsz02B[0] = float.Parse(ButSoz[4]);
		Bsz02B[1] = float.Parse(ButSoz[5]);
		Bsz02B[2] = float.Parse(ButSoz[6]);
		Bsz02B[3] = float.Parse(ButSoz[7]);
		Bsz03B[0] = float.Parse(ButSoz[8]);
		Bsz03B[1] = float.Parse(ButSoz[9]);
		Bsz03B[2] = float.Parse(ButSoz[10]);
		Bsz03B[3] = float.Parse(ButSoz[11]);
		Bsz04B[0] = float.Parse(ButSoz[12]);
		Bsz04B[1] = float.Parse(ButSoz[13]);
		Bsz04B[2] = float.Parse(ButSoz[14]);
		Bsz04B[3] = float.Parse(ButSoz[15]);
		Bsz05B[0] = float.Parse(ButSoz[16]);
		Bsz05B[1] = float.Parse(ButSoz[17]);
		Bsz05B[2] = float.Parse(ButSoz[18]);
		Bsz05B[3] = float.Parse(ButSoz[19]);
		Bsz06B[0] = float.Parse(ButSoz[20]);
		Bsz06B[1] = float.Parse(ButSoz[21]);
		Bsz06B[2] = float.Parse(ButSoz[22]);
		Bsz06B[3] = float.Parse(ButSoz[23]);
		Bsz07B[0] = float.Parse(ButSoz[24]);
		Bsz07B[1] = float.Parse(ButSoz[25]);
		Bsz07B[2] = float.Parse(ButSoz[26]);
		Bsz07B[3] = float.Parse(ButSoz[27]);
		Bsz08B[0] = float.Parse(ButSoz[28]);
		Bsz08B[1] = float.Parse(ButSoz[29]);
		Bsz08B[2] = float.Parse(ButSoz[30]);
		Bsz08B[3] = float.Parse(ButSoz[31]);
		Bsz09B[0] = float.Parse(ButSoz[32]);
		Bsz09B[1] = float.Parse(ButSoz[33]);
		Bsz09B[2] = float.Parse(ButSoz[34]);
		Bsz09B[3] = float.Parse(ButSoz[35]);
		CPositionSet.GUIButtonPositionSetting(Bsz01B, 0f); // 全部
		CPositionSet.GUIButtonPositionSetting(Bsz02B, 0f); // 木材
		CPositionSet.GUIButtonPositionSetting(Bsz03B, 0f); // 石材
		CPositionSet.GUIButtonPositionSetting(Bsz04B, 0f); // 鋼材
		CPositionSet.GUIButtonPositionSetting(Bsz05B, 0f); // 魔材
		CPositionSet.GUIButtonPositionSetting(Bsz06B, 0f); // 貴材
		CPositionSet.GUIButtonPositionSetting(Bsz07B, 0f); // 単位
		CPositionSet.GUIButtonPositionSetting(Bsz08B, 0f); // 戻り
		CPositionSet.GUIButtonPositionSetting(Bsz09B, 0f); // 素材一覧ボタン位置
		UDB.wkArea.wkAreaStr[0] = string.Empty;
		UDB.wkArea.wkAreaStr[1] = string.Empty;
	}
	/// <summary>
	/// Runs just before leaving for the dungeon or town: retags CampWaku and hides the eight menu
	/// labels while the fade plays.
	/// </summary>
	void SceneChangeProc() {
		GameObject.Find("CampWaku").tag = "Ezy Status Line";
		GameObject.Find("Gui01B").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Gui02B").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Gui03B").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Gui04B").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Gui05B").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Gui06B").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Gui07B").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Gui08B").guiText.pixelOffset = new Vector2(-99, -99);
	}
	/// <summary>
	/// Returns 1 when any party member has a positive value in condition array JadNN for ChkSW
	/// 1–15, else 0. It takes the largest value across members and tests it. For example, members
	/// with Jad03 values 0 and 2 give 2, so the result is 1.
	/// </summary>
	short JyoTaiAddSW(short ChkSW) {
		short[] PTAy = {-1, -1, -1, -1, -1, -1};
		short[] Idx = {-1, -1, -1, -1, -1, -1};
		short Epri = 0;
		short PCJad = 0;
		for (short i = 0; i < 6; i++) {
			if (i == 0) PTAy[i] = CDB.CDB05Syozoku.PC01[cPtIx];
			if (i == 1) PTAy[i] = CDB.CDB05Syozoku.PC02[cPtIx];
			if (i == 2) PTAy[i] = CDB.CDB05Syozoku.PC03[cPtIx];
			if (i == 3) PTAy[i] = CDB.CDB05Syozoku.PC04[cPtIx];
			if (i == 4) PTAy[i] = CDB.CDB05Syozoku.PC05[cPtIx];
			if (i == 5) PTAy[i] = CDB.CDB05Syozoku.PC06[cPtIx];
			Idx[i] = (short)Array.IndexOf(CDB.CDB01PC.ID, PTAy[i]);
			// The scan stops at the first empty slot or the first ID missing from CDB.CDB01PC, so
			// members in later slots are not checked.
			if (Idx[i] == -1 || PTAy[i] <= 0) break;
			if (ChkSW == 1) PCJad = CDB.CDB01PC.Jad01[Idx[i]];
			if (ChkSW == 2) PCJad = CDB.CDB01PC.Jad02[Idx[i]];
			if (ChkSW == 3) PCJad = CDB.CDB01PC.Jad03[Idx[i]];
			if (ChkSW == 4) PCJad = CDB.CDB01PC.Jad04[Idx[i]];
			if (ChkSW == 5) PCJad = CDB.CDB01PC.Jad05[Idx[i]];
			if (ChkSW == 6) PCJad = CDB.CDB01PC.Jad06[Idx[i]];
			if (ChkSW == 7) PCJad = CDB.CDB01PC.Jad07[Idx[i]];
			if (ChkSW == 8) PCJad = CDB.CDB01PC.Jad08[Idx[i]];
			if (ChkSW == 9) PCJad = CDB.CDB01PC.Jad09[Idx[i]];
			if (ChkSW == 10) PCJad = CDB.CDB01PC.Jad10[Idx[i]];
			if (ChkSW == 11) PCJad = CDB.CDB01PC.Jad11[Idx[i]];
			if (ChkSW == 12) PCJad = CDB.CDB01PC.Jad12[Idx[i]];
			if (ChkSW == 13) PCJad = CDB.CDB01PC.Jad13[Idx[i]];
			if (ChkSW == 14) PCJad = CDB.CDB01PC.Jad14[Idx[i]];
			if (ChkSW == 15) PCJad = CDB.CDB01PC.Jad15[Idx[i]];
			if (Epri < PCJad) Epri = PCJad;
		}
		if (Epri > 0) return 1;
		return 0;
	}
	/// <summary>
	/// Counts members whose Seikak is 1, 2 or 3 into x[0], x[1] and x[2], then sets the party
	/// value. Some 1 and no 3 gives 1; neither 1 nor 3 gives 2; some 3 and no 1 gives 3; both 1 and
	/// 3 keep the default 4. For example, values {1,2,2} give x = {1,2,0}, so 1.
	/// </summary>
	void PTSeikakUPD() { // プロット：（０−秩序）＜１・普通＜２・混沌（３−善良・４−善悪・５−悪心）
		short[] x = new short[3];
		for (short i = 0; i < 6; i++) {
			short Po = CDB.CDB05Syozoku.PC01[cPtIx];
			if (i == 1) Po = CDB.CDB05Syozoku.PC02[cPtIx];
			if (i == 2) Po = CDB.CDB05Syozoku.PC03[cPtIx];
			if (i == 3) Po = CDB.CDB05Syozoku.PC04[cPtIx];
			if (i == 4) Po = CDB.CDB05Syozoku.PC05[cPtIx];
			if (i == 5) Po = CDB.CDB05Syozoku.PC06[cPtIx];
			// Unlike JyoTaiAddSW, empty slots are skipped, not treated as the end of the party.
			if (Po > 0) {
				short PI = (short)Array.IndexOf(CDB.CDB01PC.ID, Po);
				short EI = (short)(CDB.CDB01PC.Seikak[PI] - 1);
				x[EI]++;
			}
		}
		CDB.CDB05Syozoku.PTSeikak[cPtIx] = 4;
		if (x[0] >= 1 && x[2] == 0) CDB.CDB05Syozoku.PTSeikak[cPtIx] = 1;
		if (x[0] == 0 && x[2] == 0) CDB.CDB05Syozoku.PTSeikak[cPtIx] = 2;
		if (x[0] == 0 && x[2] >= 1) CDB.CDB05Syozoku.PTSeikak[cPtIx] = 3;
	}
	/// <summary>
	/// Watches the P control rectangle (Pkey 4–7 as x, y, width, height). A press sets a deadline
	/// one second ahead. Release before the deadline returns 8, which OnGUI turns into a
	/// control-position change. Holding past it opens UDB.WebAccess.TweetURL and returns 0.
	/// </summary>
	short KeySetProc() { // Pキー：短押しで位置変更・長押しで投稿画面
		short KeyRet = 0;
		if (mouseSW == false && Input.touchCount > 0) {
			Vector2 TcXY = Input.GetTouch(0).position;
			// Touch and mouse positions start at the bottom of the screen while GUI rectangles
			// start at the top, so y is flipped before the hit test.
			TcXY.y = Screen.height - TcXY.y;
			if (KDB.KDB02CtrlBtn.Pkey[4] <= TcXY.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= TcXY.x) {
				if (KDB.KDB02CtrlBtn.Pkey[5] <= TcXY.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= TcXY.y) {
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Began) TwTime = Time.time + 1f;
					}
					if (TwTime > 0f) {
						if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
							// A release at or before the deadline counts as a short press; after
							// it, the long-press branch below has already opened the link and
							// cleared TwTime.
							if (TwTime >= Time.time) {
								CPositionSet.KeyImgDisp(8);
								TwTime = 0f;
								KeyRet = 8;
							}
						} else if (TwTime < Time.time) {
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime = 0f;
						}
					}
				}
			}
		}
		// Mouse input follows the same timing as touch, with button 0 down and up in place of
		// touch phases.
		if (mouseSW == true) {
			Vector2 MsXY = Input.mousePosition;
			MsXY.y = Screen.height - MsXY.y;
			if (KDB.KDB02CtrlBtn.Pkey[4] <= MsXY.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= MsXY.x) {
				if (KDB.KDB02CtrlBtn.Pkey[5] <= MsXY.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= MsXY.y) {
					if (Input.GetMouseButtonDown(0)) TwTime = Time.time + 1f;
					if (TwTime > 0f) {
						if (Input.GetMouseButtonUp(0)) {
							if (TwTime >= Time.time) {
								CPositionSet.KeyImgDisp(8);
								TwTime = 0f;
								KeyRet = 8;
							}
						} else if (TwTime < Time.time) {
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime = 0f;
						}
					}
				}
			}
			// A release anywhere clears the timer, so a press that slides off the P control is
			// dropped.
			if (Input.GetMouseButtonUp(0)) { TwTime = 0f; }
		}
		return KeyRet;
	}
	/// <summary>
	/// Sets the drag area for the companion list between two on-screen control buttons, chosen by
	/// KDB.KDB01CtrlImg.SW. The left edge is the right edge of the left button, the width runs to
	/// the left edge of the right button, and the height runs from the top of the screen to the top
	/// of the list's return button.
	/// </summary>
	void ButtonSLDPosSet() { // 一覧スライド範囲
		// For layouts 1 and 4, if the menu button ends at x 100 and the A button starts at x 700,
		// the area is x 100, width 600.
		if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4) {
			CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1] = 0f;
			CllSLD[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5) {
			CllSLD[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			CllSLD[1] = 0f;
			CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6) {
			CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1] = 0f;
			CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		// Copies the rectangle into 4–7 directly instead of through GUIButtonPositionSetting,
		// because its source values already come from on-screen positions.
		CllSLD[4] = CllSLD[0];
		CllSLD[5] = CllSLD[1];
		CllSLD[6] = CllSLD[2];
		CllSLD[7] = CllSLD[3];
	}
	/// <summary>
	/// Runs for every GUI event. It picks the active cursor for CtrlSW, blinks it or the message
	/// point, and stops while an action is pending. Otherwise it draws the invisible buttons for
	/// the current mode and reads Inkey, wheel and drag into EntSW. Directions (1–4) move the
	/// cursor at once; confirm (5) is turned into an action code; the resulting code is stored in
	/// EnterSW for Update.
	/// </summary>
	void OnGUI() {
		if (KDB.HelpDispSW == true) return;
		CPositionSet.HelpYudoTenmetu();
		CPositionSet.KeyImgDisp(88);
		short EntSW = 0;
		short HnStart = 0;
		GameObject DstObj = GameObject.Find("Cursor170");
		// In the rank view, positions 1–12 use Cursor080, 13–18 Cursor340, 19–24 Cursor090 and 25,
		// the return button, Cursor580.
		if (CtrlSW == 10) { // ランク
			if (KDB.PtRankPos >= 1 && KDB.PtRankPos <= 12) DstObj = GameObject.Find("Cursor080");
			if (KDB.PtRankPos >= 13 && KDB.PtRankPos <= 18) DstObj = GameObject.Find("Cursor340");
			if (KDB.PtRankPos >= 19 && KDB.PtRankPos <= 24) DstObj = GameObject.Find("Cursor090");
			if (KDB.PtRankPos == 25) DstObj = GameObject.Find("Cursor580");
		}
		if (CtrlSW == 12) DstObj = GameObject.Find("Cursor170"); // 分担変更
		if (CtrlSW == 15) DstObj = GameObject.Find("ErrPoint");
		if (CtrlSW == 20) DstObj = GameObject.Find("Cursor580"); // 一覧
		if (CtrlSW == 50) DstObj = GameObject.Find("Cursor340");
		if (CtrlSW == 60) DstObj = GameObject.Find("Cursor150");
		if (CtrlSW == 61) DstObj = GameObject.Find("ErrPoint");
		if (CtrlSW == -999) DstObj = GameObject.Find("QuitCursor");
		// DstPos is a copy; cursor moves below change it and write it back to DstObj.
		Vector3 DstPos = DstObj.transform.position;
		if (ErrorSW == 0) CPositionSet.Tenmetu(DstObj);
		if (ErrorSW == 1) CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		if (ErrorSW == 2) CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		if (ErrorSW == 3) CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		// While an action is pending, each call only advances EnterCnt, so clicks and keys made
		// during the delay are not read.
		if (EnterSW >= 1) {
			EnterCnt++;
			return;
		}
		// A zero P-control x is taken to mean the control layout has not been computed yet, so it
		// is set up again.
		if (KDB.KDB02CtrlBtn.Pkey[4] == 0f) CPositionSet.KeyImagePositionSetting();
		// With a message showing, a full-screen button turns any click into 999 (dismiss). The
		// mode-specific buttons below all require ErrorSW 0.
		if (ErrorSW == 1 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty)) EntSW = 999;
		if (ErrorSW == 2 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty)) EntSW = 999;
		if (ErrorSW == 3 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty)) EntSW = 999;
		// On-screen control buttons give the same codes as keys: 1–4 directions, 5 confirm, 6
		// back, 7 the R control, 9 the menu control. Code 8 comes from KeySetProc.
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]),
						string.Empty, NonSty)) {
			EntSW = 1;
			CPositionSet.KeyImgDisp(1);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]),
						string.Empty, NonSty)) {
			EntSW = 2;
			CPositionSet.KeyImgDisp(2);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]),
						string.Empty, NonSty)) {
			EntSW = 3;
			CPositionSet.KeyImgDisp(3);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]),
						string.Empty, NonSty)) {
			EntSW = 4;
			CPositionSet.KeyImgDisp(4);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]),
						string.Empty, NonSty)) {
			EntSW = 5;
			CPositionSet.KeyImgDisp(5);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]),
						string.Empty, NonSty)) {
			EntSW = 6;
			CPositionSet.KeyImgDisp(6);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]),
						string.Empty, NonSty)) {
			EntSW = 7;
			CPositionSet.KeyImgDisp(7);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]),
						string.Empty, NonSty)) {
			EntSW = 9;
			CPositionSet.KeyImgDisp(9);
		}
		// A key code read this call replaces any on-screen control button pressed in the same
		// call, and is then cleared.
		if (ErrorSW == 0 && Inkey > 0 ) {
			EntSW = Inkey;
			Inkey = 0;
		}
		// During a message, any key dismisses it instead of acting on the menu.
		if (ErrorSW != 0 && Inkey > 0 ) {
			EntSW = 999;
			Inkey = 0;
		}
		// Direct clicks on the eight camp entries give EntSW 11–18, the same codes confirm yields
		// for the cursor positions further down.
		if (CtrlSW == 0 && ErrorSW == 0) {
			if (GUI.Button(new Rect (Top01B[4], Top01B[5], Top01B[6], Top01B[7]), string.Empty, NonSty)) EntSW = 11;
			if (GUI.Button(new Rect (Top02B[4], Top02B[5], Top02B[6], Top02B[7]), string.Empty, NonSty)) EntSW = 12;
			if (GUI.Button(new Rect (Top03B[4], Top03B[5], Top03B[6], Top03B[7]), string.Empty, NonSty)) EntSW = 13;
			if (GUI.Button(new Rect (Top04B[4], Top04B[5], Top04B[6], Top04B[7]), string.Empty, NonSty)) EntSW = 14;
			if (GUI.Button(new Rect (Top05B[4], Top05B[5], Top05B[6], Top05B[7]), string.Empty, NonSty)) EntSW = 15;
			if (GUI.Button(new Rect (Top06B[4], Top06B[5], Top06B[6], Top06B[7]), string.Empty, NonSty)) EntSW = 16;
			if (GUI.Button(new Rect (Top07B[4], Top07B[5], Top07B[6], Top07B[7]), string.Empty, NonSty)) EntSW = 17;
			if (GUI.Button(new Rect (Top08B[4], Top08B[5], Top08B[6], Top08B[7]), string.Empty, NonSty)) EntSW = 18;
		}
		// The first-column cells and return stay active in CtrlSW 11, so the second pick of a swap
		// can only be another first-column slot or return.
		if (CtrlSW >= 10 && CtrlSW <= 11 && ErrorSW == 0) { // ランク
			if (GUI.Button(new Rect (BRnk1L[4], BRnk1L[5], BRnk1L[6], BRnk1L[7]), string.Empty, NonSty)) EntSW = 101;  
			if (GUI.Button(new Rect (BRnk2L[4], BRnk2L[5], BRnk2L[6], BRnk2L[7]), string.Empty, NonSty)) EntSW = 102;
			if (GUI.Button(new Rect (BRnk3L[4], BRnk3L[5], BRnk3L[6], BRnk3L[7]), string.Empty, NonSty)) EntSW = 103;
			if (GUI.Button(new Rect (BRnk4L[4], BRnk4L[5], BRnk4L[6], BRnk4L[7]), string.Empty, NonSty)) EntSW = 104;
			if (GUI.Button(new Rect (BRnk5L[4], BRnk5L[5], BRnk5L[6], BRnk5L[7]), string.Empty, NonSty)) EntSW = 105;
			if (GUI.Button(new Rect (BRnk6L[4], BRnk6L[5], BRnk6L[6], BRnk6L[7]), string.Empty, NonSty)) EntSW = 106;  
		}
		if (CtrlSW == 10 && ErrorSW == 0) { // ランク
			if (GUI.Button(new Rect (BRnk1M[4], BRnk1M[5], BRnk1M[6], BRnk1M[7]), string.Empty, NonSty)) EntSW = 107;
			if (GUI.Button(new Rect (BRnk2M[4], BRnk2M[5], BRnk2M[6], BRnk2M[7]), string.Empty, NonSty)) EntSW = 108;
			if (GUI.Button(new Rect (BRnk3M[4], BRnk3M[5], BRnk3M[6], BRnk3M[7]), string.Empty, NonSty)) EntSW = 109;
			if (GUI.Button(new Rect (BRnk4M[4], BRnk4M[5], BRnk4M[6], BRnk4M[7]), string.Empty, NonSty)) EntSW = 110;
			if (GUI.Button(new Rect (BRnk5M[4], BRnk5M[5], BRnk5M[6], BRnk5M[7]), string.Empty, NonSty)) EntSW = 111;
			if (GUI.Button(new Rect (BRnk6M[4], BRnk6M[5], BRnk6M[6], BRnk6M[7]), string.Empty, NonSty)) EntSW = 112;
			if (GUI.Button(new Rect (BRnk1N[4], BRnk1N[5], BRnk1N[6], BRnk1N[7]), string.Empty, NonSty)) EntSW = 113;
			if (GUI.Button(new Rect (BRnk2N[4], BRnk2N[5], BRnk2N[6], BRnk2N[7]), string.Empty, NonSty)) EntSW = 114;
			if (GUI.Button(new Rect (BRnk3N[4], BRnk3N[5], BRnk3N[6], BRnk3N[7]), string.Empty, NonSty)) EntSW = 115;
			if (GUI.Button(new Rect (BRnk4N[4], BRnk4N[5], BRnk4N[6], BRnk4N[7]), string.Empty, NonSty)) EntSW = 116;
			if (GUI.Button(new Rect (BRnk5N[4], BRnk5N[5], BRnk5N[6], BRnk5N[7]), string.Empty, NonSty)) EntSW = 117;
			if (GUI.Button(new Rect (BRnk6N[4], BRnk6N[5], BRnk6N[6], BRnk6N[7]), string.Empty, NonSty)) EntSW = 118;
			if (GUI.Button(new Rect (BRnk1T[4], BRnk1T[5], BRnk1T[6], BRnk1T[7]), string.Empty, NonSty)) EntSW = 119;
			if (GUI.Button(new Rect (BRnk2T[4], BRnk2T[5], BRnk2T[6], BRnk2T[7]), string.Empty, NonSty)) EntSW = 120;
			if (GUI.Button(new Rect (BRnk3T[4], BRnk3T[5], BRnk3T[6], BRnk3T[7]), string.Empty, NonSty)) EntSW = 121;
			if (GUI.Button(new Rect (BRnk4T[4], BRnk4T[5], BRnk4T[6], BRnk4T[7]), string.Empty, NonSty)) EntSW = 122;
			if (GUI.Button(new Rect (BRnk5T[4], BRnk5T[5], BRnk5T[6], BRnk5T[7]), string.Empty, NonSty)) EntSW = 123;
			if (GUI.Button(new Rect (BRnk6T[4], BRnk6T[5], BRnk6T[6], BRnk6T[7]), string.Empty, NonSty)) EntSW = 124;
		}
		if (CtrlSW >= 10 && CtrlSW <= 11 && ErrorSW == 0) { // ランク
			if (GUI.Button(new Rect (BRnRet[4], BRnRet[5], BRnRet[6], BRnRet[7]), string.Empty, NonSty)) EntSW = 125; // リターン
		}
		// Duty slots 126–129 are active only while the duty panel is open.
		if (CtrlSW == 12 && ErrorSW == 0) { // 分担
			if (GUI.Button(new Rect (BpTnt1[4], BpTnt1[5], BpTnt1[6], BpTnt1[7]), string.Empty, NonSty)) EntSW = 126;
			if (GUI.Button(new Rect (BpTnt2[4], BpTnt2[5], BpTnt2[6], BpTnt2[7]), string.Empty, NonSty)) EntSW = 127;
			if (GUI.Button(new Rect (BpTnt3[4], BpTnt3[5], BpTnt3[6], BpTnt3[7]), string.Empty, NonSty)) EntSW = 128;
			if (GUI.Button(new Rect (BpTnt4[4], BpTnt4[5], BpTnt4[6], BpTnt4[7]), string.Empty, NonSty)) EntSW = 129;
		}
		// The search result closes on any click, or on any direction, confirm or back code, by
		// setting EnterSW 151 directly. The early return skips the rest, including the P control.
		if (CtrlSW == 15 && ErrorSW == 0) {
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height),string.Empty, NonSty)) EnterSW = 151;
			if (EntSW >= -4 && EntSW <= 6 && EntSW != 0) EnterSW = 151;
			if (EnterSW == 151) GameObject.Find("SEPlayer").SendMessage("SE01Play");
			return;
		}
		// HnStart marks the companion list for the drag code and for the status tap and wheel
		// reset below.
		if (CtrlSW == 20 && ErrorSW == 0) { // 一覧
			HnStart = 1;
			// On touch devices with more than six entries, rows are not drawn as buttons; taps are
			// read from the drag code below so a scroll is not taken as a selection.
			if (mouseSW == true || (mouseSW == false && HnListLen <= 6)) {
				// Wheel movement past ±0.2 becomes one up or down step, and the total resets after
				// each step.
				if (InpWhlUpDw >= 0.2f) {
					EntSW = 1;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				if (InpWhlUpDw <= -0.2f) {
					EntSW = 2;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				if (GUI.Button(new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty, NonSty)) EntSW = 31;
				if (GUI.Button(new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty, NonSty)) EntSW = 32;
				if (GUI.Button(new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty, NonSty)) EntSW = 33;
				if (GUI.Button(new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty, NonSty)) EntSW = 34;
				if (GUI.Button(new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty, NonSty)) EntSW = 35;
				if (GUI.Button(new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty, NonSty)) EntSW = 36; 
				if (GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty, NonSty)) EntSW = 37; // リターン
			}
		}
		// The three choices of the CtrlSW 50 panel; code 251 leads to saving and leaving for town,
		// 252 to the save notice and 253 back to the menu.
		if (CtrlSW == 50 && ErrorSW == 0) { // 担当する場所
			if (GUI.Button(new Rect(BTydn1[4], BTydn1[5], BTydn1[6], BTydn1[7]), string.Empty, NonSty)) EntSW = 251;
			if (GUI.Button(new Rect(BTydn2[4], BTydn2[5], BTydn2[6], BTydn2[7]), string.Empty, NonSty)) EntSW = 252;
			if (GUI.Button(new Rect(BTydn3[4], BTydn3[5], BTydn3[6], BTydn3[7]), string.Empty, NonSty)) EntSW = 253;
		}
		if (CtrlSW == 60 && ErrorSW == 0) { // 素材一覧
			if (GUI.Button(new Rect(Bsz01B[4], Bsz01B[5], Bsz01B[6], Bsz01B[7]), string.Empty, NonSty)) EntSW = 131;
			if (GUI.Button(new Rect(Bsz02B[4], Bsz02B[5], Bsz02B[6], Bsz02B[7]), string.Empty, NonSty)) EntSW = 132;
			if (GUI.Button(new Rect(Bsz03B[4], Bsz03B[5], Bsz03B[6], Bsz03B[7]), string.Empty, NonSty)) EntSW = 133;
			if (GUI.Button(new Rect(Bsz04B[4], Bsz04B[5], Bsz04B[6], Bsz04B[7]), string.Empty, NonSty)) EntSW = 134;
			if (GUI.Button(new Rect(Bsz05B[4], Bsz05B[5], Bsz05B[6], Bsz05B[7]), string.Empty, NonSty)) EntSW = 135;
			if (GUI.Button(new Rect(Bsz06B[4], Bsz06B[5], Bsz06B[6], Bsz06B[7]), string.Empty, NonSty)) EntSW = 136;
			if (GUI.Button(new Rect(Bsz07B[4], Bsz07B[5], Bsz07B[6], Bsz07B[7]), string.Empty, NonSty)) EntSW = 137;
			if (GUI.Button(new Rect(Bsz08B[4], Bsz08B[5], Bsz08B[6], Bsz08B[7]), string.Empty, NonSty)) EntSW = 138;
			if (GUI.Button(new Rect(Bsz09B[4], Bsz09B[5], Bsz09B[6], Bsz09B[7]), string.Empty, NonSty)) EntSW = 139;
		}
		// In the detail view, a click anywhere returns to the material list.
		if (CtrlSW == 61 && ErrorSW == 0) { // 素材一覧・補足説明
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height),string.Empty, NonSty)) EntSW = 140;
		}
		// While QuitEntSW is set the dialog only counts QuitEntCnt for Update. Otherwise Yes and
		// No buttons set it to 1 or 2, and keys move QuitCursor between x -120 (Yes) and 120 (No).
		if (CtrlSW == -999) {
			if (KDB.QuitEntSW >= 1) {
				KDB.QuitEntCnt++;
				return;
			}
			if (GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, NonSty)) {
				KDB.QuitEntSW = 1;
			}
			if (GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, NonSty)) {
				KDB.QuitEntSW = 2;
			}
			if (EntSW != 0) {
				// QpY holds the cursor's x. Left or right flips its sign; confirm then picks Yes
				// at -120 and No at 120, and back picks No from either side.
				float QpY = GameObject.Find("QuitCursor").transform.position.x;
				if (EntSW == 3|| EntSW == 4 ) QpY = QpY * -1f;
				if (EntSW == 3|| EntSW == 4 ) GameObject.Find("SEPlayer").SendMessage("SE03Play");
				if (EntSW == 5 && QpY == -120) KDB.QuitEntSW = 1;
				if (EntSW == 5 && QpY == 120) KDB.QuitEntSW = 2;
				if (EntSW == 6 && QpY == -120) KDB.QuitEntSW = 2;
				if (EntSW == 6 && QpY == 120) KDB.QuitEntSW = 2;
				GameObject.Find("QuitCursor").transform.position = new Vector3(QpY, -25f, -120f);
			}
			if (KDB.QuitEntSW == 1) GameObject.Find("QuitCursor").transform.position = new Vector3(-120f, -25f, -120f);
			if (KDB.QuitEntSW == 2) GameObject.Find("QuitCursor").transform.position = new Vector3(120f, -25f, -120f);
			if (KDB.QuitEntSW >= 1 && EntSW != 6) GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (KDB.QuitEntSW >= 1 && EntSW == 6) GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}
		// Touch scrolling for lists longer than six entries. A drag inside CllSLD past one step
		// moves HnListPos by one per call; a tap that ended without scrolling selects the row
		// under its y.
		if (HnStart == 1 && HnListLen > 6) { // 一覧のみ：もっと次で＆画面移動なし
			short OldPos = HnListPos;
			// One scroll step is an eighth of the screen height; for example, a 1080-pixel screen
			// gives 135.
			short HnSas = (short)(Screen.height / 8);
			float LoXY1 = 0;
			if (mouseSW == false && Input.touchCount > 0) {
				Vector2 LoXY;
				LoXY = Input.GetTouch(0).position;
				LoXY.y = Screen.height - LoXY.y;
				// Only touches inside the drag area start, extend or end a drag; touches elsewhere
				// leave the drag state as it was.
				if (CllSLD[4] <= LoXY.x && CllSLD[4] + CllSLD[6] >= LoXY.x) {
					if (CllSLD[5] <= LoXY.y && CllSLD[5] + CllSLD[7] >= LoXY.y) {
						if (Input.touchCount > 0) {
							if (Input.GetTouch(0).phase == TouchPhase.Began) {
							  ySyuten = LoXY.y;
							  ySiten  = LoXY.y;
							  yMoveSw = 0;
							}
						}
						if (Input.touchCount > 0) {
							if (Input.GetTouch(0).phase == TouchPhase.Moved) {
							ySyuten = LoXY.y;
							}
						}
						if (Input.touchCount > 0) {
							// On release the reference points are reset and the tap y is kept in
							// LoXY1 for row selection.
							if (Input.GetTouch(0).phase == TouchPhase.Ended) {
								ySyuten = 0f;
								ySiten  = 0f;
								LoXY1 = LoXY.y;
							}
						}
					}
				}
			}
			// The mouse sets the start on press and follows the pointer while held, so a mouse
			// drag also scrolls.
			if (mouseSW == true) {
				Vector2 LoXY = Input.mousePosition;
				LoXY.y = Screen.height - LoXY.y;
				if (Input.GetMouseButtonDown(0)) ySiten = LoXY.y;
				if (Input.GetMouseButton(0)) ySyuten = LoXY.y;
			}
			// GUI y grows downward, so a start below the current point means the pointer moved up:
			// the list shows later entries, and the start moves one step so that a long drag keeps
			// scrolling. For example, with a step of 100, a 250-pixel drag scrolls twice over two
			// calls and keeps 50 as remainder.
			if (ySiten > ySyuten) {
				yMoveByo = ySiten - ySyuten;
				if (yMoveByo > HnSas) {
					HnListPos = (short)(HnListPos + 1);
					ySiten = ySiten - HnSas;
					yMoveSw = 1;
				}
			}
			// A downward drag scrolls back one entry per step in the same way.
			if (ySiten <= ySyuten) {
				yMoveByo = ySyuten - ySiten;
				if (yMoveByo > HnSas) {
					HnListPos = (short)(HnListPos - 1);
					ySiten = ySiten + HnSas;
					yMoveSw = 1;
				}
			}
			// HnListPos is clamped to 0 through HnListLen - 6 before redrawing; for example, 10
			// entries allow 0–4.
			if (HnListPos != OldPos) {
				if (HnListPos < 0) HnListPos = 0;
				if (HnListPos > HnListLen - 6) HnListPos = (short)(HnListLen - 6);
				string HyoSnd = "1," + HnListPos + "," + HnListSnd;
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", HyoSnd);
			}
			if (mouseSW == false && EntSW == 0 && yMoveSw == 0) { // スマフォ＆画面移動無し
				short LoXI1 = 0;
// 一覧選択の位置を取得
				if (BLst01[5] <= LoXY1 && BLst01[5] + BLst01[7] >= LoXY1) LoXI1 = 1;
				// Later matches overwrite earlier ones, so if rows overlapped the lower row would
				// win. A y outside every row leaves 0.
				if (BLst02[5] <= LoXY1 && BLst02[5] + BLst02[7] >= LoXY1) LoXI1 = 2;
				if (BLst03[5] <= LoXY1 && BLst03[5] + BLst03[7] >= LoXY1) LoXI1 = 3;
				if (BLst04[5] <= LoXY1 && BLst04[5] + BLst04[7] >= LoXY1) LoXI1 = 4;
				if (BLst05[5] <= LoXY1 && BLst05[5] + BLst05[7] >= LoXY1) LoXI1 = 5;
				if (BLst06[5] <= LoXY1 && BLst06[5] + BLst06[7] >= LoXY1) LoXI1 = 6;
				// A miss gives EntSW 30, which none of the branches below handle, so the tap does
				// nothing.
				EntSW = (short)(LoXI1 + 30); // 加算しないと特殊処理に入る
			}
		}
		// The compact status tap and redraw happen on every screen except the list and the
		// material detail view.
		if (HnStart == 0 && CtrlSW != 61 && ErrorSW == 0) {
			if (GUI.Button(new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]),string.Empty, NonSty)) {
				EntSW = 10;
			}
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		}
		// Wheel movement gathered outside the list is discarded, so it cannot turn into a step
		// later when the list opens.
		if (HnStart == 0 && InpWhlUpDw != 0) { // 一覧画面以外ならホールド解除
			InpWhl = 0;
			InpWhlUpDw = 0;
		}
		// A short press on the P control gives 8 even if another code was set earlier in this
		// call.
		if (KeySetProc() == 8) EntSW = 8;
		if (EntSW == 0) return;
		if (EntSW == 1) {
			// In these four modes up moves the cursor 80 units and wraps at the top. For example,
			// on the camp menu y 220 plus 80 is 300, above 220, so it wraps to the bottom row at
			// -20.
			if (CtrlSW == 0 || CtrlSW == 12 || CtrlSW == 50 || CtrlSW == 60) {
				DstPos.y = DstPos.y + 80f;
				if (CtrlSW == 0 && DstPos.y > 220f) DstPos.y = -20f;
				if (CtrlSW == 12 && DstPos.y > 100f) DstPos.y = 20f;
				if (CtrlSW == 50 && DstPos.y > 180f) DstPos.y = 20f;
				if (CtrlSW == 60 && DstPos.y > 180f) DstPos.y = 20f;
				DstObj.transform.position = DstPos;
			}
			if (CtrlSW == 10) { // ランク
				// Up from return goes to the bottom of the column saved in CsrSv; up from a column
				// top goes to return; any other position steps up one. For example, 7 goes to 25
				// with CsrSv 7, and the next up goes to 12.
				if (KDB.PtRankPos == 25) {
					if (CsrSv >= 0 && CsrSv <= 6) KDB.PtRankPos = 6;
					if (CsrSv >= 7 && CsrSv <= 12) KDB.PtRankPos = 12;
					if (CsrSv >= 13 && CsrSv <= 18) KDB.PtRankPos = 18;
					if (CsrSv >= 19 && CsrSv <= 24) KDB.PtRankPos = 24;
					CsrSv = 0;
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID);
				} else if (KDB.PtRankPos == 1 || KDB.PtRankPos == 7 || KDB.PtRankPos == 13 || KDB.PtRankPos == 19) {
					CsrSv = KDB.PtRankPos;
					GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor580").transform.position = new Vector3(0, -267, -110);
					KDB.PtRankPos = 25;
				} else {
					CsrSv = KDB.PtRankPos;
					KDB.PtRankPos = (short)(KDB.PtRankPos - 1);
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID);
				}
			}
			// During a swap's second pick, up wraps within slots 1–6, for example 1 to 6.
			if (CtrlSW == 11) { // ランク
				if (KDB.PtRankPos == 1) {
					KDB.PtRankPos = 6;
				} else {
					KDB.PtRankPos = (short)(KDB.PtRankPos - 1);
				}
				GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID);
			}
			if (CtrlSW == 20) { // 一覧
				// Up from the top row scrolls one entry, or goes to return when the list is
				// already at its start. Up from return goes to the bottom row and shows the last
				// six entries.
				if (DstPos.y == 232f) {
					if (HnListPos == 0) {
						DstPos.y = -267f;
					} else {
						HnListPos = (short)(HnListPos - 1);
						string HyoSnd = "1," + HnListPos + "," + HnListSnd;
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", HyoSnd);
					}
				} else if (DstPos.y == -267f) {
						DstPos.y = -168f;
						HnListPos = (short)(HnListLen - 6);
						if (HnListPos < 0) HnListPos = 0;
						string HyoSnd = "1," + HnListPos + "," + HnListSnd;
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", HyoSnd);
				} else {
					DstPos.y = DstPos.y + 80f;
				}
				// Rows with empty text are skipped upward. For example, if rows four to six are
				// empty, a cursor arriving at -168 moves on to -88, -8 and stops at 72.
				if (DstPos.y == -168f && GameObject.Find("I061a").guiText.text == string.Empty) DstPos.y = -88f;
				if (DstPos.y == -88f && GameObject.Find("I051a").guiText.text == string.Empty) DstPos.y = -8f;
				if (DstPos.y == -8f && GameObject.Find("I041a").guiText.text == string.Empty) DstPos.y = 72f;
				if (DstPos.y == 72f && GameObject.Find("I031a").guiText.text == string.Empty) DstPos.y = 152f;
				if (DstPos.y == 152f && GameObject.Find("I021a").guiText.text == string.Empty) DstPos.y = 232f;
				DstObj.transform.position = DstPos;
			}
			if (CtrlSW == 61) EnterSW = 140; // 素材一覧・補足説明
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		} else if (EntSW == 2) {
			// Down is the mirror of up: minus 80, wrapping to the top entry, for example -20 minus
			// 80 on the camp menu goes to 220.
			if (CtrlSW == 0 || CtrlSW == 12 || CtrlSW == 50 || CtrlSW == 60) {
				DstPos.y = DstPos.y - 80f;
				if (CtrlSW == 0 && DstPos.y < -20f) DstPos.y = 220f;
				if (CtrlSW == 12 && DstPos.y < 20f) DstPos.y = 100f;
				if (CtrlSW == 50 && DstPos.y < 20f) DstPos.y = 180f;
				if (CtrlSW == 60 && DstPos.y < 20f) DstPos.y = 180f;
				DstObj.transform.position = DstPos;
			}
			// Down from return goes to the top of the saved column; down from a column bottom (6,
			// 12, 18, 24) goes to return; otherwise it steps down one.
			if (CtrlSW == 10) { // ランク
				if (KDB.PtRankPos == 25) {
					if (CsrSv >= 0 && CsrSv <= 6) KDB.PtRankPos = 1;
					if (CsrSv >= 7 && CsrSv <= 12) KDB.PtRankPos = 7;
					if (CsrSv >= 13 && CsrSv <= 18) KDB.PtRankPos = 13;
					if (CsrSv >= 19 && CsrSv <= 24) KDB.PtRankPos = 19;
					CsrSv = 0;
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown", cPtID);
				} else if (KDB.PtRankPos == 6 || KDB.PtRankPos == 12 || KDB.PtRankPos == 18 || KDB.PtRankPos == 24) {
					CsrSv = KDB.PtRankPos;
					GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor580").transform.position = new Vector3(0, -267, -110);
					KDB.PtRankPos = 25;
				} else {
					CsrSv = KDB.PtRankPos;
					KDB.PtRankPos = (short)(KDB.PtRankPos + 1);
					GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown", cPtID);
				}
			}
			if (CtrlSW == 11) { // ランク
				if (KDB.PtRankPos == 6) {
					KDB.PtRankPos = 1;
				} else {
					KDB.PtRankPos = (short)(KDB.PtRankPos + 1);
				}
				GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown", cPtID);
			}
			if (CtrlSW == 20) { // 一覧
				if (DstPos.y == -168f) {
					// Down from the bottom row scrolls while entries remain below and otherwise
					// goes to return. For example, with 10 entries and HnListPos 3 it scrolls to
					// 4; at 4, since 4 > 3, it goes to return.
					if (HnListPos > HnListLen - 7) {
						DstPos.y = -267f;
					} else {
						HnListPos = (short)(HnListPos + 1);
						DstPos.y = -168f;
						string HyoSnd = "1," + HnListPos + "," + HnListSnd;
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", HyoSnd);
					}
				} else if (DstPos.y == -267f) {
					HnListPos = 0;
					DstPos.y = 232f;
					string HyoSnd = "1," + HnListPos + "," + HnListSnd;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", HyoSnd);
				} else {
					DstPos.y = DstPos.y - 80f;
				}
				// Empty rows are skipped downward until a filled row or the return button at -267.
				if (DstPos.y == 152f && GameObject.Find("I021a").guiText.text == string.Empty) DstPos.y = 72f;
				if (DstPos.y == 72f && GameObject.Find("I031a").guiText.text == string.Empty) DstPos.y = -8f;
				if (DstPos.y == -8f && GameObject.Find("I041a").guiText.text == string.Empty) DstPos.y = -88f;
				if (DstPos.y == -88f && GameObject.Find("I051a").guiText.text == string.Empty) DstPos.y = -168f;
				if (DstPos.y == -168f && GameObject.Find("I061a").guiText.text == string.Empty) DstPos.y = -267f;
				DstObj.transform.position = DstPos;
			}
			if (CtrlSW == 61) EnterSW = 140; // 素材一覧・補足説明
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		} else if (EntSW == 3) {
			// On the camp menu and duty panel, left and right both swap the cursor between x -85
			// and 85. In the material list, left moves -150 to 150, 0 to -150 and 150 to 0.
			if (CtrlSW == 0 && DstPos.x == -85) GameObject.Find("Cursor170").transform.position = new Vector3(85f, DstPos.y, DstPos.z);
			if (CtrlSW == 0 && DstPos.x == 85) GameObject.Find("Cursor170").transform.position = new Vector3(-85f, DstPos.y, DstPos.z);
			if (CtrlSW == 12 && DstPos.x == -85) GameObject.Find("Cursor170").transform.position = new Vector3(85f, DstPos.y, DstPos.z);
			if (CtrlSW == 12 && DstPos.x == 85) GameObject.Find("Cursor170").transform.position = new Vector3(-85f, DstPos.y, DstPos.z);
			if (CtrlSW == 60 && DstPos.x == -150) GameObject.Find("Cursor150").transform.position = new Vector3(150f, DstPos.y, DstPos.z);
			if (CtrlSW == 60 && DstPos.x == 0) GameObject.Find("Cursor150").transform.position = new Vector3(-150f, DstPos.y, DstPos.z);
			if (CtrlSW == 60 && DstPos.x == 150) GameObject.Find("Cursor150").transform.position = new Vector3(0f, DstPos.y, DstPos.z);
			if (CtrlSW == 61) EnterSW = 140; // 素材一覧・補足説明
			if (CtrlSW == 10) { // ランク
				// Left moves one column back, wrapping from the first column to the fourth: 3
				// becomes 21, 9 becomes 3. Return (25) is left unchanged.
				if (KDB.PtRankPos >= 1 && KDB.PtRankPos <= 6) {
					KDB.PtRankPos = (short)(KDB.PtRankPos + 18);
				} else if (KDB.PtRankPos >= 7 && KDB.PtRankPos <= 24) {
					KDB.PtRankPos = (short)(KDB.PtRankPos - 6);
				}
				GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID);
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		} else if (EntSW == 4) {
			// Right is the mirror of left: the material cursor moves -150 to 0, 0 to 150 and 150
			// to -150.
			if (CtrlSW == 0 && DstPos.x == -85) GameObject.Find("Cursor170").transform.position = new Vector3(85f, DstPos.y, DstPos.z);
			if (CtrlSW == 0 && DstPos.x == 85) GameObject.Find("Cursor170").transform.position = new Vector3(-85f, DstPos.y, DstPos.z);
			if (CtrlSW == 12 && DstPos.x == -85) GameObject.Find("Cursor170").transform.position = new Vector3(85f, DstPos.y, DstPos.z);
			if (CtrlSW == 12 && DstPos.x == 85) GameObject.Find("Cursor170").transform.position = new Vector3(-85f, DstPos.y, DstPos.z);
			if (CtrlSW == 60 && DstPos.x == -150) GameObject.Find("Cursor150").transform.position = new Vector3(0f, DstPos.y, DstPos.z);
			if (CtrlSW == 60 && DstPos.x == 0) GameObject.Find("Cursor150").transform.position = new Vector3(150f, DstPos.y, DstPos.z);
			if (CtrlSW == 60 && DstPos.x == 150) GameObject.Find("Cursor150").transform.position = new Vector3(-150f, DstPos.y, DstPos.z);
			if (CtrlSW == 61) EnterSW = 140; // 素材一覧・補足説明
			if (CtrlSW == 10) { // ランク
				// Right moves one column forward, wrapping from the fourth to the first: 3 becomes
				// 9, 21 becomes 3.
				if (KDB.PtRankPos >= 1 && KDB.PtRankPos <= 18) {
					KDB.PtRankPos = (short)(KDB.PtRankPos + 6);
				} else if (KDB.PtRankPos >= 19 && KDB.PtRankPos <= 24) {
					KDB.PtRankPos = (short)(KDB.PtRankPos - 18);
				}
				GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID);
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		} else if (EntSW == 5) {
			// Confirm turns the cursor's position into the action code of that entry, the same
			// code a direct click on it gives. A position that matches no entry leaves EntSW at 5,
			// which no later branch handles.
			if (CtrlSW == 0 && DstPos.x == -85 && DstPos.y == 220) EntSW = 11;
			if (CtrlSW == 0 && DstPos.x == -85 && DstPos.y == 140) EntSW = 12;
			if (CtrlSW == 0 && DstPos.x == -85 && DstPos.y == 60) EntSW = 13;
			if (CtrlSW == 0 && DstPos.x == -85 && DstPos.y == -20) EntSW = 14;
			if (CtrlSW == 0 && DstPos.x == 85 && DstPos.y == 220) EntSW = 15;
			if (CtrlSW == 0 && DstPos.x == 85 && DstPos.y == 140) EntSW = 16;
			if (CtrlSW == 0 && DstPos.x == 85 && DstPos.y == 60) EntSW = 17;
			if (CtrlSW == 0 && DstPos.x == 85 && DstPos.y == -20) EntSW = 18;
			if (CtrlSW == 12 && DstPos.x == -85 && DstPos.y == 100) EntSW = 126;
			if (CtrlSW == 12 && DstPos.x == -85 && DstPos.y == 20) EntSW = 127;
			if (CtrlSW == 12 && DstPos.x == 85 && DstPos.y == 100) EntSW = 128;
			if (CtrlSW == 12 && DstPos.x == 85 && DstPos.y == 20) EntSW = 129;
			if (CtrlSW == 50 && DstPos.y == 180) EntSW = 251;
			if (CtrlSW == 50 && DstPos.y == 100) EntSW = 252;
			if (CtrlSW == 50 && DstPos.y == 20) EntSW = 253;
			// Cell positions 1–24 give codes 101–124, which Update splits into the four column
			// handlers.
			if (CtrlSW == 10) EntSW = (short)(KDB.PtRankPos + 100);
			// Cursor580 is placed at z -110 each time return becomes the target in this class, so
			// a z at or below 0 means return is selected.
			if (CtrlSW == 10 && GameObject.Find("Cursor580").transform.position.z <= 0f) EntSW = 125;
			if (CtrlSW == 11) EntSW = (short)(KDB.PtRankPos + 100);
			// The seven list positions map to rows 31–36 and return 37.
			if (CtrlSW == 20 && DstPos.y == 232f) EntSW = 31;
			if (CtrlSW == 20 && DstPos.y == 152f) EntSW = 32;
			if (CtrlSW == 20 && DstPos.y == 72f) EntSW = 33;
			if (CtrlSW == 20 && DstPos.y == -8f) EntSW = 34;
			if (CtrlSW == 20 && DstPos.y == -88f) EntSW = 35;
			if (CtrlSW == 20 && DstPos.y == -168f) EntSW = 36;
			if (CtrlSW == 20 && DstPos.y == -267f) EntSW = 37;
			// The material cursor grid is x -150, 0, 150 by y 180, 100, 20, giving 131–139 from
			// left to right, top to bottom.
			if (CtrlSW == 60 && DstPos.x == -150f && DstPos.y == 180f) EntSW = 131;
			if (CtrlSW == 60 && DstPos.x == 0f && DstPos.y == 180f) EntSW = 132;
			if (CtrlSW == 60 && DstPos.x == 150f && DstPos.y == 180f) EntSW = 133;
			if (CtrlSW == 60 && DstPos.x == -150f && DstPos.y == 100f) EntSW = 134;
			if (CtrlSW == 60 && DstPos.x == 0f && DstPos.y == 100f) EntSW = 135;
			if (CtrlSW == 60 && DstPos.x == 150f && DstPos.y == 100f) EntSW = 136;
			if (CtrlSW == 60 && DstPos.x == -150f && DstPos.y == 20f) EntSW = 137;
			if (CtrlSW == 60 && DstPos.x == 0f && DstPos.y == 20f) EntSW = 138;
			if (CtrlSW == 60 && DstPos.x == 150f && DstPos.y == 20f) EntSW = 139;
			if (CtrlSW == 61) EntSW = 140; // 素材一覧・補足説明
		} else if (EntSW == 6) {
			// Back moves the cursor to the mode's exit entry and sets EnterSW to its exit code
			// directly, so the confirm checks below are skipped. On the camp menu, back leads to
			// the dungeon entry (18).
			if (CtrlSW == 0) {
				GameObject.Find("Cursor170").transform.position = new Vector3(85f, -20f, -110f);
				EnterSW = 18;
				SceneChangeProc();
			}
			if (CtrlSW == 12) {
				GameObject.Find("Cursor170").transform.position = new Vector3(85f, 20f, -160f);
				EnterSW = 129;
			}
			if (CtrlSW == 20) {
				GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, -110f);
				EnterSW = 37;
			}
			if (CtrlSW == 50) {
				GameObject.Find("Cursor340").transform.position = new Vector3(0f, 20f, -120f);
				EnterSW = 253;
			}
			if (CtrlSW == 60) {
				GameObject.Find("Cursor150").transform.position = new Vector3(150f, 20f, -120f);
				EnterSW = 139;
			}
			if (CtrlSW == 61) EnterSW = 140; // 素材一覧・補足説明
			// Leaving the rank view sends each cursor to z 100 and puts Cursor580 on return before
			// EnterSW 125 closes the view.
			if (CtrlSW == 10) {
				DstPos = GameObject.Find("Cursor080").transform.position;
				GameObject.Find("Cursor080").transform.position = new Vector3(DstPos.x, DstPos.y, 100f);
				DstPos = GameObject.Find("Cursor090").transform.position;
				GameObject.Find("Cursor090").transform.position = new Vector3(DstPos.x, DstPos.y, 100f);
				DstPos = GameObject.Find("Cursor340").transform.position;
				GameObject.Find("Cursor340").transform.position = new Vector3(DstPos.x, DstPos.y, 100f);
				GameObject.Find("Cursor580").transform.position = new Vector3(0, -267, -110);
				EnterSW = 125;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		} else if (EntSW == 7) {
			// Reset (7), help (9) and status toggle (10) play a sound and go straight to Update's
			// delayed handler.
			GameObject.Find("SEPlayer").SendMessage("SE04Play");
			EnterSW = 7;
			return;
		} else if (EntSW == 9) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 9;
			return;
		} else if (EntSW == 10) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 10;
			return;
		} else if (EntSW == 8) {
			// Code 8 changes the control layout at once and has no delayed action.
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			CPositionSet.CtrlPositionChange();
		}
		// Camp entries 11–18 put Cursor170 on the chosen entry before the delay, so a click and a
		// confirm end in the same state. Entry 18 also hides the menu labels for the fade.
		if ( EntSW >= 11 && EntSW <= 18) {
			if (EntSW == 11) DstPos = new Vector3(-85f, 220f, -110f);
			if (EntSW == 12) DstPos = new Vector3(-85f, 140f, -110f);
			if (EntSW == 13) DstPos = new Vector3(-85f, 60f, -110f);
			if (EntSW == 14) DstPos = new Vector3(-85f, -20f, -110f);
			if (EntSW == 15) DstPos = new Vector3(85f, 220f, -110f);
			if (EntSW == 16) DstPos = new Vector3(85f, 140f, -110f);
			if (EntSW == 17) DstPos = new Vector3(85f, 60f, -110f);
			if (EntSW == 18) DstPos = new Vector3(85f, -20f, -110f);
			if (EntSW == 18) SceneChangeProc();
			GameObject.Find("Cursor170").transform.position = DstPos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = EntSW;
		}
		if (EntSW >= 31 && EntSW <= 36) { // 仲間を探す
			// A row beyond the list's end, or with an empty ID, does nothing. For example, with 8
			// entries and HnListPos 2, row 36 reads entry 7, which is inside the list.
			short HnEnk = (short)(EntSW - 31);
			if ((HnListPos + HnEnk) >= HnListLen) return;
			if (HnListStr[HnListPos + HnEnk] != string.Empty) {
				if (HnEnk == 0) DstObj.transform.position = new Vector3(-5f, 232f, -110f);
				if (HnEnk == 1) DstObj.transform.position = new Vector3(-5f, 152f, -110f);
				if (HnEnk == 2) DstObj.transform.position = new Vector3(-5f, 72f, -110f);
				if (HnEnk == 3) DstObj.transform.position = new Vector3(-5f, -8f, -110f);
				if (HnEnk == 4) DstObj.transform.position = new Vector3(-5f, -88f, -110f);
				if (HnEnk == 5) DstObj.transform.position = new Vector3(-5f, -168f, -110f);
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				EnterSW = EntSW;
			}
		}
		// The list's return button moves Cursor580 onto itself and starts the EnterSW 37 close.
		if (EntSW == 37) { // 一覧リターン
			DstObj.transform.position = new Vector3(-5f, -267f, -110f);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = EntSW;
		}
		if (EntSW >= 101 && EntSW <= 124) { // ランク
			short RtPos = (short)(EntSW - 100);
			// A cell whose slot is empty is ignored. Slot k owns positions k, k+6, k+12 and k+18;
			// for example, slot 2 owns 2, 8, 14 and 20.
			if (CDB.CDB05Syozoku.PC01[cPtIx] == 0 && (RtPos == 1 || RtPos == 7 || RtPos == 13 || RtPos == 19)) return;
			if (CDB.CDB05Syozoku.PC02[cPtIx] == 0 && (RtPos == 2 || RtPos == 8 || RtPos == 14 || RtPos == 20)) return;
			if (CDB.CDB05Syozoku.PC03[cPtIx] == 0 && (RtPos == 3 || RtPos == 9 || RtPos == 15 || RtPos == 21)) return;
			if (CDB.CDB05Syozoku.PC04[cPtIx] == 0 && (RtPos == 4 || RtPos == 10 || RtPos == 16 || RtPos == 22)) return;
			if (CDB.CDB05Syozoku.PC05[cPtIx] == 0 && (RtPos == 5 || RtPos == 11 || RtPos == 17 || RtPos == 23)) return;
			if (CDB.CDB05Syozoku.PC06[cPtIx] == 0 && (RtPos == 6 || RtPos == 12 || RtPos == 18 || RtPos == 24)) return;
			KDB.PtRankPos = RtPos;
			GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = EntSW;
		}
		// Return hides the rank cursors and shows Cursor580 on the button before EnterSW 125
		// closes the view.
		if (EntSW == 125) { // ランク
			GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Cursor580").transform.position = new Vector3(0, -267, -110);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = EntSW;
		}
		// Duty slots put Cursor170 on the chosen slot at z -160 before the delay.
		if (EntSW >= 126 && EntSW <= 129) { // 分担
			if (EntSW == 126) GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 100f, -160f);
			if (EntSW == 127) GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 20f, -160f);
			if (EntSW == 128) GameObject.Find("Cursor170").transform.position = new Vector3(85f, 100f, -160f);
			if (EntSW == 129) GameObject.Find("Cursor170").transform.position = new Vector3(85f, 20f, -160f);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = EntSW;
		}
		// Material buttons put Cursor150 on the chosen button; 140 moves no cursor and only starts
		// the return from the detail view.
		if (EntSW >= 131 && EntSW <= 140) { // 素材一覧
			if (EntSW == 131) GameObject.Find("Cursor150").transform.position = new Vector3(-150f, 180f, -120f);
			if (EntSW == 132) GameObject.Find("Cursor150").transform.position = new Vector3(0f, 180f, -120f);
			if (EntSW == 133) GameObject.Find("Cursor150").transform.position = new Vector3(150f, 180f, -120f);
			if (EntSW == 134) GameObject.Find("Cursor150").transform.position = new Vector3(-150f, 100f, -120f);
			if (EntSW == 135) GameObject.Find("Cursor150").transform.position = new Vector3(0f, 100f, -120f);
			if (EntSW == 136) GameObject.Find("Cursor150").transform.position = new Vector3(150f, 100f, -120f);
			if (EntSW == 137) GameObject.Find("Cursor150").transform.position = new Vector3(-150f, 20f, -120f);
			if (EntSW == 138) GameObject.Find("Cursor150").transform.position = new Vector3(0f, 20f, -120f);
			if (EntSW == 139) GameObject.Find("Cursor150").transform.position = new Vector3(150f, 20f, -120f);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = EntSW;
		}
		// Choice 251 also hides the menu labels, because its handler fades out and leaves the
		// scene.
		if (EntSW >= 251 && EntSW <= 253) { // 担当する場所
			if (EntSW == 251) SceneChangeProc();
			if (EntSW == 251) GameObject.Find("Cursor340").transform.position = new Vector3(0f, 180f, -160f);
			if (EntSW == 252) GameObject.Find("Cursor340").transform.position = new Vector3(0f, 100f, -160f);
			if (EntSW == 253) GameObject.Find("Cursor340").transform.position = new Vector3(0f, 20f, -160f);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = EntSW;
		}
		// Dismissing a message goes through the delay as well; the EnterSW 999 handler in Update
		// then closes it.
		if (EntSW == 999) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = EntSW;
		}
	}
}
