/*
 * Runs a library scene as a Unity MonoBehaviour. From a six-row menu the player can open a music
 * list, a monster list with a detail view, an achievement list, a save-data upload form, the
 * ending scene, or a return to another scene. Update turns keys, joystick buttons and stick
 * movement into a pending code in Inkey. OnGUI draws invisible buttons and reduces every input to
 * one command code; moves shift cursor objects, and a confirmed choice is stored in EnterSW. OnGUI
 * then counts EnterCnt up, and Update runs that choice once the count reaches KDB.KeyResponse,
 * usually switching the screen in CtrlSW. List contents pass through SendMessage calls and the
 * shared UDB.wkArea slots, and the upload posts the Base64 save file from a coroutine whose reply
 * Update polls.
 */
using UnityEngine;
using System;
using System.Collections;
public class CLibrary : MonoBehaviour {
/// <summary>
/// Style for every invisible button and for the keyword text field; Start gives it the FontSize18
/// font and a size taken from CPositionSet.GUItextFontSizeGet.
/// </summary>
public GUIStyle	NonSty;
public GUIStyle	AndSty;
	/// <summary>
	/// Image variant flag for the monster detail view, handed to ObjSetting in wkAreaInt[1];
	/// command 53 flips it between 0 and 1 and then keeps whatever value ObjSetting leaves in that
	/// slot.
	/// </summary>
	private	short SvMnsGzo=1;
	/// <summary>
	/// Current screen: 0 menu, 1 music list, 2 monster list, 3 monster detail, 4 achievement list,
	/// 15 upload form, 16 upload result, -999 quit dialog.
	/// </summary>
	private	short CtrlSW;
	/// <summary>
	/// Confirmed command waiting to run. While it is nonzero OnGUI only counts EnterCnt up and
	/// ignores input; Update runs the matching branch once EnterCnt reaches KDB.KeyResponse, and
	/// most branches then set both back to 0.
	/// </summary>
	private	short EnterSW;
	private	short EnterCnt;
	/// <summary>
	/// Every screen's button block in OnGUI requires this to be 0; at 1 a pending key becomes
	/// command 999, which matches none of the command branches.
	/// </summary>
	private	short ErrorSW;
	/// <summary>
	/// Key code from Update, at most one per frame, taken by OnGUI as its command: 1 up, 2 down, 3
	/// left, 4 right, 5 confirm, 6 cancel, 7 F12, 8 S, 9 A, 10 C.
	/// </summary>
	private	short Inkey;
	/// <summary>
	/// ID of the monster in the detail view; commands 52 and 55 search the list for it to find its
	/// neighbours, and 54 scrolls the rebuilt list back to it.
	/// </summary>
	private	short SvMnsSID;
	/// <summary>
	/// Set to 1 by EnterHanbetu when the keyword text contained a newline; cleared at the start of
	/// each upload-form pass in OnGUI.
	/// </summary>
	private	short wkPushE = 0;
	/// <summary>
	/// Keyword typed on the upload form; it is cut or padded to exactly 8 characters before sending
	/// and shown on row 4 after a successful send.
	/// </summary>
	private	string wkPushAr = string.Empty;
	/// <summary>
	/// Stays 0 until the upload form has given the text field focus once, so focus is forced only
	/// on the form's first pass.
	/// </summary>
	private	short wkFocus = 0;
	/// <summary>
	/// Base64 form of the save file, posted as the cdb field by Tuusin.
	/// </summary>
	private	string StrPost = string.Empty;
	private string StrGet = string.Empty;
	/// <summary>
	/// Becomes true once the upload coroutine is started, so CDBDataSosin starts it at most once
	/// for this component.
	/// </summary>
	private bool TuusinSW = false;
	/// <summary>
	/// True for mouse input; Start clears it on iPhone and Android, which switches list scrolling,
	/// tap handling and the long-press button to touch input.
	/// </summary>
	private bool mouseSW = true;
	/// <summary>
	/// Rectangle arrays for GUI buttons: the literals fill elements 0–3, while every GUI.Button
	/// reads its rectangle from elements 4–7, which hold 0 until a positioning call has filled
	/// them. Btn01T to Btn06T are the six menu rows; rows 5 and 6 are reused as send and cancel on
	/// the upload form.
	/// </summary>
	private	float[]	Btn01T = {	300,100,360, 80,0,0,0,0};
	private	float[]	Btn02T = {	300,180,360, 80,0,0,0,0};
	private	float[]	Btn03T = {	300,260,360, 80,0,0,0,0};
	private	float[]	Btn04T = {	300,340,360, 80,0,0,0,0};
	private	float[]	Btn05T = {	300,420,360, 80,0,0,0,0};
	private	float[]	Btn06T = {	300,500,360, 80,0,0,0,0};
	/// <summary>
	/// Keyword text field on the upload form.
	/// </summary>
	private	float[]	BPnm1p = {	380,350,280, 80,0,0,0,0};
	/// <summary>
	/// Monster detail buttons: Z1 previous (52), Z2 and Z9 image toggle (53), Z3 back to the list
	/// (54), Z4 next (55).
	/// </summary>
	private	float[]	BtnZ1T = {	180,547,150, 80,0,0,0,0};
	private	float[]	BtnZ2T = {	330,547,150, 80,0,0,0,0};
	private	float[]	BtnZ3T = {	480,547,150, 80,0,0,0,0};
	private	float[]	BtnZ4T = {	630,547,150, 80,0,0,0,0};
	private	float[]	BtnZ9T = {	170, 30,260,270,0,0,0,0};
	/// <summary>
	/// Six achievement rows, then BLstRt, the return button shared by all lists; ButtonSetItiran
	/// fills them from wkAreaStr[0].
	/// </summary>
	private	float[]	BLst01 =  {0,0,0,0,0,0,0,0};
	private	float[]	BLst02 =  {0,0,0,0,0,0,0,0};
	private	float[]	BLst03 =  {0,0,0,0,0,0,0,0};
	private	float[]	BLst04 =  {0,0,0,0,0,0,0,0};
	private	float[]	BLst05 =  {0,0,0,0,0,0,0,0};
	private	float[]	BLst06 =  {0,0,0,0,0,0,0,0};
	private	float[]	BLstRt =  {0,0,0,0,0,0,0,0};
	/// <summary>
	/// Ten cells of the two-column grid used by the music and monster lists, left (L) and right (R)
	/// per row, filled by ButtonSetItiran from wkAreaStr[1]; each right cell's left edge also
	/// splits touch taps into columns.
	/// </summary>
	private	float[]	BLsb1L =  {0,0,0,0,0,0,0,0};
	private	float[]	BLsb1R =  {0,0,0,0,0,0,0,0};
	private	float[]	BLsb2L =  {0,0,0,0,0,0,0,0};
	private	float[]	BLsb2R =  {0,0,0,0,0,0,0,0};
	private	float[]	BLsb3L =  {0,0,0,0,0,0,0,0};
	private	float[]	BLsb3R =  {0,0,0,0,0,0,0,0};
	private	float[]	BLsb4L =  {0,0,0,0,0,0,0,0};
	private	float[]	BLsb4R =  {0,0,0,0,0,0,0,0};
	private	float[]	BLsb5L =  {0,0,0,0,0,0,0,0};
	private	float[]	BLsb5R =  {0,0,0,0,0,0,0,0};
	/// <summary>
	/// Screen area where touch drags scroll a list; ButtonSLDPosSet rebuilds it from the
	/// control-button layout, and the literal values remain only when that layout value is outside
	/// 1–6.
	/// </summary>
	private	float[]	CllSLD = {185,118,580,400,0,0,0,0};
	/// <summary>
	/// Deadline of the long press on the Pkey button, one second after the press starts; 0 means no
	/// press is being timed.
	/// </summary>
	private	float	TwTime;
	/// <summary>
	/// Current and last nonzero stick values; a move is sent when the stick returns to 0 after full
	/// deflection.
	/// </summary>
	private	float	InpHor1;
	private	float	InpHor2;
	private	float	InpVtc1;
	private	float	InpVtc2;
	/// <summary>
	/// Wheel movement this frame and its running total; OnGUI turns a total of 0.20 either way into
	/// one list step.
	/// </summary>
	private	float	InpWhl;
	private	float	InpWhlUpDw;
	/// <summary>
	/// Start and current y of a list drag, measured from the top of the screen; each scroll step
	/// moves ySiten one step toward ySyuten.
	/// </summary>
	private	float	ySiten;
	private	float	ySyuten;
	private	float	yMoveByo;
	/// <summary>
	/// Set to 1 once a touch drag has scrolled the list; while it is 0, a touch release is read as
	/// a tap on a row.
	/// </summary>
	private	short	yMoveSw;
	/// <summary>
	/// yListStr holds the comma-split IDs of the open list, yListSnd the unsplit string passed on
	/// to ItiranCreate, yListLen its entry count and yListPos the index of the first visible entry.
	/// </summary>
	private	short	yListLen;
	private	short	yListPos;
	private	string	yListSnd;
	private	string[]	yListStr;
	/// <summary>
	/// 1 when the monster list was empty at Start; menu row 2 is then drawn in KDB.Iro[4], the
	/// colour that makes a menu row unselectable.
	/// </summary>
	private	short	yNotTbtSW;
	void Start () {
		// Vsync off with a 60 fps target; the confirmation delay counts OnGUI calls, so its length
		// follows the frame rate.
		QualitySettings.vSyncCount = 0;	//追記
		Application.targetFrameRate = 60;
		// With KDB.UDBReadSW at 0 the scene creates the user file and loads the KDB, LDB and CDB
		// data itself, and sets UDB.Matagi so that leaving goes to MatiHazure01 with ID 112.
		if (KDB.UDBReadSW==0) {
			UDB.Matagi.ID = 112;
			UDB.Matagi.SceneName = "MatiHazure01";
			UDBCreate.UDBCreateSect();		//ユーザー情報ファイル作成
			KDBInput.KDBInputSect();	//環境情報入力
			KDBInput.LDBInputSect();	//ＬＤＢ入力
			CDBInput.CDBInputSect();	//ＣＤＢ入力
		}
		// Error and help cameras start off; the help camera's view is opened later through
		// HelpScript.
		GameObject.Find("ErrCamera").camera.enabled=false;
		GameObject.Find("HelpCamera").camera.enabled=false;
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000.0f,9000.0f,10.0f);
		GameObject.Find("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM;
		GameObject.Find("SEPlayer").audio.volume = KDB.VolumeSE;
		// Touch platforms use taps and drags instead of mouse position and buttons.
		if (Application.platform == RuntimePlatform.IPhonePlayer) { mouseSW = false; }
		if (Application.platform == RuntimePlatform.Android) { mouseSW = false; }
		CPositionSet.GUItextPositionSetting();
		CPositionSet.KeyImagePositionSetting();
		ButtonPosSet();
		// ButtonSetItiran parses the list button rectangles from wkAreaStr[0] and [1] right after
		// the ItiranButtonPos message and then empties slots 0–3, which leaves slot 0 free for the
		// MonsDataCreate result read below.
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");
		ButtonSetItiran();
		// ButtonSLDPosSet reads BLstRt[5], so it has to follow ButtonSetItiran.
		ButtonSLDPosSet();
		CPositionSet.KeyImagePositionSetting();
		GameObject.Find("HaikText").guiText.text=string.Empty;
		GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)0);
		GameObject.Find("Script_Assist").SendMessage("MonsDataCreate");
		// The monster list is read only to learn whether it is empty: Split on an empty string
		// returns one empty element, which the check below detects.
		yListPos = 0;
		yListSnd = UDB.wkArea.wkAreaStr[0];
		yListStr = yListSnd.Split(',');
		yListLen = (short)yListStr.Length;
		if (yListStr[0]== string.Empty) { yNotTbtSW = 1; }
		if (yNotTbtSW== 1) { GameObject.Find("GBtn02").guiText.material.color = KDB.Iro[4]; }
		NonSty.font     = GameObject.Find("FontSize18").guiText.font;
		NonSty.fontSize = (int)CPositionSet.GUItextFontSizeGet(0);
	//ヘルプ説明文
		if (CDB.CDB50ETC.SW[90] == 0) {
			CDB.CDB50ETC.SW[90] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu();
		}
	}
	/// <summary>
	/// Runs once per frame: handles the quit dialog, captures one key into Inkey, then runs the
	/// delayed effect of a waiting EnterSW command.
	/// </summary>
	void Update () {
		if (KDB.HelpDispSW == true) { return; }	//ヘルプ表示中の場合は下はスルー
		// On platformSW 3, Home, Escape or Menu opens the quit dialog; the current screen goes to
		// KDB.QuitCtrlSW unless the dialog is already open, so the saved screen is not overwritten
		// with -999.
		if (KDB.platformSW== 3) {
			if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
				if (CtrlSW != -999) { KDB.QuitCtrlSW = CtrlSW; }
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				CtrlSW = -999;
				KDB.KDBQuitSet((short)0);
				return;
			}
		}
		// QuitEntSW is set by the dialog in OnGUI (1 quit, 2 stay) and QuitEntCnt counts up there;
		// after KDB.KeyResponse counts the app quits, or the dialog closes and the saved screen
		// comes back.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) { Application.Quit(); }
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			KDB.KDBQuitSet((short)1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		if (Input.GetKey(KeyCode.F1) && UDB.DebugSW == true) {
			UDB.DebugScene = "Library";
			Application.LoadLevel("CheckIt");
		}
		// Each key returns at once, so only one code is taken per frame, and on that frame the
		// stick, joystick and command branches below do not run.
		if (Input.GetKeyDown(KeyCode.UpArrow  )){ Inkey = 1; return; }
		if (Input.GetKeyDown(KeyCode.Keypad8  )){ Inkey = 1; return; }
		if (Input.GetKeyDown(KeyCode.DownArrow)){ Inkey = 2; return; }
		if (Input.GetKeyDown(KeyCode.Keypad2  )){ Inkey = 2; return; }
		if (Input.GetKeyDown(KeyCode.LeftArrow)){ Inkey = 3; return; }
		if (Input.GetKeyDown(KeyCode.Keypad4  )){ Inkey = 3; return; }
		if (Input.GetKeyDown(KeyCode.RightArrow)){ Inkey= 4; return; }
		if (Input.GetKeyDown(KeyCode.Keypad6  )){ Inkey = 4; return; }
		if (Input.GetKeyDown(KeyCode.Z        )){ Inkey = 5; return; }
		if (Input.GetKeyDown(KeyCode.Return   )){ Inkey = 5; return; }
		if (Input.GetKeyDown(KeyCode.X        )){ Inkey = 6; return; }
		if (Input.GetKeyDown(KeyCode.Escape   )){ Inkey = 6; return; }
		if (Input.GetKeyDown(KeyCode.F12      )){ Inkey = 7; return; }
		if (Input.GetKeyDown(KeyCode.S        )){ Inkey = 8; return; }
		if (Input.GetKeyDown(KeyCode.A        )){ Inkey = 9; return; }
		if (Input.GetKeyDown(KeyCode.C        )){ Inkey =10; return; }
		InpWhl = Input.GetAxis("Mouse ScrollWheel");
		if (InpWhl != 0) { InpWhlUpDw += InpWhl; }		//マウスホイール蓄積回転量
		InpHor1 = Input.GetAxis("Horizontal");
		if (InpHor1 != 0) { InpHor2 = InpHor1; }	//前回の入力情報
		InpVtc1 = Input.GetAxis("Vertical");
		if (InpVtc1 != 0) { InpVtc2 = InpVtc1; }	//前回の入力情報
		// A move fires on the frame the stick falls back to 0 after full deflection: -1 then 0 on
		// the horizontal axis gives Inkey 3 and clears InpHor2. A release from partial deflection
		// does not fire.
		if (InpHor1 == 0) {
			if (InpHor2 <= -1) { Inkey = 3; InpHor2 = 0; return; }
			if (InpHor2 >=  1) { Inkey = 4; InpHor2 = 0; return; }
		}
		if (InpVtc1 == 0) {
			if (InpVtc2 <= -1) { Inkey = 2; InpVtc2 = 0; return; }
			if (InpVtc2 >=  1) { Inkey = 1; InpVtc2 = 0; return; }
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton1)     ){ Inkey = 5; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton2)     ){ Inkey = 6; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton3)     ){ Inkey =10; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton0)     ){ Inkey = 8; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton9)     ){ Inkey = 9; return; }
		// KDB.SaveCnt counts down the save message through SaveTextDisp while it is above 0.
		if (KDB.SaveCnt>0) { KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt); }
		// Command 7 (F12) returns to Title01 with a reset and without keeping the music playing.
		if (EnterSW== 7 && EnterCnt >= KDB.KeyResponse) {
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		// EnterSW 8 runs at once, without waiting for the count: it redoes the control layout and
		// the drag area that depends on it.
		if (EnterSW== 8) {
			CPositionSet.CtrlPositionChange();
			ButtonSLDPosSet();
			EnterSW = 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		if (EnterSW== 9) {	//ヘルプオープン
			// Over the last 40 counts the help fade alpha falls 6.2 per count: with KeyResponse
			// 50, EnterCnt 10 gives 248 and EnterCnt 50 gives 0, after which the help view opens.
			float wkAlpha = ((short)KDB.KeyResponse - EnterCnt) * 6.2f;
			if (wkAlpha <= 0) { wkAlpha = 0; }
			if ((EnterCnt+40) >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut((short)2,wkAlpha);
			}
			if (EnterCnt >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut((short)2,255.0f);
				EnterSW = 0;		//こんごのうごきはありえね
				EnterCnt= 0;
				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp",1701);
			}
		}
		// Menu row 1 opens the music list: BGMDispProc and BGMName run first, then the list is
		// read from wkAreaStr[0], the slot is emptied, and type 81 is drawn from position 0.
		if (EnterSW==11 && EnterCnt >= KDB.KeyResponse) {
			GameObject.Find("Script_Assist").SendMessage("BGMDispProc");
			GameObject.Find("Script_Assist").SendMessage("BGMName");
			yListPos = 0;
			yListSnd = UDB.wkArea.wkAreaStr[0];
			yListStr = yListSnd.Split(',');
			yListLen = (short)yListStr.Length;
			UDB.wkArea.wkAreaStr[0] = string.Empty;		//かたづけ
			ItiranHyouReady("81," + yListPos + "," + yListSnd,0);
			CtrlSW = 1;
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		// Menu rows 2 and 3 follow the same steps: the monster list (type 82, CtrlSW 2) and the
		// achievement list from Script_Trophy (type 83, CtrlSW 4).
		if (EnterSW==12 && EnterCnt >= KDB.KeyResponse) {
			GameObject.Find("Script_Assist").SendMessage("MonsDataCreate");
			yListPos = 0;
			yListSnd = UDB.wkArea.wkAreaStr[0];
			yListStr = yListSnd.Split(',');
			yListLen = (short)yListStr.Length;
			UDB.wkArea.wkAreaStr[0] = string.Empty;		//かたづけ
			ItiranHyouReady("82," + yListPos + "," + yListSnd,0);
			CtrlSW = 2;
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		if (EnterSW==13 && EnterCnt >= KDB.KeyResponse) {
			GameObject.Find("Script_Trophy").SendMessage("TrophyDataCreate");
			yListPos = 0;
			yListSnd = UDB.wkArea.wkAreaStr[0];
			yListStr = yListSnd.Split(',');
			yListLen = (short)yListStr.Length;
			UDB.wkArea.wkAreaStr[0] = string.Empty;		//かたづけ
			ItiranHyouReady("83," + yListPos + "," + yListSnd,0);
			CtrlSW = 4;
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		// Menu row 4 loads the Ending scene.
		if (EnterSW==14 && EnterCnt >= KDB.KeyResponse) {
			Application.LoadLevel("Ending");
		}
		// Menu row 5 turns the menu rows into the upload form: row 2 holds the explanation, row 4
		// stays empty until a successful send, rows 5 and 6 become send and cancel, and CtrlSW 15
		// makes OnGUI draw the text field.
		if (EnterSW==15 && EnterCnt >= KDB.KeyResponse) {	//データ送信
			string wkMsg = string.Empty;
			wkMsg += "不具合が発生時、調査の為にRenraLio" + '\n';
			wkMsg += "へデータを送っていただく場合がありま" + '\n';
			wkMsg += "す。ご協力してくださる場合は下の入力" + '\n';
			wkMsg += "欄にアルファベット大文字で８桁のパス" + '\n';
			wkMsg += "ワードを入力し「送信する」を選択くだ" + '\n';
			wkMsg += "さい。データは不具合の調査以外には使" + '\n';
			wkMsg += "用いたしません。";
			GameObject.Find("NameCube").transform.position = new Vector3(0,-40,-130);
			GameObject.Find("GTitle").guiText.text = "データ送信";
			GameObject.Find("GBtn01").guiText.text = string.Empty;
			GameObject.Find("GBtn02").guiText.text = wkMsg;
			GameObject.Find("GBtn02").guiText.lineSpacing = 0.9f;
			GameObject.Find("GBtn02").guiText.material.color = KDB.Iro[0];
			GameObject.Find("GBtn03").guiText.text = string.Empty;
			GameObject.Find("GBtn04").guiText.text = string.Empty;	//「keyword:XXXXXXXX」はここ
			GameObject.Find("GBtn05").guiText.text = "送信する";
			GameObject.Find("GBtn06").guiText.text = "送信しない";
			CtrlSW = 15;
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		// Menu row 6 leaves to UDB.Matagi.SceneName; a return to ID 111 also sets KDB.ResetSW.
		if (EnterSW==16 && EnterCnt >= KDB.KeyResponse) {
			if (UDB.Matagi.ID== 111) { KDB.ResetSW = 1; }
			KDB.BGMKeizoku = 0;
			Application.LoadLevel(UDB.Matagi.SceneName);
		}
		// Music cells 21–30 map to list index yListPos + (EnterSW - 21): with yListPos 4, cell 23
		// plays entry 6. The entry's number 1–14 picks KDB.BGM01 to BGM14; any other number keeps
		// the current clip, which is then restarted on loop.
		if (EnterSW>=21 && EnterSW<=30 && EnterCnt >= KDB.KeyResponse) {
			short	iX = (short)(yListPos + EnterSW - 21);
			if (short.Parse(yListStr[iX])== 1) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM01; }
			if (short.Parse(yListStr[iX])== 2) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM02; }
			if (short.Parse(yListStr[iX])== 3) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM03; }
			if (short.Parse(yListStr[iX])== 4) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM04; }
			if (short.Parse(yListStr[iX])== 5) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM05; }
			if (short.Parse(yListStr[iX])== 6) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM06; }
			if (short.Parse(yListStr[iX])== 7) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM07; }
			if (short.Parse(yListStr[iX])== 8) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM08; }
			if (short.Parse(yListStr[iX])== 9) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM09; }
			if (short.Parse(yListStr[iX])==10) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM10; }
			if (short.Parse(yListStr[iX])==11) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM11; }
			if (short.Parse(yListStr[iX])==12) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM12; }
			if (short.Parse(yListStr[iX])==13) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM13; }
			if (short.Parse(yListStr[iX])==14) { GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM14; }
			GameObject.Find("Script_Assist").SendMessage("BGMName");
			GameObject.Find("BGMKanri(Clone)").audio.loop= true;
			GameObject.Find("BGMKanri(Clone)").audio.Play();
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		// Leaving the music list restores the menu objects and clears the list, then greys menu
		// row 2 again when the monster list is empty.
		if (EnterSW==31 && EnterCnt >= KDB.KeyResponse) {
			GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)0);
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			if (yNotTbtSW== 1) { GameObject.Find("GBtn02").guiText.material.color = KDB.Iro[4]; }
			CtrlSW = 0;
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		// Monster cells 41–50 use the same index rule with offset 41. The ID and SvMnsGzo go to
		// ObjSetting(1) through wkAreaInt[0] and [1], which are zeroed afterwards; Cursor150
		// starts on the toggle button at x -75 and CtrlSW 3 shows the detail view.
		if (EnterSW>=41 && EnterSW<=50 && EnterCnt >= KDB.KeyResponse) {
			short	iX = (short)(yListPos + EnterSW - 41);
			short	wkID = short.Parse(yListStr[iX]);				//配置対象ＩＤ
			UDB.wkArea.wkAreaInt[0] = wkID;
			UDB.wkArea.wkAreaInt[1] = SvMnsGzo;
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)1);
			GameObject.Find("Cursor150").transform.position = new Vector3(-75,-268,-150);
			GameObject.Find("Cursor150").layer = 9;
			SvMnsSID = wkID;
			UDB.wkArea.wkAreaInt[0]= 0;		//かたづけ
			UDB.wkArea.wkAreaInt[1]= 0;		//かたづけ
			CtrlSW = 3;
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		if (EnterSW==51 && EnterCnt >= KDB.KeyResponse) {
			GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)0);
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			CtrlSW = 0;
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		// Commands 52 and 55 step to the previous or next monster: a linear scan finds SvMnsSID in
		// yListStr, stopping at an empty entry, and takes the index one back or one forward. Past
		// either end the view stays on the current monster; for example, 52 with the ID at index 0
		// gives -1.
		if (EnterSW==52 || EnterSW==55) {
			if (EnterCnt >= KDB.KeyResponse) {
				short	iX = 0;
				short	Mv = -1;
				for (short ii= 0; ii< yListLen; ii++) {
					if (yListStr[ii]== string.Empty) { Mv = -1; break; }
					if (short.Parse(yListStr[ii])== SvMnsSID) { Mv = ii; break; }
				}
				if (EnterSW==52) { iX = (short)(Mv - 1); }
				if (EnterSW==55) { iX = (short)(Mv + 1); }
				if (EnterSW==52 && iX <= -1       ) { CtrlSW = 3; EnterSW = 0; EnterCnt = 0; return; }
				if (EnterSW==55 && iX >= yListLen ) { CtrlSW = 3; EnterSW = 0; EnterCnt = 0; return; }
				UDB.wkArea.wkAreaInt[1] = SvMnsGzo;				//ＩＤ移動なので画像はかそのまま
				UDB.wkArea.wkAreaInt[0] = short.Parse(yListStr[iX]);
				SvMnsSID = short.Parse(yListStr[iX]);
				GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)1);
				UDB.wkArea.wkAreaInt[0]= 0;		//かたづけ
				EnterSW= 0;		//こんごのうごきはありえね
				EnterCnt= 0;
			}
		}
		// The image toggle flips SvMnsGzo between 0 and 1 through wkAreaInt[1] and reads the slot
		// back after ObjSetting, so a value written there by ObjSetting takes effect.
		if (EnterSW==53 && EnterCnt >= KDB.KeyResponse) {
			if (SvMnsGzo== 1) { UDB.wkArea.wkAreaInt[1] = 0; }
			if (SvMnsGzo== 0) { UDB.wkArea.wkAreaInt[1] = 1; }
			UDB.wkArea.wkAreaInt[0] = SvMnsSID;
			GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)1);
			SvMnsGzo = (short)UDB.wkArea.wkAreaInt[1];
			UDB.wkArea.wkAreaInt[0]= 0;		//かたづけ
			UDB.wkArea.wkAreaInt[1]= 0;		//かたづけ
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		// Back from the detail view, the monster list is rebuilt and opened at the page that holds
		// SvMnsSID, moving 2 entries at a time. With the ID at index 13, windows 0–9 and 2–11 miss
		// and window 4–13 holds it at offset 9, the right cell of the bottom row (140, -168). The
		// loop ends only when the ID is found.
		if (EnterSW==54 && EnterCnt >= KDB.KeyResponse) {
			GameObject.Find("Script_Assist").SendMessage("ObjVisivble",(short)1);
			GameObject.Find("Script_Assist").SendMessage("MonsDataCreate");
			yListSnd = UDB.wkArea.wkAreaStr[0];
			yListStr = yListSnd.Split(',');
			yListLen = (short)yListStr.Length;
			yListPos = 0;
			UDB.wkArea.wkAreaStr[0] = string.Empty;		//かたづけ
			while (true) {
				short	wkNoCnt = 0;
				for (short ii= yListPos; ii< (yListPos+10); ii++) {
					if (short.Parse(yListStr[ii])== SvMnsSID) {
						if (ii - yListPos == 0) { GameObject.Find("Cursor290").transform.position = new Vector3(-150,152,-110); }
						if (ii - yListPos == 1) { GameObject.Find("Cursor290").transform.position = new Vector3( 140,152,-110); }
						if (ii - yListPos == 2) { GameObject.Find("Cursor290").transform.position = new Vector3(-150, 72,-110); }
						if (ii - yListPos == 3) { GameObject.Find("Cursor290").transform.position = new Vector3( 140, 72,-110); }
						if (ii - yListPos == 4) { GameObject.Find("Cursor290").transform.position = new Vector3(-150, -8,-110); }
						if (ii - yListPos == 5) { GameObject.Find("Cursor290").transform.position = new Vector3( 140, -8,-110); }
						if (ii - yListPos == 6) { GameObject.Find("Cursor290").transform.position = new Vector3(-150,-88,-110); }
						if (ii - yListPos == 7) { GameObject.Find("Cursor290").transform.position = new Vector3( 140,-88,-110); }
						if (ii - yListPos == 8) { GameObject.Find("Cursor290").transform.position = new Vector3(-150,-168,-110); }
						if (ii - yListPos == 9) { GameObject.Find("Cursor290").transform.position = new Vector3( 140,-168,-110); }
						wkNoCnt = 1;
						break;
					}
				}
				if (wkNoCnt== 1) { break; }
				yListPos = (short)(yListPos + 2);
			}
			// optSW 1 keeps the cursor placed above instead of the top-left default.
			ItiranHyouReady("82," + yListPos + "," + yListSnd,1);
			CtrlSW = 2;
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		if (EnterSW==56 && EnterCnt >= KDB.KeyResponse) {
			GameObject.Find("Script_Assist").SendMessage("ObjSetting",(short)0);
			GameObject.Find("Script_Assist").SendMessage("ObjVisivble",(short)2);
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			CtrlSW = 0;
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		// Confirming an achievement row only ends the wait; there is no further action.
		if (EnterSW>=61 && EnterSW<=66 && EnterCnt >= KDB.KeyResponse) {
			EnterSW= 0;		//こんごのうごきはありえね
			EnterCnt= 0;
		}
		// Command 71 shows a wait message and starts the upload; 72 cancels and leaves the way
		// menu row 6 does.
		if (EnterSW >= 71 && EnterSW <= 72) {
			if (EnterCnt >= KDB.KeyResponse) {
				if (EnterSW == 71) {
					GameObject.Find("GBtn05").guiText.text = "しばらくお待ち下さい";
					// CDBDataSosin moves EnterSW on to 73 once the upload has started.
					CDBDataSosin();
				}
				if (EnterSW == 72) {
					if (UDB.Matagi.ID== 111) { KDB.ResetSW = 1; }
					KDB.BGMKeizoku = 0;
					Application.LoadLevel(UDB.Matagi.SceneName);
				}
			}
		}
		if (EnterSW== 73) {
			// An empty StrGet means the upload coroutine has not finished. This branch polls every
			// frame until Tuusin sets "ok", "ng", "er" or "ti". Any other reply is reported as
			// "er".
			if (StrGet!= string.Empty) {
				// The second line names the return target only for MatiHazure01 and Title01; for
				// any other scene the message has only its first line.
				string wkMsg = "画面をタップ（クリック）すると" + '\n';
				if (UDB.Matagi.SceneName == "MatiHazure01") { wkMsg += "　　［街はずれ］に戻ります　　"; }
				if (UDB.Matagi.SceneName == "Title01"     ) { wkMsg += "　　［タイトル］に戻ります　　"; }
				// Cursor350 is hidden and ErrPoint shown; CtrlSW 16 makes any tap or key leave
				// through EnterSW 74.
				GameObject.Find("Cursor350").transform.position = new Vector3(0,0,200);
				GameObject.Find("ErrPoint").transform.position = new Vector3(0,-265,-200);
				GameObject.Find("ErrPoint").layer = 0;
				// On success, row 4 shows the keyword that was posted.
				if (StrGet== "ok") {
					GameObject.Find("NameCube").transform.position = new Vector3(-180,40,200);
					GameObject.Find("GBtn04").guiText.material.color = KDB.Iro[0];
					GameObject.Find("GBtn04").guiText.text = "keyword:" + wkPushAr;
					GameObject.Find("GBtn05").guiText.text = "正常に送信されました";
					GameObject.Find("GBtn06").guiText.text = wkMsg;
				}
				if (StrGet== "ng") {
					GameObject.Find("GBtn05").guiText.lineSpacing = 0.8f;
					GameObject.Find("GBtn05").guiText.text = "　　　送信に失敗しました　　　" + '\n' + "パスワードは半角大文字８桁です";
					GameObject.Find("GBtn06").guiText.text = wkMsg;
				}
				if (StrGet== "er" || StrGet== "ti") {
					GameObject.Find("GBtn05").guiText.lineSpacing = 0.8f;
					GameObject.Find("GBtn05").guiText.text = " エラーが発生しました " + '\n' + "通信環境をご確認ください";
					GameObject.Find("GBtn06").guiText.text = wkMsg;
				}
				CtrlSW = 16;
				EnterSW= 0;		//こんごのうごきはありえね
				EnterCnt= 0;
			}
		}
		// Leaves after the upload result the same way as menu row 6.
		if (EnterSW== 74 && EnterCnt >= KDB.KeyResponse) {
			if (UDB.Matagi.ID== 111) { KDB.ResetSW = 1; }
			KDB.BGMKeizoku = 0;
			Application.LoadLevel(UDB.Matagi.SceneName);
		}
	}		//UpdateEnd
	/// <summary>
	/// Called by Unity for each GUI event, possibly several times a frame. Draws the invisible
	/// buttons for the current screen and reduces every input to one code in gCtrl. Codes 1–4 move
	/// a cursor and return; selection codes set EnterSW for Update to run later.
	/// </summary>
	void OnGUI () {
		if (KDB.HelpDispSW == true) { return; }	//ヘルプ表示中の場合は下はスルー
		CPositionSet.HelpYudoTenmetu();
		CPositionSet.KeyImgDisp((short)88);
		// gVary is 0 on screens without a list, 1 on the six-row achievement list and 2 on the
		// ten-cell grids; it selects the page size and scroll step used below.
		short	gCtrl = 0;
		short	gVary = 0;
		// The active cursor is the object with a negative z, because hidden cursors are parked at
		// positive z; Cursor350 is used when none of the screen's cursors is in front.
		GameObject wkObj = GameObject.Find("Cursor350");	//適当に表示可能なカーソルｏｂｊ検索
		Vector3 wkCCP = wkObj.transform.position;
		if (CtrlSW== 1 || CtrlSW== 2) { if (GameObject.Find("Cursor290").transform.position.z < 0) { wkObj = GameObject.Find("Cursor290"); } }
		if (CtrlSW== 1 || CtrlSW== 2) { if (GameObject.Find("Cursor580").transform.position.z < 0) { wkObj = GameObject.Find("Cursor580"); } }
		if (CtrlSW== 3          ) { if (GameObject.Find("Cursor150").transform.position.z < 0) { wkObj = GameObject.Find("Cursor150"); } }
		if (CtrlSW== 4          ) { if (GameObject.Find("Cursor580").transform.position.z < 0) { wkObj = GameObject.Find("Cursor580"); } }
		if (CtrlSW== 15         ) { if (GameObject.Find("Cursor350").transform.position.z < 0) { wkObj = GameObject.Find("Cursor350"); } }
		if (CtrlSW== 16         ) { if (GameObject.Find("ErrPoint" ).transform.position.z < 0) { wkObj = GameObject.Find("ErrPoint" ); } }
		if (CtrlSW== -999       ) { wkObj = GameObject.Find("QuitCursor"); }
		wkCCP = wkObj.transform.position;
		CPositionSet.Tenmetu(wkObj);
		// The keyword field takes at most 10 characters and is drawn before the wait check, so it
		// stays visible while a command is pending.
		if (CtrlSW == 15 && ErrorSW == 0) {
			GUI.SetNextControlName("wkName");
			wkPushAr = GUI.TextField(new Rect(BPnm1p[4],BPnm1p[5],BPnm1p[6],BPnm1p[7]), wkPushAr, 10,NonSty);
		}
		// While a command waits, each call only advances EnterCnt, so input is ignored until
		// Update clears EnterSW.
		if (EnterSW >=1) { EnterCnt += 1; return; }	//選択確定後のﾓﾆｬｸﾓﾆｬ処理中
		if (KDB.KDB02CtrlBtn.Pkey[4]== 0) { CPositionSet.KeyImagePositionSetting(); }	//vector0を描画するとｶｸｶｸ状態
		// The on-screen control buttons give the same codes as the keys: 1 up, 2 down, 3 left, 4
		// right, 5 confirm, 6 cancel, 7, and 9.
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]),string.Empty, NonSty)) {
			gCtrl = 1;
			CPositionSet.KeyImgDisp((short)1);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]),string.Empty, NonSty)) {
			gCtrl = 2;
			CPositionSet.KeyImgDisp((short)2);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]),string.Empty, NonSty)) {
			gCtrl = 3;
			CPositionSet.KeyImgDisp((short)3);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]),string.Empty, NonSty)) {
			gCtrl = 4;
			CPositionSet.KeyImgDisp((short)4);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]),string.Empty, NonSty)) {
			gCtrl = 5;
			CPositionSet.KeyImgDisp((short)5);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]),string.Empty, NonSty)) {
			gCtrl = 6;
			CPositionSet.KeyImgDisp((short)6);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]),string.Empty, NonSty)) {
			gCtrl = 7;
			CPositionSet.KeyImgDisp((short)7);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]),string.Empty, NonSty)) {
			gCtrl = 9;
			CPositionSet.KeyImgDisp((short)9);
		}
		// A key captured by Update overrides a control-button result from the same call.
		if (ErrorSW != 1 && Inkey != 0) { gCtrl = Inkey; Inkey = 0; }
		if (ErrorSW == 1 && Inkey != 0) { gCtrl = 999 ; Inkey = 0; }	//ＫＷ入力エラー
		// The screen buttons are checked after the keys, so a button clicked in the same call
		// takes precedence.
		if (CtrlSW == 0 && ErrorSW == 0) {		//ゲーム終了→タイトル戻り→街外れ戻り
			if (GUI.Button(new Rect(Btn01T[4],Btn01T[5],Btn01T[6],Btn01T[7]), string.Empty,NonSty)) { gCtrl = 11; }
			if (GUI.Button(new Rect(Btn02T[4],Btn02T[5],Btn02T[6],Btn02T[7]), string.Empty,NonSty)) { gCtrl = 12; }
			if (GUI.Button(new Rect(Btn03T[4],Btn03T[5],Btn03T[6],Btn03T[7]), string.Empty,NonSty)) { gCtrl = 13; }
			if (GUI.Button(new Rect(Btn04T[4],Btn04T[5],Btn04T[6],Btn04T[7]), string.Empty,NonSty)) { gCtrl = 14; }
			if (GUI.Button(new Rect(Btn05T[4],Btn05T[5],Btn05T[6],Btn05T[7]), string.Empty,NonSty)) { gCtrl = 15; }
			if (GUI.Button(new Rect(Btn06T[4],Btn06T[5],Btn06T[6],Btn06T[7]), string.Empty,NonSty)) { gCtrl = 16; }
		}
		if (CtrlSW == 1 && ErrorSW == 0) {		//ＢＧＭ鑑賞
			gVary = 2;		//ボタン割り当てが英数字かそうでないか
			// With touch input the cell buttons are drawn only when the whole list fits on one
			// page; longer lists get taps through the drag handling further down, where a tap
			// counts only if no scroll happened.
			if (mouseSW == true || (mouseSW == false && yListLen <= 10)) {
				if (InpWhlUpDw >= 0.20) { gCtrl = 1; InpWhl = 0; InpWhlUpDw = 0; }
				if (InpWhlUpDw <=-0.20) { gCtrl = 2; InpWhl = 0; InpWhlUpDw = 0; }
				if (GUI.Button(new Rect(BLsb1L[4],BLsb1L[5],BLsb1L[6],BLsb1L[7]), string.Empty,NonSty)) { gCtrl = 21; }
				if (GUI.Button(new Rect(BLsb1R[4],BLsb1R[5],BLsb1R[6],BLsb1R[7]), string.Empty,NonSty)) { gCtrl = 22; }
				if (GUI.Button(new Rect(BLsb2L[4],BLsb2L[5],BLsb2L[6],BLsb2L[7]), string.Empty,NonSty)) { gCtrl = 23; }
				if (GUI.Button(new Rect(BLsb2R[4],BLsb2R[5],BLsb2R[6],BLsb2R[7]), string.Empty,NonSty)) { gCtrl = 24; }
				if (GUI.Button(new Rect(BLsb3L[4],BLsb3L[5],BLsb3L[6],BLsb3L[7]), string.Empty,NonSty)) { gCtrl = 25; }
				if (GUI.Button(new Rect(BLsb3R[4],BLsb3R[5],BLsb3R[6],BLsb3R[7]), string.Empty,NonSty)) { gCtrl = 26; }
				if (GUI.Button(new Rect(BLsb4L[4],BLsb4L[5],BLsb4L[6],BLsb4L[7]), string.Empty,NonSty)) { gCtrl = 27; }
				if (GUI.Button(new Rect(BLsb4R[4],BLsb4R[5],BLsb4R[6],BLsb4R[7]), string.Empty,NonSty)) { gCtrl = 28; }
				if (GUI.Button(new Rect(BLsb5L[4],BLsb5L[5],BLsb5L[6],BLsb5L[7]), string.Empty,NonSty)) { gCtrl = 29; }
				if (GUI.Button(new Rect(BLsb5R[4],BLsb5R[5],BLsb5R[6],BLsb5R[7]), string.Empty,NonSty)) { gCtrl = 30; }
			}
			if (GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]), string.Empty,NonSty)) { gCtrl = 31; }
		}
		if (CtrlSW == 2 && ErrorSW == 0) {		//モンスター図鑑
			gVary = 2;		//ボタン割り当てが英数字かそうでないか
			if (mouseSW == true || (mouseSW == false && yListLen <= 10)) {
				if (InpWhlUpDw >= 0.20) { gCtrl = 1; InpWhl = 0; InpWhlUpDw = 0; }
				if (InpWhlUpDw <=-0.20) { gCtrl = 2; InpWhl = 0; InpWhlUpDw = 0; }
				if (GUI.Button(new Rect(BLsb1L[4],BLsb1L[5],BLsb1L[6],BLsb1L[7]), string.Empty,NonSty)) { gCtrl = 41; }
				if (GUI.Button(new Rect(BLsb1R[4],BLsb1R[5],BLsb1R[6],BLsb1R[7]), string.Empty,NonSty)) { gCtrl = 42; }
				if (GUI.Button(new Rect(BLsb2L[4],BLsb2L[5],BLsb2L[6],BLsb2L[7]), string.Empty,NonSty)) { gCtrl = 43; }
				if (GUI.Button(new Rect(BLsb2R[4],BLsb2R[5],BLsb2R[6],BLsb2R[7]), string.Empty,NonSty)) { gCtrl = 44; }
				if (GUI.Button(new Rect(BLsb3L[4],BLsb3L[5],BLsb3L[6],BLsb3L[7]), string.Empty,NonSty)) { gCtrl = 45; }
				if (GUI.Button(new Rect(BLsb3R[4],BLsb3R[5],BLsb3R[6],BLsb3R[7]), string.Empty,NonSty)) { gCtrl = 46; }
				if (GUI.Button(new Rect(BLsb4L[4],BLsb4L[5],BLsb4L[6],BLsb4L[7]), string.Empty,NonSty)) { gCtrl = 47; }
				if (GUI.Button(new Rect(BLsb4R[4],BLsb4R[5],BLsb4R[6],BLsb4R[7]), string.Empty,NonSty)) { gCtrl = 48; }
				if (GUI.Button(new Rect(BLsb5L[4],BLsb5L[5],BLsb5L[6],BLsb5L[7]), string.Empty,NonSty)) { gCtrl = 49; }
				if (GUI.Button(new Rect(BLsb5R[4],BLsb5R[5],BLsb5R[6],BLsb5R[7]), string.Empty,NonSty)) { gCtrl = 50; }
			}
			if (GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]), string.Empty,NonSty)) { gCtrl = 51; }
		}
		if (CtrlSW == 3 && ErrorSW == 0) {
			if (GUI.Button(new Rect(BtnZ1T[4],BtnZ1T[5],BtnZ1T[6],BtnZ1T[7]), string.Empty,NonSty)) { gCtrl = 52; }
			if (GUI.Button(new Rect(BtnZ2T[4],BtnZ2T[5],BtnZ2T[6],BtnZ2T[7]), string.Empty,NonSty)) { gCtrl = 53; }
			if (GUI.Button(new Rect(BtnZ9T[4],BtnZ9T[5],BtnZ9T[6],BtnZ9T[7]), string.Empty,NonSty)) { gCtrl = 53; }
			if (GUI.Button(new Rect(BtnZ3T[4],BtnZ3T[5],BtnZ3T[6],BtnZ3T[7]), string.Empty,NonSty)) { gCtrl = 54; }
			if (GUI.Button(new Rect(BtnZ4T[4],BtnZ4T[5],BtnZ4T[6],BtnZ4T[7]), string.Empty,NonSty)) { gCtrl = 55; }
		}
		// The achievement list uses the same rule with a six-row page.
		if (CtrlSW == 4 && ErrorSW == 0) {		//トロフィー
			gVary = 1;
			if (mouseSW == true || (mouseSW == false && yListLen <= 6)) {
				if (InpWhlUpDw >= 0.20) { gCtrl = 1; InpWhl = 0; InpWhlUpDw = 0; }
				if (InpWhlUpDw <=-0.20) { gCtrl = 2; InpWhl = 0; InpWhlUpDw = 0; }
				if (GUI.Button(new Rect(BLst01[4],BLst01[5],BLst01[6],BLst01[7]), string.Empty,NonSty)) { gCtrl = 61; }
				if (GUI.Button(new Rect(BLst02[4],BLst02[5],BLst02[6],BLst02[7]), string.Empty,NonSty)) { gCtrl = 62; }
				if (GUI.Button(new Rect(BLst03[4],BLst03[5],BLst03[6],BLst03[7]), string.Empty,NonSty)) { gCtrl = 63; }
				if (GUI.Button(new Rect(BLst04[4],BLst04[5],BLst04[6],BLst04[7]), string.Empty,NonSty)) { gCtrl = 64; }
				if (GUI.Button(new Rect(BLst05[4],BLst05[5],BLst05[6],BLst05[7]), string.Empty,NonSty)) { gCtrl = 65; }
				if (GUI.Button(new Rect(BLst06[4],BLst06[5],BLst06[6],BLst06[7]), string.Empty,NonSty)) { gCtrl = 66; }
			}
			if (GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]), string.Empty,NonSty)) { gCtrl = 56; }
		}
		if (CtrlSW == 15 && ErrorSW == 0) {		//データ送信
			// Cleared first so that only a newline found by EnterHanbetu in this call counts as
			// Enter.
			wkPushE = 0;
			GUI.SetNextControlName("wkKetei");
			if (GUI.Button(new Rect(Btn05T[4],Btn05T[5],Btn05T[6],Btn05T[7]), string.Empty,NonSty)) { gCtrl = 71; }
			GUI.SetNextControlName("wkCance");
			if (GUI.Button(new Rect(Btn06T[4],Btn06T[5],Btn06T[6],Btn06T[7]), string.Empty,NonSty)) { gCtrl = 72; }
			// While the text field has focus, Escape, key codes 278 or 319, or a cancel command
			// move focus to the cancel button, empty the field and turn the input into cancel (6).
			if (GUI.GetNameOfFocusedControl() == "wkName") {
				if (Event.current.keyCode == KeyCode.Escape || (int)Event.current.keyCode == 278 || (int)Event.current.keyCode == 319 || gCtrl==6) {
					GUI.FocusControl("wkCance");
					GameObject.Find("Cursor350").transform.position = new Vector3(90,60,-140);
					wkPushAr = string.Empty;
					gCtrl = 6;
				}
			}
			// On the form's first pass the field takes focus and the cursor is parked behind the
			// view.
			if (wkFocus== 0) { GUI.FocusControl("wkName"); GameObject.Find("Cursor350").transform.position = new Vector3(-90, 60,100); wkFocus= 1; }
			EnterHanbetu();
			// After a newline the keyword is fixed to exactly 8 characters and focus moves to the
			// send button: ABC becomes ABCXXXXX, ABCDEFGHIJ becomes ABCDEFGH, and 8 characters
			// stay unchanged.
			if (wkPushE == 1) {					//確定キーが押された
				GUI.FocusControl("wkKetei");		//入力欄のフォーカスを外す
				GameObject.Find("Cursor350").transform.position = new Vector3(0,-140,-140);
				if (wkPushAr.Length >= 9) { wkPushAr = wkPushAr.Substring(0,8); }
				if (wkPushAr.Length <= 7) { wkPushAr = (wkPushAr + "XXXXXXXX").Substring(0,8); }
			}
			// A click on the send button applies the same 8-character rule before the command is
			// handled.
			if (gCtrl == 71) {
				if (wkPushAr.Length >= 9) { wkPushAr = wkPushAr.Substring(0,8); }
				if (wkPushAr.Length <= 7) { wkPushAr = (wkPushAr + "XXXXXXXX").Substring(0,8); }
			}
			// The cursor stays hidden while the field has focus.
			if (GUI.GetNameOfFocusedControl() == "wkName") { GameObject.Find("Cursor350").transform.position = new Vector3(0, -140, 300); }	//入力欄フォーカス中
		}
		// On the result screen a tap anywhere or any command leaves through EnterSW 74.
		if (CtrlSW == 16 && ErrorSW == 0) {
			if (GUI.Button(new Rect(0,0,Screen.width,Screen.height), string.Empty,NonSty)) { EnterSW = 74; return; }
			if (gCtrl!=0) { EnterSW = 74; return; }
		}
		// Once a choice is made the dialog only counts QuitEntCnt for Update. Left and right
		// mirror QuitCursor between x -120 and 120; confirm at -120 quits (1), while confirm at
		// 120 or cancel anywhere stays (2). The final return keeps every other screen's handling
		// out while the dialog is open.
		if (CtrlSW == -999) {
			if (KDB.QuitEntSW >= 1) { KDB.QuitEntCnt += 1; return; }
			if (GUI.Button( new Rect(KDB.EndYs[4],KDB.EndYs[5],KDB.EndYs[6],KDB.EndYs[7]),string.Empty,NonSty)) { KDB.QuitEntSW = 1; }
			if (GUI.Button( new Rect(KDB.EndNo[4],KDB.EndNo[5],KDB.EndNo[6],KDB.EndNo[7]),string.Empty,NonSty)) { KDB.QuitEntSW = 2; }
			if (gCtrl != 0) {
				float wkx = GameObject.Find("QuitCursor").transform.position.x;
				if (gCtrl==3 || gCtrl==4) { wkx = wkx * -1; }
				if (gCtrl==3 || gCtrl==4) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); }
				if (gCtrl==5 && wkx==-120) { KDB.QuitEntSW = 1; }
				if (gCtrl==5 && wkx== 120) { KDB.QuitEntSW = 2; }
				if (gCtrl==6 && wkx==-120) { KDB.QuitEntSW = 2; }
				if (gCtrl==6 && wkx== 120) { KDB.QuitEntSW = 2; }
				GameObject.Find("QuitCursor").transform.position = new Vector3(wkx,-25,-120);
			}
			if (KDB.QuitEntSW == 1) { GameObject.Find("QuitCursor").transform.position = new Vector3(-120,-25,-120); }
			if (KDB.QuitEntSW == 2) { GameObject.Find("QuitCursor").transform.position = new Vector3( 120,-25,-120); }
			// A confirmed choice plays SE01, or SE02 when it came from cancel.
			if (KDB.QuitEntSW >= 1 && gCtrl!= 6) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
			if (KDB.QuitEntSW >= 1 && gCtrl== 6) { GameObject.Find("SEPlayer").SendMessage("SE02Play"); }
			return;
		}
		if (gVary == 0 && InpWhlUpDw != 0) { InpWhl = 0; InpWhlUpDw = 0; }	//ウェイトかけるとマウススクロール連続を１ノッチにできない。１フレームのみ０数値をｲﾝﾍﾟしとく。
		// Drag scrolling applies only when the list is longer than one page (6 rows or 10 cells).
		if ((gVary == 1 && yListLen > 6) || (gVary == 2 && yListLen > 10)) {
			short   yMoveOld = yListPos;
			// One scroll step needs a drag of one eighth of the screen height.
			short   wkTsize = (short)(Screen.height / 8);
			float   wkX = 0.0f;
			float   wkY = 0.0f;
			if (mouseSW == false) {
				if (Input.touchCount > 0) {
				Vector2 wkVec = Input.GetTouch(0).position;		//ﾀｯﾁ位置を取得
				wkVec.y = Screen.height - wkVec.y;					//スクリーン座標に変換
				// Only touches inside CllSLD count. Began starts a drag and clears yMoveSw, Moved
				// updates the end point, and Ended clears both ends and keeps the release point in
				// wkX and wkY for the tap check.
				if (CllSLD[4] <= wkVec.x && CllSLD[4]+CllSLD[6] >= wkVec.x && CllSLD[5] <= wkVec.y && CllSLD[5]+CllSLD[7] >= wkVec.y) {
					if (Input.touchCount > 0) { if (Input.GetTouch(0).phase == TouchPhase.Began) {
						ySyuten = wkVec.y;
						ySiten  = wkVec.y;
						yMoveSw = 0;
					}}
					if (Input.touchCount > 0) { if (Input.GetTouch(0).phase == TouchPhase.Moved) {
						ySyuten = wkVec.y;
					}}
					if (Input.touchCount > 0) { if (Input.GetTouch(0).phase == TouchPhase.Ended) {
						ySyuten = 0;
						ySiten  = 0;
						wkX = wkVec.x;
						wkY = wkVec.y;
					}}
				}
				}
			}
			// With the mouse, the press sets the start and holding the button updates the end; the
			// y flip gives both the same top-left origin as the GUI rectangles.
			if (mouseSW == true) {
				Vector2 wkVec = Input.mousePosition;
				wkVec.y = Screen.height - wkVec.y;
				if (Input.GetMouseButtonDown(0)) { ySiten = wkVec.y; }
				if (Input.GetMouseButton(0))     { ySyuten= wkVec.y; }
			}
			// Example with a screen height of 640 (step 80) in a grid: start 400 and end 230
			// differ by 170, so the list moves 2 entries and the start becomes 320; the next call
			// sees 90, moves again and gets 240; 10 then stops. A drag upward moves the list
			// forward.
			if (ySiten > ySyuten) {
				yMoveByo = ySiten - ySyuten;
				if (yMoveByo > wkTsize) {
					if (gVary == 1) { yListPos = (short)(yListPos + 1); }
					if (gVary == 2) { yListPos = (short)(yListPos + 2); }
					ySiten = ySiten - wkTsize;
					yMoveSw = 1;
				}
			}
			if (ySiten <= ySyuten) {
				yMoveByo = ySyuten - ySiten;
				if (yMoveByo > wkTsize) {
					if (gVary == 1) { yListPos = (short)(yListPos - 1); }
					if (gVary == 2) { yListPos = (short)(yListPos - 2); }
					ySiten = ySiten + wkTsize;
					yMoveSw = 1;
				}
			}
			// The position is clamped to 0 through yListLen minus the page size before redrawing;
			// with 23 grid entries the last page starts at 13.
			if (yListPos != yMoveOld) {
				string wkMsg = string.Empty;
				if (gVary == 1 && yListPos < 0        ) { yListPos = 0; }
				if (gVary == 2 && yListPos < 0        ) { yListPos = 0; }
				if (gVary == 1 && yListPos > yListLen - 6) { yListPos = (short)(yListLen - 6); }
				if (gVary == 2 && yListPos > yListLen -10) { yListPos = (short)(yListLen -10); }
				if (CtrlSW== 1) { wkMsg = "81," + yListPos + "," + yListSnd; }
				if (CtrlSW== 2) { wkMsg = "82," + yListPos + "," + yListSnd; }
				if (CtrlSW== 4) { wkMsg = "83," + yListPos + "," + yListSnd; }
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkMsg);
			}
			// A touch release with no scroll picks the row whose vertical span holds wkY; in the
			// grid, the right cell's left edge splits the columns. A tap on the right cell of row
			// 3 gives cell 6, that is 26 for music or 46 for monsters.
			if (mouseSW == false && gCtrl == 0 && yMoveSw == 0) {		//タッチ操作で移動が入らなかったときはボタン移動で処理する
				if (gVary == 1) {
					short wkIch = 0;
					if (BLst01[5] <= wkY && BLst01[5] + BLst01[7] >= wkY) { wkIch = 1; }
					if (BLst02[5] <= wkY && BLst02[5] + BLst02[7] >= wkY) { wkIch = 2; }
					if (BLst03[5] <= wkY && BLst03[5] + BLst03[7] >= wkY) { wkIch = 3; }
					if (BLst04[5] <= wkY && BLst04[5] + BLst04[7] >= wkY) { wkIch = 4; }
					if (BLst05[5] <= wkY && BLst05[5] + BLst05[7] >= wkY) { wkIch = 5; }
					if (BLst06[5] <= wkY && BLst06[5] + BLst06[7] >= wkY) { wkIch = 6; }
					if (wkIch >= 1) { gCtrl = (short)(wkIch + 60); }
				}
				if (gVary == 2) {
					short wkIch = 0;
					if (BLsb1L[5] <= wkY && BLsb1L[5] + BLsb1L[7] >= wkY && BLsb1R[4] >  wkX) { wkIch = 1; }
					if (BLsb1R[5] <= wkY && BLsb1R[5] + BLsb1R[7] >= wkY && BLsb1R[4] <= wkX) { wkIch = 2; }
					if (BLsb2L[5] <= wkY && BLsb2L[5] + BLsb2L[7] >= wkY && BLsb2R[4] >  wkX) { wkIch = 3; }
					if (BLsb2R[5] <= wkY && BLsb2R[5] + BLsb2R[7] >= wkY && BLsb2R[4] <= wkX) { wkIch = 4; }
					if (BLsb3L[5] <= wkY && BLsb3L[5] + BLsb3L[7] >= wkY && BLsb3R[4] >  wkX) { wkIch = 5; }
					if (BLsb3R[5] <= wkY && BLsb3R[5] + BLsb3R[7] >= wkY && BLsb3R[4] <= wkX) { wkIch = 6; }
					if (BLsb4L[5] <= wkY && BLsb4L[5] + BLsb4L[7] >= wkY && BLsb4R[4] >  wkX) { wkIch = 7; }
					if (BLsb4R[5] <= wkY && BLsb4R[5] + BLsb4R[7] >= wkY && BLsb4R[4] <= wkX) { wkIch = 8; }
					if (BLsb5L[5] <= wkY && BLsb5L[5] + BLsb5L[7] >= wkY && BLsb5R[4] >  wkX) { wkIch = 9; }
					if (BLsb5R[5] <= wkY && BLsb5R[5] + BLsb5R[7] >= wkY && BLsb5R[4] <= wkX) { wkIch = 10; }
					if (CtrlSW== 1 && wkIch >= 1) { gCtrl = (short)(wkIch + 20); }
					if (CtrlSW== 2 && wkIch >= 1) { gCtrl = (short)(wkIch + 40); }
				}
			}
		}
		// A short press on the Pkey button yields command 8.
		if (KeySetProc() == 8) { gCtrl = 8; }
		if (gCtrl == 0) { return; }
		// Menu rows sit at y 180, 100, 20, -60, -140 and -220; up adds 80 and wraps from above 180
		// to -220.
		if (gCtrl == 1) {
			if (CtrlSW == 0) {
				wkCCP.y += 80;
				if (wkCCP.y > 180) { wkCCP.y = -220; }
				wkObj.transform.position = wkCCP;
			}
			// Grid rows are at y 152 to -168 in steps of 80, achievement rows add 232 on top, and
			// y -267 is the return button shown by Cursor580. Up on the top row scrolls back one
			// row (2 entries, or 1 for achievements), or at position 0 wraps to the return button;
			// up from the return button goes to the bottom row of the last page.
			if (CtrlSW == 1 || CtrlSW == 2 || CtrlSW == 4) {
				Vector3 wkCur = GameObject.Find("Cursor290").transform.position;
				string wkMsg = string.Empty;
				if ((CtrlSW <= 2 && wkCCP.y == 152) || (CtrlSW== 4 && wkCCP.y == 232)) {
					if (yListPos == 0) {
						if (CtrlSW <= 2) { GameObject.Find("Cursor290").transform.position = new Vector3(wkCCP.x,-267, 100); } //上端から巡回
						if (CtrlSW <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3(       0,-267,-110); }
						if (CtrlSW== 4 ) { GameObject.Find("Cursor580").transform.position = new Vector3(		0,-267,-110); }
					} else {
						if (CtrlSW <= 2) { GameObject.Find("Cursor290").transform.position = new Vector3(wkCCP.x, 152,-110); } //１個前のカーソルすえる
						if (CtrlSW <= 2) { yListPos -= 2; }
						if (CtrlSW== 4 ) { yListPos -= 1; }
						if (CtrlSW== 1 ) { wkMsg = "81," + yListPos + "," + yListSnd; }
						if (CtrlSW== 2 ) { wkMsg = "82," + yListPos + "," + yListSnd; }
						if (CtrlSW== 4 ) { wkMsg = "83," + yListPos + "," + yListSnd; }
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkMsg);
					}
				} else if (wkCCP.y == -267) {		//おやつタイムおしゅうりょうー
					if (CtrlSW <= 2) { wkCur = GameObject.Find("Cursor290").transform.position; }
					if (CtrlSW== 4 ) { wkCur = GameObject.Find("Cursor580").transform.position; }
					if (CtrlSW <= 2) { GameObject.Find("Cursor290").transform.position = new Vector3(wkCur.x,-168,-110); }
					if (CtrlSW <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3(       0,-267, 100); }
					if (CtrlSW== 4 ) { GameObject.Find("Cursor580").transform.position = new Vector3(wkCur.x,-168,-110); }
					if (CtrlSW== 1 ) { yListPos = (short)(yListLen - 10); }
					if (CtrlSW== 2 ) { yListPos = (short)(yListLen - 10); }
					if (CtrlSW== 4 ) { yListPos = (short)(yListLen -  6); }
					if (yListPos < 0) { yListPos = 0; }
					if (CtrlSW== 1 ) { wkMsg = "81," + yListPos + "," + yListSnd; }
					if (CtrlSW== 2 ) { wkMsg = "82," + yListPos + "," + yListSnd; }
					if (CtrlSW== 4 ) { wkMsg = "83," + yListPos + "," + yListSnd; }
					wkCCP.y = -168;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkMsg);
				} else {
					wkCCP.y += 80;
					wkObj.transform.position = wkCCP;
				}
				// The checks run from the bottom row upward, so a single pass keeps moving up past
				// empty cells (labels I003b–I012b: left column odd, right column even); passing
				// the top row lands on the return button.
				if (CtrlSW <= 2) {
					wkCur = GameObject.Find("Cursor290").transform.position;
					if (wkCur.z == -110) {
						if (wkCur.x == -150 && wkCur.y ==-168 && GameObject.Find("I011b").guiText.text == string.Empty) { wkCur.y = -88; }
						if (wkCur.x == -150 && wkCur.y == -88 && GameObject.Find("I009b").guiText.text == string.Empty) { wkCur.y = -  8; }
						if (wkCur.x == -150 && wkCur.y == - 8 && GameObject.Find("I007b").guiText.text == string.Empty) { wkCur.y =   72; }
						if (wkCur.x == -150 && wkCur.y ==   72 && GameObject.Find("I005b").guiText.text == string.Empty) { wkCur.y =  152; }
						if (wkCur.x == -150 && wkCur.y ==  152 && GameObject.Find("I003b").guiText.text == string.Empty) { wkCur.y = -267; }
						if (wkCur.x ==  140 && wkCur.y ==-168 && GameObject.Find("I012b").guiText.text == string.Empty) { wkCur.y = -88; }
						if (wkCur.x ==  140 && wkCur.y == -88 && GameObject.Find("I010b").guiText.text == string.Empty) { wkCur.y = -8; }
						if (wkCur.x ==  140 && wkCur.y == - 8 && GameObject.Find("I008b").guiText.text == string.Empty) { wkCur.y =  72; }
						if (wkCur.x ==  140 && wkCur.y ==   72 && GameObject.Find("I006b").guiText.text == string.Empty) { wkCur.y = 152; }
						if (wkCur.x ==  140 && wkCur.y ==  152 && GameObject.Find("I004b").guiText.text == string.Empty) { wkCur.y = -267; }
						GameObject.Find("Cursor290").transform.position = wkCur;
						if (wkCur.y == -267) {
							GameObject.Find("Cursor290").transform.position = new Vector3(wkCCP.x,-267,100);
							GameObject.Find("Cursor580").transform.position = new Vector3(       0,-267,-130);
						}
					}
				}
				// The achievement list skips empty rows the same way, using labels I011a to I061a
				// from the top row down.
				if (CtrlSW== 4) {
					wkCur = GameObject.Find("Cursor580").transform.position;
					if (wkCur.y ==-168 && GameObject.Find("I061a").guiText.text == string.Empty) { wkCur.y = -88; }
					if (wkCur.y == -88 && GameObject.Find("I051a").guiText.text == string.Empty) { wkCur.y = -8; }
					if (wkCur.y == - 8 && GameObject.Find("I041a").guiText.text == string.Empty) { wkCur.y =  72; }
					if (wkCur.y ==   72 && GameObject.Find("I031a").guiText.text == string.Empty) { wkCur.y = 152; }
					if (wkCur.y ==  152 && GameObject.Find("I021a").guiText.text == string.Empty) { wkCur.y = 232; }
					if (wkCur.y ==  232 && GameObject.Find("I011a").guiText.text == string.Empty) { wkCur.y =-267; }
					GameObject.Find("Cursor580").transform.position = wkCur;
				}
			}
			// On the upload form, up and down swap the cursor between send (-140) and cancel
			// (-220) while it is in front.
			if (CtrlSW == 15 && wkCCP.z <= -100) {
				if (wkCCP.y == -140) { wkObj.transform.position = new Vector3(0,-220,-140); }
				if (wkCCP.y == -220) { wkObj.transform.position = new Vector3(0,-140,-140); }
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Down subtracts 80 and wraps from below -220 to 180.
		if (gCtrl == 2) {
			if (CtrlSW == 0) {
				wkCCP.y -= 80;
				if (wkCCP.y < -220) { wkCCP.y = 180;}
				wkObj.transform.position = wkCCP;
			}
			if (CtrlSW == 1 || CtrlSW == 2 || CtrlSW == 4) {
				Vector3 wkCur = GameObject.Find("Cursor290").transform.position;
				string wkMsg = string.Empty;
				// Down on the bottom row scrolls forward one row unless the page already reaches
				// the end, in which case it goes to the return button. With 24 grid entries,
				// position 12 scrolls to 14, and position 14 (above 12) goes to the return button.
				// Down from the return button goes to the top of the first page.
				if (wkCCP.y ==-168) {
					if ((CtrlSW <= 2) && yListPos > yListLen - 12) { 
						GameObject.Find("Cursor290").transform.position = new Vector3(wkCCP.x,-267, 100);		//下端から巡回
						GameObject.Find("Cursor580").transform.position = new Vector3(       0,-267,-110);
					} else if (CtrlSW == 4 && yListPos > yListLen - 7) {
						GameObject.Find("Cursor580").transform.position = new Vector3(       0,-267,-110);
					} else {
						if (CtrlSW <= 2) { GameObject.Find("Cursor290").transform.position = new Vector3(wkCCP.x,-168,-110); }	//同じ所にとどまれ
						if (CtrlSW == 4) { GameObject.Find("Cursor580").transform.position = new Vector3(wkCCP.x,-168,-110); }	//同じ所にとどまれ
						if (CtrlSW <= 2) { yListPos += 2; }
						if (CtrlSW == 4) { yListPos += 1; }
						if (CtrlSW == 1) { wkMsg = "81," + yListPos + "," + yListSnd; }
						if (CtrlSW == 2) { wkMsg = "82," + yListPos + "," + yListSnd; }
						if (CtrlSW == 4) { wkMsg = "83," + yListPos + "," + yListSnd; }
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkMsg);
					}
				} else if (wkCCP.y == -267) {		//おひるタイムおしゅうりょー
					if (CtrlSW <= 2) { wkCur = GameObject.Find("Cursor290").transform.position; }
					if (CtrlSW== 4 ) { wkCur = GameObject.Find("Cursor580").transform.position; }
					if (CtrlSW <= 2) { GameObject.Find("Cursor290").transform.position = new Vector3(wkCur.x, 152, -110); }
					if (CtrlSW <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3(       0,-267,  100); }
					if (CtrlSW== 4 ) { GameObject.Find("Cursor580").transform.position = new Vector3(       0,232,  -110); }
					yListPos = 0;
					if (CtrlSW== 1 ) { wkMsg = "81," + yListPos + "," + yListSnd; }
					if (CtrlSW== 2 ) { wkMsg = "82," + yListPos + "," + yListSnd; }
					if (CtrlSW== 4 ) { wkMsg = "83," + yListPos + "," + yListSnd; }
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",wkMsg);
				} else {
					wkCCP.y -= 80;
					wkObj.transform.position = wkCCP;
				}
				// Mirror of the upward skip: the checks run from the top row down, so empty cells
				// are passed in one pass and the end lands on the return button.
				if (CtrlSW <= 2) {
					wkCur = GameObject.Find("Cursor290").transform.position;
					if (wkCur.z <= -100) {
						if (wkCur.x == -150 && wkCur.y ==  152 && GameObject.Find("I003b").guiText.text == string.Empty) { wkCur.y =   72; }
						if (wkCur.x == -150 && wkCur.y ==   72 && GameObject.Find("I005b").guiText.text == string.Empty) { wkCur.y =  - 8; }
						if (wkCur.x == -150 && wkCur.y == - 8 && GameObject.Find("I007b").guiText.text == string.Empty) { wkCur.y =  -88; }
						if (wkCur.x == -150 && wkCur.y ==  -88 && GameObject.Find("I009b").guiText.text == string.Empty) { wkCur.y = -168; }
						if (wkCur.x == -150 && wkCur.y ==-168 && GameObject.Find("I011b").guiText.text == string.Empty) { wkCur.y = -267; }
						if (wkCur.x ==  140 && wkCur.y ==  152 && GameObject.Find("I004b").guiText.text == string.Empty) { wkCur.y =   72; }
						if (wkCur.x ==  140 && wkCur.y ==   72 && GameObject.Find("I006b").guiText.text == string.Empty) { wkCur.y =  - 8; }
						if (wkCur.x ==  140 && wkCur.y == - 8 && GameObject.Find("I008b").guiText.text == string.Empty) { wkCur.y =  -88; }
						if (wkCur.x ==  140 && wkCur.y ==  -88 && GameObject.Find("I010b").guiText.text == string.Empty) { wkCur.y = -168; }
						if (wkCur.x ==  140 && wkCur.y ==-168 && GameObject.Find("I012b").guiText.text == string.Empty) { wkCur.y = -267; }
						GameObject.Find("Cursor290").transform.position = wkCur;
						if (wkCur.y == -267) {
							GameObject.Find("Cursor290").transform.position = new Vector3(wkCCP.x,-267,100);
							GameObject.Find("Cursor580").transform.position = new Vector3(       0,-267,-110);
						}
					}
				}
				if (CtrlSW== 4) {
					wkCur = GameObject.Find("Cursor580").transform.position;
					if (wkCur.y == 232 && GameObject.Find("I011a").guiText.text == string.Empty) { wkCur.y = 152; }
					if (wkCur.y == 152 && GameObject.Find("I021a").guiText.text == string.Empty) { wkCur.y =  72; }
					if (wkCur.y ==  72 && GameObject.Find("I031a").guiText.text == string.Empty) { wkCur.y =  -8; }
					if (wkCur.y == - 8 && GameObject.Find("I041a").guiText.text == string.Empty) { wkCur.y = -88; }
					if (wkCur.y == -88 && GameObject.Find("I051a").guiText.text == string.Empty) { wkCur.y =-168; }
					if (wkCur.y ==-168 && GameObject.Find("I061a").guiText.text == string.Empty) { wkCur.y =-267; }
					GameObject.Find("Cursor580").transform.position = wkCur;
				}
			}
			if (CtrlSW == 15 && wkCCP.z <= -100) {
				if (wkCCP.y == -140) { wkObj.transform.position = new Vector3(0,-220,-140); }
				if (wkCCP.y == -220) { wkObj.transform.position = new Vector3(0,-140,-140); }
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// In the grid, left and right both swap columns and fall back to the left column when the
		// right cell is empty; the return row is left alone. In the detail view the cursor steps
		// 150 to the left through -225, -75, 75 and 225 and wraps around.
		if (gCtrl == 3) {
			if (CtrlSW == 1 || CtrlSW == 2) {
				if (wkCCP.y != -267) {		//おしゅうりょうのとき作動させないケース
					if (wkCCP.x ==-150) { wkObj.transform.position = new Vector3(140,wkCCP.y,-110); }
					if (wkCCP.x ==  140) { wkObj.transform.position = new Vector3(-150,wkCCP.y,-110); }
					wkCCP = wkObj.transform.position;
					if (wkCCP.x==  140 && wkCCP.y == 152 && GameObject.Find("I004b").guiText.text == string.Empty) { wkCCP.x = -150; }
					if (wkCCP.x==  140 && wkCCP.y ==  72 && GameObject.Find("I006b").guiText.text == string.Empty) { wkCCP.x = -150; }
					if (wkCCP.x==  140 && wkCCP.y ==  -8 && GameObject.Find("I008b").guiText.text == string.Empty) { wkCCP.x = -150; }
					if (wkCCP.x==  140 && wkCCP.y == -88 && GameObject.Find("I010b").guiText.text == string.Empty) { wkCCP.x = -150; }
					if (wkCCP.x==  140 && wkCCP.y ==-168 && GameObject.Find("I012b").guiText.text == string.Empty) { wkCCP.x = -150; }
					wkObj.transform.position = wkCCP;
				}
			}
			if (CtrlSW == 3) {
				wkCCP.x -= 150;
				if (wkCCP.x < -225) { wkCCP.x = 225; }
				wkObj.transform.position = wkCCP;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		if (gCtrl == 4) {
			if (CtrlSW == 1 || CtrlSW == 2) {
				if (wkCCP.y != -267) {		//おしゅうりょうのとき作動させないケース
					if (wkCCP.x ==-150) { wkObj.transform.position = new Vector3(140,wkCCP.y,-110); }
					if (wkCCP.x ==  140) { wkObj.transform.position = new Vector3(-150,wkCCP.y,-110); }
					wkCCP = wkObj.transform.position;
					if (wkCCP.x== 140 && wkCCP.y == 152 && GameObject.Find("I004b").guiText.text == string.Empty) { wkCCP.x = -150; }
					if (wkCCP.x== 140 && wkCCP.y ==  72 && GameObject.Find("I006b").guiText.text == string.Empty) { wkCCP.x = -150; }
					if (wkCCP.x== 140 && wkCCP.y ==  -8 && GameObject.Find("I008b").guiText.text == string.Empty) { wkCCP.x = -150; }
					if (wkCCP.x== 140 && wkCCP.y == -88 && GameObject.Find("I010b").guiText.text == string.Empty) { wkCCP.x = -150; }
					if (wkCCP.x== 140 && wkCCP.y ==-168 && GameObject.Find("I012b").guiText.text == string.Empty) { wkCCP.x = -150; }
					wkObj.transform.position = wkCCP;
				}
			}
			// Right moves 150 the other way and wraps from above 225 back to -225.
			if (CtrlSW == 3) {
				wkCCP.x += 150;
				if (wkCCP.x > 225) { wkCCP.x = -225; }
				wkObj.transform.position = wkCCP;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Confirm maps the cursor position to the code the matching button would give; there is no
		// return here, so the branches below handle it exactly like a click.
		if (gCtrl == 5) {
			if (CtrlSW==0 && wkCCP.y == 180) { gCtrl =  11; }
			if (CtrlSW==0 && wkCCP.y == 100) { gCtrl =  12; }
			if (CtrlSW==0 && wkCCP.y ==  20) { gCtrl =  13; }
			if (CtrlSW==0 && wkCCP.y == -60) { gCtrl =  14; }
			if (CtrlSW==0 && wkCCP.y ==-140) { gCtrl =  15; }
			if (CtrlSW==0 && wkCCP.y ==-220) { gCtrl =  16; }
			if (CtrlSW==1 && wkCCP.x ==-150 && wkCCP.y ==  152) { gCtrl =  21; }
			if (CtrlSW==1 && wkCCP.x ==  140 && wkCCP.y ==  152) { gCtrl =  22; }
			if (CtrlSW==1 && wkCCP.x ==-150 && wkCCP.y ==   72) { gCtrl =  23; }
			if (CtrlSW==1 && wkCCP.x ==  140 && wkCCP.y ==   72) { gCtrl =  24; }
			if (CtrlSW==1 && wkCCP.x ==-150 && wkCCP.y == -  8) { gCtrl =  25; }
			if (CtrlSW==1 && wkCCP.x ==  140 && wkCCP.y == -  8) { gCtrl =  26; }
			if (CtrlSW==1 && wkCCP.x ==-150 && wkCCP.y ==  -88) { gCtrl =  27; }
			if (CtrlSW==1 && wkCCP.x ==  140 && wkCCP.y ==  -88) { gCtrl =  28; }
			if (CtrlSW==1 && wkCCP.x ==-150 && wkCCP.y == -168) { gCtrl =  29; }
			if (CtrlSW==1 && wkCCP.x ==  140 && wkCCP.y == -168) { gCtrl =  30; }
			if (CtrlSW==1 && wkCCP.x ==   0 && wkCCP.y == -267) { gCtrl =  31; }
			if (CtrlSW==2 && wkCCP.x ==-150 && wkCCP.y ==  152) { gCtrl =  41; }
			if (CtrlSW==2 && wkCCP.x ==  140 && wkCCP.y ==  152) { gCtrl =  42; }
			if (CtrlSW==2 && wkCCP.x ==-150 && wkCCP.y ==   72) { gCtrl =  43; }
			if (CtrlSW==2 && wkCCP.x ==  140 && wkCCP.y ==   72) { gCtrl =  44; }
			if (CtrlSW==2 && wkCCP.x ==-150 && wkCCP.y == -8) { gCtrl =  45; }
			if (CtrlSW==2 && wkCCP.x ==  140 && wkCCP.y == -8) { gCtrl =  46; }
			if (CtrlSW==2 && wkCCP.x ==-150 && wkCCP.y ==  -88) { gCtrl =  47; }
			if (CtrlSW==2 && wkCCP.x ==  140 && wkCCP.y ==  -88) { gCtrl =  48; }
			if (CtrlSW==2 && wkCCP.x ==-150 && wkCCP.y == -168) { gCtrl =  49; }
			if (CtrlSW==2 && wkCCP.x ==  140 && wkCCP.y == -168) { gCtrl =  50; }
			if (CtrlSW==2 && wkCCP.x ==   0 && wkCCP.y == -267) { gCtrl =  51; }
			if (CtrlSW==3 && wkCCP.x == -225      ) { gCtrl =  52; }
			if (CtrlSW==3 && wkCCP.x == - 75      ) { gCtrl =  53; }
			if (CtrlSW==3 && wkCCP.x ==   75			) { gCtrl =  54; }
			if (CtrlSW==3 && wkCCP.x ==  225      ) { gCtrl =  55; }
			if (CtrlSW==4 && wkCCP.y ==  232      ) { gCtrl =  61; }
			if (CtrlSW==4 && wkCCP.y ==  152      ) { gCtrl =  62; }
			if (CtrlSW==4 && wkCCP.y ==   72      ) { gCtrl =  63; }
			if (CtrlSW==4 && wkCCP.y == -  8      ) { gCtrl =  64; }
			if (CtrlSW==4 && wkCCP.y == -  88     ) { gCtrl =  65; }
			if (CtrlSW==4 && wkCCP.y == - 168     ) { gCtrl =  66; }
			if (CtrlSW==4 && wkCCP.y == - 267     ) { gCtrl =  56; }
			if (CtrlSW==15&& wkCCP.y == -140      ) { gCtrl =  71; }
			if (CtrlSW==15&& wkCCP.y == -220      ) { gCtrl =  72; }
		}
		// Cancel backs out of the current screen: from the menu it leaves the scene (16), from the
		// lists it returns to the menu, from the detail view to the list (54), and from the upload
		// form it leaves (72).
		if (gCtrl == 6) {
			if (CtrlSW==0) {
				GameObject.Find("Cursor350").transform.position = new Vector3(0,-220,-100);
				EnterSW = 16;
			}
			if (CtrlSW==1) {
				GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-120);
				EnterSW = 31;
			}
			if (CtrlSW==1) { GameObject.Find("Cursor290").transform.position = new Vector3(0,-267,100); }
			if (CtrlSW==2) {
				GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-120);
				EnterSW = 51;
			}
			if (CtrlSW==2) { GameObject.Find("Cursor290").transform.position = new Vector3(0,-267,100); }
			if (CtrlSW==3) {
				GameObject.Find("Cursor150").transform.position = new Vector3(75,-268,-150);
				EnterSW = 54;
			}
			if (CtrlSW==4) {
				GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-120);
				EnterSW = 56;
			}
			if (CtrlSW==15) {
				GameObject.Find("Cursor350").transform.position = new Vector3(0,-220,-120);
				EnterSW = 72;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}
		// Code 7 and code 9 wait in EnterSW, while code 8 changes the control layout at once.
		if (gCtrl >= 7 && gCtrl <= 9) {
			if (gCtrl == 7) { GameObject.Find("SEPlayer").SendMessage("SE04Play"); } else { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
			if (gCtrl == 8) { CPositionSet.CtrlPositionChange(); } else { EnterSW = gCtrl; }
			return;
		}
		// Rows drawn in KDB.Iro[4] cannot be selected; otherwise the cursor moves to the row and
		// the command waits in EnterSW.
		if (gCtrl >= 11 && gCtrl <= 16) {
			Vector3 wkCur = GameObject.Find("Cursor350").transform.position;
			short wkCsi = 0;
			if (gCtrl== 11 && GameObject.Find("GBtn01").guiText.material.color!= KDB.Iro[4]) { wkCur = new Vector3(  0,180,-100); wkCsi=1; }	//薄色観察はメッセージのみで選択不可
			if (gCtrl== 12 && GameObject.Find("GBtn02").guiText.material.color!= KDB.Iro[4]) { wkCur = new Vector3(  0,100,-100); wkCsi=1; }	//薄色観察はメッセージのみで選択不可
			if (gCtrl== 13 && GameObject.Find("GBtn03").guiText.material.color!= KDB.Iro[4]) { wkCur = new Vector3(  0, 20,-100); wkCsi=1; }	//薄色観察はメッセージのみで選択不可
			if (gCtrl== 14 && GameObject.Find("GBtn04").guiText.material.color!= KDB.Iro[4]) { wkCur = new Vector3(  0,-60,-100); wkCsi=1; }	//薄色観察はメッセージのみで選択不可
			if (gCtrl== 15 && GameObject.Find("GBtn05").guiText.material.color!= KDB.Iro[4]) { wkCur = new Vector3(  0,-140,-100); wkCsi=1; }	//薄色観察はメッセージのみで選択不可
			if (gCtrl== 16 && GameObject.Find("GBtn06").guiText.material.color!= KDB.Iro[4]) { wkCur = new Vector3(  0,-220,-100); wkCsi=1; }	//薄色観察はメッセージのみで選択不可
			if (wkCsi==1) {
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				GameObject.Find("Cursor350").transform.position = wkCur;
				EnterSW = gCtrl;
			}
		}
		// Music cells are selectable only when their label shows text; the return-button cursor is
		// hidden first.
		if (gCtrl >= 21 && gCtrl <= 30) {
			GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,100);
			Vector3 wkCur = GameObject.Find("Cursor290").transform.position;
			short wkCsi = 0;
			if (gCtrl == 21 && GameObject.Find("I003b").guiText.text != string.Empty) { wkCur = new Vector3(-150,152,-110); wkCsi=1; }
			if (gCtrl == 22 && GameObject.Find("I004b").guiText.text != string.Empty) { wkCur = new Vector3( 140,152,-110); wkCsi=1; }
			if (gCtrl == 23 && GameObject.Find("I005b").guiText.text != string.Empty) { wkCur = new Vector3(-150, 72,-110); wkCsi=1; }
			if (gCtrl == 24 && GameObject.Find("I006b").guiText.text != string.Empty) { wkCur = new Vector3( 140, 72,-110); wkCsi=1; }
			if (gCtrl == 25 && GameObject.Find("I007b").guiText.text != string.Empty) { wkCur = new Vector3(-150, -8,-110); wkCsi=1; }
			if (gCtrl == 26 && GameObject.Find("I008b").guiText.text != string.Empty) { wkCur = new Vector3( 140, -8,-110); wkCsi=1; }
			if (gCtrl == 27 && GameObject.Find("I009b").guiText.text != string.Empty) { wkCur = new Vector3(-150,-88,-110); wkCsi=1; }
			if (gCtrl == 28 && GameObject.Find("I010b").guiText.text != string.Empty) { wkCur = new Vector3( 140,-88,-110); wkCsi=1; }
			if (gCtrl == 29 && GameObject.Find("I011b").guiText.text != string.Empty) { wkCur = new Vector3(-150,-168,-110); wkCsi=1; }
			if (gCtrl == 30 && GameObject.Find("I012b").guiText.text != string.Empty) { wkCur = new Vector3( 140,-168,-110); wkCsi=1; }
			if (wkCsi==1) {
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				GameObject.Find("Cursor290").transform.position = wkCur;
				EnterSW = gCtrl;
			}
		}
		// Return from the music list: Cursor580 moves to the return button and the command waits.
		if (gCtrl == 31) {
			GameObject.Find("Cursor290").transform.position = new Vector3(-150,-267,100);
			GameObject.Find("Cursor580").transform.position = new Vector3(   0,-267,-110);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = gCtrl;
		}
		// Monster cells follow the same rule as music cells.
		if (gCtrl >= 41 && gCtrl <= 50) {
			GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,100);
			Vector3 wkCur = GameObject.Find("Cursor290").transform.position;
			short wkCsi = 0;
			if (gCtrl == 41 && GameObject.Find("I003b").guiText.text != string.Empty) { wkCur = new Vector3(-150,152,-110); wkCsi=1; }
			if (gCtrl == 42 && GameObject.Find("I004b").guiText.text != string.Empty) { wkCur = new Vector3( 140,152,-110); wkCsi=1; }
			if (gCtrl == 43 && GameObject.Find("I005b").guiText.text != string.Empty) { wkCur = new Vector3(-150, 72,-110); wkCsi=1; }
			if (gCtrl == 44 && GameObject.Find("I006b").guiText.text != string.Empty) { wkCur = new Vector3( 140, 72,-110); wkCsi=1; }
			if (gCtrl == 45 && GameObject.Find("I007b").guiText.text != string.Empty) { wkCur = new Vector3(-150, -8,-110); wkCsi=1; }
			if (gCtrl == 46 && GameObject.Find("I008b").guiText.text != string.Empty) { wkCur = new Vector3( 140, -8,-110); wkCsi=1; }
			if (gCtrl == 47 && GameObject.Find("I009b").guiText.text != string.Empty) { wkCur = new Vector3(-150,-88,-110); wkCsi=1; }
			if (gCtrl == 48 && GameObject.Find("I010b").guiText.text != string.Empty) { wkCur = new Vector3( 140,-88,-110); wkCsi=1; }
			if (gCtrl == 49 && GameObject.Find("I011b").guiText.text != string.Empty) { wkCur = new Vector3(-150,-168,-110); wkCsi=1; }
			if (gCtrl == 50 && GameObject.Find("I012b").guiText.text != string.Empty) { wkCur = new Vector3( 140,-168,-110); wkCsi=1; }
			if (wkCsi==1) {
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				GameObject.Find("Cursor290").transform.position = wkCur;
				EnterSW = gCtrl;
			}
		}
		if (gCtrl == 51) {
			GameObject.Find("Cursor290").transform.position = new Vector3(-150,-267,100);
			GameObject.Find("Cursor580").transform.position = new Vector3(   0,-267,-110);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = gCtrl;
		}
		// Detail buttons are selectable unless their label, mGC1 to mGC4, is drawn in KDB.Iro[4].
		if (gCtrl >= 52 && gCtrl <= 55) {
			Vector3	wkCur = GameObject.Find("Cursor150").transform.position;
			short wkCsi = 0;
			if (gCtrl== 52 && GameObject.Find("mGC1").guiText.material.color != KDB.Iro[4]) { wkCur = new Vector3(-225,-268,-150); wkCsi=1; }
			if (gCtrl== 53 && GameObject.Find("mGC2").guiText.material.color != KDB.Iro[4]) { wkCur = new Vector3( -75,-268,-150); wkCsi=1; }
			if (gCtrl== 54 && GameObject.Find("mGC3").guiText.material.color != KDB.Iro[4]) { wkCur = new Vector3(  75,-268,-150); wkCsi=1; }
			if (gCtrl== 55 && GameObject.Find("mGC4").guiText.material.color != KDB.Iro[4]) { wkCur = new Vector3( 225,-268,-150); wkCsi=1; }
			if (wkCsi==1) {
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				GameObject.Find("Cursor150").transform.position = wkCur;
				EnterSW = gCtrl;
			}
		}
		// Achievement rows have no empty check; the cursor moves to the chosen row.
		if (gCtrl >= 61 && gCtrl <= 66) {
			if (gCtrl== 61) { GameObject.Find("Cursor580").transform.position = new Vector3(0, 232, -110); }
			if (gCtrl== 62) { GameObject.Find("Cursor580").transform.position = new Vector3(0, 152, -110); }
			if (gCtrl== 63) { GameObject.Find("Cursor580").transform.position = new Vector3(0,  72, -110); }
			if (gCtrl== 64) { GameObject.Find("Cursor580").transform.position = new Vector3(0,  -8, -110); }
			if (gCtrl== 65) { GameObject.Find("Cursor580").transform.position = new Vector3(0, -88, -110); }
			if (gCtrl== 66) { GameObject.Find("Cursor580").transform.position = new Vector3(0,-168, -110); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = gCtrl;
		}
		if (gCtrl== 56) {
			GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,-110);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = gCtrl;
		}
		// Send and cancel on the upload form move the cursor to their row before waiting.
		if (gCtrl >= 71 && gCtrl <= 72) {	//データ送信
			if (gCtrl== 71) { GameObject.Find("Cursor350").transform.position = new Vector3(0,-140,-140); }
			if (gCtrl== 72) { GameObject.Find("Cursor350").transform.position = new Vector3(0,-220,-140); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = gCtrl;
		}
	}	//OnGUIEnd
	/// <summary>
	/// Switches the screen to a list view and draws it. SndMsg is type, position, then the entries;
	/// only the type (81 music, 82 monsters, 83 achievements) is read here, and the whole string
	/// goes to ItiranCreate. optSW 0 puts the cursor on the first entry, while 1 keeps a cursor the
	/// caller has already placed.
	/// </summary>
	private void ItiranHyouReady(string SndMsg,short optSW) {
		GameObject.Find("Script_Assist").SendMessage("ObjVisivble",(short)0);
		CPositionSet.KeyImageDepth((short)10);	//深度を１０に変更するｗ
		string[] wkSplit = SndMsg.Split(',');
		// The return-button cursor starts hidden, and the list's cursors and title move to layer
		// 10 along with the key images.
		GameObject.Find("Cursor580").transform.position = new Vector3(0,-267,100);
		GameObject.Find("Cursor580").layer = 10;
		GameObject.Find("Cursor290").layer = 10;
		GameObject.Find("GTitle").layer = 10;
		if (wkSplit[0]== "81") {
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)5);	//5はBGM観賞
			GameObject.Find("GTitle").guiText.text = "ＢＧＭ観賞";
			GameObject.Find("LibTitleWaku").transform.position = new Vector3(0,295,-120);
			GameObject.Find("LibTitleWaku").layer = 10;
			if (optSW== 0) { GameObject.Find("Cursor290").transform.position = new Vector3(-150,152,-130); }
		}
		if (wkSplit[0]== "82") {
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)6);
			GameObject.Find("GTitle").guiText.text = "モンスター図鑑";
			GameObject.Find("MonsTitleWaku").transform.position = new Vector3(0,295,-120);
			GameObject.Find("MonsTitleWaku").layer = 10;
			if (optSW== 0) { GameObject.Find("Cursor290").transform.position = new Vector3(-150,152,-130); }
		}
		// Achievements use Cursor580 on full-width rows, so Cursor290 is hidden behind the view (z
		// 100, layer 0).
		if (wkSplit[0]== "83") {
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)21);
			GameObject.Find("GTitle").guiText.text = "実績";
			GameObject.Find("Cursor290").transform.position = new Vector3(-150,152,100);
			GameObject.Find("LibTitleWaku").transform.position = new Vector3(0,295,-120);
			GameObject.Find("Cursor290").layer = 0;
			GameObject.Find("LibTitleWaku").layer = 10;
			if (optSW== 0) { GameObject.Find("Cursor580").transform.position = new Vector3(0,232,-130); }
		}
		GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",SndMsg);
	}		//ItiranHyouReadyEnd
	/// <summary>
	/// Passes each fixed rectangle array to CPositionSet with mode 0; the buttons in OnGUI draw
	/// from elements 4–7 of these arrays.
	/// </summary>
	private void ButtonPosSet() {
		CPositionSet.GUIButtonPositionSetting(Btn01T,0);
		CPositionSet.GUIButtonPositionSetting(Btn02T,0);
		CPositionSet.GUIButtonPositionSetting(Btn03T,0);
		CPositionSet.GUIButtonPositionSetting(Btn04T,0);
		CPositionSet.GUIButtonPositionSetting(Btn05T,0);
		CPositionSet.GUIButtonPositionSetting(Btn06T,0);
		CPositionSet.GUIButtonPositionSetting(BPnm1p,0);
		CPositionSet.GUIButtonPositionSetting(BtnZ1T,0);
		CPositionSet.GUIButtonPositionSetting(BtnZ2T,0);
		CPositionSet.GUIButtonPositionSetting(BtnZ3T,0);
		CPositionSet.GUIButtonPositionSetting(BtnZ4T,0);
		CPositionSet.GUIButtonPositionSetting(BtnZ9T,0);
	}
	/// <summary>
	/// Sets the touch drag area between the on-screen control columns for the layout in
	/// KDB.KDB01CtrlImg.SW. Its left edge is the right edge of the Manu or Bkey button, its right
	/// edge is the left edge of the Akey or Rkey button, its top is 0, and its height reaches the
	/// top of the return button. With Manu at x 100 and width 80 and Akey at 700, the area spans x
	/// 180 to 700.
	/// </summary>
	private void ButtonSLDPosSet() {
		if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4) {
			CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1] = 0;
			CllSLD[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLD[0];
			CllSLD[3] = BLstRt[5];
		} else if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5) {
			CllSLD[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			CllSLD[1] = 0;
			CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
			CllSLD[3] = BLstRt[5];
		} else if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6) {
			CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1] = 0;
			CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		// These values are already screen values, so elements 0–3 are copied straight to 4–7
		// without conversion.
		CllSLD[4] = CllSLD[0];
		CllSLD[5] = CllSLD[1];
		CllSLD[6] = CllSLD[2];
		CllSLD[7] = CllSLD[3];
	}
	/// <summary>
	/// Handles the Pkey button by press length: a press released inside it within one second
	/// returns 8, the layout change, while holding past one second opens UDB.WebAccess.TweetURL and
	/// returns 0. Example: a press at time 10.0 sets the deadline to 11.0, and a release at 10.4
	/// returns 8.
	/// </summary>
	private short KeySetProc() {
		short	wkRes = 0;
		if (mouseSW == false && Input.touchCount > 0) {
			Vector2 wkVec = Input.GetTouch(0).position;		//ﾀｯﾁ位置を取得
			wkVec.y = Screen.height - wkVec.y;					//スクリーン座標に変換
			if (KDB.KDB02CtrlBtn.Pkey[4] <= wkVec.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= wkVec.x && KDB.KDB02CtrlBtn.Pkey[5] <= wkVec.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= wkVec.y) {
				if (Input.touchCount > 0) { if (Input.GetTouch(0).phase == TouchPhase.Began) {
					TwTime = Time.time + 1.0f;
				}}
				if (TwTime > 0) {
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
						if (TwTime >= Time.time) { CPositionSet.KeyImgDisp((short)8); TwTime = 0; wkRes= 8; }
					} else { if (TwTime < Time.time) {
						Application.OpenURL(UDB.WebAccess.TweetURL);
						CPositionSet.KeyImgDisp((short)8);
						TwTime = 0;
					}}
				}
			}
		}
		if (mouseSW == true) {
			Vector2 wkVec = Input.mousePosition;
			wkVec.y = Screen.height - wkVec.y;
			if (KDB.KDB02CtrlBtn.Pkey[4] <= wkVec.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= wkVec.x && KDB.KDB02CtrlBtn.Pkey[5] <= wkVec.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= wkVec.y) {
				if (Input.GetMouseButtonDown(0)) { TwTime = Time.time + 1.0f; }
				if (TwTime > 0) {
					if (Input.GetMouseButtonUp(0)) {
						if (TwTime >= Time.time) { CPositionSet.KeyImgDisp((short)8); TwTime = 0; wkRes= 8; }
					} else { if (TwTime < Time.time) {
						Application.OpenURL(UDB.WebAccess.TweetURL);
						CPositionSet.KeyImgDisp((short)8);
						TwTime = 0;
					}}
				}
			}
			// Any mouse release stops the timer, so a press dragged off the button cannot fire
			// later.
			if (Input.GetMouseButtonUp(0)) { TwTime = 0; }
		}
		return wkRes;
	}
	/// <summary>
	/// Parses list button rectangles from two comma strings, four values per rectangle:
	/// wkAreaStr[0] holds 28 numbers (six achievement rows and the return button) and wkAreaStr[1]
	/// holds 40 (ten grid cells in row order, left then right). Too few fields throw
	/// IndexOutOfRangeException and a non-number throws FormatException. Slots 0–3 are emptied at
	/// the end.
	/// </summary>
	private	void	ButtonSetItiran() {
		string[] wkStr = UDB.wkArea.wkAreaStr[0].Split(',');
		string[] wkStp = UDB.wkArea.wkAreaStr[1].Split(',');
		BLst01[0] = float.Parse(wkStr[ 0]);		//010
		BLst01[1] = float.Parse(wkStr[ 1]);		//011
		BLst01[2] = float.Parse(wkStr[ 2]);		//012
		BLst01[3] = float.Parse(wkStr[ 3]);		//013
		BLst02[0] = float.Parse(wkStr[ 4]);		//020
		BLst02[1] = float.Parse(wkStr[ 5]);		//021
		BLst02[2] = float.Parse(wkStr[ 6]);		//022
		BLst02[3] = float.Parse(wkStr[ 7]);		//023
		BLst03[0] = float.Parse(wkStr[ 8]);		//030
		BLst03[1] = float.Parse(wkStr[ 9]);		//031
		BLst03[2] = float.Parse(wkStr[10]);		//032
		BLst03[3] = float.Parse(wkStr[11]);		//033
		BLst04[0] = float.Parse(wkStr[12]);		//040
		BLst04[1] = float.Parse(wkStr[13]);		//041
		BLst04[2] = float.Parse(wkStr[14]);		//042
		BLst04[3] = float.Parse(wkStr[15]);		//043
		BLst05[0] = float.Parse(wkStr[16]);		//050
		BLst05[1] = float.Parse(wkStr[17]);		//051
		BLst05[2] = float.Parse(wkStr[18]);		//052
		BLst05[3] = float.Parse(wkStr[19]);		//053
		BLst06[0] = float.Parse(wkStr[20]);		//060
		BLst06[1] = float.Parse(wkStr[21]);		//061
		BLst06[2] = float.Parse(wkStr[22]);		//062
		BLst06[3] = float.Parse(wkStr[23]);		//063
		BLstRt[0] = float.Parse(wkStr[24]);
		BLstRt[1] = float.Parse(wkStr[25]);
		BLstRt[2] = float.Parse(wkStr[26]);
		BLstRt[3] = float.Parse(wkStr[27]);
		CPositionSet.GUIButtonPositionSetting(BLst01,0);
		CPositionSet.GUIButtonPositionSetting(BLst02,0);
		CPositionSet.GUIButtonPositionSetting(BLst03,0);
		CPositionSet.GUIButtonPositionSetting(BLst04,0);
		CPositionSet.GUIButtonPositionSetting(BLst05,0);
		CPositionSet.GUIButtonPositionSetting(BLst06,0);
		CPositionSet.GUIButtonPositionSetting(BLstRt,0);
		BLsb1L[0] = float.Parse(wkStp[ 0]);		//010
		BLsb1L[1] = float.Parse(wkStp[ 1]);		//011
		BLsb1L[2] = float.Parse(wkStp[ 2]);		//012
		BLsb1L[3] = float.Parse(wkStp[ 3]);		//013
		BLsb1R[0] = float.Parse(wkStp[ 4]);		//020
		BLsb1R[1] = float.Parse(wkStp[ 5]);		//021
		BLsb1R[2] = float.Parse(wkStp[ 6]);		//022
		BLsb1R[3] = float.Parse(wkStp[ 7]);		//023
		BLsb2L[0] = float.Parse(wkStp[ 8]);		//030
		BLsb2L[1] = float.Parse(wkStp[ 9]);		//031
		BLsb2L[2] = float.Parse(wkStp[10]);		//032
		BLsb2L[3] = float.Parse(wkStp[11]);		//033
		BLsb2R[0] = float.Parse(wkStp[12]);		//040
		BLsb2R[1] = float.Parse(wkStp[13]);		//041
		BLsb2R[2] = float.Parse(wkStp[14]);		//042
		BLsb2R[3] = float.Parse(wkStp[15]);		//043
		BLsb3L[0] = float.Parse(wkStp[16]);		//050
		BLsb3L[1] = float.Parse(wkStp[17]);		//051
		BLsb3L[2] = float.Parse(wkStp[18]);		//052
		BLsb3L[3] = float.Parse(wkStp[19]);		//053
		BLsb3R[0] = float.Parse(wkStp[20]);		//060
		BLsb3R[1] = float.Parse(wkStp[21]);		//061
		BLsb3R[2] = float.Parse(wkStp[22]);		//062
		BLsb3R[3] = float.Parse(wkStp[23]);		//063
		BLsb4L[0] = float.Parse(wkStp[24]);		//070
		BLsb4L[1] = float.Parse(wkStp[25]);		//071
		BLsb4L[2] = float.Parse(wkStp[26]);		//072
		BLsb4L[3] = float.Parse(wkStp[27]);		//073
		BLsb4R[0] = float.Parse(wkStp[28]);		//080
		BLsb4R[1] = float.Parse(wkStp[29]);		//081
		BLsb4R[2] = float.Parse(wkStp[30]);		//082
		BLsb4R[3] = float.Parse(wkStp[31]);		//083
		BLsb5L[0] = float.Parse(wkStp[32]);		//090
		BLsb5L[1] = float.Parse(wkStp[33]);		//091
		BLsb5L[2] = float.Parse(wkStp[34]);		//092
		BLsb5L[3] = float.Parse(wkStp[35]);		//093
		BLsb5R[0] = float.Parse(wkStp[36]);		//100
		BLsb5R[1] = float.Parse(wkStp[37]);		//101
		BLsb5R[2] = float.Parse(wkStp[38]);		//102
		BLsb5R[3] = float.Parse(wkStp[39]);		//103
		CPositionSet.GUIButtonPositionSetting(BLsb1L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb1R,0);
		CPositionSet.GUIButtonPositionSetting(BLsb2L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb2R,0);
		CPositionSet.GUIButtonPositionSetting(BLsb3L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb3R,0);
		CPositionSet.GUIButtonPositionSetting(BLsb4L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb4R,0);
		CPositionSet.GUIButtonPositionSetting(BLsb5L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb5R,0);
		UDB.wkArea.wkAreaStr[0] = string.Empty;
		UDB.wkArea.wkAreaStr[1] = string.Empty;
		UDB.wkArea.wkAreaStr[2] = string.Empty;
		UDB.wkArea.wkAreaStr[3] = string.Empty;
	}
	/// <summary>
	/// Removes every newline (character 10) from wkPushAr and sets wkPushE to 1 if one was found,
	/// keeping the other characters in order; A, B, newline, C becomes ABC with wkPushE at 1.
	/// </summary>
	private	void	EnterHanbetu() {
		string wkStrA = string.Empty;
		int wkLen = wkPushAr.Length;
		for (short ii= 0; ii< wkLen; ii++) {	//入力内容が確定キー以外は無視させる
			string wkStrB = wkPushAr.Substring(ii,1);
			char   wkChar = wkStrB[0];
			int wkWork = (int)wkChar;
			if (wkWork == 10) { wkPushE = 1; }
			if (wkWork != 10 ) { wkStrA += wkStrB; }
		}
		wkPushAr = wkStrA;
	}
	/// <summary>
	/// Starts the upload: reads CDB.dat from KDB.SaveDataPath in full, keeps it Base64-encoded in
	/// StrPost, starts Tuusin, and sets EnterSW to 73 with the count reset so Update polls StrGet.
	/// Returns 1 without sending when the file does not exist, and 0 otherwise.
	/// </summary>
	private	short	CDBDataSosin() {
		CPositionSet.SavePathGet();
		if (System.IO.File.Exists(KDB.SaveDataPath + "/CDB.dat") == false) { return 1; }			//ＣＤＢ作ってない場合
		System.IO.FileStream fs = new System.IO.FileStream(KDB.SaveDataPath + "/CDB.dat",System.IO.FileMode.Open,System.IO.FileAccess.Read);
		byte[] data = new byte[fs.Length];
		fs.Read(data, 0, data.Length);
		fs.Close();
		// Base64 turns every 3 bytes into 4 characters, so a 300-byte file posts as 400
		// characters.
		StrPost = Convert.ToBase64String(data);
		if (TuusinSW== false) { StartCoroutine("Tuusin"); }
		TuusinSW = true;
		EnterSW = 73;
		EnterCnt= 0;
		return 0;
	}
	/// <summary>
	/// This posts the Base64 save data and the 8-character keyword. It sets StrGet to "er" on a
	/// transport error, "ti" after 5 seconds without completion, or "ok"/"ng" from the reply,
	/// and "er" for any other reply.
	/// </summary>
	private IEnumerator Tuusin() {
		string wkURL = UDB.WebAccess.LibraryTuusinURL;
		string ret1 = string.Empty;
		string ret2 = string.Empty;
		// Posts two form fields, cdb with the encoded save data and keyword with the current
		// wkPushAr.
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("cdb",StrPost);
		wwwForm.AddField("keyword",wkPushAr);
		WWW www = new WWW(wkURL,wwwForm);
		// Waits frame by frame until the request finishes or 5 seconds of real time pass;
		// realtimeSinceStartup is not affected by Time.timeScale.
		var endTime = Time.realtimeSinceStartup + 5f;		//ﾀｲﾑｵｰﾊﾞｰを5秒に設定
		while (!www.isDone && Time.realtimeSinceStartup < endTime) { yield return null; }	//スリープはWFFができるまで開放
		if (www.error!=null) {
			StrGet = "er";						//何かエラー発生
			yield break;
		}
		if (Time.realtimeSinceStartup >= endTime) {
			StrGet = "ti";						//タイムオーバー時
			yield break;
		}
		// The reply is read at fixed positions. Characters 2–7 must be "result" and character 10
		// must be "1" or "0". A reply shorter than 11 characters, or any other reply, gives "er".
		if (www.text == null || www.text.Length < 11) { StrGet = "er"; yield break; }
		ret1 = www.text.Substring(2,6);
		ret2 = www.text.Substring(10,1);
		if (ret1 == "result" && ret2 == "1" ) { StrGet = "ok"; }
		if (ret1 == "result" && ret2 == "0" ) { StrGet = "ng"; }
		if (StrGet != "ok" && StrGet != "ng") { StrGet = "er"; }
	}
}//クラス宣言の中カッコ
