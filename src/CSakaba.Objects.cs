/*
 * Positions the GUI text, buttons, frames, cursors and arrow for each screen state of CSakaba, and
 * sets several captions and colours. ObjSet picks a screen layout by its OptSW code and reads
 * EnterSW and CtrlSW to choose between variants. ButtonSetItiran parses button rectangles from the
 * comma-separated strings in UDB.wkArea.wkAreaStr, applies them, and then clears those strings.
 * ButtonSLDPosSet derives slider cell values from the KDB control-button data and from element 5
 * of BLsb1L and BLstRt, so those arrays must already hold data when it runs.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour
{
	

	/// <summary>
	/// Each OptSW value has its own independent if-block rather than an else-if chain, so at most
	/// one block runs. Codes 1–9, 11 and 12 are handled, and any other value, such as 0 or 10,
	/// changes nothing. Every named object must exist and be active when this runs, because
	/// GameObject.Find returns null otherwise and the member access that follows would throw.
	/// </summary>
	private void ObjSet (short OptSW) {
		
		if (OptSW==1) {						//酒場メイン画面の表示位置の設定
			// Each text object is placed by CPositionSet using its paired position field. Moving a
			// layout's items to a new place means editing that field, not this call.
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00"),Gtp00T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01B"),Gtp01T);	//使用しない場合を考え２種類の
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02B"),Gtp02T);	//バックエンドオブジェクト
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03B"),Gtp03T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui04B"),Gtp04T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05B"),Gtp05T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06B"),Gtp06T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui07B"),Gtp07T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui08B"),Gtp08T);
			// Every button call here and below passes 0f as the second argument.
			CPositionSet.GUIButtonPositionSetting(Btp01T, 0f);	//CPositionSetより戻りを全て無しにして呼出し
			CPositionSet.GUIButtonPositionSetting(Btp02T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btp03T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btp04T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btp05T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btp06T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btp07T, 0f);
		}
		
		// Only the label and six line objects are placed for name entry. No buttons are set in
		// this mode.
		if (OptSW==2) {						//パーティー名の設定入力
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"),GNmLbl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"),GNm1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"),GNm2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"),GNm3Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"),GNm4Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"),GNm5Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"),GNm6Ps);
		}
		
		if (OptSW==3) {						//メニュー選択設定
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan1"),GpTnt1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan2"),GpTnt2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan3"),GpTnt3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan4"),GpTnt4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan5"),GpTnt5);				
		}
		
		if (OptSW==4) {						//登録画面
			// Only the z coordinate of Cursor580 changes, to 100. Its x and y are read back and
			// kept, so any horizontal placement made earlier survives.
			GameObject SelectWaku = GameObject.Find("Cursor580") as GameObject; 	//新規所属先と兼用
    		SelectWaku.transform.position = new Vector3(
						SelectWaku.transform.position.x,SelectWaku.transform.position.y,100);
			GameObject.Find("Cursor170").transform.position = new Vector3(-90, 60, 100);
			GameObject.Find("NameCube").transform.position = new Vector3(0, 140, -135);
			GameObject.Find("NameWaku").transform.position = new Vector3(0, 140, -130);
			// Cursor580 goes to layer 0 while the name-entry objects go to layer 10. Whatever
			// camera culls by layer then sees them as separate groups.
			GameObject.Find("Cursor580").layer = 0;				//新規所属先と兼用
			GameObject.Find("Cursor170").layer = 10;
			GameObject.Find("NameCube").layer = 10;
			GameObject.Find("NameWaku").layer = 10;
			GameObject.Find("Gui01").layer = 10;
			GameObject.Find("Gui02").layer = 10;
			GameObject.Find("Gui03").layer = 10;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01"),GtpNm1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02"),GtpNm2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03"),GtpNm3);
			CPositionSet.GUIButtonPositionSetting(BPnm1p, 0f);
			CPositionSet.GUIButtonPositionSetting(BPnm2p, 0f);
			CPositionSet.GUIButtonPositionSetting(BPnm3p, 0f);
			// Resets the name input focus to its first position each time the registration layout
			// is built.
			wkNameFocus = 0;
		}
		
		if (OptSW==5) {						//倉庫の入口
			// The header object Gui00 is shared across modes, and each mode that uses it rewrites
			// its caption.
			GameObject.Find("Gui00").guiText.text = "倉庫";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Suk01"),GSokT1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Suk02"),GSokT2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Suk03"),GSokT3);
			CPositionSet.GUIButtonPositionSetting(BSokT1, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokT2, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokT3, 0f);
		}
		
		if (OptSW==6) {						//倉庫預ける・引き出し入口
			// The header caption is set only for EnterSW 211 or 212. For any other EnterSW it
			// keeps its previous text, while the seven rows and buttons are still positioned.
			if (EnterSW==211) {
				GameObject.Find("Gui00").guiText.text = "預ける";
			}
			if (EnterSW==212) {
				GameObject.Find("Gui00").guiText.text = "引き出す";
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukMn01"),GSokP1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukMn02"),GSokP2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukMn03"),GSokP3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukMn04"),GSokP4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukMn05"),GSokP5);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukMn06"),GSokP6);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukMn07"),GSokP7);
			CPositionSet.GUIButtonPositionSetting(BSokP1, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokP2, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokP3, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokP4, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokP5, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokP6, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokP7, 0f);
		}
		
		if (OptSW==7) {						//会計
			// wkChYsno is the count returned by CDBSort.CDB12SoukoKazu. SokoSU is one less than
			// the length of CDB.CDB12Souko.sID. Both are shown as "count／capacity" in the item
			// row.
			short wkChYsno = CDBSort.CDB12SoukoKazu();
			short SokoSU = (short)(CDB.CDB12Souko.sID.Length-1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc01"),GSokA1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc02"),GSokA2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc03"),GSokA3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc04"),GSokA4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc05"),GSokA5);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc06"),GSokA6);
			// Only five buttons are placed here although six text rows are, so SukAc06 has a
			// position but no button rectangle in this mode.
			CPositionSet.GUIButtonPositionSetting(BSokA1, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokA2, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokA3, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokA4, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokA5, 0f);
			// SukAc07 is moved to pixel offset (-99,-99) in this mode. Mode 8 repositions it
			// through GSokB7.
			GameObject.Find("SukAc07").guiText.pixelOffset = new Vector2(-99,-99);
			// CtrlSW 44 is the deposit variant and 45 the withdraw variant. For any other CtrlSW,
			// the header and the SukAc02/03 captions keep their earlier text, while rows 04–07 are
			// still relabelled below.
			if (CtrlSW==44) {
				GameObject.Find("Gui00").guiText.text = "預ける";
				GameObject.Find("SukAc02").guiText.text = "道具を預ける（"+wkChYsno+"／"+SokoSU+"）";
				GameObject.Find("SukAc03").guiText.text = "お金を預ける";
				// The item row is recoloured with KDB.Iro[4] only when the count reaches or
				// exceeds the capacity, for example 20 of 20. Below that the colour is not touched
				// here, so it stays whatever it was last set to.
				if (wkChYsno>=SokoSU) {
					GameObject.Find("SukAc02").guiText.material.color = KDB.Iro[4];
				}
			}
			if (CtrlSW==45) {
				GameObject.Find("Gui00").guiText.text = "引き出す";
				GameObject.Find("SukAc02").guiText.text = "道具を引き出す（"+wkChYsno+"／"+SokoSU+"）";
				GameObject.Find("SukAc03").guiText.text = "お金を引き出す";
				// Only the first comma-separated field of the HaveItem2 result is compared.
				string [] wkCID = CKansu.HaveItem2(TsyRnkPCID,1).Split(',');
				if (wkCID[0]=="10") {	//空白のセル入力時のセルの格納値が10と仮定
					GameObject.Find("Cursor420").transform.position = new Vector3(0,-15,-140);
					GameObject.Find("SukAc02").guiText.material.color = KDB.Iro[4];
				}
				// This is the exact complement of the test above, so exactly one cursor position
				// and one colour always apply. "10" puts Cursor420 at y -15 with colour Iro[4];
				// anything else puts it at y 65 with colour Iro[0].
				if (wkCID[0]!="10") {
					GameObject.Find("Cursor420").transform.position = new Vector3(0,65,-140);
					GameObject.Find("SukAc02").guiText.material.color = KDB.Iro[0];
				}
			}
			// These captions are set for every CtrlSW. SukAc06 and SukAc07 both get the same back
			// label.
			GameObject.Find("SukAc04").guiText.text = "集金";
			GameObject.Find("SukAc05").guiText.text = "配分";
			GameObject.Find("SukAc06").guiText.text = "ひとつ戻る";
			GameObject.Find("SukAc07").guiText.text = "ひとつ戻る";
		}
		
		if (OptSW==8) {						//預ける・引き出す先リスト
			// Mode 8 reuses the SukAc02–06 objects from mode 7 and overwrites their captions with
			// category names. It then places them with the GSokB fields instead of the GSokA ones.
			GameObject.Find("SukAc02").guiText.text = "全て";
			GameObject.Find("SukAc03").guiText.text = "武器";
			GameObject.Find("SukAc04").guiText.text = "防具";
			GameObject.Find("SukAc05").guiText.text = "呪文書";
			GameObject.Find("SukAc06").guiText.text = "道具･素材";
			// SukAc01 keeps the same position field, GSokA1, as in mode 7. The other rows switch
			// to their GSokB counterparts.
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc01"),GSokA1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc02"),GSokB2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc03"),GSokB3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc04"),GSokB4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc05"),GSokB5);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc06"),GSokB6);
			// SukAc07 gets a real position here, undoing the (-99,-99) offset set in mode 7. Only
			// six buttons, BSokB1–6, are placed, so SukAc07 has no button rectangle in this mode.
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SukAc07"),GSokB7);
			CPositionSet.GUIButtonPositionSetting(BSokB1, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokB2, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokB3, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokB4, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokB5, 0f);
			CPositionSet.GUIButtonPositionSetting(BSokB6, 0f);
		}
		
		if (OptSW==9) {						//呪文修得・選択Wakuの位置指定
			GameObject.Find("Gui00").guiText.text = "呪文の修得";
			// SelectWaku is placed at z 100, MagicWaku at z -100 and Cursor210 at z -110. All
			// three share y 100, so the cursor sits just in front of the frame at the first row.
			GameObject.Find("SelectWaku").transform.position = new Vector3(0,100,100);
			GameObject.Find("MagicWaku").transform.position = new Vector3(0,100,-100);
			GameObject.Find("Cursor210").transform.position = new Vector3(-105,100,-110);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc01B"),GMgc01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc02B"),GMgc02);	//使用しない場合を考え２種類の
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc03B"),GMgc03);	//バックエンドオブジェクト
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc04B"),GMgc04);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc05B"),GMgc05);
			CPositionSet.GUIButtonPositionSetting(BMgc01, 0f);	//CPositionSetより戻りを全て無しにして呼出し
			CPositionSet.GUIButtonPositionSetting(BMgc02, 0f);
			CPositionSet.GUIButtonPositionSetting(BMgc03, 0f);
			CPositionSet.GUIButtonPositionSetting(BMgc04, 0f);
		}
		
		if (OptSW==11) {   //ステータス（呪文）の移動先と呪文戻り
			// Modes 11 and 12 are mirror images. Both turn on the CameraSub2 camera, put the arrow
			// on layer 12 and colour it Iro[0], then place the frame and cursor on opposite sides:
			// x 150 here and x -155 in mode 12.
			GameObject.Find("CameraSub2").camera.enabled=true;
			GameObject.Find("JuSyuWaku").transform.position = new Vector3(150,-15,-120);
			GameObject.Find("Cursor270").transform.position = new Vector3(150,225,-130);
			// In mode 11 the arrow is rotated 270° about z.
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,270);
			GameObject.Find("Arrow").renderer.material.color = KDB.Iro[0];
			GameObject.Find("Arrow").layer = 12;
			// The odd EnterSW codes 151, 153, 155, 157 and 159 map to arrow y values 150, 70, -10,
			// -90 and -170, stepping 80 down per code. For example, 155 gives y -10. Any other
			// EnterSW leaves the arrow where it was.
			if (EnterSW==151) {
				GameObject.Find("Arrow").transform.position = new Vector3(0,150,-150);
			}
			if (EnterSW==153) {
				GameObject.Find("Arrow").transform.position = new Vector3(0,70,-150);
			}
			if (EnterSW==155) {
				GameObject.Find("Arrow").transform.position = new Vector3(0,-10,-150);
			}
			if (EnterSW==157) {
				GameObject.Find("Arrow").transform.position = new Vector3(0,-90,-150);
			}
			if (EnterSW==159) {
				GameObject.Find("Arrow").transform.position = new Vector3(0,-170,-150);
			}
			// The seven GJum rows are placed with the Pr fields here and with the Pl fields in
			// mode 12, so the same objects serve both layouts.
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum01"),Gtp11Pr);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum02"),Gtp12Pr);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum03"),Gtp13Pr);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum04"),Gtp14Pr);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum05"),Gtp15Pr);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum06"),Gtp16Pr);	//使用しない場合を考え２種類の
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum07"),Gtp17Pr);	//バックエンドオブジェクト
			CPositionSet.GUIButtonPositionSetting(Bp11Pr, 0f);	//CPositionSetより戻りを全て無しにして呼出し
			CPositionSet.GUIButtonPositionSetting(Bp12Pr, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp13Pr, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp14Pr, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp15Pr, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp16Pr, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp17Pr, 0f);
		}
		
		if (OptSW==12) {   //ステータス（呪文）の移動先と呪文戻り(左右配置の逆)
			GameObject.Find("CameraSub2").camera.enabled=true;
			GameObject.Find("JuSyuWaku").transform.position = new Vector3(-155,-15,-120);
			GameObject.Find("Cursor270").transform.position = new Vector3(-155,225,-130);
			// In mode 12 the arrow is rotated (0,8,90) rather than 270° about z.
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,8,90);
			GameObject.Find("Arrow").renderer.material.color = KDB.Iro[0];
			GameObject.Find("Arrow").layer = 12;
			// In mode 12 only the even codes 152–160 are handled, with the same y steps as mode 11
			// but x -10. Odd codes reaching this block leave the arrow where it was.
			if (EnterSW==152) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10,150,-150);
			}
			if (EnterSW==154) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10,70,-150);
			}
			if (EnterSW==156) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10,-10,-150);
			}
			if (EnterSW==158) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10,-90,-150);
			}
			if (EnterSW==160) {
				GameObject.Find("Arrow").transform.position = new Vector3(-10,-170,-150);
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum01"),Gtp11Pl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum02"),Gtp12Pl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum03"),Gtp13Pl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum04"),Gtp14Pl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum05"),Gtp15Pl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum06"),Gtp16Pl);	//使用しない場合を考え２種類の
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GJum07"),Gtp17Pl);	//バックエンドオブジェクト
			CPositionSet.GUIButtonPositionSetting(Bp11Pl, 0f);	//CPositionSetより戻りを全て無しにして呼出し
			CPositionSet.GUIButtonPositionSetting(Bp12Pl, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp13Pl, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp14Pl, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp15Pl, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp16Pl, 0f);
			CPositionSet.GUIButtonPositionSetting(Bp17Pl, 0f);
		}
	}

	
//UDBの記載は必要な時のみとする。SetButtom/AreaButton/BackButtonの間。基本、ShopButtonPosition
	private void ButtonSetItiran (){						//３人のStatus状譜に必要なBottom
		// The three area strings must each hold comma-separated numbers, four per rectangle: 40
		// values in the first, 40 in the second and 24 in the third. Fewer fields make the
		// indexing throw IndexOutOfRangeException. A non-numeric field makes float.Parse throw
		// FormatException, and that parse follows the current culture's decimal separator.
		string [] ArrWrk1 = UDB.wkArea.wkAreaStr[0].Split(',');
		string [] ArrWrk2 = UDB.wkArea.wkAreaStr[1].Split(',');
		string [] ArrWrk3 = UDB.wkArea.wkAreaStr[2].Split(',');
		// Rectangle k of a string takes fields 4k to 4k+3 in order. For example, BLst02 is the
		// second rectangle, so it reads ArrWrk1[4] to ArrWrk1[7], and BLstS3 reads fields 36–39.
		BLst01[0] = float.Parse(ArrWrk1[0]);BLst01[1] = float.Parse(ArrWrk1[1]);//番号、英数、"LEFT"又は"RIGHT"
		BLst01[2] = float.Parse(ArrWrk1[2]);BLst01[3] = float.Parse(ArrWrk1[3]);//X軸始点終点、Y軸始点終点
		BLst02[0] = float.Parse(ArrWrk1[4]);BLst02[1] = float.Parse(ArrWrk1[5]);
		BLst02[2] = float.Parse(ArrWrk1[6]);BLst02[3] = float.Parse(ArrWrk1[7]);		
		BLst03[0] = float.Parse(ArrWrk1[8]);BLst03[1] = float.Parse(ArrWrk1[9]);
		BLst03[2] = float.Parse(ArrWrk1[10]);BLst03[3] = float.Parse(ArrWrk1[11]);		
		BLst04[0] = float.Parse(ArrWrk1[12]);BLst04[1] = float.Parse(ArrWrk1[13]);
		BLst04[2] = float.Parse(ArrWrk1[14]);BLst04[3] = float.Parse(ArrWrk1[15]);
		BLst05[0] = float.Parse(ArrWrk1[16]);BLst05[1] = float.Parse(ArrWrk1[17]);
		BLst05[2] = float.Parse(ArrWrk1[18]);BLst05[3] = float.Parse(ArrWrk1[19]);		
		BLst06[0] = float.Parse(ArrWrk1[20]);BLst06[1] = float.Parse(ArrWrk1[21]);
		BLst06[2] = float.Parse(ArrWrk1[22]);BLst06[3] = float.Parse(ArrWrk1[23]);
		BLstRt[0] = float.Parse(ArrWrk1[24]);BLstRt[1] = float.Parse(ArrWrk1[25]);
		BLstRt[2] = float.Parse(ArrWrk1[26]);BLstRt[3] = float.Parse(ArrWrk1[27]);		
		BLstS1[0] = float.Parse(ArrWrk1[28]);BLstS1[1] = float.Parse(ArrWrk1[29]);
		BLstS1[2] = float.Parse(ArrWrk1[30]);BLstS1[3] = float.Parse(ArrWrk1[31]);	
		BLstS2[0] = float.Parse(ArrWrk1[32]);BLstS2[1] = float.Parse(ArrWrk1[33]);
		BLstS2[2] = float.Parse(ArrWrk1[34]);BLstS2[3] = float.Parse(ArrWrk1[35]);		
		BLstS3[0] = float.Parse(ArrWrk1[36]);BLstS3[1] = float.Parse(ArrWrk1[37]);
		BLstS3[2] = float.Parse(ArrWrk1[38]);BLstS3[3] = float.Parse(ArrWrk1[39]);
		// Each rectangle is applied only after all ten from the first string are filled. Each one
		// is still passed separately with 0f.
		CPositionSet.GUIButtonPositionSetting(BLst01, 0f);	//CPositionSetより戻りを全て無しにして呼出し
		CPositionSet.GUIButtonPositionSetting(BLst02, 0f);
		CPositionSet.GUIButtonPositionSetting(BLst03, 0f);
		CPositionSet.GUIButtonPositionSetting(BLst04, 0f);
		CPositionSet.GUIButtonPositionSetting(BLst05, 0f);
		CPositionSet.GUIButtonPositionSetting(BLst06, 0f);
		CPositionSet.GUIButtonPositionSetting(BLstRt, 0f);
		CPositionSet.GUIButtonPositionSetting(BLstS1, 0f);
		CPositionSet.GUIButtonPositionSetting(BLstS2, 0f);
		CPositionSet.GUIButtonPositionSetting(BLstS3, 0f);
		// The second string fills ten rectangles in left/right pairs for five rows: BLsb1L from
		// fields 0–3, BLsb1R from 4–7, and so on up to BLsb5R from 36–39.
		BLsb1L[0] = float.Parse(ArrWrk2[0]);BLsb1L[1] = float.Parse(ArrWrk2[1]);//番号、英数(LEFT/RIGHT-上下)
		BLsb1L[2] = float.Parse(ArrWrk2[2]);BLsb1L[3] = float.Parse(ArrWrk2[3]);
		BLsb1R[0] = float.Parse(ArrWrk2[4]);BLsb1R[1] = float.Parse(ArrWrk2[5]);//X軸始点終点、Y軸始点終点
		BLsb1R[2] = float.Parse(ArrWrk2[6]);BLsb1R[3] = float.Parse(ArrWrk2[7]);
		BLsb2L[0] = float.Parse(ArrWrk2[8]);BLsb2L[1] = float.Parse(ArrWrk2[9]);
		BLsb2L[2] = float.Parse(ArrWrk2[10]);BLsb2L[3] = float.Parse(ArrWrk2[11]);
		BLsb2R[0] = float.Parse(ArrWrk2[12]);BLsb2R[1] = float.Parse(ArrWrk2[13]);
		BLsb2R[2] = float.Parse(ArrWrk2[14]);BLsb2R[3] = float.Parse(ArrWrk2[15]);
		BLsb3L[0] = float.Parse(ArrWrk2[16]);BLsb3L[1] = float.Parse(ArrWrk2[17]);
		BLsb3L[2] = float.Parse(ArrWrk2[18]);BLsb3L[3] = float.Parse(ArrWrk2[19]);
		BLsb3R[0] = float.Parse(ArrWrk2[20]);BLsb3R[1] = float.Parse(ArrWrk2[21]);
		BLsb3R[2] = float.Parse(ArrWrk2[22]);BLsb3R[3] = float.Parse(ArrWrk2[23]);
		BLsb4L[0] = float.Parse(ArrWrk2[24]);BLsb4L[1] = float.Parse(ArrWrk2[25]);
		BLsb4L[2] = float.Parse(ArrWrk2[26]);BLsb4L[3] = float.Parse(ArrWrk2[27]);
		BLsb4R[0] = float.Parse(ArrWrk2[28]);BLsb4R[1] = float.Parse(ArrWrk2[29]);
		BLsb4R[2] = float.Parse(ArrWrk2[30]);BLsb4R[3] = float.Parse(ArrWrk2[31]);
		BLsb5L[0] = float.Parse(ArrWrk2[32]);BLsb5L[1] = float.Parse(ArrWrk2[33]);
		BLsb5L[2] = float.Parse(ArrWrk2[34]);BLsb5L[3] = float.Parse(ArrWrk2[35]);
		BLsb5R[0] = float.Parse(ArrWrk2[36]);BLsb5R[1] = float.Parse(ArrWrk2[37]);
		BLsb5R[2] = float.Parse(ArrWrk2[38]);BLsb5R[3] = float.Parse(ArrWrk2[39]);
		CPositionSet.GUIButtonPositionSetting(BLsb1L, 0f);	//CPositionSetより戻りを全て無しにして呼出し
		CPositionSet.GUIButtonPositionSetting(BLsb1R, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsb2L, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsb2R, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsb3L, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsb3R, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsb4L, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsb4R, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsb5L, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsb5R, 0f);
		// The third string fills three left rectangles from fields 0–11, then three right ones
		// from 12–23. They are applied below alternately, left then right for each row.
		BLsEL1[0] = float.Parse(ArrWrk3[0]);BLsEL1[1] = float.Parse(ArrWrk3[1]);//Item選択に必要なBottom(LEFT)
		BLsEL1[2] = float.Parse(ArrWrk3[2]);BLsEL1[3] = float.Parse(ArrWrk3[3]);
		BLsEL2[0] = float.Parse(ArrWrk3[4]);BLsEL2[1] = float.Parse(ArrWrk3[5]);
		BLsEL2[2] = float.Parse(ArrWrk3[6]);BLsEL2[3] = float.Parse(ArrWrk3[7]);
		BLsEL3[0] = float.Parse(ArrWrk3[8]);BLsEL3[1] = float.Parse(ArrWrk3[9]);
		BLsEL3[2] = float.Parse(ArrWrk3[10]);BLsEL3[3] = float.Parse(ArrWrk3[11]);
		BLsER1[0] = float.Parse(ArrWrk3[12]);BLsER1[1] = float.Parse(ArrWrk3[13]);//Item選択に必要なBottom(RIGHT)
		BLsER1[2] = float.Parse(ArrWrk3[14]);BLsER1[3] = float.Parse(ArrWrk3[15]);
		BLsER2[0] = float.Parse(ArrWrk3[16]);BLsER2[1] = float.Parse(ArrWrk3[17]);
		BLsER2[2] = float.Parse(ArrWrk3[18]);BLsER2[3] = float.Parse(ArrWrk3[19]);
		BLsER3[0] = float.Parse(ArrWrk3[20]);BLsER3[1] = float.Parse(ArrWrk3[21]);
		BLsER3[2] = float.Parse(ArrWrk3[22]);BLsER3[3] = float.Parse(ArrWrk3[23]);
		CPositionSet.GUIButtonPositionSetting(BLsEL1, 0f);	//CPositionSetより戻りを全て無しにして呼出し
		CPositionSet.GUIButtonPositionSetting(BLsER1, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsEL2, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsER2, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsEL3, 0f);
		CPositionSet.GUIButtonPositionSetting(BLsER3, 0f);
        //CPositionSetの他プログラムに影響を及ぼさないように初期化
        //CPositionSetの他プログラムはUDB.wkArea.wkAreaStr[3]-4番目はUDBを使用しない宣言とみなす
        UDB.wkArea.wkAreaStr[0] = string.Empty;UDB.wkArea.wkAreaStr[1] = string.Empty;
        // Clearing happens only after all three strings were parsed and applied, and the fourth
        // slot is cleared too even though this method never reads it. If parsing throws partway,
        // the strings are not cleared.
        UDB.wkArea.wkAreaStr[2] = string.Empty;UDB.wkArea.wkAreaStr[3] = string.Empty;
	}
	
	/// <summary>
	/// Element 5 of BLsb1L and BLstRt is read here, but ButtonSetItiran writes only elements 0–3 of
	/// those arrays. The value used is whatever they already hold from other code.
	/// </summary>
	private void ButtonSLDPosSet (){									//ステータスが戻った場合の位置座標を修正
 //配列該当数値info:0-CtrlSlmTop/1-CtrlSlmBtm/2-CtrlHght/3-本体Right
 //該当配列はCllSLx/CllSLyの数値(４個づつ)
		if (KDB.KDB01CtrlImg.SW==1 || KDB.KDB01CtrlImg.SW==4) {
			// For KDB01CtrlImg.SW 1 or 4, slot 0 is the sum of elements 4 and 6 of Manu, and slot
			// 2 is Akey[4] minus that sum. For example, Manu[4]=10, Manu[6]=30 and Akey[4]=300
			// give 40 and 260. Slot 1 is always 0, and slot 3 comes from BLsb1L[5]. For an SW
			// outside 1–6, none of these blocks run and CllSLx keeps its earlier values.
			CllSLx[0]=KDB.KDB02CtrlBtn.Manu[ 4 ] + KDB.KDB02CtrlBtn.Manu[ 6 ] ;
			CllSLx[1]=0f;CllSLx[2]=KDB.KDB02CtrlBtn.Akey[ 4 ]-CllSLx[0];CllSLx[3]=BLsb1L[5];
		}
		// SW 2 or 5 uses Bkey for the start and Rkey[4] for the end. SW 3 or 6 mixes Manu for the
		// start with Rkey[4] for the end.
		if (KDB.KDB01CtrlImg.SW==2 || KDB.KDB01CtrlImg.SW==5) {
			CllSLx[0]=KDB.KDB02CtrlBtn.Bkey[ 4 ] + KDB.KDB02CtrlBtn.Bkey[ 6 ] ;
			CllSLx[1]=0f;CllSLx[2]=KDB.KDB02CtrlBtn.Rkey[ 4 ]-CllSLx[0];CllSLx[3]=BLsb1L[5];
		}
		if (KDB.KDB01CtrlImg.SW==3 || KDB.KDB01CtrlImg.SW==6) {
			CllSLx[0]=KDB.KDB02CtrlBtn.Manu[ 4 ] + KDB.KDB02CtrlBtn.Manu[ 6 ] ;
			CllSLx[1]=0f;CllSLx[2]=KDB.KDB02CtrlBtn.Rkey[ 4 ]-CllSLx[0];CllSLx[3]=BLsb1L[5];
		}
		//Vertical Top Sliderピクセルの編集
		if (KDB.KDB01CtrlImg.SW==1 || KDB.KDB01CtrlImg.SW==4) { 			//[1,4]-A/[2,5]-B/[3,6]Manu
			// Slots 0–2 of CllSLy are computed exactly as for CllSLx, so the two arrays differ
			// only in slot 3, which is BLstRt[5] here, and in the CtrlSW adjustment below.
			CllSLy[0]=KDB.KDB02CtrlBtn.Manu[ 4 ] + KDB.KDB02CtrlBtn.Manu[ 6 ] ;
			CllSLy[1]=0f;
			CllSLy[2]=KDB.KDB02CtrlBtn.Akey[ 4 ]-CllSLy[0];CllSLy[3]=BLstRt[5];
		}
		if (KDB.KDB01CtrlImg.SW==2 || KDB.KDB01CtrlImg.SW==5) {
			CllSLy[0]=KDB.KDB02CtrlBtn.Bkey[ 4 ] + KDB.KDB02CtrlBtn.Bkey[ 6 ] ;
			CllSLy[1]=0f;
			CllSLy[2]=KDB.KDB02CtrlBtn.Rkey[ 4 ]-CllSLy[0];CllSLy[3]=BLstRt[5];
		}
		if (KDB.KDB01CtrlImg.SW==3 || KDB.KDB01CtrlImg.SW==6) {
			CllSLy[0]=KDB.KDB02CtrlBtn.Manu[ 4 ] + KDB.KDB02CtrlBtn.Manu[ 6 ] ;
			CllSLy[1]=0f;
			CllSLy[2]=KDB.KDB02CtrlBtn.Rkey[ 4 ]-CllSLy[0];CllSLy[3]=BLstRt[5];
		}
		// This must come after the block above, because it rewrites slot 3 that the block just
		// set. With BLstRt[5]=400 and BLsb1L[5]=50, slot 1 becomes 50 and slot 3 becomes 350. For
		// CtrlSW below 32, slot 1 stays 0.
		if (CtrlSW>=32) {
			CllSLy[1]=BLsb1L[5];
			CllSLy[3]=CllSLy[3]-CllSLy[1];
		}
		///以下は、データ修正をしないで値を置き換える仕組みの物
		CllSLy[4]=CllSLy[0];CllSLx[4]=CllSLx[0];
		// The copy of slots 0–3 into 4–7 runs last, so slots 4–7 include the CtrlSW adjustment.
		// Both arrays need at least eight elements. When SW is outside 1–6, slots 4–7 repeat the
		// stale values already in 0–3.
		CllSLy[5]=CllSLy[1];CllSLx[5]=CllSLx[1];
		CllSLy[6]=CllSLy[2];CllSLx[6]=CllSLx[2];
		CllSLy[7]=CllSLy[3];CllSLx[7]=CllSLx[3];
	}
}
