/*
 * Sets up the tavern screen's button rectangles and handles two of its checks: input on one
 * control button, and the status of party members. The three ButtonSet methods read
 * comma-separated numbers from UDB.wkArea.wkAreaStr, put four floats into each button array and
 * pass each array to CPositionSet.GUIButtonPositionSetting. They then clear the strings they read,
 * so the caller must stage fresh strings before each call. KeySetProc is polled and keeps its
 * press deadline in the shared field TwTime between calls. SakabaJyoTaiParty runs SakabaJyoTai on
 * each member of the placed party and deletes the party through CDBSort.CDB05PtDelete when no
 * member is still usable.
 */
using System;
using UnityEngine;

//--------------------------------------------------------------
// 酒場クラス
//--------------------------------------------------------------
public partial class CSakaba : MonoBehaviour
{
    //--------------------------------------------------------------
    //内容：ﾎﾞﾀﾝ位置設定処理
    //関数名：ButtonSetRank()
    //引数：無
    //戻値：無
    //--------------------------------------------------------------
    private void ButtonSetRank()
    {
        // wkAreaStr[0] must hold at least 100 values (25 buttons of four). wkAreaStr[1] must hold
        // at least 40 (10 buttons of four). Too few values throws IndexOutOfRangeException, and
        // text that is not a number makes float.Parse throw FormatException. float.Parse follows
        // the current culture's number format. Any values past those counts are ignored.
        string[] workBS1 = UDB.wkArea.wkAreaStr[0].Split(',');
        // In this second string, the G arrays for ranks 1 to 6 start at index 4×(rank−1), so
        // BRnk5G reads values 16–19. BpTnt1 to BpTnt4 follow at 24, 28, 32 and 36.
        string[] workBS2 = UDB.wkArea.wkAreaStr[1].Split(',');

        // In the first string, each rank n from 1 to 6 takes a block of 16 values starting at
        // 16×(n−1), in the order L, M, N, T. For example, BRnk3N starts at 32 + 8 = 40. BRnRet
        // then takes the last four values, 96–99.
        BRnk1L[0] = float.Parse(workBS1[0]);
        BRnk1L[1] = float.Parse(workBS1[1]);
        BRnk1L[2] = float.Parse(workBS1[2]);
        BRnk1L[3] = float.Parse(workBS1[3]);

        BRnk1M[0] = float.Parse(workBS1[4]);
        BRnk1M[1] = float.Parse(workBS1[5]);
        BRnk1M[2] = float.Parse(workBS1[6]);
        BRnk1M[3] = float.Parse(workBS1[7]);

        BRnk1N[0] = float.Parse(workBS1[8]);
        BRnk1N[1] = float.Parse(workBS1[9]);
        BRnk1N[2] = float.Parse(workBS1[10]);
        BRnk1N[3] = float.Parse(workBS1[11]);

        BRnk1T[0] = float.Parse(workBS1[12]);
        BRnk1T[1] = float.Parse(workBS1[13]);
        BRnk1T[2] = float.Parse(workBS1[14]);
        BRnk1T[3] = float.Parse(workBS1[15]);

        BRnk2L[0] = float.Parse(workBS1[16]);
        BRnk2L[1] = float.Parse(workBS1[17]);
        BRnk2L[2] = float.Parse(workBS1[18]);
        BRnk2L[3] = float.Parse(workBS1[19]);

        BRnk2M[0] = float.Parse(workBS1[20]);
        BRnk2M[1] = float.Parse(workBS1[21]);
        BRnk2M[2] = float.Parse(workBS1[22]);
        BRnk2M[3] = float.Parse(workBS1[23]);

        BRnk2N[0] = float.Parse(workBS1[24]);
        BRnk2N[1] = float.Parse(workBS1[25]);
        BRnk2N[2] = float.Parse(workBS1[26]);
        BRnk2N[3] = float.Parse(workBS1[27]);

        BRnk2T[0] = float.Parse(workBS1[28]);
        BRnk2T[1] = float.Parse(workBS1[29]);
        BRnk2T[2] = float.Parse(workBS1[30]);
        BRnk2T[3] = float.Parse(workBS1[31]);

        BRnk3L[0] = float.Parse(workBS1[32]);
        BRnk3L[1] = float.Parse(workBS1[33]);
        BRnk3L[2] = float.Parse(workBS1[34]);
        BRnk3L[3] = float.Parse(workBS1[35]);

        BRnk3M[0] = float.Parse(workBS1[36]);
        BRnk3M[1] = float.Parse(workBS1[37]);
        BRnk3M[2] = float.Parse(workBS1[38]);
        BRnk3M[3] = float.Parse(workBS1[39]);

        BRnk3N[0] = float.Parse(workBS1[40]);
        BRnk3N[1] = float.Parse(workBS1[41]);
        BRnk3N[2] = float.Parse(workBS1[42]);
        BRnk3N[3] = float.Parse(workBS1[43]);

        BRnk3T[0] = float.Parse(workBS1[44]);
        BRnk3T[1] = float.Parse(workBS1[45]);
        BRnk3T[2] = float.Parse(workBS1[46]);
        BRnk3T[3] = float.Parse(workBS1[47]);

        BRnk4L[0] = float.Parse(workBS1[48]);
        BRnk4L[1] = float.Parse(workBS1[49]);
        BRnk4L[2] = float.Parse(workBS1[50]);
        BRnk4L[3] = float.Parse(workBS1[51]);

        BRnk4M[0] = float.Parse(workBS1[52]);
        BRnk4M[1] = float.Parse(workBS1[53]);
        BRnk4M[2] = float.Parse(workBS1[54]);
        BRnk4M[3] = float.Parse(workBS1[55]);

        BRnk4N[0] = float.Parse(workBS1[56]);
        BRnk4N[1] = float.Parse(workBS1[57]);
        BRnk4N[2] = float.Parse(workBS1[58]);
        BRnk4N[3] = float.Parse(workBS1[59]);

        BRnk4T[0] = float.Parse(workBS1[60]);
        BRnk4T[1] = float.Parse(workBS1[61]);
        BRnk4T[2] = float.Parse(workBS1[62]);
        BRnk4T[3] = float.Parse(workBS1[63]);

        BRnk5L[0] = float.Parse(workBS1[64]);
        BRnk5L[1] = float.Parse(workBS1[65]);
        BRnk5L[2] = float.Parse(workBS1[66]);
        BRnk5L[3] = float.Parse(workBS1[67]);

        BRnk5M[0] = float.Parse(workBS1[68]);
        BRnk5M[1] = float.Parse(workBS1[69]);
        BRnk5M[2] = float.Parse(workBS1[70]);
        BRnk5M[3] = float.Parse(workBS1[71]);

        BRnk5N[0] = float.Parse(workBS1[72]);
        BRnk5N[1] = float.Parse(workBS1[73]);
        BRnk5N[2] = float.Parse(workBS1[74]);
        BRnk5N[3] = float.Parse(workBS1[75]);

        BRnk5T[0] = float.Parse(workBS1[76]);
        BRnk5T[1] = float.Parse(workBS1[77]);
        BRnk5T[2] = float.Parse(workBS1[78]);
        BRnk5T[3] = float.Parse(workBS1[79]);

        BRnk6L[0] = float.Parse(workBS1[80]);
        BRnk6L[1] = float.Parse(workBS1[81]);
        BRnk6L[2] = float.Parse(workBS1[82]);
        BRnk6L[3] = float.Parse(workBS1[83]);

        BRnk6M[0] = float.Parse(workBS1[84]);
        BRnk6M[1] = float.Parse(workBS1[85]);
        BRnk6M[2] = float.Parse(workBS1[86]);
        BRnk6M[3] = float.Parse(workBS1[87]);

        BRnk6N[0] = float.Parse(workBS1[88]);
        BRnk6N[1] = float.Parse(workBS1[89]);
        BRnk6N[2] = float.Parse(workBS1[90]);
        BRnk6N[3] = float.Parse(workBS1[91]);

        BRnk6T[0] = float.Parse(workBS1[92]);
        BRnk6T[1] = float.Parse(workBS1[93]);
        BRnk6T[2] = float.Parse(workBS1[94]);
        BRnk6T[3] = float.Parse(workBS1[95]);

        BRnRet[0] = float.Parse(workBS1[96]);
        BRnRet[1] = float.Parse(workBS1[97]);
        BRnRet[2] = float.Parse(workBS1[98]);
        BRnRet[3] = float.Parse(workBS1[99]);

        // 上段画像ボタン
        BRnk1G[0] = float.Parse(workBS2[0]);
        BRnk1G[1] = float.Parse(workBS2[1]);
        BRnk1G[2] = float.Parse(workBS2[2]);
        BRnk1G[3] = float.Parse(workBS2[3]);
        
        BRnk2G[0] = float.Parse(workBS2[4]);
        BRnk2G[1] = float.Parse(workBS2[5]);
        BRnk2G[2] = float.Parse(workBS2[6]);
        BRnk2G[3] = float.Parse(workBS2[7]);

        BRnk3G[0] = float.Parse(workBS2[8]);
        BRnk3G[1] = float.Parse(workBS2[9]);
        BRnk3G[2] = float.Parse(workBS2[10]);
        BRnk3G[3] = float.Parse(workBS2[11]);

        BRnk4G[0] = float.Parse(workBS2[12]);
        BRnk4G[1] = float.Parse(workBS2[13]);
        BRnk4G[2] = float.Parse(workBS2[14]);
        BRnk4G[3] = float.Parse(workBS2[15]);

        BRnk5G[0] = float.Parse(workBS2[16]);
        BRnk5G[1] = float.Parse(workBS2[17]);
        BRnk5G[2] = float.Parse(workBS2[18]);
        BRnk5G[3] = float.Parse(workBS2[19]);

        BRnk6G[0] = float.Parse(workBS2[20]);
        BRnk6G[1] = float.Parse(workBS2[21]);
        BRnk6G[2] = float.Parse(workBS2[22]);
        BRnk6G[3] = float.Parse(workBS2[23]);

        // ﾕ-ｻﾞ-名ﾎﾟｯﾌﾟｱｯﾌﾟﾎﾞﾀﾝ
        BpTnt1[0] = float.Parse(workBS2[24]);
        BpTnt1[1] = float.Parse(workBS2[25]);
        BpTnt1[2] = float.Parse(workBS2[26]);
        BpTnt1[3] = float.Parse(workBS2[27]);

        BpTnt2[0] = float.Parse(workBS2[28]);
        BpTnt2[1] = float.Parse(workBS2[29]);
        BpTnt2[2] = float.Parse(workBS2[30]);
        BpTnt2[3] = float.Parse(workBS2[31]);

        BpTnt3[0] = float.Parse(workBS2[32]);
        BpTnt3[1] = float.Parse(workBS2[33]);
        BpTnt3[2] = float.Parse(workBS2[34]);
        BpTnt3[3] = float.Parse(workBS2[35]);

        BpTnt4[0] = float.Parse(workBS2[36]);
        BpTnt4[1] = float.Parse(workBS2[37]);
        BpTnt4[2] = float.Parse(workBS2[38]);
        BpTnt4[3] = float.Parse(workBS2[39]);

        //------------------------
        // ｵﾌﾞｼﾞｪｸﾄ作成
        //------------------------
        CPositionSet.GUIButtonPositionSetting(BRnk1L);
        // Registration starts only after every array has been parsed. If a parse fails, none of
        // these calls run, but arrays filled before the failure keep their new values. These calls
        // go in rank pairs (1 and 2, then 3 and 4, then 5 and 6) by letter, which is not the order
        // used for parsing.
        CPositionSet.GUIButtonPositionSetting(BRnk2L);
        CPositionSet.GUIButtonPositionSetting(BRnk1M);
        CPositionSet.GUIButtonPositionSetting(BRnk2M);
        CPositionSet.GUIButtonPositionSetting(BRnk1N);
        CPositionSet.GUIButtonPositionSetting(BRnk2N);
        CPositionSet.GUIButtonPositionSetting(BRnk1T);
        CPositionSet.GUIButtonPositionSetting(BRnk2T);

        CPositionSet.GUIButtonPositionSetting(BRnk3L);
        CPositionSet.GUIButtonPositionSetting(BRnk4L);
        CPositionSet.GUIButtonPositionSetting(BRnk3M);
        CPositionSet.GUIButtonPositionSetting(BRnk4M);
        CPositionSet.GUIButtonPositionSetting(BRnk3N);
        CPositionSet.GUIButtonPositionSetting(BRnk4N);
        CPositionSet.GUIButtonPositionSetting(BRnk3T);
        CPositionSet.GUIButtonPositionSetting(BRnk4T);

        CPositionSet.GUIButtonPositionSetting(BRnk5L);
        CPositionSet.GUIButtonPositionSetting(BRnk6L);
        CPositionSet.GUIButtonPositionSetting(BRnk5M);
        CPositionSet.GUIButtonPositionSetting(BRnk6M);
        CPositionSet.GUIButtonPositionSetting(BRnk5N);
        CPositionSet.GUIButtonPositionSetting(BRnk6N);
        CPositionSet.GUIButtonPositionSetting(BRnk5T);
        CPositionSet.GUIButtonPositionSetting(BRnk6T);

        CPositionSet.GUIButtonPositionSetting(BRnRet);

        // 上段画像ボタン
        CPositionSet.GUIButtonPositionSetting(BRnk1G);
        CPositionSet.GUIButtonPositionSetting(BRnk2G);
        CPositionSet.GUIButtonPositionSetting(BRnk3G);
        CPositionSet.GUIButtonPositionSetting(BRnk4G);
        CPositionSet.GUIButtonPositionSetting(BRnk5G);
        CPositionSet.GUIButtonPositionSetting(BRnk6G);

        // ﾕ-ｻﾞ-名ﾎﾟｯﾌﾟｱｯﾌﾟﾎﾞﾀﾝ
        CPositionSet.GUIButtonPositionSetting(BpTnt1);
        CPositionSet.GUIButtonPositionSetting(BpTnt2);
        CPositionSet.GUIButtonPositionSetting(BpTnt3);
        CPositionSet.GUIButtonPositionSetting(BpTnt4);

        // Both strings are emptied after use. If this method runs again without new strings,
        // "".Split(',') gives one empty element, and float.Parse("") throws FormatException.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;

    }

    //--------------------------------------------------------------
    //内容：ﾎﾞﾀﾝ位置設定処理
    //関数名：ButtonSetSozai()
    //引数：無
    //戻値：無
    //--------------------------------------------------------------
    private void ButtonSetSozai()
    {
        // Needs at least 36 values in wkAreaStr[0], for nine buttons of four. Bsz0nB reads values
        // 4×(n−1) through 4×(n−1)+3, so Bsz05B reads 16–19.
        string[] workBS1 = UDB.wkArea.wkAreaStr[0].Split(',');

        Bsz01B[0] = float.Parse(workBS1[0]);
        Bsz01B[1] = float.Parse(workBS1[1]);
        Bsz01B[2] = float.Parse(workBS1[2]);
        Bsz01B[3] = float.Parse(workBS1[3]);

        Bsz02B[0] = float.Parse(workBS1[4]);
        Bsz02B[1] = float.Parse(workBS1[5]);
        Bsz02B[2] = float.Parse(workBS1[6]);
        Bsz02B[3] = float.Parse(workBS1[7]);

        Bsz03B[0] = float.Parse(workBS1[8]);
        Bsz03B[1] = float.Parse(workBS1[9]);
        Bsz03B[2] = float.Parse(workBS1[10]);
        Bsz03B[3] = float.Parse(workBS1[11]);

        Bsz04B[0] = float.Parse(workBS1[12]);
        Bsz04B[1] = float.Parse(workBS1[13]);
        Bsz04B[2] = float.Parse(workBS1[14]);
        Bsz04B[3] = float.Parse(workBS1[15]);

        Bsz05B[0] = float.Parse(workBS1[16]);
        Bsz05B[1] = float.Parse(workBS1[17]);
        Bsz05B[2] = float.Parse(workBS1[18]);
        Bsz05B[3] = float.Parse(workBS1[19]);

        Bsz06B[0] = float.Parse(workBS1[20]);
        Bsz06B[1] = float.Parse(workBS1[21]);
        Bsz06B[2] = float.Parse(workBS1[22]);
        Bsz06B[3] = float.Parse(workBS1[23]);

        Bsz07B[0] = float.Parse(workBS1[24]);
        Bsz07B[1] = float.Parse(workBS1[25]);
        Bsz07B[2] = float.Parse(workBS1[26]);
        Bsz07B[3] = float.Parse(workBS1[27]);

        Bsz08B[0] = float.Parse(workBS1[28]);
        Bsz08B[1] = float.Parse(workBS1[29]);
        Bsz08B[2] = float.Parse(workBS1[30]);
        Bsz08B[3] = float.Parse(workBS1[31]);

        Bsz09B[0] = float.Parse(workBS1[32]);
        Bsz09B[1] = float.Parse(workBS1[33]);
        Bsz09B[2] = float.Parse(workBS1[34]);
        Bsz09B[3] = float.Parse(workBS1[35]);

        //------------------------
        // ｵﾌﾞｼﾞｪｸﾄ作成
        //------------------------
        CPositionSet.GUIButtonPositionSetting(Bsz01B);
        CPositionSet.GUIButtonPositionSetting(Bsz02B);
        CPositionSet.GUIButtonPositionSetting(Bsz03B);
        CPositionSet.GUIButtonPositionSetting(Bsz04B);
        CPositionSet.GUIButtonPositionSetting(Bsz05B);
        CPositionSet.GUIButtonPositionSetting(Bsz06B);
        CPositionSet.GUIButtonPositionSetting(Bsz07B);
        CPositionSet.GUIButtonPositionSetting(Bsz08B);
        CPositionSet.GUIButtonPositionSetting(Bsz09B);

        UDB.wkArea.wkAreaStr[0] = string.Empty;
        // wkAreaStr[1] is never read here but is still cleared, so any data staged there for
        // another step is lost.
        UDB.wkArea.wkAreaStr[1] = string.Empty;

    }

    //--------------------------------------------------------------
    //内容：ﾎﾞﾀﾝ位置設定処理
    //関数名：ButtonSetSujiBan()
    //引数：無
    //戻値：無
    //--------------------------------------------------------------
    private void ButtonSetSujiBan()
    {
        // Needs at least 60 values in wkAreaStr[0], for 15 buttons. BSsjNN reads from index 4×NN,
        // so BSsj10 reads values 40–43.
        string[] workBS1 = UDB.wkArea.wkAreaStr[0].Split(',');

        BSsj00[0] = float.Parse(workBS1[0]);
        BSsj00[1] = float.Parse(workBS1[1]);
        BSsj00[2] = float.Parse(workBS1[2]);
        BSsj00[3] = float.Parse(workBS1[3]);

        BSsj01[0] = float.Parse(workBS1[4]);
        BSsj01[1] = float.Parse(workBS1[5]);
        BSsj01[2] = float.Parse(workBS1[6]);
        BSsj01[3] = float.Parse(workBS1[7]);

        BSsj02[0] = float.Parse(workBS1[8]);
        BSsj02[1] = float.Parse(workBS1[9]);
        BSsj02[2] = float.Parse(workBS1[10]);
        BSsj02[3] = float.Parse(workBS1[11]);

        BSsj03[0] = float.Parse(workBS1[12]);
        BSsj03[1] = float.Parse(workBS1[13]);
        BSsj03[2] = float.Parse(workBS1[14]);
        BSsj03[3] = float.Parse(workBS1[15]);

        BSsj04[0] = float.Parse(workBS1[16]);
        BSsj04[1] = float.Parse(workBS1[17]);
        BSsj04[2] = float.Parse(workBS1[18]);
        BSsj04[3] = float.Parse(workBS1[19]);

        BSsj05[0] = float.Parse(workBS1[20]);
        BSsj05[1] = float.Parse(workBS1[21]);
        BSsj05[2] = float.Parse(workBS1[22]);
        BSsj05[3] = float.Parse(workBS1[23]);

        BSsj06[0] = float.Parse(workBS1[24]);
        BSsj06[1] = float.Parse(workBS1[25]);
        BSsj06[2] = float.Parse(workBS1[26]);
        BSsj06[3] = float.Parse(workBS1[27]);

        BSsj07[0] = float.Parse(workBS1[28]);
        BSsj07[1] = float.Parse(workBS1[29]);
        BSsj07[2] = float.Parse(workBS1[30]);
        BSsj07[3] = float.Parse(workBS1[31]);

        BSsj08[0] = float.Parse(workBS1[32]);
        BSsj08[1] = float.Parse(workBS1[33]);
        BSsj08[2] = float.Parse(workBS1[34]);
        BSsj08[3] = float.Parse(workBS1[35]);

        BSsj09[0] = float.Parse(workBS1[36]);
        BSsj09[1] = float.Parse(workBS1[37]);
        BSsj09[2] = float.Parse(workBS1[38]);
        BSsj09[3] = float.Parse(workBS1[39]);

        BSsj10[0] = float.Parse(workBS1[40]);
        BSsj10[1] = float.Parse(workBS1[41]);
        BSsj10[2] = float.Parse(workBS1[42]);
        BSsj10[3] = float.Parse(workBS1[43]);

        BSsj11[0] = float.Parse(workBS1[44]);
        BSsj11[1] = float.Parse(workBS1[45]);
        BSsj11[2] = float.Parse(workBS1[46]);
        BSsj11[3] = float.Parse(workBS1[47]);

        BSsj12[0] = float.Parse(workBS1[48]);
        BSsj12[1] = float.Parse(workBS1[49]);
        BSsj12[2] = float.Parse(workBS1[50]);
        BSsj12[3] = float.Parse(workBS1[51]);

        BSsj13[0] = float.Parse(workBS1[52]);
        BSsj13[1] = float.Parse(workBS1[53]);
        BSsj13[2] = float.Parse(workBS1[54]);
        BSsj13[3] = float.Parse(workBS1[55]);

        BSsj14[0] = float.Parse(workBS1[56]);
        BSsj14[1] = float.Parse(workBS1[57]);
        BSsj14[2] = float.Parse(workBS1[58]);
        BSsj14[3] = float.Parse(workBS1[59]);

        //------------------------
        // ｵﾌﾞｼﾞｪｸﾄ作成
        //------------------------
        CPositionSet.GUIButtonPositionSetting(BSsj00);
        CPositionSet.GUIButtonPositionSetting(BSsj01);
        CPositionSet.GUIButtonPositionSetting(BSsj02);
        CPositionSet.GUIButtonPositionSetting(BSsj03);
        CPositionSet.GUIButtonPositionSetting(BSsj04);
        CPositionSet.GUIButtonPositionSetting(BSsj05);
        CPositionSet.GUIButtonPositionSetting(BSsj06);
        CPositionSet.GUIButtonPositionSetting(BSsj07);
        CPositionSet.GUIButtonPositionSetting(BSsj08);
        CPositionSet.GUIButtonPositionSetting(BSsj09);
        CPositionSet.GUIButtonPositionSetting(BSsj10);
        CPositionSet.GUIButtonPositionSetting(BSsj11);
        CPositionSet.GUIButtonPositionSetting(BSsj12);
        CPositionSet.GUIButtonPositionSetting(BSsj13);
        CPositionSet.GUIButtonPositionSetting(BSsj14);
        // Only wkAreaStr[0] is cleared here; unlike the other two ButtonSet methods, wkAreaStr[1]
        // keeps its content.
        UDB.wkArea.wkAreaStr[0] = string.Empty;

    }

    //--------------------------------------------------------------
    //内容：ﾂｲｰﾄﾎﾞﾀﾝ取得処理
    //関数名：KeySetProc
    //引数：無
    //戻値：判定値(0:処理無し、8:ﾂｲｰﾄﾎﾞﾀﾝ)
    //--------------------------------------------------------------
    private short KeySetProc()
    {
        // Stays 0 unless a press on the button is released within one second. A press held longer
        // than that opens the URL instead and still returns 0.
        short ky = 0;

        //------------------
        // Touch判定
        //------------------
        if (!mouseSW && Input.touchCount > 0)
        {
            // The touch branch runs only while mouseSW is false and only looks at the first touch.
            // Input reports y from the bottom of the screen, but the Pkey rectangle is compared
            // from the top, so y is flipped. For example, with Screen.height 1080, a touch at y
            // 1000 becomes 80.
            Vector2 v2 = Input.GetTouch(0).position;
            v2.y = Screen.height - v2.y;
            // Pkey[4] and Pkey[5] are the rectangle's left and top; Pkey[6] and Pkey[7] are its
            // width and height. Edges count as inside. For example, Pkey 100, 50, 200, 60 accepts
            // x from 100 to 300 and y from 50 to 110.
            if (KDB.KDB02CtrlBtn.Pkey[4] <= v2.x &&
                KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= v2.x &&
                KDB.KDB02CtrlBtn.Pkey[5] <= v2.y &&
                KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= v2.y)
            {
                // ﾀｯﾁ有
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        // A new press sets the deadline to one second from now. A TwTime of 0 or
                        // less means no press is pending.
                        TwTime = Time.time + 1f;
                    }
                }
                // ｸﾘｯｸ待ち
                if (0 < TwTime)
                {
                    // ﾀｯﾁ終了
                    if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        // Releasing at or before the deadline counts as a tap: key image 8 is
                        // shown, the deadline is cleared and 8 is returned.
                        if (TwTime >= Time.time)
                        {
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0;
                            ky = 8;
                        }
                    }
                    else
                    {
                        // While the touch is held past the deadline, the URL opens once. Clearing
                        // TwTime stops it from opening again, and the later release returns 0
                        // because no deadline is pending. This branch does not clear TwTime when a
                        // touch leaves the rectangle.
                        if (TwTime < Time.time)
                        {
                            Application.OpenURL(UDB.WebAccess.TweetURL);
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0;
                        }
                    }
                }
            }
        }

        //------------------
        // mouse判定
        //------------------
        if (mouseSW)
        {
            // Uses the same rectangle, flip and one-second rule as the touch branch, with the left
            // mouse button as the input.
            Vector2 v2 = Input.mousePosition;
            v2.y = Screen.height - v2.y;
            if (KDB.KDB02CtrlBtn.Pkey[4] <= v2.x &&
                KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= v2.x &&
                KDB.KDB02CtrlBtn.Pkey[5] <= v2.y &&
                KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= v2.y)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    TwTime = Time.time + 1f;
                }
                if (0 < TwTime)
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        if (TwTime >= Time.time)
                        {
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0;
                            ky = 8;
                        }
                    }
                    else
                    {
                        if (TwTime < Time.time)
                        {
                            Application.OpenURL(UDB.WebAccess.TweetURL);
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0;
                        }
                    }
                }
            }
            // Releasing the button anywhere on screen clears the deadline, so a press dragged off
            // the button leaves nothing pending. This runs after the in-rectangle check in the
            // same frame, so a release inside the button is judged first.
            if (Input.GetMouseButtonUp(0)) { TwTime = 0; }
        }

        return ky;

    }

    //--------------------------------------------------------------
    //内容：酒場状態判定
    //関数名：SakabaJyoTai
    //引数：判定PCのID
    //戻値：判定値(0:元気、6:沈黙、7:狂戦士、8:四肢切断、9:行動不能)
    //--------------------------------------------------------------
    private short SakabaJyoTai(short JPcID)
    {
        // IndexOf returns −1 when JPcID is not in CDB01PC.ID. Reading Jty09[−1] then throws
        // IndexOutOfRangeException, so callers must pass an ID that exists.
        short I = (short)System.Array.IndexOf(CDB.CDB01PC.ID, JPcID);
        short jty = 0;

        // The flags are tested from Jty09 down to Jty01, and only the first positive one sets jty,
        // because each test also needs jty == 0. Jty09, Jty08 and Jty07 give 9; Jty06 gives 8;
        // Jty05 gives 7; Jty04 gives 6. For example, if both Jty06 and Jty04 are positive, the
        // result is 8.
        if (CDB.CDB01PC.Jty09[I] > 0 && jty == 0)
        {
            jty = 9;
        }

        if (CDB.CDB01PC.Jty08[I] > 0 && jty == 0)
        {
            jty = 9;    // 屍
        }

        if (CDB.CDB01PC.Jty07[I] > 0 && jty == 0)
        {
            jty = 9;    // 石化
        }

        if (CDB.CDB01PC.Jty06[I] > 0 && jty == 0)
        {
            jty = 8;    // 四肢切断
        }

        if (CDB.CDB01PC.Jty05[I] > 0 && jty == 0)
        {
            jty = 7;    // 狂戦士
        }

        if (CDB.CDB01PC.Jty04[I] > 0 && jty == 0)
        {
            jty = 6;    // 沈黙
        }

        if (CDB.CDB01PC.Jty03[I] > 0 && jty == 0)
        {
            jty = 1;    // 毒
        }

        if (CDB.CDB01PC.Jty02[I] > 0 && jty == 0)
        {
            jty = 1;    // 火傷
        }

        if (CDB.CDB01PC.Jty01[I] > 0 && jty == 0)
        {
            jty = 1;
        }

        // Jty03, Jty02 and Jty01 set 1 only to block the lower checks. The 1 then becomes 0 here,
        // so those states count as fine, and the only results are 0, 6, 7, 8 and 9.
        if (jty == 1)
        {
            jty = 0;
        }

        return jty;
    }

    //--------------------------------------------------------------
    //内容：酒場状態判定【全員】
    //関数名：SakabaJyoTaiParty
    //引数：無
    //戻値：判定値(-1:処理無し、0:存続、1:削除)
    //--------------------------------------------------------------
    private short SakabaJyoTaiParty()
    {
        short PTID = CDB.CDB50ETC.SW[3];                                        //配置PT
        short I = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, PTID);     //ｲﾝﾃﾞｯｸｽ
        // Starts at 1, meaning delete, and is cleared only when a usable member is found.
        short yp = 1;

        if (PTID <= 0)
        {
            return -1;
        }

        // Checks slots 1 to 6 in order, choosing the PC01–PC06 field that matches i.
        for (short i = 0; i < 6; ++i)
        {
            short PC = CDB.CDB05Syozoku.PC01[I];
            if (i == 1)
            {
                PC = CDB.CDB05Syozoku.PC02[I];
            }
            if (i == 2)
            {
                PC = CDB.CDB05Syozoku.PC03[I];
            }
            if (i == 3)
            {
                PC = CDB.CDB05Syozoku.PC04[I];
            }
            if (i == 4)
            {
                PC = CDB.CDB05Syozoku.PC05[I];
            }
            if (i == 5)
            {
                PC = CDB.CDB05Syozoku.PC06[I];
            }

            // break判定
            if (PC <= 0)
            {
                // The first empty slot (0 or less) ends the check, and later slots are not read.
                // If the first slot is empty, yp stays 1 and the party is deleted.
                break;
            }
            // A result of 0 or 6 counts as usable, while 7, 8 and 9 do not. One usable member is
            // enough to keep the party: with member results 9, 8, 6, the third member sets yp to 0
            // and the method returns 0.
            if (SakabaJyoTai(PC) <= 6)
            {
                yp = 0;
                break;
            }
        }
        if (yp == 1)            // ﾊﾟｰﾃｨ消し

        {
            // The party is deleted inside this method, so a return value of 1 means CDB05PtDelete
            // has already run for PTID.
            CDBSort.CDB05PtDelete(PTID);
        }

        return yp;
    }
}
