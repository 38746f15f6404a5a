// The guild (Guild01, CGuild): registration, roster jobs and the way back to the town, driven as a player would.
using UnityEngine;

public class GuildTests
{
	// Guild01's buttons in drawing order: 0-7 the control keys, then the screen's own.
	// Main menu (CtrlSW 0): register, view, delete, reorder, class change, town, rename.
	const int Register = 8, View = 9, Delete = 10, Reorder = 11, ClassChange = 12, ToTown = 13, Rename = 14;
	// Bonus screen (CtrlSW 7): stats 8-18 (筋力 ... 幸運), back 19, reset 20, adviser 21, decide 22.
	const int Fai = 15, Luc = 18, Reset = 20, Adviser = 21, Decide = 22;

	// Clicks button n of the last GUI pass and runs 90 frames.
	static void Btn(int n)
	{
		Stage.ClickButton(n);
		Stage.RunFrames(90);
	}

	// The text of a GUIText on screen (hidden ones sit at -99,-99), or null.
	static string Text(string name)
	{
		Stage.TextItem t = Stage.Texts().FirstOrDefault(x => x.Name == name && x.Offset.x != -99f);
		return t == null ? null : t.Text;
	}

	// A fresh save, then the guild opened as the town opens it.
	static void OpenGuild()
	{
		Play.NewHome();
		KDB.SaveAuto = 0;	// a fresh game's setting (other tests change it in memory)
		Play.Start("Title01");
		Play.Click("はじめる");
		Assert.Equal("Town01", Application.loadedLevelName);
		Stage.ClickButton(12);	// 同盟ギルド
		Stage.RunFrames(90);
		Assert.Equal("Guild01", Application.loadedLevelName);
	}

	// A PC written straight into the save table.
	internal static void AddPc(int row, short id, string name, short szk = 1, short cls = 1, short seikak = 2)
	{
		CDB.CDB01PC.ID[row] = id; CDB.CDB01PC.Name[row] = name; CDB.CDB01PC.Lv[row] = 1;
		CDB.CDB01PC.SzkCD[row] = szk; CDB.CDB01PC.ClsCD[row] = cls; CDB.CDB01PC.Seikak[row] = seikak;
		CDB.CDB01PC.Age[row] = 20; CDB.CDB01PC.DispNo[row] = id;
		CDB.CDB01PC.Pow[row] = 12; CDB.CDB01PC.Dex[row] = 12; CDB.CDB01PC.Qui[row] = 12; CDB.CDB01PC.Dur[row] = 12;
		CDB.CDB01PC.Vit[row] = 12; CDB.CDB01PC.Int[row] = 12; CDB.CDB01PC.Map[row] = 12; CDB.CDB01PC.Fai[row] = 12;
		CDB.CDB01PC.Spp[row] = 12; CDB.CDB01PC.Men[row] = 12; CDB.CDB01PC.Luc[row] = 12;
		CDB.CDB01PC.MaxHP[row] = 10; CDB.CDB01PC.NowHP[row] = 10;
	}

	// A save with the given PCs, then Guild01 started.
	static void GuildWith(params string[] names)
	{
		Play.NewHome();
		Play.Start("Title01");
		for (int i = 0; i < names.Length; i++) AddPc(i, (short)(i + 1), names[i]);
		Play.Start("Guild01");
	}

	// Name, race (button 8 + n), sex (8 male), alignment (8 good), wealth (8 rich), age band (8 = 15-18).
	static void UpToBonus(string name, int race = 0)
	{
		Btn(Register);
		Stage.Type(name);
		Btn(8);			// けってい
		Btn(8 + race);
		Btn(8);			// 男
		Btn(8);			// 善
		Btn(8);			// 裕福
		Btn(8);			// １５～１８歳
	}

	static int Bonus()
	{
		string t = Text("GUIText37Bonus");
		if (t == "決定") return 0;
		return int.Parse(CMojiDigits(t.Substring(t.IndexOf('\n') + 1).Trim(' ', '　')));
	}

	static string CMojiDigits(string s)
	{
		return new string(s.Select(c => c >= '０' && c <= '９' ? (char)('0' + c - '０') : c).ToArray());
	}

	// From the bonus screen: 信仰心 8 → 10 opens 僧侶, the rest goes into 幸運, decide, 僧侶: the status view.
	static void PickPriest()
	{
		Btn(Fai); Btn(Fai);
		while (Bonus() > 0) Btn(Luc);
		Btn(Decide);
		Btn(10);						// 僧侶
		Assert.Equal("PcStatus01", Application.loadedLevelName);
	}

	static int[] ItemsOf(short id)
	{
		return Enumerable.Range(0, CDB.CDB02SyojiItem.ID.Length).Where(i => CDB.CDB02SyojiItem.ID[i] == id)
			.Select(i => (int)CDB.CDB02SyojiItem.ItemID[i]).OrderBy(x => x).ToArray();
	}

	[Fact]
	public void ACharacterCreatedInTheGuildHoldsItsRaceAndClassStatsAndStartingItems()
	{
		OpenGuild();
		UpToBonus("Alice");
		PickPriest();

		int pc = Array.IndexOf(CDB.CDB01PC.Name, "Ａｌｉｃｅ");
		Assert.True(pc >= 0);
		short id = CDB.CDB01PC.ID[pc];
		Assert.Equal(1, id);
		int szk = Array.IndexOf(UDB.UDB01Szk.ID, 1);	// ヒューマン・男
		int cls = Array.IndexOf(UDB.UDB02Class.ID, 3);	// 僧侶
		Assert.Equal(1, CDB.CDB01PC.SzkCD[pc]);
		Assert.Equal(3, CDB.CDB01PC.ClsCD[pc]);
		Assert.Equal(1, CDB.CDB01PC.Seikak[pc]);
		Assert.Equal(1, CDB.CDB01PC.Lv[pc]);
		Assert.Equal(UDB.UDB01Szk.Pow[szk], CDB.CDB01PC.Pow[pc]);
		Assert.Equal(UDB.UDB01Szk.Int[szk], CDB.CDB01PC.Int[pc]);
		Assert.Equal(UDB.UDB02Class.Fai[cls], CDB.CDB01PC.Fai[pc]);
		Assert.True(CDB.CDB01PC.Luc[pc] > UDB.UDB01Szk.Luc[szk]);
		Assert.True(CDB.CDB01PC.MaxHP[pc] > 0);
		Assert.InRange(CDB.CDB01PC.Age[pc], 15, 18);
		Assert.InRange(CDB.CDB01PC.GP[pc], 201, 300);

		// rich, Pow 8 (>= 6), not a 17/18 race: 2223, 3041, 3120 (CGuild.Create.cs)
		Assert.Equal(new[] { 2223, 3041, 3120 }, ItemsOf(id));
	}

	// The status view after a registration (Matagi ID 1): buttons 11 keep, 12 choose the class again, 13 discard.
	[Fact]
	public void KeepingTheNewCharacterReturnsToTheGuildWithIt()
	{
		GuildWith();
		UpToBonus("Alice");
		PickPriest();
		Btn(11);
		Assert.Contains("冒険者を登録しました", Stage.Texts().First(t => t.Name == "ErrText").Text);
		Play.Tap(480, 320);
		Assert.Equal("Guild01", Application.loadedLevelName);
		Assert.Equal("Ａｌｉｃｅ", CDB.CDB01PC.Name[0]);
		Assert.Equal(new[] { 2223, 3041, 3120 }, ItemsOf(1));
		Assert.Equal(1, CDB.CDB21Trophy.okSW[Array.IndexOf(CDB.CDB21Trophy.ID, (short)1)]);
		// the library's trophy list says what won it
		Play.Start("Title01");
		Play.Click("ライブラリ");
		Btn(10);							// 実績
		Stage.TextItem won = Stage.Texts().First(t => t.Text == "新たな仲間");
		Assert.Equal("初めて冒険者を登録した", Text(won.Name.Replace("1a", "2a")));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void ChoosingTheClassAgainDropsTheRowsAndOpensTheClassList()
	{
		GuildWith();
		UpToBonus("Alice");
		PickPriest();
		Btn(12);
		Assert.Equal("Guild01", Application.loadedLevelName);
		Assert.Equal("＊クラスを選んでください＊", Text("GUIText50Class"));
		Assert.DoesNotContain("Ａｌｉｃｅ", CDB.CDB01PC.Name);
		Assert.Empty(ItemsOf(1));
		Btn(10);						// 僧侶 again
		Assert.Equal("PcStatus01", Application.loadedLevelName);
		Assert.Equal(3, CDB.CDB01PC.ClsCD[Array.IndexOf(CDB.CDB01PC.Name, "Ａｌｉｃｅ")]);
		Assert.Equal(new[] { 2223, 3041, 3120 }, ItemsOf(1));
	}

	[Fact]
	public void DiscardingTheNewCharacterLeavesNoRows()
	{
		GuildWith();
		UpToBonus("Alice");
		PickPriest();
		Btn(13);
		Assert.Equal("Guild01", Application.loadedLevelName);
		Assert.DoesNotContain("Ａｌｉｃｅ", CDB.CDB01PC.Name);
		Assert.Empty(ItemsOf(1));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AnEmptyOrTakenNameIsRefusedAndRegistrationStartsOver()
	{
		GuildWith("ＢＯＢ");
		Btn(Register);
		Btn(8);								// けってい with no name
		Assert.Contains("名前が入力されていません", Text("ErrText"));
		Play.Tap(480, 320);					// the error closes; the name entry opens again
		Assert.Single(Stage.TextFields);

		Stage.Type("BOB");
		Btn(8);
		Assert.Contains("同名の冒険者が登録されてます", Text("ErrText"));
		Play.Tap(480, 320);
		Stage.Type("Carl");
		Btn(8);
		Assert.Empty(Stage.TextFields);		// on to the race choice
		Assert.Contains("「Ｃａｒｌ」の種族を選んでください", Text("GUIText10SzkIn"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void ADarkElfCannotBeGood()
	{
		GuildWith();
		Btn(Register);
		Stage.Type("Dana");
		Btn(8);
		Btn(11);							// ダークエルフ
		Btn(8);								// 男
		Assert.Contains("ダークエルフは「善」を選択できません", Text("GUIText26"));
		Btn(8);								// 善: refused
		Assert.Contains("性格", Text("GUIText26"));
		Btn(9);								// 中立
		Assert.Equal("＊家庭の経済状態は？＊", Text("GUIText26"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void BonusPointsCanBeResetAndTheAdviserSpendsThemOnAClass()
	{
		GuildWith();
		UpToBonus("Eve");
		int bonus = Bonus();
		Btn(Fai); Btn(Fai);
		Assert.Equal("信仰心：10", Text("GUIText45Fai"));
		Assert.Equal(bonus - 2, Bonus());
		Btn(Reset);
		Assert.Equal("信仰心： 8", Text("GUIText45Fai"));
		Assert.Equal(bonus, Bonus());

		Btn(Adviser);						// first candidate: 戦士 (筋力 10, 生命力 9)
		Assert.StartsWith("相談：戦士", Text("GUIText65Auto"));
		Assert.Equal("筋力　：10", Text("GUIText38Pow"));
		Assert.Equal("生命力： 9", Text("GUIText42Vit"));
		Assert.Equal(bonus - 3, Bonus());
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void RenamingChecksForATakenNameAndSavesTheNewOne()
	{
		GuildWith("ＡＬ", "ＡＬＸ");
		Btn(Rename);
		Btn(8);								// the first row: ＡＬ
		Assert.Equal("ＡＬ", Stage.TextFields[0].Text);
		Stage.Type("X");
		Btn(8);								// けってい: ＡＬＸ is taken
		Assert.Contains("同名の冒険者が登録されてます", Text("ErrText"));
		Assert.Equal("ＡＬ", CDB.CDB01PC.Name[0]);
		Play.Tap(480, 320);
		Btn(9);								// キャンセル: back to the list

		Btn(8);
		Stage.Type("Y");
		Btn(8);
		Assert.Equal("ＡＬＹ", CDB.CDB01PC.Name[0]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void ReorderingSwapsTwoCharactersInTheListsAndAfterARestart()
	{
		GuildWith("ＡＮＮ", "ＢＥＮ");
		KDB.SaveAuto = 0;
		Btn(Reorder);
		Btn(8);								// ＡＮＮ
		Assert.Contains("順番を入れ替える冒険者を選んで下さい", Text("ErrText"));
		Play.Tap(480, 320);
		Btn(9);								// ＢＥＮ
		Assert.Contains("順番を入れ替えました", Text("ErrText"));
		Assert.StartsWith("ＢＥＮ", Text("I011a"));
		Assert.StartsWith("ＡＮＮ", Text("I021a"));
		Play.Tap(480, 320);
		Btn(14);							// もどる
		Btn(ToTown);						// autosave
		KDB.UDBReadSW = 0;					// a new start reads the save
		Play.Start("Guild01");
		Btn(View);
		Assert.StartsWith("ＢＥＮ", Text("I011a"));
		Assert.StartsWith("ＡＮＮ", Text("I021a"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void TheClassChangeListLeavesOutThoseInTheTempleOrOutInTheDungeon()
	{
		GuildWith("ＡＮＮ", "ＢＥＮ", "ＣＡＴ");
		CDB.CDB01PC.SzkSW[0] = -1;							// ＡＮＮ in the temple's care
		CDB.CDB05Syozoku.PTID[0] = 1; CDB.CDB05Syozoku.PC01[0] = 2; CDB.CDB05Syozoku.FloorID[0] = 1;
		CDB.CDB01PC.SzkSW[1] = 1;							// ＢＥＮ's party is on floor 1
		Btn(ClassChange);
		Assert.StartsWith("ＣＡＴ", Text("I011a"));
		Assert.DoesNotContain(Stage.Texts(), t => t.Offset.x != -99f && (t.Text.StartsWith("ＡＮＮ") || t.Text.StartsWith("ＢＥＮ")));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void LeavingForTheTownSavesAutomatically()
	{
		string home;
		OpenGuild();
		home = Environment.GetEnvironmentVariable("GAME_HOME");
		File.Delete(Path.Combine(home, "Documents", "CDB.dat"));
		Btn(ToTown);
		Assert.Equal("Town01", Application.loadedLevelName);
		Assert.Equal(1, CDB.CDB51ETC.SW[5]);
		Assert.True(File.Exists(Path.Combine(home, "Documents", "CDB.dat")));
	}

	[Fact]
	public void ViewingACharacterOpensItsStatusAndComesBackToTheList()
	{
		GuildWith("ＡＮＮ", "ＢＥＮ");
		Btn(View);
		Btn(9);								// ＢＥＮ
		Assert.Equal("PcStatus01", Application.loadedLevelName);
		Assert.Equal(3, UDB.Matagi.ID);
		Assert.Equal(2, UDB.Matagi.ItemShort[0]);
		Btn(11);							// もどる
		Assert.Equal("Guild01", Application.loadedLevelName);
		Assert.Equal("冒険者の表示", Text("GUIText00"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void DeletingACharacterClearsAllItsRows()
	{
		Play.NewHome();
		Play.Start("Title01");
		AddPc(0, 1, "ＡＮＮ");
		AddPc(1, 2, "ＢＥＮ");
		CDB.CDB02SyojiItem.ID[0] = 2; CDB.CDB02SyojiItem.Pos[0] = 1; CDB.CDB02SyojiItem.ItemID[0] = 2005;
		CDB.CDB02SyojiItem.ID[1] = 1; CDB.CDB02SyojiItem.Pos[1] = 1; CDB.CDB02SyojiItem.ItemID[1] = 2006;
		CDB.CDB03Action.ActID[0] = 1; CDB.CDB03Action.PC01[0] = 1; CDB.CDB03Action.PC02[0] = 1;
		CDB.CDB04Skill.SKID[0] = 1; CDB.CDB04Skill.PC01[0] = 3; CDB.CDB04Skill.PC02[0] = 3;
		CDB.CDB05Syozoku.PTID[0] = 1; CDB.CDB05Syozoku.PC01[0] = 1; CDB.CDB05Syozoku.PC02[0] = 2;
		CDB.CDB05Syozoku.PC01FB[0] = 1; CDB.CDB05Syozoku.PC02FB[0] = 1;
		CDB.CDB01PC.SzkSW[0] = 1; CDB.CDB01PC.SzkSW[1] = 1;
		CDB.CDB07Sinrai.SnID[1] = 2; CDB.CDB07Sinrai.PC01[1] = 50; CDB.CDB07Sinrai.SnID[0] = 1; CDB.CDB07Sinrai.PC02[0] = 50;
		CDB.CDB08ActDisp.ActID[0] = 1; CDB.CDB08ActDisp.Dp01[0] = 1; CDB.CDB08ActDisp.Dp02[0] = 1;
		Play.Start("Guild01");

		Btn(Delete);
		Btn(8);								// ＡＮＮ
		Assert.Equal("PcStatus01", Application.loadedLevelName);
		Btn(12);							// 削除
		Assert.Contains("この冒険者を削除します", Stage.Texts().First(t => t.Name == "ErrText").Text);
		Btn(8);								// はい
		Play.Tap(480, 320);					// the message closes; back to the guild's list
		Assert.Equal("Guild01", Application.loadedLevelName);
		Assert.Equal("冒険者の削除", Text("GUIText00"));

		Assert.DoesNotContain((short)1, CDB.CDB01PC.ID);
		Assert.Equal(new int[0], ItemsOf(1));
		Assert.Equal(0, CDB.CDB03Action.PC01[0]);
		Assert.Equal(0, CDB.CDB04Skill.PC01[0]);
		Assert.DoesNotContain((short)1, CDB.CDB05Syozoku.PC01.Concat(CDB.CDB05Syozoku.PC02));
		Assert.Equal(0, CDB.CDB07Sinrai.PC01[1]);
		Assert.Equal(0, CDB.CDB08ActDisp.Dp01[0]);
		// the other one keeps everything
		Assert.Contains("ＢＥＮ", CDB.CDB01PC.Name);
		Assert.Equal(new[] { 2005 }, ItemsOf(2));
		Assert.Equal(1, CDB.CDB03Action.PC02[0]);
		Assert.Equal(3, CDB.CDB04Skill.PC02[0]);
		Assert.Equal(1, CDB.CDB08ActDisp.Dp02[0]);
		Assert.Empty(Stage.Errors);
	}

	// ＡＮＮ (戦士, all stats 12, level 5) to the class choice of a class change, then 魔術師 picked: the status view.
	// ＢＥＮ keeps the class-change list from being empty afterwards (ＡＮＮ's new stats open no other class).
	static void ChangeAnnToMage()
	{
		GuildWith("ＡＮＮ", "ＢＥＮ");
		CDB.CDB01PC.Lv[0] = 5; CDB.CDB01PC.EP[0] = 900;
		Btn(ClassChange);
		Btn(8);								// ＡＮＮ
		Assert.Equal("PcStatus01", Application.loadedLevelName);
		Btn(12);							// 転職
		Assert.Equal("Guild01", Application.loadedLevelName);
		Assert.Equal("＊クラスを選んでください＊", Text("GUIText50Class"));
		Btn(9);								// 魔術師
		Assert.Equal("PcStatus01", Application.loadedLevelName);
		Assert.Equal(2, CDB.CDB01PC.ClsCD[0]);
	}

	// The status view after a class change (Matagi ID 19): 11 undo, 12 accept.
	[Fact]
	public void AClassChangeResetsLevelAndStatsAndIsKeptWhenAccepted()
	{
		ChangeAnnToMage();
		Assert.Equal(1, CDB.CDB01PC.Lv[0]);
		Assert.Equal(0, CDB.CDB01PC.EP[0]);
		Assert.Equal(8, CDB.CDB01PC.Pow[0]);	// 12 → 3, raised to the race's 8
		Assert.Equal(10, CDB.CDB01PC.Int[0]);	// 12 → 3, raised to 魔術師's 10
		Btn(12);
		Assert.Equal("Guild01", Application.loadedLevelName);
		Assert.Contains("転職しました", Stage.Texts().First(t => t.Name == "ErrText").Text);
		Assert.Equal(2, CDB.CDB01PC.ClsCD[0]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AnUndoneClassChangeRestoresTheCharacter()
	{
		ChangeAnnToMage();
		Btn(11);
		Assert.Equal("Guild01", Application.loadedLevelName);
		Assert.Equal("＊クラスを選んでください＊", Text("GUIText50Class"));
		Assert.Equal(1, CDB.CDB01PC.ClsCD[0]);
		Assert.Equal(5, CDB.CDB01PC.Lv[0]);
		Assert.Equal(12, CDB.CDB01PC.Pow[0]);
		Assert.Empty(Stage.Errors);
	}
}
