/*
 * Runs the dungeon scene frame by frame: reads keyboard, axis and joystick input into the Inkey
 * code, and on frames with no new input advances whichever timed sequence the state codes EnterSW
 * and CtrlSW select. EnterSW picks the sequence (steps, turns, door and key-lock puzzles, stair,
 * trap and elevator transitions, encounters, camp, automap, return to town), while CtrlSW records
 * which screen or dialog the player is in; sequences clear both, together with EnterCnt, when they
 * hand control back to free walking. EnterCnt is only read and reset here, and most steps wait
 * until it reaches KDB.KeyResponse before acting. Movement keeps the camera view coordinates
 * (cNowView, cNxtView, cIteView) and the grid position (cPtXX, cPtYY, cPtMk, cPtFr) in step, and
 * every floor change writes the grid position back into the party record at index cPtIx before
 * redrawing.
 */
using UnityEngine;

public partial class CDungeon : MonoBehaviour {
	/// <summary>
	/// Unity calls Update once per frame, so every animation below advances one step per call and
	/// all speeds and waits are counted in frames, not seconds.
	/// </summary>
	void Update(){
		// Once the help branch further down sets this flag to true, every frame returns here,
		// input reading included, until the flag is cleared again.
		if (KDB.HelpDispSW == true) {
			return;				//ヘルプ表示時は何の処理もしない
		}
		// Only on platformSW 3 do Home, Escape or Menu open the quit menu; GetKey is used, so the
		// branch repeats on every frame the key stays held.
		if (KDB.platformSW == 3) {                                      //iphoneのとき
			if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape)
				|| Input.GetKey(KeyCode.Menu)) {
					// CtrlSW is set to the sentinel -999 just below, so on the second and later
					// held frames this guard keeps QuitCtrlSW from being overwritten with -999;
					// without it, cancelling the quit menu would restore -999 instead of the real
					// state.
					if (CtrlSW != -999) {
							KDB.QuitCtrlSW = CtrlSW;				//終了メニュー後の戻り先
					}
					// Quit confirmation starts from scratch each time the menu is opened, and
					// KDBQuitSet(0) is the call that puts the quit display up (its counterpart
					// KDBQuitSet(1) takes it down on cancel).
					KDB.QuitEntSW = 0;
					KDB.QuitEntCnt = 0;			//終了入力初期化
					CtrlSW = -999;
					KDB.KDBQuitSet(0);
				return;
				//他のキー入力を受け付けないのでここで終了
			}
		}
		// QuitEntSW 1 is the confirm choice; it takes effect only after QuitEntCnt has counted up
		// to KeyResponse, the same delay used for most confirmations in this method.
		if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {			//終了入力決定
			Application.Quit();
		}
		// QuitEntSW 2 is the cancel choice: the display is removed and CtrlSW gets back the value
		// saved when the menu opened, so the player resumes exactly the screen they left.
		if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {	//終了入力解除
			KDB.KDBQuitSet(1);								//終了ボタン表示解除
			CtrlSW = KDB.QuitCtrlSW;						//コントロールスイッチを戻す
			KDB.QuitCtrlSW = 0;
			KDB.QuitEntSW = 0;
			KDB.QuitEntCnt = 0;
		}
		// Debug keys are read only while UDB.DebugSW is true; F1 records this scene's name in
		// UDB.DebugScene before loading the CheckIt scene, and F2 flips UDB.DebugMap.
		if (UDB.DebugSW == true) {					//デバッグスイッチがオンオフの時
			if (Input.GetKeyUp(KeyCode.F1)) {			//F1キーで終了
				UDB.DebugScene = "Dungeon";
				Application.LoadLevel("CheckIt");
			}
			if (Input.GetKeyUp(KeyCode.F2)) {			//F2キーでマップデバッグOnOff
				if (UDB.DebugMap == true) {
					UDB.DebugMap = false;
				} else {
					UDB.DebugMap = true;
				}
			}
		}
		
		//入力処理-------------------------------
		if (CtrlSW == 0 && EnterSW == 0) {							//方向取得する時は、キーを上で押しっぱなしOKにする
			if (Input.GetKey(KeyCode.UpArrow)) {			//上
				Inkey = 1;
			}
			if (Input.GetKey(KeyCode.Keypad8)) {
				Inkey = 1;
			}
			if (Input.GetKey(KeyCode.DownArrow)) {			//下
				Inkey = 2;
			}
			if (Input.GetKey(KeyCode.Keypad2)) {
				Inkey = 2;
			}
			if (Input.GetKey(KeyCode.LeftArrow)) {			//左
				Inkey = 3;
			}
			if (Input.GetKey(KeyCode.Keypad4)) {
				Inkey = 3;
			}
			if (Input.GetKey(KeyCode.RightArrow)) {			//右
				Inkey = 4;
			}
			if (Input.GetKey(KeyCode.Keypad6)) {
				Inkey = 4;
			}
			// The keypad diagonals come after the plain directions and so win over them; 7 and 1
			// both give -3 and 9 and 3 both give -4. They are read only in free walking, the else
			// branch below has no diagonal keys.
			if (Input.GetKey(KeyCode.Keypad7)) {
				Inkey = -3;                     //左を押した時は上を無効にする為、-をつける
			}
			if (Input.GetKey(KeyCode.Keypad9)) {
				Inkey = -4;                     //右を押した時は上を無効にする為、-をつける
			}
			if (Input.GetKey(KeyCode.Keypad1)) {
				Inkey = -3;                     //左を押した時は下を無効にする為、-をつける
			}
			if (Input.GetKey(KeyCode.Keypad3)) {
				Inkey = -4;                     //右を押した時は下を無効にする為、-をつける
			}
		} else {														//それ以外（複数キーが来る場合は上を押しっぱなしでなくす）
			if (Input.GetKeyDown(KeyCode.UpArrow)) {		//上
				Inkey = 1;
			}
			if (Input.GetKeyDown(KeyCode.Keypad8)) {
				Inkey = 1;
			}
			if (Input.GetKeyDown(KeyCode.DownArrow)) {		//下
				Inkey = 2;
			}
			if (Input.GetKeyDown(KeyCode.Keypad2)) {
				Inkey = 2;
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow)) {		//左
				Inkey = 3;
			}
			if (Input.GetKeyDown(KeyCode.Keypad4)) {
				Inkey = 3;
			}
			if (Input.GetKeyDown(KeyCode.RightArrow)) {		//右
				Inkey = 4;
			}
			if (Input.GetKeyDown(KeyCode.Keypad6)) {
				Inkey = 4;
			}
		}
		// Action keys use GetKeyDown in every state: 5 confirm (Z, Return), 6 cancel (X, Escape),
		// 7 F12, 8 S, 9 A, 10 C. On platformSW 3 a pressed Escape has already returned through the
		// quit branch above, so it never reaches this point as code 6 there.
		if (Input.GetKeyDown(KeyCode.Z)) {						//決定
			Inkey = 5;
		}
		if (Input.GetKeyDown(KeyCode.Return)) {
			Inkey = 5;
		}
		if(Input.GetKeyDown(KeyCode.X)){						//取消
			Inkey = 6;
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Inkey = 6;
		}
		if (Input.GetKeyDown(KeyCode.F12)) {			//システム
			Inkey = 7;
		}
		if (Input.GetKeyDown(KeyCode.S)) {						//やすむ（野営）
			Inkey = 8;
		}
		if (Input.GetKeyDown(KeyCode.A)) {						//オートマップ
			Inkey = 9;
		}
		if (Input.GetKeyDown(KeyCode.C)) {						//カメラ
			Inkey = 10;
		}
		// In free walking any nonzero axis value sets a direction and overrides the keys read
		// above; horizontal is tested last, so a stick at Vertical 0.3, Horizontal 0.2 yields 4.
		if (CtrlSW == 0 && EnterSW == 0) {							//方向取得する時は、キーを上で押しっぱなしOKにする
			InpHor1 = Input.GetAxis("Horizontal");					//左右
			InpVtc1 = Input.GetAxis("Vertical");					//上下
			if (InpVtc1 > 0.0f) {
				Inkey = 1;
			}
			if (InpVtc1 < 0.0f) {
				Inkey = 2;
			}
			if (InpHor1 < 0.0f) {
				Inkey = 3;
			}
			if (InpHor1 > 0.0f) {
				Inkey = 4;
			}
		}
		else {														//それ以外（複数キーが来る場合は上を押しっぱなしでなくす）
			InpHor1 = Input.GetAxis("Horizontal");					//左右
			if (InpHor1 != 0.0f) {									//キーを押したスティックの左右量を格納
				InpHor2 = InpHor1;
			}
			InpVtc1 = Input.GetAxis("Vertical");					//上下
			if (InpVtc1 != 0.0f) {									//キーを押したスティックの上下量を格納
				InpVtc2 = InpVtc1;
			}
			// Horizontal is checked before vertical and both return early, so if both axes come
			// back to 0 in one frame with full stored values, the horizontal code is sent now and
			// the vertical one on the next frame, when the vertical axis is still 0.
			if (InpHor1 == 0.0f) {									//キーから手を離したとき
				if (InpHor2 <= -1.0f) {
					Inkey = 3;
					InpHor2 = 0.0f;
					return;
				}
				if (InpHor2 >= 1.0f) {
					Inkey = 4;
					InpHor2 = 0.0f;
					return;
				}
			}
			if (InpVtc1 == 0.0f) {
				if (InpVtc2 <= -1.0f) {
					Inkey = 2;
					InpVtc2 = 0.0f;
					return;
				}
				if (InpVtc2 >= 1.0f) {
					Inkey = 1;
					InpVtc2 = 0.0f;
					return;
				}
			}
		}
		// Joystick buttons reuse the keyboard codes: 1 confirm, 2 cancel, 3 camera (10), 0 rest
		// (8), 9 automap (9); no button produces 7.
		if (Input.GetKeyDown(KeyCode.JoystickButton1)) {
			Inkey = 5;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton2)) {
			Inkey = 6;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton3)) {
			Inkey = 10;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton0)) {
			Inkey = 8;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton9)) {
			Inkey = 9;
		}
		// Buttons 6 and 7 act like the keypad diagonals and, like them, count only in free walking
		// while held.
		if (CtrlSW == 0 && EnterSW == 0) {							//方向取得する時は、キーを上で押しっぱなしOKにする
			if (Input.GetKey(KeyCode.JoystickButton6)) {
				Inkey = -3;                     //左を押した時は上を無効にする為、-をつける
			}
			if (Input.GetKey(KeyCode.JoystickButton7)) {
				Inkey = -4;                     //右を押した時は下を無効にする為、-をつける
			}
		}
		// Inkey is never reset to 0 in this method, so everything below (sounds, camera bob, all
		// timed sequences) runs only on frames where it has been cleared back to 0 and no new
		// input arrived.
		if (Inkey != 0) {
			return;
		}
		//入力処理-------------------------------ここまで
		if (KDB.SaveCnt >0) {								//セーブ出力時
			GameObject.Find("SaveText").layer = 13;
			KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
		}
		// cDrpWater is a frame countdown for random dripping sounds; when it runs out one of 17
		// cases is drawn, played on Script_DropWater, and the countdown is restarted.
		cDrpWater--;										//雨だれ
		if (cDrpWater <= 0) {
			short hajiku = CRan.CreRan(1, 17);
			// Volume is a random whole percentage up to the SE volume setting: with VolumeSE 0.8
			// the draw is between 1 and 80, giving 0.01 to 0.80. The product is cast to short, so
			// fractions of a percent are dropped.
			float vol = CRan.CreRan(1, (short)(KDB.VolumeSE * 100.0f)) / 100.0f;
			GameObject.Find("Script_DropWater").audio.volume = vol;
			// Cases 1 to 5 play at half the drawn volume and send SEMns01Play to SEMns05Play;
			// cases 6 to 17 keep the full volume and send SESzk03Play to SESzk14Play.
			if (hajiku >= 1 && hajiku <= 5) {
				vol = vol / 2.0f;
				GameObject.Find("Script_DropWater").audio.volume = vol;
				if (hajiku == 1) {
					GameObject.Find("Script_DropWater").SendMessage("SEMns01Play");
				}
				if (hajiku == 2) {
					GameObject.Find("Script_DropWater").SendMessage("SEMns02Play");
				}
				if (hajiku == 3) {
					GameObject.Find("Script_DropWater").SendMessage("SEMns03Play");
				}
				if (hajiku == 4) {
					GameObject.Find("Script_DropWater").SendMessage("SEMns04Play");
				}
				if (hajiku == 5) {
					GameObject.Find("Script_DropWater").SendMessage("SEMns05Play");
				}
			}
			if (hajiku == 6) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk03Play");
			}
			if (hajiku == 7) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk04Play");
			}
			if (hajiku == 8) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk05Play");
			}
			if (hajiku == 9) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk06Play");
			}
			if (hajiku == 10) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk07Play");
			}
			if (hajiku == 11) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk08Play");
			}
			if (hajiku == 12) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk09Play");
			}
			if (hajiku == 13) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk10Play");
			}
			if (hajiku == 14) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk11Play");
			}
			if (hajiku == 15) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk12Play");
			}
			if (hajiku == 16) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk13Play");
			}
			if (hajiku == 17) {
				GameObject.Find("Script_DropWater").SendMessage("SESzk14Play");
			}
			// After a case from 1 to 5 the next drip waits 400 to 2000 frames, after 6 to 17 only
			// 1 to 1000, so the half-volume group is followed by longer silences.
			if (hajiku <= 5) {
				cDrpWater = CRan.CreRan(400, 2000);		//大きな音のあとは暫くなし
			}
			if (hajiku >= 6) {
				cDrpWater = CRan.CreRan(1, 1000);		//ｻﾎﾟｯは短い周期で
			}
		}
		// EnterSW 0 means no sequence is running and input is accepted; the camera then bobs
		// gently around the current view point.
		if (EnterSW == 0) {								//入力受付
			cCmUpDown++;
			float cyo = GameObject.Find("DgnCamera").transform.position.y;
			// cCmUpDown counts frames: every 16th frame up to 80 lowers the camera 0.1 and every
			// 16th from 96 to 160 raises it 0.1. Starting at 2.0 that is five steps down to 1.5
			// and five back to 2.0, after which frame 161 pins y to 2.0 and restarts the count, so
			// rounding drift cannot build up.
			if (cCmUpDown % 16 == 0 && cCmUpDown <= 80) {		//上下する間隔
				cyo -= 0.1f;
			}
			if (cCmUpDown % 16 == 0 && cCmUpDown >= 81) {		//上下する間隔
				cyo += 0.1f;
			}
			if (cCmUpDown >= 161) {							//リセット
				cyo = 2.0f;
				cCmUpDown = 0.0f;
			}
			// The camera X and Z are taken from cNowViewX and cNowViewZ every idle frame, so the
			// camera also snaps to the stored view point whenever nothing is running.
			GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, cyo, cNowViewZ);
		} else {
			// EnterSW 7 returns to the title scene once EnterCnt reaches KeyResponse, setting
			// ResetSW and clearing BGMKeizoku first.
			if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {		//タイトルへ戻る決定時
				KDB.ResetSW = 1;
				KDB.BGMKeizoku = 0;
				Application.LoadLevel("Title01");
			}
			// EnterSW 8 acts at once without waiting on EnterCnt: the control positions are
			// changed and ButtonPosSet reapplies them before input resumes.
			if (EnterSW == 8) {								//カメラボタン位置変更時
				CPositionSet.CtrlPositionChange();
				ButtonPosSet();
				EnterSW = 0;
				EnterCnt = 0;
			}
			if (EnterSW == 9) {								//ヘルプ出力
				// hel falls as EnterCnt approaches KeyResponse; the fade starts 40 counts before
				// the end, so with KeyResponse 60 it begins at EnterCnt 20 with hel 248 and is 62
				// at EnterCnt 50.
				float hel = (KDB.KeyResponse - EnterCnt) * 6.2f;
				if (EnterCnt + 40 >= KDB.KeyResponse) {
					CPositionSet.ObjFadeOut(2, hel);		//操作方法を消していく
				}
				// When the wait ends the controls are hidden fully, the layer of KeyImageR is
				// saved in HelpHkeyLy, and HelpDispSW is set, which makes every later frame return
				// at the top of Update while help is shown.
				if (EnterCnt >= KDB.KeyResponse) {
					CPositionSet.ObjFadeOut(2, 255.0f);		//操作ボタン非表示に戻す
					EnterSW = 0;
					EnterCnt = 0;
					KDB.HelpDispSW = true;
					KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
					GameObject.Find("HelpScript").SendMessage("HelpDisp", 2101);	//ヘルプ表示
				}
			}
			// EnterSW 10 flips KDBEzySW between 1 and 0 after the usual wait; any other value of
			// KDBEzySW is left as it is. Both flips return, so no later block runs in this frame.
			if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) {	//汎用決定キー
				EnterSW = 0;
				EnterCnt = 0;
				if (KDB.KDBEzySW == 1) {
					KDB.KDBEzySW = 0;
					return;
				} else if (KDB.KDBEzySW == 0) {
					KDB.KDBEzySW = 1;
					return;
				}
			}
			// EnterSW 11 with CtrlSW 1 to 3 runs the stair transitions: 1 leaves the dungeon, 2
			// and 3 ride a spiral staircase up or down. ldc is the progress value, EnterCnt times
			// 1 when LDBData00 is 0 and times 2 when it is 1, so the second setting reaches every
			// cue and the end at half the count; only these two values set ldc, any other leaves
			// it 0.
			if (EnterSW == 11 && (CtrlSW >= 1 && CtrlSW <= 3)) {	//ダンジョン･階段選択決定時
				short ldc = 0;
				if (KDB.LDBData00 == 0) {
					ldc = (short)(EnterCnt * 1);				//15フレーム　　00:13 - 15
				}
				if (KDB.LDBData00 == 1) {
					ldc = (short)(EnterCnt * 2);				//15+15動作　　01:25 - 28
				}
				if (CtrlSW == 1) {								//ダンジョンの場合
					// DgnOutSW 1 means the black overlay has not been prepared yet; the first
					// frame makes it transparent, moves it to z 300, puts it and Cursor210 on
					// layer 13, and moves to state 2 so this runs once.
					if (DgnOutSW == 1) {						//黒味ﾏｽｸと表示O設定
						DgnOutSW = 2;
						GameObject.Find("DgnBlackOut").renderer.material.color = new Color32(0, 0, 0, 0);
						GameObject.Find("DgnBlackOut").transform.position = new Vector3(0.0f, 0.0f, 300.0f);
						GameObject.Find("DgnBlackOut").layer = 13;
						GameObject.Find("Cursor210").layer = 13;
					}
					// The overlay alpha is EnterCnt cast to byte, so it darkens by one step per
					// count; with LDBData00 1 the sequence ends at EnterCnt 120, so the alpha only
					// reaches 120 there.
					GameObject.Find("DgnBlackOut").renderer.material.color = new Color32(0, 0, 0, (byte)EnterCnt);	//徐々に表示
					// At progress 10 the stair marker is removed once; state 3 stops it from being
					// removed again on later frames.
					if (ldc >= 10 && DgnOutSW == 2) {			//半まで来たら
						DgnHashigoDel();						//階段ﾀﾞｳﾝﾌﾗｸﾞ消失
						DgnOutSW = 3;							//タイルﾊﾟﾈﾙの色を一瞬見せる
					}
					// Footstep sounds alternate SEf1 and SEf2 every 36 progress units from 12 to
					// 228. The tests are exact matches, which still works with the doubled count
					// because every cue value is even: with LDBData00 1 they fall on EnterCnt 6,
					// 24, 42 and so on.
					if (ldc == 12) {
						GameObject.Find("SEPlayer").SendMessage("SEf1Play");
					}
					if (ldc == 48) {
						GameObject.Find("SEPlayer").SendMessage("SEf2Play");
					}
					if (ldc == 84) {
						GameObject.Find("SEPlayer").SendMessage("SEf1Play");
					}
					if (ldc == 120) {
						GameObject.Find("SEPlayer").SendMessage("SEf2Play");
					}
					if (ldc == 156) {
						GameObject.Find("SEPlayer").SendMessage("SEf1Play");
					}
					if (ldc == 192) {
						GameObject.Find("SEPlayer").SendMessage("SEf2Play");
					}
					if (ldc == 228) {
						GameObject.Find("SEPlayer").SendMessage("SEf1Play");
					}
					// At progress 240 the party leaves for town: Script_Assist2 is told DgnToTown,
					// the save follows the SaveAuto option (0 autosave, 1 manual save with "5,7"),
					// BGMKeizoku is cleared, the ItemShort[1] flag of UDB.Matagi is set, and
					// EndingChk chooses between Town01 (0) and Ending (1 or more).
					if (ldc >= 240) {
						GameObject.Find("Script_Assist2").SendMessage("DgnToTown");
						if (KDB.SaveAuto == 0) {						//常時階段に乗る設定段時
							CPositionSet.AutoSaveProc();
						}
						if (KDB.SaveAuto == 1) {						//オプション設定で常時しないセーブ時
							CPositionSet.ManualSaveSort("5,7");
						}
						//Bgmﾌﾗｸﾞを切る、マタギ下山を設定、エンディング入出確認
						KDB.BGMKeizoku = 0;
						UDB.Matagi.ItemShort[1] = 1;
						short ndc = EndingChk();					//エンディング入出確認
						if (ndc == 0) {
							Application.LoadLevel("Town01");
						}
						if (ndc >= 1) {
							Application.LoadLevel("Ending");
						}
					}
				} else if (CtrlSW >= 2 && CtrlSW <= 3) {		//螺旋階段の場合
					if (DgnOutSW == 1) {						//黒味ﾏｽｸと表示O設定
						DgnOutSW = 2;
						GameObject.Find("DgnBlackOut").renderer.material.color = new Color32(0, 0, 0, 0);
						GameObject.Find("DgnBlackOut").transform.position = new Vector3(0.0f, 0.0f, 300.0f);
						GameObject.Find("DgnBlackOut").layer = 13;
						GameObject.Find("Cursor210").layer = 13;
					}
					// The camera pitch is read back from its Euler angles each frame and moved 0.5
					// degrees, down for CtrlSW 2 and up for 3, so by progress 240 it has turned
					// 120 degrees with LDBData00 0 or 60 with LDBData00 1.
					float cyo = GameObject.Find("DgnCamera").transform.localEulerAngles.x;
					float cyr = GameObject.Find("DgnCamera").transform.localEulerAngles.y;
					float cya = GameObject.Find("DgnCamera").transform.localEulerAngles.z;
					if (CtrlSW == 2) {
						cyo -= 0.5f;
					}
					if (CtrlSW == 3) {
						cyo += 0.5f;
					}
					GameObject.Find("DgnBlackOut").renderer.material.color = new Color32(0, 0, 0, (byte)EnterCnt);	//徐々に表示
					GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler(cyo, cyr, cya);			//角度をセットする
					if (ldc >= 10 && DgnOutSW == 2) {			//半まで来たら
						DgnHashigoDel();						//階段ﾀﾞｳﾝﾌﾗｸﾞ消失
						DgnOutSW = 3;							//タイルﾊﾟﾈﾙの色を一瞬見せる
					}
					if (ldc == 12) {
						GameObject.Find("SEPlayer").SendMessage("SEf1Play");
					}
					if (ldc == 48) {
						GameObject.Find("SEPlayer").SendMessage("SEf2Play");
					}
					if (ldc == 84) {
						GameObject.Find("SEPlayer").SendMessage("SEf1Play");
					}
					if (ldc == 120) {
						GameObject.Find("SEPlayer").SendMessage("SEf2Play");
					}
					if (ldc == 156) {
						GameObject.Find("SEPlayer").SendMessage("SEf1Play");
					}
					if (ldc == 192) {
						GameObject.Find("SEPlayer").SendMessage("SEf2Play");
					}
					if (ldc == 228) {
						GameObject.Find("SEPlayer").SendMessage("SEf1Play");
					}
					if (ldc >= 240) {
						// On arrival the pitch is set back to 0 while keeping yaw and roll, and
						// the overlay is brought to z 0 on layer 0 to cover the view during the
						// redraw.
						GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler(0.0f, cyr, cya);		//角度をセットする
						GameObject.Find("DgnBlackOut").transform.position = new Vector3(0.0f, 0.0f, 0.0f);			//手前に出す
						GameObject.Find("DgnBlackOut").layer = 0;
						// The four floor checks run in sequence on the already changed cPtFr, so
						// each later test sees the result of the earlier ones; the intent stated
						// in the comments is that floors up to 6 count up on CtrlSW 2 and down on
						// 3, and floors from 7 the other way round.
						if (cPtFr <= 6 && CtrlSW == 2) {		//上る場所がダンジョンの時
							cPtFr ++;							//セット場所を加算する
						}
						if (cPtFr <= 6 && CtrlSW == 3) {		//下る場所がダンジョンの時
							cPtFr --;							//セット場所を減算する
						}
						if (cPtFr >= 7 && CtrlSW == 2) {		//上る場所が街の時
							cPtFr --;							//セット場所を減算する
						}
						if (cPtFr >= 7 && CtrlSW == 3) {		//下る場所が街の時
							cPtFr ++;							//セット場所を加算する
						}
						// The new floor and unchanged X, Y and facing are written to the party
						// record at cPtIx and copied into BfPtXX, BfPtYY and BfPtMk, which the
						// encounter code later stores as the position to come back to.
						CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;				//パーティー情報を更新
						CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
						BfPtXX = cPtXX;
						CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
						BfPtYY = cPtYY;
						CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
						BfPtMk = cPtMk;
						CDB.CDB50ETC.SW[7] = 1;				//フロア移動時は自動マップを「確認中」にする
						// Redraw order matters: DgnFormat lays out the floor, DgnView draws it,
						// and only then DgnAroundData(0) builds the surrounding information.
						DgnFormat();		//ディスプレイ描画、前床を置く
						DgnView();			//螺旋階段fromでダンジョンfromが無い時に描画しない危険があったのでマッピング前に移動
						DgnAroundData(0);
						GameObject.Find("GtMoon").guiText.material.color = (Color)KDB.Iro[0];
						DgnOutSW = 1;
						CtrlSW = 0;
						EnterSW = 0;
						EnterCnt = 0;
					}
				}
			}
			// EnterSW 11 with CtrlSW 9 uses the door whose number was left in wkAreaInt[9];
			// CDB22DoorUpdate(1, dor, 1) marks it opened, the door is removed, the number cleared,
			// and the view and surroundings are redrawn with DgnAroundData(1), the update-only
			// mode.
			if (EnterSW == 11 && CtrlSW == 9 && EnterCnt >= KDB.KeyResponse) {			//使用する扉決定時、CtrlSW=9
				short dor = (short)UDB.wkArea.wkAreaInt[9];
				CDBSort.CDB22DoorUpdate(1, dor, 1);		//DoorStockは1、同じ扉の項は空白で扉を解除にする
				GameObject.Find("Script_Assist2").SendMessage("DgnDoorDel");	//ドア消去
				UDB.wkArea.wkAreaInt[9] = 0;			//使用する扉番号クリア
				DgnView();				//ディスプレイ描画
				DgnAroundData(1);		//周囲情報再表示 0:初期表示  1:情報更新のみ
				CtrlSW = 0;				//コントロールスイッチ０
				EnterSW = 0;			//入力スイッチ０
				EnterCnt = 0;			//入力カウント０
			}
			// With CtrlSW 10 the door is not opened directly; the key password screen is shown and
			// CtrlSW 21 hands input to that screen.
			if (EnterSW == 11 && CtrlSW == 10 && EnterCnt >= KDB.KeyResponse) {			//WKA扉決定時、CtrlSW=10
				GameObject.Find("Script_Assist2").SendMessage("DgnDoorDel");	//ドア消去
				GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorSet");	//キーパスワード入力画面
				CtrlSW = 21;
				EnterSW = 0;
				EnterCnt = 0;
			}
			// Cancel for CtrlSW up to 10 returns straight to walking. CtrlSW 3 or less removes the
			// stair marker; 9 and 10 record the door as seen but closed (third argument 0) in the
			// DoorStock list 1 or 2 and clear wkAreaInt[9]; CtrlSW 4 to 8 only reset the state.
			if (EnterSW == 12 && CtrlSW <= 10 && EnterCnt >= KDB.KeyResponse) {	//キャンセル直ちにリターン、CtrlSW=2,CtrlSW=10
				if (CtrlSW <= 3) {								//螺旋階段の場合
					DgnHashigoDel();							//階段ﾀﾞｳﾝﾌﾗｸﾞ消失
				}
				if (CtrlSW >= 9) {								//ドアの場合
					short dor = (short)UDB.wkArea.wkAreaInt[9];
					if (CtrlSW == 9) {							//不可視ドアの場合DoorStockは1
						CDBSort.CDB22DoorUpdate(1, dor, 0);		//DoorStockは1、空白では無く「何か」と表記する設定にする（扉は閉じたまま）
					}
					if (CtrlSW == 10) {							//WKAドアの場合DoorStockは2
						CDBSort.CDB22DoorUpdate(2, dor, 0);		//DoorStockは2、空白では無く「何か」と表記する設定にする（扉は閉じたまま）
					}
					GameObject.Find("Script_Assist2").SendMessage("DgnDoorDel");	//ドア消去
					UDB.wkArea.wkAreaInt[9] = 0;				//使用する扉番号クリア
				}
				CtrlSW = 0;				//コントロールスイッチ０
				EnterSW = 0;			//入力スイッチ０
				EnterCnt = 0;			//入力カウント０
			}
			// Trap fall (EnterSW 13, CtrlSW 31) uses fixed counts instead of KeyResponse: the
			// overlay fades in with the trap panel and text shown, at 120 the panel is hidden, and
			// at 240 the party lands one floor lower.
			if (EnterSW == 13 && CtrlSW == 31) {				//トラップで死亡時	CtrlSW=31
				if (DgnOutSW == 1) {						//黒味ﾏｽｸと表示O設定
					DgnOutSW = 2;
					GameObject.Find("DgnBlackOut").renderer.material.color = new Color32(0, 0, 0, 0);
					GameObject.Find("DgnBlackOut").layer = 13;
					GameObject.Find("DgnTrapWk").layer = 13;
					GameObject.Find("GtTrap").layer = 13;
					GameObject.Find("DgnBlackOut").transform.position = new Vector3(0.0f, 0.0f, 500.0f);
					GameObject.Find("DgnTrapWk").transform.position = new Vector3(0.0f, 120.0f, -120.0f);
					GameObject.Find("GtTrap").guiText.text = "シュート";
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtTrap"), GTrMsg);
				}
				GameObject.Find("DgnBlackOut").renderer.material.color = new Color32(0, 0, 0, (byte)EnterCnt);	//徐々に表示
				if (EnterCnt >= 120 && DgnOutSW == 2) {		//半まで来たら
					DgnOutSW = 3;							//タイルﾊﾟﾈﾙの色を一瞬見せる
					GameObject.Find("DgnTrapWk").layer = 0;
					GameObject.Find("GtTrap").layer = 0;
					GameObject.Find("DgnTrapWk").transform.position = new Vector3(0.0f, 120.0f, -120.0f);
					GameObject.Find("GtTrap").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
					GameObject.Find("GtTrap").guiText.text = string.Empty;
				}
				if (EnterCnt >= 240) {						//１周で偶数で終わり
					GameObject.Find("DgnBlackOut").transform.position = new Vector3(0.0f, 0.0f, 0.0f);			//手前に出す
					GameObject.Find("DgnBlackOut").layer = 0;
					// Here the two floor checks cannot both fire, because a floor of 6 or less
					// only decreases: 6 becomes 5 and 7 becomes 8.
					if (cPtFr <= 6) {						//トラップで落ちる場所がダンジョンの時
						cPtFr --;							//セット場所を減算する
					}
					if (cPtFr >= 7) {						//トラップで落ちる場所が街の時
						cPtFr ++;							//セット場所を加算する
					}
					CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;				//パーティー情報を更新
					CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
					BfPtXX = cPtXX;
					CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
					BfPtYY = cPtYY;
					CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
					BfPtMk = cPtMk;
					CDB.CDB50ETC.SW[7] = 1;				//フロア移動時は自動マップを「確認中」にする
					DgnFormat();		//ディスプレイ描画、前床を置く
					DgnView();
					DgnAroundData(0);
					GameObject.Find("GtMoon").guiText.material.color = (Color)KDB.Iro[0];
					DgnOutSW = 1;							//出力完了状態に戻す
					CtrlSW = 0;
					EnterSW = 0;
					EnterCnt = 0;
				}
			}
			// Closing an event window (CtrlSW 32, EnterSW 14) hides the event objects and puts
			// GtMoon and the info lines back on layer 13.
			if (CtrlSW == 32 && EnterSW == 14 && EnterCnt >= KDB.KeyResponse) {	//イベントの時の決定キー処理、CtrlSW=32
				GameObject.Find("EventWaku").transform.position = new Vector3(0.0f, 100.0f, -100.0f);
				GameObject.Find("Arrow").transform.position = new Vector3(0.0f, 2000.0f, -150.0f);
				GameObject.Find("Guit001").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
				GameObject.Find("Guit001").guiText.text = string.Empty;
				GameObject.Find("EventWaku").layer = 0;
				GameObject.Find("Guit001").layer = 0;
				GameObject.Find("Guit002").layer = 0;
				GameObject.Find("Guit003").layer = 0;
				GameObject.Find("Arrow").layer = 0;
				GameObject.Find("SelectLine").layer = 0;
				GameObject.Find("Cursor210").layer = 0;
				GameObject.Find("GtMoon").layer = 13;
				GameObject.Find("GtInfo01").layer = 13;
				GameObject.Find("GtInfo02").layer = 13;
				GameObject.Find("GtInfo03").layer = 13;
				// Events 53 and 57 go straight to the encounter at EnterSW 122 and deliberately
				// keep cEvNo, because the encounter end block turns these numbers into the
				// fixed-enemy codes GenSW 4 and 5; other events clear cEvNo.
				if (cEvNo == 53) {	//氷のレリーフイベント番号53
					CtrlSW = 0;
					EnterSW = 122;
					EnterCnt = 0;
					return;
				} else if (cEvNo == 57) {	//源泉イベント番号57
					CtrlSW = 0;
					EnterSW = 122;
					EnterCnt = 0;
					return;
				} else {
					CtrlSW = 0;						//コントロールスイッチ０
					EnterSW = 0;					//入力スイッチ０
					EnterCnt = 0;					//入力カウント０
					cEvNo = 0;						//使用イベント番号
				}
			}
			// CtrlSW 33 is a yes or no prompt: EnterSW 11 is yes and 12 is no.
			if (CtrlSW == 33 && (EnterSW >= 11 && EnterSW <= 12) && EnterCnt >= KDB.KeyResponse) {	//イベントから出る決定のとき
				GameObject.Find("EventWaku").transform.position = new Vector3(0.0f, 100.0f, -100.0f);
				GameObject.Find("Arrow").transform.position = new Vector3(0.0f, 2000.0f, -150.0f);
				GameObject.Find("Guit001").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
				GameObject.Find("Guit001").guiText.text = string.Empty;
				GameObject.Find("EventWaku").layer = 0;
				GameObject.Find("Guit001").layer = 0;
				GameObject.Find("Guit002").layer = 0;
				GameObject.Find("Guit003").layer = 0;
				GameObject.Find("Arrow").layer = 0;
				GameObject.Find("SelectLine").layer = 0;
				GameObject.Find("Cursor210").layer = 0;
				GameObject.Find("GtInfo01").layer = 13;
				GameObject.Find("GtInfo02").layer = 13;
				GameObject.Find("GtInfo03").layer = 13;
				// Yes on event 3 or 25 leads to the encounter and keeps cEvNo, which the encounter
				// end block maps to GenSW 3 and 6.
				if (cEvNo == 3 && EnterSW == 11) {			//はい・しばらく源泉なし
					CtrlSW = 0;						//コントロールスイッチ０
					EnterSW = 122;					//入力スイッチバトルフィールドへ行く
					EnterCnt = 0;					//入力カウント０
					return;
				} else if (cEvNo == 25 && EnterSW == 11) {	//はい・しばらく温泉なし
					CtrlSW = 0;						//コントロールスイッチ０
					EnterSW = 122;					//入力スイッチバトルフィールドへ行く
					EnterCnt = 0;					//入力カウント０
					return;
				} else if (EnterSW == 11) {								//ｲﾍﾞﾝﾄ継続選択
					CtrlSW = 32;						//コントロールスイッチ
					GameObject.Find("Script_Assist3").SendMessage("DgnEventProc", (short)(cEvNo * -1));	//ｲﾍﾞﾝﾄ（毎回読み込む場合は－を掛ける）
				}
				if (EnterSW == 12) {							//いいえ
					CtrlSW = 0;						//コントロールスイッチ０
					GameObject.Find("GtMoon").layer = 13;
					cEvNo = 0;						//使用イベント番号
				}
				EnterSW = 0;					//入力スイッチ０
				EnterCnt = 0;					//入力カウント０
			}
			// Choices from the key password screen: 21 opens member selection with mode 1 and
			// CtrlSW 22, 22 opens it with mode 2 and CtrlSW 23, and 23 goes back to walking and
			// clears wkAreaInt[3].
			if ((EnterSW >= 21 && EnterSW <= 23) && EnterCnt >= KDB.KeyResponse) {			//WKA扉パスワード入力時	CtrlSW=21
				GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorDel");		//キーパスワード変更枠消去
				if (EnterSW == 21) {				//文字解析の場合
					CtrlSW = 22;
					GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorSetPcMember", (short)1);	//選択ﾒﾝﾊﾞｰ表示
				}
				if (EnterSW == 22) {				//メンバーセットの場合
					CtrlSW = 23;
					GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorSetPcMember", (short)2);	//選択ﾒﾝﾊﾞｰ表示
				}
				if (EnterSW == 23) {				//戻りの場合
					CtrlSW = 0;
					UDB.wkArea.wkAreaInt[3] = 0;		//「戻るか」の判定フラグクリア
				}
				EnterSW = 0;					//入力スイッチ０
				EnterCnt = 0;					//入力カウント０
			}
			// Members 1 to 6 are EnterSW 24 to 29; the character ID is read from the party
			// record's PC01 to PC06 at cPtIx.
			if ((EnterSW >= 24 && EnterSW <= 29) && EnterCnt >= KDB.KeyResponse) {			//メンバー決定時 CtrlSW=24
				short pti = 0;
				if (EnterSW == 24) {				//メンバー1の場合
					pti = CDB.CDB05Syozoku.PC01[cPtIx];
				}
				if (EnterSW == 25) {				//メンバー2の場合
					pti = CDB.CDB05Syozoku.PC02[cPtIx];
				}
				if (EnterSW == 26) {				//メンバー3の場合
					pti = CDB.CDB05Syozoku.PC03[cPtIx];
				}
				if (EnterSW == 27) {				//メンバー4の場合
					pti = CDB.CDB05Syozoku.PC04[cPtIx];
				}
				if (EnterSW == 28) {				//メンバー5の場合
					pti = CDB.CDB05Syozoku.PC05[cPtIx];
				}
				if (EnterSW == 29) {				//メンバー6の場合
					pti = CDB.CDB05Syozoku.PC06[cPtIx];
				}
				GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorDelPcMember");	//メンバーの表示を消す
				GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorSuccess", pti);	//解除条件成立メッセージ表示
				GameObject.Find("Script_Assist2").SendMessage("DgnDoorSet", (short)2);			//ドア表示
				// wkAreaStr[1] must hold two comma-separated integers; short.Parse throws on a
				// missing or non-numeric field. For "0,5", KeySuccess is 0 and KeyRound 5, so the
				// next stage adds five dot steps and then reports success.
				string[] key = UDB.wkArea.wkAreaStr[1].Split(',');
				KeySuccess = short.Parse(key[0]);
				KeyRound = short.Parse(key[1]);
				KeyRoundMv = 0;
				// EnterSW 521 hands over to the dot animation, which runs under CtrlSW 22, or to
				// the spell check under CtrlSW 23; the branch itself leaves CtrlSW unchanged.
				EnterSW = 521;						//キーパスワード解除迷路処理
				EnterCnt = 0;
				UDB.wkArea.wkAreaStr[1] = string.Empty;
			}
			// EnterSW 31 to 36 choose the member who casts spell 190; its MP cost is taken from
			// UDB05Action at the index of that ID, and the member is found in CDB01PC.ID.
			// Array.IndexOf returns -1 when an ID is absent, which would make the following array
			// reads throw.
			if ((EnterSW >= 31 && EnterSW <= 36) && EnterCnt >= KDB.KeyResponse) {			//パスワード解除にMPを使用する場合	CtrlSW=22
				short ic0 = 0;
				short si0 = -1;
				short mgi = 190;	//鍵解除の魔法のＩＤ
				short skt = (short)System.Array.IndexOf(UDB.UDB05Action.ID, mgi);
				short mpu = (short)UDB.UDB05Action.UseMP[skt];
				if (EnterSW == 31) {				//メンバー1の場合
					ic0 = CDB.CDB05Syozoku.PC01[cPtIx];
				}
				if (EnterSW == 32) {				//メンバー2の場合
					ic0 = CDB.CDB05Syozoku.PC02[cPtIx];
				}
				if (EnterSW == 33) {				//メンバー3の場合
					ic0 = CDB.CDB05Syozoku.PC03[cPtIx];
				}
				if (EnterSW == 34) {				//メンバー4の場合
					ic0 = CDB.CDB05Syozoku.PC04[cPtIx];
				}
				if (EnterSW == 35) {				//メンバー5の場合
					ic0 = CDB.CDB05Syozoku.PC05[cPtIx];
				}
				if (EnterSW == 36) {				//メンバー6の場合
					ic0 = CDB.CDB05Syozoku.PC06[cPtIx];
				}
				si0 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, ic0);
				CDB.CDB01PC.NowMP[si0] = (short)(CDB.CDB01PC.NowMP[si0] - mpu);			//メンバーのMPを減らして更新する
				// KeySuccess here holds the caster's character ID rather than a result flag; the
				// CtrlSW 23 stage reads it as the caster and then reuses it as the success flag.
				EnterSW = 521;						//キーパスワード解除迷路処理
				EnterCnt = 0;
				KeySuccess = ic0;
				UDB.wkArea.wkAreaStr[2] = string.Empty;
			}
			// Back from member selection (EnterSW 30 or 37) removes the member list and door and
			// reopens the password screen under CtrlSW 21.
			if (EnterSW == 30 || EnterSW == 37) {			//戻る決定時
				if (EnterCnt >= KDB.KeyResponse) {
					GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorDelPcMember");	//メンバーの表示を消す
					GameObject.Find("Script_Assist2").SendMessage("DgnDoorDel");			//ドア消去
					GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorSet");			//キーパスワード入力画面
					CtrlSW = 21;
					EnterSW = 0;
					EnterCnt = 0;
				}
			}
			// EnterSW 201 acts at once. CtrlSW 42 is the default; it becomes 43 when the clear
			// flag for this elevator is at least 1 (SW[10] to SW[13] for ElevatorID 1 to 4), and
			// then DgnElevator is sent instead of DgnElevatorOFF.
			if (EnterSW == 201) {							//エレベータ表示時の入力可能時間（エレベータを見せる時間）
				CtrlSW = 42;
				EnterSW = 0;
				EnterCnt = 0;
				if (ElevatorID == 1 && CDB.CDB50ETC.SW[10] >= 1) {	//初期設定と古屋敷エレベーターをクリアしている
					CtrlSW = 43;
				}
				if (ElevatorID == 2 && CDB.CDB50ETC.SW[11] >= 1) {	//テクニックハウス･エレベーターをクリアしている
					CtrlSW = 43;
				}
				if (ElevatorID == 3 && CDB.CDB50ETC.SW[12] >= 1) {	//発掘した5F･エレベーターをクリアしている
					CtrlSW = 43;
				}
				if (ElevatorID == 4 && CDB.CDB50ETC.SW[13] >= 1) {	//探索した暁の処･エレベーターをクリアしている
					CtrlSW = 43;
				}
				if(CtrlSW == 42){		//「枠内に乗る」に移らない時はドアフラグ消去
					GameObject.Find("Script_Assist1").SendMessage("DgnElevatorOFF");	//見えない状態にしておく
				}
				if (CtrlSW == 43) {
					GameObject.Find("Script_Assist1").SendMessage("DgnElevator", ElevatorID);	//タイルを見えなくする
				}
			}
			// EnterSW 202 closes the elevator window and returns to walking without moving the
			// party.
			if (EnterSW == 202 && EnterCnt >= KDB.KeyResponse) {		//エレベータの乗階実行時
				GameObject.Find("EventWaku").transform.position = new Vector3(0.0f, 100.0f, -100.0f);
				GameObject.Find("Arrow").transform.position = new Vector3(0.0f, 2000.0f, -150.0f);
				GameObject.Find("Guit001").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
				GameObject.Find("Guit001").guiText.text = string.Empty;
				GameObject.Find("EventWaku").layer = 0;
				GameObject.Find("Guit001").layer = 0;
				GameObject.Find("Arrow").layer = 0;
				GameObject.Find("GtInfo01").layer = 13;
				GameObject.Find("GtInfo02").layer = 13;
				GameObject.Find("GtInfo03").layer = 13;
				CtrlSW = 0;						//コントロールスイッチ０
				EnterSW = 0;					//入力スイッチ０
				EnterCnt = 0;					//入力カウント０
			}
			// EnterSW 203 to 213 ride the elevator behind a fade. ElevatorOk 4 to 10 marks the
			// first frame, which prepares the overlay and plays SE07; 11 waits for EnterCnt 40 to
			// send DgnElevatorVisible once, then 12.
			if (EnterSW >= 203 && EnterSW <= 213) {			//エレベータで暗転で移動する時
				if (ElevatorOk >= 4 && ElevatorOk <= 10) {	//フェイドアウト前の初回
					ElevatorOk = 11;
					GameObject.Find("DgnBlackOut").renderer.material.color = new Color32((byte)0, (byte)0, (byte)0, (byte)0);
					GameObject.Find("DgnBlackOut").layer = 13;
					GameObject.Find("DgnBlackOut").transform.position = new Vector3(0.0f, 0.0f, 500.0f);
					GameObject.Find("DgnTrapWk").transform.position = new Vector3(0.0f, 120.0f, -120.0f);
					GameObject.Find("SEPlayer").SendMessage("SE07Play");
				}
				GameObject.Find("DgnBlackOut").renderer.material.color = new Color32(0, 0, 0, (byte)EnterCnt);	//徐々に表示
				if (ElevatorOk == 11 && EnterCnt >= 40) {	//フェードアウトするまで待つカウント
					ElevatorOk = 12;	//カウントしたあと一度だけ処理する為のスイッチ
					GameObject.Find("Script_Assist1").SendMessage("DgnElevatorVisible");	//表示する
				}
				if (EnterCnt >= 240) {						//１周で偶数で終わり
					GameObject.Find("DgnBlackOut").transform.position = new Vector3(0.0f, 0.0f, 0.0f);			//手前に出す
					GameObject.Find("DgnBlackOut").layer = 0;
					//エレベーターごとの向かう階数の処理
					if (ElevatorID == 1) {				//初期設定と古屋敷エレベーター時
						// Target floor per elevator: 1 gives EnterSW minus 202 (203 is floor 1,
						// 208 floor 6); 2 gives 11 plus (EnterSW minus 207); 3 gives 16 plus
						// (EnterSW minus 212); 4 gives 25 plus (EnterSW minus 210). Any other
						// ElevatorID keeps the current floor.
						cPtFr = (short)(EnterSW - 202); //向かう階数
					} else if (ElevatorID == 2) {		//テクニックハウス･エレベーター時
						cPtFr = (short)(11 + (207 - EnterSW ) * -1);
					} else if (ElevatorID == 3) {		//発掘した5F･エレベーター時
						cPtFr = (short)(16 + (212 - EnterSW ) * -1);
					} else if (ElevatorID == 4) {		//探索した暁の処･エレベーター時
						cPtFr = (short)(25 + (210 - EnterSW ) * -1);
					}
					//エレベーターごとマップ種類
					if (ElevatorID == 1 && (cPtFr >= 1 && cPtFr <= 5)) {	//ダンジョン1第1,2,3,4,5,5F
						cPtMk = 1;			//向かう方向を決める
					}
					if (ElevatorID == 1 && cPtFr == 6) {		//ダンジョン1第6.6F
						cPtMk = 2;			//向かう方向を決める
					}
					if (ElevatorID == 2) {		//テクニックハウス･エレベーターのダンジョン2第特別フロア
						cPtMk = 3;			//向かう方向を決める
					}
					if (ElevatorID == 3) {		//発掘した5F･エレベーターのダンジョン3第5F特別フロア
						cPtMk = 1;			//向かう方向を決める
					}
					if (ElevatorID == 4) {		//探索した暁の処･エレベーターのダンジョン4第暁の処6F特別フロア
						cPtMk = 2;			//向かう方向を決める
					}
					CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;				//パーティー情報を更新
					CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
					BfPtXX = cPtXX;
					CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
					BfPtYY = cPtYY;
					CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
					BfPtMk = cPtMk;
					CDB.CDB50ETC.SW[7] = 1;				//フロア移動時は自動マップを「確認中」にする
					DgnFormat();		//ディスプレイ描画、前床を置く
					DgnView();
					DgnAroundData(0);	//2F以上の高台におりてきて、自動マップを見る前に最初に出力、その後はマッピング後出力
					GameObject.Find("GtMoon").guiText.material.color = (Color)KDB.Iro[0];
					// After the ride the GtMoon text is rebuilt from CKansu.Geturei and its layer
					// set to 13, which the stair and trap arrivals do not do.
					GameObject.Find("GtMoon").guiText.text = CKansu.Geturei();				//注意メッセージ＋お月様を再表示
					GameObject.Find("GtMoon").layer = 13;
					CtrlSW = 0;						//コントロールスイッチ０
					EnterSW = 0;					//入力スイッチ０
					EnterCnt = 0;					//入力カウント０
					ElevatorOk = 0;					//エレベーターの結果スイッチクリア
				}
			}
			// EnterSW 214 is the ride without a black overlay: it only shows the elevator and
			// restores GtMoon before returning to walking.
			if (EnterSW == 214 && EnterCnt >= KDB.KeyResponse) {		//エレベータで黒味画像の無い暗転で移動の時
				GameObject.Find("Script_Assist1").SendMessage("DgnElevatorVisible");	//表示する
				GameObject.Find("GtMoon").guiText.material.color = (Color)KDB.Iro[0];
				GameObject.Find("GtMoon").guiText.text = CKansu.Geturei();	//注意メッセージ＋お月様を再表示
				GameObject.Find("GtMoon").layer = 13;
				CtrlSW = 0;						//コントロールスイッチ０
				EnterSW = 0;					//入力スイッチ０
				EnterCnt = 0;					//入力カウント０
				ElevatorOk = 0;					//エレベーターの結果スイッチクリア
			}
			// Steps: 101 forward, 102 back, 105 through a hidden or locked door, 107 and 108
			// sideways left and right. Each frame moves the camera by cMvSp until it passes
			// cNxtView, then the grid position is updated.
			if ((EnterSW >= 101 && EnterSW <= 102) || (EnterSW == 105)
					|| (EnterSW >= 107 && EnterSW <= 108)) {		//前へ移動開始時ここから
				// A cMapFr of exactly seven characters starting with "DSx" is a locked door whose
				// switch ID is the last four digits; CKansu.HaveItem4 answers with a comma list
				// whose first field is 0 when no key is held, and then a message window appears
				// under CtrlSW 60 and the step is abandoned.
				if (EnterSW == 105 && cMapFr.Length == 7) {
					if (cMapFr.Substring(0, 3) == "DSx") {
						short cc1 = short.Parse(cMapFr.Substring(3, 4));		//ドアスイッチＩＤ番号取得
						string[] idc = CKansu.HaveItem4(cc1).Split(',');		//開く扉の持っている鍵をさがす
						short idx = short.Parse(idc[0]);						//持っていたか成否の戻り値
						string sjj = string.Empty;
						if (idx == 0) {										//持っていないとき
							sjj = "扉が開く気配は無い" + '\n';
							sjj = sjj + "なんらかの力によって" + '\n';
							sjj = sjj + "封印されているようだ。" + '\n';
							CtrlSW = 60;
							GameObject.Find("EncountWk").layer = 13;
							GameObject.Find("GtEncount").layer = 13;
							GameObject.Find("Arrow").layer = 13;
							GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
							GameObject.Find("Arrow").transform.position = new Vector3(0.0f, 15.0f, -150.0f);
							GameObject.Find("EncountWk").transform.position = new Vector3(0.0f, 100.0f, -100.0f);
							GameObject.Find("GtEncount").guiText.text = sjj;
							CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtEncount"), GEncut);
							EnterSW = 0;
							EnterCnt = 0;
							return;							//扉を開く処理に進まない
						}
					}
				}
				// cRttn counts the frames of this step and is 1 on the first frame, when the
				// target is computed. The same field serves as the yaw angle during turns.
				cRttn++;
				short nnj = 0;
				// Facing cPtMk is 0 north (+Z), 1 south (-Z), 2 east (+X), 3 west (-X), and one
				// cell is 100 view units. cIteView marks a point 35 units ahead for forward and
				// side steps and the start point for back steps; facing north at Z 500, a forward
				// step targets 600 with the marker at 535.
				if (cRttn == 1) {
					if (cPtMk == 0 && EnterSW == 101) {		//向きが北　又は　奥の移動
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ + 100;
						cIteViewZ = cNowViewZ + 35;
					}
					if (cPtMk == 1 && EnterSW == 101) {		//向きが南　又は　手前の移動
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ - 100;
						cIteViewZ = cNowViewZ - 35;
					}
					if (cPtMk == 2 && EnterSW == 101) {		//向きが東の移動
						cNxtViewX = cNowViewX + 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX + 35;
					}
					if (cPtMk == 3 && EnterSW == 101) {		//向きが西の移動
						cNxtViewX = cNowViewX - 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX - 35;
					}
					if (cPtMk == 0 && EnterSW == 105) {		//向きが北　又は　奥の移動、不可視の扉
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ + 100;
						cIteViewZ = cNowViewZ + 35;
					}
					if (cPtMk == 1 && EnterSW == 105) {		//向きが南　又は　手前の移動、不可視の扉
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ - 100;
						cIteViewZ = cNowViewZ - 35;
					}
					if (cPtMk == 2 && EnterSW == 105) {		//向きが東の移動、不可視の扉
						cNxtViewX = cNowViewX + 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX + 35;
					}
					if (cPtMk == 3 && EnterSW == 105) {		//向きが西の移動、不可視の扉
						cNxtViewX = cNowViewX - 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX - 35;
					}
					if (cPtMk == 0 && EnterSW == 102) {		//向きが北　又は　奥の後移動
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ - 100;
						cIteViewZ = cNowViewZ;
					}
					if (cPtMk == 1 && EnterSW == 102) {		//向きが南　又は　手前の後移動
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ + 100;
						cIteViewZ = cNowViewZ;
					}
					if (cPtMk == 2 && EnterSW == 102) {		//向きが東の後移動
						cNxtViewX = cNowViewX - 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX;
					}
					if (cPtMk == 3 && EnterSW == 102) {		//向きが西の後移動
						cNxtViewX = cNowViewX + 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX;
					}
					if (cPtMk == 0 && EnterSW == 107) {		//向きが北　又は　奥の後左移動
						cNxtViewX = cNowViewX - 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX - 35;
					}
					if (cPtMk == 1 && EnterSW == 107) {		//向きが南　又は　手前の後左移動
						cNxtViewX = cNowViewX + 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX + 35;
					}
					if (cPtMk == 2 && EnterSW == 107) {		//向きが東の後左移動
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ + 100;
						cIteViewZ = cNowViewZ + 35;
					}
					if (cPtMk == 3 && EnterSW == 107) {		//向きが西の後左移動
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ - 100;
						cIteViewZ = cNowViewZ - 35;
					}
					if (cPtMk == 0 && EnterSW == 108) {		//向きが北　又は　奥の後右移動
						cNxtViewX = cNowViewX + 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX + 35;
					}
					if (cPtMk == 1 && EnterSW == 108) {		//向きが南　又は　手前の後右移動
						cNxtViewX = cNowViewX - 100;
						cNxtViewZ = cNowViewZ;
						cIteViewX = cNowViewX - 35;
					}
					if (cPtMk == 2 && EnterSW == 108) {		//向きが東の後右移動
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ - 100;
						cIteViewZ = cNowViewZ - 35;
					}
					if (cPtMk == 3 && EnterSW == 108) {		//向きが西の後右移動
						cNxtViewX = cNowViewX;
						cNxtViewZ = cNowViewZ + 100;
						cIteViewZ = cNowViewZ + 35;
					}
				}
				// With a door in front (cMapFr not empty) a forward step stops once the camera
				// reaches the 35-unit marker and jumps to EnterSW 111, which walks it back; the
				// position checked is the one reached on the previous frame, because the move is
				// applied further down.
				if (cMapFr != string.Empty) {				//ドアの場合
					if (cPtMk == 0 && EnterSW == 101 && cIteViewZ <= cNowViewZ) {		//中心を過ぎたら
						EnterSW = 111;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 1 && EnterSW == 101 && cIteViewZ >= cNowViewZ) {		//中心を過ぎたら
						EnterSW = 111;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 2 && EnterSW == 101 && cIteViewX <= cNowViewX) {		//中心を過ぎたら
						EnterSW = 111;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 3 && EnterSW == 101 && cIteViewX >= cNowViewX) {		//中心を過ぎたら
						EnterSW = 111;						//ドア出力に飛ぶ
						return;
					}
				}
				// With the key in hand the message names the user (second field) and the key
				// (third field), CtrlSW 61 is set, and EnterSW 0 stops the step; closing the
				// message later sends the party through the door with EnterSW 115.
				if (EnterSW == 105 && cMapFr.Length == 7) {						//解除した場合
					if (cMapFr.Substring(0, 3) == "DSx") {
						short cc1 = short.Parse(cMapFr.Substring(3, 4));		//ドアスイッチＩＤ番号取得
						string[] idc = CKansu.HaveItem4(cc1).Split(',');		//開く扉の持っている鍵をさがす
						short idx = short.Parse(idc[0]);						//持っていた場合
						string sjj = string.Empty;
						if (idx == 1) {											//持っているとき
							sjj = idc[1] + "は" + '\n';
							sjj = sjj + idc[2] + "を使用した。" + '\n';
							sjj = sjj + "扉が開いた。";
							CtrlSW = 61;
						}
						GameObject.Find("EncountWk").layer = 13;
						GameObject.Find("GtEncount").layer = 13;
						GameObject.Find("Arrow").layer = 13;
						GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
						GameObject.Find("Arrow").transform.position = new Vector3(0.0f, 15.0f, -150.0f);
						GameObject.Find("EncountWk").transform.position = new Vector3(0.0f, 100.0f, -100.0f);
						GameObject.Find("GtEncount").guiText.text = sjj;
						CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtEncount"), GEncut);
						EnterSW = 0;
						EnterCnt = 0;
					}
				}
				// A door step with any other non-empty cMapFr behaves like a forward step into a
				// door and bounces back through EnterSW 111 at the marker.
				if (cMapFr != string.Empty && cMapFr != "D") {	//扉がつながっていた場合
					if (cPtMk == 0 && EnterSW == 105 && cIteViewZ <= cNowViewZ) {		//中心を過ぎたら
						EnterSW = 111;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 1 && EnterSW == 105 && cIteViewZ >= cNowViewZ) {		//中心を過ぎたら
						EnterSW = 111;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 2 && EnterSW == 105 && cIteViewX <= cNowViewX) {		//中心を過ぎたら
						EnterSW = 111;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 3 && EnterSW == 105 && cIteViewX >= cNowViewX) {		//中心を過ぎたら
						EnterSW = 111;						//ドア出力に飛ぶ
						return;
					}
				}
				// For cMapFr "D" the step switches at once to EnterSW 115, before the camera
				// moves, which dissolves the door and then walks through.
				if (cMapFr == "D") {					//不可視の扉の場合
					if (cPtMk == 0 && EnterSW == 105) {		//向きが北　又は　奥の移動
						EnterSW = 115;
						return;							//CtrlSW=1だと表示される枠がでるので
					}
					if (cPtMk == 1 && EnterSW == 105) {		//向きが南　又は　手前の移動
						EnterSW = 115;
						return;
					}
					if (cPtMk == 2 && EnterSW == 105) {		//向きが東の移動
						EnterSW = 115;
						return;
					}
					if (cPtMk == 3 && EnterSW == 105) {		//向きが西の移動
						EnterSW = 115;
						return;
					}
				}
				// GenToub 1 means the floodgate skill is active. Each frame adds 3 to encounter
				// counter SW[8] and finds the wall object in front of the tile at GenXX, GenYY.
				if (GenToub == 1) {						//堰を開くスキルが起動した
					CDB.CDB50ETC.SW[8] = (short)(CDB.CDB50ETC.SW[8] + 3);	//エンカウントポイントを少し足しておく
					short fmg = DgnMateIdxGet(GenXX, GenYY);				//床のマテリアルINDEXを取得する
					// The wall name halves the grid values, adds 1 to the row when facing north or
					// to the column when facing east, and pads each to two digits: GenXX 14, GenYY
					// 20 facing north give column 07, row 11, name WY1107. Facing east or west
					// uses the WX prefix.
					short jj1 = (short)(GenXX / 2);
					short ny1 = (short)(GenYY / 2);
					if (cPtMk == 0) {							//向きが北　又は　奥の移動
						ny1++;
					}
					if (cPtMk == 2) {							//向きが東の移動
						jj1++;
					}
					string nm1 = string.Empty;
					string jj2 = "0" + jj1;
					string ny2 = "0" + ny1;
					if (jj2.Length >= 3) {
						jj2 = jj2.Substring(1, 2);
					}
					if (ny2.Length >= 3) {
						ny2 = ny2.Substring(1, 2);
					}
					if (cPtMk <= 1) {
						nm1 = "WY" + ny2 + jj2;
					}
					if (cPtMk >= 2) {
						nm1 = "WX" + ny2 + jj2;
					}
					// Only back steps (102) change the wall: a hidden wall marks GenToub 3 right
					// away; a visible one gets the vMtName25 material until the camera is 65 units
					// into the step, then vMtName23 and GenToub 3, so this block stops running.
					if (GameObject.Find(nm1).renderer.enabled == false && EnterSW == 102) {
						GenToub = 3;			//行き過ぎた場合
					}
					if (GameObject.Find(nm1).renderer.enabled == true && EnterSW == 102) {
						Material zai1 = (Material)Resources.Load(vMtName25[fmg], typeof(Material));		//素材を持ってくる
						if (cPtMk == 0 && cIteViewZ - 65 >= cNowViewZ) {		//向きが北　又は　奥の移動
							GenToub = 2;
						}
						if (cPtMk == 1 && cIteViewZ + 65 <= cNowViewZ) {		//向きが南　又は　手前の移動
							GenToub = 2;
						}
						if (cPtMk == 2 && cIteViewX - 65 >= cNowViewX) {		//向きが東の移動
							GenToub = 2;
						}
						if (cPtMk == 3 && cIteViewX + 65 <= cNowViewX) {		//向きが西の移動
							GenToub = 2;
						}
						if (GenToub == 2) {
							zai1 = (Material)Resources.Load(vMtName23[fmg], typeof(Material));	//素材を堰を開いた素材にする
							GenToub = 3;		//堰を開く移動が実行された
						}
						GameObject.Find(nm1).renderer.material = zai1;				//出力する素材を取得する
					}
					// cMapBc is cleared while the skill is active, so the back-door check below
					// cannot stop this step.
					cMapBc = string.Empty;
				}
				// For a back step cIteView equals the start point, so with a door behind (cMapBc
				// not empty) this test holds on the very first frame and the step goes straight to
				// EnterSW 112.
				if (cMapBc != string.Empty) {				//まだ扉を超える前
					if (cPtMk == 0 && EnterSW == 102 && cIteViewZ >= cNowViewZ) {		//中心を過ぎたら
						EnterSW = 112;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 1 && EnterSW == 102 && cIteViewZ <= cNowViewZ) {		//中心を過ぎたら
						EnterSW = 112;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 2 && EnterSW == 102 && cIteViewX >= cNowViewX) {
						EnterSW = 112;
						return;
					}
					if (cPtMk == 3 && EnterSW == 102 && cIteViewX <= cNowViewX) {
						EnterSW = 112;
						return;
					}
				}
				// Doors at the side (cMapHH left, cMapMH right) stop side steps 107 and 108 at
				// their 35-unit marker and hand over to EnterSW 118 and 119.
				if (cMapHH != string.Empty) {			//左側に扉がある時
					if (cPtMk == 0 && EnterSW == 107 && cIteViewX >= cNowViewX) {	//中心を過ぎたら
						EnterSW = 118;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 1 && EnterSW == 107 && cIteViewX <= cNowViewX) {	//中心を過ぎたら
						EnterSW = 118;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 2 && EnterSW == 107 && cIteViewZ <= cNowViewZ) {	//中心を過ぎたら
						EnterSW = 118;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 3 && EnterSW == 107 && cIteViewZ >= cNowViewZ) {	//中心を過ぎたら
						EnterSW = 118;						//ドア出力に飛ぶ
						return;
					}
				}
				if (cMapMH != string.Empty) {		//右側に扉がある時
					if (cPtMk == 0 && EnterSW == 108 && cIteViewX <= cNowViewX) {	//中心を過ぎたら
						EnterSW = 119;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 1 && EnterSW == 108 && cIteViewX >= cNowViewX) {	//中心を過ぎたら
						EnterSW = 119;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 2 && EnterSW == 108 && cIteViewZ >= cNowViewZ) {	//中心を過ぎたら
						EnterSW = 119;						//ドア出力に飛ぶ
						return;
					}
					if (cPtMk == 3 && EnterSW == 108 && cIteViewZ <= cNowViewZ) {	//中心を過ぎたら
						EnterSW = 119;						//ドア出力に飛ぶ
						return;
					}
				}
				// Only one of these twenty tests can match, since each pairs one facing with one
				// step kind; it moves the camera cMvSp units along the step's axis.
				if (cPtMk == 0 && EnterSW == 101) {			//向きが北　又は　奥の移動
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if (cPtMk == 1 && EnterSW == 101) {			//向きが南　又は　手前の移動
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if (cPtMk == 2 && EnterSW == 101) {			//向きが東の移動
					cNowViewX = cNowViewX + cMvSp;
				}
				if (cPtMk == 3 && EnterSW == 101) {			//向きが西の移動
					cNowViewX = cNowViewX - cMvSp;
				}
				if (cPtMk == 0 && EnterSW == 105) {			//向きが北　又は　奥の移動
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if (cPtMk == 1 && EnterSW == 105) {			//向きが南　又は　手前の移動
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if (cPtMk == 2 && EnterSW == 105) {			//向きが東の移動
					cNowViewX = cNowViewX + cMvSp;
				}
				if (cPtMk == 3 && EnterSW == 105) {			//向きが西の移動
					cNowViewX = cNowViewX - cMvSp;
				}
				if (cPtMk == 0 && EnterSW == 102) {			//向きが北　又は　奥の後移動
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if (cPtMk == 1 && EnterSW == 102) {			//向きが南　又は　手前の後移動
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if (cPtMk == 2 && EnterSW == 102) {			//向きが東の後移動
					cNowViewX = cNowViewX - cMvSp;
				}
				if (cPtMk == 3 && EnterSW == 102) {			//向きが西の後移動
					cNowViewX = cNowViewX + cMvSp;
				}
				if (cPtMk == 0 && EnterSW == 107) {			//向きが北　又は　奥の後左移動
					cNowViewX = cNowViewX - cMvSp;
				}
				if (cPtMk == 1 && EnterSW == 107) {			//向きが南　又は　手前の後左移動
					cNowViewX = cNowViewX + cMvSp;
				}
				if (cPtMk == 2 && EnterSW == 107) {			//向きが東の後左移動
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if (cPtMk == 3 && EnterSW == 107) {			//向きが西の後左移動
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if (cPtMk == 0 && EnterSW == 108) {			//向きが北　又は　奥の後右移動
					cNowViewX = cNowViewX + cMvSp;
				}
				if (cPtMk == 1 && EnterSW == 108) {			//向きが南　又は　手前の後右移動
					cNowViewX = cNowViewX - cMvSp;
				}
				if (cPtMk == 2 && EnterSW == 108) {			//向きが東の後右移動
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if (cPtMk == 3 && EnterSW == 108) {			//向きが西の後右移動
					cNowViewZ = cNowViewZ + cMvSp;
				}
				// DgnMoveFootStamp runs on every moving frame so the footprint follows the camera,
				// not only on arrival.
				DgnMoveFootStamp();							//自分の現在位置足跡タイルに足跡を残す処理
				// Arrival is detected when the camera reaches or passes cNxtView; grid coordinates
				// move 2 per cell, so facing north cPtYY 20 becomes 22.
				if (cPtMk == 0 && EnterSW == 101 && cNxtViewZ <= cNowViewZ) {	//向きが北　又は　奥の移動
					nnj = 1;
					cPtYY = (short)(cPtYY + 2);			　　//移動先座標
				}
				if (cPtMk == 1 && EnterSW == 101 && cNxtViewZ >= cNowViewZ) {	//向きが南　又は　手前の移動
					nnj = 1;
					cPtYY = (short)(cPtYY - 2);
				}
				if (cPtMk == 2 && EnterSW == 101 && cNxtViewX <= cNowViewX) {	//向きが東の移動
					nnj = 1;
					cPtXX = (short)(cPtXX + 2);
				}
				if (cPtMk == 3 && EnterSW == 101 && cNxtViewX >= cNowViewX) {	//向きが西の移動
					nnj = 1;
					cPtXX = (short)(cPtXX - 2);
				}
				if (cPtMk == 0 && EnterSW == 105 && cNxtViewZ <= cNowViewZ) {	//向きが北　又は　奥の移動不可視扉
					nnj = 1;
					cPtYY = (short)(cPtYY + 2);
				}
				if (cPtMk == 1 && EnterSW == 105 && cNxtViewZ >= cNowViewZ) {	//向きが南　又は　手前の移動不可視扉
					nnj = 1;
					cPtYY = (short)(cPtYY - 2);
				}
				if (cPtMk == 2 && EnterSW == 105 && cNxtViewX <= cNowViewX) {	//向きが東の移動不可視扉
					nnj = 1;
					cPtXX = (short)(cPtXX + 2);
				}
				if (cPtMk == 3 && EnterSW == 105 && cNxtViewX >= cNowViewX) {	//向きが西の移動不可視扉
					nnj = 1;
					cPtXX = (short)(cPtXX - 2);
				}
				if (cPtMk == 0 && EnterSW == 102 && cNxtViewZ >= cNowViewZ) {	//向きが北　又は　奥の後移動
					nnj = 1;
					cPtYY = (short)(cPtYY - 2);
				}
				if (cPtMk == 1 && EnterSW == 102 && cNxtViewZ <= cNowViewZ) {	//向きが南　又は　手前の後移動
					nnj = 1;
					cPtYY = (short)(cPtYY + 2);
				}
				if (cPtMk == 2 && EnterSW == 102 && cNxtViewX >= cNowViewX) {	//向きが東の後移動
					nnj = 1;
					cPtXX = (short)(cPtXX - 2);
				}
				if (cPtMk == 3 && EnterSW == 102 && cNxtViewX <= cNowViewX) {	//向きが西の後移動
					nnj = 1;
					cPtXX = (short)(cPtXX + 2);
				}
				if (cPtMk == 0 && EnterSW == 107 && cNxtViewX >= cNowViewX) {	//向きが北　又は　奥の後左移動
					nnj = 1;
					cPtXX = (short)(cPtXX - 2);
				}
				if (cPtMk == 1 && EnterSW == 107 && cNxtViewX <= cNowViewX) {	//向きが南　又は　手前の後左移動
					nnj = 1;
					cPtXX = (short)(cPtXX + 2);
				}
				if (cPtMk == 2 && EnterSW == 107 && cNxtViewZ <= cNowViewZ) {	//向きが東の後左移動
					nnj = 1;
					cPtYY = (short)(cPtYY + 2);
				}
				if (cPtMk == 3 && EnterSW == 107 && cNxtViewZ >= cNowViewZ) {	//向きが西の後左移動
					nnj = 1;
					cPtYY = (short)(cPtYY - 2);
				}
				if (cPtMk == 0 && EnterSW == 108 && cNxtViewX <= cNowViewX) {	//向きが北　又は　奥の後右移動
					nnj = 1;
					cPtXX = (short)(cPtXX + 2);
				}
				if (cPtMk == 1 && EnterSW == 108 && cNxtViewX >= cNowViewX) {	//向きが南　又は　手前の後右移動
					nnj = 1;
					cPtXX = (short)(cPtXX - 2);
				}
				if (cPtMk == 2 && EnterSW == 108 && cNxtViewZ >= cNowViewZ) {	//向きが東の後右移動
					nnj = 1;
					cPtYY = (short)(cPtYY - 2);
				}
				if (cPtMk == 3 && EnterSW == 108 && cNxtViewZ <= cNowViewZ) {	//向きが西の後右移動
					nnj = 1;
					cPtYY = (short)(cPtYY + 2);
				}
				// DgnAroundData(0) runs before the camera is snapped onto cNxtView, so any
				// overshoot by cMvSp is removed.
				if (nnj == 1) {
					DgnAroundData(0);							//周囲情報再表示 0:初期表示  1:情報更新のみ
					cNowViewX = cNxtViewX;						//もとの座標に戻る量を更新
					cNowViewZ = cNxtViewZ;
					// The light is placed 50 units ahead of the camera in the facing direction,
					// truncated to whole units: facing east at X 600 it goes to X 650.
					short ajj = (short)cNowViewX;			//光の発生位置
					short njj = (short)cNowViewZ;
					if (cPtMk == 0) {
						njj = (short)(njj + 50);
					}
					if (cPtMk == 1) {
						njj = (short)(njj - 50);
					}
					if (cPtMk == 2) {
						ajj = (short)(ajj + 50);
					}
					if (cPtMk == 3) {
						ajj = (short)(ajj - 50);
					}
					GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2.0f, cNowViewZ);	//移動完了座標にセットする
					GameObject.Find("DgnLight").transform.position = new Vector3(ajj, 2.0f, njj);				//移動完了座標にセットする
					// Any arrival that is not a back step ends the floodgate skill; after a back
					// step GenToub stays 3 so the wall can be restored below.
					if (EnterSW != 102 && GenToub != 0) {
						GenToub = 0;								//後退以外は新規とみなす
					}
					cRttn = 0;
					EnterSW = 0;				//新規から発足する
					EnterCnt = 0;
					cCmUpDown = 0.0f;			//進んだ後はカメラ位置をリセットする
					// GenToub 3 rebuilds the same wall name from the new position and, if the wall
					// is visible, plays SE06 and gives it the vMtName20 material, then clears the
					// skill fields.
					if (GenToub == 3) {
						short fmg = DgnMateIdxGet(cPtXX, cPtYY);				//床のマテリアルINDEXを取得する
						short jj1 = (short)(cPtXX / 2);
						short ny1 = (short)(cPtYY / 2);
						if (cPtMk == 0) {							//向きが北　又は　奥の移動
							ny1++;
						}
						if (cPtMk == 2) {							//向きが東の移動
							jj1++;
						}
						string nm1 = string.Empty;
						string jj2 = "0" + jj1;
						string ny2 = "0" + ny1;
						if (jj2.Length >= 3) {
							jj2 = jj2.Substring(1, 2);
						}
						if (ny2.Length >= 3) {
							ny2 = ny2.Substring(1, 2);
						}
						if (cPtMk <= 1) {
							nm1 = "WY" + ny2 + jj2;
						}
						if (cPtMk >= 2) {
							nm1 = "WX" + ny2 + jj2;
						}
						if (GameObject.Find(nm1).renderer.enabled == true) {
							GameObject.Find("SEPlayer").SendMessage("SE06Play");
							Material zai1 = (Material)Resources.Load(vMtName20[fmg], typeof(Material));	//素材を持ってくる
							GameObject.Find(nm1).renderer.material = zai1;				//出力する素材を取得する
						}
						GenToub = 0;
						GenXX = 0;
						GenYY = 0;
					}
					// DgnOneRound is the last step of every arrival; the comments call it the
					// state for taking the automap.
					DgnOneRound();				//マッピングを取る状態にする
				}
			}								//前へ移動開始時ここまで
			// Turns: 103 left, 104 right. The camera slides 50 units on both axes while the yaw
			// changes 90 degrees, ending on a corner; four turns the same way cancel out, for
			// example north to west to south to east gives offsets (+50,+50), (-50,+50),
			// (-50,-50), (+50,-50).
			if (EnterSW >= 103 && EnterSW <= 104) {	//回転移動開始時ここから、戻る可の扉は通過できないので判定無し
				short nnj = 0;
				// cRttn is 0 only on the first frame, when the start yaw is set (0 north, 180
				// south, 90 east, 270 west) and the target is that yaw 90 less for left or 90 more
				// for right. Facing north the start yaw is 0, but the first rotation step already
				// moves it off 0, so this setup runs once.
				if (cRttn == 0) {	//カメラが正面の壁を向くように向き先の10倍の座標を設ける
					if (cPtMk == 0 && EnterSW == 103) {		//向きが北　又は　奥から左移動
						cNxtViewX = cNowViewX + 50;
						cNxtViewZ = cNowViewZ + 50;
						cRttn = 0.0f;
					}
					if (cPtMk == 1 && EnterSW == 103) {		//向きが南　又は　手前から左移動
						cNxtViewX = cNowViewX - 50;
						cNxtViewZ = cNowViewZ - 50;
						cRttn = 180.0f;
					}
					if (cPtMk == 2 && EnterSW == 103) {		//向きが東から左移動
						cNxtViewX = cNowViewX + 50;
						cNxtViewZ = cNowViewZ - 50;
						cRttn = 90.0f;
					}
					if (cPtMk == 3 && EnterSW == 103) {		//向きが西から左移動
						cNxtViewX = cNowViewX - 50;
						cNxtViewZ = cNowViewZ + 50;
						cRttn = 270.0f;
					}
					if (cPtMk == 0 && EnterSW == 104) {		//向きが北　又は　奥から右移動
						cNxtViewX = cNowViewX - 50;
						cNxtViewZ = cNowViewZ + 50;
						cRttn = 0.0f;
					}
					if (cPtMk == 1 && EnterSW == 104) {		//向きが南　又は　手前から右移動
						cNxtViewX = cNowViewX + 50;
						cNxtViewZ = cNowViewZ - 50;
						cRttn = 180.0f;
					}
					if (cPtMk == 2 && EnterSW == 104) {		//向きが東から右移動
						cNxtViewX = cNowViewX + 50;
						cNxtViewZ = cNowViewZ + 50;
						cRttn = 90.0f;
					}
					if (cPtMk == 3 && EnterSW == 104) {		//向きが西から右移動
						cNxtViewX = cNowViewX - 50;
						cNxtViewZ = cNowViewZ - 50;
						cRttn = 270.0f;
					}
					if (EnterSW == 103) {					//左に９０度回転でカメラのY軸をマイナスする
						cNxtRttn = cRttn - 90.0f;
					}
					if (EnterSW == 104) {					//右に９０度回転でカメラのY軸をプラスする
						cNxtRttn = cRttn + 90.0f;
					}
				}
				float tan = 0.0f;							//カメラを横に移動する量
				float rtn = 0.0f;							//カメラを向け変える量
				float npp = 0.0f;							//光源を向け変える量
				// Per-frame amounts per cSnSp: rtn is always 1.8 times tan, so the 90 degrees
				// finish exactly as the 50-unit slide does; speed 1 takes 50 frames and speed 10
				// takes 10. A cSnSp other than 1, 2, 4, 5, 10 or 20 leaves all three at 0.
				if (cSnSp == 1) {
					tan = 1.0f;
					rtn = 1.8f;
					npp = 0.2f;								//ライトを横に移動する量
				}
				if (cSnSp == 2) {
					tan = 1.25f;
					rtn = 2.25f;
					npp = 0.25f;
				}
				if (cSnSp == 4) {
					tan = 2.0f;
					rtn = 3.6f;
					npp = 0.4f;
				}
				if (cSnSp == 5) {
					tan = 2.5f;
					rtn = 4.5f;
					npp = 0.5f;
				}
				if (cSnSp == 10) {
					tan = 5.0f;
					rtn = 9.0f;
					npp = 1.0f;
				}
				if (cSnSp == 20) {
					tan = 10.0f;
					rtn = 18.0f;
					npp = 2.0f;
				}
				// Sliding continues only while the camera has not yet reached cNxtViewX; each case
				// also passes a direction code and npp to DgnHashigoLight.
				if (EnterSW == 103) {						//左への回転開始時
					if (cPtMk == 0 && cNxtViewX > cNowViewX) {		//向きが北　又は　奥から左移動
						cNowViewX = cNowViewX + tan;
						cNowViewZ = cNowViewZ + tan;
						DgnHashigoLight(0, npp);
					}
					if (cPtMk == 2 && cNxtViewX > cNowViewX) {		//向きが東から左移動
						cNowViewX = cNowViewX + tan;
						cNowViewZ = cNowViewZ - tan;
						DgnHashigoLight(1, npp);
					}
					if (cPtMk == 1 && cNxtViewX < cNowViewX) {		//向きが南　又は　手前から左移動
						cNowViewX = cNowViewX - tan;
						cNowViewZ = cNowViewZ - tan;
						DgnHashigoLight(3, npp);
					}
					if (cPtMk == 3 && cNxtViewX < cNowViewX) {		//向きが西から左移動
						cNowViewX = cNowViewX - tan;
						cNowViewZ = cNowViewZ + tan;
						DgnHashigoLight(2, npp);
					}
				}
				if (EnterSW == 104) {					//右への回転開始時
					if (cPtMk == 0 && cNxtViewX < cNowViewX) {		//向きが北　又は　奥から右移動
						cNowViewX = cNowViewX - tan;
						cNowViewZ = cNowViewZ + tan;
						DgnHashigoLight(2, npp);
					}
					if (cPtMk == 1 && cNxtViewX > cNowViewX) {		//向きが南　又は　手前から右移動
						cNowViewX = cNowViewX + tan;
						cNowViewZ = cNowViewZ - tan;
						DgnHashigoLight(1, npp);
					}
					if (cPtMk == 2 && cNxtViewX > cNowViewX) {		//向きが東から右移動
						cNowViewX = cNowViewX + tan;
						cNowViewZ = cNowViewZ + tan;
						DgnHashigoLight(0, npp);
					}
					if (cPtMk == 3 && cNxtViewX < cNowViewX) {		//向きが西から右移動
						cNowViewX = cNowViewX - tan;
						cNowViewZ = cNowViewZ - tan;
						DgnHashigoLight(3, npp);
					}
				}
				if (EnterSW == 103) {						//左への回転開始時
					cRttn = cRttn - rtn;					//左へ回転
				}
				if (EnterSW == 104) {					//右への回転開始時
					cRttn = cRttn + rtn;					//右へ回転
				}
				GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2.0f, cNowViewZ);				//移動した座標にセットする
				GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler(0.0f, cRttn, 0.0f);				//目的目線にセットする
				GameObject.Find("DgnLight").transform.localRotation = Quaternion.Euler(0.0f, cRttn, 0.0f);				//目的光源にセットする
				// The automap party marker turns the opposite way around its own Z axis so it
				// matches the camera yaw.
				GameObject.Find("EzParty").transform.localRotation = Quaternion.Euler(0.0f, 0.0f, cRttn * -1.0f);		//自動マップのｾﾞﾛの回転
				DgnHashigoMuki();						//ダミー壁を目線の向きに向ける処理
				// nj3 is the new facing: left turns go north to west, west to south, south to
				// east, east to north; right turns go north to east, east to south, south to west,
				// west to north.
				short nj3 = 0;
				if (cPtMk == 0 && EnterSW == 103 && cNxtViewX <= cNowViewX) {	//向きが北　又は　奥で左移動
					nnj = 1;
					nj3 = 3;
				}
				if (cPtMk == 1 && EnterSW == 103 && cNxtViewX >= cNowViewX) {	//向きが南　又は　手前で左移動
					nnj = 1;
					nj3 = 2;
				}
				if (cPtMk == 2 && EnterSW == 103 && cNxtViewX <= cNowViewX) {	//向きが東で左移動
					nnj = 1;
					nj3 = 0;
				}
				if (cPtMk == 3 && EnterSW == 103 && cNxtViewX >= cNowViewX) {	//向きが西で左移動
					nnj = 1;
					nj3 = 1;
				}
				if (cPtMk == 0 && EnterSW == 104 && cNxtViewX >= cNowViewX) {	//向きが北　又は　奥で右移動
					nnj = 1;
					nj3 = 2;
				}
				if (cPtMk == 1 && EnterSW == 104 && cNxtViewX <= cNowViewX) {	//向きが南　又は　手前で右移動
					nnj = 1;
					nj3 = 3;
				}
				if (cPtMk == 2 && EnterSW == 104 && cNxtViewX <= cNowViewX) {	//向きが東で右移動
					nnj = 1;
					nj3 = 1;
				}
				if (cPtMk == 3 && EnterSW == 104 && cNxtViewX >= cNowViewX) {	//向きが西で右移動
					nnj = 1;
					nj3 = 0;
				}
				// On completion the camera and light are snapped to the exact target position and
				// yaw so no fractional error carries into the next turn.
				if (nnj == 1) {
					cNowViewX = cNxtViewX;		//もとの座標に戻る量を更新
					cNowViewZ = cNxtViewZ;
					GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2.0f, cNowViewZ);		　//ぴったりに修正
					GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler(0.0f, cNxtRttn, 0.0f);　　//ｶﾒﾗも目的場所に正確に合わせる
					GameObject.Find("DgnLight").transform.localRotation = Quaternion.Euler(0.0f, cNxtRttn, 0.0f);　　 //光源している向きに正確に合わせる
					cPtMk = nj3;				//向きを更新
					cNxtRttn = 0.0f;
					cRttn = 0;
					EnterSW = 0;				//新規から発足する
					EnterCnt = 0;
					cCmUpDown = 0.0f;//移動したあとはカメラ位置をリセットする
					// Turning in free walking spends one point of encounter counter SW[8]; under
					// CtrlSW 41 the point is given back instead.
					if (CtrlSW == 0) {				//戻るが無い場合
						CDB.CDB50ETC.SW[8]--;		//回すタイルを少し減らす
					}
					if (CtrlSW == 41) {				//テレポートの場合
						CDB.CDB50ETC.SW[8]++;		//カウンターを戻す
					}
					DgnAroundData(1);				//周囲情報再表示 0:初期表示  1:情報更新のみ
					GameObject.Find("GtInfo01").guiText.text = string.Empty;	//近くにある建物、ドア等を消しておく
					GameObject.Find("GtInfo02").guiText.text = string.Empty;
					GameObject.Find("GtInfo03").guiText.text = string.Empty;
					DgnInfoCheck();					//近くにある建物、ドア等を再表示
					// When the counter runs out it is redrawn between 1 and 300, the
					// fixed-encounter fields GenSW and GenIx are cleared, and EnterSW 122 starts a
					// random encounter.
					if (CDB.CDB50ETC.SW[8] <= 0) {	//エンカウントカウントが尽きた時
						CDB.CDB50ETC.SW[8] = CRan.CreRan(1, 300);		//エンカウントカウントリセット
						EnterSW = 122;				//入力スイッチ122;バトルフィールドへ行く
						GenSW = 0;					//固定エンカウント実施フラグクリア
						GenIx = -1;
						return;
					}
				}
			}												//回転移動開始時ここまで
			// EnterSW 106 lifts the tent 40 units a frame until it is above 110, then pins it at y
			// 110, z 80, plays SE02 and enters the camp. From -285 this takes ten frames, since
			// ten steps reach 115.
			if (EnterSW == 106) {							//野営時
				short nj4 = 0;
				float up2 = 40.0f;							//テントを持ち上げる速度
				Vector3 kuu1 = GameObject.Find("CampCallwk").transform.position;
				if (kuu1.y <= 110.0f) {						//上昇中
					kuu1.y = kuu1.y + up2;					//テントをホーム位置から持ち上げる移動
					GameObject.Find("CampCallwk").transform.position = new Vector3(0.0f, kuu1.y, 110.0f);
				}
				if (kuu1.y > 110.0f) {						//持ち上がった後
					GameObject.Find("CampCallwk").transform.position = new Vector3(0.0f, 110.0f, 80.0f);
					GameObject.Find("SEPlayer").SendMessage("SE02Play");
					nj4 = 1;		//この下に移動できるようにする
					EnterSW = 0;
					EnterCnt = 0;
					ySldCmp = 0;
				}
				if (nj4 == 1) {
					DgnToCamp();								//野営に移動する
				}
			}												//野営時ここまで
			// EnterSW 111 to 114 walk the party back from a door it could not pass: 111 after a
			// forward step, 112 after a back step. The two start states compute the stop point,
			// play SE09 and advance by 2 to 113 or 114.
			if ((EnterSW >= 111 && EnterSW <= 113)
					|| (EnterSW == 114 && EnterCnt >= 20)) {		//ドアから移動して壁の表示時間を置いて開始ここから
				short nnj = 0;
				if (EnterSW <= 112) {							//ドアを出現させる場所に移動する
					// For a forward step cIteView was start plus 35, so the stop point is the
					// start again: facing north from Z 500, the camera went to 535 and is walked
					// back to 500. For a back step cIteView is the start itself.
					if (cPtMk == 0 && EnterSW == 111) {		//向きが北　又は　奥の移動はj2.0(前の床の半分の距離)を引く
						cNxtViewZ = cIteViewZ - 35;
					}
					if (cPtMk == 1 && EnterSW == 111) {		//向きが南　又は　手前の移動
						cNxtViewZ = cIteViewZ + 35;
					}
					if (cPtMk == 2 && EnterSW == 111) {		//向きが東の移動
						cNxtViewX = cIteViewX - 35;
					}
					if (cPtMk == 3 && EnterSW == 111) {		//向きが西の移動
						cNxtViewX = cIteViewX + 35;
					}
					if (cPtMk == 0 && EnterSW == 112) {		//向きが北　又は　奥の後移動
						cNxtViewZ = cIteViewZ;
					}
					if (cPtMk == 1 && EnterSW == 112) {		//向きが南　又は　手前の後移動
						cNxtViewZ = cIteViewZ;
					}
					if (cPtMk == 2 && EnterSW == 112) {		//向きが東の後移動
						cNxtViewX = cIteViewX;
					}
					if (cPtMk == 3 && EnterSW == 112) {		//向きが西の後移動
						cNxtViewX = cIteViewX;
					}
					GameObject.Find("SEPlayer").SendMessage("SE09Play");
					EnterSW = (short)(EnterSW + 2);				//次の動作に飛ばす
					return;										//最初のドア表示は次のフレームから
				}
				// EnterSW 113 walks the camera against its facing by cMvSp per frame until it is
				// back at cNxtView; the grid position never changed, so the party ends on its old
				// tile.
				if (cPtMk == 0 && EnterSW == 113) {	//向きが北　又は　奥の移動
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if (cPtMk == 1 && EnterSW == 113) {	//向きが南　又は　手前の移動
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if (cPtMk == 2 && EnterSW == 113) {	//向きが東の移動
					cNowViewX = cNowViewX - cMvSp;
				}
				if (cPtMk == 3 && EnterSW == 113) {	//向きが西の移動
					cNowViewX = cNowViewX + cMvSp;
				}
				DgnMoveFootStamp();				//自分の現在位置足跡タイルに足跡を残す処理
				if (cPtMk == 0 && EnterSW == 113 && cNxtViewZ >= cNowViewZ) {	//向きが北　又は　奥の移動
					nnj = 1;
				}
				if (cPtMk == 1 && EnterSW == 113 && cNxtViewZ <= cNowViewZ) {	//向きが南　又は　手前の移動
					nnj = 1;
				}
				if (cPtMk == 2 && EnterSW == 113 && cNxtViewX >= cNowViewX) {	//向きが東の移動
					nnj = 1;
				}
				if (cPtMk == 3 && EnterSW == 113 && cNxtViewX <= cNowViewX) {	//向きが西の移動
					nnj = 1;
				}
				// EnterSW 114, the back-step case, did not move, so after 20 counts it only
				// finishes, leaving the door on show for those counts.
				if (EnterSW == 114) {
					nnj = 1;					//現在位置の足跡描画のみする
				}
				if (nnj == 1) {
					DgnAroundData(0);							//周囲情報再表示 0:初期表示  1:情報更新のみ
					cNowViewX = cNxtViewX;						//もとの座標に戻る量を更新
					cNowViewZ = cNxtViewZ;
					short ajj = (short)cNowViewX;				//光の発生位置
					short njj = (short)cNowViewZ;
					if (cPtMk == 0) {
						njj = (short)(njj + 50);
					}
					if (cPtMk == 1) {
						njj = (short)(njj - 50);
					}
					if (cPtMk == 2) {
						ajj = (short)(ajj + 50);
					}
					if (cPtMk == 3) {
						ajj = (short)(ajj - 50);
					}
					GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2.0f, cNowViewZ);	//移動完了座標にセットする
					GameObject.Find("DgnLight").transform.position = new Vector3(ajj, 2.0f, njj);				//移動完了座標にセットする
					cRttn = 0;
					EnterSW = 0;				//新規から発足する
					EnterCnt = 0;
					cCmUpDown = 0.0f;			//進んだ後はカメラ位置をリセットする
					DgnOneRound();				//マッピングを取る状態にする
				}
			}						//ドアから移動して壁の表示時間を置いて開始ここまで
			// EnterSW 115 to 117 open a door that had no passage: each stage waits until EnterCnt
			// reaches 20 divided by cMvSp (4 counts at cMvSp 5), and 115 and 116 reset EnterCnt so
			// the next stage waits again. The walk in 117 uses the cNxtView set on the first frame
			// of step 105.
			if (EnterSW >= 115 && EnterSW <= 117 && EnterCnt >= 20 / cMvSp) {	//扉のないところから移動処理
				short fmg = DgnMateIdxGet(cPtXX, cPtYY);				//床のマテリアルINDEXを取得する
				short jj1 = (short)(cPtXX / 2);
				short ny1 = (short)(cPtYY / 2);
				if (cPtMk == 0) {							//向きが北　又は　奥の移動
					ny1++;
				}
				if (cPtMk == 2) {							//向きが東の移動
					jj1++;
				}
				string nm1 = string.Empty;
				string jj2 = "0" + jj1;
				string ny2 = "0" + ny1;
				if (jj2.Length >= 3) {
					jj2 = jj2.Substring(1, 2);
				}
				if (ny2.Length >= 3) {
					ny2 = ny2.Substring(1, 2);
				}
				if (cPtMk <= 1) {
					nm1 = "WY" + ny2 + jj2;
				}
				if (cPtMk >= 2) {
					nm1 = "WX" + ny2 + jj2;
				}
				// 115 plays SE06 and gives the wall the vMtName23 material, 116 switches it to
				// vMtName25, and each returns at once so the next stage starts on a later frame.
				if (EnterSW == 115) {
					GameObject.Find("SEPlayer").SendMessage("SE06Play");
					Material zai1 = (Material)Resources.Load(vMtName23[fmg], typeof(Material));		//消滅床の素材を持ってくる
					GameObject.Find(nm1).renderer.material = zai1;				//出力する素材を取得する
					EnterCnt = 0;
					EnterSW = (short)(EnterSW + 1);
					return;										//透明になる処理は、キャンセルできる前のフレームから
				}
				if (EnterSW == 116) {
					Material zai2 = (Material)Resources.Load(vMtName25[fmg], typeof(Material));		//見えていた床の素材を持ってくる
					GameObject.Find(nm1).renderer.material = zai2;				//ドアのあったとこに床を出力する
					EnterCnt = 0;
					EnterSW = (short)(EnterSW + 1);
					return;										//前進は、床を出力した後
				}
				// 117 walks forward until cNxtView is passed, then advances the grid by one cell
				// (2 units), gives the wall the vMtName20 material and snaps camera and light as a
				// normal step does.
				if (EnterSW == 117) {
					short nnj = 0;
					if (cPtMk == 0) {							//向きが北　又は　奥の移動
						cNowViewZ = cNowViewZ + cMvSp;
					}
					if (cPtMk == 1) {							//向きが南　又は　手前の移動
						cNowViewZ = cNowViewZ - cMvSp;
					}
					if (cPtMk == 2) {							//向きが東の移動
						cNowViewX = cNowViewX + cMvSp;
					}
					if (cPtMk == 3) {							//向きが西の移動
						cNowViewX = cNowViewX - cMvSp;
					}
					DgnMoveFootStamp();							//自分の現在位置足跡タイルに足跡を残す処理
					cRttn++;
					if (cPtMk == 0 && cNxtViewZ <= cNowViewZ) {	//向きが北　又は　奥の移動
						nnj = 1;
						cPtYY = (short)(cPtYY + 2);	//扉移動
					}
					if (cPtMk == 1 && cNxtViewZ >= cNowViewZ) {	//向きが南　又は　手前の移動
						nnj = 1;
						cPtYY = (short)(cPtYY - 2);
					}
					if (cPtMk == 2 && cNxtViewX <= cNowViewX) {	//向きが東の移動
						nnj = 1;
						cPtXX = (short)(cPtXX + 2);
					}
					if (cPtMk == 3 && cNxtViewX >= cNowViewX) {	//向きが西の移動
						nnj = 1;
						cPtXX = (short)(cPtXX - 2);
					}
					if (nnj == 1) {
						Material zai1 = (Material)Resources.Load(vMtName20[fmg], typeof(Material));	//素材を持ってくる
						GameObject.Find(nm1).renderer.material = zai1;				//出力する素材を取得する
						DgnAroundData(0);							//周囲情報再表示 0:初期表示  1:情報更新のみ
						cNowViewX = cNxtViewX;						//もとの座標に戻る量を更新
						cNowViewZ = cNxtViewZ;
						short ajj = (short)cNowViewX;				//光の発生位置
						short njj = (short)cNowViewZ;
						if (cPtMk == 0) {
							njj = (short)(njj + 50);
						}
						if (cPtMk == 1) {
							njj = (short)(njj - 50);
						}
						if (cPtMk == 2) {
							ajj = (short)(ajj + 50);
						}
						if (cPtMk == 3) {
							ajj = (short)(ajj - 50);
						}
						GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2.0f, cNowViewZ);	//移動完了座標にセットする
						GameObject.Find("DgnLight").transform.position = new Vector3(ajj, 2.0f, njj);				//移動完了座標にセットする
						cRttn = 0;
						EnterSW = 0;				//新規から発足する
						EnterCnt = 0;
						cCmUpDown = 0.0f;			//進んだ後はカメラ位置をリセットする
						// On floor 6, when the tile material index is at least 1 and wall WY1117
						// is visible, arriving at 35,21 facing south swaps that wall to
						// vMtName20[1] and arriving at 35,23 facing north swaps it back to
						// vMtName20[2].
						if (cPtFr == 6 && fmg >= 1 && GameObject.Find("WY1117").renderer.enabled == true) {	//ダンジョン６FのWY1117に仕掛けをする
							if (cPtXX == 35 && cPtYY == 21 && cPtMk == 1) {			//仕掛けを実行する
								zai1 = (Material)Resources.Load(vMtName20[1], typeof(Material));		//素材を持ってくる
								GameObject.Find("WY1117").renderer.material = zai1;				//出力する素材を取得する
							}
							if (cPtXX == 35 && cPtYY == 23 && cPtMk == 0) {			//ギミックを元に戻す
								zai1 = (Material)Resources.Load(vMtName20[2], typeof(Material));		//素材を持ってくる
								GameObject.Find("WY1117").renderer.material = zai1;				//出力する素材を取得する
							}
						}
						DgnOneRound();				//マッピングを取る状態にする
					}
				}
			}						//扉のないところから移動処理ここまで
			// EnterSW 118 to 121 are the side-step version of the door bounce: 118 follows a left
			// step (107) and 119 a right step (108). Both start states set the stop point back at
			// the start, play SE09 and advance by 2; 120 and 121 walk back and finish like a
			// normal step without changing the grid position.
			if (EnterSW >= 118 && EnterSW <= 121) {			//左ドアから回転移動処理ここから
				short nnj = 0;
				if (EnterSW <= 119) {							//左ドアを出現させる場所に移動する
					if (cPtMk == 0 && EnterSW == 118) {		//向きが北　又は　奥の移動left扉
						cNxtViewX = cIteViewX + 35;
					}
					if (cPtMk == 1 && EnterSW == 118) {		//向きが南　又は　手前の移動left扉
						cNxtViewX = cIteViewX - 35;
					}
					if (cPtMk == 2 && EnterSW == 118) {		//向きが東の移動left扉
						cNxtViewZ = cIteViewZ - 35;
					}
					if (cPtMk == 3 && EnterSW == 118) {		//向きが西の移動left扉
						cNxtViewZ = cIteViewZ + 35;
					}
					if (cPtMk == 0 && EnterSW == 119) {		//向きが北　又は　奥の後移動left扉
						cNxtViewX = cIteViewX - 35;
					}
					if (cPtMk == 1 && EnterSW == 119) {		//向きが南　又は　手前の後移動left扉
						cNxtViewX = cIteViewX + 35;
					}
					if (cPtMk == 2 && EnterSW == 119) {		//向きが東の後移動left扉
						cNxtViewZ = cIteViewZ + 35;
					}
					if (cPtMk == 3 && EnterSW == 119) {		//向きが西の後移動left扉
						cNxtViewZ = cIteViewZ - 35;
					}
					GameObject.Find("SEPlayer").SendMessage("SE09Play");
					EnterSW = (short)(EnterSW + 2);				//次の動作に飛ばす
					return;										//最初のドア表示は次のフレームから
				}
				if (cPtMk == 0 && EnterSW == 120) {	//向きが北　又は　奥のleft扉
					cNowViewX = cNowViewX + cMvSp;
				}
				if (cPtMk == 1 && EnterSW == 120) {	//向きが南　又は　手前のleft扉
					cNowViewX = cNowViewX - cMvSp;
				}
				if (cPtMk == 2 && EnterSW == 120) {	//向きが東のleft扉
					cNowViewZ = cNowViewZ - cMvSp;
				}
				if (cPtMk == 3 && EnterSW == 120) {	//向きが西のleft扉
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if (cPtMk == 0 && EnterSW == 121) {	//向きが北　又は　奥の後移動left扉
					cNowViewX = cNowViewX - cMvSp;
				}
				if (cPtMk == 1 && EnterSW == 121) {	//向きが南　又は　手前の後移動left扉
					cNowViewX = cNowViewX + cMvSp;
				}
				if (cPtMk == 2 && EnterSW == 121) {	//向きが東の後移動left扉
					cNowViewZ = cNowViewZ + cMvSp;
				}
				if (cPtMk == 3 && EnterSW == 121) {	//向きが西の後移動left扉
					cNowViewZ = cNowViewZ - cMvSp;
				}
				DgnMoveFootStamp();				//自分の現在位置足跡タイルに足跡を残す処理
				if (cPtMk == 0 && EnterSW == 120 && cNxtViewX <= cNowViewX) {	//向きが北　又は　奥のleft扉
					nnj = 1;
				}
				if (cPtMk == 1 && EnterSW == 120 && cNxtViewX >= cNowViewX) {	//向きが南　又は　手前のleft扉
					nnj = 1;
				}
				if (cPtMk == 2 && EnterSW == 120 && cNxtViewZ >= cNowViewZ) {	//向きが東のleft扉
					nnj = 1;
				}
				if (cPtMk == 3 && EnterSW == 120 && cNxtViewZ <= cNowViewZ) {	//向きが西のleft扉
					nnj = 1;
				}
				if (cPtMk == 0 && EnterSW == 121 && cNxtViewX >= cNowViewX) {	//向きが北　又は　奥の後移動left扉
					nnj = 1;
				}
				if (cPtMk == 1 && EnterSW == 121 && cNxtViewX <= cNowViewX) {	//向きが南　又は　手前の後移動left扉
					nnj = 1;
				}
				if (cPtMk == 2 && EnterSW == 121 && cNxtViewZ <= cNowViewZ) {	//向きが東の後移動left扉
					nnj = 1;
				}
				if (cPtMk == 3 && EnterSW == 121 && cNxtViewZ >= cNowViewZ) {	//向きが西の後移動left扉
					nnj = 1;
				}
				if (nnj == 1) {
					DgnAroundData(0);							//周囲情報再表示 0:初期表示  1:情報更新のみ
					cNowViewX = cNxtViewX;						//もとの座標に戻る量を更新
					cNowViewZ = cNxtViewZ;
					short ajj = (short)cNowViewX;				//光の発生位置
					short njj = (short)cNowViewZ;
					if (cPtMk == 0) {
						njj = (short)(njj + 50);
					}
					if (cPtMk == 1) {
						njj = (short)(njj - 50);
					}
					if (cPtMk == 2) {
						ajj = (short)(ajj + 50);
					}
					if (cPtMk == 3) {
						ajj = (short)(ajj - 50);
					}
					GameObject.Find("DgnCamera").transform.position = new Vector3(cNowViewX, 2.0f, cNowViewZ);	//移動完了座標にセットする
					GameObject.Find("DgnLight").transform.position = new Vector3(ajj, 2.0f, njj);				//移動完了座標にセットする
					cRttn = 0;
					EnterSW = 0;				//新規から発足する
					EnterCnt = 0;
					cCmUpDown = 0.0f;			//進んだ後はカメラ位置をリセットする
					DgnOneRound();				//マッピングを取る状態にする
				}
			}								//左ドアから回転移動処理ここまで
			// EnterSW 122 opens the encounter message, plays BGM15 once without looping, and sets
			// BtKeyRes to BtlResPonse, which must count down to 0 or less before EnterSW 123 is
			// accepted.
			if (EnterSW == 122) {				//エンカウント表示設定時
				GameObject.Find("EncountWk").layer = 13;
				GameObject.Find("GtEncount").layer = 13;
				GameObject.Find("Arrow").layer = 13;
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
				GameObject.Find("Arrow").transform.position = new Vector3(0.0f, 15.0f, -150.0f);
				GameObject.Find("EncountWk").transform.position = new Vector3(0.0f, 100.0f, -100.0f);
				GameObject.Find("GtEncount").guiText.text = "何者かと遭遇した";
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtEncount"), GEncut);
				GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM15;				//遭遇時の音楽
				GameObject.Find("BGMKanri(Clone)").audio.loop = false;
				GameObject.Find("BGMKanri(Clone)").audio.Play();
				CtrlSW = 5;				//コントロールスイッチ５
				EnterSW = 0;			//入力スイッチ０
				EnterCnt = 0;			//入力カウント０
				BtKeyRes = KDB.BtlResPonse;	//入力受けないカウント
			}
			if (EnterSW == 123 && BtKeyRes <= 0) {	//エンカウント表示終了時
				GameObject.Find("EncountWk").layer = 0;
				GameObject.Find("GtEncount").layer = 0;
				GameObject.Find("Arrow").layer = 0;
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
				GameObject.Find("Arrow").transform.position = new Vector3(0.0f, 200.0f, -150.0f);
				UDB.wkArea.wkAreaStr[0] = string.Empty;														//photoreturn.Bmpｸﾘｱ
				// wkAreaStr[1] holds the return point for after the battle as
				// "X,Y,facing,GenSW,GenIx", for example "34,20,0,0,-1"; it uses the BfPt values
				// from the last floor arrival, not the current tile.
				UDB.wkArea.wkAreaStr[1] = BfPtXX + "," + BfPtYY + "," + BfPtMk + "," + GenSW + "," + GenIx;	//photoreturn.Bmp
				CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;													//１歩戻る位置にいることにする
				CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
				CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
				CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
				// Event numbers left in cEvNo become fixed-enemy codes here: 3 gives GenSW 3, 25
				// gives 6, 53 gives 4 and 57 gives 5, and cEvNo is cleared.
				if (cEvNo == 3) {					//源泉
					GenSW = 3;						//敵モンスターの場合
					cEvNo = 0;
				}
				if (cEvNo == 25) {					//温泉
					GenSW = 6;						//敵モンスターの場合
					cEvNo = 0;
				}
				if (cEvNo == 53) {					//氷のレリーフイベント番号53
					GenSW = 4;						//固定敵モンスターの場合
					cEvNo = 0;
				}
				if (cEvNo == 57) {					//源泉イベント番号57
					GenSW = 5;						//固定敵モンスターの場合
					cEvNo = 0;
				}
				GameObject.Find("Script_Assist2").SendMessage("DgnEncountChk", GenSW);	//ダンジョンと野営の敵決定
				// For GenSW 4 and 5 the fourth field of the return point is written as 1 instead
				// of the GenSW value.
				if (GenSW == 4) {
					UDB.wkArea.wkAreaStr[1] = BfPtXX + "," + BfPtYY + "," + BfPtMk + ",1," + GenIx;	//強制移動したので位置情報に飛んだことを記録しておく
				}
				if (GenSW == 5) {
					UDB.wkArea.wkAreaStr[1] = BfPtXX + "," + BfPtYY + "," + BfPtMk + ",1," + GenIx;	//強制移動したので位置情報に飛んだことを記録しておく
				}
				// wkAreaStr[0] is read right after DgnEncountChk and must have at least 18
				// comma-separated fields; field 17 selects 3 for the negotiation menu under CtrlSW
				// 6, 1 for a surprise attack and 2 for an ambush, which go to battle with
				// wkAreaInt[0] set.
				string[] idx = UDB.wkArea.wkAreaStr[0].Split(',');	//戦闘方法の情報を切り分ける
				if (short.Parse(idx[17]) == 3) {					//ダンジョン戦闘法の時
					GameObject.Find("Script_Assist2").SendMessage("DgnYukouSet");	//「交渉」メニュー画面
					CtrlSW = 6;						//コントロールスイッチ
					EnterSW = 0;					//入力スイッチ０
					EnterCnt = 0;					//入力カウント０
					BtKeyRes = 0;					//BtKeyRes反応受付Cntの下限
					return;
				}
				if (short.Parse(idx[17]) == 1) {					//奇襲の時
					UDB.wkArea.wkAreaInt[0] = 1;	//奇襲時
				}
				if (short.Parse(idx[17]) == 2) {					//不意打ちＥＮＣの時
					UDB.wkArea.wkAreaInt[0] = 2;	//不意打ち時
				}
				KDB.BGMKeizoku = 1;
				CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;	//１歩戻る位置にいることにする
				CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
				CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
				CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
				// Before loading Battle01 the party record is written and the "1,5" save is made,
				// and BGMKeizoku 1 is set.
				CPositionSet.ManualSaveSort("1,5");		//戦闘前1,戦闘結果5セーブ処理（photoreturn.Bmp書き込みメソッド呼び出し）
				Application.LoadLevel("Battle01");
			}
			// Negotiation outcome: EnterSW 131 sends 1 to DgnSeikakuHenka and goes to battle; 132
			// sends 2 and returns to walking. The lines after the level load still run in this
			// frame.
			if ((EnterSW >= 131 && EnterSW <= 132) && EnterCnt >= KDB.KeyResponse) {	//交渉ステータス表示の行動決定キー処理
				GameObject.Find("Script_Assist2").SendMessage("DgnNegotiationVisible");	//交渉の描画解除の渡し
				GameObject.Find("Script_Assist2").SendMessage("DgnYukouVisible");		//MOONと誘光の文字の描画解除渡し
				short njj = (short)(EnterSW - 130);										//1:先制、2:不意打ち
				GameObject.Find("Script_Assist2").SendMessage("DgnSeikakuHenka", njj);	//交渉を元に戻し、元の戦闘情報を読む
				if (EnterSW == 131) {					//先制攻撃
					KDB.BGMKeizoku = 1;
					CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;	//１歩戻る位置にいることにする
					CDB.CDB05Syozoku.FloorX[cPtIx] = cPtXX;
					CDB.CDB05Syozoku.FloorY[cPtIx] = cPtYY;
					CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
					CPositionSet.ManualSaveSort("1,5");		//戦闘前1,戦闘結果5セーブ処理（photoreturn.Bmp書き込みメソッド呼び出し）
					Application.LoadLevel("Battle01");		//遭遇状態で戦闘
				}
				GameObject.Find("GtMoon").guiText.text = CKansu.Geturei();	//「注意」を消して、お月様を再表示
				// On 132, when the encounter came from a fixed enemy (GenIx 0 or more), its entry
				// in KDB.monSw is reset to 0.
				if (GenIx >= 0 && EnterSW == 132) {						//（且つ)逃げ処理をして戻る時	にEncout復活する
					KDB.monSw[GenIx] = 0;								//Encoutしたﾃﾞｰﾀを消す
				}
				CtrlSW = 0;				//コントロールスイッチ０
				EnterSW = 0;			//入力スイッチ０
				EnterCnt = 0;			//入力カウント０

			}
			// EnterSW 133 opens the negotiation status view under CtrlSW 7.
			if (EnterSW == 133 && EnterCnt >= KDB.KeyResponse) {	//ステータス表示から交渉コマンド指示したときの渡し
				GameObject.Find("Script_Assist2").SendMessage("DgnNegotiationSet");	//交渉ステータス表示渡し
				CtrlSW = 7;				//コントロールスイッチ＝交渉画像表示
				EnterSW = 0;			//入力スイッチ０
				EnterCnt = 0;			//入力カウント０
			}
			// EnterSW 134 to 139 pick member 1 to 6 for the negotiation and pass the character ID
			// on, moving to CtrlSW 8.
			if ((EnterSW >= 134 && EnterSW <= 139) && EnterCnt >= KDB.KeyResponse) {//交渉ステータス表示の使用メンバー決定キー処理
				short pti = 0;
				if (EnterSW == 134) {				//メンバー1の場合
					pti = CDB.CDB05Syozoku.PC01[cPtIx];
				}
				if (EnterSW == 135) {				//メンバー2の場合
					pti = CDB.CDB05Syozoku.PC02[cPtIx];
				}
				if (EnterSW == 136) {				//メンバー3の場合
					pti = CDB.CDB05Syozoku.PC03[cPtIx];
				}
				if (EnterSW == 137) {				//メンバー4の場合
					pti = CDB.CDB05Syozoku.PC04[cPtIx];
				}
				if (EnterSW == 138) {				//メンバー5の場合
					pti = CDB.CDB05Syozoku.PC05[cPtIx];
				}
				if (EnterSW == 139) {				//メンバー6の場合
					pti = CDB.CDB05Syozoku.PC06[cPtIx];
				}
				GameObject.Find("Script_Assist2").SendMessage("DgnNegotiationUse", pti);	//使用メンバーの表示
				CtrlSW = 8;				//コントロールスイッチ=誘光的中判定
				EnterSW = 0;			//入力スイッチ０
				EnterCnt = 0;			//入力カウント０
			}
			// EnterSW 140 backs out of member selection to the negotiation status view under
			// CtrlSW 6.
			if (EnterSW == 140 && EnterCnt >= KDB.KeyResponse) {//魔法用の使用者Callから「戻る」への渡し
				GameObject.Find("Script_Assist2").SendMessage("DgnNegotiationVisible");	//交渉の描画解除の渡し
				CtrlSW = 6;				//コントロールスイッチ＝交渉ステータス
				EnterSW = 0;			//入力スイッチ０
				EnterCnt = 0;			//入力カウント０
			}
			// Leaving after a turn: wkAreaInt[2] 0 returns to walking and hides the text, 1
			// returns to negotiation under CtrlSW 6; any other value leaves CtrlSW unchanged. The
			// fixed enemy is reset only when the result is CtrlSW 0.
			if (EnterSW == 141 && EnterCnt >= KDB.KeyResponse) {			//戦闘方向転換時
				GameObject.Find("Script_Assist2").SendMessage("DgnNegotiationVisible");	//交渉の描画解除の渡し
				if (UDB.wkArea.wkAreaInt[2] == 0) {
					CtrlSW = 0;
					GameObject.Find("Script_Assist2").SendMessage("DgnYukouVisible");		//MOONと誘光の文字の描画解除渡し
				}
				if (UDB.wkArea.wkAreaInt[2] == 1) {					//誘光的中の時は交渉に戻る
					CtrlSW = 6;
				}
				if (CtrlSW == 0 && GenIx >= 0) {					//（且つ)逃げ処理をして戻る時	にEncout復活する
					KDB.monSw[GenIx] = 0;							//Encoutしたﾃﾞｰﾀを消す
				}
				UDB.wkArea.wkAreaInt[2] = 0;						//誘光と判定フラグをクリア
				EnterSW = 0;			//入力スイッチ０
				EnterCnt = 0;			//入力カウント０
				BtKeyRes = 0;			//BtKeyRes反応受付Cntの下限
				GameObject.Find("GtMoon").guiText.text = CKansu.Geturei();	//「注意」を消して、お月様を再表示
			}
			// Closing a message window: CtrlSW 60 (sealed door) goes to EnterSW 802, a short
			// pause, and CtrlSW 61 (door unlocked) goes to EnterSW 115 to walk through. CtrlSW has
			// to be read before it is cleared at the end of this block.
			if (EnterSW == 151 && EnterCnt >= KDB.KeyResponse) {	//エンカウント解除時
				GameObject.Find("EncountWk").layer = 0;
				GameObject.Find("GtEncount").layer = 0;
				GameObject.Find("Arrow").layer = 0;
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
				GameObject.Find("Arrow").transform.position = new Vector3(0.0f, 2000.0f, -150.0f);
				GameObject.Find("EncountWk").transform.position = new Vector3(0.0f, 100.0f, -100.0f);
				GameObject.Find("GtEncount").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
				if (CtrlSW == 60) {
					EnterSW = 802;
				}
				if (CtrlSW == 61) {
					EnterSW = 115;					//セットしておいた扉のあったとこに床を出力する処理に移動する
				}
				EnterCnt = 0;
				CtrlSW = 0;
			}
			// Tent moves tied to KeyResponse: EnterSW 301 lifts it by KeyResponse units a frame
			// and enters the camp above 110, 302 lowers it at a quarter of that speed down to
			// -285. With KeyResponse 20 that is 20 up or 5 down per frame.
			if (EnterSW >= 301 && EnterSW <= 302) {	//野営、昇階段時
				float can = KDB.KeyResponse;
				Vector3 kuu1 = GameObject.Find("CampCallwk").transform.position;
				if (EnterSW == 301) {					//テントを持ち上げる
					if (kuu1.y <= 110.0f) {				//上昇中
						kuu1.y = kuu1.y + can;			//テントをホーム位置から持ち上げる移動
						GameObject.Find("CampCallwk").transform.position = new Vector3(0.0f, kuu1.y, 110.0f);
						GameObject.Find("GtInfo01").guiText.text = string.Empty;		//近くにある建物、ドア等を消しておく
						GameObject.Find("GtInfo02").guiText.text = string.Empty;
						GameObject.Find("GtInfo03").guiText.text = string.Empty;
					}
					if (kuu1.y > 110.0f) {					//持ち上がった後
						GameObject.Find("CampCallwk").transform.position = new Vector3(0.0f, 110.0f, 80.0f);
						EnterSW = 0;
						EnterCnt = 0;
						ySldCmp = 0;
						DgnToCamp();
					}
				}
				if (EnterSW == 302) {					//テントを元に戻す
					if (kuu1.y > -285.0f) {				//下降中
						kuu1.y = kuu1.y - (can / 4.0f);			//テントをホーム位置へ下ろす移動
						GameObject.Find("CampCallwk").transform.position = new Vector3(0.0f, kuu1.y, 110.0f);
					}
					if (kuu1.y <= -285.0f) {				//下降後
						GameObject.Find("CampCallwk").transform.position = new Vector3(0.0f, -285.0f, 110.0f);
						EnterSW = 0;
						EnterCnt = 0;
						ySldCmp = 0;
					}
				}
			}								//野営、昇階段時ここまで
			// EnterSW 303 slides the small map EzMaN down-left by KeyResponse per frame on both
			// axes, clamped at (-70, 55), and calls DgnToAutoMap once both coordinates are at the
			// clamp point.
			if (EnterSW == 303 || EnterSW == 304) {				//オートマップ呼出・収納開始時
				if (EnterSW == 303) {							//最初の移動
					Vector3 kuu2 = new Vector3(-70.0f, 55.0f, 190.0f);		//8x8マップの左下端で止まるポイント
					Vector3 kuu3 = GameObject.Find("EzMaN").transform.position;		//8x8マップの現在位置
					float can = KDB.KeyResponse;
					kuu3.x = kuu3.x - can;
					kuu3.y = kuu3.y - can;
					if (kuu2.x > kuu3.x) {						//左下端まで移動させた時
						kuu3.x = kuu2.x;
					}
					if (kuu2.y > kuu3.y) {						//左下端まで移動させた時
						kuu3.y = kuu2.y;
					}
					GameObject.Find("EzMaN").transform.position = kuu3;
					GameObject.Find("GtInfo01").guiText.text = string.Empty;		//近くにある建物、ドア等を消しておく
					GameObject.Find("GtInfo02").guiText.text = string.Empty;
					GameObject.Find("GtInfo03").guiText.text = string.Empty;
					if (kuu2 == kuu3) {
						DgnToAutoMap();					//オートマップ非表示
					}
				}
				// EnterSW 304 slides it back at a quarter of that speed, clamped at (430, 353); on
				// arrival SW[30] and ySldMap are cleared, the large map is hidden,
				// DgnAroundData(0) rebuilds the small map, and EzMap and EzMaN change layers.
				if (EnterSW == 304) {							//最初の移動のあと
					Vector3 kuu2 = new Vector3(430.0f, 353.0f, 190.0f);		//8x8マップの右上端に元に戻して終了
					Vector3 kuu3 = GameObject.Find("EzMaN").transform.position;		//8x8マップの現在位置
					float can = KDB.KeyResponse / 4;
					kuu3.x = kuu3.x + can;
					kuu3.y = kuu3.y + can;
					if (kuu2.x < kuu3.x) {						//元に戻してない時
						kuu3.x = kuu2.x;
					}
					if (kuu2.y < kuu3.y) {						//元に戻してない時
						kuu3.y = kuu2.y;
					}
					GameObject.Find("EzMaN").transform.position = kuu3;
					if (kuu2 == kuu3) {
						CDB.CDB50ETC.SW[30] = 0;
						EnterSW = 0;
						ySldMap = 0;
						GameObject.Find("Script_Assist1").SendMessage("DgnEzMapVisible", (short)2);	//16x16マップ非表示
						DgnAroundData(0);					　　//16x16マップを小マップに対応した支度初期化のための出力
						GameObject.Find("EzMap").transform.position = new Vector3(250.0f, 176.0f, 200.0f);
						GameObject.Find("EzMap").layer = 13;
						GameObject.Find("EzMaN").layer = 0;
					}
				}
			}										//オートマップ呼出・収納開始時
			// EnterSW 305 sets SW[30] to 1 at once and clears ySldMap.
			if (EnterSW == 305) {							//オートマップ指折スイッチオン解除時
				CDB.CDB50ETC.SW[30] = 1;
				EnterSW = 0;
				EnterCnt = 0;
				ySldMap = 0;
			}
			// Return to town waits three times KeyResponse. SW[4] counts days and goes back to 0
			// once it passes 350, so it stays between 0 and 350; CKansu.OneDayProc(1) runs with
			// each increment.
			if (EnterSW >= 501 && EnterSW <= 503 && EnterCnt >= KDB.KeyResponse * 3) {			//街へ戻る時
				if (EnterSW == 501) {					//金貨による帰還止まり時
					KDB.BGMKeizoku = 0;
					CDB.CDB50ETC.SW[3] = 0;
					CDB.CDB50ETC.SW[6] = 0;
					CDB.CDB50ETC.SW[4]++;
					CKansu.OneDayProc(1);
					KDB.BGMKeizoku = 0;
					if (CDB.CDB50ETC.SW[4] > 350) {
						CDB.CDB50ETC.SW[4] = 0;
					}
					CPositionSet.ManualSaveSort("1,2,5");
					Application.LoadLevel("Town01");
				}
				// EnterSW 502 shows the forbidden-area display and moves to CtrlSW 51 without
				// leaving the dungeon.
				if (EnterSW == 502) {					//金貨による帰還止まり・禁制は無し始時
					GameObject.Find("Script_Assist2").SendMessage("DgnKyoseiZenmetu");	//帰還の表示を変更して「禁制地」にする
                    GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet", (short)3);	//禁制の表示
					CtrlSW = 51;
				}
				// For EnterSW 503, floor 1 is never forbidden and floors 2 to 6 ask DgnZenmetuChk,
				// reading the answer from wkAreaInt[0]. Floor 7 and above, or an answer other than
				// 0 or 1, leave jgl at 0 and count as forbidden.
				if (EnterSW == 503) {					//階段帰還前始時
					short jgl = 0;
					if (jgl == 0 && cPtFr == 1) {		//1Fの時は禁制無し
						jgl = 2;
					}
					if (jgl == 0 && cPtFr <= 6) {		//1F以外で
						GameObject.Find("Script_Assist2").SendMessage("DgnZenmetuChk");	//禁制判定する
						if (UDB.wkArea.wkAreaInt[0] == 1) {									//禁制の時
							jgl = 1;
						}
						if (UDB.wkArea.wkAreaInt[0] == 0) {									//禁制で無い
							jgl = 2;
						}
					}
					if (jgl <= 1) {					//禁制の時
						
						GameObject.Find("Script_Assist2").SendMessage("DgnKyoseiZenmetu");
						GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet", (short)3);	//禁制の表示
						
						CtrlSW = 51;
					}
					// A permitted return stores -1, -1, -1 with facing 0 in the party record,
					// advances the day, saves with "1,5,7", and goes to Town01 or Ending by
					// EndingChk like the stair exit.
					if (jgl == 2) {					//禁固制無し
						CDB.CDB50ETC.SW[6] = 0;
						CDB.CDB50ETC.SW[4]++;
						CKansu.OneDayProc(1);
						CDB.CDB05Syozoku.FloorID[cPtIx] = -1;		//帰還時はFloor送りで１Fへの移動するスイッチを最初に起動する
						CDB.CDB05Syozoku.FloorX[cPtIx] = -1;
						CDB.CDB05Syozoku.FloorY[cPtIx] = -1;
						CDB.CDB05Syozoku.FloorMk[cPtIx] = 0;
						if (CDB.CDB50ETC.SW[4] > 350) {
							CDB.CDB50ETC.SW[4] = 0;
						}
						CPositionSet.ManualSaveSort("1,5,7");		//portrait.Bmp書き込みメソッド呼び出し
						//Bgmﾌﾗｸﾞを切る、マタギ下山を設定、エンディング入出確認
						KDB.BGMKeizoku = 0;
						UDB.Matagi.ItemShort[1] = 1;
						short ndc = EndingChk();					//エンディング入出確認
						if (ndc == 0) {
							Application.LoadLevel("Town01");
						}
						if (ndc >= 1) {
							Application.LoadLevel("Ending");
						}
					}
				}
				// All three return codes end here with EnterSW and EnterCnt cleared, so 502 and a
				// forbidden 503 continue under CtrlSW 51.
				EnterSW = 0;
				EnterCnt = 0;
			}
			// Dot animation for the password lock: every 20 counts one "…" is added to
			// wkAreaStr[2] and to the shown text until KeyRoundMv reaches KeyRound. With KeyRound
			// 3 there are three dot steps and the result appears on the fourth.
			if (CtrlSW == 22 && EnterSW == 521 && EnterCnt >= 20) {		//迷路の○が釣られる処理
				string jab = UDB.wkArea.wkAreaStr[2];		//迷路文字列を戻るか判定用一時ｆに退避
				short npp = 0;
				if (KeyRound <= KeyRoundMv) {				//指定回数に達した時
					// KeySuccess 0 means success: the door is marked opened in DoorStock 2 and
					// SE01 plays; any other value marks it seen but closed. Both paths clear the
					// door number, the back flag and wkAreaStr[2].
					if (KeySuccess == 0) {					//解除成功の時
						EnterSW = 0;						//迷路終了
						npp = (short)UDB.wkArea.wkAreaInt[9];
                        jab = jab + ",,　　　　　" + "鍵の解除に成功しました" + "　　　　　";
						CDBSort.CDB22DoorUpdate(2, npp, 1);		//DoorStockは2、同じ扉の項は空白で扉を解除にする
						UDB.wkArea.wkAreaInt[9] = 0;			//使用する扉番号クリア
						UDB.wkArea.wkAreaInt[3] = 0;		//「戻るか」判定クリア
						UDB.wkArea.wkAreaStr[2] = string.Empty;
						GameObject.Find("SEPlayer").SendMessage("SE01Play");
					} else {								//解除失敗の時
						EnterSW = 0;						//迷路終了
						npp = (short)UDB.wkArea.wkAreaInt[9];
						jab = jab + ",,　　　　　" + "鍵の解除に失敗しました" + "　　　　　";
						CDBSort.CDB22DoorUpdate(2, npp, 0);		//DoorStockは2、空白では無く「何か」と表記する設定にする（扉は閉じたまま）
						UDB.wkArea.wkAreaInt[9] = 0;			//使用する扉番号クリア
						UDB.wkArea.wkAreaInt[3] = 0;		//「戻るか」判定クリア
						UDB.wkArea.wkAreaStr[2] = string.Empty;
					}
					CtrlSW = 24;							//コントロールスイッチ
					EnterSW = 0;							//パーティバトルに戻った状態で迷路が出てるので
				} else {									//指定カウント中
					UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + "…";
					jab = jab + "…" + ",";
					KeyRoundMv ++;
				}
				// The text is passed through CMoji.HenMojiLength and every comma-separated piece
				// becomes one line of Guit001.
				string[] sij = CMoji.HenMojiLength(jab).Split(',');
				short mjl = (short)sij.Length;
				string sjj = string.Empty;
				for (short hj0 = 0; hj0 < mjl; hj0++) {
					sjj = sjj + sij[hj0] + '\n';
				}
				GameObject.Find("Guit001").guiText.text = sjj;
				EnterCnt = 0;
			}
			// Spell check for the lock: KeySuccess holds the caster ID, and CDB03UpdateUse records
			// the cast whatever the outcome. When UseMagicCheck returns 2 or more, a draw from 1
			// to 30 out of 1 to 100 makes the spell fail; otherwise the door in DoorStock 2 is
			// opened.
			if (CtrlSW == 23 && EnterSW == 521 && EnterCnt >= KDB.KeyResponse) {		//迷路の成功の○用のコマンド入力後
				short ic1 = KeySuccess;					//解除に使用する文字と関係あるキャラ
				short mgi = 190;						//鍵解除の魔法のＩＤ
				short skt = CKansu.UseMagicCheck(ic1, mgi);	//文字と関係あるキャラが使用できるレベルか判定する
				short npp = (short)UDB.wkArea.wkAreaInt[9];		//使用する扉番号
				short dl9 = CRan.CreRan(1, 100);			//魔法の使用成功判定値
				KeySuccess = 0;
				CDBSort.CDB03UpdateUse(ic1, mgi);	//呪文を使ったときの処理
				if (skt >= 2 && dl9 <= 30) {
					KeySuccess = 1;							//魔法の発動失敗
				}
				string dj9 = string.Empty;
				if (KeySuccess == 0) {
					CDBSort.CDB22DoorUpdate(2, npp, 1);		//DoorStockは2、同じ扉の項は空白で扉を解除にする
					dj9 = "　　　　　　　　　　　　　　　" + '\n' + '\n' + "　　＊鍵が解除されました＊　　";
				}
				if (KeySuccess == 1) {
					dj9 = "　　　　　　　　　　　　　　　" + '\n' + '\n' + "＊魔法は正しく発動しなかった＊";
				}
				// The door number is cleared after both outcomes, and KeySuccess is set back to 0
				// before handing over to CtrlSW 24.
				UDB.wkArea.wkAreaInt[9] = 0;			//使用する扉番号クリア
				GameObject.Find("Script_Assist2").SendMessage("DgnKeyDoorDelPcMember");	//メンバーの表示を消す
				GameObject.Find("Script_Assist2").SendMessage("DgnDoorSet", (short)2);			//ドア表示
				GameObject.Find("SEPlayer").SendMessage("SE05Play");
				GameObject.Find("Guit001").guiText.text = dj9;
				KeySuccess = 0;
				CtrlSW = 24;							//コントロールスイッチ
				EnterSW = 0;							//パーティバトルに戻った状態で迷路が出てるので
				EnterCnt = 0;
			}
			// EnterSW 522 closes the lock sequence: the door is removed, DgnOneRound and
			// DgnAroundData(0) rebuild the surroundings, the key fields are cleared, and walking
			// resumes.
			if (EnterSW == 522 && EnterCnt >= KDB.KeyResponse) {	//迷路終了時
				GameObject.Find("Script_Assist2").SendMessage("DgnDoorDel");			//ドア消去
				EnterSW = 801;				//なにもなかったように移動
				DgnOneRound();
				DgnAroundData(0);
				KeySuccess = 0;
				KeyRound = 0;
				KeyRoundMv = 0;
				CtrlSW = 0;
				EnterSW = 0;
				EnterCnt = 0;
			}
			// EnterSW 601 to 603 pass 0 to 2 to DgnDoorSet after 10 counts and set CtrlSW to 9, 10
			// or 11; 9 and 10 are the two door kinds handled by the door blocks above, for example
			// 602 gives DgnDoorSet(1) and CtrlSW 10.
			if ((EnterSW >= 601 && EnterSW <= 603) && EnterCnt >= 10) {	//パーティ状態変更時　決定時
				GameObject.Find("Script_Assist2").SendMessage("DgnDoorSet", (short)(EnterSW - 601));	//入力スイッチがパーティ状態の順で無いので変更する
				CtrlSW = (short)(EnterSW - 592);
				EnterSW = 0;
				EnterCnt = 0;
			}
			// EnterSW 802 is a pause of 20 counts after the sealed-door message before input is
			// accepted again.
			if (EnterSW == 802 && EnterCnt >= 20f) {
				EnterSW = 0;
				EnterCnt = 0;
			}
		}											//入力受付ここまで
	}
}
