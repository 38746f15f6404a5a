/*
 * Resolves treasure-chest events for the current party: trap effects, spells cast at a chest, and
 * skills that fire around it. The code works on the shared static tables in CDB and UDB and the
 * CDB.CDB50ETC.SW switches. Each entry method takes a comma-separated string or an ID and finds
 * the party row by looking up SW[3] in CDB05Syozoku.PTID. It then walks the six slot columns PC01
 * to PC06 and finds each member's row in CDB01PC by ID. Results go to named text objects (WinMsg,
 * ErrText, SklMsg rows) and to sound objects through SendMessage, and outcome flags and echoed
 * state are left in UDB.wkArea. TrePtTaiUpdate runs after traps that can set Jty05 to Jty07 so
 * afflicted members move behind the others, and SklInTreasureMain calls SklInTreasureSet first to
 * reset its text rows.
 */
using UnityEngine;

public class  CTreasure1 : MonoBehaviour{
	//テキスト位置
	private Vector2 TrapPs0=new Vector2(610,460);
	/// <summary>
	/// Anchors for the trap window. TrapPs0 to TrapPs2 place the title, first and second lines
	/// (WinMsg, WinMsg1, WinMsg2). TrapPs3 re-anchors WinMsg2 when a party-wide trap writes a list
	/// of names there.
	/// </summary>
	private Vector2 TrapPs1=new Vector2(610,420);
	private Vector2 TrapPs2=new Vector2(610,350);
	private Vector2 TrapPs3=new Vector2(610,380);
	/// <summary>
	/// MgcMsg anchors ErrText for spell results. Mgc1Ps to Mgc4Ps place the four magic-menu rows 80
	/// units apart, the same step as the Cursor300 rows in TreMagicDisp.
	/// </summary>
	private Vector2 MgcMsg=new Vector2(480,385);
	private Vector2 Mgc1Ps=new Vector2(615,442);
	private Vector2 Mgc2Ps=new Vector2(615,362);
	private Vector2 Mgc3Ps=new Vector2(615,282);
	private Vector2 Mgc4Ps=new Vector2(615,202);
	/// <summary>
	/// Skl1Ps to Skl9Ps stack SklMsg01 to SklMsg09 25 units apart. Row 1 takes the skill header and
	/// rows 2 to 9 take one result line each.
	/// </summary>
	private Vector2 Skl1Ps=new Vector2(610,470);
	private Vector2 Skl2Ps=new Vector2(610,445);
	private Vector2 Skl3Ps=new Vector2(610,420);
	private Vector2 Skl4Ps=new Vector2(610,395);
	private Vector2 Skl5Ps=new Vector2(610,370);
	private Vector2 Skl6Ps=new Vector2(610,345);
	private Vector2 Skl7Ps=new Vector2(610,320);
	private Vector2 Skl8Ps=new Vector2(610,295);
	private Vector2 Skl9Ps=new Vector2(610,270);
	//メッセージ
	private string MP00Msg="\u3000\u3000\u3000\u3000 ＊ＭＰが足りません＊ \u3000\u3000\u3000\u3000" + '\n';
	private string SuccMsg="\u3000\u3000 ＊魔法は正しく発動しました＊ \u3000\u3000";
	/// <summary>
	/// FailMsg ends with two newlines so the MP summary appended after it starts after a blank
	/// line. SuccMsg has none because MgcInTreasureMain adds its own breaks around it.
	/// </summary>
	private string FailMsg="\u3000＊魔法は正しく発動しませんでした＊\u3000" + '\n' + '\n';
	//************************************************
	//	宝箱罠発生メイン
	//************************************************
	private void  TreTrapMainProc( string  wSndMsg ){
		//トラップ発生
		string[] wArg;wArg = wSndMsg.Split( new char[] { ',' } );
		string wStr=string.Empty;
		short wTrgID=0;
		// SW[3] is the current party ID. The party loops skip an empty slot (member ID 0)
		// before any member is touched.
		short wCSW3=CDB.CDB50ETC.SW[3];
		short wIdx=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wCSW3);
		short wPC=short.Parse(wArg[0]);
		short wPCID=0;			//ＰＣ
		short wPCIdx=-1;			//ＰＣ
		short wSei=0;		//性格
		short wDmg=0;
		short wTrapID=short.Parse(wArg[1]);
		short wLevelT=short.Parse(wArg[2]);
		float wSeiHos=1.0f;
		//テキストの初期化
		GameObject.Find("WinMsg").guiText.anchor=TextAnchor.UpperCenter;
		GameObject.Find("WinMsg1").guiText.anchor=TextAnchor.UpperCenter;
		GameObject.Find("WinMsg2").guiText.anchor=TextAnchor.UpperCenter;
		GameObject.Find("WinMsg"	).guiText.text=string.Empty;
		GameObject.Find("WinMsg1"	).guiText.text=string.Empty;
		GameObject.Find("WinMsg2"	).guiText.text=string.Empty;
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg"),	TrapPs0);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg1"),TrapPs1);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs2);
		//罠の分岐
		if( wTrapID == 1)		wTrgID=1;
		if( wTrapID == 2)		wTrgID=1;
		if( wTrapID == 3)		wTrgID=1;
		if( wTrapID == 4)		wTrgID=2;
		if( wTrapID == 5)		wTrgID=2;
		if( wTrapID == 6)		wTrgID=2;
		if( wTrapID == 7)		wTrgID=1;
		if( wTrapID >= 8)		wTrgID=2;
		// The slot from wArg[0] is resolved to a PC ID even for party-wide traps; their loops then
		// overwrite wPCID, wPCIdx, wSei and wSeiHos per member.
		if( wPC == 0)		wPCID=CDB.CDB05Syozoku.PC01[wIdx];
		if( wPC == 1)		wPCID=CDB.CDB05Syozoku.PC02[wIdx];
		if( wPC == 2)		wPCID=CDB.CDB05Syozoku.PC03[wIdx];
		if( wPC == 3)		wPCID=CDB.CDB05Syozoku.PC04[wIdx];
		if( wPC == 4)		wPCID=CDB.CDB05Syozoku.PC05[wIdx];
		if( wPC == 5)		wPCID=CDB.CDB05Syozoku.PC06[wIdx];
		wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
		wSei=CDB.CDB01PC.Seikak[wPCIdx];
		//性格ＨＯＳＥＩ
		if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
			if( wSei == 1 )	wSeiHos=1.1f;
		}
		if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
			if( wSei >= 2 )	wSeiHos=1.1f;
		}
		//★罠１　単体
		if( wTrgID == 1)		{
			// wStPM and wClsH are read by fixed position throughout this class: fields 3, 4, 9,
			// 10, 36, 37, 38, 40 and 50 of wStPM and field 1 of wClsH. The order of the strings
			// built by CKansu must therefore stay fixed.
			string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
			string[] wClsH;wClsH = CKansu.SzkClsHosei( wPCID ).Split( new char[] {','});
			short wDur=(short)(CDB.CDB01PC.Dur[wPCIdx]*wSeiHos);
			short wVit=(short)(CDB.CDB01PC.Vit[wPCIdx]*wSeiHos);
			// Dur divided by wClsH[1] (integer division), plus wStPM[50] and Jad15. Example: Dur
			// 16, class field 4, field 50 = 2, Jad15 = 1 gives 4+2+1 = 7. A class field of 0
			// throws DivideByZeroException.
			short wSpd=(short)(wDur/short.Parse(wClsH[1]) + short.Parse(wStPM[50]) + CDB.CDB01PC.Jad15[wPCIdx]);
			if( wTrapID == 1 )	{
				// Damage is level + CreDice(2,10) - wSpd + CreDice(1,6). With level 5, rolls 11
				// and 3, and wSpd 7, that is 5+11-7+3 = 12. A result of 0 or below is raised to 1,
				// so this trap always costs at least 1 HP.
				wDmg=(short)(wLevelT+CRan.CreDice(2,10)-wSpd+CRan.CreDice(1,6));
				if( wDmg <= 0 )	wDmg=1;
				// HP is floored at 0, and a member at 0 gets Jty07. Both the WinMsg2 death line
				// below and TrePtTaiUpdate read that flag.
				CDB.CDB01PC.NowHP[wPCIdx] = (short)(CDB.CDB01PC.NowHP[wPCIdx] - wDmg);
				if( CDB.CDB01PC.NowHP[wPCIdx] <= 0)	CDB.CDB01PC.NowHP[wPCIdx] = 0;

				if( CDB.CDB01PC.NowHP[wPCIdx] <= 0 )	CDB.CDB01PC.Jty07[wPCIdx] = 1;
				//メッセージ
				wStr  = CDB.CDB01PC.Name[wPCIdx] + "は";
				wStr += wDmg + "のダメージを受けた";
				//長い場合は改行
				if( wStr.Length >= 20 )	{
					wStr = string.Empty;
					wStr = wStr + CDB.CDB01PC.Name[wPCIdx] + "は" + '\n';
					wStr = wStr + wDmg + "のダメージを受けた" + '\n';
				}
				// The title shows the trap's name from CKansu.HojoMeisyo with category 13 and the
				// trap ID; every branch builds its title this way.
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				GameObject.Find("WinMsg1").guiText.text = wStr;
				GameObject.Find("WinMsg1").guiText.lineSpacing=0.75f;
				if( CDB.CDB01PC.Jty07[wPCIdx] >= 1 )	GameObject.Find("WinMsg2").guiText.text = CDB.CDB01PC.Name[wPCIdx] + "は死亡した";
				GameObject.Find("Script_TreSE").SendMessage("SETre02Play");
				//ＰＴ体調更新
				TrePtTaiUpdate();
			}
			// Trap 2 is a resistance check that can set Jty04, with wStPM[37] choosing how the
			// member's threshold is scaled.
			if( wTrapID == 2 )	{
				short wDir=short.Parse(wStPM[37]);
				short wJad=0;
				short wRan=CRan.CreRan(1,2);
				// The threshold starts as Dur + Vit (both after the bonus) plus wStPM fields 3 and
				// 4. Example: 16 + 12 + 2 + 1 = 31.
				wJad = (short)( wJad + wDur + short.Parse( wStPM[3] ) );
				wJad = (short)( wJad + wVit + short.Parse( wStPM[4] ) );
				//抵抗係数
				if( wDir == 0 )	wJad=(short)(wJad/2.0f+CRan.CreDiceZoro(2,8));
				if( wDir == 2 )	wJad=(short)(wJad/3.0f+CRan.CreDiceZoro(2,8));
				if( wDir == 3 )	wJad=(short)(wJad/1.5f+CRan.CreDiceZoro(2,8));
				if( wDir == 4 )	wJad=(short)(wJad*2.0f+CRan.CreDiceZoro(2,8));
				if( wDir == 1 )	wJad=9999;
				// The trap adds CreDiceZoro(2,10) to its level and hits when the result is at
				// least wJad. Example: level 12 with roll 10 gives 22, which meets a threshold of
				// 22.
				wLevelT=(short)(wLevelT+CRan.CreDiceZoro(2,10));
				//命中処理
				if( wLevelT>=wJad )	CDB.CDB01PC.Jty04[wPCIdx]=1;
				//メッセージ
				if( wRan == 1 )	wStr=CDB.CDB01PC.Name[wPCIdx] + "に小さな針が飛んで来た";
				if( wRan == 2 )	wStr=CDB.CDB01PC.Name[wPCIdx] + "は指先に痛みを感じた";
				GameObject.Find("WinMsg1").guiText.lineSpacing=0.75f;
				GameObject.Find("WinMsg1").guiText.text = wStr;
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				// The outcome line reads the flag after the roll, so a member whose Jty04 was
				// already set is reported as affected even when this roll missed.
				if( CDB.CDB01PC.Jty04[wPCIdx] >= 1 )	GameObject.Find("WinMsg2").guiText.text = CDB.CDB01PC.Name[wPCIdx] + "は猛毒に蝕まれた";
				if( CDB.CDB01PC.Jty04[wPCIdx] <= 0 )	GameObject.Find("WinMsg2").guiText.text = CDB.CDB01PC.Name[wPCIdx] + "は無事だった";
				GameObject.Find("Script_TreSE").SendMessage("SETre02Play");
			}
			// Trap 3 repeats trap 2's check with wStPM[38] as the mode and Jty05 as the flag, then
			// reorders the party.
			if( wTrapID == 3 )	{
				short wDir=short.Parse(wStPM[38]);
				short wJad=0;
				short wRan=CRan.CreRan(1,2);
				wJad = (short)( wJad + wDur + short.Parse( wStPM[3] ) );
				wJad = (short)( wJad + wVit + short.Parse( wStPM[4] ) );
				//抵抗係数
				if( wDir == 0 )	wJad=(short)(wJad/2.0f+CRan.CreDiceZoro(2,8));
				if( wDir == 2 )	wJad=(short)(wJad/3.0f+CRan.CreDiceZoro(2,8));
				if( wDir == 3 )	wJad=(short)(wJad/1.5f+CRan.CreDiceZoro(2,8));
				if( wDir == 4 )	wJad=(short)(wJad*2.0f+CRan.CreDiceZoro(2,8));
				if( wDir == 1 )	wJad=9999;
				wLevelT=(short)(wLevelT+CRan.CreDiceZoro(2,10));
				//命中処理
				if( wLevelT>=wJad )	CDB.CDB01PC.Jty05[wPCIdx]=1;
				//メッセージ
				if( wRan == 1 )	wStr=CDB.CDB01PC.Name[wPCIdx] + "に小さな針が飛んで来た";
				if( wRan == 2 )	wStr=CDB.CDB01PC.Name[wPCIdx] + "は指先に痛みを感じた";
				GameObject.Find("WinMsg1").guiText.lineSpacing=0.75f;
				GameObject.Find("WinMsg1").guiText.text = wStr;
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				if( CDB.CDB01PC.Jty05[wPCIdx] >= 1 )	GameObject.Find("WinMsg2").guiText.text = CDB.CDB01PC.Name[wPCIdx] + "は麻痺した";
				if( CDB.CDB01PC.Jty05[wPCIdx] <= 0 )	GameObject.Find("WinMsg2").guiText.text = CDB.CDB01PC.Name[wPCIdx] + "は無事だった";
				GameObject.Find("Script_TreSE").SendMessage("SETre02Play");
				//ＰＴ体調更新
				TrePtTaiUpdate();
			}
			// Trap 7 uses wStPM[40] as the mode and sets Jty07 directly on a hit without touching
			// HP. It plays SETre05Play instead of SETre02Play.
			if( wTrapID == 7 )	{
				short wDir=short.Parse(wStPM[40]);
				short wJad=0;
				short wRan=CRan.CreRan(1,2);
				wJad = (short)( wJad + wDur + short.Parse( wStPM[3] ) );
				wJad = (short)( wJad + wVit + short.Parse( wStPM[4] ) );
				//抵抗係数
				if( wDir == 0 )	wJad=(short)(wJad/2.0f+CRan.CreDiceZoro(2,8));
				if( wDir == 2 )	wJad=(short)(wJad/3.0f+CRan.CreDiceZoro(2,8));
				if( wDir == 3 )	wJad=(short)(wJad/1.5f+CRan.CreDiceZoro(2,8));
				if( wDir == 4 )	wJad=(short)(wJad*2.0f+CRan.CreDiceZoro(2,8));
				if( wDir == 1 )	wJad=9999;
				wLevelT=(short)(wLevelT+CRan.CreDiceZoro(2,10));
				//命中処理
				if( wLevelT>=wJad )	CDB.CDB01PC.Jty07[wPCIdx]=1;
				//メッセージ
				if( wRan == 1 )	wStr=CDB.CDB01PC.Name[wPCIdx] + "は冷気を首に感じた";
				if( wRan == 2 )	wStr="死神の鎌が" + CDB.CDB01PC.Name[wPCIdx] + "を襲う";
				GameObject.Find("WinMsg1").guiText.lineSpacing=0.75f;
				GameObject.Find("WinMsg1").guiText.text = wStr;
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				if( CDB.CDB01PC.Jty07[wPCIdx] >= 1 )	GameObject.Find("WinMsg2").guiText.text = CDB.CDB01PC.Name[wPCIdx] + "は死亡した";
				if( CDB.CDB01PC.Jty07[wPCIdx] <= 0 )	GameObject.Find("WinMsg2").guiText.text = CDB.CDB01PC.Name[wPCIdx] + "は無事だった";
				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");
				//ＰＴ体調更新
				TrePtTaiUpdate();
			}
		}
		//★罠２　全体
		if( wTrgID == 2)		{
			//全体攻撃が単体で成立してはならない
			if( wTrapID >= 4 && wTrapID <= 6 )	{
				// Party traps that list names move WinMsg2 to TrapPs3 and tighten its line
				// spacing, since up to six name lines may be written there.
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				//メッセージ
				GameObject.Find("WinMsg2").guiText.lineSpacing=0.8f;
				// wPtNm collects the names of affected members joined by commas. It is split and
				// counted after the loop to build one line per name.
				string wPtNm=string.Empty;
				//毒属性
				if( wTrapID <= 5 )	wLevelT=(short)(wLevelT+CRan.CreDiceZoro(2,10));
				// The level roll is made once before the loop, so every member faces the same
				// attack value: CreDiceZoro(2,10) for traps 4 and 5, CreDice(3,10) for trap 6.
				if( wTrapID >= 6 )	wLevelT=(short)(wLevelT+CRan.CreDice(3,10));
				//Ｌｏｏｐ
				for( short ii=0;ii<6;ii++ ){
					if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
					if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
					if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
					if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
					if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
					if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
					if( wPCID > 0 )	{
						// wSeiHos is reset to 1.0 before the bonus check so that one member's
						// bonus never carries over to the next member.
						wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
						wSei=CDB.CDB01PC.Seikak[wPCIdx];
						wSeiHos=1.0f;
						//性格ＨＯＳＥＩ
						if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
							if( wSei == 1 )	wSeiHos=1.1f;
						}
						if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
							if( wSei >= 2 )	wSeiHos=1.1f;
						}
						string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
						string[] wClsH;wClsH = CKansu.SzkClsHosei( wPCID ).Split( new char[] {','});
						short wDur=(short)(CDB.CDB01PC.Dur[wPCIdx]*wSeiHos);
						short wVit=(short)(CDB.CDB01PC.Vit[wPCIdx]*wSeiHos);
						//防御力
						short wDef=0;
						//命中
						short wJad15=0;
						short wJad16=0;
						// wDef is built like wSpd in the single-target branch (Dur / class field 1
						// + field 50 + Jad15) and is used only by trap 6.
						wDef=(short)(wDef+(wDur/short.Parse(wClsH[1]) + short.Parse(wStPM[50])));
						wDef+=CDB.CDB01PC.Jad15[wPCIdx];
						// wJad15 and wJad16 start from the same total and differ only in the mode
						// field: 37 for the Jty04 check and 38 for the Jty05 check. Each is scaled
						// by the same rules as the single-target traps.
						wJad15=(short)(wJad15+(wDur+wVit));
						wJad15=(short)(wJad15+(short.Parse(wStPM[3])+short.Parse(wStPM[4])));
						wJad16=(short)(wJad16+(wDur+wVit));
						wJad16=(short)(wJad16+(short.Parse(wStPM[3])+short.Parse(wStPM[4])));
						short wDir15=short.Parse(wStPM[37]);
						//毒抵抗係数
						if( wDir15 == 0 )	wJad15=(short)(wJad15/2.0f+CRan.CreDiceZoro(2,8));
						if( wDir15 == 2 )	wJad15=(short)(wJad15/3.0f+CRan.CreDiceZoro(2,8));
						if( wDir15 == 3 )	wJad15=(short)(wJad15/1.5f+CRan.CreDiceZoro(2,8));
						if( wDir15 == 4 )	wJad15=(short)(wJad15*2.0f+CRan.CreDiceZoro(2,8));
						if( wDir15 == 1 )	wJad15=9999;
						short wDir16=short.Parse(wStPM[38]);
						//麻痺抵抗係数
						if( wDir16 == 0 )	wJad16=(short)(wJad16/2.0f+CRan.CreDiceZoro(2,8));
						if( wDir16 == 2 )	wJad16=(short)(wJad16/3.0f+CRan.CreDiceZoro(2,8));
						if( wDir16 == 3 )	wJad16=(short)(wJad16/1.5f+CRan.CreDiceZoro(2,8));
						if( wDir16 == 4 )	wJad16=(short)(wJad16*2.0f+CRan.CreDiceZoro(2,8));
						if( wDir16 == 1 )	wJad16=9999;

						//[毒ガス]
						if( wTrapID == 4)	{
							//事前チェック
							if( CDB.CDB01PC.Jty05[wPCIdx] >= 1)	continue;
							// A member already carrying any checked flag is skipped before the
							// comparison and is never listed. Trap 4 also skips on Jty05, while
							// trap 5 skips only from Jty06 up.
							if( CDB.CDB01PC.Jty06[wPCIdx] >= 1)	continue;
							if( CDB.CDB01PC.Jty07[wPCIdx] >= 1)	continue;
							if( CDB.CDB01PC.Jty08[wPCIdx] >= 1)	continue;
							if( CDB.CDB01PC.Jty09[wPCIdx] >= 1)	continue;
							//ダメージ計算
							if( wLevelT >= wJad15 )		{
								// A hit sets the flag to 1 and appends the name, with a comma
								// placed only between names.
								CDB.CDB01PC.Jty04[wPCIdx]=1;
								if( wPtNm != string.Empty )	wPtNm+=",";
								wPtNm+=CDB.CDB01PC.Name[wPCIdx];
							}
						}
						//[麻痺ガス]
						if( wTrapID == 5)	{
							//事前チェック
							if( CDB.CDB01PC.Jty06[wPCIdx] >= 1)	continue;
							if( CDB.CDB01PC.Jty07[wPCIdx] >= 1)	continue;
							if( CDB.CDB01PC.Jty08[wPCIdx] >= 1)	continue;
							if( CDB.CDB01PC.Jty09[wPCIdx] >= 1)	continue;
							//ダメージ計算
							if( wLevelT >= wJad16 )		{
								CDB.CDB01PC.Jty05[wPCIdx]=1;
								if( wPtNm != string.Empty )	wPtNm+=",";
								wPtNm+=CDB.CDB01PC.Name[wPCIdx];
							}
						}
						//[爆弾]
						if( wTrapID == 6)	{
							//事前チェック
							if( CDB.CDB01PC.Jty07[wPCIdx] >= 1)	continue;
							if( CDB.CDB01PC.Jty08[wPCIdx] >= 1)	continue;
							if( CDB.CDB01PC.Jty09[wPCIdx] >= 1)	continue;
							// Trap 6 damage is level + CreDice(3,10) - wDef + CreRan(1,10), and
							// the level already holds its own CreDice(3,10) from before the loop.
							// Example: level 40, rolls 15 and 4, wDef 9 gives 40+15-9+4 = 50; 0 or
							// less becomes 1.
							wDmg = (short)(wLevelT+CRan.CreDice(3,10)-wDef+CRan.CreRan(1,10));
							if( wDmg <= 0 )	wDmg=1;
							CDB.CDB01PC.NowHP[wPCIdx] = (short)(CDB.CDB01PC.NowHP[wPCIdx] - wDmg);
							if( CDB.CDB01PC.NowHP[wPCIdx] <= 0)	CDB.CDB01PC.NowHP[wPCIdx] = 0;

							if( CDB.CDB01PC.NowHP[wPCIdx] <= 0 )	CDB.CDB01PC.Jty07[wPCIdx] = 1;
							// Only members left with Jty07 set are named, so members who survive
							// the blast are not listed.
							if( CDB.CDB01PC.Jty07[wPCIdx] >= 1)		{
								if( wPtNm != string.Empty )	wPtNm+=",";
								wPtNm+=CDB.CDB01PC.Name[wPCIdx];
							}
						}
					}
				}	//Ｌｏｏｐ
				//配列で分割
				string[] wStrΑ;wStrΑ=wPtNm.Split( new char[] {','});
				string wMSG=string.Empty;
				string wMSG2=string.Empty;
				short wCNT=0;
				//感染人数確認
				for( short ii=(short)wStrΑ.Length,i=0;i<ii;i++)	{
					// Splitting an empty wPtNm yields one empty string, so counting non-empty
					// entries instead of using Length is what makes wCNT 0 when nobody was hit.
					// One name gives Length 1 and wCNT 1.
					if( wStrΑ[i] != string.Empty )	wCNT++;
				}
				//メッセージ
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				//メッセージ
				if( wTrapID <= 5 )	GameObject.Find("WinMsg1").guiText.text = "ガスが噴出した！";//【毒ガス】
				if( wTrapID == 6 )	GameObject.Find("WinMsg1").guiText.text = "爆弾が破裂した！";//【爆弾】
				if( wTrapID == 4 )	wMSG2 = "は猛毒に蝕まれた";
				if( wTrapID == 5 )	wMSG2 = "は麻痺した";
				if( wTrapID == 6 )	wMSG2 = "は死亡した";
				// With no names, the line names the party from PTName, and trap 6 has its own
				// wording. Otherwise wMSG starts empty and gets one line per name, joined by
				// newlines.
				if( wCNT == 0 && wTrapID <= 5 )	wMSG = CDB.CDB05Syozoku.PTName[wIdx] + "は無事だった";
				if( wCNT == 0 && wTrapID == 6 )	wMSG = CDB.CDB05Syozoku.PTName[wIdx] + "は死者を出さなかった";
				if( wCNT >= 1 )	wMSG		 = wMSG + wStrΑ[0] + wMSG2;
				if( wCNT >= 2 )	wMSG		 = wMSG + '\n'+wStrΑ[1] + wMSG2;
				if( wCNT >= 3 )	wMSG		 = wMSG + '\n'+wStrΑ[2] + wMSG2;
				if( wCNT >= 4 )	wMSG		 = wMSG + '\n'+wStrΑ[3] + wMSG2;
				if( wCNT >= 5 )	wMSG		 = wMSG + '\n'+wStrΑ[4] + wMSG2;
				if( wCNT >= 6 )	wMSG		 = wMSG + '\n'+wStrΑ[5] + wMSG2;
				GameObject.Find("WinMsg2").guiText.text = wMSG;

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				if( wTrapID <= 5 )	GameObject.Find("Script_TreSE").SendMessage("SETre04Play");//【毒ガス】
				// Traps 4 and 5 share SETre04Play and trap 6 plays SETre03Play. TrePtTaiUpdate
				// then moves newly flagged members behind the rest.
				if( wTrapID == 6 )	GameObject.Find("Script_TreSE").SendMessage("SETre03Play");//【爆弾】
				//ＰＴ体調更新
				TrePtTaiUpdate();
			}
			//[ガス]
			if( wTrapID >= 8 && wTrapID <= 11 )	{
				// Traps 8 to 11 are class-filtered: they can set Jty05 only on members whose ClsCD
				// appears in that trap ID's list.
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				//メッセージ
				GameObject.Find("WinMsg2").guiText.lineSpacing=0.8f;
				string wPtNm=string.Empty;
				// CreDice(4,10) is added to the level once, and all members share the result.
				wLevelT=(short)(wLevelT+CRan.CreDice(4,10));
				//Ｌｏｏｐ
				for( short ii=0;ii<6;ii++ ){
					if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
					if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
					if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
					if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
					if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
					if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
					if( wPCID > 0 )	{
						wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
						wSei=CDB.CDB01PC.Seikak[wPCIdx];
						wSeiHos=1.0f;
						//性格ＨＯＳＥＩ
						if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
							if( wSei == 1 )	wSeiHos=1.1f;
						}
						if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
							if( wSei >= 2 )	wSeiHos=1.1f;
						}
						// wChk stays 0 unless ClsCD matches. Example: for trap 9 only classes 3, 8
						// and 11 are exposed, and any other class is skipped before its threshold
						// is computed.
						short wCls=CDB.CDB01PC.ClsCD[wPCIdx];
						short wChk=0;
						short wDur=(short)(CDB.CDB01PC.Dur[wPCIdx]*wSeiHos);
						short wVit=(short)(CDB.CDB01PC.Vit[wPCIdx]*wSeiHos);
						if( wTrapID == 8 )	{
							if( wCls==2 || wCls==8 || wCls==9 || wCls==10 ) wChk=1;
						}
						if( wTrapID == 9 )	{
							if( wCls==3 || wCls==8 || wCls==11 ) wChk=1;
						}
						if( wTrapID == 10 )	{
							if( wCls==4 || wCls==9 || wCls==12 ) wChk=1;
						}
						if( wTrapID == 11 )	{
							if( wCls==7 || wCls==13 ) wChk=1;
						}
						if( wChk == 0 )	continue;
						string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
						//命中
						short wJad=0;
						//麻痺抵抗係数
						short wDir=short.Parse(wStPM[38]);
						// The threshold uses mode field 38 with the same scaling as the other
						// Jty05 checks.
						wJad=(short)(wJad+(wDur+wVit));
						wJad=(short)(wJad+(short.Parse(wStPM[3])+short.Parse(wStPM[4])));
						if( wDir == 0 )	wJad=(short)(wJad/2.0f+CRan.CreDiceZoro(2,8));
						if( wDir == 2 )	wJad=(short)(wJad/3.0f+CRan.CreDiceZoro(2,8));
						if( wDir == 3 )	wJad=(short)(wJad/1.5f+CRan.CreDiceZoro(2,8));
						if( wDir == 4 )	wJad=(short)(wJad*2.0f+CRan.CreDiceZoro(2,8));
						if( wDir == 1 )	wJad=9999;
						//事前チェック
						if( CDB.CDB01PC.Jty06[wPCIdx] >= 1)	continue;
						// Here the status skips come after the threshold, so the CreDiceZoro roll
						// is still drawn for members who are then skipped.
						if( CDB.CDB01PC.Jty07[wPCIdx] >= 1)	continue;
						if( CDB.CDB01PC.Jty08[wPCIdx] >= 1)	continue;
						if( CDB.CDB01PC.Jty09[wPCIdx] >= 1)	continue;
						//ダメージ計算
						if( wLevelT >= wJad )		{
							CDB.CDB01PC.Jty05[wPCIdx]=1;
							if( wPtNm != string.Empty )	wPtNm+=",";
							wPtNm+=CDB.CDB01PC.Name[wPCIdx];
						}
					}
				}	//Ｌｏｏｐ
				//配列で分割
				string[] wStrΑ;wStrΑ=wPtNm.Split( new char[] {','});
				string wMSG=string.Empty;
				short wCNT=0;
				//感染人数確認
				for( short ii=(short)wStrΑ.Length,i=0;i<ii;i++)	{
					if( wStrΑ[i] != string.Empty )	wCNT++;
				}
				//メッセージ
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				GameObject.Find("WinMsg1").guiText.text = "ガスが噴出した！";
				// Unlike traps 4 to 6, every trap ID from 8 to 11 uses a single wording for its
				// result lines.
				if( wCNT == 0 )	wMSG = CDB.CDB05Syozoku.PTName[wIdx] + "は無事だった";
				if( wCNT >= 1 )	wMSG = wMSG + wStrΑ[0] + "は麻痺した";
				if( wCNT >= 2 )	wMSG = wMSG + '\n'+wStrΑ[1] + "は麻痺した";
				if( wCNT >= 3 )	wMSG = wMSG + '\n'+wStrΑ[2] + "は麻痺した";
				if( wCNT >= 4 )	wMSG = wMSG + '\n'+wStrΑ[3] + "は麻痺した";
				if( wCNT >= 5 )	wMSG = wMSG + '\n'+wStrΑ[4] + "は麻痺した";
				if( wCNT >= 6 )	wMSG = wMSG + '\n'+wStrΑ[5] + "は麻痺した";
				GameObject.Find("WinMsg2").guiText.text = wMSG;

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre04Play");//【麻痺ガス】
				//ＰＴ体調更新
				TrePtTaiUpdate();
			}
			//[凍気]
			if( wTrapID == 12 )	{
				//テキスト位置上書き
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				//メッセージ
				GameObject.Find("WinMsg2").guiText.lineSpacing=0.8f;
				// Trap 12 sets Jty06 on members whose roll reaches a threshold built from mode
				// field 38. Members with Jty07, Jty08 or Jty09 are skipped, and CreDice(4,10) is
				// added to the level once for everyone.
				string wPtNm=string.Empty;
				//ダイスロールは共通
				wLevelT=(short)(wLevelT+CRan.CreDice(4,10));
				//Ｌｏｏｐ
				for( short ii=0;ii<6;ii++ ){
					if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
					if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
					if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
					if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
					if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
					if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
					if( wPCID > 0 )	{
						wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
						wSei=CDB.CDB01PC.Seikak[wPCIdx];
						wSeiHos=1.0f;
						//性格ＨＯＳＥＩ
						if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
							if( wSei == 1 )	wSeiHos=1.1f;
						}
						if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
							if( wSei >= 2 )	wSeiHos=1.1f;
						}
						string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
						//命中
						short wJad=0;
						//特殊効果
						short wVit=(short)(CDB.CDB01PC.Vit[wPCIdx]*wSeiHos);
						short wDur=(short)(CDB.CDB01PC.Dur[wPCIdx]*wSeiHos);
						short wDir=short.Parse(wStPM[38]);
						wJad=(short)(wJad+(wDur+wVit));
						wJad=(short)(wJad+(short.Parse(wStPM[3])+short.Parse(wStPM[4])));
						if( wDir == 0 )	wJad=(short)(wJad/2.0f+CRan.CreDiceZoro(2,8));
						if( wDir == 2 )	wJad=(short)(wJad/3.0f+CRan.CreDiceZoro(2,8));
						if( wDir == 3 )	wJad=(short)(wJad/1.5f+CRan.CreDiceZoro(2,8));
						if( wDir == 4 )	wJad=(short)(wJad*2.0f+CRan.CreDiceZoro(2,8));
						if( wDir == 1 )	wJad=9999;
						//事前チェック
						if( CDB.CDB01PC.Jty07[wPCIdx] >= 1 )	continue;
						if( CDB.CDB01PC.Jty08[wPCIdx] >= 1 )	continue;
						if( CDB.CDB01PC.Jty09[wPCIdx] >= 1 )	continue;
						//ダメージ計算
						if( wLevelT >= wJad )		{
							CDB.CDB01PC.Jty06[wPCIdx]=1;
							if( wPtNm != string.Empty )	wPtNm+=",";
							wPtNm+=CDB.CDB01PC.Name[wPCIdx];
						}
					}
				}	//Ｌｏｏｐ
				//配列で分割
				string[] wStrΑ;wStrΑ=wPtNm.Split( new char[] {','});
				//表示用ランダム
				short wRan=CRan.CreRan(1,2);
				// wRan only chooses between two WinMsg1 lines. The WinMsg2 list is built the same
				// way as in the other party traps.
				string wMSG=string.Empty;
				short wCNT=0;
				//感染人数確認
				for( short ii=(short)wStrΑ.Length,i=0;i<ii;i++)	{
					if( wStrΑ[i] != string.Empty )	wCNT++;
				}
				//メッセージ
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				if( wRan == 1 )	GameObject.Find("WinMsg1").guiText.text = "箱の中の何かが光った！";
				if( wRan == 2 )	GameObject.Find("WinMsg1").guiText.text = "身が凍るような視線を感じた！";
				if( wCNT == 0 )	wMSG = CDB.CDB05Syozoku.PTName[wIdx] + "は無事だった";
				if( wCNT >= 1 )	wMSG = wMSG + wStrΑ[0] + "は石化した";
				if( wCNT >= 2 )	wMSG = wMSG + '\n'+wStrΑ[1] + "は石化した";
				if( wCNT >= 3 )	wMSG = wMSG + '\n'+wStrΑ[2] + "は石化した";
				if( wCNT >= 4 )	wMSG = wMSG + '\n'+wStrΑ[3] + "は石化した";
				if( wCNT >= 5 )	wMSG = wMSG + '\n'+wStrΑ[4] + "は石化した";
				if( wCNT >= 6 )	wMSG = wMSG + '\n'+wStrΑ[5] + "は石化した";
				GameObject.Find("WinMsg2").guiText.text = wMSG;

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");//【凍気】
				//ＰＴ体調更新
				TrePtTaiUpdate();
			}
			//[ＭＰ奪取]
			if( wTrapID == 13)	{
				// Trap 13 drains MP from every occupied slot with no resistance check and no
				// status skip. The level gets CreDice(5,10) once before the loop.
				wLevelT=(short)(wLevelT+CRan.CreDice(5,10));
				//Ｌｏｏｐ
				for( short ii=0;ii<6;ii++ ){
					if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
					if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
					if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
					if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
					if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
					if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
					if( wPCID > 0 )	{
						wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
						wSei=CDB.CDB01PC.Seikak[wPCIdx];
						wSeiHos=1.0f;
						//性格ＨＯＳＥＩ
						if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
							if( wSei == 1 )	wSeiHos=1.1f;
						}
						if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
							if( wSei >= 2 )	wSeiHos=1.1f;
						}
						string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
						//ダメージ
						short wMen=(short)(CDB.CDB01PC.Men[wPCIdx]*wSeiHos);
						// wMen2 is Men (with the personality bonus) plus wStPM[9].
						short wMen2=(short)(wMen+short.Parse(wStPM[9]));
						// The drain is level - wMen2/3 (integer division), floored at 0, then
						// CreRan(1,6) is added, so every member loses at least that random amount.
						// Example: level 30, wMen2 45 gives 30-15 = 15, plus a roll of 4 = 19 MP.
						short wDmg2=(short)(wLevelT-wMen2/3);
						//マイナス時は補正
						if( wDmg2 <= 0 )	wDmg2=0;
						wDmg2+=CRan.CreRan(1,6);
						// A drain larger than the current MP leaves NowMP at 0.
						CDB.CDB01PC.NowMP[wPCIdx] = (short)(CDB.CDB01PC.NowMP[wPCIdx] - wDmg2);
						//マイナス時は補正
						if( CDB.CDB01PC.NowMP[wPCIdx] <= 0 )	CDB.CDB01PC.NowMP[wPCIdx] = 0;
					}
				}	//Ｌｏｏｐ
				//メッセージ
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				short wRan=CRan.CreRan(1,2);
				if( wRan == 1 )	GameObject.Find("WinMsg1").guiText.text = "箱の中に生気が吸い込まれる？";
				if( wRan == 2 )	GameObject.Find("WinMsg1").guiText.text = "張り詰めた空気が緩んだ気がする？";
				// WinMsg2 reports the whole party by PTName rather than by member, and no reorder
				// follows because no flag changes.
				GameObject.Find("WinMsg2").guiText.text = CDB.CDB05Syozoku.PTName[wIdx] + "はＭＰを吸われた";

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");//【ＭＰ奪取】
			}
			//[若さ奪取]
			if( wTrapID == 14)	{
				// Trap 14 ages every occupied member with no resistance check or status skip.
				for( short ii=0;ii<6;ii++ ){
					if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
					if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
					if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
					if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
					if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
					if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
					if( wPCID > 0 )	{
						wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
						wSei=CDB.CDB01PC.Seikak[wPCIdx];
						wSeiHos=1.0f;
						//性格ＨＯＳＥＩ
						if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
							if( wSei == 1 )	wSeiHos=1.1f;
						}
						if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
							if( wSei >= 2 )	wSeiHos=1.1f;
						}
						string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
						short wLuc=(short)(CDB.CDB01PC.Luc[wPCIdx]*wSeiHos);
						// wLuc2 is Luc (with the bonus) plus wStPM[10], and it subtracts directly
						// from the age gain.
						short wLuc2=(short)(wLuc+short.Parse(wStPM[10]));
						short wAge=0;
						//レベル200以上は特別対応
						if( CDB.CDB01PC.Lv[wPCIdx] >= 200 )	wAge=(short)(200+CRan.CreDice(2,6)-wLuc2);
						// A level of 200 or more counts as 200, so the gain is (level or 200) +
						// CreDice(2,6) - wLuc2. It is floored at 0, then CreRan(1,2) is added.
						// Example: Lv 250, roll 7, wLuc2 150 gives 200+7-150 = 57, plus 1 = 58.
						if( CDB.CDB01PC.Lv[wPCIdx] <= 199 )	wAge=(short)(CDB.CDB01PC.Lv[wPCIdx]+CRan.CreDice(2,6)-wLuc2);
						//マイナス時は補正
						if( wAge <= 0 )	wAge=0;
						wAge+=CRan.CreRan(1,2);
						CDB.CDB01PC.Age[wPCIdx] = (short)(CDB.CDB01PC.Age[wPCIdx] + wAge);
						// Age is capped at 9999 after the addition.
						if( CDB.CDB01PC.Age[wPCIdx] >= 9999 )	CDB.CDB01PC.Age[wPCIdx] = 9999;
					}
				}	//Ｌｏｏｐ
				//メッセージ
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				short wRan=CRan.CreRan(1,2);
				if( wRan == 1 )	GameObject.Find("WinMsg1").guiText.text = "急激に時間が過ぎた気がする？";
				if( wRan == 2 )	GameObject.Find("WinMsg1").guiText.text = "身体が重く感じる？";
				GameObject.Find("WinMsg2").guiText.text = CDB.CDB05Syozoku.PTName[wIdx] + "は若さを吸われた";

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");//【若さ奪取】
			}
			//[死の一撃]
			if( wTrapID == 15 )	{
				// Trap 15 sets Jty03 on a hit. Its threshold uses mode field 36 and CreDice(2,8)
				// instead of CreDiceZoro, and the level gets CreDice(4,10) once for all members.
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				//メッセージ
				GameObject.Find("WinMsg2").guiText.lineSpacing=0.8f;
				string wPtNm=string.Empty;
				//ダイスロールは共通
				wLevelT=(short)(wLevelT+CRan.CreDice(4,10));
				//Ｌｏｏｐ
				for( short ii=0;ii<6;ii++ ){
					if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
					if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
					if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
					if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
					if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
					if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
					if( wPCID > 0 )	{
						wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
						wSei=CDB.CDB01PC.Seikak[wPCIdx];
						wSeiHos=1.0f;
						//性格ＨＯＳＥＩ
						if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
							if( wSei == 1 )	wSeiHos=1.1f;
						}
						if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
							if( wSei >= 2 )	wSeiHos=1.1f;
						}
						string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
						//命中
						short wJad=0;
						//特殊効果
						short wDir=short.Parse(wStPM[36]);
						short wVit=(short)(CDB.CDB01PC.Vit[wPCIdx]*wSeiHos);
						short wDur=(short)(CDB.CDB01PC.Dur[wPCIdx]*wSeiHos);
						wJad=(short)(wJad+(wDur+wVit));
						wJad=(short)(wJad+(short.Parse(wStPM[3])+short.Parse(wStPM[4])));
						if( wDir == 0 )	wJad=(short)(wJad/2.0f+CRan.CreDice(2,8));
						if( wDir == 2 )	wJad=(short)(wJad/3.0f+CRan.CreDice(2,8));
						if( wDir == 3 )	wJad=(short)(wJad/1.5f+CRan.CreDice(2,8));
						if( wDir == 4 )	wJad=(short)(wJad*2.0f+CRan.CreDice(2,8));
						if( wDir == 1 )	wJad=9999;
						//事前チェック
						if( CDB.CDB01PC.Jty05[wPCIdx] >= 1)	continue;
						// Members already carrying Jty05 through Jty09 are skipped. Jty03 itself
						// is not checked, so a member who already has it can be hit again.
						if( CDB.CDB01PC.Jty06[wPCIdx] >= 1)	continue;
						if( CDB.CDB01PC.Jty07[wPCIdx] >= 1)	continue;
						if( CDB.CDB01PC.Jty08[wPCIdx] >= 1)	continue;
						if( CDB.CDB01PC.Jty09[wPCIdx] >= 1)	continue;
						//ダメージ計算
						if( wLevelT >= wJad )		{
							CDB.CDB01PC.Jty03[wPCIdx]=1;
							if( wPtNm != string.Empty )	wPtNm+=",";
							wPtNm+=CDB.CDB01PC.Name[wPCIdx];
						}
					}
				}	//Ｌｏｏｐ
				//配列で分割
				string[] wStrΑ;wStrΑ=wPtNm.Split( new char[] {','});
				string wMSG=string.Empty;
				//表示用ランダム
				short wRan=CRan.CreRan(1,2);
				short wCNT=0;
				//感染人数確認
				for( short ii=(short)wStrΑ.Length,i=0;i<ii;i++)	{
					if( wStrΑ[i] != string.Empty )	wCNT++;
				}
				//メッセージ
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				if( wRan == 1 )	GameObject.Find("WinMsg1").guiText.text = "心の中に広がる大きな不安！";
				if( wRan == 2 )	GameObject.Find("WinMsg1").guiText.text = "箱の中から無限の闇が迫る！";
				if( wCNT == 0 )	wMSG = CDB.CDB05Syozoku.PTName[wIdx] + "は無事だった";
				if( wCNT >= 1 )	wMSG = wMSG + wStrΑ[0] + "は恐怖した";
				if( wCNT >= 2 )	wMSG = wMSG + '\n'+wStrΑ[1] + "は恐怖した";
				if( wCNT >= 3 )	wMSG = wMSG + '\n'+wStrΑ[2] + "は恐怖した";
				if( wCNT >= 4 )	wMSG = wMSG + '\n'+wStrΑ[3] + "は恐怖した";
				if( wCNT >= 5 )	wMSG = wMSG + '\n'+wStrΑ[4] + "は恐怖した";
				if( wCNT >= 6 )	wMSG = wMSG + '\n'+wStrΑ[5] + "は恐怖した";
				GameObject.Find("WinMsg2").guiText.text = wMSG;

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");//【死の一撃】
			}
			//[幽霊]
			if( wTrapID == 16)	{
				//成立数
				short wSeiRitu=0;
				// wSeiRitu counts hits only to choose between the two WinMsg2 lines; no names are
				// listed and no flag is set.
				wLevelT=(short)(wLevelT+CRan.CreDice(4,10));
				//Ｌｏｏｐ
				for( short ii=0;ii<6;ii++ ){
					if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
					if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
					if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
					if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
					if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
					if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
					if( wPCID > 0 )	{
						wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
						wSei=CDB.CDB01PC.Seikak[wPCIdx];
						wSeiHos=1.0f;
						//性格ＨＯＳＥＩ
						if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
							if( wSei == 1 )	wSeiHos=1.1f;
						}
						if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
							if( wSei >= 2 )	wSeiHos=1.1f;
						}
						string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
						//命中
						short wJad=0;
						//特殊効果
						short wVit=(short)(CDB.CDB01PC.Vit[wPCIdx]*wSeiHos);
						short wDur=(short)(CDB.CDB01PC.Dur[wPCIdx]*wSeiHos);
						// The threshold uses mode field 40 and CreDice(2,8), the same mode field
						// as single-target trap 7.
						short wDir=short.Parse(wStPM[40]);
						wJad=(short)(wJad+(wDur+wVit));
						wJad=(short)(wJad+(short.Parse(wStPM[3])+short.Parse(wStPM[4])));
						if( wDir == 0 )	wJad=(short)(wJad/2.0f+CRan.CreDice(2,8));
						if( wDir == 2 )	wJad=(short)(wJad/3.0f+CRan.CreDice(2,8));
						if( wDir == 3 )	wJad=(short)(wJad/1.5f+CRan.CreDice(2,8));
						if( wDir == 4 )	wJad=(short)(wJad*2.0f+CRan.CreDice(2,8));
						if( wDir == 1 )	wJad=9999;
						//事前チェック
						if( CDB.CDB01PC.Jty07[wPCIdx] >= 1)	continue;
						if( CDB.CDB01PC.Jty08[wPCIdx] >= 1)	continue;
						if( CDB.CDB01PC.Jty09[wPCIdx] >= 1)	continue;
						//ダメージ計算
						if( wLevelT >= wJad )		{
							//ＨＰを1-9に減らす
							short wNHP = CDB.CDB01PC.NowHP[wPCIdx];
							// A hit sets NowHP to CreRan(1, min(NowHP, 9)). Example: NowHP 57 is
							// capped to 9, so the new HP comes from CreRan(1,9); NowHP 4 draws
							// from CreRan(1,4).
							if( wNHP >= 9 )	wNHP=9;
							CDB.CDB01PC.NowHP[wPCIdx] = CRan.CreRan(1,wNHP);
							wSeiRitu = (short)(wSeiRitu+1);
						}
					}
				}	//Ｌｏｏｐ
				//メッセージ
				short wRan=CRan.CreRan(1,2);
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				if( wRan == 1 )	GameObject.Find("WinMsg1").guiText.text = "幾千の亡霊たちが冒険者の周囲を踊る！";
				if( wRan == 2 )	GameObject.Find("WinMsg1").guiText.text = "青白い無数の手が生命力を奪う！";
				wStr = CDB.CDB05Syozoku.PTName[wIdx] + "は";
				if( wSeiRitu <= 0 )	GameObject.Find("WinMsg2").guiText.text = wStr + "無事だった";
				if( wSeiRitu >= 1 )	GameObject.Find("WinMsg2").guiText.text = wStr + "瀕死に陥った";

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");//【生気奪取】
			}
			//[テレポート]
			if( wTrapID == 17)	{
				// Trap 17 moves the party. X and Y are drawn independently from CreRan(-3,22) and
				// mapped by v*2+1 to odd coordinates, so 10 becomes 21 and -3 becomes -5.
				short wRanX=CRan.CreRan(-3,22);
				short wRanY=CRan.CreRan(-3,22);
				short wRan=CRan.CreRan(1,2);
				// On floors 6, 18 and 26 both axes are forced to 22, so the party always lands on
				// (45,45) there.
				if( CDB.CDB05Syozoku.FloorID[wIdx]==6 || 
					CDB.CDB05Syozoku.FloorID[wIdx]==18 ||
					CDB.CDB05Syozoku.FloorID[wIdx]==26 )	{
					//グリフォンの巣の限定対策
					wRanX=22;
					wRanY=22;
				}
				wRanX=(short)(wRanX*2+1);
				wRanY=(short)(wRanY*2+1);
				// Only FloorX and FloorY of the party row change; FloorID stays as it was.
				CDB.CDB05Syozoku.FloorX[wIdx]=wRanX;
				CDB.CDB05Syozoku.FloorY[wIdx]=wRanY;
				//メッセージ
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				if( wRan == 1 )	GameObject.Find("WinMsg1").guiText.text = "時空が歪んだ気がする！？";
				if( wRan == 2 )	GameObject.Find("WinMsg1").guiText.text = "投げ出されるような感覚！？";
				GameObject.Find("WinMsg2").guiText.text = CDB.CDB05Syozoku.PTName[wIdx] + "はテレポートした";

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre06Play");
			}
			//[猛吸収]
			if( wTrapID == 18 )	{
				//Ｌｏｏｐ
				for( short ii=0;ii<6;ii++ ){
					// Trap 18 takes gold from every occupied member with no resistance check or
					// status skip.
					if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
					if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
					if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
					if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
					if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
					if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
					if( wPCID > 0 )	{
						wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
						wSei=CDB.CDB01PC.Seikak[wPCIdx];
						wSeiHos=1.0f;
						//性格ＨＯＳＥＩ
						if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
							if( wSei == 1 )	wSeiHos=1.1f;
						}
						if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
							if( wSei >= 2 )	wSeiHos=1.1f;
						}
						string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
						//運による軽減
						short wLuc=(short)(CDB.CDB01PC.Luc[wPCIdx]*wSeiHos);
						short wLuc2=(short)(wLuc+short.Parse(wStPM[10]));
						// The multiplier is CreRan(1,10) - wLuc2/50 (integer division), raised to
						// 1 if it is 0 or below. Example: roll 6 with wLuc2 120 gives 6-2 = 4.
						wDmg=(short)(CRan.CreRan(1,10)-wLuc2/50);
						//マイナス時は補正
						if( wDmg <= 0 )	wDmg=1;
						// The loss is GP/10 (integer division) times the multiplier. GP 1234 with
						// multiplier 4 loses 123*4 = 492; multiplier 10 takes 1230 and leaves 4; a
						// GP under 10 loses nothing.
						int wGold=CDB.CDB01PC.GP[wPCIdx]/10*wDmg;
						CDB.CDB01PC.GP[wPCIdx] -= wGold;
					}
				}	//Ｌｏｏｐ
				//メッセージ
				short wRan=CRan.CreRan(1,2);
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				if( wRan == 1 )	GameObject.Find("WinMsg1").guiText.text = "宝箱が冒険者の所持金を貪る！";
				if( wRan == 2 )	GameObject.Find("WinMsg1").guiText.text = "素早い何かが冒険者の財布を奪った！";
				GameObject.Find("WinMsg2").guiText.text = CDB.CDB05Syozoku.PTName[wIdx] + "は所持金を失った";

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");
			}
			//[閃光地雷][爆弾地雷]
			if( wTrapID == 19 )	{
				// Trap 19 damages every member not already flagged Jty07 to Jty09 and lists those
				// who end with Jty07. Unlike the other party traps, no roll is added to the level;
				// the level is multiplied by 5 inside the damage.
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				//メッセージ
				GameObject.Find("WinMsg2").guiText.lineSpacing=0.8f;
				string wPtNm=string.Empty;
				//Ｌｏｏｐ
				for( short ii=0;ii<6;ii++ ){
					if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
					if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
					if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
					if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
					if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
					if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
					if( wPCID > 0 )	{
						wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
						wSei=CDB.CDB01PC.Seikak[wPCIdx];
						wSeiHos=1.0f;
						//性格ＨＯＳＥＩ
						if( CDB.CDB50ETC.SW[4] >= 0 && CDB.CDB50ETC.SW[4] < 50 )		{
							if( wSei == 1 )	wSeiHos=1.1f;
						}
						if( CDB.CDB50ETC.SW[4] >= 150 && CDB.CDB50ETC.SW[4] < 200 )	{
							if( wSei >= 2 )	wSeiHos=1.1f;
						}
						string[] wStPM;wStPM = CKansu.ItemHosei( wPCID ).Split( new char[] {','});
						string[] wClsH;wClsH = CKansu.SzkClsHosei( wPCID ).Split( new char[] {','});
						short wDur=(short)(CDB.CDB01PC.Dur[wPCIdx]*wSeiHos);
						// wSpd is computed as in the single-target traps and is subtracted from
						// the damage.
						short wSpd=(short)(wDur/short.Parse(wClsH[1]) + short.Parse(wStPM[50]) + CDB.CDB01PC.Jad15[wPCIdx]);
						//事前チェック
						if( CDB.CDB01PC.Jty07[wPCIdx] >= 1)	continue;
						if( CDB.CDB01PC.Jty08[wPCIdx] >= 1)	continue;
						if( CDB.CDB01PC.Jty09[wPCIdx] >= 1)	continue;
						//ダメージ計算
						wDmg=(short)(wLevelT*5+CRan.CreDice(2,10)-wSpd);
						if( wDmg <= 0 )	wDmg=1;
						CDB.CDB01PC.NowHP[wPCIdx] = (short)(CDB.CDB01PC.NowHP[wPCIdx] - wDmg);
						//マイナス時は補正
						if( CDB.CDB01PC.NowHP[wPCIdx] <= 0 )	CDB.CDB01PC.NowHP[wPCIdx] = 0;
						// Reaching 0 HP sets Jty07, and the name list below is built from that
						// flag.
						if( CDB.CDB01PC.NowHP[wPCIdx] <= 0 )	CDB.CDB01PC.Jty07[wPCIdx] = 1;
						if( CDB.CDB01PC.Jty07[wPCIdx] >= 1)		{
							if( wPtNm != string.Empty )	wPtNm+=",";
							wPtNm+=CDB.CDB01PC.Name[wPCIdx];
						}
					}
				}	//Ｌｏｏｐ
				//配列で分割
				string[] wStrΑ;wStrΑ=wPtNm.Split( new char[] {','});
				string wMSG=string.Empty;
				short wCNT=0;
				//感染人数確認
				for( short ii=(short)wStrΑ.Length,i=0;i<ii;i++)	{
					if( wStrΑ[i] != string.Empty )	wCNT++;
				}
				//メッセージ
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				GameObject.Find("WinMsg1").guiText.text = "激しい閃光と爆音に巻き込まれた！";
				if( wCNT == 0 )	wMSG = CDB.CDB05Syozoku.PTName[wIdx] + "は死者を出さなかった";
				if( wCNT >= 1 )	wMSG = wMSG + wStrΑ[0] + "は死亡した";
				if( wCNT >= 2 )	wMSG = wMSG + '\n'+wStrΑ[1] + "は死亡した";
				if( wCNT >= 3 )	wMSG = wMSG + '\n'+wStrΑ[2] + "は死亡した";
				if( wCNT >= 4 )	wMSG = wMSG + '\n'+wStrΑ[3] + "は死亡した";
				if( wCNT >= 5 )	wMSG = wMSG + '\n'+wStrΑ[4] + "は死亡した";
				if( wCNT >= 6 )	wMSG = wMSG + '\n'+wStrΑ[5] + "は死亡した";
				GameObject.Find("WinMsg2").guiText.text = wMSG;

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre03Play");//【爆弾地雷】
				//ＰＴ体調更新
				TrePtTaiUpdate();
			}
			//[緊急]
			if( wTrapID == 20 )	{
				//非戦闘にしておく
				CDB.CDB50ETC.SW[8]=-99;
				//メッセージ
				GameObject.Find("WinMsg").guiText.text = "【" + CKansu.HojoMeisyo(13,wTrapID) + "】";
				// Trap 20 changes only SW[8] and shows the alarm text and sound. No member data is
				// touched and WinMsg2 stays empty.
				GameObject.Find("WinMsg1").guiText.text = "警報が鳴り響く！";

				/*　これより下はＲＰＧ用ＳＥ（他はＲＰＧ内部）	*/
				GameObject.Find("Script_TreSE").SendMessage("SETre07Play");//【緊急警報】
			}
		}
	}
	//************************************************
	//	体調確認
	//************************************************
	//行動不能者を後列へ並べ替える
	private void  TrePtTaiUpdate( ){
		// Reorders the party's slot columns so members with any of Jty05..Jty09 move behind those
		// without, with lower flag numbers ahead of higher ones. Full passes repeat until one pass
		// makes no swap.
		short wCSW3=CDB.CDB50ETC.SW[3];
		short wIdx=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wCSW3);
		// wChk counts occupied slots and bounds both loops, so only the first wChk columns are
		// compared; a positive ID sitting past that count is never visited.
		short wChk=0;
		//ＰＴ人数検索
		if( CDB.CDB05Syozoku.PC01[wIdx] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC02[wIdx] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC03[wIdx] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC04[wIdx] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC05[wIdx] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC06[wIdx] >= 1 )	wChk++;
		while( true )	{
			short wFlg=0;
			for( short ii=0;ii<wChk;ii++ ){
				short wID=-1;
				short wPCID=-1;
				short wJty=-1;
				if( ii == 0 )	wID=CDB.CDB05Syozoku.PC01[wIdx];
				if( ii == 1 )	wID=CDB.CDB05Syozoku.PC02[wIdx];
				if( ii == 2 )	wID=CDB.CDB05Syozoku.PC03[wIdx];
				if( ii == 3 )	wID=CDB.CDB05Syozoku.PC04[wIdx];
				if( ii == 4 )	wID=CDB.CDB05Syozoku.PC05[wIdx];
				if( ii == 5 )	wID=CDB.CDB05Syozoku.PC06[wIdx];
				if( wID <= 0 )	continue;
				wPCID=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wID);
				// The highest-numbered flag that is set wins, because the checks run in ascending
				// order and overwrite wJty. A member with none keeps -1. Example: Jty05 and Jty07
				// both set gives rank 7.
				if( CDB.CDB01PC.Jty05[wPCID] >= 1 )		wJty=5;
				if( CDB.CDB01PC.Jty06[wPCID] >= 1 )		wJty=6;
				if( CDB.CDB01PC.Jty07[wPCID] >= 1 )		wJty=7;
				if( CDB.CDB01PC.Jty08[wPCID] >= 1 )		wJty=8;
				if( CDB.CDB01PC.Jty09[wPCID] >= 1 )		wJty=9;
				//1-4は全員生きている[戦闘不能でもケアは必要]
				if( wJty <= 4 )	continue;
				// Only a member ranked 5..9 looks for a later slot to trade with. It takes a later
				// slot whose rank is lower, including -1 for an unflagged member.
				for( short jj=(short)(ii+1);jj<wChk;jj++ ){
					short wID2=-1;
					short wPCID2=-1;
					short wJty2=-1;
					if( jj == 0 )	wID2=CDB.CDB05Syozoku.PC01[wIdx];
					if( jj == 1 )	wID2=CDB.CDB05Syozoku.PC02[wIdx];
					if( jj == 2 )	wID2=CDB.CDB05Syozoku.PC03[wIdx];
					if( jj == 3 )	wID2=CDB.CDB05Syozoku.PC04[wIdx];
					if( jj == 4 )	wID2=CDB.CDB05Syozoku.PC05[wIdx];
					if( jj == 5 )	wID2=CDB.CDB05Syozoku.PC06[wIdx];
					if( wID2 <= 0 )	continue;
					wPCID2=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wID2);
					if( CDB.CDB01PC.Jty05[wPCID2] >= 1 )		wJty2=5;
					if( CDB.CDB01PC.Jty06[wPCID2] >= 1 )		wJty2=6;
					if( CDB.CDB01PC.Jty07[wPCID2] >= 1 )		wJty2=7;
					if( CDB.CDB01PC.Jty08[wPCID2] >= 1 )		wJty2=8;
					if( CDB.CDB01PC.Jty09[wPCID2] >= 1 )		wJty2=9;
					//入れ替えの判定
					if( wID == wID2 )	continue;	//同じ
					if( wJty <= wJty2 )	continue;
					// The swap writes wID2 into column ii and wID into column jj. Each pair of
					// if-lines covers one column, and only the two matching lines fire.
					if( ii == 0 )	CDB.CDB05Syozoku.PC01[wIdx]=wID2;
					if( jj == 0 )	CDB.CDB05Syozoku.PC01[wIdx]=wID;
					if( ii == 1 )	CDB.CDB05Syozoku.PC02[wIdx]=wID2;
					if( jj == 1 )	CDB.CDB05Syozoku.PC02[wIdx]=wID;
					if( ii == 2 )	CDB.CDB05Syozoku.PC03[wIdx]=wID2;
					if( jj == 2 )	CDB.CDB05Syozoku.PC03[wIdx]=wID;
					if( ii == 3 )	CDB.CDB05Syozoku.PC04[wIdx]=wID2;
					if( jj == 3 )	CDB.CDB05Syozoku.PC04[wIdx]=wID;
					if( ii == 4 )	CDB.CDB05Syozoku.PC05[wIdx]=wID2;
					if( jj == 4 )	CDB.CDB05Syozoku.PC05[wIdx]=wID;
					if( ii == 5 )	CDB.CDB05Syozoku.PC06[wIdx]=wID2;
					if( jj == 5 )	CDB.CDB05Syozoku.PC06[wIdx]=wID;
					// After one swap the inner loop stops and the outer loop moves on with the
					// updated columns; wFlg forces another full pass. Example: ranks [7,-1,-1]
					// become [-1,7,-1] and then [-1,-1,7] in the same pass, and the next pass
					// finds nothing and ends the while loop.
					wFlg=1;
					break;
				}
			}
			if( wFlg == 0 )	break;
		}	//While
	}
	//************************************************
	//	全滅チェック　※壊滅＝１　生存＝０
	//************************************************
	private void  TreZenmetuChk(){
		// Writes 1 to UDB.wkArea.wkAreaInt[1] when every occupied slot is down and 0 when at least
		// one member can act. A party with no occupied slots counts as wiped, since 0 <= 0.
		short wIdx=CDB.CDB50ETC.SW[3];
		short wIdxPT=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wIdx);
		//事前準備
		short wChk=0;
		short wChk2=0;
		//ＰＴ人数検索
		if( CDB.CDB05Syozoku.PC01[wIdxPT] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC02[wIdxPT] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC03[wIdxPT] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC04[wIdxPT] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC05[wIdxPT] >= 1 )	wChk++;
		if( CDB.CDB05Syozoku.PC06[wIdxPT] >= 1 )	wChk++;
		//Ｌｏｏｐ
		for( short ii=0;ii<6;ii++ ){
			// For each member, wNgFlg becomes 1 if NowHP is 0 or below or any of Jty05 to Jty09 is
			// set. The chain stops at the first match, so each member adds at most 1 to wChk2.
			short wID=0;
			short wPCId=0;
			short wNgFlg=0;
			if( ii == 0 )	wID=CDB.CDB05Syozoku.PC01[wIdxPT];
			if( ii == 1 )	wID=CDB.CDB05Syozoku.PC02[wIdxPT];
			if( ii == 2 )	wID=CDB.CDB05Syozoku.PC03[wIdxPT];
			if( ii == 3 )	wID=CDB.CDB05Syozoku.PC04[wIdxPT];
			if( ii == 4 )	wID=CDB.CDB05Syozoku.PC05[wIdxPT];
			if( ii == 5 )	wID=CDB.CDB05Syozoku.PC06[wIdxPT];
			if( wID <= 0 )	continue;
			wPCId=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wID);
			if( wNgFlg == 0 && CDB.CDB01PC.NowHP[wPCId] <= 0 )   wNgFlg=1;			//ＨＰ０
			if( wNgFlg == 0 && CDB.CDB01PC.Jty05[wPCId] >= 1 )   wNgFlg=1;			//麻痺
			if( wNgFlg == 0 && CDB.CDB01PC.Jty06[wPCId] >= 1 )   wNgFlg=1;			//石化
			if( wNgFlg == 0 && CDB.CDB01PC.Jty07[wPCId] >= 1 )   wNgFlg=1;			//死亡
			if( wNgFlg == 0 && CDB.CDB01PC.Jty08[wPCId] >= 1 )   wNgFlg=1;
			if( wNgFlg == 0 && CDB.CDB01PC.Jty09[wPCId] >= 1 )   wNgFlg=1;
			if( wNgFlg >= 1 )	wChk2++;
		}
		if( wChk > wChk2 ){
			UDB.wkArea.wkAreaInt[1] = 0;	//生存者あり
		}
		if( wChk <= wChk2){
			UDB.wkArea.wkAreaInt[1] = 1;	//ＰＴ壊滅
		}
	}
	//************************************************
	//	魔法メニューカーソル位置制御
	//************************************************
	private void  TreMagicUsePos( ){
		// Places Cursor270 on the member who scores highest for chest magic. Each occupied slot
		// scores the sum of CKansu.UseMagicCheck for spells 128, 191 and 192.
		short wCSW3=CDB.CDB50ETC.SW[3];
		short wIdx=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wCSW3);
		short wPCID=0;
		// Empty slots keep -1, so they can never win against an occupied slot even when that slot
		// scores 0.
		short[] wChk={-1,-1,-1,-1,-1,-1};
		for( short ii=0;ii<6;ii++ ){
			if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
			if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
			if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
			if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
			if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
			if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
			if( wPCID <= 0 )	continue;
			wChk[ii]=0;
			wChk[ii]=(short)(wChk[ii]+CKansu.UseMagicCheck(wPCID,128));
			wChk[ii]=(short)(wChk[ii]+CKansu.UseMagicCheck(wPCID,191));
			wChk[ii]=(short)(wChk[ii]+CKansu.UseMagicCheck(wPCID,192));
		}
		short wMT=-1;
		short wTmp=-1;
		// The strict < keeps the first slot on ties: scores [0,2,2,-1,-1,-1] select slot 1. If
		// every slot is -1, nothing beats the starting -1 and wMT stays -1.
		for( short ii=0;ii<6;ii++ ){
			if( wTmp < wChk[ii] ){
				wTmp=wChk[ii];
				wMT=ii;
			}
		}
		// Rows are 80 units apart, from y 225 for slot 0 down to -175 for slot 5. wMT -1 places
		// the cursor at y -255.
		if( wMT == -1 )	GameObject.Find("Cursor270").transform.position = new Vector3(160,-255,-110);
		if( wMT == 0 )	GameObject.Find("Cursor270").transform.position = new Vector3(160,225,-110);
		if( wMT == 1 )	GameObject.Find("Cursor270").transform.position = new Vector3(160,145,-110);
		if( wMT == 2 )	GameObject.Find("Cursor270").transform.position = new Vector3(160,65,-110);
		if( wMT == 3 )	GameObject.Find("Cursor270").transform.position = new Vector3(160,-15,-110);
		if( wMT == 4 )	GameObject.Find("Cursor270").transform.position = new Vector3(160,-95,-110);
		if( wMT == 5 )	GameObject.Find("Cursor270").transform.position = new Vector3(160,-175,-110);
	}
	//************************************************
	//	魔法表示
	//************************************************
	private void  TreMagicDisp( short wTair ){
		//魔法分岐
		string[] wPos={"Mgc01","Mgc02","Mgc03","Mgc04"};
		// Builds the chest magic menu for the member in slot wTair: three rows for spells 128, 191
		// and 192, each coloured by whether it is learned, plus a fourth back row. Cursor300 is
		// then placed on the first learned row.
		string wStr=string.Empty;
		string wStr2=string.Empty;
		short wCSW3=CDB.CDB50ETC.SW[3];
		short wIdx=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wCSW3);
		short wPCID=0;
		short wMgc=0;
		short wIdx2=0;
		short wMP=0;
		short wFlg=0;
		((Camera)GameObject.Find("CameraSub1").camera).enabled=true;
		// CameraSub1 is enabled first. The frames, title and Cursor300 move to layer 10, while
		// Cursor270 returns to layer 0 and is pushed to z 100.
		GameObject.Find("TreTitleWaku").layer=10;
		GameObject.Find("TitleMsg").layer=10;
		GameObject.Find("TreMgcWaku").layer=10;
		GameObject.Find("Cursor300").layer=10;
		GameObject.Find("Cursor270").layer=0;
		GameObject.Find("TreTitleWaku").transform.position=new Vector3(0,295,-200);
		GameObject.Find("TreMgcWaku").transform.position=new Vector3(130.5f,3,-120);
		GameObject.Find("Cursor300").transform.position=new Vector3(130,-117,-130);
		GameObject.Find("Cursor270").transform.position=new Vector3(160,225,100);
		//魔法項目初期化
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc01"),Mgc1Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc02"),Mgc2Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc03"),Mgc3Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc04"),Mgc4Ps);
		//使用者取得
		if( wTair == 0)	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
		if( wTair == 1)	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
		if( wTair == 2)	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
		if( wTair == 3)	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
		if( wTair == 4)	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
		if( wTair == 5)	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
		//PC魔法
		for( short ii=0;ii<4;ii++ ){
			// Each row object is moved to layer 10 before its text is written, including the back
			// row.
			GameObject.Find(wPos[ii]).layer=10;
			// Rows 0 to 2 set a label and a spell ID. Row 3 writes its text and breaks before the
			// cost lookup, so only three spells are queried.
			if( ii == 0 )	{wStr="［神聖魔法］";wMgc=128;}
			if( ii == 1 )	{wStr="［練気術］";wMgc=191;}
			if( ii == 2 )	{wStr="［練気術］";wMgc=192;}
			if( ii == 3 )	{GameObject.Find("Mgc04").guiText.text="ひとつ戻る";break;}
			//消費ＭＰ
			wIdx2=(short)System.Array.IndexOf(UDB.UDB05Action.ID,wMgc);
			// The cost is UDB05Action.UseMP at the index where UDB05Action.ID holds the spell ID.
			wMP=(short)UDB.UDB05Action.UseMP[wIdx2];
			wStr+=CKansu2.MagicNameStr(wMgc);
			//習得確認
			wFlg=CKansu.UseMagicCheck(wPCID,wMgc);
			// A check result of 1 or more shows the MP cost. A result of 0 or less shows the
			// not-learned text and greys the row with KDB.Iro[4].
			if( wFlg >= 1 )	wStr2="消費ＭＰ：" + wMP + "";
			if( wFlg <= 0 )	wStr2="───未修得───";
			wStr2=CMoji.HenMoji(wStr2);
			//文字枠の作成
			string[] wStr3;wStr3=CMoji.HenMojiLength(wStr + ','+wStr2).Split( new char[] {','});
			// CMoji.HenMojiLength receives label and cost joined by a comma and returns two
			// comma-separated parts, which become the row's two lines.
			GameObject.Find(wPos[ii]).guiText.text=wStr3[0]+'\n'+wStr3[1];
			GameObject.Find(wPos[ii]).guiText.lineSpacing=0.75f;
			if( wFlg <= 0 )	GameObject.Find(wPos[ii]).guiText.material.color = (Color)KDB.Iro[4];
			if( wFlg >= 1 )	GameObject.Find(wPos[ii]).guiText.material.color = (Color)KDB.Iro[0];
		}
		CPositionSet.KeyImageDepth(10);
		// wFlg is reused to record which row, 1 to 3, first carries the learned colour KDB.Iro[0].
		// If none does, Cursor300 keeps the position (130,-117,-130) set earlier.
		wFlg=0;
		//カーソル位置
		if( wFlg == 0 && GameObject.Find("Mgc01").guiText.material.color == (Color)KDB.Iro[0] )	wFlg = 1;
		if( wFlg == 0 && GameObject.Find("Mgc02").guiText.material.color == (Color)KDB.Iro[0] )	wFlg = 2;
		if( wFlg == 0 && GameObject.Find("Mgc03").guiText.material.color == (Color)KDB.Iro[0] )	wFlg = 3;
		if( wFlg == 1 )	GameObject.Find("Cursor300").transform.position=new Vector3(130,123,-130);
		if( wFlg == 2 )	GameObject.Find("Cursor300").transform.position=new Vector3(130,43,-130);
		if( wFlg == 3 )	GameObject.Find("Cursor300").transform.position=new Vector3(130,-37,-130);
	}
	//************************************************
	//	宝箱内魔法メイン
	//************************************************
	private void  MgcInTreasureMain( string  optStr ){
		// optStr needs 15 fields: [0] caster slot, [1] spell ID, [2] the ID shown through
		// HojoMeisyo category 13, [3..8] a per-slot flag, and [9..14] a per-slot stored ID. The
		// two per-slot arrays are echoed into UDB.wkArea.wkAreaStr[2] as 12 fields in the same
		// order.
		string wStr="";
		string wStrE="";
		string[] wArg=optStr.Split(',');
		short wCSW3=CDB.CDB50ETC.SW[3];
		short wIdx=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wCSW3);
		short wPCID=0;
		short wPCIdx=0;
		//初期化
		short wInPC=short.Parse(wArg[0]);
		short wMgcID=short.Parse(wArg[1]);
		short wMgcIdx=(short)System.Array.IndexOf(UDB.UDB05Action.ID,wMgcID);
		short wMgcMP=(short)UDB.UDB05Action.UseMP[wMgcIdx];
		short wNHP=short.Parse(wArg[2]);
		short[] wNHensu=new short[6];short[] wNHP2={-1,-1,-1,-1,-1,-1};string wCh="";
		wNHensu[0]=short.Parse(wArg[3]);
		wNHensu[1]=short.Parse(wArg[4]);
		wNHensu[2]=short.Parse(wArg[5]);
		wNHensu[3]=short.Parse(wArg[6]);
		wNHensu[4]=short.Parse(wArg[7]);
		wNHensu[5]=short.Parse(wArg[8]);
		wNHP2[0]=short.Parse(wArg[9]);
		wNHP2[1]=short.Parse(wArg[10]);
		wNHP2[2]=short.Parse(wArg[11]);
		wNHP2[3]=short.Parse(wArg[12]);
		wNHP2[4]=short.Parse(wArg[13]);
		wNHP2[5]=short.Parse(wArg[14]);
		//使用者
		if( wInPC == 0)	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
		if( wInPC == 1)	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
		if( wInPC == 2)	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
		if( wInPC == 3)	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
		if( wInPC == 4)	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
		if( wInPC == 5)	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
		wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
		// wkAreaInt[2] is cleared here and set to 1 only when MP is short or the cast fails. A
		// successful cast leaves it 0.
		UDB.wkArea.wkAreaInt[2]=0;
		UDB.wkArea.wkAreaStr[2]=string.Empty;
		//メッセージ初期化
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"),MgcMsg);
		((Camera)GameObject.Find("ErrCamera").camera).enabled=true;
		// ErrCamera is enabled and ErrCube and ErrPoint are moved to fixed positions, with ErrText
		// anchored at MgcMsg for the result.
		GameObject.Find("ErrCube").transform.position=new Vector3(0,65,120);
		GameObject.Find("ErrPoint").transform.position=new Vector3(0,-20,110);
		//PCのデータ
		short wMaxMP=CDB.CDB01PC.NowMP[wPCIdx];
		// wMaxMP holds the caster's NowMP, not MaxMP. When the cost exceeds it the cast is
		// refused, no MP is spent and the arrays are echoed unchanged.
		if( wMgcMP > wMaxMP )	{
			GameObject.Find("ErrText"	).guiText.text=MP00Msg;
			wCh = wCh + wNHensu[0] + "," + wNHensu[1] + "," + wNHensu[2] + ",";
			wCh = wCh + wNHensu[3] + "," + wNHensu[4] + "," + wNHensu[5] + ",";
			wCh = wCh + wNHP2[0] + "," + wNHP2[1] + "," + wNHP2[2] + ",";
			wCh = wCh + wNHP2[3] + "," + wNHP2[4] + "," + wNHP2[5] + "";
			UDB.wkArea.wkAreaInt[2]=1;	//モード解除
			UDB.wkArea.wkAreaStr[2]=wCh;
		}	else	{
			// With enough MP the cost is deducted and CDBSort.CDB03UpdateUse runs before the
			// success roll, so the MP is spent even if the cast then fails.
			CDB.CDB01PC.NowMP[wPCIdx] = (short)(wMaxMP - wMgcMP);
			GameObject.Find("SEPlayer").SendMessage("SE05Play");
			//ＰＣ持ち物修正
			CDBSort.CDB03UpdateUse(wPCID,wMgcID);
			// Each number is right-aligned in four characters by prefixing four spaces and keeping
			// the last four. For 57, "    57" has length 6 and Substring(2,4) gives "  57". A
			// five-digit value keeps only its last four digits.
			short wMPLen=(short)("    "+wMaxMP).Length;
			short wMPLen2=(short)("    "+CDB.CDB01PC.NowMP[wPCIdx]).Length;
			short wMPLen3=(short)("    "+CDB.CDB01PC.MaxMP[wPCIdx]).Length;
			// The name is padded with nine full-width spaces and cut to nine characters, so longer
			// names are truncated and shorter ones line up.
			wStrE = wStrE + (CDB.CDB01PC.Name[wPCIdx] + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000").Substring(0,9) + "MP:";
			wStrE = wStrE + ("    "+wMaxMP).Substring(wMPLen-4,4)+ " → ";
			wStrE = wStrE + ("    "+CDB.CDB01PC.NowMP[wPCIdx]).Substring(wMPLen2-4,4)+ "/";
			wStrE = wStrE + ("    "+CDB.CDB01PC.MaxMP[wPCIdx]).Substring(wMPLen3-4,4);
			short wFlg=CKansu.UseMagicCheck(wPCID,wMgcID);
			short wAns=CRan.CreRan(1,100);
			// A check result of exactly 2 fails when CreRan(1,100) is 30 or less. Any other
			// result, including 1, always succeeds here.
			if( wFlg == 2 && wAns <= 30 )	{
				GameObject.Find("ErrText").guiText.text = FailMsg + wStrE;
				wCh = wCh + wNHensu[0] + "," + wNHensu[1] + "," + wNHensu[2] + ",";
				wCh = wCh + wNHensu[3] + "," + wNHensu[4] + "," + wNHensu[5] + ",";
				wCh = wCh + wNHP2[0] + "," + wNHP2[1] + "," + wNHP2[2] + ",";
				wCh = wCh + wNHP2[3] + "," + wNHP2[4] + "," + wNHP2[5] + "";
				UDB.wkArea.wkAreaInt[2]=1;	//モード解除
				UDB.wkArea.wkAreaStr[2]=wCh;
			}	else	{
				// Spells 128 and 191 show a name through HojoMeisyo category 13. Spell 192 shows
				// only the success banner.
				if( wMgcID == 128 || wMgcID == 191 )	{
					string wStr1;wStr1=string.Empty;
					// The first success by a slot whose flag is 0 decides what that slot sees: the
					// ID is stored in wNHP2[slot] and the flag set to 1. Later casts by the same
					// slot reuse the stored ID, so casting again cannot change the answer.
					if( wNHensu[wInPC] == 0 )	{
						short rr1=CRan.CreRan(1,100);
						//３％は別の罠に変わる
						short wMgc128UP=CRan.CreRan(0,20);
						// If rr1 is 3 or less, the stored ID is CreRan(0,20) instead of the real
						// wNHP; rr1 of 4 or more stores wNHP. wMgc128UP is drawn whether or not it
						// is used.
						if( rr1 <= 3 )	{
							wStr1 = SuccMsg + ',' + "【" + CKansu.HojoMeisyo(13,wMgc128UP) + "】";
							wNHP2[wInPC] = wMgc128UP;
							wNHensu[wInPC] = 1;
						}
						if( rr1 >= 4 )	{
							wStr1 = SuccMsg + ',' + "【" + CKansu.HojoMeisyo(13,wNHP) + "】";
							wNHP2[wInPC] = wNHP;
							wNHensu[wInPC] = 1;
						}
					}
					// For a slot flagged earlier, this line alone builds the text. For a slot just
					// set above, it rebuilds wStr1 with the same content.
					if( wNHensu[wInPC] >= 1 )	wStr1 = SuccMsg + ',' + "【" + CKansu.HojoMeisyo(13,wNHP2[wInPC]) + "】";
					string[] wWkStr1;wWkStr1=CMoji.HenMojiLength(wStr1).Split(',');
					// Banner and name become two lines separated by a blank line, and the MP
					// summary follows.
					wStr = wWkStr1[0] + '\n' + '\n' + wWkStr1[1] + '\n';
				}
				if( wMgcID == 192 )	{
					wStr = SuccMsg + '\n' + '\n';
				}
				GameObject.Find("ErrText").guiText.text = wStr + wStrE;
				wCh = wCh + wNHensu[0] + "," + wNHensu[1] + "," + wNHensu[2] + ",";
				wCh = wCh + wNHensu[3] + "," + wNHensu[4] + "," + wNHensu[5] + ",";
				wCh = wCh + wNHP2[0] + "," + wNHP2[1] + "," + wNHP2[2] + ",";
				wCh = wCh + wNHP2[3] + "," + wNHP2[4] + "," + wNHP2[5] + "";
				// A success writes only wkAreaStr[2], so any newly stored per-slot ID leaves this
				// method through that string.
				UDB.wkArea.wkAreaStr[2]=wCh;
			}
		}
	}
	
	//************************************************
	//	宝箱内スキル表メイン
	//************************************************
	//通常と宝箱内スキル表共用
	private void  SklInTreasureMain( short wSklID ){
		// Rolls skill wSklID for each member who can act and has it, then applies an HP, MP or
		// item effect. Each success writes a line into the first empty SklMsg02..09 row.
		// wkAreaInt[2] ends as 1 if any member's effect applied, and only then do the header and
		// sound appear.
		short wCSW3=CDB.CDB50ETC.SW[3];
		short wIdx=(short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wCSW3);
		// SklInTreasureSet must run first: it clears all nine rows, and the empty-text test that
		// places each line depends on that.
		SklInTreasureSet();
		//発生フラグ初期化
		UDB.wkArea.wkAreaInt[2]=0;
		//Ｌｏｏｐ
		for( short ii=0;ii<6;ii++ ){
			short wPCID=0;wPCID=0;
			short wPCIdx=0;wPCIdx=-1;
			// wPer is drawn for every slot, including empty ones that are skipped below.
			short wPer=CRan.CreRan(1,100);
			string wRus3=string.Empty;
			if( ii == 0 )	wPCID=CDB.CDB05Syozoku.PC01[wIdx];
			if( ii == 1 )	wPCID=CDB.CDB05Syozoku.PC02[wIdx];
			if( ii == 2 )	wPCID=CDB.CDB05Syozoku.PC03[wIdx];
			if( ii == 3 )	wPCID=CDB.CDB05Syozoku.PC04[wIdx];
			if( ii == 4 )	wPCID=CDB.CDB05Syozoku.PC05[wIdx];
			if( ii == 5 )	wPCID=CDB.CDB05Syozoku.PC06[wIdx];
			if( wPCID <= 0 )	continue;
			wPCIdx=(short)System.Array.IndexOf(CDB.CDB01PC.ID,wPCID);
			if( wPCIdx <= -1 )	continue;
			// Members with Jty01, Jty06 to Jty09, or NowHP of 0 or below get no chance at the
			// skill.
			if( CDB.CDB01PC.Jty01[wPCIdx] >= 1 )	continue;
			if( CDB.CDB01PC.Jty06[wPCIdx] >= 1 )	continue;
			if( CDB.CDB01PC.Jty07[wPCIdx] >= 1 )	continue;
			if( CDB.CDB01PC.Jty08[wPCIdx] >= 1 )	continue;
			if( CDB.CDB01PC.Jty09[wPCIdx] >= 1 )	continue;
			if( CDB.CDB01PC.NowHP[wPCIdx] <= 0 )	continue;
			short wKyuzo=0;
			//習得ＣＨＥＣＫ
			wKyuzo=CKansu2.SkillCheckPC(wPCID,wSklID,0);
			// SkillCheckPC must return a positive value. wKyuzo is then reused to hold the amount
			// restored.
			if( wKyuzo <= 0 )	continue;
			// Skill IDs up to 18 succeed only when wPer is 5 or less, and skill 25 when it is 30
			// or less. Other IDs have no chance gate.
			if( wSklID <= 18 && wPer >= 6 )	continue;//５％成功
			if( wSklID == 25 && wPer >= 31 )	continue;//３０％成功
			//大地の恵み・捕食
			if( wSklID == 15 || wSklID == 18 )	{
				//既にＨＰ満タン
				short wHP=CDB.CDB01PC.MaxHP[wPCIdx];
				short wHP2=CDB.CDB01PC.NowHP[wPCIdx];
				// Skills 15 and 18 restore 30% of MaxHP (truncated), capped at MaxHP; members
				// already at or above MaxHP are skipped without setting the flag. Example: MaxHP
				// 100, NowHP 90: 90+30 = 120 is capped to 100, so wKyuzo = 10.
				short wTmp=(short)(wHP*0.3f);
				if( wHP <= wHP2 )	continue;
				UDB.wkArea.wkAreaInt[2]=1;
				CDB.CDB01PC.NowHP[wPCIdx] = (short)(CDB.CDB01PC.NowHP[wPCIdx] + wTmp);
				if( wHP < CDB.CDB01PC.NowHP[wPCIdx]	)	CDB.CDB01PC.NowHP[wPCIdx] = wHP;
				wKyuzo=(short)(CDB.CDB01PC.NowHP[wPCIdx] - wHP2);
			}
			//森の恵み
			if( wSklID == 16 )	{
				//既にＭＰ満タン
				short wMP=CDB.CDB01PC.MaxMP[wPCIdx];
				short wMP2=CDB.CDB01PC.NowMP[wPCIdx];
				// Skill 16 applies the same rule to MP.
				short wTmp=(short)(wMP*0.3f);
				if( wMP <= wMP2 )	continue;
				UDB.wkArea.wkAreaInt[2]=1;
				CDB.CDB01PC.NowMP[wPCIdx] = (short)(CDB.CDB01PC.NowMP[wPCIdx] + wTmp);
				if( wMP < CDB.CDB01PC.NowMP[wPCIdx] )	CDB.CDB01PC.NowMP[wPCIdx] = wMP;
				wKyuzo=(short)(CDB.CDB01PC.NowMP[wPCIdx] - wMP2);
			}
			//神の慈悲
			if( wSklID == 17 )	{
				// Skill 17 restores 20% of both maxima with no check for a full member, so it sets
				// the flag even when nothing was gained.
				short wHP=CDB.CDB01PC.MaxHP[wPCIdx];
				short wMP=CDB.CDB01PC.MaxMP[wPCIdx];
				short wTmpHP=(short)(wHP*0.2f);
				short wTmpMP=(short)(wMP*0.2f);
				UDB.wkArea.wkAreaInt[2]=1;
				CDB.CDB01PC.NowHP[wPCIdx] = (short)(CDB.CDB01PC.NowHP[wPCIdx] + wTmpHP);
				CDB.CDB01PC.NowMP[wPCIdx] = (short)(CDB.CDB01PC.NowMP[wPCIdx] + wTmpMP);
				if( wHP < CDB.CDB01PC.NowHP[wPCIdx]	)	CDB.CDB01PC.NowHP[wPCIdx] = wHP;
				if( wMP < CDB.CDB01PC.NowMP[wPCIdx]	)	CDB.CDB01PC.NowMP[wPCIdx] = wMP;
			}
			//拾う
			if( wSklID == 25 )	{
				// Skill 25 picks one material ID and inserts it for the member. The first field of
				// CKansu.HaveItem2(wPCID,1) is read as a count, and 10 or more skips the member.
				string[] wSozai=CKansu.HaveItem2(wPCID,1).Split(',');
				short wBKsu=short.Parse(wSozai[0]);
				short wSozID=0;
				// wSozaiCase chooses a base ID. A first result of 8 triggers one redraw, and only
				// the redraw's value is kept.
				short wSozaiCase=CRan.CreRan(1,8);
				short wSujki=CDB.CDB05Syozoku.FloorID[wIdx];
				//所持数が一杯
				if( wBKsu >= 10 )	continue;
				if( wSozaiCase == 8 )	wSozaiCase = CRan.CreRan(1,8);
				short wSMAX=(short)CDB.CDB06Sozai.SozaiID.Length;
				short wTmp1=0;
				short wTmp2=0;
				short wTmp3=0;
				// Base IDs step by 12 from 4001 to 4085, one block per case.
				if( wSozaiCase == 1 )	wTmp3=4001;
				if( wSozaiCase == 2 )	wTmp3=4013;
				if( wSozaiCase == 3 )	wTmp3=4025;
				if( wSozaiCase == 4 )	wTmp3=4037;
				if( wSozaiCase == 5 )	wTmp3=4049;
				if( wSozaiCase == 6 )	wTmp3=4061;
				if( wSozaiCase == 7 )	wTmp3=4073;
				if( wSozaiCase == 8 )	wTmp3=4085;
				//層別補正
				if( ( wSujki >= 0  && wSujki <=  2 ) ){wTmp1 = (short)(wTmp3 + 1);}
				// Floor bands 0-2, 3-4, 5-7, 8-11, 12-14, 15-17, 18-20, 21-23 and 24-99 add 1 to 9
				// to the base to give the cap wTmp1. A floor outside 0..99 leaves wTmp1 at 0.
				if( ( wSujki >= 3  && wSujki <=  4 ) ){wTmp1 = (short)(wTmp3 + 2);}
				if( ( wSujki >= 5  && wSujki <=  7 ) ){wTmp1 = (short)(wTmp3 + 3);}
				if( ( wSujki >= 8  && wSujki <= 11 ) ){wTmp1 = (short)(wTmp3 + 4);}
				if( ( wSujki >= 12 && wSujki <= 14 ) ){wTmp1 = (short)(wTmp3 + 5);}
				if( ( wSujki >= 15 && wSujki <= 17 ) ){wTmp1 = (short)(wTmp3 + 6);}
				if( ( wSujki >= 18 && wSujki <= 20 ) ){wTmp1 = (short)(wTmp3 + 7);}
				if( ( wSujki >= 21 && wSujki <= 23 ) ){wTmp1 = (short)(wTmp3 + 8);}
				if( ( wSujki >= 24 && wSujki <= 99 ) ){wTmp1 = (short)(wTmp3 + 9);}
				if( wSozaiCase <= 7 )	{
					// For cases 1..7, wTmp2 becomes the highest SozaiID with matching Bunrui and
					// is then lowered to the cap. If the base is not below it the base is used;
					// otherwise the ID is CreRan(base, wTmp2-1). Example: case 2 on floor 10 has
					// cap 4017, so a category maximum of 4020 becomes 4017 and the draw is
					// CreRan(4013,4016). A cap of 0 drops wTmp2 to 0, so the base is used.
					for( short jj=0;jj<wSMAX;jj++ ){
						if( CDB.CDB06Sozai.Bunrui[jj] == wSozaiCase && CDB.CDB06Sozai.SozaiID[jj] >= wTmp2 )	wTmp2=CDB.CDB06Sozai.SozaiID[jj];
					}
					//判定１：層の上限で抑える
					if( wTmp1 <= wTmp2 )	wTmp2 = wTmp1;
					//判定２：最小レベルで抜く
					if( wTmp3 >= wTmp2 )	wSozID = wTmp3;
					//乱数
					if( wTmp3 < wTmp2 )	{wTmp2=(short)(wTmp2 - 1);wSozID=CRan.CreRan(wTmp3,wTmp2);}
				}
				//じぇみー・ふぃくす板
				if( wSozaiCase >= 8 ){
					// Case 8 ignores the floor and draws from CreRan(4085,4099).
					wSozID=CRan.CreRan(wTmp3,4099);
				}
				//逆検索
				short widx3=(short)System.Array.IndexOf(UDB.UDB08Sozai.ID,wSozID);
				// An ID missing from UDB08Sozai.ID, or a CDB02Insert result of 1, skips the member
				// with no line and no flag.
				if( widx3 <= -1 )	continue;
				//素材報酬
				short wUkif = CDBSort.CDB02Insert(wPCID,wSozID,0,0);
				//事前審査で弾いたが念のため
				if( wUkif == 1 )	continue;
				UDB.wkArea.wkAreaInt[2]=1;
				// wRus3 takes the item's FName for the result line.
				wRus3=UDB.UDB08Sozai.FName[widx3];
			}
			// Skill IDs other than 15 to 18 and 25 leave wRus1 empty. Writing it into a row keeps
			// that row empty, so the next member's line lands there.
			string wRus1=string.Empty;
			if( wSklID == 15 )	wRus1=CDB.CDB01PC.Name[wPCIdx]+"はＨＰが"+wKyuzo+"回復した";
			if( wSklID == 16 )	wRus1=CDB.CDB01PC.Name[wPCIdx]+"はＭＰが"+wKyuzo+"回復した";
			if( wSklID == 17 )	wRus1=CDB.CDB01PC.Name[wPCIdx]+"はＨＰとＭＰが少し回復した";
			if( wSklID == 18 )	wRus1=CDB.CDB01PC.Name[wPCIdx]+"はＨＰが"+wKyuzo+"回復した";
			if( wSklID == 25 )	wRus1=CDB.CDB01PC.Name[wPCIdx]+"は"+wRus3+"を見つけた";
			// Each line takes the first of SklMsg02..09 that is still empty. Eight rows exceed the
			// six slots, so every line finds a row.
			if( GameObject.Find("SklMsg02").guiText.text == string.Empty )	{
				GameObject.Find("SklMsg02").guiText.text = wRus1;
			}	else if( GameObject.Find("SklMsg03").guiText.text == string.Empty )	{
				GameObject.Find("SklMsg03").guiText.text = wRus1;
			}	else if( GameObject.Find("SklMsg04").guiText.text == string.Empty )	{
				GameObject.Find("SklMsg04").guiText.text = wRus1;
			}	else if( GameObject.Find("SklMsg05").guiText.text == string.Empty )	{
				GameObject.Find("SklMsg05").guiText.text = wRus1;
			}	else if( GameObject.Find("SklMsg06").guiText.text == string.Empty )	{
				GameObject.Find("SklMsg06").guiText.text = wRus1;
			}	else if( GameObject.Find("SklMsg07").guiText.text == string.Empty )	{
				GameObject.Find("SklMsg07").guiText.text = wRus1;
			}	else if( GameObject.Find("SklMsg08").guiText.text == string.Empty )	{
				GameObject.Find("SklMsg08").guiText.text = wRus1;
			}	else if( GameObject.Find("SklMsg09").guiText.text == string.Empty )	{
				GameObject.Find("SklMsg09").guiText.text = wRus1;
			}
		}	//Ｌｏｏｐ
		//回復スキルは専用のテキスト設置
		if( UDB.wkArea.wkAreaInt[2] == 1 ){
			// The header in SklMsg01 and SE29Play appear only when wkAreaInt[2] is 1, meaning some
			// member's effect applied.
			if( wSklID == 15 )	GameObject.Find("SklMsg01").guiText.text="スキル[大地の恵み]発生";
			if( wSklID == 16 )	GameObject.Find("SklMsg01").guiText.text="スキル[森の恵み]発生";
			if( wSklID == 17 )	GameObject.Find("SklMsg01").guiText.text="スキル[神の慈悲]発生";
			if( wSklID == 18 )	GameObject.Find("SklMsg01").guiText.text="スキル[捕食]発生";
			if( wSklID == 25 )	GameObject.Find("SklMsg01").guiText.text="スキル[モノ拾い]発生";
			GameObject.Find("SEPlayer").SendMessage("SE29Play");
		}
	}
	//************************************************
	//	宝箱内スキル指定
	//************************************************
	private void  SklInTreasureSet( ){
		// Prepares the skill result display. Cursor300 moves to z 100 and Arrow is placed. The
		// three trap-window texts and the six buttons are shifted by pixelOffset (-99,-99), and
		// the nine SklMsg rows are then positioned, cleared and resized.
		GameObject.Find("Cursor300").transform.position=new Vector3(130,-42,100);
		GameObject.Find("Arrow").transform.position=new Vector3(130,-98,-120);
		//テキストを非表示に
		GameObject.Find("WinMsg") .guiText.pixelOffset=new Vector2(-99,-99);
		GameObject.Find("WinMsg1").guiText.pixelOffset=new Vector2(-99,-99);
		GameObject.Find("WinMsg2").guiText.pixelOffset=new Vector2(-99,-99);
		GameObject.Find("Btn01")  .guiText.pixelOffset=new Vector2(-99,-99);
		GameObject.Find("Btn02")  .guiText.pixelOffset=new Vector2(-99,-99);
		GameObject.Find("Btn03")  .guiText.pixelOffset=new Vector2(-99,-99);
		GameObject.Find("Btn04")  .guiText.pixelOffset=new Vector2(-99,-99);
		GameObject.Find("Btn05")  .guiText.pixelOffset=new Vector2(-99,-99);
		GameObject.Find("Btn06")  .guiText.pixelOffset=new Vector2(-99,-99);
		//テキストの座標を指定
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg01"),Skl1Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg02"),Skl2Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg03"),Skl3Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg04"),Skl4Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg05"),Skl5Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg06"),Skl6Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg07"),Skl7Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg08"),Skl8Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg09"),Skl9Ps);
		//文字列を初期化
		GameObject.Find("SklMsg01").guiText.text=string.Empty;
		GameObject.Find("SklMsg02").guiText.text=string.Empty;
		GameObject.Find("SklMsg03").guiText.text=string.Empty;
		GameObject.Find("SklMsg04").guiText.text=string.Empty;
		GameObject.Find("SklMsg05").guiText.text=string.Empty;
		GameObject.Find("SklMsg06").guiText.text=string.Empty;
		GameObject.Find("SklMsg07").guiText.text=string.Empty;
		GameObject.Find("SklMsg08").guiText.text=string.Empty;
		GameObject.Find("SklMsg09").guiText.text=string.Empty;
		// Every row uses the font size from CPositionSet.GUItextFontSizeGet(2), and only the
		// header row SklMsg01 is recoloured, with KDB.Iro[13].
		short wFSize=CPositionSet.GUItextFontSizeGet(2);
		GameObject.Find("SklMsg01").guiText.material.color=(Color)KDB.Iro[13];
		GameObject.Find("SklMsg01").guiText.fontSize=wFSize;
		GameObject.Find("SklMsg02").guiText.fontSize=wFSize;
		GameObject.Find("SklMsg03").guiText.fontSize=wFSize;
		GameObject.Find("SklMsg04").guiText.fontSize=wFSize;
		GameObject.Find("SklMsg05").guiText.fontSize=wFSize;
		GameObject.Find("SklMsg06").guiText.fontSize=wFSize;
		GameObject.Find("SklMsg07").guiText.fontSize=wFSize;
		GameObject.Find("SklMsg08").guiText.fontSize=wFSize;
		GameObject.Find("SklMsg09").guiText.fontSize=wFSize;
	}
}
