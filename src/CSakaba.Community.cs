/*
 * Hides and restores the tavern scene's background, frame and GUI objects around a full-screen
 * effect, and opens the game's official community on Android. HaikeiDisplay acts on its mode: 1
 * turns off both sub cameras, remembering in Camera1Sv and Camera2Sv whether each was on, and
 * retags the objects; 2 moves them to layer 28; 3 puts back default layers and tags and turns on
 * only the cameras remembered in mode 1. Mode 1 must therefore run before mode 3. KDB.HikSw is 1
 * between those two calls and 0 after mode 3. The community handler calls the Android opener. That
 * opener launches the installed community app through a deep link, or opens the web page in a
 * browser when the app is not found.
 */
using UnityEngine;
using System;

public partial class CSakaba : MonoBehaviour
{
	#region "背景表示処理"
	//-------------------------------------------------------------------
	// 背景表示処理
	//-------------------------------------------------------------------
	private void HaikeiDisplay( short DispSW )
	{
	    //
	    // DISPSW = 1 画面全消し
	    //
		if( DispSW == 1 )
		{
		    // Both flags are cleared first, so a camera that was already off before this call is
		    // not turned on again by mode 3.
		    Camera1Sv = 0;
		    Camera2Sv = 0;
			KDB.HikSw = 1;
		    // Each camera's current enabled state is saved before both are switched off below, so
		    // mode 3 restores the earlier state instead of forcing both cameras on.
		    if( GameObject.Find("CameraSub").camera.enabled == true )
		    { Camera1Sv = 1; }
		    if( GameObject.Find("CameraSub1").camera.enabled == true )
		    { Camera2Sv = 1; }
		    GameObject.Find("CameraSub").camera.enabled 	= false;
		    GameObject.Find("CameraSub1").camera.enabled 	= false;

		    GameObject.Find("SakabaHaikei").tag				= "Ezy Status Line";
		    GameObject.Find("SakabaWaku").tag				= "Ezy Status Line";
		    GameObject.Find("Gui00").tag				 	= "Ezy Status Line";
		    // Title frames are retagged only when their z position is below 0. Frames at z of 0 or
		    // more keep their tag here.
		    if( GameObject.Find("TitleWk140").transform.position.z < 0.0f )
		    { GameObject.Find("TitleWk140").tag				= "Ezy Status Line"; }
		    if( GameObject.Find("TitleWk180").transform.position.z < 0.0f )
		    { GameObject.Find("TitleWk180").tag				= "Ezy Status Line"; }
		    if( GameObject.Find("TitleWk230").transform.position.z < 0.0f )
		    { GameObject.Find("TitleWk230").tag				= "Ezy Status Line"; }
	    }
	    //
	    //  DispSW = 2 白飛び処理（白く光っている処理）
	    //
	    if( DispSW == 2 )
	    {
		    // The key image depth and the scene objects all move to layer 28. Title frames get
		    // this only under the same z condition as in mode 1.
		    CPositionSet.KeyImageDepth( 28 );
		    GameObject.Find("SakabaHaikei").layer			= 28;
		    GameObject.Find("SakabaWaku").layer				= 28;
		    GameObject.Find("Gui00").layer				 	= 28;
		    if( GameObject.Find("TitleWk140").transform.position.z < 0.0f )
		    { GameObject.Find("TitleWk140").layer			= 28; }
		    if( GameObject.Find("TitleWk180").transform.position.z < 0.0f )
		    { GameObject.Find("TitleWk180").layer			= 28; }
		    if( GameObject.Find("TitleWk230").transform.position.z < 0.0f )
		    { GameObject.Find("TitleWk230").layer			= 28; }
	    }
	    //
	    // DISPSW = 3 画面全表示
	    //
	    if( DispSW == 3 )
	    {
		    // All three title frames get layer 0 and the "Frame" tag here, even frames that modes
		    // 1 and 2 skipped because of their z position.
		    CPositionSet.ObjFadeOut( 1,255.0f );
		    CPositionSet.KeyImageDepth( 0 );
		    GameObject.Find("SakabaHaikei").layer 			= 0;
		    GameObject.Find("SakabaHaikei").tag 			= "Back Image";
		    GameObject.Find("SakabaWaku").layer 			= 0;
		    GameObject.Find("SakabaWaku").tag 				= "Frame";
		    GameObject.Find("TitleWk140").layer 			= 0;
		    GameObject.Find("TitleWk140").tag 				= "Frame";
		    GameObject.Find("TitleWk180").layer 			= 0;
		    GameObject.Find("TitleWk180").tag 				= "Frame";
		    GameObject.Find("TitleWk230").layer 			= 0;
		    GameObject.Find("TitleWk230").tag 				= "Frame";
		    GameObject.Find("Gui00").layer 					= 0;
		    GameObject.Find("Gui00").tag 					= "GUI Text Object";
			KDB.HikSw = 0;
            // Only cameras recorded as enabled in mode 1 are turned back on.
            if( Camera1Sv == 1 )
			{ GameObject.Find("CameraSub").camera.enabled 	= true; }
            if( Camera2Sv == 1 )
			{ GameObject.Find("CameraSub1").camera.enabled 	= true; }
        }
	}
    #endregion

    #region "会合会"
    //-------------------------------------------------------------------
    // 会合会
    //-------------------------------------------------------------------
    private void OpenOfficialCommunity_android()
    {
        using (AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                using (AndroidJavaObject packageManager = activity.Call<AndroidJavaObject>("getPackageManager"))
                {
                    // "com.kayac.nakamap"からアプリが起動できるかを調べる
                    AndroidJavaObject launchIntent = null;
                    try
                    {
                        // The returned intent is null when the package has no launch intent. An
                        // exception is printed only when UDB.DebugSW is set, and it leaves
                        // launchIntent null, so the web fallback runs.
                        launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", "com.kayac.nakamap");
                    } 
                    catch (Exception e)
                    {
                        if (UDB.DebugSW)
                        {
                        print("" + e);
                        }
                    }
                    
                    // A null here covers both a missing app and a failed lookup.
                    if (launchIntent == null)
                    {
                        // "com.kayac.nakamap"アプリが無い場合は会合会のWEB版を開く
                        Application.OpenURL("https://web.lobi.co/game/abyss_and_dark?backScheme=aadlillmasur://callback/param");
   
                    }
                    else
                    {
                        // The launch intent is used only to prove the app is present. It is
                        // released here, and a separate VIEW intent carrying the deep link is
                        // built instead.
                        launchIntent.Dispose();
        
                        // "com.kayac.nakamap"アプリが有る場合は会合会のアプリを開く
                        using (AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent"))
                        {
                            using(AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri")){
                                intentObject.Call<AndroidJavaObject>("setAction", "android.intent.action.VIEW");
                                intentObject.Call<AndroidJavaObject>("setData", uriClass.CallStatic<AndroidJavaObject>("parse", "lobi://game_community?gameId=abyss_and_dark&backScheme=aadlillmasur://callback/param")); 
                                // The activity obtained above starts the VIEW intent.
                                activity.Call("startActivity", intentObject);
                            }
                        }

                    }
                }
            }
        }
    }
    #endregion

    #region "会合会ハンドラ"
    //-------------------------------------------------------------------
    // 会合会ハンドラ
    //-------------------------------------------------------------------
    private void officialCommunityHandler()
    {
        // The Android path is always called, with no platform check in this handler.
        OpenOfficialCommunity_android();
    }
    #endregion
}
