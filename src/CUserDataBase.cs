/*
 * Holds the game's master tables as static parallel arrays, one nested class per table, plus
 * shared areas for passing values between scenes and helper scripts, and a builder for server
 * URLs. Every array starts empty. UDBCreate.UDBCreateSect later replaces each array whose name
 * matches a column header in the CSV named after its class, so index r in every array of one class
 * is data row r of that file. Code that indexes a table before that load, or a table whose CSV was
 * absent, gets an IndexOutOfRangeException. WebAccess recomputes its URLs from an environment
 * variable on each read.
 */
using System;

// マスターデータ（src/data/*.csv を UDBCreate.UDBCreateSect が読む）と、シーンをまたぐ共有領域。
public static class CUserDataBase
{
	// 無料版。保存回数の上限と一部機能の制限がかかる（テストのみ自分で false にする）
	public static bool FreeMode = true;
	/// <summary>
	/// These top-level values sit outside every nested class, and the CSV loader walks only the
	/// nested classes, so they keep these initial values unless other code assigns them.
	/// </summary>
	public static bool DebugSW = false;
	public static bool DebugMap = false;
	public static bool DebugTouch = false;
	public static string DebugScene = string.Empty;
	/// <summary>
	/// Same text that GameServer.Program reports as the version when it is started without a
	/// version argument.
	/// </summary>
	public static string VerText = "1.00";

	// 種族（奇数ID男・偶数ID女）
	public static class UDB01Szk
	{
		/// <summary>
		/// Each array here takes the column of the same name from UDB01Szk.csv. A short column is
		/// parsed as a long and then narrowed, so a cell such as 40000 throws OverflowException and
		/// stops the load, while an empty cell leaves 0 in that row.
		/// </summary>
		public static short[] Dex = new short[0];
		public static short[] Dur = new short[0];
		public static short[] Fai = new short[0];
		/// <summary>
		/// ID is the only int column in this class; the other numbers must fit in short, from
		/// -32768 to 32767.
		/// </summary>
		public static int[] ID = new int[0];
		public static short[] Int = new short[0];
		/// <summary>
		/// String columns keep the cell text untrimmed with its surrounding quotes removed, and a
		/// cell missing from a short row becomes an empty string, never null.
		/// </summary>
		public static string[] KName = new string[0];
		public static short[] Luc = new short[0];
		public static short[] Map = new short[0];
		public static short[] Men = new short[0];
		public static short[] Pow = new short[0];
		public static short[] Qui = new short[0];
		public static string[] Ryaku = new string[0];
		/// <summary>
		/// The loader does not check this column against the odd-or-even ID rule above, so a
		/// mismatch in the CSV loads exactly as written.
		/// </summary>
		public static short[] Sex = new short[0];
		public static short[] Spp = new short[0];
		public static short[] Vit = new short[0];
	}

	// 職業
	public static class UDB02Class
	{
		/// <summary>
		/// Headers are matched to these fields by exact, case-sensitive name after trimming, so a
		/// column for a field this class lacks, such as Sex from the race table, is skipped without
		/// error.
		/// </summary>
		public static short[] Aku = new short[0];
		public static short[] Dex = new short[0];
		public static short[] Dur = new short[0];
		public static short[] Fai = new short[0];
		public static int[] ID = new int[0];
		public static short[] Int = new short[0];
		public static string[] KName = new string[0];
		public static short[] Luc = new short[0];
		public static short[] Map = new short[0];
		public static short[] Men = new short[0];
		public static short[] Pow = new short[0];
		public static short[] Qui = new short[0];
		public static string[] Ryaku = new string[0];
		public static short[] Spp = new short[0];
		public static short[] Tyu = new short[0];
		public static short[] Vit = new short[0];
		public static short[] Zen = new short[0];
	}

	// 呪文・アクション
	public static class UDB05Action
	{
		public static string[] ActName = new string[0];
		public static short[] HtyFai = new short[0];
		public static short[] HtyInt = new short[0];
		public static short[] HtyMap = new short[0];
		public static short[] HtyMen = new short[0];
		public static short[] HtySpp = new short[0];
		public static int[] ID = new int[0];
		public static int[] ItemID = new int[0];
		public static short[] Syubetu = new short[0];
		public static short[] TaiKBN = new short[0];
		public static short[] UseMP = new short[0];
		/// <summary>
		/// The loader finds inBattle, inCamp and inTown only by these exact lowercase-initial
		/// names; a header spelled InBattle is ignored and the array is not loaded.
		/// </summary>
		public static short[] inBattle = new short[0];
		public static short[] inCamp = new short[0];
		public static short[] inTown = new short[0];
	}

	// 武器（2000番台）
	public static class UDB06Buki
	{
		/// <summary>
		/// Any field without a column in UDB06Buki.csv keeps its previous array, length 0 on first
		/// load, while the loaded columns get one entry per data row, so indexing such a field by a
		/// row number throws. With this many columns, a renamed header fails silently in this way.
		/// </summary>
		public static short[] ActHson = new short[0];
		public static short[] ActID = new short[0];
		public static short[] AtDen = new short[0];
		public static short[] AtHi = new short[0];
		public static short[] AtKaze = new short[0];
		public static short[] AtKori = new short[0];
		public static short[] AtKyof = new short[0];
		public static short[] AtMahi = new short[0];
		public static short[] AtMana = new short[0];
		public static short[] AtMoud = new short[0];
		public static short[] AtSei = new short[0];
		public static short[] AtSeki = new short[0];
		public static short[] AtSoku = new short[0];
		public static short[] AtSuim = new short[0];
		public static short[] AtTi = new short[0];
		public static short[] AtTinm = new short[0];
		public static short[] AtYami = new short[0];
		public static short[] DmgMax = new short[0];
		public static short[] DmgMin = new short[0];
		public static short[] EArc = new short[0];
		public static short[] EBis = new short[0];
		public static short[] EDEl = new short[0];
		public static short[] EDwf = new short[0];
		public static short[] EElf = new short[0];
		public static short[] EEvil = new short[0];
		public static short[] EFae = new short[0];
		public static short[] EFemale = new short[0];
		public static short[] EFen = new short[0];
		public static short[] EGnm = new short[0];
		public static short[] EGood = new short[0];
		public static short[] EHEl = new short[0];
		public static short[] EHum = new short[0];
		public static short[] ELil = new short[0];
		public static short[] ELmn = new short[0];
		public static short[] EMag = new short[0];
		public static short[] EMale = new short[0];
		public static short[] EMon = new short[0];
		public static short[] ENeut = new short[0];
		public static short[] ENin = new short[0];
		public static short[] EPal = new short[0];
		public static short[] EPri = new short[0];
		public static short[] ESag = new short[0];
		public static short[] ESam = new short[0];
		public static short[] ESha = new short[0];
		public static short[] EThi = new short[0];
		public static short[] EWar = new short[0];
		public static short[] EWbt = new short[0];
		public static short[] EtcID = new short[0];
		public static string[] FName = new string[0];
		public static short[] HDex = new short[0];
		public static short[] HDur = new short[0];
		public static short[] HFai = new short[0];
		public static short[] HInt = new short[0];
		public static short[] HLuc = new short[0];
		public static short[] HMap = new short[0];
		public static short[] HMen = new short[0];
		public static short[] HPKaihf = new short[0];
		public static short[] HPow = new short[0];
		public static short[] HQui = new short[0];
		public static short[] HSpp = new short[0];
		public static short[] HVit = new short[0];
		public static short[] Hisatu = new short[0];
		public static short[] HtyDex = new short[0];
		public static short[] HtyItem = new short[0];
		public static short[] HtyPow = new short[0];
		/// <summary>
		/// Unlike ActID and EtcID, ID is int, so only ID here may hold values beyond 32767.
		/// </summary>
		public static int[] ID = new int[0];
		public static short[] Jubaku = new short[0];
		public static string[] KName = new string[0];
		public static short[] Kaishin = new short[0];
		public static short[] Kaisu = new short[0];
		public static short[] Kakaku = new short[0];
		public static short[] Meityu = new short[0];
		public static short[] SP = new short[0];
		public static short[] SPHson = new short[0];
		public static short[] SeiHson = new short[0];
		public static short[] Sikibet = new short[0];
		public static short[] Syatei = new short[0];
		public static short[] Szi1 = new short[0];
		public static short[] Szi1K = new short[0];
		public static short[] Szi2 = new short[0];
		public static short[] Szi2K = new short[0];
		public static short[] Szi3 = new short[0];
		public static short[] Szi3K = new short[0];
	}

	// 防具（3000番台）
	public static class UDB07Bougu
	{
		/// <summary>
		/// Shares many column names with UDB06Buki but has its own arrays, filled from its own CSV;
		/// a row index into this class means nothing in the weapon arrays, and the lengths of the
		/// two tables are independent.
		/// </summary>
		public static short[] ActHson = new short[0];
		public static short[] ActID = new short[0];
		public static short[] Bougo = new short[0];
		public static short[] EArc = new short[0];
		public static short[] EBis = new short[0];
		public static short[] EDEl = new short[0];
		public static short[] EDwf = new short[0];
		public static short[] EElf = new short[0];
		public static short[] EEvil = new short[0];
		public static short[] EFae = new short[0];
		public static short[] EFemale = new short[0];
		public static short[] EFen = new short[0];
		public static short[] EGnm = new short[0];
		public static short[] EGood = new short[0];
		public static short[] EHEl = new short[0];
		public static short[] EHum = new short[0];
		public static short[] ELil = new short[0];
		public static short[] ELmn = new short[0];
		public static short[] EMag = new short[0];
		public static short[] EMale = new short[0];
		public static short[] EMon = new short[0];
		public static short[] ENeut = new short[0];
		public static short[] ENin = new short[0];
		public static short[] EPal = new short[0];
		public static short[] EPri = new short[0];
		public static short[] ESag = new short[0];
		public static short[] ESam = new short[0];
		public static short[] ESha = new short[0];
		public static short[] EThi = new short[0];
		public static short[] EWar = new short[0];
		public static short[] EWbt = new short[0];
		public static short[] EtcID = new short[0];
		public static string[] FName = new string[0];
		public static short[] HDex = new short[0];
		public static short[] HDur = new short[0];
		public static short[] HFai = new short[0];
		public static short[] HInt = new short[0];
		public static short[] HLuc = new short[0];
		public static short[] HMap = new short[0];
		public static short[] HMen = new short[0];
		public static short[] HPKaihf = new short[0];
		public static short[] HPow = new short[0];
		public static short[] HQui = new short[0];
		public static short[] HSpp = new short[0];
		public static short[] HVit = new short[0];
		public static short[] HtyDex = new short[0];
		public static short[] HtyItem = new short[0];
		public static short[] HtyPow = new short[0];
		public static int[] ID = new int[0];
		public static short[] Jubaku = new short[0];
		public static string[] KName = new string[0];
		public static short[] Kaihi = new short[0];
		public static short[] Kakaku = new short[0];
		public static short[] ReDen = new short[0];
		public static short[] ReHi = new short[0];
		public static short[] ReKaze = new short[0];
		public static short[] ReKori = new short[0];
		public static short[] ReKyof = new short[0];
		public static short[] ReMahi = new short[0];
		public static short[] ReMana = new short[0];
		public static short[] ReMoud = new short[0];
		public static short[] ReSei = new short[0];
		public static short[] ReSeki = new short[0];
		public static short[] ReSoku = new short[0];
		public static short[] ReSuim = new short[0];
		public static short[] ReTi = new short[0];
		public static short[] ReTinm = new short[0];
		public static short[] ReYami = new short[0];
		public static short[] SP = new short[0];
		public static short[] SPHson = new short[0];
		public static short[] SeiHson = new short[0];
		public static short[] Sikibet = new short[0];
		public static short[] Szi1 = new short[0];
		public static short[] Szi1K = new short[0];
		public static short[] Szi2 = new short[0];
		public static short[] Szi2K = new short[0];
		public static short[] Szi3 = new short[0];
		public static short[] Szi3K = new short[0];
	}

	// 素材（4000番台）
	public static class UDB08Sozai
	{
		public static short[] Bunrui = new short[0];
		public static string[] FName = new string[0];
		public static int[] ID = new int[0];
		public static string[] KName = new string[0];
		public static short[] Kakaku = new short[0];
		public static short[] Sikibet = new short[0];
		/// <summary>
		/// Szi is int here, unlike the short Szi1 to Szi3 columns of the other item tables, so only
		/// this column accepts values above 32767.
		/// </summary>
		public static int[] Szi = new int[0];
		public static short[] SziK = new short[0];
	}

	// 呪文書（5000番台）
	public static class UDB09Jumonsyo
	{
		public static string[] FName = new string[0];
		public static short[] HtyItem = new short[0];
		public static int[] ID = new int[0];
		public static string[] KName = new string[0];
		public static short[] Kakaku = new short[0];
		public static short[] Sikibet = new short[0];
		/// <summary>
		/// Each Szi/SziK column pair loads independently, so one pair can be filled while another
		/// stays empty if its headers are missing from the CSV.
		/// </summary>
		public static short[] Szi1 = new short[0];
		public static short[] Szi1K = new short[0];
		public static short[] Szi2 = new short[0];
		public static short[] Szi2K = new short[0];
		public static short[] Szi3 = new short[0];
		public static short[] Szi3K = new short[0];
	}

	// 道具（6000番台）
	public static class UDB10Item
	{
		public static short[] ActHson = new short[0];
		public static short[] ActID = new short[0];
		public static string[] FName = new string[0];
		public static short[] HtyItem = new short[0];
		public static int[] ID = new int[0];
		public static string[] KName = new string[0];
		public static short[] Kakaku = new short[0];
		public static short[] Sikibet = new short[0];
		public static short[] Szi1 = new short[0];
		public static short[] Szi1K = new short[0];
		public static short[] Szi2 = new short[0];
		public static short[] Szi2K = new short[0];
		public static short[] Szi3 = new short[0];
		public static short[] Szi3K = new short[0];
	}

	// スキル
	public static class UDB11Skill
	{
		public static int[] ID = new int[0];
		public static string[] Name = new string[0];
		/// <summary>
		/// Setumei1 and Setumei2 may contain commas or line breaks only when the CSV cell is
		/// wrapped in double quotes; otherwise the reader splits the text into extra columns or
		/// rows.
		/// </summary>
		public static string[] Setumei1 = new string[0];
		public static string[] Setumei2 = new string[0];
	}

	// 補助名称表（ID＋IDa）
	public static class UDB12Hojo
	{
		/// <summary>
		/// ID is short here, so both halves of the ID and IDa pair must fit in short; the loader
		/// keeps duplicate pairs as separate rows and does no lookup.
		/// </summary>
		public static short[] ID = new short[0];
		public static short[] IDa = new short[0];
		public static string[] Name = new string[0];
	}

	// ＨＰ・ＭＰ成長（種族行・職業行）
	public static class UDB13KeiYou
	{
		/// <summary>
		/// All four columns are short. Race rows and class rows share the same arrays, so a row
		/// index alone does not say which kind a row is.
		/// </summary>
		public static short[] HP = new short[0];
		public static short[] ID = new short[0];
		public static short[] MP = new short[0];
		public static short[] SzkClsSW = new short[0];
	}

	// モンスター
	public static class UDB20Monster
	{
		/// <summary>
		/// Unlike most tables, ID is short here, as is sID, so a monster ID above 32767 fails to
		/// load with OverflowException.
		/// </summary>
		public static short[] AtDen = new short[0];
		public static short[] AtHi = new short[0];
		public static short[] AtKaze = new short[0];
		public static short[] AtKori = new short[0];
		public static short[] AtKyof = new short[0];
		public static short[] AtMahi = new short[0];
		public static short[] AtMana = new short[0];
		public static short[] AtMoud = new short[0];
		public static short[] AtSei = new short[0];
		public static short[] AtSeki = new short[0];
		public static short[] AtSoku = new short[0];
		public static short[] AtSuim = new short[0];
		public static short[] AtTi = new short[0];
		public static short[] AtTinm = new short[0];
		public static short[] AtYami = new short[0];
		public static short[] BogBougo = new short[0];
		public static short[] BogKaihi = new short[0];
		public static short[] Class = new short[0];
		public static short[] Dex = new short[0];
		public static short[] Dur = new short[0];
		public static short[] EPGet = new short[0];
		public static short[] FGazoNo = new short[0];
		public static string[] FName = new string[0];
		public static short[] Fai = new short[0];
		/// <summary>
		/// Min and Max columns load independently; nothing here or in the loader checks that a Min
		/// value is at most its Max.
		/// </summary>
		public static short[] GPMax = new short[0];
		public static short[] GPMin = new short[0];
		public static short[] HPMax = new short[0];
		public static short[] HPMin = new short[0];
		public static short[] ID = new short[0];
		public static short[] Int = new short[0];
		public static short[] KGazoNo = new short[0];
		public static string[] KName = new string[0];
		public static short[] KaiMax = new short[0];
		public static short[] KaiMin = new short[0];
		public static short[] Luc = new short[0];
		public static short[] Lv = new short[0];
		public static short[] MPMax = new short[0];
		public static short[] MPMin = new short[0];
		public static short[] Map = new short[0];
		public static short[] Men = new short[0];
		public static short[] Pow = new short[0];
		public static short[] Qui = new short[0];
		public static short[] ReDen = new short[0];
		public static short[] ReHi = new short[0];
		public static short[] ReKaze = new short[0];
		public static short[] ReKori = new short[0];
		public static short[] ReKyof = new short[0];
		public static short[] ReMahi = new short[0];
		public static short[] ReMana = new short[0];
		public static short[] ReMoud = new short[0];
		public static short[] ReSei = new short[0];
		public static short[] ReSeki = new short[0];
		public static short[] ReSoku = new short[0];
		public static short[] ReSuim = new short[0];
		public static short[] ReTi = new short[0];
		public static short[] ReTinm = new short[0];
		public static short[] ReYami = new short[0];
		public static short[] Spp = new short[0];
		public static short[] Syatei = new short[0];
		public static short[] Syubetu = new short[0];
		public static short[] Vit = new short[0];
		public static short[] WEpHisatu = new short[0];
		public static short[] WEpKaisn = new short[0];
		public static short[] WEpMax = new short[0];
		public static short[] WEpMei = new short[0];
		public static short[] WEpMin = new short[0];
		public static short[] sID = new short[0];
	}

	// 地図（Y00～Y40は43項目のカンマ区切り）
	public static class UDB30Map
	{
		/// <summary>
		/// Each Y column is a single CSV cell holding comma-separated items, so the cell must be
		/// wrapped in double quotes; unquoted, the reader splits it across later columns and the
		/// rest of the row shifts.
		/// </summary>
		public static short[] FlrID = new short[0];
		/// <summary>
		/// The loader stores the cell text as one string; for example, a quoted cell 1,0,2 loads as
		/// the text 1,0,2, and splitting it into items happens wherever the row is read.
		/// </summary>
		public static string[] Y00 = new string[0];
		public static string[] Y01 = new string[0];
		public static string[] Y02 = new string[0];
		public static string[] Y03 = new string[0];
		public static string[] Y04 = new string[0];
		public static string[] Y05 = new string[0];
		public static string[] Y06 = new string[0];
		public static string[] Y07 = new string[0];
		public static string[] Y08 = new string[0];
		public static string[] Y09 = new string[0];
		public static string[] Y10 = new string[0];
		public static string[] Y11 = new string[0];
		public static string[] Y12 = new string[0];
		public static string[] Y13 = new string[0];
		public static string[] Y14 = new string[0];
		public static string[] Y15 = new string[0];
		public static string[] Y16 = new string[0];
		public static string[] Y17 = new string[0];
		public static string[] Y18 = new string[0];
		public static string[] Y19 = new string[0];
		public static string[] Y20 = new string[0];
		public static string[] Y21 = new string[0];
		public static string[] Y22 = new string[0];
		public static string[] Y23 = new string[0];
		public static string[] Y24 = new string[0];
		public static string[] Y25 = new string[0];
		public static string[] Y26 = new string[0];
		public static string[] Y27 = new string[0];
		public static string[] Y28 = new string[0];
		public static string[] Y29 = new string[0];
		public static string[] Y30 = new string[0];
		public static string[] Y31 = new string[0];
		public static string[] Y32 = new string[0];
		public static string[] Y33 = new string[0];
		public static string[] Y34 = new string[0];
		public static string[] Y35 = new string[0];
		public static string[] Y36 = new string[0];
		public static string[] Y37 = new string[0];
		public static string[] Y38 = new string[0];
		public static string[] Y39 = new string[0];
		public static string[] Y40 = new string[0];
	}

	// ヘルプ（HelpID 0 が終端）
	public static class UDB50Help
	{
		/// <summary>
		/// HelpDoc may span several lines when its cell is quoted. A blank HelpID cell loads as 0,
		/// so it reads the same as the terminating entry.
		/// </summary>
		public static string[] HelpDoc = new string[0];
		public static int[] HelpID = new int[0];
		public static short[] HelpLnSp = new short[0];
		public static string[] HelpTheme = new string[0];
	}

	// シーン間の受け渡し（CPositionSet.MatagiFormat で初期化）
	public static class Matagi
	{
		/// <summary>
		/// Fixed-size areas: ItemShort has slots 0 to 29, and ItemInt and ItemString have slots 0
		/// to 9. Until something assigns them, ItemString elements are null rather than empty.
		/// </summary>
		public static int ID = 0;
		public static string SceneName = string.Empty;
		public static short[] ItemShort = new short[30];
		public static int[] ItemInt = new int[10];
		public static string[] ItemString = new string[10];
	}

	// 補助スクリプトとの受け渡し
	public static class wkArea
	{
		/// <summary>
		/// UDBCreate.UDBCreateSect replaces both arrays with new ten-slot arrays and fills the
		/// strings with empty text, so a reference to the old array held elsewhere stops seeing
		/// updates after that call.
		/// </summary>
		public static string[] wkAreaStr = new string[10];
		public static int[] wkAreaInt = new int[10];
	}

	// ゲームサーバーの宛先。環境変数 GAME_SERVER_URL（既定はこの機械の 127.0.0.1:8765）を基にする
	public static class WebAccess
	{
		/// <summary>
		/// Read afresh on every access, so changing GAME_SERVER_URL at run time changes every URL
		/// below. Trailing slashes are trimmed so each path joins with exactly one slash: a value
		/// ending in ':9000/' gives ':9000/config/upload'. A variable set to empty text is not
		/// null, so it yields bare paths such as /config/upload.
		/// </summary>
		static string Server { get { return (Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:8765").TrimEnd('/'); } }
		/// <summary>
		/// GameServer.Server answers a POST on this path with JSON carrying a new eight-character
		/// keyword, and on the download path below it looks that keyword up from the move_cd form
		/// field.
		/// </summary>
		public static string ConfigTuusin1URL { get { return Server + "/config/upload"; } }
		public static string ConfigTuusin2URL { get { return Server + "/config/download"; } }
		/// <summary>
		/// GameServer.Server accepts a POST here only with a keyword of exactly eight capital
		/// letters; anything else gets result 0 and is not stored.
		/// </summary>
		public static string LibraryTuusinURL { get { return Server + "/library/report"; } }
		/// <summary>
		/// Each version-check path ends in the edition key that GameServer.Server looks up in
		/// VerPrefix; a GET there returns that edition's prefix followed by the version, so winfree
		/// gives VER1.00 with the default version.
		/// </summary>
		public static string VerChkAndFree { get { return Server + "/verchk/andfree"; } }
		public static string VerChkAndFull { get { return Server + "/verchk/andfull"; } }
		public static string VerChkWinFree { get { return Server + "/verchk/winfree"; } }
		public static string VerChkWinFull { get { return Server + "/verchk/winfull"; } }
		public static string VerChkiOSFree { get { return Server + "/verchk/iosfree"; } }
		public static string VerChkiOSFull { get { return Server + "/verchk/iosfull"; } }
		/// <summary>
		/// GameServer.Server has no route for this path or the next, so it answers them with 404
		/// and an empty body.
		/// </summary>
		public static string TweetURL { get { return Server + "/tweet"; } }
		public static string SakabaLobiURL { get { return Server + "/community"; } }
	}
}
