using UnityEngine;

// The inn (Yadoya01): stays, level-up and birthday (CLevelUp), pooling gold, date advance, back to town.
public class InnTests
{
	// A fresh save with one party (ID 1) of the given members (PC IDs 1..n), made the active party.
	static void Party(params (string name, int lv, int ep, int gp)[] pcs)
	{
		Play.NewHome();
		Play.Start("Title01");
		CDB.CDB05Syozoku.PTID[0] = 1;
		CDB.CDB05Syozoku.PTName[0] = "猫の手";
		for (short i = 0; i < pcs.Length; i++) {
			short id = (short)(i + 1);
			CDB.CDB01PC.ID[i] = id;
			CDB.CDB01PC.Name[i] = pcs[i].name;
			CDB.CDB01PC.Lv[i] = pcs[i].lv;
			CDB.CDB01PC.EP[i] = pcs[i].ep;
			CDB.CDB01PC.GP[i] = pcs[i].gp;
			CDB.CDB01PC.SzkCD[i] = 1;
			CDB.CDB01PC.ClsCD[i] = 1;
			CDB.CDB01PC.Seikak[i] = 1;
			CDB.CDB01PC.Age[i] = 20;
			CDB.CDB01PC.Day[i] = 100;
			CDB.CDB01PC.Vit[i] = 10;
			CDB.CDB01PC.Int[i] = 10;
			CDB.CDB01PC.MaxHP[i] = 30;
			CDB.CDB01PC.NowHP[i] = 5;
			CDB.CDB01PC.MaxMP[i] = 20;
			CDB.CDB01PC.NowMP[i] = 5;
			CDB.CDB01PC.SzkSW[i] = 1;
		}
		if (pcs.Length > 0) { CDB.CDB05Syozoku.PC01[0] = 1; CDB.CDB05Syozoku.PC01FB[0] = 1; }
		if (pcs.Length > 1) { CDB.CDB05Syozoku.PC02[0] = 2; CDB.CDB05Syozoku.PC02FB[0] = 1; }
		if (pcs.Length > 2) { CDB.CDB05Syozoku.PC03[0] = 3; CDB.CDB05Syozoku.PC03FB[0] = 2; }
		CDB.CDB50ETC.SW[3] = 1;
		Play.Start("Yadoya01");
	}

	// Clicks a GUI point and runs 90 frames.
	static void Tap(float x, float y)
	{
		Stage.Click(x, y);
		Stage.RunFrames(90);
	}

	static string Text(string name)
	{
		return GameObject.Find(name).guiText.text;
	}

	// Main menu (CYadoya Btn01T-04T), room menu (Btn01R-06R), members (BtnPc1-7), date menu (BtnDy1-4),
	// result (BtnLvU), birthday choices (BtnBB1-3), yes/no (ErrBty/ErrBtn): centres of the rects.
	const float StayX = 395, StayY = 130, SingleX = 565, SingleY = 130, DateX = 395, DateY = 210, TownX = 565, TownY = 210;
	static readonly float[] RoomX = { 375, 585, 375, 585, 375, 585 }, RoomY = { 180, 180, 260, 260, 340, 340 };
	static float PcY(int n) { return 95 + 80 * n; }

	static void Room(int n) { Tap(RoomX[n], RoomY[n]); }
	static void Result() { Tap(480, 300); }

	[Fact]
	public void PartyStayRecoversChargesAdvancesTheDayAndLevelsUpAMemberWithEnoughEP()
	{
		Party(("アリス", 1, 150, 1000), ("ボブ", 2, 10, 50));
		short day = CDB.CDB50ETC.SW[4];
		Tap(StayX, StayY);
		Assert.Equal("大部屋(200G)" + '\n' + "HP+100・MP+100", Text("Gui02R"));
		Room(1);
		// Lv1 needs 1×1×100 EP: アリス levels up; her HP is healed by the room, then grows
		Assert.Equal(2, CDB.CDB01PC.Lv[0]);
		Assert.StartsWith("アリスはレベル2になった！", Text("GuiLvUp"));
		Assert.True(CDB.CDB01PC.MaxHP[0] > 30);
		Assert.Equal(CDB.CDB01PC.MaxHP[0], CDB.CDB01PC.NowHP[0]);
		Assert.Equal(day + 1, CDB.CDB50ETC.SW[4]);
		Assert.Equal(101, CDB.CDB01PC.Day[0]);
		Result();
		// Lv2 needs 400 EP: ボブ only sleeps
		Assert.Equal(2, CDB.CDB01PC.Lv[1]);
		Assert.Contains("次のレベルまで390EP", Text("GuiLvUp"));
		Result();
		Assert.Equal("宿屋ねむり猫", Text("Gui00T"));
		// 100 G each; ボブ's missing 50 G comes from the first member
		Assert.Equal(850, CDB.CDB01PC.GP[0]);
		Assert.Equal(0, CDB.CDB01PC.GP[1]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void RoomsThePartyCannotAffordAreNotTaken()
	{
		Party(("アリス", 1, 0, 250));
		Tap(StayX, StayY);
		Room(2);	// エコノミー 300 G
		Assert.Equal("どこに宿泊しますか？", Text("Gui00T"));
		Assert.Equal(250, CDB.CDB01PC.GP[0]);
		Room(0);	// 馬小屋 free: HP+50
		Assert.Equal(30, CDB.CDB01PC.NowHP[0]);
		Assert.Equal(250, CDB.CDB01PC.GP[0]);
	}

	[Fact]
	public void BirthdayGivesOneChosenPointAndThePartyStayGoesOnToTheNextMember()
	{
		Party(("アリス", 5, 0, 1000), ("ボブ", 5, 0, 1000));
		CDB.CDB01PC.Day[0] = 359;
		Tap(StayX, StayY);
		Room(1);
		Assert.Equal(21, CDB.CDB01PC.Age[0]);
		Assert.Contains("アリスは21歳になった", Text("GuiLvUp"));
		Result();
		Assert.Contains("お誕生日おめでとう", Text("GuiLvUp"));
		string choice = Text("GuiBB2");			// e.g. "筋力　8 → 9"
		int before = Stats(0);
		Tap(480, 415);
		Assert.Equal(before + 1, Stats(0));
		Assert.Contains("ボブ", Text("GuiLvUp"));	// next member, not アリス again
		Result();
		Assert.Equal("宿屋ねむり猫", Text("Gui00T"));
		Assert.Equal(900, CDB.CDB01PC.GP[0]);
		Assert.Equal(900, CDB.CDB01PC.GP[1]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AMemberWhoDiesInAPartyStayIsGoneAlsoWhenTheLastMemberHasABirthday()
	{
		Party(("アリス", 5, 0, 1000), ("ボブ", 5, 0, 1000));
		CDB.CDB01PC.Age[0] = 99;
		CDB.CDB01PC.Day[0] = 359;
		CDB.CDB01PC.Day[1] = 359;
		Tap(StayX, StayY);
		Room(0);
		Assert.Contains("息をひきとった", Text("GuiLvUp"));
		Result();
		Result();
		Tap(480, 415);						// ボブ's birthday bonus ends the stay
		Assert.Equal("宿屋ねむり猫", Text("Gui00T"));
		Assert.Equal(-1, System.Array.IndexOf(CDB.CDB01PC.ID, (short)1));
		Assert.Equal(2, CDB.CDB05Syozoku.PC01[0]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void SingleStayChargesOnlyThatMember()
	{
		Party(("アリス", 1, 0, 1000), ("ボブ", 1, 0, 1000));
		Tap(SingleX, SingleY);
		Assert.Equal("誰が宿泊しますか？", Text("Gui00T"));
		Tap(480, PcY(1));					// ボブ
		Room(3);							// スイート 500 G
		Assert.Equal(500, CDB.CDB01PC.GP[1]);
		Assert.Equal(1000, CDB.CDB01PC.GP[0]);
		Assert.Equal(30, CDB.CDB01PC.NowHP[1]);
		Assert.Equal(5, CDB.CDB01PC.NowHP[0]);
		Assert.Equal(101, CDB.CDB01PC.Day[1]);
		Result();
		Assert.Equal("誰が宿泊しますか？", Text("Gui00T"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void PoolingGivesTheWholePartyGoldToTheChosenMember()
	{
		Party(("アリス", 1, 0, 300), ("ボブ", 1, 0, 20));
		Tap(SingleX, SingleY);
		Tap(480, PcY(1));
		Room(4);							// 集金
		Assert.Equal(0, CDB.CDB01PC.GP[0]);
		Assert.Equal(320, CDB.CDB01PC.GP[1]);
		Assert.Contains("320", Text("GuiSte"));
	}

	[Fact]
	public void TheLastMemberDyingOfOldAgeLeavesTheInnWithoutAParty()
	{
		Party(("アリス", 1, 0, 100));
		CDB.CDB01PC.Age[0] = 99;			// past 60 each birthday may be the last: at 80 and over it is
		CDB.CDB01PC.Day[0] = 359;
		Tap(SingleX, SingleY);
		Tap(480, PcY(0));
		Room(0);
		Assert.Contains("息をひきとった", Text("GuiLvUp"));
		Result();
		Assert.Equal(-1, System.Array.IndexOf(CDB.CDB01PC.ID, (short)1));
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
		Assert.Equal("宿屋ねむり猫", Text("Gui00T"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AdvancingTheDateByAWeekAfterYes()
	{
		Party(("アリス", 1, 0, 100));
		short day = CDB.CDB50ETC.SW[4];
		Tap(DateX, DateY);
		Tap(480, 180);						// １週間
		Assert.Contains("１週間進めます", Text("ErrText"));
		Tap(600, 345);						// いいえ
		Assert.Equal(day, CDB.CDB50ETC.SW[4]);
		Tap(480, 180);
		Tap(360, 345);						// はい
		Assert.Equal(day + 7, CDB.CDB50ETC.SW[4]);
		Assert.Equal(107, CDB.CDB01PC.Day[0]);
		Assert.Equal("＊日付を１週間進めました＊", Text("ErrText"));
		Tap(480, 300);
		Assert.Equal("どれだけ進めますか？", Text("Gui00T"));
		Tap(480, 340);						// キャンセル
		Assert.Equal("宿屋ねむり猫", Text("Gui00T"));
	}

	[Fact]
	public void LeavingGoesBackToTown()
	{
		Party(("アリス", 1, 0, 100));
		Tap(TownX, TownY);
		Assert.Equal("Town01", Application.loadedLevelName);
	}

	static int Stats(int ix)
	{
		return CDB.CDB01PC.Pow[ix] + CDB.CDB01PC.Dex[ix] + CDB.CDB01PC.Qui[ix] + CDB.CDB01PC.Dur[ix] + CDB.CDB01PC.Vit[ix] + CDB.CDB01PC.Int[ix]
			+ CDB.CDB01PC.Map[ix] + CDB.CDB01PC.Fai[ix] + CDB.CDB01PC.Spp[ix] + CDB.CDB01PC.Men[ix] + CDB.CDB01PC.Luc[ix];
	}
}
