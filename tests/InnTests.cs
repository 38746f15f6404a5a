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
		if (pcs.Length > 0) CDB.CDB05Syozoku.PC01[0] = 1;
		if (pcs.Length > 1) CDB.CDB05Syozoku.PC02[0] = 2;
		if (pcs.Length > 2) CDB.CDB05Syozoku.PC03[0] = 3;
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

	[Fact]
	public void Explore()
	{
		Party(("アリス", 1, 150, 1000), ("ボブ", 2, 10, 50));
		Tap(395, 130);	// 宿泊
		foreach (var t in Stage.Texts()) Console.WriteLine(t.Name + ": " + t.Text);
		Tap(585, 180);	// 大部屋
		foreach (var t in Stage.Texts()) Console.WriteLine(t.Name + ": " + t.Text);
		Tap(480, 300);
		foreach (var t in Stage.Texts()) Console.WriteLine(t.Name + ": " + t.Text);
		Tap(480, 300);
		foreach (var t in Stage.Texts()) Console.WriteLine(t.Name + ": " + t.Text);
		Console.WriteLine(CDB.CDB01PC.Lv[0] + " " + CDB.CDB01PC.GP[0] + " " + CDB.CDB01PC.GP[1] + " " + CDB.CDB01PC.NowHP[0]);
		Assert.Empty(Stage.Errors);
	}
}
