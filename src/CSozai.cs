/*
 * Drives the material screen: a three-by-three grid of category labels (Szi01–Szi09) with a frame
 * and cursor, a single text panel (SziTxt) listing one category's materials and counts, hide
 * routines for both views, greying of empty categories, and a serialised table of button
 * rectangles. All state is shared through scene objects looked up by name and the global tables
 * UDB, CDB and KDB. Showing a view enables CameraSub, puts its objects on layer 9 and moves them
 * to negative z. The erase methods move them back to z 100 or beyond and mostly restore layer 0.
 */
using UnityEngine;

public class CSozai : MonoBehaviour {

	//定数
	//素材一覧表示用位置情報
	private Vector2	Gsz01B = new Vector2(330,499);
	private Vector2	Gsz02B = new Vector2(480,499.5f);
	private Vector2	Gsz03B = new Vector2(630,499);

	private Vector2	Gsz04B = new Vector2(330,419);
	private Vector2	Gsz05B = new Vector2(480,419.5f);
	private Vector2	Gsz06B = new Vector2(630,419);

	private Vector2	Gsz07B = new Vector2(330,339);
	private Vector2	Gsz08B = new Vector2(480,339.5f);
	private Vector2	Gsz09B = new Vector2(630,339);

	/// <summary>
	/// Position of the single SziTxt panel used by the text-only view.
	/// </summary>
	private Vector2	GszTxt = new Vector2(480,570);
	//素材ボタン
	private float[] Bsz01B = new float[]{255, 100, 150, 80};
	private float[] Bsz02B = new float[]{405, 100, 150, 80};
	private float[] Bsz03B = new float[]{555, 100, 150, 80};
	
	private float[] Bsz04B = new float[]{255, 180, 150, 80};
	private float[] Bsz05B = new float[]{405, 180, 150, 80};
	private float[] Bsz06B = new float[]{555, 180, 150, 80};
	
	private float[] Bsz07B = new float[]{255, 260, 150, 80};
	private float[] Bsz08B = new float[]{405, 260, 150, 80};
	private float[] Bsz09B = new float[]{555, 260, 150, 80};
	
	//
	//	素材一覧表示データセット
	//
	private void SozaiDispPosSetting(){
		
		GameObject.Find("CameraSub").camera.enabled = true;			//サブカメラA ON
		GameObject.Find("SozaiWaku").layer = 9;						//素材枠レイヤー
		GameObject.Find("Cursor150").layer = 9;						//カーソルレイヤー
		// Frame and cursor come forward to negative z here; SozaiDispEraser sends them back to z
		// 100.
		GameObject.Find("SozaiWaku").transform.position = new Vector3(0,100,-100);
		GameObject.Find("Cursor150").transform.position = new Vector3(-150,180,-120);
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi01") , Gsz01B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi02") , Gsz02B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi03") , Gsz03B);
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi04") , Gsz04B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi05") , Gsz05B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi06") , Gsz06B);
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi07") , Gsz07B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi08") , Gsz08B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi09") , Gsz09B);
		
		return;
	}
	
	
	//
	//	素材表示（テキストのみ）
	//
	private void SozaiDispPosSetTextOnly(short optSW){
		
		GameObject.Find("CameraSub").camera.enabled = true;			//サブカメラA ON
		GameObject.Find("SozaiWaku1").layer = 9;					//素材枠１レイヤー
		GameObject.Find("ErrPoint").layer = 9;						//エラー表示レイヤー
		GameObject.Find("SozaiWaku").layer = 0;						//素材枠レイヤー
		GameObject.Find("Cursor150").layer = 0;						//カーソルレイヤー
		
		GameObject.Find("SozaiWaku").transform.position = new Vector3(0,100,100);
		GameObject.Find("SozaiWaku1").transform.position = new Vector3(0,-15,-110);
		GameObject.Find("ErrPoint").transform.position = new Vector3(0,-300,-160);
		
		
		// Category 8 gets tighter line spacing than the others, presumably to fit more lines in
		// the panel.
		if(optSW == 8){						//８つ目はスペース少し詰める
			GameObject.Find("SziTxt").guiText.lineSpacing = 1.1f;
		}
		if(optSW != 8){						//それ以外はスペース開ける
			GameObject.Find("SziTxt").guiText.lineSpacing = 1.3f;
		}
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SziTxt") , GszTxt);
		
		
		
		short Lp1 = 0;
		string sM1 = string.Empty;
		string sS1 = string.Empty;
		
		
		// Header lookup: the first UDB12Hojo row with ID 9 and IDa equal to the category supplies
		// the label, and break stops at that first match.
		Lp1 = (short)UDB.UDB12Hojo.ID.Length;
		
		for(short L12h = 0; L12h < Lp1; L12h++){
			if(UDB.UDB12Hojo.ID[L12h] == 9 && UDB.UDB12Hojo.IDa[L12h] == optSW){
				
				short Lm1 = (short)UDB.UDB12Hojo.Name[L12h].Length;
				// Only names of 3 or 4 characters produce a header; the 3-character form adds one
				// extra half-width space to keep the brackets aligned, and any other length leaves
				// sM1 empty.
				if(Lm1 == 3){
					sM1 =" 　　　【　" + UDB.UDB12Hojo.Name[L12h] + "　】　　　" + "\n" + "\n";			//ラベル最大
				}
				if(Lm1 == 4){
					sM1 ="　　　【　" + UDB.UDB12Hojo.Name[L12h] + "　】　　　" + "\n" + "\n";			//ラベル最大
				}
				break;
			}
		}
		
		// CDB06Sozai rows are read in order and a SozaiID of 0 ends the list, so rows after the
		// first zero are never shown.
		Lp1 = (short)CDB.CDB06Sozai.SozaiID.Length;
		
		for(short L12h = 0; L12h < Lp1; L12h++){
			if(CDB.CDB06Sozai.SozaiID[L12h] == 0){					//素材なしで処理終了
				break;
			}
			
			if(CDB.CDB06Sozai.Bunrui[L12h] == optSW){
				
				short n1 = CDB.CDB06Sozai.SozaiID[L12h];
				// The held material's ID is mapped to its row in the UDB08Sozai master table to
				// fetch its display name.
				short sP103 = (short)System.Array.IndexOf(UDB.UDB08Sozai.ID , n1);
				
				
				
				// Padding with ten full-width spaces and then cutting to ten characters gives a
				// fixed-width name column: short names are padded and long ones truncated.
				string sS10 = UDB.UDB08Sozai.KName[sP103] + "　　　　　　　　　　";		//１０文字
				string sS100 = string.Empty;
				
				sS10 = sS10.Substring( 0 , 10 );									//１０文字
				
				// The ifs run in sequence and the last true one wins, so the count is
				// right-aligned: 7 gives three spaces plus "7個", 42 gives two spaces plus "42個",
				// and 350 gives one space plus "350個".
				if(CDB.CDB06Sozai.Kosu[L12h] < 1000){
					sS100 = sS10 + " " + CDB.CDB06Sozai.Kosu[L12h] + "個";
				}
				if(CDB.CDB06Sozai.Kosu[L12h] < 100){
					sS100 = sS10 + "  " + CDB.CDB06Sozai.Kosu[L12h] + "個";
				}
				
				if(CDB.CDB06Sozai.Kosu[L12h] < 10){
					sS100 = sS10 + "   " + CDB.CDB06Sozai.Kosu[L12h] + "個";
				}
				
				sS1 = sS1 + sS100 + "\n";
			}
		}
		
		// If no row matched the category, a placeholder line replaces the empty list.
		if(sS1 == string.Empty){
			sS1 = "\n" + " ＊該当素材はありません＊";
		}
		
		
		GameObject.Find("SziTxt").guiText.text = sM1 + sS1;
		
	}
	
	
	
	
	//
	//	素材一覧表示データ表示消去
	//
	private void SozaiDispEraser(){
		
		GameObject.Find("CameraSub").camera.enabled = false;		//サブカメラA OFF
		GameObject.Find("SozaiWaku").layer = 0;						//素材枠レイヤー
		GameObject.Find("Cursor150").layer = 0;						//カーソルレイヤー

		GameObject.Find("SozaiWaku").transform.position = new Vector3(0,100,100);
		GameObject.Find("Cursor150").transform.position = new Vector3(-150,180,100);
		
		
		// All nine labels get the same pixelOffset, overwriting the placement from
		// SozaiDispPosSetting.
		GameObject.Find("Szi01").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Szi02").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Szi03").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Szi04").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Szi05").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Szi06").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Szi07").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Szi08").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Szi09").guiText.pixelOffset = new Vector2(-99,-99);
		
		return;
	}
	
	//
	//	素材表示消去（テキストのみ）
	//
	private void SozaiDispEraserTextOnly(){
		
		// Unlike SozaiDispEraser, this leaves CameraSub enabled and puts ErrPoint on layer 28
		// instead of 0.
		GameObject.Find("CameraSub").camera.enabled = true;			//サブカメラA ON
		GameObject.Find("SozaiWaku1").layer = 0;					//素材枠１レイヤー
		GameObject.Find("ErrPoint").layer = 28;						//エラー表示レイヤー
		GameObject.Find("SziTxt").guiText.text = string.Empty;
		
		GameObject.Find("SozaiWaku1").transform.position = new Vector3(0,-15,100);
		GameObject.Find("ErrPoint").transform.position = new Vector3(0,2000,110);
		
		GameObject.Find("SziTxt").guiText.pixelOffset = new Vector2(-99,-99);
		
	}
	
	
	
	//
	//	素材一覧表示色メソッド
	//
	private void SozaiDispColor(){
		
		// Index k holds the number of rows whose Bunrui is k+1. The scan covers the whole array,
		// not stopping at a zero SozaiID, and Bunrui values outside 1–8 are not counted.
		short[] n1 = new short[8];			//Bunruiの分類ごとに該当数を加算
		
		short Lp1 = (short)CDB.CDB06Sozai.SozaiID.Length;
		
		for(short L06s = 0; L06s < Lp1; L06s++){
			if(CDB.CDB06Sozai.Bunrui[L06s] == 1){
				n1[0]++;
			}
			if(CDB.CDB06Sozai.Bunrui[L06s] == 2){
				n1[1]++;
			}
			if(CDB.CDB06Sozai.Bunrui[L06s] == 3){
				n1[2]++;
			}
			if(CDB.CDB06Sozai.Bunrui[L06s] == 4){
				n1[3]++;
			}
			if(CDB.CDB06Sozai.Bunrui[L06s] == 5){
				n1[4]++;
			}
			if(CDB.CDB06Sozai.Bunrui[L06s] == 6){
				n1[5]++;
			}
			if(CDB.CDB06Sozai.Bunrui[L06s] == 7){
				n1[6]++;
			}
			if(CDB.CDB06Sozai.Bunrui[L06s] == 8){
				n1[7]++;
			}
		}
		
		//加算結果が０なら表示カラーを代入
		if(n1[0] <= 0){
			// Only empty categories are recoloured with KDB.Iro[4], and non-empty ones keep their
			// current colour. Szi09 has no category count here, so it is never recoloured.
			GameObject.Find("Szi01").guiText.material.color = KDB.Iro[4];
		}
		if(n1[1] <= 0){
			GameObject.Find("Szi02").guiText.material.color = KDB.Iro[4];
		}
		if(n1[2] <= 0){
			GameObject.Find("Szi03").guiText.material.color = KDB.Iro[4];
		}
		
		if(n1[3] <= 0){
			GameObject.Find("Szi04").guiText.material.color = KDB.Iro[4];
		}
		if(n1[4] <= 0){
			GameObject.Find("Szi05").guiText.material.color = KDB.Iro[4];
		}
		if(n1[5] <= 0){
			GameObject.Find("Szi06").guiText.material.color = KDB.Iro[4];
		}
		
		if(n1[6] <= 0){
			GameObject.Find("Szi07").guiText.material.color = KDB.Iro[4];
		}
		if(n1[7] <= 0){
			GameObject.Find("Szi08").guiText.material.color = KDB.Iro[4];
		}
	}
	
	
	//
	//	素材表表示ボタン位置
	//
	private void SozaiHyoButtonPos(){
		// Builds one comma-separated string of all 36 rectangle values in button order, each
		// followed by a comma. For example, the first button adds "255,100,150,80,". The result
		// goes into UDB.wkArea.wkAreaStr[0].
		string sS10 = string.Empty;
		sS10 = sS10 + Bsz01B[0] + "," + Bsz01B[1] + "," + Bsz01B[2] + "," + Bsz01B[3] + ",";
		sS10 = sS10 + Bsz02B[0] + "," + Bsz02B[1] + "," + Bsz02B[2] + "," + Bsz02B[3] + ",";
		sS10 = sS10 + Bsz03B[0] + "," + Bsz03B[1] + "," + Bsz03B[2] + "," + Bsz03B[3] + ",";
		
		sS10 = sS10 + Bsz04B[0] + "," + Bsz04B[1] + "," + Bsz04B[2] + "," + Bsz04B[3] + ",";
		sS10 = sS10 + Bsz05B[0] + "," + Bsz05B[1] + "," + Bsz05B[2] + "," + Bsz05B[3] + ",";
		sS10 = sS10 + Bsz06B[0] + "," + Bsz06B[1] + "," + Bsz06B[2] + "," + Bsz06B[3] + ",";
		
		sS10 = sS10 + Bsz07B[0] + "," + Bsz07B[1] + "," + Bsz07B[2] + "," + Bsz07B[3] + ",";
		sS10 = sS10 + Bsz08B[0] + "," + Bsz08B[1] + "," + Bsz08B[2] + "," + Bsz08B[3] + ",";
		sS10 = sS10 + Bsz09B[0] + "," + Bsz09B[1] + "," + Bsz09B[2] + "," + Bsz09B[3] + ",";
		
		UDB.wkArea.wkAreaStr[0] = sS10;
		
		return;
	}
	
	
}
