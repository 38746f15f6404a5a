/*
 * Runs the battle screen's key pad and menu panel in Unity's immediate-mode GUI. Each OnGUI call
 * picks the active cursor GameObject from CtrlSW and CtrlSWSub and draws invisible buttons over
 * the key pad and the current menu. It folds every input source into one code, start. Codes 1–4
 * move the active cursor across fixed screen coordinates, 5 turns the cursor position into the
 * code a direct tap would give, and 6 jumps to the view's cancel item. Item codes place the
 * cursor, play a sound through SEPlayer and store the code in EnterSW, which blocks further input
 * here.
 */
using UnityEngine;

public partial class CBattle : MonoBehaviour
{
    // ---------------------------------------------
    // OnGUI
    //
    void OnGUI()
    {
        // ｢ﾍﾙﾌﾟ(HELP)」画面表示中はボタン表示を抑制する
        if (KDB.HelpDispSW)
        {
            // Returning here also skips the help blink, the key image, the lighting, the debug
            // output and every input check. The whole panel is frozen while KDB.HelpDispSW is
            // true.
            return;
        }

        // HELP誘導点滅
        CPositionSet.HelpYudoTenmetu();
        // HELP DISP
        CPositionSet.KeyImgDisp(88);

        // start holds the one input code this call acts on, and 0 means nothing happened. Key pad
        // buttons give 1–7 and 9, and Inkey can replace them. Menu regions give item codes from 10
        // to 162, or CtrlSW itself for 501/502, and KeySetProc can force 8. Later assignments
        // overwrite earlier ones, so the last source that fires in a call wins.
        short start = 0;

        // 魔法欄表示中フラグ
        short magicList = 0;

        // コントロールキーの位置情報
        UnityEngine.GameObject ctrl = GameObject.Find("Cursor150");
        // pos first holds Cursor150's position because the CtrlSW 31–36, CtrlSWSub 1 cases below
        // use its z to choose between Cursor150 and Cursor300. It is read again once ctrl has been
        // settled.
        UnityEngine.Vector3 pos = ctrl.transform.position;

        // BattleLight runs before the camera check, so it still runs on calls that return early
        // because every camera is off.
        BattleLight();

        // デバッグ情報 on/off
        if (DebugOpt00 == 1)
        {
            // DebugOpt00 works as a one-shot request: the table is shown in mode 0 once, and the
            // flag is cleared on the same call.
            Btl.BtlDBDisp(0);
            DebugOpt00 = 0;
        }
        if (DebugOpt01)
        {
            // DebugOpt01 is not cleared, so mode 1 and the wkAreaStr[5] label over a 960 by 640
            // area are drawn again on every OnGUI call for as long as it stays true.
            Btl.BtlDBDisp(1);
            GUI.Label(new Rect(0, 0, 960, 640), UDB.wkArea.wkAreaStr[5]);
        }

        // 表示カメラOFFの場合は速攻Return
        if ((!GameObject.Find("Camera").camera.enabled) && (!GameObject.Find("CameraSub").camera.enabled) && (!GameObject.Find("CameraSub1").camera.enabled))
        {
            // With Camera, CameraSub and CameraSub1 all disabled, nothing below runs: no cursor
            // blinking, no music handling and no input. The legacy .camera accessor is used, so
            // each of the three objects must exist and carry a Camera component, or the condition
            // throws.
            return;
        }

        // ---------------------------------------------
        // SW別コントロールパネル表示
        //
        //'Cursor150 … 発動、通常、転がす、逃げる、技/魔法/道具、使用
        //'Cursor290 … 魔法欄
        //'Cursor300 … モンスタ名欄
        //'Cursor210 … 道具欄
        //'Cursor190 … 魔法/道具欄、右カーソル
        //'Cursor080 … CH.防御
        if (CtrlSW == 501)
        {
            // CtrlSW 501 drives the Arrow object. The checks from here on are separate ifs rather
            // than an else chain. When none of them matches, ctrl stays Cursor150 from the earlier
            // lookup, which is the case for CtrlSW 502 and for CtrlSW 41–46 with CtrlSWSub 4 or 5.
            ctrl = GameObject.Find("Arrow");
        }
        // The range 1–20 covers the main menu (1), the six-button menu (11–16) and the two-choice
        // row (17), and all of them move Cursor150.
        if ((CtrlSW >= 1) && (CtrlSW <= 20))
        {
            //'主メニュー
            ctrl = GameObject.Find("Cursor150");
        }
        // Enemy-name lists for CtrlSW 21–26 are driven by Cursor480, the same cursor used later
        // for CtrlSWSub 5 and 15.
        if ((CtrlSW >= 21) && (CtrlSW <= 26))
        {
            //'主メニュー(CH.防御時)
            ctrl = GameObject.Find("Cursor480");
        }
        // In the CtrlSWSub 1 view two cursors share the job. The one whose z is 0 or less is in
        // front and active, and the other is parked at z 100. The up and down handlers swap them,
        // so Cursor150's z tells which one to drive.
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 1) && (pos.z <= 0))
        {
            //'モンスタ名/木魔法/光魔法/闇魔法/道具
            ctrl = GameObject.Find("Cursor150");
        }
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 1) && (pos.z > 0))
        {
            //'モンスタ名/木魔法/光魔法/闇魔法/道具
            ctrl = GameObject.Find("Cursor300");
        }
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 2))
        {
            // In the magic list, Cursor290 covers the ten list cells and Cursor190 covers the
            // bottom row of three buttons. Whichever has z at or below 0 is active, and the
            // movement code parks the other at z 100.
            if (UnityEngine.GameObject.Find("Cursor290").transform.position.z <= 0)
            {
                ctrl = GameObject.Find("Cursor290");
            }
        }
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 2))
        {
            if (UnityEngine.GameObject.Find("Cursor290").transform.position.z > 0)
            {
                ctrl = GameObject.Find("Cursor190");
            }
        }
        // CtrlSWSub 5 reuses the enemy-name cursor, and CtrlSWSub 6 (next check) uses Cursor270,
        // which walks seven pattern rows.
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 5))
        {
            //'モンスタ名(CH.防御時)
            ctrl = GameObject.Find("Cursor480");
        }
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 6))
        {
            //'使用後の行動(CH.防御時)
            ctrl = GameObject.Find("Cursor270");
        }
        // In the 41–46 views, item picks use Cursor290 and action or steal results use Cursor210.
        // Subviews 15 and 16 mirror the enemy and pattern lists of 31–36.
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 1))
        {
            //'取得品
            ctrl = GameObject.Find("Cursor290");
        }
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 2))
        {
            //'行動結果
            ctrl = GameObject.Find("Cursor210");
        }
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 3))
        {
            //'奪取結果
            ctrl = GameObject.Find("Cursor210");
        }
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 15))
        {
            //'取得品(CH.防御時)
            ctrl = GameObject.Find("Cursor480");
        }
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 16))
        {
            //'使用後の行動(CH.防御時)
            ctrl = GameObject.Find("Cursor270");
        }
        // In the storehouse (51), Cursor080 covers the two columns of six entries and Cursor210
        // covers the decide/skip pair at the bottom. A cursor with z of 0 or more is the parked
        // one. The second check runs last, so if both are parked, Cursor210 wins.
        if (CtrlSW == 51)
        {
            //'貯蔵庫
            if (GameObject.Find("Cursor210").transform.position.z >= 0)
            {
                ctrl = GameObject.Find("Cursor080");
            }
        }
        if (CtrlSW == 51)
        {
            //'貯蔵庫
            if (GameObject.Find("Cursor080").transform.position.z >= 0)
            {
                ctrl = GameObject.Find("Cursor210");
            }
        }
        // -999 is the end-of-battle yes/no dialog, which has its own block further down that
        // always returns.
        if (CtrlSW == -999)
        {
            //'戦闘終了
            ctrl = GameObject.Find("QuitCursor");
        }

        // カーソル(矢印型)移動
        if (ErrorSW == 0)
        {
            // Tenmetu is given whichever cursor was chosen above, so the blink follows the active
            // cursor. While ErrorSW is nonzero the blink is skipped for the call.
            CPositionSet.Tenmetu(ctrl);
        }
        // While BtKeyRes is counting, the Arrow object also blinks as a marker on top of the
        // normal cursor.
        if (BtKeyRes >= 1)
        {
            //'押下不可カーソル(矢印型)
            CPositionSet.Tenmetu(GameObject.Find("Arrow"));
        }

        // pos now holds the active cursor's position. All movement and decision code below
        // compares it with exact float constants such as 80, -168 or 245. Cursors must therefore
        // only be placed on those grid values, or moves and selections stop matching.
        pos = ctrl.transform.position;

        // A nonzero EnterSW means a choice was made and waits to be acted on, and each call then
        // only counts EnterCnt up and returns. This method only ever sets EnterSW to nonzero
        // codes, so input stays blocked until something resets it. OnGUI can run several times per
        // frame, so EnterCnt counts calls, not frames.
        if (EnterSW >= 1)
        {
            EnterCnt += 1;
            return;
        }

        // A BtKeyRes value from 1 to 300 counts down by one per OnGUI call; for example, 3 reaches
        // 0 after three calls. Values above 300 do not count down here and are only cleared by the
        // tap or key check below.
        if ((BtKeyRes <= 300) && (BtKeyRes >= 1))
        {
            BtKeyRes -= 1;
        }

        // キー配置が未設定なら再設定
        if (KDB.KDB02CtrlBtn.Pkey[4] == 0)
        {
            // A zero Pkey[4] is taken as an unset layout. The key pad rectangles below read
            // indices 4 to 7 of each KDB02CtrlBtn array as x, y, width and height, so these must
            // be filled before the buttons line up with their images.
            CPositionSet.KeyImagePositionSetting();
        }

        // BGM 再生
        if (!GameObject.Find("BGMKanri(Clone)").audio.isPlaying && (CtrlSW == 501 || CtrlSW == 502))
        {
            // For CtrlSW 501 and 502, BGM09 starts on loop whenever nothing is playing. The else
            // branch below covers the other cases. Because && binds tighter than ||, it fires when
            // BGM15 has played for 1.67 seconds or more, when nothing is playing, or when the clip
            // is BGM06.
            GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM09;
            GameObject.Find("BGMKanri(Clone)").audio.loop = true;
            GameObject.Find("BGMKanri(Clone)").audio.Play();
        }
        else if (GameObject.Find("BGMKanri(Clone)").audio.time >= 1.67f && GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM15 || (!GameObject.Find("BGMKanri(Clone)").audio.isPlaying) || GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM06) {
            // x becomes 1 when any of the first four enemy slots holds ID 582, which selects BGM12
            // instead of BGM07.
            short x = 0;
            if (Btl.MnID[0] == 582 || Btl.MnID[1] == 582 || Btl.MnID[2] == 582 || Btl.MnID[3] == 582) x = 1;
            if (x == 0) {
                GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM07;
            }
            if (x == 1) {
                GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM12;
            }
            GameObject.Find("BGMKanri(Clone)").audio.loop = true;
            // Playback restarts 0.2 seconds into the new clip. Once that clip plays, none of the
            // else conditions hold until it stops or is swapped, so the switch happens once per
            // change rather than on every call.
            GameObject.Find("BGMKanri(Clone)").audio.time = 0.2f;
            GameObject.Find("BGMKanri(Clone)").audio.Play();
        }

        // コントロール操作ボタン
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, CBattle.NonSty))
        {
            //'↑
            start = 1;
            // Each key pad button is invisible: it has empty text and the NonSty style, so only
            // its rectangle matters. GUI.Button reports true only on the event where the click
            // completes. Each button both sets start and lights its key image through KeyImgDisp
            // with the same code. Code 8 has no button here; it comes from KeySetProc later.
            CPositionSet.KeyImgDisp(1);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), string.Empty, CBattle.NonSty))
        {
            //'↓
            start = 2;
            CPositionSet.KeyImgDisp(2);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, CBattle.NonSty))
        {
            //'←
            start = 3;
            CPositionSet.KeyImgDisp(3);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, CBattle.NonSty))
        {
            //'→
            start = 4;
            CPositionSet.KeyImgDisp(4);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), string.Empty, CBattle.NonSty))
        {
            //'決定
            start = 5;
            CPositionSet.KeyImgDisp(5);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, CBattle.NonSty))
        {
            //'キャンセル
            start = 6;
            CPositionSet.KeyImgDisp(6);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, CBattle.NonSty))
        {
            //'R
            start = 7;
            CPositionSet.KeyImgDisp(7);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), string.Empty, CBattle.NonSty))
        {
            //'Menu
            start = 9;
            CPositionSet.KeyImgDisp(9);
        }
        // An Inkey request replaces whatever key was pressed. It is cleared at once so it acts
        // only once. Any value of 1 or more is used as start directly, so it must be one of the
        // codes handled below.
        if (Inkey >= 1)
        {
            //'下画面からのリクエスト
            start = Inkey;
            Inkey = 0;
        }

        // While the arrow marker is up, a tap anywhere on screen or any of keys 1–6 only dismisses
        // it: BtKeyRes goes to 0 and the call returns, so that input does not also move or select.
        // Keys 7 and 9, and larger codes from Inkey, pass through to normal handling.
        if (BtKeyRes >= 1)
        {
            //'画面タッチかキー入力で解除
            if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, CBattle.NonSty))
            {
                BtKeyRes = 0;
                return;
            }
            if (start >= 1 && start <= 6)
            {
                BtKeyRes = 0;
                return;
            }
        }

        // SW別アクション
        //
        //'--------------------
        //'主メニュー
        if (CtrlSW == 1)
        {
            // Main menu taps give the same codes that the decide key derives from cursor
            // positions: 11 at (55, 80), 12 at (205, 80), 131 at (55, 0) and 132 at (205, 0).
            if (GUI.Button(new Rect(ComBt[4], ComBt[5], ComBt[6], ComBt[7]), string.Empty, CBattle.NonSty))
            {
                start = 11;
            }
            if (GUI.Button(new Rect(ComRn[4], ComRn[5], ComRn[6], ComRn[7]), string.Empty, CBattle.NonSty))
            {
                start = 12;
            }
            if (GUI.Button(new Rect(ComAt[4], ComAt[5], ComAt[6], ComAt[7]), string.Empty, CBattle.NonSty))
            {
                start = 131;
            }
            if (GUI.Button(new Rect(ComRk[4], ComRk[5], ComRk[6], ComRk[7]), string.Empty, CBattle.NonSty))
            {
                start = 132;
            }
        }

        //'--------------------
        //'主メニュー(CH.防御時)   "発動","通常","防御","逃げる"
        if (CtrlSW >= 11 && CtrlSW <= 16)
        {
            // In the six-button menu, Com01 to Com06 map to 21–26. They form two columns at x 55
            // and 205 over rows y 80, 0 and -80, read left to right, top to bottom.
            if (GUI.Button(new Rect(Com01[4], Com01[5], Com01[6], Com01[7]), string.Empty, CBattle.NonSty))
            {
                //'発動
                start = 21;
            }
            if (GUI.Button(new Rect(Com02[4], Com02[5], Com02[6], Com02[7]), string.Empty, CBattle.NonSty))
            {
                //'通常
                start = 22;
            }
            if (GUI.Button(new Rect(Com03[4], Com03[5], Com03[6], Com03[7]), string.Empty, CBattle.NonSty))
            {
                //'防御
                start = 23;
            }
            if (GUI.Button(new Rect(Com04[4], Com04[5], Com04[6], Com04[7]), string.Empty, CBattle.NonSty))
            {
                //'逃げる
                start = 24;
            }
            if (GUI.Button(new Rect(Com05[4], Com05[5], Com05[6], Com05[7]), string.Empty, CBattle.NonSty))
            {
                //'転がす
                start = 25;
            }
            if (GUI.Button(new Rect(Com06[4], Com06[5], Com06[6], Com06[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｘ[転がす][防御]
                start = 26;
            }
        }

        //'--------------------
        //'転がす
        //'貯蔵庫
        if (CtrlSW == 17)
        {
            // Two choices share one row at y 40: ComBk gives 28 (cursor x 55) and ComHk gives 29
            // (cursor x 205).
            if (GUI.Button(new Rect(ComBk[4], ComBk[5], ComBk[6], ComBk[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｘ
                start = 28;
            }
            if (GUI.Button(new Rect(ComHk[4], ComHk[5], ComHk[6], ComHk[7]), string.Empty, CBattle.NonSty))
            {
                //'転がせる
                start = 29;
            }
        }

        // '--------------------
        // '技画面
        // '主メニュー
        if ((CtrlSW >= 21) && (CtrlSW <= 26))
        {
            // Enemy rows are live according to Btl.MnLine: rows 1–3 from 2, row 4 from 3 and row 5
            // from 4, so MnLine + 1 rows can be tapped. The rows sit at y 246, 166, 86, 6 and -74,
            // each 80 below the last.
            if ((Btl.MnLine >= 2) && GUI.Button(new Rect(Ene01[4], Ene01[5], Ene01[6], Ene01[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ１
                start = 31;
            }
            if ((Btl.MnLine >= 2) && GUI.Button(new Rect(Ene02[4], Ene02[5], Ene02[6], Ene02[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ２
                start = 32;
            }
            if ((Btl.MnLine >= 2) && GUI.Button(new Rect(Ene03[4], Ene03[5], Ene03[6], Ene03[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ３
                start = 33;
            }
            if ((Btl.MnLine >= 3) && GUI.Button(new Rect(Ene04[4], Ene04[5], Ene04[6], Ene04[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ４
                start = 34;
            }
            if ((Btl.MnLine >= 4) && GUI.Button(new Rect(Ene05[4], Ene05[5], Ene05[6], Ene05[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ５
                start = 35;
            }
            // Code 35 stands for the bottom live row, whatever its number. With MnLine 2 the third
            // row is the bottom, so 33 becomes 35; with MnLine 3 the fourth row is, so 34 becomes
            // 35. The 31–35 handler then places the cursor by MnLine.
            if ((Btl.MnLine == 2) && (start == 33))
            {
                start = 35;
            }
            if ((Btl.MnLine == 3) && (start == 34))
            {
                start = 35;
            }
        }
        //'--------------------
        //'技画面(CH.防御時)
        //'主メニュー
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 1))
        {
            // This view has five buttons. Com01–Com04 form the 2 by 2 grid (41–44), and Com07 is
            // the separate item entry (45), which the decide key reaches through Cursor300 at
            // (130, -80).
            if (GUI.Button(new Rect(Com01[4], Com01[5], Com01[6], Com01[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ名
                start = 41;
            }
            if (GUI.Button(new Rect(Com02[4], Com02[5], Com02[6], Com02[7]), string.Empty, CBattle.NonSty))
            {
                //'木魔法
                start = 42;
            }
            if (GUI.Button(new Rect(Com03[4], Com03[5], Com03[6], Com03[7]), string.Empty, CBattle.NonSty))
            {
                //'光魔法
                start = 43;
            }
            if (GUI.Button(new Rect(Com04[4], Com04[5], Com04[6], Com04[7]), string.Empty, CBattle.NonSty))
            {
                //'闇魔法
                start = 44;
            }
            if (GUI.Button(new Rect(Com07[4], Com07[5], Com07[6], Com07[7]), string.Empty, CBattle.NonSty))
            {
                //'道具
                start = 45;
            }
        }
        //'魔法欄(CH.防御時)
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 2))
        {
            // magicList marks this call as showing the magic list. It later decides whether wheel
            // input is thrown away and whether drag scrolling runs.
            magicList = 1;
            // The ten slot buttons and the wheel are live only with a mouse, or with a list of ten
            // entries or fewer. For a longer list on touch, scrolling and picking go through the
            // drag code after the status button, which tests the release point against the same
            // slot rectangles.
            if ((mouseSW) || (!mouseSW && MgListLen <= 10))
            {  // マウス操作時、または魔法リストが10件以下の場合のみボタン判定
                // A wheel reading of 0.2 or more counts as one step up, and -0.2 or less as one
                // step down. Both accumulators are zeroed, so one notch moves the cursor once. A
                // slot tapped in the same event overwrites this start.
                if (InpWhlUpDw >= 0.2f)
                {
                    start = 1;
                    InpWhl = 0.0f;
                    InpWhlUpDw = 0.0f;
                }
                if (InpWhlUpDw <= -0.2f)
                {
                    start = 2;
                    InpWhl = 0.0f;
                    InpWhlUpDw = 0.0f;
                }
                // Slot buttons run row by row, left then right: BLsb1L is 51, BLsb1R is 52, and so
                // on down to BLsb5R at 60. The decide key maps cursor cells at x -150 or 140 and y
                // 152, 72, -8, -88 or -168 to these same codes.
                if (GUI.Button(new Rect(BLsb1L[4], BLsb1L[5], BLsb1L[6], BLsb1L[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法１
                    start = 51;
                }
                if (GUI.Button(new Rect(BLsb1R[4], BLsb1R[5], BLsb1R[6], BLsb1R[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法２
                    start = 52;
                }
                if (GUI.Button(new Rect(BLsb2L[4], BLsb2L[5], BLsb2L[6], BLsb2L[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法３
                    start = 53;
                }
                if (GUI.Button(new Rect(BLsb2R[4], BLsb2R[5], BLsb2R[6], BLsb2R[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法４
                    start = 54;
                }
                if (GUI.Button(new Rect(BLsb3L[4], BLsb3L[5], BLsb3L[6], BLsb3L[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法５
                    start = 55;
                }
                if (GUI.Button(new Rect(BLsb3R[4], BLsb3R[5], BLsb3R[6], BLsb3R[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法６
                    start = 56;
                }
                if (GUI.Button(new Rect(BLsb4L[4], BLsb4L[5], BLsb4L[6], BLsb4L[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法７
                    start = 57;
                }
                if (GUI.Button(new Rect(BLsb4R[4], BLsb4R[5], BLsb4R[6], BLsb4R[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法８
                    start = 58;
                }
                if (GUI.Button(new Rect(BLsb5L[4], BLsb5L[5], BLsb5L[6], BLsb5L[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法９
                    start = 59;
                }
                if (GUI.Button(new Rect(BLsb5R[4], BLsb5R[5], BLsb5R[6], BLsb5R[7]), string.Empty, CBattle.NonSty))
                {
                    //'魔法１０
                    start = 60;
                }
            }

            // Back, display and equip (61–63) are drawn even when the slot buttons are not. The
            // decide key maps them from Cursor190 at y -267 with x -190, 0 and 190.
            if (GUI.Button(new Rect(BLstS1[4], BLstS1[5], BLstS1[6], BLstS1[7]), string.Empty, CBattle.NonSty))
            {
                //'戻る
                start = 61;
            }
            if (GUI.Button(new Rect(BLstS2[4], BLstS2[5], BLstS2[6], BLstS2[7]), string.Empty, CBattle.NonSty))
            {
                //'表示
                start = 62;
            }
            if (GUI.Button(new Rect(BLstS3[4], BLstS3[5], BLstS3[6], BLstS3[7]), string.Empty, CBattle.NonSty))
            {
                //'装備
                start = 63;
            }
        }
        //'--------------------
        //'アイテム欄(CH.防御時)
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 3))
        {
            // The item view uses the same 2 by 3 grid as the six-button menu and gives 64–69. In
            // the handler, 64, 65 and 69 are accepted outright, while 66–68 depend on the colours
            // of Btn03–Btn05.
            if (GUI.Button(new Rect(Com01[4], Com01[5], Com01[6], Com01[7]), string.Empty, CBattle.NonSty))
            {
                //'１
                start = 64;
            }
            if (GUI.Button(new Rect(Com02[4], Com02[5], Com02[6], Com02[7]), string.Empty, CBattle.NonSty))
            {
                //'２
                start = 65;
            }
            if (GUI.Button(new Rect(Com03[4], Com03[5], Com03[6], Com03[7]), string.Empty, CBattle.NonSty))
            {
                //'３
                start = 66;
            }
            if (GUI.Button(new Rect(Com04[4], Com04[5], Com04[6], Com04[7]), string.Empty, CBattle.NonSty))
            {
                //'４
                start = 67;
            }
            if (GUI.Button(new Rect(Com05[4], Com05[5], Com05[6], Com05[7]), string.Empty, CBattle.NonSty))
            {
                //'５
                start = 68;
            }
            if (GUI.Button(new Rect(Com06[4], Com06[5], Com06[6], Com06[7]), string.Empty, CBattle.NonSty))
            {
                //'６
                start = 69;
            }
        }
        //'--------------------
        //'モンスタ名(CH.防御時)
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 5))
        {
            // The same enemy-row rules as CtrlSW 21–26 apply, shifted to codes 71–75, with 75 for
            // the bottom live row.
            if ((Btl.MnLine >= 2) && GUI.Button(new Rect(Ene01[4], Ene01[5], Ene01[6], Ene01[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ１
                start = 71;
            }
            if ((Btl.MnLine >= 2) && GUI.Button(new Rect(Ene02[4], Ene02[5], Ene02[6], Ene02[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ２
                start = 72;
            }
            if ((Btl.MnLine >= 2) && GUI.Button(new Rect(Ene03[4], Ene03[5], Ene03[6], Ene03[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ３
                start = 73;
            }
            if ((Btl.MnLine >= 3) && GUI.Button(new Rect(Ene04[4], Ene04[5], Ene04[6], Ene04[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ４
                start = 74;
            }
            if ((Btl.MnLine >= 4) && GUI.Button(new Rect(Ene05[4], Ene05[5], Ene05[6], Ene05[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ５
                start = 75;
            }
            // As with 33 and 34 above, the bottom live row is folded into 75 before the handler
            // runs.
            if ((Btl.MnLine == 2) && (start == 73))
            {
                start = 75;
            }
            if ((Btl.MnLine == 3) && (start == 74))
            {
                start = 75;
            }
        }
        //'--------------------
        //'使用後の行動(CH.防御時)
        if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 6))
        {
            // Seven patterns sit in one column. Ptm01–Ptm07 give 81–87, and the decide key maps
            // Cursor270 at y 225 down to -255, in steps of 80, to the same codes.
            if (GUI.Button(new Rect(Ptm01[4], Ptm01[5], Ptm01[6], Ptm01[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン１
                start = 81;
            }
            if (GUI.Button(new Rect(Ptm02[4], Ptm02[5], Ptm02[6], Ptm02[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン２
                start = 82;
            }
            if (GUI.Button(new Rect(Ptm03[4], Ptm03[5], Ptm03[6], Ptm03[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン３
                start = 83;
            }
            if (GUI.Button(new Rect(Ptm04[4], Ptm04[5], Ptm04[6], Ptm04[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン４
                start = 84;
            }
            if (GUI.Button(new Rect(Ptm05[4], Ptm05[5], Ptm05[6], Ptm05[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン５
                start = 85;
            }
            if (GUI.Button(new Rect(Ptm06[4], Ptm06[5], Ptm06[6], Ptm06[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン６
                start = 86;
            }
            if (GUI.Button(new Rect(Ptm07[4], Ptm07[5], Ptm07[6], Ptm07[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン７
                start = 87;
            }
        }
        // '--------------------
        // '取得品
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 1))
        {
            // There are twelve item slots. It01B–It05B are the left column (91–95, cursor x -145)
            // and It06B–It10B the right (96–100, cursor x 145), both over y 130 down to -190.
            // It11B and It12B form the bottom row at y -270 (101, 102).
            if (GUI.Button(new Rect(It01B[4], It01B[5], It01B[6], It01B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-左 １
                start = 91;
            }
            if (GUI.Button(new Rect(It02B[4], It02B[5], It02B[6], It02B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-左 ２
                start = 92;
            }
            if (GUI.Button(new Rect(It03B[4], It03B[5], It03B[6], It03B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-左 ３
                start = 93;
            }
            if (GUI.Button(new Rect(It04B[4], It04B[5], It04B[6], It04B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-左 ４
                start = 94;
            }
            if (GUI.Button(new Rect(It05B[4], It05B[5], It05B[6], It05B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-左 ５
                start = 95;
            }
            if (GUI.Button(new Rect(It06B[4], It06B[5], It06B[6], It06B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-右 ６
                start = 96;
            }
            if (GUI.Button(new Rect(It07B[4], It07B[5], It07B[6], It07B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-右 ７
                start = 97;
            }
            if (GUI.Button(new Rect(It08B[4], It08B[5], It08B[6], It08B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-右 ８
                start = 98;
            }
            if (GUI.Button(new Rect(It09B[4], It09B[5], It09B[6], It09B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-右 ９
                start = 99;
            }
            if (GUI.Button(new Rect(It10B[4], It10B[5], It10B[6], It10B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-右 １０
                start = 100;
            }
            if (GUI.Button(new Rect(It11B[4], It11B[5], It11B[6], It11B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-左 １１
                start = 101;
            }
            if (GUI.Button(new Rect(It12B[4], It12B[5], It12B[6], It12B[7]), string.Empty, CBattle.NonSty))
            {
                //'取得品-右 １２
                start = 102;
            }
        }
        //'--------------------
        //'行動結果
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 2))
        {
            // Action results and steal results (next block) share codes 105–108 for four rows at y
            // 40, -40, -120 and -200. Only the button rectangles differ; the handler sets x to 130
            // for CtrlSWSub 2 and -130 for CtrlSWSub 3.
            if (GUI.Button(new Rect(It21Br[4], It21Br[5], It21Br[6], It21Br[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｒ
                start = 105;
            }
            if (GUI.Button(new Rect(It22Br[4], It22Br[5], It22Br[6], It22Br[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｒ
                start = 106;
            }
            if (GUI.Button(new Rect(It23Br[4], It23Br[5], It23Br[6], It23Br[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｒ
                start = 107;
            }
            if (GUI.Button(new Rect(It24Br[4], It24Br[5], It24Br[6], It24Br[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｒ
                start = 108;
            }
        }
        //'--------------------
        //'奪取結果
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 3))
        {
            if (GUI.Button(new Rect(It21Bl[4], It21Bl[5], It21Bl[6], It21Bl[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｒ
                start = 105;
            }
            if (GUI.Button(new Rect(It22Bl[4], It22Bl[5], It22Bl[6], It22Bl[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｒ
                start = 106;
            }
            if (GUI.Button(new Rect(It23Bl[4], It23Bl[5], It23Bl[6], It23Bl[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｒ
                start = 107;
            }
            if (GUI.Button(new Rect(It24Bl[4], It24Bl[5], It24Bl[6], It24Bl[7]), string.Empty, CBattle.NonSty))
            {
                //'Ｒ
                start = 108;
            }
        }
        //'--------------------
        //'行動結果、ボタン他、フリック
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub >= 4 && CtrlSWSub <= 5))
        {
            // In CtrlSWSub 4 and 5 there is nothing to pick. A tap anywhere, or any key code up to
            // 6, becomes 109, which the result handler accepts without a check, so arrow keys
            // never move a cursor in these subviews.
            if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, CBattle.NonSty))
            {
                start = 109;
            }
            if (start >= -4 && start <= 6 && start != 0)
            {
                start = 109;
            }
        }
        //'--------------------
        //'取得品(CH.防御時)
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 15))
        {
            //'モンスタ名
            if ((Btl.MnLine >= 2) && GUI.Button(new Rect(Ene01[4], Ene01[5], Ene01[6], Ene01[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ１
                start = 111;
            }
            if ((Btl.MnLine >= 2) && GUI.Button(new Rect(Ene02[4], Ene02[5], Ene02[6], Ene02[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ２
                start = 112;
            }
            if ((Btl.MnLine >= 2) && GUI.Button(new Rect(Ene03[4], Ene03[5], Ene03[6], Ene03[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ３
                start = 113;
            }
            if ((Btl.MnLine >= 3) && GUI.Button(new Rect(Ene04[4], Ene04[5], Ene04[6], Ene04[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ４
                start = 114;
            }
            if ((Btl.MnLine >= 4) && GUI.Button(new Rect(Ene05[4], Ene05[5], Ene05[6], Ene05[7]), string.Empty, CBattle.NonSty))
            {
                //'モンスタ５
                start = 115;
            }
            // As in the other enemy lists, the bottom live row reports 115, so the handler can
            // place the cursor by MnLine.
            if ((Btl.MnLine == 2) && (start == 113))
            {
                start = 115;
            }
            if ((Btl.MnLine == 3) && (start == 114))
            {
                start = 115;
            }
        }
        //'--------------------
        //'使用後の行動(CH.防御時)
        if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 16))
        {
            // This is the same seven-row pattern list as CtrlSWSub 6, with codes 121–127.
            if (GUI.Button(new Rect(Ptm01[4], Ptm01[5], Ptm01[6], Ptm01[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン１
                start = 121;
            }
            if (GUI.Button(new Rect(Ptm02[4], Ptm02[5], Ptm02[6], Ptm02[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン２
                start = 122;
            }
            if (GUI.Button(new Rect(Ptm03[4], Ptm03[5], Ptm03[6], Ptm03[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン３
                start = 123;
            }
            if (GUI.Button(new Rect(Ptm04[4], Ptm04[5], Ptm04[6], Ptm04[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン４
                start = 124;
            }
            if (GUI.Button(new Rect(Ptm05[4], Ptm05[5], Ptm05[6], Ptm05[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン５
                start = 125;
            }
            if (GUI.Button(new Rect(Ptm06[4], Ptm06[5], Ptm06[6], Ptm06[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン６
                start = 126;
            }
            if (GUI.Button(new Rect(Ptm07[4], Ptm07[5], Ptm07[6], Ptm07[7]), string.Empty, CBattle.NonSty))
            {
                //'パターン７
                start = 127;
            }
        }
        //'--------------------
        //'貯蔵庫
        if (CtrlSW == 51)
        {
            // The storehouse grid has an L column (BRnk1L–BRnk6L, codes 141–146, cursor x -205)
            // and an M column (151–156, cursor x -125) over rows y 245 to -155. Decide (161) and
            // skip (162) sit on Cursor210 at y -235, x -105 and 105.
            if (GUI.Button(new Rect(BRnk1L[4], BRnk1L[5], BRnk1L[6], BRnk1L[7]), string.Empty, CBattle.NonSty))
            {
                //'１L
                start = 141;
            }
            if (GUI.Button(new Rect(BRnk2L[4], BRnk2L[5], BRnk2L[6], BRnk2L[7]), string.Empty, CBattle.NonSty))
            {
                //'２L
                start = 142;
            }
            if (GUI.Button(new Rect(BRnk3L[4], BRnk3L[5], BRnk3L[6], BRnk3L[7]), string.Empty, CBattle.NonSty))
            {
                //'３L
                start = 143;
            }
            if (GUI.Button(new Rect(BRnk4L[4], BRnk4L[5], BRnk4L[6], BRnk4L[7]), string.Empty, CBattle.NonSty))
            {
                //'４L
                start = 144;
            }
            if (GUI.Button(new Rect(BRnk5L[4], BRnk5L[5], BRnk5L[6], BRnk5L[7]), string.Empty, CBattle.NonSty))
            {
                //'５L
                start = 145;
            }
            if (GUI.Button(new Rect(BRnk6L[4], BRnk6L[5], BRnk6L[6], BRnk6L[7]), string.Empty, CBattle.NonSty))
            {
                //'６L
                start = 146;
            }
            if (GUI.Button(new Rect(BRnk1M[4], BRnk1M[5], BRnk1M[6], BRnk1M[7]), string.Empty, CBattle.NonSty))
            {
                //'１M
                start = 151;
            }
            if (GUI.Button(new Rect(BRnk2M[4], BRnk2M[5], BRnk2M[6], BRnk2M[7]), string.Empty, CBattle.NonSty))
            {
                //'２M
                start = 152;
            }
            if (GUI.Button(new Rect(BRnk3M[4], BRnk3M[5], BRnk3M[6], BRnk3M[7]), string.Empty, CBattle.NonSty))
            {
                //'３M
                start = 153;
            }
            if (GUI.Button(new Rect(BRnk4M[4], BRnk4M[5], BRnk4M[6], BRnk4M[7]), string.Empty, CBattle.NonSty))
            {
                //'４M
                start = 154;
            }
            if (GUI.Button(new Rect(BRnk5M[4], BRnk5M[5], BRnk5M[6], BRnk5M[7]), string.Empty, CBattle.NonSty))
            {
                //'５M
                start = 155;
            }
            if (GUI.Button(new Rect(BRnk6M[4], BRnk6M[5], BRnk6M[6], BRnk6M[7]), string.Empty, CBattle.NonSty))
            {
                //'６M
                start = 156;
            }
            if (GUI.Button(new Rect(BRnEnt[4], BRnEnt[5], BRnEnt[6], BRnEnt[7]), string.Empty, CBattle.NonSty))
            {
                //'決定
                start = 161;
            }
            if (GUI.Button(new Rect(BRnCel[4], BRnCel[5], BRnCel[6], BRnCel[7]), string.Empty, CBattle.NonSty))
            {
                //'しない
                start = 162;
            }
        }

        // '--------------------
        // 'ワールドマップ or ダンジョン or 倉庫(アイテム)から遷移してきた場合
        if (CtrlSW == 501 || CtrlSW == 502)
        {
            // 'ﾎﾞﾀﾝ限定
            if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, CBattle.NonSty))
            {
                // After arriving from the map, a dungeon or the store, any tap or key code 1–6
                // becomes CtrlSW itself, 501 or 502, which the handler later stores in EnterSW.
                start = CtrlSW;
            }
            if (start >= -4 && start <= 6 && start != 0)
            {
                start = CtrlSW;
            }
        }

        // 戦闘終了
        if (CtrlSW == -999)
        {
            // Once yes or no is chosen, later calls only count KDB.QuitEntCnt and return. This
            // block never resets KDB.QuitEntSW, so the dialog stays closed to input after one
            // answer.
            if (KDB.QuitEntSW >= 1)
            {
                // 入力待ち
                KDB.QuitEntCnt += 1;
                return;
            }
            // Tapping yes or no sets the answer at once. In the same call, a key code in start can
            // still change it in the key path below.
            if (GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, CBattle.NonSty))
            {
                //'はい
                KDB.QuitEntSW = 1;
            }
            if (GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, CBattle.NonSty))
            {
                //'いいえ
                KDB.QuitEntSW = 2;
            }
            if (start != 0)
            {
                // name holds the dialog cursor's x, which is -120 on the yes side or 120 on the no
                // side. Left and right both negate it, so either key toggles sides; for example,
                // from 120, pressing left gives -120.
                float name = GameObject.Find("QuitCursor").transform.position.x;
                if (start == 3 || start == 4)
                {
                    name = -name;
                }
                if (start == 3 || start == 4)
                {
                    GameObject.Find("SEPlayer").SendMessage("SE03Play");
                }
                // Decide takes the answer of the side the cursor is on, while cancel gives 2 from
                // either side. The x in name is then written back with y -25 and z -120, so a
                // horizontal key visibly moves the cursor.
                if (start == 5 && name == -120)
                {
                    KDB.QuitEntSW = 1;
                }
                if (start == 5 && name == 120)
                {
                    KDB.QuitEntSW = 2;
                }
                if (start == 6 && name == -120)
                {
                    KDB.QuitEntSW = 2;
                }
                if (start == 6 && name == 120)
                {
                    KDB.QuitEntSW = 2;
                }
                GameObject.Find("QuitCursor").transform.position = new Vector3(name, -25, -120);
            }
            // Whichever path set KDB.QuitEntSW, the cursor is snapped to the matching side, so a
            // tapped answer also moves the cursor.
            if (KDB.QuitEntSW == 1)
            {
                GameObject.Find("QuitCursor").transform.position = new Vector3(-120, -25, -120);
            }  //'戦闘終了 ＹＥＳのとき
            if (KDB.QuitEntSW == 2)
            {
                GameObject.Find("QuitCursor").transform.position = new Vector3(120, -25, -120);
            }  //'戦闘終了 ＮＯのとき
            // Later calls return at the top of this block, so these sounds play only on the call
            // where the answer is made. Cancel plays SE02 and every other way of answering plays
            // SE01.
            if (KDB.QuitEntSW >= 1 && start != 6)
            {
                GameObject.Find("SEPlayer").SendMessage("SE01Play");  //'決定の効果音
            }
            if (KDB.QuitEntSW >= 1 && start == 6)
            {
                GameObject.Find("SEPlayer").SendMessage("SE02Play");  //'キャンセルの効果音
            }
            // The end dialog always returns here, so the status button, list scrolling and
            // key-setup check below never run in this state.
            return;
        }


        //'----------------
        if (GUI.Button(new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]), string.Empty, CBattle.NonSty))
        {
            //'簡易状態表示
            start = 10;
        }
        // The status display is refused in the magic list, the pattern list (31–36, sub 6) and the
        // item, action-result and steal-result views (41–46, sub 1–3), so a status tap there is
        // dropped.
        if (start == 10)
        {
            //'魔法・アイテム欄などの表示中は簡易状態表示しない
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 2))
            {
                start = 0;
            }
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 6))
            {
                start = 0;
            }
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 1))
            {
                start = 0;
            }
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 2))
            {
                start = 0;
            }
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 3))
            {
                start = 0;
            }
        }
        // The summary text is stored in UDB.wkArea.wkAreaStr[9] before Script_EzyStatus is told to
        // redraw, so the receiver reads this call's text. This runs on every call that reaches it,
        // not only after a status press.
        UDB.wkArea.wkAreaStr[9] = PcComEzyDisp();
        GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");

        // '--------------------
        if (magicList == 0 && InpWhlUpDw != 0f) {
            // Outside the magic list, wheel motion is discarded so it cannot build up and jump the
            // list when the list next opens.
            InpWhl = 0f;
            InpWhlUpDw = 0f;
        }
        // This block handles drag scrolling for lists longer than ten entries. Each step moves
        // MgListPos by 2, one row of two cells, each time the drag covers monsNameH pixels.
        // Screen.height / 8 is integer division, so a 640-pixel screen gives 80.
        if (magicList == 1 && MgListLen > 10) {
            int prevPos = MgListPos;
            float monsNameH = Screen.height / 8;
            float mouseX = 0;
            float mouseY = 0;
            if (!mouseSW && Input.touchCount > 0) {
                // Touch input reads only the first touch, and only inside the CllSLD rectangle (x,
                // y, width, height at indices 4–7). y is flipped with Screen.height - y so it
                // matches GUI coordinates, which grow downward.
                Vector2 iSyz = Input.GetTouch (0).position;
                iSyz.y = Screen.height - iSyz.y;
                if (CllSLD [4] <= iSyz.x && CllSLD [4] + CllSLD [6] >= iSyz.x &&
                    CllSLD [5] <= iSyz.y && CllSLD [5] + CllSLD [7] >= iSyz.y) {
                    if (Input.touchCount > 0) {
                        // When a touch begins, both ends of the drag start at the finger and
                        // yMoveSw is cleared. yMoveSw stays 1 after any scroll step until the next
                        // touch begins, so releasing a drag is not read as a tap.
                        if (Input.GetTouch (0).phase == TouchPhase.Began) {
                            ySyuten = iSyz.y;
                            ySiten = iSyz.y;
                            yMoveSw = 0;
                        }
                    }
                    if (Input.touchCount > 0) {
                        if (Input.GetTouch (0).phase == TouchPhase.Moved) {
                            ySyuten = iSyz.y;
                        }
                    }
                    if (Input.touchCount > 0) {
                        // On release, the drag ends are zeroed and the release point becomes the
                        // tap position for the slot hit test below. Without a release in this
                        // call, mouseX and mouseY stay 0.
                        if (Input.GetTouch (0).phase == TouchPhase.Ended) {
                            ySyuten = 0f;
                            ySiten = 0f;
                            mouseX = iSyz.x;
                            mouseY = iSyz.y;
                        }
                    }
                }
            }

            if (mouseSW) {
                Vector2 tSyz;
                tSyz = (Vector2)Input.mousePosition;
                tSyz.y = Screen.height - tSyz.y;
                // Mouse dragging is not limited to CllSLD: pressing sets the start point and
                // holding updates the end point. ySiten and ySyuten are fields, so a drag carries
                // across calls.
                if (Input.GetMouseButtonDown (0)) {
                    ySiten = tSyz.y;
                }
                if (Input.GetMouseButton (0)) {
                    ySyuten = tSyz.y;
                }
            }

            if (ySiten > ySyuten) {
                // When the current y is above the start (smaller in GUI coordinates) by more than
                // monsNameH, the list moves forward one row. The start point then shifts monsNameH
                // toward the finger, so every further monsNameH gives one more step. Example with
                // monsNameH 80: start 400 and finger 300 leave a gap of 100, giving +2 and a new
                // start of 320; the remaining gap of 20 does nothing.
                yMoveByo = ySiten - ySyuten;
                if (yMoveByo > monsNameH) {
                    MgListPos += 2;
                    ySiten -= monsNameH;
                    yMoveSw = 1;
                }
            }
            if (ySiten <= ySyuten) {
                // The opposite drag moves back one row the same way. With both points at 0 the gap
                // is 0 and nothing moves, and each direction takes at most one step per call.
                yMoveByo = ySyuten - ySiten;
                if (yMoveByo > monsNameH) {
                    MgListPos -= 2;
                    ySiten += monsNameH;
                    yMoveSw = 1;
                }
            }
            if (MgListPos != prevPos) {
                // Clamping happens only after a change, to the range 0 to MgListLen - 10; with 15
                // entries, for example, a position of 6 becomes 5. The list is then rebuilt by
                // sending ItiranCreate the text made of 6, the new position and MgListSnd.
                if (MgListPos < 0) { MgListPos = 0; }
                if (MgListPos > MgListLen - 10) { MgListPos = (short)(MgListLen - 10); }
                if (CtrlSW >= 31 && CtrlSW <= 36 && CtrlSWSub == 2) {
                    string listCmd =
                        "6," + MgListPos + "," + MgListSnd;
                    GameObject.Find ("Script_Itiran").SendMessage ("ItiranCreate", listCmd);
                }
            }

            // On a long touch list, a tap picks a slot only when nothing else set start and the
            // touch did not scroll. The row is matched by y inside that row's rectangle, and the
            // column by x against the right cell's left edge: left of it is the left cell (odd x),
            // otherwise the right cell. x + 50 gives the same 51–60 codes as the buttons; row 3
            // right, for example, gives 6 and then 56.
            if (!mouseSW && start == 0 && yMoveSw == 0) {
                short x = 0;
                if (BLsb1L [5] <= mouseY && 
                    BLsb1L [5] + BLsb1L [7] >= mouseY && 
                    BLsb1R [4] > mouseX) {
                    x = 1;
                }
                if (BLsb1R [5] <= mouseY && 
                    BLsb1R [5] + BLsb1R [7] >= mouseY && 
                    BLsb1R [4] <= mouseX) {
                    x = 2;
                }
                if (BLsb2L [5] <= mouseY && 
                    BLsb2L [5] + BLsb2L [7] >= mouseY && 
                    BLsb2R [4] > mouseX) {
                    x = 3;
                }
                if (BLsb2R [5] <= mouseY && 
                    BLsb2R [5] + BLsb2R [7] >= mouseY && 
                    BLsb2R [4] <= mouseX) {
                    x = 4;
                }
                if (BLsb3L [5] <= mouseY && 
                    BLsb3L [5] + BLsb3L [7] >= mouseY && 
                    BLsb3R [4] > mouseX) {
                    x = 5;
                }
                if (BLsb3R [5] <= mouseY && 
                    BLsb3R [5] + BLsb3R [7] >= mouseY && 
                    BLsb3R [4] <= mouseX) {
                    x = 6;
                }
                if (BLsb4L [5] <= mouseY && 
                    BLsb4L [5] + BLsb4L [7] >= mouseY && 
                    BLsb4R [4] > mouseX) {
                    x = 7;
                }
                if (BLsb4R [5] <= mouseY && 
                    BLsb4R [5] + BLsb4R [7] >= mouseY && 
                    BLsb4R [4] <= mouseX) {
                    x = 8;
                }
                if (BLsb5L [5] <= mouseY && 
                    BLsb5L [5] + BLsb5L [7] >= mouseY && 
                    BLsb5R [4] > mouseX) {
                    x = 9;
                }
                if (BLsb5R [5] <= mouseY && 
                    BLsb5R [5] + BLsb5R [7] >= mouseY && 
                    BLsb5R [4] <= mouseX) {
                    x = 10;
                }
                if (x >= 1) {
                    start = (short)(x + 50);
                }
            }
        }
        // '--------------------
        //'コントロールボタン操作位置キー入力
        if (KeySetProc() == 8) {
            // KeySetProc runs on every call that reaches here. A return of 8 replaces any code
            // already in start with the layout-change request.
            start = 8;
        }
        // With no input this call, everything below is skipped; each handler below ends with its
        // own return or only sets EnterSW.
        if (start == 0) {
            return;
        }
        //'---------------------
        if (start == 1)
        {
            //'↑
            if (CtrlSW == 1)
            {
                //'Z1-Z4,Z15
                if (pos.y == 80f)
                {
                    // The main menu has two rows, y 80 and 0, so up and down both toggle between
                    // them. Both tests read pos, a copy taken before the write, so only one of
                    // them fires per press.
                    ctrl.transform.position = new Vector3(pos.x, 0.0f, pos.z);
                }
                if (pos.y == 0)
                {
                    ctrl.transform.position = new Vector3(pos.x, 80.0f, pos.z);
                }
            }

            //'主メニュー
            //'技選択
            //'技画面(CH.防御時)
            if (CtrlSW >= 11 && CtrlSW <= 16 || (CtrlSW >= 21 && CtrlSW <= 26))
            {
                // Six-button menu rows are 80, 0 and -80, and enemy rows run from 246 down to the
                // bottom live row. Up adds 80 and wraps past the top, to -80 in the menu or to the
                // bottom row for MnLine in enemy lists. For example, with MnLine 3, 246 becomes
                // 326 and wraps to 6.
                pos.y += 80;
                if (CtrlSW >= 11 && CtrlSW <= 16 && pos.y > 80)
                {
                    pos.y = -80;
                }
                if (CtrlSW >= 21 && CtrlSW <= 26 && pos.y > 246 && Btl.MnLine == 2)
                {
                    pos.y = 86;
                }
                if (CtrlSW >= 21 && CtrlSW <= 26 && pos.y > 246 && Btl.MnLine == 3)
                {
                    pos.y = 6;
                }
                if (CtrlSW >= 21 && CtrlSW <= 26 && pos.y > 246 && Btl.MnLine == 4)
                {
                    pos.y = -74;
                }
                ctrl.transform.position = pos;
            }
            //'モンスタ名 し使用
            //'技選択(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 1))
            {
                // Up in the sub 1 view works on both cursors. Cursor150 moves up a row; going past
                // 80 hands control to Cursor300 (z -150) and parks Cursor150 at y -80, z 100.
                // Otherwise Cursor150 becomes the active one. For example, with Cursor300 active,
                // the parked Cursor150 at -80 rises to 0 and takes over on the lower grid row.
                UnityEngine.Vector3 pos150 = UnityEngine.GameObject.Find("Cursor150").transform.position;
                UnityEngine.Vector3 pos300 = UnityEngine.GameObject.Find("Cursor300").transform.position;
                int flg = 0;
                pos150.y += 80;  //Cursor150 … モンスタ名、木魔法、光魔法、闇魔法、道具、使用、し使用
                if (pos150.y > 80f && flg == 0)
                {
                    flg = 1;  //'順番に遷移させるためにこの行と下の行は必要
                    pos150.z = 100f;
                    pos300.z = -150.0f;
                    pos150.y = -80f;
                }
                if (pos150.y <= 80f && flg == 0)
                {
                    flg = 1;
                    pos150.z = -150.0f;
                    pos300.z = 100f;
                }
                UnityEngine.GameObject.Find("Cursor150").transform.position = pos150;
                UnityEngine.GameObject.Find("Cursor300").transform.position = pos300;
                // Layer 9 goes to the cursor now in front and layer 0 to the parked one, following
                // the z swap just made.
                if (pos150.z <= 0)
                {
                    UnityEngine.GameObject.Find("Cursor150").layer = 9;
                    UnityEngine.GameObject.Find("Cursor300").layer = 0;
                }  //「Cursor150」がText表示
                if (pos300.z <= 0)
                {
                    UnityEngine.GameObject.Find("Cursor300").layer = 9;
                    UnityEngine.GameObject.Find("Cursor150").layer = 0;
                }  //モンスタ名がText表示
            }
            //'魔法欄(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 2))
            {
                string tx_S = string.Empty;
                // On the top list row, up leaves the list for the equip button when the list is
                // already at its start. When it is not, up moves the list back one row and
                // rebuilds it, and the cursor stays where it is.
                if (pos.y == 152f && MgListPos == 0)
                {
                    UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(190, -267, -110);
                    UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(-150, -267, 100);
                }
                else if (pos.y == 152f && MgListPos != 0)
                {
                    MgListPos -= 2;
                    if (MgListPos < 0) { MgListPos = 0; }
                    tx_S = "6," + MgListPos + "," + MgListSnd;
                    UnityEngine.GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", tx_S);
                }
                else if (pos.y == -267f)
                {
                    // Up from the bottom buttons lands on the last right cell at (140, -168) and
                    // moves the list to its end, MgListLen - 10, floored at 0. For example, 16
                    // entries give position 6 and 7 entries give 0.
                    UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(-190, -267, 100);
                    UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(140, -168, -110);
                    MgListPos = (short)(MgListLen - 10);
                    if (MgListPos < 0) { MgListPos = 0; }
                    tx_S = "6," + MgListPos + "," + MgListSnd;
                    UnityEngine.GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", tx_S);
                }
                else
                {
                    // Otherwise the cursor moves one row up within the list, keeping x and z.
                    pos.y += 80;
                    UnityEngine.GameObject.Find("Cursor290").transform.position = pos;
                }
                // Script_Assist1 is told of every move in the list: up and left send 1, down and
                // right send 2.
                UnityEngine.GameObject.Find("Script_Assist1").SendMessage("MagicCursorPos", (short)1);
            }
            //'アイテム欄(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 3))
            {
                // The item view has rows at 80, 0 and -80; up past 80 wraps to -80.
                pos.y += 80;
                if (pos.y > 80f)
                {
                    pos.y = -80f;
                }
                ctrl.transform.position = pos;
            }
            //'モンスタ名(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 5))
            {
                // Enemy rows wrap from above 246 to the bottom live row for MnLine, as in the
                // CtrlSW 21–26 case.
                pos.y += 80;
                if (pos.y > 246 && Btl.MnLine == 2)
                {
                    pos.y = 86;
                }
                if (pos.y > 246 && Btl.MnLine == 3)
                {
                    pos.y = 6;
                }
                if (pos.y > 246 && Btl.MnLine == 4)
                {
                    pos.y = -74;
                }
                ctrl.transform.position = pos;
            }
            //'使用後の行動(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 6))
            {
                // Seven pattern rows run from 225 to -255; up past the top wraps to the bottom
                // row.
                pos.y += 80;
                if (pos.y > 225)
                {
                    pos.y = -255;
                }
                ctrl.transform.position = pos;
            }
            //'取得品
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 1))
            {
                // Columns sit at x -145 and 145, rows at 130, 50, -30, -110 and -190, and the
                // bottom row at -270. After moving up, slots whose GIt label text is empty are
                // skipped upward. The checks run from the lowest row to the highest, so one press
                // can pass several empty slots, and an empty top slot wraps to -270. For example,
                // from -270 the cursor goes to -190; if GIt05 is empty it goes on to -110 and
                // stops there when GIt04 has text.
                pos.y += 80;
                if ((pos.x == -145f) && (pos.y == -190f) && (UnityEngine.GameObject.Find("GIt05").guiText.text == string.Empty))
                {
                    pos.y = -110;
                }
                if ((pos.x == -145f) && (pos.y == -110f) && (UnityEngine.GameObject.Find("GIt04").guiText.text == string.Empty))
                {
                    pos.y = -30;
                }
                if ((pos.x == -145f) && (pos.y == -30f) && (UnityEngine.GameObject.Find("GIt03").guiText.text == string.Empty))
                {
                    pos.y = 50;
                }
                if ((pos.x == -145f) && (pos.y == 50f) && (UnityEngine.GameObject.Find("GIt02").guiText.text == string.Empty))
                {
                    pos.y = 130;
                }
                if ((pos.x == -145f) && (pos.y == 130f) && (UnityEngine.GameObject.Find("GIt01").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }

                // The right column gets the same upward skipping, from GIt10 at the bottom to
                // GIt06 at the top.
                if ((pos.x == 145f) && (pos.y == -190f) && (UnityEngine.GameObject.Find("GIt10").guiText.text == string.Empty))
                {
                    pos.y = -110;
                }
                if ((pos.x == 145f) && (pos.y == -110f) && (UnityEngine.GameObject.Find("GIt09").guiText.text == string.Empty))
                {
                    pos.y = -30;
                }
                if ((pos.x == 145f) && (pos.y == -30f) && (UnityEngine.GameObject.Find("GIt08").guiText.text == string.Empty))
                {
                    pos.y = 50;
                }
                if ((pos.x == 145f) && (pos.y == 50f) && (UnityEngine.GameObject.Find("GIt07").guiText.text == string.Empty))
                {
                    pos.y = 130;
                }
                if ((pos.x == 145f) && (pos.y == 130f) && (UnityEngine.GameObject.Find("GIt06").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }

                // Moving up from the top row, y 130, gives 210, which wraps to the bottom row at
                // -270.
                if (pos.y > 130f)
                {
                    pos.y = -270;
                }
                UnityEngine.GameObject.Find("Cursor290").transform.position = pos;
            }
            //'行動結果、奪取結果
            if ((CtrlSW >= 41) && (CtrlSW <= 46))
            {
                // Action and steal results share four rows at 40, -40, -120 and -200 on Cursor210;
                // up past 40 wraps to -200.
                if (CtrlSWSub == 2 || CtrlSWSub == 3)
                {
                    pos.y += 80;
                    if (pos.y > 40f)
                    {
                        pos.y = -200;
                    }
                    UnityEngine.GameObject.Find("Cursor210").transform.position = pos;
                }
            }
            //'取得品(CH.防御時)
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 15))
            {
                // The enemy list in subview 15 wraps from above 246 to the bottom live row, the
                // same as the other enemy lists.
                pos.y += 80;
                if (pos.y > 246 && Btl.MnLine == 2)
                {
                    pos.y = 86;
                }
                if (pos.y > 246 && Btl.MnLine == 3)
                {
                    pos.y = 6;
                }
                if (pos.y > 246 && Btl.MnLine == 4)
                {
                    pos.y = -74;
                }
                ctrl.transform.position = pos;
            }
            //'使用後の行動(CH.防御時)
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 16))
            {
                // The pattern list in subview 16 wraps from above 225 to -255.
                pos.y += 80;
                if (pos.y > 225)
                {
                    pos.y = -255;
                }
                ctrl.transform.position = pos;
            }
            //'貯蔵庫
            if (CtrlSW == 51)
            {
                // Up in the storehouse moves Cursor080 up a row. Past the top row at 245,
                // Cursor080 goes to -235 and is parked (z 100, layer 0), and Cursor210 takes over
                // on the decide/skip row. Otherwise Cursor080 is active; from the decide row, for
                // example, it rises from -235 to -155, the bottom entry row.
                UnityEngine.Vector3 pos080 = UnityEngine.GameObject.Find("Cursor080").transform.position;
                UnityEngine.Vector3 pos210 = UnityEngine.GameObject.Find("Cursor210").transform.position;
                pos080.y += 80;
                if (pos080.y > 245)
                {
                    pos080.y = -235.0f;
                    pos080.z = 100;
                    pos210.z = -150.0f;
                    UnityEngine.GameObject.Find("Cursor080").transform.position = pos080;
                    UnityEngine.GameObject.Find("Cursor080").layer = 0;
                    UnityEngine.GameObject.Find("Cursor210").transform.position = pos210;
                    UnityEngine.GameObject.Find("Cursor210").layer = 9;
                }  //「Cursor210」がText表示
                else
                {
                    pos080.z = -150.0f;
                    pos210.z = 100;
                    UnityEngine.GameObject.Find("Cursor080").transform.position = pos080;
                    UnityEngine.GameObject.Find("Cursor080").layer = 9;
                    UnityEngine.GameObject.Find("Cursor210").transform.position = pos210;
                    UnityEngine.GameObject.Find("Cursor210").layer = 0;
                }  //「Cursor080」がText表示
            }
            // Every up press plays SE03 and returns, including in states with no vertical movement
            // such as CtrlSW 17 or 501.
            GameObject.Find("SEPlayer").SendMessage("SE03Play");
            return;
        }

        //-----------------------------------
        if (start == 2)
        {
            //'↓
            if (CtrlSW == 1)
            {
                if (pos.y == 80f)
                {
                    // This is the same two-row toggle as for up, guarded by the same unchanged
                    // copy of pos.
                    ctrl.transform.position = new Vector3(pos.x, 00f, pos.z);
                }
                if (pos.y == 0)
                {
                    ctrl.transform.position = new Vector3(pos.x, 80.0f, pos.z);
                }
            }
            //'主メニュー
            //'技選択
            //'技画面(CH.防御時)
            if (CtrlSW >= 11 && CtrlSW <= 16 || (CtrlSW >= 21 && CtrlSW <= 26))
            {
                // Down subtracts 80 and wraps: in the six-button menu from below -80 to 80, and in
                // enemy lists from below the bottom live row to 246. For example, with MnLine 2,
                // 86 becomes 6 and wraps to 246.
                pos.y -= 80;
                if (CtrlSW >= 11 && CtrlSW <= 16 && pos.y < -80)
                {
                    pos.y = 80;
                }
                if (CtrlSW >= 21 && CtrlSW <= 26 && pos.y < 86 && Btl.MnLine == 2)
                {
                    pos.y = 246;
                }
                if (CtrlSW >= 21 && CtrlSW <= 26 && pos.y < 6 && Btl.MnLine == 3)
                {
                    pos.y = 246;
                }
                if (CtrlSW >= 21 && CtrlSW <= 26 && pos.y < -74 && Btl.MnLine == 4)
                {
                    pos.y = 246;
                }
                ctrl.transform.position = pos;
            }
            //'モンスタ名 し使用
            //'技選択(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 1))
            {
                // Down in the sub 1 view moves Cursor150 from the lower grid row (0) to -80, which
                // hands control to Cursor300. When Cursor300 is active, its partner is parked at
                // -80, so it drops below -80 and Cursor150 returns active on the top row, 80.
                UnityEngine.Vector3 pos150 = UnityEngine.GameObject.Find("Cursor150").transform.position;
                UnityEngine.Vector3 pos300 = UnityEngine.GameObject.Find("Cursor300").transform.position;
                int flg = 0;
                pos150.y -= 80;  //Cursor150 … モンスタ名、木魔法、光魔法、闇魔法、道具、使用、し使用
                if (pos150.y < -80.0f && flg == 0)
                {
                    flg = 1;
                    pos150.z = -150.0f;
                    pos300.z = 100f;
                    pos150.y = 80f;
                }
                if (pos150.y == -80 && flg == 0)
                {
                    flg = 1;
                    pos150.z = 100f;
                    pos300.z = -150.0f;
                }
                UnityEngine.GameObject.Find("Cursor150").transform.position = pos150;
                UnityEngine.GameObject.Find("Cursor300").transform.position = pos300;
                if (pos150.z <= 0f)
                {
                    UnityEngine.GameObject.Find("Cursor150").layer = 9;
                    UnityEngine.GameObject.Find("Cursor300").layer = 0;
                }  //「Cursor150」がText表示
                if (pos300.z <= 0f)
                {
                    UnityEngine.GameObject.Find("Cursor300").layer = 9;
                    UnityEngine.GameObject.Find("Cursor150").layer = 0;
                }  //モンスタ名がText表示
            }
            //'魔法欄(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 2))
            {
                string tx_S = string.Empty;
                // At the bottom list row, down leaves for the equip button only when MgListPos is
                // above MgListLen - 11, meaning the list already shows its end. Otherwise the list
                // moves forward one row. With 14 entries, for example, position 2 moves to 4, and
                // from 4 the cursor goes to the buttons.
                if (pos.y == -168f && MgListPos > (MgListLen - 11))
                {
                    UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(190, -267, -110);
                    UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(-150, -267, 100);
                }
                else if (pos.y == -168f)
                {
                    MgListPos += 2;
                    tx_S = "6," + MgListPos + "," + MgListSnd;
                    UnityEngine.GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", tx_S);
                }
                else if (pos.y == -267f)
                {
                    // Down from the bottom buttons wraps to the top left cell (-150, 152) and
                    // resets the list to its start.
                    UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(-190, -267, 100);
                    UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(-150, 152, -110);
                    MgListPos = 0;
                    tx_S = "6," + MgListPos + "," + MgListSnd;
                    UnityEngine.GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", tx_S);
                }
                else
                {
                    pos.y -= 80;
                    UnityEngine.GameObject.Find("Cursor290").transform.position = pos;
                }
                UnityEngine.GameObject.Find("Script_Assist1").SendMessage("MagicCursorPos", (short)2);
            }
            //'アイテム欄(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 3))
            {
                // The item view rows wrap from below -80 back to 80.
                pos.y -= 80;
                if (pos.y < -80f)
                {
                    pos.y = 80f;
                }
                ctrl.transform.position = pos;
            }
            //'モンスタ名(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 5))
            {
                // The enemy list wraps from below the bottom live row for MnLine back to 246.
                pos.y -= 80;
                if (pos.y < 86 && Btl.MnLine == 2)
                {
                    pos.y = 246;
                }
                if (pos.y < 6 && Btl.MnLine == 3)
                {
                    pos.y = 246;
                }
                if (pos.y < -74 && Btl.MnLine == 4)
                {
                    pos.y = 246;
                }
                ctrl.transform.position = pos;
            }
            //'使用後の行動(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 6))
            {
                // The pattern rows wrap from below -255 back to 225.
                pos.y -= 80;
                if (pos.y < -255)
                {
                    pos.y = 225;
                }
                ctrl.transform.position = pos;
            }
            //'取得品
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 1))
            {
                // After moving down, landing on an empty slot sends the cursor straight to the
                // bottom row at -270, not to the next filled slot. Below -270 the cursor wraps to
                // 130. For example, in the left column, 50 goes to -30, and if GIt03 is empty the
                // cursor ends at -270.
                pos.y -= 80;
                if ((pos.x == -145) && (pos.y == 130) && (UnityEngine.GameObject.Find("GIt01").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }
                if ((pos.x == -145) && (pos.y == 50) && (UnityEngine.GameObject.Find("GIt02").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }
                if ((pos.x == -145) && (pos.y == -30) && (UnityEngine.GameObject.Find("GIt03").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }
                if ((pos.x == -145) && (pos.y == -110) && (UnityEngine.GameObject.Find("GIt04").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }
                if ((pos.x == -145) && (pos.y == -190) && (UnityEngine.GameObject.Find("GIt05").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }

                if ((pos.x == 145) && (pos.y == 130) && (UnityEngine.GameObject.Find("GIt06").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }
                if ((pos.x == 145) && (pos.y == 50) && (UnityEngine.GameObject.Find("GIt07").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }
                if ((pos.x == 145) && (pos.y == -30) && (UnityEngine.GameObject.Find("GIt08").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }
                if ((pos.x == 145) && (pos.y == -110) && (UnityEngine.GameObject.Find("GIt09").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }
                if ((pos.x == 145) && (pos.y == -190) && (UnityEngine.GameObject.Find("GIt10").guiText.text == string.Empty))
                {
                    pos.y = -270;
                }

                if (pos.y < -270)
                {
                    pos.y = 130;
                }
                UnityEngine.GameObject.Find("Cursor290").transform.position = pos;
            }
            //'行動結果、奪取結果
            if ((CtrlSW >= 41) && (CtrlSW <= 46))
            {
                if (CtrlSWSub == 2 || CtrlSWSub == 3)
                {
                    // Down past -200 wraps to 40 on the four result rows.
                    pos.y -= 80;
                    if (pos.y < -200.0f)
                    {
                        pos.y = 40;
                    }
                    UnityEngine.GameObject.Find("Cursor210").transform.position = pos;
                }
            }
            //'取得品(CH.防御時)
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 15))
            {
                pos.y -= 80;
                if (pos.y < 86 && Btl.MnLine == 2)
                {
                    pos.y = 246;
                }
                if (pos.y < 6 && Btl.MnLine == 3)
                {
                    pos.y = 246;
                }
                if (pos.y < -74 && Btl.MnLine == 4)
                {
                    pos.y = 246;
                }
                ctrl.transform.position = pos;
            }
            //'使用後の行動(CH.防御時)
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 16))
            {
                pos.y -= 80;
                if (pos.y < -255)
                {
                    pos.y = 225;
                }
                ctrl.transform.position = pos;
            }
            //'貯蔵庫
            if (CtrlSW == 51)
            {
                // Down in the storehouse drops Cursor080 a row and wraps it from below -235 to
                // 245. A result below -155 can only be -235, the decide row, so Cursor210 takes
                // over. For example, -155 goes to -235 with Cursor210 active, and the next down
                // gives -315, which wraps to 245 with Cursor080 active again.
                UnityEngine.Vector3 pos080 = UnityEngine.GameObject.Find("Cursor080").transform.position;
                UnityEngine.Vector3 pos210 = UnityEngine.GameObject.Find("Cursor210").transform.position;
                pos080.y -= 80;
                if (pos080.y < -235)
                {
                    pos080.y = 245;
                }
                if (pos080.y < -155)
                {
                    pos080.z = 100;
                    pos210.z = -150.0f;
                    UnityEngine.GameObject.Find("Cursor080").transform.position = pos080;
                    UnityEngine.GameObject.Find("Cursor080").layer = 0;
                    UnityEngine.GameObject.Find("Cursor210").transform.position = pos210;
                    UnityEngine.GameObject.Find("Cursor210").layer = 9;
                }  //「Cursor210」がText表示
                else
                {
                    pos080.z = -150.0f;
                    pos210.z = 100;
                    UnityEngine.GameObject.Find("Cursor080").transform.position = pos080;
                    UnityEngine.GameObject.Find("Cursor080").layer = 9;
                    UnityEngine.GameObject.Find("Cursor210").transform.position = pos210;
                    UnityEngine.GameObject.Find("Cursor210").layer = 0;
                }  //「Cursor080」がText表示
            }
            // Every down press ends with SE03 and a return, even when the state had nothing to
            // move.
            GameObject.Find("SEPlayer").SendMessage("SE03Play");
            return;
        }

        //-----------------------------------
        if (start == 3)
        {
            //'←
            if (CtrlSW == 1 && pos.x == 55)
            {
                // Two-column layouts at x 55 and 205 toggle on either horizontal key, so left and
                // right do the same thing. z is forced to -150. The second test reads the
                // unchanged pos, so the move cannot bounce straight back.
                ctrl.transform.position = new Vector3(205f, pos.y, -150.0f); //'Z1-Z4,Z15
            }
            if (CtrlSW == 1 && pos.x == 205)
            {
                ctrl.transform.position = new Vector3(55f, pos.y, -150.0f);
            }
            if (CtrlSW == 17 && pos.x == 55)
            {
                // In CtrlSW 17 the row is pinned at y 40 whatever the cursor's y.
                ctrl.transform.position = new Vector3(205f, 40f, -150.0f); //'貯蔵庫(Ｘ,はい)-左右ｶｰｿﾙ位置移動可能範囲限定
            }
            if (CtrlSW == 17 && pos.x == 205)
            {
                ctrl.transform.position = new Vector3(55f, 40f, -150.0f); //'貯蔵庫(転がせる,しない)-左右ｶｰｿﾙ位置移動可能範囲限定
            }
            //'主メニュー(CH.防御時)
            if ((CtrlSW >= 11 && CtrlSW <= 16) && (pos.x == 55))
            {
                // The six-button menu toggles columns on each of its three rows, keeping y.
                ctrl.transform.position = new Vector3(205f, pos.y, -150.0f);
            }
            if ((CtrlSW >= 11 && CtrlSW <= 16) && (pos.x == 205))
            {
                ctrl.transform.position = new Vector3(55f, pos.y, -150.0f);
            }
            //'技選択(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 1) && (pos.y >= 0) && (pos.x == 55))
            {
                // Only the two grid rows (y 0 or more) toggle. The item entry on Cursor300 at y
                // -80 does not move.
                ctrl.transform.position = new Vector3(205f, pos.y, -150.0f);
            }
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 1) && (pos.y >= 0) && (pos.x == 205))
            {
                ctrl.transform.position = new Vector3(55f, pos.y, -150.0f);
            }
            //'アイテム欄(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 3) && (pos.y >= -80) && (pos.x == 55))
            {
                // All three item-view rows, from 80 down to -80, toggle columns.
                ctrl.transform.position = new Vector3(205f, pos.y, -150.0f);
            }
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 3) && (pos.y >= -80) && (pos.x == 205))
            {
                ctrl.transform.position = new Vector3(55f, pos.y, -150.0f);
            }
            //'魔法欄(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 2))
            {
                // In the list cells (y -168 or above), the column flips between -150 and 140. On
                // the button row, left cycles from equip (190) to display (0) to back (-190) and
                // round to equip again. The tests read ctrl's stored x, which editing pos does not
                // change, so only one of them fires.
                if (pos.y >= -168 && ctrl.transform.position.x == -150f)
                {
                    pos.x = 140f;
                }
                if (pos.y >= -168 && ctrl.transform.position.x == 140f)
                {
                    pos.x = -150f;
                }
                if (pos.y == -267 && ctrl.transform.position.x == -190f)
                {
                    pos.x = 190.0f;
                }  //「戻る」から「装備」へ遷移
                if (pos.y == -267 && ctrl.transform.position.x == 0f)
                {
                    pos.x = -190.0f;
                }  //「表示」から「戻る」へ遷移
                if (pos.y == -267 && ctrl.transform.position.x == 190f)
                {
                    pos.x = 0f;
                }  //「装備」から「表示」へ遷移
                ctrl.transform.position = pos;
                UnityEngine.GameObject.Find("Script_Assist1").SendMessage("MagicCursorPos", (short)1);
                // pos is read back after the Script_Assist1 message, so pos then holds the
                // cursor's position as it stands after that message.
                pos = ctrl.transform.position;
            }
            //'取得品
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 1))
            {
                // Left and right both switch columns. If the slot on the same row in the other
                // column has empty text, the cursor stays put; for example, at (-145, 50) with
                // GIt07 empty it remains at -145. On the bottom row at -270 the switch always
                // happens.
                if (pos.x == -145)
                {
                    pos.x = 145;
                    if ((pos.x == 145) && (pos.y == 130) && (UnityEngine.GameObject.Find("GIt06").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                    if ((pos.x == 145) && (pos.y == 50) && (UnityEngine.GameObject.Find("GIt07").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                    if ((pos.x == 145) && (pos.y == -30) && (UnityEngine.GameObject.Find("GIt08").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                    if ((pos.x == 145) && (pos.y == -110) && (UnityEngine.GameObject.Find("GIt09").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                    if ((pos.x == 145) && (pos.y == -190) && (UnityEngine.GameObject.Find("GIt10").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                }
                else
                {
                    pos.x = -145;
                    if ((pos.x == -145) && (pos.y == 130) && (UnityEngine.GameObject.Find("GIt01").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                    if ((pos.x == -145) && (pos.y == 50) && (UnityEngine.GameObject.Find("GIt02").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                    if ((pos.x == -145) && (pos.y == -30) && (UnityEngine.GameObject.Find("GIt03").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                    if ((pos.x == -145) && (pos.y == -110) && (UnityEngine.GameObject.Find("GIt04").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                    if ((pos.x == -145) && (pos.y == -190) && (UnityEngine.GameObject.Find("GIt05").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                }
                UnityEngine.GameObject.Find("Cursor290").transform.position = pos;
            }
            //'貯蔵庫
            if (CtrlSW == 51)
            {
                // Both storehouse cursors flip columns, whichever is active: Cursor080 between
                // -205 and -125, and Cursor210 between -105 and 105. Each pair of tests reads a
                // copy taken before the writes, so only one of each pair fires.
                UnityEngine.Vector3 ctrl080 = UnityEngine.GameObject.Find("Cursor080").transform.position;
                UnityEngine.Vector3 ctrl210 = UnityEngine.GameObject.Find("Cursor210").transform.position;
                if (ctrl080.x == -205)
                {
                    UnityEngine.GameObject.Find("Cursor080").transform.position = new UnityEngine.Vector3(-125f, ctrl080.y, ctrl080.z);
                }
                if (ctrl080.x == -125)
                {
                    UnityEngine.GameObject.Find("Cursor080").transform.position = new UnityEngine.Vector3(-205, ctrl080.y, ctrl080.z);
                }
                if (ctrl210.x == -105)
                {
                    UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(105f, ctrl210.y, ctrl210.z);
                }
                if (ctrl210.x == 105)
                {
                    UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(-105, ctrl210.y, ctrl210.z);
                }
            }
            // Left ends with SE03 and a return.
            GameObject.Find("SEPlayer").SendMessage("SE03Play");
            return;
        }

        //-----------------------------------
        if (start == 4)
        {
            //'→
            if (CtrlSW == 1 && pos.x == 55)
            {
                // Right repeats left for every two-column layout, so the two keys behave the same
                // there.
                ctrl.transform.position = new Vector3(205f, pos.y, -150.0f); //'Z1-Z4,Z15
            }
            if (CtrlSW == 1 && pos.x == 205)
            {
                ctrl.transform.position = new Vector3(55f, pos.y, -150.0f);
            }
            if (CtrlSW == 17 && pos.x == 55)
            {
                ctrl.transform.position = new Vector3(205f, 40f, -150.0f); //'貯蔵庫(Ｘ,はい)-左右ｶｰｿﾙ位置移動可能範囲限定
            }
            if (CtrlSW == 17 && pos.x == 205)
            {
                ctrl.transform.position = new Vector3(55f, 40f, -150.0f); //'貯蔵庫(転がせる,しない)-左右ｶｰｿﾙ位置移動可能範囲限定
            }
            //'主メニュー(CH.防御時)
            if ((CtrlSW >= 11 && CtrlSW <= 16) && (pos.x == 55))
            {
                ctrl.transform.position = new Vector3(205f, pos.y, -150.0f);
            }
            if ((CtrlSW >= 11 && CtrlSW <= 16) && (pos.x == 205))
            {
                ctrl.transform.position = new Vector3(55f, pos.y, -150.0f);
            }
            //'技選択(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 1) && (pos.y >= 0) && (pos.x == 55))
            {
                ctrl.transform.position = new Vector3(205f, pos.y, -150.0f);
            }
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 1) && (pos.y >= 0) && (pos.x == 205))
            {
                ctrl.transform.position = new Vector3(55f, pos.y, -150.0f);
            }
            //'アイテム欄(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 3) && (pos.y >= -80) && (pos.x == 55))
            {
                ctrl.transform.position = new Vector3(205f, pos.y, -150.0f);
            }
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 3) && (pos.y >= -80) && (pos.x == 205))
            {
                ctrl.transform.position = new Vector3(55f, pos.y, -150.0f);
            }
            //'魔法欄(CH.防御時)
            if ((CtrlSW >= 31) && (CtrlSW <= 36) && (CtrlSWSub == 2))
            {
                // List cells flip columns exactly as they do for left.
                if (pos.y >= -168 && ctrl.transform.position.x == -150f)
                {
                    pos.x = 140f;
                }
                if (pos.y >= -168 && ctrl.transform.position.x == 140f)
                {
                    pos.x = -150f;
                }
                // On the button row, right cycles from back (-190) to display (0) to equip (190)
                // and round to back, the reverse of left.
                if (pos.y == -267 && ctrl.transform.position.x == -190f)
                {
                    pos.x = 0f;
                }    //「戻る」から「表示」へ遷移
                if (pos.y == -267 && ctrl.transform.position.x == 0f)
                {
                    pos.x = 190f;
                }     //「表示」から「装備」へ遷移
                if (pos.y == -267 && ctrl.transform.position.x == 190f)
                {
                    pos.x = -190f;
                }     //「装備」から「戻る」へ遷移
                ctrl.transform.position = pos;
                UnityEngine.GameObject.Find("Script_Assist1").SendMessage("MagicCursorPos", (short)2);
                pos = ctrl.transform.position;
            }
            //'取得品
            if ((CtrlSW >= 41) && (CtrlSW <= 46) && (CtrlSWSub == 1))
            {
                // The item column switch, including staying put on an empty target slot, is the
                // same as for left.
                if (pos.x == -145)
                {
                    pos.x = 145;
                    if ((pos.x == 145) && (pos.y == 130) && (UnityEngine.GameObject.Find("GIt06").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                    if ((pos.x == 145) && (pos.y == 50) && (UnityEngine.GameObject.Find("GIt07").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                    if ((pos.x == 145) && (pos.y == -30) && (UnityEngine.GameObject.Find("GIt08").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                    if ((pos.x == 145) && (pos.y == -110) && (UnityEngine.GameObject.Find("GIt09").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                    if ((pos.x == 145) && (pos.y == -190) && (UnityEngine.GameObject.Find("GIt10").guiText.text == string.Empty))
                    {
                        pos.x = -145;
                    }
                }
                else
                {
                    pos.x = -145;
                    if ((pos.x == -145) && (pos.y == 130) && (UnityEngine.GameObject.Find("GIt01").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                    if ((pos.x == -145) && (pos.y == 50) && (UnityEngine.GameObject.Find("GIt02").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                    if ((pos.x == -145) && (pos.y == -30) && (UnityEngine.GameObject.Find("GIt03").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                    if ((pos.x == -145) && (pos.y == -110) && (UnityEngine.GameObject.Find("GIt04").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                    if ((pos.x == -145) && (pos.y == -190) && (UnityEngine.GameObject.Find("GIt05").guiText.text == string.Empty))
                    {
                        pos.x = 145;
                    }
                }
                UnityEngine.GameObject.Find("Cursor290").transform.position = pos;
            }
            //'貯蔵庫
            if (CtrlSW == 51)
            {
                // The storehouse column flips are the same as for left.
                UnityEngine.Vector3 pos080 = UnityEngine.GameObject.Find("Cursor080").transform.position;
                UnityEngine.Vector3 pos210 = UnityEngine.GameObject.Find("Cursor210").transform.position;
                if (pos080.x == -205)
                {
                    UnityEngine.GameObject.Find("Cursor080").transform.position = new UnityEngine.Vector3(-125, pos080.y, pos080.z);
                }
                if (pos080.x == -125)
                {
                    UnityEngine.GameObject.Find("Cursor080").transform.position = new UnityEngine.Vector3(-205, pos080.y, pos080.z);
                }
                if (pos210.x == -105)
                {
                    UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(105, pos210.y, pos210.z);
                }
                if (pos210.x == 105)
                {
                    UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(-105, pos210.y, pos210.z);
                }
            }
            // Right ends with SE03 and a return.
            GameObject.Find("SEPlayer").SendMessage("SE03Play");
            return;
        }


        // Decide turns the active cursor's exact position into the item code a direct tap would
        // give. It then falls through without returning, so the item handlers below process that
        // code in the same call. A position that matches none of these leaves start at 5, which no
        // later block handles, so the key then does nothing at all, not even a sound.
        if (start == 5)
        {
            //'決定
            if (CtrlSW == 1 && pos.x == 55 && pos.y == 80f)
            {
                start = 11;
            }
            if (CtrlSW == 1 && pos.x == 205 && pos.y == 80f)
            {
                start = 12;
            }
            if (CtrlSW == 1 && pos.x == 55 && pos.y == 0.0f)
            {
                start = 131;
            }
            if (CtrlSW == 1 && pos.x == 205 && pos.y == 0.0f)
            {
                start = 132;
            }
            // CtrlSW 17 decides by x alone, because its single row is pinned at y 40.
            if (CtrlSW == 17 && pos.x == 55)
            {
                start = 28;
            }    //貯蔵庫(Ｘ,はい)-左右ｶｰｿﾙ位置移動可能範囲限定
            if (CtrlSW == 17 && pos.x == 205)
            {
                start = 29;
            }  //貯蔵庫(転がせる,しない)-左右ｶｰｿﾙ位置移動可能範囲限定
                     //'主メニュー(CH.防御時)
            if ((CtrlSW >= 11 && CtrlSW <= 16) && pos.x == 55 && pos.y == 80f)
            {
                start = 21;
            }
            if ((CtrlSW >= 11 && CtrlSW <= 16) && pos.x == 205 && pos.y == 80f)
            {
                start = 22;
            }
            if ((CtrlSW >= 11 && CtrlSW <= 16) && pos.x == 55 && pos.y == 0.0f)
            {
                start = 23;
            }
            if ((CtrlSW >= 11 && CtrlSW <= 16) && pos.x == 205 && pos.y == 0.0f)
            {
                start = 24;
            }
            if ((CtrlSW >= 11 && CtrlSW <= 16) && pos.x == 55 && pos.y == -80f)
            {
                start = 25;
            }
            if ((CtrlSW >= 11 && CtrlSW <= 16) && pos.x == 205 && pos.y == -80f)
            {
                start = 26;
            }
            //'技画面
            if ((CtrlSW >= 21 && CtrlSW <= 26) && pos.y == 246)
            {
                start = 31;
            }
            if ((CtrlSW >= 21 && CtrlSW <= 26) && pos.y == 166)
            {
                start = 32;
            }
            if ((CtrlSW >= 21 && CtrlSW <= 26) && pos.y == 86)
            {
                start = 33;
            }
            if ((CtrlSW >= 21 && CtrlSW <= 26) && pos.y == 6)
            {
                start = 34;
            }
            if ((CtrlSW >= 21 && CtrlSW <= 26) && pos.y == -74)
            {
                start = 35;
            }
            //'モンスタ名 し使用
            //'技選択(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 1) && pos.x == 55 && pos.y == 80f)
            {
                start = 41;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 1) && pos.x == 205 && pos.y == 80f)
            {
                start = 42;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 1) && pos.x == 55 && pos.y == 0.0f)
            {
                start = 43;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 1) && pos.x == 205 && pos.y == 0.0f)
            {
                start = 44;
            }
            // The item entry is Cursor300's spot at (130, -80), reached by moving down from the
            // lower grid row.
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 1) && pos.x == 130 && pos.y == -80f)
            {
                start = 45;
            }
            //'魔法欄(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == 152f && pos.x == -150f)
            {
                // List cells give 51–60 in the same order as the slot buttons, and the button row
                // at y -267 gives 61–63 by Cursor190's x.
                start = 51;
            }  //「魔法１」の場合
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == 152f && pos.x == 140f)
            {
                start = 52;
            }   //「魔法２」の場合
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == 72f && pos.x == -150f)
            {
                start = 53;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == 72f && pos.x == 140f)
            {
                start = 54;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == -8f && pos.x == -150f)
            {
                start = 55;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == -8f && pos.x == 140f)
            {
                start = 56;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == -88f && pos.x == -150f)
            {
                start = 57;
            }  //「魔法７」の場合
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == -88f && pos.x == 140f)
            {
                start = 58;
            }  //「魔法８」の場合
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == -168f && pos.x == -150f)
            {
                start = 59;
            }  //「魔法９」の場合
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == -168f && pos.x == 140f)
            {
                start = 60;
            }  //「魔法１０」の場合
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == -267f && pos.x == -190f)
            {
                start = 61;
            }  //「戻る」
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == -267f && pos.x == 0f)
            {
                start = 62;
            }    //「表示」
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 2) && pos.y == -267f && pos.x == 190f)
            {
                start = 63;
            }     //「装備」
                  //'アイテム欄(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 3) && pos.x == 55 && pos.y == 80f)
            {
                start = 64;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 3) && pos.x == 205 && pos.y == 80f)
            {
                start = 65;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 3) && pos.x == 55 && pos.y == 0.0f)
            {
                start = 66;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 3) && pos.x == 205 && pos.y == 0.0f)
            {
                start = 67;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 3) && pos.x == 55 && pos.y == -80f)
            {
                start = 68;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 3) && pos.x == 205 && pos.y == -80f)
            {
                start = 69;
            }
            //'モンスタ名(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 5) && pos.y == 246f)
            {
                start = 71;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 5) && pos.y == 166f)
            {
                start = 72;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 5) && pos.y == 86f)
            {
                start = 73;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 5) && pos.y == 6f)
            {
                start = 74;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 5) && pos.y == -74f)
            {
                start = 75;
            }
            //'使用後の行動(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 6) && pos.y == 225f)
            {
                start = 81;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 6) && pos.y == 145f)
            {
                start = 82;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 6) && pos.y == 65f)
            {
                start = 83;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 6) && pos.y == -15f)
            {
                start = 84;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 6) && pos.y == -95f)
            {
                start = 85;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 6) && pos.y == -175f)
            {
                start = 86;
            }
            if ((CtrlSW >= 31 && CtrlSW <= 36) && (CtrlSWSub == 6) && pos.y == -255f)
            {
                start = 87;
            }
            //'取得品
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == -145f && pos.y == 130f)
            {
                start = 91;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == -145f && pos.y == 50f)
            {
                start = 92;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == -145f && pos.y == -30f)
            {
                start = 93;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == -145f && pos.y == -110f)
            {
                start = 94;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == -145f && pos.y == -190f)
            {
                start = 95;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == 145f && pos.y == 130f)
            {
                start = 96;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == 145f && pos.y == 50f)
            {
                start = 97;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == 145f && pos.y == -30f)
            {
                start = 98;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == 145f && pos.y == -110f)
            {
                start = 99;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == 145f && pos.y == -190f)
            {
                start = 100;
            }
            // The bottom item row at -270 gives 101 on the left and 102 on the right.
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == -145f && pos.y == -270f)
            {
                start = 101;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 1) && pos.x == 145f && pos.y == -270f)
            {
                start = 102;
            }
            //'行動結果
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub >= 2 && CtrlSWSub <= 3) && pos.y == 40f)
            {
                // Action and steal results decide by y alone, because their x differs between the
                // two views.
                start = 105;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub >= 2 && CtrlSWSub <= 3) && pos.y == -40f)
            {
                start = 106;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub >= 2 && CtrlSWSub <= 3) && pos.y == -120f)
            {
                start = 107;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub >= 2 && CtrlSWSub <= 3) && pos.y == -200f)
            {
                start = 108;
            }
            //'取得品(CH.防御時)
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 15) && pos.y == 246f)
            {
                start = 111;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 15) && pos.y == 166f)
            {
                start = 112;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 15) && pos.y == 86f)
            {
                start = 113;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 15) && pos.y == 6f)
            {
                start = 114;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 15) && pos.y == -74f)
            {
                start = 115;
            }
            //'使用後の行動(CH.防御時)
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 16) && pos.y == 225f)
            {
                start = 121;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 16) && pos.y == 145f)
            {
                start = 122;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 16) && pos.y == 65f)
            {
                start = 123;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 16) && pos.y == -15f)
            {
                start = 124;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 16) && pos.y == -95f)
            {
                start = 125;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 16) && pos.y == -175f)
            {
                start = 126;
            }
            if ((CtrlSW >= 41 && CtrlSW <= 46) && (CtrlSWSub == 16) && pos.y == -255f)
            {
                start = 127;
            }
            //'貯蔵庫
            if (CtrlSW == 51 && pos.x == -205f && pos.y == 245f)
            {
                start = 141;
            }
            if (CtrlSW == 51 && pos.x == -205f && pos.y == 165f)
            {
                start = 142;
            }
            if (CtrlSW == 51 && pos.x == -205f && pos.y == 85f)
            {
                start = 143;
            }
            if (CtrlSW == 51 && pos.x == -205f && pos.y == 5f)
            {
                start = 144;
            }
            if (CtrlSW == 51 && pos.x == -205f && pos.y == -75f)
            {
                start = 145;
            }
            if (CtrlSW == 51 && pos.x == -205f && pos.y == -155f)
            {
                start = 146;
            }
            if (CtrlSW == 51 && pos.x == -125f && pos.y == 245f)
            {
                start = 151;
            }
            if (CtrlSW == 51 && pos.x == -125f && pos.y == 165f)
            {
                start = 152;
            }
            if (CtrlSW == 51 && pos.x == -125f && pos.y == 85f)
            {
                start = 153;
            }
            if (CtrlSW == 51 && pos.x == -125f && pos.y == 5f)
            {
                start = 154;
            }
            if (CtrlSW == 51 && pos.x == -125f && pos.y == -75f)
            {
                start = 155;
            }
            if (CtrlSW == 51 && pos.x == -125f && pos.y == -155f)
            {
                start = 156;
            }
            // Only Cursor210 reaches y -235, so the decide and skip codes come from its x.
            if (CtrlSW == 51 && pos.x == -105f && pos.y == -235f)
            {
                start = 161;
            }
            if (CtrlSW == 51 && pos.x == 105f && pos.y == -235f)
            {
                start = 162;
            }
        }

        //-----------------------------------
        if (start == 6)
        {
            //'キャンセル
            if (CtrlSW == 17)
            {
                // Cancel moves the cursor onto the view's closing item and sets EnterSW to that
                // item's code directly. This skips the label checks the item handlers make. In
                // CtrlSW 17 that item is 29 at (205, 40).
                ctrl.transform.position = new Vector3(205f, 40f, -150.0f);
                EnterSW = 29;
            }  //貯蔵庫(転がせる,しない)
            if (CtrlSW >= 11 && CtrlSW <= 16)
            {
                // In the six-button menu, cancel picks 26 at (205, -80).
                ctrl.transform.position = new Vector3(205f, -80, -150.0f);
                EnterSW = 26;
            }
            //'技画面
            if (CtrlSW >= 21 && CtrlSW <= 26 && Btl.MnLine == 4)
            {
                // Enemy lists cancel to the bottom live row with code 35. y is -74, 6 or 86 for
                // MnLine 4, 3 or 2, with x -55.
                ctrl.transform.position = new Vector3(-55.0f, -74, -150.0f);
                EnterSW = 35;
            }
            if (CtrlSW >= 21 && CtrlSW <= 26 && Btl.MnLine == 3)
            {
                ctrl.transform.position = new Vector3(-55.0f, 6, -150.0f);
                EnterSW = 35;
            }
            if (CtrlSW >= 21 && CtrlSW <= 26 && Btl.MnLine == 2)
            {
                ctrl.transform.position = new Vector3(-55.0f, 86, -150.0f);
                EnterSW = 35;
            }
            //'主メニュー
            if (CtrlSW == 1 && KDB.LDBData02 <= 0)
            {
                // On the main menu, cancel acts only while KDB.LDBData02 is 0 or less, and then
                // picks 12 at (205, 80). Otherwise it only plays the sound.
                ctrl.transform.position = new Vector3(205f, 80, -150.0f);
                EnterSW = 12;
            }
            //'技選択(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && CtrlSWSub == 1)
            {
                // This matches what choosing 45 does: Cursor300 becomes active at (130, -80) and
                // Cursor150 is parked.
                UnityEngine.GameObject.Find("Cursor150").layer = 0;
                UnityEngine.GameObject.Find("Cursor150").transform.position = new UnityEngine.Vector3(-55, -80, 100);
                UnityEngine.GameObject.Find("Cursor300").layer = 9;
                UnityEngine.GameObject.Find("Cursor300").transform.position = new UnityEngine.Vector3(130, -80, -150);
                EnterSW = 45;
            }
            //'魔法欄(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && CtrlSWSub == 2)
            {
                // In the magic list, cancel lands on equip (63), with Cursor190 in front and
                // Cursor290 parked at z 100.
                UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(190, -267, -110);
                UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(190, -267, 100);
                EnterSW = 63;
            }
            //'アイテム欄(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && CtrlSWSub == 3)
            {
                // In the item view, cancel picks 69 at (205, -80) on Cursor150.
                UnityEngine.GameObject.Find("Cursor150").transform.position = new UnityEngine.Vector3(205, -80, -150);
                EnterSW = 69;
            }
            //'モンスタ名(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && CtrlSWSub == 5)
            {
                // The subview 5 enemy list cancels to its bottom live row, using the same y per
                // MnLine as above, with code 75.
                if (Btl.MnLine == 4)
                {
                    ctrl.transform.position = new Vector3(-55, -74, -150.0f);
                }
                if (Btl.MnLine == 3)
                {
                    ctrl.transform.position = new Vector3(-55, 6, -150.0f);
                }
                if (Btl.MnLine == 2)
                {
                    ctrl.transform.position = new Vector3(-55, 86, -150.0f);
                }
                EnterSW = 75;
            }
            //'使用後の行動(CH.防御時)
            if ((CtrlSW >= 31 && CtrlSW <= 36) && CtrlSWSub == 6)
            {
                // The pattern list cancels to the seventh row, y -255, code 87.
                UnityEngine.GameObject.Find("Cursor270").transform.position = new UnityEngine.Vector3(160, -255, -120);
                EnterSW = 87;
            }
            //'取得品
            if ((CtrlSW >= 41 && CtrlSW <= 46) && CtrlSWSub == 1)
            {
                // Item picks cancel to the bottom right slot (145, -270), code 102.
                UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(145, -270, -110);
                EnterSW = 102;
            }
            //'行動結果
            if ((CtrlSW >= 41 && CtrlSW <= 46) && CtrlSWSub == 2)
            {
                // Action results cancel with code 108, the code of the fourth result row.
                UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(130, -270, -150);
                EnterSW = 108;
            }
            //'奪取結果
            if ((CtrlSW >= 41 && CtrlSW <= 46) && CtrlSWSub == 3)
            {
                // Steal results also cancel with code 108.
                UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(-130, -200, -150);
                EnterSW = 108;
            }
            //'取得品(CH.防御時)
            if ((CtrlSW >= 41 && CtrlSW <= 46) && CtrlSWSub == 15)
            {
                if (Btl.MnLine == 4)
                {
                    ctrl.transform.position = new Vector3(-55, -74, -150.0f);
                }
                if (Btl.MnLine == 3)
                {
                    ctrl.transform.position = new Vector3(-55, 6, -150.0f);
                }
                if (Btl.MnLine == 2)
                {
                    ctrl.transform.position = new Vector3(-55, 86, -150.0f);
                }
                EnterSW = 115;
            }
            //'使用後の行動(CH.防御時)
            if ((CtrlSW >= 41 && CtrlSW <= 46) && CtrlSWSub == 16)
            {
                UnityEngine.GameObject.Find("Cursor270").transform.position = new UnityEngine.Vector3(160, -255, -120);
                EnterSW = 127;
            }
            //'貯蔵庫
            if (CtrlSW == 51)
            {
                // The storehouse cancels to skip, 162, on Cursor210.
                UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(105, -235, -150);
                EnterSW = 162;
            }
            // Cancel plays SE02 in every state and returns, even where no case matched.
            GameObject.Find("SEPlayer").SendMessage("SE02Play");  //'キャンセルの効果音
            return;
        }

        //-----------------------------------
        if (start == 7)
        {
            // The R key plays SE04 and sets EnterSW to 7 in any state reaching here, without
            // moving a cursor.
            GameObject.Find("SEPlayer").SendMessage("SE04Play");
            EnterSW = 7;
            return;
        }

        //' マニュアル
        if (start == 9)
        {
            // Menu (9) and status (10, next block) are passed on through EnterSW with the click
            // sound and no cursor change.
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            EnterSW = 9;
            return;
        }

        //' ステータス
        if (start == 10)
        {
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            EnterSW = 10;
            return;
        }

        //-----------------------------------
        if (start == 8)
        {
            // The layout change runs right away. It sets no EnterSW and does not return, so the
            // panel stays live; no later block handles 8.
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            CPositionSet.CtrlPositionChange();
            ButtonSLDPosSet();
        }

        //' ワールドマップ or ダンジョン or 倉庫(アイテム)へ遷移
        if (start == 501) {
            // 501 and 502 are passed on unchanged as EnterSW.
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            EnterSW = start;
        }

        //' ワールドマップ or ダンジョン or 倉庫(アイテム)へ戻る
        if (start == 502) {
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            EnterSW = start;
        }

        //-----------------------------------
        if (start >= 11 && start <= 12 || (start >= 28 && start <= 29) || (start >= 131 && start <= 132))
        {
            // Codes 11, 12, 131, 132, 28 and 29 need no label check. The cursor is placed on the
            // chosen item, which matters when the code came from a tap, and EnterSW takes the
            // code.
            if (start == 11)
            {
                ctrl.transform.position = new Vector3(55, 80, -150.0f);
            }
            if (start == 12)
            {
                ctrl.transform.position = new Vector3(205, 80, -150.0f);
            }
            if (start == 131)
            {
                ctrl.transform.position = new Vector3(55, 0, -150.0f);
            }
            if (start == 132)
            {
                ctrl.transform.position = new Vector3(205, 0, -150.0f);
            }
            if (start == 28)
            {
                ctrl.transform.position = new Vector3(55, 40f, -150.0f);
            }
            if (start == 29)
            {
                ctrl.transform.position = new Vector3(205, 40f, -150.0f);
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            EnterSW = start;
        }

        //-----------------------------------
        if (start >= 21 && start <= 26)
        {
            // Items 21–26 are accepted only when their label, Btn01–Btn06 (code minus 20), has a
            // material colour other than KDB.Iro[4]. The click sound plays either way, but EnterSW
            // is set only on acceptance, so a refused item leaves input open.
            int flg = 0;
            //'技ボタン
            if (UnityEngine.GameObject.Find("Btn01").guiText.material.color != KDB.Iro[4] && (start == 21))
            {
                ctrl.transform.position = new Vector3(55, 80, -150.0f);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("Btn02").guiText.material.color != KDB.Iro[4] && (start == 22))
            {
                ctrl.transform.position = new Vector3(205, 80, -150.0f);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("Btn03").guiText.material.color != KDB.Iro[4] && (start == 23))
            {
                ctrl.transform.position = new Vector3(55, 0, -150.0f);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("Btn04").guiText.material.color != KDB.Iro[4] && (start == 24))
            {
                ctrl.transform.position = new Vector3(205, 0, -150.0f);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("Btn05").guiText.material.color != KDB.Iro[4] && (start == 25))
            {
                ctrl.transform.position = new Vector3(55, -80, -150.0f);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("Btn06").guiText.material.color != KDB.Iro[4] && (start == 26))
            {
                ctrl.transform.position = new Vector3(205, -80, -150.0f);
                flg = 1;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        if (start >= 31 && start <= 35)
        {
            // The remap is repeated because the decide key yields 33 or 34 from y without going
            // through the tap remap. For 35, MonsNameLine5's colour is the gate, and the cursor
            // goes to the bottom row for MnLine; MnLine 2, for example, puts it at (-55, 86).
            int flg = 0;
            if (Btl.MnLine == 2 && start == 33)
            {
                start = 35;
            }
            if (Btl.MnLine == 3 && start == 34)
            {
                start = 35;
            }
            //'モンスタ名
            if ((UnityEngine.GameObject.Find("MonsNameLine1").guiText.material.color != KDB.Iro[4]) && (start == 31))
            {
                ctrl.transform.position = new Vector3(-55, 246, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine2").guiText.material.color != KDB.Iro[4]) && (start == 32))
            {
                ctrl.transform.position = new Vector3(-55, 166, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine3").guiText.material.color != KDB.Iro[4]) && (start == 33))
            {
                ctrl.transform.position = new Vector3(-55, 86, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine4").guiText.material.color != KDB.Iro[4]) && (start == 34))
            {
                ctrl.transform.position = new Vector3(-55, 6, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine5").guiText.material.color != KDB.Iro[4]) && (start == 35))
            {
                if (Btl.MnLine == 2)
                {
                    ctrl.transform.position = new Vector3(-55, 86, -150.0f);
                    flg = 1;
                }
                if (Btl.MnLine == 3)
                {
                    ctrl.transform.position = new Vector3(-55, 6, -150.0f);
                    flg = 1;
                }
                if (Btl.MnLine == 4)
                {
                    ctrl.transform.position = new Vector3(-55, -74, -150.0f);
                    flg = 1;
                }
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        if (start >= 41 && start <= 45)
        {
            // The same colour gate applies, on Btn01–Btn05. For 45, Cursor300 is made active
            // instead of Cursor150 being moved.
            int flg = 0;
            if ((UnityEngine.GameObject.Find("Btn01").guiText.material.color != KDB.Iro[4]) && (start == 41))
            {
                ctrl.transform.position = new Vector3(55, 80, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("Btn02").guiText.material.color != KDB.Iro[4]) && (start == 42))
            {
                ctrl.transform.position = new Vector3(205, 80, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("Btn03").guiText.material.color != KDB.Iro[4]) && (start == 43))
            {
                ctrl.transform.position = new Vector3(55, 0, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("Btn04").guiText.material.color != KDB.Iro[4]) && (start == 44))
            {
                ctrl.transform.position = new Vector3(205, 0, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("Btn05").guiText.material.color != KDB.Iro[4]) && (start == 45))
            {
                UnityEngine.GameObject.Find("Cursor150").layer = 0;
                UnityEngine.GameObject.Find("Cursor150").transform.position = new UnityEngine.Vector3(-55, -80, 100);
                UnityEngine.GameObject.Find("Cursor300").layer = 9;
                UnityEngine.GameObject.Find("Cursor300").transform.position = new UnityEngine.Vector3(130, -80, -150);
                flg = 1;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //'魔法欄(CH.防御時)
        if (start >= 51 && start <= 60)
        {
            // A slot is accepted only if its label has text: code 51 checks I003b, and each
            // following code checks the next label, up to I012b for 60. On acceptance, Cursor190
            // is parked and Cursor290 moves to the cell: x -150 for odd codes and 140 for even,
            // with y falling by 80 per row from 152. Code 57, for example, gives (-150, -88).
            UnityEngine.Vector3 cs290 = UnityEngine.GameObject.Find("Cursor290").transform.position;
            int flg = 0;
            if (start == 51 && UnityEngine.GameObject.Find("I003b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(-150, 152, -110);
                flg = 1;
            }  //「魔法１」の場合
            if (start == 52 && UnityEngine.GameObject.Find("I004b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(140, 152, -110);
                flg = 1;
            }   //「魔法２」の場合
            if (start == 53 && UnityEngine.GameObject.Find("I005b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(-150, 72, -110);
                flg = 1;
            }
            if (start == 54 && UnityEngine.GameObject.Find("I006b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(140, 72, -110);
                flg = 1;
            }
            if (start == 55 && UnityEngine.GameObject.Find("I007b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(-150, -8, -110);
                flg = 1;
            }
            if (start == 56 && UnityEngine.GameObject.Find("I008b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(140, -8, -110);
                flg = 1;
            }
            if (start == 57 && UnityEngine.GameObject.Find("I009b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(-150, -88, -110);
                flg = 1;
            }  //「魔法７」の場合
            if (start == 58 && UnityEngine.GameObject.Find("I010b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(140, -88, -110);
                flg = 1;
            }  //「魔法８」の場合
            if (start == 59 && UnityEngine.GameObject.Find("I011b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(-150, -168, -110);
                flg = 1;
            }  //「魔法９」の場合
            if (start == 60 && UnityEngine.GameObject.Find("I012b").guiText.text != string.Empty)
            {
                cs290 = new UnityEngine.Vector3(140, -168, -110);
                flg = 1;
            }  //「魔法１０」の場合
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(-190, -267, 100);
                UnityEngine.GameObject.Find("Cursor290").transform.position = cs290;
                EnterSW = start;
            }
        }

        //-----------------------------------
        //'魔法画面-戻る/表示/装備
        if (start >= 61 && start <= 63)
        {
            // Back, display and equip are accepted without a check. Cursor290 is parked at z 100,
            // and Cursor190 is placed on the button at x -190, 0 or 190.
            UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(-150, -267, 100);
            if (start == 61)
            {
                UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(-190, -267, -110);
            }  //「戻る」
            if (start == 62)
            {
                UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(0, -267, -110);
            }    //「表示」
            if (start == 63)
            {
                UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(190, -267, -110);
            }     //「装備」
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            EnterSW = start;
        }

        //-----------------------------------
        //'アイテム欄(CH.防御時)
        if (start >= 64 && start <= 69)
        {
            // t_tmp records which of Btn03–Btn05 have a colour other than KDB.Iro[4], and these
            // gate 66, 67 and 68. Codes 64, 65 and 69 are accepted unconditionally. The cursor
            // moved is Cursor150, looked up by name.
            short[] t_tmp = new short[3];
            int flg = 0;
            if (UnityEngine.GameObject.Find("Btn03").guiText.material.color != KDB.Iro[4])
            {
                t_tmp[0] = 1;
            }
            if (UnityEngine.GameObject.Find("Btn04").guiText.material.color != KDB.Iro[4])
            {
                t_tmp[1] = 1;
            }
            if (UnityEngine.GameObject.Find("Btn05").guiText.material.color != KDB.Iro[4])
            {
                t_tmp[2] = 1;
            }
            if (start == 64)
            {
                UnityEngine.GameObject.Find("Cursor150").transform.position = new UnityEngine.Vector3(55, 80, -150.0f);
                flg = 1;
            }
            if (start == 65)
            {
                UnityEngine.GameObject.Find("Cursor150").transform.position = new UnityEngine.Vector3(205, 80, -150.0f);
                flg = 1;
            }
            if (start == 69)
            {
                UnityEngine.GameObject.Find("Cursor150").transform.position = new UnityEngine.Vector3(205, -80, -150.0f);
                flg = 1;
            }
            if (start == 66 && t_tmp[0] == 1)
            {
                UnityEngine.GameObject.Find("Cursor150").transform.position = new UnityEngine.Vector3(55, 0, -150.0f);
                flg = 1;
            }
            if (start == 67 && t_tmp[1] == 1)
            {
                UnityEngine.GameObject.Find("Cursor150").transform.position = new UnityEngine.Vector3(205, 0, -150.0f);
                flg = 1;
            }
            if (start == 68 && t_tmp[2] == 1)
            {
                UnityEngine.GameObject.Find("Cursor150").transform.position = new UnityEngine.Vector3(55, -80, -150.0f);
                flg = 1;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        if (start >= 71 && start <= 75)
        {
            // This works like 31–35 for the subview 5 list. For 75, the cursor goes to y 166, 86
            // or -74 for MnLine 2, 3 or 4.
            int flg = 0;
            if (Btl.MnLine == 2 && start == 73)
            {
                start = 75;
            }
            if (Btl.MnLine == 3 && start == 74)
            {
                start = 75;
            }
            //'モンスタ名
            if ((UnityEngine.GameObject.Find("MonsNameLine1").guiText.material.color != KDB.Iro[4]) && (start == 71))
            {
                ctrl.transform.position = new Vector3(-55, 246, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine2").guiText.material.color != KDB.Iro[4]) && (start == 72))
            {
                ctrl.transform.position = new Vector3(-55, 166, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine3").guiText.material.color != KDB.Iro[4]) && (start == 73))
            {
                ctrl.transform.position = new Vector3(-55, 86, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine4").guiText.material.color != KDB.Iro[4]) && (start == 74))
            {
                ctrl.transform.position = new Vector3(-55, 6, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine5").guiText.material.color != KDB.Iro[4]) && (start == 75))
            {
                if (Btl.MnLine == 2)
                {
                    ctrl.transform.position = new Vector3(-55, 166, -150.0f);
                    flg = 1;
                }
                if (Btl.MnLine == 3)
                {
                    ctrl.transform.position = new Vector3(-55, 86, -150.0f);
                    flg = 1;
                }
                if (Btl.MnLine == 4)
                {
                    ctrl.transform.position = new Vector3(-55, -74, -150.0f);
                    flg = 1;
                }
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        //'使用後の行動
        if (start >= 81 && start <= 87)
        {
            //Cursor270 … パターン１から７
            int flg = 0;
            // Each pattern row is gated by the colour of its label, BPc01–BPc07, against
            // KDB.Iro[4]. The rows sit at x 160 with y from 225 down to -255.
            if (UnityEngine.GameObject.Find("BPc01").guiText.material.color != KDB.Iro[4] && (start == 81))
            {
                ctrl.transform.position = new Vector3(160, 225, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc02").guiText.material.color != KDB.Iro[4] && (start == 82))
            {
                ctrl.transform.position = new Vector3(160, 145, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc03").guiText.material.color != KDB.Iro[4] && (start == 83))
            {
                ctrl.transform.position = new Vector3(160, 65, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc04").guiText.material.color != KDB.Iro[4] && (start == 84))
            {
                ctrl.transform.position = new Vector3(160, -15, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc05").guiText.material.color != KDB.Iro[4] && (start == 85))
            {
                ctrl.transform.position = new Vector3(160, -95, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc06").guiText.material.color != KDB.Iro[4] && (start == 86))
            {
                ctrl.transform.position = new Vector3(160, -175, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc07").guiText.material.color != KDB.Iro[4] && (start == 87))
            {
                ctrl.transform.position = new Vector3(160, -255, -120);
                flg = 1;
            }

            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        if (start >= 91 && start <= 102)
        {
            // A slot is first accepted when its GIt label has text, and the cursor moves there.
            // For 91–100, a label whose colour equals KDB.Iro[5] then withdraws the acceptance,
            // although the cursor has already moved. For 101 and 102, text alone is enough.
            int flg = 0;
            if (UnityEngine.GameObject.Find("GIt01").guiText.text != string.Empty && (start == 91))
            {
                ctrl.transform.position = new Vector3(-145, 130, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt02").guiText.text != string.Empty && (start == 92))
            {
                ctrl.transform.position = new Vector3(-145, 50, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt03").guiText.text != string.Empty && (start == 93))
            {
                ctrl.transform.position = new Vector3(-145, -30, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt04").guiText.text != string.Empty && (start == 94))
            {
                ctrl.transform.position = new Vector3(-145, -110, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt05").guiText.text != string.Empty && (start == 95))
            {
                ctrl.transform.position = new Vector3(-145, -190, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt06").guiText.text != string.Empty && (start == 96))
            {
                ctrl.transform.position = new Vector3(145, 130, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt07").guiText.text != string.Empty && (start == 97))
            {
                ctrl.transform.position = new Vector3(145, 50, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt08").guiText.text != string.Empty && (start == 98))
            {
                ctrl.transform.position = new Vector3(145, -30, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt09").guiText.text != string.Empty && (start == 99))
            {
                ctrl.transform.position = new Vector3(145, -110, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt10").guiText.text != string.Empty && (start == 100))
            {
                ctrl.transform.position = new Vector3(145, -190, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt11").guiText.text != string.Empty && (start == 101))
            {
                ctrl.transform.position = new Vector3(-145, -270, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt12").guiText.text != string.Empty && (start == 102))
            {
                ctrl.transform.position = new Vector3(145, -270, -110);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GIt01").guiText.material.color == KDB.Iro[5] && (start == 91))
            {
                flg = 0;
            }
            if (UnityEngine.GameObject.Find("GIt02").guiText.material.color == KDB.Iro[5] && (start == 92))
            {
                flg = 0;
            }
            if (UnityEngine.GameObject.Find("GIt03").guiText.material.color == KDB.Iro[5] && (start == 93))
            {
                flg = 0;
            }
            if (UnityEngine.GameObject.Find("GIt04").guiText.material.color == KDB.Iro[5] && (start == 94))
            {
                flg = 0;
            }
            if (UnityEngine.GameObject.Find("GIt05").guiText.material.color == KDB.Iro[5] && (start == 95))
            {
                flg = 0;
            }
            if (UnityEngine.GameObject.Find("GIt06").guiText.material.color == KDB.Iro[5] && (start == 96))
            {
                flg = 0;
            }
            if (UnityEngine.GameObject.Find("GIt07").guiText.material.color == KDB.Iro[5] && (start == 97))
            {
                flg = 0;
            }
            if (UnityEngine.GameObject.Find("GIt08").guiText.material.color == KDB.Iro[5] && (start == 98))
            {
                flg = 0;
            }
            if (UnityEngine.GameObject.Find("GIt09").guiText.material.color == KDB.Iro[5] && (start == 99))
            {
                flg = 0;
            }
            if (UnityEngine.GameObject.Find("GIt10").guiText.material.color == KDB.Iro[5] && (start == 100))
            {
                flg = 0;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        //'行動結果
        if (start >= 105 && start <= 109)
        {
            // x1 picks the column for the view: 130 for action results and -130 for steal results.
            // It stays 0 for the whole-screen tap.
            float x1 = 0;
            int flg = 0;
            if (CtrlSWSub == 2)
            {
                x1 = 130f;
            }
            if (CtrlSWSub == 3)
            {
                x1 = -130f;
            }

            //'行動結果
            if ((UnityEngine.GameObject.Find("GItU1").guiText.material.color != KDB.Iro[4]) && (start == 105))
            {
                // Rows 105–108 are gated by the colours of the GItU1–GItU4 labels. When a row is
                // refused, or start is 109, pos still holds the cursor's own position from
                // earlier, so the write below leaves the cursor where it was.
                pos = new Vector3(x1, 40f, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("GItU2").guiText.material.color != KDB.Iro[4]) && (start == 106))
            {
                pos = new Vector3(x1, -40f, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("GItU3").guiText.material.color != KDB.Iro[4]) && (start == 107))
            {
                pos = new Vector3(x1, -120, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("GItU4").guiText.material.color != KDB.Iro[4]) && (start == 108))
            {
                pos = new Vector3(x1, -200, -150.0f);
                flg = 1;
            }

            ctrl.transform.position = pos;
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            //' 画面タッチ
            if (start == 109)
            {
                // 109, the whole-screen tap in CtrlSWSub 4 and 5, is accepted unconditionally.
                flg = 1;
            }

            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        if (start >= 111 && start <= 115)
        {
            // This works like 31–35 for codes 111–115, with the bottom live row reported as 115.
            int flg = 0;
            if (Btl.MnLine == 2 && start == 113)
            {
                start = 115;
            }
            if (Btl.MnLine == 3 && start == 114)
            {
                start = 115;
            }
            //'モンスタ名
            if ((UnityEngine.GameObject.Find("MonsNameLine1").guiText.material.color != KDB.Iro[4]) && (start == 111))
            {
                ctrl.transform.position = new Vector3(-55, 246, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine2").guiText.material.color != KDB.Iro[4]) && (start == 112))
            {
                ctrl.transform.position = new Vector3(-55, 166, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine3").guiText.material.color != KDB.Iro[4]) && (start == 113))
            {
                ctrl.transform.position = new Vector3(-55, 86, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine4").guiText.material.color != KDB.Iro[4]) && (start == 114))
            {
                ctrl.transform.position = new Vector3(-55, 6, -150.0f);
                flg = 1;
            }
            if ((UnityEngine.GameObject.Find("MonsNameLine5").guiText.material.color != KDB.Iro[4]) && (start == 115))
            {
                if (Btl.MnLine == 2)
                {
                    ctrl.transform.position = new Vector3(-55, 166, -150.0f);
                    flg = 1;
                }
                if (Btl.MnLine == 3)
                {
                    ctrl.transform.position = new Vector3(-55, 86, -150.0f);
                    flg = 1;
                }
                if (Btl.MnLine == 4)
                {
                    ctrl.transform.position = new Vector3(-55, -74, -150.0f);
                    flg = 1;
                }
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        //'使用後の行動
        if (start >= 121 && start <= 127)
        {
            //Cursor270 … パターン１から７
            int flg = 0;
            // The same pattern-row gate as 81–87 applies, for codes 121–127.
            if (UnityEngine.GameObject.Find("BPc01").guiText.material.color != KDB.Iro[4] && (start == 121))
            {
                ctrl.transform.position = new Vector3(160, 225, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc02").guiText.material.color != KDB.Iro[4] && (start == 122))
            {
                ctrl.transform.position = new Vector3(160, 145, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc03").guiText.material.color != KDB.Iro[4] && (start == 123))
            {
                ctrl.transform.position = new Vector3(160, 65, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc04").guiText.material.color != KDB.Iro[4] && (start == 124))
            {
                ctrl.transform.position = new Vector3(160, -15, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc05").guiText.material.color != KDB.Iro[4] && (start == 125))
            {
                ctrl.transform.position = new Vector3(160, -95, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc06").guiText.material.color != KDB.Iro[4] && (start == 126))
            {
                ctrl.transform.position = new Vector3(160, -175, -120);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("BPc07").guiText.material.color != KDB.Iro[4] && (start == 127))
            {
                ctrl.transform.position = new Vector3(160, -255, -120);
                flg = 1;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        if (start >= 141 && start <= 146)
        {
            int flg = 0;
            // ctrl is forced to Cursor080 because a tap on the grid can arrive while Cursor210 is
            // the active cursor. An entry here is accepted only when its GRnk label colour equals
            // KDB.Iro[0], unlike the not-equal tests used in the other views.
            ctrl = UnityEngine.GameObject.Find("Cursor080");
            if (UnityEngine.GameObject.Find("GRnk1L").guiText.material.color == KDB.Iro[0] && (start == 141))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-205, 245, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk2L").guiText.material.color == KDB.Iro[0] && (start == 142))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-205, 165, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk3L").guiText.material.color == KDB.Iro[0] && (start == 143))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-205, 85, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk4L").guiText.material.color == KDB.Iro[0] && (start == 144))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-205, 5, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk5L").guiText.material.color == KDB.Iro[0] && (start == 145))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-205, -75, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk6L").guiText.material.color == KDB.Iro[0] && (start == 146))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-205, -155, -150);
                flg = 1;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        if (start >= 151 && start <= 156)
        {
            int flg = 0;

            // The M column works the same way at x -125, with labels GRnk1M–GRnk6M.
            ctrl = UnityEngine.GameObject.Find("Cursor080");
            if (UnityEngine.GameObject.Find("GRnk1M").guiText.material.color == KDB.Iro[0] && (start == 151))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-125, 245, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk2M").guiText.material.color == KDB.Iro[0] && (start == 152))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-125, 165, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk3M").guiText.material.color == KDB.Iro[0] && (start == 153))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-125, 85, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk4M").guiText.material.color == KDB.Iro[0] && (start == 154))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-125, 5, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk5M").guiText.material.color == KDB.Iro[0] && (start == 155))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-125, -75, -150);
                flg = 1;
            }
            if (UnityEngine.GameObject.Find("GRnk6M").guiText.material.color == KDB.Iro[0] && (start == 156))
            {
                ctrl.transform.position = new UnityEngine.Vector3(-125, -155, -150);
                flg = 1;
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            if (flg == 1)
            {
                EnterSW = start;
            }
        }

        //-----------------------------------
        if (start >= 161 && start <= 162)
        {
            //Cursor210
            if (start == 161)
            {
                // Decide (161) and skip (162) are accepted without a check; Cursor210 moves to x
                // -105 or 105 on the -235 row.
                UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(-105, -235, -150);
            }
            if (start == 162)
            {
                UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(105, -235, -150);
            }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            EnterSW = start;
        }
    }
    //-----------------------
}
