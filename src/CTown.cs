/*
 * Runs the town hub scene, where the player picks one of six facilities or opens the help, title,
 * quit or browser screens. Start loads data if needed, sets up audio, layout and background, and
 * chooses a starting event: removing lost party members (97), showing a trophy unlock (95), or
 * none. EnterSW and EnterCnt form a shared timer. OnGUI turns clicks, touches and the Inkey code
 * left by Update into a KDBCur action and sets EnterSW. It then only increments EnterCnt while
 * EnterSW is nonzero. Update performs the fade, scene load or overlay change once EnterCnt reaches
 * KDB.KeyResponse. ErrorSW picks which full-screen overlay catches input, and CtrlSW -999 marks
 * the quit dialog.
 */
using UnityEngine;

public class CTown : MonoBehaviour {
	//
	// 変数 ///////////////////////////////////////

	//ターゲット ＝ 描き出しオブジェクト空間記述名
	public GUIStyle NonSty;
	/// <summary>
	/// Name of the background object moved into view by Start; it becomes TwHaikei2 when
	/// CDB50ETC.SW[4] % 3 is 0.
	/// </summary>
	private string HaikeiNm = "TwHaikei1";
	/// <summary>
	/// Comma-separated IDs of lost party members; a non-empty value sets EnterSW 97 so Update
	/// deletes them and lists them in ErrText.
	/// </summary>
	private string LostCheck = string.Empty;
	/// <summary>
	/// Accumulates one line per buried party member, shown once in ErrText.
	/// </summary>
	private string LostMsg = string.Empty;
	/// <summary>
	/// Text written into HaikText on each OnGUI pass while the facility buttons are shown; rebuilt
	/// with save counts in free mode.
	/// </summary>
	private string SaveMsg = "背景表示／可";
	/// <summary>
	/// False on Android and iPhone, so KeySetProc reads touches instead of the mouse.
	/// </summary>
	private bool mouseSW = true;
	/// <summary>
	/// 0 enables the six facility buttons; -999 means the quit dialog is open, with the previous
	/// value parked in KDB.QuitCtrlSW until No restores it.
	/// </summary>
	private short CtrlSW = 0;
	/// <summary>
	/// Pending event code: 7 title, 9 help, 10 simple-help toggle, 11–16 facilities, 91 browser
	/// screen, 95/96 trophy fade in/out, 97 lost members, 98/99 close overlay.
	/// </summary>
	private short EnterSW = 0;
	/// <summary>
	/// Counts OnGUI calls since EnterSW was set, not frames, because OnGUI can run several times
	/// per frame; Update compares it against KDB.KeyResponse or 80.
	/// </summary>
	private short EnterCnt = 0;
	/// <summary>
	/// 0 normal cursor; 1 browser screen (any input gives 99); 2 lost-member message (gives 98); 3
	/// trophy panel (gives 96).
	/// </summary>
	private short ErrorSW = 0;
	/// <summary>
	/// Key code left by Update for OnGUI: 1 up, 2 down, 3 left, 4 right, 5 A, 6 B, 7–10 other
	/// buttons. OnGUI resets it to 0 when it uses it.
	/// </summary>
	private short Inkey = 0;
	/// <summary>
	/// Set to 1 during the trophy fade-in; while it is 1, Update ignores the quit keys.
	/// </summary>
	private short TrophySW = 0;
	/// <summary>
	/// Long-press deadline for the Pkey area. Release before it gives code 8; holding past it opens
	/// the tweet URL.
	/// </summary>
	private float TwTime = 0.0f;

	//ＸＹ軸入力値
	private float InpHor1 = 0.0f;
	/// <summary>
	/// The last nonzero axis values are kept so a direction fires once, when the stick returns to
	/// zero.
	/// </summary>
	private float InpHor2 = 0.0f;
	private float InpVtc1 = 0.0f;
	private float InpVtc2 = 0.0f;

	//エラーテキスト座標（ＰＣ消失）
	private Vector2 ErrTP = new Vector2 (480.0f, 400.0f);

	//各ＧＵＩＴｅｘｔ座標
	private Vector2 Gt01Ps = new Vector2 (390.0f, 540.0f);
	/// <summary>
	/// Screen positions for the facility labels, moon text and title, applied one by one in
	/// ObjSetting.
	/// </summary>
	private Vector2 Gt02Ps = new Vector2 (390.0f, 460.0f);
	private Vector2 Gt03Ps = new Vector2 (390.0f, 380.0f);
	private Vector2 Gt04Ps = new Vector2 (570.0f, 540.0f);
	private Vector2 Gt05Ps = new Vector2 (570.0f, 460.0f);
	private Vector2 Gt06Ps = new Vector2 (570.0f, 380.0f);
	private Vector2 Gt07Ps = new Vector2 (728.0f, 585.0f);
	private Vector2 Gt08Ps = new Vector2 (480.0f, 613.0f);

	//トロフィーＧＵＩＴｅｘｔ座標
	private Vector2 GtTrPs = new Vector2 (320.0f, 292.0f);

	//画面位置配置変数 [0]=XC=canvas中心座標
	//                 [1]=YC=canvas中心座標
	//                 [2]=WS=gui.button横長合計値(centerx)
	//                 [3]=HS=gui.button縦長合計値(centery)
	//                 [4]=XT= button横top座標
	//                 [5]=YT= button縦top座標
	//                 [6]=XS= button横長石
	//                 [7]=YS= button縦長石
	//  TOW=ゲート各座標
	private float[] tw01Ps = { 305.0f, 60.0f, 170.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f };
	/// <summary>
	/// The first three arrays share column x 305 and the last three share x 485, matching KDBCur
	/// 11–13 and 14–16. Entries [4]–[7] stay zero until ObjSetting fills them.
	/// </summary>
	private float[] tw02Ps = { 305.0f, 140.0f, 170.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f };
	private float[] tw03Ps = { 305.0f, 220.0f, 170.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f };
	private float[] tw04Ps = { 485.0f, 60.0f, 170.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f };
	private float[] tw05Ps = { 485.0f, 140.0f, 170.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f };
	private float[] tw06Ps = { 485.0f, 220.0f, 170.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f };
	/// <summary>
	/// Invisible button that toggles the simple status help (KDBCur 10).
	/// </summary>
	private float[] EzySta = { 175.0f, 425.0f, 610.0f, 200.0f, 0.0f, 0.0f, 0.0f, 0.0f };
	//リプレイ＆トウィート座標
	private float[] HikPos = { 175.0f, 30.0f, 610.0f, 385.0f, 0.0f, 0.0f, 0.0f, 0.0f };

	//
	// ゲームランドスタート ////////////////////////

	void Start() {
		// vSync is switched off, otherwise Unity ignores targetFrameRate.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;

		// HikSw 0 lets Update accept the quit keys; HaikeiDisplay(1) sets it to 1 and
		// HaikeiDisplay(3) clears it.
		KDB.HikSw = 0;

		//ＵＤＢバイナリデータ存在確認／なければ作成
		if (KDB.UDBReadSW == 0){
			// While KDB.UDBReadSW is 0, the data files are created and read before any code below
			// touches CDB.
			UDBCreate.UDBCreateSect();	
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
		}

		//ＰＣ／Ｍａｃ（マウス＝○のプラットフォームだけ、マウス／ドラッグ状態チェックを行う
		if (Application.platform == RuntimePlatform.Android) {
			mouseSW = false;
		}
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			mouseSW = false;
		}

		GameObject.Find ("BackScreen").transform.localScale = new Vector3 (9000.0f, 9000.0f, 10.0f);
		//ＢＧＭ音量調整
		GameObject.Find ("BGMKanri(Clone)").audio.clip = KDB.BGM02;
		GameObject.Find ("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM;
		//ＳＥ音量調整
		GameObject.Find ("SEPlayer").audio.volume = KDB.VolumeSE;
		//ＢＧＭ23戦闘中二切り替える、２３→２１→０１が無い場合（新規ゲーム時）
		if (KDB.BGMKeizoku == 0){
			GameObject.Find ("BGMKanri(Clone)").audio.Play ();
		}

		// ObjSetting fills entries [4]–[7] of the button arrays, which OnGUI reads as Rects. Unity
		// runs Start before the first OnGUI, so they are ready in time.
		CPositionSet.GUItextPositionSetting ();
		CPositionSet.KeyImagePositionSetting ();
		ObjSetting ();
		GameObject.Find ("Script_EzyStatus").SendMessage ("CEzyStDisp");

		//二種類の月表示
		GameObject.Find ("GtMoon").guiText.text = CKansu.Geturei ();

		//フリーソフト登録ユーザーＳＡＶＥ数表示
		if (UDB.FreeMode) {
		
			// Pads the save count to four characters with leading spaces: 7 becomes "   7" and 42
			// becomes "  42". A count outside 0–9999 leaves the text empty.
			string Sstr = string.Empty;
		
			if (CDB.CDB51ETC.SW [5] >= 0 && CDB.CDB51ETC.SW [5] <= 9) {
				Sstr = "   " + CDB.CDB51ETC.SW [5].ToString ();
			}
			if (CDB.CDB51ETC.SW [5] >= 10 && CDB.CDB51ETC.SW [5] <= 99) {
				Sstr = "  " + CDB.CDB51ETC.SW [5].ToString ();
			}
			if (CDB.CDB51ETC.SW [5] >= 100 && CDB.CDB51ETC.SW [5] <= 999) {
				Sstr = " " + CDB.CDB51ETC.SW [5].ToString ();
			}
			if (CDB.CDB51ETC.SW [5] >= 1000 && CDB.CDB51ETC.SW [5] <= 9999) {
				Sstr = "" + CDB.CDB51ETC.SW [5];
			}
		
			// Cleared here because OnGUI rewrites HaikText with SaveMsg each pass once the
			// facility buttons show.
			GameObject.Find ("HaikText").guiText.text = string.Empty;
		
			SaveMsg = string.Empty;
			SaveMsg += "Free版のSave回数は" + KDB.FreeSaveMax + "回までです" + '\n';
			SaveMsg += "現在のSave回数　：" + Sstr + "回" + '\n';
		
			// The two conditions are complementary, so exactly one line follows the count and the
			// message keeps four lines.
			if (CDB.CDB51ETC.SW [5] >= KDB.FreeSaveMax) {
				SaveMsg += "（セーブされません）" + '\n';
			}
		
			if (CDB.CDB51ETC.SW [5] < KDB.FreeSaveMax) {
				SaveMsg += "　" + '\n';
			}
		
			SaveMsg += "　　　　　　　　　背景表示／可" ;
		}

		//全オブジェクトワイヤーフレーム表示の場合のオブジェクト別黒フィルター
		if (KDB.WireFrameSW == 1) {
			// In wireframe mode, HaikText is pushed off-screen and three backdrop objects get a
			// black material.
			GameObject.Find ("HaikText").guiText.pixelOffset = new Vector2 (-99.0f, -99.0f);
			GameObject.Find ("TwHaikei1").renderer.material = Resources.Load ("Kabe/BlackOnly", typeof(Material)) as Material;
			GameObject.Find ("TwHaikei2").renderer.material = Resources.Load ("Kabe/BlackOnly", typeof(Material)) as Material;
			GameObject.Find ("TwWKHG").renderer.material = Resources.Load ("Kabe/BlackOnly", typeof(Material)) as Material;
		}

		//背景切替
		short HaikeiNo = (short)(CDB.CDB50ETC.SW [4] % 3);
		if (HaikeiNo == 0) {
			HaikeiNm = "TwHaikei2";
		}
		GameObject.Find (HaikeiNm).transform.position = new Vector3 (0.0f, 100.0f, -5.0f);

		//埋葬ＰＣ確認
		if (UDB.Matagi.ItemShort [1] == 1 && CDB.CDB50ETC.SW [3] >= 1) {
			LostCheck = LostChk ();
		}
		if (UDB.Matagi.ItemShort [1] == 1) {
			UDB.Matagi.ItemShort [1] = 0;
		}
		// A non-empty ItemString[5] replaces the LostChk result and is consumed in the next
		// statement.
		if (UDB.Matagi.ItemString [5] != string.Empty && UDB.Matagi.ItemString [5] != null) {
			LostCheck = UDB.Matagi.ItemString [5];
		}
		if (UDB.Matagi.ItemString [5] != string.Empty && UDB.Matagi.ItemString [5] != null) {
			UDB.Matagi.ItemString [5] = string.Empty;
		}
		// Setting 97 here also skips the trophy branch below, which requires EnterSW 0.
		if (LostCheck != string.Empty) {
			EnterSW = 97;
		}

		//ヘルプ環境設定優先
		if (CDB.CDB50ETC.SW [81] == 0) {
			CDB.CDB50ETC.SW [81] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu ();
		}

		//実績解放確認
		GameObject.Find ("Script_Trophy").SendMessage ("TrophyDataCheck");

		if (EnterSW == 0) {

			// Cleared before TrophyBonus, so a non-empty value afterwards comes from that call.
			UDB.wkArea.wkAreaStr [0] = string.Empty;
			GameObject.Find ("Script_Trophy").SendMessage ("TrophyBonus");

			// Default hidden layout: the trophy frame sits behind (z 100), the cursor in front (z
			// -100), and GtTrophy is off-screen.
			GameObject.Find ("TrophyWaku").transform.position = new Vector3 (0.0f, -30.0f, 100.0f);
			GameObject.Find ("Cursor").transform.position = new Vector3 (-90.0f, 220.0f, -100.0f);
			GameObject.Find ("GtTrophy").guiText.pixelOffset = new Vector2 (-99.0f, -99.0f);

			//画面表示モード確認
			if (UDB.wkArea.wkAreaStr [0] != string.Empty) {
				// The string is comma-separated, with field 0 shown as the unlock name and field 3
				// as the bonus; at least four fields are expected.
				string[] aryBonus = UDB.wkArea.wkAreaStr [0].Split (',');
				string S005 = string.Empty;
				S005 += "実績解放：【" + aryBonus [0] + "】" + '\n';
				S005 += "ボーナス：" + aryBonus [3] + '\n';
				S005 += "　（ボーナスは倉庫に追加されます）";
				CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GtTrophy"), GtTrPs);
				GameObject.Find ("GtTrophy").guiText.text = S005;
				GameObject.Find ("HaikText").guiText.text = string.Empty;

				// Swaps the depths so the trophy frame covers the cursor, shows ErrPoint on layer
				// 0, and starts the fade-in state 95.
				GameObject.Find ("TrophyWaku").transform.position = new Vector3 (0.0f, -30.0f, -110.0f);
				GameObject.Find ("Cursor").transform.position = new Vector3 (-90.0f, 220.0f, 100.0f);
				GameObject.Find ("ErrPoint").transform.position = new Vector3 (0.0f, -75.0f, -150.0f);
				GameObject.Find ("ErrPoint").layer = 0;
				UDB.wkArea.wkAreaStr [0] = string.Empty;
				EnterSW = 95;
			}
		}
	}


	//
	// ループスタート /////////////////////////////
	void Update() {

		//ヘルプ実行中　スルー（最後の方に飛ばす）
		if (KDB.HelpDispSW == true){
			// While help is open, nothing here runs, including key capture.
			return;
		}

		//ホーム／エスケープ／メニューキーを押すと、終了確認を表示する
		if (KDB.platformSW == 3 && KDB.HikSw == 0 && TrophySW == 0) {
			if ( Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu) ){
				if (CtrlSW != -999){
					KDB.QuitCtrlSW = CtrlSW;
				}
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				CtrlSW = -999;
				KDB.KDBQuitSet (0);
				return;
			}
		}

		//終了はいをクリック
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			Application.Quit ();
		}
		//終了いいえをクリック
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
			KDB.KDBQuitSet (1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}

		//Ｆ１キーでデバッグ実行
		if (Input.GetKeyDown (KeyCode.F1) && UDB.DebugSW == true) {
			//デバッグ用実行シーン
			UDB.DebugScene = "Town01";
			Application.LoadLevel ("CheckIt");
		}

		//↑テンキー
		if (Input.GetKeyDown (KeyCode.UpArrow)) {
			Inkey = 1;
			return;
		}
		//↑標準キー
		if (Input.GetKeyDown (KeyCode.Keypad8)) {
			Inkey = 1;
			return;
		}
		//↓テンキー
		if (Input.GetKeyDown (KeyCode.DownArrow)) {
			Inkey = 2;
			return;
		}
		//↓標準キー
		if (Input.GetKeyDown (KeyCode.Keypad2)) {
			Inkey = 2;
			return;
		}
		//←テンキー
		if (Input.GetKeyDown (KeyCode.LeftArrow)) {
			Inkey = 3;
			return;
		}
		//←標準キー
		if (Input.GetKeyDown (KeyCode.Keypad4)) {
			Inkey = 3;
			return;
		}
		//→テンキー
		if (Input.GetKeyDown (KeyCode.RightArrow)) {
			Inkey = 4;
			return;
		}
		//→標準キー
		if (Input.GetKeyDown (KeyCode.Keypad6)) {
			Inkey = 4;
			return;
		}
		//Ａテンキー
		if (Input.GetKeyDown (KeyCode.Z)) {
			Inkey = 5;
			return;
		}
		//Ａ標準キー
		if (Input.GetKeyDown (KeyCode.Return)) {
			Inkey = 5;
			return;
		}
		//Ｂテンキー
		if (Input.GetKeyDown (KeyCode.X)) {
			Inkey = 6;
			return;
		}
		//Ｂ標準キー
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Inkey = 6;
			return;
		}
		//Ｒテンキー
		if (Input.GetKeyDown (KeyCode.F12)) {
			Inkey = 7;
			return;
		}
		//Ｒ標準キー
		if (Input.GetKeyDown (KeyCode.S)) {
			Inkey = 8;
			return;
		}
		//Ｌテンキー
		if (Input.GetKeyDown (KeyCode.A)) {
			Inkey = 9;
			return;
		}
		//Ｌ標準キー
		if (Input.GetKeyDown (KeyCode.C)) {
			Inkey = 10;
			return;
		}
		
		//ＸＹ軸ボタン標準キー
		InpHor1 = Input.GetAxis ("Horizontal");
		if (InpHor1 != 0.0f) {
			InpHor2 = InpHor1;
		}
		InpVtc1 = Input.GetAxis ("Vertical");
		if (InpVtc1 != 0.0f) {
			InpVtc2 = InpVtc1;
		}
		if (InpHor1 == 0.0f) {
			if (InpHor2 <= -1.0f) {
				Inkey = 3;	//Left
				InpHor2 = 0.0f;
				return;
			} else if (InpHor2 >= 1.0f) {
				Inkey = 4;	//Right
				InpHor2 = 0.0f;
				return;				
			}
		}
		if (InpVtc1 == 0.0f) {
			if (InpVtc2 <= -1.0f) {
				Inkey = 2;	//Down
				InpVtc2 = 0.0f;
				return;				
			} else if (InpVtc2 >= 1.0f) {
				Inkey = 1;	//Up
				InpVtc2 = 0.0f;
				return;				
			}
		}
		//Aカーソルボタン標準キー
		if (Input.GetKeyDown (KeyCode.JoystickButton1)) {
			Inkey = 5;
			return;
		}
		//Bカーソルボタン標準キー
		if (Input.GetKeyDown (KeyCode.JoystickButton2)) {
			Inkey = 6;
			return;
		}
		//Bカーソルボタン標準キー
		if (Input.GetKeyDown (KeyCode.JoystickButton3)) {
			Inkey = 10;
			return;
		}
		//Bカーソルボタン標準キー
		if (Input.GetKeyDown (KeyCode.JoystickButton0)) {
			Inkey = 8;
			return;
		}
		//Bカーソルボタン標準キー
		if (Input.GetKeyDown (KeyCode.JoystickButton9)) {
			Inkey = 9;
			return;
		}

		//セーブ表示
		if (KDB.SaveCnt > 0) {
			// SaveTextDisp returns the updated counter, which drives the save-text display until
			// it reaches 0.
			KDB.SaveCnt = CPositionSet.SaveTextDisp (KDB.SaveCnt);
		}

		// Code 7 returns to Title01, setting ResetSW and clearing BGMKeizoku.
		if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel ("Title01"); 
		}

		if (EnterSW == 9) {
			// The fade alpha is (KeyResponse − EnterCnt) × 6.2, applied only within the last 40
			// counts, so it runs from 248 (40 × 6.2) down to 0 whatever KeyResponse is.
			float Aloha = (KDB.KeyResponse-EnterCnt)*6.2f;
			if (Aloha <= 0.0f) {
				Aloha=0.0f;
			}
			if ((EnterCnt+40) >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut (2, Aloha);
			}
			if (EnterCnt >= KDB.KeyResponse) {
				// Once the timer completes, the fade is forced to its end value and control passes
				// to HelpScript with 1100. The KeyImageR layer is stored first so help can restore
				// it.
				CPositionSet.ObjFadeOut (2, 255);
				EnterSW = 0;
				EnterCnt = 0;
				KDB.HelpDispSW = true;
				//ヘルプスルー＋レイヤー再設定
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find ("HelpScript").SendMessage ("HelpDisp", 1100);
				}
			}

		//簡単操作説明
		if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) {
			EnterSW = 0;
			EnterCnt = 0;
			if (KDB.KDBEzySW == 1){
				KDB.KDBEzySW = 0;
				return;
			}
			if (KDB.KDBEzySW == 0) {
				KDB.KDBEzySW = 1;
				return;
			}
		}

		//施設移動
		if (EnterSW >= 11 && EnterSW <= 16) {
			// Uses the same 40-count fade as code 9; at KeyResponse, codes 11–16 load their
			// matching scene.
			float Tora = (KDB.KeyResponse-EnterCnt)*6.2f;
			if (Tora <= 0.0f) {
				Tora = 0.0f;
			}
			if ((EnterCnt+40) >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut (1, Tora);
				}
			if (EnterCnt >= KDB.KeyResponse) {
				if (EnterSW == 11){
					Application.LoadLevel("Sakaba01");
				}
				if (EnterSW == 12){
					Application.LoadLevel("Yadoya01");
				}
				if (EnterSW == 13){
					Application.LoadLevel("Bukiya01");
				}
				if (EnterSW == 14){
					Application.LoadLevel("Jiin01");
				}
				if (EnterSW == 15){
					Application.LoadLevel("Guild01");
				}
				if (EnterSW == 16){
					Application.LoadLevel("MatiHazure01");
				}
				}
			}

		//終了、ブラウザへ切り替える／選択
		if (EnterSW == 91) {
			// ErrorSW is set now but only takes effect after the fade, when EnterSW returns to 0.
			// OnGUI then waits for any input, which becomes 99.
			ErrorSW = 1;
			float Aloha = (KDB.KeyResponse-EnterCnt)*6.2f;
			if (Aloha <= 0.0f) {
				Aloha=0.0f;
			}
			if ((EnterCnt+40) >= KDB.KeyResponse) {
				CPositionSet.ObjFadeOut (1, Aloha);
				}
			if (EnterCnt >= KDB.KeyResponse) {
				GameObject.Find ("ErrCamera").camera.enabled = true;
				HaikeiDisplay (2);
				EnterSW = 0;
				EnterCnt = 0;
				}
			}

		//実績開放時ポイント表示
		if (EnterSW == 95) {
			// The alpha is 3.1875 × EnterCnt, which reaches exactly 255 at count 80, the same
			// count that ends the fade-in and hands input to the overlay (ErrorSW 3 gives 96).
			float Aloha = 3.1875f*EnterCnt;
			if (Aloha >= 255.0f) {
				Aloha=255.0f;
			}
			byte Manami = (byte)Aloha;
			TrophySW = 1;
			GameObject.Find ("TrophyWaku").renderer.material.color = new Color32 (255, 255, 255, Manami);
			GameObject.Find ("ErrPoint").renderer.material.color = new Color32 (255, 255, 255, Manami);
			GameObject.Find ("GtTrophy").guiText.material.color = new Color32 (255, 255, 255, Manami);
			if (EnterCnt >= 80) {
				GameObject.Find ("SEPlayer").SendMessage ("SE21Play");
				ErrorSW = 3;
				EnterSW = 0;
				EnterCnt = 0;
				}
			}

		//実績開放時ポイント非表示
		if (EnterSW == 96) {
			// The reverse fade goes from 255 down to 0 over the same 80 counts.
			float Aloha = 255.0f - 3.1875f*EnterCnt;
			if (Aloha <= 0.0f) {
				Aloha=0.0f;
			}
			byte Manami = (byte)Aloha;
			TrophySW = 0;
			GameObject.Find ("TrophyWaku").renderer.material.color = new Color32 (255, 255, 255, Manami);
			GameObject.Find ("ErrPoint").renderer.material.color = new Color32 (255, 255, 255, Manami);
			GameObject.Find ("GtTrophy").guiText.material.color = new Color32 (255, 255, 255, Manami);
			if (EnterCnt >= 80) {
				// TrophyBonus runs again after the fade-out. If it yields another unlock, the
				// panel is rebuilt at alpha 0 and state 95 restarts, so several unlocks show one
				// after another.
				UDB.wkArea.wkAreaStr [0] = string.Empty;
				GameObject.Find ("Script_Trophy").SendMessage ("TrophyBonus");

				GameObject.Find ("ErrPoint").transform.position = new Vector3 (0.0f, 2000.0f, 110.0f);
				GameObject.Find ("TrophyWaku").transform.position = new Vector3(0.0f, -30.0f, 100.0f);
				GameObject.Find ("Cursor").transform.position = new Vector3(-90.0f, 220.0f, -100.0f);
				GameObject.Find ("GtTrophy").guiText.pixelOffset = new Vector2 (-99.0f, -99.0f);
				// Resets ErrPoint to its normal colour and layer 28 before the next overlay may
				// reuse it.
				GameObject.Find ("ErrPoint").renderer.material.color = KDB.Iro[0];
				GameObject.Find ("ErrPoint").layer = 28;
				ErrorSW = 0;
				EnterSW = 0;
				EnterCnt = 0;

				//画面表示モード確認
				if (UDB.wkArea.wkAreaStr [0] != string.Empty) {
					string[] aryBonus = UDB.wkArea.wkAreaStr [0].Split (',');
					string S005 = string.Empty;
					S005 += "実績解放：【" + aryBonus [0] + "】" + '\n';
					S005 += "ボーナス：" + aryBonus [3] + '\n';
					S005 += "　（ボーナスは倉庫に追加されます）";
					CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GtTrophy"), GtTrPs);
					GameObject.Find ("GtTrophy").guiText.text = S005;

					GameObject.Find ("TrophyWaku").transform.position = new Vector3(0.0f, -30.0f, -110.0f);
					GameObject.Find ("Cursor").transform.position = new Vector3(-90.0f, 220.0f, 100.0f);
					GameObject.Find ("ErrPoint").transform.position = new Vector3 (0.0f, -75.0f, -150.0f);
					GameObject.Find ("ErrPoint").layer = 0;
					GameObject.Find ("TrophyWaku").renderer.material.color = new Color32 (255, 255, 255, 0);
					GameObject.Find ("ErrPoint").renderer.material.color = new Color32 (255, 255, 255, 0);
					GameObject.Find ("GtTrophy").guiText.material.color = new Color32 (255, 255, 255, 0);
					UDB.wkArea.wkAreaStr [0] = string.Empty;
					EnterSW = 95;
				}

				}
			}

		//埋葬したＰＣを表示し、ＤＢから削除する
		if (EnterSW == 97 && EnterCnt >= KDB.KeyResponse) {
			// Each ID's name is read before CDB01Delete removes that row. Every ID must exist in
			// CDB01PC.ID and parse as a short.
			string[] WkPrt = LostCheck.Split (',');
			short Len = (short)WkPrt.Length;
			for (short i = 0; i < Len; i++) {
				short Iid = short.Parse (WkPrt [i]);
				short Iix = (short)System.Array.IndexOf (CDB.CDB01PC.ID, Iid);
				LostMsg += CDB.CDB01PC.Name [Iix] + "は埋葬されました" + '\n';
				CDBSort.CDB01Delete (Iid);
				CDBSort.CDB02Delete (Iid);
				CDBSort.CDB03Delete (Iid);
				CDBSort.CDB04Delete (Iid);
				CDBSort.CDB05PcDelete (Iid);
				CDBSort.CDB07Delete (Iid);	//魂
				CDBSort.CDB08Delete (Iid);	//向き
			}
			GameObject.Find ("ErrCamera").camera.enabled = true;	//エラーカメラＯＮ
			GameObject.Find ("ErrCube").transform.position = new Vector3 (0.0f, 90.0f, 120.0f);
			GameObject.Find ("ErrPoint").transform.position = new Vector3 (0.0f, 5.0f, 110.0f);
			GameObject.Find ("ErrText").guiText.text = LostMsg;
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("ErrText"), ErrTP);
			// The table list matches the tables cleared in the loop (1–5, 7, 8).
			CPositionSet.ManualSaveSort ("1,2,3,4,5,7,8");
			EnterSW = 0;
			EnterCnt = 0;
			// ErrorSW 2 makes the next click or key in OnGUI produce 98, which closes this
			// message.
			ErrorSW = 2;
		}
		//埋葬したＰＣ表示 終了
		if (EnterSW >= 98 && EnterSW <= 99 && EnterCnt >= KDB.KeyResponse) {
			// Codes 98 and 99 both hide the overlay; only 99, from the browser screen, restores
			// the backdrop through HaikeiDisplay(3).
			GameObject.Find ("ErrCamera").camera.enabled = false;	//エラーカメラＯＦＦ
			GameObject.Find ("ErrCube").transform.position = new Vector3 (0.0f, 2000.0f, 120.0f);
			GameObject.Find ("ErrPoint").transform.position = new Vector3 (0.0f, 2000.0f, 110.0f);
			GameObject.Find ("ErrText").guiText.pixelOffset = new Vector2 (-99.0f, -99.0f);
			if (EnterSW == 99) {
				HaikeiDisplay (3);
				}
			EnterSW = 0;
			EnterCnt = 0;
			ErrorSW = 0;
		}
	}


	//
	// ＧＵＩスタート /////////////////////////////
	void OnGUI(){

		//ヘルプ実行中　スルー
		if (KDB.HelpDispSW == true){
			return;
		}

		//キー表示場所
		CPositionSet.KeyImgDisp(88);
		CPositionSet.HelpYudoTenmetu();

		//カーソル設定
		GameObject cursor = GameObject.Find ("Cursor");
		Vector3 pos = cursor.transform.position;

		//変数の初期化
		short KDBCur = 0;
		short SaveSW = 0;

		// In the quit dialog, QuitCursor blinks instead of the grid cursor.
		if (CtrlSW == -999) {
			cursor = GameObject.Find ("QuitCursor");
		}

		//カーソル描き出し
		if (ErrorSW == 0) {
			CPositionSet.Tenmetu (cursor);
		}
		if (ErrorSW == 2) {
			CPositionSet.Tenmetu1(GameObject.Find ("ErrPoint"));
		}
		if (ErrorSW == 3) {
			CPositionSet.Tenmetu1(GameObject.Find ("ErrPoint"));
		}

		//トロフィー表示時は会話をカットする（個別ライトを表示するため）
		if (EnterSW == 95) {
			GameObject.Find ("HaikText").guiText.text = string.Empty;
		}
		if (EnterSW == 96) {
			GameObject.Find ("HaikText").guiText.text = string.Empty;		
			}


		//進行上特定のＧＵＩボタン以外はスルーする、キーティーチ替え（ヘルプの簡単環境設定連動が処理に必要）
		if (EnterSW >= 1) {
			EnterCnt += 1;
			return;
		} else {
			//キー帯表示位置初期設定
			if (KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosX] == 0.0f){
				CPositionSet.KeyImagePositionSetting();
			}
		}

		//エラー画面の時Ｂボタンのみスルー（公式ユーザー数≒９９９）
		if (ErrorSW == 1) {
			if (GUI.Button (new Rect (0.0f, 0.0f, Screen.width, Screen.height), string.Empty, NonSty))
			{
				KDBCur = 99;
			}
			//キー検出
			if (Inkey > 0) {
				KDBCur = 99;
				Inkey = 0;
			}

		}
		if (ErrorSW == 2) {
			if (GUI.Button (new Rect (0.0f, 0.0f, Screen.width, Screen.height), string.Empty, NonSty))
			{
				KDBCur = 98;
			}
			//キー検出
			if (Inkey > 0) {
				KDBCur = 98;
				Inkey = 0;
			}
		}
		if (ErrorSW == 3) {
			if (GUI.Button (new Rect (0.0f, 0.0f, Screen.width, Screen.height), string.Empty, NonSty))
			{
				KDBCur = 96;
			}
			//キー検出
			if (Inkey > 0) {
				KDBCur = 96;
				Inkey = 0;
			}
		}


		//キー帯上↑
		if (GUI.Button( new Rect(KDB.KDB02CtrlBtn.Ukey[(int)KDB.PosX],KDB.KDB02CtrlBtn.Ukey[(int)KDB.PosY],KDB.KDB02CtrlBtn.Ukey[(int)KDB.PosS],KDB.KDB02CtrlBtn.Ukey[(int)KDB.PosT]), string.Empty, NonSty)) {
			KDBCur = 1;
			CPositionSet.KeyImgDisp(1);
		}
		//キー帯下↓
		if (GUI.Button( new Rect(KDB.KDB02CtrlBtn.Skey[(int)KDB.PosX],KDB.KDB02CtrlBtn.Skey[(int)KDB.PosY],KDB.KDB02CtrlBtn.Skey[(int)KDB.PosS],KDB.KDB02CtrlBtn.Skey[(int)KDB.PosT]), string.Empty, NonSty)) {
			KDBCur = 2;
			CPositionSet.KeyImgDisp(2);
		}
		//キー帯左←
		if (GUI.Button( new Rect(KDB.KDB02CtrlBtn.Hkey[(int)KDB.PosX],KDB.KDB02CtrlBtn.Hkey[(int)KDB.PosY],KDB.KDB02CtrlBtn.Hkey[(int)KDB.PosS],KDB.KDB02CtrlBtn.Hkey[(int)KDB.PosT]), string.Empty, NonSty)) {
			KDBCur = 3;
			CPositionSet.KeyImgDisp(3);
		}
		//キー帯右→
		if (GUI.Button( new Rect(KDB.KDB02CtrlBtn.Mkey[(int)KDB.PosX],KDB.KDB02CtrlBtn.Mkey[(int)KDB.PosY],KDB.KDB02CtrlBtn.Mkey[(int)KDB.PosS],KDB.KDB02CtrlBtn.Mkey[(int)KDB.PosT]), string.Empty, NonSty)) {
			KDBCur = 4;
			CPositionSet.KeyImgDisp(4);
		}
		//キー帯Ａ
		if (GUI.Button( new Rect(KDB.KDB02CtrlBtn.Akey[(int)KDB.PosX],KDB.KDB02CtrlBtn.Akey[(int)KDB.PosY],KDB.KDB02CtrlBtn.Akey[(int)KDB.PosS],KDB.KDB02CtrlBtn.Akey[(int)KDB.PosT]), string.Empty, NonSty)) {
			KDBCur = 5;
			CPositionSet.KeyImgDisp(5);
		}
		//キー帯Ｂ
		if (GUI.Button( new Rect(KDB.KDB02CtrlBtn.Bkey[(int)KDB.PosX],KDB.KDB02CtrlBtn.Bkey[(int)KDB.PosY],KDB.KDB02CtrlBtn.Bkey[(int)KDB.PosS],KDB.KDB02CtrlBtn.Bkey[(int)KDB.PosT]), string.Empty, NonSty)) {
			KDBCur = 6;
			CPositionSet.KeyImgDisp(6);
		}
		//キー帯Ｒ
		if (GUI.Button( new Rect(KDB.KDB02CtrlBtn.Rkey[(int)KDB.PosX],KDB.KDB02CtrlBtn.Rkey[(int)KDB.PosY],KDB.KDB02CtrlBtn.Rkey[(int)KDB.PosS],KDB.KDB02CtrlBtn.Rkey[(int)KDB.PosT]), string.Empty, NonSty)) {
			KDBCur = 7;
			CPositionSet.KeyImgDisp(7);
		}
		//キー帯メニュー
		if (GUI.Button( new Rect(KDB.KDB02CtrlBtn.Manu[(int)KDB.PosX],KDB.KDB02CtrlBtn.Manu[(int)KDB.PosY],KDB.KDB02CtrlBtn.Manu[(int)KDB.PosS],KDB.KDB02CtrlBtn.Manu[(int)KDB.PosT]), string.Empty, NonSty)) {
			KDBCur = 9;
			CPositionSet.KeyImgDisp(9);
		}

		//キー検出
		if (ErrorSW == 0 && Inkey > 0) {
			KDBCur = Inkey;
			Inkey = 0;
		}

		//移動画面のとき表示
		if (CtrlSW == 0 && ErrorSW == 0) {
			SaveSW = 1;
			//移動　１行目
			if (GUI.Button(new Rect(tw01Ps[4],tw01Ps[5],tw01Ps[6],tw01Ps[7]), string.Empty, NonSty)) {
				KDBCur = 11;	//酒場
			}
			if (GUI.Button(new Rect(tw02Ps[4],tw02Ps[5],tw02Ps[6],tw02Ps[7]), string.Empty, NonSty)) {
				KDBCur = 12;	//宿屋
			}
			if (GUI.Button(new Rect(tw03Ps[4],tw03Ps[5],tw03Ps[6],tw03Ps[7]), string.Empty, NonSty)) {
				KDBCur = 13;	//武器店
			}
			//移動　２行目
			if (GUI.Button(new Rect(tw04Ps[4],tw04Ps[5],tw04Ps[6],tw04Ps[7]), string.Empty, NonSty)) {
				KDBCur = 14;	//神殿
			}
			if (GUI.Button(new Rect(tw05Ps[4],tw05Ps[5],tw05Ps[6],tw05Ps[7]), string.Empty, NonSty)) {
				KDBCur = 15;	//同盟ギルド
			}
			if (GUI.Button(new Rect(tw06Ps[4],tw06Ps[5],tw06Ps[6],tw06Ps[7]), string.Empty, NonSty)) {
				KDBCur = 16;	//祭と罰の間
			}
			//簡単設定表示のオンオフ
			if (GUI.Button(new Rect(EzySta[4],EzySta[5],EzySta[6],EzySta[7]), string.Empty, NonSty)) {
				KDBCur = 10;	//カーソルＯＮで簡単操作説明スモール実行　
			}
			//リプレイとウィートセクション
			if (GUI.Button(new Rect(HikPos[4],HikPos[5],HikPos[6],HikPos[7]), string.Empty, NonSty)) {
				KDBCur = 91;	//カーソルＯＮでツイートとリプレイ
			}
			// While wireframe display is on, the browser-screen button does nothing.
			if (KDB.WireFrameSW == 1 && KDBCur == 91) {
				KDBCur = 0;		//ワイヤーフレーム表示中はボタン機能を止める
			}
		}

		//終了確認中のＧＵＩ
		if (CtrlSW == -999) {
			// After Yes or No, each call only increments QuitEntCnt for Update and returns.
			if (KDB.QuitEntSW >= 1) {
				KDB.QuitEntCnt++;
				return;
			} else {
				//クイックカーソルぼたん
				if (GUI.Button( new Rect(KDB.EndYs[4],KDB.EndYs[5],KDB.EndYs[6],KDB.EndYs[7]), string.Empty, NonSty)) {
					KDB.QuitEntSW = 1;	//Yes
				}
				if (GUI.Button( new Rect(KDB.EndNo[4],KDB.EndNo[5],KDB.EndNo[6],KDB.EndNo[7]), string.Empty, NonSty)) {
					KDB.QuitEntSW = 2;	//No
				}
			}

			//クイックメニューカーソル再設定
			//左右キーのメニュー間移動が可能
			if (KDBCur != 0) {
				// The cursor sits at -120 (Yes) or 120 (No), and left or right negates x. For
				// example, from 120, pressing left moves it to -120. A chooses the current side; B
				// always means No.
				float poX = GameObject.Find ("QuitCursor").transform.position.x;
				if (KDBCur == 3 || KDBCur == 4) {
					poX *= -1;
				}

				//クリック音
				if (KDBCur == 3 || KDBCur == 4) {
					GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
				}
				//Enterキー
				if (KDBCur == 5 && poX == -120.0f) {
					KDB.QuitEntSW = 1;
				}
				if (KDBCur == 5 && poX == 120.0f) {
					KDB.QuitEntSW = 2;
				}
				//Bボタン
				if (KDBCur == 6 && poX == -120.0f) {
					KDB.QuitEntSW = 2;
				}
				if (KDBCur == 6 && poX == 120.0f) {
					KDB.QuitEntSW = 2;
				}
				GameObject.Find ("QuitCursor").transform.position = new Vector3 (poX, -25.0f, -120.0f);
			}
			if (KDB.QuitEntSW == 1) {
				GameObject.Find ("QuitCursor").transform.position = new Vector3 (-120.0f, -25.0f, -120.0f);
			}
			if (KDB.QuitEntSW == 2) {
				GameObject.Find ("QuitCursor").transform.position = new Vector3 (120.0f, -25.0f, -120.0f);
			}
			//クイック終了クリック音
			if (KDB.QuitEntSW >= 1 && KDBCur != 6) {
				GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			} else if (KDB.QuitEntSW >= 1 && KDBCur == 6) {
				GameObject.Find ("SEPlayer").SendMessage ("SE02Play");
			}
			// Returning here keeps the grid movement code below from running while the dialog is
			// open.
			return;

			//移動中　機能終了
		}

		//移動中＆移動途中のＧＵＩ、待機中などのキー入力に反応しないＧＵＩは、Widowsのマウス選択に反応しないこと
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");	//簡単設定表示
		if (SaveSW == 1){
			GameObject.Find("HaikText").guiText.text = SaveMsg;			//背景表示可の表示
		}
		if (SaveSW != 1){
			GameObject.Find("HaikText").guiText.text = string.Empty;	//背景表示可の非表示
		}
		if (KDB.WireFrameSW == 1) {
			GameObject.Find("HaikText").guiText.text = string.Empty;	//背景表示可非表示
			}

		//スマフォ用ツイートクリック検出
		if (KeySetProc () == 8) {
			KDBCur = 8;
		}

		//キー設定
		if (KDBCur == 0) {
			return;

		}
		// The tests read the transform while the writes go to pos, so only one test matches. Up
		// cycles y 140→220, 60→140 and 220→60.
		if (KDBCur == 1) {
			if (cursor.transform.position.y == 220.0f) {
				pos.y = 60.0f;
			}
			if (cursor.transform.position.y == 140.0f) {
				pos.y = 220.0f;
			}
			if (cursor.transform.position.y == 60.0f) {
				pos.y = 140.0f;
			}
			cursor.transform.position = pos;
			//クリック音
			GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
			return;
		}
		// Down cycles y 220→140, 140→60 and 60→220.
		if (KDBCur == 2) {
			if (cursor.transform.position.y == 220.0f) {
				pos.y = 140.0f;
			}
			if (cursor.transform.position.y == 140.0f) {
				pos.y = 60.0f;
			}
			if (cursor.transform.position.y == 60.0f) {
				pos.y = 220.0f;
			}
			cursor.transform.position = pos;
			//クリック音
			GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
			return;
		}
		// Left and right both toggle x between -90 and 90.
		if (KDBCur == 3 || KDBCur == 4) {
			if (cursor.transform.position.x == -90.0f) {
				pos.x = 90.0f;
			}
			if (cursor.transform.position.x == 90.0f) {
				pos.x = -90.0f;
			}
			cursor.transform.position = pos;
			//クリック音
			GameObject.Find ("SEPlayer").SendMessage ("SE03Play");
		}
		// The grid position becomes a facility code: x -90 gives 11–13 and x 90 gives 14–16 for y
		// 220, 140 and 60. The block below then handles it in the same call.
		if (KDBCur == 5) {
			if (cursor.transform.position.x == -90.0f) {
				if (cursor.transform.position.y == 220.0f) {
					KDBCur = 11;
				}
			}
			if (cursor.transform.position.x == -90.0f) {
				if (cursor.transform.position.y == 140.0f) {
					KDBCur = 12;
				}
			}
			if (cursor.transform.position.x == -90.0f) {
				if (cursor.transform.position.y == 60.0f) {
					KDBCur = 13;
				}
			}
			if (cursor.transform.position.x == 90.0f) {
				if (cursor.transform.position.y == 220.0f) {
					KDBCur = 14;
				}
			}
			if (cursor.transform.position.x == 90.0f) {
				if (cursor.transform.position.y == 140.0f) {
					KDBCur = 15;
				}
			}
			if (cursor.transform.position.x == 90.0f) {
				if (cursor.transform.position.y == 60.0f) {
					KDBCur = 16;
				}
			}
		}
		// B moves the cursor to the bottom-right slot and starts code 16, so it leads to
		// MatiHazure01 after the fade.
		if (KDBCur == 6) {
			cursor.transform.position = new Vector3 (90.0f, 60.0f, -100.0f);
			//キャンセル音
			GameObject.Find ("SEPlayer").SendMessage ("SE02Play");
			HaikeiDisplay (1);
			EnterSW = 16;
		}

		//ＣＳ選択＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋
		//Ｒボタン＝ＳＥ保存
		if (KDBCur >= 7 && KDBCur <= 10) {
			//selectＯＫ時のＳＥ
			if (KDBCur == 7){
				GameObject.Find ("SEPlayer").SendMessage ("SE04Play");
			}
			//selectＯＫ時のＳＥ　Ｒ以外全部
			if (KDBCur != 7){
				GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			}
			//Ｒ
			if (KDBCur == 8){
				CPositionSet.CtrlPositionChange();
			}

			if (KDBCur != 8){
				EnterSW = KDBCur;	//イベント切替セッティング
				}
			return;

		}

		//施設移動再開始
		if (KDBCur >= 11 && KDBCur <= 16) {
			HaikeiDisplay (1);
			if (KDBCur == 11) {
				cursor.transform.position = new Vector3(-90.0f, 220.0f, -100.0f);
			}
			if (KDBCur == 12) {
				cursor.transform.position = new Vector3(-90.0f, 140.0f, -100.0f);
			}
			if (KDBCur == 13) {
				cursor.transform.position = new Vector3(-90.0f, 60.0f, -100.0f);
			}
			if (KDBCur == 14) {
				cursor.transform.position = new Vector3(90.0f, 220.0f, -100.0f);
			}
			if (KDBCur == 15) {
				cursor.transform.position = new Vector3(90.0f, 140.0f, -100.0f);
			}
			if (KDBCur == 16) {
				cursor.transform.position = new Vector3(90.0f, 60.0f, -100.0f);
			}
			//クリック音
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			//施設移動
			EnterSW = KDBCur;
		}

		//終了、ブラウザへ切り替える／選択
		if (KDBCur == 91 || KDBCur == 96 || KDBCur == 98 || KDBCur == 99) {
			if (KDBCur == 91) {
				HaikeiDisplay (1);
				}
			GameObject.Find ("SEPlayer").SendMessage ("SE01Play");
			EnterSW = KDBCur;	//イベント切替セッティング
		}
	}

	//
	// ＧＵＩ実行　ＧＵＩテキスト表示位置設定
	private void ObjSetting(){

		//操作上下説明
		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("SaveText"), new Vector2(875.0f,628.0f));
		// HaikText is placed differently in free mode, where line spacing is tightened to fit the
		// four-line save message.
		if (UDB.FreeMode == false) {
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("HaikText"), new Vector2(734.0f,238.0f));
		}
		if (UDB.FreeMode == true) {
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("HaikText"), new Vector2(660.0f,262.0f));
		}

		//フリーソフトＳａｖｅ回数
		if (UDB.FreeMode == true) {
			GameObject.Find ("HaikText").guiText.lineSpacing = 0.7f;
		}

		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("Gt01Saka"), Gt01Ps);
		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("Gt02Yado"), Gt02Ps);
		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("Gt03Buki"), Gt03Ps);
		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("Gt04Jiin"), Gt04Ps);
		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("Gt05Guil"), Gt05Ps);
		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("Gt06Mati"), Gt06Ps);
		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GtMoon"), Gt07Ps);
		CPositionSet.GUItextPositionSetTantai (GameObject.Find ("GtTitle"), Gt08Ps);
		// Fills entries [4]–[7] of each array, which OnGUI passes to GUI.Button.
		CPositionSet.GUIButtonPositionSetting (tw01Ps, 0.0f);
		CPositionSet.GUIButtonPositionSetting (tw02Ps, 0.0f);
		CPositionSet.GUIButtonPositionSetting (tw03Ps, 0.0f);
		CPositionSet.GUIButtonPositionSetting (tw04Ps, 0.0f);
		CPositionSet.GUIButtonPositionSetting (tw05Ps, 0.0f);
		CPositionSet.GUIButtonPositionSetting (tw06Ps, 0.0f);
		CPositionSet.GUIButtonPositionSetting (EzySta, 0.0f);
		CPositionSet.GUIButtonPositionSetting (HikPos, 0.0f);

	}

	//
	// 埋葬したＰＣの確認 戻り値＝ＰＣＩＤ、最終ＰＴＭＥＭＢＥＲ（ＰＣ２１）＝消失なら値変更
	private string LostChk(){

		// SW[3] is the current party ID; Aroha is its row in CDB05Syozoku, whose PC01–PC06 columns
		// hold the six member IDs.
		short Gorin = CDB.CDB50ETC.SW [3];
		short Aroha = (short)System.Array.IndexOf (CDB.CDB05Syozoku.PTID, Gorin);
		string strDeta = string.Empty;

		for (short i = 0; i < 6; i++) {
			//初期化
			short pcId = 0;
			short pcIx = -1;
			string Kakutyo = string.Empty;
			//ポイント
			if (i == 0) {
				pcId = CDB.CDB05Syozoku.PC01 [Aroha];
			}
			if (i == 1) {
				pcId = CDB.CDB05Syozoku.PC02 [Aroha];
			}
			if (i == 2) {
				pcId = CDB.CDB05Syozoku.PC03 [Aroha];
			}
			if (i == 3) {
				pcId = CDB.CDB05Syozoku.PC04 [Aroha];
			}
			if (i == 4) {
				pcId = CDB.CDB05Syozoku.PC05 [Aroha];
			}
			if (i == 5) {
				pcId = CDB.CDB05Syozoku.PC06 [Aroha];
			}

			//ＩＤ確認
			if (pcId >= 1) {
				pcIx = (short)System.Array.IndexOf (CDB.CDB01PC.ID, pcId);
			}
			//ＰＣ存在確認
			if (pcId <= 0 || pcIx <= -1) {
				continue;
			}

			//ＰＣ状態確認
			Kakutyo = CKansu.PcJyotaiStr (pcId);

			//ＰＣ状態判定
			if (Kakutyo == "消失") {

				//埋葬ＰＣ再記録
				if (strDeta != string.Empty) {
					strDeta += ",";
				}
				strDeta += pcId;

				//トロフィー実績解放、消失ＰＣワールド脱出
				short TpIx = (short)System.Array.IndexOf (CDB.CDB21Trophy.ID, (short)6);
				if (CDB.CDB21Trophy.okSW [TpIx] == 0) {
					CDB.CDB21Trophy.okSW [TpIx] = 1;
					CDB.CDB21Trophy.flg1 [TpIx] = 1;
				}

			}

		}
		return strDeta;
	}
		
	//
	// マウスで左クリック＝キーイベント　のオブジェクト
	private short KeySetProc(){

		// Returns 8 after a short press on the Pkey area, otherwise 0.
		short KDBCur = 0;

		//タッチ
		if (mouseSW == false && Input.touchCount > 0) {
		
			Vector2 vec = Input.GetTouch (0).position;
		
			// Touch and mouse positions start at the bottom-left, while GUI Rects start at the
			// top-left, so y is flipped before the inclusive hit test.
			vec.y = Screen.height - vec.y;
		
			if (KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosX] <= vec.x && KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosX]+KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosS] >= vec.x &&
			    KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosY] <= vec.y && KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosY]+KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosT] >= vec.y) {
			
				if (Input.touchCount > 0){
					if (Input.GetTouch (0).phase == TouchPhase.Began){
						// For example, a press at t = 10.0 sets the deadline to 11.0. Releasing at
						// 10.4 returns 8; still holding at 11.05 opens the URL once and clears the
						// deadline.
						TwTime = Time.time + 1.0f;
					}
				}
			
				if (TwTime > 0.0f) {
					if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended) {
						if (TwTime >= Time.time) {
							CPositionSet.KeyImgDisp(8);
							TwTime = 0.0f;
							KDBCur = 8; //ツイート
						}
					} else {
						if (TwTime < Time.time) {
							Application.OpenURL (UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime = 0.0f;
						}
					}
				}
			}//タッチ
		}

		//マウス
		if(mouseSW == true) {
		
			Vector2 vec1 = (Vector2)Input.mousePosition;
		
			vec1.y = Screen.height - vec1.y;
		
			if (KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosX] <= vec1.x && KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosX]+KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosS] >= vec1.x &&
			    KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosY] <= vec1.y && KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosY]+KDB.KDB02CtrlBtn.Pkey[(int)KDB.PosT] >= vec1.y) {
			
				if (Input.GetMouseButtonDown (0)){
					TwTime = Time.time + 1.0f;
				}
			
				if (TwTime > 0.0f) {
					if (Input.GetMouseButtonUp (0)) {
						if (TwTime >= Time.time) {
							CPositionSet.KeyImgDisp(8);
							TwTime = 0.0f;
							KDBCur = 8; //ツイート
						}
					} else {
						if (TwTime < Time.time) {
							Application.OpenURL (UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime = 0.0f;
						}
					}
				}
			}//マウス
			// Any mouse release, inside the area or not, clears the deadline.
			if (Input.GetMouseButtonUp(0)) { TwTime = 0.0f; }
		}

		return KDBCur;

		}
	//
	// 外部ＵＲＬと画面非表示①②③　タイトルスクロール → エラー画面化
	private void HaikeiDisplay(short DispSW){
		//移動スタートと戻るスタート::外部ＵＲＬ移動スタート
		if (DispSW == 1) {
			// Mode 1, used when a transition starts, retags the backdrop objects and sets HikSw 1.
			GameObject.Find ("TwHaikei1").tag = "Ezy Status Line";
			GameObject.Find ("TwHaikei2").tag = "Ezy Status Line";
			GameObject.Find ("GtTitle").tag = "Ezy Status Line";
			GameObject.Find ("TwTitle").tag = "Ezy Status Line";
			GameObject.Find ("TwWaku").tag = "Ezy Status Line";
			KDB.HikSw = 1;
		}

		//外部ＵＲＬ切替状態　エラー化状態
		if (DispSW == 2) {
			// Mode 2 moves the backdrop objects and key images to layer 28 once the browser
			// screen's ErrCamera is on.
			CPositionSet.KeyImageDepth (28);
			GameObject.Find ("TwHaikei1").layer = 28;
			GameObject.Find ("TwHaikei2").layer = 28;
			GameObject.Find ("GtTitle").layer = 28;
			GameObject.Find ("TwTitle").layer = 28;
			GameObject.Find ("TwWaku").layer = 28;
		}

		//移動スタート／終了に戻る状態　元に戻す
		if (DispSW == 3) {
			// Mode 3 restores the original tags and layers, finishes the fade at 255, and clears
			// HikSw so the quit keys work again.
			CPositionSet.ObjFadeOut (1, 255);
			CPositionSet.KeyImageDepth (0);
			GameObject.Find ("TwHaikei1").tag = "Back Image";
			GameObject.Find ("TwHaikei2").tag = "Back Image";
			GameObject.Find ("GtTitle").tag = "GUI Text Object";
			GameObject.Find ("TwTitle").tag = "Frame";
			GameObject.Find ("TwWaku").tag = "Frame";
			GameObject.Find ("TwHaikei1").layer = 0;
			GameObject.Find ("TwHaikei2").layer = 0;
			GameObject.Find ("GtTitle").layer = 8;
			GameObject.Find ("TwTitle").layer = 0;
			GameObject.Find ("TwWaku").layer = 0;
			KDB.HikSw = 0;

		}
		
	}
}
