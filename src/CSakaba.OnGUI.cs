/*
 * Runs the per-frame immediate-mode GUI pass of CSakaba. It picks the cursor object for the
 * current screen (CtrlSW) and error state (ErrorSW) and draws invisible buttons over each
 * selectable area. Clicks, on-screen key buttons, the keyboard code in Inkey, mouse wheel, touch
 * drags and horizontal swipes all become one action code, PushSW. Arrow codes 1–4 move cursor
 * objects by fixed 80-unit steps with per-screen wrap-around, skip empty or disabled rows, and
 * scroll list windows through HnListPos, asking Script_Itiran to rebuild them; confirm (5) turns
 * the cursor position into the code a click there would give. Selection codes then place the
 * cursor, play a sound through SEPlayer and store the code in EnterSW, and while EnterSW is at
 * least 1 later passes only count frames and return. The quit dialog (CtrlSW -999) runs on its own
 * path and returns before the shared handling.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour
{
   /// <summary>
   /// Unity can call OnGUI several times per frame (layout, repaint and input events), so each
   /// GUI.Button below is both drawn and hit-tested here. Locals such as PushSW start fresh on
   /// every call, while fields such as EnterSW, HnListPos and the drag coordinates carry state
   /// between calls.
   /// </summary>
   void OnGUI(){

    // Returns before anything is drawn while KDB.HelpDispSW is set, so no buttons exist and no
    // input is read during the help display.
    if (KDB.HelpDispSW) {return;}///640ヘルプ表示中


    // Passes 88 to CPositionSet.KeyImgDisp on every pass; the key buttons further down pass their
    // own codes (1–9, -3…-6) to the same method when pressed.
    CPositionSet.KeyImgDisp(88);



    // Called on every pass regardless of screen or error state; only the help check above can skip
    // it.
    CPositionSet.HelpYudoTenmetu();///640遊導点滅



//------ カーソル移動

 short PushSW=0;
 // Clist records the list layout of the current screen: 0 none, 1 the six-row list, 2 and 3 the
 // ten-slot two-column grid, with 3 also enabling the horizontal swipe. It gates the drag scroll,
 // tap selection and wheel clearing further down.
 short Clist=0;
 // CsGreen is set to 1 only by the menu-style screens (0, 10, 31, 41–48, 51); only then are the
 // status and background buttons drawn and the HaikText label filled.
 short CsGreen=0;
 // CsRed picks the first field of the list rebuild request: 1 gives prefix 2 on screen 2 and 1
 // elsewhere, and screens 21, 24 and 25 set it to 2 for prefix 3.
 short CsRed=1;

 // Chooses the cursor object Cu for this screen; screens without an entry (0, 10, 31, 48 and
 // others) keep Cursor210. Later checks can replace this choice, so the last matching assignment
 // wins.
 GameObject Cu=GameObject.Find("Cursor210");if(CtrlSW== 3) {Cu=GameObject.Find("Cursor580");}
                                            if(CtrlSW==14) {Cu=GameObject.Find("Cursor590");}
                                            if(CtrlSW==16) {Cu=GameObject.Find("Cursor170");}
                                            if(CtrlSW==21) {Cu=GameObject.Find("Cursor580");}
                                            if(CtrlSW==24) {Cu=GameObject.Find("Cursor580");}
                                            if(CtrlSW==25) {Cu=GameObject.Find("Cursor580");}
                                            if(CtrlSW==26) {Cu=GameObject.Find("Cursor170");}
                                            if(CtrlSW==32) {Cu=GameObject.Find("Cursor290");}
                                            if(CtrlSW==33) {Cu=GameObject.Find("Cursor270");}
                                            if(CtrlSW==34) {Cu=GameObject.Find("Cursor270");}
                                            if(CtrlSW==41) {Cu=GameObject.Find("Cursor340");}
                                            if(CtrlSW==42) {Cu=GameObject.Find("Cursor420");}
                                            if(CtrlSW==43) {Cu=GameObject.Find("Cursor420");}
                                            if(CtrlSW==44) {Cu=GameObject.Find("Cursor420");}
                                            if(CtrlSW==45) {Cu=GameObject.Find("Cursor420");}
                                            if(CtrlSW==46) {Cu=GameObject.Find("Cursor140");}
                                            if(CtrlSW==47) {Cu=GameObject.Find("Cursor140");}
                                            if(CtrlSW==49) {Cu=GameObject.Find("Cursor290");}
                                            // Screens 491 and 492 share Cursor230, which the row
                                            // handler near the end moves to x -140 or 130.
                                            if(CtrlSW==491) {Cu=GameObject.Find("Cursor230");}
                                            if(CtrlSW==492) {Cu=GameObject.Find("Cursor230");}
                                            if(CtrlSW==51) {Cu=GameObject.Find("Cursor150");}
                                            // Screen 15 shares Cursor080 with ranking positions
                                            // 1–12.
                                            if(CtrlSW==15) {Cu=GameObject.Find("Cursor080");}
                                            // Screen 52 uses ErrPoint as its cursor, the same
                                            // object the error states blink; 995 and -999 have
                                            // their own dialog cursors.
                                            if(CtrlSW==52) {Cu=GameObject.Find("ErrPoint");}
                                            if(CtrlSW==995) {Cu=GameObject.Find("ErrCursor");}
                                            if(CtrlSW==-999) {Cu=GameObject.Find("QuitCursor");}



 // On screens 2 and 22, Cursor580 at y -267 means the bottom button row is active, and the three
 // bottom choices are then tracked by Cursor190. The exact float comparison relies on every move
 // placing the cursor on whole-number coordinates.
 if(CtrlSW== 2) {if(GameObject.Find("Cursor580").transform.position.y==-267)  ///ｲﾝﾐﾝｺｳﾖｳｺｿ ﾊﾝﾍﾞﾂ
                  {Cu=GameObject.Find("Cursor190");
                  }
                  }

 if(CtrlSW==22) {if(GameObject.Find("Cursor580").transform.position.y==-267)  ///ｲﾝﾐﾝｺｳﾖｳｺｿ ﾁｪｯｸ
                  {Cu=GameObject.Find("Cursor190");
                  }
                  }
 // Screens 32 and 49 apply the same rule to Cursor290, overriding the Cursor290 choice made above.
 if(CtrlSW==32) {if(GameObject.Find("Cursor290").transform.position.y==-267)
                  {Cu=GameObject.Find("Cursor190");
                  }
                  }
 if(CtrlSW==49) {if(GameObject.Find("Cursor290").transform.position.y==-267)
                  {Cu=GameObject.Find("Cursor190");
                  }
                  }

 // The opposite test restores Cursor580 while it sits on any list row, so exactly one of the two
 // objects is Cu on these screens.
 if(CtrlSW== 2) {if(GameObject.Find("Cursor580").transform.position.y!=-267)  ///ｲﾝﾐﾝｺｳﾖｳｺｿ ﾊﾝﾍﾞﾂ
                  {Cu=GameObject.Find("Cursor580");
                  }
                  }
 if(CtrlSW==22) {if(GameObject.Find("Cursor580").transform.position.y!=-267)  ///ｲﾝﾐﾝｺｳﾖｳｺｿ ﾁｪｯｸ
                  {Cu=GameObject.Find("Cursor580");
                  }
                  }
 // Ranking screens 11–13 pick the cursor from KDB.PtRankPos: 1–12 use Cursor080, 13–18 Cursor340,
 // 19–24 Cursor090, and 25 is the return row on Cursor580. For example, PtRankPos 15 uses
 // Cursor340; any other value leaves Cu as Cursor210.
 if(CtrlSW>=11 && CtrlSW<=13) {if(KDB.PtRankPos>= 1 && KDB.PtRankPos<= 12) {Cu=GameObject.Find("Cursor080");} ///ﾗﾝｸ
                                   if(KDB.PtRankPos>=13 && KDB.PtRankPos<= 18) {Cu=GameObject.Find("Cursor340");}
                                   if(KDB.PtRankPos>=19 && KDB.PtRankPos<= 24) {Cu=GameObject.Find("Cursor090");}
                                   if(KDB.PtRankPos==25){Cu=GameObject.Find("Cursor580");}
                 }

 // Crp is a copy of the cursor position taken before any input is handled. The movement code edits
 // this copy and writes it back, so later tests in the same branch still see the pre-move position
 // and only one of a chain of exclusive position checks fires.
 Vector3 Crp=Cu.transform.position;

        // Error states 0, 4 and 24 keep blinking the screen cursor and the other listed codes
        // blink ErrPoint. Code 15 is not listed, so nothing is passed to Tenmetu in that state.
        if(ErrorSW==  0){CPositionSet.Tenmetu(Cu);}       ///Normal
        if(ErrorSW==  1){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}  ///Net ERR
        if(ErrorSW==  2){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}  ///User ERR
        if(ErrorSW==  3){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}  ///Server ERR
        if(ErrorSW==  4){CPositionSet.Tenmetu(Cu);}       ///Ptlist ACK NG
        if(ErrorSW==  5){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW==  6){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW==  7){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW==  8){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW==  9){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 10){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 11){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 12){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 13){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 14){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 16){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 17){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 18){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 19){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 20){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 21){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 22){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 23){CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));}
        if(ErrorSW== 24){CPositionSet.Tenmetu(Cu);}

        // The name field for screen 26 is drawn before the EnterSW early return, so it stays on
        // screen while a press is pending. Its control name lets later code test and move keyboard
        // focus.
        if(CtrlSW==26 && ErrorSW==0)
        {
         GUI.SetNextControlName("wkName");
         // The rect takes elements 4–7 of BPnm1p as x, y, width and height, the same layout every
         // button rect below uses; 18 is the character limit passed to TextField.
         wkNameArea=GUI.TextField(new Rect(BPnm1p[4],BPnm1p[5],BPnm1p[6],BPnm1p[7]),wkNameArea,18,NonSty);
        }


        // While a previous action is still pending in EnterSW, each pass only counts up EnterCnt
        // and returns. No buttons below are drawn and no new action is taken until EnterSW drops
        // below 1.
        if(EnterSW>=1){EnterCnt++;return;}


        // KeyImagePositionSetting runs only while the x element of Pkey is exactly 0f.
        if(KDB.KDB02CtrlBtn.Pkey[4]==0f){CPositionSet.KeyImagePositionSetting();}



//----- ｴﾗｰ

 if(ErrorSW==  1) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 // In the listed error states a transparent full-screen button turns any click into 999, which the
 // last handler stores in EnterSW after a sound. States 4 and 24 are absent, so their normal
 // screen buttons stay active.
 if(ErrorSW==  2) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW==  3) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW==  5) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW==  6) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW==  7) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW==  8) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW==  9) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 10) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 11) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 12) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 13) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 14) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 16) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 17) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 18) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 19) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 20) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 21) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 22) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 23) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}}
 if(ErrorSW== 15) {if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW= 999;}} ///Update ERR


//---- ｷｰﾎﾞｰﾄﾞ
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4],KDB.KDB02CtrlBtn.Ukey[5],KDB.KDB02CtrlBtn.Ukey[6],KDB.KDB02CtrlBtn.Ukey[7]),string.Empty,NonSty)){PushSW= 1; CPositionSet.KeyImgDisp( 1);}
 // The on-screen key pad: its eight buttons give 1 (upward branch), 2 (downward), 3 (left), 4
 // (right), 5 (confirm), 6 (back), and 7 and 9 (setup branch), each also passing its code to
 // KeyImgDisp. They are drawn in every screen and error state after the error buttons, so a key
 // press in the same pass replaces 999.
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4],KDB.KDB02CtrlBtn.Skey[5],KDB.KDB02CtrlBtn.Skey[6],KDB.KDB02CtrlBtn.Skey[7]),string.Empty,NonSty)){PushSW= 2; CPositionSet.KeyImgDisp( 2);}
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4],KDB.KDB02CtrlBtn.Hkey[5],KDB.KDB02CtrlBtn.Hkey[6],KDB.KDB02CtrlBtn.Hkey[7]),string.Empty,NonSty)){PushSW= 3; CPositionSet.KeyImgDisp( 3);}
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4],KDB.KDB02CtrlBtn.Mkey[5],KDB.KDB02CtrlBtn.Mkey[6],KDB.KDB02CtrlBtn.Mkey[7]),string.Empty,NonSty)){PushSW= 4; CPositionSet.KeyImgDisp( 4);}
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4],KDB.KDB02CtrlBtn.Akey[5],KDB.KDB02CtrlBtn.Akey[6],KDB.KDB02CtrlBtn.Akey[7]),string.Empty,NonSty)){PushSW= 5; CPositionSet.KeyImgDisp( 5);}
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4],KDB.KDB02CtrlBtn.Bkey[5],KDB.KDB02CtrlBtn.Bkey[6],KDB.KDB02CtrlBtn.Bkey[7]),string.Empty,NonSty)){PushSW= 6; CPositionSet.KeyImgDisp( 6);}
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4],KDB.KDB02CtrlBtn.Rkey[5],KDB.KDB02CtrlBtn.Rkey[6],KDB.KDB02CtrlBtn.Rkey[7]),string.Empty,NonSty)){PushSW= 7; CPositionSet.KeyImgDisp( 7);}
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4],KDB.KDB02CtrlBtn.Manu[5],KDB.KDB02CtrlBtn.Manu[6],KDB.KDB02CtrlBtn.Manu[7]),string.Empty,NonSty)){PushSW= 9; CPositionSet.KeyImgDisp( 9);}

 // Screen 49 adds two pairs of buttons giving -3 and -4, which trigger the same sideways page
 // change as a full swipe. Both pairs yield the same PushSW and differ only in the code sent to
 // KeyImgDisp.
 if(CtrlSW==49 && ErrorSW==0){
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHei[4],KDB.KDB02CtrlBtn.HHei[5],KDB.KDB02CtrlBtn.HHei[6],KDB.KDB02CtrlBtn.HHei[7]),string.Empty,NonSty)){PushSW=-3; CPositionSet.KeyImgDisp(-3);}
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHei[4],KDB.KDB02CtrlBtn.MHei[5],KDB.KDB02CtrlBtn.MHei[6],KDB.KDB02CtrlBtn.MHei[7]),string.Empty,NonSty)){PushSW=-4; CPositionSet.KeyImgDisp(-4);}

 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.HHe2[4],KDB.KDB02CtrlBtn.HHe2[5],KDB.KDB02CtrlBtn.HHe2[6],KDB.KDB02CtrlBtn.HHe2[7]),string.Empty,NonSty)){PushSW=-3; CPositionSet.KeyImgDisp(-5);}
 if(GUI.Button(new Rect(KDB.KDB02CtrlBtn.MHe2[4],KDB.KDB02CtrlBtn.MHe2[5],KDB.KDB02CtrlBtn.MHe2[6],KDB.KDB02CtrlBtn.MHe2[7]),string.Empty,NonSty)){PushSW=-4; CPositionSet.KeyImgDisp(-6);}
}
 // Inkey is not set in this method; in states 0, 4 and 24 its value is used as the action
 // directly, and in any other error state it becomes 999. Clearing it makes each key count once,
 // and because the last test comes after, a key already taken in state 0 is never turned into 999.
 if(ErrorSW==  0 && Inkey>0)     {PushSW=Inkey;Inkey=0;}                        ///Normal
 if(ErrorSW==  4 && Inkey>0)     {PushSW=Inkey;Inkey=0;}                        ///Ptlist ACK NG
 if(ErrorSW== 24 && Inkey>0)     {PushSW=Inkey;Inkey=0;}                        ///Pclist ACK NG
 if(ErrorSW!=  0 && Inkey>0)     {PushSW=999;Inkey=0;}




 // Screen 0 lays out an eight-cell grid in two columns. The bottom-left cell gives 18 and the
 // bottom-right 17, matching the position table in the confirm branch.
 if(CtrlSW== 0 && ErrorSW==0) ///Normal
 {
 CsGreen=1;
 if(GUI.Button(new Rect(Btp01T[4],Btp01T[5],Btp01T[6],Btp01T[7]),string.Empty,NonSty)){PushSW= 11;}
 if(GUI.Button(new Rect(Btp02T[4],Btp02T[5],Btp02T[6],Btp02T[7]),string.Empty,NonSty)){PushSW= 12;}
 if(GUI.Button(new Rect(Btp03T[4],Btp03T[5],Btp03T[6],Btp03T[7]),string.Empty,NonSty)){PushSW= 13;}

 if(GUI.Button(new Rect(Btp04T[4],Btp04T[5],Btp04T[6],Btp04T[7]),string.Empty,NonSty)){PushSW= 14;}

 if(GUI.Button(new Rect(Btp05T[4],Btp05T[5],Btp05T[6],Btp05T[7]),string.Empty,NonSty)){PushSW= 15;}
 if(GUI.Button(new Rect(Btp06T[4],Btp06T[5],Btp06T[6],Btp06T[7]),string.Empty,NonSty)){PushSW= 16;}
 if(GUI.Button(new Rect(Btp07T[4],Btp07T[5],Btp07T[6],Btp07T[7]),string.Empty,NonSty)){PushSW= 18;}

 if(GUI.Button(new Rect(Btp08T[4],Btp08T[5],Btp08T[6],Btp08T[7]),string.Empty,NonSty)){PushSW= 17;}


 }


 // Screens 2 and 3 share the six-row list. Row buttons and wheel input work only with a mouse or
 // when the whole list fits (at most 6 entries); on touch with a longer list, rows are chosen by
 // the tap test in the scroll block instead, so a drag is not taken as a press.
 if(CtrlSW== 2 || CtrlSW== 3) ///ｲﾝﾐﾝｺｳ
 {
 if(ErrorSW==  0)
 {
 Clist=1;
 // && binds tighter than ||, so this reads mouseSW || (!mouseSW && HnListLen<=6).
 if(mouseSW || !mouseSW && HnListLen<=6)
 {
 // InpWhlUpDw at or past ±0.2 counts as one step: positive moves up (code 1) and negative down
 // (code 2). Both wheel fields are cleared so one reading gives one step.
 if(InpWhlUpDw>=0.2f) {PushSW=1;InpWhl=0;InpWhlUpDw=0;}
 if(InpWhlUpDw<=-0.2f){PushSW=2;InpWhl=0;InpWhlUpDw=0;}

 // Row buttons give 51–56 from top to bottom; the row handlers add the row offset to HnListPos to
 // find the entry.
 if(GUI.Button(new Rect(BLst01[4],BLst01[5],BLst01[6],BLst01[7]),string.Empty,NonSty)){PushSW=51;}
 if(GUI.Button(new Rect(BLst02[4],BLst02[5],BLst02[6],BLst02[7]),string.Empty,NonSty)){PushSW=52;}
 if(GUI.Button(new Rect(BLst03[4],BLst03[5],BLst03[6],BLst03[7]),string.Empty,NonSty)){PushSW=53;}
 if(GUI.Button(new Rect(BLst04[4],BLst04[5],BLst04[6],BLst04[7]),string.Empty,NonSty)){PushSW=54;}
 if(GUI.Button(new Rect(BLst05[4],BLst05[5],BLst05[6],BLst05[7]),string.Empty,NonSty)){PushSW=55;}
 if(GUI.Button(new Rect(BLst06[4],BLst06[5],BLst06[6],BLst06[7]),string.Empty,NonSty)){PushSW=56;}
 }

 // Only screen 2 has the three bottom choices (58–60); screen 3 has a single return button (57).
 if(CtrlSW== 2) ///ｲﾝﾐﾝｺｳﾖｳｺｿ ﾊﾝﾍﾞﾂ
 {
 if(GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),string.Empty,NonSty)){PushSW=58;}
 if(GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),string.Empty,NonSty)){PushSW=59;}
 if(GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),string.Empty,NonSty)){PushSW=60;}
 }

 if(CtrlSW== 3)
 {
 if(GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]),string.Empty,NonSty)){PushSW=57;}
 }


 }
 }


 // Screen 10 reuses the screen-0 grid rects but numbers its codes 21–28 in plain button order; the
 // confirm table maps its positions to match.
 if(CtrlSW==10 && ErrorSW==0) ///Battle
 {
 CsGreen=1;
 if(GUI.Button(new Rect(Btp01T[4],Btp01T[5],Btp01T[6],Btp01T[7]),string.Empty,NonSty)){PushSW= 21;}
 if(GUI.Button(new Rect(Btp02T[4],Btp02T[5],Btp02T[6],Btp02T[7]),string.Empty,NonSty)){PushSW= 22;}
 if(GUI.Button(new Rect(Btp03T[4],Btp03T[5],Btp03T[6],Btp03T[7]),string.Empty,NonSty)){PushSW= 23;}
 if(GUI.Button(new Rect(Btp04T[4],Btp04T[5],Btp04T[6],Btp04T[7]),string.Empty,NonSty)){PushSW= 24;}
 if(GUI.Button(new Rect(Btp05T[4],Btp05T[5],Btp05T[6],Btp05T[7]),string.Empty,NonSty)){PushSW= 25;}
 if(GUI.Button(new Rect(Btp06T[4],Btp06T[5],Btp06T[6],Btp06T[7]),string.Empty,NonSty)){PushSW= 26;}
 if(GUI.Button(new Rect(Btp07T[4],Btp07T[5],Btp07T[6],Btp07T[7]),string.Empty,NonSty)){PushSW= 27;}
 if(GUI.Button(new Rect(Btp08T[4],Btp08T[5],Btp08T[6],Btp08T[7]),string.Empty,NonSty)){PushSW= 28;}

 }


 // Ranking screens use a 4×6 grid: column L gives 101–106, M 107–112, N 113–118 and T 119–124,
 // which is 100 plus the KDB.PtRankPos value of that cell. 125 is the return button.
 if(CtrlSW>=11 && CtrlSW<=13 && ErrorSW==0) ///Ranking
 {
 if(GUI.Button(new Rect(BRnk1L[4],BRnk1L[5],BRnk1L[6],BRnk1L[7]),string.Empty,NonSty)){PushSW=101;}
 if(GUI.Button(new Rect(BRnk2L[4],BRnk2L[5],BRnk2L[6],BRnk2L[7]),string.Empty,NonSty)){PushSW=102;}
 if(GUI.Button(new Rect(BRnk3L[4],BRnk3L[5],BRnk3L[6],BRnk3L[7]),string.Empty,NonSty)){PushSW=103;}
 if(GUI.Button(new Rect(BRnk4L[4],BRnk4L[5],BRnk4L[6],BRnk4L[7]),string.Empty,NonSty)){PushSW=104;}
 if(GUI.Button(new Rect(BRnk5L[4],BRnk5L[5],BRnk5L[6],BRnk5L[7]),string.Empty,NonSty)){PushSW=105;}
 if(GUI.Button(new Rect(BRnk6L[4],BRnk6L[5],BRnk6L[6],BRnk6L[7]),string.Empty,NonSty)){PushSW=106;}

 if(GUI.Button(new Rect(BRnk1M[4],BRnk1M[5],BRnk1M[6],BRnk1M[7]),string.Empty,NonSty)){PushSW=107;}
 if(GUI.Button(new Rect(BRnk2M[4],BRnk2M[5],BRnk2M[6],BRnk2M[7]),string.Empty,NonSty)){PushSW=108;}
 if(GUI.Button(new Rect(BRnk3M[4],BRnk3M[5],BRnk3M[6],BRnk3M[7]),string.Empty,NonSty)){PushSW=109;}
 if(GUI.Button(new Rect(BRnk4M[4],BRnk4M[5],BRnk4M[6],BRnk4M[7]),string.Empty,NonSty)){PushSW=110;}
 if(GUI.Button(new Rect(BRnk5M[4],BRnk5M[5],BRnk5M[6],BRnk5M[7]),string.Empty,NonSty)){PushSW=111;}
 if(GUI.Button(new Rect(BRnk6M[4],BRnk6M[5],BRnk6M[6],BRnk6M[7]),string.Empty,NonSty)){PushSW=112;}

 if(GUI.Button(new Rect(BRnk1N[4],BRnk1N[5],BRnk1N[6],BRnk1N[7]),string.Empty,NonSty)){PushSW=113;}
 if(GUI.Button(new Rect(BRnk2N[4],BRnk2N[5],BRnk2N[6],BRnk2N[7]),string.Empty,NonSty)){PushSW=114;}
 if(GUI.Button(new Rect(BRnk3N[4],BRnk3N[5],BRnk3N[6],BRnk3N[7]),string.Empty,NonSty)){PushSW=115;}
 if(GUI.Button(new Rect(BRnk4N[4],BRnk4N[5],BRnk4N[6],BRnk4N[7]),string.Empty,NonSty)){PushSW=116;}
 if(GUI.Button(new Rect(BRnk5N[4],BRnk5N[5],BRnk5N[6],BRnk5N[7]),string.Empty,NonSty)){PushSW=117;}
 if(GUI.Button(new Rect(BRnk6N[4],BRnk6N[5],BRnk6N[6],BRnk6N[7]),string.Empty,NonSty)){PushSW=118;}

 if(GUI.Button(new Rect(BRnk1T[4],BRnk1T[5],BRnk1T[6],BRnk1T[7]),string.Empty,NonSty)){PushSW=119;}
 if(GUI.Button(new Rect(BRnk2T[4],BRnk2T[5],BRnk2T[6],BRnk2T[7]),string.Empty,NonSty)){PushSW=120;}
 if(GUI.Button(new Rect(BRnk3T[4],BRnk3T[5],BRnk3T[6],BRnk3T[7]),string.Empty,NonSty)){PushSW=121;}
 if(GUI.Button(new Rect(BRnk4T[4],BRnk4T[5],BRnk4T[6],BRnk4T[7]),string.Empty,NonSty)){PushSW=122;}
 if(GUI.Button(new Rect(BRnk5T[4],BRnk5T[5],BRnk5T[6],BRnk5T[7]),string.Empty,NonSty)){PushSW=123;}
 if(GUI.Button(new Rect(BRnk6T[4],BRnk6T[5],BRnk6T[6],BRnk6T[7]),string.Empty,NonSty)){PushSW=124;}

 if(GUI.Button(new Rect(BRnRet[4],BRnRet[5],BRnRet[6],BRnRet[7]),string.Empty,NonSty)){PushSW=125;}
 }


 // Screen 14 has six rows (126–131) and shares return code 125 with the ranking screens.
 if(CtrlSW==14 && ErrorSW==0) ///UA ﾛｸｾﾝ
 {
 if(GUI.Button(new Rect(BRnk1G[4],BRnk1G[5],BRnk1G[6],BRnk1G[7]),string.Empty,NonSty)){PushSW=126;}
 if(GUI.Button(new Rect(BRnk2G[4],BRnk2G[5],BRnk2G[6],BRnk2G[7]),string.Empty,NonSty)){PushSW=127;}
 if(GUI.Button(new Rect(BRnk3G[4],BRnk3G[5],BRnk3G[6],BRnk3G[7]),string.Empty,NonSty)){PushSW=128;}
 if(GUI.Button(new Rect(BRnk4G[4],BRnk4G[5],BRnk4G[6],BRnk4G[7]),string.Empty,NonSty)){PushSW=129;}
 if(GUI.Button(new Rect(BRnk5G[4],BRnk5G[5],BRnk5G[6],BRnk5G[7]),string.Empty,NonSty)){PushSW=130;}
 if(GUI.Button(new Rect(BRnk6G[4],BRnk6G[5],BRnk6G[6],BRnk6G[7]),string.Empty,NonSty)){PushSW=131;}

 if(GUI.Button(new Rect(BRnRet[4],BRnRet[5],BRnRet[6],BRnRet[7]),string.Empty,NonSty)){PushSW=125;}



 }



 // GuiPt7R is recoloured on every error-free pass: Iro[0] outside screen 15 and Iro[1] on screen
 // 15, so the colour follows the screen without a separate reset.
 if(CtrlSW!=15 && ErrorSW==0){GameObject.Find("GuiPt7R").guiText.material.color=(Color)KDB.Iro[0];}


 // Screen 15 reuses the first ranking column's rects, so its codes 101–106 go through the same
 // ranking handler, including its empty-slot check.
 if(CtrlSW==15 && ErrorSW==0) ///Sento
 {
 if(GUI.Button(new Rect(BRnk1L[4],BRnk1L[5],BRnk1L[6],BRnk1L[7]),string.Empty,NonSty)){PushSW=101;}
 if(GUI.Button(new Rect(BRnk2L[4],BRnk2L[5],BRnk2L[6],BRnk2L[7]),string.Empty,NonSty)){PushSW=102;}
 if(GUI.Button(new Rect(BRnk3L[4],BRnk3L[5],BRnk3L[6],BRnk3L[7]),string.Empty,NonSty)){PushSW=103;}
 if(GUI.Button(new Rect(BRnk4L[4],BRnk4L[5],BRnk4L[6],BRnk4L[7]),string.Empty,NonSty)){PushSW=104;}
 if(GUI.Button(new Rect(BRnk5L[4],BRnk5L[5],BRnk5L[6],BRnk5L[7]),string.Empty,NonSty)){PushSW=105;}
 if(GUI.Button(new Rect(BRnk6L[4],BRnk6L[5],BRnk6L[6],BRnk6L[7]),string.Empty,NonSty)){PushSW=106;}

 GameObject.Find("GuiPt7R").guiText.material.color=(Color)KDB.Iro[1];
 }


 // Screen 16 is a 2×2 grid with codes 132–135.
 if(CtrlSW==16 && ErrorSW==0) ///Shinsen UA ﾄｳﾛｸ
 {
 if(GUI.Button(new Rect(BpTnt1[4],BpTnt1[5],BpTnt1[6],BpTnt1[7]),string.Empty,NonSty)){PushSW=132;}
 if(GUI.Button(new Rect(BpTnt2[4],BpTnt2[5],BpTnt2[6],BpTnt2[7]),string.Empty,NonSty)){PushSW=133;}
 if(GUI.Button(new Rect(BpTnt3[4],BpTnt3[5],BpTnt3[6],BpTnt3[7]),string.Empty,NonSty)){PushSW=134;}
 if(GUI.Button(new Rect(BpTnt4[4],BpTnt4[5],BpTnt4[6],BpTnt4[7]),string.Empty,NonSty)){PushSW=135;}

 }

 // Screen 21 is the six-row list with codes 31–36 and return 37; CsRed 2 makes its list rebuilds
 // use prefix 3.
 if(CtrlSW==21 && ErrorSW==0) ///BattleJoinSelect
 {
 Clist=1;
 CsRed=2;
 if(mouseSW || !mouseSW && HnListLen<=6)
 {
 if(InpWhlUpDw>=0.2f) {PushSW=1;InpWhl=0;InpWhlUpDw=0;}
 if(InpWhlUpDw<=-0.2f){PushSW=2;InpWhl=0;InpWhlUpDw=0;}

 if(GUI.Button(new Rect(BLst01[4],BLst01[5],BLst01[6],BLst01[7]),string.Empty,NonSty)){PushSW=31;}
 if(GUI.Button(new Rect(BLst02[4],BLst02[5],BLst02[6],BLst02[7]),string.Empty,NonSty)){PushSW=32;}
 if(GUI.Button(new Rect(BLst03[4],BLst03[5],BLst03[6],BLst03[7]),string.Empty,NonSty)){PushSW=33;}
 if(GUI.Button(new Rect(BLst04[4],BLst04[5],BLst04[6],BLst04[7]),string.Empty,NonSty)){PushSW=34;}
 if(GUI.Button(new Rect(BLst05[4],BLst05[5],BLst05[6],BLst05[7]),string.Empty,NonSty)){PushSW=35;}
 if(GUI.Button(new Rect(BLst06[4],BLst06[5],BLst06[6],BLst06[7]),string.Empty,NonSty)){PushSW=36;}
 }

 if(GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]),string.Empty,NonSty)){PushSW=37;}

 }
 // Screen 22 has rows 41–46 and a bottom row. Its first two bottom choices (47, 48) exist only
 // while SkPC01 is nonzero and 49 always exists; the confirm table applies the same condition.
 if(CtrlSW==22 && ErrorSW==0) ///BattleJoinCheck
 {

 Clist=1;
 if(mouseSW || !mouseSW && HnListLen<=6)
 {
 if(InpWhlUpDw>=0.2f) {PushSW=1;InpWhl=0;InpWhlUpDw=0;}
 if(InpWhlUpDw<=-0.2f){PushSW=2;InpWhl=0;InpWhlUpDw=0;}

 if(GUI.Button(new Rect(BLst01[4],BLst01[5],BLst01[6],BLst01[7]),string.Empty,NonSty)){PushSW=41;}
 if(GUI.Button(new Rect(BLst02[4],BLst02[5],BLst02[6],BLst02[7]),string.Empty,NonSty)){PushSW=42;}
 if(GUI.Button(new Rect(BLst03[4],BLst03[5],BLst03[6],BLst03[7]),string.Empty,NonSty)){PushSW=43;}
 if(GUI.Button(new Rect(BLst04[4],BLst04[5],BLst04[6],BLst04[7]),string.Empty,NonSty)){PushSW=44;}
 if(GUI.Button(new Rect(BLst05[4],BLst05[5],BLst05[6],BLst05[7]),string.Empty,NonSty)){PushSW=45;}
 if(GUI.Button(new Rect(BLst06[4],BLst06[5],BLst06[6],BLst06[7]),string.Empty,NonSty)){PushSW=46;}

 }

 if(SkPC01!=0)
 {
 if(GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),string.Empty,NonSty)){PushSW=47;}
 if(GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),string.Empty,NonSty)){PushSW=48;}
 }

 if(GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),string.Empty,NonSty)){PushSW=49;}

 }

 // Screens 24 and 25 draw their rows unconditionally and leave Clist at 0, so they get no drag
 // scrolling and their wheel input is cleared on each pass.
 if(CtrlSW==24 && ErrorSW==0) ///Itirancheck
 {
 CsRed=2;

 if(GUI.Button(new Rect(BLst01[4],BLst01[5],BLst01[6],BLst01[7]),string.Empty,NonSty)){PushSW=71;}
 if(GUI.Button(new Rect(BLst02[4],BLst02[5],BLst02[6],BLst02[7]),string.Empty,NonSty)){PushSW=72;}
 if(GUI.Button(new Rect(BLst03[4],BLst03[5],BLst03[6],BLst03[7]),string.Empty,NonSty)){PushSW=73;}
 if(GUI.Button(new Rect(BLst04[4],BLst04[5],BLst04[6],BLst04[7]),string.Empty,NonSty)){PushSW=74;}
 if(GUI.Button(new Rect(BLst05[4],BLst05[5],BLst05[6],BLst05[7]),string.Empty,NonSty)){PushSW=75;}
 if(GUI.Button(new Rect(BLst06[4],BLst06[5],BLst06[6],BLst06[7]),string.Empty,NonSty)){PushSW=76;}

 if(GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]),string.Empty,NonSty)){PushSW=77;}

 }


 if(CtrlSW==25 && ErrorSW==0) ///ItiranAgeAll
 {
 CsRed=2;

 if(GUI.Button(new Rect(BLst01[4],BLst01[5],BLst01[6],BLst01[7]),string.Empty,NonSty)){PushSW=81;}
 if(GUI.Button(new Rect(BLst02[4],BLst02[5],BLst02[6],BLst02[7]),string.Empty,NonSty)){PushSW=82;}
 if(GUI.Button(new Rect(BLst03[4],BLst03[5],BLst03[6],BLst03[7]),string.Empty,NonSty)){PushSW=83;}
 if(GUI.Button(new Rect(BLst04[4],BLst04[5],BLst04[6],BLst04[7]),string.Empty,NonSty)){PushSW=84;}
 if(GUI.Button(new Rect(BLst05[4],BLst05[5],BLst05[6],BLst05[7]),string.Empty,NonSty)){PushSW=85;}
 if(GUI.Button(new Rect(BLst06[4],BLst06[5],BLst06[6],BLst06[7]),string.Empty,NonSty)){PushSW=86;}

 if(GUI.Button(new Rect(BLstRt[4],BLstRt[5],BLstRt[6],BLstRt[7]),string.Empty,NonSty)){PushSW=87;}

 }


 // Screen 26 is the name entry: the text field drawn above plus a confirm (88) and a cancel (89)
 // button, with keyboard focus moved between the named controls.
 if(CtrlSW==26 && ErrorSW==0) ///Inm1p
 {
 // wkNamePushE is cleared before EnterHanbetu runs; if it reads 1 afterwards, focus and Cursor170
 // move to the confirm button.
 wkNamePushE=0;

  GUI.SetNextControlName("wkKetei");
  // GUI.FocusControl finds controls by these names, and each name must be set immediately before
  // the control it labels.
  if(GUI.Button(new Rect(BPnm2p[4],BPnm2p[5],BPnm2p[6],BPnm2p[7]),string.Empty,NonSty)){PushSW=88;}//②ｹﾃｲ

  GUI.SetNextControlName("wkCance");
  if(GUI.Button(new Rect(BPnm3p[4],BPnm3p[5],BPnm3p[6],BPnm3p[7]),string.Empty,NonSty)){PushSW=89;} //③ｷｬﾝｾﾙ

  ///wkNameにｶｰｿﾙがある時にｷｰﾎﾞｰﾄﾞの何かが押されたら
  if(GUI.GetNameOfFocusedControl()=="wkName"){if(Event.current.keyCode==KeyCode.Escape||(int)Event.current.keyCode==278||(int)Event.current.keyCode==319 || PushSW==6){GUI.FocusControl("wkCance");GameObject.Find("Cursor170").transform.position=new Vector3(90,60,-140);wkNameArea=string.Empty;wkNameArea1=string.Empty;PushSW=6;}}

  // wkNameFocus makes the first focus on the text field happen once rather than on every pass.
  // While the field holds focus, Cursor170 sits on it at z 100.
  if(wkNameFocus==0){GUI.FocusControl("wkName");GameObject.Find("Cursor170").transform.position=new Vector3(-90,60,100);wkNameArea1=string.Empty;wkNameFocus=1;}

  EnterHanbetu();

  if(wkNamePushE==1){GUI.FocusControl("wkKetei");GameObject.Find("Cursor170").transform.position=new Vector3(-90,60,-140);}

 // Only the first 8 characters of whatever the field accepted are kept; for example, "ABCDEFGHIJ"
 // becomes "ABCDEFGH". Shorter or empty text is left unchanged.
 if(wkNameArea.Length>8){wkNameArea=wkNameArea.Substring(0,8);}

 // Keeps Cursor170 on the text field on every pass while the field holds focus.
 if(GUI.GetNameOfFocusedControl()=="wkName"){GameObject.Find("Cursor170").transform.position=new Vector3(-90,60,100);}

 }


 // Screen 31 is a 2×2 grid with codes 141–144, moved on Cursor210.
 if(CtrlSW==31 && ErrorSW==0) ///Mgc
 {
 CsGreen=1;
 if(GUI.Button(new Rect(BMgc01[4],BMgc01[5],BMgc01[6],BMgc01[7]),string.Empty,NonSty)){PushSW=141;}
 if(GUI.Button(new Rect(BMgc02[4],BMgc02[5],BMgc02[6],BMgc02[7]),string.Empty,NonSty)){PushSW=142;}
 if(GUI.Button(new Rect(BMgc03[4],BMgc03[5],BMgc03[6],BMgc03[7]),string.Empty,NonSty)){PushSW=143;}
 if(GUI.Button(new Rect(BMgc04[4],BMgc04[5],BMgc04[6],BMgc04[7]),string.Empty,NonSty)){PushSW=144;}
 }

 // Screen 32 uses the ten-slot two-column grid (Clist 2). Slot buttons 151–160 come in left/right
 // pairs per row, and the three bottom buttons 161–163 are always live.
 if(CtrlSW==32 && ErrorSW==0) ///ItiranAge
 {
 Clist=2;

 // The grid window shows 10 entries, so slot buttons and wheel work only with a mouse or a list of
 // at most 10.
 if(mouseSW || !mouseSW && HnListLen<=10)
 {
 if(InpWhlUpDw>=0.2f) {PushSW=1;InpWhl=0;InpWhlUpDw=0;}
 if(InpWhlUpDw<=-0.2f){PushSW=2;InpWhl=0;InpWhlUpDw=0;}

 if(GUI.Button(new Rect(BLsb1L[4],BLsb1L[5],BLsb1L[6],BLsb1L[7]),string.Empty,NonSty)){PushSW=151;}
 if(GUI.Button(new Rect(BLsb1R[4],BLsb1R[5],BLsb1R[6],BLsb1R[7]),string.Empty,NonSty)){PushSW=152;}
 if(GUI.Button(new Rect(BLsb2L[4],BLsb2L[5],BLsb2L[6],BLsb2L[7]),string.Empty,NonSty)){PushSW=153;}
 if(GUI.Button(new Rect(BLsb2R[4],BLsb2R[5],BLsb2R[6],BLsb2R[7]),string.Empty,NonSty)){PushSW=154;}
 if(GUI.Button(new Rect(BLsb3L[4],BLsb3L[5],BLsb3L[6],BLsb3L[7]),string.Empty,NonSty)){PushSW=155;}
 if(GUI.Button(new Rect(BLsb3R[4],BLsb3R[5],BLsb3R[6],BLsb3R[7]),string.Empty,NonSty)){PushSW=156;}
 if(GUI.Button(new Rect(BLsb4L[4],BLsb4L[5],BLsb4L[6],BLsb4L[7]),string.Empty,NonSty)){PushSW=157;}
 if(GUI.Button(new Rect(BLsb4R[4],BLsb4R[5],BLsb4R[6],BLsb4R[7]),string.Empty,NonSty)){PushSW=158;}
 if(GUI.Button(new Rect(BLsb5L[4],BLsb5L[5],BLsb5L[6],BLsb5L[7]),string.Empty,NonSty)){PushSW=159;}
 if(GUI.Button(new Rect(BLsb5R[4],BLsb5R[5],BLsb5R[6],BLsb5R[7]),string.Empty,NonSty)){PushSW=160;}
 }

 if(GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),string.Empty,NonSty)){PushSW=161;}
 if(GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),string.Empty,NonSty)){PushSW=162;}
 if(GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),string.Empty,NonSty)){PushSW=163;}

 }


 // Screens 33 and 34 have seven rows, 164–170 from top to bottom, drawn from separate rect sets.
 // Both share one handler that refuses rows whose GJum label has colour Iro[4].
 if(CtrlSW==33 && ErrorSW==0) ///Pyukkuri
 {
 if(GUI.Button(new Rect(Bp11Pr[4],Bp11Pr[5],Bp11Pr[6],Bp11Pr[7]),string.Empty,NonSty)){PushSW=164;}
 if(GUI.Button(new Rect(Bp12Pr[4],Bp12Pr[5],Bp12Pr[6],Bp12Pr[7]),string.Empty,NonSty)){PushSW=165;}
 if(GUI.Button(new Rect(Bp13Pr[4],Bp13Pr[5],Bp13Pr[6],Bp13Pr[7]),string.Empty,NonSty)){PushSW=166;}
 if(GUI.Button(new Rect(Bp14Pr[4],Bp14Pr[5],Bp14Pr[6],Bp14Pr[7]),string.Empty,NonSty)){PushSW=167;}
 if(GUI.Button(new Rect(Bp15Pr[4],Bp15Pr[5],Bp15Pr[6],Bp15Pr[7]),string.Empty,NonSty)){PushSW=168;}
 if(GUI.Button(new Rect(Bp16Pr[4],Bp16Pr[5],Bp16Pr[6],Bp16Pr[7]),string.Empty,NonSty)){PushSW=169;}
 if(GUI.Button(new Rect(Bp17Pr[4],Bp17Pr[5],Bp17Pr[6],Bp17Pr[7]),string.Empty,NonSty)){PushSW=170;}
 }
 if(CtrlSW==34 && ErrorSW==0) ///Plepyon
 {
 if(GUI.Button(new Rect(Bp11Pl[4],Bp11Pl[5],Bp11Pl[6],Bp11Pl[7]),string.Empty,NonSty)){PushSW=164;}
 if(GUI.Button(new Rect(Bp12Pl[4],Bp12Pl[5],Bp12Pl[6],Bp12Pl[7]),string.Empty,NonSty)){PushSW=165;}
 if(GUI.Button(new Rect(Bp13Pl[4],Bp13Pl[5],Bp13Pl[6],Bp13Pl[7]),string.Empty,NonSty)){PushSW=166;}
 if(GUI.Button(new Rect(Bp14Pl[4],Bp14Pl[5],Bp14Pl[6],Bp14Pl[7]),string.Empty,NonSty)){PushSW=167;}
 if(GUI.Button(new Rect(Bp15Pl[4],Bp15Pl[5],Bp15Pl[6],Bp15Pl[7]),string.Empty,NonSty)){PushSW=168;}
 if(GUI.Button(new Rect(Bp16Pl[4],Bp16Pl[5],Bp16Pl[6],Bp16Pl[7]),string.Empty,NonSty)){PushSW=169;}
 if(GUI.Button(new Rect(Bp17Pl[4],Bp17Pl[5],Bp17Pl[6],Bp17Pl[7]),string.Empty,NonSty)){PushSW=170;}
 }

 // Screen 41 has three rows on Cursor340, codes 211–213.
 if(CtrlSW==41 && ErrorSW==0) ///OPAdd
 {
 CsGreen=1;
 if(GUI.Button(new Rect(BSokT1[4],BSokT1[5],BSokT1[6],BSokT1[7]),string.Empty,NonSty)){PushSW=211;}
 if(GUI.Button(new Rect(BSokT2[4],BSokT2[5],BSokT2[6],BSokT2[7]),string.Empty,NonSty)){PushSW=212;}
 if(GUI.Button(new Rect(BSokT3[4],BSokT3[5],BSokT3[6],BSokT3[7]),string.Empty,NonSty)){PushSW=213;}
 }
 // Screens 42 and 43 have seven rows each (214–220 and 221–227). The last row of each is always
 // accepted; the others only if the matching PC0n slot of the selected entry is positive.
 if(CtrlSW==42 && ErrorSW==0) ///PcAdd No1
 {
 CsGreen=1;
 if(GUI.Button(new Rect(BSokP1[4],BSokP1[5],BSokP1[6],BSokP1[7]),string.Empty,NonSty)){PushSW=214;}
 if(GUI.Button(new Rect(BSokP2[4],BSokP2[5],BSokP2[6],BSokP2[7]),string.Empty,NonSty)){PushSW=215;}
 if(GUI.Button(new Rect(BSokP3[4],BSokP3[5],BSokP3[6],BSokP3[7]),string.Empty,NonSty)){PushSW=216;}
 if(GUI.Button(new Rect(BSokP4[4],BSokP4[5],BSokP4[6],BSokP4[7]),string.Empty,NonSty)){PushSW=217;}
 if(GUI.Button(new Rect(BSokP5[4],BSokP5[5],BSokP5[6],BSokP5[7]),string.Empty,NonSty)){PushSW=218;}
 if(GUI.Button(new Rect(BSokP6[4],BSokP6[5],BSokP6[6],BSokP6[7]),string.Empty,NonSty)){PushSW=219;}
 if(GUI.Button(new Rect(BSokP7[4],BSokP7[5],BSokP7[6],BSokP7[7]),string.Empty,NonSty)){PushSW=220;}
 }
 if(CtrlSW==43 && ErrorSW==0) ///PcAdd No2
 {
 CsGreen=1;
 if(GUI.Button(new Rect(BSokP1[4],BSokP1[5],BSokP1[6],BSokP1[7]),string.Empty,NonSty)){PushSW=221;}
 if(GUI.Button(new Rect(BSokP2[4],BSokP2[5],BSokP2[6],BSokP2[7]),string.Empty,NonSty)){PushSW=222;}
 if(GUI.Button(new Rect(BSokP3[4],BSokP3[5],BSokP3[6],BSokP3[7]),string.Empty,NonSty)){PushSW=223;}
 if(GUI.Button(new Rect(BSokP4[4],BSokP4[5],BSokP4[6],BSokP4[7]),string.Empty,NonSty)){PushSW=224;}
 if(GUI.Button(new Rect(BSokP5[4],BSokP5[5],BSokP5[6],BSokP5[7]),string.Empty,NonSty)){PushSW=225;}
 if(GUI.Button(new Rect(BSokP6[4],BSokP6[5],BSokP6[6],BSokP6[7]),string.Empty,NonSty)){PushSW=226;}
 if(GUI.Button(new Rect(BSokP7[4],BSokP7[5],BSokP7[6],BSokP7[7]),string.Empty,NonSty)){PushSW=227;}
 }

 // Screens 44 and 45 share five rows with codes 228–232.
 if(CtrlSW>=44 && CtrlSW<=45 && ErrorSW==0) ///PcAdd No3 No4
 {
 CsGreen=1;
 if(GUI.Button(new Rect(BSokA1[4],BSokA1[5],BSokA1[6],BSokA1[7]),string.Empty,NonSty)){PushSW=228;}
 if(GUI.Button(new Rect(BSokA2[4],BSokA2[5],BSokA2[6],BSokA2[7]),string.Empty,NonSty)){PushSW=229;}
 if(GUI.Button(new Rect(BSokA3[4],BSokA3[5],BSokA3[6],BSokA3[7]),string.Empty,NonSty)){PushSW=230;}
 if(GUI.Button(new Rect(BSokA4[4],BSokA4[5],BSokA4[6],BSokA4[7]),string.Empty,NonSty)){PushSW=231;}
 if(GUI.Button(new Rect(BSokA5[4],BSokA5[5],BSokA5[6],BSokA5[7]),string.Empty,NonSty)){PushSW=232;}
 }

 // Screens 46 and 47 share a 15-cell selection grid with codes 240–254.
 if(CtrlSW>=46 && CtrlSW<=47 && ErrorSW==0) ///Sentaku
 {
 CsGreen=1;
 if(GUI.Button(new Rect(BSsj00[4],BSsj00[5],BSsj00[6],BSsj00[7]),string.Empty,NonSty)){PushSW=240;}
 if(GUI.Button(new Rect(BSsj01[4],BSsj01[5],BSsj01[6],BSsj01[7]),string.Empty,NonSty)){PushSW=241;}
 if(GUI.Button(new Rect(BSsj02[4],BSsj02[5],BSsj02[6],BSsj02[7]),string.Empty,NonSty)){PushSW=242;}
 if(GUI.Button(new Rect(BSsj03[4],BSsj03[5],BSsj03[6],BSsj03[7]),string.Empty,NonSty)){PushSW=243;}
 if(GUI.Button(new Rect(BSsj04[4],BSsj04[5],BSsj04[6],BSsj04[7]),string.Empty,NonSty)){PushSW=244;}
 if(GUI.Button(new Rect(BSsj05[4],BSsj05[5],BSsj05[6],BSsj05[7]),string.Empty,NonSty)){PushSW=245;}
 if(GUI.Button(new Rect(BSsj06[4],BSsj06[5],BSsj06[6],BSsj06[7]),string.Empty,NonSty)){PushSW=246;}
 if(GUI.Button(new Rect(BSsj07[4],BSsj07[5],BSsj07[6],BSsj07[7]),string.Empty,NonSty)){PushSW=247;}
 if(GUI.Button(new Rect(BSsj08[4],BSsj08[5],BSsj08[6],BSsj08[7]),string.Empty,NonSty)){PushSW=248;}
 if(GUI.Button(new Rect(BSsj09[4],BSsj09[5],BSsj09[6],BSsj09[7]),string.Empty,NonSty)){PushSW=249;}
 if(GUI.Button(new Rect(BSsj10[4],BSsj10[5],BSsj10[6],BSsj10[7]),string.Empty,NonSty)){PushSW=250;}
 if(GUI.Button(new Rect(BSsj11[4],BSsj11[5],BSsj11[6],BSsj11[7]),string.Empty,NonSty)){PushSW=251;}
 if(GUI.Button(new Rect(BSsj12[4],BSsj12[5],BSsj12[6],BSsj12[7]),string.Empty,NonSty)){PushSW=252;}
 if(GUI.Button(new Rect(BSsj13[4],BSsj13[5],BSsj13[6],BSsj13[7]),string.Empty,NonSty)){PushSW=253;}
 if(GUI.Button(new Rect(BSsj14[4],BSsj14[5],BSsj14[6],BSsj14[7]),string.Empty,NonSty)){PushSW=254;}
 }

 // Screen 48 is a 2×3 grid with codes 255–260, moved on Cursor210 because 48 has no entry in the
 // cursor table.
 if(CtrlSW==48 && ErrorSW==0) ///PbAdd
 {
 CsGreen=1;
 if(GUI.Button(new Rect(BSokB1[4],BSokB1[5],BSokB1[6],BSokB1[7]),string.Empty,NonSty)){PushSW=255;}
 if(GUI.Button(new Rect(BSokB2[4],BSokB2[5],BSokB2[6],BSokB2[7]),string.Empty,NonSty)){PushSW=256;}
 if(GUI.Button(new Rect(BSokB3[4],BSokB3[5],BSokB3[6],BSokB3[7]),string.Empty,NonSty)){PushSW=257;}
 if(GUI.Button(new Rect(BSokB4[4],BSokB4[5],BSokB4[6],BSokB4[7]),string.Empty,NonSty)){PushSW=258;}
 if(GUI.Button(new Rect(BSokB5[4],BSokB5[5],BSokB5[6],BSokB5[7]),string.Empty,NonSty)){PushSW=259;}
 if(GUI.Button(new Rect(BSokB6[4],BSokB6[5],BSokB6[6],BSokB6[7]),string.Empty,NonSty)){PushSW=260;}
 }


 // Screen 49 is the second ten-slot grid (Clist 3, which also enables the sideways swipe), with
 // codes 261–270, bottom buttons 271–273 and list prefix 4.
 if(CtrlSW==49 && ErrorSW==0) ///ﾉﾝｼﾞｬﾝ ﾁｪｯｸ
 {
 Clist=3;

 if(mouseSW || !mouseSW && HnListLen<=10)
 {
 if(InpWhlUpDw>=0.2f) {PushSW=1;InpWhl=0;InpWhlUpDw=0;}
 if(InpWhlUpDw<=-0.2f){PushSW=2;InpWhl=0;InpWhlUpDw=0;}

 if(GUI.Button(new Rect(BLsb1L[4],BLsb1L[5],BLsb1L[6],BLsb1L[7]),string.Empty,NonSty)){PushSW=261;}
 if(GUI.Button(new Rect(BLsb1R[4],BLsb1R[5],BLsb1R[6],BLsb1R[7]),string.Empty,NonSty)){PushSW=262;}
 if(GUI.Button(new Rect(BLsb2L[4],BLsb2L[5],BLsb2L[6],BLsb2L[7]),string.Empty,NonSty)){PushSW=263;}
 if(GUI.Button(new Rect(BLsb2R[4],BLsb2R[5],BLsb2R[6],BLsb2R[7]),string.Empty,NonSty)){PushSW=264;}
 if(GUI.Button(new Rect(BLsb3L[4],BLsb3L[5],BLsb3L[6],BLsb3L[7]),string.Empty,NonSty)){PushSW=265;}
 if(GUI.Button(new Rect(BLsb3R[4],BLsb3R[5],BLsb3R[6],BLsb3R[7]),string.Empty,NonSty)){PushSW=266;}
 if(GUI.Button(new Rect(BLsb4L[4],BLsb4L[5],BLsb4L[6],BLsb4L[7]),string.Empty,NonSty)){PushSW=267;}
 if(GUI.Button(new Rect(BLsb4R[4],BLsb4R[5],BLsb4R[6],BLsb4R[7]),string.Empty,NonSty)){PushSW=268;}
 if(GUI.Button(new Rect(BLsb5L[4],BLsb5L[5],BLsb5L[6],BLsb5L[7]),string.Empty,NonSty)){PushSW=269;}
 if(GUI.Button(new Rect(BLsb5R[4],BLsb5R[5],BLsb5R[6],BLsb5R[7]),string.Empty,NonSty)){PushSW=270;}
 }

 if(GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),string.Empty,NonSty)){PushSW=271;}
 if(GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),string.Empty,NonSty)){PushSW=272;}
 if(GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),string.Empty,NonSty)){PushSW=273;}

 }

 // Screens 491 and 492 each have three rows mapped to 274–276, using the BLsEL or the BLsER rect
 // set.
 if(CtrlSW==491 && ErrorSW==0) ///LvRE
 {
 if(GUI.Button(new Rect(BLsEL1[4],BLsEL1[5],BLsEL1[6],BLsEL1[7]),string.Empty,NonSty)){PushSW=274;}
 if(GUI.Button(new Rect(BLsEL2[4],BLsEL2[5],BLsEL2[6],BLsEL2[7]),string.Empty,NonSty)){PushSW=275;}
 if(GUI.Button(new Rect(BLsEL3[4],BLsEL3[5],BLsEL3[6],BLsEL3[7]),string.Empty,NonSty)){PushSW=276;}
 }
 if(CtrlSW==492 && ErrorSW==0) ///LvRE
 {
 if(GUI.Button(new Rect(BLsER1[4],BLsER1[5],BLsER1[6],BLsER1[7]),string.Empty,NonSty)){PushSW=274;}
 if(GUI.Button(new Rect(BLsER2[4],BLsER2[5],BLsER2[6],BLsER2[7]),string.Empty,NonSty)){PushSW=275;}
 if(GUI.Button(new Rect(BLsER3[4],BLsER3[5],BLsER3[6],BLsER3[7]),string.Empty,NonSty)){PushSW=276;}
 }
 // Screens 493 and 52 accept a tap anywhere. Neither tests ErrorSW, so both are drawn even in an
 // error state.
 if(CtrlSW==493)
 {
 if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW=277;}
 }


 // Screen 51 is a 3×3 grid with codes 201–209, numbered row by row.
 if(CtrlSW==51 && ErrorSW==0) ///Continue No1
 {
 CsGreen=1;
 if(GUI.Button(new Rect(Bsz01B[4],Bsz01B[5],Bsz01B[6],Bsz01B[7]),string.Empty,NonSty)){PushSW=201;}
 if(GUI.Button(new Rect(Bsz02B[4],Bsz02B[5],Bsz02B[6],Bsz02B[7]),string.Empty,NonSty)){PushSW=202;}
 if(GUI.Button(new Rect(Bsz03B[4],Bsz03B[5],Bsz03B[6],Bsz03B[7]),string.Empty,NonSty)){PushSW=203;}
 if(GUI.Button(new Rect(Bsz04B[4],Bsz04B[5],Bsz04B[6],Bsz04B[7]),string.Empty,NonSty)){PushSW=204;}
 if(GUI.Button(new Rect(Bsz05B[4],Bsz05B[5],Bsz05B[6],Bsz05B[7]),string.Empty,NonSty)){PushSW=205;}
 if(GUI.Button(new Rect(Bsz06B[4],Bsz06B[5],Bsz06B[6],Bsz06B[7]),string.Empty,NonSty)){PushSW=206;}
 if(GUI.Button(new Rect(Bsz07B[4],Bsz07B[5],Bsz07B[6],Bsz07B[7]),string.Empty,NonSty)){PushSW=207;}
 if(GUI.Button(new Rect(Bsz08B[4],Bsz08B[5],Bsz08B[6],Bsz08B[7]),string.Empty,NonSty)){PushSW=208;}
 if(GUI.Button(new Rect(Bsz09B[4],Bsz09B[5],Bsz09B[6],Bsz09B[7]),string.Empty,NonSty)){PushSW=209;}
 }
 if(CtrlSW==52) ///Continue No2
 {
 if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),string.Empty,NonSty)){PushSW=210;}
 }
 // Screen 995 is a two-choice dialog: the ErrBty button gives 996 and the ErrBtn button 997.
 if(CtrlSW==995)
 {
 if(GUI.Button(new Rect(ErrBty[4],ErrBty[5],ErrBty[6],ErrBty[7]),string.Empty,NonSty)){PushSW=996;} ///ﾔﾒﾙ
 if(GUI.Button(new Rect(ErrBtn[4],ErrBtn[5],ErrBtn[6],ErrBtn[7]),string.Empty,NonSty)){PushSW=997;} ///ﾂﾂﾞｹﾙ
 }
 // The quit dialog handles its own input and always returns at the end of this block, so none of
 // the shared movement or confirm handling below runs while CtrlSW is -999.
 if(CtrlSW==-999)
 {

 // Once a choice is stored in KDB.QuitEntSW, later passes only count up KDB.QuitEntCnt and return,
 // freezing the dialog.
 if(KDB.QuitEntSW>=1){KDB.QuitEntCnt++;return;}


 // Clicking the left option stores 1 and the right option stores 2.
 if(GUI.Button(new Rect(KDB.EndYs[4],KDB.EndYs[5],KDB.EndYs[6],KDB.EndYs[7]),string.Empty,NonSty)){KDB.QuitEntSW=1;}
 if(GUI.Button(new Rect(KDB.EndNo[4],KDB.EndNo[5],KDB.EndNo[6],KDB.EndNo[7]),string.Empty,NonSty)){KDB.QuitEntSW=2;}

 // Any nonzero action code works on the x of QuitCursor, which sits at -120 for the left option or
 // 120 for the right.
 if(PushSW!=0)
 {
  float QCsPos=GameObject.Find("QuitCursor").transform.position.x;
  // With only two options, left and right both just flip the sign: -120 becomes 120 and back.
  if(PushSW==3 || PushSW==4) {QCsPos*=-1;}
  if(PushSW==3 || PushSW==4){GameObject.Find("SEPlayer").SendMessage("SE03Play");}

  // Confirm stores the option under the cursor; back always stores 2, whichever side the cursor is
  // on.
  if(PushSW==5 && QCsPos==-120){KDB.QuitEntSW=1;} ///は い
  if(PushSW==5 && QCsPos== 120){KDB.QuitEntSW=2;} ///い い え
  if(PushSW==6 && QCsPos==-120){KDB.QuitEntSW=2;} ///い い え
  if(PushSW==6 && QCsPos== 120){KDB.QuitEntSW=2;} ///い い え


  // The cursor is rewritten for every nonzero code, so up, down and other codes only re-place it
  // at its current x.
  GameObject.Find("QuitCursor").transform.position=new Vector3(QCsPos,-25,-120);
 }
 // Snaps QuitCursor onto the chosen option, so a mouse choice also shows where it landed.
 if(KDB.QuitEntSW==1) {GameObject.Find("QuitCursor").transform.position=new Vector3(-120,-25,-120);}
 if(KDB.QuitEntSW==2) {GameObject.Find("QuitCursor").transform.position=new Vector3( 120,-25,-120);}

 // A sound plays only in the pass that makes the choice, because the next pass returns at the
 // QuitEntSW check. Back plays SE02; every other way of choosing plays SE01.
 if(KDB.QuitEntSW>=1 && PushSW!=6){GameObject.Find("SEPlayer").SendMessage("SE01Play");}
 if(KDB.QuitEntSW>=1 && PushSW==6){GameObject.Find("SEPlayer").SendMessage("SE02Play");}

 return;
 }



 // Screens without a list get the status button and, on menu screens, the background toggle.
 if(Clist==0)
 {
 // The status button is also offered in error state 15. CEzyStDisp is sent to Script_EzyStatus on
 // every pass while this condition holds, not only on a click.
 if((ErrorSW==0 && CsGreen==1) || ErrorSW==15) ///／Normal／Updateｴﾗｰ
 {
 if(GUI.Button(new Rect(EzySta[4],EzySta[5],EzySta[6],EzySta[7]),string.Empty,NonSty)){PushSW=10;}
 GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
 }


 // The condition is evaluated left to right, so the background button is drawn only when ErrorSW
 // is 0 and CsGreen is 1; a click gives 991.
 if(ErrorSW==0 && CsGreen==1 && GUI.Button(new Rect(HikPos[4],HikPos[5],HikPos[6],HikPos[7]),string.Empty,NonSty)){PushSW=991;} ///／Normal 背景なし切替


  // With KDB.WireFrameSW at 1 the toggle is dropped after the click, so the button still exists
  // but does nothing.
  if(KDB.WireFrameSW==1 && PushSW==991){PushSW=0;} ///WireFrameの時は背景なし禁止

 }///Clist==0



 // The label is written on every pass and cleared afterwards when CsGreen is not 1 or wireframe
 // mode is on. Because the clearing lines come after, wireframe mode always leaves it empty.
 if(CsGreen==1){GameObject.Find("HaikText").guiText.text="背景表示／可";}


 if(CsGreen!=1){GameObject.Find("HaikText").guiText.text=string.Empty;}
 if(KDB.WireFrameSW==1){GameObject.Find("HaikText").guiText.text=string.Empty;}



 // Wheel movement is thrown away on screens without a list, so it cannot build up and fire a
 // scroll when a list screen opens.
 if(Clist==0 && InpWhlUpDw!=0) {InpWhl=0; InpWhlUpDw=0;} ///ﾘｽﾄ画面以外はクリア


 // Drag scrolling and tap selection are needed only when the list is longer than its window: more
 // than 6 entries for Clist 1, more than 10 for Clist 2 and 3. && binds tighter than ||, so the
 // two clauses stay separate.
 if(Clist==1 && HnListLen> 6 || Clist>=2 && HnListLen> 10)
 {

 // Hn keeps the window start so that, after the drag steps below, a change can be detected and the
 // window rebuilt once.
 short Hn=HnListPos;

 // One scroll step needs a drag of one eighth of the screen height, truncated to whole pixels; at
 // 640 px high that is 80.
 short ylheight=(short)(Screen.height/8);
 // xx and yy hold the point where a touch was released in this pass. They stay 0 in any pass
 // without a release, including every mouse pass.
 float xx=0;
 float yy=0;


 if(!mouseSW && Input.touchCount>0)
 {
 // Touch positions have their origin at the bottom left while GUI rects use the top left, so y is
 // flipped before it is compared with the rect arrays.
 Vector2 PTouch=Input.GetTouch(0).position;
   PTouch.y=Screen.height-PTouch.y;

 // Only touches inside the CllSLy scroll area are tracked; touches elsewhere leave the drag state
 // unchanged.
 if(CllSLy[4]<=PTouch.x && CllSLy[4]+CllSLy[6]>=PTouch.x
 && CllSLy[5]<=PTouch.y && CllSLy[5]+CllSLy[7]>=PTouch.y){
 // Began sets both ends to the touch point and clears yMoveSw, Moved updates the end, and Ended
 // zeroes both ends and records the release point for the tap test.
 if(Input.touchCount>0) {if(Input.GetTouch(0).phase==TouchPhase.Began)    { ySyuten=PTouch.y;ySiten=PTouch.y;yMoveSw=0;}}
 if(Input.touchCount>0) {if(Input.GetTouch(0).phase==TouchPhase.Moved)    { ySyuten=PTouch.y;}}
 if(Input.touchCount>0) {if(Input.GetTouch(0).phase==TouchPhase.Ended)    { ySyuten=0;ySiten=0;xx=PTouch.x;yy=PTouch.y;}}
 }

 }

 // With a mouse, the press point is the start and the held position is the end; release does not
 // reset them.
 if(mouseSW)
 {
 Vector2 PTouch=Input.mousePosition;
 PTouch.y=Screen.height-PTouch.y;

 if(Input.GetMouseButtonDown(0)){ySiten=PTouch.y;}
 if(Input.GetMouseButton(0)){ySyuten=PTouch.y;}
 }

 // A start below the end in GUI coordinates means the pointer moved up the screen. Each time the
 // drag exceeds ylheight, the window advances one row (Clist 1) or one two-slot row (Clist 2/3)
 // and the start moves by ylheight, giving one step per ylheight. For example, with ylheight 80,
 // start 400 and current 300, the difference of 100 steps once and the start becomes 320.
 if(ySiten>ySyuten)
 {
 yMoveByo=ySiten-ySyuten;
 if(yMoveByo>ylheight)
 {
 if(Clist==1) {HnListPos+=1;}
 if(Clist>=2) {HnListPos+=2;}
 ySiten-=ylheight;
 // yMoveSw marks this touch as a drag, so its release is not read as a tap on a row.
 yMoveSw=1;
 }
 }

 // The mirror case moves the window back. Equal values also land here with a difference of 0,
 // which never steps.
 if(ySiten<=ySyuten)
 {
 yMoveByo=ySyuten-ySiten;
 if(yMoveByo>ylheight)
 {
 if(Clist==1) {HnListPos-=1;}
 if(Clist>=2) {HnListPos-=2;}
 ySiten+=ylheight;
 yMoveSw=1;
 }
 }


 // The window is clamped and rebuilt only when the drag changed its start. For example, Clist 1
 // with 9 entries allows starts 0–3, so a drag past the end stops at 3.
 if(HnListPos!=Hn)
 {

 string Is=string.Empty;
 if(HnListPos<0) {HnListPos=0;}
 if(Clist==1 && HnListPos> (HnListLen-6)) {HnListPos=(short)(HnListLen-6);}
 if(Clist>=2 && HnListPos> (HnListLen-10)) {HnListPos=(short)(HnListLen-10);}

 // The request string is "prefix,start,HnListSnd", and later lines override earlier ones, so
 // screens 32 and 49 always send 7 and 4. For example, screen 21 at start 3 sends "3,3," followed
 // by HnListSnd.
 if(CsRed==1 && CtrlSW== 2) {Is="2,"+HnListPos+","+HnListSnd;}
 if(CsRed==1 && CtrlSW!= 2) {Is="1,"+HnListPos+","+HnListSnd;}
 if(CsRed==2) {Is="3,"+HnListPos+","+HnListSnd;}
 if(CtrlSW==32) {Is="7,"+HnListPos+","+HnListSnd;}
 if(CtrlSW==49) {Is="4,"+HnListPos+","+HnListSnd;}

 GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",Is);

 // After each rebuild, screen 2 also sends ItiranPcIroCng to Script_Itiran.
 if(CtrlSW== 2){GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");}
 }


 // A touch release that was not a drag and produced no other action selects the row under yy. This
 // stands in for the row buttons, which are not drawn in this case.
 if(!mouseSW && PushSW==0 && yMoveSw==0)
 {
 if(Clist==1)
 {
 short HnC=0;
 // Rows are matched by y only, using each row rect's top and height; if ranges overlap, the last
 // match wins.
 if(BLst01[5]<=yy && BLst01[5]+BLst01[7]>=yy) {HnC=1;}
 if(BLst02[5]<=yy && BLst02[5]+BLst02[7]>=yy) {HnC=2;}
 if(BLst03[5]<=yy && BLst03[5]+BLst03[7]>=yy) {HnC=3;}
 if(BLst04[5]<=yy && BLst04[5]+BLst04[7]>=yy) {HnC=4;}
 if(BLst05[5]<=yy && BLst05[5]+BLst05[7]>=yy) {HnC=5;}
 if(BLst06[5]<=yy && BLst06[5]+BLst06[7]>=yy) {HnC=6;}

 // Row n becomes n+50 on screens 2 and 3, n+30 on 21 and n+40 on 22, the same codes the row
 // buttons give.
 if(CtrlSW== 2 && HnC>=1){PushSW=(short)(HnC+50);} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 3 && HnC>=1){PushSW=(short)(HnC+50);} ///ｲﾝﾐﾝｺｳ

 if(CtrlSW==21 && HnC>=1){PushSW=(short)(HnC+30);}
 if(CtrlSW==22 && HnC>=1){PushSW=(short)(HnC+40);}
 }


 if(Clist==2 || Clist==3)
 {
 short HnC=0;
 // A slot is left when xx is left of the right-column rect's x, and right otherwise. This numbers
 // the slots 1–10 left to right, top to bottom; for example, yy in row 3 with xx at or past
 // BLsb3R[4] gives 6.
 if(BLsb1L[5]<=yy && BLsb1L[5]+BLsb1L[7]>=yy && BLsb1R[4]> xx) {HnC=1;}
 if(BLsb1R[5]<=yy && BLsb1R[5]+BLsb1R[7]>=yy && BLsb1R[4]<=xx) {HnC=2;}
 if(BLsb2L[5]<=yy && BLsb2L[5]+BLsb2L[7]>=yy && BLsb2R[4]> xx) {HnC=3;}
 if(BLsb2R[5]<=yy && BLsb2R[5]+BLsb2R[7]>=yy && BLsb2R[4]<=xx) {HnC=4;}
 if(BLsb3L[5]<=yy && BLsb3L[5]+BLsb3L[7]>=yy && BLsb3R[4]> xx) {HnC=5;}
 if(BLsb3R[5]<=yy && BLsb3R[5]+BLsb3R[7]>=yy && BLsb3R[4]<=xx) {HnC=6;}
 if(BLsb4L[5]<=yy && BLsb4L[5]+BLsb4L[7]>=yy && BLsb4R[4]> xx) {HnC=7;}
 if(BLsb4R[5]<=yy && BLsb4R[5]+BLsb4R[7]>=yy && BLsb4R[4]<=xx) {HnC=8;}
 if(BLsb5L[5]<=yy && BLsb5L[5]+BLsb5L[7]>=yy && BLsb5R[4]> xx) {HnC=9;}
 if(BLsb5R[5]<=yy && BLsb5R[5]+BLsb5R[7]>=yy && BLsb5R[4]<=xx) {HnC=10;}

 // Slot n becomes 150+n on screen 32 and 260+n on screen 49, matching the slot buttons.
 if(CtrlSW==32 && HnC>=1){PushSW=(short)(HnC+150);} ///ｱｹﾞﾙ
 if(CtrlSW==49 && HnC>=1){PushSW=(short)(HnC+260);} ///ﾉﾝｼﾞｬﾝ ﾁｪｯｸ
 }

 }

 }///Clist 1以上





// Screen 49 also pages sideways. A horizontal drag slides three labels with the pointer; released
// far enough, it sets EnterSW to 304 (drag right) or 305 (drag left), and otherwise everything
// snaps back.
if(Clist==3) ///ﾉﾝｼﾞｬﾝ ﾁｪｯｸ swipe
{


 // Clr is the pointer phase in this pass: 0 none, 1 pressed, 2 held or moved, 3 released.
 short Clr=0;

 // The release threshold scales with screen height from 150 at 640 px; at 1280 px it is ±300.
 float ax1=150.0f*(Screen.height/640.0f);
 float ax2=150.0f*(Screen.height/640.0f)*-1;

 // Index 1 holds the drawn offset and index 0 the rest position. Copying resets the drawn offset
 // on each pass, so it is always the rest position plus the current drag.
 xCnPos[1]=xCnPos[0];
 xBfPos[1]=xBfPos[0];
 xAtPos[1]=xAtPos[0];

 if(!mouseSW && Input.touchCount>0)
 {
 Vector2 PTouch=Input.GetTouch(0).position;
 PTouch.y=Screen.height-PTouch.y;


 // A touch outside the CllSLx area counts as a release (Clr 3), so a drag that leaves the area
 // ends.
 if(CllSLx[4]<=PTouch.x && CllSLx[4]+CllSLx[6]>=PTouch.x
 && CllSLx[5]<=PTouch.y && CllSLx[5]+CllSLx[7]>=PTouch.y){
 if(Input.touchCount>0) {if(Input.GetTouch(0).phase==TouchPhase.Began)    {Clr= 1;xSiten=PTouch.x;}}
 if(Input.touchCount>0) {if(Input.GetTouch(0).phase==TouchPhase.Moved)    {Clr= 2;xSyuten=PTouch.x;}}
 if(Input.touchCount>0) {if(Input.GetTouch(0).phase==TouchPhase.Ended)    {Clr= 3;}}
 }else{

      Clr=3;

      }
 }

 if(mouseSW)
 {
 // On the press pass GetMouseButton is also true, so Clr ends as 2 with the end equal to the start
 // and a drag of 0.
 if(Input.GetMouseButtonDown(0)){Clr= 1;xSiten=Input.mousePosition.x;}
 if(Input.GetMouseButton(0)){Clr= 2; xSyuten=Input.mousePosition.x;}
 if(Input.GetMouseButtonUp(0)){Clr= 3;}
 }


 if(Clr==2)
 {
 // xMove is a field, so the release branch reuses the last value set during the drag.
 xMove=xSyuten-xSiten;

 // Past 30 px either way, ItiWaku9 moves from layer 10 to 28, KeyImageDepth(28) is applied and
 // ErrCamera is enabled. The layer test keeps this to once per drag.
 if(xMove>30||xMove<-30){if(GameObject.Find("ItiWaku9").layer==10){CPositionSet.KeyImageDepth(28);GameObject.Find("ItiWaku9").layer=28;GameObject.Find("ErrCamera").camera.enabled=true;}}

 // The labels move half the drag distance; an 80 px drag shifts them 40.
 xCnPos[1].x=xCnPos[0].x+xMove/2;
 xBfPos[1].x=xBfPos[0].x+xMove/2;
 xAtPos[1].x=xAtPos[0].x+xMove/2;

 GameObject.Find("I000b").guiText.pixelOffset=xCnPos[1];
 GameObject.Find("I0bBf").guiText.pixelOffset=xBfPos[1];
 GameObject.Find("I0bAt").guiText.pixelOffset=xAtPos[1];
 }



 if(Clr==3)
 {
 // A release past the threshold keeps the labels at their shifted offset, clears xMove and returns
 // with the page code. A drag of exactly ±ax1 does not count.
 if(xMove>ax1 || xMove<ax2) {xCnPos[1].x=xCnPos[0].x+xMove/2; xBfPos[1].x=xBfPos[0].x+xMove/2; xAtPos[1].x=xAtPos[0].x+xMove/2;}///右・左
 if(xMove>ax1)     {EnterSW=304;xMove=0;return;} ///右
 if(xMove<ax2)     {EnterSW=305;xMove=0;return;} ///左

 // A short release restores the layer, depth and camera and moves the three labels back to their
 // rest offsets.
 if(xMove<=ax1 && xMove>=ax2)
 {
 CPositionSet.KeyImageDepth(10);GameObject.Find("ItiWaku9").layer=10;GameObject.Find("ErrCamera").camera.enabled=false;

 GameObject.Find("I000b").guiText.pixelOffset=xCnPos[0];
 GameObject.Find("I0bBf").guiText.pixelOffset=xBfPos[0];
 GameObject.Find("I0bAt").guiText.pixelOffset=xAtPos[0];
 }


 }

}///Clist==3




 // KeySetProc returning 8 replaces any action from this pass with code 8, which the setup branch
 // turns into a control-layout change.
 if(KeySetProc()==8){PushSW=8;}


 // If nothing was chosen the pass ends here, so everything below runs only for a nonzero action
 // code.
 if(PushSW==0){return;}

 // Up: on most screens the cursor steps +80 on y with a per-screen wrap, skipping empty or
 // disabled rows; list screens scroll when the cursor leaves the top row.
 if(PushSW==1)  ///ｶｰｿﾙ上
 {
 // Screens 0 and 10 have rows 220, 140, 60 and -20. Stepping up from 220 reaches 300 and wraps to
 // -20, so 140 goes to 220 and 220 goes to -20.
 if(CtrlSW== 0 || CtrlSW==10){Crp.y+=80f;    if(Crp.y==300f){Crp.y=-20f;}GameObject.Find("Cursor210").transform.position=Crp;} ///通常, No1
 // In the ranking, position 25 is the return row under Cursor580. Up from 25 goes to the bottom of
 // the column saved in CsrSv (0–6 → 6, 7–12 → 12, 13–18 → 18, 19–24 → 24). Up from a column top
 // (1, 7, 13, 19) saves it, moves the three column cursors to z 100 and goes to 25; otherwise it
 // moves one up. For example, 8 → 7 → 25 (CsrSv 7) → 12.
 if(CtrlSW>=11 && CtrlSW<=13) {if(KDB.PtRankPos==25){if(CsrSv>=0 && CsrSv<= 6){KDB.PtRankPos=6;}  ///ﾗﾝｷﾝｸ
                                                         if(CsrSv>= 7 && CsrSv<=12){KDB.PtRankPos=12;}
                                                         if(CsrSv>=13 && CsrSv<=18){KDB.PtRankPos=18;}
                                                         if(CsrSv>=19 && CsrSv<=24){KDB.PtRankPos=24;}
                                                         CsrSv=0;
                                                         GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet",SkPTID);
                                                         }else if(KDB.PtRankPos==1 || KDB.PtRankPos==7 || KDB.PtRankPos==13 || KDB.PtRankPos==19){CsrSv=KDB.PtRankPos;
                                                                                                                                                  GameObject.Find("Cursor080").transform.position=new Vector3(  0,  0,100);
                                                                                                                                                  GameObject.Find("Cursor090").transform.position=new Vector3(  0,  0,100);
                                                                                                                                                  GameObject.Find("Cursor340").transform.position=new Vector3(  0,  0,100);
                                                                                                                                                  GameObject.Find("Cursor580").transform.position=new Vector3(  0,-267,-110);
                                                                                                                                                  KDB.PtRankPos=25;
                                                                                                                                                  }else{CsrSv=KDB.PtRankPos;
                                                                                                                                        KDB.PtRankPos-=1;
                                                                                                                                        GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet",SkPTID);}
                 }
 // Screen 14 rows run from 210 down to -190, with the return row at -270. Above 210 wraps to -270,
 // and the cursor is drawn 74 high on the return row and 80 high elsewhere.
 if(CtrlSW==14)                 {Crp.y+=80f;    if(Crp.y>210){Crp.y=-270;}GameObject.Find("Cursor590").transform.position=Crp;
                                                if(Crp.y==-270){GameObject.Find("Cursor590").transform.localScale=new Vector3(590,74,5);}
                                                if(Crp.y!=-270){GameObject.Find("Cursor590").transform.localScale=new Vector3(590,80,5);}
                                   }
 // Screen 15 cycles positions 1–6 upward, with 1 wrapping to 6, and returns at once.
 if(CtrlSW==15)                 {if(KDB.PtRankPos==1){KDB.PtRankPos= 6;}  ///ﾗﾝｷﾝｸ
                                   else                {KDB.PtRankPos-=1;}
                                   GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet",SkPTID);
                                   GameObject.Find("SEPlayer").SendMessage("SE03Play");return;
                                   }///銭湯RankSel

 // Screen 16 toggles between rows 100 and 20. The second test reads Crp, which still holds the old
 // y, so only one test fires.
 if(CtrlSW==16)                 {if(Crp.y==100) {Cu.transform.position=new Vector3(Crp.x, 20,Crp.z);}
                                   if(Crp.y== 20) {Cu.transform.position=new Vector3(Crp.x,100,Crp.z);}
                                   }

 // List screens have rows at y 232, 152, 72, -8, -88 and -168, with the bottom row at -267.
 // Leaving the top row scrolls the window up one entry, or at the list head goes to the bottom
 // row. Leaving the bottom row goes to the last row with the window at its end; otherwise the
 // cursor steps up 80.
 if(CtrlSW== 2 || CtrlSW== 3 ||CtrlSW==21 || CtrlSW==22 || CtrlSW==24 || CtrlSW==25)    ///ｲﾝﾐﾝｺｳ Cursor Move
                                  {if(Crp.y==232)
                                               {if(HnListPos==0)  ///ﾘｽﾄ頭
                                                     {GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,-110);
                                                      // On screens 2 and 22 the bottom row belongs to
                                                      // Cursor190, so Cursor580 is pushed to z 100 and
                                                      // Cursor190 is placed on the left choice.
                                                      if(CtrlSW== 2 || CtrlSW==22){GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,100);
                                                                                       GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);}
                                                     }else{string Is=string.Empty;
                                                           // The cursor stays on the top row while the window
                                                           // moves, so the next entry up appears under it.
                                                           GameObject.Find("Cursor580").transform.position=new Vector3(-5,232,-110);HnListPos-=1;
                                                           if(CsRed==1 && CtrlSW== 2) {Is="2,"+HnListPos+","+HnListSnd;}
                                                           if(CsRed==1 && CtrlSW!= 2) {Is="1,"+HnListPos+","+HnListSnd;}
                                                           if(CsRed==2) {Is="3,"+HnListPos+","+HnListSnd;}
                                                           GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",Is);

                                                           if(CtrlSW== 2){GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");}

                                                          }
                                               }else if(Crp.y==-267)
                                                    {

                                                    string Is=string.Empty;
                                                              GameObject.Find("Cursor580").transform.position=new Vector3(-5,-168,-110);
                                                              GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
                                                              // The window ends at the last six entries, clamped
                                                              // at 0 for shorter lists; for example, 9 entries
                                                              // give a start of 3.
                                                              HnListPos=(short)(HnListLen-6); if(HnListPos<0) {HnListPos=0;}
                                                              if(CsRed==1 && CtrlSW== 2) {Is="2,"+HnListPos+","+HnListSnd;}
                                                              if(CsRed==1 && CtrlSW!= 2) {Is="1,"+HnListPos+","+HnListSnd;}
                                                              if(CsRed==2) {Is="3,"+HnListPos+","+HnListSnd;}
                                                              GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",Is);

                                                              if(CtrlSW== 2){GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");}
                                                              // Only the local copy changes here; the blank-row
                                                              // pass below reads the actual position of Cursor580.
                                                              Crp.y=-168;//ﾘｽﾄ下
                                                         }
                                               else{
                                                    Crp.y+=80f;
                                                    Cu.transform.position=Crp;
                                                    }
                                               // Empty rows are skipped only while Cursor580 is on
                                               // the list (z -110). Each test feeds the next, so
                                               // several blank rows are passed in one press:
                                               // landing on -168 with I061a and I051a empty ends on
                                               // -8 if I041a has text. The top row is never tested.
                                               Vector3 Cup=GameObject.Find("Cursor580").transform.position;///空白の行は飛ばす
                                               if(Cup.z==-110)
                                               {
                                               if(Cup.y==-168 && GameObject.Find("I061a").guiText.text==string.Empty){Cup.y= -88;}
                                               if(Cup.y== -88 && GameObject.Find("I051a").guiText.text==string.Empty){Cup.y=  -8;}
                                               if(Cup.y==  -8 && GameObject.Find("I041a").guiText.text==string.Empty){Cup.y=  72;}
                                               if(Cup.y==  72 && GameObject.Find("I031a").guiText.text==string.Empty){Cup.y= 152;}
                                               if(Cup.y== 152 && GameObject.Find("I021a").guiText.text==string.Empty){Cup.y= 232;}
                                               GameObject.Find("Cursor580").transform.position=Cup;
                                               }
                                  }

 // Screens 31, 41 and 51 step up 80 and wrap to 20, screen 31 above 100 and the others above 180.
 // For example, on 41, 180 → 260 → 20.
 if(CtrlSW== 31 || CtrlSW==41 || CtrlSW==51)
                                  {
                                   Crp.y+=80f;
                                   if(CtrlSW!=31 && Crp.y>180) {Crp.y=20;}
                                   if(CtrlSW==31 && Crp.y>100) {Crp.y=20;}
                                   Cu.transform.position=Crp;
 }


 // Screens 42 and 43 look up the entry whose PTID equals CDB.CDB50ETC.SW[3] and read its slots
 // 2–6. IndexOf returns -1 when no PTID matches, and indexing with -1 throws
 // IndexOutOfRangeException.
 if(CtrlSW>=42 && CtrlSW<=43)
                                  {short aSr=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,CDB.CDB50ETC.SW[3]);
                                   short aP2=CDB.CDB05Syozoku.PC02[aSr];
                                   short aP3=CDB.CDB05Syozoku.PC03[aSr];
                                   short aP4=CDB.CDB05Syozoku.PC04[aSr];
                                   short aP5=CDB.CDB05Syozoku.PC05[aSr];
                                   short aP6=CDB.CDB05Syozoku.PC06[aSr];

                                   // Rows run from -255 up to 225. A landing row whose slot is 0
                                   // is skipped upward (-175 slot 6, -95 slot 5, -15 slot 4, 65
                                   // slot 3, 145 slot 2), cascading in order, and above 225 wraps
                                   // to -255. For example, from -255 with slot 6 empty and slot 5
                                   // filled, the cursor ends on -95.
                                   Crp.y+=80f;

                                   if(Crp.y==-175 && aP6==0){Crp.y+=80f;}///ｶｯﾄ判定
                                   if(Crp.y==-95 && aP5==0) {Crp.y+=80f;}
                                   if(Crp.y==-15 && aP4==0) {Crp.y+=80f;}
                                   if(Crp.y== 65 && aP3==0) {Crp.y+=80f;}
                                   if(Crp.y==145 && aP2==0) {Crp.y+=80f;}

                                   if(Crp.y> 225) {Crp.y= -255;}

                                   Cu.transform.position=Crp;
                                  }

 // Screens 44 and 45 have rows -255 to 65. While SukAc02 shows colour Iro[4], the 65 row is
 // skipped by wrapping straight to -255.
 if(CtrlSW>=44 && CtrlSW<=45) {Crp.y+=80f;
                                   if(GameObject.Find("SukAc02").guiText.material.color==(Color)KDB.Iro[4] && Crp.y==65){Crp.y=-255;}
                                   if(Crp.y> 65) {Crp.y= -255;}
                                   Cu.transform.position=Crp;
                                  }

 // Once above 65, screen 48 wraps to -95 and screens 46 and 47 wrap to -255.
 if(CtrlSW>=46 && CtrlSW<=48) {Crp.y+=80f;
                                   if(Crp.y> 65 && CtrlSW==48) {Crp.y=-95;}
                                   if(Crp.y> 65 && CtrlSW!=48) {Crp.y=-255;}
                                   Cu.transform.position=Crp;
                                  }


 // Screens 32 and 49 have rows 152 to -168 in two columns and a bottom row at -267. Leaving the
 // top row scrolls back one two-slot row or, at the list head, moves to the bottom buttons.
 // Leaving the bottom row goes to the last row with the window on its last ten entries.
 if(CtrlSW==32 || CtrlSW==49)
 {Vector3 Cup;
  string Is=string.Empty;
  if(Crp.y==152)
  {if(HnListPos==0)  ///ﾘｽﾄ頭
   {GameObject.Find("Cursor290").transform.position=new Vector3(Crp.x,-267,100);
    GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);
   }else{

   GameObject.Find("Cursor290").transform.position=new Vector3(Crp.x,152,-110);
   // Each grid row holds two entries, so the window moves by 2 and is clamped at 0.
   HnListPos-=2;
   if(HnListPos<0) {HnListPos=0;}
   if(CtrlSW==32){Is="7,"+HnListPos+","+HnListSnd;}
   if(CtrlSW==49){Is="4,"+HnListPos+","+HnListSnd;}

   GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",Is);
   }
  }else if(Crp.y==-267)
    {Cup=GameObject.Find("Cursor290").transform.position;

     GameObject.Find("Cursor290").transform.position=new Vector3(Cup.x,-168,-110);
     GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
     // For example, 15 entries give a start of 5, and lists shorter than 10 give 0.
     HnListPos=(short)(HnListLen-10); if(HnListPos<0) {HnListPos=0;}

     if(CtrlSW==32){Is="7,"+HnListPos+","+HnListSnd;}
     if(CtrlSW==49){Is="4,"+HnListPos+","+HnListSnd;}

     GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",Is);
     Crp.y=-168;///ﾘｽﾄ下
    }
  else{Crp.y+=80f;Cu.transform.position=Crp;}

 // Empty slots are skipped upward within the same column: left (x -150) checks I011b, I009b,
 // I007b, I005b and I003b from bottom to top, right (x 140) checks I012b to I004b. If the top slot
 // is empty too, the cursor falls through to the bottom buttons on Cursor190.
 Cup=GameObject.Find("Cursor290").transform.position;///空白の枠は飛ばす
 if(Cup.z==-110)
 {
 if(Cup.x==-150 && Cup.y==-168 && GameObject.Find("I011b").guiText.text==string.Empty){Cup.y=-88;}
 if(Cup.x==-150 && Cup.y== -88 && GameObject.Find("I009b").guiText.text==string.Empty){Cup.y= -8;}
 if(Cup.x==-150 && Cup.y==  -8 && GameObject.Find("I007b").guiText.text==string.Empty){Cup.y= 72;}
 if(Cup.x==-150 && Cup.y==  72 && GameObject.Find("I005b").guiText.text==string.Empty){Cup.y=152;}
 if(Cup.x==-150 && Cup.y== 152 && GameObject.Find("I003b").guiText.text==string.Empty){Cup.y=-267;}

 if(Cup.x== 140 && Cup.y==-168 && GameObject.Find("I012b").guiText.text==string.Empty){Cup.y=-88;}
 if(Cup.x== 140 && Cup.y== -88 && GameObject.Find("I010b").guiText.text==string.Empty){Cup.y= -8;}
 if(Cup.x== 140 && Cup.y==  -8 && GameObject.Find("I008b").guiText.text==string.Empty){Cup.y= 72;}
 if(Cup.x== 140 && Cup.y==  72 && GameObject.Find("I006b").guiText.text==string.Empty){Cup.y=152;}
 if(Cup.x== 140 && Cup.y== 152 && GameObject.Find("I004b").guiText.text==string.Empty){Cup.y=-267;}

 GameObject.Find("Cursor290").transform.position=Cup;

 if(Cup.y==-267)
  {GameObject.Find("Cursor290").transform.position=new Vector3(Crp.x,-267,100);
   GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);
  }
 }
 }


 // On screens 33 and 34, rows run from -255 to 225 and anything from 226 up wraps to -255. Rows
 // whose GJum label has colour Iro[4] are skipped upward, with GJum01 at 225 wrapping to -255; the
 // -255 row is never skipped.
 if(CtrlSW>=33 && CtrlSW<=34)                {Crp.y+=80f;
                                                 if(Crp.y>=226){Crp.y=-255;}

                                                 if(Crp.y==-175 && GameObject.Find("GJum06").guiText.material.color==(Color)KDB.Iro[4]){Crp.y=-95;}
                                                 if(Crp.y== -95 && GameObject.Find("GJum05").guiText.material.color==(Color)KDB.Iro[4]){Crp.y=-15;}
                                                 if(Crp.y== -15 && GameObject.Find("GJum04").guiText.material.color==(Color)KDB.Iro[4]){Crp.y= 65;}
                                                 if(Crp.y==  65 && GameObject.Find("GJum03").guiText.material.color==(Color)KDB.Iro[4]){Crp.y=145;}
                                                 if(Crp.y== 145 && GameObject.Find("GJum02").guiText.material.color==(Color)KDB.Iro[4]){Crp.y=225;}
                                                 if(Crp.y== 225 && GameObject.Find("GJum01").guiText.material.color==(Color)KDB.Iro[4]){Crp.y=-255;}

                                                 Cu.transform.position=Crp;
                                  }

 // Screens 491 and 492 have rows 75, -5 and -85 and wrap from above 75 to -85.
 if(CtrlSW>=491 && CtrlSW<=492) {Crp.y+=80f;
                                   if(Crp.y> 75) {Crp.y=-85;}
                                   Cu.transform.position=Crp;
                                  }



 // On screens 52 and 493 any arrow works like confirm: SE01 plays and the single choice goes
 // straight into EnterSW.
 if(CtrlSW==52 || CtrlSW==493) ///継続参加 なし
 {GameObject.Find("SEPlayer").SendMessage("SE01Play");
  if(CtrlSW==52) {EnterSW=210;}
  if(CtrlSW==493){EnterSW=277;}
  return;
 }


 // Every other screen ends with the move sound; screens with no movement rule here, such as 26 or
 // 995, only play it.
 GameObject.Find("SEPlayer").SendMessage("SE03Play");
 return;
 }////Arrow上




 // Down mirrors up: -80 steps with per-screen wraps, downward skips, and scrolling when the cursor
 // leaves the last row.
 if(PushSW==2)  ///ｶｰｿﾙ下
 {
 // The screens listed here share one -80 step and the wraps below fix their row ranges; the result
 // is written to Cu at the end of this branch.
 if(CtrlSW== 0 || CtrlSW==10 || CtrlSW==14 ||CtrlSW==16
  || CtrlSW==31 || CtrlSW==41
  || CtrlSW==44 || CtrlSW== 45 || CtrlSW== 46 || CtrlSW== 47
  || CtrlSW==48 || CtrlSW==491 || CtrlSW==492 || CtrlSW==51)
                                  {Crp.y-=80f;
                                   // Wrap targets by screen: 0 and 10 below -20 → 220, 14 below
                                   // -270 → 210, 16 and 31 below 20 → 100, 41 and 51 below 20 →
                                   // 180, 44–47 below -255 → 65, 48 below -95 → 65, and 491 and
                                   // 492 below -85 → 75.
                                   if(CtrlSW==0 &&Crp.y< -20) {Crp.y=220;}
                                   if(CtrlSW==10 &&Crp.y< -20) {Crp.y=220;}
                                   if(CtrlSW==14 &&Crp.y< -270) {Crp.y=210;}
                                   if(CtrlSW==16 &&Crp.y< 20) {Crp.y=(100);}
                                   if(CtrlSW==31 &&Crp.y< 20) {Crp.y=(100);}
                                   if(CtrlSW==41 &&Crp.y< 20) {Crp.y=(180);}
                                   if(CtrlSW==44 &&Crp.y< -255) {Crp.y= (80f*1f+ -15f);}
                                   if(CtrlSW==45 &&Crp.y< -255) {Crp.y= (80f*1f+ -15f);}
                                   if(CtrlSW==46 &&Crp.y< -255) {Crp.y= (80f*1f+ -15f);}
                                   if(CtrlSW==47 &&Crp.y< -255) {Crp.y= (80f*1f+ -15f);}
                                   if(CtrlSW==48 &&Crp.y< -95) {Crp.y= (80f*1f+ -15f);}
                                   if(CtrlSW==491 &&Crp.y< -85) {Crp.y= (80f*1f+ -5f);}
                                   if(CtrlSW==492 &&Crp.y< -85) {Crp.y= (80f*1f+ -5f);}
                                   if(CtrlSW==51 &&Crp.y< 20) {Crp.y=(180);}
                                   // On 44 and 45 with SukAc02 at Iro[4], the 65 row is passed
                                   // over to -15, also after a wrap; for example, -255 → -335 → 65
                                   // → -15.
                                   if((CtrlSW==44 ||CtrlSW==45) && GameObject.Find("SukAc02").guiText.material.color==(Color)KDB.Iro[4] && Crp.y==65){Crp.y-=80f;}
         }

 // Ranking down mirrors up. From 25 it goes to the top of the saved column (0–6 → 1, 7–12 → 7,
 // 13–18 → 13, 19–24 → 19), from a column bottom (6, 12, 18, 24) to 25, and otherwise one down,
 // sending RankDispCursorSetDown.
 if(CtrlSW>=11 && CtrlSW<=13) {if(KDB.PtRankPos==25){if(CsrSv>=0 && CsrSv <= 6){KDB.PtRankPos=1;} ///ﾗﾝｷﾝｸ
                                                         if(CsrSv>= 7 && CsrSv <=12){KDB.PtRankPos=7;}
                                                         if(CsrSv>=13 && CsrSv <=18){KDB.PtRankPos=13;}
                                                         if(CsrSv>=19 && CsrSv <=24){KDB.PtRankPos=19;}
                                                         CsrSv=0;
                                                         GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown" ,SkPTID);
                                  }else if(KDB.PtRankPos== 6 || KDB.PtRankPos==12 || KDB.PtRankPos==18 || KDB.PtRankPos==24){CsrSv=KDB.PtRankPos;
                                                                                                                                  GameObject.Find("Cursor080").transform.position=new Vector3(  0,  0,100);
                                                                                                                                  GameObject.Find("Cursor090").transform.position=new Vector3(  0,  0,100);
                                                                                                                                  GameObject.Find("Cursor340").transform.position=new Vector3(  0,  0,100);
                                                                                                                                  GameObject.Find("Cursor580").transform.position=new Vector3(  0,-267,-110);
                                                                                                                                   KDB.PtRankPos=25;
                                                                                                                                  }else{CsrSv=KDB.PtRankPos;
                                                                                                                                        KDB.PtRankPos+=1;
                                                                                                                                        GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown",SkPTID);
                                                                                                                                        }
                                                                                               GameObject.Find("SEPlayer").SendMessage("SE03Play");
                                                                                               return;
                                 }
 // Screen 15 cycles positions 1–6 downward, with 6 wrapping to 1.
 if(CtrlSW== 15)                {if(KDB.PtRankPos== 6){KDB.PtRankPos= 1;}  ///ﾗﾝｷﾝｸ
                                   else                {KDB.PtRankPos+=1;}
                                   GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown" ,SkPTID);
                                   GameObject.Find("SEPlayer").SendMessage("SE03Play");return;
                                   }///銭湯RankSel

 // Leaving the last row scrolls the window down one entry unless it already shows the last entry:
 // HnListPos > HnListLen-7 means start+5 reaches the end. For example, with 10 entries, start 4
 // goes to the bottom row and start 3 scrolls to 4.
 if(CtrlSW== 2 || CtrlSW== 3 ||CtrlSW==21 || CtrlSW==22 || CtrlSW==24 || CtrlSW==25)    ///ｲﾝﾐﾝｺｳ Cursor Move
                                  {if(Crp.y==-168)
                                               {if(HnListPos> (HnListLen-7))
                                                     {
                                                      GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,-110);
                                                      if(CtrlSW== 2 || CtrlSW==22){GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);
                                                                                       GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,100);}
                                                     }else{string Is=string.Empty;
                                                           GameObject.Find("Cursor580").transform.position=new Vector3(-5,-168,100);HnListPos+=1;
                                                           if(CsRed==1 && CtrlSW== 2) {Is="2,"+HnListPos+","+HnListSnd;}
                                                           if(CsRed==1 && CtrlSW!= 2) {Is="1,"+HnListPos+","+HnListSnd;}
                                                           if(CsRed==2) {Is="3,"+HnListPos+","+HnListSnd;}
                                                           GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",Is);

                                                           if(CtrlSW== 2){GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");}

                                                          }
                                               }else if(Crp.y==-267)
                                                    {
                                                     string Is=string.Empty;
                                                              // From the bottom row the cursor wraps to the top
                                                              // row and the window to the list head.
                                                              GameObject.Find("Cursor580").transform.position=new Vector3(-5,232,-110);
                                                              GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
                                                              HnListPos=0; ///ﾘｽﾄ頭
                                                              if(CsRed==1 && CtrlSW== 2) {Is="2,"+HnListPos+","+HnListSnd;}
                                                              if(CsRed==1 && CtrlSW!= 2) {Is="1,"+HnListPos+","+HnListSnd;}
                                                              if(CsRed==2) {Is="3,"+HnListPos+","+HnListSnd;}
                                                              GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",Is);

                                                              if(CtrlSW== 2){GameObject.Find("Script_Itiran").SendMessage("ItiranPcIroCng");}
                                                         }
                                               else{
                                                    Crp.y-=80f;
                                                    Cu.transform.position=Crp;
                                                    }
                                               // This skips empty rows downward from 152 (I021a) to
                                               // -168 (I061a). Running past the last row lands on
                                               // -267, where screens 2 and 22 hand over to
                                               // Cursor190.
                                               Vector3 Cup=GameObject.Find("Cursor580").transform.position;///空白の行は飛ばす
                                               if(Cup.z==-110)
                                               {
                                               if(Cup.y==152 && GameObject.Find("I021a").guiText.text==string.Empty){Cup.y= 72;}
                                               if(Cup.y== 72 && GameObject.Find("I031a").guiText.text==string.Empty){Cup.y= -8;}
                                               if(Cup.y== -8 && GameObject.Find("I041a").guiText.text==string.Empty){Cup.y=-88;}
                                               if(Cup.y==-88 && GameObject.Find("I051a").guiText.text==string.Empty){Cup.y=-168;}
                                               if(Cup.y==-168 && GameObject.Find("I061a").guiText.text==string.Empty){Cup.y=-267;}
                                               GameObject.Find("Cursor580").transform.position=Cup;

                                               if(Cup.y==-267)
                                               {if(CtrlSW== 2 || CtrlSW==22){GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);
                                                                                 GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,100);
                                               }}

                                               }
                                               GameObject.Find("SEPlayer").SendMessage("SE03Play");
                                               return;
                                  }

 // Down on 42 and 43 skips zero slots the other way, from 145 (slot 2) down to -175 (slot 6), and
 // wraps below -255 to 225. For example, 225 → 145 with slot 2 empty → 65.
 if(CtrlSW>=42 && CtrlSW<=43)
                                  {

                                   short aSr=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,CDB.CDB50ETC.SW[3]);
                                   short aP2=CDB.CDB05Syozoku.PC02[aSr];
                                   short aP3=CDB.CDB05Syozoku.PC03[aSr];
                                   short aP4=CDB.CDB05Syozoku.PC04[aSr];
                                   short aP5=CDB.CDB05Syozoku.PC05[aSr];
                                   short aP6=CDB.CDB05Syozoku.PC06[aSr];

                                   Crp.y-=80f;

                                   if(Crp.y== 145 && aP2==0) {Crp.y-=80f;}///ｶｯﾄ判定
                                   if(Crp.y== 65 && aP3==0) {Crp.y-=80f;}
                                   if(Crp.y==-15 && aP4==0) {Crp.y-=80f;}
                                   if(Crp.y==-95 && aP5==0) {Crp.y-=80f;}
                                   if(Crp.y==-175 && aP6==0){Crp.y-=80f;}

                                   if(Crp.y <-255) {Crp.y=  225;}
                                  }

 // Down on 32 and 49 leaving the last row scrolls by two entries or, when HnListPos >
 // HnListLen-12, moves to the bottom buttons. For example, with 20 entries, start 9 goes to the
 // bottom and start 8 scrolls to 10.
 if(CtrlSW==32 || CtrlSW==49)
 {Vector3 Cup;
  string Is=string.Empty;
  if(Crp.y==-168)
  {if(HnListPos> (HnListLen-12))
   {GameObject.Find("Cursor290").transform.position=new Vector3(Crp.x,-267,100);
    GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);
   }else{
    GameObject.Find("Cursor290").transform.position=new Vector3(Crp.x,-168,-110);
    HnListPos+=2;

    if(CtrlSW==32){Is="7,"+HnListPos+","+HnListSnd;}
    if(CtrlSW==49){Is="4,"+HnListPos+","+HnListSnd;}

    GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",Is);
   }
  }else if(Crp.y==-267)
    {
     Cup=GameObject.Find("Cursor290").transform.position;

     GameObject.Find("Cursor290").transform.position=new Vector3(Cup.x,152,-100);
     GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
     // From the bottom buttons, Cursor290 wraps to the top row at its current x and the window to
     // the list head.
     HnListPos=0; ///ﾘｽﾄ頭
     if(CtrlSW==32){Is="7,"+HnListPos+","+HnListSnd;}
     if(CtrlSW==49){Is="4,"+HnListPos+","+HnListSnd;}
     GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",Is);
    }
  else{Crp.y-=80f;Cu.transform.position=Crp;}

 // This skips empty slots downward per column; z <= -100 admits the cursor at either list depth,
 // -110 or -100.
 Cup=GameObject.Find("Cursor290").transform.position;///空白の枠は飛ばす
 if(Cup.z<=-100)
 {
 if(Cup.x==-150 && Cup.y== 152 && GameObject.Find("I003b").guiText.text==string.Empty){Cup.y= 72;}
 if(Cup.x==-150 && Cup.y==  72 && GameObject.Find("I005b").guiText.text==string.Empty){Cup.y= -8;}
 if(Cup.x==-150 && Cup.y==  -8 && GameObject.Find("I007b").guiText.text==string.Empty){Cup.y=-88;}
 if(Cup.x==-150 && Cup.y== -88 && GameObject.Find("I009b").guiText.text==string.Empty){Cup.y=-168;}
 if(Cup.x==-150 && Cup.y==-168 && GameObject.Find("I011b").guiText.text==string.Empty){Cup.y=-267;}

 if(Cup.x== 140 && Cup.y== 152 && GameObject.Find("I004b").guiText.text==string.Empty){Cup.y= 72;}
 if(Cup.x== 140 && Cup.y==  72 && GameObject.Find("I006b").guiText.text==string.Empty){Cup.y= -8;}
 if(Cup.x== 140 && Cup.y==  -8 && GameObject.Find("I008b").guiText.text==string.Empty){Cup.y=-88;}
 if(Cup.x== 140 && Cup.y== -88 && GameObject.Find("I010b").guiText.text==string.Empty){Cup.y=-168;}
 if(Cup.x== 140 && Cup.y==-168 && GameObject.Find("I012b").guiText.text==string.Empty){Cup.y=-267;}

 GameObject.Find("Cursor290").transform.position=Cup;
 if(Cup.y==-267)
  {GameObject.Find("Cursor290").transform.position=new Vector3(Crp.x,-267,100);
   GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);
  }
 }
 GameObject.Find("SEPlayer").SendMessage("SE03Play");
 return;
 }



 // Down on 33 and 34 wraps at or below -256 to 225 and skips disabled rows downward, with GJum06
 // at -175 leading to -255.
 if(CtrlSW>=33 && CtrlSW<=34)
                                  {Crp.y-=80f;
                                   if(Crp.y<=-256){Crp.y= 225;}

                                   if(Crp.y== 225 && GameObject.Find("GJum01").guiText.material.color==(Color)KDB.Iro[4]){Crp.y= 145;}
                                   if(Crp.y== 145 && GameObject.Find("GJum02").guiText.material.color==(Color)KDB.Iro[4]){Crp.y=  65;}
                                   if(Crp.y==  65 && GameObject.Find("GJum03").guiText.material.color==(Color)KDB.Iro[4]){Crp.y= -15;}
                                   if(Crp.y== -15 && GameObject.Find("GJum04").guiText.material.color==(Color)KDB.Iro[4]){Crp.y= -95;}
                                   if(Crp.y== -95 && GameObject.Find("GJum05").guiText.material.color==(Color)KDB.Iro[4]){Crp.y=-175;}
                                   if(Crp.y==-175 && GameObject.Find("GJum06").guiText.material.color==(Color)KDB.Iro[4]){Crp.y=-255;}

                                  }


 if(CtrlSW==52 || CtrlSW==493) ///継続参加 なし
 {GameObject.Find("SEPlayer").SendMessage("SE01Play");
  if(CtrlSW==52) {EnterSW=210;}
  if(CtrlSW==493) {EnterSW=277;}
  return;
 }
 // Screens that did not return above get the edited Crp written back here, including 42 and 43, 33
 // and 34, and the shared-step screens.
 Cu.transform.position=Crp;
 GameObject.Find("SEPlayer").SendMessage("SE03Play");
 return;
 }///Arrow下




 // Left: two-column screens swap columns, wider grids step one column with wrap, and the
 // three-button bottom rows cycle leftward.
 if(PushSW==3)  ///ｶｰｿﾙ左
 {
 // This is the bottom-row cycle on 2 and 22, where Cu is Cursor190: -190 → 190, 0 → -190, 190 → 0.
 // The tests read Crp, so the new position cannot trigger a second test.
 if(CtrlSW== 2 && Crp.y==-267 && Crp.x==-190)  {Cu.transform.position=new Vector3(190,-267,-110);}
 if(CtrlSW== 2 && Crp.y==-267 && Crp.x== 0  )  {Cu.transform.position=new Vector3(-190,-267,-110);}
 if(CtrlSW== 2 && Crp.y==-267 && Crp.x== 190)  {Cu.transform.position=new Vector3(0,-267,-110);}
 if(CtrlSW==22 && Crp.y==-267 && Crp.x==-190)  {Cu.transform.position=new Vector3(190,-267,-110);}
 if(CtrlSW==22 && Crp.y==-267 && Crp.x== 0  )  {Cu.transform.position=new Vector3(-190,-267,-110);}
 if(CtrlSW==22 && Crp.y==-267 && Crp.x== 190)  {Cu.transform.position=new Vector3(0,-267,-110);}

 // With two columns, left and right are the same swap. The x pairs are ±105 for 0, 10, 31 and 48,
 // ±85 for 16, ±90 for 26 and ±120 for 995.
 if(CtrlSW== 0 &&Crp.x==-105)  {Cu.transform.position=new Vector3(105,Crp.y,-110);}
 if(CtrlSW== 0 &&Crp.x== 105)  {Cu.transform.position=new Vector3(-105,Crp.y,-110);}
 if(CtrlSW==10 &&Crp.x==-105)  {Cu.transform.position=new Vector3(105,Crp.y,-110);}
 if(CtrlSW==10 &&Crp.x== 105)  {Cu.transform.position=new Vector3(-105,Crp.y,-110);}

 if(CtrlSW==16 &&Crp.x== -85)  {Cu.transform.position=new Vector3(85,Crp.y,Crp.z);}
 if(CtrlSW==16 &&Crp.x==  85)  {Cu.transform.position=new Vector3(-85,Crp.y,Crp.z);}
 if(CtrlSW==26 &&Crp.x== -90)  {Cu.transform.position=new Vector3(90,Crp.y,Crp.z);}
 if(CtrlSW==26 &&Crp.x== 90)  {Cu.transform.position=new Vector3(-90,Crp.y,Crp.z);}
 if(CtrlSW==31 &&Crp.x==-105)  {Cu.transform.position=new Vector3(105,Crp.y,Crp.z);}
 if(CtrlSW==31 &&Crp.x== 105)  {Cu.transform.position=new Vector3(-105,Crp.y,Crp.z);}
 if(CtrlSW==48 &&Crp.x==-105)  {Cu.transform.position=new Vector3(105,Crp.y,Crp.z);}
 if(CtrlSW==48 &&Crp.x== 105)  {Cu.transform.position=new Vector3(-105,Crp.y,Crp.z);}
 if(CtrlSW==995 &&Crp.x==-120)  {Cu.transform.position=new Vector3(120,-25,110);}///ｴﾗｰ
 if(CtrlSW==995 &&Crp.x== 120)  {Cu.transform.position=new Vector3(-120,-25,110);}///ｴﾗｰ



 // Ranking left moves back one column (6 positions), with the first column wrapping to the last: 3
 // → 21 and 14 → 8. Position 25 is unchanged, but the rank message is still sent.
 if(CtrlSW>=11 && CtrlSW<=13){   ///ﾗﾝｷﾝｸ
                                  if(KDB.PtRankPos>= 1 && KDB.PtRankPos<= 6)  {KDB.PtRankPos+=18;}else
                                  if(KDB.PtRankPos>= 7 && KDB.PtRankPos<= 24) {KDB.PtRankPos-=6;}
                                  GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet",SkPTID);
                                 }

 // Screens 46 and 47 step 140 across x -140, 0 and 140, and screen 51 steps 150 across -150, 0 and
 // 150, both wrapping; for example, -140 → -280 → 140.
 if(CtrlSW==46 || CtrlSW==47 || CtrlSW==51)  {
                                      if(CtrlSW<=47) {Crp.x-=140;}
                                      if(CtrlSW==51) {Crp.x-=150;}

                                      if(CtrlSW<=47 && Crp.x<-140) {Crp.x= 140;}
                                      if(CtrlSW==51 && Crp.x<-150) {Crp.x= 150;}

                                      Cu.transform.position=Crp;
                   }

 // On 32 and 49 a grid row swaps between x -150 and 140. Crp is then re-read, and an empty right
 // slot (I004b to I012b by row) sends the cursor back to the left, so it never rests on an empty
 // right slot.
 if(CtrlSW==32 || CtrlSW==49)   ///ｱｹﾞﾙ
      {
       if(Crp.y==-267)
       {
        if(Crp.x==-190) {Cu.transform.position=new Vector3(190,-267,-110);}
        if(Crp.x==   0) {Cu.transform.position=new Vector3(-190,-267,-110);}
        if(Crp.x== 190) {Cu.transform.position=new Vector3(0,-267,-110);}
       }else{
             if(Crp.x== -150) {Cu.transform.position=new Vector3(140,Crp.y,-110);}
             if(Crp.x==  140) {Cu.transform.position=new Vector3(-150,Crp.y,-110);}
             Crp=Cu.transform.position;


             if(Crp.x== 140 && Crp.y==152 && GameObject.Find("I004b").guiText.text==string.Empty) {Crp.x=-150;}
             if(Crp.x== 140 && Crp.y== 72 && GameObject.Find("I006b").guiText.text==string.Empty) {Crp.x=-150;}
             if(Crp.x== 140 && Crp.y== -8 && GameObject.Find("I008b").guiText.text==string.Empty) {Crp.x=-150;}
             if(Crp.x== 140 && Crp.y==-88 && GameObject.Find("I010b").guiText.text==string.Empty) {Crp.x=-150;}
             if(Crp.x== 140 && Crp.y==-168 && GameObject.Find("I012b").guiText.text==string.Empty){Crp.x=-150;}

             Cu.transform.position=Crp;
            }
       }///アゲル


      if(CtrlSW==52 || CtrlSW==493) ///継続参加 なし
      {GameObject.Find("SEPlayer").SendMessage("SE01Play");
       if(CtrlSW==52) {EnterSW=210;}
       if(CtrlSW==493){EnterSW=277;}
       return;
      }
 GameObject.Find("SEPlayer").SendMessage("SE03Play");
 return;
}///Arrow左


 // Button -3 on screen 49 triggers the same right page change as a swipe past the threshold. It
 // does not return, but no later handler matches a negative code.
 if(PushSW==-3 && CtrlSW==49)
 {
 CPositionSet.KeyImageDepth(28);
 GameObject.Find("ItiWaku9").layer=28;
 GameObject.Find("ErrCamera").camera.enabled=true;
 EnterSW=304;
 }


 // Right mirrors left; only the bottom-row cycle and the ranking step change direction.
 if(PushSW==  4)  ///ｶｰｿﾙ右
 {
 if(CtrlSW== 2 && Crp.y==-267 && Crp.x==-190)  {Cu.transform.position=new Vector3(0,-267,-110);}
 if(CtrlSW== 2 && Crp.y==-267 && Crp.x== 0  )  {Cu.transform.position=new Vector3(190,-267,-110);}
 if(CtrlSW== 2 && Crp.y==-267 && Crp.x== 190)  {Cu.transform.position=new Vector3(-190,-267,-110);}
 if(CtrlSW==22 && Crp.y==-267 && Crp.x==-190)  {Cu.transform.position=new Vector3(0,-267,-110);}
 if(CtrlSW==22 && Crp.y==-267 && Crp.x== 0  )  {Cu.transform.position=new Vector3(190,-267,-110);}
 if(CtrlSW==22 && Crp.y==-267 && Crp.x== 190)  {Cu.transform.position=new Vector3(-190,-267,-110);}

 if(CtrlSW== 0 &&Crp.x==-105)  {Cu.transform.position=new Vector3(105,Crp.y,-110);}
 if(CtrlSW== 0 &&Crp.x== 105)  {Cu.transform.position=new Vector3(-105,Crp.y,-110);}
 if(CtrlSW==10 &&Crp.x==-105)  {Cu.transform.position=new Vector3(105,Crp.y,-110);}
 if(CtrlSW==10 &&Crp.x== 105)  {Cu.transform.position=new Vector3(-105,Crp.y,-110);}

 if(CtrlSW==16 &&Crp.x== -85)  {Cu.transform.position=new Vector3(85,Crp.y,Crp.z);}
 if(CtrlSW==16 &&Crp.x==  85)  {Cu.transform.position=new Vector3(-85,Crp.y,Crp.z);}
 if(CtrlSW==26 &&Crp.x== -90)  {Cu.transform.position=new Vector3(90,Crp.y,Crp.z);}
 if(CtrlSW==26 &&Crp.x== 90)  {Cu.transform.position=new Vector3(-90,Crp.y,Crp.z);}
 if(CtrlSW==31 &&Crp.x==-105)  {Cu.transform.position=new Vector3(105,Crp.y,Crp.z);}
 if(CtrlSW==31 &&Crp.x== 105)  {Cu.transform.position=new Vector3(-105,Crp.y,Crp.z);}
 if(CtrlSW==48 &&Crp.x==-105)  {Cu.transform.position=new Vector3(105,Crp.y,Crp.z);}
 if(CtrlSW==48 &&Crp.x== 105)  {Cu.transform.position=new Vector3(-105,Crp.y,Crp.z);}
 if(CtrlSW==995 &&Crp.x==-120)  {Cu.transform.position=new Vector3(120,-25,110);}///ｴﾗｰ
 if(CtrlSW==995 &&Crp.x== 120)  {Cu.transform.position=new Vector3(-120,-25,110);}///ｴﾗｰ

 // Ranking right moves forward one column, with the last column wrapping to the first: 2 → 8 and
 // 20 → 2.
 if(CtrlSW>=11 && CtrlSW<=13){if(KDB.PtRankPos>= 1 && KDB.PtRankPos<=18){KDB.PtRankPos+=6;}else  ///ﾗﾝｷﾝｸ
                                  if(KDB.PtRankPos>=19 && KDB.PtRankPos<=24){KDB.PtRankPos-=18;}
                                  GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet" ,SkPTID);
                                 }

 if(CtrlSW==46 || CtrlSW==47 || CtrlSW==51)  {
                                      if(CtrlSW<=47) {Crp.x+=140;}
                                      if(CtrlSW==51) {Crp.x+=150;}

                                      if(CtrlSW<=47 && Crp.x> 140) {Crp.x=-140;}
                                      if(CtrlSW==51 && Crp.x> 150) {Crp.x=-150;}

                                      Cu.transform.position=Crp;
                   }

 // Right on 32 and 49 uses the same swap as left, since each row has two slots.
 if(CtrlSW==32 || CtrlSW==49)   ///ｱｹﾞﾙ
      {
       if(Crp.y==-267)
       {
        if(Crp.x==-190) {Cu.transform.position=new Vector3(0,-267,-110);}
        if(Crp.x==   0) {Cu.transform.position=new Vector3(190,-267,-110);}
        if(Crp.x== 190) {Cu.transform.position=new Vector3(-190,-267,-110);}
       }else{
             if(Crp.x== -150) {Cu.transform.position=new Vector3(140,Crp.y,-110);}
             if(Crp.x==  140) {Cu.transform.position=new Vector3(-150,Crp.y,-110);}
             Crp=Cu.transform.position;


             if(Crp.x== 140 && Crp.y==152 && GameObject.Find("I004b").guiText.text==string.Empty) {Crp.x=-150;}
             if(Crp.x== 140 && Crp.y== 72 && GameObject.Find("I006b").guiText.text==string.Empty) {Crp.x=-150;}
             if(Crp.x== 140 && Crp.y== -8 && GameObject.Find("I008b").guiText.text==string.Empty) {Crp.x=-150;}
             if(Crp.x== 140 && Crp.y==-88 && GameObject.Find("I010b").guiText.text==string.Empty) {Crp.x=-150;}
             if(Crp.x== 140 && Crp.y==-168 && GameObject.Find("I012b").guiText.text==string.Empty){Crp.x=-150;}

             Cu.transform.position=Crp;
            }
       }///アゲル


 if(CtrlSW==52 || CtrlSW==493) ///継続参加 なし
 {GameObject.Find("SEPlayer").SendMessage("SE01Play");
  if(CtrlSW==52) {EnterSW=210;}
  if(CtrlSW==493){EnterSW=277;}
  return;
 }



 GameObject.Find("SEPlayer").SendMessage("SE03Play");
 return;
 }///Arrow右


 // Button -4 on screen 49 gives the left page change, 305, by the same steps as the -3 case.
 if(PushSW==-4 && CtrlSW==49)
 {
 CPositionSet.KeyImageDepth(28);
 GameObject.Find("ItiWaku9").layer=28;
 GameObject.Find("ErrCamera").camera.enabled=true;
 EnterSW=305;
 }



 // Confirm turns the cursor position into the code a click on that spot gives, and does not
 // return, so the selection handlers below run in the same pass. If no position matches, the code
 // stays 5 and nothing follows.
 if(PushSW==5)  ///ﾂｹﾙ
 {
 // Cell table for screen 0: rows 220, 140 and 60 give 11–13 on the left and 14–16 on the right,
 // and the bottom row gives 18 on the left and 17 on the right.
 if(CtrlSW== 0 && Crp.x== -105 && Crp.y==220)  {PushSW= 11;} ///Norml
 if(CtrlSW== 0 && Crp.x== -105 && Crp.y==140)  {PushSW= 12;} ///Norml
 if(CtrlSW== 0 && Crp.x== -105 && Crp.y== 60)  {PushSW= 13;} ///Norml
 if(CtrlSW== 0 && Crp.x==  105 && Crp.y==220)  {PushSW= 14;} ///Norml
 if(CtrlSW== 0 && Crp.x==  105 && Crp.y==140)  {PushSW= 15;} ///Norml
 if(CtrlSW== 0 && Crp.x==  105 && Crp.y== 60)  {PushSW= 16;} ///Norml
 if(CtrlSW== 0 && Crp.x== -105 && Crp.y==-20)  {PushSW= 18;} ///Norml
 if(CtrlSW== 0 && Crp.x==  105 && Crp.y==-20)  {PushSW= 17;} ///Norml

 // Row y maps to row number, from 232 → 1 down to -168 → 6; on screen 2 the bottom row depends on
 // x (-190, 0, 190).
 if(CtrlSW== 2 && Crp.y==232)                {PushSW= 51;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 2 && Crp.y==152)                {PushSW= 52;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 2 && Crp.y== 72)                {PushSW= 53;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 2 && Crp.y== -8)                {PushSW= 54;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 2 && Crp.y==-88)                {PushSW= 55;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 2 && Crp.y==-168)               {PushSW= 56;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 2 && Crp.y==-267 && Crp.x==-190)  {PushSW= 58;}
 if(CtrlSW== 2 && Crp.y==-267 && Crp.x==  0)   {PushSW= 59;}
 if(CtrlSW== 2 && Crp.y==-267 && Crp.x==  190) {PushSW= 60;}

 if(CtrlSW== 3 && Crp.y==232)                {PushSW= 51;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 3 && Crp.y==152)                {PushSW= 52;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 3 && Crp.y== 72)                {PushSW= 53;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 3 && Crp.y== -8)                {PushSW= 54;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 3 && Crp.y==-88)                {PushSW= 55;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 3 && Crp.y==-168)               {PushSW= 56;} ///ｲﾝﾐﾝｺｳ
 if(CtrlSW== 3 && Crp.y==-267)               {PushSW= 57;} ///ｲﾝﾐﾝｺｳ


 if(CtrlSW==10 && Crp.x==-105 && Crp.y==220) {PushSW= 21;} ///Battle
 if(CtrlSW==10 && Crp.x==-105 && Crp.y==140) {PushSW= 22;} ///Battle
 if(CtrlSW==10 && Crp.x==-105 && Crp.y== 60) {PushSW= 23;} ///Battle
 if(CtrlSW==10 && Crp.x== 105 && Crp.y==220) {PushSW= 24;} ///Battle
 if(CtrlSW==10 && Crp.x== 105 && Crp.y==140) {PushSW= 25;} ///Battle
 if(CtrlSW==10 && Crp.x== 105 && Crp.y== 60) {PushSW= 26;} ///Battle
 if(CtrlSW==10 && Crp.x==-105 && Crp.y==-20) {PushSW= 27;} ///Battle
 if(CtrlSW==10 && Crp.x== 105 && Crp.y==-20) {PushSW= 28;} ///Battle
 // Ranking confirm gives 100 plus PtRankPos (14 → 114). When Cursor580 has z <= 0, as it does once
 // the return row is reached, the code is 125 instead.
 if(CtrlSW>=11 && CtrlSW<=13)                  {PushSW=(short)(KDB.PtRankPos+100);                 if(GameObject.Find("Cursor580").transform.position.z<=0){PushSW=125;}}///ﾗﾝｷﾝｸ
 if(CtrlSW== 15)                                 {PushSW=(short)(KDB.PtRankPos+100);}///銭湯RankSel
 if(CtrlSW==14 && Crp.y==210)  {PushSW=126;}///UA ﾛｸｾﾝ
 if(CtrlSW==14 && Crp.y==130)  {PushSW=127;}
 if(CtrlSW==14 && Crp.y== 50)  {PushSW=128;}
 if(CtrlSW==14 && Crp.y== -30)  {PushSW=129;}
 if(CtrlSW==14 && Crp.y==-110)  {PushSW=130;}
 if(CtrlSW==14 && Crp.y==-190)  {PushSW=131;}
 // The return row on screen 14 is -270.
 if(CtrlSW==14 && Crp.y==-270)  {PushSW=125;}///Ret
 if(CtrlSW==16 && Crp.x== -85 && Crp.y==100)  {PushSW=132;}
 if(CtrlSW==16 && Crp.x== -85 && Crp.y== 20)  {PushSW=133;}
 if(CtrlSW==16 && Crp.x==  85 && Crp.y==100)  {PushSW=134;}
 if(CtrlSW==16 && Crp.x==  85 && Crp.y== 20)  {PushSW=135;}

 if(CtrlSW==21 && Crp.y==232)                {PushSW= 31;}
 if(CtrlSW==21 && Crp.y==152)                {PushSW= 32;}
 if(CtrlSW==21 && Crp.y== 72)                {PushSW= 33;}
 if(CtrlSW==21 && Crp.y== -8)                {PushSW= 34;}
 if(CtrlSW==21 && Crp.y==-88)                {PushSW= 35;}
 if(CtrlSW==21 && Crp.y==-168)               {PushSW= 36;}
 if(CtrlSW==21 && Crp.y==-267)               {PushSW= 37;}


 if(CtrlSW==22 && Crp.y==232)                {PushSW= 41;}
 if(CtrlSW==22 && Crp.y==152)                {PushSW= 42;}
 if(CtrlSW==22 && Crp.y== 72)                {PushSW= 43;}
 if(CtrlSW==22 && Crp.y== -8)                {PushSW= 44;}
 if(CtrlSW==22 && Crp.y==-88)                {PushSW= 45;}
 if(CtrlSW==22 && Crp.y==-168)               {PushSW= 46;}
 // As with the buttons, the first two bottom choices on screen 22 need SkPC01 to be nonzero.
 if(CtrlSW==22 && Crp.y==-267 && Crp.x==-190 && SkPC01!=0) {PushSW= 47;}
 if(CtrlSW==22 && Crp.y==-267 && Crp.x== 0 && SkPC01!=0)   {PushSW= 48;}
 if(CtrlSW==22 && Crp.y==-267 && Crp.x== 190)  {PushSW= 49;}

 if(CtrlSW==24 && Crp.y==232)                {PushSW= 71;}
 if(CtrlSW==24 && Crp.y==152)                {PushSW= 72;}
 if(CtrlSW==24 && Crp.y== 72)                {PushSW= 73;}
 if(CtrlSW==24 && Crp.y== -8)                {PushSW= 74;}
 if(CtrlSW==24 && Crp.y==-88)                {PushSW= 75;}
 if(CtrlSW==24 && Crp.y==-168)               {PushSW= 76;}
 if(CtrlSW==24 && Crp.y==-267)               {PushSW= 77;}

 if(CtrlSW==25 && Crp.y==232)                {PushSW= 81;}
 if(CtrlSW==25 && Crp.y==152)                {PushSW= 82;}
 if(CtrlSW==25 && Crp.y== 72)                {PushSW= 83;}
 if(CtrlSW==25 && Crp.y== -8)                {PushSW= 84;}
 if(CtrlSW==25 && Crp.y==-88)                {PushSW= 85;}
 if(CtrlSW==25 && Crp.y==-168)               {PushSW= 86;}
 if(CtrlSW==25 && Crp.y==-267)               {PushSW= 87;}

 // Screen 26 tests only x: -90 confirms (88) and 90 cancels (89).
 if(CtrlSW==26 && Crp.x== -90)               {PushSW= 88;} ///②ｹﾃｲ

 if(CtrlSW==26 && Crp.x==  90)               {PushSW= 89;} ///③ｷｬﾝｾﾙ

 if(CtrlSW==31 && Crp.x==-105 && Crp.y==100)  {PushSW=141;}
 if(CtrlSW==31 && Crp.x==-105 && Crp.y== 20)  {PushSW=142;}
 if(CtrlSW==31 && Crp.x==  105 && Crp.y==100)  {PushSW=143;}
 if(CtrlSW==31 && Crp.x==  105 && Crp.y== 20)  {PushSW=144;}


 if(CtrlSW==32 && Crp.x==  -150 && Crp.y==152)  {PushSW=151;} ///アゲル
 if(CtrlSW==32 && Crp.x==   140 && Crp.y==152)  {PushSW=152;} ///アゲル
 if(CtrlSW==32 && Crp.x==  -150 && Crp.y== 72)  {PushSW=153;} ///アゲル
 if(CtrlSW==32 && Crp.x==   140 && Crp.y== 72)  {PushSW=154;} ///アゲル
 if(CtrlSW==32 && Crp.x==  -150 && Crp.y== -8)  {PushSW=155;} ///アゲル
 if(CtrlSW==32 && Crp.x==   140 && Crp.y== -8)  {PushSW=156;} ///アゲル

 if(CtrlSW==32 && Crp.x==  -150 && Crp.y== -88)  {PushSW=157;} ///アゲル
 if(CtrlSW==32 && Crp.x==   140 && Crp.y== -88)  {PushSW=158;} ///アゲル
 if(CtrlSW==32 && Crp.x==  -150 && Crp.y==-168)  {PushSW=159;} ///アゲル
 if(CtrlSW==32 && Crp.x==   140 && Crp.y==-168)  {PushSW=160;} ///アゲル

 if(CtrlSW==32 && Crp.x==  -190 && Crp.y==-267)  {PushSW=161;} ///ｱｹﾞﾙ
 if(CtrlSW==32 && Crp.x==     0 && Crp.y==-267)  {PushSW=162;} ///ｱｹﾞﾙ
 if(CtrlSW==32 && Crp.x==   190 && Crp.y==-267)  {PushSW=163;} ///ｱｹﾞﾙ



 // Screens 33 and 34 share codes 164–170 from 225 down to -255; disabled rows are refused later by
 // the handler.
 if(CtrlSW==33 || CtrlSW==34)  {if(Crp.y==225) {PushSW=164;}}
 if(CtrlSW==33 || CtrlSW==34)  {if(Crp.y==145) {PushSW=165;}}
 if(CtrlSW==33 || CtrlSW==34)  {if(Crp.y== 65) {PushSW=166;}}
 if(CtrlSW==33 || CtrlSW==34)  {if(Crp.y== -15){PushSW=167;}}
 if(CtrlSW==33 || CtrlSW==34)  {if(Crp.y== -95){PushSW=168;}}
 if(CtrlSW==33 || CtrlSW==34)  {if(Crp.y==-175){PushSW=169;}}
 if(CtrlSW==33 || CtrlSW==34)  {if(Crp.y==-255){PushSW=170;}}




 if(CtrlSW==41 && Crp.y== 180)                {PushSW=211;} ///ﾊﾞﾄﾙｷｬﾗﾄｳｼﾞｮｳ
 if(CtrlSW==41 && Crp.y== 100)                {PushSW=212;} ///ﾊﾞﾄﾙｷｬﾗﾄｳｼﾞｮｳ
 if(CtrlSW==41 && Crp.y==  20)                {PushSW=213;} ///ﾊﾞﾄﾙｷｬﾗﾄｳｼﾞｮｳ

 // On screens 42 and 43, rows 225 down to -255 map to 214–220 and 221–227.
 if(CtrlSW==42 && Crp.y== 225)                {PushSW=214;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==42 && Crp.y== 145)                {PushSW=215;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==42 && Crp.y==  65)                {PushSW=216;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==42 && Crp.y==  -15)               {PushSW=217;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==42 && Crp.y==  -95)               {PushSW=218;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==42 && Crp.y== -175)               {PushSW=219;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==42 && Crp.y== -255)               {PushSW=220;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==43 && Crp.y== 225)                {PushSW=221;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==43 && Crp.y== 145)                {PushSW=222;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==43 && Crp.y==  65)                {PushSW=223;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==43 && Crp.y==  -15)               {PushSW=224;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==43 && Crp.y==  -95)               {PushSW=225;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==43 && Crp.y== -175)               {PushSW=226;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==43 && Crp.y== -255)               {PushSW=227;} ///7ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==44 && Crp.y==  65)                {PushSW=228;} ///5ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==44 && Crp.y==  -15)               {PushSW=229;} ///5ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==44 && Crp.y==  -95)               {PushSW=230;} ///5ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==44 && Crp.y== -175)               {PushSW=231;} ///5ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==44 && Crp.y== -255)               {PushSW=232;} ///5ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==45 && Crp.y==  65)                {PushSW=228;} ///5ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==45 && Crp.y==  -15)               {PushSW=229;} ///5ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==45 && Crp.y==  -95)               {PushSW=230;} ///5ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==45 && Crp.y== -175)               {PushSW=231;} ///5ｷｬﾗｾﾝﾀｸ
 if(CtrlSW==45 && Crp.y== -255)               {PushSW=232;} ///5ｷｬﾗｾﾝﾀｸ

 // Screen 46 cell table: rows 65 to -175 give 240–252 as listed, and the bottom row gives 240, 253
 // and 254.
 if(CtrlSW==46 && Crp.x==-140 && Crp.y==-255)  {PushSW=240;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x==-140 && Crp.y==-175)  {PushSW=241;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x==   0 && Crp.y==-175)  {PushSW=242;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x== 140 && Crp.y==-175)  {PushSW=243;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x==-140 && Crp.y== -95)  {PushSW=244;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x==   0 && Crp.y== -95)  {PushSW=245;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x== 140 && Crp.y== -95)  {PushSW=246;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x==-140 && Crp.y== -15)  {PushSW=247;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x==   0 && Crp.y== -15)  {PushSW=248;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x== 140 && Crp.y== -15)  {PushSW=249;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x==-140 && Crp.y==  65)  {PushSW=250;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x==   0 && Crp.y==  65)  {PushSW=251;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x== 140 && Crp.y==  65)  {PushSW=252;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==46 && Crp.x==   0 && Crp.y==-255)  {PushSW=253;}///ｲﾁﾗﾝｿﾞﾛ

 if(CtrlSW==46 && Crp.x==  140 && Crp.y==-255)  {PushSW=254;}///ｲﾁﾗﾝｿﾞﾛ


 if(CtrlSW==47 && Crp.x==-140 && Crp.y==-255)  {PushSW=240;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x==-140 && Crp.y==-175)  {PushSW=241;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x==   0 && Crp.y==-175)  {PushSW=242;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x== 140 && Crp.y==-175)  {PushSW=243;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x==-140 && Crp.y== -95)  {PushSW=244;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x==   0 && Crp.y== -95)  {PushSW=245;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x== 140 && Crp.y== -95)  {PushSW=246;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x==-140 && Crp.y== -15)  {PushSW=247;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x==   0 && Crp.y== -15)  {PushSW=248;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x== 140 && Crp.y== -15)  {PushSW=249;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x==-140 && Crp.y==  65)  {PushSW=250;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x==   0 && Crp.y==  65)  {PushSW=251;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x== 140 && Crp.y==  65)  {PushSW=252;}///ｲﾁﾗﾝｿﾞﾛ
 if(CtrlSW==47 && Crp.x==   0 && Crp.y==-255)  {PushSW=253;}///ｲﾁﾗﾝｿﾞﾛ

 if(CtrlSW==47 && Crp.x==  140 && Crp.y==-255)  {PushSW=254;}///ｲﾁﾗﾝｿﾞﾛ


 if(CtrlSW==48 && Crp.x==-105 && Crp.y==  65)  {PushSW=255;}///ｲﾁﾗﾝﾂﾖｲ
 if(CtrlSW==48 && Crp.x==-105 && Crp.y== -15)  {PushSW=256;}///ｲﾁﾗﾝﾂﾖｲ
 if(CtrlSW==48 && Crp.x==-105 && Crp.y== -95)  {PushSW=257;}///ｲﾁﾗﾝﾂﾖｲ
 if(CtrlSW==48 && Crp.x== 105 && Crp.y==  65)  {PushSW=258;}///ｲﾁﾗﾝﾂﾖｲ
 if(CtrlSW==48 && Crp.x== 105 && Crp.y== -15)  {PushSW=259;}///ｲﾁﾗﾝﾂﾖｲ
 if(CtrlSW==48 && Crp.x== 105 && Crp.y== -95)  {PushSW=260;}///ｲﾁﾗﾝﾂﾖｲ



 if(CtrlSW==49 && Crp.x==-150 && Crp.y== 152)  {PushSW=261;}
 if(CtrlSW==49 && Crp.x== 140 && Crp.y== 152)  {PushSW=262;}
 if(CtrlSW==49 && Crp.x==-150 && Crp.y==  72)  {PushSW=263;}
 if(CtrlSW==49 && Crp.x== 140 && Crp.y==  72)  {PushSW=264;}
 if(CtrlSW==49 && Crp.x==-150 && Crp.y==  -8)  {PushSW=265;}
 if(CtrlSW==49 && Crp.x== 140 && Crp.y==  -8)  {PushSW=266;}

 if(CtrlSW==49 && Crp.x==-150 && Crp.y== -88)  {PushSW=267;}
 if(CtrlSW==49 && Crp.x== 140 && Crp.y== -88)  {PushSW=268;}
 if(CtrlSW==49 && Crp.x==-150 && Crp.y== -168)  {PushSW=269;}
 if(CtrlSW==49 && Crp.x== 140 && Crp.y== -168)  {PushSW=270;}


 if(CtrlSW==49 && Crp.x== -190 && Crp.y==-267)  {PushSW=271;}
 if(CtrlSW==49 && Crp.x==    0 && Crp.y==-267)  {PushSW=272;}
 if(CtrlSW==49 && Crp.x==  190 && Crp.y==-267)  {PushSW=273;}

 // Rows 75, -5 and -85 give 274–276 on both 491 and 492.
 if(CtrlSW==491 || CtrlSW==492) {if(Crp.y==  75) {PushSW=274;}}///ﾚﾍﾞﾙREﾂｹﾙ
 if(CtrlSW==491 || CtrlSW==492) {if(Crp.y==  -5) {PushSW=275;}}///ﾚﾍﾞﾙREﾂｹﾙ
 if(CtrlSW==491 || CtrlSW==492) {if(Crp.y== -85) {PushSW=276;}}///ﾚﾍﾞﾙREﾂｹﾙ
 // Screens 493 and 52 accept any cursor position.
 if(CtrlSW==493) {PushSW=277;}


 if(CtrlSW==51 && Crp.x==-150 && Crp.y==180) {PushSW=201;}///Continue No.1
 if(CtrlSW==51 && Crp.x==   0 && Crp.y==180) {PushSW=202;}///Continue No.1
 if(CtrlSW==51 && Crp.x== 150 && Crp.y==180) {PushSW=203;}///Continue No.1
 if(CtrlSW==51 && Crp.x==-150 && Crp.y==100) {PushSW=204;}///Continue No.1
 if(CtrlSW==51 && Crp.x==   0 && Crp.y==100) {PushSW=205;}///Continue No.1
 if(CtrlSW==51 && Crp.x== 150 && Crp.y==100) {PushSW=206;}///Continue No.1
 if(CtrlSW==51 && Crp.x==-150 && Crp.y== 20) {PushSW=207;}///Continue No.1
 if(CtrlSW==51 && Crp.x==   0 && Crp.y== 20) {PushSW=208;}///Continue No.1
 if(CtrlSW==51 && Crp.x== 150 && Crp.y== 20) {PushSW=209;}///Continue No.1


 if(CtrlSW==52) {PushSW=210;}///Continue No.2

 // On 995 the left option gives 996 and the right 997.
 if(CtrlSW==995 && Crp.x==-120) {PushSW=996;}///ﾔﾒﾙ
 if(CtrlSW==995 && Crp.x== 120) {PushSW=997;}///ﾂﾂﾞｹﾙ

 }///Button決定








 // Back: each screen places its cursor on its return or cancel item and sets EnterSW to the code
 // that item gives. It then plays SE02 and returns, so going back needs no second confirm.
 if(PushSW==6)  ///戻る
 {
 // Back on screen 0 is the bottom-right cell, code 17, with the same HaikeiDisplay(1) call as
 // selecting that cell.
 if(CtrlSW== 0) {GameObject.Find("Cursor210").transform.position=new Vector3(105,-20,-110);HaikeiDisplay(1);EnterSW=17;} ///通常 戻る
 // Ranking back moves the column cursors to z 100 and uses the return code 125.
 if(CtrlSW>=11 && CtrlSW<=13)  {GameObject.Find("Cursor080").transform.position=new Vector3(0,0,100);
                                    GameObject.Find("Cursor090").transform.position=new Vector3(0,0,100);
                                    GameObject.Find("Cursor340").transform.position=new Vector3(0,0,100);
                                    GameObject.Find("Cursor580").transform.position=new Vector3(0,-267,-110);
                                    EnterSW=125;

                                   } ///ﾗﾝｷﾝｸ
 if(CtrlSW== 14)                 {GameObject.Find("Cursor590").transform.localScale=new Vector3(590,74,5);
                                    GameObject.Find("Cursor590").transform.position=new Vector3(0,-270,-110);EnterSW=125;
                                    }///UA
 // Back on screen 15 selects the row stored in wRnk1st; for example, 3 gives EnterSW 103 and
 // PtRankPos 3.
 if(CtrlSW== 15)                 {if(wRnk1st==1){EnterSW=101;}
                                    if(wRnk1st==2){EnterSW=102;}
                                    if(wRnk1st==3){EnterSW=103;}
                                    if(wRnk1st==4){EnterSW=104;}
                                    if(wRnk1st==5){EnterSW=105;}
                                    if(wRnk1st==6){EnterSW=106;}
                                    KDB.PtRankPos=(short)(EnterSW-100);
                                    GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet",SkPTID);
                                    }///銭湯戻る

 if(CtrlSW==3)  {GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,-110);
                   EnterSW=57;
                  } ///ｲﾝﾐﾝｺｳ
 if(CtrlSW==21) {GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,-110);
                   EnterSW=37;
                  } ///バトル
 if(CtrlSW==24) {GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,-110);
                   EnterSW=77;
                  } ///バトル
 if(CtrlSW==25) {GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,-110);
                   EnterSW=87;
                  } ///バトル

 // Screens 2 and 22 go back through their rightmost bottom button (60 or 49), with Cursor190
 // placed on it.
 if(CtrlSW==2 || CtrlSW==22) {GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,100);
                     GameObject.Find("Cursor190").transform.position=new Vector3(190,-267,-110);
                     if(CtrlSW== 2){EnterSW=60;}
                     if(CtrlSW==22){EnterSW=49;}
                    } ///バトル突撃

 // Back on screen 32 also resets the layer of Cursor290 to 0.
 if(CtrlSW==32) {GameObject.Find("Cursor290").layer=0;GameObject.Find("Cursor290").transform.position=new Vector3(  0,-20,100);GameObject.Find("Cursor190").transform.position=new Vector3(190,-267,-110);EnterSW=163;} ///ｱｹﾞﾙ
 if(CtrlSW==49) {GameObject.Find("Cursor290").transform.position=new Vector3(-150,-267,100);GameObject.Find("Cursor190").transform.position=new Vector3(190,-267,-110);EnterSW=273;}

 if(CtrlSW==26) {Cu.transform.position=new Vector3(90,60,-140);EnterSW=89;}
 if(CtrlSW==31) {Cu.transform.position=new Vector3(105,20,-110);EnterSW=144;}

 if(CtrlSW==33) {Cu.transform.position=new Vector3(150,-255,-130);EnterSW=170;}
 if(CtrlSW==34) {Cu.transform.position=new Vector3(-155,-255,-130);EnterSW=170;}

 if(CtrlSW==41) {Cu.transform.position=new Vector3(0, 20,-140);EnterSW=213;}
 if(CtrlSW==42) {Cu.transform.position=new Vector3(0,-255,-140);EnterSW=220;}
 if(CtrlSW==43) {Cu.transform.position=new Vector3(0,-255,-140);EnterSW=227;}
 if(CtrlSW==44) {Cu.transform.position=new Vector3(0,-255,-140);EnterSW=232;}
 if(CtrlSW==45) {Cu.transform.position=new Vector3(0,-255,-140);EnterSW=232;}

 if(CtrlSW==46) {Cu.transform.position=new Vector3(140,65,-150);EnterSW=252;}
 if(CtrlSW==47) {Cu.transform.position=new Vector3(140,65,-150);EnterSW=252;}
 if(CtrlSW==48) {Cu.transform.position=new Vector3(105,-95,-140);EnterSW=260;}

 if(CtrlSW==491) {Cu.transform.position=new Vector3(-140,-95,-140);EnterSW=276;}
 if(CtrlSW==492) {Cu.transform.position=new Vector3( 130,-95,-140);EnterSW=276;}
 if(CtrlSW==493) {EnterSW=277;}

 if(CtrlSW==51) {Cu.transform.position=new Vector3(150,20,-120);EnterSW=209;}
 if(CtrlSW==52) {EnterSW=210;}


 if(CtrlSW==10) {GameObject.Find("Cursor210").transform.position=new Vector3(105,-20,-110);EnterSW= 28;} ///Battle
 if(CtrlSW==16) {GameObject.Find("Cursor170").transform.position=new Vector3(85,20,-160);EnterSW= 135;} ///UA

 // Back on 995 chooses the right option, 997.
 if(CtrlSW==995) {GameObject.Find("ErrCursor").transform.position=new Vector3(120,-25,110);EnterSW= 997;}///ｴﾗｰ

 GameObject.Find("SEPlayer").SendMessage("SE02Play");
 return;
 }///戻る



 // Codes 7–10 come from the key pad, KeySetProc or the status button; 7 plays SE04 and the rest
 // SE01. Code 8 re-lays the controls through CtrlPositionChange and ButtonSLDPosSet without
 // setting EnterSW, and the other codes are stored.
 if(PushSW>= 7 && PushSW<=10)  ///Setup Ctrole
 {
 if(PushSW== 7){GameObject.Find("SEPlayer").SendMessage("SE04Play");}
 if(PushSW!= 7){GameObject.Find("SEPlayer").SendMessage("SE01Play");}
 if(PushSW== 8){CPositionSet.CtrlPositionChange();ButtonSLDPosSet();}
 if(PushSW!= 8){EnterSW=PushSW;}
 return;
 }///Setup Ctrole


 // Screen 0 selections place Cursor210 on the cell; 12 and 13 also reset the list window start,
 // and 17 calls HaikeiDisplay(1).
 if(PushSW>=11 && PushSW<=18)
 {
 if(PushSW== 11){GameObject.Find("Cursor210").transform.position=new Vector3(-105,220,-110);}
 if(PushSW== 12){GameObject.Find("Cursor210").transform.position=new Vector3(-105,140,-110); HnListPos=0;}
 if(PushSW== 13){GameObject.Find("Cursor210").transform.position=new Vector3(-105, 60,-110); HnListPos=0;}
 if(PushSW== 14){GameObject.Find("Cursor210").transform.position=new Vector3( 105,220,-110);}
 if(PushSW== 15){GameObject.Find("Cursor210").transform.position=new Vector3( 105,140,-110);}
 if(PushSW== 16){GameObject.Find("Cursor210").transform.position=new Vector3( 105, 60,-110);}
 if(PushSW== 18){GameObject.Find("Cursor210").transform.position=new Vector3(-105,-20,-110);}
 if(PushSW== 17){GameObject.Find("Cursor210").transform.position=new Vector3( 105,-20,-110);HaikeiDisplay(1);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;

 // In UDB.FreeMode, code 18 is cleared after its sound has played, so nothing is stored.
 if(UDB.FreeMode && EnterSW==18){EnterSW=0;}

 }


 // Screen 10 selections place Cu on the cell, and each one resets the list window to its head.
 if(PushSW>=21 && PushSW<=28)
 {
 if(PushSW==21){Cu.transform.position=new Vector3(-105,220,-110);}
 if(PushSW==22){Cu.transform.position=new Vector3(-105,140,-110);}
 if(PushSW==23){Cu.transform.position=new Vector3(-105, 60,-110);}
 if(PushSW==24){Cu.transform.position=new Vector3( 105,220,-110);}
 if(PushSW==25){Cu.transform.position=new Vector3( 105,140,-110);}
 if(PushSW==26){Cu.transform.position=new Vector3( 105, 60,-110);}
 if(PushSW==27){Cu.transform.position=new Vector3(-105,-20,-110);}
 if(PushSW==28){Cu.transform.position=new Vector3( 105,-20,-110);}
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 HnListPos=0;
 EnterSW=PushSW;
 }


 // Row 1 on any six-row list reads entry HnListPos. A row past the list end or with an empty
 // HnListStr entry returns from OnGUI without action; otherwise the cursor moves to the row,
 // Cursor190 is pushed back and the code is stored.
 if(PushSW==31 || PushSW==41 || PushSW==51 || PushSW==71 || PushSW==81)
 {
 if(HnListPos>=HnListLen) {return;}
 if(HnListStr[HnListPos]!=string.Empty)
 {
 GameObject.Find("Cursor580").transform.position=new Vector3(-5,232,-110);
 GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }
 }


 // Row 2 reads entry HnListPos+1; for example, start 4 on a 5-entry list returns.
 if(PushSW==32 || PushSW==42 || PushSW==52 || PushSW==72 || PushSW==82)
 {
 if((HnListPos+1)>=HnListLen) {return;}
 if(HnListStr[HnListPos+1]!=string.Empty)
 {
 GameObject.Find("Cursor580").transform.position=new Vector3(-5,152,-110);
 GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }
 }

 // Rows 3–6 follow the same pattern with offsets 2–5 and row y 72, -8, -88 and -168.
 if(PushSW==33 || PushSW==43 || PushSW==53 || PushSW==73 || PushSW==83)
 {
 if((HnListPos+2)>=HnListLen) {return;}
 if(HnListStr[HnListPos+2]!=string.Empty)
 {
 GameObject.Find("Cursor580").transform.position=new Vector3(-5,72,-110);
 GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }
 }

 if(PushSW==34 || PushSW==44 || PushSW==54 || PushSW==74 || PushSW==84)
 {
 if((HnListPos+3)>=HnListLen) {return;}
 if(HnListStr[HnListPos+3]!=string.Empty)
 {
 GameObject.Find("Cursor580").transform.position=new Vector3(-5,-8 ,-110);
 GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }
 }

 if(PushSW==35 || PushSW==45 || PushSW==55 || PushSW==75 || PushSW==85)
 {
 if((HnListPos+4)>=HnListLen) {return;}
 if(HnListStr[HnListPos+4]!=string.Empty)
 {
 GameObject.Find("Cursor580").transform.position=new Vector3(-5,-88,-110);
 GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }
 }
 if(PushSW==36 || PushSW==46 || PushSW==56 || PushSW==76 || PushSW==86)
 {
 if((HnListPos+5)>=HnListLen) {return;}
 if(HnListStr[HnListPos+5]!=string.Empty)
 {
 GameObject.Find("Cursor580").transform.position=new Vector3(-5,-168,-110);
 GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }
 }

 // The left bottom choice (47 on screen 22, 58 on screen 2) moves Cursor580 off the list to z 100
 // and gives Cursor190 x -190; 58 also resets the window start.
 if(PushSW==47 || PushSW==58)
 {
 GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,100);
 GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 if(PushSW==58){HnListPos=0;}
 EnterSW=PushSW;
 }

 // The middle choice (48 or 59) places Cursor190 at x 0; 59 also resets the window start.
 if(PushSW==48 || PushSW==59)
 {
 GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,100);
 GameObject.Find("Cursor190").transform.position=new Vector3(0,-267,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 if(PushSW==59){HnListPos=0;}
 EnterSW=PushSW;
 }

 if(PushSW==49 || PushSW==60)
 {
 GameObject.Find("Cursor580").transform.position=new Vector3(-5,-267,100);
 GameObject.Find("Cursor190").transform.position=new Vector3(190,-267,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 // Return items on screens 21, 3, 24 and 25 put Cu on the bottom row at z -110.
 if(PushSW==37 || PushSW==57 || PushSW==77 || PushSW==87)  ///[戻る]
 {
 Cu.transform.position=new Vector3(-5,-267,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }




 // Name-entry confirm and cancel place the cursor on the chosen button before the code is stored.
 if(PushSW>= 88 && PushSW<=89){  ///[ｹﾃｲ][ｷｬﾝｾﾙ]
 if(PushSW==88){Cu.transform.position=new Vector3(-90,60,-140);}
 if(PushSW==89){Cu.transform.position=new Vector3( 90,60,-140);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;}



 // For a ranking cell, the row of Rnkid within its column (1–6) selects slot PC01…PC06 of entry
 // SkPTIx, and a 0 there refuses the cell silently. For example, 115 gives Rnkid 15, the third
 // row, which is refused if PC03 is 0.
 if(PushSW>=101 && PushSW<=124)  ///[ﾗﾝｷﾝｸ]
 {

 short Rnkid=(short)(PushSW-100);
 if(CDB.CDB05Syozoku.PC01[SkPTIx]==0) {if(Rnkid== 1 || Rnkid== 7 || Rnkid==13 || Rnkid==19){return;}}
 if(CDB.CDB05Syozoku.PC02[SkPTIx]==0) {if(Rnkid== 2 || Rnkid== 8 || Rnkid==14 || Rnkid==20){return;}}
 if(CDB.CDB05Syozoku.PC03[SkPTIx]==0) {if(Rnkid== 3 || Rnkid== 9 || Rnkid==15 || Rnkid==21){return;}}
 if(CDB.CDB05Syozoku.PC04[SkPTIx]==0) {if(Rnkid== 4 || Rnkid==10 || Rnkid==16 || Rnkid==22){return;}}
 if(CDB.CDB05Syozoku.PC05[SkPTIx]==0) {if(Rnkid== 5 || Rnkid==11 || Rnkid==17 || Rnkid==23){return;}}
 if(CDB.CDB05Syozoku.PC06[SkPTIx]==0) {if(Rnkid== 6 || Rnkid==12 || Rnkid==18 || Rnkid==24){return;}}

 KDB.PtRankPos=Rnkid;
 GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet",SkPTID);

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }///[ﾗﾝｷﾝｸ]



 // On 125 the column cursors go to z 100. Screen 14 shrinks Cursor590 to the return-row height and
 // moves it to -270; other screens bring Cursor580 to the return row.
 if(PushSW==125)  ///[ﾗﾝｷﾝｸ]
 {
 GameObject.Find("Cursor080").transform.position=new Vector3(  0,  0,100);
 GameObject.Find("Cursor090").transform.position=new Vector3(  0,  0,100);
 GameObject.Find("Cursor340").transform.position=new Vector3(  0,  0,100);

 if(CtrlSW!=14) {GameObject.Find("Cursor580").transform.position=new Vector3(  0,-267,-110);}
 if(CtrlSW== 14){GameObject.Find("Cursor590").transform.localScale=new Vector3(590,74,5);}
 if(CtrlSW== 14){GameObject.Find("Cursor590").transform.position=new Vector3(0,-270,-110);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }///[ﾗﾝｷﾝｸ]


 // Rows whose GuiPtnM label is the literal "（─）" cannot be chosen. Row y is 290-80n, so row 1 is
 // 210 and row 6 is -190, matching the movement rows.
 if(PushSW==126)  ///[UA ﾄｳﾛｸｾﾝｾﾝﾀｸ]
 {
 if(GameObject.Find("GuiPt1M").guiText.text=="（─）"){return;}
 GameObject.Find("Cursor590").transform.position=new Vector3(0,290-80*1,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 if(PushSW==127)  ///[UA ﾄｳﾛｸｾﾝｾﾝﾀｸ]
 {
 if(GameObject.Find("GuiPt2M").guiText.text=="（─）"){return;}
 GameObject.Find("Cursor590").transform.position=new Vector3(0,290-80*2,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 if(PushSW==128)  ///[UA ﾄｳﾛｸｾﾝｾﾝﾀｸ]
 {
 if(GameObject.Find("GuiPt3M").guiText.text=="（─）"){return;}
 GameObject.Find("Cursor590").transform.position=new Vector3(0,290-80*3,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 if(PushSW==129)  ///[UA ﾄｳﾛｸｾﾝｾﾝﾀｸ]
 {
 if(GameObject.Find("GuiPt4M").guiText.text=="（─）"){return;}
 GameObject.Find("Cursor590").transform.position=new Vector3(0,290-80*4,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 if(PushSW==130)  ///[UA ﾄｳﾛｸｾﾝｾﾝﾀｸ]
 {
 if(GameObject.Find("GuiPt5M").guiText.text=="（─）"){return;}
 GameObject.Find("Cursor590").transform.position=new Vector3(0,290-80*5,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 if(PushSW==131)  ///[UA ﾄｳﾛｸｾﾝｾﾝﾀｸ]
 {
 if(GameObject.Find("GuiPt6M").guiText.text=="（─）"){return;}
 GameObject.Find("Cursor590").transform.position=new Vector3(0,290-80*6,-110);
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }




 // Screen 16 cells sit on Cursor170 at x ±85 and y 100 or 20.
 if(PushSW>=132 && PushSW<=135)
 {
 if(PushSW==132){GameObject.Find("Cursor170").transform.position=new Vector3( -85,100,-160);}
 if(PushSW==133){GameObject.Find("Cursor170").transform.position=new Vector3( -85, 20,-160);}
 if(PushSW==134){GameObject.Find("Cursor170").transform.position=new Vector3(  85,100,-160);}
 if(PushSW==135){GameObject.Find("Cursor170").transform.position=new Vector3(  85, 20,-160);}
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }


 // Screen 31 cells sit on Cursor210 at x ±105 and y 100 or 20.
 if(PushSW>=141 && PushSW<=144)  ///[MGC1234]
 {
 if(PushSW==141){GameObject.Find("Cursor210").transform.position=new Vector3( -105,100,-110);}
 if(PushSW==142){GameObject.Find("Cursor210").transform.position=new Vector3( -105, 20,-110);}
 if(PushSW==143){GameObject.Find("Cursor210").transform.position=new Vector3(  105,100,-110);}
 if(PushSW==144){GameObject.Find("Cursor210").transform.position=new Vector3(  105, 20,-110);}
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 // A screen 32 slot is accepted only if its label (I003b for 151 up to I012b for 160) has text. An
 // empty slot gives no sound and no EnterSW, although Cursor190 has already been pushed back.
 if(PushSW>=151 && PushSW<=160)  ///アゲル
 {
 GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
 Vector3 Cup=GameObject.Find("Cursor290").transform.position;short Uty=0;
 if(PushSW==151 && GameObject.Find("I003b").guiText.text!=string.Empty){Cup=new Vector3(-150,152,-110);Uty=1;}
 if(PushSW==152 && GameObject.Find("I004b").guiText.text!=string.Empty){Cup=new Vector3( 140,152,-110);Uty=1;}
 if(PushSW==153 && GameObject.Find("I005b").guiText.text!=string.Empty){Cup=new Vector3(-150, 72,-110);Uty=1;}
 if(PushSW==154 && GameObject.Find("I006b").guiText.text!=string.Empty){Cup=new Vector3( 140, 72,-110);Uty=1;}
 if(PushSW==155 && GameObject.Find("I007b").guiText.text!=string.Empty){Cup=new Vector3(-150, -8,-110);Uty=1;}
 if(PushSW==156 && GameObject.Find("I008b").guiText.text!=string.Empty){Cup=new Vector3( 140, -8,-110);Uty=1;}

 if(PushSW==157 && GameObject.Find("I009b").guiText.text!=string.Empty){Cup=new Vector3(-150, -88,-110);Uty=1;}
 if(PushSW==158 && GameObject.Find("I010b").guiText.text!=string.Empty){Cup=new Vector3( 140, -88,-110);Uty=1;}
 if(PushSW==159 && GameObject.Find("I011b").guiText.text!=string.Empty){Cup=new Vector3(-150, -168,-110);Uty=1;}
 if(PushSW==160 && GameObject.Find("I012b").guiText.text!=string.Empty){Cup=new Vector3( 140, -168,-110);Uty=1;}

 if(Uty==1)     {GameObject.Find("SEPlayer").SendMessage("SE01Play");
                  GameObject.Find("Cursor290").transform.position=Cup;
                 EnterSW=PushSW;}
 }///アゲル

 // The bottom buttons of screen 32 move Cursor290 off the grid and give Cursor190 x -190, 0 or
 // 190.
 if(PushSW>=161 && PushSW<=163)  ///アゲル下[MBT]
 {
 GameObject.Find("Cursor290").transform.position=new Vector3(-150+00f,-267,100);
 if(PushSW==161){GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);}
 if(PushSW==162){GameObject.Find("Cursor190").transform.position=new Vector3(   0,-267,-110);}
 if(PushSW==163){GameObject.Find("Cursor190").transform.position=new Vector3( 190,-267,-110);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }


 // Rows 164–170 are accepted only if the matching label GJum01–GJum07 is not at colour Iro[4]; the
 // cursor keeps its x and z.
 if(PushSW>=164 && PushSW<=170)  ///ｲﾁﾗﾝﾂﾂｽﾑ
 {
 short Uty=0;
 if(GameObject.Find("GJum01").guiText.material.color!=(Color)KDB.Iro[4] && PushSW==164){Cu.transform.position=new Vector3(Crp.x,225, Crp.z); Uty=1;}
 if(GameObject.Find("GJum02").guiText.material.color!=(Color)KDB.Iro[4] && PushSW==165){Cu.transform.position=new Vector3(Crp.x,145, Crp.z); Uty=1;}
 if(GameObject.Find("GJum03").guiText.material.color!=(Color)KDB.Iro[4] && PushSW==166){Cu.transform.position=new Vector3(Crp.x, 65, Crp.z); Uty=1;}
 if(GameObject.Find("GJum04").guiText.material.color!=(Color)KDB.Iro[4] && PushSW==167){Cu.transform.position=new Vector3(Crp.x,-15, Crp.z); Uty=1;}
 if(GameObject.Find("GJum05").guiText.material.color!=(Color)KDB.Iro[4] && PushSW==168){Cu.transform.position=new Vector3(Crp.x,-95, Crp.z); Uty=1;}
 if(GameObject.Find("GJum06").guiText.material.color!=(Color)KDB.Iro[4] && PushSW==169){Cu.transform.position=new Vector3(Crp.x,-175, Crp.z); Uty=1;}
 if(GameObject.Find("GJum07").guiText.material.color!=(Color)KDB.Iro[4] && PushSW==170){Cu.transform.position=new Vector3(Crp.x,-255, Crp.z); Uty=1;}
 if(Uty==1){GameObject.Find("SEPlayer").SendMessage("SE01Play");EnterSW=PushSW;}
 }///ｲﾁﾗﾝﾂﾂｽﾑ

 // Screen 51 cells sit on Cursor150 in a 3×3 grid at x -150, 0 and 150 and y 180, 100 and 20; code
 // 210 has no cursor.
 if(PushSW>=201 && PushSW<=210)
 {
 if(PushSW==201) {GameObject.Find("Cursor150").transform.position=new Vector3(-150+00,180,-120);}
 if(PushSW==202) {GameObject.Find("Cursor150").transform.position=new Vector3(   0+00,180,-120);}
 if(PushSW==203) {GameObject.Find("Cursor150").transform.position=new Vector3( 150+00,180,-120);}
 if(PushSW==204) {GameObject.Find("Cursor150").transform.position=new Vector3(-150+00,100,-120);}
 if(PushSW==205) {GameObject.Find("Cursor150").transform.position=new Vector3(   0+00,100,-120);}
 if(PushSW==206) {GameObject.Find("Cursor150").transform.position=new Vector3( 150+00,100,-120);}
 if(PushSW==207) {GameObject.Find("Cursor150").transform.position=new Vector3(-150+00, 20,-120);}
 if(PushSW==208) {GameObject.Find("Cursor150").transform.position=new Vector3(   0+00, 20,-120);}
 if(PushSW==209) {GameObject.Find("Cursor150").transform.position=new Vector3( 150+00, 20,-120);}


 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }



 // Screen 41 rows sit on Cursor340 at y 180, 100 and 20.
 if(PushSW>=211 && PushSW<=213) ///トウジョウ
 {
 if(PushSW==211) {GameObject.Find("Cursor340").transform.position=new Vector3(0,180,-140);}
 if(PushSW==212) {GameObject.Find("Cursor340").transform.position=new Vector3(0,100,-140);}
 if(PushSW==213) {GameObject.Find("Cursor340").transform.position=new Vector3(0, 20,-140);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 // On screens 42 and 43, rows 1–6 are accepted only when slot PC0n of the entry matching
 // CDB.CDB50ETC.SW[3] is positive, while the last row (220, 227) always is. SE01 plays even when a
 // row is refused, and EnterSW is then left unset.
 if(PushSW>=214 && PushSW<=227)
 {

 short aSr=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,CDB.CDB50ETC.SW[3]);
 short aP1=CDB.CDB05Syozoku.PC01[aSr];
 short aP2=CDB.CDB05Syozoku.PC02[aSr];
 short aP3=CDB.CDB05Syozoku.PC03[aSr];
 short aP4=CDB.CDB05Syozoku.PC04[aSr];
 short aP5=CDB.CDB05Syozoku.PC05[aSr];
 short aP6=CDB.CDB05Syozoku.PC06[aSr];

 short Eea=0;

 if(PushSW==214 && aP1>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, 225,-140);Eea=1;}
 if(PushSW==215 && aP2>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, 145,-140);Eea=1;}
 if(PushSW==216 && aP3>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0,  65,-140);Eea=1;}
 if(PushSW==217 && aP4>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, -15,-140);Eea=1;}
 if(PushSW==218 && aP5>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, -95,-140);Eea=1;}
 if(PushSW==219 && aP6>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0,-175,-140);Eea=1;}

 if(PushSW==221 && aP1>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, 225,-140);Eea=1;}
 if(PushSW==222 && aP2>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, 145,-140);Eea=1;}
 if(PushSW==223 && aP3>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0,  65,-140);Eea=1;}
 if(PushSW==224 && aP4>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, -15,-140);Eea=1;}
 if(PushSW==225 && aP5>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, -95,-140);Eea=1;}
 if(PushSW==226 && aP6>0) {GameObject.Find("Cursor420").transform.position=new Vector3(  0,-175,-140);Eea=1;}

 if(PushSW==220 || PushSW==227) {GameObject.Find("Cursor420").transform.position=new Vector3(  0,-255,-140);Eea=1;}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 if(Eea==1){EnterSW=PushSW;}
 }


 // Code 228 is refused while SukAc02 is at colour Iro[4]: PushSW becomes 0, no row matches, and
 // after the sound EnterSW receives 0.
 if(PushSW>=228 && PushSW<=232) ///PcAdd
 {

 if(GameObject.Find("SukAc02").guiText.material.color==(Color)KDB.Iro[4] && PushSW==228) {PushSW=0;}

 if(PushSW==228) {GameObject.Find("Cursor420").transform.position=new Vector3(  0,  65,-140);}
 if(PushSW==229) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, -15,-140);}
 if(PushSW==230) {GameObject.Find("Cursor420").transform.position=new Vector3(  0, -95,-140);}
 if(PushSW==231) {GameObject.Find("Cursor420").transform.position=new Vector3(  0,-175,-140);}
 if(PushSW==232) {GameObject.Find("Cursor420").transform.position=new Vector3(  0,-255,-140);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 // Screens 46 and 47 cells sit on Cursor140 at x -140, 0 and 140, in rows 65, -15, -95 and -175
 // plus the bottom row -255, which holds only 240, 253 and 254.
 if(PushSW>=240 && PushSW<=254) ////Sentaku
 {
 if(PushSW==240) {GameObject.Find("Cursor140").transform.position=new Vector3(-140,-255,-150);}
 if(PushSW==241) {GameObject.Find("Cursor140").transform.position=new Vector3(-140,-175,-150);}
 if(PushSW==242) {GameObject.Find("Cursor140").transform.position=new Vector3(   0,-175,-150);}
 if(PushSW==243) {GameObject.Find("Cursor140").transform.position=new Vector3( 140,-175,-150);}
 if(PushSW==244) {GameObject.Find("Cursor140").transform.position=new Vector3(-140, -95,-150);}
 if(PushSW==245) {GameObject.Find("Cursor140").transform.position=new Vector3(   0, -95,-150);}
 if(PushSW==246) {GameObject.Find("Cursor140").transform.position=new Vector3( 140, -95,-150);}
 if(PushSW==247) {GameObject.Find("Cursor140").transform.position=new Vector3(-140, -15,-150);}
 if(PushSW==248) {GameObject.Find("Cursor140").transform.position=new Vector3(   0, -15,-150);}
 if(PushSW==249) {GameObject.Find("Cursor140").transform.position=new Vector3( 140, -15,-150);}
 if(PushSW==250) {GameObject.Find("Cursor140").transform.position=new Vector3(-140,  65,-150);}
 if(PushSW==251) {GameObject.Find("Cursor140").transform.position=new Vector3(   0,  65,-150);}
 if(PushSW==252) {GameObject.Find("Cursor140").transform.position=new Vector3( 140,  65,-150);}
 if(PushSW==253) {GameObject.Find("Cursor140").transform.position=new Vector3(   0, -255,-150);}
 if(PushSW==254) {GameObject.Find("Cursor140").transform.position=new Vector3( 140, -255,-150);}

 // For 240–249 and 253, EnterCnt starts at three quarters of KDB.KeyResponse (20 gives 15); &&
 // binds tighter than ||.
 if(PushSW>=240 && PushSW<=249 || PushSW==253) {EnterCnt=(short)(KDB.KeyResponse*3/4);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 // Screen 48 cells sit on Cursor210 at x ±105 and y 65, -15 and -95.
 if(PushSW>=255 && PushSW<=260) ///Shiro
 {
 if(PushSW==255) {GameObject.Find("Cursor210").transform.position=new Vector3(-105, 65,-140);}
 if(PushSW==256) {GameObject.Find("Cursor210").transform.position=new Vector3(-105,-15,-140);}
 if(PushSW==257) {GameObject.Find("Cursor210").transform.position=new Vector3(-105, -95,-140);}
 if(PushSW==258) {GameObject.Find("Cursor210").transform.position=new Vector3( 105,  65,-140);}
 if(PushSW==259) {GameObject.Find("Cursor210").transform.position=new Vector3( 105, -15,-140);}
 if(PushSW==260) {GameObject.Find("Cursor210").transform.position=new Vector3( 105, -95,-140);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }///Shiro

 // Screen 49 slots use the same labels and the same empty-slot rule as screen 32.
 if(PushSW>=261 && PushSW<=270)  ///マトイタイ
 {
 GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,100);
 Vector3 Cup=GameObject.Find("Cursor290").transform.position;short Uty=0;
 if(PushSW==261 && GameObject.Find("I003b").guiText.text!=string.Empty){Cup=new Vector3(-150,152,-110);Uty=1;}
 if(PushSW==262 && GameObject.Find("I004b").guiText.text!=string.Empty){Cup=new Vector3( 140,152,-110);Uty=1;}
 if(PushSW==263 && GameObject.Find("I005b").guiText.text!=string.Empty){Cup=new Vector3(-150, 72,-110);Uty=1;}
 if(PushSW==264 && GameObject.Find("I006b").guiText.text!=string.Empty){Cup=new Vector3( 140, 72,-110);Uty=1;}
 if(PushSW==265 && GameObject.Find("I007b").guiText.text!=string.Empty){Cup=new Vector3(-150, -8,-110);Uty=1;}
 if(PushSW==266 && GameObject.Find("I008b").guiText.text!=string.Empty){Cup=new Vector3( 140, -8,-110);Uty=1;}

 if(PushSW==267 && GameObject.Find("I009b").guiText.text!=string.Empty){Cup=new Vector3(-150, -88,-110);Uty=1;}
 if(PushSW==268 && GameObject.Find("I010b").guiText.text!=string.Empty){Cup=new Vector3( 140, -88,-110);Uty=1;}
 if(PushSW==269 && GameObject.Find("I011b").guiText.text!=string.Empty){Cup=new Vector3(-150, -168,-110);Uty=1;}
 if(PushSW==270 && GameObject.Find("I012b").guiText.text!=string.Empty){Cup=new Vector3( 140, -168,-110);Uty=1;}

 if(Uty==1)     {GameObject.Find("SEPlayer").SendMessage("SE01Play");
                  GameObject.Find("Cursor290").transform.position=Cup;
                 EnterSW=PushSW;}
 }///マトイタイ

 if(PushSW>=271 && PushSW<=273)  ///マトイタイ下[MBT]
 {
 GameObject.Find("Cursor290").transform.position=new Vector3(-150+00f,-267,100);
 if(PushSW==271){GameObject.Find("Cursor190").transform.position=new Vector3(-190,-267,-110);}
 if(PushSW==272){GameObject.Find("Cursor190").transform.position=new Vector3(   0,-267,-110);}
 if(PushSW==273){GameObject.Find("Cursor190").transform.position=new Vector3( 190,-267,-110);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 // Rows 274 and 275 are refused unless IEda02 or IEda03 is at colour Iro[0]. Refusal sets PushSW
 // to 0, so no cursor moves and EnterSW receives 0.
 if(PushSW>=274 && PushSW<=276) ///ﾚﾍﾞﾙREﾂｹﾙ
 {
 if(GameObject.Find("IEda02").guiText.material.color!=(Color)KDB.Iro[0] && PushSW==274){PushSW=0;}
 if(GameObject.Find("IEda03").guiText.material.color!=(Color)KDB.Iro[0] && PushSW==275){PushSW=0;}


 // Cursor230 goes to x -140 on screen 491 and to x 130 on screen 492.
 if(CtrlSW==491)
 {
 if(PushSW==274) {GameObject.Find("Cursor230").transform.position=new Vector3(-140,  75,-110);}
 if(PushSW==275) {GameObject.Find("Cursor230").transform.position=new Vector3(-140,  -5,-110);}
 if(PushSW==276) {GameObject.Find("Cursor230").transform.position=new Vector3(-140, -85,-110);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 }

 if(CtrlSW==492)
 {
 if(PushSW==274) {GameObject.Find("Cursor230").transform.position=new Vector3( 130,  75,-110);}
 if(PushSW==275) {GameObject.Find("Cursor230").transform.position=new Vector3( 130,  -5,-110);}
 if(PushSW==276) {GameObject.Find("Cursor230").transform.position=new Vector3( 130, -85,-110);}

 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 }

 EnterSW=PushSW;

 }///ﾚﾍﾞﾙREﾂｹﾙ

 if(PushSW==277)
 {
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }

 // On 995, Cu is ErrCursor, and it is placed on the chosen side before the code is stored.
 if(PushSW==996 || PushSW==997)///ｴﾗｰ Yameru Tsuzukeru
 {
 if(PushSW==996) {Cu.transform.position=new Vector3(-120,-25,110);}
 if(PushSW==997) {Cu.transform.position=new Vector3( 120,-25,110);}
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }




 // Codes 991 (background toggle) and 999 (any tap or key on an error screen) are stored after
 // SE01; 991 first calls HaikeiDisplay(1).
 if(PushSW==991 || PushSW==999)
 {
  if(PushSW==991)
   {
    HaikeiDisplay(1);
   }
 GameObject.Find("SEPlayer").SendMessage("SE01Play");
 EnterSW=PushSW;
 }






}///OnGUI
}////
