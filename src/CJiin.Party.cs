/*
 * Part of CJiin that manages the active party (ID in CDB.CDB50ETC.SW[3]) and per-character service
 * outcomes. It adds a member under Seikak rules and recomputes the party's Seikak, builds status,
 * cost and location text for message windows, and applies cure, revival and rescue results using
 * random rolls from CRan. Methods pass comma-separated strings that callers split by index.
 * JiinTryoOFuseStr stores the revival chance in the field SseiRate, so it must run before
 * JiinJyoTaiKekka reads it. Characters that reach 消失 are removed through JinLostProc, and
 * ButtonSetItiran consumes layout values left in UDB.wkArea.wkAreaStr.
 */
using System;
using static CDataBase;
using static CUserDataBase;
using UnityEngine;

public partial class CJiin : MonoBehaviour {

	//********************************************************************************************************
	//PCbyte2ID位置名　パーティー登録
	//********************************************************************************************************
	short JiinPTMemberHik(short HPcID){
		
		//パーティー内キャラクター数
		short JNinzu =JiinNinzu();
		
		//パーティーID配列位置
		short PTAryID     =(short)Array.IndexOf(CDB.CDB05Syozoku.PTID,CDB.CDB50ETC.SW[3]);
		//PCキャラクター配列位置
		short PCAryID     =(short)Array.IndexOf(CDB.CDB01PC.ID,HPcID);
		
		//編成禁止　呪文屋と暗殺者は組めない
		short PTSeikak   =CDB.CDB05Syozoku.PTSeikak[PTAryID];
		short PCSeikak   =CDB.CDB01PC.Seikak[PCAryID];
		// Seikak 1 and 3 cannot share a party; a refused join returns 1 before any table is
		// written.
		if((PTSeikak==1 && PCSeikak==3) || (PTSeikak==3 && PCSeikak==1)){return 1;}
		// A party whose Seikak is 4 already holds both kinds (see the recount below), so it
		// accepts no one.
		if(PTSeikak==4){
			return 1;
		}

		//所属SWをパーティーIDに
		CDB.CDB01PC.SzkSW[PCAryID]=CDB.CDB50ETC.SW[3];

		//メンバー組み込み　PC1～PC5に
		if (JNinzu==1){
			// With JNinzu members the next free slot is PC(JNinzu+1); e.g. with 2 members the
			// newcomer goes to PC03.
			CDB.CDB05Syozoku.PC02[PTAryID]     =HPcID;
			// The new slot's FB value is copied from the slot before it.
			CDB.CDB05Syozoku.PC02FB[PTAryID]   =CDB.CDB05Syozoku.PC01FB[PTAryID];
		}
		if (JNinzu==2){
			CDB.CDB05Syozoku.PC03[PTAryID]     =HPcID;
			CDB.CDB05Syozoku.PC03FB[PTAryID]   =CDB.CDB05Syozoku.PC02FB[PTAryID];
		}
		if (JNinzu==3){
			CDB.CDB05Syozoku.PC04[PTAryID]     =HPcID;
			CDB.CDB05Syozoku.PC04FB[PTAryID]   =CDB.CDB05Syozoku.PC03FB[PTAryID];
		}
		if (JNinzu==4){
			CDB.CDB05Syozoku.PC05[PTAryID]     =HPcID;
			CDB.CDB05Syozoku.PC05FB[PTAryID]   =CDB.CDB05Syozoku.PC04FB[PTAryID];
		}
		if (JNinzu==5){
			CDB.CDB05Syozoku.PC06[PTAryID]     =HPcID;
			CDB.CDB05Syozoku.PC06FB[PTAryID]   =CDB.CDB05Syozoku.PC05FB[PTAryID];
		}
		
		//並び替え系の処理
		short[]JSeiraku =new short[3];
		// Walks the six slots in order and stops at the first empty one (ID <= 0), so members are
		// expected to be packed from PC01.
		for(short JS01=0;JS01<6;JS01++){
			//プレイヤーID
			short JyaplayID=CDB.CDB05Syozoku.PC01[PTAryID];
			
			if(JS01==1){JyaplayID=CDB.CDB05Syozoku.PC02[PTAryID];}
			if(JS01==2){JyaplayID=CDB.CDB05Syozoku.PC03[PTAryID];}
			if(JS01==3){JyaplayID=CDB.CDB05Syozoku.PC04[PTAryID];}
			if(JS01==4){JyaplayID=CDB.CDB05Syozoku.PC05[PTAryID];}
			if(JS01==5){JyaplayID=CDB.CDB05Syozoku.PC06[PTAryID];}

			if(JyaplayID<=0){break;}
			
			//配列位置
			short JAryID  =(short)Array.IndexOf(CDB.CDB01PC.ID,JyaplayID);
			
			//性格ごとの人数
			short JSyokug =(short)(CDB.CDB01PC.Seikak[JAryID]-1);
			// JSeiraku index is Seikak-1, so Seikak is expected to be 1 to 3 here.
			JSeiraku[JSyokug]++;
		}

		//パーティーの性格を決め直す
		CDB.CDB05Syozoku.PTSeikak[PTAryID]=4;
		// Recomputed from scratch: 4 when both 1 and 3 are present, 1 when only 1 is present, 3
		// when only 3, 2 when neither. Example: Seikak 1, 2, 2 gives counts {1,2,0}, so the party
		// becomes 1.
		if(JSeiraku[0]>=1 && JSeiraku[2]==0){CDB.CDB05Syozoku.PTSeikak[PTAryID]=1;}
		if(JSeiraku[0]==0 && JSeiraku[2]==0){CDB.CDB05Syozoku.PTSeikak[PTAryID]=2;}
		if(JSeiraku[0]==0 && JSeiraku[2]>=1){CDB.CDB05Syozoku.PTSeikak[PTAryID]=3;}
		
		// Reached only after the member is stored; refused joins return earlier without calling
		// this.
		CPositionSet.ManualSaveSort("1,5");
		
		return 0;
	}
	
	//********************************************************************************
	//メッセージ窓の治療者・捜索者説明
	//********************************************************************************
	void JiinTiryoSyaEzyStatus(short JPcID,short OptSW){
		//配列位置
		short JAryID  =(short)Array.IndexOf(CDB.CDB01PC.ID,JPcID);
		
		// JiinJyoTai returns "text,colour": the text fills the 状態 field and the colour indexes
		// KDB.Iro for the window material.
		string JY =JiinJyoTai(JPcID);
		string[]JySt=JY.Split(',');
		
		short JIro =short.Parse(JySt[1]);
		
		
		//表示文字列作成
		string JStr = string.Empty;
		
		//名前
		if(OptSW==0){JStr = ("治療者：" +CDB.CDB01PC.Name[JAryID]+ "　　　　　　　　　　　").Substring(0,15);}
		// Label plus name is padded with full-width spaces and cut to 15 characters so the HP
		// column starts at a fixed place; longer names are truncated. An OptSW other than 0 or 1
		// leaves the name part empty.
		if(OptSW==1){JStr = ("捜索者：" +CDB.CDB01PC.Name[JAryID]+ "　　　　　　　　　　　").Substring(0,15);}
		
		//HP
		JStr =JStr + "ＨＰ：" +JiinKeta(CDB.CDB01PC.NowHP[JAryID])+
			       "／"+JiinKeta(CDB.CDB01PC.MaxHP[JAryID])+'\n';
                   
		// Level is padded by digit count so the MP column lines up: fewer digits get more trailing
		// half-width spaces, and five or more digits show as Lv9999.
		if((string.Empty + CDB.CDB01PC.Lv[JAryID]).Length >= 5){
                   JStr =JStr + "　　　　Lv9999　　　　　　　　";
                   }
		if((string.Empty + CDB.CDB01PC.Lv[JAryID]).Length == 4){
                   JStr =JStr + "　　　　Lv"+CDB.CDB01PC.Lv[JAryID]+"　　　　　　　　";
                   }
		if((string.Empty + CDB.CDB01PC.Lv[JAryID]).Length == 3){
			JStr =JStr + "　　　　Lv"+CDB.CDB01PC.Lv[JAryID]+"　　　　　　　　 ";
		}
		if((string.Empty + CDB.CDB01PC.Lv[JAryID]).Length == 2){
			JStr =JStr + "　　　　Lv"+CDB.CDB01PC.Lv[JAryID]+"　　　　　　　　  ";
		}
		if((string.Empty + CDB.CDB01PC.Lv[JAryID]).Length == 1){
			JStr =JStr + "　　　　Lv"+CDB.CDB01PC.Lv[JAryID]+"　　　　　　　　   ";
		}

		
		//MP
                   JStr =JStr + "ＭＰ：" +
		                       JiinKeta(CDB.CDB01PC.NowMP[JAryID])+
                                   "／"+JiinKeta(CDB.CDB01PC.MaxMP[JAryID]) + '\n';
		                       
		//職業
                   JStr =JStr + "　　　　" + CKansu.PcSzkClsStr(JPcID,2)+ "　　　　　　";
		//状態
                   JStr =JStr + "状態： ─" + JySt[0] + "─";
                   			
		GameObject.Find("GuTrM1").guiText.lineSpacing =0.7f;
		GameObject.Find("GuTrM1").guiText.text =JStr;
		// Colour is 0 for normal or mild states and 6 to 9 for severe ones, as JiinJyoTai produces
		// it.
		GameObject.Find("GuTrM1").guiText.material.color =(Color)KDB.Iro[JIro];
	}
	
	//********************************************************************************
	//寄進者説明
	//********************************************************************************
	void JiinKiSinSyaEzyStatus(short JPcID){
		//配列位置
		short JAryID  =(short)Array.IndexOf(CDB.CDB01PC.ID,JPcID);
		
		//表示文字列作成
		string JStr = string.Empty;
		//名前
		JStr = ("寄進者："+CDB.CDB01PC.Name[JAryID]+"　　　　　　　　　　").Substring(0,14);
		//所持金
		string[]JGinsyu=CKansu.HaveItem2(JPcID,2).Split(',');
		// HaveItem2 with argument 2 returns comma-separated fields; the third is shown as the
		// money amount. The name part here is cut to 14 characters.
		JStr =JStr + "所持金：" + JGinsyu[2];
		GameObject.Find("GuTrM2").guiText.text =JStr;
	}
	
	//*************************************************************
	//PLAYER2用　治療者・寄進者の状態
	//*************************************************************
	string JiinJyoTai(short JPcID){
		//表示用
  		string JStr = string.Empty;

		//配列位置
		short JAryID  =(short)Array.IndexOf(CDB.CDB01PC.ID,JPcID);
		
		//優先順位
		short JIro    =0;
		// Checks run from most to least severe and the JIro==0 guard blocks later matches, so only
		// the worst state is reported; e.g. 死亡 plus 猛毒 gives "死亡,9".
		if(CDB.CDB01PC.Jty09[JAryID]>0 && JIro==0){JStr ="消失";JIro =9;}
		if(CDB.CDB01PC.Jty08[JAryID]>0 && JIro==0){JStr ="灰化";JIro =9;}
		if(CDB.CDB01PC.Jty07[JAryID]>0 && JIro==0){JStr ="死亡";JIro =9;}
		if(CDB.CDB01PC.Jty06[JAryID]>0 && JIro==0){JStr ="石化";JIro =8;}
		if(CDB.CDB01PC.Jty05[JAryID]>0 && JIro==0){JStr ="麻痺";JIro =7;}
		if(CDB.CDB01PC.Jty04[JAryID]>0 && JIro==0){JStr ="猛毒";JIro =6;}
		if(CDB.CDB01PC.Jty03[JAryID]>0 && JIro==0){JStr ="恐怖";JIro =1;}
		if(CDB.CDB01PC.Jty02[JAryID]>0 && JIro==0){JStr ="沈黙";JIro =1;}
		if(CDB.CDB01PC.Jty01[JAryID]>0 && JIro==0){JStr ="昏睡";JIro =1;}
		
		if(JIro==0){JStr="正常";}
	
		// The three mild states collapse to colour 0, the same as 正常; only colours 6 to 9 stay
		// distinct.
		if(JIro==1){JIro=0;}
		
		JStr = JStr+ "," +JIro;
		
		return JStr;
	}
	
	//*************************************************************
	//PLAYERパーティー状態
	//*************************************************************
	short JiinJyoTaiParty(){
		//パーティーID
		short JPTyID =CDB.CDB50ETC.SW[3];
		//パーティ配列
		short JAryID  =(short)Array.IndexOf(CDB.CDB05Syozoku.PTID,JPTyID);

		// Starts as 1 (no one can act) and drops to 0 once a member with colour <= 6 is found.
		short JNoTeams=1;

		// No active party returns -1 and deletes nothing.
		if(JPTyID <= 0){return -1;}

		//パーティ内PC全員　の状態チェック
		for(short JS01=0;JS01<6;JS01++){
			//プレイヤーID
			short JyaplayID=CDB.CDB05Syozoku.PC01[JAryID];
			
			if(JS01==1){JyaplayID=CDB.CDB05Syozoku.PC02[JAryID];}
			if(JS01==2){JyaplayID=CDB.CDB05Syozoku.PC03[JAryID];}
			if(JS01==3){JyaplayID=CDB.CDB05Syozoku.PC04[JAryID];}
			if(JS01==4){JyaplayID=CDB.CDB05Syozoku.PC05[JAryID];}
			if(JS01==5){JyaplayID=CDB.CDB05Syozoku.PC06[JAryID];}

			if(JyaplayID <=0){break;}
			
			//状態
			string JY =JiinJyoTai(JyaplayID);
			string[]JySt=JY.Split(',');
			
			//色＝状態
			short JIro =short.Parse(JySt[1]);
			
			// Colour 6 or lower counts as able to act; 麻痺 (7), 石化 (8) and 死亡, 灰化, 消失 (9) do not.
			// E.g. members at colours 9 and 7 leave JNoTeams at 1.
			if(JIro<=6){
				//1人でも動ける者が居たら消さない
				JNoTeams=0;
			break;
			}

		}
		
		//パーティー一括削除
		if(JNoTeams==1){
			// Every member is 麻痺 or worse, or the first slot is empty, so the whole party entry is
			// removed; the return value 1 tells the caller so.
			CDBSort.CDB05PtDelete(JPTyID,0);
		}
		
		return JNoTeams;
	}
	
	//*************************************************************
	//治療結果などの説明
	//*************************************************************
	string JiinJyoTaiKekka(short JPcID){
		//配列位置
		short JAryID =(short)Array.IndexOf(CDB.CDB01PC.ID,JPcID);

		//蘇生成功
		short JIro=0;
		// JKekkaSw records the state before the flags are cleared: 2 for 灰化 (checked first), 1 for
		// 死亡, 0 otherwise.
		short JKekkaSw=0;

		//名前　ここでとっておく
		string JStr =CDB.CDB01PC.Name[JAryID];
		string JStr2 =string.Empty;
		string JStr3 =string.Empty;

		// The padding pair depends on name length so the ＊ and the second line align; e.g. a
		// five-character name gets four full-width spaces before ＊. Lengths 0 or above 8 leave
		// both empty.
		short JLength =(short)JStr.Length;
		
		if(JLength==8){JStr2 ="　　 ＊";JStr3 ="　　　 ";}
		if(JLength==7){JStr2 ="　　　＊";JStr3 ="　　　　";}
		if(JLength==6){JStr2 ="　　　 ＊";JStr3 ="　　　　 ";}
		if(JLength==5){JStr2 ="　　　　＊";JStr3 ="　　　　　";}
		if(JLength==4){JStr2 ="　　　　 ＊";JStr3 ="　　　　　 ";}
		if(JLength==3){JStr2 ="　　　　　＊";JStr3 ="　　　　　　";}
		if(JLength==2){JStr2 ="　　　　　 ＊";JStr3 ="　　　　　　 ";}
		if(JLength==1){JStr2 ="　　　　　　＊";JStr3 ="　　　　　　　";}
		
		//灰化2、死亡1
		if(CDB.CDB01PC.Jty08[JAryID]>0 && JKekkaSw==0){JKekkaSw=2;}
		if(CDB.CDB01PC.Jty07[JAryID]>0 && JKekkaSw==0){JKekkaSw=1;}

		//状態異常を全て直す
		CDB.CDB01PC.Jty01[JAryID]=0;
		// All nine flags are cleared before the outcome is known; a failed revival sets the
		// worsened flag again afterwards.
		CDB.CDB01PC.Jty02[JAryID]=0;
		CDB.CDB01PC.Jty03[JAryID]=0;
		CDB.CDB01PC.Jty04[JAryID]=0;
		CDB.CDB01PC.Jty05[JAryID]=0;
		CDB.CDB01PC.Jty06[JAryID]=0;
		CDB.CDB01PC.Jty07[JAryID]=0;
		CDB.CDB01PC.Jty08[JAryID]=0;
		CDB.CDB01PC.Jty09[JAryID]=0;
		
		//死亡・灰化なし
		if(JKekkaSw==0){	
			// JinNyinF==1 adds a line about returning to 酒場 and resets SzkSW to 0; with 0 SzkSW is
			// kept. Every return ends in ",n" with n the outcome code.
			if(JinNyinF==0){JStr2=JStr2 + JStr + "は元気になりました＊" + '\n' + ",0";}
			if(JinNyinF==1){JStr2=JStr2 + JStr + "は元気になりました＊" + '\n' + JStr3 + JStr + "は酒場に戻ります,0";}
			//所属をもとに戻す
			if(JinNyinF==1){CDB.CDB01PC.SzkSW[JAryID]=0;}
			return JStr2;
		}
		
		//蘇生判定
		CRan.SeedChange();
		short JSeikRan =CRan.CreRan(1,100);
		// Revival succeeds when SseiRate >= a 1..100 roll, so a rate of 75 wins on rolls 1 to 75.
		// SseiRate is whatever the last JiinTryoOFuseStr call stored.
		if(SseiRate >= JSeikRan){JIro =1;}
		
		//蘇生成功
		if(JIro==1){
			if(JinNyinF==0){
				JStr2=JStr2 + JStr + JEsy11 + "＊" + '\n' + ",0";
			}
			if(JinNyinF==1){
				JStr2=JStr2 + JStr + JEsy11 + "＊" + '\n' + JStr3 + JStr + JEsy12 + ",0";
			}
			
			// Success restores full HP; MP is left as it is.
			CDB.CDB01PC.NowHP[JAryID]=CDB.CDB01PC.MaxHP[JAryID];
			
			//所属をもとに戻す
			if(JinNyinF==1){CDB.CDB01PC.SzkSW[JAryID]=0;}
			
			return JStr2;
		}
		
		//蘇生失敗　灰化→消失、死亡→灰化
		if(JKekkaSw==2){
			// Failure worsens the state one step: 灰化 becomes 消失 (code 2), 死亡 becomes 灰化 (code 1),
			// HP stays 0. The character is not deleted here even at 消失.
			JStr2 = JStr2 + JStr + JEsy14 + "＊" + '\n' + JStr3 + JStr + JEsy15 + ",2";
			CDB.CDB01PC.Jty09[JAryID]=1;
			CDB.CDB01PC.NowHP[JAryID]=0;
		}
		if(JKekkaSw==1){
			JStr2 = JStr2 + JStr + JEsy13 + "＊" + '\n' + ",1";
			CDB.CDB01PC.Jty08[JAryID]=1;
			CDB.CDB01PC.NowHP[JAryID]=0;
		}
		
		return JStr2;
	}
	
	//*************************************************************
	//捜索結果などの説明
	//*************************************************************
	string JiinSosakuKekka(short JPcID){
		// Field 4 of JiinSosakuOFuseStr is the rescue chance; that method rolls 2d6 on each call,
		// so the chance may differ from the one shown earlier.
		string[]JStr21 =JiinSosakuOFuseStr(JPcID).Split(',');
		
		//エラー色
		short JIro =0;
		
		//救出成功確率
		short JDouroSW =short.Parse(JStr21[4]);
		
		//配列位置
		short JAryID =(short)Array.IndexOf(CDB.CDB01PC.ID,JPcID);

		string JStr =CDB.CDB01PC.Name[JAryID];
		
		// Unlike JiinJyoTai, each state keeps its own code 1 to 9, again worst first.
		if(CDB.CDB01PC.Jty09[JAryID]>0 && JIro==0){JIro=9;}	//消失
		if(CDB.CDB01PC.Jty08[JAryID]>0 && JIro==0){JIro=8;}	//灰化
		if(CDB.CDB01PC.Jty07[JAryID]>0 && JIro==0){JIro=7;}	//死亡
		if(CDB.CDB01PC.Jty06[JAryID]>0 && JIro==0){JIro=6;}	//石化
		if(CDB.CDB01PC.Jty05[JAryID]>0 && JIro==0){JIro=5;}	//麻痺
		if(CDB.CDB01PC.Jty04[JAryID]>0 && JIro==0){JIro=4;}	//猛毒
		if(CDB.CDB01PC.Jty03[JAryID]>0 && JIro==0){JIro=3;}	//恐怖
		if(CDB.CDB01PC.Jty02[JAryID]>0 && JIro==0){JIro=2;}	//沈黙
		if(CDB.CDB01PC.Jty01[JAryID]>0 && JIro==0){JIro=1;}	//昏睡
		

		CRan.SeedChange();
		// Rescue succeeds when chance >= roll; the result fields become message, outcome 0 and
		// state code.
		if(JDouroSW >= CRan.CreRan(1,100)){
			JStr21[1]="0";
			JStr21[2]= string.Empty + JIro;

			//パーティーから除外
			CDBSort.CDB05PcDelete(JPcID);
			
			// Set to -1, then 0 only when the rescued character has no abnormal state; every other
			// state keeps -1.
			CDB.CDB01PC.SzkSW[JAryID]=-1;
			
			short JJyoutai=0;
			if(JIro==0){JJyoutai=1;CDB.CDB01PC.SzkSW[JAryID]=0;}	//何事もなく捜索終了
			// 消失 gives case 3, and the character is deleted through JinLostProc only after the
			// message has read its name.
			if(JIro==9){
				JJyoutai=3;CDB.CDB01PC.SzkSW[JAryID]=-1;
				
			}	//消失

			// Any state 1 to 8 falls to case 2, the rescued-but-afflicted message.
			if(JJyoutai==0){JJyoutai=2;CDB.CDB01PC.SzkSW[JAryID]=-1;}
			
			if(JJyoutai==1){
				JStr21[0] ="＊" + JStr + JEsy16  + "＊" + '\n' + '\n' + "　" + JStr + JEsy12;
			}   //状態異常なし
			if(JJyoutai==2){
				JStr21[0] ="＊" + JStr + JEsy16  + "＊" + '\n' + '\n' + "　" + JStr + JEsy20;
			}   //状態異常あり（死亡・灰化など）
			if(JJyoutai==3){
				JStr21[0] ="＊" + JStr + JEsy21  + "＊";
			}   //消失
			
			//消失はキャラクター削除
			if(JJyoutai==3){JinLostProc(JPcID);}
			return JStr21[0] +","+ JStr21[1] +","+ JStr21[2];
		}

		//救出失敗　捜索者の被害判定
		JDouroSW += 30;
		// After a failed rescue, the chance plus 30, capped at 95, is the chance of harm; e.g. 40
		// becomes 70.
		if(JDouroSW >= 95){JDouroSW =95;}
		if(JDouroSW >= CRan.CreRan(1,100)){
			// Harm worsens the state: 0 to 6 become 死亡 (7), 死亡 becomes 灰化 (8), 灰化 becomes 消失 (9),
			// and 消失 stays 9. Outcome field is 1.
			short JHigai =9;
			if(JIro >= 7 && JIro <= 8){JHigai =(short)(JIro + 1);}
			if(JIro >= 0 && JIro <= 6){JHigai =7;}
			
			JStr21[1]= "1";
			JStr21[2]= string.Empty + JHigai;
			
			// In every harm case the character leaves its party and SzkSW becomes -1.
			CDBSort.CDB05PcDelete(JPcID);
			CDB.CDB01PC.SzkSW[JAryID]=-1;
			
			if(JHigai==9){JStr21[0] =JStr + JEsy17 + '\n' + JEsy22;}
			if(JHigai==8){JStr21[0] =JStr + JEsy17 + '\n' + JEsy19 + '\n' + '\n' + JStr + JEsy20;}
			if(JHigai==7){JStr21[0] =JStr + JEsy17 + '\n' + JEsy18 + '\n' + '\n' + JStr + JEsy20;}
			
			if(JHigai==7){CDB.CDB01PC.Jty07[JAryID]=1;}
			if(JHigai==8){CDB.CDB01PC.Jty08[JAryID]=1;}
			// 消失 sets the flag and then deletes the character through JinLostProc.
			if(JHigai==9){
				CDB.CDB01PC.Jty09[JAryID]=1;
				JinLostProc(JPcID);
			}
			return JStr21[0] +","+ JStr21[1] +","+ JStr21[2];
		}
		
		//見つからず
		JStr21[0] ="＊" + JStr + JEsy23 + "＊";
		// Neither roll passed: outcome 2, no table changes, and the state code is reported as
		// found.
		JStr21[1]= "2";
		JStr21[2]= string.Empty + JIro;
		return JStr21[0] +","+ JStr21[1] +","+ JStr21[2];
	}
	
	//*************************************************************
	//PLAYER2用　人数カウント
	//*************************************************************
	short JiinNinzu(){
		//パーティー内人数カウント
		
		if(CDB.CDB50ETC.SW[3] <=0 ){return 0;}
		//ますパーティ配列取得
		short JAryID=(short)Array.IndexOf(CDB.CDB05Syozoku.PTID,CDB.CDB50ETC.SW[3]);
		
		short JNinzu=0;
		// Counts every filled slot independently, unlike the loops that stop at the first empty
		// one; JiinPTMemberHik uses this count to pick the next slot.
		if(CDB.CDB05Syozoku.PC01[JAryID] > 0){JNinzu++;}
		if(CDB.CDB05Syozoku.PC02[JAryID] > 0){JNinzu++;}
		if(CDB.CDB05Syozoku.PC03[JAryID] > 0){JNinzu++;}
		if(CDB.CDB05Syozoku.PC04[JAryID] > 0){JNinzu++;}
		if(CDB.CDB05Syozoku.PC05[JAryID] > 0){JNinzu++;}
		if(CDB.CDB05Syozoku.PC06[JAryID] > 0){JNinzu++;}
		
		return JNinzu;
	}
	
	//*************************************************************
	//数値を４桁に右寄せする
	//５桁以上は9999
	//***********************************************
	string JiinKeta(int JPoint){
	//***********************************************
		//ポイント
		string JStr =string.Empty;
		// Pads to width 4 by the length of the decimal text; a minus sign counts, so -5 becomes "
		// -5". Five or more characters show as 9999.
		if((string.Empty + JPoint).Length >= 5){JStr ="9999";}
		if((string.Empty + JPoint).Length == 4){JStr =string.Empty + JPoint;}
		if((string.Empty + JPoint).Length == 3){JStr =" " + JPoint;}
		if((string.Empty + JPoint).Length == 2){JStr ="  " + JPoint;}
		if((string.Empty + JPoint).Length == 1){JStr ="   " + JPoint;}
		
		return JStr;
	}

	//*******************************************************
	//治療費・蘇生成功確率→文字
	//*******************************************************
	string JiinTryoOFuseStr(short JPcID){
		//治療配列
		string[]JTiryoRt =new string[3];	//返し
		
		short JAryID =(short)Array.IndexOf(CDB.CDB01PC.ID,JPcID);

		short JLvAry =(short)CDB.CDB01PC.Lv[JAryID];
		// Missing HP and MP each cost 2; e.g. 30 HP and 10 MP missing give (30+10)*2 = 80.
		short JHPAry =(short)(CDB.CDB01PC.MaxHP[JAryID]-CDB.CDB01PC.NowHP[JAryID]);
		short JMPAry =(short)(CDB.CDB01PC.MaxMP[JAryID]-CDB.CDB01PC.NowMP[JAryID]);
		
		//治療用　金計算
		//（ＨＰ回復数値＋ＭＰ回復数値）×２
		//状態異常の場合はレベルに応じて加算
		int JCalcKin =(int)((JHPAry+JMPAry)*2);
		int JPalus =0;
		
		// Level is capped at 100 for the surcharge and only the worst state is charged; e.g. a
		// level 150 character in 死亡 pays 100*250 = 25000. 消失 adds nothing.
		if(JLvAry >= 100){JLvAry=100;}

		if(CDB.CDB01PC.Jty08[JAryID] > 0 && JPalus==0){JPalus =JLvAry*500;}
		if(CDB.CDB01PC.Jty07[JAryID] > 0 && JPalus==0){JPalus =JLvAry*250;}
		if(CDB.CDB01PC.Jty06[JAryID] > 0 && JPalus==0){JPalus =JLvAry*150;}
		if(CDB.CDB01PC.Jty05[JAryID] > 0 && JPalus==0){JPalus =JLvAry*100;}
		if(CDB.CDB01PC.Jty04[JAryID] > 0 && JPalus==0){JPalus =JLvAry*50;}
		if(CDB.CDB01PC.Jty03[JAryID] > 0 && JPalus==0){JPalus =JLvAry*10;}
		if(CDB.CDB01PC.Jty02[JAryID] > 0 && JPalus==0){JPalus =JLvAry*5;}
		if(CDB.CDB01PC.Jty01[JAryID] > 0 && JPalus==0){JPalus =JLvAry*5;}
		
		// With JinKansy==1 both amounts are divided by 3 with truncation, e.g. 80 becomes 26;
		// values of 3 or less stay as they are.
		if(JinKansy==1){
			if(JCalcKin > 3){JCalcKin =JCalcKin / 3;}
			if(JPalus > 3){JPalus =JPalus / 3;}
		}
		//計算　ここまで
		
		JTiryoRt[0]= " " + JCalcKin;
		JTiryoRt[1]= " " + JPalus;
		
		//８文字（英数）で帰すためのループ式
		for(int JL01=0; JL01<9; JL01++){if(JTiryoRt[0].Length==8){break;}JTiryoRt[0]= " " + JTiryoRt[0];}
		for(int JL02=0; JL02<9; JL02++){if(JTiryoRt[1].Length==8){break;}JTiryoRt[1]= " " + JTiryoRt[1];}

		
		
		//死亡・灰化は蘇生成功確率
		if(CDB.CDB01PC.Jty07[JAryID]>0 || CDB.CDB01PC.Jty08[JAryID]>0){
			string[]JItmHosei=CKansu.ItemHosei(JPcID).Split(',');
			
			//体力＋装備体力
			short JHosei =(short)(CDB.CDB01PC.Vit[JAryID] + short.Parse(JItmHosei[4]));
			
			JLvAry =(short)CDB.CDB01PC.Lv[JAryID];
			if(JLvAry > 200){JLvAry =200;}

			// Chance is 88 + (Vit + equipment bonus - level - 10) for 死亡 or -20 for 灰化, level
			// capped at 200, then clamped to 5..95 or 5..80. E.g. total Vit 15, level 20, dead: 88
			// + 15 - 20 - 10 = 73.
			if(CDB.CDB01PC.Jty07[JAryID]>0){SseiRate =(short)(88 +(JHosei - JLvAry - 10));}
			if(CDB.CDB01PC.Jty08[JAryID]>0){SseiRate =(short)(88 +(JHosei - JLvAry - 20));}
			//ＭＡＸ確率
			if(CDB.CDB01PC.Jty07[JAryID]>0 && SseiRate > 95){SseiRate =95;}
			if(CDB.CDB01PC.Jty08[JAryID]>0 && SseiRate > 80){SseiRate =80;}
			//最低確率
			if(CDB.CDB01PC.Jty07[JAryID]>0 && SseiRate < 5){SseiRate =5;}
			if(CDB.CDB01PC.Jty08[JAryID]>0 && SseiRate < 5){SseiRate =5;}
			
			// Field 2 is set only for 死亡 or 灰化; otherwise it is null and the joined string ends
			// with an empty third field.
			JTiryoRt[2]=CRan.RateComp(1,100,(short)(100-SseiRate));
		}

		return JTiryoRt[0] + "," + JTiryoRt[1] + "," + JTiryoRt[2];
	}
		
	//*******************************************************
	//捜索費・救出成功確率・位置→文字
	//*******************************************************
	string JiinSosakuOFuseStr(short JPcID){
		//返すだけの配列
		string[]JSosakuRt =new string[5];
			
		short JAryID  =(short)Array.IndexOf(CDB.CDB01PC.ID,JPcID);
		short JLvAry  =(short)CDB.CDB01PC.Lv[JAryID];
		
		//捜索場所
		short JPTID =CDB.CDB01PC.SzkSW[JAryID];
		// The search location comes from the party whose ID equals the character's SzkSW.
		short JPTAry=(short)Array.IndexOf(CDB.CDB05Syozoku.PTID,JPTID);
		short JFlID =CDB.CDB05Syozoku.FloorID[JPTAry];		//マップ
		short JMk   =CDB.CDB05Syozoku.FloorMk[JPTAry];		//方位
		// Stored coordinates are halved for display.
		short JX    =(short)(CDB.CDB05Syozoku.FloorX[JPTAry]/2);		//座標Ｘ
		short JY    =(short)(CDB.CDB05Syozoku.FloorY[JPTAry]/2);		//座標Ｙ
		
		//アイテム装備補正
		string[]JItmHosei=CKansu.ItemHosei(JPcID).Split(',');
		
		//捜索用　金計算
		//捜索者のレベルと階層から
		
		if(JLvAry >= 100){JLvAry=100;}
		// Both cost strings grow with level (capped at 100) plus twice the floor ID; e.g. level 30
		// on floor 5 gives (30+10)*20 = 800 and (30+10)*2000 = 80000.
		JSosakuRt[0]= " " + (JLvAry + JFlID*2) * 20;
		JSosakuRt[1]= " " + (JLvAry + JFlID*2) * 2000;
		
		//８文字（英数）で帰すためのループ式
		for(int JL01=0; JL01<9; JL01++){if(JSosakuRt[0].Length==8){break;}JSosakuRt[0]= " " + JSosakuRt[0];}
		for(int JL02=0; JL02<9; JL02++){if(JSosakuRt[1].Length==8){break;}JSosakuRt[1]= " " + JSosakuRt[1];}

		
		//階層による補正（深いほど下がる）
		short JAddKin=(short)(50 - JFlID*3);
		//幸運
		short JLucky =(short)(CDB.CDB01PC.Luc[JAryID]+short.Parse(JItmHosei[10]));
		if(JLucky >100){JLucky =100;}
		
		//状態による補正
		short JIro    =0;
		// Chance = state base + 2d6 + (50 - 3×floor) + luck capped at 100, then clamped to 1..95.
		// E.g. no state rolling 7 on floor 4 with luck 12: 57 + 38 + 12 = 107, clamped to 95.
		if(CDB.CDB01PC.Jty09[JAryID]>0 && JIro==0){JIro =(short)(-20 + CRan.CreDice(2,6));}//消失
		if(CDB.CDB01PC.Jty08[JAryID]>0 && JIro==0){JIro =(short)(-10 + CRan.CreDice(2,6));}//灰化
		if(CDB.CDB01PC.Jty07[JAryID]>0 && JIro==0){JIro =(short)(0 + CRan.CreDice(2,6));}//死亡
		if(CDB.CDB01PC.Jty06[JAryID]>0 && JIro==0){JIro =(short)(10 + CRan.CreDice(2,6));}//石化
		if(CDB.CDB01PC.Jty05[JAryID]>0 && JIro==0){JIro =(short)(20 + CRan.CreDice(2,6));}//麻痺
		if(CDB.CDB01PC.Jty04[JAryID]>0 && JIro==0){JIro =(short)(30 + CRan.CreDice(2,6));}//猛毒
		if(CDB.CDB01PC.Jty03[JAryID]>0 && JIro==0){JIro =(short)(40 + CRan.CreDice(2,6));}//恐怖
		if(CDB.CDB01PC.Jty02[JAryID]>0 && JIro==0){JIro =(short)(40 + CRan.CreDice(2,6));}//沈黙
		if(CDB.CDB01PC.Jty01[JAryID]>0 && JIro==0){JIro =(short)(40 + CRan.CreDice(2,6));}//昏睡
		if(JIro==0){JIro    =(short)(50 + CRan.CreDice(2,6));}//状態異常なし

		//救出成功確率（状態＋階層補正＋幸運）
		JIro =(short)(JIro+JAddKin+JLucky);
		
		if(JIro > 95){JIro =95;}//最大95％
		if(JIro < 1){JIro=1;}//最低1％
		// Field 2 is the RateComp text for the chance; field 4 is the plain number read by
		// JiinSosakuKekka.
		JSosakuRt[2] =(CRan.RateComp(1,100,(short)(100-JIro)));
		//確率
		JSosakuRt[4] =string.Empty+JIro;
		
		//地上
		if(JFlID <= (short)6){	//もし地上１～６なら
			// Floor IDs up to 6 are floors 1 to 6 of the first location; from 7 on they are
			// underground floors numbered from 1, e.g. ID 9 shows 地下3階.
			JSosakuRt[3] =CDB.CDB01PC.Name[JAryID] + "は、予見の塔 "+JFlID+"階" +'\n';
		}
		//地下
		if(JFlID >= 7){	//地下
			JSosakuRt[3] =CDB.CDB01PC.Name[JAryID] + "は、リル・マズアの遺跡 地下"+(JFlID-(short)6)+"階" +'\n';
		}

		JSosakuRt[3]=JSosakuRt[3] +"東に"+JX+" 北に"+JY+"の位置におり";

		// FloorMk 0 to 3 map to north, south, east and west; any other value adds no direction.
		if(JMk==0){JSosakuRt[3]=JSosakuRt[3] + "北を向いています";}
		if(JMk==1){JSosakuRt[3]=JSosakuRt[3] + "南を向いています";}
		if(JMk==2){JSosakuRt[3]=JSosakuRt[3] + "東を向いています";}
		if(JMk==3){JSosakuRt[3]=JSosakuRt[3] + "西を向いています";}
		
		// Five fields joined by commas; field 3 holds a newline but no comma, so callers can split
		// safely by index.
		return JSosakuRt[0] + "," + JSosakuRt[1] + "," + JSosakuRt[2] + "," + JSosakuRt[3] + "," + JSosakuRt[4];
	}
//*******************************************************
//消失の場合はキャラクターのデータを削除
	void JinLostProc(short JPcID){

		// Called after the 消失 message is built, because that message reads the name from CDB01PC
		// before this deletion.
		CDBSort.CDB01Delete(JPcID);
		CDBSort.CDB02Delete(JPcID);
		CDBSort.CDB03Delete(JPcID);
		CDBSort.CDB04Delete(JPcID);
		CDBSort.CDB05PcDelete(JPcID);
		CDBSort.CDB07Delete(JPcID);
		CDBSort.CDB08Delete(JPcID);

	}	

	//************************************
	//レイヤー重ね
	//************************************
	void ItiranHyouReady(string SndMsg){
		CPositionSet.KeyImageDepth(10);
		
		// The frame, Gui00T and the cursor go to layer 10 and BackScreen to 9, alongside the depth
		// 10 passed to KeyImageDepth.
		GameObject.Find("JiinTitWaku").layer =10;
		GameObject.Find("BackScreen").layer  =9;
		GameObject.Find("Gui00T").layer      =10;
		GameObject.Find("Cursor580").layer   =10;
		
		
		// The camera is disabled and the cursor reset before Script_Itiran is told first to set up
		// with 1 and then to build the list from SndMsg.
		GameObject.Find("Camera").camera.enabled =false;	//カメラオフ
		GameObject.Find("Cursor580").transform.position =new Vector3(-5,232,-110);	//カーソル原点へ
		GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)1);
		GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",SndMsg);
		
	}
		
	//************************************
	//ボタン配置　保存配列からロード呼ぶ
	//************************************
	void ButtonSetItiran(){
		
		//コンマにて配列
		string[]HItiranBtn=UDB.wkArea.wkAreaStr[0].Split(',');

		
		// wkAreaStr[0] must hold at least 40 comma-separated floats, four per button: six list
		// buttons, the return button, then three S buttons. float.Parse throws on a missing or
		// non-numeric field.
		BLst01[0] =float.Parse(HItiranBtn[ 0]);
		BLst01[1] =float.Parse(HItiranBtn[ 1]);
		BLst01[2] =float.Parse(HItiranBtn[ 2]);
		BLst01[3] =float.Parse(HItiranBtn[ 3]);

		BLst02[0] =float.Parse(HItiranBtn[ 4]);
		BLst02[1] =float.Parse(HItiranBtn[ 5]);
		BLst02[2] =float.Parse(HItiranBtn[ 6]);
		BLst02[3] =float.Parse(HItiranBtn[ 7]);

		BLst03[0] =float.Parse(HItiranBtn[ 8]);
		BLst03[1] =float.Parse(HItiranBtn[ 9]);
		BLst03[2] =float.Parse(HItiranBtn[10]);
		BLst03[3] =float.Parse(HItiranBtn[11]);

		BLst04[0] =float.Parse(HItiranBtn[12]);
		BLst04[1] =float.Parse(HItiranBtn[13]);
		BLst04[2] =float.Parse(HItiranBtn[14]);
		BLst04[3] =float.Parse(HItiranBtn[15]);

		BLst05[0] =float.Parse(HItiranBtn[16]);
		BLst05[1] =float.Parse(HItiranBtn[17]);
		BLst05[2] =float.Parse(HItiranBtn[18]);
		BLst05[3] =float.Parse(HItiranBtn[19]);

		BLst06[0] =float.Parse(HItiranBtn[20]);
		BLst06[1] =float.Parse(HItiranBtn[21]);
		BLst06[2] =float.Parse(HItiranBtn[22]);
		BLst06[3] =float.Parse(HItiranBtn[23]);
		
		BLstRt[0] =float.Parse(HItiranBtn[24]);
		BLstRt[1] =float.Parse(HItiranBtn[25]);
		BLstRt[2] =float.Parse(HItiranBtn[26]);
		BLstRt[3] =float.Parse(HItiranBtn[27]);
		
		BLstS1[0] =float.Parse(HItiranBtn[28]);
		BLstS1[1] =float.Parse(HItiranBtn[29]);
		BLstS1[2] =float.Parse(HItiranBtn[30]);
		BLstS1[3] =float.Parse(HItiranBtn[31]);
		
		BLstS2[0] =float.Parse(HItiranBtn[32]);
		BLstS2[1] =float.Parse(HItiranBtn[33]);
		BLstS2[2] =float.Parse(HItiranBtn[34]);
		BLstS2[3] =float.Parse(HItiranBtn[35]);
		
		BLstS3[0] =float.Parse(HItiranBtn[36]);
		BLstS3[1] =float.Parse(HItiranBtn[37]);
		BLstS3[2] =float.Parse(HItiranBtn[38]);
		BLstS3[3] =float.Parse(HItiranBtn[39]);
		
		
		
		// Each array is passed with mode 0 only after all ten are filled.
		CPositionSet.GUIButtonPositionSetting(BLst01,0);
		CPositionSet.GUIButtonPositionSetting(BLst02,0);
		CPositionSet.GUIButtonPositionSetting(BLst03,0);
		CPositionSet.GUIButtonPositionSetting(BLst04,0);
		CPositionSet.GUIButtonPositionSetting(BLst05,0);
		CPositionSet.GUIButtonPositionSetting(BLst06,0);
		
		CPositionSet.GUIButtonPositionSetting(BLstRt,0);
		
		CPositionSet.GUIButtonPositionSetting(BLstS1,0);
		CPositionSet.GUIButtonPositionSetting(BLstS2,0);
		CPositionSet.GUIButtonPositionSetting(BLstS3,0);
		
		//ボタン配置値を削除（次に呼ぶときに順序が変わることがありうるので・・・ボタンに変なものが入る可能性）
		UDB.wkArea.wkAreaStr[0] =string.Empty;
		// All four work slots are cleared so stale values are not read as button positions later;
		// the next caller must refill slot 0 first.
		UDB.wkArea.wkAreaStr[1] =string.Empty;
		UDB.wkArea.wkAreaStr[2] =string.Empty;
		UDB.wkArea.wkAreaStr[3] =string.Empty;
	}
}
