/*
 * Sets up and runs the title screen. Start loads the data tables when needed, makes sure the
 * persistent BGM object exists and plays, and lays out three buttons. Update and OnGUI share
 * EnterSW and EnterCnt: a key or a click records the choice and plays the confirm sound, and
 * Update then waits KDB.KeyResponse frames before loading the chosen scene.
 */
using UnityEngine;

// タイトル画面（Title01）。最初の画面としてデータを読み込み、どの画面からも使う BGMKanri(Clone) を作って残す。
// 開始で街（Town01）、設定（Config）、ライブラリ（Library）へ移る。
public class CTitle : MonoBehaviour {
	public GUIStyle NonSty;
	// どのシーンでも鳴り続ける BGM 管理オブジェクト（一度だけ作る）
	private static GameObject BGMKanri;
	/// <summary>0 待機、11 開始、12 設定、13 ライブラリ。EnterCnt が KDB.KeyResponse に達すると移る。</summary>
	private short EnterSW = 0;
	private short EnterCnt = 0;

	//画面位置配置変数 [0]～[3] 設計上の x,y,幅,高さ、[4]～[7] 画面上の値
	private float[] TtStart = { 380.0f, 380.0f, 200.0f, 60.0f, 0.0f, 0.0f, 0.0f, 0.0f };
	private float[] TtConfig = { 380.0f, 450.0f, 200.0f, 60.0f, 0.0f, 0.0f, 0.0f, 0.0f };
	private float[] TtLibrary = { 380.0f, 520.0f, 200.0f, 60.0f, 0.0f, 0.0f, 0.0f, 0.0f };

	void Start() {
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;

		// 他の画面から戻ったとき（ResetSW = 1）はセーブデータを読み直す
		if (KDB.ResetSW == 1) {
			// Clearing UDBReadSW forces the full reload below.
			KDB.UDBReadSW = 0;
			KDB.ResetSW = 0;
		}
		if (KDB.UDBReadSW == 0) {
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
		}

		// The reference is static and the object is kept with DontDestroyOnLoad, so coming back to
		// this scene reuses it instead of making a second one.
		if (BGMKanri == null) {
			BGMKanri = (GameObject)Instantiate(Resources.Load("BGMKanri"));
			DontDestroyOnLoad(BGMKanri);
		}
		// Instantiate names the copy with a "(Clone)" suffix, which is why it is looked up by this
		// name.
		GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM01;
		GameObject.Find("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM;
		GameObject.Find("BGMKanri(Clone)").audio.loop = true;
		// With BGMKeizoku 1, which is set before going to Config or Library, the music already
		// playing is not restarted.
		if (KDB.BGMKeizoku == 0) { GameObject.Find("BGMKanri(Clone)").audio.Play(); }
		GameObject.Find("SEPlayer").audio.volume = KDB.VolumeSE;

		CPositionSet.GUIButtonPositionSetting(TtStart);
		CPositionSet.GUIButtonPositionSetting(TtConfig);
		CPositionSet.GUIButtonPositionSetting(TtLibrary);
		CPositionSet.KeyImagePositionSetting();
	}

	void Update() {
		if (EnterSW == 0) {
			if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.Return)) { Enter(11); }
			if (Input.GetKeyDown(KeyCode.C)) { Enter(12); }
			if (Input.GetKeyDown(KeyCode.A)) { Enter(13); }
			return;
		}
		EnterCnt++;
		// At 60 frames per second, a KeyResponse of 30 means half a second between the choice and
		// the load.
		if (EnterCnt < KDB.KeyResponse) { return; }
		if (EnterSW == 11) {
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Town01");
		}
		if (EnterSW == 12) {
			// UDB.Matagi carries an ID, with Title01 as SceneName, into the next scene.
			UDB.Matagi.ID = 101;
			UDB.Matagi.SceneName = "Title01";
			KDB.BGMKeizoku = 1;
			Application.LoadLevel("Config");
		}
		if (EnterSW == 13) {
			UDB.Matagi.ID = 111;
			UDB.Matagi.SceneName = "Title01";
			KDB.BGMKeizoku = 1;
			Application.LoadLevel("Library");
		}
		EnterSW = 0;
	}

	void Enter(short sw) {
		EnterSW = sw;
		EnterCnt = 0;
		GameObject.Find("SEPlayer").SendMessage("SE01Play");
	}

	void OnGUI() {
		// The buttons vanish once a choice is pending, so no second choice can start.
		if (EnterSW != 0) { return; }
		if (GUI.Button(new Rect(TtStart[4], TtStart[5], TtStart[6], TtStart[7]), "はじめる", NonSty)) { Enter(11); }
		if (GUI.Button(new Rect(TtConfig[4], TtConfig[5], TtConfig[6], TtConfig[7]), "設定", NonSty)) { Enter(12); }
		if (GUI.Button(new Rect(TtLibrary[4], TtLibrary[5], TtLibrary[6], TtLibrary[7]), "ライブラリ", NonSty)) { Enter(13); }
	}
}
