/*
 * Drives the dungeon screen's small tasks: the ladder and entrance prompt and its cleanup, the
 * party's light and its flicker, the camera bob with footsteps, map-row lookups, wall material
 * choice, the reaction to the party's position against a point, the ending check, and button
 * layout. DgnHashigoSet and DgnHashigoDel are a pair. The first switches the event lights off and
 * records them in cEventNm, and the second reads that array to switch them back on. So Set must
 * run before Del. cYrgSW keeps the flicker direction between DgnLightPrc(1) calls, and cFootStmp
 * keeps the footstep sound alternating between DgnMoveFootStamp calls.
 */
using UnityEngine;
using System;

public partial class CDungeon : MonoBehaviour
{
	//----------------------------------------------------------------
	//階段メニュー
	//----------------------------------------------------------------
	void DgnHashigoSet(short optSW)
	{
		// The text depends on optSW (0 entrance, 1 up ladder, 2 down ladder) and on floor cPtFr.
		// The six conditions exclude one another, so at most one block adds text. An entrance on
		// floors 2 to 6 or above 7 matches none and leaves the guide text empty.
		string cNarSTR = string.Empty;

		if(optSW==0 && cPtFr==1){cNarSTR+="「予見の塔」の出入口だ。"+'\n';
									cNarSTR+="扉には多くの冒険者達の命を奪ったであろう"+'\n';
									cNarSTR+="モンスターの爪跡が残っている。"+'\n';
									cNarSTR+="この扉をくぐれば危険な塔からおさらばできる。"+'\n';
									cNarSTR+="清々しい空気を吸える。美味い酒が待っている。"+'\n';
									cNarSTR+="危険の少ない街へ戻れるだろう。"+'\n'+'\n';
									cNarSTR+="　　　 ＊「予見の塔」から出ますか？＊ 　　　";}

		// On floors 6 and below, going up warns of stronger monsters and going down promises
		// weaker ones. From floor 7 the two messages swap. A floor of 0 or below also falls into
		// these two blocks.
		if(optSW==1 && cPtFr<=6) 	{cNarSTR+="昇りのハシゴがある。"+'\n';
									cNarSTR+="より凶悪なモンスターに遭遇するかもしれない。"+'\n'+'\n';
									cNarSTR+="　　　　　＊ハシゴを使いますか？＊　　　　　";}

		if(optSW==2 && cPtFr<=6) 	{cNarSTR+="降りるハシゴがある。"+'\n';
									cNarSTR+="モンスターの攻撃も少しは弱くなるかもしれない"+'\n'+'\n';
									cNarSTR+="　　　　　＊ハシゴを使いますか？＊　　　　　";}

		if(optSW==0 && cPtFr==7) 	{cNarSTR+="「リル・マズアの遺跡」の出入口だ。"+'\n';
									cNarSTR+="ここは人知を超えた化け物の巣食う神秘の遺跡。"+'\n';
									cNarSTR+="この遺跡で冒険を繰り返す我らもまた「人」とし"+'\n';
									cNarSTR+="ての限界を徐々に超えつつあるのか……"+'\n';
									cNarSTR+="その先に何が見えるのかはわからない。"+'\n'+'\n';
									cNarSTR+="　＊「リル・マズアの遺跡」から出ますか？＊　";}

		if(optSW==1 && cPtFr>=7) 	{cNarSTR+="昇りのハシゴがある。"+'\n';
									cNarSTR+="モンスターの攻撃も少しは弱くなるかもしれない"+'\n'+'\n';
									cNarSTR+="　　　　　＊ハシゴを使いますか？＊　　　　　";}

		if(optSW==2 && cPtFr>=7) 	{cNarSTR+="降りるハシゴがある。"+'\n';
									cNarSTR+="より凶悪なモンスターに遭遇するかもしれない"+'\n'+'\n';
									cNarSTR+="　　　　　＊ハシゴを使いますか？＊　　　　　";}

		// The prompt, yes and no texts go into Guit001 to Guit003. DgnHashigoDel clears them
		// again.
		GameObject.Find ("Guit001").guiText.text	= cNarSTR;						//出入口の案内
		GameObject.Find ("Guit002").guiText.text	= "はい";						//はい
		GameObject.Find ("Guit003").guiText.text	= "いいえ";						//いいえ

		// The entrance uses the EventWaku frame, with the cursor at y -20 and the select line at y
		// 24. It also sets the GtInfo objects to layer 0, which DgnHashigoDel returns to 13.
		if(optSW==0)								//出入口時用
		{
			GameObject.Find ("EventWaku").layer		= 13;							//枠
			GameObject.Find ("EventWaku").transform.position	= new Vector3(0f,100,-100);

			GameObject.Find ("Cursor210").transform.position	=new Vector3(105,-20,-200);
			GameObject.Find ("SelectLine").transform.position	=new Vector3(0,24,-110);

			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("Guit001"), GDe1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("Guit002"), GDe2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("Guit003"), GDe3Ps);

			GameObject.Find ("GtInfo01").layer		= 0;							//案内
			GameObject.Find ("GtInfo02").layer		= 0;							//案内
			GameObject.Find ("GtInfo03").layer		= 0;							//案内
		}
		// The ladder prompt uses HashigoWaku and puts the cursor higher (y 20, select line y 66).
		// It takes its text positions from the GHa set instead of GDe.
		if(optSW>=1 && optSW<=2)					//ハシゴ用
		{
			GameObject.Find ("HashigoWaku").layer		= 13;								//枠
			GameObject.Find ("HashigoWaku").transform.position	= new Vector3(0f,100,-100);

			GameObject.Find ("Cursor210").transform.position	=new Vector3(105,20,-200);
			GameObject.Find ("SelectLine").transform.position	=new Vector3(0,66,-110);

			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("Guit001"), GHa1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("Guit002"), GHa2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("Guit003"), GHa3Ps);
		}
		// This also passes for negative optSW values, so the cursor and texts are set to layer 13
		// even when no branch above placed them.
		if(optSW<=2)
		{
			GameObject.Find ("SelectLine").layer		= 13;					//カーソルライン
			GameObject.Find ("Cursor210").layer			= 13;					//カーソル
			GameObject.Find ("Guit001").layer			= 13;					//案内
			GameObject.Find ("Guit002").layer			= 13;					//はい
			GameObject.Find ("Guit003").layer			= 13;					//いいえ

			GameObject.Find ("GtMoon").layer			= 12;					//ゲートの月
		}

		//イベントフラグセット
		for(short cEvAr = 0;cEvAr < 9;cEvAr++)
		{
			// Each of the nine pairs EvLight0..8 and EvCube0..8 is checked and then hidden,
			// whatever optSW was. Slot N is cleared first, so a stale name from an earlier call is
			// not restored by mistake.
			string GtLitNom = "EvLight"+cEvAr;	string GtCubNom = "EvCube" +cEvAr;
			cEventNm[cEvAr] = string.Empty;		//初期化
			// The pair is recorded as "EvLightN,EvCubeN" if either the light or the cube was on.
			// DgnHashigoDel later splits on the comma and switches both on.
			if(GameObject.Find (GtLitNom).light.enabled || GameObject.Find (GtCubNom).renderer.enabled == true)
				cEventNm[cEvAr] = GtLitNom+","+GtCubNom;
			GameObject.Find (GtLitNom).light.enabled		= false;			//照明
			GameObject.Find (GtCubNom).renderer.enabled		= false;			//色
		}
	}
	//----------------------------------------------------------------
	//階段メニュー終了
	//----------------------------------------------------------------
	void DgnHashigoDel()
	{
		// Undoes DgnHashigoSet by setting the prompt objects and both frames back to layer 0 and
		// GtMoon and the GtInfo guides to 13. Guit004 and Guit005 are reset too, although the
		// prompt itself writes only to Guit001 to Guit003.
		GameObject.Find ("SelectLine").layer		= 0;		//カーソルライン
		GameObject.Find ("EventWaku").layer			= 0;		//枠
		GameObject.Find ("HashigoWaku").layer		= 0;		//枠
		GameObject.Find ("Cursor210").layer			= 0;		//カーソル
		GameObject.Find ("Guit001").layer			= 0;		//案内
		GameObject.Find ("Guit002").layer			= 0;		//はい
		GameObject.Find ("Guit003").layer			= 0;		//いいえ
		GameObject.Find ("Guit004").layer			= 0;		
		GameObject.Find ("Guit005").layer			= 0;		

		GameObject.Find ("GtMoon").layer			= 13;		//ゲートの月
		GameObject.Find ("GtInfo01").layer			= 13;		//案内
		GameObject.Find ("GtInfo02").layer			= 13;		//案内
		GameObject.Find ("GtInfo03").layer			= 13;		//案内

		GameObject.Find ("Guit001").guiText.text	= string.Empty;	//文字初期化
		GameObject.Find ("Guit002").guiText.text	= string.Empty;	
		GameObject.Find ("Guit003").guiText.text	= string.Empty;	
		GameObject.Find ("Guit004").guiText.text	= string.Empty;	
		GameObject.Find ("Guit005").guiText.text	= string.Empty;	

		// Event lights come back only while DgnOutSW is 1 or less. For larger values cEventNm
		// keeps its recorded names and the lights stay off.
		if(DgnOutSW<=1)
		{
			//イベントライトを復旧
			for(short cEvAr = 0;cEvAr < 9;cEvAr++)
			{
				// Both checks are needed. Entries are null after the array is replaced with new
				// string[10], and empty when DgnHashigoSet found nothing lit in that slot.
				if(cEventNm[cEvAr] == null){continue;}
				if(cEventNm[cEvAr] == string.Empty){continue;}
				string[] cSplitSTR = cEventNm[cEvAr].Split(',');
				GameObject.Find (cSplitSTR[0]).light.enabled		= true;			//照明
				GameObject.Find (cSplitSTR[1]).renderer.enabled 	= true;			//色
			}
			// The new array has ten slots, though only 0 to 8 are used. Replacing it stops a
			// second call from relighting the same pairs.
			cEventNm	= new string[10];
		}
	}
	//----------------------------------------------------------------
	//ライトの情報を反映
	//----------------------------------------------------------------
	private void DgnLightPrc(short optSW)															//開始位置
	{
		// optSW 0 sets the range and spot angle from the party's best sight. optSW 1 nudges the
		// intensity for a flicker and is meant to be called repeatedly.
		Light cDgnLit = GameObject.Find("DgnLight").light;
		if(optSW == 0)
		{
			//冒険者の視覚に合わせて光量調整
			short cNowPT	= CDB.CDB50ETC.SW[3];												//現在のＰＴ
			// Finds the current party (CDB50ETC.SW[3]) in the membership table, then copies its
			// six member IDs from the PC01..PC06 columns at that row.
			short cPtIdx	= (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,cNowPT);
			short[] cPtPcID	= new short[6];	
				  cPtPcID[0]= CDB.CDB05Syozoku.PC01[cPtIdx];	cPtPcID[1]= CDB.CDB05Syozoku.PC02[cPtIdx];		//PCID
				  cPtPcID[2]= CDB.CDB05Syozoku.PC03[cPtIdx];	cPtPcID[3]= CDB.CDB05Syozoku.PC04[cPtIdx];
				  cPtPcID[4]= CDB.CDB05Syozoku.PC05[cPtIdx];	cPtPcID[5]= CDB.CDB05Syozoku.PC06[cPtIdx];
			short cPosPCJD	= 0;																//一番視覚のよいPCの察知値
			for(short cTes=0;cTes<6;cTes++)
			{
				// Members are assumed packed from slot 0. The first ID of 0 or below ends the
				// scan, so later slots are not read.
				if(cPtPcID[cTes] <= 0){break;}													//空きパーティ
				short cIntPCID	= (short)Array.IndexOf(CDB.CDB01PC.ID,cPtPcID[cTes]);
				// Keeps the highest Jad01 value among the members. It stays 0 when the party is
				// empty or every value is 0 or less.
				if(cPosPCJD < CDB.CDB01PC.Jad01[cIntPCID]){cPosPCJD = CDB.CDB01PC.Jad01[cIntPCID];}
			}

			//ライトの半径＆角度＆光量を察知値で正規化
			if(cPosPCJD <= 0	   ){cDgnLit.range	= 240;
									cDgnLit.spotAngle		=  90;}			//盲目
			if(cPosPCJD <=9999 && cPosPCJD >= 80){cDgnLit.range	= 340;
									cDgnLit.spotAngle		= 179;}			//80以上
			if(cPosPCJD <=79 && cPosPCJD >= 60){cDgnLit.range	= 320;
									cDgnLit.spotAngle		= 170;}			//60-79
			if(cPosPCJD <=59 && cPosPCJD >= 40){cDgnLit.range	= 300;
									cDgnLit.spotAngle		= 150;}			//40-59
			if(cPosPCJD <=39 && cPosPCJD >= 15){cDgnLit.range	= 280;
									cDgnLit.spotAngle		= 130;}			//15-39
			if(cPosPCJD <=24 && cPosPCJD >=  1){cDgnLit.range	= 260;
									cDgnLit.spotAngle		= 110;}			//1-24
		}
		if(optSW == 1)
		{
			//灯りにゆらぎを付ける
			float cnIntensity	= GameObject.Find("DgnLight").light.intensity;
			// The intensity is kept between 0.8 and 1.2. cYrgSW 0 means rising and 1 means
			// falling, and reaching a bound sets the direction. Each step is 0.005, taken when
			// CreRan(1, 10) returns 9 or less, so at least 80 steps lie between the bounds.
			if(cnIntensity <= 0.8f				)	cYrgSW=0;
			if(cnIntensity >= 1.2f				)	cYrgSW=1;
			if(cYrgSW==0 && CRan.CreRan(1, 10)<=9	)	cnIntensity+= 0.005f;
			if(cYrgSW==1 && CRan.CreRan(1, 10)<=9	)	cnIntensity-= 0.005f;
			// When the last roll (RRan) is 10, the direction can turn before a bound is reached,
			// which keeps the flicker uneven.
			if(CRan.RRan==10 && cYrgSW==0		)	cYrgSW=1;
			if(CRan.RRan==10 && cYrgSW==1		)	cYrgSW=0;
			cDgnLit.intensity	= cnIntensity;
		}
	}
	//----------------------------------------------------------------
	//視点を層相当前後させる(camera.smoothfollowになぜか反応しないのでこっちで処理)
	//----------------------------------------------------------------
	void DgnMoveFootStamp()
	{
		// The light follows the camera's X/Z, truncated to short, and sits 50 units ahead in the
		// facing direction cPtMk. Facing 0 adds 50 to Z, 1 subtracts from Z, 2 adds to X and 3
		// subtracts from X.
		short cLtX	= (short)cNowViewX;																	//カメラ位置X
		short cLtZ	= (short)cNowViewZ;																	//カメラ位置Z
		if(cPtMk==0)			cLtZ+=50;																//Z
		if(cPtMk==1)			cLtZ-=50;																//Z
		if(cPtMk==2)			cLtX+=50;																//X
		if(cPtMk==3)			cLtX-=50;																//X

		float cPtY	= GameObject.Find("DgnCamera").transform.position.y;								//視点の高さＹ

		// The bob and footsteps run only at move speed 5 or less. Faster moves keep the camera
		// height unchanged.
		if(cMvSp <= 5)																					//高速移動のときは無視する
		{
			// cRttn is split into bands of 13: 1-13 up, 14-26 down, and so on to 92-100. Each call
			// moves the camera 0.1 in that band's direction. A value of 0 or above 100 leaves the
			// height as it is.
			if(cRttn >= 1f && cRttn <=13f)		cPtY	+= 0.1f;										//近づいたら盛り上げる
			if(cRttn >=14f && cRttn <=26f)		cPtY	-= 0.1f;										//近づいたら盛り上げる
			if(cRttn >=27f && cRttn <=39f)		cPtY	+= 0.1f;										//近づいたら盛り上げる
			if(cRttn >=40f && cRttn <=52f)		cPtY	-= 0.1f;										//近づいたら盛り上げる
			if(cRttn >=53f && cRttn <=65f)		cPtY	+= 0.1f;										//近づいたら盛り上げる
			if(cRttn >=66f && cRttn <=78f)		cPtY	-= 0.1f;										//近づいたら盛り上げる
			if(cRttn >=79f && cRttn <=91f)		cPtY	+= 0.1f;										//近づいたら盛り上げる
			if(cRttn >=92f && cRttn <=100f)		cPtY	-= 0.1f;										//近づいたら盛り上げる

			// && binds tighter than ||. At speeds up to 4 a step sounds when cRttn is a multiple
			// of 24 (24, 48, 72, 96), and at speed 5 when it is a multiple of 20. cFootStmp
			// switches between the two sounds so consecutive steps differ.
			if(cRttn%24==0 && cMvSp<=4 || cRttn%20==0 && cMvSp==5)										//足音階隔発音
			{
				switch(cFootStmp)
				{
	       		case 0:GameObject.Find("SEPlayer").SendMessage("SEf2Play");
					   cFootStmp=1;
					   break;
	       		case 1:GameObject.Find("SEPlayer").SendMessage("SEf3Play");
					   cFootStmp=0;
					   break;
				}
			}
		}

		// Only Y comes from the bob. X and Z are the untruncated view coordinates, while the light
		// at height 2 uses the offset short values.
		GameObject.Find("DgnCamera").transform.position	= new Vector3(cNowViewX, cPtY, cNowViewZ);	//視点位置
		GameObject.Find("DgnLight" ).transform.position	= new Vector3(cLtX,		 2	 , cLtZ    );	//ライト位置
	}
	//----------------------------------------------------------------
	//Ｙ座標に対応したＤＢのデータを参照する
	//----------------------------------------------------------------
	string DgnYYDataGet(short FrIdx,short YYIdx)
	{
		// Returns the row string at index YYIdx (0 to 40) of the map table for floor index FrIdx.
		// A negative index or a row outside 0 to 40 gives an empty string. FrIdx is used directly
		// as an array index, so callers pass an index, not a floor ID.
		string cDataVal	= string.Empty;
		if(FrIdx <= -1)					return cDataVal;
		if(YYIdx <= -1)					return cDataVal;

		switch(YYIdx)
		{
   		case 40:cDataVal=UDB.UDB30Map.Y40[FrIdx];break;case 39:cDataVal=UDB.UDB30Map.Y39[FrIdx];break;
   		case 19:cDataVal=UDB.UDB30Map.Y19[FrIdx];break;case 38:cDataVal=UDB.UDB30Map.Y38[FrIdx];break;
   		case 18:cDataVal=UDB.UDB30Map.Y18[FrIdx];break;case 37:cDataVal=UDB.UDB30Map.Y37[FrIdx];break;
   		case 17:cDataVal=UDB.UDB30Map.Y17[FrIdx];break;case 36:cDataVal=UDB.UDB30Map.Y36[FrIdx];break;
   		case 16:cDataVal=UDB.UDB30Map.Y16[FrIdx];break;case 35:cDataVal=UDB.UDB30Map.Y35[FrIdx];break;
   		case 15:cDataVal=UDB.UDB30Map.Y15[FrIdx];break;case 34:cDataVal=UDB.UDB30Map.Y34[FrIdx];break;
   		case 14:cDataVal=UDB.UDB30Map.Y14[FrIdx];break;case 33:cDataVal=UDB.UDB30Map.Y33[FrIdx];break;
   		case 13:cDataVal=UDB.UDB30Map.Y13[FrIdx];break;case 32:cDataVal=UDB.UDB30Map.Y32[FrIdx];break;
   		case 12:cDataVal=UDB.UDB30Map.Y12[FrIdx];break;case 31:cDataVal=UDB.UDB30Map.Y31[FrIdx];break;
   		case 11:cDataVal=UDB.UDB30Map.Y11[FrIdx];break;case 30:cDataVal=UDB.UDB30Map.Y30[FrIdx];break;
   		case 10:cDataVal=UDB.UDB30Map.Y10[FrIdx];break;case 29:cDataVal=UDB.UDB30Map.Y29[FrIdx];break;
   		case  9:cDataVal=UDB.UDB30Map.Y09[FrIdx];break;case 28:cDataVal=UDB.UDB30Map.Y28[FrIdx];break;
   		case  8:cDataVal=UDB.UDB30Map.Y08[FrIdx];break;case 27:cDataVal=UDB.UDB30Map.Y27[FrIdx];break;
   		case  7:cDataVal=UDB.UDB30Map.Y07[FrIdx];break;case 26:cDataVal=UDB.UDB30Map.Y26[FrIdx];break;
   		case  6:cDataVal=UDB.UDB30Map.Y06[FrIdx];break;case 25:cDataVal=UDB.UDB30Map.Y25[FrIdx];break;
   		case  5:cDataVal=UDB.UDB30Map.Y05[FrIdx];break;case 24:cDataVal=UDB.UDB30Map.Y24[FrIdx];break;
   		case  4:cDataVal=UDB.UDB30Map.Y04[FrIdx];break;case 23:cDataVal=UDB.UDB30Map.Y23[FrIdx];break;
   		case  3:cDataVal=UDB.UDB30Map.Y03[FrIdx];break;case 22:cDataVal=UDB.UDB30Map.Y22[FrIdx];break;
   		case  2:cDataVal=UDB.UDB30Map.Y02[FrIdx];break;case 21:cDataVal=UDB.UDB30Map.Y21[FrIdx];break;
   		case  1:cDataVal=UDB.UDB30Map.Y01[FrIdx];break;case 20:cDataVal=UDB.UDB30Map.Y20[FrIdx];break;
   		case  0:cDataVal=UDB.UDB30Map.Y00[FrIdx];break;
		}
		return cDataVal;
	}
	//----------------------------------------------------------------
	//CDBから灯りと塔のテクスチャを参照
	//----------------------------------------------------------------
	string DgnYYTouhGet(short FrId,short YYIdx)
	{
		string cDataVal	= string.Empty;
		// Unlike DgnYYDataGet, this takes a floor ID and first finds its index in FlrID. An
		// unknown ID gives -1 and an empty string.
		short FrIdx		= (short)Array.IndexOf(CDB.CDB20MapWrt.FlrID, FrId);if(FrIdx	<= -1)	return cDataVal;
		if(YYIdx <= -1)						return cDataVal;

		switch(YYIdx)
		{
   		case 40:cDataVal=CDB.CDB20MapWrt.Y40[FrIdx];break;case 39:cDataVal=CDB.CDB20MapWrt.Y39[FrIdx];break;
   		case 19:cDataVal=CDB.CDB20MapWrt.Y19[FrIdx];break;case 38:cDataVal=CDB.CDB20MapWrt.Y38[FrIdx];break;
   		case 18:cDataVal=CDB.CDB20MapWrt.Y18[FrIdx];break;case 37:cDataVal=CDB.CDB20MapWrt.Y37[FrIdx];break;
   		case 17:cDataVal=CDB.CDB20MapWrt.Y17[FrIdx];break;case 36:cDataVal=CDB.CDB20MapWrt.Y36[FrIdx];break;
   		case 16:cDataVal=CDB.CDB20MapWrt.Y16[FrIdx];break;case 35:cDataVal=CDB.CDB20MapWrt.Y35[FrIdx];break;
   		case 15:cDataVal=CDB.CDB20MapWrt.Y15[FrIdx];break;case 34:cDataVal=CDB.CDB20MapWrt.Y34[FrIdx];break;
   		case 14:cDataVal=CDB.CDB20MapWrt.Y14[FrIdx];break;case 33:cDataVal=CDB.CDB20MapWrt.Y33[FrIdx];break;
   		case 13:cDataVal=CDB.CDB20MapWrt.Y13[FrIdx];break;case 32:cDataVal=CDB.CDB20MapWrt.Y32[FrIdx];break;
   		case 12:cDataVal=CDB.CDB20MapWrt.Y12[FrIdx];break;case 31:cDataVal=CDB.CDB20MapWrt.Y31[FrIdx];break;
   		case 11:cDataVal=CDB.CDB20MapWrt.Y11[FrIdx];break;case 30:cDataVal=CDB.CDB20MapWrt.Y30[FrIdx];break;
   		case 10:cDataVal=CDB.CDB20MapWrt.Y10[FrIdx];break;case 29:cDataVal=CDB.CDB20MapWrt.Y29[FrIdx];break;
   		case  9:cDataVal=CDB.CDB20MapWrt.Y09[FrIdx];break;case 28:cDataVal=CDB.CDB20MapWrt.Y28[FrIdx];break;
   		case  8:cDataVal=CDB.CDB20MapWrt.Y08[FrIdx];break;case 27:cDataVal=CDB.CDB20MapWrt.Y27[FrIdx];break;
   		case  7:cDataVal=CDB.CDB20MapWrt.Y07[FrIdx];break;case 26:cDataVal=CDB.CDB20MapWrt.Y26[FrIdx];break;
   		case  6:cDataVal=CDB.CDB20MapWrt.Y06[FrIdx];break;case 25:cDataVal=CDB.CDB20MapWrt.Y25[FrIdx];break;
   		case  5:cDataVal=CDB.CDB20MapWrt.Y05[FrIdx];break;case 24:cDataVal=CDB.CDB20MapWrt.Y24[FrIdx];break;
   		case  4:cDataVal=CDB.CDB20MapWrt.Y04[FrIdx];break;case 23:cDataVal=CDB.CDB20MapWrt.Y23[FrIdx];break;
   		case  3:cDataVal=CDB.CDB20MapWrt.Y03[FrIdx];break;case 22:cDataVal=CDB.CDB20MapWrt.Y22[FrIdx];break;
   		case  2:cDataVal=CDB.CDB20MapWrt.Y02[FrIdx];break;case 21:cDataVal=CDB.CDB20MapWrt.Y21[FrIdx];break;
   		case  1:cDataVal=CDB.CDB20MapWrt.Y01[FrIdx];break;case 20:cDataVal=CDB.CDB20MapWrt.Y20[FrIdx];break;
   		case  0:cDataVal=CDB.CDB20MapWrt.Y00[FrIdx];break;
		}
		return cDataVal;
	}
	//----------------------------------------------------------------
	//フレーム番号からテクスチャを参照
	//----------------------------------------------------------------
	short  DgnMateIdxGet(short ixXX,short ixYY)
	{
		// Returns 0 while the wireframe switch is 1. Otherwise floors map to materials: 1-6 give
		// 1, 7-16 give 3, 17-25 give 4, 26 and up give 5, and floor 0 or below stays 0.
		short cMateFr	= 0;
		//冒険の壁
		if(KDB.WireFrameSW != 1)																	//ワイヤフレームボタン
		{
			// The ceiling override comes after the range checks so it wins. On floor 6 a cell with
			// X 0-40 and Y 23-40 gets 2 instead of 1.
			if(cPtFr>=1 && cPtFr<= 6)		cMateFr	= 1;		//予見の塔
			if(cPtFr>=7 && cPtFr<=16)		cMateFr	= 3;		//リル・マズアの遺跡 + 禁断の魔術書
			if(cPtFr>=17 && cPtFr<=25)		cMateFr	= 4;		//ファイスナー・ブルンヒルトの生誕地
			if(cPtFr>=26)					cMateFr	= 5;		//禁・封印区域
			//上層の天井壁
			if(cPtFr==6 && ixXX>= 0 && ixXX<=40 && ixYY>=23 && ixYY<=40)		cMateFr = 2;	//予見の塔
		}
		return cMateFr;
	}
	//----------------------------------------------------------------
	//迷宮機能
	//----------------------------------------------------------------
	void DgnGenToubou()
	{
		//迷宮機能反応
		short cGenCh = 0;
		// Compares the party cell (cPtXX, cPtYY) and facing cPtMk with the point (GenXX, GenYY).
		// Within one facing, the four conditions exclude one another, giving 102, 101, 108 or 107
		// in EnterSW. With Gen at (5,5) and facing 0, standing at (5,8) gives 102, (5,2) gives
		// 101, (3,5) gives 108 and (7,5) gives 107.
		if(cPtXX==GenXX 	&& cPtYY >GenYY		&& cPtMk==0)	{EnterSW=102;cGenCh=1;}	//前面
		if(cPtXX==GenXX 	&& cPtYY <GenYY		&& cPtMk==1)	{EnterSW=102;cGenCh=1;}	//同行
		if(cPtXX >GenXX		&& cPtYY==GenYY		&& cPtMk==2)	{EnterSW=102;cGenCh=1;}	//方向
		if(cPtXX <GenXX 	&& cPtYY==GenYY		&& cPtMk==3)	{EnterSW=102;cGenCh=1;}	//チェック

		if(cPtXX==GenXX && cPtYY <GenYY && cPtMk==0)			{EnterSW=101;cGenCh=1;}	//前面
		if(cPtXX==GenXX && cPtYY >GenYY && cPtMk==1)			{EnterSW=101;cGenCh=1;}	//同行
		if(cPtXX <GenXX && cPtYY==GenYY && cPtMk==2)			{EnterSW=101;cGenCh=1;}	//方向
		if(cPtXX >GenXX && cPtYY==GenYY && cPtMk==3)			{EnterSW=101;cGenCh=1;}	//チェック

		if(cPtXX <GenXX && cPtYY==GenYY && cPtMk==0)			{EnterSW=108;cGenCh=1;}	//前面
		if(cPtXX >GenXX && cPtYY==GenYY && cPtMk==1)			{EnterSW=108;cGenCh=1;}	//同行
		if(cPtXX==GenXX && cPtYY >GenYY && cPtMk==2)			{EnterSW=108;cGenCh=1;}	//方向
		if(cPtXX==GenXX && cPtYY <GenYY && cPtMk==3)			{EnterSW=108;cGenCh=1;}	//チェック

		if(cPtXX >GenXX && cPtYY==GenYY && cPtMk==0)			{EnterSW=107;cGenCh=1;}	//前面
		if(cPtXX <GenXX && cPtYY==GenYY && cPtMk==1)			{EnterSW=107;cGenCh=1;}	//同行
		if(cPtXX==GenXX && cPtYY <GenYY && cPtMk==2)			{EnterSW=107;cGenCh=1;}	//方向
		if(cPtXX==GenXX && cPtYY >GenYY && cPtMk==3)			{EnterSW=107;cGenCh=1;}	//チェック

		// A cell sharing neither row nor column with the point, or the point's own cell, sets
		// nothing. In that case EnterSW and GenToub both go back to 0.
		if(EnterSW == 801 || cGenCh == 0){EnterSW=0;GenToub=0;}						//一致しなかったらさかのぼる
	}
	//----------------------------------------------------------------
	//エンディング抽選
	//----------------------------------------------------------------
	short EndingChk()
	{
		//リル解放済み
		short cTrofiyIdx	= (short)Array.IndexOf(CDB.CDB21Trophy.ID, (short)5);
		// A missing trophy with ID 5 is only logged in debug mode. The index stays -1 and the
		// check below returns 0.
		if(UDB.DebugSW && cTrofiyIdx <= -1)
			print ("実績解放:リル･マズア討伐のIndex取得できず");

		short cRetRil		= 0;
		// Returns 1 only if three things hold: trophy 5's okSW is 0, battle record 582 has a count
		// of at least 1, and KoteiMonsChk(2) returns 1 or more. Otherwise it returns 0.
		if(cTrofiyIdx >= 0 && CDB.CDB21Trophy.okSW[cTrofiyIdx] == 0)											//リル解放済み
		{
			short cBatID	= 582;		//リル・マズア倒したか参照
			short cBatIdx	= (short)Array.IndexOf(CDB.CDB11Toubatu.BatID, cBatID);
			// KoteiMonsChk runs whenever the trophy check passes, even if the battle record then
			// fails.
			short cRanAddS	= CKansu2.KoteiMonsChk(2);
			if(cBatIdx >= 0 && CDB.CDB11Toubatu.BatSU[cBatIdx] >= 1 && cRanAddS >= 1)
				cRetRil		= 1;
		}
		return cRetRil;
	}
	//----------------------------------------------------------------
	//立ち位置ボタンの座標を元のサイズに戻す
	//----------------------------------------------------------------
	void ButtonPosSet()
	{
		// Each button array goes back to layout 0 through GUIButtonPositionSetting. This includes
		// CllMap and CllCmp, which the move-area sums below read, so these calls must come first.
		CPositionSet.GUIButtonPositionSetting(YukoB1,0);//有向パレット
		CPositionSet.GUIButtonPositionSetting(YukoB2,0);
		CPositionSet.GUIButtonPositionSetting(YukoB3,0);
		CPositionSet.GUIButtonPositionSetting(YukoNg1,0);//無効ほこ
		CPositionSet.GUIButtonPositionSetting(YukoNg2,0);
		CPositionSet.GUIButtonPositionSetting(YukoNg3,0);
		CPositionSet.GUIButtonPositionSetting(YukoNg4,0);
		CPositionSet.GUIButtonPositionSetting(YukoNg5,0);
		CPositionSet.GUIButtonPositionSetting(YukoNg6,0);
		CPositionSet.GUIButtonPositionSetting(YukoNg7,0);
		CPositionSet.GUIButtonPositionSetting(BDe1Ps,0);//ハシゴメニュー
		CPositionSet.GUIButtonPositionSetting(BDe2Ps,0);
		CPositionSet.GUIButtonPositionSetting(BHa1Ps,0);
		CPositionSet.GUIButtonPositionSetting(BHa2Ps,0);
		CPositionSet.GUIButtonPositionSetting(KeyDrB1,0);//探検キー取得
		CPositionSet.GUIButtonPositionSetting(KeyDrB2,0);
		CPositionSet.GUIButtonPositionSetting(KeyDrB3,0);
		CPositionSet.GUIButtonPositionSetting(PtMen01,0);//パーティメニュー
		CPositionSet.GUIButtonPositionSetting(PtMen02,0);
		CPositionSet.GUIButtonPositionSetting(PtMen03,0);
		CPositionSet.GUIButtonPositionSetting(PtMen04,0);
		CPositionSet.GUIButtonPositionSetting(PtMen05,0);
		CPositionSet.GUIButtonPositionSetting(PtMen06,0);
		CPositionSet.GUIButtonPositionSetting(PtMen07,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn01,0);//イベントボタン
		CPositionSet.GUIButtonPositionSetting(EvBtn02,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn03,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn04,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn05,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn06,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn07,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn08,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn09,0);			//塔内エレベータ
		CPositionSet.GUIButtonPositionSetting(EvBtn10,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn11,0);
		CPositionSet.GUIButtonPositionSetting(EvBtn12,0);			// ただ回転する床
		CPositionSet.GUIButtonPositionSetting(EzySta,0);			// ２Ｄ４Ｄ感知ボタン
		CPositionSet.GUIButtonPositionSetting(CllCmp,0);			// スピンして戻る画像
		CPositionSet.GUIButtonPositionSetting(CllMap,0);
		CPositionSet.GUIButtonPositionSetting(CllMp2,0);

		// The two move areas are built from the reset arrays. CllMv1 starts where Manu[4]+Manu[6]
		// ends and spans to CllMap[4], with height CllMap[5]+CllMap[7]. If Manu[4] is 100, Manu[6]
		// is 50 and CllMap[4] is 400, CllMv1[0] is 150 and CllMv1[2] is 250.
		if(KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4)
		{
			CllMv1[0] = KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6];			//有効期限前進反転ボタン
			CllMv1[1] = 0;
			CllMv1[2] = CllMap[4]-CllMv1[0];
			CllMv1[3] = CllMap[5]+CllMap[7];

			CllMv2[0] = KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6];			//有効期限後進垂直移動ボタン
			CllMv2[1] = CllMap[5]+CllMap[7];
			CllMv2[2] = KDB.KDB02CtrlBtn.Akey[4]-CllMv2[0];
			CllMv2[3] = CllCmp[5]-CllMap[5]-CllMap[7];
		}
		// Control layouts 2 and 5 measure from the Bkey button instead. CllMv2's width here
		// reaches CllMap[4]+CllMap[6] rather than stopping at Akey[4].
		if(KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
		{
			CllMv1[0] = KDB.KDB02CtrlBtn.Bkey[4]+KDB.KDB02CtrlBtn.Bkey[6];
			CllMv1[1] = 0;
			CllMv1[2] = CllMap[4]-CllMv1[0];
			CllMv1[3] = CllMap[5]+CllMap[7];

			CllMv2[0] = KDB.KDB02CtrlBtn.Bkey[4]+KDB.KDB02CtrlBtn.Bkey[6];
			CllMv2[1] = CllMap[5]+CllMap[7];
			CllMv2[2] = CllMap[4]+CllMap[6]-CllMv2[0];
			CllMv2[3] = CllCmp[5]-CllMap[5]-CllMap[7];
		}
		if(KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
		{
			CllMv1[0] = KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6];
			CllMv1[1] = 0;
			CllMv1[2] = CllMap[4]-CllMv1[0];
			CllMv1[3] = CllMap[5]+CllMap[7];

			CllMv2[0] = KDB.KDB02CtrlBtn.Manu[4]+KDB.KDB02CtrlBtn.Manu[6];
			CllMv2[1] = CllMap[5]+CllMap[7];
			CllMv2[2] = CllMap[4]+CllMap[6]-CllMv2[0];
			CllMv2[3] = CllCmp[5]-CllMap[5]-CllMap[7];
		}

		// Elements 4 to 7 copy elements 0 to 3. A control layout outside 1 to 6 leaves 0 to 3 as
		// they were and still copies them.
		CllMv1[4] = CllMv1[0];		CllMv2[4] = CllMv2[0];
		CllMv1[5] = CllMv1[1];		CllMv2[5] = CllMv2[1];
		CllMv1[6] = CllMv1[2];		CllMv2[6] = CllMv2[2];
		CllMv1[7] = CllMv1[3];		CllMv2[7] = CllMv2[3];
	}
}
