/*
 * Opens PcStatus01 on a save written straight into the CDB tables, then drives it by tapping fixed
 * screen points and checks the tables and on-screen texts. Open sets UDB.Matagi.ID, which selects
 * the calling screen: that decides which menus appear and where Back leads. It also sets
 * ItemShort[0], the member shown first. Most helpers tap and run frames in one call, so a test can
 * read state straight after each call. The scene-leaving tests use Stage.Tap with RunUntilLeft
 * instead, so they catch the handoff values as the next scene loads.
 */
using UnityEngine;

// PC ステータス画面（PcStatus01）：各施設から開いた画面を、描かれたボタンの位置をタップして操作する
public class StatusTests
{
	// 冒険者を save の表へ直接書く（ID、名前、職業、HP/MP）
	static void Pc(short id, string name, short cls, short nowHP, short maxHP, short nowMP, short maxMP)
	{
		// Adventurer n lives in row n - 1 of every CDB01PC column, so IDs start at 1.
		int i = id - 1;
		CDB.CDB01PC.ID[i] = id; CDB.CDB01PC.Name[i] = name; CDB.CDB01PC.Lv[i] = 1; CDB.CDB01PC.DispNo[i] = id;
		CDB.CDB01PC.SzkCD[i] = 1; CDB.CDB01PC.ClsCD[i] = cls; CDB.CDB01PC.Age[i] = 20; CDB.CDB01PC.Seikak[i] = 1;
		CDB.CDB01PC.Pow[i] = 12; CDB.CDB01PC.Dex[i] = 12; CDB.CDB01PC.Qui[i] = 10; CDB.CDB01PC.Dur[i] = 10;
		CDB.CDB01PC.Vit[i] = 10; CDB.CDB01PC.Int[i] = 10; CDB.CDB01PC.Map[i] = 10; CDB.CDB01PC.Fai[i] = 10;
		CDB.CDB01PC.Spp[i] = 10; CDB.CDB01PC.Men[i] = 10; CDB.CDB01PC.Luc[i] = 10;
		CDB.CDB01PC.NowHP[i] = nowHP; CDB.CDB01PC.MaxHP[i] = maxHP; CDB.CDB01PC.NowMP[i] = nowMP; CDB.CDB01PC.MaxMP[i] = maxMP;
		CDB.CDB01PC.SzkSW[i] = 1;
	}

	// タイトルで save を作り、三人のパーティ（迷宮の１階、今のパーティ）を書いてから PcStatus01 を開く。
	// アレン（戦士）の所持品：1 ダガー 2 革の胴着 3 薬草 4 未識別のスティレット 5 銅鉱石 6 火除けの指輪（ＳＰ：ＨＰ回復）。ベス（僧侶）は癒し・地図・加護・鑑定の祈り（ユーザ表示順は癒し・加護・地図・鑑定）とスキル「大地の恵み」を覚えている。
	static void Open(int matagiID, short pc = 1)
	{
		Play.NewHome();
		Play.Start("Title01");
		Pc(1, "アレン", 1, 20, 20, 0, 0);
		Pc(2, "ベス", 3, 5, 20, 10, 10);
		Pc(3, "カイ", 2, 15, 15, 8, 8);
		// Insertion order fixes bag positions 1 to 6, which the Slot and Row lookups use. The
		// fourth item (2006) is inserted unidentified.
		CDBSort.CDB02Insert(1, 2005, 1, 0);
		CDBSort.CDB02Insert(1, 3040, 1, 0);
		CDBSort.CDB02Insert(1, 6001, 1, 0);
		CDBSort.CDB02Insert(1, 2006, 0, 0);
		CDBSort.CDB02Insert(1, 4002, 1, 0);
		CDBSort.CDB02Insert(1, 3650, 1, 0);
		// Insertion order 83, 102, 85, 189 is the user display order, while the ID-ordered list
		// reads 83, 85, 102, 189. So 癒し is 83 and 地図 is 85.
		foreach (short act in new short[] { 83, 102, 85, 189 })
		{
			CDBSort.CDB03Insert(2, act);
			CDBSort.CDB08Insert(2, act);
		}
		// Skill row 0 holds skill 15, and PC02 = 1 gives it to member 2. Forgetting the skill
		// clears this flag.
		CDB.CDB04Skill.SKID[0] = 15;
		CDB.CDB04Skill.PC02[0] = 1;
		CDB.CDB05Syozoku.PTID[0] = 1; CDB.CDB05Syozoku.PTName[0] = "第1探索隊"; CDB.CDB05Syozoku.FloorID[0] = 1;
		CDB.CDB05Syozoku.PC01[0] = 1; CDB.CDB05Syozoku.PC02[0] = 2; CDB.CDB05Syozoku.PC03[0] = 3;
		CDB.CDB05Syozoku.PC01FB[0] = 1; CDB.CDB05Syozoku.PC02FB[0] = 1; CDB.CDB05Syozoku.PC03FB[0] = 2;
		CDB.CDB50ETC.SW[3] = 1;
		CPositionSet.MatagiFormat();
		// The Back theory maps these callers to their scenes: 3 and 4 go to Guild01, 22, 26 and 28
		// to Sakaba01, and 2 to Camp. ID 30 opens straight into depositing.
		UDB.Matagi.ID = matagiID;
		UDB.Matagi.ItemShort[0] = pc;
		Play.Start("PcStatus01");
	}

	// 画面の点をタップして 90 フレーム進める（スクリプトの例外は失敗）
	static void Tap(float x, float y)
	{
		Play.Tap(x, y);
		Assert.Empty(Stage.Errors);
	}

	// 画面の点（左上原点）。下のメニュー、道具の枠（左列 1-5、右列 6-10）、左列の道具に出る操作メニュー、パーティの行、確認の「はい」
	const float MenuY = 587, ItemsX = 240, MagicX = 360, BackX = 720;
	/// <summary>
	/// For example, Slot(7) is the right column's second box, at (625, 270).
	/// </summary>
	static void Slot(int n) { Tap(n <= 5 ? 335 : 625, 190 + 80 * ((n - 1) % 5)); }
	/// <summary>
	/// For example, Action(1, 1) taps (670, 365).
	/// </summary>
	static void Action(int row, int col = 0) { Tap(550 + 120 * col, 285 + 80 * row); }	// 左列：装備 渡す 使う ＳＰ／格納、右列：識別／名称 詳細 捨てる 戻る
	/// <summary>
	/// Party rows start at y 95 and are 80 apart, so Member(2) taps (640, 175).
	/// </summary>
	static void Member(int n) { Tap(640, 95 + 80 * (n - 1)); }
	static void Yes() { Tap(360, 345); }
	static void Dismiss() { Tap(480, 320); }
	// 魔法の系統（1-4）とスキル（5）、一覧の行（左 1 右 2 …）、呪文の操作（使用する 並び順 名称 戻る）
	static void School(int n) { Tap(350, 190 + 80 * (n - 1)); }
	/// <summary>
	/// Odd rows are in the left column and even rows in the right, so Row(3) taps (330, 248). Row
	/// with one int taps the screen; Row with a member and a position looks up a bag row.
	/// </summary>
	static void Row(int n) { Tap(n % 2 == 1 ? 330 : 620, 168 + 80 * ((n - 1) / 2)); }
	static void SpellMenu(int n, bool left) { Tap(left ? 330 : 620, 165 + 80 * (n - 1)); }

	static string Text(string name) { return GameObject.Find(name).guiText.text; }
	/// <summary>
	/// Rows whose ItemID is 0 are skipped, so a vacated position reads as not found.
	/// </summary>
	static int Row(short pc, int pos)
	{
		for (int i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
			if (CDB.CDB02SyojiItem.ID[i] == pc && CDB.CDB02SyojiItem.Pos[i] == pos && CDB.CDB02SyojiItem.ItemID[i] > 0) return i;
		return -1;
	}
	/// <summary>
	/// Returns 0 when the position is empty.
	/// </summary>
	static short ItemAt(short pc, int pos) { int r = Row(pc, pos); return r < 0 ? (short)0 : CDB.CDB02SyojiItem.ItemID[r]; }
	/// <summary>
	/// Returns -1 for an unknown action, and the column reads in the asserts then throw.
	/// </summary>
	static int Act(short act) { return System.Array.IndexOf(CDB.CDB03Action.ActID, act); }

	// 次の場面が読まれるまでフレームを進める（その場面の Start の前に引き継ぎを読むため）
	static void RunUntilLeft(string scene)
	{
		// Runs at most 300 single frames and stops on the first frame with another scene loaded. A
		// screen that never leaves ends the loop, and the scene assertion then fails.
		for (int i = 0; i < 300 && Application.loadedLevelName == scene; i++) Stage.RunFrames(1);
	}

	[Fact]
	public void TheGuildViewShowsTheCharacter()
	{
		Open(3);
		Assert.Contains("アレン", Text("Gui01Name"));
		Assert.Contains("ダガー", Text("GuiItem01"));
	}

	[Fact]
	public void TheNextAndPreviousKeysPageThroughTheParty()
	{
		Open(2);
		// Keypad3 moves to the next member and Keypad1 goes back, and ItemShort[0] follows the
		// member shown.
		Stage.Key(KeyCode.Keypad3);
		Stage.RunFrames(90);
		Assert.Contains("ベス", Text("Gui01Name"));
		Assert.Equal(2, UDB.Matagi.ItemShort[0]);
		Stage.Key(KeyCode.Keypad1);
		Stage.RunFrames(90);
		Assert.Equal(1, UDB.Matagi.ItemShort[0]);
	}

	// 道具の一覧で道具を選ぶと、ギルドからは詳細だけ、キャンプ・酒場では操作メニューが開く
	[Fact]
	public void FromTheGuildAnItemOpensItsDetails()
	{
		Open(3);
		Tap(ItemsX, MenuY);
		Slot(1);
		Assert.Contains("ダガー", Text("Gui001iName"));
	}

	// 持っている防具の抵抗は品物の基本値（火除けの指輪は火に耐性）に追加値を足して出る
	[Fact]
	public void ACarriedArmoursDetailsShowItsBaseResistance()
	{
		Open(3);
		Tap(ItemsX, MenuY);
		Slot(6);
		Assert.StartsWith("火　　：耐性", Text("Gui614iZok"));
	}

	[Fact]
	public void DetailsFromTheItemMenuShowTheItem()
	{
		Open(2);
		Tap(ItemsX, MenuY);
		Slot(2);
		Action(1, 1);
		Assert.Contains("革の胴着", Text("Gui001iName"));
	}

	[Fact]
	public void EquippingInTheTavernShowsTheComparisonAndUnequippingTakesItOff()
	{
		// From 28 the item menu is offered. Action(0) equips the dagger and shows the comparison,
		// and the same button on the now-equipped dagger unequips it.
		Open(28);
		Tap(ItemsX, MenuY);
		Slot(1);
		Action(0);
		Assert.Equal(1, CDB.CDB02SyojiItem.Soubi[Row(1, 1)]);
		Assert.Contains("ダガー", Text("GuiSb3"));
		Dismiss();
		Slot(1);
		Action(0);
		Assert.Equal(0, CDB.CDB02SyojiItem.Soubi[Row(1, 1)]);
	}

	[Fact]
	public void GivingHandsTheItemToTheChosenMember()
	{
		Open(2);
		Tap(ItemsX, MenuY);
		Slot(1);
		Action(1);
		Member(2);
		// Member 1's remaining items move up after the dagger is given away, so 3040 is now in
		// position 1.
		Assert.Equal(2005, ItemAt(2, 1));
		Assert.Equal(3040, ItemAt(1, 1));
	}

	[Fact]
	public void UsingAHerbHealsTheChosenMemberAndUsesItUp()
	{
		Open(2);
		Tap(ItemsX, MenuY);
		Slot(3);
		Action(2);
		Member(2);
		// Member 2 starts at 5 of 20 HP, so any healing shows as more than 5.
		Assert.True(CDB.CDB01PC.NowHP[1] > 5);
		Assert.NotEqual(6001, ItemAt(1, 3));
	}

	[Fact]
	public void TheRingsSPHealsItsHolder()
	{
		Open(2);
		// This is set after Open, which writes 20. The expected 14 means the SP heals 10, which
		// stays under MaxHP 20.
		CDB.CDB01PC.NowHP[0] = 4;
		Tap(ItemsX, MenuY);
		Slot(6);
		Tap(290, 525);					// ＳＰ（右列の品の窓は左に開く）
		Assert.Equal(14, CDB.CDB01PC.NowHP[0]);
	}

	[Fact]
	public void AMaterialGoesIntoTheMaterialBox()
	{
		Open(2);
		Tap(ItemsX, MenuY);
		Slot(5);
		Action(3);
		Assert.Contains((short)4002, CDB.CDB06Sozai.SozaiID);
		Assert.NotEqual(4002, ItemAt(1, 5));
	}

	[Fact]
	public void IdentifyingByAMemberMakesTheItemKnown()
	{
		Open(2);
		Tap(ItemsX, MenuY);
		Slot(4);
		// This button identifies an unidentified item, as here with position 4, and renames an
		// identified one, as the next test does with the dagger.
		Action(0, 1);
		Member(1);
		Assert.Contains("識別に成功", Text("ErrText"));
		Assert.Equal(1, CDB.CDB02SyojiItem.Siki[Row(1, 4)]);
	}

	[Fact]
	public void RenamingAnItemStoresTheTypedName()
	{
		Open(2);
		Tap(ItemsX, MenuY);
		Slot(1);
		Action(0, 1);
		Stage.Type("改");
		Stage.RunFrames(10);
		Tap(370, 340);				// 決定
		Assert.EndsWith("改", CDB.CDB02SyojiItem.UseName[Row(1, 1)]);
	}

	[Fact]
	public void DiscardingAfterTheQuestionDropsTheItem()
	{
		Open(2);
		Tap(ItemsX, MenuY);
		Slot(2);
		Action(2, 1);
		Assert.Contains("本当に捨てますか", Text("ErrText"));
		Yes();
		// 3040 must be gone from every bag row, not only from position 2.
		Assert.DoesNotContain((short)3040, CDB.CDB02SyojiItem.ItemID);
	}

	[Fact]
	public void DepositingFromTheTavernPutsTheItemInTheWarehouseAndBackReturnsToTheTavern()
	{
		Open(30);
		Assert.Equal("預ける", Text("Gui00Title"));
		Slot(1);
		Action(0);
		Assert.Contains((short)2005, CDB.CDB12Souko.sItID);
		Assert.Equal(3040, ItemAt(1, 1));
		// Stage.Tap runs no frames, so RunUntilLeft can stop on the first frame of the tavern,
		// which is entered with ID 31.
		Stage.Tap(625, 590);			// 一覧の「戻る」
		RunUntilLeft("PcStatus01");
		Assert.Equal("Sakaba01", Application.loadedLevelName);
		Assert.Equal(31, UDB.Matagi.ID);
	}

	[Fact]
	public void AHealingSpellCastFromTheSpellMenuHealsTheChosenMember()
	{
		Open(2, 2);
		Tap(MagicX, MenuY);
		School(2);						// 神聖魔法
		Assert.StartsWith("神聖魔法", Text("Gui00Title"));
		Row(1);							// 癒し
		SpellMenu(1, false);			// 使用する
		Member(2);
		Assert.True(CDB.CDB01PC.NowHP[1] > 5);
		// The spell costs 2 MP, so 10 falls to 8.
		Assert.Equal(8, CDB.CDB01PC.NowMP[1]);
		Assert.Contains("癒し", Text("ErrText"));
	}

	[Fact]
	public void ASpellWithoutEnoughMPIsNotCast()
	{
		Open(2, 2);
		CDB.CDB01PC.NowMP[1] = 1;
		Tap(MagicX, MenuY);
		School(2);
		Row(1);
		SpellMenu(1, false);
		Member(2);
		// With 1 MP the spell is refused: HP stays at 5 and the refusal text is shown.
		Assert.Equal(5, CDB.CDB01PC.NowHP[1]);
		Assert.Equal(1, UDB.wkArea.wkAreaInt[2]);
		Assert.Contains("ＭＰが足りません", Text("ErrText"));
	}

	[Fact]
	public void ReorderingMovesTheSpellToTheChosenRow()
	{
		Open(2, 2);
		Tap(MagicX, MenuY);
		School(2);
		Row(1);							// ID 順の一覧から癒し
		SpellMenu(2, false);			// 並び順の指定：ユーザ表示順の一覧に替わる
		Assert.EndsWith("(ユーザ表示順)", Text("Gui00Title"));
		Row(3);							// 今の一覧の三行目、地図の場所へ
		// Moving 癒し (83) to the third place in the display order 83, 102, 85, 189 shifts the two
		// entries before it up, giving 102, 85, 83, 189.
		Assert.Equal("0102----,0085----,0083----,0189----,", CKansu.UseMagicStr(2, 3, 1));
	}

	[Fact]
	public void RenamingASpellStoresTheTypedName()
	{
		Open(2, 2);
		Tap(MagicX, MenuY);
		School(2);
		Row(1);
		SpellMenu(3, false);			// 名称の変更
		Stage.Type("改");
		Stage.RunFrames(10);
		Tap(370, 340);
		Assert.EndsWith("改", CDB.CDB03Action.UseName[Act(83)]);
	}

	[Fact]
	public void ForgettingASpellAfterTheQuestionRemovesIt()
	{
		Open(2, 2);
		Tap(MagicX, MenuY);
		School(2);
		Row(1);
		SpellMenu(2, false);
		// The forget button appears while the reordering list is shown. Only 83 loses its PC02
		// flag; 102 keeps it.
		Tap(480, 587);				// 忘れる
		Assert.Contains("本当に忘れますか", Text("ErrText"));
		Yes();
		Assert.Equal(0, CDB.CDB03Action.PC02[Act(83)]);
		Assert.Equal(1, CDB.CDB03Action.PC02[Act(102)]);
	}

	[Fact]
	public void ForgettingASkillAfterTheQuestionRemovesIt()
	{
		Open(2, 2);
		Tap(MagicX, MenuY);
		School(5);						// スキル
		Assert.Equal("スキル", Text("Gui00Title"));
		Row(1);
		// Choosing the skill row brings up the forget question at once.
		Assert.Contains("大地の恵み", Text("ErrText"));
		Yes();
		Assert.Equal(0, CDB.CDB04Skill.PC02[0]);
	}

	// 「戻る」で呼び出した場面へ、その場面が待つ ID で帰る
	[Theory]
	[InlineData(3, "Guild01", 14)]
	[InlineData(4, "Guild01", 16)]
	[InlineData(22, "Sakaba01", 23)]
	[InlineData(28, "Sakaba01", 23)]
	[InlineData(26, "Sakaba01", 27)]
	[InlineData(2, "Camp", 6)]
	public void BackReturnsToTheCallerWithTheIDItExpects(int from, string scene, int id)
	{
		Open(from);
		// Stage.Tap runs no frames, so RunUntilLeft watches for the switch from the first frame.
		Stage.Tap(BackX, MenuY);
		RunUntilLeft("PcStatus01");
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(id, UDB.Matagi.ID);
	}

	// 地図の呪文：結果を閉じると地図の場面、キーで呪文の一覧へ戻る
	[Fact]
	public void AMapSpellOpensTheMapAndAKeyReturnsToTheSpellList()
	{
		Open(2, 2);
		Tap(MagicX, MenuY);
		School(2);
		Row(2);							// 地図
		// 地図 is in the right column, so its menu opens on the left, which is why left is true
		// here.
		SpellMenu(1, true);
		// The map spell sets ID 53 before its result is dismissed. Returning with Z brings back ID
		// 2, and the spell's 2 MP is charged once: 10 - 2 = 8.
		Assert.Equal(53, UDB.Matagi.ID);
		Dismiss();
		Assert.Equal("AutoMapping", Application.loadedLevelName);
		Stage.Key(KeyCode.Z);
		Stage.RunFrames(90);
		Assert.Equal("PcStatus01", Application.loadedLevelName);
		Assert.Equal(2, UDB.Matagi.ID);
		Assert.Contains(Stage.Texts(), t => t.Text.Contains("地図"));
		Assert.Equal(8, CDB.CDB01PC.NowMP[1]);
	}
}
