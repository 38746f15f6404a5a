/*
 * Writes the KDB settings to KDB.dat and three display options to LDB.dat in the save folder, in
 * the field order KDBInput reads back.
 */
using System.IO;

// 設定（KDB.dat）と表示オプション（LDB.dat）の書き出し。並びは KDBInput と同じ。
public static class KDBOutput
{
	public static void KDBOutputSect()
	{
		CPositionSet.SavePathGet();
		// Creates the save folder if it is absent, so the first save does not fail.
		Directory.CreateDirectory(KDB.SaveDataPath);
		// File.Create truncates any old file, so each call rewrites the whole record; a new field
		// must be added at the same position in KDBInput.
		using (BinaryWriter bw = new BinaryWriter(File.Create(KDB.SaveDataPath + "/KDB.dat"))) {
			bw.Write(KDB.SaveAuto); bw.Write(KDB.KDBEzySW); bw.Write(KDB.KDBItemSW); bw.Write(KDB.KDBSoukSW);
			bw.Write(KDB.KDBMgcDisp); bw.Write(KDB.KDBMgcSort); bw.Write(KDB.KeyResponse); bw.Write(KDB.BtlResPonse);
			bw.Write(KDB.VolumeBGM); bw.Write(KDB.VolumeSE); bw.Write(KDB.DayStepSW); bw.Write(KDB.PtRankPos);
			bw.Write(KDB.SozaiAuto); bw.Write(KDB.WireFrameSW); bw.Write(KDB.DgnMoveSW); bw.Write(KDB.DgnSenkSW);
			bw.Write(KDB.DgnSikaiSW); bw.Write(KDB.KDBRateSW); bw.Write(KDB.HelpYudoSW); bw.Write(KDB.KDB01CtrlImg.SW);
		}
	}

	public static void LDBOutputSect()
	{
		CPositionSet.SavePathGet();
		Directory.CreateDirectory(KDB.SaveDataPath);
		using (BinaryWriter bw = new BinaryWriter(File.Create(KDB.SaveDataPath + "/LDB.dat"))) {
			bw.Write(KDB.LDBData00); bw.Write(KDB.LDBData01); bw.Write(KDB.LDBData02);
		}
	}
}
