// The tavern (Sakaba01, CSakaba): party formation, driven as a player would.
using UnityEngine;

public class SakabaTests
{
	// Buttons after the 8 control keys. Party formation menu (CtrlSW 10): select, create, disband, add, remove,
	// rename, standby, back. Member lists: rows 8-13, then 決定 14, メンバー確認 15, ひとつ戻る 16.
	// The party view (CRank) ends with 確認終了 32.
	const int Formation = 8, Create = 9, Add = 11, Kettei = 14, Done = 32;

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
	static void Open()
	{
		Play.NewHome();
		Play.Start("Title01");
		GuildTests.AddPc(0, 1, "ＡＮＮ"); GuildTests.AddPc(1, 2, "ＢＥＮ");
		GuildTests.AddPc(2, 3, "ＣＡＴ", seikak: 1); GuildTests.AddPc(3, 4, "ＤＡＮ", seikak: 3);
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
}
