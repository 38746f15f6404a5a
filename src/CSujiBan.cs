/*
 * Shows, updates and hides a numeric entry panel for money amounts. SujiBanObjSet parses a
 * comma-separated option string and moves the panel objects onto layer 9. It fills the header
 * label with either the stored GP or a blessing line, plus the character's carried money. It also
 * labels the input line and places the fifteen key labels SjB00–SjB14. SujiBanInpKinDisp then
 * redraws the input line as the amount changes, and SujiBanEraser sends the objects back to layer
 * 0 and moves their labels off to offset (-99,-99). SujiBanButtonPos publishes the key rectangles
 * through UDB.wkArea.wkAreaStr[0] for other code to read.
 */
using System;

using static CDataBase;
using UnityEngine;
using static CUserDataBase;

public class CSujiBan : MonoBehaviour
{
	/// <summary>
	/// Pixel positions for the header label (SjBMd) and the input-amount label (SjBIn), applied in
	/// SujiBanObjSet.
	/// </summary>
	private Vector2 GSsjMd = new Vector2(480,545);
	private Vector2 GSsjIn = new Vector2(480,470);
	/// <summary>
	/// Pixel positions for key labels SjB00–SjB14, laid out on columns 340/480/620 and rows 65 to
	/// 385 in steps of 80.
	/// </summary>
	private Vector2 GSsj00 = new Vector2(340, 65);
	private Vector2 GSsj01 = new Vector2(340,145);
	private Vector2 GSsj02 = new Vector2(480,145);
	private Vector2 GSsj03 = new Vector2(620,145);
	private Vector2 GSsj04 = new Vector2(340,225);
	private Vector2 GSsj05 = new Vector2(480,225);
	private Vector2 GSsj06 = new Vector2(620,225);
	private Vector2 GSsj07 = new Vector2(340,305);
	private Vector2 GSsj08 = new Vector2(480,305);
	private Vector2 GSsj09 = new Vector2(620,305);
	private Vector2 GSsj10 = new Vector2(340,385);
	private Vector2 GSsj11 = new Vector2(480,385);
	private Vector2 GSsj12 = new Vector2(620,385);
	private Vector2 GSsj13 = new Vector2(480, 65);
	private Vector2 GSsj14 = new Vector2(620, 65);
	/// <summary>
	/// Key rectangles, four numbers each, all sized 140 by 80. The first value is the matching
	/// label's x minus 70, and the second is 600 minus its y; for example, SjB01 at (340,145) pairs
	/// with 270,455.
	/// </summary>
	private float[] BSsj00 = new float[]{270,535,140, 80};
	private float[] BSsj01 = new float[]{270,455,140, 80};
	private float[] BSsj02 = new float[]{410,455,140, 80};
	private float[] BSsj03 = new float[]{550,455,140, 80};
	private float[] BSsj04 = new float[]{270,375,140, 80};
	private float[] BSsj05 = new float[]{410,375,140, 80};
	private float[] BSsj06 = new float[]{550,375,140, 80};	
	private float[] BSsj07 = new float[]{270,295,140, 80};
	private float[] BSsj08 = new float[]{410,295,140, 80};
	private float[] BSsj09 = new float[]{550,295,140, 80};
	private float[] BSsj10 = new float[]{270,215,140, 80};
	private float[] BSsj11 = new float[]{410,215,140, 80};
	private float[] BSsj12 = new float[]{550,215,140, 80};
	private float[] BSsj13 = new float[]{410,535,140, 80};
	private float[] BSsj14 = new float[]{550,535,140, 80};
	
	// =======================================
	// メソッド
	// =======================================
	void SujiBanObjSet(string optStr){
		// optStr holds three fields: [0] is the mode (1 or 2 are handled), [1] is a character ID,
		// and [2] selects the input label (1 to 3).
		short nkWK01 = 0, SndC = 0;
		short nkChar = 0, nkUmChar = 0, n = 0;
		string[] strWk01 = new string[8];

		strWk01 = optStr.Split(',');
		nkWK01 = short.Parse(strWk01[0]);
		SndC = short.Parse(strWk01[2]);
		nkUmChar = short.Parse(strWk01[1]);
		// Converts the character ID into its position in CDB01PC.ID so that the same position can
		// index CDB01PC.Name.
		nkChar = (short)System.Array.IndexOf(CDB01PC.ID,nkUmChar);

		// Name length only chooses how many full-width spaces pad the labels below, so the colons
		// line up.
		n = (short)CDB01PC.Name[nkChar].Length;

		//保有アイテムの整理
		string[] strItm = CKansu.HaveItem2(nkUmChar,2).Split(',');
		
		// Header line used in mode 2 in place of the stored-GP line.
		string ws_GMDMsg = "　＊貴方に祝福がありますように＊" + '\n';

		//数値盤の設置
		GameObject.Find("CameraSub").camera.enabled = true;
		// Layer 9 and z values of -150 to -145 bring the panel in; SujiBanEraser reverses this
		// with layer 0 and z 100.
		GameObject.Find("Cursor140").layer = 9;
		GameObject.Find("SujiBan").layer = 9;
		GameObject.Find("SujiBanInp").layer = 9;
		GameObject.Find("Cursor140").transform.position = new Vector3(-140f, -175f, -150f);
		GameObject.Find("SujiBan").transform.position    = new Vector3(   0f,  -55f, -145f);
		GameObject.Find("SujiBanInp").transform.position = new Vector3(   0f,  150f, -146f);
		
		//GP
		strItm[0] = ""+ CDB12Souko.sGP;
		// Pads sGP to eight characters and appends Ｇ; for example, 1234 (length 4) gets four
		// spaces and becomes "    1234Ｇ". Each branch makes the string nine long, so no later
		// check in this chain fires again. Values longer than eight digits are left without
		// padding or Ｇ.
		if(strItm[0].Length == 8){
		strItm[0] = ""+ CDB12Souko.sGP + "Ｇ";}
		
		if(strItm[0].Length == 7){
		strItm[0] = " "+ CDB12Souko.sGP + "Ｇ";}
		
		if(strItm[0].Length == 6){
		strItm[0] = "  "+ CDB12Souko.sGP + "Ｇ";}
		
		if(strItm[0].Length == 5){
		strItm[0] = "   "+ CDB12Souko.sGP + "Ｇ";}
		
		if(strItm[0].Length == 4){
		strItm[0] = "    "+ CDB12Souko.sGP + "Ｇ";}
		
		if(strItm[0].Length == 3){
		strItm[0] = "     "+ CDB12Souko.sGP + "Ｇ";}
		
		if(strItm[0].Length == 2){
		strItm[0] = "      "+ CDB12Souko.sGP + "Ｇ";}

		if(strItm[0].Length == 1){
		strItm[0] = "       "+ CDB12Souko.sGP + "Ｇ";}
		
		// Shorter character names get extra full-width spaces so this label's colon matches the
		// carried-money line.
		if(n == 8){strWk01[0] = "倉庫に預けている金額　　：　" + strItm[0] + '\n';}
		if(n == 7){strWk01[0] = "倉庫に預けている金額　：　" + strItm[0] + '\n';}
		if(n <= 6){strWk01[0] = "倉庫に預けている金額：　" + strItm[0] + '\n';}
		
		
		// Carried money comes from element 2 of CKansu.HaveItem2's comma-split result. Each
		// character fewer than six adds one full-width space before the colon; for example, a
		// three-letter name gets three.
		if(n >= 6){strWk01[1] =  CDB01PC.Name[nkChar] +"の所持金：　" + strItm[2];}
		if(n == 5){strWk01[1] =  CDB01PC.Name[nkChar] +"の所持金　：　" + strItm[2];}
		if(n == 4){strWk01[1] =  CDB01PC.Name[nkChar] +"の所持金　　：　" + strItm[2];}
		if(n == 3){strWk01[1] =  CDB01PC.Name[nkChar] +"の所持金　　　：　" + strItm[2];}
		if(n == 2){strWk01[1] =  CDB01PC.Name[nkChar] +"の所持金　　　　：　" + strItm[2];}
		if(n == 1){strWk01[1] =  CDB01PC.Name[nkChar] +"の所持金　　　　　：　" + strItm[2];}
		
		// Mode 1 shows the stored GP above the carried money, and mode 2 shows the blessing line
		// above it.
		if(nkWK01 == 1){GameObject.Find("SjBMd").guiText.text = strWk01[0] + strWk01[1];}
		if(nkWK01 == 2){GameObject.Find("SjBMd").guiText.text = ws_GMDMsg + strWk01[1];}
		
		// Input label by SndC: 1 is deposit, 2 is withdrawal, 3 is offering; each starts at 0Ｇ.
		if(SndC == 1){GameObject.Find("SjBIn").guiText.text = "預け入れ金：　       0Ｇ";}
		if(SndC == 2){GameObject.Find("SjBIn").guiText.text = "引き出し金：　       0Ｇ";}
		if(SndC == 3){GameObject.Find("SjBIn").guiText.text = "　御布施　：　       0Ｇ";}
		
		// The frame object shown depends on the mode: SoukoWaku1 for mode 1, SujiBanWaku for mode
		// 2, both at the same position.
		if(nkWK01 == 1){GameObject.Find("SoukoWaku1").layer = 9;
						GameObject.Find("SoukoWaku1").transform.position = new Vector3(0, -15f, -110f);}
		if(nkWK01 == 2){GameObject.Find("SujiBanWaku").layer = 9;
						GameObject.Find("SujiBanWaku").transform.position = new Vector3(0, -15f, -110f);}
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjBMd"),GSsjMd);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjBIn"),GSsjIn);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB00"),GSsj00);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB01"),GSsj01);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB02"),GSsj02);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB03"),GSsj03);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB04"),GSsj04);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB05"),GSsj05);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB06"),GSsj06);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB07"),GSsj07);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB08"),GSsj08);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB09"),GSsj09);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB10"),GSsj10);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB11"),GSsj11);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB12"),GSsj12);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB13"),GSsj13);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB14"),GSsj14);

	} //void SujiBanObjSet(string optStr) 数値盤の表示
	
	/// <summary>
	/// optStr is "typed digits,SndC". The digits are right-aligned to eight characters plus Ｇ under
	/// the label that SndC selects; for example, "500,2" becomes the withdrawal label followed by "
	/// 500Ｇ".
	/// </summary>
	void SujiBanInpKinDisp(string optStr){
		short SndC = 0;
		short n = 0;
		string[] strWk01 = new string[8];
		strWk01 = optStr.Split(',');
		// The length is taken before any padding, so exactly one branch below matches any length
		// from 0 to 8.
		n = (short)strWk01[0].Length;

		SndC  = short.Parse(strWk01[1]);

		if(n == 8){strWk01[0] = ""+ strWk01[0] + "Ｇ";}
		if(n == 7){strWk01[0] = " "+ strWk01[0] + "Ｇ";}
		if(n == 6){strWk01[0] = "  "+ strWk01[0] + "Ｇ";}
		if(n == 5){strWk01[0] = "   "+ strWk01[0] + "Ｇ";}
		if(n == 4){strWk01[0] = "    "+ strWk01[0] + "Ｇ";}
		if(n == 3){strWk01[0] = "     "+ strWk01[0] + "Ｇ";}
		if(n == 2){strWk01[0] = "      "+ strWk01[0] + "Ｇ";}
		if(n == 1){strWk01[0] = "       "+ strWk01[0] + "Ｇ";}

		// An empty entry displays as zero rather than as a blank amount.
		if(n == 0){strWk01[0] = "       0Ｇ";}

		if(SndC == 1){GameObject.Find("SjBIn").guiText.text = "預け入れ金：　" + strWk01[0];}
		if(SndC == 2){GameObject.Find("SjBIn").guiText.text = "引き出し金：　" + strWk01[0];}
		if(SndC == 3){GameObject.Find("SjBIn").guiText.text = "　御布施　：　" + strWk01[0];}
		
	} //void SujiBanInpKinDisp(string optStr) 数値盤の表示
	
	/// <summary>
	/// Undoes SujiBanObjSet's placement: the panel objects return to layer 0 and z 100, and each
	/// label's pixelOffset becomes (-99,-99).
	/// </summary>
	void SujiBanEraser(){
		
		//数値盤の消し
		GameObject.Find("CameraSub").camera.enabled = true;
		// CameraSub is still set enabled here, the same as when the panel is shown.
		GameObject.Find("Cursor140").layer = 0;
		GameObject.Find("SujiBan").layer = 0;
		GameObject.Find("SujiBanInp").layer = 0;
		GameObject.Find("Cursor140").transform.position = new Vector3(-140f, -175f, 100f);
		GameObject.Find("SujiBan").transform.position    = new Vector3(   0f,  -55f, 100f);
		GameObject.Find("SujiBanInp").transform.position = new Vector3(   0f,  150f, 100f);

		GameObject.Find("SjBMd").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjBIn").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB00").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB01").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB02").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB03").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB04").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB05").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB06").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB07").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB08").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB09").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB10").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB11").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB12").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB13").guiText.pixelOffset = new Vector2(-99f,-99f);
		GameObject.Find("SjB14").guiText.pixelOffset = new Vector2(-99f,-99f);
	} //void SujiBanEraser() 数値盤の消し
	
	/// <summary>
	/// Builds 60 numbers from BSsj00 to BSsj14 in order, four per key, each followed by a comma. A
	/// reader splitting on commas therefore gets a trailing empty entry.
	/// </summary>
	void SujiBanButtonPos(){
		string strbutD = "";
		strbutD =  ""+ BSsj00[0] + "," + BSsj00[1] + "," + BSsj00[2] + "," + BSsj00[3] + ",";
		strbutD += ""+ BSsj01[0] + "," + BSsj01[1] + "," + BSsj01[2] + "," + BSsj01[3] + ",";
		strbutD += ""+ BSsj02[0] + "," + BSsj02[1] + "," + BSsj02[2] + "," + BSsj02[3] + ",";
		strbutD += ""+ BSsj03[0] + "," + BSsj03[1] + "," + BSsj03[2] + "," + BSsj03[3] + ",";
		strbutD += ""+ BSsj04[0] + "," + BSsj04[1] + "," + BSsj04[2] + "," + BSsj04[3] + ",";
		strbutD += ""+ BSsj05[0] + "," + BSsj05[1] + "," + BSsj05[2] + "," + BSsj05[3] + ",";
		strbutD += ""+ BSsj06[0] + "," + BSsj06[1] + "," + BSsj06[2] + "," + BSsj06[3] + ",";
		strbutD += ""+ BSsj07[0] + "," + BSsj07[1] + "," + BSsj07[2] + "," + BSsj07[3] + ",";
		strbutD += ""+ BSsj08[0] + "," + BSsj08[1] + "," + BSsj08[2] + "," + BSsj08[3] + ",";
		strbutD += ""+ BSsj09[0] + "," + BSsj09[1] + "," + BSsj09[2] + "," + BSsj09[3] + ",";		
		strbutD += ""+ BSsj10[0] + "," + BSsj10[1] + "," + BSsj10[2] + "," + BSsj10[3] + ",";
		strbutD += ""+ BSsj11[0] + "," + BSsj11[1] + "," + BSsj11[2] + "," + BSsj11[3] + ",";
		strbutD += ""+ BSsj12[0] + "," + BSsj12[1] + "," + BSsj12[2] + "," + BSsj12[3] + ",";
		strbutD += ""+ BSsj13[0] + "," + BSsj13[1] + "," + BSsj13[2] + "," + BSsj13[3] + ",";
		strbutD += ""+ BSsj14[0] + "," + BSsj14[1] + "," + BSsj14[2] + "," + BSsj14[3] + ",";
		// Other code reads the key rectangles from this shared work slot, so the order and the
		// comma layout must stay as built above.
		UDB.wkArea.wkAreaStr[0] = strbutD;
	} //void SujiBanButtonPos() ボタン位置の送信

}
