/*
 * Positions, relabels, recolours, layers and shows the on-screen objects of a status screen, with
 * one screen state chosen per call. ObjSet reads its switch value and then runs every block whose
 * condition matches. Screen state comes from shared fields such as CtrlSW, wkUseSW, wkMoraPs,
 * wkTnt2Ps and wkMgcSel, and the method writes results back into fields such as wkNameArea,
 * wkSjIx, wkMgcStr1, wkMgcStr2, wkNameFocus and wkTnt2Ps. Scene objects are found by name on every
 * call. Some blocks pass work on to the "Script_Assist" object through SendMessage, and text and
 * list refreshes are handed to ObjTextUpd and ItemTextSet.
 */
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
/// <summary>
/// OptSW is tested by a chain of separate if statements, not else-ifs, so one value can run its own
/// block and then a shared range block: 12 or 13 also runs the 12–13 block, and 14 or 15 also runs
/// the 14–15 block. A value that matches no block, such as 0 or 2, changes nothing. The only early
/// return is inside the 22 block, and it skips only tests that could not match 22 anyway.
/// </summary>
private void ObjSet( short OptSW )
{
	// Passes every fixed button-position field to GUIButtonPositionSetting with the same argument
	// 0. This block looks up no scene objects; it only works on these fields.
	if( OptSW == -1 ) // 共通ボタンと文字の配置転換
	{
		// The calls run in the order listed, one per field, and no field depends on another here.
		CPositionSet.GUIButtonPositionSetting( Btp01 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp02 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp03 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp04 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp05 , 0 );
		// 一覧項目
		CPositionSet.GUIButtonPositionSetting( Btp01I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp02I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp03I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp04I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp05I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp06I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp07I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp08I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp09I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp10I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp11I1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp12I1 , 0 );
		// 装備
		CPositionSet.GUIButtonPositionSetting( Btp12Ir , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp13Ir , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp14Ir , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp15Ir , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp16Ir , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp17Ir , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp18Ir , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp19Ir , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp12Il , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp13Il , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp14Il , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp15Il , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp16Il , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp17Il , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp18Il , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp19Il , 0 );
		// パーティ
		CPositionSet.GUIButtonPositionSetting( Btp11Pr , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp12Pr , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp13Pr , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp14Pr , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp15Pr , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp16Pr , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp17Pr , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp11Pl , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp12Pl , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp13Pl , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp14Pl , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp15Pl , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp16Pl , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp17Pl , 0 );
		// 魔法
		CPositionSet.GUIButtonPositionSetting( BMnm1p , 0 );
		CPositionSet.GUIButtonPositionSetting( BMnm2p , 0 );
		CPositionSet.GUIButtonPositionSetting( BMnm3p , 0 );
		CPositionSet.GUIButtonPositionSetting( BMnm4p , 0 );

		CPositionSet.GUIButtonPositionSetting( Btp01M1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp02M1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp03M1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp04M1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp05M1 , 0 );
		CPositionSet.GUIButtonPositionSetting( Btp06M1 , 0 );

		CPositionSet.GUIButtonPositionSetting( BtpMu1R , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMu2R , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMu3R , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMu4R , 0 );

		CPositionSet.GUIButtonPositionSetting( BtpMu1L , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMu2L , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMu3L , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMu4L , 0 );

		CPositionSet.GUIButtonPositionSetting( BtpMv1R , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMv2R , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMv3R , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMv4R , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMv5R , 0 );

		CPositionSet.GUIButtonPositionSetting( BtpMv1L , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMv2L , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMv3L , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMv4L , 0 );
		CPositionSet.GUIButtonPositionSetting( BtpMv5L , 0 );

		CPositionSet.GUIButtonPositionSetting( BWarp1 , 0 );
		CPositionSet.GUIButtonPositionSetting( BWarp2 , 0 );
		CPositionSet.GUIButtonPositionSetting( BWarp3 , 0 );
		CPositionSet.GUIButtonPositionSetting( BWarp4 , 0 );
		CPositionSet.GUIButtonPositionSetting( BWarp5 , 0 );
		CPositionSet.GUIButtonPositionSetting( BWarp6 , 0 );
		CPositionSet.GUIButtonPositionSetting( BWarp7 , 0 );
		CPositionSet.GUIButtonPositionSetting( BWarp8 , 0 );
	}

	if( OptSW == 1 ) // ステータステキスト画面
	{
		// GameObject.Find returns null when no active object has the given name, so every lookup
		// in this method needs the named object to exist and be active, or the member access that
		// follows throws a NullReferenceException.
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui00Title"    ) , Gtp00M );
		// 全体情報
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01Name"     ) , Gtp01M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01NameN"    ) , Gtps1Mn );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01NameB"    ) , Gtps1Mb );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02Class"    ) , Gtp02M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02ClassN"   ) , Gtps2Mn );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02ClassB"   ) , Gtps2Mb );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find(  "Gui02SzkMei"  ) , Gtp02Ma );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03Exp"      ) , Gtp03M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04Gold"     ) , Gtp04M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find(  "Gui27Tobatu"  ) , Gtp04Ma );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05HP"       ) , Gtp05M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06MP"       ) , Gtp06M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui07Status"   ) , Gtp07M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui08Combo"    ) , Gtp08M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui09HitRate"  ) , Gtp09M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui10Damage"   ) , Gtp10M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11AvoidRate") , Gtp11M );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12ArmorValue") , Gtp12M );
		// These offsets are read after the positioning calls above, so index 0 of each array holds
		// whatever pixelOffset the name and class texts have once this layout is applied.
		NmMtPos[0] = GameObject.Find( "Gui01Name" ).guiText.pixelOffset;
		NmNxPos[0] = GameObject.Find( "Gui01NameN" ).guiText.pixelOffset;
		NmBfPos[0] = GameObject.Find( "Gui01NameB" ).guiText.pixelOffset;
		ClMtPos[0] = GameObject.Find( "Gui02Class" ).guiText.pixelOffset;
		ClNxPos[0] = GameObject.Find( "Gui02ClassN" ).guiText.pixelOffset;
		ClBfPos[0] = GameObject.Find( "Gui02ClassB" ).guiText.pixelOffset;

		// ７つの基本能力
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01Pow"      ) , Gtp01P );
		// Eleven ability texts are placed here, one field per object, in the order they appear.
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02Dex"      ) , Gtp02P );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03Qui"      ) , Gtp03P );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04Dur"      ) , Gtp04P );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05Vit"      ) , Gtp05P );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06Int"      ) , Gtp06P );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui07Map"      ) , Gtp07P );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui08Fai"      ) , Gtp08P );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui09Spp"      ) , Gtp09P );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui10Men"      ) , Gtp10P );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11Luc"      ) , Gtp11P );

		// 所持品５－１０
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem01"     ) , Gtp01I );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem02"     ) , Gtp02I );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem03"     ) , Gtp03I );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem04"     ) , Gtp04I );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem05"     ) , Gtp05I );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem06"     ) , Gtp06I );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem07"     ) , Gtp07I );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem08"     ) , Gtp08I );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem09"     ) , Gtp09I );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem10"     ) , Gtp10I );

		// ５ボタン
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01B"        ) , Gtp01B );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02B"        ) , Gtp02B );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03B"        ) , Gtp03B );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04B"        ) , Gtp04B );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05B"        ) , Gtp05B );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06B"        ) , Gtp06B );

		// アイテムを次の段階に併合されている場合の表示色の変更
		ObjTextUpd( 1 );
	}

	// The item list gets twelve text slots here, each placed from a field ending in I1, and
	// ItemTextSet(2) then fills them.
	if( OptSW == 11 ) // アイテム所属一覧表示
	{
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem01"     ) , Gtp01I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem02"     ) , Gtp02I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem03"     ) , Gtp03I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem04"     ) , Gtp04I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem05"     ) , Gtp05I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem06"     ) , Gtp06I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem07"     ) , Gtp07I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem08"     ) , Gtp08I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem09"     ) , Gtp09I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem10"     ) , Gtp10I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem11"     ) , Gtp11I1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem12"     ) , Gtp12I1 );

		// ItemTextSet runs after the positions are set.
		ItemTextSet( 2 );
	}

	if( OptSW == 12 ) // 装備画面：右手
	{
		// Forwards EnterSW to ObjSetAssist on the "Script_Assist" object before anything else in
		// this block. Unity's SendMessage calls the method on that object's components, and by
		// default it logs an error if none of them has a method with that name.
		GameObject.Find( "Script_Assist" ).SendMessage( "ObjSetAssist" , EnterSW );

		// Only wkUseSW[0] values 0 and 1 move Cursor110: 0 puts it at y=+35 and 1 at y=-45, both
		// at x=70. Any other value leaves the cursor where it was.
		if( wkUseSW[0] == 0 )
		{
			GameObject.Find( "Cursor110" ).transform.position = new Vector3( 70 , +35 , -130 );
		}
		if( wkUseSW[0] == 1 )
		{
			GameObject.Find( "Cursor110" ).transform.position = new Vector3( 70 , -45 , -130 );
		}

		// ボタン位置
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11B"        ) , Gtp11Br );
		// Nine button texts, Gui11B to Gui19B, take their right-side layout from the fields ending
		// in Br.
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12B"        ) , Gtp12Br );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13B"        ) , Gtp13Br );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14B"        ) , Gtp14Br );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15B"        ) , Gtp15Br );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16B"        ) , Gtp16Br );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17B"        ) , Gtp17Br );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui18B"        ) , Gtp18Br );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui19B"        ) , Gtp19Br );
	}

	// Mirror of the 12 block: the cursor uses x=-190 instead of 70, with the same two heights, and
	// the buttons use the fields ending in Bl.
	if( OptSW == 13 ) // 装備画面：左手
	{
		GameObject.Find( "Script_Assist" ).SendMessage( "ObjSetAssist" , EnterSW );

		if( wkUseSW[0] == 0 )
		{
			GameObject.Find( "Cursor110" ).transform.position = new Vector3( -190 , +35 , -130 );
		}
		if( wkUseSW[0] == 1 )
		{
			GameObject.Find( "Cursor110" ).transform.position = new Vector3( -190 , -45 , -130 );
		}

		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11B"        ) , Gtp11Bl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12B"        ) , Gtp12Bl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13B"        ) , Gtp13Bl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14B"        ) , Gtp14Bl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15B"        ) , Gtp15Bl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16B"        ) , Gtp16Bl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17B"        ) , Gtp17Bl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui18B"        ) , Gtp18Bl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui19B"        ) , Gtp19Bl );
	}

	// 装備品リストの表示
	if( OptSW >= 12 && OptSW <= 13 )
	{
		// This shared block runs after either 12 or 13, so it sees the cursor and button positions
		// just set. It assigns layer 0 to the item window and Cursor270, and layer 9 to Arrow.
		GameObject.Find( "StaItmWatWk" ).layer = 0;
		GameObject.Find( "Cursor270"   ).layer = 0;

		GameObject.Find( "Arrow" ).layer = 9;
		// KeyImageDepth receives the same layer number, 9, that Arrow was just given.
		CPositionSet.KeyImageDepth( 9 );
		// Each wkUseSW element from 0 to 7 picks a colour for one of Gui12B to Gui19B by indexing
		// KDB.Iro. Every one of these eight values must be a valid index into KDB.Iro, or the
		// lookup throws.
		GameObject.Find( "Gui12B" ).guiText.material.color = KDB.Iro[wkUseSW[ 0 ]];
		GameObject.Find( "Gui13B" ).guiText.material.color = KDB.Iro[wkUseSW[ 1 ]];
		GameObject.Find( "Gui14B" ).guiText.material.color = KDB.Iro[wkUseSW[ 2 ]];
		GameObject.Find( "Gui15B" ).guiText.material.color = KDB.Iro[wkUseSW[ 3 ]];
		GameObject.Find( "Gui16B" ).guiText.material.color = KDB.Iro[wkUseSW[ 4 ]];
		GameObject.Find( "Gui17B" ).guiText.material.color = KDB.Iro[wkUseSW[ 5 ]];
		GameObject.Find( "Gui18B" ).guiText.material.color = KDB.Iro[wkUseSW[ 6 ]];
		GameObject.Find( "Gui19B" ).guiText.material.color = KDB.Iro[wkUseSW[ 7 ]];
	}

	// Right-hand party selection. pPs starts at 0, which puts Cursor270 on the top row unless a
	// later case sets it.
	if( OptSW == 14 ) // 装備画面：右手：パーティ選択
	{
		short pPs = 0;

		// The window is moved to x=150 here, and the cursor rows below use the same x.
		GameObject.Find( "StaItmWatWk" ).transform.position = new Vector3( 150 , -15 , -120 );
		GameObject.Find( "StaItmSelWk" ).transform.position = new Vector3( 130 , -50 , +100 );

		// 選択肢該当
		if( CtrlSW == 5 || CtrlSW == 1 || CtrlSW == 12 )
		{
			// もう片方
			string[] pStr = PartyMembers( UDB.Matagi.ItemShort[ 0 ] , 0 ).Split( ',' );
			pPs = short.Parse( pStr[ 7 ] );
			if( CtrlSW == 1 || CtrlSW == 12 )
			{
				// Only CtrlSW 1 and 12 show the arrow. CtrlSW 5 reads the row but leaves the arrow
				// unchanged.
				GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler( 0 , 0 , 270 );
				GameObject.Find( "Arrow" ).renderer.material.color = KDB.Iro[ 0 ];

				// wkMoraPs 1 to 5 map to heights that fall by 80 each step, from y=+130 down to
				// y=-190. Any other value leaves the arrow where it was.
				if( wkMoraPs == 1 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( +5 , +130 , -150 );
				}
				if( wkMoraPs == 2 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( +5 ,  +50 , -150 );
				}
				if( wkMoraPs == 3 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( +5 ,  -30 , -150 );
				}
				if( wkMoraPs == 4 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( +5 , -110 , -150 );
				}
				if( wkMoraPs == 5 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( +5 , -190 , -150 );
				}
			}
		}
		// 所持品パーティ引き渡し時
		if( CtrlSW == 7 )
		{
			pPs = wkTnt2Ps;
		}

		// カーソル位置
		if( pPs <= 1 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150 , +225 , -130 );
		}
		if( pPs == 2 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150 , +145 , -130 );
		}
		if( pPs == 3 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150 ,  +65 , -130 );
		}
		if( pPs == 4 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150 ,  -15 , -130 );
		}
		if( pPs == 5 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150 ,  -95 , -130 );
		}
		if( pPs == 6 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150 , -175 , -130 );
		}

		// ボタン位置
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11B" ) , Gtp11Pr );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12B" ) , Gtp12Pr );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13B" ) , Gtp13Pr );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14B" ) , Gtp14Pr );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15B" ) , Gtp15Pr );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16B" ) , Gtp16Pr );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17B" ) , Gtp17Pr );
	}

	// Mirror of the 14 block at x=-150. The matching CtrlSW values are 6, 1 and 13, wkMoraPs uses
	// 6 to 10 for the same five heights, and CtrlSW 8 takes the row from wkTnt2Ps.
	if( OptSW == 15 ) // 装備画面：左手：パーティ選択
	{
		short pPs = 0;

		GameObject.Find( "StaItmWatWk" ).transform.position = new Vector3( -150 , -15 , -120 );
		GameObject.Find( "StaItmSelWk" ).transform.position = new Vector3( -130 , -50 , +100 );

		// 選択肢該当
		if( CtrlSW == 6 || CtrlSW == 1 || CtrlSW == 13 )
		{
			// もう片方
			string[] pStr = PartyMembers( UDB.Matagi.ItemShort[ 0 ] , 0 ).Split( ',' );
			pPs = short.Parse( pStr[ 7 ] );
			if( CtrlSW == 1 || CtrlSW == 13 )
			{
				// Uses a different rotation from the right-hand case, so the arrow faces the other
				// side.
				GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler( 0 , 8 , 90 );
				GameObject.Find( "Arrow" ).renderer.material.color = KDB.Iro[ 0 ];

				if( wkMoraPs == 6 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( -5 , +130 , -150 );
				}
				if( wkMoraPs == 7 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( -5 ,  +50 , -150 );
				}
				if( wkMoraPs == 8 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( -5 ,  -30 , -150 );
				}
				if( wkMoraPs == 9 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( -5 , -110 , -150 );
				}
				if( wkMoraPs == 10 )
				{
					GameObject.Find( "Arrow" ).transform.position = new Vector3( -5 , -190 , -150 );
				}
			}
		}
		// 所持品パーティ引き渡し時
		if( CtrlSW == 8 )
		{
			pPs = wkTnt2Ps;
		}

		// カーソル位置
		if( pPs <= 1 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150 , +225 , -130 );
		}
		if( pPs == 2 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150 , +145 , -130 );
		}
		if( pPs == 3 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150 ,  +65 , -130 );
		}
		if( pPs == 4 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150 ,  -15 , -130 );
		}
		if( pPs == 5 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150 ,  -95 , -130 );
		}
		if( pPs == 6 )
		{
			GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150 , -175 , -130 );
		}

		// ボタン位置
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11B" ) , Gtp11Pl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12B" ) , Gtp12Pl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13B" ) , Gtp13Pl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14B" ) , Gtp14Pl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15B" ) , Gtp15Pl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16B" ) , Gtp16Pl );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17B" ) , Gtp17Pl );
	}

	// パーティ選択画面の表示
	if( OptSW >= 14 && OptSW <= 15 ) // 装備画面：パーティ選択
	{
		// Cursor110 keeps its x and y, and only its z changes, to +100, so the equipment cursor
		// stays in place while the party list is shown.
		Vector3 pPos = GameObject.Find( "Cursor110" ).transform.position;
		GameObject.Find( "Cursor110" ).transform.position = new Vector3( pPos.x , pPos.y , +100 );

		// The item window and Cursor270 go to layer 9 here. The 12–13 block sets both back to
		// layer 0.
		GameObject.Find( "StaItmWatWk" ).layer = 9;
		GameObject.Find( "Cursor270"   ).layer = 9;

		// Clears the two fields only after the 14 or 15 block has used wkTnt2Ps, so the reset
		// affects the next call, not this one.
		wkTnt2ID = 0;
		wkTnt2Ps = 0;
	}

	if( OptSW == 16 ) // アイテム持ち替え前：項目色設定
	{
		// Colours Gui11B to Gui16B from wkWatSW[0] to wkWatSW[5]. Each value must be a valid
		// KDB.Iro index.
		GameObject.Find( "Gui11B" ).guiText.material.color = KDB.Iro[ wkWatSW[ 0 ] ];
		GameObject.Find( "Gui12B" ).guiText.material.color = KDB.Iro[ wkWatSW[ 1 ] ];
		GameObject.Find( "Gui13B" ).guiText.material.color = KDB.Iro[ wkWatSW[ 2 ] ];
		GameObject.Find( "Gui14B" ).guiText.material.color = KDB.Iro[ wkWatSW[ 3 ] ];
		GameObject.Find( "Gui15B" ).guiText.material.color = KDB.Iro[ wkWatSW[ 4 ] ];
		GameObject.Find( "Gui16B" ).guiText.material.color = KDB.Iro[ wkWatSW[ 5 ] ];
	}

	if( OptSW == 18 ) // 名称キーボード
	{
		// Name-entry setup: EnterSW is forwarded to the assist object, the four Mnmc texts are
		// placed, and the name focus is reset to 0.
		GameObject.Find( "Script_Assist" ).SendMessage( "ObjSetAssist" , EnterSW );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc01" ) , GtpMNm1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc02" ) , GtpMNm2 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc03" ) , GtpMNm3 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc04" ) , GtpMNm4 );

		wkNameFocus = 0;

		// The loop can run over the full length of the owned-item table, but it stops early at the
		// first ID of 0.
		short pKz = ( short )CDB.CDB02SyojiItem.ID.Length;
		// The default name comes from field 7 of this comma-separated result. It is only read if
		// no custom name is set.
		string[] pStr = CKansu.HaveItem1( UDB.Matagi.ItemShort[ 0 ] , wkSjPos ).Split( ',' );

		// Scans the owned-item table for the entry whose ID and Pos both match the current item.
		// It stops at the first match, or at the first ID of 0. If it finds nothing, wkSjIx keeps
		// its earlier value, and that older index is used below.
		for( short i = 0 ; i < pKz ; i ++ )
		{
			if( CDB.CDB02SyojiItem.ID[ i ] == 0 )
			{
				break;
			}

			if( CDB.CDB02SyojiItem.ID[ i ] == UDB.Matagi.ItemShort[ 0 ] && CDB.CDB02SyojiItem.Pos[ i ] == wkSjPos )
			{
				wkSjIx = i;
				break;
			}
		}

		// カスタム名称が無いときはデフォルトネームを表示
		if( CDB.CDB02SyojiItem.UseName[ wkSjIx ] == null || CDB.CDB02SyojiItem.UseName[ wkSjIx ] == string.Empty )
		{
			wkNameArea = pStr[ 7 ];
		}
		if( CDB.CDB02SyojiItem.UseName[ wkSjIx ] != null && CDB.CDB02SyojiItem.UseName[ wkSjIx ] != string.Empty )
		{
			wkNameArea = CDB.CDB02SyojiItem.UseName[ wkSjIx ];
		}

	}

	// 魔法の効果詳細参照
	if( OptSW == 21 ) // Status:Action
	{
		// Places the thirteen magic texts and the seventeen resist and status texts, each with its
		// own field ending in M1 or Z.
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13MapSyut" ) , Gtp13M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14MapHatu" ) , Gtp14M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15MapTeik" ) , Gtp15M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16FaiSyut" ) , Gtp16M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17FaiHatu" ) , Gtp17M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui18FaiTeik" ) , Gtp18M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui19SppSyut" ) , Gtp19M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui20SppHatu" ) , Gtp20M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui21SppTeik" ) , Gtp21M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui22MenSyut" ) , Gtp22M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui23MenHatu" ) , Gtp23M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui24MenTeik" ) , Gtp24M1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui25SkillSyut" ) , Gtp25M1 );

		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01Resist"       ) , Gtp01Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02Resist"       ) , Gtp02Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03Resist"       ) , Gtp03Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04Resist"       ) , Gtp04Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05Resist"       ) , Gtp05Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06Resist"       ) , Gtp06Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui07Resist"       ) , Gtp07Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui08Resist"       ) , Gtp08Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui09Resist"       ) , Gtp09Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui10Resist"       ) , Gtp10Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11Resist"       ) , Gtp11Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12Resist"       ) , Gtp12Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13Resist"       ) , Gtp13Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14Resist"       ) , Gtp14Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15Resist"       ) , Gtp15Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16Status"       ) , Gtp16Z );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17StAvoid"      ) , Gtp17Z );

		// ５ボタン
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01B"        ) , Gtp01B1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02B"        ) , Gtp02B1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03B"        ) , Gtp03B1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04B"        ) , Gtp04B1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05B"        ) , Gtp05B1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06B"        ) , Gtp06B1 );
		GameObject.Find( "Gui01B" ).guiText.text = CKansu.HojoMeisyo( 8 , 2 );
		GameObject.Find( "Gui02B" ).guiText.text = CKansu.HojoMeisyo( 8 , 3 );
		GameObject.Find( "Gui03B" ).guiText.text = CKansu.HojoMeisyo( 8 , 4 );
		GameObject.Find( "Gui04B" ).guiText.text = CKansu.HojoMeisyo( 8 , 5 );
		GameObject.Find( "Gui05B" ).guiText.text = "スキル";
		GameObject.Find( "Gui06B" ).guiText.text = "ひとつ戻る";

		// Sends BtmClM1 to ColorGrayMagic on the assist object after the labels are set.
		GameObject.Find( "Script_Assist" ).SendMessage( "ColorGrayMagic" , BtmClM1 );
	}

	if( OptSW == 22 ) // Status:魔法：表示モードの変更
	{
		// pPsX is -3 for an odd wkMgcSel and -7 for an even one. Each pair of selections shares
		// one row: wkMgcSel 4 is even, giving x=-7, and falls in the 3–4 range, giving y=+70.
		float pPsX = -03f;
		Vector3 cPos = GameObject.Find( "Cursor290" ).transform.position;
		// The entry at MgHenPos1 in MgListStr is turned into a comma-separated string. Fields 0, 1
		// and 3 are read from it, so it needs at least four fields.
		string[] aStr = CKansu2.MagicDispStr( 2 , MgListStr[ MgHenPos1 ] ).Split( ',' );

		GameObject.Find( "StaMgcUseWk" ).layer = 10;
		GameObject.Find( "SelectLine"  ).layer = 10;
		GameObject.Find( "Arrow" ).layer       = 10;
		GameObject.Find( "Cursor210" ).layer   = 10;

		// Cursor29w is placed at Cursor290's x and y but in front, at z=-110, while Cursor290 is
		// pushed back to z=+100.
		GameObject.Find( "Cursor29w" ).layer   = 9;
		GameObject.Find( "Cursor290" ).layer   = 0;

		GameObject.Find( "GuiMu1" ).guiText.text = "使用する";
		GameObject.Find( "GuiMu2" ).guiText.text = "並び順の指定";
		GameObject.Find( "GuiMu3" ).guiText.text = "名称の変更";
		GameObject.Find( "GuiMu4" ).guiText.text = "ひとつ戻る";
		GameObject.Find( "Cursor290" ).transform.position = new Vector3( cPos.x , cPos.y , +100 );
		GameObject.Find( "Cursor29w" ).transform.position = new Vector3( cPos.x , cPos.y , -110 );
		wkMgcStr1 = aStr[ 0 ];
		// wkMgcStr2 is fields 1 and 3 joined by a newline. Both strings are kept so the display
		// mode can pick either one.
		wkMgcStr2 = aStr[ 1 ] + '\n' + aStr[ 3 ];

		// A KDBMgcDisp of 0 shows the two-line wkMgcStr2, and any other value shows wkMgcStr1.
		if( KDB.KDBMgcDisp == 0 )
		{
			GameObject.Find( "GuiMu5" ).guiText.text = wkMgcStr2;
		}
		if( KDB.KDBMgcDisp != 0 )
		{
			GameObject.Find( "GuiMu5" ).guiText.text = wkMgcStr1;
		}

		// The tighter line spacing and the upper anchor suit the multi-line text. The 24 block
		// sets them back to 1 and MiddleCenter.
		GameObject.Find( "GuiMu5" ).guiText.lineSpacing = 0.7f;
		GameObject.Find( "GuiMu5" ).guiText.anchor = TextAnchor.UpperCenter;

		if( wkMgcSel % 2 == 0 )
		{
			pPsX = -07f;
		}

		// Selections outside 1 to 10 leave the arrow where it was, though pPsX has still been
		// worked out.
		if( wkMgcSel >= 1 && wkMgcSel <= 2 )
		{
			GameObject.Find( "Arrow" ).transform.position = new Vector3( pPsX , +150 , -150 );
		}
		if( wkMgcSel >= 3 && wkMgcSel <= 4 )
		{
			GameObject.Find( "Arrow" ).transform.position = new Vector3( pPsX ,  +70 , -150 );
		}
		if( wkMgcSel >= 5 && wkMgcSel <= 6 )
		{
			GameObject.Find( "Arrow" ).transform.position = new Vector3( pPsX ,  -10 , -150 );
		}
		if( wkMgcSel >= 7 && wkMgcSel <= 8 )
		{
			GameObject.Find( "Arrow" ).transform.position = new Vector3( pPsX ,  -90 , -150 );
		}
		if( wkMgcSel >= 9 && wkMgcSel <= 10 )
		{
			GameObject.Find( "Arrow" ).transform.position = new Vector3( pPsX , -170 , -150 );
		}

		// 使用メニュー第二階層
		if( CtrlSW == 104 )
		{
			// CtrlSW 104 lays the submenu out on the right, at x=140, and 105 on the left, at
			// x=-150. Any other CtrlSW skips both layouts but still runs the usability check
			// below.
			GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler( 0 , 0 , 270 );
			GameObject.Find( "StaMgcUseWk" ).transform.position = new Vector3( 140 , +3 , -100 );
			GameObject.Find( "SelectLine"  ).transform.position = new Vector3( 140 , -140 , -120 );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( 140 , +155 , -110 );

			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu1" ) , GtpMu1R );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu2" ) , GtpMu2R );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu3" ) , GtpMu3R );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu4" ) , GtpMu4R );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu5" ) , GtpMu5R );
		}
		if( CtrlSW == 105 )
		{
			GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler( 0 , 8 , 90 );
			GameObject.Find( "StaMgcUseWk" ).transform.position = new Vector3( -150 , +3 , -100 );
			GameObject.Find( "SelectLine"  ).transform.position = new Vector3( -150 , -140 , -120 );
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -150 , +155 , -110 );

			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu1" ) , GtpMu1L );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu2" ) , GtpMu2L );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu3" ) , GtpMu3L );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu4" ) , GtpMu4L );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu5" ) , GtpMu5L );
		}

		// Array.IndexOf returns -1 when wkMgcID is not in the table, and indexing inCamp with -1
		// then throws. The same holds for pTr when the current character is missing from
		// CDB01PC.ID.
		short pAc = ( short )System.Array.IndexOf( UDB.UDB05Action.ID , wkMgcID );
		short pCm = ( short )UDB.UDB05Action.inCamp[ pAc ];
		short pTw = ( short )UDB.UDB05Action.inTown[ pAc ];

		// 状態異常
		short pPc = UDB.Matagi.ItemShort[ 0 ];
		// pPt stays -1 unless a party ID of 1 or more is found in CDB05Syozoku.PTID. Only then is
		// it replaced with that party's FloorID.
		short pPy = CDB.CDB50ETC.SW[ 3 ];
		short pTr = ( short )System.Array.IndexOf( CDB.CDB01PC.ID , pPc );
		short pTp = ( short )System.Array.IndexOf( CDB.CDB05Syozoku.PTID , pPy );
		short pPt = -1;
		if( pTp >= 0 && pPy >= 1 )
		{
			pPt = CDB.CDB05Syozoku.FloorID[ pTp ];
		}

		// Adds up the eight Jty counters listed into pLv. Any non-zero total counts as a blocking
		// condition.
		short pLv = 0;
		pLv += CDB.CDB01PC.Jty01[ pTr ];
		pLv += CDB.CDB01PC.Jty02[ pTr ];
		pLv += CDB.CDB01PC.Jty03[ pTr ];
		pLv += CDB.CDB01PC.Jty05[ pTr ];
		pLv += CDB.CDB01PC.Jty06[ pTr ];
		pLv += CDB.CDB01PC.Jty07[ pTr ];
		pLv += CDB.CDB01PC.Jty08[ pTr ];
		pLv += CDB.CDB01PC.Jty09[ pTr ];
		// The outer test is the OR of the four inner tests, so this block runs when any of them
		// holds. The inner tests run in order and each one overwrites the label, so the last true
		// one wins: if pLv is above 0 and pCm is not 1, the label ends as "キャンプ中 使用不可".
		if( ( pLv > 0 || pCm != 1 || UseKeng != 1 ) || ( pTw != 1 && pPt <= 0 ) )
		{
			if( pLv > 0 )
			{
				GameObject.Find( "GuiMu1" ).guiText.text = "状態異常 使用不可";
			}
			if( pCm != 1 )
			{
				GameObject.Find( "GuiMu1" ).guiText.text = "キャンプ中 使用不可";
			}
			if( UseKeng != 1 )
			{
				GameObject.Find( "GuiMu1" ).guiText.text = "使用不可";
			}
			if( pTw != 1 && pPt <= 0 )
			{
				GameObject.Find( "GuiMu1" ).guiText.text = "街では使用不可";
			}

			// Moves Cursor210 down from y=+155 to y=+75 on the same side, off the first item,
			// which has just been marked unusable.
			if( CtrlSW == 104 )
			{
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( 140 , +75 , -110 );
			}
			if( CtrlSW == 105 )
			{
				GameObject.Find( "Cursor210" ).transform.position = new Vector3( -150 , +75 , -110 );
			}

			// Greys out the first item with KDB.Iro[4], the same index this method uses to grey
			// other unusable entries.
			GameObject.Find( "GuiMu1" ).guiText.material.color = KDB.Iro[ 4 ];
			// Leaves the method after the first item has been marked unusable.
			return;
		}
	}

	// 魔法の名称の変更
	if( OptSW == 23 ) // Action Name
	{
		// 指定位置
		Vector3 cPos = GameObject.Find( "Cursor290" ).transform.position;

		// Shows the name frame, the name cube, Cursor110 and the four Mnmc texts on layer 10, and
		// hides Cursor29w on layer 0.
		GameObject.Find( "NameWaku" ).layer = 10;
		GameObject.Find( "NameCube" ).layer = 10;
		GameObject.Find( "Cursor110" ).layer = 10;
		GameObject.Find( "Cursor29w" ).layer   = 0;

		GameObject.Find( "Mnmc01" ).layer = 10;
		GameObject.Find( "Mnmc02" ).layer = 10;
		GameObject.Find( "Mnmc03" ).layer = 10;
		GameObject.Find( "Mnmc04" ).layer = 10;

		// Swaps the two cursors' depths the same way as the 22 block, keeping Cursor290's x and y.
		GameObject.Find( "Cursor290" ).transform.position = new Vector3( cPos.x , cPos.y , +100 );
		GameObject.Find( "Cursor29w" ).transform.position = new Vector3( cPos.x , cPos.y , -110 );

		GameObject.Find( "NameCube" ).transform.position = new Vector3( 00 , +75 , -120 );
		GameObject.Find( "NameWaku" ).transform.position = new Vector3( 00 , +60 , -110 );
		GameObject.Find( "Cursor110" ).transform.position = new Vector3( -110 , -20 , +100 );

		// The twelve-character limit is only stated in this prompt text. No length check is made
		// here.
		GameObject.Find( "Mnmc01" ).guiText.text = "魔法の名称を入力してください" + '\n' + "（最大１２文字まで入ります）";
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc01" ) , GtpMNm1 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc02" ) , GtpMNm2 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc03" ) , GtpMNm3 );
		CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc04" ) , GtpMNm4 );

		// Like the 18 block, except the custom name is read at wkActIx and the default name at
		// wkMgcIx. These are two separate indexes, and both must already point at the same magic.
		wkNameFocus = 0;

		// カスタム名称が無いときはデフォルトネームを表示
		if( CDB.CDB03Action.UseName[ wkActIx ] == null || CDB.CDB03Action.UseName[ wkActIx ] == string.Empty )
		{
			wkNameArea = UDB.UDB05Action.ActName[ wkMgcIx ];
		}
		if( CDB.CDB03Action.UseName[ wkActIx ] != null && CDB.CDB03Action.UseName[ wkActIx ] != string.Empty )
		{
			wkNameArea = CDB.CDB03Action.UseName[ wkActIx ];
		}
	}

	// 魔法：ボタン変更
	if( OptSW == 24 )
	{
		// Returns GuiMu5 to line spacing 1 and a middle anchor, undoing the settings the 22 block
		// gave it for its two-line text.
		GameObject.Find( "SelectLine" ).layer = 0;
		GameObject.Find( "GuiMu5" ).guiText.lineSpacing = 1;
		GameObject.Find( "GuiMu5" ).guiText.anchor = TextAnchor.MiddleCenter;

		GameObject.Find( "GuiMu1" ).guiText.text = "発動";
		GameObject.Find( "GuiMu2" ).guiText.text = "発動値強化";
		GameObject.Find( "GuiMu3" ).guiText.text = "対象の増加";
		GameObject.Find( "GuiMu4" ).guiText.text = "効果上昇";
		GameObject.Find( "GuiMu5" ).guiText.text = "ひとつ戻る";

		// CtrlSW 110 gives the right-hand layout and 111 the left-hand one, both with the cursor
		// at y=+163. Any other value keeps the earlier positions but still changes the labels.
		if( CtrlSW == 110 )
		{
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( 140 , +163 , -110 );

			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu1" ) , GtpMv1R );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu2" ) , GtpMv2R );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu3" ) , GtpMv3R );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu4" ) , GtpMv4R );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu5" ) , GtpMv5R );
		}
		if( CtrlSW == 111 )
		{
			GameObject.Find( "Cursor210" ).transform.position = new Vector3( -150 , +163 , -110 );

			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu1" ) , GtpMv1L );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu2" ) , GtpMv2L );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu3" ) , GtpMv3L );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu4" ) , GtpMv4L );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu5" ) , GtpMv5L );
		}

		// A wkMgcKaku element of 0 greys the matching option. This block only ever assigns the
		// grey colour, so an option greyed earlier keeps that colour here even when its element is
		// non-zero.
		if( wkMgcKaku[0] == 0 )
		{
			GameObject.Find( "GuiMu2" ).guiText.material.color = KDB.Iro[ 4 ];
		}
		if( wkMgcKaku[1] == 0 )
		{
			GameObject.Find( "GuiMu3" ).guiText.material.color = KDB.Iro[ 4 ];
		}
		if( wkMgcKaku[2] == 0 )
		{
			GameObject.Find( "GuiMu4" ).guiText.material.color = KDB.Iro[ 4 ];
		}
	}

	// アイテムヘルプ確認後の呼戻しで使用
	// オーバーレイ表示で、1:飛空なら右側　2:閲覧専用なら左側
	if( OptSW == 31 || OptSW == 32 )
	{
		// The overlay sits at x=+150 for 31 and x=-150 for 32. The window, Cursor270 and the
		// listed texts all use this x.
		float pPs = +150;
		// These ten objects all get layer 29 at the end of this block.
		string[] aStr = { "StaItmWatWk" , "Cursor270" , "Gui11B" , "Gui12B" , "Gui13B" , "Gui14B" , "Gui15B" , "Gui16B" , "Gui17B" , "Arrow" };
		if( OptSW == 32 )
		{
			pPs = -150;
		}

		// ObjSet2 on the assist object gets the same 31 or 32 value before any object is moved
		// here.
		GameObject.Find( "Script_Assist" ).SendMessage( "ObjSet2" , OptSW );

		GameObject.Find( "StaItmWatWk" ).transform.position = new Vector3( pPs , -015 , -120 );
		GameObject.Find( "Cursor270"   ).transform.position = new Vector3( pPs , +225 , -130 );

		// Turns on HelpCamera's camera component, so that camera starts rendering.
		GameObject.Find( "HelpCamera" ).camera.enabled = true;

		// The magic-use window goes to layer 0 and is pushed back to z=+100 at x=-150, whichever
		// side this overlay uses.
		GameObject.Find( "StaMgcUseWk" ).layer = 0;
		GameObject.Find( "StaMgcUseWk" ).transform.position = new Vector3( -150 , +03 , +100 );

		// Every name in aStr must match an active object, or GameObject.Find returns null and the
		// layer assignment throws.
		for( short i = 0 ; i < aStr.Length ; i ++ )
		{
			GameObject.Find( aStr[ i ] ).layer = 29;
		}
	}
}
}
