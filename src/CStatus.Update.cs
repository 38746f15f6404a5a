/*
 * Runs once per frame for this component, first turning keyboard, numpad, axis and joystick input
 * into an Inkey code and then carrying out the pending EnterSW code once EnterCnt has reached
 * KDB.KeyResponse. The EnterSW blocks are tested in file order in one pass. A block that sets a
 * code whose block comes later, with EnterCnt preset to KeyResponse, has that code run in the same
 * frame; a code whose block comes earlier waits for a later frame. CtrlSW holds the active menu
 * mode. ErrorSW picks the text of the confirmation dialog (995, answered by 996 or 997) and of the
 * message box (998, closed by 999). The wk* fields carry a selection from one step to the next,
 * data changes go through CDBSort, CKansu and the CDB/UDB tables, and other scripts are reached
 * with GameObject.Find and SendMessage.
 */
using System;
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
	/// <summary>
	/// Each early return ends the frame's work, so a frame with a recognised key press never
	/// reaches the EnterSW blocks; they only run on frames with no new key.
	/// </summary>
	private void Update()
	{
		// While the help display is up, no input is read and no block runs; the EnterSW 9 block
		// further down is what sets KDB.HelpDispSW.
		if (KDB.HelpDispSW)
		{
			return;
		}
		// GetKey is true on every frame the key is held, so this branch repeats; the CtrlSW !=
		// -999 test keeps the first frame's mode in KDB.QuitCtrlSW instead of overwriting it with
		// -999. Escape is checked here before the GetKeyDown(Escape) mapping below, so on
		// platformSW 3 Escape always goes to this branch and never becomes Inkey 6.
		if (KDB.platformSW == 3 && (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)))
		{
			if (CtrlSW != -999)
			{
				KDB.QuitCtrlSW = CtrlSW;
			}
			// The quit prompt starts with no choice and a zero count; the two blocks below act on
			// QuitEntSW 1 or 2 only after QuitEntCnt reaches KeyResponse.
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
			CtrlSW = -999;
			KDB.KDBQuitSet(0);
			return;
		}
		// QuitEntSW 1 ends the application.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			Application.Quit();
		}
		// QuitEntSW 2 closes the prompt with KDBQuitSet(1), puts back the CtrlSW saved when it
		// opened, and clears the saved value and the choice so this block does not run again.
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse)
		{
			KDB.KDBQuitSet(1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		// Debug shortcut: records this scene's name in UDB.DebugScene and loads the CheckIt scene.
		if (UDB.DebugSW && Input.GetKey(KeyCode.F1))
		{
			UDB.DebugScene = "PcStatus01";
			Application.LoadLevel("CheckIt");
		}
		// Key mapping: arrows or numpad 8/2/4/6 give 1 to 4, Z or Return 5, X or Escape 6, numpad
		// 1 or 7 give -3, numpad 3 or 9 give -4, F12 7, S 8, A 9, C 10. Only the first match in
		// this order is taken per frame, because every branch returns.
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			Inkey = 1;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad8))
		{
			Inkey = 1;
			return;
		}
		if (Input.GetKeyDown(KeyCode.DownArrow))
		{
			Inkey = 2;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad2))
		{
			Inkey = 2;
			return;
		}
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			Inkey = 3;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad4))
		{
			Inkey = 3;
			return;
		}
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			Inkey = 4;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad6))
		{
			Inkey = 4;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Z))
		{
			Inkey = 5;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Return))
		{
			Inkey = 5;
			return;
		}
		if (Input.GetKeyDown(KeyCode.X))
		{
			Inkey = 6;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Inkey = 6;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad1))
		{
			Inkey = -3;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad7))
		{
			Inkey = -3;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad3))
		{
			Inkey = -4;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Keypad9))
		{
			Inkey = -4;
			return;
		}
		if (Input.GetKeyDown(KeyCode.F12))
		{
			Inkey = 7;
			return;
		}
		if (Input.GetKeyDown(KeyCode.S))
		{
			Inkey = 8;
			return;
		}
		if (Input.GetKeyDown(KeyCode.A))
		{
			Inkey = 9;
			return;
		}
		if (Input.GetKeyDown(KeyCode.C))
		{
			Inkey = 10;
			return;
		}
		if ((CtrlSW == 0 || CtrlSW == 1 || CtrlSW == 101 || CtrlSW == 116 || CtrlSW == 117) && UseKeng >= 1)
		{
			if (Input.GetKeyDown(KeyCode.Keypad7))
			{
				Inkey = -3;
			}
			if (Input.GetKeyDown(KeyCode.Keypad9))
			{
				Inkey = -4;
			}
			if (Input.GetKeyDown(KeyCode.Keypad1))
			{
				Inkey = -3;
			}
			if (Input.GetKeyDown(KeyCode.Keypad3))
			{
				Inkey = -4;
			}
		}
		// The scroll wheel delta is summed into InpWhlUpDw across frames; Update does not reset
		// it.
		InpWhl = Input.GetAxis("Mouse ScrollWheel");
		if (InpWhl != 0f)
		{
			InpWhlUpDw += InpWhl;
		}
		// Axis input fires on release: InpHor2 and InpVtc2 keep the last non-zero reading, and
		// when the axis is back at 0 a stored value of size 1 or more gives one Inkey and is
		// cleared. For example, a stick held fully left stores -1 and gives Inkey 3 on release,
		// while a partial push of -0.6 gives nothing.
		InpHor1 = Input.GetAxis("Horizontal");
		if (InpHor1 != 0f)
		{
			InpHor2 = InpHor1;
		}
		InpVtc1 = Input.GetAxis("Vertical");
		if (InpVtc1 != 0f)
		{
			InpVtc2 = InpVtc1;
		}
		// Left (-1) maps to 3 and right (+1) to 4, the same codes as the arrow keys.
		if (InpHor1 == 0f)
		{
			if (InpHor2 <= -1f)
			{
				Inkey = 3;
				InpHor2 = 0f;
				return;
			}
			if (InpHor2 >= 1f)
			{
				Inkey = 4;
				InpHor2 = 0f;
				return;
			}
		}
		// Down (-1) gives 2 and up (+1) gives 1. The horizontal check runs first and returns, so
		// if both axes are released in one frame, only the horizontal code is sent; InpVtc2 is
		// kept and fires on the next frame.
		if (InpVtc1 == 0f)
		{
			if (InpVtc2 <= -1f)
			{
				Inkey = 2;
				InpVtc2 = 0f;
				return;
			}
			if (InpVtc2 >= 1f)
			{
				Inkey = 1;
				InpVtc2 = 0f;
				return;
			}
		}
		// Joystick buttons mirror the keyboard codes: 1 gives 5, 2 gives 6, 3 gives 10, 0 gives 8,
		// 9 gives 9, and 6 and 7 give -3 and -4.
		if (Input.GetKeyDown(KeyCode.JoystickButton1))
		{
			Inkey = 5;
			return;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton2))
		{
			Inkey = 6;
			return;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton3))
		{
			Inkey = 10;
			return;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton0))
		{
			Inkey = 8;
			return;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton9))
		{
			Inkey = 9;
			return;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton6))
		{
			Inkey = -3;
			return;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton7))
		{
			Inkey = -4;
			return;
		}
		// While KDB.SaveCnt is positive, SaveText goes onto the layer of whichever sub camera is
		// enabled: 0 if neither, 10 if both, because the CameraSub1 check comes last. SaveTextDisp
		// returns the new count, and this block stops once that is 0 or less.
		if (KDB.SaveCnt > 0)
		{
			GameObject.Find("SaveText").layer = 0;
			if (GameObject.Find("CameraSub").camera.enabled)
			{
				GameObject.Find("SaveText").layer = 9;
			}
			if (GameObject.Find("CameraSub1").camera.enabled)
			{
				GameObject.Find("SaveText").layer = 10;
			}
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
		}
		// From here on, each block handles one EnterSW code or range. Most wait until EnterCnt has
		// reached KDB.KeyResponse and then clear both to 0, so they run once. Update sets, halves
		// or clears EnterCnt but does not count it up. Code 7 sets ResetSW and BGMKeizoku before
		// loading Title01.
		if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse)
		{
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		// Code 8 does not wait on EnterCnt: it re-lays out the controls and buttons and clears
		// itself.
		if (EnterSW == 8)
		{
			CPositionSet.CtrlPositionChange();
			ButtonSLDPosSet();
			EnterSW = 0;
			EnterCnt = 0;
		}
		if (EnterSW == 9)
		{
			// Fade-out for code 9: wkAlpha = (KeyResponse − EnterCnt) × 6.2, applied only in the
			// last 40 counts; with 40 counts left it is 248, with 10 left it is 62. When the wait
			// ends, the object is faded with 255, the help display flag is raised, KeyImageR's
			// layer is kept in HelpHkeyLy, and HelpScript is sent HelpDisp with 2221.
			float wkAlpha = (float)(KDB.KeyResponse - EnterCnt) * 6.2f;
			if (EnterCnt + 40 >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(2, wkAlpha);
			}
			if (EnterCnt >= KDB.KeyResponse)
			{
				CPositionSet.ObjFadeOut(2, 255f);
				EnterSW = 0;
				EnterCnt = 0;
				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp", 2221);
			}
		}
		// Codes 11 and 21 open the item view. HP and MP texts are parked at (-99,-99), Pow and Dex
		// are placed, the title depends on whether Matagi.ID is 30, and CtrlSW 1 is set.
		// ObjSetAssist receives the original code, 11 or 21.
		if ((EnterSW == 11 || EnterSW == 21) && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Gui05HP").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui06MP").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)1);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)2);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)3);
			if (UDB.Matagi.ID != 30)
			{
				GameObject.Find("Gui00Title").guiText.text = "道具";
			}
			if (UDB.Matagi.ID == 30)
			{
				GameObject.Find("Gui00Title").guiText.text = "預ける";
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01Pow"), Gtp01P1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02Dex"), Gtp02P1);
			ObjSet(11);
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
			ItemCursorPos(1);
			CtrlSW = 1;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 12 and 22 open the magic view with CtrlSW 101, the same mode that codes 123–124
		// and the empty-list case of the forget answer return to.
		if ((EnterSW == 12 || EnterSW == 22) && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)1);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)2);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05HP"), Gtp05M1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06MP"), Gtp06M1);
			ObjSet(21);
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
			CtrlSW = 101;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 13 sets Matagi.ID 11, queues message 1 through EnterSW 998, and moves Cursor110 to
		// z 100. The trophy row whose ID is 1 is found with Array.IndexOf, and okSW and flg1 are
		// set to 1 only if okSW was 0, so an already set row is left alone.
		if (EnterSW == 13 && EnterCnt >= KDB.KeyResponse)
		{
			UDB.Matagi.ID = 11;
			ErrorSW = 1;
			EnterSW = 998;
			Vector3 wkRegCurPos = GameObject.Find("Cursor110").transform.position;
			GameObject.Find("Cursor110").transform.position = new Vector3(wkRegCurPos.x, wkRegCurPos.y, 100f);
			short wRegTrpIx = (short)Array.IndexOf(CDB.CDB21Trophy.ID, (short)1);
			if (CDB.CDB21Trophy.okSW[(int)wRegTrpIx] == 0)
			{
				CDB.CDB21Trophy.okSW[(int)wRegTrpIx] = 1;
				CDB.CDB21Trophy.flg1[(int)wRegTrpIx] = 1;
			}
		}
		// Code 14 maps the entry Matagi.ID to a return ID: 1→12, 3→14, 4→16, 5→18 and 19→21 load
		// Guild01; 22→23, 24→25 and 29→27 load Sakaba01. No new ID equals a later test, so at most
		// one mapping applies; any other ID loads nothing.
		if (EnterSW == 14 && EnterCnt >= KDB.KeyResponse)
		{
			short wRetGrp = 0;
			if (UDB.Matagi.ID == 1)
			{
				UDB.Matagi.ID = 12;
				wRetGrp = 1;
			}
			if (UDB.Matagi.ID == 3)
			{
				UDB.Matagi.ID = 14;
				wRetGrp = 1;
			}
			if (UDB.Matagi.ID == 4)
			{
				UDB.Matagi.ID = 16;
				wRetGrp = 1;
			}
			if (UDB.Matagi.ID == 5)
			{
				UDB.Matagi.ID = 18;
				wRetGrp = 1;
			}
			if (UDB.Matagi.ID == 19)
			{
				UDB.Matagi.ID = 21;
				wRetGrp = 1;
			}
			if (UDB.Matagi.ID == 22)
			{
				UDB.Matagi.ID = 23;
				wRetGrp = 2;
			}
			if (UDB.Matagi.ID == 24)
			{
				UDB.Matagi.ID = 25;
				wRetGrp = 2;
			}
			if (UDB.Matagi.ID == 29)
			{
				UDB.Matagi.ID = 27;
				wRetGrp = 2;
			}
			if (wRetGrp > 0)
			{
				if (wRetGrp == 1)
				{
					Application.LoadLevel("Guild01");
				}
				if (wRetGrp == 2)
				{
					Application.LoadLevel("Sakaba01");
				}
			}
		}
		// Code 15 returns to Guild01 with Matagi.ID 13.
		if (EnterSW == 15 && EnterCnt >= KDB.KeyResponse)
		{
			UDB.Matagi.ID = 13;
			Application.LoadLevel("Guild01");
		}
		// Code 16 queues the confirmation for ErrorSW 3 through EnterSW 995, moves Cursor110 to z
		// 100, and flags the trophy row with ID 7 the same way code 13 flags ID 1.
		if (EnterSW == 16 && EnterCnt >= KDB.KeyResponse)
		{
			EnterSW = 995;
			ErrorSW = 3;
			Vector3 wkDelCurPos = GameObject.Find("Cursor110").transform.position;
			GameObject.Find("Cursor110").transform.position = new Vector3(wkDelCurPos.x, wkDelCurPos.y, 100f);
			short wDelTrpIx = (short)Array.IndexOf(CDB.CDB21Trophy.ID, (short)7);
			if (CDB.CDB21Trophy.okSW[(int)wDelTrpIx] == 0)
			{
				CDB.CDB21Trophy.okSW[(int)wDelTrpIx] = 1;
				CDB.CDB21Trophy.flg1[(int)wDelTrpIx] = 1;
			}
		}
		// Codes 17, 18 and 19 set Matagi.ID to 17, 20 or 15 and load Guild01. Code 19 is also
		// reached from the 999 block after message 4.
		if (EnterSW >= 17 && EnterSW <= 19 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 17)
			{
				UDB.Matagi.ID = 17;
			}
			if (EnterSW == 18)
			{
				UDB.Matagi.ID = 20;
			}
			if (EnterSW == 19)
			{
				UDB.Matagi.ID = 15;
			}
			Application.LoadLevel("Guild01");
		}
		// Codes 23 and 24 call SyukinHaibun with mode 0 or 1 for the shown character
		// (ItemShort[0]), then redraw its status.
		if (EnterSW >= 23 && EnterSW <= 24 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 23)
			{
				CKansu.SyukinHaibun(0, UDB.Matagi.ItemShort[0]);
			}
			if (EnterSW == 24)
			{
				CKansu.SyukinHaibun(1, UDB.Matagi.ItemShort[0]);
			}
			StatusSet(0, UDB.Matagi.ItemShort[0]);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 25: Matagi.ID 2 loads Camp as 6; 26 and 28 load Sakaba01 as 27 and 23. No result
		// matches a later test.
		if (EnterSW == 25 && EnterCnt >= KDB.KeyResponse)
		{
			if (UDB.Matagi.ID == 2)
			{
				UDB.Matagi.ID = 6;
				Application.LoadLevel("Camp");
			}
			if (UDB.Matagi.ID == 26)
			{
				UDB.Matagi.ID = 27;
				Application.LoadLevel("Sakaba01");
			}
			if (UDB.Matagi.ID == 28)
			{
				UDB.Matagi.ID = 23;
				Application.LoadLevel("Sakaba01");
			}
		}
		// Codes 31–40 pick slot 1–10 (wkSjPos = EnterSW − 30, so 36 is slot 6). HaveItem1 returns
		// a comma list whose fields 0, 1 and 2 are parsed into wkUItmID, wkUItmSk and wkUItmSb.
		// Slots 1–5 use ObjSet 12 or 14; slots 6–10 use 13 or 15.
		if (EnterSW >= 31 && EnterSW <= 40 && EnterCnt >= KDB.KeyResponse)
		{
			wkSjPos = (short)(EnterSW - 30);
			string[] wkSjItm = CKansu.HaveItem1(UDB.Matagi.ItemShort[0], wkSjPos).Split(new char[]
			{
				','
			});
			// wkItmStsArg is 'itemID,characterID,slot', the same form StatusItemSet gets in code
			// 56.
			string wkItmStsArg = wkSjItm[0] + "," + UDB.Matagi.ItemShort[0] + "," + wkSjPos;
			// wkMoraID above 0 is the mode started further down in this block: it holds the
			// character whose slot was picked then. Picking a slot now calls CDB02Watas with the
			// shown character, the slot and wkMoraID, then switches the shown character to
			// wkMoraID.
			if (wkMoraID > 0)
			{
				wkUItmID = short.Parse(wkSjItm[0]);
				wkUItmSk = short.Parse(wkSjItm[1]);
				wkUItmSb = short.Parse(wkSjItm[2]);
				// When wkUItmSb is 1 and wkWatSob is 0, the ErrorSW 9 prompt comes first, and
				// wkWatSob 1 records that it came from this path.
				if (wkWatSob == 0 && wkUItmSb == 1)
				{
					wkWatSob = 1;
					EnterSW = 995;
					ErrorSW = 9;
					return;
				}
				else
				{
					GameObject.Find("CameraSub1").camera.enabled = false;
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, wkMoraID);
					UDB.Matagi.ItemShort[0] = wkMoraID;
					StatusSet(0, UDB.Matagi.ItemShort[0]);
					ItemTextSet(2);
					CtrlSW = 1;
					// 999 is a marker that skips the wkMoraID == 0 block below in this pass; the
					// check after it turns 999 back into 0.
					wkMoraID = 999;
					wkMoraPs = 0;
					wkWatSob = 0;
					// Field 8 of the PartyMembers list is the text shown in Gui26PtMm; every place
					// that changes the shown character sets it from this field.
					string[] wkMoraPtMem = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(new char[]
					{
						','
					});
					GameObject.Find("Gui26PtMm").guiText.text = wkMoraPtMem[8];
					if (UDB.Matagi.ID != 30)
					{
						GameObject.Find("Gui00Title").guiText.text = "道具";
					}
					if (UDB.Matagi.ID == 30)
					{
						GameObject.Find("Gui00Title").guiText.text = "預ける";
					}
					// ManualSaveSort takes a comma-separated selector string: '2' here, and
					// '2,12', '2,6', '1,2', '3' or '1,5,7' elsewhere.
					CPositionSet.ManualSaveSort("2");
					// Cursor290 comes forward at z -140 on layer 8 where Cursor29w was, and
					// Cursor29w is parked at z 100 on layer 0.
					Vector3 wkMoraCurPos = GameObject.Find("Cursor29w").transform.position;
					GameObject.Find("Cursor290").layer = 8;
					GameObject.Find("Cursor29w").layer = 0;
					GameObject.Find("Cursor290").transform.position = new Vector3(wkMoraCurPos.x, wkMoraCurPos.y, -140f);
					GameObject.Find("Cursor29w").transform.position = new Vector3(wkMoraCurPos.x, wkMoraCurPos.y, 100f);
					CPositionSet.KeyImageDepth(0);
					ItemCursorPos(1);
				}
			}
			// With wkMoraID at 0, UseKeng decides what a slot press does. At 1 or more it opens
			// the slot menu or starts the wkMoraID mode; at 0 it only shows details.
			if (wkMoraID == 0)
			{
				if (UseKeng >= 1)
				{
					GameObject.Find("CameraSub").camera.enabled = true;
					Vector3 wkSelCurPos = GameObject.Find("Cursor290").transform.position;
					GameObject.Find("Cursor290").transform.position = new Vector3(wkSelCurPos.x, wkSelCurPos.y, 100f);
					GameObject.Find("Cursor29w").transform.position = new Vector3(wkSelCurPos.x, wkSelCurPos.y, -110f);
					// When the slot's first field is empty, the shown character and slot go into
					// wkMoraID and wkMoraPs, and CtrlSW becomes 12 (slots 1–5) or 13 (slots 6–10).
					if (wkSjItm[0] == string.Empty)
					{
						wkMoraID = UDB.Matagi.ItemShort[0];
						wkMoraPs = wkSjPos;
						GameObject.Find("StaItmSelWk").layer = 0;
						GameObject.Find("StaItmSelWk").transform.position = new Vector3(-150f, -70f, 100f);
						if (EnterSW <= 35)
						{
							ObjSet(14);
							CtrlSW = 12;
						}
						if (EnterSW >= 36)
						{
							ObjSet(15);
							CtrlSW = 13;
						}
						CPositionSet.KeyImageDepth(9);
						ObjTextUpd(5);
					}
					else
					{
						// Otherwise the slot menu opens. ObjTextUpd(2) and ItemUseSWChk get the
						// parsed fields, and CtrlSW 3 (slots 1–5) or 4 (slots 6–10) is set; many
						// later blocks branch on these two values.
						GameObject.Find("StaItmSelWk").layer = 9;
						GameObject.Find("Cursor110").layer = 9;
						wkUItmID = short.Parse(wkSjItm[0]);
						wkUItmSk = short.Parse(wkSjItm[1]);
						wkUItmSb = short.Parse(wkSjItm[2]);
						ObjTextUpd(2);
						ItemUseSWChk(wkUItmID, wkUItmSk, wkUItmSb);
						if (EnterSW <= 35)
						{
							ObjSet(12);
							CtrlSW = 3;
						}
						if (EnterSW >= 36)
						{
							ObjSet(13);
							CtrlSW = 4;
						}
					}
				}
				// When field 1 is 0, message 2 is queued instead of details. Otherwise the details
				// panel opens, the current mode goes into wkCtrlSv, and CtrlSW becomes 2 until
				// code 43 restores it.
				if (UseKeng == 0)
				{
					if (short.Parse(wkSjItm[1]) == 0)
					{
						ErrorSW = 2;
						EnterSW = 998;
						Vector3 wkViewCurPos = GameObject.Find("Cursor110").transform.position;
						GameObject.Find("Cursor110").transform.position = new Vector3(wkViewCurPos.x, wkViewCurPos.y, 100f);
						return;
					}
					else
					{
						GameObject.Find("ScriptItemStatus").SendMessage("StatusItemSet", wkItmStsArg);
						GameObject.Find("CameraItemStatus").camera.enabled = true;
						wkCtrlSv = CtrlSW;
						CtrlSW = 2;
					}
				}
			}
			// Clears the marker set after a finished CDB02Watas step.
			if (wkMoraID == 999)
			{
				wkMoraID = 0;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 41 cycles KDB.KDBItemSW 0→1→2→0 and redraws the list; the cursor is placed again
		// only when wkMoraID is 0.
		if (EnterSW == 41 && EnterCnt >= KDB.KeyResponse)
		{
			KDB.KDBItemSW++;
			if (KDB.KDBItemSW > 2)
			{
				KDB.KDBItemSW = 0;
			}
			ItemTextSet(2);
			if (wkMoraID == 0)
			{
				ItemCursorPos(1);
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 42 leaves the item view. Matagi.ID 30 loads Sakaba01 as 31. Otherwise Pow and Dex
		// get back the texts in wkPowSv and wkDexSv, the wkMoraID fields are cleared, and CtrlSW
		// becomes 0.
		if (EnterSW == 42 && EnterCnt >= KDB.KeyResponse)
		{
			if (UDB.Matagi.ID == 30)
			{
				UDB.Matagi.ID = 31;
				Application.LoadLevel("Sakaba01");
			}
			else
			{
				GameObject.Find("Gui01Pow").guiText.text = wkPowSv;
				GameObject.Find("Gui02Dex").guiText.text = wkDexSv;
				ObjSet(1);
				ItemTextSet(1);
				GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
				wkMoraID = 0;
				wkMoraPs = 0;
				CtrlSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		// Code 43 closes the details panel, restores the CtrlSW saved in wkCtrlSv, and redraws the
		// menu half for 3 or 4.
		if (EnterSW == 43 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("CameraItemStatus").camera.enabled = false;
			if (UDB.Matagi.ID != 30)
			{
				GameObject.Find("Gui00Title").guiText.text = "道具";
			}
			if (UDB.Matagi.ID == 30)
			{
				GameObject.Find("Gui00Title").guiText.text = "預ける";
			}
			CPositionSet.KeyImageDepth(0);
			CtrlSW = wkCtrlSv;
			EnterSW = 0;
			EnterCnt = 0;
			if (CtrlSW == 3)
			{
				ObjSet(12);
			}
			if (CtrlSW == 4)
			{
				ObjSet(13);
			}
			ItemTextSet(2);
			if (UseKeng == 1)
			{
				ItemCursorPos(1);
			}
			// A restored mode of 7 or 8 chains to code 60, and 116 or 117 to code 186, with
			// EnterCnt preset. Both blocks come later in Update, so they run in this same frame.
			if (CtrlSW >= 7 && CtrlSW <= 8)
			{
				EnterCnt = KDB.KeyResponse;
				EnterSW = 60;
			}
			if (CtrlSW >= 116 && CtrlSW <= 117)
			{
				EnterCnt = KDB.KeyResponse;
				EnterSW = 186;
			}
		}
		// Code 50: when wkUItmSb is 1 and wkSokSob is 0, the ErrorSW 9 prompt comes first. A yes
		// that succeeds leaves wkSokSob at 2, so when code 50 comes again the slot goes straight
		// to CDB12Insert.
		if (EnterSW == 50 && EnterCnt >= KDB.KeyResponse)
		{
			if (wkSokSob == 0 && wkUItmSb == 1)
			{
				GameObject.Find("CameraSub").camera.enabled = false;
				GameObject.Find("Cursor29w").layer = 0;
				CPositionSet.KeyImageDepth(0);
				wkSokSob = 1;
				wkCtrlSv = CtrlSW;
				EnterSW = 995;
				ErrorSW = 9;
				return;
			}
			else
			{
				// When CDB12Insert returns 1, message 13 is queued, and its 999 step loads
				// Sakaba01 with Matagi.ID 31; ManualSaveSort runs only for other results.
				short wSokFull = CDBSort.CDB12Insert(UDB.Matagi.ItemShort[0], wkSjPos);
				CPositionSet.KeyImageDepth(0);
				GameObject.Find("CameraSub").camera.enabled = false;
				GameObject.Find("CameraSub1").camera.enabled = false;
				Vector3 wkSokCurPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Cursor29w").transform.position = new Vector3(wkSokCurPos.x, wkSokCurPos.y, 100f);
				GameObject.Find("Cursor290").transform.position = new Vector3(wkSokCurPos.x, wkSokCurPos.y, -110f);
				GameObject.Find("StaItmSelWk").transform.position = new Vector3(130f, -50f, 100f);
				GameObject.Find("Cursor110").transform.position = new Vector3(-240f, -267f, 100f);
				GameObject.Find("Cursor110").layer = 0;
				CPositionSet.KeyImageDepth(0);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
				ItemTextSet(2);
				ItemCursorPos(1);
				if (wSokFull == 1)
				{
					ErrorSW = 13;
					EnterSW = 998;
					return;
				}
				else
				{
					CPositionSet.ManualSaveSort("2,12");
				}
			}
		}
		// Code 51 calls CDB02Soubi when wkUItmSb is 0 and CDB02SoubiKaijo when it is 1. Status is
		// taken with StatusSet mode 1 before the change and mode 2 after it. SbHen field 0 at or
		// below 0 counts as success; above 0 queues message 5.
		if (EnterSW == 51 && EnterCnt >= KDB.KeyResponse)
		{
			short pc_ID = UDB.Matagi.ItemShort[0];
			short wSbGen = 0;
			Vector3 wkSbCurPos = GameObject.Find("Cursor290").transform.position;
			GameObject.Find("Cursor290").transform.position = new Vector3(wkSbCurPos.x, wkSbCurPos.y, 100f);
			StatusSet(1, UDB.Matagi.ItemShort[0]);
			if (wkUItmSb == 0)
			{
				SbHen = CDBSort.CDB02Soubi(pc_ID, wkSjPos).Split(new char[]
				{
					','
				});
			}
			if (wkUItmSb == 1)
			{
				SbHen = CDBSort.CDB02SoubiKaijo(pc_ID, wkSjPos, 0).Split(new char[]
				{
					','
				});
			}
			CDBSort.CDB02SortKojin(pc_ID);
			// When CDB02SoubiGen returns 1, its fixed line goes into the first empty one of SbHen
			// fields 5, 6 and 7, and the flag is cleared so only one is filled. For example, with
			// field 5 set and field 6 empty, the line lands in 6. These fields are the extra lines
			// of message 5.
			wSbGen = CDBSort.CDB02SoubiGen(pc_ID);
			if (wSbGen == 1 && SbHen[5] == string.Empty)
			{
				SbHen[5] = "・能力値の足りない武具があります";
				wSbGen = 0;
			}
			if (wSbGen == 1 && SbHen[6] == string.Empty)
			{
				SbHen[6] = "・能力値の足りない武具があります";
				wSbGen = 0;
			}
			if (wSbGen == 1 && SbHen[7] == string.Empty)
			{
				SbHen[7] = "・能力値の足りない武具があります";
				wSbGen = 0;
			}
			// After CDB02SortKojin the item may sit elsewhere, so the first CDB02SyojiItem row
			// with this character and item ID gives the position sent to SoubiCursorNew; 0 is sent
			// if no row matches.
			if (short.Parse(SbHen[0]) <= 0)
			{
				short wSjCnt = (short)CDB.CDB02SyojiItem.ID.Length;
				short wSbNewPos = 0;
				for (short wSjRow = 0; wSjRow < wSjCnt; wSjRow += 1)
				{
					if (CDB.CDB02SyojiItem.ID[(int)wSjRow] == UDB.Matagi.ItemShort[0] && CDB.CDB02SyojiItem.ItemID[(int)wSjRow] == wkUItmID)
					{
						wSbNewPos = CDB.CDB02SyojiItem.Pos[(int)wSjRow];
						break;
					}
				}
				GameObject.Find("Script_Assist").SendMessage("SoubiCursorNew", wSbNewPos);
				StatusSet(2, UDB.Matagi.ItemShort[0]);
				ItemSoubiHikaku();
				CDBSort.CDB03UpdateKari(UDB.Matagi.ItemShort[0]);
				// CtrlSW 11 is set here and by the successful 996 answers for ErrorSW 9 and 11.
				CtrlSW = 11;
				EnterSW = 0;
				EnterCnt = 0;
			}
			if (short.Parse(SbHen[0]) > 0)
			{
				ErrorSW = 5;
				EnterSW = 998;
			}
			ItemCursorPos(1);
		}
		// Code 52: when wkUItmSb is 1 and wkWatSob is 0, the ErrorSW 9 prompt comes first. After a
		// successful yes, wkWatSob is 2: CameraSub is enabled, CameraSub1 disabled, Cursor29w and
		// Arrow go to layer 9, and the mode kept in wkCtrlSv comes back.
		if (EnterSW == 52 && EnterCnt >= KDB.KeyResponse)
		{
			if (wkWatSob == 0 && wkUItmSb == 1)
			{
				GameObject.Find("CameraSub").camera.enabled = false;
				GameObject.Find("Cursor29w").layer = 0;
				CPositionSet.KeyImageDepth(0);
				wkWatSob = 1;
				wkCtrlSv = CtrlSW;
				EnterSW = 995;
				ErrorSW = 9;
				return;
			}
			else
			{
				if (wkWatSob == 2)
				{
					GameObject.Find("CameraSub").camera.enabled = true;
					GameObject.Find("CameraSub1").camera.enabled = false;
					GameObject.Find("Cursor29w").layer = 9;
					GameObject.Find("Arrow").layer = 9;
					CPositionSet.KeyImageDepth(9);
					CtrlSW = wkCtrlSv;
					// The Arrow points at the chosen slot: slots 1–5 at x 5, slots 6–10 at x -5,
					// with y 130, 50, -30, -110 and -190 for the first to fifth slot of each half.
					if (CtrlSW == 3)
					{
						GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 270f);
						GameObject.Find("Arrow").renderer.material.color = (Color)KDB.Iro[0];
						if (wkSjPos == 1)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, 130f, -150f);
						}
						if (wkSjPos == 2)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, 50f, -150f);
						}
						if (wkSjPos == 3)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, -30f, -150f);
						}
						if (wkSjPos == 4)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, -110f, -150f);
						}
						if (wkSjPos == 5)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(5f, -190f, -150f);
						}
					}
					if (CtrlSW == 4)
					{
						GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 8f, 90f);
						GameObject.Find("Arrow").renderer.material.color = (Color)KDB.Iro[0];
						if (wkSjPos == 6)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, 130f, -150f);
						}
						if (wkSjPos == 7)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, 50f, -150f);
						}
						if (wkSjPos == 8)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, -30f, -150f);
						}
						if (wkSjPos == 9)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, -110f, -150f);
						}
						if (wkSjPos == 10)
						{
							GameObject.Find("Arrow").transform.position = new Vector3(-5f, -190f, -150f);
						}
					}
				}
				ItemCursorPos(1);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				// CtrlSW 3 becomes 5 with ObjSet 14, and 4 becomes 6 with ObjSet 15; wkUItmSb and
				// wkCtrlSv are then cleared.
				if (CtrlSW == 3)
				{
					CtrlSW = 5;
					ObjSet(14);
				}
				if (CtrlSW == 4)
				{
					CtrlSW = 6;
					ObjSet(15);
				}
				ObjTextUpd(3);
				wkUItmSb = 0;
				wkCtrlSv = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		// Code 53 uses the item in wkSjPos. Its ID range picks the table holding its ActID:
		// 2000–2999 UDB06Buki, 3000–3999 UDB07Bougu, 6000–6999 UDB10Item. The TaiKBN of that
		// action in UDB05Action picks the branch below.
		if (EnterSW == 53 && EnterCnt >= KDB.KeyResponse)
		{
			string[] wkUseItm = CKansu.HaveItem1(UDB.Matagi.ItemShort[0], wkSjPos).Split(new char[]
			{
				','
			});
			short wUseItmID = short.Parse(wkUseItm[0]);
			short wItmTbIx = 0;
			short wItmTaiKbn = 0;
			if (wUseItmID >= 2000 && wUseItmID <= 2999)
			{
				wItmTbIx = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wUseItmID);
				wkMgcID = (short)UDB.UDB06Buki.ActID[(int)wItmTbIx];
			}
			if (wUseItmID >= 3000 && wUseItmID <= 3999)
			{
				wItmTbIx = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)wUseItmID);
				wkMgcID = (short)UDB.UDB07Bougu.ActID[(int)wItmTbIx];
			}
			if (wUseItmID >= 6000 && wUseItmID <= 6999)
			{
				wItmTbIx = (short)Array.IndexOf(UDB.UDB10Item.ID, (int)wUseItmID);
				wkMgcID = (short)UDB.UDB10Item.ActID[(int)wItmTbIx];
			}
			wkMgcIx = (short)Array.IndexOf(UDB.UDB05Action.ID, (int)wkMgcID);
			wItmTaiKbn = (short)UDB.UDB05Action.TaiKBN[(int)wkMgcIx];
			// wkMgcKakuU becomes [item ID, slot, 0, 9]. Codes 193 and 194, the ErrorSW 16 dialog
			// and its answers test the 9 in field 3 to return to the item list (CtrlSW 1) instead
			// of the magic list (102).
			wkMgcKakuU[0] = wUseItmID;
			wkMgcKakuU[1] = wkSjPos;
			wkMgcKakuU[2] = 0;
			wkMgcKakuU[3] = 9;
			// TaiKBN 1: ObjSet 31 or 32 by menu half, then CtrlSW += 13, so 3 becomes 16 and 4
			// becomes 17.
			if (wItmTaiKbn == 1)
			{
				if (CtrlSW == 3)
				{
					ObjSet(31);
				}
				if (CtrlSW == 4)
				{
					ObjSet(32);
				}
				ObjTextUpd(6);
				CtrlSW += 13;
				GameObject.Find("Script_Assist").SendMessage("ColorJtyPtMen");
			}
			// TaiKBN 2 or 12 casts at once. For action 183, wkAreaInt[1] of 0 queues the ErrorSW
			// 16 question; a yes sets wkAreaInt[1] to 1 and re-enters code 53, and on that pass
			// the cast goes ahead.
			if (wItmTaiKbn == 2 || wItmTaiKbn == 12)
			{
				if (wkMgcID == 183 && UDB.wkArea.wkAreaInt[1] == 0)
				{
					CtrlSW = 995;
					EnterSW = 995;
					EnterCnt = 0;
					ErrorSW = 16;
					return;
				}
				// The cast argument is 'character,action,k0,k1,k2,k3,target', here with target 0;
				// every MgcInCampMain call in this method uses this layout.
				string wkItmCastArg = string.Empty;
				wkItmCastArg = wkItmCastArg + UDB.Matagi.ItemShort[0] + ",";
				wkItmCastArg = wkItmCastArg + wkMgcID + ",";
				wkItmCastArg = wkItmCastArg + wkMgcKakuU[0] + ",";
				wkItmCastArg = wkItmCastArg + wkMgcKakuU[1] + ",";
				wkItmCastArg = wkItmCastArg + wkMgcKakuU[2] + ",";
				wkItmCastArg = wkItmCastArg + wkMgcKakuU[3] + ",";
				wkItmCastArg += "0";
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", wkItmCastArg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				CtrlSW = 1;
				ErrorSW = 30;
			}
			// TaiKBN 8 stores 'character,x,y,z,layer,Matagi.ID' of Cursor29w in
			// UDB.Matagi.ItemString[0] before the cast is sent, and recolours Cursor110 to
			// Iro[15].
			if (wItmTaiKbn == 8)
			{
				string wkItmMapArg = string.Empty;
				string wkItmMapSv = string.Empty;
				Vector3 wkItmMapPos = GameObject.Find("Cursor29w").transform.position;
				int wkItmMapLy = GameObject.Find("Cursor29w").layer;
				float wkItmMapX = wkItmMapPos.x;
				float wkItmMapY = wkItmMapPos.y;
				float wkItmMapZ = wkItmMapPos.z;
				wkItmMapSv = wkItmMapSv + UDB.Matagi.ItemShort[0] + ",";
				wkItmMapSv = wkItmMapSv + wkItmMapX + ",";
				wkItmMapSv = wkItmMapSv + wkItmMapY + ",";
				wkItmMapSv = wkItmMapSv + wkItmMapZ + ",";
				wkItmMapSv = wkItmMapSv + wkItmMapLy + ",";
				wkItmMapSv += UDB.Matagi.ID;
				wkItmMapArg = wkItmMapArg + UDB.Matagi.ItemShort[0] + ",";
				wkItmMapArg = wkItmMapArg + wkMgcID + ",";
				wkItmMapArg = wkItmMapArg + wkMgcKakuU[0] + ",";
				wkItmMapArg = wkItmMapArg + wkMgcKakuU[1] + ",";
				wkItmMapArg = wkItmMapArg + wkMgcKakuU[2] + ",";
				wkItmMapArg = wkItmMapArg + wkMgcKakuU[3] + ",";
				wkItmMapArg += "0";
				UDB.Matagi.ItemString[0] = wkItmMapSv;
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", wkItmMapArg);
				GameObject.Find("Cursor110").renderer.material.color = (Color)KDB.Iro[15];
				ErrorSW = 30;
			}
			// TaiKBN 9 opens warp entry. Cursor29w takes Cursor290's place and layer, the wkWarpMv
			// offsets start at 0, CtrlSW 118 is set, and Cursor290's 'x,y,z' is kept in
			// wkAreaStr[0] for code 194.
			if (wItmTaiKbn == 9)
			{
				Vector3 wkItmWarpPos = GameObject.Find("Cursor290").transform.position;
				int wkItmWarpLy = GameObject.Find("Cursor290").layer;
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjSet2", (short)33);
				CPositionSet.KeyImageDepth(11);
				GameObject.Find("CameraSub").camera.enabled = true;
				GameObject.Find("CameraSub1").camera.enabled = true;
				GameObject.Find("Cursor29w").transform.position = wkItmWarpPos;
				GameObject.Find("Cursor29w").layer = wkItmWarpLy;
				GameObject.Find("Cursor290").transform.position = new Vector3(wkItmWarpPos.x, wkItmWarpPos.y, 100f);
				GameObject.Find("Cursor290").layer = 0;
				GameObject.Find("Cursor190").layer = 0;
				GameObject.Find("Arrow").transform.position = new Vector3(0f, 0f, 100f);
				GameObject.Find("Arrow").layer = 0;
				wkWarpMv = new short[3];
				CtrlSW = 118;
				UDB.wkArea.wkAreaStr[0] = wkItmWarpPos.x + "," + wkItmWarpPos.y + "," + wkItmWarpPos.z;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 54: an item ID in 4000–4999 goes to CDB06Insert and is removed from the slot, then
		// code 58 is chained with EnterCnt preset; that block is later in Update, so the menu
		// closes in this frame. Any other ID is sent to SPMain as 'character,item,slot'.
		if (EnterSW == 54 && EnterCnt >= KDB.KeyResponse)
		{
			short wIsSozai = 0;
			if (wkUItmID >= 4000 && wkUItmID <= 4999)
			{
				wIsSozai = 1;
			}
			if (wIsSozai == 1)
			{
				CDBSort.CDB06Insert(wkUItmID);
				CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				CPositionSet.ManualSaveSort("2,6");
				EnterSW = 58;
				EnterCnt = KDB.KeyResponse;
			}
			if (wIsSozai == 0)
			{
				string wkSPArg = UDB.Matagi.ItemShort[0] + "," + wkUItmID + "," + wkSjPos;
				Vector3 wkSPCurPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Script_SP").SendMessage("SPMain", wkSPArg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				GameObject.Find("CameraSub").camera.enabled = false;
				GameObject.Find("CameraSub1").camera.enabled = false;
				GameObject.Find("StaItmSelWk").transform.position = new Vector3(150f, -70f, 100f);
				GameObject.Find("Cursor110").transform.position = new Vector3(-240f, -267f, 100f);
				GameObject.Find("Arrow").transform.position = new Vector3(0f, 0f, 100f);
				GameObject.Find("Cursor29w").transform.position = new Vector3(wkSPCurPos.x, wkSPCurPos.y, 100f);
				GameObject.Find("Cursor290").transform.position = new Vector3(wkSPCurPos.x, wkSPCurPos.y, -110f);
				GameObject.Find("StaItmSelWk").layer = 0;
				GameObject.Find("Cursor29w").layer = 0;
				GameObject.Find("Cursor110").layer = 0;
				GameObject.Find("Arrow").layer = 0;
				CPositionSet.KeyImageDepth(0);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				ItemTextSet(2);
				ErrorSW = 999;
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
				CPositionSet.ManualSaveSort("1,2");
			}
		}
		// Code 55 branches on the current text of Gui16B, so these literals must match that label
		// exactly. With the first, CtrlSW 3 or 4 becomes 7 or 8; with the second, CtrlSW += 11
		// (3→14, 4→15).
		if (EnterSW == 55 && EnterCnt >= KDB.KeyResponse)
		{
			if (GameObject.Find("Gui16B").guiText.text == "識別")
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				if (CtrlSW == 3)
				{
					CtrlSW = 7;
					ObjSet(14);
				}
				if (CtrlSW == 4)
				{
					CtrlSW = 8;
					ObjSet(15);
				}
				ObjTextUpd(4);
			}
			if (GameObject.Find("Gui16B").guiText.text == "名称")
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				CtrlSW += 11;
				ObjSet(18);
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 56 picks a mode. Mode 1 opens the details panel the same way as the UseKeng 0 slot
		// press. Mode 2 runs SikibetuAutoSect, whose return value becomes ErrorSW for the message
		// box.
		if (EnterSW == 56 && EnterCnt >= KDB.KeyResponse)
		{
			short wDtlMode = 0;
			// From CtrlSW 3 or 4 the mode depends on Gui17B's label; from 7 or 8 it is always the
			// details panel.
			if (CtrlSW >= 3 && CtrlSW <= 4 && GameObject.Find("Gui17B").guiText.text == "詳細")
			{
				wDtlMode = 1;
			}
			if (CtrlSW >= 3 && CtrlSW <= 4 && GameObject.Find("Gui17B").guiText.text != "詳細")
			{
				wDtlMode = 2;
			}
			if (CtrlSW >= 7 && CtrlSW <= 8)
			{
				wDtlMode = 1;
			}
			if (wDtlMode == 1)
			{
				short pc_ID2 = UDB.Matagi.ItemShort[0];
				string[] wkDtlItm = CKansu.HaveItem1(pc_ID2, wkSjPos).Split(new char[]
				{
					','
				});
				string wkDtlArg = wkDtlItm[0] + "," + pc_ID2 + "," + wkSjPos;
				GameObject.Find("ScriptItemStatus").SendMessage("StatusItemSet", wkDtlArg);
				GameObject.Find("CameraItemStatus").camera.enabled = true;
				wkCtrlSv = CtrlSW;
				CtrlSW = 2;
				EnterSW = 0;
				EnterCnt = 0;
			}
			if (wDtlMode == 2)
			{
				ErrorSW = SikibetuAutoSect();
				EnterSW = 998;
				EnterCnt = 0;
				// zSkTbIx is reset so that the 999 step for ErrorSW 21–22 walks zSkPCID from index
				// 0, one message per entry.
				zSkTbIx = 0;
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				ItemTextSet(2);
			}
		}
		// Code 57 queues the ErrorSW 11 dialog; the 995 block is further down and builds it in
		// this frame.
		if (EnterSW == 57 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
			Vector3 wkSuteCurPos = GameObject.Find("Cursor290").transform.position;
			GameObject.Find("Cursor290").transform.position = new Vector3(wkSuteCurPos.x, wkSuteCurPos.y, 100f);
			GameObject.Find("Cursor29w").transform.position = new Vector3(wkSuteCurPos.x, wkSuteCurPos.y, -110f);
			GameObject.Find("Cursor29w").layer = 0;
			EnterSW = 995;
			ErrorSW = 11;
			EnterCnt = 0;
		}
		// Codes 58–60 close the slot submenu and return to CtrlSW 1. Code 59 also moves
		// StaItmSobWK aside, shows the Arrow, and deletes the slot's item when wkWatSob is 4, the
		// value a successful ErrorSW 11 yes leaves.
		if (EnterSW >= 58 && EnterSW <= 60 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("CameraSub").camera.enabled = false;
			GameObject.Find("CameraSub1").camera.enabled = false;
			Vector3 wkCloseCurPos = GameObject.Find("Cursor29w").transform.position;
			GameObject.Find("Cursor29w").transform.position = new Vector3(wkCloseCurPos.x, wkCloseCurPos.y, 100f);
			GameObject.Find("Cursor290").transform.position = new Vector3(wkCloseCurPos.x, wkCloseCurPos.y, -110f);
			GameObject.Find("StaItmSelWk").transform.position = new Vector3(130f, -50f, 100f);
			GameObject.Find("Cursor110").transform.position = new Vector3(-240f, -267f, 100f);
			GameObject.Find("Cursor110").layer = 0;
			CPositionSet.KeyImageDepth(0);
			if (EnterSW == 59)
			{
				GameObject.Find("StaItmSobWK").transform.position = new Vector3(0f, 4000f, 100f);
				GameObject.Find("Arrow").transform.position = new Vector3(0f, -245f, -150f);
				GameObject.Find("Arrow").layer = 9;
				if (wkWatSob == 4)
				{
					GameObject.Find("Cursor29w").layer = 9;
					CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
				}
			}
			// The character's list is re-sorted only when wkSokSob and wkWatSob are both 0.
			if (wkSokSob == 0 && wkWatSob == 0)
			{
				CDBSort.CDB02SortKojin(UDB.Matagi.ItemShort[0]);
			}
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
			CtrlSW = 1;
			EnterSW = 0;
			EnterCnt = 0;
			ItemTextSet(2);
			ItemCursorPos(1);
			// wkSziSik is set by the 999 step after message 8 for an item in 4000–4999.
			// KDB.SozaiAuto 1 stores the item with CDB06Insert at once; 0 queues the ErrorSW 12
			// question. The flag is cleared either way.
			if (wkSziSik == 1)
			{
				if (KDB.SozaiAuto == 1)
				{
					CDBSort.CDB06Insert(wkUItmID);
					CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
					StatusSet(0, UDB.Matagi.ItemShort[0]);
					CPositionSet.ManualSaveSort("2,6");
					ItemTextSet(2);
					ItemCursorPos(1);
				}
				if (KDB.SozaiAuto == 0)
				{
					GameObject.Find("Cursor290").transform.position = new Vector3(wkCloseCurPos.x, wkCloseCurPos.y, 100f);
					EnterSW = 995;
					ErrorSW = 12;
				}
				wkSziSik = 0;
			}
		}
		// Codes 61–66 pick party member 1–6, whose ID is field EnterSW − 60 of PartyMembers (63 →
		// field 3). With wkMoraID above 0, the shown character becomes that member; otherwise
		// CDB02Watas is called with the slot and that member.
		if (EnterSW >= 61 && EnterSW <= 66 && EnterCnt >= KDB.KeyResponse)
		{
			string[] wkPtSelMem = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(new char[]
			{
				','
			});
			if (wkMoraID > 0)
			{
				if (EnterSW == 61)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(wkPtSelMem[1]);
				}
				if (EnterSW == 62)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(wkPtSelMem[2]);
				}
				if (EnterSW == 63)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(wkPtSelMem[3]);
				}
				if (EnterSW == 64)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(wkPtSelMem[4]);
				}
				if (EnterSW == 65)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(wkPtSelMem[5]);
				}
				if (EnterSW == 66)
				{
					UDB.Matagi.ItemShort[0] = short.Parse(wkPtSelMem[6]);
				}
				// The list is fetched again because field 8 belongs to whoever is now shown.
				wkPtSelMem = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(new char[]
				{
					','
				});
				GameObject.Find("Gui26PtMm").guiText.text = wkPtSelMem[8];
				StatusSet(1, UDB.Matagi.ItemShort[0]);
				ItemTextSet(2);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
				ItemCursorPos(1);
			}
			else
			{
				if (EnterSW == 61)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(wkPtSelMem[1]));
				}
				if (EnterSW == 62)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(wkPtSelMem[2]));
				}
				if (EnterSW == 63)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(wkPtSelMem[3]));
				}
				if (EnterSW == 64)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(wkPtSelMem[4]));
				}
				if (EnterSW == 65)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(wkPtSelMem[5]));
				}
				if (EnterSW == 66)
				{
					CDBSort.CDB02Watas(UDB.Matagi.ItemShort[0], wkSjPos, short.Parse(wkPtSelMem[6]));
				}
				// StatusSet runs in mode 1 on the shown character, and the layout returns to the
				// item list with the cursors reset the same way as after the wkMoraID step.
				StatusSet(1, UDB.Matagi.ItemShort[0]);
				ItemTextSet(2);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				ObjTextUpd(2);
				GameObject.Find("CameraSub").camera.enabled = false;
				GameObject.Find("StaItmWatWk").layer = 0;
				GameObject.Find("StaItmWatWk").transform.position = new Vector3(-150f, -15f, 100f);
				GameObject.Find("Cursor110").layer = 0;
				if (UDB.Matagi.ID != 30)
				{
					GameObject.Find("Gui00Title").guiText.text = "道具";
				}
				if (UDB.Matagi.ID == 30)
				{
					GameObject.Find("Gui00Title").guiText.text = "預ける";
				}
				CPositionSet.KeyImageDepth(0);
				wkWatSob = 0;
				wkCtrlSv = 0;
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
				CPositionSet.ManualSaveSort("2");
				Vector3 wkWatCurPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Cursor290").layer = 8;
				GameObject.Find("Cursor29w").layer = 0;
				GameObject.Find("Cursor290").transform.position = new Vector3(wkWatCurPos.x, wkWatCurPos.y, -140f);
				GameObject.Find("Cursor29w").transform.position = new Vector3(wkWatCurPos.x, wkWatCurPos.y, 100f);
				ItemCursorPos(1);
			}
		}
		// Code 67 clears all the transfer fields (wkMoraID, wkMoraPs, wkCtrlSv, wkWatSob,
		// wkSokSob) and returns to CtrlSW 1.
		if (EnterSW == 67 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
			ObjTextUpd(2);
			if (UDB.Matagi.ID != 30)
			{
				GameObject.Find("Gui00Title").guiText.text = "道具";
			}
			if (UDB.Matagi.ID == 30)
			{
				GameObject.Find("Gui00Title").guiText.text = "預ける";
			}
			CPositionSet.ManualSaveSort("2");
			ItemTextSet(2);
			ItemUketoriDisp();
			CtrlSW = 1;
			wkMoraID = 0;
			wkMoraPs = 0;
			wkCtrlSv = 0;
			wkWatSob = 0;
			wkSokSob = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 71–76 call SikibetuSect on wkUItmID for member EnterSW − 70. A negative result
		// gives message 6, a positive one 7, and zero 8. Only 8 leads on, to the details panel via
		// code 56.
		if (EnterSW >= 71 && EnterSW <= 76 && EnterCnt >= KDB.KeyResponse)
		{
			string[] wkSkPtMem = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(new char[]
			{
				','
			});
			short pc_ID3 = short.Parse(wkSkPtMem[EnterSW - 70]);
			short wSkRes = SikibetuSect(wkUItmID, pc_ID3);
			if (wSkRes <= -1)
			{
				ErrorSW = 6;
			}
			if (wSkRes >= 1)
			{
				ErrorSW = 7;
			}
			if (wSkRes == 0)
			{
				ErrorSW = 8;
			}
			EnterSW = 998;
		}
		// Code 77 goes back from menu 7 or 8 to 3 or 4 and recomputes the options with
		// ItemUseSWChk.
		if (EnterSW == 77 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
			ObjTextUpd(2);
			if (CtrlSW == 7)
			{
				CtrlSW = 3;
				ObjSet(12);
			}
			if (CtrlSW == 8)
			{
				CtrlSW = 4;
				ObjSet(13);
			}
			ItemUseSWChk(wkUItmID, wkUItmSk, wkUItmSb);
			GameObject.Find("Gui00Title").guiText.text = "道具";
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 81 stores a name, 82 returns to the slot menu, and 83 loads the default name into
		// wkNameArea; 81 falls through to 82 in this pass.
		if (EnterSW >= 81 && EnterSW <= 83 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 81)
			{
				short pc_ID4 = UDB.Matagi.ItemShort[0];
				string[] wkRenItm = CKansu.HaveItem1(pc_ID4, wkSjPos).Split(new char[]
				{
					','
				});
				// A name equal to field 7, or null, is stored as empty; CMoji.HenMoji converts the
				// text before it goes into UseName at wkSjIx.
				if (wkNameArea == wkRenItm[7])
				{
					wkNameArea = string.Empty;
				}
				if (wkNameArea == string.Empty || wkNameArea == null)
				{
					wkNameArea = string.Empty;
				}
				wkNameArea1 = CMoji.HenMoji(wkNameArea);
				CDB.CDB02SyojiItem.UseName[(int)wkSjIx] = wkNameArea1;
				ItemTextSet(2);
				EnterSW = 82;
			}
			if (EnterSW == 82)
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)18);
				GameObject.Find("StaItmSelWk").layer = 9;
				GameObject.Find("Cursor110").layer = 9;
				ObjTextUpd(2);
				ItemUseSWChk(wkUItmID, wkUItmSk, wkUItmSb);
				// EnterSW is set to the slot code (slot + 30) only to pick the menu half and is
				// not cleared. The 31–40 block comes earlier in Update, so it can only see this
				// value on a later frame.
				EnterSW = (short)(wkSjPos + 30);
				if (EnterSW <= 35)
				{
					ObjSet(12);
					CtrlSW = 3;
				}
				if (EnterSW >= 36)
				{
					ObjSet(13);
					CtrlSW = 4;
				}
			}
			if (EnterSW == 83)
			{
				short pc_ID5 = UDB.Matagi.ItemShort[0];
				string[] wkDefItm = CKansu.HaveItem1(pc_ID5, wkSjPos).Split(new char[]
				{
					','
				});
				wkNameArea = wkDefItm[7];
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		// Codes 101–104 open magic list MgSyubetu 2–5 (EnterSW − 99). UseMagicStr returns a comma
		// list in the order given by KDB.KDBMgcSort. MgListLen counts its entries, MgListPos is
		// the first row shown, and ItiranHyouReady gets '6,firstRow,list'.
		if (EnterSW >= 101 && EnterSW <= 104 && EnterCnt >= KDB.KeyResponse)
		{
			MgSyubetu = (short)(EnterSW - 99);
			GameObject.Find("IRe1a").guiText.text = "表示変更";
			GameObject.Find("IRe2a").guiText.text = "ソート順変更";
			GameObject.Find("IRe3a").guiText.text = "ひとつ戻る";
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			MgListStr = MgListSnd.Split(new char[]
			{
				','
			});
			MgListLen = (short)MgListStr.Length;
			MgListPos = 0;
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 105 builds the skill list the same way with prefix 8 and CtrlSW 103. The 999 step
		// after message 24 re-enters here, so the list is rebuilt after SkillForget.
		if (EnterSW == 105 && EnterCnt >= KDB.KeyResponse)
		{
			MgListSnd = CKansu.UseSkillStr(UDB.Matagi.ItemShort[0]);
			MgListStr = MgListSnd.Split(new char[]
			{
				','
			});
			MgListLen = (short)MgListStr.Length;
			MgListPos = 0;
			ItiranHyouReady(2, "8," + MgListPos + "," + MgListSnd);
			GameObject.Find("Gui00Title").guiText.text = "スキル";
			GameObject.Find("IRe1a").guiText.text = "表示変更";
			GameObject.Find("IRe2a").guiText.text = "ソート順変更";
			GameObject.Find("IRe3a").guiText.text = "ひとつ戻る";
			GameObject.Find("IRe1a").guiText.material.color = (Color)KDB.Iro[4];
			GameObject.Find("IRe2a").guiText.material.color = (Color)KDB.Iro[4];
			CtrlSW = 103;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 106 leaves magic and returns to the top layout with CtrlSW 0.
		if (EnterSW == 106 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)5);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)6);
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
			ObjSet(1);
			ItemTextSet(1);
			CtrlSW = 0;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 111–120 pick screen row EnterSW − 111, counted from MgListPos; MgListPos 10 with
		// EnterSW 113 gives list index 12.
		if (EnterSW >= 111 && EnterSW <= 120 && EnterCnt >= KDB.KeyResponse)
		{
			if (CtrlSW == 102)
			{
				MgListStr = MgListSnd.Split(new char[]
				{
					','
				});
				MgHenPos1 = (short)(MgListPos + EnterSW - 111);
				// A magic entry's first four characters parse as the action ID, and characters 4–7
				// are tested for H, T, K and X to set wkMgcKaku[0] to [3]. They are only ever set
				// to 1 here; code 128 replaces the array.
				wkMgcID = short.Parse(MgListStr[(int)MgHenPos1].Substring(0, 4));
				wkMgcIx = (short)Array.IndexOf(UDB.UDB05Action.ID, (int)wkMgcID);
				wkActIx = (short)Array.IndexOf(CDB.CDB03Action.ActID, wkMgcID);
				wkMgcSel = (short)(EnterSW - 110);
				if (MgListStr[(int)MgHenPos1].Substring(4, 1) == "H")
				{
					wkMgcKaku[0] = 1;
				}
				if (MgListStr[(int)MgHenPos1].Substring(5, 1) == "T")
				{
					wkMgcKaku[1] = 1;
				}
				if (MgListStr[(int)MgHenPos1].Substring(6, 1) == "K")
				{
					wkMgcKaku[2] = 1;
				}
				if (MgListStr[(int)MgHenPos1].Substring(7, 1) == "X")
				{
					wkMgcKaku[3] = 1;
				}
				// An odd code gives CtrlSW 104 and an even code gives 105.
				if (EnterSW % 2 == 1)
				{
					CtrlSW = 104;
				}
				if (EnterSW % 2 == 0)
				{
					CtrlSW = 105;
				}
				ObjSet(22);
				UDB.wkArea.wkAreaInt[0] = 0;
				UDB.wkArea.wkAreaInt[1] = 0;
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			// A skill entry is the whole ID. The ErrorSW 23 question is queued with the mode kept
			// in wkCtrlSv, and the return skips the reset below, so EnterSW 995 is handled on the
			// next frame.
			if (CtrlSW == 103)
			{
				MgListStr = MgListSnd.Split(new char[]
				{
					','
				});
				MgHenPos1 = (short)(MgListPos + EnterSW - 111);
				wkMgcID = short.Parse(MgListStr[(int)MgHenPos1]);
				wkMgcIx = (short)Array.IndexOf(UDB.UDB11Skill.ID, (int)wkMgcID);
				wkCtrlSv = CtrlSW;
				EnterSW = 995;
				ErrorSW = 23;
				EnterCnt = 0;
				return;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 121 cycles KDB.KDBMgcDisp 0→1→2→3→0 and redraws from the same MgListPos.
		if (EnterSW == 121 && EnterCnt >= KDB.KeyResponse)
		{
			KDB.KDBMgcDisp++;
			if (KDB.KDBMgcDisp >= 4)
			{
				KDB.KDBMgcDisp = 0;
			}
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 122 toggles KDB.KDBMgcSort between 0 and 1. The title gets its suffix for 1, and
		// the list restarts at its top row.
		if (EnterSW == 122 && EnterCnt >= KDB.KeyResponse)
		{
			if (KDB.KDBMgcSort == 0)
			{
				KDB.KDBMgcSort = 1;
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			else
			{
				KDB.KDBMgcSort = 0;
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			MgListPos = 0;
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 123–124 erase the Itiran list and return to the magic view with CtrlSW 101.
		if (EnterSW >= 123 && EnterSW <= 124 && EnterCnt >= KDB.KeyResponse)
		{
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05HP"), Gtp05M1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06MP"), Gtp06M1);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)24);
			ObjSet(21);
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			CPositionSet.KeyImageDepth(0);
			ItemTextSet(1);
			CtrlSW = 101;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 125 adds 6 to CtrlSW (104→110, 105→111), and code 156 takes it off again. If none
		// of the H, T and K flags is set, code 152 is chained with EnterCnt preset; it lies later
		// in Update, so it runs in this frame.
		if (EnterSW == 125 && EnterCnt >= KDB.KeyResponse)
		{
			CtrlSW += 6;
			ObjSet(24);
			EnterSW = 0;
			EnterCnt = 0;
			if (wkMgcKaku[0] == 0 && wkMgcKaku[1] == 0 && wkMgcKaku[2] == 0)
			{
				EnterSW = 152;
				EnterCnt = KDB.KeyResponse;
			}
		}
		// Code 126 adds 4 to CtrlSW, which code 151 takes off. KDBMgcSort is forced to 1 and the
		// list to its top row, the list is redrawn with prefix 9, and wkAreaInt[0] holds the
		// selected action.
		if (EnterSW == 126 && EnterCnt >= KDB.KeyResponse)
		{
			CtrlSW += 4;
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
			UDB.wkArea.wkAreaInt[0] = wkMgcID;
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
				KDB.KDBMgcSort = 1;
				MgListPos = 0;
			}
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			MgListStr = MgListSnd.Split(',');
			ItiranHyouReady(1, "9," + MgListPos + "," + MgListSnd);
			GameObject.Find("IRe1a").guiText.material.color = (Color)KDB.Iro[1];
			GameObject.Find("IRe2a").guiText.text = "忘れる";
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 127 adds 2 to CtrlSW, which code 132 takes off.
		if (EnterSW == 127 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
			ObjSet(23);
			CtrlSW += 2;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 128 clears the selected action and its flags, gives wkMgcKaku a fresh zeroed array,
		// and returns to CtrlSW 102.
		if (EnterSW == 128 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
			UDB.wkArea.wkAreaInt[0] = 0;
			wkMgcSel = 0;
			wkMgcID = 0;
			wkMgcIx = 0;
			wkActIx = 0;
			wkMgcKaku = new short[4];
			wkMgcStr1 = string.Empty;
			wkMgcStr2 = string.Empty;
			MgHenPos1 = 0;
			MgHenPos2 = 0;
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 131–133 follow the item-name steps. A name equal to ActName, or null, is stored
		// empty in CDB03Action.UseName at wkActIx, and 131 falls through to 132 in this pass.
		if (EnterSW >= 131 && EnterSW <= 133 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 131)
			{
				if (wkNameArea == UDB.UDB05Action.ActName[(int)wkMgcIx])
				{
					wkNameArea = string.Empty;
				}
				if (wkNameArea == string.Empty || wkNameArea == null)
				{
					wkNameArea = string.Empty;
				}
				wkNameArea1 = CMoji.HenMoji(wkNameArea);
				CDB.CDB03Action.UseName[(int)wkActIx] = wkNameArea1;
				ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
				EnterSW = 132;
			}
			if (EnterSW == 132)
			{
				CtrlSW -= 2;
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)23);
				ObjSet(22);
			}
			if (EnterSW == 133)
			{
				wkNameArea = UDB.UDB05Action.ActName[(int)wkMgcIx];
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 141–150 take row EnterSW − 141 from MgListPos. CDB08Update gets the character,
		// wkMgcID and the ID at that row. EnterSW 128 is set with EnterCnt unchanged; that block
		// is earlier, so it runs on the next frame.
		if (EnterSW >= 141 && EnterSW <= 150 && EnterCnt >= KDB.KeyResponse)
		{
			MgHenPos2 = (short)(MgListPos + EnterSW - 141);
			short prt_No1 = short.Parse(MgListStr[(int)MgHenPos2].Substring(0, 4));
			CDBSort.CDB08Update(UDB.Matagi.ItemShort[0], wkMgcID, prt_No1);
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			GameObject.Find("Cursor29w").transform.position = new Vector3(-150f, 152f, -110f);
			GameObject.Find("IRe2a").guiText.text = "ソート順変更";
			EnterSW = 128;
		}
		// Code 151 leaves the prefix-9 list and takes off the 4 added by code 126.
		if (EnterSW == 151 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("IRe2a").guiText.text = "ソート順変更";
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			CtrlSW -= 4;
			ObjSet(22);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 157 keeps CtrlSW in wkCtrlSv and queues the ErrorSW 14 question; the 995 block
		// comes later and builds it in this frame.
		if (EnterSW == 157 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Cursor190").renderer.material.color = (Color)KDB.Iro[15];
			wkCtrlSv = CtrlSW;
			CtrlSW = 995;
			EnterSW = 995;
			EnterCnt = 0;
			ErrorSW = 14;
		}
		// Code 152 casts the selected action. wkMgcKakuU[0] to [2] are 1 when GuiMu2 to GuiMu4
		// show colour Iro[3], which codes 153–155 toggle; [3] copies the X flag.
		if (EnterSW == 152 && EnterCnt >= KDB.KeyResponse)
		{
			short wMgTaiKbn = (short)UDB.UDB05Action.TaiKBN[(int)wkMgcIx];
			wkMgcKakuU = new short[4];
			if (GameObject.Find("GuiMu2").guiText.material.color == (Color)KDB.Iro[3])
			{
				wkMgcKakuU[0] = 1;
			}
			if (GameObject.Find("GuiMu3").guiText.material.color == (Color)KDB.Iro[3])
			{
				wkMgcKakuU[1] = 1;
			}
			if (GameObject.Find("GuiMu4").guiText.material.color == (Color)KDB.Iro[3])
			{
				wkMgcKakuU[2] = 1;
			}
			if (wkMgcKaku[3] == 1)
			{
				wkMgcKakuU[3] = 1;
			}
			// TaiKBN 1 and 3: CtrlSW 110 or 111 picks ObjSet 31 or 32. TaiKBN 1 adds 2 (to 112 or
			// 113); TaiKBN 3 adds 4 (to 114 or 115) and keeps the caster in MgcKbn3UID.
			if (wMgTaiKbn == 1 || wMgTaiKbn == 3)
			{
				if (CtrlSW == 110)
				{
					ObjSet(31);
				}
				if (CtrlSW == 111)
				{
					ObjSet(32);
				}
				if (wMgTaiKbn == 1)
				{
					ObjTextUpd(6);
					CtrlSW += 2;
				}
				if (wMgTaiKbn == 3)
				{
					ObjTextUpd(7);
					CtrlSW += 4;
					MgcKbn3UID = UDB.Matagi.ItemShort[0];
				}
				GameObject.Find("Script_Assist").SendMessage("ColorJtyPtMen");
			}
			// TaiKBN 2 and 12 cast at once, with the same two-pass question for action 183 as code
			// 53; wkAreaInt[1] is set back to 0 after the cast, so the next use asks again.
			if (wMgTaiKbn == 2 || wMgTaiKbn == 12)
			{
				if (wkMgcID == 183 && UDB.wkArea.wkAreaInt[1] == 0)
				{
					CtrlSW = 995;
					EnterSW = 995;
					EnterCnt = 0;
					ErrorSW = 16;
					return;
				}
				string wkMgCastArg = string.Empty;
				wkMgCastArg = wkMgCastArg + UDB.Matagi.ItemShort[0] + ",";
				wkMgCastArg = wkMgCastArg + wkMgcID + ",";
				wkMgCastArg = wkMgCastArg + wkMgcKakuU[0] + ",";
				wkMgCastArg = wkMgCastArg + wkMgcKakuU[1] + ",";
				wkMgCastArg = wkMgCastArg + wkMgcKakuU[2] + ",";
				wkMgCastArg = wkMgCastArg + wkMgcKakuU[3] + ",";
				wkMgCastArg += "0";
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", wkMgCastArg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				if (KDB.KDBMgcSort == 0)
				{
					GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);
				}
				if (KDB.KDBMgcSort == 1)
				{
					GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
				}
				UDB.wkArea.wkAreaInt[1] = 0;
				CtrlSW = 102;
				ErrorSW = 30;
			}
			// TaiKBN 8 stores a longer record than code 53 does:
			// 'character,MgSyubetu,KDBMgcSort,MgListPos,x,y,z,layer,Matagi.ID'.
			if (wMgTaiKbn == 8)
			{
				string wkMgMapArg = string.Empty;
				string wkMgMapSv = string.Empty;
				Vector3 wkMgMapPos = GameObject.Find("Cursor29w").transform.position;
				int wkMgMapLy = GameObject.Find("Cursor29w").layer;
				float wkMgMapX = wkMgMapPos.x;
				float wkMgMapY = wkMgMapPos.y;
				float wkMgMapZ = wkMgMapPos.z;
				wkMgMapSv = wkMgMapSv + UDB.Matagi.ItemShort[0] + ",";
				wkMgMapSv = wkMgMapSv + MgSyubetu + "," + KDB.KDBMgcSort + ",";
				wkMgMapSv = wkMgMapSv + MgListPos + ",";
				wkMgMapSv = wkMgMapSv + wkMgMapX + ",";
				wkMgMapSv = wkMgMapSv + wkMgMapY + ",";
				wkMgMapSv = wkMgMapSv + wkMgMapZ + ",";
				wkMgMapSv = wkMgMapSv + wkMgMapLy + ",";
				wkMgMapSv += UDB.Matagi.ID;
				wkMgMapArg = wkMgMapArg + UDB.Matagi.ItemShort[0] + ",";
				wkMgMapArg = wkMgMapArg + wkMgcID + ",";
				wkMgMapArg = wkMgMapArg + wkMgcKakuU[0] + ",";
				wkMgMapArg = wkMgMapArg + wkMgcKakuU[1] + ",";
				wkMgMapArg = wkMgMapArg + wkMgcKakuU[2] + ",";
				wkMgMapArg = wkMgMapArg + wkMgcKakuU[3] + ",";
				wkMgMapArg += "0";
				UDB.Matagi.ItemString[0] = wkMgMapSv;
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", wkMgMapArg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				if (KDB.KDBMgcSort == 0)
				{
					GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);
				}
				if (KDB.KDBMgcSort == 1)
				{
					GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
				}
				CtrlSW = 102;
				ErrorSW = 30;
			}
			// TaiKBN 9 opens warp entry like code 53 does, but keeps no cursor position in
			// wkAreaStr[0].
			if (wMgTaiKbn == 9)
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				GameObject.Find("Script_Assist").SendMessage("ObjSet2", (short)33);
				Vector3 wkMgWarpPos = GameObject.Find("Cursor290").transform.position;
				int wkMgWarpLy = GameObject.Find("Cursor290").layer;
				GameObject.Find("Cursor29w").transform.position = wkMgWarpPos;
				GameObject.Find("Cursor29w").layer = wkMgWarpLy;
				GameObject.Find("Cursor290").transform.position = new Vector3(wkMgWarpPos.x, wkMgWarpPos.y, 100f);
				GameObject.Find("Cursor290").layer = 0;
				wkWarpMv = new short[3];
				CtrlSW = 118;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 153 to 155 toggle a mode between Iro[0] and Iro[3]. wTglDone stops the second check
		// from undoing the first.
		if (EnterSW >= 153 && EnterSW <= 155 && EnterCnt >= KDB.KeyResponse)
		{
			// gameObject starts as GuiMu2, so it is set before the code test. Codes 153, 154 and
			// 155 act on GuiMu2, GuiMu3 and GuiMu4, whose colours code 152 reads; any colour other
			// than Iro[0] or Iro[3] is left as it is.
			GameObject gameObject = GameObject.Find("GuiMu2");
			short wTglDone = 0;
			if (EnterSW == 153)
			{
				gameObject = GameObject.Find("GuiMu2");
			}
			if (EnterSW == 154)
			{
				gameObject = GameObject.Find("GuiMu3");
			}
			if (EnterSW == 155)
			{
				gameObject = GameObject.Find("GuiMu4");
			}
			if (wTglDone == 0 && gameObject.guiText.material.color == (Color)KDB.Iro[3])
			{
				gameObject.guiText.material.color = (Color)KDB.Iro[0];
				wTglDone = 1;
			}
			if (wTglDone == 0 && gameObject.guiText.material.color == (Color)KDB.Iro[0])
			{
				gameObject.guiText.material.color = (Color)KDB.Iro[3];
				wTglDone = 1;
			}
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 156 takes off the 6 that code 125 added.
		if (EnterSW == 156 && EnterCnt >= KDB.KeyResponse)
		{
			CtrlSW -= 6;
			ObjSet(22);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 161–166 cast on member 1–6. The party row is the one whose PTID equals
		// CDB50ETC.SW[3], and column PC01 to PC06 gives the target ID, which goes last in the
		// argument.
		if (EnterSW >= 161 && EnterSW <= 166 && EnterCnt >= KDB.KeyResponse)
		{
			string wkMgPtArg = string.Empty;
			short sW = CDB.CDB50ETC.SW[3];
			short wMgPtIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, sW);
			short wMgTgtID = 0;
			if (EnterSW == 161)
			{
				wMgTgtID = CDB.CDB05Syozoku.PC01[(int)wMgPtIx];
			}
			if (EnterSW == 162)
			{
				wMgTgtID = CDB.CDB05Syozoku.PC02[(int)wMgPtIx];
			}
			if (EnterSW == 163)
			{
				wMgTgtID = CDB.CDB05Syozoku.PC03[(int)wMgPtIx];
			}
			if (EnterSW == 164)
			{
				wMgTgtID = CDB.CDB05Syozoku.PC04[(int)wMgPtIx];
			}
			if (EnterSW == 165)
			{
				wMgTgtID = CDB.CDB05Syozoku.PC05[(int)wMgPtIx];
			}
			if (EnterSW == 166)
			{
				wMgTgtID = CDB.CDB05Syozoku.PC06[(int)wMgPtIx];
			}
			wkMgPtArg = wkMgPtArg + UDB.Matagi.ItemShort[0] + ",";
			wkMgPtArg = wkMgPtArg + wkMgcID + ",";
			wkMgPtArg = wkMgPtArg + wkMgcKakuU[0] + ",";
			wkMgPtArg = wkMgPtArg + wkMgcKakuU[1] + ",";
			wkMgPtArg = wkMgPtArg + wkMgcKakuU[2] + ",";
			wkMgPtArg = wkMgPtArg + wkMgcKakuU[3] + ",";
			wkMgPtArg += wMgTgtID;
			GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", wkMgPtArg);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			if (KDB.KDBMgcSort == 1)
			{
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			CtrlSW = 102;
			EnterSW = 0;
			ErrorSW = 30;
			EnterCnt = 0;
		}
		// Code 167 returns to the magic list with the title for the current sort.
		if (EnterSW == 167 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			if (KDB.KDBMgcSort == 1)
			{
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 168–173 pick member 1–6 for a TaiKBN 3 action. The caster moves to ItemShort[1]
		// and the member becomes the shown character, whose list is greyed with
		// ColorGrayMgcForItem [character, action]. CtrlSW += 2 turns 114 or 115 into 116 or 117.
		if (EnterSW >= 168 && EnterSW <= 173 && EnterCnt >= KDB.KeyResponse)
		{
			short sW2 = CDB.CDB50ETC.SW[3];
			short wKbn3PtIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, sW2);
			short wKbn3PcID = 0;
			if (EnterSW == 168)
			{
				wKbn3PcID = CDB.CDB05Syozoku.PC01[(int)wKbn3PtIx];
			}
			if (EnterSW == 169)
			{
				wKbn3PcID = CDB.CDB05Syozoku.PC02[(int)wKbn3PtIx];
			}
			if (EnterSW == 170)
			{
				wKbn3PcID = CDB.CDB05Syozoku.PC03[(int)wKbn3PtIx];
			}
			if (EnterSW == 171)
			{
				wKbn3PcID = CDB.CDB05Syozoku.PC04[(int)wKbn3PtIx];
			}
			if (EnterSW == 172)
			{
				wKbn3PcID = CDB.CDB05Syozoku.PC05[(int)wKbn3PtIx];
			}
			if (EnterSW == 173)
			{
				wKbn3PcID = CDB.CDB05Syozoku.PC06[(int)wKbn3PtIx];
			}
			UDB.Matagi.ItemShort[1] = UDB.Matagi.ItemShort[0];
			UDB.Matagi.ItemShort[0] = wKbn3PcID;
			StatusSet(0, wKbn3PcID);
			string[] wkKbn3PtMem = PartyMembers(wKbn3PcID, 0).Split(new char[]
			{
				','
			});
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			GameObject.Find("Gui26PtMm").guiText.text = wkKbn3PtMem[8];
			short wKbn3ActIx = (short)Array.IndexOf(UDB.UDB05Action.ID, (int)wkMgcID);
			string wkKbn3MgName = UDB.UDB05Action.ActName[(int)wKbn3ActIx];
			GameObject.Find("Gui00Title").guiText.text = wkKbn3MgName;
			GameObject.Find("Gui00Title").layer = 8;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01Pow"), Gtp01P1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02Dex"), Gtp02P1);
			ObjSet(11);
			short[] wkKbn3Gray = new short[]
			{
				UDB.Matagi.ItemShort[0],
				wkMgcID
			};
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", (short)11);
			GameObject.Find("Script_Assist").SendMessage("ColorGrayMgcForItem", wkKbn3Gray);
			GameObject.Find("StaItmTtlWk").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("StaMgcTtlWk230").transform.position = new Vector3(0f, 295f, -101f);
			GameObject.Find("StaMgcTtlWk230").layer = 8;
			CPositionSet.KeyImageDepth(0);
			ItemCursorPos(1);
			CtrlSW += 2;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 174 returns to the magic list without picking a member.
		if (EnterSW == 174 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			if (KDB.KDBMgcSort == 1)
			{
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 175–184 pick the member's slot 1–10 (EnterSW − 174). wkAreaStr[1] gets
		// 'member,slot,action', and the argument starts with MgcKbn3UID and ends with the member.
		if (EnterSW >= 175 && EnterSW <= 184 && EnterCnt >= KDB.KeyResponse)
		{
			short wKbn3SjPos = (short)(EnterSW - 174);
			string wkKbn3Tgt = UDB.Matagi.ItemShort[0] + "," + wKbn3SjPos + "," + wkMgcID;
			string wkKbn3Arg = string.Empty;
			wkKbn3Arg = wkKbn3Arg + MgcKbn3UID + ",";
			wkKbn3Arg = wkKbn3Arg + wkMgcID + ",";
			wkKbn3Arg = wkKbn3Arg + wkMgcKakuU[0] + ",";
			wkKbn3Arg = wkKbn3Arg + wkMgcKakuU[1] + ",";
			wkKbn3Arg = wkKbn3Arg + wkMgcKakuU[2] + ",";
			wkKbn3Arg = wkKbn3Arg + wkMgcKakuU[3] + ",";
			wkKbn3Arg += UDB.Matagi.ItemShort[0];
			UDB.wkArea.wkAreaStr[1] = wkKbn3Tgt;
			GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", wkKbn3Arg);
			GameObject.Find("SEPlayer").SendMessage("SE05Play");
			EnterSW = 0;
			EnterCnt = 0;
			// SendMessage runs the receiver before returning, so wkAreaInt[2] is read after the
			// cast. A value of 1 returns to the list. A value of 0 gives CtrlSW 2 for actions 81
			// and 189, and message 15 for 101.
			if (UDB.wkArea.wkAreaInt[2] == 1)
			{
				CtrlSW = 102;
				EnterSW = 0;
				ErrorSW = 30;
				EnterCnt = 0;
			}
			if (UDB.wkArea.wkAreaInt[2] == 0)
			{
				if (wkMgcID == 81)
				{
					wkCtrlSv = CtrlSW;
					CtrlSW = 2;
				}
				if (wkMgcID == 189)
				{
					wkCtrlSv = CtrlSW;
					CtrlSW = 2;
				}
				if (wkMgcID == 101)
				{
					StatusSet(0, UDB.Matagi.ItemShort[0]);
					EnterSW = 998;
					EnterCnt = 0;
					ErrorSW = 15;
					return;
				}
			}
		}
		// Code 185 cycles KDBItemSW the same way as code 41 and greys the list again.
		if (EnterSW == 185 && EnterCnt >= KDB.KeyResponse)
		{
			KDB.KDBItemSW++;
			if (KDB.KDBItemSW > 2)
			{
				KDB.KDBItemSW = 0;
			}
			ItemTextSet(2);
			ItemCursorPos(1);
			short[] wkSwGray = new short[]
			{
				UDB.Matagi.ItemShort[0],
				wkMgcID
			};
			GameObject.Find("Script_Assist").SendMessage("ColorGrayMgcForItem", wkSwGray);
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 186 brings the caster back from ItemShort[1], sets ItemShort[1] to 0, and rebuilds
		// the magic list from its top row.
		if (EnterSW == 186 && EnterCnt >= KDB.KeyResponse)
		{
			UDB.Matagi.ItemShort[0] = UDB.Matagi.ItemShort[1];
			UDB.Matagi.ItemShort[1] = 0;
			string[] wkBackPtMem = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(new char[]
			{
				','
			});
			StatusSet(0, UDB.Matagi.ItemShort[0]);
			GameObject.Find("Gui26PtMm").guiText.text = wkBackPtMem[8];
			GameObject.Find("IRe1a").guiText.text = "表示変更";
			GameObject.Find("IRe2a").guiText.text = "ソート順変更";
			GameObject.Find("IRe3a").guiText.text = "ひとつ戻る";
			GameObject.Find("Gui01Pow").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui02Dex").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("StaItmWk").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)4);
			if (KDB.KDBMgcSort == 0)
			{
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);
			}
			if (KDB.KDBMgcSort == 1)
			{
				GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
			}
			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
			MgListStr = MgListSnd.Split(new char[]
			{
				','
			});
			MgListLen = (short)MgListStr.Length;
			MgListPos = 0;
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
			CtrlSW = 102;
			EnterSW = 0;
			EnterCnt = 0;
			MagicHensuClear();
		}
		// Codes 187–192 step one warp offset by 1 (187/188 field 0, 189/190 field 1, 191/192 field
		// 2) and clamp each to -99..99, so 99 + 1 stays 99.
		if (EnterSW >= 187 && EnterSW <= 192 && EnterCnt >= KDB.KeyResponse)
		{
			if (EnterSW == 187)
			{
				wkWarpMv[0] -= 1;
			}
			if (EnterSW == 188)
			{
				wkWarpMv[0] += 1;
			}
			if (EnterSW == 189)
			{
				wkWarpMv[1] += 1;
			}
			if (EnterSW == 190)
			{
				wkWarpMv[1] -= 1;
			}
			if (EnterSW == 191)
			{
				wkWarpMv[2] -= 1;
			}
			if (EnterSW == 192)
			{
				wkWarpMv[2] += 1;
			}
			if (wkWarpMv[0] < -99)
			{
				wkWarpMv[0] = -99;
			}
			if (wkWarpMv[0] > 99)
			{
				wkWarpMv[0] = 99;
			}
			if (wkWarpMv[1] < -99)
			{
				wkWarpMv[1] = -99;
			}
			if (wkWarpMv[1] > 99)
			{
				wkWarpMv[1] = 99;
			}
			if (wkWarpMv[2] < -99)
			{
				wkWarpMv[2] = -99;
			}
			if (wkWarpMv[2] > 99)
			{
				wkWarpMv[2] = 99;
			}
			GameObject.Find("Script_Assist").SendMessage("WarpTextSet", wkWarpMv);
			EnterSW = 0;
			// EnterCnt is halved rather than cleared (20 becomes 10), so a repeat of a step needs
			// only half the usual wait.
			EnterCnt = (short)((int)EnterCnt / 2);
		}
		// Code 193 sends the warp. ItemString[0] holds 'd0,d1,d2' only during the SendMessage call
		// and is emptied right after. The 9 marker in wkMgcKakuU[3] sends a code 53 use back to
		// CtrlSW 1 and a spell to 102.
		if (EnterSW == 193 && EnterCnt >= KDB.KeyResponse)
		{
			string wkWarpStr = string.Empty;
			string wkWarpArg = string.Empty;
			wkWarpStr = wkWarpStr + wkWarpMv[0] + ",";
			wkWarpStr = wkWarpStr + wkWarpMv[1] + ",";
			wkWarpStr += wkWarpMv[2];
			wkWarpArg = wkWarpArg + UDB.Matagi.ItemShort[0] + ",";
			wkWarpArg = wkWarpArg + wkMgcID + ",";
			wkWarpArg = wkWarpArg + wkMgcKakuU[0] + ",";
			wkWarpArg = wkWarpArg + wkMgcKakuU[1] + ",";
			wkWarpArg = wkWarpArg + wkMgcKakuU[2] + ",";
			wkWarpArg = wkWarpArg + wkMgcKakuU[3] + ",";
			wkWarpArg += "0";
			UDB.Matagi.ItemString[0] = wkWarpStr;
			GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", wkWarpArg);
			UDB.Matagi.ItemString[0] = string.Empty;
			if (wkMgcKakuU[3] == 9)
			{
				CtrlSW = 1;
			}
			if (wkMgcKakuU[3] != 9)
			{
				CtrlSW = 102;
			}
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 30;
		}
		// Code 194 leaves warp entry. For a code 53 use, Cursor290 returns to the x and y kept in
		// wkAreaStr[0], and the string is cleared.
		if (EnterSW == 194 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)26);
			if (wkMgcKakuU[3] != 9)
			{
				if (KDB.KDBMgcSort == 0)
				{
					GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);
				}
				if (KDB.KDBMgcSort == 1)
				{
					GameObject.Find("Gui00Title").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
				}
				CtrlSW = 102;
			}
			if (wkMgcKakuU[3] == 9)
			{
				string[] wkCurSvStr = UDB.wkArea.wkAreaStr[0].Split(new char[]
				{
					','
				});
				float wkCurSvX = float.Parse(wkCurSvStr[0]);
				float wkCurSvY = float.Parse(wkCurSvStr[1]);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				GameObject.Find("Cursor290").layer = 8;
				GameObject.Find("Cursor290").transform.position = new Vector3(wkCurSvX, wkCurSvY, -110f);
				UDB.wkArea.wkAreaStr[0] = string.Empty;
				CtrlSW = 1;
			}
			MagicHensuClear();
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 195–200 and 202–207 both pick member 1–6 by the same party lookup as 161–166; 197
		// and 204 both take PC03.
		if ((EnterSW >= 195 && EnterSW <= 200) || (EnterSW >= 202 && EnterSW <= 207))
		{
			if (EnterCnt >= KDB.KeyResponse)
			{
				string wkItmPtArg = string.Empty;
				short sW3 = CDB.CDB50ETC.SW[3];
				short wItmPtIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, sW3);
				short wItmTgtID = 0;
				if (EnterSW == 195 || EnterSW == 202)
				{
					wItmTgtID = CDB.CDB05Syozoku.PC01[(int)wItmPtIx];
				}
				if (EnterSW == 196 || EnterSW == 203)
				{
					wItmTgtID = CDB.CDB05Syozoku.PC02[(int)wItmPtIx];
				}
				if (EnterSW == 197 || EnterSW == 204)
				{
					wItmTgtID = CDB.CDB05Syozoku.PC03[(int)wItmPtIx];
				}
				if (EnterSW == 198 || EnterSW == 205)
				{
					wItmTgtID = CDB.CDB05Syozoku.PC04[(int)wItmPtIx];
				}
				if (EnterSW == 199 || EnterSW == 206)
				{
					wItmTgtID = CDB.CDB05Syozoku.PC05[(int)wItmPtIx];
				}
				if (EnterSW == 200 || EnterSW == 207)
				{
					wItmTgtID = CDB.CDB05Syozoku.PC06[(int)wItmPtIx];
				}
				wkItmPtArg = wkItmPtArg + UDB.Matagi.ItemShort[0] + ",";
				wkItmPtArg = wkItmPtArg + wkMgcID + ",";
				wkItmPtArg = wkItmPtArg + wkMgcKakuU[0] + ",";
				wkItmPtArg = wkItmPtArg + wkMgcKakuU[1] + ",";
				wkItmPtArg = wkItmPtArg + wkMgcKakuU[2] + ",";
				wkItmPtArg = wkItmPtArg + wkMgcKakuU[3] + ",";
				wkItmPtArg += wItmTgtID;
				GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", wkItmPtArg);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				CtrlSW = 1;
				EnterSW = 0;
				ErrorSW = 30;
				EnterCnt = 0;
			}
		}
		// Codes 201 and 208 hide the member choice and return to CtrlSW 1.
		if (EnterSW == 201 || EnterSW == 208)
		{
			if (EnterCnt >= KDB.KeyResponse)
			{
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)25);
				MagicHensuClear();
				CtrlSW = 1;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		// Codes 301 and 302 slide the name and class texts towards the previous or next character.
		// They run every frame, with no EnterCnt test.
		if (EnterSW >= 301 && EnterSW <= 302)
		{
			// xMove is computed once per slide as the gap divided by KeyResponse, so the slide
			// takes about KeyResponse frames: a 300-pixel gap with KeyResponse 30 moves 10 per
			// frame. It is set back to 0 at the end so the next slide computes it again.
			if (xMove == 0f)
			{
				if (EnterSW == 301)
				{
					xMove = (NmMtPos[0].x - NmBfPos[1].x) / (float)KDB.KeyResponse;
				}
				if (EnterSW == 302)
				{
					xMove = (NmNxPos[1].x - NmMtPos[0].x) / (float)KDB.KeyResponse;
				}
			}
			if (EnterSW == 301 && NmMtPos[0].x > NmBfPos[1].x)
			{
				NmMtPos[1].x = NmMtPos[1].x + xMove;
				NmBfPos[1].x = NmBfPos[1].x + xMove;
				ClMtPos[1].x = ClMtPos[1].x + xMove;
				ClBfPos[1].x = ClBfPos[1].x + xMove;
				GameObject.Find("Gui01Name").guiText.pixelOffset = NmMtPos[1];
				GameObject.Find("Gui01NameB").guiText.pixelOffset = NmBfPos[1];
				GameObject.Find("Gui02Class").guiText.pixelOffset = ClMtPos[1];
				GameObject.Find("Gui02ClassB").guiText.pixelOffset = ClBfPos[1];
			}
			if (EnterSW == 302 && NmMtPos[0].x < NmNxPos[1].x)
			{
				NmMtPos[1].x = NmMtPos[1].x - xMove;
				NmNxPos[1].x = NmNxPos[1].x - xMove;
				ClMtPos[1].x = ClMtPos[1].x - xMove;
				ClNxPos[1].x = ClNxPos[1].x - xMove;
				GameObject.Find("Gui01Name").guiText.pixelOffset = NmMtPos[1];
				GameObject.Find("Gui01NameN").guiText.pixelOffset = NmNxPos[1];
				GameObject.Find("Gui02Class").guiText.pixelOffset = ClMtPos[1];
				GameObject.Find("Gui02ClassN").guiText.pixelOffset = ClNxPos[1];
			}
			// Once the incoming text reaches the main position, the shown character becomes
			// xPcIDBf or xPcIDNx and everything is redrawn for it.
			short wMvDone = 0;
			if (EnterSW == 301 && NmMtPos[0].x <= NmBfPos[1].x)
			{
				UDB.Matagi.ItemShort[0] = xPcIDBf;
				wMvDone = 1;
			}
			if (EnterSW == 302 && NmMtPos[0].x >= NmNxPos[1].x)
			{
				UDB.Matagi.ItemShort[0] = xPcIDNx;
				wMvDone = 1;
			}
			if (wMvDone == 1)
			{
				CPositionSet.KeyImageDepth(0);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				if (CtrlSW != 1)
				{
					ItemTextSet(1);
				}
				if (CtrlSW == 1)
				{
					ItemTextSet(2);
					if (wkMoraID == 0)
					{
						ItemCursorPos(1);
					}
					if (wkMoraID >= 1)
					{
						ItemCursorPos(1);
					}
					// If the new character is the one held in wkMoraID, the wkMoraID layout comes
					// back and Cursor29w returns to slot wkMoraPs: x -145 for slots 1–5 and 145
					// for 6–10, with y 130, 50, -30, -110 and -190 down each column.
					if (wkMoraID == UDB.Matagi.ItemShort[0])
					{
						GameObject.Find("CameraSub").camera.enabled = true;
						GameObject.Find("ErrCamera").camera.enabled = false;
						GameObject.Find("StaBackWk").layer = 0;
						GameObject.Find("StaItmSelWk").layer = 0;
						GameObject.Find("StaItmSelWk").transform.position = new Vector3(-150f, -70f, 100f);
						if (wkMoraPs <= 5)
						{
							ObjSet(14);
							CtrlSW = 12;
						}
						if (wkMoraPs >= 6)
						{
							ObjSet(15);
							CtrlSW = 13;
						}
						CPositionSet.KeyImageDepth(9);
						// ItemCursorPos runs while wkMoraID holds the 999 marker; the real ID is
						// put back right after.
						wkMoraID = 999;
						ItemCursorPos(1);
						wkMoraID = UDB.Matagi.ItemShort[0];
						if (wkMoraPs == 1)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, 130f, -110f);
						}
						if (wkMoraPs == 2)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, 50f, -110f);
						}
						if (wkMoraPs == 3)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, -30f, -110f);
						}
						if (wkMoraPs == 4)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, -110f, -110f);
						}
						if (wkMoraPs == 5)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, -190f, -110f);
						}
						if (wkMoraPs == 6)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(145f, 130f, -110f);
						}
						if (wkMoraPs == 7)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(145f, 50f, -110f);
						}
						if (wkMoraPs == 8)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(145f, -30f, -110f);
						}
						if (wkMoraPs == 9)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(145f, -110f, -110f);
						}
						if (wkMoraPs == 10)
						{
							GameObject.Find("Cursor29w").transform.position = new Vector3(145f, -190f, -110f);
						}
						Vector3 wkMvMoraPos = GameObject.Find("Cursor29w").transform.position;
						GameObject.Find("Cursor290").transform.position = new Vector3(wkMvMoraPos.x, wkMvMoraPos.y, 100f);
						ObjTextUpd(5);
					}
				}
				if (CtrlSW == 101)
				{
					GameObject.Find("Script_Assist").SendMessage("ColorGrayMagic", BtmClM1);
				}
				if (CtrlSW >= 116 && CtrlSW <= 117)
				{
					ItemTextSet(2);
					short[] wkMvGray = new short[]
					{
						UDB.Matagi.ItemShort[0],
						wkMgcID
					};
					GameObject.Find("Script_Assist").SendMessage("ColorGrayMgcForItem", wkMvGray);
				}
				string[] wkMvPtMem = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(new char[]
				{
					','
				});
				GameObject.Find("Gui26PtMm").guiText.text = wkMvPtMem[8];
				GameObject.Find("StaBackWk").layer = 0;
				GameObject.Find("ErrCamera").camera.enabled = false;
				// All six texts go back to their [0] positions and the neighbour texts are
				// emptied. KDB.PtRankPos is field 7 of the member list plus 12.
				GameObject.Find("Gui01Name").guiText.pixelOffset = NmMtPos[0];
				GameObject.Find("Gui01NameN").guiText.pixelOffset = NmNxPos[0];
				GameObject.Find("Gui01NameB").guiText.pixelOffset = NmBfPos[0];
				GameObject.Find("Gui02Class").guiText.pixelOffset = ClMtPos[0];
				GameObject.Find("Gui02ClassN").guiText.pixelOffset = ClNxPos[0];
				GameObject.Find("Gui02ClassB").guiText.pixelOffset = ClBfPos[0];
				GameObject.Find("Gui01NameN").guiText.text = string.Empty;
				GameObject.Find("Gui01NameB").guiText.text = string.Empty;
				GameObject.Find("Gui02ClassN").guiText.text = string.Empty;
				GameObject.Find("Gui02ClassB").guiText.text = string.Empty;
				KDB.PtRankPos = (short)(short.Parse(wkMvPtMem[7]) + 12);
				xMove = 0f;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		// Code 303 sets KDB.SozaiAuto from ChkBox (1 or 0; any other value leaves it unchanged)
		// and writes it out with KDBOutputSect.
		if (EnterSW == 303 && EnterCnt >= KDB.KeyResponse)
		{
			if (ChkBox == 1)
			{
				KDB.SozaiAuto = 1;
			}
			if (ChkBox == 0)
			{
				KDB.SozaiAuto = 0;
			}
			KDBOutput.KDBOutputSect();
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Code 304 closes the cast result. Actions 81, 101 and 189 chain to 186 with EnterCnt
		// preset and return; the 186 block is earlier, so it runs on the next frame.
		if (EnterSW == 304 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("ErrCamera").camera.enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("MgcResultWk").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 2000f, 110f);
			GameObject.Find("ErrText").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("ErrText").guiText.text = string.Empty;
			StatusSet(0, UDB.Matagi.ItemShort[0]);
			ItemTextSet(2);
			ItemUketoriDisp();
			if (wkMgcID == 81 || wkMgcID == 101 || wkMgcID == 189)
			{
				EnterSW = 186;
				EnterCnt = KDB.KeyResponse;
				ErrorSW = 0;
				return;
			}
			// Matagi.ID 53, 54, 55 and 56 each load AutoMapping.
			if (UDB.Matagi.ID == 53)
			{
				Application.LoadLevel("AutoMapping");
			}
			if (UDB.Matagi.ID == 54)
			{
				Application.LoadLevel("AutoMapping");
			}
			if (UDB.Matagi.ID == 55)
			{
				Application.LoadLevel("AutoMapping");
			}
			if (UDB.Matagi.ID == 56)
			{
				Application.LoadLevel("AutoMapping");
			}
			// Action 183 with wkAreaInt[2] at 0 saves (AutoSaveProc when SaveAuto is 0,
			// ManualSaveSort '1,5,7' when it is 1) and loads Town01 with ItemShort[1] = 1. Actions
			// 82 and 184 load Dungeon when wkAreaInt[2] is 0.
			if (wkMgcID == 183 && UDB.wkArea.wkAreaInt[2] == 0)
			{
				KDB.BGMKeizoku = 0;
				UDB.Matagi.ItemShort[1] = 1;
				if (KDB.SaveAuto == 0)
				{
					CPositionSet.AutoSaveProc();
				}
				if (KDB.SaveAuto == 1)
				{
					CPositionSet.ManualSaveSort("1,5,7");
				}
				Application.LoadLevel("Town01");
			}
			if (wkMgcID == 82 || wkMgcID == 184)
			{
				if (UDB.wkArea.wkAreaInt[2] == 1)
				{
					GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)26);
				}
				if (UDB.wkArea.wkAreaInt[2] == 0)
				{
					KDB.BGMKeizoku = 0;
					Application.LoadLevel("Dungeon");
				}
			}
			MagicHensuClear();
		}
		// Code 995 builds the dialog for ErrorSW without waiting on EnterCnt, then sets CtrlSW
		// 995; the answer comes as 996 or 997.
		if (EnterSW == 995)
		{
			GameObject.Find("ErrCamera").camera.enabled = true;
			GameObject.Find("ErrCube1").transform.position = new Vector3(0f, 60f, 120f);
			GameObject.Find("ErrCursor").transform.position = new Vector3(120f, -25f, 110f);
			string wkAskMsg = string.Empty;
			if (ErrorSW == 3)
			{
				wkAskMsg = wkAskMsg + "　　　　　＊この冒険者を削除します＊　　　　　" + '\n' + '\n';
				wkAskMsg += "「一度除名しちまったら戻せねぇぞ、いいのか？」";
			}
			if (ErrorSW == 9)
			{
				wkAskMsg = wkAskMsg + "　＊装備している道具です＊　" + '\n' + '\n';
				if (wkSokSob == 0)
				{
					wkAskMsg += " 装備を解除して渡しますか？ ";
				}
				if (wkSokSob >= 1)
				{
					wkAskMsg += " 装備を解除して預けますか？ ";
				}
				Vector3 wkAskCurPos = GameObject.Find("Cursor290").transform.position;
				GameObject.Find("Cursor290").transform.position = new Vector3(wkAskCurPos.x, wkAskCurPos.y, 100f);
				GameObject.Find("Cursor29w").transform.position = new Vector3(wkAskCurPos.x, wkAskCurPos.y, -110f);
				GameObject.Find("Cursor290").layer = 0;
				GameObject.Find("Cursor29w").layer = 0;
			}
			// The line drops the first character of HaveItem0's text, is trimmed, and is centred
			// to a width of 20 full-width characters. Each side gets (20 − length) / 2 full-width
			// spaces, with a half-width space for the half. Length 15 gets one half-width and two
			// full-width spaces per side; lengths outside 7–19 get no padding.
			if (ErrorSW == 11)
			{
				string wkSuteLine = "捨てる道具：" + CKansu.HaveItem0(UDB.Matagi.ItemShort[0], wkSjPos).Substring(1).Trim();
				short wSuteLen = (short)wkSuteLine.Length;
				if (wSuteLen == 7)
				{
					wkSuteLine = " 　　　　　　" + wkSuteLine + "　　　　　　 ";
				}
				if (wSuteLen == 8)
				{
					wkSuteLine = "　　　　　　" + wkSuteLine + "　　　　　　";
				}
				if (wSuteLen == 9)
				{
					wkSuteLine = " 　　　　　" + wkSuteLine + "　　　　　 ";
				}
				if (wSuteLen == 10)
				{
					wkSuteLine = "　　　　　" + wkSuteLine + "　　　　　";
				}
				if (wSuteLen == 11)
				{
					wkSuteLine = " 　　　　" + wkSuteLine + "　　　　 ";
				}
				if (wSuteLen == 12)
				{
					wkSuteLine = "　　　　" + wkSuteLine + "　　　　";
				}
				if (wSuteLen == 13)
				{
					wkSuteLine = " 　　　" + wkSuteLine + "　　　 ";
				}
				if (wSuteLen == 14)
				{
					wkSuteLine = "　　　" + wkSuteLine + "　　　";
				}
				if (wSuteLen == 15)
				{
					wkSuteLine = " 　　" + wkSuteLine + "　　 ";
				}
				if (wSuteLen == 16)
				{
					wkSuteLine = "　　" + wkSuteLine + "　　";
				}
				if (wSuteLen == 17)
				{
					wkSuteLine = " 　" + wkSuteLine + "　 ";
				}
				if (wSuteLen == 18)
				{
					wkSuteLine = "　" + wkSuteLine + "　";
				}
				if (wSuteLen == 19)
				{
					wkSuteLine = " " + wkSuteLine + " ";
				}
				wkAskMsg = wkAskMsg + "　　＊捨てた道具は手元に戻りません＊　　" + '\n';
				wkAskMsg = wkAskMsg + " 　　　　　本当に捨てますか？　　　　　 " + '\n' + '\n';
				wkAskMsg += wkSuteLine;
			}
			// ErrorSW 12 places the Errtgl0 box and Bt99Tgl. The hint line is set only when
			// KeyBoardSW is 1, and the main text uses ErrTP3 instead of ErrTP1.
			if (ErrorSW == 12)
			{
				string wkTglMsg = "次からは確認せず素材箱に格納します";
				if (KeyBoardSW == 1)
				{
					wkTglMsg = wkTglMsg + '\n' + "（↑ボタンまたはタップでチェック）";
					GameObject.Find("ErrTextT").guiText.lineSpacing = 0.65f;
					GameObject.Find("ErrTextT").guiText.text = wkTglMsg;
				}
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextT"), ErrTgl);
				CPositionSet.GUIButtonPositionSetting(Bt99Tgl, 0f);
				GameObject.Find("Errtgl0").transform.position = new Vector3(-148f, 61f, -150f);
				wkAskMsg += "＊素材箱に格納しますか？＊";
			}
			if (ErrorSW == 14)
			{
				wkAskMsg = wkAskMsg + "　　　　＊本当に忘れますか？＊　　　　" + '\n' + '\n';
				wkAskMsg += "魔法を忘れると習熟度も消えてしまいます";
			}
			// ErrorSW 16 puts the heading in wkAreaStr[0], sends StrHensyu26, and uses the value
			// read back. For a code 53 use, the name is field 8 of the slot in wkMgcKakuU[1] when
			// set, otherwise field 7.
			if (ErrorSW == 16)
			{
				if (wkMgcKakuU[3] != 9)
				{
					UDB.wkArea.wkAreaStr[0] = "＊" + CKansu2.MagicNameStr(wkMgcID) + "を本当に使用しますか？＊";
					GameObject.Find("Script_Assist").SendMessage("StrHensyu26");
					wkAskMsg = UDB.wkArea.wkAreaStr[0] + '\n' + '\n';
					wkAskMsg = wkAskMsg + "　　　　　　　　 街に帰還できますが 　　　　　　　　" + '\n';
					wkAskMsg += "　　　　３分の１の確率で所持金を全て失います　　　　";
					UDB.wkArea.wkAreaStr[0] = string.Empty;
				}
				if (wkMgcKakuU[3] == 9)
				{
					string[] wkAskItm = CKansu.HaveItem1(UDB.Matagi.ItemShort[0], wkMgcKakuU[1]).Split(new char[]
					{
						','
					});
					if (wkAskItm[8] != string.Empty)
					{
						UDB.wkArea.wkAreaStr[0] = "＊" + wkAskItm[8] + "＃を本当に使用しますか？＊";
					}
					if (wkAskItm[8] == string.Empty)
					{
						UDB.wkArea.wkAreaStr[0] = "＊" + wkAskItm[7] + "を本当に使用しますか？＊";
					}
					GameObject.Find("Script_Assist").SendMessage("StrHensyu26");
					wkAskMsg = UDB.wkArea.wkAreaStr[0] + '\n' + '\n';
					wkAskMsg = wkAskMsg + "　　　　　　　　 街に帰還できますが 　　　　　　　　" + '\n';
					wkAskMsg += "　　　　３分の１の確率で所持金を全て失います　　　　";
				}
			}
			if (ErrorSW == 23)
			{
				wkAskMsg = wkAskMsg + "＊スキル「" + UDB.UDB11Skill.Name[(int)wkMgcIx];
				wkAskMsg += "」を忘れますか？＊";
			}
			GameObject.Find("ErrText").guiText.text = wkAskMsg;
			if (ErrorSW != 12)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP1);
			}
			if (ErrorSW == 12)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP3);
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextY"), ErrTPy);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextN"), ErrTPn);
			CPositionSet.GUIButtonPositionSetting(Bt996Er, 0f);
			CPositionSet.GUIButtonPositionSetting(Bt997Er, 0f);
			EnterSW = 0;
			EnterCnt = 0;
			CtrlSW = 995;
		}
		// Codes 996 and 997 answer the dialog, and ObjSetAssist gets the answer code first. Each
		// ErrorSW has a 996 block followed by a 997 block, and the 996 blocks for 11 (unequipped),
		// 12 and 14 set EnterSW 997 so that the 997 block finishes the step in this pass.
		if (EnterSW >= 996 && EnterSW <= 997 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", EnterSW);
			if (ErrorSW == 3 && EnterSW == 996)
			{
				GameObject.Find("Script_Assist").SendMessage("DeletePcSect");
				CtrlSW = 0;
				EnterSW = 998;
				ErrorSW = 4;
				EnterCnt = 0;
			}
			if (ErrorSW == 3 && EnterSW == 997)
			{
				Vector3 wkNoDelCurPos = GameObject.Find("Cursor110").transform.position;
				GameObject.Find("Cursor110").transform.position = new Vector3(wkNoDelCurPos.x, wkNoDelCurPos.y, -110f);
				CtrlSW = 0;
				EnterSW = 0;
				ErrorSW = 0;
				EnterCnt = KDB.KeyResponse;
			}
			// A yes for ErrorSW 9 calls CDB02SoubiKaijo, with the same SbHen handling as code 51.
			// On success a non-zero wkWatSob or wkSokSob becomes 2, so code 52 or 50 goes on the
			// next time it runs. On failure it becomes 3, which the 999 step after message 5
			// reports.
			if (ErrorSW == 9 && EnterSW == 996)
			{
				short wKaijoGen = 0;
				StatusSet(1, UDB.Matagi.ItemShort[0]);
				SbHen = CDBSort.CDB02SoubiKaijo(UDB.Matagi.ItemShort[0], wkSjPos, 0).Split(new char[]
				{
					','
				});
				wKaijoGen = CDBSort.CDB02SoubiGen(UDB.Matagi.ItemShort[0]);
				if (wKaijoGen == 1 && SbHen[5] == string.Empty)
				{
					SbHen[5] = "・能力値の足りない武具があります";
					wKaijoGen = 0;
				}
				if (wKaijoGen == 1 && SbHen[6] == string.Empty)
				{
					SbHen[6] = "・能力値の足りない武具があります";
					wKaijoGen = 0;
				}
				if (wKaijoGen == 1 && SbHen[7] == string.Empty)
				{
					SbHen[7] = "・能力値の足りない武具があります";
					wKaijoGen = 0;
				}
				if (short.Parse(SbHen[0]) <= 0)
				{
					if (wkWatSob >= 1)
					{
						wkWatSob = 2;
					}
					if (wkSokSob >= 1)
					{
						wkSokSob = 2;
					}
					StatusSet(2, UDB.Matagi.ItemShort[0]);
					ItemSoubiHikaku();
					CtrlSW = 11;
					ErrorSW = 0;
					EnterSW = 0;
					EnterCnt = 0;
				}
				if (short.Parse(SbHen[0]) > 0)
				{
					ItemCursorPos(1);
					if (wkWatSob >= 1)
					{
						wkWatSob = 3;
					}
					if (wkSokSob >= 1)
					{
						wkSokSob = 3;
					}
					CtrlSW = 1;
					ErrorSW = 5;
					EnterSW = 998;
				}
			}
			if (ErrorSW == 9 && EnterSW == 997)
			{
				CtrlSW = 1;
				EnterSW = 0;
				ErrorSW = 0;
				wkCtrlSv = 0;
				wkMoraID = 0;
				wkMoraPs = 0;
				wkWatSob = 0;
				EnterCnt = 0;
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
				ItemCursorPos(1);
			}
			// For ErrorSW 11, an item with wkUItmSb 1 goes through CDB02SoubiKaijo first. Success
			// sets wkWatSob 4, which code 59 acts on; failure sets 6 or 5 depending on whether
			// wkMoraID is set. An item with wkUItmSb 0 is deleted at once, and the 997 block
			// finishes.
			if (ErrorSW == 11 && EnterSW == 996)
			{
				if (wkUItmSb == 1)
				{
					short wSuteGen = 0;
					StatusSet(1, UDB.Matagi.ItemShort[0]);
					SbHen = CDBSort.CDB02SoubiKaijo(UDB.Matagi.ItemShort[0], wkSjPos, 0).Split(new char[]
					{
						','
					});
					wSuteGen = CDBSort.CDB02SoubiGen(UDB.Matagi.ItemShort[0]);
					if (wSuteGen == 1 && SbHen[5] == string.Empty)
					{
						SbHen[5] = "・能力値の足りない武具があります";
						wSuteGen = 0;
					}
					if (wSuteGen == 1 && SbHen[6] == string.Empty)
					{
						SbHen[6] = "・能力値の足りない武具があります";
						wSuteGen = 0;
					}
					if (wSuteGen == 1 && SbHen[7] == string.Empty)
					{
						SbHen[7] = "・能力値の足りない武具があります";
						wSuteGen = 0;
					}
					if (short.Parse(SbHen[0]) <= 0)
					{
						wkWatSob = 4;
						StatusSet(2, UDB.Matagi.ItemShort[0]);
						ItemSoubiHikaku();
						CtrlSW = 11;
						EnterSW = 0;
						EnterCnt = 0;
					}
					if (short.Parse(SbHen[0]) > 0)
					{
						if (wkMoraID >= 1)
						{
							wkWatSob = 6;
						}
						if (wkMoraID == 0)
						{
							wkWatSob = 5;
						}
						CtrlSW = 1;
						ErrorSW = 5;
						EnterSW = 998;
					}
				}
				if (wkUItmSb == 0)
				{
					CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
					EnterSW = 997;
				}
			}
			if (ErrorSW == 11 && EnterSW == 997)
			{
				Vector3 wkSuteEndPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Cursor29w").transform.position = new Vector3(wkSuteEndPos.x, wkSuteEndPos.y, 100f);
				GameObject.Find("Cursor290").transform.position = new Vector3(wkSuteEndPos.x, wkSuteEndPos.y, -110f);
				GameObject.Find("Cursor29w").layer = 9;
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				ItemTextSet(2);
				ItemCursorPos(1);
				CtrlSW = 1;
				EnterSW = 0;
				ErrorSW = 0;
				EnterCnt = 0;
			}
			// A yes for ErrorSW 12 stores the item with CDB06Insert, removes it from the slot and
			// saves; the 997 block then places the cursors.
			if (ErrorSW == 12 && EnterSW == 996)
			{
				CDBSort.CDB06Insert(wkUItmID);
				CDBSort.CDB02DeleteKobetu(UDB.Matagi.ItemShort[0], wkSjPos);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				CPositionSet.ManualSaveSort("2,6");
				EnterSW = 997;
			}
			if (ErrorSW == 12 && EnterSW == 997)
			{
				CtrlSW = 1;
				ErrorSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
				ItemTextSet(2);
				Vector3 wkSzEndPos = GameObject.Find("Cursor29w").transform.position;
				GameObject.Find("Cursor290").layer = 8;
				GameObject.Find("Cursor29w").layer = 0;
				GameObject.Find("Cursor290").transform.position = new Vector3(wkSzEndPos.x, wkSzEndPos.y, -140f);
				GameObject.Find("Cursor29w").transform.position = new Vector3(wkSzEndPos.x, wkSzEndPos.y, 100f);
				ItemCursorPos(1);
			}
			// A yes for ErrorSW 14 sends MagicForget 'character,action' and saves with '3'; the
			// 997 block rebuilds the list.
			if (ErrorSW == 14 && EnterSW == 996)
			{
				string wkForgetArg = UDB.Matagi.ItemShort[0] + "," + wkMgcID;
				GameObject.Find("Script_Assist").SendMessage("MagicForget", wkForgetArg);
				CPositionSet.ManualSaveSort("3");
				EnterSW = 997;
			}
			if (ErrorSW == 14 && EnterSW == 997)
			{
				GameObject.Find("IRe2a").guiText.text = "ソート順変更";
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], MgSyubetu, KDB.KDBMgcSort);
				MgListStr = MgListSnd.Split(new char[]
				{
					','
				});
				MgListLen = (short)MgListStr.Length;
				MgListPos = 0;
				// Split on an empty string returns one empty element, so a list with no entries
				// has length 1 and goes back to the magic view (CtrlSW 101) instead of an empty
				// list.
				if (MgListLen <= 1)
				{
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05HP"), Gtp05M1);
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06MP"), Gtp06M1);
					ObjSet(21);
					GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", (short)12);
					GameObject.Find("CameraSub").camera.enabled = false;
					GameObject.Find("CameraSub1").camera.enabled = false;
					GameObject.Find("Gui00Title").layer = 0;
					CPositionSet.KeyImageDepth(0);
					CtrlSW = 101;
				}
				if (MgListLen >= 2)
				{
					ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd);
					CtrlSW = 102;
					GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
					GameObject.Find("Cursor290").transform.position = new Vector3(-150f, 152f, -110f);
				}
				wkCtrlSv = 0;
				ErrorSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
			// A yes for ErrorSW 16 sets wkAreaInt[1] to 1 and re-enters code 152 or 53 (picked by
			// the 9 marker) with EnterCnt 0, so the cast repeats after the usual wait and skips
			// the question.
			if (ErrorSW == 16 && EnterSW == 996)
			{
				UDB.wkArea.wkAreaInt[1] = 1;
				if (wkMgcKakuU[3] != 9)
				{
					EnterSW = 152;
				}
				if (wkMgcKakuU[3] == 9)
				{
					EnterSW = 53;
				}
				EnterCnt = 0;
				ErrorSW = 0;
			}
			if (ErrorSW == 16 && EnterSW == 997)
			{
				if (wkMgcKakuU[3] == 9)
				{
					GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				}
				if (wkMgcKakuU[3] == 9)
				{
					GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				}
				if (wkMgcKakuU[3] != 9)
				{
					GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)22);
				}
				if (wkMgcKakuU[3] != 9)
				{
					CtrlSW = 102;
				}
				if (wkMgcKakuU[3] == 9)
				{
					CtrlSW = 1;
				}
				EnterSW = 0;
				EnterCnt = 0;
				ErrorSW = 0;
				MagicHensuClear();
			}
			// ErrorSW 23: yes calls SkillForget and queues message 24, and no clears the selected
			// skill; both restore CtrlSW from wkCtrlSv.
			if (ErrorSW == 23 && EnterSW == 996)
			{
				CKansu2.SkillForget(UDB.Matagi.ItemShort[0], wkMgcID);
				StatusSet(0, UDB.Matagi.ItemShort[0]);
				EnterSW = 998;
				ErrorSW = 24;
				EnterCnt = 0;
				CtrlSW = wkCtrlSv;
				wkCtrlSv = 0;
			}
			if (ErrorSW == 23 && EnterSW == 997)
			{
				wkMgcID = 0;
				wkMgcIx = 0;
				EnterSW = 0;
				ErrorSW = 0;
				EnterCnt = 0;
				CtrlSW = wkCtrlSv;
				wkCtrlSv = 0;
			}
		}
		// Code 998 shows the message for ErrorSW, and code 999 closes it.
		if (EnterSW == 998)
		{
			// For messages 21 and 22 the box waits until EnterCnt is past KeyResponse; until then
			// Update returns here, so no block after this one runs.
			if (ErrorSW >= 21 && ErrorSW <= 22 && EnterCnt <= KDB.KeyResponse)
			{
				return;
			}
			GameObject.Find("ErrCamera").camera.enabled = true;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 65f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -20f, 110f);
			short wMsgCnt = 0;
			string wkInfoMsg = string.Empty;
			if (ErrorSW == 1)
			{
				wkInfoMsg = " 　　　　　＊冒険者を登録しました＊　　　　　 " + '\n' + '\n' + "「これであんたは俺たちの仲間だ。歓迎するぜ！」";
			}
			if (ErrorSW == 4)
			{
				wkInfoMsg = "　　　　＊冒険者を削除しました＊　　　　" + '\n' + '\n' + "「せっかく拾った命だ、達者に暮らせよ。」";
			}
			if (ErrorSW == 2)
			{
				wkInfoMsg = "＊識別されていません＊";
			}
			if (ErrorSW == 5)
			{
				GameObject.Find("ErrCube").transform.position = new Vector3(0f, 25f, 120f);
				GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -60f, 110f);
				wkInfoMsg = " 　　＊装備変更できません＊　　 ";
				if (SbHen[5] != string.Empty)
				{
					wkInfoMsg = wkInfoMsg + '\n' + '\n' + SbHen[5];
				}
				if (SbHen[6] != string.Empty)
				{
					wkInfoMsg = wkInfoMsg + '\n' + SbHen[6];
				}
				if (SbHen[7] != string.Empty)
				{
					wkInfoMsg = wkInfoMsg + '\n' + SbHen[7];
				}
				// Message 5 places the box lower, adds the SbHen lines, and presets EnterCnt to
				// KeyResponse instead of 0.
				wMsgCnt = KDB.KeyResponse;
			}
			if (ErrorSW == 6)
			{
				wkInfoMsg = "＊識別に失敗しました＊";
			}
			if (ErrorSW == 7)
			{
				wkInfoMsg = "＊識別に失敗し恐怖しました＊";
			}
			if (ErrorSW == 8)
			{
				wkInfoMsg = "＊識別に成功しました＊";
			}
			if (ErrorSW == 13)
			{
				wkInfoMsg = "＊倉庫がいっぱいです＊";
			}
			if (ErrorSW == 15)
			{
				wkInfoMsg = "＊呪縛されていた装備が解除されました＊";
			}
			if (ErrorSW == 24)
			{
				wkInfoMsg = "＊スキル「" + UDB.UDB11Skill.Name[(int)wkMgcIx] + "」を忘れました＊";
			}
			if (ErrorSW == 21 || ErrorSW == 22)
			{
				wkInfoMsg = SikibetuAutoStr();
			}
			// Message 5 uses ErrTP2; every other message in this block uses ErrTP.
			GameObject.Find("ErrText").guiText.text = wkInfoMsg;
			if (ErrorSW == 1)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 2)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 4)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 5)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP2);
			}
			if (ErrorSW == 6)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 7)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 8)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 13)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 15)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 24)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			}
			if (ErrorSW == 21 || ErrorSW == 22)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
				GameObject.Find("ErrText").guiText.alignment = TextAlignment.Center;
				GameObject.Find("ErrText").guiText.lineSpacing = 0.85f;
			}
			EnterSW = 0;
			EnterCnt = wMsgCnt;
		}
		// Code 999 hides the box and acts on ErrorSW. Message 1 loads Guild01, 2 returns to CtrlSW
		// 1, and 4 chains to code 19 with EnterCnt preset; that block is earlier, so it runs on
		// the next frame.
		if (EnterSW == 999 && EnterCnt >= KDB.KeyResponse)
		{
			GameObject.Find("ErrCamera").camera.enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 2000f, 110f);
			GameObject.Find("ErrText").guiText.pixelOffset = new Vector2(-99f, -99f);
			if (ErrorSW == 1)
			{
				Application.LoadLevel("Guild01");
			}
			if (ErrorSW == 2)
			{
				CtrlSW = 1;
			}
			if (ErrorSW == 4)
			{
				EnterCnt = KDB.KeyResponse;
				EnterSW = 19;
				ErrorSW = 0;
				return;
			}
			// After message 5, wkWatSob 3, 5 or 6, or wkSokSob 3, shows a second message, clears
			// all transfer fields and sets ErrorSW 10. When that message is closed by another 999,
			// ErrorSW 10 restores the title and cursors.
			if (ErrorSW == 5)
			{
				CtrlSW = 1;
				ErrorSW = 0;
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)7);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
				GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
				if (wkWatSob == 3 || wkWatSob == 5 || wkWatSob == 6 || wkSokSob == 3)
				{
					Vector3 wkFailCurPos = GameObject.Find("Cursor290").transform.position;
					GameObject.Find("Cursor290").transform.position = new Vector3(wkFailCurPos.x, wkFailCurPos.y, 100f);
					GameObject.Find("Cursor29w").transform.position = new Vector3(wkFailCurPos.x, wkFailCurPos.y, -110f);
					GameObject.Find("Cursor290").layer = 0;
					GameObject.Find("Cursor29w").layer = 0;
					GameObject.Find("ErrCamera").camera.enabled = true;
					GameObject.Find("ErrCube").transform.position = new Vector3(0f, 25f, 120f);
					GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -60f, 110f);
					if (wkWatSob == 3)
					{
						GameObject.Find("ErrText").guiText.text = "＊渡すのに失敗しました＊";
					}
					if (wkWatSob == 5)
					{
						GameObject.Find("ErrText").guiText.text = "＊捨てるのに失敗しました＊";
					}
					if (wkWatSob == 6)
					{
						GameObject.Find("ErrText").guiText.text = "＊受け取りに失敗しました＊";
					}
					if (wkSokSob == 3)
					{
						GameObject.Find("ErrText").guiText.text = "＊預けるのに失敗しました＊";
					}
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP2);
					ItemTextSet(2);
					ItemUketoriDisp();
					wkWatSob = 0;
					wkSokSob = 0;
					wkCtrlSv = 0;
					wkMoraID = 0;
					wkMoraPs = 0;
					EnterSW = 0;
					EnterCnt = 0;
					ErrorSW = 10;
				}
			}
			else
			{
				// ErrorSW 6 and 7 redraw the menu for CtrlSW 7 or 8, then reach the final else,
				// which clears EnterSW and ErrorSW.
				if (ErrorSW >= 6 && ErrorSW <= 7)
				{
					GameObject.Find("Arrow").renderer.material.color = (Color)KDB.Iro[0];
					if (CtrlSW == 7)
					{
						ObjSet(14);
					}
					if (CtrlSW == 8)
					{
						ObjSet(15);
					}
					ObjTextUpd(4);
					StatusSet(0, UDB.Matagi.ItemShort[0]);
					ItemTextSet(2);
				}
				// ErrorSW 8 re-enters code 56 with EnterCnt still at or above KeyResponse; that
				// block is earlier, so the details open on the next frame. Closing them with code
				// 43 chains to 60, where wkSziSik is acted on.
				if (ErrorSW == 8)
				{
					if (wkUItmID >= 4000 && wkUItmID <= 4999)
					{
						wkSziSik = 1;
					}
					GameObject.Find("Arrow").renderer.material.color = (Color)KDB.Iro[0];
					EnterSW = 56;
					ErrorSW = 0;
				}
				else
				{
					if (ErrorSW == 10)
					{
						if (UDB.Matagi.ID != 30)
						{
							GameObject.Find("Gui00Title").guiText.text = "道具";
						}
						if (UDB.Matagi.ID == 30)
						{
							GameObject.Find("Gui00Title").guiText.text = "預ける";
						}
						Vector3 wkFailEndPos = GameObject.Find("Cursor29w").transform.position;
						GameObject.Find("Cursor29w").transform.position = new Vector3(wkFailEndPos.x, wkFailEndPos.y, 100f);
						GameObject.Find("Cursor290").transform.position = new Vector3(wkFailEndPos.x, wkFailEndPos.y, -110f);
					}
					// ErrorSW 13 loads Sakaba01 with Matagi.ID 31.
					if (ErrorSW == 13)
					{
						UDB.Matagi.ID = 31;
						Application.LoadLevel("Sakaba01");
					}
					else
					{
						// ErrorSW 15 chains to code 186 with EnterCnt 0, so it waits the usual
						// time.
						if (ErrorSW == 15)
						{
							EnterSW = 186;
							EnterCnt = 0;
							ErrorSW = 0;
						}
						else
						{
							// Messages 21–22 step through zSkPCID. An ID above 0 at the next index
							// shows its message through 998 with EnterCnt preset, and 998 holds it
							// until the count passes KeyResponse. A value of 0 or less ends the
							// run: ErrText's alignment and spacing are restored and code 60 is
							// chained.
							if (ErrorSW >= 21 && ErrorSW <= 22)
							{
								zSkTbIx += 1;
								if (zSkPCID[(int)zSkTbIx] <= 0)
								{
									GameObject.Find("ErrText").guiText.alignment = TextAlignment.Left;
									GameObject.Find("ErrText").guiText.lineSpacing = 1f;
									CtrlSW = 1;
									EnterSW = 60;
									EnterCnt = KDB.KeyResponse;
									ErrorSW = 0;
								}
								else
								{
									GameObject.Find("ErrCamera").camera.enabled = true;
									GameObject.Find("ErrCube").transform.position = new Vector3(0f, 65f, 120f);
									GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -20f, 110f);
									CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
									EnterSW = 998;
									EnterCnt = KDB.KeyResponse;
								}
							}
							else
							{
								// ErrorSW 24 re-enters code 105 to rebuild the skill list; any
								// other value only clears the codes.
								if (ErrorSW == 24)
								{
									EnterSW = 105;
									EnterCnt = 0;
									ErrorSW = 0;
									wkMgcID = 0;
									wkMgcIx = 0;
								}
								else
								{
									EnterSW = 0;
									EnterCnt = 0;
									ErrorSW = 0;
								}
							}
						}
					}
				}
			}
		}
	}
}
