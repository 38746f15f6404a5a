/*
 * Runs the battle command screen once per frame. It turns keyboard, gamepad and stick input into
 * an Inkey code, then carries out the selection held in EnterSW once EnterCnt has reached
 * KDB.KeyResponse or half of it, and, whenever BtKeyRes is 0, clears the message lines and
 * advances the battle itself. CtrlSW names the current screen and CtrlSWSub its inner step; a
 * member's screens carry the member as an offset, so the member index is CtrlSW minus 11, 21, 31
 * or 41 on the action, attack-target, magic and item screens. Each selection writes the member's
 * command, action and targets into the Btl arrays and sends messages to objects such as
 * Script_Assist1 to redraw. UDB.wkArea acts as a shared mailbox: values are placed there before a
 * SendMessage call, and after BtlComInpNx or BtlComInpBf the next CtrlSW is read back from
 * wkAreaInt[0].
 */
using UnityEngine;
using System;

public partial class CBattle : MonoBehaviour {
        /// <summary>
        /// Static, so one GUIStyle is shared by every CBattle instance.
        /// </summary>
        public static GUIStyle NonSty = new GUIStyle();

        // 画面の状態：CtrlSW 1 主メニュー、11-16 各メンバーの行動、21-26 攻撃対象、31-36 魔法、41-46 道具、
        // 17 確認、51 隊列変更、100-103 戦闘の進行、501-502 全滅、-1 ダンジョンへ、-999 終了確認
        private short CtrlSW = 0;
        /// <summary>
        /// Inner step of the current CtrlSW screen. On magic screens 1 is the category step, 2 the
        /// spell list, 3 the gate options and 5 to 9 the target step chosen from the action's
        /// TaiKBN; on item screens it is 2 after slots 1 to 5, 3 after slots 6 to 10, and 15 to 19
        /// for targets; on the rank screen it holds the first picked row, 1-based, or 0.
        /// </summary>
        private short CtrlSWSub = 0;
        /// <summary>
        /// Code of the selection waiting to be carried out, 0 for none. The handlers below are
        /// keyed on its ranges, and each one that runs sets it back to 0 unless it hands over to
        /// another code such as 147 or 301.
        /// </summary>
        private short EnterSW = 0;
        /// <summary>
        /// Compared with KDB.KeyResponse, or half of it, before the pending EnterSW is carried out,
        /// so each choice takes effect after a delay; it is zeroed with EnterSW, and the rank swap
        /// starts it at minus KDB.KeyResponse to time a fade.
        /// </summary>
        private short EnterCnt = 0;
        private short ErrorSW = 0;
        /// <summary>
        /// Last input as a code: 1 up, 2 down, 3 left, 4 right, 5 confirm, 6 cancel, 7 F12, 8 S, 9
        /// A, 10 C. Keyboard keys, gamepad buttons and the stick all map onto these same numbers.
        /// </summary>
        private short Inkey = 0;
        // メッセージ表示中の待ち（フレーム数、OnGUI が数え下ろす）
        private short BtKeyRes = 0;
        /// <summary>
        /// Set to 1 by F1 in debug mode; DebugOpt01 below is flipped by F2.
        /// </summary>
        private short DebugOpt00 = 0;
        private bool  DebugOpt01 = false;
        private bool  mouseSW = true;
        private float TwTime = 0;

        /// <summary>
        /// Wheel reading of this frame; InpWhlUpDw adds up every nonzero reading, and Update only
        /// ever adds to it.
        /// </summary>
        private float InpWhl = 0;
        private float InpWhlUpDw = 0;
        /// <summary>
        /// InpHor1 and InpVtc1 hold this frame's axis readings, InpHor2 and InpVtc2 the last
        /// nonzero reading, which is turned into one direction code when the stick returns to rest.
        /// </summary>
        private float InpHor1 = 0;
        private float InpHor2 = 0;
        private float InpVtc1 = 0;
        private float InpVtc2 = 0;
        private float ySiten = 0;
        private float ySyuten = 0;
        private float yMoveByo = 0;
        private short yMoveSw = 0;

        // 魔法欄
        private string   MgListSnd = string.Empty;
        /// <summary>
        /// MgListSnd split on commas, one entry per spell: the first four characters are the action
        /// ID and the characters at positions 4 to 7 are the gate letters read when a spell is
        /// picked.
        /// </summary>
        private string[] MgListStr = new string[0];
        /// <summary>
        /// Entry count of MgListStr; String.Split yields one more entry than there are commas in
        /// MgListSnd.
        /// </summary>
        private short    MgListLen = 0;
        /// <summary>
        /// Index of the entry shown on the first of the ten list buttons; it is sent to the list as
        /// the second field of its setup string.
        /// </summary>
        private short    MgListPos = 0;
        /// <summary>
        /// Index into MgListStr of the picked spell, MgListPos plus the button offset.
        /// </summary>
        private short    MgPos = 0;
        /// <summary>
        /// Magic category, stored as EnterSW minus 39, so buttons 41 to 44 give 2 to 5; the
        /// direct-cast paths of command 4 set it to 3.
        /// </summary>
        private short    MgSyubetu = 0;
        /// <summary>
        /// Action ID parsed from the picked list entry and looked up in UDB.UDB05Action when
        /// EnterSW 301 chooses the target step.
        /// </summary>
        private short    wkMgcID = 0;
        /// <summary>
        /// Flags for the gate letters H, T, K and X of the picked spell: 1 when the letter is
        /// present, -1 otherwise. Only the first three open the gate options; the fourth sets
        /// Btl.PcKaRi in step 301.
        /// </summary>
        private short[]  wkMgcKaku = new short[] {-1, -1, -1, -1};
        // 隊列変更で入れ替える２つの位置
        private short RnkUpdPs1 = 0;
        /// <summary>
        /// RnkUpdPs1 and RnkUpdPs2 are the two 0-based rows to swap on the rank screen, kept
        /// through the whole fade of EnterSW 147 and reset to 0 when it ends.
        /// </summary>
        private short RnkUpdPs2 = 0;

        // ボタン：0-3 は 640x640 の設計上の矩形（左上 x,y,幅,高さ。x は 160 から）、4-7 は ButtonSLDPosSet が入れる画面上の矩形
        //-- 主メニュー（戦う・逃げる・自動戦闘・隊列変更）
        private float[] ComBt  = {460, 200, 150, 80, 0,0,0,0};
        /// <summary>
        /// The four main-menu buttons form a 2x2 grid: x 460 and 610 (460 + 150), y 200 and 280
        /// (200 + 80), so neighbours touch without overlapping.
        /// </summary>
        private float[] ComRn  = {610, 200, 150, 80, 0,0,0,0};
        private float[] ComAt  = {460, 280, 150, 80, 0,0,0,0};
        private float[] ComRk  = {610, 280, 150, 80, 0,0,0,0};
        //-- 確認（行動開始・ひとつ戻る）
        private float[] ComBk  = {460, 240, 150, 80, 0,0,0,0};
        /// <summary>
        /// Both confirm buttons sit at y 240, halfway between the two main-menu rows.
        /// </summary>
        private float[] ComHk  = {610, 240, 150, 80, 0,0,0,0};
        //-- 行動・魔法の系統・拡大
        private float[] Com01  = {460, 200, 150, 80, 0,0,0,0};
        /// <summary>
        /// Six buttons in a 2x3 grid from y 200 to 440; Com07 spans x 535 to 685, so it covers
        /// parts of Com05 and Com06 in the same row.
        /// </summary>
        private float[] Com02  = {610, 200, 150, 80, 0,0,0,0};
        private float[] Com03  = {460, 280, 150, 80, 0,0,0,0};
        private float[] Com04  = {610, 280, 150, 80, 0,0,0,0};
        private float[] Com05  = {460, 360, 150, 80, 0,0,0,0};
        private float[] Com06  = {610, 360, 150, 80, 0,0,0,0};
        private float[] Com07  = {535, 360, 150, 80, 0,0,0,0};
        //-- モンスターのグループ（対象選択）、最後の行が「ひとつ戻る」
        private float[] Ene01  = {160,  14, 440, 80, 0,0,0,0};
        /// <summary>
        /// Rows 80 high stacked from y 14 to 414: four monster groups plus the back row, the same
        /// order as target codes 0 to 3 in Btl.PcTa1SW.
        /// </summary>
        private float[] Ene02  = {160,  94, 440, 80, 0,0,0,0};
        private float[] Ene03  = {160, 174, 440, 80, 0,0,0,0};
        private float[] Ene04  = {160, 254, 440, 80, 0,0,0,0};
        private float[] Ene05  = {160, 334, 440, 80, 0,0,0,0};
        //-- 味方（対象選択）、７行目が「ひとつ戻る」
        private float[] Ptm01  = {480,  52, 320, 80, 0,0,0,0};
        /// <summary>
        /// Six member rows 80 apart from y 52 to 532, then the back row at 537, five units lower
        /// than the spacing alone would put it.
        /// </summary>
        private float[] Ptm02  = {480, 132, 320, 80, 0,0,0,0};
        private float[] Ptm03  = {480, 212, 320, 80, 0,0,0,0};
        private float[] Ptm04  = {480, 292, 320, 80, 0,0,0,0};
        private float[] Ptm05  = {480, 372, 320, 80, 0,0,0,0};
        private float[] Ptm06  = {480, 452, 320, 80, 0,0,0,0};
        private float[] Ptm07  = {480, 537, 320, 80, 0,0,0,0};
        //-- 魔法欄（２列５行）と下の３ボタン、スワイプの範囲
        private float[] BLsb1L = {180, 128, 300, 80, 0,0,0,0};
        /// <summary>
        /// Ten list rows: two columns 300 wide from x 180 and 480, five rows from y 128 to 528;
        /// picks on them arrive as EnterSW 51 to 60.
        /// </summary>
        private float[] BLsb1R = {480, 128, 300, 80, 0,0,0,0};
        private float[] BLsb2L = {180, 208, 300, 80, 0,0,0,0};
        private float[] BLsb2R = {480, 208, 300, 80, 0,0,0,0};
        private float[] BLsb3L = {180, 288, 300, 80, 0,0,0,0};
        private float[] BLsb3R = {480, 288, 300, 80, 0,0,0,0};
        private float[] BLsb4L = {180, 368, 300, 80, 0,0,0,0};
        private float[] BLsb4R = {480, 368, 300, 80, 0,0,0,0};
        private float[] BLsb5L = {180, 448, 300, 80, 0,0,0,0};
        private float[] BLsb5R = {480, 448, 300, 80, 0,0,0,0};
        /// <summary>
        /// Three buttons below the list at y 547, each 150 wide and 190 apart.
        /// </summary>
        private float[] BLstS1 = {215, 547, 150, 80, 0,0,0,0};
        private float[] BLstS2 = {405, 547, 150, 80, 0,0,0,0};
        private float[] BLstS3 = {595, 547, 150, 80, 0,0,0,0};
        /// <summary>
        /// Swipe area x 160 to 800 and y 128 to 528, exactly the height of the five list rows (448
        /// + 80 = 528).
        /// </summary>
        private float[] CllSLD = {160, 128, 640, 400, 0,0,0,0};
        //-- 道具欄（左右２列５行、下の２行）
        private float[] It01B  = {160, 148, 290, 80, 0,0,0,0};
        /// <summary>
        /// Two columns of five slots, 290 wide, the second starting at x 450 where the first ends;
        /// the ten slots arrive as EnterSW 91 to 100.
        /// </summary>
        private float[] It02B  = {160, 228, 290, 80, 0,0,0,0};
        private float[] It03B  = {160, 308, 290, 80, 0,0,0,0};
        private float[] It04B  = {160, 388, 290, 80, 0,0,0,0};
        private float[] It05B  = {160, 468, 290, 80, 0,0,0,0};
        private float[] It06B  = {450, 148, 290, 80, 0,0,0,0};
        private float[] It07B  = {450, 228, 290, 80, 0,0,0,0};
        private float[] It08B  = {450, 308, 290, 80, 0,0,0,0};
        private float[] It09B  = {450, 388, 290, 80, 0,0,0,0};
        private float[] It10B  = {450, 468, 290, 80, 0,0,0,0};
        /// <summary>
        /// The two lower buttons span x 200 to 470 and 490 to 760.
        /// </summary>
        private float[] It11B  = {200, 548, 270, 80, 0,0,0,0};
        private float[] It12B  = {490, 548, 270, 80, 0,0,0,0};
        //-- 道具の使い方（右に出る枠・左に出る枠）
        private float[] It21Br = {460, 242, 300, 80, 0,0,0,0};
        /// <summary>
        /// Four usage rows 80 apart from y 242; the right-hand frame starts at x 460, the left-hand
        /// one at 200.
        /// </summary>
        private float[] It22Br = {460, 322, 300, 80, 0,0,0,0};
        private float[] It23Br = {460, 402, 300, 80, 0,0,0,0};
        private float[] It24Br = {460, 482, 300, 80, 0,0,0,0};
        private float[] It21Bl = {200, 242, 300, 80, 0,0,0,0};
        private float[] It22Bl = {200, 322, 300, 80, 0,0,0,0};
        private float[] It23Bl = {200, 402, 300, 80, 0,0,0,0};
        private float[] It24Bl = {200, 482, 300, 80, 0,0,0,0};
        //-- 隊列変更（L 入れ替え、M 前後列、決定、取消）
        private float[] BRnk1L = {200,  38, 120, 80, 0,0,0,0};
        /// <summary>
        /// Six rows 80 apart from y 38; each L button ends at x 320, where its M button begins,
        /// matching the six rows of EnterSW 141 to 146 and 151 to 156.
        /// </summary>
        private float[] BRnk2L = {200, 118, 120, 80, 0,0,0,0};
        private float[] BRnk3L = {200, 198, 120, 80, 0,0,0,0};
        private float[] BRnk4L = {200, 278, 120, 80, 0,0,0,0};
        private float[] BRnk5L = {200, 358, 120, 80, 0,0,0,0};
        private float[] BRnk6L = {200, 438, 120, 80, 0,0,0,0};
        private float[] BRnk1M = {320,  38, 120, 80, 0,0,0,0};
        private float[] BRnk2M = {320, 118, 120, 80, 0,0,0,0};
        private float[] BRnk3M = {320, 198, 120, 80, 0,0,0,0};
        private float[] BRnk4M = {320, 278, 120, 80, 0,0,0,0};
        private float[] BRnk5M = {320, 358, 120, 80, 0,0,0,0};
        private float[] BRnk6M = {320, 438, 120, 80, 0,0,0,0};
        /// <summary>
        /// Confirm and cancel sit at y 518, just under the last row (438 + 80).
        /// </summary>
        private float[] BRnEnt = {300, 518, 150, 80, 0,0,0,0};
        private float[] BRnCel = {510, 518, 150, 80, 0,0,0,0};
        //-- 簡易ステータス
        private float[] EzySta = {175, 640-215, 610, 200, 0,0,0,0};

        /// <summary>
        /// Called by Unity every frame. The order matters: help and quit checks first, then at most
        /// one input code, then the pending EnterSW handlers, then the battle step gated on
        /// BtKeyRes, and last the wipe-out exit.
        /// </summary>
        void Update() {
            //---------------------------------------------
            // KDBが呼び出されていたら何もしない
            //---------------------------------------------
            if (KDB.HelpDispSW == true) {return;}

            //-------------------------------------------------
            // iOS/AndroidはMenuKey = 文字で動作する、ＯＫ。
            //-------------------------------------------------
            if (KDB.platformSW == 3) {
                // On platform 3 the Home, Escape and Menu keys open the quit prompt as screen -999
                // and end the frame.
                if (Input.GetKey(KeyCode.Home) == true || Input.GetKey(KeyCode.Escape) == true || Input.GetKey(KeyCode.Menu) == true) {
                    // GetKey fires on every frame the key is held; without this guard the second
                    // frame would save -999 itself and the screen to return to would be lost.
                    if (CtrlSW != -999) {KDB.QuitCtrlSW = CtrlSW;}
                    KDB.QuitEntSW = 0;
                    KDB.QuitEntCnt = 0;
                    CtrlSW = -999;
                    // KDBQuitSet is called with 0 when the prompt opens and with 1 when answer 2
                    // closes it.
                    KDB.KDBQuitSet(0);
                    return;
                }
            }
            //------------------------------------------------------
            // KDB
            //------------------------------------------------------
            if (KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {Application.Quit();}     // 2017.05.21 KDBに移動。
            // Answer 2 closes the prompt once QuitEntCnt reaches KDB.KeyResponse: the screen saved
            // at -999 is restored and all quit state is cleared, so a later key press starts
            // afresh.
            if (KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
                KDB.KDBQuitSet(1);
                CtrlSW = KDB.QuitCtrlSW;
                KDB.QuitCtrlSW = 0;
                KDB.QuitEntSW = 0;
                KDB.QuitEntCnt = 0;
            }

            //-------------------------------------
            // デバッグオプション
            //-------------------------------------
            if (UDB.DebugSW == true) {
                // Debug keys act on release (GetKeyUp), so a held key counts once.
                if (Input.GetKeyUp(KeyCode.F1) == true) {DebugOpt00 = 1;}
                // Each release of F2 flips DebugOpt01.
                if (Input.GetKeyUp(KeyCode.F2) == true) {if (DebugOpt01 == true) {DebugOpt01 = false;} else {DebugOpt01 = true;}}
                }

            //--------------------------
            // キーボード入力処理
            //--------------------------
            if (Input.GetKeyDown(KeyCode.UpArrow) == true) {Inkey = 1; return;}
            // Each key sets one code and returns, so the EnterSW handlers and the battle step do
            // not run in a frame with a key press; keypad 8, 2, 4 and 6 mirror the arrows.
            if (Input.GetKeyDown(KeyCode.Keypad8) == true) {Inkey = 1; return;}
            if (Input.GetKeyDown(KeyCode.DownArrow) == true) {Inkey = 2; return;}
            if (Input.GetKeyDown(KeyCode.Keypad2) == true) {Inkey = 2; return;}
            if (Input.GetKeyDown(KeyCode.LeftArrow) == true) {Inkey = 3; return;}
            if (Input.GetKeyDown(KeyCode.Keypad4) == true) {Inkey = 3; return;}
            if (Input.GetKeyDown(KeyCode.RightArrow) == true) {Inkey = 4; return;}
            if (Input.GetKeyDown(KeyCode.Keypad6) == true) {Inkey = 4; return;}
            if (Input.GetKeyDown(KeyCode.Z) == true) {Inkey = 5; return;}
            // Z and Return both confirm, X and Escape both cancel.
            if (Input.GetKeyDown(KeyCode.Return) == true) {Inkey = 5; return;}
            if (Input.GetKeyDown(KeyCode.X) == true) {Inkey = 6; return;}
            if (Input.GetKeyDown(KeyCode.Escape) == true) {Inkey = 6; return;}
            if (Input.GetKeyDown(KeyCode.F12) == true) {Inkey = 7; return;}  // KeyDown()にしないと、LstMn切り替えウィンドウの表示がずっと表示されなかった。
            // S, A and C give codes 8, 9 and 10, the same codes as gamepad buttons 0, 9 and 3.
            if (Input.GetKeyDown(KeyCode.S) == true) {Inkey = 8; return;}
            if (Input.GetKeyDown(KeyCode.A) == true) {Inkey = 9; return;}
            if (Input.GetKeyDown(KeyCode.C) == true) {Inkey = 10; return;}
              // Wheel motion is summed into InpWhlUpDw rather than turned into a code.
              InpWhl = Input.GetAxis("Mouse ScrollWheel");
              if (InpWhl != 0) {InpWhlUpDw += InpWhl;};
              InpHor1 = Input.GetAxis("Horizontal");
              if (InpHor1 != 0) {InpHor2 = InpHor1;};
              InpVtc1 = Input.GetAxis("Vertical");
              if (InpVtc1 != 0) {InpVtc2 = InpVtc1;};
              // A code fires only when the axis reads exactly 0 after a full deflection: e.g.
              // Horizontal reads -0.4, -1, 0; InpHor2 becomes -1, then on the 0 frame code 3 fires
              // and InpHor2 is cleared, so one push gives one step. A push that stops at -0.6
              // never fires.
              if (InpHor1 == 0) {
                   if (InpHor2 <= -1) {Inkey = 3; InpHor2 = 0; return;}
                   if (InpHor2 >= 1) {Inkey = 4; InpHor2 = 0; return;}
                   }
              // Vertical is tested after horizontal, so if both are released in one frame the
              // horizontal code fires first and the held vertical value fires on the next frame.
              if (InpVtc1 == 0) {
                   if (InpVtc2 <= -1) {Inkey = 2; InpVtc2 = 0; return;}
                   if (InpVtc2 >= 1) {Inkey = 1; InpVtc2 = 0; return;}
                   }
              // Gamepad buttons 1 and 2 confirm and cancel, like Z and X.
              if (Input.GetKeyDown(KeyCode.JoystickButton1) == true) {Inkey = 5; return;}      //--- Button JOY01
              if (Input.GetKeyDown(KeyCode.JoystickButton2) == true) {Inkey = 6; return;}      //--- Button JOY02
              if (Input.GetKeyDown(KeyCode.JoystickButton3) == true) {Inkey = 10; return;}     //--- Button JOY03
              if (Input.GetKeyDown(KeyCode.JoystickButton0) == true) {Inkey = 8; return;}      //--- Button JOY00
              if (Input.GetKeyDown(KeyCode.JoystickButton9) == true) {Inkey = 9; return;}      //--- Button JOY09

              //---------------------------------------------------
              // 戦闘戦略メニュー保存モード
              //---------------------------------------------------
              if (EnterSW == 7 && EnterCnt >= KDB.KeyResponse) {
                  // EnterSW 7 waits a full KDB.KeyResponse, sets KDB.ResetSW, clears
                  // KDB.BGMKeizoku and loads the Title01 scene.
                  KDB.ResetSW = 1;
                  KDB.BGMKeizoku = 0;     // 元画面で、戻った時、BGMが少し聞こえるのは、元の呼び出しがされているのかな。
                  Application.LoadLevel("Title01");
                  }

              //---------------------------------------------------
              // 戦闘戦略メニュー（簡易個別）
              //---------------------------------------------------
              if (EnterSW == 9) {
                  //-- 40  アウト
                  float wkfl = (KDB.KeyResponse - EnterCnt) * 6.2f; if (EnterCnt+40 >= KDB.KeyResponse) {CPositionSet.ObjFadeOut(2, wkfl);}
                  // During the last 40 counts ObjFadeOut(2, ...) gets (KeyResponse - EnterCnt) *
                  // 6.2, e.g. 248 with 40 left and 6.2 with 1 left. At the end it gets 255, the
                  // pending code is cleared and KDB.HelpDispSW is set, so Update stops at its
                  // first check until that flag is cleared again.
                  if (EnterCnt >= KDB.KeyResponse) {CPositionSet.ObjFadeOut(2, 255); EnterSW = 0; EnterCnt = 0;
                      KDB.HelpDispSW = true; KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;
                      GameObject.Find("HelpScript").SendMessage("HelpDisp", 3101);}
                  }
              // EnterSW 10 flips KDB.KDBEzySW between 0 and 1 and ends the frame; any other value
              // is left alone.
              if (EnterSW == 10 && EnterCnt >= KDB.KeyResponse) {EnterSW = 0; EnterCnt = 0;
                  if (KDB.KDBEzySW == 1) {KDB.KDBEzySW = 0; return;}
                  else if (KDB.KDBEzySW == 0) {KDB.KDBEzySW = 1; return;}
              }
              // SendMessage calls the receiver at once, so the value in UDB.wkArea.wkAreaInt[0]
              // when BtlComInpNx returns picks the next screen; the same pattern recurs throughout
              // Update.
              if (EnterSW == 11 && EnterCnt >= KDB.KeyResponse/2) {
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                  GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)10);
                  CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                  EnterSW = 0; EnterCnt = 0;
                  }
              if (EnterSW == 12 && EnterCnt >= KDB.KeyResponse/2) {     // 12 + 10
                  // Escape succeeds when MonsEscapePoint() is at least the roll from
                  // CRan.CreRan(1, 100), or whenever Btl.Sensei is 1; e.g. 30 points succeed on a
                  // roll of 25 and fail on 31.
                  short wkMnPt = MonsEscapePoint(); short wkRnd = CRan.CreRan(1, 100);
                  if (wkMnPt >= wkRnd || Btl.Sensei == 1) {GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)10);
                      // On success CtrlSW -1 waits for BtKeyRes, set here to KDB.BtlResPonse, to
                      // fall to 0, and the battle step then loads the Dungeon scene.
                      BtKeyRes = KDB.BtlResPonse; CtrlSW = -1;}
                  else {GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)12);
                      GameObject.Find("Arrow").transform.position = new Vector3(130.5f, - 98f ,-110f);
                      GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
                      CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"), new Vector2(615, 470));
                      CtrlSW = 102; BtKeyRes = KDB.BtlResPonse; Btl.BtlSpIx = -1;
                      MonsActEnter(); BtlSpeedSet();
                      }
                  EnterSW = 0; EnterCnt = 0;
              }

              if (EnterSW == 131 && EnterCnt >= KDB.KeyResponse/2) {    // 131 + 40 + 127
                  // Auto battle calls PcAutoBattleSet, then starts the round like EnterSW 28:
                  // CtrlSW 100 with BtKeyRes 0, so if the message lines are already empty
                  // BattleProcess runs later in this same frame.
                  PcAutoBattleSet();                                    // O:131 # A:40 # H:127
                  GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)28);
                  GameObject.Find("Arrow").transform.position = new Vector3(130.5f, - 98f ,-110f);
                  GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
                  MonsActEnter(); BtlSpeedSet();
                  CtrlSW = 100; BtKeyRes = 0; Btl.BtlSpIx = -1; UDB.wkArea.wkAreaInt[0] = 0;
                  EnterSW = 0; EnterCnt = 0;
              }
              // Opens the rank screen, CtrlSW 51, with no row picked yet (CtrlSWSub 0).
              if (EnterSW == 132 && EnterCnt >= KDB.KeyResponse/2) {    // 132 + 51 + 130
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)61);
                  CtrlSW = 51; CtrlSWSub = 0;
                  EnterSW = 0; EnterCnt = 0;
                  }

              // EnterSW 21 to 25 become command 1 to 5 in Btl.PcComIn for member CtrlSW - 11, so
              // screens 11 to 16 stand for members 0 to 5. Each command below then moves to its
              // own next screen.
              if (EnterSW >= 21 && EnterSW <= 25 && EnterCnt >= KDB.KeyResponse/2) {     // 21 - 23 + 10
                  short wkPcID = (short)(CtrlSW-11);
                  Btl.PcComIn[wkPcID] = (short)(EnterSW - 20); EnterSW = 0; EnterCnt = 0;
                  // Attack on a single monster group needs no target screen: target 0 is set and
                  // input moves on.
                  if (Btl.PcComIn[wkPcID] == 1 && Btl.MnLine == 1) {Btl.PcActID[wkPcID] = 1; Btl.PcTa1SW[wkPcID] = 0;
                      GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", CtrlSW);
                      CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                      }
                  if (Btl.PcComIn[wkPcID] == 1 && Btl.MnLine >= 2) {
                      // With two or more groups a rate string is built with one field per group
                      // slot 0 to 3, left empty where MnID is below 1; e.g. groups only in slots 0
                      // and 1 give "r0,r1,,," with four commas.
                      string wkMnRt = string.Empty;
                      if (Btl.MnID[0] >= 1) {wkMnRt += PctoMnAtcRate(Btl.PcID[wkPcID], Btl.MnID[0], 1) + ",";} else {wkMnRt += ",";}
                      if (Btl.MnID[1] >= 1) {wkMnRt += PctoMnAtcRate(Btl.PcID[wkPcID], Btl.MnID[1], 2) + ",";} else {wkMnRt += ",";}
                      if (Btl.MnID[2] >= 1) {wkMnRt += PctoMnAtcRate(Btl.PcID[wkPcID], Btl.MnID[2], 3) + ",";} else {wkMnRt += ",";}
                      if (Btl.MnID[3] >= 1) {wkMnRt += PctoMnAtcRate(Btl.PcID[wkPcID], Btl.MnID[3], 4) + ",";} else {wkMnRt += ",";}
                      // CtrlSW + 10 moves to target screens 21 to 26; the rates go in wkAreaStr[2]
                      // and the group count in wkAreaInt[0] before ObjSetting draws that screen.
                      CtrlSW += 10; Btl.PcActID[wkPcID] = 1; UDB.wkArea.wkAreaStr[2] = wkMnRt;
                      UDB.wkArea.wkAreaInt[0] = Btl.MnLine;
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                      }
                  // Command 2 needs no target: action 197 is stored and input moves on.
                  if (Btl.PcComIn[wkPcID] == 2) {
                      Btl.PcActID[wkPcID] = 197;
                      GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", CtrlSW);
                      CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                      }
                  if (Btl.PcComIn[wkPcID] == 3) {
                      // Magic: the member index is in wkAreaInt[1] only for the ObjSetting 18 call
                      // and is zeroed right after; CtrlSW + 20 moves to magic screens 31 to 36 at
                      // the category step.
                      UDB.wkArea.wkAreaInt[1] = (short)(CtrlSW - 11);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)18);
                      CtrlSW += 20; CtrlSWSub = 1; UDB.wkArea.wkAreaInt[1] = 0;     // 2016.05.02 ○移動し忘れ。
                      }
                  // Command 4 with one group stores action 2 with target 0 and moves on.
                  if (Btl.PcComIn[wkPcID] == 4 && Btl.MnLine == 1) {MgSyubetu = 3; Btl.PcActID[wkPcID] = 2; Btl.PcTa1SW[wkPcID] = 0;
                      GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", CtrlSW);
                      CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);}
                  // With two or more groups it goes straight to the enemy target step of the magic
                  // screen, CtrlSWSub 5, with rates from PctoMnMgcRate; MgSyubetu ends as 3 on
                  // both paths.
                  if (Btl.PcComIn[wkPcID] == 4 && Btl.MnLine >= 2) {MgSyubetu = 9; Btl.PcActID[wkPcID] = 2;
                      string wkMnRt = string.Empty;
                      if (Btl.MnID[0] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPcID], Btl.MnID[0], 1) + ",";} else {wkMnRt += ",";}
                      if (Btl.MnID[1] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPcID], Btl.MnID[1], 2) + ",";} else {wkMnRt += ",";}
                      if (Btl.MnID[2] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPcID], Btl.MnID[2], 3) + ",";} else {wkMnRt += ",";}
                      if (Btl.MnID[3] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPcID], Btl.MnID[3], 4) + ",";} else {wkMnRt += ",";}
                      CtrlSW += 20; CtrlSWSub = 5; MgSyubetu = 3; UDB.wkArea.wkAreaStr[2] = wkMnRt;
                      UDB.wkArea.wkAreaInt[0] = Btl.MnLine;
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                      }
                  if (Btl.PcComIn[wkPcID] == 5) {
                      // Items: the member index is left in wkAreaInt[1] for ObjSetting 47, and
                      // CtrlSW + 30 moves to item screens 41 to 46.
                      UDB.wkArea.wkAreaInt[1] = (short)(CtrlSW - 11);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)47);
                      CtrlSW += 30; CtrlSWSub = 1;
                      }
                  // If a branch above has moved CtrlSW to 17, the confirm screen is drawn here.
                  if (CtrlSW == 17) {GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);}
                  }

              // Back one step: the previous screen is read from wkAreaInt[0] after BtlComInpBf,
              // and entries CtrlSW - 10 and CtrlSW - 11, each raised to 0 if below, are reset to
              // -1; e.g. going back to 13 clears members 3 and 2, back to 11 clears 1 and 0.
              if (EnterSW == 26 && EnterCnt >= KDB.KeyResponse/2) {     // 26 + 10 / 26 + 11    // はい・いいえ用
                  EnterSW = 0; EnterCnt = 0;
                  GameObject.Find("Script_Assist1").SendMessage("BtlComInpBf", CtrlSW);
                  CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                  short wkPc01 = (short)(CtrlSW - 10); if (wkPc01 <= 0) {wkPc01 = 0;}
                  short wkPc02 = (short)(CtrlSW - 11); if (wkPc02 <= 0) {wkPc02 = 0;}
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                  Btl.PcComIn[wkPc01] = -1; Btl.PcComIn[wkPc02] = -1;
                  Btl.PcActID[wkPc01] = -1; Btl.PcActID[wkPc02] = -1;
                  Btl.PcTa1SW[wkPc01] = -1; Btl.PcTa1SW[wkPc02] = -1;
                  Btl.PcTa2SW[wkPc01] = -1; Btl.PcTa2SW[wkPc02] = -1;
                  // A screen of 10 or below means the main menu: member IDs are recomputed by
                  // PcIDSet, menu 1 is drawn, and with KDB.KDBRateSW 1 BtlMsgLin1 shows
                  // CRan.RateComp(1, 100, 100 - points).
                  if (CtrlSW <= 10) {
                      short wkesc = MonsEscapePoint(); string wkstr = string.Empty;
                      PcIDSet();     // 2016.09.30 再計算
                      GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)11);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)1); CtrlSW = 1;
                      if (KDB.KDBRateSW == 1) {wkstr += "逃亡成功率:" + CRan.RateComp(1, 100, (short)(100 - wkesc));}
                      if (KDB.KDBRateSW == 0) {wkstr = string.Empty;}
                      GameObject.Find("BtlMsgLin1").guiText.text = wkstr;
                  }
                  // Returns at once, so no later handler or battle step runs in this frame.
                  return;
              }
              if (EnterSW >= 28 && EnterSW <= 29 && EnterCnt >= KDB.KeyResponse/2) {     // はいいいえ用   28 + 40 + 10 / 29
                  // On the confirm screen 28 starts the round as CtrlSW 100 with BtKeyRes 0, and
                  // 29 steps back to the previous member, clearing only index CtrlSW - 11.
                  if (EnterSW == 28) {
                      GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)28);
                      GameObject.Find("Arrow").transform.position = new Vector3(130.5f, - 98f ,-110f);
                      GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
                      MonsActEnter(); BtlSpeedSet();
                      CtrlSW = 100; BtKeyRes = 0; Btl.BtlSpIx = -1; UDB.wkArea.wkAreaInt[0] = 0;
                      }
                  if (EnterSW == 29) {
                      GameObject.Find("Script_Assist1").SendMessage("BtlComInpBf", CtrlSW);
                      CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                      short wkPC = (short)(CtrlSW - 11); if (wkPC <= 0) {wkPC = 0;}
                      Btl.PcComIn[wkPC] = -1; Btl.PcActID[wkPC] = -1; Btl.PcTa1SW[wkPC] = -1; Btl.PcTa2SW[wkPC] = -1;
                      }
                  EnterSW = 0; EnterCnt = 0;
              }

              // Attack target picked: group EnterSW - 31, 0 to 3, goes to PcTa1SW of member CtrlSW
              // - 21; CtrlSW drops by 10 before BtlComInpNx, so it receives the member's screen 11
              // to 16.
              if (EnterSW >= 31 && EnterSW <= 34 && EnterCnt >= KDB.KeyResponse/2) {    // 31 + 10 + 21 - 24
                  short wkPc01 = (short)(CtrlSW - 21);
                  GameObject.Find("Script_Assist1").SendMessage("ObjVisible", CtrlSW); CtrlSW -= 10;
                  Btl.PcTa1SW[wkPc01] = (short)(EnterSW - 31);
                  GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", CtrlSW);
                  CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                  // ObjSetting 10 is sent only when the next screen is another member's, 16 or
                  // below, not the confirm screen.
                  if (CtrlSW <= 16) {GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);}
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                  EnterSW = 0; EnterCnt = 0;
                  }

              // Back from the target screen: the member's screen, CtrlSW - 10, is redrawn and the
              // member's command and targets at CtrlSW - 21 are reset before CtrlSW is lowered.
              if (EnterSW == 35 && EnterCnt >= KDB.KeyResponse/2) {     // 35 +10
                  GameObject.Find("Script_Assist1").SendMessage("ObjVisible", CtrlSW);
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(CtrlSW - 10));
                  Btl.PcComIn[CtrlSW - 21] = -1; Btl.PcActID[CtrlSW - 21] = -1;                               // 2017.07.12
                  Btl.PcTa1SW[CtrlSW - 21] = -1; Btl.PcTa2SW[CtrlSW - 21] = -1;                               // 2017.07.12
                  CtrlSW -= 10; EnterSW = 0; EnterCnt = 0;
                  }

              if (EnterSW >= 41 && EnterSW <= 44 && EnterCnt >= KDB.KeyResponse/2) {    // 41 + 20 + 21-24
                  short wkPCID = (short)(CtrlSW - 31); string wkMgLst = string.Empty;
                  CPositionSet.KeyImageDepth(10);
                  GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)1);
                  // The list for member CtrlSW - 31 is built in KDB.KDBMgcSort order and starts at
                  // its first entry; buttons 41 to 44 give categories 2 to 5.
                  MgSyubetu = (short)(EnterSW - 39); MgListPos = 0;
                  MgListSnd = CKansu.UseMagicStr(Btl.PcID[wkPCID], MgSyubetu, KDB.KDBMgcSort);
                  MgListSnd = CKansu.UseMagicStrAss(MgListSnd);               // KDBの読み込み、戦闘メニューの仕事。
                  MgListStr = MgListSnd.Split(',');
                  MgListLen = (short)MgListStr.Length;
                  // The list goes out as "6,<first shown index>,<entries>" to ItiranHyouReady, and
                  // CtrlSWSub 2 marks the list step.
                  wkMgLst = "6," + MgListPos + "," + MgListSnd;
                  if (KDB.KDBMgcSort == 0) {GameObject.Find("Gtitle").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);}
                  if (KDB.KDBMgcSort == 1) {GameObject.Find("Gtitle").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";}
                  GameObject.Find("Script_Assist1").SendMessage("ItiranHyouReady", wkMgLst);
                  CtrlSWSub = 2; EnterSW = 0; EnterCnt = 0;
                  }

              // Back from the category step to the member's screen, CtrlSW - 20, resetting that
              // member's command and targets.
              if (EnterSW == 45 && EnterCnt >= KDB.KeyResponse/2) {     // 45 + 10 + 21-24
                  GameObject.Find("Script_Assist1").SendMessage("ObjVisible", CtrlSW);
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(CtrlSW - 20));
                  Btl.PcComIn[CtrlSW - 31] = -1; Btl.PcActID[CtrlSW - 31] = -1;                               // 2017.07.12
                  Btl.PcTa1SW[CtrlSW - 31] = -1; Btl.PcTa2SW[CtrlSW - 31] = -1;                               // 2017.07.12
                  CtrlSW -= 20; CtrlSWSub = 0;
                  EnterSW = 0; EnterCnt = 0;
              }

              if (EnterSW >= 51 && EnterSW <= 60 && EnterCnt >= KDB.KeyResponse/2) {    // 51 + 30 + 21 - 24   Magic List
                  short wkPCID = (short)(CtrlSW - 31); short wkKaku = 0;
                  wkMgcKaku = new short[] {-1, -1, -1, -1};
                  MgListStr = MgListSnd.Split(',');
                  // The picked entry is the first shown entry plus the button offset; e.g. first
                  // shown entry 10 and button 53 give entry 12.
                  MgPos = (short)(MgListPos + EnterSW - 51);
                  // The first four characters are parsed as the action ID, so the ID field has a
                  // fixed width of four.
                  wkMgcID = short.Parse(MgListStr[MgPos].Substring(0, 4));        // 2016.10.10  タイミングによってはMgListStrがnullになることも。
                  Btl.PcActID[wkPCID] = wkMgcID;
                  // Gates and the extra flag are reset to -1 before the new entry's letters are
                  // read, so a previous spell's choices do not carry over.
                  Btl.PcKaku1[wkPCID] = -1; Btl.PcKaku2[wkPCID] = -1; Btl.PcKaku3[wkPCID] = -1; Btl.PcKaRi[wkPCID] = -1;
                  if (MgListStr[MgPos].Substring(4, 1) == "H") {wkMgcKaku[0] = 1;}   // 発見の門
                  if (MgListStr[MgPos].Substring(5, 1) == "T") {wkMgcKaku[1] = 1;}   // 発動の門
                  if (MgListStr[MgPos].Substring(6, 1) == "K") {wkMgcKaku[2] = 1;}   // 隠密の門
                  if (MgListStr[MgPos].Substring(7, 1) == "X") {wkMgcKaku[3] = 1;}   // 効果増幅の門
                  // Only H, T and K are counted; X alone does not open the gate options.
                  if (wkMgcKaku[0] >= 1) {wkKaku = (short)(wkKaku + 1);}
                  if (wkMgcKaku[1] >= 1) {wkKaku = (short)(wkKaku + 1);}
                  if (wkMgcKaku[2] >= 1) {wkKaku = (short)(wkKaku + 1);}
                  // With no gate the list is closed and EnterSW jumps to 301, which has no wait
                  // and so runs later in this same frame.
                  if (wkKaku <= 0) {
                      GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                      EnterSW = 301; EnterCnt = 0;
                      }
                  else if (wkKaku >= 1) {
                  // Otherwise the member index and "h,t,k" (each 1 or -1) are placed in wkArea for
                  // ObjSetting 19, which draws the gate options; the string is cleared afterwards
                  // and CtrlSWSub 3 marks that step.
                  UDB.wkArea.wkAreaInt[1] = (short)(CtrlSW - 31);
                  UDB.wkArea.wkAreaStr[0] = wkMgcKaku[0] + "," + wkMgcKaku[1] + ","+ wkMgcKaku[2];
                  GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)19);
                  UDB.wkArea.wkAreaStr[0] = string.Empty;
                  CtrlSWSub = 3; EnterSW = 0; EnterCnt = 0;
                  }
              }

              // List options: 61 and 62 change display mode and sort order and rebuild the list at
              // the same first shown entry; 63 closes the list and returns to the member's screen.
              if (EnterSW >= 61 && EnterSW <= 63 && EnterCnt >= KDB.KeyResponse/2) {    // 61 + 40 + 21 - 24   Magic List
                  if (EnterSW <= 62) {
                      short wkPCID = (short)(CtrlSW - 31); string wkMgLst = string.Empty;
                      // 61 = MgDisp, 62 = MgSort
                      if (EnterSW == 61) {if (KDB.KDBMgcDisp <= 2) {KDB.KDBMgcDisp += 1;} else {KDB.KDBMgcDisp = 0;}}
                      // 61 steps KDB.KDBMgcDisp through 0, 1, 2, 3 and back to 0, since only
                      // values up to 2 are raised; 62 flips KDB.KDBMgcSort between 0 and 1.
                      if (EnterSW == 62) {if (KDB.KDBMgcSort >= 1) {KDB.KDBMgcSort  = 0;} else {KDB.KDBMgcSort  = 1;}}
                      MgListSnd = CKansu.UseMagicStr(Btl.PcID[wkPCID], MgSyubetu, KDB.KDBMgcSort);
                      MgListSnd = CKansu.UseMagicStrAss(MgListSnd);               // KDBの読み込み、戦闘メニューの仕事。
                      MgListStr = MgListSnd.Split(',');
                      MgListLen = (short)MgListStr.Length;
                      wkMgLst = "6," + MgListPos + "," + MgListSnd;
                      GameObject.Find("Script_Assist1").SendMessage("ItiranHyouReady", wkMgLst);
                      if (KDB.KDBMgcSort == 0) {GameObject.Find("Gtitle").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu);}
                      if (KDB.KDBMgcSort == 1) {GameObject.Find("Gtitle").guiText.text = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";}
                      }
                  // Back from the list: every layer is redrawn, the simple status refreshed, and
                  // the member's command and gates reset before CtrlSW falls by 20.
                  if (EnterSW == 63) {
                      GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)1);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(CtrlSW - 20));
                      GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
                      Btl.PcComIn[CtrlSW - 31] = -1; Btl.PcActID[CtrlSW - 31] = -1;
                      Btl.PcKaku1[CtrlSW - 31] = -1; Btl.PcKaku2[CtrlSW - 31] = -1; Btl.PcKaku3[CtrlSW - 31] = -1;
                      CtrlSW -= 20; CtrlSWSub = 0;
                      }
                  EnterSW = 0; EnterCnt = 0;
                  }

              // Gate options: 66, 67 and 68 toggle gates 1 to 3, 65 turns all off, 64 accepts. A
              // button's text colour is its on state: KDB.Iro[3] means on, and a toggle swaps it
              // with Iro[0] while setting PcKaku1 to PcKaku3 to 1 or -1.
              if (EnterSW >= 64 && EnterSW <= 68 && EnterCnt >= KDB.KeyResponse/2) {    // 64 + 21 - 24
                  short wkPCID = (short)(CtrlSW - 31); short wkKaku = 0;
                  Color iro3 = GameObject.Find("Btn03").guiText.material.color;
                  Color iro4 = GameObject.Find("Btn04").guiText.material.color;
                  Color iro5 = GameObject.Find("Btn05").guiText.material.color;
                  // The colours were read into iro3 to iro5 before any change, so exactly one test
                  // of each pair runs; testing the live colour would let the second test undo the
                  // first.
                  if (EnterSW == 66 && iro3 ==  (Color)KDB.Iro[3]) {
                      GameObject.Find("Btn03").guiText.material.color = (Color)KDB.Iro[0]; wkKaku += 1; Btl.PcKaku1[wkPCID] = -1;}
                  if (EnterSW == 66 && iro3 != (Color)KDB.Iro[3]) {
                      GameObject.Find("Btn03").guiText.material.color = (Color)KDB.Iro[3]; wkKaku += 1; Btl.PcKaku1[wkPCID] = 1;}
                  if (EnterSW == 67 && iro4 == (Color)KDB.Iro[3]) {
                      GameObject.Find("Btn04").guiText.material.color = (Color)KDB.Iro[0]; wkKaku += 1; Btl.PcKaku2[wkPCID] = -1;}
                  if (EnterSW == 67 && iro4 != (Color)KDB.Iro[3]) {
                      GameObject.Find("Btn04").guiText.material.color = (Color)KDB.Iro[3]; wkKaku += 1; Btl.PcKaku2[wkPCID] = 1;}
                  if (EnterSW == 68 && iro5 == (Color)KDB.Iro[3]) {
                      GameObject.Find("Btn05").guiText.material.color = (Color)KDB.Iro[0]; wkKaku += 1; Btl.PcKaku3[wkPCID] = -1;}
                  if (EnterSW == 68 && iro5 != (Color)KDB.Iro[3]) {
                      GameObject.Find("Btn05").guiText.material.color = (Color)KDB.Iro[3]; wkKaku += 1; Btl.PcKaku3[wkPCID] = 1;}
                  // 2018.03.11 変更。
                  if (wkKaku >= 1) {GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)20);}  // 2018.03.11 変更。
                  // 65 turns off every gate that is on and redraws once with ObjSetting 20.
                  if (EnterSW == 65) {if (iro3 == (Color)KDB.Iro[3]) {GameObject.Find("Btn03").guiText.material.color = (Color)KDB.Iro[0]; Btl.PcKaku1[wkPCID] = -1;}
                                      if (iro4 == (Color)KDB.Iro[3]) {GameObject.Find("Btn04").guiText.material.color = (Color)KDB.Iro[0]; Btl.PcKaku2[wkPCID] = -1;}
                                      if (iro5 == (Color)KDB.Iro[3]) {GameObject.Find("Btn05").guiText.material.color = (Color)KDB.Iro[0]; Btl.PcKaku3[wkPCID] = -1;}
                                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)20);}
                  // 64 hands over to 301 in this same frame; every other code is cleared by the
                  // next test, since 301 is the only value here above 300.
                  if (EnterSW == 64) {EnterSW = 301;}
                  if (EnterSW <= 300) {EnterSW = 0;}
                  EnterCnt = 0;
                  }

              // Back from the gate options to the member's screen, resetting the command and all
              // three gates.
              if (EnterSW == 69 && EnterCnt >= KDB.KeyResponse/2) {    // 69 + 21 - 24
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)1);
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(CtrlSW - 20));
                  GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
                  Btl.PcComIn[CtrlSW - 31] = -1; Btl.PcActID[CtrlSW - 31] = -1;
                  Btl.PcKaku1[CtrlSW - 31] = -1; Btl.PcKaku2[CtrlSW - 31] = -1; Btl.PcKaku3[CtrlSW - 31] = -1;
                  CtrlSW -= 20; CtrlSWSub = 0;
                  EnterSW = 0; EnterCnt = 0;
                  }

                  // Enemy target for a spell: 71 to 74 give groups 0 to 3. With gate 2 on, two
                  // picks are needed: the first fills PcTa1SW while it is -1 and stays on screen,
                  // the second fills PcTa2SW and moves on; with gate 2 off one pick moves on.
                  if (EnterSW >= 71 && EnterSW <= 75 && EnterCnt >= KDB.KeyResponse/2) {    // 71 + 21 - 24 -- 75
                      short wkPCID = (short)(CtrlSW - 31); short wkSlt = 0;
                      if (EnterSW <= 74) {
                          if (Btl.PcKaku2[wkPCID] >= 1 && Btl.PcTa1SW[wkPCID] != -1) {Btl.PcTa2SW[wkPCID] = (short)(EnterSW - 71); wkSlt = 2;}
                          else if (Btl.PcKaku2[wkPCID] >= 1 && Btl.PcTa1SW[wkPCID] == -1) {Btl.PcTa1SW[wkPCID] = (short)(EnterSW - 71); wkSlt = 1;}
                          else if (Btl.PcKaku2[wkPCID] == -1) {Btl.PcTa1SW[wkPCID] = (short)(EnterSW - 71); wkSlt = 2;}
                          if (wkSlt >= 1) {
                              // Picked groups are lit with KDB.Iro[3]; e.g. gate 2 on, picks 72
                              // then 74 give targets 1 and 3 and light MonsNameLine2, then
                              // MonsNameLine4.
                              if (Btl.PcTa1SW[wkPCID] == 0 || Btl.PcTa2SW[wkPCID] == 0) {GameObject.Find("MonsNameLine1").guiText.material.color = (Color)KDB.Iro[3];}
                              if (Btl.PcTa1SW[wkPCID] == 1 || Btl.PcTa2SW[wkPCID] == 1) {GameObject.Find("MonsNameLine2").guiText.material.color = (Color)KDB.Iro[3];}
                              if (Btl.PcTa1SW[wkPCID] == 2 || Btl.PcTa2SW[wkPCID] == 2) {GameObject.Find("MonsNameLine3").guiText.material.color = (Color)KDB.Iro[3];}
                              if (Btl.PcTa1SW[wkPCID] == 3 || Btl.PcTa2SW[wkPCID] == 3) {GameObject.Find("MonsNameLine4").guiText.material.color = (Color)KDB.Iro[3];}
                              }
                          // BtlComInpNx gets the member's screen number, CtrlSW - 20, and
                          // ObjVisible 37 is sent before the next screen is drawn.
                          if (wkSlt >= 2) {GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)(CtrlSW - 20));
                              CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                              GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)37);
                              GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                              GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                              CtrlSWSub = 0; }
                          }
                      // 2017.07.13 不透明度を使っているが、強調表示色を使っていない表示。
                      if (EnterSW == 75) {
                          // 75 is back: to the member's screen with command, gates and targets
                          // reset.
                          CtrlSW -= 20; CtrlSWSub = 0;
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)37);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                          Btl.PcComIn[wkPCID] = -1; Btl.PcActID[wkPCID] = -1;
                          Btl.PcKaku1[wkPCID] = -1; Btl.PcKaku2[wkPCID] = -1; Btl.PcKaku3[wkPCID] = -1;
                          Btl.PcTa1SW[wkPCID] = -1; Btl.PcTa2SW[wkPCID] = -1;
                          }
                      EnterSW = 0; EnterCnt = 0;
                  }

                  if (EnterSW >= 81 && EnterSW <= 87 && EnterCnt >= KDB.KeyResponse/2) {    // 81 + 21 - 24 -- 87
                      short wkPCID = (short)(CtrlSW - 31);
                      // Ally target for a spell: 81 to 86 set PcTa1SW 0 to 5 and clear the second
                      // target before input moves on; 87 is back.
                      if (EnterSW <= 86) {Btl.PcTa1SW[wkPCID] = (short)(EnterSW - 81); Btl.PcTa2SW[wkPCID] = -1;
                          GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)(CtrlSW - 20));
                          CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)40);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                          CtrlSWSub = 0; }
                      // 2017.07.13 不透明度を使っているが、強調表示色を使っていない表示。
                      if (EnterSW == 87) {
                          CtrlSW -= 20; CtrlSWSub = 0;
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)40);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                          Btl.PcComIn[wkPCID] = -1; Btl.PcActID[wkPCID] = -1;
                          Btl.PcKaku1[wkPCID] = -1; Btl.PcKaku2[wkPCID] = -1; Btl.PcKaku3[wkPCID] = -1;
                          Btl.PcTa1SW[wkPCID] = -1; Btl.PcTa2SW[wkPCID] = -1;
                          }
                      EnterSW = 0; EnterCnt = 0;
                  }

                  if (EnterSW >= 91 && EnterSW <= 102 && EnterCnt >= KDB.KeyResponse/2) {   // 91 --102 New 2015.09.03
                      // Item screens work on member CtrlSW - 41 and go back to the member's screen
                      // with CtrlSW - 30.
                      if (EnterSW >= 91 && EnterSW <= 100) {short wkPCID = (short)(CtrlSW-41);
                          short PcID = Btl.PcID[wkPCID];
                          short EquipRe = (short)(EnterSW - 90);
                          // 2018.03.12 詳細表示①➡︎項目選択（アイテム　1-0）
                          string[] wkItem1 = CKansu.HaveItem1(PcID, EquipRe).Split(',');  // 装備アイテム呼び出し
                          // The first comma field from CKansu.HaveItem1 is taken as the item ID
                          // into PcKaku1 and the slot 1 to 10 into PcKaku2; ObjSetting 48 or 49
                          // then draws the usage frame for slots 1 to 5 or 6 to 10.
                          Btl.PcKaku1[wkPCID] = short.Parse(wkItem1[0]);
                          Btl.PcKaku2[wkPCID] = EquipRe;
                          if (EnterSW <= 95) {CtrlSWSub = 2;}
                          if (EnterSW >= 96) {CtrlSWSub = 3;}
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(46 + CtrlSWSub));  // 枠の描画１、２
                          // For item IDs of 4000 and up, GItU1 is coloured KDB.Iro[4] and
                          // Cursor210 starts one 80-unit row lower.
                          if (Btl.PcKaku1[wkPCID] >= 4000) {
                              Vector3 wkv3 = GameObject.Find("Cursor210").transform.position; wkv3.y -= 80;
                              GameObject.Find("GItU1").guiText.material.color = (Color)KDB.Iro[4];
                              GameObject.Find("Cursor210").transform.position = wkv3;}
                          }
                      // 101 cycles KDB.KDBItemSW through 0, 1, 2 and back to 0, redraws the item
                      // screen for the same member and puts Cursor290 back at its start.
                      if (EnterSW == 101) {
                          KDB.KDBItemSW += 1; if (KDB.KDBItemSW > 2) {KDB.KDBItemSW = 0;}
                          UDB.wkArea.wkAreaInt[1] = (short)(CtrlSW - 41);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)47);
                          GameObject.Find("Cursor290").transform.position = new Vector3(-145f, - 270f, -110f);
                          }   // 2018.03.12 詳細表示②　⬛　キーガイド　第3行
                      // 102 is back to the member's screen, resetting the command and the three
                      // item fields.
                      if (EnterSW == 102) {
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)47);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)1);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(CtrlSW - 30));
                          GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
                          Btl.PcComIn[CtrlSW - 41] = -1; Btl.PcActID[CtrlSW - 41] = -1;
                          Btl.PcKaku1[CtrlSW - 41] = -1; Btl.PcKaku2[CtrlSW - 41] = -1; Btl.PcKaku3[CtrlSW - 41] = -1;
                          CtrlSW -= 30; CtrlSWSub = 0;
                          }   // 2015.07.18 簡易個人６　最終調整。  → ステータス用アイテム文字入力
                      EnterSW = 0; EnterCnt = 0;
                  }

                  if (EnterSW >= 105 && EnterSW <= 109 && EnterCnt >= KDB.KeyResponse/2) {  // 105 --109 New 2015.09.03
                      // wkItemID holds the member's Btl.PcID value and is only used in the status
                      // string of 107.
                      short wkPCID = (short)(CtrlSW-41); short wkItemID = Btl.PcID[wkPCID];

                      if (EnterSW == 105) {       // 2018.03.12 詳細表示③→「攻撃」「戦闘戦略」「対象戦闘」あたりの項目選択
                          // 105 stores command 6 with action 999 and moves on with no target step.
                          Btl.PcComIn[wkPCID] = 6; Btl.PcActID[wkPCID] = 999;
                          GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)(CtrlSW - 30));
                          CtrlSW = (short)UDB.wkArea.wkAreaInt[0]; CtrlSWSub = 0;
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)48);
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)47);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)1);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                          }
                      if (EnterSW == 106) {
                          // 106 uses the item: command 5, then the action and PcKaku3 come from
                          // the row with that ID in UDB06Buki (2000 to 2999), UDB07Bougu (3000 to
                          // 3999) or UDB10Item (6000 to 6999); an ID outside these ranges leaves
                          // the action at -1.
                          Btl.PcComIn[wkPCID] = 5;
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)48);
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)47);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)1);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);

                              short wkItm = Btl.PcKaku1[wkPCID]; short wkbk = -1, wkID = -1;
                              if (wkItm >= 2000 && wkItm <= 2999) {
                                  wkbk = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, (int)wkItm);
                                  wkID = (short)UDB.UDB06Buki.ActID[wkbk];
                                  Btl.PcKaku3[wkPCID] = (short)UDB.UDB06Buki.ActHson[wkbk]; }
                              if (wkItm >= 3000 && wkItm <= 3999) {
                                  wkbk = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID, (int)wkItm);
                                  wkID = (short)UDB.UDB07Bougu.ActID[wkbk];
                                  Btl.PcKaku3[wkPCID] = (short)UDB.UDB07Bougu.ActHson[wkbk]; }
                              if (wkItm >= 6000 && wkItm <= 6999) {
                                  wkbk = (short)System.Array.IndexOf(UDB.UDB10Item.ID, (int)wkItm);
                                  wkID = (short)UDB.UDB10Item.ActID[wkbk];
                                  Btl.PcKaku3[wkPCID] = (short)UDB.UDB10Item.ActHson[wkbk]; }
                              Btl.PcActID[wkPCID] = wkID;

                              // The action's row in UDB05Action decides the target kind: inBattle
                              // 0 clears the action and falls back to kind 2, inBattle 1 or more
                              // uses TaiKBN, and an action that is not found also keeps kind 2.
                              short wkAct = (short)System.Array.IndexOf(UDB.UDB05Action.ID, (int)wkID);
                              short wkKB = 2;
                              if (wkAct >= 0) {
                                  if (UDB.UDB05Action.inBattle[wkAct] == 0) {wkKB = 2; Btl.PcActID[wkPCID] = -1;}
                                  if (UDB.UDB05Action.inBattle[wkAct] >= 1) {wkKB = (short)UDB.UDB05Action.TaiKBN[wkAct];}
                                  }

                              if (wkKB == 4) {CtrlSWSub = 15;} // 15は敵対象選択を自動で行う。
                              if (wkKB == 5) {CtrlSWSub = 15;} // 15は敵対象選択を自動で行う。
                              // Kinds map to steps 15 (4 and 5), 17 (6), 16 (1), 18 (2) and 19
                              // (7); any other kind leaves CtrlSWSub as it was, so none of the
                              // branches below runs.
                              if (wkKB == 6) {CtrlSWSub = 17;}
                              if (wkKB == 1) {CtrlSWSub = 16;}
                              if (wkKB == 2) {CtrlSWSub = 18;}
                              if (wkKB == 7) {CtrlSWSub = 19;} //　catch - careless magic

                              // 2018.03.12 詳細表示④　敵対象選択を自動で行う。

                              if (CtrlSWSub == 15 && Btl.MnLine == 1) {Btl.PcTa1SW[wkPCID] = 0;
                                  // With one group, target 0 is set without a pick and
                                  // MonsNameDisp redraws the monster names.
                                  GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)(CtrlSW - 30));
                                  CtrlSW = (short)UDB.wkArea.wkAreaInt[0]; CtrlSWSub = 0;
                                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                                  GameObject.Find("Script_Assist1").SendMessage("MonsNameDisp");
                              }
                              // With two or more groups the rates go to wkAreaStr[2] and
                              // ObjSetting CtrlSW + 10 draws the enemy list, whose pick is handled
                              // by EnterSW 121 to 127.
                              if (CtrlSWSub == 15 && Btl.MnLine >= 2) {string wkMnRt = string.Empty;
                                  if (Btl.MnID[0] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPCID], Btl.MnID[0], 1) + ",";} else {wkMnRt += ",";}
                                  if (Btl.MnID[1] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPCID], Btl.MnID[1], 2) + ",";} else {wkMnRt += ",";}
                                  if (Btl.MnID[2] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPCID], Btl.MnID[2], 3) + ",";} else {wkMnRt += ",";}
                                  if (Btl.MnID[3] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPCID], Btl.MnID[3], 4) + ",";} else {wkMnRt += ",";}
                                  UDB.wkArea.wkAreaStr[2] = wkMnRt;
                                  UDB.wkArea.wkAreaInt[0] = Btl.MnLine;
                                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(CtrlSW + 10));
                              }
                              // Kind 1 opens the ally list (ObjSetting 50) with the member index
                              // in wkAreaInt[0]; the pick is handled by EnterSW 111 to 115.
                              if (CtrlSWSub == 16) {
                              UDB.wkArea.wkAreaInt[0] = CtrlSW - 41;
                                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);            // CtrlSWSubは16のまま
                                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)50); }
                              // Kinds 2, 6 and 7 need no pick: PcTa1SW gets 17, 5 or 20, outside
                              // the 0 to 5 range of single targets, and input moves on.
                              if (CtrlSWSub == 17 || CtrlSWSub == 18 || CtrlSWSub == 19) {
                                  if (wkKB == 2) {Btl.PcTa1SW[wkPCID] = 17;} // 味方全体
                                  if (wkKB == 6) {Btl.PcTa1SW[wkPCID] = 5;} // 自分単体
                                  if (wkKB == 7) {Btl.PcTa1SW[wkPCID] = 20;} // 敵全体
                                  GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)(CtrlSW - 30));
                                  CtrlSW = (short)UDB.wkArea.wkAreaInt[0]; CtrlSWSub = 0;
                                  if (CtrlSW <= 16) {GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);}
                                  GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                                  }
                      }

                      if (EnterSW == 107) {
                          // 107 enables CameraItemStatus and sends "item ID,PcID,slot", e.g.
                          // "2105,3,4"; CtrlSWSub rises by 2, and 109 lowers it again and disables
                          // the camera.
                          string wkDBItm = Convert.ToString(Btl.PcKaku1[wkPCID]) + ","
                              + Convert.ToString(wkItemID) + ","
                              + Convert.ToString(Btl.PcKaku2[wkPCID]);
                          GameObject.Find("CameraItemStatus").camera.enabled = true;
                          GameObject.Find("ScriptItemStatus").SendMessage("StatusItemSet", wkDBItm);
                          CtrlSWSub += 2;
                          }
                      if (EnterSW == 108) {
                          // 108 closes the usage frame and returns to the item list step,
                          // CtrlSWSub 1.
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)48);
                          CtrlSWSub = 1;
                          }
                      if (EnterSW == 109) {
                          GameObject.Find("CameraItemStatus").camera.enabled = false;
                          CtrlSWSub -= 2;
                          CPositionSet.KeyImageDepth(10); }
                      EnterSW = 0; EnterCnt = 0;
                      }

                  // Ally target for an item: 111 to 114 give PcTa1SW 0 to 3 and move on; 115 goes
                  // back to the member's screen, CtrlSW - 30, resetting all the member's fields.
                  if (EnterSW >= 111 && EnterSW <= 115 && EnterCnt >= KDB.KeyResponse/2) {  // 味方用（全体・単体）
                      short wkPCID = (short)(CtrlSW - 41);
                      if (EnterSW <= 114) {
                          Btl.PcTa1SW[wkPCID] = (short)(EnterSW - 111);
                          GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)(CtrlSW - 30));
                          CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)37);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                          CtrlSWSub = 0; }
                      // 2017.07.13 不透明度を使っているが、強調表示色を使っていない表示。
                      if (EnterSW == 115) {
                          CtrlSW -= 30; CtrlSWSub = 0;
                          GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)37);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                          Btl.PcComIn[wkPCID] = -1; Btl.PcActID[wkPCID] = -1;
                          Btl.PcKaku1[wkPCID] = -1; Btl.PcKaku2[wkPCID] = -1; Btl.PcKaku3[wkPCID] = -1;
                          Btl.PcTa1SW[wkPCID] = -1; Btl.PcTa2SW[wkPCID] = -1;
                          }
                      EnterSW = 0; EnterCnt = 0;
                  }

                  // Enemy target for an item: 121 to 126 set PcTa1SW 0 to 5 and clear the second
                  // target; 127 goes back the same way as 115.
                  if (EnterSW >= 121 && EnterSW <= 127 && EnterCnt >= KDB.KeyResponse/2) {  // 敵用（全体・単体）  // EnterSW - 121
                     short wkPCID = (short)(CtrlSW - 41);
                     if (EnterSW <= 126) {
                         Btl.PcTa1SW[wkPCID] = (short)(EnterSW - 121); Btl.PcTa2SW[wkPCID] = -1;
                         GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)(CtrlSW - 30));
                         CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                         GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)40);

                         GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                         GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                         CtrlSWSub = 0; }
                     // 2017.07.13 不透明度を使っているが、強調表示色を使っていない表示。
                     if (EnterSW == 127) {
                         CtrlSW -= 30; CtrlSWSub = 0;
                         GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)40);
                         GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                         GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                         Btl.PcComIn[wkPCID] = -1; Btl.PcActID[wkPCID] = -1;
                         Btl.PcKaku1[wkPCID] = -1; Btl.PcKaku2[wkPCID] = -1; Btl.PcKaku3[wkPCID] = -1;
                         Btl.PcTa1SW[wkPCID] = -1; Btl.PcTa2SW[wkPCID] = -1;
                         }
                     EnterSW = 0; EnterCnt = 0;
                     }

                  if (EnterSW >= 141 && EnterSW <= 146 && EnterCnt >= KDB.KeyResponse/2) {  // Ranking Update
                      // First rank pick: its 1-based row is stored in CtrlSWSub and the row's four
                      // labels L, M, N and P are lit with KDB.Iro[2]; the frame ends there.
                      if (CtrlSWSub == 0) {CtrlSWSub = (short)(EnterSW - 140); EnterSW = 0; EnterCnt = 0;
                          GameObject.Find("GRnk" + CtrlSWSub + "L").guiText.material.color = (Color)KDB.Iro[2];
                          GameObject.Find("GRnk" + CtrlSWSub + "M").guiText.material.color = (Color)KDB.Iro[2];
                          GameObject.Find("GRnk" + CtrlSWSub + "N").guiText.material.color = (Color)KDB.Iro[2];
                          GameObject.Find("GRnk" + CtrlSWSub + "P").guiText.material.color = (Color)KDB.Iro[2];
                          return;
                          }
                      else if (CtrlSWSub >= 1) {RnkUpdPs1 = (short)(CtrlSWSub - 1); RnkUpdPs2 = (short)(EnterSW - 141);
                          EnterSW = 147; EnterCnt = (short)(KDB.KeyResponse*-1);
                          }

                      }

                      if (EnterSW == 147) {
                          // Rows are named 1-based as GRnk1 to GRnk6. While EnterCnt is 0 or below
                          // the alpha is 255 / KeyResponse * -EnterCnt, about 255 at the start and
                          // 0 when EnterCnt reaches 0; every phase returns, so nothing else in
                          // Update runs during the fade.
                          short wkps1 = (short)(RnkUpdPs1 + 1); short wkps2 = (short)(RnkUpdPs2 + 1);
                          short wkPc = 0; byte wkPu = 0;
                          if (EnterCnt <= 0 && EnterCnt < KDB.KeyResponse) {            // 2015.07.24 色が消えるまでのがキーを無視する。
                              wkPc = (short)(255/KDB.KeyResponse*(EnterCnt*-1));      // 2016.07.05 (1秒＋α=キーレポンスで色がフェードし見えなくなる)-1になる
                              if (wkPc <= 0) {wkPc = 0;}
                              wkPu = (byte)wkPc;
                              GameObject.Find("GRnk" + wkps1 + "L").guiText.material.color = new Color32(40, 40, 210, wkPu);
                              GameObject.Find("GRnk" + wkps1 + "M").guiText.material.color = new Color32(40, 40, 210, wkPu);
                              GameObject.Find("GRnk" + wkps1 + "N").guiText.material.color = new Color32(40, 40, 210, wkPu);
                              GameObject.Find("GRnk" + wkps1 + "P").guiText.material.color = new Color32(40, 40, 210, wkPu);
                              GameObject.Find("GRnk" + wkps2 + "L").guiText.material.color = new Color32(255, 255, 255, wkPu);
                              GameObject.Find("GRnk" + wkps2 + "M").guiText.material.color = new Color32(255, 255, 255, wkPu);
                              GameObject.Find("GRnk" + wkps2 + "N").guiText.material.color = new Color32(255, 255, 255, wkPu);
                              GameObject.Find("GRnk" + wkps2 + "P").guiText.material.color = new Color32(255, 255, 255, wkPu);
                              return;}
                          else if (EnterCnt > 0 && EnterCnt < KDB.KeyResponse) {
                              // On the first positive count the swap goes to RnkUPDProc as
                              // "row1,row2" and CtrlSWSub is set to 0, so it is sent once; the
                              // alpha then rises with EnterCnt, capped at 255.
                              if (CtrlSWSub >= 1) {string wkrks = RnkUpdPs1 + "," + RnkUpdPs2;
                                  GameObject.Find("Script_Assist1").SendMessage("RnkUPDProc", wkrks);
                                  GameObject.Find("Script_Assist1").SendMessage("RnkUPDStrSet"); CtrlSWSub = 0;}
                              wkPc = (short)(255/KDB.KeyResponse*EnterCnt);
                              if (wkPc >= 255) {wkPc = 255;}
                              wkPu = (byte)wkPc;
                              GameObject.Find("GRnk" + wkps1 + "L").guiText.material.color = new Color32(40, 40, 210, wkPu);
                              GameObject.Find("GRnk" + wkps1 + "M").guiText.material.color = new Color32(40, 40, 210, wkPu);
                              GameObject.Find("GRnk" + wkps1 + "N").guiText.material.color = new Color32(40, 40, 210, wkPu);
                              GameObject.Find("GRnk" + wkps1 + "P").guiText.material.color = new Color32(40, 40, 210, wkPu);
                              GameObject.Find("GRnk" + wkps2 + "L").guiText.material.color = new Color32(255, 255, 255, wkPu);
                              GameObject.Find("GRnk" + wkps2 + "M").guiText.material.color = new Color32(255, 255, 255, wkPu);
                              GameObject.Find("GRnk" + wkps2 + "N").guiText.material.color = new Color32(255, 255, 255, wkPu);
                              GameObject.Find("GRnk" + wkps2 + "P").guiText.material.color = new Color32(255, 255, 255, wkPu);
                              return;}
                          else if (EnterCnt >= KDB.KeyResponse) {
                              // At KDB.KeyResponse both rows return to KDB.Iro[0] and all swap
                              // state is cleared.
                              GameObject.Find("GRnk" + wkps1 + "L").guiText.material.color = (Color)KDB.Iro[0];
                              GameObject.Find("GRnk" + wkps1 + "M").guiText.material.color = (Color)KDB.Iro[0];
                              GameObject.Find("GRnk" + wkps1 + "N").guiText.material.color = (Color)KDB.Iro[0];
                              GameObject.Find("GRnk" + wkps1 + "P").guiText.material.color = (Color)KDB.Iro[0];
                              GameObject.Find("GRnk" + wkps2 + "L").guiText.material.color = (Color)KDB.Iro[0];
                              GameObject.Find("GRnk" + wkps2 + "M").guiText.material.color = (Color)KDB.Iro[0];
                              GameObject.Find("GRnk" + wkps2 + "N").guiText.material.color = (Color)KDB.Iro[0];
                              GameObject.Find("GRnk" + wkps2 + "P").guiText.material.color = (Color)KDB.Iro[0];
                              RnkUpdPs1 = 0; RnkUpdPs2 = 0; EnterSW = 0; EnterCnt = 0;
                              }
                          }

                      if (EnterSW >= 151 && EnterSW <= 156 && EnterCnt >= KDB.KeyResponse/2) {  // Ranking Update FB Yes  151
                              // 151 to 156 send the 0-based row to RnkUPDProcFB at once, with no
                              // fade, and clear any first pick.
                              short wkPc = (short)(EnterSW - 151);
                              GameObject.Find("Script_Assist1").SendMessage("RnkUPDProcFB", wkPc);
                              GameObject.Find("Script_Assist1").SendMessage("RnkUPDStrSet");
                              RnkUpdPs1 = 0; RnkUpdPs2 = 0; CtrlSWSub = 0; EnterSW = 0; EnterCnt = 0;
                          }

                  if (EnterSW == 161 && EnterCnt >= KDB.KeyResponse/2) {
                      // 161 leaves the rank screen through RnkUPDEnter and starts the round as
                      // CtrlSW 100 with BtKeyRes 0; the Arrow is placed at z -150 here, where the
                      // other start paths use -110.
                      GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)61);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)1);
                      GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)28);
                      GameObject.Find("Script_Assist1").SendMessage("RnkUPDEnter");
                      GameObject.Find("Arrow").transform.position = new Vector3(130f, -98f , - 150f);
                      GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
                      MonsActEnter();BtlSpeedSet();
                      CtrlSW = 100;BtKeyRes = 0;Btl.BtlSpIx = -1;
                      UDB.wkArea.wkAreaInt[0] = 0;
                      EnterSW = 0; EnterCnt = 0;
                  }   // 2017.08.25 161 - 168　追加

                  if (EnterSW == 162 && EnterCnt >= KDB.KeyResponse/2) {
                      // 162 leaves the rank screen for the main menu, CtrlSW 1, without calling
                      // RnkUPDEnter.
                      GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)61);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)1);
                      CtrlSW = 1;
                      EnterSW = 0; EnterCnt = 0;
                  }   // 2017.08.25 161 - 168　追加

                  if (EnterSW == 301) {
                      // Spell target step, reached from a gate-less spell pick or from accept
                      // button 64 with no wait: the spell's TaiKBN picks CtrlSWSub 5 (kinds 4 and
                      // 5), 6 (1), 7 (6), 8 (2) or 9 (7).
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)(-1));
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)0);
                      // wkMgcID and wkMgcKaku still hold the values from the spell pick, so the X
                      // letter can set Btl.PcKaRi here.
                      short wkMC = (short)System.Array.IndexOf(UDB.UDB05Action.ID, (int)wkMgcID);
                      short wkKB = (short)UDB.UDB05Action.TaiKBN[wkMC];
                      short wkPCID = (short)(CtrlSW - 31);
                      if (wkKB == 4) {CtrlSWSub = 5;} // 護身攻撃
                      if (wkKB == 5) {CtrlSWSub = 5;} // 追加攻撃
                      if (wkKB == 6) {CtrlSWSub = 7;}
                      if (wkKB == 1) {CtrlSWSub = 6;} // 1 味方単体 + LIFEのとこ　OK
                      if (wkKB == 2) {CtrlSWSub = 8;} // 2 味方全体
                      if (wkKB == 7) {CtrlSWSub = 9;} // 7 敵全体
                      if (wkMgcKaku[3] == 1) {Btl.PcKaRi[CtrlSW - 31] = 1;} // 2018.03.11
                      if (CtrlSWSub == 5 && Btl.MnLine == 1) {Btl.PcTa1SW[wkPCID] = 0;
                          // With one group both targets are 0 without a pick, the second only when
                          // gate 2 is on.
                          if (Btl.PcKaku2[wkPCID] >= 1) {Btl.PcTa2SW[wkPCID] = 0;}
                          GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)(CtrlSW - 20));
                          CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                          CtrlSWSub = 0;
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                          GameObject.Find("Script_Assist1").SendMessage("MonsNameDisp");
                      }
                      // With two or more groups the rates go to wkAreaStr[2] and ObjSetting CtrlSW
                      // draws the enemy list, answered by EnterSW 71 to 75.
                      if (CtrlSWSub == 5 && Btl.MnLine >= 2) {string wkMnRt = string.Empty;
                          if (Btl.MnID[0] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPCID], Btl.MnID[0], 1) + ",";} else {wkMnRt += ",";}
                          if (Btl.MnID[1] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPCID], Btl.MnID[1], 2) + ",";} else {wkMnRt += ",";}
                          if (Btl.MnID[2] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPCID], Btl.MnID[2], 3) + ",";} else {wkMnRt += ",";}
                          if (Btl.MnID[3] >= 1) {wkMnRt += PctoMnMgcRate(Btl.PcID[wkPCID], Btl.MnID[3], 4) + ",";} else {wkMnRt += ",";}
                          UDB.wkArea.wkAreaStr[2] = wkMnRt;
                          UDB.wkArea.wkAreaInt[0] = Btl.MnLine;
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                      }
                      // Kind 1 opens the ally list (ObjSetting 40) with the member index in
                      // wkAreaInt[0], answered by EnterSW 81 to 87.
                      if (CtrlSWSub == 6) {
                      UDB.wkArea.wkAreaInt[0] = CtrlSW - 31;
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);
                      GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)40); } // 戦略確認
                      // Kinds 6, 2 and 7 set a fixed target, 5, 17 or 20, and move on; ObjSetting
                      // 10 is sent only when the next screen is a member's, 16 or below.
                      if (CtrlSWSub == 7 || CtrlSWSub == 8 || CtrlSWSub == 9) {
                          if (wkKB == 2) {Btl.PcTa1SW[CtrlSW - 31] = 17;} // 味方全体
                          if (wkKB == 6) {Btl.PcTa1SW[CtrlSW - 31] = 5;} // 自分単体
                          if (wkKB == 7) {Btl.PcTa1SW[CtrlSW - 31] = 20;} // 敵全体
                          GameObject.Find("Script_Assist1").SendMessage("BtlComInpNx", (short)(CtrlSW - 20));
                          CtrlSW = (short)UDB.wkArea.wkAreaInt[0];
                          CtrlSWSub = 0;
                          if (CtrlSW <= 16) {GameObject.Find("Script_Assist1").SendMessage("ObjSetting", (short)10);}
                          GameObject.Find("Script_Assist1").SendMessage("ObjSetting", CtrlSW);
                          }
                      EnterSW = 0; EnterCnt = 0;
                  }
              // 戦闘プロセスの呼び出し、MSG表示など（戦闘開始前から）
              if (BtKeyRes == 0) {
                  // Battle step, only while BtKeyRes is 0. If BM01 still has text, all nine lines
                  // BM01 to BM09 are cleared and the frame ends, so the steps below run from the
                  // next frame.
                  string[] BM = new string[] {"BM01", "BM02", "BM03", "BM04", "BM05",
                   "BM06", "BM07", "BM08", "BM09"};
                   if (GameObject.Find(BM[0]).guiText.text != string.Empty) {
                   for (short wkt1 = 0; wkt1 < 10; wkt1++) {
                       // The loop runs wkt1 from 0 to 8 over the nine names and returns on 9
                       // before indexing past the array.
                       if (wkt1 == 9) {return;}
                   GameObject.Find(BM[wkt1]).guiText.text = string.Empty;}
                   }
              # region 戦闘開始前の戦闘戦略メニュー

                  // CtrlSW -1, set by a successful escape, loads the Dungeon scene: Btl.bfGenSW 0
                  // stores a roll from CRan.CreRan(1, 300) in CDB50ETC.SW[8], 1 stores a flag with
                  // Btl.bfPtXX and bfPtYY in UDB.Matagi.ItemShort.
                  if (CtrlSW == -1) {
                      KDB.BGMKeizoku = 0;      // 2016.01.14 戦勝のBGMが止んだらBtlBgm. (WAV) が再生された。
                      UDB.wkArea.wkAreaStr[9] = string.Empty;
                      GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
                      if (Btl.bfGenSW == 0) {CDB.CDB50ETC.SW[8] = CRan.CreRan(1, 300);}
                      if (Btl.bfGenSW == 1) {UDB.Matagi.ItemShort[0] = 1;}          //  ワールドマップに帰る。
                      if (Btl.bfGenSW == 1) {UDB.Matagi.ItemShort[1] = Btl.bfPtXX;}
                      if (Btl.bfGenSW == 1) {UDB.Matagi.ItemShort[2] = Btl.bfPtYY;}
                      Application.LoadLevel("Dungeon"); }
                  // 100 runs BattleProcess on every frame BtKeyRes is 0, 101 returns to the main
                  // menu through BattleReady, and 102 becomes 100 after ObjVisible 28, so
                  // BattleProcess starts on the next such frame.
                  if (CtrlSW >= 100 && CtrlSW <= 102) {
                  // End, Yes, No
                      if (CtrlSW == 100) {CtrlSW = 100; BattleProcess(); return;}
                      if (CtrlSW == 101) {CtrlSW = 1; BattleReady(); return;}
                      if (CtrlSW == 102) {CtrlSW = 100;}
                      GameObject.Find("Script_Assist1").SendMessage("ObjVisible", (short)28); }       // 2016.01.14 ひとまずここで消す。

                  // 103 turns into 501, the wipe-out screen.
                  if (CtrlSW == 103) {CtrlSW = 501;}
              }

              // 終了のメッセージが終わったらここに飛んで、町に帰る。
              if (EnterSW == 501 && EnterCnt >= KDB.KeyResponse * 3) {
                  // EnterSW 501 waits three times KDB.KeyResponse, then calls ZenmetuSet(1) and
                  // moves CtrlSW to 502.
                  GameObject.Find("Script_Zenmetu").SendMessage("ZenmetuSet", (short)1);
                  CtrlSW = 502;
                  EnterSW = 0;EnterCnt = 0;
                  }
              // EnterSW 502 waits one more KDB.KeyResponse, calls CPositionSet.AutoSaveProc when
              // KDB.SaveAuto is 0 or ManualSaveSort("1,2,5") when it is 1, and loads Town01.
              if (EnterSW == 502 && EnterCnt >= KDB.KeyResponse) {
                  KDB.BGMKeizoku = 0;
                  CDB.CDB50ETC.SW[3] = 0; // BtlWinDisp; このスイッチを使って、ワールドマップから普通にLoadすると、ここに着く仕組み。
                  UDB.wkArea.wkAreaStr[9] = string.Empty;
                  if (KDB.SaveAuto == 0) {CPositionSet.AutoSaveProc();}
                  if (KDB.SaveAuto == 1) {CPositionSet.ManualSaveSort("1,2,5"); }
                  Application.LoadLevel("Town01"); }
              # endregion
          }
}
