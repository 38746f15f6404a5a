/*
 * Initializes a Unity screen and holds its shared layout data and message text. Start runs once.
 * It caps the frame rate and loads the static data stores if they have not been read yet. It then
 * sets up audio and cameras from values held in KDB, and adjusts visuals for wireframe mode and
 * input for mobile platforms. It then lays out GUI rectangles, both directly and through
 * SendMessage calls to other scripts. Many of those scripts' results come back through shared
 * static state such as UDB.wkArea, so the order of calls in Start matters. The remaining fields
 * are screen positions, button rectangles and player-facing strings used by the other partial
 * parts of this class.
 */
using UnityEngine;

public partial class CBukiya: MonoBehaviour
{
	public GUIStyle NonSty;
	public GUIStyle AndSty;
	/// <summary>
	/// Control-state counters start at zero. They are kept as short rather than int, and every
	/// literal assigned to them in this part is cast to short.
	/// </summary>
	private short CtrlSW = (short)0;
	private short CtrlSWSv = (short)0;
	private short CtrlSWHk = (short)0;
	private short EnterSW = (short)0;
	private short EnterCnt = (short)0;
	private short ErrorSW = (short)0;
	private short Camera1Sv = (short)0;
	private short Camera2Sv = (short)0;
	/// <summary>
	/// Inkey has no initializer, so it starts at the default value of 0, as do the other
	/// uninitialized short fields here.
	/// </summary>
	private short Inkey;
	private float TwTime = 0F;

	private short BukPcIx;
	private short BukBuyItID;
	private short BukBuyBunr = (short)0;
	
	/// <summary>
	/// Each message is a heading line and a quoted remark, joined by two '\n' chars so that one
	/// blank line separates them. The leading U+3000 ideographic spaces indent the heading by
	/// differing amounts from message to message.
	/// </summary>
	private string BMsg01 = " \u3000\u3000\u3000\u3000\u3000＊お金が足りません＊" + '\n' + '\n' +
								"「冒険者なら稼ぎ方くらい知っているだろ？」";
	private string BMsg02 = "\u3000\u3000\u3000\u3000＊持ち物がいっぱいです＊" + '\n' + '\n' +
								"「おいおい、そんなに持ちきれないだろ！」";
	private string BMsg03 = "\u3000\u3000＊購入しました＊" + '\n' + '\n' +
								"「いい買い物をしたな！」";
	private string BMsg04 = " \u3000\u3000＊売却しました＊" + '\n' + '\n' +
								"「なかなかの品じゃないか」";
	private string BMsg05 = "\u3000＊鑑定されていません＊" + '\n' + '\n' +
								"「まずは品定めが必要だな」";
	private string BMsg06 = "\u3000＊呪縛されています＊" + '\n' + '\n' +
								"「こいつは呪いの品だな」";
	private string BMsg07 = "\u3000＊既に識別されています＊" + '\n' + '\n' +
								"「特に問題は無いようだが？」";
	private string BMsg08 = "\u3000\u3000 ＊呪いから解放されました＊" + '\n' + '\n' +
								"「なんでもホイホイ触るんじゃねぇぞ」";
	private string BMsg09 = "\u3000\u3000＊鑑定しました＊" + '\n' + '\n' +
								"「まぁ、こんなもんだな」";
	private string BMsg10 = "\u3000\u3000\u3000\u3000＊強化できません＊" + '\n' + '\n' +
								"「こいつを鍛えるのはもう限界だな」";
	private string BMsg11 = "\u3000\u3000\u3000＊強化できません＊" + '\n' + '\n' +
								"「鍛えれるのは武器か防具だ！」";
	private string BMsg12 = "\u3000\u3000\u3000\u3000\u3000＊品切れです＊" + '\n' + '\n' +
								"「すまねぇな、いま在庫が無いんだ」";
	private string BMsg13 = "\u3000\u3000\u3000\u3000＊素材が足りません＊" + '\n' + '\n' +
								"「こいつを鍛えるには素材が足りねぇ」";
	private string BMsg14 = "\u3000\u3000\u3000＊強化に失敗しました＊" + '\n' + '\n' +
								"「すまねぇ、ガラクタになっちまった」";
	private string BMsg15 = "\u3000 ＊生成できるアイテムがありません＊" + '\n' + '\n' +
								"「こいつからは何も生まれない気がするな」";
	private string BMsg16 = "\u3000\u3000\u3000\u3000\u3000＊素材が足りません＊" + '\n' + '\n' +
								"「素材があれば何か出来そうなんだが……」";
	private string BMsg17 = "\u3000\u3000\u3000＊生成に失敗しました＊" + '\n' + '\n' +
								"「すまねぇ、ガラクタになっちまった」";
	private string BMsg18 = " \u3000\u3000＊素材箱がいっぱいです＊" + '\n' + '\n' +
								"「おい、それ以上は持てないだろ？」";
	private string BMsg19 = "\u3000\u3000\u3000\u3000\u3000\u3000＊合成できません＊" + '\n' + '\n' +
								"「オレはこいつ以上の素材を見たことがねぇ」";
	private string BMsg20 = "\u3000\u3000＊素材が足りません＊" + '\n' + '\n' +
								"「合成元の素材が足りないな」";

	/// <summary>
	/// Six slots; each initial element is 0 until code elsewhere fills them.
	/// </summary>
	private short[] BukPcID = new short[6]; 
	private string BukTitle = string.Empty; 	


	private float ySiten; 
	private float ySyuten; 
	/// <summary>
	/// Defaults to true. Start turns it off on Android and iPhone players, so other code can branch
	/// on whether mouse input applies.
	/// </summary>
	private bool mouseSW = true; 
	private float yMoveByo; 
	private short yMoveSw = (short)0; 
	private short yListLen; 
	private short yListPos; 
	/// <summary>
	/// The zero vector is set explicitly, although a default Vector3 would be the same.
	/// </summary>
	private Vector3 yListCrs = new Vector3 (0, 0, 0); 
	private short BukSelItPs; 
	private string yListSnd; 
	/// <summary>
	/// Each of these float arrays has eight elements, all of which start at zero.
	/// </summary>
	private float[] BLt01A = new float[8]; 
	private float[] BLt02A = new float[8]; 
	private float[] BLt03A = new float[8]; 
	private float[] BLt04A = new float[8]; 
	private float[] BLt05A = new float[8]; 
	private float[] BLstS1 = new float[8]; 
	private float[] BLstS2 = new float[8]; 
	private float[] BLstS3 = new float[8]; 
	private float[] Bsz01B = new float[8]; 
	private float[] Bsz02B = new float[8]; 
	private float[] Bsz03B = new float[8]; 
	private float[] Bsz04B = new float[8]; 
	private float[] Bsz05B = new float[8]; 
	private float[] Bsz06B = new float[8]; 
	private float[] Bsz07B = new float[8]; 
	private float[] Bsz08B = new float[8]; 
	private float[] Bsz09B = new float[8]; 
	/// <summary>
	/// Left null until assigned, so any use before assignment would throw.
	/// </summary>
	private string[] yListStr; 

	private float xSiten; 
	private float xSyuten; 
	private float xMove; 
	
	/// <summary>
	/// Two-element Vector2 arrays, each element initialized to (0, 0).
	/// </summary>
	private Vector2[] xCnPos = new Vector2[2]; 
	private Vector2[] xBfPos = new Vector2[2]; 
	private Vector2[] xAtPos = new Vector2[2]; 
	private Vector2[] xCnPosA = new Vector2[2]; 
	private Vector2[] xCnPosB = new Vector2[2]; 
	private Vector2[] xCnPosC = new Vector2[2]; 
	private Vector2[] xBfPosA = new Vector2[2]; 
	private Vector2[] xBfPosB = new Vector2[2]; 
	private Vector2[] xBfPosC = new Vector2[2]; 
	private Vector2[] xAtPosA = new Vector2[2]; 
	private Vector2[] xAtPosB = new Vector2[2]; 
	private Vector2[] xAtPosC = new Vector2[2]; 
	
	private float InpHor1; 
	private float InpHor2; 
	private float InpVtc1; 
	private float InpVtc2; 
	private float InpWhl; 
	private float InpWhlUpDw; 
	
	/// <summary>
	/// Gtp01B to Gtp07B share x = 480, and their y steps down by about 80 from 548 to 65, giving
	/// one vertical column of positions.
	/// </summary>
	private Vector2 Gtp00T = new Vector2 (480, 613); 
	private Vector2 Gtp01B = new Vector2 (480, 548); 
	private Vector2 Gtp02B = new Vector2 (480, 467); 
	private Vector2 Gtp03B = new Vector2 (480, 387); 
	private Vector2 Gtp04B = new Vector2 (480, 307); 
	private Vector2 Gtp05B = new Vector2 (480, 227); 
	private Vector2 Gtp06B = new Vector2 (480, 147); 
	private Vector2 Gtp07B = new Vector2 (480, 65); 
	private Vector2 GtpC00T = new Vector2 (480, 548); 
	/// <summary>
	/// These form three columns. C01 to C05 sit at x = 375, C06 to C10 at x = 585, and C11 to C15
	/// at x = 480. Within each column y steps down by about 80, for example 461, 380, 300, 220,
	/// 140.
	/// </summary>
	private Vector2 GtpC01B = new Vector2 (375, 461); 
	private Vector2 GtpC02B = new Vector2 (375, 380); 
	private Vector2 GtpC03B = new Vector2 (375, 300); 
	private Vector2 GtpC04B = new Vector2 (375, 220); 
	private Vector2 GtpC05B = new Vector2 (375, 140); 
	private Vector2 GtpC06B = new Vector2 (585, 461); 
	private Vector2 GtpC07B = new Vector2 (585, 380); 
	private Vector2 GtpC08B = new Vector2 (585, 300); 
	private Vector2 GtpC09B = new Vector2 (585, 220); 
	private Vector2 GtpC10B = new Vector2 (585, 140); 
	private Vector2 GtpC11B = new Vector2 (480, 460); 
	private Vector2 GtpC12B = new Vector2 (480, 379); 
	private Vector2 GtpC13B = new Vector2 (480, 299); 
	private Vector2 GtpC14B = new Vector2 (480, 219); 
	private Vector2 GtpC15B = new Vector2 (480, 139); 
	private Vector2 GtpI00T = new Vector2 (480, 570); 
	private Vector2 GtpS01T = new Vector2 (370, 475); 
	private Vector2 GtpS01U = new Vector2 (480, 470); 
	private Vector2 GtpS02T = new Vector2 (480, 420); 
	private Vector2 GtpS02U = new Vector2 (480, 430); 
	private Vector2 GtpS01B = new Vector2 (480, 338); 
	private Vector2 GtpS02B = new Vector2 (480, 258); 
	private Vector2 GtpS03B = new Vector2 (480, 178); 
	private Vector2 GSeA01p = new Vector2 (180, 590); 
	private Vector2 GSeA02p = new Vector2 (180, 570); 
	private Vector2 GSeA03p = new Vector2 (180, 535); 
	/// <summary>
	/// xSeAPs1 to xSeAPs3 and xSeBPs1 to xSeBPs3 reuse the y values 590, 570 and 535 of GSeA01p to
	/// GSeA03p. Only x differs: 920 and -560 instead of 180.
	/// </summary>
	private Vector2 xSeAPs1 = new Vector2 (920, 590); 
	private Vector2 xSeAPs2 = new Vector2 (920, 570); 
	private Vector2 xSeAPs3 = new Vector2 (920, 535); 
	private Vector2 xSeBPs1 = new Vector2 (-560, 590); 
	private Vector2 xSeBPs2 = new Vector2 (-560, 570); 
	private Vector2 xSeBPs3 = new Vector2 (-560, 535); 
	private Vector2 GSeB01p = new Vector2 (200, 452); 
	private Vector2 GSeB02p = new Vector2 (200, 372); 
	private Vector2 GSeB03p = new Vector2 (200, 292); 
	private Vector2 GSeB04p = new Vector2 (200, 212); 
	private Vector2 GSeB05p = new Vector2 (200, 132); 
	private Vector2 GSeB06p = new Vector2 (490, 452); 
	private Vector2 GSeB07p = new Vector2 (490, 372); 
	private Vector2 GSeB08p = new Vector2 (490, 292); 
	private Vector2 GSeB09p = new Vector2 (490, 212); 
	private Vector2 GSeB10p = new Vector2 (490, 132); 
	private Vector2 GSeC01p = new Vector2 (335, 48); 
	private Vector2 GSeC02p = new Vector2 (625, 48); 
	private Vector2 GSeE02p = new Vector2 (480, 400); 
	private Vector2 GSeE03p = new Vector2 (480, 450); 
	private Vector2 GNmLbl = new Vector2 (484, 208); 
	private Vector2 GNm1Ps = new Vector2 (484, 178); 
	private Vector2 GNm2Ps = new Vector2 (484, 152); 
	private Vector2 GNm3Ps = new Vector2 (484, 126); 
	private Vector2 GNm4Ps = new Vector2 (484, 100); 
	private Vector2 GNm5Ps = new Vector2 (484, 74); 
	private Vector2 GNm6Ps = new Vector2 (484, 48); 
	private Vector2 ErrTP = new Vector2 (480, 410); 
	private Vector2 ErrTPs = new Vector2 (480, 390); 
	private Vector2 ErrTP1 = new Vector2 (480, 430); 
	private Vector2 ErrTPy = new Vector2 (360, 295); 
	private Vector2 ErrTPn = new Vector2 (600, 295); 
	private Vector2 GPageD = new Vector2 (730, 625); 
	
	/// <summary>
	/// Each button array holds eight floats. Only the first four are given and the rest start at
	/// zero. The arrays are the kind passed to CPositionSet.GUIButtonPositionSetting, as EzySta and
	/// HikPos are in Start. Btn01T to Btn07T share x = 270 and width 420, with the second value
	/// rising by 80 from 55 to 535.
	/// </summary>
	private float[] Btn01T = { 270, 55, 420, 80, 0,	0, 0, 0 }; 
	private float[] Btn02T = { 270, 135, 420, 80, 0, 0, 0, 0 }; 
	private float[] Btn03T = { 270, 215, 420, 80, 0, 0, 0, 0 }; 
	private float[] Btn04T = { 270, 295, 420, 80, 0, 0, 0, 0 }; 
	private float[] Btn05T = { 270, 375, 420, 80, 0, 0, 0, 0 }; 
	private float[] Btn06T = { 270, 455, 420, 80, 0, 0, 0, 0 }; 
	private float[] Btn07T = { 270, 535, 420, 80, 0, 0, 0, 0 }; 

	/// <summary>
	/// BtpC01T to BtpC05T start at 270 with width 210 and so end at 480, where BtpC06T to BtpC10T
	/// begin. BtpC11T to BtpC15T use width 420 and span both columns.
	/// </summary>
	private float[] BtpC01T = { 270, 140, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC02T = { 270, 220, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC03T = { 270, 300, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC04T = { 270, 380, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC05T = { 270, 460, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC06T = { 480, 140, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC07T = { 480, 220, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC08T = { 480, 300, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC09T = { 480, 380, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC10T = { 480, 460, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpC11T = { 270, 140, 420, 80, 0, 0, 0, 0 }; 
	private float[] BtpC12T = { 270, 220, 420, 80, 0, 0, 0, 0 }; 
	private float[] BtpC13T = { 270, 300, 420, 80, 0, 0, 0, 0 }; 
	private float[] BtpC14T = { 270, 380, 420, 80, 0, 0, 0, 0 }; 
	private float[] BtpC15T = { 270, 460, 420, 80, 0, 0, 0, 0 }; 
	private float[] BtpS01K = { 375, 260, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpS02K = { 375, 340, 210, 80, 0, 0, 0, 0 }; 
	private float[] BtpS03K = { 375, 420, 210, 80, 0, 0, 0, 0 }; 
	/// <summary>
	/// The BSel pairs work the same way: 190 + 290 = 480, where BSel06 to BSel10 and BSel12 begin,
	/// and those end at 770.
	/// </summary>
	private float[] BSel01 = { 190, 150, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel02 = { 190, 230, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel03 = { 190, 310, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel04 = { 190, 390, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel05 = { 190, 470, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel06 = { 480, 150, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel07 = { 480, 230, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel08 = { 480, 310, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel09 = { 480, 390, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel10 = { 480, 470, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel11 = { 190, 550, 290, 80, 0, 0, 0, 0 }; 
	private float[] BSel12 = { 480, 550, 290, 80, 0, 0, 0, 0 }; 
	
	/// <summary>
	/// Two side-by-side entries of width 170, at 275 and 515, on the same second value, 305.
	/// </summary>
	private float[] ErrBty = { 275, 305, 170, 80, 0, 0, 0, 0 }; 
	private float[] ErrBtn = { 515, 305, 170, 80, 0, 0, 0, 0 }; 
	
	private float[] EzySta = { 175, 425, 610, 200, 0, 0, 0, 0 }; 
	
	private float[] HikPos = { 175, 30, 610, 385, 0, 0, 0, 0 }; 

	private short BukSeiItID = (short)0; 
	private short BukSziSybt; 
	
	/// <summary>
	/// Unlike BMsg01 to BMsg20, BMsg21 to BMsg29 are single lines with no quoted remark below them.
	/// </summary>
	private string BMsg21 = "装備できませんが購入しますか？"; 
	private string BMsg22 = "売却しますか？"; 
	private string BMsg23 = "装備を解除し売却しますか？"; 
	private string BMsg24 = "鑑定を依頼しますか？"; 
	private string BMsg25 = "呪いを解く依頼をしますか？"; 
	private string BMsg26 = "装備を解除し生成しますか？"; 
	private string BMsg27 = "＊生成に成功しました＊"; 
	private string BMsg28 = "＊合成しました＊"; 
	private string BMsg29 = "＊分解しました＊"; 
	private string BMsg30 = "\u3000\u3000\u3000\u3000＊分解できません＊" + '\n' + '\n' +
								"「こいつはガラクタになっちまうぞ」" ; 
	private string BMsg31 = " \u3000＊分解できません＊" + '\n' + '\n' +
								"「そんな素材はないぞ？」" ; 
	private string BMsgA4 = "\u3000\u3000\u3000＊売却しました＊" + '\n' + '\n' +
								"「おお、こいつは珍しいな！」" ; 
	private string BMsgB4 = "\u3000\u3000\u3000\u3000\u3000\u3000＊売却しました＊" + '\n' + '\n' +
								"「助かる。ちょうど在庫が切れてたんだ。」" ; 

	private short KaiSetSW; 

	private short BukSeiNnd; 
	private short KykKomItID; 

	private string BMsg32 = " \u3000＊武器屋に入れません＊" + '\n' + '\n' +
								"「先に寺院で治療して来い！」" ; 
	

	private void Start()
	{
		// Unity ignores targetFrameRate while vSyncCount is nonzero, so vsync must be turned off
		// first for the 60 cap to take effect.
		QualitySettings.vSyncCount = 0; 
		Application.targetFrameRate = 60; 
		// The load calls run only while KDB.UDBReadSW is 0. Whatever sets that switch elsewhere
		// decides whether entering this screen reloads the data stores.
		if ( KDB.UDBReadSW == 0 ) {
			CPositionSet.KeyImagePositionSetting (); 
			UDBCreate.UDBCreateSect (); 
			KDBInput.KDBInputSect (); 
			KDBInput.LDBInputSect (); 
			CDBInput.CDBInputSect (); 
		} 
		// GameObject.Find locates objects by name each time it is called, so these lines depend on
		// objects with exactly these names existing in the scene.
		GameObject.Find ("BackScreen").transform.localScale = new Vector3 (9000, 9000, 10); 
		GameObject.Find ("BGMKanri(Clone)").audio.clip = KDB.BGM08; 
		GameObject.Find ("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM; 
		GameObject.Find ("SEPlayer").audio.volume = KDB.VolumeSE; 
		GameObject.Find ("ErrCamera").camera.enabled = false; 
		GameObject.Find ("HelpCamera").camera.enabled = false; 
		// Playback is started only when KDB.BGMKeizoku is 0. Otherwise the clip and volume are
		// still assigned but Play is not called here.
		if ( KDB.BGMKeizoku == 0 ) {
			GameObject.Find ("BGMKanri(Clone)").audio.Play (); 
		}
		
		// The three wireframe adjustments share the same test. When KDB.WireFrameSW is 1, the
		// background gets a material loaded from Resources, the frame renderer is hidden and the
		// text is cleared.
		if ( KDB.WireFrameSW == 1 ) {
			GameObject.Find ("BukiHaikei").renderer.material = Resources.Load ("Kabe/BlackOnly", typeof (Material))as Material; 
		}
		if ( KDB.WireFrameSW == 1 ) {
			GameObject.Find ("BukiAllWakuHG").renderer.enabled = false; 
		}
		if ( KDB.WireFrameSW == 1 ) {
			GameObject.Find ("HaikText").guiText.text = string.Empty; 
		}
		if ( Application.platform == RuntimePlatform.Android ) {
			mouseSW = false; 
		}
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			mouseSW = false; 
		}
		
		// CRan.SeedChange runs before any of the setup calls below, so they all run after the
		// reseed.
		CRan.SeedChange (); 
		
		CPositionSet.KeyImagePositionSetting (); 
		// The same positioning call is applied to EzySta and HikPos, both with a second argument
		// of 0.
		CPositionSet.GUIButtonPositionSetting (EzySta, 0); 
		CPositionSet.GUIButtonPositionSetting (HikPos, 0); 
		
		// SendMessage runs the named method on the target object's components synchronously, so
		// that layout is done before the next line. By default Unity logs an error if no component
		// has a method with that name.
		GameObject.Find ("Script_Itiran").SendMessage ("ItiranButtonPos"); 
		ButtonSetItiran (); 
		
		GameObject.Find ("Script_Sozai").SendMessage ("SozaiHyoButtonPos"); 
		ButtonSetSozai (); 
		
		GameObject.Find ("Script_EzyStatus").SendMessage ("CEzyStDisp"); 
		
		GameObject.Find ("Script_BukiHojo").SendMessage ("SeiseiKanouNandoGet"); 
		// This must follow the SendMessage on the previous line. The result is read from slot 0 of
		// the shared UDB.wkArea.wkAreaInt buffer, so any call in between that writes to that slot
		// would change what is stored here. The value is narrowed to short.
		BukSeiNnd = (short)UDB.wkArea.wkAreaInt[0]; 
		if ( UDB.DebugSW ) {
			print ("生成可能難易度:" + BukSeiNnd); 
		}
		
		
		// ObjSetting is called with -2 and then -1, in that order, before the remaining layout and
		// party-string setup.
		ObjSetting (-2); 
		
		ObjSetting (-1); 
		
		ButtonSLDPosSet (); 

		BukiyaPTMemberStr (); 
		
		// Flag 88 in CDB.CDB50ETC.SW marks a one-time event. On the first visit it is 0, so it is
		// set to 1, KDB.HelpYudoSW becomes 1 and the help highlight starts. On later visits the
		// flag is already 1 and this block is skipped.
		if ( CDB.CDB50ETC.SW[88] == 0 ) {
			CDB.CDB50ETC.SW[88] = 1; 
			KDB.HelpYudoSW = 1; 
			CPositionSet.HelpYudoTenmetu (); 
		}

	}
	
	/// <summary>
	/// Although declared after Start, these field initializers run when the instance is created,
	/// before Start is called, so the values are ready whenever other methods use them. Both arrays
	/// currently hold identical values.
	/// </summary>
	private float[] CllSLx = { 185, 118, 580, 400, 0, 0, 0, 0 }; 
	private float[] CllSLy = { 185, 118, 580, 400, 0, 0, 0, 0 }; 
}
