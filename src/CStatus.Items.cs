/*
 * Drives the ten-slot item list of the status screen and its equipment comparison panel, working
 * on scene GUIText objects that are looked up by name on every call. ItemTextSet fills each
 * GuiItem slot with text and a color. ItemUketoriDisp puts a single "receive item" entry into the
 * first empty slot. ItemCursorPos calls ItemUketoriDisp first, so that slot is no longer empty,
 * and then slides Cursor290 past the slots that are still blank. ItemSoubiHikaku reads the class
 * fields SbHen, SbCmb1, SbCmb2, SbHr, SbDmg1, SbDmg2, SbAr and SbAv, builds the before/after panel
 * from them, then shows and positions it.
 */
using UnityEngine;

public partial class CStatus : MonoBehaviour { 

	 /// <summary>
	 /// The slots sit in two columns: x = -145 holds GuiItem01 to 05 and x = 145 holds GuiItem06 to
	 /// 10, each at y = 130, 50, -30, -110 and -190 from top to bottom. The tests use exact float
	 /// equality, so the cursor must already rest exactly on one of these values.
	 /// </summary>
	 private void ItemCursorPos(short OptSW){ // ItemCursorPos プレイ時・タートル封付け時　OptSW 1 十字キー 2 スライダ時

		 Vector3 _CPos; // カーソルの位置
		 
		 _CPos= GameObject.Find("Cursor290").transform.position;
		 
		 // This must run before the emptiness checks. The slot that gets the receive text is then
		 // no longer empty, and the cursor can stop on it.
		 ItemUketoriDisp(); // ＊道具を受け取る＊表示

		 // 道具カーソル移動（0 道具無）
		 if(OptSW == 1){
			 if(_CPos.x == 145f && _CPos.y == -190f && GameObject.Find("GuiItem10").guiText.text == string.Empty){ _CPos= new Vector3(145f,-110f,-110f);}
			 if(_CPos.x == 145f && _CPos.y == -110f && GameObject.Find("GuiItem09").guiText.text == string.Empty){ _CPos= new Vector3(145f,-30f,-110f);}
			 if(_CPos.x == 145f && _CPos.y ==  -30f && GameObject.Find("GuiItem08").guiText.text == string.Empty){ _CPos= new Vector3(145f, 50f,-110f);}
			 if(_CPos.x == 145f && _CPos.y ==   50f && GameObject.Find("GuiItem07").guiText.text == string.Empty){ _CPos= new Vector3(145f,130f,-110f);}
			 if(_CPos.x == 145f && _CPos.y ==  130f && GameObject.Find("GuiItem06").guiText.text == string.Empty){ _CPos= new Vector3(-145f,-190f,-110f);}
			 if(_CPos.x == -145f && _CPos.y == -190f && GameObject.Find("GuiItem05").guiText.text == string.Empty){ _CPos= new Vector3(-145f,-110f,-110f);}
			 if(_CPos.x == -145f && _CPos.y == -110f && GameObject.Find("GuiItem04").guiText.text == string.Empty){ _CPos= new Vector3(-145f,-30f,-110f);}
			 if(_CPos.x == -145f && _CPos.y ==  -30f && GameObject.Find("GuiItem03").guiText.text == string.Empty){ _CPos= new Vector3(-145f, 50f,-110f);}
			 if(_CPos.x == -145f && _CPos.y ==   50f && GameObject.Find("GuiItem02").guiText.text == string.Empty){ _CPos= new Vector3(-145f,130f,-110f);}
			 // When slot 01 is empty too, the cursor leaves the grid for (-145,-270), below the
			 // left column. Each move also sets z to -110.
			 if(_CPos.x == -145f && _CPos.y ==  130f && GameObject.Find("GuiItem01").guiText.text == string.Empty){ _CPos= new Vector3(-145f,-270f,-110f);}
		 }
		 // 道具カーソル移動（スライダ時）
		 // 前提条件：パートナーキャラからの道具はカーセト位置が可変
		 if(OptSW == 2){
			 if(_CPos.x == -145f && _CPos.y ==  130f && GameObject.Find("GuiItem01").guiText.text == string.Empty){ _CPos= new Vector3(-145f, 50f,-110f);}
			 if(_CPos.x == -145f && _CPos.y ==   50f && GameObject.Find("GuiItem02").guiText.text == string.Empty){ _CPos= new Vector3(-145f,-30f,-110f);}
			 if(_CPos.x == -145f && _CPos.y ==  -30f && GameObject.Find("GuiItem03").guiText.text == string.Empty){ _CPos= new Vector3(-145f,-110f,-110f);}
			 if(_CPos.x == -145f && _CPos.y == -110f && GameObject.Find("GuiItem04").guiText.text == string.Empty){ _CPos= new Vector3(-145f,-190f,-110f);}
			 if(_CPos.x == -145f && _CPos.y == -190f && GameObject.Find("GuiItem05").guiText.text == string.Empty){ _CPos= new Vector3(145f,130f,-110f);}
			 if(_CPos.x == 145f && _CPos.y == 130f && GameObject.Find("GuiItem06").guiText.text == string.Empty){ _CPos= new Vector3(145f,50f,-110f);}
			 if(_CPos.x == 145f && _CPos.y == 50f && GameObject.Find("GuiItem07").guiText.text == string.Empty){ _CPos= new Vector3(145f,-30f,-110f);}
			 if(_CPos.x == 145f && _CPos.y == -30f && GameObject.Find("GuiItem08").guiText.text == string.Empty){ _CPos= new Vector3(145f,-110f,-110f);}
			 if(_CPos.x == 145f && _CPos.y == -110f && GameObject.Find("GuiItem09").guiText.text == string.Empty){ _CPos= new Vector3(145f,-190f,-110f);}
			 if(_CPos.x == 145f && _CPos.y == -190f && GameObject.Find("GuiItem10").guiText.text == string.Empty){ _CPos= new Vector3(145f,-270f,-110f);}
		 }

		 // The position is written back only here, so a call where no slot is empty leaves the
		 // cursor where it was.
		 GameObject.Find("Cursor290").transform.position = _CPos;

	 }

	 private void ItemUketoriDisp(){ // ＊道具を受け取る＊表示

			// Each of these guards exits before any slot is changed.
			if(UseKeng == 0)return; // 共通サブルーチン未使用
			if(UDB.Matagi.ID == 30)return; // 道具マガジン
			if(wkMoraID > 0 && wkMoraID != 999)return; // パートナーあり

			// Returns for CtrlSW values 114 through 117 inclusive.
			if(CtrlSW >= 114)if(CtrlSW <= 117)return; // ミカ村リュブラン（家安い）

			// This initial value is never shown. _attObj is only written to the screen after one
			// of the checks below sets _wkSW to 1.
			GameObject _attObj= GameObject.Find("GuiItem01"); // 記録変数
			short _wkSW= 0; // ＊道具を受け取る＊表示必要データ判定SW（0 なし）
			// If any slot already shows the receive text, the method leaves, so repeated calls
			// never add a second entry.
			if(GameObject.Find("GuiItem01").guiText.text == "　　　＊道具を受け取る＊　　"){return;}
			if(GameObject.Find("GuiItem02").guiText.text == "　　　＊道具を受け取る＊　　"){return;}
			if(GameObject.Find("GuiItem03").guiText.text == "　　　＊道具を受け取る＊　　"){return;}
			if(GameObject.Find("GuiItem04").guiText.text == "　　　＊道具を受け取る＊　　"){return;}
			if(GameObject.Find("GuiItem05").guiText.text == "　　　＊道具を受け取る＊　　"){return;}
			if(GameObject.Find("GuiItem06").guiText.text == "　　　＊道具を受け取る＊　　"){return;}
			if(GameObject.Find("GuiItem07").guiText.text == "　　　＊道具を受け取る＊　　"){return;}
			if(GameObject.Find("GuiItem08").guiText.text == "　　　＊道具を受け取る＊　　"){return;}
			if(GameObject.Find("GuiItem09").guiText.text == "　　　＊道具を受け取る＊　　"){return;}
			if(GameObject.Find("GuiItem10").guiText.text == "　　　＊道具を受け取る＊　　"){return;}

			// Picks the first empty slot in order 01 to 10. Once _wkSW is 1, the later tests are
			// skipped. For example, if slots 01 to 03 hold items and 04 is empty, the entry goes
			// to GuiItem04.
			if(_wkSW == 0)if(GameObject.Find("GuiItem01").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem01"); _wkSW= 1; }
			if(_wkSW == 0)if(GameObject.Find("GuiItem02").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem02"); _wkSW= 1; }
			if(_wkSW == 0)if(GameObject.Find("GuiItem03").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem03"); _wkSW= 1; }
			if(_wkSW == 0)if(GameObject.Find("GuiItem04").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem04"); _wkSW= 1; }
			if(_wkSW == 0)if(GameObject.Find("GuiItem05").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem05"); _wkSW= 1; }
			if(_wkSW == 0)if(GameObject.Find("GuiItem06").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem06"); _wkSW= 1; }
			if(_wkSW == 0)if(GameObject.Find("GuiItem07").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem07"); _wkSW= 1; }
			if(_wkSW == 0)if(GameObject.Find("GuiItem08").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem08"); _wkSW= 1; }
			if(_wkSW == 0)if(GameObject.Find("GuiItem09").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem09"); _wkSW= 1; }
			if(_wkSW == 0)if(GameObject.Find("GuiItem10").guiText.text == string.Empty){ _attObj= GameObject.Find("GuiItem10"); _wkSW= 1; }
			// With all ten slots filled, no receive entry is shown.
			if(_wkSW == 0)return;

			_attObj.guiText.text= "　　　＊道具を受け取る＊　　"; 
			// The entry is colored KDB.Iro[4], apart from the two item colors used in ItemTextSet.
			_attObj.guiText.material.color = KDB.Iro[4];

	 }

	 private void ItemTextSet(short optSW){ // ItemTextSet 道具名テキスト表示　optSW 1 プレイ時・リザルト時 2 スライダ時

		 // The first ItemShort value is passed with each slot number to the CKansu lookups.
		 short _ItemAd= UDB.Matagi.ItemShort[0];
		 // Array index ii maps to slot number ii + 1, so this order must match the _No passed to
		 // CKansu.
		 string[] wkName= {"GuiItem01","GuiItem02","GuiItem03","GuiItem04","GuiItem05","GuiItem06","GuiItem07","GuiItem08","GuiItem09","GuiItem10",}; // テキストオブジェクト名

		 // Values of optSW other than 1 or 2 leave the power and technique texts unchanged.
		 if(optSW == 2){ // 武器テキスト
		 	GameObject.Find("Gui01Pow").guiText.text= wkPowIS; // パワー
		 	GameObject.Find("Gui02Dex").guiText.text= wkDexIS; // テクニック
		 }
		 if(optSW == 1){
		 	GameObject.Find("Gui01Pow").guiText.text= wkPowSv; // パワー
		 	GameObject.Find("Gui02Dex").guiText.text= wkDexSv; // テクニック
		 }

		 for(short ii= 0;ii < 10;ii ++){ // for GuiItem総数

		 short _No= (short)(ii + 1);
			 
		 // HaveItem0 gives the line shown in the slot. HaveItem1 gives a comma-separated record in
		 // which field 0 being non-empty marks an item, field 1 selects the color, and fields 3
		 // and 4 hold the two description texts.
		 string _HenKa= CKansu.HaveItem0(_ItemAd,_No);
		 string[] wkiName= CKansu.HaveItem1(_ItemAd,_No).Split(','); // 解説書用変数
	
		 // 解説書・説明文
		 if(KDB.KDBItemSW >= 1 && optSW >= 2){
		 	// The description goes on a second line and only applies when optSW is 2 or more.
		 	// KDBItemSW 1 takes field 3 and 2 takes field 4, so the record needs at least five
		 	// fields whenever that switch is 2 and an item is present.
		 	if(wkiName[0] != string.Empty && KDB.KDBItemSW == 1){ _HenKa= _HenKa +'\n' +wkiName[3]; }
		 	if(wkiName[0] != string.Empty && KDB.KDBItemSW == 2){ _HenKa= _HenKa +'\n' +wkiName[4]; }
		 }

		 GameObject.Find(wkName[ii]).guiText.text= _HenKa; // 道具テキスト表示
		 
		 // With no item, or with field 1 neither "0" nor "1", the slot keeps whatever color it had
		 // before.
		 if(wkiName[0] != string.Empty){ // 道具情報あり

			 // 装備可
			 if(wkiName[1] == "0"){ GameObject.Find(wkName[ii]).guiText.material.color = KDB.Iro[5]; } // オレンジ
			 // 装備不可
			 if(wkiName[1] == "1"){ GameObject.Find(wkName[ii]).guiText.material.color = KDB.Iro[0]; }

		 }
			 
		 }
	 }
	 
	 private void ItemSoubiHikaku(){ // ItemSoubiHikaku 装備結果読み込み確認
		 
		 // Index 0 first holds the longest name length. Later it is reused as the length of each
		 // stat value's text. Indexes 1 to 4 keep the trimmed name lengths, which later decide the
		 // panel layout.
		 short[] Mojis= new short[5]; // 0 MAX 1-4 カウント用変数
		 string wkmoji= string.Empty; // 使用用ステータス文章
		 string wkBlank= string.Empty + "　　　　　　　　　　　　　　　"; // テキスト15文字空白用
		 string wkNoEquip= string.Empty + "・呪縛されました　　　　　　　　"; // 呪縛された場合の警告
		 string wkNoSubWep= string.Empty + "・補助武器が無いと攻撃できません"; // 補助武器が無い場合
		 
		 // Trailing spaces are removed first, so the measured lengths are the visible name
		 // lengths.
		 SbHen[1]= SbHen[1].TrimEnd(); SbHen[2]= SbHen[2].TrimEnd(); SbHen[3]= SbHen[3].TrimEnd(); SbHen[4]= SbHen[4].TrimEnd(); // 武器名（右空白削除）
  
		 Mojis[1]= (short)SbHen[1].Length;
		 Mojis[2]= (short)SbHen[2].Length;
		 Mojis[3]= (short)SbHen[3].Length;
		 Mojis[4]= (short)SbHen[4].Length;

		 if(Mojis[0] < Mojis[1])Mojis[0]= Mojis[1];
		 if(Mojis[0] < Mojis[2])Mojis[0]= Mojis[2];
		 if(Mojis[0] < Mojis[3])Mojis[0]= Mojis[3];
		 if(Mojis[0] < Mojis[4])Mojis[0]= Mojis[4];

		 // Pads each name with trailing blanks up to the longest length so the names line up. For
		 // example, with lengths 1 and 3 the maximum is 3, and a one-character name becomes that
		 // character plus two blanks. Substring throws if a name is shorter than the maximum by
		 // more than the length of wkBlank.
		 SbHen[1]= (SbHen[1] + wkBlank).Substring(0,Mojis[0]); // 武器名（最大文字数に揃える）
		 SbHen[2]= (SbHen[2] + wkBlank).Substring(0,Mojis[0]); // 武器名（最大文字数に揃える）
		 SbHen[3]= (SbHen[3] + wkBlank).Substring(0,Mojis[0]); // 武器名（最大文字数に揃える）
		 SbHen[4]= (SbHen[4] + wkBlank).Substring(0,Mojis[0]); // 武器名（最大文字数に揃える）

		 // 装備する
		 GameObject.Find("GuiSb1").guiText.text= "変更前：" +SbHen[2];
		 // The default layout is three lines: the SbHen[2] name, an arrow, then the SbHen[1] name.
		 GameObject.Find("GuiSb2").guiText.text= "↓";
		 GameObject.Find("GuiSb3").guiText.text= "変更後：" +SbHen[1];
		 GameObject.Find("GuiSb4").guiText.text= string.Empty;
		 GameObject.Find("GuiSb5").guiText.text= string.Empty;

		 // 装備変更
		 if(Mojis[3] != 0){
		 	GameObject.Find("GuiSb1").guiText.text= "変更前　：" +SbHen[2];
		 	GameObject.Find("GuiSb2").guiText.text= "装備解除：" +SbHen[3];
		 	GameObject.Find("GuiSb3").guiText.text= "↓";
		 	GameObject.Find("GuiSb4").guiText.text= "変更後　：" +SbHen[1];
		 } // end of 装備変更

		 // 装備三つ入替
		 if(Mojis[4] != 0){
		 	GameObject.Find("GuiSb1").guiText.text= "変更前　：" +SbHen[2];
		 	GameObject.Find("GuiSb2").guiText.text= "装備解除：" +SbHen[3];
		 	GameObject.Find("GuiSb3").guiText.text= "装備解除：" +SbHen[4];
		 	GameObject.Find("GuiSb4").guiText.text= "↓";
		 	GameObject.Find("GuiSb5").guiText.text= "変更後　：" +SbHen[1];
		 } // end of 装備三つ入替
		 	 
		 // 変更不可：思考
		 string SetumeiSW= string.Empty;
		 // SbHen[0] codes -1, -2 and -3 select the curse notice, the no-sub-weapon notice, or both
		 // on two lines.
		 if(SbHen[0] == "-1")SetumeiSW= wkNoEquip;
		 if(SbHen[0] == "-2")SetumeiSW= wkNoSubWep;
		 if(SbHen[0] == "-3")SetumeiSW= wkNoEquip +'\n'+wkNoSubWep;
		 // SbHen[6] and SbHen[7] are appended only when SbHen[5] is non-empty.
		 if(SbHen[5] != string.Empty){
			 if(SetumeiSW != string.Empty)SetumeiSW= SetumeiSW +'\n'+SbHen[5];
			 if(SetumeiSW ==string.Empty)SetumeiSW= SbHen[5];
			 if(SbHen[6] != string.Empty)SetumeiSW= SetumeiSW +'\n'+SbHen[6];
			 if(SbHen[7] != string.Empty)SetumeiSW= SetumeiSW +'\n'+SbHen[7];
		 } // end of 変更不可：思考
		 GameObject.Find("GuiSb6").guiText.text= SetumeiSW;

		 // 各ステータス

		 // コンボ変更前
		 Mojis[0]= (short)(string.Empty + SbCmb1[0]).Length;
		 // Right-aligns a one- to four-character value with half-width spaces and adds the arrow
		 // column. For example, 25 has length 2 and becomes two spaces, "25", two full-width
		 // spaces and "→". Any other length leaves wkmoji holding the text built for the previous
		 // column.
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbCmb1[0] + "　　→";
		 if(Mojis[0] == 3)wkmoji= " " + SbCmb1[0] + "　　→";
		 if(Mojis[0] == 2)wkmoji= "  " + SbCmb1[0] + "　　→";
		 if(Mojis[0] == 1)wkmoji= "   " + SbCmb1[0] + "　　→";
		 GameObject.Find("GuiSb12").guiText.text= wkmoji;

		 // コンボ変更後
		 Mojis[0]= (short)(string.Empty + SbCmb1[1]).Length;
		 // The after value uses the same alignment but ends in a single full-width space instead
		 // of the arrow.
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbCmb1[1] + "　";
		 if(Mojis[0] == 3)wkmoji= " " + SbCmb1[1] + "　";
		 if(Mojis[0] == 2)wkmoji= "  " + SbCmb1[1] + "　";
		 if(Mojis[0] == 1)wkmoji= "   " + SbCmb1[1] + "　";
		 GameObject.Find("GuiSb13").guiText.text= wkmoji;

		 // コンボ(片手)変更前
		 Mojis[0]= (short)(string.Empty + SbCmb2[0]).Length;
		 // The one-handed combo uses the same before/after formatting as the combo above.
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbCmb2[0] + "　　→";
		 if(Mojis[0] == 3)wkmoji= " " + SbCmb2[0] + "　　→";
		 if(Mojis[0] == 2)wkmoji= "  " + SbCmb2[0] + "　　→";
		 if(Mojis[0] == 1)wkmoji= "   " + SbCmb2[0] + "　　→";
		 GameObject.Find("GuiSb22").guiText.text= wkmoji;

		 // コンボ(片手)変更後
		 Mojis[0]= (short)(string.Empty + SbCmb2[1]).Length;
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbCmb2[1] + "　";
		 if(Mojis[0] == 3)wkmoji= " " + SbCmb2[1] + "　";
		 if(Mojis[0] == 2)wkmoji= "  " + SbCmb2[1] + "　";
		 if(Mojis[0] == 1)wkmoji= "   " + SbCmb2[1] + "　";
		 GameObject.Find("GuiSb23").guiText.text= wkmoji;

		 // HitRate変更前
		 Mojis[0]= (short)(string.Empty + SbHr[0]).Length;
		 // Hit rate, damage, one-handed damage, armor and evasion below each repeat the same
		 // formatting: before with the arrow, after without.
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbHr[0] + "　　→";
		 if(Mojis[0] == 3)wkmoji= " " + SbHr[0] + "　　→";
		 if(Mojis[0] == 2)wkmoji= "  " + SbHr[0] + "　　→";
		 if(Mojis[0] == 1)wkmoji= "   " + SbHr[0] + "　　→";
		 GameObject.Find("GuiSb32").guiText.text= wkmoji;

		 // HitRate変更後
		 Mojis[0]= (short)(string.Empty + SbHr[1]).Length;
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbHr[1] + "　";
		 if(Mojis[0] == 3)wkmoji= " " + SbHr[1] + "　";
		 if(Mojis[0] == 2)wkmoji= "  " + SbHr[1] + "　";
		 if(Mojis[0] == 1)wkmoji= "   " + SbHr[1] + "　";
		 GameObject.Find("GuiSb33").guiText.text= wkmoji;
		 
		 // Damage変更前
		 Mojis[0]= (short)(string.Empty + SbDmg1[0]).Length;
		 // The before value for damage.
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbDmg1[0] + "　　→";
		 if(Mojis[0] == 3)wkmoji= " " + SbDmg1[0] + "　　→";
		 if(Mojis[0] == 2)wkmoji= "  " + SbDmg1[0] + "　　→";
		 if(Mojis[0] == 1)wkmoji= "   " + SbDmg1[0] + "　　→";
		 GameObject.Find("GuiSb42").guiText.text= wkmoji; 

		 // Damage変更後
		 Mojis[0]= (short)(string.Empty + SbDmg1[1]).Length;
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbDmg1[1] + "　";
		 if(Mojis[0] == 3)wkmoji= " " + SbDmg1[1] + "　";
		 if(Mojis[0] == 2)wkmoji= "  " + SbDmg1[1] + "　";
		 if(Mojis[0] == 1)wkmoji= "   " + SbDmg1[1] + "　";
		 GameObject.Find("GuiSb43").guiText.text= wkmoji;
	
		 // Damage（片手）変更前
		 Mojis[0]= (short)(string.Empty + SbDmg2[0]).Length;
		 // The before value for one-handed damage.
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbDmg2[0] + "　　→";
		 if(Mojis[0] == 3)wkmoji= " " + SbDmg2[0] + "　　→";
		 if(Mojis[0] == 2)wkmoji= "  " + SbDmg2[0] + "　　→";
		 if(Mojis[0] == 1)wkmoji= "   " + SbDmg2[0] + "　　→";
		 GameObject.Find("GuiSb52").guiText.text= wkmoji; 
		 
		 // Damage（片手）変更後
		 Mojis[0]= (short)(string.Empty + SbDmg2[1]).Length;
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbDmg2[1] + "　";
		 if(Mojis[0] == 3)wkmoji= " " + SbDmg2[1] + "　";
		 if(Mojis[0] == 2)wkmoji= "  " + SbDmg2[1] + "　";
		 if(Mojis[0] == 1)wkmoji= "   " + SbDmg2[1] + "　";
		 GameObject.Find("GuiSb53").guiText.text= wkmoji;
		 
		 // 装甲変更前
		 Mojis[0]= (short)(string.Empty + SbAr[0]).Length;
		 // The before value for armor.
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbAr[0] + "　　→";
		 if(Mojis[0] == 3)wkmoji= " " + SbAr[0] + "　　→";
		 if(Mojis[0] == 2)wkmoji= "  " + SbAr[0] + "　　→";
		 if(Mojis[0] == 1)wkmoji= "   " + SbAr[0] + "　　→";
		 GameObject.Find("GuiSb62").guiText.text= wkmoji;

		 // 装甲変更後
		 Mojis[0]= (short)(string.Empty + SbAr[1]).Length;
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbAr[1] + "　";
		 if(Mojis[0] == 3)wkmoji= " " + SbAr[1] + "　";
		 if(Mojis[0] == 2)wkmoji= "  " + SbAr[1] + "　";
		 if(Mojis[0] == 1)wkmoji= "   " + SbAr[1] + "　";
		 GameObject.Find("GuiSb63").guiText.text= wkmoji; 

		 // 回避変更前
		 Mojis[0]= (short)(string.Empty + SbAv[0]).Length;
		 // The before value for evasion.
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbAv[0] + "　　→";
		 if(Mojis[0] == 3)wkmoji= " " + SbAv[0] + "　　→";
		 if(Mojis[0] == 2)wkmoji= "  " + SbAv[0] + "　　→";
		 if(Mojis[0] == 1)wkmoji= "   " + SbAv[0] + "　　→";
		 GameObject.Find("GuiSb72").guiText.text= wkmoji;

		 // 回避変更後
		 Mojis[0]= (short)(string.Empty + SbAv[1]).Length;
		 if(Mojis[0] == 4)wkmoji= string.Empty + SbAv[1] + "　";
		 if(Mojis[0] == 3)wkmoji= " " + SbAv[1] + "　";
		 if(Mojis[0] == 2)wkmoji= "  " + SbAv[1] + "　";
		 if(Mojis[0] == 1)wkmoji= "   " + SbAv[1] + "　";
		 GameObject.Find("GuiSb73").guiText.text= wkmoji;

		 // ステータス表示
		 GameObject.Find("StaItmSobWK").transform.position= new Vector3(0f, 0f, -160f);
		 GameObject.Find("Arrow").transform.position= new Vector3(0f, -245f, -170f);
		 GameObject.Find("Arrow").transform.localRotation= Quaternion.Euler(0f,0f,180f);

		 // 位置調整
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb0"),Gtp00Ic);
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb1"),Gtp01Ic); // 装備変更
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb2"),Gtp02Ic); // 装備変更
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb3"),Gtp03Ic); // 装備変更
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb4"),Gtp04Ic); // 装備変更
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb5"),Gtp05Ic); // 装備変更
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb6"),Gtp06Ic); // 変更不可
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb11"),Gtp11Ic); // コンボ変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb12"),Gtp12Ic); // コンボ変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb13"),Gtp13Ic); // コンボ変更後
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb21"),Gtp21Ic); // コンボ(片手)変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb22"),Gtp22Ic); // コンボ(片手)変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb23"),Gtp23Ic); // コンボ(片手)変更後
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb31"),Gtp31Ic); // HitRate変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb32"),Gtp32Ic); // HitRate変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb33"),Gtp33Ic); // HitRate変更後
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb41"),Gtp41Ic); // Damage変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb42"),Gtp42Ic); // Damage変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb43"),Gtp43Ic); // Damage変更後
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb51"),Gtp51Ic); // Damage（片手）変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb52"),Gtp52Ic); // Damage（片手）変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb53"),Gtp53Ic); // Damage（片手）変更後
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb61"),Gtp61Ic); // 装甲変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb62"),Gtp62Ic); // 装甲変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb63"),Gtp63Ic); // 装甲変更後
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb71"),Gtp71Ic); // 回避変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb72"),Gtp72Ic); // 回避変更前
		 CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb73"),Gtp73Ic); // 回避変更後

		 // ステータス色
		 GameObject.Find("GuiSb13").guiText.material.color= KDB.Iro[0]; // 白
		 GameObject.Find("GuiSb23").guiText.material.color= KDB.Iro[0]; // 白
		 GameObject.Find("GuiSb33").guiText.material.color= KDB.Iro[0]; // 白
		 GameObject.Find("GuiSb43").guiText.material.color= KDB.Iro[0]; // 白
		 GameObject.Find("GuiSb53").guiText.material.color= KDB.Iro[0]; // 白
		 GameObject.Find("GuiSb63").guiText.material.color= KDB.Iro[0]; // 白
		 GameObject.Find("GuiSb73").guiText.material.color= KDB.Iro[0]; // 白
		 if(SbCmb1[0] < SbCmb1[1])GameObject.Find("GuiSb13").guiText.material.color= KDB.Iro[3]; // 緑
		 if(SbCmb2[0] < SbCmb2[1])GameObject.Find("GuiSb23").guiText.material.color= KDB.Iro[3]; // 緑
		 if(SbHr[0] < SbHr[1])GameObject.Find("GuiSb33").guiText.material.color= KDB.Iro[3]; // 緑
		 if(SbDmg1[0] < SbDmg1[1])GameObject.Find("GuiSb43").guiText.material.color= KDB.Iro[3]; // 緑
		 if(SbDmg2[0] < SbDmg2[1])GameObject.Find("GuiSb53").guiText.material.color= KDB.Iro[3]; // 緑
		 if(SbAr[0] < SbAr[1])GameObject.Find("GuiSb63").guiText.material.color= KDB.Iro[3]; // 緑
		 if(SbAv[0] < SbAv[1])GameObject.Find("GuiSb73").guiText.material.color= KDB.Iro[3]; // 緑
		 if(SbCmb1[0] > SbCmb1[1])GameObject.Find("GuiSb13").guiText.material.color= KDB.Iro[5]; // オレンジ
		 if(SbCmb2[0] > SbCmb2[1])GameObject.Find("GuiSb23").guiText.material.color= KDB.Iro[5]; // オレンジ
		 if(SbHr[0] > SbHr[1])GameObject.Find("GuiSb33").guiText.material.color= KDB.Iro[5]; // オレンジ
		 if(SbDmg1[0] > SbDmg1[1])GameObject.Find("GuiSb43").guiText.material.color= KDB.Iro[5]; // オレンジ
		 if(SbDmg2[0] > SbDmg2[1])GameObject.Find("GuiSb53").guiText.material.color= KDB.Iro[5]; // オレンジ
		 if(SbAr[0] > SbAr[1])GameObject.Find("GuiSb63").guiText.material.color= KDB.Iro[5]; // オレンジ
		 if(SbAv[0] > SbAv[1])GameObject.Find("GuiSb73").guiText.material.color= KDB.Iro[5]; // オレンジ

		 // ステータスの背景ON
		 GameObject.Find("CameraSub1").camera.enabled= true;
		 // The arrow and the key images are set to layer 11 so they draw on top of the background
		 // that CameraSub1 renders.
		 GameObject.Find("Arrow").layer= 11; // 前面に表示される
		 CPositionSet.KeyImageDepth(11);

		 // WKセーブバックアップ
		 if(wkWatSob == 0 && wkSokSob == 0){
		 	// The backup save runs only when both wkWatSob and wkSokSob are 0.
		 	CPositionSet.ManualSaveSort("2");
		 }

	}

}
