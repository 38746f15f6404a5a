/*
 * Runs the chest scene that follows a battle. Start splits EP among eligible party members, and
 * the player can then search, disarm, open or use magic on the chest before a chain of skill
 * steps. Depending on the result, the scene saves and loads either Dungeon or Town01. Update polls
 * keys and the pad, then runs timed actions. OnGUI turns taps, on-screen keys and cursor positions
 * into a code in EnterSW and counts EnterCnt up while that code is set; Update acts once EnterCnt
 * reaches KDB.KeyResponse. CtrlSW selects the current screen, and other scripts return results
 * through UDB.wkArea slots.
 */
using UnityEngine;

/// <summary>
/// Flow state lives in the instance fields below and in the static stores KDB, UDB and CDB, so the
/// order Start, then alternating Update and OnGUI calls, matters for every step.
/// </summary>
public class CTreasure : MonoBehaviour
{
	/// <summary>
	/// Style given to every invisible hit-area button drawn in OnGUI; each button is drawn with
	/// empty text, so its look comes only from this style.
	/// </summary>
	public GUIStyle NonSty ;

	/// <summary>
	/// Current screen. Values used here: 1-3 result messages, 4 chest command menu, 5/7/13/14
	/// member lists for search, disarm, open and magic, 6/9-12/16/51-56 tap-to-continue messages, 8
	/// trap grid, 15 spell list, 61 last step, -999 quit dialog. OnGUI uses it to pick the cursor
	/// object and the set of buttons.
	/// </summary>
	private short CtrlSW = 0 ;

	/// <summary>
	/// Pending action code. Once it is 1 or more, OnGUI only counts EnterCnt up and ignores input;
	/// Update runs the matching block when EnterCnt reaches KDB.KeyResponse and then sets both back
	/// to 0 or to the next code.
	/// </summary>
	private short EnterSW  = 0 ;
	/// <summary>
	/// Setting this straight to KDB.KeyResponse, as the skill chain does, makes the next code run
	/// without any wait.
	/// </summary>
	private short EnterCnt = 0 ;
	/// <summary>
	/// 1 while a spell request is out to Script_Assist (set for codes 101-103, cleared at 105);
	/// during that time OnGUI blinks ErrPoint instead of the normal cursor.
	/// </summary>
	private short ErrorSW  = 0 ;

	/// <summary>
	/// Key code from Update's keyboard and pad polling: 1 up, 2 down, 3 left, 4 right, 5 decide, 6
	/// back, 7 F12, 8 S, 9 A, 10 C. OnGUI copies it into keySw and zeroes it, so each press is used
	/// once.
	/// </summary>
	private short Inkey = 0 ;
	/// <summary>
	/// Direction of the light2 flicker in TreLight: 0 raises the intensity, 1 lowers it.
	/// </summary>
	private short cYrgSW = 0;

	/// <summary>
	/// Deadline one second after a press on the Pkey area in KeySetProc; 0 means no press is being
	/// timed.
	/// </summary>
	private float TwTime = 0;
	/// <summary>
	/// InpHor1 and InpVtc1 hold this frame's axis value; InpHor2 and InpVtc2 keep the last non-zero
	/// value, so a direction can fire when the stick returns to rest.
	/// </summary>
	private float InpHor1 = 0 ;
	private float InpHor2 = 0 ;
	private float InpVtc1 = 0 ;
	private float InpVtc2 = 0 ;
	/// <summary>
	/// Starts true and is cleared on Android and iPhone in Start; KeySetProc then reads touches
	/// instead of the mouse.
	/// </summary>
	private bool  mouseSW = true ;

	/// <summary>
	/// Up to three item IDs from the chest record. ObjSetting(0) turns 0 or less into 0, and only
	/// IDs of 1 or more are passed to TreItemGet.
	/// </summary>
	private short TreItID1 = -1 ;
	private short TreItID2 = -1 ;
	private short TreItID3 = -1 ;
	/// <summary>
	/// Trap ID in the chest, compared with the trap a member picks on the grid; 0 takes the no-trap
	/// branch in TreTrapKaijoHantei.
	/// </summary>
	private short TreTrapID = -1 ;
	/// <summary>
	/// Trap difficulty. It starts at -1 and stays there when TreMnsID is below 1; otherwise
	/// ObjSetting(0) builds it from the monster's stats and two rolls. Each failed disarm lowers it
	/// by CRan.CreRan(1,4).
	/// </summary>
	private short TreTrapNn = -1 ;
	/// <summary>
	/// Monster ID from the record, and its index in UDB.UDB20Monster.ID (-1 when Array.IndexOf
	/// finds nothing).
	/// </summary>
	private short TreMnsID = -1 ;
	private short TreMnsIx = -1 ;
	/// <summary>
	/// Chest gold and EP totals. The Kbt fields hold the per-member share that TreEPGPKasan
	/// computes for the on-screen messages.
	/// </summary>
	private int   TreGP = -1 ;
	private int   TreGPKbt = -1 ;
	private int   TreEP = -1 ;
	private int   TreEPKbt = -1 ;
	/// <summary>
	/// When 1, TreGensituSWClear runs before the Dungeon scene is loaded.
	/// </summary>
	private short TreGenSW = -1 ;
	/// <summary>
	/// 1 when the chest record has no items and no monster, otherwise 0; Start maps it to CtrlSW 1
	/// or 3.
	/// </summary>
	private short TreNotSW = -1 ;
	/// <summary>
	/// Party slot (0-5) of the member acting in the disarm, open or magic flow.
	/// </summary>
	private short PcTrapKij = -1 ;
	/// <summary>
	/// Per slot: 1 once that member has searched, so repeat searches only show the earlier result.
	/// TreTrapKijFormat also reads it.
	/// </summary>
	private short[] PcTrapTry = new short[6] ;
	/// <summary>
	/// Per slot: the trap ID that member's search reported, which can be a random wrong ID after a
	/// failed search; -1 until the member searches.
	/// </summary>
	private short[] PcTrapID  = {-1,-1,-1,-1,-1,-1} ;
	/// <summary>
	/// Per-slot score written by ObjSetting(4..7) and used by TreTrapKaijoHantei as the base of the
	/// disarm roll.
	/// </summary>
	private short[] PcTrapSati = new short[6] ;
	/// <summary>
	/// Spell picked in the spell list (128, 191 or 192). Nothing in this class resets it; while it
	/// is 192, every attempt on the matching trap in TreTrapKaijoHantei uses 9999.
	/// </summary>
	private short MgcID = -1 ;
	/// <summary>
	/// Two six-slot arrays sent to Script_Assist together with a spell, then read back from
	/// UDB.wkArea.wkAreaStr[2] at code 105.
	/// </summary>
	private short[] MgTrapTry = new short[6] ;
	private short[] MgTrapID  = {-1,-1,-1,-1,-1,-1} ;
	/// <summary>
	/// Count of members whose skill-26 roll succeeded in ObjSetting(0). It scales EP by 1.1 for one
	/// success up to 1.6 for six.
	/// </summary>
	private short wSkl26	= 0	;

	/// <summary>
	/// GUIText anchors passed to CPositionSet.GUItextPositionSetTantai; the y values are written as
	/// 640 minus an offset against a 640-unit height.
	/// </summary>
	private Vector2 BtMoon = new Vector2( 728,(640-54));
	private Vector2 TtlePs = new Vector2( 480,(640- 27)) ;
	private Vector2 WinPs  = new Vector2( 610,(640-250)) ;
	private Vector2 WinPs1 = new Vector2( 610,(640-230)) ;
	private Vector2 WinPs2 = new Vector2( 610,(640-290)) ;
	private Vector2 EPGPPs = new Vector2( 480,(640- 80)) ;
	private Vector2 Sk26Ps = new Vector2( 480,(640- 60)) ;

	/// <summary>
	/// Anchors for the five command labels Btn01-Btn05: a 2×2 grid plus one centred row, matching
	/// the Com01-Com05 hit areas.
	/// </summary>
	private Vector2 Com1Ps = new Vector2( 535,(640-204)) ;
	private Vector2 Com2Ps = new Vector2( 685,(640-204)) ;
	private Vector2 Com3Ps = new Vector2( 535,(640-284)) ;
	private Vector2 Com4Ps = new Vector2( 685,(640-284)) ;
	private Vector2 Com5Ps = new Vector2( 610,(640-364)) ;

	/// <summary>
	/// Anchors for the seven member-list rows PcSel01-PcSel07, spaced 80 apart.
	/// </summary>
	private Vector2 Men1Ps = new Vector2( 640,549 ) ;
	private Vector2 Men2Ps = new Vector2( 640,469 ) ;
	private Vector2 Men3Ps = new Vector2( 640,389 ) ;
	private Vector2 Men4Ps = new Vector2( 640,309 ) ;
	private Vector2 Men5Ps = new Vector2( 640,229 ) ;
	private Vector2 Men6Ps = new Vector2( 640,149 ) ;
	private Vector2 Men7Ps = new Vector2( 640, 62 ) ;
	
	/// <summary>
	/// Anchors for the 21 trap-grid labels: columns at x 290, 480 and 670, seven rows 80 apart.
	/// Tp00Ps is the bottom-right back entry.
	/// </summary>
	private Vector2 Tp01Ps = new Vector2( 290,(640- 92)) ;
	private Vector2 Tp02Ps = new Vector2( 290,(640-172)) ;
	private Vector2 Tp03Ps = new Vector2( 290,(640-252)) ;
	private Vector2 Tp04Ps = new Vector2( 290,(640-332)) ;
	private Vector2 Tp05Ps = new Vector2( 290,(640-412)) ;
	private Vector2 Tp06Ps = new Vector2( 290,(640-492)) ;
	private Vector2 Tp07Ps = new Vector2( 290,(640-572)) ;
	
	private Vector2 Tp08Ps = new Vector2( 480,(640- 92)) ;
	private Vector2 Tp09Ps = new Vector2( 480,(640-172)) ;
	private Vector2 Tp10Ps = new Vector2( 480,(640-252)) ;
	private Vector2 Tp11Ps = new Vector2( 480,(640-332)) ;
	private Vector2 Tp12Ps = new Vector2( 480,(640-412)) ;
	private Vector2 Tp13Ps = new Vector2( 480,(640-492)) ;
	private Vector2 Tp14Ps = new Vector2( 480,(640-572)) ;
	
	private Vector2 Tp15Ps = new Vector2( 670,(640- 92)) ;
	private Vector2 Tp16Ps = new Vector2( 670,(640-172)) ;
	private Vector2 Tp17Ps = new Vector2( 670,(640-252)) ;
	private Vector2 Tp18Ps = new Vector2( 670,(640-332)) ;
	private Vector2 Tp19Ps = new Vector2( 670,(640-412)) ;
	private Vector2 Tp20Ps = new Vector2( 670,(640-492)) ;
	private Vector2 Tp00Ps = new Vector2( 670,(640-572)) ;

	/// <summary>
	/// Button rects as {x, y, width, height, then four slots}. OnGUI hit-tests only with elements
	/// 4-7, which start at 0, so each array must go through CPositionSet.GUIButtonPositionSetting
	/// in ButtonPosSet before the first OnGUI.
	/// </summary>
	private float[] Com01 ={460, 640-477,150, 80, 0,0,0,0};			//01
	private float[] Com02 ={610, 640-477,150, 80, 0,0,0,0};			//02
	private float[] Com03 ={460, 640-397,150, 80, 0,0,0,0};			//03
	private float[] Com04 ={610, 640-397,150, 80, 0,0,0,0};			//04
	private float[] Com05 ={460, 640-317,300, 80, 0,0,0,0};			//05

	/// <summary>
	/// Seven 80-high rows shared by every member list (CtrlSW 5, 7, 13, 14); only the keySw numbers
	/// they yield differ between screens.
	/// </summary>
	private float[] Btp11Pr ={500,  55,280, 80, 0,0,0,0};			//11
	private float[] Btp12Pr ={500, 135,280, 80, 0,0,0,0};			//12
	private float[] Btp13Pr ={500, 215,280, 80, 0,0,0,0};			//13
	private float[] Btp14Pr ={500, 295,280, 80, 0,0,0,0};			//14
	private float[] Btp15Pr ={500, 375,280, 80, 0,0,0,0};			//15
	private float[] Btp16Pr ={500, 455,280, 80, 0,0,0,0};			//16
	private float[] Btp17Pr ={500, 535,280, 80, 0,0,0,0};			//17

	/// <summary>
	/// Four spell rows for CtrlSW 15, yielding keySw 101-104.
	/// </summary>
	private float[] Mgc01 ={460, 640-482,300, 80, 0,0,0,0};			//18
	private float[] Mgc02 ={460, 640-402,300, 80, 0,0,0,0};			//18
	private float[] Mgc03 ={460, 640-322,300, 80, 0,0,0,0};			//18
	private float[] Mgc04 ={460, 640-242,300, 80, 0,0,0,0};			//18
	
	/// <summary>
	/// Trap grid cells for CtrlSW 8. Tp01-Tp20 yield keySw 61-80 and Tp00 yields 60, so the code is
	/// 60 plus the trap ID and the back cell acts as ID 0.
	/// </summary>
	private float[] Tp01Btn ={195,  50,190, 80, 0,0,0,0};			//21
	private float[] Tp02Btn ={195, 130,190, 80, 0,0,0,0};			//22
	private float[] Tp03Btn ={195, 210,190, 80, 0,0,0,0};			//23
	private float[] Tp04Btn ={195, 290,190, 80, 0,0,0,0};			//24
	private float[] Tp05Btn ={195, 370,190, 80, 0,0,0,0};			//25
	private float[] Tp06Btn ={195, 450,190, 80, 0,0,0,0};			//26
	private float[] Tp07Btn ={195, 530,190, 80, 0,0,0,0};			//27

	private float[] Tp08Btn ={385,  50,190, 80, 0,0,0,0};			//28
	private float[] Tp09Btn ={385, 130,190, 80, 0,0,0,0};			//29
	private float[] Tp10Btn ={385, 210,190, 80, 0,0,0,0};			//30
	private float[] Tp11Btn ={385, 290,190, 80, 0,0,0,0};			//31
	private float[] Tp12Btn ={385, 370,190, 80, 0,0,0,0};			//32
	private float[] Tp13Btn ={385, 450,190, 80, 0,0,0,0};			//33
	private float[] Tp14Btn ={385, 530,190, 80, 0,0,0,0};			//34
	
	private float[] Tp15Btn ={575,  50,190, 80, 0,0,0,0};			//35
	private float[] Tp16Btn ={575, 130,190, 80, 0,0,0,0};			//36
	private float[] Tp17Btn ={575, 210,190, 80, 0,0,0,0};			//37
	private float[] Tp18Btn ={575, 290,190, 80, 0,0,0,0};			//38
	private float[] Tp19Btn ={575, 370,190, 80, 0,0,0,0};			//39
	private float[] Tp20Btn ={575, 450,190, 80, 0,0,0,0};			//40
	private float[] Tp00Btn ={575, 530,190, 80, 0,0,0,0};			//00
	
	/// <summary>
	/// Area of the status panel; a tap here gives keySw 10.
	/// </summary>
	private float[] EzySta ={175, 640-215,610,200, 0,0,0,0};			//11

//--------------------------------------------------------------

	void Start ()
	{

		// Caps the rate at 60 frames. OnGUI-driven counters such as EnterCnt and the light flicker
		// advance per call, so their pace follows this rate.
		QualitySettings.vSyncCount = 0 ;
		Application.targetFrameRate = 60;

		// When KDB.UDBReadSW is 0, the UDB, KDB, LDB and CDB input routines run here and
		// wkAreaStr[0] gets a fixed 31-field record, so ObjSetting(0) below still has a record to
		// parse.
		if( KDB.UDBReadSW == 0 )
		{
			CPositionSet.KeyImagePositionSetting() ;

			UDBCreate.UDBCreateSect() ;
			KDBInput.KDBInputSect() ;
			KDBInput.LDBInputSect() ;
			CDBInput.CDBInputSect() ;
	
			// Field positions matter: ObjSetting(0) reads indexes 1-4 for the 581/582 checks,
			// 13-15 as item IDs (6018, 2001, 3001 here), 16 as the trap ID (5), 27 as the monster
			// ID (131), 28 and 29 as gold and EP (100 each), and 30 as TreGenSW (1).
			short  uhp00 =  3 ;
			short  uhp01 = 131 ;
			short  uhp02 = 355 ;
			short  uhp03 =  99 ;

			short  uhp04 = -1 ;
			short  uhp05 = 130 ;
			short  uhp06 = 354 ;
			short  uhp07 =  98 ;

			short  uhp08 = -1 ;
			short  uhp09 =  4 ;
			short  uhp10 =  3 ;
			short  uhp11 =  1 ;

			short  uhp12 = -1 ;
			short  uhp13 = 6018 ;
			short  uhp14 = 2001 ;
			short  uhp15 = 3001 ;

			short  uhp16 = 5 ;
			short  uhp17 = 4 ;
			short  uhp18 = 36 ;
			short  uhp19 = 27 ;
			short  uhp20 = 23 ;
			short  uhp21 = 23 ;
			short  uhp22 = -1 ;

			short  uhp23 = 2 ;
			short  uhp24 = 2 ;
			short  uhp25 = 2 ;
			short  uhp26 = -1 ;

			short  uhp27 = 131 ;

			int    uhp28 = 100 ;
			int    uhp29 = 100 ;

			short  uhp30 = 1 ;
			// Fields are joined with commas in index order, and the last one has no trailing
			// comma, so Split yields exactly 31 entries.
			UDB.wkArea.wkAreaStr[0]  = "" ;
			UDB.wkArea.wkAreaStr[0] += uhp00 + "," ;
			UDB.wkArea.wkAreaStr[0] += uhp01 + "," + uhp02 + "," + uhp03 + "," + uhp04 + "," ;
			UDB.wkArea.wkAreaStr[0] += uhp05 + "," + uhp06 + "," + uhp07 + "," + uhp08 + "," ;
			UDB.wkArea.wkAreaStr[0] += uhp09 + "," + uhp10 + "," + uhp11 + "," + uhp12 + "," ;
			UDB.wkArea.wkAreaStr[0] += uhp13 + "," + uhp14 + "," + uhp15 + "," ;
			UDB.wkArea.wkAreaStr[0] += uhp16 + "," + uhp17 + "," + uhp18 + "," ;
			UDB.wkArea.wkAreaStr[0] += uhp19 + "," + uhp20 + "," + uhp21 + "," + uhp22 + "," ;
			UDB.wkArea.wkAreaStr[0] += uhp23 + "," + uhp24 + "," + uhp25 + "," + uhp26 + "," ;
			UDB.wkArea.wkAreaStr[0] += uhp27 + "," + uhp28 + "," + uhp29 + "," + uhp30 ;

		}

		// A roll of 1 or 2 picks which of the two victory lines is appended to the party name
		// below.
		short wPT   = CRan.CreRan( 1 , 2 ) ;
		// Index of the active party (CDB.CDB50ETC.SW[3]) in the party table; most methods here
		// repeat this same lookup.
		short PcID  = (short)System.Array.IndexOf( CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3] ) ;
		string wEnd = CDB.CDB05Syozoku.PTName[PcID] ;

		GameObject.Find("Directional light").light.enabled	= false;
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000, 9000, 10);

		// BGM and sound-effect sources take the volumes stored in KDB.
		GameObject.Find("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM ;
		GameObject.Find("SEPlayer").audio.volume = KDB.VolumeSE ;
		GameObject.Find("Script_TreSE").audio.volume = KDB.VolumeSE ;

		CRan.SeedChange() ;
		// wkAreaStr[5] is the debug text that OnGUI draws; it is emptied before this scene adds
		// its own lines.
		UDB.wkArea.wkAreaStr[5] = "";

		CPositionSet.GUItextPositionSetting() ;
		CPositionSet.KeyImagePositionSetting() ;
		CPositionSet.GUItextPositionSetTantai( GameObject.Find("WinMsg") , WinPs ) ;
		CPositionSet.GUItextPositionSetTantai( GameObject.Find("WinMsg1"), WinPs1 ) ;
		CPositionSet.GUItextPositionSetTantai( GameObject.Find("WinMsg2"), WinPs2 ) ;
		// Must run before the first OnGUI so the button arrays hold their screen rects.
		ButtonPosSet() ;
		// ObjSetting(0) parses wkAreaStr[0], so it must run before that slot is cleared two lines
		// down. It also sets TreNotSW, which is read further down.
		ObjSetting(0) ;

		// Slot 0 is reused later for result text by TreTrapSearch and TreItemGet, so it starts
		// empty.
		UDB.wkArea.wkAreaStr[0] = "" ;
		UDB.wkArea.wkAreaStr[9] = "" ;
		
		GameObject.Find("HaikText").guiText.text = "" ;
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp") ;

		// An empty chest record starts at CtrlSW 1 (gold message, then the skill chain); any other
		// record starts at CtrlSW 3, which leads to the chest menu.
		if(TreNotSW == 1)
		{
			CtrlSW = 1 ;
		}
		if(TreNotSW == 0)
		{
			CtrlSW = 3 ;
		}
		if(wPT == 1)
		{
			wEnd += "は戦闘に勝利した" ;
		}
		if(wPT == 2)
		{
			wEnd += "は敵を撃退した" ;
		}

		GameObject.Find("WinMsg").guiText.text  = wEnd ;
		GameObject.Find("WinMsg1").guiText.text = "" ;
		GameObject.Find("WinMsg2").guiText.text = "" ;

		// On mobile builds KeySetProc reads touches.
		if( Application.platform == RuntimePlatform.Android )
		{
			mouseSW = false ;
		}
		if( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			mouseSW = false ;
		}

		// First visit only: SW[94] becomes 1 and the help prompt is started once.
		if( CDB.CDB50ETC.SW[94] == 0 )
		{
			CDB.CDB50ETC.SW[94] = 1 ;
			KDB.HelpYudoSW = 1 ;
			CPositionSet.HelpYudoTenmetu() ;
		}
	}

	void Update ()
	{

		// While help is open, no input or timed action is handled.
		if( KDB.HelpDispSW == true )			{return ;}

		// With platformSW 3, Home, Escape or Menu opens the quit dialog. GetKey stays true while
		// the key is held, so the -999 check keeps the screen saved on the first frame from being
		// overwritten on later frames.
		if( KDB.platformSW == 3 )
		{
			if( Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu) )
			{
				if( CtrlSW != -999 )			{KDB.QuitCtrlSW = CtrlSW ;}
				KDB.QuitEntSW = 0 ;
				KDB.QuitEntCnt = 0 ;
				CtrlSW = -999 ;
				
				KDB.KDBQuitSet(0) ;
				return ;
			}
		}
		// OnGUI's quit dialog sets QuitEntSW: 1 quits and 2 closes the dialog. OnGUI counts
		// QuitEntCnt up, so either action waits KDB.KeyResponse calls.
		if( KDB.QuitEntSW == 1 )
		{
			if( KDB.QuitEntCnt >= KDB.KeyResponse )
			{
				Application.Quit() ;
			}
		}

		if( KDB.QuitEntSW == 2 )
		{
			if( KDB.QuitEntCnt >= KDB.KeyResponse )
			{
				// Restores the screen that was active before the dialog opened.
				KDB.KDBQuitSet(1) ;
				CtrlSW          = KDB.QuitCtrlSW ;
				KDB.QuitCtrlSW = 0 ;
				KDB.QuitEntSW  = 0 ;
				KDB.QuitEntCnt = 0 ;
			}
		}

		// Only when UDB.DebugSW is true: F1 records this scene's name and loads CheckIt.
		if( Input.GetKey (KeyCode.F1) && UDB.DebugSW == true )
		{
			UDB.DebugScene = "Treasure" ;
			Application.LoadLevel("CheckIt");
		}

		//----▲ｷｰﾎﾞｰﾄﾞ---------------------------------------------------
		if( Input.GetKeyDown(KeyCode.UpArrow) )			{Inkey = 1 ; return ;}
		// Each key test returns as soon as one fires, so only one key counts per frame, and the
		// timed EnterSW handling below is skipped for that frame.
		if( Input.GetKeyDown(KeyCode.Keypad8) )			{Inkey = 1 ; return ;}
		if( Input.GetKeyDown(KeyCode.DownArrow) )			{Inkey = 2 ; return ;}
		if( Input.GetKeyDown(KeyCode.Keypad2) )			{Inkey = 2 ; return ;}
		if( Input.GetKeyDown(KeyCode.LeftArrow) )			{Inkey = 3 ; return ;}
		if( Input.GetKeyDown(KeyCode.Keypad4) )			{Inkey = 3 ; return ;}
		if( Input.GetKeyDown(KeyCode.RightArrow) )		{Inkey = 4 ; return ;}
		if( Input.GetKeyDown(KeyCode.Keypad6) )			{Inkey = 4 ; return ;}
		if( Input.GetKeyDown(KeyCode.Z) )					{Inkey = 5 ; return ;}
		if( Input.GetKeyDown(KeyCode.Return) )			{Inkey = 5 ; return ;}
		if( Input.GetKeyDown(KeyCode.X) )					{Inkey = 6 ; return ;}
		if( Input.GetKeyDown(KeyCode.Escape) )			{Inkey = 6 ; return ;}
		if( Input.GetKeyDown(KeyCode.F12) )				{Inkey = 7 ; return ;}
		if( Input.GetKeyDown(KeyCode.S) )					{Inkey = 8 ; return ;}
		if( Input.GetKeyDown(KeyCode.A) )					{Inkey = 9 ; return ;}
		if( Input.GetKeyDown(KeyCode.C) )					{Inkey = 10 ; return ;}

		//----▲ｺﾝﾄﾛｰﾗｰ------------------------------------------------
		InpHor1 = Input.GetAxis("Horizontal") ;
		// The axis fires on release. InpHor2 keeps the last non-zero value, and only when the axis
		// reads 0 again with that value at full ±1 is a direction sent. Example: push left to -1.0
		// and let go → InpHor1 0, InpHor2 -1 → Inkey 3, and InpHor2 is reset. A push short of ±1
		// sends nothing.
		if( InpHor1 != 0.0f )				{ InpHor2 = InpHor1 ;}

		InpVtc1 = Input.GetAxis("Vertical") ;
		if( InpVtc1 != 0.0f )				{ InpVtc2 = InpVtc1 ;}

		if( InpHor1 == 0 )
		{
			if( InpHor2 <= -1.0f )			{Inkey = 3 ;InpHor2 = 0.0f ; return ;}
			if( InpHor2 >= 1.0f )			{Inkey = 4 ;InpHor2 = 0.0f ; return ;}
		}
		if( InpVtc1 == 0 )
		{
			if( InpVtc2 <= -1.0f )			{Inkey = 2 ;InpVtc2 = 0.0f ; return ;}
			if( InpVtc2 >= 1.0f )			{Inkey = 1 ;InpVtc2 = 0.0f ; return ;}
		}

		// Pad buttons reuse the keyboard codes of Z, X, C, S and A.
		if( Input.GetKeyDown(KeyCode.JoystickButton1) )	{Inkey = 5 ; return ;}	//--|▲|----
		if( Input.GetKeyDown(KeyCode.JoystickButton2) )	{Inkey = 6 ; return ;}	//--|▲|----
		if( Input.GetKeyDown(KeyCode.JoystickButton3) )	{Inkey = 10 ; return ;}	//--|▲|----
		if( Input.GetKeyDown(KeyCode.JoystickButton0) )	{Inkey = 8 ; return ;}	//--|▲|----
		if( Input.GetKeyDown(KeyCode.JoystickButton9) )	{Inkey = 9 ; return ;}	//--|▲|----

		//----▲item----------------------------------------------------
		if( EnterSW == 7 ) 
		{
			// Code 7 (F12 or the on-screen R key) sets the reset flags and loads Title01 without
			// keeping the BGM.
			if( EnterCnt >= KDB.KeyResponse )
			{
				KDB.ResetSW = 1 ;
				KDB.BGMKeizoku = 0;
				Application.LoadLevel("Title01");
			}
		}
		if( EnterSW == 9 ) 
		{
			// Fade before the help screen. Over the last 40 counts AlfaCut falls from 40 × 6.2 =
			// 248 toward 6.2; at the end 255 is sent and HelpDisp opens with 3901.
			float AlfaCut = ( KDB.KeyResponse - EnterCnt ) * 6.2f ;
			
			if( EnterCnt + 40 >= KDB.KeyResponse )
			{
				CPositionSet.ObjFadeOut( 2 , AlfaCut ) ;

			}
			if( EnterCnt >= KDB.KeyResponse )
			{
				CPositionSet.ObjFadeOut( 2 , 255 ) ;

				EnterSW  = 0 ;
				EnterCnt = 0 ;
				// HelpDispSW makes both Update and OnGUI return at their top until something else
				// clears it.
				KDB.HelpDispSW = true ;
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer ;
				GameObject.Find("HelpScript").SendMessage( "HelpDisp" , 3901 ) ;
			}
		}
		if( EnterSW == 10 )
		{
			if( EnterCnt >= KDB.KeyResponse )
			{

				EnterSW  = 0 ;
				EnterCnt  = 0 ;
				// Toggles KDB.KDBEzySW between 0 and 1; any other value is left as it is.
				if( KDB.KDBEzySW == 1 )
				{
					KDB.KDBEzySW = 0 ;
				}
				else if ( KDB.KDBEzySW == 0 )
				{
					KDB.KDBEzySW = 1 ;
				}
			}
		}
		if( EnterSW >= 21 && EnterSW <= 23 ) 
		{
			if( EnterCnt >= KDB.KeyResponse )
			{
				// Codes 21-23 come from tapping the CtrlSW 1-3 screens (CtrlSW + 20). All three
				// clear the message lines first. 21 shares the gold and moves to CtrlSW 2, 23
				// opens the chest menu (CtrlSW 4), and 22 moves on to code 59.
				KDB.BGMKeizoku = 1;
				GameObject.Find("WinMsg").guiText.text  = "" ;
				GameObject.Find("WinMsg1").guiText.text = "" ;
				GameObject.Find("WinMsg2").guiText.text = "" ;
				GameObject.Find("Skl26Msg").guiText.text = "";
				if( EnterSW == 21 )
				{
					ObjSetting(1) ;
					CtrlSW      = 2 ;
					EnterSW     = 0 ;
					EnterCnt    = 0 ;
				}
				if( EnterSW == 23 )
				{
					ObjSetting(2) ;
					CtrlSW      = 4 ;
					EnterSW     = 0 ;
					EnterCnt    = 0 ;
				}

				// 22 is tested last, and code 59 is handled further down in this same Update with
				// the counter still full, so the skill step starts without waiting a frame.
				if( EnterSW == 22 )
				{
					EnterSW = 59 ;
				}
			}
		}
		if( EnterSW >= 31 && EnterSW <= 34 ) 
		{
			// Menu choices 31-34. ObjSetting(3) opens the member window, then modes 4-7 fill it
			// for search (CtrlSW 5), disarm (7), open (13) or magic (14).
			if( EnterCnt >= KDB.KeyResponse )
			{
				if( EnterSW == 31 )
				{
					ObjSetting(3) ;
					ObjSetting(4) ;
					CtrlSW  = 5 ;
				}
				if( EnterSW == 32 )
				{
					ObjSetting(3) ;
					ObjSetting(5) ;
					CtrlSW  = 7 ;
				}
				if( EnterSW == 33 )
				{
					ObjSetting(3) ;
					ObjSetting(6) ;
					CtrlSW  = 13 ;
				}
				if( EnterSW == 34 )
				{
					ObjSetting(3) ;
					ObjSetting(7) ;
					CtrlSW  = 14 ;
				}
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 35 ) 						//endMsg
		{
			// Choice 35 (leave the chest), also queued by the back key on the menu: the gold is
			// shared out, the Arrow is shown and the buttons are hidden. CtrlSW 10 then waits for
			// a tap, which yields code 59.
			if( EnterCnt >= KDB.KeyResponse )
			{
				TreEPGPKasan(1) ;

				GameObject.Find("EPGPMsg").guiText.text = "生き残ったメンバーは " + TreGPKbt + "Ｇ を得た" ;
				GameObject.Find("Arrow").transform.position = new Vector3( 130,-98,-120) ;
				GameObject.Find("Cursor300").transform.position = new Vector3( 130,-42, 100 ) ;
				CPositionSet.GUItextPositionSetTantai( GameObject.Find("EPGPMsg") , EPGPPs ) ;
				ObjVisible(2) ;
				CtrlSW   = 10 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 59 ) 						//BTskill26
		{
			// Skill step 15 goes through Script_Assist, and the reply in wkAreaInt[2] decides what
			// follows. 0 goes straight to code 502 with a full counter. 1 or more stops here, and
			// CtrlSW 52 waits for a tap that also yields 502.
			if( EnterCnt >= KDB.KeyResponse )
			{
				GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain",(short)15) ;
				if( UDB.wkArea.wkAreaInt[2] == 0 )
				{
					EnterSW  = 502 ;
					EnterCnt = KDB.KeyResponse ;
				}
				if( UDB.wkArea.wkAreaInt[2] >= 1 )
				{
					EnterSW  = 0 ;
					EnterCnt = 0 ;
				}
				CtrlSW   = 52 ;
			}
		}
		if( EnterSW >= 41 && EnterSW <= 47 )
		{
			// Search picks 41-46 map to party slots 0-5, and 47 is the back row. TreTrapSearch's
			// text goes to WinMsg1 and WinMsg2, and CtrlSW 6 waits for a tap (code 48) before
			// returning to the chest menu.
			if( EnterCnt >= KDB.KeyResponse )
			{
				if( EnterSW <= 46 )								//tp01
				{
					TreTrapSearch( (short)(EnterSW - 41) ) ;
				}

				GameObject.Find("WinMsg1").guiText.text = UDB.wkArea.wkAreaStr[0] ;
				GameObject.Find("WinMsg2").guiText.text = UDB.wkArea.wkAreaStr[1] ;
				GameObject.Find("Arrow").transform.position = new Vector3( 130,-98,-150) ;
				ObjVisible(1) ;
				if( EnterSW <= 46 )
				{
					CtrlSW  = 6 ;
					ObjVisible(2) ;
				}
				if( EnterSW == 47 )
				{
					CtrlSW  = 4 ;
					ObjVisible(3) ;
				}

				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 48 ) 										//offMagic
		{
			// Back to the chest menu after a search result.
			if( EnterCnt >= KDB.KeyResponse )
			{
				ObjVisible(3) ;
				ObjSetting(2) ;
				CtrlSW   = 4 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW >= 51 && EnterSW <= 56 ) 						//magic01&tp01kij
		{
			// Disarm: slot = code − 51. The trap grid opens with Cursor190 already on the trap
			// that this member's search reported (TreTrapKijFormat).
			if( EnterCnt >= KDB.KeyResponse )
			{
				ObjVisible(1) ;
				ObjSetting(8) ;
				PcTrapKij = (short)(EnterSW - 51) ;
				TreTrapKijFormat( PcTrapKij ) ;
				CtrlSW   = 8 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 57 )
		{
			// Back row of the disarm list returns to the chest menu.
			if( EnterCnt >= KDB.KeyResponse )
			{
				ObjVisible(1) ;
				ObjSetting(2) ;
				CtrlSW   = 4 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}

		if( EnterSW >= 61 && EnterSW <= 80 ) 						//tp02
		{
			// Grid cells 61-80 pass trap ID = code − 60 (1-20). TreTrapKaijoHantei leaves its
			// outcome in wkAreaInt[0]: 1 success (CtrlSW 9), 2 failure that can be retried (11), 3
			// handed to Script_Assist (12).
			if( EnterCnt >= KDB.KeyResponse )
			{
				TreTrapKaijoHantei( PcTrapKij, (short)(EnterSW - 60) ) ;
				if( UDB.wkArea.wkAreaInt[0] == 1 )
				{
					CtrlSW  = 9 ;
					GameObject.Find("Script_TreSE").SendMessage("SETre00Play") ;
				}
				if( UDB.wkArea.wkAreaInt[0] == 2 )
				{
					CtrlSW  = 11 ;
					GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
				}
				if( UDB.wkArea.wkAreaInt[0] == 3 )
				{
					CtrlSW  = 12 ;
				}
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 60 ) 					//Tp0Main
		{
			// Back cell of the grid closes it and reopens the disarm member list.
			if( EnterCnt >= KDB.KeyResponse )
			{
				GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
				ObjVisible(4) ;
				ObjSetting(3) ;
				ObjSetting(5) ;
				CtrlSW  = 7 ;

				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 58 ) 					//endMsg
		{
			// After a success: gold share and message, then CtrlSW 10 waits for code 59.
			if( EnterCnt >= KDB.KeyResponse )
			{
				TreEPGPKasan(1) ;

				GameObject.Find("EPGPMsg").guiText.text = "生き残ったメンバーは " + TreGPKbt + "Ｇ を得た" ;
				CPositionSet.GUItextPositionSetTantai( GameObject.Find("EPGPMsg") , EPGPPs ) ;

				CtrlSW   = 10 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 81 ) 					// MagicBack
		{
			// Retry after a failed disarm: the grid reopens for the same member (PcTrapKij).
			if( EnterCnt >= KDB.KeyResponse )
			{
				ObjSetting(8) ;
				TreTrapKijFormat( PcTrapKij ) ;
				CtrlSW   = 8 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 82 ) 					// endMagic01
		{
			// Reached from the outcome-3 screen. The chest's items are still handed out, then
			// TreZenmetuChk reports through wkAreaInt[1]. A 1 switches to the Script_Zenmetu
			// screen (CtrlSW 51), and its tap gives code 501.
			if( EnterCnt >= KDB.KeyResponse )
			{
				UDB.wkArea.wkAreaStr[0] = "" ;
				if( TreItID1 >= 1 )
				{
					TreItemGet( TreItID1 ) ;
				}
				if( TreItID2 >= 1 )
				{
					TreItemGet( TreItID2 ) ;
				}
				if( TreItID3 >= 1 )
				{
					TreItemGet( TreItID3 ) ;
				}
				CPositionSet.GUItextPositionSetTantai( GameObject.Find("EPGPMsg") , EPGPPs ) ;

				// The same MonK992b material is used in TreTrapKaijoHantei's success branch and in
				// ObjSetting(0) for an empty chest.
				Material TreMt ;
				TreMt = Resources.Load( "MonK/MonK992b" ,  typeof ( Material )  ) as Material ;

				GameObject.Find("EPGPMsg").guiText.text = UDB.wkArea.wkAreaStr[0] ;
				GameObject.Find("TreDisplay").renderer.material = TreMt ;
				GameObject.Find("EPGPMsg").guiText.lineSpacing = 0.8f ;

				CtrlSW   = 9 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;

				GameObject.Find("Script_Assist").SendMessage("TreZenmetuChk") ;
				if( UDB.wkArea.wkAreaInt[1] == 1 )
				{
					GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet",(short)2) ;

					UDB.wkArea.wkAreaInt[0] = 0 ;
					UDB.wkArea.wkAreaInt[1] = 0 ;

					CtrlSW  = 51 ;
					ObjVisible(51) ;
				}
			}
		}
		if( EnterSW >= 83 && EnterSW <= 88 ) 						//endMagic02
		{
			// Open picks 83-88 map to slots 0-5 and test against trap ID 0. The roll is a sure
			// success only when the chest has no trap; any other trap goes to Script_Assist, so
			// only outcomes 1 and 3 occur. The party check then runs as at code 82.
			if( EnterCnt >= KDB.KeyResponse )
			{
				PcTrapKij = (short)(EnterSW - 83) ;
				TreTrapKaijoHantei( PcTrapKij , 0 ) ;

				ObjVisible(1) ;
				GameObject.Find("Cursor150").transform.position = new Vector3( -190,235,100) ;

				if( UDB.wkArea.wkAreaInt[0] == 3 )
				{
					CtrlSW  = 12 ;
				}
				if( UDB.wkArea.wkAreaInt[0] == 1 )
				{
					CtrlSW  = 9 ;
					GameObject.Find("Script_TreSE").SendMessage("SETre00Play") ;
				}

				GameObject.Find("Script_Assist").SendMessage("TreZenmetuChk") ;
				if( UDB.wkArea.wkAreaInt[1] == 1 )
				{
					GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet",(short)2) ;

					UDB.wkArea.wkAreaInt[0] = 0 ;
					UDB.wkArea.wkAreaInt[1] = 0 ;

					CtrlSW  = 51 ;
					ObjVisible(51) ;
				}
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 89 || EnterSW == 97 ) 					// OffZenmetu
		{
			// Back rows of the open list (89) and the magic list (97) return to the chest menu.
			if( EnterCnt >= KDB.KeyResponse )
			{
				ObjVisible(1) ;
				ObjSetting(2) ;
				CtrlSW   = 4 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW >= 91 && EnterSW <= 96 ) 						//MagicSelect
		{
			// Magic picks 91-96: slot = code − 91. ObjSetting(9) asks Script_Assist to show that
			// member's spells, and CtrlSW 15 takes the choice.
			if( EnterCnt >= KDB.KeyResponse )
			{
				PcTrapKij = (short)(EnterSW - 91) ;
				ObjVisible(1) ;
				ObjSetting(9) ;
				CtrlSW   = 15 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW >= 101 && EnterSW <= 103 ) 						// Mgc03mainCALL
		{
			// Spell rows 101-103 set MgcID to 128, 191 or 192 and send Script_Assist one comma
			// string: slot, spell, trap ID, MgTrapTry[0-5], MgTrapID[0-5]. Example with the
			// starting arrays, slot 2, spell 191, trap 5: "2,191,5,0,0,0,0,0,0,-1,-1,-1,-1,-1,-1".
			if( EnterCnt >= KDB.KeyResponse )
			{

				string wMag = PcTrapKij + "," ;
				if( EnterSW == 101 )
				{
					MgcID = 128 ;
					wMag = wMag + "128,";
					wMag = wMag + TreTrapID + "," ;
				}
				if( EnterSW == 102 )
				{
					MgcID = 191 ;
					wMag = wMag + "191,";
					wMag = wMag + TreTrapID + "," ;
				}
				if( EnterSW == 103 )
				{
					MgcID = 192 ;
					wMag = wMag + "192,";
					wMag = wMag + TreTrapID + "," ;
				}
				wMag = wMag + MgTrapTry[0] + "," + MgTrapTry[1] + "," + MgTrapTry[2] + "," ;
				wMag = wMag + MgTrapTry[3] + "," + MgTrapTry[4] + "," + MgTrapTry[5] + "," ;
				wMag = wMag + MgTrapID[0] + "," + MgTrapID[1] + "," + MgTrapID[2] + "," ;
				wMag = wMag + MgTrapID[3] + "," + MgTrapID[4] + "," + MgTrapID[5] ;
				GameObject.Find("Script_Assist").SendMessage("MgcInTreasureMain",wMag) ;
				CtrlSW   = 16 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;

				// Until code 105 clears it, OnGUI blinks ErrPoint.
				ErrorSW  = 1 ;
			}
		}
		if( EnterSW == 104 )								//item07
		{
			// Back row of the spell list (104, also queued by the back key) closes the spell
			// window and reopens the magic member list.
			if( EnterCnt >= KDB.KeyResponse )
			{
				ObjVisible(5) ;
				ObjSetting(3) ;
				ObjSetting(7) ;
				CtrlSW   = 14 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;
			}
		}
		if( EnterSW == 105 ) 					// ErrorBretop
		{
			// Closes the Script_Assist result view. wkAreaInt[2] of 1 returns to the spell list. 0
			// with spell 128 or 191 returns to the chest menu. 0 with spell 192 resets TreTrapNn
			// to -1 and runs TreTrapKaijoHantei on the real trap, where MgcID 192 forces 9999.
			if( EnterCnt >= KDB.KeyResponse )
			{
				GameObject.Find("ErrCamera").camera.enabled     = false ;
				GameObject.Find("ErrCube").transform.position  = new Vector3(    0,2000,120 ) ;
				GameObject.Find("ErrPoint").transform.position = new Vector3(    0,2000,110  ) ;
				GameObject.Find("ErrText").guiText.pixelOffset = new Vector2( -99,-99 ) ;
				if( MgcID <= 191 && UDB.wkArea.wkAreaInt[2] == 0 )
				{
					CPositionSet.KeyImageDepth(0) ;
					ObjVisible(5) ;
					ObjSetting(2) ;
					GameObject.Find("Cursor150").transform.position = new Vector3( 205,38,-20 ) ;
					CtrlSW   = 4 ;
				}
				if( MgcID == 192 && UDB.wkArea.wkAreaInt[2] == 0 )
				{
					CPositionSet.KeyImageDepth(0) ;
					ObjVisible(5) ;
					TreTrapNn = -1 ;
					CtrlSW  = 9 ;
					TreTrapKaijoHantei( PcTrapKij , TreTrapID ) ;
					GameObject.Find("Script_TreSE").SendMessage("SETre00Play") ;
				}
				if( UDB.wkArea.wkAreaInt[2] == 1 )
				{
					CtrlSW   = 15 ;
				}


				// The reply in wkAreaStr[2] must hold at least 12 comma fields: first the six
				// MgTrapTry values, then the six MgTrapID values, in the order they were sent.
				string[] wMag = UDB.wkArea.wkAreaStr[2].Split(","[0]) ;

				MgTrapTry[0] = short.Parse(wMag[0]) ;
				MgTrapTry[1] = short.Parse(wMag[1]) ;
				MgTrapTry[2] = short.Parse(wMag[2]) ;
				MgTrapTry[3] = short.Parse(wMag[3]) ;
				MgTrapTry[4] = short.Parse(wMag[4]) ;
				MgTrapTry[5] = short.Parse(wMag[5]) ;
				MgTrapID[0]  = short.Parse(wMag[6]) ;
				MgTrapID[1]  = short.Parse(wMag[7]) ;
				MgTrapID[2]  = short.Parse(wMag[8]) ;
				MgTrapID[3]  = short.Parse(wMag[9]) ;
				MgTrapID[4]  = short.Parse(wMag[10]) ;
				MgTrapID[5]  = short.Parse(wMag[11]) ;
				UDB.wkArea.wkAreaStr[2] = "" ;
				UDB.wkArea.wkAreaInt[2] = 0 ;
				EnterSW  = 0 ;
				EnterCnt = 0 ;

				ErrorSW  = 0 ;
			}
		}

		if( EnterSW == 501 ) 					// tpEnd Msg
		{
			// After the Script_Zenmetu screen, this waits three times the usual delay and sets
			// SW[3] to 0. It then saves (auto when SaveAuto is 0, manual sort "1,2,5" when it is
			// 1) and loads Town01.
			if( EnterCnt >= KDB.KeyResponse * 3 )
			{
				KDB.BGMKeizoku = 0 ;
				CDB.CDB50ETC.SW[3] = 0 ;

				if( KDB.SaveAuto == 0 )
				{
					CPositionSet.AutoSaveProc() ;
				}
				if( KDB.SaveAuto == 1 )
				{
					CPositionSet.ManualSaveSort("1,2,5") ;
				}
				Application.LoadLevel("Town01");
			}
		}

		if( EnterSW >= 502 && EnterSW <= 506 ) 						// Btskill03--06&25
		{
			// Skill chain 502-505 sends steps 16, 17, 18 and 25 to Script_Assist. The blocks are
			// sequential ifs, and each 0 reply sets the next code with a full counter, so several
			// steps can run in one Update. A reply of 1 or more stops the chain, and CtrlSW 53-56
			// waits for a tap that resumes at the next code.
			if( EnterCnt >= KDB.KeyResponse )
			{
				if( EnterSW == 502 )
				{
					GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain",(short)16) ;

					if( UDB.wkArea.wkAreaInt[2] == 0 )
					{
						EnterSW  = 503 ;
						EnterCnt = KDB.KeyResponse ;
					}
					if( UDB.wkArea.wkAreaInt[2] >= 1 )
					{
						EnterSW  = 0 ;
						EnterCnt = 0 ;
					}
					CtrlSW   = 53 ;
				}
				if( EnterSW == 503 )
				{
					GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain",(short)17) ;
					if( UDB.wkArea.wkAreaInt[2] == 0 )
					{
						EnterSW  = 504 ;
						EnterCnt = KDB.KeyResponse ;
					}
					if( UDB.wkArea.wkAreaInt[2] >= 1 )
					{
						EnterSW  = 0 ;
						EnterCnt = 0 ;
					}
					CtrlSW   = 54 ;
				}
				if( EnterSW == 504 )
				{
					GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain",(short)18) ;
					if( UDB.wkArea.wkAreaInt[2] == 0 )
					{
						EnterSW  = 505 ;
						EnterCnt = KDB.KeyResponse ;
					}
					if( UDB.wkArea.wkAreaInt[2] >= 1 )
					{
						EnterSW  = 0 ;
						EnterCnt = 0 ;
					}
					CtrlSW   = 55 ;
				}
				if( EnterSW == 505 )
				{
					GameObject.Find("Script_Assist").SendMessage("SklInTreasureMain",(short)25) ;
					if( UDB.wkArea.wkAreaInt[2] == 0 )
					{
						EnterSW  = 506 ;
						EnterCnt = KDB.KeyResponse ;
					}
					if( UDB.wkArea.wkAreaInt[2] >= 1 )
					{
						EnterSW  = 0 ;
						EnterCnt = 0 ;
					}
					CtrlSW   = 56 ;
				}
				// End of the chain. Code 601 is tested later in this same Update with a full
				// counter, so the scene change can follow at once.
				if( EnterSW == 506 )
				{
					CtrlSW   = 61 ;
					EnterSW  = 601 ;
					EnterCnt = KDB.KeyResponse ;
				}
			}
		}

		if( EnterSW == 601 ) 					// dungeon move
		{
			// Leaving for the dungeon: TreGensituSWClear runs when TreGenSW is 1, and the shared
			// work slots are emptied. CDB07 is then refreshed for the active party, and the game
			// is saved (manual sort "7" or auto) before Dungeon loads.
			if( EnterCnt >= KDB.KeyResponse )
			{
				if( TreGenSW == 1 )
				{
					TreGensituSWClear() ;
				}
				KDB.BGMKeizoku = 1;
				UDB.wkArea.wkAreaInt[0] = 0 ;
				UDB.wkArea.wkAreaStr[0] = "" ;
				UDB.wkArea.wkAreaInt[2] = 0 ;
				UDB.wkArea.wkAreaStr[2] = "" ;
				CDBSort.CDB07Update( CDB.CDB50ETC.SW[3] ) ;
				CDBSort.CDB07UpdateMinMax() ;

				if( KDB.SaveAuto == 1 )
				{
					CPositionSet.ManualSaveSort("7") ;
				}
				if( KDB.SaveAuto == 0 )
				{
					CPositionSet.AutoSaveProc() ;
				}
				Application.LoadLevel("Dungeon");
			}
		}
	}
	void OnGUI ()
	{

		// While help is open nothing is drawn or handled.
		if( KDB.HelpDispSW == true )			{return ;}

		CPositionSet.HelpYudoTenmetu() ;
		CPositionSet.KeyImgDisp(88) ;

		// keySw collects one input code for this call. On-screen keys, Inkey, screen taps and
		// cursor positions can each overwrite it, and the last writer wins.
		short keySw = 0 ;
		// wCur starts as Cursor150 and is replaced below by the object acting as cursor on the
		// current screen; wCurPs is its position, used for keyboard moves and decisions.
		GameObject wCur = GameObject.Find("Cursor150") ;
		Vector3 wCurPs = wCur.transform.position ;

		// Runs on every call, before the EnterSW wait, so the flicker continues during timed
		// actions.
		TreLight() ;

		if( UDB.DebugSW == true )
		{
			GUI.Label(new Rect( 0.0f, 0.0f, 960 , 640 ) , UDB.wkArea.wkAreaStr[5] ) ;
		}

		// On the chest menu, Cursor150 marks the 2×2 commands and Cursor300 marks the fifth. z 100
		// means parked and z -20 means shown, so Cursor150's z decides which one is active.
		if( CtrlSW == 4 )
		{
			if( GameObject.Find("Cursor150").transform.position.z >= 100.0f )
			{
				wCur = GameObject.Find("Cursor300") ;
			}
		}
		if( CtrlSW == 4 )
		{
			if( GameObject.Find("Cursor150").transform.position.z <= -20.0f )
			{
				wCur = GameObject.Find("Cursor150") ;
			}
		}
		if( CtrlSW  <= 3 )				 //memoGuide
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 6 )				 	//tp00
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 9 )				 //Tp01
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 10 )				 //Tp05
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 11 )				 //Tp02
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 12 )				 //Tp02B
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 16 )				 //mag03
		{
			wCur = GameObject.Find("ErrPoint") ;
		}
		if( CtrlSW == 5 )					//magic02
		{
			wCur = GameObject.Find("Cursor270") ;
		}
		if( CtrlSW == 7 )					//magic03
		{
			wCur = GameObject.Find("Cursor270") ;
		}
		if( CtrlSW == 8 )					//magic04
		{
			wCur = GameObject.Find("Cursor190") ;
		}
		if( CtrlSW == 13 )					//item04
		{
			wCur = GameObject.Find("Cursor270") ;
		}
		if( CtrlSW == 14 )					//item06
		{
			wCur = GameObject.Find("Cursor270") ;
		}
		if( CtrlSW == 15 )					//mag03Sel
		{
			wCur = GameObject.Find("Cursor300") ;
		}
		if( CtrlSW == 52 )					//BTskill03
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 53 )					//BTskill06
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 54 )					//BTskill04
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 55 )					//BTskill05
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == 56 )					//BTskill25
		{
			wCur = GameObject.Find("Arrow") ;
		}
		if( CtrlSW == -999 )					//quit
		{
			wCur = GameObject.Find("QuitCursor") ;
		}

		wCurPs = wCur.transform.position ;

		// While an action waits, each call counts EnterCnt up and input is ignored. OnGUI can run
		// more than once per frame (once per GUI event), so the wait is measured in calls, not
		// frames.
		if( EnterSW  >= 1 )
		{
			EnterCnt++ ;
			return ;
		}

		//---▲水平描画-------------------------------------------
		if( KDB.KDB02CtrlBtn.Pkey[4] == 0 )			{CPositionSet.KeyImagePositionSetting() ;}

		// While a spell request is pending, ErrPoint blinks in place of the screen cursor.
		if( ErrorSW == 0 )			{CPositionSet.Tenmetu( wCur ) ;}
		if( ErrorSW >= 1 )			{CPositionSet.Tenmetu( GameObject.Find("ErrPoint") ) ;}

		// Restarts BGM06, looped at normal pitch, whenever nothing is playing.
		if( !GameObject.Find("BGMKanri(Clone)").audio.isPlaying )
		{
			GameObject.Find("BGMKanri(Clone)").audio.pitch = 1.0f ;
			GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM06 ;
			GameObject.Find("BGMKanri(Clone)").audio.loop = true ;
			GameObject.Find("BGMKanri(Clone)").audio.Play();
		}
		// On-screen key areas from KDB.KDB02CtrlBtn, with elements 4-7 as the rect. They give
		// keySw 1-7 and 9, with the same meanings as the keyboard codes; Pkey (code 8) is handled
		// by KeySetProc instead.
		if( GUI.Button( new Rect( KDB.KDB02CtrlBtn.Ukey[4] , KDB.KDB02CtrlBtn.Ukey[5] , KDB.KDB02CtrlBtn.Ukey[6] , KDB.KDB02CtrlBtn.Ukey[7] ) , "" , NonSty ) )
		{
			keySw = 1 ;
			CPositionSet.KeyImgDisp(1) ;
		}
		if( GUI.Button( new Rect( KDB.KDB02CtrlBtn.Skey[4] , KDB.KDB02CtrlBtn.Skey[5] , KDB.KDB02CtrlBtn.Skey[6] , KDB.KDB02CtrlBtn.Skey[7] ) , "" , NonSty ) )
		{
			keySw = 2 ;
			CPositionSet.KeyImgDisp(2) ;
		}
		if( GUI.Button( new Rect( KDB.KDB02CtrlBtn.Hkey[4] , KDB.KDB02CtrlBtn.Hkey[5] , KDB.KDB02CtrlBtn.Hkey[6] , KDB.KDB02CtrlBtn.Hkey[7] ) , "" , NonSty ) )
		{
			keySw = 3 ;
			CPositionSet.KeyImgDisp(3) ;
		}
		if( GUI.Button( new Rect( KDB.KDB02CtrlBtn.Mkey[4] , KDB.KDB02CtrlBtn.Mkey[5] , KDB.KDB02CtrlBtn.Mkey[6] , KDB.KDB02CtrlBtn.Mkey[7] ) , "" , NonSty ) )
		{
			keySw = 4 ;
			CPositionSet.KeyImgDisp(4) ;
		}
		if( GUI.Button( new Rect( KDB.KDB02CtrlBtn.Akey[4] , KDB.KDB02CtrlBtn.Akey[5] , KDB.KDB02CtrlBtn.Akey[6] , KDB.KDB02CtrlBtn.Akey[7] ) , "" , NonSty ) )
		{
			keySw = 5 ;
			CPositionSet.KeyImgDisp(5) ;
		}
		if( GUI.Button( new Rect( KDB.KDB02CtrlBtn.Bkey[4] , KDB.KDB02CtrlBtn.Bkey[5] , KDB.KDB02CtrlBtn.Bkey[6] , KDB.KDB02CtrlBtn.Bkey[7] ) , "" , NonSty ) )
		{
			keySw = 6 ;
			CPositionSet.KeyImgDisp(6) ;
		}
		if( GUI.Button( new Rect( KDB.KDB02CtrlBtn.Rkey[4] , KDB.KDB02CtrlBtn.Rkey[5] , KDB.KDB02CtrlBtn.Rkey[6] , KDB.KDB02CtrlBtn.Rkey[7] ) , "" , NonSty ) )
		{
			keySw = 7 ;
			CPositionSet.KeyImgDisp(7) ;
		}
		if( GUI.Button( new Rect( KDB.KDB02CtrlBtn.Manu[4] , KDB.KDB02CtrlBtn.Manu[5] , KDB.KDB02CtrlBtn.Manu[6] , KDB.KDB02CtrlBtn.Manu[7] ) , "" , NonSty ) )
		{
			keySw = 9 ;
			CPositionSet.KeyImgDisp(9) ;
		}

		// A key or pad press from Update overrides any on-screen key of this call and is used up
		// here.
		if( Inkey >= 1 )
		{
			keySw = Inkey ;
			Inkey = 0 ;
		}

		// Message screens 1-3: a tap anywhere, or any of codes 1-6, becomes CtrlSW + 20 (21-23).
		// Codes 7-10 keep their own meaning.
		if( CtrlSW == 1 || CtrlSW == 2 || CtrlSW == 3 )				//memoScreen
		{
			if( GUI.Button( new Rect( 0,0,Screen.width,Screen.height ) , "" , NonSty ) )
			{
				keySw = (short)(CtrlSW + 20) ;
			}
			if( Inkey != 0 )
			{
				keySw = (short)(CtrlSW + 20) ;
				Inkey = 0 ;
			}
			if( keySw >= -4 && keySw <= 6 && keySw != 0 )			{keySw = (short)(CtrlSW + 20) ;}
		}
		// Menu buttons give 31-35, in the order Com01-Com05.
		if( CtrlSW == 4 )
		{
			if( GUI.Button( new Rect( Com01[4] , Com01[5] , Com01[6] , Com01[7] ) , "" , NonSty ) )
			{
				keySw = 31 ;
			}
			if( GUI.Button( new Rect( Com02[4] , Com02[5] , Com02[6] , Com02[7] ) , "" , NonSty ) )
			{
				keySw = 32 ;
			}
			if( GUI.Button( new Rect( Com03[4] , Com03[5] , Com03[6] , Com03[7] ) , "" , NonSty ) )
			{
				keySw = 33 ;
			}
			if( GUI.Button( new Rect( Com04[4] , Com04[5] , Com04[6] , Com04[7] ) , "" , NonSty ) )
			{
				keySw = 34 ;
			}
			if( GUI.Button( new Rect( Com05[4] , Com05[5] , Com05[6] , Com05[7] ) , "" , NonSty ) )
			{
				keySw = 35 ;
			}
		}
		// Search list rows give 41-47.
		if( CtrlSW == 5 )
		{
			if( GUI.Button( new Rect( Btp11Pr[4] , Btp11Pr[5] , Btp11Pr[6] , Btp11Pr[7] ) , "" , NonSty ) )
			{
				keySw = 41 ;
			}
			if( GUI.Button( new Rect( Btp12Pr[4] , Btp12Pr[5] , Btp12Pr[6] , Btp12Pr[7] ) , "" , NonSty ) )
			{
				keySw = 42 ;
			}
			if( GUI.Button( new Rect( Btp13Pr[4] , Btp13Pr[5] , Btp13Pr[6] , Btp13Pr[7] ) , "" , NonSty ) )
			{
				keySw = 43 ;
			}
			if( GUI.Button( new Rect( Btp14Pr[4] , Btp14Pr[5] , Btp14Pr[6] , Btp14Pr[7] ) , "" , NonSty ) )
			{
				keySw = 44 ;
			}
			if( GUI.Button( new Rect( Btp15Pr[4] , Btp15Pr[5] , Btp15Pr[6] , Btp15Pr[7] ) , "" , NonSty ) )
			{
				keySw = 45 ;
			}
			if( GUI.Button( new Rect( Btp16Pr[4] , Btp16Pr[5] , Btp16Pr[6] , Btp16Pr[7] ) , "" , NonSty ) )
			{
				keySw = 46 ;
			}
			if( GUI.Button( new Rect( Btp17Pr[4] , Btp17Pr[5] , Btp17Pr[6] , Btp17Pr[7] ) , "" , NonSty ) )
			{
				keySw = 47 ;
			}
		}
		// Tap-to-continue screens. Each CtrlSW maps to the code it resumes with, for example 6 →
		// 48 (back to the menu), 9 → 58 (gold), 10 → 59 (skill chain), 51 → 501 (Town01), and
		// 52-56 → 502-506 (next skill step).
		if( CtrlSW == 6 || CtrlSW == 9 || CtrlSW == 10 || CtrlSW == 11 || CtrlSW == 12 || CtrlSW == 16 || CtrlSW == 51 || CtrlSW == 52 || CtrlSW == 53 || CtrlSW == 54 || CtrlSW == 55 || CtrlSW == 56 )
		{
			short hSw = 0 ;
			if( CtrlSW == 6 )			{hSw = 48 ;}
			if( CtrlSW == 9 )			{hSw = 58 ;}
			if( CtrlSW == 10 )			{hSw = 59 ;}
			if( CtrlSW == 11 )			{hSw = 81 ;}
			if( CtrlSW == 12 )			{hSw = 82 ;}
			if( CtrlSW == 16 )			{hSw = 105 ;}
			if( CtrlSW == 51 )			{hSw = 501 ;}
			if( CtrlSW == 52 )			{hSw = 502 ;}										//ｽｷﾙBT
			if( CtrlSW == 53 )			{hSw = 503 ;}
			if( CtrlSW == 54 )			{hSw = 504 ;}
			if( CtrlSW == 55 )			{hSw = 505 ;}
			if( CtrlSW == 56 )			{hSw = 506 ;}

			if( GUI.Button( new Rect( 0,0,Screen.width,Screen.height ) , "" , NonSty ) )
			{
				keySw = hSw ;
			}
			if( Inkey != 0 )
			{
				keySw = hSw ;
				Inkey = 0 ;
			}
			if( keySw >= -4 && keySw <= 6 && keySw != 0 )			{keySw = hSw ;}
		}
		// Disarm list rows give 51-57.
		if( CtrlSW == 7 )
		{
			if( GUI.Button( new Rect( Btp11Pr[4] , Btp11Pr[5] , Btp11Pr[6] , Btp11Pr[7] ) , "" , NonSty ) )
			{
				keySw = 51 ;
			}
			if( GUI.Button( new Rect( Btp12Pr[4] , Btp12Pr[5] , Btp12Pr[6] , Btp12Pr[7] ) , "" , NonSty ) )
			{
				keySw = 52 ;
			}
			if( GUI.Button( new Rect( Btp13Pr[4] , Btp13Pr[5] , Btp13Pr[6] , Btp13Pr[7] ) , "" , NonSty ) )
			{
				keySw = 53 ;
			}
			if( GUI.Button( new Rect( Btp14Pr[4] , Btp14Pr[5] , Btp14Pr[6] , Btp14Pr[7] ) , "" , NonSty ) )
			{
				keySw = 54 ;
			}
			if( GUI.Button( new Rect( Btp15Pr[4] , Btp15Pr[5] , Btp15Pr[6] , Btp15Pr[7] ) , "" , NonSty ) )
			{
				keySw = 55 ;
			}
			if( GUI.Button( new Rect( Btp16Pr[4] , Btp16Pr[5] , Btp16Pr[6] , Btp16Pr[7] ) , "" , NonSty ) )
			{
				keySw = 56 ;
			}
			if( GUI.Button( new Rect( Btp17Pr[4] , Btp17Pr[5] , Btp17Pr[6] , Btp17Pr[7] ) , "" , NonSty ) )
			{
				keySw = 57 ;
			}
		}
		// Trap grid gives 60 + trap ID; the back cell Tp00 counts as ID 0 and gives 60.
		if( CtrlSW == 8 )
		{
			if( GUI.Button( new Rect( Tp01Btn[4] , Tp01Btn[5] , Tp01Btn[6] , Tp01Btn[7] ) , "" , NonSty ) )
			{
				keySw = 61 ;
			}
			if( GUI.Button( new Rect( Tp02Btn[4] , Tp02Btn[5] , Tp02Btn[6] , Tp02Btn[7] ) , "" , NonSty ) )
			{
				keySw = 62 ;
			}
			if( GUI.Button( new Rect( Tp03Btn[4] , Tp03Btn[5] , Tp03Btn[6] , Tp03Btn[7] ) , "" , NonSty ) )
			{
				keySw = 63 ;
			}
			if( GUI.Button( new Rect( Tp04Btn[4] , Tp04Btn[5] , Tp04Btn[6] , Tp04Btn[7] ) , "" , NonSty ) )
			{
				keySw = 64 ;
			}
			if( GUI.Button( new Rect( Tp05Btn[4] , Tp05Btn[5] , Tp05Btn[6] , Tp05Btn[7] ) , "" , NonSty ) )
			{
				keySw = 65 ;
			}
			if( GUI.Button( new Rect( Tp06Btn[4] , Tp06Btn[5] , Tp06Btn[6] , Tp06Btn[7] ) , "" , NonSty ) )
			{
				keySw = 66 ;
			}
			if( GUI.Button( new Rect( Tp07Btn[4] , Tp07Btn[5] , Tp07Btn[6] , Tp07Btn[7] ) , "" , NonSty ) )
			{
				keySw = 67 ;
			}
			if( GUI.Button( new Rect( Tp08Btn[4] , Tp08Btn[5] , Tp08Btn[6] , Tp08Btn[7] ) , "" , NonSty ) )
			{
				keySw = 68 ;
			}
			if( GUI.Button( new Rect( Tp09Btn[4] , Tp09Btn[5] , Tp09Btn[6] , Tp09Btn[7] ) , "" , NonSty ) )
			{
				keySw = 69 ;
			}
			if( GUI.Button( new Rect( Tp10Btn[4] , Tp10Btn[5] , Tp10Btn[6] , Tp10Btn[7] ) , "" , NonSty ) )
			{
				keySw = 70 ;
			}
			if( GUI.Button( new Rect( Tp11Btn[4] , Tp11Btn[5] , Tp11Btn[6] , Tp11Btn[7] ) , "" , NonSty ) )
			{
				keySw = 71 ;
			}
			if( GUI.Button( new Rect( Tp12Btn[4] , Tp12Btn[5] , Tp12Btn[6] , Tp12Btn[7] ) , "" , NonSty ) )
			{
				keySw = 72 ;
			}
			if( GUI.Button( new Rect( Tp13Btn[4] , Tp13Btn[5] , Tp13Btn[6] , Tp13Btn[7] ) , "" , NonSty ) )
			{
				keySw = 73 ;
			}
			if( GUI.Button( new Rect( Tp14Btn[4] , Tp14Btn[5] , Tp14Btn[6] , Tp14Btn[7] ) , "" , NonSty ) )
			{
				keySw = 74 ;
			}
			if( GUI.Button( new Rect( Tp15Btn[4] , Tp15Btn[5] , Tp15Btn[6] , Tp15Btn[7] ) , "" , NonSty ) )
			{
				keySw = 75 ;
			}
			if( GUI.Button( new Rect( Tp16Btn[4] , Tp16Btn[5] , Tp16Btn[6] , Tp16Btn[7] ) , "" , NonSty ) )
			{
				keySw = 76 ;
			}
			if( GUI.Button( new Rect( Tp17Btn[4] , Tp17Btn[5] , Tp17Btn[6] , Tp17Btn[7] ) , "" , NonSty ) )
			{
				keySw = 77 ;
			}
			if( GUI.Button( new Rect( Tp18Btn[4] , Tp18Btn[5] , Tp18Btn[6] , Tp18Btn[7] ) , "" , NonSty ) )
			{
				keySw = 78 ;
			}
			if( GUI.Button( new Rect( Tp19Btn[4] , Tp19Btn[5] , Tp19Btn[6] , Tp19Btn[7] ) , "" , NonSty ) )
			{
				keySw = 79 ;
			}
			if( GUI.Button( new Rect( Tp20Btn[4] , Tp20Btn[5] , Tp20Btn[6] , Tp20Btn[7] ) , "" , NonSty ) )
			{
				keySw = 80 ;
			}
			if( GUI.Button( new Rect( Tp00Btn[4] , Tp00Btn[5] , Tp00Btn[6] , Tp00Btn[7] ) , "" , NonSty ) )
			{
				keySw = 60 ;
			}
		}
		// Open list rows give 83-89.
		if( CtrlSW == 13 )
		{
			if( GUI.Button( new Rect( Btp11Pr[4] , Btp11Pr[5] , Btp11Pr[6] , Btp11Pr[7] ) , "" , NonSty ) )
			{
				keySw = 83 ;
			}
			if( GUI.Button( new Rect( Btp12Pr[4] , Btp12Pr[5] , Btp12Pr[6] , Btp12Pr[7] ) , "" , NonSty ) )
			{
				keySw = 84 ;
			}
			if( GUI.Button( new Rect( Btp13Pr[4] , Btp13Pr[5] , Btp13Pr[6] , Btp13Pr[7] ) , "" , NonSty ) )
			{
				keySw = 85 ;
			}
			if( GUI.Button( new Rect( Btp14Pr[4] , Btp14Pr[5] , Btp14Pr[6] , Btp14Pr[7] ) , "" , NonSty ) )
			{
				keySw = 86 ;
			}
			if( GUI.Button( new Rect( Btp15Pr[4] , Btp15Pr[5] , Btp15Pr[6] , Btp15Pr[7] ) , "" , NonSty ) )
			{
				keySw = 87 ;
			}
			if( GUI.Button( new Rect( Btp16Pr[4] , Btp16Pr[5] , Btp16Pr[6] , Btp16Pr[7] ) , "" , NonSty ) )
			{
				keySw = 88 ;
			}
			if( GUI.Button( new Rect( Btp17Pr[4] , Btp17Pr[5] , Btp17Pr[6] , Btp17Pr[7] ) , "" , NonSty ) )
			{
				keySw = 89 ;
			}
		}
		// Magic list rows give 91-97.
		if( CtrlSW == 14 )
		{
			if( GUI.Button( new Rect( Btp11Pr[4] , Btp11Pr[5] , Btp11Pr[6] , Btp11Pr[7] ) , "" , NonSty ) )
			{
				keySw = 91 ;
			}
			if( GUI.Button( new Rect( Btp12Pr[4] , Btp12Pr[5] , Btp12Pr[6] , Btp12Pr[7] ) , "" , NonSty ) )
			{
				keySw = 92 ;
			}
			if( GUI.Button( new Rect( Btp13Pr[4] , Btp13Pr[5] , Btp13Pr[6] , Btp13Pr[7] ) , "" , NonSty ) )
			{
				keySw = 93 ;
			}
			if( GUI.Button( new Rect( Btp14Pr[4] , Btp14Pr[5] , Btp14Pr[6] , Btp14Pr[7] ) , "" , NonSty ) )
			{
				keySw = 94 ;
			}
			if( GUI.Button( new Rect( Btp15Pr[4] , Btp15Pr[5] , Btp15Pr[6] , Btp15Pr[7] ) , "" , NonSty ) )
			{
				keySw = 95 ;
			}
			if( GUI.Button( new Rect( Btp16Pr[4] , Btp16Pr[5] , Btp16Pr[6] , Btp16Pr[7] ) , "" , NonSty ) )
			{
				keySw = 96 ;
			}
			if( GUI.Button( new Rect( Btp17Pr[4] , Btp17Pr[5] , Btp17Pr[6] , Btp17Pr[7] ) , "" , NonSty ) )
			{
				keySw = 97 ;
			}
		}
		// Spell rows give 101-104; 104 is the back row.
		if( CtrlSW == 15 )
		{
			if( GUI.Button( new Rect( Mgc01[4] , Mgc01[5] , Mgc01[6] , Mgc01[7] ) , "" , NonSty ) )
			{
				keySw = 101 ;
			}
			if( GUI.Button( new Rect( Mgc02[4] , Mgc02[5] , Mgc02[6] , Mgc02[7] ) , "" , NonSty ) )
			{
				keySw = 102 ;
			}
			if( GUI.Button( new Rect( Mgc03[4] , Mgc03[5] , Mgc03[6] , Mgc03[7] ) , "" , NonSty ) )
			{
				keySw = 103 ;
			}
			if( GUI.Button( new Rect( Mgc04[4] , Mgc04[5] , Mgc04[6] , Mgc04[7] ) , "" , NonSty ) )
			{
				keySw = 104 ;
			}
		}
		// Quit dialog. Once a choice is made, each call only counts QuitEntCnt, so Update can act
		// after KDB.KeyResponse calls.
		if( CtrlSW == -999 )								// QUITmsg
		{
			if( KDB.QuitEntSW >= 1 )
			{
				KDB.QuitEntCnt++ ;
				return ;
			}

			if( GUI.Button( new Rect( KDB.EndYs[4] , KDB.EndYs[5] , KDB.EndYs[6] , KDB.EndYs[7] ) , "" , NonSty ) )
			{
				KDB.QuitEntSW = 1 ;
			};
			if( GUI.Button( new Rect( KDB.EndNo[4] , KDB.EndNo[5] , KDB.EndNo[6] , KDB.EndNo[7] ) , "" , NonSty ) )
			{
				KDB.QuitEntSW = 2 ;
			};

			if( keySw != 0 )
			{
				// QuitCursor sits at x -120 (quit) or 120 (stay). Left or right flips the sign,
				// decide picks by position, and back always picks stay (2). Example: cursor at
				// 120, left → -120, decide → QuitEntSW 1.
				float wQd = GameObject.Find("QuitCursor").transform.position.x ;
				
				if( keySw == 3 || keySw == 4 )				{wQd *= -1 ;}
				if( keySw == 3 || keySw == 4 )			{GameObject.Find("SEPlayer").SendMessage("SE03Play") ;}

				if( keySw == 5 && wQd == -120 )			{KDB.QuitEntSW = 1 ;}
				if( keySw == 5 && wQd ==  120 )			{KDB.QuitEntSW = 2 ;}

				if( keySw == 6 && wQd == -120 )			{KDB.QuitEntSW = 2 ;}
				if( keySw == 6 && wQd ==  120 )			{KDB.QuitEntSW = 2 ;}

				GameObject.Find("QuitCursor").transform.position = new Vector3( wQd,-25,-120 ) ;
			}

			// Snaps the cursor to the chosen side, whether the choice came from a button or a key.
			if( KDB.QuitEntSW == 1 )		{GameObject.Find("QuitCursor").transform.position = new Vector3( -120 ,-25,-120 ) ;}
			if( KDB.QuitEntSW == 2 )		{GameObject.Find("QuitCursor").transform.position = new Vector3(  120 ,-25,-120 ) ;}

			if( KDB.QuitEntSW >= 1 && keySw != 6 )			{GameObject.Find("SEPlayer").SendMessage("SE01Play") ;}
			if( KDB.QuitEntSW >= 1 && keySw == 6 )			{GameObject.Find("SEPlayer").SendMessage("SE02Play") ;}

			// While the dialog is open, all other handling is skipped.
			return ;
		}

		//----▲ｴﾘｻ表示------------------------------------------------
		if( GUI.Button( new Rect( EzySta[4] , EzySta[5] , EzySta[6] , EzySta[7] ), "" , NonSty ) )
		{
			// The status area yields code 10, which toggles KDB.KDBEzySW after the wait.
			keySw = 10 ;
		}
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp") ;

		//----▲ﾀｯﾁﾓｰﾄﾞ-------------------------------------------
		if( KeySetProc() == 8 )		{keySw = 8 ;}

		//----▲ｹｰｿﾌﾟﾈﾙ-------------------------------------------
		if( keySw == 0 )		{return ;}

		// Up on the chest menu adds 80 to Cursor150's y. Past the top row (118), it wraps to the
		// fifth option by parking Cursor150 at y -42 and showing Cursor300. From the fifth option,
		// -42 + 80 = 38 shows Cursor150 on the lower pair again. aWk stops the second test from
		// undoing the first.
		if( keySw == 1 )
		{
			if( CtrlSW == 4 )			//titleKai
			{
				Vector3 a1 = GameObject.Find("Cursor150").transform.position ;
				Vector3 a2 = GameObject.Find("Cursor300").transform.position ;
				short  aWk = 0 ;
				a1.y = a1.y + 80 ;
				if( a1.y > 118 && aWk == 0 )
				{
					aWk = 1 ;
					a1.z = 100.0f ;
					a2.z = -20.0f ;
					a1.y = -42 ;
				}
				if( a1.y <= 118 && aWk == 0 )
				{
					aWk = 1 ;
					a1.z = -20.0f ;
					a2.z = 100.0f ;
				}
				GameObject.Find("Cursor150").transform.position = a1 ;
				GameObject.Find("Cursor300").transform.position = a2 ;
			}
			// List cursors step 80 and wrap to the bottom row when they pass the top. Member lists
			// go 225 → -255 (7 rows), the trap grid 230 → -250, and the spell list 123 → -117 (4
			// rows). Example: member cursor at 225, up → 305 > 225 → -255.
			if( CtrlSW == 5 || CtrlSW == 7 || CtrlSW == 8 || CtrlSW == 13 || CtrlSW == 14 || CtrlSW == 15 )			//treaCUR
			{
				wCurPs.y = wCurPs.y + 80 ;
				if( CtrlSW == 5 && wCurPs.y > 225 )					{wCurPs.y = -255 ;}
				if( CtrlSW == 7 && wCurPs.y > 225 )					{wCurPs.y = -255 ;}
				if( CtrlSW == 8 && wCurPs.y > 230 )					{wCurPs.y = -250 ;}
				if( CtrlSW == 13 && wCurPs.y > 225 )				{wCurPs.y = -255 ;}
				if( CtrlSW == 14 && wCurPs.y > 225 )				{wCurPs.y = -255 ;}
				if( CtrlSW == 15 && wCurPs.y > 123 )				{wCurPs.y = -117 ;}
				wCur.transform.position = wCurPs ;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play") ;
			return ;
		}
		if( keySw == 2 )
		{
			// Down from the lower pair (38) gives -42, the fifth option. Going below -42 wraps to
			// the top row at 118 with Cursor150 shown.
			if( CtrlSW == 4 )			//titleKai
			{
				Vector3 a1 = GameObject.Find("Cursor150").transform.position ;
				Vector3 a2 = GameObject.Find("Cursor300").transform.position ;
				short  aWk = 0 ;
				a1.y = a1.y - 80 ;
				if( a1.y == -42 && aWk == 0 )
				{
					aWk = 1 ;
					a1.z = 100.0f ;
					a2.z = -20.0f ;
				}
				if( a1.y < -42 && aWk == 0 )
				{
					aWk = 1 ;
					a1.z = -20.0f ;
					a2.z = 100.0f ;
					a1.y = 118 ;
				}
				GameObject.Find("Cursor150").transform.position = a1 ;
				GameObject.Find("Cursor300").transform.position = a2 ;
			}
			// Down wraps from the bottom row to the top, e.g. -255 − 80 = -335 → 225 on member
			// lists.
			if( CtrlSW == 5 || CtrlSW == 7 || CtrlSW == 8 || CtrlSW == 13 || CtrlSW == 14 || CtrlSW == 15 )				//treaCUR
			{
				wCurPs.y = wCurPs.y - 80 ;
				if( CtrlSW == 5 && wCurPs.y < -255 )				{wCurPs.y = 225 ;}
				if( CtrlSW == 7 && wCurPs.y < -255 )				{wCurPs.y = 225 ;}
				if( CtrlSW == 8 && wCurPs.y < -250 )				{wCurPs.y = 230 ;}
				if( CtrlSW == 13 && wCurPs.y < -255 )				{wCurPs.y = 225 ;}
				if( CtrlSW == 14 && wCurPs.y < -255 )				{wCurPs.y = 225 ;}
				if( CtrlSW == 15 && wCurPs.y < -117 )				{wCurPs.y = 123 ;}
				wCur.transform.position = wCurPs ;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play") ;
			return ;
		}
		if( keySw == 3 )
		{
			// Left and right both swap Cursor150 between the columns at x 55 and 205, but only
			// while it is shown (z ≤ -20).
			if( CtrlSW == 4 )			//titleKai
			{
				Vector3 a1 = GameObject.Find("Cursor150").transform.position ;
				short  aWk = 0 ;
				if( a1.z <= -20 && a1.x == 55 && aWk == 0 )
				{
					aWk = 1 ;
					a1.x = 205 ;
				}
				if( a1.z <= -20 && a1.x == 205 && aWk == 0 )
				{
					aWk = 1 ;
					a1.x = 55 ;
				}

				GameObject.Find("Cursor150").transform.position = a1 ;
			}
			// Trap grid columns cycle leftward: -190 → 190, 0 → -190, 190 → 0.
			if( CtrlSW == 8 && wCurPs.x == -190 )				//tp00
			{
				wCur.transform.position = new Vector3( 190,wCurPs.y,wCurPs.z ) ;
			}
			if( CtrlSW == 8 && wCurPs.x == 0 )				//tp00
			{
				wCur.transform.position = new Vector3( -190,wCurPs.y,wCurPs.z ) ;
			}
			if( CtrlSW == 8 && wCurPs.x == 190 )				//tp00
			{
				wCur.transform.position = new Vector3( 0,wCurPs.y,wCurPs.z ) ;
			}

			GameObject.Find("SEPlayer").SendMessage("SE03Play") ;
			return ;
		}
		if( keySw == 4 )
		{
			if( CtrlSW == 4 )			//titleKai
			{
				Vector3 a1 = GameObject.Find("Cursor150").transform.position ;
				short  aWk = 0 ;
				if( a1.z <= -20 && a1.x == 55 && aWk == 0 )
				{
					aWk = 1 ;
					a1.x = 205 ;
				}
				if( a1.z <= -20 && a1.x == 205 && aWk == 0 )
				{
					aWk = 1 ;
					a1.x = 55 ;
				}

				GameObject.Find("Cursor150").transform.position = a1 ;
			}
			// Rightward: -190 → 0, 0 → 190, 190 → -190.
			if( CtrlSW == 8 && wCurPs.x == -190 )				//tp00
			{
				wCur.transform.position = new Vector3( 0,wCurPs.y,wCurPs.z ) ;
			}
			if( CtrlSW == 8 && wCurPs.x == 0 )				//tp00
			{
				wCur.transform.position = new Vector3( 190,wCurPs.y,wCurPs.z ) ;
			}
			if( CtrlSW == 8 && wCurPs.x == 190 )				//tp00
			{
				wCur.transform.position = new Vector3( -190,wCurPs.y,wCurPs.z ) ;
			}

			GameObject.Find("SEPlayer").SendMessage("SE03Play") ;
			return ;
		}
		// Decide turns the cursor position into the code the matching on-screen button gives, so
		// keys and taps share the handling below. A position not listed leaves keySw at 5, which
		// nothing below acts on.
		if( keySw == 5 )					//Dicision
		{
			if( CtrlSW == 4 && wCurPs.x ==  55 && wCurPs.y == 118 )			{keySw = 31 ;}				//titleKai
			if( CtrlSW == 4 && wCurPs.x == 205 && wCurPs.y == 118 )			{keySw = 32 ;}				//titleKai
			if( CtrlSW == 4 && wCurPs.x ==  55 && wCurPs.y ==  38 )			{keySw = 33 ;}				//titleKai
			if( CtrlSW == 4 && wCurPs.x == 205 && wCurPs.y ==  38 )			{keySw = 34 ;}				//titleKai
			if( CtrlSW == 4 && wCurPs.x == 130 && wCurPs.y == -42 )			{keySw = 35 ;}				//titleKai

			// Rows at y 225 down to -255 give 41-47, which is then shifted per screen: disarm +10
			// (51-57), open +42 (83-89), magic +50 (91-97). Example: open list, third row y 65 →
			// 43 + 42 = 85 → slot 2.
			if( CtrlSW == 5 || CtrlSW == 7 || CtrlSW == 13 || CtrlSW == 14 )				//treaCur
			{
				if( wCurPs.y ==  225 ) 			{keySw = 41 ;}
				if( wCurPs.y ==  145 ) 			{keySw = 42 ;}
				if( wCurPs.y ==   65 ) 			{keySw = 43 ;}
				if( wCurPs.y ==  -15 ) 			{keySw = 44 ;}
				if( wCurPs.y ==  -95 ) 			{keySw = 45 ;}
				if( wCurPs.y == -175 ) 			{keySw = 46 ;}
				if( wCurPs.y == -255 ) 			{keySw = 47 ;}

				if( CtrlSW == 7 )				{keySw += 10 ;}
				if( CtrlSW == 13 )				{keySw += 42 ;}
				if( CtrlSW == 14 )				{keySw += 50 ;}

			}
			if( CtrlSW == 15 && wCurPs.y ==  123 )			{keySw = 101 ;}							//magic
			if( CtrlSW == 15 && wCurPs.y ==   43 )			{keySw = 102 ;}							//magic
			if( CtrlSW == 15 && wCurPs.y ==  -37 )			{keySw = 103 ;}							//magic
			if( CtrlSW == 15 && wCurPs.y == -117 )			{keySw = 104 ;}							//magic

			// Trap grid: columns x -190, 0 and 190 with rows y 230 down to -250 give 61-67, 68-74
			// and 75-80; the bottom-right cell gives 60.
			if( CtrlSW == 8 && wCurPs.x == -190 && wCurPs.y == 230 )			{keySw = 61 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x == -190 && wCurPs.y == 150 )			{keySw = 62 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x == -190 && wCurPs.y ==  70 )			{keySw = 63 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x == -190 && wCurPs.y ==  -10 )			{keySw = 64 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x == -190 && wCurPs.y ==  -90 )			{keySw = 65 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x == -190 && wCurPs.y == -170 )			{keySw = 66 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x == -190 && wCurPs.y == -250 )			{keySw = 67 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==    0 && wCurPs.y == 230 )			{keySw = 68 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==    0 && wCurPs.y == 150 )			{keySw = 69 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==    0 && wCurPs.y ==  70 )			{keySw = 70 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==    0 && wCurPs.y ==  -10 )			{keySw = 71 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==    0 && wCurPs.y ==  -90 )			{keySw = 72 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==    0 && wCurPs.y == -170 )			{keySw = 73 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==    0 && wCurPs.y == -250 )			{keySw = 74 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==  190 && wCurPs.y == 230 )			{keySw = 75 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==  190 && wCurPs.y == 150 )			{keySw = 76 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==  190 && wCurPs.y ==  70 )			{keySw = 77 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==  190 && wCurPs.y ==  -10 )			{keySw = 78 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==  190 && wCurPs.y ==  -90 )			{keySw = 79 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==  190 && wCurPs.y == -170 )			{keySw = 80 ;}	//tp00
			if( CtrlSW == 8 && wCurPs.x ==  190 && wCurPs.y == -250 )			{keySw = 60 ;}	//tp00
		}
		// Back moves the screen's cursor to its back row and queues that row's code (35, 47, 57,
		// 60, 89, 97 or 104) directly, skipping the colour check used for row picks below.
		if( keySw == 6 )						//BackSpu
		{
			if( CtrlSW == 4 )		{GameObject.Find("Cursor150").transform.position = new Vector3( 55,-42,100 ) ;
									GameObject.Find("Cursor300").transform.position = new Vector3( 130,-42,-20 ) ;
									EnterSW = 35 ;}									//titleKai
			if( CtrlSW == 5 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160,-255,-110 ) ;
									EnterSW = 47 ;}				//treaCUR
			if( CtrlSW == 7 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160,-255,-110 ) ;
									EnterSW = 57 ;}				//treaCUR
			if( CtrlSW == 8 )		{GameObject.Find("Cursor190").transform.position = new Vector3( 190,-250,-120 ) ;
									EnterSW = 60 ;}												//tp00
			if( CtrlSW == 13 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160,-255,-110 ) ;
									EnterSW = 89 ;}												//treaCUR
			if( CtrlSW == 14 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160,-255,-110 ) ;
									EnterSW = 97 ;}												//treaCUR
			if( CtrlSW == 15 )		{GameObject.Find("Cursor300").transform.position = new Vector3( 130,-117,-130 ) ;
									EnterSW = 104 ; }				//magic

			GameObject.Find("SEPlayer").SendMessage("SE02Play") ;
			return ;
		}
		// F12 or the R key: return to the title after the wait.
		if( keySw == 7 )
		{
			GameObject.Find("SEPlayer").SendMessage("SE04Play") ;
			EnterSW = 7 ;
			return ;
		}
		// Help after the fade.
		if( keySw == 9 )
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = 9 ;
			return ;
		}
		if( keySw == 10 )					// エリサ表
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = 10 ;
			return ;
		}

		// Code 8 has no wait: the controller layout changes at once and no EnterSW is set.
		if( keySw == 8 )					// コントローラー変更
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			CPositionSet.CtrlPositionChange() ;
		}

		// Each of these single codes only plays the decide sound and queues itself for Update.
		if( keySw == 21 )						//memoGo
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 22 )						//memoGo
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 23 )						//medoGo
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}

		if( keySw == 48 )						//tp01
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 58 )						//tpDestry
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 59 )						//BT26
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 81 )						//MagBack
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 82 )						//mag01
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 105 )						//errB
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}

		if( keySw == 501 )						//tpEnd
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 502 )						//jbs03
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 503 )						//jbs06
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 504 )						//jbs04
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 505 )						//jbs05
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		if( keySw == 506 )						//jbs25
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}			//seCALL


		// Menu choice: both cursors are parked (z 100), then the chosen one is put on its option
		// so it stays marked during the wait.
		if( keySw >= 31 && keySw <= 35 )					//menuGo
		{
			GameObject.Find("Cursor150").transform.position = new Vector3( 55,118,100  ) ;
			GameObject.Find("Cursor300").transform.position = new Vector3( 130,-42,100 ) ;

			if( keySw == 31 )
			{
				GameObject.Find("Cursor150").transform.position = new Vector3( 55,118,-20  ) ;
			}
			if( keySw == 32 )
			{
				GameObject.Find("Cursor150").transform.position = new Vector3( 205,118,-20  ) ;
			}
			if( keySw == 33 )
			{
				GameObject.Find("Cursor150").transform.position = new Vector3( 55,38,-20  ) ;
			}
			if( keySw == 34 )
			{
				GameObject.Find("Cursor150").transform.position = new Vector3( 205,38,-20  ) ;
			}
			if( keySw == 35 )
			{
				GameObject.Find("Cursor300").transform.position = new Vector3( 130,-42,-20 ) ;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			EnterSW = keySw ;
		}
		// A member row is accepted only if its text colour is not KDB.Iro[4]. ObjSetting(4..7)
		// gives that colour to empty slots and to the seven listed states, so those members cannot
		// be picked. The sound plays either way.
		if( keySw >= 41 && keySw <= 47 )					//treaPc
		{
			short waRe = 0 ;
			if( GameObject.Find("PcSel01").guiText.material.color != KDB.Iro[4] && keySw == 41 )
			{
				wCur.transform.position = new Vector3( 160,225,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel02").guiText.material.color != KDB.Iro[4] && keySw == 42 )
			{
				wCur.transform.position = new Vector3( 160,145,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel03").guiText.material.color != KDB.Iro[4] && keySw == 43 )
			{
				wCur.transform.position = new Vector3( 160,65,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel04").guiText.material.color != KDB.Iro[4] && keySw == 44 )
			{
				wCur.transform.position = new Vector3( 160,-15,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel05").guiText.material.color != KDB.Iro[4] && keySw == 45 )
			{
				wCur.transform.position = new Vector3( 160,-95,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel06").guiText.material.color != KDB.Iro[4] && keySw == 46 )
			{
				wCur.transform.position = new Vector3( 160,-175,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel07").guiText.material.color != KDB.Iro[4] && keySw == 47 )
			{
				wCur.transform.position = new Vector3( 160,-255,-110 ) ;
				waRe = 1 ;
			}

			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			if( waRe == 1 )
			{
				EnterSW = keySw ;
			}
		}

		// Disarm list: same colour test.
		if( keySw >= 51 && keySw <= 57 )					//magicPc
		{
			short waRe = 0 ;
			if( GameObject.Find("PcSel01").guiText.material.color != KDB.Iro[4] && keySw == 51 )
			{
				wCur.transform.position = new Vector3( 160,225,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel02").guiText.material.color != KDB.Iro[4] && keySw == 52 )
			{
				wCur.transform.position = new Vector3( 160,145,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel03").guiText.material.color != KDB.Iro[4] && keySw == 53 )
			{
				wCur.transform.position = new Vector3( 160,65,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel04").guiText.material.color != KDB.Iro[4] && keySw == 54 )
			{
				wCur.transform.position = new Vector3( 160,-15,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel05").guiText.material.color != KDB.Iro[4] && keySw == 55 )
			{
				wCur.transform.position = new Vector3( 160,-95,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel06").guiText.material.color != KDB.Iro[4] && keySw == 56 )
			{
				wCur.transform.position = new Vector3( 160,-175,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel07").guiText.material.color != KDB.Iro[4] && keySw == 57 )
			{
				wCur.transform.position = new Vector3( 160,-255,-110 ) ;
				waRe = 1 ;
			}

			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			if( waRe == 1 )
			{
				EnterSW = keySw ;
			}
		}

		// Any trap cell is accepted; the cursor is put on the picked cell for the wait.
		if( keySw >= 60 && keySw <= 80 )					//tp02
		{
			if( keySw == 61 )							{wCur.transform.position = new Vector3( -190,230,-110 ) ;}
			if( keySw == 62 )							{wCur.transform.position = new Vector3( -190,150,-110 ) ;}
			if( keySw == 63 )							{wCur.transform.position = new Vector3( -190, 70,-110 ) ;}
			if( keySw == 64 )							{wCur.transform.position = new Vector3( -190,-10,-110 ) ;}
			if( keySw == 65 )							{wCur.transform.position = new Vector3( -190,-90,-110 ) ;}
			if( keySw == 66 )							{wCur.transform.position = new Vector3( -190,-170,-110 ) ;}
			if( keySw == 67 )							{wCur.transform.position = new Vector3( -190,-250,-110 ) ;}
			if( keySw == 68 )							{wCur.transform.position = new Vector3(    0,230,-110 ) ;}
			if( keySw == 69 )							{wCur.transform.position = new Vector3(    0,150,-110 ) ;}
			if( keySw == 70 )							{wCur.transform.position = new Vector3(    0, 70,-110 ) ;}
			if( keySw == 71 )							{wCur.transform.position = new Vector3(    0,-10,-110 ) ;}
			if( keySw == 72 )							{wCur.transform.position = new Vector3(    0,-90,-110 ) ;}
			if( keySw == 73 )							{wCur.transform.position = new Vector3(    0,-170,-110 ) ;}
			if( keySw == 74 )							{wCur.transform.position = new Vector3(    0,-250,-110 ) ;}
			if( keySw == 75 )							{wCur.transform.position = new Vector3(  190,230,-110 ) ;}
			if( keySw == 76 )							{wCur.transform.position = new Vector3(  190,150,-110 ) ;}
			if( keySw == 77 )							{wCur.transform.position = new Vector3(  190,70, -110 ) ;}
			if( keySw == 78 )							{wCur.transform.position = new Vector3(  190,-10,-110 ) ;}
			if( keySw == 79 )							{wCur.transform.position = new Vector3(  190,-90,-110 ) ;}
			if( keySw == 80 )							{wCur.transform.position = new Vector3(  190,-170,-110 ) ;}
			if( keySw == 60 )							{wCur.transform.position = new Vector3(  190,-250,-110 ) ;}

			EnterSW = keySw ;
		}

		// Open list: same colour test.
		if( keySw >= 83 && keySw <= 89 )					//mag04
		{
			short waRe = 0 ;
			if( GameObject.Find("PcSel01").guiText.material.color != KDB.Iro[4] && keySw == 83 )
			{
				wCur.transform.position = new Vector3( 160,225,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel02").guiText.material.color != KDB.Iro[4] && keySw == 84 )
			{
				wCur.transform.position = new Vector3( 160,145,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel03").guiText.material.color != KDB.Iro[4] && keySw == 85 )
			{
				wCur.transform.position = new Vector3( 160,65,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel04").guiText.material.color != KDB.Iro[4] && keySw == 86 )
			{
				wCur.transform.position = new Vector3( 160,-15,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel05").guiText.material.color != KDB.Iro[4] && keySw == 87 )
			{
				wCur.transform.position = new Vector3( 160,-95,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel06").guiText.material.color != KDB.Iro[4] && keySw == 88 )
			{
				wCur.transform.position = new Vector3( 160,-175,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel07").guiText.material.color != KDB.Iro[4] && keySw == 89 )
			{
				wCur.transform.position = new Vector3( 160,-255,-110 ) ;
				waRe = 1 ;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			
			if( waRe == 1 )
			{
				EnterSW = keySw ;
			}
		}

		// Magic list: same colour test.
		if( keySw >= 91 && keySw <= 97 )					//mag04OFF
		{
			short waRe = 0 ;
			if( GameObject.Find("PcSel01").guiText.material.color != KDB.Iro[4] && keySw == 91 )
			{
				wCur.transform.position = new Vector3( 160,225,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel02").guiText.material.color != KDB.Iro[4] && keySw == 92 )
			{
				wCur.transform.position = new Vector3( 160,145,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel03").guiText.material.color != KDB.Iro[4] && keySw == 93 )
			{
				wCur.transform.position = new Vector3( 160,65,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel04").guiText.material.color != KDB.Iro[4] && keySw == 94 )
			{
				wCur.transform.position = new Vector3( 160,-15,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel05").guiText.material.color != KDB.Iro[4] && keySw == 95 )
			{
				wCur.transform.position = new Vector3( 160,-95,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel06").guiText.material.color != KDB.Iro[4] && keySw == 96 )
			{
				wCur.transform.position = new Vector3( 160,-175,-110 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("PcSel07").guiText.material.color != KDB.Iro[4] && keySw == 97 )
			{
				wCur.transform.position = new Vector3( 160,-255,-110 ) ;
				waRe = 1 ;
			}

			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			if( waRe == 1 )
			{
				EnterSW = keySw ;
			}
		}

		// Spell rows are tested against the colour of the Mgc01-Mgc04 texts.
		if( keySw >= 101 && keySw <= 104 )					//mag03Sel
		{
			short waRe = 0 ;
			if( GameObject.Find("Mgc01").guiText.material.color != KDB.Iro[4] && keySw == 101 )
			{
				wCur.transform.position = new Vector3( 130,123,-130 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("Mgc02").guiText.material.color != KDB.Iro[4] && keySw == 102 )
			{
				wCur.transform.position = new Vector3( 130,43,-130 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("Mgc03").guiText.material.color != KDB.Iro[4] && keySw == 103 )
			{
				wCur.transform.position = new Vector3( 130,-37,-130 ) ;
				waRe = 1 ;
			}
			if( GameObject.Find("Mgc04").guiText.material.color != KDB.Iro[4] && keySw == 104 )
			{
				wCur.transform.position = new Vector3( 130,-117,-130 ) ;
				waRe = 1 ;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play") ;
			if( waRe == 1 )
			{
				EnterSW = keySw ;
			}
		}
	}

	/// <summary>
	/// Builds one screen or window chosen by optSW: 0 scene setup from the chest record, 1 gold
	/// share, 2 chest menu, 3 member window frame, 4-7 member list for search, disarm, open or
	/// magic, 8 trap grid, 9 spell list through Script_Assist.
	/// </summary>
	void ObjSetting( short optSW )
	{
		if( optSW == 0 )
		{
			// wkAreaStr[0] holds the comma record from the previous scene or from Start; the
			// indexes used are 1-4, 13-16 and 27-30.
			string[] wEnd = UDB.wkArea.wkAreaStr[0].Split(","[0]) ;
			TreItID1 = short.Parse( wEnd[13] ) ;
			TreItID2 = short.Parse( wEnd[14] ) ;
			TreItID3 = short.Parse( wEnd[15] ) ;
			TreTrapID = short.Parse( wEnd[16] ) ;
			TreMnsID = short.Parse( wEnd[27] ) ;
			TreMnsIx = (short)System.Array.IndexOf( UDB.UDB20Monster.ID , TreMnsID ) ;
			TreGP = int.Parse( wEnd[28] ) ;
			TreEP = int.Parse( wEnd[29] ) ;
			TreGenSW = short.Parse( wEnd[30] ) ;

			// An item ID of 0 or less means no item.
			if( TreItID1 <= 0 )			{TreItID1 = 0 ;}
			if( TreItID2 <= 0 )			{TreItID2 = 0 ;}
			if( TreItID3 <= 0 )			{TreItID3 = 0 ;}

			short wPT = CDB.CDB50ETC.SW[3] ;
			short wPS = (short)System.Array.IndexOf( CDB.CDB05Syozoku.PTID , wPT ) ;
			short wFl = CDB.CDB05Syozoku.FloorID[wPS] ;
			short wPC = 0 ;
			short wIx = 0 ;
			short wJd = 0 ;


			// One pass over the six party slots; slots with an ID of 0 or less are skipped.
			for( short aWk1 = 0 ; aWk1 < 6 ; aWk1++ )
			{
				if( aWk1 == 0 )			{wPC = CDB.CDB05Syozoku.PC01[wPS] ;}
				if( aWk1 == 1 )			{wPC = CDB.CDB05Syozoku.PC02[wPS] ;}
				if( aWk1 == 2 )			{wPC = CDB.CDB05Syozoku.PC03[wPS] ;}
				if( aWk1 == 3 )			{wPC = CDB.CDB05Syozoku.PC04[wPS] ;}
				if( aWk1 == 4 )			{wPC = CDB.CDB05Syozoku.PC05[wPS] ;}
				if( aWk1 == 5 )			{wPC = CDB.CDB05Syozoku.PC06[wPS] ;}

				if( wPC >= 1 )
				{

					wIx = (short)System.Array.IndexOf( CDB.CDB01PC.ID , wPC );

					// wJd sums Jad01 over the party. A positive total shows the TreDisplayWaku
					// frame, otherwise TreDisplayWakuHB is shown.
					wJd = (short)(wJd + CDB.CDB01PC.Jad01[wIx] ) ;

					// Skill 26: a member for whom SkillCheckPC(...,26,2) returns 1 counts when
					// CreRan(1,100) rolls 20 or less.
					short wRc = 20 ;
					short rRh = CRan.CreRan( 1,100) ;
					short wSk = CKansu2.SkillCheckPC( wPC , 26 , 2 ) ;
					if( wSk == 1 && wRc >= rRh )		{wSkl26 ++ ;}

					// If any of record fields 1-4 is 581, each member's TBTSW1 is set. 582 sets
					// TBTSW2 and CDB50ETC.SW[1]. The fields are parsed again for every member.
					if( short.Parse( wEnd[ 1] ) == 581 || short.Parse( wEnd[ 2] ) == 581 ||
						short.Parse( wEnd[ 3] ) == 581 || short.Parse( wEnd[ 4] ) == 581 )       {CDB.CDB01PC.TBTSW1[wIx] = 1;}
					if( short.Parse( wEnd[ 1] ) == 582 || short.Parse( wEnd[ 2] ) == 582 ||
						short.Parse( wEnd[ 3] ) == 582 || short.Parse( wEnd[ 4] ) == 582 )
					{
						CDB.CDB01PC.TBTSW2[wIx] = 1;
						CDB.CDB50ETC.SW[1]=1;
					}
				}
			}
			if( wJd >= 1 )
			{
				GameObject.Find("TreDisplayWaku").transform.position = new Vector3( -180,40,-15 ) ;
			}
			if( wJd <= 0 )
			{
				GameObject.Find("TreDisplayWakuHB").transform.position = new Vector3( -180,40,-15 ) ;
			}


			// EP multipliers stack and truncate: SW[4] ≥ 300 gives ×1.5, then the skill-26 count
			// gives ×1.1 to ×1.6. Example: 100 EP, SW[4] 300, two successes → 150 → (int)(150 ×
			// 1.2f) = 180.
			if( CDB.CDB50ETC.SW[4] >= 300 )
			{
				TreEP = (int)(TreEP * 1.5f) ;
			}
			if( wSkl26 == 1 )		{TreEP = (int)(TreEP * 1.1f) ;}
			if( wSkl26 == 2 )		{TreEP = (int)(TreEP * 1.2f) ;}
			if( wSkl26 == 3 )		{TreEP = (int)(TreEP * 1.3f) ;}
			if( wSkl26 == 4 )		{TreEP = (int)(TreEP * 1.4f) ;}
			if( wSkl26 == 5 )		{TreEP = (int)(TreEP * 1.5f) ;}
			if( wSkl26 >= 6 )		{TreEP = (int)(TreEP * 1.6f) ;}

			// Trap difficulty = (-1 + Dex + Int + Luc) / 3 with integer division, plus
			// CreDiceZoro(2,10), plus a table value. Example: Dex 12, Int 9, Luc 10 → 30 / 3 = 10,
			// then the dice and the table value are added.
			if( TreMnsID >= 1 )
			{
				TreTrapNn = (short)(TreTrapNn + UDB.UDB20Monster.Dex[TreMnsIx] ) ;
				TreTrapNn = (short)(TreTrapNn + UDB.UDB20Monster.Int[TreMnsIx] ) ;
				TreTrapNn = (short)(TreTrapNn + UDB.UDB20Monster.Luc[TreMnsIx] ) ;
				TreTrapNn = (short)(TreTrapNn / 3 + CRan.CreDiceZoro( 2 , 10 )) ;

				short w1 = 0 ;
				short wValue = CRan.CreDice( 2 , 6 ) ;
				short wIndex = 0 ;

				// The table row is picked by wValue from CRan.CreDice(2,6): 4 or less uses wR1, up
				// to 12 or more using wR9. The column is picked by floor band.
				short[] wR1 = { 5,5,5,5 } ;
				short[] wR2 = { 10,10,10,15 } ;
				short[] wR3 = { 15,15,15,25 } ;
				short[] wR4 = { 20,20,20,30 } ;
				short[] wR5 = { 20,25,25,35 } ;
				short[] wR6 = { 20,30,30,40 } ;
				short[] wR7 = { 20,30,40,50 } ;
				short[] wR8 = { 30,40,50,70 } ;
				short[] wR9 = { 40,50,70,60 } ;


				// Floor bands: 1-2 column 0, 3-6 column 1, 7-15 column 2, 16-99 column 3; any
				// other floor keeps column 0. Example: floor 5, wValue 8 → wR5[1] = 25.
				if( wFl >=  1 && wFl <=  2 )		{w1 = 0 ;}
				if( wFl >=  3 && wFl <=  6 )		{w1 = 1 ;}
				if( wFl >=  7 && wFl <= 15 )		{w1 = 2 ;}
				if( wFl >= 16 && wFl <= 99 )		{w1 = 3 ;}

				if( wValue <=  4 )					{wIndex = wR1[w1] ;}
				if( wValue == 5  )					{wIndex = wR2[w1] ;}
				if( wValue == 6  )					{wIndex = wR3[w1] ;}
				if( wValue == 7  )					{wIndex = wR4[w1] ;}
				if( wValue == 8  )					{wIndex = wR5[w1] ;}
				if( wValue == 9  )					{wIndex = wR6[w1] ;}
				if( wValue == 10 )					{wIndex = wR7[w1] ;}
				if( wValue == 11 )					{wIndex = wR8[w1] ;}
				if( wValue >= 12 )					{wIndex = wR9[w1] ;}


				TreTrapNn = (short)(TreTrapNn + wIndex ) ;

				// Debug text for OnGUI's label.
				if( UDB.DebugSW == true )
				{
					string wDebug = "" ;
					wDebug+= "罠難易度:" + TreTrapNn + '\n' ;
					wDebug+= "モンスID:" + UDB.UDB20Monster.ID[TreMnsIx] + " " + UDB.UDB20Monster.KName[TreMnsIx] ;
					wDebug+= "  Dex:" + UDB.UDB20Monster.Dex[TreMnsIx] ;
					wDebug+= "  Int:" + UDB.UDB20Monster.Int[TreMnsIx] ;
					wDebug+= "  Luc:" + UDB.UDB20Monster.Luc[TreMnsIx] ;
					wDebug+= "　揺らぎ:" + wIndex + '\n' ;

					UDB.wkArea.wkAreaStr[5] = wDebug	;

				}
			}

			string tMt = "MonK/MonK991b" ;
			// Empty-chest test: the item IDs (already 0 or more) plus the monster ID. A total of 0
			// or less shows MonK992b and sets TreNotSW to 1. Example: no items and TreMnsID -1 →
			// -1.
			short  tAll1 = (short)(TreItID1 + TreItID2 + TreItID3 + TreMnsID) ;

			if( tAll1 <= 0 )		{tMt = "MonK/MonK992b" ;}
			if( tAll1 <= 0 )		{TreNotSW = 1 ;}
			if( tAll1 >= 1 )		{TreNotSW = 0 ;}

			Material TreMt ;
			TreMt = Resources.Load( tMt ,  typeof ( Material )  ) as Material ;
			GameObject.Find("TreDisplay").renderer.material = TreMt ;

			CPositionSet.GUItextPositionSetTantai( GameObject.Find("GtMoon") , BtMoon ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("EPGPMsg") , EPGPPs ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Skl26Msg") , Sk26Ps ) ;
			// EP is shared out here, once, during scene setup.
			TreEPGPKasan(2) ;
			// The skill-26 notice and sound appear only when at least one member succeeded; the
			// font size from GUItextFontSizeGet(2) is applied to SklMsg01.
			if( wSkl26 >= 1 )
			{
				short wFs = CPositionSet.GUItextFontSizeGet(2) ;

				GameObject.Find("SEPlayer").SendMessage("SE29Play") ;
				GameObject.Find("Skl26Msg").guiText.material.color = KDB.Iro[13];
				GameObject.Find("SklMsg01").guiText.fontSize = wFs;
				GameObject.Find("Skl26Msg").guiText.text = "スキル[戦闘分析]発生" ;
			}

			GameObject.Find("GtMoon").guiText.text = CKansu.Geturei() ;
			GameObject.Find("EPGPMsg").guiText.text = "生き残ったメンバーは " + TreEPKbt + "EP を得た" ;

			// The Arrow is placed at z -150 and turned 180° as the tap marker for the first
			// message.
			GameObject.Find("Arrow").transform.position = new Vector3( 130,-98,-150) ;
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180) ;

		}
		// Gold share for the path without a chest (code 21).
		if( optSW == 1 )
		{
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("EPGPMsg") , EPGPPs ) ;

			TreEPGPKasan(1) ;

			GameObject.Find("TreDisplay").transform.position = new Vector3( -180,40,-10) ;
			GameObject.Find("EPGPMsg").guiText.text = "生き残ったメンバーは " + TreGPKbt + "Ｇ を得た" ;
		}
		// Chest menu: Cursor150 goes on the first command, Cursor300 and the Arrow are parked at z
		// 100, and the labels are placed.
		if( optSW == 2 )
		{
			GameObject.Find("Cursor150").transform.position = new Vector3( 55,118,-20  ) ;
			GameObject.Find("Cursor300").transform.position = new Vector3( 130,-42,100 ) ;
			GameObject.Find("TreDisplay").transform.position = new Vector3( -180,40,-10) ;
		
			GameObject.Find("Arrow").transform.position      = new Vector3( 130,-98,100) ;

			GameObject.Find("EPGPMsg").guiText.text = "＊宝箱を見つけた＊" ;
			GameObject.Find("WinMsg").guiText.text = "" ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Btn01") , Com1Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Btn02") , Com2Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Btn03") , Com3Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Btn04") , Com4Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Btn05") , Com5Ps ) ;
		}
		// Member window: the sub camera is turned on, and the frames and Cursor270 go to layer 9.
		// Cursor150 keeps its x and y but is parked at z 100.
		if( optSW == 3 )
		{
			Vector3 wCurPs = GameObject.Find("Cursor150").transform.position ;

			GameObject.Find("CameraSub").camera.enabled = true ;
			GameObject.Find("TrePtMenWk").layer = 9 ;
			GameObject.Find("TreTitleWaku").layer = 9 ;
			GameObject.Find("Cursor270").layer = 9 ;

			GameObject.Find("TreTitleWaku").transform.position = new Vector3( 0,295,-200 ) ;
			GameObject.Find("TrePtMenWk").transform.position = new Vector3( 160,-15,-100 ) ;
			GameObject.Find("Cursor270").transform.position = new Vector3( 160,225,-110 ) ;
			GameObject.Find("Cursor150").transform.position = new Vector3( wCurPs.x ,wCurPs.y,100 ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("PcSel01") , Men1Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("PcSel02") , Men2Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("PcSel03") , Men3Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("PcSel04") , Men4Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("PcSel05") , Men5Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("PcSel06") , Men6Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("PcSel07") , Men7Ps ) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("TitleMsg") , TtlePs ) ;

			CPositionSet.KeyImageDepth(9) ;
		}
		// All six rows start as the placeholder text in colour Iro[4], so empty party slots stay
		// unselectable; only rows of filled slots are rewritten below.
		if( optSW >= 4 && optSW <= 7 )
		{
			string[] wStr1 = new string[]{"PcSel01","PcSel02","PcSel03","PcSel04","PcSel05","PcSel06"} ;

			for( short aWk1 = 0 ; aWk1 < 6 ; aWk1++ )
			{
				GameObject.Find(wStr1[aWk1]).layer = 9 ;
			}

			for( short aWk1 = 0 ; aWk1 < 6 ; aWk1++ )
			{
				GameObject.Find(wStr1[aWk1]).guiText.lineSpacing = 1.0f ;
			}
			for( short aWk1 = 0 ; aWk1 < 6 ; aWk1++ )
			{
				GameObject.Find(wStr1[aWk1]).guiText.text = "─── 不在 ───" ;
			}
			for( short aWk1 = 0 ; aWk1 < 6 ; aWk1++ )
			{
				GameObject.Find(wStr1[aWk1]).guiText.material.color = KDB.Iro[4] ;
			}

			GameObject.Find("PcSel07").layer = 9 ;
			GameObject.Find("PcSel07").guiText.text = "ひとつ戻る" ;
			if( optSW == 4 )				{GameObject.Find("TitleMsg").guiText.text = "調べる"   ;}
			if( optSW == 5 )				{GameObject.Find("TitleMsg").guiText.text = "罠を解除する" ;}
			if( optSW == 6 )				{GameObject.Find("TitleMsg").guiText.text = "開ける"   ;}
			if( optSW == 7 )				{GameObject.Find("TitleMsg").guiText.text = "魔法" ;}

			short wPT = CDB.CDB50ETC.SW[3] ;
			short wPS = (short)System.Array.IndexOf( CDB.CDB05Syozoku.PTID , wPT ) ;
			// The party's Tanto1 member decides the starting row; wCk stays 0 when that member is
			// not in any slot.
			short wPC = CDB.CDB05Syozoku.Tanto1[wPS] ;
			short wCk = 0 ;
			short wPr = 0 ;

			for( short aWk1 = 0 ; aWk1 < 6 ; aWk1++ )
			{
				if( aWk1 == 0 )			{wPr = CDB.CDB05Syozoku.PC01[wPS] ;}
				if( aWk1 == 1 )			{wPr = CDB.CDB05Syozoku.PC02[wPS] ;}
				if( aWk1 == 2 )			{wPr = CDB.CDB05Syozoku.PC03[wPS] ;}
				if( aWk1 == 3 )			{wPr = CDB.CDB05Syozoku.PC04[wPS] ;}
				if( aWk1 == 4 )			{wPr = CDB.CDB05Syozoku.PC05[wPS] ;}
				if( aWk1 == 5 )			{wPr = CDB.CDB05Syozoku.PC06[wPS] ;}

				if( wPr >= 1 )
				{
					if( wPr == wPC )		{wCk = aWk1 ;}

					short wIx = (short)System.Array.IndexOf( CDB.CDB01PC.ID , wPr ) ;

					short wJd = 0 ;
					string[] wItDt = CKansu.ItemHosei( wPr ).Split(","[0]) ;
					string[] wSkDt=CKansu.SzkClsHosei( wPr ).Split(","[0]) ;
					

					// The name is padded with full-width spaces and cut to 8 characters, so longer
					// names are truncated.
					string wFld = (CDB.CDB01PC.Name[wIx] + "　　　　　　　　").Substring(0,8) ;
					string wStj = CKansu.PcSzkClsStr( wPr , 0 ) ;
					string wHhp = CKansu.PcHPMPStr( wPr , CDB.CDB50ETC.SW[3] ) ;
					string wSky = "【" + CKansu.PcJyotaiStr( wPr ) + "】" ;
					string wBuf = "" ;

					// Score = (Dex + Qui + Luc + item fields 1, 2, 10 − item fields 51, 52) / 3 +
					// class field 12, with integer division. Example: 14 + 12 + 10 + 1 = 37 → 12,
					// plus 2 → 14. It is kept in PcTrapSati for TreTrapKaijoHantei; TreTrapSearch
					// uses the same formula.
					wJd = (short)(wJd + CDB.CDB01PC.Dex[wIx] + CDB.CDB01PC.Qui[wIx] + CDB.CDB01PC.Luc[wIx] ) ;
					wJd = (short)(wJd + short.Parse(wItDt[1] ) + short.Parse(wItDt[2] ) + short.Parse(wItDt[10] ) ) ;
					wJd = (short)(wJd - short.Parse(wItDt[51] ) - short.Parse(wItDt[52] ) );
					wJd = (short)(wJd / 3 + short.Parse(wSkDt[12])) ;

					PcTrapSati[aWk1] = wJd ;
					// Search and disarm lists can show CRan.RateComp(2, 10, difficulty − score),
					// while open and magic show HP/MP. KDBRateSW picks which of the two the row
					// shows.
					if( optSW == 4 )			{wBuf = "罠判別率：　" + CRan.RateComp( 2 , 10 , (short)(TreTrapNn - wJd) ) ;}
					if( optSW == 5 )			{wBuf = "罠解除率：　" + CRan.RateComp( 2 , 10 , (short)(TreTrapNn - wJd) ) ;}
					if( optSW == 6 )			{wBuf = wHhp ;}
					if( optSW == 7 )			{wBuf = wHhp ;}

					wFld = wFld + wSky + '\n' + wStj + '\n' ;

					if( KDB.KDBRateSW == 0 )       {wFld += wHhp ;}
					if( KDB.KDBRateSW == 1 )       {wFld += wBuf ;}



					GameObject.Find(wStr1[aWk1]).guiText.text = wFld ;
					GameObject.Find(wStr1[aWk1]).guiText.lineSpacing = 0.65f ;
					// The selectable colour is set first, then Iro[4] for any of the seven listed
					// state strings, which also blocks picking that row in OnGUI.
					GameObject.Find(wStr1[aWk1]).guiText.material.color = KDB.Iro[0] ;

					if( CKansu.PcJyotaiStr( wPr ) == "昏睡" )				{GameObject.Find(wStr1[aWk1]).guiText.material.color = KDB.Iro[4] ;}
					if( CKansu.PcJyotaiStr( wPr ) == "恐怖" )				{GameObject.Find(wStr1[aWk1]).guiText.material.color = KDB.Iro[4] ;}
					if( CKansu.PcJyotaiStr( wPr ) == "麻痺" )				{GameObject.Find(wStr1[aWk1]).guiText.material.color = KDB.Iro[4] ;}
					if( CKansu.PcJyotaiStr( wPr ) == "石化" )				{GameObject.Find(wStr1[aWk1]).guiText.material.color = KDB.Iro[4] ;}
					if( CKansu.PcJyotaiStr( wPr ) == "死亡" )				{GameObject.Find(wStr1[aWk1]).guiText.material.color = KDB.Iro[4] ;}
					if( CKansu.PcJyotaiStr( wPr ) == "灰化" )				{GameObject.Find(wStr1[aWk1]).guiText.material.color = KDB.Iro[4] ;}
					if( CKansu.PcJyotaiStr( wPr ) == "消失" )				{GameObject.Find(wStr1[aWk1]).guiText.material.color = KDB.Iro[4] ;}

					// Debug only: appends each member's score and adjusted stats to the OnGUI
					// label.
					if( UDB.DebugSW == true && ( optSW == 4 || optSW == 5 ) )
					{
						string wDebug = "" ;
						string wKind  = "" ;
						string wFlds  = (CDB.CDB01PC.Name[wIx] + "　　　　　　　　　").Substring(0,9) ;

						if( optSW == 4 )				{wKind = "罠判別値" ;}
						if( optSW == 5 )				{wKind = "罠解除値" ;}

						wDebug += wFlds + " " + wKind + ":" + wJd ;
						wDebug += "　　Dex:" + ( CDB.CDB01PC.Dex[wIx] + short.Parse( wItDt[ 1] ) - short.Parse( wItDt[51] ) ) ;
						wDebug += "　　Qui:" + ( CDB.CDB01PC.Qui[wIx] + short.Parse( wItDt[ 2] ) - short.Parse( wItDt[52] ) ) ;
						wDebug += "　　Luc:" + ( CDB.CDB01PC.Luc[wIx] + short.Parse( wItDt[10] ) ) ;
						wDebug += '\n' ;
						UDB.wkArea.wkAreaStr[5] += wDebug	;
					}
				}
			}

			// Modes 4-6 put Cursor270 on the Tanto1 member's row; mode 7 leaves placement to
			// Script_Assist's TreMagicUsePos.
			if( optSW <= 6 )
			{
				if( wCk == 0 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160,225,-110 ) ;}
				if( wCk == 1 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160,145,-110 ) ;}
				if( wCk == 2 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160, 65,-110 ) ;}
				if( wCk == 3 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160,-15,-110 ) ;}
				if( wCk == 4 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160,-95,-110 ) ;}
				if( wCk == 5 )		{GameObject.Find("Cursor270").transform.position = new Vector3( 160,-175,-110 ) ;}
			}
			if( optSW == 7 )		{GameObject.Find("Script_Assist").SendMessage("TreMagicUsePos") ;}
		}
		// Trap grid: 20 trap names from HojoMeisyo(13, n) in three columns plus the back cell;
		// Cursor190 starts at the top left.
		if( optSW == 8 )							//tp00
		{
			GameObject.Find("CameraSub").camera.enabled = true ;
			GameObject.Find("TreTitleWaku").layer = 9 ;
			GameObject.Find("TreTrapWk").layer = 9 ;
			GameObject.Find("Cursor190").layer = 9 ;

			GameObject.Find("TreTitleWaku").transform.position = new Vector3( 0,295,-200 ) ;
			GameObject.Find("TreTrapWk").transform.position = new Vector3( 0,-10,-100 ) ;
			GameObject.Find("Cursor190").transform.position = new Vector3( -190,230,-110 ) ;

			GameObject.Find("Gtra01").guiText.text = CKansu.HojoMeisyo(13,1) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra01") , Tp01Ps ) ;
			GameObject.Find("Gtra02").guiText.text = CKansu.HojoMeisyo(13,2) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra02") , Tp02Ps ) ;
			GameObject.Find("Gtra03").guiText.text = CKansu.HojoMeisyo(13,3) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra03") , Tp03Ps ) ;
			GameObject.Find("Gtra04").guiText.text = CKansu.HojoMeisyo(13,4) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra04") , Tp04Ps ) ;
			GameObject.Find("Gtra05").guiText.text = CKansu.HojoMeisyo(13,5) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra05") , Tp05Ps ) ;
			GameObject.Find("Gtra06").guiText.text = CKansu.HojoMeisyo(13,6) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra06") , Tp06Ps ) ;
			GameObject.Find("Gtra07").guiText.text = CKansu.HojoMeisyo(13,7) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra07") , Tp07Ps ) ;

			GameObject.Find("Gtra08").guiText.text = CKansu.HojoMeisyo(13,8) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra08") , Tp08Ps ) ;
			GameObject.Find("Gtra09").guiText.text = CKansu.HojoMeisyo(13,9) ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra09") , Tp09Ps ) ;
			GameObject.Find("Gtra10").guiText.text = CKansu.HojoMeisyo(13,10);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra10") , Tp10Ps ) ;
			GameObject.Find("Gtra11").guiText.text = CKansu.HojoMeisyo(13,11);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra11") , Tp11Ps ) ;
			GameObject.Find("Gtra12").guiText.text = CKansu.HojoMeisyo(13,12);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra12") , Tp12Ps ) ;
			GameObject.Find("Gtra13").guiText.text = CKansu.HojoMeisyo(13,13);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra13") , Tp13Ps ) ;
			GameObject.Find("Gtra14").guiText.text = CKansu.HojoMeisyo(13,14);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra14") , Tp14Ps ) ;

			GameObject.Find("Gtra15").guiText.text = CKansu.HojoMeisyo(13,15);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra15") , Tp15Ps ) ;
			GameObject.Find("Gtra16").guiText.text = CKansu.HojoMeisyo(13,16);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra16") , Tp16Ps ) ;
			GameObject.Find("Gtra17").guiText.text = CKansu.HojoMeisyo(13,17);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra17") , Tp17Ps ) ;
			GameObject.Find("Gtra18").guiText.text = CKansu.HojoMeisyo(13,18);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra18") , Tp18Ps ) ;
			GameObject.Find("Gtra19").guiText.text = CKansu.HojoMeisyo(13,19);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra19") , Tp19Ps ) ;
			GameObject.Find("Gtra20").guiText.text = CKansu.HojoMeisyo(13,20);
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra20") , Tp20Ps ) ;

			GameObject.Find("Gtra00").guiText.text = "ひとつ戻る" ;
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("Gtra00") , Tp00Ps ) ;

			CPositionSet.KeyImageDepth(9) ;
		}
		// Spell list for slot PcTrapKij, drawn by Script_Assist.
		if( optSW == 9 )				//trap
		{
			GameObject.Find("Script_Assist").SendMessage("TreMagicDisp",PcTrapKij) ;
		}
	}

	/// <summary>
	/// Closes windows chosen by OptSW: 1 member window, 2 chest menu, 3 message lines, 4 trap grid,
	/// 5 spell window, 51 everything before the Script_Zenmetu screen. Texts get pixel offset
	/// (-99,-99), and objects go to z 100 or layer 0.
	/// </summary>
	void ObjVisible( short OptSW )
	{
		if( OptSW == 1 )
		{
			string[] wStr1 = new string[]{"PcSel01","PcSel02","PcSel03","PcSel04","PcSel05","PcSel06","PcSel07"} ;
			for( short aWk1 = 0 ; aWk1 < 7 ; aWk1++ )
			{
				GameObject.Find(wStr1[aWk1]).guiText.pixelOffset = new Vector2( -99 , -99 );
			}
			for( short aWk1 = 0 ; aWk1 < 7 ; aWk1++ )
			{
				GameObject.Find(wStr1[aWk1]).layer = 0 ;
			}

			GameObject.Find("TreTitleWaku").transform.position = new Vector3( 0,295,100 ) ;
			GameObject.Find("TrePtMenWk").transform.position = new Vector3( 160,-15,100 ) ;
			GameObject.Find("Cursor270").transform.position = new Vector3( 130,225,100 ) ;
			// Cursor150 is shown again on the first command, ready for the menu.
			GameObject.Find("Cursor150").transform.position = new Vector3( 55,118,-20 ) ;

			GameObject.Find("TreTitleWaku").layer   = 0 ;
			GameObject.Find("TrePtMenWk").layer     = 0 ;
			GameObject.Find("Cursor270").layer      = 0 ;

			// Turns off the sub camera and returns the key images to depth 0, which undoes
			// ObjSetting(3).
			GameObject.Find("CameraSub").camera.enabled = false ;
			CPositionSet.KeyImageDepth(0) ;
		}
		if( OptSW == 2 )
		{
			GameObject.Find("Cursor150").transform.position = new Vector3( 55,118,100 ) ;

			GameObject.Find("Btn01").guiText.pixelOffset = new Vector2( -99 , -99 );
			GameObject.Find("Btn02").guiText.pixelOffset = new Vector2( -99 , -99 );
			GameObject.Find("Btn03").guiText.pixelOffset = new Vector2( -99 , -99 );
			GameObject.Find("Btn04").guiText.pixelOffset = new Vector2( -99 , -99 );
			GameObject.Find("Btn05").guiText.pixelOffset = new Vector2( -99 , -99 );
			GameObject.Find("Btn06").guiText.pixelOffset = new Vector2( -99 , -99 );
		}
		if( OptSW == 3 )
		{
			GameObject.Find("Arrow").transform.position      = new Vector3( 130,-98,100) ;
			GameObject.Find("WinMsg").guiText.text = "" ;
			GameObject.Find("WinMsg1").guiText.text = "" ;
			GameObject.Find("WinMsg2").guiText.text = "" ;
		}
		if( OptSW == 4 )
		{
			string[] wStr1 = new string[]{"Gtra01","Gtra02","Gtra03","Gtra04","Gtra05","Gtra06","Gtra07"} ;
			string[] wStr2 = new string[]{"Gtra08","Gtra09","Gtra10","Gtra11","Gtra12","Gtra13","Gtra14"} ;
			string[] wStr3 = new string[]{"Gtra15","Gtra16","Gtra17","Gtra18","Gtra19","Gtra20","Gtra00"} ;

			for( short aWk1 = 0 ; aWk1 < 7 ; aWk1++ )
			{
				GameObject.Find(wStr1[aWk1]).guiText.text = "" ;
				GameObject.Find(wStr1[aWk1]).guiText.pixelOffset = new Vector2( -99 , -99 );
				GameObject.Find(wStr2[aWk1]).guiText.text = "" ;
				GameObject.Find(wStr2[aWk1]).guiText.pixelOffset = new Vector2( -99 , -99 );
				GameObject.Find(wStr3[aWk1]).guiText.text = "" ;
				GameObject.Find(wStr3[aWk1]).guiText.pixelOffset = new Vector2( -99 , -99 );
			}

			GameObject.Find("TreTrapWk").layer = 0 ;
			GameObject.Find("TreTrapWk").transform.position = new Vector3( 0,-5,100 ) ;
			GameObject.Find("Cursor190").layer = 0 ;
			GameObject.Find("Cursor190").transform.position = new Vector3( -190,235,100 ) ;

		}
		if( OptSW == 5 )
		{
			GameObject.Find("CameraSub1").camera.enabled = false ;
			GameObject.Find("TitleMsg").layer = 9 ;
			GameObject.Find("TreTitleWaku").layer = 0 ;
			GameObject.Find("TreMgcWaku").layer   = 0 ;
			GameObject.Find("Cursor300").layer    = 0 ;

			GameObject.Find("TreTitleWaku").transform.position = new Vector3( 0,295,100 ) ;
			GameObject.Find("TreMgcWaku").transform.position = new Vector3( 130.5f,3,100 ) ;
			GameObject.Find("Cursor300").transform.position = new Vector3( 130,123,100 ) ;
			GameObject.Find("Cursor270").transform.position = new Vector3( 160,225,100 ) ;
		}

		if( OptSW == 51 )
		{
			GameObject.Find("CameraSub").camera.enabled = false ;
			GameObject.Find("Arrow").layer = 0 ;
			GameObject.Find("TreTitleWaku").layer = 0 ;
			GameObject.Find("Arrow").transform.position      = new Vector3( 130,-98,100) ;
			GameObject.Find("TreTitleWaku").transform.position = new Vector3( 0,295,100 ) ;

			GameObject.Find("EPGPMsg").guiText.pixelOffset = new Vector2( -99 , -99 );
			GameObject.Find("WinMsg").guiText.pixelOffset = new Vector2( -99 , -99 );
			GameObject.Find("WinMsg1").guiText.pixelOffset = new Vector2( -99 , -99 );
			GameObject.Find("WinMsg2").guiText.pixelOffset = new Vector2( -99 , -99 );
			GameObject.Find("TitleMsg").guiText.pixelOffset = new Vector2( -99 , -99 );

			CPositionSet.KeyImageDepth(0) ;
		}
	}

	/// <summary>
	/// Flickers light2 between about 0.40 and 0.55. The direction flips at those bounds, and on 9
	/// of 10 rolls the intensity moves 0.0025 that way, so about 60 steps cover the range. It runs
	/// on every OnGUI call, so its speed follows how often OnGUI is called.
	/// </summary>
	void TreLight()
	{
		Light wRig = GameObject.Find("light2").light ;
		float wIty = GameObject.Find("light2").light.intensity ;

		if( wIty <= 0.40f )				{cYrgSW = 0 ;}
		if( wIty >= 0.55f )				{cYrgSW = 1 ;}

		if( cYrgSW == 0  && CRan.CreRan( 1 , 10 ) <= 9 )			{wIty += 0.0025f ;}
		if( cYrgSW == 1 && CRan.CreRan( 1 , 10 ) <= 9 )			{wIty -= 0.0025f ;}

		if( CRan.RRan == 10 && cYrgSW == 0 )			{cYrgSW = 1 ;}
		if( CRan.RRan == 10 && cYrgSW == 1 )			{cYrgSW = 0 ;}

		wRig.intensity = wIty ;
	}

	/// <summary>
	/// Search by the member in slot wPcPs. The first search rolls once and records the result in
	/// PcTrapTry and PcTrapID, and later searches by that member only repeat it. The two lines for
	/// WinMsg1 and WinMsg2 are left in wkAreaStr[0] and [1].
	/// </summary>
	void TreTrapSearch( short  wPcPs )
	{
		short wPT = CDB.CDB50ETC.SW[3] ;
		short wPS = (short)System.Array.IndexOf( CDB.CDB05Syozoku.PTID , wPT ) ;

		short wPC = 0 ;

		if( wPcPs == 0 )			{wPC = CDB.CDB05Syozoku.PC01[wPS] ;}
		if( wPcPs == 1 )			{wPC = CDB.CDB05Syozoku.PC02[wPS] ;}
		if( wPcPs == 2 )			{wPC = CDB.CDB05Syozoku.PC03[wPS] ;}
		if( wPcPs == 3 )			{wPC = CDB.CDB05Syozoku.PC04[wPS] ;}
		if( wPcPs == 4 )			{wPC = CDB.CDB05Syozoku.PC05[wPS] ;}
		if( wPcPs == 5 )			{wPC = CDB.CDB05Syozoku.PC06[wPS] ;}

		short wIx1 = (short)System.Array.IndexOf( CDB.CDB01PC.ID , wPC ) ;

		// Same score as the member list in ObjSetting(4..7), plus CreDiceZoro(2,10) for this roll.
		short wJd = 0 ;
		string[] wItDt = CKansu.ItemHosei( wPC ).Split(","[0]) ;
		string[] wSkDt=CKansu.SzkClsHosei( wPC ).Split(","[0]) ;

		wJd += CDB.CDB01PC.Dex[wIx1] ;
		wJd += CDB.CDB01PC.Qui[wIx1] ;
		wJd += CDB.CDB01PC.Luc[wIx1] ;
		wJd += short.Parse(wItDt[1] ) ;
		wJd += short.Parse(wItDt[2] ) ;
		wJd += short.Parse(wItDt[10] ) ;
		wJd -= short.Parse(wItDt[51] ) ;
		wJd -= short.Parse(wItDt[52] ) ;

		wJd = (short)(wJd / 3 + short.Parse(wSkDt[12])) ;
		wJd += CRan.CreDiceZoro( 2 , 10 ) ;

		UDB.wkArea.wkAreaStr[0] = CDB.CDB01PC.Name[wIx1] + "は罠を調べた" + '\n' ;

		// On success, a roll of 1-2 on CreRan(1,100) still forces failure (-99). The skill-22
		// check comes after it, so its 1-in-10 sure success (9999) overrides that forced failure.
		if( PcTrapTry[wPcPs] == 0 )
		{
			if( wJd >= TreTrapNn )
			{
				short wFail = CRan.CreRan( 1 , 100 ) ;
				if( wFail <= 2 )		{wJd = -99 ;}
			}
			if( CKansu2.SkillCheckPC( wPC , 22 , 1 ) == 1 )
			{
				short wSkl = CRan.CreRan( 1 , 10 ) ;

				if( wSkl == 1 )
				{
					CPositionSet.GUItextPositionSetTantai( GameObject.Find("WinMsg") , WinPs ) ;
					GameObject.Find("WinMsg").guiText.text = "スキル[罠確定]発生" ;
					GameObject.Find("WinMsg").guiText.material.color = KDB.Iro[13];
					GameObject.Find("SEPlayer").SendMessage("SE29Play") ;
					wJd = 9999 ;
				}
			}

			// Success records the real trap. Failure records a random ID from CreRan(0,20), which
			// may still equal the real one.
			if( wJd >= TreTrapNn )
			{
				PcTrapTry[wPcPs] = 1 ;
				UDB.wkArea.wkAreaStr[1] = "【" + CKansu.HojoMeisyo(13,TreTrapID) + "】";
				PcTrapID[wPcPs] = TreTrapID ;

			}
			if( wJd < TreTrapNn )
			{
				PcTrapTry[wPcPs] = 1 ;
				short wBk = CRan.CreRan( 0 , 20 ) ;
				UDB.wkArea.wkAreaStr[1] = "【" + CKansu.HojoMeisyo(13,wBk) + "】";
				PcTrapID[wPcPs] = wBk ;

			}
		}
		// Runs after the first search as well; from then on it is the only source of the shown
		// name.
		if( PcTrapTry[wPcPs] == 1 )
		{
			UDB.wkArea.wkAreaStr[1]  = "【" + CKansu.HojoMeisyo(13,PcTrapID[wPcPs]) + "】"  ;
		}
	}

	/// <summary>
	/// Puts Cursor190 on the grid cell of the trap that slot PcTaiPs reported: IDs 1-7 in the left
	/// column top to bottom, 8-14 in the middle, 15-20 on the right, and 0 on the bottom-right back
	/// cell. A member who never searched also starts on the back cell.
	/// </summary>
	void TreTrapKijFormat( short PcTaiPs )
	{
		GameObject wCur = GameObject.Find("Cursor190") ;
		if( PcTrapID[PcTaiPs] == 1 )			{wCur.transform.position = new Vector3( -190,230,-110 ) ;}
		if( PcTrapID[PcTaiPs] == 2 )			{wCur.transform.position = new Vector3( -190,150,-110 ) ;}
		if( PcTrapID[PcTaiPs] == 3 )			{wCur.transform.position = new Vector3( -190, 70,-110 ) ;}
		if( PcTrapID[PcTaiPs] == 4 )			{wCur.transform.position = new Vector3( -190,-10,-110 ) ;}
		if( PcTrapID[PcTaiPs] == 5 )			{wCur.transform.position = new Vector3( -190,-90,-110 ) ;}
		if( PcTrapID[PcTaiPs] == 6 )			{wCur.transform.position = new Vector3( -190,-170,-110 ) ;}
		if( PcTrapID[PcTaiPs] == 7 )			{wCur.transform.position = new Vector3( -190,-250,-110 ) ;}
		if( PcTrapID[PcTaiPs] == 8 )			{wCur.transform.position = new Vector3(    0,230,-110 ) ;}
		if( PcTrapID[PcTaiPs] == 9 )			{wCur.transform.position = new Vector3(    0,150,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==10 )			{wCur.transform.position = new Vector3(    0, 70,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==11 )			{wCur.transform.position = new Vector3(    0,-10,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==12 )			{wCur.transform.position = new Vector3(    0,-90,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==13 )			{wCur.transform.position = new Vector3(    0,-170,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==14 )			{wCur.transform.position = new Vector3(    0,-250,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==15 )			{wCur.transform.position = new Vector3(  190,230,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==16 )			{wCur.transform.position = new Vector3(  190,150,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==17 )			{wCur.transform.position = new Vector3(  190, 70,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==18 )			{wCur.transform.position = new Vector3(  190,-10,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==19 )			{wCur.transform.position = new Vector3(  190,-90,-110 ) ;}
		if( PcTrapID[PcTaiPs] ==20 )			{wCur.transform.position = new Vector3(  190,-170,-110 ) ;}
		if( PcTrapID[PcTaiPs] == 0 )			{wCur.transform.position = new Vector3(  190,-250,-110 ) ;}


		if( PcTrapTry[PcTaiPs] == 0 )			{wCur.transform.position = new Vector3(  190,-250,-110 ) ;}
	}

	/// <summary>
	/// Disarm or open roll for slot PcTaiPs against the chosen trap PcSelTr. The outcome goes to
	/// wkAreaInt[0]: 1 success with items handed out, 2 failure with difficulty lowered, 3 passed
	/// to Script_Assist's TreTrapMainProc. Windows are closed in every case.
	/// </summary>
	void TreTrapKaijoHantei( short PcTaiPs , short PcSelTr )
	{
		// With no trap in the chest, any choice counts as the right one.
		if( TreTrapID == 0 ) 					{PcSelTr = 0 ;}

		if( TreTrapID == PcSelTr )
		{
			// wSt = CreDiceZoro(2,10) + member score and wAt = wSt + CreDice(2,10). Difficulty ≤
			// wSt succeeds, difficulty in (wSt, wAt] fails with outcome 2, and above wAt is
			// handled below. Example: difficulty 30, score 14, rolls 8 and 11 → wSt 22, wAt 33 →
			// outcome 2, and difficulty drops by 1-4.
			short wM1 = CRan.CreDiceZoro( 2 , 10 ) ;
			short rD1 = CRan.CreDice( 2 , 10 ) ;
			short wSt = (short)(wM1 + PcTrapSati[PcTaiPs] ) ;
			short wAt = (short)(rD1 + wSt ) ;

			// Spell 192, or no trap in the chest, sets both values to 9999, so the attempt
			// succeeds.
			if( MgcID == 192 )
			{
				wSt = 9999 ;
				wAt = 9999 ;
			}
			if( TreTrapID == 0 )
			{
				wSt = 9999 ;
				wAt = 9999 ;
			}


			if( UDB.DebugSW == true )
			{
				string wDebug = "" ;
				wDebug += "罠難度:" + TreTrapNn + " 罠解除値:" + wAt  + '\n' ;
				UDB.wkArea.wkAreaStr[5] += wDebug	;
			}

			// Above wAt, rolls of 1-4 on CreRan(1,5) give outcome 2. A roll of 5 sets PcSelTr to
			// 999, so the mismatch branch below runs instead.
			if( TreTrapNn > wAt )
			{
				short wBackPs = CRan.CreRan( 1 , 5 ) ;

				if( wBackPs == 5 )		{PcSelTr = 999 ;}

				if( wBackPs <= 4 )
				{
					CPositionSet.GUItextPositionSetTantai( GameObject.Find("WinMsg") , WinPs ) ;
					GameObject.Find("WinMsg").guiText.text = "罠を解除できなかった" ;
					UDB.wkArea.wkAreaInt[0] = 2 ;
					GameObject.Find("Arrow").transform.position = new Vector3( 130,-98,-150) ;
					GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180) ;
					TreTrapNn = (short)(TreTrapNn - CRan.CreRan( 1 , 4 )) ;
					ObjVisible(1) ;
					ObjVisible(2) ;
					ObjVisible(4) ;
					return ;
				}
			}
			if( TreTrapNn <= wAt )
			{
				if( TreTrapNn <= wSt )
				{
					// wkAreaStr[0] collects one line per item from TreItemGet; the text is shown
					// in EPGPMsg, then the slot is cleared.
					UDB.wkArea.wkAreaStr[0] = "" ;
					if( TreItID1 >= 1 )
					{
						TreItemGet( TreItID1 ) ;
					}
					if( TreItID2 >= 1 )
					{
						TreItemGet( TreItID2 ) ;
					}
					if( TreItID3 >= 1 )
					{
						TreItemGet( TreItID3 ) ;
					}
					CPositionSet.GUItextPositionSetTantai( GameObject.Find("EPGPMsg") , EPGPPs ) ;
					CPositionSet.GUItextPositionSetTantai( GameObject.Find("WinMsg") , WinPs ) ;

					Material TreMt ;
					TreMt = Resources.Load( "MonK/MonK992b" ,  typeof ( Material )  ) as Material ;

					if( TreTrapID != 0 )			{GameObject.Find("WinMsg").guiText.text = "＊罠は無事に解除された＊" ;}
					if( TreTrapID == 0 )			{GameObject.Find("WinMsg").guiText.text = "＊罠は仕掛けられていなかった＊" ;}
					GameObject.Find("EPGPMsg").guiText.text = UDB.wkArea.wkAreaStr[0] ;
					GameObject.Find("TreDisplay").renderer.material = TreMt ;
					GameObject.Find("EPGPMsg").guiText.lineSpacing = 0.8f ;

					UDB.wkArea.wkAreaStr[0] = "" ;
					UDB.wkArea.wkAreaInt[0] = 1 ;
				}
				if( TreTrapNn > wSt )
				{
					CPositionSet.GUItextPositionSetTantai( GameObject.Find("WinMsg") , WinPs ) ;
					GameObject.Find("WinMsg").guiText.text = "罠を解除できなかった" ;
					UDB.wkArea.wkAreaInt[0] = 2 ;
					TreTrapNn = (short)(TreTrapNn - CRan.CreRan( 1 , 4 )) ;
				}
				GameObject.Find("Arrow").transform.position = new Vector3( 130,-98,-150) ;
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180) ;
				ObjVisible(1) ;
				ObjVisible(2) ;
				ObjVisible(4) ;
				return ;
			}
		}
		// Wrong trap chosen: Script_Assist gets "slot,trapID,difficulty", e.g. "1,5,30", and the
		// caller shows its result on CtrlSW 12.
		if( TreTrapID != PcSelTr )
		{
			string wBk2 = PcTaiPs + "," + TreTrapID + "," + TreTrapNn ;

			GameObject.Find("Script_Assist").SendMessage("TreTrapMainProc",wBk2) ;

			GameObject.Find("Arrow").transform.position = new Vector3( 130,-98,-150) ;
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180) ;
			UDB.wkArea.wkAreaInt[0] = 3 ;
			ObjVisible(2) ;
			ObjVisible(4) ;
		}
	}

	/// <summary>
	/// Shares TreGP (optSW 1) or TreEP (optSW 2) equally among party members whose Jty07, Jty08 and
	/// Jty09 are all below 1. Integer division drops the remainder, so 100 gold over 3 members
	/// gives 33 each. Each member's EP and GP are capped at 99999999.
	/// </summary>
	void TreEPGPKasan( short optSW )
	{
		short wPT = CDB.CDB50ETC.SW[3] ;
		short wPS = (short)System.Array.IndexOf( CDB.CDB05Syozoku.PTID , wPT ) ;
		short i2  = 0 ;
		short wPC = 0 ;
		short wIx = 0 ;
		int   wKasan = 0 ;

		for( short aWk1 = 0 ; aWk1 < 6 ; aWk1++ )
		{
			if( aWk1 == 0 )			{wPC = CDB.CDB05Syozoku.PC01[wPS] ;}
			if( aWk1 == 1 )			{wPC = CDB.CDB05Syozoku.PC02[wPS] ;}
			if( aWk1 == 2 )			{wPC = CDB.CDB05Syozoku.PC03[wPS] ;}
			if( aWk1 == 3 )			{wPC = CDB.CDB05Syozoku.PC04[wPS] ;}
			if( aWk1 == 4 )			{wPC = CDB.CDB05Syozoku.PC05[wPS] ;}
			if( aWk1 == 5 )			{wPC = CDB.CDB05Syozoku.PC06[wPS] ;}

			if( wPC <= 0 )			{continue ;}

			wIx = (short)System.Array.IndexOf( CDB.CDB01PC.ID , wPC ) ;

			if( CDB.CDB01PC.Jty07[wIx] >= 1 )			{continue ;}
			if( CDB.CDB01PC.Jty08[wIx] >= 1 )			{continue ;}
			if( CDB.CDB01PC.Jty09[wIx] >= 1 )			{continue ;}

			i2++ ;
		}
		// TreGPKbt and TreEPKbt keep the share for the on-screen messages.
		if( optSW == 1 )
		{
			wKasan    = TreGP / i2 ;
			TreGPKbt = wKasan ;
		}
		if( optSW == 2 )
		{
			wKasan    = TreEP / i2 ;
			TreEPKbt = wKasan ;
		}

		// The second pass applies the share to the same members counted in the first.
		for( short aWk1 = 0 ; aWk1 < 6 ; aWk1++ )
		{
			if( aWk1 == 0 )			{wPC = CDB.CDB05Syozoku.PC01[wPS] ;}
			if( aWk1 == 1 )			{wPC = CDB.CDB05Syozoku.PC02[wPS] ;}
			if( aWk1 == 2 )			{wPC = CDB.CDB05Syozoku.PC03[wPS] ;}
			if( aWk1 == 3 )			{wPC = CDB.CDB05Syozoku.PC04[wPS] ;}
			if( aWk1 == 4 )			{wPC = CDB.CDB05Syozoku.PC05[wPS] ;}
			if( aWk1 == 5 )			{wPC = CDB.CDB05Syozoku.PC06[wPS] ;}

			if( wPC <= 0 )			{continue ;}

			wIx = (short)System.Array.IndexOf( CDB.CDB01PC.ID , wPC ) ;

			if( CDB.CDB01PC.Jty07[wIx] >= 1 )			{continue ;}
			if( CDB.CDB01PC.Jty08[wIx] >= 1 )			{continue ;}
			if( CDB.CDB01PC.Jty09[wIx] >= 1 )			{continue ;}


			if( optSW == 1 )			{CDB.CDB01PC.GP[wIx] = CDB.CDB01PC.GP[wIx] + wKasan ;}
			if( optSW == 2 )			{CDB.CDB01PC.EP[wIx] = CDB.CDB01PC.EP[wIx] + wKasan ;}
			if( CDB.CDB01PC.EP[wIx] >= 99999999 )			{CDB.CDB01PC.EP[wIx] = 99999999 ;}
			if( CDB.CDB01PC.GP[wIx] >= 99999999 )			{CDB.CDB01PC.GP[wIx] = 99999999 ;}
		}
	}

	/// <summary>
	/// Finds the party's current map cell. If that cell is G plus three digits, the KDB.monSw entry
	/// at those digits is set from 1 or more back to 0.
	/// </summary>
	void TreGensituSWClear()
	{
		short wPT = CDB.CDB50ETC.SW[3] ;
		short wPS = (short)System.Array.IndexOf( CDB.CDB05Syozoku.PTID , wPT ) ;
		short fLr = CDB.CDB05Syozoku.FloorID[wPS] ;

		short iX = (short)System.Array.IndexOf( UDB.UDB30Map.FlrID , fLr ) ;

		// FloorY (0-40) picks the row string. Each row is comma separated, and the cell sits at
		// field FloorX + 2, so FloorX 0 reads field 2.
		short wTY = CDB.CDB05Syozoku.FloorY[wPS] ;
		short wTX2 = (short)(CDB.CDB05Syozoku.FloorX[wPS] + 2) ;
		string wBff = "";

		if( wTY == 40 )		{wBff = UDB.UDB30Map.Y40[iX] ;}
		if( wTY == 39 )		{wBff = UDB.UDB30Map.Y39[iX] ;}
		if( wTY == 19 )		{wBff = UDB.UDB30Map.Y19[iX] ;}
		if( wTY == 38 )		{wBff = UDB.UDB30Map.Y38[iX] ;}
		if( wTY == 18 )		{wBff = UDB.UDB30Map.Y18[iX] ;}
		if( wTY == 37 )		{wBff = UDB.UDB30Map.Y37[iX] ;}
		if( wTY == 17 )		{wBff = UDB.UDB30Map.Y17[iX] ;}
		if( wTY == 36 )		{wBff = UDB.UDB30Map.Y36[iX] ;}
		if( wTY == 16 )		{wBff = UDB.UDB30Map.Y16[iX] ;}
		if( wTY == 35 )		{wBff = UDB.UDB30Map.Y35[iX] ;}
		if( wTY == 15 )		{wBff = UDB.UDB30Map.Y15[iX] ;}
		if( wTY == 34 )		{wBff = UDB.UDB30Map.Y34[iX] ;}
		if( wTY == 14 )		{wBff = UDB.UDB30Map.Y14[iX] ;}
		if( wTY == 33 )		{wBff = UDB.UDB30Map.Y33[iX] ;}
		if( wTY == 13 )		{wBff = UDB.UDB30Map.Y13[iX] ;}
		if( wTY == 32 )		{wBff = UDB.UDB30Map.Y32[iX] ;}
		if( wTY == 12 )		{wBff = UDB.UDB30Map.Y12[iX] ;}
		if( wTY == 31 )		{wBff = UDB.UDB30Map.Y31[iX] ;}
		if( wTY == 11 )		{wBff = UDB.UDB30Map.Y11[iX] ;}
		if( wTY == 30 )		{wBff = UDB.UDB30Map.Y30[iX] ;}
		if( wTY == 10 )		{wBff = UDB.UDB30Map.Y10[iX] ;}
		if( wTY == 29 )		{wBff = UDB.UDB30Map.Y29[iX] ;}
		if( wTY ==  9 )		{wBff = UDB.UDB30Map.Y09[iX] ;}
		if( wTY == 28 )		{wBff = UDB.UDB30Map.Y28[iX] ;}
		if( wTY ==  8 )		{wBff = UDB.UDB30Map.Y08[iX] ;}
		if( wTY == 27 )		{wBff = UDB.UDB30Map.Y27[iX] ;}
		if( wTY ==  7 )		{wBff = UDB.UDB30Map.Y07[iX] ;}
		if( wTY == 26 )		{wBff = UDB.UDB30Map.Y26[iX] ;}
		if( wTY ==  6 )		{wBff = UDB.UDB30Map.Y06[iX] ;}
		if( wTY == 25 )		{wBff = UDB.UDB30Map.Y25[iX] ;}
		if( wTY ==  5 )		{wBff = UDB.UDB30Map.Y05[iX] ;}
		if( wTY == 24 )		{wBff = UDB.UDB30Map.Y24[iX] ;}
		if( wTY ==  4 )		{wBff = UDB.UDB30Map.Y04[iX] ;}
		if( wTY == 23 )		{wBff = UDB.UDB30Map.Y23[iX] ;}
		if( wTY ==  3 )		{wBff = UDB.UDB30Map.Y03[iX] ;}
		if( wTY == 22 )		{wBff = UDB.UDB30Map.Y22[iX] ;}
		if( wTY ==  2 )		{wBff = UDB.UDB30Map.Y02[iX] ;}
		if( wTY == 21 )		{wBff = UDB.UDB30Map.Y21[iX] ;}
		if( wTY ==  1 )		{wBff = UDB.UDB30Map.Y01[iX] ;}
		if( wTY == 20 )		{wBff = UDB.UDB30Map.Y20[iX] ;}
		if( wTY ==  0 )		{wBff = UDB.UDB30Map.Y00[iX] ;}

		string[] wY1   = wBff.Split(","[0]) ;
		short  wMoji = (short)wY1[wTX2].Length ;

		// A cell containing an underscore is cut to the part after the first one. Example:
		// "A_G012" → "G012".
		if( CMoji.HenUnderBarSearch(wY1[wTX2]) == 1 )
		{
			string[] wy1B = wY1[wTX2].Split("_"[0]) ;
			wY1[wTX2] = wy1B[1] ;
			wMoji = (short)wY1[wTX2].Length ;
		}

		// Example: "G012" → wW1 "G", wW2 "012" → monSw[12] is set to 0 if it is 1 or more.
		if( wMoji >= 4 )
		{
			string wW1 = wY1[wTX2].Substring(0,1) ;
			string wW2 = wY1[wTX2].Substring(1,3) ;
			
			short wR1    = short.Parse(wW2) ;

			if( wW1 == "G" && KDB.monSw[wR1] >= 1 )
			{
				KDB.monSw[wR1] = 0;
			}
		}

	}

	/// <summary>
	/// Gives item wItID to one member. It starts at a random slot and moves on cyclically past
	/// empty slots and past members whose HaveItem2 field 0 is 10 or more. A line "&lt;name&gt; は
	/// &lt;item&gt; を手に入れた" is appended to wkAreaStr[0]. If all six slots are skipped, nothing is
	/// given and no line is added.
	/// </summary>
	void TreItemGet( short  wItID )
	{
		short wPT = CDB.CDB50ETC.SW[3] ;
		short wPS = (short)System.Array.IndexOf( CDB.CDB05Syozoku.PTID , wPT ) ;

		short wAl = 0 ;

		// wAl counts filled slots 2-6, and the start slot comes from CreRan(0, wAl). Example: four
		// members → wAl 3.
		if( CDB.CDB05Syozoku.PC02[wPS] >= 1 )			{wAl++ ;}
		if( CDB.CDB05Syozoku.PC03[wPS] >= 1 )			{wAl++ ;}
		if( CDB.CDB05Syozoku.PC04[wPS] >= 1 )			{wAl++ ;}
		if( CDB.CDB05Syozoku.PC05[wPS] >= 1 )			{wAl++ ;}
		if( CDB.CDB05Syozoku.PC06[wPS] >= 1 )			{wAl++ ;}

		short wRan = CRan.CreRan( 0 , wAl ) ;
		for( short aWk1 = 0 ; aWk1 < 6 ; aWk1++ )
		{
			short wPC = 0 ;
			// Wraps index 6 back to slot 0, so all six slots can be visited from any start.
			if( wRan >= 6 )			{wRan = 0 ;}

			if( wRan == 0 )			{wPC = CDB.CDB05Syozoku.PC01[wPS] ;}
			if( wRan == 1 )			{wPC = CDB.CDB05Syozoku.PC02[wPS] ;}
			if( wRan == 2 )			{wPC = CDB.CDB05Syozoku.PC03[wPS] ;}
			if( wRan == 3 )			{wPC = CDB.CDB05Syozoku.PC04[wPS] ;}
			if( wRan == 4 )			{wPC = CDB.CDB05Syozoku.PC05[wPS] ;}
			if( wRan == 5 )			{wPC = CDB.CDB05Syozoku.PC06[wPS] ;}

			if( wPC <= 0 )
			{
				wRan++ ;
				continue ;
			}

			string[] wItStr = CKansu.HaveItem2(wPC,1).Split(","[0]) ;
			if( short.Parse(wItStr[0]) >= 10 )
			{
				wRan++ ;
				continue ;
			}
			if( short.Parse(wItStr[0]) <= 9 )
			{
				short wCk1 = 0 ;
				short wIx1 = (short)System.Array.IndexOf( CDB.CDB01PC.ID ,  wPC );
				string wEnd2 = CDB.CDB01PC.Name[wIx1] + " は " ;
				string wEnd3 = "" ;

				CDBSort.CDB02Insert( wPC , wItID,0,0) ;
				// The name table is picked by ID range: 2000s UDB06Buki, 3000s UDB07Bougu, 4000s
				// UDB08Sozai, 5000s UDB09Jumonsyo, 6000s UDB10Item. An ID outside these ranges
				// leaves the name empty.
				if( wItID >= 2000 && wItID <= 2999 )
				{
					wCk1 = (short)System.Array.IndexOf( UDB.UDB06Buki.ID , (int)wItID ) ;
					wEnd3= UDB.UDB06Buki.FName[wCk1] ;
				}
				if( wItID >= 3000 && wItID <= 3999 )
				{
					wCk1 = (short)System.Array.IndexOf( UDB.UDB07Bougu.ID , (int)wItID ) ;
					wEnd3= UDB.UDB07Bougu.FName[wCk1] ;
				}
				if( wItID >= 4000 && wItID <= 4999 )
				{
					wCk1 = (short)System.Array.IndexOf( UDB.UDB08Sozai.ID , (int)wItID ) ;
					wEnd3= UDB.UDB08Sozai.FName[wCk1] ;
				}
				if( wItID >= 5000 && wItID <= 5999 )
				{
					wCk1 = (short)System.Array.IndexOf( UDB.UDB09Jumonsyo.ID , (int)wItID ) ;
					wEnd3= UDB.UDB09Jumonsyo.FName[wCk1] ;
				}
				if( wItID >= 6000 && wItID <= 6999 )
				{
					wCk1 = (short)System.Array.IndexOf( UDB.UDB10Item.ID , (int)wItID ) ;
					wEnd3= UDB.UDB10Item.FName[wCk1] ;
				}

				// Lines are joined with '\n' only after the first one, so callers empty
				// wkAreaStr[0] before their first call.
				if( UDB.wkArea.wkAreaStr[0] == "" )
				{
					UDB.wkArea.wkAreaStr[0] += wEnd2+wEnd3+"を手に入れた" ;
					break;
				}
				if( UDB.wkArea.wkAreaStr[0] != "" )
				{
					UDB.wkArea.wkAreaStr[0] += '\n' + wEnd2+wEnd3+"を手に入れた" ;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Passes every button rect array to CPositionSet.GUIButtonPositionSetting with mode 0. Start
	/// runs it once, so OnGUI's hit areas in elements 4-7 are ready.
	/// </summary>
	void ButtonPosSet()
	{

		CPositionSet.GUIButtonPositionSetting( Com01,0);		//01
		CPositionSet.GUIButtonPositionSetting( Com02,0);		//02
		CPositionSet.GUIButtonPositionSetting( Com03,0);		//03
		CPositionSet.GUIButtonPositionSetting( Com04,0);		//04
		CPositionSet.GUIButtonPositionSetting( Com05,0);		//05

		CPositionSet.GUIButtonPositionSetting( Btp11Pr,0);		//11
		CPositionSet.GUIButtonPositionSetting( Btp12Pr,0);		//12
		CPositionSet.GUIButtonPositionSetting( Btp13Pr,0);		//13
		CPositionSet.GUIButtonPositionSetting( Btp14Pr,0);		//14
		CPositionSet.GUIButtonPositionSetting( Btp15Pr,0);		//15
		CPositionSet.GUIButtonPositionSetting( Btp16Pr,0);		//16
		CPositionSet.GUIButtonPositionSetting( Btp17Pr,0);		//17

		CPositionSet.GUIButtonPositionSetting( Mgc01,0);		//18
		CPositionSet.GUIButtonPositionSetting( Mgc02,0);		//18
		CPositionSet.GUIButtonPositionSetting( Mgc03,0);		//18
		CPositionSet.GUIButtonPositionSetting( Mgc04,0);		//18

		CPositionSet.GUIButtonPositionSetting( Tp01Btn,0);		//21
		CPositionSet.GUIButtonPositionSetting( Tp02Btn,0);		//22
		CPositionSet.GUIButtonPositionSetting( Tp03Btn,0);		//23
		CPositionSet.GUIButtonPositionSetting( Tp04Btn,0);		//24
		CPositionSet.GUIButtonPositionSetting( Tp05Btn,0);		//25
		CPositionSet.GUIButtonPositionSetting( Tp06Btn,0);		//26
		CPositionSet.GUIButtonPositionSetting( Tp07Btn,0);		//27

		CPositionSet.GUIButtonPositionSetting( Tp08Btn,0);		//28
		CPositionSet.GUIButtonPositionSetting( Tp09Btn,0);		//29
		CPositionSet.GUIButtonPositionSetting( Tp10Btn,0);		//30
		CPositionSet.GUIButtonPositionSetting( Tp11Btn,0);		//31
		CPositionSet.GUIButtonPositionSetting( Tp12Btn,0);		//32
		CPositionSet.GUIButtonPositionSetting( Tp13Btn,0);		//33
		CPositionSet.GUIButtonPositionSetting( Tp14Btn,0);		//34

		CPositionSet.GUIButtonPositionSetting( Tp15Btn,0);		//35
		CPositionSet.GUIButtonPositionSetting( Tp16Btn,0);		//36
		CPositionSet.GUIButtonPositionSetting( Tp17Btn,0);		//37
		CPositionSet.GUIButtonPositionSetting( Tp18Btn,0);		//38
		CPositionSet.GUIButtonPositionSetting( Tp19Btn,0);		//39
		CPositionSet.GUIButtonPositionSetting( Tp20Btn,0);		//40
		CPositionSet.GUIButtonPositionSetting( Tp00Btn,0);		//00

		CPositionSet.GUIButtonPositionSetting( EzySta,0);		//エリサ
	}

	/// <summary>
	/// Handles the Pkey area. A press released within one second returns 8 (the same code as the S
	/// key); holding past one second opens UDB.WebAccess.TweetURL instead. Touch is read on mobile
	/// and the mouse elsewhere.
	/// </summary>
	short KeySetProc()
	{
		short keySw = 0 ;
		
		if( mouseSW == false && Input.touchCount > 0 )					//Iphone & Android
		{
			// Reads touch 0 only while at least one finger is down.
			Vector2 p = Input.GetTouch( 0 ).position;
			// Input positions count y from the bottom while GUI rects count from the top, hence
			// the flip. Example: height 640, touch y 600 → 40.
			p.y = Screen.height - p.y;

			if( KDB.KDB02CtrlBtn.Pkey[4] <= p.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= p.x &&
				KDB.KDB02CtrlBtn.Pkey[5] <= p.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= p.y )
				{

				if( Input.touchCount > 0 )
				{
					if( Input.GetTouch( 0 ).phase == TouchPhase.Began )
					{
						// TwTime = now + 1 s marks the start of a press.
						TwTime = Time.time + 1.0f ;
					}
				}
				if( TwTime > 0 )
				{
					if( Input.touchCount > 0 && Input.GetTouch( 0 ).phase == TouchPhase.Ended )
					{
						// Released before the deadline: short press.
						if( TwTime >= Time.time )
						{
							CPositionSet.KeyImgDisp(8) ;
							TwTime = 0 ;
							keySw = 8 ;
						}
					}
					else
					{
						// Still held after the deadline: long press. TwTime 0 ends the timing, so
						// the URL opens once.
						if( TwTime < Time.time )
						{
							Application.OpenURL( UDB.WebAccess.TweetURL ) ;
							CPositionSet.KeyImgDisp(8) ;
							TwTime = 0 ;
						}
					}
				}
			}
		}

		if( mouseSW == true )
		{
			Vector2 p = Input.mousePosition;
			p.y = Screen.height - p.y;

			if( KDB.KDB02CtrlBtn.Pkey[4] <= p.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= p.x &&
				KDB.KDB02CtrlBtn.Pkey[5] <= p.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= p.y )
			{
				if( Input.GetMouseButtonDown(0) )
				{
					TwTime = Time.time + 1.0f ;
				}

				if( TwTime > 0 )
				{
					if( Input.GetMouseButtonUp(0) )
					{
						if( TwTime >= Time.time )
						{
							CPositionSet.KeyImgDisp(8) ;
							TwTime = 0 ;
							keySw = 8 ;
						}
					}
					else
					{
						if( TwTime < Time.time )
						{
							Application.OpenURL( UDB.WebAccess.TweetURL ) ;
							CPositionSet.KeyImgDisp(8) ;
							TwTime = 0 ;
						}
					}
				}
			}
			// A mouse release anywhere ends the timing, so a press that starts inside the area and
			// is released outside it does nothing.
			if( Input.GetMouseButtonUp(0) )	{ TwTime = 0 ; }
		}

		return keySw ;
	}

}
