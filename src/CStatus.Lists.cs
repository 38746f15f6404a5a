/*
 * Builds the party-member rows of the item and magic menus, lists party members through one shared
 * helper, prepares the list screen for identification or spells, and runs automatic identification
 * for a whole party. PartyMembers turns an item owner's party into a comma-separated record and
 * also rewrites the shared fields wkTnt2ID, wkTnt2Ps and wkWatSW, which ObjTextUpd and later
 * screens rely on. SikibetuAutoSect goes through every unidentified item row of each member and
 * calls SikibetuSect, which compares a roll against SikibetuNanido's difficulty. It records each
 * attempt in the zSk arrays, and SikibetuAutoStr then reads the last record to build the result
 * text. ButtonSetItiran reads button rectangles from wkAreaStr and clears that shared buffer.
 */
using System;
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
    // メニューオブジェクトのテキスト変更処理 ////////////////////////////////

    void ObjTextUpd(short optSW)
    {
        // SendMessage runs the assist script's handler before the lines below, so the assist side
        // sees optSW first.
        GameObject.Find("Script_Assist").SendMessage("ObjTextUpdAssist", optSW);

        // パーティ所持アイテムを表示する欄の文字行間を、初期化しておく (次回のロードで状態変わることを見越して)
        string[] buf4 = { "Gui10B", "Gui11B", "Gui12B", "Gui13B", "Gui14B", "Gui15B", "Gui16B" };
        // Starts at 1, so Gui10B is never reset; Gui11B to Gui16B match party slots 1 to 6 in the
        // PartyMembers record.
        for (short ix0 = 1; ix0 < 7; ix0++)
        {
            GameObject.Find(buf4[ix0]).guiText.lineSpacing = 1.0f;
        }

        // パーティ所持アイテム使用(3)／所持アイテム識別(4)／パーティ所持アイテム撤去(5)／パーティ所持アイテム売却(7)の時の処理
        if (optSW >= 3 && optSW <= 7)
        {
            // Field 0 of the record is the owner's affiliation ID and fields 1 to 6 are slot
            // member IDs; mode 0 hides nobody, so a 0 here only marks an empty slot.
            string[] buf0 = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(',');

            for (short ix0 = 1; ix0 < 7; ix0++)
            {
                // Stops at the first empty slot, so the rows after it keep their earlier text.
                if (buf0[ix0] == "0")
                { break; }
                short bPcID = short.Parse(buf0[ix0]);
                short bPCix = (short)Array.IndexOf(CDB.CDB01PC.ID, bPcID);
                short bUItmKBN = 0;
                string buf1 = CKansu.HaveItem2(bPcID, 3);
                // Pads with eight full-width spaces and keeps the first eight characters, so every
                // name takes the same width; longer names are cut.
                string bDsp = (CDB.CDB01PC.Name[bPCix] + "　　　　　　　　").Substring(0, 8);

                if (optSW == 6)
                {
                    // Only the magic mode (6) reads the target class, from the action table at
                    // wkMgcIx.
                    bUItmKBN = (short)UDB.UDB05Action.TaiKBN[wkMgcIx];          // 対象区分を再取得
                }

                // Modes 3, 5 and 7 append HaveItem2's text and tighten the line spacing; mode 6 is
                // left out here and handled below.
                if (optSW == 3 || optSW == 5 || optSW == 7)
                {
                    bDsp += buf1;
                    GameObject.Find(buf4[ix0]).guiText.lineSpacing = 0.65f;
                }

                if (optSW == 4)   // 所持アイテム識別の時の処理
                {
                    // 状態が正常なキャラのみの処理
                    short bJyotai = 0;
                    // Seven status flags are summed (Jty02 and Jty04 are not included); any
                    // nonzero total makes this member unable to identify.
                    bJyotai += (short)(CDB.CDB01PC.Jty01[bPCix] + CDB.CDB01PC.Jty03[bPCix] + CDB.CDB01PC.Jty05[bPCix]
                        + CDB.CDB01PC.Jty06[bPCix] + CDB.CDB01PC.Jty07[bPCix] + CDB.CDB01PC.Jty08[bPCix]
                        + CDB.CDB01PC.Jty09[bPCix]);
                    if (bJyotai >= 1)
                    { bDsp += "　　識別不可"; }
                    if (bJyotai == 0)
                    {
                        string[] buf5 = CKansu.ItemHosei(bPcID).Split(',');
                        string[] buf6 = CKansu.SzkClsHosei(bPcID).Split(',');
                        short bNanido = SikibetuNanido(wkUItmID);
                        // Same skill total as SikibetuSect uses before its roll. Example: field 13
                        // = 2, field 5 = 1, Int 12 gives 15; difficulty 20 then sends 5 to
                        // RateComp(2, 8, 5).
                        short bSikiVal = (short)(short.Parse(buf6[13]) + short.Parse(buf5[5]) + CDB.CDB01PC.Int[bPCix]);
                        short bSrcVal = (short)(bNanido - bSikiVal);
                        // KDBRateSW 1 shows a rate and 0 shows a plain marker; any other value
                        // adds nothing.
                        if (KDB.KDBRateSW == 1)
                        { bDsp += CRan.RateComp(2, 8, bSrcVal); }
                        if (KDB.KDBRateSW == 0)
                        { bDsp += "　　識別可　"; }
                    }
                }

                // Only for magic whose target class is 1; other magic rows show just the name.
                if (optSW == 6 && bUItmKBN == 1)   // 魔法一部 触媒指定アイテムの場合
                {
                    string bPcStr = CKansu.PcSzkClsStr(bPcID, 0);
                    string bHPMPStr = CKansu.PcHPMPStr(bPcID, CDB.CDB50ETC.SW[3]);
                    string bJyotaiStr = CKansu.PcJyotaiStr(bPcID);
                    string bRateSnd = "";
                    // Rate request is: spell ID, this member's ID, item owner ID, wkMgcKakuU[0],
                    // wkMgcKakuU[3], then an optional flag.
                    bRateSnd += wkMgcID + "," + buf0[ix0] + "," + UDB.Matagi.ItemShort[0] + ",";
                    bRateSnd += wkMgcKakuU[0] + "," + wkMgcKakuU[3];
                    // CtrlSW from 5 to 109 adds no flag, so the request then has five fields.
                    if (CtrlSW <= 4)
                    { bRateSnd += ",1"; }
                    if (CtrlSW >= 110)
                    { bRateSnd += ",0"; }
                    GameObject.Find("Script_Assist").SendMessage("SoseiRateDisp", bRateSnd);


                    // 能力変更魔法か否かで表示情報が違う
                    if (wkMgcID <= 98 || wkMgcID >= 101)
                    { bDsp += "[" + bJyotaiStr + "]" + '\n' + bPcStr + '\n' + bHPMPStr; }
                    if (wkMgcID >= 99 && wkMgcID <= 100)
                    { bDsp += "[" + bJyotaiStr + "]" + '\n' + bPcStr + '\n' + UDB.wkArea.wkAreaStr[0]; }
                    GameObject.Find(buf4[ix0]).guiText.lineSpacing = 0.65f;
                    UDB.wkArea.wkAreaStr[0] = string.Empty;
                }

                // 整形文字列表示
                GameObject.Find(buf4[ix0]).guiText.text = bDsp;

            }

            // アイテム所持者触媒アイテム識別／耐性識別／撤去／売却の場合
            if (optSW == 3)
            { buf0 = PartyMembers(UDB.Matagi.ItemShort[0], 2).Split(','); }
            if (optSW == 4)
            { buf0 = PartyMembers(UDB.Matagi.ItemShort[0], 1).Split(','); }
            if (optSW == 5)
            { buf0 = PartyMembers(UDB.Matagi.ItemShort[0], 3).Split(','); }
            if (optSW == 6)
            { buf0 = PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(','); }


            // Runs once, after all rows are written.
            ObjSet(16);
        }

    }

    // 所属しているパーティにいるメンバーIDを調べて、カンマ切り文字列で返す
    private string PartyMembers(short mPCID, short optSW)
    {
        // Item owner ID leads to its affiliation (SzkSW), and that affiliation is looked up as a
        // party ID to find the party row.
        short mPCix = (short)Array.IndexOf(CDB.CDB01PC.ID, mPCID);
        short mSzkID = CDB.CDB01PC.SzkSW[mPCix];
        short mPtix = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, mSzkID);
        short wk1 = 0;
        string mSndMsg = mSzkID + ",";
        string wkSttMsg = string.Empty;
        // 主人公番号を取得
        wkTnt2ID = CDB.CDB05Syozoku.Tanto2[mPtix];

        // パーティ内メンバーと、主人公の位置を特定する
        for (short ix0 = 0; ix0 < 6; ix0++)
        {
            short bPMix = 0;

            // PC01 to PC06 hold member IDs, not array indices; they are compared with IDs below.
            if (ix0 == 0)
            { bPMix = CDB.CDB05Syozoku.PC01[mPtix]; }
            if (ix0 == 1)
            { bPMix = CDB.CDB05Syozoku.PC02[mPtix]; }
            if (ix0 == 2)
            { bPMix = CDB.CDB05Syozoku.PC03[mPtix]; }
            if (ix0 == 3)
            { bPMix = CDB.CDB05Syozoku.PC04[mPtix]; }
            if (ix0 == 4)
            { bPMix = CDB.CDB05Syozoku.PC05[mPtix]; }
            if (ix0 == 5)
            { bPMix = CDB.CDB05Syozoku.PC06[mPtix]; }

            // Both slot numbers are 1-based and taken before any filter, so a hidden member still
            // sets them; they stay at their old value or 0 when the ID is not in the party.
            if (bPMix == wkTnt2ID)
            { wkTnt2Ps = (short)(ix0 + 1); }
            if (bPMix == mPCID)
            { wk1 = (short)(ix0 + 1); }

            // optSW==1 触媒識別依頼モードの場合は触媒所持不適なキャラは非表示にする
            if (optSW == 1 && bPMix > 0)
            {
                short fPCix = (short)Array.IndexOf(CDB.CDB01PC.ID, bPMix);
                short fJyotai = 0;
                fJyotai += (short)(CDB.CDB01PC.Jty01[fPCix] + CDB.CDB01PC.Jty03[fPCix]
                    + CDB.CDB01PC.Jty05[fPCix] + CDB.CDB01PC.Jty06[fPCix] + CDB.CDB01PC.Jty07[fPCix]
                    + CDB.CDB01PC.Jty08[fPCix] + CDB.CDB01PC.Jty09[fPCix]);
                if (fJyotai > 0)
                { bPMix = 0; }
            }

            // optSW==2 アイテム識別依頼モードの場合は識別アイテム(シナリオNo10以下)を所持しているキャラは非表示にする
            if (optSW == 2 && bPMix > 0 && bPMix != mPCID)
            {
                string[] fit1 = CKansu.HaveItem2(bPMix, 1).Split(',');

                if (short.Parse(fit1[0]) == 10)
                { bPMix = 0; }
            }

            // optSW==3 他人依頼モードの場合は依頼者を非表示にする
            if (optSW == 3 && bPMix > 0 && bPMix == wkMoraID)
            { bPMix = 0; }

            // A hidden member is written as 0, the same as an empty slot, so callers can't tell
            // the two apart.
            mSndMsg += bPMix + ",";

            // Slot flag 4 marks hidden or empty slots and 0 marks shown ones.
            if (bPMix == 0)
            { wkWatSW[ix0] = 4; }
            if (bPMix != 0)
            { wkWatSW[ix0] = 0; }

            // 文字列作成
            if (bPMix == 0)
            { wkSttMsg = "　" + wkSttMsg; }
            else if (bPMix != mPCID)
            { wkSttMsg += "□"; }
            else if (bPMix == mPCID)
            { wkSttMsg += "■"; }
        }

        // The neighbour searches use the unfiltered slots, so a member hidden by the mode can
        // still be returned as a neighbour.
        short wkLI1 = 0;    // 左隣のキャラID格納用
        short ww2 = wk1;

        // 左隣のキャラIDを取得
        while (true)
        {
            // Walks left with wrap-around from slot 1 to slot 6; if the owner's slot is 0, the
            // search starts at slot 6.
            ww2--;
            if (ww2 < 1)
            { ww2 = 6; }

            if (ww2 == 1)
            { wkLI1 = CDB.CDB05Syozoku.PC01[mPtix]; }
            if (ww2 == 2)
            { wkLI1 = CDB.CDB05Syozoku.PC02[mPtix]; }
            if (ww2 == 3)
            { wkLI1 = CDB.CDB05Syozoku.PC03[mPtix]; }
            if (ww2 == 4)
            { wkLI1 = CDB.CDB05Syozoku.PC04[mPtix]; }
            if (ww2 == 5)
            { wkLI1 = CDB.CDB05Syozoku.PC05[mPtix]; }
            if (ww2 == 6)
            { wkLI1 = CDB.CDB05Syozoku.PC06[mPtix]; }

            // The search ends only at an occupied slot; with one member in the party, both
            // neighbours are that member.
            if (wkLI1 != 0)
            { break; }
        }

        short wkRI1 = 0;    // 右隣のキャラID格納用
        short ww3 = wk1;

        // 右隣のキャラIDを取得
        while (true)
        {
            // Walks right with wrap-around from 6 to 1; if the owner's slot is 0, the search
            // starts at slot 1.
            ww3++;
            if (ww3 > 6)
            { ww3 = 1; }

            if (ww3 == 1)
            { wkRI1 = CDB.CDB05Syozoku.PC01[mPtix]; }
            if (ww3 == 2)
            { wkRI1 = CDB.CDB05Syozoku.PC02[mPtix]; }
            if (ww3 == 3)
            { wkRI1 = CDB.CDB05Syozoku.PC03[mPtix]; }
            if (ww3 == 4)
            { wkRI1 = CDB.CDB05Syozoku.PC04[mPtix]; }
            if (ww3 == 5)
            { wkRI1 = CDB.CDB05Syozoku.PC05[mPtix]; }
            if (ww3 == 6)
            { wkRI1 = CDB.CDB05Syozoku.PC06[mPtix]; }

            if (wkRI1 != 0)
            { break; }
        }

        // The owner slot is written as found in the raw slots, even in modes that hide the owner.
        mSndMsg += wk1 + "," + wkSttMsg + "," + wkLI1 + "," + wkRI1 + ",";

        return mSndMsg;
    }

    // 識別対象アイテム一覧・魔法一覧を表示するための準備
    private void ItiranHyouReady(short optsw, string SndMsg)
    {
        // Guiオブジェクト配置確認と変更
        GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)3);     // 読込(確認)ボタン
        GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)5);     // 初期化(初期)不要
        GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)6);     // 識別自動追加ボタン
        GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);     // 戻る(精錬)ボタン
        GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);    // 各職業の識別ランク

        // These setup calls come before the list object is built and filled.
        CPositionSet.KeyImageDepth(10);
        ButtonSLDPosSet();

        // Magic lists use layout 3 or 4 depending on KDBMgcDisp; item identification always uses
        // 4.
        if (optsw == 1 && KDB.KDBMgcDisp == 0)
        { GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)4); }
        if (optsw == 1 && KDB.KDBMgcDisp >= 1)
        { GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)3); }
        if (optsw == 2)
        { GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)4); }

        // SndMsg is passed on unchanged as the list content.
        GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", SndMsg);

        // カーソルを移動させる
        Vector3 bPos340 = GameObject.Find("Cursor340").transform.position;

        // レイヤが固定っぽいので仕方ないので処理加筆
        GameObject.Find("Gui05HP").guiText.pixelOffset = new Vector2(-99, -99);
        // Both labels are moved to offset (-99, -99) instead of being hidden.
        GameObject.Find("Gui06MP").guiText.pixelOffset = new Vector2(-99, -99);

        GameObject.Find("Cursor290").transform.position = new Vector3(-150, 152, -110);
        GameObject.Find("Cursor29w").transform.position = new Vector3(-145, 130, 100);
        GameObject.Find("Cursor190").transform.position = new Vector3(-190, -267, 100);
        // Cursor340 keeps the x and y read after the list was built; only its z becomes 100.
        GameObject.Find("Cursor340").transform.position = new Vector3(bPos340.x, bPos340.y, 100);

        GameObject.Find("StaMgcWk").transform.position
            = new Vector3(0, 0, 100);

        // Default title setup: StaMgcTtlWk at z -101 on layer 10 and StaMgcTtlWk230 at z 100 on
        // layer 0. Mode 2 keeps it and does not change the title text.
        GameObject.Find("StaMgcTtlWk").transform.position
            = new Vector3(0, 295, -101);
        GameObject.Find("StaMgcTtlWk230").transform.position
            = new Vector3(0, 295, 100);
        GameObject.Find("StaMgcTtlWk230").layer = 0;
        GameObject.Find("StaMgcTtlWk").layer = 10;
        GameObject.Find("Gui00Title").layer = 10;
        GameObject.Find("Cursor290").layer = 9;
        GameObject.Find("Cursor190").layer = 10;
        GameObject.Find("Cursor29w").layer = 0;

        // Sort order 0 sets the magic-type title and repeats the default arrangement.
        if (optsw == 1 && KDB.KDBMgcSort == 0)
        {
            GameObject.Find("Gui00Title").guiText.text
                = CKansu.HojoMeisyo(8, MgSyubetu);
            GameObject.Find("StaMgcTtlWk").transform.position
                = new Vector3(0, 295, -101);
            GameObject.Find("StaMgcTtlWk230").transform.position
                = new Vector3(0, 295, 100);
            GameObject.Find("StaMgcTtlWk").layer = 10;
            GameObject.Find("StaMgcTtlWk230").layer = 0;
        }
        // Sort order 1 adds a user-order suffix and swaps the two title objects' z values and
        // layers.
        if (optsw == 1 && KDB.KDBMgcSort == 1)
        {
            GameObject.Find("Gui00Title").guiText.text
                = CKansu.HojoMeisyo(8, MgSyubetu) + "(ユーザ表示順)";
            GameObject.Find("StaMgcTtlWk").transform.position
                = new Vector3(0, 295, 100);
            GameObject.Find("StaMgcTtlWk230").transform.position
                = new Vector3(0, 295, -101);
            GameObject.Find("StaMgcTtlWk").layer = 0;
            GameObject.Find("StaMgcTtlWk230").layer = 10;
        }

    }

    // パーティ全員の所持アイテムを自動識別する
    private short SikibetuAutoSect()
    {
        // Row count of the holding table; the scans below also stop early at an ID of 0 or less.
        short CC1 = (short)CDB.CDB02SyojiItem.ID.Length;
        // SW[3] is looked up as a party ID here.
        short wkPcID = CDB.CDB50ETC.SW[3];
        short iPTix = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wkPcID);
        // The party's Tanto2 member makes every attempt, whoever holds the item, and takes any
        // fear result.
        short iTanto2 = CDB.CDB05Syozoku.Tanto2[iPTix];
        short iT2ix = (short)Array.IndexOf(CDB.CDB01PC.ID, iTanto2);
        short wkItmID = 0;
        short wkScPos = 0;
        short wkRsw = 0;
        // 21 is returned after a normal finish and 22 after a fear result.
        short iRzSW = 21;
        // Record arrays are recreated on each call with room for 70 attempts; zSkTbIx -1 means
        // nothing was recorded.
        zSkPCID = new short[70];
        zSkItID = new short[70];
        zSkRzSW = new short[70];
        zSkTbIx = -1;

        // 主人公と仲間6人の分だけ、ループさせる (仲間上限は6人)
        for (short ix0 = 0; ix0 < 6; ix0++)
        {
            short bPC = 0;

            // Setにより各PCIDを取得する
            if (ix0 == 0)
            { bPC = CDB.CDB05Syozoku.PC01[iPTix]; }
            if (ix0 == 1)
            { bPC = CDB.CDB05Syozoku.PC02[iPTix]; }
            if (ix0 == 2)
            { bPC = CDB.CDB05Syozoku.PC03[iPTix]; }
            if (ix0 == 3)
            { bPC = CDB.CDB05Syozoku.PC04[iPTix]; }
            if (ix0 == 4)
            { bPC = CDB.CDB05Syozoku.PC05[iPTix]; }
            if (ix0 == 5)
            { bPC = CDB.CDB05Syozoku.PC06[iPTix]; }

            // Stops at the first empty slot.
            if (bPC == 0)
            { break; }
            // Stops before the next member once fear has happened, though the material step below
            // still runs for the member where it happened.
            if (iRzSW == 22)
            { break; }

            // SyojiItem（表示所持アイテムIDマスタ）を先頭から検索する。
            for (short ix1 = 0; ix1 < CC1; ix1++)
            {
                // A row with ID 0 or less ends the table.
                if (CDB.CDB02SyojiItem.ID[ix1] <= 0)
                { break; }
                // Only rows of this member with Siki 0 are tried.
                if (CDB.CDB02SyojiItem.ID[ix1] == bPC && CDB.CDB02SyojiItem.Siki[ix1] == 0)
                {                       // 所持者とIDが一致し、Siki=0の行はアイテムを所持している

                    // 行内容を控えておく
                    wkItmID = CDB.CDB02SyojiItem.ItemID[ix1];
                    wkScPos = SikibetuSect(wkItmID, iTanto2);
                    
                    // Each attempt is recorded as holder, item and result, in that order.
                    zSkTbIx++;
                    zSkPCID[zSkTbIx] = bPC;
                    zSkItID[zSkTbIx] = wkItmID;
                    zSkRzSW[zSkTbIx] = wkScPos;

                    if (UDB.DebugSW)
                    { print("所持者:" + bPC + " 対象アイテム:" + wkItmID + " 結果:" + wkScPos); }
                    // 恐怖した場合
                    if (wkScPos >= 1)
                    {
                        // A result of 1 or more is stored as the Tanto2 member's Jty03 status, and
                        // the rest of this member's items are skipped.
                        CDB.CDB01PC.Jty03[iT2ix] = wkScPos;
                        iRzSW = 22;
                        break;
                    }
                    // 識別成功の場合
                    else if (wkScPos == 0)
                    {
                        // Success marks this row as identified; a result of -1 leaves Siki at 0,
                        // so the item can be tried again later.
                        CDB.CDB02SyojiItem.Siki[ix1] = 1;
                    }
                }
            }

            // 素材自動登録有効ならば
            if (KDB.SozaiAuto == 1)
            {
                // 対象PCが所持する、既に識別完了した素材を登録する処理
                for (short ix1 = 0; ix1 < CC1; ix1++)
                {
                    if (CDB.CDB02SyojiItem.ID[ix1] <= 0)
                    { break; }
                    if (CDB.CDB02SyojiItem.ID[ix1] == bPC && CDB.CDB02SyojiItem.Siki[ix1] == 1)
                    {
                        wkItmID = CDB.CDB02SyojiItem.ItemID[ix1];
                        wkRsw = CDB.CDB02SyojiItem.Pos[ix1];
                        // Only IDs 4000 to 4999 are moved: each is inserted into CDB06, deleted
                        // from the holder's rows by position, then sorted and saved.
                        if (wkItmID >= 4000 && wkItmID <= 4999)
                        {
                            CDBSort.CDB06Insert(wkItmID);
                            CDBSort.CDB02DeleteKobetu(bPC, wkRsw);
                            CPositionSet.ManualSaveSort("2,6");
                            // Steps back one so the same index is checked again on the next pass,
                            // in case the delete moved later rows up.
                            ix1 = (short)(ix1 - 1);
                        }
                    }
                }
            }
        }
        // The caller can tell a fear stop (22) from a normal finish (21).
        return iRzSW;
    }
    // 識別の結果画面を作る部分
    private string SikibetuAutoStr()
    {
        string mStr = string.Empty;
        short wkPcID = CDB.CDB50ETC.SW[3];
        short iPTix = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wkPcID);
        short iTanto2 = CDB.CDB05Syozoku.Tanto2[iPTix];
        short iT2ix = (short)Array.IndexOf(CDB.CDB01PC.ID, iTanto2);
        // Only the last recorded attempt is reported, so at least one attempt must have been
        // recorded before this runs.
        short wkPcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, zSkPCID[zSkTbIx]);   // 所持者IDを特定して配列位置をセット
        short wkItmIx = -1;

        // A failed last attempt (-1) also gets the "all identified" header; only a fear result
        // changes the header.
        if (zSkRzSW[zSkTbIx] <= 0)
        { mStr = "＊全識別をしました＊" + '\n' + '\n'; }
        if (zSkRzSW[zSkTbIx] >= 1)
        { mStr = "＊識別中に" + CDB.CDB01PC.Name[iT2ix] + "が恐怖しました＊" + '\n' + '\n'; }

        mStr += "所持者：" + CDB.CDB01PC.Name[wkPcIx] + '\n' + '\n';

        // Picks the name table by ID range; IDs below 2000 add no item line.
        if (zSkItID[zSkTbIx] >= 2000 && zSkItID[zSkTbIx] <= 2999)
        {
            wkItmIx = (short)Array.IndexOf(UDB.UDB06Buki.ID, zSkItID[zSkTbIx]);
            if (zSkRzSW[zSkTbIx] == 0)
            { mStr += UDB.UDB06Buki.FName[wkItmIx] + " → " + UDB.UDB06Buki.KName[wkItmIx]; }
            if (zSkRzSW[zSkTbIx] <= -1)
            { mStr += UDB.UDB06Buki.FName[wkItmIx] + " → 識別失敗"; }
            if (zSkRzSW[zSkTbIx] >= 1)
            { mStr += UDB.UDB06Buki.FName[wkItmIx] + " → 恐怖しました"; }
        }

        if (zSkItID[zSkTbIx] >= 3000 && zSkItID[zSkTbIx] <= 3999)
        {
            wkItmIx = (short)Array.IndexOf(UDB.UDB07Bougu.ID, zSkItID[zSkTbIx]);
            if (zSkRzSW[zSkTbIx] == 0)
            { mStr += UDB.UDB07Bougu.FName[wkItmIx] + " → " + UDB.UDB07Bougu.KName[wkItmIx]; }
            if (zSkRzSW[zSkTbIx] <= -1)
            { mStr += UDB.UDB07Bougu.FName[wkItmIx] + " → 識別失敗"; }
            if (zSkRzSW[zSkTbIx] >= 1)
            { mStr += UDB.UDB07Bougu.FName[wkItmIx] + " → 恐怖しました"; }
        }

        if (zSkItID[zSkTbIx] >= 4000 && zSkItID[zSkTbIx] <= 4999)
        {
            wkItmIx = (short)Array.IndexOf(UDB.UDB08Sozai.ID, zSkItID[zSkTbIx]);
            if (zSkRzSW[zSkTbIx] == 0)
            { mStr += UDB.UDB08Sozai.FName[wkItmIx] + " → " + UDB.UDB08Sozai.KName[wkItmIx]; }
            if (zSkRzSW[zSkTbIx] <= -1)
            { mStr += UDB.UDB08Sozai.FName[wkItmIx] + " → 識別失敗"; }
            if (zSkRzSW[zSkTbIx] >= 1)
            { mStr += UDB.UDB08Sozai.FName[wkItmIx] + " → 恐怖しました"; }
        }

        if (zSkItID[zSkTbIx] >= 5000 && zSkItID[zSkTbIx] <= 5999)
        {
            wkItmIx = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, zSkItID[zSkTbIx]);
            if (zSkRzSW[zSkTbIx] == 0)
            { mStr += UDB.UDB09Jumonsyo.FName[wkItmIx] + " → " + UDB.UDB09Jumonsyo.KName[wkItmIx]; }
            if (zSkRzSW[zSkTbIx] <= -1)
            { mStr += UDB.UDB09Jumonsyo.FName[wkItmIx] + " → 識別失敗"; }
            if (zSkRzSW[zSkTbIx] >= 1)
            { mStr += UDB.UDB09Jumonsyo.FName[wkItmIx] + " → 恐怖しました"; }
        }

        if (zSkItID[zSkTbIx] >= 6000 && zSkItID[zSkTbIx] <= 6999)
        {
            wkItmIx = (short)Array.IndexOf(UDB.UDB10Item.ID, zSkItID[zSkTbIx]);
            if (zSkRzSW[zSkTbIx] == 0)
            { mStr += UDB.UDB10Item.FName[wkItmIx] + " → " + UDB.UDB10Item.KName[wkItmIx]; }
            if (zSkRzSW[zSkTbIx] <= -1)
            { mStr += UDB.UDB10Item.FName[wkItmIx] + " → 識別失敗"; }
            if (zSkRzSW[zSkTbIx] >= 1)
            { mStr += UDB.UDB10Item.FName[wkItmIx] + " → 恐怖しました"; }
        }

        return mStr;
    }

    // アイテム識別のサブ処理
    private short SikibetuSect(short sbItmID, short sbPcID)
    {
        short mPCix = (short)Array.IndexOf(CDB.CDB01PC.ID, sbPcID);
        short mNanido = SikibetuNanido(sbItmID);
        short mKisai;
        string[] bHosei = CKansu.ItemHosei(sbPcID).Split(',');
        string[] bHosei2 = CKansu.SzkClsHosei(sbPcID).Split(',');
        // Base value is field 13 of SzkClsHosei, plus field 5 of ItemHosei, plus Int; ObjTextUpd
        // shows the same sum.
        short bRakuX = (short)(short.Parse(bHosei2[13]) + short.Parse(bHosei[5]) + CDB.CDB01PC.Int[mPCix]);

        short mKekka = 0;

        // A value below difficulty minus 10 causes fear.
        mKisai = (short)(mNanido - 10);

        // Skill 21 at level 1 or more adds 5 after the roll.
        short bSkill = CKansu2.SkillCheckPC(sbPcID, 21, 1);

        // The roll result is read back from CRan.RRan and added.
        CRan.CreDice(2, 8);
        bRakuX = (short)(bRakuX + CRan.RRan);

        if (bSkill >= 1)
        { bRakuX = (short)(bRakuX + 5); }

        // A roll of exactly 2 forces the value just below the fear threshold, and exactly 16
        // forces success, whatever the bonuses.
        if (CRan.RRan == 2)
        { bRakuX = (short)(mKisai - 1); }

        if (CRan.RRan == 16)
        { bRakuX = 9999; }

        // Example: difficulty 20 gives threshold 10. A value of 15 fails (-1) without fear, 8
        // causes fear, and 20 or more succeeds.
        if (bRakuX < mNanido)
        { mKekka = -1; }
        // Field 36 of ItemHosei equal to 1 blocks fear, so the attempt only fails. Otherwise a
        // second roll plus 10 becomes the result and the Jty03 status.
        if (bRakuX < mKisai && short.Parse(bHosei[36]) != 1)
        {
            CRan.CreDice(2, 8);
            // The result is always at least 1 here, which is why callers treat 1 or more as fear.
            mKekka = (short)(CRan.RRan + 10);
            CDB.CDB01PC.Jty03[mPCix] = mKekka;
        }
        // Success marks rows that match the owner in ItemShort[0], the slot in wkSjPos and the
        // item in wkUItmID, not the sbItmID passed in.
        if (bRakuX >= mNanido && mKekka == 0)
        {
            short bMtIID = UDB.Matagi.ItemShort[0];
            short fSRecC = (short)CDB.CDB02SyojiItem.ID.Length;

            for (short ix0 = 0; ix0 < fSRecC; ix0++)
            {
                if (bMtIID == CDB.CDB02SyojiItem.ID[ix0] && wkSjPos == CDB.CDB02SyojiItem.Pos[ix0]
                    && wkUItmID == CDB.CDB02SyojiItem.ItemID[ix0])
                {
                    CDB.CDB02SyojiItem.Siki[ix0] = 1;
                }
            }
        }

        // Returns -1 for failure, 0 for success, or the fear value.
        return mKekka;
    }

    // アイテムIDから識別の難易度を取得する処理
    private short SikibetuNanido(short sbItmID)
    {
        short mNanido = 0;
        short wk0 = 0;

        // The weapon table covers IDs from 0 to 2999 here; IDs outside 0 to 6999 return difficulty
        // 0.
        if (sbItmID >= 0 && sbItmID <= 2999)
        {
            wk0 = (short)Array.IndexOf(UDB.UDB06Buki.ID, sbItmID);
            mNanido = (short)UDB.UDB06Buki.Sikibet[wk0];
        }
        if (sbItmID >= 3000 && sbItmID <= 3999)
        {
            wk0 = (short)Array.IndexOf(UDB.UDB07Bougu.ID, sbItmID);
            mNanido = (short)UDB.UDB07Bougu.Sikibet[wk0];
        }
        if (sbItmID >= 4000 && sbItmID <= 4999)
        {
            wk0 = (short)Array.IndexOf(UDB.UDB08Sozai.ID, sbItmID);
            mNanido = (short)UDB.UDB08Sozai.Sikibet[wk0];
        }
        if (sbItmID >= 5000 && sbItmID <= 5999)
        {
            wk0 = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, sbItmID);
            mNanido = (short)UDB.UDB09Jumonsyo.Sikibet[wk0];
        }
        if (sbItmID >= 6000 && sbItmID <= 6999)
        {
            wk0 = (short)Array.IndexOf(UDB.UDB10Item.ID, sbItmID);
            mNanido = (short)UDB.UDB10Item.Sikibet[wk0];
        }

        return mNanido;
    }

    // 魔法選択時の変数群をクリアにする処理
    private void MagicHensuClear()
    {
        // Clears the first three work integers and all magic-selection state, so the next spell
        // choice starts from zero.
        UDB.wkArea.wkAreaInt[0] = 0;
        UDB.wkArea.wkAreaInt[1] = 0;
        UDB.wkArea.wkAreaInt[2] = 0;
        wkMgcSel = 0;
        wkMgcID = 0;
        wkMgcIx = 0;
        wkActIx = 0;
        // Arrays are replaced with new zeroed ones of length 4, 4 and 3.
        wkMgcKaku = new short[4];
        wkMgcKakuU = new short[4];
        wkWarpMv = new short[3];
        wkMgcStr1 = string.Empty;
        wkMgcStr2 = string.Empty;
        MgHenPos1 = 0;
        MgHenPos2 = 0;
        ErrorSW = 0;
        EnterSW = 0;
        EnterCnt = 0;
    }

    // GUI配置 (画面切り替えで使う文のみ) 下タブ用ボタンも対応する
    private void ButtonSetItiran()
    {
        // wkAreaStrの整形、各変数に格納 //////////////////////////////

        string[] buf0 = UDB.wkArea.wkAreaStr[0].Split(',');
        // wkAreaStr[0] needs at least 40 comma fields (only 24 to 39 are read) and wkAreaStr[1]
        // needs at least 40; float.Parse uses the current culture.
        string[] buf1 = UDB.wkArea.wkAreaStr[1].Split(',');

        // Each group of four floats fills one button array.
        BLstRt[0] = float.Parse(buf0[24]);
        BLstRt[1] = float.Parse(buf0[25]);
        BLstRt[2] = float.Parse(buf0[26]);
        BLstRt[3] = float.Parse(buf0[27]);
        BLstS1[0] = float.Parse(buf0[28]);
        BLstS1[1] = float.Parse(buf0[29]);
        BLstS1[2] = float.Parse(buf0[30]);
        BLstS1[3] = float.Parse(buf0[31]);
        BLstS2[0] = float.Parse(buf0[32]);
        BLstS2[1] = float.Parse(buf0[33]);
        BLstS2[2] = float.Parse(buf0[34]);
        BLstS2[3] = float.Parse(buf0[35]);
        BLstS3[0] = float.Parse(buf0[36]);
        BLstS3[1] = float.Parse(buf0[37]);
        BLstS3[2] = float.Parse(buf0[38]);
        BLstS3[3] = float.Parse(buf0[39]);
        // Each filled array is passed to GUIButtonPositionSetting with mode 0.
        CPositionSet.GUIButtonPositionSetting(BLstRt, 0);
        CPositionSet.GUIButtonPositionSetting(BLstS1, 0);
        CPositionSet.GUIButtonPositionSetting(BLstS2, 0);
        CPositionSet.GUIButtonPositionSetting(BLstS3, 0);

        // The ten side buttons take fields 0 to 39 of wkAreaStr[1], four each, in L/R pairs for 1
        // to 5.
        BLsb1L[0] = float.Parse(buf1[0]);
        BLsb1L[1] = float.Parse(buf1[1]);
        BLsb1L[2] = float.Parse(buf1[2]);
        BLsb1L[3] = float.Parse(buf1[3]);
        BLsb1R[0] = float.Parse(buf1[4]);
        BLsb1R[1] = float.Parse(buf1[5]);
        BLsb1R[2] = float.Parse(buf1[6]);
        BLsb1R[3] = float.Parse(buf1[7]);
        BLsb2L[0] = float.Parse(buf1[8]);
        BLsb2L[1] = float.Parse(buf1[9]);
        BLsb2L[2] = float.Parse(buf1[10]);
        BLsb2L[3] = float.Parse(buf1[11]);
        BLsb2R[0] = float.Parse(buf1[12]);
        BLsb2R[1] = float.Parse(buf1[13]);
        BLsb2R[2] = float.Parse(buf1[14]);
        BLsb2R[3] = float.Parse(buf1[15]);
        BLsb3L[0] = float.Parse(buf1[16]);
        BLsb3L[1] = float.Parse(buf1[17]);
        BLsb3L[2] = float.Parse(buf1[18]);
        BLsb3L[3] = float.Parse(buf1[19]);
        BLsb3R[0] = float.Parse(buf1[20]);
        BLsb3R[1] = float.Parse(buf1[21]);
        BLsb3R[2] = float.Parse(buf1[22]);
        BLsb3R[3] = float.Parse(buf1[23]);
        BLsb4L[0] = float.Parse(buf1[24]);
        BLsb4L[1] = float.Parse(buf1[25]);
        BLsb4L[2] = float.Parse(buf1[26]);
        BLsb4L[3] = float.Parse(buf1[27]);
        BLsb4R[0] = float.Parse(buf1[28]);
        BLsb4R[1] = float.Parse(buf1[29]);
        BLsb4R[2] = float.Parse(buf1[30]);
        BLsb4R[3] = float.Parse(buf1[31]);
        BLsb5L[0] = float.Parse(buf1[32]);
        BLsb5L[1] = float.Parse(buf1[33]);
        BLsb5L[2] = float.Parse(buf1[34]);
        BLsb5L[3] = float.Parse(buf1[35]);
        BLsb5R[0] = float.Parse(buf1[36]);
        BLsb5R[1] = float.Parse(buf1[37]);
        BLsb5R[2] = float.Parse(buf1[38]);
        BLsb5R[3] = float.Parse(buf1[39]);

        CPositionSet.GUIButtonPositionSetting(BLsb1L, 0);
        CPositionSet.GUIButtonPositionSetting(BLsb1R, 0);
        CPositionSet.GUIButtonPositionSetting(BLsb2L, 0);
        CPositionSet.GUIButtonPositionSetting(BLsb2R, 0);
        CPositionSet.GUIButtonPositionSetting(BLsb3L, 0);
        CPositionSet.GUIButtonPositionSetting(BLsb3R, 0);
        CPositionSet.GUIButtonPositionSetting(BLsb4L, 0);
        CPositionSet.GUIButtonPositionSetting(BLsb4R, 0);
        CPositionSet.GUIButtonPositionSetting(BLsb5L, 0);
        CPositionSet.GUIButtonPositionSetting(BLsb5R, 0);
        // Clears the shared buffer slots 0 to 3 after use, so later readers don't parse stale
        // layout data.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
        UDB.wkArea.wkAreaStr[2] = string.Empty;
        UDB.wkArea.wkAreaStr[3] = string.Empty;

    }

}
