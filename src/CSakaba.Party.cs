/*
 * Builds, edits, restores and deletes parties stored as rows of CDB.CDB05Syozoku, and keeps each
 * member's party link in CDB.CDB01PC.SzkSW in step with those rows. Edits go through two sets of
 * class fields: Sk* is the working copy that member additions change, and Sb* is a snapshot of a
 * stored row. InsCDB05NowData fills both sets from a stored row, and InsCDB05Fukugen writes the
 * Sb* set back. InsCDB05PtCreate1 and InsCDB05PtCreate2 rely on SkPTID and SkPTIx, which
 * InsCDB05PtCheck sets; CDB01SzkSWDelete unlinks the working members and drops the row instead.
 * ItiranHyouReady and ItiranHyouDelete are a pair that move the list overlay's objects, layers and
 * cursors forward and back, and ObjVisible parks groups of GUI texts for each screen mode.
 */
using UnityEngine;
using System;

public partial class CSakaba : MonoBehaviour {

    /// <summary>
    /// Removes every line feed from wkNameArea and sets wkNamePushE to 1 if at least one was found;
    /// the other characters keep their order. Example: "Ab\nc" becomes "Abc" with wkNamePushE 1.
    /// This method only sets the flag and never clears it.
    /// </summary>
    private void EnterHanbetu(){
        string SetYour = "";

        int JadgVl;
        int NameLenB = wkNameArea.Length;
        for(var i=0;i<NameLenB;i++){
            string wkTskStr = wkNameArea.Substring(i, 1);
            char chrPrx = wkTskStr[0];
            // JadgVl is the character's UTF-16 code; only 10 (line feed) is dropped, so a carriage
            // return (13) stays in the name.
            JadgVl = chrPrx;
            if(JadgVl == 10){
                wkNamePushE = 1;  // 入力エンターのみ
            }
            if(JadgVl != 10){
                SetYour = SetYour + wkTskStr;
            }
        }
        // Empty input leaves wkNameArea empty and the flag unchanged.
        wkNameArea = SetYour;
    }

    /// <summary>
    /// Zeroes the working (Sk*) and backup (Sb*) party fields and empties the working name, so a
    /// new party starts with six empty slots; a slot value of 0 means no member throughout this
    /// class.
    /// </summary>
    private void InsCDB05AreaFormat(){
        SkPTID = 0;
        SbTanto1 = 0;
        SkPTIx = 0;
        SbTanto2 = 0;
        SkPC01 = 0;
        SbPC01 = 0;
        SkPC02 = 0;
        SbPC02 = 0;
        SkPC03 = 0;
        SbPC03 = 0;
        SkPC04 = 0;
        SbPC04 = 0;
        SkPC05 = 0;
        SbPC05 = 0;
        SkPC06 = 0;
        SbPC06 = 0;
        SkPC01FB = 0;
        SbPC01FB = 0;
        SkPC02FB = 0;
        SbPC02FB = 0;
        SkPC03FB = 0;
        SbPC03FB = 0;
        SkPC04FB = 0;
        SbPC04FB = 0;
        SkPC05FB = 0;
        SbPC05FB = 0;
        SkPC06FB = 0;
        SbPC06FB = 0;
        SkPTSeik = 0;
        SbPTSeik = 0;
        SkPTName = "";
    }
    /// <summary>
    /// Loads the party whose PTID equals CDB.CDB50ETC.SW[3] into both the working Sk* fields and
    /// the backup Sb* fields. That ID must exist, since IndexOf returns -1 otherwise and the first
    /// array read throws. Tanto1 and Tanto2 go only into the backup set, the name only into the
    /// working set.
    /// </summary>
    private void InsCDB05NowData(){
        SkPTIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
        SkPTID = CDB.CDB05Syozoku.PTID[SkPTIx];
        SkPC01 = CDB.CDB05Syozoku.PC01[SkPTIx];
        SkPC01FB = CDB.CDB05Syozoku.PC01FB[SkPTIx];
        SkPC02 = CDB.CDB05Syozoku.PC02[SkPTIx];
        SkPC02FB = CDB.CDB05Syozoku.PC02FB[SkPTIx];
        SkPC03 = CDB.CDB05Syozoku.PC03[SkPTIx];
        SkPC03FB = CDB.CDB05Syozoku.PC03FB[SkPTIx];
        SkPC04 = CDB.CDB05Syozoku.PC04[SkPTIx];
        SkPC04FB = CDB.CDB05Syozoku.PC04FB[SkPTIx];
        SkPC05 = CDB.CDB05Syozoku.PC05[SkPTIx];
        SkPC05FB = CDB.CDB05Syozoku.PC05FB[SkPTIx];
        SkPC06 = CDB.CDB05Syozoku.PC06[SkPTIx];
        SkPC06FB = CDB.CDB05Syozoku.PC06FB[SkPTIx];
        SkPTSeik = CDB.CDB05Syozoku.PTSeikak[SkPTIx];
        SbPC01 = CDB.CDB05Syozoku.PC01[SkPTIx];
        SbPC01FB = CDB.CDB05Syozoku.PC01FB[SkPTIx];
        SbPC02 = CDB.CDB05Syozoku.PC02[SkPTIx];
        SbPC02FB = CDB.CDB05Syozoku.PC02FB[SkPTIx];
        SbPC03 = CDB.CDB05Syozoku.PC03[SkPTIx];
        SbPC03FB = CDB.CDB05Syozoku.PC03FB[SkPTIx];
        SbPC04 = CDB.CDB05Syozoku.PC04[SkPTIx];
        SbPC04FB = CDB.CDB05Syozoku.PC04FB[SkPTIx];
        SbPC05 = CDB.CDB05Syozoku.PC05[SkPTIx];
        SbPC05FB = CDB.CDB05Syozoku.PC05FB[SkPTIx];
        SbPC06 = CDB.CDB05Syozoku.PC06[SkPTIx];
        SbPC06FB = CDB.CDB05Syozoku.PC06FB[SkPTIx];
        SbTanto1 = CDB.CDB05Syozoku.Tanto1[SkPTIx];
        SbTanto2 = CDB.CDB05Syozoku.Tanto2[SkPTIx];
        SbPTSeik = CDB.CDB05Syozoku.PTSeikak[SkPTIx];
        SkPTName = CDB.CDB05Syozoku.PTName[SkPTIx];
    }
    /// <summary>
    /// Writes the backup Sb* values back into row SkPTIx and rebuilds the SzkSW links: first every
    /// member in the working slots is unlinked (0), then every backup member is linked to the row's
    /// PTID. This order matters: with working members {5, 8} and backup {5}, member 5 ends up
    /// linked and member 8 ends at 0.
    /// </summary>
    private void InsCDB05Fukugen(){
        short wkid = 0;
        short SkIdx = 0;
        // Local copy read from the stored row; it hides the SkPTID field inside this method.
        short SkPTID;
        SkPTID = CDB.CDB05Syozoku.PTID[SkPTIx];
        for(int i = 0;i < 6; i++){
            if(i == 0){
                wkid = SkPC01;
            }else if(i == 1){
                wkid = SkPC02;
            }else if(i == 2){
                wkid = SkPC03;
            }else if(i == 3){
                wkid = SkPC04;
            }else if(i == 4){
                wkid = SkPC05;
            }else if(i == 5){
                wkid = SkPC06;
            }
            // Empty slots (0) are skipped; each non-empty ID must exist in CDB01PC.ID, or
            // IndexOf's -1 makes the write throw.
            if(wkid > 0){
                SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, wkid);
                CDB.CDB01PC.SzkSW[SkIdx] = 0;
            }
        }
        CDB.CDB05Syozoku.PC01[SkPTIx] = SbPC01;
        CDB.CDB05Syozoku.PC01FB[SkPTIx] = SbPC01FB;
        CDB.CDB05Syozoku.PC02[SkPTIx] = SbPC02;
        CDB.CDB05Syozoku.PC02FB[SkPTIx] = SbPC02FB;
        CDB.CDB05Syozoku.PC03[SkPTIx] = SbPC03;
        CDB.CDB05Syozoku.PC03FB[SkPTIx] = SbPC03FB;
        CDB.CDB05Syozoku.PC04[SkPTIx] = SbPC04;
        CDB.CDB05Syozoku.PC04FB[SkPTIx] = SbPC04FB;
        CDB.CDB05Syozoku.PC05[SkPTIx] = SbPC05;
        CDB.CDB05Syozoku.PC05FB[SkPTIx] = SbPC05FB;
        CDB.CDB05Syozoku.PC06[SkPTIx] = SbPC06;
        CDB.CDB05Syozoku.PC06FB[SkPTIx] = SbPC06FB;
        CDB.CDB05Syozoku.Tanto1[SkPTIx] = SbTanto1;
        CDB.CDB05Syozoku.Tanto2[SkPTIx] = SbTanto2;
        CDB.CDB05Syozoku.PTSeikak[SkPTIx] = SbPTSeik;
        if(SbPC01 > 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SbPC01);
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SbPC02 > 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SbPC02);
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SbPC03 > 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SbPC03);
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SbPC04 > 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SbPC04);
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SbPC05 > 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SbPC05);
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SbPC06 > 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SbPC06);
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        // ManualSaveSort is called with "1,5" only after both tables have been updated.
        CPositionSet.ManualSaveSort("1,5");
    }
    /// <summary>
    /// Prepares a new party: clears the work fields, takes the first row with PTID 0 as SkPTIx and
    /// the smallest positive ID not yet in PTID as SkPTID, and builds the name from that ID through
    /// CMoji.HenMoji. Example: PTID {1, 2, 4, 0} gives SkPTIx 3 and SkPTID 3.
    /// </summary>
    private void InsCDB05PtCheck(){
        int MaxCtr;
        short SkPTIDX = -1;
        MaxCtr = CDB.CDB05Syozoku.PTID.Length;
        // PT作成IDの取得判定
        short wkLstZro = -1;
        InsCDB05AreaFormat();
        // wkLstZro stays -1 when no row has PTID 0; SkPTIx is then -1, which InsCDB05PtCreate2
        // cannot use as an index.
        for(var i = 0; i<MaxCtr;++i){
            if(CDB.CDB05Syozoku.PTID[i] == 0){
                wkLstZro = (short)i;  // IDゼロが無ければ-1
                break;
            }
        }
        // Candidates run from 1 through the array length. If any row is free, at most Length-1 IDs
        // are in use, so one of these Length candidates is missing and the loop breaks with it.
        MaxCtr = MaxCtr + 1;
        for(short ii = 1; ii<MaxCtr;++ii){
            SkPTIDX = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, ii);
            if(SkPTIDX == -1){
                SkPTIDX = ii;  // リストTOでIDゼロが見つからない場合はその値のIDを代入する
                break;
            }
        }
        // SkPTID is the party ID and SkPTIx the row index; the two are separate numbers.
        SkPTID = SkPTIDX;
        SkPTIx = wkLstZro;
        SkPTName = CMoji.HenMoji("第"+ SkPTIDX + "探索隊");
    }
    /// <summary>
    /// Adds one member to the first empty working slot and returns that slot's number 1 to 6, or 0
    /// when all six are taken and nothing is added. EntSW 41 to 46 picks entry HnListPos+0 to
    /// HnListPos+5 of HnListStr, parsed as the member ID; any other value leaves the ID at 0.
    /// </summary>
    private short InsCDB05PtCreate1(short EntSW){
        short SkPTNum = 0;
        short HnListCtI = 0;
        short Seikak;
        short SeNaCtr = 0;
        short FuNaCtr = 0;
        if(EntSW == 41){
            HnListCtI = short.Parse(HnListStr[HnListPos]);
        }
        if(EntSW == 42){
            HnListCtI = short.Parse(HnListStr[HnListPos + 1]);
        }
        if(EntSW == 43){
            HnListCtI = short.Parse(HnListStr[HnListPos + 2]);
        }
        if(EntSW == 44){
            HnListCtI = short.Parse(HnListStr[HnListPos + 3]);
        }
        if(EntSW == 45){
            HnListCtI = short.Parse(HnListStr[HnListPos + 4]);
        }
        if(EntSW == 46){
            HnListCtI = short.Parse(HnListStr[HnListPos + 5]);
        }
        // Slots 1 and 2 get FB 1 and slots 4 to 6 get FB 2; slot 3 copies slot 2's FB when it is 1
        // or 2, and otherwise keeps its current value. Example: filling slots 1, 2, 3 in turn
        // gives FB 1, 1, 1.
        if(SkPC01 == 0){
            SkPTNum = 1;
            SkPC01 = HnListCtI;
            SkPC01FB = 1;
        }else if(SkPC02 == 0){
            SkPTNum = 2;
            SkPC02 = HnListCtI;
            SkPC02FB = 1;
        }else if(SkPC03 == 0){
            SkPTNum = 3;
            SkPC03 = HnListCtI;
            if(SkPC02FB == 1){
                SkPC03FB = 1;
            }
            if(SkPC02FB == 2){
                SkPC03FB = 2;
            }
        }else if(SkPC04 == 0){
            SkPTNum = 4;
            SkPC04 = HnListCtI;
            SkPC04FB = 2;
        }else if(SkPC05 == 0){
            SkPTNum = 5;
            SkPC05 = HnListCtI;
            SkPC05FB = 2;
        }else if(SkPC06 == 0){
            SkPTNum = 6;
            SkPC06 = HnListCtI;
            SkPC06FB = 2;
        }
        // Every filled slot, not just the new one, is looked up again: its member is linked to
        // SkPTID in SzkSW right away, before InsCDB05PtCreate2 stores the row, and its Seikak sets
        // one of two flags.
        if(SkPC01 != 0){
            short SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC01);
            Seikak = CDB.CDB01PC.Seikak[SkIdx];
            if(Seikak == 1){
                SeNaCtr = 1;
            }
            if(Seikak == 3){
                FuNaCtr = 1;
            }
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SkPC02 != 0){
            short SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC02);
            Seikak = CDB.CDB01PC.Seikak[SkIdx];
            if(Seikak == 1){
                SeNaCtr = 1;
            }
            if(Seikak == 3){
                FuNaCtr = 1;
            }
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SkPC03 != 0){
            short SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC03);
            Seikak = CDB.CDB01PC.Seikak[SkIdx];
            if(Seikak == 1){
                SeNaCtr = 1;
            }
            if(Seikak == 3){
                FuNaCtr = 1;
            }
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SkPC04 != 0){
            short SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC04);
            Seikak = CDB.CDB01PC.Seikak[SkIdx];
            if(Seikak == 1){
                SeNaCtr = 1;
            }
            if(Seikak == 3){
                FuNaCtr = 1;
            }
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SkPC05 != 0){
            short SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC05);
            Seikak = CDB.CDB01PC.Seikak[SkIdx];
            if(Seikak == 1){
                SeNaCtr = 1;
            }
            if(Seikak == 3){
                FuNaCtr = 1;
            }
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        if(SkPC06 != 0){
            short SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC06);
            Seikak = CDB.CDB01PC.Seikak[SkIdx];
            if(Seikak == 1){
                SeNaCtr = 1;
            }
            if(Seikak == 3){
                FuNaCtr = 1;
            }
            CDB.CDB01PC.SzkSW[SkIdx] = SkPTID;
        }
        // Party value from the flags: a 1 and a 3 among the members give 4, a 1 without a 3 gives
        // 1, a 3 without a 1 gives 3, neither gives 2. Example: members with Seikak 1, 2, 2 give
        // 1.
        if(SeNaCtr == 1 && FuNaCtr == 1){
            SkPTSeik = 4;
        }else if(SeNaCtr == 1){
            SkPTSeik = 1;
        }else if(FuNaCtr == 1){
            SkPTSeik = 3;
        }else{
            SkPTSeik = 2;
        }
        return SkPTNum;
    }

    /// <summary>
    /// Commits the working fields to row SkPTIx, which must be the free row found by
    /// InsCDB05PtCheck, with floor ID and coordinates set to -1. After CDBSort.CDB05TantoEnter and
    /// ManualSaveSort, SkPTIx is looked up again by SkPTID so it points at the row where that ID
    /// now sits.
    /// </summary>
    private void InsCDB05PtCreate2(){
        CDB.CDB05Syozoku.PTID[SkPTIx] =  SkPTID;
        CDB.CDB05Syozoku.PC01[SkPTIx] =  SkPC01;
        CDB.CDB05Syozoku.PC02[SkPTIx] =  SkPC02;
        CDB.CDB05Syozoku.PC03[SkPTIx] =  SkPC03;
        CDB.CDB05Syozoku.PC04[SkPTIx] =  SkPC04;
        CDB.CDB05Syozoku.PC05[SkPTIx] =  SkPC05;
        CDB.CDB05Syozoku.PC06[SkPTIx] =  SkPC06;
        CDB.CDB05Syozoku.PC01FB[SkPTIx] =  SkPC01FB;
        CDB.CDB05Syozoku.PC02FB[SkPTIx] =  SkPC02FB;
        CDB.CDB05Syozoku.PC03FB[SkPTIx] =  SkPC03FB;
        CDB.CDB05Syozoku.PC04FB[SkPTIx] =  SkPC04FB;
        CDB.CDB05Syozoku.PC05FB[SkPTIx] =  SkPC05FB;
        CDB.CDB05Syozoku.PC06FB[SkPTIx] =  SkPC06FB;
        CDB.CDB05Syozoku.PTSeikak[SkPTIx] =  SkPTSeik;
        CDB.CDB05Syozoku.FloorID[SkPTIx] =  -1;
        CDB.CDB05Syozoku.FloorX[SkPTIx] =  -1;
        CDB.CDB05Syozoku.FloorY[SkPTIx] =  -1;
        CDB.CDB05Syozoku.PTName[SkPTIx] = SkPTName;
        CDBSort.CDB05TantoEnter(SkPTID, 3);
        CPositionSet.ManualSaveSort("1,5");
        SkPTIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID , SkPTID);
    }

    /// <summary>
    /// Unlinks every member in the working slots (SzkSW 0) and, only if SkPTID is present in PTID,
    /// deletes that party through CDBSort.CDB05PtDelete; CDB01SortSect runs in either case. A party
    /// never stored by InsCDB05PtCreate2 is therefore only unlinked.
    /// </summary>
    private void CDB01SzkSWDelete(){
        short SkIdx = 0;
        if(SkPC01 != 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC01);
            CDB.CDB01PC.SzkSW[SkIdx] = 0;
        }
        if(SkPC02 != 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC02);
            CDB.CDB01PC.SzkSW[SkIdx] = 0;
        }
        if(SkPC03 != 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC03);
            CDB.CDB01PC.SzkSW[SkIdx] = 0;
        }
        if(SkPC04 != 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC04);
            CDB.CDB01PC.SzkSW[SkIdx] = 0;
        }
        if(SkPC05 != 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC05);
            CDB.CDB01PC.SzkSW[SkIdx] = 0;
        }
        if(SkPC06 != 0){
            SkIdx = (short)Array.IndexOf(CDB.CDB01PC.ID, SkPC06);
            CDB.CDB01PC.SzkSW[SkIdx] = 0;
        }
        short wkIdx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID , SkPTID);
        if(wkIdx >= 0){
            CDBSort.CDB05PtDelete(SkPTID , 1);
        }
        CDBSort.CDB01SortSect();
    }
    /// <summary>
    /// Brings the list overlay forward: key image depth 10, the cursors and Gui00 on layer 10, GUI
    /// groups 1 and 2 parked, then Script_Itiran gets the layout value and the list string. LstSW 1
    /// to 4 use Cursor580, 5 and above use Cursor290, and Cursor190 is used in every case.
    /// </summary>
    private void ItiranHyouReady(short LstSW){
        CPositionSet.KeyImageDepth(10);
        ButtonSLDPosSet();
        if(LstSW <= 4){
            GameObject Cursor580In = GameObject.Find("Cursor580");
            Cursor580In.layer = 10;
        }
        if(LstSW >= 5){
            GameObject Cursor290In = GameObject.Find("Cursor290");
            Cursor290In.layer = 10;
        }
        GameObject CursorAll = GameObject.Find("Cursor190");
        CursorAll.layer = 10;
        // ギルド＆探索場でのテキスト表示は別レイヤー指定
        GameObject GuiIn = GameObject.Find("Gui00");
        GuiIn.layer = 10;
        // Defaults kept when LstSW is not 1 to 6: an empty list string and EntySW 2.
        string EntyStr = "";
        short EntySW = 2;
        ObjVisible(1); ObjVisible(2);
        // The list string is "code,HnListPos,HnListSnd"; code and EntySW by LstSW: 1 gives 1 and
        // 1, 2 gives 2 and 2, 3 gives 1 and 2, 4 gives 3 and 1, 5 gives 4 and 3. Example: LstSW 2
        // with HnListPos 3 and HnListSnd 10 sends "2,3,10".
        if(LstSW == 1){   //■キャラ作成
            EntyStr = "1," + HnListPos + "," + HnListSnd;
            EntySW = 1;
        }
        if(LstSW == 2){   //■冒険者作成
            EntyStr = "2," + HnListPos + "," + HnListSnd;
            EntySW = 2;
        }
        if(LstSW == 3){   //■徴兵
            EntyStr = "1," + HnListPos + "," + HnListSnd;
            EntySW = 2;
        }
        if(LstSW == 4){   //■キャラ解雇
            EntyStr = "3," + HnListPos + "," + HnListSnd;
            EntySW = 1;
        }
        if(LstSW == 5){   //■パーティ解散
            EntyStr = "4," + HnListPos + "," + HnListSnd;
            EntySW = 3;
        }
        if(LstSW == 6){   //■倉庫管理
            EntyStr = "7," + HnListPos + "," + HnListSnd;
            // LstSW 6 sends code 7, with EntySW 4 when KDB.KDBMgcDisp is 0 and 3 otherwise.
            if(KDB.KDBMgcDisp == 0){
                EntySW = 4;
            }
            if(KDB.KDBMgcDisp != 0){
                EntySW = 3;
            }
        }
        GameObject ItinEntyIn = GameObject.Find("Script_Itiran");
        // SendMessage runs each handler at once, so ItiranObjSet handles EntySW before
        // ItiranCreate receives the list string.
        ItinEntyIn.SendMessage("ItiranObjSet", EntySW);
        ItinEntyIn.SendMessage("ItiranCreate", EntyStr);
        GameObject SelectWakuIn = GameObject.Find("SelectWaku");
        // Frames and backgrounds are pushed to z 100; ItiranHyouDelete moves them back to their
        // screen positions.
        SelectWakuIn.transform.position = new Vector3(0, 140, 100);
        GameObject SakabaHaikeiIn = GameObject.Find("SakabaHaikei");
        SakabaHaikeiIn.transform.position = new Vector3(0, 0, 100); 
        GameObject SakabaWakuIn = GameObject.Find("SakabaWaku");
        SakabaWakuIn.transform.position = new Vector3(0, 0, 100); 
        GameObject SakabaWakuHBIn = GameObject.Find("SakabaWakuHB");
        SakabaWakuHBIn.transform.position = new Vector3(0, 0, 100); 
        GameObject PNmWkIn = GameObject.Find("PNmWk");
        PNmWkIn.transform.position = new Vector3(0, 0, 100);
        GameObject Cursor190In = GameObject.Find("Cursor190");
        Cursor190In.transform.position = new Vector3(-190, -267, 100);
        if(LstSW <= 4){
            GameObject Cursor580In = GameObject.Find("Cursor580");
            // Cursor580 is moved forward only while it is still behind (z above 0), so a cursor
            // already at the front keeps its place.
            if(Cursor580In.transform.position.z > 0){
                Cursor580In.transform.position = new Vector3(-5, 232, -110);
            }
        }
        if(LstSW >= 5){
            GameObject Cursor290In = GameObject.Find("Cursor290");
            Cursor290In.transform.position = new Vector3(-150, 152, -110);
        }



    }
    /// <summary>
    /// Undoes ItiranHyouReady: depth 0, all four cursors and Gui00 back on layer 0, frames and
    /// backgrounds moved to their z -5 to -11 positions, cursors pushed to z 100, then
    /// Script_Itiran is told to erase its list.
    /// </summary>
    private void ItiranHyouDelete(){
        CPositionSet.KeyImageDepth(0);
        // オブジェクトを移動する前にレイヤーを戻しておく
        GameObject Cursor580In = GameObject.Find("Cursor580");
        Cursor580In.layer = 0;
        GameObject Cursor290In = GameObject.Find("Cursor290");
        Cursor290In.layer = 0;
        GameObject Cursor29wIn = GameObject.Find("Cursor29w");
        Cursor29wIn.layer = 0;
        GameObject CursorAll = GameObject.Find("Cursor190");
        CursorAll.layer = 0;
        GameObject GuiIn = GameObject.Find("Gui00");
        GuiIn.layer = 0;
        GameObject SakabaHaikeiIn = GameObject.Find("SakabaHaikei");
        SakabaHaikeiIn.transform.position = new Vector3(0, 100, -5); 
        GameObject SakabaWakuIn = GameObject.Find("SakabaWaku");
        SakabaWakuIn.transform.position = new Vector3(0, 110, -10); 
        GameObject SakabaWakuHBIn = GameObject.Find("SakabaWakuHB");
        SakabaWakuHBIn.transform.position = new Vector3(0, 110, -11); 
        GameObject PNmWkIn = GameObject.Find("PNmWk");
        PNmWkIn.transform.position = new Vector3(0, -205, -10);
        // Cursor29w is reset here too even though ItiranHyouReady does not move it; ObjVisible(13)
        // reads its position and sets its layer.
        Cursor580In.transform.position = new Vector3(-5, 232, 100);
        Cursor290In.transform.position = new Vector3(-150, 152, 100);
        Cursor29wIn.transform.position = new Vector3(0, -20, 100);
        CursorAll.transform.position = new Vector3(-190, -267, 100);
        // 一覧描画に使用するスクリプトから全ての描画物を削除する
        GameObject ItinDelIn = GameObject.Find("Script_Itiran");
        ItinDelIn.SendMessage("ItiranEraser");
    }

    /// <summary>
    /// Parks a group of GUITexts at pixel offset (-99, -99), chosen by OptSW: 1 the Gui01B to
    /// Gui08B texts, 2 the PNm label and lines, 3 GuiTan1 to 5, 5 the Suk texts, 6 the SukMn texts,
    /// 7 the SukAc texts, 9 the Mgc texts plus MagicWaku and Cursor210 at z 100. Values without a
    /// branch, such as 4, 8 or 10, do nothing.
    /// </summary>
    private void ObjVisible(short OptSW){
        if(OptSW == 1){
            GameObject Gui01BIn = GameObject.Find("Gui01B");  
            Gui01BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Gui02BIn = GameObject.Find("Gui02B");  
            Gui02BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Gui03BIn = GameObject.Find("Gui03B");  
            Gui03BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Gui04BIn = GameObject.Find("Gui04B");  
            Gui04BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Gui05BIn = GameObject.Find("Gui05B");  
            Gui05BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Gui06BIn = GameObject.Find("Gui06B");  
            Gui06BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Gui07BIn = GameObject.Find("Gui07B");  
            Gui07BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Gui08BIn = GameObject.Find("Gui08B");  
            Gui08BIn.guiText.pixelOffset = new Vector2(-99 , -99);
        }
        if(OptSW == 2){
            GameObject PNmLblIn = GameObject.Find("PNmLbl");  
            PNmLblIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject PNmLn1In = GameObject.Find("PNmLn1");  
            PNmLn1In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject PNmLn2In = GameObject.Find("PNmLn2");  
            PNmLn2In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject PNmLn3In = GameObject.Find("PNmLn3");  
            PNmLn3In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject PNmLn4In = GameObject.Find("PNmLn4");  
            PNmLn4In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject PNmLn5In = GameObject.Find("PNmLn5");  
            PNmLn5In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject PNmLn6In = GameObject.Find("PNmLn6");  
            PNmLn6In.guiText.pixelOffset = new Vector2(-99 , -99);
        }
        if(OptSW == 3){
            GameObject GuiTan1In = GameObject.Find("GuiTan1");  
            GuiTan1In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GuiTan2In = GameObject.Find("GuiTan2");  
            GuiTan2In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GuiTan3In = GameObject.Find("GuiTan3");  
            GuiTan3In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GuiTan4In = GameObject.Find("GuiTan4");  
            GuiTan4In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GuiTan5In = GameObject.Find("GuiTan5");  
            GuiTan5In.guiText.pixelOffset = new Vector2(-99 , -99);
        }
        // Options 5 and 6 also replace the Gui00 title text; no other option changes it.
        if(OptSW == 5){
            GameObject GuiIn = GameObject.Find("Gui00");
            GuiIn.guiText.text = "ルイの酒場";
            GameObject Suk01In = GameObject.Find("Suk01");  
            Suk01In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Suk02In = GameObject.Find("Suk02");  
            Suk02In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Suk03In = GameObject.Find("Suk03");  
            Suk03In.guiText.pixelOffset = new Vector2(-99 , -99);
        }
        if(OptSW == 6){
            GameObject GuiIn = GameObject.Find("Gui00");
            GuiIn.guiText.text = "倉庫";
            GameObject SukMn01In = GameObject.Find("SukMn01");  
            SukMn01In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukMn02In = GameObject.Find("SukMn02");  
            SukMn02In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukMn03In = GameObject.Find("SukMn03");  
            SukMn03In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukMn04In = GameObject.Find("SukMn04");  
            SukMn04In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukMn05In = GameObject.Find("SukMn05");  
            SukMn05In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukMn06In = GameObject.Find("SukMn06");  
            SukMn06In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukMn07In = GameObject.Find("SukMn07");  
            SukMn07In.guiText.pixelOffset = new Vector2(-99 , -99);
        }
        if(OptSW == 7){
            GameObject SukAc01In = GameObject.Find("SukAc01");  
            SukAc01In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukAc02In = GameObject.Find("SukAc02");  
            SukAc02In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukAc03In = GameObject.Find("SukAc03");  
            SukAc03In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukAc04In = GameObject.Find("SukAc04");  
            SukAc04In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukAc05In = GameObject.Find("SukAc05");  
            SukAc05In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukAc06In = GameObject.Find("SukAc06");  
            SukAc06In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject SukAc07In = GameObject.Find("SukAc07");  
            SukAc07In.guiText.pixelOffset = new Vector2(-99 , -99);
        }
        if(OptSW == 9){
            GameObject Mgc01BIn = GameObject.Find("Mgc01B");  
            Mgc01BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Mgc02BIn = GameObject.Find("Mgc02B");  
            Mgc02BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Mgc03BIn = GameObject.Find("Mgc03B");  
            Mgc03BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Mgc04BIn = GameObject.Find("Mgc04B");  
            Mgc04BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Mgc05BIn = GameObject.Find("Mgc05B");  
            Mgc05BIn.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject MagicWakuIn = GameObject.Find("MagicWaku");
            MagicWakuIn.transform.position = new Vector3(0, 0, 100); 
            GameObject Cursor210In = GameObject.Find("Cursor210");
            Cursor210In.transform.position = new Vector3(-105, 100, 100);
        }
        // Option 13 turns off the CameraSub2 camera, places Arrow rotated 90 degrees at y 4000 on
        // layer 10, parks the GJum texts, and hands Cursor29w's place to Cursor290: Cursor290
        // takes its position and layer 10 while Cursor29w drops to layer 0.
        if(OptSW == 13){
            Camera ChkCams = GameObject.Find("CameraSub2").camera;
            ChkCams.enabled = false;
            GameObject Cursor29wIn = GameObject.Find("Cursor29w");
            // Read before anything moves, so Cursor290 lands exactly where Cursor29w was.
            Vector3 wkVector = Cursor29wIn.transform.position;
            GameObject Arrow = GameObject.Find("Arrow");
            Arrow.transform.localRotation = Quaternion.Euler(0, 0, 90); 
            Arrow.transform.position = new Vector3(0, 4000, -150);
            Arrow.layer = 10;

            GameObject GJum01In = GameObject.Find("GJum01");  
            GJum01In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GJum02In = GameObject.Find("GJum02");  
            GJum02In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GJum03In = GameObject.Find("GJum03");  
            GJum03In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GJum04In = GameObject.Find("GJum04");  
            GJum04In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GJum05In = GameObject.Find("GJum05");  
            GJum05In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GJum06In = GameObject.Find("GJum06");  
            GJum06In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject GJum07In = GameObject.Find("GJum07");  
            GJum07In.guiText.pixelOffset = new Vector2(-99 , -99);
            GameObject Cursor290In = GameObject.Find("Cursor290");
            Cursor290In.transform.position = wkVector;
            Cursor29wIn.layer = 0;
            Cursor290In.layer = 10;
        }
    }
}
