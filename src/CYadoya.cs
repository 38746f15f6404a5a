/*
 * Runs the inn scene as a state machine driven by three fields. CtrlSW picks the active screen;
 * OnGUI turns a button click, a key left in Inkey by Update, or a long-press into a command code
 * and stores it in EnterSW; Update carries out that command once OnGUI has counted EnterCnt up to
 * KDB.KeyResponse. ObjSetting and ObjVisible bring a screen's frames, cursor and texts forward or
 * push them away, and YadoDataCreate fills those texts from the CDB party and character tables. A
 * whole-party stay walks YdPcIx through every member, healing, charging and showing a level-up
 * result for each, then settles any shortfall and deletes the dead; a single-member stay does the
 * same for one chosen member. Date advance goes through a yes/no dialog, and the background view
 * and the quit prompt both save CtrlSW and restore it afterwards.
 */
using UnityEngine;
public class CYadoya : MonoBehaviour
{
	// 初期処理、ゲーム起動直後に一回だけ実行
	public GUIStyle NonSty;
	/// <summary>
	/// Screen state read by both OnGUI and Update. It decides which buttons are drawn, which cursor
	/// object moves and how a command is resolved. In the code, 0 is the top menu; 10, 11, 12 and
	/// 13 are the whole-party stay (room menu, result, birthday, story text); 20, 40, 50, 51 and 52
	/// are the single-member stay; 30, 31 and 32 are date advance; -999 is the quit prompt.
	/// </summary>
	private short CtrlSW;					// 画面毎の処理指示
	private short CtrlSWSv;					// Ctrl退避用
	/// <summary>
	/// Pending command code. OnGUI sets it and then, while it is nonzero, increments EnterCnt on
	/// every GUI pass instead of taking input. Most Update branches wait until EnterCnt reaches
	/// KDB.KeyResponse, so a choice takes effect after a fixed delay. Codes 301 to 304 and 991 to
	/// 999 are follow-up steps that Update or OnGUI set themselves (fades, birthday screen, story
	/// text, dialog, background view).
	/// </summary>
	private short EnterSW;					// ゲーム起動直後時は0
	private short EnterCnt;					// 以下押し間隔用カウンター
	/// <summary>
	/// In the code, 1 means the background view from HaikeiDisplay is up, and any input then
	/// becomes 999. Values 2, 3 and 4 are the one-day, one-week and one-month confirmations, which
	/// Update reads again after the dialog to apply the matching advance.
	/// </summary>
	private short ErrorSW;					// 1:背景Window 2,4,6:了承前警告
	private short Camera1Sv;				// 表示退避用カメラ
	private short Camera2Sv;				// 表示退避用カメラ
	/// <summary>
	/// Key code written by Update and read by the next OnGUI pass, which clears it: 1 to 4 are up,
	/// down, left and right, 5 is confirm, 6 is cancel, and 7 to 10 are function keys. Each match
	/// in Update returns at once, so at most one code is stored per frame.
	/// </summary>
	private short Inkey;					// 外出内
	/// <summary>
	/// Deadline for the long-press on the Pkey area in KeySetProc. A press sets it to Time.time + 1
	/// and idle is 0. A release before the deadline yields command 8; holding past it opens a URL
	/// instead.
	/// </summary>
	private float TwTime;					// Tweet
	/// <summary>
	/// Slot index into YdPcID for the member being handled. In the whole-party stay it goes up by
	/// one after each member's result or birthday screen, and the loop ends when it equals YdNinz.
	/// In the single-member stay it is set from the chosen row.
	/// </summary>
	private short YdPcIx;					// PT人数ループ用
	/// <summary>
	/// Number of nonzero party slots, counted by YadoNinzu. It multiplies the room prices on the
	/// party menu and is the end mark of the per-member loop.
	/// </summary>
	private short YdNinz;					// 宿泊人数
	/// <summary>
	/// Sum of the GP of all party members, rebuilt by YadoDataCreate(1). YadoPriceCre compares it
	/// with each room price to grey out rooms the party cannot afford.
	/// </summary>
	private int PtTtlGp;					// パーティ所持金合計
	/// <summary>
	/// Shortfall collected during a whole-party stay. YadoKaihuku adds to it when a member cannot
	/// pay their own share, and YadoSeisan takes it from members in slot order before resetting it.
	/// Example: a 300 G room and a member holding 120 G add 180 here and leave that member at 0 G.
	/// </summary>
	private int PtMsyGp;					// パーティ所持金不足額
	/// <summary>
	/// Set to 1 by YadoLevelUp when the level-up work area reports wkAreaInt[2] of 1 or more. The
	/// result branches then route to the birthday stat choice instead of moving on; it is cleared
	/// after the choice and when a member is picked.
	/// </summary>
	private short YdBdaySw;					// 宿泊誕生日情報
	/// <summary>
	/// Room command (21 to 24) chosen for the whole party. Writing it back into EnterSW re-runs the
	/// room branch of Update for the next member without re-counting or advancing the day, because
	/// CtrlSW is then 11 rather than 10.
	/// </summary>
	private short YdRoomSV;					// 宿泊部屋Sav
	/// <summary>
	/// Set to 1 once a member's story check has produced text. When the story screen hands control
	/// back through 304 to 27 or 58, the check is then skipped and the member is not checked twice.
	/// It returns to 0 when the flow moves on.
	/// </summary>
	private short YdDenSW;					// 伝承特別処理
	/// <summary>
	/// Turned off on iOS and Android in Start. KeySetProc then reads the first touch instead of the
	/// mouse.
	/// </summary>
	private bool mouseSW	=	true;			// マウス判定
	/// <summary>
	/// InpHor1 and InpVtc1 hold this frame's axis values, while InpHor2 and InpVtc2 keep the last
	/// nonzero value. A direction therefore fires once, on the frame the stick returns to 0, and
	/// only if it had reached full tilt of ±1. A partial tilt such as 0.6 never moves the cursor.
	/// </summary>
	private float InpHor1;					// InputValue横判定用
	private float InpHor2;					// InputValue横判定用
	private float InpVtc1;					// InputValue縦判定用
	private float InpVtc2;					// InputValue縦判定用

	/// <summary>
	/// Birthday banner that EnterSW 303 writes into GuiLvUp, above the three stat buttons that the
	/// LevelUp script labels.
	/// </summary>
	private string YMsg01 = "　　 ＊お誕生日おめでとう！＊ 　　"	+ '\n' + '\n' +
							"神より貴方にプレゼントがあります。"	+ '\n' +
							"以下の能力値の中から１ポイントだけ"	+ '\n' +
							"能力値を増やす事が出来ます。";

	/// <summary>
	/// Member IDs by party slot, where 0 means an empty slot. YadoDataCreate(1) and (2) rebuild it
	/// from the six PC columns of the party row, and YdPcIx indexes it.
	/// </summary>
	private short[] YdPcID	=	new short[6];	// 宿泊PTメンバー
	/// <summary>
	/// A nonzero entry marks a slot whose member got result -1 during a whole-party stay. Deleting
	/// those members waits until payment has been settled; after that the array is replaced with a
	/// fresh one.
	/// </summary>
	private short[] YdDieFlg	=	new short[6];	// 死者挿入用

	/// <summary>
	/// Screen positions passed to CPositionSet.GUItextPositionSetTantai for the dialog texts.
	/// ErrTP1 places the question, ErrTP the result message, and ErrTPy and ErrTPn the yes and no
	/// labels.
	/// </summary>
	private Vector2 ErrTP 	= new Vector2(480,410);	// 警告UI
	private Vector2 ErrTP1 	= new Vector2(480,430);	// 警告UI
	private Vector2 ErrTPy	= new Vector2(360,295);	// 警告UI
	private Vector2 ErrTPn	= new Vector2(600,295);	// 警告UI

	/// <summary>
	/// Positions of the top-menu texts (Gui00T to Gui04B) and of the status line GuiSte used on the
	/// room and result screens.
	/// </summary>
	private Vector2 Gtp00T 	= new Vector2(480, 613);// あいさつUI
	private Vector2 Gtp01B 	= new Vector2(395, 511);// 宿泊
	private Vector2 Gtp02B 	= new Vector2(565, 511);
	private Vector2 Gtp03B 	= new Vector2(395, 429);// 情報
	private Vector2 Gtp04B 	= new Vector2(565, 429);// 会話
	private Vector2 GtpSte	= new Vector2(480, 547);// ステータス

	/// <summary>
	/// Positions of the six room-menu texts Gui01R to Gui06R. They are in the same order as Btn01R
	/// to Btn06R and as the cursor grid at x ±105 and y 140, 60 and -20.
	/// </summary>
	private Vector2 Gtp01R 	= new Vector2(375, 463);// 宿泊メニュー
	private Vector2 Gtp02R 	= new Vector2(585, 463);
	private Vector2 Gtp03R 	= new Vector2(375, 383);
	private Vector2 Gtp04R 	= new Vector2(585, 383);
	private Vector2 Gtp05R 	= new Vector2(375, 300);
	private Vector2 Gtp06R 	= new Vector2(585, 300);

	/// <summary>
	/// Positions of the seven member-list rows, 80 apart, matching the 80-unit cursor steps and the
	/// y values 225 down to -255 that OnGUI decodes.
	/// </summary>
	private Vector2 GtpPc1 	= new Vector2(480, 548);// メニューPC
	private Vector2 GtpPc2 	= new Vector2(480, 468);
	private Vector2 GtpPc3 	= new Vector2(480, 388);
	private Vector2 GtpPc4 	= new Vector2(480, 308);
	private Vector2 GtpPc5 	= new Vector2(480, 228);
	private Vector2 GtpPc6 	= new Vector2(480, 148);
	private Vector2 GtpPc7 	= new Vector2(480, 64);

	/// <summary>
	/// Positions of the one-day, one-week, one-month and cancel texts on the date-advance screen.
	/// </summary>
	private Vector2 GtpDy1 	= new Vector2(480, 540);// 一日加算
	private Vector2 GtpDy2 	= new Vector2(480, 460);// 一週間
	private Vector2 GtpDy3 	= new Vector2(480, 380);// 一ヵ月
	private Vector2 GtpDy4 	= new Vector2(480, 299);// キャンセル

	private Vector2 GtpLvU 	= new Vector2(480, 490);// LvUp
	
	/// <summary>
	/// Positions of the three birthday stat texts GuiBB1 to GuiBB3, matching cursor rows -15, -95
	/// and -175.
	/// </summary>
	private Vector2 GtpBB1 	= new Vector2(480, 304);// 誕生日能力			
	private Vector2 GtpBB2 	= new Vector2(480, 224);
	private Vector2 GtpBB3 	= new Vector2(480, 144);

	/// <summary>
	/// Positions of the name label and the six name lines that ObjSetting(0) places on the top
	/// screen.
	/// </summary>
	private Vector2 GNmLbl 	= new Vector2(484, 208);// 能力ラベル					
	private Vector2 GNm1Ps	= new Vector2(484, 178);
	private Vector2 GNm2Ps	= new Vector2(484, 152);
	private Vector2 GNm3Ps	= new Vector2(484, 126);
	private Vector2 GNm4Ps	= new Vector2(484, 100);
	private Vector2 GNm5Ps	= new Vector2(484,  74);
	private Vector2 GNm6Ps	= new Vector2(484,  48);

	/// <summary>
	/// Button arrays for the top menu. OnGUI builds each Rect only from indices 4 to 7, which start
	/// at 0, and every array is passed to CPositionSet.GUIButtonPositionSetting before its screen
	/// takes input.
	/// </summary>
	private float[] Btn01T = {310f,  90f, 170f, 80f, 0, 0, 0, 0};	// 宿泊
	private float[] Btn02T = {480f,  90f, 170f, 80f, 0, 0, 0, 0};
	private float[] Btn03T = {310f, 170f, 170f, 80f, 0, 0, 0, 0};	// 情報
	private float[] Btn04T = {480f, 170f, 170f, 80f, 0, 0, 0, 0};

	/// <summary>
	/// Room-menu rectangles shared by two screens: the whole-party menu (CtrlSW 10, codes 21 to 26)
	/// and the single-member menu (CtrlSW 40, codes 51 to 56).
	/// </summary>
	private float[] Btn01R = {270f, 140f, 210f, 80f, 0, 0, 0, 0};	// 宿泊メニュー
	private float[] Btn02R = {480f, 140f, 210f, 80f, 0, 0, 0, 0};
	private float[] Btn03R = {270f, 220f, 210f, 80f, 0, 0, 0, 0};
	private float[] Btn04R = {480f, 220f, 210f, 80f, 0, 0, 0, 0};
	private float[] Btn05R = {270f, 300f, 210f, 80f, 0, 0, 0, 0};
	private float[] Btn06R = {480f, 300f, 210f, 80f, 0, 0, 0, 0};

	/// <summary>
	/// Member-list rectangles. Rows 1 to 6 give codes 31 to 36 for the party slots, and row 7 gives
	/// 37, the back entry.
	/// </summary>
	private float[] BtnPc1 = {270f,  55f, 420f, 80f, 0, 0, 0, 0};	// メニューPC
	private float[] BtnPc2 = {270f, 135f, 420f, 80f, 0, 0, 0, 0};
	private float[] BtnPc3 = {270f, 215f, 420f, 80f, 0, 0, 0, 0};
	private float[] BtnPc4 = {270f, 295f, 420f, 80f, 0, 0, 0, 0};
	private float[] BtnPc5 = {270f, 375f, 420f, 80f, 0, 0, 0, 0};
	private float[] BtnPc6 = {270f, 455f, 420f, 80f, 0, 0, 0, 0};
	private float[] BtnPc7 = {270f, 535f, 420f, 80f, 0, 0, 0, 0};

	/// <summary>
	/// Date-advance rectangles giving codes 41 to 44.
	/// </summary>
	private float[] BtnDy1 = {305f,  60f, 350f, 80f, 0, 0, 0, 0};	// 一日
	private float[] BtnDy2 = {305f, 140f, 350f, 80f, 0, 0, 0, 0};	// 一週間
	private float[] BtnDy3 = {305f, 220f, 350f, 80f, 0, 0, 0, 0};	// 一ヶ月
	private float[] BtnDy4 = {305f, 300f, 350f, 80f, 0, 0, 0, 0};	// キャンセル

	/// <summary>
	/// Birthday stat rectangles giving codes 61 to 63. Update turns these into the stat index 0 to
	/// 2.
	/// </summary>
	private float[] BtnBB1 = {305f, 295f, 350f, 80f, 0, 0, 0, 0};	// 誕生日能力
	private float[] BtnBB2 = {305f, 375f, 350f, 80f, 0, 0, 0, 0};
	private float[] BtnBB3 = {305f, 455f, 350f, 80f, 0, 0, 0, 0};

	/// <summary>
	/// Yes and no rectangles of the confirmation dialog, giving 996 and 997 while CtrlSW is 31.
	/// </summary>
	private float[] ErrBty 	= {275f, 305f, 170f, 80f, 0, 0, 0, 0};	// 警告子
	private float[] ErrBtn 	= {515f, 305f, 170f, 80f, 0, 0, 0, 0};	// 警告子

	/// <summary>
	/// EzySta gives command 10, which toggles KDB.KDBEzySW. HikPos gives 991, the background view.
	/// Both are drawn only on screens that set wkSW in OnGUI.
	/// </summary>
	private float[] EzySta = {175f, 425f, 610f, 200f, 0, 0, 0, 0};	// 簡易
	private float[] HikPos = {175f,  30f, 610f, 385f, 0, 0, 0, 0};	// 背景
	
	/// <summary>
	/// One large rectangle that advances the result and story screens: 27 for a party result, 58
	/// for a single result, 304 after story text.
	/// </summary>
	private float[] BtnLvU	=	{260f, 50f,  440f, 500f, 0, 0, 0, 0};	// LvUP

	//##########################################################################################
	void Start ()
	{
		// Settingend 禁忌：Shadows OFF.
		QualitySettings.vSyncCount 		= 	0;							// VSyncCount変更
		// The frame rate is fixed at 60 with VSync off. The fade steps in Update move by a fixed
		// amount per GUI pass, so their speed follows the frame rate.
		Application.targetFrameRate 	= 	60;							// Settingend end

		// The database is built and loaded only while KDB.UDBReadSW is 0, and the four loaders run
		// in this fixed order.
		if (KDB.UDBReadSW == 0) {									// 一回のみ処理
			UDBCreate.UDBCreateSect();								// UDB作成
			KDBInput.KDBInputSect();								// 全部
			KDBInput.LDBInputSect();								// LDBロード
			CDBInput.CDBInputSect();								// 更に追加
		}

		CRan.SeedChange();											// Seed変更

		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000,9000,10);

		// The inn BGM clip and both volumes are set on every entry. Play is called only when
		// KDB.BGMKeizoku is 0, so a nonzero value leaves the current playback alone.
		GameObject.Find("BGMKanri(Clone)").audio.clip	=	KDB.BGM04;	// BGM宿へ
		GameObject.Find("BGMKanri(Clone)").audio.volume	=	KDB.VolumeBGM;
		GameObject.Find("SEPlayer").audio.volume	=	KDB.VolumeSE;

		GameObject.Find("ErrCamera").camera.enabled	=	false;		// 警告枠
		GameObject.Find("HelpCamera").camera.enabled	=	false;		// ヘルプ枠

		if (KDB.BGMKeizoku == 0) {
			GameObject.Find("BGMKanri(Clone)").audio.Play();
		}

		// In wireframe mode both background planes get the BlackOnly material and the frame
		// renderer is hidden. OnGUI also blocks the background view (991) and clears the hint text
		// in this mode.
		if (KDB.WireFrameSW == 1) {
			GameObject.Find("YadoHaikei").renderer.material = 
								Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
		}

		if (KDB.WireFrameSW == 1) {
			GameObject.Find("YadoHaiLUp").renderer.material = 
								Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
		}
		
		if (KDB.WireFrameSW == 1) {
			GameObject.Find("YadoAllWakuHG").renderer.enabled = false;
		}

		// Shows the top menu; CtrlSW and EnterSW are still 0 at this point.
		ObjSetting(0);													// 初回ゼロに飛ばす

		CPositionSet.KeyImagePositionSetting();							// キー配置
		// The status and background-view rectangles are shared by every screen, so they are placed
		// once here rather than in ObjSetting.
		CPositionSet.GUIButtonPositionSetting(EzySta,0);				// 共通部分
		CPositionSet.GUIButtonPositionSetting(HikPos,0);

		GameObject.Find("HaikText").guiText.text = string.Empty;
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");	// 簡易ステータス

		// With a party set, NekoCheck returns 301 or 302, so the scene opens on a fade of
		// YadoHaiLUp. With CtrlSW at 0 both fades end with EnterSW back at 0. With no party
		// EnterSW stays 0 and no fade runs.
		if (CDB.CDB50ETC.SW[3] != 0) {
			EnterSW = NekoCheck();
		}

		// Touch platforms switch KeySetProc from mouse to touch input.
		if (Application.platform == RuntimePlatform.IPhonePlayer) mouseSW = false;
		if (Application.platform == RuntimePlatform.Android) mouseSW = false;

		//################################################################################

		if (CDB.CDB50ETC.SW[87] == 0) {
			// SW[87] is set before the guide blink starts, so the blink and KDB.HelpYudoSW are
			// triggered only on the first visit.
			CDB.CDB50ETC.SW[87] = 1;
			KDB.HelpYudoSW = 1;			// [SW0087, ヘルプ、初出完了フラグ]
			CPositionSet.HelpYudoTenmetu();
		}
		//################################################################################
	}
	// Settingend 初期処理


	//##########################################################################################
	// 変数操作部
	void Update ()
	{
		// While help is shown, no input is taken and no pending EnterSW step advances.
		if (KDB.HelpDispSW == true)	return;		// ヘルプ表示中は何もしない

		// On platformSW 3, and while the background view is not up, Home, Escape or Menu open the
		// quit prompt. Because GetKey stays true while the key is held, the guard keeps the CtrlSW
		// saved on the first frame instead of overwriting it with -999.
		if ((KDB.platformSW == 3) && KDB.HikSw == 0) {					// ボタン押し判定
			if (Input.GetKey(KeyCode.Home) ||							// Pname=Button判定
				Input.GetKey(KeyCode.Escape)||
				Input.GetKey(KeyCode.Menu)) {
				if (CtrlSW != -999) {
					KDB.QuitCtrlSW = CtrlSW;
				}
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				CtrlSW = -999; 
				KDB.KDBQuitSet(0);
				return;
			}
		}

		// KDB.QuitEntSW is set by the quit handler in OnGUI, and KDB.QuitEntCnt is counted there.
		// 1 quits after the key delay; 2 closes the prompt and restores the saved CtrlSW.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			Application.Quit();
		}
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			KDB.KDBQuitSet(1);
			CtrlSW = KDB.QuitCtrlSW; KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		//##########################################################################
		if (Input.GetKey(KeyCode.F1) && UDB.DebugSW == true) {
			UDB.DebugScene = "Yadoya01";
			Application.LoadLevel("CheckIt");
		}
		//##########################################################################
		if (Input.GetKeyDown(KeyCode.UpArrow)			||			// キーボード
			Input.GetKeyDown(KeyCode.Keypad8)) { Inkey = 1; return; }
		// Each key test returns at once. A key pressed this frame therefore also postpones the
		// axis checks and every EnterSW step below by one frame. On platformSW 3 Escape is taken
		// by the quit check first; elsewhere it acts as cancel.
		if (Input.GetKeyDown(KeyCode.DownArrow)			||
			Input.GetKeyDown(KeyCode.Keypad2)) { Inkey = 2; return; }
		if (Input.GetKeyDown(KeyCode.LeftArrow)			||
			Input.GetKeyDown(KeyCode.Keypad4)) { Inkey = 3; return; }
		if (Input.GetKeyDown(KeyCode.RightArrow)		||
			Input.GetKeyDown(KeyCode.Keypad6)) { Inkey = 4; return; }
		if (Input.GetKeyDown(KeyCode.Z)					||
			Input.GetKeyDown(KeyCode.Return)) { Inkey = 5; return; }
		if (Input.GetKeyDown(KeyCode.X)					||
			Input.GetKeyDown(KeyCode.Escape)) { Inkey = 6; return; }
		if (Input.GetKeyDown(KeyCode.F12))	 { Inkey = 7; return; }
		if (Input.GetKeyDown(KeyCode.S))  	 { Inkey = 8; return; }
		if (Input.GetKeyDown(KeyCode.A))	 { Inkey = 9; return; }
		if (Input.GetKeyDown(KeyCode.C))	 { Inkey = 10; return; }
		
		// Example: pushing the stick fully right makes InpHor1 1, and InpHor2 keeps that 1. On
		// release InpHor1 is 0, so Inkey becomes 4 and InpHor2 is reset to 0, and the move is not
		// repeated.
		InpHor1 = Input.GetAxis("Horizontal");
		if (InpHor1 != 0) InpHor2 = InpHor1;
		InpVtc1 = Input.GetAxis("Vertical");
		if (InpVtc1 != 0) InpVtc2 = InpVtc1;		// InpSetting

		if (InpHor1 == 0) {
			if (InpHor2 <= -1) { Inkey = 3; InpHor2 = 0; return; }
			if (InpHor2 >= 1) { Inkey = 4; InpHor2 = 0; return; }
		}
		if (InpVtc1 == 0) {
			if (InpVtc2 <= -1) { Inkey = 2; InpVtc2 = 0; return; }
			if (InpVtc2 >= 1) { Inkey = 1; InpVtc2 = 0; return; }
		}
		// Joystick buttons map to the same codes as the keyboard: 1 confirm, 2 cancel, 3 status
		// toggle, 0 control layout, 9 help.
		if (Input.GetKeyDown(KeyCode.JoystickButton1)) { Inkey = 5; return; }	// 決定
		if (Input.GetKeyDown(KeyCode.JoystickButton2)) { Inkey = 6; return; }	// 取消
		if (Input.GetKeyDown(KeyCode.JoystickButton3)) { Inkey = 10; return; }	// メニュー
		if (Input.GetKeyDown(KeyCode.JoystickButton0)) { Inkey = 8; return; }	// Ｆ３
		if (Input.GetKeyDown(KeyCode.JoystickButton9)) { Inkey = 9; return; }	// F１
		//####################################################################
		
		if (KDB.SaveCnt > 0) {														// セーブ表示
			// SaveTextDisp returns the new counter, so the save message keeps updating until it
			// returns 0.
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
		}
		// Code 7 (F12 or the Rkey button) goes back to the title scene after the key delay,
		// resetting state and letting the title start its own BGM.
		if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {							// タイトル
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		// Code 8 acts on the next frame without waiting for the delay.
		if (EnterSW == 8) {															// Ctrl
			CPositionSet.CtrlPositionChange();
			EnterSW = 0;
			EnterCnt = 0;
		}
		if (EnterSW == 9) {															// ガイド
			// The fade scale falls by 6.2 per GUI pass and reaches 0 when EnterCnt reaches
			// KeyResponse. When KeyResponse is 40 or more, the fade starts at EnterCnt =
			// KeyResponse - 40 with scale 248, that is 40 × 6.2.
			float wkScl = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (wkScl <= 0) wkScl = 0;
			if (EnterCnt + 40 >= KDB.KeyResponse) {									// ガイド → Help
				CPositionSet.ObjFadeOut(2, wkScl);									// 直前回避
			}
			if (EnterCnt >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut(2, 255f);
				EnterSW = 0;
				EnterCnt = 0;
				KDB.HelpDispSW = true;
				// The layer of KeyImageR is stored before help opens, and help scene 1201 is
				// requested by message.
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp",1201);
			}
		}
		// Code 10 toggles the status mode. The return after the first test stops the second test
		// from flipping the value straight back.
		if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) {							// 情報切換
			EnterSW = 0;
			EnterCnt = 0;
			if (KDB.KDBEzySW == 1) { KDB.KDBEzySW = 0; return; }
			if (KDB.KDBEzySW == 0) { KDB.KDBEzySW = 1; return; }
		}
		// Top-menu choices: 11 opens the whole-party room menu, 12 the member list, 13 the
		// date-advance menu. The top menu is hidden first.
		if (EnterSW >= 11 && EnterSW <= 13 && EnterCnt >= KDB.KeyResponse) {		// 宿泊
			ObjVisible(0);
			if (EnterSW == 11) { CtrlSW = 10; ObjSetting(1); }
			if (EnterSW == 12) { CtrlSW = 20; ObjSetting(2); }
			if (EnterSW == 13) { CtrlSW = 30; ObjSetting(3); }
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 14 leaves for the town: the menu fades over the last 40 counts, autosave runs when
		// KDB.SaveAuto is 0, then Town01 loads.
		if (EnterSW == 14) {														// 情報
			float wkScl = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (wkScl <= 0) wkScl = 0;
			if (EnterCnt + 40 >= KDB.KeyResponse) {									// 情報 → 街
				CPositionSet.ObjFadeOut(1, wkScl);									// 直前回避
			}
			if (EnterCnt >= KDB.KeyResponse) {
				KDB.BGMKeizoku = 0;
				// A SaveAuto of 0 triggers the save here, right before the scene change.
				if (KDB.SaveAuto == 0) {											// オートセーブ
					CPositionSet.AutoSaveProc();
				}
				Application.LoadLevel("Town01");
			}
		}
		// Whole-party stay, entered once per member. The first entry comes from the room menu with
		// CtrlSW 10: it counts the members, advances the day, starts at slot 0 and stores the room
		// in YdRoomSV. Later entries come from EnterSW = YdRoomSV with CtrlSW 11, so only the
		// per-member part below runs again.
		if (EnterSW >= 21 && EnterSW <= 24 &&  EnterCnt >= KDB.KeyResponse) {		// 宿泊選択後
			if (CtrlSW == 10) {														// 宿泊時処理
				YadoNinzu();
				CKansu.OneDayProc(1);												// 日付進め
				CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 1);
				YdPcIx = 0;
				YdRoomSV = EnterSW;
				if (CDB.CDB50ETC.SW[4] >= 350) CDB.CDB50ETC.SW[4] = 1;
			}
			// The member's row in the PC tables is found by ID, and every later step for this
			// member uses that row index.
			short wkx = (short)System.Array.IndexOf(CDB.CDB01PC.ID, YdPcID[YdPcIx]);

			// 吊り下がり・主人公・死者・道具屋・人形・赤ちゃん → LvUpチェック外

			short wkSW = 0;
			// The nine Jty flags are summed. Any nonzero flag skips healing and payment for this
			// member, but the level-up check below still runs.
			wkSW = (short)(wkSW + CDB.CDB01PC.Jty01[wkx]);
			wkSW = (short)(wkSW + CDB.CDB01PC.Jty02[wkx]);
			wkSW = (short)(wkSW + CDB.CDB01PC.Jty03[wkx]);
			wkSW = (short)(wkSW + CDB.CDB01PC.Jty04[wkx]);
			wkSW = (short)(wkSW + CDB.CDB01PC.Jty05[wkx]);
			wkSW = (short)(wkSW + CDB.CDB01PC.Jty06[wkx]);
			wkSW = (short)(wkSW + CDB.CDB01PC.Jty07[wkx]);
			wkSW = (short)(wkSW + CDB.CDB01PC.Jty08[wkx]);
			wkSW = (short)(wkSW + CDB.CDB01PC.Jty09[wkx]);

			//############################################################
			if (wkSW == 0) {
				// Heals by room and charges the member's own share. If the member cannot pay, the
				// rest goes into PtMsyGp for YadoSeisan.
				YadoKaihuku(0, YdPcID[YdPcIx]);
			}
			//############################################################
			YadoLevelUp();														// LvUp判定入り

			// The save runs after the level-up check, so the stored state already includes this
			// member's result.
			CPositionSet.ManualSaveSort("1,4");									// 伝承保存

			// ObjSetting(4) refreshes the room layout and the member's own prices; ObjSetting(11)
			// brings up the result panel. CtrlSW 11 then waits for command 27.
			ObjSetting(4);														// 共通ステータス
			ObjSetting(11);
			YadoDataCreate(2);
			YadoDataCreate(3);
			// Control switches to the party result screen, where any key or the large button gives
			// 27.
			CtrlSW = 11;

			EnterSW = 0;
			EnterCnt = 0;
		}
		if (EnterSW == 25) {									// キャンセル
			EnterSW = 0;
			EnterCnt = 0;
		}
		if (EnterSW == 27 && EnterCnt >= KDB.KeyResponse) {		// 入力後.
			// Result -1 or -2 hides the texts and moves to the next member. Only -1 marks the slot
			// in YdDieFlg, and those members are deleted after settlement.
			if (UDB.wkArea.wkAreaInt[0] == -1 || UDB.wkArea.wkAreaInt[0] == -2) {	// 死亡
				GameObject.Find("GuiSte").guiText.pixelOffset = new Vector2(-99, -99);
				GameObject.Find("GuiLvUp").guiText.pixelOffset = new Vector2(-99, -99);
				// The member ID is stored rather than a flag, so the deletion loop can test for
				// nonzero.
				if (UDB.wkArea.wkAreaInt[0] == -1) YdDieFlg[YdPcIx] = YdPcID[YdPcIx];
				EnterSW = YdRoomSV;
				YdDenSW = 0;
				EnterCnt = 0;
				YdPcIx++;
			}
			// Results 0 and 1 refresh the rows, then check for story text, then either move to the
			// next member or open the birthday choice.
			if (UDB.wkArea.wkAreaInt[0] == 1 || UDB.wkArea.wkAreaInt[0] == 0) {
				YadoDataCreate(2);
				YadoDataCreate(3);

				// The story check runs only when SW[15] is at least 5 and has not yet run for this
				// member. If DenshoCheck leaves text in wkAreaStr[3], it is shown, SW[15] is
				// reset, and the flow waits on CtrlSW 13 until 304 sends it back here.
				if (YdDenSW == 0 && CDB.CDB50ETC.SW[15] >= 5) {
					GameObject.Find("Script_LevelUpDensho").SendMessage("DenshoCheck", YdPcID[YdPcIx]);
					if (UDB.wkArea.wkAreaStr[3] != string.Empty) {	// 伝承
						CPositionSet.ManualSaveSort("1,3,4,8");		// 伝承保存
						GameObject.Find("SEPlayer").SendMessage("SE21Play");
						GameObject.Find("GuiLvUp").guiText.text = UDB.wkArea.wkAreaStr[3];
																	// あらすじ破棄
						UDB.wkArea.wkAreaStr[3] = string.Empty;		// 伝承破棄
						CDB.CDB50ETC.SW[15] = 0;					// 特殊レポ破棄
						CtrlSW = 13;								// 特殊用コントロール
						EnterSW = 0;
						EnterCnt = 0;
						YdDenSW = 1;
						return;										// 伝承縛り差し戻し
					}
				} 

				// With no birthday pending, the next member is run by replaying the saved room
				// command.
				if (YdBdaySw <= 0) {									// 基本ステータス表示後は非表示
					GameObject.Find("GuiSte").guiText.pixelOffset = new Vector2(-99, -99);
					GameObject.Find("GuiLvUp").guiText.pixelOffset = new Vector2(-99, -99);
					EnterSW = YdRoomSV;
					EnterCnt = 0;
					YdDenSW = 0;
					YdPcIx++;
				}
				// A pending birthday sends the flow to the stat choice through 303. YdPcIx is not
				// advanced here; the 61 to 63 branch does that.
				if (YdBdaySw >= 1) {									// 誕生日判定
					CtrlSW = 12;										// 誕生日能力選択
					EnterSW = 303;
					EnterCnt = 0;
				}
			}
			
			// After the last member: settle the shortfall, close the result screens, clear the
			// shared work area, and start the 302 fade back to the top menu. When the last member
			// has a birthday, CtrlSW is 12 here, and the 61 to 63 branch does this ending instead.
			if (CtrlSW == 11 && YdNinz == YdPcIx) {							// 最終行でここに入る
				YadoSeisan();												// 宿泊代差引
				ObjVisible(11);												// Objの表示 → Cube
				ObjVisible(4);
				ObjSetting(0);												// 初期画面
				UDB.wkArea.wkAreaInt[0] = 0;								// 背景クリア
				UDB.wkArea.wkAreaInt[1] = 0;
				UDB.wkArea.wkAreaInt[2] = 0;
				UDB.wkArea.wkAreaStr[0] = string.Empty;
				UDB.wkArea.wkAreaStr[1] = string.Empty;
				UDB.wkArea.wkAreaStr[2] = string.Empty;
				YdRoomSV = 0;
				CtrlSW = 0;													// 処理部に戻す
				EnterSW = 302;
				EnterCnt = 0;

				// Dead members are deleted from all seven tables only after YadoSeisan, so they
				// are still in the party while the shortfall is collected.
				for (short wY = 0; wY < 6; wY++) {							// だめだったコマンド抜き
					if (YdDieFlg[wY] != 0) {								// 死者判定
						CDBSort.CDB01Delete(YdPcID[wY]);
						CDBSort.CDB02Delete(YdPcID[wY]);
						CDBSort.CDB03Delete(YdPcID[wY]);
						CDBSort.CDB04Delete(YdPcID[wY]);
						CDBSort.CDB05PcDelete(YdPcID[wY]);
						CDBSort.CDB07Delete(YdPcID[wY]);
						CDBSort.CDB08Delete(YdPcID[wY]);
					}
				}
				// A new array clears every death mark for the next stay.
				YdDieFlg = new short[6];									// 死者クリア

				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
			}
			// Results of 2 or more run the level-up check again for the same member. That shows a
			// new result and waits for 27 again without advancing YdPcIx.
			if (UDB.wkArea.wkAreaInt[0] >= 2) {								// 誕生日以外はここに入る
				YadoLevelUp();
				CPositionSet.ManualSaveSort("1,4");							// 伝承保存
				YadoDataCreate(2);
				YadoDataCreate(3);
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		if (EnterSW >= 31 && EnterSW <= 36 &&  EnterCnt >= KDB.KeyResponse) { // 能力表示後 → メニューへ
			// The code picks the slot: 31 is slot 0 and 36 is slot 5. YdPcID was filled by
			// YadoDataCreate(2) when the list was shown.
			YdPcIx = (short)(EnterSW - 31);
			YdBdaySw = 0;							// 誕生日情報クリア.
			ObjVisible(2);										// Objの表示
			ObjSetting(4);										// 共通ステータス
			YadoDataCreate(3);									// 共通ステータス
			CtrlSW = 40;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Date choices do not act directly. Each sets the dialog kind and goes to 995, which shows
		// the yes/no dialog.
		if (EnterSW >= 41 && EnterSW <= 43 && EnterCnt >= KDB.KeyResponse) {	// 日付操作
			if (EnterSW == 41) { ErrorSW = 2; EnterSW = 995; }
			if (EnterSW == 42) { ErrorSW = 3; EnterSW = 995; }
			if (EnterSW == 43) { ErrorSW = 4; EnterSW = 995; }
			EnterCnt = 0;
		}
		// Back commands from the room menu (26), member list (37) and date menu (44) hide their
		// screen and return to the top menu after the key delay.
		if (EnterSW == 26 || EnterSW == 37 ||									// 取消
			EnterSW == 44) {
			if (EnterCnt >= KDB.KeyResponse) {
				if (EnterSW == 26) {
					ObjVisible(1);
					ObjSetting(0);
					CtrlSW = 0;
				}
				if (EnterSW == 37) {
					ObjVisible(2);
					ObjSetting(0);
					CtrlSW = 0;
				}
				if (EnterSW == 44) {
					ObjVisible(3);
					ObjSetting(0);
					CtrlSW = 0;
				}
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		// Single-member stay. With CtrlSW 40 the member is healed, charged the full price and the
		// day advances. With CtrlSW 50, reached from the 58 branch with a result of 2 or more,
		// only the level-up check runs again.
		if (EnterSW >= 51 && EnterSW <= 54 &&  EnterCnt >= KDB.KeyResponse) {	// 宿泊選択後
			if (CtrlSW == 40) {													// 宿泊時処理
				// OnGUI accepts a room only when its text colour is KDB.Iro[0], and YadoPriceCre
				// greys out with Iro[4] any room this member cannot afford.
				YadoKaihuku(1, YdPcID[YdPcIx]);
				CKansu.OneDayProc(1);											// 日付進め
				CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 1);
				// On this path the counter wraps to 0 at 350.
				if (CDB.CDB50ETC.SW[4] >= 350) CDB.CDB50ETC.SW[4] = 0;
			}

			// The check fills the shared work area that the 58 branch reads after the result is
			// confirmed.
			YadoLevelUp();														// LvUp判定

			CPositionSet.ManualSaveSort("1,4");									// 伝承保存

			ObjSetting(4);														// 共通ステータス
			ObjSetting(11);
			YadoDataCreate(2);
			YadoDataCreate(3);
			CtrlSW = 50;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 55 calls CKansu.SyukinHaibun for the chosen member and refreshes the status. CtrlSW
		// stays 40, so the room menu remains active.
		if (EnterSW == 55 && EnterCnt >= KDB.KeyResponse) {							// 伝承後(YdRoomDn)
			CKansu.SyukinHaibun(0, YdPcID[YdPcIx]);									// 経験値支給
			ObjSetting(4);															// 共通ステータス初期表示
			YadoDataCreate(2);
			YadoDataCreate(3);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 56 returns from the room menu to the member list.
		if (EnterSW == 56 && EnterCnt >= KDB.KeyResponse) {							// 表示後(YdRoomDn)
			ObjVisible(1);															// Objの表示
			ObjSetting(2);															// メンバー選択Obj
			YadoDataCreate(2);
			CtrlSW = 20;
			EnterSW = 0;
			EnterCnt = 0;
		}
		if (EnterSW == 58 && EnterCnt >= KDB.KeyResponse) {							//  一纏め
			// Result -1 deletes the member at once, saves, and refreshes the party total. The
			// screen then goes to the top menu if SW[3] is 0 or to the member list otherwise, and
			// the return skips the work-area clearing below.
			if (UDB.wkArea.wkAreaInt[0] == -1) 	{									// 死亡
				ObjVisible(11);														// Objの表示 → Cube
				ObjVisible(4);
				CDBSort.CDB01Delete(YdPcID[YdPcIx]);								// DB削除
				CDBSort.CDB02Delete(YdPcID[YdPcIx]);
				CDBSort.CDB03Delete(YdPcID[YdPcIx]);
				CDBSort.CDB04Delete(YdPcID[YdPcIx]);
				CDBSort.CDB05PcDelete(YdPcID[YdPcIx]);
				CDBSort.CDB07Delete(YdPcID[YdPcIx]);
				CDBSort.CDB08Delete(YdPcID[YdPcIx]);

				// This save list covers the tables changed by the deletion above.
				CPositionSet.ManualSaveSort("1,2,3,4,5,7,8");						// 伝承保存

				YadoDataCreate(1);													// メンバー再表示	
				// The test reads SW[3] after the deletions.
				if (CDB.CDB50ETC.SW[3] == 0) {
					ObjSetting(0);													// 初期画面
					CtrlSW = 0;														// 処理部に戻す
				}
				if (CDB.CDB50ETC.SW[3] >= 1) {										// メニューに戻す
					ObjSetting(2);													// 初期画面
					CtrlSW = 20;													// 処理部に戻す
				}
				EnterSW = 0;
				EnterCnt = 0;
				return;
			} else if (UDB.wkArea.wkAreaInt[0] == 1 || UDB.wkArea.wkAreaInt[0] == 0) {

				// 伝承ＳＷ処理

				if (YdDenSW == 0 && CDB.CDB50ETC.SW[15] >= 5) {
					// Same story check as the party path, but the story screen uses CtrlSW 52, so
					// 304 returns here with 58.
					GameObject.Find("Script_LevelUpDensho").SendMessage("DenshoCheck", YdPcID[YdPcIx]);
					if (UDB.wkArea.wkAreaStr[3] != string.Empty) {	// 伝承
						CPositionSet.ManualSaveSort("1,3,4,8");		// 伝承保存
						GameObject.Find("SEPlayer").SendMessage("SE21Play");
						GameObject.Find("GuiLvUp").guiText.text = UDB.wkArea.wkAreaStr[3];
																	// あらすじ破棄
						UDB.wkArea.wkAreaStr[3] = string.Empty;		// 伝承破棄
						CDB.CDB50ETC.SW[15] = 0;					// 特殊レポ破棄
						CtrlSW = 52;								// 特殊用コントロール
						EnterSW = 0;
						EnterCnt = 0;
						YdDenSW = 1;
						return;										// 伝承縛り差し戻し
					}
				} 

				// With no birthday pending, the result screen closes and the member list is shown
				// again.
				if (YdBdaySw <= 0) {									// 基本ステータス表示後は非表示
					ObjVisible(11);														// Objの表示 → Cube
					ObjVisible(4);
					ObjSetting(2);														// 初期画面
					CtrlSW = 20;														// 処理部に戻す
					YdDenSW = 0;
				}
				// A pending birthday switches to CtrlSW 51. NekoCheck below then starts a fade,
				// and with CtrlSW 51 and YdBdaySw set, the fade ends in 303.
				if (YdBdaySw >= 1) {													// 誕生日判定
					CtrlSW = 51;														// 誕生日能力選択
				}
				YadoDataCreate(2);
				YadoDataCreate(3);
				// NekoCheck returns 301 or 302 and clears wkAreaInt[0], so the fade runs next
				// whether or not a birthday is pending.
				EnterSW = NekoCheck();													// 誕生日処理
				YdDenSW = 0;
				EnterCnt = 0;
			} else if (UDB.wkArea.wkAreaInt[0] >= 2) {
				YadoDataCreate(2);
				YadoDataCreate(3);
				// EnterSW 51 re-enters the room branch with CtrlSW 50, which skips healing and the
				// day and reruns YadoLevelUp for the same member.
				EnterSW = 51;															// 誕生日へ飛ばす
				EnterCnt = 0;
			}

			// Clears the work area for the 0/1 and 2-or-more outcomes. The death path and the
			// story path return before reaching this.
			UDB.wkArea.wkAreaInt[0] = 0;								// 背景クリア
			UDB.wkArea.wkAreaInt[1] = 0;
			UDB.wkArea.wkAreaInt[2] = 0;
			UDB.wkArea.wkAreaStr[0] = string.Empty;
			UDB.wkArea.wkAreaStr[1] = string.Empty;
			UDB.wkArea.wkAreaStr[2] = string.Empty;

		}

		if (EnterSW >= 61 && EnterSW <= 63 && EnterCnt >= KDB.KeyResponse) {	// 誕生日能力加算
			// The button code becomes the stat index 0 to 2 in wkAreaInt[0] for BDayStatusUP, and
			// is cleared again after the call.
			UDB.wkArea.wkAreaInt[0] = (short)(EnterSW - 61);
			GameObject.Find("Script_LevelUp").SendMessage("BDayStatusUP", YdPcID[YdPcIx]);
			UDB.wkArea.wkAreaInt[0] = 0;
			UDB.wkArea.wkAreaStr[0] = string.Empty;

			ObjVisible(12);							// Obj非表示			
			
			YdBdaySw = 0;
			EnterCnt = 0;

			// wkSW marks that the birthday was the last step before leaving the result screens.
			// The single-member path always leaves; the party path leaves only after its last
			// member.
			short wkSW = 0;
			if (CtrlSW == 51) wkSW = 1;
			// Party birthday bonus: go on to the next member, or settle, delete those who died and leave
			// the screen if this was the last one.
			if (CtrlSW == 12) {
				// The party loop goes on: CtrlSW returns to 11, and unless this was the last
				// member the saved room command runs the next member.
				CtrlSW = 11;
				YdPcIx++;
				if (YdNinz == YdPcIx) wkSW = 1;
				if (YdNinz != YdPcIx) EnterSW = YdRoomSV;
			}
			if (wkSW == 1) {						// メニューに飛ばす
				ObjVisible(11);						// Objの表示 → Cube
				ObjVisible(4);
				UDB.wkArea.wkAreaInt[0] = 0;		// 背景クリア
				UDB.wkArea.wkAreaInt[1] = 0;
				UDB.wkArea.wkAreaInt[2] = 0;
				UDB.wkArea.wkAreaStr[0] = string.Empty;
				UDB.wkArea.wkAreaStr[1] = string.Empty;
				UDB.wkArea.wkAreaStr[2] = string.Empty;

				// The party ending is repeated here because a birthday on the last member skips
				// the ending in the 27 branch. Settlement, death deletion and the status refresh
				// happen only on the party path.
				if (CtrlSW == 11) {
					YadoSeisan();						// 宿泊代差引
					for (short wY = 0; wY < 6; wY++) {	// 死者判定：最終行の誕生日でも削除
						if (YdDieFlg[wY] != 0) {
							CDBSort.CDB01Delete(YdPcID[wY]);
							CDBSort.CDB02Delete(YdPcID[wY]);
							CDBSort.CDB03Delete(YdPcID[wY]);
							CDBSort.CDB04Delete(YdPcID[wY]);
							CDBSort.CDB05PcDelete(YdPcID[wY]);
							CDBSort.CDB07Delete(YdPcID[wY]);
							CDBSort.CDB08Delete(YdPcID[wY]);
						}
					}
					YdDieFlg = new short[6];			// 死者クリア
					GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
				}
				// The party path fades back to the top menu with 302; the single path returns to
				// the member list with no fade.
				if (CtrlSW == 11) { ObjSetting(0); CtrlSW = 0; EnterSW = 302; }
				if (CtrlSW == 51) { ObjSetting(2); CtrlSW = 20; EnterSW = 0; }
			}
		}

		if (EnterSW == 301) {					// 明転中
			// Fade in of YadoHaiLUp: alpha is EnterCnt × (255 / KeyResponse), capped at 255. With
			// KeyResponse 15, alpha rises by 17 per GUI pass and reaches 255 at EnterCnt 15. It
			// then ends in 303 only when CtrlSW is 51 and a birthday is pending.
			float x = 255 / KDB.KeyResponse;
			x =  x * EnterCnt;
			if (x >= 255) {
				x = 255;
				EnterCnt = 0;
				if (CtrlSW != 51) 	 EnterSW = 0;
				if (CtrlSW == 51 && YdBdaySw >= 1) EnterSW = 303;
				if (CtrlSW == 51 && YdBdaySw <= 0) EnterSW = 0;
			}
			GameObject.Find("YadoHaiLUp").renderer.material.color = new Color32(255,255,255,(byte)(x));
		}
		if (EnterSW == 302) {					// フェードアウト
			// Fade out of YadoHaiLUp: alpha is (KeyResponse - EnterCnt) × 6.2. With KeyResponse 15
			// it starts at 93 and reaches 0 at EnterCnt 15. The routing at the end matches 301.
			float x = (KDB.KeyResponse - EnterCnt) * 6.2f;
			if (x <= 0) {
				x = 0;
				EnterCnt = 0;
				if (CtrlSW != 51) 	 EnterSW = 0;
				if (CtrlSW == 51 && YdBdaySw >= 1) EnterSW = 303;
				if (CtrlSW == 51 && YdBdaySw <= 0) EnterSW = 0;
			}
			GameObject.Find("YadoHaiLUp").renderer.material.color = new Color32(255,255,255,(byte)(x));
		}
		if (EnterSW == 303) {					// 本編
			// Runs on the frame it is set, with no key delay. It plays the sound, shows the
			// banner, has the LevelUp script fill the stat values and button names, and places the
			// three stat buttons.
			GameObject.Find("SEPlayer").SendMessage("SE21Play");
			GameObject.Find("GuiLvUp").guiText.text = YMsg01;
			GameObject.Find("Script_LevelUp").SendMessage("BDayLuckyPointStatus", YdPcID[YdPcIx]);
			GameObject.Find("Script_LevelUp").SendMessage("BDayLuckyButtonName", YdPcID[YdPcIx]);
			ObjSetting(12);							// Obj非表示	
			EnterSW = 0;
			EnterCnt = 0;
		}
		if (EnterSW == 304) {					// 伝承後
			// Returns from a story screen to the result command of its own path. YdDenSW is
			// already 1, so the story check is not repeated.
			if (CtrlSW == 13) { 
				CtrlSW = 11;
				EnterSW = 27;
			}
			if (CtrlSW == 52) { 
				CtrlSW = 50;
				EnterSW = 58;
			}
			EnterCnt = 0;
		}
		
		if (EnterSW == 991) {														// 警告前
			// Background view: ErrorSW 1 is set at once, so OnGUI turns any input into 999. The
			// menu fades over the last 40 counts, after which the background moves to layer 28 and
			// the current CtrlSW is saved.
			ErrorSW = 1;
			float wkScl = (KDB.KeyResponse - EnterCnt) * 6.2f;							// 選択枠     ◇→背景Win
			if (wkScl <= 0) wkScl = 0;
			if (EnterCnt + 40 >= KDB.KeyResponse) {										// 選択枠     ◇→背景Win
				CPositionSet.ObjFadeOut(1, wkScl);										// 直前回避
			}
			if (EnterCnt >= KDB.KeyResponse) {
				// ErrCamera is enabled before HaikeiDisplay(2) disables the sub cameras and moves
				// the background objects to layer 28.
				GameObject.Find("ErrCamera").camera.enabled = true;						// 背景一個前へ
				HaikeiDisplay(2);														// 背景入れ替え
				CtrlSWSv = CtrlSW;														// Ctrl退避
				EnterSW = 0;
				EnterCnt = 0;
			}
		}

		if (EnterSW == 995) {														// 表示前
			// Runs on the frame it is set. It shows the dialog frame and cursor, writes the
			// question for ErrorSW 2, 3 or 4, and switches to CtrlSW 31, where only the yes and no
			// buttons and cursor work.
			GameObject.Find("ErrCamera").camera.enabled = true;						// 警告枠同期
			GameObject.Find("ErrCube1").transform.position	=	new Vector3(0, 60, 120);
			GameObject.Find("ErrCursor").transform.position	=	new Vector3(120, -25, 110); 

			string wkText = string.Empty;
			if (ErrorSW == 2) {
				CtrlSW = 31;
				wkText = " ＊日付を１日進めます＊ " + '\n' + '\n' + "　　よろしいですか？　　";
			}
			if (ErrorSW == 3) {
				CtrlSW = 31;
				wkText = "＊日付を１週間進めます＊"+ '\n' + '\n' + "　　よろしいですか？　　";
			}
			if (ErrorSW == 4) {
				CtrlSW = 31;
				wkText = "＊日付を１ヶ月進めます＊"+ '\n' + '\n' + "　　よろしいですか？　　";
			}
			GameObject.Find("Cursor350").transform.position	=	new Vector3(-105, 220, 100);
			GameObject.Find("ErrText").guiText.text			=	wkText;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"),  ErrTP1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextY"), ErrTPy);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextN"), ErrTPn);
			CPositionSet.GUIButtonPositionSetting(ErrBty, 0);
			CPositionSet.GUIButtonPositionSetting(ErrBtn, 0);
			EnterSW = 0;
			EnterCnt = 0;
		}

		// Yes (996) or no (997): the dialog is hidden after the key delay either way, and ErrorSW
		// still tells which advance was asked for.
		if ((EnterSW >= 996 && EnterSW <= 997) && EnterCnt >= KDB.KeyResponse) {	// 選択後
			GameObject.Find("ErrCamera").camera.enabled = false;
			GameObject.Find("ErrCube1").transform.position	=	new Vector3(0, 2000, 120);
			GameObject.Find("ErrCursor").transform.position	=	new Vector3(0, 2000, 110); 
			GameObject.Find("ErrText").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("ErrTextY").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("ErrTextN").guiText.pixelOffset = new Vector2(-99, -99);

			// Yes advances the date by 1, 7 or 30 days through CKansu.OneDayProc and adds the same
			// number to SW[4].
			if (EnterSW == 996 && ErrorSW == 2) {
				CKansu.OneDayProc(1);												// 日付進め
				CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 1);
			}
			if (EnterSW == 996 && ErrorSW == 3) {
				CKansu.OneDayProc(7);												// 日付進め
				CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 7);
			}
			if (EnterSW == 996 && ErrorSW == 4) {
				CKansu.OneDayProc(30);												// 日付進め
				CDB.CDB50ETC.SW[4] = (short)(CDB.CDB50ETC.SW[4] + 30);
			}
			// On this path the counter wraps to 0 only above 350. Example: 340 + 30 = 370 becomes
			// 0, but exactly 350 is kept.
			if (CDB.CDB50ETC.SW[4] > 350) CDB.CDB50ETC.SW[4] = 0;

			// After yes, a result message is shown with CtrlSW 32, where any click or key gives
			// 999.
			if (EnterSW == 996) {
				string wkText = string.Empty;
				if (ErrorSW == 2) {	wkText = "＊日付を１日進めました＊"; 	}
				if (ErrorSW == 3) {	wkText = "＊日付を１週間進めました＊";	}
				if (ErrorSW == 4) {	wkText = "＊日付を１ヶ月進めました＊"; 	}
				GameObject.Find("ErrText").guiText.text	=	wkText;
				GameObject.Find("ErrCamera").camera.enabled = true;
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"),  ErrTP);
				GameObject.Find("ErrCube").transform.position	=	new Vector3(0, 90, 120);
				GameObject.Find("ErrPoint").transform.position	=	new Vector3(0, 5, 110); 
				CtrlSW = 32;
			}
			// No returns straight to the date menu and clears ErrorSW, so 999 is not needed.
			if (EnterSW == 997) {
				ObjSetting(3);
				CtrlSW = 30;
				ErrorSW = 0;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}

		if (EnterSW == 999 && EnterCnt >= KDB.KeyResponse) {						// 選択枠は減る
			GameObject.Find("ErrCamera").camera.enabled = false;
			GameObject.Find("ErrCube").transform.position	=	new Vector3(0, 2000, 120);
			GameObject.Find("ErrPoint").transform.position	=	new Vector3(0, 2000, 110); 
			GameObject.Find("ErrText").guiText.pixelOffset = new Vector2(-99, -99);

			// Closing the background view restores the saved CtrlSW and puts the background back
			// with HaikeiDisplay(3). Closing a date result returns to the date menu.
			if (ErrorSW == 1) {
				CtrlSW = CtrlSWSv;													// Ctrl退避
				HaikeiDisplay(3);													// 背景入れ替え
			}
			if (ErrorSW >= 2 && ErrorSW <= 4) {
				CtrlSW = 30;
				ObjSetting(3);
			}
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 0;
		}
	}


	//##########################################################################################
	// 表示判定部
	void OnGUI ()
	{
		// While help is shown, the GUI draws nothing and EnterCnt is not counted, so pending steps
		// in Update wait as well.
		if (KDB.HelpDispSW == true)	return;			// ヘルプ表示中は何もしない

		CPositionSet.HelpYudoTenmetu();				// ヘルプ点滅
		// wkYd collects this pass's command. Later tests overwrite earlier ones, which sets the
		// priority from lowest to highest: on-screen key buttons, then Inkey, then screen buttons,
		// then the status area, then the background area, and last the long-press result from
		// KeySetProc.
		short wkYd = 0;								// 1は"非表示キー"の表示優先
		CPositionSet.KeyImgDisp(88);						// キーを出している時だけここに来る.現状通り内部で二重表示回避

		short wkSW = 0;
		// The cursor to move depends on CtrlSW, with Cursor170 as the default. The confirm handler
		// decodes the chosen item from this cursor's position.
		GameObject YdCur = GameObject.Find("Cursor170");
		if (CtrlSW == 10) YdCur = GameObject.Find("Cursor210");
		if (CtrlSW == 11) YdCur = GameObject.Find("ErrPoint");
		if (CtrlSW == 12) YdCur = GameObject.Find("Cursor350");
		if (CtrlSW == 13) YdCur = GameObject.Find("ErrPoint");
		if (CtrlSW == 20) YdCur = GameObject.Find("Cursor420");
		if (CtrlSW == 30) YdCur = GameObject.Find("Cursor350");
		if (CtrlSW == 31) YdCur = GameObject.Find("ErrCursor");
		if (CtrlSW == 32) YdCur = GameObject.Find("ErrPoint");
		if (CtrlSW == 40) YdCur = GameObject.Find("Cursor210");
		if (CtrlSW == 50) YdCur = GameObject.Find("ErrPoint");
		if (CtrlSW == 51) YdCur = GameObject.Find("Cursor350");
		if (CtrlSW == 52) YdCur = GameObject.Find("ErrPoint");
		if (CtrlSW == -999) YdCur = GameObject.Find("QuitCursor");

		// The position is read before any move, so the direction handlers step from it and the
		// confirm handler compares it with the fixed grid values.
		Vector3 wkWv3 = YdCur.transform.position;
		CPositionSet.Tenmetu(YdCur);							// カーソル点滅部（ＹＯＳ内））

		if (EnterSW >= 1) {										// 入力後
			// This is the clock that the Update steps wait on. Unity can call OnGUI several times
			// per frame, so EnterCnt counts GUI passes, not frames, and no new input is taken
			// until Update clears EnterSW.
			EnterCnt = (short)(EnterCnt + 1);
			return;												// Enterが出たらＧＵＩ遮断
		}

		// A zero Pkey[4] means the key image layout has not been placed yet, so it is placed again
		// before the key buttons are tested.
		if (KDB.KDB02CtrlBtn.Pkey[4] == 0f) {
			CPositionSet.KeyImagePositionSetting();
		}

		// While the background view is up, a full-screen invisible button turns any click into
		// 999.
		if (ErrorSW == 1 && GUI.Button (new Rect (0, 0, Screen.width, Screen.height), "", NonSty)) 		{ wkYd = 999;	}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5],	KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), "", NonSty)) {	// Push Button
			wkYd = 1; CPositionSet.KeyImgDisp(1);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5],	KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), "", NonSty)) {	// Push Button
			wkYd = 2; CPositionSet.KeyImgDisp(2);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5],	KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), "", NonSty)) {	// Push Button
			wkYd = 3; CPositionSet.KeyImgDisp(3);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5],	KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), "", NonSty)) {	// Push Button
			wkYd = 4; CPositionSet.KeyImgDisp(4);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5],	KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), "", NonSty)) {	// Push Button
			wkYd = 5; CPositionSet.KeyImgDisp(5);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5],	KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), "", NonSty)) {	// Push Button
			wkYd = 6; CPositionSet.KeyImgDisp(6);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5],	KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), "", NonSty)) {	// Push Button
			wkYd = 7; CPositionSet.KeyImgDisp(7);
		}
		if (GUI.Button (new Rect (KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5],	KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), "", NonSty)) {	// Push Button
			wkYd = 9; CPositionSet.KeyImgDisp(9);
		}
		// Inkey is cleared here, so a key is used once. While the background view is up, any key
		// closes it instead.
		if (ErrorSW != 1 && Inkey > 0) {
			wkYd = Inkey; Inkey = 0;
		}
		if (ErrorSW == 1 && Inkey > 0) {
			wkYd = 999; Inkey = 0;
		}
		// Each screen block draws only its own buttons and only when no dialog or background view
		// is up. wkSW = 1 also enables the status and background areas further down.
		if (CtrlSW == 0 && ErrorSW == 0) {
			wkSW = 1;

			if (GUI.Button (new Rect(Btn01T[4], Btn01T[5], Btn01T[6], Btn01T[7]), "", NonSty)) 	{ wkYd = 11; }	// 宿泊
			if (GUI.Button (new Rect(Btn02T[4], Btn02T[5], Btn02T[6], Btn02T[7]), "", NonSty)) 	{ wkYd = 12; }
			if (GUI.Button (new Rect(Btn03T[4], Btn03T[5], Btn03T[6], Btn03T[7]), "", NonSty)) 	{ wkYd = 13; }	// 情報
			if (GUI.Button (new Rect(Btn04T[4], Btn04T[5], Btn04T[6], Btn04T[7]), "", NonSty)) 	{ wkYd = 14; }
		}
		if (CtrlSW == 10 && ErrorSW == 0) {							// 宿屋メニュー
			wkSW = 1;

			if (GUI.Button (new Rect(Btn01R[4], Btn01R[5], Btn01R[6], Btn01R[7]), "", NonSty)) 	{ wkYd = 21; }
			if (GUI.Button (new Rect(Btn02R[4], Btn02R[5], Btn02R[6], Btn02R[7]), "", NonSty)) 	{ wkYd = 22; }
			if (GUI.Button (new Rect(Btn03R[4], Btn03R[5], Btn03R[6], Btn03R[7]), "", NonSty)) 	{ wkYd = 23; }
			if (GUI.Button (new Rect(Btn04R[4], Btn04R[5], Btn04R[6], Btn04R[7]), "", NonSty)) 	{ wkYd = 24; }
			if (GUI.Button (new Rect(Btn05R[4], Btn05R[5], Btn05R[6], Btn05R[7]), "", NonSty)) 	{ wkYd = 25; }
			if (GUI.Button (new Rect(Btn06R[4], Btn06R[5], Btn06R[6], Btn06R[7]), "", NonSty)) 	{ wkYd = 26; }
		}
		if (CtrlSW == 20 && ErrorSW == 0) {							// 宿屋メニュー
			wkSW = 1;

			if (GUI.Button (new Rect(BtnPc1[4], BtnPc1[5], BtnPc1[6], BtnPc1[7]), "", NonSty)) 	{ wkYd = 31; }
			if (GUI.Button (new Rect(BtnPc2[4], BtnPc2[5], BtnPc2[6], BtnPc2[7]), "", NonSty)) 	{ wkYd = 32; }
			if (GUI.Button (new Rect(BtnPc3[4], BtnPc3[5], BtnPc3[6], BtnPc3[7]), "", NonSty)) 	{ wkYd = 33; }
			if (GUI.Button (new Rect(BtnPc4[4], BtnPc4[5], BtnPc4[6], BtnPc4[7]), "", NonSty)) 	{ wkYd = 34; }
			if (GUI.Button (new Rect(BtnPc5[4], BtnPc5[5], BtnPc5[6], BtnPc5[7]), "", NonSty)) 	{ wkYd = 35; }
			if (GUI.Button (new Rect(BtnPc6[4], BtnPc6[5], BtnPc6[6], BtnPc6[7]), "", NonSty)) 	{ wkYd = 36; }
			if (GUI.Button (new Rect(BtnPc7[4], BtnPc7[5], BtnPc7[6], BtnPc7[7]), "", NonSty)) 	{ wkYd = 37; }
		}
		if (CtrlSW == 30 && ErrorSW == 0) {							// 日付進め
			wkSW = 1;

			if (GUI.Button (new Rect(BtnDy1[4], BtnDy1[5], BtnDy1[6], BtnDy1[7]), "", NonSty)) 	{ wkYd = 41; }
			if (GUI.Button (new Rect(BtnDy2[4], BtnDy2[5], BtnDy2[6], BtnDy2[7]), "", NonSty)) 	{ wkYd = 42; }
			if (GUI.Button (new Rect(BtnDy3[4], BtnDy3[5], BtnDy3[6], BtnDy3[7]), "", NonSty)) 	{ wkYd = 43; }
			if (GUI.Button (new Rect(BtnDy4[4], BtnDy4[5], BtnDy4[6], BtnDy4[7]), "", NonSty)) 	{ wkYd = 44; }
		}
		// The dialog screen does not set wkSW, so the status and background areas are not drawn
		// and the hint text is cleared.
		if (CtrlSW == 31) {											// 警告子
			if (GUI.Button (new Rect(ErrBty[4], ErrBty[5], ErrBty[6], ErrBty[7]), "", NonSty)) 	{ wkYd = 996; }
			if (GUI.Button (new Rect(ErrBtn[4], ErrBtn[5], ErrBtn[6], ErrBtn[7]), "", NonSty)) 	{ wkYd = 997; }
		}
		// On the date result message any click anywhere closes it.
		if (CtrlSW == 32 && GUI.Button (new Rect (0, 0, Screen.width, Screen.height), "", NonSty)) { wkYd = 999;	}		// 警告ボタン
		if (CtrlSW == 40 && ErrorSW == 0) {							// 宿屋メニュー
			wkSW = 1;

			if (GUI.Button (new Rect(Btn01R[4], Btn01R[5], Btn01R[6], Btn01R[7]), "", NonSty)) 	{ wkYd = 51; }
			if (GUI.Button (new Rect(Btn02R[4], Btn02R[5], Btn02R[6], Btn02R[7]), "", NonSty)) 	{ wkYd = 52; }
			if (GUI.Button (new Rect(Btn03R[4], Btn03R[5], Btn03R[6], Btn03R[7]), "", NonSty)) 	{ wkYd = 53; }
			if (GUI.Button (new Rect(Btn04R[4], Btn04R[5], Btn04R[6], Btn04R[7]), "", NonSty)) 	{ wkYd = 54; }
			if (GUI.Button (new Rect(Btn05R[4], Btn05R[5], Btn05R[6], Btn05R[7]), "", NonSty)) 	{ wkYd = 55; }
			if (GUI.Button (new Rect(Btn06R[4], Btn06R[5], Btn06R[6], Btn06R[7]), "", NonSty)) 	{ wkYd = 56; }
		}
		if (CtrlSW == 11 && ErrorSW == 0)  {						// 能力上昇表示
			wkSW = 1;

			if (GUI.Button (new Rect(BtnLvU[4], BtnLvU[5], BtnLvU[6], BtnLvU[7]), "", NonSty)) 	{ wkYd = 27; }
		}
		if (CtrlSW == 50 && ErrorSW == 0)  {							// 能力上昇表示
			wkSW = 1;

			if (GUI.Button (new Rect(BtnLvU[4], BtnLvU[5], BtnLvU[6], BtnLvU[7]), "", NonSty)) 	{ wkYd = 58; }
		}
		if (CtrlSW == 13 && ErrorSW == 0)  {							// 能力上昇表示(伝承)
			wkSW = 1;

			if (GUI.Button (new Rect(BtnLvU[4], BtnLvU[5], BtnLvU[6], BtnLvU[7]), "", NonSty)) 	{ wkYd = 304; }
		}
		if (CtrlSW == 52 && ErrorSW == 0)  {							// 能力上昇表示(伝承)
			wkSW = 1;

			if (GUI.Button (new Rect(BtnLvU[4], BtnLvU[5], BtnLvU[6], BtnLvU[7]), "", NonSty)) 	{ wkYd = 304; }
		}
		if (CtrlSW == 12 || CtrlSW == 51) {							// 誕生日その２
			if (ErrorSW == 0) {
				wkSW = 1;

				if (GUI.Button (new Rect(BtnBB1[4], BtnBB1[5], BtnBB1[6], BtnBB1[7]), "", NonSty)) { wkYd = 61; }	// 誕生日能力
				if (GUI.Button (new Rect(BtnBB2[4], BtnBB2[5], BtnBB2[6], BtnBB2[7]), "", NonSty)) { wkYd = 62; }
				if (GUI.Button (new Rect(BtnBB3[4], BtnBB3[5], BtnBB3[6], BtnBB3[7]), "", NonSty)) { wkYd = 63; }
			}
		}

		if (CtrlSW == -999) {										// 終了コマンド
			// While the quit choice is counting down, the GUI only advances QuitEntCnt; Update
			// quits or restores when the count reaches KeyResponse.
			if (KDB.QuitEntSW >= 1) {
				KDB.QuitEntCnt = (short)(KDB.QuitEntCnt + 1);
				return;												// QuitEntcnt 出たらＧＵＩ遮断
			}

			if (GUI.Button (new Rect (KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), "", NonSty)) 	{ KDB.QuitEntSW = 1; }	// ＹＥＳ
			if (GUI.Button (new Rect (KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), "", NonSty)) 	{ KDB.QuitEntSW = 2; }	// ＮＯ（ゲームへ戻る）
			if (wkYd != 0) {										// カーソルＹＳＮＯ移動
				float wkMx = GameObject.Find("QuitCursor").transform.position.x;
				// The quit cursor sits at x -120 (yes) or 120 (no). Left or right negate x, moving
				// between them. Confirm picks by position, and cancel always means no.
				if (wkYd == 3 || wkYd == 4)	wkMx = wkMx * -1;
				if (wkYd == 3 || wkYd == 4) GameObject.Find("SEPlayer").SendMessage("SE03Play");
				if (wkYd == 5 && wkMx == -120) KDB.QuitEntSW = 1;
				if (wkYd == 5 && wkMx ==  120) KDB.QuitEntSW = 2;
				if (wkYd == 6 && wkMx == -120) KDB.QuitEntSW = 2;
				if (wkYd == 6 && wkMx ==  120) KDB.QuitEntSW = 2;
				GameObject.Find("QuitCursor").transform.position = new Vector3(wkMx, -25, -120);
			}
			
			if (KDB.QuitEntSW == 1) GameObject.Find("QuitCursor").transform.position = new Vector3(-120, -25, -120);
			if (KDB.QuitEntSW == 2) GameObject.Find("QuitCursor").transform.position = new Vector3(120, -25, -120);
			if (KDB.QuitEntSW >= 1 && wkYd != 6 ) GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (KDB.QuitEntSW >= 1 && wkYd == 6 ) GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}

		// The status area is tested before the background area and the status panel is refreshed
		// on every pass that shows a menu.
		if (ErrorSW == 0 && wkSW == 1) {															// 背景部分
			if (GUI.Button (new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]), "", NonSty))	{	// 簡易ステータス
				wkYd = 10;		// 先にこれを判定する事
			}
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");							// 簡易ステータス
		}

		// The background area is tested after the status area, so where the two overlap a click
		// gives 991.
		if (ErrorSW == 0 && wkSW == 1 && 
			GUI.Button (new Rect(HikPos[4], HikPos[5], HikPos[6], HikPos[7]), "", NonSty)) {		// 非表示
			wkYd = 991;															// 先にこれを判定
		}
		// Wireframe mode cancels the background view, whichever way 991 was produced.
		if (KDB.WireFrameSW == 1 && wkYd == 991) wkYd = 0;						// 非表示処理
		if (wkSW == 1) GameObject.Find("HaikText").guiText.text	= "背景表示／可";
		if (wkSW != 1) GameObject.Find("HaikText").guiText.text	= string.Empty;		// テキスト表示
		if (KDB.WireFrameSW == 1) GameObject.Find("HaikText").guiText.text = string.Empty;		// テキスト非表示

		// A short press on the Pkey area overrides every other input in this pass.
		if (KeySetProc() == 8) { wkYd = 8; }										// 設定ボタン対応
		if (wkYd == 0)  return;													// キーが無い場合は処理ＳＴＯＰ
//##########################################################################################

		if (wkYd == 1)	{											// カーソル上
			// Up moves the cursor 80 units and wraps to the bottom row. Example for the member
			// list (CtrlSW 20): from 225, +80 gives 305, which is above 226, so the cursor jumps
			// to -255. On the top menu the two rows are 190 and 110.
			if (CtrlSW == 0 || CtrlSW == 10 || CtrlSW == 12 ||
				CtrlSW == 20 || CtrlSW == 30 || CtrlSW == 40 || CtrlSW == 51) {
				wkWv3.y = wkWv3.y + 80;
				if (CtrlSW == 0  && wkWv3.y > 191)   wkWv3.y = 110;
				if (CtrlSW == 10 && wkWv3.y > 141)   wkWv3.y =  -20;
				if (CtrlSW == 12 && wkWv3.y > -15)   wkWv3.y =  -175;
				if (CtrlSW == 20 && wkWv3.y > 226)   wkWv3.y = -255;
				if (CtrlSW == 30 && wkWv3.y > 221)   wkWv3.y =  -20;
				if (CtrlSW == 40 && wkWv3.y > 141)   wkWv3.y =  -20;
				if (CtrlSW == 51 && wkWv3.y > -15)   wkWv3.y =  -175;
				YdCur.transform.position = wkWv3;
			}
			// On result, story and message screens any direction key acts like confirm, sending
			// the same code as the large button.
			if (CtrlSW == 32) EnterSW = 999;
			if (CtrlSW == 11) EnterSW = 27;
			if (CtrlSW == 50) EnterSW = 58;
			if (CtrlSW == 13) EnterSW = 304;
			if (CtrlSW == 52) EnterSW = 304;

			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}

		if (wkYd == 2)	{											// カーソル下
			if (CtrlSW == 0 || CtrlSW == 10 || CtrlSW == 12 ||
				CtrlSW == 20 || CtrlSW == 30 || CtrlSW == 40 || CtrlSW == 51) {
				// Down mirrors up. Example for the birthday rows (CtrlSW 12 or 51): from -175, -80
				// gives -255, which is below -175, so the cursor jumps to -15.
				wkWv3.y = wkWv3.y - 80;
				if (CtrlSW == 0  && wkWv3.y <  110)	wkWv3.y = 190;
				if (CtrlSW == 10 && wkWv3.y < -20)	wkWv3.y = 140;
				if (CtrlSW == 12 && wkWv3.y < -175)	wkWv3.y = -15;
				if (CtrlSW == 20 && wkWv3.y < -255)	wkWv3.y = 225;
				if (CtrlSW == 30 && wkWv3.y < -20)	wkWv3.y = 220;
				if (CtrlSW == 40 && wkWv3.y < -20)	wkWv3.y = 140;
				if (CtrlSW == 51 && wkWv3.y < -175)	wkWv3.y = -15;
				YdCur.transform.position = wkWv3;
			}
			if (CtrlSW == 32) EnterSW = 999;
			if (CtrlSW == 11) EnterSW = 27;
			if (CtrlSW == 50) EnterSW = 58;
			if (CtrlSW == 13) EnterSW = 304;
			if (CtrlSW == 52) EnterSW = 304;

			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}

		if (wkYd == 3)	{											// カーソル左
			// Left and right both flip the column, because every two-column screen here has only
			// two x values (±85, ±105, or ±120 on the dialog).
			if (CtrlSW == 0) {
				if (wkWv3.x ==  85)	YdCur.transform.position = new Vector3(-85, wkWv3.y, wkWv3.z);
				if (wkWv3.x == -85)	YdCur.transform.position = new Vector3( 85, wkWv3.y, wkWv3.z);
			}
			if (CtrlSW == 10) {
				if (wkWv3.x ==  105)	YdCur.transform.position = new Vector3(-105, wkWv3.y, wkWv3.z);
				if (wkWv3.x == -105)	YdCur.transform.position = new Vector3(105, wkWv3.y, wkWv3.z);
			}
			if (CtrlSW == 31) {
				if (wkWv3.x ==  120)	YdCur.transform.position = new Vector3(-120, wkWv3.y, wkWv3.z);
				if (wkWv3.x == -120)	YdCur.transform.position = new Vector3( 120, wkWv3.y, wkWv3.z);
			}
			if (CtrlSW == 40) {
				if (wkWv3.x ==  105)	YdCur.transform.position = new Vector3(-105, wkWv3.y, wkWv3.z);
				if (wkWv3.x == -105)	YdCur.transform.position = new Vector3(105, wkWv3.y, wkWv3.z);
			}
			if (CtrlSW == 32) EnterSW = 999;
			if (CtrlSW == 11) EnterSW = 27;
			if (CtrlSW == 50) EnterSW = 58;
			if (CtrlSW == 13) EnterSW = 304;
			if (CtrlSW == 52) EnterSW = 304;

			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}

		if (wkYd == 4)	{											// カーソル右
			if (CtrlSW == 0) {
				if (wkWv3.x ==  85)	YdCur.transform.position = new Vector3(-85, wkWv3.y, wkWv3.z);
				if (wkWv3.x == -85)	YdCur.transform.position = new Vector3( 85, wkWv3.y, wkWv3.z);
			}
			if (CtrlSW == 10) {
				if (wkWv3.x ==  105)	YdCur.transform.position = new Vector3(-105, wkWv3.y, wkWv3.z);
				if (wkWv3.x == -105)	YdCur.transform.position = new Vector3(105, wkWv3.y, wkWv3.z);
			}
			if (CtrlSW == 31) {
				if (wkWv3.x ==  120)	YdCur.transform.position = new Vector3(-120, wkWv3.y, wkWv3.z);
				if (wkWv3.x == -120)	YdCur.transform.position = new Vector3( 120, wkWv3.y, wkWv3.z);
			}
			if (CtrlSW == 40) {
				if (wkWv3.x ==  105)	YdCur.transform.position = new Vector3(-105, wkWv3.y, wkWv3.z);
				if (wkWv3.x == -105)	YdCur.transform.position = new Vector3(105, wkWv3.y, wkWv3.z);
			}
			if (CtrlSW == 32) EnterSW = 999;
			if (CtrlSW == 11) EnterSW = 27;
			if (CtrlSW == 50) EnterSW = 58;
			if (CtrlSW == 13) EnterSW = 304;
			if (CtrlSW == 52) EnterSW = 304;

			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		//##########################################################################################
		if (wkYd == 5)	{											// 確定
			// Confirm turns the cursor position into the same code a click on that item would
			// give, then falls through to the handlers below. Positions are compared exactly, so
			// they must match the values the code places the cursor at.
			if (CtrlSW == 0  && wkWv3.x ==  -85 && wkWv3.y == 190) 		wkYd = 11;
			if (CtrlSW == 0  && wkWv3.x ==   85 && wkWv3.y == 190) 		wkYd = 12;
			if (CtrlSW == 0  && wkWv3.x ==  -85 && wkWv3.y == 110) 		wkYd = 13;
			if (CtrlSW == 0  && wkWv3.x ==   85 && wkWv3.y == 110) 		wkYd = 14;
			if (CtrlSW == 10 && wkWv3.x == -105 && wkWv3.y == 140) 		wkYd = 21;
			if (CtrlSW == 10 && wkWv3.x ==  105 && wkWv3.y == 140) 		wkYd = 22;
			if (CtrlSW == 10 && wkWv3.x == -105 && wkWv3.y ==  60) 		wkYd = 23;
			if (CtrlSW == 10 && wkWv3.x ==  105 && wkWv3.y ==  60) 		wkYd = 24;
			if (CtrlSW == 10 && wkWv3.x == -105 && wkWv3.y == -20) 		wkYd = 25;
			if (CtrlSW == 10 && wkWv3.x ==  105 && wkWv3.y == -20) 		wkYd = 26;
			// The birthday rows are decoded by y alone, because that cursor moves only up and
			// down.
			if (CtrlSW == 12 && wkWv3.y == -15) 		wkYd = 61;
			if (CtrlSW == 12 && wkWv3.y == -95) 		wkYd = 62;
			if (CtrlSW == 12 && wkWv3.y == -175) 		wkYd = 63;
			if (CtrlSW == 20 && wkWv3.y == 225) 		wkYd = 31;
			if (CtrlSW == 20 && wkWv3.y == 145) 		wkYd = 32;
			if (CtrlSW == 20 && wkWv3.y ==  65) 		wkYd = 33;
			if (CtrlSW == 20 && wkWv3.y == -15) 		wkYd = 34;
			if (CtrlSW == 20 && wkWv3.y == -95) 		wkYd = 35;
			if (CtrlSW == 20 && wkWv3.y == -175) 		wkYd = 36;
			if (CtrlSW == 20 && wkWv3.y == -255) 		wkYd = 37;
			if (CtrlSW == 30 && wkWv3.y == 220) 		wkYd = 41;
			if (CtrlSW == 30 && wkWv3.y == 140) 		wkYd = 42;
			if (CtrlSW == 30 && wkWv3.y ==  60) 		wkYd = 43;
			if (CtrlSW == 30 && wkWv3.y == -20) 		wkYd = 44;
			// On the dialog, the left position is yes (996) and the right is no (997).
			if (CtrlSW == 31 && wkWv3.x == -120) 		wkYd = 996;
			if (CtrlSW == 31 && wkWv3.x ==  120) 		wkYd = 997;
			if (CtrlSW == 32)  wkYd = 999;
			if (CtrlSW == 40 && wkWv3.x == -105 && wkWv3.y == 140) 		wkYd = 51;
			if (CtrlSW == 40 && wkWv3.x ==  105 && wkWv3.y == 140) 		wkYd = 52;
			if (CtrlSW == 40 && wkWv3.x == -105 && wkWv3.y ==  60) 		wkYd = 53;
			if (CtrlSW == 40 && wkWv3.x ==  105 && wkWv3.y ==  60)		wkYd = 54;
			if (CtrlSW == 40 && wkWv3.x == -105 && wkWv3.y == -20) 		wkYd = 55;
			if (CtrlSW == 40 && wkWv3.x ==  105 && wkWv3.y == -20) 		wkYd = 56;
			// On result and story screens, confirm ignores the cursor and gives the advance code.
			if (CtrlSW == 11) wkYd = 27;
			if (CtrlSW == 50) wkYd = 58;
			if (CtrlSW == 13) wkYd = 304;
			if (CtrlSW == 52) wkYd = 304;

			if (CtrlSW == 51 && wkWv3.y == -15) 		wkYd = 61;
			if (CtrlSW == 51 && wkWv3.y == -95) 		wkYd = 62;
			if (CtrlSW == 51 && wkWv3.y == -175) 		wkYd = 63;
		}

		if (wkYd == 6)	{											// 取消
			// Cancel first puts the cursor on the screen's back item and then sets that item's
			// command directly, skipping the matching handler below. On the top menu that command
			// is 14, which leaves for the town.
			if (CtrlSW == 0)  {
				GameObject.Find("Cursor170").transform.position = new Vector3(85, 110, -110);
				EnterSW = 14;
				HaikeiDisplay(1);									// 背景入れ替え
			}
			if (CtrlSW == 10) {
				GameObject.Find("Cursor210").transform.position = new Vector3(105, -20, -110);
				EnterSW = 26;
			}
			if (CtrlSW == 20) {
				GameObject.Find("Cursor420").transform.position = new Vector3(0, -255, -120);
				EnterSW = 37;
			}
			if (CtrlSW == 30) {
				GameObject.Find("Cursor350").transform.position = new Vector3(0, -20, -120);
				EnterSW = 44;
			}
			if (CtrlSW == 31) {
				GameObject.Find("ErrCursor").transform.position = new Vector3(120, -25, -120); 
				EnterSW = 997;
			}
			if (CtrlSW == 40) {
				GameObject.Find("Cursor210").transform.position = new Vector3(105, -20, -120);
				EnterSW = 56;
			}
			if (CtrlSW == 32) EnterSW = 999;
			if (CtrlSW == 11) EnterSW = 27;
			if (CtrlSW == 50) EnterSW = 58;
			if (CtrlSW == 13) EnterSW = 304;
			if (CtrlSW == 52) EnterSW = 304;

			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}
		//##########################################################################################
		if (wkYd >= 7 && wkYd <= 10) {	// 7:Ctrl 8:決定 9:ヘルプ

			// Code 7 plays its own sound. Code 8 changes the control layout at once; codes 7, 9
			// and 10 wait for Update after the key delay.
			if (wkYd == 7) GameObject.Find("SEPlayer").SendMessage("SE04Play");
			if (wkYd != 7) GameObject.Find("SEPlayer").SendMessage("SE01Play");
			
			if (wkYd == 8) CPositionSet.CtrlPositionChange();
			if (wkYd != 8) EnterSW = wkYd;
			return;
		}
		//##########################################################################################
		if (wkYd >= 11 && wkYd <= 14) {												//  街
			if (wkYd == 11) 	GameObject.Find("Cursor170").transform.position = new Vector3(-85, 190, -110);
			if (wkYd == 12) 	GameObject.Find("Cursor170").transform.position = new Vector3( 85, 190, -110);
			if (wkYd == 13) 	GameObject.Find("Cursor170").transform.position = new Vector3(-85, 110, -110);
			if (wkYd == 14) {	GameObject.Find("Cursor170").transform.position = new Vector3( 85, 110, -110);
								HaikeiDisplay(1);											// 背景入れ替え
			}
			// With no party (SW[3] 0) the two stay entries are greyed out, and choosing them sets
			// EnterSW to 0, which does nothing.
			if (CDB.CDB50ETC.SW[3] == 0 && wkYd >= 11 && wkYd <= 12) {
				wkYd = 0;
			}

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkYd;
		}
		//##########################################################################################
		if ((wkYd >= 21 && wkYd <= 26) || (wkYd >= 51 && wkYd <= 56)) {				// 宿屋メニュー
			// The second digit of the code is the room number. Example: 53 becomes "53",
			// Substring(1, 1) is "3", so Gui03R is checked. The same text serves both 21 to 26 and
			// 51 to 56.
			string wkY = (wkYd + string.Empty).Substring(1, 1);
			short wkYx = short.Parse(wkY);
			short wkSWy = 0;
			// A room is accepted only when its text has colour KDB.Iro[0]. Otherwise wkWv3 keeps
			// the old cursor position, so the cursor stays put and only the sound plays.
			if (wkYx == 1 && GameObject.Find("Gui01R").guiText.material.color == KDB.Iro[0])	{
				wkWv3 = new Vector3(-105, 140, -110); wkSWy = 1; }
			if (wkYx == 2 && GameObject.Find("Gui02R").guiText.material.color == KDB.Iro[0])	{
				wkWv3 = new Vector3( 105, 140, -110); wkSWy = 1; }
			if (wkYx == 3 && GameObject.Find("Gui03R").guiText.material.color == KDB.Iro[0])	{
				wkWv3 = new Vector3(-105,  60, -110); wkSWy = 1; }
			if (wkYx == 4 && GameObject.Find("Gui04R").guiText.material.color == KDB.Iro[0])	{
				wkWv3 = new Vector3( 105,  60, -110); wkSWy = 1; }
			if (wkYx == 5 && GameObject.Find("Gui05R").guiText.material.color == KDB.Iro[0])	{
				wkWv3 = new Vector3(-105, -20, -110); wkSWy = 1; }
			if (wkYx == 6 && GameObject.Find("Gui06R").guiText.material.color == KDB.Iro[0])	{
				wkWv3 = new Vector3( 105, -20, -110); wkSWy = 1; }
			YdCur.transform.position = wkWv3;

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wkSWy == 1) {
				EnterSW = wkYd;
			}
		}
		//##########################################################################################
		if (wkYd >= 31 && wkYd <= 37) {												// パーティメンバー
			// A row is accepted unless its text has colour KDB.Iro[4], the colour
			// YadoDataCreate(2) gives to empty slots.
			short wkSWy = 0;
			if (wkYd == 31 && GameObject.Find("GuiPc1").guiText.material.color != KDB.Iro[4])	{
				wkWv3 = new Vector3(0, 225, -120); wkSWy = 1; }
			if (wkYd == 32 && GameObject.Find("GuiPc2").guiText.material.color != KDB.Iro[4])	{
				wkWv3 = new Vector3(0, 145, -120); wkSWy = 1; }
			if (wkYd == 33 && GameObject.Find("GuiPc3").guiText.material.color != KDB.Iro[4])	{
				wkWv3 = new Vector3(0,  65, -120); wkSWy = 1; }
			if (wkYd == 34 && GameObject.Find("GuiPc4").guiText.material.color != KDB.Iro[4])	{

				wkWv3 = new Vector3(0, -15, -120); wkSWy = 1; }
			if (wkYd == 35 && GameObject.Find("GuiPc5").guiText.material.color != KDB.Iro[4])	{
				wkWv3 = new Vector3(0, -95, -120); wkSWy = 1; }
			if (wkYd == 36 && GameObject.Find("GuiPc6").guiText.material.color != KDB.Iro[4])	{
				wkWv3 = new Vector3(0, -175, -120); wkSWy = 1; }
			if (wkYd == 37 && GameObject.Find("GuiPc7").guiText.material.color != KDB.Iro[4])	{
				wkWv3 = new Vector3(0, -255, -120); wkSWy = 1; }

			YdCur.transform.position = wkWv3;

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wkSWy == 1) {
				EnterSW = wkYd;
			}
		}
		//##########################################################################################
		if (wkYd >= 41 && wkYd <= 44) {												// 日付進め
			// Date items move the cursor to the chosen row before the command is stored, so a
			// click and a keyboard confirm leave the cursor in the same place.
			if (wkYd == 41)	{
				GameObject.Find("Cursor350").transform.position = new Vector3(0, 220, -120);
			}
			if (wkYd == 42)	{
				GameObject.Find("Cursor350").transform.position = new Vector3(0, 140, -120);
			}
			if (wkYd == 43)	{
				GameObject.Find("Cursor350").transform.position = new Vector3(0,  60, -120);
			}
			if (wkYd == 44)	{
				GameObject.Find("Cursor350").transform.position = new Vector3(0, -20, -120);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkYd;
		}
		//##########################################################################################
		if (wkYd == 27 || wkYd == 58) {												// 能力上昇
			// The result advance has no cursor to move; it only plays the confirm sound and stores
			// the command.
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkYd;
		}
		//##########################################################################################
		if (wkYd >= 61 && wkYd <= 63) {												// 誕生日能力
			// Clicks on a birthday row move the cursor to that row, so the keyboard and click
			// paths agree.
			if (wkYd == 61)	{
				GameObject.Find("Cursor350").transform.position = new Vector3(0, -15, -130);
			}
			if (wkYd == 62)	{
				GameObject.Find("Cursor350").transform.position = new Vector3(0, -95, -130);
			}
			if (wkYd == 63)	{
				GameObject.Find("Cursor350").transform.position = new Vector3(0, -175, -130);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkYd;
		}
		//##########################################################################################
		if (wkYd == 304) {												//　伝承
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkYd;
		}
		//##########################################################################################
		if (wkYd >= 996 && wkYd <= 997) {											// 警告子
			// Yes and no move the dialog cursor to the chosen side before the delay.
			if (wkYd == 996) {
				GameObject.Find("ErrCursor").transform.position = new Vector3(-120, -25, -130); 
			}
			if (wkYd == 997) {
				GameObject.Find("ErrCursor").transform.position = new Vector3( 120, -25, -130); 
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkYd;
		}
		//##########################################################################################
		if (wkYd == 991 || wkYd == 999) {												// 背景
			// 991 prepares the background view with HaikeiDisplay(1) at once, while Update
			// finishes it with HaikeiDisplay(2) after the delay. 999 only waits for Update.
			if (wkYd == 991) HaikeiDisplay(1);											// 背景入れ替え
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkYd;
		}
		//##########################################################################################
	}
	//##########################################################################################

	// 表示指定用
	private void ObjSetting(short OptSW)												// 全体的に初期値方式へ変更
	{
		//##########################################################################################
		if (OptSW == 0) {
			// Each OptSW block brings one screen forward: frames and cursor move to z values from
			// -15 to -150, texts are placed, and button rectangles are laid out. ObjVisible with
			// the same number moves those objects to z 100 and the texts to pixel offset -99, -99.
			GameObject.Find("Gui00T").guiText.text	=	"宿屋ねむり猫";				// 見た目宿屋
			GameObject.Find("Cursor170").transform.position	=	new Vector3(-85, 190, -110);				// 初期位置
			GameObject.Find("YadoSelWaku").transform.position	=	new Vector3(0,150,-15);					// 背景枠
			GameObject.Find("YadoTitW140").transform.position	=	new Vector3(0, 295, -101); 				// 背景Title
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00T"),  Gtp00T);				// 挨拶
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01B"),  Gtp01B);				// 宿泊
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02B"),  Gtp02B);

			////################################################################################
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03B"),  Gtp03B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui04B"),  Gtp04B);
			////################################################################################

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"),  GNmLbl);				// PC名
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"),  GNm1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"),  GNm2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"),  GNm3Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"),  GNm4Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"),  GNm5Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"),  GNm6Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SaveText"),  new Vector2(875, 628));	// セーブ
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("HaikText"),  new Vector2(734, 238));	// 背景
			CPositionSet.GUIButtonPositionSetting(Btn01T,0);										// 宿泊
			CPositionSet.GUIButtonPositionSetting(Btn02T,0);
			CPositionSet.GUIButtonPositionSetting(Btn03T,0);										// 情報
			CPositionSet.GUIButtonPositionSetting(Btn04T,0);
			// With no party, the two stay entries get KDB.Iro[4], the colour the code uses to grey
			// items out.
			if (CDB.CDB50ETC.SW[3] == 0) GameObject.Find("Gui01B").guiText.material.color = KDB.Iro[4];
			if (CDB.CDB50ETC.SW[3] == 0) GameObject.Find("Gui02B").guiText.material.color = KDB.Iro[4];
		}
		//##########################################################################################
		if (OptSW == 1 || OptSW == 4) {
			// OptSW 1 and 4 share the room layout. YadoNinzu and YadoDataCreate(1) must run first,
			// because YadoPriceCre reads YdNinz and PtTtlGp and option 4 reads the rebuilt YdPcID.
			YadoNinzu();															// 宿泊人数連携
			YadoDataCreate(1);
			GameObject.Find("Cursor210").transform.position	=	new Vector3(-105, 140, -110);				// 初期位置
			GameObject.Find("YadoRoomWaku").transform.position	=	new Vector3(0, 100, -15);					// 背景枠
			GameObject.Find("YadoTitW230").transform.position	=	new Vector3(0, 295, -101); 				// 背景Title
			GameObject.Find("YadoLine").transform.position		=	new Vector3(0, 187, -150); 				// 背景線
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSte"),  GtpSte);				// ステータス
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01R"),  Gtp01R);				// 宿泊メニュー
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02R"),  Gtp02R);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03R"),  Gtp03R);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui04R"),  Gtp04R);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05R"),  Gtp05R);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06R"),  Gtp06R);
			// Party menu: prices are multiplied by the member count and checked against the party
			// total, and the fifth item is greyed out, so 25 cannot be chosen.
			if (OptSW == 1) {
				YadoPriceCre(YdNinz, -1);
				GameObject.Find("Gui05R").guiText.material.color = KDB.Iro[4];
			}
			// Single-member menu: prices are for one person and checked against that member's GP,
			// and the fifth item is enabled, so 55 can be chosen.
			if (OptSW == 4) {
				YadoPriceCre(1, YdPcID[YdPcIx]);
				GameObject.Find("Gui05R").guiText.material.color = KDB.Iro[0];
			}

			CPositionSet.GUIButtonPositionSetting(Btn01R,0);										// 宿泊メニュー
			CPositionSet.GUIButtonPositionSetting(Btn02R,0);
			CPositionSet.GUIButtonPositionSetting(Btn03R,0);
			CPositionSet.GUIButtonPositionSetting(Btn04R,0);
			CPositionSet.GUIButtonPositionSetting(Btn05R,0);
			CPositionSet.GUIButtonPositionSetting(Btn06R,0);
		}
		//##########################################################################################
		if (OptSW == 2) {
			// The member list uses layer 9 and enables CameraSub; ObjVisible(2) puts both back.
			GameObject.Find("Gui00T").guiText.text	=	"誰が宿泊しますか？";
			GameObject.Find("Cursor420").transform.position	=	new Vector3(0, 225, -120);				// 初期位置
			GameObject.Find("YadoPcWaku").transform.position	=	new Vector3(0, -14, -110);				// PC枠
			GameObject.Find("YadoTitW230").transform.position	=	new Vector3(0, 295, -101); 				// 背景Title
			// Layer 9 on the frame and cursor goes with the sub camera enabled just below.
			GameObject.Find("YadoPcWaku").layer		=	9;
			GameObject.Find("Cursor420").layer		=	9;
			GameObject.Find("CameraSub").camera.enabled		=	true;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc1"),  GtpPc1);				// PC1
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc2"),  GtpPc2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc3"),  GtpPc3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc4"),  GtpPc4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc5"),  GtpPc5);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc6"),  GtpPc6);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPc7"),  GtpPc7);
			CPositionSet.GUIButtonPositionSetting(BtnPc1,0);										// メニューPC１
			CPositionSet.GUIButtonPositionSetting(BtnPc2,0);
			CPositionSet.GUIButtonPositionSetting(BtnPc3,0);
			CPositionSet.GUIButtonPositionSetting(BtnPc4,0);
			CPositionSet.GUIButtonPositionSetting(BtnPc5,0);
			CPositionSet.GUIButtonPositionSetting(BtnPc6,0);
			CPositionSet.GUIButtonPositionSetting(BtnPc7,0);

			// The rows are filled after layout so that empty slots already carry Iro[4] when OnGUI
			// tests them.
			YadoDataCreate(2);
		}
		//##########################################################################################
		if (OptSW == 3) {
			// The date menu places its four texts and rectangles; the cursor starts on the one-day
			// row at y 220.
			GameObject.Find("Gui00T").guiText.text	=	"どれだけ進めますか？";
			GameObject.Find("Cursor350").transform.position	=	new Vector3(0, 220, -120);				// 初期位置
			GameObject.Find("YadoDayWaku").transform.position	=	new Vector3(0, 100, -110);				// 日付枠
			GameObject.Find("YadoTitW230").transform.position	=	new Vector3(0, 295, -101); 				// 背景Title
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDy1"),  GtpDy1);				// 一日
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDy2"),  GtpDy2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDy3"),  GtpDy3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDy4"),  GtpDy4);
			CPositionSet.GUIButtonPositionSetting(BtnDy1,0);										// 日付進め
			CPositionSet.GUIButtonPositionSetting(BtnDy2,0);
			CPositionSet.GUIButtonPositionSetting(BtnDy3,0);
			CPositionSet.GUIButtonPositionSetting(BtnDy4,0);
		}
		//##########################################################################################
		if (OptSW == 11) {
			// The result panel moves every menu cursor to z 100 and brings forward ErrPoint, which
			// is the cursor for CtrlSW 11, 13, 50 and 52.
			GameObject.Find("Cursor170").transform.position	=	new Vector3(-85, 190, 100);				// レベルアップ
			GameObject.Find("Cursor210").transform.position	=	new Vector3(-105, 140, 100);
			GameObject.Find("Cursor350").transform.position	=	new Vector3(0, 220, 100);
			GameObject.Find("Cursor420").transform.position	=	new Vector3(0, -20, 100);
			GameObject.Find("YadoRoomWaku").transform.position	=	new Vector3(0, 100, 100);					// 背景
			GameObject.Find("YadoBnsWaku").transform.position	=	new Vector3(0, 20, -110);				// ボーナス枠
			GameObject.Find("ErrPoint").transform.position	=	new Vector3(0, -230, -120);				// 足跡
			GameObject.Find("CameraSub").camera.enabled		=	true;

			GameObject.Find("YadoBnsWaku").layer	=	9;
			GameObject.Find("ErrPoint").layer		=	9;
			GameObject.Find("GuiSte").layer			=	9;
			GameObject.Find("YadoLine").layer		=	9;

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiLvUp"),  GtpLvU);				// 能力上昇
			CPositionSet.GUIButtonPositionSetting(BtnLvU,0);										// 能力上昇
		}
		//##########################################################################################
		if (OptSW == 12) {															
			// The birthday screen moves ErrPoint away and puts Cursor350 on layer 9 at the first
			// stat row, y -15.
			GameObject.Find("Cursor350").transform.position	=	new Vector3(0, -15, -130);				// 初期位置
			GameObject.Find("ErrPoint").transform.position	=	new Vector3(0, 2000, 110);				// 足跡
			GameObject.Find("Cursor350").layer		=	9;
			GameObject.Find("ErrPoint").layer		=	28;

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiBB1"),  GtpBB1);		// 誕生日能力			
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiBB2"),  GtpBB2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiBB3"),  GtpBB3);
			CPositionSet.GUIButtonPositionSetting(BtnBB1,0);		// 誕生日能力			
			CPositionSet.GUIButtonPositionSetting(BtnBB2,0);
			CPositionSet.GUIButtonPositionSetting(BtnBB3,0);
		}
		//##########################################################################################
	}

	//##########################################################################################

	// 表示指定用
	private void ObjVisible(short OptSW)												// 全体的に初期値方式へ変更
	{
		//##########################################################################################
		if (OptSW == 0) {
			// Hides the top menu; the four texts move off to pixel offset -99, -99.
			GameObject.Find("Cursor170").transform.position	=	new Vector3(-85, 190, 100);				// 初期位置
			GameObject.Find("YadoSelWaku").transform.position	=	new Vector3(0,100,100);					// 背景枠
			GameObject.Find("YadoTitW140").transform.position	=	new Vector3(0, 295, 100); 				// 背景Title
			GameObject.Find("Gui01B").guiText.pixelOffset = new Vector2(-99, -99);	// 宿泊
			GameObject.Find("Gui02B").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui03B").guiText.pixelOffset = new Vector2(-99, -99);	// 情報
			GameObject.Find("Gui04B").guiText.pixelOffset = new Vector2(-99, -99);
		}
		//##########################################################################################
		if (OptSW == 1 || OptSW == 4) {
			GameObject.Find("Cursor210").transform.position	=	new Vector3(-105, 140, 100);				// 初期位置
			GameObject.Find("YadoRoomWaku").transform.position	=	new Vector3(0, 100, 100);				// 背景枠
			GameObject.Find("YadoTitW230").transform.position	=	new Vector3(0, 295, 100); 				// 背景Title
			GameObject.Find("YadoLine").transform.position	=	new Vector3(0, 187, 100);					// 背景線

			GameObject.Find("GuiSte").guiText.pixelOffset = new Vector2(-99, -99);				// ステータス
			GameObject.Find("Gui01R").guiText.pixelOffset = new Vector2(-99, -99);				// 宿泊メニュー
			GameObject.Find("Gui02R").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui03R").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui04R").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui05R").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("Gui06R").guiText.pixelOffset = new Vector2(-99, -99);
		}
		//##########################################################################################
		if (OptSW == 2) {
			// Undoes the layer 9 and sub-camera changes made by ObjSetting(2).
			GameObject.Find("YadoPcWaku").layer		= 	0;
			GameObject.Find("Cursor420").layer		= 	0;
			GameObject.Find("CameraSub").camera.enabled		= 	false;
			GameObject.Find("Cursor420").transform.position	=	new Vector3(0, -255, 100);					// 初期位置
			GameObject.Find("YadoPcWaku").transform.position	=	new Vector3(0, -14, 100);				// PC枠
			GameObject.Find("YadoTitW230").transform.position	=	new Vector3(0, 295, 100); 				// 背景Title
			GameObject.Find("GuiPc1").guiText.pixelOffset = new Vector2(-99, -99);				// PC
			GameObject.Find("GuiPc2").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc3").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc4").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc5").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc6").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiPc7").guiText.pixelOffset = new Vector2(-99, -99);
		}
		//##########################################################################################
		if (OptSW == 3) {
			GameObject.Find("Cursor350").transform.position	=	new Vector3(0, 220, 100);					// 初期位置
			GameObject.Find("YadoDayWaku").transform.position	=	new Vector3(0, 100, 100);				// 日付枠
			GameObject.Find("YadoTitW230").transform.position	=	new Vector3(0, 295, 100); 				// 背景Title

			GameObject.Find("GuiDy1").guiText.pixelOffset = new Vector2(-99, -99);				// 一日
			GameObject.Find("GuiDy2").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiDy3").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiDy4").guiText.pixelOffset = new Vector2(-99, -99);
		}
		//##########################################################################################
		if (OptSW == 11) {
			// Closes the result panel: ErrPoint moves off and goes to layer 28, layers return to
			// 0, and the LevelUp text is emptied.
			GameObject.Find("YadoBnsWaku").transform.position	=	new Vector3(0, 20, 100);				// ボーナス枠
			GameObject.Find("ErrPoint").transform.position	=	new Vector3(0, 2000, 110);				// 足跡
			GameObject.Find("CameraSub").camera.enabled		=	false;
			GameObject.Find("ErrPoint").layer		=	28;
			GameObject.Find("YadoBnsWaku").layer	=	0;
			GameObject.Find("GuiSte").layer			=	0;
			GameObject.Find("YadoLine").layer		=	0;
			GameObject.Find("GuiLvUp").guiText.pixelOffset = new Vector2(-99, -99);	// LvUp
			GameObject.Find("GuiLvUp").guiText.text  =  string.Empty;
		}
		//##########################################################################################
		if (OptSW == 12) {
			// Closes the birthday screen and puts Cursor350 back on layer 0 at the date menu's
			// first row.
			GameObject.Find("Cursor350").transform.position	=	new Vector3(0, 220, 100);					// 初期位置
			GameObject.Find("Cursor350").layer		=	0;

			GameObject.Find("GuiBB1").guiText.pixelOffset = new Vector2(-99, -99);	// 誕生日能力			
			GameObject.Find("GuiBB2").guiText.pixelOffset = new Vector2(-99, -99);
			GameObject.Find("GuiBB3").guiText.pixelOffset = new Vector2(-99, -99);
		}
		//##########################################################################################
	}
	//##########################################################################################
	// 宿代表示振り分け
	private void YadoPriceCre(short Ninz,short wkPcID) {
		// Prices are 100, 300 and 500 G per person. Example: with 4 members and a party total of
		// 1000 G, the labels read 400, 1200 and 2000 G, and the economy and suite rooms get
		// Iro[4]. The stable is free and is never greyed here.
		GameObject.Find("Gui00T").guiText.text = "どこに宿泊しますか？";
		GameObject.Find("Gui01R").guiText.text = "馬小屋(無料)"	+	'\n' + "HP+50・MP+50";
		GameObject.Find("Gui02R").guiText.text = "大部屋("+ 100 * Ninz + "G)" +	'\n' + "HP+100・MP+100";
		GameObject.Find("Gui03R").guiText.text = "エコノミー(" + 300 * Ninz + "G)" + '\n' + "HP+250・MP+250";
		GameObject.Find("Gui04R").guiText.text = "スイート(" + 500 * Ninz + "G)" + '\n' + "HP+500・MP+500";
		// -1 means the whole party pays from PtTtlGp; any other value is a member ID priced
		// against that member's GP.
		if (wkPcID == -1) {
			if (PtTtlGp < 100 * Ninz) GameObject.Find("Gui02R").guiText.material.color = KDB.Iro[4];
			if (PtTtlGp < 300 * Ninz) GameObject.Find("Gui03R").guiText.material.color = KDB.Iro[4];
			if (PtTtlGp < 500 * Ninz) GameObject.Find("Gui04R").guiText.material.color = KDB.Iro[4];
		} else {
			// The member's row is found by ID in the same way as in Update.
			short wkx = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkPcID);
			if (CDB.CDB01PC.GP[wkx] < 100 * Ninz) GameObject.Find("Gui02R").guiText.material.color = KDB.Iro[4];
			if (CDB.CDB01PC.GP[wkx] < 300 * Ninz) GameObject.Find("Gui03R").guiText.material.color = KDB.Iro[4];
			if (CDB.CDB01PC.GP[wkx] < 500 * Ninz) GameObject.Find("Gui04R").guiText.material.color = KDB.Iro[4];
		}
	}
	// パーティデータ表示部
	private void YadoDataCreate(short optSW) {					// 部屋ダメ時　StatusPC非反映  6/9
		// SW[3] holds the current party's ID, found in the PTID column. Every option reads the six
		// PC columns of that row.
		short wkPT = CDB.CDB50ETC.SW[3];
		short wkIxPT = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, wkPT);
		short wkPcID = 0;
		short wkPcix = 0;
		string wkText = string.Empty;

		string[] wkSP = new string[4];
		string[] wkHI = new string[3];

		if (optSW == 1) {										// YDB宿泊人数算出用.Room用
			// Option 1 rebuilds YdPcID from nonzero slots and sums their GP into PtTtlGp. That
			// total is written with the party name into GuiSte.
			YdPcID = new short[6];								// PC配列リセット
			PtTtlGp = 0;

			for (short wY = 0; wY < 6; wY++) {					// 宿泊者選別
				if (wY == 0) wkPcID = CDB.CDB05Syozoku.PC01[wkIxPT];
				if (wY == 1) wkPcID = CDB.CDB05Syozoku.PC02[wkIxPT];
				if (wY == 2) wkPcID = CDB.CDB05Syozoku.PC03[wkIxPT];
				if (wY == 3) wkPcID = CDB.CDB05Syozoku.PC04[wkIxPT];
				if (wY == 4) wkPcID = CDB.CDB05Syozoku.PC05[wkIxPT];
				if (wY == 5) wkPcID = CDB.CDB05Syozoku.PC06[wkIxPT];
				if (wkPcID > 0) {
					YdPcID[wY] = wkPcID;
					wkPcix = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkPcID);
					PtTtlGp = PtTtlGp + CDB.CDB01PC.GP[wkPcix];
				}
			}
			wkText = wkText + CDB.CDB05Syozoku.PTName[wkIxPT] + '\n';

			wkText = wkText + "パーティ所持金：" + PtTtlGp + "Ｇ";

			GameObject.Find("GuiSte").guiText.text  =	wkText;
		}
		if (optSW == 2) {										// 存在処理+ Room対応

			// Option 2 first resets all six rows to the absent placeholder in Iro[4], so a slot
			// left empty keeps that text and colour.
			GameObject.Find("GuiPc1").guiText.text  =   "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc2").guiText.text  =   "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc3").guiText.text  =   "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc4").guiText.text  =   "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc5").guiText.text  =   "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";
			GameObject.Find("GuiPc6").guiText.text  =   "─── 不在 ───　　経験値：--------EP" + '\n' + "Lv---- ---------　　　所持金：--------Ｇ";

			GameObject.Find("GuiPc1").guiText.material.color = KDB.Iro[4];
			GameObject.Find("GuiPc2").guiText.material.color = KDB.Iro[4];
			GameObject.Find("GuiPc3").guiText.material.color = KDB.Iro[4];
			GameObject.Find("GuiPc4").guiText.material.color = KDB.Iro[4];
			GameObject.Find("GuiPc5").guiText.material.color = KDB.Iro[4];
			GameObject.Find("GuiPc6").guiText.material.color = KDB.Iro[4];

			// The array is rebuilt, and every slot, empty or not, is written.
			YdPcID = new short[6];														// PC配列リセット
			for (short wY = 0; wY < 6; wY++) {											// 宿泊者選別
				if (wY == 0) wkPcID = CDB.CDB05Syozoku.PC01[wkIxPT];
				if (wY == 1) wkPcID = CDB.CDB05Syozoku.PC02[wkIxPT];
				if (wY == 2) wkPcID = CDB.CDB05Syozoku.PC03[wkIxPT];
				if (wY == 3) wkPcID = CDB.CDB05Syozoku.PC04[wkIxPT];
				if (wY == 4) wkPcID = CDB.CDB05Syozoku.PC05[wkIxPT];
				if (wY == 5) wkPcID = CDB.CDB05Syozoku.PC06[wkIxPT];
				// Empty slots store 0 here, which the row tests later treat as absent.
				YdPcID[wY] = wkPcID;
				if (wkPcID > 0) {
					wkSP = new string[4];
					wkHI = new string[3];
					wkText = string.Empty;

					wkPcix = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkPcID);
					// HaveItem2 returns a comma-separated string, and its third field is shown as
					// the money text.
					wkHI = CKansu.HaveItem2(wkPcID, 2).Split(',');
					// The name is padded with full-width spaces and cut to 11 characters, which
					// keeps the columns aligned and shortens longer names.
					wkSP[0] = (CDB.CDB01PC.Name[wkPcix] + "　　　　　　　　　　　　").Substring(0, 11);
					wkSP[1] = "所持金：" + wkHI[2];
					wkSP[2] = "経験値：" + CKansu.GetExpStr(wkPcID) + "EP";
					wkSP[3] = CKansu.PcSzkClsStr(wkPcID, 1) + "　　　";
					wkText = wkSP[0] + wkSP[2] + '\n' + wkSP[3] + wkSP[1];
					short wkSW = 0;
					// The colour index comes from the Jty flags, and later flags win. Example:
					// Jty05 and Jty07 both set gives 7 and then 9. With no flag set, the row uses
					// KDB.Iro[0], the colour the room menu tests for.
					if (CDB.CDB01PC.Jty04[wkPcix] > 0) 	wkSW = 6;
					if (CDB.CDB01PC.Jty05[wkPcix] > 0) 	wkSW = 7;
					if (CDB.CDB01PC.Jty06[wkPcix] > 0) 	wkSW = 8;
					if (CDB.CDB01PC.Jty07[wkPcix] > 0) 	wkSW = 9;
					if (CDB.CDB01PC.Jty08[wkPcix] > 0) 	wkSW = 9;
					if (CDB.CDB01PC.Jty09[wkPcix] > 0) 	wkSW = 9;
					if (wY == 0) {
						GameObject.Find("GuiPc1").guiText.text  = wkText;
						GameObject.Find("GuiPc1").guiText.material.color = KDB.Iro[wkSW];
					}
					if (wY == 1) {
						GameObject.Find("GuiPc2").guiText.text  = wkText;
						GameObject.Find("GuiPc2").guiText.material.color = KDB.Iro[wkSW];
					}
					if (wY == 2) {
						GameObject.Find("GuiPc3").guiText.text  = wkText;
						GameObject.Find("GuiPc3").guiText.material.color = KDB.Iro[wkSW];
					}
					if (wY == 3) {
						GameObject.Find("GuiPc4").guiText.text  = wkText;
						GameObject.Find("GuiPc4").guiText.material.color = KDB.Iro[wkSW];
					}
					if (wY == 4) {
						GameObject.Find("GuiPc5").guiText.text  = wkText;
						GameObject.Find("GuiPc5").guiText.material.color = KDB.Iro[wkSW];
					}
					if (wY == 5) {
						GameObject.Find("GuiPc6").guiText.text  = wkText;
						GameObject.Find("GuiPc6").guiText.material.color = KDB.Iro[wkSW];
					}
				}
			}
		}
		if (optSW == 3) {										// 初期処理
			// Option 3 copies the current member's row text into GuiSte with the same colour rule.
			// It needs the GuiPc texts from an earlier option 2, which its callers run first or
			// have already run when the member list was shown.
			short wkPCID = YdPcID[YdPcIx];
			short wkPCIX = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkPCID);
			short wkSW = 0;
			if (CDB.CDB01PC.Jty04[wkPCIX] > 0) 	wkSW = 6;
			if (CDB.CDB01PC.Jty05[wkPCIX] > 0) 	wkSW = 7;
			if (CDB.CDB01PC.Jty06[wkPCIX] > 0) 	wkSW = 8;
			if (CDB.CDB01PC.Jty07[wkPCIX] > 0) 	wkSW = 9;
			if (CDB.CDB01PC.Jty08[wkPCIX] > 0) 	wkSW = 9;
			if (CDB.CDB01PC.Jty09[wkPCIX] > 0) 	wkSW = 9;
			// Only the slot matching YdPcIx is copied; the other rows are left as they are.
			if (YdPcIx == 0) GameObject.Find("GuiSte").guiText.text  = GameObject.Find("GuiPc1").guiText.text;
			if (YdPcIx == 1) GameObject.Find("GuiSte").guiText.text  = GameObject.Find("GuiPc2").guiText.text;
			if (YdPcIx == 2) GameObject.Find("GuiSte").guiText.text  = GameObject.Find("GuiPc3").guiText.text;
			if (YdPcIx == 3) GameObject.Find("GuiSte").guiText.text  = GameObject.Find("GuiPc4").guiText.text;
			if (YdPcIx == 4) GameObject.Find("GuiSte").guiText.text  = GameObject.Find("GuiPc5").guiText.text;
			if (YdPcIx == 5) GameObject.Find("GuiSte").guiText.text  = GameObject.Find("GuiPc6").guiText.text;
			GameObject.Find("GuiSte").guiText.material.color = KDB.Iro[wkSW];
		}
	}
	// 宿泊人数算出用.Room用
	private void YadoNinzu() {
		short wkIxPT = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);

		// Counts nonzero slots wherever they are. Example: slots {12, 0, 7, 0, 0, 3} give 3.
		YdNinz = 0;
		if (CDB.CDB05Syozoku.PC01[wkIxPT] > 0) YdNinz = (short)(YdNinz + 1);
		if (CDB.CDB05Syozoku.PC02[wkIxPT] > 0) YdNinz = (short)(YdNinz + 1);
		if (CDB.CDB05Syozoku.PC03[wkIxPT] > 0) YdNinz = (short)(YdNinz + 1);
		if (CDB.CDB05Syozoku.PC04[wkIxPT] > 0) YdNinz = (short)(YdNinz + 1);
		if (CDB.CDB05Syozoku.PC05[wkIxPT] > 0) YdNinz = (short)(YdNinz + 1);
		if (CDB.CDB05Syozoku.PC06[wkIxPT] > 0) YdNinz = (short)(YdNinz + 1);
	}
	// Level判定部
	private void YadoLevelUp () {
		// The LevelUp script fills the shared work area: strings 0 to 2 make up the result text,
		// and integers 0 and 2 drive the sound and the birthday flag. The 27 and 58 branches then
		// read integer 0 to choose the next step.
		GameObject.Find("Script_LevelUp").SendMessage("LvUpProcess", YdPcID[YdPcIx]);

		string wkTx = string.Empty;
		// Each non-empty part is joined with blank lines between them, and the bonus part comes
		// last with no trailing line break.
		if (UDB.wkArea.wkAreaStr[0] != string.Empty) wkTx = wkTx + UDB.wkArea.wkAreaStr[0] + '\n' + '\n';		// 本文
		if (UDB.wkArea.wkAreaStr[1] != string.Empty) wkTx = wkTx + UDB.wkArea.wkAreaStr[1] + '\n' + '\n';		// 補足
		if (UDB.wkArea.wkAreaStr[2] != string.Empty) wkTx = wkTx + UDB.wkArea.wkAreaStr[2];						// ボーナス

		if (UDB.wkArea.wkAreaInt[0] >= 1) GameObject.Find("SEPlayer").SendMessage("SE28Play");
		// Only sets the flag; clearing it is left to the birthday and member-selection branches.
		if (UDB.wkArea.wkAreaInt[2] >= 1) YdBdaySw = 1;

		GameObject.Find("GuiLvUp").guiText.text = wkTx;
	}
	// 回復処理
	private void YadoKaihuku (short wkKbn, short wkPcID) {				// wkKbn : 0 = 費用なし 1 = 費用あり
		// The room comes from the pending EnterSW: 21 and 51 are the stable, 22 and 52 the large
		// room, 23 and 53 economy, 24 and 54 the suite. HP and MP rise by 50, 100, 250 or 500 and
		// are then capped at their maximums.
		short wkIx = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkPcID);
		short wkSW = 0;													// 部屋判定 : 0 馬小屋 1～3 宿
		// The code works only while EnterSW still holds the room command, so it must be called
		// before that branch clears EnterSW.
		if (EnterSW >= 21 && EnterSW <= 24) wkSW = (short)(EnterSW - 21);
		if (EnterSW >= 51 && EnterSW <= 54) wkSW = (short)(EnterSW - 51);

		if (wkSW == 0) {
			CDB.CDB01PC.NowHP[wkIx] = (short)(CDB.CDB01PC.NowHP[wkIx] +  50);
			CDB.CDB01PC.NowMP[wkIx] = (short)(CDB.CDB01PC.NowMP[wkIx] +  50);
		}
		if (wkSW == 1) {
			CDB.CDB01PC.NowHP[wkIx] = (short)(CDB.CDB01PC.NowHP[wkIx] + 100);
			CDB.CDB01PC.NowMP[wkIx] = (short)(CDB.CDB01PC.NowMP[wkIx] + 100);
		}
		if (wkSW == 2) {
			CDB.CDB01PC.NowHP[wkIx] = (short)(CDB.CDB01PC.NowHP[wkIx] + 250);
			CDB.CDB01PC.NowMP[wkIx] = (short)(CDB.CDB01PC.NowMP[wkIx] + 250);
		}
		if (wkSW == 3) {
			CDB.CDB01PC.NowHP[wkIx] = (short)(CDB.CDB01PC.NowHP[wkIx] + 500);
			CDB.CDB01PC.NowMP[wkIx] = (short)(CDB.CDB01PC.NowMP[wkIx] + 500);
		}

		// The cap is applied after the short cast. Example: NowHP 900, MaxHP 950 and suite +500
		// give 1400, which is capped to 950.
		if (CDB.CDB01PC.NowHP[wkIx] > CDB.CDB01PC.MaxHP[wkIx]) CDB.CDB01PC.NowHP[wkIx] = CDB.CDB01PC.MaxHP[wkIx];
		if (CDB.CDB01PC.NowMP[wkIx] > CDB.CDB01PC.MaxMP[wkIx]) CDB.CDB01PC.NowMP[wkIx] = CDB.CDB01PC.MaxMP[wkIx];
	
		// Option 1, the single stay, takes the full price without a balance check; the room menu
		// greys out rooms the member cannot afford.
		if (wkKbn == 1 && wkSW == 1) 	CDB.CDB01PC.GP[wkIx] = CDB.CDB01PC.GP[wkIx] - 100;
		if (wkKbn == 1 && wkSW == 2) 	CDB.CDB01PC.GP[wkIx] = CDB.CDB01PC.GP[wkIx] - 300;
		if (wkKbn == 1 && wkSW == 3) 	CDB.CDB01PC.GP[wkIx] = CDB.CDB01PC.GP[wkIx] - 500;

		// Option 0, the party stay: a member who can pay their share pays it and the method
		// returns.
		if (wkKbn == 0 && wkSW == 1 && CDB.CDB01PC.GP[wkIx] >= 100) {
			CDB.CDB01PC.GP[wkIx] = CDB.CDB01PC.GP[wkIx] - 100;
			return;
		}
		if (wkKbn == 0 && wkSW == 2 && CDB.CDB01PC.GP[wkIx] >= 300) {
			CDB.CDB01PC.GP[wkIx] = CDB.CDB01PC.GP[wkIx] - 300;
			return;
		}
		if (wkKbn == 0 && wkSW == 3 && CDB.CDB01PC.GP[wkIx] >= 500) {
			CDB.CDB01PC.GP[wkIx] = CDB.CDB01PC.GP[wkIx] - 500;
			return;
		}

		// A member who cannot pay gives all they have and adds the rest to PtMsyGp. Example: suite
		// 500 and GP 320 add 180, and GP becomes 0.
		if (wkKbn == 0 && wkSW == 1 && CDB.CDB01PC.GP[wkIx] < 100) {
			PtMsyGp = PtMsyGp + 100 - CDB.CDB01PC.GP[wkIx];
			CDB.CDB01PC.GP[wkIx] = 0;
		}
		if (wkKbn == 0 && wkSW == 2 && CDB.CDB01PC.GP[wkIx] < 300) {
			PtMsyGp = PtMsyGp + 300 - CDB.CDB01PC.GP[wkIx];
			CDB.CDB01PC.GP[wkIx] = 0;
		}
		if (wkKbn == 0 && wkSW == 3 && CDB.CDB01PC.GP[wkIx] < 500) {
			PtMsyGp = PtMsyGp + 500 - CDB.CDB01PC.GP[wkIx];
			CDB.CDB01PC.GP[wkIx] = 0;
		}
	}
	// 宿泊代処理
	private void YadoSeisan () {
		// The shortfall is taken from members in slot order until it is covered. Example: PtMsyGp
		// 180, slot 0 has 0 G, slot 1 has 250 G; slot 1 ends with 70 G and the loop stops.
		for (short wY = 0; wY < 6; wY++) {					// 宿泊者からお金を引き算
			short wkIxPT = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
			short wkPcID = 0;
			short wkIxPC = 0;
			if (wY == 0 && CDB.CDB05Syozoku.PC01[wkIxPT] > 0) wkPcID = CDB.CDB05Syozoku.PC01[wkIxPT];
			if (wY == 1 && CDB.CDB05Syozoku.PC02[wkIxPT] > 0) wkPcID = CDB.CDB05Syozoku.PC02[wkIxPT];
			if (wY == 2 && CDB.CDB05Syozoku.PC03[wkIxPT] > 0) wkPcID = CDB.CDB05Syozoku.PC03[wkIxPT];
			if (wY == 3 && CDB.CDB05Syozoku.PC04[wkIxPT] > 0) wkPcID = CDB.CDB05Syozoku.PC04[wkIxPT];
			if (wY == 4 && CDB.CDB05Syozoku.PC05[wkIxPT] > 0) wkPcID = CDB.CDB05Syozoku.PC05[wkIxPT];
			if (wY == 5 && CDB.CDB05Syozoku.PC06[wkIxPT] > 0) wkPcID = CDB.CDB05Syozoku.PC06[wkIxPT];
			wkIxPC = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkPcID);
			// A member who can cover the rest pays it and the loop ends; otherwise that member's
			// GP is used up and the loop goes on.
			if (CDB.CDB01PC.GP[wkIxPC] >= PtMsyGp) {
				CDB.CDB01PC.GP[wkIxPC] = CDB.CDB01PC.GP[wkIxPC] - PtMsyGp;
				break;
			} else {
				PtMsyGp = PtMsyGp - CDB.CDB01PC.GP[wkIxPC];
				CDB.CDB01PC.GP[wkIxPC] =0;
			}
		}
		// PtMsyGp is reset to 0 after the loop whether or not the whole amount was collected.
		PtMsyGp = 0;
	}
	// 誕生日チェック
	private short NekoCheck() {						// 戻り値が301だとLvup201で変わる
		// Returns 302 unless a member's LvUpCheck sets wkAreaInt[0] to 1, in which case it stops
		// at that member and returns 301. Update reads 301 as a fade in and 302 as a fade out of
		// YadoHaiLUp.
		short wkRet = 302;
		short wkIxPT = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
		for(short wY = 0; wY < 6; wY++) {			// パーティ全員をサーチ
			short wkPcID = 0;
			if (wY == 0) wkPcID = CDB.CDB05Syozoku.PC01[wkIxPT];
			if (wY == 1) wkPcID = CDB.CDB05Syozoku.PC02[wkIxPT];
			if (wY == 2) wkPcID = CDB.CDB05Syozoku.PC03[wkIxPT];
			if (wY == 3) wkPcID = CDB.CDB05Syozoku.PC04[wkIxPT];
			if (wY == 4) wkPcID = CDB.CDB05Syozoku.PC05[wkIxPT];
			if (wY == 5) wkPcID = CDB.CDB05Syozoku.PC06[wkIxPT];
			if (wkPcID == 0) continue;
			// LvUpCheck reports through the shared work area, which is read right after each call.
			GameObject.Find("Script_LevelUp").SendMessage("LvUpCheck", wkPcID);
			if (UDB.wkArea.wkAreaInt[0] == 1) {	// 誕生日ＳＷ判定
				wkRet = 301;						// LvUP後Block
				break;
			}
		}
		// YadoHaiLUp starts fully transparent at z -6 whatever the result. wkAreaInt[0] is cleared
		// so later branches do not read this check's value.
		GameObject.Find("YadoHaiLUp").renderer.material.color = new Color32(255,255,255,0);
		GameObject.Find("YadoHaiLUp").transform.position = new Vector3(0,100,-6);
		UDB.wkArea.wkAreaInt[0] = 0;
		return wkRet;
	}
	//################################################################################
	
	//##########################################################################################
	//マウス・キーボード、iOSキーボード判定
	private short KeySetProc() {																// マウス・キー・ＴＯＵＣＨ対応
		// Returns 8 for a short press on the Pkey area and 0 otherwise. A press held for more than
		// one second opens UDB.WebAccess.TweetURL instead.
		short rsKey = 0;

		// With mouseSW false only the first touch is used, and the mouse path below is skipped.
		if (mouseSW == false && Input.touchCount > 0) {
			Vector2 wkTouchPosition = Input.GetTouch(0).position;								// キー情報
			// Input reports positions from the bottom-left, while the button rectangles are
			// measured from the top-left, so y is flipped before the hit test.
			wkTouchPosition.y   = Screen.height - wkTouchPosition.y;							// 上下変更処理
			if (wkTouchPosition.x >= KDB.KDB02CtrlBtn.Pkey[4] &&								// 位置判定
			    wkTouchPosition.x <= KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] &&
			    wkTouchPosition.y >= KDB.KDB02CtrlBtn.Pkey[5] &&
			    wkTouchPosition.y <= KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) {
				if (Input.touchCount > 0) {
				    // The start of a touch sets the one-second deadline.
				    if (Input.GetTouch(0).phase == TouchPhase.Began) {							// ボタン１秒StopON
						TwTime = Time.time + 1;
					}
				}
				if (TwTime > 0) {
				    if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {	// ボタンOFF判定
						// A release before the deadline counts as a short press.
						if (TwTime >= Time.time) {												// 押し間隔判定
							CPositionSet.KeyImgDisp(8);											// PushImgOnStart
							TwTime = 0;
							rsKey = 8;
						}
					} else if (TwTime < Time.time) {											// 一秒経過判定
						// Still held after the deadline: the URL opens once and TwTime goes back
						// to 0, so the following frames do not open it again.
						Application.OpenURL(UDB.WebAccess.TweetURL);
						CPositionSet.KeyImgDisp(8);												// PushImgOn
						TwTime = 0;
					}
				}
			}
		}
		// The mouse path follows the same rules, using the left button's down and up events.
		if (mouseSW == true) {
			Vector2 wkMousePosition = Input.mousePosition;										// マウス情報
			wkMousePosition.y   = Screen.height - wkMousePosition.y;							// 上下変更処理
			if (wkMousePosition.x >= KDB.KDB02CtrlBtn.Pkey[4] &&								// 位置判定
			    wkMousePosition.x <= KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] &&
			    wkMousePosition.y >= KDB.KDB02CtrlBtn.Pkey[5] &&
			    wkMousePosition.y <= KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) {
				if (Input.GetMouseButtonDown(0))	{											// ボタン１秒StopON
					TwTime = Time.time + 1;
				}
				if (TwTime > 0) {
					if (Input.GetMouseButtonUp(0)) {											// ボタンOFF判定
						if (TwTime >= Time.time) {												// 押し間隔判定
							CPositionSet.KeyImgDisp(8);											// PushImgOnStart
							TwTime = 0;
							rsKey = 8;
						}
					} else if (TwTime < Time.time) {											// 一秒経過判定
						Application.OpenURL(UDB.WebAccess.TweetURL);
						CPositionSet.KeyImgDisp(8);												// PushImgOn
						TwTime = 0;
					}
				}
			}
			// Releasing anywhere clears the deadline, so a press that slides off the area cannot
			// fire later.
			if (Input.GetMouseButtonUp(0)) { TwTime = 0; }
		}
		return rsKey;
	}

//##########################################################################################
	
	//##########################################################################################
	
	// 背景入れ替え Obj入れ替え
	private void HaikeiDisplay(short DispSW) {										// 背景入れ替え
		// Step 1, run when the background view is requested: it records which sub cameras are on,
		// sets KDB.HikSw (which turns off the quit-key check in Update), and retags the background
		// and title objects.
		if (DispSW == 1) {
			Camera1Sv = 0; Camera2Sv = 0;
			KDB.HikSw = 1;

			if (GameObject.Find("CameraSub").camera.enabled == true)  Camera1Sv = 1;
			if (GameObject.Find("CameraSub1").camera.enabled == true) Camera2Sv = 1;

			GameObject.Find("YadoHaikei").tag		=	"Ezy Status Line";
			GameObject.Find("YadoAllWaku").tag		=	"Ezy Status Line";
			GameObject.Find("YadoTitW140").tag		=	"Ezy Status Line";
			GameObject.Find("YadoTitW230").tag		=	"Ezy Status Line";

			GameObject.Find("Gui00T").tag			=	"Ezy Status Line";
		}
		// Step 2, run after the delay: both sub cameras are turned off and the background, frame,
		// titles and key images move to layer 28.
		if (DispSW == 2) {
			GameObject.Find("CameraSub").camera.enabled		= false;
			GameObject.Find("CameraSub1").camera.enabled	= false;
			CPositionSet.KeyImageDepth(28);
			GameObject.Find("YadoHaikei").layer				= 28;
			GameObject.Find("YadoAllWaku").layer			= 28;
			GameObject.Find("YadoTitW140").layer			= 28;
			GameObject.Find("YadoTitW230").layer			= 28;

			GameObject.Find("Gui00T").layer					= 28;
		}
		// Step 3, run on 999: it restores layers and tags, clears KDB.HikSw, and re-enables only
		// the sub cameras recorded in step 1.
		if (DispSW == 3) {
			CPositionSet.ObjFadeOut(1, 255);
			CPositionSet.KeyImageDepth(0);															// キー配置
			GameObject.Find("YadoHaikei").layer				=	0;
			GameObject.Find("YadoHaikei").tag				=	"Back Image";
			GameObject.Find("YadoAllWaku").layer			=	0;
			GameObject.Find("YadoAllWaku").tag				=	"Frame";
			GameObject.Find("YadoTitW140").layer			=	0;
			GameObject.Find("YadoTitW140").tag				=	"Frame";
			GameObject.Find("YadoTitW230").layer			=	0;
			GameObject.Find("YadoTitW230").tag				=	"Frame";
			GameObject.Find("Gui00T").layer					=	0;
			GameObject.Find("Gui00T").tag					=	"GUI Text Object";

			// HikSw is cleared before the cameras are restored, so the quit-key check in Update
			// works again from the next frame.
			KDB.HikSw = 0;

			if (Camera1Sv == 1) GameObject.Find("CameraSub").camera.enabled		= true;
			if (Camera2Sv == 1) GameObject.Find("CameraSub1").camera.enabled	= true;
		}
	}
	//##########################################################################################
}
