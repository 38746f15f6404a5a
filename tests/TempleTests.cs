using UnityEngine;

// The temple (Jiin01): treatment for a fee, revival and its failure, back to town.
public class TempleTests
{
	// A fresh save with one active party: アリス (hurt) and キャロル (dead, Lv and Vit given), each with 1000 G.
	static void Party(int deadLv, short deadVit, int deadGP = 1000)
	{
		Save(deadLv, deadVit, deadGP);
		Play.Start("Jiin01");
	}

	static void Save(int deadLv = 1, short deadVit = 10, int deadGP = 1000)
	{
		Play.NewHome();
		Play.Start("Title01");
		CDB.CDB05Syozoku.PTID[0] = 1;
		CDB.CDB05Syozoku.PTName[0] = "猫の手";
		string[] names = { "アリス", "キャロル" };
		for (short i = 0; i < 2; i++) {
			CDB.CDB01PC.ID[i] = (short)(i + 1);
			CDB.CDB01PC.Name[i] = names[i];
			CDB.CDB01PC.Lv[i] = 1;
			CDB.CDB01PC.GP[i] = 1000;
			CDB.CDB01PC.SzkCD[i] = 1;
			CDB.CDB01PC.ClsCD[i] = 1;
			CDB.CDB01PC.Seikak[i] = 1;
			CDB.CDB01PC.Age[i] = 20;
			CDB.CDB01PC.Vit[i] = 10;
			CDB.CDB01PC.MaxHP[i] = 30;
			CDB.CDB01PC.NowHP[i] = 5;
			CDB.CDB01PC.SzkSW[i] = 1;
		}
		CDB.CDB01PC.Lv[1] = deadLv;
		CDB.CDB01PC.Vit[1] = deadVit;
		CDB.CDB01PC.GP[1] = deadGP;
		CDB.CDB01PC.NowHP[1] = 0;
		CDB.CDB01PC.Jty07[1] = 1;
		CDB.CDB05Syozoku.PC01[0] = 1; CDB.CDB05Syozoku.PC01FB[0] = 1;
		CDB.CDB05Syozoku.PC02[0] = 2; CDB.CDB05Syozoku.PC02FB[0] = 1;
		CDB.CDB50ETC.SW[4] = 1;			// not a thanksgiving day (every 7th), so full fees
		CDB.CDB50ETC.SW[3] = 1;
	}

	static void Tap(float x, float y)
	{
		Stage.Click(x, y);
		Stage.RunFrames(90);
	}

	static string Text(string name) { return GameObject.Find(name).guiText.text; }

	// The prayer shows its four lines one a second of real time (CJiin.Update.cs, DateTime.Now), then the result.
	static void Pray()
	{
		Tap(480, 335);					// 状態異常の治療
		for (int i = 0; i < 120 && !Text("ErrText").Contains("＊"); i++) {
			System.Threading.Thread.Sleep(50);
			Stage.RunFrames(3);
		}
		Stage.RunFrames(90);
	}

	// main menu 治療 (Btn01T), then member n of the party (BtOf1B-3B)
	static void Treat(int n)
	{
		Tap(395, 100);
		Tap(345, 180 + 80 * n);
	}

	[Fact]
	public void HPAndMPAreRestoredForTheFee()
	{
		Party(1, 10);
		Treat(0);
		Assert.Contains("治療者：アリス", Text("GuTrM1"));
		Tap(480, 255);					// ＨＰとＭＰの回復: (30-5)×2 = 50 G
		Assert.Equal(30, CDB.CDB01PC.NowHP[0]);
		Assert.Equal(950, CDB.CDB01PC.GP[0]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void ADeadMemberIsRevivedForTheFee()
	{
		Party(1, 30);					// rate 88+(30-1-10) capped at 95
		Treat(1);
		Pray();
		Assert.Contains("キャロルは元気になりました", Text("ErrText"));
		Assert.Equal(0, CDB.CDB01PC.Jty07[1]);
		Assert.Equal(30, CDB.CDB01PC.NowHP[1]);
		Assert.Equal(1000 - 250, CDB.CDB01PC.GP[1]);	// Lv×250 G
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AFailedRevivalTurnsTheDeadToAsh()
	{
		Party(200, 0, 30000);			// rate 88+(0-200-10) floored at 5; fee Lv (capped at 100)×250
		Treat(1);
		Pray();
		Assert.Contains("キャロルは灰になりました", Text("ErrText"));
		Assert.Equal(1, CDB.CDB01PC.Jty08[1]);
		Assert.Equal(0, CDB.CDB01PC.Jty07[1]);
		Assert.Equal(30000 - 100 * 250, CDB.CDB01PC.GP[1]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AStatusIsCuredForTheFee()
	{
		Save();
		CDB.CDB01PC.Jty05[0] = 1;		// アリス paralysed
		Play.Start("Jiin01");
		Treat(0);
		Pray();
		Assert.Contains("アリスは元気になりました", Text("ErrText"));
		Assert.Equal(0, CDB.CDB01PC.Jty05[0]);
		Assert.Equal(1000 - 100, CDB.CDB01PC.GP[0]);	// Lv×100 G
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AnotherMemberCanPayTheFee()
	{
		Party(1, 10);
		Treat(0);
		Tap(480, 415);					// 寄進者の変更
		Tap(345, 260);					// キャロル
		Assert.Contains("寄進者：キャロル", Text("GuTrM2"));
		Tap(480, 255);					// ＨＰとＭＰの回復
		Assert.Equal(30, CDB.CDB01PC.NowHP[0]);
		Assert.Equal(1000, CDB.CDB01PC.GP[0]);
		Assert.Equal(950, CDB.CDB01PC.GP[1]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void ThePartysGoldIsPooledOnThePayer()
	{
		Party(1, 10);
		Treat(0);
		Tap(480, 495);					// 集金
		Assert.Equal(2000, CDB.CDB01PC.GP[0]);
		Assert.Equal(0, CDB.CDB01PC.GP[1]);
		Assert.Contains("2000", Text("GuTrM2"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AMemberWhoCannotActIsLeftInCare()
	{
		Party(1, 10);
		Tap(395, 180);					// 仲間を預ける
		Tap(345, 260);					// キャロル (dead)
		Assert.Equal(-1, CDB.CDB01PC.SzkSW[1]);
		Assert.Equal(0, CDB.CDB05Syozoku.PC02[0]);
		Assert.Contains("不在", Text("GuOf2B"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AMemberInCareIsTakenBack()
	{
		Save();
		CDB.CDB01PC.SzkSW[1] = -1;		// キャロル in the temple's care
		CDB.CDB05Syozoku.PC02[0] = 0;
		CDB.CDB05Syozoku.PC02FB[0] = 0;
		Play.Start("Jiin01");
		Tap(395, 260);					// 引き取る
		Assert.Contains("キャロル", Text("I011a"));
		Tap(475, 88);					// the list's first row
		Assert.Equal(2, CDB.CDB05Syozoku.PC02[0]);
		Assert.Equal(1, CDB.CDB01PC.SzkSW[1]);
		Assert.Equal("センド寺院", Text("Gui00T"));	// nobody left in care: back to the top
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void ADonationIsEnteredOnTheNumberPad()
	{
		Party(1, 10);
		Tap(565, 100);					// 寄進
		Tap(345, 180);					// アリス
		Tap(340, 495); Tap(340, 575); Tap(340, 575);	// 1 0 0
		Assert.Contains("100Ｇ", Text("SjBIn"));
		Tap(620, 575);					// 決定
		Assert.Equal(900, CDB.CDB01PC.GP[0]);
		Assert.Equal(10, CDB.CDB01PC.EP[0]);			// a tenth of the amount
		Assert.Equal(100, CDB.CDB51ETC.SW[6]);
		Assert.Empty(Stage.Errors);
	}

	// A second party, 犬の手, left on the tower's 3rd floor with its one member ボブ in the state given.
	static void LeftInTheDungeon(System.Action state)
	{
		Save();
		CDB.CDB01PC.GP[0] = 30000;
		CDB.CDB01PC.Luc[2] = 100;		// rescue rate capped at 95
		CDB.CDB01PC.ID[2] = 3;
		CDB.CDB01PC.Name[2] = "ボブ";
		CDB.CDB01PC.Lv[2] = 1;
		CDB.CDB01PC.SzkCD[2] = 1;
		CDB.CDB01PC.ClsCD[2] = 1;
		CDB.CDB01PC.Seikak[2] = 1;
		CDB.CDB01PC.MaxHP[2] = 30;
		state();
		CDB.CDB01PC.SzkSW[2] = 2;
		CDB.CDB05Syozoku.PTID[1] = 2;
		CDB.CDB05Syozoku.PTName[1] = "犬の手";
		CDB.CDB05Syozoku.PC01[1] = 3;
		CDB.CDB05Syozoku.FloorID[1] = 3;
		CDB.CDB05Syozoku.FloorX[1] = 8;
		CDB.CDB05Syozoku.FloorY[1] = 4;
		Play.Start("Jiin01");
	}

	[Fact]
	public void AWipedOutPartyIsFoundAndRescued()
	{
		LeftInTheDungeon(() => CDB.CDB01PC.Jty07[2] = 1);		// dead
		Tap(565, 180);					// 捜索依頼
		Assert.Contains("ボブ", Text("I011a"));
		Tap(475, 88);					// ボブ
		Tap(480, 255);					// 捜索者の座標探知: (Lv + floor×2)×20 G
		Assert.Contains("ボブは、予見の塔 3階" + '\n' + "東に4 北に2", Text("ErrText"));
		Assert.Equal(30000 - 140, CDB.CDB01PC.GP[0]);
		Tap(480, 300);					// close
		Tap(480, 335);					// 救出隊の派遣: ×2000 G
		Assert.Contains("ボブは無事に助け出されました", Text("ErrText"));
		Assert.Equal(30000 - 140 - 14000, CDB.CDB01PC.GP[0]);
		Assert.Equal(-1, CDB.CDB01PC.SzkSW[2]);		// dead: kept by the temple
		Assert.DoesNotContain((short)2, CDB.CDB05Syozoku.PTID);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void APartyLeftInTheDungeonThatCanStillActIsNotSearchedFor()
	{
		LeftInTheDungeon(() => CDB.CDB01PC.Jty04[2] = 1);		// poisoned: can still act
		Tap(565, 180);					// 捜索依頼 (greyed)
		Assert.Equal("センド寺院", Text("Gui00T"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void TheTempleIsLeftForTheTown()
	{
		Party(1, 10);
		Tap(565, 260);					// 戻る
		Stage.RunFrames(90);
		Assert.Equal("Town01", Application.loadedLevelName);
		Assert.Empty(Stage.Errors);
	}
}
