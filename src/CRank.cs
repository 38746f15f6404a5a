/*
 * Draws and edits a six-row party formation panel. Each row is built from five GUI texts (suffixes
 * L, M, N, P and T), with a header text above, and a cursor and button rectangles are laid over
 * the rows. Party data comes from CDB.CDB05Syozoku and member stats from CDB.CDB01PC:
 * RankDispReady turns them into row text and colours, RankDispPosSetting places the texts and
 * frames, and RankDispDelete parks them again. The cursor methods read and clamp the shared
 * KDB.PtRankPos, while RankChange and RankChangeFB rewrite the party's slot and front/back arrays.
 * RankChangeEffect and RankButtonPos return their results through UDB.wkArea.wkAreaStr[0] and [1],
 * which each call overwrites.
 */
using UnityEngine;
using System;

/// <summary>
/// Holds no state of its own besides the constant layout tables below. Every method reads or writes
/// the static CDB, KDB and UDB tables and looks GUI objects up by name with GameObject.Find on each
/// call, so the scene objects must carry exactly these names.
/// </summary>
public class CRank : MonoBehaviour {

	// defines
	Vector2 GtPt0N = new Vector2(280, 590);
	
	/// <summary>
	/// Row 1 texts: L, M, N, P and T sit at x 225, 305, 440, 600 and 730, with N and P 4 units
	/// higher than the others. Each later row repeats the same x values 80 lower in y (530, 450,
	/// ..., 130), so a row differs from row 1 only in y.
	/// </summary>
	Vector2 GtPt1L = new Vector2(225, 530);
	Vector2 GtPt1M = new Vector2(305, 530);
	Vector2 GtPt1N = new Vector2(440, 534);
	Vector2 GtPt1P = new Vector2(600, 534);
	Vector2 GtPt1T = new Vector2(730, 530);
	
	Vector2 GtPt2L = new Vector2(225, 450);
	Vector2 GtPt2M = new Vector2(305, 450);
	Vector2 GtPt2N = new Vector2(440, 454);
	Vector2 GtPt2P = new Vector2(600, 454);
	Vector2 GtPt2T = new Vector2(730, 450);
	
	Vector2 GtPt3L = new Vector2(225, 370);
	Vector2 GtPt3M = new Vector2(305, 370);
	Vector2 GtPt3N = new Vector2(440, 374);
	Vector2 GtPt3P = new Vector2(600, 374);
	Vector2 GtPt3T = new Vector2(730, 370);
	
	Vector2 GtPt4L = new Vector2(225, 290);
	Vector2 GtPt4M = new Vector2(305, 290);
	Vector2 GtPt4N = new Vector2(440, 294);
	Vector2 GtPt4P = new Vector2(600, 294);
	Vector2 GtPt4T = new Vector2(730, 290);
	
	Vector2 GtPt5L = new Vector2(225, 210);
	Vector2 GtPt5M = new Vector2(305, 210);
	Vector2 GtPt5N = new Vector2(440, 214);
	Vector2 GtPt5P = new Vector2(600, 214);
	Vector2 GtPt5T = new Vector2(730, 210);
	
	/// <summary>
	/// Row 6 is the last; its y of 130 is 400 below row 1's 530, five steps of 80.
	/// </summary>
	Vector2 GtPt6L = new Vector2(225, 130);
	Vector2 GtPt6M = new Vector2(305, 130);
	Vector2 GtPt6N = new Vector2(440, 134);
	Vector2 GtPt6P = new Vector2(600, 134);
	Vector2 GtPt6T = new Vector2(730, 130);
	
	// ［メインメニュー画面］／［キャンプ開始画面］隊列名称表示位置データ
	Vector2 GtPtRt = new Vector2(480,  50);
	
	
	// ［キャンプ開始画面］／［隊列変更画面］ 先頭、隊列、縦、横、ウエイトを挿入／入替／任意
	float[] BRnk1L = new float[] {185,  65,  80, 80};
	/// <summary>
	/// Together with BRnk1L above, these are four-value button rectangles for row 1. The first
	/// values step 185, 265, 345, 685 and each third value (80, 80, 340, 90) equals the gap to the
	/// next first value, so the four buttons sit edge to edge from 185 to 775. Rows 2 to 6 repeat
	/// them with the second value 80 higher each time.
	/// </summary>
	float[] BRnk1M = new float[] {265,  65,  80, 80};
	float[] BRnk1N = new float[] {345,  65, 340, 80};
	float[] BRnk1T = new float[] {685,  65,  90, 80};
	
	float[] BRnk2L = new float[] {185, 145,  80, 80};
	float[] BRnk2M = new float[] {265, 145,  80, 80};
	float[] BRnk2N = new float[] {345, 145, 340, 80};
	float[] BRnk2T = new float[] {685, 145,  90, 80};
	
	float[] BRnk3L = new float[] {185, 225,  80, 80};
	float[] BRnk3M = new float[] {265, 225,  80, 80};
	float[] BRnk3N = new float[] {345, 225, 340, 80};
	float[] BRnk3T = new float[] {685, 225,  90, 80};
	
	float[] BRnk4L = new float[] {185, 305,  80, 80};
	float[] BRnk4M = new float[] {265, 305,  80, 80};
	float[] BRnk4N = new float[] {345, 305, 340, 80};
	float[] BRnk4T = new float[] {685, 305,  90, 80};
	
	float[] BRnk5L = new float[] {185, 385,  80, 80};
	float[] BRnk5M = new float[] {265, 385,  80, 80};
	float[] BRnk5N = new float[] {345, 385, 340, 80};
	float[] BRnk5T = new float[] {685, 385,  90, 80};
	
	/// <summary>
	/// Row 6 ends the split buttons at a second value of 465; BRnRet below sits one more step of 80
	/// lower, at 545.
	/// </summary>
	float[] BRnk6L = new float[] {185, 465,  80, 80};
	float[] BRnk6M = new float[] {265, 465,  80, 80};
	float[] BRnk6N = new float[] {345, 465, 340, 80};
	float[] BRnk6T = new float[] {685, 465,  90, 80};
	
	// ［隊列変更画面］ 終了
	float[] BRnRet = new float[] {185, 545, 590, 80};
	
	// ［隊列変更画面］ 全べり
	float[] BRnk1G = new float[] {185,  65, 590, 80};
	/// <summary>
	/// Whole-row rectangles, BRnk1G above included: the width of 590 equals 80+80+340+90, so each
	/// one covers the four split buttons of the same row. BRnRet spans the same width below row 6.
	/// </summary>
	float[] BRnk2G = new float[] {185, 145, 590, 80};
	float[] BRnk3G = new float[] {185, 225, 590, 80};
	float[] BRnk4G = new float[] {185, 305, 590, 80};
	float[] BRnk5G = new float[] {185, 385, 590, 80};
	float[] BRnk6G = new float[] {185, 465, 590, 80};
	
	/// <summary>
	/// Four 170 by 80 rectangles in a two-by-two grid, with columns at 310 and 480 (310 + 170) and
	/// rows at 180 and 260 (180 + 80).
	/// </summary>
	float[] BpTnt1 = new float[] {310, 180, 170, 80};
	float[] BpTnt2 = new float[] {310, 260, 170, 80};
	float[] BpTnt3 = new float[] {480, 180, 170, 80};
	float[] BpTnt4 = new float[] {480, 260, 170, 80};
	
	
	//----------
	// 概略仕様
	//		［隊列表示］
	//			キャンプ開始画面
	//			隊列変更画面（表示のみ。隊列入替えは行わない。）
	//		サブ
	//----------
	private void RankDispReady(short wPtID) {
		
		// Index of the party in the parallel CDB05Syozoku arrays; every later read uses it. A
		// party ID missing from PTID gives -1, and the method then returns before touching any GUI
		// text, so the previous display stays as it was.
		short wRnPs = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, wPtID);
		
		// Per-slot work arrays for the six rows: cFB holds the front/back label, wRnk the T-column
		// label, and wPTn and wPTa the three-line N and P texts. An empty cFB entry later means
		// the row keeps its placeholder.
		string[] cFB  = new string[] {"", "", "", "", "", ""};
		
		string[] wRnk = new string[] {"", "", "", "", "", ""};
		
		string[] wPTn = new string[] {"", "", "", "", "", ""};
		
		string[] wPTa = new string[] {"", "", "", "", "", ""};
		
		// Colour indices into KDB.Iro start at 0, so a member with no flagged condition is drawn
		// with KDB.Iro[0].
		short[] wNCl = new short[] {0, 0, 0, 0, 0, 0};
		
		if (wRnPs == -1) {
			return;
		}
		
		// A flag of 1 gives the F label and 2 gives the B label; any other value, such as 0,
		// leaves the label empty, and the row is then drawn as the placeholder.
		if (CDB.CDB05Syozoku.PC01FB[wRnPs] == 1) {
			cFB[0] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC01FB[wRnPs] == 2) {
			cFB[0] = "（Ｂ）";
		}
		
		if (CDB.CDB05Syozoku.PC02FB[wRnPs] == 1) {
			cFB[1] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC02FB[wRnPs] == 2) {
			cFB[1] = "（Ｂ）";
		}
		
		if (CDB.CDB05Syozoku.PC03FB[wRnPs] == 1) {
			cFB[2] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC03FB[wRnPs] == 2) {
			cFB[2] = "（Ｂ）";
		}
		
		if (CDB.CDB05Syozoku.PC04FB[wRnPs] == 1) {
			cFB[3] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC04FB[wRnPs] == 2) {
			cFB[3] = "（Ｂ）";
		}
		
		if (CDB.CDB05Syozoku.PC05FB[wRnPs] == 1) {
			cFB[4] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC05FB[wRnPs] == 2) {
			cFB[4] = "（Ｂ）";
		}
		
		if (CDB.CDB05Syozoku.PC06FB[wRnPs] == 1) {
			cFB[5] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC06FB[wRnPs] == 2) {
			cFB[5] = "（Ｂ）";
		}
		
		// Builds texts slot by slot and stops at the first slot whose member ID is zero or
		// negative, so members are expected to be packed from slot 1. Slots after that gap keep
		// their empty strings and colour 0.
		for (short ii = 0; ii <= 5; ii++) {
			short wRnCr = 0;
			
			short wPCNm;
			short wlen;
			
			string wPTnL = string.Empty;
			string wPTnM = string.Empty;
			string wClsL = string.Empty;
			
			if (ii == 0) {
				wRnCr = CDB.CDB05Syozoku.PC01[wRnPs];
			}
			if (ii == 1) {
				wRnCr = CDB.CDB05Syozoku.PC02[wRnPs];
			}
			if (ii == 2) {
				wRnCr = CDB.CDB05Syozoku.PC03[wRnPs];
			}
			if (ii == 3) {
				wRnCr = CDB.CDB05Syozoku.PC04[wRnPs];
			}
			if (ii == 4) {
				wRnCr = CDB.CDB05Syozoku.PC05[wRnPs];
			}
			if (ii == 5) {
				wRnCr = CDB.CDB05Syozoku.PC06[wRnPs];
			}
			if (wRnCr <= 0) {
				break;
			}
			
			// Row of this member in the CDB01PC tables; every stat below is read with it.
			wPCNm = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wRnCr);
			
			// Pads the name with nine full-width spaces and cuts it to nine characters, giving a
			// fixed-width first line. A four-character name becomes those four plus five spaces,
			// and a twelve-character name loses its last three.
			wPTnL = CDB.CDB01PC.Name[wPCNm] + "　　　　　　　　　";
			wPTnL = wPTnL.Substring (0, 9) + '\n';
			
			wPTnM = "Lv" + CDB.CDB01PC.Lv[wPCNm] + '\n';
			
			// The third line of the N text comes from CKansu.PcSzkClsStr with the member ID and 2;
			// wClsL is then reused for the status line further down.
			wClsL = CKansu.PcSzkClsStr(wRnCr, 2);
			
			wPTn[ii] = wPTnL + wPTnM + wClsL;
			
			// wDgt becomes the digit count of the larger of MaxHP and MaxMP, from 1 up to a cap of
			// 4, and all four numbers below are right-aligned to that width with half-width
			// spaces. Example: MaxHP 120 and MaxMP 8 give wDgt 3.
			short wDgt = 1;
			
			// Each threshold only raises wDgt, never lowers it, so the order of the HP and MP
			// checks does not change the result.
			if (CDB.CDB01PC.MaxHP[wPCNm] > 9) {
				if (wDgt < 2) {
					wDgt = 2;
				}
			}
			if (CDB.CDB01PC.MaxHP[wPCNm] > 99) {
				if (wDgt < 3) {
					wDgt = 3;
				}
			}
			if (CDB.CDB01PC.MaxHP[wPCNm] > 999) {
				if (wDgt < 4) {
					wDgt = 4;
				}
			}
			
			if (CDB.CDB01PC.MaxMP[wPCNm] > 9) {
				if (wDgt < 2) {
					wDgt = 2;
				}
			}
			if (CDB.CDB01PC.MaxMP[wPCNm] > 99) {
				if (wDgt < 3) {
					wDgt = 3;
				}
			}
			if (CDB.CDB01PC.MaxMP[wPCNm] > 999) {
				if (wDgt < 4) {
					wDgt = 4;
				}
			}
			
			// Pads NowHP on the left by wDgt minus its own length. In the example, NowHP 7 has
			// length 1, the difference is 2, and two spaces come before the 7. A difference
			// outside 0 to 3, as for a value longer than wDgt, matches no branch and leaves wPTnL
			// holding the name line built above.
			wlen = (short)((string.Empty + CDB.CDB01PC.NowHP[wPCNm]).Length);
			if (wDgt -  wlen == 0) {
				wPTnL = "ＨＰ：" + CDB.CDB01PC.NowHP[wPCNm] + "／";
			}
			if (wDgt -  wlen == 1) {
				wPTnL = "ＨＰ： " + CDB.CDB01PC.NowHP[wPCNm] + "／";
			}
			if (wDgt -  wlen == 2) {
				wPTnL = "ＨＰ：  " + CDB.CDB01PC.NowHP[wPCNm] + "／";
			}
			if (wDgt -  wlen == 3) {
				wPTnL = "ＨＰ：   " + CDB.CDB01PC.NowHP[wPCNm] + "／";
			}
			
			// Appends MaxHP padded the same way. With MaxHP 120 the difference is 0, so the line
			// reads as the HP label, two spaces, 7, the slash and 120.
			wlen = (short)((string.Empty + CDB.CDB01PC.MaxHP[wPCNm]).Length);
			if (wDgt -  wlen == 0) {
				wPTnL = wPTnL + CDB.CDB01PC.MaxHP[wPCNm];
			}
			if (wDgt -  wlen == 1) {
				wPTnL = wPTnL + " " + CDB.CDB01PC.MaxHP[wPCNm];
			}
			if (wDgt -  wlen == 2) {
				wPTnL = wPTnL + "  " + CDB.CDB01PC.MaxHP[wPCNm];
			}
			if (wDgt -  wlen == 3) {
				wPTnL = wPTnL + "   " + CDB.CDB01PC.MaxHP[wPCNm];
			}
			
			// Same padding for the MP line. With NowMP 8 and MaxMP 8, both numbers get two leading
			// spaces under wDgt 3, so the slash lines up with the one in the HP line.
			wlen = (short)((string.Empty + CDB.CDB01PC.NowMP[wPCNm]).Length);
			if (wDgt - wlen == 0) {
				wPTnM = "ＭＰ：" + CDB.CDB01PC.NowMP[wPCNm] + "／";
			}
			if (wDgt - wlen == 1) {
				wPTnM = "ＭＰ： " + CDB.CDB01PC.NowMP[wPCNm] + "／";
			}
			if (wDgt - wlen == 2) {
				wPTnM = "ＭＰ：  " + CDB.CDB01PC.NowMP[wPCNm] + "／";
			}
			if (wDgt - wlen == 3) {
				wPTnM = "ＭＰ：   " + CDB.CDB01PC.NowMP[wPCNm] + "／";
			}
			
			wlen = (short)((string.Empty + CDB.CDB01PC.MaxMP[wPCNm]).Length);
			if (wDgt -  wlen == 0) {
				wPTnM = wPTnM + CDB.CDB01PC.MaxMP[wPCNm];
			}
			if (wDgt -  wlen == 1) {
				wPTnM = wPTnM + " " + CDB.CDB01PC.MaxMP[wPCNm];
			}
			if (wDgt -  wlen == 2) {
				wPTnM = wPTnM + "  " + CDB.CDB01PC.MaxMP[wPCNm];
			}
			if (wDgt -  wlen == 3) {
				wPTnM = wPTnM + "   " + CDB.CDB01PC.MaxMP[wPCNm];
			}
			
			// Status checks run from Jty01 to Jty09, and each match overwrites the previous one,
			// so the highest-numbered flag above zero wins. For example, Jty04 and Jty07 both set
			// give the 死亡 label with colour index 9. Jty01 to Jty03 set index 0, the same as the
			// default.
			wClsL = "正常";
			if (CDB.CDB01PC.Jty01[wPCNm] > 0) {
				wClsL = "昏睡";
				wNCl[ii] = 0;
			}
			if (CDB.CDB01PC.Jty02[wPCNm] > 0) {
				wClsL = "沈黙";
				wNCl[ii] = 0;
			}
			if (CDB.CDB01PC.Jty03[wPCNm] > 0) {
				wClsL = "恐怖";
				wNCl[ii] = 0;
			}
			if (CDB.CDB01PC.Jty04[wPCNm] > 0) {
				wClsL = "猛毒";
				wNCl[ii] = 6;
			}
			if (CDB.CDB01PC.Jty05[wPCNm] > 0) {
				wClsL = "麻痺";
				wNCl[ii] = 7;
			}
			if (CDB.CDB01PC.Jty06[wPCNm] > 0) {
				wClsL = "石化";
				wNCl[ii] = 8;
			}
			if (CDB.CDB01PC.Jty07[wPCNm] > 0) {
				wClsL = "死亡";
				wNCl[ii] = 9;
			}
			if (CDB.CDB01PC.Jty08[wPCNm] > 0) {
				wClsL = "灰化";
				wNCl[ii] = 9;
			}
			if (CDB.CDB01PC.Jty09[wPCNm] > 0) {
				wClsL = "消失";
				wNCl[ii] = 9;
			}
			// The status word is padded with five full-width spaces and cut to eight characters:
			// three for the label, two for the word and three spaces.
			wClsL = "状態：" + wClsL + "　　　　　";
			
			// Only the first two P lines end in a newline, so the P text has exactly three lines,
			// matching the N text.
			wPTnL = wPTnL + '\n';
			wPTnM = wPTnM + '\n';
			
			wClsL = wClsL.Substring(0, 8);
			
			wPTa[ii] = wPTnL + wPTnM + wClsL;
			
			// T-column label: the dash placeholder unless the member ID equals the party's Tanto1
			// or Tanto2 entry. Tanto2 is checked last, so a member in both gets the 識別担当 label.
			wRnk[ii] = "───";
			if (CDB.CDB05Syozoku.Tanto1[wRnPs] == wRnCr) {
				wRnk[ii] = "罠担当";
			}
			if (CDB.CDB05Syozoku.Tanto2[wRnPs] == wRnCr) {
				wRnk[ii] = "識別担当";
			}
		}
		
		// 表示開始
		GameObject.Find("GuiPt0N").guiText.text = "【" + CDB.CDB05Syozoku.PTName[wRnPs] + "】";
		
		// Every row is first reset to placeholder texts and colour KDB.Iro[4]. Rows not refilled
		// below, such as empty slots, therefore show the placeholder instead of a member from an
		// earlier call.
		GameObject.Find("GuiPt1M").guiText.text = "（─）";
		
		GameObject.Find("GuiPt1M").guiText.text = "（─）";
		GameObject.Find("GuiPt2M").guiText.text = "（─）";
		GameObject.Find("GuiPt3M").guiText.text = "（─）";
		GameObject.Find("GuiPt4M").guiText.text = "（─）";
		GameObject.Find("GuiPt5M").guiText.text = "（─）";
		GameObject.Find("GuiPt6M").guiText.text = "（─）";
		
		// The placeholder starts and ends with a line break, so its text sits on the middle of the
		// three lines a member row uses.
		GameObject.Find("GuiPt1N").guiText.text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt2N").guiText.text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt3N").guiText.text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt4N").guiText.text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt5N").guiText.text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt6N").guiText.text = '\n' + "─── 不在 ───" + '\n' + " ";
		
		GameObject.Find("GuiPt1P").guiText.text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt2P").guiText.text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt3P").guiText.text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt4P").guiText.text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt5P").guiText.text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt6P").guiText.text = '\n' + "──────　" + '\n' + " ";
		
		GameObject.Find("GuiPt1T").guiText.text = "───";
		GameObject.Find("GuiPt2T").guiText.text = "───";
		GameObject.Find("GuiPt3T").guiText.text = "───";
		GameObject.Find("GuiPt4T").guiText.text = "───";
		GameObject.Find("GuiPt5T").guiText.text = "───";
		GameObject.Find("GuiPt6T").guiText.text = "───";
		
		// This method sets only the colour of the L texts, never their content.
		GameObject.Find("GuiPt1L").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt2L").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt3L").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt4L").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt5L").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt6L").guiText.material.color = (Color)KDB.Iro[4];

		GameObject.Find("GuiPt1M").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt2M").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt3M").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt4M").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt5M").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt6M").guiText.material.color = (Color)KDB.Iro[4];

		GameObject.Find("GuiPt1N").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt2N").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt3N").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt4N").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt5N").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt6N").guiText.material.color = (Color)KDB.Iro[4];

		GameObject.Find("GuiPt1P").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt2P").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt3P").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt4P").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt5P").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt6P").guiText.material.color = (Color)KDB.Iro[4];

		GameObject.Find("GuiPt1T").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt2T").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt3T").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt4T").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt5T").guiText.material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt6T").guiText.material.color = (Color)KDB.Iro[4];

		// A row is filled only when its front/back label is non-empty, so the flag array, not the
		// member array, decides what is shown. A flagged slot past the loop's first empty slot
		// gets the empty strings the arrays started with. All five texts of a filled row take the
		// status colour KDB.Iro[wNCl].
		if (cFB[0] != null && cFB[0] != string.Empty) {
			GameObject.Find("GuiPt1M").guiText.text = cFB[0];
			GameObject.Find("GuiPt1N").guiText.text = wPTn[0];
			GameObject.Find("GuiPt1P").guiText.text = wPTa[0];
			GameObject.Find("GuiPt1T").guiText.text = wRnk[0];
			
			GameObject.Find("GuiPt1L").guiText.material.color = (Color)KDB.Iro[wNCl[0]];
			GameObject.Find("GuiPt1M").guiText.material.color = (Color)KDB.Iro[wNCl[0]];
			GameObject.Find("GuiPt1N").guiText.material.color = (Color)KDB.Iro[wNCl[0]];
			GameObject.Find("GuiPt1P").guiText.material.color = (Color)KDB.Iro[wNCl[0]];
			GameObject.Find("GuiPt1T").guiText.material.color = (Color)KDB.Iro[wNCl[0]];
		}
		// Rows 2 to 6 repeat the row 1 step, each with its own array index.
		if (cFB[1] != null && cFB[1] != string.Empty) {
			GameObject.Find("GuiPt2M").guiText.text = cFB[1];
			GameObject.Find("GuiPt2N").guiText.text = wPTn[1];
			GameObject.Find("GuiPt2P").guiText.text = wPTa[1];
			GameObject.Find("GuiPt2T").guiText.text = wRnk[1];
			
			GameObject.Find("GuiPt2L").guiText.material.color = (Color)KDB.Iro[wNCl[1]];
			GameObject.Find("GuiPt2M").guiText.material.color = (Color)KDB.Iro[wNCl[1]];
			GameObject.Find("GuiPt2N").guiText.material.color = (Color)KDB.Iro[wNCl[1]];
			GameObject.Find("GuiPt2P").guiText.material.color = (Color)KDB.Iro[wNCl[1]];
			GameObject.Find("GuiPt2T").guiText.material.color = (Color)KDB.Iro[wNCl[1]];
		}
		if (cFB[2] != null && cFB[2] != string.Empty) {
			GameObject.Find("GuiPt3M").guiText.text = cFB[2];
			GameObject.Find("GuiPt3N").guiText.text = wPTn[2];
			GameObject.Find("GuiPt3P").guiText.text = wPTa[2];
			GameObject.Find("GuiPt3T").guiText.text = wRnk[2];
			
			GameObject.Find("GuiPt3L").guiText.material.color = (Color)KDB.Iro[wNCl[2]];
			GameObject.Find("GuiPt3M").guiText.material.color = (Color)KDB.Iro[wNCl[2]];
			GameObject.Find("GuiPt3N").guiText.material.color = (Color)KDB.Iro[wNCl[2]];
			GameObject.Find("GuiPt3P").guiText.material.color = (Color)KDB.Iro[wNCl[2]];
			GameObject.Find("GuiPt3T").guiText.material.color = (Color)KDB.Iro[wNCl[2]];
		}
		if (cFB[3] != null && cFB[3] != string.Empty) {
			GameObject.Find("GuiPt4M").guiText.text = cFB[3];
			GameObject.Find("GuiPt4N").guiText.text = wPTn[3];
			GameObject.Find("GuiPt4P").guiText.text = wPTa[3];
			GameObject.Find("GuiPt4T").guiText.text = wRnk[3];
			
			GameObject.Find("GuiPt4L").guiText.material.color = (Color)KDB.Iro[wNCl[3]];
			GameObject.Find("GuiPt4M").guiText.material.color = (Color)KDB.Iro[wNCl[3]];
			GameObject.Find("GuiPt4N").guiText.material.color = (Color)KDB.Iro[wNCl[3]];
			GameObject.Find("GuiPt4P").guiText.material.color = (Color)KDB.Iro[wNCl[3]];
			GameObject.Find("GuiPt4T").guiText.material.color = (Color)KDB.Iro[wNCl[3]];
		}
		if (cFB[4] != null && cFB[4] != string.Empty) {
			GameObject.Find("GuiPt5M").guiText.text = cFB[4];
			GameObject.Find("GuiPt5N").guiText.text = wPTn[4];
			GameObject.Find("GuiPt5P").guiText.text = wPTa[4];
			GameObject.Find("GuiPt5T").guiText.text = wRnk[4];
			
			GameObject.Find("GuiPt5L").guiText.material.color = (Color)KDB.Iro[wNCl[4]];
			GameObject.Find("GuiPt5M").guiText.material.color = (Color)KDB.Iro[wNCl[4]];
			GameObject.Find("GuiPt5N").guiText.material.color = (Color)KDB.Iro[wNCl[4]];
			GameObject.Find("GuiPt5P").guiText.material.color = (Color)KDB.Iro[wNCl[4]];
			GameObject.Find("GuiPt5T").guiText.material.color = (Color)KDB.Iro[wNCl[4]];
		}
		if (cFB[5] != null && cFB[5] != string.Empty) {
			GameObject.Find("GuiPt6M").guiText.text = cFB[5];
			GameObject.Find("GuiPt6N").guiText.text = wPTn[5];
			GameObject.Find("GuiPt6P").guiText.text = wPTa[5];
			GameObject.Find("GuiPt6T").guiText.text = wRnk[5];
			
			GameObject.Find("GuiPt6L").guiText.material.color = (Color)KDB.Iro[wNCl[5]];
			GameObject.Find("GuiPt6M").guiText.material.color = (Color)KDB.Iro[wNCl[5]];
			GameObject.Find("GuiPt6N").guiText.material.color = (Color)KDB.Iro[wNCl[5]];
			GameObject.Find("GuiPt6P").guiText.material.color = (Color)KDB.Iro[wNCl[5]];
			GameObject.Find("GuiPt6T").guiText.material.color = (Color)KDB.Iro[wNCl[5]];
		}
		
		// 表示終了
	}

	//----------
	// 概略仕様
	//		［隊列表示］
	//				定位置設計
	//		サブ
	//----------
	private void RankDispPosSetting(string HikStr) {
		
		// HikStr carries two comma-separated integers: a screen mode (iiA01) and a party ID
		// (iiA05). Int16.Parse throws on non-numeric text or on values outside the short range,
		// and a string with fewer than two fields throws IndexOutOfRangeException.
		string[] wHkS02 = HikStr.Split(new Char[] {','});
		short    iiA01  = Int16.Parse (wHkS02[0]);
		short    iiA05  = Int16.Parse (wHkS02[1]);
		
		// Mode 0 moves SakabaHaikei, SakabaWaku and PNmWk to z 100 and brings CampWaku to z -100;
		// z 100 is also where RankDispDelete puts frames it removes. Mode 1 does the same with its
		// own set and brings RankWaku forward. Any other mode moves no frames but still runs the
		// cursor and text placement below.
		if (iiA01 == 0) {
			GameObject.Find("SakabaHaikei").transform.position = new Vector3(0, 0, 100);
			GameObject.Find("SakabaWaku").transform.position	 = new Vector3(0, 0, 100);
			GameObject.Find("PNmWk").transform.position				 = new Vector3(0, 0, 100);
			
			GameObject.Find("CampWaku").transform.position		 = new Vector3(0, 0, -100);
			
			// メインメニュー
			GameObject.Find("TitleWk180").transform.position   = new Vector3(0, 295, -101);
			// TitleWk180 is set to layer 0 only in mode 0; mode 1 moves it to the same position
			// but leaves its layer unchanged.
			GameObject.Find("TitleWk180").layer = 0;

		}
		if (iiA01 == 1) {
			GameObject.Find("CampWaku").transform.position		 = new Vector3(0, 0, 100);
			GameObject.Find("SelectWaku").transform.position	 = new Vector3(0, 0, 100);
			GameObject.Find("PNmWk").transform.position				 = new Vector3(0, 0, 100);
			GameObject.Find("Cursor170").transform.position		 = new Vector3(0, 0, 100);
			
			GameObject.Find("RankWaku").transform.position		 = new Vector3(0, 0, -100);
			
			// メインメニュー
			GameObject.Find("TitleWk180").transform.position   = new Vector3(0, 295, -101);
		}
		
		// Places the cursor for the given party using the downward-skipping rules, so a
		// KDB.PtRankPos that points at an empty slot moves to the next filled slot or to position
		// 25.
		RankDispCursorSetDown(iiA05);
		
		// Hands each GUI text and its GtPt layout value to CPositionSet.GUItextPositionSetTantai.
		// These are the same objects RankDispDelete parks at pixel offset (-99, -99).
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt0N"), GtPt0N);
		
		// ＦＢ
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1L"), GtPt1L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1M"), GtPt1M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1N"), GtPt1N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1P"), GtPt1P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1T"), GtPt1T);
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2L"), GtPt2L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2M"), GtPt2M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2N"), GtPt2N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2P"), GtPt2P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2T"), GtPt2T);
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3L"), GtPt3L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3M"), GtPt3M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3N"), GtPt3N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3P"), GtPt3P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3T"), GtPt3T);
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4L"), GtPt4L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4M"), GtPt4M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4N"), GtPt4N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4P"), GtPt4P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4T"), GtPt4T);
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5L"), GtPt5L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5M"), GtPt5M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5N"), GtPt5N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5P"), GtPt5P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5T"), GtPt5T);
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6L"), GtPt6L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6M"), GtPt6M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6N"), GtPt6N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6P"), GtPt6P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6T"), GtPt6T);
		
		// ［メインメニュー画面］／［キャンプ開始画面］隊列名称表示位置データ
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt7R"), GtPtRt);
		
		return;
	}

	//----------
	// 概略仕様
	//		［隊列表示］
	//			隊列表示消去：［メインメニュー画面］／［キャンプ開始画面］／［隊列選択画面］／［隊列変更画面］
	//		サブ
	//----------
	private void RankDispDelete(short cDelSW) {
		
		// Parks every panel text, the header and GuiPt7R included, at pixel offset (-99, -99)
		// whatever cDelSW is. The switch only decides which frame objects are also moved to z 100.
		GameObject.Find("GuiPt0N").guiText.pixelOffset = new Vector2(-99, -99);
		
		GameObject.Find("GuiPt1L").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt1M").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt1N").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt1P").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt1T").guiText.pixelOffset = new Vector2(-99, -99);
		
		GameObject.Find("GuiPt2L").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt2M").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt2N").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt2P").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt2T").guiText.pixelOffset = new Vector2(-99, -99);
		
		GameObject.Find("GuiPt3L").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt3M").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt3N").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt3P").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt3T").guiText.pixelOffset = new Vector2(-99, -99);
		
		GameObject.Find("GuiPt4L").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt4M").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt4N").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt4P").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt4T").guiText.pixelOffset = new Vector2(-99, -99);
		
		GameObject.Find("GuiPt5L").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt5M").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt5N").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt5P").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt5T").guiText.pixelOffset = new Vector2(-99, -99);
		
		GameObject.Find("GuiPt6L").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt6M").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt6N").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt6P").guiText.pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt6T").guiText.pixelOffset = new Vector2(-99, -99);
		
		// ［メインメニュー画面］／［キャンプ開始画面］隊列名称表示位置データ
		GameObject.Find("GuiPt7R").guiText.pixelOffset = new Vector2(-99, -99);
		
		// cDelSW 1 removes the CampWaku frame and the TitleWk140 title; 2 removes RankWaku and
		// TitleWk180; any other value moves only the texts.
		if (cDelSW == 1) {
			// 「キャンプ開始」画面
			GameObject.Find("CampWaku").transform.position  = new Vector3(0, 0, 100);
		}
		if (cDelSW == 1) {
			// 「キャンプ開始（１／２）」を消去
			GameObject.Find("TitleWk140").transform.position = new Vector3(0, 295, 100);
		}
		
		if (cDelSW == 2) {
			// 「隊列確認」画面
			GameObject.Find("RankWaku").transform.position  = new Vector3(0, 0, 100);
		}
		if (cDelSW == 2) {
			// 「隊列確認」を消去
			GameObject.Find("TitleWk180").transform.position = new Vector3(0, 295, 100);
		}
		
	}

	//----------
	// 概略仕様
	//		［隊列表示］
	//			カーソル設定：［キャンプ開始画面］／［隊列選択画面］／［隊列変更画面］
	//		サブ
	//----------
	private void RankDispCursorSet(short cSetPTID) {
		
		// The party index is used without a check for -1, so cSetPTID must be present in PTID.
		// Only slots 2 to 6 are read below; slot 1 is treated as always filled.
		short wRnPs = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, cSetPTID);
		
		short PC02 = CDB.CDB05Syozoku.PC02[wRnPs];
		short PC03 = CDB.CDB05Syozoku.PC03[wRnPs];
		short PC04 = CDB.CDB05Syozoku.PC04[wRnPs];
		short PC05 = CDB.CDB05Syozoku.PC05[wRnPs];
		short PC06 = CDB.CDB05Syozoku.PC06[wRnPs];
		
		// Every cursor is first moved to z 100 and set to layer 0; at most one is then brought to
		// z -110 below.
		GameObject.Find("Cursor080").transform.position = new Vector3 (0, 0, 100);
		GameObject.Find("Cursor090").transform.position = new Vector3 (0, 0, 100);
		GameObject.Find("Cursor340").transform.position = new Vector3 (0, 0, 100);
		GameObject.Find("Cursor580").transform.position = new Vector3 (0, 0, 100);
		GameObject.Find("Cursor080").layer              = 0;
		GameObject.Find("Cursor090").layer              = 0;
		GameObject.Find("Cursor340").layer              = 0;
		GameObject.Find("Cursor580").layer              = 0;
		
		// KDB.PtRankPos numbers cursor cells column by column: 1 to 6 are rows 1 to 6 of the first
		// column, 7 to 12 the second, 13 to 18 the third, 19 to 24 the fourth, and 25 is a single
		// cell below. Checks run from slot 6 up to slot 2, so a position on an empty row climbs
		// one row per empty slot until it reaches a filled one. Example: a three-member party with
		// PtRankPos 12 goes 12, 11, 10, 9, which is row 3.
		if (PC06 == 0) {
			if (KDB.PtRankPos == 6) {
				KDB.PtRankPos  = 5;
			}
			if (KDB.PtRankPos == 12) {
				KDB.PtRankPos  = 11;
			}
			if (KDB.PtRankPos == 18) {
				KDB.PtRankPos  = 17;
			}
			if (KDB.PtRankPos == 24) {
				KDB.PtRankPos  = 23;
			}
		}
		if (PC05 == 0) {
			if (KDB.PtRankPos == 5) {
				KDB.PtRankPos  = 4;
			}
			if (KDB.PtRankPos == 11) {
				KDB.PtRankPos  = 10;
			}
			if (KDB.PtRankPos == 17) {
				KDB.PtRankPos  = 16;
			}
			if (KDB.PtRankPos == 23) {
				KDB.PtRankPos  = 22;
			}
		}
		if (PC04 == 0) {
			if (KDB.PtRankPos == 4) {
				KDB.PtRankPos  = 3;
			}
			if (KDB.PtRankPos == 10) {
				KDB.PtRankPos  = 9;
			}
			if (KDB.PtRankPos == 16) {
				KDB.PtRankPos  = 15;
			}
			if (KDB.PtRankPos == 22) {
				KDB.PtRankPos  = 21;
			}
		}
		if (PC03 == 0) {
			if (KDB.PtRankPos == 3) {
				KDB.PtRankPos  = 2;
			}
			if (KDB.PtRankPos == 9) {
				KDB.PtRankPos  = 8;
			}
			if (KDB.PtRankPos == 15) {
				KDB.PtRankPos  = 14;
			}
			if (KDB.PtRankPos == 21) {
				KDB.PtRankPos  = 20;
			}
		}
		if (PC02 == 0) {
			if (KDB.PtRankPos == 2) {
				KDB.PtRankPos  = 1;
			}
			if (KDB.PtRankPos == 8) {
				KDB.PtRankPos  = 7;
			}
			if (KDB.PtRankPos == 14) {
				KDB.PtRankPos  = 13;
			}
			if (KDB.PtRankPos == 20) {
				KDB.PtRankPos  = 19;
			}
		}
		
		// Cursor rows are 80 apart in y (210 down to -190), the same step as the button
		// rectangles. Positions 1 to 12 share Cursor080 at x -255 or -175, 13 to 18 use Cursor340,
		// 19 to 24 use Cursor090, and 25 uses Cursor580. A value outside 1 to 25 leaves every
		// cursor at z 100.
		if (KDB.PtRankPos == 1) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 210, -110);
		}
		if (KDB.PtRankPos == 2) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 130, -110);
		}
		if (KDB.PtRankPos == 3) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 050, -110);
		}
		if (KDB.PtRankPos == 4) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255,-030, -110);
		}
		if (KDB.PtRankPos == 5) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255,-110, -110);
		}
		if (KDB.PtRankPos == 6) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255,-190, -110);
		}
		
		if (KDB.PtRankPos == 7) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 210, -110);
		}
		if (KDB.PtRankPos == 8) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 130, -110);
		}
		if (KDB.PtRankPos == 9) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 050, -110);
		}
		if (KDB.PtRankPos == 10) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, -30, -110);
		}
		if (KDB.PtRankPos == 11) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175,-110, -110);
		}
		if (KDB.PtRankPos == 12) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175,-190, -110);
		}
		
		if (KDB.PtRankPos == 13) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, 210, -110);
		}
		if (KDB.PtRankPos == 14) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, 130, -110);
		}
		if (KDB.PtRankPos == 15) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, 050, -110);
		}
		if (KDB.PtRankPos == 16) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, -30, -110);
		}
		if (KDB.PtRankPos == 17) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, -110, -110);
		}
		if (KDB.PtRankPos == 18) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, -190, -110);
		}
		
		if (KDB.PtRankPos == 19) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 210, -110);
		}
		if (KDB.PtRankPos == 20) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 130, -110);
		}
		if (KDB.PtRankPos == 21) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 050, -110);
		}
		if (KDB.PtRankPos == 22) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -30, -110);
		}
		if (KDB.PtRankPos == 23) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -110, -110);
		}
		if (KDB.PtRankPos == 24) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -190, -110);
		}
		if (KDB.PtRankPos == 25) {
			GameObject.Find("Cursor580").transform.position = new Vector3(000, -267, -110);
		}
	}

	//----------
	// 概略仕様
	//		［隊列表示］
	//			カーソル設定 行方向：［キャンプ開始画面］／［隊列選択画面］／［隊列変更画面］
	//		サブ
	//----------
	private void RankDispCursorSetDown(short cSetPTID) {
		
		// Same party lookup and slot reads as RankDispCursorSet, but cursor layers are left as
		// they are, and a position on an empty row moves down instead of up.
		short wRnPs = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, cSetPTID);
		
		short PC02 = CDB.CDB05Syozoku.PC02[wRnPs];
		short PC03 = CDB.CDB05Syozoku.PC03[wRnPs];
		short PC04 = CDB.CDB05Syozoku.PC04[wRnPs];
		short PC05 = CDB.CDB05Syozoku.PC05[wRnPs];
		short PC06 = CDB.CDB05Syozoku.PC06[wRnPs];
		
		GameObject.Find("Cursor080").transform.position = new Vector3 (0, 0, 100);
		GameObject.Find("Cursor090").transform.position = new Vector3 (0, 0, 100);
		GameObject.Find("Cursor340").transform.position = new Vector3 (0, 0, 100);
		GameObject.Find("Cursor580").transform.position = new Vector3 (0, 0, 100);
		
		// Checks run from slot 2 to slot 6, so a position on an empty row slides down one row per
		// empty slot, and passing row 6 of any column turns it into 25. Example: a two-member
		// party with PtRankPos 3 goes 3, 4, 5, 6 and then 25, which puts Cursor580 at y -267.
		if (PC02 == 0) {
			if (KDB.PtRankPos == 2) {
				KDB.PtRankPos  = 3;
			}
			if (KDB.PtRankPos == 8) {
				KDB.PtRankPos  = 9;
			}
			if (KDB.PtRankPos == 14) {
				KDB.PtRankPos  = 15;
			}
			if (KDB.PtRankPos == 20) {
				KDB.PtRankPos  = 21;
			}
		}
		if (PC03 == 0) {
			if (KDB.PtRankPos == 3) {
				KDB.PtRankPos  = 4;
			}
			if (KDB.PtRankPos == 9) {
				KDB.PtRankPos  = 10;
			}
			if (KDB.PtRankPos == 15) {
				KDB.PtRankPos  = 16;
			}
			if (KDB.PtRankPos == 21) {
				KDB.PtRankPos  = 22;
			}
		}
		if (PC04 == 0) {
			if (KDB.PtRankPos == 4) {
				KDB.PtRankPos  = 5;
			}
			if (KDB.PtRankPos == 10) {
				KDB.PtRankPos  = 11;
			}
			if (KDB.PtRankPos == 16) {
				KDB.PtRankPos  = 17;
			}
			if (KDB.PtRankPos == 22) {
				KDB.PtRankPos  = 23;
			}
		}
		if (PC05 == 0) {
			if (KDB.PtRankPos == 5) {
				KDB.PtRankPos  = 6;
			}
			if (KDB.PtRankPos == 11) {
				KDB.PtRankPos  = 12;
			}
			if (KDB.PtRankPos == 17) {
				KDB.PtRankPos  = 18;
			}
			if (KDB.PtRankPos == 23) {
				KDB.PtRankPos  = 24;
			}
		}
		if (PC06 == 0) {
			if (KDB.PtRankPos == 6 || KDB.PtRankPos == 12 || KDB.PtRankPos == 18
				                     || KDB.PtRankPos == 24) {
				KDB.PtRankPos  = 25;

				GameObject.Find("Cursor580").transform.position = new Vector3(000, -267, -110);
			}
		}

		
		// Same cell-to-cursor coordinate table as in RankDispCursorSet; a coordinate changed in
		// one table needs the same change in the other.
		if (KDB.PtRankPos == 1) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 210, -110);
		}
		if (KDB.PtRankPos == 2) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 130, -110);
		}
		if (KDB.PtRankPos == 3) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 050, -110);
		}
		if (KDB.PtRankPos == 4) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255,-030, -110);
		}
		if (KDB.PtRankPos == 5) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255,-110, -110);
		}
		if (KDB.PtRankPos == 6) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255,-190, -110);
		}
		
		if (KDB.PtRankPos == 7) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 210, -110);
		}
		if (KDB.PtRankPos == 8) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 130, -110);
		}
		if (KDB.PtRankPos == 9) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 050, -110);
		}
		if (KDB.PtRankPos == 10) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, -30, -110);
		}
		if (KDB.PtRankPos == 11) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175,-110, -110);
		}
		if (KDB.PtRankPos == 12) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175,-190, -110);
		}
		
		if (KDB.PtRankPos == 13) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, 210, -110);
		}
		if (KDB.PtRankPos == 14) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, 130, -110);
		}
		if (KDB.PtRankPos == 15) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, 050, -110);
		}
		if (KDB.PtRankPos == 16) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, -30, -110);
		}
		if (KDB.PtRankPos == 17) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, -110, -110);
		}
		if (KDB.PtRankPos == 18) {
			GameObject.Find("Cursor340").transform.position = new Vector3(035, -190, -110);
		}
		
		if (KDB.PtRankPos == 19) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 210, -110);
		}
		if (KDB.PtRankPos == 20) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 130, -110);
		}
		if (KDB.PtRankPos == 21) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 050, -110);
		}
		if (KDB.PtRankPos == 22) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -30, -110);
		}
		if (KDB.PtRankPos == 23) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -110, -110);
		}
		if (KDB.PtRankPos == 24) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -190, -110);
		}
		if (KDB.PtRankPos == 25) {
			GameObject.Find("Cursor580").transform.position = new Vector3(000, -267, -110);
		}
		
	}
	
	//----------
	// 概略仕様
	//		［隊列表示］
	//			隊列の変更： ［キャンプ開始画面］／［隊列選択画面］／［隊列変更画面］
	//		サブ
	//----------
	private void RankChange(string RankChangeStr) {
		
		// RankChangeStr holds four comma-separated integers: party ID, action, target slot and
		// current slot. Parsing throws on fewer fields or on non-numeric text, even for action 1,
		// which never uses the fourth value.
		string[] wHkS02 = RankChangeStr.Split(new Char[] {','});
		short    wPtid  = Int16.Parse (wHkS02[0]);
		short    wRnTr  = Int16.Parse (wHkS02[1]);
		short    wRnSp  = Int16.Parse (wHkS02[2]);
		
		short    wRnCt  = Int16.Parse (wHkS02[3]);
		
		short    wPPs = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, wPtid);
		
		short wPCEp = 0;
		
		// Action 1 only recolours the target row's five texts with KDB.Iro[2] and changes no data.
		// The colour stays until something repaints the row, such as RankDispReady.
		if (wRnTr == 1 && wRnSp == 1) {
			GameObject.Find("GuiPt1L").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt1M").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt1N").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt1P").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt1T").guiText.material.color = (Color)KDB.Iro[2];
		}
		
		if (wRnTr == 1 && wRnSp == 2) {
			GameObject.Find("GuiPt2L").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt2M").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt2N").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt2P").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt2T").guiText.material.color = (Color)KDB.Iro[2];
		}
		
		if (wRnTr == 1 && wRnSp == 3) {
			GameObject.Find("GuiPt3L").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt3M").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt3N").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt3P").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt3T").guiText.material.color = (Color)KDB.Iro[2];
		}
		
		if (wRnTr == 1 && wRnSp == 4) {
			GameObject.Find("GuiPt4L").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt4M").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt4N").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt4P").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt4T").guiText.material.color = (Color)KDB.Iro[2];
		}
		
		if (wRnTr == 1 && wRnSp == 5) {
			GameObject.Find("GuiPt5L").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt5M").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt5N").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt5P").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt5T").guiText.material.color = (Color)KDB.Iro[2];
		}
		
		if (wRnTr == 1 && wRnSp == 6) {
			GameObject.Find("GuiPt6L").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt6M").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt6N").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt6P").guiText.material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt6T").guiText.material.color = (Color)KDB.Iro[2];
		}
		
		// Action 2 swaps the member IDs of the current slot (wRnCt) and the target slot (wRnSp) in
		// PC01 to PC06, with wPCEp holding the current slot's ID. Example: current 1 and target 4
		// put PC04's member into PC01 and PC01's into PC04. Equal slots match no inner branch.
		// Front/back flags and Tanto entries are not touched, so each flag stays with its slot
		// while the member moves.
		if (wRnTr == 2 && wRnCt == 1) {
			wPCEp = CDB.CDB05Syozoku.PC01[wPPs];
			if (wRnSp == 2) {
				CDB.CDB05Syozoku.PC01[wPPs] = CDB.CDB05Syozoku.PC02[wPPs];
				CDB.CDB05Syozoku.PC02[wPPs] = wPCEp;
			}
			if (wRnSp == 3) {
				CDB.CDB05Syozoku.PC01[wPPs] = CDB.CDB05Syozoku.PC03[wPPs];
				CDB.CDB05Syozoku.PC03[wPPs] = wPCEp;
			}
			if (wRnSp == 4) {
				CDB.CDB05Syozoku.PC01[wPPs] = CDB.CDB05Syozoku.PC04[wPPs];
				CDB.CDB05Syozoku.PC04[wPPs] = wPCEp;
			}
			if (wRnSp == 5) {
				CDB.CDB05Syozoku.PC01[wPPs] = CDB.CDB05Syozoku.PC05[wPPs];
				CDB.CDB05Syozoku.PC05[wPPs] = wPCEp;
			}
			if (wRnSp == 6) {
				CDB.CDB05Syozoku.PC01[wPPs] = CDB.CDB05Syozoku.PC06[wPPs];
				CDB.CDB05Syozoku.PC06[wPPs] = wPCEp;
			}
		}
		
		// Same swap with slot 2 as the current slot; each block leaves out its own index, so a
		// slot is never swapped with itself.
		if (wRnTr == 2 && wRnCt == 2) {
			
			wPCEp = CDB.CDB05Syozoku.PC02[wPPs];
			if (wRnSp == 1) {
				CDB.CDB05Syozoku.PC02[wPPs] = CDB.CDB05Syozoku.PC01[wPPs];
				CDB.CDB05Syozoku.PC01[wPPs] = wPCEp;
			}
			if (wRnSp == 3) {
				CDB.CDB05Syozoku.PC02[wPPs] = CDB.CDB05Syozoku.PC03[wPPs];
				CDB.CDB05Syozoku.PC03[wPPs] = wPCEp;
			}
			if (wRnSp == 4) {
				CDB.CDB05Syozoku.PC02[wPPs] = CDB.CDB05Syozoku.PC04[wPPs];
				CDB.CDB05Syozoku.PC04[wPPs] = wPCEp;
			}
			if (wRnSp == 5) {
				CDB.CDB05Syozoku.PC02[wPPs] = CDB.CDB05Syozoku.PC05[wPPs];
				CDB.CDB05Syozoku.PC05[wPPs] = wPCEp;
			}
			if (wRnSp == 6) {
				CDB.CDB05Syozoku.PC02[wPPs] = CDB.CDB05Syozoku.PC06[wPPs];
				CDB.CDB05Syozoku.PC06[wPPs] = wPCEp;
			}
		}
		
		if (wRnTr == 2 && wRnCt == 3) {
			
			wPCEp = CDB.CDB05Syozoku.PC03[wPPs];
			if (wRnSp == 1) {
				CDB.CDB05Syozoku.PC03[wPPs] = CDB.CDB05Syozoku.PC01[wPPs];
				CDB.CDB05Syozoku.PC01[wPPs] = wPCEp;
			}
			if (wRnSp == 2) {
				CDB.CDB05Syozoku.PC03[wPPs] = CDB.CDB05Syozoku.PC02[wPPs];
				CDB.CDB05Syozoku.PC02[wPPs] = wPCEp;
			}
			if (wRnSp == 4) {
				CDB.CDB05Syozoku.PC03[wPPs] = CDB.CDB05Syozoku.PC04[wPPs];
				CDB.CDB05Syozoku.PC04[wPPs] = wPCEp;
			}
			if (wRnSp == 5) {
				CDB.CDB05Syozoku.PC03[wPPs] = CDB.CDB05Syozoku.PC05[wPPs];
				CDB.CDB05Syozoku.PC05[wPPs] = wPCEp;
			}
			if (wRnSp == 6) {
				CDB.CDB05Syozoku.PC03[wPPs] = CDB.CDB05Syozoku.PC06[wPPs];
				CDB.CDB05Syozoku.PC06[wPPs] = wPCEp;
			}
		}
		
		if (wRnTr == 2 && wRnCt == 4) {
			
			wPCEp = CDB.CDB05Syozoku.PC04[wPPs];
			if (wRnSp == 1) {
				CDB.CDB05Syozoku.PC04[wPPs] = CDB.CDB05Syozoku.PC01[wPPs];
				CDB.CDB05Syozoku.PC01[wPPs] = wPCEp;
			}
			if (wRnSp == 2) {
				CDB.CDB05Syozoku.PC04[wPPs] = CDB.CDB05Syozoku.PC02[wPPs];
				CDB.CDB05Syozoku.PC02[wPPs] = wPCEp;
			}
			if (wRnSp == 3) {
				CDB.CDB05Syozoku.PC04[wPPs] = CDB.CDB05Syozoku.PC03[wPPs];
				CDB.CDB05Syozoku.PC03[wPPs] = wPCEp;
			}
			if (wRnSp == 5) {
				CDB.CDB05Syozoku.PC04[wPPs] = CDB.CDB05Syozoku.PC05[wPPs];
				CDB.CDB05Syozoku.PC05[wPPs] = wPCEp;
			}
			if (wRnSp == 6) {
				CDB.CDB05Syozoku.PC04[wPPs] = CDB.CDB05Syozoku.PC06[wPPs];
				CDB.CDB05Syozoku.PC06[wPPs] = wPCEp;
			}
		}
		
		if (wRnTr == 2 && wRnCt == 5) {
			
			wPCEp = CDB.CDB05Syozoku.PC05[wPPs];
			if (wRnSp == 1) {
				CDB.CDB05Syozoku.PC05[wPPs] = CDB.CDB05Syozoku.PC01[wPPs];
				CDB.CDB05Syozoku.PC01[wPPs] = wPCEp;
			}
			if (wRnSp == 2) {
				CDB.CDB05Syozoku.PC05[wPPs] = CDB.CDB05Syozoku.PC02[wPPs];
				CDB.CDB05Syozoku.PC02[wPPs] = wPCEp;
			}
			if (wRnSp == 3) {
				CDB.CDB05Syozoku.PC05[wPPs] = CDB.CDB05Syozoku.PC03[wPPs];
				CDB.CDB05Syozoku.PC03[wPPs] = wPCEp;
			}
			if (wRnSp == 4) {
				CDB.CDB05Syozoku.PC05[wPPs] = CDB.CDB05Syozoku.PC04[wPPs];
				CDB.CDB05Syozoku.PC04[wPPs] = wPCEp;
			}
			if (wRnSp == 6) {
				CDB.CDB05Syozoku.PC05[wPPs] = CDB.CDB05Syozoku.PC06[wPPs];
				CDB.CDB05Syozoku.PC06[wPPs] = wPCEp;
			}
		}
		
		if (wRnTr == 2 && wRnCt == 6) {
			
			wPCEp = CDB.CDB05Syozoku.PC06[wPPs];
			if (wRnSp == 1) {
				CDB.CDB05Syozoku.PC06[wPPs] = CDB.CDB05Syozoku.PC01[wPPs];
				CDB.CDB05Syozoku.PC01[wPPs] = wPCEp;
			}
			if (wRnSp == 2) {
				CDB.CDB05Syozoku.PC06[wPPs] = CDB.CDB05Syozoku.PC02[wPPs];
				CDB.CDB05Syozoku.PC02[wPPs] = wPCEp;
			}
			if (wRnSp == 3) {
				CDB.CDB05Syozoku.PC06[wPPs] = CDB.CDB05Syozoku.PC03[wPPs];
				CDB.CDB05Syozoku.PC03[wPPs] = wPCEp;
			}
			if (wRnSp == 4) {
				CDB.CDB05Syozoku.PC06[wPPs] = CDB.CDB05Syozoku.PC04[wPPs];
				CDB.CDB05Syozoku.PC04[wPPs] = wPCEp;
			}
			if (wRnSp == 5) {
				CDB.CDB05Syozoku.PC06[wPPs] = CDB.CDB05Syozoku.PC05[wPPs];
				CDB.CDB05Syozoku.PC05[wPPs] = wPCEp;
			}
		}
	}
	
	//----------
	// 概略仕様
	//		［隊列表示］
	//			隊列の変更（文字、位置表示演出）： ［キャンプ開始画面］／［隊列選択画面］／［隊列変更画面］
	//		サブ
	//----------
	private void RankChangeEffect(string RankChangeEffectStr) {
		
		// Five comma-separated integers: an effect switch (wRNib), the two row numbers to swap
		// (wRNSAp, wRNSCp), and the final y offsets for the first and second row (wRnSCp, wRNSEp).
		// Only the N and P texts of each row are used; L, M and T are not moved.
		string[] wHkS02 = RankChangeEffectStr.Split(new Char[] {','});
		short    wRNib  = Int16.Parse (wHkS02[0]);
		short    wRNSAp = Int16.Parse (wHkS02[1]);
		short    wRNSCp = Int16.Parse (wHkS02[2]);
		short    wRnSCp = Int16.Parse (wHkS02[3]);
		short    wRNSEp = Int16.Parse (wHkS02[4]);
		
		short[] Pos01 = new short[10];
		short[] Pos02 = new short[10];
		
		string[] GuiP01 = new string[] {"", ""};
		string[] GuiP02 = new string[] {"", ""};
		
		// Values of 10 or more are clamped to 9. Only 0 (animated) and 1 or more (immediate) reach
		// a branch, so a negative switch does nothing.
		if (wRNib >= 10) {
			wRNib = 9;
		}
		
		// A row number outside 1 to 6 leaves its pair of names as empty strings, and those empty
		// strings are what the GameObject.Find calls below receive.
		if (wRNSAp == 1) {
			GuiP01 = new string[] {"GuiPt1N", "GuiPt1P"};
		}
		if (wRNSAp == 2) {
			GuiP01 = new string[] {"GuiPt2N", "GuiPt2P"};
		}
		if (wRNSAp == 3) {
			GuiP01 = new string[] {"GuiPt3N", "GuiPt3P"};
		}
		if (wRNSAp == 4) {
			GuiP01 = new string[] {"GuiPt4N", "GuiPt4P"};
		}
		if (wRNSAp == 5) {
			GuiP01 = new string[] {"GuiPt5N", "GuiPt5P"};
		}
		if (wRNSAp == 6) {
			GuiP01 = new string[] {"GuiPt6N", "GuiPt6P"};
		}
		
		if (wRNSCp == 1) {
			GuiP02 = new string[] {"GuiPt1N", "GuiPt1P"};
		}
		if (wRNSCp == 2) {
			GuiP02 = new string[] {"GuiPt2N", "GuiPt2P"};
		}
		if (wRNSCp == 3) {
			GuiP02 = new string[] {"GuiPt3N", "GuiPt3P"};
		}
		if (wRNSCp == 4) {
			GuiP02 = new string[] {"GuiPt4N", "GuiPt4P"};
		}
		if (wRNSCp == 5) {
			GuiP02 = new string[] {"GuiPt5N", "GuiPt5P"};
		}
		if (wRNSCp == 6) {
			GuiP02 = new string[] {"GuiPt6N", "GuiPt6P"};
		}
		
		// Animated case: reads the current y offsets of both rows' N texts and builds ten
		// positions for each, moving toward the other by one ninth of the gap, truncated by
		// integer division. Example: rows at y 534 and 374 give a step of 160 / 9 = 17, so the
		// first row runs 534, 517, ... and the second 374, 391, .... Because of truncation, the
		// tenth entries are 381 and 527, not the exact swapped positions.
		if (wRNib == 0) {
			
			short StpS = 0;
			
			// 演出有り
			Pos01[0] = (short)GameObject.Find(GuiP01[0]).guiText.pixelOffset.y;
			Pos02[0] = (short)GameObject.Find(GuiP02[0]).guiText.pixelOffset.y;
			
			if (Pos01[0] > Pos02[0]) {
				StpS = (short)((Pos01[0] - Pos02[0]) / 9);
				for (short ii = 0; ii < 9; ii++) {
					Pos01[ii+1] = (short)(Pos01[ii] - StpS);
					Pos02[ii+1] = (short)(Pos02[ii] + StpS);
				}
			}
			
			// Reached only when the first branch did not run, since neither loop changes index 0.
			// Equal offsets give a step of 0 and ten identical values.
			if (Pos02[0] >= Pos01[0]) {
				
				StpS = (short)((Pos02[0] - Pos01[0]) / 9);
				for (short ii = 0; ii < 9; ii++) {
					Pos01[ii+1] = (short)(Pos01[ii] + StpS);
					Pos02[ii+1] = (short)(Pos02[ii] - StpS);
				}
			}
			
			// Writes indices 0 to 8 (nine values, each followed by a comma) for the first row into
			// wkAreaStr[0] and for the second into [1]; index 9 is computed but not written. In
			// the example above, the stored runs end at 398 and 510. This branch does not move any
			// text.
			UDB.wkArea.wkAreaStr[0] = string.Empty;
			UDB.wkArea.wkAreaStr[1] = string.Empty;
			
			for (short ii = 0; ii < 9; ii++) {
				UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + Pos01[ii] + "," ;
				UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + Pos02[ii] + "," ;
			}
		}
		
		// Immediate case: the first row's N and P texts go to y wRnSCp and the second row's to y
		// wRNSEp. Both rows keep the x offsets read from the first row's texts.
		if (wRNib >= 1) {
			
			// 演出無し
			Vector2    wRN01 = GameObject.Find(GuiP01[0]).guiText.pixelOffset;
			Vector2    wRN02 = GameObject.Find(GuiP01[1]).guiText.pixelOffset;
			
			// The x values come from the first row only, so the second row ends up in the same
			// column positions as the first.
			GameObject.Find(GuiP01[0]).guiText.pixelOffset = new Vector2(wRN01.x, wRnSCp);
			GameObject.Find(GuiP01[1]).guiText.pixelOffset = new Vector2(wRN02.x, wRnSCp);
			
			GameObject.Find(GuiP02[0]).guiText.pixelOffset = new Vector2(wRN01.x, wRNSEp);
			GameObject.Find(GuiP02[1]).guiText.pixelOffset = new Vector2(wRN02.x, wRNSEp);
			
		}
	}
	
	//----------
	// 概略仕様
	//		［隊列表示］
	//			隊列の変更（ＦＢ表示演出）： ［キャンプ開始画面］／［隊列選択画面］／［隊列変更画面］
	//		サブ
	//----------
	private void RankChangeFB(string RankChangeFBStr) {
		
		// Takes a party ID and a slot number and toggles that slot between front (1) and back (2)
		// in the PCnnFB arrays. Only slots 2 to 6 are handled; slot 1 and other numbers change
		// nothing. Switching slot n to front also sets every slot from 2 to n to front, and
		// switching it to back also sets every later slot with a non-zero flag to back, so front
		// slots always come before back ones.
		string[] wHkS02 = RankChangeFBStr.Split(new Char[] {','});
		short    wRnPid = Int16.Parse (wHkS02[0]);
		short    wRnPsn = Int16.Parse (wHkS02[1]);
		
		short    wPss  = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, wRnPid);
		
		// ＦＢ設定
		if (wRnPsn == 2 && CDB.CDB05Syozoku.PC02FB[wPss] == 2) {
			
			// Slot 2 has no earlier slots to pull forward, so a switch from back to front changes
			// only its own flag.
			CDB.CDB05Syozoku.PC02FB[wPss] = 1;
		}
		else if (wRnPsn == 2 && CDB.CDB05Syozoku.PC02FB[wPss] == 1) {
			
			// This runs only when the first test failed. Without the else, a flag just set to 1
			// would match this test and flip straight back to 2.
			CDB.CDB05Syozoku.PC02FB[wPss] = 2;
			if (CDB.CDB05Syozoku.PC03FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC03FB[wPss] = 2;
			}
			if (CDB.CDB05Syozoku.PC04FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC04FB[wPss] = 2;
			}
			if (CDB.CDB05Syozoku.PC05FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC05FB[wPss] = 2;
			}
			if (CDB.CDB05Syozoku.PC06FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC06FB[wPss] = 2;
			}
		}
		
		// Example: flags 1,1,1,2,2,0 for slots 1 to 6. Toggling slot 3 sets it to 2, leaves 4 and
		// 5 at 2 and slot 6 at 0, and gives 1,1,2,2,2,0. Toggling slot 5 afterwards sets slots 2
		// to 5 to 1, giving 1,1,1,1,1,0.
		if (wRnPsn == 3 && CDB.CDB05Syozoku.PC03FB[wPss] == 2) {
			
			CDB.CDB05Syozoku.PC02FB[wPss] = 1;
			CDB.CDB05Syozoku.PC03FB[wPss] = 1;
		}
		else if (wRnPsn == 3 && CDB.CDB05Syozoku.PC03FB[wPss] == 1) {
			
			CDB.CDB05Syozoku.PC03FB[wPss] = 2;
			if (CDB.CDB05Syozoku.PC04FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC04FB[wPss] = 2;
			}
			if (CDB.CDB05Syozoku.PC05FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC05FB[wPss] = 2;
			}
			if (CDB.CDB05Syozoku.PC06FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC06FB[wPss] = 2;
			}
		}
		
		if (wRnPsn == 4 && CDB.CDB05Syozoku.PC04FB[wPss] == 2) {
			
			CDB.CDB05Syozoku.PC02FB[wPss] = 1;
			CDB.CDB05Syozoku.PC03FB[wPss] = 1;
			CDB.CDB05Syozoku.PC04FB[wPss] = 1;
		}
		else if (wRnPsn == 4 && CDB.CDB05Syozoku.PC04FB[wPss] == 1) {
			
			CDB.CDB05Syozoku.PC04FB[wPss] = 2;
			if (CDB.CDB05Syozoku.PC05FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC05FB[wPss] = 2;
			}
			if (CDB.CDB05Syozoku.PC06FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC06FB[wPss] = 2;
			}
		}
		
		if (wRnPsn == 5 && CDB.CDB05Syozoku.PC05FB[wPss] == 2) {
			
			CDB.CDB05Syozoku.PC02FB[wPss] = 1;
			CDB.CDB05Syozoku.PC03FB[wPss] = 1;
			CDB.CDB05Syozoku.PC04FB[wPss] = 1;
			CDB.CDB05Syozoku.PC05FB[wPss] = 1;
		}
		else if (wRnPsn == 5 && CDB.CDB05Syozoku.PC05FB[wPss] == 1) {
			
			CDB.CDB05Syozoku.PC05FB[wPss] = 2;
			if (CDB.CDB05Syozoku.PC06FB[wPss] != 0) {
				CDB.CDB05Syozoku.PC06FB[wPss] = 2;
			}
		}
		
		// A flag of 0 matches neither test, so toggling an empty slot does nothing. The front
		// branch writes 1 to every earlier slot without checking those slots for 0.
		if (wRnPsn == 6 && CDB.CDB05Syozoku.PC06FB[wPss] == 2) {
			
			CDB.CDB05Syozoku.PC02FB[wPss] = 1;
			CDB.CDB05Syozoku.PC03FB[wPss] = 1;
			CDB.CDB05Syozoku.PC04FB[wPss] = 1;
			CDB.CDB05Syozoku.PC05FB[wPss] = 1;
			CDB.CDB05Syozoku.PC06FB[wPss] = 1;
		}
		else if (wRnPsn == 6 && CDB.CDB05Syozoku.PC06FB[wPss] == 1) {
			
			CDB.CDB05Syozoku.PC06FB[wPss] = 2;
		}
	}
	
	//----------
	// 概略仕様
	//		［隊列表示］
	//			隊列のボタン配置
	//		サブ
	//----------
	private void RankButtonPos() {
		
		// Turns the button rectangles into two comma-separated strings with four numbers per
		// rectangle, each number followed by a comma, the last one included. Float values are
		// converted with the current culture; all these values are whole numbers, so they print
		// without a decimal part.
		string wRK01 = string.Empty;
		string wRK02 = string.Empty;
		
		// 物／挿入
		wRK01 = wRK01 + BRnk1L[0] + "," + BRnk1L[1] + "," + BRnk1L[2] + "," + BRnk1L[3] + "," ;
		wRK01 = wRK01 + BRnk1M[0] + "," + BRnk1M[1] + "," + BRnk1M[2] + "," + BRnk1M[3] + "," ;
		wRK01 = wRK01 + BRnk1N[0] + "," + BRnk1N[1] + "," + BRnk1N[2] + "," + BRnk1N[3] + "," ;
		wRK01 = wRK01 + BRnk1T[0] + "," + BRnk1T[1] + "," + BRnk1T[2] + "," + BRnk1T[3] + "," ;
		
		wRK01 = wRK01 + BRnk2L[0] + "," + BRnk2L[1] + "," + BRnk2L[2] + "," + BRnk2L[3] + "," ;
		wRK01 = wRK01 + BRnk2M[0] + "," + BRnk2M[1] + "," + BRnk2M[2] + "," + BRnk2M[3] + "," ;
		wRK01 = wRK01 + BRnk2N[0] + "," + BRnk2N[1] + "," + BRnk2N[2] + "," + BRnk2N[3] + "," ;
		wRK01 = wRK01 + BRnk2T[0] + "," + BRnk2T[1] + "," + BRnk2T[2] + "," + BRnk2T[3] + "," ;
		
		wRK01 = wRK01 + BRnk3L[0] + "," + BRnk3L[1] + "," + BRnk3L[2] + "," + BRnk3L[3] + "," ;
		wRK01 = wRK01 + BRnk3M[0] + "," + BRnk3M[1] + "," + BRnk3M[2] + "," + BRnk3M[3] + "," ;
		wRK01 = wRK01 + BRnk3N[0] + "," + BRnk3N[1] + "," + BRnk3N[2] + "," + BRnk3N[3] + "," ;
		wRK01 = wRK01 + BRnk3T[0] + "," + BRnk3T[1] + "," + BRnk3T[2] + "," + BRnk3T[3] + "," ;
		
		wRK01 = wRK01 + BRnk4L[0] + "," + BRnk4L[1] + "," + BRnk4L[2] + "," + BRnk4L[3] + "," ;
		wRK01 = wRK01 + BRnk4M[0] + "," + BRnk4M[1] + "," + BRnk4M[2] + "," + BRnk4M[3] + "," ;
		wRK01 = wRK01 + BRnk4N[0] + "," + BRnk4N[1] + "," + BRnk4N[2] + "," + BRnk4N[3] + "," ;
		wRK01 = wRK01 + BRnk4T[0] + "," + BRnk4T[1] + "," + BRnk4T[2] + "," + BRnk4T[3] + "," ;
		
		wRK01 = wRK01 + BRnk5L[0] + "," + BRnk5L[1] + "," + BRnk5L[2] + "," + BRnk5L[3] + "," ;
		wRK01 = wRK01 + BRnk5M[0] + "," + BRnk5M[1] + "," + BRnk5M[2] + "," + BRnk5M[3] + "," ;
		wRK01 = wRK01 + BRnk5N[0] + "," + BRnk5N[1] + "," + BRnk5N[2] + "," + BRnk5N[3] + "," ;
		wRK01 = wRK01 + BRnk5T[0] + "," + BRnk5T[1] + "," + BRnk5T[2] + "," + BRnk5T[3] + "," ;
		
		wRK01 = wRK01 + BRnk6L[0] + "," + BRnk6L[1] + "," + BRnk6L[2] + "," + BRnk6L[3] + "," ;
		wRK01 = wRK01 + BRnk6M[0] + "," + BRnk6M[1] + "," + BRnk6M[2] + "," + BRnk6M[3] + "," ;
		wRK01 = wRK01 + BRnk6N[0] + "," + BRnk6N[1] + "," + BRnk6N[2] + "," + BRnk6N[3] + "," ;
		wRK01 = wRK01 + BRnk6T[0] + "," + BRnk6T[1] + "," + BRnk6T[2] + "," + BRnk6T[3] + "," ;

		// wRK01 ends up with 25 rectangles: the four split buttons of rows 1 to 6 in row order,
		// then BRnRet, for 100 numbers in all.
		wRK01 = wRK01 + BRnRet[0] + "," + BRnRet[1] + "," + BRnRet[2] + "," + BRnRet[3] + "," ;
		
		
		// 全テ
		wRK02 = wRK02 + BRnk1G[0] + "," + BRnk1G[1] + "," + BRnk1G[2] + "," + BRnk1G[3] + "," ;
		wRK02 = wRK02 + BRnk2G[0] + "," + BRnk2G[1] + "," + BRnk2G[2] + "," + BRnk2G[3] + "," ;
		wRK02 = wRK02 + BRnk3G[0] + "," + BRnk3G[1] + "," + BRnk3G[2] + "," + BRnk3G[3] + "," ;
		wRK02 = wRK02 + BRnk4G[0] + "," + BRnk4G[1] + "," + BRnk4G[2] + "," + BRnk4G[3] + "," ;
		wRK02 = wRK02 + BRnk5G[0] + "," + BRnk5G[1] + "," + BRnk5G[2] + "," + BRnk5G[3] + "," ;
		wRK02 = wRK02 + BRnk6G[0] + "," + BRnk6G[1] + "," + BRnk6G[2] + "," + BRnk6G[3] + "," ;

		// wRK02 holds 10 rectangles: the six whole-row rectangles, then the four BpTnt cells.
		wRK02 = wRK02 + BpTnt1[0] + "," + BpTnt1[1] + "," + BpTnt1[2] + "," + BpTnt1[3] + "," ;
		wRK02 = wRK02 + BpTnt2[0] + "," + BpTnt2[1] + "," + BpTnt2[2] + "," + BpTnt2[3] + "," ;
		wRK02 = wRK02 + BpTnt3[0] + "," + BpTnt3[1] + "," + BpTnt3[2] + "," + BpTnt3[3] + "," ;
		wRK02 = wRK02 + BpTnt4[0] + "," + BpTnt4[1] + "," + BpTnt4[2] + "," + BpTnt4[3] + "," ;
		
		// Both strings overwrite wkAreaStr[0] and [1], the same slots RankChangeEffect fills, so a
		// reader has to take them before either method runs again.
		UDB.wkArea.wkAreaStr[0] = wRK01;
		UDB.wkArea.wkAreaStr[1] = wRK02;
	}
}
