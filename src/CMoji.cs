// 表示用の文字変換
public static class CMoji
{
	// 半角英数記号と空白を全角にする（文字数は変わらない）。全角の文字はそのまま。
	public static string HenMoji(string str)
	{
		char[] wk = str.ToCharArray();
		for (int i = 0; i < wk.Length; i++)
		{
			if (wk[i] == ' ') { wk[i] = '　'; continue; }
			// Shifts the printable ASCII block by a fixed offset onto the full-width forms, so 'A'
			// becomes 'Ａ' and '1' becomes '１'.
			if (wk[i] >= '!' && wk[i] <= '~') { wk[i] = (char)(wk[i] - '!' + '！'); }
		}
		return new string(wk);
	}

	// カンマ区切りの各行を、いちばん長い行の文字数まで全角空白で埋める（左そろえ）。
	public static string HenMojiLength(string str)
	{
		string[] lines = str.Split(',');
		int max = 0;
		for (int i = 0; i < lines.Length; i++)
		{
			if (lines[i].Length > max) max = lines[i].Length;
		}
		for (int i = 0; i < lines.Length; i++)
		{
			lines[i] = lines[i].PadRight(max, '　');
		}
		return string.Join(",", lines);
	}

	// 複合コード（"B_G012" のように _ でつないだ地図セル）なら 1、そうでなければ 0
	public static short HenUnderBarSearch(string str)
	{
		// A null string returns 0.
		if (str != null && str.IndexOf('_') >= 0) return 1;
		return 0;
	}
}
