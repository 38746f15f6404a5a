/*
 * Turns each OnGUI call into one integer command for the CBukiya screen and then acts on it. The
 * first half picks the cursor object that belongs to the current CtrlSW state and pulses it
 * through CPositionSet.Tenmetu. It then draws invisible buttons and reads keyboard, wheel, touch
 * and mouse drags, each writing a code into the local BtnSw, so the last writer in a call wins.
 * The second half turns BtnSw into cursor moves, list rebuilds through Script_Itiran, sound
 * messages to SEPlayer, and finally a code stored in EnterSW. While EnterSW stays set, later calls
 * stop early, so CtrlSW, ErrorSW, EnterSW and Inkey carry state between calls.
 */
using UnityEngine;

public partial class CBukiya : MonoBehaviour {

	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event such as layout, repaint and
	/// each input event. Every local here therefore starts fresh on each call, while fields such as
	/// Inkey, EnterCnt, xMove and the drag points carry over. Every object fetched with
	/// GameObject.Find must exist and be active, because the result is used at once without a null
	/// test.
	/// </summary>
	void OnGUI () {

		// While KDB.HelpDispSW is true the method draws and handles nothing, not even the pulse
		// and key images below.
		if(KDB.HelpDispSW) { return; }
		CPositionSet.HelpYudoTenmetu();
		// KeyImgDisp gets 88 on every call that passes the help check, and gets a button's own
		// code again when that button is pressed further down.
		CPositionSet.KeyImgDisp(88);

		// BtnSw collects the command for this call. 0 means nothing; 1 to 6 are up, down, left,
		// right, enter and cancel, as the handlers below use them; negative values are the swipe
		// buttons; larger values name a specific item. Later writers overwrite earlier ones.
		short BtnSw = 0;
		// BtnRset becomes 1 only on screens that also get the status button, the background button
		// and the HaikText label further down.
		short BtnRset = 0;
		// SubSw marks the input style of the screen. It is 1 for the five-row scrolling lists and
		// 2 for the two-column slot grids, and it gates both the drag scrolling and the sideways
		// swipe sections.
		short SubSw = 0;
		// Cursor420 is the fallback and stays in use for CtrlSW 0 and for states that no test
		// below matches, such as 10 and 25. The ranges tested below do not overlap, so each CtrlSW
		// selects at most one cursor.
		GameObject GmObj = GameObject.Find("Cursor420");

//===============================================================
// カーソル位置
		if(CtrlSW >= 1 && CtrlSW <= 4) {
			// CtrlSW 1 to 4 are two-column menus. The enter handler reads their x as -105 or 105,
			// with rows from 140 downward in steps of 80.
			GmObj = GameObject.Find("Cursor210");
		}
		// CtrlSW 14 to 16 share Cursor210 with 31, 32 and 37. All of these are single-column
		// choices at y 20, -60 and -140, as the click and enter handlers show.
		if(CtrlSW >= 14 && CtrlSW <= 16) {
			GmObj = GameObject.Find("Cursor210");
		}
		if(CtrlSW >= 31 && CtrlSW <= 32) {
			GmObj = GameObject.Find("Cursor210");
		}
		// The slot grids 21, 22, 26 and 33 use Cursor290. Its x is -145 or 145, its y runs 130,
		// 50, -30, -110 and -190, and a bottom row sits at -270.
		if(CtrlSW >= 21 && CtrlSW <= 22) {
			GmObj = GameObject.Find("Cursor290");
		}
		// Cursor150 serves the three-by-three grids 29, 35, 38 and 40, with x in -150, 0 and 150
		// and y in 180, 100 and 20.
		if(CtrlSW == 29 || CtrlSW == 35) {
			GmObj = GameObject.Find("Cursor150");
		}
		if(CtrlSW == 38 || CtrlSW == 40) {
			GmObj = GameObject.Find("Cursor150");
		}
		// CtrlSW 30 and 36, like 10 which keeps Cursor420, are screens whose only input is a press
		// anywhere or any arrow. These map later to 218, 268 and 100.
		if(CtrlSW == 30 || CtrlSW == 36) {
			GmObj = GameObject.Find("ErrPoint");
		}
		if(CtrlSW == 26) {
			GmObj = GameObject.Find("Cursor290");
		}
		if(CtrlSW == 33) {
			GmObj = GameObject.Find("Cursor290");
		}
		if(CtrlSW == 37) {
			GmObj = GameObject.Find("Cursor210");
		}
		// CtrlSW 995 is the two-choice error screen; its cursor sits at x -120 or 120, z 110.
		if(CtrlSW == 995) {
			GmObj = GameObject.Find("ErrCursor");
		}
		// CtrlSW -999 is the quit dialog handled near the end of the input section. QuitCursor's x
		// is -120 for one answer and 120 for the other.
		if(CtrlSW == -999) {
			GmObj = GameObject.Find("QuitCursor");
		}
		// List screens own two cursors: Cursor580 for the five list rows and Cursor190 for the
		// three buttons under them. A Cursor580 y of exactly -267 is the shared flag that the
		// bottom row is active. When the other cursor is in use, handlers park Cursor580 at (-7,
		// -267, 100) and Cursor190 at (190, -267, 100).
		if((CtrlSW >= 11 && CtrlSW <= 13) || (CtrlSW >= 27 && CtrlSW <= 28) || CtrlSW == 34 || CtrlSW == 39 || CtrlSW == 41) {
			// Cursor580 is looked up twice, and the two y tests are complementary, so one of the
			// two branches sets GmObj.
			if(GameObject.Find("Cursor580").transform.position.y != -267) {
				GmObj = GameObject.Find("Cursor580");
			}
			if(GameObject.Find("Cursor580").transform.position.y == -267) {
				GmObj = GameObject.Find("Cursor190");
			}
		}

//===============================================================
// 処理１
		Vector3 CrsPoint = GmObj.transform.position;
		// CrsPoint is a copy of the chosen cursor's position, taken before any input is read,
		// because Vector3 is a struct. Handlers below compare it with exact values such as 140 or
		// -267; this works because every position they write uses those same whole numbers.
		// ErrScSet becomes 1 for error codes 4, 6, 7, 12, 13 and 34. Those codes keep the normal
		// cursor pulsing and let keys through instead of waiting for a dismiss press.
		short ErrScSet = 0;

		// Each call gets at most one Tenmetu target. ErrorSW 0 and the ErrScSet codes pulse the
		// active cursor, and every other listed code pulses ErrPoint. ErrorSW 1, negative values
		// and values above 46 match no line, so nothing pulses, although the error press handling
		// below still treats any value of 1 or more as an error.
		if(ErrorSW == 0)	{ CPositionSet.Tenmetu(GmObj); }					// 点滅
		if(ErrorSW == 2)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 3)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 4)	{ CPositionSet.Tenmetu(GmObj); ErrScSet = 1; }
		if(ErrorSW == 5)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 6)	{ CPositionSet.Tenmetu(GmObj); ErrScSet = 1; }
		if(ErrorSW == 7)	{ CPositionSet.Tenmetu(GmObj); ErrScSet = 1; }
		if(ErrorSW == 8)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 9)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 10)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 11)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 12)	{ CPositionSet.Tenmetu(GmObj); ErrScSet = 1; }
		if(ErrorSW == 13)	{ CPositionSet.Tenmetu(GmObj); ErrScSet = 1; }
		if(ErrorSW == 14)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 15)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 16)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 17)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 18)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 19)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 20)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 21)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 22)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 23)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 24)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 25)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 26)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 27)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 28)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 29)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 30)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 31)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 32)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 33)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 34)	{ CPositionSet.Tenmetu(GmObj); ErrScSet = 1; }
		if(ErrorSW == 35)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 36)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 37)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 38)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 39)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 40)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 41)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 42)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 43)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 44)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 45)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
		if(ErrorSW == 46)	{ CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }

//===============================================================
// 特殊処理
		if(EnterSW >= 1) { EnterCnt = (short)(EnterCnt + 1); return; }

		// Execution reaches here only while EnterSW is 0 or below. With EnterSW at 1 or more, each
		// call has already added one to EnterCnt and returned. Because OnGUI runs per GUI event,
		// EnterCnt counts calls, not frames, and the short wraps to -32768 after 32767.
		// KeyImagePositionSetting runs on every call for as long as Pkey[4] stays 0.
		if(KDB.KDB02CtrlBtn.Pkey[4] == 0) { CPositionSet.KeyImagePositionSetting(); }		// キーイメージ画像初期設定
		
		if(ErrorSW >= 1 && ErrScSet == 0)											// エラーメッセージ処理（ＯＫキー）
		{
			// While an error that needs dismissing is shown, one button covers the whole screen.
			// It is drawn before every other button, and IMGUI lets the first control that claims
			// a press use the event. A click anywhere therefore becomes 999 rather than a key or
			// item code.
			if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height),string.Empty,NonSty)) { BtnSw = 999; }
		}
		

		// Every rectangle array in this method stores x, y, width and height in elements 4 to 7.
		// These eight key buttons are drawn in every state, with the NonSty style and no text.
		// Each one also shows its key image through KeyImgDisp with the same code. No button here
		// reports 8.
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4],KDB.KDB02CtrlBtn.Ukey[5],KDB.KDB02CtrlBtn.Ukey[6],KDB.KDB02CtrlBtn.Ukey[7]),string.Empty,NonSty))
			{ BtnSw = 1; CPositionSet.KeyImgDisp(1); }
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4],KDB.KDB02CtrlBtn.Skey[5],KDB.KDB02CtrlBtn.Skey[6],KDB.KDB02CtrlBtn.Skey[7]),string.Empty,NonSty))
			{ BtnSw = 2; CPositionSet.KeyImgDisp(2); }
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4],KDB.KDB02CtrlBtn.Hkey[5],KDB.KDB02CtrlBtn.Hkey[6],KDB.KDB02CtrlBtn.Hkey[7]),string.Empty,NonSty))
			{ BtnSw = 3; CPositionSet.KeyImgDisp(3); }
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4],KDB.KDB02CtrlBtn.Mkey[5],KDB.KDB02CtrlBtn.Mkey[6],KDB.KDB02CtrlBtn.Mkey[7]),string.Empty,NonSty))
			{ BtnSw = 4; CPositionSet.KeyImgDisp(4); }
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4],KDB.KDB02CtrlBtn.Akey[5],KDB.KDB02CtrlBtn.Akey[6],KDB.KDB02CtrlBtn.Akey[7]),string.Empty,NonSty))
			{ BtnSw = 5; CPositionSet.KeyImgDisp(5); }
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4],KDB.KDB02CtrlBtn.Bkey[5],KDB.KDB02CtrlBtn.Bkey[6],KDB.KDB02CtrlBtn.Bkey[7]),string.Empty,NonSty))
			{ BtnSw = 6; CPositionSet.KeyImgDisp(6); }
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4],KDB.KDB02CtrlBtn.Rkey[5],KDB.KDB02CtrlBtn.Rkey[6],KDB.KDB02CtrlBtn.Rkey[7]),string.Empty,NonSty))
			{ BtnSw = 7; CPositionSet.KeyImgDisp(7); }
		// The Manu button reports 9. This skips past the arrow, enter and cancel handlers and
		// reaches the 7-to-10 group, which hands it straight to EnterSW.
		if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4],KDB.KDB02CtrlBtn.Manu[5],KDB.KDB02CtrlBtn.Manu[6],KDB.KDB02CtrlBtn.Manu[7]),string.Empty,NonSty))
			{ BtnSw = 9; CPositionSet.KeyImgDisp(9); }
		
		// Side buttons appear on CtrlSW 11, 12, 21, 22, 26, 33, 39 and 41, and only while there is
		// no error. They fake a finished swipe: -3 forces the 401 result and -4 the 402 result in
		// the swipe section. The second pair reports the same -3 and -4 but passes -5 and -6 to
		// KeyImgDisp.
		if(CtrlSW == 11 || CtrlSW == 12 || CtrlSW == 39 || CtrlSW == 41 || CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 26 || CtrlSW == 33)
		{
			if(ErrorSW == 0)
			{
				if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHei[4],KDB.KDB02CtrlBtn.HHei[5],KDB.KDB02CtrlBtn.HHei[6],KDB.KDB02CtrlBtn.HHei[7]),string.Empty,NonSty))
					{ BtnSw = -3; CPositionSet.KeyImgDisp(-3); }
				if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHei[4],KDB.KDB02CtrlBtn.MHei[5],KDB.KDB02CtrlBtn.MHei[6],KDB.KDB02CtrlBtn.MHei[7]),string.Empty,NonSty))
					{ BtnSw = -4; CPositionSet.KeyImgDisp(-4); }
				if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHe2[4],KDB.KDB02CtrlBtn.HHe2[5],KDB.KDB02CtrlBtn.HHe2[6],KDB.KDB02CtrlBtn.HHe2[7]),string.Empty,NonSty))
					{ BtnSw = -3; CPositionSet.KeyImgDisp(-5); }
				if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHe2[4],KDB.KDB02CtrlBtn.MHe2[5],KDB.KDB02CtrlBtn.MHe2[6],KDB.KDB02CtrlBtn.MHe2[7]),string.Empty,NonSty))
					{ BtnSw = -4; CPositionSet.KeyImgDisp(-6); }
			}
		}

		// Keyboard input arrives through the Inkey field and is consumed here by clearing it, so
		// it acts once even though OnGUI runs several times per frame. These checks come after the
		// key buttons, so a key replaces a click from the same call. Without an error the key code
		// passes through. With a dismiss-type error any key becomes 999. With an ErrScSet error
		// the key passes through, so the cursor can still move.
		if(ErrorSW == 0 && Inkey != 0 && ErrScSet == 0)										// ＰＣキー押下
		{
			BtnSw = Inkey;
			Inkey = 0;
		}
		if(ErrorSW >= 1 && Inkey != 0 && ErrScSet == 0)										// ＰＣキー押下
		{
			BtnSw = 999;
			Inkey = 0;
		}
		if(ErrorSW >= 1 && Inkey != 0 && ErrScSet == 1)										// ＰＣキー押下
		{
			BtnSw = Inkey;
			Inkey = 0;
		}

		// CtrlSW 0 is the seven-row main menu. Btn01T to Btn07T give 11 to 17 from top to bottom,
		// matching the enter handler's rows 225 down to -255 in steps of 80.
		if(CtrlSW == 0 && ErrorSW == 0)
		{
			BtnRset = 1;
			if(GUI.Button(new Rect(Btn01T[4],Btn01T[5],Btn01T[6],Btn01T[7]),string.Empty,NonSty)) { BtnSw = 11; }
			if(GUI.Button(new Rect(Btn02T[4],Btn02T[5],Btn02T[6],Btn02T[7]),string.Empty,NonSty)) { BtnSw = 12; }
			if(GUI.Button(new Rect(Btn03T[4],Btn03T[5],Btn03T[6],Btn03T[7]),string.Empty,NonSty)) { BtnSw = 13; }
			if(GUI.Button(new Rect(Btn04T[4],Btn04T[5],Btn04T[6],Btn04T[7]),string.Empty,NonSty)) { BtnSw = 14; }
			if(GUI.Button(new Rect(Btn05T[4],Btn05T[5],Btn05T[6],Btn05T[7]),string.Empty,NonSty)) { BtnSw = 15; }
			if(GUI.Button(new Rect(Btn06T[4],Btn06T[5],Btn06T[6],Btn06T[7]),string.Empty,NonSty)) { BtnSw = 16; }
			if(GUI.Button(new Rect(Btn07T[4],Btn07T[5],Btn07T[6],Btn07T[7]),string.Empty,NonSty)) { BtnSw = 17; }
		}
		
//===============================================================
// カーソル枠	上
		if(CtrlSW == 1 && ErrorSW == 0)
		{
			// Menu 1 has eight items in two columns of four. Its left column uses BtpC01T to
			// BtpC04T and its right column BtpC06T to BtpC09T, skipping BtpC05T, which only the
			// five-row menu 2 draws. Menus 1 to 4 all set BtnRset, so they also get the status and
			// background buttons.
			BtnRset = 1;
			if(GUI.Button(new Rect(BtpC01T[4],BtpC01T[5],BtpC01T[6],BtpC01T[7]),string.Empty,NonSty)) { BtnSw = 21; }
			if(GUI.Button(new Rect(BtpC02T[4],BtpC02T[5],BtpC02T[6],BtpC02T[7]),string.Empty,NonSty)) { BtnSw = 22; }
			if(GUI.Button(new Rect(BtpC03T[4],BtpC03T[5],BtpC03T[6],BtpC03T[7]),string.Empty,NonSty)) { BtnSw = 23; }
			if(GUI.Button(new Rect(BtpC04T[4],BtpC04T[5],BtpC04T[6],BtpC04T[7]),string.Empty,NonSty)) { BtnSw = 24; }
			if(GUI.Button(new Rect(BtpC06T[4],BtpC06T[5],BtpC06T[6],BtpC06T[7]),string.Empty,NonSty)) { BtnSw = 25; }
			if(GUI.Button(new Rect(BtpC07T[4],BtpC07T[5],BtpC07T[6],BtpC07T[7]),string.Empty,NonSty)) { BtnSw = 26; }
			if(GUI.Button(new Rect(BtpC08T[4],BtpC08T[5],BtpC08T[6],BtpC08T[7]),string.Empty,NonSty)) { BtnSw = 27; }
			if(GUI.Button(new Rect(BtpC09T[4],BtpC09T[5],BtpC09T[6],BtpC09T[7]),string.Empty,NonSty)) { BtnSw = 28; }
		}
		if(CtrlSW == 2 && ErrorSW == 0)
		{
			BtnRset = 1;
			// Menu 2 is the only two-column menu with five rows per column, so only it uses
			// BtpC05T and BtpC10T. Codes 31 to 40 run down the left column and then down the
			// right.
			if(GUI.Button(new Rect(BtpC01T[4],BtpC01T[5],BtpC01T[6],BtpC01T[7]),string.Empty,NonSty)) { BtnSw = 31; }
			if(GUI.Button(new Rect(BtpC02T[4],BtpC02T[5],BtpC02T[6],BtpC02T[7]),string.Empty,NonSty)) { BtnSw = 32; }
			if(GUI.Button(new Rect(BtpC03T[4],BtpC03T[5],BtpC03T[6],BtpC03T[7]),string.Empty,NonSty)) { BtnSw = 33; }
			if(GUI.Button(new Rect(BtpC04T[4],BtpC04T[5],BtpC04T[6],BtpC04T[7]),string.Empty,NonSty)) { BtnSw = 34; }
			if(GUI.Button(new Rect(BtpC05T[4],BtpC05T[5],BtpC05T[6],BtpC05T[7]),string.Empty,NonSty)) { BtnSw = 35; }
			if(GUI.Button(new Rect(BtpC06T[4],BtpC06T[5],BtpC06T[6],BtpC06T[7]),string.Empty,NonSty)) { BtnSw = 36; }
			if(GUI.Button(new Rect(BtpC07T[4],BtpC07T[5],BtpC07T[6],BtpC07T[7]),string.Empty,NonSty)) { BtnSw = 37; }
			if(GUI.Button(new Rect(BtpC08T[4],BtpC08T[5],BtpC08T[6],BtpC08T[7]),string.Empty,NonSty)) { BtnSw = 38; }
			if(GUI.Button(new Rect(BtpC09T[4],BtpC09T[5],BtpC09T[6],BtpC09T[7]),string.Empty,NonSty)) { BtnSw = 39; }
			if(GUI.Button(new Rect(BtpC10T[4],BtpC10T[5],BtpC10T[6],BtpC10T[7]),string.Empty,NonSty)) { BtnSw = 40; }
		}
		if(CtrlSW == 3 && ErrorSW == 0)
		{
			BtnRset = 1;
			// Menu 3 has the same eight-slot layout as menu 1 and reports 41 to 48.
			if(GUI.Button(new Rect(BtpC01T[4],BtpC01T[5],BtpC01T[6],BtpC01T[7]),string.Empty,NonSty)) { BtnSw = 41; }
			if(GUI.Button(new Rect(BtpC02T[4],BtpC02T[5],BtpC02T[6],BtpC02T[7]),string.Empty,NonSty)) { BtnSw = 42; }
			if(GUI.Button(new Rect(BtpC03T[4],BtpC03T[5],BtpC03T[6],BtpC03T[7]),string.Empty,NonSty)) { BtnSw = 43; }
			if(GUI.Button(new Rect(BtpC04T[4],BtpC04T[5],BtpC04T[6],BtpC04T[7]),string.Empty,NonSty)) { BtnSw = 44; }
			if(GUI.Button(new Rect(BtpC06T[4],BtpC06T[5],BtpC06T[6],BtpC06T[7]),string.Empty,NonSty)) { BtnSw = 45; }
			if(GUI.Button(new Rect(BtpC07T[4],BtpC07T[5],BtpC07T[6],BtpC07T[7]),string.Empty,NonSty)) { BtnSw = 46; }
			if(GUI.Button(new Rect(BtpC08T[4],BtpC08T[5],BtpC08T[6],BtpC08T[7]),string.Empty,NonSty)) { BtnSw = 47; }
			if(GUI.Button(new Rect(BtpC09T[4],BtpC09T[5],BtpC09T[6],BtpC09T[7]),string.Empty,NonSty)) { BtnSw = 48; }
		}
		if(CtrlSW == 4 && ErrorSW == 0)
		{
			BtnRset = 1;
			// Menu 4 has three rows per column, so it uses only BtpC01T to BtpC03T and BtpC06T to
			// BtpC08T, reporting 51 to 56.
			if(GUI.Button(new Rect(BtpC01T[4],BtpC01T[5],BtpC01T[6],BtpC01T[7]),string.Empty,NonSty)) { BtnSw = 51; }
			if(GUI.Button(new Rect(BtpC02T[4],BtpC02T[5],BtpC02T[6],BtpC02T[7]),string.Empty,NonSty)) { BtnSw = 52; }
			if(GUI.Button(new Rect(BtpC03T[4],BtpC03T[5],BtpC03T[6],BtpC03T[7]),string.Empty,NonSty)) { BtnSw = 53; }
			if(GUI.Button(new Rect(BtpC06T[4],BtpC06T[5],BtpC06T[6],BtpC06T[7]),string.Empty,NonSty)) { BtnSw = 54; }
			if(GUI.Button(new Rect(BtpC07T[4],BtpC07T[5],BtpC07T[6],BtpC07T[7]),string.Empty,NonSty)) { BtnSw = 55; }
			if(GUI.Button(new Rect(BtpC08T[4],BtpC08T[5],BtpC08T[6],BtpC08T[7]),string.Empty,NonSty)) { BtnSw = 56; }
		}
		if(CtrlSW == 10 || CtrlSW == 30 || CtrlSW == 36)
		{
			if(ErrorSW == 0)
			{
				// The CtrlSW test sits before GUI.Button in each line, so short-circuit evaluation
				// creates only one full-screen button per call. A press anywhere returns the
				// previous-screen code for that state: 100, 218 or 268.
				if(CtrlSW == 10 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height),string.Empty,NonSty)) { BtnSw = 100; }
				if(CtrlSW == 30 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height),string.Empty,NonSty)) { BtnSw = 218; }
				if(CtrlSW == 36 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height),string.Empty,NonSty)) { BtnSw = 268; }
			}
		}

//===============================================================
// カーソル枠	下
		if(CtrlSW >= 11 && CtrlSW <= 13 && ErrorSW == 0)
		{
			// These are scrolling lists with five visible rows. With the mouse, or on a touch
			// device when the list fits on one page, the wheel and the row buttons work directly.
			// A longer list on touch gets no row buttons; rows are chosen instead by the touch
			// release test in the drag scroll section. The three bottom buttons are always drawn.
			SubSw = 1;
			if(mouseSW == true || (mouseSW == false && yListLen <= 5))
			{
				// A wheel total of 0.2 or more counts as one up press, and -0.2 or less as one
				// down press. Both accumulators are then cleared, so one turn gives one step. For
				// example, InpWhlUpDw of 0.3 sets BtnSw 1, which the up handler turns into a
				// one-row move or a list scroll.
				if(InpWhlUpDw >= 0.2f)
				{
					BtnSw = 1;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				if(InpWhlUpDw <= -0.2f)
				{
					BtnSw = 2;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				// Rows 1 to 5 report 111 to 115. A later button in the same call overwrites an
				// earlier one, so the bottom buttons drawn after the rows take precedence.
				if(GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),string.Empty,NonSty)) { BtnSw = 111; }
				if(GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),string.Empty,NonSty)) { BtnSw = 112; }
				if(GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),string.Empty,NonSty)) { BtnSw = 113; }
				if(GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),string.Empty,NonSty)) { BtnSw = 114; }
				if(GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),string.Empty,NonSty)) { BtnSw = 115; }
			}
			if(GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),string.Empty,NonSty)) { BtnSw = 116; }
			if(GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),string.Empty,NonSty)) { BtnSw = 117; }
			if(GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),string.Empty,NonSty)) { BtnSw = 118; }
		}
		// The three-row choice screens 14 to 16 share the BtpS0xK buttons with 31, 32 and 37; only
		// the reported codes differ, here 121 to 123.
		if(CtrlSW >= 14 && CtrlSW <= 16 && ErrorSW == 0)
		{
			if(GUI.Button(new Rect(BtpS01K[4],BtpS01K[5],BtpS01K[6],BtpS01K[7]),string.Empty,NonSty)) { BtnSw = 121; }
			if(GUI.Button(new Rect(BtpS02K[4],BtpS02K[5],BtpS02K[6],BtpS02K[7]),string.Empty,NonSty)) { BtnSw = 122; }
			if(GUI.Button(new Rect(BtpS03K[4],BtpS03K[5],BtpS03K[6],BtpS03K[7]),string.Empty,NonSty)) { BtnSw = 123; }
		}
		if(CtrlSW == 21 && ErrorSW == 0)
		{
			// In the slot grid, BSel01 to BSel05 are the left column from top to bottom, BSel06 to
			// BSel10 the right column, and BSel11 and BSel12 the bottom row. Whether an empty slot
			// is accepted is decided later by checking the matching GSeB text.
			SubSw = 2;
			if(GUI.Button(new Rect(BSel01[4],BSel01[5],BSel01[6],BSel01[7]),string.Empty,NonSty)) { BtnSw = 131; }
			if(GUI.Button(new Rect(BSel02[4],BSel02[5],BSel02[6],BSel02[7]),string.Empty,NonSty)) { BtnSw = 132; }
			if(GUI.Button(new Rect(BSel03[4],BSel03[5],BSel03[6],BSel03[7]),string.Empty,NonSty)) { BtnSw = 133; }
			if(GUI.Button(new Rect(BSel04[4],BSel04[5],BSel04[6],BSel04[7]),string.Empty,NonSty)) { BtnSw = 134; }
			if(GUI.Button(new Rect(BSel05[4],BSel05[5],BSel05[6],BSel05[7]),string.Empty,NonSty)) { BtnSw = 135; }
			if(GUI.Button(new Rect(BSel06[4],BSel06[5],BSel06[6],BSel06[7]),string.Empty,NonSty)) { BtnSw = 136; }
			if(GUI.Button(new Rect(BSel07[4],BSel07[5],BSel07[6],BSel07[7]),string.Empty,NonSty)) { BtnSw = 137; }
			if(GUI.Button(new Rect(BSel08[4],BSel08[5],BSel08[6],BSel08[7]),string.Empty,NonSty)) { BtnSw = 138; }
			if(GUI.Button(new Rect(BSel09[4],BSel09[5],BSel09[6],BSel09[7]),string.Empty,NonSty)) { BtnSw = 139; }
			if(GUI.Button(new Rect(BSel10[4],BSel10[5],BSel10[6],BSel10[7]),string.Empty,NonSty)) { BtnSw = 140; }
			if(GUI.Button(new Rect(BSel11[4],BSel11[5],BSel11[6],BSel11[7]),string.Empty,NonSty)) { BtnSw = 141; }
			if(GUI.Button(new Rect(BSel12[4],BSel12[5],BSel12[6],BSel12[7]),string.Empty,NonSty)) { BtnSw = 142; }
		}
		if(CtrlSW == 22 && ErrorSW == 0)
		{
			// Same grid as CtrlSW 21, reporting 151 to 162.
			SubSw = 2;
			if(GUI.Button(new Rect(BSel01[4],BSel01[5],BSel01[6],BSel01[7]),string.Empty,NonSty)) { BtnSw = 151; }
			if(GUI.Button(new Rect(BSel02[4],BSel02[5],BSel02[6],BSel02[7]),string.Empty,NonSty)) { BtnSw = 152; }
			if(GUI.Button(new Rect(BSel03[4],BSel03[5],BSel03[6],BSel03[7]),string.Empty,NonSty)) { BtnSw = 153; }
			if(GUI.Button(new Rect(BSel04[4],BSel04[5],BSel04[6],BSel04[7]),string.Empty,NonSty)) { BtnSw = 154; }
			if(GUI.Button(new Rect(BSel05[4],BSel05[5],BSel05[6],BSel05[7]),string.Empty,NonSty)) { BtnSw = 155; }
			if(GUI.Button(new Rect(BSel06[4],BSel06[5],BSel06[6],BSel06[7]),string.Empty,NonSty)) { BtnSw = 156; }
			if(GUI.Button(new Rect(BSel07[4],BSel07[5],BSel07[6],BSel07[7]),string.Empty,NonSty)) { BtnSw = 157; }
			if(GUI.Button(new Rect(BSel08[4],BSel08[5],BSel08[6],BSel08[7]),string.Empty,NonSty)) { BtnSw = 158; }
			if(GUI.Button(new Rect(BSel09[4],BSel09[5],BSel09[6],BSel09[7]),string.Empty,NonSty)) { BtnSw = 159; }
			if(GUI.Button(new Rect(BSel10[4],BSel10[5],BSel10[6],BSel10[7]),string.Empty,NonSty)) { BtnSw = 160; }
			if(GUI.Button(new Rect(BSel11[4],BSel11[5],BSel11[6],BSel11[7]),string.Empty,NonSty)) { BtnSw = 161; }
			if(GUI.Button(new Rect(BSel12[4],BSel12[5],BSel12[6],BSel12[7]),string.Empty,NonSty)) { BtnSw = 162; }
		}
		if(CtrlSW == 25 && ErrorSW == 0)
		{
			// Single-column five-row screen whose rows at 140 down to -180 map to 171 to 175. It
			// sets BtnRset but not SubSw, so it gets neither drag scrolling nor swipe.
			BtnRset = 1;
			if(GUI.Button(new Rect(BtpC11T[4],BtpC11T[5],BtpC11T[6],BtpC11T[7]),string.Empty,NonSty)) { BtnSw = 171; }
			if(GUI.Button(new Rect(BtpC12T[4],BtpC12T[5],BtpC12T[6],BtpC12T[7]),string.Empty,NonSty)) { BtnSw = 172; }
			if(GUI.Button(new Rect(BtpC13T[4],BtpC13T[5],BtpC13T[6],BtpC13T[7]),string.Empty,NonSty)) { BtnSw = 173; }
			if(GUI.Button(new Rect(BtpC14T[4],BtpC14T[5],BtpC14T[6],BtpC14T[7]),string.Empty,NonSty)) { BtnSw = 174; }
			if(GUI.Button(new Rect(BtpC15T[4],BtpC15T[5],BtpC15T[6],BtpC15T[7]),string.Empty,NonSty)) { BtnSw = 175; }
		}
		if(CtrlSW == 26 && ErrorSW == 0)
		{
			// Same grid as CtrlSW 21, reporting 181 to 192. CtrlSW 26 is also in the side-button
			// list, so the swipe section runs for it.
			SubSw = 2;
			if(GUI.Button(new Rect(BSel01[4],BSel01[5],BSel01[6],BSel01[7]),string.Empty,NonSty)) { BtnSw = 181; }
			if(GUI.Button(new Rect(BSel02[4],BSel02[5],BSel02[6],BSel02[7]),string.Empty,NonSty)) { BtnSw = 182; }
			if(GUI.Button(new Rect(BSel03[4],BSel03[5],BSel03[6],BSel03[7]),string.Empty,NonSty)) { BtnSw = 183; }
			if(GUI.Button(new Rect(BSel04[4],BSel04[5],BSel04[6],BSel04[7]),string.Empty,NonSty)) { BtnSw = 184; }
			if(GUI.Button(new Rect(BSel05[4],BSel05[5],BSel05[6],BSel05[7]),string.Empty,NonSty)) { BtnSw = 185; }
			if(GUI.Button(new Rect(BSel06[4],BSel06[5],BSel06[6],BSel06[7]),string.Empty,NonSty)) { BtnSw = 186; }
			if(GUI.Button(new Rect(BSel07[4],BSel07[5],BSel07[6],BSel07[7]),string.Empty,NonSty)) { BtnSw = 187; }
			if(GUI.Button(new Rect(BSel08[4],BSel08[5],BSel08[6],BSel08[7]),string.Empty,NonSty)) { BtnSw = 188; }
			if(GUI.Button(new Rect(BSel09[4],BSel09[5],BSel09[6],BSel09[7]),string.Empty,NonSty)) { BtnSw = 189; }
			if(GUI.Button(new Rect(BSel10[4],BSel10[5],BSel10[6],BSel10[7]),string.Empty,NonSty)) { BtnSw = 190; }
			if(GUI.Button(new Rect(BSel11[4],BSel11[5],BSel11[6],BSel11[7]),string.Empty,NonSty)) { BtnSw = 191; }
			if(GUI.Button(new Rect(BSel12[4],BSel12[5],BSel12[6],BSel12[7]),string.Empty,NonSty)) { BtnSw = 192; }
		}
		if(CtrlSW >= 27 && CtrlSW <= 28 && ErrorSW == 0)
		{
			// Same list handling as 11 to 13, reporting 201 to 208. SubSw is forced back to 0 for
			// 27 and 28 after the drag scroll section, so these lists scroll by drag but do not
			// swipe sideways.
			SubSw = 1;
			if(mouseSW == true || (mouseSW == false && yListLen <= 5))
			{
				if(InpWhlUpDw >= 0.2f)
				{
					BtnSw = 1;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				if(InpWhlUpDw <= -0.2f)
				{
					BtnSw = 2;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				if(GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),string.Empty,NonSty)) { BtnSw = 201; }
				if(GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),string.Empty,NonSty)) { BtnSw = 202; }
				if(GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),string.Empty,NonSty)) { BtnSw = 203; }
				if(GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),string.Empty,NonSty)) { BtnSw = 204; }
				if(GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),string.Empty,NonSty)) { BtnSw = 205; }
			}
			if(GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),string.Empty,NonSty)) { BtnSw = 206; }
			if(GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),string.Empty,NonSty)) { BtnSw = 207; }
			if(GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),string.Empty,NonSty)) { BtnSw = 208; }
		}
		if(CtrlSW == 29 && ErrorSW == 0)
		{
			BtnRset = 1;
			// The three-by-three grid is numbered row by row. Bsz01B to Bsz03B form the top row,
			// so 209, 210 and 211 sit at y 180 with x -150, 0 and 150.
			if(GUI.Button(new Rect(Bsz01B[4],Bsz01B[5],Bsz01B[6],Bsz01B[7]),string.Empty,NonSty)) { BtnSw = 209; }
			if(GUI.Button(new Rect(Bsz02B[4],Bsz02B[5],Bsz02B[6],Bsz02B[7]),string.Empty,NonSty)) { BtnSw = 210; }
			if(GUI.Button(new Rect(Bsz03B[4],Bsz03B[5],Bsz03B[6],Bsz03B[7]),string.Empty,NonSty)) { BtnSw = 211; }
			if(GUI.Button(new Rect(Bsz04B[4],Bsz04B[5],Bsz04B[6],Bsz04B[7]),string.Empty,NonSty)) { BtnSw = 212; }
			if(GUI.Button(new Rect(Bsz05B[4],Bsz05B[5],Bsz05B[6],Bsz05B[7]),string.Empty,NonSty)) { BtnSw = 213; }
			if(GUI.Button(new Rect(Bsz06B[4],Bsz06B[5],Bsz06B[6],Bsz06B[7]),string.Empty,NonSty)) { BtnSw = 214; }
			if(GUI.Button(new Rect(Bsz07B[4],Bsz07B[5],Bsz07B[6],Bsz07B[7]),string.Empty,NonSty)) { BtnSw = 215; }
			if(GUI.Button(new Rect(Bsz08B[4],Bsz08B[5],Bsz08B[6],Bsz08B[7]),string.Empty,NonSty)) { BtnSw = 216; }
			if(GUI.Button(new Rect(Bsz09B[4],Bsz09B[5],Bsz09B[6],Bsz09B[7]),string.Empty,NonSty)) { BtnSw = 217; }
		}
		if(CtrlSW >= 31 && CtrlSW <= 32 && ErrorSW == 0)
		{
			// Codes 221 to 223 for the three-row screens 31 and 32.
			if(GUI.Button(new Rect(BtpS01K[4],BtpS01K[5],BtpS01K[6],BtpS01K[7]),string.Empty,NonSty)) { BtnSw = 221; }
			if(GUI.Button(new Rect(BtpS02K[4],BtpS02K[5],BtpS02K[6],BtpS02K[7]),string.Empty,NonSty)) { BtnSw = 222; }
			if(GUI.Button(new Rect(BtpS03K[4],BtpS03K[5],BtpS03K[6],BtpS03K[7]),string.Empty,NonSty)) { BtnSw = 223; }
		}
		if(CtrlSW == 33 && ErrorSW == 0)
		{
			SubSw = 2;
			// Slot grid for CtrlSW 33, codes 231 to 242.
			if(GUI.Button(new Rect(BSel01[4],BSel01[5],BSel01[6],BSel01[7]),string.Empty,NonSty)) { BtnSw = 231; }
			if(GUI.Button(new Rect(BSel02[4],BSel02[5],BSel02[6],BSel02[7]),string.Empty,NonSty)) { BtnSw = 232; }
			if(GUI.Button(new Rect(BSel03[4],BSel03[5],BSel03[6],BSel03[7]),string.Empty,NonSty)) { BtnSw = 233; }
			if(GUI.Button(new Rect(BSel04[4],BSel04[5],BSel04[6],BSel04[7]),string.Empty,NonSty)) { BtnSw = 234; }
			if(GUI.Button(new Rect(BSel05[4],BSel05[5],BSel05[6],BSel05[7]),string.Empty,NonSty)) { BtnSw = 235; }
			if(GUI.Button(new Rect(BSel06[4],BSel06[5],BSel06[6],BSel06[7]),string.Empty,NonSty)) { BtnSw = 236; }
			if(GUI.Button(new Rect(BSel07[4],BSel07[5],BSel07[6],BSel07[7]),string.Empty,NonSty)) { BtnSw = 237; }
			if(GUI.Button(new Rect(BSel08[4],BSel08[5],BSel08[6],BSel08[7]),string.Empty,NonSty)) { BtnSw = 238; }
			if(GUI.Button(new Rect(BSel09[4],BSel09[5],BSel09[6],BSel09[7]),string.Empty,NonSty)) { BtnSw = 239; }
			if(GUI.Button(new Rect(BSel10[4],BSel10[5],BSel10[6],BSel10[7]),string.Empty,NonSty)) { BtnSw = 240; }
			if(GUI.Button(new Rect(BSel11[4],BSel11[5],BSel11[6],BSel11[7]),string.Empty,NonSty)) { BtnSw = 241; }
			if(GUI.Button(new Rect(BSel12[4],BSel12[5],BSel12[6],BSel12[7]),string.Empty,NonSty)) { BtnSw = 242; }
		}
		if(CtrlSW == 34 && ErrorSW == 0)
		{
			// List screen 34, codes 251 to 258.
			SubSw = 1;
			if(mouseSW == true || (mouseSW == false && yListLen <= 5))
			{
				if(InpWhlUpDw >= 0.2f)
				{
					BtnSw = 1;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				if(InpWhlUpDw <= -0.2f)
				{
					BtnSw = 2;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				if(GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),string.Empty,NonSty)) { BtnSw = 251; }
				if(GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),string.Empty,NonSty)) { BtnSw = 252; }
				if(GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),string.Empty,NonSty)) { BtnSw = 253; }
				if(GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),string.Empty,NonSty)) { BtnSw = 254; }
				if(GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),string.Empty,NonSty)) { BtnSw = 255; }
			}
			if(GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),string.Empty,NonSty)) { BtnSw = 256; }
			if(GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),string.Empty,NonSty)) { BtnSw = 257; }
			if(GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),string.Empty,NonSty)) { BtnSw = 258; }
		}
		if(CtrlSW == 35 && ErrorSW == 0)
		{
			BtnRset = 1;
			// Grid screen 35, codes 259 to 267. Unlike 38 and 40, its handler later accepts every
			// cell.
			if(GUI.Button(new Rect(Bsz01B[4],Bsz01B[5],Bsz01B[6],Bsz01B[7]),string.Empty,NonSty)) { BtnSw = 259; }
			if(GUI.Button(new Rect(Bsz02B[4],Bsz02B[5],Bsz02B[6],Bsz02B[7]),string.Empty,NonSty)) { BtnSw = 260; }
			if(GUI.Button(new Rect(Bsz03B[4],Bsz03B[5],Bsz03B[6],Bsz03B[7]),string.Empty,NonSty)) { BtnSw = 261; }
			if(GUI.Button(new Rect(Bsz04B[4],Bsz04B[5],Bsz04B[6],Bsz04B[7]),string.Empty,NonSty)) { BtnSw = 262; }
			if(GUI.Button(new Rect(Bsz05B[4],Bsz05B[5],Bsz05B[6],Bsz05B[7]),string.Empty,NonSty)) { BtnSw = 263; }
			if(GUI.Button(new Rect(Bsz06B[4],Bsz06B[5],Bsz06B[6],Bsz06B[7]),string.Empty,NonSty)) { BtnSw = 264; }
			if(GUI.Button(new Rect(Bsz07B[4],Bsz07B[5],Bsz07B[6],Bsz07B[7]),string.Empty,NonSty)) { BtnSw = 265; }
			if(GUI.Button(new Rect(Bsz08B[4],Bsz08B[5],Bsz08B[6],Bsz08B[7]),string.Empty,NonSty)) { BtnSw = 266; }
			if(GUI.Button(new Rect(Bsz09B[4],Bsz09B[5],Bsz09B[6],Bsz09B[7]),string.Empty,NonSty)) { BtnSw = 267; }
		}
		if(CtrlSW == 37 && ErrorSW == 0)
		{
			// Three-row screen 37, codes 269 to 271.
			if(GUI.Button(new Rect(BtpS01K[4],BtpS01K[5],BtpS01K[6],BtpS01K[7]),string.Empty,NonSty)) { BtnSw = 269; }
			if(GUI.Button(new Rect(BtpS02K[4],BtpS02K[5],BtpS02K[6],BtpS02K[7]),string.Empty,NonSty)) { BtnSw = 270; }
			if(GUI.Button(new Rect(BtpS03K[4],BtpS03K[5],BtpS03K[6],BtpS03K[7]),string.Empty,NonSty)) { BtnSw = 271; }
		}
		if(CtrlSW == 38 && ErrorSW == 0)
		{
			BtnRset = 1;
			// Grid 38, codes 272 to 280. Cells whose Szi text has the colour KDB.Iro[4] are
			// refused later.
			if(GUI.Button(new Rect(Bsz01B[4],Bsz01B[5],Bsz01B[6],Bsz01B[7]),string.Empty,NonSty)) { BtnSw = 272; }
			if(GUI.Button(new Rect(Bsz02B[4],Bsz02B[5],Bsz02B[6],Bsz02B[7]),string.Empty,NonSty)) { BtnSw = 273; }
			if(GUI.Button(new Rect(Bsz03B[4],Bsz03B[5],Bsz03B[6],Bsz03B[7]),string.Empty,NonSty)) { BtnSw = 274; }
			if(GUI.Button(new Rect(Bsz04B[4],Bsz04B[5],Bsz04B[6],Bsz04B[7]),string.Empty,NonSty)) { BtnSw = 275; }
			if(GUI.Button(new Rect(Bsz05B[4],Bsz05B[5],Bsz05B[6],Bsz05B[7]),string.Empty,NonSty)) { BtnSw = 276; }
			if(GUI.Button(new Rect(Bsz06B[4],Bsz06B[5],Bsz06B[6],Bsz06B[7]),string.Empty,NonSty)) { BtnSw = 277; }
			if(GUI.Button(new Rect(Bsz07B[4],Bsz07B[5],Bsz07B[6],Bsz07B[7]),string.Empty,NonSty)) { BtnSw = 278; }
			if(GUI.Button(new Rect(Bsz08B[4],Bsz08B[5],Bsz08B[6],Bsz08B[7]),string.Empty,NonSty)) { BtnSw = 279; }
			if(GUI.Button(new Rect(Bsz09B[4],Bsz09B[5],Bsz09B[6],Bsz09B[7]),string.Empty,NonSty)) { BtnSw = 280; }
		}
		if(CtrlSW == 39 && ErrorSW == 0)
		{
			// List screen 39, codes 281 to 288.
			SubSw = 1;
			if(mouseSW == true || (mouseSW == false && yListLen <= 5))
			{
				if(InpWhlUpDw >= 0.2f)
				{
					BtnSw = 1;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				if(InpWhlUpDw <= -0.2f)
				{
					BtnSw = 2;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				if(GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),string.Empty,NonSty)) { BtnSw = 281; }
				if(GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),string.Empty,NonSty)) { BtnSw = 282; }
				if(GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),string.Empty,NonSty)) { BtnSw = 283; }
				if(GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),string.Empty,NonSty)) { BtnSw = 284; }
				if(GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),string.Empty,NonSty)) { BtnSw = 285; }
			}
			if(GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),string.Empty,NonSty)) { BtnSw = 286; }
			if(GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),string.Empty,NonSty)) { BtnSw = 287; }
			if(GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),string.Empty,NonSty)) { BtnSw = 288; }
		}
		if(CtrlSW == 40 && ErrorSW == 0)
		{
			BtnRset = 1;
			// Grid 40, codes 289 to 297, with the same Szi colour check as grid 38.
			if(GUI.Button(new Rect(Bsz01B[4],Bsz01B[5],Bsz01B[6],Bsz01B[7]),string.Empty,NonSty)) { BtnSw = 289; }
			if(GUI.Button(new Rect(Bsz02B[4],Bsz02B[5],Bsz02B[6],Bsz02B[7]),string.Empty,NonSty)) { BtnSw = 290; }
			if(GUI.Button(new Rect(Bsz03B[4],Bsz03B[5],Bsz03B[6],Bsz03B[7]),string.Empty,NonSty)) { BtnSw = 291; }
			if(GUI.Button(new Rect(Bsz04B[4],Bsz04B[5],Bsz04B[6],Bsz04B[7]),string.Empty,NonSty)) { BtnSw = 292; }
			if(GUI.Button(new Rect(Bsz05B[4],Bsz05B[5],Bsz05B[6],Bsz05B[7]),string.Empty,NonSty)) { BtnSw = 293; }
			if(GUI.Button(new Rect(Bsz06B[4],Bsz06B[5],Bsz06B[6],Bsz06B[7]),string.Empty,NonSty)) { BtnSw = 294; }
			if(GUI.Button(new Rect(Bsz07B[4],Bsz07B[5],Bsz07B[6],Bsz07B[7]),string.Empty,NonSty)) { BtnSw = 295; }
			if(GUI.Button(new Rect(Bsz08B[4],Bsz08B[5],Bsz08B[6],Bsz08B[7]),string.Empty,NonSty)) { BtnSw = 296; }
			if(GUI.Button(new Rect(Bsz09B[4],Bsz09B[5],Bsz09B[6],Bsz09B[7]),string.Empty,NonSty)) { BtnSw = 297; }
		}
		if(CtrlSW == 41 && ErrorSW == 0)
		{
			// List screen 41, codes 298 to 305. The touch release test uses an offset of 297 for
			// this list, so row 1 becomes 298.
			SubSw = 1;
			if(mouseSW == true || (mouseSW == false && yListLen <= 5))
			{
				if(InpWhlUpDw >= 0.2f)
				{
					BtnSw = 1;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				if(InpWhlUpDw <= -0.2f)
				{
					BtnSw = 2;
					InpWhl    = 0f;
					InpWhlUpDw = 0;
				}
				if(GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),string.Empty,NonSty)) { BtnSw = 298; }
				if(GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),string.Empty,NonSty)) { BtnSw = 299; }
				if(GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),string.Empty,NonSty)) { BtnSw = 300; }
				if(GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),string.Empty,NonSty)) { BtnSw = 301; }
				if(GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),string.Empty,NonSty)) { BtnSw = 302; }
			}
			if(GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),string.Empty,NonSty)) { BtnSw = 303; }
			if(GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),string.Empty,NonSty)) { BtnSw = 304; }
			if(GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),string.Empty,NonSty)) { BtnSw = 305; }
		}

//===============================================================
// エラーメッセージ
		if(CtrlSW == 995)
		{
			// Unlike the other screens, this one has no ErrorSW test. ErrBty reports 996 and
			// ErrBtn 997, the same codes the enter key yields for cursor x -120 and 120.
			if(GUI.Button(new Rect(ErrBty[4],ErrBty[5],ErrBty[6],ErrBty[7]),string.Empty,NonSty))  { BtnSw = 996; }
			if(GUI.Button(new Rect(ErrBtn[4],ErrBtn[5],ErrBtn[6],ErrBtn[7]),string.Empty,NonSty))  { BtnSw = 997; }
		}
		
//===============================================================
// 終了処理
		if(CtrlSW == -999)
		{
			// Once an answer is chosen, QuitEntSW stays at 1 or 2, and each later call only counts
			// QuitEntCnt and returns, so no dialog button can fire twice. The quit branch always
			// returns before the status, swipe and command sections, so no other handler runs
			// while CtrlSW is -999.
			if(KDB.QuitEntSW >= 1) { KDB.QuitEntCnt = (short)(KDB.QuitEntCnt + 1); return; }

			if(GUI.Button(new Rect(KDB.EndYs[4],KDB.EndYs[5],KDB.EndYs[6],KDB.EndYs[7]),string.Empty,NonSty)) { KDB.QuitEntSW = 1; }		// Ｙｅｓ
			if(GUI.Button(new Rect(KDB.EndNo[4],KDB.EndNo[5],KDB.EndNo[6],KDB.EndNo[7]),string.Empty,NonSty)) { KDB.QuitEntSW = 2; }		// Ｎｏ
			// BtnSw here can come from the key buttons or from Inkey. Left and right both mirror
			// x, so 120 becomes -120 and back. Enter picks the answer under the cursor: x -120
			// gives 1 and x 120 gives 2. Cancel gives 2 wherever the cursor is. Other codes just
			// rewrite the cursor at y -25, z -120 with its current x.
			if(BtnSw != 0)
			{
				float MvPt = GameObject.Find("QuitCursor").transform.position.x;
				if(BtnSw == 3 || BtnSw == 4) 		{ MvPt = MvPt * -1; }												// キー左右で動き
				if(BtnSw == 3 || BtnSw == 4) 		{ GameObject.Find("SEPlayer").SendMessage("SE03Play"); }			// 上下キーのSE処理
				if(BtnSw == 5 && MvPt == -120)		{ KDB.QuitEntSW = 1; }												// 決定キーじゃＹｅｓ
				if(BtnSw == 5 && MvPt == 120) 		{ KDB.QuitEntSW = 2; }												//				Ｎｏ
				if(BtnSw == 6 && MvPt == -120)		{ KDB.QuitEntSW = 2; }												// キャンセル押しでＮｏ
				if(BtnSw == 6 && MvPt == 120) 		{ KDB.QuitEntSW = 2; }												// キャンセル押しでＮｏ
				GameObject.Find("QuitCursor").transform.position = new Vector3(MvPt,-25f,-120f);
			}
			// After a choice, the cursor snaps onto that answer, so a click on the second button
			// also moves QuitCursor to x 120. The confirm sound plays unless cancel made the
			// choice, in which case SE02Play plays instead. This happens only in the call that
			// sets QuitEntSW, because later calls return at the QuitEntSW check.
			if(KDB.QuitEntSW == 1)	{ GameObject.Find("QuitCursor").transform.position = new Vector3(-120f,-25f,-120); }		// Ｙｅｓ
			if(KDB.QuitEntSW == 2)	{ GameObject.Find("QuitCursor").transform.position = new Vector3( 120f,-25f,-120); }		// Ｎｏ
			if(KDB.QuitEntSW >= 1 && BtnSw != 6)	{ GameObject.Find("SEPlayer").SendMessage("SE01Play"); }					// 決定のＳＥ処理
			if(KDB.QuitEntSW >= 1 && BtnSw == 6)	{ GameObject.Find("SEPlayer").SendMessage("SE02Play"); }					// とりけしのＳＥ処理
			return;
		}

//===============================================================
// ステータス画像
		if(ErrorSW == 0 && BtnRset == 1)
		{
			// The status button (code 10) and the CEzyStDisp message appear only on BtnRset
			// screens with no error up. The message is sent on every such call, not only when the
			// button is pressed.
			if(GUI.Button(new Rect(EzySta[4],EzySta[5],EzySta[6],EzySta[7]),string.Empty,NonSty) ) { BtnSw = 10; }
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		}
//===============================================================
// カーソル枠	左右ＯＦＦ
		if(SubSw == 0 && InpWhlUpDw != 0f)
		{
			// Screens without a list or grid drop any wheel movement, so a turn made there cannot
			// later count as an up or down press on a list screen.
			InpWhl    = 0f;
			InpWhlUpDw = 0;
		}
				
//===============================================================
// 背景非表示
		if(ErrorSW == 0 && BtnRset == 1)
		{
			// Code 991 asks for HaikeiDisplay(1) in the final block.
			if(GUI.Button(new Rect(HikPos[4],HikPos[5],HikPos[6],HikPos[7]),string.Empty,NonSty) && ErrorSW == 0) { BtnSw = 991; }
		}
		// This check comes after the Inkey handling, so when WireFrameSW is 1 a 991 from the
		// keyboard is dropped as well as one from the button.
		if(KDB.WireFrameSW == 1 && BtnSw == 991) { BtnSw = 0; }
		// The label is rewritten on every call: it shows its text on BtnRset screens and is blank
		// on the others, and the WireFrameSW check right after blanks it again.
		if(BtnRset == 1) { GameObject.Find("HaikText").guiText.text = "背景表示／可"; }
		if(BtnRset != 1) { GameObject.Find("HaikText").guiText.text = string.Empty; }
		if(KDB.WireFrameSW == 1) { GameObject.Find("HaikText").guiText.text = string.Empty; }

//===============================================================
		if(SubSw == 1 && yListLen > 5)
		{
			// Vertical drag scrolling for lists longer than one page. yListHei is one eighth of
			// the screen height, so on a 640-pixel screen a drag of more than 80 pixels moves the
			// list by one entry. OldPos lets the code send ItiranCreate only when the position
			// really changed. InpFin holds the y of a touch that ended in this call, and 0
			// otherwise.
			short	OldPos = yListPos;
			short	yListHei = (short)((float)Screen.height / 8);
			float	InpFin = 0;

			if(mouseSW == false && Input.touchCount > 0)	// 特殊デバイス
			{
				// Touch positions have their origin at the bottom left, while GUI rectangles use
				// the top left, so y is flipped before testing against CllSLy. Began sets both
				// drag ends and clears yMoveSw, Moved updates the current end, and Ended clears
				// both and records the release point in InpFin.
				Vector2 MsTch = Input.GetTouch(0).position;
				MsTch.y = Screen.height - MsTch.y;
				if(CllSLy[4] <= MsTch.x && CllSLy[4] + CllSLy[6] >= MsTch.x 
				&& CllSLy[5] <= MsTch.y && CllSLy[5] + CllSLy[7] >= MsTch.y)
				{
					if(Input.touchCount > 0)
					{
						if(Input.GetTouch(0).phase == TouchPhase.Began) { ySyuten = MsTch.y; ySiten = MsTch.y; yMoveSw = 0; }
					}
					if(Input.touchCount > 0)
					{
						if(Input.GetTouch(0).phase == TouchPhase.Moved) { ySyuten = MsTch.y; }
					}
					if(Input.touchCount > 0)
					{
						if(Input.GetTouch(0).phase == TouchPhase.Ended) { ySyuten = 0; ySiten = 0; InpFin = MsTch.y; }
					}
			}
			}
			if(mouseSW == true)		// マウス
			{
				// The mouse gets the same flip. A press sets the start point, and holding the
				// button keeps moving the end point; release does not change either in this
				// branch.
				Vector2 MsPos = Input.mousePosition;
				MsPos.y = Screen.height - MsPos.y;
				if(Input.GetMouseButtonDown(0)) { ySiten = MsPos.y; }
				if(Input.GetMouseButton(0   )) { ySyuten = MsPos.y; }
			}

			// Dragging upward makes ySiten larger than ySyuten and advances the list. When the gap
			// passes one row height, the list moves one entry and the start point moves by one
			// row, so a long drag steps repeatedly. Example with yListHei 80: start 300 and finger
			// at 150 give a gap of 150, so yListPos goes up by one and the start becomes 220. The
			// next gap is 70, so nothing more happens until the finger moves on.
			if(ySiten > ySyuten)
			{
				yMoveByo = ySiten - ySyuten;
				if(yMoveByo > yListHei)
				{
					yListPos++;
					ySiten   = ySiten - yListHei;
				yMoveSw    = 1;
				}
			}
			// The mirror case for a downward drag moves the list back one entry per row height.
			// yMoveSw set to 1 records that a scroll happened during this touch, which stops the
			// release from also selecting a row.
			if(ySiten < ySyuten)
			{
				yMoveByo = ySyuten - ySiten;
				if(yMoveByo > yListHei)
				{
					yListPos--;
					ySiten   = ySiten + yListHei;
				yMoveSw    = 1;
				}
			}
				
			// yListPos is clamped to 0 through yListLen - 5, for example 0 to 7 for 12 entries;
			// this block needs more than five entries, so the top bound is at least 1. The
			// ItiranCreate argument is a comma-separated list. Its first number picks the list by
			// screen: 5 for 11 to 13, then 11, 12, 13, 14 and 15 for 27, 28, 34, 39 and 41. The
			// top entry and yListSnd follow.
			if(yListPos != OldPos)
			{
				if(yListPos < 0)		{ yListPos = 0; }
				if(yListPos > yListLen - 5)	{ yListPos = (short)(yListLen - 5); }
				if(CtrlSW <= 13)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","5,"  + yListPos + "," + yListSnd); }
				if(CtrlSW == 27)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","11," + yListPos + "," + yListSnd); }
				if(CtrlSW == 28)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","12," + yListPos + "," + yListSnd); }
				if(CtrlSW == 34)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","13," + yListPos + "," + yListSnd); }
				if(CtrlSW == 39)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","14," + yListPos + "," + yListSnd); }
				if(CtrlSW == 41)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","15," + yListPos + "," + yListSnd); }
			}
			
			// Touch selection for long lists, which have no row buttons. If no button fired and no
			// scroll step happened since the touch began, the release y in InpFin is tested
			// against each row's vertical range from BLt01A to BLt05A. The row number plus the
			// screen's offset gives the same code a row button would; for example, row 3 on screen
			// 34 gives 253.
			if(mouseSW == false && BtnSw == 0 && yMoveSw == 0)
			{
				short	LstSel = 0;
				if(BLt01A[5] <= InpFin && BLt01A[5] + BLt01A[7] >= InpFin) { LstSel = 1; }
				if(BLt02A[5] <= InpFin && BLt02A[5] + BLt02A[7] >= InpFin) { LstSel = 2; }
				if(BLt03A[5] <= InpFin && BLt03A[5] + BLt03A[7] >= InpFin) { LstSel = 3; }
				if(BLt04A[5] <= InpFin && BLt04A[5] + BLt04A[7] >= InpFin) { LstSel = 4; }
				if(BLt05A[5] <= InpFin && BLt05A[5] + BLt05A[7] >= InpFin) { LstSel = 5; }
				if(CtrlSW >= 11 && CtrlSW <= 13 && LstSel >= 1) { BtnSw = (short)(LstSel + 110); }
				if(CtrlSW >= 27 && CtrlSW <= 28 && LstSel >= 1) { BtnSw = (short)(LstSel + 200); }
				if(CtrlSW == 34	                && LstSel >= 1) { BtnSw = (short)(LstSel + 250); }
				if(CtrlSW == 39 && LstSel >= 1) { BtnSw = (short)(LstSel + 280); }
				if(CtrlSW == 41 && LstSel >= 1) { BtnSw = (short)(LstSel + 297); }
			} 
		}
		// Clearing SubSw here, after the drag scroll, leaves lists 27 and 28 scrollable but keeps
		// them out of the swipe section.
		if(CtrlSW == 27 || CtrlSW == 28) { SubSw = 0; }
				
//===============================================================
// スワイプ処理
		if(SubSw == 1 || SubSw == 2)
		{
			// Horizontal swipe for lists and grids. bReset and fReset are the release thresholds,
			// scaled to 150 pixels on a 640-pixel-high screen and 300 on a 1280-pixel one. ix
			// records this call's phase: 1 press, 2 moving, 3 released. Each [1] offset is first
			// reset to its [0] rest value, so every call rebuilds the dragged offset from the rest
			// position.
			short ix = 0;
			float bReset = 150f * (Screen.height / 640f);
			float fReset = 150f * (Screen.height / 640f) * (-1);
                                 
			xCnPos[1]  = xCnPos[0];		// スワイプ処理
			xCnPosA[1] = xCnPosA[0];	// スワイプ処理
			xCnPosB[1] = xCnPosB[0];	// スワイプ処理
			xCnPosC[1] = xCnPosC[0];	// スワイプ処理
			xBfPos[1]  = xBfPos[0];	// スワイプ処理
			xBfPosA[1] = xBfPosA[0];	// スワイプ処理
			xBfPosB[1] = xBfPosB[0];	// スワイプ処理
			xBfPosC[1] = xBfPosC[0];	// スワイプ処理
			xAtPos[1]  = xAtPos[0];	// スワイプ処理
			xAtPosA[1] = xAtPosA[0];	// スワイプ処理
			xAtPosB[1] = xAtPosB[0];	// スワイプ処理
			xAtPosC[1] = xAtPosC[0];	// スワイプ処理

			// The side buttons fake a release with a 35-pixel drag (40 minus 5) and move one
			// threshold out of reach. For -3, bReset becomes -9999, so 35 exceeds it and the
			// result is 401. For -4, fReset becomes 9999 while bReset keeps its scaled value, so
			// 35 falls below fReset and the result is 402.
			if(BtnSw == -3) { ix = 3; xSyuten = 40f; xSiten = 5f; bReset = -9999f; }
			if(BtnSw == -4) { ix = 3; xSyuten = 40f; xSiten = 5f; fReset =  9999f; }

			if(mouseSW == false && Input.touchCount > 0)	// 特殊デバイス
			{
				Vector2 MsTch = Input.GetTouch(0).position;
				MsTch.y = Screen.height - MsTch.y;
				// A touch outside the CllSLx area counts as a release, so sliding off the area
				// ends the swipe. Inside it, Began records the start x and Moved the current x; x
				// needs no flip.
				if(CllSLx[4] <= MsTch.x && CllSLx[4] + CllSLx[6] >= MsTch.x 
				&& CllSLx[5] <= MsTch.y && CllSLx[5] + CllSLx[7] >= MsTch.y)
				{
				if(Input.touchCount > 0)
				{
						if(Input.GetTouch(0).phase == TouchPhase.Began) { ix = 1; xSiten   = MsTch.x; }
				}
				if(Input.touchCount > 0)
				{
						if(Input.GetTouch(0).phase == TouchPhase.Moved) { ix = 2; xSyuten  = MsTch.x; }
					}
					if(Input.touchCount > 0)
					{
						if(Input.GetTouch(0).phase == TouchPhase.Ended) { ix = 3; }
					}
				}
				else
				{
					ix = 3;
				}
			}

			if(mouseSW == true)		// マウス
			{
				// Mouse phases are tested in order, and GetMouseButton is also true on the press
				// frame. A fresh press therefore ends with ix 2 and a zero-length move. On the
				// release frame only GetMouseButtonUp is true, giving ix 3.
				if(Input.GetMouseButtonDown(0)) { ix = 1; xSiten   = Input.mousePosition.x; }
				if(Input.GetMouseButton(0   )) { ix = 2; xSyuten  = Input.mousePosition.x; }
				if(Input.GetMouseButtonUp(0 )) { ix = 3; }
			}
			
			if(ix == 2 || BtnSw == -3 || BtnSw == -4)
			{
				// xMove is a field, and this method resets it only after a swipe succeeds. The
				// first time a drag passes 30 pixels either way, ItiWaku9 moves from layer 10 to
				// 28 and KeyImageDepth and ErrCamera switch. The layer test makes this happen only
				// once per drag.
				xMove = xSyuten - xSiten;
				if(xMove > 30 || xMove < -30)
				{
					if(GameObject.Find("ItiWaku9").layer == 10)
					{
						CPositionSet.KeyImageDepth(28);
						GameObject.Find("ItiWaku9").layer = 28;
						GameObject.Find("ErrCamera").camera.enabled = true;
						// BukiyaPartyMembers must return at least three comma-separated parts,
						// because elements 2 and 1 are read. Each is sent to SyojiDisplay with a
						// suffix of 3 or 2.
						string[] PtyMbr = BukiyaPartyMembers().Split(',');
						GameObject.Find("Script_BukiHojo").SendMessage("SyojiDisplay",PtyMbr[2] + ",3");	// 左の武器防御画像表示
						GameObject.Find("Script_BukiHojo").SendMessage("SyojiDisplay",PtyMbr[1] + ",2");	// 右の武器防御画像表示
					}
				}
				// The content follows the finger at half speed: a 100-pixel drag shifts the texts
				// by 50. List screens move three texts, and their I0bBf and I0bAt layers go to 10
				// while dragging and return to 9 on a short release.
				if(SubSw == 1)
				{
					GameObject.Find("I0bBf").layer = 10;
					GameObject.Find("I0bAt").layer = 10;
					xCnPos[1].x  = xCnPos[0].x  + (xMove / 2);	// スワイプ処理
					xBfPos[1].x  = xBfPos[0].x  + (xMove / 2);	// スワイプ処理
					xAtPos[1].x  = xAtPos[0].x  + (xMove / 2);	// スワイプ処理
					GameObject.Find("GuiC00T").guiText.pixelOffset = xCnPos[1];
					GameObject.Find("I0bBf").guiText.pixelOffset = xBfPos[1];	// スワイプ処理
					GameObject.Find("I0bAt").guiText.pixelOffset = xAtPos[1];	// スワイプ処理
				}
				// Grid screens move nine texts. The B and C offsets copy the x of A, so all three
				// rows of each group shift together.
				if(SubSw == 2)
				{
					xCnPosA[1].x = xCnPosA[0].x + (xMove / 2);	// スワイプ処理
					xCnPosB[1].x = xCnPosA[1].x;	// スワイプ処理
					xCnPosC[1].x = xCnPosA[1].x;	// スワイプ処理
					xBfPosA[1].x = xBfPosA[0].x + (xMove / 2);	// スワイプ処理
					xBfPosB[1].x = xBfPosA[1].x;	// スワイプ処理
					xBfPosC[1].x = xBfPosA[1].x;	// スワイプ処理
					xAtPosA[1].x = xAtPosA[0].x + (xMove / 2);	// スワイプ処理
					xAtPosB[1].x = xAtPosA[1].x;	// スワイプ処理
					xAtPosC[1].x = xAtPosA[1].x;	// スワイプ処理
					GameObject.Find("GSeA01").guiText.pixelOffset = xCnPosA[1];	// スワイプ処理
					GameObject.Find("GSeA02").guiText.pixelOffset = xCnPosB[1];	// スワイプ処理
					GameObject.Find("GSeA03").guiText.pixelOffset = xCnPosC[1];	// スワイプ処理
					GameObject.Find("GSeBf1").guiText.pixelOffset = xBfPosA[1];	// スワイプ処理
					GameObject.Find("GSeBf2").guiText.pixelOffset = xBfPosB[1];	// スワイプ処理
					GameObject.Find("GSeBf3").guiText.pixelOffset = xBfPosC[1];	// スワイプ処理
					GameObject.Find("GSeAt1").guiText.pixelOffset = xAtPosA[1];	// スワイプ処理
					GameObject.Find("GSeAt2").guiText.pixelOffset = xAtPosB[1];	// スワイプ処理
					GameObject.Find("GSeAt3").guiText.pixelOffset = xAtPosC[1];	// スワイプ処理
				}
			}
			// On release the drag is judged. Beyond bReset gives EnterSW 401 and beyond fReset
			// gives 402; each clears xMove and ends the call. On a 640-pixel screen, a 200-pixel
			// drag to the right gives 401 and -200 gives 402. Only a drag inside both thresholds
			// reaches the restore branch, which puts back the rest offsets and reverses the layer
			// and camera changes.
			if(ix == 3)
			{
				if(SubSw == 1)
				{
					if(xMove > bReset || xMove < fReset)
					{
						xCnPos[1].x  = xCnPos[0].x  + (xMove / 2);	// スワイプ処理
						xBfPos[1].x  = xBfPos[0].x  + (xMove / 2);	// スワイプ処理
						xAtPos[1].x  = xAtPos[0].x  + (xMove / 2);	// スワイプ処理
					}
					if(xMove > bReset) 	{ EnterSW = 401; xMove = 0f; return; }	// スワイプ

					if(xMove < fReset)	{ EnterSW = 402; xMove = 0f; return; }	// スワイプ

					if(xMove < bReset || xMove > fReset)
					{
						CPositionSet.KeyImageDepth(10);
						GameObject.Find("ItiWaku9").layer = 10;
						GameObject.Find("ErrCamera").camera.enabled = false;
						GameObject.Find("GuiC00T").guiText.pixelOffset = xCnPos[0];
						GameObject.Find("I0bBf").guiText.pixelOffset = xBfPos[0];	// スワイプ処理
						GameObject.Find("I0bAt").guiText.pixelOffset = xAtPos[0];	// スワイプ処理
						GameObject.Find("I0bBf").layer = 9;
						GameObject.Find("I0bAt").layer = 9;
					}
				}
				// On a short release, the grid restore also blanks the six Bf and At texts,
				// besides resetting all nine offsets.
				if(SubSw == 2)
				{
					if(xMove > bReset || xMove < fReset)
					{
						xCnPosA[1].x = xCnPosA[0].x + (xMove / 2);	// スワイプ処理
						xCnPosB[1].x = xCnPosA[1].x;	// スワイプ処理
						xCnPosC[1].x = xCnPosA[1].x;	// スワイプ処理
						xBfPosA[1].x = xBfPosA[0].x + (xMove / 2);	// スワイプ処理
						xBfPosB[1].x = xBfPosA[1].x;	// スワイプ処理
						xBfPosC[1].x = xBfPosA[1].x;	// スワイプ処理
						xAtPosA[1].x = xAtPosA[0].x + (xMove / 2);	// スワイプ処理
						xAtPosB[1].x = xAtPosA[1].x;	// スワイプ処理
						xAtPosC[1].x = xAtPosA[1].x;	// スワイプ処理
					}
					if(xMove > bReset) 	{ EnterSW = 401; xMove = 0f; return; }	// スワイプ

					if(xMove < fReset)	{ EnterSW = 402; xMove = 0f; return; }	// スワイプ

					if(xMove < bReset || xMove > fReset)
					{
						CPositionSet.KeyImageDepth(10);
						GameObject.Find("ItiWaku9").layer = 10;
						GameObject.Find("ErrCamera").camera.enabled = false;
						GameObject.Find("GSeA01").guiText.pixelOffset = xCnPosA[0];	// スワイプ処理
						GameObject.Find("GSeA02").guiText.pixelOffset = xCnPosB[0];	// スワイプ処理
						GameObject.Find("GSeA03").guiText.pixelOffset = xCnPosC[0];	// スワイプ処理
						GameObject.Find("GSeBf1").guiText.pixelOffset = xBfPosA[0];	// スワイプ処理
						GameObject.Find("GSeBf2").guiText.pixelOffset = xBfPosB[0];	// スワイプ処理
						GameObject.Find("GSeBf3").guiText.pixelOffset = xBfPosC[0];	// スワイプ処理
						GameObject.Find("GSeAt1").guiText.pixelOffset = xAtPosA[0];	// スワイプ処理
						GameObject.Find("GSeAt2").guiText.pixelOffset = xAtPosB[0];	// スワイプ処理
						GameObject.Find("GSeAt3").guiText.pixelOffset = xAtPosC[0];	// スワイプ処理
						GameObject.Find("GSeBf1").guiText.text = string.Empty;
						GameObject.Find("GSeBf2").guiText.text = string.Empty;
						GameObject.Find("GSeBf3").guiText.text = string.Empty;
						GameObject.Find("GSeAt1").guiText.text = string.Empty;
						GameObject.Find("GSeAt2").guiText.text = string.Empty;
						GameObject.Find("GSeAt3").guiText.text = string.Empty;
					}
				}
			}
		}

//===============================================================
// ９０度回転時の処理
		if(KeySetProc() == 8) { BtnSw = 8; }

//===============================================================
// 処理２
		if(BtnSw == 0) { return; }								// 判定無し

		// From here BtnSw holds one command. Calls with BtnSw 0 have already returned, and a
		// KeySetProc result of 8 has replaced any earlier choice with 8, which the 7-to-10 group
		// handles. Up, down, left, right and cancel each end the call with a return. Enter only
		// rewrites BtnSw to an item code and falls through to the item handlers.
		if(BtnSw == 1)											// ↑キー（１回／押し）
		{
			// In the fixed-step menus, rows are 80 apart, and going up past the top wraps to the
			// lowest row. For CtrlSW 0, up from 225 gives 305, which is above 226, so the cursor
			// jumps to -255. For menu 1, up from 140 gives 220 and wraps to -100. Each wrap target
			// is the lowest row the enter handler knows for that state.
			if((CtrlSW >= 0 && CtrlSW <= 4) || (CtrlSW >= 14 && CtrlSW <= 16) || CtrlSW == 25 || CtrlSW == 29 || CtrlSW == 31 || CtrlSW == 32 || CtrlSW == 35 || CtrlSW == 37 || CtrlSW == 38 || CtrlSW == 40)
			{
				CrsPoint.y = CrsPoint.y + 80;
				if(CtrlSW == 0 && CrsPoint.y > 226)				{ CrsPoint.y = -255; }
		   		if(CtrlSW == 1 && CrsPoint.y > 140)				{ CrsPoint.y = -100; }
		   		if(CtrlSW == 2 && CrsPoint.y > 140)				{ CrsPoint.y =  -180; }
		   		if(CtrlSW == 3 && CrsPoint.y > 140)				{ CrsPoint.y =  -100; }
		   		if(CtrlSW == 4 && CrsPoint.y > 140)				{ CrsPoint.y =  -20; }
		   		if(CtrlSW == 14 && CrsPoint.y > 20)				{ CrsPoint.y = -140; }
		   		if(CtrlSW == 15 && CrsPoint.y > 20)				{ CrsPoint.y = -140; }
		   		if(CtrlSW == 16 && CrsPoint.y > 20)				{ CrsPoint.y = -140; }
		   		if(CtrlSW == 25 && CrsPoint.y > 140)			{ CrsPoint.y = -180; }
		   		if(CtrlSW == 29 && CrsPoint.y > 180)		    { CrsPoint.y =  20; }
		   		if(CtrlSW == 31 && CrsPoint.y > 20)				{ CrsPoint.y = -140; }
		   		if(CtrlSW == 32 && CrsPoint.y > 20)				{ CrsPoint.y = -140; }
		   		if(CtrlSW == 35 && CrsPoint.y > 180)		    { CrsPoint.y =  20; }
		   		if(CtrlSW == 37 && CrsPoint.y > 20)				{ CrsPoint.y = -140; }
		   		if(CtrlSW == 38 && CrsPoint.y > 180)		    { CrsPoint.y =  20; }
		   		if(CtrlSW == 40 && CrsPoint.y > 180)		    { CrsPoint.y =  20; }
				GmObj.transform.position = CrsPoint;						// カーソル枠移動
			}	
			
			// List screens use the position of whichever cursor is active and have four cases. The
			// top row on the first page goes to the bottom buttons, and the top row on a later
			// page scrolls up one entry. The bottom buttons (y -267) go to the last page. Any
			// other row moves up 80, falling to the bottom buttons if the new row has no text.
			if((CtrlSW >= 11 && CtrlSW <= 13) || (CtrlSW >= 27 && CtrlSW <= 28) || (CtrlSW == 34) || CtrlSW == 39 || CtrlSW == 41)
			{
				// Moving to the bottom buttons puts Cursor190 on its right button at z -130 and
				// parks Cursor580 at y -267, which makes Cursor190 the active cursor in the next
				// call.
				if(CrsPoint.y >= 162 && yListPos == 0)
				{
					GameObject.Find("Cursor190").transform.position = new Vector3(190f,-267f,-130f);
					GameObject.Find("Cursor580").transform.position = new Vector3( -7f,-267f, 100f);
				}
				else if(CrsPoint.y >= 162 && yListPos != 0)
				{
					// yListPos is above 0 here, so the decrement cannot go negative. The cursor
					// stays on the top row while the list content shifts.
					yListPos--;
					if(CtrlSW <= 13)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","5,"  + yListPos + "," + yListSnd); }
					if(CtrlSW == 27)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","11," + yListPos + "," + yListSnd); }
					if(CtrlSW == 28)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","12," + yListPos + "," + yListSnd); }
					if(CtrlSW == 34)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","13," + yListPos + "," + yListSnd); }
					if(CtrlSW == 39)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","14," + yListPos + "," + yListSnd); }
					if(CtrlSW == 41)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","15," + yListPos + "," + yListSnd); }
				}
				else if(CrsPoint.y == -267)
				{
					// Wrapping from the bottom buttons shows the last page, starts at row 5, then
					// climbs past empty rows. Example: three entries give yListPos 0. Rows 5 and 4
					// are empty, so -158 becomes -78 and then 2; row 3 has text, so the cursor
					// stops there. The checks run in climbing order, which lets one pass skip
					// several rows.
					CrsPoint = new Vector3(-7,-158, -130);
					yListPos = (short)(yListLen - 5);
					if(yListPos < 0) { yListPos = 0; }
					if(CtrlSW <= 13)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","5,"  + yListPos + "," + yListSnd); }
					if(CtrlSW == 27)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","11," + yListPos + "," + yListSnd); }
					if(CtrlSW == 28)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","12," + yListPos + "," + yListSnd); }
					if(CtrlSW == 34)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","13," + yListPos + "," + yListSnd); }
					if(CtrlSW == 39)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","14," + yListPos + "," + yListSnd); }
					if(CtrlSW == 41)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","15," + yListPos + "," + yListSnd); }
					if(CrsPoint.y == -158 && GameObject.Find("I051a").guiText.text == string.Empty) { CrsPoint.y = CrsPoint.y + 80; }
					if(CrsPoint.y ==  -78 && GameObject.Find("I041a").guiText.text == string.Empty) { CrsPoint.y = CrsPoint.y + 80; }
					if(CrsPoint.y ==    2 && GameObject.Find("I031a").guiText.text == string.Empty) { CrsPoint.y = CrsPoint.y + 80; }
					if(CrsPoint.y ==   82 && GameObject.Find("I021a").guiText.text == string.Empty) { CrsPoint.y = CrsPoint.y + 80; }
					GameObject.Find("Cursor190").transform.position = new Vector3(190f,-267f, 100f);
					GameObject.Find("Cursor580").transform.position = CrsPoint;
				}
				else
				{
					// OldPos is reused here as a flag: 1 means the target row is empty, which
					// sends the cursor to the bottom buttons instead.
					short	OldPos = 0;
					CrsPoint.y = CrsPoint.y + 80;
					if(CrsPoint.y ==  162 && GameObject.Find("I011a").guiText.text == string.Empty) { OldPos = 1; }
					if(CrsPoint.y ==   82 && GameObject.Find("I021a").guiText.text == string.Empty) { OldPos = 1; }
					if(CrsPoint.y ==    2 && GameObject.Find("I031a").guiText.text == string.Empty) { OldPos = 1; }
					if(CrsPoint.y ==  -78 && GameObject.Find("I041a").guiText.text == string.Empty) { OldPos = 1; }
					if(CrsPoint.y == -158 && GameObject.Find("I051a").guiText.text == string.Empty) { OldPos = 1; }
					GameObject.Find("Cursor580").transform.position = CrsPoint;
					if(OldPos == 1)
					{
						GameObject.Find("Cursor190").transform.position = new Vector3(190f,-267f,-130f);
						GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
					}
				}
			}

			// In slot grids the cursor climbs 80 per press and wraps from above a column's top to
			// the bottom row of the other column. The following checks skip slots whose GSeB label
			// is empty, each moving one row further up: the right column (GSeB06 to GSeB10) first,
			// then the left (GSeB01 to GSeB05). Example: from (145,-190), up gives -110; if GSeB09
			// is empty the cursor goes on to -30, and to 50 if GSeB08 is empty too.
			if(CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 26 || CtrlSW == 33)
			{
				CrsPoint.y = CrsPoint.y + 80;
				if(CrsPoint.x == -145 && CrsPoint.y > 130)								{ CrsPoint = new Vector3(145,-270, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y > 130)								{ CrsPoint = new Vector3(-145,-270, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y == -190 && GameObject.Find("GSeB10").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145, -110, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y == -110 && GameObject.Find("GSeB09").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,  -30, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==  -30 && GameObject.Find("GSeB08").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,   50, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==   50 && GameObject.Find("GSeB07").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,  130, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==  130 && GameObject.Find("GSeB06").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,-270, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y == -190 && GameObject.Find("GSeB05").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145, -110, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y == -110 && GameObject.Find("GSeB04").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,  -30, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==  -30 && GameObject.Find("GSeB03").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,   50, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==   50 && GameObject.Find("GSeB02").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,  130, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==  130 && GameObject.Find("GSeB01").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,-270, -110); }
				GmObj.transform.position = CrsPoint;										// カーソル枠移動
			}

			// On the press-anywhere screens any arrow key also leaves, with the same codes as the
			// full-screen button. Every arrow press plays SE03Play and ends the call.
			if(CtrlSW == 10)			{ EnterSW =  100; }	// 前の画面
			if(CtrlSW == 30)			{ EnterSW =  218; }	// 前の画面
			if(CtrlSW == 36)			{ EnterSW =  268; }	// 前の画面
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		if(BtnSw == 2)											// ↓キー（１回／押し）
		{
			if((CtrlSW >= 0 && CtrlSW <= 4) || (CtrlSW >= 14 && CtrlSW <= 16) || CtrlSW == 25 || CtrlSW == 29 || CtrlSW == 31 || CtrlSW == 32 || CtrlSW == 35 || CtrlSW == 37 || CtrlSW == 38 || CtrlSW == 40)
			{
				CrsPoint.y = CrsPoint.y - 80;
				if(CtrlSW == 0 && CrsPoint.y <  -256)			{ CrsPoint.y = 225; }
		   		if(CtrlSW == 1 && CrsPoint.y <  -100)			{ CrsPoint.y = 140; }
		   		if(CtrlSW == 2 && CrsPoint.y <  -180)			{ CrsPoint.y = 140; }
		   		if(CtrlSW == 3 && CrsPoint.y <  -100)			{ CrsPoint.y = 140; }
		   		if(CtrlSW == 4 && CrsPoint.y <  -20)			{ CrsPoint.y = 140; }
		   		if(CtrlSW == 14 && CrsPoint.y < -140)			{ CrsPoint.y = 20; }
		   		if(CtrlSW == 15 && CrsPoint.y < -140)			{ CrsPoint.y = 20; }
		   		if(CtrlSW == 16 && CrsPoint.y < -140)			{ CrsPoint.y = 20; }
		   		if(CtrlSW == 25 && CrsPoint.y <  -180)			{ CrsPoint.y = 140; }
		   		if(CtrlSW == 29 && CrsPoint.y < 20)				{ CrsPoint.y = 180; }
		   		if(CtrlSW == 31 && CrsPoint.y < -140)			{ CrsPoint.y = 20; }
		   		if(CtrlSW == 32 && CrsPoint.y < -140)			{ CrsPoint.y = 20; }
		   		if(CtrlSW == 35 && CrsPoint.y < 20)				{ CrsPoint.y = 180; }
		   		if(CtrlSW == 37 && CrsPoint.y < -140)			{ CrsPoint.y = 20; }
		   		if(CtrlSW == 38 && CrsPoint.y < 20)				{ CrsPoint.y = 180; }
		   		if(CtrlSW == 40 && CrsPoint.y < 20)				{ CrsPoint.y = 180; }
				GmObj.transform.position = CrsPoint;						// カーソル枠移動
			}	
			
			// Down on lists mirrors up. From row 5 the list scrolls while another entry exists
			// below the page; otherwise the cursor moves to the bottom buttons. With 8 entries the
			// last page starts at 3: yListPos 2 passes the test 2 <= 8 - 6 and scrolls to 3, while
			// yListPos 3 goes to the buttons. From the buttons, down returns to row 1 of the first
			// page.
			if((CtrlSW >= 11 && CtrlSW <= 13) || (CtrlSW >= 27 && CtrlSW <= 28) || (CtrlSW == 34) || CtrlSW == 39 || CtrlSW == 41)
			{
				if(CrsPoint.y == -158 && yListPos > (yListLen - 6))
				{
					GameObject.Find("Cursor190").transform.position = new Vector3(190f,-267f,-130f);
					GameObject.Find("Cursor580").transform.position = new Vector3( -7f,-267f, 100f);
				}
				else if(CrsPoint.y == -158 && yListPos <= (yListLen - 6))
				{
					yListPos++;
					if(CtrlSW <= 13)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","5,"  + yListPos + "," + yListSnd); }
					if(CtrlSW == 27)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","11," + yListPos + "," + yListSnd); }
					if(CtrlSW == 28)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","12," + yListPos + "," + yListSnd); }
					if(CtrlSW == 34)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","13," + yListPos + "," + yListSnd); }
					if(CtrlSW == 39)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","14," + yListPos + "," + yListSnd); }
					if(CtrlSW == 41)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","15," + yListPos + "," + yListSnd); }
				}
				else if(CrsPoint.y == -267)
				{
					// Row 1 is not checked for text on this path, so the cursor lands on y 162
					// even when the list is empty.
					yListPos = 0;
					GameObject.Find("Cursor190").transform.position = new Vector3(190f,-267f, 100f);
					GameObject.Find("Cursor580").transform.position = new Vector3( -7f, 162, -130f);
					if(CtrlSW <= 13)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","5,"  + yListPos + "," + yListSnd); }
					if(CtrlSW == 27)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","11," + yListPos + "," + yListSnd); }
					if(CtrlSW == 28)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","12," + yListPos + "," + yListSnd); }
					if(CtrlSW == 34)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","13," + yListPos + "," + yListSnd); }
					if(CtrlSW == 39)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","14," + yListPos + "," + yListSnd); }
					if(CtrlSW == 41)	{ GameObject.Find("Script_Itiran").SendMessage("ItiranCreate","15," + yListPos + "," + yListSnd); }
				}
				else
				{
					short	OldPos = 0;
					CrsPoint.y = CrsPoint.y - 80;
					if(CrsPoint.y ==  162 && GameObject.Find("I011a").guiText.text == string.Empty) { OldPos = 1; }
					if(CrsPoint.y ==   82 && GameObject.Find("I021a").guiText.text == string.Empty) { OldPos = 1; }
					if(CrsPoint.y ==    2 && GameObject.Find("I031a").guiText.text == string.Empty) { OldPos = 1; }
					if(CrsPoint.y ==  -78 && GameObject.Find("I041a").guiText.text == string.Empty) { OldPos = 1; }
					if(CrsPoint.y == -158 && GameObject.Find("I051a").guiText.text == string.Empty) { OldPos = 1; }
					GameObject.Find("Cursor580").transform.position = CrsPoint;
					if(OldPos == 1)
					{
						GameObject.Find("Cursor190").transform.position = new Vector3(190f,-267f,-130f);
						GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
					}
				}
			}

			// In slot grids the cursor drops 80 per press and wraps from below -270 to the top of
			// the other column. The empty-slot checks then walk downward, left column first and
			// then right. So from (-145,-270) a press lands on (145,130) and keeps descending past
			// empty right slots. A column with every slot empty ends on its bottom-row position at
			// -270.
			if(CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 26 || CtrlSW == 33)
			{
				CrsPoint.y = CrsPoint.y - 80;
				if(CrsPoint.x == -145 && CrsPoint.y < -270)								{ CrsPoint = new Vector3(145,130, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y < -270)								{ CrsPoint = new Vector3(-145,130, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==  130 && GameObject.Find("GSeB01").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,   50, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==   50 && GameObject.Find("GSeB02").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,  -30, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==  -30 && GameObject.Find("GSeB03").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145, -110, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y == -110 && GameObject.Find("GSeB04").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145, -190, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y == -190 && GameObject.Find("GSeB05").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145, -270, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==  130 && GameObject.Find("GSeB06").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,   50, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==   50 && GameObject.Find("GSeB07").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,  -30, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==  -30 && GameObject.Find("GSeB08").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145, -110, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y == -110 && GameObject.Find("GSeB09").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145, -190, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y == -190 && GameObject.Find("GSeB10").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145, -270, -110); }
				GmObj.transform.position = CrsPoint;										// カーソル枠移動
			}

			if(CtrlSW == 10)			{ EnterSW =  100; }	// 前の画面
			if(CtrlSW == 30)			{ EnterSW =  218; }	// 前の画面
			if(CtrlSW == 36)			{ EnterSW =  268; }	// 前の画面
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		if(BtnSw == 3)											// ←キー（１回／押し）
		{
			// On menus 1 to 4, left and right swap between the columns at x -105 and 105 and keep
			// y. Each menu's two columns share the same row values in the enter handler, so the
			// swapped position is one that handler recognizes.
			if(CtrlSW >= 1 && CtrlSW <= 4)
			{
				if(CrsPoint.x == -105)	{ GmObj.transform.position = new Vector3(105, CrsPoint.y, CrsPoint.z); }
				if(CrsPoint.x ==  105)	{ GmObj.transform.position = new Vector3(-105, CrsPoint.y, CrsPoint.z); }
			}	

			// On list screens, left and right act only on the bottom buttons, and with the cursor
			// on a list row nothing moves. Left cycles x from 190 to 0 to -190 and wraps. Only one
			// line per state can match, because each line moves the cursor while CrsPoint keeps
			// the old value.
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }

			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }

			if(CtrlSW == 34 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW == 34 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			if(CtrlSW == 34 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }

			if(CtrlSW == 39 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW == 39 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			if(CtrlSW == 39 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }

			if(CtrlSW == 41 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW == 41 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			if(CtrlSW == 41 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }

			// On the three-by-three grids, left cycles x from 150 to 0 to -150 within the same row
			// and wraps from -150 back to 150. Each grid state has its own three lines, and only
			// one of them can match.
			if(CtrlSW == 29 && CrsPoint.x == -150)						    { GmObj.transform.position = new Vector3(150, CrsPoint.y, -120); }
			if(CtrlSW == 29 && CrsPoint.x ==    0)						    { GmObj.transform.position = new Vector3(-150, CrsPoint.y, -120); }
			if(CtrlSW == 29 && CrsPoint.x ==  150)						    { GmObj.transform.position = new Vector3(0, CrsPoint.y,  -120); }
					
			if(CtrlSW == 35 && CrsPoint.x == -150)						    { GmObj.transform.position = new Vector3(150, CrsPoint.y, -120); }
			if(CtrlSW == 35 && CrsPoint.x ==    0)						    { GmObj.transform.position = new Vector3(-150, CrsPoint.y, -120); }
			if(CtrlSW == 35 && CrsPoint.x ==  150)						    { GmObj.transform.position = new Vector3(0, CrsPoint.y,  -120); }

			if(CtrlSW == 38 && CrsPoint.x == -150)						    { GmObj.transform.position = new Vector3(150, CrsPoint.y, -120); }
			if(CtrlSW == 38 && CrsPoint.x ==    0)						    { GmObj.transform.position = new Vector3(-150, CrsPoint.y, -120); }
			if(CtrlSW == 38 && CrsPoint.x ==  150)						    { GmObj.transform.position = new Vector3(0, CrsPoint.y,  -120); }
							
			if(CtrlSW == 40 && CrsPoint.x == -150)						    { GmObj.transform.position = new Vector3(150, CrsPoint.y, -120); }
			if(CtrlSW == 40 && CrsPoint.x ==    0)						    { GmObj.transform.position = new Vector3(-150, CrsPoint.y, -120); }
			if(CtrlSW == 40 && CrsPoint.x ==  150)						    { GmObj.transform.position = new Vector3(0, CrsPoint.y,  -120); }
							
			// On the error screen either arrow swaps x between -120 and 120; z stays at 110.
			if(CtrlSW == 995 && CrsPoint.x ==  120)	{ GmObj.transform.position = new Vector3(-120, -25,  110); }
			if(CtrlSW == 995 && CrsPoint.x == -120)	{ GmObj.transform.position = new Vector3( 120, -25,  110); }
							
			if(CtrlSW == 10)			{ EnterSW =  100; }	// 前の画面
			if(CtrlSW == 30)			{ EnterSW =  218; }	// 前の画面
			if(CtrlSW == 36)			{ EnterSW =  268; }	// 前の画面

			// In slot grids, left and right both mirror x to the other column and then reuse the
			// upward empty-slot skip. Landing on an empty slot therefore moves the cursor up that
			// column. Example: moving from (-145,-30) to (145,-30) with GSeB08 empty gives
			// (145,50).
			if(CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 26 || CtrlSW == 33)
			{
				CrsPoint.x = CrsPoint.x * -1;
				if(CrsPoint.x == 145 && CrsPoint.y == -190 && GameObject.Find("GSeB10").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145, -110, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y == -110 && GameObject.Find("GSeB09").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,  -30, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==  -30 && GameObject.Find("GSeB08").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,   50, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==   50 && GameObject.Find("GSeB07").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,  130, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==  130 && GameObject.Find("GSeB06").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,-270, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y == -190 && GameObject.Find("GSeB05").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145, -110, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y == -110 && GameObject.Find("GSeB04").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,  -30, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==  -30 && GameObject.Find("GSeB03").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,   50, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==   50 && GameObject.Find("GSeB02").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,  130, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==  130 && GameObject.Find("GSeB01").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,-270, -110); }
				GmObj.transform.position = CrsPoint;										// カーソル枠移動
			}

			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		if(BtnSw == 4)											// →キー（１回／押し）
		{
			// Right mirrors the left handler. The three-by-three grids and the bottom buttons
			// cycle the other way, -150 to 0 to 150, while the two-column and slot-grid cases
			// behave exactly as they do for left.
			if(CtrlSW >= 1 && CtrlSW <= 4)
			{
				if(CrsPoint.x == -105)	{ GmObj.transform.position = new Vector3(105, CrsPoint.y, CrsPoint.z); }
				if(CrsPoint.x ==  105)	{ GmObj.transform.position = new Vector3(-105, CrsPoint.y, CrsPoint.z); }
			}	

			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			
			if(CtrlSW == 34 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }
			if(CtrlSW == 34 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW == 34 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			
			if(CtrlSW == 39 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }
			if(CtrlSW == 39 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW == 39 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			
			if(CtrlSW == 41 && CrsPoint.y ==  -267 && CrsPoint.x == -190)	{ GmObj.transform.position = new Vector3(0, -267, -130); }
			if(CtrlSW == 41 && CrsPoint.y ==  -267 && CrsPoint.x ==    0)	{ GmObj.transform.position = new Vector3(190, -267, -130); }
			if(CtrlSW == 41 && CrsPoint.y ==  -267 && CrsPoint.x ==  190)	{ GmObj.transform.position = new Vector3(-190, -267, -130); }
			
			if(CtrlSW == 29 && CrsPoint.x == -150)						    { GmObj.transform.position = new Vector3(0, CrsPoint.y, -120); }
			if(CtrlSW == 29 && CrsPoint.x ==    0)						    { GmObj.transform.position = new Vector3(150, CrsPoint.y, -120); }
			if(CtrlSW == 29 && CrsPoint.x ==  150)						    { GmObj.transform.position = new Vector3(-150, CrsPoint.y,  -120); }
			
			if(CtrlSW == 35 && CrsPoint.x == -150)						    { GmObj.transform.position = new Vector3(0, CrsPoint.y, -120); }
			if(CtrlSW == 35 && CrsPoint.x ==    0)						    { GmObj.transform.position = new Vector3(150, CrsPoint.y, -120); }
			if(CtrlSW == 35 && CrsPoint.x ==  150)						    { GmObj.transform.position = new Vector3(-150, CrsPoint.y,  -120); }
			
			if(CtrlSW == 38 && CrsPoint.x == -150)						    { GmObj.transform.position = new Vector3(0, CrsPoint.y, -120); }
			if(CtrlSW == 38 && CrsPoint.x ==    0)						    { GmObj.transform.position = new Vector3(150, CrsPoint.y, -120); }
			if(CtrlSW == 38 && CrsPoint.x ==  150)						    { GmObj.transform.position = new Vector3(-150, CrsPoint.y,  -120); }
			
			if(CtrlSW == 40 && CrsPoint.x == -150)						    { GmObj.transform.position = new Vector3(0, CrsPoint.y, -120); }
			if(CtrlSW == 40 && CrsPoint.x ==    0)						    { GmObj.transform.position = new Vector3(150, CrsPoint.y, -120); }
			if(CtrlSW == 40 && CrsPoint.x ==  150)						    { GmObj.transform.position = new Vector3(-150, CrsPoint.y,  -120); }
					
			if(CtrlSW == 995 && CrsPoint.x ==  120)	{ GmObj.transform.position = new Vector3(-120, -25,  110); }
			if(CtrlSW == 995 && CrsPoint.x == -120)	{ GmObj.transform.position = new Vector3( 120, -25,  110); }
							
			if(CtrlSW == 10)			{ EnterSW =  100; }	// 前の画面
			if(CtrlSW == 30)			{ EnterSW =  218; }	// 前の画面
			if(CtrlSW == 36)			{ EnterSW =  268; }	// 前の画面

			if(CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 26 || CtrlSW == 33)
			{
				CrsPoint.x = CrsPoint.x * -1;
				if(CrsPoint.x == 145 && CrsPoint.y == -190 && GameObject.Find("GSeB10").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145, -110, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y == -110 && GameObject.Find("GSeB09").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,  -30, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==  -30 && GameObject.Find("GSeB08").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,   50, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==   50 && GameObject.Find("GSeB07").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,  130, -110); }
				if(CrsPoint.x == 145 && CrsPoint.y ==  130 && GameObject.Find("GSeB06").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,-270, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y == -190 && GameObject.Find("GSeB05").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145, -110, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y == -110 && GameObject.Find("GSeB04").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,  -30, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==  -30 && GameObject.Find("GSeB03").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,   50, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==   50 && GameObject.Find("GSeB02").guiText.text == string.Empty)	{ CrsPoint = new Vector3(-145,  130, -110); }
				if(CrsPoint.x ==-145 && CrsPoint.y ==  130 && GameObject.Find("GSeB01").guiText.text == string.Empty)	{ CrsPoint = new Vector3(145,-270, -110); }
				GmObj.transform.position = CrsPoint;										// カーソル枠移動
			}

			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		// Enter converts the cursor position into the code a click on that item would give, so
		// keyboard and mouse share the item handlers below. If no position matches, BtnSw stays 5,
		// which no later block handles, so the call ends with no effect. Example: menu 2 with the
		// cursor at (105,-20) gives 38.
		if(BtnSw == 5)											// 決定キー
		{
			if(CtrlSW ==  0 && CrsPoint.y == 225)				{ BtnSw =  11; }
			if(CtrlSW ==  0 && CrsPoint.y == 145)				{ BtnSw =  12; }
			if(CtrlSW ==  0 && CrsPoint.y ==  65)				{ BtnSw =  13; }
			if(CtrlSW ==  0 && CrsPoint.y == -15)				{ BtnSw =  14; }
			if(CtrlSW ==  0 && CrsPoint.y == -95)				{ BtnSw =  15; }
			if(CtrlSW ==  0 && CrsPoint.y == -175)				{ BtnSw =  16; }
			if(CtrlSW ==  0 && CrsPoint.y == -255)				{ BtnSw =  17; }
			if(CtrlSW ==  1 && CrsPoint.x == -105 && CrsPoint.y == 140)	{ BtnSw =  21; }
			if(CtrlSW ==  1 && CrsPoint.x == -105 && CrsPoint.y ==  60)	{ BtnSw =  22; }
			if(CtrlSW ==  1 && CrsPoint.x == -105 && CrsPoint.y == -20)	{ BtnSw =  23; }
			if(CtrlSW ==  1 && CrsPoint.x == -105 && CrsPoint.y == -100)	{ BtnSw =  24; }
			if(CtrlSW ==  1 && CrsPoint.x ==  105 && CrsPoint.y == 140)	{ BtnSw =  25; }
			if(CtrlSW ==  1 && CrsPoint.x ==  105 && CrsPoint.y ==  60)	{ BtnSw =  26; }
			if(CtrlSW ==  1 && CrsPoint.x ==  105 && CrsPoint.y == -20)	{ BtnSw =  27; }
			if(CtrlSW ==  1 && CrsPoint.x ==  105 && CrsPoint.y == -100)	{ BtnSw =  28; }
			if(CtrlSW ==  2 && CrsPoint.x == -105 && CrsPoint.y == 140)	{ BtnSw =  31; }
			if(CtrlSW ==  2 && CrsPoint.x == -105 && CrsPoint.y ==  60)	{ BtnSw =  32; }
			if(CtrlSW ==  2 && CrsPoint.x == -105 && CrsPoint.y == -20)	{ BtnSw =  33; }
			if(CtrlSW ==  2 && CrsPoint.x == -105 && CrsPoint.y == -100)	{ BtnSw =  34; }
			if(CtrlSW ==  2 && CrsPoint.x == -105 && CrsPoint.y == -180)	{ BtnSw =  35; }
			if(CtrlSW ==  2 && CrsPoint.x ==  105 && CrsPoint.y == 140)	{ BtnSw =  36; }
			if(CtrlSW ==  2 && CrsPoint.x ==  105 && CrsPoint.y ==  60)	{ BtnSw =  37; }
			if(CtrlSW ==  2 && CrsPoint.x ==  105 && CrsPoint.y == -20)	{ BtnSw =  38; }
			if(CtrlSW ==  2 && CrsPoint.x ==  105 && CrsPoint.y == -100)	{ BtnSw =  39; }
			if(CtrlSW ==  2 && CrsPoint.x ==  105 && CrsPoint.y == -180)	{ BtnSw =  40; }
			if(CtrlSW ==  3 && CrsPoint.x == -105 && CrsPoint.y == 140)	{ BtnSw =  41; }
			if(CtrlSW ==  3 && CrsPoint.x == -105 && CrsPoint.y ==  60)	{ BtnSw =  42; }
			if(CtrlSW ==  3 && CrsPoint.x == -105 && CrsPoint.y == -20)	{ BtnSw =  43; }
			if(CtrlSW ==  3 && CrsPoint.x == -105 && CrsPoint.y == -100)	{ BtnSw =  44; }
			if(CtrlSW ==  3 && CrsPoint.x ==  105 && CrsPoint.y == 140)	{ BtnSw =  45; }
			if(CtrlSW ==  3 && CrsPoint.x ==  105 && CrsPoint.y ==  60)	{ BtnSw =  46; }
			if(CtrlSW ==  3 && CrsPoint.x ==  105 && CrsPoint.y == -20)	{ BtnSw =  47; }
			if(CtrlSW ==  3 && CrsPoint.x ==  105 && CrsPoint.y == -100)	{ BtnSw =  48; }
			if(CtrlSW ==  4 && CrsPoint.x == -105 && CrsPoint.y == 140)	{ BtnSw =  51; }
			if(CtrlSW ==  4 && CrsPoint.x == -105 && CrsPoint.y ==  60)	{ BtnSw =  52; }
			if(CtrlSW ==  4 && CrsPoint.x == -105 && CrsPoint.y == -20)	{ BtnSw =  53; }
			if(CtrlSW ==  4 && CrsPoint.x ==  105 && CrsPoint.y == 140)	{ BtnSw =  54; }
			if(CtrlSW ==  4 && CrsPoint.x ==  105 && CrsPoint.y ==  60)	{ BtnSw =  55; }
			if(CtrlSW ==  4 && CrsPoint.x ==  105 && CrsPoint.y == -20)	{ BtnSw =  56; }
							
			// Press-anywhere screens accept enter wherever the cursor is.
			if(CtrlSW == 10)			{ BtnSw =  100; }	// 前の画面
			if(CtrlSW == 30)			{ BtnSw =  218; }	// 前の画面
			if(CtrlSW == 36)			{ BtnSw =  268; }	// 前の画面

			// List rows sit at y 162, 82, 2, -78 and -158, and the bottom buttons at y -267 with x
			// -190, 0 and 190. On a list screen CrsPoint belongs to Cursor580, or to Cursor190
			// when Cursor580 is parked, so with Cursor580 parked the code comes from Cursor190's
			// position.
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y == 162)	{ BtnSw = 111; }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y ==  82)	{ BtnSw = 112; }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y ==   2)	{ BtnSw = 113; }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y == -78)	{ BtnSw = 114; }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y == -158)	{ BtnSw = 115; }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y == -267 && CrsPoint.x == -190)	{ BtnSw = 116; }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y == -267 && CrsPoint.x ==    0)	{ BtnSw = 117; }
			if(CtrlSW >= 11 && CtrlSW <= 13 && CrsPoint.y == -267 && CrsPoint.x ==  190)	{ BtnSw = 118; }
			
			if(CtrlSW >= 14 && CtrlSW <= 16 && CrsPoint.y ==   20)	{ BtnSw = 121; }
			if(CtrlSW >= 14 && CtrlSW <= 16 && CrsPoint.y ==  -60)	{ BtnSw = 122; }
			if(CtrlSW >= 14 && CtrlSW <= 16 && CrsPoint.y == -140)	{ BtnSw = 123; }
			
			// Grid positions are x -145 for the left column and 145 for the right, rows 130 down
			// to -190, and the bottom pair at -270. The item handler checks again whether the
			// chosen slot is accepted.
			if(CtrlSW == 21 && CrsPoint.x == -145 && CrsPoint.y ==  130)	{ BtnSw = 131; }
			if(CtrlSW == 21 && CrsPoint.x == -145 && CrsPoint.y ==   50)	{ BtnSw = 132; }
			if(CtrlSW == 21 && CrsPoint.x == -145 && CrsPoint.y ==  -30)	{ BtnSw = 133; }
			if(CtrlSW == 21 && CrsPoint.x == -145 && CrsPoint.y == -110)	{ BtnSw = 134; }
			if(CtrlSW == 21 && CrsPoint.x == -145 && CrsPoint.y == -190)	{ BtnSw = 135; }
			if(CtrlSW == 21 && CrsPoint.x ==  145 && CrsPoint.y ==  130)	{ BtnSw = 136; }
			if(CtrlSW == 21 && CrsPoint.x ==  145 && CrsPoint.y ==   50)	{ BtnSw = 137; }
			if(CtrlSW == 21 && CrsPoint.x ==  145 && CrsPoint.y ==  -30)	{ BtnSw = 138; }
			if(CtrlSW == 21 && CrsPoint.x ==  145 && CrsPoint.y == -110)	{ BtnSw = 139; }
			if(CtrlSW == 21 && CrsPoint.x ==  145 && CrsPoint.y == -190)	{ BtnSw = 140; }
			if(CtrlSW == 21 && CrsPoint.x == -145 && CrsPoint.y == -270)	{ BtnSw = 141; }
			if(CtrlSW == 21 && CrsPoint.x ==  145 && CrsPoint.y == -270)	{ BtnSw = 142; }
			
			if(CtrlSW == 22 && CrsPoint.x == -145 && CrsPoint.y ==  130)	{ BtnSw = 151; }
			if(CtrlSW == 22 && CrsPoint.x == -145 && CrsPoint.y ==   50)	{ BtnSw = 152; }
			if(CtrlSW == 22 && CrsPoint.x == -145 && CrsPoint.y ==  -30)	{ BtnSw = 153; }
			if(CtrlSW == 22 && CrsPoint.x == -145 && CrsPoint.y == -110)	{ BtnSw = 154; }
			if(CtrlSW == 22 && CrsPoint.x == -145 && CrsPoint.y == -190)	{ BtnSw = 155; }
			if(CtrlSW == 22 && CrsPoint.x ==  145 && CrsPoint.y ==  130)	{ BtnSw = 156; }
			if(CtrlSW == 22 && CrsPoint.x ==  145 && CrsPoint.y ==   50)	{ BtnSw = 157; }
			if(CtrlSW == 22 && CrsPoint.x ==  145 && CrsPoint.y ==  -30)	{ BtnSw = 158; }
			if(CtrlSW == 22 && CrsPoint.x ==  145 && CrsPoint.y == -110)	{ BtnSw = 159; }
			if(CtrlSW == 22 && CrsPoint.x ==  145 && CrsPoint.y == -190)	{ BtnSw = 160; }
			if(CtrlSW == 22 && CrsPoint.x == -145 && CrsPoint.y == -270)	{ BtnSw = 161; }
			if(CtrlSW == 22 && CrsPoint.x ==  145 && CrsPoint.y == -270)	{ BtnSw = 162; }
			
			if(CtrlSW == 25 && CrsPoint.y ==  140)				{ BtnSw = 171; }
			if(CtrlSW == 25 && CrsPoint.y ==   60)				{ BtnSw = 172; }
			if(CtrlSW == 25 && CrsPoint.y ==  -20)				{ BtnSw = 173; }
			if(CtrlSW == 25 && CrsPoint.y == -100)				{ BtnSw = 174; }
			if(CtrlSW == 25 && CrsPoint.y == -180)				{ BtnSw = 175; }
			
			if(CtrlSW == 26 && CrsPoint.x == -145 && CrsPoint.y ==  130)	{ BtnSw = 181; }
			if(CtrlSW == 26 && CrsPoint.x == -145 && CrsPoint.y ==   50)	{ BtnSw = 182; }
			if(CtrlSW == 26 && CrsPoint.x == -145 && CrsPoint.y ==  -30)	{ BtnSw = 183; }
			if(CtrlSW == 26 && CrsPoint.x == -145 && CrsPoint.y == -110)	{ BtnSw = 184; }
			if(CtrlSW == 26 && CrsPoint.x == -145 && CrsPoint.y == -190)	{ BtnSw = 185; }
			if(CtrlSW == 26 && CrsPoint.x ==  145 && CrsPoint.y ==  130)	{ BtnSw = 186; }
			if(CtrlSW == 26 && CrsPoint.x ==  145 && CrsPoint.y ==   50)	{ BtnSw = 187; }
			if(CtrlSW == 26 && CrsPoint.x ==  145 && CrsPoint.y ==  -30)	{ BtnSw = 188; }
			if(CtrlSW == 26 && CrsPoint.x ==  145 && CrsPoint.y == -110)	{ BtnSw = 189; }
			if(CtrlSW == 26 && CrsPoint.x ==  145 && CrsPoint.y == -190)	{ BtnSw = 190; }
			if(CtrlSW == 26 && CrsPoint.x == -145 && CrsPoint.y == -270)	{ BtnSw = 191; }
			if(CtrlSW == 26 && CrsPoint.x ==  145 && CrsPoint.y == -270)	{ BtnSw = 192; }
			
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y == 162)	{ BtnSw = 201; }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y ==  82)	{ BtnSw = 202; }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y ==   2)	{ BtnSw = 203; }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y == -78)	{ BtnSw = 204; }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y == -158)	{ BtnSw = 205; }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y == -267 && CrsPoint.x == -190)	{ BtnSw = 206; }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y == -267 && CrsPoint.x ==    0)	{ BtnSw = 207; }
			if(CtrlSW >= 27 && CtrlSW <= 28 && CrsPoint.y == -267 && CrsPoint.x ==  190)	{ BtnSw = 208; }
			
			// The three-by-three grids number cells left to right and top to bottom, so the middle
			// cell (0,100) is the fifth: 213 here, and 263, 276 and 293 on the other grids.
			if(CtrlSW == 29 && CrsPoint.x == -150 && CrsPoint.y ==  180)	{ BtnSw = 209; }
			if(CtrlSW == 29 && CrsPoint.x ==    0 && CrsPoint.y ==  180)	{ BtnSw = 210; }
			if(CtrlSW == 29 && CrsPoint.x ==  150 && CrsPoint.y ==  180)	{ BtnSw = 211; }
			if(CtrlSW == 29 && CrsPoint.x == -150 && CrsPoint.y ==  100)	{ BtnSw = 212; }
			if(CtrlSW == 29 && CrsPoint.x ==    0 && CrsPoint.y ==  100)	{ BtnSw = 213; }
			if(CtrlSW == 29 && CrsPoint.x ==  150 && CrsPoint.y ==  100)	{ BtnSw = 214; }
			if(CtrlSW == 29 && CrsPoint.x == -150 && CrsPoint.y ==   20)	{ BtnSw = 215; }
			if(CtrlSW == 29 && CrsPoint.x ==    0 && CrsPoint.y ==   20)	{ BtnSw = 216; }
			if(CtrlSW == 29 && CrsPoint.x ==  150 && CrsPoint.y ==   20)	{ BtnSw = 217; }
			
			if(CtrlSW >= 31 && CtrlSW <= 32 && CrsPoint.y ==   20)	{ BtnSw = 221; }
			if(CtrlSW >= 31 && CtrlSW <= 32 && CrsPoint.y ==  -60)	{ BtnSw = 222; }
			if(CtrlSW >= 31 && CtrlSW <= 32 && CrsPoint.y == -140)	{ BtnSw = 223; }
			
			if(CtrlSW == 33 && CrsPoint.x == -145 && CrsPoint.y ==  130)	{ BtnSw = 231; }
			if(CtrlSW == 33 && CrsPoint.x == -145 && CrsPoint.y ==   50)	{ BtnSw = 232; }
			if(CtrlSW == 33 && CrsPoint.x == -145 && CrsPoint.y ==  -30)	{ BtnSw = 233; }
			if(CtrlSW == 33 && CrsPoint.x == -145 && CrsPoint.y == -110)	{ BtnSw = 234; }
			if(CtrlSW == 33 && CrsPoint.x == -145 && CrsPoint.y == -190)	{ BtnSw = 235; }
			if(CtrlSW == 33 && CrsPoint.x ==  145 && CrsPoint.y ==  130)	{ BtnSw = 236; }
			if(CtrlSW == 33 && CrsPoint.x ==  145 && CrsPoint.y ==   50)	{ BtnSw = 237; }
			if(CtrlSW == 33 && CrsPoint.x ==  145 && CrsPoint.y ==  -30)	{ BtnSw = 238; }
			if(CtrlSW == 33 && CrsPoint.x ==  145 && CrsPoint.y == -110)	{ BtnSw = 239; }
			if(CtrlSW == 33 && CrsPoint.x ==  145 && CrsPoint.y == -190)	{ BtnSw = 240; }
			if(CtrlSW == 33 && CrsPoint.x == -145 && CrsPoint.y == -270)	{ BtnSw = 241; }
			if(CtrlSW == 33 && CrsPoint.x ==  145 && CrsPoint.y == -270)	{ BtnSw = 242; }
			
			if(CtrlSW == 34 && CrsPoint.y == 162)				{ BtnSw = 251; }
			if(CtrlSW == 34 && CrsPoint.y ==  82)				{ BtnSw = 252; }
			if(CtrlSW == 34 && CrsPoint.y ==   2)				{ BtnSw = 253; }
			if(CtrlSW == 34 && CrsPoint.y == -78)				{ BtnSw = 254; }
			if(CtrlSW == 34 && CrsPoint.y == -158)				{ BtnSw = 255; }
			if(CtrlSW == 34 && CrsPoint.y == -267 && CrsPoint.x == -190)	{ BtnSw = 256; }
			if(CtrlSW == 34 && CrsPoint.y == -267 && CrsPoint.x ==    0)	{ BtnSw = 257; }
			if(CtrlSW == 34 && CrsPoint.y == -267 && CrsPoint.x ==  190)	{ BtnSw = 258; }
			
			if(CtrlSW == 35 && CrsPoint.x == -150 && CrsPoint.y ==  180)	{ BtnSw = 259; }
			if(CtrlSW == 35 && CrsPoint.x ==    0 && CrsPoint.y ==  180)	{ BtnSw = 260; }
			if(CtrlSW == 35 && CrsPoint.x ==  150 && CrsPoint.y ==  180)	{ BtnSw = 261; }
			if(CtrlSW == 35 && CrsPoint.x == -150 && CrsPoint.y ==  100)	{ BtnSw = 262; }
			if(CtrlSW == 35 && CrsPoint.x ==    0 && CrsPoint.y ==  100)	{ BtnSw = 263; }
			if(CtrlSW == 35 && CrsPoint.x ==  150 && CrsPoint.y ==  100)	{ BtnSw = 264; }
			if(CtrlSW == 35 && CrsPoint.x == -150 && CrsPoint.y ==   20)	{ BtnSw = 265; }
			if(CtrlSW == 35 && CrsPoint.x ==    0 && CrsPoint.y ==   20)	{ BtnSw = 266; }
			if(CtrlSW == 35 && CrsPoint.x ==  150 && CrsPoint.y ==   20)	{ BtnSw = 267; }
			
			if(CtrlSW == 37 && CrsPoint.y ==   20)				{ BtnSw = 269; }
			if(CtrlSW == 37 && CrsPoint.y ==  -60)				{ BtnSw = 270; }
			if(CtrlSW == 37 && CrsPoint.y == -140)				{ BtnSw = 271; }
			
			if(CtrlSW == 38 && CrsPoint.x == -150 && CrsPoint.y ==  180)	{ BtnSw = 272; }
			if(CtrlSW == 38 && CrsPoint.x ==    0 && CrsPoint.y ==  180)	{ BtnSw = 273; }
			if(CtrlSW == 38 && CrsPoint.x ==  150 && CrsPoint.y ==  180)	{ BtnSw = 274; }
			if(CtrlSW == 38 && CrsPoint.x == -150 && CrsPoint.y ==  100)	{ BtnSw = 275; }
			if(CtrlSW == 38 && CrsPoint.x ==    0 && CrsPoint.y ==  100)	{ BtnSw = 276; }
			if(CtrlSW == 38 && CrsPoint.x ==  150 && CrsPoint.y ==  100)	{ BtnSw = 277; }
			if(CtrlSW == 38 && CrsPoint.x == -150 && CrsPoint.y ==   20)	{ BtnSw = 278; }
			if(CtrlSW == 38 && CrsPoint.x ==    0 && CrsPoint.y ==   20)	{ BtnSw = 279; }
			if(CtrlSW == 38 && CrsPoint.x ==  150 && CrsPoint.y ==   20)	{ BtnSw = 280; }
			
			if(CtrlSW == 39 && CrsPoint.y == 162)				{ BtnSw = 281; }
			if(CtrlSW == 39 && CrsPoint.y ==  82)				{ BtnSw = 282; }
			if(CtrlSW == 39 && CrsPoint.y ==   2)				{ BtnSw = 283; }
			if(CtrlSW == 39 && CrsPoint.y == -78)				{ BtnSw = 284; }
			if(CtrlSW == 39 && CrsPoint.y == -158)				{ BtnSw = 285; }
			if(CtrlSW == 39 && CrsPoint.y == -267 && CrsPoint.x == -190)	{ BtnSw = 286; }
			if(CtrlSW == 39 && CrsPoint.y == -267 && CrsPoint.x ==    0)	{ BtnSw = 287; }
			if(CtrlSW == 39 && CrsPoint.y == -267 && CrsPoint.x ==  190)	{ BtnSw = 288; }
			
			if(CtrlSW == 40 && CrsPoint.x == -150 && CrsPoint.y ==  180)	{ BtnSw = 289; }
			if(CtrlSW == 40 && CrsPoint.x ==    0 && CrsPoint.y ==  180)	{ BtnSw = 290; }
			if(CtrlSW == 40 && CrsPoint.x ==  150 && CrsPoint.y ==  180)	{ BtnSw = 291; }
			if(CtrlSW == 40 && CrsPoint.x == -150 && CrsPoint.y ==  100)	{ BtnSw = 292; }
			if(CtrlSW == 40 && CrsPoint.x ==    0 && CrsPoint.y ==  100)	{ BtnSw = 293; }
			if(CtrlSW == 40 && CrsPoint.x ==  150 && CrsPoint.y ==  100)	{ BtnSw = 294; }
			if(CtrlSW == 40 && CrsPoint.x == -150 && CrsPoint.y ==   20)	{ BtnSw = 295; }
			if(CtrlSW == 40 && CrsPoint.x ==    0 && CrsPoint.y ==   20)	{ BtnSw = 296; }
			if(CtrlSW == 40 && CrsPoint.x ==  150 && CrsPoint.y ==   20)	{ BtnSw = 297; }
			
			if(CtrlSW == 41 && CrsPoint.y == 162)				{ BtnSw = 298; }
			if(CtrlSW == 41 && CrsPoint.y ==  82)				{ BtnSw = 299; }
			if(CtrlSW == 41 && CrsPoint.y ==   2)				{ BtnSw = 300; }
			if(CtrlSW == 41 && CrsPoint.y == -78)				{ BtnSw = 301; }
			if(CtrlSW == 41 && CrsPoint.y == -158)				{ BtnSw = 302; }
			if(CtrlSW == 41 && CrsPoint.y == -267 && CrsPoint.x == -190)	{ BtnSw = 303; }
			if(CtrlSW == 41 && CrsPoint.y == -267 && CrsPoint.x ==    0)	{ BtnSw = 304; }
			if(CtrlSW == 41 && CrsPoint.y == -267 && CrsPoint.x ==  190)	{ BtnSw = 305; }
			
			// On the error screen, x -120 gives 996 and x 120 gives 997, the same codes as its two
			// buttons.
			if(CtrlSW == 995 && CrsPoint.x == -120)	{ BtnSw = 996; }
			if(CtrlSW == 995 && CrsPoint.x ==  120)	{ BtnSw = 997; }
		}

		// Cancel jumps the cursor to the screen's last item and reports that item's code, so
		// cancelling acts like choosing the bottom-right entry. Example: menu 2 moves to
		// (105,-180) and sets EnterSW 40, the code of that slot. It writes EnterSW directly
		// instead of going through the item handlers, then plays SE02Play and ends the call.
		if(BtnSw == 6)											// ×（Ｘキー）
		{
			if(CtrlSW ==  0)	{ GmObj.transform.position = new Vector3(0, -255, -110);     EnterSW =  17; }
			if(CtrlSW ==  1)	{ GmObj.transform.position = new Vector3(105, -100, -110);   EnterSW =  28; }
			if(CtrlSW ==  2)	{ GmObj.transform.position = new Vector3(105, -180, -110);   EnterSW =  40; }
			if(CtrlSW ==  3)	{ GmObj.transform.position = new Vector3(105, -100, -110);   EnterSW =  48; }
			if(CtrlSW ==  4)	{ GmObj.transform.position = new Vector3(105, -20, -110);    EnterSW =  56; }

			if(CtrlSW == 14)	{ GmObj.transform.position = new Vector3(0, -140, -150);     EnterSW =  123;}
			if(CtrlSW == 15)	{ GmObj.transform.position = new Vector3(0, -140, -150);     EnterSW =  123;}
			if(CtrlSW == 16)	{ GmObj.transform.position = new Vector3(0, -140, -150);     EnterSW =  123;}

			if(CtrlSW == 21)	{ GmObj.transform.position = new Vector3(145,-270, -110);    EnterSW =  142; }
			if(CtrlSW == 22)	{ GmObj.transform.position = new Vector3(145,-270, -110);    EnterSW =  162; }

			if(CtrlSW == 25)	{ GmObj.transform.position = new Vector3(0, -180, -110);     EnterSW =  175;}

			if(CtrlSW == 26)	{ GmObj.transform.position = new Vector3(145,-270, -110);    EnterSW =  192; }

			if(CtrlSW == 29)	{ GmObj.transform.position = new Vector3(150, 20,  -120);    EnterSW =  217; }

			if(CtrlSW == 31)	{ GmObj.transform.position = new Vector3(0, -140, -150);     EnterSW =  223;}
			if(CtrlSW == 32)	{ GmObj.transform.position = new Vector3(0, -140, -150);     EnterSW =  223;}

			if(CtrlSW == 33)	{ GmObj.transform.position = new Vector3(145,-270, -110);    EnterSW =  242; }

			if(CtrlSW == 35)	{ GmObj.transform.position = new Vector3(150, 20,  -120);    EnterSW =  267; }

			if(CtrlSW == 37)	{ GmObj.transform.position = new Vector3(0, -140, -150);     EnterSW =  271;}

			if(CtrlSW == 38)	{ GmObj.transform.position = new Vector3(150, 20,  -120);    EnterSW =  280; }

			if(CtrlSW == 40)	{ GmObj.transform.position = new Vector3(150, 20,  -120);    EnterSW =  297; }

			if(CtrlSW == 995)	{ GmObj.transform.position = new Vector3(120,-25,  110);     EnterSW =  997; }

			if(CtrlSW == 10)	{ EnterSW =  100; }	// 前の画面
			if(CtrlSW == 30)	{ EnterSW =  218; }	// 前の画面
			if(CtrlSW == 36)	{ EnterSW =  268; }	// 前の画面

			// On the main menu, cancel also calls HaikeiDisplay(4), the same call made when item
			// 17 is chosen.
			if(CtrlSW == 0)	{ HaikeiDisplay(4); }	// 背景表示

			// On lists, cancel parks Cursor580, puts Cursor190 on the right bottom button and
			// reports that button's code: 118, 208, 258, 288 or 305. && binds tighter than ||, so
			// the condition groups as the listed ranges.
			if(CtrlSW >= 11 && CtrlSW <= 13 || CtrlSW >= 27 && CtrlSW <= 28 || CtrlSW == 34 || CtrlSW == 39 || CtrlSW == 41)
			{
				GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
				GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);
				if(CtrlSW >= 11 && CtrlSW <= 13)	{ EnterSW =  118; }	// 前の画面
				if(CtrlSW >= 27 && CtrlSW <= 28)	{ EnterSW =  208; }	// 前の画面
				if(CtrlSW == 34)	                { EnterSW =  258; }	// 前の画面
				if(CtrlSW == 39)	                { EnterSW =  288; }	// 前の画面
				if(CtrlSW == 41)	                { EnterSW =  305; }	// 前の画面
			}
			
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}
		
//===============================================================
// ６０入力待ち／セットはとび
// 入力時の加工

		if(BtnSw >= 7 && BtnSw <= 10)
		{
			// Codes 7 to 10 skip cursor work. 7 plays SE04Play and the others SE01Play. Code 8
			// re-lays out the controls through CtrlPositionChange and ButtonSLDPosSet and leaves
			// EnterSW untouched, so input keeps being read. Codes 7, 9 and 10 are passed on
			// through EnterSW.
			if(BtnSw == 7)				{ GameObject.Find("SEPlayer").SendMessage("SE04Play"); }	// メニューのとりけし押し
			if(BtnSw != 7)				{ GameObject.Find("SEPlayer").SendMessage("SE01Play"); }	// 他の処理
			if(BtnSw ==  8)				{ CPositionSet.CtrlPositionChange(); ButtonSLDPosSet(); }
			if(BtnSw !=  8)				{ EnterSW =  BtnSw; }		// セットはとび
			return;
		}

		if(BtnSw >= 11 && BtnSw <= 17)									// カーソルの移動：上
		{
			// Main menu choices move Cursor420 by name onto rows 225 to -255 and report the code
			// through EnterSW. Code 17 also calls HaikeiDisplay(4), as cancel does on this menu.
			if(BtnSw == 11)				{ GameObject.Find("Cursor420").transform.position = new Vector3(  0, 225, -110); }
			if(BtnSw == 12)				{ GameObject.Find("Cursor420").transform.position = new Vector3(  0, 145, -110); }
			if(BtnSw == 13)				{ GameObject.Find("Cursor420").transform.position = new Vector3(  0,  65, -110); }
			if(BtnSw == 14)				{ GameObject.Find("Cursor420").transform.position = new Vector3(  0, -15, -110); }
			if(BtnSw == 15)				{ GameObject.Find("Cursor420").transform.position = new Vector3(  0, -95, -110); }
			if(BtnSw == 16)				{ GameObject.Find("Cursor420").transform.position = new Vector3(  0,-175, -110); }
			if(BtnSw == 17)				{ GameObject.Find("Cursor420").transform.position = new Vector3(  0,-255, -110); HaikeiDisplay(4); }
			
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW =  BtnSw;
			return;
		}

		if(BtnSw >= 21 && BtnSw <= 28)									// カーソルの移動：上
		{
			// Clicks and enter share this step. The cursor is placed on the chosen slot, so a
			// mouse click moves it too, and then the code goes to EnterSW. Menus 2, 3 and 4 repeat
			// this below with their own slot sets.
			if(BtnSw == 21)				{ GmObj.transform.position = new Vector3(-105, 140, -110); }
			if(BtnSw == 22)				{ GmObj.transform.position = new Vector3(-105,  60, -110); }
			if(BtnSw == 23)				{ GmObj.transform.position = new Vector3(-105, -20, -110); }
			if(BtnSw == 24)				{ GmObj.transform.position = new Vector3(-105,-100, -110); }
			if(BtnSw == 25)				{ GmObj.transform.position = new Vector3( 105, 140, -110); }
			if(BtnSw == 26)				{ GmObj.transform.position = new Vector3( 105,  60, -110); }
			if(BtnSw == 27)				{ GmObj.transform.position = new Vector3( 105, -20, -110); }
			if(BtnSw == 28)				{ GmObj.transform.position = new Vector3( 105,-100, -110); }

			GameObject.Find("SEPlayer").SendMessage("SE01Play");			
			EnterSW =  BtnSw;
			return;
		}

		if(BtnSw >= 31 && BtnSw <= 40)									// カーソルの移動
		{
			// Menu 2 slots, five per column.
			if(BtnSw == 31)				{ GmObj.transform.position = new Vector3(-105, 140, -110); }
			if(BtnSw == 32)				{ GmObj.transform.position = new Vector3(-105,  60, -110); }
			if(BtnSw == 33)				{ GmObj.transform.position = new Vector3(-105, -20, -110); }
			if(BtnSw == 34)				{ GmObj.transform.position = new Vector3(-105,-100, -110); }
			if(BtnSw == 35)				{ GmObj.transform.position = new Vector3(-105,-180, -110); }
			if(BtnSw == 36)				{ GmObj.transform.position = new Vector3( 105, 140, -110); }
			if(BtnSw == 37)				{ GmObj.transform.position = new Vector3( 105,  60, -110); }
			if(BtnSw == 38)				{ GmObj.transform.position = new Vector3( 105, -20, -110); }
			if(BtnSw == 39)				{ GmObj.transform.position = new Vector3( 105,-100, -110); }
			if(BtnSw == 40)				{ GmObj.transform.position = new Vector3( 105,-180, -110); }

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW =  BtnSw;
			return;
		}

		if(BtnSw >= 41 && BtnSw <= 48)									// カーソルの移動：上
		{
			// Menu 3 slots, in the same layout as menu 1.
			if(BtnSw == 41)				{ GmObj.transform.position = new Vector3(-105, 140, -110); }
			if(BtnSw == 42)				{ GmObj.transform.position = new Vector3(-105,  60, -110); }
			if(BtnSw == 43)				{ GmObj.transform.position = new Vector3(-105, -20, -110); }
			if(BtnSw == 44)				{ GmObj.transform.position = new Vector3(-105,-100, -110); }
			if(BtnSw == 45)				{ GmObj.transform.position = new Vector3( 105, 140, -110); }
			if(BtnSw == 46)				{ GmObj.transform.position = new Vector3( 105,  60, -110); }
			if(BtnSw == 47)				{ GmObj.transform.position = new Vector3( 105, -20, -110); }
			if(BtnSw == 48)				{ GmObj.transform.position = new Vector3( 105,-100, -110); }

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;
		}

		if(BtnSw >= 51 && BtnSw <= 56)									// カーソルの移動：上
		{
			// Menu 4 slots, three per column.
			if(BtnSw == 51)				{ GmObj.transform.position = new Vector3(-105, 140, -110); }
			if(BtnSw == 52)				{ GmObj.transform.position = new Vector3(-105,  60, -110); }
			if(BtnSw == 53)				{ GmObj.transform.position = new Vector3(-105, -20, -110); }
			if(BtnSw == 54)				{ GmObj.transform.position = new Vector3( 105, 140, -110); }
			if(BtnSw == 55)				{ GmObj.transform.position = new Vector3( 105,  60, -110); }
			if(BtnSw == 56)				{ GmObj.transform.position = new Vector3( 105, -20, -110); }
			
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW =  BtnSw;
			return;
		}

		// Leaving a press-anywhere screen needs only the sound and the code.
		if(BtnSw == 100 || BtnSw == 218 || BtnSw == 268)				
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;
		}

		if(BtnSw >= 111 && BtnSw <= 115)									// 決定処理
		{
			// List rows 1 to 5 on screens 11 to 13 read the row's I0x3a text, with ItmNo 0 to 4
			// indexing the tag array. Empty text sets StsFlg 2: the list cursor is not placed and
			// nothing is reported. Otherwise, the four characters that end one before the last are
			// compared with a fixed literal; for a 12-character text that is Substring(7, 4),
			// indexes 7 to 10. A match sets StsFlg 1.
			short ItmNo = (short)(BtnSw - 111);
			string[] I0cTag = {"I013a","I023a","I033a","I043a","I053a"};
			string I0cStr = GameObject.Find(I0cTag[ItmNo]).guiText.text;
			short I0cSts = (short)I0cStr.Length;
			short StsFlg = 0;
			// Cursor190 is parked first, so after a row choice only Cursor580 can be active.
			GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
			if(I0cStr == null || I0cStr == string.Empty) { StsFlg = 2; }
			if(StsFlg == 0 && I0cStr.Substring(I0cSts - 5,4) == "品切れ中") { StsFlg = 1; }
			if(BtnSw == 111 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  162, -130f); }
			if(BtnSw == 112 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,   82, -130f); }
			if(BtnSw == 113 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,    2, -130f); }
			if(BtnSw == 114 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  -78, -130f); }
			if(BtnSw == 115 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7, -158, -130f); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(StsFlg == 0) { EnterSW = BtnSw; }
			// A matching text turns the choice into error 20. Cursor58w takes the row position,
			// and Cursor580 is pushed back to z 100 and set to layer 0. The current CtrlSW is
			// saved in CtrlSWSv, and EnterSW 998 stops further input handling.
			if(StsFlg == 1)
			{
				Vector3 BtnCrs = GameObject.Find("Cursor580").transform.position;
				GameObject.Find("Cursor58w").transform.position = new Vector3(BtnCrs.x, BtnCrs.y, -130f);
				GameObject.Find("Cursor580").transform.position = new Vector3(BtnCrs.x, BtnCrs.y,  100f);
				GameObject.Find("Cursor580").layer = 0;
				ErrorSW = 20; CtrlSWSv = CtrlSW; EnterSW = 998;
				return;
			}
		}

		if(BtnSw >= 116 && BtnSw <= 118)								// 決定処理
		{
			// The bottom buttons store the list cursor's position in yListCrs before parking it,
			// then put Cursor190 on the chosen button.
			yListCrs = GameObject.Find("Cursor580").transform.position;
			GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
			if(BtnSw == 116) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130); }
			if(BtnSw == 117) { GameObject.Find("Cursor190").transform.position = new Vector3(  0,-267,-130); }
			if(BtnSw == 118) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;																					// 処理終了
		}

		if(BtnSw >= 121 && BtnSw <= 123)								// カーソルの移動
		{
			// Three-row screens 14 to 16 place the cursor and report the code; cancel on these
			// screens uses the same 123.
			if(BtnSw == 121)			{ GmObj.transform.position = new Vector3(0, 20, -150); }
			if(BtnSw == 122)			{ GmObj.transform.position = new Vector3(0, -60, -150); }
			if(BtnSw == 123)			{ GmObj.transform.position = new Vector3(0, -140, -150); }

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;
		}

		if(BtnSw >= 131 && BtnSw <= 142)								// カーソルの移動
		{
			// rflg stays 0 when the clicked slot's GSeB text is empty. The cursor is then set to
			// CrsPoint, its old position, so it does not move; the click sound still plays but
			// nothing is reported. The bottom pair 141 and 142 are accepted without a check. No
			// later block handles these codes, so the call ends after this one.
			short rflg = 0;
			if(BtnSw == 131 && GameObject.Find("GSeB01").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,  130, -110); rflg = 1; }
			if(BtnSw == 132 && GameObject.Find("GSeB02").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,   50, -110); rflg = 1; }
			if(BtnSw == 133 && GameObject.Find("GSeB03").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,  -30, -110); rflg = 1; }
			if(BtnSw == 134 && GameObject.Find("GSeB04").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145, -110, -110); rflg = 1; }
			if(BtnSw == 135 && GameObject.Find("GSeB05").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145, -190, -110); rflg = 1; }
			if(BtnSw == 136 && GameObject.Find("GSeB06").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,  130, -110); rflg = 1; }
			if(BtnSw == 137 && GameObject.Find("GSeB07").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,   50, -110); rflg = 1; }
			if(BtnSw == 138 && GameObject.Find("GSeB08").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,  -30, -110); rflg = 1; }
			if(BtnSw == 139 && GameObject.Find("GSeB09").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145, -110, -110); rflg = 1; }
			if(BtnSw == 140 && GameObject.Find("GSeB10").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145, -190, -110); rflg = 1; }
			if(BtnSw == 141)				{ CrsPoint = new Vector3(-145,-270, -110); rflg = 1; }
			if(BtnSw == 142)				{ CrsPoint = new Vector3( 145,-270, -110); rflg = 1; }
			GmObj.transform.position = CrsPoint;						// カーソル枠移動
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(rflg == 1) { EnterSW = BtnSw; }
		}

		if(BtnSw >= 151 && BtnSw <= 162)								// カーソルの移動
		{
			// Same slot check for grid 22.
			short rflg = 0;
			if(BtnSw == 151 && GameObject.Find("GSeB01").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,  130, -110); rflg = 1; }
			if(BtnSw == 152 && GameObject.Find("GSeB02").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,   50, -110); rflg = 1; }
			if(BtnSw == 153 && GameObject.Find("GSeB03").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,  -30, -110); rflg = 1; }
			if(BtnSw == 154 && GameObject.Find("GSeB04").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145, -110, -110); rflg = 1; }
			if(BtnSw == 155 && GameObject.Find("GSeB05").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145, -190, -110); rflg = 1; }
			if(BtnSw == 156 && GameObject.Find("GSeB06").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,  130, -110); rflg = 1; }
			if(BtnSw == 157 && GameObject.Find("GSeB07").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,   50, -110); rflg = 1; }
			if(BtnSw == 158 && GameObject.Find("GSeB08").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,  -30, -110); rflg = 1; }
			if(BtnSw == 159 && GameObject.Find("GSeB09").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145, -110, -110); rflg = 1; }
			if(BtnSw == 160 && GameObject.Find("GSeB10").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145, -190, -110); rflg = 1; }
			if(BtnSw == 161)				{ CrsPoint = new Vector3(-145,-270, -110); rflg = 1; }
			if(BtnSw == 162)				{ CrsPoint = new Vector3( 145,-270, -110); rflg = 1; }
			GmObj.transform.position = CrsPoint;						// カーソル枠移動
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(rflg == 1) { EnterSW = BtnSw; }
		}

		// Five-row screen 25, with a fixed x of 0 and rows 140 to -180.
		if(BtnSw >= 171 && BtnSw <= 175)								// カーソルの移動
		{
			if(BtnSw == 171)			{ GmObj.transform.position = new Vector3(0, 140, -110); }
			if(BtnSw == 172)			{ GmObj.transform.position = new Vector3(0,  60, -110); }
			if(BtnSw == 173)			{ GmObj.transform.position = new Vector3(0, -20, -110); }
			if(BtnSw == 174)			{ GmObj.transform.position = new Vector3(0,-100, -110); }
			if(BtnSw == 175)			{ GmObj.transform.position = new Vector3(0,-180, -110); }
					
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;
		}

		if(BtnSw >= 181 && BtnSw <= 192)								// カーソルの移動
		{
			// Same slot check for grid 26.
			short rflg = 0;
			if(BtnSw == 181 && GameObject.Find("GSeB01").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,  130, -110); rflg = 1; }
			if(BtnSw == 182 && GameObject.Find("GSeB02").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,   50, -110); rflg = 1; }
			if(BtnSw == 183 && GameObject.Find("GSeB03").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,  -30, -110); rflg = 1; }
			if(BtnSw == 184 && GameObject.Find("GSeB04").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145, -110, -110); rflg = 1; }
			if(BtnSw == 185 && GameObject.Find("GSeB05").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145, -190, -110); rflg = 1; }
			if(BtnSw == 186 && GameObject.Find("GSeB06").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,  130, -110); rflg = 1; }
			if(BtnSw == 187 && GameObject.Find("GSeB07").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,   50, -110); rflg = 1; }
			if(BtnSw == 188 && GameObject.Find("GSeB08").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,  -30, -110); rflg = 1; }
			if(BtnSw == 189 && GameObject.Find("GSeB09").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145, -110, -110); rflg = 1; }
			if(BtnSw == 190 && GameObject.Find("GSeB10").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145, -190, -110); rflg = 1; }
			if(BtnSw == 191)				{ CrsPoint = new Vector3(-145,-270, -110); rflg = 1; }
			if(BtnSw == 192)				{ CrsPoint = new Vector3( 145,-270, -110); rflg = 1; }
			GmObj.transform.position = CrsPoint;						// カーソル枠移動
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(rflg == 1) { EnterSW = BtnSw; }
		}

		if(BtnSw >= 201 && BtnSw <= 205)								// 決定処理
		{
			// For lists 27 and 28 the row's colour decides. KDB.Iro[1] gives StsFlg 2 and error
			// 25, and KDB.Iro[4] gives StsFlg 1 and error 21. An empty text gives 3, which is
			// ignored without placing the cursor. The empty test comes last, so it overrides
			// either colour. Only StsFlg 0 passes the code on.
			short ItmNo = (short)(BtnSw - 201);
			string[] I0cTag = {"I011a","I021a","I031a","I041a","I051a"};
			string I0cStr = GameObject.Find(I0cTag[ItmNo]).guiText.text;
			short StsFlg = 0;
			if(GameObject.Find(I0cTag[ItmNo]).guiText.material.color == KDB.Iro[1]) { StsFlg = 2; }
			if(GameObject.Find(I0cTag[ItmNo]).guiText.material.color == KDB.Iro[4]) { StsFlg = 1; }
			if(I0cStr == null || I0cStr == string.Empty) { StsFlg = 3; }
			GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
			if(BtnSw == 201 && StsFlg <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  162, -130f); }
			if(BtnSw == 202 && StsFlg <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,   82, -130f); }
			if(BtnSw == 203 && StsFlg <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,    2, -130f); }
			if(BtnSw == 204 && StsFlg <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  -78, -130f); }
			if(BtnSw == 205 && StsFlg <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3( -7, -158, -130f); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(StsFlg == 0) { EnterSW = BtnSw; }
			if(StsFlg == 1 || StsFlg == 2)
			{
				// Both refused cases use the same error setup as screens 11 to 13 and differ only
				// in the ErrorSW value.
				Vector3 BtnCrs = GameObject.Find("Cursor580").transform.position;
				GameObject.Find("Cursor58w").transform.position = new Vector3(BtnCrs.x, BtnCrs.y, -130f);
				GameObject.Find("Cursor580").transform.position = new Vector3(BtnCrs.x, BtnCrs.y,  100f);
				GameObject.Find("Cursor580").layer = 0;
				if(StsFlg == 1) { ErrorSW = 21; }
				if(StsFlg == 2) { ErrorSW = 25; }
				CtrlSWSv = CtrlSW; EnterSW = 998;
				return;
			}
		}

		if(BtnSw >= 206 && BtnSw <= 208)								// 決定処理
		{
			yListCrs = GameObject.Find("Cursor580").transform.position;
			GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
			if(BtnSw == 206) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130); }
			if(BtnSw == 207) { GameObject.Find("Cursor190").transform.position = new Vector3(  0,-267,-130); }
			if(BtnSw == 208) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;																					// 処理終了
		}

		if(BtnSw >= 209 && BtnSw <= 217)								// カーソルの移動
		{
			// Grid 29 accepts every cell: Cursor150 moves there and the code is reported.
			if(BtnSw == 209)			{ GameObject.Find("Cursor150").transform.position = new Vector3(-150, 180, -120f); }
			if(BtnSw == 210)			{ GameObject.Find("Cursor150").transform.position = new Vector3(   0, 180, -120f); }
			if(BtnSw == 211)			{ GameObject.Find("Cursor150").transform.position = new Vector3(  150, 180, -120f); }
			if(BtnSw == 212)			{ GameObject.Find("Cursor150").transform.position = new Vector3(-150, 100, -120f); }
			if(BtnSw == 213)			{ GameObject.Find("Cursor150").transform.position = new Vector3(   0, 100, -120f); }
			if(BtnSw == 214)			{ GameObject.Find("Cursor150").transform.position = new Vector3(  150, 100, -120f); }
			if(BtnSw == 215)			{ GameObject.Find("Cursor150").transform.position = new Vector3(-150, 20, -120f); }
			if(BtnSw == 216)			{ GameObject.Find("Cursor150").transform.position = new Vector3(   0, 20, -120f); }
			if(BtnSw == 217)			{ GameObject.Find("Cursor150").transform.position = new Vector3(  150, 20, -120f); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;
		}

		if(BtnSw >= 221 && BtnSw <= 223)								// カーソルの移動
		{
			// Three-row screens 31 and 32.
			if(BtnSw == 221)			{ GmObj.transform.position = new Vector3(0, 20, -150); }
			if(BtnSw == 222)			{ GmObj.transform.position = new Vector3(0, -60, -150); }
			if(BtnSw == 223)			{ GmObj.transform.position = new Vector3(0, -140, -150); }

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;
		}

		if(BtnSw >= 231 && BtnSw <= 242)								// カーソルの移動
		{
			// Grid 33 uses the same GSeB slot check as grid 21.
			short rflg = 0;
			if(BtnSw == 231 && GameObject.Find("GSeB01").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,  130, -110); rflg = 1; }
			if(BtnSw == 232 && GameObject.Find("GSeB02").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,   50, -110); rflg = 1; }
			if(BtnSw == 233 && GameObject.Find("GSeB03").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145,  -30, -110); rflg = 1; }
			if(BtnSw == 234 && GameObject.Find("GSeB04").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145, -110, -110); rflg = 1; }
			if(BtnSw == 235 && GameObject.Find("GSeB05").guiText.text != string.Empty)	{ CrsPoint = new Vector3(-145, -190, -110); rflg = 1; }
			if(BtnSw == 236 && GameObject.Find("GSeB06").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,  130, -110); rflg = 1; }
			if(BtnSw == 237 && GameObject.Find("GSeB07").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,   50, -110); rflg = 1; }
			if(BtnSw == 238 && GameObject.Find("GSeB08").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145,  -30, -110); rflg = 1; }
			if(BtnSw == 239 && GameObject.Find("GSeB09").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145, -110, -110); rflg = 1; }
			if(BtnSw == 240 && GameObject.Find("GSeB10").guiText.text != string.Empty)	{ CrsPoint = new Vector3( 145, -190, -110); rflg = 1; }
			if(BtnSw == 241)				{ CrsPoint = new Vector3(-145,-270, -110); rflg = 1; }
			if(BtnSw == 242)				{ CrsPoint = new Vector3( 145,-270, -110); rflg = 1; }
			GmObj.transform.position = CrsPoint;						// カーソル枠移動
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(rflg == 1) { EnterSW = BtnSw; }
		}

		if(BtnSw >= 251 && BtnSw <= 255)								// 決定処理
		{
			// In list 34, a row in colour KDB.Iro[1] becomes error 31, an empty row is ignored,
			// and any other row is reported.
			short ItmNo = (short)(BtnSw - 251);
			string[] I0cTag = {"I011a","I021a","I031a","I041a","I051a"};
			string I0cStr = GameObject.Find(I0cTag[ItmNo]).guiText.text;
			short StsFlg = 0;
			if(GameObject.Find(I0cTag[ItmNo]).guiText.material.color == KDB.Iro[1]) { StsFlg = 1; }
			if(I0cStr == null || I0cStr == string.Empty) { StsFlg = 2; }
			GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
			if(BtnSw == 251 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  162, -130f); }
			if(BtnSw == 252 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,   82, -130f); }
			if(BtnSw == 253 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,    2, -130f); }
			if(BtnSw == 254 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  -78, -130f); }
			if(BtnSw == 255 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7, -158, -130f); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(StsFlg == 0) { EnterSW = BtnSw; }
			if(StsFlg == 1)
			{
				Vector3 BtnCrs = GameObject.Find("Cursor580").transform.position;
				GameObject.Find("Cursor58w").transform.position = new Vector3(BtnCrs.x, BtnCrs.y, -130f);
				GameObject.Find("Cursor580").transform.position = new Vector3(BtnCrs.x, BtnCrs.y,  100f);
				GameObject.Find("Cursor580").layer = 0;
				ErrorSW = 31; CtrlSWSv = CtrlSW; EnterSW = 998;
				return;
			}
		}

		if(BtnSw >= 256 && BtnSw <= 258)								// 決定処理
		{
			yListCrs = GameObject.Find("Cursor580").transform.position;
			GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
			if(BtnSw == 256) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130); }
			if(BtnSw == 257) { GameObject.Find("Cursor190").transform.position = new Vector3(  0,-267,-130); }
			if(BtnSw == 258) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;																					// 処理終了
		}

		if(BtnSw >= 259 && BtnSw <= 267)								// カーソルの移動
		{
			// Grid 35 accepts every cell, like grid 29.
			if(BtnSw == 259)			{ GameObject.Find("Cursor150").transform.position = new Vector3(-150, 180, -120f); }
			if(BtnSw == 260)			{ GameObject.Find("Cursor150").transform.position = new Vector3(   0, 180, -120f); }
			if(BtnSw == 261)			{ GameObject.Find("Cursor150").transform.position = new Vector3(  150, 180, -120f); }
			if(BtnSw == 262)			{ GameObject.Find("Cursor150").transform.position = new Vector3(-150, 100, -120f); }
			if(BtnSw == 263)			{ GameObject.Find("Cursor150").transform.position = new Vector3(   0, 100, -120f); }
			if(BtnSw == 264)			{ GameObject.Find("Cursor150").transform.position = new Vector3(  150, 100, -120f); }
			if(BtnSw == 265)			{ GameObject.Find("Cursor150").transform.position = new Vector3(-150, 20, -120f); }
			if(BtnSw == 266)			{ GameObject.Find("Cursor150").transform.position = new Vector3(   0, 20, -120f); }
			if(BtnSw == 267)			{ GameObject.Find("Cursor150").transform.position = new Vector3(  150, 20, -120f); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;
		}

		if(BtnSw >= 269 && BtnSw <= 271)								// カーソルの移動
		{
			// Three-row screen 37.
			if(BtnSw == 269)			{ GmObj.transform.position = new Vector3(0, 20, -150); }
			if(BtnSw == 270)			{ GmObj.transform.position = new Vector3(0, -60, -150); }
			if(BtnSw == 271)			{ GmObj.transform.position = new Vector3(0, -140, -150); }

			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;
		}

		if(BtnSw >= 272 && BtnSw <= 280)								// カーソルの移動
		{
			// Grids 38 and 40 refuse cells whose Szi label has colour KDB.Iro[4]. The cursor then
			// stays where it was and no code is reported, but the sound still plays. Szi01 to
			// Szi09 follow the row-by-row cell order.
			short rflg = 0;
			if(BtnSw == 272 && GameObject.Find("Szi01").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(-150, 180, -120f); rflg = 1; }
			if(BtnSw == 273 && GameObject.Find("Szi02").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(   0, 180, -120f); rflg = 1; }
			if(BtnSw == 274 && GameObject.Find("Szi03").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(  150, 180, -120f); rflg = 1; }
			if(BtnSw == 275 && GameObject.Find("Szi04").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(-150, 100, -120f); rflg = 1; }
			if(BtnSw == 276 && GameObject.Find("Szi05").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(   0, 100, -120f); rflg = 1; }
			if(BtnSw == 277 && GameObject.Find("Szi06").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(  150, 100, -120f); rflg = 1; }
			if(BtnSw == 278 && GameObject.Find("Szi07").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(-150, 20, -120f); rflg = 1; }
			if(BtnSw == 279 && GameObject.Find("Szi08").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(   0, 20, -120f); rflg = 1; }
			if(BtnSw == 280 && GameObject.Find("Szi09").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(  150, 20, -120f); rflg = 1; }
			GameObject.Find("Cursor150").transform.position = CrsPoint;		// カーソル枠移動
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(rflg == 1) { EnterSW = BtnSw; }
		}

		if(BtnSw >= 281 && BtnSw <= 285)								// 決定処理
		{
			// List 39 sets StsFlg 1 for a row in colour KDB.Iro[1], but StsFlg 0 and 1 both place
			// the cursor and report the code, so only an empty row is ignored here.
			short ItmNo = (short)(BtnSw - 281);
			string[] I0cTag = {"I011a","I021a","I031a","I041a","I051a"};
			string I0cStr = GameObject.Find(I0cTag[ItmNo]).guiText.text;
			short StsFlg = 0;
			if(GameObject.Find(I0cTag[ItmNo]).guiText.material.color == KDB.Iro[1]) { StsFlg = 1; }
			if(I0cStr == null || I0cStr == string.Empty) { StsFlg = 2; }
			GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
			if(BtnSw == 281 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  162, -130f); }
			if(BtnSw == 282 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,   82, -130f); }
			if(BtnSw == 283 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,    2, -130f); }
			if(BtnSw == 284 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  -78, -130f); }
			if(BtnSw == 285 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7, -158, -130f); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(StsFlg <= 1) { EnterSW = BtnSw; }
		}

		if(BtnSw >= 286 && BtnSw <= 288)								// 決定処理
		{
			// Bottom buttons for list 39.
			yListCrs = GameObject.Find("Cursor580").transform.position;
			GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
			if(BtnSw == 286) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130); }
			if(BtnSw == 287) { GameObject.Find("Cursor190").transform.position = new Vector3(  0,-267,-130); }
			if(BtnSw == 288) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;																					// 処理終了
		}

		if(BtnSw >= 289 && BtnSw <= 297)								// カーソルの移動
		{
			short rflg = 0;
			if(BtnSw == 289 && GameObject.Find("Szi01").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(-150, 180, -120f); rflg = 1; }
			if(BtnSw == 290 && GameObject.Find("Szi02").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(   0, 180, -120f); rflg = 1; }
			if(BtnSw == 291 && GameObject.Find("Szi03").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(  150, 180, -120f); rflg = 1; }
			if(BtnSw == 292 && GameObject.Find("Szi04").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(-150, 100, -120f); rflg = 1; }
			if(BtnSw == 293 && GameObject.Find("Szi05").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(   0, 100, -120f); rflg = 1; }
			if(BtnSw == 294 && GameObject.Find("Szi06").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(  150, 100, -120f); rflg = 1; }
			if(BtnSw == 295 && GameObject.Find("Szi07").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(-150, 20, -120f); rflg = 1; }
			if(BtnSw == 296 && GameObject.Find("Szi08").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(   0, 20, -120f); rflg = 1; }
			if(BtnSw == 297 && GameObject.Find("Szi09").guiText.material.color != KDB.Iro[4])	{ CrsPoint = new Vector3(  150, 20, -120f); rflg = 1; }
			GameObject.Find("Cursor150").transform.position = CrsPoint;						// カーソル枠移動
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(rflg == 1) { EnterSW = BtnSw; }
		}

		if(BtnSw >= 298 && BtnSw <= 302)								// 決定処理
		{
			// List 41 follows the same rule as list 39: only an empty row is ignored.
			short ItmNo = (short)(BtnSw - 298);
			string[] I0cTag = {"I011a","I021a","I031a","I041a","I051a"};
			string I0cStr = GameObject.Find(I0cTag[ItmNo]).guiText.text;
			short StsFlg = 0;
			if(GameObject.Find(I0cTag[ItmNo]).guiText.material.color == KDB.Iro[1]) { StsFlg = 1; }
			if(I0cStr == null || I0cStr == string.Empty) { StsFlg = 2; }
			GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
			if(BtnSw == 298 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  162, -130f); }
			if(BtnSw == 299 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,   82, -130f); }
			if(BtnSw == 300 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,    2, -130f); }
			if(BtnSw == 301 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7,  -78, -130f); }
			if(BtnSw == 302 && StsFlg <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3( -7, -158, -130f); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(StsFlg <= 1) { EnterSW = BtnSw; }
		}

		if(BtnSw >= 303 && BtnSw <= 305)								// 決定処理
		{
			// Bottom buttons for list 41.
			yListCrs = GameObject.Find("Cursor580").transform.position;
			GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
			if(BtnSw == 303) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130); }
			if(BtnSw == 304) { GameObject.Find("Cursor190").transform.position = new Vector3(  0,-267,-130); }
			if(BtnSw == 305) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;																					// 処理終了
		}

		if(BtnSw == 991 || BtnSw == 996 || BtnSw == 997 || BtnSw == 999)				// 決定処理
		{
			// Code 991 shows the background through HaikeiDisplay(1); it arrives only when
			// WireFrameSW was not 1 at the earlier check. Codes 996 and 997 move the error cursor
			// onto the chosen answer. Code 999 is the dismiss press from the error handling and
			// simply reports the code.
			if(BtnSw == 991)			{ HaikeiDisplay(1); }
			if(BtnSw == 996)			{ GmObj.transform.position = new Vector3(-120, -25, 110); }
			if(BtnSw == 997)			{ GmObj.transform.position = new Vector3( 120, -25, 110); }
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = BtnSw;
			return;																					// 処理終了
		}
	}
}
