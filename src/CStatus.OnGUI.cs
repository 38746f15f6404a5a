/*
 * Handles each Unity IMGUI event for a menu status screen. First it picks which cursor object is
 * live for the screen mode held in CtrlSW. It then draws invisible buttons over rects read from
 * elements 4 to 7 of many layout arrays. Button hits, a pending key phase in Inkey, wheel steps,
 * vertical list drags and horizontal swipes are all folded into one local Phase code. A chain of
 * range tests then acts on Phase: codes 1 to 4 step the live cursor with per-screen wrap rules, 5
 * turns the cursor position into the code its button would give, 6 jumps to a fixed end slot, and
 * the rest place the cursor and store the choice in EnterSW. A nonzero EnterSW, KDB.QuitEntSW on
 * the quit dialog, or KDB.HelpDispSW stops input handling on later calls. List pages are rebuilt
 * through messages to Script_Itiran, cursor follow-up goes to Script_Assist, and sounds are
 * requested from SEPlayer by message name.
 */
using UnityEngine;

public partial class CStatus : MonoBehaviour {
	/// <summary>
	/// Unity calls OnGUI once for each GUI event (layout, repaint, input), so everything here can
	/// run several times in a frame. Phase, KStatus and CStatusDepth are locals, so a choice made
	/// in one call does not carry over to the next. State that must persist across calls lives in
	/// fields: EnterSW, Inkey, ySiten/ySyuten, xSiten/xSyuten, xMove, MgListPos and the wkName*
	/// flags.
	/// </summary>
	void OnGUI () {
		// While KDB.HelpDispSW is set, this method draws and handles nothing, not even the key
		// images or the cursor call below.
		if (KDB.HelpDispSW) {
			return;
		}
		CPositionSet.KeyImgDisp(88);
		// Phase stays 0 unless a button, a key, the wheel, a tap or a swipe sets it; the check
		// just before the handlers returns on 0.
		short	Phase = 0;
		// CStatusDepth selects the extra pointer handling further down: 1 enables vertical list
		// dragging and tap hit-testing, 2 enables horizontal swiping. Any other value enables
		// neither.
		short	CStatusDepth = 0;
		// KStatus here is 0 for normal input, 1 for an error overlay and 2 for the CtrlSW 995
		// dialog. Later handlers reuse the same local for unrelated purposes.
		short	KStatus = 0;
		// Cursor110 is the default live cursor; any CtrlSW not matched by the tests below keeps
		// it.
		GameObject		CursorA = GameObject.Find("Cursor110");
		Vector3			QC;
		float			QuitX;
		short			wkListPos;
		short			MoveRange;
		float			TapX, TapY;
		Vector2			TouchPos, MousePos;
		short			wkTarget;
		// Xphase is reused: first as the swipe state (1 press, 2 drag, 3 release), then inside
		// several phase handlers as a flag meaning the chosen slot was accepted.
		short			Xphase = 0;
		float			xLimitP, xLimitM;
		Vector2			CursorPos;
		string[]		PartyDataH;
		string			wkStr;
		short			d,e;
		Vector3			wkCursor,wkCursor2,wkCursor3,wkCursor4;
		float			xPos;
		short			zSw;
		string[]		ItemNames;
		GameObject		ItemObj;

		// Screens with two cursors choose between them by z. The code below parks an idle cursor
		// at positive z (100) and puts the active one at a negative z such as -110, so z < 0 marks
		// the one in use. Because the tests run in order, the later one wins if both are negative:
		// for CtrlSW 1, Cursor580 beats Cursor290.
		if (CtrlSW == 1) {
			Vector3		CheckCursor = GameObject.Find("Cursor290").transform.position;
			if ( CheckCursor.z < 0) {
				CursorA = GameObject.Find("Cursor290");
			}
		}
		if (CtrlSW == 1) {
			Vector3		CheckCursor = GameObject.Find("Cursor580").transform.position;
			if ( CheckCursor.z < 0) {
				CursorA = GameObject.Find("Cursor580");
			}
		}
		// These screen ranges have a single fixed cursor object, so no z test is needed.
		if (CtrlSW >=  3 && CtrlSW <=  4) {
			CursorA = GameObject.Find("Cursor110");
		}
		if (CtrlSW >=  5 && CtrlSW <=  8) {
			CursorA = GameObject.Find("Cursor270");
		}
		if (CtrlSW >= 12 && CtrlSW <= 13) {
			CursorA = GameObject.Find("Cursor270");
		}
		if (CtrlSW >= 16 && CtrlSW <= 17) {
			CursorA = GameObject.Find("Cursor270");
		}
		// CtrlSW 11 uses the object named Arrow as its cursor, which the phase code below never
		// moves.
		if (CtrlSW == 11) {
			CursorA = GameObject.Find("Arrow");
		}
		if (CtrlSW == 101) {
			CursorA = GameObject.Find("Cursor340");
		}
		// List screens 102, 103, 108 and 109 swap between Cursor290 (the list grid) and Cursor190
		// (the button bar at y -267). The swap code in the Phase 1 and 2 handlers moves one to z
		// -110 and the other to z 100.
		if (CtrlSW == 102) {
			Vector3		CheckCursor1 = GameObject.Find("Cursor290").transform.position;
			if ( CheckCursor1.z < 0) {
				CursorA = GameObject.Find("Cursor290");
			}
		}
		if (CtrlSW == 102) {
			Vector3		CheckCursor2 = GameObject.Find("Cursor190").transform.position;
			if ( CheckCursor2.z < 0) {
				CursorA = GameObject.Find("Cursor190");
			}
		}
		if (CtrlSW == 103) {
			Vector3		CheckCursor1 = GameObject.Find("Cursor290").transform.position;
			if ( CheckCursor1.z < 0) {
				CursorA = GameObject.Find("Cursor290");
			}
		}
		if (CtrlSW == 103) {
			Vector3		CheckCursor2 = GameObject.Find("Cursor190").transform.position;
			if ( CheckCursor2.z < 0) {
				CursorA = GameObject.Find("Cursor190");
			}
		}
		if (CtrlSW >= 104 && CtrlSW <= 105) {
			CursorA = GameObject.Find("Cursor210");
		}
		if (CtrlSW == 108) {
			Vector3		CheckCursor1 = GameObject.Find("Cursor290").transform.position;
			if ( CheckCursor1.z < 0) {
				CursorA = GameObject.Find("Cursor290");
			}
		}
		if (CtrlSW == 108) {
			Vector3		CheckCursor2 = GameObject.Find("Cursor190").transform.position;
			if ( CheckCursor2.z < 0) {
				CursorA = GameObject.Find("Cursor190");
			}
		}
		if (CtrlSW == 109) {
			Vector3		CheckCursor1 = GameObject.Find("Cursor290").transform.position;
			if ( CheckCursor1.z < 0) {
				CursorA = GameObject.Find("Cursor290");
			}
		}
		if (CtrlSW == 109) {
			Vector3		CheckCursor2 = GameObject.Find("Cursor190").transform.position;
			if ( CheckCursor2.z < 0) {
				CursorA = GameObject.Find("Cursor190");
			}
		}
		if (CtrlSW >= 110 && CtrlSW <= 111) {
			CursorA = GameObject.Find("Cursor210");
		}
		if (CtrlSW >= 112 && CtrlSW <= 113) {
			CursorA = GameObject.Find("Cursor270");
		}
		if (CtrlSW >= 114 && CtrlSW <= 115) {
			CursorA = GameObject.Find("Cursor270");
		}
		// Screens 116 and 117 share the item-grid cursor Cursor290 with screen 1, plus Cursor580
		// as an alternative.
		if (CtrlSW >= 116 && CtrlSW <= 117) {
			Vector3		CheckCursor1 = GameObject.Find("Cursor290").transform.position;
			if ( CheckCursor1.z < 0) {
				CursorA = GameObject.Find("Cursor290");
			}
		}
		if (CtrlSW >= 116 && CtrlSW <= 117) {
			Vector3		CheckCursor2 = GameObject.Find("Cursor580").transform.position;
			if ( CheckCursor2.z < 0) {
				CursorA = GameObject.Find("Cursor580");
			}
		}
		// Screen 118 splits its eight slots between Cursor110 (six slots) and Cursor190 (two
		// slots). The test here is z < 0, while the 118 movement code uses z <= 0.
		if (CtrlSW == 118) {
			Vector3		CheckCursor = GameObject.Find("Cursor110").transform.position;
			if ( CheckCursor.z < 0) {
				CursorA = GameObject.Find("Cursor110");
			}
		}
		if (CtrlSW == 118) {
			Vector3		CheckCursor2 = GameObject.Find("Cursor190").transform.position;
			if ( CheckCursor2.z < 0) {
				CursorA = GameObject.Find("Cursor190");
			}
		}
		if (CtrlSW == -999) {
			CursorA = GameObject.Find("QuitCursor");
		}
		// The 995 dialog outranks an error: the error test only applies while KStatus is still 0.
		if (CtrlSW == 995) {
			KStatus = 2;
		}
		if (ErrorSW >= 1 && KStatus == 0) {
			KStatus = 1;
		}

		// CPositionSet.Tenmetu is given the cursor for the current state. In the error states the
		// live cursor is replaced by ErrPoint or ErrCursor, so QC below reads that object instead.
		if (KStatus == 0) {
			CPositionSet.Tenmetu(CursorA);
		}
		if (KStatus == 1) {
			CursorA = GameObject.Find("ErrPoint");
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (KStatus == 2) {
			CursorA = GameObject.Find("ErrCursor");
			CPositionSet.Tenmetu(GameObject.Find("ErrCursor"));
		}

		// QC is a copy of the live cursor's position; Vector3 is a struct. Most handlers edit QC
		// and only move the object when they assign it back. Handlers that leave the cursor in
		// place can write QC back harmlessly because it still holds this snapshot.
		QC = CursorA.transform.position;

		// The name field is drawn before the EnterSW early return. IMGUI only shows controls
		// emitted in the current call, so the field stays on screen while a pending choice is
		// being processed.
		if ((CtrlSW >= 14 && CtrlSW <= 15)
		 || (CtrlSW >=106 && CtrlSW <=107)) {
	        GUI.SetNextControlName("wkName");
			// TextField limits typing to 20 characters. The naming blocks further down cut the
			// text again, to 10 characters for CtrlSW 14/15 and 12 for 106/107.
			wkNameArea = GUI.TextField(new Rect(BMnm1p[4],BMnm1p[5], BMnm1p[6],BMnm1p[7]), wkNameArea, 20, NonSty);
		}

		// While EnterSW is nonzero a choice is pending. Each call only counts EnterCnt and
		// returns, so no button, key, wheel or touch input is read until EnterSW is cleared.
		if (EnterSW >= 1) {
			EnterCnt++;
			return;
		}

		// The key images are repositioned only while KDB.KDB02CtrlBtn.Pkey[4] is 0.
		if (KDB.KDB02CtrlBtn.Pkey[4] == 0) {
			CPositionSet.KeyImagePositionSetting();
		}

		// In the error state a full-screen invisible button turns any click or tap into Phase 999,
		// which the last handler commits as EnterSW 999 (or 304).
		if (KStatus == 1 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {
			Phase = 999;
		}
		// Every rect here is built from elements 4 to 7 of an array as x, y, width and height. The
		// eight common buttons give Phase 1 to 7 and 9; the handlers below treat 1 as raise cursor
		// y, 2 as lower y, 3 as lower x, 4 as raise x, 5 as select at the cursor, 6 as jump to the
		// end slot, and 7 and 9 as direct commits. Later assignments in this sequence overwrite
		// earlier ones in the same call. KeyImgDisp receives the same number.
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4],KDB.KDB02CtrlBtn.Ukey[5],KDB.KDB02CtrlBtn.Ukey[6],KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, NonSty)) {
			Phase = 1;
			CPositionSet.KeyImgDisp(1);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4],KDB.KDB02CtrlBtn.Skey[5],KDB.KDB02CtrlBtn.Skey[6],KDB.KDB02CtrlBtn.Skey[7]), string.Empty, NonSty)) {
			Phase = 2;
			CPositionSet.KeyImgDisp(2);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4],KDB.KDB02CtrlBtn.Hkey[5],KDB.KDB02CtrlBtn.Hkey[6],KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, NonSty)) {
			Phase = 3;
			CPositionSet.KeyImgDisp(3);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4],KDB.KDB02CtrlBtn.Mkey[5],KDB.KDB02CtrlBtn.Mkey[6],KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, NonSty)) {
			Phase = 4;
			CPositionSet.KeyImgDisp(4);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4],KDB.KDB02CtrlBtn.Akey[5],KDB.KDB02CtrlBtn.Akey[6],KDB.KDB02CtrlBtn.Akey[7]), string.Empty, NonSty)) {
			Phase = 5;
			CPositionSet.KeyImgDisp(5);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4],KDB.KDB02CtrlBtn.Bkey[5],KDB.KDB02CtrlBtn.Bkey[6],KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, NonSty)) {
			Phase = 6;
			CPositionSet.KeyImgDisp(6);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4],KDB.KDB02CtrlBtn.Rkey[5],KDB.KDB02CtrlBtn.Rkey[6],KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, NonSty)) {
			Phase = 7;
			CPositionSet.KeyImgDisp(7);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4],KDB.KDB02CtrlBtn.Manu[5],KDB.KDB02CtrlBtn.Manu[6],KDB.KDB02CtrlBtn.Manu[7]), string.Empty, NonSty)) {
			Phase = 9;
			CPositionSet.KeyImgDisp(9);
		}
		// The four extra buttons exist only on swipe-capable screens with UseKeng at least 1. They
		// produce Phase -3 or -4, which the swipe code turns into a synthetic 11-pixel swipe.
		if (CtrlSW ==  0 || CtrlSW ==  1 || CtrlSW == 101 || CtrlSW ==116 || CtrlSW ==117){ 
			if (UseKeng >= 1) {
				if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHei[4],KDB.KDB02CtrlBtn.HHei[5],KDB.KDB02CtrlBtn.HHei[6],KDB.KDB02CtrlBtn.HHei[7]), string.Empty, NonSty)) {
					Phase = -3;
					CPositionSet.KeyImgDisp(-3);
				}
				if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHei[4],KDB.KDB02CtrlBtn.MHei[5],KDB.KDB02CtrlBtn.MHei[6],KDB.KDB02CtrlBtn.MHei[7]), string.Empty, NonSty)) {
					Phase = -4;
					CPositionSet.KeyImgDisp(-4);
				}
				// HHe2 yields the same Phase -3 as HHei but passes -5 to KeyImgDisp; MHe2 likewise
				// yields -4 with -6.
				if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHe2[4],KDB.KDB02CtrlBtn.HHe2[5],KDB.KDB02CtrlBtn.HHe2[6],KDB.KDB02CtrlBtn.HHe2[7]), string.Empty, NonSty)) {
					Phase = -3;
					CPositionSet.KeyImgDisp(-5);
				}
				if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHe2[4],KDB.KDB02CtrlBtn.MHe2[5],KDB.KDB02CtrlBtn.MHe2[6],KDB.KDB02CtrlBtn.MHe2[7]), string.Empty, NonSty)) {
					Phase = -4;
					CPositionSet.KeyImgDisp(-6);
				}
			}
		}
		// A pending key phase in Inkey overrides any button chosen above and is zeroed here, so
		// each key press is acted on once. In the error state any pending key becomes 999, which
		// dismisses the error just as a tap does.
		if (KStatus != 1 && Inkey != 0) {
			Phase = Inkey;
			Inkey = 0;
		}
		if (KStatus == 1 && Inkey != 0) {
			Phase = 999;
			Inkey = 0;
		}

		// With UDB.DebugTouch set, the two touch strips CllSLx and CllSLy are outlined with
		// AndSty, and the current vertical drag start and end values are printed.
		if (UDB.DebugTouch) {
			GUI.Label(new Rect(CllSLx[4], CllSLx[5], CllSLx[6], CllSLx[7]), string.Empty, AndSty);
			GUI.Label(new Rect(CllSLy[4], CllSLy[5], CllSLy[6], CllSLy[7]), string.Empty, AndSty);
			GUI.Label(new Rect(100, 0, 200, 20), "Y始点:" + ySiten);
			GUI.Label(new Rect(100, 20, 200, 20), "Y終点:" + ySyuten);
		}
		
		// CtrlSW 0 is a row of menu slots. With UseKeng 0 the buttons depend on UDB.Matagi.ID. ID
		// 1 maps Btp03, Btp04 and Btp05 to 13, 14 and 15. Any other ID maps Btp05 to 14. IDs 4, 5
		// and 19 also map Btp03 to 16, 17 and 18. Btp01 and Btp11 both give 11.
		if (CtrlSW == 0) {
  			if (UseKeng == 0) {
				if (GUI.Button(new Rect(Btp01[4],Btp01[5],Btp01[6],Btp01[7]), string.Empty, NonSty)) { Phase = 11; }
				if (GUI.Button(new Rect(Btp11[4],Btp11[5],Btp11[6],Btp11[7]), string.Empty, NonSty)) { Phase = 11; }
				if (GUI.Button(new Rect(Btp02[4],Btp02[5],Btp02[6],Btp02[7]), string.Empty, NonSty)) { Phase = 12; }
				if (UDB.Matagi.ID !=  1) {
					if (GUI.Button(new Rect(Btp05[4],Btp05[5],Btp05[6],Btp05[7]), string.Empty, NonSty)) { Phase = 14; }
				}
				if (UDB.Matagi.ID ==  1) {
					if (GUI.Button(new Rect(Btp03[4],Btp03[5],Btp03[6],Btp03[7]), string.Empty, NonSty)) { Phase = 13; }
					if (GUI.Button(new Rect(Btp04[4],Btp04[5],Btp04[6],Btp04[7]), string.Empty, NonSty)) { Phase = 14; }
					if (GUI.Button(new Rect(Btp05[4],Btp05[5],Btp05[6],Btp05[7]), string.Empty, NonSty)) { Phase = 15; }
				}
				if (UDB.Matagi.ID ==  4) {
					if (GUI.Button(new Rect(Btp03[4],Btp03[5],Btp03[6],Btp03[7]), string.Empty, NonSty)) { Phase = 16; }
				}
				if (UDB.Matagi.ID ==  5) {
					if (GUI.Button(new Rect(Btp03[4],Btp03[5],Btp03[6],Btp03[7]), string.Empty, NonSty)) { Phase = 17; }
				}
				if (UDB.Matagi.ID == 19) {
					if (GUI.Button(new Rect(Btp03[4],Btp03[5],Btp03[6],Btp03[7]), string.Empty, NonSty)) { Phase = 18; }
				}
			}
			// With UseKeng 1 the same rects give 21 to 25, with Btp11 again duplicating the first
			// slot. CStatusDepth 2 turns on horizontal swiping for this screen.
			if (UseKeng == 1) {
				CStatusDepth = 2;
				if (GUI.Button(new Rect(Btp01[4],Btp01[5],Btp01[6],Btp01[7]), string.Empty, NonSty)) { Phase = 21; }
				if (GUI.Button(new Rect(Btp02[4],Btp02[5],Btp02[6],Btp02[7]), string.Empty, NonSty)) { Phase = 22; }
				if (GUI.Button(new Rect(Btp03[4],Btp03[5],Btp03[6],Btp03[7]), string.Empty, NonSty)) { Phase = 23; }
				if (GUI.Button(new Rect(Btp04[4],Btp04[5],Btp04[6],Btp04[7]), string.Empty, NonSty)) { Phase = 24; }
				if (GUI.Button(new Rect(Btp05[4],Btp05[5],Btp05[6],Btp05[7]), string.Empty, NonSty)) { Phase = 25; }
				if (GUI.Button(new Rect(Btp11[4],Btp11[5],Btp11[6],Btp11[7]), string.Empty, NonSty)) { Phase = 21; }
			}
		}
		// Screen 1 is a grid of twelve item cells, Btp01I1 to Btp12I1, giving Phase 31 to 42.
		// Swiping is enabled when UseKeng is 1 or more.
		if (CtrlSW ==  1) {
			if (UseKeng >= 1) {
				CStatusDepth = 2;
			}
			if (GUI.Button(new Rect(Btp01I1[4],Btp01I1[5],Btp01I1[6],Btp01I1[7]), string.Empty, NonSty)) { Phase = 31; }
			if (GUI.Button(new Rect(Btp02I1[4],Btp02I1[5],Btp02I1[6],Btp02I1[7]), string.Empty, NonSty)) { Phase = 32; }
			if (GUI.Button(new Rect(Btp03I1[4],Btp03I1[5],Btp03I1[6],Btp03I1[7]), string.Empty, NonSty)) { Phase = 33; }
			if (GUI.Button(new Rect(Btp04I1[4],Btp04I1[5],Btp04I1[6],Btp04I1[7]), string.Empty, NonSty)) { Phase = 34; }
			if (GUI.Button(new Rect(Btp05I1[4],Btp05I1[5],Btp05I1[6],Btp05I1[7]), string.Empty, NonSty)) { Phase = 35; }
			if (GUI.Button(new Rect(Btp06I1[4],Btp06I1[5],Btp06I1[6],Btp06I1[7]), string.Empty, NonSty)) { Phase = 36; }
			if (GUI.Button(new Rect(Btp07I1[4],Btp07I1[5],Btp07I1[6],Btp07I1[7]), string.Empty, NonSty)) { Phase = 37; }
			if (GUI.Button(new Rect(Btp08I1[4],Btp08I1[5],Btp08I1[6],Btp08I1[7]), string.Empty, NonSty)) { Phase = 38; }
			if (GUI.Button(new Rect(Btp09I1[4],Btp09I1[5],Btp09I1[6],Btp09I1[7]), string.Empty, NonSty)) { Phase = 39; }
			if (GUI.Button(new Rect(Btp10I1[4],Btp10I1[5],Btp10I1[6],Btp10I1[7]), string.Empty, NonSty)) { Phase = 40; }
			if (GUI.Button(new Rect(Btp11I1[4],Btp11I1[5],Btp11I1[6],Btp11I1[7]), string.Empty, NonSty)) { Phase = 41; }
			if (GUI.Button(new Rect(Btp12I1[4],Btp12I1[5],Btp12I1[6],Btp12I1[7]), string.Empty, NonSty)) { Phase = 42; }
		}
		// Screens 3 and 4 show the same eight slots on opposite sides, with rect sets ending Ir
		// and Il, and both give Phase 51 to 58. When UDB.Matagi.ID is 30 the first slot reports 50
		// instead of 51. The handler accepts both, but stores the different value in EnterSW.
		if (CtrlSW ==  3) {
			if (GUI.Button(new Rect(Btp12Ir[4],Btp12Ir[5],Btp12Ir[6],Btp12Ir[7]), string.Empty, NonSty)) { Phase = 51; }
			if (GUI.Button(new Rect(Btp13Ir[4],Btp13Ir[5],Btp13Ir[6],Btp13Ir[7]), string.Empty, NonSty)) { Phase = 52; }
			if (GUI.Button(new Rect(Btp14Ir[4],Btp14Ir[5],Btp14Ir[6],Btp14Ir[7]), string.Empty, NonSty)) { Phase = 53; }
			if (GUI.Button(new Rect(Btp15Ir[4],Btp15Ir[5],Btp15Ir[6],Btp15Ir[7]), string.Empty, NonSty)) { Phase = 54; }
			if (GUI.Button(new Rect(Btp16Ir[4],Btp16Ir[5],Btp16Ir[6],Btp16Ir[7]), string.Empty, NonSty)) { Phase = 55; }
			if (GUI.Button(new Rect(Btp17Ir[4],Btp17Ir[5],Btp17Ir[6],Btp17Ir[7]), string.Empty, NonSty)) { Phase = 56; }
			if (GUI.Button(new Rect(Btp18Ir[4],Btp18Ir[5],Btp18Ir[6],Btp18Ir[7]), string.Empty, NonSty)) { Phase = 57; }
			if (GUI.Button(new Rect(Btp19Ir[4],Btp19Ir[5],Btp19Ir[6],Btp19Ir[7]), string.Empty, NonSty)) { Phase = 58; }
			if (UDB.Matagi.ID == 30) {
				if (Phase == 51) { Phase = 50; }
			}
		}
		if (CtrlSW ==  4) {
			if (GUI.Button(new Rect(Btp12Il[4],Btp12Il[5],Btp12Il[6],Btp12Il[7]), string.Empty, NonSty)) { Phase = 51; }
			if (GUI.Button(new Rect(Btp13Il[4],Btp13Il[5],Btp13Il[6],Btp13Il[7]), string.Empty, NonSty)) { Phase = 52; }
			if (GUI.Button(new Rect(Btp14Il[4],Btp14Il[5],Btp14Il[6],Btp14Il[7]), string.Empty, NonSty)) { Phase = 53; }
			if (GUI.Button(new Rect(Btp15Il[4],Btp15Il[5],Btp15Il[6],Btp15Il[7]), string.Empty, NonSty)) { Phase = 54; }
			if (GUI.Button(new Rect(Btp16Il[4],Btp16Il[5],Btp16Il[6],Btp16Il[7]), string.Empty, NonSty)) { Phase = 55; }
			if (GUI.Button(new Rect(Btp17Il[4],Btp17Il[5],Btp17Il[6],Btp17Il[7]), string.Empty, NonSty)) { Phase = 56; }
			if (GUI.Button(new Rect(Btp18Il[4],Btp18Il[5],Btp18Il[6],Btp18Il[7]), string.Empty, NonSty)) { Phase = 57; }
			if (GUI.Button(new Rect(Btp19Il[4],Btp19Il[5],Btp19Il[6],Btp19Il[7]), string.Empty, NonSty)) { Phase = 58; }
			if (UDB.Matagi.ID == 30) {
				if (Phase == 51) { Phase = 50; }
			}
		}
		// Screens 5/12 (rects ending Pr) and 6/13 (rects ending Pl) both map seven party rows to
		// 61 to 67. Screens 7 and 8 use the same rects but give 71 to 77, so the handler can tell
		// the two groups apart.
		if (CtrlSW ==  5 || CtrlSW == 12) {
			if (GUI.Button(new Rect(Btp11Pr[4],Btp11Pr[5],Btp11Pr[6],Btp11Pr[7]), string.Empty, NonSty)) { Phase = 61; }
			if (GUI.Button(new Rect(Btp12Pr[4],Btp12Pr[5],Btp12Pr[6],Btp12Pr[7]), string.Empty, NonSty)) { Phase = 62; }
			if (GUI.Button(new Rect(Btp13Pr[4],Btp13Pr[5],Btp13Pr[6],Btp13Pr[7]), string.Empty, NonSty)) { Phase = 63; }
			if (GUI.Button(new Rect(Btp14Pr[4],Btp14Pr[5],Btp14Pr[6],Btp14Pr[7]), string.Empty, NonSty)) { Phase = 64; }
			if (GUI.Button(new Rect(Btp15Pr[4],Btp15Pr[5],Btp15Pr[6],Btp15Pr[7]), string.Empty, NonSty)) { Phase = 65; }
			if (GUI.Button(new Rect(Btp16Pr[4],Btp16Pr[5],Btp16Pr[6],Btp16Pr[7]), string.Empty, NonSty)) { Phase = 66; }
			if (GUI.Button(new Rect(Btp17Pr[4],Btp17Pr[5],Btp17Pr[6],Btp17Pr[7]), string.Empty, NonSty)) { Phase = 67; }
		}
		if (CtrlSW ==  6 || CtrlSW == 13) {
			if (GUI.Button(new Rect(Btp11Pl[4],Btp11Pl[5],Btp11Pl[6],Btp11Pl[7]), string.Empty, NonSty)) { Phase = 61; }
			if (GUI.Button(new Rect(Btp12Pl[4],Btp12Pl[5],Btp12Pl[6],Btp12Pl[7]), string.Empty, NonSty)) { Phase = 62; }
			if (GUI.Button(new Rect(Btp13Pl[4],Btp13Pl[5],Btp13Pl[6],Btp13Pl[7]), string.Empty, NonSty)) { Phase = 63; }
			if (GUI.Button(new Rect(Btp14Pl[4],Btp14Pl[5],Btp14Pl[6],Btp14Pl[7]), string.Empty, NonSty)) { Phase = 64; }
			if (GUI.Button(new Rect(Btp15Pl[4],Btp15Pl[5],Btp15Pl[6],Btp15Pl[7]), string.Empty, NonSty)) { Phase = 65; }
			if (GUI.Button(new Rect(Btp16Pl[4],Btp16Pl[5],Btp16Pl[6],Btp16Pl[7]), string.Empty, NonSty)) { Phase = 66; }
			if (GUI.Button(new Rect(Btp17Pl[4],Btp17Pl[5],Btp17Pl[6],Btp17Pl[7]), string.Empty, NonSty)) { Phase = 67; }
		}
		if (CtrlSW ==  7) {
			if (GUI.Button(new Rect(Btp11Pr[4],Btp11Pr[5],Btp11Pr[6],Btp11Pr[7]), string.Empty, NonSty)) { Phase = 71; }
			if (GUI.Button(new Rect(Btp12Pr[4],Btp12Pr[5],Btp12Pr[6],Btp12Pr[7]), string.Empty, NonSty)) { Phase = 72; }
			if (GUI.Button(new Rect(Btp13Pr[4],Btp13Pr[5],Btp13Pr[6],Btp13Pr[7]), string.Empty, NonSty)) { Phase = 73; }
			if (GUI.Button(new Rect(Btp14Pr[4],Btp14Pr[5],Btp14Pr[6],Btp14Pr[7]), string.Empty, NonSty)) { Phase = 74; }
			if (GUI.Button(new Rect(Btp15Pr[4],Btp15Pr[5],Btp15Pr[6],Btp15Pr[7]), string.Empty, NonSty)) { Phase = 75; }
			if (GUI.Button(new Rect(Btp16Pr[4],Btp16Pr[5],Btp16Pr[6],Btp16Pr[7]), string.Empty, NonSty)) { Phase = 76; }
			if (GUI.Button(new Rect(Btp17Pr[4],Btp17Pr[5],Btp17Pr[6],Btp17Pr[7]), string.Empty, NonSty)) { Phase = 77; }
		}
		if (CtrlSW ==  8) {
			if (GUI.Button(new Rect(Btp11Pl[4],Btp11Pl[5],Btp11Pl[6],Btp11Pl[7]), string.Empty, NonSty)) { Phase = 71; }
			if (GUI.Button(new Rect(Btp12Pl[4],Btp12Pl[5],Btp12Pl[6],Btp12Pl[7]), string.Empty, NonSty)) { Phase = 72; }
			if (GUI.Button(new Rect(Btp13Pl[4],Btp13Pl[5],Btp13Pl[6],Btp13Pl[7]), string.Empty, NonSty)) { Phase = 73; }
			if (GUI.Button(new Rect(Btp14Pl[4],Btp14Pl[5],Btp14Pl[6],Btp14Pl[7]), string.Empty, NonSty)) { Phase = 74; }
			if (GUI.Button(new Rect(Btp15Pl[4],Btp15Pl[5],Btp15Pl[6],Btp15Pl[7]), string.Empty, NonSty)) { Phase = 75; }
			if (GUI.Button(new Rect(Btp16Pl[4],Btp16Pl[5],Btp16Pl[6],Btp16Pl[7]), string.Empty, NonSty)) { Phase = 76; }
			if (GUI.Button(new Rect(Btp17Pl[4],Btp17Pl[5],Btp17Pl[6],Btp17Pl[7]), string.Empty, NonSty)) { Phase = 77; }
		}
		// Screens 2 and 11 have a single full-screen button: any click commits 43 or 59.
		if (CtrlSW ==  2) {
			if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) { Phase = 43; }
		}
		if (CtrlSW == 11) {
			if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) { Phase = 59; }
		}
		// The naming screen names its controls so GUI.FocusControl can move keyboard focus between
		// the text field and the three buttons wkKetei, wkCance and wkDefau, which give Phase 81
		// to 83.
		if (CtrlSW >=  14 && CtrlSW <= 15) {
	        GUI.SetNextControlName("wkKetei");
			if (GUI.Button(new Rect(BMnm2p[4],BMnm2p[5],BMnm2p[6],BMnm2p[7]), string.Empty, NonSty)) {
				Phase = 81;
			}
	        GUI.SetNextControlName("wkCance");
			if (GUI.Button(new Rect(BMnm3p[4],BMnm3p[5],BMnm3p[6],BMnm3p[7]), string.Empty, NonSty)) {
				Phase = 82;
			}
	        GUI.SetNextControlName("wkDefau");
 			if (GUI.Button(new Rect(BMnm4p[4],BMnm4p[5],BMnm4p[6],BMnm4p[7]), string.Empty, NonSty)) {
				Phase = 83;
			}
			// While the text field has focus, Escape, Home, Menu or a Phase 6 button press clears
			// both name buffers, moves focus to wkCance and forces Phase 6. The Phase 6 handler
			// then commits EnterSW 82 for this screen.
			if (GUI.GetNameOfFocusedControl() == "wkName") {
                if (Event.current.keyCode == KeyCode.Escape || Event.current.keyCode == KeyCode.Home || Event.current.keyCode == KeyCode.Menu || Phase == 6) {
                    GUI.FocusControl("wkCance");
                    wkNameArea = string.Empty;
                    wkNameArea1 = string.Empty;
                    Phase = 6;
                }
            }
            // Focus is forced onto the text field only once, while wkNameFocus is 0. Setting it to
            // 1 stops every later call from pulling focus back to the field, which would stop the
            // buttons from ever taking focus. Cursor110 is parked at z 100 while the field has
            // focus.
            if (wkNameFocus == 0) {
                GUI.FocusControl("wkName");
                GameObject.Find("Cursor110").transform.position = new Vector3(-110.0f,-20.0f,100.0f);
                wkNameArea1 = string.Empty;
                wkNameFocus = 1;
            }
			// wkNamePushE is cleared before EnterHanbetu runs, so only a value that call sets
			// during this call moves focus to wkKetei. Cursor110 is then shown at z -150 over the
			// first button at x -110.
			wkNamePushE = 0;
			EnterHanbetu();
            if (wkNamePushE == 1) {
                GUI.FocusControl("wkKetei");
                GameObject.Find("Cursor110").transform.position = new Vector3(-110.0f,-20.0f,-150.0f);
            }
			// The name is cut to 10 characters; for example, a 15-character entry keeps only its
			// first 10.
			if (wkNameArea.Length > 10) {
				wkNameArea = wkNameArea.Substring(0,10);
			}
			// Re-parking the cursor after EnterHanbetu keeps it hidden whenever the field still
			// has focus at the end of the call.
			if (GUI.GetNameOfFocusedControl() == "wkName") {
                GameObject.Find("Cursor110").transform.position = new Vector3(-110.0f,-20.0f,100.0f);
			}
		}
		// Unlike screens 5 and 6, screens 16 and 17 give different phase ranges for the right (195
		// to 201) and left (202 to 208) layouts.
		if (CtrlSW >=  16 && CtrlSW <= 17) {
			if (CtrlSW == 16) {
				if (GUI.Button(new Rect(Btp11Pr[4],Btp11Pr[5],Btp11Pr[6],Btp11Pr[7]), string.Empty, NonSty)) { Phase = 195; }
				if (GUI.Button(new Rect(Btp12Pr[4],Btp12Pr[5],Btp12Pr[6],Btp12Pr[7]), string.Empty, NonSty)) { Phase = 196; }
				if (GUI.Button(new Rect(Btp13Pr[4],Btp13Pr[5],Btp13Pr[6],Btp13Pr[7]), string.Empty, NonSty)) { Phase = 197; }
				if (GUI.Button(new Rect(Btp14Pr[4],Btp14Pr[5],Btp14Pr[6],Btp14Pr[7]), string.Empty, NonSty)) { Phase = 198; }
				if (GUI.Button(new Rect(Btp15Pr[4],Btp15Pr[5],Btp15Pr[6],Btp15Pr[7]), string.Empty, NonSty)) { Phase = 199; }
				if (GUI.Button(new Rect(Btp16Pr[4],Btp16Pr[5],Btp16Pr[6],Btp16Pr[7]), string.Empty, NonSty)) { Phase = 200; }
				if (GUI.Button(new Rect(Btp17Pr[4],Btp17Pr[5],Btp17Pr[6],Btp17Pr[7]), string.Empty, NonSty)) { Phase = 201; }
			}
			if (CtrlSW == 17) {
				if (GUI.Button(new Rect(Btp11Pl[4],Btp11Pl[5],Btp11Pl[6],Btp11Pl[7]), string.Empty, NonSty)) { Phase = 202; }
				if (GUI.Button(new Rect(Btp12Pl[4],Btp12Pl[5],Btp12Pl[6],Btp12Pl[7]), string.Empty, NonSty)) { Phase = 203; }
				if (GUI.Button(new Rect(Btp13Pl[4],Btp13Pl[5],Btp13Pl[6],Btp13Pl[7]), string.Empty, NonSty)) { Phase = 204; }
				if (GUI.Button(new Rect(Btp14Pl[4],Btp14Pl[5],Btp14Pl[6],Btp14Pl[7]), string.Empty, NonSty)) { Phase = 205; }
				if (GUI.Button(new Rect(Btp15Pl[4],Btp15Pl[5],Btp15Pl[6],Btp15Pl[7]), string.Empty, NonSty)) { Phase = 206; }
				if (GUI.Button(new Rect(Btp16Pl[4],Btp16Pl[5],Btp16Pl[6],Btp16Pl[7]), string.Empty, NonSty)) { Phase = 207; }
				if (GUI.Button(new Rect(Btp17Pl[4],Btp17Pl[5],Btp17Pl[6],Btp17Pl[7]), string.Empty, NonSty)) { Phase = 208; }
			}
		}
		// Screen 101 is a column of six rows, Btp01M1 to Btp06M1, giving 101 to 106. Swiping is
		// enabled only when UseKeng is exactly 1.
		if (CtrlSW == 101) {
			if (UseKeng == 1) {
				CStatusDepth = 2;
			}
			if (GUI.Button(new Rect(Btp01M1[4],Btp01M1[5],Btp01M1[6],Btp01M1[7]), string.Empty, NonSty)) { Phase = 101; }
			if (GUI.Button(new Rect(Btp02M1[4],Btp02M1[5],Btp02M1[6],Btp02M1[7]), string.Empty, NonSty)) { Phase = 102; }
			if (GUI.Button(new Rect(Btp03M1[4],Btp03M1[5],Btp03M1[6],Btp03M1[7]), string.Empty, NonSty)) { Phase = 103; }
			if (GUI.Button(new Rect(Btp04M1[4],Btp04M1[5],Btp04M1[6],Btp04M1[7]), string.Empty, NonSty)) { Phase = 104; }
			if (GUI.Button(new Rect(Btp05M1[4],Btp05M1[5],Btp05M1[6],Btp05M1[7]), string.Empty, NonSty)) { Phase = 105; }
			if (GUI.Button(new Rect(Btp06M1[4],Btp06M1[5],Btp06M1[6],Btp06M1[7]), string.Empty, NonSty)) { Phase = 106; }
		}
		// List screens 102 and 103 use CStatusDepth 1 for vertical list scrolling. The wheel and
		// the ten entry buttons are handled here only in mouse mode or when the list fits on one
		// page (10 entries or fewer). With a touch screen and a longer list, entries are found by
		// the tap hit-test further down so a drag is not taken as a press.
		if (CtrlSW ==  102 || CtrlSW == 103) {
			CStatusDepth = 1;
			if (mouseSW || !mouseSW && MgListLen <= 10) {
				// A wheel value of at least 0.2 counts as one step, Phase 1, and -0.2 or below as
				// Phase 2. Both wheel fields are zeroed so one notch moves the cursor once.
				if (InpWhlUpDw >= 0.2) {
					Phase = 1;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				if (InpWhlUpDw <= -0.2) {
					Phase = 2;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				// The ten entry buttons come in pairs per row, left (L) and right (R), giving 111
				// to 120 in reading order.
				if (GUI.Button(new Rect(BLsb1L[4],BLsb1L[5],BLsb1L[6],BLsb1L[7]), string.Empty, NonSty)) { Phase = 111; }
				if (GUI.Button(new Rect(BLsb1R[4],BLsb1R[5],BLsb1R[6],BLsb1R[7]), string.Empty, NonSty)) { Phase = 112; }
				if (GUI.Button(new Rect(BLsb2L[4],BLsb2L[5],BLsb2L[6],BLsb2L[7]), string.Empty, NonSty)) { Phase = 113; }
				if (GUI.Button(new Rect(BLsb2R[4],BLsb2R[5],BLsb2R[6],BLsb2R[7]), string.Empty, NonSty)) { Phase = 114; }
				if (GUI.Button(new Rect(BLsb3L[4],BLsb3L[5],BLsb3L[6],BLsb3L[7]), string.Empty, NonSty)) { Phase = 115; }
				if (GUI.Button(new Rect(BLsb3R[4],BLsb3R[5],BLsb3R[6],BLsb3R[7]), string.Empty, NonSty)) { Phase = 116; }
				if (GUI.Button(new Rect(BLsb4L[4],BLsb4L[5],BLsb4L[6],BLsb4L[7]), string.Empty, NonSty)) { Phase = 117; }
				if (GUI.Button(new Rect(BLsb4R[4],BLsb4R[5],BLsb4R[6],BLsb4R[7]), string.Empty, NonSty)) { Phase = 118; }
				if (GUI.Button(new Rect(BLsb5L[4],BLsb5L[5],BLsb5L[6],BLsb5L[7]), string.Empty, NonSty)) { Phase = 119; }
				if (GUI.Button(new Rect(BLsb5R[4],BLsb5R[5],BLsb5R[6],BLsb5R[7]), string.Empty, NonSty)) { Phase = 120; }
			}
			// Screen 102's bar has three buttons, giving 121 to 123. Screen 103 only has the
			// BLstS3 rect, giving 124.
			if (CtrlSW == 102) {
				if (GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]), string.Empty, NonSty)) { Phase = 121; }
			}
			if (CtrlSW == 102) {
				if (GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]), string.Empty, NonSty)) { Phase = 122; }
			}
			if (CtrlSW == 102) {
				if (GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]), string.Empty, NonSty)) { Phase = 123; }
			}
			if (CtrlSW == 103) {
				if (GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]), string.Empty, NonSty)) { Phase = 124; }
			}
		}
		// Screens 104 and 105 show four rows on the right (Mu*R) or left (Mu*L) and both give 125
		// to 128.
		if (CtrlSW ==  104 || CtrlSW == 105) {
			if (CtrlSW == 104) {
				if (GUI.Button(new Rect(BtpMu1R[4],BtpMu1R[5],BtpMu1R[6],BtpMu1R[7]), string.Empty, NonSty)) { Phase = 125; }
				if (GUI.Button(new Rect(BtpMu2R[4],BtpMu2R[5],BtpMu2R[6],BtpMu2R[7]), string.Empty, NonSty)) { Phase = 126; }
				if (GUI.Button(new Rect(BtpMu3R[4],BtpMu3R[5],BtpMu3R[6],BtpMu3R[7]), string.Empty, NonSty)) { Phase = 127; }
				if (GUI.Button(new Rect(BtpMu4R[4],BtpMu4R[5],BtpMu4R[6],BtpMu4R[7]), string.Empty, NonSty)) { Phase = 128; }
			}
			if (CtrlSW == 105) {
				if (GUI.Button(new Rect(BtpMu1L[4],BtpMu1L[5],BtpMu1L[6],BtpMu1L[7]), string.Empty, NonSty)) { Phase = 125; }
				if (GUI.Button(new Rect(BtpMu2L[4],BtpMu2L[5],BtpMu2L[6],BtpMu2L[7]), string.Empty, NonSty)) { Phase = 126; }
				if (GUI.Button(new Rect(BtpMu3L[4],BtpMu3L[5],BtpMu3L[6],BtpMu3L[7]), string.Empty, NonSty)) { Phase = 127; }
				if (GUI.Button(new Rect(BtpMu4L[4],BtpMu4L[5],BtpMu4L[6],BtpMu4L[7]), string.Empty, NonSty)) { Phase = 128; }
			}
		}
		// Screens 106 and 107 repeat the naming logic above with Phase 131 to 133 and a
		// 12-character limit.
		if (CtrlSW ==  106 || CtrlSW == 107) {
	        GUI.SetNextControlName("wkKetei");
			if (GUI.Button(new Rect(BMnm2p[4],BMnm2p[5],BMnm2p[6],BMnm2p[7]), string.Empty, NonSty)) {
				Phase = 131;
			}
	        GUI.SetNextControlName("wkCance");
			if (GUI.Button(new Rect(BMnm3p[4],BMnm3p[5],BMnm3p[6],BMnm3p[7]), string.Empty, NonSty)) {
				Phase = 132;
			}
	        GUI.SetNextControlName("wkDefau");
 			if (GUI.Button(new Rect(BMnm4p[4],BMnm4p[5],BMnm4p[6],BMnm4p[7]), string.Empty, NonSty)) {
				Phase = 133;
			}
			if (GUI.GetNameOfFocusedControl() == "wkName") {
                if (Event.current.keyCode == KeyCode.Escape || Event.current.keyCode == KeyCode.Home || Event.current.keyCode == KeyCode.Menu || Phase == 6) {
                    GUI.FocusControl("wkCance");
                    wkNameArea = string.Empty;
                    wkNameArea1 = string.Empty;
                    Phase = 6;
                }
            }
            if (wkNameFocus == 0) {
                GUI.FocusControl("wkName");
                GameObject.Find("Cursor110").transform.position = new Vector3(-110.0f,-20.0f,100.0f);
                wkNameArea1 = string.Empty;
                wkNameFocus = 1;
            }
			wkNamePushE = 0;
			EnterHanbetu();
            if (wkNamePushE == 1) {
                GUI.FocusControl("wkKetei");
                GameObject.Find("Cursor110").transform.position = new Vector3(-110.0f,-20.0f,-150.0f);
            }
			if (wkNameArea.Length > 12) {
				wkNameArea = wkNameArea.Substring(0,12);
			}
			if (GUI.GetNameOfFocusedControl() == "wkName") {
                GameObject.Find("Cursor110").transform.position = new Vector3(-110.0f, -20.0f, 100.0f);
			}
		}
		// Screens 108 and 109 repeat the list layout with entries 141 to 150. Their bar maps
		// BLstS2 to 157 and BLstS3 to 151 for both screens.
		if (CtrlSW ==  108 || CtrlSW == 109) {
			CStatusDepth = 1;
			if (mouseSW || !mouseSW && MgListLen <= 10) {
				if (InpWhlUpDw >= 0.2) {
					Phase = 1;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				if (InpWhlUpDw <= -0.2) {
					Phase = 2;
					InpWhl = 0;
					InpWhlUpDw = 0;
				}
				if (GUI.Button(new Rect(BLsb1L[4],BLsb1L[5],BLsb1L[6],BLsb1L[7]), string.Empty, NonSty)) { Phase = 141; }
				if (GUI.Button(new Rect(BLsb1R[4],BLsb1R[5],BLsb1R[6],BLsb1R[7]), string.Empty, NonSty)) { Phase = 142; }
				if (GUI.Button(new Rect(BLsb2L[4],BLsb2L[5],BLsb2L[6],BLsb2L[7]), string.Empty, NonSty)) { Phase = 143; }
				if (GUI.Button(new Rect(BLsb2R[4],BLsb2R[5],BLsb2R[6],BLsb2R[7]), string.Empty, NonSty)) { Phase = 144; }
				if (GUI.Button(new Rect(BLsb3L[4],BLsb3L[5],BLsb3L[6],BLsb3L[7]), string.Empty, NonSty)) { Phase = 145; }
				if (GUI.Button(new Rect(BLsb3R[4],BLsb3R[5],BLsb3R[6],BLsb3R[7]), string.Empty, NonSty)) { Phase = 146; }
				if (GUI.Button(new Rect(BLsb4L[4],BLsb4L[5],BLsb4L[6],BLsb4L[7]), string.Empty, NonSty)) { Phase = 147; }
				if (GUI.Button(new Rect(BLsb4R[4],BLsb4R[5],BLsb4R[6],BLsb4R[7]), string.Empty, NonSty)) { Phase = 148; }
				if (GUI.Button(new Rect(BLsb5L[4],BLsb5L[5],BLsb5L[6],BLsb5L[7]), string.Empty, NonSty)) { Phase = 149; }
				if (GUI.Button(new Rect(BLsb5R[4],BLsb5R[5],BLsb5R[6],BLsb5R[7]), string.Empty, NonSty)) { Phase = 150; }
			}
			if (GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]), string.Empty, NonSty)) { Phase = 157; }
			if (GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]), string.Empty, NonSty)) { Phase = 151; }
		}
		// Screens 110 and 111 show five rows (Mv*R or Mv*L) and both give 152 to 156.
		if (CtrlSW ==  110 || CtrlSW == 111) {
			if (CtrlSW == 110) {
				if (GUI.Button(new Rect(BtpMv1R[4],BtpMv1R[5],BtpMv1R[6],BtpMv1R[7]), string.Empty, NonSty)) { Phase = 152; }
				if (GUI.Button(new Rect(BtpMv2R[4],BtpMv2R[5],BtpMv2R[6],BtpMv2R[7]), string.Empty, NonSty)) { Phase = 153; }
				if (GUI.Button(new Rect(BtpMv3R[4],BtpMv3R[5],BtpMv3R[6],BtpMv3R[7]), string.Empty, NonSty)) { Phase = 154; }
				if (GUI.Button(new Rect(BtpMv4R[4],BtpMv4R[5],BtpMv4R[6],BtpMv4R[7]), string.Empty, NonSty)) { Phase = 155; }
				if (GUI.Button(new Rect(BtpMv5R[4],BtpMv5R[5],BtpMv5R[6],BtpMv5R[7]), string.Empty, NonSty)) { Phase = 156; }
			}
			if (CtrlSW == 111) {
				if (GUI.Button(new Rect(BtpMv1L[4],BtpMv1L[5],BtpMv1L[6],BtpMv1L[7]), string.Empty, NonSty)) { Phase = 152; }
				if (GUI.Button(new Rect(BtpMv2L[4],BtpMv2L[5],BtpMv2L[6],BtpMv2L[7]), string.Empty, NonSty)) { Phase = 153; }
				if (GUI.Button(new Rect(BtpMv3L[4],BtpMv3L[5],BtpMv3L[6],BtpMv3L[7]), string.Empty, NonSty)) { Phase = 154; }
				if (GUI.Button(new Rect(BtpMv4L[4],BtpMv4L[5],BtpMv4L[6],BtpMv4L[7]), string.Empty, NonSty)) { Phase = 155; }
				if (GUI.Button(new Rect(BtpMv5L[4],BtpMv5L[5],BtpMv5L[6],BtpMv5L[7]), string.Empty, NonSty)) { Phase = 156; }
			}
		}
		// Screens 112/113 and 114/115 reuse the seven party-row rects with their own ranges: 161
		// to 167 and 168 to 174.
		if (CtrlSW ==  112 || CtrlSW == 113) {
			if (CtrlSW == 112) {
				if (GUI.Button(new Rect(Btp11Pr[4],Btp11Pr[5],Btp11Pr[6],Btp11Pr[7]), string.Empty, NonSty)) { Phase = 161; }
				if (GUI.Button(new Rect(Btp12Pr[4],Btp12Pr[5],Btp12Pr[6],Btp12Pr[7]), string.Empty, NonSty)) { Phase = 162; }
				if (GUI.Button(new Rect(Btp13Pr[4],Btp13Pr[5],Btp13Pr[6],Btp13Pr[7]), string.Empty, NonSty)) { Phase = 163; }
				if (GUI.Button(new Rect(Btp14Pr[4],Btp14Pr[5],Btp14Pr[6],Btp14Pr[7]), string.Empty, NonSty)) { Phase = 164; }
				if (GUI.Button(new Rect(Btp15Pr[4],Btp15Pr[5],Btp15Pr[6],Btp15Pr[7]), string.Empty, NonSty)) { Phase = 165; }
				if (GUI.Button(new Rect(Btp16Pr[4],Btp16Pr[5],Btp16Pr[6],Btp16Pr[7]), string.Empty, NonSty)) { Phase = 166; }
				if (GUI.Button(new Rect(Btp17Pr[4],Btp17Pr[5],Btp17Pr[6],Btp17Pr[7]), string.Empty, NonSty)) { Phase = 167; }
			}
			if (CtrlSW == 113) {
				if (GUI.Button(new Rect(Btp11Pl[4],Btp11Pl[5],Btp11Pl[6],Btp11Pl[7]), string.Empty, NonSty)) { Phase = 161; }
				if (GUI.Button(new Rect(Btp12Pl[4],Btp12Pl[5],Btp12Pl[6],Btp12Pl[7]), string.Empty, NonSty)) { Phase = 162; }
				if (GUI.Button(new Rect(Btp13Pl[4],Btp13Pl[5],Btp13Pl[6],Btp13Pl[7]), string.Empty, NonSty)) { Phase = 163; }
				if (GUI.Button(new Rect(Btp14Pl[4],Btp14Pl[5],Btp14Pl[6],Btp14Pl[7]), string.Empty, NonSty)) { Phase = 164; }
				if (GUI.Button(new Rect(Btp15Pl[4],Btp15Pl[5],Btp15Pl[6],Btp15Pl[7]), string.Empty, NonSty)) { Phase = 165; }
				if (GUI.Button(new Rect(Btp16Pl[4],Btp16Pl[5],Btp16Pl[6],Btp16Pl[7]), string.Empty, NonSty)) { Phase = 166; }
				if (GUI.Button(new Rect(Btp17Pl[4],Btp17Pl[5],Btp17Pl[6],Btp17Pl[7]), string.Empty, NonSty)) { Phase = 167; }
			}
		}
		if (CtrlSW ==  114 || CtrlSW == 115) {
			if (CtrlSW == 114) {
				if (GUI.Button(new Rect(Btp11Pr[4],Btp11Pr[5],Btp11Pr[6],Btp11Pr[7]), string.Empty, NonSty)) { Phase = 168; }
				if (GUI.Button(new Rect(Btp12Pr[4],Btp12Pr[5],Btp12Pr[6],Btp12Pr[7]), string.Empty, NonSty)) { Phase = 169; }
				if (GUI.Button(new Rect(Btp13Pr[4],Btp13Pr[5],Btp13Pr[6],Btp13Pr[7]), string.Empty, NonSty)) { Phase = 170; }
				if (GUI.Button(new Rect(Btp14Pr[4],Btp14Pr[5],Btp14Pr[6],Btp14Pr[7]), string.Empty, NonSty)) { Phase = 171; }
				if (GUI.Button(new Rect(Btp15Pr[4],Btp15Pr[5],Btp15Pr[6],Btp15Pr[7]), string.Empty, NonSty)) { Phase = 172; }
				if (GUI.Button(new Rect(Btp16Pr[4],Btp16Pr[5],Btp16Pr[6],Btp16Pr[7]), string.Empty, NonSty)) { Phase = 173; }
				if (GUI.Button(new Rect(Btp17Pr[4],Btp17Pr[5],Btp17Pr[6],Btp17Pr[7]), string.Empty, NonSty)) { Phase = 174; }
			}
			if (CtrlSW == 115) {
				if (GUI.Button(new Rect(Btp11Pl[4],Btp11Pl[5],Btp11Pl[6],Btp11Pl[7]), string.Empty, NonSty)) { Phase = 168; }
				if (GUI.Button(new Rect(Btp12Pl[4],Btp12Pl[5],Btp12Pl[6],Btp12Pl[7]), string.Empty, NonSty)) { Phase = 169; }
				if (GUI.Button(new Rect(Btp13Pl[4],Btp13Pl[5],Btp13Pl[6],Btp13Pl[7]), string.Empty, NonSty)) { Phase = 170; }
				if (GUI.Button(new Rect(Btp14Pl[4],Btp14Pl[5],Btp14Pl[6],Btp14Pl[7]), string.Empty, NonSty)) { Phase = 171; }
				if (GUI.Button(new Rect(Btp15Pl[4],Btp15Pl[5],Btp15Pl[6],Btp15Pl[7]), string.Empty, NonSty)) { Phase = 172; }
				if (GUI.Button(new Rect(Btp16Pl[4],Btp16Pl[5],Btp16Pl[6],Btp16Pl[7]), string.Empty, NonSty)) { Phase = 173; }
				if (GUI.Button(new Rect(Btp17Pl[4],Btp17Pl[5],Btp17Pl[6],Btp17Pl[7]), string.Empty, NonSty)) { Phase = 174; }
			}
		}
		// Screens 116 and 117 reuse screen 1's twelve item rects but give 175 to 186.
		if (CtrlSW >= 116 && CtrlSW <= 117) {
			if (UseKeng >= 1) {
				CStatusDepth = 2;
			}
			if (GUI.Button(new Rect(Btp01I1[4],Btp01I1[5],Btp01I1[6],Btp01I1[7]), string.Empty, NonSty)) { Phase = 175; }
			if (GUI.Button(new Rect(Btp02I1[4],Btp02I1[5],Btp02I1[6],Btp02I1[7]), string.Empty, NonSty)) { Phase = 176; }
			if (GUI.Button(new Rect(Btp03I1[4],Btp03I1[5],Btp03I1[6],Btp03I1[7]), string.Empty, NonSty)) { Phase = 177; }
			if (GUI.Button(new Rect(Btp04I1[4],Btp04I1[5],Btp04I1[6],Btp04I1[7]), string.Empty, NonSty)) { Phase = 178; }
			if (GUI.Button(new Rect(Btp05I1[4],Btp05I1[5],Btp05I1[6],Btp05I1[7]), string.Empty, NonSty)) { Phase = 179; }
			if (GUI.Button(new Rect(Btp06I1[4],Btp06I1[5],Btp06I1[6],Btp06I1[7]), string.Empty, NonSty)) { Phase = 180; }
			if (GUI.Button(new Rect(Btp07I1[4],Btp07I1[5],Btp07I1[6],Btp07I1[7]), string.Empty, NonSty)) { Phase = 181; }
			if (GUI.Button(new Rect(Btp08I1[4],Btp08I1[5],Btp08I1[6],Btp08I1[7]), string.Empty, NonSty)) { Phase = 182; }
			if (GUI.Button(new Rect(Btp09I1[4],Btp09I1[5],Btp09I1[6],Btp09I1[7]), string.Empty, NonSty)) { Phase = 183; }
			if (GUI.Button(new Rect(Btp10I1[4],Btp10I1[5],Btp10I1[6],Btp10I1[7]), string.Empty, NonSty)) { Phase = 184; }
			if (GUI.Button(new Rect(Btp11I1[4],Btp11I1[5],Btp11I1[6],Btp11I1[7]), string.Empty, NonSty)) { Phase = 185; }
			if (GUI.Button(new Rect(Btp12I1[4],Btp12I1[5],Btp12I1[6],Btp12I1[7]), string.Empty, NonSty)) { Phase = 186; }
		}
		// Screen 118 has eight slot rects, BWarp1 to BWarp8, giving 187 to 194.
		if (CtrlSW == 118) {
			if (GUI.Button(new Rect(BWarp1[4],BWarp1[5],BWarp1[6],BWarp1[7]), string.Empty, NonSty)) { Phase = 187; }
			if (GUI.Button(new Rect(BWarp2[4],BWarp2[5],BWarp2[6],BWarp2[7]), string.Empty, NonSty)) { Phase = 188; }
			if (GUI.Button(new Rect(BWarp3[4],BWarp3[5],BWarp3[6],BWarp3[7]), string.Empty, NonSty)) { Phase = 189; }
			if (GUI.Button(new Rect(BWarp4[4],BWarp4[5],BWarp4[6],BWarp4[7]), string.Empty, NonSty)) { Phase = 190; }
			if (GUI.Button(new Rect(BWarp5[4],BWarp5[5],BWarp5[6],BWarp5[7]), string.Empty, NonSty)) { Phase = 191; }
			if (GUI.Button(new Rect(BWarp6[4],BWarp6[5],BWarp6[6],BWarp6[7]), string.Empty, NonSty)) { Phase = 192; }
			if (GUI.Button(new Rect(BWarp7[4],BWarp7[5],BWarp7[6],BWarp7[7]), string.Empty, NonSty)) { Phase = 193; }
			if (GUI.Button(new Rect(BWarp8[4],BWarp8[5],BWarp8[6],BWarp8[7]), string.Empty, NonSty)) { Phase = 194; }
		}
		// The 995 dialog has two choice buttons, 996 and 997, and a toggle button, 993. When
		// ErrorSW is 12, a Phase 1 from the up key or Inkey also becomes the toggle.
		if (CtrlSW ==  995) {
			if (GUI.Button(new Rect(Bt996Er[4],Bt996Er[5],Bt996Er[6],Bt996Er[7]), string.Empty, NonSty)) { Phase = 996; }
			if (GUI.Button(new Rect(Bt997Er[4],Bt997Er[5],Bt997Er[6],Bt997Er[7]), string.Empty, NonSty)) { Phase = 997; }
			if (GUI.Button(new Rect(Bt99Tgl[4],Bt99Tgl[5],Bt99Tgl[6],Bt99Tgl[7]), string.Empty, NonSty)) {
				Phase = 993;
			}
			if (Phase == 1 && ErrorSW == 12) {
				Phase = 993;
			}
		}
        // The quit dialog is handled entirely in this block and always returns. Touch scrolling,
        // swiping and the phase handlers below never run for CtrlSW -999.
        if (CtrlSW == -999) {
			// Once a quit answer is stored in KDB.QuitEntSW, each call only counts KDB.QuitEntCnt,
			// so the answer is taken once.
			if (KDB.QuitEntSW >= 1) {
				KDB.QuitEntCnt++;
				return;
			}
			if (GUI.Button(new Rect(KDB.EndYs[4],KDB.EndYs[5],KDB.EndYs[6],KDB.EndYs[7]), string.Empty, NonSty)) {
				KDB.QuitEntSW = 1;
			}
			if (GUI.Button(new Rect(KDB.EndNo[4],KDB.EndNo[5],KDB.EndNo[6],KDB.EndNo[7]), string.Empty, NonSty)) {
				KDB.QuitEntSW = 2;
			}
			// The dialog has two positions, x -120 and 120. Phase 3 or 4 negates x, so -120
			// becomes 120 and back, with the SE03 sound. Phase 5 answers 1 at -120 and 2 at 120;
			// Phase 6 answers 2 from either side. Any other nonzero phase just rewrites the same
			// position.
			if (Phase != 0) {
				QuitX = GameObject.Find("QuitCursor").transform.position.x;
				if (Phase == 3 || Phase == 4) { QuitX = QuitX * -1; }
				if (Phase == 3 || Phase == 4) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); }	// SE
				if (Phase == 5) {
					if (QuitX == -120) { KDB.QuitEntSW = 1; }
					if (QuitX ==  120) { KDB.QuitEntSW = 2; }
				}
				if (Phase == 6) {
					if (QuitX == -120) { KDB.QuitEntSW = 2; }
					if (QuitX ==  120) { KDB.QuitEntSW = 2; }
				}
				GameObject.Find("QuitCursor").transform.position = new Vector3(QuitX, -25, -120);
			}
			// After a button click or a confirm, the cursor is moved onto the answered side so it
			// matches the stored answer.
			if (KDB.QuitEntSW ==  1) {
				GameObject.Find("QuitCursor").transform.position = new Vector3(-120, -25, -120);
			}
			if (KDB.QuitEntSW ==  2) {
				GameObject.Find("QuitCursor").transform.position = new Vector3( 120, -25, -120);
			}
			// SE02 plays when the answer came from Phase 6 and SE01 otherwise. A Yes/No button
			// click leaves Phase at 0, so it gets SE01.
			if (KDB.QuitEntSW >=  1 && Phase != 6) { GameObject.Find("SEPlayer").SendMessage("SE01Play");	}	// SE
			if (KDB.QuitEntSW >=  1 && Phase == 6) { GameObject.Find("SEPlayer").SendMessage("SE02Play");	}	// SE
			return;
		}
//
// タッチパネル処理
//
		if (CStatusDepth != 1) {
			if (InpWhlUpDw != 0) {
				InpWhl = 0;
				InpWhlUpDw = 0;
			}
		}
		// Drag scrolling and tap selection for long lists (more than 10 entries), skipped while an
		// error is shown.
		if (CStatusDepth == 1 && MgListLen > 10 && ErrorSW == 0) {
			wkListPos = MgListPos;
			// One scroll step needs a drag of one eighth of the screen height: 80 pixels on a
			// 640-pixel-high screen.
			MoveRange = (short)(Screen.height / 8);
			TapX = 0;
			TapY = 0;
			// Input positions start at the bottom-left and GUI rects at the top-left, so y is
			// flipped before comparing with the CllSLy strip. Only touches inside that strip are
			// read.
			if (!mouseSW && Input.touchCount > 0) {
				TouchPos = Input.GetTouch(0).position;
				TouchPos.y = Screen.height - TouchPos.y;
				if (CllSLy[4] <= TouchPos.x
				 && CllSLy[4] + CllSLy[6] >= TouchPos.x
				 && CllSLy[5] <= TouchPos.y
				 && CllSLy[5] + CllSLy[7] >= TouchPos.y) {
					// Input.GetTouch(0) above is read only while touchCount is above zero. Each
					// phase test below reads the same first touch.
					if (Input.touchCount > 0) {
						// On touch-down the start and end points are set equal and yMoveSw is
						// cleared, so this touch can still count as a tap.
						if (Input.GetTouch(0).phase == TouchPhase.Began) {
							ySyuten = TouchPos.y;
							ySiten = TouchPos.y;
							yMoveSw = 0;
						}
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Moved) {
							ySyuten = TouchPos.y;
						}
					}
					if (Input.touchCount > 0) {
						// On lift the drag points are reset and the position is kept as the tap to
						// hit-test below. TapX and TapY stay 0 on every other call.
						if (Input.GetTouch(0).phase == TouchPhase.Ended) {
							ySyuten = 0;
							ySiten = 0;
							TapX = TouchPos.x;
							TapY = TouchPos.y;
						}
					}
				}
			}
			// In mouse mode a button press sets the drag start and a held button updates the end.
			// The strip test is not applied here.
			if (mouseSW) {
				MousePos = Input.mousePosition;
				MousePos.y = Screen.height - MousePos.y;
				if (Input.GetMouseButtonDown(0)) {
					ySiten = MousePos.y;
				}
				if (Input.GetMouseButton(0)) {
					ySyuten = MousePos.y;
				}
			}
			// A drag of more than MoveRange towards smaller y advances the list by 2 (one row of
			// two entries) and moves the start point by MoveRange, giving one step per MoveRange
			// of travel. With MoveRange 80, start 400 and finger at 230: the gap of 170 gives +2
			// and start 320; on the next call the gap of 90 gives +2 and start 240; the remaining
			// gap of 10 stops. The result is +4. yMoveSw 1 blocks the tap test.
			if (ySiten > ySyuten) {
				yMoveByo = ySiten - ySyuten;
				if (yMoveByo > MoveRange) {
					MgListPos += 2;
					ySiten = ySiten - MoveRange;
					yMoveSw = 1;
				}
			}
			// The same rule in the other direction moves the list back by 2 per MoveRange. Equal
			// points give a gap of 0, so nothing moves.
			if (ySiten <= ySyuten) {
				yMoveByo = ySyuten - ySiten;
				if (yMoveByo > MoveRange) {
					MgListPos -= 2;
					ySiten = ySiten + MoveRange;
					yMoveSw = 1;
				}
			}
			// Changes are detected against the value saved at the start of this block, before
			// clamping. The position is held between 0 and MgListLen - 10: with 15 entries the
			// limit is 5, so 7 becomes 5. A step past an end still resends the page at the clamped
			// position.
			if (MgListPos != wkListPos) {
				if (MgListPos < 0) {
					MgListPos = 0;
				}
				if (MgListPos > MgListLen - 10) {
					MgListPos = (short)(MgListLen - 10);
				}
				// Script_Itiran rebuilds the visible page from a comma string of mode, first index
				// and MgListSnd. Mode 6 is used for screen 102, 8 for 103 and 9 for 108 and 109.
				if (CtrlSW == 102) { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "6," + MgListPos + "," + MgListSnd); }
				if (CtrlSW == 103) { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "8," + MgListPos + "," + MgListSnd); }
				if (CtrlSW == 108) { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "9," + MgListPos + "," + MgListSnd); }
				if (CtrlSW == 109) { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "9," + MgListPos + "," + MgListSnd); }
			}
			// The tap hit-test runs only for touch input when nothing else chose a phase and the
			// touch did not scroll. A tap left of the row's right rect x selects the left entry,
			// otherwise the right one. wkTarget numbers the ten entries in reading order. For
			// example, a tap in row 3 right of BLsb3R[4] gives wkTarget 6, which becomes Phase 116
			// on 102/103 or 146 on 108/109.
			if (!mouseSW && Phase == 0 && yMoveSw == 0) {
				wkTarget = 0;
				if (BLsb1L[5] <= TapY && BLsb1L[5] + BLsb1L[7] >= TapY && BLsb1R[4] >  TapX) { wkTarget =  1; }
				if (BLsb1R[5] <= TapY && BLsb1R[5] + BLsb1R[7] >= TapY && BLsb1R[4] <= TapX) { wkTarget =  2; }
				if (BLsb2L[5] <= TapY && BLsb2L[5] + BLsb2L[7] >= TapY && BLsb2R[4] >  TapX) { wkTarget =  3; }
				if (BLsb2R[5] <= TapY && BLsb2R[5] + BLsb2R[7] >= TapY && BLsb2R[4] <= TapX) { wkTarget =  4; }
				if (BLsb3L[5] <= TapY && BLsb3L[5] + BLsb3L[7] >= TapY && BLsb3R[4] >  TapX) { wkTarget =  5; }
				if (BLsb3R[5] <= TapY && BLsb3R[5] + BLsb3R[7] >= TapY && BLsb3R[4] <= TapX) { wkTarget =  6; }
				if (BLsb4L[5] <= TapY && BLsb4L[5] + BLsb4L[7] >= TapY && BLsb4R[4] >  TapX) { wkTarget =  7; }
				if (BLsb4R[5] <= TapY && BLsb4R[5] + BLsb4R[7] >= TapY && BLsb4R[4] <= TapX) { wkTarget =  8; }
				if (BLsb5L[5] <= TapY && BLsb5L[5] + BLsb5L[7] >= TapY && BLsb5R[4] >  TapX) { wkTarget =  9; }
				if (BLsb5R[5] <= TapY && BLsb5R[5] + BLsb5R[7] >= TapY && BLsb5R[4] <= TapX) { wkTarget = 10; }
				if (CtrlSW == 102 && wkTarget >= 1) { Phase = (short)(wkTarget + 110); }
				if (CtrlSW == 103 && wkTarget >= 1) { Phase = (short)(wkTarget + 110); }
				if (CtrlSW == 108 && wkTarget >= 1) { Phase = (short)(wkTarget + 140); }
				if (CtrlSW == 109 && wkTarget >= 1) { Phase = (short)(wkTarget + 140); }
			}
		}
		// Horizontal swiping on CStatusDepth 2 screens previews the neighbouring entry and commits
		// a move past a threshold. It is skipped while an error is shown.
		if (CStatusDepth == 2 && ErrorSW == 0) {
			Xphase = 0;
			// Both thresholds scale with screen height: 150 pixels at height 640 and 253.125 at
			// height 1080. xLimitM is the negative mirror.
			xLimitP = 150 * (Screen.height / 640.0f);
			xLimitM = 150 * (Screen.height / 640.0f) * -1;
			// Index 0 holds the resting label offsets and index 1 a working copy refreshed every
			// call. The drag offset is applied to the resting values each time instead of piling
			// up across calls.
			NmMtPos[1] = NmMtPos[0];
			NmNxPos[1] = NmNxPos[0];
			NmBfPos[1] = NmBfPos[0];
			ClMtPos[1] = ClMtPos[0];
			ClNxPos[1] = ClNxPos[0];
			ClBfPos[1] = ClBfPos[0];
			// The HHei/MHei buttons simulate a release with xMove 11, just over the 10-pixel
			// preview threshold, and move one limit out of reach. For -3, xLimitP becomes -9999,
			// so 11 > -9999 and the release commits 301. For -4 at height 640, 11 is not above
			// 150, but it is below the raised xLimitM of 9999, so it commits 302.
			if (Phase == -3) {
				Xphase = 3;
				xMove = 11.0f;
				xLimitP = -9999.0f;
			}
			if (Phase == -4) {
				Xphase = 3;
				xMove = 11.0f;
				xLimitM = 9999.0f;
			}
			// A touch outside the CllSLx strip is treated as a release, Xphase 3.
			if (!mouseSW && Input.touchCount > 0) {
				CursorPos = Input.GetTouch(0).position;
				CursorPos.y = Screen.height - CursorPos.y;
				if (CllSLx[4] <= CursorPos.x
				 && CllSLx[4] + CllSLx[6] >= CursorPos.x
				 && CllSLx[5] <= CursorPos.y
				 && CllSLx[5] + CllSLx[7] >= CursorPos.y) {
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Began) {
							Xphase = 1;
							xSiten = CursorPos.x;
						}
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Moved) {
							Xphase = 2;
							xSyuten = CursorPos.x;
						}
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Ended) {
							Xphase = 3;
						}
					}
				} else {
					Xphase = 3;
				}
			}
			// The mouse uses button state for press, drag and release. On the press call
			// GetMouseButton is also true, so Xphase ends as 2 with start and end equal, and xMove
			// is 0 there.
			if (mouseSW) {
				if (Input.GetMouseButtonDown(0)) {
					Xphase = 1;
					xSiten = Input.mousePosition.x;
				}
				if (Input.GetMouseButton(0)) {
					Xphase = 2;
					xSyuten = Input.mousePosition.x;
				}
				if (Input.GetMouseButtonUp(0)) {
					Xphase = 3;
				}
			}
			// During a drag xMove is end minus start. The first time it exceeds 10 pixels either
			// way while StaBackWk is still on layer 0, the preview is set up. Moving StaBackWk to
			// layer 28 makes that setup run once per drag.
			if (Xphase == 2 || Phase == -3 || Phase == -4) {
				if (Xphase == 2) { xMove = xSyuten - xSiten; }
				if (xMove > 10 || xMove < -10) {
					if (GameObject.Find("StaBackWk").layer == 0) {
						CPositionSet.KeyImageDepth(28);
						GameObject.Find("StaBackWk").layer = 28;
						GameObject.Find("ErrCamera").camera.enabled = true;
						// Fields 9 and 10 of the comma list from PartyMembers hold the two
						// neighbour IDs that StatusSet loads into slots 31 and 32. short.Parse
						// throws if either field is missing or not numeric.
						PartyDataH = PartyMembers(UDB.Matagi.ItemShort[0],0).Split(',');
						xPcIDBf = short.Parse(PartyDataH[ 9]);
						xPcIDNx = short.Parse(PartyDataH[10]);
						StatusSet(31, xPcIDBf);
						StatusSet(32, xPcIDNx);
					}
				}
				// The six labels slide by half the drag: a 100-pixel drag moves them 50 pixels.
				NmMtPos[1].x = NmMtPos[0].x + xMove / 2;
				NmNxPos[1].x = NmNxPos[0].x + xMove / 2;
				NmBfPos[1].x = NmBfPos[0].x + xMove / 2;
				ClMtPos[1].x = ClMtPos[0].x + xMove / 2;
				ClNxPos[1].x = ClNxPos[0].x + xMove / 2;
				ClBfPos[1].x = ClBfPos[0].x + xMove / 2;
				GameObject.Find("Gui01Name"). guiText.pixelOffset = NmMtPos[1];
				GameObject.Find("Gui01NameN").guiText.pixelOffset = NmNxPos[1];
				GameObject.Find("Gui01NameB").guiText.pixelOffset = NmBfPos[1];
				GameObject.Find("Gui02Class"). guiText.pixelOffset = ClMtPos[1];
				GameObject.Find("Gui02ClassN").guiText.pixelOffset = ClNxPos[1];
				GameObject.Find("Gui02ClassB").guiText.pixelOffset = ClBfPos[1];
			}
			// On release, a drag past either limit keeps the shifted offsets, stores 301 for a
			// positive drag or 302 for a negative one in EnterSW, zeroes xMove and returns before
			// any key handling. At height 640, a drag of 200 gives 301, -200 gives 302, and 120
			// falls through.
			if (Xphase == 3) {
				if (xMove > xLimitP || xMove < xLimitM) {
					NmMtPos[1].x = NmMtPos[0].x + xMove / 2;
					NmNxPos[1].x = NmNxPos[0].x + xMove / 2;
					NmBfPos[1].x = NmBfPos[0].x + xMove / 2;
					ClMtPos[1].x = ClMtPos[0].x + xMove / 2;
					ClNxPos[1].x = ClNxPos[0].x + xMove / 2;
					ClBfPos[1].x = ClBfPos[0].x + xMove / 2;
				}
				if (xMove > xLimitP) {
					EnterSW = 301;
					xMove = 0;
					return;
				}
				if (xMove < xLimitM) {
					EnterSW = 302;
					xMove = 0;
					return;
				}
				// Both committing branches return, so reaching this test means the drag stayed
				// within both limits. The preview is undone: layer 0, ErrCamera off, labels back
				// at rest, and the neighbour name and class texts emptied.
				if (xMove < xLimitP || xMove > xLimitM) {
					CPositionSet.KeyImageDepth(0);
					GameObject.Find("StaBackWk").layer = 0;
					GameObject.Find("ErrCamera").camera.enabled = false;
					GameObject.Find("Gui01Name"). guiText.pixelOffset = NmMtPos[0];
					GameObject.Find("Gui01NameN").guiText.pixelOffset = NmNxPos[0];
					GameObject.Find("Gui01NameB").guiText.pixelOffset = NmBfPos[0];
					GameObject.Find("Gui02Class"). guiText.pixelOffset = ClMtPos[0];
					GameObject.Find("Gui02ClassN").guiText.pixelOffset = ClNxPos[0];
					GameObject.Find("Gui02ClassB").guiText.pixelOffset = ClBfPos[0];
					GameObject.Find("Gui01NameN").guiText.text = string.Empty;
					GameObject.Find("Gui01NameB").guiText.text = string.Empty;
					GameObject.Find("Gui02ClassN").guiText.text = string.Empty;
					GameObject.Find("Gui02ClassB").guiText.text = string.Empty;
				}
			}
		}

		// KeySetProc is called on every call that reaches this point. A result of 8 replaces
		// whatever phase was chosen.
		if (KeySetProc() == 8) { Phase = 8; }
		if (Phase == 0) {
			return;
		}
		// Phase 1 moves the live cursor 80 units up in y with a wrap rule per screen, plays SE03
		// and returns.
		if (Phase == 1) {
			// The item grid has columns at x -145 and 145 and rows from y 130 down to -270. Moving
			// up past the top row jumps to the bottom of the right column: (-145, 130) becomes
			// (145, -270). ItemCursorPos(1) then runs.
			if (CtrlSW ==   1 || CtrlSW == 116 || CtrlSW == 117) {
				QC = GameObject.Find("Cursor290").transform.position;
				QC.y += 80;
				if (QC.y > 130) {
					QC.x = 145;
					QC.y = -270;
				}
				GameObject.Find("Cursor290").transform.position = QC;
				ItemCursorPos(1);
			}
			// Single-column screens wrap from the top row to the bottom row: screen 3 at y 35 goes
			// to -205, 104 at 155 goes to -85, and 110 at 163 goes to -157.
			if (CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 101 || CtrlSW ==  104 || CtrlSW == 105 || CtrlSW == 110 || CtrlSW == 111) {
				QC.y += 80;
				if (CtrlSW == 3   && QC.y > 35) { QC.y = -205; }
				if (CtrlSW == 4   && QC.y > 35) { QC.y = -205; }
				if (CtrlSW == 101 && QC.y > 130) { QC.y = -270; }
				if (CtrlSW == 104 && QC.y > 155) { QC.y = -85; }
				if (CtrlSW == 105 && QC.y > 155) { QC.y = -85; }
				if (CtrlSW == 110 && QC.y > 163) { QC.y = -157; }
				if (CtrlSW == 111 && QC.y > 163) { QC.y = -157; }
				CursorA.transform.position = QC;
			}
			// Party rows run from y 225 down to -255. PartyDataH[1] to [6] belong to rows 225 to
			// -175, and "0" marks a row to skip. The skip tests are ordered for upward travel so
			// they chain. If fields 5 and 6 are "0", moving up from -255 gives -175, then -95,
			// then -15. The bottom row has no test, so it can always be reached.
			if (CtrlSW ==   5 || CtrlSW ==  6 || CtrlSW ==  7
			 || CtrlSW ==   8 || CtrlSW == 12 || CtrlSW == 13
			 || CtrlSW ==  16 || CtrlSW == 17 || (CtrlSW >= 112 && CtrlSW <= 115)) {
				PartyDataH = new string[]{"0","0","0","0","0","0","0"};
				PartyDataH = PartyMembers(UDB.Matagi.ItemShort[0],0).Split(',');
				// The second PartyMembers argument is 1 on screens 7 and 8 and 2 on screens 5 and
				// 6. All other party screens use 0.
				if (CtrlSW == 7 || CtrlSW == 8) { PartyDataH = PartyMembers(UDB.Matagi.ItemShort[0],1).Split(','); }
				if (CtrlSW == 5 || CtrlSW == 6) { PartyDataH = PartyMembers(UDB.Matagi.ItemShort[0],2).Split(','); }
				QC.y += 80;
				if (QC.y == -175 && PartyDataH[6] == "0") { QC.y = -95; }
				if (QC.y ==  -95 && PartyDataH[5] == "0") { QC.y = -15; }
				if (QC.y ==  -15 && PartyDataH[4] == "0") { QC.y =  65; }
				if (QC.y ==   65 && PartyDataH[3] == "0") { QC.y = 145; }
				if (QC.y ==  145 && PartyDataH[2] == "0") { QC.y = 225; }
				if (QC.y ==  225 && PartyDataH[1] == "0") { QC.y = -255; }
				// Moving past the top row wraps to the bottom: 225 + 80 = 305 becomes -255.
				// Reaching 225 with field 1 "0" also lands on -255 through the test above.
				if (QC.y >   225) { QC.y = -255; }
				CursorA.transform.position = QC;
			}
			// On list 102, moving up from the top row at y 152 works in two ways. With the page at
			// 0, control passes to the button bar: Cursor190 becomes active at (190, -267) and
			// Cursor290 is parked. Otherwise the page scrolls back one row of two, floored at 0.
			if (CtrlSW ==  102) {
				wkStr = string.Empty;
				if (QC.y == 152 && MgListPos == 0) {
					GameObject.Find("Cursor190").transform.position = new Vector3(190, -267, -110);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150, -267, 100);
				} else if (QC.y == 152 && MgListPos != 0) {
					MgListPos -= 2;
					if (MgListPos < 0) {
						MgListPos = 0;
					}
					wkStr = "6," + MgListPos + "," + MgListSnd;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", wkStr);
				} else if (QC.y == -267) {
					GameObject.Find("Cursor190").transform.position = new Vector3(-190, -267, 100);
					GameObject.Find("Cursor290").transform.position = new Vector3(140, -168, -110);
					MgListPos = (short)(MgListLen - 10);
					if (MgListPos < 0) {
						MgListPos = 0;
					}
					wkStr = "6," + MgListPos + "," + MgListSnd;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", wkStr);
				} else {
					QC.y += 80;
					GameObject.Find("Cursor290").transform.position = QC;
				}
				// Script_Assist.MagicCursorPos is told the direction, 1 for up, on every list
				// move, including scrolls and bar swaps.
				GameObject.Find("Script_Assist").SendMessage("MagicCursorPos",(short)1);
			}
			// Screens 103, 108 and 109 repeat the 102 rules, but rebuild the page with mode 8, or
			// 9 for 108 and 109.
			if (CtrlSW ==  103 || CtrlSW == 108 || CtrlSW == 109) {
				wkStr = string.Empty;
				if (QC.y == 152 && MgListPos == 0) {
					GameObject.Find("Cursor190").transform.position = new Vector3(190, -267, -110);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150, -267, 100);
				} else if (QC.y == 152 && MgListPos != 0) {
					MgListPos -= 2;
					if (MgListPos < 0) {
						MgListPos = 0;
					}
					wkStr = "8," + MgListPos + "," + MgListSnd;
					if (CtrlSW == 108) { wkStr = "9," + MgListPos + "," + MgListSnd; }
					if (CtrlSW == 109) { wkStr = "9," + MgListPos + "," + MgListSnd; }
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", wkStr);
				} else if (QC.y == -267) {
					GameObject.Find("Cursor190").transform.position = new Vector3(-190, -267, 100);
					GameObject.Find("Cursor290").transform.position = new Vector3(140, -168, -110);
					MgListPos = (short)(MgListLen - 10);
					if (MgListPos < 0) {
						MgListPos = 0;
					}
					wkStr = "8," + MgListPos + "," + MgListSnd;
					if (CtrlSW == 108) { wkStr = "9," + MgListPos + "," + MgListSnd; }
					if (CtrlSW == 109) { wkStr = "9," + MgListPos + "," + MgListSnd; }
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", wkStr);
				} else {
					QC.y += 80;
					GameObject.Find("Cursor290").transform.position = QC;
				}
				GameObject.Find("Script_Assist").SendMessage("MagicCursorPos",(short)1);
			}
			// On screen 118, Cursor110 covers two columns at x ±135 and rows 120, 40 and -40, and
			// Cursor190 covers x ±95 at y -120. Moving up steps 40 to 120 and -40 to 40. From the
			// top row it wraps to Cursor190 on the same side. From Cursor190 it returns to row
			// -40. The active cursor gets layer 10 at z -220; the idle one gets layer 0 at z 100.
			if (CtrlSW == 118) {
				d = 0;
				e = 0;
				wkCursor  = GameObject.Find("Cursor110").transform.position;
				wkCursor2 = GameObject.Find("Cursor110").transform.position;
				wkCursor3 = GameObject.Find("Cursor190").transform.position;
				wkCursor4 = GameObject.Find("Cursor190").transform.position;
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y == 120) { d =   0; e =  10; wkCursor2 = new Vector3( -135,120, 100); wkCursor4 = new Vector3(  -95,-120,-220); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y == 120) { d =   0; e =  10; wkCursor2 = new Vector3(  135,120, 100); wkCursor4 = new Vector3(   95,-120,-220); }
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y ==  40) { d =  10; e =   0; wkCursor2 = new Vector3( -135,120,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y ==  40) { d =  10; e =   0; wkCursor2 = new Vector3(  135,120,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y == -40) { d =  10; e =   0; wkCursor2 = new Vector3( -135, 40,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y == -40) { d =  10; e =   0; wkCursor2 = new Vector3(  135, 40,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor3.z <= 0 && wkCursor3.x == -95 && wkCursor3.y ==-120) { d =  10; e =   0; wkCursor2 = new Vector3( -135,-40,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor3.z <= 0 && wkCursor3.x ==  95 && wkCursor3.y ==-120) { d =  10; e =   0; wkCursor2 = new Vector3(  135,-40,-220); wkCursor4 = new Vector3(   95,-120,100); }
				GameObject.Find("Cursor110").transform.position = wkCursor2;
				GameObject.Find("Cursor110").layer = d;
				GameObject.Find("Cursor190").transform.position = wkCursor4;
				GameObject.Find("Cursor190").layer = e;
			}
			// Screens 2 and 11 have one choice, so any direction key commits it at once by writing
			// 43 or 59 straight to EnterSW. The Phase 59 overrides further down are not applied on
			// this path.
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");	// SE
			return;
		}
		// Phase 2 mirrors Phase 1, moving the cursor 80 units down, with Script_Assist and
		// ItemCursorPos told direction 2.
		if (Phase == 2) {
			if (CtrlSW ==   1 || CtrlSW == 116 || CtrlSW == 117) {
				QC = GameObject.Find("Cursor290").transform.position;
				QC.y = QC.y - 80;
				// Moving down past the bottom row goes to the top of the left column: (145, -270)
				// becomes (-145, 130).
				if (QC.y < -270) {
					QC.x = -145;
					QC.y = 130;
				}
				GameObject.Find("Cursor290").transform.position = QC;
				ItemCursorPos(2);
			}
			// Single-column screens wrap from the bottom row to the top row, for example screen 3
			// from -205 to 35 and 110 from -157 to 163.
			if (CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 101 || CtrlSW ==  104 || CtrlSW == 105 || CtrlSW == 110 || CtrlSW == 111) {
				QC.y = QC.y - 80;
				if (CtrlSW == 3   && QC.y < -205) { QC.y = 35; }
				if (CtrlSW == 4   && QC.y < -205) { QC.y = 35; }
				if (CtrlSW == 101 && QC.y < -270) { QC.y = 130; }
				if (CtrlSW == 104 && QC.y < -85) { QC.y = 155; }
				if (CtrlSW == 105 && QC.y < -85) { QC.y = 155; }
				if (CtrlSW == 110 && QC.y < -157) { QC.y = 163; }
				if (CtrlSW == 111 && QC.y < -157) { QC.y = 163; }
				CursorA.transform.position = QC;
			}
			if (CtrlSW ==   5 || CtrlSW ==  6 || CtrlSW ==  7
			 || CtrlSW ==   8 || CtrlSW == 12 || CtrlSW == 13
			 || CtrlSW ==  16 || CtrlSW == 17 || (CtrlSW >= 112 && CtrlSW <= 115)) {
				PartyDataH = new string[]{"0","0","0","0","0","0","0"};
				PartyDataH = PartyMembers(UDB.Matagi.ItemShort[0],0).Split(',');
				if (CtrlSW == 7 || CtrlSW == 8) { PartyDataH = PartyMembers(UDB.Matagi.ItemShort[0],1).Split(','); }
				if (CtrlSW == 5 || CtrlSW == 6) { PartyDataH = PartyMembers(UDB.Matagi.ItemShort[0],2).Split(','); }
				// Downward wrap happens first, -255 - 80 = -335 becoming 225. The skip tests are
				// then ordered top to bottom so empty rows chain downward. If field 1 is "0", the
				// wrap lands on 145 instead.
				QC.y = QC.y - 80;
				if (QC.y < -255) { QC.y = 225; }
				if (QC.y ==  225 && PartyDataH[1] == "0") { QC.y =  145; }
				if (QC.y ==  145 && PartyDataH[2] == "0") { QC.y =   65; }
				if (QC.y ==   65 && PartyDataH[3] == "0") { QC.y =  -15; }
				if (QC.y ==  -15 && PartyDataH[4] == "0") { QC.y =  -95; }
				if (QC.y ==  -95 && PartyDataH[5] == "0") { QC.y = -175; }
				if (QC.y == -175 && PartyDataH[6] == "0") { QC.y = -255; }
				CursorA.transform.position = QC;
			}
			if (CtrlSW ==  102) {
				wkStr = string.Empty;
				// From the bottom row at -168, the cursor passes to the bar once no full row
				// remains below. With 20 entries and the page at 10 (above 9) it goes to the bar;
				// with the page at 8 it scrolls to 10.
				if (QC.y == -168 && MgListPos > MgListLen - 11) {
					GameObject.Find("Cursor190").transform.position = new Vector3(190, -267, -110);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150, -267, 100);
				} else if (QC.y == -168 && MgListPos <= MgListLen - 11) {
					MgListPos += 2;
					wkStr = "6," + MgListPos + "," + MgListSnd;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", wkStr);
				} else if (QC.y == -267) {
					// Moving down from the bar returns to the top-left entry and resets the page
					// to 0.
					GameObject.Find("Cursor190").transform.position = new Vector3(-190, -267, 100);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150, 152, -110);
					MgListPos = 0;
					wkStr = "6," + MgListPos + "," + MgListSnd;
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", wkStr);
				} else {
					QC.y = QC.y - 80;
					GameObject.Find("Cursor290").transform.position = QC;
				}
				GameObject.Find("Script_Assist").SendMessage("MagicCursorPos",(short)2);
			}
			if (CtrlSW ==  103 || CtrlSW == 108 || CtrlSW == 109) {
				wkStr = string.Empty;
				if (QC.y == -168 && MgListPos > MgListLen - 11) {
					GameObject.Find("Cursor190").transform.position = new Vector3(190, -267, -110);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150, -267, 100);
				} else if (QC.y == -168 && MgListPos <= MgListLen - 11) {
					MgListPos += 2;
					wkStr = "8," + MgListPos + "," + MgListSnd;
					if (CtrlSW == 108) { wkStr = "9," + MgListPos + "," + MgListSnd; }
					if (CtrlSW == 109) { wkStr = "9," + MgListPos + "," + MgListSnd; }
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", wkStr);
				} else if (QC.y == -267) {
					GameObject.Find("Cursor190").transform.position = new Vector3(-190, -267, 100);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150, 152, -110);
					MgListPos = 0;
					wkStr = "8," + MgListPos + "," + MgListSnd;
					if (CtrlSW == 108) { wkStr = "9," + MgListPos + "," + MgListSnd; }
					if (CtrlSW == 109) { wkStr = "9," + MgListPos + "," + MgListSnd; }
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", wkStr);
				} else {
					QC.y = QC.y - 80;
					GameObject.Find("Cursor290").transform.position = QC;
				}
				GameObject.Find("Script_Assist").SendMessage("MagicCursorPos",(short)2);
			}
			// Moving down on screen 118 steps 120 to 40 and 40 to -40. From -40 it goes to
			// Cursor190 on the same side, and from Cursor190 it wraps to row 120.
			if (CtrlSW == 118) {
				d = 0;
				e = 0;
				wkCursor  = GameObject.Find("Cursor110").transform.position;
				wkCursor2 = GameObject.Find("Cursor110").transform.position;
				wkCursor3 = GameObject.Find("Cursor190").transform.position;
				wkCursor4 = GameObject.Find("Cursor190").transform.position;
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y == 120) { d =  10; e =   0; wkCursor2 = new Vector3( -135, 40,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y == 120) { d =  10; e =   0; wkCursor2 = new Vector3(  135, 40,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y ==  40) { d =  10; e =   0; wkCursor2 = new Vector3( -135,-40,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y ==  40) { d =  10; e =   0; wkCursor2 = new Vector3(  135,-40,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y == -40) { d =   0; e =  10; wkCursor2 = new Vector3( -135,120, 100); wkCursor4 = new Vector3(  -95,-120,-220); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y == -40) { d =   0; e =  10; wkCursor2 = new Vector3(  135,120, 100); wkCursor4 = new Vector3(   95,-120,-220); }
				if (wkCursor3.z <= 0 && wkCursor3.x == -95 && wkCursor3.y ==-120) { d =  10; e =   0; wkCursor2 = new Vector3( -135,120,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor3.z <= 0 && wkCursor3.x ==  95 && wkCursor3.y ==-120) { d =  10; e =   0; wkCursor2 = new Vector3(  135,120,-220); wkCursor4 = new Vector3(   95,-120,100); }
				GameObject.Find("Cursor110").transform.position = wkCursor2;
				GameObject.Find("Cursor110").layer = d;
				GameObject.Find("Cursor190").transform.position = wkCursor4;
				GameObject.Find("Cursor190").layer = e;
			}
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");	// SE
			return;
		}
		// Phase 3 moves the cursor left in x. Most screens fall through to the shared write-back
		// of QC and SE03 at the end of this block.
		if (Phase == 3) {
			// On screen 0 the slots are x -240 to 240 in steps of 120, and -240 wraps to 240. IDs
			// 4, 5 and 19 skip 120: from 240 the cursor lands on 0. IDs 3, 22, 24 and 29 skip both
			// 120 and 0: from 240 it lands on -120.
			if (CtrlSW == 0) {
				QC.x -= 120;
				if (QC.x < -240) {
					QC.x = 240;
				}
				if (UDB.Matagi.ID == 4 && QC.x == 120) {
					QC.x = 0;
				}
				if (UDB.Matagi.ID == 5 && QC.x == 120) {
					QC.x = 0;
				}
				if (UDB.Matagi.ID == 19 && QC.x == 120) {
					QC.x = 0;
				}
				if (UDB.Matagi.ID == 3 && QC.x == 120) {
					QC.x = -120;
				}
				if (UDB.Matagi.ID == 22 && QC.x == 120) {
					QC.x = -120;
				}
				if (UDB.Matagi.ID == 24 && QC.x == 120) {
					QC.x = -120;
				}
				if (UDB.Matagi.ID == 29 && QC.x == 120) {
					QC.x = -120;
				}
			}
			// The column toggle moves the object directly and then calls ItemCursorPos. QC is read
			// back afterwards so the final write-back keeps whatever position that call left.
			if (CtrlSW ==   1 || CtrlSW == 116 || CtrlSW == 117) {
				if (QC.x == -145) { CursorA.transform.position = new Vector3( 145, QC.y, QC.z); }
				if (QC.x ==  145) { CursorA.transform.position = new Vector3(-145, QC.y, QC.z); }
				ItemCursorPos(1);
				QC = CursorA.transform.position;
			}
			// Each test reads the cursor's unchanged position rather than QC, so one rewrite
			// cannot trigger the next test. On screen 3 at x 70, QC becomes 190, and the test for
			// 190 still sees 70.
			if (CtrlSW == 3  || CtrlSW == 4
			 || CtrlSW == 14 || CtrlSW == 15 || CtrlSW == 106 || CtrlSW == 107
			 || CtrlSW == 995) {
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (CursorA.transform.position.x ==  70) {
						QC.x = 190;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (CursorA.transform.position.x == 190) {
						QC.x = 70;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (CursorA.transform.position.x == -  70) {
						QC.x = -190;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (CursorA.transform.position.x == -190) {
						QC.x = -70;
					}
				}
				// The three naming buttons cycle leftward: 110 becomes 0, 0 becomes -110, and -110
				// wraps to 110.
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (CursorA.transform.position.x == -110) {
						QC.x = 110;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (CursorA.transform.position.x ==    0) {
						QC.x = -110;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (CursorA.transform.position.x ==  110) {
						QC.x = 0;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (CursorA.transform.position.x == -110) {
						QC.x = 110;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (CursorA.transform.position.x ==    0) {
						QC.x = -110;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (CursorA.transform.position.x ==  110) {
						QC.x = 0;
					}
				}
				if (CtrlSW == 995) {
					if (CursorA.transform.position.x == -120) {
						QC.x = 120;
					}
				}
				if (CtrlSW == 995) {
					if (CursorA.transform.position.x ==  120) {
						QC.x = -120;
					}
				}
			}
			// In list grids the two columns swap between -150 and 140. On the bar at y -267,
			// leftward travel runs 190, 0, -190 and wraps back to 190. MagicCursorPos is told 1
			// here, and QC is reread after it.
			if (CtrlSW == 102 || CtrlSW == 103) {
				if (QC.y >= -168) {
					if (CursorA.transform.position.x == -150) {
						QC.x = 140;
					}
				}
				if (QC.y >= -168) {
					if (CursorA.transform.position.x ==  140) {
						QC.x = -150;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x == -190) {
						QC.x = 190;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x ==    0) {
						QC.x = -190;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x ==  190) {
						QC.x = 0;
					}
				}
				CursorA.transform.position = QC;
				GameObject.Find("Script_Assist").SendMessage("MagicCursorPos",(short)1);
				QC = CursorA.transform.position;
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y >= -168) {
					if (CursorA.transform.position.x == -150) {
						QC.x = 140;
					}
				}
				if (QC.y >= -168) {
					if (CursorA.transform.position.x ==  140) {
						QC.x = -150;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x == -190) {
						QC.x = 190;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x ==    0) {
						QC.x = -190;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x ==  190) {
						QC.x = 0;
					}
				}
				CursorA.transform.position = QC;
				GameObject.Find("Script_Assist").SendMessage("MagicCursorPos",(short)1);
				QC = CursorA.transform.position;
			}
			// On screen 118, left and right both mirror the cursor to the other column, with the
			// same layer and z swap. Cursor190 leaving the bottom pair jumps to Cursor110 row 120
			// on the other side. This branch plays SE03 and returns itself.
			if (CtrlSW == 118) {
				d = 0;
				e = 0;
				wkCursor  = GameObject.Find("Cursor110").transform.position;
				wkCursor2 = GameObject.Find("Cursor110").transform.position;
				wkCursor3 = GameObject.Find("Cursor190").transform.position;
				wkCursor4 = GameObject.Find("Cursor190").transform.position;
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y == 120) { d =  10; e =   0; wkCursor2 = new Vector3(  135,120,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y == 120) { d =  10; e =   0; wkCursor2 = new Vector3( -135,120,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y ==  40) { d =  10; e =   0; wkCursor2 = new Vector3(  135, 40,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y ==  40) { d =  10; e =   0; wkCursor2 = new Vector3( -135, 40,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y == -40) { d =  10; e =   0; wkCursor2 = new Vector3(  135,-40,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y == -40) { d =  10; e =   0; wkCursor2 = new Vector3( -135,-40,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor3.z <= 0 && wkCursor3.x == -95 && wkCursor3.y ==-120) { d =   0; e =  10; wkCursor2 = new Vector3(  135,120, 100); wkCursor4 = new Vector3(   95,-120,-220); }
				if (wkCursor3.z <= 0 && wkCursor3.x ==  95 && wkCursor3.y ==-120) { d =   0; e =  10; wkCursor2 = new Vector3( -135,120, 100); wkCursor4 = new Vector3(  -95,-120,-220); }
				GameObject.Find("Cursor110").transform.position = wkCursor2;
				GameObject.Find("Cursor110").layer = d;
				GameObject.Find("Cursor190").transform.position = wkCursor4;
				GameObject.Find("Cursor190").layer = e;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");	// SE
				return;
			}
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			// The shared write-back applies QC to the live cursor for the screens above that only
			// edited the copy.
			CursorA.transform.position = QC;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");	// SE
			return;
		}
		// Phase 4 moves the cursor right. On screen 0, -240 to 240 wraps from 240 to -240. IDs 4,
		// 5 and 19 skip 120, so 0 goes to 240. IDs 3, 22, 24 and 29 skip 0 and 120, so -120 goes
		// to 240.
		if (Phase == 4) {
			if (CtrlSW == 0) {
				QC.x += 120;
				if (QC.x > 240) {
					QC.x = -240;
				}
				if (UDB.Matagi.ID == 4 && QC.x == 120) {
					QC.x = 240;
				}
				if (UDB.Matagi.ID == 5 && QC.x == 120) {
					QC.x = 240;
				}
				if (UDB.Matagi.ID == 19 && QC.x == 120) {
					QC.x = 240;
				}
				if (UDB.Matagi.ID == 3 && QC.x == 0) {
					QC.x = 240;
				}
				if (UDB.Matagi.ID == 22 && QC.x == 0) {
					QC.x = 240;
				}
				if (UDB.Matagi.ID == 24 && QC.x == 0) {
					QC.x = 240;
				}
				if (UDB.Matagi.ID == 29 && QC.x == 0) {
					QC.x = 240;
				}
			}
			if (CtrlSW ==   1 || CtrlSW == 116 || CtrlSW == 117) {
				if (QC.x == -145) { CursorA.transform.position = new Vector3( 145, QC.y, QC.z); }
				if (QC.x ==  145) { CursorA.transform.position = new Vector3(-145, QC.y, QC.z); }
				ItemCursorPos(2);
				QC = CursorA.transform.position;
			}
			if (CtrlSW == 3  || CtrlSW == 4
			 || CtrlSW == 14 || CtrlSW == 15 || CtrlSW == 106 || CtrlSW == 107
			 || CtrlSW == 995) {
				// Screens 3 and 4 toggle between their two column x values; the same two-way swap
				// serves both directions.
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (CursorA.transform.position.x ==  70) {
						QC.x = 190;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (CursorA.transform.position.x == 190) {
						QC.x = 70;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (CursorA.transform.position.x == -  70) {
						QC.x = -190;
					}
				}
				if (CtrlSW == 3 || CtrlSW == 4) {
					if (CursorA.transform.position.x == -190) {
						QC.x = -70;
					}
				}
				// The naming buttons cycle rightward: -110 becomes 0, 0 becomes 110, and 110 wraps
				// to -110.
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (CursorA.transform.position.x == -110) {
						QC.x = 0;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (CursorA.transform.position.x ==    0) {
						QC.x = 110;
					}
				}
				if (CtrlSW == 14 || CtrlSW == 15) {
					if (CursorA.transform.position.x ==  110) {
						QC.x = -110;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (CursorA.transform.position.x == -110) {
						QC.x = 0;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (CursorA.transform.position.x ==    0) {
						QC.x = 110;
					}
				}
				if (CtrlSW == 106 || CtrlSW == 107) {
					if (CursorA.transform.position.x ==  110) {
						QC.x = -110;
					}
				}
				if (CtrlSW == 995) {
					if (CursorA.transform.position.x == -120) {
						QC.x = 120;
					}
				}
				if (CtrlSW == 995) {
					if (CursorA.transform.position.x ==  120) {
						QC.x = -120;
					}
				}
			}
			if (CtrlSW == 102 || CtrlSW == 103) {
				if (QC.y >= -168) {
					if (CursorA.transform.position.x == -150) {
						QC.x = 140;
					}
				}
				if (QC.y >= -168) {
					if (CursorA.transform.position.x ==  140) {
						QC.x = -150;
					}
				}
				// On the list bar, rightward travel runs -190, 0, 190 and wraps to -190.
				if (QC.y == -267) {
					if (CursorA.transform.position.x == -190) {
						QC.x = 0;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x ==    0) {
						QC.x = 190;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x ==  190) {
						QC.x = -190;
					}
				}
				CursorA.transform.position = QC;
				GameObject.Find("Script_Assist").SendMessage("MagicCursorPos",(short)2);
				QC = CursorA.transform.position;
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y >= -168) {
					if (CursorA.transform.position.x == -150) {
						QC.x = 140;
					}
				}
				if (QC.y >= -168) {
					if (CursorA.transform.position.x ==  140) {
						QC.x = -150;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x == -190) {
						QC.x = 0;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x ==    0) {
						QC.x = 190;
					}
				}
				if (QC.y == -267) {
					if (CursorA.transform.position.x ==  190) {
						QC.x = -190;
					}
				}
				CursorA.transform.position = QC;
				GameObject.Find("Script_Assist").SendMessage("MagicCursorPos",(short)2);
				QC = CursorA.transform.position;
			}
			if (CtrlSW == 118) {
				d = 0;
				e = 0;
				wkCursor  = GameObject.Find("Cursor110").transform.position;
				wkCursor2 = GameObject.Find("Cursor110").transform.position;
				wkCursor3 = GameObject.Find("Cursor190").transform.position;
				wkCursor4 = GameObject.Find("Cursor190").transform.position;
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y == 120) { d =  10; e =   0; wkCursor2 = new Vector3(  135,120,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y == 120) { d =  10; e =   0; wkCursor2 = new Vector3( -135,120,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y ==  40) { d =  10; e =   0; wkCursor2 = new Vector3(  135, 40,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y ==  40) { d =  10; e =   0; wkCursor2 = new Vector3( -135, 40,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x == -135 && wkCursor.y == -40) { d =  10; e =   0; wkCursor2 = new Vector3(  135,-40,-220); wkCursor4 = new Vector3(   95,-120,100); }
				if (wkCursor.z  <= 0 && wkCursor.x ==  135 && wkCursor.y == -40) { d =  10; e =   0; wkCursor2 = new Vector3( -135,-40,-220); wkCursor4 = new Vector3(  -95,-120,100); }
				if (wkCursor3.z <= 0 && wkCursor3.x == -95 && wkCursor3.y ==-120) { d =   0; e =  10; wkCursor2 = new Vector3(  135,120, 100); wkCursor4 = new Vector3(   95,-120,-220); }
				if (wkCursor3.z <= 0 && wkCursor3.x ==  95 && wkCursor3.y ==-120) { d =   0; e =  10; wkCursor2 = new Vector3( -135,120, 100); wkCursor4 = new Vector3(  -95,-120,-220); }
				GameObject.Find("Cursor110").transform.position = wkCursor2;
				GameObject.Find("Cursor110").layer = d;
				GameObject.Find("Cursor190").transform.position = wkCursor4;
				GameObject.Find("Cursor190").layer = e;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");	// SE
				return;
			}
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			CursorA.transform.position = QC;
			GameObject.Find("SEPlayer").SendMessage("SE03Play");	// SE
			return;
		}
		// Phase 5 turns the cursor position into the code the matching button would give and does
		// not return. The handlers further down then act on the new code exactly as for a button
		// press. If no position matches, Phase stays 5, no handler below takes it, and the call
		// ends with no effect.
		if (Phase == 5) {
			// Screen 0 maps x to the button codes: UseKeng 0 gives 11 at -240 and 12 at -120. ID 1
			// gives 13 at 0 and 15 at 240. IDs 4, 5 and 19 give 16, 17 and 18 at 0.
			if (CtrlSW == 0 && UseKeng == 0) {
				if (CursorA.transform.position.x == -240) {
					Phase = 11;
				}
			}
			if (CtrlSW == 0 && UseKeng == 0) {
				if (CursorA.transform.position.x == -120) {
					Phase = 12;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 1) {
				if (CursorA.transform.position.x ==    0) {
					Phase = 13;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 1) {
				if (CursorA.transform.position.x ==  240) {
					Phase = 15;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 4) {
				if (CursorA.transform.position.x ==    0) {
					Phase = 16;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 5) {
				if (CursorA.transform.position.x ==    0) {
					Phase = 17;
				}
			}
			if (CtrlSW == 0 && UDB.Matagi.ID == 19) {
				if (CursorA.transform.position.x ==    0) {
					Phase = 18;
				}
			}
			// Code 14 is chosen by comparing the text of label Gui04B or Gui05B with a fixed
			// string while the cursor sits on that label's slot, at x 120 or 240. This runs after
			// the ID 1 test, so it can replace a 15 at x 240.
			if (CtrlSW == 0 && UseKeng == 0 && GameObject.Find("Gui04B").guiText.text == "戻る" && QC.x == 120) {
				Phase = 14;
			}
			if (CtrlSW == 0 && UseKeng == 0 && GameObject.Find("Gui05B").guiText.text == "戻る" && QC.x == 240) {
				Phase = 14;
			}
			// With UseKeng 1 the five slots from -240 to 240 map to 21 to 25.
			if (CtrlSW == 0 && UseKeng == 1) {
				if (CursorA.transform.position.x == -240) {
					Phase = 21;
				}
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				if (CursorA.transform.position.x == -120) {
					Phase = 22;
				}
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				if (CursorA.transform.position.x ==    0) {
					Phase = 23;
				}
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				if (CursorA.transform.position.x ==  120) {
					Phase = 24;
				}
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				if (CursorA.transform.position.x ==  240) {
					Phase = 25;
				}
			}
			// On screen 1 the left column (x -145) rows 130 to -190 give 31 to 35 and the right
			// column gives 36 to 40. The bottom cells at y -270 give 41 and 42.
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y ==  130) {
						Phase = 31;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y ==   50) {
						Phase = 32;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y ==  -30) {
						Phase = 33;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y == -110) {
						Phase = 34;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y == -190) {
						Phase = 35;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y ==  130) {
						Phase = 36;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y ==   50) {
						Phase = 37;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y ==  -30) {
						Phase = 38;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y == -110) {
						Phase = 39;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y == -190) {
						Phase = 40;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y == -270) {
						Phase = 41;
					}
				}
			}
			if (CtrlSW == 1) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y == -270) {
						Phase = 42;
					}
				}
			}
			// Screens 116 and 117 use the same cell positions but give 175 to 186.
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y ==  130) {
						Phase = 175;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y ==   50) {
						Phase = 176;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y ==  -30) {
						Phase = 177;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y == -110) {
						Phase = 178;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y == -190) {
						Phase = 179;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y ==  130) {
						Phase = 180;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y ==   50) {
						Phase = 181;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y ==  -30) {
						Phase = 182;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y == -110) {
						Phase = 183;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y == -190) {
						Phase = 184;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x == -145) {
					if (CursorA.transform.position.y == -270) {
						Phase = 185;
					}
				}
			}
			if (CtrlSW == 116 || CtrlSW == 117) {
				if (CursorA.transform.position.x ==  145) {
					if (CursorA.transform.position.y == -270) {
						Phase = 186;
					}
				}
			}
			// Screen 3's columns sit at x 70 (51 to 54) and 190 (55 to 58), with rows 35, -45,
			// -125 and -205.
			if (CtrlSW == 3) {
				if (CursorA.transform.position.x ==   70) {
					if (CursorA.transform.position.y ==   35) {
						Phase = 51;
					}
				}
			}
			if (CtrlSW == 3) {
				if (CursorA.transform.position.x ==   70) {
					if (CursorA.transform.position.y ==  -45) {
						Phase = 52;
					}
				}
			}
			if (CtrlSW == 3) {
				if (CursorA.transform.position.x ==   70) {
					if (CursorA.transform.position.y == -125) {
						Phase = 53;
					}
				}
			}
			if (CtrlSW == 3) {
				if (CursorA.transform.position.x ==   70) {
					if (CursorA.transform.position.y == -205) {
						Phase = 54;
					}
				}
			}
			if (CtrlSW == 3) {
				if (CursorA.transform.position.x ==  190) {
					if (CursorA.transform.position.y ==   35) {
						Phase = 55;
					}
				}
			}
			if (CtrlSW == 3) {
				if (CursorA.transform.position.x ==  190) {
					if (CursorA.transform.position.y ==  -45) {
						Phase = 56;
					}
				}
			}
			if (CtrlSW == 3) {
				if (CursorA.transform.position.x ==  190) {
					if (CursorA.transform.position.y == -125) {
						Phase = 57;
					}
				}
			}
			if (CtrlSW == 3) {
				if (CursorA.transform.position.x ==  190) {
					if (CursorA.transform.position.y == -205) {
						Phase = 58;
					}
				}
			}
			// As with the button, UDB.Matagi.ID 30 reports the first slot as 50.
			if (CtrlSW == 3 && UDB.Matagi.ID == 30) {
				if (Phase == 51) { Phase = 50; }
			}
			// Screen 4 uses x -190 for 51 to 54 and -70 for 55 to 58.
			if (CtrlSW == 4) {
				if (CursorA.transform.position.x == -190) {
					if (CursorA.transform.position.y ==   35) {
						Phase = 51;
					}
				}
			}
			if (CtrlSW == 4) {
				if (CursorA.transform.position.x == -190) {
					if (CursorA.transform.position.y ==  -45) {
						Phase = 52;
					}
				}
			}
			if (CtrlSW == 4) {
				if (CursorA.transform.position.x == -190) {
					if (CursorA.transform.position.y == -125) {
						Phase = 53;
					}
				}
			}
			if (CtrlSW == 4) {
				if (CursorA.transform.position.x == -190) {
					if (CursorA.transform.position.y == -205) {
						Phase = 54;
					}
				}
			}
			if (CtrlSW == 4) {
				if (CursorA.transform.position.x ==  -70) {
					if (CursorA.transform.position.y ==   35) {
						Phase = 55;
					}
				}
			}
			if (CtrlSW == 4) {
				if (CursorA.transform.position.x ==  -70) {
					if (CursorA.transform.position.y ==  -45) {
						Phase = 56;
					}
				}
			}
			if (CtrlSW == 4) {
				if (CursorA.transform.position.x ==  -70) {
					if (CursorA.transform.position.y == -125) {
						Phase = 57;
					}
				}
			}
			if (CtrlSW == 4) {
				if (CursorA.transform.position.x ==  -70) {
					if (CursorA.transform.position.y == -205) {
						Phase = 58;
					}
				}
			}
			if (CtrlSW == 4 && UDB.Matagi.ID == 30) {
				if (Phase == 51) { Phase = 50; }
			}
			// Party rows map by y alone, 225 down to -255, to 61 to 67. Whether a row can be
			// chosen is checked in the handler.
			if (CtrlSW ==  5 || CtrlSW == 6
			 || CtrlSW == 12 || CtrlSW == 13) {
				if (CursorA.transform.position.y ==  225) {
					Phase = 61;
				}
				if (CursorA.transform.position.y ==  145) {
					Phase = 62;
				}
				if (CursorA.transform.position.y ==   65) {
					Phase = 63;
				}
				if (CursorA.transform.position.y ==  -15) {
					Phase = 64;
				}
				if (CursorA.transform.position.y ==  -95) {
					Phase = 65;
				}
				if (CursorA.transform.position.y == -175) {
					Phase = 66;
				}
				if (CursorA.transform.position.y == -255) {
					Phase = 67;
				}
			}
			if (CtrlSW ==  7 || CtrlSW ==  8) {
				if (CursorA.transform.position.y ==  225) {
					Phase = 71;
				}
			}
			if (CtrlSW ==  7 || CtrlSW ==  8) {
				if (CursorA.transform.position.y ==  145) {
					Phase = 72;
				}
			}
			if (CtrlSW ==  7 || CtrlSW ==  8) {
				if (CursorA.transform.position.y ==   65) {
					Phase = 73;
				}
			}
			if (CtrlSW ==  7 || CtrlSW ==  8) {
				if (CursorA.transform.position.y ==  -15) {
					Phase = 74;
				}
			}
			if (CtrlSW ==  7 || CtrlSW ==  8) {
				if (CursorA.transform.position.y ==  -95) {
					Phase = 75;
				}
			}
			if (CtrlSW ==  7 || CtrlSW ==  8) {
				if (CursorA.transform.position.y == -175) {
					Phase = 76;
				}
			}
			if (CtrlSW ==  7 || CtrlSW ==  8) {
				if (CursorA.transform.position.y == -255) {
					Phase = 77;
				}
			}
			// The naming buttons map from x: -110 gives 81, 0 gives 82, 110 gives 83.
			if (CtrlSW ==   14 || CtrlSW ==  15) {
				if (QC.x == -110) {
					Phase = 81;
				}
			}
			if (CtrlSW ==   14 || CtrlSW ==  15) {
				if (QC.x ==    0) {
					Phase = 82;
				}
			}
			if (CtrlSW ==   14 || CtrlSW ==  15) {
				if (QC.x ==  110) {
					Phase = 83;
				}
			}
			// Screen 16 maps rows to 195 to 201 and screen 17 to 202 to 208.
			if (CtrlSW == 16) {
				if (CursorA.transform.position.y ==  225) {
					Phase = 195;
				}
			}
			if (CtrlSW == 16) {
				if (CursorA.transform.position.y ==  145) {
					Phase = 196;
				}
			}
			if (CtrlSW == 16) {
				if (CursorA.transform.position.y ==   65) {
					Phase = 197;
				}
			}
			if (CtrlSW == 16) {
				if (CursorA.transform.position.y ==  -15) {
					Phase = 198;
				}
			}
			if (CtrlSW == 16) {
				if (CursorA.transform.position.y ==  -95) {
					Phase = 199;
				}
			}
			if (CtrlSW == 16) {
				if (CursorA.transform.position.y == -175) {
					Phase = 200;
				}
			}
			if (CtrlSW == 16) {
				if (CursorA.transform.position.y == -255) {
					Phase = 201;
				}
			}
			if (CtrlSW == 17) {
				if (CursorA.transform.position.y ==  225) {
					Phase = 202;
				}
			}
			if (CtrlSW == 17) {
				if (CursorA.transform.position.y ==  145) {
					Phase = 203;
				}
			}
			if (CtrlSW == 17) {
				if (CursorA.transform.position.y ==   65) {
					Phase = 204;
				}
			}
			if (CtrlSW == 17) {
				if (CursorA.transform.position.y ==  -15) {
					Phase = 205;
				}
			}
			if (CtrlSW == 17) {
				if (CursorA.transform.position.y ==  -95) {
					Phase = 206;
				}
			}
			if (CtrlSW == 17) {
				if (CursorA.transform.position.y == -175) {
					Phase = 207;
				}
			}
			if (CtrlSW == 17) {
				if (CursorA.transform.position.y == -255) {
					Phase = 208;
				}
			}
			// Screen 101 rows from y 130 down to -270 give 101 to 106.
			if (CtrlSW == 101) {
				if (CursorA.transform.position.y ==  130) {
					Phase = 101;
				}
			}
			if (CtrlSW == 101) {
				if (CursorA.transform.position.y ==   50) {
					Phase = 102;
				}
			}
			if (CtrlSW == 101) {
				if (CursorA.transform.position.y ==  -30) {
					Phase = 103;
				}
			}
			if (CtrlSW == 101) {
				if (CursorA.transform.position.y == -110) {
					Phase = 104;
				}
			}
			if (CtrlSW == 101) {
				if (CursorA.transform.position.y == -190) {
					Phase = 105;
				}
			}
			if (CtrlSW == 101) {
				if (CursorA.transform.position.y == -270) {
					Phase = 106;
				}
			}
			// List grid cells map to 111 to 120 by row (152, 72, -8, -88, -168) and column (-150
			// then 140). Bar buttons at y -267 give 121, 122 and 123 for x -190, 0 and 190.
			if (CtrlSW == 102) {
				if (QC.y ==  152) {
					if (QC.x == -150) {
						Phase = 111;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y ==  152) {
					if (QC.x ==  140) {
						Phase = 112;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y ==   72) {
					if (QC.x == -150) {
						Phase = 113;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y ==   72) {
					if (QC.x ==  140) {
						Phase = 114;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y ==   -8) {
					if (QC.x == -150) {
						Phase = 115;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y ==   -8) {
					if (QC.x ==  140) {
						Phase = 116;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y ==  -88) {
					if (QC.x == -150) {
						Phase = 117;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y ==  -88) {
					if (QC.x ==  140) {
						Phase = 118;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y == -168) {
					if (QC.x == -150) {
						Phase = 119;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y == -168) {
					if (QC.x ==  140) {
						Phase = 120;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y == -267) {
					if (QC.x == -190) {
						Phase = 121;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y == -267) {
					if (QC.x ==    0) {
						Phase = 122;
					}
				}
			}
			if (CtrlSW == 102) {
				if (QC.y == -267) {
					if (QC.x ==  190) {
						Phase = 123;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y ==  152) {
					if (QC.x == -150) {
						Phase = 111;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y ==  152) {
					if (QC.x ==  140) {
						Phase = 112;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y ==   72) {
					if (QC.x == -150) {
						Phase = 113;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y ==   72) {
					if (QC.x ==  140) {
						Phase = 114;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y ==   -8) {
					if (QC.x == -150) {
						Phase = 115;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y ==   -8) {
					if (QC.x ==  140) {
						Phase = 116;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y ==  -88) {
					if (QC.x == -150) {
						Phase = 117;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y ==  -88) {
					if (QC.x ==  140) {
						Phase = 118;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y == -168) {
					if (QC.x == -150) {
						Phase = 119;
					}
				}
			}
			if (CtrlSW == 103) {
				if (QC.y == -168) {
					if (QC.x ==  140) {
						Phase = 120;
					}
				}
			}
			// Screen 103's bar has only the right button, x 190, which gives 124.
			if (CtrlSW == 103) {
				if (QC.y == -267) {
					if (QC.x ==  190) {
						Phase = 124;
					}
				}
			}
			// Screens 104 and 105 map rows 155, 75, -5 and -85 to 125 to 128.
			if (CtrlSW ==   104 || CtrlSW ==  105) {
				if (QC.y ==  155) {
					Phase = 125;
				}
			}
			if (CtrlSW ==   104 || CtrlSW ==  105) {
				if (QC.y ==   75) {
					Phase = 126;
				}
			}
			if (CtrlSW ==   104 || CtrlSW ==  105) {
				if (QC.y ==   -5) {
					Phase = 127;
				}
			}
			if (CtrlSW ==   104 || CtrlSW ==  105) {
				if (QC.y ==  -85) {
					Phase = 128;
				}
			}
			// Screens 106 and 107 map the three name buttons to 131 to 133.
			if (CtrlSW ==   106 || CtrlSW ==  107) {
				if (QC.x == -110) {
					Phase = 131;
				}
			}
			if (CtrlSW ==   106 || CtrlSW ==  107) {
				if (QC.x ==    0) {
					Phase = 132;
				}
			}
			if (CtrlSW ==   106 || CtrlSW ==  107) {
				if (QC.x ==  110) {
					Phase = 133;
				}
			}
			// Screens 108 and 109 map entries to 141 to 150. On the bar, x 190 gives 151 and x 0
			// gives 157.
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y ==  152) {
					if (QC.x == -150) {
						Phase = 141;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y ==  152) {
					if (QC.x ==  140) {
						Phase = 142;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y ==   72) {
					if (QC.x == -150) {
						Phase = 143;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y ==   72) {
					if (QC.x ==  140) {
						Phase = 144;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y ==   -8) {
					if (QC.x == -150) {
						Phase = 145;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y ==   -8) {
					if (QC.x ==  140) {
						Phase = 146;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y ==  -88) {
					if (QC.x == -150) {
						Phase = 147;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y ==  -88) {
					if (QC.x ==  140) {
						Phase = 148;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y == -168) {
					if (QC.x == -150) {
						Phase = 149;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y == -168) {
					if (QC.x ==  140) {
						Phase = 150;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y == -267) {
					if (QC.x ==  190) {
						Phase = 151;
					}
				}
			}
			if (CtrlSW == 108 || CtrlSW == 109) {
				if (QC.y == -267) {
					if (QC.x ==    0) {
						Phase = 157;
					}
				}
			}
			// Screens 110 and 111 map rows 163, 83, 3, -77 and -157 to 152 to 156.
			if (CtrlSW ==   110 || CtrlSW ==  111) {
				if (QC.y ==  163) {
					Phase = 152;
				}
			}
			if (CtrlSW ==   110 || CtrlSW ==  111) {
				if (QC.y ==   83) {
					Phase = 153;
				}
			}
			if (CtrlSW ==   110 || CtrlSW ==  111) {
				if (QC.y ==    3) {
					Phase = 154;
				}
			}
			if (CtrlSW ==   110 || CtrlSW ==  111) {
				if (QC.y ==  -77) {
					Phase = 155;
				}
			}
			if (CtrlSW ==   110 || CtrlSW ==  111) {
				if (QC.y == -157) {
					Phase = 156;
				}
			}
			// Screens 112/113 and 114/115 map party rows to 161 to 167 and 168 to 174.
			if (CtrlSW ==   112 || CtrlSW ==  113) {
				if (QC.y ==  225) {
					Phase = 161;
				}
			}
			if (CtrlSW ==   112 || CtrlSW ==  113) {
				if (QC.y ==  145) {
					Phase = 162;
				}
			}
			if (CtrlSW ==   112 || CtrlSW ==  113) {
				if (QC.y ==   65) {
					Phase = 163;
				}
			}
			if (CtrlSW ==   112 || CtrlSW ==  113) {
				if (QC.y ==  -15) {
					Phase = 164;
				}
			}
			if (CtrlSW ==   112 || CtrlSW ==  113) {
				if (QC.y ==  -95) {
					Phase = 165;
				}
			}
			if (CtrlSW ==   112 || CtrlSW ==  113) {
				if (QC.y == -175) {
					Phase = 166;
				}
			}
			if (CtrlSW ==   112 || CtrlSW ==  113) {
				if (QC.y == -255) {
					Phase = 167;
				}
			}
			if (CtrlSW ==   114 || CtrlSW ==  115) {
				if (QC.y ==  225) {
					Phase = 168;
				}
			}
			if (CtrlSW ==   114 || CtrlSW ==  115) {
				if (QC.y ==  145) {
					Phase = 169;
				}
			}
			if (CtrlSW ==   114 || CtrlSW ==  115) {
				if (QC.y ==   65) {
					Phase = 170;
				}
			}
			if (CtrlSW ==   114 || CtrlSW ==  115) {
				if (QC.y ==  -15) {
					Phase = 171;
				}
			}
			if (CtrlSW ==   114 || CtrlSW ==  115) {
				if (QC.y ==  -95) {
					Phase = 172;
				}
			}
			if (CtrlSW ==   114 || CtrlSW ==  115) {
				if (QC.y == -175) {
					Phase = 173;
				}
			}
			if (CtrlSW ==   114 || CtrlSW ==  115) {
				if (QC.y == -255) {
					Phase = 174;
				}
			}
			// Screen 118 slots map to 187 to 194: three Cursor110 rows by two columns, then the
			// two Cursor190 slots.
			if (CtrlSW == 118) {
				if (QC.x == -135) {
					if (QC.y ==  120) {
						Phase = 187;
					}
				}
			}
			if (CtrlSW == 118) {
				if (QC.x ==  135) {
					if (QC.y ==  120) {
						Phase = 188;
					}
				}
			}
			if (CtrlSW == 118) {
				if (QC.x == -135) {
					if (QC.y ==   40) {
						Phase = 189;
					}
				}
			}
			if (CtrlSW == 118) {
				if (QC.x ==  135) {
					if (QC.y ==   40) {
						Phase = 190;
					}
				}
			}
			if (CtrlSW == 118) {
				if (QC.x == -135) {
					if (QC.y ==  -40) {
						Phase = 191;
					}
				}
			}
			if (CtrlSW == 118) {
				if (QC.x ==  135) {
					if (QC.y ==  -40) {
						Phase = 192;
					}
				}
			}
			if (CtrlSW == 118) {
				if (QC.x ==  -95) {
					if (QC.y == -120) {
						Phase = 193;
					}
				}
			}
			if (CtrlSW == 118) {
				if (QC.x ==   95) {
					if (QC.y == -120) {
						Phase = 194;
					}
				}
			}
			// The 995 dialog maps x -120 to 996 and x 120 to 997.
			if (CtrlSW ==  995) {
				if (CursorA.transform.position.x == -120) {
					Phase = 996;
				}
			}
			if (CtrlSW ==  995) {
				if (CursorA.transform.position.x ==  120) {
					Phase = 997;
				}
			}
			// Screens 2 and 11 have one choice each, so selecting anywhere gives 43 or 59.
			if (CtrlSW == 2) {
				Phase = 43;
			}
			if (CtrlSW == 11) {
				Phase = 59;
			}
		}
		// Phase 6 moves the cursor to each screen's fixed end slot and writes that slot's code
		// straight to EnterSW, so it matches confirming the slot. On screen 1, for example, (145,
		// -270) is the cell Phase 5 maps to 42. It plays SE02 and returns.
		if (Phase == 6) {
			if (CtrlSW == 0 && UseKeng == 0) {
				// On screen 0 the end slot is the one whose label shows the fixed text. If both
				// labels match, Gui05B's slot at 240 is the one used.
				if ( GameObject.Find("Gui04B").guiText.text == "戻る") { CursorA.transform.position = new Vector3(120,-267,-110);}
				if ( GameObject.Find("Gui05B").guiText.text == "戻る") { CursorA.transform.position = new Vector3(240,-267,-110);}
				EnterSW = 14;
			}
			if (CtrlSW == 0 && UseKeng == 1) {
				CursorA.transform.position = new Vector3(240,-267,-110);
				EnterSW = 25;
			}
			if (CtrlSW == 1) {
				GameObject.Find("Cursor290").transform.position = new Vector3(145, -270, -110);
				EnterSW = 42;
			}
			if (CtrlSW ==   3) {
				GameObject.Find("Cursor110").transform.position = new Vector3(190, -205, -130);
				EnterSW = 58;
			}
			if (CtrlSW ==   4) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-70, -205, -130);
				EnterSW = 58;
			}
			if (CtrlSW == 5 || CtrlSW ==  6) {
				// Party screens keep the current column and drop to the bottom row, y -255.
				CursorA.transform.position = new Vector3(QC.x, -255, QC.z);
				EnterSW = 67;
			}
			if (CtrlSW == 7 || CtrlSW ==  8) {
				CursorA.transform.position = new Vector3(QC.x, -255, QC.z);
				EnterSW = 77;
			}
			if (CtrlSW ==  12 || CtrlSW ==  13) {
				CursorA.transform.position = new Vector3(QC.x, -255, QC.z);
				EnterSW = 67;
			}
			if (CtrlSW ==   14 || CtrlSW ==  15) {
				GameObject.Find("Cursor110").transform.position = new Vector3(0, -20, -150);
				EnterSW = 82;
			}
			if (CtrlSW ==  16) {
				CursorA.transform.position = new Vector3( 150, -255, -130);
				EnterSW = 208;
			}
			if (CtrlSW ==  17) {
				CursorA.transform.position = new Vector3(-150, -255, -130);
				EnterSW = 208;
			}
			if (CtrlSW == 101) {
				GameObject.Find("Cursor340").transform.position = new Vector3(-130, -270, -110);
				EnterSW = 106;
			}
			if (CtrlSW ==  104) {
				GameObject.Find("Cursor210").transform.position = new Vector3(140, -85, -110);
				EnterSW = 128;
			}
			if (CtrlSW ==  105) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150, -85, -110);
				EnterSW = 128;
			}
			if (CtrlSW == 106) {
				GameObject.Find("Cursor110").transform.position = new Vector3(0, -20, -150);
				EnterSW = 132;
			}
			if (CtrlSW == 107) {
				GameObject.Find("Cursor110").transform.position = new Vector3(0, -20, -150);
				EnterSW = 132;
			}
			if (CtrlSW == 110) {
				GameObject.Find("Cursor210").transform.position = new Vector3(140, -157, -110);
				EnterSW = 156;
			}
			if (CtrlSW == 111) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150, -157, -110);
				EnterSW = 156;
			}
			if (CtrlSW ==  112) {
				CursorA.transform.position = new Vector3( 150, -255, -130);
				EnterSW = 167;
			}
			if (CtrlSW ==  113) {
				CursorA.transform.position = new Vector3(-150, -255, -130);
				EnterSW = 167;
			}
			if (CtrlSW ==  114) {
				CursorA.transform.position = new Vector3( 150, -255, -130);
				EnterSW = 174;
			}
			if (CtrlSW ==  115) {
				CursorA.transform.position = new Vector3(-150, -255, -130);
				EnterSW = 174;
			}
			if (CtrlSW ==  116 || CtrlSW ==  117) {
				CursorA.transform.position = new Vector3(145, -270, -110);
				EnterSW = 186;
			}
			if (CtrlSW ==  995) {
				CursorA.transform.position = new Vector3(120 , -25, 110);
				EnterSW = 997;
			}
			if (CtrlSW == 2) {
				EnterSW = 43;
			}
			if (CtrlSW == 11) {
				EnterSW = 59;
			}
			// List screens activate Cursor190 on the bar's right button and park Cursor290,
			// matching what 123, 124 or 151 would do.
			if (CtrlSW == 102) {
				GameObject.Find("Cursor190").transform.position = new Vector3(190, -267, -110);
				EnterSW = 123;
				GameObject.Find("Cursor290").transform.position = new Vector3(190, -267, 100);
			}
			if (CtrlSW == 103) {
				GameObject.Find("Cursor190").transform.position = new Vector3(190, -267, -110);
				EnterSW = 124;
				GameObject.Find("Cursor290").transform.position = new Vector3(190, -267, 100);
			}
			if (CtrlSW == 108) {
				GameObject.Find("Cursor190").transform.position = new Vector3(190, -267, -110);
				EnterSW = 151;
				GameObject.Find("Cursor290").transform.position = new Vector3(190, -267, 100);
			}
			if (CtrlSW == 109) {
				GameObject.Find("Cursor190").transform.position = new Vector3(190, -267, -110);
				EnterSW = 151;
				GameObject.Find("Cursor290").transform.position = new Vector3(190, -267, 100);
			}
			// Screen 118 selects the right Cursor190 slot and gives it layer 10, while Cursor110
			// is parked with layer 0.
			if (CtrlSW == 118) {
				GameObject.Find("Cursor190").transform.position = new Vector3(95, -120, -220);
				EnterSW = 194;
				GameObject.Find("Cursor110").transform.position = new Vector3(-135, 120, 100);
				GameObject.Find("Cursor190").layer = 10;
				GameObject.Find("Cursor110").layer = 0;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");	// SE
			return;
		}
		// Phase 7 plays SE04, while 8 and 9 play SE01. Phase 8 comes from KeySetProc or Inkey and
		// runs CPositionSet.CtrlPositionChange instead of storing a choice. 7 and 9 are stored in
		// EnterSW as they are.
		if (Phase >= 7 && Phase <= 9) {
			if (Phase == 7) {
				GameObject.Find("SEPlayer").SendMessage("SE04Play");	// SE
			} else {
				GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			}
			if (Phase == 8) {
				CPositionSet.CtrlPositionChange();
			} else {
				EnterSW = Phase;
			}
			return;
		}
		// Screen 0 choices place the cursor on their slot and are stored as they are. Code 14's
		// slot depends on UDB.Matagi.ID: 120 for ID 1, and 240 otherwise.
		if (Phase >= 11 && Phase <= 18) {
			if (Phase == 11) {
				CursorA.transform.position = new Vector3(-240, -267, -110);
			}
			if (Phase == 12) {
				CursorA.transform.position = new Vector3(-120, -267, -110);
			}
			if (Phase == 13) {
				CursorA.transform.position = new Vector3(0, -267, -110);
			}
			if (Phase == 15) {
				CursorA.transform.position = new Vector3(240, -267, -110);
			}
			if (Phase == 16) {
				CursorA.transform.position = new Vector3(0, -267, -110);
			}
			if (Phase == 17) {
				CursorA.transform.position = new Vector3(0, -267, -110);
			}
			if (Phase == 18) {
				CursorA.transform.position = new Vector3(0, -267, -110);
			}
			if (Phase == 14 && UDB.Matagi.ID != 1) {
				CursorA.transform.position = new Vector3(240, -267, -110);
			}
			if (Phase == 14 && UDB.Matagi.ID == 1) {
				CursorA.transform.position = new Vector3(120, -267, -110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		if (Phase >= 21 && Phase <= 25) {
			if (Phase == 21) {
				CursorA.transform.position = new Vector3(-240, -267, -110);
			}
			if (Phase == 22) {
				CursorA.transform.position = new Vector3(-120, -267, -110);
			}
			if (Phase == 23) {
				CursorA.transform.position = new Vector3(0, -267, -110);
			}
			if (Phase == 24) {
				CursorA.transform.position = new Vector3(120, -267, -110);
			}
			if (Phase == 25) {
				CursorA.transform.position = new Vector3(240, -267, -110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// Item cells 31 to 40 are accepted only if their GuiItem label has text. An empty cell
		// gets no sound and no EnterSW, so nothing happens.
		if (Phase >= 31 && Phase <= 40) {
			Xphase = 0;
			if (Phase == 31 && GameObject.Find("GuiItem01").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(-145, 130, -110);
				Xphase = 1;
			}
			if (Phase == 32 && GameObject.Find("GuiItem02").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(-145, 50, -110);
				Xphase = 1;
			}
			if (Phase == 33 && GameObject.Find("GuiItem03").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(-145, -30, -110);
				Xphase = 1;
			}
			if (Phase == 34 && GameObject.Find("GuiItem04").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(-145, -110, -110);
				Xphase = 1;
			}
			if (Phase == 35 && GameObject.Find("GuiItem05").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(-145, -190, -110);
				Xphase = 1;
			}
			if (Phase == 36 && GameObject.Find("GuiItem06").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(145, 130, -110);
				Xphase = 1;
			}
			if (Phase == 37 && GameObject.Find("GuiItem07").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(145, 50, -110);
				Xphase = 1;
			}
			if (Phase == 38 && GameObject.Find("GuiItem08").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(145, -30, -110);
				Xphase = 1;
			}
			if (Phase == 39 && GameObject.Find("GuiItem09").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(145, -110, -110);
				Xphase = 1;
			}
			if (Phase == 40 && GameObject.Find("GuiItem10").guiText.text != string.Empty) {
				CursorA.transform.position = new Vector3(145, -190, -110);
				Xphase = 1;
			}
			if (Xphase == 1) {
				GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
				EnterSW = Phase;
			}
		}
		// The two bottom cells and screen 2's full-screen choice are accepted without checks. 43
		// leaves the cursor where it is.
		if (Phase >= 41 && Phase <= 43) {
			if (Phase == 41) {
				GameObject.Find("Cursor290").transform.position = new Vector3(-145, -270, -110);
			}
			if (Phase == 42) {
				GameObject.Find("Cursor290").transform.position = new Vector3( 145, -270, -110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// A slot is accepted only when its wkUseSW entry is 0. Entries 0 to 7 belong to 50/51 to
		// 58, and screens 3 and 4 place Cursor110 at mirrored x values. SE01 plays whether or not
		// the slot was accepted.
		if (Phase >= 50 && Phase <= 58) {
			Xphase = 0;
			if (Phase >= 50 && Phase <= 51 && CtrlSW == 3 && wkUseSW[0] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 70, 35, -130);
				Xphase = 1;
			}
			if (Phase >= 50 && Phase <= 51 && CtrlSW == 4 && wkUseSW[0] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-190, 35, -130);
				Xphase = 1;
			}
			if (Phase == 52 && CtrlSW == 3 && wkUseSW[1] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 70, -45, -130);
				Xphase = 1;
			}
			if (Phase == 52 && CtrlSW == 4 && wkUseSW[1] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-190, -45, -130);
				Xphase = 1;
			}
			if (Phase == 53 && CtrlSW == 3 && wkUseSW[2] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 70, -125, -130);
				Xphase = 1;
			}
			if (Phase == 53 && CtrlSW == 4 && wkUseSW[2] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-190, -125, -130);
				Xphase = 1;
			}
			if (Phase == 54 && CtrlSW == 3 && wkUseSW[3] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 70, -205, -130);
				Xphase = 1;
			}
			if (Phase == 54 && CtrlSW == 4 && wkUseSW[3] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-190, -205, -130);
				Xphase = 1;
			}
			if (Phase == 55 && CtrlSW == 3 && wkUseSW[4] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 190, 35, -130);
				Xphase = 1;
			}
			if (Phase == 55 && CtrlSW == 4 && wkUseSW[4] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3(  -70, 35, -130);
				Xphase = 1;
			}
			if (Phase == 56 && CtrlSW == 3 && wkUseSW[5] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 190, -45, -130);
				Xphase = 1;
			}
			if (Phase == 56 && CtrlSW == 4 && wkUseSW[5] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3(  -70, -45, -130);
				Xphase = 1;
			}
			if (Phase == 57 && CtrlSW == 3 && wkUseSW[6] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 190, -125, -130);
				Xphase = 1;
			}
			if (Phase == 57 && CtrlSW == 4 && wkUseSW[6] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3(  -70, -125, -130);
				Xphase = 1;
			}
			if (Phase == 58 && CtrlSW == 3 && wkUseSW[7] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 190, -205, -130);
				Xphase = 1;
			}
			if (Phase == 58 && CtrlSW == 4 && wkUseSW[7] == 0) {
				GameObject.Find("Cursor110").transform.position = new Vector3(  -70, -205, -130);
				Xphase = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			if (Xphase == 1) {
				EnterSW = Phase;
			}
		}
		// The code stored for screen 11 depends on three fields; later tests override earlier
		// ones. With wkMoraID 2, wkWatSob 2 and wkSjPos 3 it becomes 33. A wkSokSob of 2 makes it
		// 50 regardless.
		if (Phase == 59) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
			if (wkMoraID >= 1 && wkWatSob == 2) {
				EnterSW = (short)(wkSjPos + 30);
			}
			if (wkMoraID == 0 && wkWatSob == 2) {
				EnterSW = 52;
			}
			if (wkSokSob == 2) {
				EnterSW = 50;
			}
		}
		// KStatus is reused here as the PartyMembers argument: 2 for 61 to 67, 1 for 71 to 77, and
		// 3 on screens 12 and 13. The column comes from the screen: 150 for the right layouts and
		// -150 for the left.
		if (Phase >= 61 && Phase <= 77) {
		 	KStatus = 0;
			if (Phase <  70) { KStatus = 2; }
			if (Phase >= 70) { KStatus = 1; }
			if (CtrlSW >= 12 && CtrlSW <= 13) { KStatus = 3; }
			PartyDataH = PartyMembers(UDB.Matagi.ItemShort[0],KStatus).Split(',');
			xPos = 0;
			Xphase = 0;
			if (CtrlSW ==  5 || CtrlSW ==  7 || CtrlSW == 12) { xPos =  150; }
			if (CtrlSW ==  6 || CtrlSW ==  8 || CtrlSW == 13) { xPos = -150; }
			// Rows 1 to 6 are accepted only if their PartyDataH field is not "0". For example,
			// Phase 64 with field 4 "0" is refused and the cursor stays put. The bottom row
			// (67/77) has no check.
			if (Phase == 61 || Phase == 71) {
				if (PartyDataH[1] != "0"){
					CursorA.transform.position = new Vector3(xPos, 225, -130);
					Xphase = 1;
				}
			}
			if (Phase == 62 || Phase == 72) {
				if (PartyDataH[2] != "0"){
					CursorA.transform.position = new Vector3(xPos, 145, -130);
					Xphase = 1;
				}
			}
			if (Phase == 63 || Phase == 73) {
				if (PartyDataH[3] != "0"){
					CursorA.transform.position = new Vector3(xPos,  65, -130);
					Xphase = 1;
				}
			}
			if (Phase == 64 || Phase == 74) {
				if (PartyDataH[4] != "0"){
					CursorA.transform.position = new Vector3(xPos, -15, -130);
					Xphase = 1;
				}
			}
			if (Phase == 65 || Phase == 75) {
				if (PartyDataH[5] != "0"){
					CursorA.transform.position = new Vector3(xPos, -95, -130);
					Xphase = 1;
				}
			}
			if (Phase == 66 || Phase == 76) {
				if (PartyDataH[6] != "0"){
					CursorA.transform.position = new Vector3(xPos, -175, -130);
					Xphase = 1;
				}
			}
			if (Phase == 67 || Phase == 77) {
					CursorA.transform.position = new Vector3(xPos, -255, -130);
					Xphase = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			if (Xphase == 1) {
				EnterSW = Phase;
			}
		}
		// Naming buttons place Cursor110 over the chosen button at z -150 and store 81 to 83.
		if (Phase >= 81 && Phase <= 83) {
			if (Phase == 81) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-110, -20, -150);
			}
			if (Phase == 82) {
				GameObject.Find("Cursor110").transform.position = new Vector3(0, -20, -150);
			}
			if (Phase == 83) {
				GameObject.Find("Cursor110").transform.position = new Vector3(110, -20, -150);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// Rows 101 to 105 are refused when their label colour equals KDB.Iro[4]; row 106 is always
		// accepted. QC is only applied to the cursor on acceptance.
		if (Phase >= 101 && Phase <= 106) {
			Xphase = 0;
			if (Phase == 101 && GameObject.Find("Gui01B").guiText.material.color != (Color)KDB.Iro[4]) {
				QC = new Vector3(-130, 130, -110);
				Xphase = 1;
			}
			if (Phase == 102 && GameObject.Find("Gui02B").guiText.material.color != (Color)KDB.Iro[4]) {
				QC = new Vector3(-130,  50, -110);
				Xphase = 1;
			}
			if (Phase == 103 && GameObject.Find("Gui03B").guiText.material.color != (Color)KDB.Iro[4]) {
				QC = new Vector3(-130, -30, -110);
				Xphase = 1;
			}
			if (Phase == 104 && GameObject.Find("Gui04B").guiText.material.color != (Color)KDB.Iro[4]) {
				QC = new Vector3(-130,-110, -110);
				Xphase = 1;
			}
			if (Phase == 105 && GameObject.Find("Gui05B").guiText.material.color != (Color)KDB.Iro[4]) {
				QC = new Vector3(-130,-190, -110);
				Xphase = 1;
			}
			if (Phase == 106) {
				QC = new Vector3(-130,-270, -110);
				Xphase = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			if (Xphase == 1) {
				CursorA.transform.position = QC;
				EnterSW = Phase;
			}
		}
		// List entries are accepted only if their I003b to I012b label has text. On acceptance
		// Cursor190 is parked and Cursor290 is moved onto the entry, so tapping an entry also
		// pulls focus off the bar.
		if (Phase >= 111 && Phase <= 120) {
			Vector3		ZC = GameObject.Find("Cursor290").transform.position;
			Xphase = 0;
			if (Phase == 111 && GameObject.Find("I003b").guiText.text != string.Empty) {
				ZC = new Vector3(-150, 152, -110);
				Xphase = 1;
			}
			if (Phase == 112 && GameObject.Find("I004b").guiText.text != string.Empty) {
				ZC = new Vector3( 140, 152, -110);
				Xphase = 1;
			}
			if (Phase == 113 && GameObject.Find("I005b").guiText.text != string.Empty) {
				ZC = new Vector3(-150,  72, -110);
				Xphase = 1;
			}
			if (Phase == 114 && GameObject.Find("I006b").guiText.text != string.Empty) {
				ZC = new Vector3( 140,  72, -110);
				Xphase = 1;
			}
			if (Phase == 115 && GameObject.Find("I007b").guiText.text != string.Empty) {
				ZC = new Vector3(-150,  -8, -110);
				Xphase = 1;
			}
			if (Phase == 116 && GameObject.Find("I008b").guiText.text != string.Empty) {
				ZC = new Vector3( 140,  -8, -110);
				Xphase = 1;
			}
			if (Phase == 117 && GameObject.Find("I009b").guiText.text != string.Empty) {
				ZC = new Vector3(-150, -88, -110);
				Xphase = 1;
			}
			if (Phase == 118 && GameObject.Find("I010b").guiText.text != string.Empty) {
				ZC = new Vector3( 140, -88, -110);
				Xphase = 1;
			}
			if (Phase == 119 && GameObject.Find("I011b").guiText.text != string.Empty) {
				ZC = new Vector3(-150,-168, -110);
				Xphase = 1;
			}
			if (Phase == 120 && GameObject.Find("I012b").guiText.text != string.Empty) {
				ZC = new Vector3( 140,-168, -110);
				Xphase = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			if (Xphase == 1) {
				GameObject.Find("Cursor190").transform.position = new Vector3(-190, -267,  100);
				GameObject.Find("Cursor290").transform.position = ZC;
				EnterSW = Phase;
			}
		}
		// Bar choices park Cursor290 and place Cursor190 on the chosen button. 124 uses the same
		// right-hand spot as 123.
		if (Phase >= 121 && Phase <= 124) {
			GameObject.Find("Cursor290").transform.position = new Vector3(-150, -267,  100);
			if (Phase == 121) {
				GameObject.Find("Cursor190").transform.position = new Vector3(-190, -267, -110);
			}
			if (Phase == 122) {
				GameObject.Find("Cursor190").transform.position = new Vector3(   0, -267, -110);
			}
			if (Phase == 123) {
				GameObject.Find("Cursor190").transform.position = new Vector3( 190, -267, -110);
			}
			if (Phase == 124) {
				GameObject.Find("Cursor190").transform.position = new Vector3( 190, -267, -110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// Here the colour test works the other way: 125 is refused when GuiMu1's colour equals
		// KDB.Iro[4]. SE01 plays either way.
		if (Phase == 125) {
			Xphase = 0;
			if (GameObject.Find("GuiMu1").guiText.material.color == (Color)KDB.Iro[4]) { Xphase = 1; }
			if (CtrlSW == 104 && Xphase == 0) {
				GameObject.Find("Cursor210").transform.position = new Vector3( 140, 155, -110);
			}
			if (CtrlSW == 105 && Xphase == 0) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150, 155, -110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			if (Xphase == 0) {
				EnterSW = Phase;
			}
		}
		// Rows 126 to 128 are accepted without a check, on the side given by screen 104 or 105.
		if (Phase >= 126 && Phase <= 128) {
			if (CtrlSW == 104 && Phase == 126) {
				GameObject.Find("Cursor210").transform.position = new Vector3( 140,  75, -110);
			}
			if (CtrlSW == 104 && Phase == 127) {
				GameObject.Find("Cursor210").transform.position = new Vector3( 140,  -5, -110);
			}
			if (CtrlSW == 104 && Phase == 128) {
				GameObject.Find("Cursor210").transform.position = new Vector3( 140, -85, -110);
			}
			if (CtrlSW == 105 && Phase == 126) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150,  75, -110);
			}
			if (CtrlSW == 105 && Phase == 127) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150,  -5, -110);
			}
			if (CtrlSW == 105 && Phase == 128) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150, -85, -110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// Same as 81 to 83 for the second naming screen: Cursor110 over the chosen button, and 131
		// to 133 stored.
		if (Phase >= 131 && Phase <= 133) {
			if (Phase == 131) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-110, -20, -150);
			}
			if (Phase == 132) {
				GameObject.Find("Cursor110").transform.position = new Vector3(0, -20, -150);
			}
			if (Phase == 133) {
				GameObject.Find("Cursor110").transform.position = new Vector3(110, -20, -150);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// Entries 141 to 150 repeat the 111 to 120 check using the same I003b to I012b labels.
		if (Phase >= 141 && Phase <= 150) {
			Vector3		ZC = GameObject.Find("Cursor290").transform.position;
			Xphase = 0;
			if (Phase == 141 && GameObject.Find("I003b").guiText.text != string.Empty) {
				ZC = new Vector3(-150, 152, -110);
				Xphase = 1;
			}
			if (Phase == 142 && GameObject.Find("I004b").guiText.text != string.Empty) {
				ZC = new Vector3( 140, 152, -110);
				Xphase = 1;
			}
			if (Phase == 143 && GameObject.Find("I005b").guiText.text != string.Empty) {
				ZC = new Vector3(-150,  72, -110);
				Xphase = 1;
			}
			if (Phase == 144 && GameObject.Find("I006b").guiText.text != string.Empty) {
				ZC = new Vector3( 140,  72, -110);
				Xphase = 1;
			}
			if (Phase == 145 && GameObject.Find("I007b").guiText.text != string.Empty) {
				ZC = new Vector3(-150,  -8, -110);
				Xphase = 1;
			}
			if (Phase == 146 && GameObject.Find("I008b").guiText.text != string.Empty) {
				ZC = new Vector3( 140,  -8, -110);
				Xphase = 1;
			}
			if (Phase == 147 && GameObject.Find("I009b").guiText.text != string.Empty) {
				ZC = new Vector3(-150, -88, -110);
				Xphase = 1;
			}
			if (Phase == 148 && GameObject.Find("I010b").guiText.text != string.Empty) {
				ZC = new Vector3( 140, -88, -110);
				Xphase = 1;
			}
			if (Phase == 149 && GameObject.Find("I011b").guiText.text != string.Empty) {
				ZC = new Vector3(-150,-168, -110);
				Xphase = 1;
			}
			if (Phase == 150 && GameObject.Find("I012b").guiText.text != string.Empty) {
				ZC = new Vector3( 140,-168, -110);
				Xphase = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			if (Xphase == 1) {
				GameObject.Find("Cursor190").transform.position = new Vector3(-190, -267,  100);
				GameObject.Find("Cursor290").transform.position = ZC;
				EnterSW = Phase;
			}
		}
		// 151 and 157 place Cursor190 on the bar's right or middle button. Cursor290 is parked at
		// the right edge.
		if (Phase ==  151 || Phase == 157) {
			if (Phase == 151) {
				GameObject.Find("Cursor190").transform.position = new Vector3( 190, -267, -110);
			}
			if (Phase == 157) {
				GameObject.Find("Cursor190").transform.position = new Vector3(   0, -267, -110);
			}
			GameObject.Find("Cursor290").transform.position = new Vector3( 190, -267,  100);
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// The first and last of the five rows (152 and 156) are accepted without a check.
		if (Phase ==  152 || Phase == 156) {
			if (CtrlSW ==   110 && Phase == 152) {
				GameObject.Find("Cursor210").transform.position = new Vector3( 140, 163, -110);
			}
			if (CtrlSW ==   110 && Phase == 156) {
				GameObject.Find("Cursor210").transform.position = new Vector3( 140, -157, -110);
			}
			if (CtrlSW ==   111 && Phase == 152) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150, 163, -110);
			}
			if (CtrlSW ==   111 && Phase == 156) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150, -157, -110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// ZiArray[0] to [2] record whether GuiMu2 to GuiMu4 have the KDB.Iro[4] colour, which
		// blocks rows 153 to 155. ZiArray[3] marks acceptance.
		if (Phase >= 153 && Phase <= 155) {
			short[]		ZiArray = new short[4];
			if (GameObject.Find("GuiMu2").guiText.material.color == (Color)KDB.Iro[4]) { ZiArray[0] = 1; }
			if (GameObject.Find("GuiMu3").guiText.material.color == (Color)KDB.Iro[4]) { ZiArray[1] = 1; }
			if (GameObject.Find("GuiMu4").guiText.material.color == (Color)KDB.Iro[4]) { ZiArray[2] = 1; }
			if (CtrlSW ==   110 && Phase == 153 && ZiArray[0] == 0) {
				GameObject.Find("Cursor210").transform.position = new Vector3( 140,  83, -110);
				ZiArray[3] = 1;
			}
			if (CtrlSW ==   110 && Phase == 154 && ZiArray[1] == 0) {
				GameObject.Find("Cursor210").transform.position = new Vector3( 140,   3, -110);
				ZiArray[3] = 1;
			}
			if (CtrlSW ==   110 && Phase == 155 && ZiArray[2] == 0) {
				GameObject.Find("Cursor210").transform.position = new Vector3( 140, -77, -110);
				ZiArray[3] = 1;
			}
			if (CtrlSW ==   111 && Phase == 153 && ZiArray[0] == 0) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150,  83, -110);
				ZiArray[3] = 1;
			}
			if (CtrlSW ==   111 && Phase == 154 && ZiArray[1] == 0) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150,   3, -110);
				ZiArray[3] = 1;
			}
			if (CtrlSW ==   111 && Phase == 155 && ZiArray[2] == 0) {
				GameObject.Find("Cursor210").transform.position = new Vector3(-150, -77, -110);
				ZiArray[3] = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			if (ZiArray[3] == 1) {
				EnterSW = Phase;
			}
		}
		// KStatus is reused as the accept flag. A row is refused when its Gui11B to Gui17B colour
		// equals KDB.Iro[4]. QC still holds the cursor's own position then, so the write-back
		// leaves the cursor where it was.
		if (Phase >= 161 && Phase <= 174) {
			KStatus = 0;
			xPos = 150;
			if (CtrlSW == 113 || CtrlSW == 115) { xPos = -150; }
			if (Phase == 161 || Phase == 168) {
				if (GameObject.Find("Gui11B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos, 225, -130);
					KStatus = 1;
				}
			}
			if (Phase == 162 || Phase == 169) {
				if (GameObject.Find("Gui12B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos, 145, -130);
					KStatus = 1;
				}
			}
			if (Phase == 163 || Phase == 170) {
				if (GameObject.Find("Gui13B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos,  65, -130);
					KStatus = 1;
				}
			}
			if (Phase == 164 || Phase == 171) {
				if (GameObject.Find("Gui14B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos, -15, -130);
					KStatus = 1;
				}
			}
			if (Phase == 165 || Phase == 172) {
				if (GameObject.Find("Gui15B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos, -95, -130);
					KStatus = 1;
				}
			}
			if (Phase == 166 || Phase == 173) {
				if (GameObject.Find("Gui16B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos,-175, -130);
					KStatus = 1;
				}
			}
			if (Phase == 167 || Phase == 174) {
				if (GameObject.Find("Gui17B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos,-255, -130);
					KStatus = 1;
				}
			}
			CursorA.transform.position = QC;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			if (KStatus == 1) {
				EnterSW = Phase;
			}
		}
		// zSw turns the phase into a 0-based item index: 178 gives 3, which is GuiItem04. A cell
		// needs both non-empty text and a colour other than KDB.Iro[4] to be accepted.
		if (Phase >= 175 && Phase <= 184) {
			Xphase = 0;
			zSw = (short)(Phase - 175);
			ItemNames = new string[]{"GuiItem01","GuiItem02","GuiItem03","GuiItem04","GuiItem05","GuiItem06","GuiItem07","GuiItem08","GuiItem09","GuiItem10"};
			wkStr = GameObject.Find(ItemNames[zSw]).guiText.text;
			ItemObj = GameObject.Find(ItemNames[zSw]);
			if (Phase == 175 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3(-145, 130, -110);
				Xphase = 1;
			}
			if (Phase == 176 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3(-145,  50, -110);
				Xphase = 1;
			}
			if (Phase == 177 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3(-145, -30, -110);
				Xphase = 1;
			}
			if (Phase == 178 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3(-145,-110, -110);
				Xphase = 1;
			}
			if (Phase == 179 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3(-145,-190, -110);
				Xphase = 1;
			}
			if (Phase == 180 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3( 145, 130, -110);
				Xphase = 1;
			}
			if (Phase == 181 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3( 145,  50, -110);
				Xphase = 1;
			}
			if (Phase == 182 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3( 145, -30, -110);
				Xphase = 1;
			}
			if (Phase == 183 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3( 145,-110, -110);
				Xphase = 1;
			}
			if (Phase == 184 && wkStr != string.Empty && ItemObj.guiText.material.color != (Color)KDB.Iro[4]) {
				CursorA.transform.position = new Vector3( 145,-190, -110);
				Xphase = 1;
			}
			if (Xphase == 1) {
				GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
				EnterSW = Phase;
			}
		}
		// The bottom cells of screens 116 and 117 are accepted without checks, like 41 and 42 on
		// screen 1.
		if (Phase >= 185 && Phase <= 186) {
			if (Phase == 185) {
				GameObject.Find("Cursor290").transform.position = new Vector3(-145, -270, -110);
			}
			if (Phase == 186) {
				GameObject.Find("Cursor290").transform.position = new Vector3( 145, -270, -110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		if (Phase >= 185 && Phase <= 186) {
			if (Phase == 185) {
				GameObject.Find("Cursor290").transform.position = new Vector3(-145, -270, -110);
			}
			if (Phase == 186) {
				GameObject.Find("Cursor290").transform.position = new Vector3( 145, -270, -110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// Choosing one of the six Cursor110 slots on screen 118 gives Cursor110 layer 10 at z -220
		// and parks Cursor190 on the same side at z 100.
		if (Phase >= 187 && Phase <= 192) {
			GameObject.Find("Cursor110").layer = 10;
			GameObject.Find("Cursor190").layer = 0;
			if (Phase == 187 || Phase == 189 || Phase == 191) {
				GameObject.Find("Cursor190").transform.position = new Vector3(-95, -120, 100);
			}
			if (Phase == 188 || Phase == 190 || Phase == 192) {
				GameObject.Find("Cursor190").transform.position = new Vector3( 95, -120, 100);
			}
			if (Phase == 187) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-135, 120, -220);
			}
			if (Phase == 188) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 135, 120, -220);
			}
			if (Phase == 189) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-135,  40, -220);
			}
			if (Phase == 190) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 135,  40, -220);
			}
			if (Phase == 191) {
				GameObject.Find("Cursor110").transform.position = new Vector3(-135, -40, -220);
			}
			if (Phase == 192) {
				GameObject.Find("Cursor110").transform.position = new Vector3( 135, -40, -220);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// Choosing a bottom slot gives Cursor190 layer 10 at z -220 and moves Cursor110 to z 100
		// at x -95 or 95.
		if (Phase >= 193 && Phase <= 194) {
			GameObject.Find("Cursor110").layer = 0;
			GameObject.Find("Cursor190").layer = 10;
			GameObject.Find("Cursor110").transform.position = new Vector3(-135, 120, 100);
			if (Phase == 193) {
				GameObject.Find("Cursor110").transform.position = new Vector3( -95, 120, 100);
			}
			if (Phase == 194) {
				GameObject.Find("Cursor110").transform.position = new Vector3(  95, 120, 100);
			}
			if (Phase == 193) {
				GameObject.Find("Cursor190").transform.position = new Vector3( -95, -120, -220);
			}
			if (Phase == 194) {
				GameObject.Find("Cursor190").transform.position = new Vector3(  95, -120, -220);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
		}
		// Screens 16 and 17 accept a row unless its Gui11B to Gui17B colour equals KDB.Iro[4]. A
		// refused row leaves the cursor on its snapshot position.
		if (Phase >= 195 && Phase <= 208) {
			Xphase = 0;
			xPos = 0;
			if (CtrlSW == 16) { xPos =  150; }
			if (CtrlSW == 17) { xPos = -150; }
			if (Phase == 195 || Phase == 202) {
				if (GameObject.Find("Gui11B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos, 225, -130);
					Xphase = 1;
				}
			}
			if (Phase == 196 || Phase == 203) {
				if (GameObject.Find("Gui12B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos, 145, -130);
					Xphase = 1;
				}
			}
			if (Phase == 197 || Phase == 204) {
				if (GameObject.Find("Gui13B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos,  65, -130);
					Xphase = 1;
				}
			}
			if (Phase == 198 || Phase == 205) {
				if (GameObject.Find("Gui14B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos, -15, -130);
					Xphase = 1;
				}
			}
			if (Phase == 199 || Phase == 206) {
				if (GameObject.Find("Gui15B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos, -95, -130);
					Xphase = 1;
				}
			}
			if (Phase == 200 || Phase == 207) {
				if (GameObject.Find("Gui16B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos,-175, -130);
					Xphase = 1;
				}
			}
			if (Phase == 201 || Phase == 208) {
				if (GameObject.Find("Gui17B").guiText.material.color != (Color)KDB.Iro[4]) {
					QC = new Vector3(xPos,-255, -130);
					Xphase = 1;
				}
			}
			CursorA.transform.position = QC;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			if (Xphase == 1) {
				EnterSW = Phase;
			}
		}

		// The toggle swaps which of Errtgl0 and Errtgl1 sits at z -150, and ChkBox records 1 when
		// Errtgl1 is the one shown that way. EnterSW 303 reports the toggle.
		if (Phase == 993) {
			if (GameObject.Find("Errtgl0").transform.position.z == -150) {
				GameObject.Find("Errtgl0").transform.position = new Vector3(-148, 61, 100);
				GameObject.Find("Errtgl1").transform.position = new Vector3(-148, 61, -150);
				ChkBox = 1;
			} else {
				GameObject.Find("Errtgl0").transform.position = new Vector3(-148, 61, -150);
				GameObject.Find("Errtgl1").transform.position = new Vector3(-148, 61, 100);
				ChkBox = 0;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = 303;
		}

		// 996 and 997 move ErrCursor onto the chosen side, while 998 and 999 leave it in place.
		// The phase is stored in EnterSW, except that ErrorSW 30 turns any of them into 304.
		if (Phase >= 996 && Phase <= 999) {
			if (Phase == 996) {
				CursorA.transform.position = new Vector3(-120, -25, 110);
			}
			if (Phase == 997) {
				CursorA.transform.position = new Vector3( 120, -25, 110);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");	// SE
			EnterSW = Phase;
			if (ErrorSW == 30) {
			EnterSW = 304;
			}
		}
	}
}
