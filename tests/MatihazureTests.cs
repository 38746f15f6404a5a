// The town's edge (MatiHazure01, CMatihazure): setting out with the active party, resuming one in the dungeon,
// the manual save, and the ways to the library, the settings and the town.
using UnityEngine;

public class MatihazureTests
{
	// Buttons after the 8 control keys. Menu (CtrlSW 0): adventure, resume, save menu, library, settings, town.
	const int Adventure = 8, Resume = 9, SaveMenu = 10, Library = 11, Settings = 12, Town = 13;
	// Adventure (CtrlSW 1, once the ruins are found): tower, ruins, back. Save menu (CtrlSW 4): save, quit, back.
	const int Ruins = 9, Save = 8;

	static void Btn(int n)
	{
		Stage.ClickButton(n);
		Stage.RunFrames(90);
	}

	static string ErrText()
	{
		Stage.TextItem t = Stage.Texts().FirstOrDefault(x => x.Name == "ErrText" && x.Offset.x != -99f);
		return t == null ? null : t.Text;
	}

	// A fresh save with party 1 of one PC (active when `active`, on floor `floor` when above 0), then the town's
	// edge opened from the town.
	static void Open(bool party, bool active = true, short floor = 0)
	{
		Play.NewHome();
		KDB.SaveAuto = 0;	// a fresh game's setting (other tests change it in memory)
		Play.Start("Title01");
		if (party) {
			GuildTests.AddPc(0, 1, "ＡＮＮ");
			CDB.CDB01PC.SzkSW[0] = 1;
			CDB.CDB05Syozoku.PTID[0] = 1; CDB.CDB05Syozoku.PTName[0] = "ＰＴ"; CDB.CDB05Syozoku.PC01[0] = 1; CDB.CDB05Syozoku.PC01FB[0] = 1;
			CDB.CDB05Syozoku.FloorID[0] = floor; CDB.CDB05Syozoku.FloorX[0] = 3; CDB.CDB05Syozoku.FloorY[0] = 5;
			if (active) CDB.CDB50ETC.SW[3] = 1;
		}
		Play.Start("Town01");
		Stage.ClickButton(13);	// 祭と罰の間
		Stage.RunFrames(90);
		Assert.Equal("MatiHazure01", Application.loadedLevelName);
	}

	[Fact]
	public void TheActivePartySetsOutForTheTowerAndReachesTheCamp()
	{
		Open(true);
		Btn(Adventure);							// the ruins not found yet (SW[5] 0): straight to the tower
		Assert.StartsWith("　Entering The Tower of Foreseen", Stage.Texts().First(t => t.Name == "EntMsg").Text);
		Assert.Equal(1, CDB.CDB05Syozoku.FloorID[0]);
		Assert.Equal(19, CDB.CDB05Syozoku.FloorX[0]);
		Assert.Equal(1, CDB.CDB05Syozoku.FloorY[0]);
		Assert.Equal(1, CDB.CDB21Trophy.okSW[Array.IndexOf(CDB.CDB21Trophy.ID, (short)2)]);
		Assert.Equal(1, CDB.CDB51ETC.SW[5]);	// autosaved on the way
		Play.Tap(480, 320);						// skip the entering screen
		Stage.RunFrames(300);
		Assert.Equal("Camp", Application.loadedLevelName);
		Assert.Equal(1, CDB.CDB50ETC.SW[7]);
	}

	[Fact]
	public void SettingOutNeedsAnActivePartyAndTheRuinsAreClosedInTheFreeEdition()
	{
		Open(true, active: false);
		Btn(Adventure);
		Assert.Equal("＊操作中のパーティがありません＊", ErrText());
		Play.Tap(480, 320);

		CDB.CDB50ETC.SW[3] = 1;
		CDB.CDB50ETC.SW[5] = 1;					// the ruins found: the choice is shown
		Btn(Adventure);
		Btn(Ruins);
		Assert.Equal("＊Free版では探索できません＊", ErrText());
		Assert.Equal(0, CDB.CDB05Syozoku.FloorID[0]);
		Assert.Equal("MatiHazure01", Application.loadedLevelName);
	}

	[Fact]
	public void APartyInTheDungeonIsResumedFromTheList()
	{
		Open(false);
		Btn(Resume);
		Assert.Equal("＊冒険中のパーティはありません＊", ErrText());

		Open(true, active: false, floor: 2);
		Btn(Resume);
		Btn(8);									// the first row
		Assert.Equal(1, CDB.CDB50ETC.SW[3]);
		Assert.Equal("Camp", Application.loadedLevelName);
		Assert.Equal(2, CDB.CDB05Syozoku.FloorID[0]);
	}

	[Fact]
	public void AManualSaveWritesTheSaveUntilTheFreeEditionsLimit()
	{
		Open(false);
		Btn(SaveMenu);
		Btn(Save);
		Assert.Equal("＊ゲームデータを手動セーブしました＊", ErrText());
		Assert.Equal(1, CDB.CDB51ETC.SW[5]);
		Play.Tap(480, 320);

		CDB.CDB51ETC.SW[5] = KDB.FreeSaveMax;
		Btn(Save);
		Assert.Contains("Free版のSave回数上限を超えています", ErrText());
		Assert.Equal(KDB.FreeSaveMax, CDB.CDB51ETC.SW[5]);
	}

	[Theory]
	[InlineData(Library, "Library")]
	[InlineData(Settings, "Config")]
	[InlineData(Town, "Town01")]
	public void TheMenuLeadsToTheLibraryTheSettingsAndTheTown(int button, string scene)
	{
		Open(false);
		Btn(button);
		Assert.Equal(scene, Application.loadedLevelName);
	}
}
