/*
 * Runs the options screen. Start copies the saved settings from KDB into working Sv* fields. The
 * four tabs, the send/receive screens and the reset dialog edit only those copies, and they reach
 * KDB only on the save code (22) or after a full reset (91). Update turns keyboard and joystick
 * input into Inkey and runs the action queued in EnterSW once EnterCnt reaches SvKeyResponse.
 * OnGUI turns taps, clicks and Inkey into a KeySW code, moves the blinking cursors and queues that
 * code. CtrlSW names the current screen and ErrorSW the overlay; ObjVisible clears the layout,
 * then ObjSetting draws one screen.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System;

public class CConfig : MonoBehaviour
{
	/// <summary>
	/// Password typed on the receive screen (CtrlSW 50). The TextField caps it at 10 characters and
	/// EnterHanbetu strips line feeds from it. When Enter or code 101 is taken, OnGUI cuts it or
	/// pads it with X to 8 characters, and Tuusin2 posts it as move_cd.
	/// </summary>
	private string wkPushAr = string.Empty;
	/// <summary>
	/// Copy of CDB.CDB52ETC.Word[0], taken by CDBDataSosin or CDBDataJusin just before a coroutine
	/// starts; both coroutines post it as the guid field.
	/// </summary>
	private string StrPostGUID = string.Empty;
	/// <summary>
	/// On a send, the Base64 text of CDB.dat that Tuusin posts as cdb. On a receive, Tuusin2 reuses
	/// it for the slice cut from the server reply before the backslashes are removed.
	/// </summary>
	private string StrPostCDB = string.Empty;
	/// <summary>
	/// Outcome of a transfer: empty while waiting, then "ok", "ng", "er" or "ti". Update polls it
	/// while EnterSW is 103 and chooses the result message from it. CDBDataSosin also sets "er"
	/// itself when CDB.dat is missing.
	/// </summary>
	private string StrResult = string.Empty;
	/// <summary>
	/// Eight characters taken from a successful send reply at index 23. They are shown to the
	/// player as the password; the field stays empty when the reply is shorter than 31 characters.
	/// </summary>
	private string StrGetPass = string.Empty;

	/// <summary>
	/// True for mouse input. Start clears it on Android and iPhone players, which switches the
	/// slider drag in OnGUI and the press-length check in KeySetProc over to Input.GetTouch(0).
	/// </summary>
	private bool mouseSW = true;

	/// <summary>
	/// Set only by KDBFormat and copied to KDB.PtRankPos during the full reset (code 91). Start
	/// never loads it from KDB, unlike the other Sv fields.
	/// </summary>
	private short SvPtRankPos = 1;

	// Screen
	Vector2 ErrTP = new Vector2(480f, 410f);
	/// <summary>
	/// ErrTP1 places the reset question and ErrTP the single line that replaces it after the reset.
	/// ErrTPy and ErrTPn place the ErrTextY and ErrTextN labels above the ErrBty and ErrBtn
	/// buttons.
	/// </summary>
	Vector2 ErrTP1 = new Vector2(480f, 430f);
	Vector2 ErrTPy = new Vector2(360f, 295f);
	Vector2 ErrTPn = new Vector2(600f, 295f);

	/// <summary>
	/// Each GnCxyPs field is the screen position passed to CPositionSet.GUItextPositionSetTantai
	/// for the text object G0nCxy; for example, G1C23Ps places G01C23, which shows the BGM
	/// percentage. G0 is the header drawn on every tab, G1 to G4 are the four tabs and G5 the send
	/// and receive screens.
	/// </summary>
	Vector2 G0C00Ps = new Vector2(290f, 60f);
	Vector2 G0C01Ps = new Vector2(480f, 60f);
	Vector2 G0C02Ps = new Vector2(670f, 60f);

	Vector2 G1C10Ps = new Vector2(200f, 500f);
	Vector2 G1C11Ps = new Vector2(465f, 500f);
	Vector2 G1C12Ps = new Vector2(655f, 500f);
	Vector2 G1C20Ps = new Vector2(200f, 400f);
	Vector2 G1C21Ps = new Vector2(390f, 400f);
	Vector2 G1C22Ps = new Vector2(728f, 400f);
	Vector2 G1C23Ps = new Vector2(560f, 375f);
	Vector2 G1C30Ps = new Vector2(200f, 300f);
	Vector2 G1C31Ps = new Vector2(390f, 300f);
	Vector2 G1C32Ps = new Vector2(728f, 300f);
	Vector2 G1C33Ps = new Vector2(560f, 275f);

	Vector2 G2C10Ps = new Vector2(200f, 500f);
	Vector2 G2C11Ps = new Vector2(420f, 500f);
	Vector2 G2C12Ps = new Vector2(500f, 500f);
	Vector2 G2C13Ps = new Vector2(580f, 500f);
	Vector2 G2C14Ps = new Vector2(660f, 500f);
	Vector2 G2C15Ps = new Vector2(740f, 500f);
	Vector2 G2C20Ps = new Vector2(200f, 400f);
	Vector2 G2C21Ps = new Vector2(390f, 400f);
	Vector2 G2C22Ps = new Vector2(728f, 400f);
	Vector2 G2C23Ps = new Vector2(560f, 375f);
	Vector2 G2C30Ps = new Vector2(200f, 295f);
	Vector2 G2C31Ps = new Vector2(475f, 295f);
	Vector2 G2C32Ps = new Vector2(665f, 295f);
	Vector2 G2C40Ps = new Vector2(200f, 215f);
	Vector2 G2C41Ps = new Vector2(475f, 215f);
	Vector2 G2C42Ps = new Vector2(665f, 215f);

	Vector2 G3C10Ps = new Vector2(200f, 500f);
	Vector2 G3C11Ps = new Vector2(475f, 500f);
	Vector2 G3C12Ps = new Vector2(665f, 500f);
	Vector2 G3C20Ps = new Vector2(200f, 420f);
	Vector2 G3C21Ps = new Vector2(420f, 420f);
	Vector2 G3C22Ps = new Vector2(500f, 420f);
	Vector2 G3C23Ps = new Vector2(580f, 420f);
	Vector2 G3C24Ps = new Vector2(660f, 420f);
	Vector2 G3C25Ps = new Vector2(740f, 420f);
	Vector2 G3C30Ps = new Vector2(200f, 340f);
	Vector2 G3C31Ps = new Vector2(420f, 340f);
	Vector2 G3C32Ps = new Vector2(500f, 340f);
	Vector2 G3C33Ps = new Vector2(580f, 340f);
	Vector2 G3C34Ps = new Vector2(660f, 340f);
	Vector2 G3C35Ps = new Vector2(740f, 340f);
	Vector2 G3C40Ps = new Vector2(200f, 260f);
	Vector2 G3C41Ps = new Vector2(475f, 260f);
	Vector2 G3C42Ps = new Vector2(665f, 260f);
	Vector2 G3C50Ps = new Vector2(200f, 180f);
	Vector2 G3C51Ps = new Vector2(475f, 180f);
	Vector2 G3C52Ps = new Vector2(665f, 180f);

	Vector2 G4C10Ps = new Vector2(200f, 500f);
	Vector2 G4C11Ps = new Vector2(475f, 500f);
	Vector2 G4C12Ps = new Vector2(665f, 500f);
	Vector2 G4C20Ps = new Vector2(200f, 420f);
	Vector2 G4C21Ps = new Vector2(475f, 420f);
	Vector2 G4C22Ps = new Vector2(665f, 420f);
	Vector2 G4C30Ps = new Vector2(200f, 340f);
	Vector2 G4C31Ps = new Vector2(475f, 340f);
	Vector2 G4C32Ps = new Vector2(665f, 340f);
	Vector2 G4C40Ps = new Vector2(200f, 260f);
	Vector2 G4C41Ps = new Vector2(565f, 260f);
	Vector2 G4C50Ps = new Vector2(200f, 180f);
	Vector2 G4C51Ps = new Vector2(475f, 180f);
	Vector2 G4C52Ps = new Vector2(665f, 180f);

	Vector2 G5C10Ps = new Vector2(480f, 550f);
	Vector2 G5C11Ps = new Vector2(480f, 200f);
	Vector2 G5C12Ps = new Vector2(480f, 110f);
	Vector2 G5C20Ps = new Vector2(200f, 60f);
	Vector2 G5C21Ps = new Vector2(475f, 60f);
	Vector2 G5C22Ps = new Vector2(665f, 60f);

	/// <summary>
	/// Each button table holds a layout in its first four values, which are passed to
	/// CPositionSet.GUIButtonPositionSetting. Indices 4 to 7 are what GUI.Button reads as its Rect
	/// (x, y, width, height); they start at zero, and the only shown code that receives the arrays
	/// is that call from Start and ObjSetting. B0C00Ps to B0C02Ps are the three footer buttons,
	/// codes 20 to 22.
	/// </summary>
	float[] B0C00Ps = { 195f, 540f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B0C01Ps = { 385f, 540f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B0C02Ps = { 575f, 540f, 190f, 80f, 0f, 0f, 0f, 0f };

	/// <summary>
	/// B1C00Ps to B4C00Ps are the four tab headers (codes 23 to 26), drawn on every tab. The other
	/// B1 to B4 tables are the choices of tabs 1 to 4. B1C03Ps, B1C04Ps and B2C21Ps are not drawn
	/// as buttons; OnGUI uses their Rects as the hit areas that start a slider drag.
	/// </summary>
	float[] B1C00Ps = { 170f, 0f, 150f, 80f, 0f, 0f, 0f, 0f };
	float[] B1C01Ps = { 370f, 100f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B1C02Ps = { 560f, 100f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B1C03Ps = { 405f, 205f, 312f, 80f, 0f, 0f, 0f, 0f };
	float[] B1C04Ps = { 405f, 305f, 312f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C00Ps = { 320f, 0f, 150f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C11Ps = { 380f, 100f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C12Ps = { 460f, 100f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C13Ps = { 540f, 100f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C14Ps = { 620f, 100f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C15Ps = { 700f, 100f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C21Ps = { 405f, 205f, 312f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C31Ps = { 380f, 305f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C32Ps = { 570f, 305f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C41Ps = { 380f, 385f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B2C42Ps = { 570f, 385f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C00Ps = { 470f, 0f, 150f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C11Ps = { 380f, 100f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C12Ps = { 570f, 100f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C21Ps = { 380f, 180f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C22Ps = { 460f, 180f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C23Ps = { 540f, 180f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C24Ps = { 620f, 180f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C25Ps = { 700f, 180f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C31Ps = { 380f, 260f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C32Ps = { 460f, 260f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C33Ps = { 540f, 260f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C34Ps = { 620f, 260f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C35Ps = { 700f, 260f, 80f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C41Ps = { 380f, 340f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C42Ps = { 570f, 340f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C51Ps = { 380f, 420f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B3C52Ps = { 570f, 420f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C00Ps = { 620f, 0f, 150f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C11Ps = { 380f, 100f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C12Ps = { 570f, 100f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C21Ps = { 380f, 180f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C22Ps = { 570f, 180f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C31Ps = { 380f, 260f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C32Ps = { 570f, 260f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C41Ps = { 380f, 340f, 380f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C51Ps = { 380f, 420f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B4C52Ps = { 570f, 420f, 190f, 80f, 0f, 0f, 0f, 0f };
	/// <summary>
	/// Rect of the password TextField. ObjSetting lays it out for both the send and the receive
	/// screen, but OnGUI draws the field only when CtrlSW is 50.
	/// </summary>
	float[] BPnm1p = { 370f, 400f, 280f, 80f, 0f, 0f, 0f, 0f };
	/// <summary>
	/// Left and right buttons shared by the send and receive screens. The left one queues 101
	/// (start the transfer) and the right one 102 (back to tab 4).
	/// </summary>
	float[] B5C21Ps = { 380f, 540f, 190f, 80f, 0f, 0f, 0f, 0f };
	float[] B5C22Ps = { 570f, 540f, 190f, 80f, 0f, 0f, 0f, 0f };

	/// <summary>
	/// Buttons of the reset question, drawn only while CtrlSW is 90: ErrBty queues 91 and ErrBtn
	/// queues 92.
	/// </summary>
	float[] ErrBty = { 275f, 305f, 170f, 80f, 0f, 0f, 0f, 0f };
	float[] ErrBtn = { 515f, 305f, 170f, 80f, 0f, 0f, 0f, 0f };
	/// <summary>
	/// Slider bar geometry. Index 0 is the bar's x scale, which is volume × 300 or the raw wait
	/// value. Index 1 is its centre x, [0] / 2 − 70, so the left edge stays at x −70. Example:
	/// volume 0.5 gives scale 150 and centre 5, so the bar spans −70 to 80.
	/// </summary>
	float[] BarBGSize = new float[2];
	float[] BarSESize = new float[2];
	float[] BarBtSize = new float[2];

	/// <summary>
	/// Style for every invisible button and for the password field. Start takes its font from the
	/// FontSize18 text object and its size from CPositionSet.GUItextFontSizeGet(0).
	/// </summary>
	public GUIStyle NonSty;
	public GUIStyle AndSty;

	/// <summary>
	/// Current screen: 0, 10, 20 and 30 are the four tabs; 40 and 50 the send and receive screens;
	/// 41 and 51 a send or receive in progress; 90 the reset question; 91 reset done; −999 the quit
	/// dialog. Tab n (counting from 0) maps to CtrlSW n × 10 and to ObjSetting(n).
	/// </summary>
	short CtrlSW;
	/// <summary>
	/// Action code queued by OnGUI, mostly equal to the KeySW that caused it. While it is non-zero
	/// OnGUI only counts EnterCnt, and Update runs the matching block once EnterCnt reaches
	/// SvKeyResponse, then clears both. 103 is different: it waits for StrResult instead of the
	/// count.
	/// </summary>
	short EnterSW;
	/// <summary>
	/// Incremented once per OnGUI call while an action is queued. OnGUI runs once per GUI event, so
	/// the delay counts events rather than frames. Update sets it back to 0 with each action it
	/// runs.
	/// </summary>
	short EnterCnt;
	/// <summary>
	/// Overlay state: 0 none, 1 reset question open, 2 reset finished, 3 transfer result shown. At
	/// 2 and 3 any key or screen tap becomes code 93, which loads the title scene.
	/// </summary>
	short ErrorSW;
	/// <summary>
	/// Key read by Update: 1 to 4 are the arrows, 5 Z/Return, 6 X/Escape, 7 F12, 8 S, 9 A, 10 C,
	/// and the joystick buttons map onto the same numbers. OnGUI moves it into KeySW and clears it,
	/// so each key is used by one OnGUI call that gets past the delay check.
	/// </summary>
	short Inkey;
	/// <summary>
	/// Set to 1 when left or right on the header row switches tabs, so that ObjSetting puts
	/// Cursor140 back on the header instead of on the first option. Update clears it after the new
	/// tab has been drawn.
	/// </summary>
	short InTabSW;
	/// <summary>
	/// Set to 1 by EnterHanbetu when the password text contained a line feed. OnGUI clears it at
	/// the start of each receive-screen call, before EnterHanbetu runs.
	/// </summary>
	short wkPushE;
	/// <summary>
	/// Becomes 1 once the password field has been given focus automatically. Nothing in this class
	/// resets it, so the automatic focus happens on the first visit to the receive screen after a
	/// scene load.
	/// </summary>
	short wkFocus;
	/// <summary>
	/// Set once a transfer coroutine has been started. CDBDataSosin and CDBDataJusin start a
	/// coroutine only while it is false, and this class never sets it back.
	/// </summary>
	bool TuusinSW;
	/// <summary>
	/// Deadline of a press on the Pkey area: Time.time + 1 second at the press, 0 when idle.
	/// KeySetProc compares it with Time.time to tell a short press (code 8) from a long hold (opens
	/// the URL).
	/// </summary>
	float TwTime;

	/// <summary>
	/// Working copies of the settings. Start loads them from KDB and the tabs edit only these. They
	/// reach KDB only when code 22 saves or code 91 resets; leaving with code 21 drops them.
	/// </summary>
	short SvSaveAuto;
	short SvKeyResponse;
	short SvBtlResPonse;
	float SvVolumeBGM;
	float SvVolumeSE;
	short SvDayStepSW;
	short SvWireFrameSW;
	short SvDgnMoveSW;
	short SvDgnSenkSW;
	short SvSozaiAuto;
	short SvDgnSikaiSW;
	short SvKDBRateSW;
	short SvDgnSpecSW;
	/// <summary>
	/// SvKDBEzySW, SvKDBItemSW, SvKDBSoukSW and SvKDBMgcDisp are not loaded by Start. KDBFormat
	/// sets them, and only the reset at code 91 copies them into KDB.
	/// </summary>
	short SvKDBEzySW;
	short SvKDBItemSW;
	short SvKDBSoukSW;
	short SvKDBMgcDisp;
	short SvKeyImgFlSW;
	short SvBbuttonRun;

	/// <summary>
	/// Screen x of the latest touch or mouse point during a slider drag. It is converted into a
	/// value on each OnGUI call while a drag is in state 1.
	/// </summary>
	float xSyuten;
	/// <summary>
	/// Drag state of each slider: 0 idle, 1 dragging, 2 released. State 2 turns back into 0 at the
	/// end of the slider block in the same call, and releasing the SE slider also plays SE01 at the
	/// new volume.
	/// </summary>
	short xSldBGM;
	short xSldSE;
	short xSldBtl;

	/// <summary>
	/// InpHor1 and InpVtc1 are this frame's axis readings. InpHor2 and InpVtc2 keep the last
	/// non-zero reading, so that a key can be sent when the stick returns to centre.
	/// </summary>
	float InpHor1;
	float InpHor2;
	float InpVtc1;
	float InpVtc2;

	void Start()
	{
		// With vSync off, targetFrameRate caps the loop at 60. The held-arrow slider step in
		// Update happens once per frame, so at 60 frames per second a volume moves 0.0025 × 60 =
		// 0.15 per second.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;

		// Runs only when KDB.UDBReadSW is 0. It builds and reads the databases here and sets
		// Matagi to ID 101 with scene Title01, so leaving this screen goes to the title with
		// KDB.ResetSW set.
		if (KDB.UDBReadSW == 0) {
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
			UDB.Matagi.ID = 101;
			UDB.Matagi.SceneName = "Title01";
		}

		//BackScreen
		GameObject.Find("HaikText").guiText.text = string.Empty;
		// Parking a GUI text at pixel offset (−99, −99) is the cleared state used throughout this
		// class; ObjVisible does the same to every option text.
		GameObject.Find("HaikText").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000f, 9000f, 10f);

		//setting
		GameObject.Find("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM;
		// The audio sources start at the saved KDB volumes. During editing the sliders set them to
		// the working values, so the player hears each change before saving.
		GameObject.Find("SEPlayer").audio.volume = KDB.VolumeSE;
		// The reset dialog camera stays off until code 73 opens the question, and code 92 turns it
		// off again.
		GameObject.Find("ErrCamera").camera.enabled = false;
		if (Application.platform == RuntimePlatform.Android) { mouseSW = false; }
		if (Application.platform == RuntimePlatform.IPhonePlayer) { mouseSW = false; }

		//KDB保存用
		SvSaveAuto = KDB.SaveAuto;
		SvKeyResponse = KDB.KeyResponse;
		SvBtlResPonse = KDB.BtlResPonse;
		SvVolumeBGM = KDB.VolumeBGM;
		SvVolumeSE = KDB.VolumeSE;
		SvDayStepSW = KDB.DayStepSW;
		SvWireFrameSW = KDB.WireFrameSW;
		SvDgnMoveSW = KDB.DgnMoveSW;
		SvDgnSenkSW = KDB.DgnSenkSW;
		SvSozaiAuto = KDB.SozaiAuto;
		SvDgnSikaiSW = KDB.DgnSikaiSW;
		SvKDBRateSW = KDB.KDBRateSW;
		// KDB.LDBData00 to LDBData02 are held in SvDgnSpecSW, SvKeyImgFlSW and SvBbuttonRun. Codes
		// 22 and 91 use the same pairing when writing them back.
		SvDgnSpecSW = KDB.LDBData00;
		SvKeyImgFlSW = KDB.LDBData01;
		SvBbuttonRun = KDB.LDBData02;

		//GUIpos
		CPositionSet.GUItextPositionSetting();
		CPositionSet.KeyImagePositionSetting();
		// The footer buttons and the four tab headers are laid out once here because OnGUI draws
		// them on every tab. ObjSetting lays out only the choices of the screen it opens.
		CPositionSet.GUIButtonPositionSetting(B0C00Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B0C01Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B0C02Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B1C00Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B2C00Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B3C00Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B4C00Ps, 0f);

		//SliderTbl
		BarBGSize[0] = SvVolumeBGM * 300f;
		// Centre x of the bar, so its left end stays at −70. Example: BGM volume 0.8 gives width
		// 240 and centre 50, spanning −70 to 170.
		BarBGSize[1] = BarBGSize[0] / 2f - 70f;
		BarSESize[0] = SvVolumeSE * 300f;
		BarSESize[1] = BarSESize[0] / 2f - 70f;
		// The wait bar uses the raw wait value (0 to 301) as its width rather than value × 300. It
		// is applied to ConfigBar1 only when ObjSetting(1) opens tab 2, which shares that bar with
		// the BGM slider.
		BarBtSize[0] = SvBtlResPonse;
		BarBtSize[1] = BarBtSize[0] / 2f - 70f;
		// Only the scales are set here. ObjVisible then parks the bars, and ObjSetting(0) moves
		// them to their centre x when tab 1 opens.
		GameObject.Find("ConfigBar1").transform.localScale = new Vector3(BarBGSize[0], 16f, 1f);
		GameObject.Find("ConfigBar2").transform.localScale = new Vector3(BarSESize[0], 16f, 1f);
		// Math.Floor drops the fraction: a volume of 0.555 is shown as "55%", and 1.0 as "100%".
		GameObject.Find("G01C23").guiText.text = Math.Floor(SvVolumeBGM * 100f) + "%";
		GameObject.Find("G01C33").guiText.text = Math.Floor(SvVolumeSE * 100f) + "%";

		// ObjVisible must come first: it parks every cursor, frame and option text, after which
		// ObjSetting shows a single screen. IDs 101 and 102 open tab 1 and 103 opens tab 3 (CtrlSW
		// 20). Any other ID leaves CtrlSW at 0 with no tab drawn.
		ObjVisible();
		if (UDB.Matagi.ID == 101) { CtrlSW = 0; ObjSetting(0); }
		if (UDB.Matagi.ID == 102) { CtrlSW = 0; ObjSetting(0); }
		if (UDB.Matagi.ID == 103) { CtrlSW = 20; ObjSetting(2); }

		// NonSty gets the same font as the FontSize18 text object, and its size is set from the
		// position helper's scale.
		NonSty.font = GameObject.Find("FontSize18").guiText.font;
		NonSty.fontSize = (int)CPositionSet.GUItextFontSizeGet(0);

		//ヘルプ有効化
		if (CDB.CDB50ETC.SW[95] == 0) {
			CDB.CDB50ETC.SW[95] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu();
		}
	}

	/// <summary>
	/// Reads hardware keys into Inkey and runs the action queued by OnGUI once its delay has run
	/// out. Each key check returns as soon as it matches, so one key is taken per frame. A frame
	/// that registers a key also skips the queued-action checks below, and the action runs on a
	/// later frame.
	/// </summary>
	void Update()
	{
		//ヘルプ表示中は何もさせない
		if (KDB.HelpDispSW == true) { return; }

		//(l)強制終了処理
		if (KDB.platformSW == 3) {
			// Only when KDB.platformSW is 3: holding Home, Escape or Menu opens the quit dialog.
			// CtrlSW is saved only when it is not already −999, so holding the key across frames
			// keeps the real screen for the return.
			if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
				if (CtrlSW != -999) { KDB.QuitCtrlSW = CtrlSW; }
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				CtrlSW = -999;
				KDB.KDBQuitSet(0);
				return;
			}
		}
		//強制終了プロセス
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) { Application.Quit(); }
		// QuitEntSW is set by the quit dialog in OnGUI, and QuitEntCnt counts OnGUI calls there.
		// The wait uses the saved KDB.KeyResponse, not the working SvKeyResponse. QuitEntSW 1
		// quits the application; 2 closes the dialog and restores the saved CtrlSW.
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			KDB.KDBQuitSet(1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}

		// F1 opens the CheckIt scene only while UDB.DebugSW is true; UDB.DebugScene records that
		// it came from Config.
		if (Input.GetKey(KeyCode.F1) && UDB.DebugSW == true) {
			UDB.DebugScene = "Config";
			Application.LoadLevel("CheckIt");
		}
		//バトル待ち閾値変更中のみ、カーソルキーもバトル待ちの閾値に入れます
		Vector3 SV041 = GameObject.Find("Cursor380").transform.position;
		// On a slider row, left and right use GetKey, so they repeat on every frame the key is
		// held. The slider rows are y 75 or −25 on tab 1 and y 75 on tab 2, with z −110 meaning
		// the cursor is shown. Elsewhere GetKeyDown gives one step per press. Example: at 0.0025
		// per step, the BGM volume goes from 0 to 1 in 400 frames.
		if ((CtrlSW == 0 && SV041.y == 75f && SV041.z == -110f) || (CtrlSW == 0 && SV041.y == -25f && SV041.z == -110f) || (CtrlSW == 10 && SV041.y == 75f && SV041.z == -110f)) {
			if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.Keypad4)) { Inkey = 3; return; }
			if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.Keypad6)) { Inkey = 4; return; }
		}
		// The first match wins and the frame ends, so two keys pressed together yield the one
		// listed first. When platformSW is 3, Escape is caught by the quit check above before it
		// can become the back key here.
		if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.Keypad8)) { Inkey = 1; return; }
		if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.Keypad2)) { Inkey = 2; return; }
		if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.Keypad4)) { Inkey = 3; return; }
		if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.Keypad6)) { Inkey = 4; return; }
		if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.Return)) { Inkey = 5; return; }
		if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.Escape)) { Inkey = 6; return; }
		if (Input.GetKeyDown(KeyCode.F12)) { Inkey = 7; return; }
		if (Input.GetKeyDown(KeyCode.S)) { Inkey = 8; return; }
		if (Input.GetKeyDown(KeyCode.A)) { Inkey = 9; return; }
		if (Input.GetKeyDown(KeyCode.C)) { Inkey = 10; return; }

		//joystickInKeyArc
		InpHor1 = Input.GetAxis("Horizontal");
		// A stick direction fires only when the axis returns to 0 after its last non-zero reading
		// reached ±1. Example: the horizontal axis reads −0.4, −1, then 0; InpHor2 is −1 at the
		// zero reading, so Inkey becomes 3 and InpHor2 resets. A tilt that peaks at −0.6 fires
		// nothing. Vertical +1 is up (Inkey 1).
		if (InpHor1 != 0) { InpHor2 = InpHor1; }
		InpVtc1 = Input.GetAxis("Vertical");
		if (InpVtc1 != 0) { InpVtc2 = InpVtc1; }
		if (InpHor1 == 0) {
			if (InpHor2 <= -1) { Inkey = 3; InpHor2 = 0; return; }
			if (InpHor2 >= 1) { Inkey = 4; InpHor2 = 0; return; }
		}
		if (InpVtc1 == 0) {
			if (InpVtc2 <= -1) { Inkey = 2; InpVtc2 = 0; return; }
			if (InpVtc2 >= 1) { Inkey = 1; InpVtc2 = 0; return; }
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton1)) { Inkey = 5; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton2)) { Inkey = 6; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton3)) { Inkey = 10; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton0)) { Inkey = 8; return; }
		if (Input.GetKeyDown(KeyCode.JoystickButton9)) { Inkey = 9; return; }

		//一時遅延
		if (EnterSW == 7 && EnterCnt >= SvKeyResponse) {
			// Code 7 (F12, or the R pad key): after the delay, reload the title with KDB.ResetSW
			// set and KDB.BGMKeizoku 0.
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		// Code 9 opens help. During the last 40 counts of the delay, ObjFadeOut(2, (SvKeyResponse
		// − EnterCnt) × 6.2) is called. Example: with SvKeyResponse 40 the whole delay fades,
		// passing 248 at count 0 and 124 at count 20. At the end 255 is passed, KeyImageR's layer
		// is stored and help 1021 is requested. HelpDispSW then halts Update and OnGUI while it is
		// true.
		if (EnterSW == 9) {
			float SV02 = ((SvKeyResponse - EnterCnt) * 6.2f);
			if (EnterCnt + 40 >= SvKeyResponse) { CPositionSet.ObjFadeOut(2, SV02); }
			if (EnterCnt >= SvKeyResponse) {
				CPositionSet.ObjFadeOut(2, 255f);
				EnterSW = 0;
				EnterCnt = 0;

				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp", 1021);
			}
		}
		// Code 20 (left footer button) resets only the working copies with KDBFormat and redraws
		// the open tab, so the defaults appear on screen. Nothing reaches KDB until code 22.
		if (EnterSW == 20 && EnterCnt >= SvKeyResponse) {
			KDBFormat();
			ObjVisible();
			if (CtrlSW == 0) { ObjSetting(0); }
			if (CtrlSW == 10) { ObjSetting(1); }
			if (CtrlSW == 20) { ObjSetting(2); }
			if (CtrlSW == 30) { ObjSetting(3); }
			EnterSW = 0;
			EnterCnt = 0;
		}
		// Codes 21 and 22 return to UDB.Matagi.SceneName with BGMKeizoku 1. Only 22 copies the
		// working values into KDB and writes KDB and LDB through KDBOutput; 21 leaves KDB as it
		// was loaded. ID 101 also sets KDB.ResetSW.
		if (EnterSW >= 21 && EnterSW <= 22 && EnterCnt >= SvKeyResponse) {
			if (EnterSW == 22) {

				//KDB反映
				KDB.SaveAuto = SvSaveAuto;
				KDB.KeyResponse = SvKeyResponse;
				KDB.BtlResPonse = SvBtlResPonse;
				KDB.VolumeBGM = SvVolumeBGM;
				KDB.VolumeSE = SvVolumeSE;
				KDB.DayStepSW = SvDayStepSW;
				KDB.WireFrameSW = SvWireFrameSW;
				KDB.DgnMoveSW = SvDgnMoveSW;
				KDB.DgnSenkSW = SvDgnSenkSW;
				KDB.SozaiAuto = SvSozaiAuto;
				KDB.DgnSikaiSW = SvDgnSikaiSW;
				KDB.KDBRateSW = SvKDBRateSW;
				KDB.LDBData00 = SvDgnSpecSW;
				KDB.LDBData01 = SvKeyImgFlSW;
				KDB.LDBData02 = SvBbuttonRun;

				KDBOutput.KDBOutputSect();		//KDB/LDB書込み
				KDBOutput.LDBOutputSect();
			}
			KDB.BGMKeizoku = 1;

			if (UDB.Matagi.ID == 101) { KDB.ResetSW = 1; }
			Application.LoadLevel(UDB.Matagi.SceneName);
		}
		// Codes 23 to 26 open tab EnterSW − 23. Example: 25 gives ObjSetting(2) and CtrlSW 20.
		// Cursor140 is parked before ObjVisible. InTabSW is cleared only after ObjSetting, so a
		// tab switch made from the header row leaves the cursor on the header.
		if (EnterSW >= 23 && EnterSW <= 26 && EnterCnt >= SvKeyResponse) {
			GameObject.Find("Cursor140").transform.position = new Vector3(0f, 0f, 100f);
			ObjVisible();
			ObjSetting((short)(EnterSW - 23));
			CtrlSW = (short)((EnterSW - 23) * 10);
			EnterSW = 0;
			EnterCnt = 0;
			InTabSW = 0;
		}

		//ｵﾌﾟｼｮﾝ:戦闘:ﾒｯｾｰｼﾞ表示
		if (EnterSW >= 31 && EnterSW <= 32 && EnterCnt >= SvKeyResponse) {
			// Pattern used by every choice block below: all labels of the row are set to
			// KDB.Iro[4], the chosen one to KDB.Iro[0], and the working field takes the new value.
			// Example: code 32 colours G01C12 with Iro[0] and sets SvSaveAuto to 1.
			GameObject.Find("G01C11").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G01C12").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 31) { GameObject.Find("G01C11").guiText.material.color = KDB.Iro[0]; SvSaveAuto = 0; }
			if (EnterSW == 32) { GameObject.Find("G01C12").guiText.material.color = KDB.Iro[0]; SvSaveAuto = 1; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:戦闘:入力待ち時間
		if (EnterSW >= 41 && EnterSW <= 45 && EnterCnt >= SvKeyResponse) {
			// OnGUI already set SvKeyResponse when the choice was made (80, 60, 40, 20 or 10), so
			// the delay ending here was measured with the new value. This block only recolours the
			// five labels.
			GameObject.Find("G02C11").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C12").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C13").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C14").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C15").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 41) { GameObject.Find("G02C11").guiText.material.color = KDB.Iro[0]; }
			if (EnterSW == 42) { GameObject.Find("G02C12").guiText.material.color = KDB.Iro[0]; }
			if (EnterSW == 43) { GameObject.Find("G02C13").guiText.material.color = KDB.Iro[0]; }
			if (EnterSW == 44) { GameObject.Find("G02C14").guiText.material.color = KDB.Iro[0]; }
			if (EnterSW == 45) { GameObject.Find("G02C15").guiText.material.color = KDB.Iro[0]; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:戦闘:使用素材表示
		if (EnterSW >= 46 && EnterSW <= 47 && EnterCnt >= SvKeyResponse) {
			// Codes 46 and 47 set SvKeyImgFlSW to 0 or 1. OnGUI reads this working value when it
			// shows pad-key images, so the change takes effect before saving.
			GameObject.Find("G02C41").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C42").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 46) { GameObject.Find("G02C41").guiText.material.color = KDB.Iro[0]; SvKeyImgFlSW = 0; }
			if (EnterSW == 47) { GameObject.Find("G02C42").guiText.material.color = KDB.Iro[0]; SvKeyImgFlSW = 1; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:戦闘:自動条件(Bボタン)
		if (EnterSW >= 48 && EnterSW <= 49 && EnterCnt >= SvKeyResponse) {
			// Codes 48 and 49 set SvBbuttonRun to 0 or 1 and recolour G02C31 and G02C32.
			GameObject.Find("G02C31").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C32").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 48) { GameObject.Find("G02C31").guiText.material.color = KDB.Iro[0]; SvBbuttonRun = 0; }
			if (EnterSW == 49) { GameObject.Find("G02C32").guiText.material.color = KDB.Iro[0]; SvBbuttonRun = 1; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:迷宮:ワイヤーフレーム
		if (EnterSW >= 51 && EnterSW <= 52 && EnterCnt >= SvKeyResponse) {
			// Codes 51 and 52 set SvWireFrameSW to 0 or 1 and recolour G03C11 and G03C12.
			GameObject.Find("G03C11").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C12").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 51) { GameObject.Find("G03C11").guiText.material.color = KDB.Iro[0]; SvWireFrameSW = 0; }
			if (EnterSW == 52) { GameObject.Find("G03C12").guiText.material.color = KDB.Iro[0]; SvWireFrameSW = 1; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:迷宮:歩行速度
		if (EnterSW >= 53 && EnterSW <= 57 && EnterCnt >= SvKeyResponse) {
			// Codes 53 to 57 map to SvDgnMoveSW values 1, 2, 4, 5 and 10, and codes 58 to 62 below
			// give the same values for SvDgnSenkSW. ObjSetting(2) maps these values back to
			// highlights, so any other stored value highlights nothing in that row.
			GameObject.Find("G03C21").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C22").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C23").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C24").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C25").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 53) { GameObject.Find("G03C21").guiText.material.color = KDB.Iro[0]; SvDgnMoveSW = 1; }
			if (EnterSW == 54) { GameObject.Find("G03C22").guiText.material.color = KDB.Iro[0]; SvDgnMoveSW = 2; }
			if (EnterSW == 55) { GameObject.Find("G03C23").guiText.material.color = KDB.Iro[0]; SvDgnMoveSW = 4; }
			if (EnterSW == 56) { GameObject.Find("G03C24").guiText.material.color = KDB.Iro[0]; SvDgnMoveSW = 5; }
			if (EnterSW == 57) { GameObject.Find("G03C25").guiText.material.color = KDB.Iro[0]; SvDgnMoveSW = 10; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:迷宮:振り返り速度
		if (EnterSW >= 58 && EnterSW <= 62 && EnterCnt >= SvKeyResponse) {
			// Turning speed follows the same value table as walking speed: 1, 2, 4, 5, 10 for
			// codes 58 to 62.
			GameObject.Find("G03C31").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C32").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C33").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C34").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C35").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 58) { GameObject.Find("G03C31").guiText.material.color = KDB.Iro[0]; SvDgnSenkSW = 1; }
			if (EnterSW == 59) { GameObject.Find("G03C32").guiText.material.color = KDB.Iro[0]; SvDgnSenkSW = 2; }
			if (EnterSW == 60) { GameObject.Find("G03C33").guiText.material.color = KDB.Iro[0]; SvDgnSenkSW = 4; }
			if (EnterSW == 61) { GameObject.Find("G03C34").guiText.material.color = KDB.Iro[0]; SvDgnSenkSW = 5; }
			if (EnterSW == 62) { GameObject.Find("G03C35").guiText.material.color = KDB.Iro[0]; SvDgnSenkSW = 10; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:迷宮:戦闘回避
		if (EnterSW >= 63 && EnterSW <= 64 && EnterCnt >= SvKeyResponse) {
			// Code 63 stores SvDgnSikaiSW 0 and code 64 stores 1.
			GameObject.Find("G03C41").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C42").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 63) { GameObject.Find("G03C41").guiText.material.color = KDB.Iro[0]; SvDgnSikaiSW = 0; }
			if (EnterSW == 64) { GameObject.Find("G03C42").guiText.material.color = KDB.Iro[0]; SvDgnSikaiSW = 1; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:迷宮:最適化(特殊床)
		if (EnterSW >= 65 && EnterSW <= 66 && EnterCnt >= SvKeyResponse) {
			// Code 65 stores SvDgnSpecSW 0 and code 66 stores 1. Only code 66 also touches the
			// speed rows, as shown below.
			GameObject.Find("G03C51").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C52").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 65) { GameObject.Find("G03C51").guiText.material.color = KDB.Iro[0]; SvDgnSpecSW = 0; }            //通常
			if (EnterSW == 66) { GameObject.Find("G03C52").guiText.material.color = KDB.Iro[0]; SvDgnSpecSW = 1; }            //高速
																														   //***************************************************
			if (EnterSW == 66 && SvDgnMoveSW <= 4) {												//最適化(高速時のみ)
				// Choosing 66 raises a walking speed of 4 or less to 5 and highlights the fourth
				// label; the turning speed below gets the same treatment. Example: SvDgnMoveSW 2
				// becomes 5, while 10 stays 10. Choosing 65 leaves both speeds as they are.
				GameObject.Find("G03C21").guiText.material.color = KDB.Iro[4];
				GameObject.Find("G03C22").guiText.material.color = KDB.Iro[4];
				GameObject.Find("G03C23").guiText.material.color = KDB.Iro[4];
				GameObject.Find("G03C24").guiText.material.color = KDB.Iro[0];		//強制４倍速
				GameObject.Find("G03C25").guiText.material.color = KDB.Iro[4];
				SvDgnMoveSW = 5;
			}
			if (EnterSW == 66 && SvDgnSenkSW <= 4) {												//最適化(高速時のみ)
				GameObject.Find("G03C31").guiText.material.color = KDB.Iro[4];
				GameObject.Find("G03C32").guiText.material.color = KDB.Iro[4];
				GameObject.Find("G03C33").guiText.material.color = KDB.Iro[4];
				GameObject.Find("G03C34").guiText.material.color = KDB.Iro[0];		//強制４倍速
				GameObject.Find("G03C35").guiText.material.color = KDB.Iro[4];
				SvDgnSenkSW = 5;
			}
			//***************************************************
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:その他１:一日の単位
		if (EnterSW >= 71 && EnterSW <= 72 && EnterCnt >= SvKeyResponse) {
			// Codes 71 and 72 set SvDayStepSW to 0 or 1 and recolour G04C11 and G04C12.
			GameObject.Find("G04C11").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C12").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 71) { GameObject.Find("G04C11").guiText.material.color = KDB.Iro[0]; SvDayStepSW = 0; }
			if (EnterSW == 72) { GameObject.Find("G04C12").guiText.material.color = KDB.Iro[0]; SvDayStepSW = 1; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:その他１:初期設定
		if (EnterSW == 73 && EnterCnt >= SvKeyResponse) {
			// Code 73 opens the reset question. The dialog camera and its panel come on, and
			// ErrCursor starts at x 120, which Z maps to code 92 (no). Cursor380 is parked. CtrlSW
			// 90 limits OnGUI to the yes/no and tab buttons, and ErrorSW 1 makes ErrCursor the
			// blinking cursor.
			GameObject.Find("ErrCamera").camera.enabled = true;
			GameObject.Find("ErrCube1").transform.position = new Vector3(0f, 60f, 120f);
			GameObject.Find("ErrCursor").transform.position = new Vector3(120f, -25f, 110f);
			GameObject.Find("Cursor380").transform.position = new Vector3(0f, 0f, 100f);

			GameObject.Find("ErrText").guiText.text = "ゲームデータを全て初期状態に戻します" + '\n' + "本当によろしいですか？";		//Initialize
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextY"), ErrTPy);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrTextN"), ErrTPn);
			CPositionSet.GUIButtonPositionSetting(ErrBty, 0f);
			CPositionSet.GUIButtonPositionSetting(ErrBtn, 0f);

			CtrlSW = 90;
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 1;
		}

		//オプション:その他１:スタート時
		if (EnterSW >= 74 && EnterSW <= 75 && EnterCnt >= SvKeyResponse) {
			// Codes 74 and 75 set SvSozaiAuto to 0 or 1.
			GameObject.Find("G04C21").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C22").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 74) { GameObject.Find("G04C21").guiText.material.color = KDB.Iro[0]; SvSozaiAuto = 0; }
			if (EnterSW == 75) { GameObject.Find("G04C22").guiText.material.color = KDB.Iro[0]; SvSozaiAuto = 1; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:その他１:自動閾値
		if (EnterSW >= 76 && EnterSW <= 77 && EnterCnt >= SvKeyResponse) {
			// Code 76 sets SvKDBRateSW to 1 and code 77 sets it to 0, the opposite of the
			// left-is-0 order used by the other two-way rows.
			GameObject.Find("G04C31").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C32").guiText.material.color = KDB.Iro[4];
			if (EnterSW == 76) { GameObject.Find("G04C31").guiText.material.color = KDB.Iro[0]; SvKDBRateSW = 1; }
			if (EnterSW == 77) { GameObject.Find("G04C32").guiText.material.color = KDB.Iro[0]; SvKDBRateSW = 0; }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//オプション:その他１:一方送信
		if (EnterSW >= 78 && EnterSW <= 79 && EnterCnt >= SvKeyResponse) {
			// Codes 78 and 79 open the send screen (CtrlSW 40) or the receive screen (CtrlSW 50).
			// In free mode OnGUI turns those codes into 0 before queuing, so this block never
			// runs.
			ObjVisible();
			if (EnterSW == 78) { CtrlSW = 40; ObjSetting(4); }
			if (EnterSW == 79) { CtrlSW = 50; ObjSetting(5); }
			EnterSW = 0;
			EnterCnt = 0;
		}

		//一方送受信：disp
		if (EnterSW == 101 && EnterCnt >= SvKeyResponse) {
			// Code 101 starts the transfer and moves CtrlSW from 40 to 41 or from 50 to 51. A
			// missing CDB.dat makes CDBDataSosin return 1, which sets StrResult to "er" at once.
			// The screen then shows the waiting text with the choice labels parked.
			if (CtrlSW == 40) { CtrlSW = 41; if (CDBDataSosin() != 0) { StrResult = "er"; } }
			if (CtrlSW == 50) { CtrlSW = 51; CDBDataJusin(); }

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C11"), G5C11Ps);
			GameObject.Find("NameCube").transform.position = new Vector3(0f, -118f, 100f);
			GameObject.Find("Cursor190").transform.position = new Vector3(175f, 180f, 100f);
			GameObject.Find("G05C11").guiText.text = "しばらくお待ちください";
			GameObject.Find("G05C11").guiText.material.color = KDB.Iro[3];
			GameObject.Find("G05C20").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("G05C21").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("G05C22").guiText.pixelOffset = new Vector2(-99f, -99f);
			// Code 103 matches none of the EnterCnt checks, so Update now waits only for StrResult
			// while OnGUI keeps counting. EnterCnt is a short (maximum 32767), so during a long
			// wait the line below the result block sets it back to 0 at 0x7530, which is 30000.
			EnterSW = 103;
			EnterCnt = 0;
		}
		//一方送受信：戻る
		if (EnterSW == 102 && EnterCnt >= SvKeyResponse) {
			// Code 102 returns to tab 4, where the send and receive items are.
			ObjVisible();
			ObjSetting(3);
			CtrlSW = 30;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//一方送受信：結果待ち
		if (EnterSW == 103 && StrResult != string.Empty) {
			// Result screen. For a send, "ok" shows StrGetPass as the password and anything else
			// ("ng", "er", "ti") shows the failure text. For a receive, "ok", "ng" and the
			// remaining results each get their own text. ErrorSW 3 then turns any key or tap into
			// code 93, which loads the title.
			if (CtrlSW == 41) {
				string LocStr = string.Empty;
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C11"), G5C11Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C12"), G5C12Ps);
				if (StrResult == "ok") {
					LocStr = LocStr + "正常に送信されました" + '\n';
					LocStr = LocStr + "パスワードは大事に保管してください" + '\n';
					LocStr = LocStr + "画面をタップするとタイトルに戻ります";
					GameObject.Find("G05C11").guiText.text = "パスワード : " + StrGetPass;
					GameObject.Find("G05C12").guiText.text = LocStr;
					GameObject.Find("G05C11").guiText.material.color = KDB.Iro[3];
					GameObject.Find("G05C12").guiText.material.color = KDB.Iro[0];
				} else {
					LocStr = LocStr + "通信環境をご確認ください" + '\n';
					LocStr += "画面をタップするとタイトルに戻ります";
					GameObject.Find("G05C11").guiText.text = "データの送信に失敗しました";
					GameObject.Find("G05C12").guiText.text = LocStr;
					GameObject.Find("G05C11").guiText.material.color = KDB.Iro[0];
					GameObject.Find("G05C12").guiText.material.color = KDB.Iro[0];
				}
			}
			if (CtrlSW == 51) {
				string LocStr = string.Empty;
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C11"), G5C11Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C12"), G5C12Ps);
				GameObject.Find("G05C20").guiText.pixelOffset = new Vector2(-99f, -99f);
				GameObject.Find("G05C21").guiText.pixelOffset = new Vector2(-99f, -99f);
				GameObject.Find("G05C22").guiText.pixelOffset = new Vector2(-99f, -99f);
				if (StrResult == "ok") {
					LocStr = LocStr + "正常に受信されました" + '\n';
					LocStr += "画面をタップするとタイトルに戻ります";
					GameObject.Find("G05C11").guiText.text = "データの受信に成功しました";
					GameObject.Find("G05C12").guiText.text = LocStr;
					GameObject.Find("G05C11").guiText.material.color = KDB.Iro[3];
					GameObject.Find("G05C12").guiText.material.color = KDB.Iro[0];
				} else if (StrResult == "ng") {
					LocStr = LocStr + "・パスワードをご確認ください" + '\n';
					LocStr = LocStr + "・パスワードは２４時間有効です" + '\n';
					LocStr += "画面をタップするとタイトルに戻ります";
					GameObject.Find("G05C11").guiText.text = "データの受信に失敗しました";
					GameObject.Find("G05C12").guiText.text = LocStr;
					GameObject.Find("G05C11").guiText.material.color = KDB.Iro[0];
					GameObject.Find("G05C12").guiText.material.color = KDB.Iro[0];
				} else {
					LocStr = LocStr + "通信環境をご確認ください" + '\n';
					LocStr += "画面をタップするとタイトルに戻ります";
					GameObject.Find("G05C11").guiText.text = "データの送信に失敗しました";
					GameObject.Find("G05C12").guiText.text = LocStr;
					GameObject.Find("G05C11").guiText.material.color = KDB.Iro[0];
					GameObject.Find("G05C12").guiText.material.color = KDB.Iro[0];
				}
			}
			ErrorSW = 3;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//一方送受信：１分間受け取り待ち
		if (EnterSW == 103 && StrResult == string.Empty && EnterCnt >= 0x7530) { EnterCnt = 0; }

		//初期設定が終了
		if (EnterSW == 91 && EnterCnt >= SvKeyResponse) {
			//*SVを反映してデータを出力
			CDBInput.CDBFormat();
			// Code 91 (yes). CDBInput.CDBFormat resets the game data and KDBFormat resets the
			// working settings. All of them are then copied into KDB, including the fields Start
			// never loads, and written through CDBOutput and KDBOutput. Edits made on the tabs
			// before confirming are replaced by the defaults.
			KDBFormat();
			KDB.SaveAuto = SvSaveAuto;
			KDB.KDBEzySW = SvKDBEzySW;
			KDB.KDBItemSW = SvKDBItemSW;
			KDB.KDBSoukSW = SvKDBSoukSW;
			KDB.KDBMgcDisp = SvKDBMgcDisp;
			KDB.KeyResponse = SvKeyResponse;
			KDB.BtlResPonse = SvBtlResPonse;
			KDB.VolumeBGM = SvVolumeBGM;
			KDB.VolumeSE = SvVolumeSE;
			KDB.DayStepSW = SvDayStepSW;
			KDB.PtRankPos = SvPtRankPos;
			KDB.SozaiAuto = SvSozaiAuto;
			KDB.WireFrameSW = SvWireFrameSW;
			KDB.DgnMoveSW = SvDgnMoveSW;
			KDB.DgnSenkSW = SvDgnSenkSW;
			KDB.DgnSikaiSW = SvDgnSikaiSW;
			KDB.KDBRateSW = SvKDBRateSW;
			KDB.LDBData00 = SvDgnSpecSW;
			KDB.LDBData01 = SvKeyImgFlSW;
			KDB.LDBData02 = SvBbuttonRun;
			CDBOutput.CDBOutputSectDefault();
			CDBOutput.CDBOutputSect();
			KDBOutput.KDBOutputSect();              //KDB_LDB
			KDBOutput.LDBOutputSect();
			// After the reset the question becomes a message. ErrCursor and ErrCube1 move to y
			// 4000, ErrCube and ErrPoint come in, and the yes/no labels are parked. ErrorSW 2
			// makes ErrPoint blink and turns the next input into code 93.
			GameObject.Find("ErrCursor").transform.position = new Vector3(0f, 4000f, 100f);
			GameObject.Find("ErrCube1").transform.position = new Vector3(0f, 4000f, 120f);
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 90f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 5f, 110f);
			GameObject.Find("ErrText").guiText.text = "ゲームデータを初期状態に戻しました。";
			GameObject.Find("ErrTextY").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("ErrTextN").guiText.pixelOffset = new Vector2(-99f, -99f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
			CtrlSW = 91;
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 2;
		}

		//その他１の初期設定をキャンセルした
		if (EnterSW == 92 && EnterCnt >= SvKeyResponse) {
			// Code 92 (no) closes the dialog and puts Cursor380 back on the reset item at (90,
			// −60) on tab 4, the same spot code 73 was chosen from.
			GameObject.Find("ErrCamera").camera.enabled = false;
			GameObject.Find("Cursor380").transform.position = new Vector3(90f, -60f, -110f);
			CtrlSW = 30;
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 0;
		}

		//配置設定終了（初期設定終了要請）
		if (EnterSW == 93 && EnterCnt >= SvKeyResponse) {
			// Code 93 loads the title with BGMKeizoku 0. It is reached after a finished reset or
			// after a transfer result.
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
	}

	//***************************************************************************************
	//[GUI]**********************************************************************************
	//***************************************************************************************
	void OnGUI()
	{
		//ヘルプ表示中は何もさせない
		if (KDB.HelpDispSW == true) { return; }

		//(l)ヘルプ表示
		CPositionSet.HelpYudoTenmetu();
		// Pad-key image 88 is requested on every call; a pad key hit below can show its own image
		// number instead.
		CPositionSet.KeyImgDisp(88);
		// KeySW gathers this call's input from the on-screen buttons, the virtual pad, Inkey and
		// KeySetProc. Later sources overwrite earlier ones. The final code is then turned into a
		// cursor move, a value change or a queued EnterSW.
		short KeySW = 0;

		//[点滅処理]
		GameObject wkCube = GameObject.Find("Cursor190");
		// The active cursor is the one whose z is below 0 (shown at −110); parked cursors sit at z
		// 100. The checks run 080, 140, 190, 380, so the last active one wins, and Cursor190 is
		// used when none is active. The quit and error states replace the choice.
		if (GameObject.Find("Cursor080").transform.position.z < 0f) { wkCube = GameObject.Find("Cursor080"); }
		if (GameObject.Find("Cursor140").transform.position.z < 0f) { wkCube = GameObject.Find("Cursor140"); }
		if (GameObject.Find("Cursor190").transform.position.z < 0f) { wkCube = GameObject.Find("Cursor190"); }
		if (GameObject.Find("Cursor380").transform.position.z < 0f) { wkCube = GameObject.Find("Cursor380"); }
		if (CtrlSW == -999) { wkCube = GameObject.Find("QuitCursor"); }
		// Only the cursor chosen here blinks. SV180 snapshots its position, and the key handling
		// below finds the selected item by comparing SV180's exact x and y with the layout values.
		if (ErrorSW == 0) { CPositionSet.Tenmetu(wkCube); }
		if (ErrorSW == 1) { CPositionSet.Tenmetu(GameObject.Find("ErrCursor")); wkCube = GameObject.Find("ErrCursor"); }
		if (ErrorSW == 2) { CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); wkCube = GameObject.Find("ErrPoint"); }
		Vector3 SV180 = wkCube.transform.position;

		//画面コントローラー
		if (CtrlSW == 50 && ErrorSW == 0) {
			// The password field is drawn before the delay check, so it stays on screen while a
			// queued action counts down; IMGUI drops any control that is not drawn in a call.
			// Right after this, a queued action makes OnGUI only count EnterCnt and return, so no
			// buttons are read and input is ignored until Update runs the action.
			GUI.SetNextControlName("wkName");
			wkPushAr = GUI.TextField(new Rect(BPnm1p[4], BPnm1p[5], BPnm1p[6], BPnm1p[7]), wkPushAr, 10, NonSty);
		}
		//一時遅延中
		if (EnterSW >= 1) { EnterCnt++; return; }

		//[ｺﾝﾄﾛｰﾙﾎﾞﾀﾝ初期表示]
		if (KDB.KDB02CtrlBtn.Pkey[4] == 0f) { CPositionSet.KeyImagePositionSetting(); }

		//[ｺﾝﾄﾛｰﾙ配置変更ﾎﾞﾀﾝ]
		if (ErrorSW == 2) {		//その他１の初期化終了
			// At ErrorSW 2 and 3 a screen-sized invisible button catches any tap and queues 93.
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty)) {
				KeySW = 93;
			}
		}
		if (ErrorSW == 3) {		//一方通行完了
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, NonSty)) {
				KeySW = 93;
			}
		}

		//カーソルキー
		if ((CtrlSW == 0 && SV180.y == 75f) || (CtrlSW == 0 && SV180.y == -25f) || (CtrlSW == 10 && SV180.y == 75f)) {
			// On slider rows, repeat buttons over the left and right pad keys fire on every call
			// while they are held, so a held touch moves the slider continuously, like the held
			// arrow keys in Update.
			if (GUI.RepeatButton(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, NonSty)) {
				KeySW = 3;	//left
			}
			if (GUI.RepeatButton(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, NonSty)) {
				KeySW = 4;	//right
			}
		}
		// DispKeyNum records which pad key was hit so that its image can be shown.
		// CPositionSet.KeyImgDisp is skipped when the working SvKeyImgFlSW is 1.
		short DispKeyNum = 0;
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, NonSty)) { KeySW = 1; DispKeyNum = 1; }    //up
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), string.Empty, NonSty)) { KeySW = 2; DispKeyNum = 2; }    //down
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, NonSty)) { KeySW = 3; DispKeyNum = 3; }    //left
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, NonSty)) { KeySW = 4; DispKeyNum = 4; }    //right
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), string.Empty, NonSty)) { KeySW = 5; DispKeyNum = 5; }    //Key[A]
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, NonSty)) { KeySW = 6; DispKeyNum = 6; }    //Key[B]
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, NonSty)) { KeySW = 7; DispKeyNum = 7; }    //Key[R]
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), string.Empty, NonSty)) { KeySW = 9; DispKeyNum = 9; } //Key[M]
		if (DispKeyNum >= 1 && SvKeyImgFlSW == 0) { CPositionSet.KeyImgDisp(DispKeyNum); }

		//update:cursorkey[↑ ↓ ← → Z X]              //InkeyVal
		if (ErrorSW <= 1 && Inkey > 0) { KeySW = Inkey; Inkey = 0; }
		// At ErrorSW 0 or 1 the line above passes Inkey through and overrides any tap read earlier
		// in this call. On the two message overlays any key becomes code 93.
		if (ErrorSW == 2 && Inkey > 0) { KeySW = 93; Inkey = 0; }
		if (ErrorSW == 3 && Inkey > 0) { KeySW = 93; Inkey = 0; }

		//---処理分離---
		//ヘッダボタン
		if (CtrlSW <= 30) {
			// The footer buttons (codes 20 to 22) are read for CtrlSW 30 and below. The tab
			// headers (codes 23 to 26) are read for CtrlSW 90 and below, so a tab can also be
			// opened from the send, receive and reset screens.
			if (GUI.Button(new Rect(B0C00Ps[4], B0C00Ps[5], B0C00Ps[6], B0C00Ps[7]), string.Empty, NonSty)) { KeySW = 20; }
			if (GUI.Button(new Rect(B0C01Ps[4], B0C01Ps[5], B0C01Ps[6], B0C01Ps[7]), string.Empty, NonSty)) { KeySW = 21; }
			if (GUI.Button(new Rect(B0C02Ps[4], B0C02Ps[5], B0C02Ps[6], B0C02Ps[7]), string.Empty, NonSty)) { KeySW = 22; }
		}

		//ヘッダボタンG/P設定
		if (CtrlSW <= 90) {
			// Tab headers in order: 23 opens tab 1, 24 tab 2, 25 tab 3, 26 tab 4.
			if (GUI.Button(new Rect(B1C00Ps[4], B1C00Ps[5], B1C00Ps[6], B1C00Ps[7]), string.Empty, NonSty)) { KeySW = 23; }
			if (GUI.Button(new Rect(B2C00Ps[4], B2C00Ps[5], B2C00Ps[6], B2C00Ps[7]), string.Empty, NonSty)) { KeySW = 24; }
			if (GUI.Button(new Rect(B3C00Ps[4], B3C00Ps[5], B3C00Ps[6], B3C00Ps[7]), string.Empty, NonSty)) { KeySW = 25; }
			if (GUI.Button(new Rect(B4C00Ps[4], B4C00Ps[5], B4C00Ps[6], B4C00Ps[7]), string.Empty, NonSty)) { KeySW = 26; }
		}

		//オプション:戦闘
		if (CtrlSW == 0) {
			// On each tab the option buttons give the same codes that Z gives on the matching
			// cursor position below, so taps and keys share one path.
			if (GUI.Button(new Rect(B1C01Ps[4], B1C01Ps[5], B1C01Ps[6], B1C01Ps[7]), string.Empty, NonSty)) { KeySW = 31; }	//左:ﾒｯｾｰｼﾞ 表示
			if (GUI.Button(new Rect(B1C02Ps[4], B1C02Ps[5], B1C02Ps[6], B1C02Ps[7]), string.Empty, NonSty)) { KeySW = 32; }	//右:ﾒｯｾｰｼﾞ 停止
		}
		//オプション:待ち
		if (CtrlSW == 10) {
			if (GUI.Button(new Rect(B2C11Ps[4], B2C11Ps[5], B2C11Ps[6], B2C11Ps[7]), string.Empty, NonSty)) { KeySW = 41; }	//左:
			if (GUI.Button(new Rect(B2C12Ps[4], B2C12Ps[5], B2C12Ps[6], B2C12Ps[7]), string.Empty, NonSty)) { KeySW = 42; }
			if (GUI.Button(new Rect(B2C13Ps[4], B2C13Ps[5], B2C13Ps[6], B2C13Ps[7]), string.Empty, NonSty)) { KeySW = 43; }
			if (GUI.Button(new Rect(B2C14Ps[4], B2C14Ps[5], B2C14Ps[6], B2C14Ps[7]), string.Empty, NonSty)) { KeySW = 44; }
			if (GUI.Button(new Rect(B2C15Ps[4], B2C15Ps[5], B2C15Ps[6], B2C15Ps[7]), string.Empty, NonSty)) { KeySW = 45; }	//右:
			if (GUI.Button(new Rect(B2C31Ps[4], B2C31Ps[5], B2C31Ps[6], B2C31Ps[7]), string.Empty, NonSty)) { KeySW = 48; }	//左:ﾊﾞﾄﾙ自動おぼれる
			if (GUI.Button(new Rect(B2C32Ps[4], B2C32Ps[5], B2C32Ps[6], B2C32Ps[7]), string.Empty, NonSty)) { KeySW = 49; }	//右:ﾊﾞﾄﾙ自動にげる
			if (GUI.Button(new Rect(B2C41Ps[4], B2C41Ps[5], B2C41Ps[6], B2C41Ps[7]), string.Empty, NonSty)) { KeySW = 46; }	//左:ｺﾝﾄﾛｰﾙ表示しない
			if (GUI.Button(new Rect(B2C42Ps[4], B2C42Ps[5], B2C42Ps[6], B2C42Ps[7]), string.Empty, NonSty)) { KeySW = 47; }	//右:ｺﾝﾄﾛｰﾙ表示する
		}
		//オプション:迷宮
		if (CtrlSW == 20) {
			if (GUI.Button(new Rect(B3C11Ps[4], B3C11Ps[5], B3C11Ps[6], B3C11Ps[7]), string.Empty, NonSty)) { KeySW = 51; }	//左:ﾜｲﾔｰD表示しない
			if (GUI.Button(new Rect(B3C12Ps[4], B3C12Ps[5], B3C12Ps[6], B3C12Ps[7]), string.Empty, NonSty)) { KeySW = 52; }	//右:ﾜｲﾔｰD表示する
			if (GUI.Button(new Rect(B3C21Ps[4], B3C21Ps[5], B3C21Ps[6], B3C21Ps[7]), string.Empty, NonSty)) { KeySW = 53; }	//左:3歩
			if (GUI.Button(new Rect(B3C22Ps[4], B3C22Ps[5], B3C22Ps[6], B3C22Ps[7]), string.Empty, NonSty)) { KeySW = 54; }	//左:4歩
			if (GUI.Button(new Rect(B3C23Ps[4], B3C23Ps[5], B3C23Ps[6], B3C23Ps[7]), string.Empty, NonSty)) { KeySW = 55; }	//左:6歩
			if (GUI.Button(new Rect(B3C24Ps[4], B3C24Ps[5], B3C24Ps[6], B3C24Ps[7]), string.Empty, NonSty)) { KeySW = 56; }	//左:15歩
			if (GUI.Button(new Rect(B3C25Ps[4], B3C25Ps[5], B3C25Ps[6], B3C25Ps[7]), string.Empty, NonSty)) { KeySW = 57; }	//右:30歩
			if (GUI.Button(new Rect(B3C31Ps[4], B3C31Ps[5], B3C31Ps[6], B3C31Ps[7]), string.Empty, NonSty)) { KeySW = 58; }	//左:3歩
			if (GUI.Button(new Rect(B3C32Ps[4], B3C32Ps[5], B3C32Ps[6], B3C32Ps[7]), string.Empty, NonSty)) { KeySW = 59; }	//左:4歩
			if (GUI.Button(new Rect(B3C33Ps[4], B3C33Ps[5], B3C33Ps[6], B3C33Ps[7]), string.Empty, NonSty)) { KeySW = 60; }	//左:6歩
			if (GUI.Button(new Rect(B3C34Ps[4], B3C34Ps[5], B3C34Ps[6], B3C34Ps[7]), string.Empty, NonSty)) { KeySW = 61; }	//左:15歩
			if (GUI.Button(new Rect(B3C35Ps[4], B3C35Ps[5], B3C35Ps[6], B3C35Ps[7]), string.Empty, NonSty)) { KeySW = 62; }	//右:30歩
			if (GUI.Button(new Rect(B3C41Ps[4], B3C41Ps[5], B3C41Ps[6], B3C41Ps[7]), string.Empty, NonSty)) { KeySW = 63; }	//左:戦闘回避する
			if (GUI.Button(new Rect(B3C42Ps[4], B3C42Ps[5], B3C42Ps[6], B3C42Ps[7]), string.Empty, NonSty)) { KeySW = 64; }	//右:戦闘回避しない
			if (GUI.Button(new Rect(B3C51Ps[4], B3C51Ps[5], B3C51Ps[6], B3C51Ps[7]), string.Empty, NonSty)) { KeySW = 65; }	//左:通常
			if (GUI.Button(new Rect(B3C52Ps[4], B3C52Ps[5], B3C52Ps[6], B3C52Ps[7]), string.Empty, NonSty)) { KeySW = 66; }	//右:高速
		}
		//オプション:その他
		if (CtrlSW == 30) {
			if (GUI.Button(new Rect(B4C11Ps[4], B4C11Ps[5], B4C11Ps[6], B4C11Ps[7]), string.Empty, NonSty)) { KeySW = 71; }	//左:
			if (GUI.Button(new Rect(B4C12Ps[4], B4C12Ps[5], B4C12Ps[6], B4C12Ps[7]), string.Empty, NonSty)) { KeySW = 72; }
			if (GUI.Button(new Rect(B4C21Ps[4], B4C21Ps[5], B4C21Ps[6], B4C21Ps[7]), string.Empty, NonSty)) { KeySW = 74; }
			if (GUI.Button(new Rect(B4C22Ps[4], B4C22Ps[5], B4C22Ps[6], B4C22Ps[7]), string.Empty, NonSty)) { KeySW = 75; }	//右:
			if (GUI.Button(new Rect(B4C31Ps[4], B4C31Ps[5], B4C31Ps[6], B4C31Ps[7]), string.Empty, NonSty)) { KeySW = 76; }	//左:
			if (GUI.Button(new Rect(B4C32Ps[4], B4C32Ps[5], B4C32Ps[6], B4C32Ps[7]), string.Empty, NonSty)) { KeySW = 77; }	//右:
			if (GUI.Button(new Rect(B4C41Ps[4], B4C41Ps[5], B4C41Ps[6], B4C41Ps[7]), string.Empty, NonSty)) { KeySW = 73; }	//左:
			if (GUI.Button(new Rect(B4C51Ps[4], B4C51Ps[5], B4C51Ps[6], B4C51Ps[7]), string.Empty, NonSty)) { KeySW = 78; }	//左:
			if (GUI.Button(new Rect(B4C52Ps[4], B4C52Ps[5], B4C52Ps[6], B4C52Ps[7]), string.Empty, NonSty)) { KeySW = 79; }	//右:
		}
		//一方送信
		if (CtrlSW == 40) {
			if (GUI.Button(new Rect(B5C21Ps[4], B5C21Ps[5], B5C21Ps[6], B5C21Ps[7]), string.Empty, NonSty)) { KeySW = 101; }    //左:送信
			if (GUI.Button(new Rect(B5C22Ps[4], B5C22Ps[5], B5C22Ps[6], B5C22Ps[7]), string.Empty, NonSty)) { KeySW = 102; }    //右:戻る
		}
		//一方受信
		if (CtrlSW == 50) {
			// On the receive screen, Escape, Home, Menu or the back key while the field has focus
			// clears the text. Focus and the cursor move to the back button and the input becomes
			// code 6, which queues 102.
			wkPushE = 0;
			if (GUI.Button(new Rect(B5C21Ps[4], B5C21Ps[5], B5C21Ps[6], B5C21Ps[7]), string.Empty, NonSty)) { KeySW = 101; }   //左:受信
			if (GUI.Button(new Rect(B5C22Ps[4], B5C22Ps[5], B5C22Ps[6], B5C22Ps[7]), string.Empty, NonSty)) { KeySW = 102; }   //右:戻る
			if (GUI.GetNameOfFocusedControl() == "wkName") {
				if (Event.current.keyCode == KeyCode.Escape ||
					Event.current.keyCode == KeyCode.Home ||
					Event.current.keyCode == KeyCode.Menu ||
					KeySW == 6) {
					//戻るに飛ぶ
					GUI.FocusControl("wkCance");
					GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, -110f);
					wkPushAr = string.Empty;
					KeySW = 6;
				}
			}
			// The field takes focus automatically on the first visit only, and the cursor is
			// parked off the buttons while typing.
			if (wkFocus == 0) {
				GUI.FocusControl("wkName");
				GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, 100f);
				wkFocus = 1;
			}
			// A line feed in the text counts as Enter: focus moves off the field, the cursor goes
			// to the left (receive) button and the text is fitted to 8 characters. Example: "abc"
			// becomes "XXXXXXXX".Insert(0, "abc") = "abcXXXXXXXX", cut to "abcXXXXX". Nine or ten
			// characters keep the first 8, and an empty text becomes "XXXXXXXX".
			EnterHanbetu();
			if (wkPushE == 1) {
				GUI.FocusControl("wkKetei");
				GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -260f, -110f);
				if (wkPushAr.Length >= 9) { wkPushAr = wkPushAr.Substring(0, 8); }
				if (wkPushAr.Length <= 7) { wkPushAr = "XXXXXXXX".Insert(0, wkPushAr).Substring(0, 8); }
			}
			// The same fitting runs when the receive button queues 101, so the text holds 8
			// characters at the moment 101 is queued.
			if (KeySW == 101) {
				if (wkPushAr.Length >= 9) { wkPushAr = wkPushAr.Substring(0, 8); }
				if (wkPushAr.Length <= 7) { wkPushAr = "XXXXXXXX".Insert(0, wkPushAr).Substring(0, 8); }
			}
			//タップされたらここにくる
			if (GUI.GetNameOfFocusedControl() == "wkName") {
				// A tap in the field gives it focus, and the cursor is then parked so that neither
				// button is shown as selected.
				GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, 100f);
			}
		}
		//init設定
		if (CtrlSW == 90) {
			// Reset question: the ErrBty button queues 91 and the ErrBtn button queues 92.
			if (GUI.Button(new Rect(ErrBty[4], ErrBty[5], ErrBty[6], ErrBty[7]), string.Empty, NonSty)) { KeySW = 91; } //fix
			if (GUI.Button(new Rect(ErrBtn[4], ErrBtn[5], ErrBtn[6], ErrBtn[7]), string.Empty, NonSty)) { KeySW = 92; } //cancel
		}
		//ｹﾞｰﾑ終了処理
		if (CtrlSW == -999) {
			// Quit dialog. Once a choice is made (QuitEntSW 1 or more), each call only counts
			// QuitEntCnt for the delay in Update. The return at the end of this block keeps the
			// options code below from running.
			if (KDB.QuitEntSW >= 1) {
				KDB.QuitEntCnt++;
				return;
			}

			if (GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, NonSty)) { KDB.QuitEntSW = 1; }
			if (GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, NonSty)) { KDB.QuitEntSW = 2; }
			// Left and right mirror QuitCursor between x −120 and 120. Z at −120 quits (1); Z at
			// 120 or X anywhere cancels (2). Example: cursor at 120, left gives −120, then Z sets
			// QuitEntSW to 1. A key with no effect still moves the cursor back onto the dialog
			// row.
			if (KeySW != 0) {
				float wkPosiX = GameObject.Find("QuitCursor").transform.position.x;
				if (KeySW == 3 || KeySW == 4) { wkPosiX *= -1; }
				if (KeySW == 3 || KeySW == 4) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); }
				if (KeySW == 5 && wkPosiX == -120) { KDB.QuitEntSW = 1; }
				if (KeySW == 5 && wkPosiX == 120) { KDB.QuitEntSW = 2; }
				if (KeySW == 6 && wkPosiX == -120) { KDB.QuitEntSW = 2; }
				if (KeySW == 6 && wkPosiX == 120) { KDB.QuitEntSW = 2; }
				GameObject.Find("QuitCursor").transform.position = new Vector3(wkPosiX, -25f, -120f);
			}
			if (KDB.QuitEntSW == 1) { GameObject.Find("QuitCursor").transform.position = new Vector3(-120f, -25f, -120f); }
			if (KDB.QuitEntSW == 2) { GameObject.Find("QuitCursor").transform.position = new Vector3(120f, -25f, -120f); }
			if (KDB.QuitEntSW >= 1 && KeySW != 6) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
			if (KDB.QuitEntSW >= 1 && KeySW == 6) { GameObject.Find("SEPlayer").SendMessage("SE02Play"); }
			return;
		}

		//***************************************************************************************
		//[GUI]**********************************************************************************
		//***************************************************************************************

		//*****************************
		//***[スライダー処理]    //BGM
		//*****************************
		if (KeySW == 0) {
			//(l)タッチでの選択処理
			if (mouseSW == false) {
				// A drag starts only when no other input came in this call. A press inside a
				// slider's Rect starts the drag for the open tab and moves Cursor380 onto that
				// row. Touch y is flipped with Screen.height − y to match the GUI's top-down Rect.
				if (Input.touchCount > 0) {
					if (Input.GetTouch(0).phase == TouchPhase.Began) {
						Vector2 wkV2 = Input.GetTouch(0).position;
						xSyuten = Input.GetTouch(0).position.x;
						wkV2.y = Screen.height - wkV2.y;
						if (CtrlSW == 0 && B1C03Ps[4] <= wkV2.x && (B1C03Ps[4] + B1C03Ps[6]) >= wkV2.x && B1C03Ps[5] <= wkV2.y && (B1C03Ps[5] + B1C03Ps[7]) >= wkV2.y) {
							xSldBGM = 1;
							GameObject.Find("Cursor380").transform.position = new Vector3(80f, 75f, -110f);
						}
						if (CtrlSW == 0 && B1C04Ps[4] <= wkV2.x && (B1C04Ps[4] + B1C04Ps[6]) >= wkV2.x && B1C04Ps[5] <= wkV2.y && (B1C04Ps[5] + B1C04Ps[7]) >= wkV2.y) {
							xSldSE = 1;
							GameObject.Find("Cursor380").transform.position = new Vector3(80f, -25f, -110f);
						}
						if (CtrlSW == 10 && B2C21Ps[4] <= wkV2.x && (B2C21Ps[4] + B2C21Ps[6]) >= wkV2.x && B2C21Ps[5] <= wkV2.y && (B2C21Ps[5] + B2C21Ps[7]) >= wkV2.y) {
							xSldBtl = 1;
							GameObject.Find("Cursor380").transform.position = new Vector3(80f, 75f, -110f);
						}
					}
				}
				//タッチでのスライダー処理
				if (xSldBGM == 1 || xSldSE == 1 || xSldBtl == 1) {
					//＊移動中は枠消去
					GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
					// While dragging, Cursor080, 140 and 190 are parked, so Cursor380 is the
					// active cursor. Each Moved event updates xSyuten, and Ended moves the drag to
					// state 2.
					GameObject.Find("Cursor140").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor190").transform.position = new Vector3(0f, 0f, 100f);
					//＊スライダ再開
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Moved) { xSyuten = Input.GetTouch(0).position.x; }
					}
					if (Input.touchCount > 0) {
						if (Input.GetTouch(0).phase == TouchPhase.Ended) {
							if (xSldBGM == 1) { xSldBGM = 2; }
							if (xSldSE == 1) { xSldSE = 2; }
							if (xSldBtl == 1) { xSldBtl = 2; }
						}
					}
				}
			}
			//(l)マウスでの選択処理
			if (mouseSW == true) {
				if (Input.GetMouseButtonDown(0)) {
					Vector3 wkV2 = Input.mousePosition;
					xSyuten = wkV2.x;
					wkV2.y = Screen.height - wkV2.y;
					if (CtrlSW == 0 && B1C03Ps[4] <= wkV2.x && (B1C03Ps[4] + B1C03Ps[6]) >= wkV2.x && B1C03Ps[5] <= wkV2.y && (B1C03Ps[5] + B1C03Ps[7]) >= wkV2.y) {
						xSldBGM = 1;
						GameObject.Find("Cursor380").transform.position = new Vector3(80f, 75f, -110f);
					}
					if (CtrlSW == 0 && B1C04Ps[4] <= wkV2.x && (B1C04Ps[4] + B1C04Ps[6]) >= wkV2.x && B1C04Ps[5] <= wkV2.y && (B1C04Ps[5] + B1C04Ps[7]) >= wkV2.y) {
						xSldSE = 1;
						GameObject.Find("Cursor380").transform.position = new Vector3(80f, -25f, -110f);
					}
					if (CtrlSW == 10 && B2C21Ps[4] <= wkV2.x && (B2C21Ps[4] + B2C21Ps[6]) >= wkV2.x && B2C21Ps[5] <= wkV2.y && (B2C21Ps[5] + B2C21Ps[7]) >= wkV2.y) {
						xSldBtl = 1;
						GameObject.Find("Cursor380").transform.position = new Vector3(80f, 75f, -110f);
					}
				}
				//マウスでのスライダー処理
				if (xSldBGM == 1 || xSldSE == 1 || xSldBtl == 1) {
					//＊移動中は枠消去
					GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor140").transform.position = new Vector3(0f, 0f, 100f);
					GameObject.Find("Cursor190").transform.position = new Vector3(0f, 0f, 100f);
					//＊スライダ再開
					if (Input.GetMouseButton(0)) { xSyuten = Input.mousePosition.x; }
					// The mouse path mirrors touch: a held button updates xSyuten, and release
					// moves the drag to state 2.
					if (Input.GetMouseButtonUp(0)) {
						if (xSldBGM == 1) { xSldBGM = 2; }
						if (xSldSE == 1) { xSldSE = 2; }
						if (xSldBtl == 1) { xSldBtl = 2; }
					}
				}
			}
			//*スライダ対応
			if (xSldBGM == 1) {
				// Value = distance from the Rect's left edge divided by 300 × Screen.height / 640,
				// the track width scaled by screen height, then clamped to 0 to 1. Example: on a
				// 1280-pixel-high screen the divisor is 600, so a point 300 pixels right of the
				// left edge gives 0.5, shown as "50%".
				SvVolumeBGM = (xSyuten - B1C03Ps[4]) / (300 * Screen.height / 640f);
				if (SvVolumeBGM > 1f) { SvVolumeBGM = 1f; }
				if (SvVolumeBGM < 0f) { SvVolumeBGM = 0f; }
				BarBGSize[0] = SvVolumeBGM * 300;
				BarBGSize[1] = (BarBGSize[0] / 2) - 70;
				GameObject.Find("ConfigBar1").transform.localScale = new Vector3(BarBGSize[0], 16f, 1f);
				GameObject.Find("ConfigBar1").transform.position = new Vector3(BarBGSize[1], 82f, -110f);
				GameObject.Find("BGMKanri(Clone)").audio.volume = SvVolumeBGM;
				GameObject.Find("G01C23").guiText.text = Math.Floor(SvVolumeBGM * 100f) + "%";
			}
			if (xSldSE == 1) {
				SvVolumeSE = (xSyuten - B1C04Ps[4]) / (300 * Screen.height / 640f);
				if (SvVolumeSE > 1f) { SvVolumeSE = 1f; }
				if (SvVolumeSE < 0f) { SvVolumeSE = 0f; }
				BarSESize[0] = SvVolumeSE * 300;
				BarSESize[1] = (BarSESize[0] / 2) - 70;
				GameObject.Find("ConfigBar2").transform.localScale = new Vector3(BarSESize[0], 16f, 1f);
				GameObject.Find("ConfigBar2").transform.position = new Vector3(BarSESize[1], -18f, -110f);
				GameObject.Find("SEPlayer").audio.volume = SvVolumeSE;
				GameObject.Find("G01C33").guiText.text = Math.Floor(SvVolumeSE * 100f) + "%";
			}
			if (xSldBtl == 1) {
				// Wait value = pixels from the left edge × 640 / Screen.height, clamped to 0 to
				// 301. Example: 1280 pixels high and 200 pixels in gives 100, shown as "Wait:100".
				// 301 shows the input-wait text instead of a number. This bar reuses ConfigBar1.
				SvBtlResPonse = (short)((xSyuten - B2C21Ps[4]) * 640f / Screen.height);
				if (SvBtlResPonse > 301) { SvBtlResPonse = 301; }
				if (SvBtlResPonse < 0) { SvBtlResPonse = 0; }
				BarBtSize[0] = SvBtlResPonse;
				BarBtSize[1] = (BarBtSize[0] / 2) - 70;
				GameObject.Find("ConfigBar1").transform.localScale = new Vector3(BarBtSize[0], 16f, 1f);
				GameObject.Find("ConfigBar1").transform.position = new Vector3(BarBtSize[1], 82f, -110f);
				if (SvBtlResPonse == 301) { GameObject.Find("G02C23").guiText.text = "入力待ち"; }
				if (SvBtlResPonse <= 300) { GameObject.Find("G02C23").guiText.text = "Wait:" + SvBtlResPonse; }
			}
			// Release sets state 2 in the same call, so the value blocks above are skipped and the
			// drag ends here with the last moved value.
			if (xSldBGM == 2) { xSldBGM = 0; }
			if (xSldBtl == 2) { xSldBtl = 0; }
			if (xSldSE == 2) { xSldSE = 0; GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
		}

		//コントローラー配置変更（長押し処理）
		if (KeySetProc() == 8) { KeySW = 8; }

		//***************************************************************************************
		//[Key]**********************************************************************************
		//***************************************************************************************
		if (KeySW == 0) { return; }

		//↑
		if (KeySW == 1) {
			// Up parks the active cursor (z 100); then exactly one row rule below shows the next
			// cursor. The rules compare the snapshot SV180, so a cursor moved by one rule cannot
			// trigger another. Each tab's chain wraps from the header (292) to the footer (−260).
			// Example on tab 1: header goes to the footer, 180 to the header, 75 to row 180.
			if (CtrlSW <= 30) { wkCube.transform.position = new Vector3(SV180.x, SV180.y, 100f); }
			// On the receive screen, up returns focus to the password field.
			if (CtrlSW == 50) {
				GUI.FocusControl("wkName");
				GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, 100f);
			}
			if (CtrlSW == 0 && SV180.y == 292f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			if (CtrlSW == 0 && SV180.y == 180f) { GameObject.Find("Cursor140").transform.position = new Vector3(-232f, 292f, -110f); }
			if (CtrlSW == 0 && SV180.y == 75f) { GameObject.Find("Cursor190").transform.position = new Vector3(-15f, 180f, -110f); }
			if (CtrlSW == 0 && SV180.y == -25f) { GameObject.Find("Cursor380").transform.position = new Vector3(80f, 75f, -110f); }
			if (CtrlSW == 0 && SV180.y == -260f) { GameObject.Find("Cursor380").transform.position = new Vector3(80f, -25f, -110f); }
			//----------
			if (CtrlSW == 10 && SV180.y == 292f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f) { GameObject.Find("Cursor140").transform.position = new Vector3(-84f, 292f, -110f); }
			if (CtrlSW == 10 && SV180.y == 75f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == -25f) { GameObject.Find("Cursor380").transform.position = new Vector3(80f, 75f, -110f); }
			if (CtrlSW == 10 && SV180.y == -105f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -25f, -110f); }
			if (CtrlSW == 10 && SV180.y == -260f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -105f, -110f); }
			//----------
			if (CtrlSW == 20 && SV180.y == 292f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			if (CtrlSW == 20 && SV180.y == 180f) { GameObject.Find("Cursor140").transform.position = new Vector3(66f, 292f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 180f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == -60f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == -140f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -60f, -110f); }
			if (CtrlSW == 20 && SV180.y == -260f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -140f, -110f); }
			//----------
			if (CtrlSW == 30 && SV180.y == 292f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			if (CtrlSW == 30 && SV180.y == 180f) { GameObject.Find("Cursor140").transform.position = new Vector3(214f, 292f, -110f); }
			if (CtrlSW == 30 && SV180.y == 100f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 180f, -110f); }
			if (CtrlSW == 30 && SV180.y == 20f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 100f, -110f); }
			if (CtrlSW == 30 && SV180.y == -60f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 20f, -110f); }
			if (CtrlSW == 30 && SV180.y == -140f) { GameObject.Find("Cursor380").transform.position = new Vector3(90f, -60f, -110f); }
			if (CtrlSW == 30 && SV180.y == -260f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -140f, -110f); }

			// SE03 is the move sound, played for every up press even when no rule matched.
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		//↓
		if (KeySW == 2) {
			// Down mirrors the up chain. Example on tab 1: 292 goes to row 180, 180 to the BGM
			// slider at 75, 75 to the SE slider at −25, −25 to the footer, and the footer back to
			// the header.
			if (CtrlSW <= 30) { wkCube.transform.position = new Vector3(SV180.x, SV180.y, 100f); }
			if (CtrlSW == 0 && SV180.y == 292f) { GameObject.Find("Cursor190").transform.position = new Vector3(-15f, 180f, -110f); }
			if (CtrlSW == 0 && SV180.y == 180f) { GameObject.Find("Cursor380").transform.position = new Vector3(80f, 75f, -110f); }
			if (CtrlSW == 0 && SV180.y == 75f) { GameObject.Find("Cursor380").transform.position = new Vector3(80f, -25f, -110f); }
			if (CtrlSW == 0 && SV180.y == -25f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			if (CtrlSW == 0 && SV180.y == -260f) { GameObject.Find("Cursor140").transform.position = new Vector3(-232f, 292f, -110f); }
			//----------
			if (CtrlSW == 10 && SV180.y == 292f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f) { GameObject.Find("Cursor380").transform.position = new Vector3(80f, 75f, -110f); }
			if (CtrlSW == 10 && SV180.y == 75f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -25f, -110f); }
			if (CtrlSW == 10 && SV180.y == -25f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -105f, -110f); }
			if (CtrlSW == 10 && SV180.y == -105f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			if (CtrlSW == 10 && SV180.y == -260f) { GameObject.Find("Cursor140").transform.position = new Vector3(-84f, 292f, -110f); }
			//----------
			if (CtrlSW == 20 && SV180.y == 292f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 180f, -110f); }
			if (CtrlSW == 20 && SV180.y == 180f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -60f, -110f); }
			if (CtrlSW == 20 && SV180.y == -60f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -140f, -110f); }
			if (CtrlSW == 20 && SV180.y == -140f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			if (CtrlSW == 20 && SV180.y == -260f) { GameObject.Find("Cursor140").transform.position = new Vector3(66f, 292f, -110f); }
			//----------
			if (CtrlSW == 30 && SV180.y == 292f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 180f, -110f); }
			if (CtrlSW == 30 && SV180.y == 180f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 100f, -110f); }
			if (CtrlSW == 30 && SV180.y == 100f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 20f, -110f); }
			if (CtrlSW == 30 && SV180.y == 20f) { GameObject.Find("Cursor380").transform.position = new Vector3(90f, -60f, -110f); }
			if (CtrlSW == 30 && SV180.y == -60f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -140f, -110f); }
			if (CtrlSW == 30 && SV180.y == -140f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			if (CtrlSW == 30 && SV180.y == -260f) { GameObject.Find("Cursor140").transform.position = new Vector3(214f, 292f, -110f); }

			GameObject.Find("SEPlayer").SendMessage("SE03Play");
			return;
		}
		//←
		if (KeySW == 3) {
			//(l)書き換え対応
			short SliderFlSW = 0;

			// Left on the header row switches to the previous tab (tab 1 wraps to tab 4) with
			// InTabSW 1. Two-way rows swap sides; five-way rows step left and wrap from x −60 to
			// 260. Slider rows lower the value, as below.
			wkCube.transform.position = new Vector3(SV180.x, SV180.y, 100f);
			if (CtrlSW == 0 && SV180.y == 292f) { KeySW = 26; InTabSW = 1; }
			if (CtrlSW == 10 && SV180.y == 292f) { KeySW = 23; InTabSW = 1; }
			if (CtrlSW == 20 && SV180.y == 292f) { KeySW = 24; InTabSW = 1; }
			if (CtrlSW == 30 && SV180.y == 292f) { KeySW = 25; InTabSW = 1; }

			if (CtrlSW == 0 && SV180.y == 180f && SV180.x == -15f) { GameObject.Find("Cursor190").transform.position = new Vector3(175f, 180f, -110f); }
			if (CtrlSW == 0 && SV180.y == 180f && SV180.x == 175f) { GameObject.Find("Cursor190").transform.position = new Vector3(-15f, 180f, -110f); }
			// Slider rows re-show the parked cursor at z −110 and lower the volume by 0.0025 or
			// the wait by 1. SliderFlSW 1 means volume and 2 means wait.
			if (CtrlSW == 0 && SV180.y == 75f) { wkCube.transform.position = new Vector3(SV180.x, SV180.y, -110f); SvVolumeBGM -= 0.0025f; SliderFlSW = 1; }
			if (CtrlSW == 0 && SV180.y == -25f) { wkCube.transform.position = new Vector3(SV180.x, SV180.y, -110f); SvVolumeSE -= 0.0025f; SliderFlSW = 1; }

			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == -60f) { GameObject.Find("Cursor080").transform.position = new Vector3(260f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 20f) { GameObject.Find("Cursor080").transform.position = new Vector3(-60f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 100f) { GameObject.Find("Cursor080").transform.position = new Vector3(20f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 180f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 260f) { GameObject.Find("Cursor080").transform.position = new Vector3(180f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 75f) { wkCube.transform.position = new Vector3(SV180.x, SV180.y, -110f); SvBtlResPonse--; SliderFlSW = 2; }
			if (CtrlSW == 10 && SV180.y == -25f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -25f, -110f); }
			if (CtrlSW == 10 && SV180.y == -25f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -25f, -110f); }
			if (CtrlSW == 10 && SV180.y == -105f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -105f, -110f); }
			if (CtrlSW == 10 && SV180.y == -105f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -105f, -110f); }
			//----------
			if (CtrlSW == 20 && SV180.y == 180f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, 180f, -110f); }
			if (CtrlSW == 20 && SV180.y == 180f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 180f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == -60f) { GameObject.Find("Cursor080").transform.position = new Vector3(260f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 20f) { GameObject.Find("Cursor080").transform.position = new Vector3(-60f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 100f) { GameObject.Find("Cursor080").transform.position = new Vector3(20f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 180f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 260f) { GameObject.Find("Cursor080").transform.position = new Vector3(180f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == -60f) { GameObject.Find("Cursor080").transform.position = new Vector3(260f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 20f) { GameObject.Find("Cursor080").transform.position = new Vector3(-60f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 100f) { GameObject.Find("Cursor080").transform.position = new Vector3(20f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 180f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 260f) { GameObject.Find("Cursor080").transform.position = new Vector3(180f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == -60f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -60f, -110f); }
			if (CtrlSW == 20 && SV180.y == -60f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -60f, -110f); }
			if (CtrlSW == 20 && SV180.y == -140f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -140f, -110f); }
			if (CtrlSW == 20 && SV180.y == -140f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -140f, -110f); }
			//----------
			if (CtrlSW == 30 && SV180.y == 180f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, 180f, -110f); }
			if (CtrlSW == 30 && SV180.y == 180f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 180f, -110f); }
			if (CtrlSW == 30 && SV180.y == 100f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, 100f, -110f); }
			if (CtrlSW == 30 && SV180.y == 100f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 100f, -110f); }
			if (CtrlSW == 30 && SV180.y == 20f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, 20f, -110f); }
			if (CtrlSW == 30 && SV180.y == 20f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 20f, -110f); }
			if (CtrlSW == 30 && SV180.y == -140f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -140f, -110f); }
			if (CtrlSW == 30 && SV180.y == -140f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -140f, -110f); }
			//----------
			if (CtrlSW == 40 && SV180.y == -260f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, -110f); }
			if (CtrlSW == 40 && SV180.y == -260f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -260f, -110f); }
			if (CtrlSW == 50 && SV180.y == -260f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, -110f); }
			if (CtrlSW == 50 && SV180.y == -260f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -260f, -110f); }
			// On the reset question ErrCursor toggles between x −120 and 120. It becomes wkCube
			// through ErrorSW 1, not through its z.
			if (CtrlSW == 90 && SV180.y == -25f && SV180.x == 120f) { GameObject.Find("ErrCursor").transform.position = new Vector3(-120f, -25f, 110f); }
			if (CtrlSW == 90 && SV180.y == -25f && SV180.x == -120f) { GameObject.Find("ErrCursor").transform.position = new Vector3(120f, -25f, 110f); }
			// Footer row: the three buttons at x −190, 0 and 190 cycle. The send and receive
			// screens use x −5 and 185 on the same row, so their rules and these never both match.
			if (SV180.y == -260f && SV180.x == -190f) { GameObject.Find("Cursor190").transform.position = new Vector3(190f, -260f, -110f); }
			if (SV180.y == -260f && SV180.x == 0f) { GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -260f, -110f); }
			if (SV180.y == -260f && SV180.x == 190f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			// A slider step plays no move sound; SliderProc clamps and redraws the value instead.
			if (SliderFlSW == 0) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); }
			if (SliderFlSW >= 1) { SliderProc(SliderFlSW); }
		}
		//→
		if (KeySW == 4) {
			//(l)書き換え対応
			short SliderFlSW = 0;

			// Right mirrors left: the next tab (tab 4 wraps to tab 1), the other side of two-way
			// rows, a step right with wrap on five-way rows, and an increase on slider rows.
			wkCube.transform.position = new Vector3(SV180.x, SV180.y, 100f);
			if (CtrlSW == 0 && SV180.y == 292f) { KeySW = 24; InTabSW = 1; }
			if (CtrlSW == 10 && SV180.y == 292f) { KeySW = 25; InTabSW = 1; }
			if (CtrlSW == 20 && SV180.y == 292f) { KeySW = 26; InTabSW = 1; }
			if (CtrlSW == 30 && SV180.y == 292f) { KeySW = 23; InTabSW = 1; }

			if (CtrlSW == 0 && SV180.y == 180f && SV180.x == -15f) { GameObject.Find("Cursor190").transform.position = new Vector3(175f, 180f, -110f); }
			if (CtrlSW == 0 && SV180.y == 180f && SV180.x == 175f) { GameObject.Find("Cursor190").transform.position = new Vector3(-15f, 180f, -110f); }
			if (CtrlSW == 0 && SV180.y == 75f) { wkCube.transform.position = new Vector3(SV180.x, SV180.y, -110f); SvVolumeBGM += 0.0025f; SliderFlSW = 1; }
			if (CtrlSW == 0 && SV180.y == -25f) { wkCube.transform.position = new Vector3(SV180.x, SV180.y, -110f); SvVolumeSE += 0.0025f; SliderFlSW = 1; }

			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == -60f) { GameObject.Find("Cursor080").transform.position = new Vector3(20f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 20f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 100f) { GameObject.Find("Cursor080").transform.position = new Vector3(180f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 180f) { GameObject.Find("Cursor080").transform.position = new Vector3(260f, 180f, -110f); }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 260f) { GameObject.Find("Cursor080").transform.position = new Vector3(-60f, 180f, -110f); }
			// The wait rises by 1 per step, so with a held key at 60 frames per second it crosses
			// the whole 0 to 301 range in about 5 seconds.
			if (CtrlSW == 10 && SV180.y == 75f) { wkCube.transform.position = new Vector3(SV180.x, SV180.y, -110f); SvBtlResPonse++; SliderFlSW = 2; }
			if (CtrlSW == 10 && SV180.y == -25f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -25f, -110f); }
			if (CtrlSW == 10 && SV180.y == -25f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -25f, -110f); }
			if (CtrlSW == 10 && SV180.y == -105f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -105f, -110f); }
			if (CtrlSW == 10 && SV180.y == -105f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -105f, -110f); }
			//----------
			if (CtrlSW == 20 && SV180.y == 180f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, 180f, -110f); }
			if (CtrlSW == 20 && SV180.y == 180f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 180f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == -60f) { GameObject.Find("Cursor080").transform.position = new Vector3(20f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 20f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 100f) { GameObject.Find("Cursor080").transform.position = new Vector3(180f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 180f) { GameObject.Find("Cursor080").transform.position = new Vector3(260f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 260f) { GameObject.Find("Cursor080").transform.position = new Vector3(-60f, 100f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == -60f) { GameObject.Find("Cursor080").transform.position = new Vector3(20f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 20f) { GameObject.Find("Cursor080").transform.position = new Vector3(100f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 100f) { GameObject.Find("Cursor080").transform.position = new Vector3(180f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 180f) { GameObject.Find("Cursor080").transform.position = new Vector3(260f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 260f) { GameObject.Find("Cursor080").transform.position = new Vector3(-60f, 20f, -110f); }
			if (CtrlSW == 20 && SV180.y == -60f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -60f, -110f); }
			if (CtrlSW == 20 && SV180.y == -60f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -60f, -110f); }
			if (CtrlSW == 20 && SV180.y == -140f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -140f, -110f); }
			if (CtrlSW == 20 && SV180.y == -140f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -140f, -110f); }
			//----------
			if (CtrlSW == 30 && SV180.y == 180f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, 180f, -110f); }
			if (CtrlSW == 30 && SV180.y == 180f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 180f, -110f); }
			if (CtrlSW == 30 && SV180.y == 100f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, 100f, -110f); }
			if (CtrlSW == 30 && SV180.y == 100f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 100f, -110f); }
			if (CtrlSW == 30 && SV180.y == 20f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, 20f, -110f); }
			if (CtrlSW == 30 && SV180.y == 20f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, 20f, -110f); }
			if (CtrlSW == 30 && SV180.y == -140f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -140f, -110f); }
			if (CtrlSW == 30 && SV180.y == -140f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -140f, -110f); }
			//----------
			if (CtrlSW == 40 && SV180.y == -260f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, -110f); }
			if (CtrlSW == 40 && SV180.y == -260f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -260f, -110f); }
			if (CtrlSW == 50 && SV180.y == -260f && SV180.x == -5f) { GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, -110f); }
			if (CtrlSW == 50 && SV180.y == -260f && SV180.x == 185f) { GameObject.Find("Cursor190").transform.position = new Vector3(-5f, -260f, -110f); }
			if (CtrlSW == 90 && SV180.y == -25f && SV180.x == 120f) { GameObject.Find("ErrCursor").transform.position = new Vector3(-120f, -25f, 110f); }
			if (CtrlSW == 90 && SV180.y == -25f && SV180.x == -120f) { GameObject.Find("ErrCursor").transform.position = new Vector3(120f, -25f, 110f); }
			if (SV180.y == -260f && SV180.x == -190f) { GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f); }
			if (SV180.y == -260f && SV180.x == 0f) { GameObject.Find("Cursor190").transform.position = new Vector3(190f, -260f, -110f); }
			if (SV180.y == -260f && SV180.x == 190f) { GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -260f, -110f); }
			if (SliderFlSW == 0) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); }
			if (SliderFlSW >= 1) { SliderProc(SliderFlSW); }
		}
		//Z
		if (KeySW == 5) {
			// Z maps the selected item's position to the code of the same button, so keyboard and
			// tap go through the same queued path below.
			if (CtrlSW == 0 && SV180.y == 180f && SV180.x == -15f) { KeySW = 31; }    //31:左
			if (CtrlSW == 0 && SV180.y == 180f && SV180.x == 175f) { KeySW = 32; }    //32:右
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == -60f) { KeySW = 41; }   //41:左
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 20f) { KeySW = 42; }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 100f) { KeySW = 43; }
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 180f) { KeySW = 44; }   //44:右
			if (CtrlSW == 10 && SV180.y == 180f && SV180.x == 260f) { KeySW = 45; }   //45:右
			if (CtrlSW == 10 && SV180.y == -25f && SV180.x == -5f) { KeySW = 48; }    //48:左:ﾊﾞﾄﾙ自動おぼれる
			if (CtrlSW == 10 && SV180.y == -25f && SV180.x == 185f) { KeySW = 49; }   //49:右:ﾊﾞﾄﾙ自動にげる
			if (CtrlSW == 10 && SV180.y == -105f && SV180.x == -5f) { KeySW = 46; }   //46:左:ｺﾝﾄﾛｰﾙ表示しない
			if (CtrlSW == 10 && SV180.y == -105f && SV180.x == 185f) { KeySW = 47; }  //47:右:ｺﾝﾄﾛｰﾙ表示する
			if (CtrlSW == 20 && SV180.y == 180f && SV180.x == -5f) { KeySW = 51; }    //51:左:
			if (CtrlSW == 20 && SV180.y == 180f && SV180.x == 185f) { KeySW = 52; }   //52:右:
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == -60f) { KeySW = 53; }   //53:左
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 20f) { KeySW = 54; }    //54:左
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 100f) { KeySW = 55; }   //55:左
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 180f) { KeySW = 56; }   //56:左
			if (CtrlSW == 20 && SV180.y == 100f && SV180.x == 260f) { KeySW = 57; }   //57:右
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == -60f) { KeySW = 58; }    //58:左
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 20f) { KeySW = 59; }     //59:左
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 100f) { KeySW = 60; }    //60:左
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 180f) { KeySW = 61; }    //61:左
			if (CtrlSW == 20 && SV180.y == 20f && SV180.x == 260f) { KeySW = 62; }    //62:右
			if (CtrlSW == 20 && SV180.y == -60f && SV180.x == -5f) { KeySW = 63; }    //63:左:戦闘回避する
			if (CtrlSW == 20 && SV180.y == -60f && SV180.x == 185f) { KeySW = 64; }   //64:右:戦闘回避しない
			if (CtrlSW == 20 && SV180.y == -140f && SV180.x == -5f) { KeySW = 65; }   //65:左:
			if (CtrlSW == 20 && SV180.y == -140f && SV180.x == 185f) { KeySW = 66; }  //66:右:
			if (CtrlSW == 30 && SV180.y == 180f && SV180.x == -5f) { KeySW = 71; }    //71:左
			if (CtrlSW == 30 && SV180.y == 180f && SV180.x == 185f) { KeySW = 72; }   //72:右
			if (CtrlSW == 30 && SV180.y == 100f && SV180.x == -5f) { KeySW = 74; }    //74:左
			if (CtrlSW == 30 && SV180.y == 100f && SV180.x == 185f) { KeySW = 75; }   //75:右
			if (CtrlSW == 30 && SV180.y == 20f && SV180.x == -5f) { KeySW = 76; }     //76:左
			if (CtrlSW == 30 && SV180.y == 20f && SV180.x == 185f) { KeySW = 77; }    //77:右
			if (CtrlSW == 30 && SV180.y == -60f && SV180.x == 90f) { KeySW = 73; }    //73:左:
			if (CtrlSW == 30 && SV180.y == -140f && SV180.x == -5f) { KeySW = 78; }   //78:左:
			if (CtrlSW == 30 && SV180.y == -140f && SV180.x == 185f) { KeySW = 79; }  //79:右:
			if (CtrlSW == 40 && SV180.y == -260f && SV180.x == -5f) { KeySW = 101; }  //101:左:一方送信
			if (CtrlSW == 40 && SV180.y == -260f && SV180.x == 185f) { KeySW = 102; } //102:右:一方送信
			if (CtrlSW == 50 && SV180.y == -260f && SV180.x == -5f) { KeySW = 101; }  //101:左:一方受信
			if (CtrlSW == 50 && SV180.y == -260f && SV180.x == 185f) { KeySW = 102; } //102:右:一方受信
			if (CtrlSW == 90 && SV180.y == -25f && SV180.x == -120f) { KeySW = 91; }  //91:はい
			if (CtrlSW == 90 && SV180.y == -25f && SV180.x == 120f) { KeySW = 92; }   //92:いいえ

			if (SV180.y == -260f && SV180.x == -190f) { KeySW = 20; }	//ｺﾝﾄﾛｰﾙ表示
			// Footer row: x −190 gives 20 (defaults), 0 gives 21 (leave) and 190 gives 22 (save
			// and leave).
			if (SV180.y == -260f && SV180.x == 0f) { KeySW = 21; }	//戻！
			if (SV180.y == -260f && SV180.x == 190f) { KeySW = 22; }	//戻る
		}
		//X
		if (KeySW == 6) {
			// X on a tab queues code 21 at once (leave without saving), showing the cursor on the
			// middle footer item. On the send and receive screens it queues back (102); on the
			// reset question it queues no (92).
			if (CtrlSW <= 30) {
				GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
				GameObject.Find("Cursor140").transform.position = new Vector3(0f, 0f, 100f);
				GameObject.Find("Cursor380").transform.position = new Vector3(0f, 0f, 100f);
				GameObject.Find("Cursor190").transform.position = new Vector3(0f, -260f, -110f);
				EnterSW = 21;
			}
			if (CtrlSW == 40 || CtrlSW == 50) {
				GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, -110f);
				EnterSW = 102;
			}
			if (CtrlSW == 90) {
				GameObject.Find("ErrCursor").transform.position = new Vector3(120f, -25f, 110f);
				EnterSW = 92;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}
		//R:タイトルへ戻る
		if (KeySW == 7) { GameObject.Find("SEPlayer").SendMessage("SE04Play"); EnterSW = 7; return; }

		//M:disp help
		if (KeySW == 9) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); EnterSW = 9; return; }

		//S:controllerMode
		if (KeySW == 8) {
			// Code 8 (S key or short Pkey press) changes the pad layout and queues nothing.
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			CPositionSet.CtrlPositionChange();
		}

		//カーソル点滅終了
		if (KeySW >= 20 && KeySW <= 99) {
			// For every code from 20 to 99 all cursors are parked first; the block that follows
			// re-shows the right one on the chosen item, so a tap also leaves the cursor where the
			// choice was made.
			GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Cursor140").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Cursor190").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Cursor380").transform.position = new Vector3(0f, 0f, 100f);
		}
		//オプション:カーソル選択（左右）
		if (KeySW >= 20 && KeySW <= 22) {
			// Each block from here on sets the cursor, plays SE01, queues the code and returns;
			// Update applies the choice after the delay.
			if (KeySW == 20) { SV180 = new Vector3(-190f, -260f, -110f); }
			if (KeySW == 21) { SV180 = new Vector3(0f, -260f, -110f); }
			if (KeySW == 22) { SV180 = new Vector3(190f, -260f, -110f); }
			GameObject.Find("Cursor190").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//init:戦闘・迷宮・その他オプション
		if (KeySW >= 23 && KeySW <= 26) {
			// Header positions of the four tabs: x −232, −84, 66 and 214 at y 292, matching the
			// header checks in the left and right handling.
			if (KeySW == 23) { SV180 = new Vector3(-232f, 292f, -110f); }
			if (KeySW == 24) { SV180 = new Vector3(-84f, 292f, -110f); }
			if (KeySW == 25) { SV180 = new Vector3(66f, 292f, -110f); }
			if (KeySW == 26) { SV180 = new Vector3(214f, 292f, -110f); }
			GameObject.Find("Cursor140").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//カーソル選択・戦闘メッセージ表示（左右）
		if (KeySW >= 31 && KeySW <= 32) {
			// Codes 31 and 32 put Cursor190 at x −15 or 175 on row 180, the two columns of tab 1.
			if (KeySW == 31) { SV180 = new Vector3(-15f, 180f, -110f); }
			if (KeySW == 32) { SV180 = new Vector3(175f, 180f, -110f); }
			GameObject.Find("Cursor190").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//カーソル選択・あらゆるウエイト値（左から右）
		if (KeySW >= 41 && KeySW <= 45) {
			// SvKeyResponse is set here, before EnterSW, so the wait for this very choice already
			// uses the new value. Example: choosing 45 makes the delay 10 calls instead of, say,
			// 40.
			if (KeySW == 41) { SV180 = new Vector3(-60f, 180f, -110f); SvKeyResponse = 80; }
			if (KeySW == 42) { SV180 = new Vector3(20f, 180f, -110f); SvKeyResponse = 60; }
			if (KeySW == 43) { SV180 = new Vector3(100f, 180f, -110f); SvKeyResponse = 40; }
			if (KeySW == 44) { SV180 = new Vector3(180f, 180f, -110f); SvKeyResponse = 20; }
			if (KeySW == 45) { SV180 = new Vector3(260f, 180f, -110f); SvKeyResponse = 10; }
			GameObject.Find("Cursor080").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//カーソル選択・アイテム取得時エフェクト表示（左右）
		if (KeySW >= 46 && KeySW <= 47) {
			// The value is stored here as well as in Update, so the pad-image check in OnGUI uses
			// it during the delay.
			if (KeySW == 46) { SV180 = new Vector3(-5f, -105f, -110f); SvKeyImgFlSW = 0; }
			if (KeySW == 47) { SV180 = new Vector3(185f, -105f, -110f); SvKeyImgFlSW = 1; }
			GameObject.Find("Cursor190").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//カーソル選択・（左右）
		if (KeySW >= 48 && KeySW <= 49) {
			// SvBbuttonRun is stored here and again in Update when the delay ends.
			if (KeySW == 48) { SV180 = new Vector3(-5f, -25f, -110f); SvBbuttonRun = 0; }
			if (KeySW == 49) { SV180 = new Vector3(185f, -25f, -110f); SvBbuttonRun = 1; }
			GameObject.Find("Cursor190").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//カーソル選択・12ステップ表示（左右）
		if (KeySW >= 51 && KeySW <= 52) {
			if (KeySW == 51) { SV180 = new Vector3(-5f, 180f, -110f); }
			if (KeySW == 52) { SV180 = new Vector3(185f, 180f, -110f); }
			GameObject.Find("Cursor190").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//移動速度（今・低・少・基・多・強）
		if (KeySW >= 53 && KeySW <= 62) {
			// Five-way rows place Cursor080 at x −60, 20, 100, 180 or 260; walking uses row 100
			// and turning row 20.
			if (KeySW == 53) { SV180 = new Vector3(-60f, 100f, -110f); }   //3倍速
			if (KeySW == 54) { SV180 = new Vector3(20f, 100f, -110f); }    //4倍速
			if (KeySW == 55) { SV180 = new Vector3(100f, 100f, -110f); }   //6倍速
			if (KeySW == 56) { SV180 = new Vector3(180f, 100f, -110f); }   //15倍速
			if (KeySW == 57) { SV180 = new Vector3(260f, 100f, -110f); }   //25倍速
			if (KeySW == 58) { SV180 = new Vector3(-60f, 20f, -110f); }    //3倍速
			if (KeySW == 59) { SV180 = new Vector3(20f, 20f, -110f); }     //4倍速
			if (KeySW == 60) { SV180 = new Vector3(100f, 20f, -110f); }    //6倍速
			if (KeySW == 61) { SV180 = new Vector3(180f, 20f, -110f); }    //15倍速
			if (KeySW == 62) { SV180 = new Vector3(260f, 20f, -110f); }    //25倍速
			GameObject.Find("Cursor080").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//戦闘回避
		if (KeySW >= 63 && KeySW <= 66) {
			// Codes 63 and 64 use row −60, codes 65 and 66 row −140, both with Cursor190 at x −5
			// or 185.
			if (KeySW == 63) { SV180 = new Vector3(-5f, -60f, -110f); }
			if (KeySW == 64) { SV180 = new Vector3(185f, -60f, -110f); }
			if (KeySW == 65) { SV180 = new Vector3(-5f, -140f, -110f); }
			if (KeySW == 66) { SV180 = new Vector3(185f, -140f, -110f); }
			GameObject.Find("Cursor190").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//項目1/その他
		if ((KeySW >= 71 && KeySW <= 72) || (KeySW >= 74 && KeySW <= 79)) {
			if (KeySW == 71) { SV180 = new Vector3(-5f, 180f, -110f); }
			if (KeySW == 72) { SV180 = new Vector3(185f, 180f, -110f); }
			if (KeySW == 74) { SV180 = new Vector3(-5f, 100f, -110f); }
			if (KeySW == 75) { SV180 = new Vector3(185f, 100f, -110f); }
			if (KeySW == 76) { SV180 = new Vector3(-5f, 20f, -110f); }
			if (KeySW == 77) { SV180 = new Vector3(185f, 20f, -110f); }
			if (KeySW == 78) { SV180 = new Vector3(-5f, -140f, -110f); }
			if (KeySW == 79) { SV180 = new Vector3(185f, -140f, -110f); }
			GameObject.Find("Cursor190").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			// In free mode codes 78 and 79 become 0, so EnterSW is set to 0 and nothing is queued.
			// Otherwise the chosen label is highlighted at once.
			if (UDB.FreeMode == true) {		//フリーモードの時は（一方送信：一方受信 は実行できません）
				if (KeySW == 78) { KeySW = 0; }
				if (KeySW == 79) { KeySW = 0; }
			} else {
				if (KeySW == 78) { GameObject.Find("G04C51").guiText.material.color = KDB.Iro[0]; }
				if (KeySW == 79) { GameObject.Find("G04C52").guiText.material.color = KDB.Iro[0]; }
			}
			//***
			EnterSW = KeySW;
			return;
		}
		//項目2/その他
		if (KeySW == 73) {
			// The reset item is the only choice on tab 4 that uses Cursor380, at (90, −60).
			SV180 = new Vector3(90f, -60f, -110f);
			GameObject.Find("Cursor380").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//転送設定Q/回答
		if (KeySW >= 91 && KeySW <= 93) {
			// 91 and 92 move ErrCursor to yes or no; 93 moves it far above the screen (y 4000)
			// while the title loads.
			if (KeySW == 91) { SV180 = new Vector3(-120f, -25f, 110f); }
			if (KeySW == 92) { SV180 = new Vector3(120f, -25f, 110f); }
			if (KeySW == 93) { SV180 = new Vector3(0f, 4000f, 100f); }
			GameObject.Find("ErrCursor").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
		//定期転送データ転送・受信
		if (KeySW >= 101 && KeySW <= 102) {
			// The send and receive screens share these two cursor positions: x −5 starts the
			// transfer and x 185 goes back.
			if (KeySW == 101) { SV180 = new Vector3(-5f, -260f, -110f); }
			if (KeySW == 102) { SV180 = new Vector3(185f, -260f, -110f); }
			GameObject.Find("Cursor190").transform.position = SV180;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = KeySW;
			return;
		}
	}

	//***************************************************************************************
	//[Slider]*******************************************************************************
	//***************************************************************************************
	void SliderProc(short OptSW)
	{
		//音量関係の時はスライダが動きます
		if (OptSW == 1) {
			// Redraws after a key or pad step. OptSW 1 clamps both volumes to 0 to 1 and updates
			// both bars, audio sources and percent texts. Example: BGM 0.999 + 0.0025 = 1.0015,
			// which is clamped to 1 and shown as "100%".
			if (SvVolumeBGM > 1f) { SvVolumeBGM = 1f; }
			if (SvVolumeBGM < 0f) { SvVolumeBGM = 0f; }
			if (SvVolumeSE > 1f) { SvVolumeSE = 1f; }
			if (SvVolumeSE < 0f) { SvVolumeSE = 0f; }
			BarBGSize[0] = SvVolumeBGM * 300;
			BarBGSize[1] = (BarBGSize[0] / 2) - 70;
			BarSESize[0] = SvVolumeSE * 300;
			BarSESize[1] = (BarSESize[0] / 2) - 70;
			GameObject.Find("ConfigBar1").transform.localScale = new Vector3(BarBGSize[0], 16f, 1f);
			GameObject.Find("ConfigBar2").transform.localScale = new Vector3(BarSESize[0], 16f, 1f);
			GameObject.Find("ConfigBar1").transform.position = new Vector3(BarBGSize[1], 82f, -110f);
			GameObject.Find("ConfigBar2").transform.position = new Vector3(BarSESize[1], -18f, -110f);
			GameObject.Find("BGMKanri(Clone)").audio.volume = SvVolumeBGM;
			GameObject.Find("SEPlayer").audio.volume = SvVolumeSE;
			GameObject.Find("G01C23").guiText.text = Math.Floor(SvVolumeBGM * 100f) + "%";
			GameObject.Find("G01C33").guiText.text = Math.Floor(SvVolumeSE * 100f) + "%";
		}
		// OptSW 2 clamps the wait to 0 to 301 and redraws ConfigBar1 and its text; 301 shows the
		// input-wait text.
		if (OptSW == 2) {
			if (SvBtlResPonse > 301) { SvBtlResPonse = 301; }
			if (SvBtlResPonse < 0) { SvBtlResPonse = 0; }
			BarBtSize[0] = SvBtlResPonse;
			BarBtSize[1] = (BarBtSize[0] / 2) - 70;
			GameObject.Find("ConfigBar1").transform.localScale = new Vector3(BarBtSize[0], 16f, 1f);
			GameObject.Find("ConfigBar1").transform.position = new Vector3(BarBtSize[1], 82f, -110f);
			if (SvBtlResPonse == 301) { GameObject.Find("G02C23").guiText.text = "入力待ち"; }
			if (SvBtlResPonse <= 300) { GameObject.Find("G02C23").guiText.text = "Wait:" + SvBtlResPonse; }
		}
	}

	//***************************************************************************************
	//[画面表示]******************************************************************************
	//***************************************************************************************
	void ObjSetting(short OptSW)
	{
		// Draws one screen after ObjVisible has cleared everything: the header texts, the screen's
		// buttons and labels, colours taken from the working values, and its frame at z −100. The
		// cursor goes on the first row at the x of the current choice, or on the tab header when
		// InTabSW is 1. OptSW 0 to 3 are the tabs; 4 and 5 are the send and receive screens.
		float wkNowY = 0f;

		//ヘッダー文字表示
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("G00C00"), G0C00Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("G00C01"), G0C01Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("G00C02"), G0C02Ps);

		//オプション:戦闘
		if (OptSW == 0) {
			// Tab 1 lays out the two first-row buttons and the two slider hit areas, B1C03Ps and
			// B1C04Ps.
			CPositionSet.GUIButtonPositionSetting(B1C01Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B1C02Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B1C03Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B1C04Ps, 0f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C10"), G1C10Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C11"), G1C11Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C12"), G1C12Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C20"), G1C20Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C21"), G1C21Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C22"), G1C22Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C23"), G1C23Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C30"), G1C30Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C31"), G1C31Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C32"), G1C32Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C33"), G1C33Ps);

			// The same bar geometry as in Start, also moving both bars to their centre x, since
			// ObjVisible parked them at x 0.
			BarBGSize[0] = SvVolumeBGM * 300;
			BarBGSize[1] = (BarBGSize[0] / 2) - 70;
			BarSESize[0] = SvVolumeSE * 300;
			BarSESize[1] = (BarSESize[0] / 2) - 70;
			GameObject.Find("ConfigBar1").transform.localScale = new Vector3(BarBGSize[0], 16f, 1f);
			GameObject.Find("ConfigBar2").transform.localScale = new Vector3(BarSESize[0], 16f, 1f);
			GameObject.Find("ConfigBar1").transform.position = new Vector3(BarBGSize[1], 82f, -110f);
			GameObject.Find("ConfigBar2").transform.position = new Vector3(BarSESize[1], -18f, -110f);
			GameObject.Find("G01C23").guiText.text = Math.Floor(SvVolumeBGM * 100f) + "%";
			GameObject.Find("G01C33").guiText.text = Math.Floor(SvVolumeSE * 100f) + "%";
			// wkNowY holds the x of the first-row cursor column (−15 or 175) chosen from
			// SvSaveAuto, despite its name.
			if (SvSaveAuto == 0) { GameObject.Find("G01C12").guiText.material.color = KDB.Iro[4]; wkNowY = -15f; }	//ﾒｯｾｰｼﾞ停止
			if (SvSaveAuto == 1) { GameObject.Find("G01C11").guiText.material.color = KDB.Iro[4]; wkNowY = 175f; }	//ﾒｯｾｰｼﾞ表示

			// ConfigWaku1 and the two slider frames come forward to z −100 and −105, in front of
			// the bars parked by ObjVisible.
			GameObject.Find("ConfigWaku1").transform.position = new Vector3(0f, 0f, -100f);
			GameObject.Find("ConfigBar1Waku").transform.position = new Vector3(80f, 82f, -105f);
			GameObject.Find("ConfigBar2Waku").transform.position = new Vector3(80f, -18f, -105f);
			// With InTabSW 0 the cursor lands on the first row; with 1 it lands on the tab-1
			// header at x −232.
			if (InTabSW == 0) { GameObject.Find("Cursor190").transform.position = new Vector3(wkNowY, 180f, -110f); }
			if (InTabSW == 1) { GameObject.Find("Cursor140").transform.position = new Vector3(-232f, 292f, -110f); }
		}

		//オプション:待ち
		if (OptSW == 1) {
			// Tab 2 lays out five wait choices, the wait slider hit area B2C21Ps and two two-way
			// rows.
			CPositionSet.GUIButtonPositionSetting(B2C11Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B2C12Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B2C13Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B2C14Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B2C15Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B2C21Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B2C31Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B2C32Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B2C41Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B2C42Ps, 0f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C10"), G2C10Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C11"), G2C11Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C12"), G2C12Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C13"), G2C13Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C14"), G2C14Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C15"), G2C15Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C20"), G2C20Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C21"), G2C21Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C22"), G2C22Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C23"), G2C23Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C30"), G2C30Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C31"), G2C31Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C32"), G2C32Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C40"), G2C40Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C41"), G2C41Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C42"), G2C42Ps);

			// Tab 2 reuses ConfigBar1 for the wait, sized from the raw value and positioned like
			// the BGM bar.
			BarBtSize[0] = SvBtlResPonse;
			BarBtSize[1] = (BarBtSize[0] / 2) - 70;
			GameObject.Find("ConfigBar1").transform.localScale = new Vector3(BarBtSize[0], 16f, 1f);
			GameObject.Find("ConfigBar1").transform.position = new Vector3(BarBtSize[1], 82f, -110f);
			GameObject.Find("G02C11").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C12").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C13").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C14").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C15").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C31").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C32").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C41").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G02C42").guiText.material.color = KDB.Iro[4];
			if (SvBtlResPonse == 301) { GameObject.Find("G02C23").guiText.text = "入力待ち"; }
			if (SvBtlResPonse <= 300) { GameObject.Find("G02C23").guiText.text = "Wait:" + SvBtlResPonse; }
			// A SvKeyResponse other than 80, 60, 40, 20 or 10 leaves wkNowY at 0, which matches
			// none of the Cursor080 columns used by the left and right rules.
			if (SvKeyResponse == 80) { GameObject.Find("G02C11").guiText.material.color = KDB.Iro[0]; wkNowY = -60f; }
			if (SvKeyResponse == 60) { GameObject.Find("G02C12").guiText.material.color = KDB.Iro[0]; wkNowY = 20f; }
			if (SvKeyResponse == 40) { GameObject.Find("G02C13").guiText.material.color = KDB.Iro[0]; wkNowY = 100f; }
			if (SvKeyResponse == 20) { GameObject.Find("G02C14").guiText.material.color = KDB.Iro[0]; wkNowY = 180f; }
			if (SvKeyResponse == 10) { GameObject.Find("G02C15").guiText.material.color = KDB.Iro[0]; wkNowY = 260f; }
			if (SvBbuttonRun == 0) { GameObject.Find("G02C31").guiText.material.color = KDB.Iro[0]; }
			if (SvBbuttonRun == 1) { GameObject.Find("G02C32").guiText.material.color = KDB.Iro[0]; }
			if (SvKeyImgFlSW == 0) { GameObject.Find("G02C41").guiText.material.color = KDB.Iro[0]; }
			if (SvKeyImgFlSW == 1) { GameObject.Find("G02C42").guiText.material.color = KDB.Iro[0]; }

			GameObject.Find("ConfigWaku2").transform.position = new Vector3(0f, 0f, -100f);
			GameObject.Find("ConfigBar1Waku").transform.position = new Vector3(80f, 82f, -105f);
			if (InTabSW == 0) { GameObject.Find("Cursor080").transform.position = new Vector3(wkNowY, 180f, -110f); }
			if (InTabSW == 1) { GameObject.Find("Cursor140").transform.position = new Vector3(-84f, 292f, -110f); }
		}

		//オプション:迷宮
		if (OptSW == 2) {
			// Tab 3 lays out one two-way row, two five-way speed rows and two more two-way rows.
			CPositionSet.GUIButtonPositionSetting(B3C11Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C12Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C21Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C22Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C23Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C24Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C25Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C31Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C32Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C33Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C34Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C35Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C41Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C42Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C51Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B3C52Ps, 0f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C10"), G3C10Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C11"), G3C11Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C12"), G3C12Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C20"), G3C20Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C21"), G3C21Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C22"), G3C22Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C23"), G3C23Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C24"), G3C24Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C25"), G3C25Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C30"), G3C30Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C31"), G3C31Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C32"), G3C32Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C33"), G3C33Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C34"), G3C34Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C35"), G3C35Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C40"), G3C40Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C41"), G3C41Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C42"), G3C42Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C50"), G3C50Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C51"), G3C51Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C52"), G3C52Ps);

			// All labels go to Iro[4] first; the blocks below then highlight the stored value of
			// each row with Iro[0].
			GameObject.Find("G03C11").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C12").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C21").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C22").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C23").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C24").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C25").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C31").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C32").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C33").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C34").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C35").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C41").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C42").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C51").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G03C52").guiText.material.color = KDB.Iro[4];
			if (SvWireFrameSW == 0) { GameObject.Find("G03C11").guiText.material.color = KDB.Iro[0]; wkNowY = -5f; }         //非表示
			if (SvWireFrameSW == 1) { GameObject.Find("G03C12").guiText.material.color = KDB.Iro[0]; wkNowY = 185f; }        //表示
			if (SvDgnSikaiSW == 0) { GameObject.Find("G03C41").guiText.material.color = KDB.Iro[0]; }                        //クリア
			if (SvDgnSikaiSW == 1) { GameObject.Find("G03C42").guiText.material.color = KDB.Iro[0]; }                        //復活
			if (SvDgnSpecSW == 0) { GameObject.Find("G03C51").guiText.material.color = KDB.Iro[0]; }                         //通常
			if (SvDgnSpecSW == 1) { GameObject.Find("G03C52").guiText.material.color = KDB.Iro[0]; }                         //高速
			// Only the values 1, 2, 4, 5 and 10 have a label; the comments beside them are kept as
			// written.
			if (SvDgnMoveSW == 1) { GameObject.Find("G03C21").guiText.material.color = KDB.Iro[0]; }                         //今のまま
			if (SvDgnMoveSW == 2) { GameObject.Find("G03C22").guiText.material.color = KDB.Iro[0]; }                         //低速(倍速)
			if (SvDgnMoveSW == 4) { GameObject.Find("G03C23").guiText.material.color = KDB.Iro[0]; }                         //少し速く(倍速)
			if (SvDgnMoveSW == 5) { GameObject.Find("G03C24").guiText.material.color = KDB.Iro[0]; }                         //基準(倍速)
			if (SvDgnMoveSW == 10) { GameObject.Find("G03C25").guiText.material.color = KDB.Iro[0]; }                        //速く(倍速)
			if (SvDgnSenkSW == 1) { GameObject.Find("G03C31").guiText.material.color = KDB.Iro[0]; }                         //今のまま
			if (SvDgnSenkSW == 2) { GameObject.Find("G03C32").guiText.material.color = KDB.Iro[0]; }                         //低速(倍速)
			if (SvDgnSenkSW == 4) { GameObject.Find("G03C33").guiText.material.color = KDB.Iro[0]; }                         //少し速く(倍速)
			if (SvDgnSenkSW == 5) { GameObject.Find("G03C34").guiText.material.color = KDB.Iro[0]; }                         //基準(倍速)
			if (SvDgnSenkSW == 10) { GameObject.Find("G03C35").guiText.material.color = KDB.Iro[0]; }                        //速く(倍速)

			GameObject.Find("ConfigWaku3").transform.position = new Vector3(0f, 0f, -100f);
			if (InTabSW == 0) { GameObject.Find("Cursor190").transform.position = new Vector3(wkNowY, 180f, -110f); }
			if (InTabSW == 1) { GameObject.Find("Cursor140").transform.position = new Vector3(66f, 292f, -110f); }
		}

		//オプション:その他
		if (OptSW == 3) {
			// Tab 4 lays out three two-way rows, the single reset button B4C41Ps and the send and
			// receive buttons.
			CPositionSet.GUIButtonPositionSetting(B4C11Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B4C12Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B4C21Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B4C22Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B4C31Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B4C32Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B4C41Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B4C51Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B4C52Ps, 0f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C10"), G4C10Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C11"), G4C11Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C12"), G4C12Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C20"), G4C20Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C21"), G4C21Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C22"), G4C22Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C30"), G4C30Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C31"), G4C31Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C32"), G4C32Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C40"), G4C40Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C41"), G4C41Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C50"), G4C50Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C51"), G4C51Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C52"), G4C52Ps);

			GameObject.Find("G04C11").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C12").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C21").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C22").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C31").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C32").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C51").guiText.material.color = KDB.Iro[4];
			GameObject.Find("G04C52").guiText.material.color = KDB.Iro[4];
			//***
			if (UDB.FreeMode == true) {
				// In free mode both transfer labels show a placeholder; OnGUI also blocks their
				// codes.
				GameObject.Find("G04C51").guiText.text = "【────】";		//一方送信：準備中
				GameObject.Find("G04C52").guiText.text = "【────】";		//一方受信：準備中
			}
			if (SvDayStepSW == 0) { GameObject.Find("G04C11").guiText.material.color = KDB.Iro[0]; wkNowY = -5f; }
			if (SvDayStepSW == 1) { GameObject.Find("G04C12").guiText.material.color = KDB.Iro[0]; wkNowY = 185f; }
			if (SvSozaiAuto == 0) { GameObject.Find("G04C21").guiText.material.color = KDB.Iro[0]; }
			if (SvSozaiAuto == 1) { GameObject.Find("G04C22").guiText.material.color = KDB.Iro[0]; }
			// SvKDBRateSW 1 highlights the left label and 0 the right, matching codes 76 and 77.
			if (SvKDBRateSW == 1) { GameObject.Find("G04C31").guiText.material.color = KDB.Iro[0]; }
			if (SvKDBRateSW == 0) { GameObject.Find("G04C32").guiText.material.color = KDB.Iro[0]; }

			GameObject.Find("ConfigWaku4").transform.position = new Vector3(0f, 0f, -100f);
			if (InTabSW == 0) { GameObject.Find("Cursor190").transform.position = new Vector3(wkNowY, 180f, -110f); }
			if (InTabSW == 1) { GameObject.Find("Cursor140").transform.position = new Vector3(214f, 292f, -100f); }
		}

		//一方:送信/受信
		if (OptSW == 4 || OptSW == 5) {
			// The send and receive screens park the header texts and reuse ConfigWaku4. Cursor190
			// starts on the back button at x 185, so a stray confirm does not start a transfer.
			string LocStr = string.Empty;
			CPositionSet.GUIButtonPositionSetting(B5C21Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(B5C22Ps, 0f);
			CPositionSet.GUIButtonPositionSetting(BPnm1p, 0f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C10"), G5C10Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C20"), G5C20Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C21"), G5C21Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C22"), G5C22Ps);
			GameObject.Find("G00C00").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("G00C01").guiText.pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("G00C02").guiText.pixelOffset = new Vector2(-99f, -99f);

			GameObject.Find("ConfigWaku4").transform.position = new Vector3(0f, 0f, -100f);
			GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, -110f);
			//***
			if (OptSW == 4) {
				// The send screen shows only explanatory text and its two buttons; the password
				// box stays parked.
				LocStr = LocStr + "【端末移動の為にデータをサーバーに送信します】" + '\n' + '\n';
				LocStr = LocStr + "送信したデータは２４時間後にクリアされますので" + '\n';
				LocStr = LocStr + "お早めにデータ受信を行ってください。" + '\n';
				LocStr = LocStr + "データ送信が正常終了するとパスワードが表示され" + '\n';
				LocStr = LocStr + "ます。表示されたパスワードをメモしてください。" + '\n';
				LocStr = LocStr + "データを受信する際に必要となります。" + '\n';
				LocStr = LocStr + string.Empty + '\n';
				LocStr = LocStr + string.Empty + '\n';
				LocStr = LocStr + string.Empty + '\n';
				GameObject.Find("G05C10").guiText.text = LocStr;
				GameObject.Find("G05C20").guiText.text = "＊データ送信";
				GameObject.Find("G05C21").guiText.text = "【送信する】";
				GameObject.Find("G05C22").guiText.text = "【ひとつ戻る】";
			}
			if (OptSW == 5) {
				LocStr = LocStr + "【端末移動後にデータをサーバーから受信します】" + '\n' + '\n';
				LocStr = LocStr + "事前にデータを送信する必要があります。送信した" + '\n';
				LocStr = LocStr + "データは送信から２４時間後にクリアされますので" + '\n';
				LocStr = LocStr + "お早めに受信を行ってください。" + '\n' + '\n';
				LocStr = LocStr + "送信時に表示されたパスワードを下枠に入力した後" + '\n';
				LocStr = LocStr + "で「受信する」を選んでください。" + '\n' + '\n';
				LocStr = LocStr + "［※注意］受信は３回までしかできません。" + '\n';
				LocStr = LocStr + "　　　　　処理中は休止状態にしないでください。" + '\n';
				GameObject.Find("G05C10").guiText.text = LocStr;
				GameObject.Find("G05C20").guiText.text = "＊データ受信";
				GameObject.Find("G05C21").guiText.text = "【受信する】";
				GameObject.Find("G05C22").guiText.text = "【ひとつ戻る】";
				// Only the receive screen brings NameCube forward, behind the password field.
				GameObject.Find("NameCube").transform.position = new Vector3(0f, -118f, -110f);
			}
		}
	}

	//***************************************************************************************
	//[画面表示]******************************************************************************
	//***************************************************************************************
	void ObjVisible()
	{
		//パネル類
		GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
		// Resets the whole layout: cursors parked at z 100, tab frames at z 200, slider frames at
		// 205, bars at 210, NameCube at 100, and every option text at offset (−99, −99). Each
		// ObjSetting call in Update comes right after it.
		GameObject.Find("Cursor140").transform.position = new Vector3(0f, 0f, 100f);
		GameObject.Find("Cursor190").transform.position = new Vector3(0f, 0f, 100f);
		GameObject.Find("Cursor380").transform.position = new Vector3(0f, 0f, 100f);
		GameObject.Find("ConfigWaku1").transform.position = new Vector3(0f, 0f, 200f);
		GameObject.Find("ConfigWaku2").transform.position = new Vector3(0f, 0f, 200f);
		GameObject.Find("ConfigWaku3").transform.position = new Vector3(0f, 0f, 200f);
		GameObject.Find("ConfigWaku4").transform.position = new Vector3(0f, 0f, 200f);
		// The slider frames keep their x and y and change only z, so ObjSetting brings them back
		// by z alone.
		GameObject.Find("ConfigBar1Waku").transform.position = new Vector3(80f, 82f, 205f);
		GameObject.Find("ConfigBar2Waku").transform.position = new Vector3(80f, -18f, 205f);
		GameObject.Find("ConfigBar1").transform.position = new Vector3(0f, 82f, 210f);
		GameObject.Find("ConfigBar2").transform.position = new Vector3(0f, -18f, 210f);
		GameObject.Find("NameCube").transform.position = new Vector3(0f, -118f, 100f);
		//テキスト類
		GameObject.Find("G01C10").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C11").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C12").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C20").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C21").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C22").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C23").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C30").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C31").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C32").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G01C33").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C10").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C11").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C12").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C13").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C14").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C15").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C20").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C21").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C22").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C23").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C30").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C31").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C32").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C40").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C41").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G02C42").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C10").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C11").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C12").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C20").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C21").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C22").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C23").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C24").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C25").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C30").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C31").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C32").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C33").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C34").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C35").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C40").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C41").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C42").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C50").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C51").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G03C52").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C10").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C11").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C12").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C20").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C21").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C22").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C30").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C31").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C32").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C40").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C41").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C50").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C51").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G04C52").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G05C10").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G05C11").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G05C12").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G05C20").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G05C21").guiText.pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("G05C22").guiText.pixelOffset = new Vector2(-99f, -99f);
	}

	//***************************************************************************************
	//[KeySetProc]***************************************************************************
	//***************************************************************************************
	short KeySetProc()
	{
		// Called from OnGUI on every call that reaches the slider block. It checks the Pkey area:
		// a press there sets TwTime to one second ahead. A release before the deadline returns 8,
		// which OnGUI uses as KeySW. Holding past the deadline opens UDB.WebAccess.TweetURL
		// without waiting for release. Both paths show key image 8 and clear TwTime.
		short ret = 0;

		//(l)タッチでのtwitter
		if (mouseSW == false && Input.touchCount > 0) {
			// Only touch 0 is checked, with y flipped into GUI space as in the slider code.
			Vector2 wkV2 = Input.GetTouch(0).position;
			wkV2.y = Screen.height - wkV2.y;
			if (KDB.KDB02CtrlBtn.Pkey[4] <= wkV2.x && (KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= wkV2.x &&
				KDB.KDB02CtrlBtn.Pkey[5] <= wkV2.y && (KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= wkV2.y) {
				//*Twitter判定
				if (Input.touchCount > 0) {
					// Example: a press at Time.time 12.0 sets TwTime to 13.0. A release at 12.4
					// returns 8; still holding at 13.1 opens the URL.
					if (Input.GetTouch(0).phase == TouchPhase.Began) { TwTime = Time.time + 1f; }
				}
				// The deadline test runs only while the touch is inside the area, so a finger that
				// slides out leaves TwTime set until the next press there.
				if (TwTime > 0f) {
					if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
						if (TwTime >= Time.time) { CPositionSet.KeyImgDisp(8); TwTime = 0f; ret = 8; }
					} else {
						if (TwTime < Time.time) { Application.OpenURL(UDB.WebAccess.TweetURL); CPositionSet.KeyImgDisp(8); TwTime = 0f; }
					}
				}
			}
		}
		//(l)マウスでのtwitter
		if (mouseSW == true) {
			Vector2 wkV2 = (Vector2)(Input.mousePosition);
			wkV2.y = Screen.height - wkV2.y;
			if (KDB.KDB02CtrlBtn.Pkey[4] <= wkV2.x && (KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= wkV2.x &&
				KDB.KDB02CtrlBtn.Pkey[5] <= wkV2.y && (KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= wkV2.y) {

				//*Twitter判定
				if (Input.GetMouseButtonDown(0)) {
					TwTime = Time.time + 1f;
				}
				if (TwTime > 0f) {
					if (Input.GetMouseButtonUp(0)) {
						if (TwTime >= Time.time) { CPositionSet.KeyImgDisp(8); TwTime = 0f; ret = 8; }
					} else {
						if (TwTime < Time.time) { Application.OpenURL(UDB.WebAccess.TweetURL); CPositionSet.KeyImgDisp(8); TwTime = 0f; }
					}
				}
			}
			// Any mouse release, inside the area or not, clears TwTime, so a press dragged out of
			// the area cannot open the URL later.
			if (Input.GetMouseButtonUp(0)) { TwTime = 0f; }
		}
		return ret;
	}

	//***************************************************************************************
	//***************************************************************************************
	//***************************************************************************************
	void KDBFormat()
	{
		// Default working values, used by code 20 (shown only) and code 91 (copied to KDB and
		// written). Examples: a delay of 40 calls, both volumes 0.5, a wait of 301 and speeds of
		// 4.
		SvSaveAuto = 0;		    //KEY_SAVE_AUTO
		SvKDBEzySW = 0;         //KEY_EASY_SW
		SvKDBItemSW = 0;        //KEY_MGC_SHUU
		SvKDBSoukSW = 0;        //KEY_SOUKIN_VIEW
		SvKDBMgcDisp = 0;       //REM_MGC_DISP
		SvKeyResponse = 40;     //KEY_RESPONCE
		SvBtlResPonse = 301;	//KEY_BTL_RECOVER
		SvVolumeBGM = 0.50f;    //MUSIC_VOLUME
		SvVolumeSE = 0.50f;     //EFFECT_VOLUME
		SvDayStepSW = 0;		//KEY_DAY_STEP
		SvPtRankPos = 1;    //PT仮入力順
		SvSozaiAuto = 0;		//KEY_SOZAI_POSI
		SvWireFrameSW = 0;		//DGN_WIREFLAME
		SvDgnMoveSW = 4;		//DGN_MOVE
		SvDgnSenkSW = 4;		//DGN_SENK
		SvDgnSikaiSW = 0;		//DGN_SKKAI
		SvKDBRateSW = 1;		//KEY_RATE
		SvDgnSpecSW = 0;		//DGN_SPEC
		SvKeyImgFlSW = 0;		//画像消去
		SvBbuttonRun = 0;		//Bボタン自動イベント
	}

	//***************************************************************************************
	//***************************************************************************************
	//***************************************************************************************
	short CDBDataSosin()
	{
		// Reads CDB.dat from KDB.SaveDataPath, which CPositionSet.SavePathGet prepares,
		// Base64-encodes it for the post and starts Tuusin. Returns 0 when the file exists and 1
		// when it does not; Update turns 1 into StrResult "er".
		CPositionSet.SavePathGet();
		if (File.Exists(KDB.SaveDataPath + "/CDB.dat")) {
			FileStream fs = new FileStream(KDB.SaveDataPath + "/CDB.dat", FileMode.Open, FileAccess.Read);
			// The whole file is loaded into one array sized by the stream length before encoding.
			byte[] memoryData = new byte[fs.Length];
			fs.Read(memoryData, 0, memoryData.Length);
			fs.Close();
			//送信処理
			StrPostGUID = CDB.CDB52ETC.Word[0];
			StrPostCDB = System.Convert.ToBase64String(memoryData);
			// Because TuusinSW is never reset here, only the first call in a scene load starts a
			// coroutine.
			if (TuusinSW == false) { StartCoroutine("Tuusin"); }
			TuusinSW = true;
			return 0;
		}
		return 1;
	}

	//***************************************************************************************
	//***************************************************************************************
	//***************************************************************************************
	short CDBDataJusin()
	{
		//送信相手の特定（送信専用キー利用）
		StrPostGUID = CDB.CDB52ETC.Word[0];
		// Tuusin2 reads wkPushAr as it starts, after OnGUI has fitted it to 8 characters.
		if (TuusinSW == false) { StartCoroutine("Tuusin2"); }
		TuusinSW = true;
		return 0;
	}

	//***************************************************************************************
	//***************************************************************************************
	//***************************************************************************************
	IEnumerator Tuusin()
	{
		// Posts guid and cdb to UDB.WebAccess.ConfigTuusin1URL and waits at most 10 seconds of
		// real time. realtimeSinceStartup ignores timeScale. A connecting text is shown each frame
		// while waiting.
		string wkURL = UDB.WebAccess.ConfigTuusin1URL;
		string ret1 = string.Empty;
		string ret2 = string.Empty;
		string ret4 = string.Empty;
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("guid", StrPostGUID);
		wwwForm.AddField("cdb", StrPostCDB);
		WWW sendPostData = new WWW(wkURL, wwwForm);
		// Deadline in real seconds; the loop yields one frame per check.
		float endTime = Time.realtimeSinceStartup + 10f;
		while (!sendPostData.isDone && Time.realtimeSinceStartup < endTime) {
			GameObject.Find("G05C11").guiText.text = "サーバー接続中……";
			yield return null;
		}
		// A transport error gives "er" and a timeout gives "ti". Otherwise the reply is read by
		// position: characters 2 to 7 must be "result" and character 10 is the status. Status 1
		// with at least 31 characters gives "ok"; status 0 gives "ng"; anything else gives "er".
		if (sendPostData.error != null) { StrResult = "er"; }
		else {
			if (Time.realtimeSinceStartup >= endTime) {
				StrResult = "ti";
			} else {
				string resText = sendPostData.text;
				if (resText == null || resText.Length < 11) {
					StrResult = "er";
				} else {
					// Example: a 31-character reply with "result" at index 2 and '1' at index 10
					// gives "ok", and StrGetPass becomes the 8 characters at indices 23 to 30.
					ret1 = resText.Substring(2, 6);
					ret2 = resText.Substring(10, 1);
					if (resText.Length >= 31) { ret4 = resText.Substring(23, 8); }
					if (ret1 == "result" && ret2 == "1" && ret4 != string.Empty) { StrResult = "ok"; }    //送信完了
					if (ret1 == "result" && ret2 == "0") { StrResult = "ng"; }    //送信エラー
					if (StrResult == string.Empty) { StrResult = "er"; }
					StrGetPass = ret4;    //受け取りpass
				}
			}
		}
	}

	//***************************************************************************************
	//***************************************************************************************
	//***************************************************************************************
	IEnumerator Tuusin2()
	{
		// Posts guid and move_cd (the fitted password) to UDB.WebAccess.ConfigTuusin2URL with a
		// 5-second real-time limit, then writes the returned data over CDB.dat.
		string wkURL = UDB.WebAccess.ConfigTuusin2URL;
		string WaitMsg = "しばらくお待ちください" + '\n';
		string ret1 = string.Empty;
		string ret2 = string.Empty;
		string NewStr = string.Empty;
		int StrLen = 0;
		int errCnt = 0;
		int prcCnt = 0;
		int wariIn = 0;
		float wariAi = 0f;
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("guid", StrPostGUID);
		// move_cd carries wkPushAr as it stands when the coroutine starts.
		wwwForm.AddField("move_cd", wkPushAr);
		WWW sendPostData = new WWW(wkURL, wwwForm);
		// The limit is half the send's 10 seconds; the result is "ti" when it runs out before the
		// reply completes.
		float endTime = Time.realtimeSinceStartup + 5f;
		while (!sendPostData.isDone && Time.realtimeSinceStartup < endTime) { yield return null; }
		//本体データ
		if (sendPostData.error != null) { StrResult = "er"; }
		else {
			if (Time.realtimeSinceStartup >= endTime) {
				StrResult = "ti";
			} else {
				string resText = sendPostData.text;
				// A null reply counts as length 0, so it takes the "er" path below.
				int JusinLen = (resText == null) ? 0 : resText.Length;
				if (JusinLen < 11) {
					StrResult = "er";
					yield break;
				}
				// Same header layout as the send reply: "result" at index 2 and the status at
				// index 10.
				ret1 = resText.Substring(2, 6);
				ret2 = resText.Substring(10, 1);
				bool dataOK = true;
				// With status 1 and more than 22 characters the data is decoded and written. Any
				// other reply skips this block and is judged by its header alone below.
				if (ret1 == "result" && ret2 == "1" && JusinLen > 22) {
					// The payload drops 19 leading and 2 trailing characters. Example: a
					// 100-character reply gives the 79 characters from index 19 to 97.
					StrPostCDB = resText.Substring(19, JusinLen - 21);
					StrLen = StrPostCDB.Length;
					// −1 keeps the screen awake during the conversion, and −2 below restores the
					// system setting.
					Screen.sleepTimeout = -1;
					for (int i = 0; i < StrLen; ++i) {
						string chr1 = StrPostCDB.Substring(i, 1);
						char HanC = chr1[0];
						int HanI = (int)HanC;
						// Backslashes (character 92) are dropped, leaving Base64 text. Every 10000
						// characters the loop yields one frame and shows progress.
						prcCnt++; if (HanI == 92) { errCnt++; }
						if (HanI != 92) { NewStr += chr1; }
						if (prcCnt >= 10000) {
							prcCnt = 0;
							// Example: with 50000 characters, the first progress update comes
							// after index 9999; (9999 × 100) / 50000 is 19 in integer division,
							// shown as "19％".
							wariAi = (i * 100) / StrLen;
							wariIn = (int)wariAi;
							GameObject.Find("G05C11").guiText.text = WaitMsg + "データ変換中 : " + wariIn + "％";
							yield return null;
						}
					}
					byte[] memoryData = null;
					try {
						// Invalid Base64 throws FormatException and leaves memoryData null; null
						// or empty data sets dataOK to false and ends as "er".
						memoryData = Convert.FromBase64String(NewStr);
					} catch (FormatException) {
						memoryData = null;
					}
					// Only non-empty decoded data is written over CDB.dat.
					if (memoryData != null && memoryData.Length > 0) {
						// FileMode.Truncate needs CDB.dat to exist already; when it does not, or the
						// write fails, the result is "er".
						FileStream CDBFile = null;
						try {
							CDBFile = new FileStream(KDB.SaveDataPath + "/CDB.dat", FileMode.Truncate, FileAccess.Write);
							CDBFile.Write(memoryData, 0, memoryData.Length);
						} catch (IOException) {
							dataOK = false;
						} finally {
							// The file is closed in finally whether or not Write threw.
							if (CDBFile != null) { CDBFile.Close(); }
						}
					} else {
						dataOK = false;
					}
					// Restored only inside this block, after the conversion and the write.
					Screen.sleepTimeout = -2;
				}
				// A failed decode or write gives "er"; otherwise status 1 gives "ok" and status 0
				// gives "ng".
				if (dataOK == false) {
					StrResult = "er";
				} else {
					if (ret1 == "result" && ret2 == "1") { StrResult = "ok"; }    //受信完了
					if (ret1 == "result" && ret2 == "0") { StrResult = "ng"; }    //受信エラー
				}
				// Any reply not covered above, such as a header other than "result", ends as "er",
				// so Update always sees a non-empty result.
				if (StrResult == string.Empty) { StrResult = "er"; }
			}
		}
	}

	//***************************************************************************************
	//***************************************************************************************
	//***************************************************************************************
	void EnterHanbetu()
	{
		// Removes every line feed (character 10) from wkPushAr and sets wkPushE to 1 if it found
		// one. OnGUI then treats that as Enter. Example: "ab\ncd" becomes "abcd" with wkPushE 1;
		// text without a line feed is left as it is and wkPushE stays 0.
		string wkPushA = string.Empty;
		char wkPushC;
		int wkPushI;
		int strLen = wkPushAr.Length;
		for (short i = 0; i < strLen; i++) {
			string chr = wkPushAr.Substring(i, 1);
			wkPushC = chr[0];
			wkPushI = (int)wkPushC;
			// wkPushE is only ever set here, never cleared; OnGUI clears it before each call of
			// this method.
			if (wkPushI == 10) { wkPushE = 1; }
			if (wkPushI != 10) { wkPushA = wkPushA + chr; }
		}
		wkPushAr = wkPushA;
	}

}//Class
