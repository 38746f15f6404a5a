/*
 * CDBInputSect loads the save file by walking the fields listed by CDBOutput.Columns in order. An
 * int field is read as one Int32; any other field is an array stored as an Int32 length followed
 * by its elements, Int16 for short, Int32 for int, and a string otherwise. This order has to match
 * what CDBOutput writes. When the file is missing, CDBFormat builds starting data and
 * CDBOutputSect saves it. Either way, UDBReadSW is set to 1 at the end.
 */
using System;
using System.IO;
using System.Reflection;

// セーブデータ（CDB.dat）の読み込み。無ければ初期データを作って書き出す。読み終えたら UDBReadSW を 1 にする。
public static class CDBInput
{
	public static void CDBInputSect()
	{
		CPositionSet.SavePathGet();
		string file = KDB.SaveDataPath + "/CDB.dat";
		if (File.Exists(file)) {
			using (BinaryReader br = new BinaryReader(File.OpenRead(file))) {
				foreach (FieldInfo f in CDBOutput.Columns()) {
					if (f.FieldType == typeof(int)) { f.SetValue(null, br.ReadInt32()); continue; }
					// Any element type other than short or int is read as a string.
					Type et = f.FieldType.GetElementType();
					Array arr = Array.CreateInstance(et, br.ReadInt32());
					for (int i = 0; i < arr.Length; i++) {
						if (et == typeof(short)) { arr.SetValue(br.ReadInt16(), i); }
						else if (et == typeof(int)) { arr.SetValue(br.ReadInt32(), i); }
						else { arr.SetValue(br.ReadString(), i); }
					}
					f.SetValue(null, arr);
				}
			}
		} else {
			CDBFormat();
			CDBOutput.CDBOutputSect();
		}
		KDB.UDBReadSW = 1;
	}

	// 初期データ：全表を空にし、ＧＵＩＤと実績の行を用意する
	public static void CDBFormat()
	{
		foreach (FieldInfo f in CDBOutput.Columns()) {
			if (f.FieldType == typeof(int)) { f.SetValue(null, 0); continue; }
			// 討伐数はモンスター１種に１行
			int n = f.DeclaringType == typeof(CDB.CDB11Toubatu) ? UDB.UDB20Monster.ID.Length : ((Array)f.GetValue(null)).Length;
			Array arr = Array.CreateInstance(f.FieldType.GetElementType(), n);
			if (f.FieldType == typeof(string[])) {
				for (int i = 0; i < arr.Length; i++) { arr.SetValue(string.Empty, i); }
			}
			f.SetValue(null, arr);
		}
		// Each new save gets a fresh GUID in Word[0], and the eight listed trophy IDs fill the
		// first eight slots of CDB21Trophy.ID.
		CDB.CDB52ETC.Word[0] = Guid.NewGuid().ToString();
		short[] trophy = { 1, 2, 3, 5, 6, 7, 29, (short)KTROPHY.DECEASED };
		for (int i = 0; i < trophy.Length; i++) { CDB.CDB21Trophy.ID[i] = trophy[i]; }
		// 武器屋の在庫：マスターの武器・防具（呪縛の品は除く）・呪文書・道具を１品３個ずつ
		int zx = 0;
		foreach (Type t in new Type[] { typeof(UDB.UDB06Buki), typeof(UDB.UDB07Bougu), typeof(UDB.UDB09Jumonsyo), typeof(UDB.UDB10Item) }) {
			int[] ids = (int[])t.GetField("ID").GetValue(null);
			FieldInfo jf = t.GetField("Jubaku");
			for (int i = 0; i < ids.Length && zx < CDB.CDB10Zaiko.ItemID.Length; i++) {
				if (ids[i] <= 0) { continue; }
				if (jf != null && ((short[])jf.GetValue(null))[i] > 0) { continue; }
				CDB.CDB10Zaiko.ItemID[zx] = (short)ids[i];
				CDB.CDB10Zaiko.Zai[zx] = 3;
				zx++;
			}
		}
	}
}
