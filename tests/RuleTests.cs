// Rules the save tables and dice rest on.
public class RuleTests
{
	/// <summary>
	/// The second PC is marked dead here, so disbanding leaves it at SzkSW -1 while the living
	/// first PC goes back to 0.
	/// </summary>
	[Fact]
	public void DisbandingAPartySendsTheDeadToTheTempleAndFreesTheOthers()
	{
		Play.NewHome();
		CDBInput.CDBInputSect();
		CDB.CDB01PC.ID[0] = 1; CDB.CDB01PC.ID[1] = 2;
		CDB.CDB01PC.Jty07[1] = 1;	// 死亡
		CDB.CDB01PC.SzkSW[0] = 5; CDB.CDB01PC.SzkSW[1] = 5;
		CDB.CDB05Syozoku.PTID[0] = 5; CDB.CDB05Syozoku.PC01[0] = 1; CDB.CDB05Syozoku.PC02[0] = 2;
		// Party 5 is also the active party, so disbanding it must clear SW[3] to 0 as well as its
		// PTID row.
		CDB.CDB50ETC.SW[3] = 5;

		Assert.Equal(1, CDBSort.CDB05PtDelete(5));
		Assert.Equal(0, CDB.CDB01PC.SzkSW[0]);
		Assert.Equal(-1, CDB.CDB01PC.SzkSW[1]);
		Assert.Equal(0, CDB.CDB05Syozoku.PTID[0]);
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
	}

	[Fact]
	public void ItemSortLeavesNoGapsAndEndsAtZero()
	{
		Play.NewHome();
		CDBInput.CDBInputSect();
		CDB.CDB02SyojiItem.ID[0] = 1; CDB.CDB02SyojiItem.Pos[0] = 1; CDB.CDB02SyojiItem.ItemID[0] = 2005;
		CDB.CDB02SyojiItem.ID[3] = 2; CDB.CDB02SyojiItem.Pos[3] = 1; CDB.CDB02SyojiItem.ItemID[3] = 3002;
		// Three items sit in rows 0, 3 and 7 with gaps between them; the sort must pack them into
		// rows 0 to 2 in that same order and leave row 3 with ID 0.
		CDB.CDB02SyojiItem.ID[7] = 1; CDB.CDB02SyojiItem.Pos[7] = 2; CDB.CDB02SyojiItem.ItemID[7] = 2006;

		// CDB02SortSect is called until it stops returning 1; once the table is packed, a further
		// call returns 0.
		while (CDBSort.CDB02SortSect() == 1) { }
		Assert.Equal(new short[] { 1, 2, 1, 0 }, CDB.CDB02SyojiItem.ID.Take(4));
		Assert.Equal(new short[] { 2005, 3002, 2006 }, CDB.CDB02SyojiItem.ItemID.Take(3));
		Assert.Equal(0, CDBSort.CDB02SortSect());
	}

	[Fact]
	public void RandomNumbersIncludeBothEnds()
	{
		var seen = new HashSet<short>();
		for (int i = 0; i < 500; i++) {
			// Each draw is also left in CRan.RRan; 500 draws of CreRan(1, 3) must hit 1, 2 and 3,
			// so both bounds can come up.
			short r = CRan.CreRan(1, 3);
			Assert.Equal(r, CRan.RRan);
			seen.Add(r);
		}
		Assert.Equal(new short[] { 1, 2, 3 }, seen.OrderBy(v => v));
	}
}
