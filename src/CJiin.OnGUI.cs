/*
 * Turns each IMGUI event into at most one numeric action code and acts on it. The code can come
 * from the invisible buttons, a pending Inkey value, the wheel, list drags and taps, or
 * KeySetProc. The code then either moves a cursor GameObject among fixed world positions or
 * becomes the pending selection in EnterSW. CtrlSW picks which page's buttons are drawn and which
 * cursor object is used, and ErrorSW swaps the page buttons for a full-screen dismiss button.
 * HnListPos and HnListLen choose which six list rows are shown, and the list is rebuilt through an
 * ItiranCreate message. A nonzero EnterSW, KDB.HelpDispSW or KDB.QuitEntSW makes later events
 * return early, so no further input is taken until those values are lowered.
 */
using UnityEngine;

public partial class CJiin : MonoBehaviour
{
	/// <summary>
	/// Runs on every IMGUI event. It gathers at most one action code in wkKey from the on-screen
	/// keys, page buttons, key input, wheel or touch, then acts on it. Codes 1 and 2 move the
	/// cursor up and down, 3 and 4 move it sideways, and 5 confirms the item under the cursor. Code
	/// 6 jumps to the last item and confirms it. Codes 7 to 10 go straight to EnterSW, and 11 and
	/// up are page items. Code 991 toggles the background and 999 dismisses an error. When several
	/// sources fire at once, the one assigned last wins, so the order of the checks below decides
	/// priority.
	/// </summary>
	private void OnGUI()
	{
		// While KDB.HelpDispSW is set, the handler returns before drawing anything, so none of the
		// buttons exist for that event and no click, key, wheel or touch is read here.
		if (KDB.HelpDispSW)
		{
			return;
		}
		CPositionSet.HelpYudoTenmetu();
		// KeyImgDisp is called with 88 on every event that gets past the help check; the key
		// buttons below call it again with their own code when pressed.
		CPositionSet.KeyImgDisp(88);
		// wkKey collects the action code. wkTopSW is raised only on page 0, and wkListSW only on
		// the list pages 2, 7 and 10; both gate later sections of this method.
		short wkKey = 0;
		short wkTopSW = 0;
		short wkListSW = 0;
		// Cursor170 is the default, so it is used for page 0 and any CtrlSW value not listed
		// below. Pages reuse a few cursor objects: Cursor270 for 1, 5, 6, 8 and 12, Cursor580 for
		// the lists, Cursor420 for 3, 4 and 11, and Cursor140 for 9.
		GameObject wkCursor = GameObject.Find("Cursor170");
		if (CtrlSW == 1)
		{
			wkCursor = GameObject.Find("Cursor270");
		}
		if (CtrlSW == 2)
		{
			wkCursor = GameObject.Find("Cursor580");
		}
		if (CtrlSW == 3)
		{
			wkCursor = GameObject.Find("Cursor420");
		}
		if (CtrlSW == 4)
		{
			wkCursor = GameObject.Find("Cursor420");
		}
		if (CtrlSW == 5)
		{
			wkCursor = GameObject.Find("Cursor270");
		}
		if (CtrlSW == 6)
		{
			wkCursor = GameObject.Find("Cursor270");
		}
		if (CtrlSW == 7)
		{
			wkCursor = GameObject.Find("Cursor580");
		}
		if (CtrlSW == 8)
		{
			wkCursor = GameObject.Find("Cursor270");
		}
		if (CtrlSW == 9)
		{
			wkCursor = GameObject.Find("Cursor140");
		}
		if (CtrlSW == 10)
		{
			wkCursor = GameObject.Find("Cursor580");
		}
		if (CtrlSW == 11)
		{
			wkCursor = GameObject.Find("Cursor420");
		}
		if (CtrlSW == 12)
		{
			wkCursor = GameObject.Find("Cursor270");
		}
		if (CtrlSW == -999)
		{
			wkCursor = GameObject.Find("QuitCursor");
		}
		// Vector3 is a struct, so wCurPos is a snapshot of the cursor's position taken once here.
		// Every later position test compares against this snapshot, so moving the cursor object
		// inside one branch does not change which tests match later in the same event.
		Vector3 wCurPos = wkCursor.transform.position;
		// With no error the page cursor is passed to Tenmetu; with ErrorSW 2 to 10 the ErrPoint
		// object is passed instead, and ErrorSW 1 passes neither.
		if (ErrorSW == 0)
		{
			CPositionSet.Tenmetu(wkCursor);
		}
		if (ErrorSW == 2)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (ErrorSW == 3)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (ErrorSW == 4)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (ErrorSW == 5)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (ErrorSW == 6)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (ErrorSW == 7)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (ErrorSW == 8)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (ErrorSW == 9)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		if (ErrorSW == 10)
		{
			CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		}
		// While a selection is pending, each event only adds one to EnterCnt and returns before
		// any button is drawn, so input is ignored until EnterSW drops below 1. Unity calls OnGUI
		// for several events per frame, so EnterCnt counts events, not frames.
		if (EnterSW >= 1)
		{
			EnterCnt++;
			return;
		}
		// KeyImagePositionSetting runs only while KDB.KDB02CtrlBtn.Pkey[4] is exactly 0.
		if (KDB.KDB02CtrlBtn.Pkey[4] == 0f)
		{
			CPositionSet.KeyImagePositionSetting();
		}
		// While an error is shown, an invisible button covers the whole screen so that any click
		// dismisses it. The key buttons below can still overwrite wkKey in the same event.
		if (ErrorSW == 1 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		if (ErrorSW == 2 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		if (ErrorSW == 3 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		if (ErrorSW == 4 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		if (ErrorSW == 5 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		if (ErrorSW == 6 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		if (ErrorSW == 7 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		if (ErrorSW == 8 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		if (ErrorSW == 9 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		if (ErrorSW == 10 && GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty))
		{
			wkKey = 999;
		}
		// Every rectangle array used in this method keeps its GUI x, y, width and height in
		// elements 4 to 7. There are eight key buttons, giving codes 1 to 7 and 9, and they are
		// drawn on every page and during errors. Code 8 has no button and comes only from Inkey or
		// KeySetProc.
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, NonSty))
		{
			wkKey = 1;
			CPositionSet.KeyImgDisp(1);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), string.Empty, NonSty))
		{
			wkKey = 2;
			CPositionSet.KeyImgDisp(2);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, NonSty))
		{
			wkKey = 3;
			CPositionSet.KeyImgDisp(3);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, NonSty))
		{
			wkKey = 4;
			CPositionSet.KeyImgDisp(4);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), string.Empty, NonSty))
		{
			wkKey = 5;
			CPositionSet.KeyImgDisp(5);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, NonSty))
		{
			wkKey = 6;
			CPositionSet.KeyImgDisp(6);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, NonSty))
		{
			wkKey = 7;
			CPositionSet.KeyImgDisp(7);
		}
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), string.Empty, NonSty))
		{
			wkKey = 9;
			CPositionSet.KeyImgDisp(9);
		}
		// A pending Inkey value is consumed here and cleared in the same step, so each value is
		// acted on once. With no error it becomes the action code directly; for example, Inkey 5
		// confirms. During any error, every positive value becomes 999 instead. Zero and negative
		// values are ignored.
		if (ErrorSW == 0 && Inkey > 0)
		{
			wkKey = Inkey;
			Inkey = 0;
		}
		if (ErrorSW >= 1 && Inkey > 0)
		{
			wkKey = 999;
			Inkey = 0;
		}
		// Its six buttons give codes 11 to 16, the same codes that code 5 produces for the six
		// cursor spots on this page.
		if (CtrlSW == 0 && ErrorSW == 0)
		{
			wkTopSW = 1;
			if (GUI.Button(new Rect(Btn01T[4], Btn01T[5], Btn01T[6], Btn01T[7]), string.Empty, NonSty))
			{
				wkKey = 11;
			}
			if (GUI.Button(new Rect(Btn02T[4], Btn02T[5], Btn02T[6], Btn02T[7]), string.Empty, NonSty))
			{
				wkKey = 12;
			}
			if (GUI.Button(new Rect(Btn03T[4], Btn03T[5], Btn03T[6], Btn03T[7]), string.Empty, NonSty))
			{
				wkKey = 13;
			}
			if (GUI.Button(new Rect(Btn04T[4], Btn04T[5], Btn04T[6], Btn04T[7]), string.Empty, NonSty))
			{
				wkKey = 14;
			}
			if (GUI.Button(new Rect(Btn05T[4], Btn05T[5], Btn05T[6], Btn05T[7]), string.Empty, NonSty))
			{
				wkKey = 15;
			}
			if (GUI.Button(new Rect(Btn06T[4], Btn06T[5], Btn06T[6], Btn06T[7]), string.Empty, NonSty))
			{
				wkKey = 16;
			}
		}
		// Pages 1, 5, 6, 8 and 12 reuse the same eight BtOf rectangles, and only the code base
		// differs (21, 51, 61, 81, 131). A click on the first slot therefore gives 21 on page 1
		// but 51 on page 5.
		if (CtrlSW == 1 && ErrorSW == 0)
		{
			if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
			{
				wkKey = 21;
			}
			if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
			{
				wkKey = 22;
			}
			if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
			{
				wkKey = 23;
			}
			if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
			{
				wkKey = 24;
			}
			if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
			{
				wkKey = 25;
			}
			if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
			{
				wkKey = 26;
			}
			if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
			{
				wkKey = 27;
			}
			if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
			{
				wkKey = 28;
			}
		}
		// wkListSW makes the drag and tap section below run and keeps the wheel values from being
		// cleared at the end. The wheel and the six row buttons are read only with a mouse or when
		// the list fits in six rows. On touch with a longer list, rows are picked by the tap logic
		// below instead. The return button BLstRt is always drawn.
		if (CtrlSW == 2 && ErrorSW == 0)
		{
			wkListSW = 1;
			if (mouseSW || (!mouseSW && HnListLen <= 6))
			{
				// The wheel reading is compared against 0.2 either way: 0.3 gives code 1 and -0.3
				// gives code 2. Both wheel fields are zeroed on a hit, so one crossing yields one
				// step. Values between -0.2 and 0.2 are left untouched.
				if (InpWhlUpDw >= 0.2f)
				{
					wkKey = 1;
					InpWhl = 0f;
					InpWhlUpDw = 0f;
				}
				if (InpWhlUpDw <= -0.2f)
				{
					wkKey = 2;
					InpWhl = 0f;
					InpWhlUpDw = 0f;
				}
				if (GUI.Button(new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty, NonSty))
				{
					wkKey = 31;
				}
				if (GUI.Button(new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty, NonSty))
				{
					wkKey = 32;
				}
				if (GUI.Button(new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty, NonSty))
				{
					wkKey = 33;
				}
				if (GUI.Button(new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty, NonSty))
				{
					wkKey = 34;
				}
				if (GUI.Button(new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty, NonSty))
				{
					wkKey = 35;
				}
				if (GUI.Button(new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty, NonSty))
				{
					wkKey = 36;
				}
			}
			// The return button is drawn after the row buttons, so its code replaces a row code
			// reported in the same event.
			if (GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty, NonSty))
			{
				wkKey = 37;
			}
		}
		// Pages 3 and 4 share both the BtTr rectangles and the codes 41 to 45, so the code alone
		// does not tell the two pages apart.
		if (CtrlSW >= 3 && CtrlSW <= 4 && ErrorSW == 0)
		{
			if (GUI.Button(new Rect(BtTr1T[4], BtTr1T[5], BtTr1T[6], BtTr1T[7]), string.Empty, NonSty))
			{
				wkKey = 41;
			}
			if (GUI.Button(new Rect(BtTr2T[4], BtTr2T[5], BtTr2T[6], BtTr2T[7]), string.Empty, NonSty))
			{
				wkKey = 42;
			}
			if (GUI.Button(new Rect(BtTr3T[4], BtTr3T[5], BtTr3T[6], BtTr3T[7]), string.Empty, NonSty))
			{
				wkKey = 43;
			}
			if (GUI.Button(new Rect(BtTr4T[4], BtTr4T[5], BtTr4T[6], BtTr4T[7]), string.Empty, NonSty))
			{
				wkKey = 44;
			}
			if (GUI.Button(new Rect(BtTr5T[4], BtTr5T[5], BtTr5T[6], BtTr5T[7]), string.Empty, NonSty))
			{
				wkKey = 45;
			}
		}
		if (CtrlSW == 5 && ErrorSW == 0)
		{
			if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
			{
				wkKey = 51;
			}
			if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
			{
				wkKey = 52;
			}
			if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
			{
				wkKey = 53;
			}
			if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
			{
				wkKey = 54;
			}
			if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
			{
				wkKey = 55;
			}
			if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
			{
				wkKey = 56;
			}
			if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
			{
				wkKey = 57;
			}
			if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
			{
				wkKey = 58;
			}
		}
		if (CtrlSW == 6 && ErrorSW == 0)
		{
			if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
			{
				wkKey = 61;
			}
			if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
			{
				wkKey = 62;
			}
			if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
			{
				wkKey = 63;
			}
			if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
			{
				wkKey = 64;
			}
			if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
			{
				wkKey = 65;
			}
			if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
			{
				wkKey = 66;
			}
			if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
			{
				wkKey = 67;
			}
			if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
			{
				wkKey = 68;
			}
		}
		// Same layout and rules as page 2, with codes 71 to 77.
		if (CtrlSW == 7 && ErrorSW == 0)
		{
			wkListSW = 1;
			if (mouseSW || (!mouseSW && HnListLen <= 6))
			{
				if (InpWhlUpDw >= 0.2f)
				{
					wkKey = 1;
					InpWhl = 0f;
					InpWhlUpDw = 0f;
				}
				if (InpWhlUpDw <= -0.2f)
				{
					wkKey = 2;
					InpWhl = 0f;
					InpWhlUpDw = 0f;
				}
				if (GUI.Button(new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty, NonSty))
				{
					wkKey = 71;
				}
				if (GUI.Button(new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty, NonSty))
				{
					wkKey = 72;
				}
				if (GUI.Button(new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty, NonSty))
				{
					wkKey = 73;
				}
				if (GUI.Button(new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty, NonSty))
				{
					wkKey = 74;
				}
				if (GUI.Button(new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty, NonSty))
				{
					wkKey = 75;
				}
				if (GUI.Button(new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty, NonSty))
				{
					wkKey = 76;
				}
			}
			if (GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty, NonSty))
			{
				wkKey = 77;
			}
		}
		if (CtrlSW == 8 && ErrorSW == 0)
		{
			if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
			{
				wkKey = 81;
			}
			if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
			{
				wkKey = 82;
			}
			if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
			{
				wkKey = 83;
			}
			if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
			{
				wkKey = 84;
			}
			if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
			{
				wkKey = 85;
			}
			if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
			{
				wkKey = 86;
			}
			if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
			{
				wkKey = 87;
			}
			if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
			{
				wkKey = 88;
			}
		}
		// Fifteen BSsj rectangles map in order to codes 90 to 104. Code 5 below gives the same
		// numbers for the matching cursor grid points.
		if (CtrlSW == 9 && ErrorSW == 0)
		{
			if (GUI.Button(new Rect(BSsj00[4], BSsj00[5], BSsj00[6], BSsj00[7]), string.Empty, NonSty))
			{
				wkKey = 90;
			}
			if (GUI.Button(new Rect(BSsj01[4], BSsj01[5], BSsj01[6], BSsj01[7]), string.Empty, NonSty))
			{
				wkKey = 91;
			}
			if (GUI.Button(new Rect(BSsj02[4], BSsj02[5], BSsj02[6], BSsj02[7]), string.Empty, NonSty))
			{
				wkKey = 92;
			}
			if (GUI.Button(new Rect(BSsj03[4], BSsj03[5], BSsj03[6], BSsj03[7]), string.Empty, NonSty))
			{
				wkKey = 93;
			}
			if (GUI.Button(new Rect(BSsj04[4], BSsj04[5], BSsj04[6], BSsj04[7]), string.Empty, NonSty))
			{
				wkKey = 94;
			}
			if (GUI.Button(new Rect(BSsj05[4], BSsj05[5], BSsj05[6], BSsj05[7]), string.Empty, NonSty))
			{
				wkKey = 95;
			}
			if (GUI.Button(new Rect(BSsj06[4], BSsj06[5], BSsj06[6], BSsj06[7]), string.Empty, NonSty))
			{
				wkKey = 96;
			}
			if (GUI.Button(new Rect(BSsj07[4], BSsj07[5], BSsj07[6], BSsj07[7]), string.Empty, NonSty))
			{
				wkKey = 97;
			}
			if (GUI.Button(new Rect(BSsj08[4], BSsj08[5], BSsj08[6], BSsj08[7]), string.Empty, NonSty))
			{
				wkKey = 98;
			}
			if (GUI.Button(new Rect(BSsj09[4], BSsj09[5], BSsj09[6], BSsj09[7]), string.Empty, NonSty))
			{
				wkKey = 99;
			}
			if (GUI.Button(new Rect(BSsj10[4], BSsj10[5], BSsj10[6], BSsj10[7]), string.Empty, NonSty))
			{
				wkKey = 100;
			}
			if (GUI.Button(new Rect(BSsj11[4], BSsj11[5], BSsj11[6], BSsj11[7]), string.Empty, NonSty))
			{
				wkKey = 101;
			}
			if (GUI.Button(new Rect(BSsj12[4], BSsj12[5], BSsj12[6], BSsj12[7]), string.Empty, NonSty))
			{
				wkKey = 102;
			}
			if (GUI.Button(new Rect(BSsj13[4], BSsj13[5], BSsj13[6], BSsj13[7]), string.Empty, NonSty))
			{
				wkKey = 103;
			}
			if (GUI.Button(new Rect(BSsj14[4], BSsj14[5], BSsj14[6], BSsj14[7]), string.Empty, NonSty))
			{
				wkKey = 104;
			}
		}
		// Same layout and rules as page 2, with codes 111 to 117.
		if (CtrlSW == 10 && ErrorSW == 0)
		{
			wkListSW = 1;
			if (mouseSW || (!mouseSW && HnListLen <= 6))
			{
				if (InpWhlUpDw >= 0.2f)
				{
					wkKey = 1;
					InpWhl = 0f;
					InpWhlUpDw = 0f;
				}
				if (InpWhlUpDw <= -0.2f)
				{
					wkKey = 2;
					InpWhl = 0f;
					InpWhlUpDw = 0f;
				}
				if (GUI.Button(new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty, NonSty))
				{
					wkKey = 111;
				}
				if (GUI.Button(new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty, NonSty))
				{
					wkKey = 112;
				}
				if (GUI.Button(new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty, NonSty))
				{
					wkKey = 113;
				}
				if (GUI.Button(new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty, NonSty))
				{
					wkKey = 114;
				}
				if (GUI.Button(new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty, NonSty))
				{
					wkKey = 115;
				}
				if (GUI.Button(new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty, NonSty))
				{
					wkKey = 116;
				}
			}
			if (GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty, NonSty))
			{
				wkKey = 117;
			}
		}
		// Uses the same BtTr rectangles as pages 3 and 4, with codes 121 to 125.
		if (CtrlSW == 11 && ErrorSW == 0)
		{
			if (GUI.Button(new Rect(BtTr1T[4], BtTr1T[5], BtTr1T[6], BtTr1T[7]), string.Empty, NonSty))
			{
				wkKey = 121;
			}
			if (GUI.Button(new Rect(BtTr2T[4], BtTr2T[5], BtTr2T[6], BtTr2T[7]), string.Empty, NonSty))
			{
				wkKey = 122;
			}
			if (GUI.Button(new Rect(BtTr3T[4], BtTr3T[5], BtTr3T[6], BtTr3T[7]), string.Empty, NonSty))
			{
				wkKey = 123;
			}
			if (GUI.Button(new Rect(BtTr4T[4], BtTr4T[5], BtTr4T[6], BtTr4T[7]), string.Empty, NonSty))
			{
				wkKey = 124;
			}
			if (GUI.Button(new Rect(BtTr5T[4], BtTr5T[5], BtTr5T[6], BtTr5T[7]), string.Empty, NonSty))
			{
				wkKey = 125;
			}
		}
		// Uses the same BtOf rectangles as page 1, with codes 131 to 138.
		if (CtrlSW == 12 && ErrorSW == 0)
		{
			if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
			{
				wkKey = 131;
			}
			if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
			{
				wkKey = 132;
			}
			if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
			{
				wkKey = 133;
			}
			if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
			{
				wkKey = 134;
			}
			if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
			{
				wkKey = 135;
			}
			if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
			{
				wkKey = 136;
			}
			if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
			{
				wkKey = 137;
			}
			if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
			{
				wkKey = 138;
			}
		}
		// The quit dialog handles its own input and always returns before the common code below.
		// Codes from the key buttons or Inkey reach it, but page buttons, the list logic and
		// KeySetProc do not. Once KDB.QuitEntSW is set, each later event only counts
		// KDB.QuitEntCnt and returns.
		if (CtrlSW == -999)
		{
			if (KDB.QuitEntSW >= 1)
			{
				KDB.QuitEntCnt++;
				return;
			}
			// The two on-screen choices set QuitEntSW directly: EndYs gives 1 and EndNo gives 2.
			// EndNo is checked second, so it wins if both report a click.
			if (GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, NonSty))
			{
				KDB.QuitEntSW = 1;
			}
			if (GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, NonSty))
			{
				KDB.QuitEntSW = 2;
			}
			// Keyboard handling works on the cursor's x, expected to be -120 or 120. Codes 3 and 4
			// both flip its sign, so either key toggles sides. Code 5 picks the side under the
			// cursor (-120 gives 1, 120 gives 2), and code 6 gives 2 from either side. Any other
			// code, such as 1, only rewrites the cursor at its current x with y -25 and z -120.
			if (wkKey != 0)
			{
				float wQuitX = GameObject.Find("QuitCursor").transform.position.x;
				if (wkKey == 3 || wkKey == 4)
				{
					wQuitX *= -1f;
				}
				if (wkKey == 3 || wkKey == 4)
				{
					GameObject.Find("SEPlayer").SendMessage("SE03Play");
				}
				if (wkKey == 5 && wQuitX == -120f)
				{
					KDB.QuitEntSW = 1;
				}
				if (wkKey == 5 && wQuitX == 120f)
				{
					KDB.QuitEntSW = 2;
				}
				if (wkKey == 6 && wQuitX == -120f)
				{
					KDB.QuitEntSW = 2;
				}
				if (wkKey == 6 && wQuitX == 120f)
				{
					KDB.QuitEntSW = 2;
				}
				GameObject.Find("QuitCursor").transform.position = new Vector3(wQuitX, -25f, -120f);
			}
			// A decision overrides the x just written, snapping the cursor to -120 for 1 and 120
			// for 2. A click on EndNo therefore also moves the cursor to that side.
			if (KDB.QuitEntSW == 1)
			{
				GameObject.Find("QuitCursor").transform.position = new Vector3(-120f, -25f, -120f);
			}
			if (KDB.QuitEntSW == 2)
			{
				GameObject.Find("QuitCursor").transform.position = new Vector3(120f, -25f, -120f);
			}
			// The confirming sound plays only in the event that set QuitEntSW, because the early
			// return above takes every later event. Code 6 plays SE02 and every other source plays
			// SE01; for example, clicking EndYs with no key leaves wkKey 0 and plays SE01.
			if (KDB.QuitEntSW >= 1 && wkKey != 6)
			{
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
			}
			if (KDB.QuitEntSW >= 1 && wkKey == 6)
			{
				GameObject.Find("SEPlayer").SendMessage("SE02Play");
			}
			return;
		}
		// Drag scrolling runs only on list pages whose list is longer than six rows. ySiten is the
		// drag's reference y and ySyuten its latest y, both in GUI coordinates with y counted down
		// from the top. wRowHei is one eighth of the screen height, so 800 pixels gives 100.
		if (wkListSW == 1 && HnListLen > 6)
		{
			short wOldPos = HnListPos;
			short wRowHei = (short)(Screen.height / 8);
			float wTchEndY = 0f;
			// A touch is tracked only while the first touch lies inside the CllSLD rectangle. A
			// touch that begins outside it never resets the reference points or yMoveSw.
			if (!mouseSW && Input.touchCount > 0)
			{
				Vector2 wTchPos = Input.GetTouch(0).position;
				// Input reports touch y from the bottom of the screen; this flip puts it in the
				// same top-down space as the GUI rectangles.
				wTchPos.y = Screen.height - wTchPos.y;
				if (CllSLD[4] <= wTchPos.x && CllSLD[4] + CllSLD[6] >= wTchPos.x && CllSLD[5] <= wTchPos.y && CllSLD[5] + CllSLD[7] >= wTchPos.y)
				{
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
					{
						// A new touch starts both points at the same y, so there is no gap yet,
						// and clears yMoveSw so a tap can select again.
						ySyuten = wTchPos.y;
						ySiten = wTchPos.y;
						yMoveSw = 0;
					}
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
					{
						ySyuten = wTchPos.y;
					}
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						// When the touch is released, the drag points are cleared and the release
						// y is kept in wTchEndY so that a tap can select a row below.
						ySyuten = 0f;
						ySiten = 0f;
						wTchEndY = wTchPos.y;
					}
				}
			}
			// With a mouse, pressing button 0 sets the reference and holding it updates the latest
			// point. Nothing clears them on release, so a remaining gap larger than a row keeps
			// stepping the list on later events until it is within one row.
			if (mouseSW)
			{
				Vector2 wMsPos = Input.mousePosition;
				wMsPos.y = Screen.height - wMsPos.y;
				if (Input.GetMouseButtonDown(0))
				{
					ySiten = wMsPos.y;
				}
				if (Input.GetMouseButton(0))
				{
					ySyuten = wMsPos.y;
				}
			}
			// At most one row is scrolled per event. When the gap exceeds a row, the list moves
			// one step and the reference shifts one row toward the latest point. With wRowHei 100,
			// ySiten 450 and ySyuten 200, the gap of 250 raises HnListPos by 1 and sets ySiten to
			// 350. The next event sees 150 and steps again, leaving 250. yMoveSw marks that this
			// gesture scrolled.
			if (ySiten > ySyuten)
			{
				yMoveByo = ySiten - ySyuten;
				if (yMoveByo > wRowHei)
				{
					HnListPos++;
					ySiten -= wRowHei;
					yMoveSw = 1;
				}
			}
			// A finger moving down the screen makes the latest y larger than the reference, which
			// lowers HnListPos by one row per event in the same way.
			if (ySiten < ySyuten)
			{
				yMoveByo = ySyuten - ySiten;
				if (yMoveByo > wRowHei)
				{
					HnListPos--;
					ySiten += wRowHei;
					yMoveSw = 1;
				}
			}
			// Clamping happens only when the position changed and keeps HnListPos between 0 and
			// HnListLen - 6, so six rows stay filled; with 10 items the largest value is 4. The
			// rebuild message is a comma-joined string, so HnListPos 4 and HnListSnd 2 send
			// "1,4,2".
			if (HnListPos != wOldPos)
			{
				if (HnListPos < 0)
				{
					HnListPos = 0;
				}
				if (HnListPos > HnListLen - 6)
				{
					HnListPos = (short)(HnListLen - 6);
				}
				GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1," + HnListPos + "," + HnListSnd);
			}
			// A touch release that did not scroll picks the row whose band contains wTchEndY. The row
			// number is mapped to the page's item code; for example, on page 7, row 3 becomes code
			// 73. If wTchEndY lies in no band, wkKey stays 0.
			if (!mouseSW && wkKey == 0 && yMoveSw == 0)
			{
				// The bands are tested in order and the last match wins, so where two bands share
				// an edge y the later row is chosen. Once yMoveSw is set, taps stay ignored until
				// a new touch begins.
				short wTapRow = 0;
				if (BLst01[5] <= wTchEndY && BLst01[5] + BLst01[7] >= wTchEndY)
				{
					wTapRow = 1;
				}
				if (BLst02[5] <= wTchEndY && BLst02[5] + BLst02[7] >= wTchEndY)
				{
					wTapRow = 2;
				}
				if (BLst03[5] <= wTchEndY && BLst03[5] + BLst03[7] >= wTchEndY)
				{
					wTapRow = 3;
				}
				if (BLst04[5] <= wTchEndY && BLst04[5] + BLst04[7] >= wTchEndY)
				{
					wTapRow = 4;
				}
				if (BLst05[5] <= wTchEndY && BLst05[5] + BLst05[7] >= wTchEndY)
				{
					wTapRow = 5;
				}
				if (BLst06[5] <= wTchEndY && BLst06[5] + BLst06[7] >= wTchEndY)
				{
					wTapRow = 6;
				}
				if (CtrlSW == 2 && wTapRow >= 1)
				{
					wkKey = (short)(wTapRow + 30);
				}
				if (CtrlSW == 7 && wTapRow >= 1)
				{
					wkKey = (short)(wTapRow + 70);
				}
				if (CtrlSW == 10 && wTapRow >= 1)
				{
					wkKey = (short)(wTapRow + 110);
				}
			}
		}
		// EzySta is drawn after the page and list buttons, so its code 10 replaces any page code
		// from the same event. CEzyStDisp is sent on every page-0 event without an error, whether
		// or not the button was pressed.
		if (ErrorSW == 0 && wkTopSW == 1)
		{
			if (GUI.Button(new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]), string.Empty, NonSty))
			{
				wkKey = 10;
			}
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		}
		// Outside list pages the wheel fields are cleared on every event. Without this, a value
		// left from another page would be read as a step the first time a list page is drawn.
		if (wkListSW == 0 && InpWhlUpDw != 0f)
		{
			InpWhl = 0f;
			InpWhlUpDw = 0f;
		}
		// HikPos gives 991 on page 0. The next check drops 991 whenever KDB.WireFrameSW is 1,
		// whether it came from this button or from Inkey.
		if (ErrorSW == 0 && wkTopSW == 1 && GUI.Button(new Rect(HikPos[4], HikPos[5], HikPos[6], HikPos[7]), string.Empty, NonSty))
		{
			wkKey = 991;
		}
		if (KDB.WireFrameSW == 1 && wkKey == 991)
		{
			wkKey = 0;
		}
		// The label is rewritten on every event that gets this far: a fixed text on page 0 and
		// empty on every other page. The WireFrameSW check runs last, so it empties the label even
		// on page 0.
		if (wkTopSW == 1)
		{
			GameObject.Find("HaikText").guiText.text = "背景表示／可";
		}
		if (wkTopSW != 1)
		{
			GameObject.Find("HaikText").guiText.text = string.Empty;
		}
		if (KDB.WireFrameSW == 1)
		{
			GameObject.Find("HaikText").guiText.text = string.Empty;
		}
		// KeySetProc is called on every event that reaches this point, including while an error is
		// shown. A return of 8 overrides every earlier source, even 999.
		if (KeySetProc() == 8)
		{
			wkKey = 8;
		}
		// With no action code, movement, confirmation and sounds are all skipped.
		if (wkKey == 0)
		{
			return;
		}
		if (wkKey == 1)
		{
			// On grid pages, code 1 adds 80 to y and wraps past the top row to the bottom one.
			// Page 0 rows are 220, 140 and 60, so 220 + 80 = 300 wraps to 60. Pages 1, 5, 6, 8 and
			// 12 use 140 down to -100, and pages 3, 4, 9 and 11 use 65 down to -255. Code 5
			// matches these exact values.
			if (CtrlSW == 0 || CtrlSW == 1 || CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 5 || CtrlSW == 6 || CtrlSW == 8 || CtrlSW == 9 || CtrlSW == 11 || CtrlSW == 12)
			{
				wCurPos.y += 80f;
				if (CtrlSW == 0 && wCurPos.y > 220f)
				{
					wCurPos.y = 60f;
				}
				if (CtrlSW == 1 && wCurPos.y > 140f)
				{
					wCurPos.y = -100f;
				}
				if (CtrlSW == 3 && wCurPos.y > 65f)
				{
					wCurPos.y = -255f;
				}
				if (CtrlSW == 4 && wCurPos.y > 65f)
				{
					wCurPos.y = -255f;
				}
				if (CtrlSW == 5 && wCurPos.y > 140f)
				{
					wCurPos.y = -100f;
				}
				if (CtrlSW == 6 && wCurPos.y > 140f)
				{
					wCurPos.y = -100f;
				}
				if (CtrlSW == 8 && wCurPos.y > 140f)
				{
					wCurPos.y = -100f;
				}
				if (CtrlSW == 9 && wCurPos.y > 65f)
				{
					wCurPos.y = -255f;
				}
				if (CtrlSW == 11 && wCurPos.y > 65f)
				{
					wCurPos.y = -255f;
				}
				if (CtrlSW == 12 && wCurPos.y > 140f)
				{
					wCurPos.y = -100f;
				}
				wkCursor.transform.position = wCurPos;
			}
			// List rows sit at 232, 152, 72, -8, -88 and -168, with the return row at -267, 99
			// below the last row rather than 80. On the top row, code 1 scrolls back one item when
			// possible and otherwise wraps to the return row. From the return row it goes to the
			// bottom row and scrolls to the end. With 10 items that gives HnListPos 4, and with
			// fewer than 6 it gives 0.
			if (CtrlSW == 2 || CtrlSW == 7 || CtrlSW == 10)
			{
				if (wCurPos.y == 232f)
				{
					if (HnListPos == 0)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, -110f);
					}
					else
					{
						HnListPos--;
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 232f, -110f);
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1," + HnListPos + "," + HnListSnd);
					}
				}
				else if (wCurPos.y == -267f)
				{
					GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -168f, -110f);
					HnListPos = (short)(HnListLen - 6);
					if (HnListPos < 0)
					{
						HnListPos = 0;
					}
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1," + HnListPos + "," + HnListSnd);
					wCurPos.y = -168f;
				}
				else
				{
					wCurPos.y += 80f;
					wkCursor.transform.position = wCurPos;
				}
				// Empty rows are then skipped upward, only while the cursor's z is -110. Each
				// check tests its row's I0n1a text and moves up one row if that text is empty. The
				// checks run bottom to top, so one pass can cross several rows, and an empty top
				// row leads to the return row. With three items, code 1 from the return row lands
				// on -168 and ends on 72.
				Vector3 wLstUpPos = GameObject.Find("Cursor580").transform.position;
				if (wLstUpPos.z == -110f)
				{
					if (wLstUpPos.y == -168f && GameObject.Find("I061a").guiText.text == string.Empty)
					{
						wLstUpPos.y = -88f;
					}
					if (wLstUpPos.y == -88f && GameObject.Find("I051a").guiText.text == string.Empty)
					{
						wLstUpPos.y = -8f;
					}
					if (wLstUpPos.y == -8f && GameObject.Find("I041a").guiText.text == string.Empty)
					{
						wLstUpPos.y = 72f;
					}
					if (wLstUpPos.y == 72f && GameObject.Find("I031a").guiText.text == string.Empty)
					{
						wLstUpPos.y = 152f;
					}
					if (wLstUpPos.y == 152f && GameObject.Find("I021a").guiText.text == string.Empty)
					{
						wLstUpPos.y = 232f;
					}
					if (wLstUpPos.y == 232f && GameObject.Find("I011a").guiText.text == string.Empty)
					{
						wLstUpPos.y = -267f;
					}
					GameObject.Find("Cursor580").transform.position = wLstUpPos;
				}
			}
			// Every code 1 press plays SE03, even when the cursor could not move.
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		if (wkKey == 2)
		{
			// Code 2 mirrors code 1: it subtracts 80 and wraps below the bottom row to the top. On
			// page 1, -100 gives -180, which wraps to 140.
			if (CtrlSW == 0 || CtrlSW == 1 || CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 5 || CtrlSW == 6 || CtrlSW == 8 || CtrlSW == 9 || CtrlSW == 11 || CtrlSW == 12)
			{
				wCurPos.y -= 80f;
				if (CtrlSW == 0 && wCurPos.y < 60f)
				{
					wCurPos.y = 220f;
				}
				if (CtrlSW == 1 && wCurPos.y < -100f)
				{
					wCurPos.y = 140f;
				}
				if (CtrlSW == 3 && wCurPos.y < -255f)
				{
					wCurPos.y = 65f;
				}
				if (CtrlSW == 4 && wCurPos.y < -255f)
				{
					wCurPos.y = 65f;
				}
				if (CtrlSW == 5 && wCurPos.y < -100f)
				{
					wCurPos.y = 140f;
				}
				if (CtrlSW == 6 && wCurPos.y < -100f)
				{
					wCurPos.y = 140f;
				}
				if (CtrlSW == 8 && wCurPos.y < -100f)
				{
					wCurPos.y = 140f;
				}
				if (CtrlSW == 9 && wCurPos.y < -255f)
				{
					wCurPos.y = 65f;
				}
				if (CtrlSW == 11 && wCurPos.y < -255f)
				{
					wCurPos.y = 65f;
				}
				if (CtrlSW == 12 && wCurPos.y < -100f)
				{
					wCurPos.y = 140f;
				}
				wkCursor.transform.position = wCurPos;
			}
			// On the bottom row, code 2 scrolls forward while items remain below and otherwise
			// moves to the return row. HnListPos > HnListLen - 7 means the last item is already
			// showing; with 10 items and HnListPos 4, 4 > 3 holds. From the return row, code 2
			// wraps to the top row and rewinds the list to 0.
			if (CtrlSW == 2 || CtrlSW == 7 || CtrlSW == 10)
			{
				if (wCurPos.y == -168f)
				{
					if (HnListPos > HnListLen - 7)
					{
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, -110f);
					}
					else
					{
						HnListPos++;
						GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -168f, -110f);
						GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1," + HnListPos + "," + HnListSnd);
					}
				}
				else if (wCurPos.y == -267f)
				{
					HnListPos = 0;
					GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 232f, -110f);
					GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1," + HnListPos + "," + HnListSnd);
				}
				else
				{
					wCurPos.y -= 80f;
					wkCursor.transform.position = wCurPos;
				}
				// Empty rows are then skipped downward in the same chained way, ending on the
				// return row when the rest are empty. With three items, code 2 from 72 goes to -8,
				// then -88, -168 and finally -267. Unlike the upward pass, this pass makes no z
				// check.
				Vector3 wLstDnPos = GameObject.Find("Cursor580").transform.position;
				if (wLstDnPos.y == 232f && GameObject.Find("I011a").guiText.text == string.Empty)
				{
					wLstDnPos.y = 152f;
				}
				if (wLstDnPos.y == 152f && GameObject.Find("I021a").guiText.text == string.Empty)
				{
					wLstDnPos.y = 72f;
				}
				if (wLstDnPos.y == 72f && GameObject.Find("I031a").guiText.text == string.Empty)
				{
					wLstDnPos.y = -8f;
				}
				if (wLstDnPos.y == -8f && GameObject.Find("I041a").guiText.text == string.Empty)
				{
					wLstDnPos.y = -88f;
				}
				if (wLstDnPos.y == -88f && GameObject.Find("I051a").guiText.text == string.Empty)
				{
					wLstDnPos.y = -168f;
				}
				if (wLstDnPos.y == -168f && GameObject.Find("I061a").guiText.text == string.Empty)
				{
					wLstDnPos.y = -267f;
				}
				GameObject.Find("Cursor580").transform.position = wLstDnPos;
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Sideways moves exist only on pages 0, 1, 5, 6, 8, 9 and 12; on the other pages, code 3
		// or 4 only plays the sound. Two-column pages swap the sign of x (±85 on page 0, ±135
		// elsewhere), so codes 3 and 4 act alike there. The snapshot in wCurPos keeps the swap
		// from reversing itself within one event.
		if (wkKey == 3)
		{
			if (CtrlSW == 0 && wCurPos.x == -85f)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(85f, wCurPos.y, -110f);
			}
			if (CtrlSW == 0 && wCurPos.x == 85f)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(-85f, wCurPos.y, -110f);
			}
			if (CtrlSW == 1 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 1 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 5 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 5 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 6 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 6 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 8 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 8 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			// Page 9 has three columns, and code 3 steps left with wrap: -140 goes to 140, 0 to
			// -140, and 140 to 0. Its z is -150, not -110.
			if (CtrlSW == 9 && wCurPos.x == -140f)
			{
				GameObject.Find("Cursor140").transform.position = new Vector3(140f, wCurPos.y, -150f);
			}
			if (CtrlSW == 9 && wCurPos.x == 0f)
			{
				GameObject.Find("Cursor140").transform.position = new Vector3(-140f, wCurPos.y, -150f);
			}
			if (CtrlSW == 9 && wCurPos.x == 140f)
			{
				GameObject.Find("Cursor140").transform.position = new Vector3(0f, wCurPos.y, -150f);
			}
			if (CtrlSW == 12 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 12 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		if (wkKey == 4)
		{
			if (CtrlSW == 0 && wCurPos.x == -85f)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(85f, wCurPos.y, -110f);
			}
			if (CtrlSW == 0 && wCurPos.x == 85f)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(-85f, wCurPos.y, -110f);
			}
			if (CtrlSW == 1 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 1 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 5 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 5 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 6 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 6 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 8 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 8 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			// Code 4 on page 9 steps right with wrap: -140 goes to 0, 0 to 140, and 140 to -140.
			if (CtrlSW == 9 && wCurPos.x == -140f)
			{
				GameObject.Find("Cursor140").transform.position = new Vector3(0f, wCurPos.y, -150f);
			}
			if (CtrlSW == 9 && wCurPos.x == 0f)
			{
				GameObject.Find("Cursor140").transform.position = new Vector3(140f, wCurPos.y, -150f);
			}
			if (CtrlSW == 9 && wCurPos.x == 140f)
			{
				GameObject.Find("Cursor140").transform.position = new Vector3(-140f, wCurPos.y, -150f);
			}
			if (CtrlSW == 12 && wCurPos.x == -135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(135f, wCurPos.y, -110f);
			}
			if (CtrlSW == 12 && wCurPos.x == 135f)
			{
				GameObject.Find("Cursor270").transform.position = new Vector3(-135f, wCurPos.y, -110f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Code 5 turns the snapshot position into the code a click on the same item would give. It
		// then falls through to the blocks below, which treat it like that click. Matches are
		// exact, so a cursor off these points leaves wkKey at 5, which no later block handles. In
		// that case nothing happens and no sound plays.
		if (wkKey == 5)
		{
			// On page 0, column -85 holds 11 to 13 from top to bottom, and column 85 holds 14 to
			// 16.
			if (CtrlSW == 0 && wCurPos.x == -85f && wCurPos.y == 220f)
			{
				wkKey = 11;
			}
			if (CtrlSW == 0 && wCurPos.x == -85f && wCurPos.y == 140f)
			{
				wkKey = 12;
			}
			if (CtrlSW == 0 && wCurPos.x == -85f && wCurPos.y == 60f)
			{
				wkKey = 13;
			}
			if (CtrlSW == 0 && wCurPos.x == 85f && wCurPos.y == 220f)
			{
				wkKey = 14;
			}
			if (CtrlSW == 0 && wCurPos.x == 85f && wCurPos.y == 140f)
			{
				wkKey = 15;
			}
			if (CtrlSW == 0 && wCurPos.x == 85f && wCurPos.y == 60f)
			{
				wkKey = 16;
			}
			// Pages 1, 5, 6, 8 and 12 share one layout. The upper three rows give items 1 to 3 on
			// the left and 4 to 6 on the right, and the bottom row at -100 gives 7 on the left and
			// 8 on the right. On page 1, (135, 60) is 25.
			if (CtrlSW == 1 && wCurPos.x == -135f && wCurPos.y == 140f)
			{
				wkKey = 21;
			}
			if (CtrlSW == 1 && wCurPos.x == -135f && wCurPos.y == 60f)
			{
				wkKey = 22;
			}
			if (CtrlSW == 1 && wCurPos.x == -135f && wCurPos.y == -20f)
			{
				wkKey = 23;
			}
			if (CtrlSW == 1 && wCurPos.x == 135f && wCurPos.y == 140f)
			{
				wkKey = 24;
			}
			if (CtrlSW == 1 && wCurPos.x == 135f && wCurPos.y == 60f)
			{
				wkKey = 25;
			}
			if (CtrlSW == 1 && wCurPos.x == 135f && wCurPos.y == -20f)
			{
				wkKey = 26;
			}
			if (CtrlSW == 1 && wCurPos.x == -135f && wCurPos.y == -100f)
			{
				wkKey = 27;
			}
			if (CtrlSW == 1 && wCurPos.x == 135f && wCurPos.y == -100f)
			{
				wkKey = 28;
			}
			// List rows check only y, and the return row at -267 gives the last code of the page
			// (37, 77 or 117).
			if (CtrlSW == 2 && wCurPos.y == 232f)
			{
				wkKey = 31;
			}
			if (CtrlSW == 2 && wCurPos.y == 152f)
			{
				wkKey = 32;
			}
			if (CtrlSW == 2 && wCurPos.y == 72f)
			{
				wkKey = 33;
			}
			if (CtrlSW == 2 && wCurPos.y == -8f)
			{
				wkKey = 34;
			}
			if (CtrlSW == 2 && wCurPos.y == -88f)
			{
				wkKey = 35;
			}
			if (CtrlSW == 2 && wCurPos.y == -168f)
			{
				wkKey = 36;
			}
			if (CtrlSW == 2 && wCurPos.y == -267f)
			{
				wkKey = 37;
			}
			// Pages 3, 4 and 11 are a single column of five rows from 65 to -255. They give 41 to
			// 45, or 121 to 125 on page 11.
			if (CtrlSW >= 3 && CtrlSW <= 4 && wCurPos.y == 65f)
			{
				wkKey = 41;
			}
			if (CtrlSW >= 3 && CtrlSW <= 4 && wCurPos.y == -15f)
			{
				wkKey = 42;
			}
			if (CtrlSW >= 3 && CtrlSW <= 4 && wCurPos.y == -95f)
			{
				wkKey = 43;
			}
			if (CtrlSW >= 3 && CtrlSW <= 4 && wCurPos.y == -175f)
			{
				wkKey = 44;
			}
			if (CtrlSW >= 3 && CtrlSW <= 4 && wCurPos.y == -255f)
			{
				wkKey = 45;
			}
			if (CtrlSW == 5 && wCurPos.x == -135f && wCurPos.y == 140f)
			{
				wkKey = 51;
			}
			if (CtrlSW == 5 && wCurPos.x == -135f && wCurPos.y == 60f)
			{
				wkKey = 52;
			}
			if (CtrlSW == 5 && wCurPos.x == -135f && wCurPos.y == -20f)
			{
				wkKey = 53;
			}
			if (CtrlSW == 5 && wCurPos.x == 135f && wCurPos.y == 140f)
			{
				wkKey = 54;
			}
			if (CtrlSW == 5 && wCurPos.x == 135f && wCurPos.y == 60f)
			{
				wkKey = 55;
			}
			if (CtrlSW == 5 && wCurPos.x == 135f && wCurPos.y == -20f)
			{
				wkKey = 56;
			}
			if (CtrlSW == 5 && wCurPos.x == -135f && wCurPos.y == -100f)
			{
				wkKey = 57;
			}
			if (CtrlSW == 5 && wCurPos.x == 135f && wCurPos.y == -100f)
			{
				wkKey = 58;
			}
			if (CtrlSW == 6 && wCurPos.x == -135f && wCurPos.y == 140f)
			{
				wkKey = 61;
			}
			if (CtrlSW == 6 && wCurPos.x == -135f && wCurPos.y == 60f)
			{
				wkKey = 62;
			}
			if (CtrlSW == 6 && wCurPos.x == -135f && wCurPos.y == -20f)
			{
				wkKey = 63;
			}
			if (CtrlSW == 6 && wCurPos.x == 135f && wCurPos.y == 140f)
			{
				wkKey = 64;
			}
			if (CtrlSW == 6 && wCurPos.x == 135f && wCurPos.y == 60f)
			{
				wkKey = 65;
			}
			if (CtrlSW == 6 && wCurPos.x == 135f && wCurPos.y == -20f)
			{
				wkKey = 66;
			}
			if (CtrlSW == 6 && wCurPos.x == -135f && wCurPos.y == -100f)
			{
				wkKey = 67;
			}
			if (CtrlSW == 6 && wCurPos.x == 135f && wCurPos.y == -100f)
			{
				wkKey = 68;
			}
			if (CtrlSW == 7 && wCurPos.y == 232f)
			{
				wkKey = 71;
			}
			if (CtrlSW == 7 && wCurPos.y == 152f)
			{
				wkKey = 72;
			}
			if (CtrlSW == 7 && wCurPos.y == 72f)
			{
				wkKey = 73;
			}
			if (CtrlSW == 7 && wCurPos.y == -8f)
			{
				wkKey = 74;
			}
			if (CtrlSW == 7 && wCurPos.y == -88f)
			{
				wkKey = 75;
			}
			if (CtrlSW == 7 && wCurPos.y == -168f)
			{
				wkKey = 76;
			}
			if (CtrlSW == 7 && wCurPos.y == -267f)
			{
				wkKey = 77;
			}
			if (CtrlSW == 8 && wCurPos.x == -135f && wCurPos.y == 140f)
			{
				wkKey = 81;
			}
			if (CtrlSW == 8 && wCurPos.x == -135f && wCurPos.y == 60f)
			{
				wkKey = 82;
			}
			if (CtrlSW == 8 && wCurPos.x == -135f && wCurPos.y == -20f)
			{
				wkKey = 83;
			}
			if (CtrlSW == 8 && wCurPos.x == 135f && wCurPos.y == 140f)
			{
				wkKey = 84;
			}
			if (CtrlSW == 8 && wCurPos.x == 135f && wCurPos.y == 60f)
			{
				wkKey = 85;
			}
			if (CtrlSW == 8 && wCurPos.x == 135f && wCurPos.y == -20f)
			{
				wkKey = 86;
			}
			if (CtrlSW == 8 && wCurPos.x == -135f && wCurPos.y == -100f)
			{
				wkKey = 87;
			}
			if (CtrlSW == 8 && wCurPos.x == 135f && wCurPos.y == -100f)
			{
				wkKey = 88;
			}
			// Page 9 rows are numbered from the bottom. The -255 row holds 90, 103 and 104 from
			// left to right, -175 holds 91 to 93, -95 holds 94 to 96, -15 holds 97 to 99, and 65
			// holds 100 to 102.
			if (CtrlSW == 9 && wCurPos.x == -140f && wCurPos.y == -255f)
			{
				wkKey = 90;
			}
			if (CtrlSW == 9 && wCurPos.x == -140f && wCurPos.y == -175f)
			{
				wkKey = 91;
			}
			if (CtrlSW == 9 && wCurPos.x == 0f && wCurPos.y == -175f)
			{
				wkKey = 92;
			}
			if (CtrlSW == 9 && wCurPos.x == 140f && wCurPos.y == -175f)
			{
				wkKey = 93;
			}
			if (CtrlSW == 9 && wCurPos.x == -140f && wCurPos.y == -95f)
			{
				wkKey = 94;
			}
			if (CtrlSW == 9 && wCurPos.x == 0f && wCurPos.y == -95f)
			{
				wkKey = 95;
			}
			if (CtrlSW == 9 && wCurPos.x == 140f && wCurPos.y == -95f)
			{
				wkKey = 96;
			}
			if (CtrlSW == 9 && wCurPos.x == -140f && wCurPos.y == -15f)
			{
				wkKey = 97;
			}
			if (CtrlSW == 9 && wCurPos.x == 0f && wCurPos.y == -15f)
			{
				wkKey = 98;
			}
			if (CtrlSW == 9 && wCurPos.x == 140f && wCurPos.y == -15f)
			{
				wkKey = 99;
			}
			if (CtrlSW == 9 && wCurPos.x == -140f && wCurPos.y == 65f)
			{
				wkKey = 100;
			}
			if (CtrlSW == 9 && wCurPos.x == 0f && wCurPos.y == 65f)
			{
				wkKey = 101;
			}
			if (CtrlSW == 9 && wCurPos.x == 140f && wCurPos.y == 65f)
			{
				wkKey = 102;
			}
			if (CtrlSW == 9 && wCurPos.x == 0f && wCurPos.y == -255f)
			{
				wkKey = 103;
			}
			if (CtrlSW == 9 && wCurPos.x == 140f && wCurPos.y == -255f)
			{
				wkKey = 104;
			}
			if (CtrlSW == 10 && wCurPos.y == 232f)
			{
				wkKey = 111;
			}
			if (CtrlSW == 10 && wCurPos.y == 152f)
			{
				wkKey = 112;
			}
			if (CtrlSW == 10 && wCurPos.y == 72f)
			{
				wkKey = 113;
			}
			if (CtrlSW == 10 && wCurPos.y == -8f)
			{
				wkKey = 114;
			}
			if (CtrlSW == 10 && wCurPos.y == -88f)
			{
				wkKey = 115;
			}
			if (CtrlSW == 10 && wCurPos.y == -168f)
			{
				wkKey = 116;
			}
			if (CtrlSW == 10 && wCurPos.y == -267f)
			{
				wkKey = 117;
			}
			if (CtrlSW == 11 && wCurPos.y == 65f)
			{
				wkKey = 121;
			}
			if (CtrlSW == 11 && wCurPos.y == -15f)
			{
				wkKey = 122;
			}
			if (CtrlSW == 11 && wCurPos.y == -95f)
			{
				wkKey = 123;
			}
			if (CtrlSW == 11 && wCurPos.y == -175f)
			{
				wkKey = 124;
			}
			if (CtrlSW == 11 && wCurPos.y == -255f)
			{
				wkKey = 125;
			}
			if (CtrlSW == 12 && wCurPos.x == -135f && wCurPos.y == 140f)
			{
				wkKey = 131;
			}
			if (CtrlSW == 12 && wCurPos.x == -135f && wCurPos.y == 60f)
			{
				wkKey = 132;
			}
			if (CtrlSW == 12 && wCurPos.x == -135f && wCurPos.y == -20f)
			{
				wkKey = 133;
			}
			if (CtrlSW == 12 && wCurPos.x == 135f && wCurPos.y == 140f)
			{
				wkKey = 134;
			}
			if (CtrlSW == 12 && wCurPos.x == 135f && wCurPos.y == 60f)
			{
				wkKey = 135;
			}
			if (CtrlSW == 12 && wCurPos.x == 135f && wCurPos.y == -20f)
			{
				wkKey = 136;
			}
			if (CtrlSW == 12 && wCurPos.x == -135f && wCurPos.y == -100f)
			{
				wkKey = 137;
			}
			if (CtrlSW == 12 && wCurPos.x == 135f && wCurPos.y == -100f)
			{
				wkKey = 138;
			}
		}
		// Code 6 places the cursor on each page's final spot and sets EnterSW to that spot's code.
		// Unlike the click blocks below, it makes no colour or empty-row check, plays SE02 instead
		// of SE01, and returns. On page 9 the target is (140, 65), code 102, not the highest code
		// 104. Page 0 also calls HaikeiDisplay(1), as item 16 does.
		if (wkKey == 6)
		{
			if (CtrlSW == 0)
			{
				wkCursor.transform.position = new Vector3(85f, 60f, -110f);
				EnterSW = 16;
				HaikeiDisplay(1);
			}
			if (CtrlSW == 1)
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				EnterSW = 28;
			}
			if (CtrlSW == 2)
			{
				wkCursor.transform.position = new Vector3(-5f, -267f, -110f);
				EnterSW = 37;
			}
			if (CtrlSW == 3)
			{
				wkCursor.transform.position = new Vector3(0f, -255f, -110f);
				EnterSW = 45;
			}
			if (CtrlSW == 4)
			{
				wkCursor.transform.position = new Vector3(0f, -255f, -110f);
				EnterSW = 45;
			}
			if (CtrlSW == 5)
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				EnterSW = 58;
			}
			if (CtrlSW == 6)
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				EnterSW = 68;
			}
			if (CtrlSW == 7)
			{
				wkCursor.transform.position = new Vector3(-5f, -267f, -110f);
				EnterSW = 77;
			}
			if (CtrlSW == 8)
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				EnterSW = 88;
			}
			if (CtrlSW == 9)
			{
				wkCursor.transform.position = new Vector3(140f, 65f, -150f);
				EnterSW = 102;
			}
			if (CtrlSW == 10)
			{
				wkCursor.transform.position = new Vector3(-5f, -267f, -110f);
				EnterSW = 117;
			}
			if (CtrlSW == 11)
			{
				wkCursor.transform.position = new Vector3(0f, -255f, -110f);
				EnterSW = 125;
			}
			if (CtrlSW == 12)
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				EnterSW = 138;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}
		// Codes 7 to 10 are handled the same on every page. Code 7 plays SE04 and the others play
		// SE01. Code 8 calls CPositionSet.CtrlPositionChange and leaves EnterSW unchanged, while
		// 7, 9 and 10 become the pending selection as they are.
		if (wkKey >= 7 && wkKey <= 10)
		{
			if (wkKey == 7)
			{
				GameObject.Find("SEPlayer").SendMessage("SE04Play");
			}
			if (wkKey != 7)
			{
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
			}
			if (wkKey == 8)
			{
				CPositionSet.CtrlPositionChange();
			}
			if (wkKey != 8)
			{
				EnterSW = wkKey;
			}
			return;
		}
		// On page 0 the cursor moves to the chosen spot before any check, so a click always moves
		// it. Only items 12, 13 and 15 can be refused, when their Gui0nB text colour equals
		// KDB.Iro[4]. A refused item keeps the cursor move and the SE01 sound but sets EnterSW to
		// 0, which leaves input open.
		if (wkKey >= 11 && wkKey <= 16)
		{
			if (wkKey == 11)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, -110f);
			}
			if (wkKey == 12)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 140f, -110f);
			}
			if (wkKey == 13)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 60f, -110f);
			}
			if (wkKey == 14)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(85f, 220f, -110f);
			}
			if (wkKey == 15)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, -110f);
			}
			if (wkKey == 16)
			{
				GameObject.Find("Cursor170").transform.position = new Vector3(85f, 60f, -110f);
			}
			if (wkKey == 16)
			{
				HaikeiDisplay(1);
			}
			if (wkKey == 12 && GameObject.Find("Gui02B").guiText.material.color == KDB.Iro[4])
			{
				wkKey = 0;
			}
			if (wkKey == 13 && GameObject.Find("Gui03B").guiText.material.color == KDB.Iro[4])
			{
				wkKey = 0;
			}
			if (wkKey == 15 && GameObject.Find("Gui05B").guiText.material.color == KDB.Iro[4])
			{
				wkKey = 0;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkKey;
		}
		// On eight-slot pages, an item is accepted only when its GuOfnB text colour differs from
		// KDB.Iro[4]. An accepted item moves the cursor there and becomes EnterSW; a refused one
		// moves nothing. SE01 plays in both cases. Pages 5, 6, 8 and 12 below use the same check
		// and slot positions with their own codes.
		if (wkKey >= 21 && wkKey <= 28)
		{
			bool wEntOK = false;
			if (wkKey == 21 && GameObject.Find("GuOf1B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 22 && GameObject.Find("GuOf2B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 23 && GameObject.Find("GuOf3B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 24 && GameObject.Find("GuOf4B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 25 && GameObject.Find("GuOf5B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 26 && GameObject.Find("GuOf6B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 27 && GameObject.Find("GuOf7B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -100f, -110f);
				wEntOK = true;
			}
			if (wkKey == 28 && GameObject.Find("GuOf8B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				wEntOK = true;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wEntOK)
			{
				EnterSW = wkKey;
			}
		}
		// A list row is accepted only when the text object named by its LtObjNm entry is
		// non-empty, so a click on a blank row only plays SE01. The return row is always accepted.
		// The cursor is placed only after acceptance, through wCurPos.
		if (wkKey >= 31 && wkKey <= 37)
		{
			bool wEntOK = false;
			if (wkKey == 31 && GameObject.Find(LtObjNm[0]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, 232f, -110f);
				wEntOK = true;
			}
			if (wkKey == 32 && GameObject.Find(LtObjNm[1]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, 152f, -110f);
				wEntOK = true;
			}
			if (wkKey == 33 && GameObject.Find(LtObjNm[2]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, 72f, -110f);
				wEntOK = true;
			}
			if (wkKey == 34 && GameObject.Find(LtObjNm[3]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, -8f, -110f);
				wEntOK = true;
			}
			if (wkKey == 35 && GameObject.Find(LtObjNm[4]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, -88f, -110f);
				wEntOK = true;
			}
			if (wkKey == 36 && GameObject.Find(LtObjNm[5]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, -168f, -110f);
				wEntOK = true;
			}
			if (wkKey == 37)
			{
				wCurPos = new Vector3(-5f, -267f, -110f);
				wEntOK = true;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wEntOK)
			{
				wkCursor.transform.position = wCurPos;
				EnterSW = wkKey;
			}
		}
		// Codes 41 to 45 are always accepted. The cursor is fetched by name as Cursor420, the
		// object pages 3 and 4 use, and placed at x 0 with z -100.
		if (wkKey >= 41 && wkKey <= 45)
		{
			if (wkKey == 41)
			{
				GameObject.Find("Cursor420").transform.position = new Vector3(0f, 65f, -100f);
			}
			if (wkKey == 42)
			{
				GameObject.Find("Cursor420").transform.position = new Vector3(0f, -15f, -100f);
			}
			if (wkKey == 43)
			{
				GameObject.Find("Cursor420").transform.position = new Vector3(0f, -95f, -100f);
			}
			if (wkKey == 44)
			{
				GameObject.Find("Cursor420").transform.position = new Vector3(0f, -175f, -100f);
			}
			if (wkKey == 45)
			{
				GameObject.Find("Cursor420").transform.position = new Vector3(0f, -255f, -100f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkKey;
		}
		// Page 5 version of the eight-slot rule, codes 51 to 58.
		if (wkKey >= 51 && wkKey <= 58)
		{
			bool wEntOK = false;
			if (wkKey == 51 && GameObject.Find("GuOf1B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 52 && GameObject.Find("GuOf2B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 53 && GameObject.Find("GuOf3B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 54 && GameObject.Find("GuOf4B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 55 && GameObject.Find("GuOf5B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 56 && GameObject.Find("GuOf6B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 57 && GameObject.Find("GuOf7B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -100f, -110f);
				wEntOK = true;
			}
			if (wkKey == 58 && GameObject.Find("GuOf8B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				wEntOK = true;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wEntOK)
			{
				EnterSW = wkKey;
			}
		}
		// Page 6 version of the eight-slot rule, codes 61 to 68.
		if (wkKey >= 61 && wkKey <= 68)
		{
			bool wEntOK = false;
			if (wkKey == 61 && GameObject.Find("GuOf1B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 62 && GameObject.Find("GuOf2B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 63 && GameObject.Find("GuOf3B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 64 && GameObject.Find("GuOf4B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 65 && GameObject.Find("GuOf5B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 66 && GameObject.Find("GuOf6B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 67 && GameObject.Find("GuOf7B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -100f, -110f);
				wEntOK = true;
			}
			if (wkKey == 68 && GameObject.Find("GuOf8B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				wEntOK = true;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wEntOK)
			{
				EnterSW = wkKey;
			}
		}
		// Page 7 version of the list-row rule, with 77 as the return row.
		if (wkKey >= 71 && wkKey <= 77)
		{
			bool wEntOK = false;
			if (wkKey == 71 && GameObject.Find(LtObjNm[0]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, 232f, -110f);
				wEntOK = true;
			}
			if (wkKey == 72 && GameObject.Find(LtObjNm[1]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, 152f, -110f);
				wEntOK = true;
			}
			if (wkKey == 73 && GameObject.Find(LtObjNm[2]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, 72f, -110f);
				wEntOK = true;
			}
			if (wkKey == 74 && GameObject.Find(LtObjNm[3]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, -8f, -110f);
				wEntOK = true;
			}
			if (wkKey == 75 && GameObject.Find(LtObjNm[4]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, -88f, -110f);
				wEntOK = true;
			}
			if (wkKey == 76 && GameObject.Find(LtObjNm[5]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, -168f, -110f);
				wEntOK = true;
			}
			if (wkKey == 77)
			{
				wCurPos = new Vector3(-5f, -267f, -110f);
				wEntOK = true;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wEntOK)
			{
				wkCursor.transform.position = wCurPos;
				EnterSW = wkKey;
			}
		}
		// Page 8 version of the eight-slot rule, codes 81 to 88.
		if (wkKey >= 81 && wkKey <= 88)
		{
			bool wEntOK = false;
			if (wkKey == 81 && GameObject.Find("GuOf1B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 82 && GameObject.Find("GuOf2B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 83 && GameObject.Find("GuOf3B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 84 && GameObject.Find("GuOf4B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 85 && GameObject.Find("GuOf5B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 86 && GameObject.Find("GuOf6B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 87 && GameObject.Find("GuOf7B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -100f, -110f);
				wEntOK = true;
			}
			if (wkKey == 88 && GameObject.Find("GuOf8B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				wEntOK = true;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wEntOK)
			{
				EnterSW = wkKey;
			}
		}
		// Every page 9 code is accepted, and the cursor is placed on its grid point with z -150.
		if (wkKey >= 90 && wkKey <= 104)
		{
			if (wkKey == 90)
			{
				wkCursor.transform.position = new Vector3(-140f, -255f, -150f);
			}
			if (wkKey == 91)
			{
				wkCursor.transform.position = new Vector3(-140f, -175f, -150f);
			}
			if (wkKey == 92)
			{
				wkCursor.transform.position = new Vector3(0f, -175f, -150f);
			}
			if (wkKey == 93)
			{
				wkCursor.transform.position = new Vector3(140f, -175f, -150f);
			}
			if (wkKey == 94)
			{
				wkCursor.transform.position = new Vector3(-140f, -95f, -150f);
			}
			if (wkKey == 95)
			{
				wkCursor.transform.position = new Vector3(0f, -95f, -150f);
			}
			if (wkKey == 96)
			{
				wkCursor.transform.position = new Vector3(140f, -95f, -150f);
			}
			if (wkKey == 97)
			{
				wkCursor.transform.position = new Vector3(-140f, -15f, -150f);
			}
			if (wkKey == 98)
			{
				wkCursor.transform.position = new Vector3(0f, -15f, -150f);
			}
			if (wkKey == 99)
			{
				wkCursor.transform.position = new Vector3(140f, -15f, -150f);
			}
			if (wkKey == 100)
			{
				wkCursor.transform.position = new Vector3(-140f, 65f, -150f);
			}
			if (wkKey == 101)
			{
				wkCursor.transform.position = new Vector3(0f, 65f, -150f);
			}
			if (wkKey == 102)
			{
				wkCursor.transform.position = new Vector3(140f, 65f, -150f);
			}
			if (wkKey == 103)
			{
				wkCursor.transform.position = new Vector3(0f, -255f, -150f);
			}
			if (wkKey == 104)
			{
				wkCursor.transform.position = new Vector3(140f, -255f, -150f);
			}
			// For codes 90 to 99 and 103, EnterCnt is preset to three quarters of KDB.KeyResponse
			// in integer form, so 20 gives 15 and 10 gives 7. The per-event count kept by the
			// early return then starts from that value. For 100, 101, 102 and 104, EnterCnt is
			// left as it was.
			if ((wkKey >= 90 && wkKey <= 99) || wkKey == 103)
			{
				EnterCnt = (short)(KDB.KeyResponse * 3 / 4);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkKey;
		}
		// Page 10 version of the list-row rule, with 117 as the return row.
		if (wkKey >= 111 && wkKey <= 117)
		{
			bool wEntOK = false;
			if (wkKey == 111 && GameObject.Find(LtObjNm[0]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, 232f, -110f);
				wEntOK = true;
			}
			if (wkKey == 112 && GameObject.Find(LtObjNm[1]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, 152f, -110f);
				wEntOK = true;
			}
			if (wkKey == 113 && GameObject.Find(LtObjNm[2]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, 72f, -110f);
				wEntOK = true;
			}
			if (wkKey == 114 && GameObject.Find(LtObjNm[3]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, -8f, -110f);
				wEntOK = true;
			}
			if (wkKey == 115 && GameObject.Find(LtObjNm[4]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, -88f, -110f);
				wEntOK = true;
			}
			if (wkKey == 116 && GameObject.Find(LtObjNm[5]).guiText.text != string.Empty)
			{
				wCurPos = new Vector3(-5f, -168f, -110f);
				wEntOK = true;
			}
			if (wkKey == 117)
			{
				wCurPos = new Vector3(-5f, -267f, -110f);
				wEntOK = true;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wEntOK)
			{
				wkCursor.transform.position = wCurPos;
				EnterSW = wkKey;
			}
		}
		// Page 11 codes are always accepted, and its cursor takes the same five positions as codes
		// 41 to 45.
		if (wkKey >= 121 && wkKey <= 125)
		{
			if (wkKey == 121)
			{
				wkCursor.transform.position = new Vector3(0f, 65f, -100f);
			}
			if (wkKey == 122)
			{
				wkCursor.transform.position = new Vector3(0f, -15f, -100f);
			}
			if (wkKey == 123)
			{
				wkCursor.transform.position = new Vector3(0f, -95f, -100f);
			}
			if (wkKey == 124)
			{
				wkCursor.transform.position = new Vector3(0f, -175f, -100f);
			}
			if (wkKey == 125)
			{
				wkCursor.transform.position = new Vector3(0f, -255f, -100f);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkKey;
		}
		// Page 12 version of the eight-slot rule, codes 131 to 138.
		if (wkKey >= 131 && wkKey <= 138)
		{
			bool wEntOK = false;
			if (wkKey == 131 && GameObject.Find("GuOf1B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 132 && GameObject.Find("GuOf2B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 133 && GameObject.Find("GuOf3B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 134 && GameObject.Find("GuOf4B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 140f, -110f);
				wEntOK = true;
			}
			if (wkKey == 135 && GameObject.Find("GuOf5B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, 60f, -110f);
				wEntOK = true;
			}
			if (wkKey == 136 && GameObject.Find("GuOf6B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -20f, -110f);
				wEntOK = true;
			}
			if (wkKey == 137 && GameObject.Find("GuOf7B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(-135f, -100f, -110f);
				wEntOK = true;
			}
			if (wkKey == 138 && GameObject.Find("GuOf8B").guiText.material.color != KDB.Iro[4])
			{
				wkCursor.transform.position = new Vector3(135f, -100f, -110f);
				wEntOK = true;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if (wEntOK)
			{
				EnterSW = wkKey;
			}
		}
		// Code 991 calls HaikeiDisplay(1) before it becomes EnterSW, and 999 becomes EnterSW
		// directly. Either value makes the next events return early until EnterSW drops below 1.
		if (wkKey == 991 || wkKey == 999)
		{
			if (wkKey == 991)
			{
				HaikeiDisplay(1);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = wkKey;
		}
	}
}
