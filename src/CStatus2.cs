/*
 * Drives a status screen and its convenience menus by moving, relayering, recoloring and retexting
 * named scene objects, with each helper branching on a small integer option code. The layout
 * helpers (ObjSet2, ObjSetAssist, ObjVisible, ObjTextUpdAssist) set panels, cursors and GUIText
 * items for one menu state per code, and MagicCursorPos and SoubiCursorNew place cursors on fixed
 * grids. The remaining methods read and write the static tables CDB, UDB and KDB: they delete a
 * character, clear a learned spell, gray out unusable rows, tint frames by status and build a
 * resurrection message in UDB.wkArea.wkAreaStr[0], which StrHensyu26 can then pad for centering.
 * Almost every object is looked up by name with GameObject.Find, which returns null for a missing
 * name, so each branch needs its named objects present in the scene or it throws a
 * NullReferenceException.
 */
using UnityEngine;
using System;

/// <summary>
/// Holds no per-instance state apart from the read-only layout vectors below. Every method is
/// private and works only through scene objects and the static tables, so calls can come in any
/// order as long as the scene matches each branch.
/// </summary>
public class CStatus2 : MonoBehaviour {

	// *** アイテム説明用の位置データ ***
	private Vector2 Gtp11Pr3 = new Vector2(630, 548);
	/// <summary>
	/// Right-hand column of seven description rows used by ObjSet2 code 31. x is fixed at 630 and y
	/// steps down by 80 from 548 to 148, then by 85 to 63 for the seventh row.
	/// </summary>
	private Vector2 Gtp12Pr3 = new Vector2(630, 468);
	private Vector2 Gtp13Pr3 = new Vector2(630, 388);
	private Vector2 Gtp14Pr3 = new Vector2(630, 308);
	private Vector2 Gtp15Pr3 = new Vector2(630, 228);
	private Vector2 Gtp16Pr3 = new Vector2(630, 148);
	private Vector2 Gtp17Pr3 = new Vector2(630,  63);
	
	/// <summary>
	/// Same seven-row column as the Pr3 set but at x 330, used by ObjSet2 code 32. The y values
	/// match the Pr3 set row for row, so rows Gui11B..Gui17B line up at the same heights in either
	/// column.
	/// </summary>
	private Vector2 Gtp11Pl3 = new Vector2(330, 548);
	private Vector2 Gtp12Pl3 = new Vector2(330, 468);
	private Vector2 Gtp13Pl3 = new Vector2(330, 388);
	private Vector2 Gtp14Pl3 = new Vector2(330, 308);
	private Vector2 Gtp15Pl3 = new Vector2(330, 228);
	private Vector2 Gtp16Pl3 = new Vector2(330, 148);
	private Vector2 Gtp17Pl3 = new Vector2(330,  63);
	
	/// <summary>
	/// Positions for the eight GWp0nB texts of the warp panel (ObjSet2 code 33). Odd entries form a
	/// left column at x 345 and even entries a right column at x 615 for y 438, 358 and 278. The
	/// fourth pair sits closer in, at 385 and 575 and y 198.
	/// </summary>
	private Vector2 GWarp1  = new Vector2(345, 438);
	private Vector2 GWarp2  = new Vector2(615, 438);
	private Vector2 GWarp3  = new Vector2(345, 358);
	private Vector2 GWarp4  = new Vector2(615, 358);
	private Vector2 GWarp5  = new Vector2(345, 278);
	private Vector2 GWarp6  = new Vector2(615, 278);
	private Vector2 GWarp7  = new Vector2(385, 198);
	private Vector2 GWarp8  = new Vector2(575, 198);

	/// <summary>
	/// Centre column at x 480 for the three GWpTnB distance texts that WarpTextSet fills. The y
	/// values 438, 358 and 278 match the first three GWarp rows, so each distance text sits between
	/// a left/right pair.
	/// </summary>
	private Vector2 GWarT1 = new Vector2(480, 438);
	private Vector2 GWarT2 = new Vector2(480, 358);
	private Vector2 GWarT3 = new Vector2(480, 278);

	//=====================================================
	// ステータス表示の初期セット処理(ObjSet2)
	//=====================================================
	private void ObjSet2(short OptSW) {

		// Code 31 places description rows Gui11B..Gui17B in the right-hand column through
		// CPositionSet.GUItextPositionSetTantai, code 32 in the left-hand column, and code 33
		// opens the warp panel. Any other code changes nothing.
		if (OptSW == 31){
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui11B"), Gtp11Pr3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui12B"), Gtp12Pr3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui13B"), Gtp13Pr3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui14B"), Gtp14Pr3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui15B"), Gtp15Pr3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui16B"), Gtp16Pr3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui17B"), Gtp17Pr3);
		}
		if (OptSW == 32){
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui11B"), Gtp11Pl3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui12B"), Gtp12Pl3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui13B"), Gtp13Pl3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui14B"), Gtp14Pl3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui15B"), Gtp15Pl3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui16B"), Gtp16Pl3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui17B"), Gtp17Pl3);
		}
		if (OptSW == 33){
			// The warp panel objects are brought forward to negative z (-210 to -220) and moved to
			// layer 10 before their texts are placed. ObjVisible code 26 undoes this by sending
			// them back to z 100 and layer 0.
			GameObject.Find("MgcWarpCube").transform.position = new Vector3(0f, 40f , -211);
			GameObject.Find("MgcWarpWk").transform.position   = new Vector3(0f,  0f , -210);
			GameObject.Find("Cursor110").transform.position   = new Vector3(-135,120,-220);
			GameObject.Find("MgcWarpCube").layer = 10;
			GameObject.Find("MgcWarpWk").layer   = 10;
			GameObject.Find("Cursor110").layer   = 10;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWp01B"), GWarp1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWp02B"), GWarp2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWp03B"), GWarp3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWp04B"), GWarp4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWp05B"), GWarp5);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWp06B"), GWarp6);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWp07B"), GWarp7);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWp08B"), GWarp8);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWpT1B"), GWarT1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWpT2B"), GWarT2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GWpT3B"), GWarT3);
            GameObject.Find("GWpT1B").guiText.text =  "移動なし";
            GameObject.Find("GWpT2B").guiText.text =  "移動なし";
            GameObject.Find("GWpT3B").guiText.text =  "移動なし";
	    }
	}

    //=====================================================
    // 便利帳用の初期セット処理(ObjSetAssist)
    //=====================================================
    private void ObjSetAssist(short OptSW){
        // 便利アイテム
        if (OptSW == 11 || OptSW == 21) {
            // Codes 11 and 21 switch from the top status panel to the item panel. StaTopTtlWk and
            // StaTopWk go to z 100 and StaItmTtlWk and StaItmWk go to -101/-100, which swaps which
            // panel pair has the negative z. Cursor290 then goes to the first item slot at
            // (-145,130).
            GameObject.Find("Arrow").layer = 9;
            GameObject.Find("StaTopTtlWk").transform.position = new Vector3(0, 295,  100);
            GameObject.Find("StaItmTtlWk").transform.position = new Vector3(0, 295, -101);
            GameObject.Find("StaTopWk").transform.position    = new Vector3(0,   0,  100);
            GameObject.Find("Cursor110").transform.position   = new Vector3(-240,-267,100);
            GameObject.Find("StaItmWk").transform.position    = new Vector3(0,   0, -100);
            GameObject.Find("Cursor290").transform.position   = new Vector3(-145, 130, -110);
        }
        // 便利魔法
        if (OptSW == 12 || OptSW == 22) {
            // Codes 12 and 22 make the same panel swap as 11/21 but bring in the magic panels
            // (StaMgcTtlWk, StaMgcWk) and change the title text. Code 22 also triggers a separate
            // block in ObjVisible, because the two methods test their codes on their own.
            GameObject.Find("Gui00Title").guiText.text = "魔法";
            GameObject.Find("StaTopTtlWk").transform.position = new Vector3(0, 295,  100);
            GameObject.Find("StaTopWk").transform.position    = new Vector3(0,   0,  100);
            GameObject.Find("StaMgcTtlWk").transform.position = new Vector3(0, 295, -101);
            GameObject.Find("StaMgcWk").transform.position    = new Vector3(0,   0, -100);
            GameObject.Find("Cursor110").transform.position   = new Vector3(-240,-267,100);
        }
        // 右側の選択枠の初期セット
        if (OptSW >= 31 && OptSW <= 35) {
            // Codes 31-35 open the selection frame on the right and point Arrow left with a
            // 270-degree z rotation. The arrow height follows the code: y = 130 - 80 × (code -
            // 31), so 31 gives 130 and 35 gives -190, the same rows SoubiCursorNew uses.
            GameObject.Find("StaItmSelWk").transform.position = new Vector3(130, -50,-120);
            GameObject.Find("StaItmWatWk").transform.position = new Vector3(150, -15, 100);
            GameObject.Find("Cursor270").transform.position   = new Vector3(150, 225, 100);
            GameObject.Find("Arrow").transform.localRotation  = Quaternion.Euler(0,0,270);
            GameObject.Find("Arrow").renderer.material.color  = KDB.Iro[0];
            if(OptSW==31){GameObject.Find("Arrow").transform.position = new Vector3(5, 130, -150);}
            if(OptSW==32){GameObject.Find("Arrow").transform.position = new Vector3(5,  50, -150);}
            if(OptSW==33){GameObject.Find("Arrow").transform.position = new Vector3(5, -30, -150);}
            if(OptSW==34){GameObject.Find("Arrow").transform.position = new Vector3(5,-110, -150);}
            if(OptSW==35){GameObject.Find("Arrow").transform.position = new Vector3(5,-190, -150);}
        }
        // 左側の選択枠の初期セット
        if (OptSW >= 36 && OptSW <= 40) {
            // Codes 36-40 mirror 31-35 on the left: the frame x values are negated, the arrow sits
            // at x -5 and is rotated (0,8,90). Its y again drops by 80 per code, from 130 at 36 to
            // -190 at 40.
            GameObject.Find("StaItmSelWk").transform.position = new Vector3(-130, -50,-120);
            GameObject.Find("StaItmWatWk").transform.position = new Vector3(-150, -15, 100);
            GameObject.Find("Cursor270").transform.position   = new Vector3(-150, 225, 100);
            GameObject.Find("Arrow").transform.localRotation  = Quaternion.Euler(0,8,90);
            GameObject.Find("Arrow").renderer.material.color  = KDB.Iro[0];
            if(OptSW==36){GameObject.Find("Arrow").transform.position = new Vector3(-5, 130, -150);}
            if(OptSW==37){GameObject.Find("Arrow").transform.position = new Vector3(-5,  50, -150);}
            if(OptSW==38){GameObject.Find("Arrow").transform.position = new Vector3(-5, -30, -150);}
            if(OptSW==39){GameObject.Find("Arrow").transform.position = new Vector3(-5,-110, -150);}
            if(OptSW==40){GameObject.Find("Arrow").transform.position = new Vector3(-5,-190, -150);}
        }
        // ステータス表示へ戻る
        if (OptSW == 42) {
	        // Code 42 reverses the 11/21 swap. The top panels return to negative z, the item
	        // panels return to z 100, item texts GuiItem11 and GuiItem12 get the (-99,-99) pixel
	        // offset, and Cursor110 moves forward to z -110.
	        GameObject.Find("Gui00Title").guiText.text = "ステータス表示";
	        GameObject.Find("GuiItem11").guiText.pixelOffset = new Vector2(-99, -99);
	        GameObject.Find("GuiItem12").guiText.pixelOffset = new Vector2(-99, -99);
            GameObject.Find("StaTopTtlWk").transform.position = new Vector3(0, 295, -101);
            GameObject.Find("StaItmTtlWk").transform.position = new Vector3(0, 295,  100);
            GameObject.Find("StaTopWk").transform.position    = new Vector3(0,   0, -100);
            GameObject.Find("StaItmWk").transform.position    = new Vector3(0,   0,  100);
            GameObject.Find("Cursor290").transform.position   = new Vector3(0,-270,  100);
            GameObject.Find("Cursor110").transform.position   = new Vector3(-240,-267,-110);
        }
        // アイテム名入力
        if (OptSW == 55) {
            // Code 55 opens item-name entry. The selection frame and arrow drop to layer 0 and the
            // name box and Mnmc01..Mnmc04 move to layer 9, then the name box is brought to
            // negative z and Mnmc01 gets the prompt text. ObjVisible codes 18 and 23 reverse these
            // layers and positions.
            GameObject.Find("StaItmSelWk").layer = 0;
            GameObject.Find("Arrow").layer       = 0;
            GameObject.Find("NameWaku").layer    = 9;
            GameObject.Find("NameCube").layer    = 9;
            GameObject.Find("Mnmc01").layer      = 9;
            GameObject.Find("Mnmc02").layer      = 9;
            GameObject.Find("Mnmc03").layer      = 9;
            GameObject.Find("Mnmc04").layer      = 9;
            GameObject.Find("Cursor29w").layer   = 0;
            GameObject.Find("Cursor110").layer   = 9;
            GameObject.Find("StaItmSelWk").transform.position = new Vector3( 150,  -70, 100);
            GameObject.Find("Arrow").transform.position       = new Vector3(   0,    0, 100);
            GameObject.Find("NameCube").transform.position    = new Vector3(   0,  75,-120);
            GameObject.Find("NameWaku").transform.position    = new Vector3(   0,  60,-110);
            GameObject.Find("Cursor110").transform.position   = new Vector3(-110,- 20, 100);
            GameObject.Find("Mnmc01").guiText.text = "アイテムの名称を入力してください" + "\n" + "　（最大１０文字まで入ります）　";
        }
        // 魔法画面からステータス表示へ戻る
        if (OptSW == 106) {
	        // Code 106 is the magic-panel counterpart of 42. It also parks Cursor340 back at its
	        // first row (-130,130) at z 100 and puts StaMgcTtlWk230 on layer 0.
	        GameObject.Find("Gui00Title").guiText.text = "ステータス表示";
            GameObject.Find("StaTopTtlWk").transform.position = new Vector3(  0, 295, -101);
            GameObject.Find("StaTopWk").transform.position    = new Vector3(  0,   0, -100);
            GameObject.Find("StaMgcTtlWk").transform.position = new Vector3(  0, 295,  100);
            GameObject.Find("StaMgcWk").transform.position    = new Vector3(  0,   0,  100);
            GameObject.Find("Cursor110").transform.position   = new Vector3(-240,-267, -110);
            GameObject.Find("Cursor340").transform.position   = new Vector3(-130, 130,  100);
            GameObject.Find("StaMgcTtlWk230").transform.position   = new Vector3(0, 295,  100);
			GameObject.Find("StaMgcTtlWk230").layer = 0;
        }
        // エラー／警告表示の消去
        if(OptSW==996 || OptSW==997){
            // Codes 996 and 997 close the error/confirmation display: they disable ErrCamera, move
            // the error cube, cursor and toggles to y 2000, and give the four error texts the
            // (-99,-99) offset.
            GameObject.Find("ErrCamera").camera.enabled = false;
            GameObject.Find("ErrCube1").transform.position = new Vector3(0,2000, 120);
            GameObject.Find("ErrCursor").transform.position = new Vector3(0,2000,110);
            GameObject.Find("Errtgl0").transform.position = new Vector3(0,2000, 100);
            GameObject.Find("Errtgl1").transform.position = new Vector3(0,2000, 100);
            GameObject.Find("ErrText").guiText.pixelOffset = new Vector2(-99, -99);
            GameObject.Find("ErrTextY").guiText.pixelOffset = new Vector2(-99, -99);
            GameObject.Find("ErrTextN").guiText.pixelOffset = new Vector2(-99, -99);
            GameObject.Find("ErrTextT").guiText.pixelOffset = new Vector2(-99, -99);
        }
    }

	//=====================================================
	// ステータス表示の初期セット処理(ObjVisible)
	//=====================================================
	private void ObjVisible(short OptSW) {

		// 空の項目
		if (OptSW == 1) {
		    // Each code 1-8 applies the (-99,-99) pixel offset to one named group of GUIText items
		    // (stat labels, attributes, button texts, item rows, resistances, status-ailment
		    // rows). The same offset is used everywhere in this class where text is reset. Codes
		    // 17 and above then rearrange whole menu states.
		    GameObject.Find("Gui02SzkMei").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui03Exp").guiText.pixelOffset		= new Vector2(-99, -99);
		    GameObject.Find("Gui04Gold").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui07Status").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui08Combo").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui09HitRate").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui10Damage").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui11AvoidRate").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui12ArmorValue").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui27Tobatu").guiText.pixelOffset	= new Vector2(-99, -99);
		}

		// 空の項目
		if (OptSW == 2) {
		    GameObject.Find("Gui01Pow").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui02Dex").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui03Qui").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui04Dur").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui05Vit").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui06Int").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui07Map").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui08Fai").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui09Spp").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui10Men").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui11Luc").guiText.pixelOffset	= new Vector2(-99, -99);
		}

		// 空の項目
		if (OptSW == 3) {
		    GameObject.Find("Gui01B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui02B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui03B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui04B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui05B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui06B").guiText.pixelOffset	= new Vector2(-99, -99);
		}

		// 空の項目
		if (OptSW == 4) {
		    GameObject.Find("GuiItem01").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem02").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem03").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem04").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem05").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem06").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem07").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem08").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem09").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem10").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem11").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiItem12").guiText.pixelOffset	= new Vector2(-99, -99);
		}

		// 空の項目
		if (OptSW == 5) {
		    GameObject.Find("Gui13MapSyut").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui14MapHatu").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui15MapTeik").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui16FaiSyut").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui17FaiHatu").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui18FaiTeik").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui19SppSyut").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui20SppHatu").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui21SppTeik").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui22MenSyut").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui23MenHatu").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui24MenTeik").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui25SkillSyut").guiText.pixelOffset	= new Vector2(-99, -99);
		}

		// 耐性項目
		if (OptSW == 6) {
		    GameObject.Find("Gui01Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui02Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui03Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui04Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui05Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui06Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui07Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui08Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui09Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui10Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui11Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui12Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui13Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui14Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui15Resist").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui16Status").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui17StAvoid").guiText.pixelOffset	= new Vector2(-99, -99);
		}

		// 説明項目
		if (OptSW == 7) {
            // Code 7 also sets the description frame and Cursor270 to layer 0 and moves them to
            // the left column (x -150), besides resetting all nine Gui11B..Gui19B rows.
            GameObject.Find("StaItmWatWk").layer  = 0;
		    GameObject.Find("Cursor270").layer    = 0;
		    GameObject.Find("StaItmWatWk").transform.position	= new Vector3( -150, -15, 100);
		    GameObject.Find("Cursor270").transform.position	    = new Vector3( -150, 225, 100);
			
		    GameObject.Find("Gui11B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui12B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui13B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui14B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui15B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui16B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui17B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui18B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui19B").guiText.pixelOffset	= new Vector2(-99, -99);
		}

		// 状態異常
		if (OptSW == 8) {
		    GameObject.Find("GuiSb0").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb1").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb2").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb3").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb4").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb5").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb6").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb11").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb12").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb13").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb21").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb22").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb23").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb31").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb32").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb33").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb41").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb42").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb43").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb51").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb52").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb53").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb61").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb62").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb63").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb71").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb72").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiSb73").guiText.pixelOffset	= new Vector2(-99, -99);
		}
	    
		// アイテム選択メニュー
        if(OptSW == 17) {
		    // Code 17 returns to the item-selection menu. It disables both sub cameras, puts
		    // Cursor290 forward on the first slot with Cursor29w behind it at the same x/y, and
		    // moves StaItmSobWK out to y 4000. The last step calls CPositionSet.KeyImageDepth with
		    // 0.
		    GameObject.Find("CameraSub").camera.enabled  = false;
		    GameObject.Find("CameraSub1").camera.enabled = false;
		    GameObject.Find("Cursor290").transform.position	= new Vector3(-145, 130, -110);
		    GameObject.Find("Cursor29w").transform.position	= new Vector3(-145, 130, 100);
		    GameObject.Find("StaItmSelWk").transform.position	= new Vector3( -150, -70, 100);
		    GameObject.Find("StaItmSobWK").transform.position	= new Vector3(     0, 4000, 100);
		    GameObject.Find("Cursor110").transform.position	= new Vector3(  -240,-267, 100);
		    GameObject.Find("Arrow").transform.position	    = new Vector3(     0,-245,-150);
		    GameObject.Find("StaItmSelWk").layer = 0;
		    GameObject.Find("Cursor110").layer   = 0;
		    GameObject.Find("Arrow").layer       = 9;
		    CPositionSet.KeyImageDepth(0);
		}
        // Codes 18 and 23 close name entry by reversing ObjSetAssist code 55: the name box, name
        // cube and Cursor110 go back to layer 0 and z 100, and the four Mnmc texts get the reset
        // offset.
        if(OptSW == 18 || OptSW == 23) {
		    GameObject.Find("NameWaku").layer   = 0;
		    GameObject.Find("NameCube").layer   = 0;
		    GameObject.Find("Cursor110").layer  = 0;
		    GameObject.Find("NameCube").transform.position	= new Vector3(0, 140, 100);
		    GameObject.Find("NameWaku").transform.position	= new Vector3(0, 140, 100);
		    GameObject.Find("Cursor110").transform.position = new Vector3(  -90,  60, 100);
		    GameObject.Find("Mnmc01").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Mnmc02").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Mnmc03").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Mnmc04").guiText.pixelOffset	= new Vector2(-99, -99);
	    }
	   
		// 便利ﾒﾆｭｰ魔法22
        if(OptSW == 22) {
		    Vector3 wCs213 = GameObject.Find("Cursor29w").transform.position;
		    GameObject.Find("Cursor210").layer    = 0;
		    GameObject.Find("SelectLine").layer   = 0;
		    GameObject.Find("StaMgcUseWk").layer  = 0;
		    GameObject.Find("Cursor29w").layer    = 0;
		    GameObject.Find("Arrow").layer        = 0;
		    GameObject.Find("StaMgcUseWk").transform.position	= new Vector3(140, 3, 100);
		    GameObject.Find("SelectLine").transform.position	= new Vector3(140, -140, 100);
		    GameObject.Find("Cursor210").transform.position		= new Vector3(140, 155, 100);
		    GameObject.Find("Arrow").transform.position		    = new Vector3(-3, 150, 100);
		    GameObject.Find("Cursor290").transform.position		= new Vector3(wCs213.x, wCs213.y, -110);
		    GameObject.Find("Cursor29w").transform.position		= new Vector3(wCs213.x, wCs213.y, 100);
		    GameObject.Find("GuiMu1").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiMu2").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiMu3").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiMu4").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiMu5").guiText.pixelOffset	= new Vector2(-99, -99);
	    }
	   
		// 便利ﾒﾆｭｰ魔法24
        if(OptSW == 24) {
	        GameObject.Find("Gui00Title").guiText.text = "魔法";
			Vector3 wCs214 = GameObject.Find("Cursor340").transform.position;
            GameObject.Find("StaTopTtlWk").transform.position = new Vector3(0, 295,  100);
            GameObject.Find("StaTopWk").transform.position    = new Vector3(0,   0,  100);
            GameObject.Find("StaMgcTtlWk").transform.position = new Vector3(0, 295, -101);
            GameObject.Find("StaMgcWk").transform.position    = new Vector3(0,   0, -100);
	        GameObject.Find("Cursor290").transform.position	  = new Vector3(-145, 130, 100);
		    GameObject.Find("Cursor29w").transform.position	  = new Vector3(-145, 130, 100);
		    GameObject.Find("Cursor340").transform.position	  = new Vector3(wCs214.x, wCs214.y, -110);
		    GameObject.Find("Cursor190").transform.position	  = new Vector3(-190,-267, 100);
			GameObject.Find("StaMgcTtlWk").layer = 0;
			GameObject.Find("Gui00Title").layer = 8;
		    GameObject.Find("Cursor290").layer    = 0;
		    GameObject.Find("Cursor190").layer    = 0;
		    GameObject.Find("Cursor29w").layer    = 9;
	    }
	   
		// 便利ﾒﾆｭｰ魔法25
        if(OptSW == 25) {
		    // Code 25 saves Cursor29w the same way code 22 does before Cursor29w is reset to
		    // (-145,130,100), then puts Cursor290 at the saved x/y with z -110. Reversing the
		    // order would copy the reset position instead.
		    Vector3 wCs215 = GameObject.Find("Cursor29w").transform.position;
		    GameObject.Find("HelpCamera").camera.enabled		= false;
		    GameObject.Find("StaItmWatWk").layer  = 0;
		    GameObject.Find("StaMgcUseWk").layer  = 0;
		    GameObject.Find("SelectLine").layer   = 0;
		    GameObject.Find("Cursor270").layer    = 0;
		    GameObject.Find("Cursor210").layer    = 0;
		    GameObject.Find("Cursor29w").layer    = 0;
		    GameObject.Find("Arrow").layer        = 0;
		    GameObject.Find("Gui11B").layer =  9;
		    GameObject.Find("Gui12B").layer =  9;
		    GameObject.Find("Gui13B").layer =  9;
		    GameObject.Find("Gui14B").layer =  9;
		    GameObject.Find("Gui15B").layer =  9;
		    GameObject.Find("Gui16B").layer =  9;
		    GameObject.Find("Gui17B").layer =  9;
		    GameObject.Find("StaItmWatWk").transform.position	= new Vector3(-160, -15, 100);
		    GameObject.Find("StaMgcUseWk").transform.position	= new Vector3(-150, 3, 100);
		    GameObject.Find("SelectLine").transform.position	= new Vector3(140, -140, 100);
		    GameObject.Find("Cursor270").transform.position		= new Vector3(-150, 130, 100);
		    GameObject.Find("Cursor210").transform.position		= new Vector3(-150, 155, 100);
		    GameObject.Find("Cursor29w").transform.position	= new Vector3( -145, 130, 100);
		    GameObject.Find("Cursor290").transform.position		= new Vector3(wCs215.x, wCs215.y, -110);
		    GameObject.Find("Arrow").transform.position		    = new Vector3(-3, 150, 100);
		    GameObject.Find("Gui11B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui12B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui13B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui14B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui15B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui16B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("Gui17B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiMu1").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiMu2").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiMu3").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiMu4").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GuiMu5").guiText.pixelOffset	= new Vector2(-99, -99);
	    }
	
		// 便利ﾒﾆｭｰ魔法ﾜｰﾌﾟ
        if(OptSW == 26) {
		    // Code 26 closes the warp panel opened by ObjSet2 code 33. It returns MgcWarpCube,
		    // MgcWarpWk and Cursor110 to z 100 and layer 0 and resets all eleven GWp texts.
		    GameObject.Find("MgcWarpCube").transform.position	= new Vector3(0, 0, 100);
		    GameObject.Find("MgcWarpWk").transform.position	    = new Vector3(0, 0, 100);
		    GameObject.Find("Cursor110").transform.position	    = new Vector3(  -240,-267, 100);
		    GameObject.Find("Cursor190").transform.position	    = new Vector3(  -190,-267, 100);
		    GameObject.Find("MgcWarpCube").layer = 0;
		    GameObject.Find("MgcWarpWk").layer   = 0;
		    GameObject.Find("Cursor110").layer   = 0;
		    GameObject.Find("Cursor190").layer   =10;
		    GameObject.Find("Cursor290").layer   = 9;
		    GameObject.Find("GWp01B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWp02B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWp03B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWp04B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWp05B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWp06B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWp07B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWp08B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWpT1B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWpT2B").guiText.pixelOffset	= new Vector2(-99, -99);
		    GameObject.Find("GWpT3B").guiText.pixelOffset	= new Vector2(-99, -99);
    
		    // Both cursor positions are read into locals before either is written, which makes the
		    // two assignments a true swap. Writing Cursor29w first and then reading it would give
		    // both cursors the same position.
		    Vector3 wPos     = GameObject.Find("Cursor29w").transform.position;
		    Vector3 wPosBase = GameObject.Find("Cursor290").transform.position;
		    GameObject.Find("Cursor29w").transform.position	= wPosBase;
		    GameObject.Find("Cursor290").transform.position	= wPos;
	    }
    }

    //====================================================
    // メニュー項目の文字列作成(ObjTextUpdAssist)
    //====================================================
	private void ObjTextUpdAssist(short optSw) {
		// トップメニュー
		if (optSw == 1) {

		    // Code 1 builds the top menu. Gui01B and Gui02B always get the same two labels, and
		    // Gui03B..Gui05B depend on UDB.Matagi.ID. An ID that matches none of the listed values
		    // leaves those three texts as they were.
		    GameObject wGui11 = GameObject.Find("Gui01B");
		    GameObject wGui12 = GameObject.Find("Gui02B");
		    GameObject wGui13 = GameObject.Find("Gui03B");
		    GameObject wGui14 = GameObject.Find("Gui04B");
		    GameObject wGui15 = GameObject.Find("Gui05B");

		    wGui11.guiText.text = "道具";
		    wGui12.guiText.text = "魔法";

		    if(UDB.Matagi.ID == 1){
			    wGui13.guiText.text = "登録";
			    wGui14.guiText.text = "戻る";
		    	wGui15.guiText.text = "破棄";
		    }

		    // IDs 2, 26, 28 and every ID of 53 or more produce the same three labels, and IDs 3,
		    // 22, 24 and 29 all blank the first two labels. Each test is separate, so adding a new
		    // ID means adding one more if-block here.
		    if(UDB.Matagi.ID == 2){
			    wGui13.guiText.text = "集金";
			    wGui14.guiText.text = "分配";
		    	wGui15.guiText.text = "戻る";
		    }
		     
		    if(UDB.Matagi.ID == 3){
			    wGui13.guiText.text = string.Empty;
			    wGui14.guiText.text = string.Empty;
		    	wGui15.guiText.text = "戻る";
		    }
		     
		    if(UDB.Matagi.ID == 4){
			    wGui13.guiText.text = "削除";
			    wGui14.guiText.text = string.Empty;
		    	wGui15.guiText.text = "戻る";
		    }
		     
		    if(UDB.Matagi.ID == 5){
			    wGui13.guiText.text = "転職";
			    wGui14.guiText.text = string.Empty;
		    	wGui15.guiText.text = "戻る";
		    }
		     
		    if(UDB.Matagi.ID == 19){
			    wGui13.guiText.text = "決定";
			    wGui14.guiText.text = string.Empty;
		    	wGui15.guiText.text = "戻る";
		    }
		     
		    if(UDB.Matagi.ID == 22){
			    wGui13.guiText.text = string.Empty;
			    wGui14.guiText.text = string.Empty;
		    	wGui15.guiText.text = "戻る";
		    }
		     
		    if(UDB.Matagi.ID == 24){
			    wGui13.guiText.text = string.Empty;
			    wGui14.guiText.text = string.Empty;
		    	wGui15.guiText.text = "戻る";
		    }
		    if(UDB.Matagi.ID == 26){
			    wGui13.guiText.text = "集金";
			    wGui14.guiText.text = "分配";
		    	wGui15.guiText.text = "戻る";
		    }
		    if(UDB.Matagi.ID == 28){
			    wGui13.guiText.text = "集金";
			    wGui14.guiText.text = "分配";
		    	wGui15.guiText.text = "戻る";
		    }
		    if(UDB.Matagi.ID == 29){
			    wGui13.guiText.text = string.Empty;
			    wGui14.guiText.text = string.Empty;
		    	wGui15.guiText.text = "戻る";
		    }
		    // This test is open-ended, so any ID of 53 or more, including values not used
		    // elsewhere, gets these labels.
		    if(UDB.Matagi.ID >= 53){
			    wGui13.guiText.text = "集金";
			    wGui14.guiText.text = "分配";
		    	wGui15.guiText.text = "戻る";
		    }
	    }

		// アイテムメニュー
		if (optSw == 2) {
		    // Code 2 fills all nine action rows Gui11B..Gui19B of the item menu with fixed labels.
		    // The first row is a heading-style label rather than an action.
		    GameObject.Find("Gui11B").guiText.text = "＊何を？＊";
		    GameObject.Find("Gui12B").guiText.text = "装備";
		    GameObject.Find("Gui13B").guiText.text = "渡す";
		    GameObject.Find("Gui14B").guiText.text = "使う";
		    GameObject.Find("Gui15B").guiText.text = "ＳＰ";
		    GameObject.Find("Gui16B").guiText.text = "識別";
		    GameObject.Find("Gui17B").guiText.text = "詳細";
		    GameObject.Find("Gui18B").guiText.text = "捨てる";
		    GameObject.Find("Gui19B").guiText.text = "戻る";
	    }

		// 対象者選択メニュー
		if (optSw >= 3 && optSw <= 7) {
		    //渡す
			if(optSw==3) {
				// Codes 3-7 first set the title for the target-selection mode (6 and 7 share a
				// title). Then, for every one of these codes, they reset the six member rows to
				// the absent placeholder, put the back label on Gui17B and clear Gui18B and
				// Gui19B.
				GameObject.Find("Gui00Title").guiText.text = "渡す";
			}
		    //識別
			if(optSw==4) {
				GameObject.Find("Gui00Title").guiText.text = "識別する";
			}
		    //貰う
			if(optSw==5) {
				GameObject.Find("Gui00Title").guiText.text = "貰う";
			}
		    // 魔法
			if(optSw==6) {
				GameObject.Find("Gui00Title").guiText.text = "魔法発動";
			}
		    // 魔法
			if(optSw==7) {
				GameObject.Find("Gui00Title").guiText.text = "魔法発動";
			}
		    GameObject.Find("Gui11B").guiText.text = "──　不在　──";
		    GameObject.Find("Gui12B").guiText.text = "──　不在　──";
		    GameObject.Find("Gui13B").guiText.text = "──　不在　──";
		    GameObject.Find("Gui14B").guiText.text = "──　不在　──";
		    GameObject.Find("Gui15B").guiText.text = "──　不在　──";
		    GameObject.Find("Gui16B").guiText.text = "──　不在　──";
		    GameObject.Find("Gui17B").guiText.text = "ひとつ戻る";
		    GameObject.Find("Gui18B").guiText.text = string.Empty;
		    GameObject.Find("Gui19B").guiText.text = string.Empty;
	    }
    }

    //=====================================================
    // 魔法選択のﾒﾆｭｰｶｰｿﾙ座標設定(MagicCursorPos)
    //=====================================================
    private void MagicCursorPos(short OptSW) {
		// Moves the magic-grid cursor Cursor290 past empty slots. OptSW 1 walks backward (up the
		// grid) and OptSW 2 walks forward (down). When Cursor290 already sits on the bottom row (y
		// -267), the method returns without doing anything.
		Vector3 wPosCs290 = GameObject.Find("Cursor290").transform.position;
		if(wPosCs290.y==-267){
			return;
		}
		
	    // 空欄の項目を飛ばしてｶｰｿﾙを移動
	    if (OptSW == 1) {
	        // The grid has two columns (x -150 left, x 140 right) and five rows (y 152, 72, -8,
	        // -88, -168), backed by texts I003b..I012b: each row holds the odd-numbered text on
	        // the left and the even-numbered one on the right. The checks run in movement order,
	        // so one call can chain through several empty slots. Example: at (140,-168) with I012b
	        // and I011b empty, the cursor passes through (-150,-168) and stops at (140,-88) if
	        // I010b has text.
	        if (wPosCs290.y == -168 && wPosCs290.x == 140 && GameObject.Find("I012b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(-150, -168, -110);
	        }
	        if (wPosCs290.y == -168 && wPosCs290.x == -150 && GameObject.Find("I011b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(140, -88, -110);
	        }

	        if (wPosCs290.y == -88 && wPosCs290.x == 140 && GameObject.Find("I010b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(-150, -88, -110);
	        }
	        if (wPosCs290.y == -88 && wPosCs290.x == -150 && GameObject.Find("I009b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(140, -8, -110);
	        }

	        if (wPosCs290.y == -8 && wPosCs290.x == 140 && GameObject.Find("I008b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(-150, -8, -110);
	        }
	        if (wPosCs290.y == -8 && wPosCs290.x == -150 && GameObject.Find("I007b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(140, 72, -110);
	        }

	        if (wPosCs290.y == 72 && wPosCs290.x == 140 && GameObject.Find("I006b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(-150, 72, -110);
	        }
	        if (wPosCs290.y == 72 && wPosCs290.x == -150 && GameObject.Find("I005b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(140, 152, -110);
	        }

	        if (wPosCs290.y == 152 && wPosCs290.x == 140 && GameObject.Find("I004b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(-150, 152, -110);
	        }
	        if (wPosCs290.y == 152 && wPosCs290.x == -150 && GameObject.Find("I003b").guiText.text == string.Empty) {
	            // Walking past the first slot (I003b) leaves the grid and goes to the bottom
	            // button row at (190,-267). The steps after the branches handle that position.
	            wPosCs290 = new Vector3(190, -267, -110);
	        }
	    }
	    if (OptSW == 2) {
	        // OptSW 2 tests the same slots in the opposite order. Example: at (-150,152) with
	        // I003b and I004b empty, the cursor moves to (140,152) and then to (-150,72), where it
	        // stops if I005b has text.
	        if (wPosCs290.y == 152 && wPosCs290.x == -150 && GameObject.Find("I003b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(140, 152, -110);
	        }
	        if (wPosCs290.y == 152 && wPosCs290.x == 140 && GameObject.Find("I004b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(-150, 72, -110);
	        }

	        if (wPosCs290.y == 72 && wPosCs290.x == -150 && GameObject.Find("I005b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(140, 72, -110);
	        }
	        if (wPosCs290.y == 72 && wPosCs290.x == 140 && GameObject.Find("I006b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(-150, -8, -110);
	        }

	        if (wPosCs290.y == -8 && wPosCs290.x == -150 && GameObject.Find("I007b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(140, -8, -110);
	        }
	        if (wPosCs290.y == -8 && wPosCs290.x == 140 && GameObject.Find("I008b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(-150, -88, -110);
	        }

	        if (wPosCs290.y == -88 && wPosCs290.x == -150 && GameObject.Find("I009b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(140, -88, -110);
	        }
	        if (wPosCs290.y == -88 && wPosCs290.x == 140 && GameObject.Find("I010b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(-150, -168, -110);
	        }

	        if (wPosCs290.y == -168 && wPosCs290.x == -150 && GameObject.Find("I011b").guiText.text == string.Empty) {
	            wPosCs290 = new Vector3(140, -168, -110);
	        }
	        if (wPosCs290.y == -168 && wPosCs290.x == 140 && GameObject.Find("I012b").guiText.text == string.Empty) {
	            // Walking past the last slot (I012b) also lands on (190,-267).
	            wPosCs290 = new Vector3(190, -267, -110);
	        }
	    }

	    // 行ｶｰｿﾙの座標が-168以上のときは反映
	    if (wPosCs290.y >= -168) {
	        // Any result still inside the grid is written back to Cursor290. A position at y -267
	        // fails this test and goes to the next block instead.
	        GameObject.Find("Cursor290").transform.position = wPosCs290;
	    }

	    // 行ｶｰｿﾙが下段に移ったときは下段ｶｰｿﾙに切り替え
	    if (wPosCs290.y == -267) {
	        // On the bottom row, Cursor190 takes the computed position and Cursor290 is parked at
	        // (190,-267) with z 100. Because of this, the early return at the top catches the next
	        // call.
	        GameObject.Find("Cursor190").transform.position = wPosCs290;
	        GameObject.Find("Cursor290").transform.position = new Vector3(190, -267, 100);
	    }


	}

    //========================================================
    // 装備記事の新しいカーソル座標設定(SoubiCursorNew)
    //========================================================
    private void SoubiCursorNew(short sbNewPs) {

        // Codes 1-5 place Cursor29w in the left column (x -145) and 6-10 in the right column (x
        // 145). In each column y runs 130, 50, -30, -110, -190, 80 apart. Any other value leaves
        // the cursor where it is.
        if(sbNewPs==1){GameObject.Find("Cursor29w").transform.position = new Vector3(-145,130,-110);}
        if(sbNewPs==2){GameObject.Find("Cursor29w").transform.position = new Vector3(-145, 50,-110);}
        if(sbNewPs==3){GameObject.Find("Cursor29w").transform.position = new Vector3(-145,-30,-110);}
        if(sbNewPs==4){GameObject.Find("Cursor29w").transform.position = new Vector3(-145,-110,-110);}
        if(sbNewPs==5){GameObject.Find("Cursor29w").transform.position = new Vector3(-145,-190,-110);}
        if(sbNewPs==6){GameObject.Find("Cursor29w").transform.position = new Vector3( 145, 130,-110);}
        if(sbNewPs==7){GameObject.Find("Cursor29w").transform.position = new Vector3( 145,  50,-110);}
        if(sbNewPs==8){GameObject.Find("Cursor29w").transform.position = new Vector3( 145, -30,-110);}
        if(sbNewPs==9){GameObject.Find("Cursor29w").transform.position = new Vector3( 145,-110,-110);}
        if(sbNewPs==10){GameObject.Find("Cursor29w").transform.position = new Vector3( 145,-190,-110);}
    }

    //=====================================================
    // ＰＣ完全削除（DeletePcSect）
    //=====================================================
    private void DeletePcSect() {
    	
    	// The character ID comes from UDB.Matagi.ItemShort[0], and it is removed in turn from
    	// tables 1, 2, 3, 4, 5, 7 and 8 through CDBSort; table 6 is not among them. The same list
    	// is then passed as "1,2,3,4,5,7,8" to CPositionSet.ManualSaveSort, so a new table added
    	// to the deletion must also be added to that string.
    	short wPcID = UDB.Matagi.ItemShort[0];

        CDBSort.CDB01Delete(wPcID);
        CDBSort.CDB02Delete(wPcID);
        CDBSort.CDB03Delete(wPcID);
        CDBSort.CDB04Delete(wPcID);
		CDBSort.CDB05PcDelete(wPcID);
        CDBSort.CDB07Delete(wPcID);
        CDBSort.CDB08Delete(wPcID);
        CPositionSet.ManualSaveSort("1,2,3,4,5,7,8");

    }

    //=====================================================
    // パーティメンバー名称を状態で色つける（ColorJtyPtMen）
    //=====================================================
    private void ColorJtyPtMen() {
		
		// CDB.CDB50ETC.SW[3] holds the current party ID, and its index in CDB05Syozoku.PTID picks
		// the party row. Members PC01..PC06 of that row map in order to the six name texts
		// Gui11B..Gui16B.
		short wPtID   = CDB.CDB50ETC.SW[3];
		short wCainI  = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wPtID);

		for (short wLi = 0; wLi < 6; wLi++) {
	    	// These locals are rebuilt on every pass, and only element wLi of wStrID is used, so
	    	// the array acts as a single slot.
	    	short[] wStrID   = new short[] {0,0,0,0,0,0};
			short   wStrNum  = -1;
			string[] wTtlStr = new string[] {"Gui11B","Gui12B","Gui13B","Gui14B","Gui15B","Gui16B"};
			string  wJtyn    = string.Empty;

	        if (wLi == 0) {wStrID[wLi] = CDB.CDB05Syozoku.PC01[wCainI];}
			if (wLi == 1) {wStrID[wLi] = CDB.CDB05Syozoku.PC02[wCainI];}
	        if (wLi == 2) {wStrID[wLi] = CDB.CDB05Syozoku.PC03[wCainI];}
	        if (wLi == 3) {wStrID[wLi] = CDB.CDB05Syozoku.PC04[wCainI];}
	        if (wLi == 4) {wStrID[wLi] = CDB.CDB05Syozoku.PC05[wCainI];}
	        if (wLi == 5) {wStrID[wLi] = CDB.CDB05Syozoku.PC06[wCainI];}

	        wStrNum = (short)Array.IndexOf(CDB.CDB01PC.ID, wStrID[wLi]);
			// Empty seats (ID 0 or less) and IDs not present in CDB01PC.ID are skipped and keep
			// their current color.
			if (wStrID[wLi] > 0 && wStrNum != -1) {
		        // CKansu.PcJyotaiStr returns a status word. Four of the words have their own
		        // KDB.Iro colors (6, 7, 8 and 9), and the last three all share color 9. Any other
		        // word leaves the name color unchanged.
		        wJtyn = CKansu.PcJyotaiStr(wStrID[wLi]);
				if (wJtyn == "猛毒"){GameObject.Find(wTtlStr[wLi]).guiText.material.color = KDB.Iro[ 6];}
				if (wJtyn == "麻痺"){GameObject.Find(wTtlStr[wLi]).guiText.material.color = KDB.Iro[ 7];}
				if (wJtyn == "石化"){GameObject.Find(wTtlStr[wLi]).guiText.material.color = KDB.Iro[ 8];}
				if (wJtyn == "死亡"){GameObject.Find(wTtlStr[wLi]).guiText.material.color = KDB.Iro[ 9];}
				if (wJtyn == "灰化"){GameObject.Find(wTtlStr[wLi]).guiText.material.color = KDB.Iro[ 9];}
				if (wJtyn == "消失"){GameObject.Find(wTtlStr[wLi]).guiText.material.color = KDB.Iro[ 9];}
	    	}
		}
	}

    //=====================================================
    // 使えない魔法の灰色表示（ColorGrayMagic）
    //=====================================================
    private void ColorGrayMagic(short[] BtmClM1) {
	
		// wPos starts at z 100. A non-negative z marks "no usable row found yet", and the first
		// usable row switches z to -110 so that later rows cannot overwrite it.
		Vector3 wPos = new Vector3(-130f, 130f, 100f);
		
		GameObject wCsr340 = GameObject.Find("Cursor340");
		GameObject wG1 = GameObject.Find("Gui01B");
		GameObject wG2 = GameObject.Find("Gui02B");
		GameObject wG3 = GameObject.Find("Gui03B");
		GameObject wG4 = GameObject.Find("Gui04B");
		GameObject wG5 = GameObject.Find("Gui05B");

		// BtmClM1 holds one flag per row for the five texts Gui01B..Gui05B. A 1 grays the row with
		// KDB.Iro[4], and a value other than 0 or 1 leaves the row color as it was.
		if (BtmClM1[0] == 1) {wG1.guiText.material.color = KDB.Iro[4];}
	    if (BtmClM1[1] == 1) {wG2.guiText.material.color = KDB.Iro[4];}
	    if (BtmClM1[2] == 1) {wG3.guiText.material.color = KDB.Iro[4];}
	    if (BtmClM1[3] == 1) {wG4.guiText.material.color = KDB.Iro[4];}
	    if (BtmClM1[4] == 1) {wG5.guiText.material.color = KDB.Iro[4];}
		
		// A 0 gives the row the normal color KDB.Iro[0], and the first 0 also picks the cursor
		// row. Example: flags {1,0,0,1,1} gray rows 1, 4 and 5, and the cursor goes to row 2 at
		// (-130,50,-110).
		if (BtmClM1[0] == 0) {wG1.guiText.material.color = KDB.Iro[0]; if(wPos.z>=0){wPos = new Vector3(-130f, 130f, -110f);}}
	    if (BtmClM1[1] == 0) {wG2.guiText.material.color = KDB.Iro[0]; if(wPos.z>=0){wPos = new Vector3(-130f,  50f, -110f);}}
	    if (BtmClM1[2] == 0) {wG3.guiText.material.color = KDB.Iro[0]; if(wPos.z>=0){wPos = new Vector3(-130f, -30f, -110f);}}
	    if (BtmClM1[3] == 0) {wG4.guiText.material.color = KDB.Iro[0]; if(wPos.z>=0){wPos = new Vector3(-130f,-110f, -110f);}}
	    if (BtmClM1[4] == 0) {wG5.guiText.material.color = KDB.Iro[0]; if(wPos.z>=0){wPos = new Vector3(-130f,-190f, -110f);}}
		
		// *** 使える行が無いときはカーソルを最下段へ ***
		if (wPos.z >= 0){wPos = new Vector3(-130f,-270f, -110f);}

    	// When no row had a 0, the line above has already moved the cursor to the bottom position
    	// (-130,-270,-110).
    	wCsr340.transform.position = wPos; 

    }
    
    //========================================================================
    // 使えないアイテムの灰色表示（ColorGrayMgcForItem）
    //========================================================================
    private void ColorGrayMgcForItem(short[] wOptShort) {
        
        // 引数配列：[0]=アイテム番号、[1]=処理番号
        short outUsePosNum = wOptShort[1];
        // wOptShort[0] is matched against CDB02SyojiItem.ID and wOptShort[1] selects the rule.
        // Codes 81 and 189 gray identified items, code 101 grays items by equipment state, and any
        // other code changes nothing.
        short outUseItmNum = wOptShort[0];

        // The loop runs over every row of the held-item table, and wGmItem maps a row's Pos value
        // 1..10 to GuiItem01..GuiItem10. Example: Pos 3 gives index 2, which is GuiItem03.
        short wISize = (short)CDB.CDB02SyojiItem.ID.Length;
        string[] wGmItem = new string[]{"GuiItem01", "GuiItem02", "GuiItem03", "GuiItem04", "GuiItem05", "GuiItem06", "GuiItem07", "GuiItem08", "GuiItem09", "GuiItem10"};

        // *** 所持アイテム数分だけループ ***
        for (short i = 0; i < wISize; i++) {
            if (CDB.CDB02SyojiItem.ID[i] <= 0) {
                continue;
            }

            // For 81 and 189, a matching item is grayed only when its Siki flag is 1. Every
            // matching row is checked, so several held copies can each be grayed.
            if (CDB.CDB02SyojiItem.ID[i] == outUseItmNum && CDB.CDB02SyojiItem.Siki[i] == 1) {

                if (outUsePosNum == 81 || outUsePosNum == 189) {
                    
                    // 表示される行
                    short wUsePosNum = (short)(CDB.CDB02SyojiItem.Pos[i]-1);

                    // グレー色への変更
                    GameObject.Find(wGmItem[wUsePosNum]).guiText.material.color = KDB.Iro[4];
                }
            }

            if (CDB.CDB02SyojiItem.ID[i] == outUseItmNum && outUsePosNum == 101) {

                short wSbPosNum = (short)(CDB.CDB02SyojiItem.Pos[i]-1);
                short wItemID   = CDB.CDB02SyojiItem.ItemID[i];
                short wItemNum  = 0;
                short wJubaku   = 0;

                // 未装備のとき
                if (CDB.CDB02SyojiItem.Soubi[i] == 0) {
                    GameObject.Find(wGmItem[wSbPosNum]).guiText.material.color = KDB.Iro[4];
                }

                // 装備中のとき
                if (CDB.CDB02SyojiItem.Soubi[i] == 1) {
                    // For an equipped item, the Jubaku value comes from UDB06Buki for ItemIDs
                    // 2000-2999 or from UDB07Bougu for 3000-3999, and the row is grayed only when
                    // that value is 0. Outside both ranges wJubaku stays 0, so such an equipped
                    // item is grayed as well.
                    if (wItemID >= 2000 && wItemID <= 2999) {wItemNum = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wItemID);}
                    if (wItemID >= 3000 && wItemID <= 3999) {wItemNum = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)wItemID);}
                    if (wItemID >= 2000 && wItemID <= 2999) {wJubaku = (short)UDB.UDB06Buki.Jubaku[wItemNum];}
                    if (wItemID >= 3000 && wItemID <= 3999) {wJubaku = (short)UDB.UDB07Bougu.Jubaku[wItemNum];}
                    if (wJubaku == 0) {
                        GameObject.Find(wGmItem[wSbPosNum]).guiText.material.color = KDB.Iro[4];
                    }
                }
            }

        }

    }

    //=====================================================
    // 状態による枠の色設定（FrameColorChk）
    //=====================================================
    private void FrameColorChk() {

		// Colors every object tagged "Frame" by the status of the character with ID
		// UDB.Matagi.ItemShort[0], and returns at once when that ID is not in CDB01PC.ID.
		short wNumPC       = (short)Array.IndexOf(CDB.CDB01PC.ID, UDB.Matagi.ItemShort[0]);
		short wFrColor     = 0;
		
		if (wNumPC==-1) {
			return;
		}
		
        // The checks run from Jty09 down to Jty01, and the wFrColor == 0 guard keeps the first
        // positive one. Jty09-07 give 9, 06 gives 8, 05 gives 7, 04 gives 6, and 03-01 give 1.
        // Example: Jty05 = 2 and Jty02 = 1 give 7.
        if (CDB.CDB01PC.Jty09[wNumPC] >  0 && wFrColor == 0) {wFrColor = 9;}
	    if (CDB.CDB01PC.Jty08[wNumPC] >  0 && wFrColor == 0) {wFrColor = 9;}
	    if (CDB.CDB01PC.Jty07[wNumPC] >  0 && wFrColor == 0) {wFrColor = 9;}
		if (CDB.CDB01PC.Jty06[wNumPC] >  0 && wFrColor == 0) {wFrColor = 8;}
		if (CDB.CDB01PC.Jty05[wNumPC] >  0 && wFrColor == 0) {wFrColor = 7;}
		if (CDB.CDB01PC.Jty04[wNumPC] >  0 && wFrColor == 0) {wFrColor = 6;}
		if (CDB.CDB01PC.Jty03[wNumPC] >  0 && wFrColor == 0) {wFrColor = 1;}
		if (CDB.CDB01PC.Jty02[wNumPC] >  0 && wFrColor == 0) {wFrColor = 1;}
		if (CDB.CDB01PC.Jty01[wNumPC] >  0 && wFrColor == 0) {wFrColor = 1;}

		// Result 1 (only Jty01-03 set) returns without touching the frames, so they keep their
		// previous color. When no Jty value is positive, wFrColor stays 0 and the frames get
		// KDB.Iro[0].
		if (wFrColor == 1){return;}

	    GameObject[] wGameObject1 = GameObject.FindGameObjectsWithTag("Frame");
		int wCountAfter = GameObject.FindGameObjectsWithTag("Frame").Length;

		for (short wLi = 0; wLi < wCountAfter; ++wLi) {
			// The tag search runs twice and the loop bound comes from the second search, so the
			// scene's tagged objects must not change between these two calls.
			wGameObject1[wLi].renderer.material.color = KDB.Iro[wFrColor];
	    }

	}
	
	/// <summary>
	/// OptStr is six comma-separated integers: resurrection action ID, target character ID, caster
	/// ID, item flag, place flag and a flag that uses the spell's own power. The method writes the
	/// resulting text to UDB.wkArea.wkAreaStr[0]. short.Parse throws on a non-numeric field, and
	/// fewer than six fields throws on the index.
	/// </summary>
	private void SoseiRateDisp(string OptStr){
		
		string[] GameSetStr = OptStr.Split(new char[] { ',' });

		// 蘇生魔法
		short wLODID = short.Parse(GameSetStr[0]);
	    // Both IDs are turned into row indexes by Array.IndexOf. The code uses these indexes
	    // directly with no -1 check, so both IDs are expected to be present in their tables.
	    short wLODNm = (short)Array.IndexOf(UDB.UDB05Action.ID, wLODID);
	    
		// 蘇生される者
		short wLODPC = short.Parse(GameSetStr[1]);
	    short wLODPN = (short)Array.IndexOf(CDB.CDB01PC.ID, wLODPC);
	    // The target's level comes from CDB01PC.Lv and is capped at 200 further down, before it
	    // enters the rate formula.
	    short wLODPL = (short)CDB.CDB01PC.Lv[wLODPN];

		// 使用者
		short wUseID = short.Parse(GameSetStr[2]);
	    short wUseNm = (short)Array.IndexOf(CDB.CDB01PC.ID, wUseID);
		// CDB.CDB50ETC.SW[4] is the location value that selects the percentage modifiers below.
		short wTND5  = CDB.CDB50ETC.SW[4];
		
		short wOutInt = short.Parse(GameSetStr[5]);	// 確定魔法
		short wOutPlc = short.Parse(GameSetStr[4]);	// 場所による変動
		short wOutItm = short.Parse(GameSetStr[3]);	// アイテム

		//＊＊＊装備品補正構文作成＊＊＊
        string[] wBkStr = CKansu.ItemHosei(wUseID).Split(new char[] { ',' });

		//＊＊＊使用者基礎データ取得＊＊＊
	    short wInt = CDB.CDB01PC.Int[wUseNm];
	    short wFai = CDB.CDB01PC.Fai[wUseNm];

		//＊＊＊装備品補正を反映＊＊＊
		short wUsIT = (short)(wInt + short.Parse(wBkStr[5]));
		// wBkStr is the equipment modifier list from CKansu.ItemHosei for the caster: fields 5 and
		// 7 are added to Int and Fai, and field 17 becomes wSoi. The target's own list adds field
		// 4 to its Vit.
		short wUsFi = (short)(wFai + short.Parse(wBkStr[7]));
		short wSoi  = short.Parse(wBkStr[17]);

		//性格
		short wAis = CDB.CDB01PC.Seikak[wUseNm];

		//＊＊＊蘇生を受けるPCの影響 ＊＊＊
		string[] wLBkStr = CKansu.ItemHosei(wLODPC).Split(new char[] { ',' });
		short wLODV  = CDB.CDB01PC.Vit[wLODPN];
		short wLODDV = (short)(wLODV + short.Parse(wLBkStr[4]));
		string wPJty = CKansu.PcJyotaiStr(wLODPC);

		short wLRB1  = 0;
		short wLRB2  = 0;
		
		//　--------------
		//　影響度補正処理
		//　--------------
	    // 性格と場所による１０％補正
	    if (wAis == 1 && wTND5 >= 000 && wTND5 < 050){wUsIT = (short)(wUsIT * 1.1f);}
	    // Seikak 1 with location 0-49 raises both stats by 10%, location 51-99 raises only Int by
	    // 30% whatever the Seikak value, and Seikak 2 or more with location 150-199 raises both by
	    // 10%. Location 50 and 100-149 match none of these. Each cast to short drops the fraction,
	    // so Int 25 × 1.3 = 32.5 becomes 32.
	    if (wAis == 1 && wTND5 >= 000 && wTND5 < 050){wUsFi = (short)(wUsFi * 1.1f);}
	    // 場所による３０％補正
	    if (wTND5 >= 051 && wTND5 < 100){wUsIT = (short)(wUsIT * 1.3f);}
		// 性格と場所による１０％補正
		if (wAis >= 2 && wTND5 >= 150 && wTND5 < 200){wUsIT = (short)(wUsIT * 1.1f);}
		if (wAis >= 2 && wTND5 >= 150 && wTND5 < 200){wUsFi = (short)(wUsFi * 1.1f);}
	
		// When the flag is 1, the caster's stats are replaced by the action's HtyInt and HtyFai
		// values from UDB05Action, each doubled. The first assignment in each line is overwritten
		// by the second.
		if (wOutInt == 1) {wUsIT = (short)UDB.UDB05Action.HtyInt[wLODNm]; wUsIT = (short)(UDB.UDB05Action.HtyInt[wLODNm] * 2);}
	    if (wOutInt == 1) {wUsFi = (short)UDB.UDB05Action.HtyFai[wLODNm]; wUsFi = (short)(UDB.UDB05Action.HtyFai[wLODNm] * 2);}

		//　－－－－－－－－－－－
		//　表示文字列の作成
		//　－－－－－－－－－－－
		
	    UDB.wkArea.wkAreaStr[0] = " ───────── ";

	    // レベルの上限
	    if (wLODPL >= 200){wLODPL = 200;}
	
		//対象が死亡
		if (wLODID == 99) {
			// Action 99 divides by 7, and action 100 below uses 6, so it yields higher raw rates.
			// wLRB2 weights Fai by 4 instead of 5 and takes 15 instead of 10. Example: Int 20, Fai
			// 10, wSoi 0, target Vit 12, level 5 gives wLRB1 = 150/7 + (12-5-10) = 21 - 3 = 18 and
			// wLRB2 = 140/7 + (12-5-15) = 20 - 8 = 12.
			wLRB1 = (short)(((wUsIT * 5) + (wUsFi * 5)) / 7 + ( wSoi + wLODDV - wLODPL - 10));
		}
		if (wLODID == 99) {
			wLRB2 = (short)(((wUsIT * 5) + (wUsFi * 4)) / 7 + ( wSoi + wLODDV - wLODPL - 15));
		}
	    //対象が灰化
		if (wLODID == 100) {
			wLRB1 = (short)(((wUsIT * 5) + (wUsFi * 5)) / 6 + ( wSoi + wLODDV - wLODPL - 10));
		}
		if (wLODID == 100) {
			wLRB2 = (short)(((wUsIT * 5) + (wUsFi * 4)) / 6 + ( wSoi + wLODDV - wLODPL - 15));
		}

		//場所による２０％減
	    if (wOutPlc == 1) {
			// The place flag cuts both values by 20% and the item flag raises them by 20%, and
			// each step drops the fraction. Continuing the example with the place flag set: 18 ×
			// 0.8 = 14.4 gives 14, and 12 × 0.8 = 9.6 gives 9.
			wLRB1 =  (short)(wLRB1 * 0.8f);
			wLRB2 =  (short)(wLRB2 * 0.8f);
		}
		//アイテムによる２０％増
	    if (wOutItm == 1) {
			wLRB1 =  (short)(wLRB1 * 1.2f);
			wLRB2 =  (short)(wLRB2 * 1.2f);
		}
		
		//最大値補正＆最小率補正
	    if (wLRB1  > 95) {wLRB1 = 95;}
	    // The clamps run after every modifier, so wLRB1 ends up in 5..95 and wLRB2 in 5..80.
	    // Example: 9 stays 9, and a raw value of 2 becomes 5.
	    if (wLRB2  > 80) {wLRB2 = 80;}
		if (wLRB1  <  5) {wLRB1 =  5;}
		if (wLRB2  <  5) {wLRB2 =  5;}
		
		//蘇生確率を文字化
	    if (wPJty == "死亡" && KDB.KDBRateSW == 1) {UDB.wkArea.wkAreaStr[0] = "蘇生率：" + CRan.RateComp(1, 100, (short)(100 - wLRB1));}
    	// The status word of the target decides which value is used: wLRB1 for one word and wLRB2
    	// for the other. The value is passed to CRan.RateComp as 100 - rate, together with 1 and
    	// 100.
    	if (wPJty == "灰化" && KDB.KDBRateSW == 1) {UDB.wkArea.wkAreaStr[0] = "蘇生率：" + CRan.RateComp(1, 100, (short)(100 - wLRB2));}
    	
    	// With KDB.KDBRateSW 0 no rate is shown. Only the result of a failure for that status is
    	// written instead, so the computation above has no effect on the text.
    	if (wPJty == "死亡" && KDB.KDBRateSW == 0) {UDB.wkArea.wkAreaStr[0] = "失敗すると灰化します";}
    	if (wPJty == "灰化" && KDB.KDBRateSW == 0) {UDB.wkArea.wkAreaStr[0] = "失敗すると消失します";}
    }

    //=====================================================
    // ステータスの魔法忘れ
    //=====================================================
	private void MagicForget(string optStr){
		
		// optStr is "column,actionID". The column 1..40 selects the PC01..PC40 array of
		// CDB03Action, and each row whose ActID equals the action ID has that column set to 0.
		// Rows with ActID 0 are skipped, and a column outside 1..40 matches no case and changes
		// nothing.
		string[] wOptStr = optStr.Split(new char[] { ',' });
		short sendQ2     = short.Parse( wOptStr[0] );
		short sendQ3     = short.Parse( wOptStr[1] );
		
	    // 【ＣＤＢ３】の行カウント
	    short wI3 = (short)CDB.CDB03Action.ActID.Length;

	    for (short count = 0; count < wI3; count++) {
	        if (CDB.CDB03Action.ActID[count] == 0) {
	            continue;
	        }
	        // 該当魔法の習得状態を消す
	        if (CDB.CDB03Action.ActID[count] == sendQ3) {
	            // The loop does not stop at the first match, so duplicate rows of the same action
	            // are all cleared for that character column.
	            switch (sendQ2) {
					case  1:CDB.CDB03Action.PC01[count] = 0; break;
					case  2:CDB.CDB03Action.PC02[count] = 0; break;
					case  3:CDB.CDB03Action.PC03[count] = 0; break;
					case  4:CDB.CDB03Action.PC04[count] = 0; break;
					case  5:CDB.CDB03Action.PC05[count] = 0; break;
					case  6:CDB.CDB03Action.PC06[count] = 0; break;
					case  7:CDB.CDB03Action.PC07[count] = 0; break;
					case  8:CDB.CDB03Action.PC08[count] = 0; break;
					case  9:CDB.CDB03Action.PC09[count] = 0; break;
					case 10:CDB.CDB03Action.PC10[count] = 0; break;
					case 11:CDB.CDB03Action.PC11[count] = 0; break;
					case 12:CDB.CDB03Action.PC12[count] = 0; break;
					case 13:CDB.CDB03Action.PC13[count] = 0; break;
					case 14:CDB.CDB03Action.PC14[count] = 0; break;
					case 15:CDB.CDB03Action.PC15[count] = 0; break;
					case 16:CDB.CDB03Action.PC16[count] = 0; break;
					case 17:CDB.CDB03Action.PC17[count] = 0; break;
					case 18:CDB.CDB03Action.PC18[count] = 0; break;
					case 19:CDB.CDB03Action.PC19[count] = 0; break;
					case 20:CDB.CDB03Action.PC20[count] = 0; break;
					case 21:CDB.CDB03Action.PC21[count] = 0; break;
					case 22:CDB.CDB03Action.PC22[count] = 0; break;
					case 23:CDB.CDB03Action.PC23[count] = 0; break;
					case 24:CDB.CDB03Action.PC24[count] = 0; break;
					case 25:CDB.CDB03Action.PC25[count] = 0; break;
					case 26:CDB.CDB03Action.PC26[count] = 0; break;
					case 27:CDB.CDB03Action.PC27[count] = 0; break;
					case 28:CDB.CDB03Action.PC28[count] = 0; break;
					case 29:CDB.CDB03Action.PC29[count] = 0; break;
					case 30:CDB.CDB03Action.PC30[count] = 0; break;
					case 31:CDB.CDB03Action.PC31[count] = 0; break;
					case 32:CDB.CDB03Action.PC32[count] = 0; break;
					case 33:CDB.CDB03Action.PC33[count] = 0; break;
					case 34:CDB.CDB03Action.PC34[count] = 0; break;
					case 35:CDB.CDB03Action.PC35[count] = 0; break;
					case 36:CDB.CDB03Action.PC36[count] = 0; break;
					case 37:CDB.CDB03Action.PC37[count] = 0; break;
					case 38:CDB.CDB03Action.PC38[count] = 0; break;
					case 39:CDB.CDB03Action.PC39[count] = 0; break;
					case 40:CDB.CDB03Action.PC40[count] = 0; break;
	            }
	        }
	    }

    }

    //==========================
    // 移動距離表示の処理
    //==========================
    //wMove[0] = x axis move distance
    //wMove[1] = y axis move distance
    //wMove[2] = floor move distance
    private void WarpTextSet(short[] wMove) {

		// Each axis starts as "移動なし" and keeps it when its movement is 0, because only the < 0 and
		// > 0 branches replace it.
		string[] wmvsw = new string[] {"移動なし","移動なし","移動なし"};
		short[]  wTanj = new short[3];

		// wTanj holds the absolute value of each movement; the direction word comes from the sign
		// and the number from wTanj.
		if (wMove[0] < 0){wTanj[0] = (short)(wMove[0] * -1);}
		if (wMove[0] >= 0){wTanj[0] = (short)(wMove[0]);}
		if (wMove[1] < 0){wTanj[1] = (short)(wMove[1] * -1);}
		if (wMove[1] >= 0){wTanj[1] = (short)(wMove[1]);}
		if (wMove[2] < 0){wTanj[2] = (short)(wMove[2] * -1);}
		if (wMove[2] >= 0){wTanj[2] = (short)(wMove[2]);}

	    // Values below 10 get one extra half-width space after the direction word so that one- and
	    // two-digit distances take up more even widths. Example: wMove {-3, 12, 0} gives "西 3マス",
	    // "南12マス" and "移動なし".
	    if (wMove[0] < 0 && wTanj[0] < 10){wmvsw[0] = "西 " + wTanj[0] + "マス";}
	    if (wMove[0] < 0 && wTanj[0] >= 10){wmvsw[0] = "西" + wTanj[0] + "マス";}
	    if (wMove[0] > 0 && wTanj[0] < 10){wmvsw[0] = "東 " + wTanj[0] + "マス";}
	    if (wMove[0] > 0 && wTanj[0] >= 10){wmvsw[0] = "東" + wTanj[0] + "マス";}
	    if (wMove[1] < 0 && wTanj[1] < 10){wmvsw[1] = "北 " + wTanj[1] + "マス";}
	    if (wMove[1] < 0 && wTanj[1] >= 10){wmvsw[1] = "北" + wTanj[1] + "マス";}
	    if (wMove[1] > 0 && wTanj[1] < 10){wmvsw[1] = "南 " + wTanj[1] + "マス";}
	    if (wMove[1] > 0 && wTanj[1] >= 10){wmvsw[1] = "南" + wTanj[1] + "マス";}

	    // For floors, negative values use "上" and positive values "下", followed by an ideographic
	    // space (U+3000) and the same one-space rule for single digits.
	    if (wMove[2] < 0 && wTanj[2] < 10){wmvsw[2] = "上\u3000 " + wTanj[2] + "階";}
	    if (wMove[2] < 0 && wTanj[2] >= 10){wmvsw[2] = "上\u3000" + wTanj[2] + "階";}
	    if (wMove[2] > 0 && wTanj[2] < 10){wmvsw[2] = "下\u3000 " + wTanj[2] + "階";}
	    if (wMove[2] > 0 && wTanj[2] >= 10){wmvsw[2] = "下\u3000" + wTanj[2] + "階";}

		// The three texts go to the centre column set up by ObjSet2 code 33, in x, y, floor order.
		GameObject.Find("GWpT1B").guiText.text = wmvsw[0];
		GameObject.Find("GWpT2B").guiText.text = wmvsw[1];
		GameObject.Find("GWpT3B").guiText.text = wmvsw[2];

	}

    //=====================================================
    // メッセージの中央寄せ処理（StrHensyu26）
    //=====================================================
    private void StrHensyu26() {

	    // Centers UDB.wkArea.wkAreaStr[0] by padding both sides with ideographic spaces (U+3000).
	    // For an even length 2k, each side gets 13 - k of them, so length 4 gets 11 and length 0
	    // gets 13.
	    string wStrOT = UDB.wkArea.wkAreaStr[0];
	    short  wStr24 = (short)wStrOT.Length;
	
	    if (wStr24 ==  0) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 ==  1) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 ==  2) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 ==  3) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 ==  4) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 ==  5) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 ==  6) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 ==  7) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 ==  8) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 ==  9) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 == 10) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 == 11) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 == 12) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 == 13) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 == 14) {wStrOT = "\u3000\u3000\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 == 15) {wStrOT = "\u3000\u3000\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000\u3000\u3000";}
	    if (wStr24 == 16) {wStrOT = "\u3000\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000\u3000";}
	    if (wStr24 == 17) {wStrOT = "\u3000\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000\u3000";}
	    if (wStr24 == 18) {wStrOT = "\u3000\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000\u3000";}
	    if (wStr24 == 19) {wStrOT = "\u3000\u3000\u3000 " + wStrOT + "\u3000 \u3000\u3000";}
	    if (wStr24 == 20) {wStrOT = "\u3000\u3000\u3000" + wStrOT + "\u3000\u3000\u3000";}
	    if (wStr24 == 21) {wStrOT = "\u3000\u3000 " + wStrOT + "\u3000 \u3000";}
	    if (wStr24 == 22) {wStrOT = "\u3000\u3000" + wStrOT + "\u3000\u3000";}
	    if (wStr24 == 23) {wStrOT = "\u3000 " + wStrOT + " \u3000";}
	    if (wStr24 == 24) {wStrOT = "\u3000" + wStrOT + "\u3000";}
	    // A string longer than 25 characters matches no case and is written back without padding.
	    if (wStr24 == 25) {wStrOT = " " + wStrOT + " ";}

	    //戻り
	    UDB.wkArea.wkAreaStr[0] = wStrOT;

    }

}
