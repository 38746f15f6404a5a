/*
 * Part of a Unity screen component that lays out its buttons, watches one on-screen key, places a
 * slider area between keys and hides or restores the background view. ButtonSetItiran reads a
 * comma-separated layout string from the shared work area and then clears slots 0 to 3 of that
 * area. KeySetProc keeps a press deadline in TwTime from one call to the next, so it works only
 * when it is called every frame. HaikeiDisplay records camera states in mode 1 and restores them
 * in mode 3, so mode 1 must run before mode 3.
 */
using UnityEngine;

public partial class CGuild : MonoBehaviour {

	void ButtonSetItiran( )
	{

		// The string needs at least 28 numeric fields. Fewer fields throw
		// IndexOutOfRangeException, and a non-numeric field throws FormatException from
		// float.Parse.
		string[] ButtonPos = UDB.wkArea.wkAreaStr[0].Split (',');  //ｽｸﾘｰﾝｱﾝｶｰ
		
		// Each button takes four consecutive fields: fields 0 to 3 go to BLst01, fields 4 to 7 to
		// BLst02, and fields 24 to 27 to BLstRt.
		BLst01[0] = float.Parse(ButtonPos[0 ]);
		BLst01[1] = float.Parse(ButtonPos[1 ]);
		BLst01[2] = float.Parse(ButtonPos[2 ]);
		BLst01[3] = float.Parse(ButtonPos[3 ]);
		
		BLst02[0] = float.Parse(ButtonPos[4 ]);
		BLst02[1] = float.Parse(ButtonPos[5 ]);
		BLst02[2] = float.Parse(ButtonPos[6 ]);
		BLst02[3] = float.Parse(ButtonPos[7 ]);
		
		BLst03[0] = float.Parse(ButtonPos[8 ]);
		BLst03[1] = float.Parse(ButtonPos[9 ]);
		BLst03[2] = float.Parse(ButtonPos[10]);
		BLst03[3] = float.Parse(ButtonPos[11]);
		
		BLst04[0] = float.Parse(ButtonPos[12]);
		BLst04[1] = float.Parse(ButtonPos[13]);
		BLst04[2] = float.Parse(ButtonPos[14]);
		BLst04[3] = float.Parse(ButtonPos[15]);
		
		BLst05[0] = float.Parse(ButtonPos[16]);
		BLst05[1] = float.Parse(ButtonPos[17]);
		BLst05[2] = float.Parse(ButtonPos[18]);
		BLst05[3] = float.Parse(ButtonPos[19]);
		
		BLst06[0] = float.Parse(ButtonPos[20]);
		BLst06[1] = float.Parse(ButtonPos[21]);
		BLst06[2] = float.Parse(ButtonPos[22]);
		BLst06[3] = float.Parse(ButtonPos[23]);
		
		BLstRt[0] = float.Parse(ButtonPos[24]);
		BLstRt[1] = float.Parse(ButtonPos[25]);
		BLstRt[2] = float.Parse(ButtonPos[26]);
		BLstRt[3] = float.Parse(ButtonPos[27]);
		
		// All seven lists go through the same positioning routine with mode argument 0.
		CPositionSet.GUIButtonPositionSetting (BLst01 ,0);
		CPositionSet.GUIButtonPositionSetting (BLst02 ,0);
		CPositionSet.GUIButtonPositionSetting (BLst03 ,0);
		CPositionSet.GUIButtonPositionSetting (BLst04 ,0);
		CPositionSet.GUIButtonPositionSetting (BLst05 ,0);
		CPositionSet.GUIButtonPositionSetting (BLst06 ,0);
		CPositionSet.GUIButtonPositionSetting (BLstRt ,0);
		
		// Once the layout has been applied, slots 0 to 3 of the shared work area are emptied.
		UDB.wkArea.wkAreaStr[0] = string.Empty;
		UDB.wkArea.wkAreaStr[1] = string.Empty;
		UDB.wkArea.wkAreaStr[2] = string.Empty;
		UDB.wkArea.wkAreaStr[3] = string.Empty;
		
	}
	
	
	
	/// <summary>
	/// Returns 8 when the key with rectangle Pkey[4..7] (x, y, width, height) is released within
	/// one second of being pressed, and 0 otherwise. If the key is held past one second, TweetURL
	/// opens instead and 8 is not returned.
	/// </summary>
	short KeySetProc( )
	{

		short KYNo;
		Vector2 TP;

		KYNo = 0;
		// Touch is read only while mouseSW is false, and only the first touch counts.
		if( mouseSW == false && Input.touchCount > 0 ){
			//ﾀﾂﾁ
			TP = Input.GetTouch(0).position;
			// The y value is flipped from Unity's bottom-origin screen coordinates to the
			// top-origin coordinates that the key rectangle uses.
			TP.y = Screen.height - TP.y;
			
			//ｸﾘｯｸ
			if( KDB.KDB02CtrlBtn.Pkey[4] <= TP.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= TP.x &&
			   KDB.KDB02CtrlBtn.Pkey[5] <= TP.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= TP.y ){

				//ﾀｯﾁ開始
				if( Input.touchCount > 0 )
					if( Input.GetTouch(0).phase == TouchPhase.Began ){
					// TwTime is the deadline one second after the press, and a value of 0 means no
					// press is being tracked.
					TwTime = Time.time + 1.0f;
				}
				
				if( TwTime > 0){
					//ﾀｯﾁ終了
					if( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended ){
						// A release at or before the deadline counts as a tap. For example, a
						// press at 5.0 sets the deadline to 6.0, and a release at 5.7 returns 8.
						if( TwTime >= Time.time ){
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
							KYNo = 8;
						}
					}else{
						// If the key is still held after the deadline, the URL opens and TwTime is
						// reset, so later frames do not open it again.
						if( TwTime < Time.time ){
							Application.OpenURL (UDB.WebAccess.TweetURL );
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
						}
					}
				
				}

			}
		}



		if( mouseSW == true ){
			//ｸﾘｯｸﾘ
			TP = Input.mousePosition;
			TP.y = Screen.height - TP.y;
			//ｸﾘｯｸ
			if( KDB.KDB02CtrlBtn.Pkey[4] <= TP.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= TP.x &&
			   KDB.KDB02CtrlBtn.Pkey[5] <= TP.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= TP.y ){
				//ｸﾘｯｸ開始
				if( Input.GetMouseButtonDown (0) ){
					TwTime = Time.time + 1.0f;
				}
				
				if( TwTime > 0){
					//ｸﾘｯｸ
					if (Input.GetMouseButtonUp(0)){
						
						if( TwTime >= Time.time ){
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
							KYNo = 8;
						}
					}else{
						if( TwTime < Time.time ){
							Application.OpenURL (UDB.WebAccess.TweetURL );
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
						}
					}
				}
			}
			// A mouse release anywhere, even outside the key, clears the tracked press.
			if( Input.GetMouseButtonUp(0) ){ TwTime = 0; }
		}
			
		return KYNo;

	}



	void ButtonSLDPosSet( )
	{
		
		if( KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4 ){
			// CllSLD[0] is the right edge (x plus width) of the left key, and CllSLD[2] is the gap
			// to the next key's x. For example, a Manu x of 10 with width 40 gives 50, and an Akey
			// x of 300 then gives 250. An SW value outside 1 to 6 leaves the array unchanged.
			CllSLD[ 0 ] = KDB.KDB02CtrlBtn.Manu[ 4 ] + KDB.KDB02CtrlBtn.Manu[ 6 ];
			CllSLD[ 1 ] = 0;
			CllSLD[ 2 ] = KDB.KDB02CtrlBtn.Akey[4] - CllSLD[ 0 ];
			CllSLD[ 3 ] = BLstRt[5];
		}
		if( KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5 ){
			CllSLD[ 0 ] = KDB.KDB02CtrlBtn.Bkey[ 4 ] + KDB.KDB02CtrlBtn.Bkey[ 6 ];
			CllSLD[ 1 ] = 0;
			CllSLD[ 2 ] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[ 0 ];
			CllSLD[ 3 ] = BLstRt[5];
		}


		if( KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6 ){
			CllSLD[ 0 ] = KDB.KDB02CtrlBtn.Manu[ 4 ] + KDB.KDB02CtrlBtn.Manu[ 6 ];
			CllSLD[ 1 ] = 0;
			CllSLD[ 2 ] = KDB.KDB02CtrlBtn.Rkey[ 4 ] - CllSLD[ 0 ];
			CllSLD[ 3 ] = BLstRt[5];
		}

		// Entries 4 to 7 hold a copy of the area just set.
		CllSLD[ 4 ] = CllSLD[ 0 ];
		CllSLD[ 5 ] = CllSLD[ 1 ];
		CllSLD[ 6 ] = CllSLD[ 2 ];
		CllSLD[ 7 ] = CllSLD[ 3 ];

	}



	//*********************************************************************
	//
	//				背景カメラＯＮ／ＯＦＦ処理
	//
	//*********************************************************************
	//
	void HaikeiDisplay( short DispSW )
	{

		// Mode 1 saves which background cameras were enabled, turns both off and retags the four
		// objects.
		if( DispSW == 1 ){						//背景表示ＯＦＦ
			Camera1Sv = 0;
			Camera2Sv = 0;
			KDB.HikSw = 1;
			if(	GameObject.Find("CameraSub" ).camera.enabled == true )    //背景カメラ１
				Camera1Sv = 1;
			if(	GameObject.Find("CameraSub1").camera.enabled == true )	//背景カメラ２
				Camera2Sv = 1;

			GameObject.Find("CameraSub" ).camera.enabled = false;
			GameObject.Find("CameraSub1").camera.enabled = false;

			GameObject.Find("GUIText00").tag = "Ezy Status Line";
			GameObject.Find("GdHaikei" ).tag = "Ezy Status Line";
			GameObject.Find("GdTlWaku" ).tag = "Ezy Status Line";
			GameObject.Find("GdMnWaku" ).tag = "Ezy Status Line";

		}

		// Mode 2 moves the four objects and the key images to layer 28.
		if( DispSW == 2 ){						//表示前処理
			GameObject.Find("GUIText00" ).layer = 28;
			GameObject.Find("GdHaikei"  ).layer = 28;
			GameObject.Find("GdTlWaku"  ).layer = 28;
			GameObject.Find("GdMnWaku"  ).layer = 28;
			CPositionSet.KeyImageDepth( 28 );
		}

		// Mode 3 restores the tags and layers, then re-enables only the cameras that mode 1
		// recorded as on.
		if( DispSW == 3 ){						//背景表示ＯＮ
			CPositionSet.ObjFadeOut( 1 , 255.0f );			//ヴィネット
			CPositionSet.KeyImageDepth( 0 );

			GameObject.Find("GUIText00").tag = "GUI Text Object";
			GameObject.Find("GdHaikei" ).tag = "Back Image";
			GameObject.Find("GdTlWaku" ).tag = "Frame";
			GameObject.Find("GdMnWaku" ).tag = "Frame";
			
			GameObject.Find("GUIText00" ).layer = 8;
			GameObject.Find("GdHaikei"  ).layer = 0;
			GameObject.Find("GdTlWaku"  ).layer = 0;
			GameObject.Find("GdMnWaku"  ).layer = 0;

			KDB.HikSw = 0;
			if(	Camera1Sv == 1 )    //背景カメラ１
				GameObject.Find("CameraSub" ).camera.enabled = true;
			if(	Camera2Sv == 1 )	//背景カメラ２
				GameObject.Find("CameraSub1" ).camera.enabled = true;

		}


	}

}
