using UnityEngine;

// Camp (party list, rank swap, duties, search hint, recruit, settings, map, suspend, materials, back to the
// dungeon, quick status, help), the town's arrival jobs (trophy notice, first-visit help, burial) and the
// library (BGM, monsters, trophies, ending, back).
public class CampTests
{
	// A fresh save (through the title), then PCs and parties written into the save tables.
	static void NewSave()
	{
		Play.NewHome();
		Play.Start("Title01");
	}

	// PC with this ID in the first free row: a living human fighter.
	static void Pc(short id, string name)
	{
		// An ID of 0 marks a free row. With no free row IndexOf gives -1 and the first write below
		// throws IndexOutOfRangeException.
		int i = System.Array.IndexOf(CDB.CDB01PC.ID, (short)0);
		CDB.CDB01PC.ID[i] = id;
		CDB.CDB01PC.Name[i] = name;
		CDB.CDB01PC.Lv[i] = 1;
		CDB.CDB01PC.SzkCD[i] = 1;
		CDB.CDB01PC.ClsCD[i] = 1;
		CDB.CDB01PC.Age[i] = 20;
		CDB.CDB01PC.Seikak[i] = 1;
		CDB.CDB01PC.MaxHP[i] = 10;
		CDB.CDB01PC.NowHP[i] = 10;
		CDB.CDB01PC.DispNo[i] = id;
	}

	/// <summary>
	/// Returns -1 when no row holds the ID. The burial test relies on this to show that the PC's
	/// row was removed.
	/// </summary>
	static int PcIx(short id) { return System.Array.IndexOf(CDB.CDB01PC.ID, id); }

	// Party in the first free row at a dungeon spot, with these members (PCs made here).
	static int Party(short ptID, short floor, short x, short y, short mk, params short[] pcs)
	{
		// The same free-row rule, with a party ID of 0 marking a free row.
		int p = System.Array.IndexOf(CDB.CDB05Syozoku.PTID, (short)0);
		CDB.CDB05Syozoku.PTID[p] = ptID;
		CDB.CDB05Syozoku.PTName[p] = "第" + ptID + "探索隊";
		CDB.CDB05Syozoku.FloorID[p] = floor;
		CDB.CDB05Syozoku.FloorX[p] = x;
		CDB.CDB05Syozoku.FloorY[p] = y;
		CDB.CDB05Syozoku.FloorMk[p] = mk;
		// Member slot m is column m in both tables. This caps a party at six: a seventh PC would
		// throw on mem[6].
		short[][] mem = { CDB.CDB05Syozoku.PC01, CDB.CDB05Syozoku.PC02, CDB.CDB05Syozoku.PC03,
			CDB.CDB05Syozoku.PC04, CDB.CDB05Syozoku.PC05, CDB.CDB05Syozoku.PC06 };
		short[][] fb = { CDB.CDB05Syozoku.PC01FB, CDB.CDB05Syozoku.PC02FB, CDB.CDB05Syozoku.PC03FB,
			CDB.CDB05Syozoku.PC04FB, CDB.CDB05Syozoku.PC05FB, CDB.CDB05Syozoku.PC06FB };
		for (int m = 0; m < pcs.Length; m++)
		{
			Pc(pcs[m], "PC" + pcs[m]);
			mem[m][p] = pcs[m];
			// The FB flag is 1 for slots 1-3 and 2 for slots 4-6.
			fb[m][p] = (short)(m < 3 ? 1 : 2);
			// SzkSW links each PC back to its party ID. The recruit test checks that it moves to
			// the recruiting party.
			CDB.CDB01PC.SzkSW[PcIx(pcs[m])] = ptID;
		}
		return p;
	}

	// The active party (ID 1, PCs 1 and 2) camping on floor 1 at 19,1 facing north; the save is written
	// so that the scene's cold start reads it back.
	static int Camping()
	{
		NewSave();
		int p = Party(1, 1, 19, 1, 0, 1, 2);
		// The suspend test expects this flag to be back at 0 once the party is in town.
		CDB.CDB50ETC.SW[3] = 1;
		return p;
	}

	static string Text(string name)
	{
		Stage.TextItem t = Stage.Texts().Find(x => x.Name == name);
		// A missing item reads as an empty string, so an assert on empty text also passes when the
		// item is absent.
		return t == null ? string.Empty : t.Text;
	}

	// Camp's menu, as OnGUI draws it after the eight key buttons.
	const int List = 8, Search = 9, Recruit = 10, Settings = 11, Map = 12, Suspend = 13, Materials = 14, Adventure = 15, EzyStatus = 16;
	/// <summary>
	/// The menu indexes count from 8 because buttons 0-7 are the key buttons. HelpKey is one of
	/// those.
	/// </summary>
	const int HelpKey = 7;

	static void CampClick(int button, int frames = 90)
	{
		Stage.ClickButton(button);
		// 90 frames is enough for an in-scene change. Scene loads and the swap pass more frames at
		// the call site.
		Stage.RunFrames(frames);
	}

	[Fact]
	public void PartyListShowsTheMembersAndOpensAMembersStatus()
	{
		Camping();
		Play.Start("Camp");
		Assert.StartsWith("Ｆ　ＰＣ１", Text("PNmLn1"));
		CampClick(List);
		Assert.Equal("ステータスを見る", Text("Gui00B"));
		CampClick(8 + 13);		// 右の列・２人目
		Assert.Equal("PcStatus01", Application.loadedLevelName);
		Assert.Equal(2, UDB.Matagi.ID);
		Assert.Equal("Camp", UDB.Matagi.SceneName);
		// ItemShort[0] carries the ID of the clicked member (PC 2), and SceneName tells the status
		// screen where to return.
		Assert.Equal(2, UDB.Matagi.ItemShort[0]);
	}

	[Fact]
	public void RankSwapExchangesTwoMembers()
	{
		int p = Camping();
		Play.Start("Camp");
		CampClick(List);
		CampClick(8 + 0);		// 左の列・１人目
		CampClick(8 + 1, 200);	// 左の列・２人目
		Assert.Equal(2, CDB.CDB05Syozoku.PC01[p]);
		Assert.Equal(1, CDB.CDB05Syozoku.PC02[p]);
	}

	// After the first pick only the left column answers: a click on the middle column's cell (front/back)
	// neither toggles the row nor loses the pick, and the second pick swaps the two chosen members.
	[Fact]
	public void WhileASwapIsPendingTheOtherColumnsDoNotAnswer()
	{
		int p = Camping();
		Play.Start("Camp");
		CampClick(List);
		// The cell's position is read before the first pick, from the list as the last GUI pass
		// drew it.
		Vector2 middle = Stage.Buttons[8 + 6].Rect.center;	// 中の列・１人目
		CampClick(8 + 0);
		// A tap by screen position, not by button index, so whatever answers at that spot gets the
		// click.
		Play.Tap(middle.x, middle.y);
		CampClick(8 + 1, 200);
		Assert.Equal(2, CDB.CDB05Syozoku.PC01[p]);
		Assert.Equal(1, CDB.CDB05Syozoku.PC02[p]);
		// An unchanged FB flag shows the middle-column tap did not toggle the row.
		Assert.Equal(1, CDB.CDB05Syozoku.PC01FB[p]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void DutyPanelGivesAMemberTheFirstDuty()
	{
		int p = Camping();
		Play.Start("Camp");
		CampClick(List);
		CampClick(8 + 19);		// ４列目・２人目
		CampClick(8);			// 分担１
		Assert.Equal(2, CDB.CDB05Syozoku.Tanto1[p]);
	}

	// A one-floor map written over the master rows: row strings from Y00 up, cells as the map CSV holds them
	// (a row label, an empty cell, then X = 0 at cell 2).
	static void Floor(short id, params string[] rows)
	{
		// Only this floor ID is left in the master table.
		UDB.UDB30Map.FlrID = new short[] { id };
		// All 41 row fields Y00..Y40 are replaced. Rows past those given hold only the label and
		// the empty cell, so they have no cells.
		for (int y = 0; y <= 40; y++)
		{
			// For example, y = 1 turns "│,G001,,,,P,│" into "Y01,,│,G001,,,,P,│", so Split(',')[x
			// + 2] is cell x.
			string row = "Y" + y.ToString("00") + ",," + (y < rows.Length ? rows[y] : string.Empty);
			typeof(UDB.UDB30Map).GetField("Y" + y.ToString("00")).SetValue(null, new string[] { row });
		}
	}

	// Around X 3, Y 1: south a wall, north a door, east a pit beyond an open side, west a monster (G001).
	static void SmallFloor()
	{
		// Y grows northward, and cells sit at odd X and Y with walls and doors between. At X 3:
		// row 0 gives "─" (south), row 2 gives "DSn000_01" (north).
		Floor(1,
			"┼,─,┼,─,┼,─,┼",
			"│,G001,,,,P,│",
			"┼,─,┼,DSn000_01,┼,─,┼");
	}

	[Fact]
	public void SearchShowsWhereThePartyIsAndWhatLiesAhead()
	{
		int p = Camping();
		// Only X moves. Y 1 is kept from Camping, so the party stands on the written floor at 3,1.
		CDB.CDB05Syozoku.FloorX[p] = 3;
		SmallFloor();
		Play.Start("Camp");
		CampClick(Search);
		Assert.Equal("予見の塔 1階\n東に1 北に0の位置で北を向いている\n前方に扉がある", Text("ErrText"));
		Assert.Equal(string.Empty, UDB.wkArea.wkAreaStr[2]);
		Stage.Click(480, 320);
		Stage.RunFrames(90);
		// -99,-99 is where a hidden text is parked. A click anywhere closes the message.
		Assert.Equal(new Vector2(-99, -99), Stage.Texts().Find(x => x.Name == "ErrText").Offset);
	}

	[Theory]
	[InlineData(1, "南を向いている\n前方は壁だ")]
	[InlineData(2, "東を向いている\n前方の床に落とし穴がある")]
	[InlineData(3, "西を向いている\n前方から魔物の気配がする")]
	public void SearchJudgesTheCellsInTheFacing(short mk, string end)
	{
		int p = Camping();
		CDB.CDB05Syozoku.FloorX[p] = 3;
		CDB.CDB05Syozoku.FloorMk[p] = mk;
		SmallFloor();
		KDB.monSw[1] = 1;
		Play.Start("Camp");
		CampClick(Search);
		Assert.EndsWith(end, Text("ErrText"));
	}

	[Theory]
	[InlineData(1, 5, 9, "前方の床がゆっくりと動いている")]	// the push tile UM at 5,11
	[InlineData(2, 21, 3, "前方の床は今にも抜けそうだ")]		// the chute S at 21,5
	public void SearchNamesAPushTileAndAChuteAsTheDungeonDoes(short floor, short x, short y, string end)
	{
		int p = Camping();
		CDB.CDB05Syozoku.FloorID[p] = floor; CDB.CDB05Syozoku.FloorX[p] = x; CDB.CDB05Syozoku.FloorY[p] = y;
		Play.Start("Camp");
		CampClick(Search);
		Assert.EndsWith(end, Text("ErrText"));
	}

	[Fact]
	public void SearchNamesTheRuinsBelowFloorSix()
	{
		int p = Camping();
		// Floor 8 is named as basement 2, two past floor six.
		CDB.CDB05Syozoku.FloorID[p] = 8;
		Play.Start("Camp");
		CampClick(Search);
		Assert.StartsWith("リル・マズアの遺跡 地下2階\n", Text("ErrText"));
	}

	[Fact]
	public void RecruitingAStrandedPcFoundAtThisSpotAddsItToTheParty()
	{
		int p = Camping();
		// The same floor and spot as the active party. The PC's Jty07 flag makes it one left
		// behind.
		int q = Party(2, 1, 19, 1, 0, 3);
		CDB.CDB01PC.Jty07[PcIx(3)] = 1;		// 全滅して残された
		Play.Start("Camp");
		CampClick(Recruit);
		Assert.Equal("仲間を探す", Text("Gui00B"));
		CampClick(8);			// 一覧の１行目
		Assert.Equal(3, CDB.CDB05Syozoku.PC03[p]);
		Assert.Equal(1, CDB.CDB01PC.SzkSW[PcIx(3)]);
		// The recruited PC's old party row is emptied.
		Assert.DoesNotContain((short)2, CDB.CDB05Syozoku.PTID);
	}

	[Fact]
	public void RecruitFindsNoOneAtAnotherSpot()
	{
		Camping();
		// One party differs only in X and the other only in floor, so both must match for a PC to
		// be found.
		Party(2, 1, 21, 1, 0, 3);
		Party(3, 2, 19, 1, 0, 4);
		Play.Start("Camp");
		CampClick(Recruit);
		Assert.Equal("＊この付近に仲間はいないようです＊", Text("ErrText"));
	}

	[Fact]
	public void RecruitIsRefusedForAFullParty()
	{
		Camping();
		int p = System.Array.IndexOf(CDB.CDB05Syozoku.PTID, (short)1);
		// Freeing party 1's row lets the next Party call refill it with six members. PCs 1 and 2
		// keep their PC rows.
		CDB.CDB05Syozoku.PTID[p] = 0;
		Party(1, 1, 19, 1, 0, 11, 12, 13, 14, 15, 16);
		Party(2, 1, 19, 1, 0, 3);
		Play.Start("Camp");
		CampClick(Recruit);
		Assert.Equal("＊パーティは６人までです＊", Text("ErrText"));
	}

	[Fact]
	public void SettingsOpenConfigAndComeBackToCamp()
	{
		Camping();
		Play.Start("Camp");
		CampClick(Settings);
		Assert.Equal("Config", Application.loadedLevelName);
		Assert.Equal(103, UDB.Matagi.ID);
		Stage.Key(KeyCode.X);
		Stage.RunFrames(120);
		Assert.Equal("Camp", Application.loadedLevelName);
	}

	[Fact]
	public void MapOpensTheAutoMappingAndTellsItToReturnHere()
	{
		Camping();
		Play.Start("Camp");
		CampClick(Map);
		Assert.Equal("AutoMapping", Application.loadedLevelName);
		Assert.Equal(52, UDB.Matagi.ID);
		Assert.Equal("Camp", UDB.Matagi.SceneName);
	}

	[Fact]
	public void SuspendToTownLeavesTheDungeon()
	{
		Camping();
		Play.Start("Camp");
		CampClick(Suspend);
		Assert.Equal("冒険の中断", Text("Gui00B"));
		CampClick(8, 120);		// 外へ
		Assert.Equal("Town01", Application.loadedLevelName);
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
	}

	[Fact]
	public void SuspendSaveWritesTheSaveAndBackClosesThePanel()
	{
		Camping();
		Play.Start("Camp");
		CampClick(Suspend);
		CampClick(9);			// セーブ
		Assert.StartsWith("＊ゲームデータを手動セーブしました＊", Text("ErrText"));
		Assert.Equal(1, CDB.CDB51ETC.SW[5]);
		Stage.Click(480, 320);
		Stage.RunFrames(90);
		CampClick(Suspend);
		CampClick(10);			// ひとつ戻る
		Assert.Equal("キャンプ", Text("Gui00B"));
		Assert.Equal("Camp", Application.loadedLevelName);
	}

	[Fact]
	public void MaterialListShowsTheMaterialsOfACategory()
	{
		Camping();
		CDB.CDB06Sozai.SozaiID[0] = 4001;
		CDB.CDB06Sozai.Bunrui[0] = 1;
		CDB.CDB06Sozai.Kosu[0] = 3;
		Play.Start("Camp");
		CampClick(Materials);
		Assert.Equal("素材一覧", Text("Gui00B"));
		CampClick(8);			// 分類１
		string name = UDB.UDB08Sozai.KName[System.Array.IndexOf(UDB.UDB08Sozai.ID, 4001)];
		Assert.Matches("^ 　　　【　鉱石類　】　　　\n\n" + name + "　*   3個", Text("SziTxt"));
		CampClick(8);			// 分類選択へ戻る
		CampClick(8 + 8);		// 素材一覧を閉じる
		Assert.Equal(new Vector2(395, 540), GameObject.Find("Gui01B").guiText.pixelOffset);
	}

	[Fact]
	public void AdventureGoesBackToTheDungeon()
	{
		Camping();
		Play.Start("Camp");
		CampClick(Adventure, 120);
		Assert.Equal("Dungeon", Application.loadedLevelName);
	}

	[Fact]
	public void QuickStatusToggles()
	{
		Camping();
		Play.Start("Camp");
		// Comparing to the starting value lets the test hold whichever state the toggle starts in.
		short was = KDB.KDBEzySW;
		CampClick(EzyStatus);
		Assert.NotEqual(was, KDB.KDBEzySW);
	}

	[Fact]
	public void HelpOpensTheCampPage()
	{
		Camping();
		Play.Start("Camp");
		CampClick(HelpKey, 120);
		Assert.True(KDB.HelpDispSW);
		Assert.Equal(UDB.UDB50Help.HelpTheme[System.Array.IndexOf(UDB.UDB50Help.HelpID, 2201)], Text("HGui01Theme"));
		Stage.Key(KeyCode.X);
		Stage.RunFrames(120);
		Assert.False(KDB.HelpDispSW);
	}

	// ---- town -----------------------------------------------------------------------------------

	[Fact]
	public void ANewlyMetTrophyIsAnnouncedInTownOnce()
	{
		NewSave();
		// BatID 582 with a count of 1 is what raises trophy 5 on arrival.
		CDB.CDB11Toubatu.BatID[0] = 582;	// リル・マズアを倒した
		CDB.CDB11Toubatu.BatSU[0] = 1;
		Play.Start("Town01");
		Stage.RunFrames(30);
		Assert.StartsWith("実績解放：【リル・マズア討伐】\nボーナス：", Text("GtTrophy"));
		Assert.Equal(1, CDB.CDB21Trophy.okSW[System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)5)]);
		// One row is added by the trophy. The same count after the second visit shows the bonus is
		// given once.
		Assert.Equal(1, CDBSort.CDB12SoukoKazu());
		Stage.Click(480, 320);
		Stage.RunFrames(120);
		Assert.Equal(new Vector2(-99, -99), GameObject.Find("GtTrophy").guiText.pixelOffset);

		// A second arrival must not announce the trophy again.
		Play.Start("Town01");
		Stage.RunFrames(30);
		Assert.Equal(new Vector2(-99, -99), GameObject.Find("GtTrophy").guiText.pixelOffset);
		Assert.Equal(1, CDBSort.CDB12SoukoKazu());
	}

	[Fact]
	public void TheFirstVisitToTownBlinksTheHelpKeyOnlyOnce()
	{
		NewSave();
		Play.Click("はじめる");
		Assert.Equal("Town01", Application.loadedLevelName);
		Assert.True(KDB.HelpYudoSW >= 1);
		Assert.Equal(1, CDB.CDB50ETC.SW[81]);
		// The blinking has ended within 600 frames, and a later arrival does not start it again.
		Stage.RunFrames(600);
		Assert.Equal(0, KDB.HelpYudoSW);
		Play.Start("Town01");
		Assert.Equal(0, KDB.HelpYudoSW);
	}

	[Fact]
	public void ALostMemberIsBuriedWhenThePartyComesBackToTown()
	{
		NewSave();
		// Floor -1 is the party's place in town, as the dungeon exit test asserts.
		int p = Party(1, -1, -1, -1, 0, 1, 2);
		CDB.CDB50ETC.SW[3] = 1;
		CDB.CDB01PC.Jty09[PcIx(2)] = 1;		// 消失
		UDB.Matagi.ItemShort[1] = 1;		// 迷宮から町へ
		Play.Start("Town01");
		Assert.Equal("PC2は埋葬されました\n", Text("ErrText"));
		Assert.Equal(-1, PcIx(2));
		Assert.Equal(0, CDB.CDB05Syozoku.PC02[p]);
		Assert.Equal(1, CDB.CDB21Trophy.okSW[System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)6)]);
		Stage.Click(480, 320);
		Stage.RunFrames(90);
		Assert.Equal(new Vector2(-99, -99), GameObject.Find("ErrText").guiText.pixelOffset);
	}

	// ---- library --------------------------------------------------------------------------------

	// The library's menu after the eight key buttons: BGM, monsters, trophies, ending, data report, back.
	const int LibBgm = 8, LibMonsters = 9, LibTrophies = 10, LibEnding = 11, LibBack = 13;

	static void Library()
	{
		Play.Click("ライブラリ");
		Assert.Equal("Library", Application.loadedLevelName);
	}

	[Fact]
	public void LibraryPlaysAPieceFromTheBgmList()
	{
		NewSave();
		Library();
		CampClick(LibBgm);
		Assert.Equal("ＢＧＭ観賞", Text("GTitle"));
		Assert.Equal("BGM02", Text("I004b"));
		// Draining the log first leaves only the click's output to search.
		Stage.DrainLog();
		CampClick(8 + 1);		// ２曲目
		Assert.Contains("[sound] BGM02", Stage.DrainLog());
		Assert.Equal("【再生中】： BGM02", Text("I000b"));
	}

	[Fact]
	public void LibraryListsTheMonstersMetAndShowsOnesDetails()
	{
		NewSave();
		CDB.CDB11Toubatu.BatID[0] = 1;
		CDB.CDB11Toubatu.BatSID[0] = 1;
		CDB.CDB11Toubatu.BatSU[0] = 2;
		Library();
		CampClick(LibMonsters);
		Assert.Equal("モンスター図鑑", Text("GTitle"));
		string name = UDB.UDB20Monster.KName[System.Array.IndexOf(UDB.UDB20Monster.ID, (short)1)];
		Assert.StartsWith("００１：" + name, Text("I003b"));
		// Only one monster has been met, so the second list row stays empty.
		Assert.Equal(string.Empty, Text("I004b"));
		CampClick(8);			// １体目
		Assert.Equal("モンスター詳細", Text("GTitle"));
		Assert.StartsWith("名称：" + name, Text("mG01"));
		Assert.Equal("討伐数：2体", Text("mTBT"));
	}

	[Fact]
	public void LibraryTrophyListNamesOnlyTheTrophiesWon()
	{
		NewSave();
		CDB.CDB21Trophy.okSW[System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)2)] = 1;
		Library();
		CampClick(LibTrophies);
		Assert.Equal("実績", Text("GTitle"));
		List<string> rows = Stage.Texts().ConvertAll(t => t.Text);
		Assert.Contains("塔への挑戦", rows);
		Assert.Contains("？？？？", rows);
		Assert.DoesNotContain(rows, t => t.StartsWith("リル・マズア討伐"));
	}

	[Fact]
	public void LibraryReplaysTheEndingOnceLilMazurIsBeaten()
	{
		NewSave();
		Library();
		// Without trophy 5 the ending button leaves the scene where it is.
		CampClick(LibEnding, 120);
		Assert.Equal("Library", Application.loadedLevelName);

		CDB.CDB21Trophy.okSW[System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)5)] = 1;
		// The library is entered again after the flag is set, so its buttons are drawn from the
		// new value.
		Play.Start("Title01");
		Library();
		Assert.Equal("エンディングを見る", Text("GBtn04"));
		CampClick(LibEnding, 120);
		Assert.Equal("Ending", Application.loadedLevelName);
	}

	[Fact]
	public void LibraryGoesBackToTheTitle()
	{
		NewSave();
		Library();
		CampClick(LibBack, 120);
		Assert.Equal("Title01", Application.loadedLevelName);
	}

	[Fact]
	public void LibraryGoesBackToTheTownEdge()
	{
		NewSave();
		Play.Click("はじめる");
		// Here the library is entered from the town's edge, so its back button returns there
		// rather than to the title.
		CampClick(13, 120);		// 町外れ
		Assert.Equal("MatiHazure01", Application.loadedLevelName);
		CampClick(11, 120);		// 図書室
		Assert.Equal("Library", Application.loadedLevelName);
		CampClick(LibBack, 120);
		Assert.Equal("MatiHazure01", Application.loadedLevelName);
	}
}
