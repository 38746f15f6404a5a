/*
 * Repositions GUIText offsets, key images and button rectangles for the current screen, and runs
 * small per-call fade, blink and save helpers. Reference positions are treated as values for a
 * screen 640 pixels high and converted with one scale, Screen.height/640. Texts are centred on a
 * square of side Screen.height, while key-image buttons are centred on an aspect width stored in
 * KDB.KDB01CtrlImg. KeyImagePositionSetting must run before anything reads the live key positions
 * or button rectangles, and CtrlPositionChange steps KDB.KDB01CtrlImg.SW and then re-runs it. The
 * animation helpers keep their counters and phase flags in static KDB fields, so each call
 * advances one step, and scene objects are looked up by name or tag on every call.
 */
using UnityEngine;
using System;

/// <summary>
/// Derives from MonoBehaviour, but every shown member is static and none uses instance state.
/// </summary>
public class CPositionSet : MonoBehaviour {

public static Vector3 KeyPos;

	//=========================================================
	//◆GUI位置・サイズ調整
	//=========================================================
	public static void GUItextPositionSetting()
	{
	float ScreenXSize=(float)Screen.width;
	float ScreenYSize=(float)Screen.height;
	float LeftMergin,PointX;
	float PointY,PointScale;
	int FontSize,MojiCnt;

	// Font and material are copied from the scene object named FontSize18. That object must exist
	// with a GUIText, or this throws before any text is changed.
	Font BackupFont=GameObject.Find("FontSize18").guiText.font;
	Material BackupMaterial=GameObject.Find("FontSize18").guiText.material;
	MojiCnt=0;

	// Horizontal margin that centres a square of side Screen.height on the screen: at 1920x1080 it
	// is (1920-1080)/2 = 420.
	LeftMergin = ((ScreenXSize-ScreenYSize) / 2);

	// Reference-to-screen scale, for example 1080/640 = 1.6875.
	PointScale=ScreenYSize/640.0f;

	PointX=0;
	PointY=0;

	FontSize=18;

	// The base size from table 0 is the size every converted text gets unless a name-specific
	// override follows.
	FontSize=GUItextFontSizeGet (0);

		Vector2 GUIPos=new Vector2(-99,-99);
	
		GameObject[] obj;
		// First pass: every object tagged GUI Text Object.
		obj=GameObject.FindGameObjectsWithTag("GUI Text Object");
		long ObjLength = GameObject.FindGameObjectsWithTag("GUI Text Object").Length;
		
		for(short Cnt=0; Cnt<ObjLength; Cnt++)
		{
			// pixelOffset is read as a reference value and then overwritten with the screen value.
			// Running this method again on the same objects therefore scales the already converted
			// offsets a second time.
			GUIPos=obj[Cnt].guiText.pixelOffset;
			MojiCnt=GUItextMoJICnt(obj[Cnt]);

			// Reference x is shifted by 160 before scaling, so x = 480 lands on the screen centre:
			// at 1920x1080, (480-160)*1.6875+420 = 960; at 1136x640, 320*1+248 = 568.
			PointY=(GUIPos.x-160)*PointScale;	//640を基準にオフセットを再計算する
			if(obj[Cnt].guiText.anchor==TextAnchor.UpperCenter || obj[Cnt].guiText.anchor==TextAnchor.MiddleCenter || obj[Cnt].guiText.anchor==TextAnchor.LowerCenter)
			{GUIPos.x=(PointY+LeftMergin);}

			// Only centre and left anchors get a new x. Right-anchored texts keep their reference
			// x, although their y is still scaled below.
			if(obj[Cnt].guiText.anchor==TextAnchor.UpperLeft || obj[Cnt].guiText.anchor==TextAnchor.MiddleLeft || obj[Cnt].guiText.anchor==TextAnchor.LowerLeft)
			{GUIPos.x=(PointY+LeftMergin)+(PointX*MojiCnt/2);}

			// Vertical offsets only scale and take no margin, because the reference height maps
			// onto the full screen height.
			GUIPos.y=GUIPos.y*PointScale;

			obj[Cnt].guiText.pixelOffset=GUIPos;
			obj[Cnt].guiText.font=BackupFont;
			obj[Cnt].guiText.material=BackupMaterial;
			obj[Cnt].guiText.fontSize=FontSize;
			//================================================
			if(obj[Cnt].name=="SaveText")
			{
				// The table 1 size is smaller than the base size in every height range, for
				// example 22 against 30 at 1080 high.
				obj[Cnt].guiText.fontSize=GUItextFontSizeGet(1);
				obj[Cnt].guiText.material.color =Color.black;
			}
			//================================================
			if(obj[Cnt].name=="HaikText")
			{
				obj[Cnt].guiText.fontSize=GUItextFontSizeGet(1);
				obj[Cnt].guiText.material.color =Color.white;
			}
			//================================================
		}

		// Second pass: status-line texts get the same conversion and base font, but not the
		// SaveText/HaikText overrides.
		obj=GameObject.FindGameObjectsWithTag("Ezy Status Line");
		ObjLength = GameObject.FindGameObjectsWithTag("Ezy Status Line").Length;
		
		for(short Cnt=0; Cnt<ObjLength; Cnt++)
		{
		// Objects named PNmWk and PNmWkW are skipped entirely here, keeping their offset, font and
		// size. ObjFadeOut's status-line pass skips them too.
		if(obj[Cnt].name!="PNmWk" && obj[Cnt].name!="PNmWkW")
		{
			GUIPos=obj[Cnt].guiText.pixelOffset;
			MojiCnt=GUItextMoJICnt(obj[Cnt]);

			PointY=(GUIPos.x-160)*PointScale;	//640を基準にオフセットを再計算する
			if(obj[Cnt].guiText.anchor==TextAnchor.UpperCenter || obj[Cnt].guiText.anchor==TextAnchor.MiddleCenter || obj[Cnt].guiText.anchor==TextAnchor.LowerCenter)
			{GUIPos.x=(PointY+LeftMergin);}

			if(obj[Cnt].guiText.anchor==TextAnchor.UpperLeft || obj[Cnt].guiText.anchor==TextAnchor.MiddleLeft || obj[Cnt].guiText.anchor==TextAnchor.LowerLeft)
			{GUIPos.x=(PointY+LeftMergin)+(PointX*MojiCnt/2);}

			GUIPos.y=GUIPos.y*PointScale;

			obj[Cnt].guiText.pixelOffset=GUIPos;
			obj[Cnt].guiText.font=BackupFont;
			obj[Cnt].guiText.material=BackupMaterial;
			obj[Cnt].guiText.fontSize=FontSize;
			//================================================
		}
		}
	}
	
	/// <summary>
	/// Converts one text from an offset the caller supplies rather than its current pixelOffset, so
	/// repeated calls with the same GUIPos give the same result. Otherwise it follows
	/// GUItextPositionSetting's rules, including the FontSize18 lookup, the anchor cases and the
	/// SaveText/HaikText overrides.
	/// </summary>
	public static void GUItextPositionSetTantai(GameObject wkGUItext, Vector2 GUIPos)
	{
			float ScreenXSize=(float)Screen.width;
	float ScreenYSize=(float)Screen.height;
	float LeftMergin,PointX;
	float PointY,PointScale;
	int FontSize,MojiCnt;

	Font BackupFont=GameObject.Find("FontSize18").guiText.font;
	Material BackupMaterial=GameObject.Find("FontSize18").guiText.material;

	LeftMergin = ((ScreenXSize-ScreenYSize) / 2);

	PointScale=ScreenYSize/640.0f;

	PointX=0;
	PointY=0;

	FontSize=18;

	FontSize=GUItextFontSizeGet (0);

			MojiCnt=GUItextMoJICnt(wkGUItext);

			// Same mapping as the bulk pass: reference x minus 160, times the scale, plus the
			// square-centring margin.
			PointY=(GUIPos.x-160)*PointScale;	//640を基準にオフセットを再計算する
			if(wkGUItext.guiText.anchor==TextAnchor.UpperCenter || wkGUItext.guiText.anchor==TextAnchor.MiddleCenter || wkGUItext.guiText.anchor==TextAnchor.LowerCenter)
			{GUIPos.x=(PointY+LeftMergin);}

			if(wkGUItext.guiText.anchor==TextAnchor.UpperLeft || wkGUItext.guiText.anchor==TextAnchor.MiddleLeft || wkGUItext.guiText.anchor==TextAnchor.LowerLeft)
			{GUIPos.x=(PointY+LeftMergin)+(PointX*MojiCnt/2);}

			GUIPos.y=GUIPos.y*PointScale;

			wkGUItext.guiText.pixelOffset=GUIPos;
			wkGUItext.guiText.font=BackupFont;
			wkGUItext.guiText.material=BackupMaterial;
			wkGUItext.guiText.fontSize=FontSize;

			if(wkGUItext.name=="SaveText")
			{
				wkGUItext.guiText.fontSize=GUItextFontSizeGet(1);
				wkGUItext.guiText.material.color =Color.black;
			}

			if(wkGUItext.name=="HaikText")
			{
				wkGUItext.guiText.fontSize=GUItextFontSizeGet(1);
				wkGUItext.guiText.material.color =Color.white;
			}
	}
	


	/// <summary>
	/// Chooses a font size from Screen.height using one of four tables selected by optSW from 0 to
	/// 3. Each table is a run of non-overlapping inclusive ranges, so exactly one assignment fires
	/// for heights up to 9999. Taller screens, or any other optSW, keep the default of 18.
	/// </summary>
	public static short GUItextFontSizeGet(short optSW)
	{
		float ScreenYSize=(float)Screen.height;
		short FontSize=18;



		//ベースフォントサイズを決める optSW==0

		if(optSW==0)
		{
			if(ScreenYSize>=0 && ScreenYSize<=480){FontSize=12;}
			if(ScreenYSize>=481 && ScreenYSize<=540){FontSize=14;}
			if(ScreenYSize>=541 && ScreenYSize<=640){FontSize=18;}
			if(ScreenYSize>=641 && ScreenYSize<=750){FontSize=20;}
			if(ScreenYSize>=751 && ScreenYSize<=800){FontSize=22;}
			
			if(ScreenYSize>=801 && ScreenYSize<=1080){FontSize=30;}
			if(ScreenYSize>=1081 && ScreenYSize<=1200){FontSize=32;}

			if(ScreenYSize>=1201 && ScreenYSize<=1440){FontSize=40;}
			if(ScreenYSize>=1441 && ScreenYSize<=1536){FontSize=42;}
			if(ScreenYSize>=1537 && ScreenYSize<=9999){FontSize=44;}
		}

		//メッセージテキストフォントサイズを決める optSW==1
		if(optSW==1)
		{
			if(ScreenYSize>=0 && ScreenYSize<=480){FontSize=10;}
			if(ScreenYSize>=481 && ScreenYSize<=540){FontSize=10;}
			if(ScreenYSize>=541 && ScreenYSize<=640){FontSize=14;}
			if(ScreenYSize>=641 && ScreenYSize<=750){FontSize=14;}
			if(ScreenYSize>=751 && ScreenYSize<=800){FontSize=16;}
			
			if(ScreenYSize>=801 && ScreenYSize<=1080){FontSize=22;}
			if(ScreenYSize>=1081 && ScreenYSize<=1200){FontSize=26;}

			if(ScreenYSize>=1201 && ScreenYSize<=1440){FontSize=30;}
			if(ScreenYSize>=1441 && ScreenYSize<=1536){FontSize=32;}
			if(ScreenYSize>=1537 && ScreenYSize<=9999){FontSize=34;}
		}

		//場所名フォントサイズを決める optSW==2
		if(optSW==2)
		{
			if(ScreenYSize>=0 && ScreenYSize<=480){FontSize=12;}
			if(ScreenYSize>=481 && ScreenYSize<=540){FontSize=12;}
			if(ScreenYSize>=541 && ScreenYSize<=640){FontSize=16;}
			if(ScreenYSize>=641 && ScreenYSize<=750){FontSize=18;}
			if(ScreenYSize>=751 && ScreenYSize<=800){FontSize=20;}
			
			if(ScreenYSize>=801 && ScreenYSize<=1080){FontSize=26;}
			if(ScreenYSize>=1081 && ScreenYSize<=1200){FontSize=30;}

			if(ScreenYSize>=1201 && ScreenYSize<=1440){FontSize=36;}
			if(ScreenYSize>=1441 && ScreenYSize<=1536){FontSize=38;}
			if(ScreenYSize>=1537 && ScreenYSize<=9999){FontSize=40;}
		}

				//現在HPフォントサイズを決める optSW==3
		if(optSW==3)
		{
			if(ScreenYSize>=0 && ScreenYSize<=480){FontSize=8;}
			if(ScreenYSize>=481 && ScreenYSize<=540){FontSize=10;}
			if(ScreenYSize>=541 && ScreenYSize<=640){FontSize=12;}		
			if(ScreenYSize>=641 && ScreenYSize<=750){FontSize=12;}
			if(ScreenYSize>=751 && ScreenYSize<=800){FontSize=14;}
			
			if(ScreenYSize>=801 && ScreenYSize<=1080){FontSize=20;}
			if(ScreenYSize>=1081 && ScreenYSize<=1200){FontSize=22;}

			if(ScreenYSize>=1201 && ScreenYSize<=1440){FontSize=26;}
			if(ScreenYSize>=1441 && ScreenYSize<=1536){FontSize=28;}
			if(ScreenYSize>=1537 && ScreenYSize<=9999){FontSize=30;}
		}
	return FontSize;
	}
	
	/// <summary>
	/// Returns the character count of the longest line, splitting only on '\n'. For example,
	/// "ab\ncde" gives 3, and empty text gives 0 because Split returns one empty string. A '\r'
	/// before a newline counts as a character.
	/// </summary>
	public static int GUItextMoJICnt(GameObject wkGUItext)
	{
	string[] uchiwakeStr;
	short Soe1;	
	short Soe2;
	uchiwakeStr=wkGUItext.guiText.text.Split('\n');
	Soe1=(short)uchiwakeStr.Length;
	Soe2=0;
	for(short Cnt1=0; Cnt1<Soe1;Cnt1++)
	{
		short SoeW2=(short)uchiwakeStr[Cnt1].Length;
		if(Soe2<SoeW2){Soe2=SoeW2;}
	}
	return Soe2;
	}

	/// <summary>
	/// Converts a button rectangle held in a float array of at least eight entries: entries 0-3 are
	/// reference x, y, width and height, and entries 4-7 receive the screen values. x uses the same
	/// 160 shift and square-centring margin as the texts; the other three only scale. At 1920x1080,
	/// [160, 100, 64, 32] writes 420, 168.75, 108 and 54.
	/// </summary>
	public static void GUIButtonPositionSetting(float[] GUIbtn,float AspS = 0)
	{
	float ScreenXSize=(float)Screen.width;
	float ScreenYSize=(float)Screen.height;
	float LeftMergin;
	float PointY,PointScale;

	PointScale=ScreenYSize/640.0f;

	LeftMergin = ((ScreenXSize-ScreenYSize) / 2);

	PointY=(GUIbtn[0]-160)*PointScale;
	
	GUIbtn[4]=PointY+LeftMergin;
	GUIbtn[5]=GUIbtn[1]*PointScale;
	GUIbtn[6]=GUIbtn[2]*PointScale;
	GUIbtn[7]=GUIbtn[3]*PointScale;
	}
	
	/// <summary>
	/// Same array layout as GUIButtonPositionSetting, but x is scaled without the 160 shift. The
	/// margin centres KDB.KDB01CtrlImg.AspXSize instead of a square, so AspXSize must already be
	/// set; KeyImagePositionSetting sets it before calling this.
	/// </summary>
	public static void GUIButtonPositionSettingKeyImage(float[] GUIbtn)
	{
	float ScreenXSize=(float)Screen.width;
	float ScreenYSize=(float)Screen.height;
	float PointScale;

	PointScale=ScreenYSize/640.0f;

	float LeftMergin;

	// At 2436x1125 with AspRate 2, AspXSize is 2000 and the margin is (2436-2000)/2 = 218. At an
	// exact 16:9 resolution the margin is 0.
	LeftMergin = ((ScreenXSize-(KDB.KDB01CtrlImg.AspXSize)));
	LeftMergin=LeftMergin/2;

	GUIbtn[4]=GUIbtn[0]*PointScale+LeftMergin;
	GUIbtn[5]=GUIbtn[1]*PointScale;
	GUIbtn[6]=GUIbtn[2]*PointScale;
	GUIbtn[7]=GUIbtn[3]*PointScale;
	}

	/// <summary>
	/// Classifies the screen ratio into KDB.KDB01CtrlImg.AspRate and derives AspXSize. It then
	/// copies the key positions and button rectangles for that ratio and the current SW from KDB's
	/// tables into the live fields, moves and re-skins the scene key images, and converts every
	/// live button rectangle to screen units.
	/// </summary>
	public static void KeyImagePositionSetting()
	{
	//アスペクトを決める
	//4:3	0
	//16:10	1
	//16:9	2
	//3:4	3

	short[] AspRateCnt={0,0,0,1};
	float ScreenXSize=(float)Screen.width;
	float ScreenYSize=(float)Screen.height;
	float Rate3,RateSS;
	float ScreenSSize;

	// The tests compare ratios without dividing by height. width/3 >= height/2 means width/height
	// >= 1.5, and comparing width/16 with height/10 and height/9 means >= 1.6 and >= 16/9. Slot 3
	// starts set, so any ratio below 1.5, portrait included, ends as AspRate 3.
	Rate3=ScreenXSize/3.0f;
	RateSS=ScreenXSize/16.0f;

	ScreenSSize=ScreenYSize/2.0f;
	if(Rate3>=ScreenSSize){AspRateCnt[0]=1;}
	ScreenSSize=ScreenYSize/10.0f;
	if(RateSS>=ScreenSSize){AspRateCnt[1]=1;}
	ScreenSSize=ScreenYSize/9.0f;
	if(RateSS>=ScreenSSize){AspRateCnt[2]=1;}
	// Later assignments win, so the widest class the screen passes is kept: 1920x1080 passes all
	// three tests and ends at 2, 1280x800 ends at 1, 960x640 at 0 and 1024x768 at 3.
	if(AspRateCnt[3]==1){KDB.KDB01CtrlImg.AspRate=3;}
	if(AspRateCnt[0]==1){KDB.KDB01CtrlImg.AspRate=0;}
	if(AspRateCnt[1]==1){KDB.KDB01CtrlImg.AspRate=1;}
	if(AspRateCnt[2]==1){KDB.KDB01CtrlImg.AspRate=2;}

	//アスペクトからゲーム内でのスクリーンサイズを計算する。

	if(KDB.KDB01CtrlImg.AspRate==0){KDB.KDB01CtrlImg.AspXSize=(ScreenYSize/2.0f)*3.0f;}
	// AspXSize is the width of the chosen ratio at the screen height; 640 high gives 960, 1024,
	// about 1137.8 and about 853.3 for rates 0 to 3. For rates 0 to 2 the chosen ratio never
	// exceeds the screen's, so AspXSize never exceeds Screen.width and the key-image margin is not
	// negative. Rate 3 can exceed the width on narrow screens.
	if(KDB.KDB01CtrlImg.AspRate==1){KDB.KDB01CtrlImg.AspXSize=(ScreenYSize/10.0f)*16.0f;}
	if(KDB.KDB01CtrlImg.AspRate==2){KDB.KDB01CtrlImg.AspXSize=(ScreenYSize/9.0f)*16.0f;}
	if(KDB.KDB01CtrlImg.AspRate==3){KDB.KDB01CtrlImg.AspXSize=(ScreenYSize/3.0f)*4.0f;}


	// SW 1 and 4 share one set of tables, as do 2 and 5, and 3 and 6; within a pair only the
	// materials loaded later differ. An SW outside 1 to 6 copies nothing and leaves the live
	// fields as they were.
	if(KDB.KDB01CtrlImg.SW==1 || KDB.KDB01CtrlImg.SW==4)
	{
		if(KDB.KDB01CtrlImg.AspRate==0)
		{
		// The KDB02CtrlBtn entries are float arrays, so after these assignments each live field
		// refers to the table's own array. The conversion at the end of this method therefore
		// writes entries 4-7 into that table.
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As0SW1Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As0SW1Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As0SW1Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As0SW1Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As0SW1Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As0SW1Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As0SW1Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As0SW1Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As0SW1Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As0SW1Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As0SW1Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As0SW1Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As0SW1Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As0SW1Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As0SW1HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As0SW1MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As0SW1HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As0SW1MHe2;
		}

		if(KDB.KDB01CtrlImg.AspRate==1)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As1SW1Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As1SW1Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As1SW1Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As1SW1Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As1SW1Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As1SW1Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As1SW1Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As1SW1Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As1SW1Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As1SW1Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As1SW1Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As1SW1Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As1SW1Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As1SW1Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As1SW1HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As1SW1MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As1SW1HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As1SW1MHe2;
		}
		if(KDB.KDB01CtrlImg.AspRate==2)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As2SW1Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As2SW1Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As2SW1Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As2SW1Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As2SW1Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As2SW1Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As2SW1Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As2SW1Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As2SW1Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As2SW1Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As2SW1Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As2SW1Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As2SW1Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As2SW1Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As2SW1HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As2SW1MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As2SW1HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As2SW1MHe2;
		}
		if(KDB.KDB01CtrlImg.AspRate==3)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As3SW1Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As3SW1Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As3SW1Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As3SW1Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As3SW1Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As3SW1Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As3SW1Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As3SW1Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As3SW1Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As3SW1Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As3SW1Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As3SW1Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As3SW1Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As3SW1Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As3SW1HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As3SW1MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As3SW1HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As3SW1MHe2;
		}
	}

	if(KDB.KDB01CtrlImg.SW==2 || KDB.KDB01CtrlImg.SW==5)
	{
		if(KDB.KDB01CtrlImg.AspRate==0)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As0SW2Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As0SW2Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As0SW2Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As0SW2Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As0SW2Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As0SW2Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As0SW2Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As0SW2Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As0SW2Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As0SW2Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As0SW2Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As0SW2Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As0SW2Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As0SW2Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As0SW2HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As0SW2MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As0SW2HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As0SW2MHe2;
		}
		if(KDB.KDB01CtrlImg.AspRate==1)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As1SW2Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As1SW2Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As1SW2Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As1SW2Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As1SW2Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As1SW2Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As1SW2Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As1SW2Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As1SW2Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As1SW2Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As1SW2Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As1SW2Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As1SW2Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As1SW2Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As1SW2HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As1SW2MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As1SW2HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As1SW2MHe2;
		}
		if(KDB.KDB01CtrlImg.AspRate==2)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As2SW2Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As2SW2Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As2SW2Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As2SW2Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As2SW2Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As2SW2Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As2SW2Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As2SW2Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As2SW2Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As2SW2Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As2SW2Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As2SW2Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As2SW2Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As2SW2Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As2SW2HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As2SW2MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As2SW2HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As2SW2MHe2;
		}
		if(KDB.KDB01CtrlImg.AspRate==3)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As3SW2Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As3SW2Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As3SW2Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As3SW2Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As3SW2Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As3SW2Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As3SW2Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As3SW2Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As3SW2Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As3SW2Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As3SW2Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As3SW2Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As3SW2Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As3SW2Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As3SW2HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As3SW2MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As3SW2HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As3SW2MHe2;
		}
	}

	if(KDB.KDB01CtrlImg.SW==3 || KDB.KDB01CtrlImg.SW==6)
	{
		if(KDB.KDB01CtrlImg.AspRate==0)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As0SW3Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As0SW3Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As0SW3Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As0SW3Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As0SW3Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As0SW3Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As0SW3Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As0SW3Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As0SW3Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As0SW3Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As0SW3Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As0SW3Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As0SW3Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As0SW3Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As0SW3HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As0SW3MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As0SW3HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As0SW3MHe2;
		}
		if(KDB.KDB01CtrlImg.AspRate==1)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As1SW3Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As1SW3Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As1SW3Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As1SW3Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As1SW3Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As1SW3Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As1SW3Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As1SW3Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As1SW3Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As1SW3Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As1SW3Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As1SW3Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As1SW3Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As1SW3Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As1SW3HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As1SW3MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As1SW3HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As1SW3MHe2;
		}
		if(KDB.KDB01CtrlImg.AspRate==2)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As2SW3Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As2SW3Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As2SW3Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As2SW3Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As2SW3Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As2SW3Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As2SW3Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As2SW3Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As2SW3Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As2SW3Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As2SW3Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As2SW3Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As2SW3Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As2SW3Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As2SW3HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As2SW3MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As2SW3HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As2SW3MHe2;
		}
		if(KDB.KDB01CtrlImg.AspRate==3)
		{
		KDB.KDB01CtrlImg.Hkey=		KDB.KDB01CtrlImg.As3SW3Hkey;
		KDB.KDB01CtrlImg.Akey=		KDB.KDB01CtrlImg.As3SW3Akey;
		KDB.KDB01CtrlImg.Bkey=		KDB.KDB01CtrlImg.As3SW3Bkey;
		KDB.KDB01CtrlImg.Rkey=		KDB.KDB01CtrlImg.As3SW3Rkey;
		KDB.KDB01CtrlImg.Pkey=		KDB.KDB01CtrlImg.As3SW3Pkey;
		KDB.KDB02CtrlBtn.Ukey=		KDB.KDB02CtrlBtn.As3SW3Ukey;
		KDB.KDB02CtrlBtn.Skey=		KDB.KDB02CtrlBtn.As3SW3Skey;
		KDB.KDB02CtrlBtn.Hkey=		KDB.KDB02CtrlBtn.As3SW3Hkey;
		KDB.KDB02CtrlBtn.Mkey=		KDB.KDB02CtrlBtn.As3SW3Mkey;
		KDB.KDB02CtrlBtn.Akey=		KDB.KDB02CtrlBtn.As3SW3Akey;
		KDB.KDB02CtrlBtn.Bkey=		KDB.KDB02CtrlBtn.As3SW3Bkey;
		KDB.KDB02CtrlBtn.Rkey=		KDB.KDB02CtrlBtn.As3SW3Rkey;
		KDB.KDB02CtrlBtn.Pkey=		KDB.KDB02CtrlBtn.As3SW3Pkey;
		KDB.KDB02CtrlBtn.Manu=		KDB.KDB02CtrlBtn.As3SW3Manu;
		KDB.KDB02CtrlBtn.HHei=		KDB.KDB02CtrlBtn.As3SW3HHei;
		KDB.KDB02CtrlBtn.MHei=		KDB.KDB02CtrlBtn.As3SW3MHei;
		KDB.KDB02CtrlBtn.HHe2=		KDB.KDB02CtrlBtn.As3SW3HHe2;
		KDB.KDB02CtrlBtn.MHe2=		KDB.KDB02CtrlBtn.As3SW3MHe2;
		}
	}






	// In the Title01 and Ending scenes only SkipCube is placed, at the P key position. The five
	// KeyImage objects are neither looked up nor changed there.
	if(Application.loadedLevelName == "Title01" || Application.loadedLevelName == "Ending"){GameObject.Find("SkipCube").transform.position=KDB.KDB01CtrlImg.Pkey;}

	if(Application.loadedLevelName != "Title01" && Application.loadedLevelName != "Ending")
	{
	// In every other scene all five key-image objects must exist, since each Find result is used
	// directly.
	GameObject.Find("KeyImageH").transform.position=KDB.KDB01CtrlImg.Hkey;
	GameObject.Find("KeyImageA").transform.position=KDB.KDB01CtrlImg.Akey;
	GameObject.Find("KeyImageB").transform.position=KDB.KDB01CtrlImg.Bkey;
	GameObject.Find("KeyImageP").transform.position=KDB.KDB01CtrlImg.Pkey;
	GameObject.Find("KeyImageR").transform.position=KDB.KDB01CtrlImg.Rkey;

	// SW 1-3 load the plain materials and SW 4-6 the materials whose names end in 1. Combined with
	// the pairs above, SW picks a layout group and a skin separately.
	if(KDB.KDB01CtrlImg.SW<=3)
	{
	GameObject.Find("KeyImageH").renderer.material=(Material)Resources.Load("KeyImage/keyHoukouD",typeof(Material));
	GameObject.Find("KeyImageA").renderer.material=(Material)Resources.Load("KeyImage/keyAbutton",typeof(Material));
	GameObject.Find("KeyImageB").renderer.material=(Material)Resources.Load("KeyImage/keyBbutton",typeof(Material));
	GameObject.Find("KeyImageP").renderer.material=(Material)Resources.Load("KeyImage/keyPbutton",typeof(Material));
	GameObject.Find("KeyImageR").renderer.material=(Material)Resources.Load("KeyImage/keyReset",typeof(Material));
	}
	if(KDB.KDB01CtrlImg.SW>=4)
	{
	GameObject.Find("KeyImageH").renderer.material=(Material)Resources.Load("KeyImage/keyHoukouD1",typeof(Material));
	GameObject.Find("KeyImageA").renderer.material=(Material)Resources.Load("KeyImage/keyAbutton1",typeof(Material));
	GameObject.Find("KeyImageB").renderer.material=(Material)Resources.Load("KeyImage/keyBbutton1",typeof(Material));
	GameObject.Find("KeyImageP").renderer.material=(Material)Resources.Load("KeyImage/keyPbutton1",typeof(Material));
	GameObject.Find("KeyImageR").renderer.material=(Material)Resources.Load("KeyImage/keyReset1",typeof(Material));
	}
	}

	// Runs after the tables are copied, so it converts the rectangles just selected. Outputs are
	// always recomputed from entries 0-3, so repeating the whole method gives the same values.
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Ukey);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Skey);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Hkey);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Mkey);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Akey);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Bkey);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Rkey);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Pkey);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Manu);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.HHei);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.MHei);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.HHe2);
	GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.MHe2);

	}

	/// <summary>
	/// Advances SW through 1, 2, 3, 4, 5, 6 and back to 1, mapping any other value to 1, then
	/// re-applies the full key layout so the change shows at once. For example, 3 becomes 4, which
	/// reuses the group-1 positions with the alternate materials.
	/// </summary>
	public static void CtrlPositionChange()
	{

	switch(KDB.KDB01CtrlImg.SW)
	{
	case 1:
		KDB.KDB01CtrlImg.SW=2;
		break;
	case 2:
		KDB.KDB01CtrlImg.SW=3;
		break;
	case 3:
		KDB.KDB01CtrlImg.SW=4;
		break;
	case 4:
		KDB.KDB01CtrlImg.SW=5;
		break;
	case 5:
		KDB.KDB01CtrlImg.SW=6;
		break;
	case 6:
		KDB.KDB01CtrlImg.SW=1;
		break;
	default:
		KDB.KDB01CtrlImg.SW=1;
		break;
	}

	KeyImagePositionSetting();

	}
	
	/// <summary>
	/// Shows the CslImage overlay on one key image for a command code, or fades it out for code 88.
	/// Direction codes 1-4 and -3 to -6 load a direction material; codes 5-9 pick both a material
	/// and a key image of their own. Codes outside these, 0 included, change nothing.
	/// </summary>
	public static void KeyImgDisp(short wInCmd)
	{
	//HkeyCmd==1	//Up
	//HkeyCmd==2	//Dw
	//HkeyCmd==3	//Lf
	//HkeyCmd==4	//Rh
	//HkeyCmd==-3	//L1
	//HkeyCmd==-4	//R1
	//HkeyCmd==-5	//L2
	//HkeyCmd==-6	//R2
	//HkeyCmd== 5	//A
	//HkeyCmd== 6	//B
	//HkeyCmd== 7	//R
	//HkeyCmd== 8	//SP
	//HkeyCmd== 9	//HP
	//HkeyCmd==88	//消去
	if(KDB.LDBData01==1)
	{wInCmd=88;}
		// A KDB.LDBData01 value of 1 has already turned any command into the fade-out, so no
		// overlay can appear while it holds.
		if(wInCmd==1)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslHoukouUp",typeof(Material));
		}

		if(wInCmd==2)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslHoukouDw",typeof(Material));
		}

		if(wInCmd==3)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslHoukouLf",typeof(Material));
		}

		if(wInCmd==4)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslHoukouRh",typeof(Material));
		}

		if(wInCmd==-3)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslHoukouL1",typeof(Material));
		}

		if(wInCmd==-4)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslHoukouR1",typeof(Material));
		}

		if(wInCmd==-5)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslHoukouL2",typeof(Material));
		}

		if(wInCmd==-6)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslHoukouR2",typeof(Material));
		}

			//========表示===========
		int wkDepthCalc;
		Vector3 Wvector1;
		Vector3 Wvector2;

		// Negative direction codes pass this test too, so every direction is placed over
		// KeyImageH. The overlay takes that image's position, shifted 10 units lower in z, along
		// with its scale and layer, and is made visible.
		if(wInCmd!=0 && wInCmd<=4)
		{
		wkDepthCalc=GameObject.Find("KeyImageH").layer;
		Wvector1=GameObject.Find("KeyImageH").transform.position;
		Wvector2=GameObject.Find("KeyImageH").transform.localScale;
		Wvector1.z=Wvector1.z-10.0f;
		GameObject.Find("CslImage").layer=wkDepthCalc;
		GameObject.Find("CslImage").transform.position=Wvector1;
		GameObject.Find("CslImage").transform.localScale=Wvector2;
		GameObject.Find("CslImage").renderer.enabled=true;
		}

		if(wInCmd==5)
		{
		// A and B use the same material; only the target key image differs.
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslABbutton",typeof(Material));

		wkDepthCalc=GameObject.Find("KeyImageA").layer;
		Wvector1=GameObject.Find("KeyImageA").transform.position;
		Wvector2=GameObject.Find("KeyImageA").transform.localScale;
		Wvector1.z=Wvector1.z-10.0f;
		GameObject.Find("CslImage").transform.position=Wvector1;
		GameObject.Find("CslImage").transform.localScale=Wvector2;
		GameObject.Find("CslImage").renderer.enabled=true;
		}

		if(wInCmd==6)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslABbutton",typeof(Material));

		wkDepthCalc=GameObject.Find("KeyImageB").layer;
		Wvector1=GameObject.Find("KeyImageB").transform.position;
		Wvector2=GameObject.Find("KeyImageB").transform.localScale;
		Wvector1.z=Wvector1.z-10.0f;
		GameObject.Find("CslImage").transform.position=Wvector1;
		GameObject.Find("CslImage").transform.localScale=Wvector2;
		GameObject.Find("CslImage").renderer.enabled=true;
		}

		if(wInCmd==7)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslPbuttonRs",typeof(Material));

		wkDepthCalc=GameObject.Find("KeyImageR").layer;
		Wvector1=GameObject.Find("KeyImageR").transform.position;
		Wvector2=GameObject.Find("KeyImageR").transform.localScale;
		Wvector1.z=Wvector1.z-10.0f;
		GameObject.Find("CslImage").transform.position=Wvector1;
		GameObject.Find("CslImage").transform.localScale=Wvector2;
		GameObject.Find("CslImage").renderer.enabled=true;
		}

		if(wInCmd==8)
		{
		// Codes 8 and 9 both sit on KeyImageP and differ only in material.
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslPbuttonKs",typeof(Material));

		wkDepthCalc=GameObject.Find("KeyImageP").layer;
		Wvector1=GameObject.Find("KeyImageP").transform.position;
		Wvector2=GameObject.Find("KeyImageP").transform.localScale;
		Wvector1.z=Wvector1.z-10.0f;
		GameObject.Find("CslImage").transform.position=Wvector1;
		GameObject.Find("CslImage").transform.localScale=Wvector2;
		GameObject.Find("CslImage").renderer.enabled=true;
		}

		if(wInCmd==9)
		{
		GameObject.Find("CslImage").renderer.material=(Material)Resources.Load("KeyImage/CslPbuttonHp",typeof(Material));

		wkDepthCalc=GameObject.Find("KeyImageP").layer;
		Wvector1=GameObject.Find("KeyImageP").transform.position;
		Wvector2=GameObject.Find("KeyImageP").transform.localScale;
		Wvector1.z=Wvector1.z-10.0f;
		GameObject.Find("CslImage").transform.position=Wvector1;
		GameObject.Find("CslImage").transform.localScale=Wvector2;
		GameObject.Find("CslImage").renderer.enabled=true;
		}

		//--------------------
		//消去
		//--------------------

		if(wInCmd==88)
		{
			// Each code-88 call lowers alpha by 10 while the overlay is visible. From 255, the
			// 25th call reaches 5; that hides the renderer and restores alpha to 255, so the next
			// show starts opaque. An overlay that is already hidden is left alone.
			if(GameObject.Find("CslImage").renderer.enabled==true)
			{
			Color32 Nclr=GameObject.Find("CslImage").renderer.material.color;
				if(Nclr.a>=10)
				{
				GameObject.Find("CslImage").layer=GameObject.Find("KeyImageP").layer;
				Nclr.a-=10; //アルファ
				GameObject.Find("CslImage").renderer.material.color=Nclr;
				}
			if(Nclr.a<=9){GameObject.Find("CslImage").renderer.enabled=false;Nclr.a=255;GameObject.Find("CslImage").renderer.material.color=Nclr;}
			}
		}
	}

	/// <summary>
	/// Sets all five key images to layer DpSW, and KeyImageDepthDgn below does the same for the
	/// same objects. Unity accepts only layers 0 to 31.
	/// </summary>
	public static void KeyImageDepth(short DpSW)
	{
	GameObject.Find("KeyImageH").layer=DpSW;
	GameObject.Find("KeyImageA").layer=DpSW;
	GameObject.Find("KeyImageB").layer=DpSW;
	GameObject.Find("KeyImageP").layer=DpSW;
	GameObject.Find("KeyImageR").layer=DpSW;
	}
	
	public static void KeyImageDepthDgn(short DpSW)
	{
	GameObject.Find("KeyImageH").layer=DpSW;
	GameObject.Find("KeyImageA").layer=DpSW;
	GameObject.Find("KeyImageB").layer=DpSW;
	GameObject.Find("KeyImageP").layer=DpSW;
	GameObject.Find("KeyImageR").layer=DpSW;
	}


	/// <summary>
	/// Moves a gray level by 2 per call, rising until it reaches 254 and falling until it reaches
	/// 40, and applies it as the object's RGB with full alpha. The level and direction live in
	/// KDB.TenCnt and KDB.TenSW, so every object passed here shares one phase. Starting at 40, the
	/// level reaches 254 after 107 calls.
	/// </summary>
	public static void Tenmetu(GameObject TenObj)
	{
		if(KDB.TenSW==0)
		{
		KDB.TenCnt+=2.0f;
			if(KDB.TenCnt>=254)
			{KDB.TenSW=1;}
		}
		else
		{
		KDB.TenCnt-=2.0f;
			if(KDB.TenCnt<=40)
			{KDB.TenSW=0;}
		}

		// The float is truncated to a byte for the colour.
		byte wkHalf=(byte)KDB.TenCnt;
		TenObj.renderer.material.color=new Color32(wkHalf,wkHalf,wkHalf,255);
	}

	/// <summary>
	/// Same wave on KDB.TenCnth and KDB.TenSWh, but the lower bound is 120, so the object dims only
	/// to about half brightness. A full cycle from 120 up to 254 and back takes 134 calls.
	/// </summary>
	public static void TenmetuHalf(GameObject TenObj)
	{
		if(KDB.TenSWh==0)
		{
		KDB.TenCnth+=2.0f;
			if(KDB.TenCnth>=254)
			{KDB.TenSWh=1;}
		}
		else
		{
		KDB.TenCnth-=2.0f;
			if(KDB.TenCnth<=120)
			{KDB.TenSWh=0;}
		}

		byte wkHalf=(byte)KDB.TenCnth;
		TenObj.renderer.material.color=new Color32(wkHalf,wkHalf,wkHalf,255);
	}


	/// <summary>
	/// Same wave as Tenmetu with its own counter and flag, KDB.TenCnt1 and KDB.TenSW1. The level is
	/// also written to alpha, so the object fades as well as darkens.
	/// </summary>
	public static void Tenmetu1(GameObject TenObj)
	{
		if(KDB.TenSW1==0)
		{
		KDB.TenCnt1+=2.0f;
			if(KDB.TenCnt1>=254)
			{KDB.TenSW1=1;}
		}
		else
		{
		KDB.TenCnt1-=2.0f;
			if(KDB.TenCnt1<=40)
			{KDB.TenSW1=0;}
		}

		byte wkHalf=(byte)KDB.TenCnt1;
		TenObj.renderer.material.color=new Color32(wkHalf,wkHalf,wkHalf,wkHalf);
	}


	/// <summary>
	/// Runs a pulse driven by KDB.HelpYudoSW. States 1, 3 and 5 raise KDB.HelpYudoCnt by 3 until it
	/// reaches 246, and states 2 and 4 lower it until it reaches 30. State 6 lowers it to 20, then
	/// hides HelYuDo, resets its alpha to 255 and sets state 0, which makes later calls do nothing.
	/// Setting the state to 1 therefore plays three pulses.
	/// </summary>
	public static void HelpYudoTenmetu()
	{
		if(KDB.HelpYudoSW>=1)
		{
		GameObject.Find("HelYuDo").renderer.material=(Material)Resources.Load("KeyImage/CslPbuttonHp",typeof(Material));
		int wkDepthCalc=GameObject.Find("KeyImageP").layer;
		Vector3 Wvector1=GameObject.Find("KeyImageP").transform.position;
		Vector3 Wvector2=GameObject.Find("KeyImageP").transform.localScale;
		// RGB is taken from CslImage's material and only alpha comes from the counter. The object
		// is drawn with the counter value from before this call's step.
		Color32 Nclr=GameObject.Find("CslImage").renderer.material.color;

		Wvector1.z=Wvector1.z-10.0f;
		Nclr.a=(byte)KDB.HelpYudoCnt;
		GameObject.Find("HelYuDo").layer=wkDepthCalc;
		GameObject.Find("HelYuDo").transform.position=Wvector1;
		GameObject.Find("HelYuDo").transform.localScale=Wvector2;
		GameObject.Find("HelYuDo").renderer.enabled=true;
		GameObject.Find("HelYuDo").renderer.material.color=Nclr;
		}

	// The state checks are separate ifs in rising order, so a call that advances the state also
	// runs the next state's step. For example, reaching 246 in state 1 sets state 2, which
	// subtracts 3 in the same call.
	if(KDB.HelpYudoSW==1)
	{
	KDB.HelpYudoCnt+=3.0f;
		if(KDB.HelpYudoCnt>=246)
		{KDB.HelpYudoSW++;}
	}

	if(KDB.HelpYudoSW==2)
	{
	KDB.HelpYudoCnt-=3.0f;
		if(KDB.HelpYudoCnt<=30)
		{KDB.HelpYudoSW++;}
	}

	if(KDB.HelpYudoSW==3)
	{
	KDB.HelpYudoCnt+=3.0f;
		if(KDB.HelpYudoCnt>=246)
		{KDB.HelpYudoSW++;}
	}

	if(KDB.HelpYudoSW==4)
	{
	KDB.HelpYudoCnt-=3.0f;
		if(KDB.HelpYudoCnt<=30)
		{KDB.HelpYudoSW++;}
	}

	if(KDB.HelpYudoSW==5)
	{
	KDB.HelpYudoCnt+=3.0f;
		if(KDB.HelpYudoCnt>=246)
		{KDB.HelpYudoSW++;}
	}

	if(KDB.HelpYudoSW==6)
	{
	KDB.HelpYudoCnt-=3.0f;
		if(KDB.HelpYudoCnt<=20)
		{
			Color32 Nclr=GameObject.Find("HelYuDo").renderer.material.color;
			Nclr.a=255; //アルファ
			KDB.HelpYudoSW=0;
			GameObject.Find("HelYuDo").renderer.enabled=false;
			GameObject.Find("HelYuDo").renderer.material.color=Nclr;
		}
	}

	}


	/// <summary>
	/// Sets the alpha of groups of scene objects to clr truncated to a byte, keeping each object's
	/// current RGB. Tagged GUI texts and HaikText are always changed. FdSW 1 adds Frame and Cursors
	/// objects, 2 adds status-line texts except the two skipped names, and 3 adds the selection
	/// frame, line and Cursor210; any other value changes only the texts. For example, clr 127.9
	/// gives alpha 127.
	/// </summary>
	public static void ObjFadeOut(short FdSW,float clr)
	{
	byte Gclr=(byte)clr;
	byte wkR;
	byte wkG;
	byte wkB;
	//guiTextをタグオブジェクト化してまとめて設定する

		GameObject[] obj;
			obj=GameObject.FindGameObjectsWithTag("GUI Text Object");
			long ObjLength = GameObject.FindGameObjectsWithTag("GUI Text Object").Length;
		
			for(short Cnt=0; Cnt<ObjLength; Cnt++)
			{
			// Channels are read as 0-1 floats and truncated back to bytes, so 0.5 becomes 127.
			wkR=(byte)(obj[Cnt].guiText.material.color.r*255.0f);
			wkG=(byte)(obj[Cnt].guiText.material.color.g*255.0f);
			wkB=(byte)(obj[Cnt].guiText.material.color.b*255.0f);
			obj[Cnt].guiText.material.color =new Color32(wkR,wkG,wkB,Gclr);
			}
			
			// HaikText must exist, since its GUIText is used without a check.
			wkR=(byte)(GameObject.Find("HaikText").guiText.material.color.r*255.0f);
			wkG=(byte)(GameObject.Find("HaikText").guiText.material.color.g*255.0f);
			wkB=(byte)(GameObject.Find("HaikText").guiText.material.color.b*255.0f);
			GameObject.Find("HaikText").guiText.material.color =new Color32(wkR,wkG,wkB,Gclr);

		if(FdSW==1)	//枠線の透明度をゲットして処理する
		{
		obj=GameObject.FindGameObjectsWithTag("Frame");
		ObjLength = GameObject.FindGameObjectsWithTag("Frame").Length;
		
			for(short Cnt=0; Cnt<ObjLength; Cnt++)
			{
			wkR=(byte)(obj[Cnt].renderer.material.color.r*255.0f);
			wkG=(byte)(obj[Cnt].renderer.material.color.g*255.0f);
			wkB=(byte)(obj[Cnt].renderer.material.color.b*255.0f);
			obj[Cnt].renderer.material.color =new Color32(wkR,wkG,wkB,Gclr);
			}


		obj=GameObject.FindGameObjectsWithTag("Cursors");
		ObjLength = GameObject.FindGameObjectsWithTag("Cursors").Length;
		
			for(short Cnt=0; Cnt<ObjLength; Cnt++)
			{
			wkR=(byte)(obj[Cnt].renderer.material.color.r*255.0f);
			wkG=(byte)(obj[Cnt].renderer.material.color.g*255.0f);
			wkB=(byte)(obj[Cnt].renderer.material.color.b*255.0f);
			obj[Cnt].renderer.material.color =new Color32(wkR,wkG,wkB,Gclr);
			}
		}

		if(FdSW==2)	//ゲージの透明度をゲットして処理する
		{
		obj=GameObject.FindGameObjectsWithTag("Ezy Status Line");
		ObjLength = GameObject.FindGameObjectsWithTag("Ezy Status Line").Length;
		if(ObjLength>=1)
		{
			for(short Cnt=0; Cnt<ObjLength; Cnt++)
			{
			if(obj[Cnt].name!="PNmWk" && obj[Cnt].name!="PNmWkW")
			{
			wkR=(byte)(obj[Cnt].guiText.material.color.r*255.0f);
			wkG=(byte)(obj[Cnt].guiText.material.color.g*255.0f);
			wkB=(byte)(obj[Cnt].guiText.material.color.b*255.0f);
			obj[Cnt].guiText.material.color =new Color32(wkR,wkG,wkB,Gclr);
			}
			}
		}
		}

		
		if(FdSW==3)	//アイテム選択枠の透明度をゲットして処理する
		{
			wkR=(byte)(GameObject.Find("SelectWaku").renderer.material.color.r*255.0f);
			wkG=(byte)(GameObject.Find("SelectWaku").renderer.material.color.g*255.0f);
			wkB=(byte)(GameObject.Find("SelectWaku").renderer.material.color.b*255.0f);
			GameObject.Find("SelectWaku").renderer.material.color =new Color32(wkR,wkG,wkB,Gclr);
			// SelectLine takes SelectWaku's RGB, not its own, along with the new alpha.
			GameObject.Find("SelectLine").renderer.material.color =new Color32(wkR,wkG,wkB,Gclr);

			wkR=(byte)(GameObject.Find("Cursor210").renderer.material.color.r*255.0f);
			wkG=(byte)(GameObject.Find("Cursor210").renderer.material.color.g*255.0f);
			wkB=(byte)(GameObject.Find("Cursor210").renderer.material.color.b*255.0f);

			GameObject.Find("Cursor210").renderer.material.color =new Color32(wkR,wkG,wkB,Gclr);

		}


	}
	
	//=====================================================================================
	//オートセーブテキスト表示復領
	//=====================================================================================
	public static short SaveTextDisp(short sClr)
	{
	// Places SaveText at reference offset (870, 628) on every call, then lowers its count by 3,
	// clamped at 0, and returns the new count. The caller must keep the returned value for the
	// fade to progress; from 255, 85 calls reach 0.
	GameObject wkGUITxt=GameObject.Find("SaveText");
	// At 1920x1080 with a centre or left anchor, this maps to x = (870-160)*1.6875+420 = 1618.125
	// and y = 628*1.6875 = 1059.75.
	Vector2 GUIPosition = new Vector2(870,628);
	GUItextPositionSetTantai(wkGUITxt,GUIPosition);

				sClr-=3; 	//カウントを減らす
				if(sClr<0){sClr=0;}

			byte Tclr=(byte)sClr;
			// This replaces the black set by the positioning call: the text runs from white at 255
			// to black at 0, with alpha held at 255.
			wkGUITxt.guiText.material.color =new Color32(Tclr,Tclr,Tclr,255);

	return sClr;
	}


	//=====================================================================================
	//セーブデータパスを取得する
	//=====================================================================================
	public static void SavePathGet()
	{

	// Drops the last five characters of Application.dataPath, cuts at the last '/', and appends
	// /Documents. For example, /x/y/App/Data becomes /x/y/App, then /x/y, then /x/y/Documents.
	KDB.SaveDataPath=Application.dataPath.Substring(0, Application.dataPath.Length - 5);
	KDB.SaveDataPath=KDB.SaveDataPath.Substring(0, KDB.SaveDataPath.LastIndexOf('/'));
	KDB.SaveDataPath=KDB.SaveDataPath+"/Documents";
	// The platform checks run after the desktop path is built, so on iPhone and Android players
	// that path is computed and then replaced by persistentDataPath.
	if(Application.platform==RuntimePlatform.IPhonePlayer){KDB.SaveDataPath=Application.persistentDataPath;}
	if(Application.platform==RuntimePlatform.Android){KDB.SaveDataPath=Application.persistentDataPath;}

	return;

	}
	
	//=====================================================================================
	//オートセーブの場合
	//=====================================================================================
	public static void AutoSaveProc()
	{
	// In free mode the counter CDB.CDB51ETC.SW[5] caps auto-saves at KDB.FreeSaveMax; outside free
	// mode there is no cap.
	if(UDB.FreeMode==true)
	{
		if(CDB.CDB51ETC.SW[5]>=KDB.FreeSaveMax)	//回数を超えてオートセーブのコールが来たら何もしない
		{
		return;
		}
	}

		// The counter is raised before the three output sections run, and the clamp below applies
		// only after they finish.
		CDB.CDB51ETC.SW[5]++;	//セーブ回数を加算して

		//ソートしない
		CDBOutput.CDBOutputSect();

		KDBOutput.KDBOutputSect();
		KDBOutput.LDBOutputSect();

		KDB.SaveCnt=255;	//セーブテキストを表示する

		if(CDB.CDB51ETC.SW[5]>=99999999){CDB.CDB51ETC.SW[5]=99999999;}

	return;


	}
	
	//=====================================================================================
	//ソートの場合
	//=====================================================================================
	public static void ManualSaveSort(string SortDBstr)
	{
	// Runs sort routines for a comma-separated list of codes in the order given; duplicate codes
	// run again and unknown numbers are ignored. Int16.Parse accepts spaces around a number, but
	// an empty or non-numeric entry, such as "1,,3" or a trailing comma, throws after the earlier
	// codes have already been sorted.
	string[] SortDBdetail;
	SortDBdetail=SortDBstr.Split(',');
	Int16 wkSdb=(Int16)SortDBdetail.Length;

		for(short Cnt1=0; Cnt1<wkSdb; Cnt1++)
		{

		Int16 wkSortDB=Int16.Parse(SortDBdetail[Cnt1]);

		// Code 1 runs the sort followed by the display-number merge, in that order.
		if(wkSortDB==1)	//パーティ管理データソート
		{
		CDBSort.CDB01SortSect();
		CDBSort.CDB01DispNoMerge();
		}

		if(wkSortDB==3)	//トロフィー焚き火管理データソート
		{
		CDBSort.CDB03SortSect();
		}

		if(wkSortDB==5)	//訓練教官管理データソート
		{
		CDBSort.CDB05SortSect();
		}

		if(wkSortDB==7)	//魔法フォーマットデータソート
		{
		CDBSort.CDB07SortSect();
		}

		if(wkSortDB==8)	//特技フォーマットデータソート
		{
		CDBSort.CDB08SortSect();
		}

		if(wkSortDB==12)	//防具フォーマットデータソート
		{
		CDBSort.CDB12SortSect();
		}

		if(wkSortDB==20)	//防具&盾フォーマットデータソート
		{
		CDBSort.CDB20SortSect();
		}

		//キャラだけちょっと複数だから

		if(wkSortDB==2)		//キャラ個人データソート
		{
		//ソートの前にソートフラグを立てておく
			for(short Cnt2=0; Cnt2<CDB.CDB01PC.ID.Length; Cnt2++)
			{
			// Every positive ID in CDB.CDB01PC.ID is passed to CDB02SortKojin before the sort loop
			// starts; zero and negative entries are skipped.
			short wkParty=CDB.CDB01PC.ID[Cnt2];
				if(wkParty<=0){continue;}
			CDBSort.CDB02SortKojin(wkParty);
			}
			// CDB02SortSect, like CDB04SortSect below, is called again until it returns something
			// other than 1. Codes 6, 10 and 11 instead repeat while the result is 1 or more. None
			// of these loops has a cap, so each ends only when its routine returns a stopping
			// value.
			short CSortSW=CDBSort.CDB02SortSect();
			if(CSortSW==1)
			{
				for(;CSortSW==1;)
				{
				CSortSW=CDBSort.CDB02SortSect();
				}
			}
		}

		if(wkSortDB==4)		//履歴データソート
		{
		short HSortSW=CDBSort.CDB04SortSect();
		if(HSortSW==1)
		{
			for(;HSortSW==1;)
			{
			HSortSW=CDBSort.CDB04SortSect();
			}
		}

		}

		if(wkSortDB==6)		//稽古データソート
		{
		short RSortSW=CDBSort.CDB06SortSect();
		if(RSortSW>=1)
		{
			for(;RSortSW>=1;)
			{
			RSortSW=CDBSort.CDB06SortSect();
			}
		}
		}

		if(wkSortDB==10)		//（仮名）CDB10
		{
		short RSortSW=CDBSort.CDB10SortSect();
		if(RSortSW>=1)
		{
			for(;RSortSW>=1;)
			{
			RSortSW=CDBSort.CDB10SortSect();
			}
		}
		}


		if(wkSortDB==11)		//（仮名）CDB11
		{
		short RSortSW=CDBSort.CDB11SortSect();
		if(RSortSW>=1)
		{
			for(;RSortSW>=1;)
			{
			RSortSW=CDBSort.CDB11SortSect();
			}
		}
		}
		}
	}
	//=====================================================================================
	//初期化
	//=====================================================================================
	public static void MatagiFormat()
	{

	// Resets UDB.Matagi to a blank state: ID 0, an empty scene name, and new arrays of 30 shorts,
	// 10 ints and 10 strings that replace any arrays held before. The numeric entries start at 0
	// and the strings at null.
	UDB.Matagi.ID=0;
	UDB.Matagi.SceneName=string.Empty;
	UDB.Matagi.ItemShort=new short[30];
	UDB.Matagi.ItemInt=new int[10];
	UDB.Matagi.ItemString=new string[10];

	}
}
