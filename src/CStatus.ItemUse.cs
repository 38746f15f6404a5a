/*
 * Decides which of eight item-menu buttons are enabled for one item and relabels some GUI texts to
 * match. Each call first resets the flags to a base layout. If UDB.Matagi.ID is 30, it applies a
 * separate bag layout and stops there. Otherwise, a uSikSW of 0 leaves the identify button on or
 * off depending on the party's assigned member. Any other uSikSW looks up the item's table by ID
 * range and checks its action against the party's floor.
 */
using UnityEngine;
using System;

public partial class CStatus : MonoBehaviour {

	/// <summary>
	/// One enable flag per menu button index 0–7: 1 means usable and 0 means disabled. The flags
	/// persist as a field after ItemUseSWChk fills them.
	/// </summary>
	private short[] wkUseSW = new short[8];

	private void ItemUseSWChk(
		short  uItmID,						// アイテムＩＤ				in
		short  uSikSW,						// 識別ＳＷ					in
		short  uSobSW						// ソーサリＳＷ				in
		) {

		short wkNum     = (short) 0;		// 添字保管エリア
		short wkI       = (short) 0;		// 作業エリア
		short wkActID   = (short) 0;		// アクションＩＤ
		short i_Act     = (short) 0;		// アクションの添字
		short inCamp    = (short) 0;		// キャンプ内での使用可否区分
		short inTown    = (short) 0;		// 町でのの使用可否区分
		short wSurPt    = (short) 0;		// 動作パーティの添字
		short wkSP      = (short) 0;		// 特殊効果
		short wFloorID  = (short) 0;		// 生存メンバの階ＩＤ
		short wkPCid    = (short) 0;		// マタギのＩＤ
		short wkPCsub   = (short) 0;		// マタギの添字
		short wkJ       = (short) 0;		// 作業エリア
	
		//****************************************
		// ショートカットボタンの使用可否判定
		//****************************************
	
		//*********************************************
		// かばんで操作する場合
		//*********************************************
	
		//メニューの不要なボタン(1,4,6,7)を使用不可に..
		for (wkI=0; wkI<8; wkI++) {
			// The flags are rebuilt on every call, so one item's result never leaks into the next.
			wkUseSW[wkI] = 1;
		}
		wkUseSW[1] = 0;
		wkUseSW[4] = 0;
		wkUseSW[6] = 0;
		wkUseSW[7] = 0;
	

		//マタギ「かばん」の場合
		if (UDB.Matagi.ID == 30) {

			// テキストを"預ける"に..
			GameObject.Find("Gui12B").guiText.text = "預ける";
			// メニュー編集
			wkUseSW[0] = 0;		// 「使う」ボタンを使用不能に..
			// In bag mode button 0 is turned off while buttons 1 and 4, normally off, are turned
			// on.
			wkUseSW[1] = 1;		// 「喰う」ボタンを使用可能に..
			wkUseSW[4] = 1;		// 「預ける」ボタンを使用可能に..

			// 識別の場合
			if (uSikSW == 1) {

				// 「調べる」に必要な"識別"ボタンを使用不能に..
				wkUseSW[5] = 0;

				// 道具袋の場合
				if (4000 <= uItmID && uItmID <= 4999) {
					// テキストを"格納"に..
					GameObject.Find("Gui15B").guiText.text = "格納";
					// "格納"ボタンを使用不能に..
					wkUseSW[3] = 0;
				} 

			}

			// "マタギかばん"の処理終了
			return;
		}
		//*********************************************
		// かばんの操作でない場合('D'で戦闘中も含む)
		//*********************************************
	
	
		//****************************************
		// <識別>ボタンの使用可否判定
		//****************************************
		
		if (uSikSW == 0) {
			
			// テキストを"全識別"に..
			GameObject.Find("Gui17B").guiText.text = "全識別";
		
			// SW[3] holds the active party ID. Its index in PTID selects that party's Tanto2 and
			// FloorID entries.
			wSurPt = CDB.CDB50ETC.SW[0x003];
		
			wkNum = (short) Array.IndexOf(CDB.CDB05Syozoku.PTID , wSurPt);
	
			wkPCid = CDB.CDB05Syozoku.Tanto2[wkNum];
		
			// An ID of 0 or below means no member is assigned, so identify stays on. Otherwise, if
			// all seven Jty values are zero (sum 0), button 5 is turned off; any nonzero sum
			// leaves the 1 set by the reset loop.
			if (wkPCid <= 0) {
				// 識別ボタンを使用可能に
				wkUseSW[5] = 1;
			} else {
				wkPCsub = (short) Array.IndexOf(CDB.CDB01PC.ID , wkPCid);
	
				wkJ = 0;
				wkJ += (short) ((CDB.CDB01PC.Jty01[wkPCsub])+
				                (CDB.CDB01PC.Jty03[wkPCsub])+
				                (CDB.CDB01PC.Jty05[wkPCsub])+
				                (CDB.CDB01PC.Jty06[wkPCsub])+
				                (CDB.CDB01PC.Jty07[wkPCsub])+
				                (CDB.CDB01PC.Jty08[wkPCsub])+
				                (CDB.CDB01PC.Jty09[wkPCsub]));
	
				if (wkJ == 0) {
					wkUseSW[5] = 0;
				}
			}
		}
		
		
		//****************************************
		// <使う>ボタンの使用可否判定
		//****************************************
		
		if (uSikSW != 0) {
		
			// テキストを"名称"に..
			GameObject.Find("Gui16B").guiText.text = "名称";
			// The identify button is disabled in this branch whatever the item.
			wkUseSW[5] = 0;

			// 道具袋の場合
			if (4000 <= uItmID && uItmID <= 4999) {
				// テキストを"格納"に..
				GameObject.Find("Gui15B").guiText.text = "格納";
			}
			
			// <<アイテム情報の取得>>

			// 道具袋以外の場合
			if ((uItmID < 4000)||(uItmID > 4999)) {
				GameObject.Find("Gui15B").guiText.text = "ＳＰ";
			}
		
			// 武器の場合
			if (0 <= uItmID && uItmID <= 2999) {
				// Only items from 0 to 2999 and from 3000 to 3999 are barred from "use". Their
				// ActID still feeds the action check below.
				wkNum = (short) Array.IndexOf(UDB.UDB06Buki.ID , (int)uItmID);
				wkActID = (short) UDB.UDB06Buki.ActID[wkNum];
				// A positive SP value here later disables button 3.
				wkSP    = (short) UDB.UDB06Buki.SP[wkNum];
				wkUseSW[0] = 0;															// "使う"ボタンを使用不可に
			}
			// 防具の場合
			if (3000 <= uItmID && uItmID <= 3999) {
				wkNum = (short) Array.IndexOf(UDB.UDB07Bougu.ID , (int)uItmID);
				wkActID = (short) UDB.UDB07Bougu.ActID[wkNum];
				wkSP    = (short) UDB.UDB07Bougu.SP[wkNum];
				wkUseSW[0] = 0;															// "使う"ボタンを使用不可に
			}
			// 道具袋の場合
			if (4000 <= uItmID && uItmID <= 4999) {
				wkUseSW[3] = 0;															// "格納"ボタンを使用不可に
			}
			// 消耗品の場合
			if(6000 <= uItmID && uItmID <= 6999) {
				wkNum = (short) Array.IndexOf(UDB.UDB10Item.ID , (int)uItmID);
				wkActID = (short) UDB.UDB10Item.ActID[wkNum];
			}

			// <<アイテム情報から使用不可判定>>

			// アクションが存在するなら
			if (0 < wkActID) {
				// wkActID stays 0 for bags and for IDs outside the listed ranges, such as
				// 5000–5999, so button 2 is left enabled for them.
				i_Act   = (short) Array.IndexOf(UDB.UDB05Action.ID , (int)wkActID);
				inCamp  = (short) UDB.UDB05Action.inCamp[i_Act];
				inTown  = (short) UDB.UDB05Action.inTown[i_Act];
				
				// パーティ情報を取得
				
				wSurPt = CDB.CDB50ETC.SW[0x003];
				wkNum = (short) Array.IndexOf(CDB.CDB05Syozoku.PTID , wSurPt);
				// A FloorID of 0 or below counts as town and 1 or above as dungeon. For example,
				// FloorID 3 with inCamp 1 disables button 2.
				wFloorID = (short) CDB.CDB05Syozoku.FloorID[wkNum];
				
				// 町にいる場合、町使用不可アクションの使用不可
				if ((wFloorID <= 0) && (inTown >= 1)) {
					wkUseSW[2] = 0;
				 }
				// ダンジョンにいる場合、ダンジョン使用不可アクションの使用不可
				if ((wFloorID >= 1) && (inCamp >= 1)) {
					wkUseSW[2] = 0;
				 }
				// もしアクションが使用不可で
				// マタギの状態値が１以上であるなら
				if (wkUseSW[2] == 0) {
					// ItemShort[0] is used as a PC ID. Unlike the identify check, Jty03 is left
					// out of the sum. A sum of 1 or more re-enables button 2.
					wkPCid = UDB.Matagi.ItemShort[0];
					wkPCsub = (short) Array.IndexOf(CDB.CDB01PC.ID , wkPCid);
					
					wkJ = 0;
					wkJ += (short) ((CDB.CDB01PC.Jty01[wkPCsub])+
					                (CDB.CDB01PC.Jty05[wkPCsub])+
					                (CDB.CDB01PC.Jty06[wkPCsub])+
					                (CDB.CDB01PC.Jty07[wkPCsub])+
					                (CDB.CDB01PC.Jty08[wkPCsub])+
					                (CDB.CDB01PC.Jty09[wkPCsub]));
						if (wkJ >= 1) {
						// 使用可能に戻す
						wkUseSW[2] = 1;
					}
				}
			}
			// 特殊効果使用可なら
			if (wkSP > 0) {
				// 格納不可とする
				wkUseSW[3] = 0;
			}

		}
	}
}
