/*
 * Loads the saved settings from KDB.dat and three display options from LDB.dat into KDB fields,
 * after CPositionSet.SavePathGet sets the folder; a missing file is created from the current
 * values instead.
 */
using System.IO;

// 設定（KDB.dat）と表示オプション（LDB.dat）の読み込み。ファイルが無ければ今の値（既定値）で作る。
public static class KDBInput
{
	public static void KDBInputSect()
	{
		CPositionSet.SavePathGet();
		// Returning right after the write means a first run keeps the in-memory defaults and saves
		// them.
		if (!File.Exists(KDB.SaveDataPath + "/KDB.dat")) { KDBOutput.KDBOutputSect(); return; }
		// Fields are read in exactly the order and widths KDBOutput writes them, 16-bit except the
		// two 32-bit volumes; a shorter file throws EndOfStreamException.
		using (BinaryReader br = new BinaryReader(File.OpenRead(KDB.SaveDataPath + "/KDB.dat"))) {
			KDB.SaveAuto = br.ReadInt16(); KDB.KDBEzySW = br.ReadInt16(); KDB.KDBItemSW = br.ReadInt16(); KDB.KDBSoukSW = br.ReadInt16();
			KDB.KDBMgcDisp = br.ReadInt16(); KDB.KDBMgcSort = br.ReadInt16(); KDB.KeyResponse = br.ReadInt16(); KDB.BtlResPonse = br.ReadInt16();
			KDB.VolumeBGM = br.ReadSingle(); KDB.VolumeSE = br.ReadSingle(); KDB.DayStepSW = br.ReadInt16(); KDB.PtRankPos = br.ReadInt16();
			KDB.SozaiAuto = br.ReadInt16(); KDB.WireFrameSW = br.ReadInt16(); KDB.DgnMoveSW = br.ReadInt16(); KDB.DgnSenkSW = br.ReadInt16();
			KDB.DgnSikaiSW = br.ReadInt16(); KDB.KDBRateSW = br.ReadInt16(); KDB.HelpYudoSW = br.ReadInt16(); KDB.KDB01CtrlImg.SW = br.ReadInt16();
		}
	}

	public static void LDBInputSect()
	{
		CPositionSet.SavePathGet();
		if (!File.Exists(KDB.SaveDataPath + "/LDB.dat")) { KDBOutput.LDBOutputSect(); return; }
		using (BinaryReader br = new BinaryReader(File.OpenRead(KDB.SaveDataPath + "/LDB.dat"))) {
			KDB.LDBData00 = br.ReadInt16(); KDB.LDBData01 = br.ReadInt16(); KDB.LDBData02 = br.ReadInt16();
		}
	}
}
