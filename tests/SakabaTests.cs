// The tavern (Sakaba01, CSakaba): party formation, driven as a player would.
using UnityEngine;

public class SakabaTests
{
	// Buttons after the 8 control keys. Main menu (CtrlSW 0): formation, working, waiting, spells, warehouse,
	// materials, chat, town. Party formation menu (CtrlSW 10): select, create, disband, add, remove,
	// rename, standby, back. Member lists: rows 8-13, then 決定 14, メンバー確認 15, ひとつ戻る 16.
	// The party view (CRank): order 8-13, front/back 14-19, status 20-25, duty 26-31, 確認終了 32.
	const int Formation = 8, Working = 9, Waiting = 10, Spells = 11, Souko = 12, Sozai = 13, Chat = 14, ToTown = 15;
	const int Select = 8, Create = 9, Disband = 10, Add = 11, Remove = 12, Rename = 13, Standby = 14, Back = 15;
	const int Kettei = 14, Done = 32;

	static void Btn(int n)
	{
		Stage.ClickButton(n);
		Stage.RunFrames(90);
	}

	static string Text(string name)
	{
		Stage.TextItem t = Stage.Texts().FirstOrDefault(x => x.Name == name && x.Offset.x != -99f);
		return t == null ? null : t.Text;
	}

	// ＡＮＮ, ＢＥＮ (neutral), ＣＡＴ (good), ＤＡＮ (evil), then the tavern opened from the town.
	// more: further save rows written before the town starts.
	static void Open(Action more = null)
	{
		Play.NewHome();
		KDB.SaveAuto = 0;	// a fresh game's setting
		Play.Start("Title01");
		GuildTests.AddPc(0, 1, "ＡＮＮ"); GuildTests.AddPc(1, 2, "ＢＥＮ");
		GuildTests.AddPc(2, 3, "ＣＡＴ", seikak: 1); GuildTests.AddPc(3, 4, "ＤＡＮ", seikak: 3);
		if (more != null) more();
		Play.Start("Town01");
		Stage.ClickButton(8);	// 酒場
		Stage.RunFrames(90);
		Assert.Equal("Sakaba01", Application.loadedLevelName);
	}

	[Fact]
	public void APartyIsFormedAndMembersAreAddedByAlignment()
	{
		Open();
		Btn(Formation);
		Btn(Create);
		Btn(8);								// ＡＮＮ
		Btn(8);								// ＢＥＮ (now first)
		Btn(Kettei);
		Assert.Equal("【第１探索隊】", Text("GuiPt0N"));
		Btn(Done);
		Assert.Equal(1, CDB.CDB50ETC.SW[3]);
		int pt = Array.IndexOf(CDB.CDB05Syozoku.PTID, (short)1);
		Assert.Equal(1, CDB.CDB05Syozoku.PC01[pt]);
		Assert.Equal(2, CDB.CDB05Syozoku.PC02[pt]);
		Assert.Equal(1, CDB.CDB01PC.SzkSW[0]);

		Btn(Add);							// the free ones: ＣＡＴ (good), ＤＡＮ (evil)
		Assert.StartsWith("ＣＡＴ", Text("I011a"));
		Assert.StartsWith("ＤＡＮ", Text("I021a"));
		Btn(8);								// ＣＡＴ
		Assert.Equal(3, CDB.CDB05Syozoku.PC03[pt]);
		Btn(Done);
		Btn(Add);							// a good member in the party: ＤＡＮ may not join
		Assert.StartsWith("＊パーティに参加できる冒険者はいません＊", Text("ErrText"));
		Assert.Empty(Stage.Errors);
	}

	// ＥＶＥ (neutral mage), row 4.
	static void Eve()
	{
		GuildTests.AddPc(4, 5, "ＥＶＥ", cls: 2);
	}

	// A party made through the formation menu from the rows clicked in turn; ends in the formation menu.
	static void FormParty(params int[] rows)
	{
		Btn(Formation);
		Btn(Create);
		foreach (int r in rows) Btn(r);
		Btn(Kettei);
		Btn(Done);
	}

	// Index of the active party in CDB05Syozoku.
	static int Active()
	{
		return Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
	}

	static void Typed(string text)
	{
		Stage.Type(text);
		Stage.RunFrames(90);
	}

	static bool Holds(short pc, short item)
	{
		for (int i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++)
			if (CDB.CDB02SyojiItem.ID[i] == pc && CDB.CDB02SyojiItem.ItemID[i] == item) return true;
		return false;
	}

	[Fact]
	public void WorkingAndWaitingAdventurersAreListed()
	{
		Open();
		Btn(Working);
		Assert.StartsWith("＊稼働中の冒険者はいません＊", Text("ErrText"));
		Btn(0);								// the message closes on any click
		FormParty(8, 8);					// ＡＮＮ, ＢＥＮ
		Btn(Back);
		Btn(Working);
		Assert.StartsWith("ＡＮＮ", Text("I011a"));
		Assert.StartsWith("ＢＥＮ", Text("I021a"));
		Assert.Null(Text("I031a"));
		Btn(16);							// ひとつ戻る
		Btn(Waiting);
		Assert.StartsWith("ＣＡＴ", Text("I011a"));
		Assert.StartsWith("ＤＡＮ", Text("I021a"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AMemberIsRemovedFromTheParty()
	{
		Open();
		FormParty(8, 8);
		int pt = Active();
		Btn(Remove);
		Btn(9);								// ＢＥＮ, the second place
		Assert.Equal(0, CDB.CDB05Syozoku.PC02[pt]);
		Assert.Equal(0, CDB.CDB01PC.SzkSW[1]);
		Assert.Equal(1, CDB.CDB05Syozoku.PC01[pt]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void APartyIsRenamedAfterTheEmptyAndDuplicateChecks()
	{
		Open();
		FormParty(8, 8);
		int pt = Active();
		Btn(Rename);
		Btn(8);								// 第１探索隊
		Typed("\b\b\b\b\b");
		Btn(8);								// けってい with an empty name
		Assert.StartsWith("　＊パーティ名を空白には出来ません＊", Text("ErrText"));
		Btn(0);
		Typed("第１探索隊");
		Btn(8);
		Assert.StartsWith(" ＊同じパーティ名が登録されています＊", Text("ErrText"));
		Assert.Equal("第１探索隊", CDB.CDB05Syozoku.PTName[pt]);
		Btn(0);
		Typed("\b\b\b\b\bＡ隊");
		Btn(8);
		Assert.Equal("Ａ隊", CDB.CDB05Syozoku.PTName[pt]);
		Assert.StartsWith("Ａ隊", Text("I011a"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void APartyStandsByAndIsChosenAgain()
	{
		Open();
		FormParty(8, 8);
		Btn(Standby);
		Assert.StartsWith("＊操作中のパーティは酒場で待機します＊", Text("ErrText"));
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
		Btn(0);
		Btn(Select);
		Assert.StartsWith("第１探索隊", Text("I011a"));
		Btn(8);
		Btn(Done);
		Assert.Equal(1, CDB.CDB50ETC.SW[3]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void APartyIsDisbanded()
	{
		Open();
		FormParty(8, 8);
		Btn(Disband);
		Btn(8);								// 第１探索隊
		Assert.StartsWith("＊", Text("ErrText"));
		Assert.Contains("解散しました＊", Text("ErrText"));
		Assert.DoesNotContain((short)1, CDB.CDB05Syozoku.PTID);
		Assert.Equal(0, CDB.CDB01PC.SzkSW[0]);
		Assert.Equal(0, CDB.CDB01PC.SzkSW[1]);
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void RankOrderRowsAndDutiesAreSetInThePartyView()
	{
		Open();
		Btn(Formation);
		Btn(Create);
		Btn(8); Btn(8);
		Btn(Kettei);
		int pt = Array.IndexOf(CDB.CDB05Syozoku.PTID, (short)1);	// active from 確認終了 on
		Assert.Equal("罠担当", Text("GuiPt1T"));
		Assert.Equal("識別担当", Text("GuiPt2T"));
		Btn(8); Btn(9);						// first and second change places
		Assert.Equal(2, CDB.CDB05Syozoku.PC01[pt]);
		Assert.Equal(1, CDB.CDB05Syozoku.PC02[pt]);
		Assert.StartsWith("ＢＥＮ", Text("GuiPt1N"));
		Btn(15);							// second place to the back row
		Assert.Equal(2, CDB.CDB05Syozoku.PC02FB[pt]);
		Assert.Equal("（Ｂ）", Text("GuiPt2M"));
		Btn(26);							// duty of the first place (ＢＥＮ)
		Btn(8);								// 罠担当
		Assert.Equal(2, CDB.CDB05Syozoku.Tanto1[pt]);
		Assert.Equal(0, CDB.CDB05Syozoku.Tanto2[pt]);
		Assert.Equal("罠担当", Text("GuiPt1T"));
		Assert.Equal("───", Text("GuiPt2T"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void ASpellIsLearnedFromAMembersBook()
	{
		Open(() => {
			Eve();
			CDB.CDB02SyojiItem.ID[0] = 5; CDB.CDB02SyojiItem.Pos[0] = 1;
			CDB.CDB02SyojiItem.ItemID[0] = 5001; CDB.CDB02SyojiItem.Siki[0] = 1;	// 火の矢の書
		});
		FormParty(8, 11);					// ＡＮＮ, ＥＶＥ
		Btn(Back);
		Btn(Spells);
		Btn(8);								// all books
		Assert.StartsWith("火の矢の書", Text("I003b"));
		Btn(8);
		Btn(9);								// ＥＶＥ learns it
		Assert.Equal("＊火の矢を修得しました＊", Text("ErrText"));
		Assert.Equal(1, CDB.CDB03Action.PC05[Array.IndexOf(CDB.CDB03Action.ActID, (short)50)]);
		Assert.False(Holds(5, 5001));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void ASpellIsLearnedFromAWarehouseBookButNotFromThePartysList()
	{
		Open(() => {
			Eve();
			CDB.CDB12Souko.sID[0] = 1; CDB.CDB12Souko.sItID[0] = 5002; CDB.CDB12Souko.Siki[0] = 1;	// 識別の書
		});
		FormParty(8, 11);
		Btn(Back);
		Btn(Spells);
		Btn(9);								// the party's books: none
		Assert.StartsWith("＊呪文書がありません＊", Text("ErrText"));
		Btn(0);
		Btn(10);							// the warehouse's
		Assert.StartsWith("識別の書", Text("I003b"));
		Btn(8);
		Btn(9);
		Assert.Equal("＊識別を修得しました＊", Text("ErrText"));
		Assert.Equal(1, CDB.CDB03Action.PC05[Array.IndexOf(CDB.CDB03Action.ActID, (short)81)]);
		Assert.DoesNotContain((short)5002, CDB.CDB12Souko.sItID);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void GoldIsDepositedAndWithdrawn()
	{
		Open(() => { Eve(); CDB.CDB01PC.GP[0] = 500; });
		FormParty(8, 11);
		Btn(Back);
		Btn(Souko);
		Btn(8);								// 預ける
		Btn(8);								// ＡＮＮ
		Btn(9);								// お金を預ける
		Btn(9); Btn(8); Btn(8);				// 1 0 0
		Btn(22);							// 決定
		Assert.Equal(400, CDB.CDB01PC.GP[0]);
		Assert.Equal(100, CDB.CDB12Souko.sGP);
		Btn(12);							// ひとつ戻る
		Btn(14);
		Btn(9);								// 引き出す
		Btn(9);								// ＥＶＥ
		Btn(9);								// お金を引き出す
		Btn(13);							// 5
		Btn(22);
		Assert.Equal(5, CDB.CDB01PC.GP[4]);
		Assert.Equal(95, CDB.CDB12Souko.sGP);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void AnItemIsWithdrawnFromTheWarehouse()
	{
		Open(() => {
			CDB.CDB12Souko.sID[0] = 1; CDB.CDB12Souko.sItID[0] = 5002; CDB.CDB12Souko.Siki[0] = 1;
			CDB.CDB12Souko.sID[1] = 2; CDB.CDB12Souko.sItID[1] = 6004; CDB.CDB12Souko.Siki[1] = 1;
		});
		FormParty(8, 8);
		Btn(Back);
		Btn(Souko);
		Btn(9);								// 引き出す
		Btn(8);								// ＡＮＮ
		Btn(8);								// 道具を引き出す
		Btn(8);								// 全て
		Assert.Equal("識別の書", Text("I003b"));
		Btn(12);							// the first item
		Btn(8);								// 引き出す
		Assert.True(Holds(1, 5002));
		Assert.DoesNotContain((short)5002, CDB.CDB12Souko.sItID);
		Assert.Equal("聖水", Text("I003b"));
		Assert.Empty(Stage.Errors);
	}

	// Eleven items: up from the button row shows the last page (from the second item), and scrolling up
	// from its top row comes back to the first item, not before it.
	[Fact]
	public void TheWarehouseListScrollsBackToItsFirstItem()
	{
		Open(() => {
			for (short i = 0; i < 11; i++) { CDB.CDB12Souko.sID[i] = (short)(i + 1); CDB.CDB12Souko.sItID[i] = (short)(i == 0 ? 5002 : 6004); CDB.CDB12Souko.Siki[i] = 1; }
		});
		FormParty(8, 8);
		Btn(Back);
		Btn(Souko);
		Btn(9);								// 引き出す
		Btn(8);								// ＡＮＮ
		Btn(8);								// 道具を引き出す
		Btn(8);								// 全て
		for (int i = 0; i < 7; i++) { Stage.Key(KeyCode.UpArrow); Stage.RunFrames(90); }
		Assert.Equal("識別の書", Text("I003b"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void MoneyIsCollectedAndShared()
	{
		Open(() => { Eve(); CDB.CDB01PC.GP[0] = 500; });
		FormParty(8, 11);
		Btn(Back);
		Btn(Souko);
		Btn(8);
		Btn(9);								// ＥＶＥ
		Btn(10);							// 集金
		Assert.Equal(0, CDB.CDB01PC.GP[0]);
		Assert.Equal(500, CDB.CDB01PC.GP[4]);
		Btn(11);							// 配分
		Assert.Equal(250, CDB.CDB01PC.GP[0]);
		Assert.Equal(250, CDB.CDB01PC.GP[4]);
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void TheMaterialListShowsWhatWasGathered()
	{
		Open(() => { CDB.CDB06Sozai.SozaiID[0] = 4001; CDB.CDB06Sozai.Bunrui[0] = 1; CDB.CDB06Sozai.Kosu[0] = 3; });
		Btn(Sozai);
		Btn(8);								// 鉱石類
		Assert.Contains("\n鉄鉱石", Text("SziTxt"));
		Assert.Contains("3個", Text("SziTxt"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void TheFreeEditionsChatIsDisabled()
	{
		Open();
		Assert.Equal("──────", Text("Gui07B"));
		Btn(Chat);
		Assert.Null(Text("ErrText"));
		Btn(Waiting);						// the main menu still answers
		Assert.StartsWith("ＡＮＮ", Text("I011a"));
		Assert.Empty(Stage.Errors);
	}

	[Fact]
	public void BackToTownTheSaveKeepsTheParty()
	{
		Open();
		FormParty(8, 8);
		Btn(Back);
		Btn(ToTown);
		Assert.Equal("Town01", Application.loadedLevelName);
		CDB.CDB05Syozoku.PTID[Active()] = 0;	// forget it in memory, then load the save
		KDB.UDBReadSW = 0;
		Play.Start("Town01");
		Assert.Contains((short)1, CDB.CDB05Syozoku.PTID);
		Assert.Empty(Stage.Errors);
	}
}
