/*
 * Runs once per frame and turns raw input and a pending command code into screen changes for a
 * menu scene with its own charges and screens. Key, wheel and pad input become an Inkey code, and
 * that frame returns early. Otherwise the shared EnterSW code is dispatched, mostly after EnterCnt
 * reaches KDB.KeyResponse. Each branch switches screens with ObjVisible/ObjSetting and CtrlSW,
 * reads or charges GP in CDB.CDB01PC, or reports a problem by setting ErrorSW and EnterSW 998. The
 * EnterSW 999 branch then restores CtrlSW from CtrlSWSv. JinTryID (the target), JinKsnID (the
 * payer), JinNyinF (which selection path was taken) and JinEisyo (staging) carry choices from one
 * branch to the next.
 */
using System;
using UnityEngine;

public partial class CJiin : MonoBehaviour {

	private void Update(){
	
		// While help is shown the whole frame is skipped, including quit keys and any pending
		// EnterSW action; the EnterSW 9 branch below sets this flag.
		if(KDB.HelpDispSW){
			return;
		}

		// GetKey is true on every frame the key is held, so this runs repeatedly; the -999 guard
		// stores the real CtrlSW in QuitCtrlSW only on the first frame and keeps later frames from
		// overwriting it with -999.
		if(KDB.platformSW == 3 && KDB.HikSw == 0){
			if (Input.GetKey(KeyCode.Home)||Input.GetKey(KeyCode.Escape)||
				Input.GetKey(KeyCode.Menu)){
				if(CtrlSW != -999 ){
					KDB.QuitCtrlSW = CtrlSW;
				}
				// The quit prompt opens with no choice pending and its counter at zero.
				KDB.QuitEntSW = 0;
				KDB.QuitEntCnt = 0;
				CtrlSW = -999;
				KDB.KDBQuitSet(0);
				return;
			}
		}

		// QuitEntSW 1 ends the application; QuitEntSW 2 closes the prompt through KDBQuitSet(1),
		// gives back the saved CtrlSW and clears the quit state.
		if(KDB.QuitEntSW == 1  && KDB.QuitEntCnt >= KDB.KeyResponse){
			Application.Quit();
		}
		if(KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse){
			KDB.KDBQuitSet(1);
			CtrlSW = KDB.QuitCtrlSW;
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}

		// Debug jump: stores "Jiin01" in UDB.DebugScene and loads the CheckIt scene.
		if(Input.GetKey(KeyCode.F1) && UDB.DebugSW){
			UDB.DebugScene = "Jiin01";
			Application.LoadLevel("CheckIt");
		}

		//Key入力処理
		if(Input.GetKeyDown(KeyCode.UpArrow)){
			// Inkey codes: 1 up, 2 down, 3 left, 4 right, 5 Z/Return, 6 X/Escape, 7 F12, 8 S, 9 A,
			// 10 C. Only the first match in this order counts, and the return skips all EnterSW
			// handling for that frame. On platform 3 with HikSw 0, Escape has already been taken
			// by the quit check above.
			Inkey = 1;
			return;
		}else if(Input.GetKeyDown(KeyCode.Keypad8)){
			Inkey = 1;
			return;
		}else if(Input.GetKeyDown(KeyCode.DownArrow)){
			Inkey = 2;
			return;
		}else if(Input.GetKeyDown(KeyCode.Keypad2)){
			Inkey = 2;
			return;
		}else if(Input.GetKeyDown(KeyCode.LeftArrow)){
			Inkey = 3;
			return;
		}else if(Input.GetKeyDown(KeyCode.Keypad4)){
			Inkey = 3;
			return;
		}else if(Input.GetKeyDown(KeyCode.RightArrow)){
			Inkey = 4;
			return;
		}else if(Input.GetKeyDown(KeyCode.Keypad6)){
			Inkey = 4;
			return;
		}else if(Input.GetKeyDown(KeyCode.Z)){
			Inkey = 5;
			return;
		}else if(Input.GetKeyDown(KeyCode.Return)){
			Inkey = 5;
			return;
		}else if(Input.GetKeyDown(KeyCode.X)){
			Inkey = 6;
			return;
		}else if(Input.GetKeyDown(KeyCode.Escape)){
			Inkey = 6;
			return;
		}else if(Input.GetKeyDown(KeyCode.F12)){
			Inkey = 7;
			return;
		}else if(Input.GetKeyDown(KeyCode.S)){
			Inkey = 8;
			return;
		}else if(Input.GetKeyDown(KeyCode.A)){
			Inkey = 9;
			return;
		}else if(Input.GetKeyDown(KeyCode.C)){
			Inkey = 10;
			return;
		}else{
			//マウス
			InpWhl = Input.GetAxis("Mouse ScrollWheel");
			// Wheel movement is summed into InpWhlUpDw and is not read in this method.
			if(InpWhl != 0.0f){
				InpWhlUpDw = InpWhlUpDw + InpWhl;
			}
			//ﾊﾟｯﾄﾞ
			InpHor1 = Input.GetAxis("Horizontal");
			// InpHor2 keeps the last nonzero horizontal reading. A move fires only on the frame
			// the axis reads 0 again, and only if that kept value reached full deflection.
			// Example: readings 1.0 then 0 give Inkey 4 and clear InpHor2. A released 0.6 fires
			// nothing and stays until the next nonzero reading.
			if(InpHor1 != 0.0f){
				InpHor2 = InpHor1;
			}
			InpVtc1 = Input.GetAxis("Vertical");
			if(InpVtc1 != 0.0f){
				InpVtc2 = InpVtc1;
			}
			if(InpHor1 == 0.0f){
				if(InpHor2 <= -1.0f){
					Inkey = 3;
					InpHor2 = 0.0f;
					return;
				}else if(InpHor2 >= 1.0f){
					Inkey = 4;
					InpHor2 = 0.0f;
					return;
				}
			}
			// Vertical uses the same release rule: positive maps to 1 (up) and negative to 2
			// (down), the same codes as the arrow keys.
			if(InpVtc1 == 0.0f){
				if(InpVtc2 <= -1.0f){
					Inkey = 2;
					InpVtc2 = 0.0f;
					return;
				}else if(InpVtc2 >= 1.0f){
					Inkey = 1;
					InpVtc2 = 0.0f;
					return;
				}
			}
			// Pad buttons reuse the keyboard codes. They are read only when no key press and no
			// axis release produced a code this frame.
			if(Input.GetKeyDown(KeyCode.JoystickButton1)){
				Inkey = 5;
				return;
			}else if(Input.GetKeyDown(KeyCode.JoystickButton2)){
				Inkey = 6;
				return;
			}else if(Input.GetKeyDown(KeyCode.JoystickButton3)){
				Inkey = 10;
				return;
			}else if(Input.GetKeyDown(KeyCode.JoystickButton0)){
				Inkey = 8;
				return;
			}else if(Input.GetKeyDown(KeyCode.JoystickButton9)){
				Inkey = 9;
				return;
			}
		}
		
		// While SaveCnt is positive, SaveText goes on the layer of the enabled sub camera
		// (CameraSub1 wins if both are enabled, layer 0 if neither), and SaveTextDisp returns the
		// next count.
		if(KDB.SaveCnt > 0){
			GameObject.Find("SaveText").layer = 0;
			if(GameObject.Find("CameraSub").camera.enabled){
				GameObject.Find("SaveText").layer = 9;			
			}
			if(GameObject.Find("CameraSub1").camera.enabled){
				GameObject.Find("SaveText").layer = 10;			
			}
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
		}

		//入力の後始末
		if(EnterSW == 7 && EnterCnt >= KDB.KeyResponse){
			// Back to the Title01 scene with ResetSW 1 and BGMKeizoku 0.
			KDB.ResetSW = 1;
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Title01");
		}
		// This code does not wait for the response delay: it swaps control positions, repositions
		// the sliders and clears at once.
		if(EnterSW == 8){
			CPositionSet.CtrlPositionChange();
			ButtonSLDPosSet();
			EnterSW = 0;
			EnterCnt = 0;
		}
		//ショートカットヘルヘプ
		if(EnterSW == 9){
			// Fade value is (KeyResponse - EnterCnt) * 6.2, floored at 0, and is applied only in
			// the last 40 counts. With KeyResponse 50: at EnterCnt 10 it is 248, at 50 it is 0.
			float Col = ((KDB.KeyResponse - EnterCnt) * 6.2f);
			if(Col <= 0.0f ){
				Col = 0.0f;
			}
			if(EnterCnt + 40 >= KDB.KeyResponse){
				CPositionSet.ObjFadeOut(2,Col);//メッセージと背景をフェイドアウト	
			}
			// When the delay ends, the current layer of KeyImageR is saved in HelpHkeyLy before
			// help page 1401 is requested. The HelpDispSW set here stops Update at its top from
			// the next frame.
			if(EnterCnt >= KDB.KeyResponse){
				CPositionSet.ObjFadeOut(2,255.0f);//完全に消す
				EnterSW = 0;
				EnterCnt = 0;
				//ヘルプext表示
				KDB.HelpDispSW = true;
				KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
				GameObject.Find("HelpScript").SendMessage("HelpDisp",1401);//ヘルプ
			}
		}
		//ゲームパッドエミュレートモード
		if(EnterSW == 10 && EnterCnt >= KDB.KeyResponse){
			// Toggles KDBEzySW between 0 and 1 and ends the frame; any other value is left as is
			// and the frame goes on.
			EnterSW = 0;
			EnterCnt = 0;
			if(KDB.KDBEzySW == 1){
				KDB.KDBEzySW = 0;
				return;
			}else if(KDB.KDBEzySW == 0){
				KDB.KDBEzySW = 1;
				return;
			}
		}
		//トップメニューから
		if(EnterSW >= 11 && EnterSW <= 15 && EnterCnt >= KDB.KeyResponse){
			// Each code 11–15 hides TOP and opens one screen. CtrlSW gets the same KGZSYK value
			// passed to ObjSetting so input routing matches the visible screen.
			if(EnterSW == 11){
				ObjVisible((int)KGZSYK.TOP);
				ObjSetting((int)KGZSYK.P_CHOICE);//【 楽 屋 】
				CtrlSW = (int)KGZSYK.P_CHOICE;
			}
			if(EnterSW == 12){
				ObjVisible((int)KGZSYK.TOP);
				ObjSetting((int)KGZSYK.C_SENTAKU);//【 聖 堂 】
				CtrlSW = (int)KGZSYK.C_SENTAKU;
			}
			if(EnterSW == 13){
				ObjVisible((int)KGZSYK.TOP);
				ObjSetting((int)KGZSYK.E_SYOBATU);//【 恩 寵 】
				CtrlSW = (int)KGZSYK.E_SYOBATU;
			}
			if(EnterSW == 14){
				ObjVisible((int)KGZSYK.TOP);
				ObjSetting((int)KGZSYK.S_INPUT);//【 寄 進 】
				CtrlSW = (int)KGZSYK.S_INPUT;
			}
			if(EnterSW == 15){
				ObjVisible((int)KGZSYK.TOP);
				ObjSetting((int)KGZSYK.Z_KAKIN);//【 喜捨金 】
				CtrlSW = (int)KGZSYK.Z_KAKIN;
			}
			EnterSW =0;
			EnterCnt = 0;
		}
		//聖堂から町へ
		if(EnterSW == 16){
			// Same fade timing as the help branch but on group 1. When it ends, music continuity
			// is cleared, an autosave runs when SaveAuto is 0, and Town01 loads.
			float Col = ((KDB.KeyResponse - EnterCnt) * 6.2f);
			if(Col <= 0.0f ){
				Col = 0.0f;
			}
			if(EnterCnt + 40 >= KDB.KeyResponse){
				CPositionSet.ObjFadeOut(1,Col);//メッセージと背景をフェイドアウト	
			}
			if(EnterCnt >= KDB.KeyResponse){
				KDB.BGMKeizoku = 0 ;
				if(KDB.SaveAuto == 0){
					CPositionSet.AutoSaveProc();
				}
				Application.LoadLevel("Town01");
			}
		}
		
		//【司祭選択】から【対象者】へ		//Pc
		if(EnterSW >= 21 && EnterSW <= 26 && EnterCnt >= KDB.KeyResponse){
			// Codes 21–26 pick slot EnterSW-21 (0–5) of JinPcID; that one ID becomes both target
			// and payer. JinNyinF 0 marks this path. ObjTiryoKingaku runs last so it sees the new
			// IDs.
			ObjVisible((int)KGZSYK.P_CHOICE);	
			ObjSetting((int)KGZSYK.T_BODY);//【 にゅう院 】
			JinPcIx = (short)(EnterSW -21);
			JinTryID = JinPcID[JinPcIx];
			JinKsnID = JinPcID[JinPcIx];
			JinNyinF = 0;
			CtrlSW = (int)KGZSYK.T_BODY;
			EnterSW =0;
			EnterCnt = 0;
			ObjTiryoKingaku();
		}

		//司祭選択から【楽屋選択】へ		//Pc
		if(EnterSW >= 27 && EnterSW <= 28 && EnterCnt >= KDB.KeyResponse){
			// 27 opens A_OMAKASE; 28 returns to TOP.
			if(EnterSW == 27){	//おまかせ
				ObjVisible((int)KGZSYK.P_CHOICE);
				ObjSetting((int)KGZSYK.A_OMAKASE);//【 楽 屋 】
				CtrlSW = (int)KGZSYK.A_OMAKASE;
			}
			if(EnterSW == 28){	//もとにもどす
				ObjVisible((int)KGZSYK.P_CHOICE);
				ObjSetting((int)KGZSYK.TOP);//【 チョイス 】
				CtrlSW = (int)KGZSYK.TOP;
			}
			EnterSW =0;
			EnterCnt = 0;
		}
		
		//【司祭選択】から【対象者】へ		//HenList
		if(EnterSW >= 31 && EnterSW <= 36 && EnterCnt >= KDB.KeyResponse){
			// Codes 31–36 index the shown list from the scroll offset: HnListPos 6 and EnterSW 33
			// read HnListStr[8], parsed as an Int16 ID. JinNyinF 1 marks this list path.
			ObjVisible(-1);
			ObjSetting((int)KGZSYK.Q_SYUSE);//【 手 続 】
			short i1 = (short)(HnListPos + EnterSW -31);
			JinTryID = Int16.Parse(HnListStr[i1]);
			JinKsnID = Int16.Parse(HnListStr[i1]);
			JinNyinF = 1;
			CtrlSW = (int)KGZSYK.Q_SYUSE;
			EnterSW =0;
			EnterCnt = 0;
			ObjTiryoKingaku();
		}
		
		//入院から【司祭選】へ
		if(EnterSW == 37 && EnterCnt >= KDB.KeyResponse){
			// Leaves the list path: JinNyinF back to 0 and CHOICE screen restored.
			ObjVisible(-1);
			ObjSetting((int)KGZSYK.P_CHOICE);//【 聖 堂 】
			JinNyinF = 0;
			CtrlSW = (int)KGZSYK.P_CHOICE;
			EnterSW =0;
			EnterCnt = 0;
		}
		
		//【入院手続き】から円　治療代		//JinNyinF = 0;JinNyinF = 1;
		if(EnterSW == 41 && EnterCnt >= KDB.KeyResponse){
			//治療の費用検査			
			String S0 = JiinTryoOFuseStr(JinTryID);
			// The cost string is comma separated; field 0 is the charge used here and field 1 the
			// charge used by code 42.
			string[] S1 = S0.Split(',');

			// Pt is the payer's row and Tr the target's row in CDB01PC; gp is the payer's money.
			short Pt = (short)System.Array.IndexOf(CDB.CDB01PC.ID,JinKsnID);
			short Tr = (short)System.Array.IndexOf(CDB.CDB01PC.ID,JinTryID);
			int gp = CDB.CDB01PC.GP[Pt];
			
			// Any positive Jty07, Jty08 or Jty09 on the target blocks the action before cost is
			// looked at.
			short ErFla = 0;
			if(CDB.CDB01PC.Jty07[Tr] > 0){
				ErFla = 1;
			}
			if(CDB.CDB01PC.Jty08[Tr] > 0){
				ErFla = 1;
			}
			if(CDB.CDB01PC.Jty09[Tr] > 0){
				ErFla = 1;
			}

			// Order of checks: blocked status, zero cost, cost above the payer's GP. Each saves
			// CtrlSW in CtrlSWSv, sets ErrorSW and EnterSW 998, and returns without charging.
			if(ErFla == 1){
				CtrlSWSv = CtrlSW;
				ErrorSW = (int)KJMSG.J_NGSTATUS;
				EnterSW = 998;
				return;
			}else if(int.Parse(S1[0]) == 0){
				CtrlSWSv = CtrlSW;
				ErrorSW = (int)KJMSG.J_ITYORYO0;
				EnterSW = 998;
				return;			
			}else if(int.Parse(S1[0]) > gp){
				CtrlSWSv = CtrlSW;
				ErrorSW = (int)KJMSG.J_SZIKIN;
				EnterSW = 998;
				return;			
			}else if(EnterSW == 998){
				Vector3 pos = GameObject.Find("Cursor420").transform.position;
				GameObject.Find("Cursor420").transform.position = new Vector3(pos.x,
				                                                              pos.y,
				                                                              100.0f);
				return;
			}
			//お金を減らす
			CDB.CDB01PC.GP[Pt] = CDB.CDB01PC.GP[Pt] - int.Parse(S1[0]);
			//治療
			CDB.CDB01PC.NowHP[Tr] = CDB.CDB01PC.MaxHP[Tr];
			// The payer was charged field 0 above; the target's HP and MP are now set to their
			// maximums.
			CDB.CDB01PC.NowMP[Tr] = CDB.CDB01PC.MaxMP[Tr];
			//値の更新ＰＣ
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");//更新
			GameObject.Find("SEPlayer").SendMessage("SE27Play");
			//値の更新
			ObjTiryoKingaku();
			EnterSW =0;
			EnterCnt = 0;
		}
		//【入院手続】から【入院演出】へ
		if(EnterSW == 42 && EnterCnt >= KDB.KeyResponse){
			// JinEisyo stages this sequence: 0 is setup, then steps 1–3 advance at 1, 2 and 3
			// seconds of wall-clock time after StrEisyoScd, and 4 or more finishes at 4 seconds.
			// EnterSW stays 42 and EnterCnt is not reset, so this branch runs every frame until it
			// finishes.
			if(JinEisyo == 0){	//はじめて
				//治療の費用検査			
				String S0 = JiinTryoOFuseStr(JinTryID);
				// Field 1 is this path's charge, taken from the payer JinKsnID.
				string[] S1 = S0.Split(',');
				
				short Pt = (short)System.Array.IndexOf(CDB.CDB01PC.ID,JinKsnID);
				int gp = CDB.CDB01PC.GP[Pt];
				if(int.Parse(S1[1]) == 0){
					CtrlSWSv = CtrlSW;
					ErrorSW = (int)KJMSG.J_ITYORYO0;
					EnterSW = 998;
				}if(int.Parse(S1[1]) > gp){
					CtrlSWSv = CtrlSW;
					ErrorSW = (int)KJMSG.J_SZIKIN;
					EnterSW = 998;			
				}
				// On any error here, Cursor420 is moved to z 100 and the frame returns before any
				// money is taken.
				if(EnterSW == 998){
					Vector3 pos = GameObject.Find("Cursor420").transform.position;
					GameObject.Find("Cursor420").transform.position = new Vector3(pos.x,
					                                                              pos.y,
					                                                              100.0f);
					return;
				}
				//お金を減らす	
				CDB.CDB01PC.GP[Pt] = CDB.CDB01PC.GP[Pt] - int.Parse(S1[1]);
				//背景加工
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"),ErrTP);
				// The error panel is reused: it shows JEsy01, ErrCube moves into view at y 90, and
				// BGM22 plays once without looping.
				GameObject.Find("ErrText").guiText.text = JEsy01;
				GameObject.Find("ErrCamera").camera.enabled = true;
				GameObject.Find("ErrCube").transform.position = new Vector3(0.0f,90.0f,120.0f);
				GameObject.Find("Cursor420").transform.position = new Vector3(0.0f,-95.0f,100.0f);
				//ＢＧＭ加工
				GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM22;
				GameObject.Find("BGMKanri(Clone)").audio.loop = false;
				GameObject.Find("BGMKanri(Clone)").audio.Play();
				//計算準備
				StrEisyoScd = DateTime.Now;//演出開始時間
				CtrlSWSv = CtrlSW;
				JinEisyo++;
			}
			NowEisyoScd = DateTime.Now;
			TimeSpan difKei = NowEisyoScd - StrEisyoScd;//経過時間
			
			// Checks run in sequence within one frame, so a long frame can pass several stages at
			// once. Example: JinEisyo 1 at 2.1 s becomes 2 here and 3 at the next check.
			if(JinEisyo == 1 && difKei.TotalMilliseconds > 1000.0){
				JinEisyo++;
				GameObject.Find("ErrText").guiText.text = JEsy02;
			}
			if(JinEisyo == 2 && difKei.TotalMilliseconds > 2000.0){
				JinEisyo++;
				GameObject.Find("ErrText").guiText.text = JEsy03;
			}
			if(JinEisyo == 3 && difKei.TotalMilliseconds > 3000.0){
				JinEisyo++;
				GameObject.Find("ErrText").guiText.text = JEsy04;
			}
			// Field 0 of the result is appended to JEsy10 to make the text shown for J_KEKKA.
			// Field 1 is added to 10, so results 0–2 become JinEisyo 10–12 for the restore branch.
			// EnterCnt is already past the delay, so the 998 branch below shows the message in
			// this same frame.
			if(JinEisyo >= 4 && difKei.TotalMilliseconds > 4000.0){
				Vector3 pos = GameObject.Find("Cursor420").transform.position;
				//精算
				String S0 = JiinJyoTaiKekka(JinTryID);
				string[] S1 = S0.Split(',');
				GameObject.Find("Cursor420").transform.position = new Vector3(pos.x,
				                                                              pos.y,
				                                                              100.0f);
				JEsy05 = JEsy10 + S1[0];
				JinEisyo = (short)(10 + int.Parse(S1[1]));
				EnterSW = 998;
				ErrorSW = (int)KJMSG.J_KEKKA;
			}
		}
		
		//【入院方法選択】から【相談の内容】へ		//JinNyinF = 0;JinNyinF = 1;
		if(EnterSW == 43 && EnterCnt >= KDB.KeyResponse){
			// 43 moves from T_BODY to the R_SOUDAN screen.
			ObjVisible((int)KGZSYK.T_BODY);
			ObjSetting((int)KGZSYK.R_SOUDAN);//【 相 談 】
			CtrlSW = (int)KGZSYK.R_SOUDAN;
			EnterSW =0;
			EnterCnt = 0;
		}
		
		//【相談】から【終了】へ
		if(EnterSW == 44 && EnterCnt >= KDB.KeyResponse){
			// On the list path a payer equal to the target is refused with J_ASOUDAN.
			if(JinTryID == JinKsnID && JinNyinF == 1){
				Vector3 pos = GameObject.Find("Cursor420").transform.position;
				GameObject.Find("Cursor420").transform.position = new Vector3(pos.x,
				                                                              pos.y,
				                                                              100.0f);
				CtrlSWSv = CtrlSW;
				EnterSW = 998;
				ErrorSW = (int)KJMSG.J_ASOUDAN;
				return;
			}
			// Otherwise the account is distributed to the payer, then the payer's state is
			// changed.
			CKansu.SyukinHaibun(0,JinKsnID);//指定した人【司祭】に出納帳を配分
			JiinKiSinSyaEzyStatus(JinKsnID);//容態を変える
			EnterSW =0;
			EnterCnt = 0;
		}
		//【入院選択】から【楽屋選択】へ
		if(EnterSW == 45 && EnterCnt >= KDB.KeyResponse){
			// 45 returns from T_BODY to the CHOICE screen.
			ObjVisible((int)KGZSYK.T_BODY);
			ObjSetting((int)KGZSYK.P_CHOICE);//【 聖 堂 】
			CtrlSW = (int)KGZSYK.P_CHOICE;
			EnterSW =0;
			EnterCnt = 0;
		}
		
		//【司祭キャラ】**************************************************************
		//専用[kousyousya]
		if(EnterSW >= 51 && EnterSW <= 58 && EnterCnt >= KDB.KeyResponse){
			//本人または代理尊師の場合
			if(EnterSW <= 56){
				// Codes 51–56 take the payer from JinPcID slot EnterSW-51. 57 makes the target pay
				// on the list path. 58 keeps the current payer.
				JinPcIx = (short)(EnterSW -51);
				JinKsnID = JinPcID[JinPcIx];				
			}
			if(EnterSW == 57){
				if(JinNyinF == 1){
					JinKsnID = JinTryID;
				}
			}
			ObjVisible((int)KGZSYK.R_SOUDAN);
			ObjSetting((int)KGZSYK.T_BODY);//【 にゅう院 】
			ObjTiryoKingaku();
			// CtrlSW follows the path flag; any JinNyinF other than 0 or 1 leaves it unchanged.
			if(JinNyinF == 0)CtrlSW = (int)KGZSYK.T_BODY;
			if(JinNyinF == 1)CtrlSW = (int)KGZSYK.Q_SYUSE;
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		// 追放***********************************************************
		//【追放】から【楽屋】へ
		if(EnterSW >= 61 && EnterSW <= 66 && EnterCnt >= KDB.KeyResponse){
			// The slot's ID is looked up in CDB01PC before CDB05PcDelete runs, then its SzkSW is
			// set to -1 and group/party data are sorted.
			JinPcIx = (short)(EnterSW -61);
			short Tyu = JinPcID[JinPcIx];
			short Ix = (short)System.Array.IndexOf(CDB.CDB01PC.ID,Tyu);
			CDBSort.CDB05PcDelete(Tyu);//PTから除名
			CDB.CDB01PC.SzkSW[Ix] = -1;//グループから除名
			CPositionSet.ManualSaveSort("1,5");//グループ、PTSort
			// A result of 1 from JiinJyoTaiParty reports J_PLUSZAIKI. Setting EnterCnt to
			// KeyResponse lets the 998 branch show it in this frame, and CtrlSWSv 0 makes the
			// restore go to CtrlSW 0.
			short ErFla = JiinJyoTaiParty();
			JiinPTMember((int)KARD.P4_CHANCE);
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");//更新
			if(ErFla == 1){
				CtrlSWSv = 0;
				EnterSW = 998;
				ErrorSW = (int)KJMSG.J_PLUSZAIKI;//PTに戻れるのは尊師のみ
				EnterCnt = KDB.KeyResponse;
			}			
			if(ErFla != 1){
				CtrlSWSv = 0;
				EnterSW = 0;
				ErrorSW = 0;
				EnterCnt = 0;
			}
		}
		// 一覧
		//【訓戒】から【追放】へ
		if(EnterSW >= 67 && EnterSW <= 68 && EnterCnt >= KDB.KeyResponse){
			// 67 only clears the code; 68 goes back from C_SENTAKU to TOP.
			if(EnterSW == 68){	//追放-6選択に戻す 
				ObjVisible((int)KGZSYK.C_SENTAKU);
				ObjSetting((int)KGZSYK.TOP);
				CtrlSW = (int)KGZSYK.TOP;
			}
			EnterSW =0;
			EnterCnt = 0;
		}
		
		// 寄進*****************
		//【寄進選択】から【寄進額】へ		///jinPcID[]
		if(EnterSW >= 71 && EnterSW <= 76 && EnterCnt >= KDB.KeyResponse){
			// The list entry at HnListPos + (EnterSW-71) is parsed as an ID. A result of 1 from
			// JiinPTMemberHik stops here with J_ZAIKISIPT and Cursor580 on layer 0.
			short ix1 = (short)(HnListPos + EnterSW - 71);
			short ix2 = Int16.Parse(HnListStr[ix1]);
			short ck1 = JiinPTMemberHik(ix2);
			if(ck1 == 1){
				GameObject.Find("Cursor580").layer = 0;//【寄進】
				CtrlSWSv = CtrlSW;
				ErrorSW = (int)KJMSG.J_ZAIKISIPT;
				EnterSW = 998;
				return;
			}
			// ck2 is read before the list is rebuilt from PcList(2) and the scroll reset to 0. An
			// empty list string still splits into one empty element, so HnListLen is 1 in that
			// case.
			short ck2 = JiinNinzu();
			HnListSnd = CKansu.PcList(2);//(PcList,ファイル一覧作成)2:喜捨用【HomeDead含む】
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			HnListPos = 0;
			CPositionSet.ManualSaveSort("1,5");
			// When ck2 is 6 or more, or the list is empty, this returns to TOP; otherwise the list
			// is prepared with header "1,0,".
			if(ck2 >= 6 || HnListSnd == string.Empty){	//リストに無い場合
				ObjVisible(-1);
				ObjSetting((int)KGZSYK.TOP);//【 おかえり 】
				CtrlSW = (int)KGZSYK.TOP;
				EnterSW = 0;
				EnterCnt = 0;
				return;
			}
			ItiranHyouReady("1," + HnListPos + "," + HnListSnd);
			EnterSW = 0;
			EnterCnt = 0;
		}		
		//【キャンセル】から【喜捨】へ
		if(EnterSW == 77 && EnterCnt >= KDB.KeyResponse){
			// 77 returns to TOP.
			ObjVisible(-1);
			ObjSetting((int)KGZSYK.TOP);//【寄進】
			CtrlSW = (int)KGZSYK.TOP;
			EnterSW =0;
			EnterCnt = 0;
		}

		//【寄進対象】から【入力】へ		//Iti
		if(EnterSW >= 81 && EnterSW <= 86 && EnterCnt >= KDB.KeyResponse){
			// Codes 81–86 set the payer from slot EnterSW-81 and open the number pad for that ID.
			// The literal CtrlSW 9 routes input to the pad.
			ObjVisible((int)KGZSYK.S_INPUT);
			JinPcIx = (short)(EnterSW -81);
			JinKsnID = JinPcID[JinPcIx];
			GameObject.Find("Script_SujiBan").SendMessage("SujiBanObjSet","2," + JinKsnID + ",3");
			GameObject.Find("Gui00T").guiText.text = "寄進額の入力";
			CtrlSW = 9;
			EnterSW =0;
			EnterCnt = 0;
		}
		//【寄進入力】から【寄進対象】へ
		if(EnterSW >= 87 && EnterSW <= 88 && EnterCnt >= KDB.KeyResponse){
			// 87 only clears; 88 returns from S_INPUT to TOP.
			if(EnterSW == 88){
				ObjVisible((int)KGZSYK.S_INPUT);
				ObjSetting((int)KGZSYK.TOP);//【 おかえり 】
				CtrlSW = (int)KGZSYK.TOP;
			}
			EnterSW =0;
			EnterCnt = 0;
		}
		//【寄進数字盤】
		if(EnterSW >= 90 && EnterSW <= 104 && EnterCnt >= KDB.KeyResponse){
			// Pad codes: 90–99 are digits EnterSW-90, 100 clears, 101 enters the payer's whole GP,
			// 103 deletes one digit, 104 commits, 102 closes. Zero is ignored on an empty entry.
			// Example with sp 500: "49" then 7 gives "497", then 3 gives "4973", which is capped
			// to "500".
			String S1 = string.Empty + (EnterSW - 90);
			short ix1 = (short)System.Array.IndexOf(CDB.CDB01PC.ID,JinKsnID);
			int sp = CDB.CDB01PC.GP[ix1];//溜まってるお金
			int e2 = 0;//入力額
			if(EnterSW >= 90 && EnterSW <= 99){
				if(EnterSW == 90 && JinOfsGP != string.Empty){
					JinOfsGP = JinOfsGP + S1;
				}
				if(EnterSW >= 91 && EnterSW <= 99){
					JinOfsGP = JinOfsGP + S1;
				}
				if(JinOfsGP == string.Empty)e2 = 0;
				if(JinOfsGP != string.Empty)e2 = int.Parse(JinOfsGP);
				// A leading zero is dropped, so after clear ("0") pressing 5 gives "05" and then
				// "5".
				if(JinOfsGP.Length >= 2 && JinOfsGP.Substring(0,1) == "0"){
					JinOfsGP = JinOfsGP.Substring(1);
				}
				if(sp < e2){//超えるなら
					e2 = sp;
				    JinOfsGP = string.Empty + e2;
				}
			}
			if(EnterSW == 100){	//クリア
				JinOfsGP = "0";
			}
			if(EnterSW == 101){	//全額
				JinOfsGP = string.Empty + sp;
			}
			// Deleting from one digit or fewer leaves "0" rather than an empty entry.
			if(EnterSW == 103 && JinOfsGP.Length <= 1){
				JinOfsGP = "0";
			}
			if(EnterSW == 103 && JinOfsGP.Length >= 2){
				JinOfsGP = JinOfsGP.Substring(0,JinOfsGP.Length-1);
			}
			// The display is refreshed on every pad code, before any commit.
			GameObject.Find("Script_SujiBan").SendMessage("SujiBanInpKinDisp",JinOfsGP + ",3,");//数字の表示
			if(EnterSW == 104){
				if(JinOfsGP == string.Empty)JinOfsGP = "0";
				// Commit takes the amount from GP, adds amount/10 to EP using integer division
				// (495 adds 49), and adds the amount to SW[6]; EP and SW[6] are capped at
				// 99999999.
				CDB.CDB01PC.GP[ix1] = CDB.CDB01PC.GP[ix1] - int.Parse(JinOfsGP);//寄進
				CDB.CDB01PC.EP[ix1] = CDB.CDB01PC.EP[ix1] + int.Parse(JinOfsGP) / 10;
				CDB.CDB51ETC.SW[6] = CDB.CDB51ETC.SW[6] + int.Parse(JinOfsGP);//前月
				if(CDB.CDB01PC.EP[ix1] > 99999999){
					CDB.CDB01PC.EP[ix1] = 99999999;
				}
				if(CDB.CDB51ETC.SW[6] > 99999999){
					CDB.CDB51ETC.SW[6] = 99999999;
				}
				GameObject.Find("SEPlayer").SendMessage("SE27Play");
				// Switching to 102 makes the close block below run in this same frame.
				EnterSW = 102;
			}
			
			//【数字盤COUNTpad終了】から【寄進対象】へ
			if(EnterSW == 102){
				CtrlSW = (int)KGZSYK.S_INPUT;
				GameObject.Find("Script_SujiBan").SendMessage("SujiBanEraser");
				GameObject.Find("SujiBanWaku").layer = 0;
				GameObject.Find("SujiBanWaku").transform.position = new Vector3(0.0f,-15.0f,100.0f);
				ObjSetting((int)KGZSYK.S_INPUT);//【 おかえり 】
			}
			EnterSW =0;
			EnterCnt = 0;
		}		
// 喜捨*****************
		//【追放】から【楽屋】へ
		if(EnterSW >= 111 && EnterSW <= 116 && EnterCnt >= KDB.KeyResponse){
			// The target comes from the list at the scroll offset; the payer is PC01 of the
			// CDB05Syozoku row whose PTID equals CDB50ETC.SW[3].
			short ix1 = (short)(HnListPos + EnterSW - 111);
			short ix2 = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,CDB.CDB50ETC.SW[3]);
			JinTryID = Int16.Parse(HnListStr[ix1]);
			JinKsnID = CDB.CDB05Syozoku.PC01[ix2];
			ObjVisible(-1);
			ObjSetting((int)KGZSYK.I_SOUSAKU);//【 運用法 】
			CtrlSW = (int)KGZSYK.I_SOUSAKU;
			EnterSW =0;
			EnterCnt = 0;
			ObjSosakuKingaku();
		}
		//【喜捨】から【喜捨キャラ】へ
		if(EnterSW == 117 && EnterCnt >= KDB.KeyResponse){
			// 117 returns to TOP.
			ObjVisible(-1);
			ObjSetting((int)KGZSYK.TOP);//【 チョイス 】
			CtrlSW = (int)KGZSYK.TOP;
			EnterSW = 0;
			EnterCnt = 0;
		}
		//【運用法選択】から円　
		if(EnterSW == 121 && EnterCnt >= KDB.KeyResponse){
			//費用検査			
			String S0 = JiinSosakuOFuseStr(JinTryID);
			// Field 0 of this cost string is the charge for 121 and field 3 its result text; 122
			// uses field 1. ErrorSW is always set, so the 998 message follows on success too.
			string[] S1 = S0.Split(',');					//国、名前、
			short Pt = (short)System.Array.IndexOf(CDB.CDB01PC.ID,JinKsnID);
			int gp = CDB.CDB01PC.GP[Pt];
			if(int.Parse(S1[0]) > gp){
				ErrorSW = (int)KJMSG.J_SZIKIN;
			}
			if(int.Parse(S1[0]) <= gp){
				ErrorSW = (int)KJMSG.J_PCKIN;
			}
			Vector3 pos = GameObject.Find("Cursor420").transform.position;
			GameObject.Find("Cursor420").transform.position = new Vector3(pos.x,
			                                                              pos.y,
			                                                              100.0f);
			//お金を減らし、世界銀行に加える####
			if(ErrorSW == (int)KJMSG.J_PCKIN){
				// On success the result text goes to wkAreaStr[0]; the 998 branch shows it and
				// then clears it.
				CDB.CDB01PC.GP[Pt] = CDB.CDB01PC.GP[Pt] - int.Parse(S1[0]);
				UDB.wkArea.wkAreaStr[0] = S1[3];//文字列
				JiinKiSinSyaEzyStatus(JinKsnID);//容態を変える
				GameObject.Find("SEPlayer").SendMessage("SE27Play");
			}
			CtrlSWSv = CtrlSW;
			EnterSW = 998;
		}
		//【運用法選択】から円　
		if(EnterSW == 122 && EnterCnt >= KDB.KeyResponse){
			//費用検査			
			String S0 = JiinSosakuOFuseStr(JinTryID);
			string[] S1 = S0.Split(',');					//dp、名前、
			short Pt = (short)System.Array.IndexOf(CDB.CDB01PC.ID,JinKsnID);
			int gp = CDB.CDB01PC.GP[Pt];
			// Same check with field 1 as the charge.
			if(int.Parse(S1[1]) > gp){
				ErrorSW = (int)KJMSG.J_SZIKIN;
			}
			if(int.Parse(S1[1]) <= gp){
				ErrorSW = (int)KJMSG.J_CLKIN;
			}
			Vector3 pos = GameObject.Find("Cursor420").transform.position;
			GameObject.Find("Cursor420").transform.position = new Vector3(pos.x,
			                                                              pos.y,
			                                                              100.0f);
			//お金を減らし、世界銀行に加える####
			if(ErrorSW == (int)KJMSG.J_CLKIN){
				// On success the result text comes from field 0 of JiinSosakuKekka. The list is
				// rebuilt from PcList(3), and the next screen is 10, or 0 when that list is empty;
				// the restore branch uses this value to choose Cursor580 or Cursor170.
				String S9 = JiinSosakuKekka(JinTryID);
				string[] S8 = S9.Split(',');
				short ix1 = 10;
				CDB.CDB01PC.GP[Pt] = CDB.CDB01PC.GP[Pt] - int.Parse(S1[1]);
				UDB.wkArea.wkAreaStr[0] = S8[0];
				JiinKiSinSyaEzyStatus(JinKsnID);//容態を変える
				GameObject.Find("SEPlayer").SendMessage("SE27Play");
				HnListSnd = CKansu.PcList(3);//アイレ除く
				HnListStr = HnListSnd.Split(',');
				if(HnListSnd == string.Empty)ix1 = 0;
				ObjVisible((int)KGZSYK.I_SOUSAKU);
				ObjSetting(ix1);//【 編集 】
				CtrlSW = ix1;
				CPositionSet.ManualSaveSort("1,2,3,4,5,7,8");//Sort
				// With screen 0, Cursor170 goes to a fixed position.
				if(CtrlSW == 0)	GameObject.Find("Cursor170").transform.position = new Vector3(-85.0f,220.0f,100.0f);//【編集者】
			}
			// CtrlSWSv is taken after CtrlSW may have changed, so the restore returns to the new
			// screen.
			CtrlSWSv = CtrlSW;
			EnterSW = 998;
		}
//【喜捨結果】から【喜捨】へ
		if(EnterSW == 123 && EnterCnt >= KDB.KeyResponse){
			// 123 moves from I_SOUSAKU to O_SIKKOU.
			ObjVisible((int)KGZSYK.I_SOUSAKU);
			ObjSetting((int)KGZSYK.O_SIKKOU);//【 おかえり 】
			CtrlSW = (int)KGZSYK.O_SIKKOU;
			EnterSW =0;
			EnterCnt = 0;
		}
		//【喜捨清算書】から【領収証】へ
		if(EnterSW == 124 && EnterCnt >= KDB.KeyResponse){
			// 124 distributes the account to the payer and updates the payer's state.
			CKansu.SyukinHaibun(0,JinKsnID);//指定した人【聖堂】の口座に出納帳を配分
			JiinKiSinSyaEzyStatus(JinKsnID);//容態を変える
			EnterSW =0;
			EnterCnt = 0;
		}
		//【領収証】から【楽唱選択】へ
		if(EnterSW == 125 && EnterCnt >= KDB.KeyResponse){
			// 125 moves from I_SOUSAKU to Z_KAKIN.
			ObjVisible((int)KGZSYK.I_SOUSAKU);
			ObjSetting((int)KGZSYK.Z_KAKIN);//【 喜捨金 】
			CtrlSW = (int)KGZSYK.Z_KAKIN;
			EnterSW =0;
			EnterCnt = 0;
		}

//    ****************
//【喜捨銀行対象】から【寄進銀行対象】へ		//Pc
		if(EnterSW >= 131 && EnterSW <= 136 && EnterCnt >= KDB.KeyResponse){
			// Codes 131–136 set the payer from slot EnterSW-131. Code 138 lets the next block
			// return to I_SOUSAKU in this same frame, because EnterCnt is already past the delay.
			ObjVisible((int)KGZSYK.S_INPUT);
			JinPcIx = (short)(EnterSW -131);
			JinKsnID = JinPcID[JinPcIx];
			EnterSW = 138;
			JiinKiSinSyaEzyStatus(JinKsnID);
		}

		//【寄銀清算書】から【喜銀対象】へ
		if(EnterSW >= 137 && EnterSW <= 138 && EnterCnt >= KDB.KeyResponse){
			// 137 only clears; 138 goes back to I_SOUSAKU.
			if(EnterSW == 138){
				ObjVisible((int)KGZSYK.O_SIKKOU);
				ObjSetting((int)KGZSYK.I_SOUSAKU);//【おかえり】
				CtrlSW = (int)KGZSYK.I_SOUSAKU;
			}
			EnterSW =0;
			EnterCnt = 0;
		}

		//エラー*******************		
		//景観エラー
		if(EnterSW == 991){
			// Same fade timing on group 1. When it ends, the error camera and backdrop 2 are
			// shown; the J_KEIKAN restore reverses this with backdrop 3.
			ErrorSW = (int)KJMSG.J_KEIKAN;
			float Col = ((KDB.KeyResponse - EnterCnt) * 6.2f);
			if(Col <= 0.0f ){
				Col = 0.0f;
			}
			if(EnterCnt + 40 >= KDB.KeyResponse){
				CPositionSet.ObjFadeOut(1,Col);//メッセージと背景をフェイドアウト	
			}
			if(EnterCnt >= KDB.KeyResponse){
				GameObject.Find("ErrCamera").camera.enabled = true;
				HaikeiDisplay(2);
				CtrlSWSv = CtrlSW;
				EnterSW = 0;
				EnterCnt = 0;
			}
		}
		
		//警告*******************
		if(EnterSW == 998 && EnterCnt >= KDB.KeyResponse){
			// Shows the error panel and picks its text by ErrorSW. EnterSW is cleared but ErrorSW
			// is kept so the restore branch knows what to undo.
			GameObject.Find("ErrCamera").camera.enabled = true;
			GameObject.Find("ErrCube").transform.position = new Vector3(0.0f,90.0f,120.0f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0.0f,5.0f,110.0f);
			if(ErrorSW == (int)KJMSG.J_ITYORYO0)	GameObject.Find("ErrText").guiText.text = JMsg01;
			if(ErrorSW == (int)KJMSG.J_SZIKIN)	GameObject.Find("ErrText").guiText.text = JMsg02;
			if(ErrorSW == (int)KJMSG.J_KEKKA)	GameObject.Find("ErrText").guiText.text = JEsy05;
			if(ErrorSW == (int)KJMSG.J_NGSTATUS)	GameObject.Find("ErrText").guiText.text = JMsg03;
			if(ErrorSW == (int)KJMSG.J_ASOUDAN)	GameObject.Find("ErrText").guiText.text = JMsg04;
			if(ErrorSW == (int)KJMSG.J_ZAIKISIPT)	GameObject.Find("ErrText").guiText.text = JMsg05;
			if(ErrorSW == (int)KJMSG.J_PLUSZAIKI)	GameObject.Find("ErrText").guiText.text = JMsg06;
			if(ErrorSW == (int)KJMSG.J_PCKIN)	GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[0];
			if(ErrorSW == (int)KJMSG.J_CLKIN)	GameObject.Find("ErrText").guiText.text = UDB.wkArea.wkAreaStr[0];
			UDB.wkArea.wkAreaStr[0] = string.Empty;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"),ErrTP);
			EnterSW = 0;
			EnterCnt = 0;
		}
		
		//戻る
		if(EnterSW == 999 && EnterCnt >= KDB.KeyResponse){
			// i1 picks the cursor to bring back: 1 Cursor420, 2 Cursor580, 3 Cursor170, 0 none.
			// The panel parts move to y 2000, and each matched ErrorSW restores CtrlSW from
			// CtrlSWSv.
			short i1 = 0;
			GameObject.Find("ErrCamera").camera.enabled = false;
			GameObject.Find("ErrCube").transform.position = new Vector3(0.0f,2000.0f,120.0f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0.0f,2000.0f,110.0f);
			GameObject.Find("ErrText").guiText.pixelOffset = new Vector2(-99.0f,-99.0f);
			if(ErrorSW == (int)KJMSG.J_KEIKAN){
				CtrlSW = CtrlSWSv;
				HaikeiDisplay(3);
			}
			if(ErrorSW == (int)KJMSG.J_ITYORYO0){
				CtrlSW = CtrlSWSv;
				i1 = 1;
			}
			if(ErrorSW == (int)KJMSG.J_SZIKIN){
				CtrlSW = CtrlSWSv;
				i1 = 1;
			}
			if(ErrorSW == (int)KJMSG.J_KEKKA){
				CtrlSW = CtrlSWSv;
				i1 = 0;
			}
			if(ErrorSW == (int)KJMSG.J_NGSTATUS){
				CtrlSW = CtrlSWSv;
				i1 = 1;
			}
			if(ErrorSW == (int)KJMSG.J_ASOUDAN){
				CtrlSW = CtrlSWSv;
				i1 = 1;
			}
			if(ErrorSW == (int)KJMSG.J_ZAIKISIPT){
				CtrlSW = CtrlSWSv;
				i1 = 2;
			}
			if(ErrorSW == (int)KJMSG.J_PLUSZAIKI){
				CtrlSW = CtrlSWSv;
				i1 = 0;
			}
			if(ErrorSW == (int)KJMSG.J_PCKIN){
				CtrlSW = CtrlSWSv;
				i1 = 1;
			}
			// J_CLKIN restores only when the saved screen is 10 or 0, the two values the code-122
			// branch can set.
			if(ErrorSW == (int)KJMSG.J_CLKIN && CtrlSWSv == 10){
				CtrlSW = CtrlSWSv;
				i1 = 2;
			}
			if(ErrorSW == (int)KJMSG.J_CLKIN && CtrlSWSv == 0){
				CtrlSW = CtrlSWSv;
				i1 = 3;
			}
			if(i1 >= 1){
				string S1 = string.Empty;
				if(i1 == 1)	S1 = "Cursor420";
				if(i1 == 2)	S1 = "Cursor580";
				if(i1 == 3)	S1 = "Cursor170";
				// The cursor goes from z 100 back to -100 and takes the layer of the enabled sub
				// camera.
				Vector3 pos = GameObject.Find(S1).transform.position;
				GameObject.Find(S1).transform.position = new Vector3(pos.x,
				                                                     pos.y,
				                                                     - 100.0f);
				if(GameObject.Find("CameraSub").camera.enabled){
					GameObject.Find(S1).layer = 9;			
				}
				if(GameObject.Find("CameraSub1").camera.enabled){
					GameObject.Find(S1).layer = 10;			
				}
			}
			if(ErrorSW == (int)KJMSG.J_KEKKA){
				// Result 12 runs JinLostProc on the target and sets the DECEASED trophy flags only
				// if okSW was still 0. Looping BGM05 then replaces the one-shot music.
				if(JinEisyo == 12){
					JinLostProc(JinTryID);
					short Ix = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID,(short)KTROPHY.DECEASED);//死亡
					if(CDB.CDB21Trophy.okSW[Ix] == 0){
						CDB.CDB21Trophy.okSW[Ix] = 1;
						CDB.CDB21Trophy.flg1[Ix] = 1;
					}
				}
				GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM05;
				GameObject.Find("BGMKanri(Clone)").audio.loop = true;
				GameObject.Find("BGMKanri(Clone)").audio.Play();
				GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");//更新
				// Result 12 on either path returns to CHOICE. Results 10 and 11 on path 0 reopen
				// Q_SYUSE with costs refreshed. On path 1, 10 goes to CHOICE and 11 to T_BODY.
				if(JinNyinF == 0 && JinEisyo == 12){//【入院手続】
					ObjVisible((int)KGZSYK.Q_SYUSE);
					ObjSetting((int)KGZSYK.P_CHOICE);//【 聖 堂 】
					CtrlSW = (int)KGZSYK.P_CHOICE;
				}
				if(JinNyinF == 0 && JinEisyo == 10){
					ObjSetting((int)KGZSYK.Q_SYUSE);
					ObjTiryoKingaku();
				}
				if(JinNyinF == 0 && JinEisyo == 11){
					ObjSetting((int)KGZSYK.Q_SYUSE);
					ObjTiryoKingaku();
				}
				if(JinNyinF == 1 && JinEisyo == 12){//【入院手続】
					ObjVisible((int)KGZSYK.Q_SYUSE);
					ObjSetting((int)KGZSYK.P_CHOICE);//【 聖 堂 】
					CtrlSW = (int)KGZSYK.P_CHOICE;
				}
				if(JinNyinF == 1 && JinEisyo == 10){
					ObjVisible((int)KGZSYK.Q_SYUSE);//【司祭キャラ】
					ObjSetting((int)KGZSYK.P_CHOICE);//【 聖 堂 】
					CtrlSW = (int)KGZSYK.P_CHOICE;
				}
				if(JinNyinF == 1 && JinEisyo == 11){
					ObjSetting((int)KGZSYK.T_BODY);//【ほん人】へ
					ObjTiryoKingaku();
				}
				CPositionSet.ManualSaveSort("1,2,3,4,5,7,8");//Sort
				// Resetting JinEisyo makes the next code 42 start again at setup.
				JinEisyo = 0;
			}
			//警告の戻り
			if(ErrorSW == (int)KJMSG.J_PLUSZAIKI){
				ObjVisible((int)KGZSYK.C_SENTAKU);
				ObjSetting((int)KGZSYK.TOP);
				CPositionSet.ManualSaveSort("1,5");//グループ、PTSort
			}
			EnterSW = 0;
			EnterCnt = 0;
			// ErrorSW is cleared last, after every check above has read it.
			ErrorSW = 0;
		}
	}
	
	
}
