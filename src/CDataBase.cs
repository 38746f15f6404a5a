// セーブデータ（CDB.dat）。各表は列ごとの静的配列で、同じ添字が同じ行を表す。
// 列の並びはファイル上の並びでもある（CDBInput/CDBOutput が宣言順に読み書きする）。
public static class CDataBase
{
	// 冒険者
	public static class CDB01PC
	{
		/// <summary>
		/// Forty rows: row i of every array in CDB01PC belongs to the adventurer whose ID is ID[i],
		/// so all columns must keep length 40 and be filled row for row. A new short array starts
		/// as all zeros, so a row never written reads as ID 0.
		/// </summary>
		public static short[] ID = new short[40];
		/// <summary>
		/// Elements of a new string array are null, not empty, so code that reads a name before
		/// this row has been filled must expect null.
		/// </summary>
		public static string[] Name = new string[40];
		/// <summary>
		/// Lv, EP and GP are int, so they can hold values above 32767, the largest short. Every
		/// other numeric column of this table is short and is capped there.
		/// </summary>
		public static int[] Lv = new int[40];
		public static short[] Seikak = new short[40];
		public static short[] Age = new short[40];
		public static short[] Day = new short[40];
		public static short[] SzkCD = new short[40];
		public static short[] ClsCD = new short[40];
		public static int[] EP = new int[40];
		public static int[] GP = new int[40];
		/// <summary>
		/// Pow through Luc are a block of eleven stat columns. DePow to DeLuc below repeat the same
		/// eleven names in the same order, and the Ad columns of CDB02SyojiItem and CDB12Souko do
		/// the same.
		/// </summary>
		public static short[] Pow = new short[40];
		public static short[] Dex = new short[40];
		public static short[] Qui = new short[40];
		public static short[] Dur = new short[40];
		public static short[] Vit = new short[40];
		public static short[] Int = new short[40];
		public static short[] Map = new short[40];
		public static short[] Fai = new short[40];
		public static short[] Spp = new short[40];
		public static short[] Men = new short[40];
		public static short[] Luc = new short[40];
		/// <summary>
		/// Each current value sits beside its maximum. Nothing in this class keeps NowHP within
		/// 0..MaxHP or NowMP within 0..MaxMP, so any such limit is enforced only by the code that
		/// writes them.
		/// </summary>
		public static short[] MaxHP = new short[40];
		public static short[] NowHP = new short[40];
		public static short[] MaxMP = new short[40];
		public static short[] NowMP = new short[40];
		/// <summary>
		/// The De block mirrors Pow..Luc one for one. A stat added to one block needs a column at
		/// the matching place in the other, or the two blocks no longer line up by position.
		/// </summary>
		public static short[] DePow = new short[40];
		public static short[] DeDex = new short[40];
		public static short[] DeQui = new short[40];
		public static short[] DeDur = new short[40];
		public static short[] DeVit = new short[40];
		public static short[] DeInt = new short[40];
		public static short[] DeMap = new short[40];
		public static short[] DeFai = new short[40];
		public static short[] DeSpp = new short[40];
		public static short[] DeMen = new short[40];
		public static short[] DeLuc = new short[40];
		public static short[] SzkSW = new short[40];
		public static short[] Kill = new short[40];
		/// <summary>
		/// Nine columns, Jty01 to Jty09, each a short per adventurer. Because the declaration order
		/// is the file order, a new Jty column placed here shifts every column declared after it.
		/// </summary>
		public static short[] Jty01 = new short[40];
		public static short[] Jty02 = new short[40];
		public static short[] Jty03 = new short[40];
		public static short[] Jty04 = new short[40];
		public static short[] Jty05 = new short[40];
		public static short[] Jty06 = new short[40];
		public static short[] Jty07 = new short[40];
		public static short[] Jty08 = new short[40];
		public static short[] Jty09 = new short[40];
		/// <summary>
		/// Fifteen Jad columns follow the nine Jty columns. Both groups use two-digit numbers, so a
		/// name built from a number needs zero padding, for example Jad05.
		/// </summary>
		public static short[] Jad01 = new short[40];
		public static short[] Jad02 = new short[40];
		public static short[] Jad03 = new short[40];
		public static short[] Jad04 = new short[40];
		public static short[] Jad05 = new short[40];
		public static short[] Jad06 = new short[40];
		public static short[] Jad07 = new short[40];
		public static short[] Jad08 = new short[40];
		public static short[] Jad09 = new short[40];
		public static short[] Jad10 = new short[40];
		public static short[] Jad11 = new short[40];
		public static short[] Jad12 = new short[40];
		public static short[] Jad13 = new short[40];
		public static short[] Jad14 = new short[40];
		public static short[] Jad15 = new short[40];
		/// <summary>
		/// DispNo and the two TBTSW columns close the adventurer table, so they are the last
		/// per-adventurer values in the file order.
		/// </summary>
		public static short[] DispNo = new short[40];
		public static short[] TBTSW1 = new short[40];
		public static short[] TBTSW2 = new short[40];
	}

	// 所持アイテム（冒険者ID＋所持位置1～10）
	public static class CDB02SyojiItem
	{
		/// <summary>
		/// 400 rows, which is forty adventurers times ten positions (Pos 1 to 10), so there is room
		/// for every slot of every adventurer. A row is found by ID and Pos together, and one ID
		/// can appear on up to ten rows.
		/// </summary>
		public static short[] ID = new short[400];
		public static short[] Pos = new short[400];
		public static short[] ItemID = new short[400];
		public static short[] Siki = new short[400];
		public static short[] Soubi = new short[400];
		/// <summary>
		/// SeiMax and SeiNow are a maximum and current pair kept in the same row. No limit between
		/// them is enforced here.
		/// </summary>
		public static short[] SeiMax = new short[400];
		public static short[] SeiNow = new short[400];
		/// <summary>
		/// Dageki, Meityu, Bougo and Kaihi are four per-item values that CDB12Souko also declares,
		/// in the same order after SeiNow.
		/// </summary>
		public static short[] Dageki = new short[400];
		public static short[] Meityu = new short[400];
		public static short[] Bougo = new short[400];
		public static short[] Kaihi = new short[400];
		/// <summary>
		/// AdPow to AdLuc repeat the eleven stat names of CDB01PC in order, and AdMana to AdSoku
		/// add fifteen more, 26 Ad columns in all. CDB12Souko declares the same 26 in the same
		/// order.
		/// </summary>
		public static short[] AdPow = new short[400];
		public static short[] AdDex = new short[400];
		public static short[] AdQui = new short[400];
		public static short[] AdDur = new short[400];
		public static short[] AdVit = new short[400];
		public static short[] AdInt = new short[400];
		public static short[] AdMap = new short[400];
		public static short[] AdFai = new short[400];
		public static short[] AdSpp = new short[400];
		public static short[] AdMen = new short[400];
		public static short[] AdLuc = new short[400];
		public static short[] AdMana = new short[400];
		public static short[] AdHono = new short[400];
		public static short[] AdKoor = new short[400];
		public static short[] AdKaze = new short[400];
		public static short[] AdKami = new short[400];
		public static short[] AdDait = new short[400];
		public static short[] AdSeik = new short[400];
		public static short[] AdYami = new short[400];
		public static short[] AdSuim = new short[400];
		public static short[] AdTinm = new short[400];
		public static short[] AdKyof = new short[400];
		public static short[] AdDoku = new short[400];
		public static short[] AdMahi = new short[400];
		public static short[] AdSeki = new short[400];
		public static short[] AdSoku = new short[400];
		/// <summary>
		/// DwDex and DwQui appear only here. Pos, Soubi and these two have no column in CDB12Souko,
		/// so a row moved into storage has nowhere to keep them.
		/// </summary>
		public static short[] DwDex = new short[400];
		public static short[] DwQui = new short[400];
		/// <summary>
		/// UseName is the last column of this table and is null in every row until it is set.
		/// </summary>
		public static string[] UseName = new string[400];
	}

	// 可能アクション（行＝アクション、列＝冒険者）
	public static class CDB03Action
	{
		/// <summary>
		/// 100 action rows keyed by ActID. There are forty PCnn columns, as many as CDB01PC has
		/// rows, so the table runs actions down and adventurers across.
		/// </summary>
		public static short[] ActID = new short[100];
		/// <summary>
		/// Each adventurer column is its own field rather than one index of a 2-D array. Code that
		/// picks a column by number must therefore name the field or look it up by reflection, as
		/// CDungeon2 does for the Y columns of CDB20MapWrt.
		/// </summary>
		public static short[] PC01 = new short[100];
		public static short[] PC02 = new short[100];
		public static short[] PC03 = new short[100];
		public static short[] PC04 = new short[100];
		public static short[] PC05 = new short[100];
		public static short[] PC06 = new short[100];
		public static short[] PC07 = new short[100];
		public static short[] PC08 = new short[100];
		public static short[] PC09 = new short[100];
		public static short[] PC10 = new short[100];
		public static short[] PC11 = new short[100];
		public static short[] PC12 = new short[100];
		public static short[] PC13 = new short[100];
		public static short[] PC14 = new short[100];
		public static short[] PC15 = new short[100];
		public static short[] PC16 = new short[100];
		public static short[] PC17 = new short[100];
		public static short[] PC18 = new short[100];
		public static short[] PC19 = new short[100];
		public static short[] PC20 = new short[100];
		public static short[] PC21 = new short[100];
		public static short[] PC22 = new short[100];
		public static short[] PC23 = new short[100];
		public static short[] PC24 = new short[100];
		public static short[] PC25 = new short[100];
		public static short[] PC26 = new short[100];
		public static short[] PC27 = new short[100];
		public static short[] PC28 = new short[100];
		public static short[] PC29 = new short[100];
		public static short[] PC30 = new short[100];
		public static short[] PC31 = new short[100];
		public static short[] PC32 = new short[100];
		public static short[] PC33 = new short[100];
		public static short[] PC34 = new short[100];
		public static short[] PC35 = new short[100];
		public static short[] PC36 = new short[100];
		public static short[] PC37 = new short[100];
		public static short[] PC38 = new short[100];
		public static short[] PC39 = new short[100];
		public static short[] PC40 = new short[100];
		/// <summary>
		/// UseName follows PC40, making it the 42nd column in declaration order.
		/// </summary>
		public static string[] UseName = new string[100];
	}

	// 所持スキル
	public static class CDB04Skill
	{
		/// <summary>
		/// Same shape as CDB03Action but with 50 rows keyed by SKID and no UseName column: one key
		/// column plus PC01 to PC40.
		/// </summary>
		public static short[] SKID = new short[50];
		public static short[] PC01 = new short[50];
		public static short[] PC02 = new short[50];
		public static short[] PC03 = new short[50];
		public static short[] PC04 = new short[50];
		public static short[] PC05 = new short[50];
		public static short[] PC06 = new short[50];
		public static short[] PC07 = new short[50];
		public static short[] PC08 = new short[50];
		public static short[] PC09 = new short[50];
		public static short[] PC10 = new short[50];
		public static short[] PC11 = new short[50];
		public static short[] PC12 = new short[50];
		public static short[] PC13 = new short[50];
		public static short[] PC14 = new short[50];
		public static short[] PC15 = new short[50];
		public static short[] PC16 = new short[50];
		public static short[] PC17 = new short[50];
		public static short[] PC18 = new short[50];
		public static short[] PC19 = new short[50];
		public static short[] PC20 = new short[50];
		public static short[] PC21 = new short[50];
		public static short[] PC22 = new short[50];
		public static short[] PC23 = new short[50];
		public static short[] PC24 = new short[50];
		public static short[] PC25 = new short[50];
		public static short[] PC26 = new short[50];
		public static short[] PC27 = new short[50];
		public static short[] PC28 = new short[50];
		public static short[] PC29 = new short[50];
		public static short[] PC30 = new short[50];
		public static short[] PC31 = new short[50];
		public static short[] PC32 = new short[50];
		public static short[] PC33 = new short[50];
		public static short[] PC34 = new short[50];
		public static short[] PC35 = new short[50];
		public static short[] PC36 = new short[50];
		public static short[] PC37 = new short[50];
		public static short[] PC38 = new short[50];
		public static short[] PC39 = new short[50];
		public static short[] PC40 = new short[50];
	}

	// パーティー
	public static class CDB05Syozoku
	{
		/// <summary>
		/// Twenty party rows keyed by PTID. PC01 to PC06 give six member slots per party, and each
		/// PCnnFB column pairs with the member column of the same number.
		/// </summary>
		public static short[] PTID = new short[20];
		public static string[] PTName = new string[20];
		public static short[] PC01 = new short[20];
		public static short[] PC02 = new short[20];
		public static short[] PC03 = new short[20];
		public static short[] PC04 = new short[20];
		public static short[] PC05 = new short[20];
		public static short[] PC06 = new short[20];
		public static short[] PC01FB = new short[20];
		public static short[] PC02FB = new short[20];
		public static short[] PC03FB = new short[20];
		public static short[] PC04FB = new short[20];
		public static short[] PC05FB = new short[20];
		public static short[] PC06FB = new short[20];
		public static short[] PTSeikak = new short[20];
		/// <summary>
		/// FloorID, FloorX and FloorY together give one party's place. They must be changed
		/// together so that a row never pairs one floor with another floor's coordinates.
		/// </summary>
		public static short[] FloorID = new short[20];
		public static short[] FloorX = new short[20];
		public static short[] FloorY = new short[20];
		public static short[] FloorMk = new short[20];
		/// <summary>
		/// Tanto1–2, MpTPc1–3 and MpUse1–3 are numbered groups within the party row. MpTPcn and
		/// MpUsen share a number, 1 to 3.
		/// </summary>
		public static short[] Tanto1 = new short[20];
		public static short[] Tanto2 = new short[20];
		public static short[] MpTPc1 = new short[20];
		public static short[] MpTPc2 = new short[20];
		public static short[] MpTPc3 = new short[20];
		public static short[] MpUse1 = new short[20];
		public static short[] MpUse2 = new short[20];
		public static short[] MpUse3 = new short[20];
	}

	// 素材
	public static class CDB06Sozai
	{
		/// <summary>
		/// Two hundred material rows, each made of three parallel columns: SozaiID, Bunrui and
		/// Kosu.
		/// </summary>
		public static short[] SozaiID = new short[200];
		public static short[] Bunrui = new short[200];
		public static short[] Kosu = new short[200];
	}

	// 信頼度（行＝冒険者）
	public static class CDB07Sinrai
	{
		/// <summary>
		/// Forty rows keyed by SnID against forty PCnn columns, a 40 by 40 grid. Nothing here makes
		/// row a, column b equal row b, column a, so each direction is stored on its own.
		/// </summary>
		public static short[] SnID = new short[40];
		public static short[] PC01 = new short[40];
		public static short[] PC02 = new short[40];
		public static short[] PC03 = new short[40];
		public static short[] PC04 = new short[40];
		public static short[] PC05 = new short[40];
		public static short[] PC06 = new short[40];
		public static short[] PC07 = new short[40];
		public static short[] PC08 = new short[40];
		public static short[] PC09 = new short[40];
		public static short[] PC10 = new short[40];
		public static short[] PC11 = new short[40];
		public static short[] PC12 = new short[40];
		public static short[] PC13 = new short[40];
		public static short[] PC14 = new short[40];
		public static short[] PC15 = new short[40];
		public static short[] PC16 = new short[40];
		public static short[] PC17 = new short[40];
		public static short[] PC18 = new short[40];
		public static short[] PC19 = new short[40];
		public static short[] PC20 = new short[40];
		public static short[] PC21 = new short[40];
		public static short[] PC22 = new short[40];
		public static short[] PC23 = new short[40];
		public static short[] PC24 = new short[40];
		public static short[] PC25 = new short[40];
		public static short[] PC26 = new short[40];
		public static short[] PC27 = new short[40];
		public static short[] PC28 = new short[40];
		public static short[] PC29 = new short[40];
		public static short[] PC30 = new short[40];
		public static short[] PC31 = new short[40];
		public static short[] PC32 = new short[40];
		public static short[] PC33 = new short[40];
		public static short[] PC34 = new short[40];
		public static short[] PC35 = new short[40];
		public static short[] PC36 = new short[40];
		public static short[] PC37 = new short[40];
		public static short[] PC38 = new short[40];
		public static short[] PC39 = new short[40];
		public static short[] PC40 = new short[40];
	}

	// 可能アクション表示順
	public static class CDB08ActDisp
	{
		/// <summary>
		/// Laid out like CDB03Action: 100 rows keyed by ActID, with Dp01 to Dp40 in place of PC01
		/// to PC40.
		/// </summary>
		public static short[] ActID = new short[100];
		public static short[] Dp01 = new short[100];
		public static short[] Dp02 = new short[100];
		public static short[] Dp03 = new short[100];
		public static short[] Dp04 = new short[100];
		public static short[] Dp05 = new short[100];
		public static short[] Dp06 = new short[100];
		public static short[] Dp07 = new short[100];
		public static short[] Dp08 = new short[100];
		public static short[] Dp09 = new short[100];
		public static short[] Dp10 = new short[100];
		public static short[] Dp11 = new short[100];
		public static short[] Dp12 = new short[100];
		public static short[] Dp13 = new short[100];
		public static short[] Dp14 = new short[100];
		public static short[] Dp15 = new short[100];
		public static short[] Dp16 = new short[100];
		public static short[] Dp17 = new short[100];
		public static short[] Dp18 = new short[100];
		public static short[] Dp19 = new short[100];
		public static short[] Dp20 = new short[100];
		public static short[] Dp21 = new short[100];
		public static short[] Dp22 = new short[100];
		public static short[] Dp23 = new short[100];
		public static short[] Dp24 = new short[100];
		public static short[] Dp25 = new short[100];
		public static short[] Dp26 = new short[100];
		public static short[] Dp27 = new short[100];
		public static short[] Dp28 = new short[100];
		public static short[] Dp29 = new short[100];
		public static short[] Dp30 = new short[100];
		public static short[] Dp31 = new short[100];
		public static short[] Dp32 = new short[100];
		public static short[] Dp33 = new short[100];
		public static short[] Dp34 = new short[100];
		public static short[] Dp35 = new short[100];
		public static short[] Dp36 = new short[100];
		public static short[] Dp37 = new short[100];
		public static short[] Dp38 = new short[100];
		public static short[] Dp39 = new short[100];
		public static short[] Dp40 = new short[100];
	}

	// 商品在庫
	public static class CDB10Zaiko
	{
		/// <summary>
		/// Two hundred stock rows, each made of three parallel columns keyed by ItemID.
		/// </summary>
		public static short[] ItemID = new short[200];
		public static short[] Zai = new short[200];
		public static short[] Nyu = new short[200];
	}

	// モンスター討伐数
	public static class CDB11Toubatu
	{
		/// <summary>
		/// These arrays have length 0, so they hold no rows and any index throws until other code
		/// assigns new arrays. The three must be given equal lengths to stay parallel.
		/// </summary>
		public static short[] BatID = new short[0];
		public static short[] BatSID = new short[0];
		public static int[] BatSU = new int[0];
	}

	// 倉庫（最後の1行は空き）
	public static class CDB12Souko
	{
		/// <summary>
		/// 101 rows. By the comment above the class the last row is kept empty, which leaves 100
		/// usable storage rows.
		/// </summary>
		public static short[] sID = new short[101];
		/// <summary>
		/// This table uses sItID and sBunr rather than CDB02SyojiItem's ItemID. From Siki onward it
		/// repeats that table's columns in the same order, leaving out the Dw columns.
		/// </summary>
		public static short[] sItID = new short[101];
		public static short[] sBunr = new short[101];
		public static short[] Siki = new short[101];
		public static short[] SeiMax = new short[101];
		public static short[] SeiNow = new short[101];
		public static short[] Dageki = new short[101];
		public static short[] Meityu = new short[101];
		public static short[] Bougo = new short[101];
		public static short[] Kaihi = new short[101];
		public static short[] AdPow = new short[101];
		public static short[] AdDex = new short[101];
		public static short[] AdQui = new short[101];
		public static short[] AdDur = new short[101];
		public static short[] AdVit = new short[101];
		public static short[] AdInt = new short[101];
		public static short[] AdMap = new short[101];
		public static short[] AdFai = new short[101];
		public static short[] AdSpp = new short[101];
		public static short[] AdMen = new short[101];
		public static short[] AdLuc = new short[101];
		public static short[] AdMana = new short[101];
		public static short[] AdHono = new short[101];
		public static short[] AdKoor = new short[101];
		public static short[] AdKaze = new short[101];
		public static short[] AdKami = new short[101];
		public static short[] AdDait = new short[101];
		public static short[] AdSeik = new short[101];
		public static short[] AdYami = new short[101];
		public static short[] AdSuim = new short[101];
		public static short[] AdTinm = new short[101];
		public static short[] AdKyof = new short[101];
		public static short[] AdDoku = new short[101];
		public static short[] AdMahi = new short[101];
		public static short[] AdSeki = new short[101];
		public static short[] AdSoku = new short[101];
		public static string[] UseName = new string[101];
		// 倉庫の預け金
		public static int sGP = 0;
	}

	// 地図記録（Y00～Y40は43項目のカンマ区切り）
	public static class CDB20MapWrt
	{
		/// <summary>
		/// Fifty floor rows keyed by FlrID, which starts as 0 in every row. Y00 to Y40 give 41
		/// map-row columns.
		/// </summary>
		public static short[] FlrID = new short[50];
		/// <summary>
		/// CDungeon2.TouhaColumn finds these fields through reflection by building "Y" plus a
		/// two-digit number. Each one must therefore keep exactly this name and stay public static,
		/// or the lookup returns null.
		/// </summary>
		public static string[] Y00 = new string[50];
		public static string[] Y01 = new string[50];
		public static string[] Y02 = new string[50];
		public static string[] Y03 = new string[50];
		public static string[] Y04 = new string[50];
		public static string[] Y05 = new string[50];
		public static string[] Y06 = new string[50];
		public static string[] Y07 = new string[50];
		public static string[] Y08 = new string[50];
		public static string[] Y09 = new string[50];
		public static string[] Y10 = new string[50];
		public static string[] Y11 = new string[50];
		public static string[] Y12 = new string[50];
		public static string[] Y13 = new string[50];
		public static string[] Y14 = new string[50];
		public static string[] Y15 = new string[50];
		public static string[] Y16 = new string[50];
		public static string[] Y17 = new string[50];
		public static string[] Y18 = new string[50];
		public static string[] Y19 = new string[50];
		public static string[] Y20 = new string[50];
		public static string[] Y21 = new string[50];
		public static string[] Y22 = new string[50];
		public static string[] Y23 = new string[50];
		public static string[] Y24 = new string[50];
		public static string[] Y25 = new string[50];
		public static string[] Y26 = new string[50];
		public static string[] Y27 = new string[50];
		public static string[] Y28 = new string[50];
		public static string[] Y29 = new string[50];
		public static string[] Y30 = new string[50];
		public static string[] Y31 = new string[50];
		public static string[] Y32 = new string[50];
		public static string[] Y33 = new string[50];
		public static string[] Y34 = new string[50];
		public static string[] Y35 = new string[50];
		public static string[] Y36 = new string[50];
		public static string[] Y37 = new string[50];
		public static string[] Y38 = new string[50];
		public static string[] Y39 = new string[50];
		public static string[] Y40 = new string[50];
	}

	// 実績
	public static class CDB21Trophy
	{
		/// <summary>
		/// Fifty achievement rows keyed by ID, with okSW and three flag columns per row.
		/// </summary>
		public static short[] ID = new short[50];
		public static short[] okSW = new short[50];
		public static short[] flg1 = new short[50];
		public static short[] flg2 = new short[50];
		public static short[] flg3 = new short[50];
	}

	// シークレットドア発見・鍵付きドア解除
	public static class CDB22Door
	{
		/// <summary>
		/// One hundred door rows. Sybt and ID together name a door, and SW holds its value.
		/// </summary>
		public static short[] Sybt = new short[100];
		public static short[] ID = new short[100];
		public static short[] SW = new short[100];
	}

	// 汎用スイッチ
	public static class CDB50ETC
	{
		/// <summary>
		/// One hundred short switches addressed only by index. The index number is the sole
		/// agreement between the code that sets a slot and the code that reads it.
		/// </summary>
		public static short[] SW = new short[100];
	}

	// 汎用カウンター（[5]セーブ回数）
	public static class CDB51ETC
	{
		/// <summary>
		/// Ten int counters. Only slot 5 has a meaning noted here, as the save count.
		/// </summary>
		public static int[] SW = new int[10];
	}

	// 汎用文字列（[0]GUID）
	public static class CDB52ETC
	{
		/// <summary>
		/// Ten string slots, all null until set. Slot 0 holds the GUID.
		/// </summary>
		public static string[] Word = new string[10];
	}
}
