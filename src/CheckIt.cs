/*
 * Debug screen for browsing the save tables held in CDB one record at a time, changing single
 * values and writing the tables out after each change. Each table has a Disp method and an Update
 * method. The Disp method writes field captions and values into up to 100 pairs of GUIText objects
 * named DBItemNN and DBItemNNd. The Update method stores UpdInt or UpdStr into the field whose
 * slot number equals ItIX. OnGUI ties these together: while ChkOK is nonzero it redraws the table
 * chosen by DBID, searches from ItIX for a slot with a filled caption and a usable value, and
 * copies the record number and value into its two text fields. Buttons only change DBIX, DBID or
 * ItIX and set ChkOK, so the work happens on the next OnGUI call; the change button dispatches to
 * an Update method and then to CDBOutput.CDBOutputSect.
 */
using System;
using UnityEngine;

/// <summary>
/// The scene must contain the GUIText objects DBItem01 to DBItem100, their "d" counterparts,
/// GUITextDBName and GUITextDBIX. They are looked up by name with GameObject.Find every time they
/// are read or written.
/// </summary>
public class CheckIt : MonoBehaviour
{
  /// <summary>
  /// Position of the current table in a 1..17 cycle, not its table number: 1..8 map to
  /// CDB01..CDB08, 9..11 to CDB10..CDB12, 12..14 to CDB20..CDB22 and 15..17 to CDB50..CDB52. Both
  /// dispatch chains in OnGUI must keep this order.
  /// </summary>
  short DBID;
  /// <summary>
  /// Index of the record on screen, kept in 0..DBLN by every button that changes it.
  /// </summary>
  short DBIX;
  /// <summary>
  /// Last valid record index of the current table, set to the key array's Length - 1 by each Disp
  /// method; a table of 30 records gives 29. Until a Disp method runs after a table switch, it
  /// still holds the old table's value.
  /// </summary>
  short DBLN;
  /// <summary>
  /// Slot number 1..100 of the selected field. The Update methods switch on it, so each case number
  /// must equal the slot where the matching Disp method writes that field.
  /// </summary>
  short ItIX;
  /// <summary>
  /// Direction of the slot search in OnGUI: 1 steps backward and any other value steps forward.
  /// Only the previous-item button sets it, and it is cleared after every search.
  /// </summary>
  short ItAdSW;
  /// <summary>
  /// Integer parsed from the selected slot's value text and copied into InKey2 as text.
  /// </summary>
  int Itemd;
  /// <summary>
  /// Parsed contents of InKey2 that an Update method stores; reset to 0 after each change.
  /// </summary>
  int UpdInt;
  /// <summary>
  /// Nonzero means the display is stale and OnGUI must redraw and search for a slot again. Starting
  /// at 1 makes the first OnGUI call do this.
  /// </summary>
  short ChkOK = 1;
  /// <summary>
  /// Text stored by CDB52Update, the only string field this screen can change.
  /// </summary>
  string UpdStr = string.Empty;
  /// <summary>
  /// Contents of the record number field, limited to 4 characters by its TextField, so at most 9999
  /// can be typed.
  /// </summary>
  string InKey1 = string.Empty;
  /// <summary>
  /// Contents of the value field, limited to 10 characters.
  /// </summary>
  string InKey2 = string.Empty;
  /// <summary>
  /// GameObject name of the selected slot's caption, for example DBItem07 for slot 7.
  /// </summary>
  string wkItName = string.Empty;
  /// <summary>
  /// Caption text of the selected slot, shown as the label beside the value field.
  /// </summary>
  string wkKMName = string.Empty;

  // Use this for initialization
  void Start()
  {

    // Clears every slot first, so the only captions present when the slot search runs are the ones
    // the first table writes.
    FormatDisp();

    // When this switch is 0, the user data and the binary tables are built before CDB01Disp reads
    // CDB below, all within this Start call.
    if (KDB.UDBReadSW == 0 )
    {
      // ユーザデータが無い場合は、各種ユーザデータを作成する
      // UDB.batファイルのみテキストでの作成となっているのでここで作成
      UDBCreate.UDBCreateSect();

      // 生ファイル風テキストからバイナリデータの作成
      KDBInput.KDBInputSect();
      KDBInput.LDBInputSect();
      CDBInput.CDBInputSect();
    }

    // 初期化
    DBID = 1;
    // Starts on CDB01, record 0, searching from slot 1; the CDB01Disp call below sets DBLN so the
    // record buttons have a bound from the first frame.
    DBIX = 0;
    ItIX = 1;

    // データ表示
    CDB01Disp(DBIX);
  }

  // Update is called once per frame
  void Update()
  {
    // GetKey is true in every frame the key is held; with the debug switch on, F1 leaves this
    // screen for UDB.DebugScene.
    if (Input.GetKey(KeyCode.F1) && UDB.DebugSW)
    {
      Application.LoadLevel(UDB.DebugScene);
    }
  }

  // GUI表示
  void OnGUI()
  {
    // Stays 0 unless a button reported a click in this call; if several did, the last one checked
    // wins.
    short wkBtn = 0;

    // Slot search. It runs only after Start or a button has set ChkOK, redraws the current record
    // on each pass, and stops at the first slot in the chosen direction whose caption is filled
    // and, except for table 17, whose value parses as an int. Each step re-runs the Disp method,
    // so one search can redraw many times within one call.
    while ( ChkOK != 0 )
    {
      // データ表示
      if (DBID == 1) CDB01Disp(DBIX);
      if (DBID == 2) CDB02Disp(DBIX);
      if (DBID == 3) CDB03Disp(DBIX);
      if (DBID == 4) CDB04Disp(DBIX);
      if (DBID == 5) CDB05Disp(DBIX);
      if (DBID == 6) CDB06Disp(DBIX);
      if (DBID == 7) CDB07Disp(DBIX);
      if (DBID == 8) CDB08Disp(DBIX);
      // From here DBID and the table number differ, for example DBID 9 shows CDB10.
      if (DBID == 9) CDB10Disp(DBIX);
      if (DBID == 10) CDB11Disp(DBIX);
      if (DBID == 11) CDB12Disp(DBIX);
      if (DBID == 12) CDB20Disp(DBIX);
      if (DBID == 13) CDB21Disp(DBIX);
      if (DBID == 14) CDB22Disp(DBIX);

      // DBID 15..17 are the single-field tables CDB50..CDB52.
      if (DBID == 15) CDB50Disp(DBIX);
      if (DBID == 16) CDB51Disp(DBIX);
      if (DBID == 17) CDB52Disp(DBIX);

      // データ番号調整
      if (ItIX < 1) ItIX = 100;
      // Wraps the slot so the search runs in a ring: stepping forward past 100 gives 1, and
      // stepping back below 1 gives 100.
      if (ItIX > 100) ItIX = 1;

      // 項目名の取得
      if (ItIX < 10) wkItName = "DBItem0" + ItIX;
      // Slots 1..9 get a two-digit name and higher slots plain digits, so 7 gives DBItem07 and 100
      // gives DBItem100; ItemObjName and FormatDisp use the same rule.
      if (ItIX >= 10) wkItName = "DBItem" + ItIX;
      // The caption is read back from the scene, so a slot counts as a field only if the last Disp
      // call filled it. That is why captions left over from another table must be cleared by
      // FormatDisp.
      wkKMName = GameObject.Find(wkItName).guiText.text;

      // An empty caption means the table has no field at this slot, so the search steps once in
      // the current direction and loops again.
      if ( wkKMName == string.Empty || wkKMName == null)
      {
        if (ItAdSW == 1) ItIX = (short)(ItIX -1);
        if (ItAdSW != 1) ItIX = (short)(ItIX +1);
      }
      else
      {
        // Table 17 holds strings, so its value is taken as text and never parsed.
        if (DBID != 17)
        {
          try
          {
            // A value that is not an int throws here and the slot is passed over. For example,
            // CDB01's name slot always fails because its text ends in full-width spaces, which int
            // parsing does not accept as white space.
            Itemd = int.Parse( GameObject.Find(wkItName + "d").guiText.text);
          }
          catch
          {
            if (ItAdSW == 1) ItIX = (short)(ItIX -1);
            if (ItAdSW != 1) ItIX = (short)(ItIX +1);
            // continue skips setting ChkOK, so the loop goes on with the stepped slot.
            continue;
          }
        }

        // Both text fields are refilled from the data on every search, which discards anything
        // typed but not applied.
        InKey1 = DBIX.ToString();
        if (DBID != 17) InKey2 = Itemd.ToString();
        if (DBID == 17) InKey2 = GameObject.Find(wkItName + "d").guiText.text;
        // Ends the loop; later OnGUI calls skip the search until a button sets ChkOK again.
        ChkOK = 0;
      }
    }

    // Clearing the flag here means a backward search lasts for one search only; the next record or
    // item change searches forward.
    ItAdSW = 0;

    // データ番号操作
    if( GUI.Button(new Rect(750,250,200,40), "次のデータ")) wkBtn = 1;
    // GUI.Button returns true only in the call that handles the click, so wkBtn is nonzero for a
    // single OnGUI call per click.
    if( GUI.Button(new Rect(750,320,200,40), "前のデータ")) wkBtn = 2;

    // ＤＢ操作
    if( GUI.Button(new Rect(750,540,200,40), "次のDB")) wkBtn = 3;
    if( GUI.Button(new Rect(750,580,200,40), "前のDB")) wkBtn = 4;

    // 項目操作
    if( GUI.Button(new Rect(750,390,200,40), "次の項目")) wkBtn = 5;
    if( GUI.Button(new Rect(750,460,200,40), "前の項目")) wkBtn = 6;

    // 番号入力移動ボタン
    if( GUI.Button(new Rect(912,294,38,22), "移動"))
    {
      wkBtn = 7;
    }

    // 値変更ボタン
    if( GUI.Button(new Rect(912,434,38,22), "変更"))
    {
      wkBtn = 8;
    }

    // ラベル
    GUI.Label (new Rect (750,294,100,22), "データ番号入力" );
    // Shows the caption of the selected slot beside the value field.
    GUI.Label (new Rect (750,434,100,22), wkKMName );

    // 入力欄
    InKey1 = GUI.TextField(new Rect(850,294,60,22), InKey1,4);
    // Each TextField call returns the edited string, so InKey1 and InKey2 always hold what is on
    // screen.
    InKey2 = GUI.TextField(new Rect(850,434,60,22), InKey2,10);

    if (wkBtn == 1)
    {
      // Next record wraps to 0 after DBLN; with DBLN 29, record 29 goes to 0.
      DBIX++;
      if ( DBLN < DBIX ) DBIX = 0;
      ChkOK = 1;
      return;
    }

    if (wkBtn == 2)
    {
      DBIX--;
      // Previous record wraps from 0 round to DBLN.
      if ( DBIX < 0 ) DBIX = DBLN;
      // Each button returns after setting ChkOK, and the redraw and search happen on the next
      // call. ItIX is kept, so the same field stays selected if its value still parses.
      ChkOK = 1;
      return;
    }

    if (wkBtn == 3)
    {
      // Next table cycles from 17 back to 1.
      if (DBID >= 17) DBID = 1;
      else  DBID++;

      DBIX = 0;
      // Record and slot reset because the new table has a different length and slot layout.
      ItIX = 1;
      ChkOK = 1;
      // Clears all captions so a shorter table does not inherit slots left over from a longer one;
      // otherwise the search would stop on those slots.
      FormatDisp();
      return;
    }

    if (wkBtn == 4)
    {
      // Previous table cycles from 1 round to 17.
      if (DBID <= 1) DBID = 17;
      else  DBID--;

      DBIX = 0;
      ItIX = 1;
      ChkOK = 1;
      FormatDisp();
      return;
    }

    if (wkBtn == 5)
    {
      // Moves one slot forward; if that slot is empty or not numeric, the search keeps going
      // forward until it finds one.
      ItIX++;
      ChkOK = 1;
      return;
    }

    if (wkBtn == 6)
    {
      // Moves back one slot and searches backward. In CDB06, from slot 1 this gives 0, wraps to
      // 100, then steps down through the empty slots to 3, the table's last field.
      ItIX--;
      ItAdSW = 1;
      ChkOK = 1;
      return;
    }

    // データ番号操作
    if (wkBtn == 7)
    {
      try
      {
        // A typed number is clamped into 0..DBLN: -5 gives 0, and 9999 gives DBLN when the table
        // is shorter than that.
        DBIX = short.Parse(InKey1);
        if (DBIX > DBLN) DBIX = DBLN;
        if (DBIX < 0) DBIX = 0;
      }
      catch
      {
        // Text that is not a number leaves DBIX unchanged. The search started below refills InKey1
        // from DBIX in either case.
        InKey1 = DBIX.ToString();
      }

      ChkOK = 1;
      return;
    }

    // 値変更ボタン
    if (wkBtn == 8)
    {
      // Most Update methods cast this value to short, which wraps out-of-range input: 70000 is
      // stored as 4464 (70000 - 65536), and the redraw then shows 4464.
      if (DBID != 17) UpdInt = int.Parse(InKey2);
      // Table 17 takes the typed text as it stands, even when it is empty.
      if (DBID == 17) UpdStr = InKey2;

      // This chain must list the tables in the same DBID order as the display chain in the search
      // loop.
      if (DBID == 1) CDB01Update(DBIX);
      if (DBID == 2) CDB02Update(DBIX);
      if (DBID == 3) CDB03Update(DBIX);
      if (DBID == 4) CDB04Update(DBIX);
      if (DBID == 5) CDB05Update(DBIX);
      if (DBID == 6) CDB06Update(DBIX);
      if (DBID == 7) CDB07Update(DBIX);
      if (DBID == 8) CDB08Update(DBIX);
      if (DBID == 9) CDB10Update(DBIX);
      if (DBID == 10) CDB11Update(DBIX);
      if (DBID == 11) CDB12Update(DBIX);
      if (DBID == 12) CDB20Update(DBIX);
      if (DBID == 13) CDB21Update(DBIX);
      if (DBID == 14) CDB22Update(DBIX);

      if (DBID == 15) CDB50Update(DBIX);
      if (DBID == 16) CDB51Update(DBIX);
      if (DBID == 17) CDB52Update(DBIX);

      // The in-memory change made above stays in CDB even when the write below is skipped.
      if(DBID == 2)
      {
        // どれかがゼロ以下の場合はファイルに出力しない
        if (CDB.CDB02SyojiItem.ID[DBIX] > 0 && CDB.CDB02SyojiItem.Pos[DBIX] > 0 && CDB.CDB02SyojiItem.ItemID[DBIX] > 0)
        {
          CDBOutput.CDBOutputSect();
        }
      }
      else if(DBID == 6)
      {
        // 素材コードとかぜろっちになっていると計算できない
        if (CDB.CDB06Sozai.SozaiID[DBIX] > 0 && CDB.CDB06Sozai.Bunrui[DBIX] > 0 && CDB.CDB06Sozai.Kosu[DBIX] > 0)
        {
          CDBOutput.CDBOutputSect();
        }
      }
      else
      {
        // Every other table is written after each change, even when the selected slot has no case
        // in its Update method and nothing changed.
        CDBOutput.CDBOutputSect();
      }

      // Setting ChkOK makes the next call reread the stored value, so the field shows what was
      // actually kept after any cast.
      UpdStr = string.Empty;
      UpdInt = 0;
      ChkOK = 1;
      return;
    }
  }

  /// <summary>
  /// Empties the caption and value text of all 100 slots, 200 objects in all. It must run whenever
  /// the table changes, because the slot search treats any non-empty caption as a field.
  /// </summary>
  void FormatDisp()
  {
    // This local hides the field of the same name and is used only to build object names.
    string wkItName = "DBItem";

    // 項目をクリア
    for (int i = 1; i < 101; i++)
    {
      if (i < 10) wkItName = "DBItem0" + i;
      if (i >= 10) wkItName = "DBItem" + i;

      GameObject.Find(wkItName).guiText.text = string.Empty;

      // Appending "d" turns a caption name into its value name, for example DBItem07 into
      // DBItem07d.
      wkItName = wkItName + "d";
      GameObject.Find(wkItName).guiText.text = string.Empty;
    }

  }

  // 項目オブジェクト名の取得
  string ItemObjName(int no)
  {
    // Same naming rule as in OnGUI and FormatDisp: 5 gives DBItem05 and 42 gives DBItem42.
    if (no < 10) return "DBItem0" + no;
    return "DBItem" + no;
  }

  // DB名とデータ番号の表示
  void DispHeader(string dbName, short IX)
  {
    GameObject.Find("GUITextDBName").guiText.text = dbName;
    // Reads DBLN, so each Disp method sets DBLN before calling this; record 3 of a table with DBLN
    // 29 shows record 3 together with the limit 29.
    GameObject.Find("GUITextDBIX").guiText.text = "データ番号: " + IX + "\u3000（最大" + DBLN + "番まで）";
  }

  // 項目名の表示
  void DispItem(int no, string name)
  {
    // Writes a caption; a non-empty caption is what makes a slot selectable in OnGUI.
    GameObject.Find(ItemObjName(no)).guiText.text = name;
  }

  // 項目名を1番から順に表示
  void DispItems(params string[] names)
  {
    // Captions go to slots 1, 2, 3 and so on in argument order, so the argument order fixes the
    // slot numbers the Update switches rely on.
    for (int i = 0; i < names.Length; i++)
    {
      DispItem(i + 1, names[i]);
    }
  }

  // 冒険者01～40の項目名を表示
  void DispPCItems(int start)
  {
    // Fills 40 consecutive slots with captions 冒険者01..冒険者40; called with 2, they occupy slots
    // 2..41, matching cases 2..41 in the Update methods.
    for (int i = 1; i <= 40; i++)
    {
      DispItem(start + i - 1, "冒険者" + i.ToString("00"));
    }
  }

  // 項目値の表示
  void DispData(int no, object val)
  {
    // Concatenating with an empty string turns any value into text and a null into an empty
    // string, which the search then passes over because it does not parse.
    GameObject.Find(ItemObjName(no) + "d").guiText.text = string.Empty + val;
  }

  // 項目値を指定番号から順に表示
  void DispDatas(short IX, int start, params Array[] cols)
  {
    // Column i goes to slot start + i and shows element IX of that array. GetValue boxes the
    // element, so arrays of different element types can be mixed. DBLN comes from one column only,
    // so every column must have more than IX elements.
    for (int i = 0; i < cols.Length; i++)
    {
      DispData(start + i, cols[i].GetValue(IX));
    }
  }

  // CDB01 冒険者DB
  void CDB01Disp(short IX)
  {
    // Record count comes from the ID column; DispHeader then shows it.
    DBLN = (short)(CDB.CDB01PC.ID.Length - 1);
    DispHeader("CDB01 冒険者DB", IX);

    // The 65 captions fill slots 1..65.
    DispItems("冒険者ID", "名前", "レベル", "性格", "年齢", "日数", "種族コード", "職業コード", "経験値", "所持金",
              "筋力", "器用さ", "素早さ", "耐久力", "生命力", "知力", "魔力", "信仰心", "精霊力", "精神力",
              "幸運", "ＨＰ最大値", "ＨＰ現在値", "ＭＰ最大値", "ＭＰ現在値", "筋力-底上", "器用-底上", "素早-底上", "耐久-底上", "生命-底上",
              "知力-底上", "魔力-底上", "信仰-底上", "精霊-底上", "精神-底上", "幸運-底上", "所属スイッチ", "キルマーク", "状態異常-昏睡", "状態異常-呪封",
              "状態異常-恐怖", "状態異常-猛毒", "状態異常-麻痺", "状態異常-石化", "状態異常-死亡", "状態異常-灰化", "状態異常-消失", "状態追加-照明", "状態追加-浮遊", "状態追加-罠警",
              "状態追加-扉見", "状態追加-敵識", "状態追加-魔攻", "状態追加-火攻", "状態追加-氷攻", "状態追加-風攻", "状態追加-雷攻", "状態追加-地攻", "状態追加-光攻", "状態追加-闇攻",
              "状態追加-聖盾", "状態追加-聖鎧", "一覧表示順", "ダムド討伐SW", "リル･マズア討伐SW");

    // Slots 1 and 2 are written one at a time; the remaining columns start at slot 3.
    DispData(1, CDB.CDB01PC.ID[IX]);
    // The name gets five full-width spaces appended. This text never parses as an int, and
    // CDB01Update has no case 2, so the name cannot be changed here.
    DispData(2, CDB.CDB01PC.Name[IX] + "\u3000\u3000\u3000\u3000\u3000");
    // Columns fill slots 3..65 in the same order as the caption list.
    DispDatas(IX, 3,
              CDB.CDB01PC.Lv, CDB.CDB01PC.Seikak, CDB.CDB01PC.Age, CDB.CDB01PC.Day, CDB.CDB01PC.SzkCD,
              CDB.CDB01PC.ClsCD, CDB.CDB01PC.EP, CDB.CDB01PC.GP, CDB.CDB01PC.Pow, CDB.CDB01PC.Dex,
              CDB.CDB01PC.Qui, CDB.CDB01PC.Dur, CDB.CDB01PC.Vit, CDB.CDB01PC.Int, CDB.CDB01PC.Map,
              CDB.CDB01PC.Fai, CDB.CDB01PC.Spp, CDB.CDB01PC.Men, CDB.CDB01PC.Luc, CDB.CDB01PC.MaxHP,
              CDB.CDB01PC.NowHP, CDB.CDB01PC.MaxMP, CDB.CDB01PC.NowMP, CDB.CDB01PC.DePow, CDB.CDB01PC.DeDex,
              CDB.CDB01PC.DeQui, CDB.CDB01PC.DeDur, CDB.CDB01PC.DeVit, CDB.CDB01PC.DeInt, CDB.CDB01PC.DeMap,
              CDB.CDB01PC.DeFai, CDB.CDB01PC.DeSpp, CDB.CDB01PC.DeMen, CDB.CDB01PC.DeLuc, CDB.CDB01PC.SzkSW,
              CDB.CDB01PC.Kill, CDB.CDB01PC.Jty01, CDB.CDB01PC.Jty02, CDB.CDB01PC.Jty03, CDB.CDB01PC.Jty04,
              CDB.CDB01PC.Jty05, CDB.CDB01PC.Jty06, CDB.CDB01PC.Jty07, CDB.CDB01PC.Jty08, CDB.CDB01PC.Jty09,
              CDB.CDB01PC.Jad01, CDB.CDB01PC.Jad02, CDB.CDB01PC.Jad03, CDB.CDB01PC.Jad04, CDB.CDB01PC.Jad05,
              CDB.CDB01PC.Jad06, CDB.CDB01PC.Jad07, CDB.CDB01PC.Jad08, CDB.CDB01PC.Jad09, CDB.CDB01PC.Jad10,
              CDB.CDB01PC.Jad11, CDB.CDB01PC.Jad12, CDB.CDB01PC.Jad13, CDB.CDB01PC.Jad14, CDB.CDB01PC.Jad15,
              CDB.CDB01PC.DispNo, CDB.CDB01PC.TBTSW1, CDB.CDB01PC.TBTSW2);
  }

  /// <summary>
  /// Writes UpdInt into field ItIX of record IX. EP and GP take the full int and every other case
  /// is cast to short; slot 2, the name, has no case and changes nothing.
  /// </summary>
  void CDB01Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB01PC.ID[IX] = (short)UpdInt; break;
      case 3: CDB.CDB01PC.Lv[IX] = (short)UpdInt; break;
      case 4: CDB.CDB01PC.Seikak[IX] = (short)UpdInt; break;
      case 5: CDB.CDB01PC.Age[IX] = (short)UpdInt; break;
      case 6: CDB.CDB01PC.Day[IX] = (short)UpdInt; break;
      case 7: CDB.CDB01PC.SzkCD[IX] = (short)UpdInt; break;
      case 8: CDB.CDB01PC.ClsCD[IX] = (short)UpdInt; break;
      // EP and GP are assigned without a short cast, so values beyond the short range are kept
      // whole.
      case 9: CDB.CDB01PC.EP[IX] = UpdInt; break;
      case 10: CDB.CDB01PC.GP[IX] = UpdInt; break;
      case 11: CDB.CDB01PC.Pow[IX] = (short)UpdInt; break;
      case 12: CDB.CDB01PC.Dex[IX] = (short)UpdInt; break;
      case 13: CDB.CDB01PC.Qui[IX] = (short)UpdInt; break;
      case 14: CDB.CDB01PC.Dur[IX] = (short)UpdInt; break;
      case 15: CDB.CDB01PC.Vit[IX] = (short)UpdInt; break;
      case 16: CDB.CDB01PC.Int[IX] = (short)UpdInt; break;
      case 17: CDB.CDB01PC.Map[IX] = (short)UpdInt; break;
      case 18: CDB.CDB01PC.Fai[IX] = (short)UpdInt; break;
      case 19: CDB.CDB01PC.Spp[IX] = (short)UpdInt; break;
      case 20: CDB.CDB01PC.Men[IX] = (short)UpdInt; break;
      case 21: CDB.CDB01PC.Luc[IX] = (short)UpdInt; break;
      case 22: CDB.CDB01PC.MaxHP[IX] = (short)UpdInt; break;
      case 23: CDB.CDB01PC.NowHP[IX] = (short)UpdInt; break;
      case 24: CDB.CDB01PC.MaxMP[IX] = (short)UpdInt; break;
      case 25: CDB.CDB01PC.NowMP[IX] = (short)UpdInt; break;
      case 26: CDB.CDB01PC.DePow[IX] = (short)UpdInt; break;
      case 27: CDB.CDB01PC.DeDex[IX] = (short)UpdInt; break;
      case 28: CDB.CDB01PC.DeQui[IX] = (short)UpdInt; break;
      case 29: CDB.CDB01PC.DeDur[IX] = (short)UpdInt; break;
      case 30: CDB.CDB01PC.DeVit[IX] = (short)UpdInt; break;
      case 31: CDB.CDB01PC.DeInt[IX] = (short)UpdInt; break;
      case 32: CDB.CDB01PC.DeMap[IX] = (short)UpdInt; break;
      case 33: CDB.CDB01PC.DeFai[IX] = (short)UpdInt; break;
      case 34: CDB.CDB01PC.DeSpp[IX] = (short)UpdInt; break;
      case 35: CDB.CDB01PC.DeMen[IX] = (short)UpdInt; break;
      case 36: CDB.CDB01PC.DeLuc[IX] = (short)UpdInt; break;
      case 37: CDB.CDB01PC.SzkSW[IX] = (short)UpdInt; break;
      case 38: CDB.CDB01PC.Kill[IX] = (short)UpdInt; break;
      case 39: CDB.CDB01PC.Jty01[IX] = (short)UpdInt; break;
      case 40: CDB.CDB01PC.Jty02[IX] = (short)UpdInt; break;
      case 41: CDB.CDB01PC.Jty03[IX] = (short)UpdInt; break;
      case 42: CDB.CDB01PC.Jty04[IX] = (short)UpdInt; break;
      case 43: CDB.CDB01PC.Jty05[IX] = (short)UpdInt; break;
      case 44: CDB.CDB01PC.Jty06[IX] = (short)UpdInt; break;
      case 45: CDB.CDB01PC.Jty07[IX] = (short)UpdInt; break;
      case 46: CDB.CDB01PC.Jty08[IX] = (short)UpdInt; break;
      case 47: CDB.CDB01PC.Jty09[IX] = (short)UpdInt; break;
      case 48: CDB.CDB01PC.Jad01[IX] = (short)UpdInt; break;
      case 49: CDB.CDB01PC.Jad02[IX] = (short)UpdInt; break;
      case 50: CDB.CDB01PC.Jad03[IX] = (short)UpdInt; break;
      case 51: CDB.CDB01PC.Jad04[IX] = (short)UpdInt; break;
      case 52: CDB.CDB01PC.Jad05[IX] = (short)UpdInt; break;
      case 53: CDB.CDB01PC.Jad06[IX] = (short)UpdInt; break;
      case 54: CDB.CDB01PC.Jad07[IX] = (short)UpdInt; break;
      case 55: CDB.CDB01PC.Jad08[IX] = (short)UpdInt; break;
      case 56: CDB.CDB01PC.Jad09[IX] = (short)UpdInt; break;
      case 57: CDB.CDB01PC.Jad10[IX] = (short)UpdInt; break;
      case 58: CDB.CDB01PC.Jad11[IX] = (short)UpdInt; break;
      case 59: CDB.CDB01PC.Jad12[IX] = (short)UpdInt; break;
      case 60: CDB.CDB01PC.Jad13[IX] = (short)UpdInt; break;
      case 61: CDB.CDB01PC.Jad14[IX] = (short)UpdInt; break;
      case 62: CDB.CDB01PC.Jad15[IX] = (short)UpdInt; break;
      case 63: CDB.CDB01PC.DispNo[IX] = (short)UpdInt; break;
      case 64: CDB.CDB01PC.TBTSW1[IX] = (short)UpdInt; break;
      case 65: CDB.CDB01PC.TBTSW2[IX] = (short)UpdInt; break;
    }
  }

  // CDB02 所持アイテムDB
  void CDB02Disp(short IX)
  {
    // Record count comes from the ID column.
    DBLN = (short)(CDB.CDB02SyojiItem.ID.Length - 1);
    DispHeader("CDB02 所持アイテムDB", IX);

    // The 39 captions fill slots 1..39; slots 1 to 3 hold the fields OnGUI checks before writing
    // the file.
    DispItems("冒険者ID", "所持位置（1～10）", "アイテムID", "識別済", "装備中", "最大成長回数", "現在成長回数", "追加打撃力", "追加命中力", "追加防護力",
              "追加回避力", "補正筋力", "補正器用さ", "補正素早さ", "補正耐久力", "補正生命力", "補正知力", "補正魔力", "補正信仰心", "補正精霊力",
              "補正精神力", "補正幸運", "追加マナ攻撃", "追加炎攻撃", "追加氷攻撃", "追加風攻撃", "追加雷攻撃", "追加地攻撃", "追加聖攻撃", "追加闇攻撃",
              "昏睡付加", "沈黙付加", "恐怖付加", "猛毒付加", "麻痺付加", "石化付加", "即死付加", "(－)器用さ", "(－)素早さ");

    // Columns fill slots 1..39 in caption order.
    DispDatas(IX, 1,
              CDB.CDB02SyojiItem.ID, CDB.CDB02SyojiItem.Pos, CDB.CDB02SyojiItem.ItemID, CDB.CDB02SyojiItem.Siki, CDB.CDB02SyojiItem.Soubi,
              CDB.CDB02SyojiItem.SeiMax, CDB.CDB02SyojiItem.SeiNow, CDB.CDB02SyojiItem.Dageki, CDB.CDB02SyojiItem.Meityu, CDB.CDB02SyojiItem.Bougo,
              CDB.CDB02SyojiItem.Kaihi, CDB.CDB02SyojiItem.AdPow, CDB.CDB02SyojiItem.AdDex, CDB.CDB02SyojiItem.AdQui, CDB.CDB02SyojiItem.AdDur,
              CDB.CDB02SyojiItem.AdVit, CDB.CDB02SyojiItem.AdInt, CDB.CDB02SyojiItem.AdMap, CDB.CDB02SyojiItem.AdFai, CDB.CDB02SyojiItem.AdSpp,
              CDB.CDB02SyojiItem.AdMen, CDB.CDB02SyojiItem.AdLuc, CDB.CDB02SyojiItem.AdMana, CDB.CDB02SyojiItem.AdHono, CDB.CDB02SyojiItem.AdKoor,
              CDB.CDB02SyojiItem.AdKaze, CDB.CDB02SyojiItem.AdKami, CDB.CDB02SyojiItem.AdDait, CDB.CDB02SyojiItem.AdSeik, CDB.CDB02SyojiItem.AdYami,
              CDB.CDB02SyojiItem.AdSuim, CDB.CDB02SyojiItem.AdTinm, CDB.CDB02SyojiItem.AdKyof, CDB.CDB02SyojiItem.AdDoku, CDB.CDB02SyojiItem.AdMahi,
              CDB.CDB02SyojiItem.AdSeki, CDB.CDB02SyojiItem.AdSoku, CDB.CDB02SyojiItem.DwDex, CDB.CDB02SyojiItem.DwQui);
  }

  /// <summary>
  /// Every case casts to short, and slots 1..39 map one to one onto the displayed columns.
  /// </summary>
  void CDB02Update(short IX)
  {
    switch (ItIX)
    {
      // Slots 1, 2 and 3 must stay above zero for OnGUI to write the file after a change to this
      // table.
      case 1: CDB.CDB02SyojiItem.ID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB02SyojiItem.Pos[IX] = (short)UpdInt; break;
      case 3: CDB.CDB02SyojiItem.ItemID[IX] = (short)UpdInt; break;
      case 4: CDB.CDB02SyojiItem.Siki[IX] = (short)UpdInt; break;
      case 5: CDB.CDB02SyojiItem.Soubi[IX] = (short)UpdInt; break;
      case 6: CDB.CDB02SyojiItem.SeiMax[IX] = (short)UpdInt; break;
      case 7: CDB.CDB02SyojiItem.SeiNow[IX] = (short)UpdInt; break;
      case 8: CDB.CDB02SyojiItem.Dageki[IX] = (short)UpdInt; break;
      case 9: CDB.CDB02SyojiItem.Meityu[IX] = (short)UpdInt; break;
      case 10: CDB.CDB02SyojiItem.Bougo[IX] = (short)UpdInt; break;
      case 11: CDB.CDB02SyojiItem.Kaihi[IX] = (short)UpdInt; break;
      case 12: CDB.CDB02SyojiItem.AdPow[IX] = (short)UpdInt; break;
      case 13: CDB.CDB02SyojiItem.AdDex[IX] = (short)UpdInt; break;
      case 14: CDB.CDB02SyojiItem.AdQui[IX] = (short)UpdInt; break;
      case 15: CDB.CDB02SyojiItem.AdDur[IX] = (short)UpdInt; break;
      case 16: CDB.CDB02SyojiItem.AdVit[IX] = (short)UpdInt; break;
      case 17: CDB.CDB02SyojiItem.AdInt[IX] = (short)UpdInt; break;
      case 18: CDB.CDB02SyojiItem.AdMap[IX] = (short)UpdInt; break;
      case 19: CDB.CDB02SyojiItem.AdFai[IX] = (short)UpdInt; break;
      case 20: CDB.CDB02SyojiItem.AdSpp[IX] = (short)UpdInt; break;
      case 21: CDB.CDB02SyojiItem.AdMen[IX] = (short)UpdInt; break;
      case 22: CDB.CDB02SyojiItem.AdLuc[IX] = (short)UpdInt; break;
      case 23: CDB.CDB02SyojiItem.AdMana[IX] = (short)UpdInt; break;
      case 24: CDB.CDB02SyojiItem.AdHono[IX] = (short)UpdInt; break;
      case 25: CDB.CDB02SyojiItem.AdKoor[IX] = (short)UpdInt; break;
      case 26: CDB.CDB02SyojiItem.AdKaze[IX] = (short)UpdInt; break;
      case 27: CDB.CDB02SyojiItem.AdKami[IX] = (short)UpdInt; break;
      case 28: CDB.CDB02SyojiItem.AdDait[IX] = (short)UpdInt; break;
      case 29: CDB.CDB02SyojiItem.AdSeik[IX] = (short)UpdInt; break;
      case 30: CDB.CDB02SyojiItem.AdYami[IX] = (short)UpdInt; break;
      case 31: CDB.CDB02SyojiItem.AdSuim[IX] = (short)UpdInt; break;
      case 32: CDB.CDB02SyojiItem.AdTinm[IX] = (short)UpdInt; break;
      case 33: CDB.CDB02SyojiItem.AdKyof[IX] = (short)UpdInt; break;
      case 34: CDB.CDB02SyojiItem.AdDoku[IX] = (short)UpdInt; break;
      case 35: CDB.CDB02SyojiItem.AdMahi[IX] = (short)UpdInt; break;
      case 36: CDB.CDB02SyojiItem.AdSeki[IX] = (short)UpdInt; break;
      case 37: CDB.CDB02SyojiItem.AdSoku[IX] = (short)UpdInt; break;
      case 38: CDB.CDB02SyojiItem.DwDex[IX] = (short)UpdInt; break;
      case 39: CDB.CDB02SyojiItem.DwQui[IX] = (short)UpdInt; break;
    }
  }

  // CDB03 可能アクションDB
  void CDB03Disp(short IX)
  {
    // Record count comes from ActID.
    DBLN = (short)(CDB.CDB03Action.ActID.Length - 1);
    DispHeader("CDB03 可能アクションDB", IX);

    // Slot 1 is the action ID, slots 2..41 hold one column per adventurer, and slot 42 holds the
    // user name.
    DispItem(1, "アクションID");
    DispPCItems(2);
    // Slot 42 has no case in CDB03Update, so even when it is selected its value is not changed.
    DispItem(42, "ユーザー名称");

    // ActID and the 40 adventurer columns fill slots 1..41, and UseName lands in slot 42.
    DispDatas(IX, 1,
              CDB.CDB03Action.ActID,
              CDB.CDB03Action.PC01, CDB.CDB03Action.PC02, CDB.CDB03Action.PC03, CDB.CDB03Action.PC04, CDB.CDB03Action.PC05,
              CDB.CDB03Action.PC06, CDB.CDB03Action.PC07, CDB.CDB03Action.PC08, CDB.CDB03Action.PC09, CDB.CDB03Action.PC10,
              CDB.CDB03Action.PC11, CDB.CDB03Action.PC12, CDB.CDB03Action.PC13, CDB.CDB03Action.PC14, CDB.CDB03Action.PC15,
              CDB.CDB03Action.PC16, CDB.CDB03Action.PC17, CDB.CDB03Action.PC18, CDB.CDB03Action.PC19, CDB.CDB03Action.PC20,
              CDB.CDB03Action.PC21, CDB.CDB03Action.PC22, CDB.CDB03Action.PC23, CDB.CDB03Action.PC24, CDB.CDB03Action.PC25,
              CDB.CDB03Action.PC26, CDB.CDB03Action.PC27, CDB.CDB03Action.PC28, CDB.CDB03Action.PC29, CDB.CDB03Action.PC30,
              CDB.CDB03Action.PC31, CDB.CDB03Action.PC32, CDB.CDB03Action.PC33, CDB.CDB03Action.PC34, CDB.CDB03Action.PC35,
              CDB.CDB03Action.PC36, CDB.CDB03Action.PC37, CDB.CDB03Action.PC38, CDB.CDB03Action.PC39, CDB.CDB03Action.PC40,
              CDB.CDB03Action.UseName);
  }

  /// <summary>
  /// Slot n in 2..41 writes PC(n-1): slot 2 writes PC01 and slot 41 writes PC40.
  /// </summary>
  void CDB03Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB03Action.ActID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB03Action.PC01[IX] = (short)UpdInt; break;
      case 3: CDB.CDB03Action.PC02[IX] = (short)UpdInt; break;
      case 4: CDB.CDB03Action.PC03[IX] = (short)UpdInt; break;
      case 5: CDB.CDB03Action.PC04[IX] = (short)UpdInt; break;
      case 6: CDB.CDB03Action.PC05[IX] = (short)UpdInt; break;
      case 7: CDB.CDB03Action.PC06[IX] = (short)UpdInt; break;
      case 8: CDB.CDB03Action.PC07[IX] = (short)UpdInt; break;
      case 9: CDB.CDB03Action.PC08[IX] = (short)UpdInt; break;
      case 10: CDB.CDB03Action.PC09[IX] = (short)UpdInt; break;
      case 11: CDB.CDB03Action.PC10[IX] = (short)UpdInt; break;
      case 12: CDB.CDB03Action.PC11[IX] = (short)UpdInt; break;
      case 13: CDB.CDB03Action.PC12[IX] = (short)UpdInt; break;
      case 14: CDB.CDB03Action.PC13[IX] = (short)UpdInt; break;
      case 15: CDB.CDB03Action.PC14[IX] = (short)UpdInt; break;
      case 16: CDB.CDB03Action.PC15[IX] = (short)UpdInt; break;
      case 17: CDB.CDB03Action.PC16[IX] = (short)UpdInt; break;
      case 18: CDB.CDB03Action.PC17[IX] = (short)UpdInt; break;
      case 19: CDB.CDB03Action.PC18[IX] = (short)UpdInt; break;
      case 20: CDB.CDB03Action.PC19[IX] = (short)UpdInt; break;
      case 21: CDB.CDB03Action.PC20[IX] = (short)UpdInt; break;
      case 22: CDB.CDB03Action.PC21[IX] = (short)UpdInt; break;
      case 23: CDB.CDB03Action.PC22[IX] = (short)UpdInt; break;
      case 24: CDB.CDB03Action.PC23[IX] = (short)UpdInt; break;
      case 25: CDB.CDB03Action.PC24[IX] = (short)UpdInt; break;
      case 26: CDB.CDB03Action.PC25[IX] = (short)UpdInt; break;
      case 27: CDB.CDB03Action.PC26[IX] = (short)UpdInt; break;
      case 28: CDB.CDB03Action.PC27[IX] = (short)UpdInt; break;
      case 29: CDB.CDB03Action.PC28[IX] = (short)UpdInt; break;
      case 30: CDB.CDB03Action.PC29[IX] = (short)UpdInt; break;
      case 31: CDB.CDB03Action.PC30[IX] = (short)UpdInt; break;
      case 32: CDB.CDB03Action.PC31[IX] = (short)UpdInt; break;
      case 33: CDB.CDB03Action.PC32[IX] = (short)UpdInt; break;
      case 34: CDB.CDB03Action.PC33[IX] = (short)UpdInt; break;
      case 35: CDB.CDB03Action.PC34[IX] = (short)UpdInt; break;
      case 36: CDB.CDB03Action.PC35[IX] = (short)UpdInt; break;
      case 37: CDB.CDB03Action.PC36[IX] = (short)UpdInt; break;
      case 38: CDB.CDB03Action.PC37[IX] = (short)UpdInt; break;
      case 39: CDB.CDB03Action.PC38[IX] = (short)UpdInt; break;
      case 40: CDB.CDB03Action.PC39[IX] = (short)UpdInt; break;
      case 41: CDB.CDB03Action.PC40[IX] = (short)UpdInt; break;
    }
  }

  // CDB04 所持スキルDB
  void CDB04Disp(short IX)
  {
    // Record count comes from SKID.
    DBLN = (short)(CDB.CDB04Skill.SKID.Length - 1);
    DispHeader("CDB04 所持スキルDB", IX);

    // Same layout as CDB03 without the name slot: slot 1 is the skill ID and slots 2..41 hold one
    // column per adventurer.
    DispItem(1, "スキルID");
    DispPCItems(2);

    DispDatas(IX, 1,
              CDB.CDB04Skill.SKID,
              CDB.CDB04Skill.PC01, CDB.CDB04Skill.PC02, CDB.CDB04Skill.PC03, CDB.CDB04Skill.PC04, CDB.CDB04Skill.PC05,
              CDB.CDB04Skill.PC06, CDB.CDB04Skill.PC07, CDB.CDB04Skill.PC08, CDB.CDB04Skill.PC09, CDB.CDB04Skill.PC10,
              CDB.CDB04Skill.PC11, CDB.CDB04Skill.PC12, CDB.CDB04Skill.PC13, CDB.CDB04Skill.PC14, CDB.CDB04Skill.PC15,
              CDB.CDB04Skill.PC16, CDB.CDB04Skill.PC17, CDB.CDB04Skill.PC18, CDB.CDB04Skill.PC19, CDB.CDB04Skill.PC20,
              CDB.CDB04Skill.PC21, CDB.CDB04Skill.PC22, CDB.CDB04Skill.PC23, CDB.CDB04Skill.PC24, CDB.CDB04Skill.PC25,
              CDB.CDB04Skill.PC26, CDB.CDB04Skill.PC27, CDB.CDB04Skill.PC28, CDB.CDB04Skill.PC29, CDB.CDB04Skill.PC30,
              CDB.CDB04Skill.PC31, CDB.CDB04Skill.PC32, CDB.CDB04Skill.PC33, CDB.CDB04Skill.PC34, CDB.CDB04Skill.PC35,
              CDB.CDB04Skill.PC36, CDB.CDB04Skill.PC37, CDB.CDB04Skill.PC38, CDB.CDB04Skill.PC39, CDB.CDB04Skill.PC40);
  }

  /// <summary>
  /// Slot 1 writes SKID; slot n in 2..41 writes PC(n-1), all cast to short.
  /// </summary>
  void CDB04Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB04Skill.SKID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB04Skill.PC01[IX] = (short)UpdInt; break;
      case 3: CDB.CDB04Skill.PC02[IX] = (short)UpdInt; break;
      case 4: CDB.CDB04Skill.PC03[IX] = (short)UpdInt; break;
      case 5: CDB.CDB04Skill.PC04[IX] = (short)UpdInt; break;
      case 6: CDB.CDB04Skill.PC05[IX] = (short)UpdInt; break;
      case 7: CDB.CDB04Skill.PC06[IX] = (short)UpdInt; break;
      case 8: CDB.CDB04Skill.PC07[IX] = (short)UpdInt; break;
      case 9: CDB.CDB04Skill.PC08[IX] = (short)UpdInt; break;
      case 10: CDB.CDB04Skill.PC09[IX] = (short)UpdInt; break;
      case 11: CDB.CDB04Skill.PC10[IX] = (short)UpdInt; break;
      case 12: CDB.CDB04Skill.PC11[IX] = (short)UpdInt; break;
      case 13: CDB.CDB04Skill.PC12[IX] = (short)UpdInt; break;
      case 14: CDB.CDB04Skill.PC13[IX] = (short)UpdInt; break;
      case 15: CDB.CDB04Skill.PC14[IX] = (short)UpdInt; break;
      case 16: CDB.CDB04Skill.PC15[IX] = (short)UpdInt; break;
      case 17: CDB.CDB04Skill.PC16[IX] = (short)UpdInt; break;
      case 18: CDB.CDB04Skill.PC17[IX] = (short)UpdInt; break;
      case 19: CDB.CDB04Skill.PC18[IX] = (short)UpdInt; break;
      case 20: CDB.CDB04Skill.PC19[IX] = (short)UpdInt; break;
      case 21: CDB.CDB04Skill.PC20[IX] = (short)UpdInt; break;
      case 22: CDB.CDB04Skill.PC21[IX] = (short)UpdInt; break;
      case 23: CDB.CDB04Skill.PC22[IX] = (short)UpdInt; break;
      case 24: CDB.CDB04Skill.PC23[IX] = (short)UpdInt; break;
      case 25: CDB.CDB04Skill.PC24[IX] = (short)UpdInt; break;
      case 26: CDB.CDB04Skill.PC25[IX] = (short)UpdInt; break;
      case 27: CDB.CDB04Skill.PC26[IX] = (short)UpdInt; break;
      case 28: CDB.CDB04Skill.PC27[IX] = (short)UpdInt; break;
      case 29: CDB.CDB04Skill.PC28[IX] = (short)UpdInt; break;
      case 30: CDB.CDB04Skill.PC29[IX] = (short)UpdInt; break;
      case 31: CDB.CDB04Skill.PC30[IX] = (short)UpdInt; break;
      case 32: CDB.CDB04Skill.PC31[IX] = (short)UpdInt; break;
      case 33: CDB.CDB04Skill.PC32[IX] = (short)UpdInt; break;
      case 34: CDB.CDB04Skill.PC33[IX] = (short)UpdInt; break;
      case 35: CDB.CDB04Skill.PC34[IX] = (short)UpdInt; break;
      case 36: CDB.CDB04Skill.PC35[IX] = (short)UpdInt; break;
      case 37: CDB.CDB04Skill.PC36[IX] = (short)UpdInt; break;
      case 38: CDB.CDB04Skill.PC37[IX] = (short)UpdInt; break;
      case 39: CDB.CDB04Skill.PC38[IX] = (short)UpdInt; break;
      case 40: CDB.CDB04Skill.PC39[IX] = (short)UpdInt; break;
      case 41: CDB.CDB04Skill.PC40[IX] = (short)UpdInt; break;
    }
  }

  // CDB05 所属DB
  void CDB05Disp(short IX)
  {
    // Record count comes from PTID.
    DBLN = (short)(CDB.CDB05Syozoku.PTID.Length - 1);
    DispHeader("CDB05 所属DB", IX);

    // The 26 captions fill slots 1..26.
    DispItems("パーティID", "隊列1の冒険者ID", "隊列2の冒険者ID", "隊列3の冒険者ID", "隊列4の冒険者ID", "隊列5の冒険者ID", "隊列6の冒険者ID",
              "隊列1前後衛", "隊列2前後衛", "隊列3前後衛", "隊列4前後衛", "隊列5前後衛", "隊列6前後衛",
              "パーティ性格", "フロア番号", "フロアｘ座標", "フロアｙ座標", "(担当者ID)罠", "(担当者ID)識別", "パーティ名称",
              "マップ表示担当1", "マップ表示担当2", "マップ表示担当3", "マップ表示方法1", "マップ表示方法2", "マップ表示方法3");

    DispDatas(IX, 1,
              CDB.CDB05Syozoku.PTID, CDB.CDB05Syozoku.PC01, CDB.CDB05Syozoku.PC02, CDB.CDB05Syozoku.PC03, CDB.CDB05Syozoku.PC04,
              CDB.CDB05Syozoku.PC05, CDB.CDB05Syozoku.PC06, CDB.CDB05Syozoku.PC01FB, CDB.CDB05Syozoku.PC02FB, CDB.CDB05Syozoku.PC03FB,
              CDB.CDB05Syozoku.PC04FB, CDB.CDB05Syozoku.PC05FB, CDB.CDB05Syozoku.PC06FB, CDB.CDB05Syozoku.PTSeikak, CDB.CDB05Syozoku.FloorID,
              CDB.CDB05Syozoku.FloorX, CDB.CDB05Syozoku.FloorY, CDB.CDB05Syozoku.Tanto1, CDB.CDB05Syozoku.Tanto2, CDB.CDB05Syozoku.PTName,
              CDB.CDB05Syozoku.MpTPc1, CDB.CDB05Syozoku.MpTPc2, CDB.CDB05Syozoku.MpTPc3, CDB.CDB05Syozoku.MpUse1, CDB.CDB05Syozoku.MpUse2,
              CDB.CDB05Syozoku.MpUse3);
  }

  /// <summary>
  /// Slot 20, the party name, has no case, so this screen never changes it.
  /// </summary>
  void CDB05Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB05Syozoku.PTID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB05Syozoku.PC01[IX] = (short)UpdInt; break;
      case 3: CDB.CDB05Syozoku.PC02[IX] = (short)UpdInt; break;
      case 4: CDB.CDB05Syozoku.PC03[IX] = (short)UpdInt; break;
      case 5: CDB.CDB05Syozoku.PC04[IX] = (short)UpdInt; break;
      case 6: CDB.CDB05Syozoku.PC05[IX] = (short)UpdInt; break;
      case 7: CDB.CDB05Syozoku.PC06[IX] = (short)UpdInt; break;
      case 8: CDB.CDB05Syozoku.PC01FB[IX] = (short)UpdInt; break;
      case 9: CDB.CDB05Syozoku.PC02FB[IX] = (short)UpdInt; break;
      case 10: CDB.CDB05Syozoku.PC03FB[IX] = (short)UpdInt; break;
      case 11: CDB.CDB05Syozoku.PC04FB[IX] = (short)UpdInt; break;
      case 12: CDB.CDB05Syozoku.PC05FB[IX] = (short)UpdInt; break;
      case 13: CDB.CDB05Syozoku.PC06FB[IX] = (short)UpdInt; break;
      case 14: CDB.CDB05Syozoku.PTSeikak[IX] = (short)UpdInt; break;
      case 15: CDB.CDB05Syozoku.FloorID[IX] = (short)UpdInt; break;
      case 16: CDB.CDB05Syozoku.FloorX[IX] = (short)UpdInt; break;
      case 17: CDB.CDB05Syozoku.FloorY[IX] = (short)UpdInt; break;
      case 18: CDB.CDB05Syozoku.Tanto1[IX] = (short)UpdInt; break;
      case 19: CDB.CDB05Syozoku.Tanto2[IX] = (short)UpdInt; break;
      // Cases jump from 19 to 21, past the party name slot.
      case 21: CDB.CDB05Syozoku.MpTPc1[IX] = (short)UpdInt; break;
      case 22: CDB.CDB05Syozoku.MpTPc2[IX] = (short)UpdInt; break;
      case 23: CDB.CDB05Syozoku.MpTPc3[IX] = (short)UpdInt; break;
      case 24: CDB.CDB05Syozoku.MpUse1[IX] = (short)UpdInt; break;
      case 25: CDB.CDB05Syozoku.MpUse2[IX] = (short)UpdInt; break;
      case 26: CDB.CDB05Syozoku.MpUse3[IX] = (short)UpdInt; break;
    }
  }

  // CDB06 素材DB
  void CDB06Disp(short IX)
  {
    // Record count comes from SozaiID.
    DBLN = (short)(CDB.CDB06Sozai.SozaiID.Length - 1);
    DispHeader("CDB06 素材DB", IX);

    DispItems("素材ID", "素材分類", "所持個数");

    // Three columns in slots 1..3, all three checked by OnGUI before writing the file.
    DispDatas(IX, 1, CDB.CDB06Sozai.SozaiID, CDB.CDB06Sozai.Bunrui, CDB.CDB06Sozai.Kosu);
  }

  /// <summary>
  /// All three slots are written with a short cast.
  /// </summary>
  void CDB06Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB06Sozai.SozaiID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB06Sozai.Bunrui[IX] = (short)UpdInt; break;
      case 3: CDB.CDB06Sozai.Kosu[IX] = (short)UpdInt; break;
    }
  }

  // CDB07 信頼度DB
  void CDB07Disp(short IX)
  {
    // Record count comes from SnID.
    DBLN = (short)(CDB.CDB07Sinrai.SnID.Length - 1);
    DispHeader("CDB07 信頼度DB", IX);

    // Slot 1 is the ID and slots 2..41 hold one column per adventurer.
    DispItem(1, "冒険者ID");
    DispPCItems(2);

    DispDatas(IX, 1,
              CDB.CDB07Sinrai.SnID,
              CDB.CDB07Sinrai.PC01, CDB.CDB07Sinrai.PC02, CDB.CDB07Sinrai.PC03, CDB.CDB07Sinrai.PC04, CDB.CDB07Sinrai.PC05,
              CDB.CDB07Sinrai.PC06, CDB.CDB07Sinrai.PC07, CDB.CDB07Sinrai.PC08, CDB.CDB07Sinrai.PC09, CDB.CDB07Sinrai.PC10,
              CDB.CDB07Sinrai.PC11, CDB.CDB07Sinrai.PC12, CDB.CDB07Sinrai.PC13, CDB.CDB07Sinrai.PC14, CDB.CDB07Sinrai.PC15,
              CDB.CDB07Sinrai.PC16, CDB.CDB07Sinrai.PC17, CDB.CDB07Sinrai.PC18, CDB.CDB07Sinrai.PC19, CDB.CDB07Sinrai.PC20,
              CDB.CDB07Sinrai.PC21, CDB.CDB07Sinrai.PC22, CDB.CDB07Sinrai.PC23, CDB.CDB07Sinrai.PC24, CDB.CDB07Sinrai.PC25,
              CDB.CDB07Sinrai.PC26, CDB.CDB07Sinrai.PC27, CDB.CDB07Sinrai.PC28, CDB.CDB07Sinrai.PC29, CDB.CDB07Sinrai.PC30,
              CDB.CDB07Sinrai.PC31, CDB.CDB07Sinrai.PC32, CDB.CDB07Sinrai.PC33, CDB.CDB07Sinrai.PC34, CDB.CDB07Sinrai.PC35,
              CDB.CDB07Sinrai.PC36, CDB.CDB07Sinrai.PC37, CDB.CDB07Sinrai.PC38, CDB.CDB07Sinrai.PC39, CDB.CDB07Sinrai.PC40);
  }

  /// <summary>
  /// Same slot mapping as CDB03Update: slot n in 2..41 writes PC(n-1).
  /// </summary>
  void CDB07Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB07Sinrai.SnID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB07Sinrai.PC01[IX] = (short)UpdInt; break;
      case 3: CDB.CDB07Sinrai.PC02[IX] = (short)UpdInt; break;
      case 4: CDB.CDB07Sinrai.PC03[IX] = (short)UpdInt; break;
      case 5: CDB.CDB07Sinrai.PC04[IX] = (short)UpdInt; break;
      case 6: CDB.CDB07Sinrai.PC05[IX] = (short)UpdInt; break;
      case 7: CDB.CDB07Sinrai.PC06[IX] = (short)UpdInt; break;
      case 8: CDB.CDB07Sinrai.PC07[IX] = (short)UpdInt; break;
      case 9: CDB.CDB07Sinrai.PC08[IX] = (short)UpdInt; break;
      case 10: CDB.CDB07Sinrai.PC09[IX] = (short)UpdInt; break;
      case 11: CDB.CDB07Sinrai.PC10[IX] = (short)UpdInt; break;
      case 12: CDB.CDB07Sinrai.PC11[IX] = (short)UpdInt; break;
      case 13: CDB.CDB07Sinrai.PC12[IX] = (short)UpdInt; break;
      case 14: CDB.CDB07Sinrai.PC13[IX] = (short)UpdInt; break;
      case 15: CDB.CDB07Sinrai.PC14[IX] = (short)UpdInt; break;
      case 16: CDB.CDB07Sinrai.PC15[IX] = (short)UpdInt; break;
      case 17: CDB.CDB07Sinrai.PC16[IX] = (short)UpdInt; break;
      case 18: CDB.CDB07Sinrai.PC17[IX] = (short)UpdInt; break;
      case 19: CDB.CDB07Sinrai.PC18[IX] = (short)UpdInt; break;
      case 20: CDB.CDB07Sinrai.PC19[IX] = (short)UpdInt; break;
      case 21: CDB.CDB07Sinrai.PC20[IX] = (short)UpdInt; break;
      case 22: CDB.CDB07Sinrai.PC21[IX] = (short)UpdInt; break;
      case 23: CDB.CDB07Sinrai.PC22[IX] = (short)UpdInt; break;
      case 24: CDB.CDB07Sinrai.PC23[IX] = (short)UpdInt; break;
      case 25: CDB.CDB07Sinrai.PC24[IX] = (short)UpdInt; break;
      case 26: CDB.CDB07Sinrai.PC25[IX] = (short)UpdInt; break;
      case 27: CDB.CDB07Sinrai.PC26[IX] = (short)UpdInt; break;
      case 28: CDB.CDB07Sinrai.PC27[IX] = (short)UpdInt; break;
      case 29: CDB.CDB07Sinrai.PC28[IX] = (short)UpdInt; break;
      case 30: CDB.CDB07Sinrai.PC29[IX] = (short)UpdInt; break;
      case 31: CDB.CDB07Sinrai.PC30[IX] = (short)UpdInt; break;
      case 32: CDB.CDB07Sinrai.PC31[IX] = (short)UpdInt; break;
      case 33: CDB.CDB07Sinrai.PC32[IX] = (short)UpdInt; break;
      case 34: CDB.CDB07Sinrai.PC33[IX] = (short)UpdInt; break;
      case 35: CDB.CDB07Sinrai.PC34[IX] = (short)UpdInt; break;
      case 36: CDB.CDB07Sinrai.PC35[IX] = (short)UpdInt; break;
      case 37: CDB.CDB07Sinrai.PC36[IX] = (short)UpdInt; break;
      case 38: CDB.CDB07Sinrai.PC37[IX] = (short)UpdInt; break;
      case 39: CDB.CDB07Sinrai.PC38[IX] = (short)UpdInt; break;
      case 40: CDB.CDB07Sinrai.PC39[IX] = (short)UpdInt; break;
      case 41: CDB.CDB07Sinrai.PC40[IX] = (short)UpdInt; break;
    }
  }

  // CDB08 可能アクション表示順DB
  void CDB08Disp(short IX)
  {
    // Record count comes from ActID.
    DBLN = (short)(CDB.CDB08ActDisp.ActID.Length - 1);
    DispHeader("CDB08 可能アクション表示順DB", IX);

    // Slot 1 is the action ID and slots 2..41 hold the Dp01..Dp40 columns.
    DispItem(1, "アクションID");
    DispPCItems(2);

    DispDatas(IX, 1,
              CDB.CDB08ActDisp.ActID,
              CDB.CDB08ActDisp.Dp01, CDB.CDB08ActDisp.Dp02, CDB.CDB08ActDisp.Dp03, CDB.CDB08ActDisp.Dp04, CDB.CDB08ActDisp.Dp05,
              CDB.CDB08ActDisp.Dp06, CDB.CDB08ActDisp.Dp07, CDB.CDB08ActDisp.Dp08, CDB.CDB08ActDisp.Dp09, CDB.CDB08ActDisp.Dp10,
              CDB.CDB08ActDisp.Dp11, CDB.CDB08ActDisp.Dp12, CDB.CDB08ActDisp.Dp13, CDB.CDB08ActDisp.Dp14, CDB.CDB08ActDisp.Dp15,
              CDB.CDB08ActDisp.Dp16, CDB.CDB08ActDisp.Dp17, CDB.CDB08ActDisp.Dp18, CDB.CDB08ActDisp.Dp19, CDB.CDB08ActDisp.Dp20,
              CDB.CDB08ActDisp.Dp21, CDB.CDB08ActDisp.Dp22, CDB.CDB08ActDisp.Dp23, CDB.CDB08ActDisp.Dp24, CDB.CDB08ActDisp.Dp25,
              CDB.CDB08ActDisp.Dp26, CDB.CDB08ActDisp.Dp27, CDB.CDB08ActDisp.Dp28, CDB.CDB08ActDisp.Dp29, CDB.CDB08ActDisp.Dp30,
              CDB.CDB08ActDisp.Dp31, CDB.CDB08ActDisp.Dp32, CDB.CDB08ActDisp.Dp33, CDB.CDB08ActDisp.Dp34, CDB.CDB08ActDisp.Dp35,
              CDB.CDB08ActDisp.Dp36, CDB.CDB08ActDisp.Dp37, CDB.CDB08ActDisp.Dp38, CDB.CDB08ActDisp.Dp39, CDB.CDB08ActDisp.Dp40);
  }

  /// <summary>
  /// Slot n in 2..41 writes Dp(n-1): slot 2 writes Dp01 and slot 41 writes Dp40.
  /// </summary>
  void CDB08Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB08ActDisp.ActID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB08ActDisp.Dp01[IX] = (short)UpdInt; break;
      case 3: CDB.CDB08ActDisp.Dp02[IX] = (short)UpdInt; break;
      case 4: CDB.CDB08ActDisp.Dp03[IX] = (short)UpdInt; break;
      case 5: CDB.CDB08ActDisp.Dp04[IX] = (short)UpdInt; break;
      case 6: CDB.CDB08ActDisp.Dp05[IX] = (short)UpdInt; break;
      case 7: CDB.CDB08ActDisp.Dp06[IX] = (short)UpdInt; break;
      case 8: CDB.CDB08ActDisp.Dp07[IX] = (short)UpdInt; break;
      case 9: CDB.CDB08ActDisp.Dp08[IX] = (short)UpdInt; break;
      case 10: CDB.CDB08ActDisp.Dp09[IX] = (short)UpdInt; break;
      case 11: CDB.CDB08ActDisp.Dp10[IX] = (short)UpdInt; break;
      case 12: CDB.CDB08ActDisp.Dp11[IX] = (short)UpdInt; break;
      case 13: CDB.CDB08ActDisp.Dp12[IX] = (short)UpdInt; break;
      case 14: CDB.CDB08ActDisp.Dp13[IX] = (short)UpdInt; break;
      case 15: CDB.CDB08ActDisp.Dp14[IX] = (short)UpdInt; break;
      case 16: CDB.CDB08ActDisp.Dp15[IX] = (short)UpdInt; break;
      case 17: CDB.CDB08ActDisp.Dp16[IX] = (short)UpdInt; break;
      case 18: CDB.CDB08ActDisp.Dp17[IX] = (short)UpdInt; break;
      case 19: CDB.CDB08ActDisp.Dp18[IX] = (short)UpdInt; break;
      case 20: CDB.CDB08ActDisp.Dp19[IX] = (short)UpdInt; break;
      case 21: CDB.CDB08ActDisp.Dp20[IX] = (short)UpdInt; break;
      case 22: CDB.CDB08ActDisp.Dp21[IX] = (short)UpdInt; break;
      case 23: CDB.CDB08ActDisp.Dp22[IX] = (short)UpdInt; break;
      case 24: CDB.CDB08ActDisp.Dp23[IX] = (short)UpdInt; break;
      case 25: CDB.CDB08ActDisp.Dp24[IX] = (short)UpdInt; break;
      case 26: CDB.CDB08ActDisp.Dp25[IX] = (short)UpdInt; break;
      case 27: CDB.CDB08ActDisp.Dp26[IX] = (short)UpdInt; break;
      case 28: CDB.CDB08ActDisp.Dp27[IX] = (short)UpdInt; break;
      case 29: CDB.CDB08ActDisp.Dp28[IX] = (short)UpdInt; break;
      case 30: CDB.CDB08ActDisp.Dp29[IX] = (short)UpdInt; break;
      case 31: CDB.CDB08ActDisp.Dp30[IX] = (short)UpdInt; break;
      case 32: CDB.CDB08ActDisp.Dp31[IX] = (short)UpdInt; break;
      case 33: CDB.CDB08ActDisp.Dp32[IX] = (short)UpdInt; break;
      case 34: CDB.CDB08ActDisp.Dp33[IX] = (short)UpdInt; break;
      case 35: CDB.CDB08ActDisp.Dp34[IX] = (short)UpdInt; break;
      case 36: CDB.CDB08ActDisp.Dp35[IX] = (short)UpdInt; break;
      case 37: CDB.CDB08ActDisp.Dp36[IX] = (short)UpdInt; break;
      case 38: CDB.CDB08ActDisp.Dp37[IX] = (short)UpdInt; break;
      case 39: CDB.CDB08ActDisp.Dp38[IX] = (short)UpdInt; break;
      case 40: CDB.CDB08ActDisp.Dp39[IX] = (short)UpdInt; break;
      case 41: CDB.CDB08ActDisp.Dp40[IX] = (short)UpdInt; break;
    }
  }

  // CDB10 商品在庫DB
  void CDB10Disp(short IX)
  {
    // Record count comes from ItemID; three columns fill slots 1..3.
    DBLN = (short)(CDB.CDB10Zaiko.ItemID.Length - 1);
    DispHeader("CDB10 商品在庫DB", IX);

    DispItems("アイテムID", "現在の在庫数", "次の入荷日まで");

    DispDatas(IX, 1, CDB.CDB10Zaiko.ItemID, CDB.CDB10Zaiko.Zai, CDB.CDB10Zaiko.Nyu);
  }

  /// <summary>
  /// All three slots are written with a short cast.
  /// </summary>
  void CDB10Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB10Zaiko.ItemID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB10Zaiko.Zai[IX] = (short)UpdInt; break;
      case 3: CDB.CDB10Zaiko.Nyu[IX] = (short)UpdInt; break;
    }
  }

  // CDB11 モンスター討伐数DB
  void CDB11Disp(short IX)
  {
    // Record count comes from BatID; three columns fill slots 1..3.
    DBLN = (short)(CDB.CDB11Toubatu.BatID.Length - 1);
    DispHeader("CDB11 モンスター討伐数DB", IX);

    DispItems("モンスターID", "モンスター種類ID", "討伐数");

    DispDatas(IX, 1, CDB.CDB11Toubatu.BatID, CDB.CDB11Toubatu.BatSID, CDB.CDB11Toubatu.BatSU);
  }

  /// <summary>
  /// BatSU in slot 3 takes the full int, while the other two slots are cast to short.
  /// </summary>
  void CDB11Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB11Toubatu.BatID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB11Toubatu.BatSID[IX] = (short)UpdInt; break;
      case 3: CDB.CDB11Toubatu.BatSU[IX] = UpdInt; break;
    }
  }

  // CDB12 アイテム倉庫DB
  void CDB12Disp(short IX)
  {
    // Record count comes from the item ID column sItID, not from sID in slot 2.
    DBLN = (short)(CDB.CDB12Souko.sItID.Length - 1);
    DispHeader("CDB12 アイテム倉庫DB", IX);

    // The 37 captions fill slots 1..37.
    DispItems("預けているお金", "倉庫ID", "アイテムID", "アイテム分類", "識別済", "最大成長回数", "現在成長回数", "追加打撃力", "追加命中力", "追加防護力",
              "追加回避力", "補正筋力", "補正器用さ", "補正素早さ", "補正耐久力", "補正生命力", "補正知力", "補正魔力", "補正信仰心", "補正精霊力",
              "補正精神力", "補正幸運", "追加マナ攻撃", "追加炎攻撃", "追加氷攻撃", "追加風攻撃", "追加雷攻撃", "追加地攻撃", "追加聖攻撃", "追加闇攻撃",
              "昏睡付加", "沈黙付加", "恐怖付加", "猛毒付加", "麻痺付加", "石化付加", "即死付加");

    // sGP is a single value, not a column, so slot 1 shows the same amount on every record.
    DispData(1, CDB.CDB12Souko.sGP);
    // Columns start at slot 2, one slot later than in CDB02's layout.
    DispDatas(IX, 2,
              CDB.CDB12Souko.sID, CDB.CDB12Souko.sItID, CDB.CDB12Souko.sBunr, CDB.CDB12Souko.Siki, CDB.CDB12Souko.SeiMax,
              CDB.CDB12Souko.SeiNow, CDB.CDB12Souko.Dageki, CDB.CDB12Souko.Meityu, CDB.CDB12Souko.Bougo, CDB.CDB12Souko.Kaihi,
              CDB.CDB12Souko.AdPow, CDB.CDB12Souko.AdDex, CDB.CDB12Souko.AdQui, CDB.CDB12Souko.AdDur, CDB.CDB12Souko.AdVit,
              CDB.CDB12Souko.AdInt, CDB.CDB12Souko.AdMap, CDB.CDB12Souko.AdFai, CDB.CDB12Souko.AdSpp, CDB.CDB12Souko.AdMen,
              CDB.CDB12Souko.AdLuc, CDB.CDB12Souko.AdMana, CDB.CDB12Souko.AdHono, CDB.CDB12Souko.AdKoor, CDB.CDB12Souko.AdKaze,
              CDB.CDB12Souko.AdKami, CDB.CDB12Souko.AdDait, CDB.CDB12Souko.AdSeik, CDB.CDB12Souko.AdYami, CDB.CDB12Souko.AdSuim,
              CDB.CDB12Souko.AdTinm, CDB.CDB12Souko.AdKyof, CDB.CDB12Souko.AdDoku, CDB.CDB12Souko.AdMahi, CDB.CDB12Souko.AdSeki,
              CDB.CDB12Souko.AdSoku);
  }

  /// <summary>
  /// Case 1 sets sGP whatever IX is; the other slots write element IX with a short cast.
  /// </summary>
  void CDB12Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB12Souko.sGP = UpdInt; break;
      case 2: CDB.CDB12Souko.sID[IX] = (short)UpdInt; break;
      case 3: CDB.CDB12Souko.sItID[IX] = (short)UpdInt; break;
      case 4: CDB.CDB12Souko.sBunr[IX] = (short)UpdInt; break;
      case 5: CDB.CDB12Souko.Siki[IX] = (short)UpdInt; break;
      case 6: CDB.CDB12Souko.SeiMax[IX] = (short)UpdInt; break;
      case 7: CDB.CDB12Souko.SeiNow[IX] = (short)UpdInt; break;
      case 8: CDB.CDB12Souko.Dageki[IX] = (short)UpdInt; break;
      case 9: CDB.CDB12Souko.Meityu[IX] = (short)UpdInt; break;
      case 10: CDB.CDB12Souko.Bougo[IX] = (short)UpdInt; break;
      case 11: CDB.CDB12Souko.Kaihi[IX] = (short)UpdInt; break;
      case 12: CDB.CDB12Souko.AdPow[IX] = (short)UpdInt; break;
      case 13: CDB.CDB12Souko.AdDex[IX] = (short)UpdInt; break;
      case 14: CDB.CDB12Souko.AdQui[IX] = (short)UpdInt; break;
      case 15: CDB.CDB12Souko.AdDur[IX] = (short)UpdInt; break;
      case 16: CDB.CDB12Souko.AdVit[IX] = (short)UpdInt; break;
      case 17: CDB.CDB12Souko.AdInt[IX] = (short)UpdInt; break;
      case 18: CDB.CDB12Souko.AdMap[IX] = (short)UpdInt; break;
      case 19: CDB.CDB12Souko.AdFai[IX] = (short)UpdInt; break;
      case 20: CDB.CDB12Souko.AdSpp[IX] = (short)UpdInt; break;
      case 21: CDB.CDB12Souko.AdMen[IX] = (short)UpdInt; break;
      case 22: CDB.CDB12Souko.AdLuc[IX] = (short)UpdInt; break;
      case 23: CDB.CDB12Souko.AdMana[IX] = (short)UpdInt; break;
      case 24: CDB.CDB12Souko.AdHono[IX] = (short)UpdInt; break;
      case 25: CDB.CDB12Souko.AdKoor[IX] = (short)UpdInt; break;
      case 26: CDB.CDB12Souko.AdKaze[IX] = (short)UpdInt; break;
      case 27: CDB.CDB12Souko.AdKami[IX] = (short)UpdInt; break;
      case 28: CDB.CDB12Souko.AdDait[IX] = (short)UpdInt; break;
      case 29: CDB.CDB12Souko.AdSeik[IX] = (short)UpdInt; break;
      case 30: CDB.CDB12Souko.AdYami[IX] = (short)UpdInt; break;
      case 31: CDB.CDB12Souko.AdSuim[IX] = (short)UpdInt; break;
      case 32: CDB.CDB12Souko.AdTinm[IX] = (short)UpdInt; break;
      case 33: CDB.CDB12Souko.AdKyof[IX] = (short)UpdInt; break;
      case 34: CDB.CDB12Souko.AdDoku[IX] = (short)UpdInt; break;
      case 35: CDB.CDB12Souko.AdMahi[IX] = (short)UpdInt; break;
      case 36: CDB.CDB12Souko.AdSeki[IX] = (short)UpdInt; break;
      case 37: CDB.CDB12Souko.AdSoku[IX] = (short)UpdInt; break;
    }
  }

  // CDB20 地図記録
  void CDB20Disp(short IX)
  {
    // Record count comes from FlrID.
    DBLN = (short)(CDB.CDB20MapWrt.FlrID.Length - 1);
    DispHeader("CDB20 地図記録", IX);

    DispItem(1, "フロア番号");
    // Captions slots 2..30 as y00..y28: i runs from 0 to 28 inclusive, 29 rows, one per Y column.
    for (int i = 0; i <= 28; i++)
    {
      DispItem(i + 2, "y軸" + i.ToString("00"));
    }

    // FlrID goes to slot 1 and Y00..Y28 to slots 2..30.
    DispDatas(IX, 1,
              CDB.CDB20MapWrt.FlrID,
              CDB.CDB20MapWrt.Y00, CDB.CDB20MapWrt.Y01, CDB.CDB20MapWrt.Y02, CDB.CDB20MapWrt.Y03, CDB.CDB20MapWrt.Y04,
              CDB.CDB20MapWrt.Y05, CDB.CDB20MapWrt.Y06, CDB.CDB20MapWrt.Y07, CDB.CDB20MapWrt.Y08, CDB.CDB20MapWrt.Y09,
              CDB.CDB20MapWrt.Y10, CDB.CDB20MapWrt.Y11, CDB.CDB20MapWrt.Y12, CDB.CDB20MapWrt.Y13, CDB.CDB20MapWrt.Y14,
              CDB.CDB20MapWrt.Y15, CDB.CDB20MapWrt.Y16, CDB.CDB20MapWrt.Y17, CDB.CDB20MapWrt.Y18, CDB.CDB20MapWrt.Y19,
              CDB.CDB20MapWrt.Y20, CDB.CDB20MapWrt.Y21, CDB.CDB20MapWrt.Y22, CDB.CDB20MapWrt.Y23, CDB.CDB20MapWrt.Y24,
              CDB.CDB20MapWrt.Y25, CDB.CDB20MapWrt.Y26, CDB.CDB20MapWrt.Y27, CDB.CDB20MapWrt.Y28);
  }

  /// <summary>
  /// Any other selected slot leaves the record as it is, though OnGUI still writes the file
  /// afterwards.
  /// </summary>
  void CDB20Update(short IX)
  {
    // フロア番号のみ変更可
    if (ItIX == 1) CDB.CDB20MapWrt.FlrID[IX] = (short)UpdInt;
  }

  // CDB21 実績記録
  void CDB21Disp(short IX)
  {
    // Record count comes from ID.
    DBLN = (short)(CDB.CDB21Trophy.ID.Length - 1);
    DispHeader("CDB21 実績記録", IX);

    DispItems("ID", "okSW", "フラグ1", "フラグ2", "フラグ3");

    // Five columns fill slots 1..5.
    DispDatas(IX, 1, CDB.CDB21Trophy.ID, CDB.CDB21Trophy.okSW, CDB.CDB21Trophy.flg1, CDB.CDB21Trophy.flg2, CDB.CDB21Trophy.flg3);
  }

  /// <summary>
  /// All five slots are written with a short cast.
  /// </summary>
  void CDB21Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB21Trophy.ID[IX] = (short)UpdInt; break;
      case 2: CDB.CDB21Trophy.okSW[IX] = (short)UpdInt; break;
      case 3: CDB.CDB21Trophy.flg1[IX] = (short)UpdInt; break;
      case 4: CDB.CDB21Trophy.flg2[IX] = (short)UpdInt; break;
      case 5: CDB.CDB21Trophy.flg3[IX] = (short)UpdInt; break;
    }
  }

  // CDB22 シークレットドア発見・鍵付きドア解除記録
  void CDB22Disp(short IX)
  {
    // Record count comes from Sybt.
    DBLN = (short)(CDB.CDB22Door.Sybt.Length - 1);
    DispHeader("CDB22シークレットドア発見・鍵付きドア解除記録", IX);

    DispItems("種別", "ID", "SW");

    // Three columns fill slots 1..3.
    DispDatas(IX, 1, CDB.CDB22Door.Sybt, CDB.CDB22Door.ID, CDB.CDB22Door.SW);
  }

  /// <summary>
  /// All three slots are written with a short cast.
  /// </summary>
  void CDB22Update(short IX)
  {
    switch (ItIX)
    {
      case 1: CDB.CDB22Door.Sybt[IX] = (short)UpdInt; break;
      case 2: CDB.CDB22Door.ID[IX] = (short)UpdInt; break;
      case 3: CDB.CDB22Door.SW[IX] = (short)UpdInt; break;
    }
  }

  // CDB50 その他データ
  void CDB50Disp(short IX)
  {
    // This table has one slot. Each record is one element of SW, so the record buttons walk the
    // array.
    DBLN = (short)(CDB.CDB50ETC.SW.Length - 1);
    DispHeader("CDB50 その他データ", IX);

    DispItem(1, "各種スイッチ");
    DispData(1, CDB.CDB50ETC.SW[IX]);
  }

  /// <summary>
  /// Only slot 1 is writable, cast to short.
  /// </summary>
  void CDB50Update(short IX)
  {
    if (ItIX == 1) CDB.CDB50ETC.SW[IX] = (short)UpdInt;
  }

  // CDB51 その他データ(int型)
  void CDB51Disp(short IX)
  {
    // One slot; each record is one element of this int array.
    DBLN = (short)(CDB.CDB51ETC.SW.Length - 1);
    DispHeader("CDB51 その他データ(int型)", IX);

    DispItem(1, "各種スイッチ");
    DispData(1, CDB.CDB51ETC.SW[IX]);
  }

  void CDB51Update(short IX)
  {
    // Stores the full int without a cast.
    if (ItIX == 1) CDB.CDB51ETC.SW[IX] = UpdInt;
  }

  // CDB52 その他データ(string型)
  void CDB52Disp(short IX)
  {
    // One slot; each record is one element of Word.
    DBLN = (short)(CDB.CDB52ETC.Word.Length - 1);
    DispHeader("CDB52 その他データ(string型)", IX);

    DispItem(1, "各種文字列");
    // The string is shown as it stands. OnGUI never parses this table's value, so even an empty
    // string can be selected.
    DispData(1, CDB.CDB52ETC.Word[IX]);
  }

  void CDB52Update(short IX)
  {
    // Stores UpdStr, which OnGUI copied from InKey2 without parsing.
    if (ItIX == 1) CDB.CDB52ETC.Word[IX] = UpdStr;
  }

}
