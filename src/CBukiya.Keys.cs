/*
 * Shop-screen part of CBukiya: builds a party marker string with neighbour lookups, reads tap or
 * click input on one on-screen button, fills two area-coordinate arrays from the current control
 * layout, and switches the shop background objects between display states. BukiyaPartyMembers
 * reads party slots and PC job totals from CDB. KeySetProc keeps press timing in the TwTime field
 * between calls. HaikeiDisplay saves camera and title state in mode 1 that mode 3 later restores,
 * so mode 3 expects mode 1 to have run first.
 */
using UnityEngine;
using System;

public partial class CBukiya : MonoBehaviour {


//パーティメンバー取得・表示
	string BukiyaPartyMembers(){
		string SetRetu="" ;
		int xx;
		int xy;
		// PxS is the row of the party whose PTID matches CDB50ETC.SW[3]; each of PC01..PC06 is
		// read at that row as slot 0..5.
		short PxS=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,CDB.CDB50ETC.SW[3]);
		short PCid=0;
		short PCix=0;
		short PCixp=0;
		short PCiy=0;

		for(short xs=0;xs<6;xs++){
			PCid=0;
			switch(xs){
				case 0:
					PCid=CDB.CDB05Syozoku.PC01[PxS];
					break;
				case 1:
					PCid=CDB.CDB05Syozoku.PC02[PxS];
					break;
				case 2:
					PCid=CDB.CDB05Syozoku.PC03[PxS];
					break;
				case 3:
					PCid=CDB.CDB05Syozoku.PC04[PxS];
					break;
				case 4:
					PCid=CDB.CDB05Syozoku.PC05[PxS];
					break;
				case 5:
					PCid=CDB.CDB05Syozoku.PC06[PxS];
					break;
			}
			if(PCid==0){
				SetRetu="　"+SetRetu;
			}
			else if(PCid!=BukPcID[BukPcIx]){
				PCix=(short)System.Array.IndexOf(CDB.CDB01PC.ID,PCid);
				short WPCCnt=0;
				// The total is the sum of Jty01..Jty09 for the member; zero or less gives □, one
				// or more gives ◇. A member ID not found in CDB01PC.ID adds no mark.
				if(PCix>=0){
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty01[PCix]+CDB.CDB01PC.Jty06[PCix]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty02[PCix]+CDB.CDB01PC.Jty07[PCix]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty03[PCix]+CDB.CDB01PC.Jty08[PCix]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty04[PCix]+CDB.CDB01PC.Jty09[PCix]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty05[PCix]);
					if(WPCCnt<=0){
						SetRetu=SetRetu+"□";
					}
					if(WPCCnt>=1){
						SetRetu=SetRetu+"◇";
					}
				}
			}else if(PCid==BukPcID[BukPcIx]){
				SetRetu=SetRetu+"■";
			}

		}
		
//左側転職済を探す処理
		PCid=0;
		// Walks left from BukPcIx, wrapping from 0 to 5, and stops at the first slot whose member
		// is in CDB01PC with a total of exactly zero; PCid and xx then hold that member and slot.
		// Empty or unknown slots leave PCix at -1 and are passed over.
		xx=BukPcIx;
		while(true){
			PCix=-1;
			short WPCCnt=0;
			xx=xx-1;
			if(xx<0){
				xx=5;
			}
			if(xx==0){
				PCid=CDB.CDB05Syozoku.PC01[PxS];
			}
			if(xx==1){
				PCid=CDB.CDB05Syozoku.PC02[PxS];
			}
			if(xx==2){
				PCid=CDB.CDB05Syozoku.PC03[PxS];
			}
			if(xx==3){
				PCid=CDB.CDB05Syozoku.PC04[PxS];
			}
			if(xx==4){
				PCid=CDB.CDB05Syozoku.PC05[PxS];
			}
			if(xx==5){
				PCid=CDB.CDB05Syozoku.PC06[PxS];
			}
			if(PCid!=0){
				PCix=(short)System.Array.IndexOf(CDB.CDB01PC.ID,PCid);
				if(PCix>=0){
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty01[PCix]+CDB.CDB01PC.Jty06[PCix]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty02[PCix]+CDB.CDB01PC.Jty07[PCix]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty03[PCix]+CDB.CDB01PC.Jty08[PCix]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty04[PCix]+CDB.CDB01PC.Jty09[PCix]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty05[PCix]);
				}
			}
			if(PCix>=0){
				if(WPCCnt==0){
					break;
				}
			}
		}
		
//右側転職済探す処理
		PCixp=0;
		// Same walk to the right, wrapping from 5 to 0, leaving the found member in PCixp and its
		// slot in xy.
		xy=BukPcIx;
		while(true){
			PCiy=-1;
			short WPCCnt=0;
			xy=xy+1;
			if(xy>5){
				xy=0;
			}
			if(xy==0){
				PCixp=CDB.CDB05Syozoku.PC01[PxS];
			}
			if(xy==1){
				PCixp=CDB.CDB05Syozoku.PC02[PxS];
			}
			if(xy==2){
				PCixp=CDB.CDB05Syozoku.PC03[PxS];
			}
			if(xy==3){
				PCixp=CDB.CDB05Syozoku.PC04[PxS];
			}
			if(xy==4){
				PCixp=CDB.CDB05Syozoku.PC05[PxS];
			}
			if(xy==5){
				PCixp=CDB.CDB05Syozoku.PC06[PxS];
			}
			if(PCixp!=0){
				PCiy=(short)System.Array.IndexOf(CDB.CDB01PC.ID,PCixp);
				if(PCiy>=0){
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty01[PCiy]+CDB.CDB01PC.Jty06[PCiy]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty02[PCiy]+CDB.CDB01PC.Jty07[PCiy]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty03[PCiy]+CDB.CDB01PC.Jty08[PCiy]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty04[PCiy]+CDB.CDB01PC.Jty09[PCiy]);
					WPCCnt=(short)(WPCCnt+CDB.CDB01PC.Jty05[PCiy]);
				}
			}
			if(PCiy>=0){
				if(WPCCnt==0){
					break;
				}
			}
		}
		// The result is five comma-separated fields: marks, left member ID, right member ID, left
		// slot, right slot.
		return SetRetu+","+PCid+","+PCixp+","+xx+","+xy;
	}


//キー押下ステータス差替え処理
	short KeySetProc(){
		// Returns 8 when the button is released within one second of pressing and 0 otherwise;
		// holding longer opens UDB.WebAccess.TweetURL instead of returning 8.
		short RtKS=0;
		//画面操作
		if(mouseSW==false && Input.touchCount>0){
			Vector2 TwPos=new Vector2();
			TwPos=Input.GetTouch(0).position;
			// Screen y is flipped so the origin is top-left, matching Pkey, where [4],[5] are the
			// left and top and [6],[7] the width and height.
			TwPos.y=Screen.height-TwPos.y;
			if(KDB.KDB02CtrlBtn.Pkey[4]<=TwPos.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6]>=TwPos.x 
			&& KDB.KDB02CtrlBtn.Pkey[5]<=TwPos.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7]>=TwPos.y){
				if(Input.touchCount>0){
					if(Input.GetTouch(0).phase==TouchPhase.Began){//戻る画像タップ
						// TwTime is the deadline one second after the press; 0 means no press is
						// pending.
						TwTime=Time.time+1.0f;
					}
				}
				if(TwTime>0.0f){
					if(Input.touchCount>0){
						if(Input.GetTouch(0).phase==TouchPhase.Ended){//戻る画像タップ
							if(TwTime>=Time.time ){
								CPositionSet.KeyImgDisp(8);
								TwTime=0.0f;
								RtKS=8;
							}
						}else{
							if(TwTime<Time.time ){
								Application.OpenURL(UDB.WebAccess.TweetURL);
								CPositionSet.KeyImgDisp(8);
								TwTime=0.0f;
							}
						}
					}
					else{
						if(TwTime<Time.time ){
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime=0.0f;
						}
					}
				}	
			}
		}
		//マウス
		if(mouseSW==true){
			Vector2 TwPos=(Vector2)Input.mousePosition;
			TwPos.y=Screen.height-TwPos.y;
			if(KDB.KDB02CtrlBtn.Pkey[4]<=TwPos.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6]>=TwPos.x 
			&& KDB.KDB02CtrlBtn.Pkey[5]<=TwPos.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7]>=TwPos.y){
				if(Input.GetMouseButtonDown(0)){//戻る画像タップ
					TwTime=Time.time+1.0f;
				}
				if(TwTime>0.0f){
					if(Input.GetMouseButtonUp(0)){//戻る画像タップ
						if(TwTime>=Time.time ){
							CPositionSet.KeyImgDisp(8);
							TwTime=0.0f;
							RtKS=8;
						}
					}else{
						if(TwTime<Time.time ){
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime=0.0f;
						}
					}
				}
			}
			// Releasing the mouse anywhere clears the pending press, so a press started on the
			// button and released elsewhere does nothing.
			if(Input.GetMouseButtonUp(0)){ TwTime=0.0f; }
		}
		
		return RtKS;
	}

//ボタンSL座標設定
	void ButtonSLDPosSet(){
		// For each layout SW pair (1/4, 2/5, 3/6), [0] is the right edge of the left button, [1]
		// is 0, [2] the gap up to the left edge of the right button, and [3] the height. Example:
		// Manu[4]=10, Manu[6]=60, Akey[4]=400 give [0]=70 and [2]=330. Other SW values leave
		// [0]..[3] unchanged.
		if(KDB.KDB01CtrlImg.SW==1 || KDB.KDB01CtrlImg.SW==4 ){
			CllSLx[0]=(KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6]);
			CllSLx[1]=0.0f;
			CllSLx[2]=KDB.KDB02CtrlBtn.Akey[4]-CllSLx[0];
			CllSLx[3]=BtpC01T[5];
		}
		if(KDB.KDB01CtrlImg.SW==2 || KDB.KDB01CtrlImg.SW==5 ){
			CllSLx[0]=(KDB.KDB02CtrlBtn.Bkey[4]+KDB.KDB02CtrlBtn.Bkey[6]);
			CllSLx[1]=0.0f;
			CllSLx[2]=KDB.KDB02CtrlBtn.Rkey[4]-CllSLx[0];
			CllSLx[3]=BtpC01T[5];
		}
		if(KDB.KDB01CtrlImg.SW==3 || KDB.KDB01CtrlImg.SW==6 ){
			CllSLx[0]=(KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6]);
			CllSLx[1]=0.0f;
			CllSLx[2]=KDB.KDB02CtrlBtn.Rkey[4]-CllSLx[0];
			CllSLx[3]=BtpC01T[5];
		}
		if(KDB.KDB01CtrlImg.SW==1 || KDB.KDB01CtrlImg.SW==4 ){
			CllSLy[0]=(KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6]);
			CllSLy[1]=0.0f;
			CllSLy[2]=KDB.KDB02CtrlBtn.Akey[4]-CllSLy[0];
			CllSLy[3]=BLstS1[5];
		}
		if(KDB.KDB01CtrlImg.SW==2 || KDB.KDB01CtrlImg.SW==5 ){
			CllSLy[0]=(KDB.KDB02CtrlBtn.Bkey[4]+KDB.KDB02CtrlBtn.Bkey[6]);
			CllSLy[1]=0.0f;
			CllSLy[2]=KDB.KDB02CtrlBtn.Rkey[4]-CllSLy[0];
			CllSLy[3]=BLstS1[5];
		}
		if(KDB.KDB01CtrlImg.SW==3 || KDB.KDB01CtrlImg.SW==6 ){
			CllSLy[0]=(KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6]);
			CllSLy[1]=0.0f;
			CllSLy[2]=KDB.KDB02CtrlBtn.Rkey[4]-CllSLy[0];
			CllSLy[3]=BLstS1[5];
		}
		// At CtrlSW 32 or more the y area starts BtpC01T[5] lower and its height shrinks by the
		// same amount.
		if(CtrlSW>=32){
			CllSLy[1]=BtpC01T[5];
			CllSLy[3]=CllSLy[3]-CllSLy[1];
		}
		// Entries 4..7 copy 0..3, so both halves hold the same rectangle when this returns.
		CllSLy[4]=CllSLy[0];
		CllSLx[4]=CllSLx[0];
		CllSLy[5]=CllSLy[1];
		CllSLx[5]=CllSLx[1];
		CllSLy[6]=CllSLy[2];
		CllSLx[6]=CllSLx[2];
		CllSLy[7]=CllSLy[3];
		CllSLx[7]=CllSLx[3];
	}


//背景表示処理
	void HaikeiDisplay(short DispSW){
		// Mode 1 saves which sub cameras were on and the current title, turns both cameras off,
		// retags the shop objects and writes a fixed title; mode 3 relies on the saved values.
		if(DispSW==(short)1){
			Camera1Sv=0;
			Camera2Sv=0;
			BukTitle=GameObject.Find("Gui00T").guiText.text;
			if(GameObject.Find("CameraSub").camera.enabled==true){
				Camera1Sv=1;
			}
			if(GameObject.Find("CameraSub1").camera.enabled==true){
				Camera2Sv=1;
			}
			GameObject.Find("CameraSub").camera.enabled=false;
			GameObject.Find("CameraSub1").camera.enabled=false;
			CPositionSet.KeyImageDepth(0);

			GameObject.Find("BukiHaikei").tag="Ezy Status Line";
			GameObject.Find("BukiAllWaku").tag="Ezy Status Line";
			GameObject.Find("BukiTit180").tag="Ezy Status Line";
			GameObject.Find("Gui00T").tag="Ezy Status Line";
			
			GameObject.Find("Gui00T").guiText.text="武器屋ゴルドラ";
			GameObject.Find("Gui00T").layer=0;
			KDB.HikSw=1;
		}
		// Mode 2 moves the four shop objects and the key images to layer 28.
		if(DispSW==(short)2){
			CPositionSet.KeyImageDepth(28);

			GameObject.Find("BukiHaikei").layer=28;
			GameObject.Find("BukiAllWaku").layer=28;
			GameObject.Find("BukiTit180").layer=28;
			GameObject.Find("Gui00T").layer=28;
		}
		// Mode 3 undoes mode 1: restores tags, layer 0, the saved title and HikSw, and re-enables
		// only the cameras that were on; without an earlier mode 1, BukTitle and the camera flags
		// hold whatever they last held.
		if(DispSW==(short)3){
			CPositionSet.ObjFadeOut(1,255.0f);	//保持武具を非表示
			CPositionSet.KeyImageDepth(0);
	
			GameObject.Find("BukiHaikei").layer=0;
			GameObject.Find("BukiHaikei").tag="Back Image";
			GameObject.Find("BukiAllWaku").layer=0;
			GameObject.Find("BukiAllWaku").tag="Frame";
			GameObject.Find("BukiTit180").layer=0;
			GameObject.Find("BukiTit180").tag="Frame";
			GameObject.Find("Gui00T").layer=0;
			GameObject.Find("Gui00T").tag="GUI Text Object";
		
			GameObject.Find("Gui00T").guiText.text=BukTitle;
			KDB.HikSw=0;
			
			if(Camera1Sv==1){
				GameObject.Find("CameraSub").camera.enabled=true;
				CPositionSet.KeyImageDepth(9);
			}
			if(Camera2Sv==1){
				GameObject.Find("CameraSub1").camera.enabled=true;
				CPositionSet.KeyImageDepth(10);
			}

		}
		// Mode 4 only retags the objects; layers, cameras and title stay as they are.
		if(DispSW==(short)4){
			GameObject.Find("BukiHaikei").tag="Ezy Status Line";
			GameObject.Find("BukiAllWaku").tag="Ezy Status Line";
			GameObject.Find("BukiTit180").tag="Ezy Status Line";
			GameObject.Find("Gui00T").tag="Ezy Status Line";
		}

	}

}
