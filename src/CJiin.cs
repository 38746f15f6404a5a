/*
 * Sets up the temple screen. Start fixes the frame rate, loads the shared databases only when
 * KDB.UDBReadSW is 0, and prepares the scene objects: background scale, BGM clip and volume, SE
 * volume, and the error and help cameras. It then applies wire-frame mode and turns off mouse
 * input on Android and iPhone. Next it lays out GUI text and buttons, partly by sending messages
 * to the Script_Itiran, Script_SujiBan and Script_EzyStatus objects. Finally it may set JinKansy
 * and start the help prompt, depending on values in CDB.CDB50ETC.SW.
 */
using UnityEngine;
using System;

public partial class CJiin : MonoBehaviour {
	/// <summary>
	/// Both styles are public, so Unity serializes them and they can be assigned in the Inspector.
	/// </summary>
	public GUIStyle NonSty;
	public GUIStyle AndSty;
	short CtrlSW;
	short CtrlSWSv;
	short EnterSW;
	short EnterCnt;
	short ErrorSW;
	short Camera1Sv;
	short Camera2Sv;
	short Inkey;
	float TwTime;
	short JinPcIx;
	short JinTryID;
	short JinKsnID;
	short JinNyinF;
	short SseiRate;
	short JinEisyo;
	short JinKansy;
	float ySiten;
	float ySyuten;
	float yMoveByo;
	short yMoveSw;
	short HnListLen;
	short HnListPos;
	short HnListBun;
	string HnListSnd;
	string[] HnListStr;
	float InpHor1;
	float InpHor2;
	float InpVtc1;
	float InpVtc2;
	float InpWhl;
	float InpWhlUpDw;
	/// <summary>
	/// Each message joins its lines with two '\n' chars, so a blank line sits between the notice
	/// and the quoted reply; a char added to a string with + is appended as that character.
	/// </summary>
	string JMsg01 = "　＊治療の必要はありません＊" + '\n' + '\n' + "「冷やかしなら追い出しますよ」";
	string JMsg02 = "　　　＊御布施が足りません＊" + '\n' + '\n' + "「貧乏は悪徳なり、出て行きなさい」";
	string JMsg03 = "＊死者のHPやMPは回復できません＊" + '\n' + '\n' + "　　 「御魂の救済が先です」";
	string JMsg04 = "　　　 ＊入院者に集金はできません＊" + '\n' + '\n' + "「彼の者が無事に帰ってくるとは限りません」";

	/// <summary>
	/// Message 06 has three parts, each separated by a blank line.
	/// </summary>
	string JMsg05 = "　　　＊パーティの性格と一致しません＊" + '\n' + '\n'
		+ "「精神衛生上、あまり宜しく無いようですが？」";
	string JMsg06 = "＊パーティに行動できる冒険者がいません＊" + '\n' + '\n'
		+ " 　　「迷える子羊をお預かりします」" + '\n' + '\n'
		+ " 　　パーティを解散し寺院に預けます";

	/// <summary>
	/// The four JEsy0x strings grow one stage at a time, as the trailing numbers 0 to 3 show. The
	/// shorter ones are padded with full-width spaces to the length of the longest, and each ends
	/// with three newlines.
	/// </summary>
	string JEsy01 = "神の威光　　　　　　　　　　　　　　　　　　　　" + '\n' + '\n' + '\n'; // --------- 0
	string JEsy02 = "神の威光－有り余る財力　　　　　　　　　　　　　" + '\n' + '\n' + '\n'; // --------- 1
	string JEsy03 = "神の威光－有り余る財力－寄進する意志　　　　　　" + '\n' + '\n' + '\n'; // --------- 2
	string JEsy04 = "神の威光－有り余る財力－寄進する意志－奇跡発現！" + '\n' + '\n' + '\n'; // ------ 3
	string JEsy05 = "";
	/// <summary>
	/// Same text as JEsy04, but ending with only two newlines.
	/// </summary>
	string JEsy10 = "神の威光－有り余る財力－寄進する意志－奇跡発現！" + '\n' + '\n';
	/// <summary>
	/// Each of these fragments starts with a particle, so it is meant to be appended after other
	/// text.
	/// </summary>
	string JEsy11 = "は元気になりました";
	string JEsy12 = "は酒場に戻ります";
	string JEsy13 = "は灰になりました";
	string JEsy14 = "は消滅しました";
	string JEsy15 = "は埋葬されます";
	string JEsy16 = "は無事に助け出されました";
	string JEsy17 = "は助け出されましたが";
	string JEsy18 = "帰還途中に亡くなりました";
	string JEsy19 = "帰還途中に灰になりました";
	string JEsy20 = "は寺院で預かります";
	string JEsy21 = "は手厚く埋葬されました";
	string JEsy22 = "帰還途中に消失し埋葬しました";
	string JEsy23 = "の救出に失敗しました";

	/// <summary>
	/// Nine names, for indexes 0 to 8.
	/// </summary>
	string[] PtObjNm = {
		"GuOf0B", "GuOf1B", "GuOf2B", "GuOf3B", "GuOf4B",
		"GuOf5B", "GuOf6B", "GuOf7B", "GuOf8B"     // ######## 0 - 8 まで
	};
	/// <summary>
	/// Six names, for indexes 0 to 5.
	/// </summary>
	string[] LtObjNm = {
		"I011a", "I021a", "I031a", "I041a", "I051a",
		"I061a" // ######## 0 - 5 まで
	};
	/// <summary>
	/// Six slots, all starting at 0.
	/// </summary>
	short[] JinPcID = new short[6];
	string JinOfsGP = string.Empty;
	/// <summary>
	/// Both stamps hold the time the component was constructed until something reassigns them.
	/// </summary>
	DateTime StrEisyoScd = DateTime.Now;
	DateTime NowEisyoScd = DateTime.Now;
	/// <summary>
	/// Starts true; Start sets it to false on Android and on iPhone.
	/// </summary>
	bool mouseSW = true;
	/// <summary>
	/// Screen positions for the labels that the trailing comments name.
	/// </summary>
	private Vector2 Gtp00T = new Vector2(480, 613); // 　　　タイトル
	private Vector2 Gtp01B = new Vector2(395, 540); // 冒険者の集まる所
	private Vector2 Gtp02B = new Vector2(395, 460); // 蘇生装置
	private Vector2 Gtp03B = new Vector2(395, 380); // 御布施
	private Vector2 Gtp04B = new Vector2(565, 540); // お酒場に送られた冒険者の迎え
	private Vector2 Gtp05B = new Vector2(565, 460); // データ格納所
	private Vector2 Gtp06B = new Vector2(565, 380); // お寺への帰還
	private Vector2 ErrTP = new Vector2(480, 410); // エラー表示
	private Vector2 GtOf0B = new Vector2(480, 540); // 　　　タイトル
	private Vector2 GtOf1B = new Vector2(345, 464); // 冒険者のお迎え1
	private Vector2 GtOf2B = new Vector2(345, 383); // 冒険者のお迎え2
	private Vector2 GtOf3B = new Vector2(345, 303); // 冒険者のお迎え3
	private Vector2 GtOf4B = new Vector2(615, 464); // 冒険者の復活1
	private Vector2 GtOf5B = new Vector2(615, 383); // 冒険者の復活2
	private Vector2 GtOf6B = new Vector2(615, 303); // 冒険者の復活3
	private Vector2 GtOf7B = new Vector2(345, 220); // 冒険者の後始末
	private Vector2 GtOf8B = new Vector2(615, 220); // 冒険者のお寺で
	private Vector2 GtTrM1 = new Vector2(480, 540); // 　　　目次行1
	private Vector2 GtTrM2 = new Vector2(480, 460); // 　　　目次行2
	private Vector2 GtTr1B = new Vector2(480, 385); // 冒険者のお迎え
	private Vector2 GtTr2B = new Vector2(480, 305); // 冒険者の復活
	private Vector2 GtTr3B = new Vector2(480, 225); // 冒険者の片付け
	private Vector2 GtTr4B = new Vector2(480, 145); // 冒険者をお寺に送る
	private Vector2 GtTr5B = new Vector2(480, 65); // 　　　　　戻る
	private Vector2 GNmLbl = new Vector2(484, 208); // ----- 該当冒険者一覧
	private Vector2 GNm1Ps = new Vector2(484, 178); // ------------------- 1
	private Vector2 GNm2Ps = new Vector2(484, 152); // ------------------- 2
	private Vector2 GNm3Ps = new Vector2(484, 126); // ------------------- 3
	private Vector2 GNm4Ps = new Vector2(484, 100); // ------------------- 4
	private Vector2 GNm5Ps = new Vector2(484, 74); // -------------------- 5
	private Vector2 GNm6Ps = new Vector2(484, 48); // -------------------- 6
	/// <summary>
	/// Button arrays hold eight floats. Only the first four are set here; the last four start at 0.
	/// </summary>
	private float[] Btn01T = { 310, 60, 170, 80, 0, 0, 0, 0 };       //--------- 01
	private float[] Btn02T = { 310, 140, 170, 80, 0, 0, 0, 0 };       //--------- 02
	private float[] Btn03T = { 310, 220, 170, 80, 0, 0, 0, 0 };       //--------- 03
	private float[] Btn04T = { 480, 60, 170, 80, 0, 0, 0, 0 };       //--------- 04
	private float[] Btn05T = { 480, 140, 170, 80, 0, 0, 0, 0 };       //--------- 05
	private float[] Btn06T = { 480, 220, 170, 80, 0, 0, 0, 0 };       //--------- 06
	private float[] BtOf1B = { 210, 140, 270, 80, 0, 0, 0, 0 };       //--------- 01
	private float[] BtOf2B = { 210, 220, 270, 80, 0, 0, 0, 0 };       //--------- 02
	private float[] BtOf3B = { 210, 300, 270, 80, 0, 0, 0, 0 };       //--------- 03
	private float[] BtOf4B = { 480, 140, 270, 80, 0, 0, 0, 0 };       //--------- 04
	private float[] BtOf5B = { 480, 220, 270, 80, 0, 0, 0, 0 };       //--------- 05
	private float[] BtOf6B = { 480, 300, 270, 80, 0, 0, 0, 0 };       //--------- 06
	private float[] BtOf7B = { 210, 378, 270, 80, 0, 0, 0, 0 };       //--------- 07
	private float[] BtOf8B = { 480, 378, 270, 80, 0, 0, 0, 0 };       //--------- 08
	private float[] BtTr1T = { 270, 215, 420, 80, 0, 0, 0, 0 };       //----- 迎え
	private float[] BtTr2T = { 270, 295, 420, 80, 0, 0, 0, 0 };       //----- 復活
	private float[] BtTr3T = { 270, 375, 420, 80, 0, 0, 0, 0 };       //----- 片付
	private float[] BtTr4T = { 270, 455, 420, 80, 0, 0, 0, 0 };       //---- 収容
	private float[] BtTr5T = { 270, 535, 420, 80, 0, 0, 0, 0 };       //--- 戻る
	/// <summary>
	/// List, scroll and instruction arrays all start at zero.
	/// </summary>
	private float[] BLst01 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //----- 該当冒険者一覧
	private float[] BLst02 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //----- 該当冒険者一覧
	private float[] BLst03 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //----- 該当冒険者一覧
	private float[] BLst04 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //----- 該当冒険者一覧
	private float[] BLst05 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //----- 該当冒険者一覧
	private float[] BLst06 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //----- 該当冒険者一覧
	private float[] BLstRt = { 0, 0, 0, 0, 0, 0, 0, 0 };       // -- 該当冒険者一覧
	private float[] BLstS1 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- １つ上へ
	private float[] BLstS2 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- ５つ上へ
	private float[] BLstS3 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 先頭へ
	private float[] BSsj00 = { 0, 0, 0, 0, 0, 0, 0, 0 };       // --- 指示
	private float[] BSsj01 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 01
	private float[] BSsj02 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 02
	private float[] BSsj03 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 03
	private float[] BSsj04 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 04
	private float[] BSsj05 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 05
	private float[] BSsj06 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 06
	private float[] BSsj07 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 07
	private float[] BSsj08 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 08
	private float[] BSsj09 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 09
	private float[] BSsj10 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 10
	private float[] BSsj11 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 11
	private float[] BSsj12 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 12
	private float[] BSsj13 = { 0, 0, 0, 0, 0, 0, 0, 0 };       //--------- 13
	private float[] BSsj14 = { 0, 0, 0, 0, 0, 0, 0, 0 };

	/// <summary>
	/// Start passes EzySta and HikPos to CPositionSet.GUIButtonPositionSetting with 0 as the second
	/// argument.
	/// </summary>
	private float[] EzySta = { 175, 425, 610, 200, 0, 0, 0, 0 };      // 手抜き処理
	private float[] HikPos = { 175, 30, 610, 385, 0, 0, 0, 0 };       // ヒキダシ
	private float[] CllSLD = { 185, 118, 580, 400, 0, 0, 0, 0 };      // 顧客受付

	/// <summary>
	/// Unity calls Start once, before the first frame update of this component. The order inside
	/// matters: data loading comes before any GUI layout, and the ItiranButtonPos and
	/// SujiBanButtonPos messages come before the local ButtonSetItiran and ButtonSetSujiBan calls.
	/// </summary>
	void Start() {
		// With vSync on, Unity ignores targetFrameRate, so vSync must be turned off for the 60 FPS
		// cap to apply.
		QualitySettings.vSyncCount = 0;  // # 垂直同期を実行しない
		Application.targetFrameRate = 60;       // # FPS: 60

		// The database loaders run only while UDBReadSW is 0. KeyImagePositionSetting is also
		// called again later, outside this branch, whichever way the branch goes.
		if (KDB.UDBReadSW == 0) {
			CPositionSet.KeyImagePositionSetting();
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
		}
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000.0F, 9000.0F, 10F);
		// The clip and volume are set every time, but Play is called only when BGMKeizoku is 0.
		GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM05;
		GameObject.Find("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM;
		GameObject.Find("SEPlayer").audio.volume = KDB.VolumeSE;
		// The error and help cameras start disabled, so their views are not drawn until something
		// enables them.
		GameObject.Find("ErrCamera").camera.enabled = false;
		GameObject.Find("HelpCamera").camera.enabled = false;
		if (KDB.BGMKeizoku == 0) {
			GameObject.Find("BGMKanri(Clone)").audio.Play();
		}
		// Wire-frame mode makes three separate changes: it swaps the background material for
		// Kabe/BlackOnly from Resources, hides the frame renderer, and clears the HaikText string.
		if (KDB.WireFrameSW == 1) {
			GameObject.Find("JiinHaikei").renderer.material =
				Resources.Load("Kabe/BlackOnly", typeof(Material)) as Material;
		}
		if (KDB.WireFrameSW == 1) {
			GameObject.Find("JiinAllWakuHG").renderer.enabled = false;
		}
		if (KDB.WireFrameSW == 1) {
			GameObject.Find("HaikText").guiText.text = string.Empty;
		}
		// Mouse input is turned off on both mobile players.
		if (Application.platform == RuntimePlatform.Android) {
			mouseSW = false;
		}
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			mouseSW = false;
		}
		// The random seed is changed before any layout work.
		CRan.SeedChange();
		CPositionSet.GUItextPositionSetting();
		// ObjSetting is called with -2 here, before the layout calls, and with -1 after them.
		ObjSetting(-2);
		CPositionSet.KeyImagePositionSetting();
		CPositionSet.GUIButtonPositionSetting(EzySta, 0);
		CPositionSet.GUIButtonPositionSetting(HikPos, 0);
		// SendMessage runs the named method on every component of that GameObject right away. By
		// default it logs an error if no component has that method.
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");
		ButtonSetItiran();
		GameObject.Find("Script_SujiBan").SendMessage("SujiBanButtonPos");
		ButtonSetSujiBan();
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		// JinKansy starts at 0 and is set to 1 when SW[4] is a multiple of 7. For example, 14 or 0
		// gives 1, while 15 leaves it at 0.
		if (CDB.CDB50ETC.SW[4] % 7 == 0) {
			JinKansy = 1;
		}
		ObjSetting(-1);
		ButtonSLDPosSet();
		// This is a one-shot step. The first time SW[86] is 0, it is set to 1 and the help prompt
		// starts blinking. Later runs skip it for as long as that value is kept.
		if (CDB.CDB50ETC.SW[86] == 0) {
			CDB.CDB50ETC.SW[86] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu();
		}
	}
}
