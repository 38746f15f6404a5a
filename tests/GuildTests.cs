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

	static string Text(string name)
	{
		Stage.TextItem t = Stage.Texts().FirstOrDefault(x => x.Name == name);
		return t == null ? null : t.Text;
	}

	// A fresh save, then the guild opened as the town opens it.
	static void OpenGuild()
	{
		Play.NewHome();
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

	[Fact]
	public void ACharacterCreatedInTheGuildHoldsItsRaceAndClassStatsAndStartingItems()
	{
		OpenGuild();
		UpToBonus("Alice");
		Btn(Fai); Btn(Fai);				// 信仰心 8 → 10: 僧侶 opens
		while (Bonus() > 0) Btn(Luc);	// the rest into 幸運
		Btn(Decide);
		Btn(10);						// 僧侶
		Assert.Equal("PcStatus01", Application.loadedLevelName);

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

		// rich, Pow 8 (>= 6), not a 17/18 race: 2223, 3041, 3120 (CGuild.5.cs)
		var items = Enumerable.Range(0, CDB.CDB02SyojiItem.ID.Length).Where(i => CDB.CDB02SyojiItem.ID[i] == id)
			.Select(i => (int)CDB.CDB02SyojiItem.ItemID[i]).OrderBy(x => x).ToArray();
		Assert.Equal(new[] { 2223, 3041, 3120 }, items);
	}
}
