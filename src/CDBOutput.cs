/*
 * Writes every public static field of CDataBase's nested tables to CDB.dat under the save path. A
 * lone int is written as it is. An array is written as its length followed by each short, int or
 * string element, with null strings written as empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

// セーブデータ（CDB.dat）の書き出し。CDataBase の表と列を宣言順に、配列は要素数の後に値を並べる。
public static class CDBOutput
{
	public static void CDBOutputSect()
	{
		CPositionSet.SavePathGet();
		Directory.CreateDirectory(KDB.SaveDataPath);
		using (BinaryWriter bw = new BinaryWriter(File.Create(KDB.SaveDataPath + "/CDB.dat"))) {
			foreach (FieldInfo f in Columns()) {
				object v = f.GetValue(null);
				if (v is int) { bw.Write((int)v); continue; }
				Array arr = (Array)v;
				bw.Write(arr.Length);
				foreach (object o in arr) {
					if (o is short) { bw.Write((short)o); }
					else if (o is int) { bw.Write((int)o); }
					else { bw.Write((string)o ?? string.Empty); }
				}
			}
		}
	}

	// 初期化したてのデータの書き出し（データ初期化の直後に呼ばれる）
	public static void CDBOutputSectDefault()
	{
		CDBOutputSect();
	}

	// CDB.dat の列の並び：表も列も宣言順
	public static IEnumerable<FieldInfo> Columns()
	{
		// Sorting by metadata token fixes both the table order and the column order, instead of
		// relying on the order reflection happens to return.
		foreach (Type t in typeof(CDataBase).GetNestedTypes().OrderBy(t => t.MetadataToken)) {
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static).OrderBy(f => f.MetadataToken)) {
				yield return f;
			}
		}
	}
}
