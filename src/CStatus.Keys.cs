/*
 * Computes the position layout arrays for the back-button area, handles presses on that button by
 * touch or mouse, and removes line feeds from the name entry text. ButtonSLDPosSet picks edges
 * from the KDB button tables by the current screen mode and mirrors entries 0–3 into 4–7.
 * KeySetProc is polled each frame: a short press returns 8, and a hold past one second opens
 * UDB.WebAccess.TweetURL instead. Both paths share TwTime as the press timer, so it must stay 0
 * between presses. EnterHanbetu rewrites wkNameArea in place and raises wkNamePushE when it finds
 * a line feed.
 */
using System;
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
    //*---------------------------------------------------------------------------
    //* 戻釦　位置設定　処理
    //*
    //*
    //*---------------------------------------------------------------------------
    private void ButtonSLDPosSet()
    {
        // Modes 1 and 4 span from the right edge of Manu to the left edge of Akey; for example
        // Manu[4]=20, Manu[6]=100, Akey[4]=500 gives start 120 and width 380. An SW value outside
        // 1–6 leaves all of these entries as they were.
        if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4)
        {
            CllSLx[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            CllSLx[1] = 0f;
            CllSLx[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLx[0];
            CllSLx[3] = BLsb1L[5];
        }

        if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
        {
            CllSLx[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];　    //x
            CllSLx[1] = 0f;
            CllSLx[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLx[0];
            CllSLx[3] = BLsb1L[5];
        }

        if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
        {
            CllSLx[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];  //位置。通常日本語キー 左上
            CllSLx[1] = 0f;
            CllSLx[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLx[0];
            CllSLx[3] = BLsb1L[5];


        }

        // The y entries use the same horizontal sources as the x entries, but take entry 3 from
        // BLstRt[5] rather than BLsb1L[5].
        if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4)
        {
            CllSLy[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            CllSLy[1] = 0f;
            CllSLy[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLy[0];
            CllSLy[3] = BLstRt[5];

        }

        if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
        {
            CllSLy[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
            CllSLy[1] = 0f;
            CllSLy[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLy[0];
            CllSLy[3] = BLstRt[5];
        }

        if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
        {
            CllSLy[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
            CllSLy[1] = 0f;
            CllSLy[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLy[0];
            CllSLy[3] = BLstRt[5];
        }

        // When CtrlSW is 32 or more, the y span starts at BLsb1L[5] and its length shrinks by that
        // amount; for example BLstRt[5]=400 and BLsb1L[5]=60 give entry 1 = 60 and entry 3 = 340.
        if (CtrlSW >= 32)
        {
            CllSLy[1] = BLsb1L[5];
            CllSLy[3] = CllSLy[3] - CllSLy[1];
        }

        // Entries 4–7 hold copies of entries 0–3, so later changes to 0–3 can be compared against
        // them.
        CllSLy[4] = CllSLy[0];
        CllSLx[4] = CllSLx[0];
        CllSLy[5] = CllSLy[1];
        CllSLx[5] = CllSLx[1];
        CllSLy[6] = CllSLy[2];
        CllSLx[6] = CllSLx[2];
        CllSLy[7] = CllSLy[3];
        CllSLx[7] = CllSLx[3];
    }


    //*---------------------------------------------------------------------------
    //* 戻釦　処理
    //*
    //*
    //*---------------------------------------------------------------------------
    short KeySetProc()
    {

        // Returns 0 unless a short press on the back button ends in this call, and 8 when it does.
        short sbrt = 0;

        if (mouseSW == false && Input.touchCount > 0)  //タッチ入力の場合
        {
            Vector2 vec = Input.GetTouch(0).position;  //タッチ位置をベクトル変数へ設定
            // Input positions count y from the bottom, so y is flipped to match the top-left
            // origin of the Pkey rectangle. In that rectangle, entries 4 and 5 are x and y, and
            // entries 6 and 7 are width and height. Its edges count as inside.
            vec.y = Screen.height - vec.y;  //Screen working

            //*
            //*戻釦　          = 8;
            //*
            if (KDB.KDB02CtrlBtn.Pkey[4] <= vec.x &&
                (KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= vec.x &&
                KDB.KDB02CtrlBtn.Pkey[5] <= vec.y &&
                (KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= vec.y)
            {
                // A press starts a one-second window; for example a touch beginning at 10.0 sets
                // TwTime to 11.0.
                if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    TwTime = Time.time + 1.0f;
                }
                // TwTime of 0 means no press is in progress, so a release or hold without a start
                // inside the button does nothing.
                if (TwTime > 0f)
                {
                    if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        // A release at 10.6 is still inside the window, so it counts as a short
                        // press and returns 8.
                        if (TwTime >= Time.time)
                        {
                            CPositionSet.KeyImgDisp(8);  //状態表釦　デイスプレイ　イメージ　押下
                            TwTime = 0f;
                            sbrt = 8;
                        }
                    }
                    else
                    {
                        // Still held at 11.02 means a long press: the link opens and TwTime is
                        // reset, so it opens only once per hold.
                        if (TwTime < Time.time)
                        {

                            //*
                            //*　　  Inet接続 Action
                            //*
                            Application.OpenURL(UDB.WebAccess.TweetURL);

                            CPositionSet.KeyImgDisp(8);  //状態表釦　デイスプレイ　イメージ　押下
                            TwTime = 0f;
                        }
                    }
                }
            }
        }

        //*
        //* PC used
        //*
        if (mouseSW == true)
        {

            Vector2 vec = Input.mousePosition;
            vec.y = Screen.height - vec.y;  //Screen working

            //*
            //*戻釦　          = 8;
            //*
            if (KDB.KDB02CtrlBtn.Pkey[4] <= vec.x &&
                (KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= vec.x &&
                KDB.KDB02CtrlBtn.Pkey[5] <= vec.y &&
                (KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= vec.y)
            {

                // Same timing as the touch branch, driven by the left mouse button.
                if (Input.GetMouseButtonDown(0))
                {
                    TwTime = Time.time + 1.0f;
                }
                if (TwTime > 0f)
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        if (TwTime >= Time.time)
                        {
                            CPositionSet.KeyImgDisp(8);  //状態表釦　デイスプレイ　イメージ　押下
                            TwTime = 0f;
                            sbrt = 8;
                        }
                    }
                    else
                    {
                        if (TwTime < Time.time)
                        {

                            //*
                            //*　　  Inet接続 Action
                            //*
                            Application.OpenURL(UDB.WebAccess.TweetURL);

                            CPositionSet.KeyImgDisp(8);  //状態表釦　デイスプレイ　イメージ　押下
                            TwTime = 0f;
                        }
                    }

                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                // A release outside the button cancels the pending press, so a later release
                // inside cannot complete it.
                TwTime = 0f;
            }
        }
        // The long-press path also returns 0, because only a short press sets the result.
        return sbrt;
    }

    //*-------------------------------------------------------------------------
    //* 判別入力変換処理
    //*
    //*
    //*-------------------------------------------------------------------------
    void EnterHanbetu()
    {

        // Collects every character except line feeds; an empty wkNameArea skips the loop and stays
        // empty.
        string wkchar = string.Empty;  //テンポラリー

        char wkh;
        int wki;
        int wkLen = wkNameArea.Length;

        // Each character is checked alone; carriage returns (13) and other control characters are
        // kept.
        for (short ii = 0; ii < wkLen; ii++)
        {

            string wk = wkNameArea.Substring(ii, 1);  //Chang String type.

            wkh = wk[0];
            wki = wkh;

            //改行コードをチェック　
            if (wki == 10)
            {
                // wkNamePushE is only ever set to 1 here and is never cleared; for example "AB\nC"
                // becomes "ABC" with the flag at 1.
                wkNamePushE = 1;   //LineFeed
            }

            //改行コードでなければ変換出力へ
            if (wki != 10)
            {
                wkchar = wkchar + wk;   //Output_1
            }
        }
        // The cleaned text replaces the input, so calling this again changes nothing but still
        // leaves the flag set.
        wkNameArea = wkchar;  //Output_2
    }
}
