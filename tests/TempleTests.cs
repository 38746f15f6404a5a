using UnityEngine;

// The temple (Jiin01): treatment for a fee, revival and its failure, back to town.
public class TempleTests
{
	// A fresh save with one active party: アリス (hurt) and キャロル (dead, Lv and Vit given), each with 1000 G.
	static void Party(int deadLv, short deadVit, int deadGP = 1000)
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
		Play.Start("Jiin01");
	}

	static void Tap(float x, float y)
	{
		Stage.Click(x, y);
		Stage.RunFrames(90);
	}

	static string Text(string name) { return GameObject.Find(name).guiText.text; }

	// The prayer shows its four lines one a second of real time (CJiin.2.cs, DateTime.Now), then the result.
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
}
