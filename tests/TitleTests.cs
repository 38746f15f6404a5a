/*
 * Drives the title scene in fresh home folders, checking save creation, save read-back on restart
 * and the start button's move to the town.
 */
using UnityEngine;

public class TitleTests
{
	[Fact]
	public void FirstStartWritesTheSaveAndASecondStartReadsItBack()
	{
		string home = Play.NewHome();
		Play.Start("Title01");
		string cdb = Path.Combine(home, "Documents", "CDB.dat");
		Assert.True(File.Exists(cdb));
		Assert.True(File.Exists(Path.Combine(home, "Documents", "KDB.dat")));
		string guid = CDB.CDB52ETC.Word[0];
		Assert.NotEqual(string.Empty, guid);

		// Overwritten in memory so the later check passes only if the restart reads the saved
		// value back.
		CDB.CDB52ETC.Word[0] = "changed in memory";
		KDB.UDBReadSW = 0;
		Play.Start("Title01");
		Assert.Equal(guid, CDB.CDB52ETC.Word[0]);
	}

	[Fact]
	public void StartButtonLoadsTheTown()
	{
		Play.NewHome();
		Play.Start("Title01");
		Play.Click("はじめる");
		Assert.Equal("Town01", Application.loadedLevelName);
	}
}
