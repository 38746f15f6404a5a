/*
 * Builds an 11-by-11 window of map text and visit marks around the position in cPtFr, cPtXX and
 * cPtYY, picks the four slots beside that position according to the facing in cPtMk, and then
 * redraws a small overhead map by enabling and re-texturing named scene objects. The window is
 * kept in the shared fields cMap00–cMap10 and cTuh00–cTuh10, and the four neighbour slots go into
 * cMapFr, cMapBc, cMapHH and cMapMH, so other code can read them after DgnAroundData runs. Window
 * rows and columns alternate in a checkerboard: even/odd slots become EzY walls, odd/even slots
 * EzX walls, even/even slots EzZ pillars and odd/odd slots EzE tiles. Only slots whose visit mark
 * is exactly "1" are drawn in full. The other three methods turn or shift the stair objects
 * EvUp01–EvUp05 and EvDw01–EvDw05 by cRttn, by facing, or by a per-call offset.
 */
using UnityEngine;
using System;
using static CUserDataBase;

// 3Dダンジョン画面情報表示 SC_CDungeon
public partial class CDungeon : MonoBehaviour {

    // プレイヤー前方後方左方右方情報取得 DgnAroundData
    private void DgnAroundData(Int16 optSW) {
        // Array.IndexOf gives -1 when cPtFr is not in UDB30Map.FlrID. This index, not cPtFr
        // itself, is passed to DgnYYDataGet, while DgnYYTouhGet below takes cPtFr directly.
        Int16 i = (Int16)Array.IndexOf(UDB30Map.FlrID, cPtFr);      // カレントフロア階層

        // マップデータ準備
        Int16 d1 = (Int16)(cPtXX - 3);          // カレントＸ－スクロール情報
        // The window starts 5 rows above cPtYY, so window row 5 is Y = cPtYY. The X start of
        // cPtXX-3 is combined with split fields that hold X at index X+2, so window column 5 reads
        // field cPtXX+2. Example: cPtXX=10 and cPtYY=7 read rows 2..12 and fields 7..17.
        Int16 e1 = (Int16)(cPtYY - 5);          // カレントＹ－スクロール情報
        string ps1 = cPtFr + "," + cPtXX + "," + cPtYY;

        // マップ内にいるか？いぜんか？
        if (i <= -1) { return; }
        if (cPtXX <= -1) { return; }
        if (cPtXX >= 41) { return; }
        if (cPtYY <= -1) { return; }
        if (cPtYY >= 41) { return; }

        // SendMessage calls DgnWalkChk on Script_Assist2 at once with the "floor,x,y" text, before
        // the window is rebuilt. GameObject.Find returns null when no active object has that name.
        UnityEngine.GameObject.Find("Script_Assist2").SendMessage("DgnWalkChk", ps1);

        // マップデータ用配列
        cMap00 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        // All 22 row arrays, map and visit mark alike, start as eleven empty strings. Slots that
        // fall outside the map in X or Y therefore stay "", and the drawing loops treat "" as
        // empty.
        cTuh00 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap01 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh01 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap02 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh02 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap03 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh03 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap04 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh04 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap05 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh05 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap06 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh06 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap07 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh07 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap08 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh08 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap09 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh09 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cMap10 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
        cTuh10 = new string[] { "", "", "", "", "", "", "", "", "", "", "" };

        // プレイヤーの現在位置を基に周辺地形情報を抽出
        for (Int16 i1 = 0; i1 < 11; i1++) {
            // These 43-slot arrays are replaced by the split results when the row exists. A Y
            // outside 0..40 skips the copy, so that whole window row stays empty.
            string[] b1 = new string[43];   // Ｙ階層地形データ
            string[] b2 = new string[43];   // Ｙ階層踏破印

            // Ｙ座標が存在するかのチェック
            if (e1 >= 0 && e1 <= 40) {
                // Ｙ階層地形文字列の切り出し
                b1 = this.DgnYYDataGet(i, e1).Split(','); // プレイヤー現在フロア+Ｙ座標を切り出し 
                b2 = this.DgnYYTouhGet(cPtFr, e1).Split(',');  // ダンジョン踏破印

                // Ｙ階層の地形データも踏破印も共に、Ｘ軸をスクロールさせ切り出す
                for (Int16 j1 = 0; j1 < 11; j1++) {
                    // Only fields 2..42, that is X 0..40, pass the check below. Example: cPtXX=0
                    // gives j2 from -3 to 7, so window columns 0–4 stay empty and column 5 reads
                    // field 2, which is X 0.
                    Int16 j2 = (Int16)(d1 + j1);      // カレントＸスクロール＋抽出ＯＦＦＳＥＴ（０－１０）

                    // Ｘ座標の存在チェック
                    if (j2 >= 2 && j2 <= 42) {

                        // マップ前方領域データX軸切り出し
                        if (i1 == 0) {
                            // Window row i1 is copied into the matching cMapNN/cTuhNN pair;
                            // exactly one of the eleven branches matches on each pass.
                            cMap00[j1] = b1[j2];
                            cTuh00[j1] = b2[j2];
                        }

                        // マップ中間１領域データX軸切り出し
                        if (i1 == 1) {
                            cMap01[j1] = b1[j2];
                            cTuh01[j1] = b2[j2];
                        }

                        // マップ中間２領域データX軸切り出し
                        if (i1 == 2) {
                            cMap02[j1] = b1[j2];
                            cTuh02[j1] = b2[j2];
                        }
                        // マップ中間３領域データX軸切り出し
                        if (i1 == 3) {
                            cMap03[j1] = b1[j2];
                            cTuh03[j1] = b2[j2];
                        }

                        // マップ中間４領域データX軸切り出し
                        if (i1 == 4) {
                            cMap04[j1] = b1[j2];
                            cTuh04[j1] = b2[j2];
                        }

                        // マップ中間５領域データX軸切り出し
                        if (i1 == 5) {
                            cMap05[j1] = b1[j2];
                            cTuh05[j1] = b2[j2];
                        }

                        // マップ中間６領域データX軸切り出し
                        if (i1 == 6) {
                            cMap06[j1] = b1[j2];
                            cTuh06[j1] = b2[j2];
                        }

                        // マップ中間７領域データX軸切り出し
                        if (i1 == 7) {
                            cMap07[j1] = b1[j2];
                            cTuh07[j1] = b2[j2];
                        }

                        // マップ中間８領域データX軸切り出し
                        if (i1 == 8) {
                            cMap08[j1] = b1[j2];
                            cTuh08[j1] = b2[j2];
                        }

                        // マップ中間９領域データX軸切り出し
                        if (i1 == 9) {
                            cMap09[j1] = b1[j2];
                            cTuh09[j1] = b2[j2];
                        }

                        // マップ後方１０領域データX軸切り出し
                        if (i1 == 10) {
                            cMap10[j1] = b1[j2];
                            cTuh10[j1] = b2[j2];
                        }
                    }
                }
            }

            // e1 advances even when a row is skipped, so window row i1 always stands for Y =
            // cPtYY-5+i1.
            e1++; // Ｙ座標加算
        }


        // 現在向いている方角で前後左右を切り出し

        // 方角0
        if (cPtMk == 0) {
            // The centre slot cMap05[5] is the cell at cPtXX, cPtYY, and its four neighbours at
            // distance one are the wall slots around it. For facing 0, Fr is the slot at Y+1 and
            // Bc the slot at Y-1. A cPtMk outside 0..3 leaves all four fields holding their old
            // values.
            cMapFr = cMap06[5];
            cMapBc = cMap04[5];
            cMapHH = cMap05[4];
            cMapMH = cMap05[6];
        }

        // 方角1
        if (cPtMk == 1) {
            // Facing 1 mirrors facing 0: Fr becomes the Y-1 slot and the two side slots swap.
            cMapFr = cMap04[5];
            cMapBc = cMap06[5];
            cMapHH = cMap05[6];
            cMapMH = cMap05[4];
        }

        // 方角2
        if (cPtMk == 2) {
            // Facing 2 takes Fr from X+1 and puts the Y+1 and Y-1 slots on the sides.
            cMapFr = cMap05[6];
            cMapBc = cMap05[4];
            cMapHH = cMap06[5];
            cMapMH = cMap04[5];
        }

        // 方角3
        if (cPtMk == 3) {
            // Facing 3 takes Fr from X-1, the mirror of facing 2.
            cMapFr = cMap05[4];
            cMapBc = cMap05[6];
            cMapHH = cMap04[5];
            cMapMH = cMap06[5];
        }

        // 前方の扉の状態チェック==================
        if (cMapFr.Length >= 7 && cMapFr.Substring(0, 1) == "D") {
            // Only the front slot is checked here. A code starting "DSn" (kind 1) or "DKn" (kind
            // 2) is looked up by kind and by the number in characters 7–8. When
            // CDBSort.CDB22DoorChk returns 1, the slot becomes plain "D"; any other result or
            // D-code keeps the full code in cMapFr.
            Int16 d3 = 0;
            Int16 e3 = 0;
            Int16 e4 = 0;

            if (cMapFr.Substring(0, 3) == "DSn") { d3 = 1; }
            if (cMapFr.Substring(0, 3) == "DKn") { d3 = 2; }
            if (d3 >= 1 && d3 <= 2) {
                // Example: characters 7–8 of "05" check door number 5 of the given kind.
                e3 = Int16.Parse(cMapFr.Substring(7, 2));
                e4 = CDBSort.CDB22DoorChk(d3, e3);
                if (d3 == 1 && e4 == 1) { cMapFr = "D"; }
                if (d3 == 2 && e4 == 1) { cMapFr = "D"; }
            }
        }
        // =======================================

        if (optSW == 1) { return; }     // １＝→周辺情報取得のみ

        // ダンジョンエゾマップ非表示化
        if (CDB.CDB50ETC.SW[30] == 1) { return; }

        // With optSW 1 the method stops after filling the window and neighbour fields, and the
        // drawing is also skipped while CDB.CDB50ETC.SW[30] is 1. Otherwise every object tagged
        // DungeonEzyMap is hidden first, so tagged pieces that the loops below do not re-enable
        // stay hidden this pass.
        GameObject[] GameObjDgnEzy = GameObject.FindGameObjectsWithTag("DungeonEzyMap");
        Int32 cnt5 = GameObject.FindGameObjectsWithTag("DungeonEzyMap").Length;

        for (Int16 i4 = 0; i4 < cnt5; i4++) {
            GameObjDgnEzy[i4].renderer.enabled = false;
        }

        // パーティーマーク移動
        UnityEngine.GameObject.Find("EzParty").renderer.enabled = true;
        // EzParty turns about Z by facing: 0→0°, 1→180°, 2→270°, 3→90°. Any other facing keeps the
        // previous rotation.
        if (cPtMk == 0) { UnityEngine.GameObject.Find("EzParty").transform.localRotation = Quaternion.Euler(0, 0, 0); }
        if (cPtMk == 1) { UnityEngine.GameObject.Find("EzParty").transform.localRotation = Quaternion.Euler(0, 0, 180); }
        if (cPtMk == 2) { UnityEngine.GameObject.Find("EzParty").transform.localRotation = Quaternion.Euler(0, 0, 270); }
        if (cPtMk == 3) { UnityEngine.GameObject.Find("EzParty").transform.localRotation = Quaternion.Euler(0, 0, 90); }

        // 縦壁[前方領域][中間２領域][中間４領域][中間６領域][中間８領域][後方領域]
        string[] cONames00 = new string[] { "", "EzY00", "", "EzY10", "", "EzY20", "", "EzY30", "", "EzY40" };
        // Names are EzY, then the column pair index (j-1)/2, then the row set. Example: cMap02[3],
        // row set 1 and column 3, is drawn on EzY11. The even-index "" entries are never read,
        // because the loop visits odd columns only.
        string[] cONames01 = new string[] { "", "EzY01", "", "EzY11", "", "EzY21", "", "EzY31", "", "EzY41" };
        string[] cONames02 = new string[] { "", "EzY02", "", "EzY12", "", "EzY22", "", "EzY32", "", "EzY42" };
        string[] cONames03 = new string[] { "", "EzY03", "", "EzY13", "", "EzY23", "", "EzY33", "", "EzY43" };
        string[] cONames04 = new string[] { "", "EzY04", "", "EzY14", "", "EzY24", "", "EzY34", "", "EzY44" };
        string[] cONames05 = new string[] { "", "EzY05", "", "EzY15", "", "EzY25", "", "EzY35", "", "EzY45" };

        // 縦壁の表示
        for (Int16 i2 = 0; i2 < 6; i2++) {
            // i2 picks one of the even window rows 0,2,…,10 (i2=3 reads cMap06), and j2 walks the
            // odd columns 1..9 where the EzY wall slots sit.
            for (Int16 j2 = 1; j2 < 10; j2 += 2) {
                string b2 = "";             // オブジェクト名
                string c2 = "";             // 地形データ
                string d2 = "";             // 踏破印

                // 前方領域
                if (i2 == 0 && cMap00[j2] != "") {
                    b2 = cONames00[j2];
                    c2 = cMap00[j2];
                    d2 = cTuh00[j2];
                }

                // 中間２領域
                if (i2 == 1 && cMap02[j2] != "") {
                    b2 = cONames01[j2];
                    c2 = cMap02[j2];
                    d2 = cTuh02[j2];
                }

                // 中間４領域
                if (i2 == 2 && cMap04[j2] != "") {
                    b2 = cONames02[j2];
                    c2 = cMap04[j2];
                    d2 = cTuh04[j2];
                }

                // 中間６領域
                if (i2 == 3 && cMap06[j2] != "") {
                    b2 = cONames03[j2];
                    c2 = cMap06[j2];
                    d2 = cTuh06[j2];
                }

                // 中間８領域
                if (i2 == 4 && cMap08[j2] != "") {
                    b2 = cONames04[j2];
                    c2 = cMap08[j2];
                    d2 = cTuh08[j2];
                }

                // 後方領域
                if (i2 == 5 && cMap10[j2] != "") {
                    b2 = cONames05[j2];
                    c2 = cMap10[j2];
                    d2 = cTuh10[j2];
                }

                // A wall is re-enabled only when its slot is non-empty and its visit mark is
                // exactly "1"; an unvisited wall stays hidden.
                if (b2 != "" && d2 == "1") {
                    Int16 e2 = 0;
                    Int16 f2 = 0;
                    Int16 g2 = 0;
                    // The wall material is the default and is replaced by the door material only
                    // when the value ends up as "D".
                    UnityEngine.Material M2 = (Material)Resources.Load("Kabe/EzWall2", typeof(Material)) as UnityEngine.Material;
                    if (c2.Length >= 7) {
                        if (c2.Substring(0, 3) == "DSn") { e2 = 1; }
                        if (c2.Substring(0, 3) == "DKn") { e2 = 2; }
                        if (c2.Substring(0, 3) == "DSx") { e2 = 3; }
                        if (e2 >= 1 && e2 <= 2) {
                            f2 = Int16.Parse(c2.Substring(7, 2));
                            g2 = CDBSort.CDB22DoorChk(e2, f2);
                        }
                        // These rules differ from the front-slot check. "DKn" becomes a door when
                        // the check returns 0 or 1, and "DSx" always does. "DSn" becomes a door
                        // only on 1 and is otherwise drawn as a wall. A plain "D" value is too
                        // short for this block and is drawn as a door directly.
                        if (e2 == 1 && g2 == 1) { c2 = "D"; }
                        if (e2 == 2 && g2 == 1) { c2 = "D"; }
                        if (e2 == 2 && g2 == 0) { c2 = "D"; }
                        if (e2 == 3) { c2 = "D"; }
                    }
                    if (c2 == "D") { M2 = (Material)Resources.Load("Kabe/EzDoor2", typeof(Material)); }
                    // Find still locates objects whose renderer was switched off above, because
                    // only renderer.enabled is toggled, not the object itself.
                    UnityEngine.GameObject.Find(b2).renderer.material = M2;
                    UnityEngine.GameObject.Find(b2).renderer.enabled = true;
                }
            }
        }

        // 横壁[中間１領域][中間３領域][中間５領域][中間７領域][中間９領域]
        string[] cXXnames10 = new string[] { "EzX00", "", "EzX10", "", "EzX20", "", "EzX30", "", "EzX40", "", "EzX50" };
        // EzX names use the column pair index j/2 and the row set. Example: cMap05[4], row set 2,
        // is EzX22, and cMap05[6] is EzX32; these are the side slots that facings 2 and 3 read as
        // Fr and Bc.
        string[] cXXnames11 = new string[] { "EzX01", "", "EzX11", "", "EzX21", "", "EzX31", "", "EzX41", "", "EzX51" };
        string[] cXXnames12 = new string[] { "EzX02", "", "EzX12", "", "EzX22", "", "EzX32", "", "EzX42", "", "EzX52" };
        string[] cXXnames13 = new string[] { "EzX03", "", "EzX13", "", "EzX23", "", "EzX33", "", "EzX43", "", "EzX53" };
        string[] cXXnames14 = new string[] { "EzX04", "", "EzX14", "", "EzX24", "", "EzX34", "", "EzX44", "", "EzX54" };

        // Odd window rows at even columns are drawn with the same visit rule and door decoding as
        // the EzY walls, but with the EzWall1 and EzDoor1 materials.
        for (Int16 i5 = 0; i5 < 5; i5++) {
            for (Int16 j5 = 0; j5 < 11; j5 += 2) {
                string b5 = "";             // オブジェクト名
                string c5 = "";             // 地形データ
                string d5 = "";             // 踏破印

                // 中間１領域
                if (i5 == 0 && cMap01[j5] != "") {
                    b5 = cXXnames10[j5];
                    c5 = cMap01[j5];
                    d5 = cTuh01[j5];
                }

                // 中間３領域
                if (i5 == 1 && cMap03[j5] != "") {
                    b5 = cXXnames11[j5];
                    c5 = cMap03[j5];
                    d5 = cTuh03[j5];
                }

                // 中間５領域
                if (i5 == 2 && cMap05[j5] != "") {
                    b5 = cXXnames12[j5];
                    c5 = cMap05[j5];
                    d5 = cTuh05[j5];
                }

                // 中間７領域
                if (i5 == 3 && cMap07[j5] != "") {
                    b5 = cXXnames13[j5];
                    c5 = cMap07[j5];
                    d5 = cTuh07[j5];
                }

                // 中間９領域
                if (i5 == 4 && cMap09[j5] != "") {
                    b5 = cXXnames14[j5];
                    c5 = cMap09[j5];
                    d5 = cTuh09[j5];
                }

                if (b5 != "" && d5 == "1") {
                    Int16 e5 = 0;
                    Int16 f5 = 0;
                    Int16 g5 = 0;
                    UnityEngine.Material M5 = (Material)Resources.Load("Kabe/EzWall1", typeof(Material)) as UnityEngine.Material;
                    if (c5.Length >= 7) {
                        if (c5.Substring(0, 3) == "DSn") { e5 = 1; }
                        if (c5.Substring(0, 3) == "DKn") { e5 = 2; }
                        if (c5.Substring(0, 3) == "DSx") { e5 = 3; }
                        if (e5 >= 1 && e5 <= 2) {
                            f5 = Int16.Parse(c5.Substring(7, 2));
                            g5 = CDBSort.CDB22DoorChk(e5, f5);
                        }
                        if (e5 == 1 && g5 == 1) { c5 = "D"; }
                        if (e5 == 2 && g5 == 1) { c5 = "D"; }
                        if (e5 == 2 && g5 == 0) { c5 = "D"; }
                        if (e5 == 3) { c5 = "D"; }
                    }
                    if (c5 == "D") { M5 = (Material)Resources.Load("Kabe/EzDoor1", typeof(Material)); }
                    UnityEngine.GameObject.Find(b5).renderer.material = M5;
                    UnityEngine.GameObject.Find(b5).renderer.enabled = true;
                }
            }
        }

        // 柱[前方領域][中間２領域][中間４領域][中間６領域][中間８領域][後方領域]
        string[] cNNnames10 = new string[] { "EzZ00", "", "EzZ10", "", "EzZ20", "", "EzZ30", "", "EzZ40", "", "EzZ50" };
        // Pillars sit at even rows and even columns, named EzZ plus j/2 plus the row set. They
        // need only a non-empty, visited slot and keep whatever material they already have.
        string[] cNNnames11 = new string[] { "EzZ01", "", "EzZ11", "", "EzZ21", "", "EzZ31", "", "EzZ41", "", "EzZ51" };
        string[] cNNnames12 = new string[] { "EzZ02", "", "EzZ12", "", "EzZ22", "", "EzZ32", "", "EzZ42", "", "EzZ52" };
        string[] cNNnames13 = new string[] { "EzZ03", "", "EzZ13", "", "EzZ23", "", "EzZ33", "", "EzZ43", "", "EzZ53" };
        string[] cNNnames14 = new string[] { "EzZ04", "", "EzZ14", "", "EzZ24", "", "EzZ34", "", "EzZ44", "", "EzZ54" };
        string[] cNNnames15 = new string[] { "EzZ05", "", "EzZ15", "", "EzZ25", "", "EzZ35", "", "EzZ45", "", "EzZ55" };

        for (Int16 i3 = 0; i3 < 6; i3++) {
            for (Int16 j3 = 0; j3 < 11; j3 += 2) {
                string e3 = "";             // オブジェクト名
                string f3 = "";             // 踏破印

                // 前方領域
                if (i3 == 0 && cMap00[j3] != "") {
                    e3 = cNNnames10[j3];
                    f3 = cTuh00[j3];
                }

                // 中間２領域
                if (i3 == 1 && cMap02[j3] != "") {
                    e3 = cNNnames11[j3];
                    f3 = cTuh02[j3];
                }

                // 中間４領域
                if (i3 == 2 && cMap04[j3] != "") {
                    e3 = cNNnames12[j3];
                    f3 = cTuh04[j3];
                }

                // 中間６領域
                if (i3 == 3 && cMap06[j3] != "") {
                    e3 = cNNnames13[j3];
                    f3 = cTuh06[j3];
                }

                // 中間８領域
                if (i3 == 4 && cMap08[j3] != "") {
                    e3 = cNNnames14[j3];
                    f3 = cTuh08[j3];
                }

                // 後方領域
                if (i3 == 5 && cMap10[j3] != "") {
                    e3 = cNNnames15[j3];
                    f3 = cTuh10[j3];
                }

                if (e3 != "" && f3 == "1") {
                    UnityEngine.GameObject.Find(e3).renderer.enabled = true;
                }
            }
        }

        // 床天[中間１領域][中間３領域][中間５領域][中間７領域][中間９領域] 
        string[] cHKnames10 = new string[] { "", "EzE00", "", "EzE10", "", "EzE20", "", "EzE30", "", "EzE40" };
        // Tiles sit at odd rows and odd columns, so the centre cell at cPtXX, cPtYY is
        // cHKnames12[5], EzE22.
        string[] cHKnames11 = new string[] { "", "EzE01", "", "EzE11", "", "EzE21", "", "EzE31", "", "EzE41" };
        string[] cHKnames12 = new string[] { "", "EzE02", "", "EzE12", "", "EzE22", "", "EzE32", "", "EzE42" };
        string[] cHKnames13 = new string[] { "", "EzE03", "", "EzE13", "", "EzE23", "", "EzE33", "", "EzE43" };
        string[] cHKnames14 = new string[] { "", "EzE04", "", "EzE14", "", "EzE24", "", "EzE34", "", "EzE44" };

        for (Int16 i4 = 0; i4 < 5; i4++) {
            // Unlike the walls, a name is picked for every odd column whether or not the slot is
            // empty. A slot whose visit mark is not "1" is still shown further down with the
            // EzFumei material.
            for (Int16 j4 = 1; j4 < 11; j4 += 2) {
                string e4 = "";             // オブジェクト名
                string f4 = "";             // 踏破印
                string g4 = "";             // 地形データ
                Int16 h4 = 0;               // 文字列の長さ

                // 中間１領域
                if (i4 == 0) {
                    e4 = cHKnames10[j4];
                    g4 = cMap01[j4];
                    f4 = cTuh01[j4];
                }

                // 中間３領域
                if (i4 == 1) {
                    e4 = cHKnames11[j4];
                    g4 = cMap03[j4];
                    f4 = cTuh03[j4];
                }

                // 中間５領域
                if (i4 == 2) {
                    e4 = cHKnames12[j4];
                    g4 = cMap05[j4];
                    f4 = cTuh05[j4];
                }

                // 中間７領域
                if (i4 == 3) {
                    e4 = cHKnames13[j4];
                    g4 = cMap07[j4];
                    f4 = cTuh07[j4];
                }

                // 中間９領域
                if (i4 == 4) {
                    e4 = cHKnames14[j4];
                    g4 = cMap09[j4];
                    f4 = cTuh09[j4];
                }

                // マテリアル宣言
                UnityEngine.Material M4 = (Material)Resources.Load("Kabe/EzFumei", typeof(Material)) as UnityEngine.Material;

                // 床天判定
                if (g4 != "" && f4 == "1") {

                    // 文字列の長さチェック
                    h4 = (Int16)g4.Length;

                    // 複合テクスチャのチェック
                    if (CMoji.HenUnderBarSearch(g4) == 1) {
                        // When CMoji.HenUnderBarSearch returns 1, the value is split on '_'. A
                        // first part of "B" paints the tile EzDark and shows it at once, then only
                        // the second part is judged. Example: "B_K" shows EzDark and then reaches
                        // the "K" skip, so the tile stays dark rather than hidden. Any other first
                        // part leaves the whole value, underscore included, to be judged below.
                        string[] sp4 = g4.Split('_');

                        if (sp4[0] == "B") {
                            M4 = (UnityEngine.Material)Resources.Load("Kabe/EzDark", typeof(Material)); ;
                            UnityEngine.GameObject.Find(e4).renderer.material = M4;
                            UnityEngine.GameObject.Find(e4).renderer.enabled = true;

                            g4 = sp4[1];    // 分離
                            h4 = (Int16)g4.Length;
                        }
                    }

                    // 長い地形データの判定
                    if (h4 >= 4) {
                        // Values of four or more characters are codes: the first character picks
                        // the kind and characters 1–3 carry a number. A "G" code skips the tile,
                        // leaving it hidden though visited, and an "N" code collapses to the
                        // single NPC tile.
                        string c1 = g4.Substring(0, 1);
                        string c2 = g4.Substring(1, 3);

                        // ゴール
                        if (c1 == "G") { continue; }

                        // NPC
                        if (c1 == "N") { g4 = "N"; }

                        // 戦闘床（真偽判定）
                        if (c1 == "W") {
                            // A warp-floor code shows the warp tile only when its number is odd;
                            // an even number skips the tile. Example: "W003" gives 3 % 2 = 1 and
                            // draws EzWarp, while "W004" gives 0 and leaves the tile hidden.
                            Int16 b2 = (Int16)(Int16.Parse(c2) % 2);
                            if (b2 >= 1) { g4 = "W"; }
                            if (b2 == 0) { continue; }       // 真の時は何もしない
                        }
                    }

                    // 床天マテリアル切替命令
                    // マテリアルを上書きし、オブジェクトを表示する命令部
                    if (g4 == "■") { M4 = (Material)Resources.Load("Kabe/EzStone", typeof(Material)); }
                    if (g4 == "□") { M4 = (Material)Resources.Load("Kabe/EzSora", typeof(Material)); }
                    if (g4 == "A") { M4 = (Material)Resources.Load("Kabe/EzTown", typeof(Material)); }
                    if (g4 == "E") { M4 = (Material)Resources.Load("Kabe/EzEleva", typeof(Material)); }
                    if (g4 == "+") { M4 = (Material)Resources.Load("Kabe/EzKidUp", typeof(Material)); }
                    if (g4 == "-") { M4 = (Material)Resources.Load("Kabe/EzKidDw", typeof(Material)); }
                    if (g4 == "B") { M4 = (Material)Resources.Load("Kabe/EzDark", typeof(Material)); }
                    if (g4 == "P") { M4 = (Material)Resources.Load("Kabe/EzPit", typeof(Material)); }
                    if (g4 == "W") { M4 = (Material)Resources.Load("Kabe/EzWarp", typeof(Material)); }
                    if (g4 == "N") { M4 = (Material)Resources.Load("Kabe/EzNPC", typeof(Material)); }
                    if (g4 == "S") { M4 = (Material)Resources.Load("Kabe/Ezchute", typeof(Material)); }
                    // E01–E04 are matched whole because their three characters never reach the
                    // coded branch above. A value that matches none of these lines, such as a long
                    // code not collapsed above, is still shown with the EzFumei default.
                    if (g4 == "E01") { M4 = (Material)Resources.Load("Kabe/EzEleva", typeof(Material)); }
                    if (g4 == "E02") { M4 = (Material)Resources.Load("Kabe/EzEleva", typeof(Material)); }
                    if (g4 == "E03") { M4 = (Material)Resources.Load("Kabe/EzEleva", typeof(Material)); }
                    if (g4 == "E04") { M4 = (Material)Resources.Load("Kabe/EzEleva", typeof(Material)); }
                    // These kinds skip to the next column. Because continue also skips the
                    // unvisited branch, the tile stays hidden unless a "B_" prefix already showed
                    // it dark.
                    if (g4 == "K") { continue; }                                                    // 宝箱　床テクスチャ消し
                    if (g4 == "M") { continue; }                                                    // モンスター　床テクスチャ消し
                    if (g4 == "UM") { continue; }                                                    // 上モンスター　床テクスチャ消し
                    if (g4 == "SM") { continue; }                                                    // 下モンスター　床テクスチャ消し
                    if (g4 == "MM") { continue; }                                                    // 中モンスター　床テクスチャ消し
                    if (g4 == "HM") { continue; }                                                    // 裏モンスター　床テクスチャ消し

                    // Reached for every visited, non-empty value not skipped above, with M4
                    // holding either a matched material or EzFumei.
                    UnityEngine.GameObject.Find(e4).renderer.material = M4;
                    UnityEngine.GameObject.Find(e4).renderer.enabled = true;
                }

                // 未踏破の床天は不明表示
                if (e4 != "" && f4 != "1") {
                    // M4 changes only inside the visited branch, so an unvisited slot always shows
                    // EzFumei, including an out-of-map slot whose visit mark is "". A visited but
                    // empty slot matches neither branch and stays hidden.
                    UnityEngine.GameObject.Find(e4).renderer.material = M4;
                    UnityEngine.GameObject.Find(e4).renderer.enabled = true;
                }
            }
        }
    }



    // パーティー方向  DgnHashigoMuki
    private void DgnHashigoMuki() {
        // Only the "-1" stair objects whose renderer is enabled are turned: Y comes straight from
        // cRttn and Z is fixed at 180. The up and down arrays are walked by the same index, so
        // both must keep the length taken from cLight1.
        string[] cLight1 = new string[] { "EvUp01-1", "EvUp02-1", "EvUp03-1", "EvUp04-1", "EvUp05-1" };
        string[] cLight2 = new string[] { "EvDw01-1", "EvDw02-1", "EvDw03-1", "EvDw04-1", "EvDw05-1" };

        // 配列数取得
        Int16 LgtMax1 = (Int16)cLight1.Length;

        // 向き変更
        for (Int16 j1 = 0; j1 < LgtMax1; j1++) {
            // 上り方向
            if (UnityEngine.GameObject.Find(cLight1[j1]).renderer.enabled) {
                UnityEngine.GameObject.Find(cLight1[j1]).transform.localRotation = Quaternion.Euler(0, cRttn, 180);
            }

            // 下り方向
            if (UnityEngine.GameObject.Find(cLight2[j1]).renderer.enabled) {
                UnityEngine.GameObject.Find(cLight2[j1]).transform.localRotation = Quaternion.Euler(0, cRttn, 180);
            }
        }
    }


    // 方角から向きを決めて階段表示の向きを設定 DgnHashigoMukiFormat
    private void DgnHashigoMukiFormat() {
        // This is the same walk as DgnHashigoMuki, but the Y angle is derived from cPtMk instead
        // of cRttn.
        string[] cLight1 = new string[] { "EvUp01-1", "EvUp02-1", "EvUp03-1", "EvUp04-1", "EvUp05-1" };
        string[] cLight2 = new string[] { "EvDw01-1", "EvDw02-1", "EvDw03-1", "EvDw04-1", "EvDw05-1" };

        // 配列数取得
        Int16 LgtMax1 = (Int16)cLight1.Length;

        // Facing maps to Y angles 0→0°, 1→180°, 2→90°, 3→270°, and any other value stays 0°. For
        // facings 2 and 3 these angles are the reverse of the Z angles given to EzParty above
        // (270° and 90°).
        float z1 = 0f;
        // 方角1
        if (cPtMk == 1) { z1 = 180f; }
        // 方角2
        if (cPtMk == 2) { z1 = 90f; }
        // 方角3
        if (cPtMk == 3) { z1 = 270f; }

        // 向き変更
        for (Int16 j1 = 0; j1 < LgtMax1; j1++) {
            // 上り方向
            if (UnityEngine.GameObject.Find(cLight1[j1]).renderer.enabled) {
                UnityEngine.GameObject.Find(cLight1[j1]).transform.localRotation = Quaternion.Euler(0, z1, 180);
            }

            // 下り方向
            if (UnityEngine.GameObject.Find(cLight2[j1]).renderer.enabled) {
                UnityEngine.GameObject.Find(cLight2[j1]).transform.localRotation = Quaternion.Euler(0, z1, 180);
            }
        }
    }

    // 4隅の灯り DgnHashigoLight
    private void DgnHashigoLight(Int16 optSW, float LgtMov) {
        // Only the "-2" stair objects are moved, not the "-1" markers turned above, and only those
        // whose Light component is enabled.
        string[] cLight1 = new string[] { "EvUp01-2", "EvUp02-2", "EvUp03-2", "EvUp04-2", "EvUp05-2" };
        string[] cLight2 = new string[] { "EvDw01-2", "EvDw02-2", "EvDw03-2", "EvDw04-2", "EvDw05-2" };

        // Light移動
        Int16 LgtMax1 = (Int16)cLight1.Length; // 配列数取得

        for (Int16 i1 = 0; i1 < LgtMax1; i1++) {

            // 上り方向
            if (UnityEngine.GameObject.Find(cLight1[i1]).light.enabled) {

                UnityEngine.Vector3 vpos1 = UnityEngine.GameObject.Find(cLight1[i1]).transform.position;

                if (optSW == 0) {
                    vpos1.x += LgtMov;
                    vpos1.z += LgtMov;
                }
                if (optSW == 1) {
                    vpos1.x += LgtMov;
                    vpos1.z -= LgtMov;
                }
                if (optSW == 2) {
                    vpos1.x -= LgtMov;
                    vpos1.z += LgtMov;
                }
                if (optSW == 3) {
                    vpos1.x -= LgtMov;
                    vpos1.z -= LgtMov;
                }

                // transform.position is in world space and Vector3 is a struct, so the copy is
                // edited and must be assigned back for the light to move.
                UnityEngine.GameObject.Find(cLight1[i1]).transform.position = vpos1;
            }

            // 下り方向
            if (UnityEngine.GameObject.Find(cLight2[i1]).light.enabled) {
                UnityEngine.Vector3 vpos1 = UnityEngine.GameObject.Find(cLight2[i1]).transform.position;

                if (optSW == 0) {
                    vpos1.x += LgtMov;
                    vpos1.z += LgtMov;
                }
                if (optSW == 1) {
                    vpos1.x += LgtMov;
                    vpos1.z -= LgtMov;
                }
                if (optSW == 2) {
                    vpos1.x -= LgtMov;
                    vpos1.z += LgtMov;
                }
                if (optSW == 3) {
                    vpos1.x -= LgtMov;
                    vpos1.z -= LgtMov;
                }

                UnityEngine.GameObject.Find(cLight2[i1]).transform.position = vpos1;
            }

        }
    }
}
