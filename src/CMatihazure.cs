/*
 * Drives the town-outskirts menu scene as a state machine. Start loads shared data once, sets up
 * audio and layout, and sizes the hit areas. Update turns keys and stick motion into a code in
 * Inkey, and OnGUI combines that code with on-screen buttons and touch drags into one command,
 * which either moves a cursor or stores a pending action in EnterSW. While EnterSW is nonzero,
 * OnGUI only counts EnterCnt up; Update carries the action out once the count reaches
 * KDB.KeyResponse, by fading objects, loading a scene or switching CtrlSW to another screen.
 * ErrorSW marks an open message box or background view, and it blocks normal input until
 * dismissed.
 */
using UnityEngine;
using System;

public class CMatihazure : MonoBehaviour
{
	/// <summary>
	/// Style shared by every GUI.Button in this class; each button is drawn with empty text and
	/// only its click result is used.
	/// </summary>
	public GUIStyle NonSty;
	
 	/// <summary>
 	/// Screen positions of the main-menu labels, reapplied by ObjSetting(1) whenever the main menu
 	/// is rebuilt.
 	/// </summary>
 	Vector2  GuiMoonPs 	= new Vector2(728,585);
	Vector2  GuiT01Pos	= new Vector2(390,535);
	Vector2  GuiT02Pos	= new Vector2(390,455);
	Vector2  GuiT03Pos	= new Vector2(390,375);
	Vector2  GuiT04Pos	= new Vector2(570,535);
	Vector2  GuiT05Pos	= new Vector2(570,455);
	Vector2  GuiT06Pos	= new Vector2(570,375);
	
#region 変数群
	/// <summary>
	/// Where ErrText is placed when the EnterSW 998 message box opens.
	/// </summary>
	Vector2  ErrTP 		= new Vector2(480,410);

	
	/// <summary>
	/// Hit areas for the six main-menu items. Elements 0-3 are passed to
	/// CPositionSet.GUIButtonPositionSetting, and elements 4-7 are read by GUI.Button as x, y,
	/// width and height; they start at -99,-99 with zero size. The first three arrays are the left
	/// column (cursor x -90) and the last three are the right column (cursor x 90).
	/// </summary>
	float[]  Hzr01Pos	= new float[8]{305,65,180,80,-99,-99,0,0};
	float[]  Hzr02Pos	= new float[8]{305,145,180,80,-99,-99,0,0};
	float[]  Hzr03Pos	= new float[8]{305,225,180,80,-99,-99,0,0};
	float[]  Hzr04Pos	= new float[8]{480,65,180,80,-99,-99,0,0};
	float[]  Hzr05Pos	= new float[8]{480,145,180,80,-99,-99,0,0};
	float[]  Hzr06Pos	= new float[8]{480,225,180,80,-99,-99,0,0};
	
	/// <summary>
	/// Label positions for the three rows shared by the dungeon-choice screen (GuiDgn01, GuiDgn02,
	/// GuiDgnRt) and the system menu (GEnd1-3).
	/// </summary>
	Vector2  GUIText05Pos	= new Vector2(480,548);
	Vector2  GUIText06Pos	= new Vector2(480,467);
	Vector2  GUIText07Pos	= new Vector2(480,387);

	/// <summary>
	/// Wider hit areas for those same three rows; CtrlSW 1 maps them to commands 15-17 and CtrlSW 4
	/// maps them to 41-43.
	/// </summary>
	float[]  HDgn01Ps	= new float[8]{305,65,350,80,-99,-99,0,0};
	float[]  HDgn02Ps	= new float[8]{305,145,350,80,-99,-99,0,0};
	float[]  HDgnRtPs	= new float[8]{305,225,350,80,-99,-99,0,0};

	
	/// <summary>
	/// Positions of the message and tip labels on the entering screen, applied at the end of
	/// tipsDisp.
	/// </summary>
	Vector2  EntMsgPos	= new Vector2(480,500);
	Vector2  EntTipsPos	= new Vector2(480,420);
	
	/// <summary>
	/// The party-name label and six name lines under the main menu, spaced 26 pixels apart;
	/// ItiranHyouReady hides them and ObjSetting(1) puts them back.
	/// </summary>
	Vector2  GNmLbl		= new Vector2(484,208);
	Vector2  GNm1Ps		= new Vector2(484,178);
	Vector2  GNm2Ps		= new Vector2(484,152);
	Vector2  GNm3Ps		= new Vector2(484,126);
	Vector2  GNm4Ps		= new Vector2(484,100);
	Vector2  GNm5Ps		= new Vector2(484,74);
	Vector2  GNm6Ps		= new Vector2(484,48);
		
	/// <summary>
	/// Hit area of the status panel (command 10, which toggles KDB.KDBEzySW) and of the
	/// background-view area (command 991); both are active only on screens that set fIp1.
	/// </summary>
	float[]  EzySta 	= new float[8]{175,425,610,200,0,0,0,0};
	float[]  HikPos 	= new float[8]{175,30,610,385,0,0,0,0};
		
	/// <summary>
	/// Current screen: 0 main menu, 1 dungeon choice, 2 entering message, 3 party list, 4 system
	/// menu, -999 quit dialog. OnGUI picks the cursor object and the button set from this value.
	/// </summary>
	short	CtrlSW;
	/// <summary>
	/// Pending action code. OnGUI stores it when a command is confirmed, and Update acts on it;
	/// most codes wait until EnterCnt reaches KDB.KeyResponse. Codes 301-304 are transition steps,
	/// and 998 and 999 open and close the message box.
	/// </summary>
	short 	EnterSW;
	/// <summary>
	/// Counts OnGUI calls while EnterSW is nonzero. OnGUI runs once per GUI event, so this count
	/// can advance several times within one frame.
	/// </summary>
	short 	EnterCnt;
	/// <summary>
	/// Open message or overlay: 1 save done, 2 background view, 3 empty party list, 4 no party
	/// selected, 11 dungeon refused in free mode; 0 means none is open.
	/// </summary>
	short	ErrorSW;
	
	/// <summary>
	/// CtrlSW as it was when the background view opened; EnterSW 999 restores it.
	/// </summary>
	short 	CtrlSWSv;
	/// <summary>
	/// HaikeiDisplay(1) sets these to 1 when CameraSub or CameraSub1 was enabled, so that
	/// HaikeiDisplay(3) re-enables just those cameras.
	/// </summary>
	short 	Camera1Sv;
	short 	Camera2Sv;
	/// <summary>
	/// Chosen dungeon, 0 or 1, taken from EnterSW 15 or 16; it selects the floor start in tipsDisp
	/// and the entering text in OnGUI.
	/// </summary>
	short 	DgnSW;
	/// <summary>
	/// Key code that Update stores for OnGUI: 1 up, 2 down, 3 left, 4 right, 5 confirm, 6 cancel, 7
	/// F12, 8 S, 9 A, 10 C. OnGUI consumes it and resets it to 0.
	/// </summary>
	short	Inkey;

	
	/// <summary>
	/// Hit areas for the six visible rows of the party list and for its return button. They use the
	/// same eight-element layout as Hzr01Pos, but ButtonSetItiran fills elements 0-3 from a string.
	/// </summary>
	float[]  BLst01 	= new float[8];
	float[]  BLst02 	= new float[8];
	float[]  BLst03 	= new float[8];
	float[]  BLst04 	= new float[8];
	float[]  BLst05 	= new float[8];
	float[]  BLst06 	= new float[8];
	float[]  BLstRt 	= new float[8];
	
	/// <summary>
	/// Touch drag area for scrolling the party list. ButtonSLDPosSet overwrites all eight values;
	/// these initial values remain only when KDB.KDB01CtrlImg.SW is outside 1-6.
	/// </summary>
	float[]  CllSLD 	= new float[8]{185,118,580,400,0,0,0,0};
	
	/// <summary>
	/// Names of the list label objects, eight per column. EnterSW 304 clears them all during its
	/// fade, and OnGUI reads the I0n1a labels to find which list rows are empty.
	/// </summary>
	string[]  ItNm1a	= new string[8]{"I001a","I011a","I021a","I031a","I041a","I051a","I061a","I071a"};
	string[]  ItNm2a	= new string[8]{"I002a","I012a","I022a","I032a","I042a","I052a","I062a","I072a"};
	string[]  ItNm3a	= new string[8]{"I003a","I013a","I023a","I033a","I043a","I053a","I063a","I073a"};
	
	/// <summary>
	/// Deadline for a short press on the Pkey area in KeySetProc: one second after the press, or 0
	/// when no press is being timed.
	/// </summary>
	float	TwTime;
	
	Vector3	CursorSave;
	/// <summary>
	/// Animation counters for the entering message. EntTenCnt counts GUI passes up to 40, and
	/// EntMsgCnt then sets how many dots follow the text, cycling through 0-3.
	/// </summary>
	short	EntMsgCnt;
	short	EntTenCnt;
	
	/// <summary>
	/// Drag state for the party list, in top-down screen y. ySiten is the anchor, ySyuten is the
	/// current point and yMoveByo is their distance. yMoveSw becomes 1 once a drag has scrolled,
	/// which suppresses tap selection.
	/// </summary>
	float	ySiten;
	float	ySyuten;
	float	yMoveByo;
	short	yMoveSw;
	
	/// <summary>
	/// Party list state. HnListSnd is the comma list from CKansu.PTList(1), HnListStr holds its
	/// split entries and HnListLen their count. HnListPos is the index of the first visible row,
	/// kept between 0 and HnListLen - 6.
	/// </summary>
	short	HnListLen;
	short	HnListPos;
	short	HnListBun;
	string	HnListSnd;
	string[]	HnListStr;

	/// <summary>
	/// The last non-zero stick values are kept in InpHor2 and InpVtc2, so a direction fires once
	/// when the stick returns to zero.
	/// </summary>
	float	InpHor1;
	float	InpHor2;
	float	InpVtc1;
	float	InpVtc2;
	
	/// <summary>
	/// Scroll wheel input summed across frames; the party list moves one step each time the sum
	/// passes ±0.2.
	/// </summary>
	float	InpWhl;
	float	InpWhlUpDw;
	
	/// <summary>
	/// False on iPhone and Android players, where it selects touch handling over mouse handling for
	/// list scrolling and in KeySetProc.
	/// </summary>
	bool mouseSW = true;
	
#endregion
	
	// Use this for initialization
	void Start ()
	{
		// With VSync counting switched off, targetFrameRate takes effect and caps the scene at 60
		// frames per second.
		QualitySettings.vSyncCount  			 =  0;  // VSync をカウントしない。
		Application.targetFrameRate 			 = 60;  // 60fps

		// The data tables are loaded only while KDB.UDBReadSW is 0, so they are not reloaded on
		// later entries; the four loaders run in this order.
		if(KDB.UDBReadSW == 0)
		{
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();

			CDBInput.CDBInputSect();
		}

		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000, 9000, 10);
		
		// The BGM clip and both volumes are always set, but Play is called only when
		// KDB.BGMKeizoku is 0. This scene sets that flag to 1 before loading Library or Config,
		// and to 0 before its other exits.
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip 	= KDB.BGM10;
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume 	= KDB.VolumeBGM;
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume 			= KDB.VolumeSE;
		
		GameObject.Find("GuiMoon").GetComponent<GUIText>().text = CKansu.Geturei();
		
		if(KDB.BGMKeizoku == 0)
		{
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
		}
		
		// Wire-frame mode swaps the background for a plain material, hides MtHzrWkHG and blanks
		// HaikText. OnGUI also keeps HaikText blank and drops command 991 in this mode.
		if(KDB.WireFrameSW == 1)
		{
			GameObject.Find("MtHzrHaikei").GetComponent<Renderer>().material = Resources.Load("Kabe/BlackOnly",typeof(Material)) as Material;
			GameObject.Find("MtHzrWkHG").GetComponent<Renderer>().enabled = false;
			GameObject.Find("HaikText").GetComponent<GUIText>().text = "";
		}
		
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			mouseSW = false;
		}

		if(Application.platform == RuntimePlatform.Android)
		{
			mouseSW = false;
		}
			
		CRan.SeedChange();
		CPositionSet.GUItextPositionSetting();

		CPositionSet.KeyImagePositionSetting();		
		// Only the main-menu items and the two panels are laid out here; the three dungeon rows
		// get their rects when EnterSW 11 or ObjSetting(2) first shows them.
		CPositionSet.GUIButtonPositionSetting(Hzr01Pos,0);
		CPositionSet.GUIButtonPositionSetting(Hzr02Pos,0);
		CPositionSet.GUIButtonPositionSetting(Hzr03Pos,0);
		CPositionSet.GUIButtonPositionSetting(Hzr04Pos,0);
		CPositionSet.GUIButtonPositionSetting(Hzr05Pos,0);
		CPositionSet.GUIButtonPositionSetting(Hzr06Pos,0);
		
		CPositionSet.GUIButtonPositionSetting(EzySta,0);
		CPositionSet.GUIButtonPositionSetting(HikPos,0);

		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		 
		// ItiranButtonPos must run before ButtonSetItiran, which parses UDB.wkArea.wkAreaStr[0].
		// SendMessage calls the receiver immediately. ButtonSLDPosSet reads BLstRt from that
		// parse, so these three calls must stay in this order.
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");
		
		ButtonSetItiran();
		ButtonSLDPosSet();
		
		// SW[89] records that the first-visit help prompt has been started; it is set to 1 here,
		// so the prompt begins only on the first entry.
		if(CDB.CDB50ETC.SW[89] == 0)
		{
			CDB.CDB50ETC.SW[89] = 1;
			KDB.HelpYudoSW = 1;
			
			CPositionSet.HelpYudoTenmetu();
		}
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While a help screen is open, Update and OnGUI both return at once, so keys, EnterCnt and
		// pending actions are frozen until KDB.HelpDispSW turns false.
		if(KDB.HelpDispSW == true)
		{
			return;
		}
		
		#region セーフティ・キー
		//----------------------------------------------
		if(KDB.platformSW == 3 && KDB.HikSw == 0)
		{
			// When KDB.platformSW is 3 and the background view is closed (HikSw 0), Home, Escape
			// or Menu opens the quit dialog. The current screen is saved in KDB.QuitCtrlSW unless
			// the dialog is already open, so a held key does not overwrite it with -999.
			if(Input.GetKey(KeyCode.Home) 
				|| Input.GetKey(KeyCode.Escape)
				|| Input.GetKey(KeyCode.Menu))
			{
				if(CtrlSW != -999)
				{
					KDB.QuitCtrlSW = CtrlSW;
				}
				KDB.QuitEntSW  = 0;
				KDB.QuitEntCnt = 0;
				CtrlSW = -999;
				
				KDB.KDBQuitSet(0);
				return;
			}
		}
		
		// OnGUI counts KDB.QuitEntCnt after a dialog choice. Choice 1 quits the application;
		// choice 2 closes the dialog, restores the saved screen and clears the quit state.
		if(KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			Application.Quit();
		}
		
		if(KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			KDB.KDBQuitSet(1);

			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW  = 0;
			KDB.QuitEntCnt = 0;
		}
		#endregion
		
		#region デバッグ呼出キー
		// F1 jumps to the CheckIt scene when UDB.DebugSW is set, after recording this scene's name
		// in UDB.DebugScene.
		if(Input.GetKey(KeyCode.F1) && UDB.DebugSW == true)
		{
			UDB.DebugScene = "MatiHazure01";
			Application.LoadLevel("CheckIt");
		}
		#endregion


		#region キー操作適用
		// Each key press records one code in Inkey and returns at once. So at most one key is
		// taken per frame, the EnterSW handling below is skipped for that frame, and earlier
		// checks win when keys arrive together.
		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			Inkey = 1;
			return;
		}

		if(Input.GetKeyDown(KeyCode.Keypad8))
		{
			Inkey = 1;
			return;
		}

		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			Inkey = 2;
			return;
		}

		if(Input.GetKeyDown(KeyCode.Keypad2))
		{
			Inkey = 2;
			return;
		}

		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			Inkey = 3;
			return;
		}

		if(Input.GetKeyDown(KeyCode.Keypad4))
		{
			Inkey = 3;
			return;
		}

		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			Inkey = 4;
			return;
		}

		if(Input.GetKeyDown(KeyCode.Keypad6))
		{
			Inkey = 4;
			return;
		}

		if(Input.GetKeyDown(KeyCode.Z))
		{
			Inkey = 5;
			return;
		}

		if(Input.GetKeyDown(KeyCode.Return))
		{
			Inkey = 5;
			return;
		}
		
		if(Input.GetKeyDown(KeyCode.X))
		{
			Inkey = 6;
			return;
		}

		// Escape reaches this check only when the safety-key block above did not take it, and here
		// it acts as cancel.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Inkey = 6;
			return;
		}

		if(Input.GetKeyDown(KeyCode.F12))
		{
			Inkey = 7;
			return;
		}

		if(Input.GetKeyDown(KeyCode.S))
		{
			Inkey = 8;
			return;
		}
		
		if(Input.GetKeyDown(KeyCode.A))
		{
			Inkey = 9;
			return;
		}

		if(Input.GetKeyDown(KeyCode.C))
		{
			Inkey = 10;
			return;
		}
	
		InpWhl = Input.GetAxis("Mouse ScrollWheel");
		if(InpWhl !=0)
		{
			InpWhlUpDw = InpWhlUpDw + InpWhl;
		}
		
		// Stick input fires on release. While the axis is non-zero its value is remembered; on the
		// first frame it reads zero, a remembered value of at least 1 in size gives one move.
		// Example: holding right sets InpHor1 and InpHor2 to 1; on release InpHor1 is 0, Inkey
		// becomes 4 and InpHor2 resets. A partial push that never reaches ±1 gives no move.
		InpHor1 = Input.GetAxis("Horizontal");
		if(InpHor1 != 0)
		{
			InpHor2 = InpHor1;
		}
			
		InpVtc1 = Input.GetAxis("Vertical");
		if(InpVtc1 != 0)
		{
			InpVtc2 = InpVtc1;
		}
		
		if(InpHor1 == 0)
		{
			if(InpHor2 <= -1)
			{
				Inkey = 3;
				InpHor2 = 0;
				return;
			}

			if(InpHor2 >= 1)
			{
				Inkey = 4;
				InpHor2 = 0;
				return;
			}
		}

		if(InpVtc1 == 0)
		{
			if(InpVtc2 <= -1)
			{
				Inkey = 2;
				InpVtc2 = 0;
				return;
			}

			if(InpVtc2 >= 1)
			{
				Inkey = 1;
				InpVtc2 = 0;
				return;
			}
		}

		// Joystick buttons map to the same codes as keys: 1 confirm, 2 cancel, 3 the C code, 0 the
		// S code and 9 the A code.
		if(Input.GetKeyDown(KeyCode.JoystickButton1))
		{
			Inkey = 5;
			return;
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton2))
		{
			Inkey = 6;
			return;
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton3))
		{
			Inkey = 10;
			return;
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			Inkey = 8;
			return;
		}

		if(Input.GetKeyDown(KeyCode.JoystickButton9))
		{
			Inkey = 9;
			return;
		}

		#endregion 
		
		
		
		#region セーブ表示タイマー
		//セーブ表示
		if(KDB.SaveCnt > 0)
		{
			// SaveTextDisp takes the save display counter and returns its next value; it is called
			// every frame while that value is above 0.
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
		}
		#endregion
		
		#region 指令分け　EnterSW == 7 終了指示 
		//終了指示
		if(EnterSW == 7 && EnterCnt >= KDB.KeyResponse)
		{
			// EnterSW 7 sets KDB.ResetSW, clears the music-continue flag and loads Title01.
			KDB.ResetSW =1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		#endregion
		
		#region 指令分け　EnterSW == 9 設置ボタンの提示処理
		//設置ボタンの提示処理
		if(EnterSW == 9)
		{
			// Fade pattern shared by several actions: alpha wAl = (KeyResponse - EnterCnt) * 6.2,
			// applied only during the last 40 counts, where it falls from 248 to 0. Example: with
			// KeyResponse 60, EnterCnt 30 gives 186 and EnterCnt 60 gives 0.
			float 	wAl = (KDB.KeyResponse-EnterCnt) * 6.2f;
			if(wAl <= 0){wAl = 0;}
			
			if(EnterCnt+40 >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(2,wAl);
			}
			
			// When the count completes, the faded objects are set back to 255, the action clears,
			// and the help screen opens with KeyImageR's layer saved in KDB.HelpHkeyLy.
			if(EnterCnt >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(2,255);
				
				EnterSW = 0;
				EnterCnt = 0;
				
				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp",1701);
			}
		}
		#endregion
		
		#region 指令分け　EnterSW == 10 冒険簡易閲覧
		//冒険簡易閲覧
		if(EnterSW == 10 && EnterCnt >= KDB.KeyResponse)
		{
			EnterSW = 0;
			EnterCnt = 0;
			
			// Toggles the status panel flag between 0 and 1; any other value is left as it is.
			if(KDB.KDBEzySW == 1)
			{
				KDB.KDBEzySW = 0;
				return;
			}
			
			if(KDB.KDBEzySW == 0)
			{
				KDB.KDBEzySW = 1;
				return;
			}
		}
		#endregion
		
		#region 指令分け　EnterSW == 11 冒険に出る
		//冒険に出る
		if(EnterSW == 11 && EnterCnt >= KDB.KeyResponse)
		{

			// SW[3] holds the selected party ID. With none (0 or less), the message box opens with
			// ErrorSW 4, and Cursor170 is pushed to z 100 until EnterSW 999 brings it back to
			// -100.
			if(CDB.CDB50ETC.SW[3] <= 0)
			{
				
				ErrorSW = 4;
				EnterSW = 998;
				
				Vector3 cp = GameObject.Find("Cursor170").transform.position;
				GameObject.Find("Cursor170").transform.position = new Vector3(cp.x,cp.y,100);
				
				return;
			}
			
			// Switches to the dungeon-choice screen: the main-menu labels are hidden, the three
			// dungeon rows are placed, and Cursor350 takes over from Cursor170 at the top row.
			GameObject.Find("GuiTitle").GetComponent<GUIText>().text =	"冒険に出る";
			GameObject.Find("GuiTxt01").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt02").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt03").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt04").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt05").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt06").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDgn01"),GUIText05Pos);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDgn02"),GUIText06Pos);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiDgnRt"),GUIText07Pos);
			
			CPositionSet.GUIButtonPositionSetting(HDgn01Ps,0);
			CPositionSet.GUIButtonPositionSetting(HDgn02Ps,0);
			CPositionSet.GUIButtonPositionSetting(HDgnRtPs,0);
			
			GameObject.Find("Cursor350").transform.position = new Vector3(  0,215,-100);
			GameObject.Find("Cursor170").transform.position = new Vector3(-90,215,  10);

			// The second dungeon row is coloured KDB.Iro[4] by default, and KDB.Iro[0] only when
			// SW[5] is 1 and the game is not in free mode.
			GameObject.Find("GuiDgn02").GetComponent<GUIText>().material.color = KDB.Iro[4];

			if(CDB.CDB50ETC.SW[5] == 1 && UDB.FreeMode == false)
			{
				GameObject.Find("GuiDgn02").GetComponent<GUIText>().material.color = KDB.Iro[0];
			}

			CtrlSW = 1;
			EnterSW = 0;
			EnterCnt = 0;
		}
		#endregion
		
		#region 指令分け　EnterSW == 12 冒険一覧
		//冒険一覧
		if(EnterSW == 12 && EnterCnt >= KDB.KeyResponse)
		{
			// PTList(1) returns a comma list of the party IDs that EnterSW 31-36 later parse. An
			// empty result still splits into one empty entry, which is what the HnListStr[0] check
			// catches.
			HnListSnd = CKansu.PTList(1);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			
			if(HnListStr[0] == "")
			{
				ErrorSW = 3;
				EnterSW = 998;
				
				Vector3 cp = GameObject.Find("Cursor170").transform.position;
				GameObject.Find("Cursor170").transform.position = new Vector3(cp.x,cp.y,100);
			}
			else
			{
				ItiranHyouReady();
				
				CtrlSW = 3;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		#endregion

		#region 指令分け　EnterSW == 13 ダンジョン選択
		//ダンジョン選択
		if(EnterSW == 13 && EnterCnt >= KDB.KeyResponse)
		{
			// Opens the system menu, which reuses the three dungeon rows for save, quit and back.
			ObjSetting(2);
			
			CtrlSW = 4;
			EnterSW = 0;
			EnterCnt = 0;
		}
		#endregion
		
		#region 指令分け　EnterSW == 14 キャンプを構える
		//キャンプを構える
		if(EnterSW ==14)
		{
			// Uses the same closing fade, then clears KDB.BGMKeizoku before loading Town01.
			float wAl = (KDB.KeyResponse-EnterCnt) * 6.2f;
			if(wAl <= 0){wAl = 0;}
			
			if(EnterCnt+40 >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(1,wAl);
			}
			
			if(EnterCnt >= KDB.KeyResponse)
			{
				KDB.BGMKeizoku = 0;
				Application.LoadLevel("Town01");
			}
		}
		#endregion
		
		#region 指令分け　EnterSW == 15,16 ダンジョン1・2へ行く
		//ダンジョン1・2へ行く
		if(EnterSW >= 15 && EnterSW <= 16 && EnterCnt >= KDB.KeyResponse)
		{
			// Both dungeon entries require a party in SW[3], and the second is also refused in
			// free mode (ErrorSW 11). Either error opens the message box instead of entering.
			if(CDB.CDB50ETC.SW[3] <= 0)
			{
				ErrorSW = 4;
			}
			
			if(UDB.FreeMode == true && EnterSW == 16)
			{
				ErrorSW = 11;
			}
			
			if(ErrorSW >= 4)
			{
				EnterSW = 998;
				
				Vector3 cp = GameObject.Find("Cursor170").transform.position;
				GameObject.Find("Cursor170").transform.position = new Vector3(cp.x,cp.y,100);
				return;
			}
			
			// The trophy entries with ID 2 and 3 are marked the first time the first or second
			// dungeon is entered; okSW stays 1 afterwards, so this happens only once.
			short isn = (short)Array.IndexOf(CDB.CDB21Trophy.ID,(short)2);
			if(EnterSW == 15 && CDB.CDB21Trophy.okSW[isn] == 0)
			{
				CDB.CDB21Trophy.okSW[isn] = 1;
				CDB.CDB21Trophy.flg1[isn] = 1;
			}
			
			isn = (short)Array.IndexOf(CDB.CDB21Trophy.ID,(short)3);
			if(EnterSW == 16 && CDB.CDB21Trophy.okSW[isn] == 0)
			{
				CDB.CDB21Trophy.okSW[isn] = 1;
				CDB.CDB21Trophy.flg1[isn] = 1;
			}


			// DgnSW becomes 0 for EnterSW 15 and 1 for 16. EnterSW 301 then starts the fade into
			// the entering screen with a fresh count.
			DgnSW = (short)(EnterSW - 15);
			
			EnterSW = 301;
			EnterCnt = 0;
		}
		#endregion
		
		#region 指令分け　EnterSW == 17 ダンジョンを選ぶ
		//ダンジョンを選ぶ
		if(EnterSW == 17 && EnterCnt >= KDB.KeyResponse)
		{
			// Returns from the dungeon choice to the main menu, with Cursor170 on the top-left
			// item and Cursor350 hidden behind it.
			ObjSetting(1);
			
			GameObject.Find("GuiTitle").GetComponent<GUIText>().text =	"街はずれ";
			GameObject.Find("GuiDgn01").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiDgn02").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiDgnRt").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);

			GameObject.Find("Cursor170").transform.position = new Vector3(-90,215,-100);
			GameObject.Find("Cursor350").transform.position = new Vector3(-90,215,  10);
			
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		#endregion

		#region 指令分け　EnterSW == 18 図書室に向かう
		//図書室に向かう
		if(EnterSW ==18)
		{
			// Records an ID and this scene's name in UDB.Matagi and sets the music-continue flag
			// before loading Library.
			float wAl = (KDB.KeyResponse-EnterCnt) * 6.2f;
			if(wAl <= 0){wAl = 0;}
			
			if(EnterCnt+40 >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(1,wAl);
			}
			
			if(EnterCnt >= KDB.KeyResponse)
			{
				KDB.BGMKeizoku = 1;
				UDB.Matagi.ID = 112;
				UDB.Matagi.SceneName = "MatiHazure01";
				Application.LoadLevel("Library");
			}
		}
		#endregion
		
		#region 指令分け　EnterSW == 19 試練の成果
		//試練の成果
		if(EnterSW ==19)
		{
			// The same exit as the library path, but to the Config scene and with a different
			// Matagi ID.
			float wAl = (KDB.KeyResponse-EnterCnt) * 6.2f;
			if(wAl <= 0){wAl = 0;}
			
			if(EnterCnt+40 >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(1,wAl);
			}
			
			if(EnterCnt >= KDB.KeyResponse)
			{
				KDB.BGMKeizoku = 1;
				UDB.Matagi.ID = 102;
				UDB.Matagi.SceneName = "MatiHazure01";
				Application.LoadLevel("Config");
			}
		}
		#endregion
		
		#region 指令分け　EnterSW 31～36 冒険一覧表
		//冒険一覧表
		if(EnterSW >= 31 && EnterSW <= 36 && EnterCnt >= KDB.KeyResponse)
		{
			// The six row commands pick the entry at HnListPos plus the row offset, so the chosen
			// party depends on the current scroll. Example: HnListPos 2 with EnterSW 33 parses
			// HnListStr[4] into SW[3].
			if(EnterSW == 31)
			{
				CDB.CDB50ETC.SW[3] = short.Parse(HnListStr[HnListPos]);
			}
			if(EnterSW == 32)
			{
				CDB.CDB50ETC.SW[3] = short.Parse(HnListStr[HnListPos+1]);
			}
			if(EnterSW == 33)
			{
				CDB.CDB50ETC.SW[3] = short.Parse(HnListStr[HnListPos+2]);
			}
			if(EnterSW == 34)
			{
				CDB.CDB50ETC.SW[3] = short.Parse(HnListStr[HnListPos+3]);
			}
			if(EnterSW == 35)
			{
				CDB.CDB50ETC.SW[3] = short.Parse(HnListStr[HnListPos+4]);
			}
			if(EnterSW == 36)
			{
				CDB.CDB50ETC.SW[3] = short.Parse(HnListStr[HnListPos+5]);
			}

			EnterSW = 304;
			EnterCnt = 0;
		}
		#endregion 
		
		#region 指令分け　EnterSW == 37 戻る
		//戻る
		if(EnterSW == 37 && EnterCnt >= KDB.KeyResponse)
		{
			// Back from the party list: ObjSetting(1) restores the main menu, Script_Itiran
			// removes the list, the key images return to depth 0, and Cursor170 sits on the list
			// item.
			ObjSetting(1);
			
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			GameObject.Find("Cursor170").transform.position = new Vector3(-90,135,-100);
			GameObject.Find("Cursor350").transform.position = new Vector3(  0,215, 100);
			
			CPositionSet.KeyImageDepth(0);
			
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		#endregion
		
		#region 指令分け　EnterSW == 41 手動セーブ
		//手動セーブ
		if(EnterSW == 41 && EnterCnt >= KDB.KeyResponse)
		{
			// The save runs now and the message box reports it with ErrorSW 1; OnGUI already set
			// KDB.SaveCnt to 255 when command 41 was chosen.
			CPositionSet.AutoSaveProc();
			ErrorSW = 1;
			EnterSW = 998;
			EnterCnt = 0;
		}
		#endregion
		
		#region 指令分け　EnterSW == 42 ゲーム終了
		//ゲーム終了
		if(EnterSW == 42 && EnterCnt >= KDB.KeyResponse)
		{
			// Opens the quit dialog the same way the safety key does, and also clears the pending
			// action.
			if(CtrlSW != -999)
			{
				KDB.QuitCtrlSW = CtrlSW;
			}
			KDB.QuitEntSW  = 0;
			KDB.QuitEntCnt = 0;
			CtrlSW = -999;
			
			EnterSW = 0;
			EnterCnt = 0;
			
			KDB.KDBQuitSet(0);
			return;
		}
		#endregion

		#region 指令分け　EnterSW == 43 戻る
		//戻る
		if(EnterSW == 43 && EnterCnt >= KDB.KeyResponse)
		{
			// Back from the system menu to the main menu, with Cursor170 on the top-left item.
			ObjSetting(1);
			
			GameObject.Find("Cursor170").transform.position = new Vector3(-90,215,-100);
			GameObject.Find("Cursor350").transform.position = new Vector3(-90,215,  10);
			
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		#endregion
		
		#region 指令分け　EnterSW == 301 ダンジョン用の画面消去
		//ダンジョン用の画面消去
		if(EnterSW == 301)
		{
			// Fades the main-menu objects over the last 40 counts. The cast to byte fits because
			// wAl is at most 248 inside that window. GuiDgn02 keeps its 80,80,120 tint and fades
			// only in alpha.
			float 	wAl = (KDB.KeyResponse-EnterCnt) * 6.2f;
			if(wAl <= 0){wAl = 0;}
			
			byte 	w1Al = (byte)wAl;
			
			if(EnterCnt+40 >= KDB.KeyResponse)
					{
						GameObject.Find("MtHzrHaikei").GetComponent<Renderer>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						
						GameObject.Find("MtHzrSelWK").GetComponent<Renderer>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						
						GameObject.Find("Cursor170").GetComponent<Renderer>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("Cursor350").GetComponent<Renderer>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						
						GameObject.Find("GuiTxt01").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("GuiTxt02").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("GuiTxt03").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("GuiTxt04").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("GuiTxt05").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("GuiTxt06").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						
						GameObject.Find("GuiDgn01").GetComponent<GUIText>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("GuiDgn02").GetComponent<GUIText>().material.color 	= new Color32(80, 80, 120, w1Al);
						GameObject.Find("GuiDgnRt").GetComponent<GUIText>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);
					}
			
			// Then tipsDisp sets the floor, shows a tip and saves, and CtrlSW 2 shows the entering
			// screen.
			if(EnterCnt >= KDB.KeyResponse)
			{
				tipsDisp();
		
				CtrlSW = 2;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		#endregion
		
		#region 指令分け　EnterSW == 302 ダンジョン用の画面消去
		//ダンジョン用の画面消去
		if(EnterSW == 302)
		{
			// Fades the entering screen when it is skipped. CtrlSW 3 here only changes which
			// cursor OnGUI handles, because input is blocked while EnterSW 303 runs.
			float 	wAl = (KDB.KeyResponse-EnterCnt) * 6.2f;
			if(wAl <= 0){wAl = 0;}
			
			byte 	w1Al = (byte)wAl;
			
			if(EnterCnt+40 >= KDB.KeyResponse)
					{
						GameObject.Find("MtHzrTitle").GetComponent<Renderer>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("MtHzrEnt").GetComponent<Renderer>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("MtHzrEntTips").GetComponent<Renderer>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("Arrow").GetComponent<Renderer>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);

						GameObject.Find("GuiTitle").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("EntMsg").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("EntTips").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
					}
			
			// EnterSW 303 starts with a fresh count and is timed by fixed counts, not by
			// KDB.KeyResponse.
			if(EnterCnt >= KDB.KeyResponse)
			{
				CtrlSW = 3;
				EnterSW = 303;
				EnterCnt = 0;
			}
		}
		#endregion
		
		#region 指令分け　EnterSW == 303 ダンジョン移動
		//ダンジョン移動
		if(EnterSW == 303)
		{
			// Alternates two sound effects every 40 counts from 10 to 210. At 240 it updates the
			// dungeon record for the party in SW[3], sets SW[7] and a random SW[8] from
			// CRan.CreRan(1,300), and loads Camp.
			if(EnterCnt == 10)
			{
				GameObject.Find("SEPlayer").SendMessage("SEf1Play");
			}
			
			if(EnterCnt == 50)
			{
				GameObject.Find("SEPlayer").SendMessage("SEf2Play");
			}

			if(EnterCnt == 90)
			{
				GameObject.Find("SEPlayer").SendMessage("SEf1Play");
			}
			
			if(EnterCnt == 130)
			{
				GameObject.Find("SEPlayer").SendMessage("SEf2Play");
			}

			if(EnterCnt == 170)
			{
				GameObject.Find("SEPlayer").SendMessage("SEf1Play");
			}
			
			if(EnterCnt == 210)
			{
				GameObject.Find("SEPlayer").SendMessage("SEf2Play");
			}

			if(EnterCnt >= 240)
			{
				CDBSort.CDB07UpdateDgn(CDB.CDB50ETC.SW[3]);

				KDB.BGMKeizoku = 0;
				CDB.CDB50ETC.SW[7] = 1;
				CDB.CDB50ETC.SW[8] = CRan.CreRan(1,300);
				
				Application.LoadLevel("Camp");
			}
		}
		#endregion
		
		#region 指令分け　EnterSW == 304 冒険のしおりへ
		//冒険のしおりへ
		if(EnterSW == 304)
		{
			// Fades the party list, clears every list label, and loads Camp with the same SW[7]
			// and SW[8] setup as EnterSW 303, but without the dungeon update.
			float 	wAl = (KDB.KeyResponse-EnterCnt) * 6.2f;
			if(wAl <= 0){wAl = 0;}
			
			byte 	w1Al = (byte)wAl;
			
			if(EnterCnt+40 >= KDB.KeyResponse)
					{
						GameObject.Find("MtHzrTitle").GetComponent<Renderer>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("Cursor580").GetComponent<Renderer>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);
						
						GameObject.Find("ItiWaku0").GetComponent<Renderer>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("ItiWaku1").GetComponent<Renderer>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("ItiWaku9").GetComponent<Renderer>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("ItiScBar").GetComponent<Renderer>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);

						GameObject.Find("GuiTitle").GetComponent<GUIText>().material.color = new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("ItiPage").GetComponent<GUIText>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);
						GameObject.Find("IReta").GetComponent<GUIText>().material.color 	= new Color32(w1Al, w1Al, w1Al, w1Al);
						
						for(short i = 0 ; i < 8 ; i ++)
						{
							GameObject.Find(ItNm1a[i]).GetComponent<GUIText>().text = "";
							GameObject.Find(ItNm2a[i]).GetComponent<GUIText>().text = "";
							GameObject.Find(ItNm3a[i]).GetComponent<GUIText>().text = "";
						}
					}
			
			if(EnterCnt >= KDB.KeyResponse)
			{
				KDB.BGMKeizoku = 0;
				CDB.CDB50ETC.SW[7] = 1;
				CDB.CDB50ETC.SW[8] = CRan.CreRan(1,300);
				
				Application.LoadLevel("Camp");
			}
		}
		#endregion

		#region 指令分け　EnterSW == 991 エラー表示（冒険隠し）
		//エラー表示（冒険隠し）
		if(EnterSW == 991)
		{
			// Background view: ErrorSW 2 is set while fading. Then ErrCamera is enabled,
			// HaikeiDisplay(2) moves the frame objects to layer 28, and CtrlSW is saved for
			// EnterSW 999 to restore.
			ErrorSW = 2;
			
			float 	wAl = (KDB.KeyResponse-EnterCnt) * 6.2f;
			if(wAl <= 0){wAl = 0;}
			
			if(EnterCnt+40 >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(1,wAl);
			}
			
			if(EnterCnt >= KDB.KeyResponse)
			{
				GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;

				HaikeiDisplay(2);
				
				CtrlSWSv = CtrlSW;

				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		#endregion 
		
		#region 指令分け　EnterSW == 998 エラー表示
		//エラー表示
		if(EnterSW == 998)
		{
			// Opens the message box at once, without waiting on EnterCnt. It is entered only with
			// ErrorSW 1, 3, 4 or 11, and picks its text from that value.
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
			
			GameObject.Find("ErrCube").transform.position = new Vector3(0,90,120);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0,5,110);

			string ert = "";
			
			if(ErrorSW == 1)
			{
				ert = "＊ゲームデータを手動セーブしました＊";
				
				// In free mode, once the save count in CDB51ETC.SW[5] reaches KDB.FreeSaveMax, two
				// more lines are added saying the save limit is exceeded and auto save is skipped.
				if(UDB.FreeMode == true && CDB.CDB51ETC.SW[5] >= KDB.FreeSaveMax)
				{
					ert += '\n';
					
					ert = ert + "・Free版のSave回数上限を超えています" + '\n';
					
					ert = ert + "・AutoSaveも行われません"; 
				}
			}
			
			if(ErrorSW == 3)
			{
				ert = "＊冒険中のパーティはありません＊";
			}

			if(ErrorSW == 4)
			{
				ert = "＊操作中のパーティがありません＊";
			}
			
			if(ErrorSW == 11)
			{
				ert = "＊Free版では探索できません＊";
			}
			
			GameObject.Find("ErrText").GetComponent<GUIText>().text = ert;
			
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"),ErrTP);
			
			EnterSW = 0;
			EnterCnt = 0;
		}
		#endregion
		
		#region 指令分け　EnterSW == 999
		//エラー表示消し
		if(EnterSW == 999 && EnterCnt >= KDB.KeyResponse)
		{
			// Closes the box: ErrCamera is turned off, the cube and point move to y 2000, and the
			// text offset is hidden. Each error then undoes what opening it changed: CtrlSW and
			// layers for 2, Cursor170's z for 3 and 4, and Cursor350 placed on the second dungeon
			// row for 11.
			GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
			
			GameObject.Find("ErrCube").transform.position = new Vector3(0,2000,120);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0,2000,110);
			GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			
			if(ErrorSW == 2)
			{
				CtrlSW = CtrlSWSv;
				
				HaikeiDisplay(3);
			}
			
			if(ErrorSW >= 3 && ErrorSW <= 4)
			{
				Vector3 cp = GameObject.Find("Cursor170").transform.position;
				GameObject.Find("Cursor170").transform.position = new Vector3(cp.x,cp.y,-100);
			}
			
			if(ErrorSW == 11)
			{
				GameObject.Find("Cursor350").transform.position = new Vector3(0,135,-100);
			}


			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 0;
		}
		#endregion
	}
	
	void OnGUI()
	{
		if(KDB.HelpDispSW == true)
		{
			return;
		}
		
		CPositionSet.HelpYudoTenmetu();
		CPositionSet.KeyImgDisp(88);
		
		short ern = 0;
		short frm = 0;
		
		// The active cursor is chosen by CtrlSW, with Cursor170 as the default for the main menu
		// and any unlisted value. cuN copies its position; the move commands below edit it and
		// write it back.
		GameObject cuA = GameObject.Find("Cursor170");
		
		if(CtrlSW == 1)
		{
			cuA = GameObject.Find("Cursor350");
		}

		if(CtrlSW == 2)
		{
			cuA = GameObject.Find("Arrow");
		}

		if(CtrlSW == 3)
		{
			cuA = GameObject.Find("Cursor580");
		}
		
		if(CtrlSW == 4)
		{
			cuA = GameObject.Find("Cursor350");
		}

		if(CtrlSW == -999)
		{
			cuA = GameObject.Find("QuitCursor");
		}
		
		Vector3 	cuN = cuA.transform.position;

		// With no box open, Tenmetu is applied to the active cursor; with ErrorSW 1, 3, 4 or 11 it
		// is applied to ErrPoint; with ErrorSW 2 to neither.
		if(ErrorSW == 0)
		{
			CPositionSet.Tenmetu(cuA);
		}

		if(ErrorSW == 1)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		
		if(ErrorSW == 3)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}

		if(ErrorSW == 4)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		
		if(ErrorSW == 11)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}

		// While an action is pending, each GUI pass only advances EnterCnt, so no new command is
		// taken until Update clears EnterSW.
		if(EnterSW >= 1)
		{
			EnterCnt++;
			return;
		}
		
		if(KDB.KDB02CtrlBtn.Pkey[4] == 0)
		{
			CPositionSet.KeyImagePositionSetting();
		}

		// With any ErrorSW set, a full-screen invisible button turns any click into 999, which
		// closes the box or the background view.
		if(ErrorSW == 1 && GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",NonSty))
		{
			ern = 999;
		}

		if(ErrorSW == 3 && GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",NonSty))
		{
			ern = 999;
		}

		if(ErrorSW == 4 && GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",NonSty))
		{
			ern = 999;
		}


		if(ErrorSW == 11 && GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",NonSty))
		{
			ern = 999;
		}

		if(ErrorSW == 2 && GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",NonSty))
		{
			ern = 999;
		}

		// The on-screen control buttons give the same codes as keys (1-7 and 9), and each one
		// tells KeyImgDisp which key image to show. Each later match overwrites ern, so later
		// checks win.
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4],KDB.KDB02CtrlBtn.Ukey[5],KDB.KDB02CtrlBtn.Ukey[6],KDB.KDB02CtrlBtn.Ukey[7]),"",NonSty))
		{
			ern = 1;
			CPositionSet.KeyImgDisp(1);
		}

		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4],KDB.KDB02CtrlBtn.Skey[5],KDB.KDB02CtrlBtn.Skey[6],KDB.KDB02CtrlBtn.Skey[7]),"",NonSty))
		{
			ern = 2;
			CPositionSet.KeyImgDisp(2);
		}

		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4],KDB.KDB02CtrlBtn.Hkey[5],KDB.KDB02CtrlBtn.Hkey[6],KDB.KDB02CtrlBtn.Hkey[7]),"",NonSty))
		{
			ern = 3;
			CPositionSet.KeyImgDisp(3);
		}

		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4],KDB.KDB02CtrlBtn.Mkey[5],KDB.KDB02CtrlBtn.Mkey[6],KDB.KDB02CtrlBtn.Mkey[7]),"",NonSty))
		{
			ern = 4;
			CPositionSet.KeyImgDisp(4);
		}

		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4],KDB.KDB02CtrlBtn.Akey[5],KDB.KDB02CtrlBtn.Akey[6],KDB.KDB02CtrlBtn.Akey[7]),"",NonSty))
		{
			ern = 5;
			CPositionSet.KeyImgDisp(5);
		}

		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4],KDB.KDB02CtrlBtn.Bkey[5],KDB.KDB02CtrlBtn.Bkey[6],KDB.KDB02CtrlBtn.Bkey[7]),"",NonSty))
		{
			ern = 6;
			CPositionSet.KeyImgDisp(6);
		}

		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4],KDB.KDB02CtrlBtn.Rkey[5],KDB.KDB02CtrlBtn.Rkey[6],KDB.KDB02CtrlBtn.Rkey[7]),"",NonSty))
		{
			ern = 7;
			CPositionSet.KeyImgDisp(7);
		}
		
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4],KDB.KDB02CtrlBtn.Manu[5],KDB.KDB02CtrlBtn.Manu[6],KDB.KDB02CtrlBtn.Manu[7]),"",NonSty))
		{
			ern = 9;
			CPositionSet.KeyImgDisp(9);
		}

		// A key stored by Update overrides the on-screen buttons; while a box is open, any key
		// becomes 999 instead.
		if(ErrorSW == 0 && Inkey > 0)
		{
			ern = Inkey;
			Inkey = 0;
		}

		if(ErrorSW != 0 && Inkey > 0)
		{
			ern = 999;
			Inkey = 0;
		}
		
		// fIp1 is true on the main menu, the dungeon choice and the system menu; it enables the
		// status and background-view buttons and the HaikText label below.
		bool fIp1 = false;

		if(CtrlSW == 0 && ErrorSW == 0)
		{
			fIp1 = true;
			
			// The main-menu items give commands 11-13 for the left column and 18, 19 and 14 for
			// the right column; confirm yields the same codes at those cursor positions.
			if(GUI.Button(new Rect(Hzr01Pos[4],Hzr01Pos[5],Hzr01Pos[6],Hzr01Pos[7]),"",NonSty))
			{
				ern = 11;
			}

			if(GUI.Button(new Rect(Hzr02Pos[4],Hzr02Pos[5],Hzr02Pos[6],Hzr02Pos[7]),"",NonSty))
			{
				ern = 12;
			}

			if(GUI.Button(new Rect(Hzr03Pos[4],Hzr03Pos[5],Hzr03Pos[6],Hzr03Pos[7]),"",NonSty))
			{
				ern = 13;
			}


			if(GUI.Button(new Rect(Hzr04Pos[4],Hzr04Pos[5],Hzr04Pos[6],Hzr04Pos[7]),"",NonSty))
			{
				ern = 18;
			}

			if(GUI.Button(new Rect(Hzr05Pos[4],Hzr05Pos[5],Hzr05Pos[6],Hzr05Pos[7]),"",NonSty))
			{
				ern = 19;
			}

			if(GUI.Button(new Rect(Hzr06Pos[4],Hzr06Pos[5],Hzr06Pos[6],Hzr06Pos[7]),"",NonSty))
			{
				ern = 14;
			}
		}
		
		
		
		if(CtrlSW == 1 && ErrorSW == 0)
		{
			fIp1 = true;
			
			if(GUI.Button(new Rect(HDgn01Ps[4],HDgn01Ps[5],HDgn01Ps[6],HDgn01Ps[7]),"",NonSty))
			{
				ern = 15;
			}
			
			if(GUI.Button(new Rect(HDgn02Ps[4],HDgn02Ps[5],HDgn02Ps[6],HDgn02Ps[7]),"",NonSty))
			{
				ern = 16;
			}

			if(GUI.Button(new Rect(HDgnRtPs[4],HDgnRtPs[5],HDgnRtPs[6],HDgnRtPs[7]),"",NonSty))
			{
				ern = 17;
			}
		}
		
		//指令２：シーンへ送る文字
		if(CtrlSW == 2 && ErrorSW == 0)
		{
			// Every 40 GUI passes the message is rewritten with 0 to 3 dots, and the dot count
			// advances, wrapping from 3 back to 0.
			EntTenCnt++;
			if(EntTenCnt == 40)
			{
				string wE = "    　";
				
				if(EntMsgCnt == 1)
				{
					wE = " .  　";
				}
				
				if(EntMsgCnt == 2)
				{
					wE = " .. 　";
				}

				if(EntMsgCnt == 3)
				{
					wE = " ...　";
				}
				
				if(DgnSW == 0)
				{
					GameObject.Find("EntMsg").GetComponent<GUIText>().text = "　Entering The Tower of Foreseen"+ wE;
				}

				if(DgnSW == 1)
				{
					GameObject.Find("EntMsg").GetComponent<GUIText>().text = "　Entering The Ruins of Lill･Masur"+ wE;
				}
				EntTenCnt = 0;
				
				EntMsgCnt++;
			}
			
			if(EntMsgCnt > 3)
			{
				EntMsgCnt = 0;
			}
			
			// Any click, or any of the codes 1-6, skips the entering screen through command 21.
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",NonSty))
			{
				ern = 21;
			}

			if(ern >= 1 && ern <= 6)
			{
				ern = 21;
			}
		}

		if(CtrlSW == 3 && ErrorSW == 0)
		{
			// frm 1 marks the list screen: it skips the status and background buttons and enables
			// the scroll handling further down.
			frm = 1;
			
			// The row buttons and the wheel work with a mouse, or on touch only while the list
			// fits in six rows; longer touch lists use the drag-and-tap code further down instead.
			if(mouseSW == true || (mouseSW == false && HnListLen <= 6))
			{
				// A wheel sum of +0.2 or more acts as up, and -0.2 or less acts as down; the sum
				// resets after each step.
				if(InpWhlUpDw >= 0.2f)
				{
					ern = 1;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}

				if(InpWhlUpDw <= -0.2f)
				{
					ern = 2;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}

				if(GUI.Button(new Rect(BLst01[4],BLst01[5],BLst01[6],BLst01[7]),"",NonSty))
				{
					ern = 31;
				}
	
				if(GUI.Button(new Rect(BLst02[4],BLst02[5],BLst02[6],BLst02[7]),"",NonSty))
				{
					ern = 32;
				}
	
				if(GUI.Button(new Rect(BLst03[4],BLst03[5],BLst03[6],BLst03[7]),"",NonSty))
				{
					ern = 33;
				}
	
				if(GUI.Button(new Rect(BLst04[4],BLst04[5],BLst04[6],BLst04[7]),"",NonSty))
				{
					ern = 34;
				}
	
				if(GUI.Button(new Rect(BLst05[4],BLst05[5],BLst05[6],BLst05[7]),"",NonSty))
				{
					ern = 35;
				}
	
				if(GUI.Button(new Rect(BLst06[4],BLst06[5],BLst06[6],BLst06[7]),"",NonSty))
				{
					ern = 36;
				}
			}
			// The return button stays active on both mouse and touch, whatever the list length.
			if(GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]),"",NonSty))
			{
				ern = 37;
			}
		}
		
		if(CtrlSW == 4 && ErrorSW == 0)
		{
			fIp1 = true;
			
			if(GUI.Button(new Rect(HDgn01Ps[4],HDgn01Ps[5],HDgn01Ps[6],HDgn01Ps[7]),"",NonSty))
			{
				ern = 41;
			}
		
			if(GUI.Button(new Rect(HDgn02Ps[4],HDgn02Ps[5],HDgn02Ps[6],HDgn02Ps[7]),"",NonSty))
			{
				ern = 42;
			}
		
			if(GUI.Button(new Rect(HDgnRtPs[4],HDgnRtPs[5],HDgnRtPs[6],HDgnRtPs[7]),"",NonSty))
			{
				ern = 43;
			}
		}

		if(CtrlSW == -999)
		{
			// Once a dialog choice is made, each pass only counts KDB.QuitEntCnt toward
			// KDB.KeyResponse, and Update acts on the choice.
			if(KDB.QuitEntSW >= 1)
			{
				KDB.QuitEntCnt ++;
				return;
			}

			// Clicking the quit area or the cancel area of the dialog picks 1 or 2 directly.
			if(GUI.Button(new Rect(KDB.EndYs[4],KDB.EndYs[5],KDB.EndYs[6],KDB.EndYs[7]),"",NonSty))
			{
				KDB.QuitEntSW = 1;
			}

			if(GUI.Button(new Rect(KDB.EndNo[4],KDB.EndNo[5],KDB.EndNo[6],KDB.EndNo[7]),"",NonSty))
			{
				KDB.QuitEntSW = 2;
			}
			
			if(ern != 0)
			{
				// The dialog cursor sits at x -120 (quit) or 120 (cancel). Left or right negates x
				// to switch sides, confirm picks the side under the cursor, and cancel always
				// picks 2. Example: with the cursor at -120, pressing right makes pt1 120 and
				// moves the cursor to cancel.
				float pt1 = GameObject.Find("QuitCursor").transform.position.x;
				
				if(ern == 3 || ern == 4)
				{
					pt1 = pt1 * -1;
				}
				
				if(ern == 3 || ern == 4)
				{
					GameObject.Find("SEPlayer").SendMessage("SE03Play");
				}
				
				if(ern == 5 && pt1 == -120)
				{
					KDB.QuitEntSW = 1;
				}
			
				if(ern == 5 && pt1 == 120)
				{
					KDB.QuitEntSW = 2;
				}
				
				if(ern == 6 && pt1 == -120)
				{
					KDB.QuitEntSW = 2;
				}
			
				if(ern == 6 && pt1 == 120)
				{
					KDB.QuitEntSW = 2;
				}
			
				GameObject.Find("QuitCursor").transform.position = new Vector3(pt1, -25, -120);
			}
			
			// After any choice, the cursor is moved to the chosen side and a sound plays: SE02
			// when the cancel code caused it, SE01 otherwise.
			if(KDB.QuitEntSW == 1)
			{
				GameObject.Find("QuitCursor").transform.position = new Vector3(-120, -25, -120);
			}
		
			if(KDB.QuitEntSW == 2)
			{
				GameObject.Find("QuitCursor").transform.position = new Vector3( 120, -25, -120);
			}

			if(KDB.QuitEntSW >= 1 && ern != 6)
			{
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
			}
		
			if(KDB.QuitEntSW >= 1 && ern == 6)
			{
				GameObject.Find("SEPlayer").SendMessage("SE02Play");
			}
			
			// Returning here keeps every other command from running while the dialog is open.
			return;
		}

		// When fIp1 is set, the status panel is redrawn on every pass, and the background-view
		// click is dropped in wire-frame mode.
		if(frm == 0)
		{
			if(ErrorSW == 0 && fIp1 == true)
			{
				if(GUI.Button(new Rect(EzySta[4],EzySta[5],EzySta[6],EzySta[7]),"",NonSty))
				{
					ern = 10;
				}
				
				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
			}
			
			if(ErrorSW == 0 && fIp1 == true && GUI.Button(new Rect(HikPos[4],HikPos[5],HikPos[6],HikPos[7]),"",NonSty))
			{
				ern = 991;
			}
			
			if(KDB.WireFrameSW == 1 && ern == 991)
			{
				ern = 0;
			}
		}
		
		// HaikText is shown only on screens that allow the background view, and it stays blank in
		// wire-frame mode.
		if(fIp1 == true)
		{
			GameObject.Find("HaikText").GetComponent<GUIText>().text = "背景表示／可";
		}

		if(fIp1 != true)
		{
			GameObject.Find("HaikText").GetComponent<GUIText>().text = "";
		}
		
		if(KDB.WireFrameSW == 1)
		{
			GameObject.Find("HaikText").GetComponent<GUIText>().text = "";
		}
		
		// Wheel motion outside the list is discarded, so it does not carry into the list when it
		// opens.
		if(frm == 0 && InpWhlUpDw != 0)
		{
			InpWhl = 0;
			InpWhlUpDw = 0;
		}

		// Drag scrolling runs only when the list has more than six entries. hp9, an eighth of the
		// screen height, is the drag distance for one row. Screen y is flipped to top-down so that
		// it compares with the GUI rects.
		if(frm == 1 && HnListLen > 6)
		{
			short hp0 = HnListPos;
			short hp9 = (short)(Screen.height / 8);
			float pkp = 0.0f;
			
			if(mouseSW == false && Input.touchCount > 0)
			{
				Vector2 txx = Input.GetTouch(0).position;
				txx.y = Screen.height - txx.y;
				
				// A touch counts only inside CllSLD. Began anchors both points and clears yMoveSw,
				// Moved tracks the finger, and Ended resets both points to 0 and keeps the release
				// y in pkp for row selection.
				if( CllSLD[4] <= txx.x && 
					CllSLD[4]+CllSLD[6] >= txx.x &&
					CllSLD[5] <= txx.y && 
					CllSLD[5]+CllSLD[7] >= txx.y)
				{
			 		if(Input.touchCount >0)
			 		{
			 			if(Input.GetTouch(0).phase == TouchPhase.Began)
				 		{
							ySyuten = txx.y;
							ySiten  = txx.y;
							yMoveSw = 0;
						}
			 		}
			 		
			 		if(Input.touchCount >0)
			 		{
			 			if(Input.GetTouch(0).phase == TouchPhase.Moved)
				 		{
							ySyuten = txx.y;
						}
			 		}

				 	if(Input.touchCount >0)
				 	{
				  		if(Input.GetTouch(0).phase == TouchPhase.Ended)
				   		{
							ySyuten = 0;
							ySiten  = 0;
							
							pkp = txx.y;
						}
			 		}
				}
			}
			
			// With a mouse, a press anchors ySiten and a held button tracks ySyuten; the points
			// are not reset on release.
			if(mouseSW == true)
			{
				Vector2 tBb = Input.mousePosition;
				tBb.y = Screen.height - tBb.y;
				
				if(Input.GetMouseButtonDown(0) == true)
				{
					ySiten  = tBb.y;
				}
				
				if(Input.GetMouseButton(0) == true)
				{
					ySyuten = tBb.y;
				}
			}
			
			// A drag longer than hp9 scrolls one row and moves the anchor by hp9, so a long drag
			// scrolls one row per pass. Example: a screen height of 800 gives hp9 100; dragging up
			// 250 pixels advances HnListPos, leaving 150, then advances it again, leaving 50.
			if(ySiten > ySyuten)
			{
				yMoveByo = ySiten - ySyuten;
			
				if(yMoveByo > hp9)
				{
					HnListPos ++;
					ySiten = ySiten - hp9;

					yMoveSw = 1;
				}
			}
			
			if(ySiten < ySyuten)
			{
				yMoveByo = ySyuten - ySiten;
			
				if(yMoveByo > hp9)
				{
					HnListPos --;
					ySiten = ySiten + hp9;

					yMoveSw = 1;
				}
			}
			
			
			// The scroll position is clamped to 0..HnListLen-6, and the list is redrawn only when
			// it changed. Example: 9 entries allow positions 0 to 3.
			if(HnListPos != hp0)
			{
				if(HnListPos < 0)
				{
					HnListPos = 0;
				}
				if(HnListPos > HnListLen - 6)
				{
					HnListPos = (short)(HnListLen - 6);
				}

				string inm = "3,"+HnListPos+","+HnListSnd;
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",inm);
			}

			// A touch release with no drag step selects the row whose y range holds pkp, giving
			// commands 31-36; on passes without a release, pkp stays 0.
			if(mouseSW == false && ern == 0 && yMoveSw == 0)
			{
				short n4 = 0;

				if(BLst01[5] <= pkp && BLst01[5]+BLst01[7] >= pkp)
				{
					n4 = 1;
				}
				
				if(BLst02[5] <= pkp && BLst02[5]+BLst02[7] >= pkp)
				{
					n4 = 2;
				}
				
				if(BLst03[5] <= pkp && BLst03[5]+BLst03[7] >= pkp)
				{
					n4 = 3;
				}

				if(BLst04[5] <= pkp && BLst04[5]+BLst04[7] >= pkp)
				{
					n4 = 4;
				}

				if(BLst05[5] <= pkp && BLst05[5]+BLst05[7] >= pkp)
				{
					n4 = 5;
				}
				
				if(BLst06[5] <= pkp && BLst06[5]+BLst06[7] >= pkp)
				{
					n4 = 6;
				}

				if(n4 >= 1)
				{
					ern = (short)(n4 + 30);
				}
			}
		}

		// A short press on the Pkey area overrides every earlier code with 8.
		if(KeySetProc() == 8)
		{
			ern = 8;
		}
		
		if(ern == 0)
		{
			return;
		}
		
		// On the three-row screens, up moves 215 to 55 (wrapping), 135 to 215 and 55 to 135. Each
		// check reads cuA's position, which has not changed yet, so only one check can match and
		// the moves never chain.
		if(ern == 1)
		{
			if(CtrlSW == 0)
			{
				if(cuA.transform.position.y == 215)
				{
					cuN.y = 55;
				}
			}

			if(CtrlSW == 0)
			{
				if(cuA.transform.position.y == 135)
				{
					cuN.y = 215;
				}
			}

			if(CtrlSW == 0)
			{
				if(cuA.transform.position.y == 55)
				{
					cuN.y = 135;
				}
			}

			if(CtrlSW == 1)
			{
				if(cuA.transform.position.y == 215)
				{
					cuN.y = 55;
				}
			}

			if(CtrlSW == 1)
			{
				if(cuA.transform.position.y == 135)
				{
					cuN.y = 215;
				}
			}

			if(CtrlSW == 1)
			{
				if(cuA.transform.position.y == 55)
				{
					cuN.y = 135;
				}
			}
			
			if(CtrlSW == 4)
			{
				if(cuA.transform.position.y == 215)
				{
					cuN.y = 55;
				}
			}

			if(CtrlSW == 4)
			{
				if(cuA.transform.position.y == 135)
				{
					cuN.y = 215;
				}
			}

			if(CtrlSW == 4)
			{
				if(cuA.transform.position.y == 55)
				{
					cuN.y = 135;
				}
			}

			// List rows sit at y 232 down to -168 in steps of 80, and -267 is the return item. Up
			// from the top row wraps to return when the list is not scrolled, and otherwise
			// scrolls up. Up from return jumps to the last row with the list scrolled to its end,
			// clamped at 0. The later checks then climb past empty rows: with three entries, up
			// from return passes -168, -88 and -8 and stops at 72.
			if(CtrlSW ==3)
			{
				if(cuN.y == 232)
				{
					if(HnListPos == 0)
					{
						cuN.y = -267;
					}
					else
					{
						HnListPos --;
						string inm = "3,"+HnListPos+","+HnListSnd;
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",inm);
					}
				}
				else if(cuN.y == -267)
				{
					cuN.y = -168;
					HnListPos = (short)(HnListLen - 6);
					if(HnListPos < 0){HnListPos = 0;}
					string inm = "3,"+HnListPos+","+HnListSnd;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",inm);
				}
				else
				{
					cuN.y = cuN.y + 80;
				}
				
				if(cuN.y == -168 && GameObject.Find("I061a").GetComponent<GUIText>().text == "")
				{
					cuN.y = -88;
				}
				
				if(cuN.y == -88 && GameObject.Find("I051a").GetComponent<GUIText>().text == "")
				{
					cuN.y = -8;
				}
				
				if(cuN.y == -8 && GameObject.Find("I041a").GetComponent<GUIText>().text == "")
				{
					cuN.y = 72;
				}

				if(cuN.y == 72 && GameObject.Find("I031a").GetComponent<GUIText>().text == "")
				{
					cuN.y = 152;
				}

				if(cuN.y == 152 && GameObject.Find("I021a").GetComponent<GUIText>().text == "")
				{
					cuN.y = 232;
				}

			}
			
			cuA.transform.position = cuN;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			
			return;
		}

		if(ern == 2)
		{
			if(CtrlSW == 0)
			{
				if(cuA.transform.position.y == 215)
				{
					cuN.y = 135;
				}
			}

			if(CtrlSW == 0)
			{
				if(cuA.transform.position.y == 135)
				{
					cuN.y = 55;
				}
			}

			if(CtrlSW == 0)
			{
				if(cuA.transform.position.y == 55)
				{
					cuN.y = 215;
				}
			}

			if(CtrlSW == 1)
			{
				if(cuA.transform.position.y == 215)
				{
					cuN.y = 135;
				}
			}

			if(CtrlSW == 1)
			{
				if(cuA.transform.position.y == 135)
				{
					cuN.y = 55;
				}
			}

			if(CtrlSW == 1)
			{
				if(cuA.transform.position.y == 55)
				{
					cuN.y = 215;
				}
			}
			
			if(CtrlSW == 4)
			{
				if(cuA.transform.position.y == 215)
				{
					cuN.y = 135;
				}
			}

			if(CtrlSW == 4)
			{
				if(cuA.transform.position.y == 135)
				{
					cuN.y = 55;
				}
			}

			if(CtrlSW == 4)
			{
				if(cuA.transform.position.y == 55)
				{
					cuN.y = 215;
				}
			}


			// Down mirrors up. From the last row it scrolls while HnListPos is at most HnListLen -
			// 7, and otherwise moves to return. From return it wraps to the top row at scroll 0.
			// Elsewhere it steps down 80 and skips empty rows toward return. Example: with three
			// entries, down from 72 lands on -267.
			if(CtrlSW == 3)
			{
				if(cuN.y == -168)
				{
					if(HnListPos > HnListLen-7)
					{
						cuN.y = -267;
					}
					else
					{
						HnListPos ++;
						cuN.y = -168;
						string inm = "3,"+HnListPos+","+HnListSnd;
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",inm);
					}
				}
				else if(cuN.y == -267)
				{
					HnListPos = 0;
					cuN.y = 232;
					string inm = "3,"+HnListPos+","+HnListSnd;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",inm);
				}
				else
				{
					cuN.y = cuN.y - 80;
				}
				
				if(cuN.y == 152 && GameObject.Find("I021a").GetComponent<GUIText>().text == "")
				{
					cuN.y = 72;
				}

				if(cuN.y == 72 && GameObject.Find("I031a").GetComponent<GUIText>().text == "")
				{
					cuN.y = -8;
				}
				
				if(cuN.y == -8 && GameObject.Find("I041a").GetComponent<GUIText>().text == "")
				{
					cuN.y = -88;
				}

				if(cuN.y == -88 && GameObject.Find("I051a").GetComponent<GUIText>().text == "")
				{
					cuN.y = -168;
				}
				
				if(cuN.y == -168 && GameObject.Find("I061a").GetComponent<GUIText>().text == "")
				{
					cuN.y = -267;
				}
				
				
			}

			cuA.transform.position = cuN;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			
			return;
		}

		// Only the main menu has two columns, and left and right both swap x between -90 and 90
		// there; on other screens they only rewrite the same position and play the sound.
		if(ern == 3)
		{
			if(CtrlSW == 0)
			{
				if(cuA.transform.position.x == -90)
				{
					cuN.x = 90;
				}
			}

			if(CtrlSW == 0)
			{
				if(cuA.transform.position.x == 90)
				{
					cuN.x = -90;
				}
			}
			
			cuA.transform.position = cuN;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			
			return;
		}

		if(ern == 4)
		{
			if(CtrlSW == 0)
			{
				if(cuA.transform.position.x == -90)
				{
					cuN.x = 90;
				}
			}

			if(CtrlSW == 0)
			{
				if(cuA.transform.position.x == 90)
				{
					cuN.x = -90;
				}
			}
			
			cuA.transform.position = cuN;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			
			return;
		}

		// Confirm turns the cursor position into the code a click on that item would give, then
		// falls through to the handlers below. A position with no match leaves ern at 5, which no
		// later handler takes.
		if(ern == 5)
		{
			if(CtrlSW == 0 && cuN.x == -90 && cuN.y == 215)
			{
				ern = 11;
			}

			if(CtrlSW == 0 && cuN.x == -90 && cuN.y == 135)
			{
				ern = 12;
			}

			if(CtrlSW == 0 && cuN.x == -90 && cuN.y == 55)
			{
				ern = 13;
			}
			
			if(CtrlSW == 0 && cuN.x == 90 && cuN.y == 215)
			{
				ern = 18;
			}

			if(CtrlSW == 0 && cuN.x == 90 && cuN.y == 135)
			{
				ern = 19;
			}

			if(CtrlSW == 0 && cuN.x == 90 && cuN.y == 55)
			{
				ern = 14;
			}
			
			if(CtrlSW == 1 && cuN.y == 215)
			{
				ern = 15;
			}
			
			if(CtrlSW == 1 && cuN.y == 135)
			{
				ern = 16;
			}
			
			if(CtrlSW == 1 && cuN.y == 55)
			{
				ern = 17;
			}
			
			if(CtrlSW == 3 && cuN.y == 232)
				{
					ern = 31;
				}
			
			if(CtrlSW == 3 && cuN.y == 152)
			{
				ern = 32;
			}
			
			if(CtrlSW == 3 && cuN.y == 72)
			{
				ern = 33;
			}
			
			if(CtrlSW == 3 && cuN.y == -8)
			{
				ern = 34;
			}
			
			if(CtrlSW == 3 && cuN.y == -88)
			{
				ern = 35;
			}
			
			if(CtrlSW == 3 && cuN.y == -168)
			{
				ern = 36;
			}
			
			if(CtrlSW == 3 && cuN.y == -267)
			{
				ern = 37;
			}
			
			if(CtrlSW == 4 && cuN.y == 215)
			{
				ern = 41;
			}

			if(CtrlSW == 4 && cuN.y == 135)
			{
				ern = 42;
			}

			if(CtrlSW == 4 && cuN.y == 55)
			{
				ern = 43;
			}
		}
		
		// On the main menu, cancel moves the cursor to the camp item and starts command 14
		// directly, with the same HaikeiDisplay(1) call a click would make.
		if(ern == 6)
		{
			if(CtrlSW == 0)
			{
				cuA.transform.position = new Vector3(90,55,-100);
				EnterSW = 14;
				
				HaikeiDisplay(1);
			}
			
			if(CtrlSW == 1)
			{
				cuA.transform.position = new Vector3(0,55,-100);
				EnterSW = 17;
			}

			if(CtrlSW == 3)
			{
				cuA.transform.position = new Vector3(-5,-267,-110);
				EnterSW = 37;
			}

			if(CtrlSW == 4)
			{
				cuA.transform.position = new Vector3(0,55,-100);
				EnterSW = 43;
			}

			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			
			return;
		}
		
		//　終了
		if(ern == 7)
		{
			// F12 or the Rkey button starts the return to Title01 after the usual delay.
			GameObject.Find("SEPlayer").SendMessage("SE04Play");
			EnterSW = 7;
			return;
		}
		
		//設置ボタンの提示処理
		if(ern == 9)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 9;
			return;
		}

			//冒険簡易閲覧
		if(ern == 10)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 10;
			return;
		}
		
		//ボタンリロード
		if(ern == 8)
		{
			// Command 8 reloads the control layout and recomputes the drag area from it; it does
			// not return, but no later handler takes 8.
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			CPositionSet.CtrlPositionChange();
	
			ButtonSLDPosSet();
		}
		
		#region 指令分け　ern == 11 冒険に出る
		//冒険に出る
		if(ern == 11)
		{
			cuA.transform.position = new Vector3(-90,215,-100);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			
			// The first item opens the dungeon choice when SW[5] is 1 and goes straight to the
			// first dungeon when it is 0; any other value starts nothing.
			if(CDB.CDB50ETC.SW[5] == 1)
			{
				EnterSW = 11;
			}
			if(CDB.CDB50ETC.SW[5] == 0)
			{
				EnterSW = 15;
			}
		}
		#endregion
		
		
		#region 指令分け　ern == 12~19 ダンジョン選択
		//ダンジョン選択
		if(ern >= 12 && ern <= 19)
		{
			// The cursor is placed on the clicked item first, so cursor and action agree. Commands
			// 14, 18 and 19 load another scene and call HaikeiDisplay(1) beforehand.
			if(ern == 12)
			{
				cuA.transform.position = new Vector3(-90,135,-100);
			}
			
			if(ern == 13)
			{
				cuA.transform.position = new Vector3(-90, 55,-100);
			}

			if(ern == 14)
			{
				cuA.transform.position = new Vector3( 90, 55,-100);
			}

			if(ern == 15)
			{
				cuA.transform.position = new Vector3(  0,215,-100);
			}

			if(ern == 16)
			{
				cuA.transform.position = new Vector3(  0,135,-100);
			}

			if(ern == 17)
			{
				cuA.transform.position = new Vector3(  0, 55,-100);
			}

			if(ern == 18)
			{
				cuA.transform.position = new Vector3( 90,215,-100);
			}

			if(ern == 19)
			{
				cuA.transform.position = new Vector3( 90,135,-100);
			}
			
			if(ern == 14)
			{
				HaikeiDisplay(1);
			}
			
			if(ern == 18 || ern == 19)
			{
				HaikeiDisplay(1);
			}
			

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = ern;
		}
		#endregion
		
		#region 指令分け　ern == 21 ESCでスキップ
		//ESC
		if(ern == 21)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 302;
		}
		#endregion
		
		#region 指令分け　ern == 31~36
		//冒険一覧表
		if(ern >= 31 && ern <= 36)
		{
			// Row commands past the end of the list, or on an empty entry, are ignored. Example:
			// with three entries and HnListPos 0, rows 4-6 (qpn 3-5) do nothing.
			short qpn = (short)(ern - 31);
			
			if(HnListPos+qpn >= HnListLen)
			{
				return;
			}
			
			if(HnListStr[HnListPos+qpn] != "")
			{
				if(qpn ==0)
				{
					cuA.transform.position = new Vector3(-5,232,-110);
				}
				
				if(qpn ==1)
				{
					cuA.transform.position = new Vector3(-5,152,-110);
				}
				
				if(qpn ==2)
				{
					cuA.transform.position = new Vector3(-5, 72,-110);
				}
				
				if(qpn ==3)
				{
					cuA.transform.position = new Vector3(-5, -8,-110);
				}
				
				if(qpn ==4)
				{
					cuA.transform.position = new Vector3(-5,-88,-110);
				}
				
				if(qpn ==5)
				{
					cuA.transform.position = new Vector3(-5,-168,-110);
				}

				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				EnterSW = ern;
			}
		}
		#endregion
		
		#region 指令分け　ern = 37 戻る
		//戻る
		if(ern == 37)
		{
			cuA.transform.position = new Vector3(-5,-267,-110);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = ern;
		}
		#endregion
		
		#region 指令分け　ern == 41～43
		//コン選択
		if(ern >= 41 && ern <= 43)
		{
			if(ern == 41)
			{
				cuA.transform.position = new Vector3(  0,215,-100);
			}
			
			if(ern == 42)
			{
				cuA.transform.position = new Vector3(  0,135,-100);
			}

			if(ern == 43)
			{
				cuA.transform.position = new Vector3(  0, 55,-100);
			}
			
			// Command 41 also starts the save display counter at 255, which Update then passes to
			// SaveTextDisp each frame.
			if(ern == 41)
			{
				KDB.SaveCnt = 255;
			}
			
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = ern;
		}
		#endregion

		#region 指令分け　ern == 991と999
		// Command 991 records the camera state and retags the frame objects before its fade; 999
		// closes whichever box is open.
		if(ern == 991 || ern == 999)
		{
			if(ern == 991)
			{
				HaikeiDisplay(1);
			}
			
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = ern;
		}
		#endregion
	}
	
	/// <summary>
	/// Lays out one screen. Option 1 restores the main menu (labels, party names, frames, title
	/// text) and hides the GEnd labels. Option 2 shows the system menu: it hides the main-menu
	/// labels and places GEnd1-3 on the three dungeon rows.
	/// </summary>
	void ObjSetting(short optSW)
	{
		if(optSW == 1)
		{
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiMoon"),GuiMoonPs);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTxt01"),GuiT01Pos);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTxt02"),GuiT02Pos);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTxt03"),GuiT03Pos);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTxt04"),GuiT04Pos);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTxt05"),GuiT05Pos);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTxt06"),GuiT06Pos);
			
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"),GNmLbl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"),GNm1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"),GNm2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"),GNm3Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"),GNm4Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"),GNm5Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"),GNm6Ps);

			// MtHzrTitle and GuiTitle go back to layers 0 and 8, undoing the layer 10 set by
			// ItiranHyouReady.
			GameObject.Find("MtHzrTitle").layer = 0;

			GameObject.Find("GuiTitle").layer = 8;

			GameObject.Find("GuiTitle").GetComponent<GUIText>().text = "街はずれ";
			GameObject.Find("MtHzrHaikei").transform.position = new Vector3(  0,100,  -5);
			GameObject.Find("MtHzrSelWK").transform.position  = new Vector3(  0,135, -15);
			GameObject.Find("MtHzrWk").transform.position = new Vector3(  0,110,  -10);
			GameObject.Find("MtHzrWkHG").transform.position = new Vector3(  0,110,  -11);
			GameObject.Find("MtHzrMoon").transform.position = new Vector3(249,264,  -15);
			GameObject.Find("PNmWk").transform.position = new Vector3(  0,-205, -10);
			GameObject.Find("GEnd1").guiText.pixelOffset  = new Vector2(-99,-99);
			GameObject.Find("GEnd2").guiText.pixelOffset  = new Vector2(-99,-99);
			GameObject.Find("GEnd3").guiText.pixelOffset  = new Vector2(-99,-99);
		}


		if(optSW == 2)
		{
			GameObject.Find("Cursor350").transform.position = new Vector3(  0,215,-100);
			GameObject.Find("Cursor170").transform.position = new Vector3(-90,215,10);
			
			GameObject.Find("GuiTxt01").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt02").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt03").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt04").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt05").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("GuiTxt06").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			
			CPositionSet.GUIButtonPositionSetting(HDgn01Ps,0);
			CPositionSet.GUIButtonPositionSetting(HDgn02Ps,0);
			CPositionSet.GUIButtonPositionSetting(HDgnRtPs,0);

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEnd1"),GUIText05Pos);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEnd2"),GUIText06Pos);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEnd3"),GUIText07Pos);
			
			GameObject.Find("GEnd1").guiText.text = "手動セーブ";
			GameObject.Find("GEnd2").guiText.text = "ゲームの終了";
			GameObject.Find("GEnd3").guiText.text = "ひとつ戻る";
		}
	}
	
	/// <summary>
	/// Prepares the entering screen. It puts the selected party at the first dungeon's start (floor
	/// 1 at 19,1) or the second's (floor 7 at 1,1), shows a random tip and saves, then hides the
	/// menu and shows the entering frame and arrow. The save comes after the floor change, so the
	/// saved data holds the new position.
	/// </summary>
	void tipsDisp()
	{
		short trr2 = CDB.CDB50ETC.SW[3];
		// y4 is the index of the party whose ID is in SW[3]; the only path here passes through
		// EnterSW 15 or 16, which checked that SW[3] is above 0.
		short y4 = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,trr2);
		
		if(DgnSW == 0)
		{
			GameObject.Find("EntMsg").guiText.text  = "　Entering The Tower of Foreseen ...　";
			
			CDB.CDB05Syozoku.FloorID[y4] = 1;
			CDB.CDB05Syozoku.FloorX[y4]  = 19;
			CDB.CDB05Syozoku.FloorY[y4]  = 1;
			CDB.CDB05Syozoku.FloorMk[y4] = 0;
		}

		if(DgnSW == 1)
		{
			GameObject.Find("EntMsg").guiText.text  = "　Entering The Ruins of Lill･Masur ...　";
			
			CDB.CDB05Syozoku.FloorID[y4] = 7;
			CDB.CDB05Syozoku.FloorX[y4]  = 1;
			CDB.CDB05Syozoku.FloorY[y4]  = 1;
			CDB.CDB05Syozoku.FloorMk[y4] = 0;
		}

		TipsMessageDisp();
		
		//オートセーブ
		if(KDB.SaveAuto == 0)
		{
			// KDB.SaveAuto 0 saves automatically, and 1 uses ManualSaveSort with "5"; any other
			// value saves nothing here.
			CPositionSet.AutoSaveProc();
		}
		
		//マニュアルセーブ
		if(KDB.SaveAuto == 1)
		{
			CPositionSet.ManualSaveSort("5");
		}
		
		GameObject.Find("MtHzrSelWK").transform.position  = new Vector3(  0,135,  10);
		GameObject.Find("Cursor170").transform.position = new Vector3(-90,215,  10);
		GameObject.Find("Cursor350").transform.position = new Vector3(  0,215,  10);
		GameObject.Find("MtHzrWkHG").transform.position = new Vector3(  0,110, 100);
		GameObject.Find("MtHzrEnt").transform.position = new Vector3(  0,165,-20);
		GameObject.Find("MtHzrEntTips").transform.position = new Vector3(  0, 70,-15);
		GameObject.Find("Arrow").transform.position = new Vector3(  0,-32,-30);
		
		GameObject.Find("GuiTxt01").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt02").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt03").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt04").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt05").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt06").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);


		GameObject.Find("GuiDgn01").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiDgn02").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiDgnRt").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);

		CPositionSet.GUItextPositionSetTantai(GameObject.Find("EntMsg"),EntMsgPos);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("EntTips"),EntTipsPos);
	}
	
	/// <summary>
	/// Switches to the party list. Key images and title objects go to depth and layer 10, and the
	/// main-menu labels are hidden. Script_Itiran builds the list from the current HnListPos, which
	/// is not reset here. The main frames move to z 100, Cursor580 appears on the top row, and both
	/// sub cameras are enabled.
	/// </summary>
	void ItiranHyouReady()
	{
		CPositionSet.KeyImageDepth(10);
		
		GameObject.Find("MtHzrTitle").layer = 10;
		GameObject.Find("Cursor580"  ).layer = 10;
		GameObject.Find("GuiTitle"   ).layer = 10;
		GameObject.Find("GuiMoon").guiText.pixelOffset = new Vector2(-99,-99);
		
		GameObject.Find("GuiTxt01").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt02").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt03").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt04").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt05").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("GuiTxt06").guiText.pixelOffset = new Vector2(-99,-99);

		GameObject.Find("PNmLbl").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("PNmLn1").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("PNmLn2").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("PNmLn3").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("PNmLn4").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("PNmLn5").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("PNmLn6").guiText.pixelOffset = new Vector2(-99,-99);

		GameObject.Find("GuiTitle").GetComponent<GUIText>().text = "冒険の再開";
		GameObject.Find("IReta").guiText.text = "ひとつ戻る";
		
		GameObject.Find("IRe1a").guiText.text = "";
		GameObject.Find("IRe2a").guiText.text = "";
		GameObject.Find("IRe3a").guiText.text = "";
		
		// Message format used with ItiranCreate throughout: the constant 3, the first visible
		// index, then the whole comma list, all joined by commas.
		string inm = "3,"+HnListPos+","+HnListSnd;
		
		GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)1);
		GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",inm);
		

		
		GameObject.Find("MtHzrSelWK").transform.position = new Vector3(  0,135,100);

		GameObject.Find("MtHzrHaikei").transform.position = new Vector3(  0,100,100);
		GameObject.Find("MtHzrMoon").transform.position = new Vector3(249,264,100);
		GameObject.Find("MtHzrWk").transform.position = new Vector3(  0,110,100);
		GameObject.Find("MtHzrWkHG").transform.position = new Vector3(  0,110,100);
		GameObject.Find("PNmWk").transform.position    = new Vector3(  0,-205,100);

		GameObject.Find("Cursor170").transform.position = new Vector3(-90,215,100);
		GameObject.Find("Cursor580").transform.position = new Vector3( -5,232,-110);
		
		GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
		GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;
	}
	
	
	/// <summary>
	/// Reads 28 numbers from the first work-area string, four per button for the six list rows and
	/// the return button. It lays out each button, then empties the first four work-area strings.
	/// Fewer than 28 values, or a non-numeric entry, makes the parse throw.
	/// </summary>
	void ButtonSetItiran()
	{
		string[] arz = UDB.wkArea.wkAreaStr[0].Split(',');
		
		BLst01[0] = float.Parse(arz[0]);
		BLst01[1] = float.Parse(arz[1]);
		BLst01[2] = float.Parse(arz[2]);
		BLst01[3] = float.Parse(arz[3]);

		BLst02[0] = float.Parse(arz[4]);
		BLst02[1] = float.Parse(arz[5]);
		BLst02[2] = float.Parse(arz[6]);
		BLst02[3] = float.Parse(arz[7]);

		BLst03[0] = float.Parse(arz[8]);
		BLst03[1] = float.Parse(arz[9]);
		BLst03[2] = float.Parse(arz[10]);
		BLst03[3] = float.Parse(arz[11]);

		BLst04[0] = float.Parse(arz[12]);
		BLst04[1] = float.Parse(arz[13]);
		BLst04[2] = float.Parse(arz[14]);
		BLst04[3] = float.Parse(arz[15]);

		BLst05[0] = float.Parse(arz[16]);
		BLst05[1] = float.Parse(arz[17]);
		BLst05[2] = float.Parse(arz[18]);
		BLst05[3] = float.Parse(arz[19]);
		
		BLst06[0] = float.Parse(arz[20]);
		BLst06[1] = float.Parse(arz[21]);
		BLst06[2] = float.Parse(arz[22]);
		BLst06[3] = float.Parse(arz[23]);

		BLstRt[0] = float.Parse(arz[24]);
		BLstRt[1] = float.Parse(arz[25]);
		BLstRt[2] = float.Parse(arz[26]);
		BLstRt[3] = float.Parse(arz[27]);
		
		CPositionSet.GUIButtonPositionSetting(BLst01,0);
		CPositionSet.GUIButtonPositionSetting(BLst02,0);
		CPositionSet.GUIButtonPositionSetting(BLst03,0);
		CPositionSet.GUIButtonPositionSetting(BLst04,0);
		CPositionSet.GUIButtonPositionSetting(BLst05,0);
		CPositionSet.GUIButtonPositionSetting(BLst06,0);
		CPositionSet.GUIButtonPositionSetting(BLstRt,0);

		UDB.wkArea.wkAreaStr[0] = "";
		UDB.wkArea.wkAreaStr[1] = "";
		UDB.wkArea.wkAreaStr[2] = "";
		UDB.wkArea.wkAreaStr[3] = "";
	}
	
	/// <summary>
	/// Three phases of the background view. Phase 1, before fading, records which sub cameras are
	/// on and tags the frame objects. Phase 2, after fading, moves them and the key images to layer
	/// 28. Phase 3, on close, restores tags, layers and opacity and re-enables the cameras recorded
	/// in phase 1. HikSw is 1 between phases 1 and 3, which also disables the safety key.
	/// </summary>
	void HaikeiDisplay(short DispSW)
	{
		if(DispSW == 1)
		{
			Camera1Sv = 0;
			Camera2Sv = 0;
			
			KDB.HikSw = 1;
			
			if(GameObject.Find("CameraSub").GetComponent<Camera>().enabled == true)
			{
				Camera1Sv = 1;
			}
			
			if(GameObject.Find("CameraSub1").GetComponent<Camera>().enabled == true)
			{
				Camera2Sv = 1;
			}

			GameObject.Find("GuiTitle").tag = "Ezy Status Line";
			GameObject.Find("MtHzrHaikei").tag = "Ezy Status Line";
			GameObject.Find("MtHzrTitle").tag = "Ezy Status Line";
			GameObject.Find("MtHzrWk").tag = "Ezy Status Line";
		}
		
		if(DispSW == 2)
		{
			CPositionSet.KeyImageDepth(28);
			
			GameObject.Find("GuiTitle").layer = 28;
			GameObject.Find("MtHzrHaikei").layer = 28;
			GameObject.Find("MtHzrTitle").layer = 28;
			GameObject.Find("MtHzrWk").layer = 28;
		}
		
		if(DispSW == 3)
		{
			CPositionSet.ObjFadeOut(1,255);
			CPositionSet.KeyImageDepth(0);
			
			GameObject.Find("GuiTitle").tag = "GUI Text Object";
			GameObject.Find("MtHzrHaikei").tag = "Back Image";
			GameObject.Find("MtHzrTitle").tag = "Frame";
			GameObject.Find("MtHzrMoon").tag = "Frame";
			GameObject.Find("MtHzrWk").tag = "Frame";
			
			GameObject.Find("GuiTitle").layer = 8;
			GameObject.Find("MtHzrHaikei").layer = 0;
			GameObject.Find("MtHzrTitle").layer = 0;
			GameObject.Find("MtHzrWk").layer = 0;

			KDB.HikSw = 0;
			
			if(Camera1Sv == 1)
			{
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			}
			
			if(Camera2Sv == 1)
			{
				GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;
			}
		}
	}
	
	/// <summary>
	/// Spans the drag area between the left and right control groups chosen by KDB.KDB01CtrlImg.SW,
	/// from the top of the screen down to the return button's top, so BLstRt must already be set.
	/// Example: Manu at x 0 with width 120 and Akey at x 700 give x 120 and width 580. The rect is
	/// copied straight into elements 4-7.
	/// </summary>
	void ButtonSLDPosSet()
	{
		if(KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4)
		{
			CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1] = 0;
			CllSLD[2] = KDB.KDB02CtrlBtn.Akey[4]-CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		
		if(KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
		{
			CllSLD[0] = KDB.KDB02CtrlBtn.Bkey[4]+KDB.KDB02CtrlBtn.Bkey[6];
			CllSLD[1] = 0;
			CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4]-CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		
		if(KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
		{
			CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1] = 0;
			CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4]-CllSLD[0];
			CllSLD[3] = BLstRt[5];
		}
		
		CllSLD[4] = CllSLD[0];
		CllSLD[5] = CllSLD[1];
		CllSLD[6] = CllSLD[2];
		CllSLD[7] = CllSLD[3];
	}
	
	/// <summary>
	/// Detects presses on the Pkey area. A release within one second returns 8. Holding past one
	/// second opens UDB.WebAccess.TweetURL once and clears the timer, so the later release returns
	/// 0. Example: a press at 10.0 sets TwTime to 11.0; a release at 10.4 returns 8, while still
	/// holding at 11.1 opens the URL.
	/// </summary>
	short KeySetProc()
	{
		short  retn = 0;
	
		if(mouseSW == false && Input.touchCount > 0)
		{
			Vector2 txe = Input.GetTouch(0).position;
			txe.y = Screen.height - txe.y;
			
			//キー設定あいさつ
			if( KDB.KDB02CtrlBtn.Pkey[4] <= txe.x && 
				KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= txe.x &&
				KDB.KDB02CtrlBtn.Pkey[5] <= txe.y && 
				KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= txe.y)
			{
		 		if(Input.touchCount >0)
		 		{
		 			if(Input.GetTouch(0).phase == TouchPhase.Began)
			 		{
						TwTime = Time.time + 1;
					}
		 		}
				
				if(TwTime > 0)
				{
					bool endSW = false;
					
					if(Input.touchCount >0)
					{
						if(Input.GetTouch(0).phase == TouchPhase.Ended)
				 		{
							if(TwTime >= Time.time)
							{
								CPositionSet.KeyImgDisp(8);
								
								TwTime = 0;
								retn = 8;
							}
							
							endSW = true;
				 		}
				 	}
				 	
				 	if(endSW == false && TwTime < Time.time)
				 	{
				 		Application.OpenURL(UDB.WebAccess.TweetURL);
				 		
				 		CPositionSet.KeyImgDisp(8);
				 		
				 		TwTime = 0;
				 	}
				}
		 	}
		}
		
		if(mouseSW)
		{
			Vector2 tbt = Input.mousePosition;
			tbt.y = Screen.height - tbt.y;

			//キー設定あいさつ
			if( KDB.KDB02CtrlBtn.Pkey[4] <= tbt.x && 
				KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= tbt.x &&
				KDB.KDB02CtrlBtn.Pkey[5] <= tbt.y && 
				KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= tbt.y)
			{
				if(Input.GetMouseButtonDown(0) == true)
				{
					TwTime = Time.time + 1;
				}
				
				if(TwTime > 0)
				{
					if(Input.GetMouseButtonUp(0) == true)
					{
						if(TwTime >= Time.time)
						{
							CPositionSet.KeyImgDisp(8);
							
							TwTime = 0;
							retn = 8;
						}
					}
					else
					{
						if(TwTime < Time.time)
						{
					 		Application.OpenURL(UDB.WebAccess.TweetURL);
					 		
					 		CPositionSet.KeyImgDisp(8);
					 		
					 		TwTime = 0;
						}
					}
				}
			}
			// Any mouse release, inside the area or not, clears the timer, so a press that drifts
			// out of the area cannot fire later.
			if(Input.GetMouseButtonUp(0)) { TwTime = 0; }
		}
		return(retn);
	}
		
		
	/// <summary>
	/// Shows one of thirteen three-line tips in EntTips, chosen by CRan.CreRan(0,12); tip 2
	/// includes the party name found through SW[3]. A draw outside 0-12 leaves the text empty.
	/// </summary>
	void TipsMessageDisp()
	{
		string pre="";
		
		short mpp = CRan.CreRan(0,12);
		short trr = CDB.CDB50ETC.SW[3];
		
		short y6 = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,trr);
		string mn2 = CDB.CDB05Syozoku.PTName[y6];
		
		#region ちっぽけな冒険者

		if(mpp == 0)
		{
			pre = pre + "剣士「敵を正しく認識できれば有効打を与えやすい、" + '\n';
			pre = pre + "　　　ダンジョン内を明るくするのも大事だ。　　　" + '\n';
			pre = pre + "　　　彼を知り己を知れば百戦殆うからずってね。」" ;
		}
	
		if(mpp == 1)
		{
			pre = pre + "商人「品切れの武器や防具なんだが、　　　　　　　" + '\n';
			pre = pre + "　　　たまに入荷されることがあるんだ。　　　　　" + '\n';
			pre = pre + "　　　珍品は自分で手に入れる方が確かだけどな。」" ;
		}
		
		if(mpp == 2)
		{
			pre = pre + "衛兵「"+mn2+"の皆様ですね？" + '\n';
			pre = pre + "　　　お気をつけて、帰ってこない冒険者の方々も" + '\n';
			pre = pre + "　　　数多くいらっしゃいますから……」　　　　";
		}

		if(mpp == 3)
		{
			pre = pre + "職人「鉄くずも精鉄すれば使える鉄になる、　　　　" + '\n';
			pre = pre + "　　　良い鉄なら武器を鍛える時に役に立つ、　　　" + '\n';
			pre = pre + "　　　武器を鍛えれば生き残る確率が増すだろう。」" ;
		}
	
		if(mpp == 4)
		{
			pre = pre + "詩人「信じあえる仲間と出会うのも大事なことです。" + '\n';
			pre = pre + "　　　わたしの奏でるサーガに貴方達が加わる事を　" + '\n';
			pre = pre + "　　　楽しみにしています。」　　　　　　　　　　";
		}
		#endregion
		
		#region ベテラン冒険者
		
		if(mpp == 5)
		{
			pre = pre + "賢人「ただ呪文書を丸暗記しただけでは、　　　　　" + '\n';
			pre = pre + "　　　その魔法の全ての力は得られないであろう。　" + '\n';
			pre = pre + "　　　修練を積むことが大切なのだ。」　　　　　　"  ;
		}
		
		if(mpp == 6)
		{
			pre = pre + "戦士「我々人間とは違う。　　　　　　　　　　　　" + '\n';
			pre = pre + "　　　ドワーフやリザードマンの力強さは人知を超え" + '\n';
			pre = pre + "　　　ている。羨ましい限りだ。」　　　　　　　　"  ;
		}
		
		if(mpp == 7)
		{
			pre = pre + "剣士「自分の身の丈にあった武器を選べ　　　　　　" + '\n';
			pre = pre + "　　　切れ味が良くても重く扱いが難しい得物は　　" + '\n';
			pre = pre + "　　　時としてお前を窮地に追い込むぞ。」　　　　"  ;
		}
		
		if(mpp == 8)
		{
			pre = pre + "狩人「まさか弓だけ装備してないよな？　　　　　　" + '\n';
			pre = pre + "　　　矢もしっかり準備しておけよ、　　　　　　　" + '\n';
			pre = pre + "　　　投石器ならもちろん石も必要だぞ。」　　　　" ;
		}
		
		if(mpp == 9)
		{
			pre = pre + "旅人「はるか東の彼方に我々とは違う文化を持った" + '\n';
			pre = pre + "　　　人々が暮らしている国があるそうだ。　　　　" + '\n';
			pre = pre + "　　　一度は行って見たいものだ。」　　　　　　　"  ;
		}

		if(mpp == 10)
		{
			pre = pre + "魔術師「我々の魔法が効かない怪物もいる。　　　　" + '\n';
			pre = pre + "　　　　眠りもせず恐怖もしない、　　　　　　　　" + '\n';
			pre = pre + "　　　　マナも万能ではないのだよ。」　　　　　　"  ;
		}
		#endregion
		
		#region 毒に犯された脳みそ
		
		if(mpp == 11)
		{
			pre = pre + "冒険者「お前さんの装備や財布を盗むために　　　　" + '\n';
			pre = pre + "　　　　襲い掛かってくる人間も居るんだ。　　　　" + '\n';
			pre = pre + "　　　　場合によっちゃぁ化物より怖いな……」　　"  ;
		}
		
		if(mpp == 12)
		{
			pre = pre + "エルフ「悪いけどドワーフとは気が合わないの、　　" + '\n';
			pre = pre + "　　　　理由？　ハッキリ言うと生理的に無理かな。" + '\n';
			pre = pre + "　　　　彼らもそう思っているわ、多分ね。」　　　";
		}
		#endregion

		GameObject.Find("EntTips").guiText.text = pre;
	}
}
