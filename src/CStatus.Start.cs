using UnityEngine;

public partial class CStatus : MonoBehaviour {

	//-----------------
	// スクリプト開始：ステータス画面設定
	//-----------------
	void Start(){

		// Setting vSyncCount to 0 is what lets targetFrameRate take effect, because Unity ignores
		// the frame rate setting while vsync is on.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60; //	iOSの為

		// Only when KDB.UDBReadSW is 0 are the prefs tables rebuilt here, with UDBCreateSect
		// running before the KDB, LDB and CDB inputs; any other value keeps what is already
		// loaded.
		if(KDB.UDBReadSW == 0){	// 0はセーブデータを読まず、通常版で起動する

// 毎回作り直すPlayerPrefs設定を読み込む
			CPositionSet.KeyImagePositionSetting();		// キー画像の配置
			UDBCreate.UDBCreateSect();					// すごく重要 prefs書き込み
			KDBInput.KDBInputSect();					// KDBを書き込む
			KDBInput.LDBInputSect();					// LDBを書き込む
			CDBInput.CDBInputSect();					// CDBを書き込む
		} // セーブデータ読み込みじゃないなら通常版で起動！

		// Desktop editors and players set KeyBoardSW to 1, and Android and iOS clear mouseSW; each
		// platform touches just one of the two flags, and any other platform leaves both at their
		// prior values.
		if(Application.platform == RuntimePlatform.WindowsEditor) {	// WindowsEditorの場合
			KeyBoardSW = 1;
		}

		if(Application.platform == RuntimePlatform.WindowsPlayer) {	// Windowsの場合
			KeyBoardSW = 1;
		}

		if(Application.platform == RuntimePlatform.OSXEditor) {	// OSXEditorの場合。
			KeyBoardSW = 1;
		}

		if(Application.platform == RuntimePlatform.OSXPlayer) {	// OSXPlayerの場合
			KeyBoardSW = 1;
		}

		if(Application.platform == RuntimePlatform.Android) {	// Androidの場合
			mouseSW = false;
		}

		if(Application.platform == RuntimePlatform.IPhonePlayer) {	// iOSの場合
			mouseSW = false;
		}


		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000,9000,10);	// 背景画像の大きさを画面に合わせる

		GameObject.Find("SEPlayer" ).audio.volume = KDB.VolumeSE;	// SE音量をセットする

		GameObject.Find("HaikText").guiText.text = "";	// V140516 システムテスト用

// V150417 文字の設定
		CPositionSet.GUItextPositionSetting();			// GUI文字のピクセルオフセットを設定する

		// Key image placement runs here on every start, even if the branch above has already run
		// it.
		CPositionSet.KeyImagePositionSetting();			// キーチップ配置設定
		CPositionSet.GUIButtonPositionSetting(Btp01 , 0);		// Statusメニュー（キャラクタ一覧）
		CPositionSet.GUIButtonPositionSetting(Btp02 , 0);		// Statusマッピング
		CPositionSet.GUIButtonPositionSetting(Btp03 , 0);		// Statusメニュー（キャラ名グレー）
		CPositionSet.GUIButtonPositionSetting(Btp04 , 0);		// Statusメニュー（職業グレー）
		CPositionSet.GUIButtonPositionSetting(Btp05 , 0);		// ウインドゥカラー
		CPositionSet.GUIButtonPositionSetting(Btp11 , 0);		// skill調整

		// The status objects are laid out and labelled before StatusSet fills the first row from
		// UDB.Matagi.ItemShort[0].
		ObjSet(-1);												// ステータス関連オブジェクトの配置を変更する
		ObjTextUpd(1);											// ステータス関連オブジェクトの文字を書き換える

		StatusSet(0,UDB.Matagi.ItemShort[0]);					// 1行目

// 後処理
		if(UDB.Matagi.ID == 2 ){ UseKeng = 1; }			// 殲2
		if(UDB.Matagi.ID ==26 ){ UseKeng = 1; }			// 殲26
		if(UDB.Matagi.ID ==28 ){ UseKeng = 1; }			// 殲28
		if(UDB.Matagi.ID ==30 ){ UseKeng = 2; }			// 殲30
		if(UDB.Matagi.ID ==53 ){ UseKeng = 1; }			// 殲53
		if(UDB.Matagi.ID ==54 ){ UseKeng = 1; }			// 殲54
		if(UDB.Matagi.ID ==55 ){ UseKeng = 1; }			// 殲55
		if(UDB.Matagi.ID ==56 ){ UseKeng = 1; }			// 殲56（道具）用

// 初期化
		GameObject.Find("Gui26PtMm").guiText.text = "";
		GameObject.Find("Gui01NameN").guiText.text = "";
		GameObject.Find("Gui01NameB").guiText.text = "";
		GameObject.Find("Gui02ClassN").guiText.text = "";
		GameObject.Find("Gui02ClassB").guiText.text = "";

		if(UseKeng >= 1){
			// PartyMembers returns a comma-separated reply, and field 8 (the ninth) becomes the
			// party text; a reply with fewer than nine fields throws IndexOutOfRangeException.
			string[] sStA = PartyMembers(UDB.Matagi.ItemShort[0],0).Split(',');
			GameObject.Find("Gui26PtMm").guiText.text = sStA[8];	// V140301 PartyMembersの返答項目変更

			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01NameN") , Gtps1Mn);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01NameB") , Gtps1Mb);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02ClassN") , Gtps2Mn);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02ClassB") , Gtps2Mb);

			// The offsets are read back only after the positions above are applied, so slot 0 of
			// each array holds the laid-out positions.
			NmMtPos[0] = GameObject.Find("Gui01Name" ).guiText.pixelOffset;
			NmNxPos[0] = GameObject.Find("Gui01NameN").guiText.pixelOffset;
			NmBfPos[0] = GameObject.Find("Gui01NameB").guiText.pixelOffset;

			ClMtPos[0] = GameObject.Find("Gui02Class" ).guiText.pixelOffset;
			ClNxPos[0] = GameObject.Find("Gui02ClassN").guiText.pixelOffset;
			ClBfPos[0] = GameObject.Find("Gui02ClassB").guiText.pixelOffset;
		}


// 特殊ページのメタ使用後の後片付け
		if(UDB.Matagi.ID == 30){
			// ID 30 is left in place, so only the ranges checked below can still react to it;
			// EnterSW 21 is set with EnterCnt preloaded to KDB.KeyResponse.
			EnterSW = 21 ; EnterCnt = KDB.KeyResponse;
			GameObject.Find("StaItmTtlWk").transform.position = new Vector3(  0 , 295 , 100 );	// 冒険の準備
			GameObject.Find("StaItmTtlWk140").transform.position = new Vector3(  0 , 295 , -101 );	// 冒険の準備
		}


		if(UDB.Matagi.ID >= 53 && UDB.Matagi.ID <= 55){
			// For IDs 53 to 55, ItemString[0] is a comma record: field 1 is the magic type, field
			// 3 the list position, fields 4 to 6 the cursor x, y and z, field 7 the cursor layer,
			// and field 8 the page ID to restore.
			string[] sMg550A = UDB.Matagi.ItemString[0].Split(",".ToCharArray());
			float 	p540a,p541a,p542a;
			p540a = float.Parse(sMg550A[4]);
			p541a = float.Parse(sMg550A[5]);
			p542a = float.Parse(sMg550A[6]);
			MgSyubetu = short.Parse (sMg550A[1]);
			MgListPos = short.Parse (sMg550A[3]);

			MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0] , MgSyubetu , KDB.KDBMgcSort );
			MgListStr = MgListSnd.Split(',');
			MgListLen = (short)MgListStr.Length;
			// The list is handed over as "6,<MgListPos>,<magic list>", so a position of 2 gives
			// "6,2," followed by the list.
			ItiranHyouReady(1, "6," + MgListPos + "," + MgListSnd );

			GameObject.Find("IRe1a").guiText.text = "表示変更";	// IRe1a
			GameObject.Find("IRe2a").guiText.text = "ソート順変更";	// IRe2a
			GameObject.Find("IRe3a").guiText.text = "ひとつ戻る";	// IRe3a

			GameObject.Find("Cursor290").transform.position = new Vector3(  p540a , p541a , p542a );
			GameObject.Find("Cursor290").layer = int.Parse(sMg550A[7]);

			// SendMessage calls ObjVisible on every component of Script_Assist, once for each of
			// objects 1 to 4.
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)1 );
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)2 );
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)3 );
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)4 );

			// The page ID is restored and the record cleared; because this runs after the ID 30
			// block, a restored 30 does not reach that block, but a restored 56 would still match
			// the block below.
			UDB.Matagi.ID = int.Parse(sMg550A[8]);	// V140301 項目機能追加
			UDB.Matagi.ItemString[0] = "";

			CtrlSW = 102;
			EnterSW = 0 ; EnterCnt = 0;
		}


		// For ID 56, fields 1 to 3 of the record give the cursor position and field 5 gives the
		// page to return to.
		if(UDB.Matagi.ID == 56){

			string[] sMg560A = UDB.Matagi.ItemString[0].Split(",".ToCharArray());
			float 	p540a,p541a,p542a;
			p540a = float.Parse(sMg560A[1]);
			p541a = float.Parse(sMg560A[2]);
			p542a = float.Parse(sMg560A[3]);

			// Moving the HP and MP texts to (-99,-99) takes them off the item view.
			GameObject.Find("Gui05HP").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("Gui06MP").guiText.pixelOffset = new Vector2(-99,-99);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)1 );
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)2 );
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)3 );

			GameObject.Find("Gui00Title").guiText.text = "道具";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01Pow") , Gtp01P1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02Dex") , Gtp02P1);
			ObjSet(11);		// 入手目印

			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", (short)21 );

			// Unlike the magic path, the cursor layer here is fixed at 8 rather than read from the
			// record.
			GameObject.Find("Cursor290").layer = 8;
			GameObject.Find("Cursor290").transform.position = new Vector3(  p540a , p541a , p542a );

			UDB.Matagi.ID = int.Parse(sMg560A[5]);	// 元のページ
			UDB.Matagi.ItemString[0] = "";


			ItemUketoriDisp();


			CtrlSW = 1;
			EnterSW = 0 ; EnterCnt = 0;
		}

		// Button layout runs on every entry path, after any page-specific setup above.
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");
		ButtonSetItiran();

		ButtonSLDPosSet();

		// NonSty takes its font from FontSize18 and its size from GUItextFontSizeGet(0).
		NonSty.font     	= GameObject.Find("FontSize18").guiText.font;
		NonSty.fontSize 	= (int)CPositionSet.GUItextFontSizeGet(0);

		GameObject.Find("Script_Assist").SendMessage("FrameColorChk");	// V140516 枠色設定
	}
}
