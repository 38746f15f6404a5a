/*
 * Reorders one character's carried items, held as rows of the CDB.CDB02SyojiItem arrays, by
 * rewriting their 1-based Pos values. It clamps positions above ten into slot ten, closes gaps,
 * then bubble-sorts so equipped items come first by ItemID, and finally calls CDB02SortSect until
 * it returns something other than 1.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
	public static void CDB02SortKojin(short PCID)
	{
		short count = (short)CDB.CDB02SyojiItem.ID.Length;
		short[] occupied = new short[10];
		short[] itemIndex = new short[10];
		short gapFound = 0;
		for (short i = 0; i < count; i += 1)
		{
			if (CDB.CDB02SyojiItem.ID[i] == PCID)
			{
				short slot = (short)(CDB.CDB02SyojiItem.Pos[i] - 1);
				// Any Pos above 10 is forced into the last slot.
				if (slot >= 10)
				{
					if (UDB.DebugSW)
					{
						MonoBehaviour.print("所持品DBに不正DATAが存在★……圧縮します…… 冒険者ID:" + CDB.CDB02SyojiItem.ID[i]
							+ " 所持位置Pos:" + CDB.CDB02SyojiItem.Pos[i]);
					}
					CDB.CDB02SyojiItem.Pos[i] = 10;
					slot = 9;
				}
				occupied[slot] = 1;
				itemIndex[slot] = i;
			}
		}
		for (short s = 0; s < 10; s += 1)
		{
			if (occupied[s] == 0)
			{
				gapFound += 1;
			}
			// Each occupied slot moves up by the number of empty slots before it, so every gap
			// closes fully.
			if (occupied[s] == 1 && gapFound > 0)
			{
				// Example: Pos 1 and 3 filled, slot 2 empty, so Pos 3 becomes 2.
				CDB.CDB02SyojiItem.Pos[itemIndex[s]] -= gapFound;
			}
		}
		occupied = new short[10];
		itemIndex = new short[10];
		while (true)
		{
			short swapped = 0;
			for (short i = 0; i < count; i += 1)
			{
				if (CDB.CDB02SyojiItem.ID[i] == PCID)
				{
					short slot = (short)(CDB.CDB02SyojiItem.Pos[i] - 1);
					short equipped = CDB.CDB02SyojiItem.Soubi[i];
					occupied[slot] = CDB.CDB02SyojiItem.ItemID[i];
					itemIndex[slot] = i;
					if (equipped == 0)
					{
						// Unequipped items get key 10000, sorting after every equipped item.
						occupied[slot] = 10000;
					}
				}
			}
			for (short j = 0; j < 9; j += 1)
			{
				short left = j;
				short right = (short)(j + 1);
				// After compaction filled slots are contiguous, so the first empty slot ends the
				// pass.
				if (occupied[left] <= 0)
				{
					break;
				}
				if (occupied[right] <= 0)
				{
					break;
				}
				if (occupied[left] > occupied[right])
				{
					// Only Pos values swap; keys are rebuilt on the next pass.
					short temp = CDB.CDB02SyojiItem.Pos[itemIndex[left]];
					CDB.CDB02SyojiItem.Pos[itemIndex[left]] = CDB.CDB02SyojiItem.Pos[itemIndex[right]];
					CDB.CDB02SyojiItem.Pos[itemIndex[right]] = temp;
					swapped = 1;
				}
			}
			if (swapped == 0)
			{
				break;
			}
		}
		short result = CDBSort.CDB02SortSect();
		if (result != 1)
		{
			return;
		}
		while (true)
		{
			result = CDBSort.CDB02SortSect();
			if (result != 1)
			{
				break;
			}
		}
	}
}
