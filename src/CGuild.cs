/*
 * Runs the guild screen's one-time setup when Unity starts this component. Start fixes the frame
 * rate and runs the data-input sections only when KDB.UDBReadSW is 0. It sets background, BGM and
 * sound-effect volume from KDB values, places GUI text and buttons through CPositionSet, and fills
 * the roster list. It then chooses a starting EnterSW from UDB.Matagi.ID and, once per saved flag,
 * starts the tutorial blink. The many Vector2 and float[] fields are fixed screen layouts, and the
 * int, short and float fields are state shared with the rest of this partial class; all start at
 * C# defaults unless set here.
 */
using UnityEngine;
using System;




public partial class CGuild : MonoBehaviour
{
	/// <summary>
	/// Public GUIStyle fields can be set in the Unity inspector; Start overwrites NonSty's font and
	/// size, and AndSty is not touched here.
	/// </summary>
	public GUIStyle
			NonSty, AndSty;

	/// <summary>
	/// Control switches start at 0; Start assigns EnterSW only for certain Matagi IDs, so for any
	/// other ID it keeps whatever value it already held.
	/// </summary>
	int
			CtrlSW, CtrlSWSv, EnterSW, EnterSWB, EnterCnt, ErrorSW;
	float
			CsrSv;
	short
			DelRetSw, Camera1Sv, Camera2Sv;

		
		short
			Inkey;
		float
			TwTime;
		int				
			PushEnter, wkNameFocus, 
			wkSaveHinpu, wkSaveNenre, wkSaveSex, wkSaveBonus, wkNowBonus,
			CrSW;
		Vector3
			CursorSave;
		
		/// <summary>
		/// A single int despite the comment's wording, while ClassSW below holds the per-class
		/// values.
		/// </summary>
		int ClassOK; // 登録できるクラスの配列
		/// <summary>
		/// Fixed at 30 slots, matching the 30-adventurer limit stated in GMsg03; indexes must stay
		/// in 0..29.
		/// </summary>
		int[] ClassSW = new int[30]; // 登録できるクラスの配列の数値格納エリア
		short ClassCnt, ClassCntD, ClassWIx;
		/// <summary>
		/// Eleven preset values; valid indexes are 0..10.
		/// </summary>
		int[] PresetPrm = new int[11]; // 通常登録用の初期値情報

		int InputCDB01;

		/// <summary>
		/// Input fields hold one adventurer's values while it is being entered, one field per stat.
		/// </summary>
		short InputID;
		string InputName;
		int InputLv;
		short InputSeikak, InputAge, InputDay, InputSzkCD;
		short InputClsCD;
		int InputEP, InputGP;
		short InputPow, InputDex, InputQui, InputDur, InputVit, InputInt, InputMap, InputFai, 
				 InputSpp, InputMen, InputLuc, InputMaxHP, InputNowHP, InputMaxMP, InputNowMP;

		// ジョブチェンジ用
		short ClsChClsCD;

		/// <summary>
		/// Same 30-slot size as ClassSW, so index ranges line up between the two arrays.
		/// </summary>
		int[] ClassJkn = new int[30]; // ジョブチェンジができるクラスの配列

		// 名簿用（スライドバー）
		float ySiten, ySyuten, yMoveByo;
		/// <summary>
		/// Paired with ySiten, ySyuten and yMoveByo to track the roster slide bar's movement.
		/// </summary>
		short yMoveSw;

		string GMsg02a = " \u3000\u3000\u3000\u3000\u3000\u3000＊名前が入力されていません＊" + '\x0A' + '\x0A'
						+ "\u3000\u3000 「名前がねぇだと？\u3000さすがに登録できねぇな」 \u3000\u3000";
		string GMsg02b = " \u3000\u3000\u3000\u3000\u3000\u3000＊名前が入力されていません＊" + '\x0A' + '\x0A'
						+ "\u3000\u3000\u3000\u3000\u3000\u3000\u3000「怪しい奴は登録お断りだ」\u3000\u3000\u3000\u3000\u3000\u3000\u3000";
		string GMsg02c = " \u3000\u3000\u3000\u3000\u3000\u3000＊名前が入力されていません＊" + '\x0A' + '\x0A'
						+ "\u3000\u3000\u3000\u3000\u3000 「通り名くらいあるだろう、帰れ」 \u3000\u3000\u3000\u3000\u3000";

		/// <summary>
		/// Both name buffers start as empty strings rather than null, so length checks and
		/// comparisons on them are valid before any input arrives.
		/// </summary>
		string wkNameArea = String.Empty,
				   wkNameArea1 = String.Empty;

		// 名簿順番入替
		short HnListLen, HnListPos;

		/// <summary>
		/// Stays null until assigned elsewhere in the class.
		/// </summary>
		string HnListSnd;

		/// <summary>
		/// No array is created here, so the field is null until code elsewhere assigns one.
		/// </summary>
		string[] HnListStr;

		/// <summary>
		/// Work string that starts empty rather than null.
		/// </summary>
		string wkString = String.Empty;

		// キーボード移動量
		float InpHor1, InpHor2, InpVtc1, InpVtc2,
				  InpWhl, InpWhlUpDw;

		

		/// <summary>
		/// Starts true and is switched off in Start only on Android and iPhone players; every other
		/// platform keeps mouse handling on.
		/// </summary>
		bool mouseSW = true;
		/// <summary>
		/// Same layout convention as the other dialog strings: two line feeds separate the
		/// bracketed notice from the spoken line.
		/// </summary>
		string GMsg01 = " \u3000\u3000\u3000\u3000\u3000＊同名の冒険者が登録されてます＊" + '\x0A' + '\x0A'
			+ "「同じ名前だとややこしいな、他に通り名とかねぇのか？」";
		string GMsg03 = " \u3000\u3000\u3000\u3000\u3000＊冒険者の登録は３０人までです＊" + '\x0A' + '\x0A'
			+ "「悪ぃな、これ以上、荒くれ者どもは管理しきれねぇよ。」";
		string GMsg04 = " \u3000\u3000＊順番を入れ替える冒険者を選んで下さい＊" + '\x0A' + '\x0A'
			+ "「名簿の順番を変えるのか？\u3000誰と入れ替えるんだ？」";
		string GMsg05 = "\u3000＊順番を入れ替えました＊" + '\x0A' + '\x0A' + "「順番を変更しておいたぜ。」";
		string GMsg06 = "＊入替えを解除しました＊" + '\x0A' + '\x0A' + "\u3000\u3000\u3000「おおっと」";
		string GMsg07 = "\u3000\u3000 ＊転職しました＊" + '\x0A' + '\x0A' + "「再出発だ、気をつけな。」";
		string GMsg08 = "\u3000\u3000\u3000\u3000\u3000＊転職できる冒険者はいません＊\u3000\u3000\u3000\u3000\u3000" + '\x0A' + '\x0A' + "「寺院にいる奴や冒険に出てる奴は転職できねぇぞ。」";
		string GMsg09 = "＊冒険者は登録されていません＊" + '\x0A' + '\x0A' + "「誰も居なくなっちまったなぁ。」";
		string GMsg10 = "＊パーティに行動できる冒険者がいません＊"
			+ '\x0A' + " ＊状態異常者はセンド寺院へ移送します＊"
			+ '\x0A' + '\x0A' + "\u3000\u3000\u3000 「おいおい冗談じゃねぇぞ」";

		/// <summary>
		/// Fixed screen coordinates for labels and texts; values with the same x, such as 390, 480
		/// or 570, share a column, and entries sharing a y share a row.
		/// </summary>
		Vector2
			ErrTP = new Vector2(480f, 410f),
			GUINameLblPos = new Vector2(484f, 208f),
			GUIName01Pos = new Vector2(484f, 178f),
			GUIName02Pos = new Vector2(484f, 152f),
			GUIName03Pos = new Vector2(484f, 126f),
			GUIName04Pos = new Vector2(484f, 100f),
			GUIName05Pos = new Vector2(484f, 74f),
			GUIName06Pos = new Vector2(484f, 48f),
			GUIText01Pos = new Vector2(390f, 553f),
			GUIText02Pos = new Vector2(390f, 473f),
			GUIText03Pos = new Vector2(390f, 393f),
			GUIText04Pos = new Vector2(570f, 553f),
			GUIText04Pos1 = new Vector2(570f, 473f),
			GUIText05Pos = new Vector2(570f, 393f),
			GUIText06Pos = new Vector2(480f, 312f),
			GUIText07Pos = new Vector2(480f, 565f),
			GUIText08Pos = new Vector2(390f, 392f),
			GUIText09Pos = new Vector2(570f, 392f),
			GUIText10Pos = new Vector2(480f, 550f),
		// 冒険の名簿
			GUIText11Pos = new Vector2(255f, 468f), GUIText12Pos = new Vector2(405f, 468f),
			GUIText13Pos = new Vector2(555f, 468f), GUIText14Pos = new Vector2(705f, 468f),
			GUIText15Pos = new Vector2(255f, 388f), GUIText16Pos = new Vector2(405f, 388f),
			GUIText17Pos = new Vector2(555f, 388f), GUIText18Pos = new Vector2(705f, 388f),
			GUIText19Pos = new Vector2(255f, 308f), GUIText20Pos = new Vector2(405f, 308f),
						GUIText21Pos = new Vector2(705f, 308f),
						GUIText22Pos = new Vector2(480f, 550f), GUIText23Pos = new Vector2(480f, 468f),
			GUIText24Pos = new Vector2(480f, 388f), GUIText25Pos = new Vector2(480f, 308f),
			GUIText26Pos = new Vector2(480f, 550f), GUIText27Pos = new Vector2(390f, 473f),
			GUIText28Pos = new Vector2(390f, 393f), GUIText29Pos = new Vector2(570f, 473f),
			GUIText30Pos = new Vector2(570f, 393f),
			GAge00Pos = new Vector2(480f, 550f), GAge01Pos = new Vector2(390f, 473f),
			GAge02Pos = new Vector2(390f, 393f), GAge03Pos = new Vector2(390f, 313f),
			GAge04Pos = new Vector2(570f, 473f), GAge05Pos = new Vector2(570f, 393f),
			GAge06Pos = new Vector2(570f, 313f),

			// 命令用
			GUIText31Pos = new Vector2(195f, 580f), GUIText32Pos = new Vector2(195f, 555f),
			GUIText33Pos = new Vector2(450f, 580f), GUIText34Pos = new Vector2(450f, 555f),
			GUIText35Pos = new Vector2(590f, 580f), GUIText36Pos = new Vector2(590f, 555f),
			GUIText37Pos = new Vector2(685f, 490f), GUIText37Pos1 = new Vector2(685f, 479f),

			// ステータス画面
			GUIText38Pos = new Vector2(265f, 479f), GUIText39Pos = new Vector2(265f, 398f),
			GUIText40Pos = new Vector2(265f, 318f), GUIText41Pos = new Vector2(265f, 238f),
			GUIText42Pos = new Vector2(265f, 158f), GUIText43Pos = new Vector2(265f, 78f),
			GUIText44Pos = new Vector2(415f, 479f), GUIText45Pos = new Vector2(415f, 398f),
			GUIText46Pos = new Vector2(415f, 318f), GUIText47Pos = new Vector2(415f, 238f),
			GUIText48Pos = new Vector2(415f, 158f), GUIText49Pos = new Vector2(415f, 78f),
			GUIText50Pos = new Vector2(635f, 315f),
						GUIText51Pos = new Vector2(570f, 270f),
						GUIText52Pos = new Vector2(700f, 270f),
						GUIText53Pos = new Vector2(570f, 235f),
						GUIText54Pos = new Vector2(700f, 235f),
						GUIText55Pos = new Vector2(570f, 200f),
						GUIText56Pos = new Vector2(700f, 200f),
						GUIText57Pos = new Vector2(570f, 165f),
						GUIText58Pos = new Vector2(700f, 165f),
						GUIText59Pos = new Vector2(570f, 130f),
						GUIText60Pos = new Vector2(700f, 130f),
						GUIText61Pos = new Vector2(570f, 95f),
						GUIText62Pos = new Vector2(700f, 95f), GUIText63Pos = new Vector2(635f, 60f),
			GUIText64Pos = new Vector2(545f, 479f), GUIText65Pos = new Vector2(630f, 398f),
			GUIText49Pos1 = new Vector2(670f, 78f),
			GUIText50Pos1 = new Vector2(480f, 480f), GUIText51Pos1 = new Vector2(290f, 398f),
			GUIText52Pos1 = new Vector2(290f, 318f), GUIText53Pos1 = new Vector2(290f, 238f),
			GUIText54Pos1 = new Vector2(290f, 158f), GUIText55Pos1 = new Vector2(290f, 78f),
			GUIText56Pos1 = new Vector2(480f, 398f), GUIText57Pos1 = new Vector2(480f, 318f),
			GUIText58Pos1 = new Vector2(480f, 238f), GUIText59Pos1 = new Vector2(480f, 158f),
			GUIText60Pos1 = new Vector2(480f, 78f), GUIText61Pos1 = new Vector2(670f, 398f),
			GUIText62Pos1 = new Vector2(670f, 318f), GUIText63Pos1 = new Vector2(670f, 238f);

		// 誕生日選択リスト
		float[]
			BLst01 = new float[8], BLst02 = new float[8], BLst03 = new float[8], BLst04 = new float[8],
			BLst05 = new float[8], BLst06 = new float[8], BLstRt = new float[8];

		/// <summary>
		/// Each layout array has eight floats, with the first four set per button and the last four
		/// starting at 0; EzySta, HikPos and CllSLD share the same eight-value shape.
		/// </summary>
		float[]
			// ツールボタン
			Btn01Pos = { 305f, 60f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn02Pos = { 305f, 140f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn03Pos = { 305f, 220f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn04Pos = { 485f, 60f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn04Pos1 = { 485f, 140f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn05Pos = { 485f, 220f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn06Pos = { 305f, 300f, 350f, 80f, 0f, 0f, 0f, 0f },
			Btn07Pos = { 380f, 165f, 285f, 80f, 0f, 0f, 0f, 0f },
			Btn08Pos = { 305f, 220f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn09Pos = { 485f, 220f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn10Pos = { 180f, 145f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn11Pos = { 330f, 145f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn12Pos = { 480f, 145f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn13Pos = { 630f, 145f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn14Pos = { 180f, 225f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn15Pos = { 330f, 225f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn16Pos = { 480f, 225f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn17Pos = { 630f, 225f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn18Pos = { 180f, 305f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn19Pos = { 330f, 305f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn20Pos = { 630f, 305f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn21Pos = { 305f, 145f, 350f, 80f, 0f, 0f, 0f, 0f },
			Btn22Pos = { 305f, 225f, 350f, 80f, 0f, 0f, 0f, 0f },
			Btn23Pos = { 305f, 305f, 350f, 80f, 0f, 0f, 0f, 0f },
			Btn24Pos = { 305f, 140f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn25Pos = { 305f, 220f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn26Pos = { 485f, 140f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn27Pos = { 485f, 220f, 170f, 80f, 0f, 0f, 0f, 0f },
			BAge1Pos = { 305f, 140f, 170f, 80f, 0f, 0f, 0f, 0f },
			BAge2Pos = { 305f, 220f, 170f, 80f, 0f, 0f, 0f, 0f },
			BAge3Pos = { 305f, 300f, 170f, 80f, 0f, 0f, 0f, 0f },
			BAge4Pos = { 485f, 140f, 170f, 80f, 0f, 0f, 0f, 0f },
			BAge5Pos = { 485f, 220f, 170f, 80f, 0f, 0f, 0f, 0f },
			BAge6Pos = { 485f, 300f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn28Pos = { 190f, 135f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn29Pos = { 190f, 215f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn30Pos = { 190f, 295f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn31Pos = { 190f, 375f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn32Pos = { 190f, 455f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn33Pos = { 190f, 535f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn34Pos = { 340f, 135f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn35Pos = { 340f, 215f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn36Pos = { 340f, 295f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn37Pos = { 340f, 375f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn38Pos = { 340f, 455f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn39Pos = { 340f, 535f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn40Pos = { 600f, 135f, 170f, 80f, 0f, 0f, 0f, 0f },
			Btn41Pos = { 490f, 135f, 110f, 80f, 0f, 0f, 0f, 0f },
			Btn56Pos = { 490f, 215f, 280f, 80f, 0f, 0f, 0f, 0f },
			Btn42Pos = { 215f, 215f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn43Pos = { 215f, 295f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn44Pos = { 215f, 375f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn45Pos = { 215f, 455f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn46Pos = { 215f, 535f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn47Pos = { 405f, 215f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn48Pos = { 405f, 295f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn49Pos = { 405f, 375f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn50Pos = { 405f, 455f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn51Pos = { 405f, 535f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn52Pos = { 595f, 215f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn53Pos = { 595f, 295f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn54Pos = { 595f, 375f, 150f, 80f, 0f, 0f, 0f, 0f },
			Btn55Pos = { 595f, 535f, 150f, 80f, 0f, 0f, 0f, 0f },
			
			// 簡易ステータス表示ボタン
			EzySta = { 175f, 425f, 610f, 200f, 0f, 0f, 0f, 0f },
			
			// 拡張ステータス用
			HikPos = { 175f, 30f, 610f, 385f, 0f, 0f, 0f, 0f },
			CllSLD = { 185f, 118f, 580f, 400f, 0f, 0f, 0f, 0f };


		/// <summary>
		/// Unity calls Start once, before the first Update of this enabled component, so everything
		/// here runs a single time per scene load.
		/// </summary>
		void Start()
		{
		// FPS設定
		QualitySettings.vSyncCount = 0;   // VSyncをOFFに
		// The 60 fps target applies only because vSyncCount was set to 0 on the line above; with
		// VSync on, Unity ignores targetFrameRate.
		Application.targetFrameRate = 60; // ターゲットフレームレートを60に

		// Runs the create and input sections only while KDB.UDBReadSW is 0; with any other value
		// those four calls are skipped entirely.
		if ( KDB.UDBReadSW == 0 )
		{
			// The UDB create section runs before the KDB, LDB and CDB input sections, in that
			// fixed order.
			UDBCreate.UDBCreateSect();		//  新規UDBデータ作成
			KDBInput.KDBInputSect();		//　他のクラスを読む
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
		}

		// 背景パネル拡張・壁拡張・BGM設定
		GameObject.Find( "BackScreen" ).transform.localScale = new Vector3( 9000f, 9000f, 10f );
		// GameObject.Find only returns active objects and yields null when none matches, so each
		// named object used here must exist and be active in the scene.
		GameObject.Find( "BGMKanri(Clone)" ).audio.clip = KDB.BGM14;
		// Clip and volume are set every time, even when playback is not started below.
		GameObject.Find ("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM;
		GameObject.Find ("SEPlayer").audio.volume = KDB.VolumeSE;
		// Play is called only when KDB.BGMKeizoku is 0; for any other value the clip and volume
		// are assigned but no Play call is made here.
		if ( KDB.BGMKeizoku == 0 ) GameObject.Find( "BGMKanri(Clone)" ).audio.Play();

		// WireFrameSW is cast to int before comparing, so for a float value, say 1.5, truncation
		// gives 1 and the branch runs.
		if ( (int)KDB.WireFrameSW == 1 )
		{
			// Replaces the GdHaikei material with the one loaded from the Resources path
			// Kabe/BlackOnly.
			GameObject.Find( "GdHaikei" ).renderer.material =
				( Material )Resources.Load( "Kabe/BlackOnly", typeof( Material ) ) as Material;
		}
		// Same condition as above, checked again separately; it hides the GdMnWakuHG renderer.
		if ( (int)KDB.WireFrameSW == 1 )
		{
			GameObject.Find( "GdMnWakuHG" ).renderer.enabled = false;
		}

		// Third check of the same condition; it blanks the HaikText text.
		if ( (int)KDB.WireFrameSW == 1 )
			GameObject.Find( "HaikText" ).guiText.text = String.Empty;

		// The two platform checks only ever clear mouseSW and never set it back to true.
		if ( Application.platform == RuntimePlatform.Android ) mouseSW = false;
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) mouseSW = false;

		// CRan.SeedChange runs before any layout or roster setup in this method.
		CRan.SeedChange();

		// GUIテキスト・ボタン配置
		CPositionSet.GUItextPositionSetting();
		// Text positions and key images are set before the button layouts that follow.
		CPositionSet.KeyImagePositionSetting();
		// Each layout array is passed with a second argument of 0; the same call pattern repeats
		// for Btn02Pos through Btn06Pos, EzySta and HikPos.
		CPositionSet.GUIButtonPositionSetting( Btn01Pos, 0 );
		CPositionSet.GUIButtonPositionSetting( Btn02Pos, 0 );
		CPositionSet.GUIButtonPositionSetting( Btn03Pos, 0 );
		CPositionSet.GUIButtonPositionSetting( Btn04Pos, 0 );
		CPositionSet.GUIButtonPositionSetting( Btn04Pos1, 0 );
		CPositionSet.GUIButtonPositionSetting( Btn05Pos, 0 );
		CPositionSet.GUIButtonPositionSetting( Btn06Pos, 0 );

		// The status-panel layouts are placed in the same way as the tool buttons.
		CPositionSet.GUIButtonPositionSetting( EzySta, 0 );
		CPositionSet.GUIButtonPositionSetting( HikPos, 0 );

		// 簡易ステータス表示用メソッド
		GameObject.Find( "Script_EzyStatus" ).SendMessage( "CEzyStDisp" );

		// 一覧表用移動スライドバー配置
		GameObject.Find( "Script_Itiran" ).SendMessage( "ItiranButtonPos" );

		// 一覧表示用ボタンのパネルセット
		this.ButtonSetItiran();

		// 拡張ステータス表示用スライドバー
		ButtonSLDPosSet();

		// Runs after the list buttons and slide bars are placed.
		UDBtoGUItextSect(); // 名簿一覧用リストにUDBを転記する

		// ObjSet(1) runs before the Matagi checks, so the EnterSW chosen below is set after it.
		this.ObjSet( 1 );

		// メタギ時は、入口を「入口→宝箱屋」に
		if ( UDB.Matagi.ID >= 11 && UDB.Matagi.ID <= 13 ) this.EnterSW = 301;
		// ガルガメスは、名簿一覧
		if ( UDB.Matagi.ID >= 15 && UDB.Matagi.ID <= 16 ) this.EnterSW = -12;
		// The Matagi ID ranges never overlap, so at most one of these assignments applies: 11 to
		// 13 give 301, 14 to 16 and 18 and 20 give -12, 17 gives 302 and 21 gives 300. For
		// example, ID 15 matches only the 15-to-16 range and gives -12, while IDs such as 19 or 22
		// leave EnterSW unchanged.
		if ( UDB.Matagi.ID == 14 ) this.EnterSW = -12;
		// 暴君は「入口→小屋」に
		if ( UDB.Matagi.ID == 17 ) this.EnterSW = 302;
		// ２人目・１人目は名簿表示
		if ( UDB.Matagi.ID == 18 ) this.EnterSW = -12;
		// ID 19 is not in any of these checks.
		if ( UDB.Matagi.ID == 20 ) this.EnterSW = -12;
		// 遙華ちゃんは「入口→寺院」に
		if ( UDB.Matagi.ID == 21 ) this.EnterSW = 300;

	// 特殊フォーカス用のフォントサイズ設定
	// 一覧用名前表示ボタン
	NonSty.font = GameObject.Find( "FontSize18" ).guiText.font;
	// The float from GUItextFontSizeGet(0) is truncated by the cast, so 18.9 would become 18.
	NonSty.fontSize    = (int)CPositionSet.GUItextFontSizeGet( 0 );

	// チュートリアル関連
	if ( CDB.CDB50ETC.SW[83] == 0 )
	{
		// The flag is set to 1 before the help flags are set, so this block runs only while SW[83]
		// is still 0.
		CDB.CDB50ETC.SW[83] = 1; // 表示したので１に
		KDB.HelpYudoSW = 1;      // チュートリアル表示スイッチ
		// Runs after KDB.HelpYudoSW is set to 1.
		CPositionSet.HelpYudoTenmetu(); // チュートリアル点滅スタート！
	}

	}
}
