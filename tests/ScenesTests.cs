// The jobs of the scenes whose scripts are all in the first commit: Town01 (CTown), Config (CConfig),
// HelpScript (CHelp), Ending (CEnding) and CheckIt, run from the title (or opened by name) as a player does.
using System.Reflection;
using UnityEngine;

/// <summary>
/// xUnit builds a new instance for each test and disposes it afterwards, so the KDB settings are
/// captured before every test and restored after it.
/// </summary>
public class ScenesTests : IDisposable
{
	// The settings are statics that a fresh GAME_HOME takes over as its first KDB.dat: kept here, put back after each test.
	readonly List<(FieldInfo, object)> kept = typeof(KDB).GetNestedTypes().Append(typeof(KDB))
		.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
		.Where(f => !f.IsLiteral && !f.IsInitOnly && (f.FieldType.IsPrimitive || f.FieldType == typeof(string)))
		.Select(f => (f, f.GetValue(null))).ToList();

	public void Dispose()
	{
		// Writes each captured primitive or string back through reflection, undoing whatever the
		// test did to the settings.
		foreach ((FieldInfo f, object v) in kept) f.SetValue(null, v);
	}

	// A click at the centre of a button rect as the code lays it out ({x, y, width, height, ...}), then 90 frames.
	static void Tap(float[] r)
	{
		// Clicks the centre of the rect: {305, 60, 170, 80} gives a click at (390, 100).
		Stage.Click(r[0] + r[2] / 2f, r[1] + r[3] / 2f);
		Stage.RunFrames(90);
	}

	static void Key(KeyCode key)
	{
		Stage.Key(key);
		Stage.RunFrames(90);
	}

	static string Text(string name)
	{
		// GameObject.Find gives null for an unknown name, so a missing object fails here with an
		// exception instead of returning null.
		return GameObject.Find(name).guiText.text;
	}

	// ---- Town01 ------------------------------------------------------------------------------------

	[Fact]
	public void TownFacilityButtonsLoadTheirScenes()
	{
		Play.NewHome();
		// Scenes and gate rects pair up by index. The gates form two columns, at x 305 and 485,
		// and three rows, at y 60, 140 and 220.
		string[] scenes = { "Sakaba01", "Yadoya01", "Bukiya01", "Jiin01", "Guild01", "MatiHazure01" };
		float[][] gates = { new float[] { 305, 60, 170, 80 }, new float[] { 305, 140, 170, 80 }, new float[] { 305, 220, 170, 80 },
			new float[] { 485, 60, 170, 80 }, new float[] { 485, 140, 170, 80 }, new float[] { 485, 220, 170, 80 } };
		for (int i = 0; i < 6; i++)
		{
			// Each tap leaves the town, so the town is started again on every pass.
			Play.Start("Town01");
			Tap(gates[i]);
			Assert.Equal(scenes[i], Application.loadedLevelName);
		}
	}

	[Fact]
	public void TownCursorKeysPickAFacilityAndCancelGoesToTheTownEdge()
	{
		Play.NewHome();
		Play.Start("Town01");
		// One row down and one column right moves the cursor to the gate at x 485, y 140, which
		// pairs with Guild01, and Z enters it.
		Key(KeyCode.DownArrow);
		Key(KeyCode.RightArrow);
		Key(KeyCode.Z);
		Assert.Equal("Guild01", Application.loadedLevelName);

		Play.Start("Town01");
		// X, the cancel key, takes the town to the town's edge rather than to a facility.
		Key(KeyCode.X);
		Assert.Equal("MatiHazure01", Application.loadedLevelName);
	}

	[Fact]
	public void TownRKeyAndButtonGoBackToTheTitle()
	{
		Play.NewHome();
		Play.Start("Title01");
		// The town is reached here through the title's はじめる button, as a player would reach it,
		// before F12 is pressed.
		Play.Click("はじめる");
		Key(KeyCode.F12);
		Assert.Equal("Title01", Application.loadedLevelName);

		Play.Start("Town01");
		// Rkey holds its clickable rect in indices 4 to 7, and those four values are rebuilt into
		// the {x, y, w, h} form that Tap takes.
		float[] r = KDB.KDB02CtrlBtn.Rkey;
		Tap(new[] { r[4], r[5], r[6], r[7] });
		Assert.Equal("Title01", Application.loadedLevelName);
	}

	[Fact]
	public void TownQuickStatusTogglesWithKeyCAndItsButton()
	{
		Play.NewHome();
		Play.Start("Town01");
		short before = KDB.KDBEzySW;
		string header = Text("PNmLbl");
		Key(KeyCode.C);
		// KDBEzySW switches between 0 and 1, so 1 - before is the other state, and the PNmLbl
		// header changes with it.
		Assert.Equal(1 - before, KDB.KDBEzySW);
		Assert.NotEqual(header, Text("PNmLbl"));
		// Clicks the centre of this rect, (480, 525), which toggles the quick status back to its
		// first state.
		Tap(new float[] { 175, 425, 610, 200 });
		Assert.Equal(before, KDB.KDBEzySW);
		Assert.Equal(header, Text("PNmLbl"));
	}

	[Fact]
	public void TownSKeyAndAShortPressOnTheKeyStripSwapTheControlLayout()
	{
		Play.NewHome();
		Play.Start("Town01");
		short layout = KDB.KDB01CtrlImg.SW;
		Rect a = Stage.Buttons[4].Rect;
		Key(KeyCode.S);
		// The layout cycles through 1 to 6: layout % 6 + 1 turns 3 into 4 and 6 into 1. Button 4's
		// rect moves with the layout.
		Assert.Equal(layout % 6 + 1, KDB.KDB01CtrlImg.SW);
		Assert.NotEqual(a, Stage.Buttons[4].Rect);

		float[] p = KDB.KDB02CtrlBtn.Pkey;
		Tap(new[] { p[4], p[5], p[6], p[7] });
		// A short press on the key strip steps the layout once more, two steps from the start in
		// all. From 6 that is (6 + 1) % 6 + 1 = 2.
		Assert.Equal((layout + 1) % 6 + 1, KDB.KDB01CtrlImg.SW);
		Assert.Equal("Town01", Application.loadedLevelName);
	}

	// A press on the key strip released off it is over: a later press elsewhere that ends on the strip opens
	// no share page.
	[Fact]
	public void TownKeyStripPressReleasedElsewhereLeavesNothingPending()
	{
		Play.NewHome();
		Play.Start("Town01");
		float[] p = KDB.KDB02CtrlBtn.Pkey;
		float x = p[4] + p[6] / 2f, y = p[5] + p[7] / 2f;
		// The press starts on the key strip but ends at (900, 620), off the strip.
		Stage.Drag(x, y, 900, 620);
		Stage.RunFrames(90);
		// Empties the log so that the check below sees only the second gesture.
		Stage.DrainLog();
		Stage.Drag(900, 620, x, y);
		Stage.RunFrames(90);
		// A share page opening would show up as a log entry starting with [url].
		Assert.DoesNotContain(Stage.DrainLog(), e => e.StartsWith("[url]"));
	}

	[Fact]
	public void TownBackgroundViewHidesTheScreenUntilAClick()
	{
		Play.NewHome();
		Play.Start("Town01");
		// The click lands at (480, 222.5), the centre of this rect, which opens the background
		// view. The view shows ErrCamera, blanks HaikText and sets HikSw to 1.
		Tap(new float[] { 175, 30, 610, 385 });
		Assert.True(GameObject.Find("ErrCamera").camera.enabled);
		Assert.Equal(string.Empty, Text("HaikText"));
		Assert.Equal(1, KDB.HikSw);

		// A click anywhere, here at (900, 300), ends the view. It turns HikSw back to 0 and
		// refills HaikText.
		Stage.Click(900, 300);
		Stage.RunFrames(90);
		Assert.False(GameObject.Find("ErrCamera").camera.enabled);
		Assert.Equal(0, KDB.HikSw);
		Assert.StartsWith("Free版のSave回数は30回までです", Text("HaikText"));
	}

	[Fact]
	public void TownShowsTheFreeEditionSaveCount()
	{
		Play.NewHome();
		Play.Start("Title01");
		// The free edition's save count sits in CDB51ETC.SW[5] and is printed right-aligned: 7
		// follows three spaces, and 30 follows two.
		CDB.CDB51ETC.SW[5] = 7;
		Play.Start("Town01");
		Assert.Equal("Free版のSave回数は30回までです\n現在のSave回数　：   7回\n　\n　　　　　　　　　背景表示／可", Text("HaikText"));

		// At 30, the limit named in the text, an extra line is shown saying that no save is made.
		CDB.CDB51ETC.SW[5] = 30;
		Play.Start("Town01");
		Assert.Contains("現在のSave回数　：  30回\n（セーブされません）\n", Text("HaikText"));
	}

	[Fact]
	public void TownMenuKeyAndButtonOpenTheHelpAtTheTownPage()
	{
		Play.NewHome();
		Play.Start("Town01");
		Key(KeyCode.A);
		Assert.True(KDB.HelpDispSW);
		Assert.Equal(Theme(1100), Text("HGui01Theme"));
		Key(KeyCode.X);
		Assert.False(KDB.HelpDispSW);

		// Manu's clickable rect is likewise held in indices 4 to 7.
		float[] m = KDB.KDB02CtrlBtn.Manu;			// the menu key of the key strip
		Tap(new[] { m[4], m[5], m[6], m[7] });
		Assert.True(KDB.HelpDispSW);
		Assert.Equal(Theme(1100), Text("HGui01Theme"));
		Key(KeyCode.X);
	}

	// ---- Help (HelpScript, CHelp) ------------------------------------------------------------------

	static string Theme(int id)
	{
		// Looks up a theme by help ID. An ID not in HelpID gives index -1, and indexing with -1
		// throws.
		return UDB.UDB50Help.HelpTheme[Array.IndexOf(UDB.UDB50Help.HelpID, id)];
	}

	static string Page(int id)
	{
		// HelpID ends at its first 0, so that index is the page count. A page number is the ID's
		// index plus 1: an ID at index 10 with the first 0 at index 40 gives Ｐａｇｅ：11／40, which
		// then passes through CMoji.HenMoji.
		int pages = Array.IndexOf(UDB.UDB50Help.HelpID, 0);
		return CMoji.HenMoji("Ｐａｇｅ：" + (Array.IndexOf(UDB.UDB50Help.HelpID, id) + 1) + "／" + pages);
	}

	// The help's buttons below the text: 前, 次, 目次, 戻る.
	static readonly float[] HelpBefore = { 180, 547, 150, 80 }, HelpNext = { 330, 547, 150, 80 }, HelpIndex = { 480, 547, 150, 80 }, HelpClose = { 630, 547, 150, 80 };

	[Fact]
	public void HelpPagesForwardAndBackShowsTheIndexAndCloses()
	{
		Play.NewHome();
		Play.Start("Town01");
		Key(KeyCode.A);
		Assert.Equal(Page(1100), Text("HGui03Page"));
		Assert.Equal(UDB.UDB50Help.HelpDoc[Array.IndexOf(UDB.UDB50Help.HelpID, 1100)], Text("HGui02Document"));

		Tap(HelpNext);
		Assert.Equal(Theme(1101), Text("HGui01Theme"));
		Assert.Equal(Page(1101), Text("HGui03Page"));
		Tap(HelpBefore);
		Assert.Equal(Theme(1100), Text("HGui01Theme"));
		// Keypad 9 and 7 turn pages forward and back, as 次 and 前 do.
		Key(KeyCode.Keypad9);		// slide to the next page
		Assert.Equal(Theme(1101), Text("HGui01Theme"));
		Key(KeyCode.Keypad7);
		Assert.Equal(Theme(1100), Text("HGui01Theme"));

		// 目次, the index, is help page 1001.
		Tap(HelpIndex);
		Assert.Equal(Theme(1001), Text("HGui01Theme"));
		Assert.Equal(Page(1001), Text("HGui03Page"));
		Tap(HelpBefore);			// from the first page back to the last
		// From the first page, 前 wraps to the last page, which is the entry just before the first
		// 0 in HelpID.
		int last = Array.IndexOf(UDB.UDB50Help.HelpID, 0) - 1;
		Assert.Equal(UDB.UDB50Help.HelpTheme[last], Text("HGui01Theme"));
		// Choosing 次 with the cursor on the last page wraps forward again to page 1001.
		Key(KeyCode.RightArrow);	// cursor 前 → 次, then decide
		Key(KeyCode.Z);
		Assert.Equal(Theme(1001), Text("HGui01Theme"));

		Tap(HelpClose);
		Assert.False(KDB.HelpDispSW);
		Assert.False(GameObject.Find("HelpCamera").camera.enabled);
		// C toggles the quick status only if the town has the keys again once the help is closed.
		short ezy = KDB.KDBEzySW;
		Key(KeyCode.C);				// the town takes the keys again
		Assert.NotEqual(ezy, KDB.KDBEzySW);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void HelpOpensFromTheConfigAtTheSettingsPage()
	{
		Play.NewHome();
		Play.Start("Title01");
		Play.Click("設定");
		Key(KeyCode.A);
		Assert.True(KDB.HelpDispSW);
		// Opened from the settings, the help starts at page 1021 instead of the town's 1100.
		Assert.Equal(Theme(1021), Text("HGui01Theme"));
		Key(KeyCode.X);
		Assert.False(KDB.HelpDispSW);
		// The first X closes only the help; the second leaves the settings.
		Key(KeyCode.X);				// the settings take the keys again: leave
		Assert.Equal("Title01", Application.loadedLevelName);
	}

	// ---- Config --------------------------------------------------------------------------------------

	static readonly float[] Default = { 195, 540, 190, 80 }, Leave = { 385, 540, 190, 80 }, Save = { 575, 540, 190, 80 };
	/// <summary>
	/// These are the page tabs along the top of the settings screen.
	/// </summary>
	static readonly float[] PageWait = { 320, 0, 150, 80 }, PageDungeon = { 470, 0, 150, 80 }, PageOther = { 620, 0, 150, 80 };

	static string Settings()
	{
		// Joins thirteen settings in a fixed order. The expected strings in the tests follow this
		// order, so adding or moving a field means changing them too.
		return string.Join(",", KDB.SaveAuto, KDB.VolumeBGM, KDB.KeyResponse, KDB.LDBData02, KDB.LDBData01, KDB.WireFrameSW, KDB.LDBData00,
			KDB.DgnMoveSW, KDB.DgnSenkSW, KDB.DgnSikaiSW, KDB.DayStepSW, KDB.SozaiAuto, KDB.KDBRateSW);
	}

	// Puts other values in memory and reads KDB.dat/LDB.dat again as a new start does.
	static void Reload()
	{
		// Every setting is first set to -1, so any value that only lived in memory would show up
		// as -1 after the reload.
		KDB.SaveAuto = KDB.KeyResponse = KDB.LDBData00 = KDB.LDBData01 = KDB.LDBData02 = KDB.WireFrameSW = -1;
		KDB.DgnMoveSW = KDB.DgnSenkSW = KDB.DgnSikaiSW = KDB.DayStepSW = KDB.SozaiAuto = KDB.KDBRateSW = -1;
		KDB.VolumeBGM = -1f;
		// With UDBReadSW at 0, the next scene start reads KDB.dat and LDB.dat again.
		KDB.UDBReadSW = 0;
		Play.Start("Title01");
	}

	[Fact]
	public void ConfigChangesEveryPageAndSavingKeepsItInKdbDat()
	{
		Play.NewHome();
		Play.Start("Title01");
		Play.Click("設定");
		Assert.Equal("Config", Application.loadedLevelName);

		Tap(new float[] { 560, 100, 190, 80 });		// 戦闘メッセージ：停止 → SaveAuto 1
		Stage.Drag(420, 245, 495, 245);				// BGM 30%
		Stage.RunFrames(90);
		Assert.Equal("30%", Text("G01C23"));
		Tap(PageWait);
		Tap(new float[] { 700, 100, 80, 80 });		// 入力待ち 10
		Tap(new float[] { 570, 305, 190, 80 });		// Bボタン自動 1
		Tap(new float[] { 570, 385, 190, 80 });		// キー画像 1
		Tap(PageDungeon);
		Tap(new float[] { 570, 100, 190, 80 });		// ワイヤーフレーム 1
		Tap(new float[] { 570, 420, 190, 80 });		// 特殊床 高速 1
		Tap(new float[] { 700, 180, 80, 80 });		// 歩行 10
		Tap(new float[] { 380, 260, 80, 80 });		// 振り返り 1
		Tap(new float[] { 570, 340, 190, 80 });		// 戦闘回避 1
		Tap(PageOther);
		Tap(new float[] { 570, 100, 190, 80 });		// 一日の単位 1
		Tap(new float[] { 570, 180, 190, 80 });		// 素材 1
		Tap(new float[] { 570, 260, 190, 80 });		// 自動閾値 0
		Tap(Save);

		Assert.Equal("Title01", Application.loadedLevelName);
		// In Settings order: SaveAuto 1, BGM 0.3, KeyResponse 10, then LDBData02, LDBData01,
		// WireFrameSW and LDBData00 all 1, DgnMoveSW 10, the next four settings 1 and KDBRateSW 0.
		string saved = "1,0.3,10,1,1,1,1,10,1,1,1,1,0";
		Assert.Equal(saved, Settings());
		Reload();
		// Getting the same string back after Reload shows the values were written to the files.
		Assert.Equal(saved, Settings());
	}

	[Fact]
	public void ConfigFromTheTownEdgeGoesBackThereAndSaves()
	{
		Play.NewHome();
		Play.Start("Town01");
		Key(KeyCode.X);
		Tap(new float[] { 480, 145, 180, 80 });		// 街外れの「設定」
		Assert.Equal("Config", Application.loadedLevelName);
		Tap(new float[] { 560, 100, 190, 80 });
		Tap(Save);
		// Saving returns to the scene the settings were opened from, here the town's edge.
		Assert.Equal("MatiHazure01", Application.loadedLevelName);
		Reload();
		Assert.Equal(1, KDB.SaveAuto);
	}

	[Fact]
	public void ConfigLeavingWithoutSavingRestoresTheSettings()
	{
		Play.NewHome();
		Play.Start("Title01");
		string before = Settings();
		Play.Click("設定");
		Tap(new float[] { 560, 100, 190, 80 });
		Tap(Leave);
		Assert.Equal("Title01", Application.loadedLevelName);
		// Leave puts the in-memory settings back to what they were before the settings screen
		// opened.
		Assert.Equal(before, Settings());

		Play.Click("設定");
		Tap(PageOther);
		Tap(new float[] { 570, 100, 190, 80 });
		// X also leaves without saving, and the reload shows that nothing was written to the file.
		Key(KeyCode.X);
		Assert.Equal("Title01", Application.loadedLevelName);
		Reload();
		Assert.Equal(before, Settings());
	}

	[Fact]
	public void ConfigDefaultsPutEveryOptionBack()
	{
		Play.NewHome();
		Play.Start("Title01");
		Play.Click("設定");
		Tap(new float[] { 560, 100, 190, 80 });
		Tap(PageWait);
		Tap(new float[] { 700, 100, 80, 80 });
		Tap(Save);
		Assert.Equal(10, KDB.KeyResponse);

		Play.Click("設定");
		// The defaults are read back from the file: SaveAuto 0, BGM 0.5, KeyResponse 40, DgnMoveSW
		// and DgnSenkSW 4, KDBRateSW 1. BtlResPonse and VolumeSE, which Settings leaves out, are
		// reset too.
		Tap(Default);
		Tap(Save);
		Reload();
		Assert.Equal("0,0.5,40,0,0,0,0,4,4,0,0,0,1", Settings());
		Assert.Equal(301, KDB.BtlResPonse);
		Assert.Equal(0.5f, KDB.VolumeSE);
	}

	[Fact]
	public void ConfigWipeAllDataAsksAndFormatsTheSaveThenGoesToTheTitle()
	{
		string home = Play.NewHome();
		Play.Start("Title01");
		CDB.CDB01PC.ID[0] = 1;
		CDB.CDB51ETC.SW[5] = 5;
		// Writes the save with a PC row and a save count, so the wipe has data to clear. Word[0]
		// is kept for comparison after the wipe.
		CDBOutput.CDBOutputSect();
		string guid = CDB.CDB52ETC.Word[0];
		Play.Click("設定");
		Tap(PageOther);
		Tap(new float[] { 380, 340, 380, 80 });		// 初期設定
		Assert.Equal("ゲームデータを全て初期状態に戻します\n本当によろしいですか？", Text("ErrText"));
		// いいえ only closes the question, and the PC row stays.
		Tap(new float[] { 515, 305, 170, 80 });		// いいえ
		Assert.False(GameObject.Find("ErrCamera").camera.enabled);
		Assert.Equal(1, CDB.CDB01PC.ID[0]);

		Tap(new float[] { 380, 340, 380, 80 });
		Tap(new float[] { 275, 305, 170, 80 });		// はい
		Assert.Equal("ゲームデータを初期状態に戻しました。", Text("ErrText"));
		Stage.Click(480, 320);
		Stage.RunFrames(90);
		Assert.Equal("Title01", Application.loadedLevelName);

		// Memory is given a different value and then reloaded, so the zeros read back must come
		// from the formatted CDB.dat. A new Word[0] is written as well.
		CDB.CDB01PC.ID[0] = 9;
		KDB.UDBReadSW = 0;
		Play.Start("Title01");
		Assert.True(File.Exists(Path.Combine(home, "Documents", "CDB.dat")));
		Assert.Equal(0, CDB.CDB01PC.ID[0]);
		Assert.Equal(0, CDB.CDB51ETC.SW[5]);
		Assert.NotEqual(guid, CDB.CDB52ETC.Word[0]);
	}

	// ---- Ending ------------------------------------------------------------------------------------

	[Fact]
	public void EndingPlaysItsTextsAndCreditsThenReturnsToTheTown()
	{
		Play.NewHome();
		Play.Start("Ending");		// as the library's "エンディングを見る" loads it
		Assert.Equal("冒険者達は地上へと戻ってきた。\n偉業を達成した、はずである。", Text("GEndText"));
		Assert.Equal(1, CDB.CDB50ETC.SW[2]);
		// The opening texts take 7 × 511 frames; the credits start 600 frames later and reach
		// their last line after 13 × 520 more.
		Stage.RunFrames(7 * 511);
		Assert.StartsWith("神に頼る者、精霊王を崇める者、聖父に祈る者", Text("GEndText"));
		Stage.RunFrames(600);
		Assert.Equal("-Staff-", Text("GCredit"));
		Stage.RunFrames(13 * 520);
		Assert.Equal("THANK YOU FOR PLAYING\n\n Press [Z]key to Next", Text("GCredit"));
		Assert.Equal("Ending", Application.loadedLevelName);

		// The ending stays on its last credit until a click, which takes it to the town.
		Stage.Click(480, 320);
		Stage.RunFrames(90);
		Assert.Equal("Town01", Application.loadedLevelName);
	}

	[Fact]
	public void EndingAKeyDuringTheTextsSkipsToTheTown()
	{
		Play.NewHome();
		Play.Start("Ending");
		Key(KeyCode.Z);
		Assert.Equal("Town01", Application.loadedLevelName);
	}

	// ---- CheckIt -----------------------------------------------------------------------------------

	[Fact]
	public void CheckItPagesRowsTablesAndFields()
	{
		Play.NewHome();
		Play.Start("CheckIt");
		Assert.Equal("CDB01 冒険者DB", Text("GUITextDBName"));
		Play.Click("次のデータ");
		// Data numbers run from 0 to 39 and wrap around: from 1, two steps back land on 39.
		Assert.Equal("データ番号: 1\u3000（最大39番まで）", Text("GUITextDBIX"));
		Play.Click("前のデータ");
		Play.Click("前のデータ");
		Assert.Equal("データ番号: 39\u3000（最大39番まで）", Text("GUITextDBIX"));

		Play.Click("次の項目");		// 名前 is text: skipped
		Assert.Equal("レベル", Stage.Labels[1].Text);
		Play.Click("前の項目");
		Assert.Equal("冒険者ID", Stage.Labels[1].Text);

		var names = new List<string>();
		// Seventeen presses of 次のDB end back at CDB01, so the loop holds 17 tables with CDB52 as
		// the last.
		for (int i = 0; i < 17; i++)
		{
			Play.Click("次のDB");
			names.Add(Text("GUITextDBName"));
		}
		Assert.Equal("CDB52 その他データ(string型)", names[15]);
		Assert.Equal("CDB01 冒険者DB", names[16]);
		// Going back from CDB01 wraps to CDB52.
		Play.Click("前のDB");
		Assert.Equal("CDB52 その他データ(string型)", Text("GUITextDBName"));
		Assert.Empty(Stage.Errors);
	}

	// The string table's field fills the value box with its own text, so 変更 without an edit keeps it.
	[Fact]
	public void CheckItStringTableEditsItsOwnText()
	{
		Play.NewHome();
		Play.Start("CheckIt");
		string word = CDB.CDB52ETC.Word[0];
		Play.Click("前のDB");
		Assert.Equal("CDB52 その他データ(string型)", Text("GUITextDBName"));
		Assert.Equal(word, Stage.TextFields[1].Text);
		Play.Click("変更");
		Assert.Equal(word, CDB.CDB52ETC.Word[0]);
	}

	[Fact]
	public void CheckItChangesAValueAndWritesItToCdbDat()
	{
		Play.NewHome();
		Play.Start("CheckIt");
		// 次の項目 selects レベル, so the typed 7 goes into Lv of data row 0.
		Play.Click("次の項目");
		Stage.Click(880, 445);		// the value field
		Stage.Type("7");
		Stage.RunFrames(5);
		Play.Click("変更");
		Assert.Equal(7, CDB.CDB01PC.Lv[0]);

		// Lv is cleared in memory and the save is read again, so the 7 that comes back shows 変更
		// wrote it to CDB.dat.
		CDB.CDB01PC.Lv[0] = 0;
		KDB.UDBReadSW = 0;
		Play.Start("CheckIt");
		Assert.Equal(7, CDB.CDB01PC.Lv[0]);
		Assert.Equal("7", Text("DBItem03d"));
	}
}
