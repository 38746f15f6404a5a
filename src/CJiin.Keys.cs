/*
 * Handles screen-control chores for one Unity MonoBehaviour. It loads fifteen four-value button
 * arrays from a comma-separated work string and passes each to a positioning routine. It watches
 * one on-screen button by touch or mouse, telling a quick release from a hold longer than one
 * second. It builds a slider rectangle from key positions chosen by a mode switch, and saves,
 * relayers and restores four background objects and two sub-cameras. TwTime carries the press
 * timer across frames, and Camera1Sv/Camera2Sv link HaikeiDisplay(1) to HaikeiDisplay(3), so a
 * restore relies on an earlier save.
 */
using UnityEngine;

public partial class CJiin : MonoBehaviour
{
    void ButtonSetSujiBan()
    {
        // The string must hold at least 60 comma-separated numbers, four per array in order BSsj00
        // to BSsj14. Fewer entries throw IndexOutOfRangeException, and non-numeric text throws
        // FormatException. float.Parse uses the current culture's decimal separator.
        string[] BSosuji = UDB.wkArea.wkAreaStr[0].Split(',');
        BSsj00[0] = float.Parse(BSosuji[0]);            BSsj00[1] = float.Parse(BSosuji[1]);                BSsj00[2] = float.Parse(BSosuji[2]);                BSsj00[3] = float.Parse(BSosuji[3]);
        BSsj01[0] = float.Parse(BSosuji[4]);            BSsj01[1] = float.Parse(BSosuji[5]);                BSsj01[2] = float.Parse(BSosuji[6]);                BSsj01[3] = float.Parse(BSosuji[7]);
        BSsj02[0] = float.Parse(BSosuji[8]);            BSsj02[1] = float.Parse(BSosuji[9]);                BSsj02[2] = float.Parse(BSosuji[10]);               BSsj02[3] = float.Parse(BSosuji[11]);
        BSsj03[0] = float.Parse(BSosuji[12]);           BSsj03[1] = float.Parse(BSosuji[13]);               BSsj03[2] = float.Parse(BSosuji[14]);               BSsj03[3] = float.Parse(BSosuji[15]);
        BSsj04[0] = float.Parse(BSosuji[16]);           BSsj04[1] = float.Parse(BSosuji[17]);               BSsj04[2] = float.Parse(BSosuji[18]);               BSsj04[3] = float.Parse(BSosuji[19]);
        BSsj05[0] = float.Parse(BSosuji[20]);           BSsj05[1] = float.Parse(BSosuji[21]);               BSsj05[2] = float.Parse(BSosuji[22]);               BSsj05[3] = float.Parse(BSosuji[23]);
        BSsj06[0] = float.Parse(BSosuji[24]);           BSsj06[1] = float.Parse(BSosuji[25]);               BSsj06[2] = float.Parse(BSosuji[26]);               BSsj06[3] = float.Parse(BSosuji[27]);
        BSsj07[0] = float.Parse(BSosuji[28]);           BSsj07[1] = float.Parse(BSosuji[29]);               BSsj07[2] = float.Parse(BSosuji[30]);               BSsj07[3] = float.Parse(BSosuji[31]);
        BSsj08[0] = float.Parse(BSosuji[32]);           BSsj08[1] = float.Parse(BSosuji[33]);               BSsj08[2] = float.Parse(BSosuji[34]);               BSsj08[3] = float.Parse(BSosuji[35]);
        BSsj09[0] = float.Parse(BSosuji[36]);           BSsj09[1] = float.Parse(BSosuji[37]);               BSsj09[2] = float.Parse(BSosuji[38]);               BSsj09[3] = float.Parse(BSosuji[39]);
        BSsj10[0] = float.Parse(BSosuji[40]);           BSsj10[1] = float.Parse(BSosuji[41]);               BSsj10[2] = float.Parse(BSosuji[42]);               BSsj10[3] = float.Parse(BSosuji[43]);
        BSsj11[0] = float.Parse(BSosuji[44]);           BSsj11[1] = float.Parse(BSosuji[45]);               BSsj11[2] = float.Parse(BSosuji[46]);               BSsj11[3] = float.Parse(BSosuji[47]);
        BSsj12[0] = float.Parse(BSosuji[48]);           BSsj12[1] = float.Parse(BSosuji[49]);               BSsj12[2] = float.Parse(BSosuji[50]);               BSsj12[3] = float.Parse(BSosuji[51]);
        BSsj13[0] = float.Parse(BSosuji[52]);           BSsj13[1] = float.Parse(BSosuji[53]);               BSsj13[2] = float.Parse(BSosuji[54]);               BSsj13[3] = float.Parse(BSosuji[55]);
        BSsj14[0] = float.Parse(BSosuji[56]);           BSsj14[1] = float.Parse(BSosuji[57]);               BSsj14[2] = float.Parse(BSosuji[58]);               BSsj14[3] = float.Parse(BSosuji[59]);

        // Every array goes through the same call with 0.0f as the second argument.
        CPositionSet.GUIButtonPositionSetting(BSsj00, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj01, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj02, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj03, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj04, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj05, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj06, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj07, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj08, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj09, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj10, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj11, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj12, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj13, 0.0f);
        CPositionSet.GUIButtonPositionSetting(BSsj14, 0.0f);
        // The work string is cleared once consumed. An empty string splits into one empty entry,
        // so calling again before it is refilled throws at the first float.Parse.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
    }

    /// <summary>
    /// Returns 8 when a press on the Pkey rectangle is released within one second, otherwise 0. A
    /// hold past one second opens TweetURL instead and returns 0. mouseSW picks whether touch 0 or
    /// the mouse is read, and the method must run every frame for the timer to advance.
    /// </summary>
    short KeySetProc()
    {
        short returnSW = 0;

        /// key touch sense / android
        if (mouseSW == false && Input.touchCount > 0)
        {
            Vector2 point = Input.GetTouch(0).position;
            // Input positions count y from the bottom of the screen, but the Pkey rectangle counts
            // from the top. With Screen.height 800, a touch at y 100 becomes 700.
            point.y = Screen.height - point.y;
            // Pkey[4] and [5] are taken as left and top, and [6] and [7] as width and height, with
            // inclusive edges. For example, Pkey[4]=10 and Pkey[6]=50 accept x from 10 to 60.
            if (KDB.KDB02CtrlBtn.Pkey[ 4] <= point.x 
             && KDB.KDB02CtrlBtn.Pkey[ 4] + KDB.KDB02CtrlBtn.Pkey[ 6] >= point.x
             && KDB.KDB02CtrlBtn.Pkey[ 5] <= point.y
             && KDB.KDB02CtrlBtn.Pkey[ 5] + KDB.KDB02CtrlBtn.Pkey[ 7] >= point.y)
            {
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        // Arms the timer with a deadline one second after the press began.
                        TwTime = Time.time + 1.000f;
                    }
                }
                // TwTime of zero means no press is being timed, so nothing below runs until a
                // press starts inside the rectangle.
                if (TwTime > 0.0f)
                {
                    if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        // A release at or before the deadline counts as a short tap.
                        if (TwTime >= Time.time)
                        {
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0.0f;
                            returnSW = 8;
                        }
                    }
                    else
                    {
                        // Still held after the deadline opens the URL. Resetting TwTime to zero
                        // disarms the timer so the URL opens only once per hold, not every
                        // following frame.
                        if (TwTime < Time.time)
                        {
                            Application.OpenURL(UDB.WebAccess.TweetURL);
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0.0f;
                        }
                    }
                }
            }
        }

        /// key touch sense / Windows
        if (mouseSW == true)
        {
            Vector2 point = Input.mousePosition;
            point.y = Screen.height - point.y;
            if (KDB.KDB02CtrlBtn.Pkey[ 4] <= point.x 
             && KDB.KDB02CtrlBtn.Pkey[ 4] + KDB.KDB02CtrlBtn.Pkey[ 6] >= point.x
             && KDB.KDB02CtrlBtn.Pkey[ 5] <= point.y
             && KDB.KDB02CtrlBtn.Pkey[ 5] + KDB.KDB02CtrlBtn.Pkey[ 7] >= point.y)
            {
                // GetMouseButtonDown is true only on the frame the button goes down, so the
                // deadline is set once per click.
                if (Input.GetMouseButtonDown(0))
                {
                    TwTime = Time.time + 1.000f;
                }
                if (TwTime > 0.0f)
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        if (TwTime >= Time.time)
                        {
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0.0f;
                            returnSW = 8;
                        }
                    }
                    else
                    {
                        if (TwTime < Time.time)
                        {
                            Application.OpenURL(UDB.WebAccess.TweetURL);
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0.0f;
                        }
                    }
                }
            }
            // Any mouse release, inside or outside the rectangle, disarms the timer. A press that
            // drags off the button therefore cannot fire on a later frame.
            if (Input.GetMouseButtonUp(0))
            {
                TwTime = 0.0f;
            }
        }

        return returnSW;
    }

    /// <summary>
    /// Sets CllSLD[0..3] to a strip starting at the right edge of Manu or Bkey and running to the
    /// left edge of Akey or Rkey, with y 0 and height BLstS1[5]. For example, Manu[4]=0, Manu[6]=80
    /// and Akey[4]=400 give left 80 and width 320. An SW outside 1 to 6 leaves [0..3] as they were.
    /// </summary>
    void ButtonSLDPosSet()
    {
        if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW ==4)
        {
            CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            CllSLD[1] = 0.0f;
            CllSLD[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLD[0];
            CllSLD[3] = BLstS1[5];
        }
        if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
        {
            CllSLD[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
            CllSLD[1] = 0.0f;
            CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
            CllSLD[3] = BLstS1[5];
        }
        if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
        {
            CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            CllSLD[1] = 0.0f;
            CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
            CllSLD[3] = BLstS1[5];
        }
        // Slots 4 to 7 get a copy of the rectangle just computed, or of the old values when no SW
        // case matched.
        CllSLD[4] = CllSLD[0];
        CllSLD[5] = CllSLD[1];
        CllSLD[6] = CllSLD[2];
        CllSLD[7] = CllSLD[3];
    }

    /// <summary>
    /// DispSW 1 saves camera state and retags, 2 moves the objects to layer 28, and 3 undoes both.
    /// GameObject.Find returns null for a missing or inactive object, and the member access that
    /// follows then throws NullReferenceException.
    /// </summary>
    void HaikeiDisplay(short DispSW)
    {
        /// Screen Save
        if (DispSW ==1)
        {
            Camera1Sv = 0;
            Camera2Sv = 0;
            KDB.HikSw = 1;
            // Each camera's state must be recorded before the disabling lines below; read
            // afterwards it would always be false and restore would never turn it back on.
            if (GameObject.Find("CameraSub").camera.enabled == true)
            {
                Camera1Sv = 1;
            }
            if (GameObject.Find("CameraSub1").camera.enabled == true)
            {
                Camera2Sv = 1;
            }
            GameObject.Find("CameraSub").camera.enabled = false;
            GameObject.Find("CameraSub1").camera.enabled = false;
            // The tag names must be defined in the project's tag list, or Unity reports an error
            // when the tag is assigned.
            GameObject.Find("JiinHaikei").tag = "Ezy Status Line";
            GameObject.Find("JiinAllWaku").tag = "Ezy Status Line";
            GameObject.Find("JiinTitWaku").tag = "Ezy Status Line";
            GameObject.Find("Gui00T").tag = "Ezy Status Line";
        }
        if (DispSW == 2)
        {
            // Layer 28 is applied to the key images and to all four background objects together.
            CPositionSet.KeyImageDepth(28);
            GameObject.Find("JiinHaikei").layer = 28;
            GameObject.Find("JiinAllWaku").layer = 28;
            GameObject.Find("JiinTitWaku").layer = 28;
            GameObject.Find("Gui00T").layer = 28;
        }
        /// Screen Restore
        if (DispSW == 3)
        {
            CPositionSet.ObjFadeOut(1, 255.0f);
            CPositionSet.KeyImageDepth(0);
            // Layer 0 is Unity's Default layer; the tags are set back to the values used before
            // step 1.
            GameObject.Find("JiinHaikei").layer = 00;
            GameObject.Find("JiinHaikei").tag = "Back Image";
            GameObject.Find("JiinAllWaku").layer = 00;
            GameObject.Find("JiinAllWaku").tag = "Frame";
            GameObject.Find("JiinTitWaku").layer = 00;
            GameObject.Find("JiinTitWaku").tag = "Frame";
            GameObject.Find("Gui00T").layer = 00;
            GameObject.Find("Gui00T").tag = "GUI Text Object";
            KDB.HikSw = 0;
            // Only cameras that were on at the last save are re-enabled. Without a prior DispSW 1,
            // the flags keep their older values.
            if (Camera1Sv == 1)
            {
                GameObject.Find("CameraSub").camera.enabled = true;
            }
            if (Camera2Sv == 1)
            {
                GameObject.Find("CameraSub1").camera.enabled = true;
            }
        }
    }
}
