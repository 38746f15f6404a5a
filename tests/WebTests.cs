// Save transfer, bug report and version check against the game server stand-in.
using GameServer;
using UnityEngine;

/// <summary>
/// Each test instance starts its own server reporting version 1.00 and points GAME_SERVER_URL at it
/// for the game to use.
/// </summary>
public class WebTests : IDisposable
{
	readonly Server server = Server.Start(0, "1.00");

	public WebTests() { Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.BaseUrl); }

	public void Dispose()
	{
		server.Stop();
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
		// Restores free mode, which the transfer tests turn off, so the next test starts from it.
		UDB.FreeMode = true;
	}

	/// <summary>
	/// A missing text object yields an empty string, so tests can assert against string.Empty.
	/// </summary>
	static string Text(string name) { return Stage.Texts().FirstOrDefault(t => t.Name == name)?.Text ?? string.Empty; }

	// Title → 設定 → その他 → 一方送信 or 一方受信
	static void OpenTransfer(bool send)
	{
		Play.Start("Title01");
		Play.Click("設定");
		Play.Tap(700, 40);
		// These screen coordinates pick the その他 tab, then the send (475) or receive (665) button.
		Play.Tap(send ? 475 : 665, 460);
	}

	[Fact]
	public void UploadedSaveIsDownloadedIntoAnotherSaveWithItsKeyword()
	{
		UDB.FreeMode = false;
		string home1 = Play.NewHome();
		OpenTransfer(true);
		Play.Tap(475, 580);
		// Assert.Single requires exactly one upload and returns its keyword, which the screen must
		// then show.
		string keyword = Assert.Single(server.Uploads.Keys);
		Assert.Equal("パスワード : " + keyword, Text("G05C11"));
		byte[] sent = File.ReadAllBytes(Path.Combine(home1, "Documents", "CDB.dat"));

		// A second fresh home stands for another device; its received save must match the sent
		// bytes exactly.
		string home2 = Play.NewHome();
		OpenTransfer(false);
		Stage.Type(keyword);
		Play.Tap(475, 580);
		Assert.Equal("データの受信に成功しました", Text("G05C11"));
		Assert.Equal(sent, File.ReadAllBytes(Path.Combine(home2, "Documents", "CDB.dat")));
	}

	[Fact]
	public void FreeEditionRefusesTheTransfer()
	{
		Play.NewHome();
		OpenTransfer(true);
		Assert.Equal("【────】", Text("G04C51"));
		Assert.Equal(string.Empty, Text("G05C21"));
	}

	[Fact]
	public void StoppedServerGivesAnErrorResult()
	{
		UDB.FreeMode = false;
		// Stopping the server before sending makes the request fail.
		server.Stop();
		Play.NewHome();
		OpenTransfer(true);
		Play.Tap(475, 580);
		Assert.Equal("データの送信に失敗しました", Text("G05C11"));
	}

	// Library → データ送信, a keyword typed and sent
	static void Report(string keyword)
	{
		Play.NewHome();
		Play.Start("Title01");
		Play.Click("ライブラリ");
		Play.Tap(480, 460);
		Stage.Type(keyword);
		Play.Tap(480, 460);
	}

	[Fact]
	public void LibraryBugReportIsStoredOnlyWithEightCapitalLetters()
	{
		Report("ABCDEFGH");
		Assert.Equal("正常に送信されました", Text("GBtn05"));
		Assert.Equal("ABCDEFGH", Assert.Single(server.Reports).Keyword);
		// A keyword with digits is refused, so the report count stays at one.
		Report("ABCD1234");
		Assert.Equal("　　　送信に失敗しました　　　\nパスワードは半角大文字８桁です", Text("GBtn05"));
		Assert.Single(server.Reports);
	}

	[Fact]
	public void TitleShowsANewerVersionOnly()
	{
		Play.NewHome();
		Play.Start("Title01");
		Assert.Equal(string.Empty, Text("VerChk"));
		Server newer = Server.Start(0, "1.10");
		// Points the game at a second server reporting 1.10; the first start against 1.00 showed
		// no notice.
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", newer.BaseUrl);
		Play.Start("Title01");
		newer.Stop();
		Assert.Equal("Ver.1.10 が公開されています", Text("VerChk"));
	}
}
