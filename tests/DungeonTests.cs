using UnityEngine;

// The dungeon (Dungeon scene): walking, doors, stairs, tile effects, events, encounters and wipe-out,
// on the maps of src/data (floor 1 of the tower: entry 19,1 facing north on the exit 'A').
public class DungeonTests
{
	// A one-member party (ID 1) as the tavern and Matihazure leave it, standing at floor,x,y facing mk.
	static void Enter(short floor, short x, short y, short mk, short steps = 300)
	{
		Play.NewHome();
		Play.Start("Title01");
		CDB.CDB01PC.ID[0] = 1;
		CDB.CDB01PC.Name[0] = "アレン";
		CDB.CDB01PC.Lv[0] = 1;
		CDB.CDB01PC.MaxHP[0] = 20;
		CDB.CDB01PC.NowHP[0] = 20;
		CDB.CDB01PC.Int[0] = 12;
		CDB.CDB01PC.Luc[0] = 12;
		CDB.CDB01PC.Men[0] = 12;
		CDB.CDB01PC.Seikak[0] = 1;
		CDB.CDB01PC.SzkSW[0] = 1;
		CDB.CDB01PC.SzkCD[0] = 1;
		CDB.CDB01PC.ClsCD[0] = 1;
		CDB.CDB05Syozoku.PTID[0] = 1;
		CDB.CDB05Syozoku.PTName[0] = "一行";
		CDB.CDB05Syozoku.PC01[0] = 1;
		CDB.CDB05Syozoku.PC01FB[0] = 1;
		CDB.CDB05Syozoku.FloorID[0] = floor;
		CDB.CDB05Syozoku.FloorX[0] = x;
		CDB.CDB05Syozoku.FloorY[0] = y;
		CDB.CDB05Syozoku.FloorMk[0] = mk;
		CDB.CDB50ETC.SW[3] = 1;
		CDB.CDB50ETC.SW[8] = steps;
		KDB.SaveAuto = 1;
		Play.Start("Dungeon");
	}

	static void Key(string name, int frames = 120)
	{
		Stage.Key(name);
		Stage.RunFrames(frames);
	}

	static short X { get { return CDB.CDB05Syozoku.FloorX[0]; } }

	[Fact]
	public void Scratch()
	{
		Enter(1, 19, 1, 0);
		Key("X");
		Key("UpArrow");
		Key("UpArrow");
		Assert.Empty(Stage.Errors);
		foreach (var t in Stage.Texts()) System.Console.WriteLine(t);
		foreach (var t in Stage.DrainLog()) System.Console.WriteLine(t);
		System.Console.WriteLine(CDB.CDB20MapWrt.FlrID[0] + " " + CDB.CDB20MapWrt.Y05[0]);
	}
}
