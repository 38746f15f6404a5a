using UnityEngine;

// PC ステータス画面（PcStatus01）：表示、道具、魔法、地図
public class StatusTests
{
	// 冒険者を save の表へ直接書く（ID、名前、職業、HP/MP）
	static void Pc(short id, string name, short cls, short nowHP, short maxHP, short nowMP, short maxMP)
	{
		int i = id - 1;
		CDB.CDB01PC.ID[i] = id; CDB.CDB01PC.Name[i] = name; CDB.CDB01PC.Lv[i] = 1;
		CDB.CDB01PC.SzkCD[i] = 1; CDB.CDB01PC.ClsCD[i] = cls; CDB.CDB01PC.Age[i] = 20;
		CDB.CDB01PC.Pow[i] = 10; CDB.CDB01PC.Dex[i] = 10; CDB.CDB01PC.Qui[i] = 10; CDB.CDB01PC.Dur[i] = 10;
		CDB.CDB01PC.Vit[i] = 10; CDB.CDB01PC.Int[i] = 10; CDB.CDB01PC.Map[i] = 10; CDB.CDB01PC.Fai[i] = 10;
		CDB.CDB01PC.Spp[i] = 10; CDB.CDB01PC.Men[i] = 10; CDB.CDB01PC.Luc[i] = 10;
		CDB.CDB01PC.NowHP[i] = nowHP; CDB.CDB01PC.MaxHP[i] = maxHP; CDB.CDB01PC.NowMP[i] = nowMP; CDB.CDB01PC.MaxMP[i] = maxMP;
	}

	// タイトルで save を作り、冒険者二人を書いてから PcStatus01 を開く
	static void Open(int matagiID)
	{
		Play.NewHome();
		Play.Start("Title01");
		Pc(1, "アレン", 1, 20, 20, 0, 0);
		Pc(2, "ベス", 4, 5, 20, 10, 10);
		CDBSort.CDB02Insert(1, 2005, 1, 0);
		// 二人のパーティ（迷宮の１階）
		CDB.CDB05Syozoku.PTID[0] = 1; CDB.CDB05Syozoku.PC01[0] = 1; CDB.CDB05Syozoku.PC02[0] = 2; CDB.CDB05Syozoku.FloorID[0] = 1;
		CDB.CDB01PC.SzkSW[0] = 1; CDB.CDB01PC.SzkSW[1] = 1;
		CDB.CDB50ETC.SW[3] = 1;
		UDB.Matagi.ID = matagiID;
		UDB.Matagi.ItemShort[0] = 1;
		Play.Start("PcStatus01");
	}

	static string Text(string name) { return GameObject.Find(name).guiText.text; }

	[Fact]
	public void TheGuildViewShowsTheCharacter()
	{
		Open(1);
		Assert.Contains("アレン", Text("Gui01Name"));
	}

	[Fact]
	public void TheItemListShowsAnItemsDetails()
	{
		Open(1);
		Stage.Click(240, 587);			// 道具
		Stage.RunFrames(90);
		Stage.Click(335, 190);			// 所持品１
		Stage.RunFrames(90);
		Assert.Contains(UDB.UDB06Buki.KName[System.Array.IndexOf(UDB.UDB06Buki.ID, 2005)], Text("Gui001iName"));
	}

	[Fact]
	public void AHealingSpellCastInCampRaisesTheTargetsHPAndSpendsTheCastersMP()
	{
		Open(2);
		CDBSort.CDB03Insert(2, 83);
		GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", "2,83,0,0,0,0,2");
		Assert.True(CDB.CDB01PC.NowHP[1] > 5);
		Assert.Equal(8, CDB.CDB01PC.NowMP[1]);
		Assert.Equal(0, UDB.wkArea.wkAreaInt[2]);
	}

	[Fact]
	public void ASpellWithoutEnoughMPIsNotCast()
	{
		Open(2);
		CDB.CDB01PC.NowMP[1] = 1;
		GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", "2,83,0,0,0,0,2");
		Assert.Equal(5, CDB.CDB01PC.NowHP[1]);
		Assert.Equal(1, UDB.wkArea.wkAreaInt[2]);
	}

	[Fact]
	public void TheMapViewReturnsToTheSceneItCameFrom()
	{
		Open(2);
		UDB.Matagi.SceneName = "PcStatus01";
		UDB.Matagi.ID = 2;
		Stage.Reset();
		Assert.True(Scenes.Load("AutoMapping"));
		Stage.RunFrames(10);
		Stage.Key(KeyCode.Z);
		Stage.RunFrames(10);
		Assert.Equal("PcStatus01", Application.loadedLevelName);
		Assert.Equal(2, UDB.Matagi.ID);
	}
}
