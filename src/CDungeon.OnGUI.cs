/*
 * Turns each GUI event on the dungeon screen into at most one command code and then acts on it.
 * Input is gathered in a fixed order, and a later source overwrites an earlier one: first the
 * pending Inkey, then invisible GUI.Button rectangles, then raw touch or mouse hit tests, then
 * drag gestures. The button rectangles are read from elements 4 to 7 of small arrays as x, y,
 * width and height. The drag gestures keep their start and end points in fields from one event to
 * the next. CtrlSW chooses which cursor blinks, which rectangles exist and how codes are read. The
 * dispatch at the end moves that cursor, sends sound messages to SEPlayer and writes EnterSW;
 * while EnterSW is 1 or more, later events only count EnterCnt.
 */
using System.Xml.Serialization;



using UnityEngine;

//*     !Run Only Unity!

public partial class CDungeon : MonoBehaviour {

//-----------------------------------------------------------------------------------[OnGUI]

    void OnGUI() {

        // While KDB.HelpDispSW is true the method returns before anything else, so cursor
        // blinking, the music check and all input handling pause; a pending Inkey is not consumed
        // here.
        if (KDB.HelpDispSW) {
            return;
        }
        // These CPositionSet calls run on every event before any input is read; KeyImgDisp gets 88
        // here and gets the pressed key's own code later in the same event when a button or hit
        // test fires.
        CPositionSet.HelpYudoTenmetu();
        CPositionSet.KeyImgDisp(88);

        // cKeyIn holds the single command for this event, with 0 meaning none; each source below
        // simply overwrites it, so the last source that fires wins.
        short cKeyIn = 0;

        // DgnLightPrc(1) runs on every event that gets past the help check, whatever CtrlSW is,
        // including events that return early below because EnterSW is set.
        DgnLightPrc(1);

        CPositionSet.TenmetuHalf(GameObject.Find("EzParty"));

        // WArow is the cursor this event blinks and moves; modes missing from the table below,
        // mode 0 among them, keep Cursor210, so its position still feeds cVal even where no cursor
        // handling applies.
        var WArow = GameObject.Find("Cursor210");

        // Several modes share one cursor object (21 to 23 all use Cursor270), so the coordinates
        // tested in the dispatch below belong to the mode rather than to the object.
        if (CtrlSW == 6) {WArow = GameObject.Find("Cursor420");}
        if (CtrlSW == 7) {WArow = GameObject.Find("Cursor420");}
        if (CtrlSW == 8) {WArow = GameObject.Find("ErrPoint");}
        if (CtrlSW == 21) {WArow = GameObject.Find("Cursor270");}
        if (CtrlSW == 22) {WArow = GameObject.Find("Cursor270");}
        if (CtrlSW == 23) {WArow = GameObject.Find("Cursor270");}
        if (CtrlSW == 24) {WArow = GameObject.Find("Arrow");}
        if (CtrlSW == 32) {WArow = GameObject.Find("Arrow");}
        if (CtrlSW == 42) {WArow = GameObject.Find("Arrow");}
        if (CtrlSW == 43) {WArow = GameObject.Find("Cursor150");}
        if (CtrlSW == 52) {WArow = GameObject.Find("Arrow");}
        if (CtrlSW == 53) {WArow = GameObject.Find("Arrow");}
        if (CtrlSW == 60) {WArow = GameObject.Find("Arrow");}
        if (CtrlSW == 61) {WArow = GameObject.Find("Arrow");}
        if (CtrlSW == -999) {WArow = GameObject.Find("QuitCursor");}

        // cVal is a copy of the cursor position because Vector3 is a struct; the dispatch edits
        // the copy and only moves the cursor by assigning it back to WArow.transform.position.
        var cVal = WArow.transform.position;

        // Only positive modes and the prompt mode -999 blink the cursor; mode 0 and any other
        // negative value leave it still.
        if (CtrlSW >= 1) {CPositionSet.Tenmetu(WArow);}
        if (CtrlSW == -999) {CPositionSet.Tenmetu(WArow);}

        //DEBUG
        if (UDB.DebugMap) {
            // The first debug label is picked from cPtMk: 1, 2 and 3 select the other three labels
            // and every other value falls back to the first. AspRate 1 to 3 likewise replace the
            // default ratio label.
            var cVv = "北";
            if (cPtMk == 1) { cVv = "南"; }
            if (cPtMk == 2) { cVv = "東"; }
            if (cPtMk == 3) { cVv = "西"; }
            var cAsp = "３：２";
            if (KDB.KDB01CtrlImg.AspRate == 1) { cAsp = "１６：１０"; }
            if (KDB.KDB01CtrlImg.AspRate == 2) { cAsp = "１６：９"; }
            if (KDB.KDB01CtrlImg.AspRate == 3) { cAsp = "４：３"; }
            GUI.Label(new Rect(0, 0, 200, 20), cVv);
            GUI.Label(new Rect(0, 20, 200, 20), "cNowViewX:" + cNowViewX);
            GUI.Label(new Rect(0, 40, 200, 20), "cNowViewZ:" + cNowViewZ);
            GUI.Label(new Rect(0, 60, 200, 20), "Data上の座標:" + cPtXX + "," + cPtYY);
            // The second pair halves the data coordinates, for example data 6,10 is shown as cell
            // 3,5.
            GUI.Label(new Rect(0, 80, 200, 20), "マス目の座標:" + (cPtXX/2) + "," + (cPtYY/2));
            GUI.Label(new Rect(0, 100, 200, 20), " cMapFr:" + cMapFr);
            GUI.Label(new Rect(0, 120, 200, 20), " cMapSD:" + cMapHH + "  " + cMapMH);
            GUI.Label(new Rect(0, 140, 200, 20), " cMapBc:" + cMapBc);
            GUI.Label(new Rect(0, 160, 200, 20), "  Inkey:" + Inkey);
            // cKeyIn is always 0 when this label is drawn, because no input has been read yet in
            // this event.
            GUI.Label(new Rect(0, 180, 200, 20), "  InCmd:" + cKeyIn);
            GUI.Label(new Rect(0, 200, 200, 20), "AspRate:" + cAsp);
            GUI.Label(new Rect(0, 220, 600, 140), DebugStr);
        }

        // The touch overlay draws each hit rectangle with AndSty; CDB50ETC.SW[30] picks CllMap or
        // CllMp2 in the same way as the map slide hit test below, so the drawn box matches the
        // live one.
        if (UDB.DebugTouch) {
            GUI.Label(new Rect(CllMv1[4],CllMv1[5],CllMv1[6],CllMv1[7]), string.Empty, AndSty);
            GUI.Label(new Rect(CllMv2[4],CllMv2[5],CllMv2[6],CllMv2[7]), string.Empty, AndSty);
            if (CDB.CDB50ETC.SW[30]==0) {
                GUI.Label(new Rect(CllMap[4],CllMap[5],CllMap[6],CllMap[7]), string.Empty, AndSty);
            }
            if (CDB.CDB50ETC.SW[30]==1) {
                GUI.Label(new Rect(CllMp2[4],CllMp2[5],CllMp2[6],CllMp2[7]), string.Empty, AndSty);
            }
            GUI.Label(new Rect(CllCmp[4],CllCmp[5],CllCmp[6],CllCmp[7]), string.Empty, AndSty);

            GUI.Label(new Rect(KDB.KDB02CtrlBtn.Ukey[4],KDB.KDB02CtrlBtn.Ukey[5],KDB.KDB02CtrlBtn.Ukey[6],KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.Skey[4],KDB.KDB02CtrlBtn.Skey[5],KDB.KDB02CtrlBtn.Skey[6],KDB.KDB02CtrlBtn.Skey[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.Hkey[4],KDB.KDB02CtrlBtn.Hkey[5],KDB.KDB02CtrlBtn.Hkey[6],KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.Mkey[4],KDB.KDB02CtrlBtn.Mkey[5],KDB.KDB02CtrlBtn.Mkey[6],KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.HHei[4],KDB.KDB02CtrlBtn.HHei[5],KDB.KDB02CtrlBtn.HHei[6],KDB.KDB02CtrlBtn.HHei[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.MHei[4],KDB.KDB02CtrlBtn.MHei[5],KDB.KDB02CtrlBtn.MHei[6],KDB.KDB02CtrlBtn.MHei[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.HHe2[4],KDB.KDB02CtrlBtn.HHe2[5],KDB.KDB02CtrlBtn.HHe2[6],KDB.KDB02CtrlBtn.HHe2[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.MHe2[4],KDB.KDB02CtrlBtn.MHe2[5],KDB.KDB02CtrlBtn.MHe2[6],KDB.KDB02CtrlBtn.MHe2[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.Akey[4],KDB.KDB02CtrlBtn.Akey[5],KDB.KDB02CtrlBtn.Akey[6],KDB.KDB02CtrlBtn.Akey[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.Bkey[4],KDB.KDB02CtrlBtn.Bkey[5],KDB.KDB02CtrlBtn.Bkey[6],KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.Rkey[4],KDB.KDB02CtrlBtn.Rkey[5],KDB.KDB02CtrlBtn.Rkey[6],KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.Pkey[4],KDB.KDB02CtrlBtn.Pkey[5],KDB.KDB02CtrlBtn.Pkey[6],KDB.KDB02CtrlBtn.Pkey[7]), string.Empty, AndSty);
            GUI.Label(new Rect(KDB.KDB02CtrlBtn.Manu[4],KDB.KDB02CtrlBtn.Manu[5],KDB.KDB02CtrlBtn.Manu[6],KDB.KDB02CtrlBtn.Manu[7]), string.Empty, AndSty);
        }

        // Checked on every event: whenever the BGMKanri(Clone) audio source is not playing, it is
        // switched to KDB.BGM06, set to loop and restarted, so a clip that ends or is stopped is
        // replaced by this one.
        if (!GameObject.Find("BGMKanri(Clone)").audio.isPlaying) {
            GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM06;
            GameObject.Find("BGMKanri(Clone)").audio.loop = true;
            GameObject.Find("BGMKanri(Clone)").audio.Play();
        }

        // While a command is pending in EnterSW, keyboard input is dropped and EnterCnt counts the
        // events that pass. The return comes before any GUI.Button is created, so no button can be
        // pressed until EnterSW falls below 1.
        if (EnterSW >= 1) {
            Inkey = 0;
            EnterCnt++;
            return;
        }
        // In mode 41 with ElevatorOk set, any key is discarded here; the mode 41 block below
        // returns without using cKeyIn anyway.
        if (ElevatorOk >= 1 && CtrlSW == 41) { Inkey = 0; }

        // BtKeyRes counts events down: any value from 1 to 300 drops by one per event, while 301
        // is never decremented and so keeps the Arrow blinking. For example 3 becomes 2, 1 and
        // then 0 over three events, and in mode 5 the 0 fires code 123 below.
        if (BtKeyRes <= 300 && BtKeyRes >= 1) {
            BtKeyRes--;
        }
        if (BtKeyRes <= 301 && BtKeyRes >= 1) {CPositionSet.Tenmetu1(GameObject.Find("Arrow"));}

        // Mode 5 covers the whole screen with an invisible button. A tap, any pending Inkey, or
        // BtKeyRes at 0 or below all produce 123, and Inkey is cleared so the pass-through below
        // cannot replace the code with the raw key.
        if (CtrlSW==5 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {cKeyIn = 123;}
        if (CtrlSW==5 && Inkey!=0) { cKeyIn = 123; Inkey = 0; }
        if (CtrlSW==5 && BtKeyRes <= 0) { cKeyIn = 123; Inkey = 0; }

        // Modes 24, 32, 42, 60 and 61 follow the same pattern with fixed codes 522, 14, 202 and
        // 151, where 60 and 61 share 151. Clearing Inkey again keeps the generic pass-through from
        // overwriting the fixed code.
        if (CtrlSW==24 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {cKeyIn = 522;}
        if (CtrlSW==24 && Inkey!=0) { cKeyIn = 522; Inkey = 0; }

        if (CtrlSW==32 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {cKeyIn = 14;}
        if (CtrlSW==32 && Inkey!=0) { cKeyIn = 14; Inkey = 0; }
        if (CtrlSW==42 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {cKeyIn = 202;}
        if (CtrlSW==42 && Inkey!=0) { cKeyIn = 202; Inkey = 0; }

        if (CtrlSW==60 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {cKeyIn = 151;}
        if (CtrlSW==60 && Inkey!=0) { cKeyIn = 151; Inkey = 0; }
        if (CtrlSW==61 && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {cKeyIn = 151;}
        if (CtrlSW==61 && Inkey!=0) { cKeyIn = 151; Inkey = 0; }

        // Any key still pending becomes the command unchanged and is cleared, so each Inkey value
        // is consumed once.
        if (Inkey!=0) {cKeyIn = Inkey; Inkey = 0;}

        // Direction buttons exist as GUI.Buttons only outside mode 0. In mode 0 the same
        // rectangles are tested against the raw touch or mouse position further down, which fires
        // on every event while held instead of once per click.
        if (CtrlSW!=0) {
            if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4],KDB.KDB02CtrlBtn.Ukey[5],KDB.KDB02CtrlBtn.Ukey[6],KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, NonSty)) {
                cKeyIn = 1; CPositionSet.KeyImgDisp(1);
            }
            if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4],KDB.KDB02CtrlBtn.Skey[5],KDB.KDB02CtrlBtn.Skey[6],KDB.KDB02CtrlBtn.Skey[7]), string.Empty, NonSty)) {
                cKeyIn = 2; CPositionSet.KeyImgDisp(2);
            }
            if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4],KDB.KDB02CtrlBtn.Hkey[5],KDB.KDB02CtrlBtn.Hkey[6],KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, NonSty)) {
                cKeyIn = 3; CPositionSet.KeyImgDisp(3);
            }
            if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4],KDB.KDB02CtrlBtn.Mkey[5],KDB.KDB02CtrlBtn.Mkey[6],KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, NonSty)) {
                cKeyIn = 4; CPositionSet.KeyImgDisp(4);
            }
        }
        // The A, B, R and menu buttons exist in every mode that reaches this point and give codes
        // 5, 6, 7 and 9.
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4],KDB.KDB02CtrlBtn.Akey[5],KDB.KDB02CtrlBtn.Akey[6],KDB.KDB02CtrlBtn.Akey[7]), string.Empty, NonSty)) {
            cKeyIn = 5; CPositionSet.KeyImgDisp(5);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4],KDB.KDB02CtrlBtn.Bkey[5],KDB.KDB02CtrlBtn.Bkey[6],KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, NonSty)) {
            cKeyIn = 6; CPositionSet.KeyImgDisp(6);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4],KDB.KDB02CtrlBtn.Rkey[5],KDB.KDB02CtrlBtn.Rkey[6],KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, NonSty)) {
            cKeyIn = 7; CPositionSet.KeyImgDisp(7);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4],KDB.KDB02CtrlBtn.Manu[5],KDB.KDB02CtrlBtn.Manu[6],KDB.KDB02CtrlBtn.Manu[7]), string.Empty, NonSty)) {cKeyIn = 9; CPositionSet.KeyImgDisp(9);}
        // Mode 7 is the only mode without the status button (code 10) and without the CEzyStDisp
        // message to Script_EzyStatus.
        if (CtrlSW!=7) {
            if (GUI.Button(new Rect(EzySta[4],EzySta[5],EzySta[6],EzySta[7]), string.Empty, NonSty)) {cKeyIn = 10;}
            GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
        }
        // Two-choice modes map a left and a right rectangle to 11 and 12: modes 1 and 33 use the
        // BDe rectangles, modes 2, 3 and 9 to 11 use the BHa ones.
        if (CtrlSW == 1 || CtrlSW == 33) {
            if (GUI.Button(new Rect(BDe1Ps[4],BDe1Ps[5],BDe1Ps[6],BDe1Ps[7]), string.Empty, NonSty)) {cKeyIn = 11;}
            if (GUI.Button(new Rect(BDe2Ps[4],BDe2Ps[5],BDe2Ps[6],BDe2Ps[7]), string.Empty, NonSty)) {cKeyIn = 12;}
        }
        if (CtrlSW >= 2 && CtrlSW <= 3) {
            if (GUI.Button(new Rect(BHa1Ps[4],BHa1Ps[5],BHa1Ps[6],BHa1Ps[7]), string.Empty, NonSty)) {cKeyIn = 11;}
            if (GUI.Button(new Rect(BHa2Ps[4],BHa2Ps[5],BHa2Ps[6],BHa2Ps[7]), string.Empty, NonSty)) {cKeyIn = 12;}
        }
        // Mode 6 offers three choices (131 to 133) and mode 7 offers seven (134 to 140); the
        // handlers at the end accept each one only if its label is not coloured KDB.Iro[4].
        if (CtrlSW == 6) {
            if (GUI.Button(new Rect(YukoB1[4],YukoB1[5],YukoB1[6],YukoB1[7]), string.Empty, NonSty)) {cKeyIn = 131;}
            if (GUI.Button(new Rect(YukoB2[4],YukoB2[5],YukoB2[6],YukoB2[7]), string.Empty, NonSty)) {cKeyIn = 132;}
            if (GUI.Button(new Rect(YukoB3[4],YukoB3[5],YukoB3[6],YukoB3[7]), string.Empty, NonSty)) {cKeyIn = 133;}
        }
        if (CtrlSW == 7) {
            if (GUI.Button(new Rect(YukoNg1[4],YukoNg1[5],YukoNg1[6],YukoNg1[7]), string.Empty, NonSty)) {cKeyIn = 134;}
            if (GUI.Button(new Rect(YukoNg2[4],YukoNg2[5],YukoNg2[6],YukoNg2[7]), string.Empty, NonSty)) {cKeyIn = 135;}
            if (GUI.Button(new Rect(YukoNg3[4],YukoNg3[5],YukoNg3[6],YukoNg3[7]), string.Empty, NonSty)) {cKeyIn = 136;}
            if (GUI.Button(new Rect(YukoNg4[4],YukoNg4[5],YukoNg4[6],YukoNg4[7]), string.Empty, NonSty)) {cKeyIn = 137;}
            if (GUI.Button(new Rect(YukoNg5[4],YukoNg5[5],YukoNg5[6],YukoNg5[7]), string.Empty, NonSty)) {cKeyIn = 138;}
            if (GUI.Button(new Rect(YukoNg6[4],YukoNg6[5],YukoNg6[6],YukoNg6[7]), string.Empty, NonSty)) {cKeyIn = 139;}
            if (GUI.Button(new Rect(YukoNg7[4],YukoNg7[5],YukoNg7[6],YukoNg7[7]), string.Empty, NonSty)) {cKeyIn = 140;}
        }
        // In mode 8 a tap anywhere, or any code from -4 to 6 already collected this event
        // (directions, A or B), becomes 141; codes outside that range, such as R, menu or status,
        // pass through unchanged.
        if (CtrlSW == 8) {
            if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {cKeyIn = 141;}
            if(cKeyIn>=-4 && cKeyIn<=6 && cKeyIn!=0){cKeyIn = 141;}
        }
        if (CtrlSW == 9 || CtrlSW == 10 || CtrlSW == 11) {
            if (GUI.Button(new Rect(BHa1Ps[4],BHa1Ps[5],BHa1Ps[6],BHa1Ps[7]), string.Empty, NonSty)) {cKeyIn = 11;}
            if (GUI.Button(new Rect(BHa2Ps[4],BHa2Ps[5],BHa2Ps[6],BHa2Ps[7]), string.Empty, NonSty)) {cKeyIn = 12;}
        }
        if (CtrlSW == 21) {
            if (GUI.Button(new Rect(KeyDrB1[4],KeyDrB1[5],KeyDrB1[6],KeyDrB1[7]), string.Empty, NonSty)) {cKeyIn = 21;}
            if (GUI.Button(new Rect(KeyDrB2[4],KeyDrB2[5],KeyDrB2[6],KeyDrB2[7]), string.Empty, NonSty)) {cKeyIn = 22;}
            if (GUI.Button(new Rect(KeyDrB3[4],KeyDrB3[5],KeyDrB3[6],KeyDrB3[7]), string.Empty, NonSty)) {cKeyIn = 23;}
        }
        // Modes 22 and 23 share the same seven rectangles. Mode 23 adds 7 to any code of 24 or
        // more, so PtMen03 gives 26 in mode 22 and 33 in mode 23, matching the row tables the A
        // key uses below.
        if (CtrlSW == 22 || CtrlSW == 23) {
            if (GUI.Button(new Rect(PtMen01[4],PtMen01[5],PtMen01[6],PtMen01[7]), string.Empty, NonSty)) {cKeyIn = 24;}
            if (GUI.Button(new Rect(PtMen02[4],PtMen02[5],PtMen02[6],PtMen02[7]), string.Empty, NonSty)) {cKeyIn = 25;}
            if (GUI.Button(new Rect(PtMen03[4],PtMen03[5],PtMen03[6],PtMen03[7]), string.Empty, NonSty)) {cKeyIn = 26;}
            if (GUI.Button(new Rect(PtMen04[4],PtMen04[5],PtMen04[6],PtMen04[7]), string.Empty, NonSty)) {cKeyIn = 27;}
            if (GUI.Button(new Rect(PtMen05[4],PtMen05[5],PtMen05[6],PtMen05[7]), string.Empty, NonSty)) {cKeyIn = 28;}
            if (GUI.Button(new Rect(PtMen06[4],PtMen06[5],PtMen06[6],PtMen06[7]), string.Empty, NonSty)) {cKeyIn = 29;}
            if (GUI.Button(new Rect(PtMen07[4],PtMen07[5],PtMen07[6],PtMen07[7]), string.Empty, NonSty)) {cKeyIn = 30;}
            if (CtrlSW == 23 && cKeyIn >= 24) { cKeyIn += 7; }
        }

        // Mode 41 takes no input; it acts on the first event that gets here and returns. When
        // cMapFr is "D", cPtFr, cPtMk, cPtYY and cPtXX are stored at index cPtIx of CDB05Syozoku
        // and EnterSW becomes 201 with ElevatorOk 4; otherwise EnterSW becomes 104 with ElevatorOk
        // 2. Either way the EnterSW guard above then holds later events.
        if (CtrlSW == 41) {
            if (cMapFr=="D") {
                CDB.CDB05Syozoku.FloorID[(int)cPtIx]=cPtFr;
                CDB.CDB05Syozoku.FloorMk[(int)cPtIx]=cPtMk;
                CDB.CDB05Syozoku.FloorY [(int)cPtIx]=cPtYY;
                CDB.CDB05Syozoku.FloorX [(int)cPtIx]=cPtXX;
                EnterSW = 201; ElevatorOk = 4;
            } else {
                EnterSW = 104; ElevatorOk = 2;
            }
            return;
        }
        // Mode 43 has twelve buttons whose codes 203 to 214 run row by row across three columns;
        // the handler at the end gives the matching cursor positions.
        if (CtrlSW == 43) {
            if (GUI.Button(new Rect(EvBtn01[4],EvBtn01[5],EvBtn01[6],EvBtn01[7]), string.Empty, NonSty)) {cKeyIn = 203;}
            if (GUI.Button(new Rect(EvBtn02[4],EvBtn02[5],EvBtn02[6],EvBtn02[7]), string.Empty, NonSty)) {cKeyIn = 204;}
            if (GUI.Button(new Rect(EvBtn03[4],EvBtn03[5],EvBtn03[6],EvBtn03[7]), string.Empty, NonSty)) {cKeyIn = 205;}
            if (GUI.Button(new Rect(EvBtn04[4],EvBtn04[5],EvBtn04[6],EvBtn04[7]), string.Empty, NonSty)) {cKeyIn = 206;}
            if (GUI.Button(new Rect(EvBtn05[4],EvBtn05[5],EvBtn05[6],EvBtn05[7]), string.Empty, NonSty)) {cKeyIn = 207;}
            if (GUI.Button(new Rect(EvBtn06[4],EvBtn06[5],EvBtn06[6],EvBtn06[7]), string.Empty, NonSty)) {cKeyIn = 208;}
            if (GUI.Button(new Rect(EvBtn07[4],EvBtn07[5],EvBtn07[6],EvBtn07[7]), string.Empty, NonSty)) {cKeyIn = 209;}
            if (GUI.Button(new Rect(EvBtn08[4],EvBtn08[5],EvBtn08[6],EvBtn08[7]), string.Empty, NonSty)) {cKeyIn = 210;}
            if (GUI.Button(new Rect(EvBtn09[4],EvBtn09[5],EvBtn09[6],EvBtn09[7]), string.Empty, NonSty)) {cKeyIn = 211;}
            if (GUI.Button(new Rect(EvBtn10[4],EvBtn10[5],EvBtn10[6],EvBtn10[7]), string.Empty, NonSty)) {cKeyIn = 212;}
            if (GUI.Button(new Rect(EvBtn11[4],EvBtn11[5],EvBtn11[6],EvBtn11[7]), string.Empty, NonSty)) {cKeyIn = 213;}
            if (GUI.Button(new Rect(EvBtn12[4],EvBtn12[5],EvBtn12[6],EvBtn12[7]), string.Empty, NonSty)) {cKeyIn = 214;}
        }
        // Modes 51 to 53 work like mode 8, except that the code is picked per mode: 51 gives 501,
        // 52 gives 502 and 53 gives 503.
        if (CtrlSW >= 51 && CtrlSW <= 53) {
            short cKeyL = 0;
            if (CtrlSW == 51) {cKeyL = 501;}
            if (CtrlSW == 52) {cKeyL = 502;}
            if (CtrlSW == 53) {cKeyL = 503;}
            if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, NonSty)) {cKeyIn = cKeyL;}
            if(cKeyIn>=-4 && cKeyIn<=6 && cKeyIn!=0){cKeyIn = cKeyL;}
        }
        // Mode -999 handles all of its input itself and always returns, so the gesture code and
        // the dispatch below never run in this mode.
        if (CtrlSW == -999) {
           // Once a choice has been made, each later event only counts KDB.QuitEntCnt.
           if (KDB.QuitEntSW>=1) {KDB.QuitEntCnt++; return;}
           // The EndYs button chooses 1 and the EndNo button chooses 2.
           if (GUI.Button(new Rect(KDB.EndYs[4],KDB.EndYs[5],KDB.EndYs[6],KDB.EndYs[7]), string.Empty, NonSty)) {
                KDB.QuitEntSW = 1;
            }
            if (GUI.Button(new Rect(KDB.EndNo[4],KDB.EndNo[5],KDB.EndNo[6],KDB.EndNo[7]), string.Empty, NonSty)) {
                KDB.QuitEntSW = 2;
            }
            // Keys and the A/B buttons move or confirm QuitCursor, which sits at x -120 or 120.
            // Codes 3 and 4 both mirror x across zero and play SE03, so from 120 either key moves
            // it to -120. Code 5 chooses 1 at -120 and 2 at 120, while code 6 chooses 2 from
            // either side. Every nonzero code rewrites the position with y -25 and z -120, even
            // codes such as 1 that leave x alone.
            if (cKeyIn!=0) {
                var cx1 = GameObject.Find("QuitCursor").transform.position.x;
                if (cKeyIn == 3 || cKeyIn == 4) { cx1 = cx1 * -1; }
                if (cKeyIn == 3 || cKeyIn == 4) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); }
                if (cKeyIn == 5 && cx1 == -120) {KDB.QuitEntSW = 1;}
                if (cKeyIn == 5 && cx1 == 120) {KDB.QuitEntSW = 2;}
                if (cKeyIn == 6 && cx1 == -120) {KDB.QuitEntSW = 2;}
                if (cKeyIn == 6 && cx1 == 120) {KDB.QuitEntSW = 2;}
                GameObject.Find("QuitCursor").transform.position = new Vector3(cx1,-25,-120);
            }
            // After a choice the cursor snaps to its side, -120 for 1 and 120 for 2, so a choice
            // made by tapping a button also moves the cursor.
            if (KDB.QuitEntSW==1) {
                GameObject.Find("QuitCursor").transform.position = new Vector3(-120,-25,-120);
            }
            if (KDB.QuitEntSW==2) {
                GameObject.Find("QuitCursor").transform.position = new Vector3(120,-25,-120);
            }
            // A choice plays SE02 when it was made with code 6 and SE01 otherwise, taps on EndYs
            // or EndNo included.
            if(KDB.QuitEntSW>=1 && cKeyIn!=6) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
            if(KDB.QuitEntSW>=1 && cKeyIn==6) { GameObject.Find("SEPlayer").SendMessage("SE02Play"); }
            return;
        }


        //<<指・スワイプ>>--------------------------------------------------

        if (cKeyIn==0) {
            // Raw pointer handling runs only when nothing has been collected yet. mouseSW picks
            // the touch branch here or the mouse branch below, and only the first touch is ever
            // read.
            if (!mouseSW) {

                if (CtrlSW == 0) {
                    if (Input.touchCount>0) {
                        // A finger that is down in the Began or Stationary phase, but not in the
                        // Moved phase, repeats its direction on every event. Touch y counts from
                        // the bottom while GUI rectangles count from the top, hence the flip: on a
                        // screen 800 high, a touch at y 700 is tested as 100.
                        if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Began) {
                            var pos = Input.GetTouch(0).position;
                            pos.y = Screen.height - pos.y;
                            if (KDB.KDB02CtrlBtn.Ukey[4] <= pos.x && KDB.KDB02CtrlBtn.Ukey[4]+KDB.KDB02CtrlBtn.Ukey[6] >= pos.x && KDB.KDB02CtrlBtn.Ukey[5] <= pos.y && KDB.KDB02CtrlBtn.Ukey[5]+KDB.KDB02CtrlBtn.Ukey[7] >= pos.y) {
                                cKeyIn = 1; CPositionSet.KeyImgDisp(1);
                            }
                            if (KDB.KDB02CtrlBtn.Skey[4] <= pos.x && KDB.KDB02CtrlBtn.Skey[4]+KDB.KDB02CtrlBtn.Skey[6] >= pos.x && KDB.KDB02CtrlBtn.Skey[5] <= pos.y && KDB.KDB02CtrlBtn.Skey[5]+KDB.KDB02CtrlBtn.Skey[7] >= pos.y) {
                                cKeyIn = 2; CPositionSet.KeyImgDisp(2);
                            }
                            if (KDB.KDB02CtrlBtn.Hkey[4] <= pos.x && KDB.KDB02CtrlBtn.Hkey[4]+KDB.KDB02CtrlBtn.Hkey[6] >= pos.x && KDB.KDB02CtrlBtn.Hkey[5] <= pos.y && KDB.KDB02CtrlBtn.Hkey[5]+KDB.KDB02CtrlBtn.Hkey[7] >= pos.y) {
                                cKeyIn = 3; CPositionSet.KeyImgDisp(3);
                            }
                            if (KDB.KDB02CtrlBtn.Mkey[4] <= pos.x && KDB.KDB02CtrlBtn.Mkey[4]+KDB.KDB02CtrlBtn.Mkey[6] >= pos.x && KDB.KDB02CtrlBtn.Mkey[5] <= pos.y && KDB.KDB02CtrlBtn.Mkey[5]+KDB.KDB02CtrlBtn.Mkey[7] >= pos.y) {
                                cKeyIn = 4; CPositionSet.KeyImgDisp(4);
                            }
                            // HHei and MHei give -3 and -4. HHe2 and MHe2 give the same commands,
                            // -3 and -4, but pass -5 and -6 to KeyImgDisp, so the second pair acts
                            // the same with a different image code. Where rectangles overlap, the
                            // last matching test decides.
                            if (KDB.KDB02CtrlBtn.HHei[4] <= pos.x && KDB.KDB02CtrlBtn.HHei[4]+KDB.KDB02CtrlBtn.HHei[6] >= pos.x && KDB.KDB02CtrlBtn.HHei[5] <= pos.y && KDB.KDB02CtrlBtn.HHei[5]+KDB.KDB02CtrlBtn.HHei[7] >= pos.y) {
                                cKeyIn = -3; CPositionSet.KeyImgDisp(-3);
                            }
                            if (KDB.KDB02CtrlBtn.MHei[4] <= pos.x && KDB.KDB02CtrlBtn.MHei[4]+KDB.KDB02CtrlBtn.MHei[6] >= pos.x && KDB.KDB02CtrlBtn.MHei[5] <= pos.y && KDB.KDB02CtrlBtn.MHei[5]+KDB.KDB02CtrlBtn.MHei[7] >= pos.y) {
                                cKeyIn = -4; CPositionSet.KeyImgDisp(-4);
                            }
                            if (KDB.KDB02CtrlBtn.HHe2[4] <= pos.x && KDB.KDB02CtrlBtn.HHe2[4]+KDB.KDB02CtrlBtn.HHe2[6] >= pos.x && KDB.KDB02CtrlBtn.HHe2[5] <= pos.y && KDB.KDB02CtrlBtn.HHe2[5]+KDB.KDB02CtrlBtn.HHe2[7] >= pos.y) {
                                cKeyIn = -3; CPositionSet.KeyImgDisp(-5);
                            }
                            if (KDB.KDB02CtrlBtn.MHe2[4] <= pos.x && KDB.KDB02CtrlBtn.MHe2[4]+KDB.KDB02CtrlBtn.MHe2[6] >= pos.x && KDB.KDB02CtrlBtn.MHe2[5] <= pos.y && KDB.KDB02CtrlBtn.MHe2[5]+KDB.KDB02CtrlBtn.MHe2[7] >= pos.y) {
                                cKeyIn = -4; CPositionSet.KeyImgDisp(-6);
                            }
                        }
                    }
                }

                // Slides are considered only when no direction rectangle was hit in this event.
                if (cKeyIn==0) {//Arrow√

                    //---Comp
                    if (CtrlSW == 0 && ySldMap==0 && ySldMove==0 && ySldTwet==0) {
                        // The CllCmp slide starts on a Began touch inside its rectangle, and only
                        // while no other slide runs. ySiten keeps the raw, unflipped y, because
                        // the slide handling below compares raw coordinates only.
                        if (Input.touchCount>0) {
                            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                                var pos = Input.GetTouch(0).position;
                                pos.y = Screen.height - pos.y;
                                if (CllCmp[4] <= pos.x && CllCmp[4]+CllCmp[6] >= pos.x && CllCmp[5] <= pos.y && CllCmp[5]+CllCmp[7] >= pos.y) {
                                    ySldCmp = 1;
                                    ySiten = Input.GetTouch(0).position.y;
                                }
                            }
                        }
                    }
                    // Slide states are 0 for idle, 1 for dragging and 2 for released. A Moved
                    // touch updates the end point and an Ended touch moves to 2, which becomes
                    // EnterSW 302 below; nothing in this method returns the state to 0.
                    if (ySldCmp == 1) {
                        if (Input.touchCount > 0) {
                            if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                                ySyuten = Input.GetTouch(0).position.y;
                            }
                        }
                        if (Input.touchCount > 0) {
                            if (Input.GetTouch(0).phase == TouchPhase.Ended) {ySldCmp = 2;}
                        }
                    }

                    //---Map
                    if (CtrlSW == 0 && ySldCmp==0 && ySldMove==0 && ySldTwet==0) {
                        // The map slide uses CllMap when CDB50ETC.SW[30] is 0 and CllMp2 when it
                        // is 1, so any other value disables it. The end point is seeded with the
                        // start, so the first event reads zero movement.
                        if (Input.touchCount>0) {
                            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                                var pos = Input.GetTouch(0).position;
                                pos.y = Screen.height - pos.y;
                                if (CllMap[4] <= pos.x && CllMap[4]+CllMap[6] >= pos.x && CllMap[5] <= pos.y && CllMap[5]+CllMap[7] >= pos.y && CDB.CDB50ETC.SW[30]==0) {
                                    ySldMap = 1;
                                    ySiten = Input.GetTouch(0).position.y;
                                    ySyuten = ySiten;
                                    XSldMap = 1;   
                                    XSiten = Input.GetTouch(0).position.x;
                                    XSyuten = XSiten;
                                }
                                if (CllMp2[4] <= pos.x && CllMp2[4]+CllMp2[6] >= pos.x && CllMp2[5] <= pos.y && CllMp2[5]+CllMp2[7] >= pos.y && CDB.CDB50ETC.SW[30]==1) {
                                    ySldMap = 1;
                                    ySiten = Input.GetTouch(0).position.y;
                                    ySyuten = ySiten;
                                    XSldMap = 1;   
                                    XSiten = Input.GetTouch(0).position.x;
                                    XSyuten = XSiten;
                                }
                            }
                        }
                    }
                    // Both axes are tracked while dragging; release moves the slide to state 2,
                    // which becomes EnterSW 304 below.
                    if (ySldMap == 1) {
                        if (Input.touchCount > 0) {
                            if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                                XSyuten = Input.GetTouch(0).position.x;
                                ySyuten = Input.GetTouch(0).position.y;
                            }
                        }
                        if (Input.touchCount > 0) {
                            if (Input.GetTouch(0).phase == TouchPhase.Ended) {ySldMap = 2;}
                        }
                    }


                    if (CtrlSW == 0 && ySldMap==0 && ySldCmp==0 && ySldTwet==0) {
                        // A move slide can start in either CllMv1 or CllMv2. SldSW is reset so
                        // that the first qualifying drag of this slide can yield code 5 once, as
                        // handled further down.
                        if (Input.touchCount>0) {
                            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                                var pos = Input.GetTouch(0).position;
                                pos.y = Screen.height - pos.y;
                                if (CllMv1[4] <= pos.x && CllMv1[4]+CllMv1[6] >= pos.x && CllMv1[5] <= pos.y && CllMv1[5]+CllMv1[7] >= pos.y
                                 || CllMv2[4] <= pos.x && CllMv2[4]+CllMv2[6] >= pos.x && CllMv2[5] <= pos.y && CllMv2[5]+CllMv2[7] >= pos.y) {
                                    ySldMove = 1; SldSW = 0;
                                    ySiten = Input.GetTouch(0).position.y;
                                    ySyuten = ySiten;
                                    XSiten = Input.GetTouch(0).position.x;
                                    XSyuten = XSiten;
                                }
                            }
                        }
                    }


                    // Unlike the CllCmp and map slides, the move slide has no released state. When
                    // the touch ends or disappears it returns to idle with all points zeroed, so
                    // the release itself produces no command.
                    if (ySldMove == 1) {
                        if (Input.touchCount > 0) {
                            if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                                XSyuten = Input.GetTouch(0).position.x;
                                ySyuten = Input.GetTouch(0).position.y;
                            }
                        }
                        if (Input.touchCount==0) {ySldMove=0; XSiten=0; XSyuten=0; ySiten=0; ySyuten=0;}
                        if (Input.touchCount>0 && Input.GetTouch(0).phase == TouchPhase.Ended) {ySldMove=0; XSiten=0; XSyuten=0; ySiten=0; ySyuten=0;}

                    }
                    if (ySldMap==0 && ySldCmp==0 && ySldMove==0) {
                        // Pressing inside Pkey while no other slide runs arms a one-second timer
                        // in TwTime and sets ySldTwet; CtrlSW is not checked here.
                        if (Input.touchCount>0) {
                            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                                var pos = Input.GetTouch(0).position;
                                pos.y = Screen.height - pos.y;
                                if (KDB.KDB02CtrlBtn.Pkey[4] <= pos.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= pos.x && KDB.KDB02CtrlBtn.Pkey[5] <= pos.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= pos.y) {
                                    TwTime = Time.time + 1; ySldTwet = 1;
                                }
                            }
                        }
                    }
            
    
                    // Releasing within the second gives code 8. If the touch has not ended when
                    // the second runs out, which includes the case where no touch is reported at
                    // all, UDB.WebAccess.TweetURL opens and no command is produced. For example, a
                    // press at Time.time 10.0 sets TwTime to 11.0: ending at 10.6 gives 8, while
                    // still holding at 11.1 opens the URL.
                    if (ySldTwet == 1 && TwTime > 0) {
                        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
                            if (TwTime >= Time.time){
                                CPositionSet.KeyImgDisp(8);
                                TwTime = 0; ySldTwet = 0; cKeyIn = 8;
                            }
                        } else {
                            if (TwTime < Time.time) {
                                Application.OpenURL(UDB.WebAccess.TweetURL);//Tweet
                                CPositionSet.KeyImgDisp(8);
                                TwTime = 0; ySldTwet = 0;
                            }
                        }
                    }
                }

            }//MouseSW-END

            if (mouseSW) {

                // In the mouse branch a held left button repeats the direction codes on every
                // event, like a stationary touch, with the same y flip and the same -5 and -6
                // image codes for the second pair.
                if (CtrlSW == 0 && Input.GetMouseButton(0)) {
                    var pos = Input.mousePosition;
                    pos.y = Screen.height - pos.y;
                    if (KDB.KDB02CtrlBtn.Ukey[4] <= pos.x && KDB.KDB02CtrlBtn.Ukey[4]+KDB.KDB02CtrlBtn.Ukey[6] >= pos.x && KDB.KDB02CtrlBtn.Ukey[5] <= pos.y && KDB.KDB02CtrlBtn.Ukey[5]+KDB.KDB02CtrlBtn.Ukey[7] >= pos.y) {
                        cKeyIn = 1; CPositionSet.KeyImgDisp(1);
                    }
                    if (KDB.KDB02CtrlBtn.Skey[4] <= pos.x && KDB.KDB02CtrlBtn.Skey[4]+KDB.KDB02CtrlBtn.Skey[6] >= pos.x && KDB.KDB02CtrlBtn.Skey[5] <= pos.y && KDB.KDB02CtrlBtn.Skey[5]+KDB.KDB02CtrlBtn.Skey[7] >= pos.y) {
                        cKeyIn = 2; CPositionSet.KeyImgDisp(2);
                    }
                    if (KDB.KDB02CtrlBtn.Hkey[4] <= pos.x && KDB.KDB02CtrlBtn.Hkey[4]+KDB.KDB02CtrlBtn.Hkey[6] >= pos.x && KDB.KDB02CtrlBtn.Hkey[5] <= pos.y && KDB.KDB02CtrlBtn.Hkey[5]+KDB.KDB02CtrlBtn.Hkey[7] >= pos.y) {
                        cKeyIn = 3; CPositionSet.KeyImgDisp(3);
                    }
                    if (KDB.KDB02CtrlBtn.Mkey[4] <= pos.x && KDB.KDB02CtrlBtn.Mkey[4]+KDB.KDB02CtrlBtn.Mkey[6] >= pos.x && KDB.KDB02CtrlBtn.Mkey[5] <= pos.y && KDB.KDB02CtrlBtn.Mkey[5]+KDB.KDB02CtrlBtn.Mkey[7] >= pos.y) {
                        cKeyIn = 4; CPositionSet.KeyImgDisp(4);
                    }
                    if (KDB.KDB02CtrlBtn.HHei[4] <= pos.x && KDB.KDB02CtrlBtn.HHei[4]+KDB.KDB02CtrlBtn.HHei[6] >= pos.x && KDB.KDB02CtrlBtn.HHei[5] <= pos.y && KDB.KDB02CtrlBtn.HHei[5]+KDB.KDB02CtrlBtn.HHei[7] >= pos.y) {
                        cKeyIn = -3; CPositionSet.KeyImgDisp(-3);
                    }
                    if (KDB.KDB02CtrlBtn.MHei[4] <= pos.x && KDB.KDB02CtrlBtn.MHei[4]+KDB.KDB02CtrlBtn.MHei[6] >= pos.x && KDB.KDB02CtrlBtn.MHei[5] <= pos.y && KDB.KDB02CtrlBtn.MHei[5]+KDB.KDB02CtrlBtn.MHei[7] >= pos.y) {
                        cKeyIn = -4; CPositionSet.KeyImgDisp(-4);
                    }
                    if (KDB.KDB02CtrlBtn.HHe2[4] <= pos.x && KDB.KDB02CtrlBtn.HHe2[4]+KDB.KDB02CtrlBtn.HHe2[6] >= pos.x && KDB.KDB02CtrlBtn.HHe2[5] <= pos.y && KDB.KDB02CtrlBtn.HHe2[5]+KDB.KDB02CtrlBtn.HHe2[7] >= pos.y) {
                        cKeyIn = -3; CPositionSet.KeyImgDisp(-5);
                    }
                    if (KDB.KDB02CtrlBtn.MHe2[4] <= pos.x && KDB.KDB02CtrlBtn.MHe2[4]+KDB.KDB02CtrlBtn.MHe2[6] >= pos.x && KDB.KDB02CtrlBtn.MHe2[5] <= pos.y && KDB.KDB02CtrlBtn.MHe2[5]+KDB.KDB02CtrlBtn.MHe2[7] >= pos.y) {
                        cKeyIn = -4; CPositionSet.KeyImgDisp(-6);
                    }
                }

                //---Comp
                if (CtrlSW == 0 && Input.GetMouseButtonDown(0)) {
                    // The CllCmp slide starts only on the press event, and without the idle checks
                    // that the touch branch makes.
                    var pos = Input.mousePosition;
                    pos.y = Screen.height - pos.y;
                    if (CllCmp[4] <= pos.x && CllCmp[4]+CllCmp[6] >= pos.x && CllCmp[5] <= pos.y && CllCmp[5]+CllCmp[7] >= pos.y) {
                        ySldCmp = 1;
                        ySiten = Input.mousePosition.y;
                    }
                }
                // While the button is held the end y follows the mouse; the release event moves
                // the slide to state 2.
                if (ySldCmp == 1) {
                    if (Input.GetMouseButton(0)) {
                        ySyuten = Input.mousePosition.y;
                    }
                    if (Input.GetMouseButtonUp(0)) {ySldCmp = 2;}
                }

                //---Map
                if (CtrlSW == 0 && Input.GetMouseButtonDown(0)) {
                    // Map slide start, with the rectangle chosen by SW[30] as in the touch branch;
                    // here the end point is not seeded from the start.
                    var pos = Input.mousePosition;
                    pos.y = Screen.height - pos.y;
                    if (CllMap[4] <= pos.x && CllMap[4]+CllMap[6] >= pos.x && CllMap[5] <= pos.y && CllMap[5]+CllMap[7] >= pos.y && CDB.CDB50ETC.SW[30]==0) {
                        ySldMap = 1;
                        ySiten = Input.mousePosition.y;
                        XSldMap = 1;   
                        XSiten = Input.mousePosition.x;
                    }
                    if (CllMp2[4] <= pos.x && CllMp2[4]+CllMp2[6] >= pos.x && CllMp2[5] <= pos.y && CllMp2[5]+CllMp2[7] >= pos.y && CDB.CDB50ETC.SW[30]==1) {
                        ySldMap = 1;
                        ySiten = Input.mousePosition.y;
                        XSldMap = 1;   
                        XSiten = Input.mousePosition.x;
                    }
                }
                if (ySldMap == 1) {
                    if (Input.GetMouseButton(0)) {
                        XSyuten = Input.mousePosition.x;
                        ySyuten = Input.mousePosition.y;
                    }
                    if (Input.GetMouseButtonUp(0)) {ySldMap = 2;}
                }


                
                // Pkey arms the same one-second timer, tested on every press regardless of CtrlSW
                // or other slides.
                if (Input.GetMouseButtonDown(0)) {
                    var pos = Input.mousePosition;
                    pos.y = Screen.height - pos.y;
                    if (KDB.KDB02CtrlBtn.Pkey[4] <= pos.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= pos.x && KDB.KDB02CtrlBtn.Pkey[5] <= pos.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= pos.y) {
                        TwTime = Time.time + 1; ySldTwet = 1;
                    }
                }
        

                // A release within the second gives code 8 and leaves ySldTwet at 2, which stops
                // the drag below from starting; the dispatch of code 8 sets it back to 0. On
                // timeout TweetURL opens and the method returns at once.
                if (ySldTwet == 1 && TwTime > 0) {
                    if (Input.GetMouseButtonUp(0)) {
                        if (TwTime >= Time.time){
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0; cKeyIn = 8; ySldTwet = 2;
                        }
                    } else {
                        if (TwTime < Time.time) {
                            Application.OpenURL(UDB.WebAccess.TweetURL);//Tweet
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0; ySldTwet = 0;
                            return;
                        }
                    }
                }
                //---Userscr
                    if (CtrlSW == 0 && ySldMap!=1 && ySldMap!=2
                     && ySldCmp!=1 && ySldCmp!=2
                     && ySldTwet!=1 && ySldTwet!=2 && cKeyIn==0) {
                        // In mode 0 any other press starts a move slide from the raw mouse
                        // position. This is skipped while a CllCmp, map or Pkey slide runs or a
                        // command is already set. When the button is not held, the end point and
                        // ySldMove are cleared and the method returns, so idle mouse events in
                        // mode 0 never reach the slide handling or the dispatch.
                        if (Input.GetMouseButtonDown(0)) {
                            var pos = Input.mousePosition;
                            pos.y = Screen.height - pos.y;
                            ySldMove = 1;
                            ySiten = Input.mousePosition.y;
                            XSiten = Input.mousePosition.x;
                            SldSW = 0;
                        }
                        if (Input.GetMouseButton(0)) {
                            if(ySldMove == 1) {XSyuten = Input.mousePosition.x; ySyuten = Input.mousePosition.y;}
                        } else {XSyuten=0; ySyuten=0; ySldMove=0; return;}
                    }
            }

        }

        // CllCmp slide: yMove is the raw upward drag, and CampCallwk follows it at y yMove-285. A
        // drag of 80 or more sets EnterSW 301, and a release sets 302. For example, start 200 and
        // end 290 give yMove 90, CampCallwk at y -195, and EnterSW 301.
        if (CtrlSW == 0) {
            if (ySldCmp!=0) {
                if (ySldCmp==1) {
                    yMove = ySyuten - ySiten; 
                    GameObject.Find("CampCallwk").transform.position = new Vector3(0,yMove-285,110);
                    if (yMove >= 80) {EnterSW = 301;}
                }
                if (ySldCmp==2) {EnterSW = 302;}
            }
        }
        // Map slide: both deltas are start minus end in raw coordinates, so yMove grows as the
        // pointer moves down and XMove grows as it moves left. yMove is clamped to 0 or more and
        // XMove to -113 or more; EzMaN then follows the drag from 430,353 after the layers of
        // EzMap and EzMaN are set to 0 and 13.
        if (CtrlSW == 0) {
            if (ySldMap!=0 || XSldMap!=0) {
                if (ySldMap==1) {
                    yMove = ySiten - ySyuten; 
                    XMove = XSiten - XSyuten;
                    if (yMove <= 0) {yMove=0;}
                    if (XMove <=-113) {XMove=-113;}
                    // zMove is the sum of the two deltas. At 80 or more it gives EnterSW 303, any
                    // negative value sends DgnEzMapVisible(1), and -113, which needs yMove 0 and
                    // XMove at its clamp, gives EnterSW 305. A drag of 150 to the right with no
                    // vertical part clamps XMove to -113, so both 305 and the message fire; a drag
                    // 50 down and 40 left gives 90 and EnterSW 303.
                    var zMove = yMove + XMove;

                    GameObject.Find("EzMap").layer = 0;
                    GameObject.Find("EzMaN").layer = 13;
                    GameObject.Find("EzMaN").transform.position = new Vector3(430-XMove,353-yMove,190);
                    if (zMove >= 80) {EnterSW = 303;}
                    if (zMove <=  -1) {GameObject.Find("Script_Assist1").SendMessage("DgnEzMapVisible",(short)1);}
                    if (zMove <=-113) {EnterSW = 305;}
                }
                // Releasing the map slide sets EnterSW 304, whatever the distance.
                if (ySldMap==2) {EnterSW = 304;}
            }
        }
        // Move slide: the total drag is compared with 30 on each axis, in the same start-minus-end
        // sense. Lowering the pointer by more than 30 gives 1 and raising it gives 2; moving left
        // gives 4 and moving right gives 3. The first lowering past 30 in a slide gives 5 instead
        // and sets SldSW. Because the start point is kept, a held drag past the threshold repeats
        // its code every event; for example, start y 400 and current 360 give yMove 40, so the
        // first event yields 5 and later ones yield 1.
        if (CtrlSW == 0 && ySldMove!=0) {
            if (ySldMove==1) {
                yMove = ySiten - ySyuten; 
                XMove = XSiten - XSyuten;

                if (yMove < -30) {cKeyIn = 2;}
                if (yMove >  30) {cKeyIn = 1;}
                if (XMove < -30) {cKeyIn = 3;}
                if (XMove >  30) {cKeyIn = 4;}
                if (SldSW == 0 && yMove > 30) {cKeyIn = 5; SldSW = 1;}

                // When both axes pass 30 the drag counts as diagonal: the command is dropped and
                // the start and end points are zeroed.
                if (yMove < -30 || yMove > 30) {
                    if (XMove < -30 || XMove > 30) {
                        XSiten=0; XSyuten=0; ySiten=0; ySyuten=0; cKeyIn = 0;
                    }
                }
            }
        }

        // Dispatch: without a command nothing more happens. Each block checks one code or range,
        // and more than one block can run in sequence when an earlier block rewrites cKeyIn, as
        // the A key block does.
        if (cKeyIn == 0) {return;}
        // Code 1 sets EnterSW 101 in mode 0. In the list modes it moves the cursor up 80 and wraps
        // past the top row to the bottom row. In mode 6 the rows are 140, 60 and -20, so 140 plus
        // 80 is 220, above 140, and wraps to -20. Exact row values matter because the A key block
        // matches them by equality.
        if (cKeyIn == 1) {
            if (CtrlSW == 0) {EnterSW = 101;}
            if (CtrlSW == 6 || CtrlSW == 7 || CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 23 || CtrlSW == 43) { 
                cVal.y = cVal.y + 80;
                if (CtrlSW == 6  && cVal.y > 140 ) {cVal.y =  -20;}
                if (CtrlSW == 7  && cVal.y > 215 ) {cVal.y = -265;}
                if (CtrlSW == 21 && cVal.y > 218 ) {cVal.y =   58;}
                if (CtrlSW == 22 && cVal.y > 218 ) {cVal.y = -262;}
                if (CtrlSW == 23 && cVal.y > 218 ) {cVal.y = -262;}
                if (CtrlSW == 43 && cVal.y > 220 ) {cVal.y =  -20;}
                WArow.transform.position = cVal;
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
            }
        }
        // Code 2 sets EnterSW 102 in mode 0 and otherwise steps down with a wrap to the top row;
        // in mode 21, 58 minus 80 is -22, below 58, and wraps to 218.
        if (cKeyIn == 2) {
            if (CtrlSW == 0) {EnterSW = 102;}
            if (CtrlSW == 6 || CtrlSW == 7 || CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 23 || CtrlSW == 43) { 
                cVal.y = cVal.y - 80;
                if (CtrlSW == 6  && cVal.y <  -20 ) {cVal.y = 140;}
                if (CtrlSW == 7  && cVal.y < -265 ) {cVal.y = 215;}
                if (CtrlSW == 21 && cVal.y <   58 ) {cVal.y = 218;}
                if (CtrlSW == 22 && cVal.y < -262 ) {cVal.y = 218;}
                if (CtrlSW == 23 && cVal.y < -262 ) {cVal.y = 218;}
                if (CtrlSW == 43 && cVal.y <  -20 ) {cVal.y = 220;}
                WArow.transform.position = cVal;
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
            }
        }
        // Code 3 sets EnterSW 103 in mode 0. Two-column modes toggle x between -105 and 105 by
        // testing the cursor's actual x and not cVal, which keeps the second test from undoing the
        // first; any other x is left as it is. Mode 43 steps left by 155 with wrap: 0 goes to
        // -155, and -155 goes to -310, which wraps to 155.
        if (cKeyIn == 3) {
            if (CtrlSW == 0) {EnterSW = 103;}
            if (CtrlSW == 1 || CtrlSW == 2 || CtrlSW == 3 || CtrlSW == 9 || CtrlSW == 10 || CtrlSW == 33) { 
                if (WArow.transform.position.x == -105) {cVal.x =  105;}
                if (WArow.transform.position.x ==  105) {cVal.x = -105;}
                WArow.transform.position = cVal;
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
            }
            if (CtrlSW == 43) { 
                cVal.x = cVal.x - 155;
                if (cVal.x < -155) {cVal.x = 155;}
                WArow.transform.position = cVal;
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
            }
        }
        // Codes -3 and -4 only act in mode 0, as EnterSW 107 and 108.
        if (cKeyIn == -3) {
            if (CtrlSW == 0) {EnterSW = 107;}
        }
        // Code 4 mirrors code 3: EnterSW 104 in mode 0, the same column toggle, and a rightward
        // step in mode 43 where 155 plus 155 wraps to -155.
        if (cKeyIn == 4) {
            if (CtrlSW == 0) {EnterSW = 104;}
            if (CtrlSW == 1 || CtrlSW == 2 || CtrlSW == 3 || CtrlSW == 9 || CtrlSW == 10 || CtrlSW == 33) {
                if (WArow.transform.position.x == -105) {cVal.x =  105;}
                if (WArow.transform.position.x ==  105) {cVal.x = -105;}
                WArow.transform.position = cVal;
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
            }
            if (CtrlSW == 43) { 
                cVal.x = cVal.x + 155;
                if (cVal.x > 155) {cVal.x = -155;}
                WArow.transform.position = cVal;
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
            }
        }
        if (cKeyIn == -4) {
            if (CtrlSW == 0) {EnterSW = 108;}
        }

        // Code 5 sets EnterSW 105 in mode 0. Elsewhere it turns the cursor position into the code
        // a direct tap on that entry would give, so the handlers below treat both paths alike; in
        // mode 22 a cursor at y -22 becomes 27. A position that matches no table entry leaves 5,
        // which no later block accepts, so nothing happens.
        if (cKeyIn == 5) {
            if (CtrlSW == 0) {EnterSW = 105;}
            if (CtrlSW == 1 || CtrlSW == 2 || CtrlSW == 3 || CtrlSW == 9 || CtrlSW == 10 || CtrlSW == 33) {
                if (cVal.x == -105 ) {cKeyIn = 11;}
            }
            if (CtrlSW == 1 || CtrlSW == 2 || CtrlSW == 3 || CtrlSW == 9 || CtrlSW == 10 || CtrlSW == 33) {
                if (cVal.x ==  105 ) {cKeyIn = 12;}
            }
            if (CtrlSW == 6  && cVal.y ==  140) {cKeyIn = 131;}
            if (CtrlSW == 6  && cVal.y ==   60) {cKeyIn = 132;}
            if (CtrlSW == 6  && cVal.y ==  -20) {cKeyIn = 133;}
            if (CtrlSW == 7  && cVal.y ==  215) {cKeyIn = 134;}
            if (CtrlSW == 7  && cVal.y ==  135) {cKeyIn = 135;}
            if (CtrlSW == 7  && cVal.y ==   55) {cKeyIn = 136;}
            if (CtrlSW == 7  && cVal.y ==  -25) {cKeyIn = 137;}
            if (CtrlSW == 7  && cVal.y == -105) {cKeyIn = 138;}
            if (CtrlSW == 7  && cVal.y == -185) {cKeyIn = 139;}
            if (CtrlSW == 7  && cVal.y == -265) {cKeyIn = 140;}
            if (CtrlSW == 21 && cVal.y ==  218) {cKeyIn = 21;}
            if (CtrlSW == 21 && cVal.y ==  138) {cKeyIn = 22;}
            if (CtrlSW == 21 && cVal.y ==   58) {cKeyIn = 23;}
            if (CtrlSW == 22 && cVal.y ==  218) {cKeyIn = 24;}
            if (CtrlSW == 22 && cVal.y ==  138) {cKeyIn = 25;}
            if (CtrlSW == 22 && cVal.y ==   58) {cKeyIn = 26;}
            if (CtrlSW == 22 && cVal.y ==  -22) {cKeyIn = 27;}
            if (CtrlSW == 22 && cVal.y == -102) {cKeyIn = 28;}
            if (CtrlSW == 22 && cVal.y == -182) {cKeyIn = 29;}
            if (CtrlSW == 22 && cVal.y == -262) {cKeyIn = 30;}
            if (CtrlSW == 23 && cVal.y ==  218) {cKeyIn = 31;}
            if (CtrlSW == 23 && cVal.y ==  138) {cKeyIn = 32;}
            if (CtrlSW == 23 && cVal.y ==   58) {cKeyIn = 33;}
            if (CtrlSW == 23 && cVal.y ==  -22) {cKeyIn = 34;}
            if (CtrlSW == 23 && cVal.y == -102) {cKeyIn = 35;}
            if (CtrlSW == 23 && cVal.y == -182) {cKeyIn = 36;}
            if (CtrlSW == 23 && cVal.y == -262) {cKeyIn = 37;}
            if (CtrlSW == 43 && cVal.x == -155 && cVal.y ==  220) {cKeyIn = 203;}
            if (CtrlSW == 43 && cVal.x ==    0 && cVal.y ==  220) {cKeyIn = 204;}
            if (CtrlSW == 43 && cVal.x ==  155 && cVal.y ==  220) {cKeyIn = 205;}
            if (CtrlSW == 43 && cVal.x == -155 && cVal.y ==  140) {cKeyIn = 206;}
            if (CtrlSW == 43 && cVal.x ==    0 && cVal.y ==  140) {cKeyIn = 207;}
            if (CtrlSW == 43 && cVal.x ==  155 && cVal.y ==  140) {cKeyIn = 208;}
            if (CtrlSW == 43 && cVal.x == -155 && cVal.y ==   60) {cKeyIn = 209;}
            if (CtrlSW == 43 && cVal.x ==    0 && cVal.y ==   60) {cKeyIn = 210;}
            if (CtrlSW == 43 && cVal.x ==  155 && cVal.y ==   60) {cKeyIn = 211;}
            if (CtrlSW == 43 && cVal.x == -155 && cVal.y ==  -20) {cKeyIn = 212;}
            if (CtrlSW == 43 && cVal.x ==    0 && cVal.y ==  -20) {cKeyIn = 213;}
            if (CtrlSW == 43 && cVal.x ==  155 && cVal.y ==  -20) {cKeyIn = 214;}
        }
        // Code 6 sets EnterSW 106 in mode 0 and returns with no sound. In each listed mode the
        // cursor jumps to one fixed entry and EnterSW is set straight to that entry's code,
        // skipping the colour checks below; mode 22, for example, goes to y -262 with EnterSW 30.
        // Any other mode only plays SE02.
        if (cKeyIn == 6) {
            if (CtrlSW == 0) {EnterSW = 106; return;}
            if (CtrlSW == 1) {WArow.transform.position = new Vector3(105, -20,-200);EnterSW = 12;}
            if (CtrlSW == 2) {WArow.transform.position = new Vector3(105,  20,-200);EnterSW = 12;}
            if (CtrlSW == 3) {WArow.transform.position = new Vector3(105,  20,-200);EnterSW = 12;}
            if (CtrlSW == 6) {WArow.transform.position = new Vector3(  0,  60,-200);EnterSW = 132;}
            if (CtrlSW == 7) {WArow.transform.position = new Vector3(  0,-265,-200);EnterSW = 140;}
            if (CtrlSW == 9) {WArow.transform.position = new Vector3(105,  20,-200);EnterSW = 12;}
            if (CtrlSW == 10) {WArow.transform.position = new Vector3(105,  20,-200);EnterSW = 12;}
            if (CtrlSW == 21) {WArow.transform.position = new Vector3(-160, 58,-130);EnterSW = 23;}
            if (CtrlSW == 22) {WArow.transform.position = new Vector3(-160,-262,-130);EnterSW = 30;}
            if (CtrlSW == 23) {WArow.transform.position = new Vector3(-160,-262,-130);EnterSW = 37;}
            if (CtrlSW == 33) {WArow.transform.position = new Vector3(105, -20,-200);EnterSW = 12;}
            if (CtrlSW == 43) {WArow.transform.position = new Vector3(155, -20,-210);EnterSW = 214;}
            GameObject.Find("SEPlayer").SendMessage("SE02Play");
            return;
        }
        // Codes 7 to 10 act the same in every mode: one sound message, EnterSW equal to the code,
        // then return.
        if (cKeyIn == 7) {
            GameObject.Find("SEPlayer").SendMessage("SE04Play"); EnterSW = 7;
            return;
        }
        // Clearing ySldTwet here ends the state 2 left by a mouse release on Pkey, which would
        // otherwise keep the mouse move slide from starting.
        if (cKeyIn == 8) {
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); EnterSW = 8; ySldTwet = 0;
            return;
        }
        if (cKeyIn == 9) {
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); EnterSW = 9;
            return;
        }
        if (cKeyIn == 10) {
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); EnterSW = 10;
            return;
        }

        // Codes 11 and 12 place the cursor in the left or right column at its current height and
        // commit the choice.
        if (cKeyIn >= 11 && cKeyIn <= 12) {
            if (cKeyIn == 11) {WArow.transform.position = new Vector3(-105, cVal.y,-200);}
            if (cKeyIn == 12) {WArow.transform.position = new Vector3( 105, cVal.y,-200);}
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); EnterSW = cKeyIn;
        }
        // Full-screen confirmation codes commit directly; setting BtKeyRes to 0 stops its
        // countdown and the Arrow blink.
        if (cKeyIn == 14 || cKeyIn == 123 || cKeyIn == 141 || cKeyIn == 151 || cKeyIn == 202 || cKeyIn == 501 || cKeyIn == 502 || cKeyIn == 503 || cKeyIn == 522) {
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); EnterSW = cKeyIn; BtKeyRes = 0;
        }
        // Codes 21 to 23 place the cursor on rows 218, 138 and 58 and commit, with no colour
        // check.
        if (cKeyIn >= 21 && cKeyIn <= 23) {
            if (cKeyIn == 21) {WArow.transform.position = new Vector3(-160, 218,-130);}
            if (cKeyIn == 22) {WArow.transform.position = new Vector3(-160, 138,-130);}
            if (cKeyIn == 23) {WArow.transform.position = new Vector3(-160,  58,-130);}
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); EnterSW = cKeyIn;
        } 
        // Codes 24 to 30 and 31 to 37 share the seven GPcM labels, paired by an offset of 7. An
        // entry whose label colour equals KDB.Iro[4] is refused: cVal still holds the cursor
        // position read at the start, so the cursor is reassigned unchanged and SE01 still plays,
        // but EnterSW is not set. For example, 33 checks GPcM03 and, if accepted, moves the cursor
        // to y 58 and sets EnterSW 33.
        if (cKeyIn >= 24 && cKeyIn <= 37) {
            long cSS=0;
            if (cKeyIn == 24 || cKeyIn == 31) {
                if (GameObject.Find("GPcM01").guiText.material.color != (Color)KDB.Iro[4]) {
                    cVal = new Vector3(-160, 218,-130); cSS=1;
                }
            }
            if (cKeyIn == 25 || cKeyIn == 32) {
                if (GameObject.Find("GPcM02").guiText.material.color != (Color)KDB.Iro[4]) {
                    cVal = new Vector3(-160, 138,-130); cSS=1;
                }
            }
            if (cKeyIn == 26 || cKeyIn == 33) {
                if (GameObject.Find("GPcM03").guiText.material.color != (Color)KDB.Iro[4]) {
                    cVal = new Vector3(-160,  58,-130); cSS=1;
                }
            }
            if (cKeyIn == 27 || cKeyIn == 34) {
                if (GameObject.Find("GPcM04").guiText.material.color != (Color)KDB.Iro[4]) {
                    cVal = new Vector3(-160, -22,-130); cSS=1;
                }
            }
            if (cKeyIn == 28 || cKeyIn == 35) {
                if (GameObject.Find("GPcM05").guiText.material.color != (Color)KDB.Iro[4]) {
                    cVal = new Vector3(-160,-102,-130); cSS=1;
                }
            }
            if (cKeyIn == 29 || cKeyIn == 36) {
                if (GameObject.Find("GPcM06").guiText.material.color != (Color)KDB.Iro[4]) {
                    cVal = new Vector3(-160,-182,-130); cSS=1;
                }
            }
            if (cKeyIn == 30 || cKeyIn == 37) {
                if (GameObject.Find("GPcM07").guiText.material.color != (Color)KDB.Iro[4]) {
                    cVal = new Vector3(-160,-262,-130); cSS=1;
                }
            }
            WArow.transform.position = cVal;
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (cSS==1) {EnterSW = cKeyIn;}
        }
        // Codes 131 to 133 check GYk002 to GYk004 and place the cursor at x 0 on rows 140, 60 and
        // -20; a refused entry leaves the cursor where it was, still plays SE01 and sets no
        // EnterSW.
        if (cKeyIn >= 131 && cKeyIn <= 133) {
            long cSS=0;
            if (cKeyIn == 131 && GameObject.Find("GYk002").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0, 140,-200); cSS=1;
            }
            if (cKeyIn == 132 && GameObject.Find("GYk003").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0,  60,-200); cSS=1;
            }
            if (cKeyIn == 133 && GameObject.Find("GYk004").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0, -20,-200); cSS=1;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (cSS==1) {EnterSW = cKeyIn;}
        }
        // Codes 134 to 140 check GPcM01 to GPcM07 and use rows 215 down to -265 in steps of 80,
        // the same rows the mode 7 A key table reads.
        if (cKeyIn >= 134 && cKeyIn <= 140) {
            long cSS=0;
            if (cKeyIn == 134 && GameObject.Find("GPcM01").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0, 215,-200); cSS=1;
            }
            if (cKeyIn == 135 && GameObject.Find("GPcM02").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0, 135,-200); cSS=1;
            }
            if (cKeyIn == 136 && GameObject.Find("GPcM03").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0,  55,-200); cSS=1;
            }
            if (cKeyIn == 137 && GameObject.Find("GPcM04").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0, -25,-200); cSS=1;
            }
            if (cKeyIn == 138 && GameObject.Find("GPcM05").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0,-105,-200); cSS=1;
            }
            if (cKeyIn == 139 && GameObject.Find("GPcM06").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0,-185,-200); cSS=1;
            }
            if (cKeyIn == 140 && GameObject.Find("GPcM07").guiText.material.color != (Color)KDB.Iro[4]) {
                WArow.transform.position = new Vector3(0,-265,-200); cSS=1;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (cSS==1) {EnterSW = cKeyIn;}
        }
        // Codes 203 to 214 check GEvt01 to GEvt12. The code minus 203, divided by 3, gives the row
        // as quotient and the column as remainder, with columns at x -155, 0 and 155 and rows at y
        // 220, 140, 60 and -20. For example, 210 gives 7, which is row 2 and column 1, so GEvt08
        // at 0,60. Refused entries behave as in the other colour-checked handlers.
        if (cKeyIn >= 203 && cKeyIn <= 214) {
            long cSS=0;
            if (GameObject.Find("GEvt01").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 203) {
                WArow.transform.position = new Vector3(-155,220,-210); cSS=1;
            }
            if (GameObject.Find("GEvt02").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 204) {
                WArow.transform.position = new Vector3(   0,220,-210); cSS=1;
            }
            if (GameObject.Find("GEvt03").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 205) {
                WArow.transform.position = new Vector3( 155,220,-210); cSS=1;
            }
            if (GameObject.Find("GEvt04").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 206) {
                WArow.transform.position = new Vector3(-155,140,-210); cSS=1;
            }
            if (GameObject.Find("GEvt05").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 207) {
                WArow.transform.position = new Vector3(   0,140,-210); cSS=1;
            }
            if (GameObject.Find("GEvt06").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 208) {
                WArow.transform.position = new Vector3( 155,140,-210); cSS=1;
            }
            if (GameObject.Find("GEvt07").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 209) {
                WArow.transform.position = new Vector3(-155, 60,-210); cSS=1;
            }
            if (GameObject.Find("GEvt08").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 210) {
                WArow.transform.position = new Vector3(   0, 60,-210); cSS=1;
            }
            if (GameObject.Find("GEvt09").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 211) {
                WArow.transform.position = new Vector3( 155, 60,-210); cSS=1;
            }
            if (GameObject.Find("GEvt10").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 212) {
                WArow.transform.position = new Vector3(-155,-20,-210); cSS=1;
            }
            if (GameObject.Find("GEvt11").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 213) {
                WArow.transform.position = new Vector3(   0,-20,-210); cSS=1;
            }
            if (GameObject.Find("GEvt12").guiText.material.color != (Color)KDB.Iro[4] && cKeyIn == 214) {
                WArow.transform.position = new Vector3( 155,-20,-210); cSS=1;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (cSS==1) {EnterSW = cKeyIn;}
        }
    }

}
