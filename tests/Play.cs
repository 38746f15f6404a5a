// Test helpers: a fresh GAME_HOME and a scene started through the player's scene table.
global using Xunit;
global using CDB = CDataBase;
global using UDB = CUserDataBase;
global using KDB = CKakinDataBase;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// A new empty GAME_HOME; the next scene start loads (or creates) the save there.
	public static string NewHome()
	{
		string home = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(home);
		Environment.SetEnvironmentVariable("GAME_HOME", home);
		// settings start from their defaults, as in a new process (the initializer leaves out those whose default is 0)
		KDB.SaveAuto = KDB.KDBEzySW = KDB.KDBItemSW = KDB.KDBSoukSW = KDB.KDBMgcDisp = KDB.KDBMgcSort = 0;
		KDB.DayStepSW = KDB.SozaiAuto = KDB.WireFrameSW = KDB.DgnSikaiSW = KDB.HelpYudoSW = 0;
		typeof(CKakinDataBase).TypeInitializer.Invoke(null, null);
		typeof(CKakinDataBase.KDB01CtrlImg).TypeInitializer.Invoke(null, null);
		KDB.UDBReadSW = 0;
		return home;
	}

	// Starts a scene as the player does and runs its first 90 frames.
	public static void Start(string scene)
	{
		Stage.Reset();
		Assert.True(Scenes.Load(scene));
		Stage.RunFrames(90);
		Assert.Empty(Stage.Errors);
	}

	// Clicks at a screen point (origin top left) and runs 90 frames.
	public static void Tap(float x, float y)
	{
		Stage.Tap(x, y);
		Stage.RunFrames(90);
	}

	// Clicks the button drawn with this text and runs 90 frames.
	public static void Click(string text)
	{
		int i = Stage.Buttons.FindIndex(b => b.Text == text);
		Assert.True(i >= 0, "no button " + text);
		Stage.ClickButton(i);
		Stage.RunFrames(90);
	}
}
