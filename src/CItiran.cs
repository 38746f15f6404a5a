/*
 * Builds, fills and removes an on-screen list made of text objects that already exist in the scene
 * and are found by name. ItiranObjSet places the slots, frame and buttons for a layout code,
 * ItiranCreate fills the slots from a comma-separated request and sizes the scroll bar, and
 * ItiranEraser moves everything away again. Rows use either the eight three-line slots named in
 * ItNm1a, ItNm2a and ItNm3a or the fourteen single slots in ItNmbb. The inn material lists read
 * per-row data from UDB.wkArea.wkAreaStr, the same shared slots that ItiranButtonPos overwrites
 * with button rectangles. Colors are applied by index into KDB.Iro.
 */
using System;
using System.Security.Permissions;
using UnityEngine;
/// <summary>
/// The class has no mutable state of its own; no method assigns these fields. Everything a call
/// changes is either a scene object, looked up with GameObject.Find on each use, or shared data
/// read from CDB, UDB and KDB.
/// </summary>
public class CItiran : MonoBehaviour {
		/// <summary>
		/// Positions for the 24 three-line slots I001a–I073a in the centered status layout, all at
		/// x 480. The three lines of an entry sit 20 apart and entries start 80 apart, so the first
		/// line of entry r is at y 652 − 80r (r = 7 gives 92).
		/// </summary>
		private Vector2 GLis01=new Vector2(480,652);		private Vector2 GLis02=new Vector2(480,632);		private Vector2 GLis03=new Vector2(480,612);		private Vector2 GLis11=new Vector2(480,572);		private Vector2 GLis12=new Vector2(480,552);		private Vector2 GLis13=new Vector2(480,532);		private Vector2 GLis21=new Vector2(480,492);		private Vector2 GLis22=new Vector2(480,472);		private Vector2 GLis23=new Vector2(480,452);		private Vector2 GLis31=new Vector2(480,412);		private Vector2 GLis32=new Vector2(480,392);		private Vector2 GLis33=new Vector2(480,372);		private Vector2 GLis41=new Vector2(480,332);		private Vector2 GLis42=new Vector2(480,312);		private Vector2 GLis43=new Vector2(480,292);		private Vector2 GLis51=new Vector2(480,252);		private Vector2 GLis52=new Vector2(480,232);		private Vector2 GLis53=new Vector2(480,212);		private Vector2 GLis61=new Vector2(480,172);		private Vector2 GLis62=new Vector2(480,152);		private Vector2 GLis63=new Vector2(480,132);		private Vector2 GLis71=new Vector2(480,92);		private Vector2 GLis72=new Vector2(480,72);		private Vector2 GLis73=new Vector2(480,52);
		/// <summary>
		/// Same y grid as GLis, moved to x 280. ItiranObjSet uses it for layout code 21.
		/// </summary>
		private Vector2 GLft01=new Vector2(280,652);		private Vector2 GLft02=new Vector2(280,632);		private Vector2 GLft03=new Vector2(280,612);		private Vector2 GLft11=new Vector2(280,572);		private Vector2 GLft12=new Vector2(280,552);		private Vector2 GLft13=new Vector2(280,532);		private Vector2 GLft21=new Vector2(280,492);		private Vector2 GLft22=new Vector2(280,472);		private Vector2 GLft23=new Vector2(280,452);		private Vector2 GLft31=new Vector2(280,412);		private Vector2 GLft32=new Vector2(280,392);		private Vector2 GLft33=new Vector2(280,372);		private Vector2 GLft41=new Vector2(280,332);		private Vector2 GLft42=new Vector2(280,312);		private Vector2 GLft43=new Vector2(280,292);		private Vector2 GLft51=new Vector2(280,252);		private Vector2 GLft52=new Vector2(280,232);		private Vector2 GLft53=new Vector2(280,212);		private Vector2 GLft61=new Vector2(280,172);		private Vector2 GLft62=new Vector2(280,152);		private Vector2 GLft63=new Vector2(280,132);		private Vector2 GLft71=new Vector2(280,92);			private Vector2 GLft72=new Vector2(280,72);			private Vector2 GLft73=new Vector2(280,52);
		/// <summary>
		/// Layout 11 grid for entry rows 1–5: the first line is at x 210 and the third at x 740,
		/// with rows 80 apart from y 480. The second line of each row is set to (-99,-99), the same
		/// offset ItiranEraser uses to park slots, so that line is kept off the grid.
		/// </summary>
		private Vector2 GLtA11=new Vector2(210,480);		private Vector2 GLtA12=new Vector2(-99,-99);		private Vector2 GLtA13=new Vector2(740,480);		private Vector2 GLtA21=new Vector2(210,400);		private Vector2 GLtA22=new Vector2(-99,-99);		private Vector2 GLtA23=new Vector2(740,400);		private Vector2 GLtA31=new Vector2(210,320);		private Vector2 GLtA32=new Vector2(-99,-99);		private Vector2 GLtA33=new Vector2(740,320);		private Vector2 GLtA41=new Vector2(210,240);		private Vector2 GLtA42=new Vector2(-99,-99);		private Vector2 GLtA43=new Vector2(740,240);		private Vector2 GLtA51=new Vector2(210,160);		private Vector2 GLtA52=new Vector2(-99,-99);		private Vector2 GLtA53=new Vector2(740,160);
		/// <summary>
		/// Layout 12 counterpart of GLtA. The second line returns at x 210, 10 below the row's y,
		/// and the first line sits 10 above it; the third line stays at x 740. Switching between
		/// layouts 11 and 12 is what moves the second line on and off the grid.
		/// </summary>
		private Vector2 GLtB11=new Vector2(210,490);		private Vector2 GLtB12=new Vector2(210,470);		private Vector2 GLtB13=new Vector2(740,480);		private Vector2 GLtB21=new Vector2(210,410);		private Vector2 GLtB22=new Vector2(210,390);		private Vector2 GLtB23=new Vector2(740,400);		private Vector2 GLtB31=new Vector2(210,330);		private Vector2 GLtB32=new Vector2(210,310);		private Vector2 GLtB33=new Vector2(740,320);		private Vector2 GLtB41=new Vector2(210,250);		private Vector2 GLtB42=new Vector2(210,230);		private Vector2 GLtB43=new Vector2(740,240);		private Vector2 GLtB51=new Vector2(210,170);		private Vector2 GLtB52=new Vector2(210,150);		private Vector2 GLtB53=new Vector2(740,160);
		/// <summary>
		/// Layout 13 grid: the first line is at x 260 and the second at x 690 on the same row y,
		/// while the third line is parked.
		/// </summary>
		private Vector2 GLtC11=new Vector2(260,480);		private Vector2 GLtC12=new Vector2(690,480);		private Vector2 GLtC13=new Vector2(-99,-99);		private Vector2 GLtC21=new Vector2(260,400);		private Vector2 GLtC22=new Vector2(690,400);		private Vector2 GLtC23=new Vector2(-99,-99);		private Vector2 GLtC31=new Vector2(260,320);		private Vector2 GLtC32=new Vector2(690,320);		private Vector2 GLtC33=new Vector2(-99,-99);		private Vector2 GLtC41=new Vector2(260,240);		private Vector2 GLtC42=new Vector2(690,240);		private Vector2 GLtC43=new Vector2(-99,-99);		private Vector2 GLtC51=new Vector2(260,160);		private Vector2 GLtC52=new Vector2(690,160);		private Vector2 GLtC53=new Vector2(-99,-99);
		/// <summary>
		/// Layout 14 grid, like GLtC except that the second line sits 5 units higher than the
		/// first.
		/// </summary>
		private Vector2 GLtD11=new Vector2(260,480);		private Vector2 GLtD12=new Vector2(690,485);		private Vector2 GLtD13=new Vector2(-99,-99);		private Vector2 GLtD21=new Vector2(260,400);		private Vector2 GLtD22=new Vector2(690,405);		private Vector2 GLtD23=new Vector2(-99,-99);		private Vector2 GLtD31=new Vector2(260,320);		private Vector2 GLtD32=new Vector2(690,325);		private Vector2 GLtD33=new Vector2(-99,-99);		private Vector2 GLtD41=new Vector2(260,240);		private Vector2 GLtD42=new Vector2(690,245);		private Vector2 GLtD43=new Vector2(-99,-99);		private Vector2 GLtD51=new Vector2(260,160);		private Vector2 GLtD52=new Vector2(690,165);		private Vector2 GLtD53=new Vector2(-99,-99);
		/// <summary>
		/// Layout 15 grid: the first line is at x 210 raised by 3, the second at x 730, and the
		/// third is parked.
		/// </summary>
		private Vector2 GLtE11=new Vector2(210,483);		private Vector2 GLtE12=new Vector2(730,480);		private Vector2 GLtE13=new Vector2(-99,-99);		private Vector2 GLtE21=new Vector2(210,403);		private Vector2 GLtE22=new Vector2(730,400);		private Vector2 GLtE23=new Vector2(-99,-99);		private Vector2 GLtE31=new Vector2(210,323);		private Vector2 GLtE32=new Vector2(730,320);		private Vector2 GLtE33=new Vector2(-99,-99);		private Vector2 GLtE41=new Vector2(210,243);		private Vector2 GLtE42=new Vector2(730,240);		private Vector2 GLtE43=new Vector2(-99,-99);		private Vector2 GLtE51=new Vector2(210,163);		private Vector2 GLtE52=new Vector2(730,160);		private Vector2 GLtE53=new Vector2(-99,-99);
                                                              
		/// <summary>
		/// Header position, shared by I000b in layouts 3–6 and by GuiC00T in layouts 11, 12 and 15.
		/// </summary>
		private Vector2 GLbHed=new Vector2(480,567);
		/// <summary>
		/// Two-column grid for the fourteen ItNmbb slots in layouts 3 and 5. Odd-numbered slots are
		/// at x 330 and even ones at x 620, each pair on one row, with rows 80 apart from y 552
		/// down to 72.
		/// </summary>
		private Vector2 GLb001=new Vector2(330,552);		private Vector2 GLb002=new Vector2(620,552);		private Vector2 GLb003=new Vector2(330,472);		private Vector2 GLb004=new Vector2(620,472);		private Vector2 GLb005=new Vector2(330,392);		private Vector2 GLb006=new Vector2(620,392);		private Vector2 GLb007=new Vector2(330,312);		private Vector2 GLb008=new Vector2(620,312);		private Vector2 GLb009=new Vector2(330,232);		private Vector2 GLb010=new Vector2(620,232);		private Vector2 GLb011=new Vector2(330,152);		private Vector2 GLb012=new Vector2(620,152);		private Vector2 GLb013=new Vector2(330,72);		private Vector2 GLb014=new Vector2(620,72);
		/// <summary>
		/// Layout 4 version of the grid, with every position 3 units higher than in GLb0xx.
		/// </summary>
		private Vector2 GLb401=new Vector2(330,555);		private Vector2 GLb402=new Vector2(620,555);		private Vector2 GLb403=new Vector2(330,475);		private Vector2 GLb404=new Vector2(620,475);		private Vector2 GLb405=new Vector2(330,395);		private Vector2 GLb406=new Vector2(620,395);		private Vector2 GLb407=new Vector2(330,315);		private Vector2 GLb408=new Vector2(620,315);		private Vector2 GLb409=new Vector2(330,235);		private Vector2 GLb410=new Vector2(620,235);		private Vector2 GLb411=new Vector2(330,155);		private Vector2 GLb412=new Vector2(620,155);		private Vector2 GLb413=new Vector2(330,75);		private Vector2 GLb414=new Vector2(620,75);
		/// <summary>
		/// Layout 6 version, with the same y values as GLb4xx but both columns 130 further left.
		/// This matches the MiddleLeft anchor that ItiranObjSet gives these slots in layout 6.
		/// </summary>
		private Vector2 GLb601=new Vector2(200,555);		private Vector2 GLb602=new Vector2(490,555);		private Vector2 GLb603=new Vector2(200,475);		private Vector2 GLb604=new Vector2(490,475);		private Vector2 GLb605=new Vector2(200,395);		private Vector2 GLb606=new Vector2(490,395);		private Vector2 GLb607=new Vector2(200,315);		private Vector2 GLb608=new Vector2(490,315);		private Vector2 GLb609=new Vector2(200,235);		private Vector2 GLb610=new Vector2(490,235);		private Vector2 GLb611=new Vector2(200,155);		private Vector2 GLb612=new Vector2(490,155);		private Vector2 GLb613=new Vector2(200,75);			private Vector2 GLb614=new Vector2(490,75);
		/// <summary>
		/// Positions for I0bBf and I0bAt on the header row, at x −560 and x 1520, far outside the x
		/// range used by every other position here.
		/// </summary>
		private Vector2 GLbHBf=new Vector2(-560,567);		private Vector2 GLbHAt=new Vector2(1520,567);
		/// <summary>
		/// Bottom row: GLisRt for the single IReta button, GLisS1–S3 for the three IRe buttons 190
		/// apart, and GPageD for the ItiPage text. GLisRt and GLisS2 are the same point.
		/// </summary>
		private Vector2 GLisRt=new Vector2(480,52);		private Vector2 GLisS1=new Vector2(290,52);		private Vector2 GLisS2=new Vector2(480,52);		private Vector2 GLisS3=new Vector2(670,52);        private Vector2 GPageD=new Vector2(730,625);
                                                              
		/// <summary>
		/// Left-hand positions for the six IEda branch lines, used by ItiranEdaSet(1); the y values
		/// are the same as in GLiER.
		/// </summary>
		private Vector2 GLiEL1=new Vector2(340,460);		private Vector2 GLiEL2=new Vector2(340,393);		private Vector2 GLiEL3=new Vector2(340,313);		private Vector2 GLiEL4=new Vector2(340,233);		private Vector2 GLiEL5=new Vector2(340,165);		private Vector2 GLiEL6=new Vector2(340,140);
		/// <summary>
		/// Right-hand counterparts at x 610, used by ItiranEdaSet(2).
		/// </summary>
		private Vector2 GLiER1=new Vector2(610,460);		private Vector2 GLiER2=new Vector2(610,393);		private Vector2 GLiER3=new Vector2(610,313);		private Vector2 GLiER4=new Vector2(610,233);		private Vector2 GLiER5=new Vector2(610,165);		private Vector2 GLiER6=new Vector2(610,140);
                                                                                                    
		/// <summary>
		/// Rectangles of four numbers each, which ItiranButtonPos writes out in order. BLst01–06
		/// share the first, third and fourth values and step the second value by 80 from 48, giving
		/// six stacked rows of height 80.
		/// </summary>
		private float[]  BLst01 = new float[]    {185f, 48f,580f, 80f};		private float[]  BLst02 = new float[]    {185f,128f,580f, 80f};		private float[]  BLst03 = new float[]    {185f,208f,580f, 80f};		private float[]  BLst04 = new float[]    {185f,288f,580f, 80f};		private float[]  BLst05 = new float[]    {185f,368f,580f, 80f};		private float[]  BLst06 = new float[]    {185f,448f,580f, 80f};
		/// <summary>
		/// Each BLsb pair splits a 580-wide row in two: the left half starts at 185 and the right
		/// half at 185 + 290 = 475, both 290 wide. The five pairs reuse the second values of
		/// BLst02–06.
		/// </summary>
		private float[]  BLsb1L = new float[]    {185f,128f,290f, 80f};		private float[]  BLsb1R = new float[]    {475f,128f,290f, 80f};
		private float[]  BLsb2L = new float[]    {185f,208f,290f, 80f};		private float[]  BLsb2R = new float[]    {475f,208f,290f, 80f};
		private float[]  BLsb3L = new float[]    {185f,288f,290f, 80f};		private float[]  BLsb3R = new float[]    {475f,288f,290f, 80f};
		private float[]  BLsb4L = new float[]    {185f,368f,290f, 80f};		private float[]  BLsb4R = new float[]    {475f,368f,290f, 80f};
		private float[]  BLsb5L = new float[]    {185f,448f,290f, 80f};		private float[]  BLsb5R = new float[]    {475f,448f,290f, 80f};
		/// <summary>
		/// Like BLst01–05 but with the second value 70 greater (118 instead of 48), for five rows.
		/// </summary>
		private float[]  BLt01A = new float[]    {185f,118f,580f, 80f};		private float[]  BLt02A = new float[]    {185f,198f,580f, 80f};		private float[]  BLt03A = new float[]    {185f,278f,580f, 80f};		private float[]  BLt04A = new float[]    {185f,358f,580f, 80f};		private float[]  BLt05A = new float[]    {185f,438f,580f, 80f};
		/// <summary>
		/// Bottom button rectangles with second value 547. BLstRt spans the full 580, while S1–S3
		/// are 190 wide and start at 195, 385 and 575, so they meet edge to edge (195 + 190 = 385).
		/// </summary>
		private float[]  BLstRt = new float[]    {185f,547,580f, 80f};		private float[]  BLstS1 = new float[]    {195f, 547,190f, 80f};		private float[]  BLstS2 = new float[]    {385f, 547,190f, 80f};		private float[]  BLstS3 = new float[]    {575f, 547,190f, 80f};
		/// <summary>
		/// Six 230-wide rectangles in two columns (first values 225 and 495) over three rows.
		/// ItiranButtonPos writes them into wkAreaStr[2].
		/// </summary>
		private float[]  BLsEL1 = new float[]    {225f,205f,230f, 80f};		private float[]  BLsEL2 = new float[]    {225f,285f,230f, 80f};		private float[]  BLsEL3 = new float[]    {225f,365f,230f, 80f};
		private float[]  BLsER1 = new float[]    {495f,205f,230f, 80f};		private float[]  BLsER2 = new float[]    {495f,285f,230f, 80f};		private float[]  BLsER3 = new float[]    {495f,365f,230f, 80f};
                                                                                                        
		/// <summary>
		/// Names of the eight three-line entry slots: ItNm1a[r], ItNm2a[r] and ItNm3a[r] are the
		/// first, second and third lines of row r. Index r is the wRowIx used when drawing.
		/// </summary>
		private string[] ItNm1a=    {"I001a","I011a","I021a","I031a","I041a","I051a","I061a","I071a"};
		private string[] ItNm2a =   {"I002a","I012a","I022a","I032a","I042a","I052a","I062a","I072a"};
		private string[] ItNm3a =   {"I003a","I013a","I023a","I033a","I043a","I053a","I063a","I073a"};
		/// <summary>
		/// Names of the fourteen single slots that hold the text for list kinds 4, 6–9, 81 and 82
		/// and that layouts 3–6 position. The index is the wRowIx of those lists.
		/// </summary>
		private string[] ItNmbb =  {"I001b","I002b","I003b","I004b","I005b","I006b","I007b","I008b","I009b","I010b","I011b","I012b","I013b","I014b"};
	////////////////////////////////////////////////////////////////////////////////////////
	private void   ItiranCreate(string optStr)
	{
		// ItiranCreate expects optStr in the form kind,topIndex,entry0,entry1,… The first two
		// fields choose the drawing model and the scroll position, and the rest are the entries,
		// whose meaning depends on the kind. A non-numeric kind or top index makes Int16.Parse
		// throw.
		string[] wkAr1 = optStr.Split(',');
		// The entry count is the number of fields after the first two. With only the two header
		// fields the count is zero: every slot is blanked and nothing is drawn.
		Int16  opt01 = (Int16)(wkAr1.Length -  2);
		Int16  wkItiranKbn = Int16.Parse(wkAr1[0]);
		// Top index of the view, counted in entries. Models 1 and 3 scroll by it directly; model 2
		// halves it, but only for the bar position.
		Int16  wkItIx      = Int16.Parse(wkAr1[1]);
		string[] wkItiran  = new string [opt01];
		string AAAStr1=string.Empty;        string AAAStr2=string.Empty;        string AAAStr3=string.Empty;        string AAABuff=string.Empty;
		// Starts at -1 because the loop increments it before use, so the first pass writes slot 0.
		Int16  wRowIx = -1;
		// Entries are copied to their own array so that their index equals wEntIx in the loop.
		for ( Int16 wCpIx = 0 ; wCpIx < opt01 ; wCpIx ++){ wkItiran[wCpIx] = wkAr1[wCpIx + 2];}        //ワーク配列（可変長）にコピー
////////////////一覧サイズ調整        //////ページ数に応じたスクロールバーの高さ・位置   ※基本が６行の一覧なので７以上を調整対象とするが、アイテム関連　技能関連　　呪文関連で表示行数が異なるのでそれぞれで対応する////////
		float Hei_Sb = 83f;        float Hei_W0 = 494f;        float Top_W1 = 290f - 248f;        Int16  ItGyo = wkItIx;
		// The defaults serve short lists: step 83 per row, thumb height 494, top 290 − 248 = 42,
		// and ItGyo equal to the top index. Sb_Sb then picks the row model: 1 is one entry per row
		// with eight drawn, 2 is two entries per row in the fourteen ItNmbb slots, and 3 is one
		// entry per row with seven drawn.
		Int16 Sb_Sb = 1 ;
		// Kinds 4, 6–9, 81 and 82 use model 2, and kinds 5 and 11–15 use model 3. Every other
		// kind, including 1–3 and 83, keeps model 1.
		if(wkItiranKbn == 4){Sb_Sb = 2;}        if(wkItiranKbn == 5){Sb_Sb = 3;}        if(wkItiranKbn == 81){Sb_Sb = 2;}        if(wkItiranKbn == 82){Sb_Sb = 2;}        if(wkItiranKbn == 83){Sb_Sb = 1;}		if(wkItiranKbn >= 6 && wkItiranKbn <= 9){Sb_Sb = 2;}
		if(wkItiranKbn >= 11 && wkItiranKbn <= 15){Sb_Sb = 3;}
		// Model 1 with seven or more entries splits the 500-unit track evenly per entry and makes
		// the thumb cover six entries. Example: 10 entries give step 50, thumb 300 and top 290 −
		// 150 = 140.
		if(Sb_Sb == 1 && opt01 >= 7  ){Hei_Sb = 500f/opt01;        Hei_W0 = 500f/opt01*6f;        Top_W1 = 290f - (Hei_W0*0.5f);}
		// Model 2 counts rows of two, rounding up, and scrolls by row. Example: 15 entries make 8
		// rows, giving step 62.5, thumb 312.5 and top 133.75, and top index 5 becomes row (5+1)/2
		// = 3. Below 11 entries ItGyo stays the raw index.
		if(Sb_Sb == 2 && opt01 >= 11 ){Int16 av_FriNum  = (Int16)((opt01+1)/2);   Hei_Sb = 500f/av_FriNum;        Hei_W0 = 500f/av_FriNum*5f;                  Top_W1 = 290f - (Hei_W0*0.5f);        ItGyo = (Int16)((wkItIx+1)/2);}
		// Model 3 starts scaling at six entries and sizes the thumb for five. Example: 8 entries
		// give step 62.5 and thumb 312.5.
		if(Sb_Sb == 3 && opt01 >= 6  ){Hei_Sb = 500f/opt01;        Hei_W0 = 500f/opt01*5f;        Top_W1 = 290f - (Hei_W0*0.5f);}

		// Vector3 is a struct, so these are copies. The edits below reach ItiScBar only because
		// they are written back through localScale and position.
		Vector3   wkSb00 = GameObject.Find("ItiScBar").transform.localScale; 
		Vector3   wkSb01 = GameObject.Find("ItiScBar").transform.position; 
		wkSb00.y = (float)Hei_W0;
		// Thumb y = top − row × step, with z fixed at −98. Example: with the short-list defaults
		// and top index 2, y = 42 − 166 = −124.
		wkSb01.y = (float)(Top_W1 + ((ItGyo*Hei_Sb)*-1));		wkSb01.z = -98f;
		GameObject.Find("ItiScBar").transform.localScale=wkSb00;
		GameObject.Find("ItiScBar").transform.position=wkSb01;
////////////////一覧文字描画 ////          /////ページ数に応じた文字描画順・行数の指定
		Int16 BLine = 0;		Int16 ELine = 0;
		// Models 1 and 3 start one entry above the top index, so slot 0 holds the entry just
		// before it. Example: top 4 draws entries 3–10 into slots 0–7 in model 1, or entries 3–9
		// into slots 0–6 in model 3. All 24 three-line slots are blanked first, so rows past the
		// end stay empty.
		if(Sb_Sb == 1 || Sb_Sb == 3)         {BLine = (Int16)(wkItIx-1);               if(Sb_Sb == 1){ELine = (Int16)(wkItIx+7);} if(Sb_Sb == 3){ELine = (Int16)(wkItIx+6);}  for(Int16 wRow = 0 ; wRow < 8 ; wRow ++){GameObject.Find(ItNm1a[wRow]).guiText.text = string.Empty;GameObject.Find(ItNm2a[wRow]).guiText.text = string.Empty;GameObject.Find(ItNm3a[wRow]).guiText.text = string.Empty;}}
		// Model 2 starts two entries (one row of two) above the top and draws fourteen entries,
		// one per ItNmbb slot. With top 0, slots 0 and 1 stay empty because entries −2 and −1 are
		// skipped.
		if(Sb_Sb == 2   )                   {BLine = (Int16)(wkItIx-2);               ELine = (Int16)(wkItIx+12);  for(Int16 wRow = 0 ; wRow < 14 ; wRow ++){GameObject.Find(ItNmbb[wRow]).guiText.text = string.Empty;} }
                                                                                                                                                                                                          // wRowIx advances even for skipped negative
                                                                                                                                                                                                          // indices, so text slot numbers stay aligned with
                                                                                                                                                                                                          // screen rows; drawing stops at the end of the list.
                                                                                                                                                                                                          for(Int16 wEntIx = BLine ; wEntIx < ELine ; wEntIx ++){	wRowIx = (Int16)(wRowIx + 1);		if(wEntIx >= opt01){break;} if(wEntIx < 0){continue;}
////////////////ＰＣステータス一覧     
		if(wkItiranKbn >= 1 && wkItiranKbn <= 2){Int16 PcID = Int16.Parse(wkItiran[wEntIx]);Int16 PcIx = (Int16)Array.IndexOf(CDB.CDB01PC.ID, PcID);	Int16 Pcjty= 0;	if(PcID <= -1){break;}
		// The name is padded with full-width spaces and cut to 17 characters, so the text from
		// CKansu.PcSzkClsStr starts in the same column on every row. Names longer than 17
		// characters are truncated.
		AAAStr1 = (CDB.CDB01PC.Name[PcIx] + "　　　　　　　　　　　　　　　　　").Substring(0,17);	AAAStr1 += CKansu.PcSzkClsStr(PcID, 0) + "　　　　　";	//名前 階層 性別 クラス
		GameObject.Find(ItNm1a[wRowIx]).guiText.text = AAAStr1;Int16 StIx = (Int16)wRowIx;	//ステータス１行目出力
		// Current and maximum HP each take four columns. The pad for the current value (AAAStr2)
		// is appended after the maximum, together with the maximum's own pad. Example: HP 5 of 120
		// gives 5／120 followed by three spaces and then one, eight columns in all, the same width
		// as 1200 of 1500.
		AAAStr1="　　ＨＰ：" + CDB.CDB01PC.NowHP[PcIx];	AAAStr2 =  "   ";  if (CDB.CDB01PC.NowHP[PcIx] >= 10){AAAStr1="　　ＨＰ：" + CDB.CDB01PC.NowHP[PcIx];   AAAStr2 =  "  ";}  if (CDB.CDB01PC.NowHP[PcIx] >= 100){AAAStr1="　　ＨＰ：" + CDB.CDB01PC.NowHP[PcIx];	 AAAStr2 =  " ";}  if (CDB.CDB01PC.NowHP[PcIx] >= 1000){AAAStr1="　　ＨＰ：" + CDB.CDB01PC.NowHP[PcIx];	 AAAStr2 =  string.Empty;}        //最大体力調整
		AAAStr3="／" + CDB.CDB01PC.MaxHP[PcIx]+AAAStr2+"   ";              if (CDB.CDB01PC.MaxHP[PcIx] >= 10){AAAStr3="／" + CDB.CDB01PC.MaxHP[PcIx]+AAAStr2+"  ";}    if (CDB.CDB01PC.MaxHP[PcIx] >= 100){AAAStr3="／" + CDB.CDB01PC.MaxHP[PcIx]+AAAStr2+" ";}    if (CDB.CDB01PC.MaxHP[PcIx] >= 1000){AAAStr3="／" + CDB.CDB01PC.MaxHP[PcIx]+AAAStr2+string.Empty;}	AAAStr1 = AAAStr1 + AAAStr3;        //最大体力調整   
		// MP uses the same four-plus-four column scheme, with AAABuff holding the pad for the
		// current value.
		AAAStr2="　　ＭＰ：" + CDB.CDB01PC.NowMP[PcIx];	AAABuff =  "   ";  if (CDB.CDB01PC.NowMP[PcIx] >= 10){AAAStr2="　　ＭＰ：" + CDB.CDB01PC.NowMP[PcIx];   AAABuff =  "  ";}  if (CDB.CDB01PC.NowMP[PcIx] >= 100){AAAStr2="　　ＭＰ：" + CDB.CDB01PC.NowMP[PcIx];	 AAABuff =  " ";}  if (CDB.CDB01PC.NowMP[PcIx] >= 1000){AAAStr2="　　ＭＰ：" + CDB.CDB01PC.NowMP[PcIx];	 AAABuff =  string.Empty;}        //魔力調整 
		AAAStr3="／" + CDB.CDB01PC.MaxMP[PcIx]+AAABuff+"   ";              if (CDB.CDB01PC.MaxMP[PcIx] >= 10){AAAStr3="／" + CDB.CDB01PC.MaxMP[PcIx]+AAABuff+"  ";}    if (CDB.CDB01PC.MaxMP[PcIx] >= 100){AAAStr3="／" + CDB.CDB01PC.MaxMP[PcIx]+AAABuff+" ";}    if (CDB.CDB01PC.MaxMP[PcIx] >= 1000){AAAStr3="／" + CDB.CDB01PC.MaxMP[PcIx]+AAABuff+string.Empty;}          //魔力調整   
		// The second line joins the HP and MP parts with full-width spaces. StIx and SjIx keep
		// this slot index for the coloring at the end of the branch.
		AAAStr1=AAAStr1 +  "　　　　　" +  AAAStr2 + AAAStr3 + "　　　　　";		GameObject.Find(ItNm2a[wRowIx]).guiText.text = AAAStr1;		Int16 SjIx = (Int16)wRowIx;	//ステータス２行目出力
		// Kind 1 tests the flags in order, and each set flag overwrites both the text and Pcjty.
		// The last set flag among Jty01–Jty09 therefore decides the line, and Pcjty stays 0 when
		// none of Jty04–Jty09 is set.
		if(wkItiranKbn == 1){	                                         AAAStr1="　　状態：正常";  if(CDB.CDB01PC.Jty01[PcIx] > 0){	     AAAStr1="　　状態：昏睡"; Pcjty = 0;}		if(CDB.CDB01PC.Jty02[PcIx] > 0){	 AAAStr1="　　状態：沈黙"; Pcjty = 0;}		if(CDB.CDB01PC.Jty03[PcIx] > 0){	     AAAStr1="　　状態：恐怖"; Pcjty = 0;}        if(CDB.CDB01PC.Jty04[PcIx] > 0){	 AAAStr1="　　状態：猛毒"; Pcjty = 6;}	    if(CDB.CDB01PC.Jty05[PcIx] > 0){	     AAAStr1="　　状態：麻痺"; Pcjty = 7;}		if(CDB.CDB01PC.Jty06[PcIx] > 0){	 AAAStr1="　　状態：石化"; Pcjty = 8;}		if(CDB.CDB01PC.Jty07[PcIx] > 0){     AAAStr1="　　状態：死亡"; Pcjty = 9;}	    if(CDB.CDB01PC.Jty08[PcIx] > 0){	 AAAStr1="　　状態：灰化"; Pcjty = 9;}	    if(CDB.CDB01PC.Jty09[PcIx] > 0){	 AAAStr1="　　状態：消失"; Pcjty = 9;}}
		if(wkItiranKbn == 2){
		// Kind 2 shows affiliation instead of status. The value 0 gives a blank 20-column field
		// and −1 a fixed text. A positive value shows the party name from CDB.CDB05Syozoku when
		// that party ID is found.
		Int16 OZK = CDB.CDB01PC.SzkSW[PcIx];	if(OZK <= 0){                          AAAStr1="　　　　　　　　　　";}		if(OZK==-1){	                           AAAStr1="　　治療中　　　　　";}	if(OZK>0){ Int16 ZKsw = (Int16)Array.IndexOf(CDB.CDB05Syozoku.PTID, OZK); if(ZKsw != -1){  AAAStr1="　　所属：" + CDB.CDB05Syozoku.PTName[ZKsw];}}
		// Pcjty is worked out in the same flag order as kind 1, so both kinds color a character
		// the same way.
		if(CDB.CDB01PC.Jty01[PcIx] > 0){	     Pcjty = 0;}	if(CDB.CDB01PC.Jty02[PcIx] > 0){	 Pcjty = 0;}		if(CDB.CDB01PC.Jty03[PcIx] > 0){	     Pcjty = 0;}        if(CDB.CDB01PC.Jty04[PcIx] > 0){	 Pcjty = 6;}	    if(CDB.CDB01PC.Jty05[PcIx] > 0){	     Pcjty = 7;}		if(CDB.CDB01PC.Jty06[PcIx] > 0){	 Pcjty = 8;}		if(CDB.CDB01PC.Jty07[PcIx] > 0){     Pcjty = 9;}	    if(CDB.CDB01PC.Jty08[PcIx] > 0){	 Pcjty = 9;}	    if(CDB.CDB01PC.Jty09[PcIx] > 0){	 Pcjty = 9;}}
		// The third line is the first part padded to 17 columns, followed by a location text
		// chosen from SzkSW: fixed texts for 0 and −1, otherwise from the party's record. The
		// party whose ID equals CDB.CDB50ETC.SW[3] gets its own label before the floor checks (≤0,
		// 1–6, ≥7). Because that label starts at column 17 after a three-character prefix,
		// ItiranPcIroCng can find it at characters 20–22. All three lines take KDB.Iro[Pcjty].
		AAAStr1 = (AAAStr1 + "　　　　　　　　　　　　　　　　　").Substring(0,17);		AAAStr3=AAAStr2;	if(CDB.CDB01PC.SzkSW[PcIx] == 0){	AAAStr3 =  "所在：ルイの酒場（フリー）";	}	if(CDB.CDB01PC.SzkSW[PcIx] == -1){	AAAStr3 =  "所在：センド寺院（フリー）";}	if(CDB.CDB01PC.SzkSW[PcIx] > 0){	Int16 OIx = (Int16)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB01PC.SzkSW[PcIx]); if(CDB.CDB05Syozoku.PTID[OIx] == CDB.CDB50ETC.SW[3]){	AAAStr3 =  "所在：操作中" + "　　　　　　　";} else if (CDB.CDB05Syozoku.FloorID[OIx] <= 0){				AAAStr3 =  "所在：ルイの酒場" + "　　　　　";}else if(CDB.CDB05Syozoku.FloorID[OIx] <= 6){       AAAStr3 =  "所在：予見の塔" + "　　　　　　";}else if(CDB.CDB05Syozoku.FloorID[OIx] >= 7){       AAAStr3 =  "所在：リル・マズアの遺跡" + "　";}}	GameObject.Find(ItNm3a[wRowIx]).guiText.text = AAAStr1 + AAAStr3;		GameObject.Find(ItNm1a[StIx]).guiText.material.color = KDB.Iro[Pcjty];		GameObject.Find(ItNm2a[SjIx]).guiText.material.color = KDB.Iro[Pcjty];		GameObject.Find(ItNm3a[SjIx]).guiText.material.color = KDB.Iro[Pcjty];		}//ivar
////////////////パーティ一覧 所属          
		if(wkItiranKbn == 3){Int16 wPTID = Int16.Parse(wkItiran[wEntIx]);if(wPTID <= 0){break;}		 Int16 PTIx = (Int16)Array.IndexOf(CDB.CDB05Syozoku.PTID, wPTID);	 AAAStr1 = ""; if (CDB.CDB05Syozoku.FloorID[PTIx] <= 6){	AAAStr1 =  "（所在：予見の塔）" + "　　　　　";} if(CDB.CDB05Syozoku.FloorID[PTIx] >= 7){	AAAStr1 =  "（所在：リル・マズアの遺跡）";}if (CDB.CDB05Syozoku.FloorID[PTIx] <= 0){	AAAStr1 =  "（所在：ルイの酒場）" + "　　　　";}AAAStr1 = (CDB.CDB05Syozoku.PTName[PTIx] + AAAStr1  + "　　　　　　　　　　　　　　　" + "　　　　　　　　　　　　　　　").Substring(0,30);
		// Members PC01–PC06 fill two lines of three names each, and each line starts with one
		// full-width space.
		AAAStr2 = "　";		AAAStr3 = "　";		for(Int16 wMem = 1 ; wMem < 7 ; wMem ++){	Int16 wPCID = 0; Int16 wPcIx = 0;  string wPCname = string.Empty;
                                                            if (wMem == 1){	wPCID = CDB.CDB05Syozoku.PC01[PTIx];}		if (wMem == 2){	wPCID = CDB.CDB05Syozoku.PC02[PTIx];}		if (wMem == 3){	wPCID = CDB.CDB05Syozoku.PC03[PTIx];}		if (wMem == 4){	wPCID = CDB.CDB05Syozoku.PC04[PTIx];}		if (wMem == 5){	wPCID = CDB.CDB05Syozoku.PC05[PTIx];}		if (wMem == 6){	wPCID = CDB.CDB05Syozoku.PC06[PTIx];}
		// An empty member slot (ID ≤ 0) shows a dash bar. Every name is padded or cut to 10
		// characters so the three columns line up.
		if(wPCID <= 0){wPCname = "────────";}else{wPcIx = (Int16)Array.IndexOf(CDB.CDB01PC.ID, wPCID);	wPCname = CDB.CDB01PC.Name[wPcIx];}		wPCname = (wPCname + "　　　　　　　　　　").Substring(0,10);
		if(wMem <= 3){AAAStr2 += wPCname;}		if(wMem >= 4){AAAStr3 += wPCname;}							}
		// Each member line is 1 + 3×10 = 31 characters before padding, so Substring(0,30) drops
		// its 31st character and all three lines come out 30 wide.
		AAAStr2 +=                              "　　　　　　　　　　　　　　　　　　　　";		AAAStr2 = (AAAStr2 + "　　　　　　　　　　").Substring(0,30);		AAAStr3 += "　　　　　　　　　　　　　　　　　　　　";		AAAStr3 = (AAAStr3 + "　　　　　　　　　　").Substring(0,30);
		GameObject.Find(ItNm1a[wRowIx]).guiText.text = AAAStr1;GameObject.Find(ItNm2a[wRowIx]).guiText.text = AAAStr2;GameObject.Find(ItNm3a[wRowIx]).guiText.text = AAAStr3;
		// When SW[3] is nonzero, parties other than the one in CDB.CDB50ETC.SW[3] get KDB.Iro[4].
		// This branch sets no other color, so the remaining rows keep whatever color the slot
		// already has.
		if(CDB.CDB50ETC.SW[3] != 0 && CDB.CDB50ETC.SW[3] != wPTID)	{	GameObject.Find(ItNm1a[wRowIx]).guiText.material.color = KDB.Iro[4];	GameObject.Find(ItNm2a[wRowIx]).guiText.material.color = KDB.Iro[4];	GameObject.Find(ItNm3a[wRowIx]).guiText.material.color = KDB.Iro[4];	}}//ivar
////////////////アイテム一覧    
		if(wkItiranKbn == 4){	if(wkItiran[wEntIx]==string.Empty){GameObject.Find(ItNmbb[wRowIx]).guiText.text = string.Empty; break;}    Int16 wItemId = Int16.Parse(wkItiran[wEntIx]);	string wStr1 = CKansu.HaveItem0(-2, wItemId).TrimStart(new char[0]);    string[] wItemAA = CKansu.HaveItem1(-2, wItemId).Split(',');		if(KDB.KDBItemSW == 1){wStr1 = wStr1 + '\n' +  wItemAA[3];}
		// Field 1 of the HaveItem1 result picks the color: "0" gives KDB.Iro[5] and "1" gives
		// KDB.Iro[0]. Any other value leaves the slot's color as it was.
		if(KDB.KDBItemSW == 2){wStr1 = wStr1 + '\n' +  wItemAA[4];}		if(wItemAA[1] == "0"){GameObject.Find(ItNmbb[wRowIx]).guiText.material.color = KDB.Iro[5];}                                  if(wItemAA[1] == "1"){GameObject.Find(ItNmbb[wRowIx]).guiText.material.color = KDB.Iro[0];}
		GameObject.Find(ItNmbb[wRowIx]).guiText.text = wStr1;						//アイテム
		}//ivar
////////////////素材一覧    
		if(wkItiranKbn == 5){if(wkItiran[wEntIx]==string.Empty){break;}    Int16 wsozaiId = Int16.Parse(wkItiran[wEntIx]);	                                             string[] wStr1 = CKansu.HaveItem1(-1, wsozaiId).Split(',');	string[] risut = UDB.wkArea.wkAreaStr[1].Split(',');
		GameObject.Find(ItNm1a[wRowIx]).guiText.text = wStr1[7];		GameObject.Find(ItNm3a[wRowIx]).guiText.text = wStr1[5] + wStr1[6];
		if(KDB.KDBItemSW == 0){GameObject.Find(ItNm2a[wRowIx]).guiText.text = string.Empty;}	if(KDB.KDBItemSW == 1){GameObject.Find(ItNm2a[wRowIx]).guiText.text = wStr1[3];}	if(KDB.KDBItemSW == 2){GameObject.Find(ItNm2a[wRowIx]).guiText.text = wStr1[4];}
		// Flags "1", "3" and "4" color the whole row with KDB.Iro[4]; any other flag gives
		// KDB.Iro[0].
		if(risut[wEntIx] == "1" || risut[wEntIx] == "3"  || risut[wEntIx] == "4") {GameObject.Find(ItNm1a[wRowIx]).guiText.material.color = KDB.Iro[4];	GameObject.Find(ItNm2a[wRowIx]).guiText.material.color = KDB.Iro[4];	GameObject.Find(ItNm3a[wRowIx]).guiText.material.color = KDB.Iro[4];}else{	GameObject.Find(ItNm1a[wRowIx]).guiText.material.color = KDB.Iro[0];	GameObject.Find(ItNm2a[wRowIx]).guiText.material.color = KDB.Iro[0];	GameObject.Find(ItNm3a[wRowIx]).guiText.material.color = KDB.Iro[0];}
		// This check runs after the flag colors, so a field 6 equal to this fixed out-of-stock
		// label overrides them with KDB.Iro[1].
		if(wStr1[6] == "　　品切れ中　"){GameObject.Find(ItNm1a[wRowIx]).guiText.material.color = KDB.Iro[1];	GameObject.Find(ItNm2a[wRowIx]).guiText.material.color = KDB.Iro[1];GameObject.Find(ItNm3a[wRowIx]).guiText.material.color = KDB.Iro[1];}
		}//ivar
////////////////武器一覧  ///////////////防具一覧    
		if(wkItiranKbn == 6 || wkItiranKbn == 9 ){	if(wkItiran[wEntIx]==string.Empty){GameObject.Find(ItNmbb[wRowIx]).guiText.text = string.Empty;  break;}
                                                                                                    
		// Kinds 6 and 9: the first four characters of the entry are the action ID, so each entry
		// needs at least four characters; the full entry goes to CKansu2.MagicDispStr. The name is
		// UDB.UDB05Action.ActName unless CDB.CDB03Action has a non-empty UseName, which is then
		// shown with a trailing ＃.
		Int16 wNhID = Int16.Parse(wkItiran[wEntIx].Substring(0,4));  Int16 wNhIdx = (Int16)Array.IndexOf(UDB.UDB05Action.ID, (int)wNhID); Int16 wNhIdx2 = (Int16)Array.IndexOf(CDB.CDB03Action.ActID, wNhID);	string wStr1 = string.Empty;	string[] wnhMsg = CKansu2.MagicDispStr(0, wkItiran[wEntIx]).Split(',');				if(CDB.CDB03Action.UseName[wNhIdx2] == null || CDB.CDB03Action.UseName[wNhIdx2] == string.Empty){wStr1 = UDB.UDB05Action.ActName[wNhIdx];}
		if(CDB.CDB03Action.UseName[wNhIdx2] != null && CDB.CDB03Action.UseName[wNhIdx2] != string.Empty){wStr1 = CDB.CDB03Action.UseName[wNhIdx2] + "＃";}
		// The name is padded and cut to 14 characters and framed by single spaces. On a new line
		// follows the MagicDispStr field chosen by KDB.KDBMgcDisp.
		wStr1 = wStr1 + "　　　　　　　　　　　　　　";	wStr1 = " " + wStr1.Substring(0,14) + " " + '\n' + wnhMsg[KDB.KDBMgcDisp];				GameObject.Find(ItNmbb[wRowIx]).guiText.text = wStr1;
		// Kind 9 colors the entry whose ID equals UDB.wkArea.wkAreaInt[0] with KDB.Iro[2] and
		// resets the others to KDB.Iro[0]. Kind 6 leaves colors untouched.
		if(wkItiranKbn == 9 && wNhID == UDB.wkArea.wkAreaInt[0]){	GameObject.Find(ItNmbb[wRowIx]).guiText.material.color = KDB.Iro[2];}
		if(wkItiranKbn == 9 && wNhID != UDB.wkArea.wkAreaInt[0]){	GameObject.Find(ItNmbb[wRowIx]).guiText.material.color = KDB.Iro[0];}
//   KDBMgcDisp 全角判定/$/半角判定        KDBItemSW   1:値段　　2:装備可能ステータス
		}//ivar
////////////////巻物一覧    
		if(wkItiranKbn == 7 ){	if(wkItiran[wEntIx]==string.Empty){GameObject.Find(ItNmbb[wRowIx]).guiText.text = string.Empty;  break;}
                                                                                                    
		// Kind 7: the scroll name from UDB.UDB09Jumonsyo is cut to 15 characters and followed on a
		// new line by the mode-1 MagicDispStr field chosen by KDB.KDBMgcDisp.
		Int16 wNhID = Int16.Parse(wkItiran[wEntIx]);  Int16 wNhIdx = (Int16)Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)wNhID);				string wStr1 = UDB.UDB09Jumonsyo.KName[wNhIdx] + "　　　　　　　　　　　　　　　　　　　　　　　";
                 string[] wnhMsg = CKansu2.MagicDispStr(1, wkItiran[wEntIx]).Split(',');	wStr1 = wStr1.Substring(0,15) + '\n' + wnhMsg[KDB.KDBMgcDisp];				GameObject.Find(ItNmbb[wRowIx]).guiText.text = wStr1;					}
////////////////技能一覧 
		if(wkItiranKbn == 8){   if(wkItiran[wEntIx]==string.Empty){GameObject.Find(ItNmbb[wRowIx]).guiText.text = string.Empty;  break;}                  
		// Kind 8 builds three lines from UDB.UDB11Skill. The first is the name after one space,
		// cut to 14, plus a trailing space. The next two are description lines cut to 15
		// characters each, the first marked with ・ and the second indented with a full-width
		// space.
		Int16 wNhID = Int16.Parse(wkItiran[wEntIx]);  Int16 wNhIdx = (Int16)Array.IndexOf(UDB.UDB11Skill.ID, (int)wNhID);					string wStr1 = string.Empty;
		wStr1 = wStr1 + (" " + UDB.UDB11Skill.Name[wNhIdx] + "　　　　　　　　　　　　　　　　　　　　　　　" ).Substring(0,14)+  " " + '\n'; 
		wStr1 = wStr1 + ("・" + UDB.UDB11Skill.Setumei1[wNhIdx] + "　　　　　　　　　　　　　　　").Substring(0,15) + '\n';
		wStr1 = wStr1 + ("　" + UDB.UDB11Skill.Setumei2[wNhIdx] + "　　　　　　　　　　　　　　　").Substring(0,15) ;
		GameObject.Find(ItNmbb[wRowIx]).guiText.text = wStr1;						//技能ひとつ
		}//ivar
////////////////宿屋の強化 一覧    
		if(wkItiranKbn == 11 || wkItiranKbn == 12){   if(wkItiran[wEntIx]==string.Empty){GameObject.Find(ItNmbb[wRowIx]).guiText.text = string.Empty;  break;}                  
		// Kinds 11 and 12 pass the entry to CKansu.HojoMeisyo with the kind. The material
		// breakdown comes from ItiranKyokaSozai by entry index, so its source lists need at least
		// wEntIx + 1 items.
		Int16 wNhIdx = Int16.Parse(wkItiran[wEntIx]);  Int16 wLoIdx = 0;
		// The result has the form text,colorIndex; splitting on commas assumes the text part
		// contains none.
		string[] wNhMsgBox = ItiranKyokaSozai(wEntIx).Split(',');
		GameObject.Find(ItNm1a[wRowIx]).guiText.text = CKansu.HojoMeisyo(wkItiranKbn, wNhIdx) + "の強化";		GameObject.Find(ItNm2a[wRowIx]).guiText.text = wNhMsgBox[0];
		wLoIdx = Int16.Parse(wNhMsgBox[1]);
		// The returned color index (0, 4 or 1) is applied to both lines.
		GameObject.Find(ItNm1a[wRowIx]).guiText.material.color = KDB.Iro[wLoIdx];		GameObject.Find(ItNm2a[wRowIx]).guiText.material.color = KDB.Iro[wLoIdx];
							}//ivar                                                           
////////////////宿屋の生成 一覧    
		if(wkItiranKbn == 13){   if(wkItiran[wEntIx]==string.Empty){GameObject.Find(ItNmbb[wRowIx]).guiText.text = string.Empty;  break;}
		Int16 wSeiID = Int16.Parse(wkItiran[wEntIx]);
		// Kind 13: ItiranSeiseiSozai returns materials,colorIndex,itemName. The name goes on the
		// first line and the material lines on the second.
		string[] wNhMsgBox = ItiranSeiseiSozai(wSeiID, wEntIx).Split(',');		Int16 wLoIdx = Int16.Parse(wNhMsgBox[1]);
		GameObject.Find(ItNm1a[wRowIx]).guiText.text = wNhMsgBox[2];			GameObject.Find(ItNm2a[wRowIx]).guiText.text = wNhMsgBox[0];
		GameObject.Find(ItNm1a[wRowIx]).guiText.material.color = KDB.Iro[wLoIdx];		GameObject.Find(ItNm2a[wRowIx]).guiText.material.color = KDB.Iro[wLoIdx];
							}//ivar
////////////////宿屋の合成 一覧 ／宿屋の分解 一覧            
		if(wkItiranKbn == 14 || wkItiranKbn == 15){ if(wkItiran[wEntIx]==string.Empty){GameObject.Find(ItNmbb[wRowIx]).guiText.text = string.Empty;  break;}
		// Kinds 14 and 15 share the materials,colorIndex,price format from ItiranGoseiSozai or
		// ItiranBukaiSozai. Here the material lines go on the first line and the price on the
		// second, the reverse of kind 13.
		string wsozaiMsgBox = string.Empty;        if(wkItiranKbn == 14){wsozaiMsgBox = ItiranGoseiSozai(wEntIx);	}if(wkItiranKbn == 15){wsozaiMsgBox = ItiranBukaiSozai(wEntIx);}                    string[] wNhMsgBox = wsozaiMsgBox.Split(',');		Int16 wLoIdx = Int16.Parse(wNhMsgBox[1]);
		GameObject.Find(ItNm1a[wRowIx]).guiText.text = wNhMsgBox[0];			GameObject.Find(ItNm2a[wRowIx]).guiText.text = wNhMsgBox[2];
		GameObject.Find(ItNm1a[wRowIx]).guiText.material.color = KDB.Iro[wLoIdx];		GameObject.Find(ItNm2a[wRowIx]).guiText.material.color = KDB.Iro[wLoIdx];
							}//ivar
////////////////合わせワザ 合成 不可能  説明    
		if(wkItiranKbn == 81){   if(wkItiran[wEntIx]==string.Empty){GameObject.Find(ItNmbb[wRowIx]).guiText.text = string.Empty;  break;}
		// Kind 81 entries are one-based: entry 1 shows KDB.BNM[0].
		Int16 wNhID = (Int16)(Int16.Parse(wkItiran[wEntIx]) - 1);	GameObject.Find(ItNmbb[wRowIx]).guiText.text = KDB.BNM[wNhID];
							}//ivar
////////////////モンスター確認       
		if(wkItiranKbn == 82){   if(wkItiran[wEntIx]==string.Empty){GameObject.Find(ItNmbb[wRowIx]).guiText.text = string.Empty;  break;}
        // Kind 82 maps the entry through CDB.CDB11Toubatu (BatSID to BatID) to a UDB.UDB20Monster
        // row. The number is padded to three digits with full-width zeros: 7 becomes ００7, 42
        // becomes ０42, and 120 is unchanged. Both lines pass through CMoji.HenMoji before display.
        Int16 wMsthId = Int16.Parse(wkItiran[wEntIx]);      Int16 wMstIdx = (Int16)Array.IndexOf(CDB.CDB11Toubatu.BatSID, wMsthId);         Int16 wMstId = CDB.CDB11Toubatu.BatID[wMstIdx];		Int16 mnDidx = (Int16)Array.IndexOf(UDB.UDB20Monster.ID, wMstId);		Int16 mnDat03 = UDB.UDB20Monster.Syubetu[mnDidx];		string wStr1 = "" + wMsthId;  if( wMsthId <= 99 ){wStr1 = "０" + wMsthId;}  if ( wMsthId <= 9 ){wStr1 = "００" + wMsthId;}  wStr1 = wStr1 + ":" + UDB.UDB20Monster.KName[mnDidx].Trim();  string wStr2 = "［" +  CKansu.HojoMeisyo(10, mnDat03).Trim() + "］";	wStr1 = CMoji.HenMoji(wStr1);	wStr2 = CMoji.HenMoji(wStr2);		GameObject.Find(ItNmbb[wRowIx]).guiText.text = wStr1 + '\n' + wStr2;
                                                    }//ivar
////////////////トロフィー管理        
		if(wkItiranKbn == 83){   if(wkItiran[wEntIx]==string.Empty){break;}    string wUpKrId  = wkItiran[wEntIx] + "," + (wEntIx - BLine); 
		GameObject.Find("Script_Trophy").SendMessage("TrophyDataDisplay" ,wUpKrId);
		}//ivar

		}}    //wEntIx  wMem
	/////////////////////ボタン生成割愛///////////////////////////////////
	private void   ItiranObjSet(Int16 optSW)
	{
		// ItiranObjSet arranges the slots for a layout code before ItiranCreate fills them. Both
		// sub cameras are switched on here, and ItiranEraser switches them off again.
		GameObject.Find("CameraSub").camera.enabled = true;        GameObject.Find("CameraSub1").camera.enabled = true;
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("ItiPage"), GPageD); 
		///////////////一覧全体／小窓表示切替
		if(optSW <= 2 || optSW == 21){GameObject.Find("ItiWaku0").layer = 10;		GameObject.Find("ItiWaku0").transform.position = new Vector3(0, 0, -99); 		GameObject.Find("ItiWaku1").layer = 0;		GameObject.Find("ItiWaku1").transform.position = new Vector3(0, 0, 100);}
		if(optSW >= 3 && optSW != 21 ){GameObject.Find("ItiWaku0").layer = 0; 		GameObject.Find("ItiWaku0").transform.position = new Vector3(0, 0, 100);  		GameObject.Find("ItiWaku1").layer = 10; 	GameObject.Find("ItiWaku1").transform.position = new Vector3(0, 0, -99);}
		//////////////ステータス一覧
		if(optSW >= 1 && optSW <= 2){
		// Layouts 1 and 2 place all 24 three-line slots on the centered GLis grid.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001a"), GLis01);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002a"), GLis02); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003a"), GLis03);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLis11);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLis12); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLis13);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLis21);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLis22); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLis23);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLis31);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLis32); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLis33);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLis41);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLis42); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLis43);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLis51);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLis52); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLis53);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I061a"), GLis61);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I062a"), GLis62); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I063a"), GLis63);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I071a"), GLis71);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I072a"), GLis72);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I073a"), GLis73);
		// Layout 1 shows the single IReta button, and layout 2 shows the three IRe buttons.
		if(optSW == 1){CPositionSet.GUItextPositionSetTantai(GameObject.Find("IReta"), GLisRt);}
		if(optSW == 2){CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2);CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);}
		// Colors are reset to KDB.Iro[0] because some list kinds, such as kind 3, change color for
		// certain rows only and would otherwise inherit an earlier list's colors.
		for (Int16 saiSWa = 0; saiSWa < 8; saiSWa ++){	GameObject.Find(ItNm1a[saiSWa]).guiText.material.color = KDB.Iro[0];	GameObject.Find(ItNm2a[saiSWa]).guiText.material.color = KDB.Iro[0];	GameObject.Find(ItNm3a[saiSWa]).guiText.material.color = KDB.Iro[0];}
		}  //ステータス一覧
		//////////////ステータス一覧 左に表示
		if(optSW == 21){
		// Layout 21 is layout 1 moved left to x 280, with IReta placed every time.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001a"), GLft01);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002a"), GLft02); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003a"), GLft03);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLft11);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLft12); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLft13);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLft21);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLft22); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLft23);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLft31);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLft32); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLft33);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLft41);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLft42); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLft43);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLft51);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLft52); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLft53);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I061a"), GLft61);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I062a"), GLft62); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I063a"), GLft63);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I071a"), GLft71);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I072a"), GLft72);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I073a"), GLft73);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IReta"), GLisRt);
		for (Int16 saiSWa = 0; saiSWa < 8; saiSWa ++){	GameObject.Find(ItNm1a[saiSWa]).guiText.material.color = KDB.Iro[0];	GameObject.Find(ItNm2a[saiSWa]).guiText.material.color = KDB.Iro[0];	GameObject.Find(ItNm3a[saiSWa]).guiText.material.color = KDB.Iro[0];}		
		// Layout 21 also hides the eight Trpy renderers and lines them up at x −250, from y 312
		// down to −248 in steps of 80 (312 − 7×80), at z −110.
		GameObject.Find("Trpy0").renderer.enabled = false; GameObject.Find("Trpy1").renderer.enabled = false; GameObject.Find("Trpy2").renderer.enabled = false; GameObject.Find("Trpy3").renderer.enabled = false; GameObject.Find("Trpy4").renderer.enabled = false; GameObject.Find("Trpy5").renderer.enabled = false; GameObject.Find("Trpy6").renderer.enabled = false; GameObject.Find("Trpy7").renderer.enabled = false;		GameObject.Find("Trpy0").transform.position = new Vector3(-250, 312, -110);        GameObject.Find("Trpy1").transform.position = new Vector3(-250, 232, -110);        GameObject.Find("Trpy2").transform.position = new Vector3(-250, 152, -110);        GameObject.Find("Trpy3").transform.position = new Vector3(-250, 72, -110);        GameObject.Find("Trpy4").transform.position = new Vector3(-250, -8, -110);        GameObject.Find("Trpy5").transform.position = new Vector3(-250, -88, -110);        GameObject.Find("Trpy6").transform.position = new Vector3(-250, -168, -110);        GameObject.Find("Trpy7").transform.position = new Vector3(-250, -248, -110);
		}  //ステータス一覧 左側表示	
		///////////////引数別
		if(optSW >= 3 && optSW <= 6){
	    // Layouts 3–6 raise the header objects I000b, I0bBf and I0bAt to layer 10 and place them;
	    // ItiranEraser returns them to layer 9.
	    GameObject.Find("I000b").layer = 10;		GameObject.Find("I0bBf").layer = 10;		GameObject.Find("I0bAt").layer = 10;	    CPositionSet.GUItextPositionSetTantai(GameObject.Find("I000b"), GLbHed);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bBf"), GLbHBf);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bAt"), GLbHAt); 
		// Anchors are set to MiddleCenter before positioning. Layout 6 changes them to MiddleLeft
		// at the end of this block.
		for(Int16 sai000 = 0; sai000 < 14 ;sai000 ++){	GameObject.Find(ItNmbb[sai000]).guiText.anchor = TextAnchor.MiddleCenter;}	
		// Layouts 3 and 5 share the GLb0xx grid, layout 4 uses GLb4xx and layout 6 uses GLb6xx.
		if(optSW == 3 || optSW == 5){CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001b"), GLb001);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002b"), GLb002); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003b"), GLb003);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I004b"), GLb004); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I005b"), GLb005);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I006b"), GLb006); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I007b"), GLb007);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I008b"), GLb008); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I009b"), GLb009);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I010b"), GLb010); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011b"), GLb011);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012b"), GLb012); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013b"), GLb013);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I014b"), GLb014);}
		if(optSW == 4){               CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001b"), GLb401);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002b"), GLb402); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003b"), GLb403);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I004b"), GLb404); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I005b"), GLb405);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I006b"), GLb406); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I007b"), GLb407);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I008b"), GLb408); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I009b"), GLb409);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I010b"), GLb410); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011b"), GLb411);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012b"), GLb412); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013b"), GLb413);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I014b"), GLb414);}
		if(optSW == 6){               CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001b"), GLb601);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002b"), GLb602); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003b"), GLb603);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I004b"), GLb604); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I005b"), GLb605);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I006b"), GLb606); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I007b"), GLb607);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I008b"), GLb608); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I009b"), GLb609);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I010b"), GLb610); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011b"), GLb611);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012b"), GLb612); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013b"), GLb613);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I014b"), GLb614);}
		// Layouts 3 and 4 show the three IRe buttons, and layouts 5 and 6 the single IReta.
		if(optSW <= 4){CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);}		if(optSW <= 4){CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2);}		if(optSW <= 4){CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);}		if(optSW == 5){CPositionSet.GUItextPositionSetTantai(GameObject.Find("IReta"), GLisRt);}		if(optSW == 6){CPositionSet.GUItextPositionSetTantai(GameObject.Find("IReta"), GLisRt);}
		// Every ItNmbb slot is reset to KDB.Iro[0], since several list kinds leave some slot
		// colors unchanged.
		for(Int16 sai201=0;sai201<14;sai201++){	GameObject.Find(ItNmbb[sai201]).guiText.material.color = KDB.Iro[0];
		// Layout 4 uses tighter line spacing (0.65) than layouts 3, 5 and 6 (0.8).
		if(optSW == 3){GameObject.Find(ItNmbb[sai201]).guiText.lineSpacing = 0.8f;}	if(optSW == 4){GameObject.Find(ItNmbb[sai201]).guiText.lineSpacing = 0.65f;}	if(optSW == 5){GameObject.Find(ItNmbb[sai201]).guiText.lineSpacing = 0.8f;}	if(optSW == 6){GameObject.Find(ItNmbb[sai201]).guiText.lineSpacing = 0.8f;}
		if(optSW <= 5){GameObject.Find(ItNmbb[sai201]).guiText.anchor = TextAnchor.MiddleCenter;}	if(optSW == 6){GameObject.Find(ItNmbb[sai201]).guiText.anchor = TextAnchor.MiddleLeft;}}
		}  //引数別  4はアイテム系一覧・3は武器防具一覧
		//////////////宿屋の強化
		if(optSW >= 11 && optSW <= 12){
		// Layouts 11 and 12 put GuiC00T at the header position instead of I000b.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiC00T"), GLbHed);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bBf"), GLbHBf); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bAt"), GLbHAt);		
		// The loop after positioning sets every anchor again, so the final anchors are MiddleLeft
		// for the first and second lines and MiddleRight for the third.
		for(Int16 Kyo01 = 0; Kyo01 < 8 ;Kyo01 ++){	GameObject.Find(ItNm1a[Kyo01]).guiText.anchor = TextAnchor.MiddleCenter;		GameObject.Find(ItNm2a[Kyo01]).guiText.anchor = TextAnchor.MiddleCenter;		GameObject.Find(ItNm3a[Kyo01]).guiText.anchor = TextAnchor.MiddleCenter;}		
		if(optSW == 11){
		// Only rows 1–5 are positioned; slots in rows 0, 6 and 7 keep their previous offset, which
		// is (-99,-99) after ItiranEraser. In layout 11 the second line of each row is parked, so
		// the material text that kinds 11 and 12 write there stays off the grid.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtA11);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtA12); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtA13);		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtA21);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtA22); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtA23);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtA31);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtA32); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtA33);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtA41);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtA42); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtA43);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtA51);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtA52); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtA53);		}
		if(optSW == 12){
		// Layout 12 puts the second line back on the grid, under the first.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtB11);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtB12); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtB13);		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtB21);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtB22); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtB23);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtB31);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtB32); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtB33);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtB41);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtB42); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtB43);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtB51);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtB52); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtB53);		}
		for(Int16 Kyo01 = 0; Kyo01 < 8 ;Kyo01 ++){	GameObject.Find(ItNm1a[Kyo01]).guiText.anchor = TextAnchor.MiddleLeft;		GameObject.Find(ItNm2a[Kyo01]).guiText.anchor = TextAnchor.MiddleLeft;		GameObject.Find(ItNm3a[Kyo01]).guiText.anchor = TextAnchor.MiddleRight;}		
		// The button captions for this screen are set here, after the positions are applied.
		GameObject.Find("IRe1a").guiText.text = "表示切替";		GameObject.Find("IRe2a").guiText.text = "集金";		GameObject.Find("IRe3a").guiText.text = "ひとつ戻る";		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2); 			CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);
							}  //宿屋の強化
		//////////////宿屋の生成
		if(optSW == 13){
		// Layouts 13, 14 and 15 follow the same pattern as 11–12, each with its own grid and
		// captions; the third line of every row is parked.
		for(Int16 Sei01 = 0; Sei01 < 8 ;Sei01 ++){	GameObject.Find(ItNm1a[Sei01]).guiText.anchor = TextAnchor.MiddleCenter;		GameObject.Find(ItNm2a[Sei01]).guiText.anchor = TextAnchor.MiddleCenter;		GameObject.Find(ItNm3a[Sei01]).guiText.anchor = TextAnchor.MiddleCenter;}		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtC11);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtC12); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtC13);		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtC21);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtC22); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtC23);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtC31);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtC32); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtC33);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtC41);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtC42); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtC43);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtC51);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtC52); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtC53);		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);
		GameObject.Find("IRe1a").guiText.text = "素材確認";		GameObject.Find("IRe2a").guiText.text = "詳細";		GameObject.Find("IRe3a").guiText.text = "ひとつ戻る";		        
		// The first line is left-aligned. The second line, which receives the newline-separated
		// materials from ItiranSeiseiSozai, is right-aligned with line spacing 0.75.
		for(Int16 Kyo01 = 0; Kyo01 < 8 ;Kyo01 ++){	GameObject.Find(ItNm1a[Kyo01]).guiText.anchor = TextAnchor.MiddleLeft;		GameObject.Find(ItNm2a[Kyo01]).guiText.anchor = TextAnchor.MiddleRight;		GameObject.Find(ItNm2a[Kyo01]).guiText.lineSpacing = 0.75f;}		
		}	//宿屋の生成
		//////////////宿屋の合成
		if(optSW == 14){
		for(Int16 Sei01 = 0; Sei01 < 8 ;Sei01 ++){	GameObject.Find(ItNm1a[Sei01]).guiText.anchor = TextAnchor.MiddleCenter;		GameObject.Find(ItNm2a[Sei01]).guiText.anchor = TextAnchor.MiddleCenter;		GameObject.Find(ItNm3a[Sei01]).guiText.anchor = TextAnchor.MiddleCenter;}		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtD11);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtD12); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtD13);		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtD21);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtD22); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtD23);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtD31);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtD32); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtD33);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtD41);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtD42); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtD43);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtD51);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtD52); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtD53);		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);
		GameObject.Find("IRe1a").guiText.text = "素材確認";		GameObject.Find("IRe2a").guiText.text = "生成元の詳細";		GameObject.Find("IRe3a").guiText.text = "ひとつ戻る";		        
		// Layout 14 uses the same alignment, with spacing 0.7 on the second line for the two-line
		// source/result text.
		for(Int16 Kyo01 = 0; Kyo01 < 8 ;Kyo01 ++){	GameObject.Find(ItNm1a[Kyo01]).guiText.anchor = TextAnchor.MiddleLeft;		GameObject.Find(ItNm2a[Kyo01]).guiText.anchor = TextAnchor.MiddleRight;		GameObject.Find(ItNm2a[Kyo01]).guiText.lineSpacing = 0.7f;}		
		}	//宿屋の合成
		//////////////宿屋の分解
		if(optSW == 15){
		// Layout 15 places the header the same way as layouts 11 and 12.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiC00T"), GLbHed);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bBf"), GLbHBf); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bAt"), GLbHAt);		
		for(Int16 Sei01 = 0; Sei01 < 8 ;Sei01 ++){	GameObject.Find(ItNm1a[Sei01]).guiText.anchor = TextAnchor.MiddleCenter;		GameObject.Find(ItNm2a[Sei01]).guiText.anchor = TextAnchor.MiddleCenter;		GameObject.Find(ItNm3a[Sei01]).guiText.anchor = TextAnchor.MiddleCenter;}		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtE11);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtE12); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtE13);		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtE21);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtE22); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtE23);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtE31);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtE32); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtE33);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtE41);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtE42); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtE43);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtE51);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtE52); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtE53);		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);
		GameObject.Find("IRe1a").guiText.text = "表示切替";		GameObject.Find("IRe2a").guiText.text = "集金";		GameObject.Find("IRe3a").guiText.text = "ひとつ戻る";		        
		// In layout 15 the spacing of 0.8 goes on the first line, which holds the two-line text
		// from ItiranBukaiSozai.
		for(Int16 Kyo01 = 0; Kyo01 < 8 ;Kyo01 ++){	GameObject.Find(ItNm1a[Kyo01]).guiText.anchor = TextAnchor.MiddleLeft;		GameObject.Find(ItNm2a[Kyo01]).guiText.anchor = TextAnchor.MiddleRight;		GameObject.Find(ItNm1a[Kyo01]).guiText.lineSpacing = 0.8f;}		
		}	//宿屋の分解
	}/////ItiranObjSet  
	///////////////ボタン削除
	private void   ItiranEraser()
	{		//////ステータスと所属一覧
		// ItiranEraser moves every slot, header, button and page text to pixel offset (-99,-99),
		// and the scroll bar and frames to y 2000. It does not clear the slot texts; ItiranCreate
		// blanks them on its next call.
		for(Int16 delStc0 = 0; delStc0 < 8; delStc0 ++){	GameObject.Find(ItNm1a[delStc0]).guiText.pixelOffset = new Vector2(-99,-99);	GameObject.Find(ItNm2a[delStc0]).guiText.pixelOffset = new Vector2(-99,-99);	GameObject.Find(ItNm3a[delStc0]).guiText.pixelOffset = new Vector2(-99,-99);	}
		//////引数別一覧
		for(Int16 delStc0 = 0; delStc0 < 14; delStc0 ++){	GameObject.Find(ItNmbb[delStc0]).guiText.pixelOffset = new Vector2(-99,-99);	}
		// Cameras and header layers are set back from the state that ItiranObjSet put them in.
		GameObject.Find("CameraSub").camera.enabled = false;        GameObject.Find("CameraSub1").camera.enabled = false;
		GameObject.Find("I000b").layer = 9;      GameObject.Find("I0bBf").layer = 9;	GameObject.Find("I0bAt").layer = 9;
		GameObject.Find("I000b").guiText.pixelOffset = new Vector2(-99,-99);      	GameObject.Find("I0bBf").guiText.pixelOffset = new Vector2(-99,-99);	GameObject.Find("I0bAt").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("IReta").guiText.pixelOffset = new Vector2(-99,-99);   
		GameObject.Find("IRe1a").guiText.pixelOffset = new Vector2(-99,-99);         GameObject.Find("IRe2a").guiText.pixelOffset = new Vector2(-99,-99);        GameObject.Find("IRe3a").guiText.pixelOffset = new Vector2(-99,-99);
		GameObject.Find("ItiPage").guiText.pixelOffset = new Vector2(-99,-99);
		// The scroll bar keeps z −98 and the frames keep z −99 while they are moved away.
		GameObject.Find("ItiScBar").transform.position = new Vector3(300, 2000,-98);        GameObject.Find("ItiWaku0").transform.position = new Vector3(0, 2000,-99);       GameObject.Find("ItiWaku1").transform.position = new Vector3(0, 2000,-99);  
		GameObject.Find("ItiPage").guiText.text = string.Empty;

	}//ItiranEraser
	///////////////枝一覧描画・描画場所指定
	private void   ItiranEdaSet(Int16 optSW)
	{		if(optSW == 1){	GameObject.Find("ItiWaku2Eda").transform.position = new Vector3(-140, -10,-100); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda01"), GLiEL1);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda02"), GLiEL2); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda03"), GLiEL3);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda04"), GLiEL4); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda05"), GLiEL5);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda06"), GLiEL6);}
		// ItiranEdaSet places the six-line branch list and its frame on the left for code 1 or on
		// the right for code 2; any other code changes nothing.
		if(optSW == 2){	GameObject.Find("ItiWaku2Eda").transform.position = new Vector3( 130, -10,-100); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda01"), GLiER1);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda02"), GLiER2); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda03"), GLiER3);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda04"), GLiER4); 		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda05"), GLiER5);		CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda06"), GLiER6);}

	}//枝切り
	//////////////枝一覧削除
	private void   ItiranEdaEraser()
	{		GameObject.Find("IEda01").guiText.pixelOffset = new Vector2(-99,-99);		GameObject.Find("IEda02").guiText.pixelOffset = new Vector2(-99,-99);		GameObject.Find("IEda03").guiText.pixelOffset = new Vector2(-99,-99);		GameObject.Find("IEda04").guiText.pixelOffset = new Vector2(-99,-99);		GameObject.Find("IEda05").guiText.pixelOffset = new Vector2(-99,-99);		GameObject.Find("IEda06").guiText.pixelOffset = new Vector2(-99,-99);

		// ItiranEdaEraser parks the six branch lines and moves the branch frame to y 2000, undoing
		// either side of ItiranEdaSet.
		GameObject.Find("ItiWaku2Eda").transform.position = new Vector3( 0, 2000,-100); 
	}//枝切り削除
	//////////////パーティー一覧説明色
	private void   ItiranPcIroCng()
	{		for(Int16 iiti7 = 0; iiti7 < 8; iiti7 ++){
		// ItiranPcIroCng recolors the eight three-line rows from the text of their third line.
		// Characters 20–22 are where kinds 1 and 2 write the label for the party in
		// CDB.CDB50ETC.SW[3] (17 padded columns plus a three-character prefix). Matching rows get
		// KDB.Iro[0] and other non-empty rows KDB.Iro[4]. A non-empty third line shorter than 23
		// characters makes Substring throw.
		string wStrC  = GameObject.Find(ItNm3a[iiti7]).guiText.text;		if(wStrC != string.Empty){wStrC  = wStrC .Substring(20,3);		if(wStrC == "操作中"){	GameObject.Find(ItNm1a[iiti7]).guiText.material.color = KDB.Iro[0];		GameObject.Find(ItNm2a[iiti7]).guiText.material.color = KDB.Iro[0];		GameObject.Find(ItNm3a[iiti7]).guiText.material.color = KDB.Iro[0];}		if(wStrC != "操作中"){	GameObject.Find(ItNm1a[iiti7]).guiText.material.color = KDB.Iro[4];		GameObject.Find(ItNm2a[iiti7]).guiText.material.color = KDB.Iro[4];		GameObject.Find(ItNm3a[iiti7]).guiText.material.color = KDB.Iro[4];								}	}
 }				}//ItiranPcIroCng
	///////////////宿屋の強化　一覧作成
	private string ItiranKyokaSozai(Int16 wIx)
	{		String ItStr = string.Empty;
		// ItiranKyokaSozai builds two material lines for entry wIx. wkAreaStr[0] and [2] hold
		// material IDs, and [1] and [3] hold the required counts; the result has the form
		// lines,colorIndex. These are the same slots ItiranButtonPos writes, so they must hold
		// list data, not rectangles, when this runs.
		string[] risutSZK   = UDB.wkArea.wkAreaStr[0].Split(',');string[] risutSOZS1 = UDB.wkArea.wkAreaStr[1].Split(',');		string[] risutSZK2  = UDB.wkArea.wkAreaStr[2].Split(',');string[] risutSOZS2 = UDB.wkArea.wkAreaStr[3].Split(',');		Int16  woSbID = 0;	Int16  woSsID = 0;	Int16  woSbIx = 0;	Int16  woSsIx = 0;	Int16  EgLov = 0;
		for (Int16 EEEint1 = 0 ; EEEint1 < 2 ; EEEint1 ++){    
		if(EEEint1 == 0){ woSbID = Int16.Parse(risutSZK[wIx]);	woSsID = Int16.Parse(risutSOZS1[wIx]);}
		if(EEEint1 == 1){ woSbID = Int16.Parse(risutSZK2[wIx]);	woSsID = Int16.Parse(risutSOZS2[wIx]);}
                                                                 if(EEEint1 >= 1){ItStr += '\n';}
	                                                  // A material ID of −1 or less shows a placeholder
	                                                  // line and adds nothing to the shortfall count
	                                                  // EgLov.
	                                                  if(woSbID <= -1){		             ItStr += "───────　---(---)";} 
		// The name is cut to 8 characters. The stock row is looked up separately in CDB.CDB06Sozai
		// by the same ID.
		if(woSbID >= 0){                               woSbIx = (Int16)Array.IndexOf(UDB.UDB08Sozai.ID, (int)woSbID);	woSsIx = (Int16)Array.IndexOf(CDB.CDB06Sozai.SozaiID, woSbID);	ItStr += (UDB.UDB08Sozai.KName[woSbIx] + "　　　　　　　　" ).Substring(0,8); 
                                   // Counts print as required(stock), each right-aligned in three
                                   // columns: required 5 with stock 12 gives   5( 12). A required
                                   // count of −1 sets EgLov to 2 outright.
                                   if(woSsID <= -1){                                                                                                                                             ItStr += "---(";  EgLov = 2;}       
                                   if(woSsID >= 0 && woSsID <= 9   ){ItStr +=  "  " + woSsID + "(";}
                                   if(woSsID >= 10 && woSsID <= 99 ){ItStr +=  " " + woSsID + "(";}
                                   if(woSsID >= 100 && woSsID <= 999){ItStr +=  ""  + woSsID + "(";}
		// A material with no stock row counts as one shortfall.
		if(woSsIx <= -1){				                                                                                                                                                 					ItStr += "---)";EgLov ++;}
		if(woSsIx >= 0){Int16 su_a = CDB.CDB06Sozai.Kosu[woSsIx];
	                     if(su_a >= 0   && su_a <= 9   ){ItStr +=  "  " + su_a + ")";}
                                   if(su_a >= 10  && su_a <= 99  ){ItStr +=  " "  + su_a + ")";}
                                   if(su_a >= 100 && su_a <= 999 ){ItStr +=  ""   + su_a + ")";}
		// Stock below the required count also counts as one shortfall.
		if(su_a < woSsID){EgLov ++;}								                                                                                                     }
		}}  //ivar EEEint1
		// EgLov maps to the color index: no shortfall gives 0, one gives 4, and two or more give
		// 1. Example: first material short and second fine gives ,4.
		if(EgLov <= 0){ItStr += ",0";} if(EgLov ==1){ItStr += ",4";} if(EgLov >= 2){ItStr += ",1";}
		return ItStr;
	}
	///////////////宿屋の生成　作成可能/ 不可能表示
	private string ItiranSeiseiSozai(Int16 ItID,Int16 wIx)
	{		string ItStr = string.Empty;        string[] risutSKA    = UDB.wkArea.wkAreaStr[0].Split(',');		string[] risutSZS1   = UDB.wkArea.wkAreaStr[1].Split(',');		string[] risutSKB    = UDB.wkArea.wkAreaStr[2].Split(',');		string[] risutSZS2   = UDB.wkArea.wkAreaStr[3].Split(',');        string[] risutSKC    = UDB.wkArea.wkAreaStr[4].Split(',');		string[] risutSZS3   = UDB.wkArea.wkAreaStr[5].Split(',');	Int16  woSbID = 0;	Int16  woSsID = 0;	Int16  woSbIx = 0;	Int16  woSsIx = 0;	Int16  ZEIX = 0;
		// ItiranSeiseiSozai does the same for three materials from wkAreaStr[0]–[5], an ID list
		// followed by a count list for each, and counts shortfalls in ZEIX. Unlike
		// ItiranKyokaSozai, a required count of −1 writes no count text.
		for (Int16 EEEint1 = 0 ; EEEint1 < 3 ; EEEint1 ++){    if(EEEint1 == 0){ woSbID = Int16.Parse(risutSKA[wIx]);	woSsID = Int16.Parse(risutSZS1[wIx]);}                                                           if(EEEint1 == 1){ woSbID = Int16.Parse(risutSKB[wIx]);	woSsID = Int16.Parse(risutSZS2[wIx]);}		    if(EEEint1 == 2){ woSbID = Int16.Parse(risutSKC[wIx]);	woSsID = Int16.Parse(risutSZS3[wIx]);}
                                                               if(EEEint1 >= 1){ItStr += '\n';}		if(woSbID <= -1){                                                                                                                                                                                                              ItStr += "───────　---(---)";}		if(woSbID >= 0){                               woSbIx = (Int16)Array.IndexOf(UDB.UDB08Sozai.ID, (int)woSbID);	woSsIx = (Int16)Array.IndexOf(CDB.CDB06Sozai.SozaiID, woSbID);	ItStr += (UDB.UDB08Sozai.KName[woSbIx] + "　　　　　　　　" ).Substring(0,8); 
                                   if(woSsID >= 0   && woSsID <= 9   ){ItStr += "  " + woSsID + "(";}
                                   if(woSsID >= 10  && woSsID <= 99  ){ItStr += " "  + woSsID + "(";}
                                   if(woSsID >= 100 && woSsID <= 999 ){ItStr += ""   + woSsID + "(";}
		if(woSsIx <= -1){				                                                                                                                                                 					ItStr += "---)";ZEIX ++;}
		if(woSsIx >= 0){Int16 su_a = CDB.CDB06Sozai.Kosu[woSsIx];
		if(su_a >= 0   && su_a <= 9   ){ItStr += "  " + su_a + ")";}
		if(su_a >= 10  && su_a <= 99  ){ItStr += " "  + su_a + ")";}
		if(su_a >= 100 && su_a <= 999 ){ItStr += ""   + su_a + ")";}
		if(su_a < woSsID){ZEIX ++;}								                                                                                                     }
		}}  //ivar EEEint1
		// Any shortfall gives color 1. Otherwise the color is 4 when ItID is absent from
		// CDB.CDB10Zaiko.ItemID and 0 when present. The trailing comma starts the name field.
		Int16 wID  = (Int16)Array.IndexOf(CDB.CDB10Zaiko.ItemID, ItID);		if(wID == -1 && ZEIX >=  1){ItStr += ",1,";}		if(wID == -1 && ZEIX <=  0){ItStr += ",4,";}		if(wID >=  0 && ZEIX >=  1){ItStr += ",1,";}		if(wID >=  0 && ZEIX <=  0){ItStr += ",0,";}
		// The name comes from the table that matches ItID's thousands range (2000s, 3000s, 5000s
		// or 6000s). FName is used when the item is absent from CDB.CDB10Zaiko and KName when it
		// is present. IDs outside these ranges get no name, leaving field 2 empty.
		if(wID <= -1){               Int16 wAdIx = 0;					     if(ItID >= 2000 && ItID <= 2999){wAdIx = (Int16)Array.IndexOf(UDB.UDB06Buki.ID, (int)ItID);       ItStr += UDB.UDB06Buki.FName[wAdIx];}
                                                                             if(ItID >= 3000 && ItID <= 3999){wAdIx = (Int16)Array.IndexOf(UDB.UDB07Bougu.ID, (int)ItID);     ItStr += UDB.UDB07Bougu.FName[wAdIx];}
                                                                             if(ItID >= 5000 && ItID <= 5999){wAdIx = (Int16)Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)ItID);  ItStr += UDB.UDB09Jumonsyo.FName[wAdIx];}
                                                                             if(ItID >= 6000 && ItID <= 6999){wAdIx = (Int16)Array.IndexOf(UDB.UDB10Item.ID, (int)ItID);      ItStr += UDB.UDB10Item.FName[wAdIx];}}

		if(wID >= 0){                Int16 wAdIx = 0;					     if(ItID >= 2000 && ItID <= 2999){wAdIx = (Int16)Array.IndexOf(UDB.UDB06Buki.ID, (int)ItID);       ItStr += UDB.UDB06Buki.KName[wAdIx];}
                                                                             if(ItID >= 3000 && ItID <= 3999){wAdIx = (Int16)Array.IndexOf(UDB.UDB07Bougu.ID, (int)ItID);     ItStr += UDB.UDB07Bougu.KName[wAdIx];}
                                                                             if(ItID >= 5000 && ItID <= 5999){wAdIx = (Int16)Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)ItID);  ItStr += UDB.UDB09Jumonsyo.KName[wAdIx];}
                                                                             if(ItID >= 6000 && ItID <= 6999){wAdIx = (Int16)Array.IndexOf(UDB.UDB10Item.ID, (int)ItID);      ItStr += UDB.UDB10Item.KName[wAdIx] ;}}
		return ItStr;
	}
	///////////////宿屋の合成　一覧作成
	private string ItiranGoseiSozai(Int16 wIx)
	{		String ItStr = string.Empty;		string[] risutSKA    = UDB.wkArea.wkAreaStr[0].Split(',');		string[] risutSKB    = UDB.wkArea.wkAreaStr[1].Split(',');        string[] risutSZS1   = UDB.wkArea.wkAreaStr[2].Split(',');		Int16  woSbID = Int16.Parse(risutSKA[wIx]);		Int16  woSsID = Int16.Parse(risutSKB[wIx]);        Int16  ZSZ    = Int16.Parse(risutSZS1[wIx]);		Int16  woSbIx = (Int16)Array.IndexOf(UDB.UDB08Sozai.ID, (int)woSbID);		Int16  woSsIx = (Int16)Array.IndexOf(UDB.UDB08Sozai.ID, (int)woSsID);		Int16  woSbI2 = (Int16)Array.IndexOf(CDB.CDB06Sozai.SozaiID, woSbID);		Int16  woSsI2 = (Int16)Array.IndexOf(CDB.CDB06Sozai.SozaiID, woSsID);
		string woSb1 = string.Empty;		string woSb2 = string.Empty;		string woKaku = string.Empty;		Int16  Ermsg = 0;		Int16  woSuu = -1;	Int16  woSu2 = -1;
		// The source name is cut to 9 characters and the result name to 7; an unknown ID shows a
		// dash bar.
		if(woSbIx >= 0){woSb1 = (UDB.UDB08Sozai.KName[woSbIx] + "　　　　　　　　　　" ).Substring(0,9);}	if(woSbIx <= -1){woSb1 = "───────　　";}
		if(woSsIx >= 0){woSb2 = (UDB.UDB08Sozai.KName[woSsIx] + "　　　　　　　　　" ).Substring(0,7);}		if(woSsIx <= -1){woSb2 = "───────";}
		// The price is the result material's Kakaku, right-aligned to five columns: 50 becomes "
		// 50". KDBItemSW 1 prefixes it with the source material's category from
		// CKansu.HojoMeisyo(9, …), and KDBItemSW 2 with a fixed stat text.
		if(woSsIx <= -1){woKaku = " ──";}		if(woSsIx >= 0){woKaku = " " + UDB.UDB08Sozai.Kakaku[woSsIx];	if(("" + UDB.UDB08Sozai.Kakaku[woSsIx]).Length ==1){woKaku = "   " + woKaku;}	if(("" + UDB.UDB08Sozai.Kakaku[woSsIx]).Length ==2){woKaku = "  " + woKaku;}	if(("" + UDB.UDB08Sozai.Kakaku[woSsIx]).Length ==3){woKaku = " " + woKaku;}	if(("" + UDB.UDB08Sozai.Kakaku[woSsIx]).Length ==4){woKaku = "" + woKaku;}}		Int16  ZUID = -1;	string msgZUID = "(素材・──)";	if(woSbIx >= 0){ZUID = (Int16)UDB.UDB08Sozai.Bunrui[woSbIx];	msgZUID = "(素材・" + CKansu.HojoMeisyo(9, ZUID) + ")";}	string msgZUI2 = "(筋力:0　器用さ:0)";		if(KDB.KDBItemSW == 1)	{woKaku = msgZUID  + "　" + woKaku;} 	if(KDB.KDBItemSW == 2)	{woKaku = msgZUI2  + "　" + woKaku;} 
		// The source side prints required／stock. A required count of "-1" is first turned into
		// "----", whose length of 4 selects the --- form; this changes only the local split array.
		// A missing stock row sets Ermsg to 1, and stock below the requirement sets it to 4.
		if(risutSZS1[wIx] == "-1"){	risutSZS1[wIx] = "----";}		if(risutSZS1[wIx].Length ==1){woSb1 += " (  " + risutSZS1[wIx] + "／";}		if(risutSZS1[wIx].Length ==2){woSb1 += " ( " + risutSZS1[wIx] + "／";}	if(risutSZS1[wIx].Length ==3){woSb1 += " (" + risutSZS1[wIx] + "／";}	if(risutSZS1[wIx].Length ==4){woSb1 += " (---／";}		if(woSbI2 <= -1){woSb1 += "---)";Ermsg = 1;}		if(woSbI2 >= 0){woSu2 = CDB.CDB06Sozai.Kosu[woSbI2];	if((""+ woSu2).Length ==1){woSb1 = woSb1 + "  " + woSu2 + ")";}	if((""+ woSu2).Length ==2){woSb1 = woSb1 + " " + woSu2 + ")";}	if((""+ woSu2).Length ==3){woSb1 = woSb1 + "" + woSu2 + ")";}	if(ZSZ  > woSu2 ){Ermsg = 4;}		                                          }
		// The result side is shown with a fixed +1 and runs after the source checks. Its Ermsg of
		// 1, for an unknown result material or stock already at 999 or more, therefore replaces a
		// 4.
		if(woSsIx <= -1){woSb2 += " (---／---)";Ermsg = 1;}              if(woSsIx >= 0 && woSsI2 <= -1){woSb2 += " ( +1／---)";}	if(woSsIx >= 0 && woSsI2 >= 0){woSuu = CDB.CDB06Sozai.Kosu[woSsI2];woSb2 = woSb2 + " ( +1／";	if((""+ woSuu).Length ==1){woSb2 = woSb2 + "  " + woSuu + ")";}	if((""+ woSuu).Length ==2){woSb2 = woSb2 + " " + woSuu + ")";}	if((""+ woSuu).Length ==3){woSb2 = woSb2 + "" + woSuu + ")";}	if(woSuu >= 999){Ermsg = 1;}}
		// The newline keeps source and result on two lines inside field 0, which the caller puts
		// on the first line of the row.
		ItStr =  woSb1 + '\n' + ">>　" + woSb2 + "," + Ermsg + "," + woKaku + "Ｇ";
		return ItStr;
	}	
	///////////////宿屋の分解　一覧作成
	private string ItiranBukaiSozai(Int16 wIx)
	{		String ItStr = string.Empty;		string[] risutSKA    = UDB.wkArea.wkAreaStr[0].Split(',');		string[] risutSKB    = UDB.wkArea.wkAreaStr[1].Split(',');        string[] risutSZS1   = UDB.wkArea.wkAreaStr[2].Split(',');		Int16  woSbID = Int16.Parse(risutSKA[wIx]);		Int16  woSsID = Int16.Parse(risutSKB[wIx]);        Int16  ZSZ    = Int16.Parse(risutSZS1[wIx]);		Int16  woSbIx = (Int16)Array.IndexOf(UDB.UDB08Sozai.ID, (int)woSbID);		Int16  woSsIx = (Int16)Array.IndexOf(UDB.UDB08Sozai.ID, (int)woSsID);		Int16  woSbI2 = (Int16)Array.IndexOf(CDB.CDB06Sozai.SozaiID, woSbID);		Int16  woSsI2 = (Int16)Array.IndexOf(CDB.CDB06Sozai.SozaiID, woSsID);
		// ItiranBukaiSozai is the reverse. The source loses one (shown as −1), the result gains
		// the count from wkAreaStr[2], and the price is the source material's Kakaku.
		string woSb1 = string.Empty;		string woSb2 = string.Empty;		string woKaku = string.Empty;		Int16  Ermsg = 0;		Int16  woSuu = 0;	Int16  woSu2 = -1;	Int16  Keisan = 0;
		if(woSbIx >= 0){woSb1 = (UDB.UDB08Sozai.KName[woSbIx] + "　　　　　　　　　　" ).Substring(0,9);}	if(woSbIx <= -1){woSb1 = "───────　　";}
		if(woSsIx >= 0){woSb2 = (UDB.UDB08Sozai.KName[woSsIx] + "　　　　　　　　　" ).Substring(0,7);}		if(woSsIx <= -1){woSb2 = "───────";}
		if(woSbIx <= -1){woKaku = " ──";}		if(woSbIx >= 0){woKaku = " " + UDB.UDB08Sozai.Kakaku[woSbIx];	if(("" + UDB.UDB08Sozai.Kakaku[woSbIx]).Length ==1){woKaku = "   " + woKaku;}	if(("" + UDB.UDB08Sozai.Kakaku[woSbIx]).Length ==2){woKaku = "  " + woKaku;}	if(("" + UDB.UDB08Sozai.Kakaku[woSbIx]).Length ==3){woKaku = " " + woKaku;}	if(("" + UDB.UDB08Sozai.Kakaku[woSbIx]).Length ==4){woKaku = "" + woKaku;}}		Int16  ZUID  = -1;	string msgZUID = "(素材・──)";	if(woSbIx >= 0){ZUID = (Int16)UDB.UDB08Sozai.Bunrui[woSbIx];	msgZUID = "(素材・" + CKansu.HojoMeisyo(9, ZUID) + ")";}	string msgZUI2 = "(筋力:0　器用さ:0)";		if(KDB.KDBItemSW == 1)	{woKaku = msgZUID  + "　" + woKaku;} 	if(KDB.KDBItemSW == 2)	{woKaku = msgZUI2  + "　" + woKaku;} 
		// A source with no stock row, or with stock of 0 or less, sets Ermsg to 4.
		if(woSbI2 <= -1){woSb1 += " (---／---)";Ermsg = 4;}              if(woSbI2 >= 0){woSu2 = CDB.CDB06Sozai.Kosu[woSbI2];if(woSu2 <= 0 && Keisan == 0){		woSb1 += " ( -1／---)";Ermsg = 4;Keisan = 1;}	if(woSu2 >= 1   && woSu2 <=  9 && Keisan == 0){woSb1 = woSb1 + " ( -1／  " + woSu2 + ")";Keisan = 1;}	if(woSu2 >= 10  && woSu2 <= 99 && Keisan == 0){woSb1 = woSb1 + " ( -1／ " + woSu2 + ")";Keisan = 1;}	if(woSu2 >= 100 && woSu2 <= 999 && Keisan == 0){woSb1 = woSb1 + " ( -1／" + woSu2 + ")";Keisan = 1;}	}
		// A negative gain sets Ermsg to 1 and skips the result's stock. Otherwise the gain is
		// printed with a + sign in three columns.
		Int16  MSGOB = 0;		if(ZSZ <= -1){woSb2 += " (---／---)";Ermsg = 1;}                if(ZSZ >= 0){	   if(ZSZ >= 0   && ZSZ <= 9   && MSGOB == 0){woSb2 = woSb2 + " ( +" + ZSZ + "／";MSGOB = 1;}	if(ZSZ >= 10  && ZSZ <= 99  && MSGOB == 0){woSb2 = woSb2 + " (+" + ZSZ + "／";MSGOB = 1;}	if(ZSZ >= 100 && ZSZ <= 999 && MSGOB == 0){woSb2 = woSb2 + "(+" + ZSZ + "／";MSGOB = 1;}
		// Ermsg becomes 1 when the result's stock plus the gain would pass 999: stock 995 with
		// gain 5 gives 1000. As in ItiranGoseiSozai, the result checks run last, so 1 replaces a
		// 4.
		if(woSsI2 <= -1){woSb2 += "---)";}                               if(woSsI2 >= 0){Int16 MSGOB2 = 0;woSuu = CDB.CDB06Sozai.Kosu[woSsI2];	if(woSuu >= 0  && woSuu <= 9  && MSGOB2 == 0){woSb2 = woSb2 + "  " + woSuu + ")";MSGOB2 = 1;}	if(woSuu >= 10 && woSuu <= 99 && MSGOB2 == 0){woSb2 = woSb2 + " " + woSuu + ")";MSGOB2 = 1;}	if(woSuu >= 100 && woSuu <= 999 && MSGOB2 == 0){woSb2 = woSb2 + "" + woSuu + ")";MSGOB2 = 1;}		if(woSuu + ZSZ  >  999 ){Ermsg = 1;}}}
		ItStr =  woSb1 + '\n' + ">>　" + woSb2 + "," + Ermsg + "," + woKaku + "Ｇ";
		return ItStr;
	}
	///////////////ボタン位置調整ファイル用文字列作成
	private void ItiranButtonPos()
	{		String wkAar  = string.Empty;		wkAar  = wkAar + BLst01[0] + "," + BLst01[1] + "," + BLst01[2] + "," + BLst01[3] + ",";		wkAar  = wkAar + BLst02[0] + "," + BLst02[1] + "," + BLst02[2] + "," + BLst02[3] + ",";		wkAar  = wkAar + BLst03[0] + "," + BLst03[1] + "," + BLst03[2] + "," + BLst03[3] + ",";		wkAar  = wkAar + BLst04[0] + "," + BLst04[1] + "," + BLst04[2] + "," + BLst04[3] + ",";		wkAar  = wkAar + BLst05[0] + "," + BLst05[1] + "," + BLst05[2] + "," + BLst05[3] + ",";		wkAar  = wkAar + BLst06[0] + "," + BLst06[1] + "," + BLst06[2] + "," + BLst06[3] + ",";
		// ItiranButtonPos turns the BL rectangles into comma-separated numbers, four per
		// rectangle, each followed by a comma, so splitting a result leaves one empty trailing
		// field. Whole-number floats print without a decimal point (185f gives 185). wkAreaStr[0]
		// gets the six list rows, then the return button and the three bottom buttons, 40 numbers
		// in all.
		wkAar  = wkAar + BLstRt[0] + "," + BLstRt[1] + "," + BLstRt[2] + "," + BLstRt[3] + ",";
		wkAar  = wkAar + BLstS1[0] + "," + BLstS1[1] + "," + BLstS1[2] + "," + BLstS1[3] + ",";		wkAar  = wkAar + BLstS2[0] + "," + BLstS2[1] + "," + BLstS2[2] + "," + BLstS2[3] + ",";		wkAar  = wkAar + BLstS3[0] + "," + BLstS3[1] + "," + BLstS3[2] + "," + BLstS3[3] + ",";
		// This overwrites the slot that ItiranKyokaSozai, ItiranSeiseiSozai, ItiranGoseiSozai and
		// ItiranBukaiSozai read as their first list.
		UDB.wkArea.wkAreaStr[0] = wkAar;

		wkAar  = string.Empty;		wkAar  = wkAar + BLsb1L[0] + "," + BLsb1L[1] + "," + BLsb1L[2] + "," + BLsb1L[3] + ",";		wkAar  = wkAar + BLsb1R[0] + "," + BLsb1R[1] + "," + BLsb1R[2] + "," + BLsb1R[3] + ",";		wkAar  = wkAar + BLsb2L[0] + "," + BLsb2L[1] + "," + BLsb2L[2] + "," + BLsb2L[3] + ",";		wkAar  = wkAar + BLsb2R[0] + "," + BLsb2R[1] + "," + BLsb2R[2] + "," + BLsb2R[3] + ",";
		wkAar  = wkAar + BLsb3L[0] + "," + BLsb3L[1] + "," + BLsb3L[2] + "," + BLsb3L[3] + ",";		wkAar  = wkAar + BLsb3R[0] + "," + BLsb3R[1] + "," + BLsb3R[2] + "," + BLsb3R[3] + ",";		wkAar  = wkAar + BLsb4L[0] + "," + BLsb4L[1] + "," + BLsb4L[2] + "," + BLsb4L[3] + ",";		wkAar  = wkAar + BLsb4R[0] + "," + BLsb4R[1] + "," + BLsb4R[2] + "," + BLsb4R[3] + ",";
		wkAar  = wkAar + BLsb5L[0] + "," + BLsb5L[1] + "," + BLsb5L[2] + "," + BLsb5L[3] + ",";		wkAar  = wkAar + BLsb5R[0] + "," + BLsb5R[1] + "," + BLsb5R[2] + "," + BLsb5R[3] + ",";
		// wkAreaStr[1] gets the five half-row pairs, left before right (40 numbers). Kind 5 in
		// ItiranCreate also reads this slot as its flag list.
		UDB.wkArea.wkAreaStr[1] = wkAar;

		wkAar  = string.Empty;		wkAar  = wkAar + BLsEL1[0] + "," + BLsEL1[1] + "," + BLsEL1[2] + "," + BLsEL1[3] + ",";		wkAar  = wkAar + BLsEL2[0] + "," + BLsEL2[1] + "," + BLsEL2[2] + "," + BLsEL2[3] + ",";		wkAar  = wkAar + BLsEL3[0] + "," + BLsEL3[1] + "," + BLsEL3[2] + "," + BLsEL3[3] + ",";		wkAar  = wkAar + BLsER1[0] + "," + BLsER1[1] + "," + BLsER1[2] + "," + BLsER1[3] + ",";		wkAar  = wkAar + BLsER2[0] + "," + BLsER2[1] + "," + BLsER2[2] + "," + BLsER2[3] + ",";		wkAar  = wkAar + BLsER3[0] + "," + BLsER3[1] + "," + BLsER3[2] + "," + BLsER3[3] + ",";
		// wkAreaStr[2] gets the three left rectangles followed by the three right ones.
		UDB.wkArea.wkAreaStr[2] = wkAar;

		wkAar  = string.Empty;		wkAar  = wkAar + BLt01A[0] + "," + BLt01A[1] + "," + BLt01A[2] + "," + BLt01A[3] + ",";		wkAar  = wkAar + BLt02A[0] + "," + BLt02A[1] + "," + BLt02A[2] + "," + BLt02A[3] + ",";		wkAar  = wkAar + BLt03A[0] + "," + BLt03A[1] + "," + BLt03A[2] + "," + BLt03A[3] + ",";		wkAar  = wkAar + BLt04A[0] + "," + BLt04A[1] + "," + BLt04A[2] + "," + BLt04A[3] + ",";		wkAar  = wkAar + BLt05A[0] + "," + BLt05A[1] + "," + BLt05A[2] + "," + BLt05A[3] + ",";
		// wkAreaStr[3] gets the five BLt rows.
		UDB.wkArea.wkAreaStr[3] = wkAar;

	}



}///Cclass
