/*
 * Fills a fixed-layout item detail panel made of legacy GUIText objects, one item per call to
 * StatusItemSet. The input string holds an item ID, a source selector and a key. The key finds the
 * item's own record among the carried, stored or CDB10Zaiko entries. The item ID's range then
 * picks one of five branches: weapons, armor, materials, spellbooks or other items. Each branch
 * joins fixed table values from UDB with that record's additions from CDB, pads every value to a
 * fixed column width with half-width or full-width spaces, and writes text and colors to named
 * scene objects.
 */
using UnityEngine;
using System;

public partial class CStatusItem : MonoBehaviour {
	// *** アイテム詳細の GUIText 位置（pixelOffset：x 480 が中央、y は下から） ***
	Vector2 Gtp000 = new Vector2(480f, 615f);
	/// <summary>
	/// Left-hand basic block: every row shares x 200 and steps down 24 pixels, from the name row at
	/// 575 to the twelfth row at 311. Gtp000 above them holds the panel title.
	/// </summary>
	Vector2 Gtp001 = new Vector2(200f, 575f);
	Vector2 Gtp002 = new Vector2(200f, 551f);
	Vector2 Gtp003 = new Vector2(200f, 527f);
	Vector2 Gtp004 = new Vector2(200f, 503f);
	Vector2 Gtp005 = new Vector2(200f, 479f);
	Vector2 Gtp006 = new Vector2(200f, 455f);
	Vector2 Gtp007 = new Vector2(200f, 431f);
	Vector2 Gtp008 = new Vector2(200f, 407f);
	Vector2 Gtp009 = new Vector2(200f, 383f);
	Vector2 Gtp010 = new Vector2(200f, 359f);
	Vector2 Gtp011 = new Vector2(200f, 335f);
	Vector2 Gtp012 = new Vector2(200f, 311f);
	/// <summary>
	/// Requirement block: a heading at y 280, then a three-column grid at x 200, 310 and 420
	/// stepping 24 pixels per row. Eleven stat entries fill three full rows, and the fourth row has
	/// only its first two columns.
	/// </summary>
	Vector2 Gtp101 = new Vector2(200f, 280f);
	Vector2 Gtp102 = new Vector2(200f, 256f);
	Vector2 Gtp103 = new Vector2(310f, 256f);
	Vector2 Gtp104 = new Vector2(420f, 256f);
	Vector2 Gtp105 = new Vector2(200f, 232f);
	Vector2 Gtp106 = new Vector2(310f, 232f);
	Vector2 Gtp107 = new Vector2(420f, 232f);
	Vector2 Gtp108 = new Vector2(200f, 208f);
	Vector2 Gtp109 = new Vector2(310f, 208f);
	Vector2 Gtp110 = new Vector2(420f, 208f);
	Vector2 Gtp111 = new Vector2(200f, 184f);
	Vector2 Gtp112 = new Vector2(310f, 184f);
	/// <summary>
	/// Class block: a centered heading at y 575, then two columns at x 440 and 530. Its thirteen
	/// entries end with one entry alone at y 407.
	/// </summary>
	Vector2 Gtp201 = new Vector2(480f, 575f);
	Vector2 Gtp202 = new Vector2(440f, 551f);
	Vector2 Gtp203 = new Vector2(530f, 551f);
	Vector2 Gtp204 = new Vector2(440f, 527f);
	Vector2 Gtp205 = new Vector2(530f, 527f);
	Vector2 Gtp206 = new Vector2(440f, 503f);
	Vector2 Gtp207 = new Vector2(530f, 503f);
	Vector2 Gtp208 = new Vector2(440f, 479f);
	Vector2 Gtp209 = new Vector2(530f, 479f);
	Vector2 Gtp210 = new Vector2(440f, 455f);
	Vector2 Gtp211 = new Vector2(530f, 455f);
	Vector2 Gtp212 = new Vector2(440f, 431f);
	Vector2 Gtp213 = new Vector2(530f, 431f);
	Vector2 Gtp214 = new Vector2(440f, 407f);
	/// <summary>
	/// Sex block: a heading and one row of two entries, in the same two columns as the class block.
	/// </summary>
	Vector2 Gtp301 = new Vector2(480f, 380f);
	Vector2 Gtp302 = new Vector2(440f, 356f);
	Vector2 Gtp303 = new Vector2(530f, 356f);
	/// <summary>
	/// Race block: a heading at y 330, then ten entries in two columns stepping down to y 210.
	/// </summary>
	Vector2 Gtp401 = new Vector2(480f, 330f);
	Vector2 Gtp402 = new Vector2(440f, 306f);
	Vector2 Gtp403 = new Vector2(530f, 306f);
	Vector2 Gtp404 = new Vector2(440f, 282f);
	Vector2 Gtp405 = new Vector2(530f, 282f);
	Vector2 Gtp406 = new Vector2(440f, 258f);
	Vector2 Gtp407 = new Vector2(530f, 258f);
	Vector2 Gtp408 = new Vector2(440f, 234f);
	Vector2 Gtp409 = new Vector2(530f, 234f);
	Vector2 Gtp410 = new Vector2(440f, 210f);
	Vector2 Gtp411 = new Vector2(530f, 210f);
	/// <summary>
	/// Alignment block in the right-hand column at x 740: a heading and three single entries
	/// stepping down by 24.
	/// </summary>
	Vector2 Gtp501 = new Vector2(740f, 575f);
	Vector2 Gtp502 = new Vector2(740f, 551f);
	Vector2 Gtp503 = new Vector2(740f, 527f);
	Vector2 Gtp504 = new Vector2(740f, 503f);
	/// <summary>
	/// Bonus block: a heading at y 470 and two columns at x 700 and 780. The eleventh stat row
	/// (Gtp612) sits alone, so the fifteen attribute rows Gtp613 to Gtp627 start a fresh pair, and
	/// the last one stands alone at y 134.
	/// </summary>
	Vector2 Gtp601 = new Vector2(740f, 470f);
	Vector2 Gtp602 = new Vector2(700f, 446f);
	Vector2 Gtp603 = new Vector2(780f, 446f);
	Vector2 Gtp604 = new Vector2(700f, 422f);
	Vector2 Gtp605 = new Vector2(780f, 422f);
	Vector2 Gtp606 = new Vector2(700f, 398f);
	Vector2 Gtp607 = new Vector2(780f, 398f);
	Vector2 Gtp608 = new Vector2(700f, 374f);
	Vector2 Gtp609 = new Vector2(780f, 374f);
	Vector2 Gtp610 = new Vector2(700f, 350f);
	Vector2 Gtp611 = new Vector2(780f, 350f);
	Vector2 Gtp612 = new Vector2(700f, 326f);
	Vector2 Gtp613 = new Vector2(700f, 302f);
	Vector2 Gtp614 = new Vector2(780f, 302f);
	Vector2 Gtp615 = new Vector2(700f, 278f);
	Vector2 Gtp616 = new Vector2(780f, 278f);
	Vector2 Gtp617 = new Vector2(700f, 254f);
	Vector2 Gtp618 = new Vector2(780f, 254f);
	Vector2 Gtp619 = new Vector2(700f, 230f);
	Vector2 Gtp620 = new Vector2(780f, 230f);
	Vector2 Gtp621 = new Vector2(700f, 206f);
	Vector2 Gtp622 = new Vector2(780f, 206f);
	Vector2 Gtp623 = new Vector2(700f, 182f);
	Vector2 Gtp624 = new Vector2(780f, 182f);
	Vector2 Gtp625 = new Vector2(700f, 158f);
	Vector2 Gtp626 = new Vector2(780f, 158f);
	Vector2 Gtp627 = new Vector2(700f, 134f);
	/// <summary>
	/// Bottom row at y 60: six entries spaced 112 pixels apart, from x 200 to x 760.
	/// </summary>
	Vector2 Gtp701 = new Vector2(200f, 60f);
	Vector2 Gtp702 = new Vector2(312f, 60f);
	Vector2 Gtp703 = new Vector2(424f, 60f);
	Vector2 Gtp704 = new Vector2(536f, 60f);
	Vector2 Gtp705 = new Vector2(648f, 60f);
	Vector2 Gtp706 = new Vector2(760f, 60f);

    
    /// <summary>
    /// Rebuilds the whole panel for one item. ItIDEtc must hold at least three comma-separated
    /// integers that fit in a short. Fewer fields throw IndexOutOfRangeException, and text that is
    /// not a number or is out of range makes Int16.Parse throw. Example: "1005,3,2" finds the first
    /// carried record whose ID field is 3 and whose Pos field is 2, then shows weapon 1005 with
    /// that record's additions. Layout is applied on every call, even when the ID matches no
    /// branch.
    /// </summary>
    private void StatusItemSet(string ItIDEtc){
        string[] tStrA01 = ItIDEtc.Split(',');
        // tSetStr01 holds the text of the row being built. tStr02 and tStr03 hold suffixes or
        // padding. All three are reused from row to row, so each row that needs a clean value
        // resets them first.
        string tSetStr01 = string.Empty;
        string tStr02 = string.Empty;
        string tStr03 = string.Empty;
        // Item ID. Its range picks the branch: 0–2999, 3000–3999, 4000–4999, 5000–5999 or
        // 6000–6999. A negative ID or one of 7000 and up positions the objects but writes no text,
        // so the panel keeps what the previous call left.
        short tVal01 = Int16.Parse(tStrA01[0]);
        // Source selector. A value of 1 and up matches a carried record by its ID field. -1 looks
        // in CDB10Zaiko and -2 in CDB12Souko. The branches treat 1 and up, -1 and -2 as separate
        // cases when they combine base and record values.
        short tVal02 = Int16.Parse(tStrA01[1]);
        // Key. Its meaning depends on the selector: the Pos field for carried records, ItemID for
        // CDB10Zaiko and sID for CDB12Souko.
        short tVal03 = Int16.Parse(tStrA01[2]);
        // Carried-record count, used to bound the scan. The cast to short assumes no more than
        // 32767 records.
        short tVal04 = (short)CDB.CDB02SyojiItem.ID.Length;
        // Category text from CKansu.ItemBunrui, split on commas. Element 0 goes into the name row
        // of every branch. Element 1 fills the equip-part row for weapons and armor, so for those
        // IDs the text must have at least two fields.
        string[] tStrA02 = CKansu.ItemBunrui(tVal01).Split(',');
        // Row of the item in its UDB definition table, set in each branch by Array.IndexOf. Every
        // later UDB array access in that branch uses it.
        short tVal07 = 0;
        // Index of the item's own record. It stays -1 when the carried scan finds nothing, and
        // Array.IndexOf also returns -1 on a miss. The carried and stored paths index CDB arrays
        // with it, so the key must match an existing record for those selectors.
        short tVal08 = -1;
        // Scratch digit count, reused by almost every padding choice. A string built from a
        // negative number counts its minus sign, so -5 has length 2, the same as 12.
        short tVal10 = 0;
        // Places the two border objects at the origin, one unit apart on z. GameObject.Find
        // returns null for a name with no active object, so every object named in this method must
        // exist and be active, or the member access throws NullReferenceException.
        GameObject.Find("BorderItemStatus").transform.position = new Vector3(0,0,-100);
        GameObject.Find("BorderItemTitle" ).transform.position = new Vector3(0,295,-101);
        // Positions every text object before any branch runs, pairing each object with its Gtp
        // field. GameObject.Find searches the scene by name on each call, so this block repeats
        // about a hundred searches every time the panel refreshes.
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui000iTitle"),this.Gtp000);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui001iName"),this.Gtp001);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui002iBui"),this.Gtp002);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui003iSya"),this.Gtp003);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui004iCom"),this.Gtp004);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui005iKais"),this.Gtp005);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui006iHist"),this.Gtp006);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui007iHPup"),this.Gtp007);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui008iJubk"),this.Gtp008);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui009iSiki"),this.Gtp009);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui010iUse" ),this.Gtp010);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui011iSP"  ),this.Gtp011);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui012iEtc" ),this.Gtp012);
        // The requirement heading and its eleven stat rows use the 1xx names. The bonus block
        // later uses the same stat suffixes with a 6xx prefix.
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui101iParTitle"),this.Gtp101);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui102iPow"),this.Gtp102);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui103iDex"),this.Gtp103);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui104iQui"),this.Gtp104);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui105iDur"),this.Gtp105);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui106iVit"),this.Gtp106);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui107iInt"),this.Gtp107);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui108iMap"),this.Gtp108);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui109iFai"),this.Gtp109);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui110iSpp"),this.Gtp110);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui111iMen"),this.Gtp111);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui112iLuc"),this.Gtp112);
        // Class entries keep their own text, which this method never writes. Each branch only
        // recolors them, and sets the block heading text.
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui201iClsTitle"),this.Gtp201);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui202iWar"),this.Gtp202);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui203iMag"),this.Gtp203);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui204iPri"),this.Gtp204);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui205iSha"),this.Gtp205);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui206iThi"),this.Gtp206);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui207iArc"),this.Gtp207);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui208iMon"),this.Gtp208);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui209iBis"),this.Gtp209);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui210iSag"),this.Gtp210);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui211iFen"),this.Gtp211);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui212iPal"),this.Gtp212);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui213iSam"),this.Gtp213);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui214iNin"),this.Gtp214);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui301iSex" ),this.Gtp301);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui302iMale"),this.Gtp302);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui303iFemale"),this.Gtp303);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui401iSzkTitle" ),this.Gtp401);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui402iHum"),this.Gtp402);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui403iElf"),this.Gtp403);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui404iHel"),this.Gtp404);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui405iDel"),this.Gtp405);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui406iDwf"),this.Gtp406);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui407iGnm"),this.Gtp407);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui408iLil"),this.Gtp408);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui409iWbt"),this.Gtp409);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui410iFae"),this.Gtp410);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui411iLmn"),this.Gtp411);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui501iAraTitle" ),this.Gtp501);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui502iGod"),this.Gtp502);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui503iNut"),this.Gtp503);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui504iEvl"),this.Gtp504);
        // The bonus heading reuses the ParTitle suffix of the requirement heading, but it is a
        // separate object placed in the right-hand block.
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui601iParTitle"),this.Gtp601);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui602iPow"),this.Gtp602);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui603iDex"),this.Gtp603);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui604iQui"),this.Gtp604);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui605iDur"),this.Gtp605);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui606iVit"),this.Gtp606);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui607iInt"),this.Gtp607);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui608iMap"),this.Gtp608);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui609iFai"),this.Gtp609);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui610iSpp"),this.Gtp610);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui611iMen"),this.Gtp611);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui612iLuc"),this.Gtp612);
        // Gui613iZok to Gui627iZok are the fifteen attribute rows, all named with the same suffix
        // and told apart only by number. Weapons write their attack values here, armor its
        // resistances, and the other branches fixed zeros.
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui613iZok"),this.Gtp613);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui614iZok"),this.Gtp614);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui615iZok"),this.Gtp615);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui616iZok"),this.Gtp616);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui617iZok"),this.Gtp617);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui618iZok"),this.Gtp618);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui619iZok"),this.Gtp619);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui620iZok"),this.Gtp620);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui621iZok"),this.Gtp621);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui622iZok"),this.Gtp622);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui623iZok"),this.Gtp623);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui624iZok"),this.Gtp624);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui625iZok"),this.Gtp625);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui626iZok"),this.Gtp626);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui627iZok"),this.Gtp627);
        // Bottom-row objects. Their labels are written later as 打撃力, 命中値, 回避値, 防護値, 価格 and then
        // 成長回数 or 強化回数, in that left-to-right order.
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui701iDgk"),this.Gtp701);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui702iMei"),this.Gtp702);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui703iKai"),this.Gtp703);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui704iBou"),this.Gtp704);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui705iKak"),this.Gtp705);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui706iSei"),this.Gtp706);
        // The CPositionSet key-image calls run after the text layout and before any text is
        // written.
        CPositionSet.KeyImagePositionSetting();
        CPositionSet.KeyImageDepth(15);
        // Linear scan of carried records for the first one whose ID equals the selector and whose
        // Pos equals the key. The break keeps the first match, so later duplicates are never
        // shown. A selector of 0 also enters this scan.
        if (tVal02 >= 0){
            for(short ix01 = 0; ix01 < tVal04; ++ix01){
                if (CDB.CDB02SyojiItem.ID[ix01] == tVal02 && CDB.CDB02SyojiItem.Pos[ix01] == tVal03){
                    tVal08 = ix01;
                    break;
                }
            }
        }
        // Selector -1 takes the first CDB10Zaiko entry whose ItemID equals the key.
        if (tVal02 == -1){
            tVal08 = (short)Array.IndexOf(CDB.CDB10Zaiko.ItemID,tVal03);
        }
        // Selector -2 takes the first CDB12Souko entry whose sID equals the key. The stored paths
        // below index CDB12Souko with this result.
        if (tVal02 == -2){
            tVal08 = (short)Array.IndexOf(CDB.CDB12Souko.sID,tVal03);
        }
        // Weapon branch. Every UDB06Buki access below uses tVal07, so the item ID must appear in
        // UDB06Buki.ID. A miss gives -1, and the first array access throws
        // IndexOutOfRangeException.
        if (tVal01 >= 0 && tVal01 <= 2999){
            tVal07 = (short)Array.IndexOf(UDB.UDB06Buki.ID,tVal01);
            // Stored weapon name: the base KName, replaced by the record's UseName when that is
            // neither null nor empty, in which case tStr02 carries a ＃ marker. The current growth
            // value SeiNow is appended after it. Example: SeiNow 3 gives 'name＋3'. SeiNow -2 gives
            // 'name-2', because the minus sign comes from the number itself. SeiNow 0 adds
            // nothing.
            if (tVal02 == -2){
                tSetStr01 = UDB.UDB06Buki.KName[tVal07];
                tStr02 = string.Empty;
                if (CDB.CDB12Souko.UseName[tVal08] != null && CDB.CDB12Souko.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB12Souko.UseName[tVal08];
                    tStr02 = "＃";
                }
                if (CDB.CDB12Souko.SeiNow[tVal08] > 0){
                    tSetStr01 = tSetStr01 + "＋" + CDB.CDB12Souko.SeiNow[tVal08];
                }
                if (CDB.CDB12Souko.SeiNow[tVal08] < 0){
                    tSetStr01 += CDB.CDB12Souko.SeiNow[tVal08];
                }
            }
            // Selector -1 shows only the base name, with no marker and no growth suffix, since no
            // record values are read.
            if (tVal02 == -1){
                tSetStr01 = UDB.UDB06Buki.KName[tVal07];
                tStr02 = string.Empty;
            }
            // Carried weapons use the same naming rules as stored ones, reading UseName and SeiNow
            // from the CDB02SyojiItem record.
            if (tVal02 >= 1){
                tSetStr01 = UDB.UDB06Buki.KName[tVal07];
                tStr02 = string.Empty;
                if (CDB.CDB02SyojiItem.UseName[tVal08] != null && CDB.CDB02SyojiItem.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB02SyojiItem.UseName[tVal08];
                    tStr02 = "＃";
                }
                if (CDB.CDB02SyojiItem.SeiNow[tVal08] > 0){
                    tSetStr01 = tSetStr01 + "＋" + CDB.CDB02SyojiItem.SeiNow[tVal08];
                }
                if (CDB.CDB02SyojiItem.SeiNow[tVal08] < 0){
                    tSetStr01 += CDB.CDB02SyojiItem.SeiNow[tVal08];
                }
            }
            // The ＃ marker goes inside the brackets, after any growth suffix. Example: UseName 'X'
            // with SeiNow 2 becomes '【X＋2＃】（武器・' followed by category element 0 and '）'.
            tSetStr01 = "【" + tSetStr01 + tStr02 + "】（武器・" + tStrA02[0] + "）";
            tSetStr01 = CMoji.HenMoji(tSetStr01);
            GameObject.Find("Gui001iName").guiText.text = tSetStr01;
            tSetStr01 = "装備部位：" + tStrA02[1];
            // Appends eight full-width spaces, then cuts to eight characters, so the row always
            // has exactly eight. '装備部位：' takes five, leaving three for the converted part name: a
            // shorter name is padded and a longer one is cut.
            tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　　").Substring(0,8);
            GameObject.Find("Gui002iBui").guiText.text = tSetStr01;
            // Range defaults to S. Only Syatei 2 and 3 switch it to M and L, so 1, 0 or any other
            // value shows S. Each variant has the same trailing padding.
            tSetStr01 = "射程距離：S 　　";
            if (UDB.UDB06Buki.Syatei[tVal07] == 2){
                tSetStr01 = "射程距離：M 　　";
            }
            if (UDB.UDB06Buki.Syatei[tVal07] == 3){
                tSetStr01 = "射程距離：L 　　";
            }
            GameObject.Find("Gui003iSya").guiText.text = tSetStr01;
            // Pads the attack count to four characters: three spaces after one digit down to none
            // after four. Example: 2 becomes '2' plus three spaces, then the row adds '攻撃回数：' in
            // front and a full-width space after.
            tVal10 = (short)(string.Empty + UDB.UDB06Buki.Kaisu[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 = UDB.UDB06Buki.Kaisu[tVal07] + "   ";
            }
            if (tVal10 == 2){
                tSetStr01 = UDB.UDB06Buki.Kaisu[tVal07] + "  ";
            }
            if (tVal10 == 3){
                tSetStr01 = UDB.UDB06Buki.Kaisu[tVal07] + " ";
            }
            if (tVal10 == 4){
                tSetStr01 = UDB.UDB06Buki.Kaisu[tVal07] + string.Empty;
            }
            GameObject.Find("Gui004iCom").guiText.text = "攻撃回数：" + tSetStr01 + "　";
            // KDBRateSW 1 shows the exact critical rate. A one-digit rate gets '％ ' and a
            // two-digit rate '％', so both fill three characters. Example: 5 shows '5％ ' and 15
            // shows '15％'.
            if (KDB.KDBRateSW == 1){
                tVal10 = (short)(string.Empty + UDB.UDB06Buki.Kaishin[tVal07]).Length;
                if (tVal10 == 1){
                    tSetStr01 = UDB.UDB06Buki.Kaishin[tVal07] + "％ ";
                }
                if (tVal10 == 2){
                    tSetStr01 = UDB.UDB06Buki.Kaishin[tVal07] + "％";
                }
                GameObject.Find("Gui005iKais").guiText.text = "会心率　：" + tSetStr01 + "　";
            }
            // With KDBRateSW 0 the rate is hidden: any value of 1 or more shows 有, and 0 or less
            // shows 無. Both texts keep the same total width.
            if (KDB.KDBRateSW == 0){
                if (UDB.UDB06Buki.Kaishin[tVal07] >= 1){
                    GameObject.Find("Gui005iKais").guiText.text = "会心率　：有　　";
                }
                if (UDB.UDB06Buki.Kaishin[tVal07] <= 0){
                    GameObject.Find("Gui005iKais").guiText.text = "会心率　：無　　";
                }
            }
            // Hisatu uses the same two display modes and the same three-character rule as the
            // critical rate.
            if (KDB.KDBRateSW == 1){
                tVal10 = (short)(string.Empty + UDB.UDB06Buki.Hisatu[tVal07]).Length;
                if (tVal10 == 1){
                    tSetStr01 = UDB.UDB06Buki.Hisatu[tVal07] + "％ ";
                }
                if (tVal10 == 2){
                    tSetStr01 = UDB.UDB06Buki.Hisatu[tVal07] + "％";
                }
                GameObject.Find("Gui006iHist").guiText.text = "必殺率　：" + tSetStr01 + "　";
            }
            if (KDB.KDBRateSW == 0){
                if (UDB.UDB06Buki.Hisatu[tVal07] >= 1){
                    GameObject.Find("Gui006iHist").guiText.text = "必殺率　：有　　";
                }
                if (UDB.UDB06Buki.Hisatu[tVal07] <= 0){
                    GameObject.Find("Gui006iHist").guiText.text = "必殺率　：無　　";
                }
            }
            // HP recovery takes one of three forms. 0 shows a dash. A positive value gets '+' and
            // is padded to three characters after it. A negative value keeps its own minus sign,
            // which the digit count already includes. Example: 7 gives '+7  ', -7 gives '-7  ' and
            // -12 gives '-12 ', all four characters wide.
            if (UDB.UDB06Buki.HPKaihf[tVal07] == 0){
                tSetStr01 = "ＨＰ回復：───";
            }
            if (UDB.UDB06Buki.HPKaihf[tVal07] > 0){
                tVal10 = (short)(string.Empty + UDB.UDB06Buki.HPKaihf[tVal07]).Length;
                if (tVal10 == 1){
                    tSetStr01 = "+" + UDB.UDB06Buki.HPKaihf[tVal07] + "  ";
                }
                if (tVal10 == 2){
                    tSetStr01 = "+" + UDB.UDB06Buki.HPKaihf[tVal07] + " ";
                }
                if (tVal10 == 3){
                    tSetStr01 = "+" + UDB.UDB06Buki.HPKaihf[tVal07] + string.Empty;
                }
                tSetStr01 = "ＨＰ回復：" + tSetStr01 + "　";
            }
            if (UDB.UDB06Buki.HPKaihf[tVal07] < 0){
                tVal10 = (short)(string.Empty + UDB.UDB06Buki.HPKaihf[tVal07]).Length;
                if (tVal10 == 2){
                    tSetStr01 = UDB.UDB06Buki.HPKaihf[tVal07] + "  ";
                }
                if (tVal10 == 3){
                    tSetStr01 = UDB.UDB06Buki.HPKaihf[tVal07] + " ";
                }
                tSetStr01 = "ＨＰ回復：" + tSetStr01 + "　";
            }
            GameObject.Find("Gui007iHPup").guiText.text = tSetStr01;
            // Curse row defaults to なし and shows あり for any Jubaku value above 0. Both strings are
            // the same width.
            tSetStr01 = "呪縛　　：なし　";
            if (UDB.UDB06Buki.Jubaku[tVal07] > 0){
                tSetStr01 = "呪縛　　：あり　";
            }
            GameObject.Find("Gui008iJubk").guiText.text = tSetStr01;
            // Pads identification difficulty to four characters for values of one to three digits,
            // then adds the label and a trailing full-width space.
            tVal10 = (short)(string.Empty + UDB.UDB06Buki.Sikibet[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 = UDB.UDB06Buki.Sikibet[tVal07] + "   ";
            }
            if (tVal10 == 2){
                tSetStr01 = UDB.UDB06Buki.Sikibet[tVal07] + "  ";
            }
            if (tVal10 == 3){
                tSetStr01 = UDB.UDB06Buki.Sikibet[tVal07] + " ";
            }
            GameObject.Find("Gui009iSiki").guiText.text = "識別難度：" + tSetStr01 + "　";
            // Default use-effect row: label, a run of dashes and full-width filler. It stays as
            // written when ActID is 0 or -1. tStr02 and tStr03 are cleared so the row ends with
            // nothing extra.
            tSetStr01 = "使用効果：──────────　　　　　　　　　　";
            tStr02 = string.Empty;
            tStr03 = string.Empty;
            // ActID is looked up in UDB05Action.ID to get the action name. With rates shown, the
            // text opens a parenthesis for the percentage. With rates hidden, it ends in a
            // full-width space instead.
            if (UDB.UDB06Buki.ActID[tVal07] != 0 && UDB.UDB06Buki.ActID[tVal07] != -1){
                short ix02 = (short)Array.IndexOf(UDB.UDB05Action.ID,UDB.UDB06Buki.ActID[tVal07]);
                if (KDB.KDBRateSW == 1){
                    tSetStr01 = "使用効果：" + UDB.UDB05Action.ActName[ix02] + "の効果（";
                }
                if (KDB.KDBRateSW == 0){
                    tSetStr01 = "使用効果：" + UDB.UDB05Action.ActName[ix02] + "の効果　";
                }
                tSetStr01 = CMoji.HenMoji(tSetStr01);
                // tStr03 fills the converted text up to 21 characters with full-width spaces. The
                // length is measured after CMoji.HenMoji. Example: a 13-character text gets 8
                // spaces. The text must not pass 21 characters, since a negative length makes
                // Substring throw ArgumentOutOfRangeException.
                tVal10 = (short)tSetStr01.Length;
                tStr03 = "　　　　　　　　　　　　　　　　　　　　　".Substring(0,21 - tVal10);
                // Percentage suffix: the rate, '％）' and half-width spaces, so one to three digits
                // take the same width. Example: 5 gives '5％）   ' and 100 gives '100％） '. It sits
                // between the text and the filler, and with rates hidden it becomes four
                // full-width spaces.
                tVal10 = (short)(string.Empty + UDB.UDB06Buki.ActHson[tVal07]).Length;
                if (tVal10 == 1){
                    tStr02 = UDB.UDB06Buki.ActHson[tVal07] + "％）   ";
                }
                if (tVal10 == 2){
                    tStr02 = UDB.UDB06Buki.ActHson[tVal07] + "％）  ";
                }
                if (tVal10 == 3){
                    tStr02 = UDB.UDB06Buki.ActHson[tVal07] + "％） ";
                }
                if (KDB.KDBRateSW == 0){
                    tStr02 = "　　　　";
                }
            }
            GameObject.Find("Gui010iUse").guiText.text = tSetStr01 + tStr02 + tStr03;
            tSetStr01 = "ＳＰ効果：──────────　　　　　　　　　　";
            tStr02 = string.Empty;
            tStr03 = string.Empty;
            // SP effect: finds the first UDB12Hojo row whose ID is 5 and whose IDa equals the
            // weapon's SP value, and stops there. No match, or SP 0 or -1, leaves the default
            // dashed row.
            if (UDB.UDB06Buki.SP[tVal07] != 0 && UDB.UDB06Buki.SP[tVal07] != -1){
                short ix03 = (short)UDB.UDB12Hojo.ID.Length;
                for (short ix04 = 0; ix04 < ix03; ++ix04){
                    if (UDB.UDB12Hojo.ID[ix04] == 5 && UDB.UDB12Hojo.IDa[ix04] == UDB.UDB06Buki.SP[tVal07]){
                        if (KDB.KDBRateSW == 1){
                            tSetStr01 = "ＳＰ効果：" + UDB.UDB12Hojo.Name[ix04] + "（";
                        }
                        if (KDB.KDBRateSW == 0){
                            tSetStr01 = "ＳＰ効果：" + UDB.UDB12Hojo.Name[ix04] + "　";
                        }
                        tSetStr01 = CMoji.HenMoji(tSetStr01);
                        tVal10 = (short)tSetStr01.Length;
                        // Same 21-character filler rule and the same Substring limit as the
                        // use-effect row, measured after conversion.
                        tStr03 = "　　　　　　　　　　　　　　　　　　　　　".Substring(0,21 - tVal10);
                        tVal10 = (short)(string.Empty + UDB.UDB06Buki.SPHson[tVal07]).Length;
                        if (tVal10 == 1){
                            tStr02 = UDB.UDB06Buki.SPHson[tVal07] + "％）   ";
                        }
                        if (tVal10 == 2){
                            tStr02 = UDB.UDB06Buki.SPHson[tVal07] + "％）  ";
                        }
                        if (tVal10 == 3){
                            tStr02 = UDB.UDB06Buki.SPHson[tVal07] + "％） ";
                        }
                        if (KDB.KDBRateSW == 0){
                            tStr02 = "　　　　";
                        }
                        break;
                    }
                }
            }
            GameObject.Find("Gui011iSP").guiText.text = tSetStr01 + tStr02 + tStr03;
            tSetStr01 = "その他　：──────────　　　　　　　　　　";
            tStr02 = string.Empty;
            tStr03 = string.Empty;
            // Other effect: the first UDB12Hojo row whose ID is 6 and whose IDa equals EtcID. Its
            // converted name is padded or cut to exactly 25 characters. It has no percentage part.
            if (UDB.UDB06Buki.EtcID[tVal07] != 0 && UDB.UDB06Buki.EtcID[tVal07] != -1){
                short ix03 = (short)UDB.UDB12Hojo.ID.Length;
                for (short ix04 = 0; ix04 < ix03; ++ix04){
                    if (UDB.UDB12Hojo.ID[ix04] == 6 && UDB.UDB12Hojo.IDa[ix04] == UDB.UDB06Buki.EtcID[tVal07]){
                        tSetStr01 = "その他　：" + UDB.UDB12Hojo.Name[ix04];
                        tSetStr01 = CMoji.HenMoji(tSetStr01);
                        tSetStr01 = (tSetStr01 + "　　　　　　　　　　　　　　　　　　　　　　　　　").Substring(0,25);
                        break;
                    }
                }
            }
            GameObject.Find("Gui012iEtc").guiText.text = tSetStr01;
            short tVal13 = (short)(string.Empty + UDB.UDB06Buki.HtyPow[tVal07]).Length;
            short tVal14 = (short)(string.Empty + UDB.UDB06Buki.HtyDex[tVal07]).Length;
            short tVal15 = 0;
            if (tVal13 > tVal14){
                tVal15 = tVal13;
            }
            if (tVal13 <= tVal14){
                tVal15 = tVal14;
            }
            if (tVal15 == tVal13){
                tSetStr01 = "筋力　：" + UDB.UDB06Buki.HtyPow[tVal07];
            }
            if (tVal15 == tVal13+1){
                tSetStr01 = "筋力　： " + UDB.UDB06Buki.HtyPow[tVal07];
            }
            if (tVal15 == tVal13+2){
                tSetStr01 = "筋力　：  " + UDB.UDB06Buki.HtyPow[tVal07];
            }
            // Trailing padding uses the value's own digit count, not the shared width, so one- to
            // three-digit values each get two, one or no spaces.
            tVal10 = (short)(string.Empty + UDB.UDB06Buki.HtyPow[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 += "  ";
            }
            if (tVal10 == 2){
                tSetStr01 += " ";
            }
            if (tVal10 == 3){
                tSetStr01 += string.Empty;
            }
            GameObject.Find("Gui102iPow").guiText.text = tSetStr01;
            // Dex uses the same leading-space rule against tVal15. Only differences of up to two
            // digits have a case.
            if (tVal15 == tVal14){
                tSetStr01 = "器用さ：" + UDB.UDB06Buki.HtyDex[tVal07];
            }
            if (tVal15 == tVal14+1){
                tSetStr01 = "器用さ： " + UDB.UDB06Buki.HtyDex[tVal07];
            }
            if (tVal15 == tVal14+2){
                tSetStr01 = "器用さ：  " + UDB.UDB06Buki.HtyDex[tVal07];
            }
            tVal10 = (short)(string.Empty + UDB.UDB06Buki.HtyDex[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 += "  ";
            }
            if (tVal10 == 2){
                tSetStr01 += " ";
            }
            if (tVal10 == 3){
                tSetStr01 += string.Empty;
            }
            GameObject.Find("Gui103iDex").guiText.text = tSetStr01;
            // The other nine requirement rows always show zero, since weapons read no requirement
            // for them. The zero is placed by the shared width so the column lines up: width 3
            // gives '  0', 2 gives ' 0 ' and 1 gives '0  '.
            if (tVal15 == 3){
                tSetStr01 = "素早さ：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "素早さ： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "素早さ：0  ";
            }
            GameObject.Find("Gui104iQui").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "耐久力：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "耐久力： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "耐久力：0  ";
            }
            GameObject.Find("Gui105iDur").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "生命力：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "生命力： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "生命力：0  ";
            }
            GameObject.Find("Gui106iVit").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "知力　：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "知力　： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "知力　：0  ";
            }
            GameObject.Find("Gui107iInt").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "魔力　：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "魔力　： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "魔力　：0  ";
            }
            GameObject.Find("Gui108iMap").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "信仰心：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "信仰心： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "信仰心：0  ";
            }
            GameObject.Find("Gui109iFai").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "精霊力：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "精霊力： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "精霊力：0  ";
            }
            GameObject.Find("Gui110iSpp").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "精神力：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "精神力： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "精神力：0  ";
            }
            GameObject.Find("Gui111iMen").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "幸運　：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "幸運　： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "幸運　：0  ";
            }
            GameObject.Find("Gui112iLuc").guiText.text = tSetStr01;
            // Class flags: 1 colors the entry with KDB.Iro[0] and 0 with KDB.Iro[1]. Any other
            // value leaves the color set by the previous call. Only the material color changes.
            // The heading text is rewritten because material and spellbook branches use different
            // wording.
            GameObject.Find("Gui201iClsTitle").guiText.text = "－装備クラス－";
            if (UDB.UDB06Buki.EWar[tVal07] == 1){
                GameObject.Find("Gui202iWar").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EWar[tVal07] == 0){
                GameObject.Find("Gui202iWar").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EMag[tVal07] == 1){
                GameObject.Find("Gui203iMag").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EMag[tVal07] == 0){
                GameObject.Find("Gui203iMag").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EPri[tVal07] == 1){
                GameObject.Find("Gui204iPri").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EPri[tVal07] == 0){
                GameObject.Find("Gui204iPri").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.ESha[tVal07] == 1){
                GameObject.Find("Gui205iSha").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.ESha[tVal07] == 0){
                GameObject.Find("Gui205iSha").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EThi[tVal07] == 1){
                GameObject.Find("Gui206iThi").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EThi[tVal07] == 0){
                GameObject.Find("Gui206iThi").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EArc[tVal07] == 1){
                GameObject.Find("Gui207iArc").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EArc[tVal07] == 0){
                GameObject.Find("Gui207iArc").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EMon[tVal07] == 1){
                GameObject.Find("Gui208iMon").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EMon[tVal07] == 0){
                GameObject.Find("Gui208iMon").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EBis[tVal07] == 1){
                GameObject.Find("Gui209iBis").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EBis[tVal07] == 0){
                GameObject.Find("Gui209iBis").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.ESag[tVal07] == 1){
                GameObject.Find("Gui210iSag").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.ESag[tVal07] == 0){
                GameObject.Find("Gui210iSag").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EFen[tVal07] == 1){
                GameObject.Find("Gui211iFen").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EFen[tVal07] == 0){
                GameObject.Find("Gui211iFen").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EPal[tVal07] == 1){
                GameObject.Find("Gui212iPal").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EPal[tVal07] == 0){
                GameObject.Find("Gui212iPal").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.ESam[tVal07] == 1){
                GameObject.Find("Gui213iSam").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.ESam[tVal07] == 0){
                GameObject.Find("Gui213iSam").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.ENin[tVal07] == 1){
                GameObject.Find("Gui214iNin").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.ENin[tVal07] == 0){
                GameObject.Find("Gui214iNin").guiText.material.color = KDB.Iro[1];
            }
            // Sex entries follow the same two-color rule, read from EMale and EFemale.
            GameObject.Find("Gui301iSex").guiText.text = "－装備性別－";
            if (UDB.UDB06Buki.EMale[tVal07] == 1){
                GameObject.Find("Gui302iMale").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EMale[tVal07] == 0){
                GameObject.Find("Gui302iMale").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EFemale[tVal07] == 1){
                GameObject.Find("Gui303iFemale").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EFemale[tVal07] == 0){
                GameObject.Find("Gui303iFemale").guiText.material.color = KDB.Iro[1];
            }
            // Race entries follow the same rule for all ten objects. Each one reads its own flag
            // array from UDB06Buki.
            GameObject.Find("Gui401iSzkTitle").guiText.text = "－装備種族－";
            if (UDB.UDB06Buki.EHum[tVal07] == 1){
                GameObject.Find("Gui402iHum").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EHum[tVal07] == 0){
                GameObject.Find("Gui402iHum").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EElf[tVal07] == 1){
                GameObject.Find("Gui403iElf").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EElf[tVal07] == 0){
                GameObject.Find("Gui403iElf").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EHEl[tVal07] == 1){
                GameObject.Find("Gui404iHel").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EHEl[tVal07] == 0){
                GameObject.Find("Gui404iHel").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EDEl[tVal07] == 1){
                GameObject.Find("Gui405iDel").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EDEl[tVal07] == 0){
                GameObject.Find("Gui405iDel").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EDwf[tVal07] == 1){
                GameObject.Find("Gui406iDwf").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EDwf[tVal07] == 0){
                GameObject.Find("Gui406iDwf").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EGnm[tVal07] == 1){
                GameObject.Find("Gui407iGnm").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EGnm[tVal07] == 0){
                GameObject.Find("Gui407iGnm").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.ELil[tVal07] == 1){
                GameObject.Find("Gui408iLil").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.ELil[tVal07] == 0){
                GameObject.Find("Gui408iLil").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EWbt[tVal07] == 1){
                GameObject.Find("Gui409iWbt").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EWbt[tVal07] == 0){
                GameObject.Find("Gui409iWbt").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EFae[tVal07] == 1){
                GameObject.Find("Gui410iFae").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EFae[tVal07] == 0){
                GameObject.Find("Gui410iFae").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.ELmn[tVal07] == 1){
                GameObject.Find("Gui411iLmn").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.ELmn[tVal07] == 0){
                GameObject.Find("Gui411iLmn").guiText.material.color = KDB.Iro[1];
            }
            // Alignment entries use EGood, ENeut and EEvil with the same rule.
            GameObject.Find("Gui501iAraTitle").guiText.text = "－装備性格－";
            if (UDB.UDB06Buki.EGood[tVal07] == 1){
                GameObject.Find("Gui502iGod").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EGood[tVal07] == 0){
                GameObject.Find("Gui502iGod").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.ENeut[tVal07] == 1){
                GameObject.Find("Gui503iNut").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.ENeut[tVal07] == 0){
                GameObject.Find("Gui503iNut").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB06Buki.EEvil[tVal07] == 1){
                GameObject.Find("Gui504iEvl").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB06Buki.EEvil[tVal07] == 0){
                GameObject.Find("Gui504iEvl").guiText.material.color = KDB.Iro[1];
            }
            // Bonus rows: tValA02 holds 26 values, the eleven stats and then fifteen attack
            // attributes, and tValA01 holds their printed lengths. tVal16 becomes the widest
            // length and is used to right-align the whole column.
            short tVal16 = 0;
            short[] tValA01 = new short[26];
            short[] tValA02 = new short[26];
            // Selector -1 shows the base UDB06Buki values. tVal16 starts at 0 and takes the larger
            // length at each of the 26 steps.
            if (tVal02 == -1){
                tVal16 = 0;
                tValA01[0] = (short)(string.Empty + UDB.UDB06Buki.HPow[tVal07]).Length;
                tValA02[0] = (short)UDB.UDB06Buki.HPow[tVal07];
                if (tVal16 < tValA01[0]){
                    tVal16 = tValA01[0];
                }
                tValA01[1] = (short)(string.Empty + UDB.UDB06Buki.HDex[tVal07]).Length;
                tValA02[1] = (short)UDB.UDB06Buki.HDex[tVal07];
                if (tVal16 < tValA01[1]){
                    tVal16 = tValA01[1];
                }
                tValA01[2] = (short)(string.Empty + UDB.UDB06Buki.HQui[tVal07]).Length;
                tValA02[2] = (short)UDB.UDB06Buki.HQui[tVal07];
                if (tVal16 < tValA01[2]){
                    tVal16 = tValA01[2];
                }
                tValA01[3] = (short)(string.Empty + UDB.UDB06Buki.HDur[tVal07]).Length;
                tValA02[3] = (short)UDB.UDB06Buki.HDur[tVal07];
                if (tVal16 < tValA01[3]){
                    tVal16 = tValA01[3];
                }
                tValA01[4] = (short)(string.Empty + UDB.UDB06Buki.HVit[tVal07]).Length;
                tValA02[4] = (short)UDB.UDB06Buki.HVit[tVal07];
                if (tVal16 < tValA01[4]){
                    tVal16 = tValA01[4];
                }
                tValA01[5] = (short)(string.Empty + UDB.UDB06Buki.HInt[tVal07]).Length;
                tValA02[5] = (short)UDB.UDB06Buki.HInt[tVal07];
                if (tVal16 < tValA01[5]){
                    tVal16 = tValA01[5];
                }
                tValA01[6] = (short)(string.Empty + UDB.UDB06Buki.HMap[tVal07]).Length;
                tValA02[6] = (short)UDB.UDB06Buki.HMap[tVal07];
                if (tVal16 < tValA01[6]){
                    tVal16 = tValA01[6];
                }
                tValA01[7] = (short)(string.Empty + UDB.UDB06Buki.HFai[tVal07]).Length;
                tValA02[7] = (short)UDB.UDB06Buki.HFai[tVal07];
                if (tVal16 < tValA01[7]){
                    tVal16 = tValA01[7];
                }
                tValA01[8] = (short)(string.Empty + UDB.UDB06Buki.HSpp[tVal07]).Length;
                tValA02[8] = (short)UDB.UDB06Buki.HSpp[tVal07];
                if (tVal16 < tValA01[8]){
                    tVal16 = tValA01[8];
                }
                tValA01[9] = (short)(string.Empty + UDB.UDB06Buki.HMen[tVal07]).Length;
                tValA02[9] = (short)UDB.UDB06Buki.HMen[tVal07];
                if (tVal16 < tValA01[9]){
                    tVal16 = tValA01[9];
                }
                tValA01[10] = (short)(string.Empty + UDB.UDB06Buki.HLuc[tVal07]).Length;
                tValA02[10] = (short)UDB.UDB06Buki.HLuc[tVal07];
                if (tVal16 < tValA01[10]){
                    tVal16 = tValA01[10];
                }
                // Entries 11 to 25 are the attack attributes, in the same order as the rows
                // Gui613iZok to Gui627iZok written below.
                tValA01[11] = (short)(string.Empty + UDB.UDB06Buki.AtMana[tVal07]).Length;
                tValA02[11] = (short)UDB.UDB06Buki.AtMana[tVal07];
                if (tVal16 < tValA01[11]){
                    tVal16 = tValA01[11];
                }
                tValA01[12] = (short)(string.Empty + UDB.UDB06Buki.AtHi[tVal07]).Length;
                tValA02[12] = (short)UDB.UDB06Buki.AtHi[tVal07];
                if (tVal16 < tValA01[12]){
                    tVal16 = tValA01[12];
                }
                tValA01[13] = (short)(string.Empty + UDB.UDB06Buki.AtKori[tVal07]).Length;
                tValA02[13] = (short)UDB.UDB06Buki.AtKori[tVal07];
                if (tVal16 < tValA01[13]){
                    tVal16 = tValA01[13];
                }
                tValA01[14] = (short)(string.Empty + UDB.UDB06Buki.AtKaze[tVal07]).Length;
                tValA02[14] = (short)UDB.UDB06Buki.AtKaze[tVal07];
                if (tVal16 < tValA01[14]){
                    tVal16 = tValA01[14];
                }
                tValA01[15] = (short)(string.Empty + UDB.UDB06Buki.AtDen[tVal07]).Length;
                tValA02[15] = (short)UDB.UDB06Buki.AtDen[tVal07];
                if (tVal16 < tValA01[15]){
                    tVal16 = tValA01[15];
                }
                tValA01[16] = (short)(string.Empty + UDB.UDB06Buki.AtTi[tVal07]).Length;
                tValA02[16] = (short)UDB.UDB06Buki.AtTi[tVal07];
                if (tVal16 < tValA01[16]){
                    tVal16 = tValA01[16];
                }
                tValA01[17] = (short)(string.Empty + UDB.UDB06Buki.AtSei[tVal07]).Length;
                tValA02[17] = (short)UDB.UDB06Buki.AtSei[tVal07];
                if (tVal16 < tValA01[17]){
                    tVal16 = tValA01[17];
                }
                tValA01[18] = (short)(string.Empty + UDB.UDB06Buki.AtYami[tVal07]).Length;
                tValA02[18] = (short)UDB.UDB06Buki.AtYami[tVal07];
                if (tVal16 < tValA01[18]){
                    tVal16 = tValA01[18];
                }
                tValA01[19] = (short)(string.Empty + UDB.UDB06Buki.AtSuim[tVal07]).Length;
                tValA02[19] = (short)UDB.UDB06Buki.AtSuim[tVal07];
                if (tVal16 < tValA01[19]){
                    tVal16 = tValA01[19];
                }
                tValA01[20] = (short)(string.Empty + UDB.UDB06Buki.AtTinm[tVal07]).Length;
                tValA02[20] = (short)UDB.UDB06Buki.AtTinm[tVal07];
                if (tVal16 < tValA01[20]){
                    tVal16 = tValA01[20];
                }
                tValA01[21] = (short)(string.Empty + UDB.UDB06Buki.AtKyof[tVal07]).Length;
                tValA02[21] = (short)UDB.UDB06Buki.AtKyof[tVal07];
                if (tVal16 < tValA01[21]){
                    tVal16 = tValA01[21];
                }
                tValA01[22] = (short)(string.Empty + UDB.UDB06Buki.AtMoud[tVal07]).Length;
                tValA02[22] = (short)UDB.UDB06Buki.AtMoud[tVal07];
                if (tVal16 < tValA01[22]){
                    tVal16 = tValA01[22];
                }
                tValA01[23] = (short)(string.Empty + UDB.UDB06Buki.AtMahi[tVal07]).Length;
                tValA02[23] = (short)UDB.UDB06Buki.AtMahi[tVal07];
                if (tVal16 < tValA01[23]){
                    tVal16 = tValA01[23];
                }
                tValA01[24] = (short)(string.Empty + UDB.UDB06Buki.AtSeki[tVal07]).Length;
                tValA02[24] = (short)UDB.UDB06Buki.AtSeki[tVal07];
                if (tVal16 < tValA01[24]){
                    tVal16 = tValA01[24];
                }
                tValA01[25] = (short)(string.Empty + UDB.UDB06Buki.AtSoku[tVal07]).Length;
                tValA02[25] = (short)UDB.UDB06Buki.AtSoku[tVal07];
                if (tVal16 < tValA01[25]){
                    tVal16 = tValA01[25];
                }
            }
            // Carried and stored weapons add the record's Ad values to each base value, and
            // lengths are taken from the sums. Example: base HPow 3 with AdPow 10 stores 13 with
            // length 2.
            if (tVal02 >= 1 || tVal02 == -2){
                if (tVal02 >= 1){
                    tValA02[0] = (short)(UDB.UDB06Buki.HPow[tVal07] + CDB.CDB02SyojiItem.AdPow[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[0] = (short)(UDB.UDB06Buki.HPow[tVal07] + CDB.CDB12Souko.AdPow[tVal08]);
                }
                // The first sum sets tVal16 directly rather than by comparison. Every length is at
                // least 1, so the result matches starting from 0.
                tValA01[0] = (short)(string.Empty + tValA02[0]).Length;
                tVal16 = (short)(string.Empty + tValA02[0]).Length;
                if (tVal02 >= 1){
                    tValA02[1] = (short)(UDB.UDB06Buki.HDex[tVal07] + CDB.CDB02SyojiItem.AdDex[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[1] = (short)(UDB.UDB06Buki.HDex[tVal07] + CDB.CDB12Souko.AdDex[tVal08]);
                }
                tValA01[1] = (short)(string.Empty + tValA02[1]).Length;
                if (tVal16 < tValA01[1]){
                    tVal16 = tValA01[1];
                }
                if (tVal02 >= 1){
                    tValA02[2] = (short)(UDB.UDB06Buki.HQui[tVal07] + CDB.CDB02SyojiItem.AdQui[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[2] = (short)(UDB.UDB06Buki.HQui[tVal07] + CDB.CDB12Souko.AdQui[tVal08]);
                }
                tValA01[2] = (short)(string.Empty + tValA02[2]).Length;
                if (tVal16 < tValA01[2]){
                    tVal16 = tValA01[2];
                }
                if (tVal02 >= 1){
                    tValA02[3] = (short)(UDB.UDB06Buki.HDur[tVal07] + CDB.CDB02SyojiItem.AdDur[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[3] = (short)(UDB.UDB06Buki.HDur[tVal07] + CDB.CDB12Souko.AdDur[tVal08]);
                }
                tValA01[3] = (short)(string.Empty + tValA02[3]).Length;
                if (tVal16 < tValA01[3]){
                    tVal16 = tValA01[3];
                }
                if (tVal02 >= 1){
                    tValA02[4] = (short)(UDB.UDB06Buki.HVit[tVal07] + CDB.CDB02SyojiItem.AdVit[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[4] = (short)(UDB.UDB06Buki.HVit[tVal07] + CDB.CDB12Souko.AdVit[tVal08]);
                }
                tValA01[4] = (short)(string.Empty + tValA02[4]).Length;
                if (tVal16 < tValA01[4]){
                    tVal16 = tValA01[4];
                }
                if (tVal02 >= 1){
                    tValA02[5] = (short)(UDB.UDB06Buki.HInt[tVal07] + CDB.CDB02SyojiItem.AdInt[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[5] = (short)(UDB.UDB06Buki.HInt[tVal07] + CDB.CDB12Souko.AdInt[tVal08]);
                }
                tValA01[5] = (short)(string.Empty + tValA02[5]).Length;
                if (tVal16 < tValA01[5]){
                    tVal16 = tValA01[5];
                }
                if (tVal02 >= 1){
                    tValA02[6] = (short)(UDB.UDB06Buki.HMap[tVal07] + CDB.CDB02SyojiItem.AdMap[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[6] = (short)(UDB.UDB06Buki.HMap[tVal07] + CDB.CDB12Souko.AdMap[tVal08]);
                }
                tValA01[6] = (short)(string.Empty + tValA02[6]).Length;
                if (tVal16 < tValA01[6]){
                    tVal16 = tValA01[6];
                }
                if (tVal02 >= 1){
                    tValA02[7] = (short)(UDB.UDB06Buki.HFai[tVal07] + CDB.CDB02SyojiItem.AdFai[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[7] = (short)(UDB.UDB06Buki.HFai[tVal07] + CDB.CDB12Souko.AdFai[tVal08]);
                }
                tValA01[7] = (short)(string.Empty + tValA02[7]).Length;
                if (tVal16 < tValA01[7]){
                    tVal16 = tValA01[7];
                }
                if (tVal02 >= 1){
                    tValA02[8] = (short)(UDB.UDB06Buki.HSpp[tVal07] + CDB.CDB02SyojiItem.AdSpp[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[8] = (short)(UDB.UDB06Buki.HSpp[tVal07] + CDB.CDB12Souko.AdSpp[tVal08]);
                }
                tValA01[8] = (short)(string.Empty + tValA02[8]).Length;
                if (tVal16 < tValA01[8]){
                    tVal16 = tValA01[8];
                }
                if (tVal02 >= 1){
                    tValA02[9] = (short)(UDB.UDB06Buki.HMen[tVal07] + CDB.CDB02SyojiItem.AdMen[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[9] = (short)(UDB.UDB06Buki.HMen[tVal07] + CDB.CDB12Souko.AdMen[tVal08]);
                }
                tValA01[9] = (short)(string.Empty + tValA02[9]).Length;
                if (tVal16 < tValA01[9]){
                    tVal16 = tValA01[9];
                }
                if (tVal02 >= 1){
                    tValA02[10] = (short)(UDB.UDB06Buki.HLuc[tVal07] + CDB.CDB02SyojiItem.AdLuc[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[10] = (short)(UDB.UDB06Buki.HLuc[tVal07] + CDB.CDB12Souko.AdLuc[tVal08]);
                }
                tValA01[10] = (short)(string.Empty + tValA02[10]).Length;
                if (tVal16 < tValA01[10]){
                    tVal16 = tValA01[10];
                }
                if (tVal02 >= 1){
                    tValA02[11] = (short)(UDB.UDB06Buki.AtMana[tVal07] + CDB.CDB02SyojiItem.AdMana[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[11] = (short)(UDB.UDB06Buki.AtMana[tVal07] + CDB.CDB12Souko.AdMana[tVal08]);
                }
                tValA01[11] = (short)(string.Empty + tValA02[11]).Length;
                if (tVal16 < tValA01[11]){
                    tVal16 = tValA01[11];
                }
                if (tVal02 >= 1){
                    // Attack fields pair with differently named additions: AtHi with AdHono,
                    // AtKori with AdKoor, AtDen with AdKami, AtTi with AdDait, AtSei with AdSeik
                    // and AtMoud with AdDoku. Adding or reordering attributes must keep these
                    // pairs and the index order.
                    tValA02[12] = (short)(UDB.UDB06Buki.AtHi[tVal07] + CDB.CDB02SyojiItem.AdHono[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[12] = (short)(UDB.UDB06Buki.AtHi[tVal07] + CDB.CDB12Souko.AdHono[tVal08]);
                }
                tValA01[12] = (short)(string.Empty + tValA02[12]).Length;
                if (tVal16 < tValA01[12]){
                    tVal16 = tValA01[12];
                }
                if (tVal02 >= 1){
                    tValA02[13] = (short)(UDB.UDB06Buki.AtKori[tVal07] + CDB.CDB02SyojiItem.AdKoor[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[13] = (short)(UDB.UDB06Buki.AtKori[tVal07] + CDB.CDB12Souko.AdKoor[tVal08]);
                }
                tValA01[13] = (short)(string.Empty + tValA02[13]).Length;
                if (tVal16 < tValA01[13]){
                    tVal16 = tValA01[13];
                }
                if (tVal02 >= 1){
                    tValA02[14] = (short)(UDB.UDB06Buki.AtKaze[tVal07] + CDB.CDB02SyojiItem.AdKaze[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[14] = (short)(UDB.UDB06Buki.AtKaze[tVal07] + CDB.CDB12Souko.AdKaze[tVal08]);
                }
                tValA01[14] = (short)(string.Empty + tValA02[14]).Length;
                if (tVal16 < tValA01[14]){
                    tVal16 = tValA01[14];
                }
                if (tVal02 >= 1){
                    tValA02[15] = (short)(UDB.UDB06Buki.AtDen[tVal07] + CDB.CDB02SyojiItem.AdKami[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[15] = (short)(UDB.UDB06Buki.AtDen[tVal07] + CDB.CDB12Souko.AdKami[tVal08]);
                }
                tValA01[15] = (short)(string.Empty + tValA02[15]).Length;
                if (tVal16 < tValA01[15]){
                    tVal16 = tValA01[15];
                }
                if (tVal02 >= 1){
                    tValA02[16] = (short)(UDB.UDB06Buki.AtTi[tVal07] + CDB.CDB02SyojiItem.AdDait[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[16] = (short)(UDB.UDB06Buki.AtTi[tVal07] + CDB.CDB12Souko.AdDait[tVal08]);
                }
                tValA01[16] = (short)(string.Empty + tValA02[16]).Length;
                if (tVal16 < tValA01[16]){
                    tVal16 = tValA01[16];
                }
                if (tVal02 >= 1){
                    tValA02[17] = (short)(UDB.UDB06Buki.AtSei[tVal07] + CDB.CDB02SyojiItem.AdSeik[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[17] = (short)(UDB.UDB06Buki.AtSei[tVal07] + CDB.CDB12Souko.AdSeik[tVal08]);
                }
                tValA01[17] = (short)(string.Empty + tValA02[17]).Length;
                if (tVal16 < tValA01[17]){
                    tVal16 = tValA01[17];
                }
                if (tVal02 >= 1){
                    tValA02[18] = (short)(UDB.UDB06Buki.AtYami[tVal07] + CDB.CDB02SyojiItem.AdYami[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[18] = (short)(UDB.UDB06Buki.AtYami[tVal07] + CDB.CDB12Souko.AdYami[tVal08]);
                }
                tValA01[18] = (short)(string.Empty + tValA02[18]).Length;
                if (tVal16 < tValA01[18]){
                    tVal16 = tValA01[18];
                }
                if (tVal02 >= 1){
                    tValA02[19] = (short)(UDB.UDB06Buki.AtSuim[tVal07] + CDB.CDB02SyojiItem.AdSuim[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[19] = (short)(UDB.UDB06Buki.AtSuim[tVal07] + CDB.CDB12Souko.AdSuim[tVal08]);
                }
                tValA01[19] = (short)(string.Empty + tValA02[19]).Length;
                if (tVal16 < tValA01[19]){
                    tVal16 = tValA01[19];
                }
                if (tVal02 >= 1){
                    tValA02[20] = (short)(UDB.UDB06Buki.AtTinm[tVal07] + CDB.CDB02SyojiItem.AdTinm[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[20] = (short)(UDB.UDB06Buki.AtTinm[tVal07] + CDB.CDB12Souko.AdTinm[tVal08]);
                }
                tValA01[20] = (short)(string.Empty + tValA02[20]).Length;
                if (tVal16 < tValA01[20]){
                    tVal16 = tValA01[20];
                }
                if (tVal02 >= 1){
                    tValA02[21] = (short)(UDB.UDB06Buki.AtKyof[tVal07] + CDB.CDB02SyojiItem.AdKyof[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[21] = (short)(UDB.UDB06Buki.AtKyof[tVal07] + CDB.CDB12Souko.AdKyof[tVal08]);
                }
                tValA01[21] = (short)(string.Empty + tValA02[21]).Length;
                if (tVal16 < tValA01[21]){
                    tVal16 = tValA01[21];
                }
                if (tVal02 >= 1){
                    tValA02[22] = (short)(UDB.UDB06Buki.AtMoud[tVal07] + CDB.CDB02SyojiItem.AdDoku[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[22] = (short)(UDB.UDB06Buki.AtMoud[tVal07] + CDB.CDB12Souko.AdDoku[tVal08]);
                }
                tValA01[22] = (short)(string.Empty + tValA02[22]).Length;
                if (tVal16 < tValA01[22]){
                    tVal16 = tValA01[22];
                }
                if (tVal02 >= 1){
                    tValA02[23] = (short)(UDB.UDB06Buki.AtMahi[tVal07] + CDB.CDB02SyojiItem.AdMahi[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[23] = (short)(UDB.UDB06Buki.AtMahi[tVal07] + CDB.CDB12Souko.AdMahi[tVal08]);
                }
                tValA01[23] = (short)(string.Empty + tValA02[23]).Length;
                if (tVal16 < tValA01[23]){
                    tVal16 = tValA01[23];
                }
                if (tVal02 >= 1){
                    tValA02[24] = (short)(UDB.UDB06Buki.AtSeki[tVal07] + CDB.CDB02SyojiItem.AdSeki[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[24] = (short)(UDB.UDB06Buki.AtSeki[tVal07] + CDB.CDB12Souko.AdSeki[tVal08]);
                }
                tValA01[24] = (short)(string.Empty + tValA02[24]).Length;
                if (tVal16 < tValA01[24]){
                    tVal16 = tValA01[24];
                }
                if (tVal02 >= 1){
                    tValA02[25] = (short)(UDB.UDB06Buki.AtSoku[tVal07] + CDB.CDB02SyojiItem.AdSoku[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[25] = (short)(UDB.UDB06Buki.AtSoku[tVal07] + CDB.CDB12Souko.AdSoku[tVal08]);
                }
                tValA01[25] = (short)(string.Empty + tValA02[25]).Length;
                if (tVal16 < tValA01[25]){
                    tVal16 = tValA01[25];
                }
            }
            GameObject.Find("Gui601iParTitle").guiText.text = "－補正値－";
            if (tVal16 == tValA01[0]){
                tSetStr01 = "筋力　：" + tValA02[0];
            }
            if (tVal16 == tValA01[0]+1){
                tSetStr01 = "筋力　： " + tValA02[0];
            }
            if (tVal16 == tValA01[0]+2){
                tSetStr01 = "筋力　：  " + tValA02[0];
            }
            GameObject.Find("Gui602iPow").guiText.text = tSetStr01;
            if (tVal16 == tValA01[1]){
                tSetStr01 = "器用さ：" + tValA02[1];
            }
            if (tVal16 == tValA01[1]+1){
                tSetStr01 = "器用さ： " + tValA02[1];
            }
            if (tVal16 == tValA01[1]+2){
                tSetStr01 = "器用さ：  " + tValA02[1];
            }
            GameObject.Find("Gui603iDex").guiText.text = tSetStr01;
            if (tVal16 == tValA01[2]){
                tSetStr01 = "素早さ：" + tValA02[2];
            }
            if (tVal16 == tValA01[2]+1){
                tSetStr01 = "素早さ： " + tValA02[2];
            }
            if (tVal16 == tValA01[2]+2){
                tSetStr01 = "素早さ：  " + tValA02[2];
            }
            GameObject.Find("Gui604iQui").guiText.text = tSetStr01;
            if (tVal16 == tValA01[3]){
                tSetStr01 = "耐久力：" + tValA02[3];
            }
            if (tVal16 == tValA01[3]+1){
                tSetStr01 = "耐久力： " + tValA02[3];
            }
            if (tVal16 == tValA01[3]+2){
                tSetStr01 = "耐久力：  " + tValA02[3];
            }
            GameObject.Find("Gui605iDur").guiText.text = tSetStr01;
            if (tVal16 == tValA01[4]){
                tSetStr01 = "生命力：" + tValA02[4];
            }
            if (tVal16 == tValA01[4]+1){
                tSetStr01 = "生命力： " + tValA02[4];
            }
            if (tVal16 == tValA01[4]+2){
                tSetStr01 = "生命力：  " + tValA02[4];
            }
            GameObject.Find("Gui606iVit").guiText.text = tSetStr01;
            if (tVal16 == tValA01[5]){
                tSetStr01 = "知力　：" + tValA02[5];
            }
            if (tVal16 == tValA01[5]+1){
                tSetStr01 = "知力　： " + tValA02[5];
            }
            if (tVal16 == tValA01[5]+2){
                tSetStr01 = "知力　：  " + tValA02[5];
            }
            GameObject.Find("Gui607iInt").guiText.text = tSetStr01;
            if (tVal16 == tValA01[6]){
                tSetStr01 = "魔力　：" + tValA02[6];
            }
            if (tVal16 == tValA01[6]+1){
                tSetStr01 = "魔力　： " + tValA02[6];
            }
            if (tVal16 == tValA01[6]+2){
                tSetStr01 = "魔力　：  " + tValA02[6];
            }
            GameObject.Find("Gui608iMap").guiText.text = tSetStr01;
            if (tVal16 == tValA01[7]){
                tSetStr01 = "信仰心：" + tValA02[7];
            }
            if (tVal16 == tValA01[7]+1){
                tSetStr01 = "信仰心： " + tValA02[7];
            }
            if (tVal16 == tValA01[7]+2){
                tSetStr01 = "信仰心：  " + tValA02[7];
            }
            GameObject.Find("Gui609iFai").guiText.text = tSetStr01;
            if (tVal16 == tValA01[8]){
                tSetStr01 = "精霊力：" + tValA02[8];
            }
            if (tVal16 == tValA01[8]+1){
                tSetStr01 = "精霊力： " + tValA02[8];
            }
            if (tVal16 == tValA01[8]+2){
                tSetStr01 = "精霊力：  " + tValA02[8];
            }
            GameObject.Find("Gui610iSpp").guiText.text = tSetStr01;
            if (tVal16 == tValA01[9]){
                tSetStr01 = "精神力：" + tValA02[9];
            }
            if (tVal16 == tValA01[9]+1){
                tSetStr01 = "精神力： " + tValA02[9];
            }
            if (tVal16 == tValA01[9]+2){
                tSetStr01 = "精神力：  " + tValA02[9];
            }
            GameObject.Find("Gui611iMen").guiText.text = tSetStr01;
            if (tVal16 == tValA01[10]){
                tSetStr01 = "幸運　：" + tValA02[10];
            }
            if (tVal16 == tValA01[10]+1){
                tSetStr01 = "幸運　： " + tValA02[10];
            }
            if (tVal16 == tValA01[10]+2){
                tSetStr01 = "幸運　：  " + tValA02[10];
            }
            GameObject.Find("Gui612iLuc").guiText.text = tSetStr01;
            // Attribute rows continue at index 11 with the same alignment against the same tVal16,
            // so stats and attributes line up as one column.
            if (tVal16 == tValA01[11]){
                tSetStr01 = "マナ　：" + tValA02[11];
            }
            if (tVal16 == tValA01[11]+1){
                tSetStr01 = "マナ　： " + tValA02[11];
            }
            if (tVal16 == tValA01[11]+2){
                tSetStr01 = "マナ　：  " + tValA02[11];
            }
            GameObject.Find("Gui613iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[12]){
                tSetStr01 = "火　　：" + tValA02[12];
            }
            if (tVal16 == tValA01[12]+1){
                tSetStr01 = "火　　： " + tValA02[12];
            }
            if (tVal16 == tValA01[12]+2){
                tSetStr01 = "火　　：  " + tValA02[12];
            }
            GameObject.Find("Gui614iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[13]){
                tSetStr01 = "氷　　：" + tValA02[13];
            }
            if (tVal16 == tValA01[13]+1){
                tSetStr01 = "氷　　： " + tValA02[13];
            }
            if (tVal16 == tValA01[13]+2){
                tSetStr01 = "氷　　：  " + tValA02[13];
            }
            GameObject.Find("Gui615iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[14]){
                tSetStr01 = "風　　：" + tValA02[14];
            }
            if (tVal16 == tValA01[14]+1){
                tSetStr01 = "風　　： " + tValA02[14];
            }
            if (tVal16 == tValA01[14]+2){
                tSetStr01 = "風　　：  " + tValA02[14];
            }
            GameObject.Find("Gui616iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[15]){
                tSetStr01 = "雷　　：" + tValA02[15];
            }
            if (tVal16 == tValA01[15]+1){
                tSetStr01 = "雷　　： " + tValA02[15];
            }
            if (tVal16 == tValA01[15]+2){
                tSetStr01 = "雷　　：  " + tValA02[15];
            }
            GameObject.Find("Gui617iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[16]){
                tSetStr01 = "地　　：" + tValA02[16];
            }
            if (tVal16 == tValA01[16]+1){
                tSetStr01 = "地　　： " + tValA02[16];
            }
            if (tVal16 == tValA01[16]+2){
                tSetStr01 = "地　　：  " + tValA02[16];
            }
            GameObject.Find("Gui618iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[17]){
                tSetStr01 = "聖　　：" + tValA02[17];
            }
            if (tVal16 == tValA01[17]+1){
                tSetStr01 = "聖　　： " + tValA02[17];
            }
            if (tVal16 == tValA01[17]+2){
                tSetStr01 = "聖　　：  " + tValA02[17];
            }
            GameObject.Find("Gui619iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[18]){
                tSetStr01 = "闇　　：" + tValA02[18];
            }
            if (tVal16 == tValA01[18]+1){
                tSetStr01 = "闇　　： " + tValA02[18];
            }
            if (tVal16 == tValA01[18]+2){
                tSetStr01 = "闇　　：  " + tValA02[18];
            }
            GameObject.Find("Gui620iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[19]){
                tSetStr01 = "昏睡　：" + tValA02[19];
            }
            if (tVal16 == tValA01[19]+1){
                tSetStr01 = "昏睡　： " + tValA02[19];
            }
            if (tVal16 == tValA01[19]+2){
                tSetStr01 = "昏睡　：  " + tValA02[19];
            }
            GameObject.Find("Gui621iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[20]){
                tSetStr01 = "沈黙　：" + tValA02[20];
            }
            if (tVal16 == tValA01[20]+1){
                tSetStr01 = "沈黙　： " + tValA02[20];
            }
            if (tVal16 == tValA01[20]+2){
                tSetStr01 = "沈黙　：  " + tValA02[20];
            }
            GameObject.Find("Gui622iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[21]){
                tSetStr01 = "恐怖　：" + tValA02[21];
            }
            if (tVal16 == tValA01[21]+1){
                tSetStr01 = "恐怖　： " + tValA02[21];
            }
            if (tVal16 == tValA01[21]+2){
                tSetStr01 = "恐怖　：  " + tValA02[21];
            }
            GameObject.Find("Gui623iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[22]){
                tSetStr01 = "猛毒　：" + tValA02[22];
            }
            if (tVal16 == tValA01[22]+1){
                tSetStr01 = "猛毒　： " + tValA02[22];
            }
            if (tVal16 == tValA01[22]+2){
                tSetStr01 = "猛毒　：  " + tValA02[22];
            }
            GameObject.Find("Gui624iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[23]){
                tSetStr01 = "麻痺　：" + tValA02[23];
            }
            if (tVal16 == tValA01[23]+1){
                tSetStr01 = "麻痺　： " + tValA02[23];
            }
            if (tVal16 == tValA01[23]+2){
                tSetStr01 = "麻痺　：  " + tValA02[23];
            }
            GameObject.Find("Gui625iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[24]){
                tSetStr01 = "石化　：" + tValA02[24];
            }
            if (tVal16 == tValA01[24]+1){
                tSetStr01 = "石化　： " + tValA02[24];
            }
            if (tVal16 == tValA01[24]+2){
                tSetStr01 = "石化　：  " + tValA02[24];
            }
            GameObject.Find("Gui626iZok").guiText.text = tSetStr01;
            if (tVal16 == tValA01[25]){
                tSetStr01 = "即死　：" + tValA02[25];
            }
            if (tVal16 == tValA01[25]+1){
                tSetStr01 = "即死　： " + tValA02[25];
            }
            if (tVal16 == tValA01[25]+2){
                tSetStr01 = "即死　：  " + tValA02[25];
            }
            GameObject.Find("Gui627iZok").guiText.text = tSetStr01;
            // Damage row: the minimum is always the base DmgMin, and only the maximum adds the
            // record's Dageki for carried and stored weapons. Selector -1 uses the base maximum,
            // and tVal17 stays 0 for other selectors.
            short tVal17 = 0;
            if (tVal02 == -2){
                tVal17 = (short)(UDB.UDB06Buki.DmgMax[tVal07] + CDB.CDB12Souko.Dageki[tVal08]);
            }
            if (tVal02 == -1){
                tVal17 = (short)UDB.UDB06Buki.DmgMax[tVal07];
            }
            if (tVal02 >= 1){
                tVal17 = (short)(UDB.UDB06Buki.DmgMax[tVal07] + CDB.CDB02SyojiItem.Dageki[tVal08]);
            }
            tSetStr01 = "打撃力　：" + UDB.UDB06Buki.DmgMin[tVal07] + "～" + tVal17;
            // tStr03 is rebuilt from the two numbers, each padded to four characters. Example:
            // '3～12' gets three spaces for the one-digit minimum and two for the two-digit
            // maximum, five in all, before two full-width spaces.
            tVal10 = (short)(string.Empty + UDB.UDB06Buki.DmgMin[tVal07]).Length;
            if (tVal10 == 1){
                tStr03 = "   ";
            }
            if (tVal10 == 2){
                tStr03 = "  ";
            }
            if (tVal10 == 3){
                tStr03 = " ";
            }
            if (tVal10 == 4){
                tStr03 = string.Empty;
            }
            tVal10 = (short)(string.Empty + tVal17).Length;
            if (tVal10 == 1){
                tStr03 += "   ";
            }
            if (tVal10 == 2){
                tStr03 += "  ";
            }
            if (tVal10 == 3){
                tStr03 += " ";
            }
            if (tVal10 == 4){
                tStr03 += string.Empty;
            }
            GameObject.Find("Gui701iDgk").guiText.text = tSetStr01 + tStr03 + "　　";
            // Hit value: base Meityu plus the record's Meityu for carried and stored weapons.
            // Selectors 0 and -1 both show the base. Padded to four characters like the damage
            // numbers.
            short tVal18 = 0;
            if (tVal02 == 0){
                tVal18 = (short)UDB.UDB06Buki.Meityu[tVal07];
            }
            if (tVal02 == -2){
                tVal18 = (short)(UDB.UDB06Buki.Meityu[tVal07] + CDB.CDB12Souko.Meityu[tVal08]);
            }
            if (tVal02 == -1){
                tVal18 = (short)UDB.UDB06Buki.Meityu[tVal07];
            }
            if (tVal02 >= 1){
                tVal18 = (short)(UDB.UDB06Buki.Meityu[tVal07] + CDB.CDB02SyojiItem.Meityu[tVal08]);
            }
            tSetStr01 = "命中値　：" + tVal18;
            tVal10 = (short)(string.Empty + tVal18).Length;
            if (tVal10 == 1){
                tStr03 = "   ";
            }
            if (tVal10 == 2){
                tStr03 = "  ";
            }
            if (tVal10 == 3){
                tStr03 = " ";
            }
            if (tVal10 == 4){
                tStr03 = string.Empty;
            }
            GameObject.Find("Gui702iMei").guiText.text = tSetStr01 + tStr03 + "　　　　　";
            // Weapons have no evasion or defense, so both rows show dashes of a fixed width.
            GameObject.Find("Gui703iKai").guiText.text = "回避値　：───　　　　";
            GameObject.Find("Gui704iBou").guiText.text = "防護値　：───　　　　";
            // The price is followed by Ｇ and padded so one to eight digits fill eight characters,
            // then two full-width spaces. Example: 1500 has four digits and gets four spaces.
            tSetStr01 = "価格　　：" + UDB.UDB06Buki.Kakaku[tVal07] + "Ｇ";
            tVal10 = (short)(string.Empty + UDB.UDB06Buki.Kakaku[tVal07]).Length;
            if (tVal10 == 1){
                tStr03 = "       ";
            }
            if (tVal10 == 2){
                tStr03 = "      ";
            }
            if (tVal10 == 3){
                tStr03 = "     ";
            }
            if (tVal10 == 4){
                tStr03 = "    ";
            }
            if (tVal10 == 5){
                tStr03 = "   ";
            }
            if (tVal10 == 6){
                tStr03 = "  ";
            }
            if (tVal10 == 7){
                tStr03 = " ";
            }
            if (tVal10 == 8){
                tStr03 = string.Empty;
            }
            GameObject.Find("Gui705iKak").guiText.text = tSetStr01+tStr03+"　　";
            // The growth row starts empty, and a selector that is not -2, -1 or 1 and up leaves it
            // empty.
            tSetStr01 = string.Empty;
            tStr03 = string.Empty;
            // Stored weapons with rates shown: SeiMax is padded to three characters and the
            // SeiHson rate to three, followed by a full-width space. Example: SeiMax 5 and SeiHson
            // 30 give '成長回数：5（30％）' followed by three half-width spaces and one full-width space.
            if (tVal02 == -2){
                if (KDB.KDBRateSW == 1){
                    tVal10 = (short)(string.Empty + CDB.CDB12Souko.SeiMax[tVal08]).Length;
                    if (tVal10 == 1){
                        tStr03 = "  ";
                    }
                    if (tVal10 == 2){
                        tStr03 = " ";
                    }
                    tVal10 = (short)(string.Empty + UDB.UDB06Buki.SeiHson[tVal07]).Length;
                    if (tVal10 == 1){
                        tStr03 += "  　";
                    }
                    if (tVal10 == 2){
                        tStr03 += " 　";
                    }
                    if (tVal10 == 3){
                        tStr03 += "　";
                    }
                    tSetStr01 = tSetStr01 + "成長回数：" + CDB.CDB12Souko.SeiMax[tVal08];
                    tSetStr01 = tSetStr01 + "（" + UDB.UDB06Buki.SeiHson[tVal07] + "％）";
                    tSetStr01 += tStr03;
                }
                // With rates hidden, only the count shows, with fixed half-width padding and a
                // full-width space. One- and two-digit counts end at the same width.
                if (KDB.KDBRateSW == 0){
                    tVal10 = (short)(string.Empty + CDB.CDB12Souko.SeiMax[tVal08]).Length;
                    if (tVal10 == 1){
                        tSetStr01 = "成長回数：" + CDB.CDB12Souko.SeiMax[tVal08] + "           　";
                    }
                    if (tVal10 == 2){
                        tSetStr01 = "成長回数：" + CDB.CDB12Souko.SeiMax[tVal08] + "          　";
                    }
                }
            }
            if (tVal02 == -1){
                tSetStr01 = "成長回数：───　　　　";
            }
            // Carried weapons use the same layout from the CDB02SyojiItem record. The rates-shown
            // text gets one more half-width space at the end than the stored case.
            if (tVal02 >= 1){
                if (KDB.KDBRateSW == 1){
                    tVal10 = (short)(string.Empty + CDB.CDB02SyojiItem.SeiMax[tVal08]).Length;
                    if (tVal10 == 1){
                        tStr03 = "  ";
                    }
                    if (tVal10 == 2){
                        tStr03 = " ";
                    }
                    tVal10 = (short)(string.Empty + UDB.UDB06Buki.SeiHson[tVal07]).Length;
                    if (tVal10 == 1){
                        tStr03 += "  　";
                    }
                    if (tVal10 == 2){
                        tStr03 += " 　";
                    }
                    if (tVal10 == 3){
                        tStr03 += "　";
                    }
                    tSetStr01 = tSetStr01 + "成長回数：" + CDB.CDB02SyojiItem.SeiMax[tVal08];
                    tSetStr01 = tSetStr01 + "（" + UDB.UDB06Buki.SeiHson[tVal07] + "％）";
                    tSetStr01 = tSetStr01 + tStr03 + " ";
                }
                if (KDB.KDBRateSW == 0){
                    tVal10 = (short)(string.Empty + CDB.CDB02SyojiItem.SeiMax[tVal08]).Length;
                    if (tVal10 == 1){
                        tSetStr01 = "成長回数：" + CDB.CDB02SyojiItem.SeiMax[tVal08] + "           　";
                    }
                    if (tVal10 == 2){
                        tSetStr01 = "成長回数：" + CDB.CDB02SyojiItem.SeiMax[tVal08] + "          　";
                    }
                }
            }
            GameObject.Find("Gui706iSei").guiText.text = tSetStr01;
        }
        // Armor branch: the same name rules as weapons, but it reads UDB07Bougu, dashes the
        // weapon-only rows and shows resistances in the attribute rows. The ID must appear in
        // UDB07Bougu.ID, or indexing with -1 throws.
        if (tVal01 >= 3000 && tVal01 <= 3999){//防具
            tVal07 = (short)Array.IndexOf(UDB.UDB07Bougu.ID,tVal01);
            // Name, UseName marker and growth suffix follow the weapon rules, read from the
            // storage or carried record that tVal08 points to.
            if (tVal02 == -2){
                tSetStr01 = UDB.UDB07Bougu.KName[tVal07];
                tStr02 = string.Empty;
                if (CDB.CDB12Souko.UseName[tVal08] != null && CDB.CDB12Souko.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB12Souko.UseName[tVal08];
                    tStr02 = "＃";
                }
                if (CDB.CDB12Souko.SeiNow[tVal08] > 0){
                    tSetStr01 = tSetStr01 + "＋" + CDB.CDB12Souko.SeiNow[tVal08];
                }
                if (CDB.CDB12Souko.SeiNow[tVal08] < 0){
                    tSetStr01 += CDB.CDB12Souko.SeiNow[tVal08];
                }
            }
            if (tVal02 == -1){
                tSetStr01 = UDB.UDB07Bougu.KName[tVal07];
                tStr02 = string.Empty;
            }
            if (tVal02 >= 1){
                tSetStr01 = UDB.UDB07Bougu.KName[tVal07];
                tStr02 = string.Empty;
                if (CDB.CDB02SyojiItem.UseName[tVal08] != null && CDB.CDB02SyojiItem.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB02SyojiItem.UseName[tVal08];
                    tStr02 = "＃";
                }
                if (CDB.CDB02SyojiItem.SeiNow[tVal08] > 0){
                    tSetStr01 = tSetStr01 + "＋" + CDB.CDB02SyojiItem.SeiNow[tVal08];
                }
                if (CDB.CDB02SyojiItem.SeiNow[tVal08] < 0){
                    tSetStr01 += CDB.CDB02SyojiItem.SeiNow[tVal08];
                }
            }
            // The label inside the parentheses reads 防具 instead of 武器. It is then converted and
            // written like the weapon name.
            tSetStr01 = "【" + tSetStr01 + tStr02 + "】（防具・" + tStrA02[0] + "）";
            tSetStr01 = CMoji.HenMoji(tSetStr01);
            GameObject.Find("Gui001iName").guiText.text = tSetStr01;
            tSetStr01 = "装備部位：" + tStrA02[1];
            // Same eight-character cut as for weapons: the part name has three characters after
            // the five-character label.
            tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　　").Substring(0,8);
            GameObject.Find("Gui002iBui").guiText.text = tSetStr01;
            // Range, attack count and both rates apply only to weapons, so armor shows dashes in
            // those four rows.
            GameObject.Find("Gui003iSya").guiText.text = "射程距離：───";
            GameObject.Find("Gui004iCom").guiText.text = "攻撃回数：───";
            GameObject.Find("Gui005iKais").guiText.text = "会心率　：───";
            GameObject.Find("Gui006iHist").guiText.text = "必殺率　：───";
            // HP recovery uses the weapon format on UDB07Bougu.HPKaihf: a dash for 0, '+' for
            // positive values and the number's own sign for negative ones.
            if (UDB.UDB07Bougu.HPKaihf[tVal07] == 0){
                tSetStr01 = "ＨＰ回復：───";
            }
            if (UDB.UDB07Bougu.HPKaihf[tVal07] > 0){
                tVal10 = (short)(string.Empty + UDB.UDB07Bougu.HPKaihf[tVal07]).Length;
                if (tVal10 == 1){
                    tSetStr01 = "+" + UDB.UDB07Bougu.HPKaihf[tVal07] + "  ";
                }
                if (tVal10 == 2){
                    tSetStr01 = "+" + UDB.UDB07Bougu.HPKaihf[tVal07] + " ";
                }
                if (tVal10 == 3){
                    tSetStr01 = "+" + UDB.UDB07Bougu.HPKaihf[tVal07] + string.Empty;
                }
                tSetStr01 = "ＨＰ回復：" + tSetStr01 + "　";
            }
            if (UDB.UDB07Bougu.HPKaihf[tVal07] < 0){
                tVal10 = (short)(string.Empty + UDB.UDB07Bougu.HPKaihf[tVal07]).Length;
                if (tVal10 == 2){
                    tSetStr01 = UDB.UDB07Bougu.HPKaihf[tVal07] + "  ";
                }
                if (tVal10 == 3){
                    tSetStr01 = UDB.UDB07Bougu.HPKaihf[tVal07] + " ";
                }
                tSetStr01 = "ＨＰ回復：" + tSetStr01 + "　";
            }
            GameObject.Find("Gui007iHPup").guiText.text = tSetStr01;
            // The curse and identification rows repeat the weapon rules with UDB07Bougu fields.
            tSetStr01 = "呪縛　　：なし　";
            if (UDB.UDB07Bougu.Jubaku[tVal07] > 0){
                tSetStr01 = "呪縛　　：あり　";
            }
            GameObject.Find("Gui008iJubk").guiText.text = tSetStr01;
            tVal10 = (short)(string.Empty + UDB.UDB07Bougu.Sikibet[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 = UDB.UDB07Bougu.Sikibet[tVal07] + "   ";
            }
            if (tVal10 == 2){
                tSetStr01 = UDB.UDB07Bougu.Sikibet[tVal07] + "  ";
            }
            if (tVal10 == 3){
                tSetStr01 = UDB.UDB07Bougu.Sikibet[tVal07] + " ";
            }
            GameObject.Find("Gui009iSiki").guiText.text = "識別難度：" + tSetStr01 + "　";
            // The use effect repeats the weapon logic: the action name comes from UDB05Action,
            // with the same 21-character filler and the same Substring limit.
            tSetStr01 = "使用効果：──────────　　　　　　　　　　";
            tStr02 = string.Empty;
            tStr03 = string.Empty;
            if (UDB.UDB07Bougu.ActID[tVal07] != 0 && UDB.UDB07Bougu.ActID[tVal07] != -1){
                short ix02 = (short)Array.IndexOf(UDB.UDB05Action.ID,UDB.UDB07Bougu.ActID[tVal07]);
                if (KDB.KDBRateSW == 1){
                    tSetStr01 = "使用効果：" + UDB.UDB05Action.ActName[ix02] + "の効果（";
                }
                if (KDB.KDBRateSW == 0){
                    tSetStr01 = "使用効果：" + UDB.UDB05Action.ActName[ix02] + "の効果　";
                }
                tSetStr01 = CMoji.HenMoji(tSetStr01);
                tVal10 = (short)tSetStr01.Length;
                tStr03 = "　　　　　　　　　　　　　　　　　　　　　".Substring(0,21 - tVal10);
                tVal10 = (short)(string.Empty + UDB.UDB07Bougu.ActHson[tVal07]).Length;
                if (tVal10 == 1){
                    tStr02 = UDB.UDB07Bougu.ActHson[tVal07] + "％）   ";
                }
                if (tVal10 == 2){
                    tStr02 = UDB.UDB07Bougu.ActHson[tVal07] + "％）  ";
                }
                if (tVal10 == 3){
                    tStr02 = UDB.UDB07Bougu.ActHson[tVal07] + "％） ";
                }
                if (KDB.KDBRateSW == 0){
                    tStr02 = "　　　　";
                }
            }
            GameObject.Find("Gui010iUse").guiText.text = tSetStr01 + tStr02 + tStr03;
            tSetStr01 = "ＳＰ効果：──────────　　　　　　　　　　";
            tStr02 = string.Empty;
            tStr03 = string.Empty;
            // Armor SP text opens a parenthesis whatever KDBRateSW holds. With rates hidden, only
            // the percentage part becomes four full-width spaces. The filler rule is the same as
            // for weapons.
            if (UDB.UDB07Bougu.SP[tVal07] != 0 && UDB.UDB07Bougu.SP[tVal07] != -1){
                short ix03 = (short)UDB.UDB12Hojo.ID.Length;
                for (short ix04 = 0; ix04 < ix03; ++ix04){
                    if (UDB.UDB12Hojo.ID[ix04] == 5 && UDB.UDB12Hojo.IDa[ix04] == UDB.UDB07Bougu.SP[tVal07]){
                        tSetStr01 = "ＳＰ効果：" + UDB.UDB12Hojo.Name[ix04] + "（";
                        tSetStr01 = CMoji.HenMoji(tSetStr01);
                        tVal10 = (short)tSetStr01.Length;
                        tStr03 = "　　　　　　　　　　　　　　　　　　　　　".Substring(0,21 - tVal10);
                        tVal10 = (short)(string.Empty + UDB.UDB07Bougu.SPHson[tVal07]).Length;
                        if (tVal10 == 1){
                            tStr02 = UDB.UDB07Bougu.SPHson[tVal07] + "％）   ";
                        }
                        if (tVal10 == 2){
                            tStr02 = UDB.UDB07Bougu.SPHson[tVal07] + "％）  ";
                        }
                        if (tVal10 == 3){
                            tStr02 = UDB.UDB07Bougu.SPHson[tVal07] + "％） ";
                        }
                        if (KDB.KDBRateSW == 0){
                            tStr02 = "　　　　";
                        }
                        break;
                    }
                }
            }
            GameObject.Find("Gui011iSP").guiText.text = tSetStr01 + tStr02 + tStr03;
            tSetStr01 = "その他　：──────────　　　　　　　　　　";
            tStr02 = string.Empty;
            tStr03 = string.Empty;
            // Other effect: the first UDB12Hojo row with ID 6 and a matching IDa, padded or cut to
            // exactly 25 characters.
            if (UDB.UDB07Bougu.EtcID[tVal07] != 0 && UDB.UDB07Bougu.EtcID[tVal07] != -1){
                short ix03 = (short)UDB.UDB12Hojo.ID.Length;
                for (short ix04 = 0; ix04 < ix03; ++ix04){
                    if (UDB.UDB12Hojo.ID[ix04] == 6 && UDB.UDB12Hojo.IDa[ix04] == UDB.UDB07Bougu.EtcID[tVal07]){
                        tSetStr01 = "その他　：" + UDB.UDB12Hojo.Name[ix04];
                        tSetStr01 = CMoji.HenMoji(tSetStr01);
                        tSetStr01 = (tSetStr01 + "　　　　　　　　　　　　　　　　　　　　　　　　　").Substring(0,25);
                        break;
                    }
                }
            }
            GameObject.Find("Gui012iEtc").guiText.text = tSetStr01;
            // Requirement rows use the weapon alignment rules on UDB07Bougu Pow and Dex, and the
            // other nine rows show zero at the shared width.
            short tVal13 = (short)(string.Empty + UDB.UDB07Bougu.HtyPow[tVal07]).Length;
            short tVal14 = (short)(string.Empty + UDB.UDB07Bougu.HtyDex[tVal07]).Length;
            short tVal15 = 0;
            if (tVal13 > tVal14){
                tVal15 = tVal13;
            }
            if (tVal13 <= tVal14){
                tVal15 = tVal14;
            }
            if (tVal15 == tVal13){
                tSetStr01 = "筋力　：" + UDB.UDB07Bougu.HtyPow[tVal07];
            }
            if (tVal15 == tVal13+1){
                tSetStr01 = "筋力　： " + UDB.UDB07Bougu.HtyPow[tVal07];
            }
            if (tVal15 == tVal13+2){
                tSetStr01 = "筋力　：  " + UDB.UDB07Bougu.HtyPow[tVal07];
            }
            tVal10 = (short)(string.Empty + UDB.UDB07Bougu.HtyPow[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 += "  ";
            }
            if (tVal10 == 2){
                tSetStr01 += " ";
            }
            if (tVal10 == 3){
                tSetStr01 += string.Empty;
            }
            GameObject.Find("Gui102iPow").guiText.text = tSetStr01;
            if (tVal15 == tVal14){
                tSetStr01 = "器用さ：" + UDB.UDB07Bougu.HtyDex[tVal07];
            }
            if (tVal15 == tVal14+1){
                tSetStr01 = "器用さ： " + UDB.UDB07Bougu.HtyDex[tVal07];
            }
            if (tVal15 == tVal14+2){
                tSetStr01 = "器用さ：  " + UDB.UDB07Bougu.HtyDex[tVal07];
            }
            tVal10 = (short)(string.Empty + UDB.UDB07Bougu.HtyDex[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 += "  ";
            }
            if (tVal10 == 2){
                tSetStr01 += " ";
            }
            if (tVal10 == 3){
                tSetStr01 += string.Empty;
            }
            GameObject.Find("Gui103iDex").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "素早さ：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "素早さ： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "素早さ：0  ";
            }
            GameObject.Find("Gui104iQui").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "耐久力：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "耐久力： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "耐久力：0  ";
            }
            GameObject.Find("Gui105iDur").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "生命力：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "生命力： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "生命力：0  ";
            }
            GameObject.Find("Gui106iVit").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "知力　：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "知力　： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "知力　：0  ";
            }
            GameObject.Find("Gui107iInt").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "魔力　：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "魔力　： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "魔力　：0  ";
            }
            GameObject.Find("Gui108iMap").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "信仰心：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "信仰心： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "信仰心：0  ";
            }
            GameObject.Find("Gui109iFai").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "精霊力：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "精霊力： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "精霊力：0  ";
            }
            GameObject.Find("Gui110iSpp").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "精神力：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "精神力： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "精神力：0  ";
            }
            GameObject.Find("Gui111iMen").guiText.text = tSetStr01;
            if (tVal15 == 3){
                tSetStr01 = "幸運　：  0";
            }
            if (tVal15 == 2){
                tSetStr01 = "幸運　： 0 ";
            }
            if (tVal15 == 1){
                tSetStr01 = "幸運　：0  ";
            }
            GameObject.Find("Gui112iLuc").guiText.text = tSetStr01;
            // Class, sex, race and alignment colors follow the weapon rule on UDB07Bougu flags: 1
            // gives KDB.Iro[0], 0 gives KDB.Iro[1], and other values keep the previous color.
            GameObject.Find("Gui201iClsTitle").guiText.text = "－装備クラス－";
            if (UDB.UDB07Bougu.EWar[tVal07] == 1){
                GameObject.Find("Gui202iWar").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EWar[tVal07] == 0){
                GameObject.Find("Gui202iWar").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EMag[tVal07] == 1){
                GameObject.Find("Gui203iMag").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EMag[tVal07] == 0){
                GameObject.Find("Gui203iMag").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EPri[tVal07] == 1){
                GameObject.Find("Gui204iPri").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EPri[tVal07] == 0){
                GameObject.Find("Gui204iPri").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.ESha[tVal07] == 1){
                GameObject.Find("Gui205iSha").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.ESha[tVal07] == 0){
                GameObject.Find("Gui205iSha").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EThi[tVal07] == 1){
                GameObject.Find("Gui206iThi").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EThi[tVal07] == 0){
                GameObject.Find("Gui206iThi").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EArc[tVal07] == 1){
                GameObject.Find("Gui207iArc").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EArc[tVal07] == 0){
                GameObject.Find("Gui207iArc").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EMon[tVal07] == 1){
                GameObject.Find("Gui208iMon").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EMon[tVal07] == 0){
                GameObject.Find("Gui208iMon").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EBis[tVal07] == 1){
                GameObject.Find("Gui209iBis").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EBis[tVal07] == 0){
                GameObject.Find("Gui209iBis").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.ESag[tVal07] == 1){
                GameObject.Find("Gui210iSag").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.ESag[tVal07] == 0){
                GameObject.Find("Gui210iSag").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EFen[tVal07] == 1){
                GameObject.Find("Gui211iFen").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EFen[tVal07] == 0){
                GameObject.Find("Gui211iFen").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EPal[tVal07] == 1){
                GameObject.Find("Gui212iPal").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EPal[tVal07] == 0){
                GameObject.Find("Gui212iPal").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.ESam[tVal07] == 1){
                GameObject.Find("Gui213iSam").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.ESam[tVal07] == 0){
                GameObject.Find("Gui213iSam").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.ENin[tVal07] == 1){
                GameObject.Find("Gui214iNin").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.ENin[tVal07] == 0){
                GameObject.Find("Gui214iNin").guiText.material.color = KDB.Iro[1];
            }
            GameObject.Find("Gui301iSex").guiText.text = "－装備性別－";
            if (UDB.UDB07Bougu.EMale[tVal07] == 1){
                GameObject.Find("Gui302iMale").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EMale[tVal07] == 0){
                GameObject.Find("Gui302iMale").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EFemale[tVal07] == 1){
                GameObject.Find("Gui303iFemale").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EFemale[tVal07] == 0){
                GameObject.Find("Gui303iFemale").guiText.material.color = KDB.Iro[1];
            }
            GameObject.Find("Gui401iSzkTitle").guiText.text = "－装備種族－";
            if (UDB.UDB07Bougu.EHum[tVal07] == 1){
                GameObject.Find("Gui402iHum").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EHum[tVal07] == 0){
                GameObject.Find("Gui402iHum").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EElf[tVal07] == 1){
                GameObject.Find("Gui403iElf").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EElf[tVal07] == 0){
                GameObject.Find("Gui403iElf").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EHEl[tVal07] == 1){
                GameObject.Find("Gui404iHel").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EHEl[tVal07] == 0){
                GameObject.Find("Gui404iHel").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EDEl[tVal07] == 1){
                GameObject.Find("Gui405iDel").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EDEl[tVal07] == 0){
                GameObject.Find("Gui405iDel").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EDwf[tVal07] == 1){
                GameObject.Find("Gui406iDwf").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EDwf[tVal07] == 0){
                GameObject.Find("Gui406iDwf").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EGnm[tVal07] == 1){
                GameObject.Find("Gui407iGnm").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EGnm[tVal07] == 0){
                GameObject.Find("Gui407iGnm").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.ELil[tVal07] == 1){
                GameObject.Find("Gui408iLil").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.ELil[tVal07] == 0){
                GameObject.Find("Gui408iLil").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EWbt[tVal07] == 1){
                GameObject.Find("Gui409iWbt").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EWbt[tVal07] == 0){
                GameObject.Find("Gui409iWbt").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EFae[tVal07] == 1){
                GameObject.Find("Gui410iFae").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EFae[tVal07] == 0){
                GameObject.Find("Gui410iFae").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.ELmn[tVal07] == 1){
                GameObject.Find("Gui411iLmn").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.ELmn[tVal07] == 0){
                GameObject.Find("Gui411iLmn").guiText.material.color = KDB.Iro[1];
            }
            GameObject.Find("Gui501iAraTitle").guiText.text = "－装備性格－";
            if (UDB.UDB07Bougu.EGood[tVal07] == 1){
                GameObject.Find("Gui502iGod").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EGood[tVal07] == 0){
                GameObject.Find("Gui502iGod").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.ENeut[tVal07] == 1){
                GameObject.Find("Gui503iNut").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.ENeut[tVal07] == 0){
                GameObject.Find("Gui503iNut").guiText.material.color = KDB.Iro[1];
            }
            if (UDB.UDB07Bougu.EEvil[tVal07] == 1){
                GameObject.Find("Gui504iEvl").guiText.material.color = KDB.Iro[0];
            }
            if (UDB.UDB07Bougu.EEvil[tVal07] == 0){
                GameObject.Find("Gui504iEvl").guiText.material.color = KDB.Iro[1];
            }
            // Armor bonuses have eleven entries, the stats only. The attribute rows are filled
            // later from resistances, so these arrays are smaller than the weapon ones.
            short tVal16 = 0;
            short[] tValA01 = new short[11];
            short[] tValA02 = new short[11];
            if (tVal02 == -1){
                // Selector -1 seeds tVal16 from the first length instead of 0, which gives the
                // same maximum since lengths are at least 1.
                tVal16 = (short)(string.Empty + UDB.UDB07Bougu.HPow[tVal07]).Length;
                tValA01[0] = (short)(string.Empty + UDB.UDB07Bougu.HPow[tVal07]).Length;
                tValA02[0] = (short)UDB.UDB07Bougu.HPow[tVal07];
                tValA01[1] = (short)(string.Empty + UDB.UDB07Bougu.HDex[tVal07]).Length;
                tValA02[1] = (short)UDB.UDB07Bougu.HDex[tVal07];
                if (tVal16 < tValA01[1]){
                    tVal16 = tValA01[1];
                }
                tValA01[2] = (short)(string.Empty + UDB.UDB07Bougu.HQui[tVal07]).Length;
                tValA02[2] = (short)UDB.UDB07Bougu.HQui[tVal07];
                if (tVal16 < tValA01[2]){
                    tVal16 = tValA01[2];
                }
                tValA01[3] = (short)(string.Empty + UDB.UDB07Bougu.HDur[tVal07]).Length;
                tValA02[3] = (short)UDB.UDB07Bougu.HDur[tVal07];
                if (tVal16 < tValA01[3]){
                    tVal16 = tValA01[3];
                }
                tValA01[4] = (short)(string.Empty + UDB.UDB07Bougu.HVit[tVal07]).Length;
                tValA02[4] = (short)UDB.UDB07Bougu.HVit[tVal07];
                if (tVal16 < tValA01[4]){
                    tVal16 = tValA01[4];
                }
                tValA01[5] = (short)(string.Empty + UDB.UDB07Bougu.HInt[tVal07]).Length;
                tValA02[5] = (short)UDB.UDB07Bougu.HInt[tVal07];
                if (tVal16 < tValA01[5]){
                    tVal16 = tValA01[5];
                }
                tValA01[6] = (short)(string.Empty + UDB.UDB07Bougu.HMap[tVal07]).Length;
                tValA02[6] = (short)UDB.UDB07Bougu.HMap[tVal07];
                if (tVal16 < tValA01[6]){
                    tVal16 = tValA01[6];
                }
                tValA01[7] = (short)(string.Empty + UDB.UDB07Bougu.HFai[tVal07]).Length;
                tValA02[7] = (short)UDB.UDB07Bougu.HFai[tVal07];
                if (tVal16 < tValA01[7]){
                    tVal16 = tValA01[7];
                }
                tValA01[8] = (short)(string.Empty + UDB.UDB07Bougu.HSpp[tVal07]).Length;
                tValA02[8] = (short)UDB.UDB07Bougu.HSpp[tVal07];
                if (tVal16 < tValA01[8]){
                    tVal16 = tValA01[8];
                }
                tValA01[9] = (short)(string.Empty + UDB.UDB07Bougu.HMen[tVal07]).Length;
                tValA02[9] = (short)UDB.UDB07Bougu.HMen[tVal07];
                if (tVal16 < tValA01[9]){
                    tVal16 = tValA01[9];
                }
                tValA01[10] = (short)(string.Empty + UDB.UDB07Bougu.HLuc[tVal07]).Length;
                tValA02[10] = (short)UDB.UDB07Bougu.HLuc[tVal07];
                if (tVal16 < tValA01[10]){
                    tVal16 = tValA01[10];
                }
            }
            // Carried and stored armor add the record's Ad stat values to the base values, and the
            // lengths of the sums set tVal16.
            if (tVal02 >= 1 || tVal02 == -2){
                if (tVal02 >= 1){
                    tValA02[0] = (short)(UDB.UDB07Bougu.HPow[tVal07] + CDB.CDB02SyojiItem.AdPow[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[0] = (short)(UDB.UDB07Bougu.HPow[tVal07] + CDB.CDB12Souko.AdPow[tVal08]);
                }
                tValA01[0] = (short)(string.Empty + tValA02[0]).Length;
                tVal16 = (short)(string.Empty + tValA02[0]).Length;
                if (tVal02 >= 1){
                    tValA02[1] = (short)(UDB.UDB07Bougu.HDex[tVal07] + CDB.CDB02SyojiItem.AdDex[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[1] = (short)(UDB.UDB07Bougu.HDex[tVal07] + CDB.CDB12Souko.AdDex[tVal08]);
                }
                tValA01[1] = (short)(string.Empty + tValA02[1]).Length;
                if (tVal16 < tValA01[1]){
                    tVal16 = tValA01[1];
                }
                if (tVal02 >= 1){
                    tValA02[2] = (short)(UDB.UDB07Bougu.HQui[tVal07] + CDB.CDB02SyojiItem.AdQui[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[2] = (short)(UDB.UDB07Bougu.HQui[tVal07] + CDB.CDB12Souko.AdQui[tVal08]);
                }
                tValA01[2] = (short)(string.Empty + tValA02[2]).Length;
                if (tVal16 < tValA01[2]){
                    tVal16 = tValA01[2];
                }
                if (tVal02 >= 1){
                    tValA02[3] = (short)(UDB.UDB07Bougu.HDur[tVal07] + CDB.CDB02SyojiItem.AdDur[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[3] = (short)(UDB.UDB07Bougu.HDur[tVal07] + CDB.CDB12Souko.AdDur[tVal08]);
                }
                tValA01[3] = (short)(string.Empty + tValA02[3]).Length;
                if (tVal16 < tValA01[3]){
                    tVal16 = tValA01[3];
                }
                if (tVal02 >= 1){
                    tValA02[4] = (short)(UDB.UDB07Bougu.HVit[tVal07] + CDB.CDB02SyojiItem.AdVit[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[4] = (short)(UDB.UDB07Bougu.HVit[tVal07] + CDB.CDB12Souko.AdVit[tVal08]);
                }
                tValA01[4] = (short)(string.Empty + tValA02[4]).Length;
                if (tVal16 < tValA01[4]){
                    tVal16 = tValA01[4];
                }
                if (tVal02 >= 1){
                    tValA02[5] = (short)(UDB.UDB07Bougu.HInt[tVal07] + CDB.CDB02SyojiItem.AdInt[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[5] = (short)(UDB.UDB07Bougu.HInt[tVal07] + CDB.CDB12Souko.AdInt[tVal08]);
                }
                tValA01[5] = (short)(string.Empty + tValA02[5]).Length;
                if (tVal16 < tValA01[5]){
                    tVal16 = tValA01[5];
                }
                if (tVal02 >= 1){
                    tValA02[6] = (short)(UDB.UDB07Bougu.HMap[tVal07] + CDB.CDB02SyojiItem.AdMap[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[6] = (short)(UDB.UDB07Bougu.HMap[tVal07] + CDB.CDB12Souko.AdMap[tVal08]);
                }
                tValA01[6] = (short)(string.Empty + tValA02[6]).Length;
                if (tVal16 < tValA01[6]){
                    tVal16 = tValA01[6];
                }
                if (tVal02 >= 1){
                    tValA02[7] = (short)(UDB.UDB07Bougu.HFai[tVal07] + CDB.CDB02SyojiItem.AdFai[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[7] = (short)(UDB.UDB07Bougu.HFai[tVal07] + CDB.CDB12Souko.AdFai[tVal08]);
                }
                tValA01[7] = (short)(string.Empty + tValA02[7]).Length;
                if (tVal16 < tValA01[7]){
                    tVal16 = tValA01[7];
                }
                if (tVal02 >= 1){
                    tValA02[8] = (short)(UDB.UDB07Bougu.HSpp[tVal07] + CDB.CDB02SyojiItem.AdSpp[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[8] = (short)(UDB.UDB07Bougu.HSpp[tVal07] + CDB.CDB12Souko.AdSpp[tVal08]);
                }
                tValA01[8] = (short)(string.Empty + tValA02[8]).Length;
                if (tVal16 < tValA01[8]){
                    tVal16 = tValA01[8];
                }
                if (tVal02 >= 1){
                    tValA02[9] = (short)(UDB.UDB07Bougu.HMen[tVal07] + CDB.CDB02SyojiItem.AdMen[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[9] = (short)(UDB.UDB07Bougu.HMen[tVal07] + CDB.CDB12Souko.AdMen[tVal08]);
                }
                tValA01[9] = (short)(string.Empty + tValA02[9]).Length;
                if (tVal16 < tValA01[9]){
                    tVal16 = tValA01[9];
                }
                if (tVal02 >= 1){
                    tValA02[10] = (short)(UDB.UDB07Bougu.HLuc[tVal07] + CDB.CDB02SyojiItem.AdLuc[tVal08]);
                }
                if (tVal02 == -2){
                    tValA02[10] = (short)(UDB.UDB07Bougu.HLuc[tVal07] + CDB.CDB12Souko.AdLuc[tVal08]);
                }
                tValA01[10] = (short)(string.Empty + tValA02[10]).Length;
                if (tVal16 < tValA01[10]){
                    tVal16 = tValA01[10];
                }
            }
            // Full-width spaces around the heading keep its width level with the rows of its
            // block.
            GameObject.Find("Gui601iParTitle").guiText.text = "　－補正値－　";
            // Armor bonus rows build the number on its own: leading spaces align it to tVal16,
            // then trailing half-width spaces bring the field to four characters. Example: values
            // 5 and 12 give ' 5  ' and '12  '. The label and a full-width space are added around
            // it.
            if (tVal16 == tValA01[0]){
                tSetStr01 = string.Empty + tValA02[0];
            }
            if (tVal16 == tValA01[0]+1){
                tSetStr01 = " " + tValA02[0];
            }
            if (tVal16 == tValA01[0]+2){
                tSetStr01 = "  " + tValA02[0];
            }
            // This length includes the leading spaces just added, unlike the weapon requirement
            // rows, which pad by the bare digit count.
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui602iPow").guiText.text = "筋力　：" + tSetStr01 + "　";
            if (tVal16 == tValA01[1]){
                tSetStr01 = string.Empty + tValA02[1];
            }
            if (tVal16 == tValA01[1]+1){
                tSetStr01 = " " + tValA02[1];
            }
            if (tVal16 == tValA01[1]+2){
                tSetStr01 = "  " + tValA02[1];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui603iDex").guiText.text = "器用さ：" + tSetStr01 + "　";
            if (tVal16 == tValA01[2]){
                tSetStr01 = string.Empty + tValA02[2];
            }
            if (tVal16 == tValA01[2]+1){
                tSetStr01 = " " + tValA02[2];
            }
            if (tVal16 == tValA01[2]+2){
                tSetStr01 = "  " + tValA02[2];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui604iQui").guiText.text = "素早さ：" + tSetStr01 + "　";
            if (tVal16 == tValA01[3]){
                tSetStr01 = string.Empty + tValA02[3];
            }
            if (tVal16 == tValA01[3]+1){
                tSetStr01 = " " + tValA02[3];
            }
            if (tVal16 == tValA01[3]+2){
                tSetStr01 = "  " + tValA02[3];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui605iDur").guiText.text = "耐久力：" + tSetStr01 + "　";
            if (tVal16 == tValA01[4]){
                tSetStr01 = string.Empty + tValA02[4];
            }
            if (tVal16 == tValA01[4]+1){
                tSetStr01 = " " + tValA02[4];
            }
            if (tVal16 == tValA01[4]+2){
                tSetStr01 = "  " + tValA02[4];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui606iVit").guiText.text = "生命力：" + tSetStr01 + "　";
            if (tVal16 == tValA01[5]){
                tSetStr01 = string.Empty + tValA02[5];
            }
            if (tVal16 == tValA01[5]+1){
                tSetStr01 = " " + tValA02[5];
            }
            if (tVal16 == tValA01[5]+2){
                tSetStr01 = "  " + tValA02[5];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui607iInt").guiText.text = "知力　：" + tSetStr01 + "　";
            if (tVal16 == tValA01[6]){
                tSetStr01 = string.Empty + tValA02[6];
            }
            if (tVal16 == tValA01[6]+1){
                tSetStr01 = " " + tValA02[6];
            }
            if (tVal16 == tValA01[6]+2){
                tSetStr01 = "  " + tValA02[6];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui608iMap").guiText.text = "魔力　：" + tSetStr01 + "　";
            if (tVal16 == tValA01[7]){
                tSetStr01 = string.Empty + tValA02[7];
            }
            if (tVal16 == tValA01[7]+1){
                tSetStr01 = " " + tValA02[7];
            }
            if (tVal16 == tValA01[7]+2){
                tSetStr01 = "  " + tValA02[7];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui609iFai").guiText.text = "信仰心：" + tSetStr01 + "　";
            if (tVal16 == tValA01[8]){
                tSetStr01 = string.Empty + tValA02[8];
            }
            if (tVal16 == tValA01[8]+1){
                tSetStr01 = " " + tValA02[8];
            }
            if (tVal16 == tValA01[8]+2){
                tSetStr01 = "  " + tValA02[8];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui610iSpp").guiText.text = "精霊力：" + tSetStr01 + "　";
            if (tVal16 == tValA01[9]){
                tSetStr01 = string.Empty + tValA02[9];
            }
            if (tVal16 == tValA01[9]+1){
                tSetStr01 = " " + tValA02[9];
            }
            if (tVal16 == tValA01[9]+2){
                tSetStr01 = "  " + tValA02[9];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui611iMen").guiText.text = "精神力：" + tSetStr01 + "　";
            if (tVal16 == tValA01[10]){
                tSetStr01 = string.Empty + tValA02[10];
            }
            if (tVal16 == tValA01[10]+1){
                tSetStr01 = " " + tValA02[10];
            }
            if (tVal16 == tValA01[10]+2){
                tSetStr01 = "  " + tValA02[10];
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            GameObject.Find("Gui612iLuc").guiText.text = "幸運　：" + tSetStr01 + "　";
            // Resistances come from different places depending on the source. Shop items use the
            // base Re* values. Carried and stored items add the instance Ad* values to the base
            // Re* values.
            short[] tValA03 = new short[15];
            // Fifteen resistance values in the same order as the weapon attack attributes. Each Re
            // base field is paired with the same Ad addition the weapon branch uses, for example
            // ReHi with AdHono and ReDen with AdKami.
            if (tVal02 >= 1){
                tValA03[0] = (short)(UDB.UDB07Bougu.ReMana[tVal07] + CDB.CDB02SyojiItem.AdMana[tVal08]);
                tValA03[1] = (short)(UDB.UDB07Bougu.ReHi[tVal07] + CDB.CDB02SyojiItem.AdHono[tVal08]);
                tValA03[2] = (short)(UDB.UDB07Bougu.ReKori[tVal07] + CDB.CDB02SyojiItem.AdKoor[tVal08]);
                tValA03[3] = (short)(UDB.UDB07Bougu.ReKaze[tVal07] + CDB.CDB02SyojiItem.AdKaze[tVal08]);
                tValA03[4] = (short)(UDB.UDB07Bougu.ReDen[tVal07] + CDB.CDB02SyojiItem.AdKami[tVal08]);
                tValA03[5] = (short)(UDB.UDB07Bougu.ReTi[tVal07] + CDB.CDB02SyojiItem.AdDait[tVal08]);
                tValA03[6] = (short)(UDB.UDB07Bougu.ReSei[tVal07] + CDB.CDB02SyojiItem.AdSeik[tVal08]);
                tValA03[7] = (short)(UDB.UDB07Bougu.ReYami[tVal07] + CDB.CDB02SyojiItem.AdYami[tVal08]);
                tValA03[8] = (short)(UDB.UDB07Bougu.ReSuim[tVal07] + CDB.CDB02SyojiItem.AdSuim[tVal08]);
                tValA03[9] = (short)(UDB.UDB07Bougu.ReTinm[tVal07] + CDB.CDB02SyojiItem.AdTinm[tVal08]);
                tValA03[10] = (short)(UDB.UDB07Bougu.ReKyof[tVal07] + CDB.CDB02SyojiItem.AdKyof[tVal08]);
                tValA03[11] = (short)(UDB.UDB07Bougu.ReMoud[tVal07] + CDB.CDB02SyojiItem.AdDoku[tVal08]);
                tValA03[12] = (short)(UDB.UDB07Bougu.ReMahi[tVal07] + CDB.CDB02SyojiItem.AdMahi[tVal08]);
                tValA03[13] = (short)(UDB.UDB07Bougu.ReSeki[tVal07] + CDB.CDB02SyojiItem.AdSeki[tVal08]);
                tValA03[14] = (short)(UDB.UDB07Bougu.ReSoku[tVal07] + CDB.CDB02SyojiItem.AdSoku[tVal08]);
            }
            if (tVal02 == -1){
                tValA03[0] = (short)UDB.UDB07Bougu.ReMana[tVal07];
                tValA03[1] = (short)UDB.UDB07Bougu.ReHi[tVal07];
                tValA03[2] = (short)UDB.UDB07Bougu.ReKori[tVal07];
                tValA03[3] = (short)UDB.UDB07Bougu.ReKaze[tVal07];
                tValA03[4] = (short)UDB.UDB07Bougu.ReDen[tVal07];
                tValA03[5] = (short)UDB.UDB07Bougu.ReTi[tVal07];
                tValA03[6] = (short)UDB.UDB07Bougu.ReSei[tVal07];
                tValA03[7] = (short)UDB.UDB07Bougu.ReYami[tVal07];
                tValA03[8] = (short)UDB.UDB07Bougu.ReSuim[tVal07];
                tValA03[9] = (short)UDB.UDB07Bougu.ReTinm[tVal07];
                tValA03[10] = (short)UDB.UDB07Bougu.ReKyof[tVal07];
                tValA03[11] = (short)UDB.UDB07Bougu.ReMoud[tVal07];
                tValA03[12] = (short)UDB.UDB07Bougu.ReMahi[tVal07];
                tValA03[13] = (short)UDB.UDB07Bougu.ReSeki[tVal07];
                tValA03[14] = (short)UDB.UDB07Bougu.ReSoku[tVal07];
            }
            if (tVal02 == -2){
                tValA03[0] = (short)(UDB.UDB07Bougu.ReMana[tVal07] + CDB.CDB12Souko.AdMana[tVal08]);
                tValA03[1] = (short)(UDB.UDB07Bougu.ReHi[tVal07] + CDB.CDB12Souko.AdHono[tVal08]);
                tValA03[2] = (short)(UDB.UDB07Bougu.ReKori[tVal07] + CDB.CDB12Souko.AdKoor[tVal08]);
                tValA03[3] = (short)(UDB.UDB07Bougu.ReKaze[tVal07] + CDB.CDB12Souko.AdKaze[tVal08]);
                tValA03[4] = (short)(UDB.UDB07Bougu.ReDen[tVal07] + CDB.CDB12Souko.AdKami[tVal08]);
                tValA03[5] = (short)(UDB.UDB07Bougu.ReTi[tVal07] + CDB.CDB12Souko.AdDait[tVal08]);
                tValA03[6] = (short)(UDB.UDB07Bougu.ReSei[tVal07] + CDB.CDB12Souko.AdSeik[tVal08]);
                tValA03[7] = (short)(UDB.UDB07Bougu.ReYami[tVal07] + CDB.CDB12Souko.AdYami[tVal08]);
                tValA03[8] = (short)(UDB.UDB07Bougu.ReSuim[tVal07] + CDB.CDB12Souko.AdSuim[tVal08]);
                tValA03[9] = (short)(UDB.UDB07Bougu.ReTinm[tVal07] + CDB.CDB12Souko.AdTinm[tVal08]);
                tValA03[10] = (short)(UDB.UDB07Bougu.ReKyof[tVal07] + CDB.CDB12Souko.AdKyof[tVal08]);
                tValA03[11] = (short)(UDB.UDB07Bougu.ReMoud[tVal07] + CDB.CDB12Souko.AdDoku[tVal08]);
                tValA03[12] = (short)(UDB.UDB07Bougu.ReMahi[tVal07] + CDB.CDB12Souko.AdMahi[tVal08]);
                tValA03[13] = (short)(UDB.UDB07Bougu.ReSeki[tVal07] + CDB.CDB12Souko.AdSeki[tVal08]);
                tValA03[14] = (short)(UDB.UDB07Bougu.ReSoku[tVal07] + CDB.CDB12Souko.AdSoku[tVal08]);
            }
                // Each resistance row is the label plus the text from ZokuResist, converted with
                // CMoji.HenMoji and then padded or cut to exactly seven characters. The
                // four-character label leaves three for the value.
                tSetStr01 = "マナ　：" + this.ZokuResist(tValA03[0]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui613iZok").guiText.text = tSetStr01;
                tSetStr01 = "火　　：" + this.ZokuResist(tValA03[1]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui614iZok").guiText.text = tSetStr01;
                tSetStr01 = "氷　　：" + this.ZokuResist(tValA03[2]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui615iZok").guiText.text = tSetStr01;
                tSetStr01 = "風　　：" + this.ZokuResist(tValA03[3]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui616iZok").guiText.text = tSetStr01;
                tSetStr01 = "雷　　：" + this.ZokuResist(tValA03[4]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui617iZok").guiText.text = tSetStr01;
                tSetStr01 = "地　　：" + this.ZokuResist(tValA03[5]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui618iZok").guiText.text = tSetStr01;
                tSetStr01 = "聖　　：" + this.ZokuResist(tValA03[6]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui619iZok").guiText.text = tSetStr01;
                tSetStr01 = "闇　　：" + this.ZokuResist(tValA03[7]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui620iZok").guiText.text = tSetStr01;
                tSetStr01 = "昏睡　：" + this.ZokuResist(tValA03[8]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui621iZok").guiText.text = tSetStr01;
                tSetStr01 = "沈黙　：" + this.ZokuResist(tValA03[9]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui622iZok").guiText.text = tSetStr01;
                tSetStr01 = "恐怖　：" + this.ZokuResist(tValA03[10]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui623iZok").guiText.text = tSetStr01;
                tSetStr01 = "猛毒　：" + this.ZokuResist(tValA03[11]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui624iZok").guiText.text = tSetStr01;
                tSetStr01 = "麻痺　：" + this.ZokuResist(tValA03[12]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui625iZok").guiText.text = tSetStr01;
                tSetStr01 = "石化　：" + this.ZokuResist(tValA03[13]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui626iZok").guiText.text = tSetStr01;
                tSetStr01 = "即死　：" + this.ZokuResist(tValA03[14]);
                tSetStr01 = (CMoji.HenMoji(tSetStr01) + "　　　　　　　").Substring(0,7);
                GameObject.Find("Gui627iZok").guiText.text = tSetStr01;
            // Damage and hit apply only to weapons, so armor shows dashes there.
            GameObject.Find("Gui701iDgk").guiText.text = "打撃力　：───　　　　";
            GameObject.Find("Gui702iMei").guiText.text = "命中値　：───　　　　";
            // These locals exist only in this branch. Here tVal17 and tVal18 hold the digit
            // lengths of evasion and defense, not the damage and hit values the weapon branch
            // keeps under the same names.
            short tVal11 = 0;
            short tVal12 = 0;
            short tVal17 = 0;
            short tVal18 = 0;
            // Evasion and defense: base Kaihi and Bougo plus the record's additions for stored and
            // carried armor, and the base alone for selector -1.
            if (tVal02 == -2){
                tVal11 = (short)(UDB.UDB07Bougu.Kaihi[tVal07] + CDB.CDB12Souko.Kaihi[tVal08]);
                tVal12 = (short)(UDB.UDB07Bougu.Bougo[tVal07] + CDB.CDB12Souko.Bougo[tVal08]);
            }
            if (tVal02 == -1){
                tVal11 = (short)UDB.UDB07Bougu.Kaihi[tVal07];
                tVal12 = (short)UDB.UDB07Bougu.Bougo[tVal07];
            }
            if (tVal02 >= 1){
                tVal11 = (short)(UDB.UDB07Bougu.Kaihi[tVal07] + CDB.CDB02SyojiItem.Kaihi[tVal08]);
                tVal12 = (short)(UDB.UDB07Bougu.Bougo[tVal07] + CDB.CDB02SyojiItem.Bougo[tVal08]);
            }
            tVal17 = (short)(string.Empty + tVal11).Length;
            tVal18 = (short)(string.Empty + tVal12).Length;
            // Both numbers are pushed right to the longer length with up to two leading spaces,
            // then padded to four characters. Example: evasion 5 and defense 12 give ' 5  ' and
            // '12  ', so the two rows line up.
            if (tVal17 == tVal18){
                tSetStr01 = string.Empty + tVal11;
                tStr02 = string.Empty + tVal12;
            }
            if (tVal17 == tVal18+1){
                tSetStr01 = string.Empty + tVal11;
                tStr02 = " " + tVal12;
            }
            if (tVal17 == tVal18+2){
                tSetStr01 = string.Empty + tVal11;
                tStr02 = "  " + tVal12;
            }
            if (tVal17+1 == tVal18){
                tSetStr01 = " " + tVal11;
                tStr02 = string.Empty + tVal12;
            }
            if (tVal17+2 == tVal18){
                tSetStr01 = "  " + tVal11;
                tStr02 = string.Empty + tVal12;
            }
            tVal10 = (short)tSetStr01.Length;
            if (tVal10 == 1){
                tSetStr01 += "   ";
            }
            if (tVal10 == 2){
                tSetStr01 += "  ";
            }
            if (tVal10 == 3){
                tSetStr01 += " ";
            }
            tVal10 = (short)tStr02.Length;
            if (tVal10 == 1){
                tStr02 += "   ";
            }
            if (tVal10 == 2){
                tStr02 += "  ";
            }
            if (tVal10 == 3){
                tStr02 += " ";
            }
            GameObject.Find("Gui703iKai").guiText.text = "回避値　：" + tSetStr01 + "　　　　　";
            GameObject.Find("Gui704iBou").guiText.text = "防護値　：" + tStr02 + "　　　　　";
            // Price row with the same eight-character padding as weapons.
            tSetStr01 = "価格　　：" + UDB.UDB07Bougu.Kakaku[tVal07] + "Ｇ";
            tVal10 = (short)(string.Empty + UDB.UDB07Bougu.Kakaku[tVal07]).Length;
            if (tVal10 == 1){
                tStr03 = "       ";
            }
            if (tVal10 == 2){
                tStr03 = "      ";
            }
            if (tVal10 == 3){
                tStr03 = "     ";
            }
            if (tVal10 == 4){
                tStr03 = "    ";
            }
            if (tVal10 == 5){
                tStr03 = "   ";
            }
            if (tVal10 == 6){
                tStr03 = "  ";
            }
            if (tVal10 == 7){
                tStr03 = " ";
            }
            if (tVal10 == 8){
                tStr03 = string.Empty;
            }
            GameObject.Find("Gui705iKak").guiText.text = tSetStr01+tStr03+"　　";
            tSetStr01 = string.Empty;
            tStr03 = string.Empty;
            // Growth row follows the weapon layout, reading SeiMax from the record and SeiHson
            // from UDB07Bougu. It shows dashes for selector -1.
            if (tVal02 == -2){
                if (KDB.KDBRateSW == 1){
                    tVal10 = (short)(string.Empty + CDB.CDB12Souko.SeiMax[tVal08]).Length;
                    if (tVal10 == 1){
                        tStr03 = "  ";
                    }
                    if (tVal10 == 2){
                        tStr03 = " ";
                    }
                    tVal10 = (short)(string.Empty + UDB.UDB07Bougu.SeiHson[tVal07]).Length;
                    if (tVal10 == 1){
                        tStr03 += "  　";
                    }
                    if (tVal10 == 2){
                        tStr03 += " 　";
                    }
                    if (tVal10 == 3){
                        tStr03 += "　";
                    }
                    tSetStr01 = tSetStr01 + "成長回数：" + CDB.CDB12Souko.SeiMax[tVal08];
                    tSetStr01 = tSetStr01 + "（" + UDB.UDB07Bougu.SeiHson[tVal07] + "％）";
                    tSetStr01 += tStr03;
                }
                if (KDB.KDBRateSW == 0){
                    tVal10 = (short)(string.Empty + CDB.CDB12Souko.SeiMax[tVal08]).Length;
                    if (tVal10 == 1){
                        tSetStr01 = "成長回数：" + CDB.CDB12Souko.SeiMax[tVal08] + "           　";
                    }
                    if (tVal10 == 2){
                        tSetStr01 = "成長回数：" + CDB.CDB12Souko.SeiMax[tVal08] + "          　";
                    }
                }
            }
            if (tVal02 == -1){
                tSetStr01 = "成長回数：───　　　　";
            }
            if (tVal02 >= 1){
                if (KDB.KDBRateSW == 1){
                    tVal10 = (short)(string.Empty + CDB.CDB02SyojiItem.SeiMax[tVal08]).Length;
                    if (tVal10 == 1){
                        tStr03 = "  ";
                    }
                    if (tVal10 == 2){
                        tStr03 = " ";
                    }
                    tVal10 = (short)(string.Empty + UDB.UDB07Bougu.SeiHson[tVal07]).Length;
                    if (tVal10 == 1){
                        tStr03 += "  　";
                    }
                    if (tVal10 == 2){
                        tStr03 += " 　";
                    }
                    if (tVal10 == 3){
                        tStr03 += "　";
                    }
                    tSetStr01 = tSetStr01 + "成長回数：" + CDB.CDB02SyojiItem.SeiMax[tVal08];
                    tSetStr01 = tSetStr01 + "（" + UDB.UDB07Bougu.SeiHson[tVal07] + "％）";
                    tSetStr01 += tStr03;
                }
                if (KDB.KDBRateSW == 0){
                    tVal10 = (short)(string.Empty + CDB.CDB02SyojiItem.SeiMax[tVal08]).Length;
                    if (tVal10 == 1){
                        tSetStr01 = "成長回数：" + CDB.CDB02SyojiItem.SeiMax[tVal08] + "           　";
                    }
                    if (tVal10 == 2){
                        tSetStr01 = "成長回数：" + CDB.CDB02SyojiItem.SeiMax[tVal08] + "          　";
                    }
                }
            }
            GameObject.Find("Gui706iSei").guiText.text = tSetStr01;
        }
        // Material branch: only the name, identification difficulty and price come from
        // UDB08Sozai. Every other row gets fixed placeholder text, and every class, sex, race and
        // alignment entry gets the KDB.Iro[1] color.
        if (tVal01 >= 4000 && tVal01 <= 4999){//素材
            tVal07 = (short)Array.IndexOf(UDB.UDB08Sozai.ID,tVal01);
            // A set UseName replaces the base name with the ＃ marker added right after it. No
            // growth suffix is added, and the name row is not passed through CMoji.HenMoji.
            if (tVal02 == -2){
                tSetStr01 = UDB.UDB08Sozai.KName[tVal07];
                if (CDB.CDB12Souko.UseName[tVal08] != null && CDB.CDB12Souko.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB12Souko.UseName[tVal08] + "＃";
                }
            }
            if (tVal02 == -1){
                tSetStr01 = UDB.UDB08Sozai.KName[tVal07];
            }
            if (tVal02 >= 1){
                tSetStr01 = UDB.UDB08Sozai.KName[tVal07];
                if (CDB.CDB02SyojiItem.UseName[tVal08] != null && CDB.CDB02SyojiItem.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB02SyojiItem.UseName[tVal08] + "＃";
                }
            }
            // The label inside the parentheses reads 素材 plus category element 0. The equip-part
            // row is dashed, so element 1 is not needed here.
            tSetStr01 = "【" + tSetStr01 + "】（素材・" + tStrA02[0] + "）";
            GameObject.Find("Gui001iName").guiText.text = tSetStr01;
            GameObject.Find("Gui002iBui").guiText.text = "装備部位：───";
            GameObject.Find("Gui003iSya").guiText.text = "射程距離：───";
            GameObject.Find("Gui004iCom").guiText.text = "攻撃回数：───";
            GameObject.Find("Gui005iKais").guiText.text = "会心率　：───";
            GameObject.Find("Gui006iHist").guiText.text = "必殺率　：───";
            GameObject.Find("Gui007iHPup").guiText.text = "ＨＰ回復：───";
            GameObject.Find("Gui008iJubk").guiText.text = "呪縛　　：なし　";
            // Identification difficulty uses the same one- to three-digit padding as the equipment
            // branches.
            tVal10 = (short)(string.Empty + UDB.UDB08Sozai.Sikibet[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 = UDB.UDB08Sozai.Sikibet[tVal07] + "   ";
            }
            if (tVal10 == 2){
                tSetStr01 = UDB.UDB08Sozai.Sikibet[tVal07] + "  ";
            }
            if (tVal10 == 3){
                tSetStr01 = UDB.UDB08Sozai.Sikibet[tVal07] + " ";
            }
            GameObject.Find("Gui009iSiki").guiText.text = "識別難度：" + tSetStr01 + "　";
            GameObject.Find("Gui010iUse" ).guiText.text = "使用効果：──────────　　　　　　　　　　";
            GameObject.Find("Gui011iSP"  ).guiText.text = "ＳＰ効果：──────────　　　　　　　　　　";
            GameObject.Find("Gui012iEtc" ).guiText.text = "その他　：──────────　　　　　　　　　　";
            // Fixed zero rows put full-width spaces around the value instead of using the digit
            // alignment of equipment. Every row still has the same width.
            GameObject.Find("Gui102iPow").guiText.text = "　筋力　：0　";
            GameObject.Find("Gui103iDex").guiText.text = "　器用さ：0　";
            GameObject.Find("Gui104iQui").guiText.text = "　素早さ：0　";
            GameObject.Find("Gui105iDur").guiText.text = "　耐久力：0　";
            GameObject.Find("Gui106iVit").guiText.text = "　生命力：0　";
            GameObject.Find("Gui107iInt").guiText.text = "　知力　：0　";
            GameObject.Find("Gui108iMap").guiText.text = "　魔力　：0　";
            GameObject.Find("Gui109iFai").guiText.text = "　信仰心：0　";
            GameObject.Find("Gui110iSpp").guiText.text = "　精霊力：0　";
            GameObject.Find("Gui111iMen").guiText.text = "　精神力：0　";
            GameObject.Find("Gui112iLuc").guiText.text = "　幸運　：0　";
            GameObject.Find("Gui201iClsTitle").guiText.text = "－装備クラス－";
            GameObject.Find("Gui202iWar"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui203iMag"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui204iPri"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui205iSha"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui206iThi"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui207iArc"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui208iMon"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui209iBis"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui210iSag"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui211iFen"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui212iPal"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui213iSam"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui214iNin"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui301iSex" ).guiText.text = "－装備性別－";
            GameObject.Find("Gui302iMale").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui303iFemale").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui401iSzkTitle" ).guiText.text = "－装備種族－";
            GameObject.Find("Gui402iHum").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui403iElf").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui404iHel").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui405iDel").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui406iDwf").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui407iGnm").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui408iLil").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui409iWbt").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui410iFae").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui411iLmn").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui501iAraTitle" ).guiText.text = "－装備性格－";
            GameObject.Find("Gui502iGod").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui503iNut").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui504iEvl").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui601iParTitle"   ).guiText.text = "　－補正値－　";
            GameObject.Find("Gui602iPow"        ).guiText.text = "　筋力　：0 　";
            GameObject.Find("Gui603iDex"        ).guiText.text = "　器用さ：0 　";
            GameObject.Find("Gui604iQui"        ).guiText.text = "　素早さ：0 　";
            GameObject.Find("Gui605iDur"        ).guiText.text = "　耐久力：0 　";
            GameObject.Find("Gui606iVit"        ).guiText.text = "　生命力：0 　";
            GameObject.Find("Gui607iInt"        ).guiText.text = "　知力　：0 　";
            GameObject.Find("Gui608iMap"        ).guiText.text = "　魔力　：0 　";
            GameObject.Find("Gui609iFai"        ).guiText.text = "　信仰心：0 　";
            GameObject.Find("Gui610iSpp"        ).guiText.text = "　精霊力：0 　";
            GameObject.Find("Gui611iMen"        ).guiText.text = "　精神力：0 　";
            GameObject.Find("Gui612iLuc"        ).guiText.text = "　幸運　：0 　";
            GameObject.Find("Gui613iZok").guiText.text = "　マナ　：0 　";
            GameObject.Find("Gui614iZok"   ).guiText.text = "　火　　：0 　";
            GameObject.Find("Gui615iZok"   ).guiText.text = "　氷　　：0 　";
            GameObject.Find("Gui616iZok"   ).guiText.text = "　風　　：0 　";
            GameObject.Find("Gui617iZok"   ).guiText.text = "　雷　　：0 　";
            GameObject.Find("Gui618iZok"   ).guiText.text = "　地　　：0 　";
            GameObject.Find("Gui619iZok"   ).guiText.text = "　聖　　：0 　";
            GameObject.Find("Gui620iZok"   ).guiText.text = "　闇　　：0 　";
            GameObject.Find("Gui621iZok"   ).guiText.text = "　昏睡　：0 　";
            GameObject.Find("Gui622iZok"   ).guiText.text = "　沈黙　：0 　";
            GameObject.Find("Gui623iZok"   ).guiText.text = "　恐怖　：0 　";
            GameObject.Find("Gui624iZok"   ).guiText.text = "　猛毒　：0 　";
            GameObject.Find("Gui625iZok"   ).guiText.text = "　麻痺　：0 　";
            GameObject.Find("Gui626iZok"   ).guiText.text = "　石化　：0 　";
            GameObject.Find("Gui627iZok"   ).guiText.text = "　即死　：0 　";
            GameObject.Find("Gui701iDgk").guiText.text = "打撃力　：───　　　　";
            GameObject.Find("Gui702iMei").guiText.text = "命中値　：───　　　　";
            GameObject.Find("Gui703iKai").guiText.text = "回避値　：───　　　　";
            GameObject.Find("Gui704iBou").guiText.text = "防護値　：───　　　　";
            // The last bottom row uses the label 強化回数 with a dash here, instead of the 成長回数 label
            // of the equipment branches.
            GameObject.Find("Gui706iSei").guiText.text = "強化回数：───　　　　";
            // Price row with the same eight-character padding as every other branch.
            tSetStr01 = "価格　　：" + UDB.UDB08Sozai.Kakaku[tVal07] + "Ｇ";
            tVal10 = (short)(string.Empty + UDB.UDB08Sozai.Kakaku[tVal07]).Length;
            if (tVal10 == 1){
                tStr03 = "       ";
            }
            if (tVal10 == 2){
                tStr03 = "      ";
            }
            if (tVal10 == 3){
                tStr03 = "     ";
            }
            if (tVal10 == 4){
                tStr03 = "    ";
            }
            if (tVal10 == 5){
                tStr03 = "   ";
            }
            if (tVal10 == 6){
                tStr03 = "  ";
            }
            if (tVal10 == 7){
                tStr03 = " ";
            }
            if (tVal10 == 8){
                tStr03 = string.Empty;
            }
            GameObject.Find("Gui705iKak").guiText.text = tSetStr01+tStr03+"　　";
        }
        // Spellbook branch: the name and price come from UDB09Jumonsyo, the requirements from
        // UDB05Action, and the class entries that light up from the spellbook's ID range.
        if (tVal01 >= 5000 && tVal01 <= 5999){//呪文書
            tVal07 = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID,tVal01);
            // A set UseName replaces the base name and takes the ＃ marker directly, with no growth
            // suffix.
            if (tVal02 == -2){
                tSetStr01 = UDB.UDB09Jumonsyo.KName[tVal07];
                if (CDB.CDB12Souko.UseName[tVal08] != null && CDB.CDB12Souko.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB12Souko.UseName[tVal08] + "＃";
                }
            }
            if (tVal02 == -1){
                tSetStr01 = UDB.UDB09Jumonsyo.KName[tVal07];
            }
            if (tVal02 >= 1){
                tSetStr01 = UDB.UDB09Jumonsyo.KName[tVal07];
                if (CDB.CDB02SyojiItem.UseName[tVal08] != null && CDB.CDB02SyojiItem.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB02SyojiItem.UseName[tVal08] + "＃";
                }
            }
            // The category appears in the parentheses without a type prefix.
            tSetStr01 = "【" + tSetStr01 + "】（" + tStrA02[0] + "）";
            GameObject.Find("Gui001iName").guiText.text = tSetStr01;
            GameObject.Find("Gui002iBui").guiText.text = "装備部位：───";
            GameObject.Find("Gui003iSya").guiText.text = "射程距離：───";
            GameObject.Find("Gui004iCom").guiText.text = "攻撃回数：───";
            GameObject.Find("Gui005iKais").guiText.text = "会心率　：───";
            GameObject.Find("Gui006iHist").guiText.text = "必殺率　：───";
            GameObject.Find("Gui007iHPup").guiText.text = "ＨＰ回復：───";
            GameObject.Find("Gui008iJubk").guiText.text = "呪縛　　：なし　";
            tVal10 = (short)(string.Empty + UDB.UDB09Jumonsyo.Sikibet[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 = UDB.UDB09Jumonsyo.Sikibet[tVal07] + "   ";
            }
            if (tVal10 == 2){
                tSetStr01 = UDB.UDB09Jumonsyo.Sikibet[tVal07] + "  ";
            }
            if (tVal10 == 3){
                tSetStr01 = UDB.UDB09Jumonsyo.Sikibet[tVal07] + " ";
            }
            GameObject.Find("Gui009iSiki").guiText.text = "識別難度：" + tSetStr01 + "　";
            GameObject.Find("Gui010iUse" ).guiText.text = "使用効果：──────────　　　　　　　　　　";
            GameObject.Find("Gui011iSP"  ).guiText.text = "ＳＰ効果：──────────　　　　　　　　　　";
            GameObject.Find("Gui012iEtc" ).guiText.text = "その他　：──────────　　　　　　　　　　";
            // Requirements come from the UDB05Action row whose ItemID equals the spellbook's ID.
            // That row must exist, since a miss gives -1 and indexing with it throws.
            short ix02 = (short)Array.IndexOf(UDB.UDB05Action.ItemID,tVal01);
            short tVal13 = (short)(string.Empty + UDB.UDB05Action.HtyInt[ix02]).Length;
            short tVal14 = (short)(string.Empty + UDB.UDB05Action.HtyMap[ix02]).Length;
            short tVal15 = (short)(string.Empty + UDB.UDB05Action.HtyFai[ix02]).Length;
            short tVal16 = (short)(string.Empty + UDB.UDB05Action.HtySpp[ix02]).Length;
            short tVal17 = (short)(string.Empty + UDB.UDB05Action.HtyMen[ix02]).Length;
            short tVal18 = 0;
            if (tVal18 < tVal13){
                tVal18 = tVal13;
            }
            if (tVal18 < tVal14){
                tVal18 = tVal14;
            }
            if (tVal18 < tVal15){
                tVal18 = tVal15;
            }
            if (tVal18 < tVal16){
                tVal18 = tVal16;
            }
            if (tVal18 < tVal17){
                tVal18 = tVal17;
            }
            if (tVal18 == tVal13){
                tSetStr01 = "知力　：" + UDB.UDB05Action.HtyInt[ix02];
            }
            if (tVal18 == tVal13+1){
                tSetStr01 = "知力　： " + UDB.UDB05Action.HtyInt[ix02];
            }
            if (tVal18 == tVal13+2){
                tSetStr01 = "知力　：  " + UDB.UDB05Action.HtyInt[ix02];
            }
            tVal10 = (short)(string.Empty + UDB.UDB05Action.HtyInt[ix02]).Length;
            if (tVal10 == 1){
                tSetStr01 += "  ";
            }
            if (tVal10 == 2){
                tSetStr01 += " ";
            }
            if (tVal10 == 3){
                tSetStr01 += string.Empty;
            }
            GameObject.Find("Gui107iInt").guiText.text = tSetStr01;
            if (tVal18 == tVal14){
                tSetStr01 = "魔力　：" + UDB.UDB05Action.HtyMap[ix02];
            }
            if (tVal18 == tVal14+1){
                tSetStr01 = "魔力　： " + UDB.UDB05Action.HtyMap[ix02];
            }
            if (tVal18 == tVal14+2){
                tSetStr01 = "魔力　：  " + UDB.UDB05Action.HtyMap[ix02];
            }
            tVal10 = (short)(string.Empty + UDB.UDB05Action.HtyMap[ix02]).Length;
            if (tVal10 == 1){
                tSetStr01 += "  ";
            }
            if (tVal10 == 2){
                tSetStr01 += " ";
            }
            if (tVal10 == 3){
                tSetStr01 += string.Empty;
            }
            GameObject.Find("Gui108iMap").guiText.text = tSetStr01;
            if (tVal18 == tVal15){
                tSetStr01 = "信仰心：" + UDB.UDB05Action.HtyFai[ix02];
            }
            if (tVal18 == tVal15+1){
                tSetStr01 = "信仰心： " + UDB.UDB05Action.HtyFai[ix02];
            }
            if (tVal18 == tVal15+2){
                tSetStr01 = "信仰心：  " + UDB.UDB05Action.HtyFai[ix02];
            }
            tVal10 = (short)(string.Empty + UDB.UDB05Action.HtyFai[ix02]).Length;
            if (tVal10 == 1){
                tSetStr01 += "  ";
            }
            if (tVal10 == 2){
                tSetStr01 += " ";
            }
            if (tVal10 == 3){
                tSetStr01 += string.Empty;
            }
            GameObject.Find("Gui109iFai").guiText.text = tSetStr01;
            if (tVal18 == tVal16){
                tSetStr01 = "精霊力：" + UDB.UDB05Action.HtySpp[ix02];
            }
            if (tVal18 == tVal16+1){
                tSetStr01 = "精霊力： " + UDB.UDB05Action.HtySpp[ix02];
            }
            if (tVal18 == tVal16+2){
                tSetStr01 = "精霊力：  " + UDB.UDB05Action.HtySpp[ix02];
            }
            tVal10 = (short)(string.Empty + UDB.UDB05Action.HtySpp[ix02]).Length;
            if (tVal10 == 1){
                tSetStr01 += "  ";
            }
            if (tVal10 == 2){
                tSetStr01 += " ";
            }
            if (tVal10 == 3){
                tSetStr01 += string.Empty;
            }
            GameObject.Find("Gui110iSpp").guiText.text = tSetStr01;
            if (tVal18 == tVal17){
                tSetStr01 = "精神力：" + UDB.UDB05Action.HtyMen[ix02];
            }
            if (tVal18 == tVal17+1){
                tSetStr01 = "精神力： " + UDB.UDB05Action.HtyMen[ix02];
            }
            if (tVal18 == tVal17+2){
                tSetStr01 = "精神力：  " + UDB.UDB05Action.HtyMen[ix02];
            }
            tVal10 = (short)(string.Empty + UDB.UDB05Action.HtyMen[ix02]).Length;
            if (tVal10 == 1){
                tSetStr01 += "  ";
            }
            if (tVal10 == 2){
                tSetStr01 += " ";
            }
            if (tVal10 == 3){
                tSetStr01 += string.Empty;
            }
            GameObject.Find("Gui111iMen").guiText.text = tSetStr01;
            // The six requirements a spellbook does not read show zero, placed by the same width
            // so the column stays aligned. With width 3 each row ends in '  0'.
            if (tVal18 == 3){
                GameObject.Find("Gui102iPow").guiText.text = "筋力　：  0";
                GameObject.Find("Gui103iDex").guiText.text = "器用さ：  0";
                GameObject.Find("Gui104iQui").guiText.text = "素早さ：  0";
                GameObject.Find("Gui105iDur").guiText.text = "耐久力：  0";
                GameObject.Find("Gui106iVit").guiText.text = "生命力：  0";
                GameObject.Find("Gui112iLuc").guiText.text = "幸運　：  0";
            }
            if (tVal18 == 2){
                GameObject.Find("Gui102iPow").guiText.text = "筋力　： 0 ";
                GameObject.Find("Gui103iDex").guiText.text = "器用さ： 0 ";
                GameObject.Find("Gui104iQui").guiText.text = "素早さ： 0 ";
                GameObject.Find("Gui105iDur").guiText.text = "耐久力： 0 ";
                GameObject.Find("Gui106iVit").guiText.text = "生命力： 0 ";
                GameObject.Find("Gui112iLuc").guiText.text = "幸運　： 0 ";
            }
            if (tVal18 == 1){
                GameObject.Find("Gui102iPow").guiText.text = "筋力　：0  ";
                GameObject.Find("Gui103iDex").guiText.text = "器用さ：0  ";
                GameObject.Find("Gui104iQui").guiText.text = "素早さ：0  ";
                GameObject.Find("Gui105iDur").guiText.text = "耐久力：0  ";
                GameObject.Find("Gui106iVit").guiText.text = "生命力：0  ";
                GameObject.Find("Gui112iLuc").guiText.text = "幸運　：0  ";
            }
            // Headings switch from the 装備 labels to 修得 labels. Every class entry is first reset to
            // KDB.Iro[1], then the ID ranges light chosen ones with KDB.Iro[0].
            GameObject.Find("Gui201iClsTitle").guiText.text = "－修得クラス－";
            GameObject.Find("Gui202iWar"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui203iMag"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui204iPri"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui205iSha"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui206iThi"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui207iArc"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui208iMon"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui209iBis"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui210iSag"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui211iFen"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui212iPal"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui213iSam"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui214iNin"     ).guiText.material.color = KDB.Iro[1];
            // IDs 5001 to 5042, inclusive, light Gui203iMag, Gui209iBis, Gui210iSag and
            // Gui211iFen. The ID checked is the UDB09Jumonsyo row's own ID, which equals tVal01
            // after the lookup.
            if (UDB.UDB09Jumonsyo.ID[tVal07] >= 5001 && UDB.UDB09Jumonsyo.ID[tVal07] <= 5042){
                GameObject.Find("Gui203iMag").guiText.material.color = KDB.Iro[0];
                GameObject.Find("Gui209iBis").guiText.material.color = KDB.Iro[0];
                GameObject.Find("Gui210iSag").guiText.material.color = KDB.Iro[0];
                GameObject.Find("Gui211iFen").guiText.material.color = KDB.Iro[0];
            }
            // IDs 5043 to 5088 light Gui204iPri, Gui209iBis and Gui212iPal. Example: 5050 falls
            // here, so three entries are lit and the others keep KDB.Iro[1].
            if (UDB.UDB09Jumonsyo.ID[tVal07] >= 5043 && UDB.UDB09Jumonsyo.ID[tVal07] <= 5088){
                GameObject.Find("Gui204iPri").guiText.material.color = KDB.Iro[0];
                GameObject.Find("Gui209iBis").guiText.material.color = KDB.Iro[0];
                GameObject.Find("Gui212iPal").guiText.material.color = KDB.Iro[0];
            }
            // IDs 5089 to 5134 light Gui205iSha, Gui210iSag and Gui213iSam.
            if (UDB.UDB09Jumonsyo.ID[tVal07] >= 5089 && UDB.UDB09Jumonsyo.ID[tVal07] <= 5134){
                GameObject.Find("Gui205iSha").guiText.material.color = KDB.Iro[0];
                GameObject.Find("Gui210iSag").guiText.material.color = KDB.Iro[0];
                GameObject.Find("Gui213iSam").guiText.material.color = KDB.Iro[0];
            }
            // IDs 5135 to 5153 light Gui208iMon and Gui214iNin. IDs from 5154 to 5999 match no
            // range and leave every class entry in KDB.Iro[1].
            if (UDB.UDB09Jumonsyo.ID[tVal07] >= 5135 && UDB.UDB09Jumonsyo.ID[tVal07] <= 5153){
                GameObject.Find("Gui208iMon").guiText.material.color = KDB.Iro[0];
                GameObject.Find("Gui214iNin").guiText.material.color = KDB.Iro[0];
            }
            GameObject.Find("Gui301iSex").guiText.text = "－修得性別－";
            // For spellbooks, every sex, race and alignment entry gets KDB.Iro[0]. No per-book
            // flag is read.
            GameObject.Find("Gui302iMale").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui303iFemale").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui401iSzkTitle").guiText.text = "－修得種族－";
            GameObject.Find("Gui402iHum").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui403iElf").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui404iHel").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui405iDel").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui406iDwf").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui407iGnm").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui408iLil").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui409iWbt").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui410iFae").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui411iLmn").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui501iAraTitle").guiText.text = "－修得性格－";
            GameObject.Find("Gui502iGod").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui503iNut").guiText.material.color = KDB.Iro[0];
            GameObject.Find("Gui504iEvl").guiText.material.color = KDB.Iro[0];
            // Bonus and attribute rows show fixed zeros in the same full-width framing as
            // materials.
            GameObject.Find("Gui601iParTitle").guiText.text = "　－補正値－　";
            GameObject.Find("Gui602iPow").guiText.text = "　筋力　：0 　";
            GameObject.Find("Gui603iDex").guiText.text = "　器用さ：0 　";
            GameObject.Find("Gui604iQui").guiText.text = "　素早さ：0 　";
            GameObject.Find("Gui605iDur").guiText.text = "　耐久力：0 　";
            GameObject.Find("Gui606iVit").guiText.text = "　生命力：0 　";
            GameObject.Find("Gui607iInt").guiText.text = "　知力　：0 　";
            GameObject.Find("Gui608iMap").guiText.text = "　魔力　：0 　";
            GameObject.Find("Gui609iFai").guiText.text = "　信仰心：0 　";
            GameObject.Find("Gui610iSpp").guiText.text = "　精霊力：0 　";
            GameObject.Find("Gui611iMen").guiText.text = "　精神力：0 　";
            GameObject.Find("Gui612iLuc").guiText.text = "　幸運　：0 　";
            GameObject.Find("Gui613iZok").guiText.text = "　マナ　：0 　";
            GameObject.Find("Gui614iZok").guiText.text = "　火　　：0 　";
            GameObject.Find("Gui615iZok").guiText.text = "　氷　　：0 　";
            GameObject.Find("Gui616iZok").guiText.text = "　風　　：0 　";
            GameObject.Find("Gui617iZok").guiText.text = "　雷　　：0 　";
            GameObject.Find("Gui618iZok").guiText.text = "　地　　：0 　";
            GameObject.Find("Gui619iZok").guiText.text = "　聖　　：0 　";
            GameObject.Find("Gui620iZok").guiText.text = "　闇　　：0 　";
            GameObject.Find("Gui621iZok").guiText.text = "　昏睡　：0 　";
            GameObject.Find("Gui622iZok").guiText.text = "　沈黙　：0 　";
            GameObject.Find("Gui623iZok").guiText.text = "　恐怖　：0 　";
            GameObject.Find("Gui624iZok").guiText.text = "　猛毒　：0 　";
            GameObject.Find("Gui625iZok").guiText.text = "　麻痺　：0 　";
            GameObject.Find("Gui626iZok").guiText.text = "　石化　：0 　";
            GameObject.Find("Gui627iZok").guiText.text = "　即死　：0 　";
            GameObject.Find("Gui701iDgk").guiText.text = "打撃力　：───　　　　";
            GameObject.Find("Gui702iMei").guiText.text = "命中値　：───　　　　";
            GameObject.Find("Gui703iKai").guiText.text = "回避値　：───　　　　";
            GameObject.Find("Gui704iBou").guiText.text = "防護値　：───　　　　";
            GameObject.Find("Gui706iSei").guiText.text = "強化回数：───　　　　";
            // Price row with the same eight-character padding.
            tSetStr01 = "価格　　：" + UDB.UDB09Jumonsyo.Kakaku[tVal07] + "Ｇ";
            tVal10 = (short)(string.Empty + UDB.UDB09Jumonsyo.Kakaku[tVal07]).Length;
            if (tVal10 == 1){
                tStr03 = "       ";
            }
            if (tVal10 == 2){
                tStr03 = "      ";
            }
            if (tVal10 == 3){
                tStr03 = "     ";
            }
            if (tVal10 == 4){
                tStr03 = "    ";
            }
            if (tVal10 == 5){
                tStr03 = "   ";
            }
            if (tVal10 == 6){
                tStr03 = "  ";
            }
            if (tVal10 == 7){
                tStr03 = " ";
            }
            if (tVal10 == 8){
                tStr03 = string.Empty;
            }
            GameObject.Find("Gui705iKak").guiText.text = tSetStr01+tStr03+"　　";
        }
        // Other-item branch: the name, identification difficulty, use effect and price come from
        // UDB10Item. Every other row gets fixed placeholder text and the KDB.Iro[1] color.
        if (tVal01 >= 6000 && tVal01 <= 6999){//アイテム
            tVal07 = (short)Array.IndexOf(UDB.UDB10Item.ID,tVal01);
            // A set UseName replaces the base name with the ＃ marker and no growth suffix, the
            // same as materials and spellbooks.
            if (tVal02 == -2){
                tSetStr01 = UDB.UDB10Item.KName[tVal07];
                if (CDB.CDB12Souko.UseName[tVal08] != null && CDB.CDB12Souko.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB12Souko.UseName[tVal08] + "＃";
                }
            }
            if (tVal02 == -1){
                tSetStr01 = UDB.UDB10Item.KName[tVal07];
            }
            if (tVal02 >= 1){
                tSetStr01 = UDB.UDB10Item.KName[tVal07];
                if (CDB.CDB02SyojiItem.UseName[tVal08] != null && CDB.CDB02SyojiItem.UseName[tVal08] != string.Empty){
                    tSetStr01 = CDB.CDB02SyojiItem.UseName[tVal08] + "＃";
                }
            }
            tSetStr01 = "【" + tSetStr01 + "】（" + tStrA02[0] + "）";
            GameObject.Find("Gui001iName").guiText.text = tSetStr01;
            GameObject.Find("Gui002iBui").guiText.text = "装備部位：───";
            GameObject.Find("Gui003iSya").guiText.text = "射程距離：───";
            GameObject.Find("Gui004iCom").guiText.text = "攻撃回数：───";
            GameObject.Find("Gui005iKais").guiText.text = "会心率　：───";
            GameObject.Find("Gui006iHist").guiText.text = "必殺率　：───";
            GameObject.Find("Gui007iHPup").guiText.text = "ＨＰ回復：───";
            GameObject.Find("Gui008iJubk").guiText.text = "呪縛　　：なし　";
            tVal10 = (short)(string.Empty + UDB.UDB10Item.Sikibet[tVal07]).Length;
            if (tVal10 == 1){
                tSetStr01 = UDB.UDB10Item.Sikibet[tVal07] + "   ";
            }
            if (tVal10 == 2){
                tSetStr01 = UDB.UDB10Item.Sikibet[tVal07] + "  ";
            }
            if (tVal10 == 3){
                tSetStr01 = UDB.UDB10Item.Sikibet[tVal07] + " ";
            }
            GameObject.Find("Gui009iSiki").guiText.text = "識別難度：" + tSetStr01 + "　";
            // The use effect follows the weapon rule. The ID ranges do not overlap, so no other
            // branch has run in this call and tStr02 and tStr03 still hold their initial empty
            // strings. An item without an action therefore appends nothing to the default row.
            tSetStr01 = "使用効果：──────────　　　　　　　　　　";
            if (UDB.UDB10Item.ActID[tVal07] != 0 && UDB.UDB10Item.ActID[tVal07] != -1){
                short ix02 = (short)Array.IndexOf(UDB.UDB05Action.ID,UDB.UDB10Item.ActID[tVal07]);
                if (KDB.KDBRateSW == 1){
                    tSetStr01 = "使用効果：" + UDB.UDB05Action.ActName[ix02] + "の効果（";
                }
                if (KDB.KDBRateSW == 0){
                    tSetStr01 = "使用効果：" + UDB.UDB05Action.ActName[ix02] + "の効果　";
                }
                tSetStr01 = CMoji.HenMoji(tSetStr01);
                tVal10 = (short)tSetStr01.Length;
                // Same 21-character full-width filler as the equipment rows. The converted text
                // must stay within 21 characters, or Substring throws.
                tStr03 = "　　　　　　　　　　　　　　　　　　　　　".Substring(0,21 - tVal10);
                tVal10 = (short)(string.Empty + UDB.UDB10Item.ActHson[tVal07]).Length;
                if (tVal10 == 1){
                    tStr02 = UDB.UDB10Item.ActHson[tVal07] + "％）   ";
                }
                if (tVal10 == 2){
                    tStr02 = UDB.UDB10Item.ActHson[tVal07] + "％）  ";
                }
                if (tVal10 == 3){
                    tStr02 = UDB.UDB10Item.ActHson[tVal07] + "％） ";
                }
                if (KDB.KDBRateSW == 0){
                    tStr02 = "　　　　";
                }
            }
            GameObject.Find("Gui010iUse").guiText.text = tSetStr01 + tStr02 + tStr03;
            // Items have no SP or other effect row, so both show the dashed defaults.
            GameObject.Find("Gui011iSP"  ).guiText.text = "ＳＰ効果：──────────　　　　　　　　　　";
            GameObject.Find("Gui012iEtc" ).guiText.text = "その他　：──────────　　　　　　　　　　";
            GameObject.Find("Gui102iPow").guiText.text = "　筋力　：0 　";
            GameObject.Find("Gui103iDex").guiText.text = "　器用さ：0 　";
            GameObject.Find("Gui104iQui").guiText.text = "　素早さ：0 　";
            GameObject.Find("Gui105iDur").guiText.text = "　耐久力：0 　";
            GameObject.Find("Gui106iVit").guiText.text = "　生命力：0 　";
            GameObject.Find("Gui107iInt").guiText.text = "　知力　：0 　";
            GameObject.Find("Gui108iMap").guiText.text = "　魔力　：0 　";
            GameObject.Find("Gui109iFai").guiText.text = "　信仰心：0 　";
            GameObject.Find("Gui110iSpp").guiText.text = "　精霊力：0 　";
            GameObject.Find("Gui111iMen").guiText.text = "　精神力：0 　";
            GameObject.Find("Gui112iLuc").guiText.text = "　幸運　：0 　";
            GameObject.Find("Gui201iClsTitle").guiText.text = "－装備クラス－";
            GameObject.Find("Gui202iWar"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui203iMag"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui204iPri"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui205iSha"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui206iThi"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui207iArc"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui208iMon"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui209iBis"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui210iSag"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui211iFen"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui212iPal"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui213iSam"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui214iNin"     ).guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui301iSex" ).guiText.text = "－装備性別－";
            GameObject.Find("Gui302iMale").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui303iFemale").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui401iSzkTitle" ).guiText.text = "－装備種族－";
            GameObject.Find("Gui402iHum").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui403iElf").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui404iHel").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui405iDel").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui406iDwf").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui407iGnm").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui408iLil").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui409iWbt").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui410iFae").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui411iLmn").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui501iAraTitle" ).guiText.text = "－装備性格－";
            GameObject.Find("Gui502iGod").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui503iNut").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui504iEvl").guiText.material.color = KDB.Iro[1];
            GameObject.Find("Gui601iParTitle"   ).guiText.text = "　－補正値－　";
            GameObject.Find("Gui602iPow"        ).guiText.text = "　筋力　：0 　";
            GameObject.Find("Gui603iDex"        ).guiText.text = "　器用さ：0 　";
            GameObject.Find("Gui604iQui"        ).guiText.text = "　素早さ：0 　";
            GameObject.Find("Gui605iDur"        ).guiText.text = "　耐久力：0 　";
            GameObject.Find("Gui606iVit"        ).guiText.text = "　生命力：0 　";
            GameObject.Find("Gui607iInt"        ).guiText.text = "　知力　：0 　";
            GameObject.Find("Gui608iMap"        ).guiText.text = "　魔力　：0 　";
            GameObject.Find("Gui609iFai"        ).guiText.text = "　信仰心：0 　";
            GameObject.Find("Gui610iSpp"        ).guiText.text = "　精霊力：0 　";
            GameObject.Find("Gui611iMen"        ).guiText.text = "　精神力：0 　";
            GameObject.Find("Gui612iLuc"        ).guiText.text = "　幸運　：0 　";
            GameObject.Find("Gui613iZok").guiText.text = "　マナ　：0 　";
            GameObject.Find("Gui614iZok").guiText.text = "　火　　：0 　";
            GameObject.Find("Gui615iZok").guiText.text = "　氷　　：0 　";
            GameObject.Find("Gui616iZok").guiText.text = "　風　　：0 　";
            GameObject.Find("Gui617iZok").guiText.text = "　雷　　：0 　";
            GameObject.Find("Gui618iZok").guiText.text = "　地　　：0 　";
            GameObject.Find("Gui619iZok").guiText.text = "　聖　　：0 　";
            GameObject.Find("Gui620iZok").guiText.text = "　闇　　：0 　";
            GameObject.Find("Gui621iZok").guiText.text = "　昏睡　：0 　";
            GameObject.Find("Gui622iZok").guiText.text = "　沈黙　：0 　";
            GameObject.Find("Gui623iZok").guiText.text = "　恐怖　：0 　";
            GameObject.Find("Gui624iZok").guiText.text = "　猛毒　：0 　";
            GameObject.Find("Gui625iZok").guiText.text = "　麻痺　：0 　";
            GameObject.Find("Gui626iZok").guiText.text = "　石化　：0 　";
            GameObject.Find("Gui627iZok").guiText.text = "　即死　：0 　";
            GameObject.Find("Gui701iDgk").guiText.text = "打撃力　：───　　　　";
            GameObject.Find("Gui702iMei").guiText.text = "命中値　：───　　　　";
            GameObject.Find("Gui703iKai").guiText.text = "回避値　：───　　　　";
            GameObject.Find("Gui704iBou").guiText.text = "防護値　：───　　　　";
            GameObject.Find("Gui706iSei").guiText.text = "強化回数：───　　　　";
            // Price row with the same eight-character padding. It is the last row written for an
            // item.
            tSetStr01 = "価格　　：" + UDB.UDB10Item.Kakaku[tVal07] + "Ｇ";
            tVal10 = (short)(string.Empty + UDB.UDB10Item.Kakaku[tVal07]).Length;
            if (tVal10 == 1){
                tStr03 = "       ";
            }
            if (tVal10 == 2){
                tStr03 = "      ";
            }
            if (tVal10 == 3){
                tStr03 = "     ";
            }
            if (tVal10 == 4){
                tStr03 = "    ";
            }
            if (tVal10 == 5){
                tStr03 = "   ";
            }
            if (tVal10 == 6){
                tStr03 = "  ";
            }
            if (tVal10 == 7){
                tStr03 = " ";
            }
            if (tVal10 == 8){
                tStr03 = string.Empty;
            }
            GameObject.Find("Gui705iKak").guiText.text = tSetStr01+tStr03+"　　";
        }
    }
}
