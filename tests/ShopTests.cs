/*
 * Drives the Bukiya01 scene end to end. Each test writes a save straight into the CDB tables,
 * starts the shop, clicks fixed screen points and then checks on-screen texts and the save tables.
 * Setup must run before Shop, because Setup starts Title01. Member2 and any CDBSort inserts go
 * between the two calls. Every click runs 90 frames and fails the test if Stage collected a script
 * error. Some tests change a table row partway through to reach a branch, then check the result in
 * the same tables.
 */
using UnityEngine;

// The shop (Bukiya01): buying, selling, appraisal, the smith and the party's money.
public class ShopTests
{
	// A fresh save with one adventurer (ID 1) in the controlled party 1, then the shop.
	static void Setup(int gp)
	{
		Play.NewHome();
		Play.Start("Title01");
		CDB.CDB01PC.ID[0] = 1; CDB.CDB01PC.Name[0] = "アレン"; CDB.CDB01PC.Lv[0] = 1;
		CDB.CDB01PC.SzkCD[0] = 1; CDB.CDB01PC.ClsCD[0] = 1; CDB.CDB01PC.Seikak[0] = 2;
		CDB.CDB01PC.Pow[0] = 15; CDB.CDB01PC.Dex[0] = 15; CDB.CDB01PC.GP[0] = gp;
		CDB.CDB01PC.MaxHP[0] = 10; CDB.CDB01PC.NowHP[0] = 10; CDB.CDB01PC.SzkSW[0] = 1;
		CDB.CDB05Syozoku.PTID[0] = 1; CDB.CDB05Syozoku.PTName[0] = "一行"; CDB.CDB05Syozoku.PC01[0] = 1; CDB.CDB05Syozoku.PC01FB[0] = 1;
		CDB.CDB50ETC.SW[3] = 1;
	}

	// A second adventurer (ID 2) in the party's second place.
	static void Member2(int gp)
	{
		CDB.CDB01PC.ID[1] = 2; CDB.CDB01PC.Name[1] = "ベラ"; CDB.CDB01PC.Lv[1] = 1;
		CDB.CDB01PC.SzkCD[1] = 2; CDB.CDB01PC.ClsCD[1] = 1; CDB.CDB01PC.Seikak[1] = 2;
		CDB.CDB01PC.Pow[1] = 15; CDB.CDB01PC.Dex[1] = 15; CDB.CDB01PC.GP[1] = gp;
		CDB.CDB01PC.MaxHP[1] = 10; CDB.CDB01PC.NowHP[1] = 10; CDB.CDB01PC.SzkSW[1] = 1;
		CDB.CDB05Syozoku.PC02[0] = 2; CDB.CDB05Syozoku.PC02FB[0] = 1;
	}

	// Starts the shop as the player's scene table builds it (while CStatusItem is not in the build yet,
	// without its ScriptItemStatus object).
	static void Shop()
	{
		// When nothing is missing, the scene is started the normal way. Otherwise Stage is rebuilt
		// with a loader that builds every other scene as usual, but for Bukiya01 attaches only the
		// scripts whose type resolves, so the shop runs without the unresolved ones.
		if (Scenes.Missing("Bukiya01").Count == 0) { Play.Start("Bukiya01"); return; }
		Stage.Reset();
		Stage.SceneLoader = s => s != "Bukiya01" ? Scenes.Builder(s) : () => {
			foreach (var p in Scenes.Objects(s)) { System.Type t = Scenes.ScriptType(p.Value); if (t != null) Stage.AddScript(p.Key, t); }
		};
		Stage.Load("Bukiya01");
		Stage.RunFrames(90);
		Assert.Empty(Stage.Errors);
	}

	/// <summary>
	/// The 90 frames let the shop's texts settle before the caller reads anything, and any script
	/// error collected in them fails the test here.
	/// </summary>
	static void Tap(float x, float y)
	{
		Stage.Click(x, y);
		Stage.RunFrames(90);
		Assert.Empty(Stage.Errors);
	}

	// Screen points of the shop's buttons (the rects its arrays hold on a 960x640 screen)
	static void Member1() { Tap(480, 95); }
	/// <summary>
	/// Two button columns at x 375 and 585, with rows 80 apart from y 180. For example, Menu(1, 2)
	/// taps (585, 340), the collect-money button.
	/// </summary>
	static void Menu(int col, int row) { Tap(col == 0 ? 375 : 585, 180 + 80 * row); }
	static void ListRow(int row) { Tap(475, 158 + 80 * row); }
	static void Confirm(int row) { Tap(480, 300 + 80 * row); }
	/// <summary>
	/// Bag slots sit at x 335 (left column) or 625 (right column), with rows from y 190. For
	/// example, Slot(0, 1) taps (335, 270), the second item in the left column.
	/// </summary>
	static void Slot(int col, int row) { Tap(col == 0 ? 335 : 625, 190 + 80 * row); }
	static void SmithMenu(int row) { Tap(480, 180 + 80 * row); }
	static void Yes() { Tap(360, 345); }
	static void Ok() { Tap(480, 320); }

	/// <summary>
	/// GameObject.Find returns null for an unknown name, so a wrong name ends the test with a
	/// NullReferenceException rather than a failed assertion.
	/// </summary>
	static string Text(string name) { return GameObject.Find(name).guiText.text; }

	/// <summary>
	/// Returns the owner's bag row at position pos, or -1. The tests use -1 to show that an item
	/// has left the bag.
	/// </summary>
	static short Row(short pcID, short pos)
	{
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
			if (CDB.CDB02SyojiItem.ID[i] == pcID && CDB.CDB02SyojiItem.Pos[i] == pos) return i;
		return -1;
	}

	/// <summary>
	/// The item must be in the stock table. Otherwise IndexOf gives -1 and the array read throws.
	/// </summary>
	static short Zai(short itemID) { return CDB.CDB10Zaiko.Zai[System.Array.IndexOf(CDB.CDB10Zaiko.ItemID, itemID)]; }

	/// <summary>
	/// Returns the position of an ID in a table column, or -1 when it is absent.
	/// </summary>
	static short Ix(int[] ids, int id) { return (short)System.Array.IndexOf(ids, id); }

	[Fact]
	public void BuyingAListedWeaponPaysItsPriceAndPutsItInTheBag()
	{
		Setup(500);
		Shop();
		Member1();
		Menu(0, 0);        // buy weapons
		Menu(0, 0);        // daggers
		Assert.Equal("ダガー", Text("I011a"));
		ListRow(0);
		Confirm(0);        // buy
		Assert.Contains("購入しました", Text("ErrText"));
		// The dagger costs 20, so 500 falls to 480.
		Assert.Equal(500 - 20, CDB.CDB01PC.GP[0]);
		Assert.Equal(2005, CDB.CDB02SyojiItem.ItemID[Row(1, 1)]);
		// A purchase lowers stock by one, and the selling test sees the same item reach 4 after
		// one is added, so both tests start from 3.
		Assert.Equal(2, Zai(2005));
	}

	[Fact]
	public void TheHolySpellBooksListTheTrapSeeingBook()
	{
		Setup(500);
		Shop();
		Member1();
		Menu(0, 2);        // spell books and tools
		Menu(0, 1);        // holy spell books
		Assert.Equal("神聖魔法の呪文書", Text("Gui00T"));
		Assert.Equal("罠看破の書", Text("I031a"));
	}

	[Fact]
	public void BuyingIsRefusedWithoutMoneyOrRoomAndAsksWhenTheItemCannotBeEquipped()
	{
		Setup(5);
		Shop();
		// Five gold is short of the dagger's 20, so the purchase is refused and the purse stays at
		// 5.
		Member1(); Menu(0, 0); Menu(0, 0); ListRow(0); Confirm(0);
		Assert.Contains("お金が足りません", Text("ErrText"));
		Assert.Equal(5, CDB.CDB01PC.GP[0]);

		// Each case calls Setup again for a fresh save, then loads the shop anew.
		Setup(500);
		// Ten knives fill the bag's ten slots (five per column), so the next purchase is refused
		// for lack of room.
		for (int i = 0; i < 10; i++) CDBSort.CDB02Insert(1, 2047, 1, 0);
		Shop();
		Member1(); Menu(0, 0); Menu(0, 0); ListRow(0); Confirm(0);
		Assert.Contains("持ち物がいっぱい", Text("ErrText"));
		Assert.Equal(500, CDB.CDB01PC.GP[0]);

		Setup(500);
		// Clearing EWar on the dagger's weapon row turns the purchase into the equip question. It
		// is set back to 1 straight after the click, before any assertion can fail, so the row
		// does not stay changed after this test.
		UDB.UDB06Buki.EWar[Ix(UDB.UDB06Buki.ID, 2005)] = 0;
		Shop();
		Member1(); Menu(0, 0); Menu(0, 0); ListRow(0); Confirm(0);
		UDB.UDB06Buki.EWar[Ix(UDB.UDB06Buki.ID, 2005)] = 1;
		Assert.Equal("装備できませんが購入しますか？", Text("ErrText"));
		// Yes buys the dagger anyway: 20 is paid and it still lands in position 1.
		Yes();
		Assert.Equal(480, CDB.CDB01PC.GP[0]);
		Assert.Equal(2005, CDB.CDB02SyojiItem.ItemID[Row(1, 1)]);
	}

	[Fact]
	public void SellingReturnsHalfThePriceAndAddsTheItemToTheStock()
	{
		Setup(100);
		// The arguments are owner, item, then the Siki and Soubi flags, as the appraisal test's
		// asserts show. This dagger is identified and equipped, which is why the sale asks to
		// unequip it first.
		CDBSort.CDB02Insert(1, 2005, 1, 1);
		Shop();
		Member1();
		Menu(0, 3);        // sell
		Assert.Contains("ダガー", Text("GSeB01"));
		Slot(0, 0);
		Assert.Equal("装備を解除し売却しますか？", Text("GSeE01"));
		Yes();
		Assert.Contains("売却しました", Text("ErrText"));
		// The sale pays half of the dagger's 20: 100 + 10 = 110.
		Assert.Equal(110, CDB.CDB01PC.GP[0]);
		Assert.Equal(-1, Row(1, 1));
		Assert.Equal(4, Zai(2005));
	}

	[Fact]
	public void ACursedOrUnidentifiedItemIsNotSoldAndAnUnknownOneIsWelcome()
	{
		Setup(100);
		CDBSort.CDB02Insert(1, 2030, 1, 1);    // the cursed dagger, equipped
		CDBSort.CDB02Insert(1, 2047, 0, 0);    // an unidentified knife
		Shop();
		Member1(); Menu(0, 3);
		Slot(0, 0);
		Assert.Contains("呪縛されています", Text("ErrText"));
		Ok();
		Slot(0, 1);
		Assert.Contains("鑑定されていません", Text("ErrText"));
		Assert.Equal(100, CDB.CDB01PC.GP[0]);

		// The cursed dagger is unequipped directly in the save, so the second try at slot (0, 0)
		// reaches the sale question.
		CDB.CDB02SyojiItem.Soubi[Row(1, 1)] = 0;
		Ok();
		Slot(0, 0);
		Yes();
		Assert.Contains("珍しいな", Text("ErrText"));
		// The sale pays half of the cursed dagger's 10: 100 + 5 = 105. The stock of 2030 ends at
		// 1.
		Assert.Equal(105, CDB.CDB01PC.GP[0]);
		Assert.Equal(1, Zai(2030));
	}

	[Fact]
	public void AppraisalIdentifiesAndUncursingTakesTheCursedItemOff()
	{
		Setup(100);
		CDBSort.CDB02Insert(1, 2047, 0, 0);    // knife, 10G
		CDBSort.CDB02Insert(1, 2030, 1, 1);    // cursed dagger, 10G
		Shop();
		Member1();
		Menu(1, 0);        // appraise
		Slot(0, 0);
		Assert.Equal("鑑定を依頼しますか？", Text("GSeE01"));
		Yes();
		Assert.Contains("鑑定しました", Text("ErrText"));
		Assert.Equal(1, CDB.CDB02SyojiItem.Siki[Row(1, 1)]);
		// Appraisal costs half of the knife's 10: 100 - 5 = 95.
		Assert.Equal(95, CDB.CDB01PC.GP[0]);
		Ok();
		Slot(0, 1);
		Yes();
		Assert.Contains("呪いから解放されました", Text("ErrText"));
		Assert.Equal(0, CDB.CDB02SyojiItem.Soubi[Row(1, 2)]);
		// Uncursing costs the dagger's full 10: 95 - 10 = 85. Row(1, 2) is used because the dagger
		// was inserted second.
		Assert.Equal(85, CDB.CDB01PC.GP[0]);
		Ok();
		// The knife is identified now, so choosing it again is refused with a message instead of
		// the question.
		Slot(0, 0);
		Assert.Contains("既に識別されています", Text("ErrText"));
	}

	[Fact]
	public void StrengtheningRaisesTheChosenValueForItsFee()
	{
		Setup(100);
		CDBSort.CDB02Insert(1, 2005, 1, 0);    // dagger, 20G
		Shop();
		Member1();
		Menu(1, 1);        // smith
		SmithMenu(0);      // strengthen
		Slot(0, 0);
		Assert.Equal("打撃強化の強化", Text("I011a"));
		ListRow(0);
		Confirm(0);
		Assert.Contains("強化しました", Text("ErrText"));
		short r = Row(1, 1);
		// Dageki rises by one and SeiNow counts the strengthenings done. The fee is 10, so 100
		// falls to 90.
		Assert.Equal(1, CDB.CDB02SyojiItem.Dageki[r]);
		Assert.Equal(1, CDB.CDB02SyojiItem.SeiNow[r]);
		Assert.Equal(90, CDB.CDB01PC.GP[0]);
	}

	[Fact]
	public void StrengtheningStopsAtTheLimitsAndWantsItsMaterials()
	{
		Setup(100);
		CDBSort.CDB02Insert(1, 2005, 1, 0);
		// Meityu at 3 puts the hit row, the list's second row, at its limit.
		CDB.CDB02SyojiItem.Meityu[Row(1, 1)] = 3;
		CDBSort.CDB02Insert(1, 2010, 1, 0);    // sharp dagger: 2 iron ore a time
		CDBSort.CDB02Insert(1, 2047, 1, 0);
		// A SeiNow of 5 on the knife in position 3 makes the shop refuse it as soon as the slot is
		// chosen.
		CDB.CDB02SyojiItem.SeiNow[Row(1, 3)] = 5;
		Shop();
		Member1(); Menu(1, 1); SmithMenu(0);
		Slot(0, 0);
		ListRow(1);        // the hit row is at its limit
		Confirm(0);
		Assert.Contains("強化できません", Text("ErrText"));
		Ok();
		Slot(0, 1);
		// The refusal comes when the row is chosen, before any confirmation.
		ListRow(0);        // no iron ore
		Assert.Contains("素材が足りません", Text("ErrText"));
		Ok();
		Tap(670, 587);
		Slot(0, 2);        // strengthened five times
		Assert.Contains("強化できません", Text("ErrText"));
		// None of the refusals charged anything.
		Assert.Equal(100, CDB.CDB01PC.GP[0]);
	}

	[Fact]
	public void CreatingMakesTheNewItemFromTheOldOneAndItsMaterials()
	{
		Setup(100);
		CDBSort.CDB02Insert(1, 2005, 1, 0);    // dagger -> sharp dagger (2 iron ore, 30G)
		// Three iron ore (4001) go into the material box, and creating the sharp dagger takes 2 of
		// them.
		CDBSort.CDB06Insert(4001); CDBSort.CDB06Insert(4001); CDBSort.CDB06Insert(4001);
		Shop();
		Member1();
		Menu(1, 1);
		SmithMenu(1);      // create
		Slot(0, 0);
		Assert.Contains("鋭いダガー", Text("I011a"));
		ListRow(0);
		// Fixing the seed just before confirming makes the creation's random roll repeatable, so
		// the success text can be asserted.
		UnityEngine.Random.seed = 1;
		Confirm(0);
		Assert.Equal("＊生成に成功しました＊", Text("GSeE01"));
		Assert.Equal(2010, CDB.CDB02SyojiItem.ItemID[Row(1, 1)]);
		Assert.Equal(1, CDB.CDB06Sozai.Kosu[System.Array.IndexOf(CDB.CDB06Sozai.SozaiID, (short)4001)]);
		// The fee is 30 (100 - 30 = 70), and the ore falls from 3 to 1.
		Assert.Equal(70, CDB.CDB01PC.GP[0]);
	}

	/// <summary>
	/// Returns 0 when the ID has no row, so a material that was used up checks as 0 without
	/// throwing.
	/// </summary>
	static short Kosu(short id) { int i = System.Array.IndexOf(CDB.CDB06Sozai.SozaiID, id); return i < 0 ? (short)0 : CDB.CDB06Sozai.Kosu[i]; }

	[Fact]
	public void SynthesisTurnsMaterialsIntoTheNextOne()
	{
		Setup(100);
		CDBSort.CDB06Insert(4001); CDBSort.CDB06Insert(4001); CDBSort.CDB06Insert(4001);
		Shop();
		Member1(); Menu(1, 1);
		SmithMenu(2);      // synthesis
		Tap(330, 140);     // ores
		ListRow(0);
		Assert.Equal("＊合成しました＊", Text("GSeE01"));
		// Two 4001 make one 4002, leaving 1. The fee is 8: 100 - 8 = 92.
		Assert.Equal(1, Kosu(4001));
		Assert.Equal(1, Kosu(4002));
		Assert.Equal(92, CDB.CDB01PC.GP[0]);
	}

	[Fact]
	public void DecompositionBreaksAMaterialDown()
	{
		Setup(100);
		CDBSort.CDB06Insert(4002);
		Shop();
		Member1(); Menu(1, 1);
		SmithMenu(3);      // decomposition
		Tap(330, 140);
		ListRow(0);
		Assert.Equal("＊分解しました＊", Text("GSeE01"));
		Assert.Equal(0, Kosu(4002));
		// The single 4002 breaks into two 4001, again for 8.
		Assert.Equal(2, Kosu(4001));
		Assert.Equal(92, CDB.CDB01PC.GP[0]);
	}

	[Fact]
	public void CollectingGathersThePartysMoney()
	{
		Setup(100);
		Member2(50);
		Shop();
		Member1();
		Menu(1, 2);        // collect money
		// All the party's gold moves to the member who chose the command: 100 + 50 = 150, leaving
		// member 2 with 0.
		Assert.Equal(150, CDB.CDB01PC.GP[0]);
		Assert.Equal(0, CDB.CDB01PC.GP[1]);
	}

	[Fact]
	public void SwipingInTheBagSwitchesToTheNextMember()
	{
		Setup(100);
		Member2(50);
		CDBSort.CDB02Insert(2, 3002, 1, 0);
		Shop();
		Member1(); Menu(0, 3);
		Assert.StartsWith("アレン", Text("GSeA01"));
		// Keypad9 switches the bag to the next member, and 120 frames let the switch finish before
		// the header and item list are read.
		Stage.Key("Keypad9");
		Stage.RunFrames(120);
		Assert.StartsWith("ベラ", Text("GSeA01"));
		Assert.Contains("布の服", Text("GSeB01"));
	}

	[Fact]
	public void TheBuyListsNeighbourPanelsShowTheNeighbour()
	{
		Setup(500);
		Member2(50);
		Shop();
		Member1(); Menu(0, 0); Menu(0, 0);   // daggers
		Assert.StartsWith("アレン", Text("GuiC00T"));
		// With member 1 chosen, the panels beside the list already show member 2.
		Assert.StartsWith("ベラ", Text("I0bBf"));
		Assert.StartsWith("ベラ", Text("I0bAt"));
	}

	[Fact]
	public void AMemberWhoNeedsTheTempleIsTurnedAway()
	{
		Setup(100);
		// Setting Jty07 on the only member makes the shop send him to the temple as soon as he is
		// chosen.
		CDB.CDB01PC.Jty07[0] = 1;
		Shop();
		Member1();
		Assert.Contains("寺院", Text("ErrText"));
		Ok();
		Tap(300, 575);     // back to the town
		Stage.RunFrames(120);
		Assert.Equal("Town01", Application.loadedLevelName);
	}

	[Fact]
	public void ItemStatusOpensFromTheBuyPanelAndCloses()
	{
		Setup(500);
		Shop();
		Member1(); Menu(0, 0); Menu(0, 0); ListRow(0);
		Confirm(1);        // status
		// Status switches on a separate camera and Ok switches it off again. The confirmation
		// stays up, so Confirm(2) answers no and returns to the dagger list with nothing spent.
		Assert.True(GameObject.Find("CameraItemStatus").camera.enabled);
		Ok();
		Assert.False(GameObject.Find("CameraItemStatus").camera.enabled);
		Confirm(2);        // no: back to the list
		Assert.Equal("ダガー", Text("I011a"));
		Assert.Equal(500, CDB.CDB01PC.GP[0]);
	}
}
