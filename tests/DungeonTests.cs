/*
 * Drives the Dungeon scene as a player would and checks the save tables, scene names and on-screen
 * texts afterwards. Enter writes a one-member party into the CDB tables between the Title01 start
 * and the Dungeon start, so the dungeon opens with that party at the given place. Key presses one
 * key and then runs frames. Mark reads floor 1's explored-map rows by reflection. Each test begins
 * with Enter, so no test depends on another's state.
 */
using UnityEngine;

// The dungeon (Dungeon scene): walking, doors, stairs, tile effects, events, encounters and wipe-out,
// on the maps of src/data (floor 1 of the tower: entry 19,1 facing north on the exit 'A').
public class DungeonTests
{
	// A one-member party (ID 1) as the tavern and Matihazure leave it, standing at floor,x,y facing mk.
	static void Enter(short floor, short x, short y, short mk, short steps = 300)
	{
		// The party rows are written only after Title01 has started, and Dungeon is started last,
		// so the dungeon scene opens with this party in place.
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
		// SW[8] behaves as the steps left before a random encounter. The default of 300 keeps the
		// other tests free of encounters, while passing 1 brings one on the first step.
		CDB.CDB50ETC.SW[8] = steps;
		CDB.CDB50ETC.SW[7] = 1;
		KDB.SaveAuto = 1;
		Play.Start("Dungeon");
	}

	/// <summary>
	/// Most steps settle within the default 120 frames. Floor and scene changes are given 400, and
	/// the encounter messages 60.
	/// </summary>
	static void Key(string name, int frames = 120)
	{
		Stage.Key(name);
		Stage.RunFrames(frames);
	}

	/// <summary>
	/// Shorthand for the party's current x position.
	/// </summary>
	static short X { get { return CDB.CDB05Syozoku.FloorX[0]; } }

	// A map mark of floor 1: "1" once the party has seen map position x,y.
	static string Mark(int x, int y)
	{
		// If no row holds floor 1, row is -1 and the GetValue call below throws.
		int row = System.Array.IndexOf(CDB.CDB20MapWrt.FlrID, (short)1);
		// Each map row y is a static array field named "Y" plus two digits, so y = 5 reads field
		// Y05. The array's GetValue is then invoked with the floor's row.
		string line = (string)typeof(CDataBase.CDB20MapWrt).GetField("Y" + y.ToString("00")).GetValue(null).GetType()
			.GetMethod("GetValue", new[] { typeof(int) }).Invoke(typeof(CDataBase.CDB20MapWrt).GetField("Y" + y.ToString("00")).GetValue(null), new object[] { row });
		// The column for x sits at index x + 2 of the comma-separated string, so Mark(19, 5) reads
		// entry 21.
		return line.Split(',')[x + 2];
	}

	[Fact]
	public void WalkingTwoCellsMarksThemOnTheExploredMap()
	{
		Enter(1, 19, 1, 0);
		Key("X");						// leave the exit menu of the 'A' cell
		Key("UpArrow");
		Key("UpArrow");
		// One step moves the party two map positions, from 19,1 to 19,3 and then to 19,5. The
		// cells sit at odd coordinates with the walls between them.
		Assert.Equal("1", Mark(19, 3));
		Assert.Equal("1", Mark(19, 5));
		Assert.Equal("1", Mark(20, 5));	// the door beside is seen
		// The cell ahead stays unmarked; only the cells walked on and the door beside them are
		// marked.
		Assert.NotEqual("1", Mark(19, 7));
	}

	[Fact]
	public void BumpingIntoAWallKeepsThePlace()
	{
		// The tests use FloorMk 0 for north, 2 for east and 3 for west, so the arrow key here
		// walks west.
		Enter(1, 19, 5, 3);
		Key("UpArrow");					// west: a wall
		// An unmarked 17,5 shows the party did not move, and the log gains an SE09 line.
		Assert.NotEqual("1", Mark(17, 5));
		Assert.Contains(Stage.LogLines, l => l.Contains("SE09"));
	}

	[Fact]
	public void APlainDoorOpensWithTheDecideKey()
	{
		Enter(1, 19, 5, 2);
		Key("UpArrow");					// a closed door is bumped into
		Assert.NotEqual("1", Mark(21, 5));
		Key("Z");
		Assert.Equal("1", Mark(21, 5));
	}

	[Fact]
	public void ASecretDoorIsFoundAndOpened()
	{
		Enter(1, 21, 5, 2);
		Assert.Contains(Stage.Texts(), t => t.Name == "Guit001" && t.Text.Contains("隠し扉"));
		Key("LeftArrow");				// はい
		Key("Z");
		// The door check returns 1 once the secret door has been accepted, before the party walks
		// through it.
		Assert.Equal(1, CDBSort.CDB22DoorChk(1, 1));
		Key("Z");
		Assert.Equal("1", Mark(23, 5));
	}

	[Fact]
	public void TheLadderUpChangesTheFloor()
	{
		Enter(1, 21, 1, 0);
		Key("LeftArrow");
		Key("Z", 400);
		Assert.Equal(2, CDB.CDB05Syozoku.FloorID[0]);
		Assert.Equal(21, CDB.CDB05Syozoku.FloorX[0]);
		Assert.Equal(1, CDB.CDB05Syozoku.FloorY[0]);
	}

	[Fact]
	public void TheExitTakesThePartyToTown()
	{
		Enter(1, 19, 1, 0);
		// SW[4] is read before leaving, because the way out to town adds one to it.
		short day = CDB.CDB50ETC.SW[4];
		Key("LeftArrow");
		Key("Z", 400);
		Assert.Equal("Town01", Application.loadedLevelName);
		// A FloorID of -1 means the party is in town.
		Assert.Equal(-1, CDB.CDB05Syozoku.FloorID[0]);
		Assert.Equal(day + 1, CDB.CDB50ETC.SW[4]);
	}

	[Fact]
	public void TheExitAfterTheRuinsMasterIsBeatenPlaysTheEnding()
	{
		Enter(1, 19, 1, 0);
		// Battle rows with counts for 580 and 582 turn the exit into the ending. Monster 580 is
		// also the one the relief event leads to.
		CDB.CDB11Toubatu.BatID[0] = 580; CDB.CDB11Toubatu.BatSU[0] = 1;
		CDB.CDB11Toubatu.BatID[1] = 582; CDB.CDB11Toubatu.BatSU[1] = 1;
		Key("LeftArrow");
		Key("Z", 400);
		Assert.Equal("Ending", Application.loadedLevelName);
	}

	[Fact]
	public void AMonsterCellLoadsTheBattleWithMonstersOfTheFloor()
	{
		Enter(1, 11, 19, 0);
		Key("UpArrow");					// onto G000
		Key("Z", 60);					// the encounter message
		Assert.Equal("Battle01", Application.loadedLevelName);
		// This is the row of the first battle monster; its level of 1 matches floor 1.
		int mx = System.Array.IndexOf(UDB.UDB20Monster.ID, Btl.MnID[0]);
		Assert.Equal(1, UDB.UDB20Monster.Lv[mx]);
		Assert.Equal(1, Btl.bfGenSW);
		// bfPtXX and bfPtYY hold the start cell 11,19, not the G000 cell stepped onto.
		Assert.Equal(11, Btl.bfPtXX);
		Assert.Equal(19, Btl.bfPtYY);
	}

	[Fact]
	public void AnEventMessageLeadsToItsFixedMonster()
	{
		Enter(1, 23, 1, 2);
		Key("UpArrow");					// onto N053
		Assert.Contains(Stage.Texts(), t => t.Name == "Guit001" && t.Text.Contains("レリーフ"));
		Key("Z", 60);					// close the message: the encounter
		Key("Z", 60);
		Assert.Equal("Battle01", Application.loadedLevelName);
		Assert.Equal(580, Btl.MnID[0]);
	}

	[Fact]
	public void ARandomEncounterComesWhenTheStepsRunOut()
	{
		// With one step left, the first move brings the encounter.
		Enter(1, 19, 1, 0, 1);
		Key("X");
		Key("UpArrow");
		Assert.Contains(Stage.Texts(), t => t.Name == "GtEncount" && t.Text == "何者かと遭遇した");
	}

	[Fact]
	public void TheNegotiationMenuOffersFirstStrikeFleeAndTalk()
	{
		Enter(1, 19, 1, 0, 1);
		Key("X");
		// The seed is set after the exit menu closes, so the encounter on the next step draws from
		// it.
		UnityEngine.Random.seed = 2;		// this draw meets monsters that wait
		Key("UpArrow");
		Key("Z", 60);
		// Field 17 of the work-area string is "3" for this draw, and the negotiation menu follows.
		Assert.Equal("3", UDB.wkArea.wkAreaStr[0].Split(',')[17]);
		Assert.Contains(Stage.Texts(), t => t.Name == "GYk004" && t.Text == "交渉");
		Key("DownArrow");				// 逃げる
		Key("Z");
		Assert.Equal("Dungeon", Application.loadedLevelName);
		// Fleeing empties the work-area string, and the party can walk on.
		Assert.Equal(string.Empty, UDB.wkArea.wkAreaStr[0]);
		Key("UpArrow");					// free to walk on
		Assert.Equal("1", Mark(19, 5));
	}

	[Fact]
	public void AWipedOutPartyGoesBackToTown()
	{
		Enter(1, 19, 3, 0);
		// Jty07 is the flag that standing in stone sets. Set on the only member, it sends the next
		// step down the wipe-out path, which also clears SW[3].
		CDB.CDB01PC.Jty07[0] = 1;
		Key("UpArrow");
		Key("Z", 200);
		Assert.Equal("Town01", Application.loadedLevelName);
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
	}

	[Fact]
	public void TheCancelKeyPitchesCamp()
	{
		Enter(1, 19, 3, 0);
		Key("X", 200);
		Assert.Equal("Camp", Application.loadedLevelName);
	}
	[Fact]
	public void AKeyDoorOpensByReadingItsLetters()
	{
		Enter(1, 23, 5, 2);
		CDB.CDB01PC.Int[0] = 90;			// 解析は必ず成功する
		Key("LeftArrow");				// 鍵の解除を試みる：はい
		Key("Z");
		Assert.Contains(Stage.Texts(), t => t.Name == "GKyD01" && t.Text == "文字を解析する");
		Key("Z");						// 文字を解析する
		Key("Z", 300);					// アレン
		Assert.Contains(Stage.Texts(), t => t.Name == "Guit001" && t.Text.Contains("鍵の解除に成功しました"));
		Assert.Equal(1, CDBSort.CDB22DoorChk(2, 5));
		Key("Z");
		Key("Z");
		Assert.Equal("1", Mark(25, 5));
	}

	[Fact]
	public void ADeclinedOrFailedKeyDoorStaysLockedAndAsksAgain()
	{
		Enter(1, 23, 5, 2);
		Key("X");						// 鍵の解除を試みる：やめる
		Key("Z");						// at the door again
		Assert.Contains("鍵の解除を試みますか", Text("Guit001"));
		Key("LeftArrow");				// はい
		Key("Z");
		Key("Z");						// 文字を解析する
		// The stats and seed are changed after the analysis is chosen but before the member is
		// picked, so the attempt uses zeros.
		CDB.CDB01PC.Int[0] = 0; CDB.CDB01PC.Luc[0] = 0;
		UnityEngine.Random.seed = 0;	// the analysis fails
		Key("Z", 300);					// アレン
		Assert.Contains("鍵の解除に失敗しました", Text("Guit001"));
		Key("Z");
		Key("Z");
		Assert.Contains("鍵の解除を試みますか", Text("Guit001"));
		Assert.Equal(0, CDBSort.CDB22DoorChk(2, 5));
		Assert.NotEqual("1", Mark(25, 5));
	}

	// アレンが開錠（190）を覚えていて MP が mp。
	static void KnowsUnlock(short mp)
	{
		// Action row 0 gives action 190 to member 1 through its PC01 column.
		CDB.CDB03Action.ActID[0] = 190;
		CDB.CDB03Action.PC01[0] = 1;
		CDB.CDB01PC.NowMP[0] = mp;
	}

	[Fact]
	public void AKeyDoorOpensWithTheUnlockSpell()
	{
		Enter(1, 23, 5, 2);
		KnowsUnlock(5);
		Key("LeftArrow");
		Key("Z");
		Key("DownArrow");				// 呪文で解除する
		Key("Z");
		Key("Z", 200);					// アレン
		// MP drops from 5 to 3, so the spell costs 2. That is why an MP of 1 in the next test
		// falls short.
		Assert.Equal(3, CDB.CDB01PC.NowMP[0]);
		Assert.Contains(Stage.Texts(), t => t.Name == "Guit001" && t.Text.Contains("鍵が解除されました"));
		Assert.Equal(1, CDBSort.CDB22DoorChk(2, 5));
	}

	[Fact]
	public void AMemberShortOfMagicPointsCannotCastTheUnlockSpell()
	{
		Enter(1, 23, 5, 2);
		KnowsUnlock(1);
		Key("LeftArrow");
		Key("Z");
		Key("DownArrow");
		Key("Z");
		Assert.Contains(Stage.Texts(), t => t.Name == "GPcM01" && t.Text.StartsWith("アレン"));
		Key("Z", 200);					// 選べない
		Assert.Equal(1, CDB.CDB01PC.NowMP[0]);
		Assert.Equal(0, CDBSort.CDB22DoorChk(2, 5));
	}
	[Fact]
	public void ASealedDoorOpensWithItsKeyItem()
	{
		Enter(1, 25, 5, 2);
		// An item row owned by ID 1 holds item 6010, and with it the sealed door opens.
		CDB.CDB02SyojiItem.ID[0] = 1;
		CDB.CDB02SyojiItem.Pos[0] = 1;
		CDB.CDB02SyojiItem.ItemID[0] = 6010;
		Key("Z");
		Assert.Contains(Stage.Texts(), t => t.Name == "GtEncount" && t.Text.Contains("扉が開いた"));
		Key("Z", 200);
		Assert.Equal("1", Mark(27, 5));
	}

	[Fact]
	public void ASealedDoorStaysShutWithoutTheKey()
	{
		Enter(1, 25, 5, 2);
		Key("Z");
		Assert.Contains(Stage.Texts(), t => t.Name == "GtEncount" && t.Text.Contains("封印されている"));
		Key("Z", 200);
		Assert.Equal(25, X);
		Assert.NotEqual("1", Mark(27, 5));
	}
	[Fact]
	public void TheChuteDropsThePartyAFloor()
	{
		Enter(2, 21, 3, 0);
		// The S cell is at 21,5 on floor 2, and the party lands at 21,5 on floor 1.
		Key("UpArrow", 400);				// onto S
		Assert.Equal(1, CDB.CDB05Syozoku.FloorID[0]);
		Assert.Equal(21, X);
		Assert.Equal(5, CDB.CDB05Syozoku.FloorY[0]);
	}
	static string Text(string name)
	{
		// This reads the named object's live text whether or not it is shown, and throws if no
		// object has that name.
		return GameObject.Find(name).guiText.text;
	}

	[Fact]
	public void APitHurtsThePartyOnItsFloor()
	{
		Enter(1, 31, 5, 0);
		CDB.CDB01PC.Jty01[0] = 1;			// 眠っていて避けられない
		Key("UpArrow");					// onto P
		Assert.True(CDB.CDB01PC.NowHP[0] < 20);
		Assert.Equal("落とし穴", Text("GtTrap"));
	}

	[Fact]
	public void ASpinnerTurnsTheParty()
	{
		Enter(1, 33, 5, 0);
		UnityEngine.Random.seed = 3;
		Key("UpArrow");					// onto K
		// A marked 33,7 shows the party stepped onto K, and FloorMk no longer faces north.
		Assert.Equal("1", Mark(33, 7));
		Assert.NotEqual(0, CDB.CDB05Syozoku.FloorMk[0]);
	}

	[Fact]
	public void TheAntiMagicZoneDispelsTheSpellsOnTheParty()
	{
		Enter(1, 35, 5, 0);
		CDB.CDB01PC.Jad02[0] = 1;
		Key("UpArrow");					// onto M
		Assert.Equal(0, CDB.CDB01PC.Jad02[0]);
	}

	[Fact]
	public void TheDarkZoneBlacksOutTheView()
	{
		Enter(1, 37, 5, 0);
		Key("UpArrow");					// onto B
		Assert.Equal("ダークゾーン", Text("GtTrap"));
		Assert.False(GameObject.Find("DgnCamera").camera.enabled);
	}

	[Fact]
	public void AForcedMoveTilePushesThePartyOn()
	{
		Enter(1, 5, 9, 0);
		Key("UpArrow");					// onto UM
		// The UM cell at 5,11 carries the party on to 5,13.
		Assert.Equal("1", Mark(5, 13));
	}

	[Fact]
	public void AWarpTileSendsThePartyToItsPair()
	{
		Enter(1, 31, 3, 1);
		Key("UpArrow");					// onto W001
		// The warp keeps x at 31 and moves the party to y 21.
		Assert.Equal(31, X);
		Assert.Equal(21, CDB.CDB05Syozoku.FloorY[0]);
	}

	[Fact]
	public void AnElevatorNotYetClearedIsOutOfOrder()
	{
		Enter(1, 15, 1, 2);
		Key("Z", 300);					// through the door onto E01, turning to face it
		Assert.Contains("故障だろうか", Text("Guit001"));
		Key("Z");
		Key("Z", 300);					// out through the door again
		// cPtXX is a private CDungeon field, read by reflection. A value of 15 shows the party is
		// back at its start column after going out again.
		Assert.Equal((short)15, typeof(CDungeon).GetField("cPtXX", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.GetValue(GameObject.Find("Main").GetComponent<CDungeon>()));
	}

	[Fact]
	public void StandingInStoneWipesOutTheParty()
	{
		Enter(1, 39, 39, 0);
		// The message is shown as soon as the scene opens, before any key is pressed.
		Assert.Equal("石の中にいる！", Text("GtEncount"));
		Key("Z", 300);
		Key("Z", 300);
		Assert.Equal("Town01", Application.loadedLevelName);
		Assert.Equal(1, CDB.CDB01PC.Jty07[0]);
	}

	[Fact]
	public void OpenAirOnTheFirstFloorLeadsOutOfTheTower()
	{
		Enter(1, 39, 37, 0);
		Assert.Equal("ダンジョンを抜け出した", Text("GtEncount"));
		Key("Z", 300);
		Assert.Equal("Town01", Application.loadedLevelName);
		Assert.Equal(-1, CDB.CDB05Syozoku.FloorID[0]);
	}

	[Fact]
	public void SayingYesAtTheSpringMeetsItsMonsters()
	{
		Enter(1, 27, 3, 1);
		Key("UpArrow");					// onto N003
		Assert.Contains("近づきますか", Text("Guit001"));
		Key("LeftArrow");				// はい
		Key("Z");
		Key("Z", 60);					// the encounter message
		Assert.Equal("Battle01", Application.loadedLevelName);
		Assert.DoesNotContain("先制攻撃", GameObject.Find("BtlMsgLin1").guiText.text);	// an event battle is no first strike
		int mx = System.Array.IndexOf(UDB.UDB20Monster.ID, Btl.MnID[0]);
		Assert.Equal(1, UDB.UDB20Monster.Lv[mx]);
	}

	[Fact]
	public void SayingNoAtTheHotSpringWalksOn()
	{
		Enter(1, 29, 3, 1);
		Key("UpArrow");					// onto N025
		Assert.Contains("温泉", Text("Guit001"));
		Key("Z");						// いいえ
		Assert.Equal(string.Empty, Text("Guit001"));
		Key("LeftArrow");
		Key("UpArrow");
		Assert.Equal(31, X);
	}

	[Fact]
	public void DraggingTheMapOpensTheAutoMapAndComesBack()
	{
		Enter(1, 19, 3, 0);
		float[] map = (float[])typeof(CDungeon).GetField("CllMap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.GetValue(GameObject.Find("Main").GetComponent<CDungeon>());
		// CllMap entries 4 to 7 are used as x, y, width and height, so the drag starts at the
		// map's centre. It then moves 100 left and 100 down.
		float cx = map[4] + map[6] / 2, cy = map[5] + map[7] / 2;
		Stage.Drag(cx, cy, cx - 100, cy + 100);
		Stage.RunFrames(200);
		Assert.Equal("AutoMapping", Application.loadedLevelName);
		Key("Z");
		Assert.Equal("Dungeon", Application.loadedLevelName);
		// FloorY is still 3 after the round trip, so the auto map leaves the position untouched.
		Assert.Equal(3, CDB.CDB05Syozoku.FloorY[0]);
	}
}
