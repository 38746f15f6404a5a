/*
 * Wraps UnityEngine.Random for the game's dice. Every rolling method stores its result in the
 * shared RRan before returning it, and RateComp computes odds without rolling.
 */
using UnityEngine;

// 乱数。直前の結果は RRan に残る（戻り値を捨てて RRan を読む呼び出し元がある）。
public static class CRan
{
	// 直前に振った値（CreRan の値、CreDice/CreDiceZoro の合計）
	public static short RRan = 0;

	// 乱数の系列を変える。いまの系列から次の種を取るので、テストが Random.seed を決めれば結果も決まる。
	public static void SeedChange()
	{
		// int.MaxValue itself can't be drawn, because the int overload's upper bound is exclusive.
		Random.seed = Random.Range(int.MinValue, int.MaxValue);
	}

	// lo 以上 hi 以下の整数
	public static short CreRan(int lo, int hi)
	{
		// The int overload excludes its upper bound, so hi + 1 makes hi reachable: CreRan(1,3)
		// gives 1, 2 or 3.
		RRan = (short)Random.Range(lo, hi + 1);
		return RRan;
	}

	// n 個の sides 面ダイスの合計（例：CreDice(2,6) は 2～12）
	public static short CreDice(int n, int sides)
	{
		short sum = 0;
		for (int i = 0; i < n; i++)
		{
			sum += (short)Random.Range(1, sides + 1);
		}
		RRan = sum;
		return RRan;
	}

	// ゾロ目付きのダイス：n 個の目が全部そろったら、もう一度同じだけ振って足す（そろう限り続く）。
	public static short CreDiceZoro(int n, int sides)
	{
		short sum = 0;
		while (true)
		{
			short first = (short)Random.Range(1, sides + 1);
			short zoro = 1;
			sum += first;
			for (int i = 1; i < n; i++)
			{
				short me = (short)Random.Range(1, sides + 1);
				sum += me;
				if (me != first) zoro = 0;
			}
			// A single die never repeats. Example 2D6: 3,3 makes 6 and rolls again, then 2,5 adds
			// 7 for 13 and stops.
			if (zoro == 0 || n <= 1) break;
		}
		RRan = sum;
		return RRan;
	}

	// n 個の sides 面ダイスの合計が target を超える確率を、右詰め４桁＋％（"  83％"）で返す。
	// 呼び出し元は Substring(1) で余白を落として表示することがある。
	public static string RateComp(int n, int sides, short target)
	{
		int[] count = new int[n * sides + 1];
		count[0] = 1;
		for (int d = 0; d < n; d++)
		{
			int[] next = new int[n * sides + 1];
			for (int s = 0; s <= d * sides; s++)
			{
				if (count[s] == 0) continue;
				// count[s] holds the number of ways to reach sum s with d dice, and each pass adds
				// one die.
				for (int m = 1; m <= sides; m++) next[s + m] += count[s];
			}
			count = next;
		}
		long total = 0;
		long hit = 0;
		for (int s = 0; s < count.Length; s++)
		{
			total += count[s];
			if (s > target) hit += count[s];
		}
		// Example, 2D6 over 7: sums 8 to 12 have 15 of 36 ways, and 1500/36 rounds down to 41,
		// shown as "  41％".
		int rate = (int)(hit * 100 / total);
		string wk = "    " + rate;
		return wk.Substring(wk.Length - 4) + "％";
	}
}
