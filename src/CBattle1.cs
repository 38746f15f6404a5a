/*
 * Runs the battle screen's menus and the monsters' own choices by moving, relayering, recolouring
 * and relabelling scene objects found by name. ObjSetting(optSW) builds a screen state picked by a
 * number code, and ObjVisible(optSW) mostly takes that state down again. Codes 11 to 16 stand for
 * party slots 0 to 5; 10 and 17 come back from BtlComInpBf and BtlComInpNx when no earlier or
 * later member qualifies. Data moves through shared static arrays, mainly UDB.wkArea.wkAreaInt,
 * UDB.wkArea.wkAreaStr and the Btl tables. Formation edits are held in Btl.RnkUPD until
 * RnkUPDEnter commits them.
 */
using UnityEngine; 
using System;
/// <summary>
/// The only instance state is the private Vector2 layout fields below, and no method here assigns
/// them. The battle data itself sits in the static Btl, CDB, UDB and KDB tables, which the methods
/// read and write directly.
/// </summary>
public class CBattle1 : MonoBehaviour { 
    /// <summary>
    /// Position for the GtMoon text. Every menu state that shows GtMoon reuses it.
    /// </summary>
    private Vector2 BtMoon  = new Vector2(728,586);
    /// <summary>
    /// Positions for the message texts. M1 is used by the top command and member prompts, M2 by
    /// BtlMsgLin1, and M3 by the spell enhancement screen (code 19).
    /// </summary>
    private Vector2 BtPsM1  = new Vector2(615,478);
    private Vector2 BtPsM2  = new Vector2(615,270);
    private Vector2 BtPsM3  = new Vector2(615,486);
    /// <summary>
    /// A 2x2 grid for the four top-level buttons of ObjSetting(1): columns at x 535 and 685, rows
    /// at y 400 and 320.
    /// </summary>
    private Vector2 BtPsB1  = new Vector2(535,400);
    private Vector2 BtPsB2  = new Vector2(685,400);
    private Vector2 BtPsB3  = new Vector2(535,320);
    private Vector2 BtPsB4  = new Vector2(685,320);
    /// <summary>
    /// The two-button row for the confirm screen (ObjSetting 17), placed midway between the rows
    /// above at y 360.
    /// </summary>
    private Vector2 BtPsBt  = new Vector2(535,360);
    private Vector2 BtPsRn  = new Vector2(685,360);
    /// <summary>
    /// Title position for Gtitle, used by ItiranHyouReady.
    /// </summary>
    private Vector2 BtTitl  = new Vector2(480,613);
    private Vector2 MnsNm1A = new Vector2(190,606);
    private Vector2 MnsNm2A = new Vector2(190,583);
    private Vector2 MnsNm3A = new Vector2(190,560);
    private Vector2 MnsNm4A = new Vector2(190,537);
    private Vector2 MnsNm5A = new Vector2(-99,-99);
    /// <summary>
    /// Name-line positions for target selection when KDBRateSW is 1. The lines are 80 units apart
    /// so each one has room for the rate row added under it.
    /// </summary>
    private Vector2 MnsNm1B = new Vector2(190,586);
    private Vector2 MnsNm2B = new Vector2(190,506);
    private Vector2 MnsNm3B = new Vector2(190,426);
    private Vector2 MnsNm4B = new Vector2(190,346);
    private Vector2 MnsNm5B = new Vector2(190,266);
    private Vector2 MnsNm1B1= new Vector2(190,581);
    private Vector2 MnsNm2B1= new Vector2(190,501);
    private Vector2 MnsNm3B1= new Vector2(190,421);
    private Vector2 MnsNm4B1= new Vector2(190,341);
    private Vector2 MnsNm5B1= new Vector2(190,266);
    /// <summary>
    /// A six-button grid with two columns and rows at y 400, 320 and 240, used by the member
    /// command, magic category and enhancement menus. BtPs07 centres a fifth button on the last row
    /// when only five are shown.
    /// </summary>
    private Vector2 BtPs01  = new Vector2(535,400);
    private Vector2 BtPs02  = new Vector2(685,400);
    private Vector2 BtPs03  = new Vector2(535,320);
    private Vector2 BtPs04  = new Vector2(685,320);
    private Vector2 BtPs05  = new Vector2(535,240);
    private Vector2 BtPs06  = new Vector2(685,240);
    private Vector2 BtPs07  = new Vector2(610,240);
    /// <summary>
    /// Rows for BPc01..BPc07 in member selection, 80 units apart. The last row, at y 63, is the
    /// ひとつ戻る entry.
    /// </summary>
    private Vector2 PMTai1  = new Vector2(640,548);
    private Vector2 PMTai2  = new Vector2(640,468);
    private Vector2 PMTai3  = new Vector2(640,388);
    private Vector2 PMTai4  = new Vector2(640,308);
    private Vector2 PMTai5  = new Vector2(640,228);
    private Vector2 PMTai6  = new Vector2(640,148);
    private Vector2 PMTai7  = new Vector2(640, 63);
    /// <summary>
    /// Party status lines: a label at y 208 and six member lines every 26 units below it.
    /// </summary>
    private Vector2 EzStLn  = new Vector2(484,208);
    private Vector2 EzSt01  = new Vector2(484,178);
    private Vector2 EzSt02  = new Vector2(484,152);
    private Vector2 EzSt03  = new Vector2(484,126);
    private Vector2 EzSt04  = new Vector2(484,100);
    private Vector2 EzSt05  = new Vector2(484, 74);
    private Vector2 EzSt06  = new Vector2(484, 48);
    /// <summary>
    /// Item screen header. GItS0p is for the title GIt17; GItS1p and GItS2p are for the two profile
    /// lines GIt15 and GIt16.
    /// </summary>
    private Vector2 GItS0p  = new Vector2(480,618);
    private Vector2 GItS1p  = new Vector2(180,580);
    private Vector2 GItS2p  = new Vector2(180,557);
    /// <summary>
    /// Ten item slots in two columns (x 200 and 490), rows every 80 units from y 452. GIt11p and
    /// GIt12p hold the two bottom commands; GIt13p and GIt14p hold the strength and dexterity
    /// lines.
    /// </summary>
    private Vector2 GIt01p  = new Vector2(200,452);
    private Vector2 GIt02p  = new Vector2(200,372);
    private Vector2 GIt03p  = new Vector2(200,292);
    private Vector2 GIt04p  = new Vector2(200,212);
    private Vector2 GIt05p  = new Vector2(200,132);
    private Vector2 GIt06p  = new Vector2(490,452);
    private Vector2 GIt07p  = new Vector2(490,372);
    private Vector2 GIt08p  = new Vector2(490,292);
    private Vector2 GIt09p  = new Vector2(490,212);
    private Vector2 GIt10p  = new Vector2(490,132);
    private Vector2 GIt11p  = new Vector2(335, 52);
    private Vector2 GIt12p  = new Vector2(625, 52);
    private Vector2 GIt13p  = new Vector2(200,525);
    private Vector2 GIt14p  = new Vector2(490,525);
    /// <summary>
    /// Entries GItU0..GItU4 of the item action submenu when it opens on the right (ObjSetting 48).
    /// </summary>
    private Vector2 GIt20r  = new Vector2(610,438);
    private Vector2 GIt21r  = new Vector2(610,358);
    private Vector2 GIt22r  = new Vector2(610,278);
    private Vector2 GIt23r  = new Vector2(610,198);
    private Vector2 GIt24r  = new Vector2(610,118);
    /// <summary>
    /// The same entries mirrored at x 350 for the left-hand submenu (ObjSetting 49).
    /// </summary>
    private Vector2 GIt20l  = new Vector2(350,438);
    private Vector2 GIt21l  = new Vector2(350,358);
    private Vector2 GIt22l  = new Vector2(350,278);
    private Vector2 GIt23l  = new Vector2(350,198);
    private Vector2 GIt24l  = new Vector2(350,118);
    /// <summary>
    /// Formation screen: a title, then six rows 80 units apart with four columns each (L number, M
    /// front/back mark, N name block, P HP/MP/status block). The N and P columns sit 4 units higher
    /// than L and M.
    /// </summary>
    private Vector2 BRnk0T  = new Vector2(480,613);
    private Vector2 BRnk1L  = new Vector2(275,562);
    private Vector2 BRnk1M  = new Vector2(355,562);
    private Vector2 BRnk1N  = new Vector2(490,566);
    private Vector2 BRnk1P  = new Vector2(650,566);
    private Vector2 BRnk2L  = new Vector2(275,482);
    private Vector2 BRnk2M  = new Vector2(355,482);
    private Vector2 BRnk2N  = new Vector2(490,486);
    private Vector2 BRnk2P  = new Vector2(650,486);
    private Vector2 BRnk3L  = new Vector2(275,402);
    private Vector2 BRnk3M  = new Vector2(355,402);
    private Vector2 BRnk3N  = new Vector2(490,406);
    private Vector2 BRnk3P  = new Vector2(650,406);
    private Vector2 BRnk4L  = new Vector2(275,322);
    private Vector2 BRnk4M  = new Vector2(355,322);
    private Vector2 BRnk4N  = new Vector2(490,326);
    private Vector2 BRnk4P  = new Vector2(650,326);
    private Vector2 BRnk5L  = new Vector2(275,242);
    private Vector2 BRnk5M  = new Vector2(355,242);
    private Vector2 BRnk5N  = new Vector2(490,246);
    private Vector2 BRnk5P  = new Vector2(650,246);
    private Vector2 BRnk6L  = new Vector2(275,162);
    private Vector2 BRnk6M  = new Vector2(355,162);
    private Vector2 BRnk6N  = new Vector2(490,166);
    private Vector2 BRnk6P  = new Vector2(650,166);
    /// <summary>
    /// The confirm and cancel labels on the formation screen's bottom row.
    /// </summary>
    private Vector2 BRnk7A  = new Vector2(375, 82);
    private Vector2 BRnk7B  = new Vector2(585, 82);
    void MonsNameDisp(){ 
        // All five lines are blanked first. A group skipped below then shows an empty line rather
        // than old text.
        GameObject.Find("MonsNameLine1").guiText.text = string.Empty;
        GameObject.Find("MonsNameLine2").guiText.text = string.Empty;
        GameObject.Find("MonsNameLine3").guiText.text = string.Empty;
        GameObject.Find("MonsNameLine4").guiText.text = string.Empty;
        GameObject.Find("MonsNameLine5").guiText.text = string.Empty;
        for(short ix = 0; ix < 4; ix++){ 
            string wStr = string.Empty;
            short  wLv  = 0;
            // A group needs both a positive MnID and a non-negative MnIx. MnIx is used directly as
            // the row into UDB20Monster.
            if(Btl.MnID[ix] <= 0){continue;} 
            if(Btl.MnIx[ix] <= -1){continue;}
            wLv = UDB.UDB20Monster.Lv[Btl.MnIx[ix]];
            // MnSkSW picks the name form. 0 or less uses FName and 1 or more uses KName; exactly 2
            // also adds the level in front, e.g. level 12 gives "Lv12-" before the name.
            if(Btl.MnSkSW[ix] <= 0){wStr = UDB.UDB20Monster.FName[Btl.MnIx[ix]];} 
            if(Btl.MnSkSW[ix] >= 1){wStr = UDB.UDB20Monster.KName[Btl.MnIx[ix]];} 
            if(Btl.MnSkSW[ix] == 2){wStr = "Lv"+wLv+"-"+wStr;}
            // Adds twenty full-width spaces and cuts to 20 characters. Every name then takes the
            // same width, and longer names are cut short.
            wStr = (wStr + "　　　　　　　　　　　　　　　　　　　　").Substring(0,20);
            // Puts MnKz in full-width brackets before the fixed-width name and MnKzMv in
            // parentheses after it. The whole line then goes through CMoji.HenMoji.
            wStr = "［"+Btl.MnKz[ix]+"］"+wStr+"（"+Btl.MnKzMv[ix]+"）";
            wStr = CMoji.HenMoji(wStr);
            GameObject.Find("MonsNameLine"+(ix+1)).guiText.text = wStr;
        }
        // Portrait number: "000" is put in front and the last three characters kept, so 7 becomes
        // "007" and 123 stays "123". With no first group (MnIx[0] below 0) the default "000000"
        // gives "000".
        string wGaz6 = "000000";
        short  wGazL = 0;
        // Only group 0 decides the portrait.
        if(Btl.MnIx[0] >= 0){
            if(Btl.MnSkSW[0] == 0){wGaz6 = "000"+UDB.UDB20Monster.FGazoNo[Btl.MnIx[0]];} 
            if(Btl.MnSkSW[0] != 0){wGaz6 = "000"+UDB.UDB20Monster.KGazoNo[Btl.MnIx[0]];} 
        }
        wGazL = (short)wGaz6.Length;
        wGaz6 = wGaz6.Substring(wGazL-3,3);
        // The folder follows whether MnSkSW[0] is 0, e.g. number 7 with MnSkSW 0 loads
        // "MonF/MonF007b". The name choice above splits at 0-or-less versus 1-or-more instead.
        if(Btl.MnSkSW[0] == 0){wGaz6 = "MonF/MonF"+wGaz6+"b";} 
        if(Btl.MnSkSW[0] != 0){wGaz6 = "MonK/MonK"+wGaz6+"b";} 
        // Loaded with Resources.Load and cast with "as", so the result is null if the asset is not
        // a Material. It is then assigned to MonsDisplay's renderer.
        Material wMat = Resources.Load(wGaz6,typeof(Material)) as Material;
        GameObject.Find("MonsDisplay").renderer.material =wMat;
    } 
    /// <summary>
    /// Finds the next party member after slot code optSW who passes the status check, and writes
    /// that member's code (11..16) to wkAreaInt[0]. If none is left it writes 17. For example,
    /// optSW 11 (slot 0) starts at slot 1, which would give 12.
    /// </summary>
    void BtlComInpNx(short optSW){
        // The same party lookup recurs throughout this class. CDB50ETC.SW[3] is the active party
        // ID, and its row in CDB05Syozoku gives the member IDs PC01..PC06 and their front/back
        // flags.
        short SyPts = CDB.CDB50ETC.SW[3];
        short SyIx  = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
        short PcID  = 0;
        short PcIx  = 0;
        short PcJB  = 0;
        short wMem  = 0;
        // Cleared so that 0 can mean the loop found nobody.
        UDB.wkArea.wkAreaInt[0] = 0;
        // Starting at optSW-10 means the slot just after the one coded optSW. For optSW 16 the
        // loop does not run, and the result is 17.
        for(short ix = (short)(optSW-10); ix < 6; ix++){ 
            if(ix == 0){PcID = CDB.CDB05Syozoku.PC01[SyIx];}
            if(ix == 1){PcID = CDB.CDB05Syozoku.PC02[SyIx];}
            if(ix == 2){PcID = CDB.CDB05Syozoku.PC03[SyIx];}
            if(ix == 3){PcID = CDB.CDB05Syozoku.PC04[SyIx];}
            if(ix == 4){PcID = CDB.CDB05Syozoku.PC05[SyIx];}
            if(ix == 5){PcID = CDB.CDB05Syozoku.PC06[SyIx];}
            wMem = (short)(ix+11);
            // An empty slot ends the search at once with 17; later slots are not checked.
            if(PcID <= 0){UDB.wkArea.wkAreaInt[0] = 17; break;}
            PcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID,PcID);
            PcJB = 0;
            // Adds up the status counters Jty01 and Jty05 through Jty09; Jty02..Jty04 are not part
            // of the sum. Any positive total skips the member, and the first member with a total
            // of 0 or less becomes the result.
            PcJB = (short)(PcJB + CDB.CDB01PC.Jty01[PcIx] + CDB.CDB01PC.Jty05[PcIx]);
            PcJB = (short)(PcJB + CDB.CDB01PC.Jty06[PcIx] + CDB.CDB01PC.Jty07[PcIx]);
            PcJB = (short)(PcJB + CDB.CDB01PC.Jty08[PcIx] + CDB.CDB01PC.Jty09[PcIx]);
            if(PcJB <= 0){UDB.wkArea.wkAreaInt[0] = wMem; break;}
        }
        // Reached when every later member was skipped.
        if(UDB.wkArea.wkAreaInt[0] == 0){UDB.wkArea.wkAreaInt[0] = 17;}  
    }
    /// <summary>
    /// The backward twin of BtlComInpNx. It walks from the slot before code optSW down to slot 0
    /// and writes the first qualifying member's code to wkAreaInt[0], or 10 if there is none. For
    /// example, optSW 13 (slot 2) checks slot 1 first and gives 12 if that member passes.
    /// </summary>
    void BtlComInpBf(short optSW){
        short SyPts = CDB.CDB50ETC.SW[3];
        short SyIx  = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
        short PcID  = 0;
        short PcIx  = 0;
        short PcJB  = 0;
        short wMem  = 0;
        UDB.wkArea.wkAreaInt[0] = 0;
        // optSW-12 is the slot before optSW's own slot. For optSW 11 the start is -1, so the loop
        // is skipped and the result is 10.
        for(short ix = (short)(optSW-12); ix > -1; ix--){ 
            if(ix == 5){PcID = CDB.CDB05Syozoku.PC06[SyIx];}
            if(ix == 4){PcID = CDB.CDB05Syozoku.PC05[SyIx];}
            if(ix == 3){PcID = CDB.CDB05Syozoku.PC04[SyIx];}
            if(ix == 2){PcID = CDB.CDB05Syozoku.PC03[SyIx];}
            if(ix == 1){PcID = CDB.CDB05Syozoku.PC02[SyIx];}
            if(ix == 0){PcID = CDB.CDB05Syozoku.PC01[SyIx];}
            wMem = (short)(ix+11);
            // Unlike the forward search, an empty slot is stepped over here instead of ending the
            // search.
            if(PcID <= 0){continue;}
            PcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID,PcID);
            PcJB = 0;
            PcJB = (short)(PcJB + CDB.CDB01PC.Jty01[PcIx] + CDB.CDB01PC.Jty05[PcIx]);
            PcJB = (short)(PcJB + CDB.CDB01PC.Jty06[PcIx] + CDB.CDB01PC.Jty07[PcIx]);
            PcJB = (short)(PcJB + CDB.CDB01PC.Jty08[PcIx] + CDB.CDB01PC.Jty09[PcIx]);
            // Uses the same status sum as BtlComInpNx; the first member whose total is 0 or less
            // wins.
            if(PcJB <= 0){UDB.wkArea.wkAreaInt[0] = wMem; break;}
        }
        if(UDB.wkArea.wkAreaInt[0] == 0){UDB.wkArea.wkAreaInt[0] = 10;}  
    }
    /// <summary>
    /// Builds one screen state for each optSW code by placing, relayering and relabelling scene
    /// objects. The branches are separate if-blocks tested in order. Code 19 sets optSW to 20 at
    /// its end, so the code-20 block runs in the same call; every other code matches a single
    /// block.
    /// </summary>
    void ObjSetting(short optSW){ 
        // Start layout: frames and cursors get their first positions on layer 0, the party status
        // lines get the EzSt positions, and Gtitle is parked at (-99,-99).
        if(optSW == -1){ 
            GameObject.Find("MessageWaku").transform.position    = new Vector3(130.5f,40,-15); 
            GameObject.Find("MessageWaku").layer                 = 0; 
            GameObject.Find("MonsDisplay").transform.position    = new Vector3(-180,40,-10); 
            GameObject.Find("MonsDisplay").layer                 = 8;
            GameObject.Find("MonsDisplayWaku").transform.position= new Vector3(-180,40,100);
            GameObject.Find("MonsDisplayWaku").layer             = 0;
            GameObject.Find("MonsDisplayWakuHB").transform.position= new Vector3(-180,40,100);
            GameObject.Find("MonsDisplayWakuHB").layer           = 0;
            GameObject.Find("MonsNameWaku").transform.position   = new Vector3(0,238,-10);
            GameObject.Find("MonsNameWaku").layer                = 0; 
            GameObject.Find("TwMoon").transform.position         = new Vector3(250,264,-20); 
            GameObject.Find("TwMoon").layer                      = 0; 
			GameObject.Find("PNmWk").transform.position 	     = new Vector3(0,-205,-10); 
			GameObject.Find("PNmWk").layer 		                 = 0; 
			GameObject.Find("Cursor190").transform.position 	 = new Vector3(190,-267,100); 
			GameObject.Find("Cursor190").layer 		             = 0; 
			GameObject.Find("Cursor290").transform.position 	 = new Vector3(-145,130,100); 
			GameObject.Find("Cursor290").layer 		             = 0; 
			GameObject.Find("Cursor150").transform.position 	 = new Vector3(0,0,100); 
			GameObject.Find("Cursor150").layer 		             = 0;
			GameObject.Find("MgcTtlWk1").transform.position 	 = new Vector3(0,295,100); 
			GameObject.Find("MgcTtlWk1").layer 		             = 0;  
			GameObject.Find("MgcTtlWk2").transform.position 	 = new Vector3(0,295,100); 
			GameObject.Find("MgcTtlWk2").layer 		             = 0;  
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"),EzStLn); 
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"),EzSt01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"),EzSt02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"),EzSt03);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"),EzSt04);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"),EzSt05);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"),EzSt06);
            GameObject.Find("Gtitle").guiText.pixelOffset = new Vector2(-99,-99); 
        }
        // Picks one of two portrait frames. If any member's Jad01 (summed over the party) is 1 or
        // more, MonsDisplayWaku comes to z -15; otherwise MonsDisplayWakuHB does. The other frame
        // keeps its current position.
        if(optSW == 0){ 
            short SyPts = CDB.CDB50ETC.SW[3];
            short SyIx  = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
            short PcID  = 0;
            short PcIx  = 0;
            short PcNK  = 0;
            for(short ix = 0; ix < 6; ix++){ 
                if(ix == 0){PcID = CDB.CDB05Syozoku.PC01[SyIx];}
                if(ix == 1){PcID = CDB.CDB05Syozoku.PC02[SyIx];}
                if(ix == 2){PcID = CDB.CDB05Syozoku.PC03[SyIx];}
                if(ix == 3){PcID = CDB.CDB05Syozoku.PC04[SyIx];}
                if(ix == 4){PcID = CDB.CDB05Syozoku.PC05[SyIx];}
                if(ix == 5){PcID = CDB.CDB05Syozoku.PC06[SyIx];}
                // Empty slots add nothing to the sum.
                if(PcID <= 0){continue;}
                PcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID,PcID);
                PcNK = (short)(PcNK + CDB.CDB01PC.Jad01[PcIx]);
            }
            if(PcNK >= 1){ 
                GameObject.Find("MonsDisplayWaku").transform.position  = new Vector3(-180,40,-15);
            }
            if(PcNK <= 0){ 
                GameObject.Find("MonsDisplayWakuHB").transform.position= new Vector3(-180,40,-15);
            }
            // Asks the status script to redraw. SendMessage calls CEzyStDisp on that object's
            // scripts right away, so they see the state set above.
            GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");  
        } 
        // The top-level command (1) and the turn confirmation (17) share one layout. Code 1 shows
        // four buttons and code 17 shows two.
        if(optSW == 1 || optSW == 17){ 
            // These nine objects are all set to layer 0 at the end of this branch.
            string[] wObj = new string[9]{"Btn01","Btn02","Btn03","Btn04","Btn05","Btn06","BtlMsgLine","BtlMsgLin1","Cursor150"}; 
            // The value picks one of three prompt wordings. For code 17, the first two wordings
            // leave out the party name.
            short    wKJ = CRan.CreRan(1,3); 
            short    SyPts = CDB.CDB50ETC.SW[3];
            short    SyIx  = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
            string   wStr  = CDB.CDB05Syozoku.PTName[SyIx];
            CPositionSet.KeyImageDepth(0);
            if(optSW == 1 && wKJ == 1){wStr = wStr+"はどうする？";} 
            if(optSW == 1 && wKJ == 2){wStr = wStr+"が選ぶのは？";} 
            if(optSW == 1 && wKJ == 3){wStr = wStr+"の選択は？";} 
            if(optSW == 17 && wKJ == 1){wStr = "行動はこれでいいか？";}
            if(optSW == 17 && wKJ == 2){wStr = "行動開始するか？";}
            if(optSW == 17 && wKJ == 3){wStr = wStr+"は動くか？";}
            // CameraSub is switched off in this state. Codes 10, 19, 40, 50, 47 and 61 switch it
            // back on.
            GameObject.Find("CameraSub").camera.enabled = false;
            GameObject.Find("MessageWaku").transform.position = new Vector3(130.5f,40,-15); 
            GameObject.Find("TwMoon").transform.position      = new Vector3(250,  264,-20); 
            GameObject.Find("BtlMsgLine").guiText.text = wStr; 
            if(optSW == 1){
                // Cursor150 goes to (55,80), which lines up with Btn01 at BtPsB1 (535,400) under
                // the (480,320) offset shared by every Cursor150 position and its button in this
                // class.
                GameObject.Find("Cursor150").transform.position = new Vector3( 55,80,-150);
                GameObject.Find("Btn01").guiText.text = "戦う";
                GameObject.Find("Btn02").guiText.text = "逃げる";
                GameObject.Find("Btn03").guiText.text = "自動戦闘";
                GameObject.Find("Btn04").guiText.text = "隊列変更";
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"),BtPsB1);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"),BtPsB2);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn03"),BtPsB3);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn04"),BtPsB4);
            }
            // Confirm mode: two buttons on the middle row. Btn03 and Btn04 are parked at
            // (-99,-99), and the second message line is emptied.
            if(optSW == 17){ 
                GameObject.Find("Cursor150").transform.position = new Vector3( 55, 40,-150);
                GameObject.Find("Btn01").guiText.text = "行動開始";
                GameObject.Find("Btn02").guiText.text = "ひとつ戻る";
                GameObject.Find("BtlMsgLin1").guiText.text    = string.Empty;
                GameObject.Find("Btn03").guiText.pixelOffset  = new Vector2(-99,-99);
                GameObject.Find("Btn04").guiText.pixelOffset  = new Vector2(-99,-99);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"),BtPsBt);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"),BtPsRn);
            }
            // The message lines, moon and name lines are repositioned in both modes.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"),BtPsM1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLin1"),BtPsM2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"),BtMoon);
            // The name lines go back to the default A layout here and in several other branches,
            // so the B layout from an earlier target overlay does not stay.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"),MnsNm1A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"),MnsNm2A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"),MnsNm3A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"),MnsNm4A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"),MnsNm5A); 
            // Btn05 and Btn06 are parked in both modes because neither mode uses them.
            GameObject.Find("Btn05").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn06").guiText.pixelOffset = new Vector2(-99,-99);
            for(short ix = 0; ix < 9; ix++){ 
                GameObject.Find(wObj[ix]).layer = 0;
            }
            GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp"); 
        }
        // Member command frame. It empties BM01..BM09, raises the command frame, cursor, message
        // line and six buttons to layer 9, and labels six actions. The member's own prompt and
        // button colours are set by codes 11..16, not here.
        if(optSW == 10){
            string[] wObj = new string[9]{"BM01","BM02","BM03","BM04","BM05","BM06","BM07","BM08","BM09"}; 
            string[] wObj1= new string[9]{"ComInpWaku","Cursor150","BtlMsgLine","Btn01","Btn02","Btn03","Btn04","Btn05","Btn06"}; 
            for(short ix = 0; ix < 9; ix++){ 
                GameObject.Find(wObj[ix]).guiText.text = string.Empty;
            }
            for(short ix = 0; ix < 9; ix++){ 
                GameObject.Find(wObj1[ix]).layer = 9;
            }
            // Depth 9 matches the layer given to the elements raised above. Other branches pair
            // KeyImageDepth(10) with layer 10 the same way.
            CPositionSet.KeyImageDepth(9);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"),BtPsM1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"),  BtPs01);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"),  BtPs02);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn03"),  BtPs03);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn04"),  BtPs04);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn05"),  BtPs05);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn06"),  BtPs06);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), BtMoon);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"),MnsNm1A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"),MnsNm2A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"),MnsNm3A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"),MnsNm4A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"),MnsNm5A); 
            // CameraSub is switched on for this frame. ObjSetting(1) and ObjVisible(10..13) switch
            // it off.
            GameObject.Find("CameraSub").camera.enabled     = true;
            GameObject.Find("TwMoon").transform.position    = new Vector3(250,264,-20); 
            GameObject.Find("MessageWaku").transform.position = new Vector3(130.5f,40,100); 
            GameObject.Find("ComInpWaku").transform.position = new Vector3(130.5f,18,-15); 
            // Places the cursor on Btn01: (535,400) minus (480,320). Cursor300 is sent to z 100 on
            // layer 0.
            GameObject.Find("Cursor150").transform.position = new Vector3(55,80,-150); 
            GameObject.Find("Cursor300").transform.position = new Vector3(130,-80,100);
            GameObject.Find("Cursor300").layer                 = 0; 
            GameObject.Find("Btn01").guiText.text = "武器で攻撃";
            GameObject.Find("Btn02").guiText.text = "身を守る";
            GameObject.Find("Btn03").guiText.text = "魔法の使用";
            GameObject.Find("Btn04").guiText.text = "呪いを解く";
            GameObject.Find("Btn05").guiText.text = "道具の使用";
            GameObject.Find("Btn06").guiText.text = "ひとつ戻る";
            GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp"); 
        }
        // Member prompt for slot code optSW (11 = PC01 through 16 = PC06). It writes one of three
        // prompt wordings, resets all six button colours to KDB.Iro[0], then gives KDB.Iro[4] to
        // each button whose check below fails. The slot must hold a member whose ID is in CDB01PC.
        if(optSW >= 11 && optSW <= 16){ 
            short    wKJ    = CRan.CreRan(1,3); 
            short    SyPts  = CDB.CDB50ETC.SW[3];
            short    SyIx   = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
            short    PcIx   = 0;
            short    PcID   = 0;
            short    PCFB   = 0;
            string   wStr   = string.Empty;
            // Maps the slot code to the party columns. PCFB is that slot's front/back flag and is
            // used again by the Btn01 check.
            if(optSW == 11){PcID = CDB.CDB05Syozoku.PC01[SyIx]; PCFB = CDB.CDB05Syozoku.PC01FB[SyIx];}
            if(optSW == 12){PcID = CDB.CDB05Syozoku.PC02[SyIx]; PCFB = CDB.CDB05Syozoku.PC02FB[SyIx];}
            if(optSW == 13){PcID = CDB.CDB05Syozoku.PC03[SyIx]; PCFB = CDB.CDB05Syozoku.PC03FB[SyIx];}
            if(optSW == 14){PcID = CDB.CDB05Syozoku.PC04[SyIx]; PCFB = CDB.CDB05Syozoku.PC04FB[SyIx];}
            if(optSW == 15){PcID = CDB.CDB05Syozoku.PC05[SyIx]; PCFB = CDB.CDB05Syozoku.PC05FB[SyIx];}
            if(optSW == 16){PcID = CDB.CDB05Syozoku.PC06[SyIx]; PCFB = CDB.CDB05Syozoku.PC06FB[SyIx];}
            PcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID,PcID);
            wStr = CDB.CDB01PC.Name[PcIx] ;
            if(wKJ == 1){wStr = wStr+"はどうする？";} 
            if(wKJ == 2){wStr = wStr+"が選ぶのは？";} 
            if(wKJ == 3){wStr = wStr+"の選択は？";} 
            GameObject.Find("BtlMsgLine").guiText.text = wStr;
            GameObject.Find("TwMoon").transform.position = new Vector3(250,264,-20); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), BtMoon);
            // Every button starts from Iro[0]. The cursor rule at the end depends on Btn01 still
            // having exactly this colour.
            GameObject.Find("Btn01").guiText.material.color = (Color)KDB.Iro[0];
            GameObject.Find("Btn02").guiText.material.color = (Color)KDB.Iro[0];
            GameObject.Find("Btn03").guiText.material.color = (Color)KDB.Iro[0];
            GameObject.Find("Btn04").guiText.material.color = (Color)KDB.Iro[0];
            GameObject.Find("Btn05").guiText.material.color = (Color)KDB.Iro[0];
            GameObject.Find("Btn06").guiText.material.color = (Color)KDB.Iro[0];
            //武器
            string wMagic = string.Empty;
            // SoubiItemPoint with 0 and 2, and UseMagicCheck with 2, give the three values used as
            // checks below. They are only compared, never displayed.
            short  sWepon = CKansu2.SoubiItemPoint(PcID,0);
            short  sUnarm = CKansu2.SoubiItemPoint(PcID,2);
            short  sMagic = CKansu.UseMagicCheck(PcID,2);
            GameObject wObj1= GameObject.Find("Btn01");
            GameObject wObj3= GameObject.Find("Cursor150"); 
            // Btn01 gets Iro[4] when PCFB is 2 and sWepon is 1, and also whenever sUnarm is 0.
            if(PCFB == 2 && sWepon == 1){wObj1.guiText.material.color   = (Color)KDB.Iro[4];}
            if(sUnarm == 0){GameObject.Find("Btn01").guiText.material.color = (Color)KDB.Iro[4];}
            //魔法
            if(sMagic != 1){
                GameObject.Find("Btn04").guiText.material.color = (Color)KDB.Iro[4];
            } 
            // Joins the four lists from UseMagicStr kinds 2..5, each followed by a comma. The
            // split therefore always ends in one empty piece, which the loop bound Length-1 drops.
            wMagic = wMagic + CKansu.UseMagicStr(PcID,2,0) + ",";
            wMagic = wMagic + CKansu.UseMagicStr(PcID,3,0) + ",";
            wMagic = wMagic + CKansu.UseMagicStr(PcID,4,0) + ",";
            wMagic = wMagic + CKansu.UseMagicStr(PcID,5,0) + ",";
            string[] wOar = wMagic.Split(','); 
            short wOarLength  = (short)wOar.Length;
            short wMagicCount = 0;
            for(short ix = 0; ix < wOarLength-1; ix++){ 
                // A kind with no entries leaves an empty piece between commas; such pieces are
                // skipped before parsing.
                if(wOar[ix] == string.Empty){continue;}
                if(wOar[ix] == null){continue;}
                // Each entry starts with a four-digit action ID, e.g. "0123…" parses to 123 and is
                // looked up in UDB05Action.ID. The entry counts when that action's inBattle is 1
                // or more.
                short wActID    = short.Parse(wOar[ix].Substring(0,4));
                short wActUseIx = (short)System.Array.IndexOf<Int32>(UDB.UDB05Action.ID,wActID);//戦闘魔法に限る
                if(UDB.UDB05Action.inBattle[wActUseIx] >= 1){wMagicCount++;}
            }
            // Btn03 gets Iro[4] if no listed action has inBattle set, and also while Btl.Sensei is
            // 1.
            if(wMagicCount <= 0){GameObject.Find("Btn03").guiText.material.color = (Color)KDB.Iro[4];}
            if(Btl.Sensei == 1){GameObject.Find("Btn03").guiText.material.color = (Color)KDB.Iro[4];}//先制時も魔法は発動できない。
            //道具
            short wDogu=0;
            // Counts the CDB02SyojiItem rows whose ID equals PcID and whose ItemID is 2000 or
            // more. If there are none, Btn05 gets Iro[4].
            for(short ix = 0,ixL = (short)CDB.CDB02SyojiItem.ID.Length; ix < ixL; ix++){ 
                if(PcID != CDB.CDB02SyojiItem.ID[ix])       {continue;}
                if(CDB.CDB02SyojiItem.ItemID[ix] <  2000)   {continue;}
                wDogu++;
            }
            if(wDogu <= 0){GameObject.Find("Btn05").guiText.material.color = (Color)KDB.Iro[4];}
            GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp"); 
            // The cursor starts on Btn01 if it kept Iro[0]. Otherwise it goes to x 205, where
            // Btn02 sits in the BtPs02 layout (685 minus 480).
            if(wObj1.guiText.material.color == (Color)KDB.Iro[0]){wObj3.transform.position = new Vector3(55,80,-150);}
            if(wObj1.guiText.material.color != (Color)KDB.Iro[0]){wObj3.transform.position = new Vector3(205,80,-150);}
        }   
        // Magic category menu. It labels four categories plus ひとつ戻る at BtPs01..04 and BtPs07,
        // counts the battle-usable spells in each category, fills the I000b summary, and puts the
        // cursor on the first category that has any.
        if(optSW == 18){ 
            GameObject.Find("Btn01").guiText.text = "マナ魔法";
            GameObject.Find("Btn02").guiText.text = "神聖魔法";
            GameObject.Find("Btn03").guiText.text = "精霊魔法";
            GameObject.Find("Btn04").guiText.text = "練気術";
            GameObject.Find("Btn05").guiText.text = "ひとつ戻る";
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"),BtPs01);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"),BtPs02);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn03"),BtPs03);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn04"),BtPs04);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn05"),BtPs07);
            GameObject.Find("Btn06").guiText.pixelOffset = new Vector2(-99,-99); 
            short SyPts = CDB.CDB50ETC.SW[3];
            short SyIx  = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
            // wkAreaInt[1] holds the member slot 0..5 here, not the 11..16 code used by other
            // branches.
            short wMemI = (short)UDB.wkArea.wkAreaInt[1];
            short PcID  = 0;
            short PcIx  = -1;
            short SzkIx = -1;
            short ClsIx = -1;
            if(wMemI == 0){PcID = CDB.CDB05Syozoku.PC01[SyIx];}
            if(wMemI == 1){PcID = CDB.CDB05Syozoku.PC02[SyIx];}
            if(wMemI == 2){PcID = CDB.CDB05Syozoku.PC03[SyIx];}
            if(wMemI == 3){PcID = CDB.CDB05Syozoku.PC04[SyIx];}
            if(wMemI == 4){PcID = CDB.CDB05Syozoku.PC05[SyIx];}
            if(wMemI == 5){PcID = CDB.CDB05Syozoku.PC06[SyIx];}
            // UseMagicStr kinds 2 to 5 feed Btn01 to Btn04, in that order.
            string[] wMg1= CKansu.UseMagicStr(PcID,2,0).Split(',') ;
            short    wMgC1=0;
            string[] wMg2= CKansu.UseMagicStr(PcID,3,0).Split(',') ;
            short    wMgC2=0;
            string[] wMg3= CKansu.UseMagicStr(PcID,4,0).Split(',') ;
            short    wMgC3=0;
            string[] wMg4= CKansu.UseMagicStr(PcID,5,0).Split(',') ;
            short    wMgC4=0;
            // The race and class rows come from the member's SzkCD and ClsCD. They supply the
            // abbreviations on the summary line.
            PcIx  = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID,PcID);
            SzkIx = (short)System.Array.IndexOf<int>(UDB.UDB01Szk.ID,CDB.CDB01PC.SzkCD[PcIx]);
            ClsIx = (short)System.Array.IndexOf<int>(UDB.UDB02Class.ID,CDB.CDB01PC.ClsCD[PcIx]);
            // The bound Length-1 leaves out the piece after the last comma. An empty list splits
            // into a single piece, so the loop does not run. Each entry's first four characters
            // are parsed as its action ID.
            for(short ix = 0; ix < wMg1.Length-1; ix++){ 
                short wCode = short.Parse(wMg1[ix].Substring(0,4));
                short wIx   = (short)System.Array.IndexOf<int>(UDB.UDB05Action.ID,wCode);
                if(UDB.UDB05Action.inBattle[wIx] >= 1){wMgC1++;}
            }
            for(short ix = 0; ix < wMg2.Length-1; ix++){ 
                short wCode = short.Parse(wMg2[ix].Substring(0,4));
                short wIx   = (short)System.Array.IndexOf<int>(UDB.UDB05Action.ID,wCode);
                if(UDB.UDB05Action.inBattle[wIx] >= 1){wMgC2++;}
            }
            for(short ix = 0; ix < wMg3.Length-1; ix++){ 
                short wCode = short.Parse(wMg3[ix].Substring(0,4));
                short wIx   = (short)System.Array.IndexOf<int>(UDB.UDB05Action.ID,wCode);
                if(UDB.UDB05Action.inBattle[wIx] >= 1){wMgC3++;}
            }
            for(short ix = 0; ix < wMg4.Length-1; ix++){ 
                short wCode = short.Parse(wMg4[ix].Substring(0,4));
                short wIx   = (short)System.Array.IndexOf<int>(UDB.UDB05Action.ID,wCode);
                if(UDB.UDB05Action.inBattle[wIx] >= 1){wMgC4++;}
            }
            string[] wHyouji    = new string[2]{string.Empty,string.Empty}; 
            // Alignment Seikak 1, 2 or 3 gives the prefix G-, N- or E-; any other value adds
            // nothing.
            if(CDB.CDB01PC.Seikak[PcIx] == 1){wHyouji[0] = wHyouji[0] + "G-";}
            if(CDB.CDB01PC.Seikak[PcIx] == 2){wHyouji[0] = wHyouji[0] + "N-";}
            if(CDB.CDB01PC.Seikak[PcIx] == 3){wHyouji[0] = wHyouji[0] + "E-";}
            // First line: name, alignment prefix, race and class abbreviations, then current and
            // maximum HP and MP, e.g. "HP:35／40".
            wHyouji[0]   = CDB.CDB01PC.Name[PcIx] + "　" + wHyouji[0];
            wHyouji[0]   = wHyouji[0] + UDB.UDB01Szk.Ryaku[SzkIx] + "-" +
                                   UDB.UDB02Class.Ryaku[ClsIx] + "　 ";
            wHyouji[0]   = wHyouji[0] + "HP:" + CDB.CDB01PC.NowHP[PcIx] + "／" + 
                                        CDB.CDB01PC.MaxHP[PcIx] + "　";
            wHyouji[0]   = wHyouji[0] + "MP:" + CDB.CDB01PC.NowMP[PcIx] + "／" + 
                                        CDB.CDB01PC.MaxMP[PcIx];
            // The second line lists the five stats Int, Map, Fai, Spp and Men.
            wHyouji[1]   = "　";
            wHyouji[1]   = wHyouji[1] + "知力:" + CDB.CDB01PC.Int[PcIx] + "　 ";
            wHyouji[1]   = wHyouji[1] + "魔力:" + CDB.CDB01PC.Map[PcIx] + "　 ";
            wHyouji[1]   = wHyouji[1] + "信仰:" + CDB.CDB01PC.Fai[PcIx] + "　 ";
            wHyouji[1]   = wHyouji[1] + "精霊:" + CDB.CDB01PC.Spp[PcIx] + "　 ";
            wHyouji[1]   = wHyouji[1] + "精神:" + CDB.CDB01PC.Men[PcIx];
            GameObject.Find("I000b").guiText.text = wHyouji[0]+'\n'+wHyouji[1];;
            // A category with no battle-usable entry gets Iro[4].
            if(wMgC1 <= 0){GameObject.Find("Btn01").guiText.material.color = (Color)KDB.Iro[4];}
            if(wMgC2 <= 0){GameObject.Find("Btn02").guiText.material.color = (Color)KDB.Iro[4];}
            if(wMgC3 <= 0){GameObject.Find("Btn03").guiText.material.color = (Color)KDB.Iro[4];}
            if(wMgC4 <= 0){GameObject.Find("Btn04").guiText.material.color = (Color)KDB.Iro[4];}
            // The cursor goes to the first category with entries, in Btn01..Btn04 order. Each
            // position is that button's place minus (480,320).
            if(wMgC1 >= 1){GameObject.Find("Cursor150").transform.position = new Vector3(55, 80,-150);}
            else if(wMgC2 >= 1){GameObject.Find("Cursor150").transform.position = new Vector3(205, 80,-150);}
            else if(wMgC3 >= 1){GameObject.Find("Cursor150").transform.position = new Vector3( 55,  0,-150);}
            else if(wMgC4 >= 1){GameObject.Find("Cursor150").transform.position = new Vector3(205,  0,-150);}
            else{ 
                // With no usable category, Cursor150 goes to z 100 on layer 0. Cursor300 takes
                // over at (130,-80), which is BtPs07 (610,240) minus (480,320), the slot of the
                // ひとつ戻る entry.
                GameObject.Find("Cursor150").layer           = 0;
                GameObject.Find("Cursor150").transform.position = new Vector3( 55,  0, 100);
                GameObject.Find("Cursor300").layer           = 9;
                GameObject.Find("Cursor300").transform.position = new Vector3(130,-80,-150);
            }
        } 
        // Spell enhancement menu. It raises the command frame, cursor and six buttons to layer 9,
        // labels and places them, then hands over to code 20 through the reassignment at the end.
        if(optSW == 19){ 
            GameObject.Find("CameraSub").camera.enabled        = true;
            GameObject.Find("TwMoon").transform.position       = new Vector3(250,264,-20); 
            GameObject.Find("MessageWaku").layer               = 0; 
            GameObject.Find("MessageWaku").transform.position  = new Vector3(130.5f,40,100); 
            GameObject.Find("ComInpWaku").layer                = 9; 
            GameObject.Find("ComInpWaku").transform.position   = new Vector3(130.5f,18,-15); 
            GameObject.Find("Cursor150").layer                 = 9; 
            GameObject.Find("Cursor150").transform.position    = new Vector3(55,80,-150); 
            GameObject.Find("Btn01").layer = 9; GameObject.Find("Btn01").guiText.text = "魔法発動";
            GameObject.Find("Btn02").layer = 9; GameObject.Find("Btn02").guiText.text = "拡大クリア";
            GameObject.Find("Btn03").layer = 9; GameObject.Find("Btn03").guiText.text = "発動力強化";
            GameObject.Find("Btn04").layer = 9; GameObject.Find("Btn04").guiText.text = "対象の増加";
            GameObject.Find("Btn05").layer = 9; GameObject.Find("Btn05").guiText.text = "効果上昇";
            GameObject.Find("Btn06").layer = 9; GameObject.Find("Btn06").guiText.text = "ひとつ戻る";
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"),MnsNm1A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"),MnsNm2A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"),MnsNm3A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"),MnsNm4A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"),MnsNm5A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"),  BtPsM3);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"),      BtMoon);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"),       BtPs01);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"),       BtPs02);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn03"),       BtPs03);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn04"),       BtPs04);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn05"),       BtPs05);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn06"),       BtPs06);
            // Setting optSW to 20 makes the next if-block fill in the spell name, MP cost and
            // limits during this same call.
            optSW = 20;
        }
        // Redraws the two-line header for the chosen spell. It reads member slot wkAreaInt[1],
        // that member's Btl.PcActID, and the limits string in wkAreaStr[0].
        if(optSW == 20){
            short wMemI  = (short)UDB.wkArea.wkAreaInt[1];
            short wActID = Btl.PcActID[wMemI];
            short wActIx = (short)System.Array.IndexOf<int>(UDB.UDB05Action.ID,wActID);
            // Two lookups: UDB05Action by ID gives the base name and MP, and CDB03Action by ActID
            // gives an optional custom name.
            short wActIxC= (short)System.Array.IndexOf<short>(CDB.CDB03Action.ActID,wActID);
            short wUseMp = (short)UDB.UDB05Action.UseMP[wActIx];
            string wName = string.Empty;
            string sHens = string.Empty;
            string[] wHen= new string[2];
            string[] wLimt= UDB.wkArea.wkAreaStr[0].Split(',');
            // The custom UseName is used when it is neither empty nor null; otherwise ActName is
            // shown.
            if(CDB.CDB03Action.UseName[wActIxC] == string.Empty ||
               CDB.CDB03Action.UseName[wActIxC] == null){
                wName = UDB.UDB05Action.ActName[wActIx];
            }
            if(CDB.CDB03Action.UseName[wActIxC] != string.Empty &&
               CDB.CDB03Action.UseName[wActIxC] != null){
                wName = CDB.CDB03Action.UseName[wActIxC];
            }
            // Each of the three flags doubles the cost, so all three together give eight times
            // UseMP. For example, UseMP 5 with Kaku1 and Kaku3 set shows 20.
            if(Btl.PcKaku1[wMemI]  >= 1){wUseMp *= 2;}
            if(Btl.PcKaku2[wMemI]  >= 1){wUseMp *= 2;}
            if(Btl.PcKaku3[wMemI]  >= 1){wUseMp *= 2;}
            wHen[0]  = "拡大【"+wName+"】";
            wHen[0]  = CMoji.HenMoji(wHen[0]);
            wHen[1]  = "消費ＭＰ："+wUseMp;
            wHen[1]  = CMoji.HenMoji(wHen[1]);
            // Both lines go through HenMojiLength together, joined by a comma, and are split on
            // the comma afterwards. wHen[0] and wHen[1] are the first two pieces.
            sHens    = CMoji.HenMojiLength(wHen[0]+","+wHen[1]);
            wHen     = sHens.Split(',');
            GameObject.Find("BtlMsgLine").guiText.lineSpacing = 0.70f;
            GameObject.Find("BtlMsgLine").guiText.text = wHen[0]+'\n'+wHen[1];
            // wkAreaStr[0] is read as three comma-separated limits. Only when there are exactly
            // three pieces does each "-1" give Iro[4] to Btn03, Btn04 or Btn05 in turn, e.g.
            // "0,-1,2" marks only Btn04.
            if(wLimt.Length == 3){ 
                if(wLimt[0] == "-1"){GameObject.Find("Btn03").guiText.material.color = (Color)KDB.Iro[4];}
                if(wLimt[1] == "-1"){GameObject.Find("Btn04").guiText.material.color = (Color)KDB.Iro[4];}
                if(wLimt[2] == "-1"){GameObject.Find("Btn05").guiText.material.color = (Color)KDB.Iro[4];}
            }
            CPositionSet.KeyImageDepth(9);
            // Brings back the default monster list after the name lines were moved above.
            MonsNameDisp();
        }
        // Target group selection. The tens digit picks the label added to the spacer, and the ones
        // digit picks the acting member's slot (1 = PC01 through 6 = PC06). MonsN from
        // wkAreaInt[0] decides which line becomes the ひとつ戻る entry.
        if((optSW >= 21 && optSW <= 26) || (optSW >= 31 && optSW <= 36) ||
           (optSW >= 41 && optSW <= 46) || (optSW >= 51 && optSW <= 56)){
            string   wSpace= "　　　　　　　　　　　　　　　　";
            string[] wObj  = new string[5]{"MonsNameLine1",
                                           "MonsNameLine2",
                                           "MonsNameLine3",
                                           "MonsNameLine4",
                                           "MonsNameLine5"};
            // At least four comma-separated entries are needed, because wMnsN[0..3] are read below
            // without a length check. An empty entry means that group gets no rate row.
            string[] wMnsN = UDB.wkArea.wkAreaStr[2].Split(','); 
            Vector2  wPos  = new Vector2(0,0);
            float    wPsX  = 0; 
            float    wPsY  = 0;
            short    MonsN = (short)UDB.wkArea.wkAreaInt[0]; 
            short SyPts = CDB.CDB50ETC.SW[3];
            short SyIx  = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
            short PcID  = 0;
            short PCFB  = 0;
            // Depth 10 goes with the layer-10 elements raised in this branch.
            CPositionSet.KeyImageDepth(10);
            if(optSW >= 21 && optSW <= 26){wSpace = wSpace+"　　命中率：";}
            if(optSW >= 31 && optSW <= 36){wSpace = wSpace+"正常効果率：";}
            if(optSW >= 41 && optSW <= 46){wSpace = wSpace+"解呪成功率：";}
            if(optSW >= 51 && optSW <= 56){wSpace = wSpace+"正常効果率：";}
            // The acting member's ID and front/back flag come from the ones digit. Only the attack
            // codes 21..26 use them below.
            if(optSW == 21 || optSW == 31 || optSW == 41 || optSW == 51){PcID = CDB.CDB05Syozoku.PC01[SyIx];PCFB = CDB.CDB05Syozoku.PC01FB[SyIx];}
            if(optSW == 22 || optSW == 32 || optSW == 42 || optSW == 52){PcID = CDB.CDB05Syozoku.PC02[SyIx];PCFB = CDB.CDB05Syozoku.PC02FB[SyIx];}
            if(optSW == 23 || optSW == 33 || optSW == 43 || optSW == 53){PcID = CDB.CDB05Syozoku.PC03[SyIx];PCFB = CDB.CDB05Syozoku.PC03FB[SyIx];}
            if(optSW == 24 || optSW == 34 || optSW == 44 || optSW == 54){PcID = CDB.CDB05Syozoku.PC04[SyIx];PCFB = CDB.CDB05Syozoku.PC04FB[SyIx];}
            if(optSW == 25 || optSW == 35 || optSW == 45 || optSW == 55){PcID = CDB.CDB05Syozoku.PC05[SyIx];PCFB = CDB.CDB05Syozoku.PC05FB[SyIx];}
            if(optSW == 26 || optSW == 36 || optSW == 46 || optSW == 56){PcID = CDB.CDB05Syozoku.PC06[SyIx];PCFB = CDB.CDB05Syozoku.PC06FB[SyIx];}
            if(MonsN == 2){GameObject.Find("MonsNameWakuSe2").transform.position= new Vector3(0,166,-15);} 
            if(MonsN == 3){GameObject.Find("MonsNameWakuSe3").transform.position= new Vector3(0,126,-15);} 
            if(MonsN == 4){GameObject.Find("MonsNameWakuSe4").transform.position= new Vector3(0, 86,-15);} 
            if(MonsN == 2){GameObject.Find("MonsNameWakuSe2").layer = 10;} 
            if(MonsN == 3){GameObject.Find("MonsNameWakuSe3").layer = 10;} 
            if(MonsN == 4){GameObject.Find("MonsNameWakuSe4").layer = 10;} 
            if(MonsN == 2){GameObject.Find("MonsNameLine3").guiText.text = "　　　　　　　　　　ひとつ戻る";}
            if(MonsN == 3){GameObject.Find("MonsNameLine4").guiText.text = "　　　　　　　　　　ひとつ戻る";}
            if(MonsN == 4){GameObject.Find("MonsNameLine5").guiText.text = "　　　　　　　　　　ひとつ戻る";}
            // Cursor150 goes to z 100, and Cursor480 comes to z -150 on layer 10 as the selection
            // cursor. CameraSub1 is switched on for this overlay.
            GameObject.Find("Cursor150").transform.position = new Vector3(55,80,100);
            GameObject.Find("Cursor480").transform.position = new Vector3(-55,246,-150);
            GameObject.Find("TwMoon").transform.position    = new Vector3(250,264,-20);
            GameObject.Find("CameraSub1").camera.enabled    = true;
            GameObject.Find("Cursor150").layer              = 0;
            GameObject.Find("Cursor480").layer              = 10;
            GameObject.Find("TwMoon").layer                 = 10;
            GameObject.Find("GtMoon").layer                 = 10;
            // All five name lines join layer 10 along with the cursor and the moon texts.
            for(short ix = 0; ix < 5; ix++){ 
                GameObject.Find(wObj[ix]).layer = 10;
            }
            // With KDBRateSW 1, each group with a rate gets a second line (spacer, label, rate)
            // and line spacing 0.70. The lines use the B layout, 80 units apart.
            if(KDB.KDBRateSW == 1){
                if(wMnsN[0] != string.Empty){GameObject.Find("MonsNameLine1").guiText.text = GameObject.Find("MonsNameLine1").guiText.text+'\n'+wSpace+wMnsN[0];}
                if(wMnsN[1] != string.Empty){GameObject.Find("MonsNameLine2").guiText.text = GameObject.Find("MonsNameLine2").guiText.text+'\n'+wSpace+wMnsN[1];}
                if(wMnsN[2] != string.Empty){GameObject.Find("MonsNameLine3").guiText.text = GameObject.Find("MonsNameLine3").guiText.text+'\n'+wSpace+wMnsN[2];}
                if(wMnsN[3] != string.Empty){GameObject.Find("MonsNameLine4").guiText.text = GameObject.Find("MonsNameLine4").guiText.text+'\n'+wSpace+wMnsN[3];}
                if(wMnsN[0] != string.Empty){GameObject.Find("MonsNameLine1").guiText.lineSpacing = 0.70f;}
                if(wMnsN[1] != string.Empty){GameObject.Find("MonsNameLine2").guiText.lineSpacing = 0.70f;}
                if(wMnsN[2] != string.Empty){GameObject.Find("MonsNameLine3").guiText.lineSpacing = 0.70f;}
                if(wMnsN[3] != string.Empty){GameObject.Find("MonsNameLine4").guiText.lineSpacing = 0.70f;}
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"),MnsNm1B); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"),MnsNm2B); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"),MnsNm3B); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"),MnsNm4B); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"),MnsNm5B); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"),BtMoon); 
            }
            // With KDBRateSW 0, the spacing is set back to 1.00 and the B1 layout is used.
            if(KDB.KDBRateSW == 0){
                if(wMnsN[0] != string.Empty){GameObject.Find("MonsNameLine1").guiText.text = GameObject.Find("MonsNameLine1").guiText.text;}
                if(wMnsN[1] != string.Empty){GameObject.Find("MonsNameLine2").guiText.text = GameObject.Find("MonsNameLine2").guiText.text;}
                if(wMnsN[2] != string.Empty){GameObject.Find("MonsNameLine3").guiText.text = GameObject.Find("MonsNameLine3").guiText.text;}
                if(wMnsN[3] != string.Empty){GameObject.Find("MonsNameLine4").guiText.text = GameObject.Find("MonsNameLine4").guiText.text;}
                if(wMnsN[0] != string.Empty){GameObject.Find("MonsNameLine1").guiText.lineSpacing = 1.00f;}
                if(wMnsN[1] != string.Empty){GameObject.Find("MonsNameLine2").guiText.lineSpacing = 1.00f;}
                if(wMnsN[2] != string.Empty){GameObject.Find("MonsNameLine3").guiText.lineSpacing = 1.00f;}
                if(wMnsN[3] != string.Empty){GameObject.Find("MonsNameLine4").guiText.lineSpacing = 1.00f;}
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"),MnsNm1B1); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"),MnsNm2B1); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"),MnsNm3B1); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"),MnsNm4B1); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"),MnsNm5B1); 
            }
            //ひとつ戻る
            if(MonsN == 2){wPsX = MnsNm3B.x;wPsY = MnsNm3B.y-10;wPos = new Vector2(wPsX,wPsY);}
            // The ひとつ戻る entry goes 10 units below its line's B position, even when KDBRateSW is 0.
            // For example, MonsN 3 puts MonsNameLine4 at (190,336).
            if(MonsN == 3){wPsX = MnsNm4B.x;wPsY = MnsNm4B.y-10;wPos = new Vector2(wPsX,wPsY);}
            if(MonsN == 4){wPsX = MnsNm5B.x;wPsY = MnsNm5B.y-10;wPos = new Vector2(wPsX,wPsY);}
            if(MonsN == 2){CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"),wPos);}
            if(MonsN == 3){CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"),wPos);}
            if(MonsN == 4){CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"),wPos);} 
            // Attack codes 21..26 only: which groups the weapon reaches depends on PCFB and
            // sWepon. Front (1) with 1, 2 or 3 reaches group 1, groups 1–2, or all four. Back (2)
            // reaches group 1 with 2 and all four with 3. Any other pair reaches none, and
            // unreached lines get Iro[4].
            if(optSW <= 26){
                //武器消滅でテーブル消す
                 short   sWepon= CKansu2.SoubiItemPoint(PcID,0);
                 short[] sUse  = new short[4];
                if(PCFB == 1 && sWepon == 1){sUse = new short[4]{1,0,0,0};}
                if(PCFB == 1 && sWepon == 2){sUse = new short[4]{1,1,0,0};}
                if(PCFB == 1 && sWepon == 3){sUse = new short[4]{1,1,1,1};}
                if(PCFB == 2 && sWepon == 2){sUse = new short[4]{1,0,0,0};}
                if(PCFB == 2 && sWepon == 3){sUse = new short[4]{1,1,1,1};}
                if(sUse[0] == 0){GameObject.Find("MonsNameLine1").guiText.material.color = (Color)KDB.Iro[4];}
                if(sUse[1] == 0){GameObject.Find("MonsNameLine2").guiText.material.color = (Color)KDB.Iro[4];}
                if(sUse[2] == 0){GameObject.Find("MonsNameLine3").guiText.material.color = (Color)KDB.Iro[4];}
                if(sUse[3] == 0){GameObject.Find("MonsNameLine4").guiText.material.color = (Color)KDB.Iro[4];}
                if(GameObject.Find("MonsNameLine3").guiText.text == "　　　　　　　　　　ひとつ戻る")
                    {GameObject.Find("MonsNameLine3").guiText.material.color = (Color)KDB.Iro[0];}
                if(GameObject.Find("MonsNameLine4").guiText.text == "　　　　　　　　　　ひとつ戻る")
                    {GameObject.Find("MonsNameLine4").guiText.material.color = (Color)KDB.Iro[0];}
            }
            GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");   
        }
        // Member selection for action Btl.PcActID[MemI], with MemI taken from wkAreaInt[0]. All
        // six rows first show the 不在 placeholder in Iro[4]; each present member's row is then
        // overwritten. BPc07 is the ひとつ戻る entry.
        if(optSW == 40 || optSW == 50){ 
            string[] wObj  = new string[7]{"BPc01","BPc02","BPc03","BPc04","BPc05","BPc06","BPc07"};
            string[] wObjBt= new string[6]{"Btn01","Btn02","Btn03","Btn04","Btn05","Btn06"}; 
            short SyPts = CDB.CDB50ETC.SW[3];
            short SyIx  = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
            short MemI  = (short)UDB.wkArea.wkAreaInt[0];
            short PcID  = 0;
            // The action, the acting ID and the two flags are all read through MemI, which came
            // from wkAreaInt[0] before that cell is reset below.
            short ActID = Btl.PcActID[MemI];
            short KetuF = Btl.PcKaku1[MemI];
            short KetuT = Btl.PcKaku3[MemI];
            if(MemI == 0){PcID = CDB.CDB05Syozoku.PC01[SyIx];}
            if(MemI == 1){PcID = CDB.CDB05Syozoku.PC02[SyIx];}
            if(MemI == 2){PcID = CDB.CDB05Syozoku.PC03[SyIx];}
            if(MemI == 3){PcID = CDB.CDB05Syozoku.PC04[SyIx];}
            if(MemI == 4){PcID = CDB.CDB05Syozoku.PC05[SyIx];}
            if(MemI == 5){PcID = CDB.CDB05Syozoku.PC06[SyIx];}
            // Set back to 0 once MemI has been taken from it.
            UDB.wkArea.wkAreaInt[0] = 0; 
            CPositionSet.KeyImageDepth(9);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc01"),PMTai1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc02"),PMTai2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc03"),PMTai3);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc04"),PMTai4);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc05"),PMTai5);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc06"),PMTai6);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc07"),PMTai7);
            GameObject.Find("CameraSub").camera.enabled                 = true;
            GameObject.Find("Cursor150").layer                          = 0;
            GameObject.Find("Cursor270").layer                          = 9;
            GameObject.Find("BtlMsgLine").layer                         = 0;
            GameObject.Find("PcSelectWaku").layer                       = 9;
            GameObject.Find("BPc07").layer                              = 9;
            GameObject.Find("BPc07").guiText.text                       = "ひとつ戻る";
            GameObject.Find("PcSelectWaku").transform.position          = new Vector3(160,-15,-110);
            GameObject.Find("Cursor150").transform.position             = new Vector3(55,80,100);
            GameObject.Find("Cursor270").transform.position             = new Vector3(160,225,-120);
            for(short ix = 0; ix < 6; ix++){ 
                GameObject.Find(wObjBt[ix]).layer = 0;
            }
            // Placeholder text, Iro[4] and spacing 1.00 for all six rows before any member is
            // filled in.
            for(short ix = 0; ix < 6; ix++){ 
                GameObject.Find(wObj[ix]).layer                         = 9;
                GameObject.Find(wObj[ix]).guiText.text                  = "──　不在　──";
                GameObject.Find(wObj[ix]).guiText.material.color        = (Color)KDB.Iro[4];
                GameObject.Find(wObj[ix]).guiText.lineSpacing           = 1.00f;
            }
            for(short ix = 0; ix < 6; ix++){ 
                Int16 wPcID  = 0;
                Int16 wPcIx  = -1;
                if(ix == 0){wPcID = CDB.CDB05Syozoku.PC01[SyIx];}
                if(ix == 1){wPcID = CDB.CDB05Syozoku.PC02[SyIx];}
                if(ix == 2){wPcID = CDB.CDB05Syozoku.PC03[SyIx];}
                if(ix == 3){wPcID = CDB.CDB05Syozoku.PC04[SyIx];}
                if(ix == 4){wPcID = CDB.CDB05Syozoku.PC05[SyIx];}
                if(ix == 5){wPcID = CDB.CDB05Syozoku.PC06[SyIx];}
                // An empty slot keeps the placeholder.
                if(wPcID <= 0){continue;}
                wPcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID,wPcID);
                // The name is padded and cut to eight characters. It is followed by the status in
                // brackets, then the race/class line and the HP/MP or rate line.
                string wPcName  = (CDB.CDB01PC.Name[wPcIx]+"　　　　　　　　").Substring(0,8); 
                string wPcSzCl  = CKansu.PcSzkClsStr(wPcID,0);
                string wPcHPMP  = CKansu.PcHPMPStr(wPcID,CDB.CDB50ETC.SW[3]);
                string wPcJyoutai=CKansu.PcJyotaiStr(wPcID);
                string sHensu   = string.Empty;
                // Parameter string for SoseiRateDisp: action ID, candidate member ID, acting
                // member ID, the PcKaku1 and PcKaku3 values, then 0 for code 40 or 1 for code 50,
                // e.g. "99,3,1,0,0,0".
                if(optSW == 40){sHensu=ActID+","+wPcID+","+PcID+","+KetuF+","+KetuT+",0";}
                if(optSW == 50){sHensu=ActID+","+wPcID+","+PcID+","+KetuF+","+KetuT+",1";}
                // SendMessage calls SoseiRateDisp right away. For action IDs 99 and 100, whatever
                // it leaves in wkAreaStr[0] becomes this row's third line in place of the HP/MP
                // text.
                GameObject.Find("Script_SoseiRate").SendMessage("SoseiRateDisp",sHensu);
                if(ActID <= 98 || ActID >= 101){
                    wPcName  = wPcName+"["+wPcJyoutai+"]"+'\n'+wPcSzCl+'\n'+wPcHPMP;
                }
                if(ActID >= 99 && ActID <= 100){
                    wPcName  = wPcName+"["+wPcJyoutai+"]"+'\n'+wPcSzCl+
                               '\n'+UDB.wkArea.wkAreaStr[0];
                }
                GameObject.Find(wObj[ix]).guiText.lineSpacing  = 0.65f;
                GameObject.Find(wObj[ix]).guiText.text             = wPcName;
                GameObject.Find(wObj[ix]).guiText.material.color   = (Color)KDB.Iro[0];
                // Cleared after each row so one member's text does not carry into the next.
                UDB.wkArea.wkAreaStr[0]                             = string.Empty;
            }
        }
        // Item screen for member slot wkAreaInt[1]. It raises the 17 GIt texts, the item frame and
        // Cursor290, then fills two profile lines, strength and dexterity with their item bonuses,
        // and ten item slots.
        if(optSW == 47){ 
            string[] wObj = new string[17]{"GIt01","GIt02","GIt03","GIt04","GIt05","GIt06",
                                           "GIt07","GIt08","GIt09","GIt10","GIt11","GIt12",
                                           "GIt13","GIt14","GIt15","GIt16","GIt17"};
            // The message line and the six command buttons drop to layer 0 while the item screen
            // is up.
            string[] wObjBt = new string[7]{"BtlMsgLine","Btn01","Btn02","Btn03","Btn04","Btn05","Btn06"}; 
            string[] wSpace = new string[3]{string.Empty,string.Empty,string.Empty};
            short MemI  = (short)UDB.wkArea.wkAreaInt[1];
            short PcID  = Btl.PcID[MemI];
            short PcIx  = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID,PcID);
            // ItemHosei's comma list is read at fixed indexes: [0] is the strength bonus, and [1]
            // minus [51] is the dexterity difference shown. The list must have at least 52
            // entries.
            string[] wItm1 = CKansu.ItemHosei(PcID).Split(',');
            // The shown stats add the battle modifiers PcPowMv and PcDexMv to the base values.
            short wPcPow= (short)((short)CDB.CDB01PC.Pow[PcIx]+Btl.PcPowMv[MemI]);
            short wPcDex= (short)((short)CDB.CDB01PC.Dex[PcIx]+Btl.PcDexMv[MemI]);
            short wPcGap= (short)(short.Parse(wItm1[1]) - short.Parse(wItm1[51]));
            // The number of digits in the age, used to pad the first profile line. One digit gets
            // the longest tail and four the shortest, so the line ends at the same width.
            short wKeta = (short)((string.Empty + CDB.CDB01PC.Age[PcIx]).Length);
            short sZokuI=(short)System.Array.IndexOf<int>(UDB.UDB01Szk.ID,CDB.CDB01PC.SzkCD[PcIx]); 
            short sClasI=(short)System.Array.IndexOf<int>(UDB.UDB02Class.ID,CDB.CDB01PC.ClsCD[PcIx]);
            // The parity of the race code picks the sex suffix: odd takes the first form and even
            // the second.
            short sDanSi=(short)(CDB.CDB01PC.SzkCD[PcIx] % 2);
            for(short ix = 0; ix < 17; ix++){ 
                GameObject.Find(wObj[ix]).layer                           = 9;
            }
            for(short ix = 0; ix < 7; ix++){ 
                GameObject.Find(wObjBt[ix]).layer = 0;
            }
            GameObject.Find("CameraSub").camera.enabled            = true; 
            GameObject.Find("ItemWaku").layer                      = 9; 
            GameObject.Find("MgcTtlWk1").layer                     = 9; 
            GameObject.Find("Cursor290").layer                     = 9;
            GameObject.Find("Cursor150").layer                     = 0; 
            GameObject.Find("ItemWaku").transform.position         = new Vector3(  0,  0,-100);
            GameObject.Find("MgcTtlWk1").transform.position        = new Vector3(  0,295,-110); 
            GameObject.Find("Cursor290").transform.position        = new Vector3(-145,130,-110);
            GameObject.Find("Cursor150").transform.position        = new Vector3( 55,-80,100);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt01"),GIt01p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt02"),GIt02p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt03"),GIt03p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt04"),GIt04p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt05"),GIt05p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt06"),GIt06p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt07"),GIt07p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt08"),GIt08p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt09"),GIt09p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt10"),GIt10p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt11"),GIt11p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt12"),GIt12p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt13"),GIt13p); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt14"),GIt14p); 
            // GIt15..17 use the header positions, not the item grid.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt15"),GItS1p);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt16"),GItS2p);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt17"),GItS0p);
            // Fixed columns by pad-and-cut: the name field to 15 characters, level to 26, race to
            // 16 and class to 27. The labels after each field then start at the same offset for
            // every character.
            wSpace[0] = wSpace[0] + "　名前："; 
            wSpace[0] = (wSpace[0] + CDB.CDB01PC.Name[PcIx] + "　　　　　　　　　　　").Substring(0,15)+"Ｌｖ："; 
            wSpace[0] = (wSpace[0] + CMoji.HenMoji(string.Empty+CDB.CDB01PC.Lv[PcIx])+"　　　　　　　　　").Substring(0,26)+"年齢："; 
            wSpace[0] = wSpace[0] + CDB.CDB01PC.Age[PcIx] + "歳"; 
            if(wKeta == 1){wSpace[1] = "   　　　";}
            if(wKeta == 2){wSpace[1] = "  　　　";}
            if(wKeta == 3){wSpace[1] = " 　　　";}
            if(wKeta == 4){wSpace[1] = "　　　";}
            GameObject.Find("GIt15").guiText.text = wSpace[0]+wSpace[1] ; 
            wSpace[2] = wSpace[2]+"　種族："+UDB.UDB01Szk.KName[sZokuI]; 
            if(sDanSi == 1){
                wSpace[2] = (wSpace[2]+"(男)　　　　　　　　　　　　　　").Substring(0,16);
            }
            if(sDanSi == 0){
                wSpace[2] = (wSpace[2]+"(女)　　　　　　　　　　　　　　").Substring(0,16);
            }
            wSpace[2] = (wSpace[2]+"職業："+UDB.UDB02Class.KName[sClasI]+"　　　　　　　　　").Substring(0,27); 
            if(CDB.CDB01PC.Seikak[PcIx] == 1){wSpace[2] = wSpace[2]+"性格：善　　";}
            if(CDB.CDB01PC.Seikak[PcIx] == 2){wSpace[2] = wSpace[2]+"性格：中立　";}
            if(CDB.CDB01PC.Seikak[PcIx] == 3){wSpace[2] = wSpace[2]+"性格：悪　　";}
            GameObject.Find("GIt16").guiText.text = wSpace[2];
            // Strength shows the bonus in parentheses only when it is 1 or more.
            if(short.Parse(wItm1[0]) >= 1){
                GameObject.Find("GIt13").guiText.text = "筋力："+wPcPow+" (+"+wItm1[0]+")";
            }
            if(short.Parse(wItm1[0]) == 0){
                GameObject.Find("GIt13").guiText.text = "筋力："+wPcPow;
            }
            // Dexterity shows a signed difference: a gap of 2 gives "(+2)", a gap of -3 gives
            // "(-3)", and 0 shows the bare value.
            if(wPcGap >= 1){
                GameObject.Find("GIt14").guiText.text = "器用さ："+wPcDex+" (+"+wPcGap+")";
            }
            if(wPcGap <= -1){
                GameObject.Find("GIt14").guiText.text = "器用さ："+wPcDex+" ("+wPcGap+")";
            }
            if(wPcGap == 0){ 
                GameObject.Find("GIt14").guiText.text = "器用さ："+wPcDex;
            }
            // Item slots 1..10 fill GIt01..GIt10. In HaveItem1's list, a non-empty [0] means the
            // slot holds an item, and [1] "0" or "1" picks Iro[5] or Iro[0]. KDBItemSW 1 or 2 adds
            // [3] or [4] as a second line. An empty slot keeps its earlier colour.
            for(short ix = 0; ix < 10; ix++){ 
                short wMem = (short)(ix+1);
                string wStr = CKansu.HaveItem0(PcID,wMem);
                string[] wItem = CKansu.HaveItem1(PcID,wMem).Split(','); 
                if(wItem[0] != string.Empty && KDB.KDBItemSW == 1){
                    wStr = wStr+'\n'+wItem[3];
                }
                if(wItem[0] != string.Empty && KDB.KDBItemSW == 2){
                    wStr = wStr+'\n'+wItem[4];
                }
                if(wItem[0] != string.Empty && wItem[1] == "0"){  
                    GameObject.Find(wObj[ix]).guiText.material.color = (Color)KDB.Iro[5];
                }
                if(wItem[0] != string.Empty && wItem[1] == "1"){  
                    GameObject.Find(wObj[ix]).guiText.material.color = (Color)KDB.Iro[0];
                }
                GameObject.Find(wObj[ix]).guiText.text = wStr;
            }
            GameObject.Find("GIt11").guiText.text = "表示変更";
            GameObject.Find("GIt12").guiText.text = "ひとつ戻る";
            GameObject.Find("GIt17").guiText.text = "道具";
        }
        // Item action submenu next to the chosen item: code 48 opens it on the right and 49 on the
        // left. Cursor29w takes Cursor290's position, Cursor290 goes to z 100, and the Arrow
        // points at the frame at the cursor's height.
        if(optSW >= 48 && optSW <= 49){ 
            string[] wObj = new string[5]{"GItU0","GItU1","GItU2","GItU3","GItU4"};
            // Cursor290's position is captured before anything moves, so both cursors and the
            // Arrow use the same y.
            Vector3 wCsPs = GameObject.Find("Cursor290").transform.position;
            float wPsX    = 130; 
            if(optSW == 48){
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU0"),GIt20r); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU1"),GIt21r); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU2"),GIt22r); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU3"),GIt23r); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU4"),GIt24r); 
                // Code 48 uses rotation 270 at x 3; code 49 uses rotation 90 at x -3. The frame
                // and Cursor210 sit at x 130 or -130 to match.
                GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,270);
                GameObject.Find("Arrow").transform.position      = new Vector3(3,wCsPs.y,-150);
                GameObject.Find("Cursor210").transform.position  = new Vector3(130,40,-150);
            }
            if(optSW == 49){
                wPsX = -130;
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU0"),GIt20l); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU1"),GIt21l); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU2"),GIt22l); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU3"),GIt23l); 
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU4"),GIt24l);
                GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,90);
                GameObject.Find("Arrow").transform.position      = new Vector3(-3,wCsPs.y,-150);
                GameObject.Find("Cursor210").transform.position  = new Vector3(-130,40,-150);
            }
            for(short ix = 0; ix < 5; ix++){
                GameObject.Find(wObj[ix]).layer                      = 10;
            }
            // CameraSub1, ItemSelWk, Cursor210, the Arrow and the five entries go on layer 10.
            // Cursor29w gets layer 9 and Cursor290 drops to 0.
            GameObject.Find("CameraSub1").camera.enabled             = true; 
            GameObject.Find("ItemSelWk").layer                       = 10; 
            GameObject.Find("Cursor29w").layer                       = 9;
            GameObject.Find("Cursor290").layer                       = 0;
            GameObject.Find("Cursor210").layer                       = 10;
            GameObject.Find("Arrow").layer                           = 10;
            GameObject.Find("Arrow").renderer.material.color = (Color)KDB.Iro[0];
            GameObject.Find("Cursor29w").transform.position          = wCsPs;
            GameObject.Find("Cursor290").transform.position          = new Vector3(wCsPs.x,wCsPs.y,100);
            GameObject.Find("ItemSelWk").transform.position          = new Vector3(wPsX,-50,-120);
            GameObject.Find("GItU0").guiText.text = "＊何をする？＊";
            GameObject.Find("GItU1").guiText.text = "装備(装備解除)する";
            GameObject.Find("GItU2").guiText.text = "道具として使用する";
            GameObject.Find("GItU3").guiText.text = "詳細表示";
            GameObject.Find("GItU4").guiText.text = "ひとつ戻る";
            CPositionSet.KeyImageDepth(10);
        }
        // Formation editor. It copies the party's six slots and front/back flags, plus every
        // per-member battle array, into the Btl.RnkUPD staging copy, then shows and draws the
        // editor. Edits touch only the staging copy until RnkUPDEnter runs.
        if(optSW == 61){ 
            short SyPts   = CDB.CDB50ETC.SW[3];
            short SyIx    = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
            // Front/back flags are copied per slot; RnkUPDProc never swaps them between slots.
            Btl.RnkUPD.PC1= CDB.CDB05Syozoku.PC01[SyIx];
            Btl.RnkUPD.PC1FB=CDB.CDB05Syozoku.PC01FB[SyIx];
            Btl.RnkUPD.PC2= CDB.CDB05Syozoku.PC02[SyIx];
            Btl.RnkUPD.PC2FB=CDB.CDB05Syozoku.PC02FB[SyIx];
            Btl.RnkUPD.PC3= CDB.CDB05Syozoku.PC03[SyIx];
            Btl.RnkUPD.PC3FB=CDB.CDB05Syozoku.PC03FB[SyIx];
            Btl.RnkUPD.PC4= CDB.CDB05Syozoku.PC04[SyIx];
            Btl.RnkUPD.PC4FB=CDB.CDB05Syozoku.PC04FB[SyIx];
            Btl.RnkUPD.PC5= CDB.CDB05Syozoku.PC05[SyIx];
            Btl.RnkUPD.PC5FB=CDB.CDB05Syozoku.PC05FB[SyIx];
            Btl.RnkUPD.PC6= CDB.CDB05Syozoku.PC06[SyIx];
            Btl.RnkUPD.PC6FB=CDB.CDB05Syozoku.PC06FB[SyIx];
            //配列
            for(short ix = 0; ix < 6; ix++){ 
                Btl.RnkUPD.PcID[ix] = Btl.PcID[ix];
                Btl.RnkUPD.PcComIn[ix]= Btl.PcComIn[ix];
                Btl.RnkUPD.PcActID[ix]= Btl.PcActID[ix];
                Btl.RnkUPD.PcTa1SW[ix]= Btl.PcTa1SW[ix];
                Btl.RnkUPD.PcTa2SW[ix]= Btl.PcTa2SW[ix];
                Btl.RnkUPD.PcKaku1[ix]= Btl.PcKaku1[ix];
                Btl.RnkUPD.PcKaku2[ix]= Btl.PcKaku2[ix];
                Btl.RnkUPD.PcKaku3[ix]= Btl.PcKaku3[ix];
                Btl.RnkUPD.PcKaRi[ix] = Btl.PcKaRi[ix];
                Btl.RnkUPD.PcPowMv[ix]= Btl.PcPowMv[ix];
                Btl.RnkUPD.PcDexMv[ix]= Btl.PcDexMv[ix];
                Btl.RnkUPD.PcQuiMv[ix]= Btl.PcQuiMv[ix];
                Btl.RnkUPD.PcDurMv[ix]= Btl.PcDurMv[ix];
                Btl.RnkUPD.PcVitMv[ix]= Btl.PcVitMv[ix];
                Btl.RnkUPD.PcIntMv[ix]= Btl.PcIntMv[ix];
                Btl.RnkUPD.PcMapMv[ix]= Btl.PcMapMv[ix];
                Btl.RnkUPD.PcFaiMv[ix]= Btl.PcFaiMv[ix];
                Btl.RnkUPD.PcSppMv[ix]= Btl.PcSppMv[ix];
                Btl.RnkUPD.PcMenMv[ix]= Btl.PcMenMv[ix];
                Btl.RnkUPD.PcLucMv[ix]= Btl.PcLucMv[ix];
                Btl.RnkUPD.PcZ01At[ix]= Btl.PcZ01At[ix];
                Btl.RnkUPD.PcZ02At[ix]= Btl.PcZ02At[ix];
                Btl.RnkUPD.PcZ03At[ix]= Btl.PcZ03At[ix];
                Btl.RnkUPD.PcZ04At[ix]= Btl.PcZ04At[ix];
                Btl.RnkUPD.PcZ05At[ix]= Btl.PcZ05At[ix];
                Btl.RnkUPD.PcZ06At[ix]= Btl.PcZ06At[ix];
                Btl.RnkUPD.PcZ07At[ix]= Btl.PcZ07At[ix];
                Btl.RnkUPD.PcZ08At[ix]= Btl.PcZ08At[ix];
                Btl.RnkUPD.PcZ01Bre[ix]= Btl.PcZ01Bre[ix];
                Btl.RnkUPD.PcZ02Bre[ix]= Btl.PcZ02Bre[ix];
                Btl.RnkUPD.PcZ03Bre[ix]= Btl.PcZ03Bre[ix];
                Btl.RnkUPD.PcZ04Bre[ix]= Btl.PcZ04Bre[ix];
                Btl.RnkUPD.PcZ05Bre[ix]= Btl.PcZ05Bre[ix];
                Btl.RnkUPD.PcZ06Bre[ix]= Btl.PcZ06Bre[ix];
                Btl.RnkUPD.PcZ07Bre[ix]= Btl.PcZ07Bre[ix];
                Btl.RnkUPD.PcZ08Bre[ix]= Btl.PcZ08Bre[ix];
                Btl.RnkUPD.PcZ11Bre[ix]= Btl.PcZ11Bre[ix];
                Btl.RnkUPD.PcZ12Bre[ix]= Btl.PcZ12Bre[ix];
                Btl.RnkUPD.PcZ13Bre[ix]= Btl.PcZ13Bre[ix];
                Btl.RnkUPD.PcZ14Bre[ix]= Btl.PcZ14Bre[ix];
                Btl.RnkUPD.PcZ15Bre[ix]= Btl.PcZ15Bre[ix];
                Btl.RnkUPD.PcZ16Bre[ix]= Btl.PcZ16Bre[ix];
                Btl.RnkUPD.PcZ17Bre[ix]= Btl.PcZ17Bre[ix];
                Btl.RnkUPD.PcMeity[ix]= Btl.PcMeity[ix];
                Btl.RnkUPD.PcKaihi[ix]= Btl.PcKaihi[ix];
                Btl.RnkUPD.PcBougo[ix]= Btl.PcBougo[ix];
                Btl.RnkUPD.PcCRate[ix]= Btl.PcCRate[ix];
                Btl.RnkUPD.PcJtyIJ[ix]= Btl.PcJtyIJ[ix];
            }
            string[] wObj  = new string[6]{"GRnk1","GRnk2","GRnk3","GRnk4","GRnk5","GRnk6"};
            for(short ix = 0; ix < 6; ix++){ 
                 // Each row has four texts named by the suffixes L, M, N and P, matching the BRnk
                 // column positions.
                 GameObject.Find(wObj[ix]+"L").layer = 9;
                 GameObject.Find(wObj[ix]+"M").layer = 9;
                 GameObject.Find(wObj[ix]+"N").layer = 9;
                 GameObject.Find(wObj[ix]+"P").layer = 9;
            }
            GameObject.Find("GRnk0T").guiText.text = "隊列変更";
            GameObject.Find("GRnk0T").layer        = 9;
            GameObject.Find("GRnk7A").guiText.text = "決定";
            GameObject.Find("GRnk7A").layer        = 9;
            GameObject.Find("GRnk7B").guiText.text = "キャンセル";
            GameObject.Find("GRnk7B").layer        = 9;
            GameObject.Find("CameraSub").camera.enabled            = true; 
            GameObject.Find("RankWaku").transform.position         = new Vector3(  0,  5, -110);
            GameObject.Find("RankWaku").layer                      = 9; 
            GameObject.Find("MgcTtlWk1").transform.position        = new Vector3(  0,295, -130); 
            GameObject.Find("MgcTtlWk1").layer                     = 9; 
            GameObject.Find("Cursor080").transform.position        = new Vector3(-205,245,-150);
            GameObject.Find("Cursor080").layer                     = 9;
            GameObject.Find("Cursor150").transform.position        = new Vector3(205,0,100);
            GameObject.Find("Cursor150").layer                     = 0;
            GameObject.Find("Cursor210").transform.position        = new Vector3(-105,-235,100);
            GameObject.Find("Cursor210").layer                     = 0;
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk0T"),BRnk0T); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk1L"),BRnk1L); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk1M"),BRnk1M); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk1N"),BRnk1N); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk1P"),BRnk1P); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk2L"),BRnk2L); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk2M"),BRnk2M); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk2N"),BRnk2N); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk2P"),BRnk2P); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk3L"),BRnk3L); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk3M"),BRnk3M); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk3N"),BRnk3N); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk3P"),BRnk3P); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk4L"),BRnk4L); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk4M"),BRnk4M); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk4N"),BRnk4N); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk4P"),BRnk4P); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk5L"),BRnk5L); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk5M"),BRnk5M); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk5N"),BRnk5N); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk5P"),BRnk5P); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk6L"),BRnk6L); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk6M"),BRnk6M); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk6N"),BRnk6N); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk6P"),BRnk6P); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk7A"),BRnk7A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk7B"),BRnk7B); 
            CPositionSet.KeyImageDepth(9);
            // Draws the staging data into the rows just placed.
            RnkUPDStrSet();
        }
    }
    /// <summary>
    /// Takes down the screen states built by ObjSetting, using mostly the same optSW codes. It
    /// parks texts at pixel offset (-99,-99), moves frames and cursors to z 100, sets layers back
    /// to 0 and switches sub-cameras off. Codes 10 to 13 also write the end-of-battle message.
    /// </summary>
    void ObjVisible(short optSW){ 
        if(optSW == 1){ 
            Vector3 wPC1 = GameObject.Find("Cursor150").transform.position;
            GameObject.Find("Cursor150").layer  = 0;
            // The cursor keeps its x and y and only moves to z 100.
            GameObject.Find("Cursor150").transform.position = new Vector3(wPC1.x,wPC1.y,100);
            GameObject.Find("ComInpWaku").layer = 0;
            GameObject.Find("ComInpWaku").transform.position = new Vector3(130.5f, 18,100); 
            GameObject.Find("MonsDisplay").layer = 0;
            GameObject.Find("MonsDisplay").transform.position    = new Vector3(-180,40,100); 
            GameObject.Find("MonsDisplayWaku").layer = 0;
            GameObject.Find("MonsDisplayWaku").transform.position= new Vector3(-180,40,100);
            GameObject.Find("MonsDisplayWakuHB").layer = 0;
            GameObject.Find("MonsDisplayWakuHB").transform.position= new Vector3(-180,40,100);
            GameObject.Find("MonsNameWaku").layer = 0;
            GameObject.Find("MonsNameWaku").transform.position   = new Vector3(0,238,100);
            GameObject.Find("TwMoon").layer = 0;
            GameObject.Find("TwMoon").transform.position         = new Vector3(250,264,100); 
			GameObject.Find("PNmWk").layer 		                 = 0; 
			GameObject.Find("PNmWk").transform.position 	     = new Vector3(0,-205, 100); 
			GameObject.Find("PNmLbl").guiText.pixelOffset        = new Vector2(-99,-99);
			GameObject.Find("PNmLn1").guiText.pixelOffset        = new Vector2(-99,-99);
			GameObject.Find("PNmLn2").guiText.pixelOffset        = new Vector2(-99,-99);
			GameObject.Find("PNmLn3").guiText.pixelOffset        = new Vector2(-99,-99);
			GameObject.Find("PNmLn4").guiText.pixelOffset        = new Vector2(-99,-99);
			GameObject.Find("PNmLn5").guiText.pixelOffset        = new Vector2(-99,-99);
			GameObject.Find("PNmLn6").guiText.pixelOffset        = new Vector2(-99,-99);
            GameObject.Find("Btn01").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn02").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn03").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn04").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn05").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn06").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("GtMoon").guiText.pixelOffset= new Vector2(-99,-99);
            GameObject.Find("BtlMsgLine").guiText.pixelOffset = new Vector2(-99,-99); 
            GameObject.Find("BtlMsgLin1").guiText.pixelOffset = new Vector2(-99,-99);
        }
        // Ends command input: clears and parks the six buttons, switches CameraSub off and shows
        // the Arrow rotated 180. Codes 10, 12 and 13 write the party name and one of three result
        // messages after three blank lines; code 11 moves the Arrow to z 100 instead.
        if((optSW >= 10 && optSW <= 13)){ 
            short SyPts = CDB.CDB50ETC.SW[3];
            short SyIx  = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
            string wSyName = CDB.CDB05Syozoku.PTName[SyIx];
            string[] wObj = new string[9]{"ComInpWaku","Cursor150","BtlMsgLine",
                                          "Btn01","Btn02","Btn03","Btn04","Btn05","Btn06"}; 
            CPositionSet.KeyImageDepth(0);
            for(short ix = 0; ix < 9; ix++){ 
                GameObject.Find(wObj[ix]).layer = 0;
            }
            // Only the six buttons (indexes 3..8) are emptied and parked. The frame, cursor and
            // message line just drop to layer 0.
            for(short ix = 3; ix < 9; ix++){ 
                GameObject.Find(wObj[ix]).guiText.text = string.Empty;
            }
            for(short ix = 3; ix < 9; ix++){ 
                GameObject.Find(wObj[ix]).guiText.pixelOffset = new Vector2(-99,-99);
            }
            GameObject.Find("CameraSub").camera.enabled= false; 
            GameObject.Find("MessageWaku").transform.position    = new Vector3(130.5f,40,-15); 
            GameObject.Find("ComInpWaku").transform.position = new Vector3(130.5f, 18, 100); 
            GameObject.Find("Cursor150").transform.position = new Vector3( 55, 0, 100); 
            GameObject.Find("Arrow").transform.position      = new Vector3(130,-98,-150);
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,180);
            GameObject.Find("BtlMsgLine").guiText.text       = string.Empty;
            GameObject.Find("BtlMsgLin1").guiText.text       = string.Empty;
            if(optSW == 10){GameObject.Find("BtlMsgLine").guiText.text = "\n\n\n"+wSyName+"は逃亡に成功した。";}
            if(optSW == 11){GameObject.Find("Arrow").transform.position = new Vector3(130,-87,100);}
            if(optSW == 12){GameObject.Find("BtlMsgLine").guiText.text = "\n\n\n"+wSyName+"は逃亡に失敗した。";}
            if(optSW == 13){GameObject.Find("BtlMsgLine").guiText.text = "\n\n\n"+wSyName+"は全滅した。";}
        }
        // Closes target group selection. Frames and Cursor480 go to z 100, spacing returns to
        // 1.00, layers to 0 and positions to the A layout. MonsNameDisp then rewrites the lines,
        // which removes the rate rows and the ひとつ戻る entry.
        if(optSW >= 21 && optSW <= 26){ 
            string[] wMns = new string[6]{"MonsNameWakuSe2","MonsNameWakuSe3","MonsNameWakuSe4",
                                          "Cursor480","TwMoon","GtMoon"};
            string[] wObj = new string[5]{"MonsNameLine1","MonsNameLine2","MonsNameLine3",
                                          "MonsNameLine4","MonsNameLine5"}; 
            CPositionSet.KeyImageDepth(9);
            GameObject.Find("CameraSub1").camera.enabled = false;
            // The frames return to z 100 at their own resting y values (180, 140, 100), not at the
            // y used when they were shown.
            GameObject.Find("MonsNameWakuSe2").transform.position= new Vector3(0,180,100);
            GameObject.Find("MonsNameWakuSe3").transform.position= new Vector3(0,140,100);
            GameObject.Find("MonsNameWakuSe4").transform.position= new Vector3(0,100,100);
            GameObject.Find("Cursor480").transform.position = new Vector3(0, 0, 100);
            GameObject.Find("TwMoon").transform.position    = new Vector3(250,264,-20);
            for(short ix = 0; ix < 5; ix++){ 
                GameObject.Find(wObj[ix]).guiText.lineSpacing = 1.00f;
            }
            for(int ix = 0; ix < 6; ix++){ 
                GameObject.Find(wMns[ix]).layer = 0;
            }
            for(int ix = 0; ix < 5; ix++){ 
                GameObject.Find(wObj[ix]).layer = 0;
            }
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"),MnsNm1A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"),MnsNm2A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"),MnsNm3A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"),MnsNm4A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"),MnsNm5A);
            MonsNameDisp();
        }
        // Parks the message lines and the first four buttons, and moves Cursor150 to z 100.
        if(optSW == 28){ 
            GameObject.Find("BtlMsgLine").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("BtlMsgLin1").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn01").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn02").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn03").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Btn04").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("Cursor150").transform.position = new Vector3(55,0,100);
        }
        // Back to the member command frame: Cursor150 returns to Btn01's spot, and Cursor300 moves
        // to z 100.
        if(optSW >= 31 && optSW <= 36){ 
            GameObject.Find("Cursor150").layer  = 0;
            GameObject.Find("Cursor300").layer  = 0;
            GameObject.Find("Cursor150").transform.position = new Vector3(55, 80,-150);
            GameObject.Find("Cursor300").transform.position = new Vector3(130, -80,100);
        }
        // The same teardown as codes 21..26, but it ends at KeyImageDepth(0) instead of staying at
        // 9.
        if(optSW == 37){ 
            string[] wMns = new string[6]{"MonsNameWakuSe2","MonsNameWakuSe3","MonsNameWakuSe4",
                                          "Cursor480","TwMoon","GtMoon"};
            string[] wObj = new string[5]{"MonsNameLine1","MonsNameLine2","MonsNameLine3",
                                          "MonsNameLine4","MonsNameLine5"}; 
            CPositionSet.KeyImageDepth(9);
            GameObject.Find("CameraSub1").camera.enabled = false;
            GameObject.Find("MonsNameWakuSe2").transform.position= new Vector3(0,180,100);
            GameObject.Find("MonsNameWakuSe3").transform.position= new Vector3(0,140,100);
            GameObject.Find("MonsNameWakuSe4").transform.position= new Vector3(0,100,100);
            GameObject.Find("Cursor480").transform.position = new Vector3(0,0,100);
            GameObject.Find("TwMoon").transform.position    = new Vector3(250,264,-20);
            for(short ix = 0; ix < 5; ix++){ 
                GameObject.Find(wObj[ix]).guiText.lineSpacing = 1.00f;
            }
            for(int ix = 0; ix < 6; ix++){ 
                GameObject.Find(wMns[ix]).layer = 0;
            }
            for(int ix = 0; ix < 5; ix++){ 
                GameObject.Find(wObj[ix]).layer = 0;
            }
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"),MnsNm1A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"),MnsNm2A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"),MnsNm3A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"),MnsNm4A); 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"),MnsNm5A);
            CPositionSet.KeyImageDepth(0);
            MonsNameDisp();
        }
        // Closes member selection: parks BPc01..BPc07, moves the frame and Cursor270 to z 100 and
        // switches CameraSub off.
        if(optSW == 40){ 
            string[] wObj = new string[7]{"BPc01","BPc02","BPc03","BPc04","BPc05","BPc06","BPc07"}; 
            for(short ix = 0; ix < 7; ix++){ 
                GameObject.Find(wObj[ix]).guiText.pixelOffset = new Vector2(-99,-99);
            }
            for(short ix = 0; ix < 6; ix++){ 
                GameObject.Find(wObj[ix]).layer = 0;
            }
            GameObject.Find("CameraSub").camera.enabled         = false;
            GameObject.Find("Cursor270").layer                  = 0;
            GameObject.Find("PcSelectWaku").layer               = 0;
            GameObject.Find("PcSelectWaku").transform.position  = new Vector3(160,-15,100);
            GameObject.Find("Cursor270").transform.position     = new Vector3(160,225,100);
        }
        // Closes the item screen and empties all 17 texts, so the next ObjSetting(47) starts
        // blank.
        if(optSW == 47){ 
            string[] wObj = new string[17]{"GIt01","GIt02","GIt03","GIt04","GIt05","GIt06",
                                           "GIt07","GIt08","GIt09","GIt10","GIt11","GIt12",
                                           "GIt13","GIt14","GIt15","GIt16","GIt17"};
            GameObject.Find("CameraSub").camera.enabled            = false; 
            GameObject.Find("ItemWaku").layer                      = 0; 
            GameObject.Find("MgcTtlWk1").layer                     = 0; 
            GameObject.Find("Cursor290").layer                     = 0;
            GameObject.Find("ItemWaku").transform.position         = new Vector3(  0,  0,100);
            GameObject.Find("MgcTtlWk1").transform.position        = new Vector3(  0,295,100); 
            GameObject.Find("Cursor290").transform.position        = new Vector3(-145,130,100);
            for(short ix = 0; ix < 17; ix++){ 
                GameObject.Find(wObj[ix]).layer                           = 0;
                GameObject.Find(wObj[ix]).guiText.pixelOffset             = new Vector2(-99,-99);
                GameObject.Find(wObj[ix]).guiText.text                    = string.Empty;
            }
        }
        // Closes the item action submenu and hands the cursor back. Cursor290 takes Cursor29w's x
        // and y at z -110 on layer 9, while Cursor29w goes to z 100.
        if(optSW == 48){ 
            Vector3 wCsPs = GameObject.Find("Cursor29w").transform.position;
            GameObject.Find("GItU0").layer = 0;
            GameObject.Find("GItU0").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("GItU0").guiText.text = string.Empty;
            GameObject.Find("GItU1").layer = 0;
            GameObject.Find("GItU1").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("GItU1").guiText.text = string.Empty;
            GameObject.Find("GItU2").layer = 0;
            GameObject.Find("GItU2").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("GItU2").guiText.text = string.Empty;
            GameObject.Find("GItU3").layer = 0;
            GameObject.Find("GItU3").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("GItU3").guiText.text = string.Empty;
            GameObject.Find("GItU4").layer = 0;
            GameObject.Find("GItU4").guiText.pixelOffset = new Vector2(-99,-99);
            GameObject.Find("GItU4").guiText.text = string.Empty;
            // The Arrow is reset to rotation 90 at z 100, and Cursor210 to (-130,130,100).
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,90);
            GameObject.Find("Arrow").transform.position      = new Vector3(0,0,100);
            GameObject.Find("Cursor210").transform.position  = new Vector3(-130,130,100);
            GameObject.Find("CameraSub1").camera.enabled = false; 
            GameObject.Find("ItemSelWk").layer = 0; 
            GameObject.Find("Cursor29w").layer = 0;
            GameObject.Find("Cursor290").layer = 9;
            GameObject.Find("Cursor210").layer = 0;
            GameObject.Find("Arrow").layer     = 0;
            GameObject.Find("Cursor29w").transform.position       = new Vector3(wCsPs.x,wCsPs.y,100);
            GameObject.Find("Cursor290").transform.position       = new Vector3(wCsPs.x,wCsPs.y,-110);
            GameObject.Find("ItemSelWk").transform.position       = new Vector3(-130,-50,100);
            // Depth returns to 9 to match the item screen underneath.
            CPositionSet.KeyImageDepth(9);
        }
        // Closes the formation editor without touching the staging data or the party; only
        // RnkUPDEnter commits.
        if(optSW == 61){ 
            string[] wObj  = new string[6]{"GRnk1","GRnk2","GRnk3","GRnk4","GRnk5","GRnk6"};
            for(short ix = 0; ix < 6; ix++){ 
                 GameObject.Find(wObj[ix]+"L").layer = 0;
                 GameObject.Find(wObj[ix]+"L").guiText.pixelOffset = new Vector2(-99,-99);
                 GameObject.Find(wObj[ix]+"M").layer = 0;
                 GameObject.Find(wObj[ix]+"M").guiText.pixelOffset = new Vector2(-99,-99);
                 GameObject.Find(wObj[ix]+"N").layer = 0;
                 GameObject.Find(wObj[ix]+"N").guiText.pixelOffset = new Vector2(-99,-99);
                 GameObject.Find(wObj[ix]+"P").layer = 0;
                 GameObject.Find(wObj[ix]+"P").guiText.pixelOffset = new Vector2(-99,-99);
            }
            GameObject.Find("CameraSub").camera.enabled            = false; 
            GameObject.Find("RankWaku").transform.position         = new Vector3(  0,  5,100);
            GameObject.Find("RankWaku").layer                      = 0; 
            GameObject.Find("MgcTtlWk1").transform.position        = new Vector3(  0,295,100); 
            GameObject.Find("MgcTtlWk1").layer                     = 0; 
            GameObject.Find("Cursor080").transform.position        = new Vector3(-205,245,100);
            GameObject.Find("Cursor080").layer                     = 0;
            GameObject.Find("Cursor150").transform.position        = new Vector3(205,0,100);
            GameObject.Find("Cursor150").layer                     = 0;
            GameObject.Find("Cursor210").transform.position        = new Vector3(-105,-235,100);
            GameObject.Find("Cursor210").layer                     = 0;
            GameObject.Find("GRnk0T").guiText.pixelOffset          = new Vector2(-99,-99);
            GameObject.Find("GRnk0T").layer                        = 0;
            GameObject.Find("GRnk7A").guiText.pixelOffset          = new Vector2(-99,-99);
            GameObject.Find("GRnk7A").layer                        = 0;
            GameObject.Find("GRnk7B").guiText.pixelOffset          = new Vector2(-99,-99);
            GameObject.Find("GRnk7B").layer                        = 0;
            // Depth goes back to 0, since the formation editor used 9.
            CPositionSet.KeyImageDepth(0);
        }
    }
    /// <summary>
    /// Prepares the list screen. It places the title, has Script_Itiran set up its objects and
    /// build the list from optStr, parks the monster name lines, places the cursors and labels
    /// three commands. Which title frame shows depends on KDB.KDBMgcSort.
    /// </summary>
    void ItiranHyouReady(string optStr){ 
        CPositionSet.KeyImageDepth(10); 
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtitle"),  BtTitl); 
        // Cast so the value boxed by SendMessage is a short, not an int. Both SendMessage calls
        // run at once and in this order.
        GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)4); 
        GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",optStr); 
        GameObject.Find("MonsNameLine1").guiText.pixelOffset = new Vector2(-99,-99); 
        GameObject.Find("MonsNameLine2").guiText.pixelOffset = new Vector2(-99,-99); 
        GameObject.Find("MonsNameLine3").guiText.pixelOffset = new Vector2(-99,-99); 
        GameObject.Find("MonsNameLine4").guiText.pixelOffset = new Vector2(-99,-99); 
        GameObject.Find("MonsNameLine5").guiText.pixelOffset = new Vector2(-99,-99); 
        GameObject.Find("Cursor290").transform.position   = new Vector3(-150,152,-110);  
        GameObject.Find("Cursor29w").transform.position   = new Vector3(-145,130,100);  
        GameObject.Find("Cursor190").transform.position   = new Vector3(-190,-267,100);  
        GameObject.Find("Gtitle").layer    = 10; 
        GameObject.Find("Cursor290").layer = 9; 
        GameObject.Find("Cursor190").layer = 10;
        GameObject.Find("Cursor29w").layer = 0;
        GameObject.Find("IRe1a").guiText.text = "表示変更"; 
        GameObject.Find("IRe2a").guiText.text = "ソート順変更"; 
        GameObject.Find("IRe3a").guiText.text = "ひとつ戻る"; 
        // Sort mode 0 brings MgcTtlWk1 to z -101 on layer 10 and sends MgcTtlWk2 to z 100; mode 1
        // does the reverse. Any other value leaves both where they were.
        if(KDB.KDBMgcSort == 0){
            GameObject.Find("MgcTtlWk1").transform.position   = new Vector3(0,295,-101);  
            GameObject.Find("MgcTtlWk1").layer    = 10; 
            GameObject.Find("MgcTtlWk2").transform.position   = new Vector3(0,295,100);  
            GameObject.Find("MgcTtlWk2").layer    = 0; 
        }
        if(KDB.KDBMgcSort == 1){
            GameObject.Find("MgcTtlWk1").transform.position   = new Vector3(0,295,100);  
            GameObject.Find("MgcTtlWk1").layer    = 0; 
            GameObject.Find("MgcTtlWk2").transform.position   = new Vector3(0,295,-101);  
            GameObject.Find("MgcTtlWk2").layer    = 10; 
        }
    }
    /// <summary>
    /// Draws the staging formation in Btl.RnkUPD into the 6x4 GRnk texts. Each filled slot gets a
    /// front/back mark, a name/level/race-class block and an HP/MP/status block, coloured by
    /// status. Unfilled rows show placeholders in Iro[4].
    /// </summary>
    void RnkUPDStrSet(){ 
        string[] wTx = new string[6];
        string[] wBB = new string[6];
        string[] wPP = new string[6];
        Int16 [] wCS = new Int16[6];
        // Flag 1 marks a slot with （Ｆ） and flag 2 with （Ｂ）. Any other value leaves the mark null,
        // and only rows with a mark get member data later.
        if(Btl.RnkUPD.PC1FB == 1){wTx[0] = "（Ｆ）";}
        if(Btl.RnkUPD.PC4FB == 1){wTx[3] = "（Ｆ）";}
        if(Btl.RnkUPD.PC1FB == 2){wTx[0] = "（Ｂ）";}
        if(Btl.RnkUPD.PC4FB == 2){wTx[3] = "（Ｂ）";}
        if(Btl.RnkUPD.PC2FB == 1){wTx[1] = "（Ｆ）";}
        if(Btl.RnkUPD.PC5FB == 1){wTx[4] = "（Ｆ）";}
        if(Btl.RnkUPD.PC2FB == 2){wTx[1] = "（Ｂ）";}
        if(Btl.RnkUPD.PC5FB == 2){wTx[4] = "（Ｂ）";}
        if(Btl.RnkUPD.PC3FB == 1){wTx[2] = "（Ｆ）";}
        if(Btl.RnkUPD.PC6FB == 1){wTx[5] = "（Ｆ）";}
        if(Btl.RnkUPD.PC3FB == 2){wTx[2] = "（Ｂ）";}
        if(Btl.RnkUPD.PC6FB == 2){wTx[5] = "（Ｂ）";}
        // Only builds text blocks; the GameObjects are written after the loop.
        for(short ix = 0; ix < 6; ix++){ 
            string wN1  = string.Empty;
            string wB2  = string.Empty;
            string wB3  = string.Empty;
            short  PcID = 0;
            short  PcIx = 0;
            if(ix == 0){PcID = Btl.RnkUPD.PC1;}
            if(ix == 1){PcID = Btl.RnkUPD.PC2;}
            if(ix == 2){PcID = Btl.RnkUPD.PC3;}
            if(ix == 3){PcID = Btl.RnkUPD.PC4;}
            if(ix == 4){PcID = Btl.RnkUPD.PC5;}
            if(ix == 5){PcID = Btl.RnkUPD.PC6;}
            // Stops at the first empty slot; the remaining entries of wBB and wPP stay null.
            if(PcID <= 0){break;}
            PcIx = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID,PcID);
            // The name is padded with nine full-width spaces and cut to nine characters. The level
            // and the PcSzkClsStr(PcID,2) text follow on their own lines.
            wN1  = CDB.CDB01PC.Name[PcIx]+"　　　　　　　　　";
            wN1  = wN1.Substring(0,9)+'\n';
            wB2  = "Lv"+CDB.CDB01PC.Lv[PcIx]+'\n';
            wB3  = CKansu.PcSzkClsStr(PcID,2);
            wBB[ix] = wN1+wB2+wB3;
            // Column width in digits, from the larger of MaxHP and MaxMP, in the range 1 to 4. For
            // example, MaxHP 120 and MaxMP 30 give 3.
            short wKeta = 1;
            if(CDB.CDB01PC.MaxHP[PcIx] >  9 && wKeta < 2){wKeta = 2;}
            if(CDB.CDB01PC.MaxHP[PcIx] > 99 && wKeta < 3){wKeta = 3;}
            if(CDB.CDB01PC.MaxHP[PcIx] >999 && wKeta < 4){wKeta = 4;}
            if(CDB.CDB01PC.MaxMP[PcIx] >  9 && wKeta < 2){wKeta = 2;}
            if(CDB.CDB01PC.MaxMP[PcIx] > 99 && wKeta < 3){wKeta = 3;}
            if(CDB.CDB01PC.MaxMP[PcIx] >999 && wKeta < 4){wKeta = 4;}
            // Each number is right-aligned to that width by adding width-minus-length spaces, up
            // to three. With width 3, NowHP 7 and MaxHP 120 give "ＨＰ：  7／120", and NowMP 30 with
            // MaxMP 30 gives "ＭＰ： 30／ 30".
            short wMLength = (short)((string.Empty+CDB.CDB01PC.NowHP[PcIx]).Length);
            if(wKeta - wMLength == 0){wN1 = "ＨＰ："+CDB.CDB01PC.NowHP[PcIx]+"／";}
            if(wKeta - wMLength == 1){wN1 = "ＨＰ： "+CDB.CDB01PC.NowHP[PcIx]+"／";}
            if(wKeta - wMLength == 2){wN1 = "ＨＰ：  "+CDB.CDB01PC.NowHP[PcIx]+"／";}
            if(wKeta - wMLength == 3){wN1 = "ＨＰ：   "+CDB.CDB01PC.NowHP[PcIx]+"／";}
            wMLength = (short)((string.Empty+CDB.CDB01PC.MaxHP[PcIx]).Length);
            if(wKeta - wMLength == 0){wN1 = wN1+string.Empty+CDB.CDB01PC.MaxHP[PcIx];}
            if(wKeta - wMLength == 1){wN1 = wN1+" "+CDB.CDB01PC.MaxHP[PcIx];}
            if(wKeta - wMLength == 2){wN1 = wN1+"  "+CDB.CDB01PC.MaxHP[PcIx];}
            if(wKeta - wMLength == 3){wN1 = wN1+"   "+CDB.CDB01PC.MaxHP[PcIx];}
            wMLength = (short)((string.Empty+CDB.CDB01PC.NowMP[PcIx]).Length);
            if(wKeta - wMLength == 0){wB2 = "ＭＰ："+CDB.CDB01PC.NowMP[PcIx]+"／";}
            if(wKeta - wMLength == 1){wB2 = "ＭＰ： "+CDB.CDB01PC.NowMP[PcIx]+"／";}
            if(wKeta - wMLength == 2){wB2 = "ＭＰ：  "+CDB.CDB01PC.NowMP[PcIx]+"／";}
            if(wKeta - wMLength == 3){wB2 = "ＭＰ：   "+CDB.CDB01PC.NowMP[PcIx]+"／";}
            wMLength = (short)((string.Empty+CDB.CDB01PC.MaxMP[PcIx]).Length);
            if(wKeta - wMLength == 0){wB2 = wB2+string.Empty + CDB.CDB01PC.MaxMP[PcIx];}
            if(wKeta - wMLength == 1){wB2 = wB2+" " + CDB.CDB01PC.MaxMP[PcIx];}
            if(wKeta - wMLength == 2){wB2 = wB2+"  " + CDB.CDB01PC.MaxMP[PcIx];}
            if(wKeta - wMLength == 3){wB2 = wB2+"   " + CDB.CDB01PC.MaxMP[PcIx];}
            // Later checks override earlier ones, so the status shown is the last flagged one of
            // Jty01..Jty09. Jty01..04 set colour index 0 and Jty05..09 set index 4; a member with
            // no flag keeps the array default 0.
            wB3 = "正常";
            if(CDB.CDB01PC.Jty01[PcIx] >  0){wB3 = "昏睡";wCS[ix] = 0;}
            if(CDB.CDB01PC.Jty02[PcIx] >  0){wB3 = "沈黙";wCS[ix] = 0;}
            if(CDB.CDB01PC.Jty03[PcIx] >  0){wB3 = "恐怖";wCS[ix] = 0;}
            if(CDB.CDB01PC.Jty04[PcIx] >  0){wB3 = "猛毒";wCS[ix] = 0;}
            if(CDB.CDB01PC.Jty05[PcIx] >  0){wB3 = "麻痺";wCS[ix] = 4;}
            if(CDB.CDB01PC.Jty06[PcIx] >  0){wB3 = "石化";wCS[ix] = 4;}
            if(CDB.CDB01PC.Jty07[PcIx] >  0){wB3 = "死亡";wCS[ix] = 4;}
            if(CDB.CDB01PC.Jty08[PcIx] >  0){wB3 = "灰化";wCS[ix] = 4;}
            if(CDB.CDB01PC.Jty09[PcIx] >  0){wB3 = "消失";wCS[ix] = 4;}
            // Padded, then cut to eight characters for a fixed-width status field.
            wB3 = "状態："+wB3+"　　　　　";
            wN1 = wN1+'\n';
            wB2 = wB2+'\n';
            wB3 = wB3.Substring(0,8);
            wPP[ix] = wN1+wB2+wB3;
        }
        string[] wObj = new string[6]{"GRnk1","GRnk2","GRnk3","GRnk4","GRnk5","GRnk6"};
        // Placeholders for all six rows come first, all in Iro[4]. Rows with a front/back mark are
        // overwritten below.
        GameObject.Find("GRnk1L").guiText.text = "－１－";
        GameObject.Find("GRnk1M").guiText.text = "（─）";
        GameObject.Find("GRnk2L").guiText.text = "－２－";
        GameObject.Find("GRnk2M").guiText.text = "（─）";
        GameObject.Find("GRnk3L").guiText.text = "－３－";
        GameObject.Find("GRnk3M").guiText.text = "（─）";
        GameObject.Find("GRnk4L").guiText.text = "－４－";
        GameObject.Find("GRnk4M").guiText.text = "（─）";
        GameObject.Find("GRnk5L").guiText.text = "－５－";
        GameObject.Find("GRnk5M").guiText.text = "（─）";
        GameObject.Find("GRnk6L").guiText.text = "－６－";
        GameObject.Find("GRnk6M").guiText.text = "（─）";
        // Placeholders: the N column shows 不在 between blank lines and the P column a rule line.
        // Both are three lines tall, like filled rows.
        GameObject.Find("GRnk1N").guiText.text = '\n'+"─── 不在 ───"+'\n'+" ";
        GameObject.Find("GRnk2N").guiText.text = '\n'+"─── 不在 ───"+'\n'+" ";
        GameObject.Find("GRnk3N").guiText.text = '\n'+"─── 不在 ───"+'\n'+" ";
        GameObject.Find("GRnk4N").guiText.text = '\n'+"─── 不在 ───"+'\n'+" ";
        GameObject.Find("GRnk5N").guiText.text = '\n'+"─── 不在 ───"+'\n'+" ";
        GameObject.Find("GRnk6N").guiText.text = '\n'+"─── 不在 ───"+'\n'+" ";
        GameObject.Find("GRnk1P").guiText.text = '\n'+"──────　"+'\n'+" ";
        GameObject.Find("GRnk2P").guiText.text = '\n'+"──────　"+'\n'+" ";
        GameObject.Find("GRnk3P").guiText.text = '\n'+"──────　"+'\n'+" ";
        GameObject.Find("GRnk4P").guiText.text = '\n'+"──────　"+'\n'+" ";
        GameObject.Find("GRnk5P").guiText.text = '\n'+"──────　"+'\n'+" ";
        GameObject.Find("GRnk6P").guiText.text = '\n'+"──────　"+'\n'+" ";
        for(short ix = 0; ix < 6; ix++){ 
             GameObject.Find(wObj[ix]+"L").guiText.material.color = (Color)KDB.Iro[4];
             GameObject.Find(wObj[ix]+"M").guiText.material.color = (Color)KDB.Iro[4];
             GameObject.Find(wObj[ix]+"N").guiText.material.color = (Color)KDB.Iro[4];
             GameObject.Find(wObj[ix]+"P").guiText.material.color = (Color)KDB.Iro[4];
        }
        // A row is filled only if its mark was set. Its four texts take KDB.Iro at that row's
        // status colour index.
        if(wTx[0] != null && wTx[0] != string.Empty){
            GameObject.Find("GRnk1M").guiText.text = wTx[0];
            GameObject.Find("GRnk1N").guiText.text = wBB[0];
            GameObject.Find("GRnk1P").guiText.text = wPP[0];
            GameObject.Find("GRnk1L").guiText.material.color = (Color)KDB.Iro[wCS[0]];
            GameObject.Find("GRnk1M").guiText.material.color = (Color)KDB.Iro[wCS[0]];
            GameObject.Find("GRnk1N").guiText.material.color = (Color)KDB.Iro[wCS[0]];
            GameObject.Find("GRnk1P").guiText.material.color = (Color)KDB.Iro[wCS[0]];
        }
        if(wTx[1] != null && wTx[1] != string.Empty){
            GameObject.Find("GRnk2M").guiText.text = wTx[1];
            GameObject.Find("GRnk2N").guiText.text = wBB[1];
            GameObject.Find("GRnk2P").guiText.text = wPP[1];
            GameObject.Find("GRnk2L").guiText.material.color = (Color)KDB.Iro[wCS[1]];
            GameObject.Find("GRnk2M").guiText.material.color = (Color)KDB.Iro[wCS[1]];
            GameObject.Find("GRnk2N").guiText.material.color = (Color)KDB.Iro[wCS[1]];
            GameObject.Find("GRnk2P").guiText.material.color = (Color)KDB.Iro[wCS[1]];
        }
        if(wTx[2] != null && wTx[2] != string.Empty){
            GameObject.Find("GRnk3M").guiText.text = wTx[2];
            GameObject.Find("GRnk3N").guiText.text = wBB[2];
            GameObject.Find("GRnk3P").guiText.text = wPP[2];
            GameObject.Find("GRnk3L").guiText.material.color = (Color)KDB.Iro[wCS[2]];
            GameObject.Find("GRnk3M").guiText.material.color = (Color)KDB.Iro[wCS[2]];
            GameObject.Find("GRnk3N").guiText.material.color = (Color)KDB.Iro[wCS[2]];
            GameObject.Find("GRnk3P").guiText.material.color = (Color)KDB.Iro[wCS[2]];
        }
        if(wTx[3] != null && wTx[3] != string.Empty){
            GameObject.Find("GRnk4M").guiText.text = wTx[3];
            GameObject.Find("GRnk4N").guiText.text = wBB[3];
            GameObject.Find("GRnk4P").guiText.text = wPP[3];
            GameObject.Find("GRnk4L").guiText.material.color = (Color)KDB.Iro[wCS[3]];
            GameObject.Find("GRnk4M").guiText.material.color = (Color)KDB.Iro[wCS[3]];
            GameObject.Find("GRnk4N").guiText.material.color = (Color)KDB.Iro[wCS[3]];
            GameObject.Find("GRnk4P").guiText.material.color = (Color)KDB.Iro[wCS[3]];
        }
        if(wTx[4] != null && wTx[4] != string.Empty){
            GameObject.Find("GRnk5M").guiText.text = wTx[4];
            GameObject.Find("GRnk5N").guiText.text = wBB[4];
            GameObject.Find("GRnk5P").guiText.text = wPP[4];
            GameObject.Find("GRnk5L").guiText.material.color = (Color)KDB.Iro[wCS[4]];
            GameObject.Find("GRnk5M").guiText.material.color = (Color)KDB.Iro[wCS[4]];
            GameObject.Find("GRnk5N").guiText.material.color = (Color)KDB.Iro[wCS[4]];
            GameObject.Find("GRnk5P").guiText.material.color = (Color)KDB.Iro[wCS[4]];
        }
        if(wTx[5] != null && wTx[5] != string.Empty){
            GameObject.Find("GRnk6M").guiText.text = wTx[5];
            GameObject.Find("GRnk6N").guiText.text = wBB[5];
            GameObject.Find("GRnk6P").guiText.text = wPP[5];
            GameObject.Find("GRnk6L").guiText.material.color = (Color)KDB.Iro[wCS[5]];
            GameObject.Find("GRnk6M").guiText.material.color = (Color)KDB.Iro[wCS[5]];
            GameObject.Find("GRnk6N").guiText.material.color = (Color)KDB.Iro[wCS[5]];
            GameObject.Find("GRnk6P").guiText.material.color = (Color)KDB.Iro[wCS[5]];
        }
    }
    /// <summary>
    /// Commits the staging formation. First the party row's slots and front/back flags in
    /// CDB05Syozoku, then every per-member battle array in Btl, are copied back from Btl.RnkUPD.
    /// </summary>
    void RnkUPDEnter(){ 
        short SyPts = CDB.CDB50ETC.SW[3];
        // Uses the same party-row lookup as ObjSetting(61), so SW[3] has to name the same party as
        // when the staging copy was made.
        short SyIx  = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID,SyPts);
        CDB.CDB05Syozoku.PC01[SyIx] = Btl.RnkUPD.PC1; 
        CDB.CDB05Syozoku.PC01FB[SyIx] = Btl.RnkUPD.PC1FB; 
        CDB.CDB05Syozoku.PC02[SyIx] = Btl.RnkUPD.PC2; 
        CDB.CDB05Syozoku.PC02FB[SyIx] = Btl.RnkUPD.PC2FB; 
        CDB.CDB05Syozoku.PC03[SyIx] = Btl.RnkUPD.PC3; 
        CDB.CDB05Syozoku.PC03FB[SyIx] = Btl.RnkUPD.PC3FB; 
        CDB.CDB05Syozoku.PC04[SyIx] = Btl.RnkUPD.PC4; 
        CDB.CDB05Syozoku.PC04FB[SyIx] = Btl.RnkUPD.PC4FB; 
        CDB.CDB05Syozoku.PC05[SyIx] = Btl.RnkUPD.PC5; 
        CDB.CDB05Syozoku.PC05FB[SyIx] = Btl.RnkUPD.PC5FB; 
        CDB.CDB05Syozoku.PC06[SyIx] = Btl.RnkUPD.PC6; 
        CDB.CDB05Syozoku.PC06FB[SyIx] = Btl.RnkUPD.PC6FB; 
        // Each Btl array is overwritten from its staging twin for all six slots.
        for(short ix = 0; ix < 6; ix++){
            Btl.PcID[ix] = Btl.RnkUPD.PcID[ix];
            Btl.PcComIn[ix] = Btl.RnkUPD.PcComIn[ix];
            Btl.PcActID[ix] = Btl.RnkUPD.PcActID[ix];
            Btl.PcTa1SW[ix] = Btl.RnkUPD.PcTa1SW[ix];
            Btl.PcTa2SW[ix] = Btl.RnkUPD.PcTa2SW[ix];
            Btl.PcKaku1[ix] = Btl.RnkUPD.PcKaku1[ix];
            Btl.PcKaku2[ix] = Btl.RnkUPD.PcKaku2[ix];
            Btl.PcKaku3[ix] = Btl.RnkUPD.PcKaku3[ix];
            Btl.PcKaRi[ix] = Btl.RnkUPD.PcKaRi[ix];
            Btl.PcPowMv[ix] = Btl.RnkUPD.PcPowMv[ix];
            Btl.PcDexMv[ix] = Btl.RnkUPD.PcDexMv[ix];
            Btl.PcQuiMv[ix] = Btl.RnkUPD.PcQuiMv[ix];
            Btl.PcDurMv[ix] = Btl.RnkUPD.PcDurMv[ix];
            Btl.PcVitMv[ix] = Btl.RnkUPD.PcVitMv[ix];
            Btl.PcIntMv[ix] = Btl.RnkUPD.PcIntMv[ix];
            Btl.PcMapMv[ix] = Btl.RnkUPD.PcMapMv[ix];
            Btl.PcFaiMv[ix] = Btl.RnkUPD.PcFaiMv[ix];
            Btl.PcSppMv[ix] = Btl.RnkUPD.PcSppMv[ix];
            Btl.PcMenMv[ix] = Btl.RnkUPD.PcMenMv[ix];
            Btl.PcLucMv[ix] = Btl.RnkUPD.PcLucMv[ix];
            Btl.PcZ01At[ix] = Btl.RnkUPD.PcZ01At[ix];
            Btl.PcZ02At[ix] = Btl.RnkUPD.PcZ02At[ix];
            Btl.PcZ03At[ix] = Btl.RnkUPD.PcZ03At[ix];
            Btl.PcZ04At[ix] = Btl.RnkUPD.PcZ04At[ix];
            Btl.PcZ05At[ix] = Btl.RnkUPD.PcZ05At[ix];
            Btl.PcZ06At[ix] = Btl.RnkUPD.PcZ06At[ix];
            Btl.PcZ07At[ix] = Btl.RnkUPD.PcZ07At[ix];
            Btl.PcZ08At[ix] = Btl.RnkUPD.PcZ08At[ix];
            Btl.PcZ01Bre[ix] = Btl.RnkUPD.PcZ01Bre[ix];
            Btl.PcZ02Bre[ix] = Btl.RnkUPD.PcZ02Bre[ix];
            Btl.PcZ03Bre[ix] = Btl.RnkUPD.PcZ03Bre[ix];
            Btl.PcZ04Bre[ix] = Btl.RnkUPD.PcZ04Bre[ix];
            Btl.PcZ05Bre[ix] = Btl.RnkUPD.PcZ05Bre[ix];
            Btl.PcZ06Bre[ix] = Btl.RnkUPD.PcZ06Bre[ix];
            Btl.PcZ07Bre[ix] = Btl.RnkUPD.PcZ07Bre[ix];
            Btl.PcZ08Bre[ix] = Btl.RnkUPD.PcZ08Bre[ix];
            Btl.PcZ11Bre[ix] = Btl.RnkUPD.PcZ11Bre[ix];
            Btl.PcZ12Bre[ix] = Btl.RnkUPD.PcZ12Bre[ix];
            Btl.PcZ13Bre[ix] = Btl.RnkUPD.PcZ13Bre[ix];
            Btl.PcZ14Bre[ix] = Btl.RnkUPD.PcZ14Bre[ix];
            Btl.PcZ15Bre[ix] = Btl.RnkUPD.PcZ15Bre[ix];
            Btl.PcZ16Bre[ix] = Btl.RnkUPD.PcZ16Bre[ix];
            Btl.PcZ17Bre[ix] = Btl.RnkUPD.PcZ17Bre[ix];
            Btl.PcMeity[ix] = Btl.RnkUPD.PcMeity[ix];
            Btl.PcKaihi[ix] = Btl.RnkUPD.PcKaihi[ix];
            Btl.PcBougo[ix] = Btl.RnkUPD.PcBougo[ix];
            Btl.PcCRate[ix] = Btl.RnkUPD.PcCRate[ix];
            Btl.PcJtyIJ[ix] = Btl.RnkUPD.PcJtyIJ[ix];
        }
    }
    /// <summary>
    /// Swaps two staging slots. optStr is "a,b" with slot indexes 0..5. Every per-member array in
    /// Btl.RnkUPD is exchanged between the two slots, then PC1..PC6 are rebuilt from PcID.
    /// PC1FB..PC6FB are not swapped, so each flag stays with its position: "0,3" exchanges the
    /// members of slots 0 and 3 while both slots keep their flags.
    /// </summary>
    void RnkUPDProc(string optStr){ 
        //交換
        string[] wWk = optStr.Split(',');
        // wTiIM and wTiID are both slot indexes 0..5.
        short wTiIM  = short.Parse(wWk[0]);
        short wTiID  = short.Parse(wWk[1]);
        short wKopy  = 0;
        // A three-step swap through wKopy. If both indexes are equal, the slot stays unchanged.
        wKopy                    = Btl.RnkUPD.PcID[wTiID];Btl.RnkUPD.PcID[wTiID]                  = Btl.RnkUPD.PcID[wTiIM];Btl.RnkUPD.PcID[wTiIM]                   = wKopy;
        wKopy                    = Btl.RnkUPD.PcComIn[wTiID];Btl.RnkUPD.PcComIn[wTiID]            = Btl.RnkUPD.PcComIn[wTiIM];Btl.RnkUPD.PcComIn[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcActID[wTiID];Btl.RnkUPD.PcActID[wTiID]            = Btl.RnkUPD.PcActID[wTiIM];Btl.RnkUPD.PcActID[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcTa1SW[wTiID];Btl.RnkUPD.PcTa1SW[wTiID]            = Btl.RnkUPD.PcTa1SW[wTiIM];Btl.RnkUPD.PcTa1SW[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcTa2SW[wTiID];Btl.RnkUPD.PcTa2SW[wTiID]            = Btl.RnkUPD.PcTa2SW[wTiIM];Btl.RnkUPD.PcTa2SW[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcKaku1[wTiID];Btl.RnkUPD.PcKaku1[wTiID]            = Btl.RnkUPD.PcKaku1[wTiIM];Btl.RnkUPD.PcKaku1[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcKaku2[wTiID];Btl.RnkUPD.PcKaku2[wTiID]            = Btl.RnkUPD.PcKaku2[wTiIM];Btl.RnkUPD.PcKaku2[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcKaku3[wTiID];Btl.RnkUPD.PcKaku3[wTiID]            = Btl.RnkUPD.PcKaku3[wTiIM];Btl.RnkUPD.PcKaku3[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcKaRi[wTiID] ;Btl.RnkUPD.PcKaRi[wTiID]             = Btl.RnkUPD.PcKaRi[wTiIM] ;Btl.RnkUPD.PcKaRi[wTiIM]             = wKopy;
        wKopy                    = Btl.RnkUPD.PcPowMv[wTiID];Btl.RnkUPD.PcPowMv[wTiID]            = Btl.RnkUPD.PcPowMv[wTiIM];Btl.RnkUPD.PcPowMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcDexMv[wTiID];Btl.RnkUPD.PcDexMv[wTiID]            = Btl.RnkUPD.PcDexMv[wTiIM];Btl.RnkUPD.PcDexMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcQuiMv[wTiID];Btl.RnkUPD.PcQuiMv[wTiID]            = Btl.RnkUPD.PcQuiMv[wTiIM];Btl.RnkUPD.PcQuiMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcDurMv[wTiID];Btl.RnkUPD.PcDurMv[wTiID]            = Btl.RnkUPD.PcDurMv[wTiIM];Btl.RnkUPD.PcDurMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcVitMv[wTiID];Btl.RnkUPD.PcVitMv[wTiID]            = Btl.RnkUPD.PcVitMv[wTiIM];Btl.RnkUPD.PcVitMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcIntMv[wTiID];Btl.RnkUPD.PcIntMv[wTiID]            = Btl.RnkUPD.PcIntMv[wTiIM];Btl.RnkUPD.PcIntMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcMapMv[wTiID];Btl.RnkUPD.PcMapMv[wTiID]            = Btl.RnkUPD.PcMapMv[wTiIM];Btl.RnkUPD.PcMapMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcFaiMv[wTiID];Btl.RnkUPD.PcFaiMv[wTiID]            = Btl.RnkUPD.PcFaiMv[wTiIM];Btl.RnkUPD.PcFaiMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcSppMv[wTiID];Btl.RnkUPD.PcSppMv[wTiID]            = Btl.RnkUPD.PcSppMv[wTiIM];Btl.RnkUPD.PcSppMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcMenMv[wTiID];Btl.RnkUPD.PcMenMv[wTiID]            = Btl.RnkUPD.PcMenMv[wTiIM];Btl.RnkUPD.PcMenMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcLucMv[wTiID];Btl.RnkUPD.PcLucMv[wTiID]            = Btl.RnkUPD.PcLucMv[wTiIM];Btl.RnkUPD.PcLucMv[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ01At[wTiID];Btl.RnkUPD.PcZ01At[wTiID]            = Btl.RnkUPD.PcZ01At[wTiIM];Btl.RnkUPD.PcZ01At[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ02At[wTiID];Btl.RnkUPD.PcZ02At[wTiID]            = Btl.RnkUPD.PcZ02At[wTiIM];Btl.RnkUPD.PcZ02At[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ03At[wTiID];Btl.RnkUPD.PcZ03At[wTiID]            = Btl.RnkUPD.PcZ03At[wTiIM];Btl.RnkUPD.PcZ03At[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ04At[wTiID];Btl.RnkUPD.PcZ04At[wTiID]            = Btl.RnkUPD.PcZ04At[wTiIM];Btl.RnkUPD.PcZ04At[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ05At[wTiID];Btl.RnkUPD.PcZ05At[wTiID]            = Btl.RnkUPD.PcZ05At[wTiIM];Btl.RnkUPD.PcZ05At[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ06At[wTiID];Btl.RnkUPD.PcZ06At[wTiID]            = Btl.RnkUPD.PcZ06At[wTiIM];Btl.RnkUPD.PcZ06At[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ07At[wTiID];Btl.RnkUPD.PcZ07At[wTiID]            = Btl.RnkUPD.PcZ07At[wTiIM];Btl.RnkUPD.PcZ07At[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ08At[wTiID];Btl.RnkUPD.PcZ08At[wTiID]            = Btl.RnkUPD.PcZ08At[wTiIM];Btl.RnkUPD.PcZ08At[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ01Bre[wTiID];Btl.RnkUPD.PcZ01Bre[wTiID]          = Btl.RnkUPD.PcZ01Bre[wTiIM];Btl.RnkUPD.PcZ01Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ02Bre[wTiID];Btl.RnkUPD.PcZ02Bre[wTiID]          = Btl.RnkUPD.PcZ02Bre[wTiIM];Btl.RnkUPD.PcZ02Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ03Bre[wTiID];Btl.RnkUPD.PcZ03Bre[wTiID]          = Btl.RnkUPD.PcZ03Bre[wTiIM];Btl.RnkUPD.PcZ03Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ04Bre[wTiID];Btl.RnkUPD.PcZ04Bre[wTiID]          = Btl.RnkUPD.PcZ04Bre[wTiIM];Btl.RnkUPD.PcZ04Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ05Bre[wTiID];Btl.RnkUPD.PcZ05Bre[wTiID]          = Btl.RnkUPD.PcZ05Bre[wTiIM];Btl.RnkUPD.PcZ05Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ06Bre[wTiID];Btl.RnkUPD.PcZ06Bre[wTiID]          = Btl.RnkUPD.PcZ06Bre[wTiIM];Btl.RnkUPD.PcZ06Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ07Bre[wTiID];Btl.RnkUPD.PcZ07Bre[wTiID]          = Btl.RnkUPD.PcZ07Bre[wTiIM];Btl.RnkUPD.PcZ07Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ08Bre[wTiID];Btl.RnkUPD.PcZ08Bre[wTiID]          = Btl.RnkUPD.PcZ08Bre[wTiIM];Btl.RnkUPD.PcZ08Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ11Bre[wTiID];Btl.RnkUPD.PcZ11Bre[wTiID]          = Btl.RnkUPD.PcZ11Bre[wTiIM];Btl.RnkUPD.PcZ11Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ12Bre[wTiID];Btl.RnkUPD.PcZ12Bre[wTiID]          = Btl.RnkUPD.PcZ12Bre[wTiIM];Btl.RnkUPD.PcZ12Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ13Bre[wTiID];Btl.RnkUPD.PcZ13Bre[wTiID]          = Btl.RnkUPD.PcZ13Bre[wTiIM];Btl.RnkUPD.PcZ13Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ14Bre[wTiID];Btl.RnkUPD.PcZ14Bre[wTiID]          = Btl.RnkUPD.PcZ14Bre[wTiIM];Btl.RnkUPD.PcZ14Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ15Bre[wTiID];Btl.RnkUPD.PcZ15Bre[wTiID]          = Btl.RnkUPD.PcZ15Bre[wTiIM];Btl.RnkUPD.PcZ15Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ16Bre[wTiID];Btl.RnkUPD.PcZ16Bre[wTiID]          = Btl.RnkUPD.PcZ16Bre[wTiIM];Btl.RnkUPD.PcZ16Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcZ17Bre[wTiID];Btl.RnkUPD.PcZ17Bre[wTiID]          = Btl.RnkUPD.PcZ17Bre[wTiIM];Btl.RnkUPD.PcZ17Bre[wTiIM]          = wKopy;
        wKopy                    = Btl.RnkUPD.PcMeity[wTiID];Btl.RnkUPD.PcMeity[wTiID]            = Btl.RnkUPD.PcMeity[wTiIM];Btl.RnkUPD.PcMeity[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcKaihi[wTiID];Btl.RnkUPD.PcKaihi[wTiID]            = Btl.RnkUPD.PcKaihi[wTiIM];Btl.RnkUPD.PcKaihi[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcBougo[wTiID];Btl.RnkUPD.PcBougo[wTiID]            = Btl.RnkUPD.PcBougo[wTiIM];Btl.RnkUPD.PcBougo[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcCRate[wTiID];Btl.RnkUPD.PcCRate[wTiID]            = Btl.RnkUPD.PcCRate[wTiIM];Btl.RnkUPD.PcCRate[wTiIM]            = wKopy;
        wKopy                    = Btl.RnkUPD.PcJtyIJ[wTiID];Btl.RnkUPD.PcJtyIJ[wTiID]            = Btl.RnkUPD.PcJtyIJ[wTiIM];Btl.RnkUPD.PcJtyIJ[wTiIM]            = wKopy;
        // Slot IDs are refreshed from PcID after the swaps, so RnkUPDStrSet and RnkUPDEnter see
        // the new order.
        Btl.RnkUPD.PC1           = Btl.RnkUPD.PcID[0];
        Btl.RnkUPD.PC2           = Btl.RnkUPD.PcID[1];
        Btl.RnkUPD.PC3           = Btl.RnkUPD.PcID[2];
        Btl.RnkUPD.PC4           = Btl.RnkUPD.PcID[3];
        Btl.RnkUPD.PC5           = Btl.RnkUPD.PcID[4];
        Btl.RnkUPD.PC6           = Btl.RnkUPD.PcID[5];
    }
    /// <summary>
    /// Toggles the front/back boundary in the staging data. wTiPs k (1..5) toggles slot k+1
    /// (PC2FB..PC6FB). Setting a slot to back also sends every later occupied slot back; setting it
    /// to front also brings slots 2..k+1 to the front. Slot 1's flag is never changed, so the front
    /// slots stay a leading run.
    /// </summary>
    void RnkUPDProcFB(short wTiPs){ 
        //背面
        if(wTiPs == 1 && Btl.RnkUPD.PC2FB == 2){Btl.RnkUPD.PC2FB = 1;return;}
        // The test that makes a slot front comes first and returns. Without that return, the flag
        // just set to 1 would match the next == 1 test and flip straight back to 2.
        if(wTiPs == 1 && Btl.RnkUPD.PC2FB == 1){Btl.RnkUPD.PC2FB = 2;
            // Only occupied later slots (ID 1 or more) are sent back; empty ones keep their flag.
            if(Btl.RnkUPD.PC3 >= 1){Btl.RnkUPD.PC3FB = 2;}
            if(Btl.RnkUPD.PC4 >= 1){Btl.RnkUPD.PC4FB = 2;}
            if(Btl.RnkUPD.PC5 >= 1){Btl.RnkUPD.PC5FB = 2;}
            if(Btl.RnkUPD.PC6 >= 1){Btl.RnkUPD.PC6FB = 2;}
        }
        if(wTiPs == 2 && Btl.RnkUPD.PC3FB == 2){Btl.RnkUPD.PC2FB = 1;Btl.RnkUPD.PC3FB = 1;return;} 
        if(wTiPs == 2 && Btl.RnkUPD.PC3FB == 1){Btl.RnkUPD.PC3FB = 2;
            if(Btl.RnkUPD.PC4 >= 1){Btl.RnkUPD.PC4FB = 2;}
            if(Btl.RnkUPD.PC5 >= 1){Btl.RnkUPD.PC5FB = 2;}
            if(Btl.RnkUPD.PC6 >= 1){Btl.RnkUPD.PC6FB = 2;}
        }
        // Example: with PC4FB 2, wTiPs 3 makes slots 2, 3 and 4 front. With PC4FB 1, it makes slot
        // 4 back, plus slots 5 and 6 if they are occupied.
        if(wTiPs == 3 && Btl.RnkUPD.PC4FB == 2){Btl.RnkUPD.PC2FB = 1;Btl.RnkUPD.PC3FB = 1;
            Btl.RnkUPD.PC4FB = 1;return;} 
        if(wTiPs == 3 && Btl.RnkUPD.PC4FB == 1){Btl.RnkUPD.PC4FB = 2;
            if(Btl.RnkUPD.PC5 >= 1){Btl.RnkUPD.PC5FB = 2;}
            if(Btl.RnkUPD.PC6 >= 1){Btl.RnkUPD.PC6FB = 2;}
        }
        if(wTiPs == 4 && Btl.RnkUPD.PC5FB == 2){Btl.RnkUPD.PC2FB = 1;Btl.RnkUPD.PC3FB = 1;
            Btl.RnkUPD.PC4FB = 1;Btl.RnkUPD.PC5FB = 1;return;} 
        if(wTiPs == 4 && Btl.RnkUPD.PC5FB == 1){Btl.RnkUPD.PC5FB = 2;
            if(Btl.RnkUPD.PC6 >= 1){Btl.RnkUPD.PC6FB = 2;}
        }
        // wTiPs 5 in the front case resets slots 2 through 6 to front.
        if(wTiPs == 5 && Btl.RnkUPD.PC6FB == 2){Btl.RnkUPD.PC2FB = 1;Btl.RnkUPD.PC3FB = 1;
            Btl.RnkUPD.PC4FB = 1;Btl.RnkUPD.PC5FB = 1;Btl.RnkUPD.PC6FB = 1;return;}
        if(wTiPs == 5 && Btl.RnkUPD.PC5FB == 1){Btl.RnkUPD.PC6FB = 2;}
    }
    /// <summary>
    /// Moves Cursor290 past empty cells of a two-column list. In reading order the cells are
    /// (-150,152), (140,152), (-150,72) and so on down to (140,-168), paired with texts
    /// I003b..I012b; y -267 is the command row. OptSW 1 steps toward I003b and OptSW 2 toward
    /// I012b; passing either end lands on the command row at (190,-267).
    /// </summary>
    void MagicCursorPos(short OptSW){ 
        Vector3 wPos = GameObject.Find("Cursor290").transform.position;
        if(wPos.y == -267){return;}//コマンドへはカーソル無で
        // The checks run from the last cell to the first, each feeding the next, so one call skips
        // a whole run of empty cells. From (140,-168) with I012b and I011b empty, the cursor ends
        // at (140,-88) if I010b has text. Exact float comparison works because every position here
        // comes from these same literals.
        if(OptSW == 1){ 
            if(wPos.y == -168 && wPos.x ==  140 && GameObject.Find("I012b").guiText.text == string.Empty){
                wPos = new Vector3(-150,-168,-110);
            }
            if(wPos.y == -168 && wPos.x == -150 && GameObject.Find("I011b").guiText.text == string.Empty){
                wPos = new Vector3( 140, -88,-110);
            }
            if(wPos.y ==  -88 && wPos.x ==  140 && GameObject.Find("I010b").guiText.text == string.Empty){
                wPos = new Vector3(-150, -88,-110);
            }
            if(wPos.y ==  -88 && wPos.x == -150 && GameObject.Find("I009b").guiText.text == string.Empty){
                wPos = new Vector3( 140,  -8,-110);
            }
            if(wPos.y ==   -8 && wPos.x ==  140 && GameObject.Find("I008b").guiText.text == string.Empty){
                wPos = new Vector3(-150,  -8,-110);
            }
            if(wPos.y ==   -8 && wPos.x == -150 && GameObject.Find("I007b").guiText.text == string.Empty){
                wPos = new Vector3( 140,  72,-110);
            }
            if(wPos.y ==   72 && wPos.x ==  140 && GameObject.Find("I006b").guiText.text == string.Empty){
                wPos = new Vector3(-150,  72,-110);
            }
            if(wPos.y ==   72 && wPos.x == -150 && GameObject.Find("I005b").guiText.text == string.Empty){
                wPos = new Vector3( 140, 152,-110);
            }
            if(wPos.y ==  152 && wPos.x ==  140 && GameObject.Find("I004b").guiText.text == string.Empty){
                wPos = new Vector3(-150, 152,-110);
            }
            if(wPos.y ==  152 && wPos.x == -150 && GameObject.Find("I003b").guiText.text == string.Empty){
                wPos = new Vector3( 190,-267,-110);
            }
        }
        // The same cascade in reading order. From (-150,152) with I003b empty the cursor moves to
        // (140,152), and further on if I004b is empty too.
        if(OptSW == 2){ 
            if(wPos.y ==  152 && wPos.x == -150 && GameObject.Find("I003b").guiText.text == string.Empty){
                wPos = new Vector3( 140, 152,-110);
            }
            if(wPos.y ==  152 && wPos.x ==  140 && GameObject.Find("I004b").guiText.text == string.Empty){
                wPos = new Vector3(-150,  72,-110);
            }
            if(wPos.y ==   72 && wPos.x == -150 && GameObject.Find("I005b").guiText.text == string.Empty){
                wPos = new Vector3( 140,  72,-110);
            }
            if(wPos.y ==   72 && wPos.x ==  140 && GameObject.Find("I006b").guiText.text == string.Empty){
                wPos = new Vector3(-150,  -8,-110);
            }
            if(wPos.y ==   -8 && wPos.x == -150 && GameObject.Find("I007b").guiText.text == string.Empty){
                wPos = new Vector3( 140,  -8,-110);
            }
            if(wPos.y ==   -8 && wPos.x ==  140 && GameObject.Find("I008b").guiText.text == string.Empty){
                wPos = new Vector3(-150, -88,-110);
            }
            if(wPos.y ==  -88 && wPos.x == -150 && GameObject.Find("I009b").guiText.text == string.Empty){
                wPos = new Vector3( 140, -88,-110);
            }
            if(wPos.y ==  -88 && wPos.x ==  140 && GameObject.Find("I010b").guiText.text == string.Empty){
                wPos = new Vector3(-150,-168,-110);
            }
            if(wPos.y == -168 && wPos.x == -150 && GameObject.Find("I011b").guiText.text == string.Empty){
                wPos = new Vector3( 140,-168,-110);
            }
            if(wPos.y == -168 && wPos.x ==  140 && GameObject.Find("I012b").guiText.text == string.Empty){
                wPos = new Vector3( 190,-267,-110);
            }
        }
        // Cells at y -168 or higher go to Cursor290. For the command row, Cursor190 moves there
        // instead and Cursor290 goes to z 100.
        if(wPos.y >= -168){GameObject.Find("Cursor290").transform.position = wPos;}
        //コマンドのみでカーソルはそこへ
        if(wPos.y == -267){
            GameObject.Find("Cursor190").transform.position = wPos ;
            GameObject.Find("Cursor290").transform.position = new Vector3(190,-267,100);
        }
    }
    /// <summary>
    /// Picks a healing target among the 40 monster slots (4 groups of 10, slot = group*10 + index).
    /// Slots with no max HP, no current HP, or any of the flags Jty01..Jty07 set are ignored. OptSW
    /// 1 writes the slot with the largest HP loss to wkAreaInt[2]; OptSW 2 writes the group with
    /// the largest total loss.
    /// </summary>
    void MonsKaifukuTai(short OptSW){ //回復
        int[] wKDm = new int[4]; 
        int wPos1  = -1;
        int wMDme  = -1;
        for(short ix = 0; ix < 4; ix++){ 
            for(short iy = 0; iy < 10; iy++){ 
                Int16 wPos = (short)((ix*10)+iy);
                if(Btl.MnMaxHP[wPos] <= 0)   {continue;}//監視外
                if(Btl.MnNowHP[wPos] <= 0)   {continue;}//監視外
                if(Btl.MnJty01[wPos] >= 1)   {continue;}//監視外
                if(Btl.MnJty02[wPos] >= 1)   {continue;}//監視外
                if(Btl.MnJty03[wPos] >= 1)   {continue;}//監視外
                if(Btl.MnJty04[wPos] >= 1)   {continue;}//監視外
                if(Btl.MnJty05[wPos] >= 1)   {continue;}//監視外
                if(Btl.MnJty06[wPos] >= 1)   {continue;}//監視外
                if(Btl.MnJty07[wPos] >= 1)   {continue;}//監視外
                // The HP loss of this slot. A slot at full HP still counts with loss 0, since
                // wMDme starts at -1.
                short wKDame = (short)(Btl.MnMaxHP[wPos] - Btl.MnNowHP[wPos]);
                wKDm[ix] += wKDame;
                // The strict comparison keeps the first slot on ties. With no eligible slot, wPos1
                // stays -1 and OptSW 1 writes -1.
                if(wMDme < wKDame){wMDme = wKDame;wPos1 = wPos;}
            }
        }
        UDB.wkArea.wkAreaInt[2] = 0;
        //一人
        if(OptSW == 1){UDB.wkArea.wkAreaInt[2] = wPos1;}
        // Each test overwrites the one before, so on a tie the highest group index wins, e.g.
        // totals 5, 8, 8, 0 pick group 2. All totals 0 give group 0, and a chosen group whose MnKz
        // is 0 or less falls back to group 0.
        if(OptSW == 2){ 
           if(wKDm[0]>= wKDm[1] && wKDm[0]>= wKDm[2] && wKDm[0]>= wKDm[3]){UDB.wkArea.wkAreaInt[2] = 0;}
           if(wKDm[1]>= wKDm[0] && wKDm[1]>= wKDm[2] && wKDm[1]>= wKDm[3]){UDB.wkArea.wkAreaInt[2] = 1;}
           if(wKDm[2]>= wKDm[0] && wKDm[2]>= wKDm[1] && wKDm[2]>= wKDm[3]){UDB.wkArea.wkAreaInt[2] = 2;}
           if(wKDm[3]>= wKDm[0] && wKDm[3]>= wKDm[1] && wKDm[3]>= wKDm[2]){UDB.wkArea.wkAreaInt[2] = 3;}
           if(wKDm[0]== 0 && wKDm[1] == 0 && wKDm[2] == 0 && wKDm[3] == 0){UDB.wkArea.wkAreaInt[2] = 0;}
           if(UDB.wkArea.wkAreaInt[2] == 1 && Btl.MnKz[1] <= 0){UDB.wkArea.wkAreaInt[2] = 0;}
           if(UDB.wkArea.wkAreaInt[2] == 2 && Btl.MnKz[2] <= 0){UDB.wkArea.wkAreaInt[2] = 0;}
           if(UDB.wkArea.wkAreaInt[2] == 3 && Btl.MnKz[3] <= 0){UDB.wkArea.wkAreaInt[2] = 0;}
        }     
    } 
    /// <summary>
    /// Picks a monster to free from a status and writes it to wkAreaInt[2]. OptSW 4..8 give a slot
    /// 0..39, OptSW 1..3 give a group 0..3, and with no match the result is 0.
    /// </summary>
    void MonsJtyKaifTai(short OptSW){ //状態解除 
        Int16[] wKJty = new Int16[4]; 
        Int16   wPo99 = -1;
        // OptSW 4..7 take the first slot with the matching flag. OptSW 7 also accepts a slot with
        // HP 0 or less.
        if(OptSW >= 4 && OptSW <= 7){ 
            for(short ix = 0; ix < 40; ix++){ 
                if(OptSW == 4 && Btl.MnJty04[ix] >= 1){wPo99 = ix; break;}
                if(OptSW == 5 && Btl.MnJty05[ix] >= 1){wPo99 = ix; break;}
                if(OptSW == 6 && Btl.MnJty06[ix] >= 1){wPo99 = ix; break;}
                if(OptSW == 7 && Btl.MnJty07[ix] >= 1){wPo99 = ix; break;}
                if(OptSW == 7 && Btl.MnNowHP[ix] <= 0){wPo99 = ix; break;}
            }
        }
        // OptSW 8 checks the flags in the order Jty06, 05, 04, 03, 01, 02. It takes the first slot
        // carrying the first flag found anywhere.
        if(OptSW == 8){ //回復優先
            if(wPo99 == -1){ 
                for(short ix = 0; ix < 40; ix++){ 
                    if(Btl.MnJty06[ix] >= 1){wPo99 = ix; break;}
                }
            } 
            if(wPo99 == -1){ 
                for(short ix = 0; ix < 40; ix++){ 
                    if(Btl.MnJty05[ix] >= 1){wPo99 = ix; break;}
                }
            } 
            if(wPo99 == -1){ 
                for(short ix = 0; ix < 40; ix++){ 
                    if(Btl.MnJty04[ix] >= 1){wPo99 = ix; break;}
                }
            } 
            if(wPo99 == -1){ 
                for(short ix = 0; ix < 40; ix++){ 
                    if(Btl.MnJty03[ix] >= 1){wPo99 = ix; break;}
                }
            } 
            if(wPo99 == -1){ 
                for(short ix = 0; ix < 40; ix++){ 
                    if(Btl.MnJty01[ix] >= 1){wPo99 = ix; break;}
                }
            } 
            if(wPo99 == -1){ 
                for(short ix = 0; ix < 40; ix++){ 
                    if(Btl.MnJty02[ix] >= 1){wPo99 = ix; break;}
                }
            } 
        }
        // OptSW 1..3 count the flagged slots in each group and keep the group with the strictly
        // highest count, so the earlier group wins ties; e.g. counts 2, 3, 3, 0 pick group 1.
        if(OptSW <= 3){ 
            for(short ix = 0; ix < 4; ix++){
                for(short iy = 0; iy < 10; iy++){
                    // iz = group*10 + index, the same slot layout the other Mons* methods use.
                    short iz = (short)((ix*10)+iy);
                    if(OptSW == 1 && Btl.MnJty01[iz] >= 1){wKJty[ix] += 1;}
                    if(OptSW == 2 && Btl.MnJty02[iz] >= 1){wKJty[ix] += 1;}
                    if(OptSW == 3 && Btl.MnJty03[iz] >= 1){wKJty[ix] += 1;}
                }
            }
            short wCoun = 0;
            if(wKJty[0] > wCoun){wCoun = wKJty[0]; wPo99 = 0;} 
            if(wKJty[1] > wCoun){wCoun = wKJty[1]; wPo99 = 1;} 
            if(wKJty[2] > wCoun){wCoun = wKJty[2]; wPo99 = 2;} 
            if(wKJty[3] > wCoun){wCoun = wKJty[3]; wPo99 = 3;} 
        }
        // No match in any mode falls back to slot or group 0.
        if(wPo99 == -1){wPo99 = 0;} 
        UDB.wkArea.wkAreaInt[2] = wPo99;
    }
    /// <summary>
    /// Picks a buff target with the same eligibility filter as MonsKaifukuTai but the opposite
    /// preference. OptSW 1 takes the slot with the smallest HP loss and OptSW 2 the group with the
    /// smallest total loss; the result goes to wkAreaInt[2].
    /// </summary>
    void MonsKyoukaTai(short OptSW){ //強化
        Int32[] wKDm = new Int32[4]; 
        Int32   wPo99= -1;
        // Starts at 9999 so any eligible slot's loss is smaller. Ties keep the first slot, and
        // with no eligible slot OptSW 1 writes -1.
        Int32   wMDme= 9999;
        for(short ix = 0; ix < 4; ix++){ 
            for(short iy = 0; iy < 10; iy++){ 
                Int16 wPos = (short)((ix*10)+iy);
                if(Btl.MnMaxHP[wPos] <= 0)   {continue;}//対象外
                if(Btl.MnNowHP[wPos] <= 0)   {continue;}//対象外
                if(Btl.MnJty01[wPos] >= 1)   {continue;}//対象外 
                if(Btl.MnJty02[wPos] >= 1)   {continue;}//対象外
                if(Btl.MnJty03[wPos] >= 1)   {continue;}//対象外
                if(Btl.MnJty04[wPos] >= 1)   {continue;}//対象外
                if(Btl.MnJty05[wPos] >= 1)   {continue;}//対象外
                if(Btl.MnJty06[wPos] >= 1)   {continue;}//対象外
                if(Btl.MnJty07[wPos] >= 1)   {continue;}//対象外
                short wKDame = (short)(Btl.MnMaxHP[wPos] - Btl.MnNowHP[wPos]);
                wKDm[ix] += wKDame; 
                if(wMDme > wKDame){wMDme = wKDame;wPo99 = wPos;}
            }
        }
        UDB.wkArea.wkAreaInt[2] = 0;
        //一人
        if(OptSW == 1){UDB.wkArea.wkAreaInt[2] = wPo99;}
        //グループ
        if(OptSW == 2){ 
           // Later tests overwrite on ties, so the highest-numbered group with the lowest total
           // wins. A group with no eligible slot totals 0 and so can win too; the MnKz checks
           // below then send the choice back to group 0.
           if(wKDm[0]<= wKDm[1] && wKDm[0]<= wKDm[2] && wKDm[0]<= wKDm[3]){UDB.wkArea.wkAreaInt[2] = 0;}
           if(wKDm[1]<= wKDm[0] && wKDm[1]<= wKDm[2] && wKDm[1]<= wKDm[3]){UDB.wkArea.wkAreaInt[2] = 1;}
           if(wKDm[2]<= wKDm[0] && wKDm[2]<= wKDm[1] && wKDm[2]<= wKDm[3]){UDB.wkArea.wkAreaInt[2] = 2;}
           if(wKDm[3]<= wKDm[0] && wKDm[3]<= wKDm[1] && wKDm[3]<= wKDm[2]){UDB.wkArea.wkAreaInt[2] = 3;}
           if(wKDm[0]== 0 && wKDm[1] == 0 && wKDm[2] == 0 && wKDm[3] == 0){UDB.wkArea.wkAreaInt[2] = 0;}
           //2未満は対象ぬき
           if(UDB.wkArea.wkAreaInt[2] == 1 && Btl.MnKz[1] <= 0){UDB.wkArea.wkAreaInt[2] = 0;}
           if(UDB.wkArea.wkAreaInt[2] == 2 && Btl.MnKz[2] <= 0){UDB.wkArea.wkAreaInt[2] = 0;}
           if(UDB.wkArea.wkAreaInt[2] == 3 && Btl.MnKz[3] <= 0){UDB.wkArea.wkAreaInt[2] = 0;}
        }
    }
    /// <summary>
    /// Removes a fleeing monster: writes the flee message into wkAreaStr[0], sets the slot's HP to
    /// 0 and sets its Jty99. An optSW below 0 uses the slot now acting (Btl.BtlSpNo[Btl.BtlSpIx]);
    /// 0 or more names the slot directly.
    /// </summary>
    void MonsActToubou(short optSW){  
        string wHyouji = string.Empty;
        string wName   = string.Empty;
        short  wS      = 0;
        short  wK      = 0;
        if(optSW <= -1){wS = Btl.BtlSpNo[Btl.BtlSpIx];}
        if(optSW >=  0){wS = optSW;}
        // The group comes from the slot's tens digit: 11..19 is group 1, 21..29 group 2, 31..39
        // group 3, and anything else group 0. For example, slot 23 gives group 2.
        if(wS >= 11 && wS <= 19){wK = 1;}
        if(wS >= 21 && wS <= 29){wK = 2;}
        if(wS >= 31 && wS <= 39){wK = 3;}
        // The name form follows MnSkSW as in MonsNameDisp: 0 gives FName, 1 or more KName.
        short wMnID = Btl.MnID[wK];
        short wMnIx = (short)System.Array.IndexOf<short>(UDB.UDB20Monster.ID,wMnID);
        if(Btl.MnSkSW[wK] == 0){wName = UDB.UDB20Monster.FName[wMnIx];}
        if(Btl.MnSkSW[wK] >= 1){wName = UDB.UDB20Monster.KName[wMnIx];}
        // Two wordings. When the message reaches 20 characters, a comma is put after the name;
        // MonsActCall uses the same separator between the two parts of its message.
        short wr = CRan.CreRan(1,2);
        if(wr == 1){wHyouji = wName+"は逃げ出した……";}
        if(wr == 2){wHyouji = wName+"は逃亡した……";}
        if(wr == 1 && wHyouji.Length >= 20){wHyouji = wName+"は,逃げ出した……";}
        if(wr == 2 && wHyouji.Length >= 20){wHyouji = wName+"は,逃亡した……";}
        UDB.wkArea.wkAreaStr[0] = wHyouji;
        // wS indexes the 40-slot arrays directly.
        Btl.MnNowHP[wS] = 0;Btl.MnJty99[wS] = 1;
        // Only exactly -1 also cancels the group's pending actions and calls BtlMnsKz. Values of
        // -2 and below only mark the slot.
        if(optSW == -1){
            Btl.BtlMnsActCancel(wK);
            Btl.BtlMnsKz();
        }
    }
    /// <summary>
    /// Call for help by the acting monster's group. It fills the first free slot in that group with
    /// a fresh copy of the group's monster type and reports the result in wkAreaStr[0].
    /// </summary>
    void MonsActCall(){  
        string wName   = string.Empty;
        short  wS      = Btl.BtlSpNo[Btl.BtlSpIx];
        short  wK      = 0;
        if(wS >= 11 && wS <= 19){wK = 1;}
        if(wS >= 21 && wS <= 29){wK = 2;}
        if(wS >= 31 && wS <= 39){wK = 3;}
        short wMnID = Btl.MnID[wK];
        short wMnIx = (short)System.Array.IndexOf<short>(UDB.UDB20Monster.ID,wMnID);
        if(Btl.MnSkSW[wK] == 0){wName = UDB.UDB20Monster.FName[wMnIx];}
        if(Btl.MnSkSW[wK] >= 1){wName = UDB.UDB20Monster.KName[wMnIx];}
        // If the group's MnKz is 9 or more, the call fails with the two-part message and nothing
        // is added.
        short youK=0;
        // Only the acting group's MnKz is checked.
        if(wK == 0 && Btl.MnKz[0] >= 9){youK = 1;}
        if(wK == 1 && Btl.MnKz[1] >= 9){youK = 1;}
        if(wK == 2 && Btl.MnKz[2] >= 9){youK = 1;}
        if(wK == 3 && Btl.MnKz[3] >= 9){youK = 1;}
        if(youK == 1){ 
            UDB.wkArea.wkAreaStr[0] = wName+"は仲間を呼んだ。,しかし仲間は現れなかった。";
            return;
        }
        short wPos = -1;
        // Scans the group's slots 1..9, skipping index 0; for example, group 2 checks slots
        // 21..29. A slot is free if its Jty99 is set, its HP is 0 or less, or its Jty07 is set.
        for(short ix = 0; ix < 10; ix++){ 
            short iy = (short)((wK*10)+ix);
            if(ix == 0) {continue;}//監視無し
            if(ix == 10){continue;}//監視無し
            if(Btl.MnJty99[iy] >= 1){wPos = iy; break;}
            if(Btl.MnNowHP[iy] <= 0){wPos = iy; break;}
            if(Btl.MnJty07[iy] >= 1){wPos = iy; break;}
        }
        // No free slot gives the same failure message.
        if(wPos <= -1)           {
            UDB.wkArea.wkAreaStr[0] = wName+"は仲間を呼んだ。,しかし仲間は現れなかった。";
            return;
        }
        // Max HP and MP are rolled with CRan.CreRan within the type's Min..Max range, and the
        // current values start at those maxima.
        short wMHP  = UDB.UDB20Monster.HPMax[wMnIx];
        short wLHP = UDB.UDB20Monster.HPMin[wMnIx];
        short wMMP  = UDB.UDB20Monster.MPMax[wMnIx];
        short wLMP = UDB.UDB20Monster.MPMin[wMnIx];
        Btl.MnMaxHP[wPos]  = CRan.CreRan(wLHP,wMHP);
        Btl.MnMaxMP[wPos]  = CRan.CreRan(wLMP,wMMP);
        Btl.MnNowHP[wPos]  = Btl.MnMaxHP[wPos];
        Btl.MnNowMP[wPos]  = Btl.MnMaxMP[wPos];
        // Every per-slot modifier and flag is reset so nothing carries over from the slot's
        // earlier occupant. MnActID and MnTaiSW start at -1.
        Btl.MnActID[wPos] = -1;
        Btl.MnTaiSW[wPos] = -1;
        Btl.MnPowMv[wPos] = 0;
        Btl.MnDexMv[wPos] = 0;
        Btl.MnQuiMv[wPos] = 0;
        Btl.MnDurMv[wPos] = 0;
        Btl.MnVitMv[wPos] = 0;
        Btl.MnIntMv[wPos] = 0;
        Btl.MnMapMv[wPos] = 0;
        Btl.MnFaiMv[wPos] = 0;
        Btl.MnSppMv[wPos] = 0;
        Btl.MnMenMv[wPos] = 0;
        Btl.MnLucMv[wPos] = 0;
        Btl.MnZ01At[wPos] = 0;
        Btl.MnZ02At[wPos] = 0;
        Btl.MnZ03At[wPos] = 0;
        Btl.MnZ04At[wPos] = 0;
        Btl.MnZ05At[wPos] = 0;
        Btl.MnZ06At[wPos] = 0;
        Btl.MnZ07At[wPos] = 0;
        Btl.MnZ08At[wPos] = 0;
        Btl.MnZ01Bre[wPos] = 0;
        Btl.MnZ02Bre[wPos] = 0;
        Btl.MnZ03Bre[wPos] = 0;
        Btl.MnZ04Bre[wPos] = 0;
        Btl.MnZ05Bre[wPos] = 0;
        Btl.MnZ06Bre[wPos] = 0;
        Btl.MnZ07Bre[wPos] = 0;
        Btl.MnZ08Bre[wPos] = 0;
        Btl.MnZ11Bre[wPos] = 0;
        Btl.MnZ12Bre[wPos] = 0;
        Btl.MnZ13Bre[wPos] = 0;
        Btl.MnZ14Bre[wPos] = 0;
        Btl.MnZ15Bre[wPos] = 0;
        Btl.MnZ16Bre[wPos] = 0;
        Btl.MnZ17Bre[wPos] = 0;
        Btl.MnJty01[wPos] = 0;
        Btl.MnJty02[wPos] = 0;
        Btl.MnJty03[wPos] = 0;
        Btl.MnJty04[wPos] = 0;
        Btl.MnJty05[wPos] = 0;
        Btl.MnJty06[wPos] = 0;
        Btl.MnJty07[wPos] = 0;
        Btl.MnJty99[wPos] = 0;
        Btl.MnMeity[wPos] = 0;
        Btl.MnKaihi[wPos] = 0;
        Btl.MnCRate[wPos] = 0;
        Btl.MnJad06[wPos] = 0;
        Btl.MnJad07[wPos] = 0;
        Btl.MnJad08[wPos] = 0;
        Btl.MnJad09[wPos] = 0;
        Btl.MnJad10[wPos] = 0;
        Btl.MnJad11[wPos] = 0;
        Btl.MnJad12[wPos] = 0;
        Btl.MnJad13[wPos] = 0;
        Btl.MnJad14[wPos] = 0;
        Btl.MnJad15[wPos] = 0;
        // BtlMnsKz is called once the slot is filled, just as MonsActToubou calls it after
        // removing a monster.
        Btl.BtlMnsKz();
        // The success message has a single part with no comma.
        UDB.wkArea.wkAreaStr[0] = wName+"は仲間を呼んだ。";
    }
}
