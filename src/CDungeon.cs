/*
 * Prepares the dungeon scene when it starts. It fixes the frame rate, reads the party's floor and
 * position from the shared database tables, and takes and clears one-shot values handed over
 * through UDB.Matagi and UDB.wkArea. If the databases have not been read yet, it loads them first.
 * It then sets up audio, cameras, GUI text and layers by name, derives the move and turn speed
 * values from KDB settings, and runs the dungeon setup methods in a fixed order before the
 * optional auto-save and first-visit help. The fields declared here are state shared by the whole
 * partial class.
 */
using UnityEngine;
using static CDataBase;

public partial class CDungeon : MonoBehaviour {
	#region Declare
	short DgnOutSW = 1;
	/// <summary>
	/// Starts true and is cleared in Start on iPhone and Android players; Start changes it nowhere
	/// else.
	/// </summary>
	bool mouseSW=true;
	/// <summary>
	/// Start sets EnterSW to 801, or to 122 when SW[8] is -99 or lower; CtrlSW is never assigned in
	/// Start, so it is 0 unless one of the setup calls changes it.
	/// </summary>
	short CtrlSW,EnterSW,EnterCnt,BtKeyRes,Inkey;
	float TwTime;
	/// <summary>
	/// cPtIx is the position of cPtID in CDB05Syozoku.PTID and indexes the parallel FloorID,
	/// FloorMk, FloorX and FloorY arrays.
	/// </summary>
	short cPtID,cPtIx,cPtFr;
	/// <summary>
	/// Start loads the Bf triple from the same entries as cPtMk, cPtXX and cPtYY, so the two start
	/// out equal.
	/// </summary>
	short cPtXX,cPtYY,cPtMk,BfPtXX,BfPtYY,BfPtMk;
//古巣採掘
	short GenSW,GenToub;
	short GenXX,GenYY;
	/// <summary>
	/// Starts at -1, which is outside every array index range.
	/// </summary>
	short GenIx=-1;
//俊敏なる者
	short cMvSp=4;
//地獄耳！
	short cSnSp=4;
//鍵でドボン
	short KeySuccess,KeyRound,KeyRoundMv;
	string cMapFr=string.Empty,cMapBc=string.Empty,cMapHH=string.Empty,cMapMH=string.Empty;
	short cEvNo;
//エレベーター表示
	short ElevatorOk,ElevatorID;
//マップ情報
	float cNowViewX,cNowViewZ;
	float cNxtViewX,cNxtViewZ;
	float cIteViewX,cIteViewZ;
	float cRttn,cNxtRttn;
//黄金回転
	short cYrgSW;
	public GUIStyle NonSty,AndSty;
//情報
	string DebugStr=string.Empty;
//足で罠発見
	short cFootStmp;
	short cDrpWater;
	float cCmUpDown;
	float ySiten,ySyuten,yMove;
	short ySldCmp,ySldMap,ySldMove,ySldTwet,SldSW;
	float XSiten,XSyuten,XMove;
	short XSldMap;
	float InpHor1,InpHor2,InpVtc1,InpVtc2;
	/// <summary>
	/// These slots start as 100 and 10 null entries.
	/// </summary>
	string[] cDoorNm=new string[100];
	string[] cEventNm=new string[10];
	Vector2 GDe1Ps = new Vector2(480f,575f);
	Vector2 GDe2Ps = new Vector2(375f,315f);
	Vector2 GDe3Ps = new Vector2(585f,315f);
	Vector2 GHa1Ps = new Vector2(480f,523f);
	Vector2 GHa2Ps = new Vector2(375f,355f);
	Vector2 GHa3Ps = new Vector2(585f,355f);
	/// <summary>
	/// GMonPs and the three Ginfo positions are placed by GUItextPositionSetTantai in Start; the
	/// Ginfo rows sit 12 apart (250, 262, 274).
	/// </summary>
	Vector2 GMonPs = new Vector2(728f,586f);
	Vector2 Ginfo1 = new Vector2(560f,250f);
	Vector2 Ginfo2 = new Vector2(560f,262f);
	Vector2 Ginfo3 = new Vector2(560f,274f);
	Vector2 GEncut = new Vector2(480f,420f);
	Vector2 GTrMsg = new Vector2(480f,438f);
	/// <summary>
	/// Each layout array has eight floats: only the first four are given values, and the last four
	/// stay zero.
	/// </summary>
	float[] CllCmp = new float[8]{380f,340f,200f,80f,0,0,0,0};
	float[] CllMap = new float[8]{669f,84f,122f,122f,0,0,0,0};
	float[] CllMp2 = new float[8]{731f,84f,60f,122f,0,0,0,0};
	float[] EzySta = new float[8]{175f,425f,610f,200f,0,0,0,0};
	float[] BDe1Ps = new float[8]{270f,300f,210f,80f,0,0,0,0};
	float[] BDe2Ps = new float[8]{480f,300f,210f,80f,0,0,0,0};
	float[] BHa1Ps = new float[8]{270f,260f,210f,80f,0,0,0,0};
	float[] BHa2Ps = new float[8]{480f,260f,210f,80f,0,0,0,0};
	float[] CllMv1 = new float[8]{230f,000,439f,206f,0,0,0,0};
	float[] CllMv2 = new float[8]{230f,206,577f,134f,0,0,0,0};
	float[] YukoB1 = new float[8]{270f,140f,420f,80f,0,0,0,0};
	float[] YukoB2 = new float[8]{270f,220f,420f,80f,0,0,0,0};
	float[] YukoB3 = new float[8]{270f,300f,420f,80f,0,0,0,0};
	/// <summary>
	/// The seven YukoNg rows share their other values, and the second value steps by 80, from 65 up
	/// to 545.
	/// </summary>
	float[] YukoNg1 = new float[8]{270f, 65f,420f,80f,0,0,0,0};
	float[] YukoNg2 = new float[8]{270f,145f,420f,80f,0,0,0,0};
	float[] YukoNg3 = new float[8]{270f,225f,420f,80f,0,0,0,0};
	float[] YukoNg4 = new float[8]{270f,305f,420f,80f,0,0,0,0};
	float[] YukoNg5 = new float[8]{270f,385f,420f,80f,0,0,0,0};
	float[] YukoNg6 = new float[8]{270f,465f,420f,80f,0,0,0,0};
	float[] YukoNg7 = new float[8]{270f,545f,420f,80f,0,0,0,0};
	float[] KeyDrB1 = new float[8]{180f, 63f,280f,80f,0,0,0,0};
	float[] KeyDrB2 = new float[8]{180f,143f,280f,80f,0,0,0,0};
	float[] KeyDrB3 = new float[8]{180f,223f,280f,80f,0,0,0,0};
	/// <summary>
	/// PtMen01 to PtMen03 hold the same values as KeyDrB1 to KeyDrB3, and the list continues in
	/// steps of 80 down to 543.
	/// </summary>
	float[] PtMen01 = new float[8]{180f, 63f,280f,80f,0,0,0,0};
	float[] PtMen02 = new float[8]{180f,143f,280f,80f,0,0,0,0};
	float[] PtMen03 = new float[8]{180f,223f,280f,80f,0,0,0,0};
	float[] PtMen04 = new float[8]{180f,303f,280f,80f,0,0,0,0};
	float[] PtMen05 = new float[8]{180f,383f,280f,80f,0,0,0,0};
	float[] PtMen06 = new float[8]{180f,463f,280f,80f,0,0,0,0};
	float[] PtMen07 = new float[8]{180f,543f,280f,80f,0,0,0,0};
	/// <summary>
	/// The twelve EvBtn entries form a grid with three columns at 250, 405 and 560 (155 apart) and
	/// four rows at 60, 140, 220 and 300.
	/// </summary>
	float[] EvBtn01 = new float[8]{250f, 60f,150f,80f,0,0,0,0};
	float[] EvBtn02 = new float[8]{405f, 60f,150f,80f,0,0,0,0};
	float[] EvBtn03 = new float[8]{560f, 60f,150f,80f,0,0,0,0};
	float[] EvBtn04 = new float[8]{250f,140f,150f,80f,0,0,0,0};
	float[] EvBtn05 = new float[8]{405f,140f,150f,80f,0,0,0,0};
	float[] EvBtn06 = new float[8]{560f,140f,150f,80f,0,0,0,0};
	float[] EvBtn07 = new float[8]{250f,220f,150f,80f,0,0,0,0};
	float[] EvBtn08 = new float[8]{405f,220f,150f,80f,0,0,0,0};
	float[] EvBtn09 = new float[8]{560f,220f,150f,80f,0,0,0,0};
	float[] EvBtn10 = new float[8]{250f,300f,150f,80f,0,0,0,0};
	float[] EvBtn11 = new float[8]{405f,300f,150f,80f,0,0,0,0};
	float[] EvBtn12 = new float[8]{560f,300f,150f,80f,0,0,0,0};
	/// <summary>
	/// Each vMtName table holds six resource paths, and the digit after "d" in each path equals its
	/// index, 0 to 5.
	/// </summary>
	string[] vMtName10={
		"Kabe/d0Dgn10","Kabe/d1Yoken10","Kabe/d2Yoken10","Kabe/d3Iseki10","Kabe/d4Iseki10","Kabe/d5Iseki10"};
	string[] vMtName20={
		"Kabe/d0Dgn20","Kabe/d1Yoken20","Kabe/d2Yoken20","Kabe/d3Iseki20","Kabe/d4Iseki20","Kabe/d5Iseki20"};
	string[] vMtName23={
		"Kabe/d0Dgn23","Kabe/d1Yoken23","Kabe/d2Yoken23","Kabe/d3Iseki23","Kabe/d4Iseki23","Kabe/d5Iseki23"};
	string[] vMtName25={
		"Kabe/d0Dgn25","Kabe/d1Yoken25","Kabe/d2Yoken25","Kabe/d3Iseki25","Kabe/d4Iseki25","Kabe/d5Iseki25"};
	string[] vMtName30={
		"Kabe/d0Dgn30","Kabe/d1Yoken30","Kabe/d2Yoken30","Kabe/d3Iseki30","Kabe/d4Iseki30","Kabe/d5Iseki30"};
	string[] vMtName35={
		"Kabe/d0Dgn35","Kabe/d1Yoken35","Kabe/d2Yoken35","Kabe/d3Iseki35","Kabe/d4Iseki35","Kabe/d5Iseki35"};
					
	string[] vMtName37={
		"Kabe/d0Dgn37","Kabe/d1Yoken37","Kabe/d2Yoken37","Kabe/d3Iseki37","Kabe/d4Iseki37","Kabe/d5Iseki37"};
					
	string[] vMtName40={
		"Kabe/d0Dgn40","Kabe/d1Yoken40","Kabe/d2Yoken40","Kabe/d3Iseki40","Kabe/d4Iseki40","Kabe/d5Iseki40"};
					
	string[] vMtName45={
		"Kabe/d0Dgn45","Kabe/d1Yoken45","Kabe/d2Yoken45","Kabe/d3Iseki45","Kabe/d4Iseki45","Kabe/d5Iseki45"};
	/// <summary>
	/// cMap00 to cMap10 and cTuh00 to cTuh10 are eleven arrays each, with eleven empty strings
	/// apiece.
	/// </summary>
	string[] cMap00={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap01={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap02={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap03={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap04={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap05={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap06={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap07={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap08={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap09={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cMap10={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh00={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh01={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh02={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh03={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh04={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh05={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh06={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh07={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh08={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh09={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	string[] cTuh10={
		string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,
			string.Empty,string.Empty,string.Empty,string.Empty};
	#endregion
	// Use this for initialization
	void Start () {
		// vSync is turned off so that Application.targetFrameRate decides the frame rate; any
		// LDBData00 value other than 0 or 1 leaves the engine default rate in place.
		QualitySettings.vSyncCount = 0;
		if(KDB.LDBData00==0){
			Application.targetFrameRate = 60;
		}
		if(KDB.LDBData00==1){
			Application.targetFrameRate = 30;
		}
		cPtID = CDB50ETC.SW[3];
		// Requires cPtID to be present in PTID, because IndexOf returns -1 otherwise and the array
		// reads below would throw.
		cPtIx=(short)System.Array.IndexOf(CDB05Syozoku.PTID,cPtID);
		cPtFr=CDB05Syozoku.FloorID[cPtIx];
		cPtMk=CDB05Syozoku.FloorMk[cPtIx];
		cPtXX=CDB05Syozoku.FloorX[cPtIx];
		cPtYY=CDB05Syozoku.FloorY[cPtIx];
		BfPtMk=CDB05Syozoku.FloorMk[cPtIx];
		BfPtXX=CDB05Syozoku.FloorX[cPtIx];
		BfPtYY=CDB05Syozoku.FloorY[cPtIx];
		GenToub=UDB.Matagi.ItemShort[0];
		GenXX=UDB.Matagi.ItemShort[1];
		GenYY=UDB.Matagi.ItemShort[2];
		// The handed-over values are zeroed right after being read, so a later scene start does
		// not pick them up again.
		UDB.Matagi.ItemShort[0]=0;
		UDB.Matagi.ItemShort[1]=0;
		UDB.Matagi.ItemShort[2]=0;
		UDB.wkArea.wkAreaInt[3]=0;
		UDB.wkArea.wkAreaStr[9]=string.Empty;
//最終位置記憶		
		EnterSW=801;
		ElevatorOk=0;
		ElevatorID=0;
		// When the databases have not been read, they are created and loaded here, SW[7] is set to
		// 1, and cPtID and cPtIx are computed again from the freshly loaded SW[3].
		if(KDB.UDBReadSW==0){
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
			CDB50ETC.SW[7]=1;
			cPtID = CDB50ETC.SW[3];
			cPtIx=(short)System.Array.IndexOf(CDB05Syozoku.PTID,cPtID);
		}
		// After the debug message, the text left in wkAreaStr[4] is moved into DebugStr and the
		// slot is emptied.
		if(UDB.DebugSW){
			GameObject.Find("Script_Assist3").SendMessage("DgnSinraiDebugDisp");
			DebugStr = UDB.wkArea.wkAreaStr[4];
			UDB.wkArea.wkAreaStr[4] = string.Empty;
		}
		// Each GameObject.Find in Start expects its named object to exist in the scene; if one is
		// missing, Find returns null and the member access that follows throws.
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000,9000,10);
		GameObject.Find("DgnBlackOut").transform.localScale = new Vector3(9000,9000,10);
		// The BGM clip and both volumes are set every time, but the music is only started further
		// down when BGMKeizoku is 0.
		GameObject.Find("BGMKanri(Clone)").audio.clip=KDB.BGM06;
		GameObject.Find("BGMKanri(Clone)").audio.volume=KDB.VolumeBGM;
		GameObject.Find("SEPlayer").audio.volume=KDB.VolumeSE;
		GameObject.Find("Script_DropWater").audio.volume=KDB.VolumeSE;
		// The KDB values are used directly as speeds unless LDBData00 is 1.
		cMvSp=KDB.DgnMoveSW;
		cSnSp=KDB.DgnSenkSW;
		// Each test reads the KDB setting rather than cMvSp or cSnSp, so the assignments do not
		// chain: DgnMoveSW 2 gives 4, and the later ==4 test does not turn it into 5. Settings 1,
		// 2, 4, 5 and 10 map to 2, 4, 5, 10 and 20; any other value is kept as it is.
		if(KDB.LDBData00==1){
			if(KDB.DgnMoveSW==1){cMvSp=2;}
			if(KDB.DgnSenkSW==1){cSnSp=2;}
			if(KDB.DgnMoveSW==2){cMvSp=4;}
			if(KDB.DgnSenkSW==2){cSnSp=4;}
			if(KDB.DgnMoveSW==4){cMvSp=5;}
			if(KDB.DgnSenkSW==4){cSnSp=5;}
			if(KDB.DgnMoveSW==5){cMvSp=10;}
			if(KDB.DgnSenkSW==5){cSnSp=10;}
			if(KDB.DgnMoveSW==10){cMvSp=20;}
			if(KDB.DgnSenkSW==10){cSnSp=20;}
		}
		// When SW[30] is 1, EzMap moves to layer 0, EzMaN moves to layer 13 at a fixed position,
		// and DgnEzMapVisible receives 1 boxed as a short.
		if(CDB50ETC.SW[30]==1){
			GameObject.Find("EzMap").layer=0;
			GameObject.Find("EzMaN").layer=13;
			GameObject.Find("EzMaN").transform.position= new Vector3(543f,353f,190f);
			GameObject.Find("Script_Assist1").SendMessage("DgnEzMapVisible",(short)1);
		}
		if(KDB.BGMKeizoku==0){GameObject.Find("BGMKanri(Clone)").audio.Play();}
		if(KDB.LDBData00==1){
			GameObject.Find("DgnCamera").camera.renderingPath=RenderingPath.VertexLit;
		}
		// The other cameras and the error text, cubes and cursor start hidden, leaving DgnCamera
		// to draw the scene.
		GameObject.Find("Camera").camera.enabled=false;
		GameObject.Find("CameraSub").camera.enabled=false;
		GameObject.Find("CameraSub1").camera.enabled=false;
		GameObject.Find("ErrCamera").camera.enabled=false;
		GameObject.Find("HaikText").guiText.enabled=false;
		GameObject.Find("ErrTextY").guiText.enabled=false;
		GameObject.Find("ErrTextN").guiText.enabled=false;
		GameObject.Find("ErrText").guiText.enabled=false;
		GameObject.Find("ErrCube").renderer.enabled=false;
		GameObject.Find("ErrCube1").renderer.enabled=false;
		GameObject.Find("ErrCursor").renderer.enabled=false;
		GameObject.Find("ErrPoint").renderer.enabled=false;
		CPositionSet.KeyImagePositionSetting();
		CPositionSet.GUItextPositionSetting();
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"),GMonPs);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtInfo01"),Ginfo1);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtInfo02"),Ginfo2);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtInfo03"),Ginfo3);
		// One font size, fetched for index 3, is shared by the three info lines, and their text
		// starts empty.
		short csz = CPositionSet.GUItextFontSizeGet(3);
		GameObject.Find("GtInfo01").guiText.fontSize=csz;
		GameObject.Find("GtInfo02").guiText.fontSize=csz;
		GameObject.Find("GtInfo03").guiText.fontSize=csz;
		GameObject.Find("GtInfo01").guiText.text=string.Empty;
		GameObject.Find("GtInfo02").guiText.text=string.Empty;
		GameObject.Find("GtInfo03").guiText.text=string.Empty;
		if(Application.platform==RuntimePlatform.IPhonePlayer){
			mouseSW=false;
		}
		if(Application.platform==RuntimePlatform.Android){
			mouseSW=false;
		}
		// The tag lookup runs twice, once for the objects and once for the count. The loop assumes
		// both calls return the same number of objects, and it puts each one on layer 13, the same
		// layer passed to KeyImageDepth and given to GtMoon.
		GameObject[] csScript = GameObject.FindGameObjectsWithTag("Ezy Status Line");
		short LGt = (short)GameObject.FindGameObjectsWithTag("Ezy Status Line").Length;
		for(short cX=0;cX<LGt;cX++){
			csScript[cX].layer=13;
		}
		CPositionSet.KeyImageDepth(13);		
		GameObject.Find("HaikText").guiText.material.color=Color.black;
		GameObject.Find("GtMoon").layer=13;
		// cDrpWater gets a random starting value from CreRan with the bounds 400 and 2000.
		cDrpWater = CRan.CreRan(400,2000);
		// The setup calls run in this order, DgnFormat, DgnView, DgnAroundData(0), DgnOneRound,
		// then ButtonPosSet, before the status display and the optional wide view.
		DgnFormat();
		DgnView();
		DgnAroundData(0);
		DgnOneRound();
		ButtonPosSet();
		GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		if(KDB.DgnSikaiSW==1){
			GameObject.Find("Script_Assist2").SendMessage("DgnWideDisp");
		}
		// A value of -99 or lower in SW[8] switches EnterSW to 122 and replaces SW[8] with a
		// random value from CreRan(1,300), so this branch does not fire again on the next start.
		if(CDB50ETC.SW[8]<=-99){
			EnterSW=122;
			CDB50ETC.SW[8] = CRan.CreRan(1,300);
		}
		DgnIshinoNakaChk();
		// Auto-save needs all three conditions: CtrlSW still 0 after DgnIshinoNakaChk, SaveAuto
		// equal to 0, and no positive GenToub handed over.
		if(CtrlSW==0){
			if(KDB.SaveAuto==0){
				if(GenToub<=0){
					CPositionSet.AutoSaveProc();
				}
			}
		}
		// SW[91] is set to 1 before the help is shown, so the help prompt appears only while the
		// flag is still 0.
		if(CDB50ETC.SW[91]==0){
			CDB50ETC.SW[91]=1;
			KDB.HelpYudoSW=1;
			CPositionSet.HelpYudoTenmetu();
		}
	}
}
