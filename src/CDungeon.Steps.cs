/*
 * Runs the dungeon's per-step logic for the partial CDungeon MonoBehaviour. DgnOneRound runs after
 * each move: it resets the overlays, advances the step and day counters and checks for a party
 * wipe. It then reads the current floor's map row through DgnYYDataGet and acts on the code in the
 * party's cell, mostly by setting the shared CtrlSW, EnterSW, position and facing fields (cPtXX,
 * cPtYY, cPtMk) that the rest of the class acts on. Most helper calls go through Unity's
 * synchronous SendMessage and return their results in UDB.wkArea.wkAreaInt, so each slot is read
 * right after the call that fills it. DgnInfoCheck looks one and two map units ahead to show hints
 * or start door handling, and DgnIshinoNakaChk sets CtrlSW from where a party's stored position
 * lands. DgnToCamp and DgnToAutoMap store the position before loading another scene, and DgnFormat
 * resets the tagged wall objects and lights.
 */
using UnityEngine;

public partial class CDungeon : MonoBehaviour {

  void		DgnOneRound(){
  	// Every step starts from the normal view with the overlays hidden; the dark-zone and pit
  	// branches below bring them back into view.
  	GameObject.Find ("DgnCamera")		.camera.enabled = true;
  	GameObject.Find ("DgnBlackOut")		.layer = 0;
  	GameObject.Find ("DgnTrapWk")		.layer = 0;
  	GameObject.Find ("GtTrap")			.layer = 0;
	GameObject.Find ("DgnBlackOut")		.transform.position = new Vector3(0,0,0);
	GameObject.Find ("DgnTrapWk")		.transform.position = new Vector3(0,0,0);
	GameObject.Find ("GtTrap")			.guiText.pixelOffset= new Vector2(-99,-99);
	GameObject.Find ("GtTrap")			.guiText.text 	    = "";
  	GameObject.Find ("GtInfo01")		.guiText.text = "";			// 情報表示
  	GameObject.Find ("GtInfo02")		.guiText.text = "";			// 情報表示
  	GameObject.Find ("GtInfo03")		.guiText.text = "";			// 情報表示
  	
  	// 月齢
  	CDB.CDB50ETC.SW[6]++;
  	// SW[6] counts steps. When it passes 100 (100 -> 101), it returns to 0, SW[4] goes up by one
  	// and OneDayProc(1) runs. SW[4] wraps to 0 once it exceeds 350, so it stays within 0..350.
  	if(CDB.CDB50ETC.SW[6] > 100){
  		CDB.CDB50ETC.SW[4]++;
  		CDB.CDB50ETC.SW[6] = 0;
  		CKansu.OneDayProc(1);
  	}
  	if(CDB.CDB50ETC.SW[4] > 350){
  		CDB.CDB50ETC.SW[4] = 0;
  	}
	GameObject.Find ("GtMoon")			.guiText.text 	    = CKansu.Geturei();
	
	// 同行者陣形状態チェック
	if(EnterSW != 801){
		// EnterSW 801 changes several checks in this method: the formation check is skipped,
		// monster cells clear their flag, events 53 and 57 are ignored and elevators are entered
		// at once.
		GameObject.Find("Script_Assist2").SendMessage("DgnJtyHenka");
	}
	
	// 全滅チェック
	GameObject.Find("Script_Assist2").SendMessage("DgnZenmetuChk");
	// DgnZenmetuChk reports a wipe as 1 in wkAreaInt[0]. The slot is cleared so later readers do
	// not see the stale value, and the early return skips all map handling.
	if(UDB.wkArea.wkAreaInt[0] == 1){
		GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet",(short)0);
 		UDB.wkArea.wkAreaInt[0] = 0;
		CtrlSW  = 51;		// 交戦
		EnterSW = 0;
		EnterCnt= 0;
		Inkey   = 0;
		return;
	}

  	// Map rows hold one field per X with an offset of 2, so X 0..40 maps to fields 2..42; for
  	// example, cPtXX 5 reads field 7. lw_PtIx is -1 when cPtFr is not in FlrID.
  	short lw_PtIx    = (short)System.Array.IndexOf(UDB.UDB30Map.FlrID,cPtFr);
  	short lw_YMapLen = (short)(cPtXX + 2);
  	short lw_Len     = -1;			// （要素有り文字数）
  	short lw_KENo    = -1;
  	string[]	strBuf = new string[43];
  	
  	// 下処理
  	if(lw_PtIx <= -1)return;
  	if(cPtXX <= -1)return;
  	if(cPtXX >= 41)return;
  	if(cPtYY <= -1)return;
  	if(cPtYY >= 41)return;
  	
  	// 対象Ｙ列のデータを保持
  	strBuf = DgnYYDataGet(lw_PtIx , cPtYY).Split(',');

    // 移動先統合文字長さ・有り文字
   	lw_Len = (short)strBuf[lw_YMapLen].Length;
 	
 	// ダークゾーンチェック
	if(lw_Len >= 1){
  		// A cell that starts with "B" is a dark zone: the camera is switched off and the blackout
  		// and trap overlays are moved onto layer 13 in front.
  		string lw_Str = strBuf[lw_YMapLen].Substring(0,1);
		if(lw_Str == "B"){
		  	GameObject.Find("DgnCamera")		.camera.enabled = false;
  			GameObject.Find("DgnBlackOut")		.layer = 13;
  			GameObject.Find("DgnTrapWk")		.layer = 13;
  			GameObject.Find("GtTrap")			.layer = 13;
			GameObject.Find("DgnBlackOut")		.transform.position = new Vector3(0,0,500);
			GameObject.Find("DgnTrapWk")		.transform.position = new Vector3(0,120,-120);
		  	GameObject.Find("GtTrap")			.guiText.text 	    = "ダークゾーン";
		  	CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtTrap"),GTrMsg);
		  	
		  	// アンダーバー後ろの要素を対象にする
		  	if(CMoji.HenUnderBarSearch(strBuf[lw_YMapLen]) == 1){
		  		// Only the part after the first underscore is kept, and lw_Len is recomputed, so
		  		// the length-based checks below handle that inner code.
		  		string[] lw_Sub = strBuf[lw_YMapLen].Split('_');
  				strBuf[lw_YMapLen] = lw_Sub[1];
  				lw_Len = (short)strBuf[lw_YMapLen].Length;
  			}
		}
	}	// ダークゾーンチェック ここまで
  	
  	// 東方敵出現
  	if(GenToub == 1){
  		// While GenToub is 1, DgnGenToubou runs instead of any cell handling.
  		DgnGenToubou();
  		return;
  	}
  	
	DgnLightPrc(0);		// ライト・トライアングルＯＦＦ
	// 移動先移動後尖ったものここから
    if (lw_Len >= 4){
  		// Codes of four or more characters are a letter followed by a three-digit number in
  		// characters 1..3; for example, "G012" gives "G" and 12. short.Parse throws if those
  		// characters are not digits.
  		string lw_Str = strBuf[lw_YMapLen].Substring(0,1);
  		string lw_Num = strBuf[lw_YMapLen].Substring(1,3);

	  	// モンスター出現付随
        if (lw_Str == "G"){
        	short lw_Num4 = short.Parse(lw_Num);
        	// When the monster's monSw flag is set, the trap overlay is cleared and EnterSW 122
        	// with GenSW 1 and GenIx set to the number starts that monster's encounter. In mode
        	// 801 the flag is cleared instead.
        	if(EnterSW != 801 && KDB.monSw[lw_Num4] >= 1){
  				GameObject.Find("DgnTrapWk")		.layer = 0;
  				GameObject.Find("GtTrap")			.layer = 0;
				GameObject.Find("DgnTrapWk")		.transform.position = new Vector3(0,0,0);
				GameObject.Find("GtTrap")			.guiText.pixelOffset= new Vector2(-99,-99);
				GameObject.Find("GtTrap")			.guiText.text 	    = "";
        		EnterSW       = 122;
        		GenSW         = 1;
        		GenIx         = lw_Num4;
        		return;
        	}else if(EnterSW == 801){
        		KDB.monSw[lw_Num4] = 0;
        	}
        }//モンスター出現付随　ここまで
        
        // ワープ床（呪文マホトラポ）
        if(lw_Str == "W" || lw_Str == "w"){
        	// Only odd numbers warp: "W013" gives 13 % 2 = 1 and warps, while "W012" does nothing.
        	// After DgnWarpOutPos gets "number,floor", the position is reloaded from CDB05Syozoku
        	// at cPtIx and the view is rebuilt.
        	short lw_ToZe = (short)(short.Parse(lw_Num) % 2);
  			if(lw_ToZe == 1){
				string lw_RGS = lw_Num + "," + cPtFr;
				GameObject.Find("Script_Assist1").SendMessage("DgnWarpOutPos",lw_RGS);
				cPtXX = CDB.CDB05Syozoku.FloorX[cPtIx];
				cPtYY = CDB.CDB05Syozoku.FloorY[cPtIx];
  				DgnFormatCamera();
  				DgnAroundData(0);
  			}
        }
        
        // 移動後イベント（街、キャンプ）　確認メッセージ付きフロアイベント以外はトリガで呼出
  		if(lw_Str == "N" && EnterSW == 801 && short.Parse(lw_Num) == 53){
  			// Blanking the code in mode 801 makes every later code check fail for events 53 and
  			// 57.
  			lw_Len = 0;
  			lw_Str = "";
  			lw_Num = "";
  		}
  		if(lw_Str == "N" && EnterSW == 801 && short.Parse(lw_Num) == 57){
  			lw_Len = 0;
  			lw_Str = "";
  			lw_Num = "";
  		}
  		if(lw_Str == "N"){
			// DgnEventProc answers in wkAreaInt[0]: 0 gives CtrlSW 32, 1 gives 33, and 11..14 give
			// 32 with lw_KENo 1..4, which drives the forced move at the two-character block. Any
			// other value leaves CtrlSW unchanged.
			GameObject.Find("Script_Assist3").SendMessage("DgnEventProc",short.Parse(lw_Num));
			if(UDB.wkArea.wkAreaInt[0] == 0){
				CtrlSW  = 32;	// 移動後イベント呼出
				EnterSW = 0;
				cEvNo   = short.Parse(lw_Num);
				lw_KENo = -1;
			}else if(UDB.wkArea.wkAreaInt[0] == 1){
				CtrlSW  = 33;	// 移動後OFFイベント呼出
				EnterSW = 0;
				cEvNo   = short.Parse(lw_Num);
				lw_KENo = -1;
			}else if(UDB.wkArea.wkAreaInt[0] == 11){
				CtrlSW  = 32;	// 移動後イベント呼出（上壁へ）
				EnterSW = 0;
				cEvNo   = short.Parse(lw_Num);
				lw_KENo = 1;
			}else if(UDB.wkArea.wkAreaInt[0] == 12){
				CtrlSW  = 32;	// 移動後イベント呼出（下壁へ）
				EnterSW = 0;
				cEvNo   = short.Parse(lw_Num);
				lw_KENo = 2;
			}else if(UDB.wkArea.wkAreaInt[0] == 13){
				CtrlSW  = 32;	// 移動後イベント呼出（右壁へ）
				EnterSW = 0;
				cEvNo   = short.Parse(lw_Num);
				lw_KENo = 3;
			}else if(UDB.wkArea.wkAreaInt[0] == 14){
				CtrlSW  = 32;	// 移動後イベント呼出（左壁へ）
				EnterSW = 0;
				cEvNo   = short.Parse(lw_Num);
				lw_KENo = 4;
			}
			// These returns also skip the encounter roll and DgnInfoCheck. Other events fall
			// through so that lw_KENo can move the party.
			if(short.Parse(lw_Num) == 53){return;}		// 街へには進行方向としない
			if(short.Parse(lw_Num) == 57){return;}		// キャンプへには進行方向としない
		}
	}	// 移動後尖ったもの ここまで
	
	// Single-character codes. Each ladder symbol pairs a DgnHashigoSet argument (0, 1 or 2) with
	// CtrlSW 1, 2 or 3.
	if(lw_Len == 1){			// 移動後平坦な物
		// 梯子
		if(strBuf[lw_YMapLen] == "A"){
			DgnHashigoSet(0);
			CtrlSW = 1;
		}
		if(strBuf[lw_YMapLen] == "+"){
			DgnHashigoSet(1);
			CtrlSW = 2;
		}
		if(strBuf[lw_YMapLen] == "-"){
			DgnHashigoSet(2);
			CtrlSW = 3;
		}
		
		// 落とし穴
		if(strBuf[lw_YMapLen] == "P"){
			// DgnPitDamage reports through wkAreaInt[1]. A value of 1 or more shows the pit
			// overlay and runs a wipe check, and a wipe forces CtrlSW 51. Both slots are zeroed
			// afterwards in every case.
			GameObject.Find("Script_Assist1").SendMessage("DgnPitDamage");
			if(UDB.wkArea.wkAreaInt[1] >= 1){
  				GameObject.Find("DgnTrapWk")		.layer = 13;
  				GameObject.Find("GtTrap")			.layer = 13;
				GameObject.Find("DgnBlackOut")		.transform.position = new Vector3(0,0,500);
				GameObject.Find("DgnTrapWk")		.transform.position = new Vector3(0,120,-120);
		  		GameObject.Find("GtTrap")			.guiText.text 	    = "落とし穴";
		  		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtTrap"),GTrMsg);
				GameObject.Find("Script_Assist2").SendMessage("DgnZenmetuChk");
				if(UDB.wkArea.wkAreaInt[0] == 1){
					GameObject.Find("Script_Assist2").SendMessage("DgnKyoseiZenmetu");		// 強制全滅判定
					GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet",(short)0);
					GameObject.Find ("DgnTrapWk")		.layer = 0;
  					GameObject.Find ("GtTrap")			.layer = 0;
					GameObject.Find ("DgnTrapWk")		.transform.position = new Vector3(0,0,100);
					GameObject.Find ("GtTrap")			.guiText.pixelOffset= new Vector2(-99,-99);
					GameObject.Find ("GtTrap")			.guiText.text 	    = "";
					CtrlSW = 51;		// 落とし穴以外で処理するとメッセージ重複表示
				}
			}
			UDB.wkArea.wkAreaInt[0] = 0;
			UDB.wkArea.wkAreaInt[1] = 0;
		}
		
		// 回転イベント
		if(strBuf[lw_YMapLen] == "K"){
			// The camera sits 50 units off the cell centre, against the facing. The first four
			// lines move it back to the centre, and the next four apply the new facing's offset.
			// For example, facing 0 at z 100 goes to centre z 150; a new facing 1 then puts it at
			// z 200 with yaw 180.
			short lw_Ran = CRan.CreRan(0,3);
			float lw_Km  = 0;
			float lw_FX  = GameObject.Find ("DgnCamera").transform.position.x;
			float lw_FY  = GameObject.Find ("DgnCamera").transform.position.y;
			float lw_FZ  = GameObject.Find ("DgnCamera").transform.position.z;
			if(cPtMk == 0){lw_FZ = lw_FZ + 50;}
			if(cPtMk == 1){lw_FZ = lw_FZ - 50;}
			if(cPtMk == 2){lw_FX = lw_FX + 50;}
			if(cPtMk == 3){lw_FX = lw_FX - 50;}
			if(lw_Ran == 0){cPtMk = 0;lw_Km = 0;  lw_FZ = lw_FZ-50;}
			if(lw_Ran == 1){cPtMk = 1;lw_Km = 180;lw_FZ = lw_FZ+50;}
			if(lw_Ran == 2){cPtMk = 2;lw_Km = 90; lw_FX = lw_FX-50;}
			if(lw_Ran == 3){cPtMk = 3;lw_Km = 270;lw_FX = lw_FX+50;}
			GameObject.Find ("DgnCamera").transform.position      = new Vector3(lw_FX,lw_FY,lw_FZ);
			GameObject.Find ("DgnCamera").transform.localRotation = Quaternion.Euler(0,lw_Km,0);
			GameObject.Find ("DgnLight") .transform.localRotation = Quaternion.Euler(0,lw_Km,0);
			GameObject.Find ("EzParty")  .transform.localRotation = Quaternion.Euler(0,0,lw_Km*-1);
			
			// The new facing is stored in the party's floor record, and the walls are recomputed
			// from the new camera spot.
			CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
			
			// 周囲壁情報取得
			cNowViewX = lw_FX;
			cNowViewZ = lw_FZ;
			DgnAroundData(1);
		}
		
		// 寝る
		if(strBuf[lw_YMapLen] == "S"){
  			// The return skips the encounter roll and DgnInfoCheck.
  			CtrlSW  = 31;		// 寝る判定
  			EnterSW = 13;
  			return;
		}
		
		// 魔法ゾーン
		if(strBuf[lw_YMapLen] == "M"){
			GameObject.Find("Script_Assist1").SendMessage("DgnMgcMukou");
			DgnLightPrc(0);	// ライト・トライアングルＯＦＦ
		}
	}
	
	// The party moves two map units, because cells sit two units apart with walls on the odd units
	// in between (DgnInfoCheck looks at +1 for walls and +2 for the next cell). For example, "UM"
	// or lw_KENo 1 gives facing 0 and Y + 2. Any two-character code refreshes the camera.
	if(lw_Len == 2 || lw_KENo >= 1){		// 移動後情報記号（近いもの・特殊ＶＦ）

		if(strBuf[lw_YMapLen] == "UM" || lw_KENo == 1){
			cPtMk = 0;   cPtYY = (short)(cPtYY + 2);
		}
		if(strBuf[lw_YMapLen] == "SM" || lw_KENo == 2){
			cPtMk = 1;   cPtYY = (short)(cPtYY - 2);
		}
		if(strBuf[lw_YMapLen] == "MM" || lw_KENo == 3){
			cPtMk = 2;   cPtXX = (short)(cPtXX + 2);
		}
		if(strBuf[lw_YMapLen] == "HM" || lw_KENo == 4){
			cPtMk = 3;   cPtXX = (short)(cPtXX - 2);
		}
		
		DgnFormatCamera();
  		DgnAroundData(0);
	}	// 移動情報記号（近いもの・特殊ＶＦ） ここまで
	
	// エレベーターチェック
	if(lw_Len == 3){
		// Only E01..E04 set ElevatorID. In mode 801 the elevator is entered at once, and the
		// return leaves ElevatorOk and ElevatorID uncleared for the elevator handling.
		if(strBuf[lw_YMapLen] == "E01"){
			ElevatorID = 1;
		}else if(strBuf[lw_YMapLen] == "E02"){
			ElevatorID = 2;
		}else if(strBuf[lw_YMapLen] == "E03"){
			ElevatorID = 3;
		}else if(strBuf[lw_YMapLen] == "E04"){
			ElevatorID = 4;
		}
		if(EnterSW == 801){
			ElevatorOk = 4;
		}	// エレベータ上にいる
		if(EnterSW == 801){
			EnterSW = 201;
		}	// Ｚ押下時に移動
		CtrlSW   = 41;			// エレベーター判定
		EnterCnt = 0;
		return;
	}
	
	// 移動後トラップ
	if(CtrlSW == 0 && CDB.CDB50ETC.SW[8] == 0){
		GameObject.Find ("DgnTrapWk")		.layer = 0;
  		GameObject.Find ("GtTrap")			.layer = 0;
		GameObject.Find ("DgnTrapWk")		.transform.position = new Vector3(0,0,0);
		GameObject.Find ("GtTrap")			.guiText.pixelOffset= new Vector2(-99,-99);
		GameObject.Find ("GtTrap")			.guiText.text 	    = "";
		CDB.CDB50ETC.SW[8] = CRan.CreRan(1,300);
		EnterSW = 122;
       	GenSW         = 0;
        GenIx         = -1;
  		return;
  	}
	
	// 上記からの不正進入抹消
	if(EnterSW == 801){
		EnterSW = 0;
	}
	
	// 移動後・自動イベント
  	DgnInfoCheck();

	// The last position is recorded only on steps that reach this point; the earlier returns leave
	// the previous values in place.
	BfPtMk = cPtMk;		// マホトラ対応
  	BfPtXX = cPtXX;		// マホトラ対応
	BfPtYY = cPtYY;		// マホトラ対応

	ElevatorOk = 0;		// エレベータ処理完了
	ElevatorID = 0;		// エレベータ処理完了

  }	// DgnOneRound　ここまで
  
  /// <summary>
  /// Sets CtrlSW from the stored position of the party whose ID is in SW[3]. Floors missing from
  /// the map table are decided by ID: 81 or 91 gives 52, and 82 or 92 gives 53.
  /// </summary>
  void		DgnIshinoNakaChk(){		// 石の中チェック
  	short	lw_ZonID = CDB.CDB50ETC.SW[3];
	short  	lw_PtIx  = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,lw_ZonID);
	short  	lw_FldID = CDB.CDB05Syozoku.FloorID[lw_PtIx];
	short  	lw_FldX  = CDB.CDB05Syozoku.FloorX[lw_PtIx];
	short  	lw_FldY  = CDB.CDB05Syozoku.FloorY[lw_PtIx];
  	short 	lw_PtIx2 = (short)System.Array.IndexOf(UDB.UDB30Map.FlrID,lw_FldID);
  	short 	lw_XMapLn= (short)(lw_FldX + 2);
	string	[]strBuf = new string[43];
	 
	if(lw_PtIx2 == -1){
		if(lw_FldID == 81 || lw_FldID == 91){
  			CtrlSW  = 52;				// 戦闘
  		}
  		if(lw_FldID == 82 || lw_FldID == 92){
  			CtrlSW  = 53;				// 戦闘
  		}
	}
  	
  	if(lw_PtIx2 >= 0){
		// Inside 1..39, the cell is read: "■" gives 52, "□" gives 53, and any other code clears
		// wkAreaInt[0] and returns before the poster is shown. Outside that range, floors 7 and up
		// give 52, and floors up to 6 give 53 plus DgnKutyuDmg.
		if(lw_FldX >= 1 && lw_FldX <= 39 && lw_FldY >= 1 && lw_FldY <= 39){
			strBuf = DgnYYDataGet(lw_PtIx2 , lw_FldY).Split(',');
			if(strBuf[lw_XMapLn] != "■" && strBuf[lw_XMapLn] != "□"){
				UDB.wkArea.wkAreaInt[0] = 0;	// 対象座標通路でなければここで脱出
				return;
			}
			if(strBuf[lw_XMapLn] == "■"){		// 石の中？
  				CtrlSW  = 52;
  			}
  			if(strBuf[lw_XMapLn] == "□"){		// 石の外？
  				CtrlSW  = 53;
  			}
  		}else{
  			if(lw_FldID >= 7)		CtrlSW  = 52;	// 戦闘（8-8以下、OX6-6以下）石の中にいる
  			if(lw_FldID <= 6)		CtrlSW  = 53;	// 戦闘（8-8以下、OX6-6以下）石の外にいる
  			if(lw_FldID <= 6)		GameObject.Find("Script_Assist2").SendMessage("DgnKutyuDmg");
  		}
  	}
  	
  	// ポスター
  	GameObject.Find("GtEncount")	.layer = 13;
  	GameObject.Find("EncountWk")	.layer = 13;
	GameObject.Find("BackScreen")	.layer = 13;
	GameObject.Find("Arrow")		.layer = 13;
	
	GameObject.Find("BackScreen")	.transform.position = new Vector3(0,0,110);
	GameObject.Find("EncountWk")	.transform.position = new Vector3(0,100,-100);
	GameObject.Find("Arrow")		.transform.position = new Vector3(0,15,-150);
	GameObject.Find("Arrow")		.transform.localRotation = Quaternion.Euler(0,0,180);
	
  	CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtEncount"),GEncut);
  	if(CtrlSW != 0){EnterSW = 0;}
  	if(CtrlSW == 52){
  		GameObject.Find("GtEncount")	.guiText.text = "石の中にいる！";
  	}
  	if(CtrlSW == 53){
  		if(lw_FldID != 1){
  			GameObject.Find("GtEncount")	.guiText.text = "空中に投げ出された！";
  		}else if(lw_FldID == 1){
  			GameObject.Find("GtEncount")	.guiText.text = "ダンジョンを抜け出した";
  		}
  	}
  	
  }	// DgnIshinoNakaChk　ここまで
  
  // 移動後自動イベント処理
  void		DgnInfoCheck(){
 	
  	// Shows hints about the cells ahead and can start door handling through EnterSW. It first
  	// checks the wall spot one unit ahead and then the cell two units ahead, both in the facing
  	// direction.
  	string[]	strArr      = new string[43];		// 対象Ｙ列（43文字）
  	string[]	str1   		= {"",""};				// 対象Ｘ座標（43文字）
  	short		POSIT_Num   = (short)System.Array.IndexOf(UDB.UDB30Map.FlrID,cPtFr);	// マップの場所は
  	short		Posit_X     = 0;						// 取得Ｘ座標
  	short		Posit_Y     = 0;						// 取得Ｙ座標
  	
  	string		StrHead		 = "";					// 頭文字
  	string		Str2		 = "";					// うしろの文字
  	short		WordLen2	 = 0;					// うしろの文字の長さ
  	short		WordLen1	 = 0;					// 頭の文字の長さ
  	short		FuriwakeFlg	 = 0;					// 扉振り分けフラグ
  	
  	// 室内情報（時々表示）
  	if(CDB.CDB50ETC.SW[8] <= 5){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)5);
  	}
  	
  	// This is the wall spot one unit ahead, with the field offset of 2 included. For example,
  	// cPtXX 10 and cPtYY 10 facing 2 read field 13 of row 10.
  	if(cPtMk == 0){Posit_X = (short)(cPtXX + 2);Posit_Y = (short)(cPtYY + 1);}
  	if(cPtMk == 1){Posit_X = (short)(cPtXX + 2);Posit_Y = (short)(cPtYY - 1);}
  	if(cPtMk == 2){Posit_X = (short)(cPtXX + 3);Posit_Y = (short)(cPtYY+0 );}
  	if(cPtMk == 3){Posit_X = (short)(cPtXX + 1);Posit_Y = (short)(cPtYY );}
  	
  	strArr = DgnYYDataGet(POSIT_Num , Posit_Y).Split(',');
	// A wall glyph here sets FuriwakeFlg, which later suppresses the monster hint.
	if(strArr[Posit_X] == "─")		{FuriwakeFlg = 1;}
	if(strArr[Posit_X] == "│")		{FuriwakeFlg = 1;}
  	if(strArr[Posit_X].Length >= 7){
	 	if(strArr[Posit_X].Substring(0,3) == "DSn"){

  			// とびらチェック
  			short lw_DrNo  = (short.Parse(strArr[Posit_X].Substring(7,2)));
  			short lw_Metu  = (short.Parse(strArr[Posit_X].Substring(3,3)));
  			short lw_TozMk = CDBSort.CDB22DoorChk(1,lw_DrNo);
  			
  			// ハリー卿とのびらチェック対応
  			if(lw_DrNo == 3 && CDB.CDB50ETC.SW[9]  == 1){lw_Metu = 10;}
  			if(lw_DrNo == 4 && CDB.CDB50ETC.SW[19] == 1){lw_Metu = 10;}
  			if(lw_DrNo == 8 && CDB.CDB50ETC.SW[22] >= 1){lw_Metu = 10;}
  			if(lw_DrNo == 15 && CDB.CDB50ETC.SW[12] >= 1){lw_Metu = 10;}
  			
  			// When CDB22DoorChk returns 0, DgnInfoDisp 4 runs with the value in wkAreaInt[3]. A
  			// returned 0 marks it like a wall, and 1 clears the slot and starts door release 601
  			// for the door in wkAreaInt[9].
  			if(lw_TozMk == 0){
  				UDB.wkArea.wkAreaInt[3] = lw_Metu;
  				GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)4);
  				if(UDB.wkArea.wkAreaInt[3] == 0){
  					FuriwakeFlg		= 1;
  				}else if(UDB.wkArea.wkAreaInt[3] == 1){
  					UDB.wkArea.wkAreaInt[3] = 0;		// 閉じてる扉イベントの場合0に戻す
  					UDB.wkArea.wkAreaInt[9] = lw_DrNo;	// 扉プレートＩＤ
  					EnterSW = 601;						// 扉解除
  				}
  			}
  		}
	 	if(strArr[Posit_X].Substring(0,3) == "DKn"){

  			// とびらチェック
  			short lw_DrNo  = (short.Parse(strArr[Posit_X].Substring(7,2)));
  			short lw_Metu  = (short.Parse(strArr[Posit_X].Substring(3,3)));
  			// Same layout with type 2. Door 3 gets value 30 when SW[14] is 1, and a result of 0
  			// goes straight to EnterSW 602.
  			short lw_TozMk = CDBSort.CDB22DoorChk(2,lw_DrNo);
  			
  			// ハリー卿（ある夜の出来事対応）とのびらチェック対応
  			if(lw_DrNo == 3 && CDB.CDB50ETC.SW[14]  == 1){
  				lw_Metu = 30;
  			}
  			
  			if(lw_TozMk == 0){
  				UDB.wkArea.wkAreaInt[3] = lw_Metu;
  				UDB.wkArea.wkAreaInt[9] = lw_DrNo;	// 扉プレートＩＤ
  				EnterSW = 602;						// 扉解除
  			}
  		}
	}

  	// This is the next cell, two units ahead. Rows outside 0..40 and fields 0..1 or 43 and up end
  	// the method before any hint.
  	if(cPtMk == 0){Posit_X = (short)(cPtXX + 2);Posit_Y = (short)(cPtYY + 2);}
  	if(cPtMk == 1){Posit_X = (short)(cPtXX + 2);Posit_Y = (short)(cPtYY - 2);}
  	if(cPtMk == 2){Posit_X = (short)(cPtXX + 4);Posit_Y = (short)(cPtYY+0 );}
  	if(cPtMk == 3){Posit_X = (short)(cPtXX + 0);Posit_Y = (short)(cPtYY );}

  	if(Posit_Y >= 0 && Posit_Y <= 40){
  		strArr = DgnYYDataGet(POSIT_Num , Posit_Y).Split(',');
  	}
  	if(Posit_Y <= -1)return;
  	if(Posit_Y >= 41)return;
  	if(Posit_X <= 1 )return;
  	if(Posit_X >= 43)return;
  	if(Posit_X >= 0 && Posit_X <= 42){
  		// For a combined code, the first letters of both parts are checked; otherwise only the
  		// first letter is.
  		str1 = strArr[Posit_X].Split('_');
  		if(CMoji.HenUnderBarSearch(strArr[Posit_X]) == 1){
  			WordLen1 = (short)str1[0].Length;
			WordLen2 = (short)str1[1].Length;
			if(WordLen1 >= 1){StrHead = str1[0].Substring(0,1);}
			if(WordLen2 >= 1){Str2    = str1[1].Substring(0,1);}
		}else{
			WordLen1 = (short)str1[0].Length;
			if(WordLen1 >= 1){StrHead = str1[0].Substring(0,1);}
		}
  	}
  	
  	// モンスター・鑑定
  	if((WordLen1 >= 4 && StrHead == "G")  ||  (WordLen2 >= 4 && Str2 == "G")){

  		// The monster hint uses 1 when the wall spot in between starts with "D" and 6 otherwise.
  		// The number comes from whichever part starts with "G", and the second part wins when both
  		// do.
  		string[] monArr = new string[43];		// 対象Ｙ列（43文字）
  		string	monFlg  = "";
  		short	XPos    = 0;
  		short	YPos    = 0;
  		short	MapWord = 6;			// 十字の数　要素なし
  		string	KigouMon= "";
  		string	Monnum  = "";
	  	if(cPtMk == 0){XPos = (short)(cPtXX + 2);YPos = (short)(cPtYY + 1);}
  		if(cPtMk == 1){XPos = (short)(cPtXX + 2);YPos = (short)(cPtYY - 1);}
  		if(cPtMk == 2){XPos = (short)(cPtXX + 3);YPos = (short)(cPtYY+0 );}
  		if(cPtMk == 3){XPos = (short)(cPtXX + 1);YPos = (short)(cPtYY );}
  		monArr = DgnYYDataGet(POSIT_Num , YPos).Split(',');
		monFlg = monArr[XPos];
		if(monFlg.Length > 0 && monFlg.Substring(0,1) == "D"){MapWord = 1;}
		
		if(StrHead == "G"){					// 頭文字と
			KigouMon = str1[0].Substring(0,1);	// 後続
			Monnum   = str1[0].Substring(1,3);	// 番号
		}
		if(Str2 == "G"){					// 後文字と
			KigouMon = str1[1].Substring(0,1);	// 後続
			Monnum   = str1[1].Substring(1,3);	// 番号
		}
        short	MonNum4  = short.Parse(Monnum);
  		if(KigouMon == "G" && KDB.monSw[MonNum4] >= 1 && FuriwakeFlg == 0){
  			GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",MapWord);
		}

  	}
  	
  	// ワープ床（頭）
  	if(StrHead == "W" || StrHead == "w"){
  		// As in DgnOneRound, only odd warp numbers count; they show hint 11.
  		string	WarpNum = str1[0].Substring(1,3);
  		short	ToZen   = (short)(short.Parse(WarpNum) % 2);
  		if(ToZen == 1){
  			GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)11);
  		}
  	}
  	
  	// 落とし穴
  	if(StrHead == "P"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)2);
  	}
  	
  	// 漆黒
  	if(StrHead == "B"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)3);
  	}
  	
  	// 回転扉
  	if(StrHead == "K"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)7);
  	}
  	if(StrHead == "k"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)7);
  	}
  	
  	// 魔法ゾーン
  	if(WordLen1 == 1 && StrHead == "M"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)10);
  	}
  	
  	// シュート（床が抜ける）
  	if(WordLen1 == 1 && StrHead == "S"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)8);
  	}
  	
  	// 強制移動の床（ここから）
  	if(WordLen1 >= 2 && StrHead == "U"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)9);
  	}
  	if(WordLen1 >= 2 && StrHead == "S"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)9);
  	}
  	if(WordLen1 >= 2 && StrHead == "H"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)9);
  	}
  	if(WordLen1 >= 2 && StrHead == "M"){
  		GameObject.Find("Script_Assist2").SendMessage("DgnInfoDisp",(short)9);
  	}
  	// 強制移動の床（ここまで）
  }		// DgnInfoCheck　ここまで
  
  // 街キャンプへ飛ぶ用
  void	DgnToCamp(){							// 街飛ぶ前 ＤＧ座標保存
  	// The position is written to the party's slot in CDB05Syozoku before saving and loading the
  	// Camp scene.
  	CDB.CDB05Syozoku.FloorID[cPtIx]= cPtFr;
  	CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
  	CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
  	CDB.CDB05Syozoku.FloorMk[cPtIx]= cPtMk;
  	CPositionSet.ManualSaveSort("1,5");
	KDB.BGMKeizoku = 0;
	GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
  	Application.LoadLevel("Camp");
  }
  
  // オートマッピング用
  void	DgnToAutoMap(){							// オートマッピング飛ぶ前 ＤＧ座標保存
  	CDB.CDB05Syozoku.FloorID[cPtIx]= cPtFr;
  	CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
  	CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
  	CDB.CDB05Syozoku.FloorMk[cPtIx]= cPtMk;
	// Like DgnToCamp, but it also stores ID 51 and the scene name "Dungeon" in UDB.Matagi before
	// loading AutoMapping.
	UDB.Matagi.ID        = 51;
	UDB.Matagi.SceneName = "Dungeon";
  	CPositionSet.ManualSaveSort("1,5");
	KDB.BGMKeizoku = 0;
	GameObject.Find("Script_Assist2").SendMessage("DgnToAutoMapDisp");
  	Application.LoadLevel("AutoMapping");
  }
  
  // ダンジョン初期化用
  void	DgnFormat(){
  	// Each object tagged DungeonCube starts as a 100x100x2 panel, and names beginning with "B"
  	// become 100 cubes. Names of six or more characters are then matched on prefix: WX and WY
  	// become 2x100x100 walls at yaw 0 or 90, EvCube a cube, EvDw 40x40x2 and EvUp 40x100x2. Every
  	// object is left hidden.
  	GameObject[] WallObject = GameObject.FindGameObjectsWithTag ("DungeonCube");
  	int lw_ObjCut = GameObject.FindGameObjectsWithTag ("DungeonCube").Length;
  	for(short ii=0;ii<lw_ObjCut;ii++){								// Object初期化
  		WallObject[ii].transform.localScale = new Vector3(100,100,2);
  		if(WallObject[ii].name.Substring(0,1) == "B"){
  			WallObject[ii].transform.localScale = new Vector3(100,100,100);
  		}
		if(WallObject[ii].name.Length >= 6){
			if(WallObject[ii].name.Substring(0,2) == "WX"){
  				WallObject[ii].transform.localRotation = Quaternion.Euler(0,  0,0);
  			}
			if(WallObject[ii].name.Substring(0,2) == "WY"){
  				WallObject[ii].transform.localRotation = Quaternion.Euler(0,90,0);
  			}
			if(WallObject[ii].name.Substring(0,2) == "WX"){
				WallObject[ii].transform.localScale    = new Vector3(2,100,100);
  			}
			if(WallObject[ii].name.Substring(0,2) == "WY"){
				WallObject[ii].transform.localScale    = new Vector3(2,100,100);
  			}
  			if(WallObject[ii].name.Substring(0,6) == "EvCube"){
				WallObject[ii].transform.localScale    = new Vector3(100,100,100);
  			}
  			if(WallObject[ii].name.Substring(0,4) == "EvDw"){
				WallObject[ii].transform.localScale    = new Vector3(40,40,2);
  			}
  			if(WallObject[ii].name.Substring(0,4) == "EvUp"){
				WallObject[ii].transform.localScale    = new Vector3(40,100,2);
  			}
		}
  		WallObject[ii].renderer.enabled = false;
  	}
  	// All elevator lights are turned off before the camera is reset.
  	GameObject.Find ("EvUp01-2").light.enabled = false;		// エレベータライト
  	GameObject.Find ("EvDw01-2").light.enabled = false;
	GameObject.Find ("EvUp02-2").light.enabled = false;		// エレベータライト
  	GameObject.Find ("EvDw02-2").light.enabled = false;
  	GameObject.Find ("EvUp03-2").light.enabled = false;		// エレベータライト
  	GameObject.Find ("EvDw03-2").light.enabled = false;
  	GameObject.Find ("EvUp04-2").light.enabled = false;		// エレベータライト
  	GameObject.Find ("EvDw04-2").light.enabled = false;
  	GameObject.Find ("EvUp05-2").light.enabled = false;		// エレベータライト
  	GameObject.Find ("EvDw05-2").light.enabled = false;
	GameObject.Find ("EvLight0").light.enabled = false;
	GameObject.Find ("EvLight5").light.enabled = false;		// エレベーターライト
	GameObject.Find ("EvLight1").light.enabled = false;
	GameObject.Find ("EvLight6").light.enabled = false;
	GameObject.Find ("EvLight2").light.enabled = false;
	GameObject.Find ("EvLight7").light.enabled = false;
	GameObject.Find ("EvLight3").light.enabled = false;
	GameObject.Find ("EvLight8").light.enabled = false;
	GameObject.Find ("EvLight4").light.enabled = false;
	GameObject.Find ("EvLight9").light.enabled = false;
	DgnFormatCamera();
  }
}
