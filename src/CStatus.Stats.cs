/*
 * Builds the text labels of one character's status screen from the CDB and UDB tables and from
 * comma-separated correction lists returned by CKansu, and stores a few derived combat values for
 * later comparison. StatusSet finds the character's row, race and class, parses the correction
 * lists, then writes the labels through GameObject.Find in a fixed order. The order runs name and
 * class, summary, affiliation, experience, HP/MP, combo, hit, damage, avoidance, armor, magic,
 * abilities, resistances and condition. optSW picks which label set is written and where
 * processing stops: 31 and 32 stop after the class line, and 21 and 22 stop after the summary.
 * Along the way it sets the class fields BtmClM1, wkPowSv, wkDexSv, wkPowIS and wkDexIS, and fills
 * the Sb* arrays when optSW is above zero. It also calls ItemTextSet and the FrameColorChk handler
 * on the Script_Assist object.
 */
using System;
using UnityEngine;

public partial class CStatus : MonoBehaviour
{

	// ステータス情報用生成メソッド
	// --------------------------------------------------------------------------- StatusSet メソッド(ステータス情報用生成メソッド) ここから
	// 
	// 概　要：　ステータス情報用生成メソッド
	// 引　数：　optSW
	// 　　　　　　　短整数
	// 　　　　　　　0:現在　1:転職前　2:転職後
	// 　　　　　　　それ以外の数字は装備前ステータス参照用
	// 　　　　　　(以下省略…参考データ表示出力用として呼び出し)
	// 　　　　　sPcID
	// 　　　　　　　短整数
	// 戻り値　：　(なし)
	private void StatusSet(short optSW, short sPcID)
	{
		// PcNo is the row index used for every CDB01PC column below. It comes from Array.IndexOf,
		// so sPcID must be present in CDB01PC.ID; otherwise the index is -1 and the first column
		// access throws IndexOutOfRangeException.
		short PcNo = 0;   // CDB01PCﾃｰﾌﾞﾙ格納ﾚｺｰﾄﾞNoｲﾒｰｼﾞ
		// SzkNo indexes the UDB01Szk columns (KName, Ryaku). It is found by looking up the
		// character's SzkCD in UDB01Szk.ID, so that code must exist there.
		short SzkNo = 0;  // CDB04Szkﾃｰﾌﾞﾙ格納ﾚｺｰﾄﾞNoｲﾒｰｼﾞ
		// JobNo indexes the UDB02Class columns. It is found by looking up the character's ClsCD,
		// which must exist in UDB02Class.ID.
		short JobNo = 0;  // CDB04Jobﾃｰﾌﾞﾙ格納ﾚｺｰﾄﾞNoｲﾒｰｼﾞ
		// Derived from SzkCD % 2, so an odd race code gives 1, shown as (男), and an even code
		// gives 0, shown as (女). A negative code would give a negative remainder and no suffix.
		short PcSex = 0;  // 性別設定用

		// sHosei1 and sHosei2 hold ability-plus-correction sums. These feed SudeCombo and the four
		// magic power/resist calculations.
		short sHosei1 = 0;   // 補正用作業用
		short sHosei2 = 0;   // 補正用作業用
		// sHosOut1 and sHosOut2 hold the net dexterity and quickness corrections after the entries
		// at indexes 51 and 52 are subtracted.
		short sHosOut1 = 0;  // 補正後の数値設定用
		short sHosOut2 = 0;  // 補正後の数値設定用

		// The combo counts for hand 1 and hand 2, after capping by ItemCombo. They are copied into
		// SbCmb1 and SbCmb2 at the end when optSW is above zero.
		short sSudeCb1 = 0;   // 素早さコンボ
		short sSudeCb2 = 0;   // 素早さコンボ
		// These results are kept apart from the display strings so they can be copied into the Sb*
		// arrays at the end.
		short sMgtHt = 0;     // 命中値
		short sDmg1 = 0;      // 打撃力計算用
		short sDmg2 = 0;      // 打撃力計算用
		short sAvoidRt = 0;   // 回避値
		short sArmor = 0;     // 防護値
		// Reused three ways: the digit width of the larger HP/MP maximum, the combo cap from
		// ItemCombo, and the digit count of each ability correction.
		short sQtyap = 0;     // 数量

		string[] sSyzSkl;   // 持ってるスキル
		// Thirteen slots. Indexes 0–11 form four groups of three (learned count, casting value,
		// resist value) for the categories passed as 2–5 to UseMagicStr. Index 12 counts other
		// skills.
		int[] sAtrMAP = new int[13];  // 魔法修得数,発動値,抵抗値 ※フラグで代用

		// Reused as scratch for each derived value, and later as the widest digit count among the
		// thirteen sAtrMAP entries.
		short sStr32 = 0;  // 表示文字列用作業用
		string sStDat1 = string.Empty;   // 表示文字格納用
		string sStDat2 = string.Empty;  // 表示文字格納用

		// CDB01PCテーブルﾚｺｰﾄﾞNoｲﾒｰｼﾞ捕捉処理
		// IndexOf関数で配列の要素番号を特定
		PcNo = (short)Array.IndexOf(CDB.CDB01PC.ID, sPcID);

		// CDB04SzkテーブルﾚｺｰﾄﾞNoｲﾒｰｼﾞ捕捉処理
		// IndexOf関数で配列の要素番号を特定
		SzkNo = (short)Array.IndexOf(UDB.UDB01Szk.ID, CDB.CDB01PC.SzkCD[PcNo]);

		// CDB04JobテーブルﾚｺｰﾄﾞNoｲﾒｰｼﾞ捕捉処理
		// IndexOf関数で配列の要素番号を特定
		JobNo = (short)Array.IndexOf(UDB.UDB02Class.ID, CDB.CDB01PC.ClsCD[PcNo]);

		// 性別捕捉処理(性別は基本的に書き換え不可)
		PcSex = (short)(CDB.CDB01PC.SzkCD[PcNo] % 2);

		// 検索文字列を分割する
		string[] sItemHou = CKansu.ItemHosei(sPcID).Split(',');  // 品数値補正値文字列
		// Divisor list for this race and class. Index 0 is used for damage, 1 for armor, 2 for
		// hit, 3 for avoidance, and 4–11 for the magic casting and resist pairs. Every used entry
		// must parse as a nonzero short, or Parse or the division throws.
		string[] sSzkJHou = CKansu.SzkClsHosei(sPcID).Split(',');  // 所属種族・職業文字列
		// Only the number of non-empty entries in each of these four lists is used, as the learned
		// count for that category.
		string[] sMagicHo = CKansu.UseMagicStr(sPcID, 2, 0).Split(',');  // 装備品魔法文字列
		string[] sMagicTo = CKansu.UseMagicStr(sPcID, 3, 0).Split(',');  // 装備品魔法文字列
		string[] sMagicKo = CKansu.UseMagicStr(sPcID, 4, 0).Split(',');  // 装備品魔法文字列
		string[] sMagicSe = CKansu.UseMagicStr(sPcID, 5, 0).Split(',');  // 装備品魔法文字列
		// Counted the same way as the magic lists into sAtrMAP[12].
		string[] sSkill = CKansu.UseSkillStr(sPcID).Split(',');    // 装備品スキル文字列

		// Two summary lines: [0] holds name, alignment, race-class abbreviations and HP/MP; [1]
		// holds the five mental stats. They are joined with a newline on the summary label.
		string[] sDatSts = new string[2];  // サマリ情報用

		// Gui01Name の生成  
		// ｽﾃｰﾀｽ一覧表示用
		string gui01Wk = string.Empty;   // 表示文字列格納用	
		// The ten trailing full-width spaces make the string at least 15 characters long for any
		// name of one or more characters, so the cut that follows always succeeds. It also
		// truncates names longer than 11 characters.
		gui01Wk = "　名前：" + CDB.CDB01PC.Name[PcNo] + "　　　　　　　　　　";      // 最大１８全角(３６バイト)に設定
		gui01Wk = gui01Wk.Substring(0, 15);  // 文字列15の位置で切る
		gui01Wk = gui01Wk + "Ｌｖ：";                          // レベル
		// Only the level goes through CMoji.HenMoji; age and other numbers are appended as plain
		// ToString text.
		gui01Wk = gui01Wk + CMoji.HenMoji((string.Empty + CDB.CDB01PC.Lv[PcNo]));
		// Each flag that is 1 or more adds a star, so a character can show zero, one or two stars
		// after the level.
		if (CDB.CDB01PC.TBTSW1[PcNo] >= 1) gui01Wk = gui01Wk + "☆";  // 転職歴1回(☆全角１文字)
		if (CDB.CDB01PC.TBTSW2[PcNo] >= 1) gui01Wk = gui01Wk + "☆";  // 転職歴2回(☆全角１文字)
		gui01Wk = gui01Wk + "　　　　　　　　　";           // 最大１３全角(２６バイト)に設定
		// Padding and then cutting at 26 fixes the start of the age column whatever the length of
		// the level and stars.
		gui01Wk = gui01Wk.Substring(0, 26);          // 文字列26の位置で切る
		gui01Wk = gui01Wk + "年齢：";                                // 年齢
		gui01Wk = gui01Wk + CDB.CDB01PC.Age[PcNo] + "歳";     // 年齢

		// The count of age digits picks the trailing half-width padding, so age plus padding takes
		// four characters: 7 gets three spaces, 25 gets two. Ages of five or more digits keep
		// sStDat1 empty.
		short sToku = (short)(string.Empty + CDB.CDB01PC.Age[PcNo]).Length;
		if (sToku == 1) sStDat1 = "   ";
		if (sToku == 2) sStDat1 = "  ";
		if (sToku == 3) sStDat1 = " ";
		if (sToku == 4) sStDat1 = string.Empty;
		gui01Wk = gui01Wk + sStDat1 + "　　　";
		// Values up to 30 write the normal label, 31 the B label and 32 the N label. Any other
		// value writes no name line but processing continues.
		if (optSW <= 30) GameObject.Find("Gui01Name").guiText.text = gui01Wk;
		if (optSW == 31) GameObject.Find("Gui01NameB").guiText.text = gui01Wk;
		if (optSW == 32) GameObject.Find("Gui01NameN").guiText.text = gui01Wk;
		sDatSts[0] = CDB.CDB01PC.Name[PcNo] + "　";   // サマリ用

		// Gui02Class の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "　種族：" + UDB.UDB01Szk.KName[SzkNo];     // 種族名
		// Only one of the two suffixes applies. The long padding keeps the string at least 16
		// characters so the cut below always succeeds.
		if (PcSex == 1) gui01Wk = gui01Wk + "(男)　　　　　　　　　　　　　　";   // 性別対応
		if (PcSex == 0) gui01Wk = gui01Wk + "(女)　　　　　　　　　　　　　　";   // 性別対応
		gui01Wk = gui01Wk.Substring(0, 16);  // 文字列16の位置で切る
		// The class name column starts at position 16; padding and the cut at 27 fix where the
		// alignment text starts.
		gui01Wk = gui01Wk + "職業：" + UDB.UDB02Class.KName[JobNo] + "　　　　　　　　　";    // 職業名
		gui01Wk = gui01Wk.Substring(0, 27);  // 文字列27の位置で切る
		// Seikak 1, 2 and 3 each add both the full alignment text to the label and a one-letter
		// code to the summary. Other values add neither.
		if (CDB.CDB01PC.Seikak[PcNo] == 1)   // 性格：善(全角１文字)
		{
			gui01Wk = gui01Wk + "性格：善　　";
			sDatSts[0] = sDatSts[0] + "G-";
		}
		if (CDB.CDB01PC.Seikak[PcNo] == 2)     // 性格：中立(全角３文字)
		{
			gui01Wk = gui01Wk + "性格：中立　";
			sDatSts[0] = sDatSts[0] + "N-";
		}
		if (CDB.CDB01PC.Seikak[PcNo] == 3)     // 性格：悪(全角１文字)
		{
			gui01Wk = gui01Wk + "性格：悪　　";
			sDatSts[0] = sDatSts[0] + "E-";
		}
		if (optSW <= 30) GameObject.Find("Gui02Class").guiText.text = gui01Wk;
		// For 31 and 32 the work ends here, after the name and class labels, so no summary, stats
		// or Sb* values are produced.
		if (optSW == 31)
		{
			GameObject.Find("Gui02ClassB").guiText.text = gui01Wk;
			return;
		}
		if (optSW == 32)
		{
			GameObject.Find("Gui02ClassN").guiText.text = gui01Wk;
			return;
		}
		// The summary continues only for optSW below 31, with race and class abbreviations joined
		// by a hyphen.
		sDatSts[0] = sDatSts[0] + UDB.UDB01Szk.Ryaku[SzkNo] + "-" + UDB.UDB02Class.Ryaku[JobNo] + "　 ";   // サマリ用

		// サマリ用
		sDatSts[0] = sDatSts[0] + "HP:" + CDB.CDB01PC.NowHP[PcNo] + "／" + CDB.CDB01PC.MaxHP[PcNo] + "　";
		sDatSts[0] = sDatSts[0] + "MP:" + CDB.CDB01PC.NowMP[PcNo] + "／" + CDB.CDB01PC.MaxMP[PcNo];

		// サマリ用
		sDatSts[1] = "　";
		// The second summary line holds the five stats the magic values are built from:
		// intelligence, magic, faith, spirit and mind.
		sDatSts[1] = sDatSts[1] + "知力:" + CDB.CDB01PC.Int[PcNo] + "　 ";
		sDatSts[1] = sDatSts[1] + "魔力:" + CDB.CDB01PC.Map[PcNo] + "　 ";
		sDatSts[1] = sDatSts[1] + "信仰:" + CDB.CDB01PC.Fai[PcNo] + "　 ";
		sDatSts[1] = sDatSts[1] + "精霊:" + CDB.CDB01PC.Spp[PcNo] + "　 ";
		sDatSts[1] = sDatSts[1] + "精神:" + CDB.CDB01PC.Men[PcNo];
		// optSW up to 20 writes I000b and continues. 21 and 22 write their own labels and return.
		// Values 23–30 and above 32 write no summary but continue.
		if (optSW <= 20) GameObject.Find("I000b").guiText.text = sDatSts[0] + '\n' + sDatSts[1];
		if (optSW == 21)
		{
			GameObject.Find("I0bBf").guiText.text = sDatSts[0] + '\n' + sDatSts[1];
			return;
		}
		if (optSW == 22)
		{
			GameObject.Find("I0bAt").guiText.text = sDatSts[0] + '\n' + sDatSts[1];
			return;
		}

		// Gui02SzkMei の生成  
		// ｽﾃｰﾀｽ一覧表示用
		short sSyzKB = CDB.CDB01PC.SzkSW[PcNo];   // 作業用
		// Zero or a negative SzkSW means no affiliation. A positive value must appear in
		// CDB05Syozoku.PTID, or the -1 from IndexOf fails as an index.
		if (sSyzKB <= 0) gui01Wk = "所属　：フリー";  // 主人公所属なし
		if (sSyzKB > 0)   // 主人公所属あり
		{
			//PTTEIGIテーブルの要素番号を特定
			short sTeigi = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, sSyzKB);
			gui01Wk = "所属　：" + CDB.CDB05Syozoku.PTName[sTeigi];   // 団体名称
		}
		gui01Wk = gui01Wk + "　　　　　　　　　　　　　　";     // ﾊﾞｯﾌｧ
		// Cutting at 14 keeps the label width fixed and truncates long group names.
		gui01Wk = gui01Wk.Substring(0, 14);   // 必要な文字列14文字を無条件で抜き出し
		GameObject.Find("Gui02SzkMei").guiText.text = gui01Wk;

		// Gui03Exp の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "経験値：" + CDB.CDB01PC.EP[PcNo];   // 経験値
		GameObject.Find("Gui03Exp").guiText.text = gui01Wk;

		// Gui04Gold の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "所持金：" + CDB.CDB01PC.GP[PcNo] + "Ｇ";  // 所持金
		GameObject.Find("Gui04Gold").guiText.text = gui01Wk;

		// The kill count is written to Gui27Tobatu within the same block as experience and gold.
		gui01Wk = "討伐数：" + CDB.CDB01PC.Kill[PcNo] + "体";   // 討伐数
		GameObject.Find("Gui27Tobatu").guiText.text = gui01Wk;

		// The two conditions cover all cases, so gui01Wk always holds the larger maximum. On a tie
		// MP is used, which has the same digit count.
		if (CDB.CDB01PC.MaxHP[PcNo] > CDB.CDB01PC.MaxMP[PcNo])    // 多い方を採用
		{
			gui01Wk = string.Empty + CDB.CDB01PC.MaxHP[PcNo];
		}
		if (CDB.CDB01PC.MaxHP[PcNo] <= CDB.CDB01PC.MaxMP[PcNo])    // 多い方を採用
		{
			gui01Wk = string.Empty + CDB.CDB01PC.MaxMP[PcNo];
		}

		// ＨＰ・ＭＰの表示桁数を求める
		sQtyap = (short)gui01Wk.Length;
		// Each of the four HP/MP numbers is left-padded with half-width spaces to the digit width
		// of the larger maximum. For example, with MaxHP 120 the current HP 7 becomes "  7". Only
		// gaps of 0 to 3 are handled; wider gaps add no padding.
		gui01Wk = string.Empty + CDB.CDB01PC.NowHP[PcNo];   // 現在ＨＰ数値代入
		sHosOut2 = (short)gui01Wk.Length;
		if ((sQtyap - sHosOut2) == 0) gui01Wk = string.Empty + gui01Wk;
		if ((sQtyap - sHosOut2) == 1) gui01Wk = " " + gui01Wk;
		if ((sQtyap - sHosOut2) == 2) gui01Wk = "  " + gui01Wk;
		if ((sQtyap - sHosOut2) == 3) gui01Wk = "   " + gui01Wk;
		sStDat1 = string.Empty + CDB.CDB01PC.MaxHP[PcNo];   // 最大ＨＰ数値代入
		sHosOut2 = (short)sStDat1.Length;
		if ((sQtyap - sHosOut2) == 0) sStDat1 = string.Empty + sStDat1;
		if ((sQtyap - sHosOut2) == 1) sStDat1 = " " + sStDat1;
		if ((sQtyap - sHosOut2) == 2) sStDat1 = "  " + sStDat1;
		if ((sQtyap - sHosOut2) == 3) sStDat1 = "   " + sStDat1;
		// Produces "ＨＰ：current／max" with both numbers right-aligned to the shared width, so the MP
		// line below lines up with it.
		gui01Wk = "ＨＰ：" + gui01Wk + "／" + sStDat1;
		GameObject.Find("Gui05HP").guiText.text = gui01Wk;
		sStDat1 = string.Empty + CDB.CDB01PC.NowMP[PcNo];    // 現在ＭＰ数値代入
		sHosOut2 = (short)sStDat1.Length;
		if ((sQtyap - sHosOut2) == 0) sStDat1 = string.Empty + sStDat1;
		if ((sQtyap - sHosOut2) == 1) sStDat1 = " " + sStDat1;
		if ((sQtyap - sHosOut2) == 2) sStDat1 = "  " + sStDat1;
		if ((sQtyap - sHosOut2) == 3) sStDat1 = "   " + sStDat1;
		sStDat2 = string.Empty + CDB.CDB01PC.MaxMP[PcNo];  // 最大ＭＰ数値代入
		sHosOut2 = (short)sStDat2.Length;
		if ((sQtyap - sHosOut2) == 0) sStDat2 = string.Empty + sStDat2;
		if ((sQtyap - sHosOut2) == 1) sStDat2 = " " + sStDat2;
		if ((sQtyap - sHosOut2) == 2) sStDat2 = "  " + sStDat2;
		if ((sQtyap - sHosOut2) == 3) sStDat2 = "   " + sStDat2;
		// Reuses the same width, so HP and MP columns share alignment even when only one maximum
		// has more digits.
		gui01Wk = "ＭＰ：" + sStDat1 + "／" + sStDat2;
		GameObject.Find("Gui06MP").guiText.text = gui01Wk;

		// Gui07Status の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "正常";  // 状態文字
		// The checks run in a fixed order and each match overwrites the earlier one. When several
		// conditions are set, the last one in the list wins, so 消失 takes precedence over all the
		// others.
		if (CDB.CDB01PC.Jty01[PcNo] > 0) gui01Wk = "昏睡";     // 状態異常：昏睡
		if (CDB.CDB01PC.Jty02[PcNo] > 0) gui01Wk = "呪封";     // 状態異常：沈黙
		if (CDB.CDB01PC.Jty03[PcNo] > 0) gui01Wk = "恐怖";     // 状態異常：恐怖
		if (CDB.CDB01PC.Jty04[PcNo] > 0) gui01Wk = "猛毒";     // 状態異常：猛毒
		if (CDB.CDB01PC.Jty05[PcNo] > 0) gui01Wk = "麻痺";     // 状態異常：麻痺
		if (CDB.CDB01PC.Jty06[PcNo] > 0) gui01Wk = "石化";     // 状態異常：石化
		if (CDB.CDB01PC.Jty07[PcNo] > 0) gui01Wk = "死亡";     // 状態異常：死亡
		if (CDB.CDB01PC.Jty08[PcNo] > 0) gui01Wk = "灰化";     // 状態異常：灰化
		if (CDB.CDB01PC.Jty09[PcNo] > 0) gui01Wk = "消失";     // 状態異常：消失
		gui01Wk = "状態：" + gui01Wk + "　　　　　　　　　　";  // バッファ
		// "状態：" plus a two-character condition is five characters; the padding and cut at 12 fix
		// the label width.
		gui01Wk = gui01Wk.Substring(0, 12);    // 必要な文字列12文字を無条件で抜き出し
		GameObject.Find("Gui07Status").guiText.text = gui01Wk;

		// Gui08Combo の生成  
		// ｽﾃｰﾀｽ一覧表示用
		// 装備品数量補正
		sQtyap = CKansu.ItemCombo(sPcID);

		// 作業用変数に代入
		sHosOut1 = (short)(short.Parse(sItemHou[1]) - short.Parse(sItemHou[51]));
		// The net corrections subtract the entries at indexes 51 and 52 from the dexterity and
		// quickness corrections at indexes 1 and 2.
		sHosOut2 = (short)(short.Parse(sItemHou[2]) - short.Parse(sItemHou[52]));

		// 値補正
		sHosei1 = (short)(CDB.CDB01PC.Dex[PcNo] + sHosOut1);   // 器用さ
		// These sums use the net corrections before the -99 floor below, so the floor does not
		// affect the combo inputs.
		sHosei2 = (short)(CDB.CDB01PC.Qui[PcNo] + sHosOut2);   // 素早さ

		// 防止処理
		if (sHosOut1 < -99) sHosOut1 = -99;
		// The floor applies only to the values written back into the list. Those values then drive
		// the hit and avoidance values, the ability lines and the correction-digit count.
		if (sHosOut2 < -99) sHosOut2 = -99;

		// 補正値を差し引き後の値に変更	
		sItemHou[1] = string.Empty + sHosOut1;  // 品器用さ補正
		// Writing back replaces the raw corrections, so every later use of indexes 1 and 2 sees
		// the net, floored values.
		sItemHou[2] = string.Empty + sHosOut2;  // 品素早さ補正

		// 素早さコンボ回数計算
		// 左手用
		sSudeCb1 = CKansu.SudeCombo(sPcID, 1, sHosei1, sHosei2);
		// 右手用
		sSudeCb2 = CKansu.SudeCombo(sPcID, 2, sHosei1, sHosei2);

		// Each hand's count is capped by the ItemCombo result. For example, if SudeCombo returns 3
		// and ItemCombo 2, the hand shows 2.
		if (sSudeCb1 > sQtyap) sSudeCb1 = sQtyap;  // コンボ回数補正
		if (sSudeCb2 > sQtyap) sSudeCb2 = sQtyap;  // コンボ回数補正

		sStDat1 = string.Empty + sSudeCb1;  // 左手のコンボ文字列格納

		// Equal counts show a single number. Different counts show hand 1's count, then "～", then
		// hand 2's count, for example "攻撃回数：1～2".
		if (sSudeCb1 == sSudeCb2)    // 左右のコンボが同数の場合
		{
			// 左手のコンボ文字列格納
			gui01Wk = "攻撃回数：" + sStDat1;
		}
		if (sSudeCb1 != sSudeCb2)    // 左右のコンボが違う場合
		{
			// 右手のコンボ文字列格納
			sStDat2 = string.Empty + sSudeCb2;
		}
		if (sSudeCb1 != sSudeCb2)    // 左右のコンボが違う場合
		{
			// 左右のコンボ文字列格納
			gui01Wk = "攻撃回数：" + sStDat1 + "～" + sStDat2;
		}
		GameObject.Find("Gui08Combo").guiText.text = gui01Wk;

		// Gui09HitRate の生成  
		// ｽﾃｰﾀｽ一覧表示用
		// 命中値計算
		sStr32 = (short)(CDB.CDB01PC.Dex[PcNo] + short.Parse(sItemHou[1]));  // 器用さ＋器用さ補正
		// The floor at 1 keeps the hit base positive before the divisions below.
		if (sStr32 < 1) sStr32 = 1;  // 命中値は１以上
		short sItmMax = (short)CDB.CDB02SyojiItem.ID.Length;  // 所持品数
		short sSoubiSW = 0;   // 品ID 2000～2999 の装備有無
		// Used only when no weapon in the checked range is equipped. The default divisor is 16,
		// and class codes 1, 5, 7 and 13 use 10, 8, 4 and 6.
		short sSudeHt = (short)(sStr32 / 16);  // 非装備時の命中補正
		if (CDB.CDB01PC.ClsCD[PcNo] == 1) sSudeHt = (short)(sStr32 / 10);   // 職業別の命中補正
		if (CDB.CDB01PC.ClsCD[PcNo] == 5) sSudeHt = (short)(sStr32 / 8);    // 職業別の命中補正
		if (CDB.CDB01PC.ClsCD[PcNo] == 7) sSudeHt = (short)(sStr32 / 4);    // 職業別の命中補正
		if (CDB.CDB01PC.ClsCD[PcNo] == 13) sSudeHt = (short)(sStr32 / 6);   // 職業別の命中補正
		// Scans the whole inventory table for an item owned by this character, equipped (Soubi 1),
		// with ItemID from 2000 to 2999. It stops at the first match.
		for (short i = 0; i < sItmMax; i++)   // 所持品数分繰り返し
		{
			if (CDB.CDB02SyojiItem.ID[i] == sPcID && CDB.CDB02SyojiItem.Soubi[i] == 1 && CDB.CDB02SyojiItem.ItemID[i] >= 2000 && CDB.CDB02SyojiItem.ItemID[i] <= 2999)
			{
				sSoubiSW = 1;   // 装備あり
				break;
			}
		}
		// Armed: base divided by the hit divisor plus correction index 41. Unarmed: plus the class
		// bonus. For example, with a base of 32 and divisor 4, unarmed class 7 gets 8 + 8 = 16 and
		// another class gets 8 + 2 = 10. The division is integer division.
		if (sSoubiSW == 1) sStr32 = (short)((sStr32 / short.Parse(sSzkJHou[2])) + short.Parse(sItemHou[41]));
		if (sSoubiSW == 0) sStr32 = (short)((sStr32 / short.Parse(sSzkJHou[2])) + sSudeHt);
		sMgtHt = sStr32;  // 命中値の退避
		gui01Wk = "命中値　：" + sStr32;
		GameObject.Find("Gui09HitRate").guiText.text = gui01Wk;

		// Gui10Damage の生成  
		// ｽﾃｰﾀｽ一覧表示用
		// 打撃力計算
		sStr32 = (short)(CDB.CDB01PC.Pow[PcNo] + short.Parse(sItemHou[0]));  // 筋力＋筋力補正
		// Minimum and maximum damage share the same strength base and divisor and differ only by
		// correction indexes 45 and 46. For example, strength 18, correction 2 and divisor 4 give
		// 5, so bonuses 1 and 4 show "6～9".
		sStr32 = (short)((sStr32 / short.Parse(sSzkJHou[0])) + short.Parse(sItemHou[45]));
		sDmg1 = sStr32;  // 打撃力最小値の退避
		sStDat1 = string.Empty + sStr32;  // 最小値

		sStr32 = (short)(CDB.CDB01PC.Pow[PcNo] + short.Parse(sItemHou[0]));  // 筋力＋筋力補正
		sStr32 = (short)((sStr32 / short.Parse(sSzkJHou[0])) + short.Parse(sItemHou[46]));
		sDmg2 = sStr32;  // 打撃力最大値の退避
		gui01Wk = "打撃力　：" + sStDat1 + "～" + sStr32;  // 最大値
		GameObject.Find("Gui10Damage").guiText.text = gui01Wk;

		// Gui11AvoidRate の生成  
		// ｽﾃｰﾀｽ一覧表示用
		// 回避値計算
		sStr32 = (short)(CDB.CDB01PC.Qui[PcNo] + short.Parse(sItemHou[2]));  // 素早さ＋素早さ補正
		if (sStr32 < 1) sStr32 = 1;  // 回避値は１以上
		// Avoidance adds correction index 49 and the character's Jad14 value after the integer
		// division of the floored quickness base.
		sStr32 = (short)((sStr32 / short.Parse(sSzkJHou[3])) + short.Parse(sItemHou[49]) + CDB.CDB01PC.Jad14[PcNo]);
		sAvoidRt = sStr32;   // 回避値の退避
		gui01Wk = "回避値　：" + sStr32;
		GameObject.Find("Gui11AvoidRate").guiText.text = gui01Wk;

		// Gui12ArmorValue の生成  
		// ｽﾃｰﾀｽ一覧表示用
		// 防護値計算
		sStr32 = (short)(CDB.CDB01PC.Dur[PcNo] + short.Parse(sItemHou[3]));  // 耐久＋耐久補正
		// Armor divides endurance plus its correction by divisor index 1, then adds correction
		// index 50 and the character's Jad15 value. Unlike hit and avoidance, it has no floor at
		// 1.
		sStr32 = (short)((sStr32 / short.Parse(sSzkJHou[1])) + short.Parse(sItemHou[50]) + CDB.CDB01PC.Jad15[PcNo]);
		sArmor = sStr32;   // 防護値の退避
		gui01Wk = "防護値　：" + sStr32;
		GameObject.Find("Gui12ArmorValue").guiText.text = gui01Wk;

		// 精霊魔法関係
		// 特殊能力数

		// 魔法修得数計数処理
		sSyzSkl = sMagicHo;  // 魔法修得数・防魔処理作業用
		sStr32 = (short)sSyzSkl.Length;  // 検索用上限設定
		for (short i = 0; i < sStr32; i++)   // 文字列数分繰り返し
		{
			// Counts non-empty pieces only. Splitting an empty string gives a single empty piece,
			// so a character with none gets 0, and pieces left by doubled or trailing commas are
			// skipped.
			if (sSyzSkl[i] != string.Empty && sSyzSkl[i] != null) sAtrMAP[0] = sAtrMAP[0] + 1;  // 魔法修得数の計算
		}

		// 魔法発動値抵抗値抵抗区別計算
		sHosei1 = (short)(CDB.CDB01PC.Int[PcNo] + short.Parse(sItemHou[5]));    // 知力＋知力補正
		sHosei2 = (short)((CDB.CDB01PC.Map[PcNo] + short.Parse(sItemHou[6])) * 3); // 魔力＋魔力補正×３
		// Casting and resist share the sum intelligence + 3 × magic and differ only in their
		// divisors. For example, intelligence 12 and magic 11 give 45; divisor 3 gives 15 and
		// divisor 5 gives 9.
		sAtrMAP[1] = (short)((sHosei1 + sHosei2) / short.Parse(sSzkJHou[4]));  // 魔法発動値の計算
		sAtrMAP[2] = (short)((sHosei1 + sHosei2) / short.Parse(sSzkJHou[5]));  // 魔法抵抗値の計算

		// 退魔魔法特殊能力数計数処理
		sSyzSkl = sMagicTo;  // 退魔魔法修得数・防魔処理作業用
		sStr32 = (short)sSyzSkl.Length;  // 検索用上限設定
		for (short i = 0; i < sStr32; i++)   // 文字列数分繰り返し
		{
			if (sSyzSkl[i] != string.Empty && sSyzSkl[i] != null) sAtrMAP[3] = sAtrMAP[3] + 1;  // 退魔魔法修得数の計算
		}

		// 退魔魔法発動値抵抗値抵抗区別計算
		sHosei1 = (short)(CDB.CDB01PC.Int[PcNo] + short.Parse(sItemHou[5]));    // 知力＋知力補正
		// Same formula as above with faith and correction index 7 in place of magic, using
		// divisors 6 and 7.
		sHosei2 = (short)((CDB.CDB01PC.Fai[PcNo] + short.Parse(sItemHou[7])) * 3); // 信仰＋信仰補正×３
		sAtrMAP[4] = (short)((sHosei1 + sHosei2) / short.Parse(sSzkJHou[6]));  // 退魔魔法発動値の計算
		sAtrMAP[5] = (short)((sHosei1 + sHosei2) / short.Parse(sSzkJHou[7]));  // 退魔魔法抵抗値の計算

		// 牙狼魔法特殊能力数計数処理
		sSyzSkl = sMagicKo;   // 牙狼魔法修得数・防魔処理作業用
		sStr32 = (short)sSyzSkl.Length; // 検索用上限設定
		for (short i = 0; i < sStr32; i++)    // 文字列数分繰り返し
		{
			if (sSyzSkl[i] != string.Empty && sSyzSkl[i] != null) sAtrMAP[6] = sAtrMAP[6] + 1;  // 牙狼魔法修得数の計算
		}

		// 牙狼魔法発動値抵抗値抵抗区別計算
		sHosei1 = (short)(CDB.CDB01PC.Int[PcNo] + short.Parse(sItemHou[5]));   // 知力＋知力補正
		// Same formula with spirit and correction index 8, using divisors 8 and 9.
		sHosei2 = (short)((CDB.CDB01PC.Spp[PcNo] + short.Parse(sItemHou[8])) * 3);// 精霊＋精霊補正×３
		sAtrMAP[7] = (short)((sHosei1 + sHosei2) / short.Parse(sSzkJHou[8]));  // 牙狼魔法発動値の計算
		sAtrMAP[8] = (short)((sHosei1 + sHosei2) / short.Parse(sSzkJHou[9]));  // 牙狼魔法抵抗値の計算

		// 聖霊魔法特殊能力数計数処理
		sSyzSkl = sMagicSe;
		sStr32 = (short)sSyzSkl.Length; // 検索用上限設定
		for (short i = 0; i < sStr32; i++)    // 文字列数分繰り返し
		{
			if (sSyzSkl[i] != string.Empty && sSyzSkl[i] != null) sAtrMAP[9] = sAtrMAP[9] + 1;  // 聖霊魔法修得数の計算
		}

		// 聖霊魔法発動値抵抗値抵抗区別計算
		sHosei1 = (short)(CDB.CDB01PC.Int[PcNo] + short.Parse(sItemHou[5]));   // 知力＋知力補正
		// Same formula with mind and correction index 9, using divisors 10 and 11.
		sHosei2 = (short)((CDB.CDB01PC.Men[PcNo] + short.Parse(sItemHou[9])) * 3);// 精神＋精神補正×３
		sAtrMAP[10] = (short)((sHosei1 + sHosei2) / short.Parse(sSzkJHou[10]));  // 聖霊魔法発動値の計算
		sAtrMAP[11] = (short)((sHosei1 + sHosei2) / short.Parse(sSzkJHou[11]));  // 聖霊魔法抵抗値の計算

		// その他のスキル数計数処理
		sSyzSkl = sSkill;
		sStr32 = (short)sSyzSkl.Length;        // 検索用上限設定
		for (short i = 0; i < sStr32; i++)         // 文字列数分繰り返し
		{
			if (sSyzSkl[i] != string.Empty && sSyzSkl[i] != null) sAtrMAP[12] = sAtrMAP[12] + 1;  // スキル修得数の計算
		}

		// 能力・スキル修得数の桁取り表示対応
		sStr32 = 0;
		// Finds the digit width of the largest of the thirteen values, from 1 to 3. The guards let
		// the width only grow. Zero and negative values do not raise it, and any value above 99
		// gives 3.
		for (short i = 0; i < 13; i++)  // 桁数の判別
		{
			if ((sAtrMAP[i] > 0) && (sStr32 <= 0)) sStr32 = 1;  // １桁
			if ((sAtrMAP[i] > 9) && (sStr32 <= 1)) sStr32 = 2;   // ２桁
			if ((sAtrMAP[i] > 99) && (sStr32 <= 2)) sStr32 = 3;  // ３桁
		}

		// Gui13MapSyut の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "修得数：" + sAtrMAP[0];    // 魔法修得数Gui01
		// The label is four characters, so a length of 5 means a one-digit value and 6 a two-digit
		// value. Half-width spaces right-align the value to the shared width; for example, width 3
		// and value 7 give "修得数：  7". The same rule is repeated for the other eleven labels.
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "修得数： " + sAtrMAP[0];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "修得数：  " + sAtrMAP[0];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "修得数： " + sAtrMAP[0];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui13MapSyut").guiText.text = gui01Wk;
		// BtmClM1 slots 0–4 mark the five learned-count categories. A slot is 1 when the count is
		// zero and 0 otherwise.
		if (sAtrMAP[0] == 0) BtmClM1[0] = 1;    // 魔法修得数 0 と同義
		if (sAtrMAP[0] != 0) BtmClM1[0] = 0;    // 魔法修得数 -以上 と同義

		// Gui14MapHatu の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "発動値：" + sAtrMAP[1];   // 魔法発動値Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "発動値： " + sAtrMAP[1];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "発動値：  " + sAtrMAP[1];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "発動値： " + sAtrMAP[1];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui14MapHatu").guiText.text = gui01Wk;

		// Gui15MapTeik の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "抵抗値：" + sAtrMAP[2];    // 魔法抵抗値Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "抵抗値： " + sAtrMAP[2];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "抵抗値：  " + sAtrMAP[2];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "抵抗値： " + sAtrMAP[2];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui15MapTeik").guiText.text = gui01Wk;

		// Gui16FaiSyut の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "修得数：" + sAtrMAP[3];    // 退魔魔法修得数Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "修得数： " + sAtrMAP[3];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "修得数：  " + sAtrMAP[3];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "修得数： " + sAtrMAP[3];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui16FaiSyut").guiText.text = gui01Wk;
		// Slot 1 follows the second category's learned count.
		if (sAtrMAP[3] == 0) BtmClM1[1] = 1;    // 退魔魔法修得数 0 と同義
		if (sAtrMAP[3] != 0) BtmClM1[1] = 0;    // 退魔魔法修得数 -以上 と同義

		// Gui17FaiHatu の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "発動値：" + sAtrMAP[4];    // 退魔魔法発動値Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "発動値： " + sAtrMAP[4];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "発動値：  " + sAtrMAP[4];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "発動値： " + sAtrMAP[4];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui17FaiHatu").guiText.text = gui01Wk;

		// Gui18FaiTeik の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "抵抗値：" + sAtrMAP[5];    // 退魔魔法抵抗値Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "抵抗値： " + sAtrMAP[5];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "抵抗値：  " + sAtrMAP[5];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "抵抗値： " + sAtrMAP[5];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui18FaiTeik").guiText.text = gui01Wk;

		// Gui19SppSyut の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "修得数：" + sAtrMAP[6];    // 牙狼魔法修得数Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "修得数： " + sAtrMAP[6];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "修得数：  " + sAtrMAP[6];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "修得数： " + sAtrMAP[6];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui19SppSyut").guiText.text = gui01Wk;
		// Slot 2 follows the third category's learned count.
		if (sAtrMAP[6] == 0) BtmClM1[2] = 1;    // 牙狼魔法修得数 0 と同義
		if (sAtrMAP[6] != 0) BtmClM1[2] = 0;    // 牙狼魔法修得数 -以上 と同義

		// Gui20SppHatu の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "発動値：" + sAtrMAP[7];    // 牙狼魔法発動値Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "発動値： " + sAtrMAP[7];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "発動値：  " + sAtrMAP[7];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "発動値： " + sAtrMAP[7];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui20SppHatu").guiText.text = gui01Wk;

		// Gui21SppTeik の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "抵抗値：" + sAtrMAP[8];    // 牙狼魔法抵抗値Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "抵抗値： " + sAtrMAP[8];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "抵抗値：  " + sAtrMAP[8];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "抵抗値： " + sAtrMAP[8];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui21SppTeik").guiText.text = gui01Wk;

		// Gui22MenSyut の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "修得数：" + sAtrMAP[9];    // 聖霊魔法修得数Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "修得数： " + sAtrMAP[9];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "修得数：  " + sAtrMAP[9];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "修得数： " + sAtrMAP[9];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui22MenSyut").guiText.text = gui01Wk;
		// Slot 3 follows the fourth category's learned count.
		if (sAtrMAP[9] == 0) BtmClM1[3] = 1;    // 聖霊魔法修得数 0 と同義
		if (sAtrMAP[9] != 0) BtmClM1[3] = 0;    // 聖霊魔法修得数 -以上 と同義

		// Gui23MenHatu の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "発動値：" + sAtrMAP[10];   // 聖霊魔法発動値Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "発動値： " + sAtrMAP[10];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "発動値：  " + sAtrMAP[10];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "発動値： " + sAtrMAP[10];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui23MenHatu").guiText.text = gui01Wk;

		// Gui24MenTeik の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "抵抗値：" + sAtrMAP[11];   // 聖霊魔法抵抗値Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "抵抗値： " + sAtrMAP[11];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "抵抗値：  " + sAtrMAP[11];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "抵抗値： " + sAtrMAP[11];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui24MenTeik").guiText.text = gui01Wk;

		// Gui25SkillSyut の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "修得数：" + sAtrMAP[12];   // その他魔法修得数Gui01
		if (gui01Wk.Length == 5 && sStr32 == 2) gui01Wk = "修得数： " + sAtrMAP[12];
		if (gui01Wk.Length == 5 && sStr32 == 3) gui01Wk = "修得数：  " + sAtrMAP[12];
		if (gui01Wk.Length == 6 && sStr32 == 3) gui01Wk = "修得数： " + sAtrMAP[12];
		gui01Wk = gui01Wk + "　　　　　　　";         // ﾊﾞｯﾌｧ
		GameObject.Find("Gui25SkillSyut").guiText.text = gui01Wk;
		// Slot 4 follows the skill count.
		if (sAtrMAP[12] == 0) BtmClM1[4] = 1;    // その他魔法修得数 0 と同義
		if (sAtrMAP[12] != 0) BtmClM1[4] = 0;    // その他魔法修得数 -以上 と同義

		// マイナス処理
		string sAtrMfg = "+";  // 品＋品を区別する用符号(半角なので品だけ退避)
		short sTempVal = 0;    // 品退避用
		short sMinuSW = 1;     // 桁数保存用

		// 能力値+装備品での数値増減桁数チェック
		// 十位の有無判定
		if (CDB.CDB01PC.Pow[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 筋力,十位あり
		if (CDB.CDB01PC.Pow[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 筋力,百位あり
		if (CDB.CDB01PC.Dex[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 器用さ,十位あり
		if (CDB.CDB01PC.Dex[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 器用さ,百位あり
		if (CDB.CDB01PC.Qui[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 素早さ,十位あり
		if (CDB.CDB01PC.Qui[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 素早さ,百位あり
		if (CDB.CDB01PC.Dur[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 耐久,十位あり
		if (CDB.CDB01PC.Dur[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 耐久,百位あり
		if (CDB.CDB01PC.Vit[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 生命,十位あり
		if (CDB.CDB01PC.Vit[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 生命,百位あり
		if (CDB.CDB01PC.Int[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 知力,十位あり
		if (CDB.CDB01PC.Int[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 知力,百位あり
		if (CDB.CDB01PC.Map[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 魔力,十位あり
		if (CDB.CDB01PC.Map[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 魔力,百位あり
		if (CDB.CDB01PC.Fai[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 信仰,十位あり
		if (CDB.CDB01PC.Fai[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 信仰,百位あり
		if (CDB.CDB01PC.Spp[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 精霊,十位あり
		if (CDB.CDB01PC.Spp[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 精霊,百位あり
		if (CDB.CDB01PC.Men[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 精神,十位あり
		if (CDB.CDB01PC.Men[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 精神,百位あり
		if (CDB.CDB01PC.Luc[PcNo] > 9 && sMinuSW <= 1) sMinuSW = 2;      // 幸運,十位あり
		if (CDB.CDB01PC.Luc[PcNo] > 99 && sMinuSW <= 2) sMinuSW = 3;     // 幸運,百位あり

		// sMinu becomes the widest digit count, from 1 to 3, among the eleven corrections, not
		// counting a minus sign. It pads the numbers inside the parentheses.
		short sMinu = 0;    // 品桁数カウント用

		// 品を検索しつつ変更
		for (short i = 0; i < 11; i++)
		{
			// Entries 0–10 are the corrections for strength, dexterity, quickness, endurance,
			// vitality, intelligence, magic, faith, spirit, mind and luck, in that order. Each
			// must parse as a short.
			sTempVal = short.Parse(sItemHou[i]); // 品を short 型で退避処理
			sQtyap = (short)sItemHou[i].Length;  // 品桁数割り出し

			if (sTempVal < 0)    // 品マイナス値の場合のみの処理
			{
				short sMinuTmp = 0;  // 品判別用一時退避処理
				if (i == 0) sMinuTmp = (short)(CDB.CDB01PC.Pow[PcNo] + sTempVal);
				if (i == 1) sMinuTmp = (short)(CDB.CDB01PC.Dex[PcNo] + sTempVal);
				if (i == 2) sMinuTmp = (short)(CDB.CDB01PC.Qui[PcNo] + sTempVal);
				if (i == 3) sMinuTmp = (short)(CDB.CDB01PC.Dur[PcNo] + sTempVal);
				if (i == 4) sMinuTmp = (short)(CDB.CDB01PC.Vit[PcNo] + sTempVal);
				if (i == 5) sMinuTmp = (short)(CDB.CDB01PC.Int[PcNo] + sTempVal);
				if (i == 6) sMinuTmp = (short)(CDB.CDB01PC.Map[PcNo] + sTempVal);
				if (i == 7) sMinuTmp = (short)(CDB.CDB01PC.Fai[PcNo] + sTempVal);
				if (i == 8) sMinuTmp = (short)(CDB.CDB01PC.Spp[PcNo] + sTempVal);
				if (i == 9) sMinuTmp = (short)(CDB.CDB01PC.Men[PcNo] + sTempVal);
				if (i == 10) sMinuTmp = (short)(CDB.CDB01PC.Luc[PcNo] + sTempVal);

				// When a negative correction would push the ability below zero, the correction is
				// replaced by 1 minus the base, so base plus correction is exactly 1. For example,
				// strength 5 with -8 becomes -4 and shows "5 (-4)". A sum of exactly 0 is left as
				// it is.
				if (sMinuTmp < 0)    // 能力値が 0 を下回る数値計算だった場合
				{
					// 能力値が 1 となるように品を再計算
					if (i == 0) sTempVal = (short)((CDB.CDB01PC.Pow[PcNo] - 1) * -1);
					if (i == 1) sTempVal = (short)((CDB.CDB01PC.Dex[PcNo] - 1) * -1);
					if (i == 2) sTempVal = (short)((CDB.CDB01PC.Qui[PcNo] - 1) * -1);
					if (i == 3) sTempVal = (short)((CDB.CDB01PC.Dur[PcNo] - 1) * -1);
					if (i == 4) sTempVal = (short)((CDB.CDB01PC.Vit[PcNo] - 1) * -1);
					if (i == 5) sTempVal = (short)((CDB.CDB01PC.Int[PcNo] - 1) * -1);
					if (i == 6) sTempVal = (short)((CDB.CDB01PC.Map[PcNo] - 1) * -1);
					if (i == 7) sTempVal = (short)((CDB.CDB01PC.Fai[PcNo] - 1) * -1);
					if (i == 8) sTempVal = (short)((CDB.CDB01PC.Spp[PcNo] - 1) * -1);
					if (i == 9) sTempVal = (short)((CDB.CDB01PC.Men[PcNo] - 1) * -1);
					if (i == 10) sTempVal = (short)((CDB.CDB01PC.Luc[PcNo] - 1) * -1);

					// 記録配列の数字更新
					sItemHou[i] = string.Empty + sTempVal;
				}
				// Drops the minus sign from the count, so "-12" counts as two digits.
				sQtyap = (short)(sItemHou[i].Length - 1);  // マイナスを除いた桁数を記録
			}

			// 表示桁数チェック
			if (sQtyap == 1 && sMinu <= 0) sMinu = 1;    // 品１桁
			if (sQtyap == 2 && sMinu <= 1) sMinu = 2;    // 品２桁
			if (sQtyap == 3 && sMinu <= 2) sMinu = 3;    // 品３桁
		}

		// 能力値のフォーマット用調整及び格納
		string sStDat = string.Empty;    // 表示文字格納用(能力値)

		// 筋力
		gui01Wk = string.Empty + CDB.CDB01PC.Pow[PcNo];   // 能力値のバッファ
		sStDat = "筋力　：" + CDB.CDB01PC.Pow[PcNo];     // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "筋力　： " + CDB.CDB01PC.Pow[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "筋力　：  " + CDB.CDB01PC.Pow[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "筋力　： " + CDB.CDB01PC.Pow[PcNo];
		sStDat1 = sItemHou[0];  // 品のバッファ(文字列)
		// A zero correction shows no parentheses. Otherwise the sign is chosen afresh for each
		// stat and the number is shown without its minus, padded after the sign to width sMinu.
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[0]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			// For example, with sMinu 2, a correction of -3 gives " (- 3)" and 15 gives " (+15)".
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui01Pow").guiText.text = gui01Wk;
		// Only strength and dexterity keep their formatted lines in class fields (wkPowSv,
		// wkDexSv).
		wkPowSv = gui01Wk;

		// 装備品情報格納処理
		if (short.Parse(sItemHou[0]) > 0) wkPowIS = "筋力：" + CDB.CDB01PC.Pow[PcNo] + " (+" + sItemHou[0] + ")";
		if (short.Parse(sItemHou[0]) == 0) wkPowIS = "筋力：" + CDB.CDB01PC.Pow[PcNo] + string.Empty;
		if (short.Parse(sItemHou[0]) < 0) wkPowIS = "筋力：" + CDB.CDB01PC.Pow[PcNo] + " (" + sItemHou[0] + ")";

		// 器用さ
		gui01Wk = string.Empty + CDB.CDB01PC.Dex[PcNo];   // 能力値のバッファ
		sStDat = "器用さ：" + CDB.CDB01PC.Dex[PcNo];    // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "器用さ： " + CDB.CDB01PC.Dex[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "器用さ：  " + CDB.CDB01PC.Dex[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "器用さ： " + CDB.CDB01PC.Dex[PcNo];
		sStDat1 = sItemHou[1];  // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[1]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui02Dex").guiText.text = gui01Wk;
		// Keeps the dexterity line, whose correction is the net, floored value from the combo
		// step.
		wkDexSv = gui01Wk;

		// 装備品情報格納処理
		if (short.Parse(sItemHou[1]) > 0) wkDexIS = "器用さ：" + CDB.CDB01PC.Dex[PcNo] + " (+" + sItemHou[1] + ")";
		if (short.Parse(sItemHou[1]) == 0) wkDexIS = "器用さ：" + CDB.CDB01PC.Dex[PcNo] + string.Empty;
		if (short.Parse(sItemHou[1]) < 0) wkDexIS = "器用さ：" + CDB.CDB01PC.Dex[PcNo] + " (" + sItemHou[1] + ")";

		// 素早さ
		gui01Wk = string.Empty + CDB.CDB01PC.Qui[PcNo];   // 能力値のバッファ
		sStDat = "素早さ：" + CDB.CDB01PC.Qui[PcNo];    // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "素早さ： " + CDB.CDB01PC.Qui[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "素早さ：  " + CDB.CDB01PC.Qui[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "素早さ： " + CDB.CDB01PC.Qui[PcNo];
		sStDat1 = sItemHou[2];  // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[2]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		// Quickness also shows its net, floored correction; from here on the lines are written
		// only to their labels.
		GameObject.Find("Gui03Qui").guiText.text = gui01Wk;

		// 耐久
		gui01Wk = string.Empty + CDB.CDB01PC.Dur[PcNo];   // 能力値のバッファ
		sStDat = "耐久力：" + CDB.CDB01PC.Dur[PcNo];    // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "耐久力： " + CDB.CDB01PC.Dur[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "耐久力：  " + CDB.CDB01PC.Dur[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "耐久力： " + CDB.CDB01PC.Dur[PcNo];
		sStDat1 = sItemHou[3];  // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[3]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui04Dur").guiText.text = gui01Wk;

		// 生命
		gui01Wk = string.Empty + CDB.CDB01PC.Vit[PcNo];   // 能力値のバッファ
		sStDat = "生命力：" + CDB.CDB01PC.Vit[PcNo];   // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "生命力： " + CDB.CDB01PC.Vit[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "生命力：  " + CDB.CDB01PC.Vit[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "生命力： " + CDB.CDB01PC.Vit[PcNo];
		sStDat1 = sItemHou[4];  // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[4]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui05Vit").guiText.text = gui01Wk;

		// 知力
		gui01Wk = string.Empty + CDB.CDB01PC.Int[PcNo];   // 能力値のバッファ
		sStDat = "知力　：" + CDB.CDB01PC.Int[PcNo];    // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "知力　： " + CDB.CDB01PC.Int[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "知力　：  " + CDB.CDB01PC.Int[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "知力　： " + CDB.CDB01PC.Int[PcNo];
		sStDat1 = sItemHou[5];  // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[5]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui06Int").guiText.text = gui01Wk;

		// 魔力
		gui01Wk = string.Empty + CDB.CDB01PC.Map[PcNo];   // 能力値のバッファ
		sStDat = "魔力　：" + CDB.CDB01PC.Map[PcNo];    // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "魔力　： " + CDB.CDB01PC.Map[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "魔力　：  " + CDB.CDB01PC.Map[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "魔力　： " + CDB.CDB01PC.Map[PcNo];
		sStDat1 = sItemHou[6];  // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[6]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui07Map").guiText.text = gui01Wk;

		// 信仰
		gui01Wk = string.Empty + CDB.CDB01PC.Fai[PcNo];   // 能力値のバッファ
		sStDat = "信仰心：" + CDB.CDB01PC.Fai[PcNo];    // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "信仰心： " + CDB.CDB01PC.Fai[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "信仰心：  " + CDB.CDB01PC.Fai[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "信仰心： " + CDB.CDB01PC.Fai[PcNo];
		sStDat1 = sItemHou[7];  // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[7]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui08Fai").guiText.text = gui01Wk;

		// 精霊
		gui01Wk = string.Empty + CDB.CDB01PC.Spp[PcNo];   // 能力値のバッファ
		sStDat = "精霊力：" + CDB.CDB01PC.Spp[PcNo];    // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "精霊力： " + CDB.CDB01PC.Spp[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "精霊力：  " + CDB.CDB01PC.Spp[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "精霊力： " + CDB.CDB01PC.Spp[PcNo];
		sStDat1 = sItemHou[8];  // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[8]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui09Spp").guiText.text = gui01Wk;

		// 精神
		gui01Wk = string.Empty + CDB.CDB01PC.Men[PcNo];   // 能力値のバッファ
		sStDat = "精神力：" + CDB.CDB01PC.Men[PcNo];    // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "精神力： " + CDB.CDB01PC.Men[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "精神力：  " + CDB.CDB01PC.Men[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "精神力： " + CDB.CDB01PC.Men[PcNo];
		sStDat1 = sItemHou[9];  // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[9]); // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                 // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1); // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;   // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui10Men").guiText.text = gui01Wk;

		// 幸運
		gui01Wk = string.Empty + CDB.CDB01PC.Luc[PcNo];   // 能力値のバッファ
		sStDat = "幸運　：" + CDB.CDB01PC.Luc[PcNo];    // 表示文字列格納用

		if (gui01Wk.Length == 1 && sMinuSW == 2) sStDat = "幸運　： " + CDB.CDB01PC.Luc[PcNo];
		if (gui01Wk.Length == 1 && sMinuSW == 3) sStDat = "幸運　：  " + CDB.CDB01PC.Luc[PcNo];
		if (gui01Wk.Length == 2 && sMinuSW == 3) sStDat = "幸運　： " + CDB.CDB01PC.Luc[PcNo];
		sStDat1 = sItemHou[10]; // 品のバッファ(文字列)
		if (sStDat1 == "0") sStDat2 = string.Empty;
		if (sStDat1 != "0")
		{
			sStr32 = short.Parse(sItemHou[10]);    // 品のバッファ(桁数、品ﾏｲﾅｽ対応)
			if (sStr32 >= 1) sAtrMfg = "+";    // プラス値のみ「＋」の符号を付加
			if (sStr32 <= -1)
			{
				sAtrMfg = "-";                     // マイナス値の場合は「－」の符号を付加
				sStr32 = (short)(sStr32 * -1);     // マイナスを除いた数値に再計算
				sStDat1 = string.Empty + sStr32;       // 格納用バッファに再格納
			}
			sStDat2 = " (" + sAtrMfg + sStr32 + ")"; // 装備品補正付きで表示
			if (sStDat1.Length == 1 && sMinu == 2) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
			if (sStDat1.Length == 1 && sMinu == 3) sStDat2 = " (" + sAtrMfg + "  " + sStr32 + ")";
			if (sStDat1.Length == 2 && sMinu == 3) sStDat2 = " (" + sAtrMfg + " " + sStr32 + ")";
		}
		gui01Wk = sStDat + sStDat2;
		GameObject.Find("Gui11Luc").guiText.text = gui01Wk;

		// optSW 0 calls ItemTextSet(1) and any positive value calls ItemTextSet(2). A negative
		// optSW calls neither.
		if (optSW == 0) ItemTextSet(1);
		if (optSW >= 1) ItemTextSet(2);

		// Gui01Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[26] == "0") gui01Wk = "マナ抵抗：変化なし";
		if (sItemHou[26] == "1") gui01Wk = "マナ抵抗：無効　　";
		if (sItemHou[26] == "2") gui01Wk = "マナ抵抗：弱い　　";
		if (sItemHou[26] == "3") gui01Wk = "マナ抵抗：強い　　";
		GameObject.Find("Gui01Resist").guiText.text = gui01Wk;

		// Gui02Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[27] == "0") gui01Wk = "　炎抵抗：変化なし";
		if (sItemHou[27] == "1") gui01Wk = "　炎抵抗：無効　　";
		if (sItemHou[27] == "2") gui01Wk = "　炎抵抗：弱い　　";
		if (sItemHou[27] == "3") gui01Wk = "　炎抵抗：強い　　";
		GameObject.Find("Gui02Resist").guiText.text = gui01Wk;

		// Gui03Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[28] == "0") gui01Wk = "　氷抵抗：変化なし";
		if (sItemHou[28] == "1") gui01Wk = "　氷抵抗：無効　　";
		if (sItemHou[28] == "2") gui01Wk = "　氷抵抗：弱い　　";
		if (sItemHou[28] == "3") gui01Wk = "　氷抵抗：強い　　";
		GameObject.Find("Gui03Resist").guiText.text = gui01Wk;

		// Gui04Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[29] == "0") gui01Wk = "　風抵抗：変化なし";
		if (sItemHou[29] == "1") gui01Wk = "　風抵抗：無効　　";
		if (sItemHou[29] == "2") gui01Wk = "　風抵抗：弱い　　";
		if (sItemHou[29] == "3") gui01Wk = "　風抵抗：強い　　";
		GameObject.Find("Gui04Resist").guiText.text = gui01Wk;

		// Gui05Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[30] == "0") gui01Wk = "　雷抵抗：変化なし";
		if (sItemHou[30] == "1") gui01Wk = "　雷抵抗：無効　　";
		if (sItemHou[30] == "2") gui01Wk = "　雷抵抗：弱い　　";
		if (sItemHou[30] == "3") gui01Wk = "　雷抵抗：強い　　";
		GameObject.Find("Gui05Resist").guiText.text = gui01Wk;

		// Gui06Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[31] == "0") gui01Wk = "　地抵抗：変化なし";
		if (sItemHou[31] == "1") gui01Wk = "　地抵抗：無効　　";
		if (sItemHou[31] == "2") gui01Wk = "　地抵抗：弱い　　";
		if (sItemHou[31] == "3") gui01Wk = "　地抵抗：強い　　";
		GameObject.Find("Gui06Resist").guiText.text = gui01Wk;

		// Gui07Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[32] == "0") gui01Wk = "　聖抵抗：変化なし";
		if (sItemHou[32] == "1") gui01Wk = "　聖抵抗：無効　　";
		if (sItemHou[32] == "2") gui01Wk = "　聖抵抗：弱い　　";
		if (sItemHou[32] == "3") gui01Wk = "　聖抵抗：強い　　";
		GameObject.Find("Gui07Resist").guiText.text = gui01Wk;

		// Gui08Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[33] == "0") gui01Wk = "　闇抵抗：変化なし";
		if (sItemHou[33] == "1") gui01Wk = "　闇抵抗：無効　　";
		if (sItemHou[33] == "2") gui01Wk = "　闇抵抗：弱い　　";
		if (sItemHou[33] == "3") gui01Wk = "　闇抵抗：強い　　";
		GameObject.Find("Gui08Resist").guiText.text = gui01Wk;

		// Gui09Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[34] == "0") gui01Wk = "昏睡抵抗：変化なし";
		if (sItemHou[34] == "1") gui01Wk = "昏睡抵抗：無効　　";
		GameObject.Find("Gui09Resist").guiText.text = gui01Wk;

		// Gui10Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[35] == "0") gui01Wk = "沈黙抵抗：変化なし";
		if (sItemHou[35] == "1") gui01Wk = "沈黙抵抗：無効　　";
		GameObject.Find("Gui10Resist").guiText.text = gui01Wk;

		// Gui11Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[36] == "0") gui01Wk = "恐怖抵抗：変化なし";
		if (sItemHou[36] == "1") gui01Wk = "恐怖抵抗：無効　　";
		GameObject.Find("Gui11Resist").guiText.text = gui01Wk;

		// Gui12Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[37] == "0") gui01Wk = "猛毒抵抗：変化なし";
		if (sItemHou[37] == "1") gui01Wk = "猛毒抵抗：無効　　";
		GameObject.Find("Gui12Resist").guiText.text = gui01Wk;

		// Gui13Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[38] == "0") gui01Wk = "麻痺抵抗：変化なし";
		if (sItemHou[38] == "1") gui01Wk = "麻痺抵抗：無効　　";
		GameObject.Find("Gui13Resist").guiText.text = gui01Wk;

		// Gui14Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[39] == "0") gui01Wk = "石化抵抗：変化なし";
		if (sItemHou[39] == "1") gui01Wk = "石化抵抗：無効　　";
		GameObject.Find("Gui14Resist").guiText.text = gui01Wk;

		// Gui15Resist の生成  
		// ｽﾃｰﾀｽ一覧表示用
		if (sItemHou[40] == "0") gui01Wk = "即死抵抗：変化なし";
		if (sItemHou[40] == "1") gui01Wk = "即死抵抗：無効　　";
		GameObject.Find("Gui15Resist").guiText.text = gui01Wk;

		// Gui16Status の生成  
		// ｽﾃｰﾀｽ一覧表示用
		gui01Wk = "なし";  // 状態文字
		// Uses the same override order as the earlier condition label, but with "なし" as the
		// default and a nine-character cut.
		if (CDB.CDB01PC.Jty01[PcNo] > 0) gui01Wk = "昏睡";     // 状態異常：昏睡
		if (CDB.CDB01PC.Jty02[PcNo] > 0) gui01Wk = "呪封";     // 状態異常：沈黙
		if (CDB.CDB01PC.Jty03[PcNo] > 0) gui01Wk = "恐怖";     // 状態異常：恐怖
		if (CDB.CDB01PC.Jty04[PcNo] > 0) gui01Wk = "猛毒";     // 状態異常：猛毒
		if (CDB.CDB01PC.Jty05[PcNo] > 0) gui01Wk = "麻痺";     // 状態異常：麻痺
		if (CDB.CDB01PC.Jty06[PcNo] > 0) gui01Wk = "石化";     // 状態異常：石化
		if (CDB.CDB01PC.Jty07[PcNo] > 0) gui01Wk = "死亡";     // 状態異常：死亡
		if (CDB.CDB01PC.Jty08[PcNo] > 0) gui01Wk = "灰化";     // 状態異常：灰化
		if (CDB.CDB01PC.Jty09[PcNo] > 0) gui01Wk = "消失";     // 状態異常：消失
		gui01Wk = "状態異常：" + gui01Wk + "　　　　";  // バッファ
		// "状態異常：" is five characters; a two-character condition plus padding is cut back to
		// exactly nine.
		gui01Wk = gui01Wk.Substring(0, 9);    // 必要な文字列9文字を無条件で抜き出し
		GameObject.Find("Gui16Status").guiText.text = gui01Wk;

		// 各ステータス解説文章の表示制御処理呼び出し
		GameObject.Find("Script_Assist").SendMessage("FrameColorChk");

		// Gui17StAvoid の生成  
		// ｽﾃｰﾀｽ一覧表示用
		sStr32 = (short)(CDB.CDB01PC.Dur[PcNo] + short.Parse(sItemHou[3]));  // 耐久＋耐久補正
		// FrameColorChk is sent to Script_Assist just before this, after the resistance and
		// condition labels are filled. Unity's SendMessage invokes that method on the object's
		// components.
		sHosei1 = (short)(CDB.CDB01PC.Vit[PcNo] + short.Parse(sItemHou[4])); // 生命＋生命補正
		// The average of endurance and vitality, each with its correction, divided by 2 with
		// integer division. For example, endurance 14+2 and vitality 10+0 give 13. Correction
		// indexes 3 and 4 here include any floor applied above.
		sStr32 = (short)((sStr32 + sHosei1) / 2); // 状態回避値の計算
		gui01Wk = "状態回避：" + sStr32 + "　　　　";
		// The five-character label plus value and four spaces is cut to nine, so values of up to
		// four characters are kept.
		gui01Wk = gui01Wk.Substring(0, 9);
		GameObject.Find("Gui17StAvoid").guiText.text = gui01Wk;

		// 装備品補正数値の転記
		if (optSW > 0)   // 現在ステータス以外での処理
		{
			// optSW 1 writes slot 0 and 2 writes slot 1. Each Sb* array must have at least optSW
			// elements. optSW 0 stores nothing.
			int hokan = optSW - 1;
			SbCmb1[hokan] = sSudeCb1;  // 作業用に計算後の補正値格納
			SbCmb2[hokan] = sSudeCb2;  // 作業用に計算後の補正値格納
			SbHr[hokan] = sMgtHt;     // 作業用に計算後の補正値格納
			SbDmg1[hokan] = sDmg1;    // 作業用に計算後の補正値格納
			SbDmg2[hokan] = sDmg2;    // 作業用に計算後の補正値格納
			// SbAr receives the avoidance value and SbAv receives the armor value, matching the
			// order of the sAvoidRt and sArmor locals.
			SbAr[hokan] = sAvoidRt;   // 作業用に計算後の補正値格納
			SbAv[hokan] = sArmor;    // 作業用に計算後の補正値格納
		}
	}
}
