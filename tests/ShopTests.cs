using UnityEngine;

// The shop (Bukiya01): buying, selling, appraisal, the smith and the party's money.
public class ShopTests
{
	// A fresh save with one adventurer (ID 1) in the controlled party 1, then the shop.
	static short Setup(int gp)
	{
		Play.NewHome();
		Play.Start("Title01");
		CDB.CDB01PC.ID[0] = 1; CDB.CDB01PC.Name[0] = "アレン"; CDB.CDB01PC.Lv[0] = 1;
		CDB.CDB01PC.SzkCD[0] = 1; CDB.CDB01PC.ClsCD[0] = 1; CDB.CDB01PC.Seikak[0] = 2;
		CDB.CDB01PC.Pow[0] = 15; CDB.CDB01PC.Dex[0] = 15; CDB.CDB01PC.GP[0] = gp;
		CDB.CDB01PC.MaxHP[0] = 10; CDB.CDB01PC.NowHP[0] = 10; CDB.CDB01PC.SzkSW[0] = 1;
		CDB.CDB05Syozoku.PTID[0] = 1; CDB.CDB05Syozoku.PTName[0] = "一行"; CDB.CDB05Syozoku.PC01[0] = 1; CDB.CDB05Syozoku.PC01FB[0] = 1;
		CDB.CDB50ETC.SW[3] = 1;
		return 0;
	}

	// Starts the shop as the player's scene table builds it.
	static void Shop()
	{
		Stage.Reset();
		Stage.SceneLoader = s => s != "Bukiya01" ? Scenes.Builder(s) : () => {
			foreach (var p in Scenes.Objects(s)) { System.Type t = Scenes.ScriptType(p.Value); if (t != null) Stage.AddScript(p.Key, t); }
		};
		Stage.Load("Bukiya01");
		Stage.RunFrames(90);
		Assert.Empty(Stage.Errors);
	}

	static void Tap(float x, float y)
	{
		Stage.Click(x, y);
		Stage.RunFrames(90);
		Assert.Empty(Stage.Errors);
	}

	static string Text(string name) { return GameObject.Find(name).guiText.text; }

	static short Row(short pcID, short pos)
	{
		for (short i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
			if (CDB.CDB02SyojiItem.ID[i] == pcID && CDB.CDB02SyojiItem.Pos[i] == pos) return i;
		return -1;
	}

	static short Zai(short itemID) { return CDB.CDB10Zaiko.Zai[System.Array.IndexOf(CDB.CDB10Zaiko.ItemID, itemID)]; }

	[Fact]
	public void BuyingAListedWeaponPaysItsPriceAndPutsItInTheBag()
	{
		Setup(500);
		Shop();
		foreach (var b in Stage.Buttons) System.Console.WriteLine(b.Text + " " + b.Rect);
		Tap(480, 95);      // the first member
		System.Console.WriteLine(Text("GuiC00T") + "|" + Text("GuiC01B"));
		Tap(375, 180);     // buy weapons
		Tap(375, 180);     // daggers
		System.Console.WriteLine(Text("Gui00T") + "|" + Text("I011a") + "|" + Text("I013a"));
		Tap(475, 158);     // first row
		System.Console.WriteLine(Text("IEda01") + "|" + Text("IEda02"));
		Tap(480, 300);     // buy
		System.Console.WriteLine(Text("ErrText"));
		Assert.Equal(500 - 20, CDB.CDB01PC.GP[0]);
		Assert.Equal(2005, CDB.CDB02SyojiItem.ItemID[Row(1, 1)]);
		Assert.Equal(2, Zai(2005));
	}
}
