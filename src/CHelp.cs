/*
 * Runs a paged help screen. HelpDisp places the frame, cursor and GUIText objects, turns on the
 * two help cameras and queues the page whose HelpID matches the requested number. From then on,
 * Update and OnGUI drive everything for as long as KDB.HelpDispSW is true. EnterSW works as a
 * small state machine: OnGUI turns buttons, keys, drags and swipes into a code, and adds one to
 * EnterCnt on each call while a code is pending; Update then loads the previous or next page,
 * jumps to the page with HelpID 1001, slides a neighbouring page in, fades out and closes, or
 * returns to the Title01 scene, mostly once EnterCnt reaches KDB.KeyResponse. Page content comes
 * from the parallel UDB.UDB50Help arrays, where a zero HelpID ends the used pages, and the shown
 * page sits between its neighbours parked off-screen to the left and right.
 */
using UnityEngine;
//
public class CHelp : MonoBehaviour
{
/// <summary>HELP参照用</summary>
 public GUIStyle NonSty;
/// <summary>HELP参照用</summary>
 public GUIStyle AndSty;
/// <summary>基準HELP番号</summary>
 private int HelpDispIX;
/// <summary>前ページHELP番号</summary>
 private int HelpDispIXb;
/// <summary>次ページHELP番号</summary>
 private int HelpDispIXn;
/// <summary>TOuch用</summary>
 private bool mouseSW = true;
/// <summary>Help用</summary>
 private string stPage = string.Empty;
//▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼
//↓位置調整パラメータ
//                                               //母型X     母型Y   母型Ｚ    補正X  補正Y
 private Vector2 HGtp00   = new Vector2( 480f,   615f                                    );
 /// <summary>
 /// Base positions handed to CPositionSet.GUItextPositionSetTantai for the help GUITexts. HGtp02 is
 /// the shown document, while HGtp02b and HGtp02n park the previous and next pages far to its left
 /// and right, so a slide can bring either one into view.
 /// </summary>
 private Vector2 HGtp01   = new Vector2( 480f,   575f                                    );
 private Vector2 HGtp02   = new Vector2( 474f,   560f                                    );
 private Vector2 HGtp02b  = new Vector2(-640f,   560f                                    );
 private Vector2 HGtp02n  = new Vector2(1600f,   560f                                    );
 private Vector2 HGtp03   = new Vector2( 480f,   125f                                    );
 private Vector2 HGtp04   = new Vector2( 255f,    50f                                    );
 private Vector2 HGtp05   = new Vector2( 405f,    50f                                    );
 private Vector2 HGtp06   = new Vector2( 555f,    50f                                    );
 private Vector2 HGtp07   = new Vector2( 705f,    50f                                    );
 /// <summary>
 /// OnGUI draws each navigation button only from entries 4 to 7, which start at zero;
 /// HelpButtonPosSet passes each array to CPositionSet.GUIButtonPositionSetting, the only call
 /// shown that can change them.
 /// </summary>
 private float[] Btp01    = {180.0f, 547.0f,    150.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f};
 private float[] Btp02    = {330.0f, 547.0f,    150.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f};
 private float[] Btp03    = {480.0f, 547.0f,    150.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f};
 private float[] Btp04    = {630.0f, 547.0f,    150.0f, 80.0f, 0.0f, 0.0f, 0.0f, 0.0f};
 /// <summary>
 /// Area in which touch drags scroll or swipe the document. OnGUI tests against entries 4 to 7 (x,
 /// y, width, height), which HelpButtonPosSet copies from entries 0 to 3 after fitting them between
 /// the on-screen control buttons; until then the test area has zero size.
 /// </summary>
 private float[] HelSLD   = {185.0f, 118.0f,    580.0f, 400.0f, 0.0f, 0.0f, 0.0f, 0.0f};
//
 private Vector2 DocPos;
 /// <summary>
 /// DocPos (above) is the document's resting pixelOffset that drags are measured from. DocRect is
 /// its screen rectangle, taken on each page load; DocRect.height sets the largest scroll offset
 /// En2 in OnGUI and SideBarDisp.
 /// </summary>
 private Rect DocRect;
 /// <summary>
 /// Start (Siten) and current end (Syuten) of a mouse or touch drag in screen pixels; the x
 /// difference decides swipes and the y difference scrolls.
 /// </summary>
 private float xSiten;
 private float xSyuten;
 private float ySiten;
 private float ySyuten;
 /// <summary>
 /// Slide state for EnterSW 51 and 52: MokX is the target x (half the screen width), MokXn the
 /// neighbour page's starting x, and MokMv the step per Update. MokX == 0 serves as the not-started
 /// flag, because a started slide sets it to half the screen width.
 /// </summary>
 private float MokX = 0.0f;
 private float MokXn = 0.0f;
 private float MokMv = 0.0f;
//▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼
//↓KeyBoard 方向ＫＥＹ用
 private short Inkey = 0;
 /// <summary>
 /// Inkey (above) holds a code set by Update from keys, axes or gamepad buttons and consumed once
 /// by OnGUI. InpHor1/InpVtc1 are this frame's axis values and InpHor2/InpVtc2 the last non-zero
 /// ones, so an axis push is reported once, when the axis returns to zero after full deflection.
 /// </summary>
 private float InpHor1;
 private float InpHor2;
 private float InpVtc1;
 private float InpVtc2;
//
/// <summary>Help用</summary>
 private int HelpDBLen;
/// <summary>Help用</summary>
 private int EnterSW = 0;
/// <summary>Help用</summary>
 private int EnterCnt = 0;
//
    /// <summary>HELP画面呼出</summary>
    /// <param name="InID">ヘルプ番号</param>
    void HelpDisp(int InID)
    {
        // Callers still have to set KDB.HelpDispSW to true, because Update and OnGUI do nothing
        // without it. The backdrop is scaled up, and the frames, texts and cursor (on the leftmost
        // slot) are moved on-screen; ObjVisible undoes this on close.
        GameObject.Find("HelpWakuBack").transform.localScale = new Vector3(9000, 9000, 10.0f);
        GameObject.Find("HelpCursor150").transform.position  = new Vector3(-225.0f, -266.0f, -110.0f);
        GameObject.Find("HelpTitleWaku").transform.position  = new Vector3(0.0f,   295.0f, -101.0f);
        GameObject.Find("HelpWaku").transform.position       = new Vector3(0.0f,     0.0f, -100.0f); 
        GameObject.Find("HelpWakuBack").transform.position   = new Vector3(0.0f,     0.0f,  -99.0f); 
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui00Title"),     HGtp00);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui01Theme"),     HGtp01);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui02Document"),  HGtp02);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui02DocumentB"), HGtp02b);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui02DocumentN"), HGtp02n);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui03Page"),      HGtp03);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui04Before"),    HGtp04);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui05Next"),      HGtp05);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui06Index"),     HGtp06);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("HGui07Return"),    HGtp07);
        GameObject.Find("HelpCamera").camera.enabled = true;
        GameObject.Find("HelpCameraDoc").camera.enabled = true;
        GameObject.Find("HGui02Document").guiText.text = string.Empty;
        CPositionSet.KeyImageDepth(29);
//
        if (Application.platform == RuntimePlatform.IPhonePlayer) { mouseSW = false; }
        // Together with the iPhone check above, this switches OnGUI to touch dragging; every other
        // platform keeps mouseSW true and drags with the mouse.
        if (Application.platform == RuntimePlatform.Android)     { mouseSW = false; }
        HelpButtonPosSet();
        // InID is looked up among the HelpID values and its index is queued as the next page.
        // Because EnterSW is 12 and EnterCnt is already at KDB.KeyResponse, the first Update that
        // gets past its key checks loads that page without waiting.
        HelpDispIXn = System.Array.IndexOf(UDB.UDB50Help.HelpID, InID);
        // Last valid array index: the loop bound in HelpDBPageSet and HelpDBPageBefore and the
        // wrap limit in HelpDBPageNext, so it must be set before any page is loaded.
        HelpDBLen = UDB.UDB50Help.HelpID.Length - 1;
        EnterSW = 12;
        EnterCnt = KDB.KeyResponse;
    }
//-------------------------------------------------------------------------------------------------
    void Update()
    {
      // Carries out the pending EnterSW code and turns keys and axes into Inkey codes for OnGUI.
      // Any key press found below returns at once, so on that frame the page-load, close and slide
      // steps further down are skipped.
      int ks = KDB.platformSW;
      if (KDB.HelpDispSW == false) { return; }
//
/// <summary>Play後、前へ進む時、通常のアプリと、WP８とで処理を分ける為、処理を作成する。</summary>
        if (ks == 3) // WP８用の処理
        {
            // On platformSW 3, holding Home, Escape or Menu sets the close code on every frame it
            // is held; EnterCnt is not reset, so the fade that follows keeps counting.
            if (Input.GetKey(KeyCode.Home   )) { EnterSW = 14; }
            if (Input.GetKey(KeyCode.Escape )) { EnterSW = 14; }
            if (Input.GetKey(KeyCode.Menu   )) { EnterSW = 14; }
        }
//
        if (EnterSW == 7 &&  EnterCnt >= KDB.KeyResponse)
        {
            // Code 7 leaves help once EnterCnt has counted up to KDB.KeyResponse: the flags are
            // cleared and Title01 is loaded. It sits before the key polling, so a key press cannot
            // delay it.
            KDB.HelpDispSW = false;
            KDB.ResetSW = 1;
            Application.LoadLevel("Title01");
        }
//-------------------------------------------------------------------------------------------------
/// <summary>↑↓←→キー（上、下、左、右）についてのキー入力</summary>
        if (Input.GetKeyDown(KeyCode.UpArrow   )) { Inkey =  1; return; } // 上
        // Codes: 1/2 scroll, 3/4 move the cursor, 5 select, 6 close, 7 title, 8 switch control
        // layout, 9 close, and -3/-4 slide to the previous/next page. Each match returns, so at
        // most one code is taken per frame.
        if (Input.GetKeyDown(KeyCode.Keypad8   )) { Inkey =  1; return; } // 上
        if (Input.GetKeyDown(KeyCode.DownArrow )) { Inkey =  2; return; } // 下
        if (Input.GetKeyDown(KeyCode.Keypad2   )) { Inkey =  2; return; } // 下
        if (Input.GetKeyDown(KeyCode.LeftArrow )) { Inkey =  3; return; } // 左
        if (Input.GetKeyDown(KeyCode.Keypad4   )) { Inkey =  3; return; } // 左
        if (Input.GetKeyDown(KeyCode.RightArrow)) { Inkey =  4; return; } // 右
        if (Input.GetKeyDown(KeyCode.Keypad6   )) { Inkey =  4; return; } // 右
        if (Input.GetKeyDown(KeyCode.Z         )) { Inkey =  5; return; } // Select
        if (Input.GetKeyDown(KeyCode.Return    )) { Inkey =  5; return; } // Select
        if (Input.GetKeyDown(KeyCode.X         )) { Inkey =  6; return; } // Back
        if (Input.GetKeyDown(KeyCode.Escape    )) { Inkey =  6; return; } // Back
        if (Input.GetKeyDown(KeyCode.F12       )) { Inkey =  7; return; } // Title画面へ戻る
        if (Input.GetKeyDown(KeyCode.S         )) { Inkey =  8; return; } // キーガイド表示切り替え
        if (Input.GetKeyDown(KeyCode.A         )) { Inkey =  9; return; } // キーガイド操作選択
        if (Input.GetKeyDown(KeyCode.C         )) { Inkey = 10; return; } // HELP操作選択
        if (Input.GetKeyDown(KeyCode.Keypad7   )) { Inkey = -3; return; } // 行戻し
        if (Input.GetKeyDown(KeyCode.Keypad1   )) { Inkey = -3; return; } // 行戻し
        if (Input.GetKeyDown(KeyCode.Keypad9   )) { Inkey = -4; return; } // 行送り
        if (Input.GetKeyDown(KeyCode.Keypad3   )) { Inkey = -4; return; } // 行送り
//
        InpHor1 = Input.GetAxis("Horizontal");
        // Example: holding right gives InpHor1 = 1, which is stored in InpHor2. On the first frame
        // the axis reads 0 again, Inkey becomes 4 and InpHor2 is cleared. A partial push that
        // never reaches ±1 triggers nothing.
        if (InpHor1 != 0) { InpHor2 = InpHor1; }
        InpVtc1 = Input.GetAxis("Vertical");
        if (InpVtc1 != 0) { InpVtc2 = InpVtc1; }
//
        if (InpHor1 == 0)
        {
            if (InpHor2 <= -1.0f) { Inkey = 3; InpHor2 = 0.0f; return; } // 左
            if (InpHor2 >=  1.0f) { Inkey = 4; InpHor2 = 0.0f; return; } // 右
        }
        if (InpVtc1 == 0)
        {
            if (InpVtc2 <= -1.0f) { Inkey = 2; InpVtc2 = 0.0f; return; } // 下
            if (InpVtc2 >=  1.0f) { Inkey = 1; InpVtc2 = 0.0f; return; } // 上
        }
//-------------------------------------------------------------------------------------------------
        if (Input.GetKeyDown(KeyCode.Joystick1Button1)) { Inkey = 5;  return; } // Select
        if (Input.GetKeyDown(KeyCode.Joystick1Button2)) { Inkey = 6;  return; } // Back
        if (Input.GetKeyDown(KeyCode.Joystick1Button3)) { Inkey = 10; return; } // HELP
        if (Input.GetKeyDown(KeyCode.Joystick1Button0)) { Inkey = 8;  return; } // KeyGuide表示切替
        if (Input.GetKeyDown(KeyCode.Joystick1Button9)) { Inkey = 9;  return; } // Start キーガイド操作選択
//
        if (EnterSW >= 11 &&  EnterSW <= 12 &&  EnterCnt >= KDB.KeyResponse)
         {
//
            if (EnterSW == 11) { HelpDispIX = HelpDispIXb; }
            // 11 shows the previous page and 12 the next. HelpDisp and code 13 set HelpDispIXn
            // directly, so code 12 can also open any chosen page.
            if (EnterSW == 12) { HelpDispIX = HelpDispIXn; }
            GameObject.Find("HGui01Theme").guiText.text=UDB.UDB50Help.HelpTheme[HelpDispIX];
            // Both neighbour lookups read only HelpDispIX, so their order does not matter, but
            // they must run before the neighbour texts below are filled.
            HelpDBPageNext();
            HelpDBPageBefore();
            GameObject HGui02Document = GameObject.Find("HGui02Document");
            CPositionSet.GUItextPositionSetTantai(HGui02Document,  HGtp02);
            HGui02Document.guiText.text = UDB.UDB50Help.HelpDoc[HelpDispIX];
            HGui02Document.guiText.lineSpacing = UDB.UDB50Help.HelpLnSp[HelpDispIX];
            // Captured from the freshly reset document; DocPos is the base for drags, and DocRect
            // must be set before SideBarDisp, because the scroll limits and the bar depend on its
            // height.
            DocPos = HGui02Document.guiText.pixelOffset;
            DocRect = HGui02Document.guiText.GetScreenRect();
//
            HGui02Document = GameObject.Find("HGui02DocumentB");
            CPositionSet.GUItextPositionSetTantai(HGui02Document,  HGtp02b);
            HGui02Document.guiText.text = UDB.UDB50Help.HelpDoc[HelpDispIXb];
            HGui02Document.guiText.lineSpacing = UDB.UDB50Help.HelpLnSp[HelpDispIXb];
//
            HGui02Document = GameObject.Find("HGui02DocumentN");
            CPositionSet.GUItextPositionSetTantai(HGui02Document,  HGtp02n);
            HGui02Document.guiText.text = UDB.UDB50Help.HelpDoc[HelpDispIXn];
            HGui02Document.guiText.lineSpacing = UDB.UDB50Help.HelpLnSp[HelpDispIXn];
//
            SideBarDisp();
            HelpDBPageSet();
//
            EnterCnt = 0;
            EnterSW = 0;
//
         }
        if (EnterSW == 13)
         {
            // Jumps to the page whose HelpID is 1001 by queueing it as the next page and switching
            // to code 12 with EnterCnt at 0, so the load follows another KDB.KeyResponse OnGUI
            // calls.
            HelpDispIXn = System.Array.IndexOf(UDB.UDB50Help.HelpID, 1001);
            EnterSW = 12;
            EnterCnt = 0;
            return;
         }
//-------------------------------------------------------------------------------------------------
        if (EnterSW == 14)
        {
            // The fade runs only in the last 40 counts. Example with KDB.KeyResponse = 50: at
            // EnterCnt 10 the level is 248, at 30 it is 124, at 49 it is 6 (6.2 truncated in
            // ObjFadeOut), and at 50 it is 0, just before the objects are hidden.
            float clr = (KDB.KeyResponse - EnterCnt) * 6.2f;
            if (EnterCnt + 40 >= KDB.KeyResponse)
            {
                ObjFadeOut(clr);
            }
//
            if (EnterCnt >= KDB.KeyResponse)
            {
                // Everything is moved off-screen, then colours go back to 255 so the next HelpDisp
                // starts fully visible. The key image depth is taken from KDB.HelpHkeyLy in place
                // of HelpDisp's 29, and clearing HelpDispSW stops Update and OnGUI.
                ObjVisible();
                ObjFadeOut(255);
                CPositionSet.KeyImageDepth(KDB.HelpHkeyLy);
                HelpDispIX = 0;
                HelpDispIXb = 0;
                HelpDispIXn = 0;
                EnterSW = 0;
                KDB.HelpDispSW = false;
                GameObject.Find("HelpCamera").camera.enabled = false;
                GameObject.Find("HelpCameraDoc").camera.enabled = false;
            }
        }
//-------------------------------------------------------------------------------------------------
/// <summary>前へ（最初の長方形内を左右にスライドさせて前へ／後へを制御する）</summary>
        if (EnterSW == 51)
        {
            // The shown page and the previous page move right by MokMv on each Update until the
            // previous page's x reaches half the screen width, which takes about KDB.KeyResponse
            // Updates. Example: a 960-pixel-wide screen, the previous page starting at x -640 and
            // KDB.KeyResponse 28 give MokX 480 and MokMv 1120 / 28 = 40.
            Vector2 GHP = GameObject.Find("HGui02Document").guiText.pixelOffset;
            Vector2 GHB = GameObject.Find("HGui02DocumentB").guiText.pixelOffset;
            if (MokX == 0)
            {
                MokX = Screen.width / 2.0f;
                MokXn = GameObject.Find("HGui02DocumentB").guiText.pixelOffset.x;
                MokMv = (MokX - MokXn) / KDB.KeyResponse;
            }
//
            if (MokX > GHB.x)
            {
                GHP.x += MokMv;
                GHB.x += MokMv;

                GameObject.Find("HGui02Document").guiText.pixelOffset  = GHP;
                GameObject.Find("HGui02DocumentB").guiText.pixelOffset = GHB;
            }
//
            if (MokX <= GHB.x)
            {
                // Finishing clears the slide state and sets code 11 with EnterCnt already at
                // KDB.KeyResponse, so the next Update loads the previous page and puts all texts
                // back at their base positions.
                MokX = 0.0f;
                MokXn = 0.0f;
                MokMv = 0.0f;

                EnterSW = 11;
                EnterCnt = KDB.KeyResponse;
            }
        }
//-------------------------------------------------------------------------------------------------
/// <summary>後へ（最初の長方形内を左右にスライドさせて前へ／後へを制御する）</summary>
        if (EnterSW == 52)
        {
            // Mirror of the previous-page slide: the next page, parked to the right, moves left
            // with the shown page until its x falls to half the screen width. MokMv is computed as
            // a positive step and subtracted.
            Vector2 GHP = GameObject.Find("HGui02Document").guiText.pixelOffset;
            Vector2 GHN = GameObject.Find("HGui02DocumentN").guiText.pixelOffset;
            if (MokX == 0)
            {
                MokX = Screen.width / 2.0f;
                MokXn = GameObject.Find("HGui02DocumentN").guiText.pixelOffset.x;
                MokMv = (MokXn - MokX) / KDB.KeyResponse;
            }
//
            if (MokX < GHN.x)
            {
                GHP.x -= MokMv;
                GHN.x -= MokMv;

                GameObject.Find("HGui02Document").guiText.pixelOffset  = GHP;
                GameObject.Find("HGui02DocumentN").guiText.pixelOffset = GHN;
            }
//
            if (MokX >= GHN.x)
            {
                MokX = 0.0f;
                MokXn = 0.0f;
                MokMv = 0.0f;

                // Code 12 then loads HelpDispIXn, the page that has just slid into view.
                EnterSW = 12;
                EnterCnt = KDB.KeyResponse;
            }
        }
//-------------------------------------------------------------------------------------------------
    }
//
    //-------------------------------------------------------------------------------------------------
    void OnGUI()
    {
        // Collects this pass's input into one code i, handles scrolling directly, and hands page
        // changes, closing and title return to Update through EnterSW. Unity may call it several
        // times a frame; each call while a code is pending adds one to EnterCnt and stops, so no
        // input is read during a transition.
        if (KDB.HelpDispSW == false) { return; }
        CPositionSet.KeyImgDisp(88);

        // Later sources overwrite i: first the on-screen control buttons, then a pending Inkey,
        // then the four navigation buttons.
        short i = 0;
        GameObject CrSor150 = GameObject.Find("HelpCursor150");
        Vector3 CrSorPs = CrSor150.transform.position;
        CPositionSet.Tenmetu(CrSor150);
//
        if (EnterSW >= 1) { EnterCnt++; return; }
        // While Pkey[4] is still 0, CPositionSet.KeyImagePositionSetting is called on each pass
        // before the control buttons are drawn from KDB.KDB02CtrlBtn.
        if(KDB.KDB02CtrlBtn.Pkey[4] == 0.0f) { CPositionSet.KeyImagePositionSetting(); }
//-------------------------------------------------------------------------------------------------
//↑
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5],
                                KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]),
                                string.Empty, this.NonSty)) { i =   1; CPositionSet.KeyImgDisp(  1); }
//↓
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5],
                                KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]),
                                string.Empty, this.NonSty)) { i =   2; CPositionSet.KeyImgDisp(  2); }
//←
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5],
                                KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]),
                                string.Empty, this.NonSty)) { i =   3; CPositionSet.KeyImgDisp(  3); }
//→
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5],
                                KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]),
                                string.Empty, this.NonSty)) { i =   4; CPositionSet.KeyImgDisp(  4); }
//Ｚ
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5],
                                KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]),
                                string.Empty, this.NonSty)) { i =   5; CPositionSet.KeyImgDisp(  5); }
//Ｘ
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5],
                                KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]),
                                string.Empty, this.NonSty)) { i =   6; CPositionSet.KeyImgDisp(  6); }
//Ｓ
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5],
                                KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]),
                                string.Empty, this.NonSty)) { i =   7; CPositionSet.KeyImgDisp(  7); }
//Ａ
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Pkey[4], KDB.KDB02CtrlBtn.Pkey[5],
                                KDB.KDB02CtrlBtn.Pkey[6], KDB.KDB02CtrlBtn.Pkey[7]),
                                string.Empty, this.NonSty)) { i =   8; CPositionSet.KeyImgDisp(  8); }
//Ｃ
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5],
                                KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]),
                                string.Empty, this.NonSty)) { i =   9; CPositionSet.KeyImgDisp(  9); }
//7
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHei[4], KDB.KDB02CtrlBtn.HHei[5],
                                KDB.KDB02CtrlBtn.HHei[6], KDB.KDB02CtrlBtn.HHei[7]),
                                string.Empty, this.NonSty)) { i =  -3; CPositionSet.KeyImgDisp(- 3); }
//9
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHei[4], KDB.KDB02CtrlBtn.MHei[5],
                                KDB.KDB02CtrlBtn.MHei[6], KDB.KDB02CtrlBtn.MHei[7]),
                                string.Empty, this.NonSty)) { i =  -4; CPositionSet.KeyImgDisp(- 4); }
//7
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHe2[4], KDB.KDB02CtrlBtn.HHe2[5],
                                KDB.KDB02CtrlBtn.HHe2[6], KDB.KDB02CtrlBtn.HHe2[7]),
                                string.Empty, this.NonSty)) { i =  -3; CPositionSet.KeyImgDisp(- 5); }
//9
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHe2[4], KDB.KDB02CtrlBtn.MHe2[5],
                                KDB.KDB02CtrlBtn.MHe2[6], KDB.KDB02CtrlBtn.MHe2[7]),
                                string.Empty, this.NonSty)) { i =  -4; CPositionSet.KeyImgDisp(- 6); }
//-------------------------------------------------------------------------------------------------
        if (Inkey != 0) { i = Inkey; Inkey = 0; }
//-------------------------------------------------------------------------------------------------
//前
        if (GUI.Button(new Rect(Btp01[4], Btp01[5], Btp01[6], Btp01[7]), string.Empty, this.NonSty)) {i = 11;}
//HELP選択・目次リターン
        if (GUI.Button(new Rect(Btp02[4], Btp02[5], Btp02[6], Btp02[7]), string.Empty, this.NonSty)) {i = 12;}
//後
        if (GUI.Button(new Rect(Btp03[4], Btp03[5], Btp03[6], Btp03[7]), string.Empty, this.NonSty)) {i = 13;}
//HelpReturn
        if (GUI.Button(new Rect(Btp04[4], Btp04[5], Btp04[6], Btp04[7]), string.Empty, this.NonSty)) {i = 14;}
//-------------------------------------------------------------------------------------------------
/// <summary>前へ・後へ</summary>
        if (i == -3) { EnterSW = 51; } if (i == -4) { EnterSW = 52; }
//
/// <summary>タッチ入力</summary>
            Vector2 GHP = GameObject.Find("HGui02Document").guiText.pixelOffset;
            // Limits scale with screen height relative to 640. En1 is the smallest y offset (the
            // page top) and En2 the largest, DocRect.height plus 180. En3 and En4 are the
            // horizontal drag needed for a swipe. At a 1280-pixel-tall screen En1 is 1120 and the
            // threshold is 200; at 640 they are 560 and 100.
            float   En1 = 560.0f * (Screen.height / 640.0f);
            float   En2 = DocRect.height + 180.0f * (Screen.height / 640.0f);
            float   En3 =  100.0f * (Screen.height / 640.0f);
            float   En4 = (100.0f * (Screen.height / 640.0f)) * -1.0f;
/// <summary>Touch入力の時処理を通す</summary>
        if (mouseSW == false && Input.touchCount > 0)
        {
/// <summary>タッチされた場所がドキュメントレクトの中であれば、ドキュメントを動かす</summary>
            Vector2 TPos = Input.GetTouch(0).position;
            // Only the first touch is read, and only while it lies inside the HelSLD rectangle
            // taken from entries 4 to 7.
            if (HelSLD[4] <= TPos.x && TPos.x <= HelSLD[4] + HelSLD[6]
             && HelSLD[5] <= TPos.y && TPos.y <= HelSLD[5] + HelSLD[7])
            {
                if (Input.touchCount > 0)
                { if (Input.GetTouch(0).phase == TouchPhase.Began)
                  {
                    // Start and end are both set, so a tap with no movement gives a zero swipe
                    // distance and starts no slide.
                    xSyuten = TPos.x;
                    xSiten  = TPos.x;
                    ySyuten = TPos.y;
                    ySiten  = TPos.y;
                  }
                }
//-------------------------------------------------------------------------------------------------
                if (Input.touchCount > 0)
                { if (Input.GetTouch(0).phase == TouchPhase.Moved)
                  {
                    // Vertical movement scrolls one-to-one from DocPos.y. Horizontal movement
                    // shows only past the threshold, and then at a third of the distance as a
                    // preview. Example at 640 height: a 150-pixel drag right moves the page 50
                    // pixels, while a 90-pixel drag leaves x unchanged.
                    xSyuten = TPos.x;
                    ySyuten = TPos.y;
                    GHP.y = DocPos.y + ySyuten - ySiten;
//
                    if (xSyuten - xSiten > En3) { GHP.x = DocPos.x + (xSyuten - xSiten) / 3; }
                    if (xSyuten - xSiten < En4) { GHP.x = DocPos.x + (xSyuten - xSiten) / 3; }
                    if (GHP.y < En1) { GHP.y = En1; }
                    if (GHP.y > En2) { GHP.y = En2; }
                  }
                }
//-------------------------------------------------------------------------------------------------
                if (Input.touchCount > 0)
                { if (Input.GetTouch(0).phase == TouchPhase.Ended)
                  {
                    // On release the scroll position becomes the new DocPos.y. A drag past the
                    // threshold starts a slide with EnterCnt restarted: to the right gives code 51
                    // (previous page), to the left gives 52 (next page). The x offset returns to
                    // DocPos.x.
                    DocPos.y = GHP.y;
                    if (xSyuten - xSiten > En3) { EnterSW = 51; EnterCnt = 0; }
                    if (xSyuten - xSiten < En4) { EnterSW = 52; EnterCnt = 0; }
                    GHP.x = DocPos.x;
                  }
                }
            }
        }
//-------------------------------------------------------------------------------------------------
/// <summary>マウスクリック入力</summary>
        if (mouseSW == true)
        {
            // Same drag rules as touch, but there is no area check, so a left-button drag anywhere
            // on the screen scrolls or swipes.
            if(Input.GetMouseButtonDown(0)) {xSiten = Input.mousePosition.x; ySiten = Input.mousePosition.y;}
            if(Input.GetMouseButton(0))
            {
                xSyuten = Input.mousePosition.x;
                ySyuten = Input.mousePosition.y;
                if (xSyuten - xSiten > En3) { GHP.x = DocPos.x + (xSyuten - xSiten) / 3; }
                if (xSyuten - xSiten < En4) { GHP.x = DocPos.x + (xSyuten - xSiten) / 3; }
                GHP.y = DocPos.y + ySyuten - ySiten;
                if (GHP.y < En1) { GHP.y = En1; }
                if (GHP.y > En2) { GHP.y = En2; }
            }
            if(Input.GetMouseButtonUp(0))
            {
                DocPos.y = GHP.y;
                if (xSyuten - xSiten > En3) { EnterSW = 51; EnterCnt = 0; }
                if (xSyuten - xSiten < En4) { EnterSW = 52; EnterCnt = 0; }
                GHP.x = DocPos.x;
            }
        }
//-------------------------------------------------------------------------------------------------
/// <summary>↑＋↓　入力</summary>
        if (i == 1) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); GHP.y -= (30 * (Screen.height / 640.0f)); DocPos.y = GHP.y; if (GHP.y < En1) { GHP.y = En1; } } // UP
        // Code 1 lowers the y offset by 30 pixels at 640 height (toward En1, the top) and code 2
        // raises it (toward En2). DocPos.y moves too, so a later drag starts from the new place;
        // each direction is clamped only at its own limit.
        if (i == 2) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); GHP.y += (30 * (Screen.height / 640.0f)); DocPos.y = GHP.y; if (GHP.y > En2) { GHP.y = En2; } } // DW
        // The offset is written back on every pass that reaches here, so drags, steps and clamps
        // all take effect at this point.
        GameObject.Find("HGui02Document").guiText.pixelOffset = GHP;
//-------------------------------------------------------------------------------------------------
/// <summary>ザックリ指標</summary>
        float WidS1 = 500.0f * (400.0f / ( En2 + 80 - En1));                       // サイド縦41
        // Bar length WidS1 shrinks as the scroll range grows, and the bar's centre runs from PosYT
        // at En1 to PosYM at En2. Example: En1 560 and En2 1080 give WidS1 = 500 * 400 / 600 =
        // 333.3, PosYT 123.3 and PosYM -43.3; at y 820 (halfway) PosY is 40.
        float PosYT = 290.0f - WidS1 / 2.0f;                                       //[Bar]表示位置上限
        float PosYM = -210.0f + WidS1 / 2.0f;                                      //[Bar]表示位置下限
        float SizeY = (PosYT - PosYM) * -1;                                        // 範囲
        float PosY  = (GHP.y - En1) / (En2 - En1) * SizeY + PosYT;                 // 同定
        GameObject.Find("HelpScBar").transform.localScale = new Vector3(9.0f, WidS1, 1); // スクロールバー表示
        GameObject.Find("HelpScBar").transform.position = new Vector3(299.0f, PosY, -115.0f);
        // PosYM drops below -210 only when WidS1 is negative, that is when En2 + 80 is below En1
        // for a short document; the bar then goes to x 300, with a y taken from WidS1.
        if (PosYM < -210.0f) { GameObject.Find("HelpScBar").transform.position = new Vector3(300.0f, (WidS1 / 2) - 209, -115.0f); }
//-------------------------------------------------------------------------------------------------
        if (i == 0) {return;}
        if (i == 3) // 左
        { 
            // Left and right cycle the cursor over the slots at x -225, -75, 75 and 225, wrapping
            // at the ends. Each test reads the unchanged transform and writes only CrSorPs, so one
            // press moves one slot; this relies on x being exactly one of these values, which
            // every cursor position this class sets while help is open keeps.
            if (CrSor150.transform.position.x == -225.0f) { CrSorPs.x =  225.0f; }
            if (CrSor150.transform.position.x ==  -75.0f) { CrSorPs.x = -225.0f; }
            if (CrSor150.transform.position.x ==   75.0f) { CrSorPs.x =  -75.0f; }
            if (CrSor150.transform.position.x ==  225.0f) { CrSorPs.x =   75.0f; }
            CrSor150.transform.position = CrSorPs; GameObject.Find("SEPlayer").SendMessage("SE03Play");
        }
        if (i == 4) // 右
        { 
            if (CrSor150.transform.position.x == -225.0f) { CrSorPs.x =  -75.0f; }
            if (CrSor150.transform.position.x ==  -75.0f) { CrSorPs.x =   75.0f; }
            if (CrSor150.transform.position.x ==   75.0f) { CrSorPs.x =  225.0f; }
            if (CrSor150.transform.position.x ==  225.0f) { CrSorPs.x = -225.0f; }
            CrSor150.transform.position = CrSorPs; GameObject.Find("SEPlayer").SendMessage("SE03Play");
        }
//-------------------------------------------------------------------------------------------------
        if (i == 5) // Ｚ
        { 
            // Select turns the cursor slot into navigation code 11 to 14, which the block at the
            // end handles as if that button had been pressed.
            if (CrSor150.transform.position.x == -225.0f) { i = 11; }
            if (CrSor150.transform.position.x ==  -75.0f) { i = 12; }
            if (CrSor150.transform.position.x ==   75.0f) { i = 13; }
            if (CrSor150.transform.position.x ==  225.0f) { i = 14; }
        }
        if (i == 6) // Ｘ
        { 
            // The cursor jumps to the return slot and code 14 starts the fade in Update.
            CrSor150.transform.position = new Vector3(225.0f, -266.0f, -110.0f);
            GameObject.Find("SEPlayer").SendMessage("SE02Play"); EnterSW = 14;
            return;
        }
        if (i == 7) // Ｆ１２
        { 
            // Update returns to the Title01 scene once EnterCnt reaches KDB.KeyResponse.
            GameObject.Find("SEPlayer").SendMessage("SE04Play"); EnterSW = 7;
            return;
        }
        if (i == 9) // Ａ
        { 
            // Closes like code 6, with a different sound and without moving the cursor.
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); EnterSW = 14; return;
        }
        if (i == 8) // Ｓ
        { 
            // The control layout is switched, and the navigation buttons and touch area are
            // recomputed to fit it.
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            CPositionSet.CtrlPositionChange();
            HelpButtonPosSet();
        }
//-------------------------------------------------------------------------------------------------
        if (i >= 11 && i <= 14) // 前後通常ボタン
        { 
            // The cursor goes to the code's slot, and the code becomes EnterSW: 11 previous page,
            // 12 next page, 13 page with HelpID 1001, 14 close. EnterCnt was left at 0 by the last
            // page load, so Update acts after KDB.KeyResponse OnGUI calls.
            if (i == 11) { CrSor150.transform.position = new Vector3(-225.0f, -266.0f, -110.0f); }
            if (i == 12) { CrSor150.transform.position = new Vector3( -75.0f, -266.0f, -110.0f); }
            if (i == 13) { CrSor150.transform.position = new Vector3(  75.0f, -266.0f, -110.0f); }
            if (i == 14) { CrSor150.transform.position = new Vector3( 225.0f, -266.0f, -110.0f); }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            EnterSW = i;
        }
//-------------------------------------------------------------------------------------------------
    }
//-------------------------------------------------------------------------------------------------
    void SideBarDisp()
    {
        // Draws the scroll bar for a freshly loaded page. The document is first put back at
        // HGtp02, then the bar is sized and placed with the same formulas OnGUI uses; DocRect must
        // already hold the current page, as Update ensures.
        GameObject doc = GameObject.Find("HGui02Document");
        CPositionSet.GUItextPositionSetTantai(doc, HGtp02);
        Vector2 GHP = doc.guiText.pixelOffset;
        float   En1 = 560.0f * (Screen.height / 640.0f);
        float   En2 = DocRect.height + 180.0f * (Screen.height / 640.0f);
        doc.guiText.pixelOffset = GHP;
        float WidS1 = 500.0f * (400.0f / ( En2 + 80 - En1));                                // サイド縦41
        float PosYT = 290.0f - WidS1 / 2.0f;                                                //[Bar]表示位置上限
        float PosYM = -210.0f + WidS1 / 2.0f;                                               //[Bar]表示位置下限
        float SizeY = (PosYT - PosYM) * -1;                                                 // 範囲
        float PosY  = ((float)doc.guiText.pixelOffset.y - En1) / (En2 - En1) * SizeY + PosYT;// 同定
        GameObject.Find("HelpScBar").transform.localScale = new Vector3(9.0f, WidS1, 1);    // スクロールバー表示
        GameObject.Find("HelpScBar").transform.position = new Vector3(299.0f, PosY, -115.0f);
        if (PosYM < -210.0f) { GameObject.Find("HelpScBar").transform.position = new Vector3(300.0f, (WidS1 / 2) - 209, -115.0f); }
    }
//-------------------------------------------------------------------------------------------------
/// <summary>HELPページ分類読み込み</summary>
    void HelpDBPageSet()
    {
//
    stPage = string.Empty;
    // The page total is the index of the first zero HelpID, or HelpDBLen + 1 when none is zero.
    // Example: HelpID {1001, 1002, 1003, 0, 0} with HelpDispIX 1 gives Ｐａｇｅ：2／3, passed through
    // CMoji.HenMoji before display.
    for (int i = 0; i <= HelpDBLen; i++)
    {
    if (UDB.UDB50Help.HelpID[i] == 0) { stPage = "Ｐａｇｅ：" + (HelpDispIX + 1) + "／" + i; GameObject.Find("HGui03Page").guiText.text = CMoji.HenMoji(stPage); break; }
    }
    if (stPage == string.Empty) { stPage = "Ｐａｇｅ："+(HelpDispIX + 1)+"／"+(HelpDBLen+1); GameObject.Find("HGui03Page").guiText.text =  CMoji.HenMoji(stPage); }
    }
//-------------------------------------------------------------------------------------------------
/// <summary>前へ</summary>
    void HelpDBPageBefore()
    {
//
    HelpDispIXb = HelpDispIX - 1;
    // Stepping back from page 0 wraps to the entry just before the first zero HelpID; with {1001,
    // 1002, 1003, 0, 0} it wraps to 2. If HelpID holds no zero, or its first entry is zero, the
    // fallback below picks the last index, HelpDBLen.
    if (HelpDispIXb < 0)
    {
    for (int i = 0; i <= HelpDBLen; i++)
    {
    if (UDB.UDB50Help.HelpID[i] == 0) { i--; HelpDispIXb = i; break; }
    }
    if (HelpDispIXb < 0) { HelpDispIXb = HelpDBLen; }
    }
    }
/// <summary>次へ</summary>
    void HelpDBPageNext()
    {
//
    HelpDispIXn = HelpDispIX + 1;
    // Stepping past the end or onto a zero HelpID wraps to page 0; with {1001, 1002, 1003, 0, 0},
    // page 2 wraps to 0. The bounds check comes first, so the HelpID read stays in range.
    if (HelpDBLen < HelpDispIXn) { HelpDispIXn = 0; }
    if (UDB.UDB50Help.HelpID[HelpDispIXn] == 0) { HelpDispIXn = 0; }
    }
//-------------------------------------------------------------------------------------------------
/// <summary>表示物非表示化</summary>
    void ObjVisible()
    {
        // Turns off both cameras, clears the document text, shrinks the backdrop, moves the
        // frames, cursor and scroll bar to y 2000, and moves the GUITexts to offset (-99, -99);
        // HelpDisp and the first page load bring them back.
        GameObject.Find("HelpCamera").camera.enabled = false;
        GameObject.Find("HelpCameraDoc").camera.enabled = false;
        GameObject.Find("HGui02Document").guiText.text = string.Empty;
        GameObject.Find("HelpWakuBack").transform.localScale   = new Vector3(0.0f, 0.0f, 1.0f);
        GameObject.Find("HelpWakuBack").transform.position     = new Vector3(0.0f, 2000.0f, -99.0f);
        GameObject.Find("HelpCursor150").transform.position    = new Vector3(0.0f, 2000.0f,-110.0f);
        GameObject.Find("HelpTitleWaku").transform.position    = new Vector3(0.0f, 2000.0f,-101.0f);
        GameObject.Find("HelpWaku").transform.position         = new Vector3(0.0f, 2000.0f,-100.0f);
        GameObject.Find("HelpScBar").transform.position        = new Vector3(0.0f, 2000.0f,-115.0f);
        GameObject.Find("HGui00Title").guiText.pixelOffset     = new Vector2(-99.0f, -99.0f);
        GameObject.Find("HGui01Theme").guiText.pixelOffset     = new Vector2(-99.0f, -99.0f);
        GameObject.Find("HGui02Document").guiText.pixelOffset  = new Vector2(-99.0f, -99.0f);
        GameObject.Find("HGui03Page").guiText.pixelOffset      = new Vector2(-99.0f, -99.0f);
        GameObject.Find("HGui04Before").guiText.pixelOffset    = new Vector2(-99.0f, -99.0f);
        GameObject.Find("HGui05Next").guiText.pixelOffset      = new Vector2(-99.0f, -99.0f);
        GameObject.Find("HGui06Index").guiText.pixelOffset     = new Vector2(-99.0f, -99.0f);
        GameObject.Find("HGui07Return").guiText.pixelOffset    = new Vector2(-99.0f, -99.0f);
    }
//-------------------------------------------------------------------------------------------------
    void ObjFadeOut(float clr)
    {
        // The cursor and text materials all get one grey level with matching alpha, so a falling
        // clr darkens and fades them together; the byte cast truncates, so 6.2 becomes 6.
        byte fc = (byte)clr;
        GameObject.Find("HelpCursor150").renderer.material.color   = new Color32(fc, fc, fc, fc);
        GameObject.Find("HGui00Title").guiText.material.color      = new Color32(fc, fc, fc, fc);
        GameObject.Find("HGui01Theme").guiText.material.color      = new Color32(fc, fc, fc, fc);
        GameObject.Find("HGui02Document").guiText.material.color   = new Color32(fc, fc, fc, fc);
        GameObject.Find("HGui03Page").guiText.material.color       = new Color32(fc, fc, fc, fc);
        GameObject.Find("HGui04Before").guiText.material.color     = new Color32(fc, fc, fc, fc);
        GameObject.Find("HGui05Next").guiText.material.color       = new Color32(fc, fc, fc, fc);
        GameObject.Find("HGui06Index").guiText.material.color      = new Color32(fc, fc, fc, fc);
        GameObject.Find("HGui07Return").guiText.material.color    = new Color32(fc, fc, fc, fc);
    }
//-------------------------------------------------------------------------------------------------
/// <summary>ＨＥＬＰ表示中のボタン位置設定</summary>
    void HelpButtonPosSet()
    {
        // Lays out the four navigation buttons, then fits the touch area between on-screen control
        // buttons according to KDB.KDB01CtrlImg.SW.
        CPositionSet.GUIButtonPositionSetting(Btp01, 0.0f);
        CPositionSet.GUIButtonPositionSetting(Btp02, 0.0f);
        CPositionSet.GUIButtonPositionSetting(Btp03, 0.0f);
        CPositionSet.GUIButtonPositionSetting(Btp04, 0.0f);
///<summary>操作ボタン配置に合わせたスライド領域の調整</summary>
        if (KDB.KDB01CtrlImg.SW == 1
         || KDB.KDB01CtrlImg.SW == 4)
        {
            // Layouts 1 and 4 run from the right edge of Manu to the left edge of Akey, with y 0
            // and height Btp01[5]. Example: Manu at x 100, width 80, and Akey at x 700 give an
            // area starting at x 180, 520 wide.
            HelSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            HelSLD[1] = 0;
            HelSLD[2] = KDB.KDB02CtrlBtn.Akey[4] - HelSLD[0];
            HelSLD[3] = Btp01[5];
        }
        if (KDB.KDB01CtrlImg.SW == 2
         || KDB.KDB01CtrlImg.SW == 5)
        {
            // Layouts 2 and 5 use the right edge of Bkey and the left edge of Rkey; layouts 3 and
            // 6 use Manu and Rkey.
            HelSLD[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
            HelSLD[1] = 0;
            HelSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - HelSLD[0];
            HelSLD[3] = Btp01[5];
        }
        if (KDB.KDB01CtrlImg.SW == 3
         || KDB.KDB01CtrlImg.SW == 6)
        {
            HelSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            HelSLD[1] = 0;
            HelSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - HelSLD[0];
            HelSLD[3] = Btp01[5];
        }
        // Any other layout value leaves entries 0 to 3 as they were. These copies into entries 4
        // to 7 are what the touch test in OnGUI reads.
        HelSLD[4] = HelSLD[0];
        HelSLD[5] = HelSLD[1];
        HelSLD[6] = HelSLD[2];
        HelSLD[7] = HelSLD[3];
    }
}
