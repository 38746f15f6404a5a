/*
 * Prepares the save folder and shared areas, then fills CUserDataBase. For each nested class with
 * a same-named CSV in the data folder beside the program, CsvRead splits the text and TableLoad
 * swaps in new arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

// マスターデータ（UDB）の作成。data/表名.csv（1行目が列名）を CUserDataBase の同名の表に読み込み、
// シーン間の共有領域を初期化する。
public static class UDBCreate
{
	public static void UDBCreateSect()
	{
		CPositionSet.SavePathGet();
		Directory.CreateDirectory(KDB.SaveDataPath);
		CPositionSet.MatagiFormat();
		// wkArea is reset before the tables load, so calling this again clears values left there
		// by helper scripts.
		UDB.wkArea.wkAreaStr = new string[10];
		UDB.wkArea.wkAreaInt = new int[10];
		for (int i = 0; i < 10; i++) { UDB.wkArea.wkAreaStr[i] = string.Empty; }

		string dir = Path.Combine(AppContext.BaseDirectory, "data");
		foreach (Type table in typeof(CUserDataBase).GetNestedTypes()) {
			string file = Path.Combine(dir, table.Name + ".csv");
			if (File.Exists(file)) { TableLoad(table, file); }
		}
	}

	// 列名の一致する配列に、行数分の値を入れ直す
	static void TableLoad(Type table, string file)
	{
		List<List<string>> rows = CsvRead(File.ReadAllText(file, Encoding.UTF8));
		// Row 0 is the header; an empty file leaves no row 0 and throws here. A blank line counts
		// as a data row, loading 0 or empty text.
		List<string> head = rows[0];
		int n = rows.Count - 1;
		for (int c = 0; c < head.Count; c++) {
			FieldInfo f = table.GetField(head[c].Trim(), BindingFlags.Public | BindingFlags.Static);
			if (f == null) { continue; }
			Type et = f.FieldType.GetElementType();
			Array arr = Array.CreateInstance(et, n);
			for (int r = 0; r < n; r++) {
				// Numbers are trimmed and parsed as long, then narrowed: ' 12 ' gives 12, and
				// '1.5' throws FormatException.
				string v = c < rows[r + 1].Count ? rows[r + 1][c] : string.Empty;
				if (et == typeof(string)) { arr.SetValue(v, r); }
				else if (v.Trim() != string.Empty) { arr.SetValue(Convert.ChangeType(long.Parse(v.Trim()), et), r); }
			}
			f.SetValue(null, arr);
		}
	}

	// "" で囲んだ項目はカンマと改行を含められる（"" は " 一つ）
	static List<List<string>> CsvRead(string text)
	{
		List<List<string>> rows = new List<List<string>>();
		List<string> row = new List<string>();
		StringBuilder sb = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < text.Length; i++) {
			char ch = text[i];
			if (quoted) {
				if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"') { sb.Append('"'); i++; }
				else if (ch == '"') { quoted = false; }
				else { sb.Append(ch); }
			} else if (ch == '"') { quoted = true; }
			else if (ch == ',') { row.Add(sb.ToString()); sb.Clear(); }
			else if (ch == '\n') { row.Add(sb.ToString()); sb.Clear(); rows.Add(row); row = new List<string>(); }
			else if (ch != '\r') { sb.Append(ch); }
		}
		// Adds the last row when the text lacks a final newline; a trailing newline adds no empty
		// row.
		if (sb.Length > 0 || row.Count > 0) { row.Add(sb.ToString()); rows.Add(row); }
		return rows;
	}
}
