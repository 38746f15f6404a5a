/*
 * Holds static settings, screen layout tables and cross-screen flags that other code reads and
 * writes directly, plus one method that shows or hides the quit prompt. Every value lives in a
 * static field, so it survives Unity scene loads and is shared by every screen. Static field
 * initializers run together when this class is first touched, so that first touch also loads all
 * sixteen BGM clips from Resources. The nested KDB01CtrlImg and KDB02CtrlBtn classes are separate
 * types and initialize on their own first use, not with the outer class.
 */
using UnityEngine;

// 設定（KDB.dat・LDB.dat に保存）と、画面をまたいで使う表示・操作の共有値。
public static class CKakinDataBase
{
	/// <summary>
	/// Because this is a const, its value is compiled into each place that reads it, not looked up
	/// at run time.
	/// </summary>
	public const short FreeSaveMax = 30;	// 無料版のセーブ回数上限
	public static short UDBReadSW = 0;	// 1 = データ読込済（UDBCreate/KDBInput/CDBInput が最初の画面で一度だけ動く）
	/// <summary>
	/// Starts empty, and nothing in this class assigns it, so it has no usable path until other
	/// code sets one.
	/// </summary>
	public static string SaveDataPath = string.Empty;
	public static short platformSW = 3;	// 0 Android / 2 Web / 3 Windows
	/// <summary>
	/// These are slot indices into the eight-float arrays below: 4 to 7 select the screen-side
	/// values stored after the four design values. For example, KDB02CtrlBtn.As0SW1Akey[PosX] reads
	/// slot 4, which is 0 until something fills it.
	/// </summary>
	public static short PosX = 4, PosY = 5, PosS = 6, PosT = 7;	// ボタン配列の画面座標の位置

	// 保存される設定（CConfig.KDBFormat の既定値）
	public static short SaveAuto = 0;
	/// <summary>
	/// These hold only the starting values. Whatever later replaces them stays in place for the
	/// rest of the run, because the fields are static.
	/// </summary>
	public static short KDBEzySW = 0;
	public static short KDBItemSW = 0;
	public static short KDBSoukSW = 0;
	public static short KDBMgcDisp = 0;
	public static short KDBMgcSort = 0;
	public static short KeyResponse = 40;
	public static short BtlResPonse = 301;
	/// <summary>
	/// The two volumes are the only float settings in the saved group, and both start at 0.50f.
	/// </summary>
	public static float VolumeBGM = 0.50f;
	public static float VolumeSE = 0.50f;
	public static short DayStepSW = 0;
	public static short PtRankPos = 1;
	public static short SozaiAuto = 0;
	public static short WireFrameSW = 0;
	public static short DgnMoveSW = 4;
	public static short DgnSenkSW = 4;
	public static short DgnSikaiSW = 0;
	public static short KDBRateSW = 1;
	public static short HelpYudoSW = 0;
	/// <summary>
	/// Three short slots that start at 0, listed with the saved settings.
	/// </summary>
	public static short LDBData00 = 0;
	public static short LDBData01 = 0;
	public static short LDBData02 = 0;

	// 画面間の状態
	public static short BGMKeizoku = 0;
	public static short ResetSW = 0;
	public static short HikSw = 0;
	public static bool HelpDispSW = false;
	public static short HelpHkeyLy = 0;
	public static float HelpYudoCnt = 0;
	public static short SaveCnt = 0;
	public static short QuitCtrlSW = 0;
	public static short QuitEntSW = 0;
	public static short QuitEntCnt = 0;
	/// <summary>
	/// Ten fixed slots, all 0 at start. An index of 10 or more throws IndexOutOfRangeException.
	/// </summary>
	public static short[] monSw = new short[10];
	/// <summary>
	/// The three counters start at 255 while their matching switches on the next line start at 0.
	/// They come in parallel triples, plain, 1 and h.
	/// </summary>
	public static float TenCnt = 255, TenCnt1 = 255, TenCnth = 255;
	public static short TenSW = 0, TenSW1 = 0, TenSWh = 0;

	// 色（0 通常、4 選べない項目の灰色）
	public static Color[] Iro = {
		new Color(0f, 0f, 0f), new Color(0.5f, 0.5f, 0.5f), new Color(0f, 0f, 0.5f), new Color(0f, 0.6f, 0f),
		new Color(0.75f, 0.75f, 0.75f), new Color(0.8f, 0f, 0f), new Color(0.9f, 0.8f, 0f), new Color(0f, 0.3f, 0.9f),
		new Color(1f, 0.5f, 0f), new Color(0.4f, 0.4f, 0.4f), new Color(1f, 1f, 1f), new Color(0.6f, 0f, 0.6f),
		new Color(0f, 0.6f, 0.6f), new Color(0.5f, 0.3f, 0f), new Color(1f, 0.8f, 0.8f), new Color(0.95f, 0.93f, 0.85f) };

	// 終了確認の「はい」「いいえ」（QuitCursor の x -120 / 120 の位置）
	public static float[] EndYs = { 280f, 315f, 160f, 60f, 0f, 0f, 0f, 0f };
	public static float[] EndNo = { 520f, 315f, 160f, 60f, 0f, 0f, 0f, 0f };

	// BGM（タイトルが作る BGMKanri(Clone) で鳴らす）と曲名
	public static AudioClip BGM01 = (AudioClip)Resources.Load("BGM/BGM01", typeof(AudioClip));
	public static AudioClip BGM02 = (AudioClip)Resources.Load("BGM/BGM02", typeof(AudioClip));
	public static AudioClip BGM03 = (AudioClip)Resources.Load("BGM/BGM03", typeof(AudioClip));
	public static AudioClip BGM04 = (AudioClip)Resources.Load("BGM/BGM04", typeof(AudioClip));
	public static AudioClip BGM05 = (AudioClip)Resources.Load("BGM/BGM05", typeof(AudioClip));
	public static AudioClip BGM06 = (AudioClip)Resources.Load("BGM/BGM06", typeof(AudioClip));
	public static AudioClip BGM07 = (AudioClip)Resources.Load("BGM/BGM07", typeof(AudioClip));
	public static AudioClip BGM08 = (AudioClip)Resources.Load("BGM/BGM08", typeof(AudioClip));
	public static AudioClip BGM09 = (AudioClip)Resources.Load("BGM/BGM09", typeof(AudioClip));
	public static AudioClip BGM10 = (AudioClip)Resources.Load("BGM/BGM10", typeof(AudioClip));
	public static AudioClip BGM11 = (AudioClip)Resources.Load("BGM/BGM11", typeof(AudioClip));
	public static AudioClip BGM12 = (AudioClip)Resources.Load("BGM/BGM12", typeof(AudioClip));
	public static AudioClip BGM13 = (AudioClip)Resources.Load("BGM/BGM13", typeof(AudioClip));
	public static AudioClip BGM14 = (AudioClip)Resources.Load("BGM/BGM14", typeof(AudioClip));
	public static AudioClip BGM15 = (AudioClip)Resources.Load("BGM/BGM15", typeof(AudioClip));
	/// <summary>
	/// The clip fields jump from BGM15 to BGM22; there are no fields for the numbers in between.
	/// </summary>
	public static AudioClip BGM22 = (AudioClip)Resources.Load("BGM/BGM22", typeof(AudioClip));
	/// <summary>
	/// Sixteen names in the same order as the sixteen clip fields above, so BNM[15] is 'BGM22', not
	/// 'BGM16'.
	/// </summary>
	public static string[] BNM = {
		"BGM01", "BGM02", "BGM03", "BGM04", "BGM05", "BGM06", "BGM07", "BGM08", "BGM09", "BGM10", "BGM11", "BGM12", "BGM13", "BGM14", "BGM15", "BGM22" };

	// 操作キー画像の位置（As0～As3 = 画面比 3:2、16:10、16:9、4:3、SW1～3 = 配置）
	public static class KDB01CtrlImg
	{
		/// <summary>
		/// Starts on layout 1 and on aspect index 0. AspXSize 960 matches the x range used by the
		/// button tables, where a layout 1 button at x 840 with width 110 ends at 950.
		/// </summary>
		public static short SW = 1;
		public static short AspRate = 0;
		public static float AspXSize = 960f;
		/// <summary>
		/// These five are structs, so they hold Vector3.zero until assigned; nothing in this class
		/// assigns them.
		/// </summary>
		public static Vector3 Hkey, Akey, Bkey, Rkey, Pkey;
		/// <summary>
		/// Layout 1 presets: the H key sits bottom-left and the A key sits above the B key on the
		/// right, all at z -50.
		/// </summary>
		public static Vector3 As0SW1Hkey = new Vector3(-380, -200, -50);
		public static Vector3 As0SW1Akey = new Vector3(380, -120, -50);
		public static Vector3 As0SW1Bkey = new Vector3(380, -200, -50);
		public static Vector3 As0SW1Rkey = new Vector3(-380, 200, -50);
		public static Vector3 As0SW1Pkey = new Vector3(380, 200, -50);
		/// <summary>
		/// Layout 2 is layout 1 mirrored left to right by negating x: H (-380,-200) becomes
		/// (380,-200), and A (380,-120) becomes (-380,-120).
		/// </summary>
		public static Vector3 As0SW2Hkey = new Vector3(380, -200, -50);
		public static Vector3 As0SW2Akey = new Vector3(-380, -120, -50);
		public static Vector3 As0SW2Bkey = new Vector3(-380, -200, -50);
		public static Vector3 As0SW2Rkey = new Vector3(380, 200, -50);
		public static Vector3 As0SW2Pkey = new Vector3(-380, 200, -50);
		/// <summary>
		/// Layout 3 is layout 1 mirrored top to bottom by negating y: H (-380,-200) becomes
		/// (-380,200), and R (-380,200) becomes (-380,-200).
		/// </summary>
		public static Vector3 As0SW3Hkey = new Vector3(-380, 200, -50);
		public static Vector3 As0SW3Akey = new Vector3(380, 120, -50);
		public static Vector3 As0SW3Bkey = new Vector3(380, 200, -50);
		public static Vector3 As0SW3Rkey = new Vector3(-380, -200, -50);
		public static Vector3 As0SW3Pkey = new Vector3(380, -200, -50);
		/// <summary>
		/// The As1, As2 and As3 groups repeat the As0 values exactly. Moving a key for one aspect
		/// ratio means editing that group's own fields; the other groups are not affected.
		/// </summary>
		public static Vector3 As1SW1Hkey = new Vector3(-380, -200, -50);
		public static Vector3 As1SW1Akey = new Vector3(380, -120, -50);
		public static Vector3 As1SW1Bkey = new Vector3(380, -200, -50);
		public static Vector3 As1SW1Rkey = new Vector3(-380, 200, -50);
		public static Vector3 As1SW1Pkey = new Vector3(380, 200, -50);
		public static Vector3 As1SW2Hkey = new Vector3(380, -200, -50);
		public static Vector3 As1SW2Akey = new Vector3(-380, -120, -50);
		public static Vector3 As1SW2Bkey = new Vector3(-380, -200, -50);
		public static Vector3 As1SW2Rkey = new Vector3(380, 200, -50);
		public static Vector3 As1SW2Pkey = new Vector3(-380, 200, -50);
		public static Vector3 As1SW3Hkey = new Vector3(-380, 200, -50);
		public static Vector3 As1SW3Akey = new Vector3(380, 120, -50);
		public static Vector3 As1SW3Bkey = new Vector3(380, 200, -50);
		public static Vector3 As1SW3Rkey = new Vector3(-380, -200, -50);
		public static Vector3 As1SW3Pkey = new Vector3(380, -200, -50);
		public static Vector3 As2SW1Hkey = new Vector3(-380, -200, -50);
		public static Vector3 As2SW1Akey = new Vector3(380, -120, -50);
		public static Vector3 As2SW1Bkey = new Vector3(380, -200, -50);
		public static Vector3 As2SW1Rkey = new Vector3(-380, 200, -50);
		public static Vector3 As2SW1Pkey = new Vector3(380, 200, -50);
		public static Vector3 As2SW2Hkey = new Vector3(380, -200, -50);
		public static Vector3 As2SW2Akey = new Vector3(-380, -120, -50);
		public static Vector3 As2SW2Bkey = new Vector3(-380, -200, -50);
		public static Vector3 As2SW2Rkey = new Vector3(380, 200, -50);
		public static Vector3 As2SW2Pkey = new Vector3(-380, 200, -50);
		public static Vector3 As2SW3Hkey = new Vector3(-380, 200, -50);
		public static Vector3 As2SW3Akey = new Vector3(380, 120, -50);
		public static Vector3 As2SW3Bkey = new Vector3(380, 200, -50);
		public static Vector3 As2SW3Rkey = new Vector3(-380, -200, -50);
		public static Vector3 As2SW3Pkey = new Vector3(380, -200, -50);
		public static Vector3 As3SW1Hkey = new Vector3(-380, -200, -50);
		public static Vector3 As3SW1Akey = new Vector3(380, -120, -50);
		public static Vector3 As3SW1Bkey = new Vector3(380, -200, -50);
		public static Vector3 As3SW1Rkey = new Vector3(-380, 200, -50);
		public static Vector3 As3SW1Pkey = new Vector3(380, 200, -50);
		public static Vector3 As3SW2Hkey = new Vector3(380, -200, -50);
		public static Vector3 As3SW2Akey = new Vector3(-380, -120, -50);
		public static Vector3 As3SW2Bkey = new Vector3(-380, -200, -50);
		public static Vector3 As3SW2Rkey = new Vector3(380, 200, -50);
		public static Vector3 As3SW2Pkey = new Vector3(-380, 200, -50);
		public static Vector3 As3SW3Hkey = new Vector3(-380, 200, -50);
		public static Vector3 As3SW3Akey = new Vector3(380, 120, -50);
		public static Vector3 As3SW3Bkey = new Vector3(380, 200, -50);
		public static Vector3 As3SW3Rkey = new Vector3(-380, -200, -50);
		public static Vector3 As3SW3Pkey = new Vector3(380, -200, -50);
	}

	// 操作ボタンのタッチ範囲（[0]～[3] 設計上の x,y,幅,高さ、[4]～[7] 画面上の値）
	public static class KDB02CtrlBtn
	{
		/// <summary>
		/// These thirteen arrays are null until assigned, and nothing in this class assigns them,
		/// so indexing one earlier throws NullReferenceException.
		/// </summary>
		public static float[] Ukey, Skey, Hkey, Mkey, Akey, Bkey, Rkey, Pkey, Manu, HHei, MHei, HHe2, MHe2;
		/// <summary>
		/// Layout 1 rectangles in a 960 by 640 design space. The up key at x 45, y 330 with size 70
		/// sits above the down key at y 470, and the H and M keys lie between them at y 400.
		/// </summary>
		public static float[] As0SW1Ukey = { 45, 330, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW1Skey = { 45, 470, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW1Hkey = { 5, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW1Mkey = { 85, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW1Akey = { 840, 390, 110, 90, 0, 0, 0, 0 };
		public static float[] As0SW1Bkey = { 840, 500, 110, 90, 0, 0, 0, 0 };
		public static float[] As0SW1Rkey = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As0SW1Pkey = { 810, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As0SW1Manu = { 10, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As0SW1HHei = { 10, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As0SW1MHei = { 80, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As0SW1HHe2 = { 10, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As0SW1MHe2 = { 80, 170, 70, 60, 0, 0, 0, 0 };
		/// <summary>
		/// Layout 2 mirrors each layout 1 rectangle left to right as x' = 960 - x - width. For
		/// example, Ukey 960 - 45 - 70 = 845, Akey 960 - 840 - 110 = 10, and Rkey 960 - 10 - 140 =
		/// 810.
		/// </summary>
		public static float[] As0SW2Ukey = { 845, 330, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW2Skey = { 845, 470, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW2Hkey = { 885, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW2Mkey = { 805, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW2Akey = { 10, 390, 110, 90, 0, 0, 0, 0 };
		public static float[] As0SW2Bkey = { 10, 500, 110, 90, 0, 0, 0, 0 };
		public static float[] As0SW2Rkey = { 810, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As0SW2Pkey = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As0SW2Manu = { 810, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As0SW2HHei = { 880, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As0SW2MHei = { 810, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As0SW2HHe2 = { 880, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As0SW2MHe2 = { 810, 170, 70, 60, 0, 0, 0, 0 };
		/// <summary>
		/// Layout 3 mirrors each layout 1 rectangle top to bottom as y' = 640 - y - height. For
		/// example, Ukey 640 - 330 - 70 = 240, Bkey 640 - 500 - 90 = 50, and Manu 640 - 560 - 60 =
		/// 20.
		/// </summary>
		public static float[] As0SW3Ukey = { 45, 240, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW3Skey = { 45, 100, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW3Hkey = { 5, 170, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW3Mkey = { 85, 170, 70, 70, 0, 0, 0, 0 };
		public static float[] As0SW3Akey = { 840, 160, 110, 90, 0, 0, 0, 0 };
		public static float[] As0SW3Bkey = { 840, 50, 110, 90, 0, 0, 0, 0 };
		public static float[] As0SW3Rkey = { 10, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As0SW3Pkey = { 810, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As0SW3Manu = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As0SW3HHei = { 10, 480, 70, 60, 0, 0, 0, 0 };
		public static float[] As0SW3MHei = { 80, 480, 70, 60, 0, 0, 0, 0 };
		public static float[] As0SW3HHe2 = { 10, 410, 70, 60, 0, 0, 0, 0 };
		public static float[] As0SW3MHe2 = { 80, 410, 70, 60, 0, 0, 0, 0 };
		/// <summary>
		/// The As1 to As3 groups hold the same numbers as As0 but are separate array objects.
		/// Screen values written into slots 4 to 7 of one array do not appear in the matching array
		/// of another group.
		/// </summary>
		public static float[] As1SW1Ukey = { 45, 330, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW1Skey = { 45, 470, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW1Hkey = { 5, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW1Mkey = { 85, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW1Akey = { 840, 390, 110, 90, 0, 0, 0, 0 };
		public static float[] As1SW1Bkey = { 840, 500, 110, 90, 0, 0, 0, 0 };
		public static float[] As1SW1Rkey = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As1SW1Pkey = { 810, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As1SW1Manu = { 10, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As1SW1HHei = { 10, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW1MHei = { 80, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW1HHe2 = { 10, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW1MHe2 = { 80, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW2Ukey = { 845, 330, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW2Skey = { 845, 470, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW2Hkey = { 885, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW2Mkey = { 805, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW2Akey = { 10, 390, 110, 90, 0, 0, 0, 0 };
		public static float[] As1SW2Bkey = { 10, 500, 110, 90, 0, 0, 0, 0 };
		public static float[] As1SW2Rkey = { 810, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As1SW2Pkey = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As1SW2Manu = { 810, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As1SW2HHei = { 880, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW2MHei = { 810, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW2HHe2 = { 880, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW2MHe2 = { 810, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW3Ukey = { 45, 240, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW3Skey = { 45, 100, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW3Hkey = { 5, 170, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW3Mkey = { 85, 170, 70, 70, 0, 0, 0, 0 };
		public static float[] As1SW3Akey = { 840, 160, 110, 90, 0, 0, 0, 0 };
		public static float[] As1SW3Bkey = { 840, 50, 110, 90, 0, 0, 0, 0 };
		public static float[] As1SW3Rkey = { 10, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As1SW3Pkey = { 810, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As1SW3Manu = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As1SW3HHei = { 10, 480, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW3MHei = { 80, 480, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW3HHe2 = { 10, 410, 70, 60, 0, 0, 0, 0 };
		public static float[] As1SW3MHe2 = { 80, 410, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW1Ukey = { 45, 330, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW1Skey = { 45, 470, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW1Hkey = { 5, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW1Mkey = { 85, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW1Akey = { 840, 390, 110, 90, 0, 0, 0, 0 };
		public static float[] As2SW1Bkey = { 840, 500, 110, 90, 0, 0, 0, 0 };
		public static float[] As2SW1Rkey = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As2SW1Pkey = { 810, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As2SW1Manu = { 10, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As2SW1HHei = { 10, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW1MHei = { 80, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW1HHe2 = { 10, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW1MHe2 = { 80, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW2Ukey = { 845, 330, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW2Skey = { 845, 470, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW2Hkey = { 885, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW2Mkey = { 805, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW2Akey = { 10, 390, 110, 90, 0, 0, 0, 0 };
		public static float[] As2SW2Bkey = { 10, 500, 110, 90, 0, 0, 0, 0 };
		public static float[] As2SW2Rkey = { 810, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As2SW2Pkey = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As2SW2Manu = { 810, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As2SW2HHei = { 880, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW2MHei = { 810, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW2HHe2 = { 880, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW2MHe2 = { 810, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW3Ukey = { 45, 240, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW3Skey = { 45, 100, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW3Hkey = { 5, 170, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW3Mkey = { 85, 170, 70, 70, 0, 0, 0, 0 };
		public static float[] As2SW3Akey = { 840, 160, 110, 90, 0, 0, 0, 0 };
		public static float[] As2SW3Bkey = { 840, 50, 110, 90, 0, 0, 0, 0 };
		public static float[] As2SW3Rkey = { 10, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As2SW3Pkey = { 810, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As2SW3Manu = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As2SW3HHei = { 10, 480, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW3MHei = { 80, 480, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW3HHe2 = { 10, 410, 70, 60, 0, 0, 0, 0 };
		public static float[] As2SW3MHe2 = { 80, 410, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW1Ukey = { 45, 330, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW1Skey = { 45, 470, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW1Hkey = { 5, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW1Mkey = { 85, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW1Akey = { 840, 390, 110, 90, 0, 0, 0, 0 };
		public static float[] As3SW1Bkey = { 840, 500, 110, 90, 0, 0, 0, 0 };
		public static float[] As3SW1Rkey = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As3SW1Pkey = { 810, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As3SW1Manu = { 10, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As3SW1HHei = { 10, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW1MHei = { 80, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW1HHe2 = { 10, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW1MHe2 = { 80, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW2Ukey = { 845, 330, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW2Skey = { 845, 470, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW2Hkey = { 885, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW2Mkey = { 805, 400, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW2Akey = { 10, 390, 110, 90, 0, 0, 0, 0 };
		public static float[] As3SW2Bkey = { 10, 500, 110, 90, 0, 0, 0, 0 };
		public static float[] As3SW2Rkey = { 810, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As3SW2Pkey = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As3SW2Manu = { 810, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As3SW2HHei = { 880, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW2MHei = { 810, 100, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW2HHe2 = { 880, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW2MHe2 = { 810, 170, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW3Ukey = { 45, 240, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW3Skey = { 45, 100, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW3Hkey = { 5, 170, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW3Mkey = { 85, 170, 70, 70, 0, 0, 0, 0 };
		public static float[] As3SW3Akey = { 840, 160, 110, 90, 0, 0, 0, 0 };
		public static float[] As3SW3Bkey = { 840, 50, 110, 90, 0, 0, 0, 0 };
		public static float[] As3SW3Rkey = { 10, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As3SW3Pkey = { 810, 560, 140, 60, 0, 0, 0, 0 };
		public static float[] As3SW3Manu = { 10, 20, 140, 60, 0, 0, 0, 0 };
		public static float[] As3SW3HHei = { 10, 480, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW3MHei = { 80, 480, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW3HHe2 = { 10, 410, 70, 60, 0, 0, 0, 0 };
		public static float[] As3SW3MHe2 = { 80, 410, 70, 60, 0, 0, 0, 0 };
	}

	// 終了確認の表示（0）と消去（1）。消すときの CtrlSW の戻しは呼び出し側が KDB.QuitCtrlSW から行う
	public static void KDBQuitSet(short sw)
	{
		// Only sw == 0 shows the prompt; any other value, not just 1, takes the hiding branch.
		if (sw == 0) {
			CPositionSet.GUIButtonPositionSetting(EndYs, 0);
			CPositionSet.GUIButtonPositionSetting(EndNo, 0);
			// Starts the cursor at x 120, which is the centre offset of the 'no' box (600 - 480),
			// so the prompt opens with 'no' marked.
			GameObject.Find("QuitCursor").transform.position = new Vector3(120f, -25f, -120f);
		} else {
			// Only the cursor is moved away, to y 4000. The two button arrays are not repositioned
			// here, so they keep the placement from the last show call.
			GameObject.Find("QuitCursor").transform.position = new Vector3(0f, 4000f, -120f);
		}
	}
}
