/*
 * Lays out and fills the library menu and its monster detail page from scene objects looked up by
 * name, and builds the list strings that other code reads back. ObjSetting(0) shows the main menu,
 * and ObjSetting(1) reads a sID and an image choice from UDB.wkArea.wkAreaInt. For the detail page
 * it scans every CDB.CDB11Toubatu row with that sID and writes the min and max of many
 * UDB.UDB20Monster columns into padded GUIText labels. ObjVisivble undoes either layout, or hides
 * the trophy renderers. BGMDispProc and MonsDataCreate both write a comma list into
 * UDB.wkArea.wkAreaStr[0], so whichever runs last decides what that shared slot holds. Every
 * object is reached through GameObject.Find, so a renamed or missing scene object makes the member
 * access on the null result throw.
 */
using UnityEngine;

/// <summary>
/// Keeps no state of its own beyond fixed screen positions, which all go to
/// CPositionSet.GUItextPositionSetTantai; the data it displays lives in the static UDB, CDB and KDB
/// tables, and the objects it touches are found by name on each call.
/// </summary>
public class CLibrary2 : MonoBehaviour
{
    /// <summary>
    /// Target position of the GTitle label, shared by both layouts; ObjSetting(0) applies it while
    /// ObjSetting(1) only changes the title text and layer.
    /// </summary>
    Vector2 GTitle = new Vector2(480.0f, 613.0f);
    /// <summary>
    /// Six menu button positions, one per GBtn01 to GBtn06, all at x 484 and stepping down 80 units
    /// from 500 to 100, so inserting a button means shifting every later y by the same step.
    /// </summary>
    Vector2 GBtPs1 = new Vector2(484.0f, 500.0f);
    Vector2 GBtPs2 = new Vector2(484.0f, 420.0f);
    Vector2 GBtPs3 = new Vector2(484.0f, 340.0f);
    Vector2 GBtPs4 = new Vector2(484.0f, 260.0f);
    Vector2 GBtPs5 = new Vector2(484.0f, 180.0f);
    Vector2 GBtPs6 = new Vector2(484.0f, 100.0f);

    /// <summary>
    /// Detail label positions for mG01 to mG23 and mTBT: a left column at x 440, a right column at
    /// x 613 and, further down, eight magic rows at x 380 in pairs 20 apart with a 26 gap between
    /// pairs. mGPs02 and mGPs03 are handed to mG03 and mG02 respectively, so the field number does
    /// not match the label number.
    /// </summary>
    Vector2 mGPs01 = new Vector2(440.0f, 570.0f);
    Vector2 mGPs02 = new Vector2(440.0f, 530.0f);
    Vector2 mGPs03 = new Vector2(613.0f, 530.0f);
    Vector2 mGPs04 = new Vector2(440.0f, 509.0f);
    Vector2 mGPs05 = new Vector2(440.0f, 488.0f);
    Vector2 mGPs06 = new Vector2(613.0f, 509.0f);
    Vector2 mGPs07 = new Vector2(613.0f, 488.0f);
    Vector2 mGPs08 = new Vector2(440.0f, 460.0f);
    Vector2 mGPs09 = new Vector2(440.0f, 438.0f);
    Vector2 mGPs10 = new Vector2(440.0f, 416.0f);
    Vector2 mGPs11 = new Vector2(440.0f, 394.0f);
    Vector2 mGPs12 = new Vector2(440.0f, 372.0f);
    Vector2 mGPs13 = new Vector2(440.0f, 350.0f);
    Vector2 mGPs14 = new Vector2(440.0f, 328.0f);
    Vector2 mGPs15 = new Vector2(440.0f, 306.0f);
    Vector2 mGPs16 = new Vector2(380.0f, 274.0f);
    Vector2 mGPs17 = new Vector2(380.0f, 254.0f);
    Vector2 mGPs18 = new Vector2(380.0f, 228.0f);
    Vector2 mGPs19 = new Vector2(380.0f, 208.0f);
    Vector2 mGPs20 = new Vector2(380.0f, 182.0f);
    Vector2 mGPs21 = new Vector2(380.0f, 162.0f);
    Vector2 mGPs22 = new Vector2(380.0f, 136.0f);
    Vector2 mGPs23 = new Vector2(380.0f, 116.0f);
    /// <summary>
    /// Right-hand spot on the last magic row, used for the kill count label mTBT rather than an mG
    /// label.
    /// </summary>
    Vector2 mGPs24 = new Vector2(610.0f, 116.0f);
    /// <summary>
    /// Positions for the eleven base stat labels mGn01 to mGn11 at x 210, stepping down by about
    /// 20.5 units per row from 320 to 114.5.
    /// </summary>
    Vector2 mGPN01 = new Vector2(210.0f, 320.0f);
    Vector2 mGPN02 = new Vector2(210.0f, 299.5f);
    Vector2 mGPN03 = new Vector2(210.0f, 279.0f);
    Vector2 mGPN04 = new Vector2(210.0f, 258.5f);
    Vector2 mGPN05 = new Vector2(210.0f, 238.5f);
    Vector2 mGPN06 = new Vector2(210.0f, 217.0f);
    Vector2 mGPN07 = new Vector2(210.0f, 196.5f);
    Vector2 mGPN08 = new Vector2(210.0f, 176.0f);
    Vector2 mGPN09 = new Vector2(210.0f, 155.5f);
    Vector2 mGPN10 = new Vector2(210.0f, 135.0f);
    Vector2 mGPN11 = new Vector2(210.0f, 114.5f);
    /// <summary>
    /// Positions for the attribute column: mGPz00 holds the header mG24 and mGPz01 to mGPz15 hold
    /// the fifteen element and status rows mG25 to mG39, each 20.5 units apart at x 616.
    /// </summary>
    Vector2 mGPz00 = new Vector2(616.0f, 460.0f);
    Vector2 mGPz01 = new Vector2(616.0f, 439.5f);
    Vector2 mGPz02 = new Vector2(616.0f, 419.0f);
    Vector2 mGPz03 = new Vector2(616.0f, 398.5f);
    Vector2 mGPz04 = new Vector2(616.0f, 378.0f);
    Vector2 mGPz05 = new Vector2(616.0f, 357.5f);
    Vector2 mGPz06 = new Vector2(616.0f, 337.0f);
    Vector2 mGPz07 = new Vector2(616.0f, 316.5f);
    Vector2 mGPz08 = new Vector2(616.0f, 296.0f);
    Vector2 mGPz09 = new Vector2(616.0f, 275.5f);
    Vector2 mGPz10 = new Vector2(616.0f, 255.0f);
    Vector2 mGPz11 = new Vector2(616.0f, 234.5f);
    Vector2 mGPz12 = new Vector2(616.0f, 214.0f);
    Vector2 mGPz13 = new Vector2(616.0f, 193.5f);
    Vector2 mGPz14 = new Vector2(616.0f, 173.0f);
    Vector2 mGPz15 = new Vector2(616.0f, 152.5f);
    /// <summary>
    /// Positions of the four switch buttons mGC1 to mGC4 along y 64, spaced 150 units apart
    /// starting at x 255.
    /// </summary>
    Vector2 mGPsC1 = new Vector2(255.0f, 64.0f);
    Vector2 mGPsC2 = new Vector2(405.0f, 64.0f);
    Vector2 mGPsC3 = new Vector2(555.0f, 64.0f);
    Vector2 mGPsC4 = new Vector2(705.0f, 64.0f);

    /// <summary>
    /// optSW 0 builds the library menu and optSW 1 builds the monster detail page; the two blocks
    /// are separate ifs, so any other value does nothing. ObjVisivble with the same optSW reverses
    /// what each block sets up.
    /// </summary>
    private void ObjSetting( short optSW )
    {
        // Menu layout: the main camera alone is enabled, every menu widget is put on layer 0 and
        // moved to a negative or fixed z, and the six buttons and title are placed from the fields
        // above.
        if( optSW == 0 ){
            //大カメラON、中・小カメラOFF
            GameObject.Find("Camera").camera.enabled = true;
            // Both sub cameras are turned off here, so a detail page left open loses its second
            // camera when the menu is rebuilt.
            GameObject.Find("CameraSub").camera.enabled = false;
            GameObject.Find("CameraSub1").camera.enabled = false;
        //テキスト
            GameObject.Find("GTitle").guiText.text = "ライブラリ";
        //ウイドゲットON
            GameObject.Find("LibMainWaku").layer = 0;
            GameObject.Find("GBtn01").layer = 0;
            GameObject.Find("GBtn04").layer = 0;
            GameObject.Find("LibSelectWaku").layer = 0;
            GameObject.Find("GBtn02").layer = 0;
            GameObject.Find("GBtn05").layer = 0;
            GameObject.Find("LibTitleWaku").layer = 0;
            GameObject.Find("GBtn03").layer = 0;
            GameObject.Find("GBtn06").layer = 0;
            GameObject.Find("MonsComWaku").layer = 0;
            GameObject.Find("GTitle").layer = 0;
            GameObject.Find("MonsTitleWaku").layer = 0;
            GameObject.Find("Cursor350").layer = 0;
        //表示位置セット
            GameObject.Find("LibMainWaku").transform.position = new Vector3( 0.0f, 25.0f, -10.0f );
            GameObject.Find("LibSelectWaku").transform.position = new Vector3(0.0f, -20.0f, -20.0f);
            GameObject.Find("LibTitleWaku").transform.position = new Vector3(0.0f, 295.0f, -110.0f);
            GameObject.Find("MonsTitleWaku").transform.position = new Vector3(0.0f, 295.0f, 100.0f);
            GameObject.Find("MonsComWaku").transform.position = new Vector3(0.0f, -264.0f, 100.0f);
            GameObject.Find("Cursor350").transform.position = new Vector3(0.0f, 180.0f, -100.0f);

            // The GBtn05 caption is written on every menu build, so any text set elsewhere for
            // that button is replaced here.
            GameObject.Find("GBtn05").guiText.text = "不具合調査のご協力";

            //ボタン位置セット
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn01"), GBtPs1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn02"), GBtPs2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn03"), GBtPs3);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn04"), GBtPs4);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn05"), GBtPs5);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GBtn06"), GBtPs6);

            //テキスト位置セット
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GTitle"), GTitle);

            //キーイベント用のイメージの深度を０に
            CPositionSet.KeyImageDepth(0);

            //エンディングを見る・ボタン制御
            GameObject.Find("GBtn04").guiText.material.color = KDB.Iro[04];
            // Finds the row of trophy ID 5 with Array.IndexOf, which returns -1 when the ID is
            // absent, and the next line indexes okSW with that result directly.
            short KWk = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)05);
            // okSW of 1 or more counts as earned; with 0 the button keeps its grey colour and
            // whatever caption it already had.
            if (CDB.CDB21Trophy.okSW[KWk] >= 1)
            {
                GameObject.Find("GBtn04").guiText.text = "エンディングを見る";
                GameObject.Find("GBtn04").guiText.material.color = KDB.Iro[00];
            }
        }

        // Detail layout: shows one monster entry for the sID held in wkAreaInt[0]. Widget
        // placement comes first, then the image, then each group of stat labels, then label
        // positions and the previous/next buttons.
        if (optSW == 1){
            //大・中カメラON、小カメラOFF
            GameObject.Find("Camera").camera.enabled = true;
            // CameraSub is enabled only on this page, and ObjVisivble(1) disables it again.
            GameObject.Find("CameraSub").camera.enabled = true;
            GameObject.Find("CameraSub1").camera.enabled = false;
        //テキスト
            GameObject.Find("GTitle").guiText.text = "モンスター詳細";
            //ウイドゲットON
            GameObject.Find("MonsTitleWaku").layer = 9;
            // MonsTitleWaku, MonsComWaku and GTitle go on layer 9 while CameraSub is enabled;
            // ObjVisivble(1) puts them back on layer 0.
            GameObject.Find("MonsComWaku").layer = 9;
            GameObject.Find("GTitle").layer = 9;
            GameObject.Find("LibMainWaku").layer = 0;
            GameObject.Find("MonsWaku").layer = 0;
            GameObject.Find("MonsDisp").layer = 0;
       //表示位置セット
            GameObject.Find("LibMainWaku").transform.position = new Vector3(0.0f, 25.0f, -10.0f);
            // The frames come forward to negative z for the page; MonsWaku and MonsDisp share x
            // and y, and MonsDisp sits 5 units nearer in z.
            GameObject.Find("MonsTitleWaku").transform.position = new Vector3(0.0f, 295.0f, -110.0f);
            GameObject.Find("MonsComWaku").transform.position = new Vector3(0.0f, -267.0f, -120.0f);
            GameObject.Find("MonsWaku").transform.position = new Vector3(-180.0f, 157.0f, -120.0f);
            GameObject.Find("MonsDisp").transform.position = new Vector3(-180.0f, 157.0f, -115.0f);
        
            //キーイベント用のイメージの深度を９に
            CPositionSet.KeyImageDepth(9);


    //モンスター詳細の設定
            //モンスターIDの取得
            short wIDsr = (short)UDB.wkArea.wkAreaInt[0];
            // wkAreaInt[0] is the sID of the entry to show and wkAreaInt[1] chooses the image set:
            // 0 picks the FGazoNo column and the MonF folder, 1 or more picks KGazoNo and MonK,
            // and a negative value matches neither branch.
            short wGsr = (short)UDB.wkArea.wkAreaInt[1];
            // wSR is the first UDB20Monster row whose sID matches; every name, type, class and
            // image lookup on this page reads that one row, while the stat ranges come from other
            // rows found through the encounter table.
            short wSR = (short)System.Array.IndexOf(UDB.UDB20Monster.sID, wIDsr);
            // wIDr is the monster ID of that first row and is later passed to CKansu.MonsterHosei
            // to get the divisors for the derived values.
            short wIDr = UDB.UDB20Monster.ID[wSR];
            //表示画像の表示
            short wIWk01 = 0;
            string wST00 = string.Empty;
            string wST01 = string.Empty;
            string wST02 = string.Empty;
            // The image number is built as a string with three leading zeros so that the last
            // three characters form a fixed-width number.
            if (wGsr == 0)
            {
                wST00 = "000" + UDB.UDB20Monster.FGazoNo[wSR];
            }
            if (wGsr >= 1)
            {
                wST00 = "000" + UDB.UDB20Monster.KGazoNo[wSR];
            }
            // Taking the last three characters pads short numbers and keeps three digits: 7
            // becomes "0007" then "007", giving "MonF/MonF007b" for set 0, and 123 becomes
            // "000123" then "123". A number with more than three digits would lose its leading
            // digits.
            wIWk01 = (short)wST00.Length;
            wST00 = wST00.Substring(wIWk01 - 3, 3);
            if (wGsr == 0)
            {
                wST00 = "MonF/MonF" + wST00 + "b";
            }
            if (wGsr >= 1)
            {
                wST00 = "MonK/MonK" + wST00 + "b";
            }
            // Resources.Load with the Material type returns null when no asset exists at that
            // path, and that null is then assigned as the MonsDisp material.
            Material material = Resources.Load(wST00, typeof(Material)) as Material;
            GameObject.Find("MonsDisp").renderer.material = material;

            //モンスター詳細メッセージ（ｇ０１）名称
            wST01 = wST01 + "名称：" + UDB.UDB20Monster.KName[wSR] + "";
            // MonsDataStar adds "☆" after the name when the number of encounter rows for this sID
            // reaches the number of monster rows with that sID; the second line repeats the FName
            // column in full-width parentheses.
            wST01 = wST01 + MonsDataStar(wIDsr) + "\n";
            wST01 = wST01 + "　　（" + UDB.UDB20Monster.FName[wSR] + "）";
            //モンスター詳細メッセージ（ｇ０３）種別
            wST02 = "種別：" + CKansu.HojoMeisyo(10, UDB.UDB20Monster.Syubetu[wSR]).Trim();
            // mG01 gets the two-line name text and mG03 the type text; the type name comes from
            // CKansu.HojoMeisyo with table 10 and is trimmed of padding.
            GameObject.Find("mG01").guiText.text = wST01;
            GameObject.Find("mG03").guiText.text = wST02;
            // iBatCnt is the length of the encounter table and bounds both scans over it on this
            // page, the stat gathering and the previous/next search.
            short iBatCnt = (short)CDB.CDB11Toubatu.BatID.Length;
            // iClass is read from the first matching row and is used only to decide whether the
            // critical rate gets its DEX and LUC bonus.
            short iClass = UDB.UDB20Monster.Class[wSR];
            // Each pair holds the running minimum at index 0, seeded with 9999, and the running
            // maximum at index 1, seeded with 0. When no encounter row matches, the seeds remain,
            // so a range like "9999～0" appears.
            short[] LVT = new short[2] { 9999, 0 };
            short[] HPT = new short[2] { 9999, 0 };
            short[] MPT = new short[2] { 9999, 0 };
            // EXP and gold are int pairs seeded with 99999 for the minimum; both are clamped to
            // 9999 before display, so even a seed left untouched shows as 9999.
            int[] EPT = new int[2] { 99999, 0 };
            int[] GPT = new int[2] { 99999, 0 };
            short[] POW = new short[2] { 9999, 0 };
            short[] DEX = new short[2] { 9999, 0 };
            short[] QUI = new short[2] { 9999, 0 };
            short[] DUR = new short[2] { 9999, 0 };
            short[] VIT = new short[2] { 9999, 0 };
            short[] INT = new short[2] { 9999, 0 };
            short[] MAP = new short[2] { 9999, 0 };
            short[] FAI = new short[2] { 9999, 0 };
            short[] SPP = new short[2] { 9999, 0 };
            short[] MEN = new short[2] { 9999, 0 };
            short[] LUC = new short[2] { 9999, 0 };
            short[] KAI = new short[2] { 9999, 0 };
            short[] ATI = new short[2] { 9999, 0 };
            short[] EPM = new short[2] { 9999, 0 };
            short[] EPMn = new short[2] { 9999, 0 };
            short[] EPH = new short[2] { 9999, 0 };
            short[] EPK = new short[2] { 9999, 0 };
            short[] KAH = new short[2] { 9999, 0 };
            short[] BKH = new short[2] { 9999, 0 };
            short[] MAN = new short[2] { 9999, 0 };
            short[] HI = new short[2] { 9999, 0 };
            short[] KO = new short[2] { 9999, 0 };
            short[] KA = new short[2] { 9999, 0 };
            short[] DE = new short[2] { 9999, 0 };
            short[] TI = new short[2] { 9999, 0 };
            short[] SE = new short[2] { 9999, 0 };
            short[] YA = new short[2] { 9999, 0 };
            short[] SU = new short[2] { 9999, 0 };
            short[] TM = new short[2] { 9999, 0 };
            short[] KY = new short[2] { 9999, 0 };
            short[] MO = new short[2] { 9999, 0 };
            short[] MH = new short[2] { 9999, 0 };
            short[] SK = new short[2] { 9999, 0 };
            short[] SO = new short[2] { 9999, 0 };
            // Resistance flags, one array per element or status, five slots each: a slot is set to
            // 1 when any matching row has that resistance level. The display later shows the
            // highest flagged slot from 1 to 4.
            short[] RMA = new short[5];
            short[] RHI = new short[5];
            short[] RKO = new short[5];
            short[] RKA = new short[5];
            short[] RDE = new short[5];
            short[] RTI = new short[5];
            short[] RSE = new short[5];
            short[] RYA = new short[5];
            short[] RSU = new short[5];
            short[] RTM = new short[5];
            short[] RKY = new short[5];
            short[] RMO = new short[5];
            short[] RMH = new short[5];
            short[] RSK = new short[5];
            short[] RSO = new short[5];
            // IWa totals the BatSU counts of every matching encounter row for the kill count
            // label.
            int IWa = 0;
            // Each encounter row names a monster ID through BatID and a sID through BatSID; only
            // rows with the shown sID feed the ranges, so several monster IDs can share one detail
            // page.
            for (short ii = 0; ii < iBatCnt; ii++)
            {
                //IDが一致しないものは、求めない
                if (CDB.CDB11Toubatu.BatSID[ii] != wIDsr)
                {
                    // Rows for other sIDs contribute nothing, neither to the ranges nor to the
                    // kill count.
                    continue;
                }
                // The encounter row's monster ID is mapped back to its UDB20Monster row; if the ID
                // is missing there, IndexOf gives -1 and that index is used as is.
                short wB3 = CDB.CDB11Toubatu.BatID[ii];
                short wB1 = (short)System.Array.IndexOf(UDB.UDB20Monster.ID, wB3);
                // Every stat follows the same pattern: lower index 0 when the value is at most the
                // current minimum, raise index 1 when it is at least the current maximum. The >=
                // and <= make equal values harmless.
                if (LVT[0] >= UDB.UDB20Monster.Lv[wB1]) { LVT[0] = UDB.UDB20Monster.Lv[wB1]; }
                if (LVT[1] <= UDB.UDB20Monster.Lv[wB1]) { LVT[1] = UDB.UDB20Monster.Lv[wB1]; }
                // HP, MP, gold and attack count have separate min and max columns, so the minimum
                // tracks the Min column and the maximum tracks the Max column; the other stats use
                // one column for both ends.
                if (HPT[0] >= UDB.UDB20Monster.HPMin[wB1]) { HPT[0] = UDB.UDB20Monster.HPMin[wB1]; }
                if (HPT[1] <= UDB.UDB20Monster.HPMax[wB1]) { HPT[1] = UDB.UDB20Monster.HPMax[wB1]; }
                if (MPT[0] >= UDB.UDB20Monster.MPMin[wB1]) { MPT[0] = UDB.UDB20Monster.MPMin[wB1]; }
                if (MPT[1] <= UDB.UDB20Monster.MPMax[wB1]) { MPT[1] = UDB.UDB20Monster.MPMax[wB1]; }
                if (EPT[0] >= UDB.UDB20Monster.EPGet[wB1]) { EPT[0] = UDB.UDB20Monster.EPGet[wB1]; }
                if (EPT[1] <= UDB.UDB20Monster.EPGet[wB1]) { EPT[1] = UDB.UDB20Monster.EPGet[wB1]; }
                if (GPT[0] >= UDB.UDB20Monster.GPMin[wB1]) { GPT[0] = UDB.UDB20Monster.GPMin[wB1]; }
                if (GPT[1] <= UDB.UDB20Monster.GPMax[wB1]) { GPT[1] = UDB.UDB20Monster.GPMax[wB1]; }
                if (POW[0] >= UDB.UDB20Monster.Pow[wB1]) { POW[0] = UDB.UDB20Monster.Pow[wB1]; }
                if (POW[1] <= UDB.UDB20Monster.Pow[wB1]) { POW[1] = UDB.UDB20Monster.Pow[wB1]; }
                if (DEX[0] >= UDB.UDB20Monster.Dex[wB1]) { DEX[0] = UDB.UDB20Monster.Dex[wB1]; }
                if (DEX[1] <= UDB.UDB20Monster.Dex[wB1]) { DEX[1] = UDB.UDB20Monster.Dex[wB1]; }
                if (QUI[0] >= UDB.UDB20Monster.Qui[wB1]) { QUI[0] = UDB.UDB20Monster.Qui[wB1]; }
                if (QUI[1] <= UDB.UDB20Monster.Qui[wB1]) { QUI[1] = UDB.UDB20Monster.Qui[wB1]; }
                if (DUR[0] >= UDB.UDB20Monster.Dur[wB1]) { DUR[0] = UDB.UDB20Monster.Dur[wB1]; }
                if (DUR[1] <= UDB.UDB20Monster.Dur[wB1]) { DUR[1] = UDB.UDB20Monster.Dur[wB1]; }
                if (VIT[0] >= UDB.UDB20Monster.Vit[wB1]) { VIT[0] = UDB.UDB20Monster.Vit[wB1]; }
                if (VIT[1] <= UDB.UDB20Monster.Vit[wB1]) { VIT[1] = UDB.UDB20Monster.Vit[wB1]; }
                if (INT[0] >= UDB.UDB20Monster.Int[wB1]) { INT[0] = UDB.UDB20Monster.Int[wB1]; }
                if (INT[1] <= UDB.UDB20Monster.Int[wB1]) { INT[1] = UDB.UDB20Monster.Int[wB1]; }
                if (MAP[0] >= UDB.UDB20Monster.Map[wB1]) { MAP[0] = UDB.UDB20Monster.Map[wB1]; }
                if (MAP[1] <= UDB.UDB20Monster.Map[wB1]) { MAP[1] = UDB.UDB20Monster.Map[wB1]; }
                if (FAI[0] >= UDB.UDB20Monster.Fai[wB1]) { FAI[0] = UDB.UDB20Monster.Fai[wB1]; }
                if (FAI[1] <= UDB.UDB20Monster.Fai[wB1]) { FAI[1] = UDB.UDB20Monster.Fai[wB1]; }
                if (SPP[0] >= UDB.UDB20Monster.Spp[wB1]) { SPP[0] = UDB.UDB20Monster.Spp[wB1]; }
                if (SPP[1] <= UDB.UDB20Monster.Spp[wB1]) { SPP[1] = UDB.UDB20Monster.Spp[wB1]; }
                if (MEN[0] >= UDB.UDB20Monster.Men[wB1]) { MEN[0] = UDB.UDB20Monster.Men[wB1]; }
                if (MEN[1] <= UDB.UDB20Monster.Men[wB1]) { MEN[1] = UDB.UDB20Monster.Men[wB1]; }
                if (LUC[0] >= UDB.UDB20Monster.Luc[wB1]) { LUC[0] = UDB.UDB20Monster.Luc[wB1]; }
                if (LUC[1] <= UDB.UDB20Monster.Luc[wB1]) { LUC[1] = UDB.UDB20Monster.Luc[wB1]; }
                // Attack count follows the split-column pattern, KaiMin for the low end and KaiMax
                // for the high end.
                if (KAI[0] >= UDB.UDB20Monster.KaiMin[wB1]) { KAI[0] = UDB.UDB20Monster.KaiMin[wB1]; }
                if (KAI[1] <= UDB.UDB20Monster.KaiMax[wB1]) { KAI[1] = UDB.UDB20Monster.KaiMax[wB1]; }
                if (ATI[0] >= UDB.UDB20Monster.Syatei[wB1]) { ATI[0] = UDB.UDB20Monster.Syatei[wB1]; }
                if (ATI[1] <= UDB.UDB20Monster.Syatei[wB1]) { ATI[1] = UDB.UDB20Monster.Syatei[wB1]; }
                if (EPM[0] >= UDB.UDB20Monster.WEpMei[wB1]) { EPM[0] = UDB.UDB20Monster.WEpMei[wB1]; }
                if (EPM[1] <= UDB.UDB20Monster.WEpMei[wB1]) { EPM[1] = UDB.UDB20Monster.WEpMei[wB1]; }
                // Weapon attack uses WEpMin for the low end and WEpMax for the high end; the
                // derived strike power later adds the POW share and the eight element attack
                // values to both.
                if (EPMn[0] >= UDB.UDB20Monster.WEpMin[wB1]) { EPMn[0] = UDB.UDB20Monster.WEpMin[wB1]; }
                if (EPMn[1] <= UDB.UDB20Monster.WEpMax[wB1]) { EPMn[1] = UDB.UDB20Monster.WEpMax[wB1]; }
                if (EPH[0] >= UDB.UDB20Monster.WEpHisatu[wB1]) { EPH[0] = UDB.UDB20Monster.WEpHisatu[wB1]; }
                if (EPH[1] <= UDB.UDB20Monster.WEpHisatu[wB1]) { EPH[1] = UDB.UDB20Monster.WEpHisatu[wB1]; }
                if (EPK[0] >= UDB.UDB20Monster.WEpKaisn[wB1]) { EPK[0] = UDB.UDB20Monster.WEpKaisn[wB1]; }
                if (EPK[1] <= UDB.UDB20Monster.WEpKaisn[wB1]) { EPK[1] = UDB.UDB20Monster.WEpKaisn[wB1]; }
                if (KAH[0] >= UDB.UDB20Monster.BogKaihi[wB1]) { KAH[0] = UDB.UDB20Monster.BogKaihi[wB1]; }
                if (KAH[1] <= UDB.UDB20Monster.BogKaihi[wB1]) { KAH[1] = UDB.UDB20Monster.BogKaihi[wB1]; }
                if (BKH[0] >= UDB.UDB20Monster.BogBougo[wB1]) { BKH[0] = UDB.UDB20Monster.BogBougo[wB1]; }
                if (BKH[1] <= UDB.UDB20Monster.BogBougo[wB1]) { BKH[1] = UDB.UDB20Monster.BogBougo[wB1]; }
                if (MAN[0] >= UDB.UDB20Monster.AtMana[wB1]) { MAN[0] = UDB.UDB20Monster.AtMana[wB1]; }
                if (MAN[1] <= UDB.UDB20Monster.AtMana[wB1]) { MAN[1] = UDB.UDB20Monster.AtMana[wB1]; }
                if (HI[0] >= UDB.UDB20Monster.AtHi[wB1]) { HI[0] = UDB.UDB20Monster.AtHi[wB1]; }
                if (HI[1] <= UDB.UDB20Monster.AtHi[wB1]) { HI[1] = UDB.UDB20Monster.AtHi[wB1]; }
                if (KO[0] >= UDB.UDB20Monster.AtKori[wB1]) { KO[0] = UDB.UDB20Monster.AtKori[wB1]; }
                if (KO[1] <= UDB.UDB20Monster.AtKori[wB1]) { KO[1] = UDB.UDB20Monster.AtKori[wB1]; }
                if (KA[0] >= UDB.UDB20Monster.AtKaze[wB1]) { KA[0] = UDB.UDB20Monster.AtKaze[wB1]; }
                if (KA[1] <= UDB.UDB20Monster.AtKaze[wB1]) { KA[1] = UDB.UDB20Monster.AtKaze[wB1]; }
                if (DE[0] >= UDB.UDB20Monster.AtDen[wB1]) { DE[0] = UDB.UDB20Monster.AtDen[wB1]; }
                if (DE[1] <= UDB.UDB20Monster.AtDen[wB1]) { DE[1] = UDB.UDB20Monster.AtDen[wB1]; }
                if (TI[0] >= UDB.UDB20Monster.AtTi[wB1]) { TI[0] = UDB.UDB20Monster.AtTi[wB1]; }
                if (TI[1] <= UDB.UDB20Monster.AtTi[wB1]) { TI[1] = UDB.UDB20Monster.AtTi[wB1]; }
                if (SE[0] >= UDB.UDB20Monster.AtSei[wB1]) { SE[0] = UDB.UDB20Monster.AtSei[wB1]; }
                if (SE[1] <= UDB.UDB20Monster.AtSei[wB1]) { SE[1] = UDB.UDB20Monster.AtSei[wB1]; }
                if (YA[0] >= UDB.UDB20Monster.AtYami[wB1]) { YA[0] = UDB.UDB20Monster.AtYami[wB1]; }
                if (YA[1] <= UDB.UDB20Monster.AtYami[wB1]) { YA[1] = UDB.UDB20Monster.AtYami[wB1]; }
                if (SU[0] >= UDB.UDB20Monster.AtSuim[wB1]) { SU[0] = UDB.UDB20Monster.AtSuim[wB1]; }
                if (SU[1] <= UDB.UDB20Monster.AtSuim[wB1]) { SU[1] = UDB.UDB20Monster.AtSuim[wB1]; }
                if (TM[0] >= UDB.UDB20Monster.AtTinm[wB1]) { TM[0] = UDB.UDB20Monster.AtTinm[wB1]; }
                if (TM[1] <= UDB.UDB20Monster.AtTinm[wB1]) { TM[1] = UDB.UDB20Monster.AtTinm[wB1]; }
                if (KY[0] >= UDB.UDB20Monster.AtKyof[wB1]) { KY[0] = UDB.UDB20Monster.AtKyof[wB1]; }
                if (KY[1] <= UDB.UDB20Monster.AtKyof[wB1]) { KY[1] = UDB.UDB20Monster.AtKyof[wB1]; }
                if (MO[0] >= UDB.UDB20Monster.AtMoud[wB1]) { MO[0] = UDB.UDB20Monster.AtMoud[wB1]; }
                if (MO[1] <= UDB.UDB20Monster.AtMoud[wB1]) { MO[1] = UDB.UDB20Monster.AtMoud[wB1]; }
                if (MH[0] >= UDB.UDB20Monster.AtMahi[wB1]) { MH[0] = UDB.UDB20Monster.AtMahi[wB1]; }
                if (MH[1] <= UDB.UDB20Monster.AtMahi[wB1]) { MH[1] = UDB.UDB20Monster.AtMahi[wB1]; }
                if (SK[0] >= UDB.UDB20Monster.AtSeki[wB1]) { SK[0] = UDB.UDB20Monster.AtSeki[wB1]; }
                if (SK[1] <= UDB.UDB20Monster.AtSeki[wB1]) { SK[1] = UDB.UDB20Monster.AtSeki[wB1]; }
                if (SO[0] >= UDB.UDB20Monster.AtSoku[wB1]) { SO[0] = UDB.UDB20Monster.AtSoku[wB1]; }
                if (SO[1] <= UDB.UDB20Monster.AtSoku[wB1]) { SO[1] = UDB.UDB20Monster.AtSoku[wB1]; }
                // Each Re* value is used directly as an index into a five-slot array, so the data
                // must keep these values between 0 and 4 or the store throws
                // IndexOutOfRangeException.
                RMA[UDB.UDB20Monster.ReMana[wB1]] = 1;
                RHI[UDB.UDB20Monster.ReHi[wB1]] = 1;
                RKO[UDB.UDB20Monster.ReKori[wB1]] = 1;
                RKA[UDB.UDB20Monster.ReKaze[wB1]] = 1;
                RDE[UDB.UDB20Monster.ReDen[wB1]] = 1;
                RTI[UDB.UDB20Monster.ReTi[wB1]] = 1;
                RSE[UDB.UDB20Monster.ReSei[wB1]] = 1;
                RYA[UDB.UDB20Monster.ReYami[wB1]] = 1;
                RSU[UDB.UDB20Monster.ReSuim[wB1]] = 1;
                RTM[UDB.UDB20Monster.ReTinm[wB1]] = 1;
                RKY[UDB.UDB20Monster.ReKyof[wB1]] = 1;
                RMO[UDB.UDB20Monster.ReMoud[wB1]] = 1;
                RMH[UDB.UDB20Monster.ReMahi[wB1]] = 1;
                RSK[UDB.UDB20Monster.ReSeki[wB1]] = 1;
                RSO[UDB.UDB20Monster.ReSoku[wB1]] = 1;
                //モンスターの討伐数
                if (IWa < 99999999)
                {
                    // Adding stops once the total reaches 99999999, so a row seen after that point
                    // no longer changes it.
                    IWa = IWa + CDB.CDB11Toubatu.BatSU[ii];
                }
                // A single addition can pass the cap, so the total is cut back to 99999999; for
                // example 99999990 plus 20 gives 100000010, which is stored as 99999999.
                if (IWa > 99999999)
                {
                    IWa = 99999999;
                }
            }
            // The kill count label is filled as soon as the scan ends, before the ranges are
            // formatted.
            GameObject.Find("mTBT").guiText.text = "討伐数：" + IWa + "体";
            // HP and MP share one column width: iIwk01 takes the larger of the two maxima and
            // iIwk02 its digit count. With HP max 120 and MP max 30 the width is 3.
            short iIwk01 = 0;
            if (iIwk01 < HPT[1]) { iIwk01 = HPT[1]; }
            if (iIwk01 < MPT[1]) { iIwk01 = MPT[1]; }
            short iIwk02 = (short)(string.Empty + iIwk01).Length;
            string sIwk01 = string.Empty;
            // Equal ends print one number and unequal ends print "min～max". This equal-HP branch
            // pads with full-width spaces, unlike the unequal branch and the MP rows, which use
            // half-width spaces.
            if (HPT[0] == HPT[1])
            {
                wST02 = "ＨＰ：" + HPT[0];
                // Checks run from the widest to the narrowest bound, so a later, narrower test
                // overwrites an earlier one: at width 4 a value of 5 passes <=999, <=99 and <=9 in
                // turn and ends with three pads.
                if (iIwk02 == 2 && HPT[0] <= 9) { wST02 = "ＨＰ：　" + HPT[0]; }
                if (iIwk02 == 3 && HPT[0] <= 99) { wST02 = "ＨＰ：　" + HPT[0]; }
                if (iIwk02 == 3 && HPT[0] <= 9) { wST02 = "ＨＰ：　　" + HPT[0]; }
                if (iIwk02 == 4 && HPT[0] <= 999) { wST02 = "ＨＰ：　" + HPT[0]; }
                if (iIwk02 == 4 && HPT[0] <= 99) { wST02 = "ＨＰ：　　" + HPT[0]; }
                if (iIwk02 == 4 && HPT[0] <= 9) { wST02 = "ＨＰ：　　　" + HPT[0]; }
            }
            // With HP from 8 to 120 at width 3, the low end passes <=99 and then <=9, giving two
            // pads before 8, while 120 needs none, so the label reads "ＨＰ：  8～120".
            if (HPT[0] != HPT[1])
            {
                wST02 = "ＨＰ：" + HPT[0];
                sIwk01 = "～" + HPT[1];
                if (iIwk02 == 2 && HPT[0] <= 9) { wST02 = "ＨＰ： " + HPT[0]; }
                if (iIwk02 == 3 && HPT[0] <= 99) { wST02 = "ＨＰ： " + HPT[0]; }
                if (iIwk02 == 3 && HPT[0] <= 9) { wST02 = "ＨＰ：  " + HPT[0]; }
                if (iIwk02 == 4 && HPT[0] <= 999) { wST02 = "ＨＰ： " + HPT[0]; }
                if (iIwk02 == 4 && HPT[0] <= 99) { wST02 = "ＨＰ：  " + HPT[0]; }
                if (iIwk02 == 4 && HPT[0] <= 9) { wST02 = "ＨＰ：   " + HPT[0]; }
                // The upper end after "～" is padded by the same width rules as the lower end, so
                // both numbers line up in the same column.
                if (iIwk02 == 2 && HPT[1] <= 9) { sIwk01 = "～ " + HPT[1]; }
                if (iIwk02 == 3 && HPT[1] <= 99) { sIwk01 = "～ " + HPT[1]; }
                if (iIwk02 == 3 && HPT[1] <= 9) { sIwk01 = "～  " + HPT[1]; }
                if (iIwk02 == 4 && HPT[1] <= 999) { sIwk01 = "～ " + HPT[1]; }
                if (iIwk02 == 4 && HPT[1] <= 99) { sIwk01 = "～  " + HPT[1]; }
                if (iIwk02 == 4 && HPT[1] <= 9) { sIwk01 = "～   " + HPT[1]; }
                // sIwk01 is only appended in the unequal branch; the equal branch leaves it
                // untouched, and it is reset before each later group.
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG04").guiText.text = wST02;
            // MP uses the same width as HP, taken from the larger of their maxima, so an MP range
            // lines up under the HP range.
            if( MPT[0] == MPT[1] ){
                wST02 = "ＭＰ：" + MPT[0];
                if (iIwk02 == 2 && MPT[0] <= 9) { wST02 = "ＭＰ： " + MPT[0]; }
                if (iIwk02 == 3 && MPT[0] <= 99) { wST02 = "ＭＰ： " + MPT[0]; }
                if (iIwk02 == 3 && MPT[0] <= 9) { wST02 = "ＭＰ：  " + MPT[0]; }
                if (iIwk02 == 4 && MPT[0] <= 999) { wST02 = "ＭＰ： " + MPT[0]; }
                if (iIwk02 == 4 && MPT[0] <= 99) { wST02 = "ＭＰ：  " + MPT[0]; }
                if (iIwk02 == 4 && MPT[0] <= 9) { wST02 = "ＭＰ：   " + MPT[0]; }
            }
            if( MPT[0] != MPT[1] ){
                wST02 = "ＭＰ：" + MPT[0];
                sIwk01 = "～" + MPT[1];
                if (iIwk02 == 2 && MPT[0] <= 9) { wST02 = "ＭＰ： " + MPT[0]; }
                if (iIwk02 == 3 && MPT[0] <= 99) { wST02 = "ＭＰ： " + MPT[0]; }
                if (iIwk02 == 3 && MPT[0] <= 9) { wST02 = "ＭＰ：  " + MPT[0]; }
                if (iIwk02 == 4 && MPT[0] <= 999) { wST02 = "ＭＰ： " + MPT[0]; }
                if (iIwk02 == 4 && MPT[0] <= 99) { wST02 = "ＭＰ：  " + MPT[0]; }
                if (iIwk02 == 4 && MPT[0] <= 9) { wST02 = "ＭＰ：   " + MPT[0]; }
                if (iIwk02 == 2 && MPT[1] <= 9) { sIwk01 = "～ " + MPT[1]; }
                if (iIwk02 == 3 && MPT[1] <= 99) { sIwk01 = "～ " + MPT[1]; }
                if (iIwk02 == 3 && MPT[1] <= 9) { sIwk01 = "～  " + MPT[1]; }
                if (iIwk02 == 4 && MPT[1] <= 999) { sIwk01 = "～ " + MPT[1]; }
                if (iIwk02 == 4 && MPT[1] <= 99) { sIwk01 = "～  " + MPT[1]; }
                if (iIwk02 == 4 && MPT[1] <= 9) { sIwk01 = "～   " + MPT[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG05").guiText.text = wST02;

            // Level, EXP and gold form the next group with their own width; iIwk01 is reset so the
            // HP and MP maximum does not carry over.
            iIwk01 = 0;
            // Clamping to 9999 before measuring keeps the width at no more than four digits, which
            // is also the widest case the pad rules below handle.
            if (EPT[0] >= 9999) { EPT[0] = 9999; }
            if (GPT[0] >= 9999) { GPT[0] = 9999; }
            if (LVT[0] >= 9999) { LVT[0] = 9999; }
            if (EPT[1] >= 9999) { EPT[1] = 9999; }
            if (GPT[1] >= 9999) { GPT[1] = 9999; }
            if (LVT[1] >= 9999) { LVT[1] = 9999; }
            // The cast to short is only exact because EXP and gold were clamped to 9999 just
            // above.
            if ( iIwk01 < EPT[1] ){iIwk01 = (short)EPT[1];}
            if ( iIwk01 < GPT[1] ){iIwk01 = (short)GPT[1];}
            if ( iIwk01 < LVT[1] ){iIwk01 = LVT[1];}
            // With level max 12, EXP max 350 and gold max 1200, iIwk01 ends at 1200 and the width
            // is 4.
            iIwk02 = (short)(string.Empty + iIwk01).Length;
            sIwk01 = string.Empty;

            // Same layout rule as HP: at width 4 a level range of 3 to 12 gets three pads before 3
            // and two before 12.
            if( LVT[0] == LVT[1] ){
                wST02 = "　Ｌｖ：" + LVT[0];
                if (iIwk02 == 2 && LVT[0] <= 9) { wST02 = "　Ｌｖ： " + LVT[0]; }
                if (iIwk02 == 3 && LVT[0] <= 99) { wST02 = "　Ｌｖ： " + LVT[0]; }
                if (iIwk02 == 3 && LVT[0] <= 9) { wST02 = "　Ｌｖ：  " + LVT[0]; }
                if (iIwk02 == 4 && LVT[0] <= 999) { wST02 = "　Ｌｖ： " + LVT[0]; }
                if (iIwk02 == 4 && LVT[0] <= 99) { wST02 = "　Ｌｖ：  " + LVT[0]; }
                if (iIwk02 == 4 && LVT[0] <= 9) { wST02 = "　Ｌｖ：   " + LVT[0]; }
            }
            if( LVT[0] != LVT[1] ){
                wST02 = "　Ｌｖ：" + LVT[0];
                sIwk01 = "～" + LVT[1];
                if (iIwk02 == 2 && LVT[0] <= 9) { wST02 = "　Ｌｖ： " + LVT[0]; }
                if (iIwk02 == 3 && LVT[0] <= 99) { wST02 = "　Ｌｖ： " + LVT[0]; }
                if (iIwk02 == 3 && LVT[0] <= 9) { wST02 = "　Ｌｖ：  " + LVT[0]; }
                if (iIwk02 == 4 && LVT[0] <= 999) { wST02 = "　Ｌｖ： " + LVT[0]; }
                if (iIwk02 == 4 && LVT[0] <= 99) { wST02 = "　Ｌｖ：  " + LVT[0]; }
                if (iIwk02 == 4 && LVT[0] <= 9) { wST02 = "　Ｌｖ：   " + LVT[0]; }
                if (iIwk02 == 2 && LVT[1] <= 9) { sIwk01 = "～ " + LVT[1]; }
                if (iIwk02 == 3 && LVT[1] <= 99) { sIwk01 = "～ " + LVT[1]; }
                if (iIwk02 == 3 && LVT[1] <= 9) { sIwk01 = "～  " + LVT[1]; }
                if (iIwk02 == 4 && LVT[1] <= 999) { sIwk01 = "～ " + LVT[1]; }
                if (iIwk02 == 4 && LVT[1] <= 99) { sIwk01 = "～  " + LVT[1]; }
                if (iIwk02 == 4 && LVT[1] <= 9) { sIwk01 = "～   " + LVT[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG02").guiText.text = wST02;
            // The equal-value EXP branch mixes full-width and half-width pads depending on the
            // digit count, while its unequal branch uses half-width pads throughout.
            if( EPT[0] == EPT[1] ){
                wST02 = "経験値：" + EPT[0];
                if (iIwk02 == 2 && EPT[0] <= 9) { wST02 = "経験値：　" + EPT[0]; }
                if (iIwk02 == 3 && EPT[0] <= 99) { wST02 = "経験値：　" + EPT[0]; }
                if (iIwk02 == 3 && EPT[0] <= 9) { wST02 = "経験値：　　" + EPT[0]; }
                // At width 4 an EXP of 35 in the unequal branch first gets one pad from <=999,
                // then two from <=99, giving "経験値：  35".
                if (iIwk02 == 4 && EPT[0] <= 999) { wST02 = "経験値： " + EPT[0]; }
                if (iIwk02 == 4 && EPT[0] <= 99) { wST02 = "経験値：　 " + EPT[0]; }
                if (iIwk02 == 4 && EPT[0] <= 9) { wST02 = "経験値：　　 " + EPT[0]; }
            }
            if( EPT[0] != EPT[1] ){
                wST02 = "経験値：" + EPT[0];
                sIwk01 = "～" + EPT[1];
                if (iIwk02 == 2 && EPT[0] <= 9) { wST02 = "経験値： " + EPT[0]; }
                if (iIwk02 == 3 && EPT[0] <= 99) { wST02 = "経験値： " + EPT[0]; }
                if (iIwk02 == 3 && EPT[0] <= 9) { wST02 = "経験値：  " + EPT[0]; }
                if (iIwk02 == 4 && EPT[0] <= 999) { wST02 = "経験値： " + EPT[0]; }
                if (iIwk02 == 4 && EPT[0] <= 99) { wST02 = "経験値：  " + EPT[0]; }
                if (iIwk02 == 4 && EPT[0] <= 9) { wST02 = "経験値：   " + EPT[0]; }
                if (iIwk02 == 2 && EPT[1] <= 9) { sIwk01 = "～ " + EPT[1]; }
                if (iIwk02 == 3 && EPT[1] <= 99) { sIwk01 = "～ " + EPT[1]; }
                if (iIwk02 == 3 && EPT[1] <= 9) { sIwk01 = "～  " + EPT[1]; }
                if (iIwk02 == 4 && EPT[1] <= 999) { sIwk01 = "～ " + EPT[1]; }
                if (iIwk02 == 4 && EPT[1] <= 99) { sIwk01 = "～  " + EPT[1]; }
                if (iIwk02 == 4 && EPT[1] <= 9) { sIwk01 = "～   " + EPT[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG06").guiText.text = wST02;
            // Gold follows the same min/max pattern, using GPMin for the low end and GPMax for the
            // high end, with half-width pads in both branches.
            if (GPT[0] == GPT[1])
            {
                wST02 = "所持金：" + GPT[0];
                if (iIwk02 == 2 && GPT[0] <= 9) { wST02 = "所持金： " + GPT[0]; }
                if (iIwk02 == 3 && GPT[0] <= 99) { wST02 = "所持金： " + GPT[0]; }
                if (iIwk02 == 3 && GPT[0] <= 9) { wST02 = "所持金：  " + GPT[0]; }
                if (iIwk02 == 4 && GPT[0] <= 999) { wST02 = "所持金： " + GPT[0]; }
                if (iIwk02 == 4 && GPT[0] <= 99) { wST02 = "所持金：  " + GPT[0]; }
                if (iIwk02 == 4 && GPT[0] <= 9) { wST02 = "所持金：   " + GPT[0]; }
            }
            if (GPT[0] != GPT[1])
            {
                wST02 = "所持金：" + GPT[0];
                sIwk01 = "～" + GPT[1];
                if (iIwk02 == 2 && GPT[0] <= 9) { wST02 = "所持金： " + GPT[0]; }
                if (iIwk02 == 3 && GPT[0] <= 99) { wST02 = "所持金： " + GPT[0]; }
                if (iIwk02 == 3 && GPT[0] <= 9) { wST02 = "所持金：  " + GPT[0]; }
                if (iIwk02 == 4 && GPT[0] <= 999) { wST02 = "所持金： " + GPT[0]; }
                if (iIwk02 == 4 && GPT[0] <= 99) { wST02 = "所持金：  " + GPT[0]; }
                if (iIwk02 == 4 && GPT[0] <= 9) { wST02 = "所持金：   " + GPT[0]; }
                if (iIwk02 == 2 && GPT[1] <= 9) { sIwk01 = "～ " + GPT[1]; }
                if (iIwk02 == 3 && GPT[1] <= 99) { sIwk01 = "～ " + GPT[1]; }
                if (iIwk02 == 3 && GPT[1] <= 9) { sIwk01 = "～  " + GPT[1]; }
                if (iIwk02 == 4 && GPT[1] <= 999) { sIwk01 = "～ " + GPT[1]; }
                if (iIwk02 == 4 && GPT[1] <= 99) { sIwk01 = "～  " + GPT[1]; }
                if (iIwk02 == 4 && GPT[1] <= 9) { sIwk01 = "～   " + GPT[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG07").guiText.text = wST02;

            // The eleven base stats share one width; clamping each end to 999 keeps that width at
            // three digits at most, which is why only widths 2 and 3 appear in their pad rules.
            iIwk01 = 0;
            if (POW[0] >= 999) { POW[0] = 999; }
            if (POW[1] >= 999) { POW[1] = 999; }
            if (DEX[0] >= 999) { DEX[0] = 999; }
            if (DEX[1] >= 999) { DEX[1] = 999; }
            if (QUI[0] >= 999) { QUI[0] = 999; }
            if (QUI[1] >= 999) { QUI[1] = 999; }
            if (DUR[0] >= 999) { DUR[0] = 999; }
            if (DUR[1] >= 999) { DUR[1] = 999; }
            if (VIT[0] >= 999) { VIT[0] = 999; }
            if (VIT[1] >= 999) { VIT[1] = 999; }
            if (INT[0] >= 999) { INT[0] = 999; }
            if (INT[1] >= 999) { INT[1] = 999; }
            if (MAP[0] >= 999) { MAP[0] = 999; }
            if (MAP[1] >= 999) { MAP[1] = 999; }
            if (FAI[0] >= 999) { FAI[0] = 999; }
            if (FAI[1] >= 999) { FAI[1] = 999; }
            if (SPP[0] >= 999) { SPP[0] = 999; }
            if (SPP[1] >= 999) { SPP[1] = 999; }
            if (MEN[0] >= 999) { MEN[0] = 999; }
            if (MEN[1] >= 999) { MEN[1] = 999; }
            if (LUC[0] >= 999) { LUC[0] = 999; }
            if (LUC[1] >= 999) { LUC[1] = 999; }

            // The shared width comes from the largest upper bound among the eleven stats, so one
            // stat with 150 forces every stat row to three-digit alignment.
            if (iIwk01 < POW[1]) { iIwk01 = POW[1]; }
            if (iIwk01 < DEX[1]) { iIwk01 = DEX[1]; }
            if (iIwk01 < QUI[1]) { iIwk01 = QUI[1]; }
            if (iIwk01 < DUR[1]) { iIwk01 = DUR[1]; }
            if (iIwk01 < VIT[1]) { iIwk01 = VIT[1]; }
            if (iIwk01 < INT[1]) { iIwk01 = INT[1]; }
            if (iIwk01 < MAP[1]) { iIwk01 = MAP[1]; }
            if (iIwk01 < FAI[1]) { iIwk01 = FAI[1]; }
            if (iIwk01 < SPP[1]) { iIwk01 = SPP[1]; }
            if (iIwk01 < MEN[1]) { iIwk01 = MEN[1]; }
            if (iIwk01 < LUC[1]) { iIwk01 = LUC[1]; }
            iIwk02 = (short)(string.Empty + iIwk01).Length;
            sIwk01 = string.Empty;
            // A width of 1 matches no rule, so single-digit stats print unpadded when every
            // maximum is below 10.
            if( POW[0] == POW[1] ){
                wST02 = "　筋力：" + POW[0];
                if (iIwk02 == 2 && POW[0] <= 9) { wST02 = "　筋力： " + POW[0]; }
                if (iIwk02 == 3 && POW[0] <= 99) { wST02 = "　筋力： " + POW[0]; }
                if (iIwk02 == 3 && POW[0] <= 9) { wST02 = "　筋力：  " + POW[0]; }
            }
            if (POW[0] != POW[1])
            {
                wST02 = "　筋力：" + POW[0];
                sIwk01 = "～" + POW[1];
                if (iIwk02 == 2 && POW[0] <= 9) { wST02 = "　筋力： " + POW[0]; }
                if (iIwk02 == 3 && POW[0] <= 99) { wST02 = "　筋力： " + POW[0]; }
                if (iIwk02 == 3 && POW[0] <= 9) { wST02 = "　筋力：  " + POW[0]; }
                if (iIwk02 == 2 && POW[1] <= 9) { sIwk01 = "～ " + POW[1]; }
                if (iIwk02 == 3 && POW[1] <= 99) { sIwk01 = "～ " + POW[1]; }
                if (iIwk02 == 3 && POW[1] <= 9) { sIwk01 = "～  " + POW[1]; }
                wST02 = wST02 + sIwk01;
            }
            // Each base stat row goes to its own mGn label, mGn01 to mGn11 in the order the stats
            // were gathered.
            GameObject.Find("mGn01").guiText.text = wST02;
            if( DEX[0] == DEX[1] ){
                wST02 = "器用さ：" + DEX[0];
                if (iIwk02 == 2 && DEX[0] <= 9) { wST02 = "器用さ： " + DEX[0]; }
                if (iIwk02 == 3 && DEX[0] <= 99) { wST02 = "器用さ： " + DEX[0]; }
                if (iIwk02 == 3 && DEX[0] <= 9) { wST02 = "器用さ：  " + DEX[0]; }
            }
            if( DEX[0] != DEX[1] ){
                wST02 = "器用さ：" + DEX[0];
                sIwk01 = "～" + DEX[1];
                if (iIwk02 == 2 && DEX[0] <= 9) { wST02 = "器用さ： " + DEX[0]; }
                if (iIwk02 == 3 && DEX[0] <= 99) { wST02 = "器用さ： " + DEX[0]; }
                if (iIwk02 == 3 && DEX[0] <= 9) { wST02 = "器用さ：  " + DEX[0]; }
                if (iIwk02 == 2 && DEX[1] <= 9) { sIwk01 = "～ " + DEX[1]; }
                if (iIwk02 == 3 && DEX[1] <= 99) { sIwk01 = "～ " + DEX[1]; }
                if (iIwk02 == 3 && DEX[1] <= 9) { sIwk01 = "～  " + DEX[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn02").guiText.text = wST02;
            if( QUI[0] == QUI[1] ){
                wST02 = "素早さ：" + QUI[0];
                if (iIwk02 == 2 && QUI[0] <= 9) { wST02 = "素早さ： " + QUI[0]; }
                if (iIwk02 == 3 && QUI[0] <= 99) { wST02 = "素早さ： " + QUI[0]; }
                if (iIwk02 == 3 && QUI[0] <= 9) { wST02 = "素早さ：  " + QUI[0]; }
            }
            if( QUI[0] != QUI[1] ){
                wST02 = "素早さ：" + QUI[0];
                sIwk01 = "～" + QUI[1];
                if (iIwk02 == 2 && QUI[0] <= 9) { wST02 = "素早さ： " + QUI[0]; }
                if (iIwk02 == 3 && QUI[0] <= 99) { wST02 = "素早さ： " + QUI[0]; }
                if (iIwk02 == 3 && QUI[0] <= 9) { wST02 = "素早さ：  " + QUI[0]; }
                if (iIwk02 == 2 && QUI[1] <= 9) { sIwk01 = "～ " + QUI[1]; }
                if (iIwk02 == 3 && QUI[1] <= 99) { sIwk01 = "～ " + QUI[1]; }
                if (iIwk02 == 3 && QUI[1] <= 9) { sIwk01 = "～  " + QUI[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn03").guiText.text = wST02;
            if( DUR[0] == DUR[1] ){
                wST02 = "耐久力：" + DUR[0];
                if (iIwk02 == 2 && DUR[0] <= 9) { wST02 = "耐久力： " + DUR[0]; }
                if (iIwk02 == 3 && DUR[0] <= 99) { wST02 = "耐久力： " + DUR[0]; }
                if (iIwk02 == 3 && DUR[0] <= 9) { wST02 = "耐久力：  " + DUR[0]; }
            }
            if( DUR[0] != DUR[1] ){
                wST02 = "耐久力：" + DUR[0];
                sIwk01 = "～" + DUR[1];
                if (iIwk02 == 2 && DUR[0] <= 9) { wST02 = "耐久力： " + DUR[0]; }
                if (iIwk02 == 3 && DUR[0] <= 99) { wST02 = "耐久力： " + DUR[0]; }
                if (iIwk02 == 3 && DUR[0] <= 9) { wST02 = "耐久力：  " + DUR[0]; }
                if (iIwk02 == 2 && DUR[1] <= 9) { sIwk01 = "～ " + DUR[1]; }
                if (iIwk02 == 3 && DUR[1] <= 99) { sIwk01 = "～ " + DUR[1]; }
                if (iIwk02 == 3 && DUR[1] <= 9) { sIwk01 = "～  " + DUR[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn04").guiText.text = wST02;
            if( VIT[0] == VIT[1] ){
                wST02 = "生命力：" + VIT[0];
                if (iIwk02 == 2 && VIT[0] <= 9) { wST02 = "生命力： " + VIT[0]; }
                if (iIwk02 == 3 && VIT[0] <= 99) { wST02 = "生命力： " + VIT[0]; }
                if (iIwk02 == 3 && VIT[0] <= 9) { wST02 = "生命力：  " + VIT[0]; }
            }
            if( VIT[0] != VIT[1] ){
                wST02 = "生命力：" + VIT[0];
                sIwk01 = "～" + VIT[1];
                if (iIwk02 == 2 && VIT[0] <= 9) { wST02 = "生命力： " + VIT[0]; }
                if (iIwk02 == 3 && VIT[0] <= 99) { wST02 = "生命力： " + VIT[0]; }
                if (iIwk02 == 3 && VIT[0] <= 9) { wST02 = "生命力：  " + VIT[0]; }
                if (iIwk02 == 2 && VIT[1] <= 9) { sIwk01 = "～ " + VIT[1]; }
                if (iIwk02 == 3 && VIT[1] <= 99) { sIwk01 = "～ " + VIT[1]; }
                if (iIwk02 == 3 && VIT[1] <= 9) { sIwk01 = "～  " + VIT[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn05").guiText.text = wST02;
            if( INT[0] == INT[1] ){
                wST02 = "　知力：" + INT[0];
                if (iIwk02 == 2 && INT[0] <= 9) { wST02 = "　知力： " + INT[0]; }
                if (iIwk02 == 3 && INT[0] <= 99) { wST02 = "　知力： " + INT[0]; }
                if (iIwk02 == 3 && INT[0] <= 9) { wST02 = "　知力：  " + INT[0]; }
            }
            if( INT[0] != INT[1] ){
                wST02 = "　知力：" + INT[0];
                sIwk01 = "～" + INT[1];
                if (iIwk02 == 2 && INT[0] <= 9) { wST02 = "　知力： " + INT[0]; }
                if (iIwk02 == 3 && INT[0] <= 99) { wST02 = "　知力： " + INT[0]; }
                if (iIwk02 == 3 && INT[0] <= 9) { wST02 = "　知力：  " + INT[0]; }
                if (iIwk02 == 2 && INT[1] <= 9) { sIwk01 = "～ " + INT[1]; }
                if (iIwk02 == 3 && INT[1] <= 99) { sIwk01 = "～ " + INT[1]; }
                if (iIwk02 == 3 && INT[1] <= 9) { sIwk01 = "～  " + INT[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn06").guiText.text = wST02;
            if( MAP[0] == MAP[1] ){
                wST02 = "　魔力：" + MAP[0];
                if (iIwk02 == 2 && MAP[0] <= 9) { wST02 = "　魔力： " + MAP[0]; }
                if (iIwk02 == 3 && MAP[0] <= 99) { wST02 = "　魔力： " + MAP[0]; }
                if (iIwk02 == 3 && MAP[0] <= 9) { wST02 = "　魔力：  " + MAP[0]; }
            }
            if( MAP[0] != MAP[1] ){
                wST02 = "　魔力：" + MAP[0];
                sIwk01 = "～" + MAP[1];
                if (iIwk02 == 2 && MAP[0] <= 9) { wST02 = "　魔力： " + MAP[0]; }
                if (iIwk02 == 3 && MAP[0] <= 99) { wST02 = "　魔力： " + MAP[0]; }
                if (iIwk02 == 3 && MAP[0] <= 9) { wST02 = "　魔力：  " + MAP[0]; }
                if (iIwk02 == 2 && MAP[1] <= 9) { sIwk01 = "～ " + MAP[1]; }
                if (iIwk02 == 3 && MAP[1] <= 99) { sIwk01 = "～ " + MAP[1]; }
                if (iIwk02 == 3 && MAP[1] <= 9) { sIwk01 = "～  " + MAP[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn07").guiText.text = wST02;
            if( FAI[0] == FAI[1] ){
                wST02 = "信仰心：" + FAI[0];
                if (iIwk02 == 2 && FAI[0] <= 9) { wST02 = "信仰心： " + FAI[0]; }
                if (iIwk02 == 3 && FAI[0] <= 99) { wST02 = "信仰心： " + FAI[0]; }
                if (iIwk02 == 3 && FAI[0] <= 9) { wST02 = "信仰心：  " + FAI[0]; }
            }
            if( FAI[0] != FAI[1] ){
                wST02 = "信仰心：" + FAI[0];
                sIwk01 = "～" + FAI[1];
                if (iIwk02 == 2 && FAI[0] <= 9) { wST02 = "信仰心： " + FAI[0]; }
                if (iIwk02 == 3 && FAI[0] <= 99) { wST02 = "信仰心： " + FAI[0]; }
                if (iIwk02 == 3 && FAI[0] <= 9) { wST02 = "信仰心：  " + FAI[0]; }
                if (iIwk02 == 2 && FAI[1] <= 9) { sIwk01 = "～ " + FAI[1]; }
                if (iIwk02 == 3 && FAI[1] <= 99) { sIwk01 = "～ " + FAI[1]; }
                if (iIwk02 == 3 && FAI[1] <= 9) { sIwk01 = "～  " + FAI[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn08").guiText.text = wST02;
            if( SPP[0] == SPP[1] ){
                wST02 = "精霊力：" + SPP[0];
                if (iIwk02 == 2 && SPP[0] <= 9) { wST02 = "精霊力： " + SPP[0]; }
                if (iIwk02 == 3 && SPP[0] <= 99) { wST02 = "精霊力： " + SPP[0]; }
                if (iIwk02 == 3 && SPP[0] <= 9) { wST02 = "精霊力：  " + SPP[0]; }
            }
            if( SPP[0] != SPP[1] ){
                wST02 = "精霊力：" + SPP[0];
                sIwk01 = "～" + SPP[1];
                if (iIwk02 == 2 && SPP[0] <= 9) { wST02 = "精霊力： " + SPP[0]; }
                if (iIwk02 == 3 && SPP[0] <= 99) { wST02 = "精霊力： " + SPP[0]; }
                if (iIwk02 == 3 && SPP[0] <= 9) { wST02 = "精霊力：  " + SPP[0]; }
                if (iIwk02 == 2 && SPP[1] <= 9) { sIwk01 = "～ " + SPP[1]; }
                if (iIwk02 == 3 && SPP[1] <= 99) { sIwk01 = "～ " + SPP[1]; }
                if (iIwk02 == 3 && SPP[1] <= 9) { sIwk01 = "～  " + SPP[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn09").guiText.text = wST02;
            if( MEN[0] == MEN[1] ){
                wST02 = "精神力：" + MEN[0];
                if (iIwk02 == 2 && MEN[0] <= 9) { wST02 = "精神力： " + MEN[0]; }
                if (iIwk02 == 3 && MEN[0] <= 99) { wST02 = "精神力： " + MEN[0]; }
                if (iIwk02 == 3 && MEN[0] <= 9) { wST02 = "精神力：  " + MEN[0]; }
            }
            if( MEN[0] != MEN[1] ){
                wST02 = "精神力：" + MEN[0];
                sIwk01 = "～" + MEN[1];
                if (iIwk02 == 2 && MEN[0] <= 9) { wST02 = "精神力： " + MEN[0]; }
                if (iIwk02 == 3 && MEN[0] <= 99) { wST02 = "精神力： " + MEN[0]; }
                if (iIwk02 == 3 && MEN[0] <= 9) { wST02 = "精神力：  " + MEN[0]; }
                if (iIwk02 == 2 && MEN[1] <= 9) { sIwk01 = "～ " + MEN[1]; }
                if (iIwk02 == 3 && MEN[1] <= 99) { sIwk01 = "～ " + MEN[1]; }
                if (iIwk02 == 3 && MEN[1] <= 9) { sIwk01 = "～  " + MEN[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn10").guiText.text = wST02;
            if( LUC[0] == LUC[1] ){
                wST02 = "　幸運：" + LUC[0];
                if (iIwk02 == 2 && LUC[0] <= 9) { wST02 = "　幸運： " + LUC[0]; }
                if (iIwk02 == 3 && LUC[0] <= 99) { wST02 = "　幸運： " + LUC[0]; }
                if (iIwk02 == 3 && LUC[0] <= 9) { wST02 = "　幸運：  " + LUC[0]; }
            }
            if( LUC[0] != LUC[1] ){
                wST02 = "　幸運：" + LUC[0];
                sIwk01 = "～" + LUC[1];
                if (iIwk02 == 2 && LUC[0] <= 9) { wST02 = "　幸運： " + LUC[0]; }
                if (iIwk02 == 3 && LUC[0] <= 99) { wST02 = "　幸運： " + LUC[0]; }
                if (iIwk02 == 3 && LUC[0] <= 9) { wST02 = "　幸運：  " + LUC[0]; }
                if (iIwk02 == 2 && LUC[1] <= 9) { sIwk01 = "～ " + LUC[1]; }
                if (iIwk02 == 3 && LUC[1] <= 99) { sIwk01 = "～ " + LUC[1]; }
                if (iIwk02 == 3 && LUC[1] <= 9) { sIwk01 = "～  " + LUC[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mGn11").guiText.text = wST02;

            // CKansu.MonsterHosei for the first row's monster ID returns a comma list; entries 0
            // to 11 are parsed as divisors below, so the list must have at least twelve numeric
            // entries and none may be zero.
            string[] ST = CKansu.MonsterHosei(wIDr).Split(',');
            // Range letters default to "S"; only Syatei values 2 and 3 change them to "M" and "L",
            // so any other value shows as "S".
            string[] wST1 = new string[2] { "S", "S" };
            // iIwk05 multiplies the DEX and LUC share of the critical rate, so that share applies
            // only to class 13 and is zero for every other class.
            short iIwk05 = 0;
            //追加命中値、攻撃力
            EPM[0] = (short)(DEX[0] / short.Parse(ST[2]) + EPM[0]);
            // Hit value is DEX divided by entry 2 plus the weapon hit column, using integer
            // division on each end: DEX 45 with a divisor of 3 adds 15.
            EPM[1] = (short)(DEX[1] / short.Parse(ST[2]) + EPM[1]);
            // Strike power adds POW divided by entry 0, the weapon attack bound, and the eight
            // element attack values Mana through Dark; the status attack values are not included.
            EPMn[0] = (short)(POW[0] / short.Parse(ST[0]) + EPMn[0] + MAN[0] + HI[0] + KO[0] + KA[0] + DE[0] + TI[0] + SE[0] + YA[0]);
            EPMn[1] = (short)(POW[1] / short.Parse(ST[0]) + EPMn[1] + MAN[1] + HI[1] + KO[1] + KA[1] + DE[1] + TI[1] + SE[1] + YA[1]);
            //射程距離
            if (ATI[0] == 2) { wST1[0] = "M"; }
            // The min and max letters come from the lowest and highest Syatei values, so a page
            // can read "S～L".
            if (ATI[0] == 3) { wST1[0] = "L"; }
            if (ATI[1] == 2) { wST1[1] = "M"; }
            if (ATI[1] == 3) { wST1[1] = "L"; }
            //必殺率の基礎値
            if (iClass == 13) { iIwk05 = 1; }
            // Critical rate adds (DEX + LUC) / 50 times iIwk05; with DEX 60 and LUC 45 a class 13
            // entry gains 105 / 50 = 2 points.
            EPH[0] = (short)((DEX[0] + LUC[0]) / 50 * iIwk05 + EPH[0]);
            EPH[1] = (short)((DEX[1] + LUC[1]) / 50 * iIwk05 + EPH[1]);
            //痛打率の基礎値
            EPK[0] = (short)((DEX[0] + LUC[0]) / 50 + EPK[0]);
            // Heavy-hit rate always gains the (DEX + LUC) / 50 share, with no class condition.
            EPK[1] = (short)((DEX[1] + LUC[1]) / 50 + EPK[1]);
            // Evasion is QUI divided by entry 3 plus the BogKaihi column; integer division drops
            // the remainder.
            KAH[0] = (short)(QUI[0] / short.Parse(ST[3]) + KAH[0]);
            KAH[1] = (short)(QUI[1] / short.Parse(ST[3]) + KAH[1]);
            // Protection is DUR divided by entry 1 plus the BogBougo column.
            BKH[0] = (short)(DUR[0] / short.Parse(ST[1]) + BKH[0]);
            BKH[1] = (short)(DUR[1] / short.Parse(ST[1]) + BKH[1]);
            //最大数値を出す
            iIwk01 = 0;
            // These six derived values are clamped to 999, and their shared width is measured from
            // their upper ends; the critical rate is neither clamped nor part of that width.
            if (KAI[0] >= 999) { KAI[0] = 999; }
            if (KAI[1] >= 999) { KAI[1] = 999; }
            if (EPM[0] >= 999) { EPM[0] = 999; }
            if (EPM[1] >= 999) { EPM[1] = 999; }
            if (EPMn[0] >= 999) { EPMn[0] = 999; }
            if (EPMn[1] >= 999) { EPMn[1] = 999; }
            if (EPK[0] >= 999) { EPK[0] = 999; }
            if (EPK[1] >= 999) { EPK[1] = 999; }
            if (KAH[0] >= 999) { KAH[0] = 999; }
            if (KAH[1] >= 999) { KAH[1] = 999; }
            if (BKH[0] >= 999) { BKH[0] = 999; }
            if (BKH[1] >= 999) { BKH[1] = 999; }
            if (iIwk01 < KAI[1]) { iIwk01 = KAI[1]; }
            if (iIwk01 < EPM[1]) { iIwk01 = EPM[1]; }
            if (iIwk01 < EPMn[1]) { iIwk01 = EPMn[1]; }
            if (iIwk01 < EPK[1]) { iIwk01 = EPK[1]; }
            if (iIwk01 < KAH[1]) { iIwk01 = KAH[1]; }
            if (iIwk01 < BKH[1]) { iIwk01 = BKH[1]; }
            // The width chosen here also pads the range letters and the critical rate row, so a
            // three-digit value elsewhere in the group shifts those rows too.
            iIwk02 = (short)(string.Empty + iIwk01).Length;
            sIwk01 = string.Empty;

            // Attack count uses the same two-branch layout as the base stats, with widths 2 and 3
            // only.
            if (KAI[0] == KAI[1])
            {
                wST02 = "攻撃回数：" + KAI[0];
                if (iIwk02 == 2 && KAI[0] <= 9) { wST02 = "攻撃回数： " + KAI[0]; }
                if (iIwk02 == 3 && KAI[0] <= 99) { wST02 = "攻撃回数： " + KAI[0]; }
                if (iIwk02 == 3 && KAI[0] <= 9) { wST02 = "攻撃回数：  " + KAI[0]; }
            }
            if (KAI[0] != KAI[1])
            {
                wST02 = "攻撃回数：" + KAI[0];
                sIwk01 = "～" + KAI[1];
                if (iIwk02 == 2 && KAI[0] <= 9) { wST02 = "攻撃回数： " + KAI[0]; }
                if (iIwk02 == 3 && KAI[0] <= 99) { wST02 = "攻撃回数： " + KAI[0]; }
                if (iIwk02 == 3 && KAI[0] <= 9) { wST02 = "攻撃回数：  " + KAI[0]; }
                if (iIwk02 == 2 && KAI[1] <= 9) { sIwk01 = "～ " + KAI[1]; }
                if (iIwk02 == 3 && KAI[1] <= 99) { sIwk01 = "～ " + KAI[1]; }
                if (iIwk02 == 3 && KAI[1] <= 9) { sIwk01 = "～  " + KAI[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG08").guiText.text = wST02;
            // The range row always holds one letter, so its pad depends only on the group width:
            // two spaces at width 3, one at width 2, none otherwise.
            if (wST1[0] == wST1[1])
            {
                wST02 = "射程距離：" + wST1[0];
                if (iIwk02 == 3) { wST02 = "射程距離：  " + wST1[0]; }
                if (iIwk02 == 2) { wST02 = "射程距離： " + wST1[0]; }
            }
            if (wST1[0] != wST1[1])
            {
                wST02 = "射程距離：" + wST1[0];
                sIwk01 = "～" + wST1[1];
                if (iIwk02 == 3) { wST02 = "射程距離：  " + wST1[0]; }
                if (iIwk02 == 2) { wST02 = "射程距離： " + wST1[0]; }
                if (iIwk02 == 3) { sIwk01 = "～  " + wST1[1]; }
                if (iIwk02 == 2) { sIwk01 = "～ " + wST1[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG09").guiText.text = wST02;
            // The hit row is built from EPM after the DEX share was added and the value clamped to
            // 999.
            if (EPM[0] == EPM[1])
            {
                wST02 = "　命中値：" + EPM[0];
                if (iIwk02 == 2 && EPM[0] <= 9) { wST02 = "　命中値： " + EPM[0]; }
                if (iIwk02 == 3 && EPM[0] <= 99) { wST02 = "　命中値： " + EPM[0]; }
                if (iIwk02 == 3 && EPM[0] <= 9) { wST02 = "　命中値：  " + EPM[0]; }
            }
            if (EPM[0] != EPM[1])
            {
                wST02 = "　命中値：" + EPM[0];
                sIwk01 = "～" + EPM[1];
                if (iIwk02 == 2 && EPM[0] <= 9) { wST02 = "　命中値： " + EPM[0]; }
                if (iIwk02 == 3 && EPM[0] <= 99) { wST02 = "　命中値： " + EPM[0]; }
                if (iIwk02 == 3 && EPM[0] <= 9) { wST02 = "　命中値：  " + EPM[0]; }
                if (iIwk02 == 2 && EPM[1] <= 9) { sIwk01 = "～ " + EPM[1]; }
                if (iIwk02 == 3 && EPM[1] <= 99) { sIwk01 = "～ " + EPM[1]; }
                if (iIwk02 == 3 && EPM[1] <= 9) { sIwk01 = "～  " + EPM[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG10").guiText.text = wST02;
            if (EPMn[0] == EPMn[1])
            {
                wST02 = "　打撃力：" + EPMn[0];
                if (iIwk02 == 2 && EPMn[0] <= 9) { wST02 = "　打撃力： " + EPMn[0]; }
                if (iIwk02 == 3 && EPMn[0] <= 99) { wST02 = "　打撃力： " + EPMn[0]; }
                if (iIwk02 == 3 && EPMn[0] <= 9) { wST02 = "　打撃力：  " + EPMn[0]; }
            }
            if (EPMn[0] != EPMn[1])
            {
                wST02 = "　打撃力：" + EPMn[0];
                sIwk01 = "～" + EPMn[1];
                if (iIwk02 == 2 && EPMn[0] <= 9) { wST02 = "　打撃力： " + EPMn[0]; }
                if (iIwk02 == 3 && EPMn[0] <= 99) { wST02 = "　打撃力： " + EPMn[0]; }
                if (iIwk02 == 3 && EPMn[0] <= 9) { wST02 = "　打撃力：  " + EPMn[0]; }
                if (iIwk02 == 2 && EPMn[1] <= 9) { sIwk01 = "～ " + EPMn[1]; }
                if (iIwk02 == 3 && EPMn[1] <= 99) { sIwk01 = "～ " + EPMn[1]; }
                if (iIwk02 == 3 && EPMn[1] <= 9) { sIwk01 = "～  " + EPMn[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG11").guiText.text = wST02;
            // The critical rate can exceed three digits, since it is not clamped, but its pads
            // still follow the group width measured without it.
            if (EPH[0] == EPH[1])
            {
                wST02 = "　必殺率：" + EPH[0];
                if (iIwk02 == 2 && EPH[0] <= 9) { wST02 = "　必殺率： " + EPH[0]; }
                if (iIwk02 == 3 && EPH[0] <= 99) { wST02 = "　必殺率： " + EPH[0]; }
                if (iIwk02 == 3 && EPH[0] <= 9) { wST02 = "　必殺率：  " + EPH[0]; }
            }
            if (EPH[0] != EPH[1])
            {
                wST02 = "　必殺率：" + EPH[0];
                sIwk01 = "～" + EPH[1];
                if (iIwk02 == 2 && EPH[0] <= 9) { wST02 = "　必殺率： " + EPH[0]; }
                if (iIwk02 == 3 && EPH[0] <= 99) { wST02 = "　必殺率： " + EPH[0]; }
                if (iIwk02 == 3 && EPH[0] <= 9) { wST02 = "　必殺率：  " + EPH[0]; }
                if (iIwk02 == 2 && EPH[1] <= 9) { sIwk01 = "～ " + EPH[1]; }
                if (iIwk02 == 3 && EPH[1] <= 99) { sIwk01 = "～ " + EPH[1]; }
                if (iIwk02 == 3 && EPH[1] <= 9) { sIwk01 = "～  " + EPH[1]; }
                wST02 = wST02 + sIwk01;
            }
            // The critical and heavy-hit rows get "％" appended when written to the label; the
            // other rows in the group are written without a unit.
            GameObject.Find("mG12").guiText.text = wST02 + "％";
            if (EPK[0] == EPK[1])
            {
                wST02 = "　痛打率：" + EPK[0];
                if (iIwk02 == 2 && EPK[0] <= 9) { wST02 = "　痛打率： " + EPK[0]; }
                if (iIwk02 == 3 && EPK[0] <= 99) { wST02 = "　痛打率： " + EPK[0]; }
                if (iIwk02 == 3 && EPK[0] <= 9) { wST02 = "　痛打率：  " + EPK[0]; }
            }
            if (EPK[0] != EPK[1])
            {
                wST02 = "　痛打率：" + EPK[0];
                sIwk01 = "～" + EPK[1];
                if (iIwk02 == 2 && EPK[0] <= 9) { wST02 = "　痛打率： " + EPK[0]; }
                if (iIwk02 == 3 && EPK[0] <= 99) { wST02 = "　痛打率： " + EPK[0]; }
                if (iIwk02 == 3 && EPK[0] <= 9) { wST02 = "　痛打率：  " + EPK[0]; }
                if (iIwk02 == 2 && EPK[1] <= 9) { sIwk01 = "～ " + EPK[1]; }
                if (iIwk02 == 3 && EPK[1] <= 99) { sIwk01 = "～ " + EPK[1]; }
                if (iIwk02 == 3 && EPK[1] <= 9) { sIwk01 = "～  " + EPK[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG13").guiText.text = wST02 + "％";
            if (KAH[0] == KAH[1])
            {
                wST02 = "　回避値：" + KAH[0];
                if (iIwk02 == 2 && KAH[0] <= 9) { wST02 = "　回避値： " + KAH[0]; }
                if (iIwk02 == 3 && KAH[0] <= 99) { wST02 = "　回避値： " + KAH[0]; }
                if (iIwk02 == 3 && KAH[0] <= 9) { wST02 = "　回避値：  " + KAH[0]; }
            }
            if (KAH[0] != KAH[1])
            {
                wST02 = "　回避値：" + KAH[0];
                sIwk01 = "～" + KAH[1];
                if (iIwk02 == 2 && KAH[0] <= 9) { wST02 = "　回避値： " + KAH[0]; }
                if (iIwk02 == 3 && KAH[0] <= 99) { wST02 = "　回避値： " + KAH[0]; }
                if (iIwk02 == 3 && KAH[0] <= 9) { wST02 = "　回避値：  " + KAH[0]; }
                if (iIwk02 == 2 && KAH[1] <= 9) { sIwk01 = "～ " + KAH[1]; }
                if (iIwk02 == 3 && KAH[1] <= 99) { sIwk01 = "～ " + KAH[1]; }
                if (iIwk02 == 3 && KAH[1] <= 9) { sIwk01 = "～  " + KAH[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG14").guiText.text = wST02;
            if (BKH[0] == BKH[1])
            {
                wST02 = "　防護値：" + BKH[0];
                if (iIwk02 == 2 && BKH[0] <= 9) { wST02 = "　防護値： " + BKH[0]; }
                if (iIwk02 == 3 && BKH[0] <= 99) { wST02 = "　防護値： " + BKH[0]; }
                if (iIwk02 == 3 && BKH[0] <= 9) { wST02 = "　防護値：  " + BKH[0]; }
            }
            if (BKH[0] != BKH[1])
            {
                wST02 = "　防護値：" + BKH[0];
                sIwk01 = "～" + BKH[1];
                if (iIwk02 == 2 && BKH[0] <= 9) { wST02 = "　防護値： " + BKH[0]; }
                if (iIwk02 == 3 && BKH[0] <= 99) { wST02 = "　防護値： " + BKH[0]; }
                if (iIwk02 == 3 && BKH[0] <= 9) { wST02 = "　防護値：  " + BKH[0]; }
                if (iIwk02 == 2 && BKH[1] <= 9) { sIwk01 = "～ " + BKH[1]; }
                if (iIwk02 == 3 && BKH[1] <= 99) { sIwk01 = "～ " + BKH[1]; }
                if (iIwk02 == 3 && BKH[1] <= 9) { sIwk01 = "～  " + BKH[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG15").guiText.text = wST02;
            // The 9999 and 0 seeds here are overwritten by the formulas right below and never act
            // as min/max seeds.
            short[] MTi = new short[2] { 9999, 0 };
            short[] ITa = new short[2] { 9999, 0 };
            short[] STi = new short[2] { 9999, 0 };
            short[] STa = new short[2] { 9999, 0 };
            short[] SSt = new short[2] { 9999, 0 };
            short[] SKb = new short[2] { 9999, 0 };
            short[] KSt = new short[2] { 9999, 0 };
            short[] KKb = new short[2] { 9999, 0 };
            //魔法抵抗値
            MTi[0] = (short)((INT[0] + MAP[0] * 3) / short.Parse(ST[4]));//魔法発動値用
            // Each magic pair divides INT plus three times one stat by its own divisor, with
            // entries 4 to 11 taken in order: INT 30 and MAP 20 give 30 + 60 = 90, and a divisor
            // of 3 gives 30.
            MTi[1] = (short)((INT[1] + MAP[1] * 3) / short.Parse(ST[4]));//魔法発動値用
            // The first value of each pair is the activation value and the second the resistance
            // value, built from the same sum with the next divisor.
            ITa[0] = (short)((INT[0] + MAP[0] * 3) / short.Parse(ST[5]));//魔法抵抗値用
            ITa[1] = (short)((INT[1] + MAP[1] * 3) / short.Parse(ST[5]));//魔法抵抗値用
            // Holy magic uses FAI in the same formula, with divisors 6 and 7.
            STi[0] = (short)((INT[0] + FAI[0] * 3) / short.Parse(ST[6]));//魔法発動値用
            STi[1] = (short)((INT[1] + FAI[1] * 3) / short.Parse(ST[6]));//魔法発動値用
            STa[0] = (short)((INT[0] + FAI[0] * 3) / short.Parse(ST[7]));//魔法抵抗値用
            STa[1] = (short)((INT[1] + FAI[1] * 3) / short.Parse(ST[7]));//魔法抵抗値用
            // Spirit magic uses SPP in the same formula, with divisors 8 and 9.
            SSt[0] = (short)((INT[0] + SPP[0] * 3) / short.Parse(ST[8]));//魔法発動値用
            SSt[1] = (short)((INT[1] + SPP[1] * 3) / short.Parse(ST[8]));//魔法発動値用
            SKb[0] = (short)((INT[0] + SPP[0] * 3) / short.Parse(ST[9]));//魔法抵抗値用
            SKb[1] = (short)((INT[1] + SPP[1] * 3) / short.Parse(ST[9]));//魔法抵抗値用
            // Ki techniques use MEN in the same formula, with divisors 10 and 11.
            KSt[0] = (short)((INT[0] + MEN[0] * 3) / short.Parse(ST[10]));//魔法発動値用
            KSt[1] = (short)((INT[1] + MEN[1] * 3) / short.Parse(ST[10]));//魔法発動値用
            KKb[0] = (short)((INT[0] + MEN[0] * 3) / short.Parse(ST[11]));//魔法抵抗値用
            KKb[1] = (short)((INT[1] + MEN[1] * 3) / short.Parse(ST[11]));//魔法抵抗値用
            //最大数値を出す
            iIwk01 = 0;
            // All eight magic values are clamped to 999 before the group width is taken from their
            // upper ends.
            if (MTi[0] >= 999) { MTi[0] = 999; }
            if (MTi[1] >= 999) { MTi[1] = 999; }
            if (ITa[0] >= 999) { ITa[0] = 999; }
            if (ITa[1] >= 999) { ITa[1] = 999; }
            if (STi[0] >= 999) { STi[0] = 999; }
            if (STi[1] >= 999) { STi[1] = 999; }
            if (STa[0] >= 999) { STa[0] = 999; }
            if (STa[1] >= 999) { STa[1] = 999; }
            if (SSt[0] >= 999) { SSt[0] = 999; }
            if (SSt[1] >= 999) { SSt[1] = 999; }
            if (SKb[0] >= 999) { SKb[0] = 999; }
            if (SKb[1] >= 999) { SKb[1] = 999; }
            if (KSt[0] >= 999) { KSt[0] = 999; }
            if (KSt[1] >= 999) { KSt[1] = 999; }
            if (KKb[0] >= 999) { KKb[0] = 999; }
            if (KKb[1] >= 999) { KKb[1] = 999; }

            if (iIwk01 < MTi[1]) { iIwk01 = MTi[1]; }
            if (iIwk01 < ITa[1]) { iIwk01 = ITa[1]; }
            if (iIwk01 < STi[1]) { iIwk01 = STi[1]; }
            if (iIwk01 < STa[1]) { iIwk01 = STa[1]; }
            if (iIwk01 < SSt[1]) { iIwk01 = SSt[1]; }
            if (iIwk01 < SKb[1]) { iIwk01 = SKb[1]; }
            if (iIwk01 < KSt[1]) { iIwk01 = KSt[1]; }
            if (iIwk01 < KKb[1]) { iIwk01 = KKb[1]; }
            iIwk02 = (short)(string.Empty + iIwk01).Length;
            sIwk01 = string.Empty;

            // The magic rows alternate an activation label and an indented resistance label; all
            // eight share the width computed just above.
            if (MTi[0] == MTi[1])
            {
                wST02 = "マナ魔法発動値：" + MTi[0];
                if (iIwk02 == 2 && MTi[0] <= 9) { wST02 = "マナ魔法発動値： " + MTi[0]; }
                if (iIwk02 == 3 && MTi[0] <= 99) { wST02 = "マナ魔法発動値： " + MTi[0]; }
                if (iIwk02 == 3 && MTi[0] <= 9) { wST02 = "マナ魔法発動値：  " + MTi[0]; }
            }
            if (MTi[0] != MTi[1])
            {
                wST02 = "マナ魔法発動値：" + MTi[0];
                sIwk01 = "～" + MTi[1];
                if (iIwk02 == 2 && MTi[0] <= 9) { wST02 = "マナ魔法発動値： " + MTi[0]; }
                if (iIwk02 == 3 && MTi[0] <= 99) { wST02 = "マナ魔法発動値： " + MTi[0]; }
                if (iIwk02 == 3 && MTi[0] <= 9) { wST02 = "マナ魔法発動値：  " + MTi[0]; }
                if (iIwk02 == 2 && MTi[1] <= 9) { sIwk01 = "～ " + MTi[1]; }
                if (iIwk02 == 3 && MTi[1] <= 99) { sIwk01 = "～ " + MTi[1]; }
                if (iIwk02 == 3 && MTi[1] <= 9) { sIwk01 = "～  " + MTi[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG16").guiText.text = wST02;
            if (ITa[0] == ITa[1])
            {
                // The resistance labels start with four full-width spaces in place of a magic
                // name, so they read as a second line under the activation row.
                wST02 = "　　　　抵抗値：" + ITa[0];
                if (iIwk02 == 2 && ITa[0] <= 9) { wST02 = "　　　　抵抗値： " + ITa[0]; }
                if (iIwk02 == 3 && ITa[0] <= 99) { wST02 = "　　　　抵抗値： " + ITa[0]; }
                if (iIwk02 == 3 && ITa[0] <= 9) { wST02 = "　　　　抵抗値：  " + ITa[0]; }
            }
            if (ITa[0] != ITa[1])
            {
                wST02 = "　　　　抵抗値：" + ITa[0];
                sIwk01 = "～" + ITa[1];
                if (iIwk02 == 2 && ITa[0] <= 9) { wST02 = "　　　　抵抗値： " + ITa[0]; }
                if (iIwk02 == 3 && ITa[0] <= 99) { wST02 = "　　　　抵抗値： " + ITa[0]; }
                if (iIwk02 == 3 && ITa[0] <= 9) { wST02 = "　　　　抵抗値：  " + ITa[0]; }
                if (iIwk02 == 2 && ITa[1] <= 9) { sIwk01 = "～ " + ITa[1]; }
                if (iIwk02 == 3 && ITa[1] <= 99) { sIwk01 = "～ " + ITa[1]; }
                if (iIwk02 == 3 && ITa[1] <= 9) { sIwk01 = "～  " + ITa[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG17").guiText.text = wST02;
            if (STi[0] == STi[1])
            {
                wST02 = "神聖魔法発動値：" + STi[0];
                if (iIwk02 == 2 && STi[0] <= 9) { wST02 = "神聖魔法発動値： " + STi[0]; }
                if (iIwk02 == 3 && STi[0] <= 99) { wST02 = "神聖魔法発動値： " + STi[0]; }
                if (iIwk02 == 3 && STi[0] <= 9) { wST02 = "神聖魔法発動値：  " + STi[0]; }
            }
            if (STi[0] != STi[1])
            {
                wST02 = "神聖魔法発動値：" + STi[0];
                sIwk01 = "～" + STi[1];
                if (iIwk02 == 2 && STi[0] <= 9) { wST02 = "神聖魔法発動値： " + STi[0]; }
                if (iIwk02 == 3 && STi[0] <= 99) { wST02 = "神聖魔法発動値： " + STi[0]; }
                if (iIwk02 == 3 && STi[0] <= 9) { wST02 = "神聖魔法発動値：  " + STi[0]; }
                if (iIwk02 == 2 && STi[1] <= 9) { sIwk01 = "～ " + STi[1]; }
                if (iIwk02 == 3 && STi[1] <= 99) { sIwk01 = "～ " + STi[1]; }
                if (iIwk02 == 3 && STi[1] <= 9) { sIwk01 = "～  " + STi[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG18").guiText.text = wST02;
            if (STa[0] == STa[1])
            {
                wST02 = "　　　　抵抗値：" + STa[0];
                if (iIwk02 == 2 && STa[0] <= 9) { wST02 = "　　　　抵抗値： " + STa[0]; }
                if (iIwk02 == 3 && STa[0] <= 99) { wST02 = "　　　　抵抗値： " + STa[0]; }
                if (iIwk02 == 3 && STa[0] <= 9) { wST02 = "　　　　抵抗値：  " + STa[0]; }
            }
            if (STa[0] != STa[1])
            {
                wST02 = "　　　　抵抗値：" + STa[0];
                sIwk01 = "～" + STa[1];
                if (iIwk02 == 2 && STa[0] <= 9) { wST02 = "　　　　抵抗値： " + STa[0]; }
                if (iIwk02 == 3 && STa[0] <= 99) { wST02 = "　　　　抵抗値： " + STa[0]; }
                if (iIwk02 == 3 && STa[0] <= 9) { wST02 = "　　　　抵抗値：  " + STa[0]; }
                if (iIwk02 == 2 && STa[1] <= 9) { sIwk01 = "～ " + STa[1]; }
                if (iIwk02 == 3 && STa[1] <= 99) { sIwk01 = "～ " + STa[1]; }
                if (iIwk02 == 3 && STa[1] <= 9) { sIwk01 = "～  " + STa[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG19").guiText.text = wST02;
            if (SSt[0] == SSt[1])
            {
                wST02 = "精霊魔法発動値：" + SSt[0];
                if (iIwk02 == 2 && SSt[0] <= 9) { wST02 = "精霊魔法発動値： " + SSt[0]; }
                if (iIwk02 == 3 && SSt[0] <= 99) { wST02 = "精霊魔法発動値： " + SSt[0]; }
                if (iIwk02 == 3 && SSt[0] <= 9) { wST02 = "精霊魔法発動値：  " + SSt[0]; }
            }
            if (SSt[0] != SSt[1])
            {
                wST02 = "精霊魔法発動値：" + SSt[0];
                sIwk01 = "～" + SSt[1];
                if (iIwk02 == 2 && SSt[0] <= 9) { wST02 = "精霊魔法発動値： " + SSt[0]; }
                if (iIwk02 == 3 && SSt[0] <= 99) { wST02 = "精霊魔法発動値： " + SSt[0]; }
                if (iIwk02 == 3 && SSt[0] <= 9) { wST02 = "精霊魔法発動値：  " + SSt[0]; }
                if (iIwk02 == 2 && SSt[1] <= 9) { sIwk01 = "～ " + SSt[1]; }
                if (iIwk02 == 3 && SSt[1] <= 99) { sIwk01 = "～ " + SSt[1]; }
                if (iIwk02 == 3 && SSt[1] <= 9) { sIwk01 = "～  " + SSt[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG20").guiText.text = wST02;
            if (SKb[0] == SKb[1])
            {
                wST02 = "　　　　抵抗値：" + SKb[0];
                if (iIwk02 == 2 && SKb[0] <= 9) { wST02 = "　　　　抵抗値： " + SKb[0]; }
                if (iIwk02 == 3 && SKb[0] <= 99) { wST02 = "　　　　抵抗値： " + SKb[0]; }
                if (iIwk02 == 3 && SKb[0] <= 9) { wST02 = "　　　　抵抗値：  " + SKb[0]; }
            }
            if (SKb[0] != SKb[1])
            {
                wST02 = "　　　　抵抗値：" + SKb[0];
                sIwk01 = "～" + SKb[1];
                if (iIwk02 == 2 && SKb[0] <= 9) { wST02 = "　　　　抵抗値： " + SKb[0]; }
                if (iIwk02 == 3 && SKb[0] <= 99) { wST02 = "　　　　抵抗値： " + SKb[0]; }
                if (iIwk02 == 3 && SKb[0] <= 9) { wST02 = "　　　　抵抗値：  " + SKb[0]; }
                if (iIwk02 == 2 && SKb[1] <= 9) { sIwk01 = "～ " + SKb[1]; }
                if (iIwk02 == 3 && SKb[1] <= 99) { sIwk01 = "～ " + SKb[1]; }
                if (iIwk02 == 3 && SKb[1] <= 9) { sIwk01 = "～  " + SKb[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG21").guiText.text = wST02;
            if (KSt[0] == KSt[1])
            {
                wST02 = "　練気術発動値：" + KSt[0];
                if (iIwk02 == 2 && KSt[0] <= 9) { wST02 = "　練気術発動値： " + KSt[0]; }
                if (iIwk02 == 3 && KSt[0] <= 99) { wST02 = "　練気術発動値： " + KSt[0]; }
                if (iIwk02 == 3 && KSt[0] <= 9) { wST02 = "　練気術発動値：  " + KSt[0]; }
            }
            if (KSt[0] != KSt[1])
            {
                wST02 = "　練気術発動値：" + KSt[0];
                sIwk01 = "～" + KSt[1];
                if (iIwk02 == 2 && KSt[0] <= 9) { wST02 = "　練気術発動値： " + KSt[0]; }
                if (iIwk02 == 3 && KSt[0] <= 99) { wST02 = "　練気術発動値： " + KSt[0]; }
                if (iIwk02 == 3 && KSt[0] <= 9) { wST02 = "　練気術発動値：  " + KSt[0]; }
                if (iIwk02 == 2 && KSt[1] <= 9) { sIwk01 = "～ " + KSt[1]; }
                if (iIwk02 == 3 && KSt[1] <= 99) { sIwk01 = "～ " + KSt[1]; }
                if (iIwk02 == 3 && KSt[1] <= 9) { sIwk01 = "～  " + KSt[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG22").guiText.text = wST02;
            if (KKb[0] == KKb[1])
            {
                wST02 = "　　　　抵抗値：" + KKb[0];
                if (iIwk02 == 2 && KKb[0] <= 9) { wST02 = "　　　　抵抗値： " + KKb[0]; }
                if (iIwk02 == 3 && KKb[0] <= 99) { wST02 = "　　　　抵抗値： " + KKb[0]; }
                if (iIwk02 == 3 && KKb[0] <= 9) { wST02 = "　　　　抵抗値：  " + KKb[0]; }
            }
            if (KKb[0] != KKb[1])
            {
                wST02 = "　　　　抵抗値：" + KKb[0];
                sIwk01 = "～" + KKb[1];
                if (iIwk02 == 2 && KKb[0] <= 9) { wST02 = "　　　　抵抗値： " + KKb[0]; }
                if (iIwk02 == 3 && KKb[0] <= 99) { wST02 = "　　　　抵抗値： " + KKb[0]; }
                if (iIwk02 == 3 && KKb[0] <= 9) { wST02 = "　　　　抵抗値：  " + KKb[0]; }
                if (iIwk02 == 2 && KKb[1] <= 9) { sIwk01 = "～ " + KKb[1]; }
                if (iIwk02 == 3 && KKb[1] <= 99) { sIwk01 = "～ " + KKb[1]; }
                if (iIwk02 == 3 && KKb[1] <= 9) { sIwk01 = "～  " + KKb[1]; }
                wST02 = wST02 + sIwk01;
            }
            GameObject.Find("mG23").guiText.text = wST02;
            // S01 holds the tier text, wS02 the separator and wST02 the resistance word; each
            // element and status row is joined from these three.
            string S01 = string.Empty; string wS02 = string.Empty; short iIwk03 = 0; short iIwk04 = 0; 
            // A tier from 0 to 3 is worked out for both ends of the range, iIwk03 from the minimum
            // and iIwk04 from the maximum, starting from the strong tier.
            S01 = "マナ：強"; iIwk03 = 3; iIwk04 = 3;
            // Thresholds run from high to low so the narrowest match wins: above 40 stays strong,
            // 21 to 40 is middle, 1 to 20 is weak, and 0 or less is none.
            if (MAN[0] <= 40) { iIwk03 = 2; }
            if (MAN[1] <= 40) { iIwk04 = 2; }
            if (MAN[0] <= 20) { iIwk03 = 1; }
            if (MAN[1] <= 20) { iIwk04 = 1; }
            if (MAN[0] <= 0) { iIwk03 = 0; }
            if (MAN[1] <= 0) { iIwk04 = 0; }
            // With both ends in the same tier, the label shows the minimum's tier.
            if (iIwk03 == 2) { S01 = "マナ：中"; }
            if (iIwk03 == 1) { S01 = "マナ：弱"; }
            if (iIwk03 == 0) { S01 = "マナ：無"; }
            // When the tiers are equal, "／" is used as the separator before the resistance word.
            if (iIwk03 == iIwk04 ) { wS02 = "／"; }
            // When the tiers differ, the label shows the maximum's tier instead: fire from 15 to
            // 30 gives tiers 1 and 2, so the label reads middle.
            if (iIwk03 != iIwk04)
            {
                S01 = "マナ：強";
                if (iIwk04 == 2) { S01 = "マナ：中"; }
                if (iIwk04 == 1) { S01 = "マナ：弱"; }
                if (iIwk04 == 0) { S01 = "マナ：無"; }
            }
            // The resistance word starts at "なし" and each later test overwrites the earlier one,
            // so the highest flagged slot from 1 to 4 decides it; slot 0 alone keeps "なし".
            wST02 = "なし";
            if (RMA[1] == 1) { wST02 = "無効"; }
            if (RMA[2] == 1) { wST02 = "弱い"; }
            if (RMA[3] == 1) { wST02 = "あり"; }
            if (RMA[4] == 1) { wST02 = "強い"; }
            // Each of the fifteen rows writes to its own label, mG25 through mG39, in the order
            // Mana, the seven elements, then the seven status effects.
            GameObject.Find("mG25").guiText.text = S01 + wS02 + wST02;
            S01 = "　火：強"; iIwk03 = 3; iIwk04 = 3;
            if (HI[0] <= 40) { iIwk03 = 2; }
            if (HI[1] <= 40) { iIwk04 = 2; }
            if (HI[0] <= 20) { iIwk03 = 1; }
            if (HI[1] <= 20) { iIwk04 = 1; }
            if (HI[0] <= 0) { iIwk03 = 0; }
            if (HI[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "　火：中"; }
            if (iIwk03 == 1) { S01 = "　火：弱"; }
            if (iIwk03 == 0) { S01 = "　火：無"; }
            if (iIwk03 == iIwk04 ) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "　火：強";
                if (iIwk04 == 2) { S01 = "　火：中"; }
                if (iIwk04 == 1) { S01 = "　火：弱"; }
                if (iIwk04 == 0) { S01 = "　火：無"; }
            }
            wST02 = "なし";
            if (RHI[1] == 1) { wST02 = "無効"; }
            if (RHI[2] == 1) { wST02 = "弱い"; }
            if (RHI[3] == 1) { wST02 = "あり"; }
            if (RHI[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG26").guiText.text = S01 + wS02 + wST02;
            S01 = "　氷：強"; iIwk03 = 3; iIwk04 = 3;
            if (KO[0] <= 40) { iIwk03 = 2; }
            if (KO[1] <= 40) { iIwk04 = 2; }
            if (KO[0] <= 20) { iIwk03 = 1; }
            if (KO[1] <= 20) { iIwk04 = 1; }
            if (KO[0] <= 0) { iIwk03 = 0; }
            if (KO[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "　氷：中"; }
            if (iIwk03 == 1) { S01 = "　氷：弱"; }
            if (iIwk03 == 0) { S01 = "　氷：無"; }
            if (iIwk03 == iIwk04 ) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "　氷：強";
                if (iIwk04 == 2) { S01 = "　氷：中"; }
                if (iIwk04 == 1) { S01 = "　氷：弱"; }
                if (iIwk04 == 0) { S01 = "　氷：無"; }
            }
            wST02 = "なし";
            if (RKO[1] == 1) { wST02 = "無効"; }
            if (RKO[2] == 1) { wST02 = "弱い"; }
            if (RKO[3] == 1) { wST02 = "あり"; }
            if (RKO[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG27").guiText.text = S01 + wS02 + wST02;
            S01 = "　風：強"; iIwk03 = 3; iIwk04 = 3;
            if (KA[0] <= 40) { iIwk03 = 2; }
            if (KA[1] <= 40) { iIwk04 = 2; }
            if (KA[0] <= 20) { iIwk03 = 1; }
            if (KA[1] <= 20) { iIwk04 = 1; }
            if (KA[0] <= 0) { iIwk03 = 0; }
            if (KA[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "　風：中"; }
            if (iIwk03 == 1) { S01 = "　風：弱"; }
            if (iIwk03 == 0) { S01 = "　風：無"; }
            if (iIwk03 == iIwk04 ) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "　風：強";
                if (iIwk04 == 2) { S01 = "　風：中"; }
                if (iIwk04 == 1) { S01 = "　風：弱"; }
                if (iIwk04 == 0) { S01 = "　風：無"; }
            }
            wST02 = "なし";
            if (RKA[1] == 1) { wST02 = "無効"; }
            if (RKA[2] == 1) { wST02 = "弱い"; }
            if (RKA[3] == 1) { wST02 = "あり"; }
            if (RKA[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG28").guiText.text = S01 + wS02 + wST02;
            S01 = "　雷：強"; iIwk03 = 3; iIwk04 = 3;
            if (DE[0] <= 40) { iIwk03 = 2; }
            if (DE[1] <= 40) { iIwk04 = 2; }
            if (DE[0] <= 20) { iIwk03 = 1; }
            if (DE[1] <= 20) { iIwk04 = 1; }
            if (DE[0] <= 0) { iIwk03 = 0; }
            if (DE[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "　雷：中"; }
            if (iIwk03 == 1) { S01 = "　雷：弱"; }
            if (iIwk03 == 0) { S01 = "　雷：無"; }
            if (iIwk03 == iIwk04 ) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "　雷：強";
                if (iIwk04 == 2) { S01 = "　雷：中"; }
                if (iIwk04 == 1) { S01 = "　雷：弱"; }
                if (iIwk04 == 0) { S01 = "　雷：無"; }
            }
            wST02 = "なし";
            if (RDE[1] == 1) { wST02 = "無効"; }
            if (RDE[2] == 1) { wST02 = "弱い"; }
            if (RDE[3] == 1) { wST02 = "あり"; }
            if (RDE[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG29").guiText.text = S01 + wS02 + wST02;
            S01 = "　地：強"; iIwk03 = 3; iIwk04 = 3;
            if (TI[0] <= 40) { iIwk03 = 2; }
            if (TI[1] <= 40) { iIwk04 = 2; }
            if (TI[0] <= 20) { iIwk03 = 1; }
            if (TI[1] <= 20) { iIwk04 = 1; }
            if (TI[0] <= 0) { iIwk03 = 0; }
            if (TI[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "　地：中"; }
            if (iIwk03 == 1) { S01 = "　地：弱"; }
            if (iIwk03 == 0) { S01 = "　地：無"; }
            if (iIwk03 == iIwk04 ) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "　地：強";
                if (iIwk04 == 2) { S01 = "　地：中"; }
                if (iIwk04 == 1) { S01 = "　地：弱"; }
                if (iIwk04 == 0) { S01 = "　地：無"; }
            }
            wST02 = "なし";
            if (RTI[1] == 1) { wST02 = "無効"; }
            if (RTI[2] == 1) { wST02 = "弱い"; }
            if (RTI[3] == 1) { wST02 = "あり"; }
            if (RTI[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG30").guiText.text = S01 + wS02 + wST02;
            S01 = "　聖：強"; iIwk03 = 3; iIwk04 = 3;
            if (SE[0] <= 40) { iIwk03 = 2; }
            if (SE[1] <= 40) { iIwk04 = 2; }
            if (SE[0] <= 20) { iIwk03 = 1; }
            if (SE[1] <= 20) { iIwk04 = 1; }
            if (SE[0] <= 0) { iIwk03 = 0; }
            if (SE[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "　聖：中"; }
            if (iIwk03 == 1) { S01 = "　聖：弱"; }
            if (iIwk03 == 0) { S01 = "　聖：無"; }
            if (iIwk03 == iIwk04 ) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "　聖：強";
                if (iIwk04 == 2) { S01 = "　聖：中"; }
                if (iIwk04 == 1) { S01 = "　聖：弱"; }
                if (iIwk04 == 0) { S01 = "　聖：無"; }
            }
            wST02 = "なし";
            if (RSE[1] == 1) { wST02 = "無効"; }
            if (RSE[2] == 1) { wST02 = "弱い"; }
            if (RSE[3] == 1) { wST02 = "あり"; }
            if (RSE[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG31").guiText.text = S01 + wS02 + wST02;
            S01 = "　闇：強"; iIwk03 = 3; iIwk04 = 3;
            if (YA[0] <= 40) { iIwk03 = 2; }
            if (YA[1] <= 40) { iIwk04 = 2; }
            if (YA[0] <= 20) { iIwk03 = 1; }
            if (YA[1] <= 20) { iIwk04 = 1; }
            if (YA[0] <= 0) { iIwk03 = 0; }
            if (YA[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "　闇：中"; }
            if (iIwk03 == 1) { S01 = "　闇：弱"; }
            if (iIwk03 == 0) { S01 = "　闇：無"; }
            if (iIwk03 == iIwk04 ) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "　闇：強";
                if (iIwk04 == 2) { S01 = "　闇：中"; }
                if (iIwk04 == 1) { S01 = "　闇：弱"; }
                if (iIwk04 == 0) { S01 = "　闇：無"; }
            }
            wST02 = "なし";
            if (RYA[1] == 1) { wST02 = "無効"; }
            if (RYA[2] == 1) { wST02 = "弱い"; }
            if (RYA[3] == 1) { wST02 = "あり"; }
            if (RYA[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG32").guiText.text = S01 + wS02 + wST02;
            // Status effect rows use wider thresholds than the element rows: above 200 is strong,
            // 101 to 200 middle, 1 to 100 weak, and 0 or less none.
            S01 = "昏睡：強"; iIwk03 = 3; iIwk04 = 3;
            if (SU[0] <= 200) { iIwk03 = 2; }
            if (SU[1] <= 200) { iIwk04 = 2; }
            if (SU[0] <= 100) { iIwk03 = 1; }
            if (SU[1] <= 100) { iIwk04 = 1; }
            if (SU[0] <= 0) { iIwk03 = 0; }
            if (SU[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "昏睡：中"; }
            if (iIwk03 == 1) { S01 = "昏睡：弱"; }
            if (iIwk03 == 0) { S01 = "昏睡：無"; }
            if (iIwk03 == iIwk04) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "昏睡：強";
                if (iIwk04 == 2) { S01 = "昏睡：中"; }
                if (iIwk04 == 1) { S01 = "昏睡：弱"; }
                if (iIwk04 == 0) { S01 = "昏睡：無"; }
            }
            wST02 = "なし";
            if (RSU[1] == 1) { wST02 = "無効"; }
            if (RSU[2] == 1) { wST02 = "弱い"; }
            if (RSU[3] == 1) { wST02 = "あり"; }
            if (RSU[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG33").guiText.text = S01 + wS02 + wST02;
            S01 = "沈黙：強"; iIwk03 = 3; iIwk04 = 3;
            if (TM[0] <= 200) { iIwk03 = 2; }
            if (TM[1] <= 200) { iIwk04 = 2; }
            if (TM[0] <= 100) { iIwk03 = 1; }
            if (TM[1] <= 100) { iIwk04 = 1; }
            if (TM[0] <= 0) { iIwk03 = 0; }
            if (TM[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "沈黙：中"; }
            if (iIwk03 == 1) { S01 = "沈黙：弱"; }
            if (iIwk03 == 0) { S01 = "沈黙：無"; }
            if (iIwk03 == iIwk04) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "沈黙：強";
                if (iIwk04 == 2) { S01 = "沈黙：中"; }
                if (iIwk04 == 1) { S01 = "沈黙：弱"; }
                if (iIwk04 == 0) { S01 = "沈黙：無"; }
            }
            wST02 = "なし";
            if (RTM[1] == 1) { wST02 = "無効"; }
            if (RTM[2] == 1) { wST02 = "弱い"; }
            if (RTM[3] == 1) { wST02 = "あり"; }
            if (RTM[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG34").guiText.text = S01 + wS02 + wST02;
            S01 = "恐怖：強"; iIwk03 = 3; iIwk04 = 3;
            if (KY[0] <= 200) { iIwk03 = 2; }
            if (KY[1] <= 200) { iIwk04 = 2; }
            if (KY[0] <= 100) { iIwk03 = 1; }
            if (KY[1] <= 100) { iIwk04 = 1; }
            if (KY[0] <= 0) { iIwk03 = 0; }
            if (KY[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "恐怖：中"; }
            if (iIwk03 == 1) { S01 = "恐怖：弱"; }
            if (iIwk03 == 0) { S01 = "恐怖：無"; }
            if (iIwk03 == iIwk04) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "恐怖：強";
                if (iIwk04 == 2) { S01 = "恐怖：中"; }
                if (iIwk04 == 1) { S01 = "恐怖：弱"; }
                if (iIwk04 == 0) { S01 = "恐怖：無"; }
            }
            wST02 = "なし";
            if (RKY[1] == 1) { wST02 = "無効"; }
            if (RKY[2] == 1) { wST02 = "弱い"; }
            if (RKY[3] == 1) { wST02 = "あり"; }
            if (RKY[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG35").guiText.text = S01 + wS02 + wST02;
            S01 = "猛毒：強"; iIwk03 = 3; iIwk04 = 3;
            if (MO[0] <= 200) { iIwk03 = 2; }
            if (MO[1] <= 200) { iIwk04 = 2; }
            if (MO[0] <= 100) { iIwk03 = 1; }
            if (MO[1] <= 100) { iIwk04 = 1; }
            if (MO[0] <= 0) { iIwk03 = 0; }
            if (MO[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "猛毒：中"; }
            if (iIwk03 == 1) { S01 = "猛毒：弱"; }
            if (iIwk03 == 0) { S01 = "猛毒：無"; }
            if (iIwk03 == iIwk04) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "猛毒：強";
                if (iIwk04 == 2) { S01 = "猛毒：中"; }
                if (iIwk04 == 1) { S01 = "猛毒：弱"; }
                if (iIwk04 == 0) { S01 = "猛毒：無"; }
            }
            wST02 = "なし";
            if (RMO[1] == 1) { wST02 = "無効"; }
            if (RMO[2] == 1) { wST02 = "弱い"; }
            if (RMO[3] == 1) { wST02 = "あり"; }
            if (RMO[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG36").guiText.text = S01 + wS02 + wST02;
            S01 = "麻痺：強"; iIwk03 = 3; iIwk04 = 3;
            if (MH[0] <= 200) { iIwk03 = 2; }
            if (MH[1] <= 200) { iIwk04 = 2; }
            if (MH[0] <= 100) { iIwk03 = 1; }
            if (MH[1] <= 100) { iIwk04 = 1; }
            if (MH[0] <= 0) { iIwk03 = 0; }
            if (MH[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "麻痺：中"; }
            if (iIwk03 == 1) { S01 = "麻痺：弱"; }
            if (iIwk03 == 0) { S01 = "麻痺：無"; }
            if (iIwk03 == iIwk04) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "麻痺：強";
                if (iIwk04 == 2) { S01 = "麻痺：中"; }
                if (iIwk04 == 1) { S01 = "麻痺：弱"; }
                if (iIwk04 == 0) { S01 = "麻痺：無"; }
            }
            wST02 = "なし";
            if (RMH[1] == 1) { wST02 = "無効"; }
            if (RMH[2] == 1) { wST02 = "弱い"; }
            if (RMH[3] == 1) { wST02 = "あり"; }
            if (RMH[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG37").guiText.text = S01 + wS02 + wST02;
            S01 = "石化：強"; iIwk03 = 3; iIwk04 = 3;
            if (SK[0] <= 200) { iIwk03 = 2; }
            if (SK[1] <= 200) { iIwk04 = 2; }
            if (SK[0] <= 100) { iIwk03 = 1; }
            if (SK[1] <= 100) { iIwk04 = 1; }
            if (SK[0] <= 0) { iIwk03 = 0; }
            if (SK[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "石化：中"; }
            if (iIwk03 == 1) { S01 = "石化：弱"; }
            if (iIwk03 == 0) { S01 = "石化：無"; }
            if (iIwk03 == iIwk04) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "石化：強";
                if (iIwk04 == 2) { S01 = "石化：中"; }
                if (iIwk04 == 1) { S01 = "石化：弱"; }
                if (iIwk04 == 0) { S01 = "石化：無"; }
            }
            wST02 = "なし";
            if (RSK[1] == 1) { wST02 = "無効"; }
            if (RSK[2] == 1) { wST02 = "弱い"; }
            if (RSK[3] == 1) { wST02 = "あり"; }
            if (RSK[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG38").guiText.text = S01 + wS02 + wST02;
            S01 = "即死：強"; iIwk03 = 3; iIwk04 = 3;
            if (SO[0] <= 200) { iIwk03 = 2; }
            if (SO[1] <= 200) { iIwk04 = 2; }
            if (SO[0] <= 100) { iIwk03 = 1; }
            if (SO[1] <= 100) { iIwk04 = 1; }
            if (SO[0] <= 0) { iIwk03 = 0; }
            if (SO[1] <= 0) { iIwk04 = 0; }
            if (iIwk03 == 2) { S01 = "即死：中"; }
            if (iIwk03 == 1) { S01 = "即死：弱"; }
            if (iIwk03 == 0) { S01 = "即死：無"; }
            if (iIwk03 == iIwk04) { wS02 = "／"; }
            if (iIwk03 != iIwk04)
            {
                S01 = "即死：強";
                if (iIwk04 == 2) { S01 = "即死：中"; }
                if (iIwk04 == 1) { S01 = "即死：弱"; }
                if (iIwk04 == 0) { S01 = "即死：無"; }
            }
            wST02 = "なし";
            if (RSO[1] == 1) { wST02 = "無効"; }
            if (RSO[2] == 1) { wST02 = "弱い"; }
            if (RSO[3] == 1) { wST02 = "あり"; }
            if (RSO[4] == 1) { wST02 = "強い"; }
            GameObject.Find("mG39").guiText.text = S01 + wS02 + wST02;
            // mG24 is a fixed header placed above the fifteen element and status rows.
            GameObject.Find("mG24").guiText.text = "属性付加／耐性";

            //位置変更
            //モンスター詳細
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG01"), mGPs01);
            // mG02 and mG03 take each other's numbered position fields, so the level line sits in
            // the right column and the type line in the left.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG02"), mGPs03);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG03"), mGPs02);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG04"), mGPs04);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG05"), mGPs05);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG06"), mGPs06);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG07"), mGPs07);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG08"), mGPs08);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG09"), mGPs09);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG10"), mGPs10);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG11"), mGPs11);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG12"), mGPs12);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG13"), mGPs13);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG14"), mGPs14);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG15"), mGPs15);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG16"), mGPs16);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG17"), mGPs17);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG18"), mGPs18);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG19"), mGPs19);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG20"), mGPs20);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG21"), mGPs21);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG22"), mGPs22);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG23"), mGPs23);
            // The kill count label mTBT shares the last magic row's y position, to the right of
            // it.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mTBT"), mGPs24);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG24"), mGPz00);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG25"), mGPz01);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG26"), mGPz02);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG27"), mGPz03);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG28"), mGPz04);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG29"), mGPz05);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG30"), mGPz06);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG31"), mGPz07);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG32"), mGPz08);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG33"), mGPz09);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG34"), mGPz10);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG35"), mGPz11);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG36"), mGPz12);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG37"), mGPz13);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG38"), mGPz14);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mG39"), mGPz15);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn01"), mGPN01);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn02"), mGPN02);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn03"), mGPN03);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn04"), mGPN04);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn05"), mGPN05);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn06"), mGPN06);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn07"), mGPN07);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn08"), mGPN08);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn09"), mGPN09);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn10"), mGPN10);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGn11"), mGPN11);

            //切り替えボタン
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGC1"), mGPsC1);
            // The four switch buttons are placed along the bottom row from the mGPsC fields.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGC2"), mGPsC2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGC3"), mGPsC3);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("mGC4"), mGPsC4);

            //サブカメラ２のＧＵＩテキスト変更
            GameObject.Find("mGC1").guiText.text = "前のモンスター";
            // Button captions are set on every build, so any grey colour applied on an earlier
            // page stays until something else resets it.
            GameObject.Find("mGC2").guiText.text = "画像切替";
            GameObject.Find("mGC3").guiText.text = "ひとつ戻る";
            GameObject.Find("mGC4").guiText.text = "次のモンスター";

            // Finds the nearest recorded sIDs on either side of the current one: iIwk01 keeps the
            // largest below it, starting at 0, and iIwk06 the smallest above it, starting at 9999.
            iIwk01 = 0;
            short iIwk06 = 9999;
            for (short ii = 0; ii < iBatCnt; ii++)
            {
                // Both comparisons are strict, so sIDs of 0 or less never count as a previous
                // entry, and duplicate rows for one sID change nothing.
                if (CDB.CDB11Toubatu.BatSID[ii] < wIDsr && CDB.CDB11Toubatu.BatSID[ii] > iIwk01)
                {
                    iIwk01 = CDB.CDB11Toubatu.BatSID[ii];
                }
                // With recorded sIDs 3, 7 and 12 and the page showing 7, the scan ends with 3 as
                // previous and 12 as next.
                if (CDB.CDB11Toubatu.BatSID[ii] > wIDsr && CDB.CDB11Toubatu.BatSID[ii] < iIwk06)
                {
                    iIwk06 = CDB.CDB11Toubatu.BatSID[ii];
                }
            }
            // If no smaller sID was found, the previous button turns grey; the same check on 9999
            // greys the next button when nothing larger exists.
            if (iIwk01 == 0)
            {
                GameObject.Find("mGC1").guiText.material.color = KDB.Iro[04];//灰色
            }
            if (iIwk06 == 9999)
            {
                GameObject.Find("mGC4").guiText.material.color = KDB.Iro[04];//灰色
            }
        }
    }

    //表示、非表示となるオブジェクトをセットする。
    //全処理共通
    private void ObjVisivble(short optSW)
    {

        // Closing the menu clears the title text, moves the frames to z 100 and parks the six
        // buttons at pixelOffset -99,-99; ObjSetting(0) places them again.
        if (optSW == 0)
        {
            //テキスト
            GameObject.Find("GTitle").guiText.text = string.Empty;
            // Layers are reset to 0, the same value ObjSetting(0) uses, so only the z and
            // pixelOffset changes hide the menu.
            GameObject.Find("LibMainWaku").layer = 0;
            GameObject.Find("LibSelectWaku").layer = 0;
            GameObject.Find("LibTitleWaku").layer = 0;
            GameObject.Find("Cursor350").layer = 0;
            GameObject.Find("GBtn01").layer = 0;
            GameObject.Find("GBtn02").layer = 0;
            GameObject.Find("GBtn03").layer = 0;
            GameObject.Find("GBtn04").layer = 0;
            GameObject.Find("GBtn05").layer = 0;
            GameObject.Find("GBtn06").layer = 0;
            GameObject.Find("GTitle").layer = 0;
            // Each frame keeps its x and y and only z changes to 100, so reopening needs just the
            // z values from ObjSetting.
            GameObject.Find("LibMainWaku").transform.position = new Vector3(0.0f, 25.0f, 100.0f);
            GameObject.Find("LibSelectWaku").transform.position = new Vector3(0.0f, -20.0f, 100.0f);
            GameObject.Find("LibTitleWaku").transform.position = new Vector3(0.0f, 295.0f, 100.0f);
            GameObject.Find("MonsTitleWaku").transform.position = new Vector3(0.0f, 295.0f, 100.0f);
            GameObject.Find("Cursor350").transform.position = new Vector3(0.0f, 180.0f, 100.0f);
            //GUIテキスト表示消去              
            GameObject.Find("GBtn01").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            // Every button is parked at the same offset of -99,-99, one call per button.
            GameObject.Find("GBtn02").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("GBtn03").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("GBtn04").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("GBtn05").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("GBtn06").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
        }

        // Closing the detail page parks every label ObjSetting(1) placed, including mTBT and the
        // four switch buttons, then restores the main-camera-only setup and the key image depth 0.
        if( optSW == 1 ){
            //GUIテキスト表示消去              
            GameObject.Find("mG01").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            // Any label added to the detail page must also be parked here, or it stays on screen
            // after the page closes.
            GameObject.Find("mG02").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG03").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG04").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG05").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG06").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG07").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG08").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG09").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG10").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG11").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG12").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG13").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG14").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG15").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG16").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG17").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG18").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG19").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG20").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG21").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG22").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG23").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mTBT").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG24").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG25").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG26").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG27").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG28").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG29").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG30").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG31").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG32").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG33").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG34").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG35").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG36").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG37").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG38").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mG39").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn01").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn02").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn03").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn04").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn05").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn06").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn07").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn08").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn09").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn10").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGn11").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGC1").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGC2").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGC3").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);
            GameObject.Find("mGC4").guiText.pixelOffset = new Vector2(-99.0f, -99.0f);

            //大カメラON、中・小カメラOFF
            GameObject.Find("Camera").camera.enabled = true;
            // Both sub cameras go off, leaving only the main camera enabled as in the menu layout.
            GameObject.Find("CameraSub").camera.enabled = false;
            GameObject.Find("CameraSub1").camera.enabled = false;
            //ウイドゲットＯＦＦ

            GameObject.Find("MonsTitleWaku").layer = 0;
            // The three widgets moved to layer 9 by the detail page go back to layer 0.
            GameObject.Find("MonsComWaku").layer = 0;
            GameObject.Find("GTitle").layer = 0;
            //表示位置セット
            GameObject.Find("LibMainWaku").transform.position = new Vector3(0.0f, 25.0f, 100.0f);
            // MonsWaku and MonsDisp return to z 100 with their x and y unchanged; the material set
            // on MonsDisp is left in place until the next detail build replaces it.
            GameObject.Find("MonsTitleWaku").transform.position = new Vector3(0.0f, 295.0f, 100.0f);
            GameObject.Find("MonsComWaku").transform.position = new Vector3(0.0f, -267.0f, 100.0f);
            GameObject.Find("MonsWaku").transform.position = new Vector3(-180.0f, 157.0f, 100.0f);
            GameObject.Find("MonsDisp").transform.position = new Vector3(-180.0f, 157.0f, 100.0f);
            // The key image depth goes back to 0, the value the menu layout uses, undoing the 9
            // set for the detail page.
            CPositionSet.KeyImageDepth(0);
        }

        // optSW 2 only disables the renderers of the eight trophy objects Trpy0 to Trpy7 and
        // leaves their positions and layers alone.
        if (optSW == 2)
        {
            //トロフィー
            GameObject.Find("Trpy0").renderer.enabled = false;
            // Each trophy is a separate named object; Trpy0 was disabled just above and the others
            // follow, so the count here must match the scene.
            GameObject.Find("Trpy1").renderer.enabled = false;
            GameObject.Find("Trpy2").renderer.enabled = false;
            GameObject.Find("Trpy3").renderer.enabled = false;
            GameObject.Find("Trpy4").renderer.enabled = false;
            GameObject.Find("Trpy5").renderer.enabled = false;
            GameObject.Find("Trpy6").renderer.enabled = false;
            GameObject.Find("Trpy7").renderer.enabled = false;

        }

    }


    //背景ＢＧＭ再生画面用。
    private void BGMDispProc()
    {
        //曲番号が最後に必ず公開する曲記入、１３は終盤で指定された場合のみ
        string wST01 = "1,2,3,4,5,8,14,11,10,6,7";
        // The three CDB50ETC switches each append one more track number, so the list has 11 to 14
        // entries.
        if (CDB.CDB50ETC.SW[0] == 1) { wST01 = wST01 + ",9"; }
        if (CDB.CDB50ETC.SW[1] == 1) { wST01 = wST01 + ",12"; }
        if (CDB.CDB50ETC.SW[2] == 1) { wST01 = wST01 + ",13"; }
        // Only the entry count is taken from the split; the string itself is what gets stored.
        string[] wST02 = wST01.Split(',');
        short iIwk01 = (short)wST02.Length;
        // An odd count gets a trailing comma so the stored list splits into an even number of
        // entries: with no switch set the 11 entries become 12, the last empty, while one switch
        // gives 12 and no comma.
        if (iIwk01 % 2 == 1) { wST01 = wST01 + ","; }
        // The list goes into the shared work slot wkAreaStr[0], the same slot MonsDataCreate
        // writes, so the reader sees whichever ran last.
        UDB.wkArea.wkAreaStr[0] = wST01;
    }

    //今再生中の曲名表示
    private void BGMName()
    {
        // Bwk01 starts with two null entries and is replaced only when the current clip matches
        // one of the fourteen KDB clips, so the label line at the end relies on a match.
        string[] Bwk01 = new string[2];
        // The playing clip of "BGMKanri(Clone)" is compared with KDB.BGM01 to BGM14 by reference,
        // and BNM[n - 1] holds the text for BGMn; if several matched, the last one would win.
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM01) { Bwk01 = KDB.BNM[0].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM02) { Bwk01 = KDB.BNM[1].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM03) { Bwk01 = KDB.BNM[2].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM04) { Bwk01 = KDB.BNM[3].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM05) { Bwk01 = KDB.BNM[4].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM06) { Bwk01 = KDB.BNM[5].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM07) { Bwk01 = KDB.BNM[6].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM08) { Bwk01 = KDB.BNM[7].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM09) { Bwk01 = KDB.BNM[8].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM10) { Bwk01 = KDB.BNM[9].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM11) { Bwk01 = KDB.BNM[10].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM12) { Bwk01 = KDB.BNM[11].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM13) { Bwk01 = KDB.BNM[12].Split('\n'); }//曲名
        if (GameObject.Find("BGMKanri(Clone)").audio.clip == KDB.BGM14) { Bwk01 = KDB.BNM[13].Split('\n'); }//曲名

        // Only the first line of the BNM text, before the first newline, is shown after the
        // prefix, trimmed of surrounding whitespace.
        GameObject.Find("I000b").guiText.text = "【再生中】： " + Bwk01[0].Trim();
    }

    //モンスター画像表示の配列をＣＤＢよりコピー
    private void MonsDataCreate()
    {
        //ＣＤＢ１１の種別をＳＩＤでスワップソート
        short iIwk = CDBSort.CDB11SortSect();
        // CDBSort.CDB11SortSect is called again until it returns a value below 1; the first result
        // decides whether the loop runs at all.
        if (iIwk >= 1)
        {
            while (iIwk >= 1)
            {
                iIwk = CDBSort.CDB11SortSect();
            }
        }
        // iIwk02 starts as the encounter table length and sizes the sID list, which can then hold
        // one slot per row.
        short iIwk02 = (short)CDB.CDB11Toubatu.BatID.Length;
        // -1 marks a free slot; the collection and output loops below rely on that marker, which
        // only works because real sIDs are positive.
        short[] iISID = new short[iIwk02];
        for (short ii = 0; ii < iIwk02; ii++)
        {
            iISID[ii] = -1;
        }
        //ＣＤＢの遭遇データからモンスターＩＤ、ステージＩＤを取得する。
        for (short ii = 0; ii < iIwk02; ii++)
        {
            // Each encounter row gives a monster ID and a sID; a row is skipped when either is 0
            // or less.
            short wID = CDB.CDB11Toubatu.BatID[ii];
            short wSID = CDB.CDB11Toubatu.BatSID[ii];
            //１未満の無意味なデータはパスする
            if (wID <= 0)
            {
                continue;
            }
            if ( wSID <= 0)
            {
                continue;
            }
            //ＳＩＤが登録済だったら次の行へ
            short wSR = (short)System.Array.IndexOf(iISID, wSID);
            // IndexOf finds an sID already collected, so each sID is stored once no matter how
            // many rows share it.
            if (wSR >= 0)
            {
                continue;
            }
            if (wSR <= -1)
            {
                // A new sID goes into the first slot still holding -1, so the filled slots form a
                // prefix of the array in the order first seen.
                for (short jj = 0; jj < iIwk02; jj++)
                {
                    if ( iISID[jj] >= 0)
                    {
                        continue;
                    }
                    if (iISID[jj] == -1)
                    {
                        iISID[jj] = wSID;
                        break;
                    }
                }
            }
        }

        // Completion rate is the count of encounter rows with a positive monster ID divided by the
        // count of monster rows with a positive ID, read as a percentage.
        float iFWk01 = 0.0f;    //分子
        float iFWk02 = 0.0f;    //分母
        float iFwk03 = 0.0f;    //完成率
        string sIW01 = string.Empty;

        //ＣＤＢのモンスターＩＤを見る
        for (short ii = 0; ii < iIwk02; ii++)
        {
            // The numerator counts rows, not distinct sIDs, so it measures recorded monster IDs.
            if (CDB.CDB11Toubatu.BatID[ii] >= 1)
            {
                iFWk01++;
            }
        }

        //完成率データ整備
        for (short ii = 0; ii < iIwk02; ii++)
        {
            // The denominator loop reads UDB20Monster.ID with the encounter table's length as its
            // bound, so both tables are read over the same number of rows.
            if (UDB.UDB20Monster.ID[ii] >= 1)
            {
                iFWk02++;
            }
        }
        // Both counts are floats, so the division keeps fractions: 40 recorded out of 80 gives
        // 0.5, which becomes 50 below.
        iFwk03 = iFWk01 / iFWk02;
        iFwk03 = iFwk03 * 100;
        // Appending six spaces before taking six characters gives a fixed-width field: 50 becomes
        // "50    " and 42.35 becomes "42.35 ", while a longer value is cut to its first six
        // characters.
        sIW01 = (string.Empty + iFwk03 + "      ").Substring(0, 6);
        GameObject.Find("I000b").guiText.text = "図鑑完成率： " + sIW01 + "％";

        // Trophy 29 is found by ID with IndexOf and unlocked once the rate reaches 95 or more;
        // okSW and flg1 are both set to 1, and a trophy already earned is left alone.
        short wKY = (short)System.Array.IndexOf(CDB.CDB21Trophy.ID, (short)29);
        if (CDB.CDB21Trophy.okSW[wKY] == 0 && iFwk03 >= 95.0f)
        {
            CDB.CDB21Trophy.okSW[wKY] = 1;
            CDB.CDB21Trophy.flg1[wKY] = 1;
        }

        // Each pass swaps the first pair that is out of order. The loop ends when the scan reaches
        // a free slot or the last slot before finding such a pair, which leaves the filled slots
        // ascending.
        while (true)
        {
            //配列ソート
            short ii = 0;
            // ww is the swap temporary for the sort below.
            short ww = 0;
            // The scan stops at the first free slot or the first pair that is out of order; it
            // checks up to the second-to-last slot so that ii + 1 stays in range.
            for (ii = 0; ii < iIwk02-1; ii++)
            {
                if (iISID[ii] == -1) { break; }
                if (iISID[ii] > iISID[ii + 1]) { break; }
            }
            if (ii >= iIwk02 - 1) { break; }
            if (iISID[ii] == -1) { break; }
            if (iISID[ii+1] == -1) { break; }
            // Swaps the pair found by the scan; the next pass starts again from slot 0.
            ww = iISID[ii];
            iISID[ii] = iISID[ii + 1];
            iISID[ii + 1] = ww;
        }
        //配列を文字列へ
        string sIW02 = string.Empty;
        // The sorted sIDs are joined with commas up to the first free slot, giving for example
        // "3,7,12".
        for (short ii = 0; ii < iIwk02; ii++)
        {
            if (iISID[ii] <= -1 ) { break; }
            if (iISID[ii] >= 0)
            {
                if (sIW02 != string.Empty) 
                {
                    sIW02 = sIW02 + "," ; 
                }
                sIW02 = sIW02 + iISID[ii];
                iIwk02++;
            }
        }
        if (iIwk02 % 2 == 1) { sIW02 = sIW02 + ","; }
        // The joined list replaces whatever BGMDispProc or anything else left in the shared
        // wkAreaStr[0] slot.
        UDB.wkArea.wkAreaStr[0] = sIW02;
    }
    
    //モンスター詳細の評価
    //ＳＩＤを見て、モンスターＩＤの出現回数
    //一致するモンスターＩＤが多かったら「☆」出力
    private string MonsDataStar( short wsID)
    {
        // Returns "☆" when the encounter table has at least as many rows for this sID as the
        // monster table has rows for it, and an empty string otherwise.
        string Swk01 = string.Empty;
        short iIwk01 = 0;
        short iIwk02 = 0;
        // The two counts use different tables: iIwk01 counts UDB20Monster rows with this sID and
        // iIwk02 counts CDB11Toubatu rows with it.
        short iIwk03 = (short)UDB.UDB20Monster.ID.Length;
        short iIwk04 = (short)CDB.CDB11Toubatu.BatID.Length;

        // A sID with three monster rows needs three encounter rows to earn the star; with two, the
        // result is empty.
        for (short ii = 0; ii < iIwk03; ii++)
        {
            //該当するステージＩＤがあれば加算
            if (UDB.UDB20Monster.sID[ii] == wsID)
            {
                iIwk01++;
            }
        }
        for (short ii = 0; ii < iIwk04; ii++)
        {
            //該当するステージＩＤがあれば加算
            if (CDB.CDB11Toubatu.BatSID[ii] == wsID)
            {
                iIwk02++;
            }
        }

        // When no monster row has the sID, iIwk01 is 0 and the star is always given, since the
        // encounter count is never below 0.
        if (iIwk01 <= iIwk02) { Swk01 = "☆"; }

        return Swk01;
    }
}
