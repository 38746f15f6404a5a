/*
 * Builds the weapon-shop and material-shop screens for the party. ItiranSendMsgSeisei collects the
 * weapon, armor, spell book and item records tied to a character's held item, and
 * ItiranSendMsgSozai collects materials of one category. Both return a status code and leave
 * comma-joined lists in the yList fields and in the shared UDB.wkArea.wkAreaStr slots.
 * ButtonSetItiran and ButtonSetSozai parse numbers from those slots into button arrays and then
 * blank them, so the slots must be filled before each setter call. BukiyaPTMemberStr paints the
 * six party panels and records member IDs in BukPcID, which KaimonoStrSet needs to find the panel
 * it extends with ability values.
 */
using UnityEngine;

public partial class CBukiya : MonoBehaviour
{
//------------------------------------------------------------------------------
	// v02wint　武器屋選択アイテムIDからのデータ算出 --
	short ItiranSendMsgSeisei ( string optStr )
	{
		// optStr must carry three comma-separated integers: the character ID, the held-item mode
		// passed to CKansu.HaveItem1 and HaveItem0, and the list start offset. Fewer fields or
		// non-numeric text makes the parse throw.
		string[] paramStr = optStr.Split(',');
		short pcID = short.Parse( paramStr[ 0 ] ) ;			// パラメータ０，ＰＣＩＤ
		short itemHukumu = short.Parse( paramStr[ 1 ] ) ;	// パラメータ１，アイテム持たせ含む
		short wOfs = short.Parse( paramStr[ 2] ) ;			// パラメータ２，ﾘｽﾄの開始OFSﾎﾟｼﾞｼｮﾝ

		// Field 0 of the HaveItem1 result is the held item ID, which every table match below
		// compares against. Field 1 is a flag; when it is 0 the method returns 1 before any table
		// is read.
		string[] i0 = CKansu.HaveItem1(  pcID , itemHukumu ).Split(',') ;
		short i1 = short.Parse( i0[ 0 ] ) ;		// 所有アイテムＩＤ
		short i2 = short.Parse( i0[ 1 ] ) ;		// 所有アイテム判定
		short wIndex = 0 ;			// 武器防具道具ルートで分けるので
		short wIKensu = 0 ;			// 作ったアイテム件数
		short buki = 0 ;			// アイテム分類
		string wIList = string.Empty ;		// アイテムＩＤリスト
		string wIsz1 = string.Empty ;			// アイテム効果１
		string wIsz1K = string.Empty ;			// アイテム効果１制限
		string wIsz2 = string.Empty ;			// アイテム効果２
		string wIsz2K = string.Empty ;			// アイテム効果２制限
		string wIsz3 = string.Empty ;			// アイテム効果３
		string wIsz3K = string.Empty ;			// アイテム効果３制限

		// 乱数シード元
		int rNum = CDB.CDB51ETC.SW[ 0 ] + ( System.DateTime.Now.Hour + 1 ) ;

		//　所有アイテムが無ければ戻る
		if ( i2 == 0 ) 	{ return 1 ; }

		//　アイテム分類判定
		if( 2000 <= i1 && i1 <= 2999 ){					//　武器
			// The thousands band of the held item ID sets the category used only in the caption:
			// 2000–2999 gives 1, and so on up to 6000–6999 giving 5. For example, 2150 gives 1,
			// while an ID outside 2000–6999 leaves buki at 0.
			buki = 1 ;
		}
		if( 3000 <= i1 && i1 <= 3999 ){					//　防具
			buki = 2 ;
		}
		if( 4000 <= i1 && i1 <= 4999 ){					//　素材
			buki = 3 ;
		}
		if( 5000 <= i1 && i1 <= 5999 ){					//　呪文書
			buki = 4 ;
		}
		if( 6000 <= i1 && i1 <= 6999 ){					//　道具
			buki = 5 ;
		}

//------------------ＵＤＢ・武器　始り------------------
		// 所有アイテムと一致し、制限年度以内のﾃﾞｰﾀすべて取得
		wIndex = (short)UDB.UDB06Buki.ID.Length ;
		// The scan stops at the first row whose ID is 0, so later rows are never read. A row
		// qualifies when its HtyItem equals the held item ID and its Sikibet is at most BukSeiNnd.
		for ( short wK = 0 ; wK < wIndex ; wK++ )
		{
			//　データが零なら終了
			if ( UDB.UDB06Buki.ID[ wK ] == 0 ){ break ; }

			//　タイプ一致＆制限内ならリスト追加
			if ( UDB.UDB06Buki.HtyItem[ wK ] == i1 && UDB.UDB06Buki.Sikibet[ wK ] <= BukSeiNnd)
			{
				// flag 0 means the row is listed. It becomes 1 only when the row's ID is missing
				// from the stock table and the roll below is above 10.
				short flag = 0 ;
	
				// 在庫位置取得
				short id = (short)UDB.UDB06Buki.ID[ wK ];
				// Array.IndexOf returns -1 when the ID is absent from CDB.CDB10Zaiko.ItemID. Any
				// other result lists the row without a roll.
				short needItem = (short)System.Array.IndexOf( CDB.CDB10Zaiko.ItemID , id ) ;
	
				// もし在庫になければ作られない
				if( needItem == -1 )
				{
					// 作られない
					flag = 1 ;
	
					// 10％はできる
					UnityEngine.Random.seed = rNum + i1 ;
					// Before each roll the seed is reset to rNum plus the held item ID, where rNum
					// is CDB51ETC.SW[0] plus the current hour plus one. For example, SW[0]=100 at
					// hour 14 with held item 2150 seeds 100+15+2150=2265. The seed therefore
					// depends only on SW[0], the hour and the held item, not on the row.
					short wRan = CRan.CreRan(1,100);
					if( UDB.DebugSW ){ print( "wkRan:" + wRan ); }
	
					// A roll of 1 to 10 from the 1–100 range lists the missing row anyway, which
					// is ten of the hundred possible values.
					if( wRan <= 10 )
					{
						flag = 0 ;
					}
				}
	
				//　作られる時
				if( flag == 0 )
				{
					// 件数UP　リストUPしていく
					wIKensu ++ ;
					// Each listed row appends to all seven lists in the same step, so position k
					// in wIList and in each effect list refers to the same record. A comma is
					// added only when the list already holds text, so IDs 2101 and 2105 give
					// "2101,2105".
					if( wIList != string.Empty ){ wIList = wIList + "," ; }
					wIList = wIList + UDB.UDB06Buki.ID[ wK ].ToString() ;
					if( wIsz1 != string.Empty ){ wIsz1 = wIsz1 + "," ; }
					wIsz1 = wIsz1 + UDB.UDB06Buki.Szi1[ wK ].ToString() ;
					if( wIsz1K != string.Empty ){ wIsz1K = wIsz1K + "," ; }
					wIsz1K = wIsz1K + UDB.UDB06Buki.Szi1K[ wK ].ToString() ;
					if( wIsz2 != string.Empty ){ wIsz2 = wIsz2 + "," ; }
					wIsz2 = wIsz2 + UDB.UDB06Buki.Szi2[ wK ].ToString() ;
					if( wIsz2K != string.Empty ){ wIsz2K = wIsz2K + "," ; }
					wIsz2K = wIsz2K + UDB.UDB06Buki.Szi2K[ wK ].ToString() ;
					if( wIsz3 != string.Empty ){ wIsz3 = wIsz3 + "," ; }
					wIsz3 = wIsz3 + UDB.UDB06Buki.Szi3[ wK ].ToString() ;
					if( wIsz3K != string.Empty ){ wIsz3K = wIsz3K + "," ; }
					wIsz3K = wIsz3K + UDB.UDB06Buki.Szi3K[ wK ].ToString() ;
				}
			}
		}
//------------------ＵＤＢ・武器　終り 〜 ＵＤＢ・防具　始り------------------

		wIndex = (short)UDB.UDB07Bougu.ID.Length ;
		// This applies the same filter, stock check and roll to the armor table. Its rows land
		// after all weapon rows, so the lists keep table order.
		for ( short wK = 0 ; wK < wIndex ; wK++ )
		{
			//　データが零なら終了
			if ( UDB.UDB07Bougu.ID[ wK ] == 0 ){ break ; }

			//　タイプ一致＆制限内ならリスト追加
			if ( UDB.UDB07Bougu.HtyItem[ wK ] == i1 && UDB.UDB07Bougu.Sikibet[ wK ] <= BukSeiNnd)
			{
				short flag = 0 ;
	
				// 在庫位置取得
				short id = (short)UDB.UDB07Bougu.ID[ wK ];
				short needItem = (short)System.Array.IndexOf( CDB.CDB10Zaiko.ItemID , id ) ;
	
				// もし在庫になければ作られない
				if( needItem == -1 )
				{
					// 作られない
					flag = 1 ;
	 
					// 10％はできる
					UnityEngine.Random.seed = rNum + i1 ;
					short wRan = CRan.CreRan(1,100);
					if( UDB.DebugSW ){ print( "wkRan:" + wRan ); }
	
					if( wRan <= 10 )
					{
						flag = 0 ;
					}
				}

				//　作られる時
				if( flag == 0 )
				{
					// 件数UP　リストUPしていく
					wIKensu ++ ;
					if( wIList != string.Empty ){ wIList = wIList + "," ; }
					wIList = wIList + UDB.UDB07Bougu.ID[ wK ].ToString() ;
					if( wIsz1 != string.Empty ){ wIsz1 = wIsz1 + "," ; }
					wIsz1 = wIsz1 + UDB.UDB07Bougu.Szi1[ wK ].ToString() ;
					if( wIsz1K != string.Empty ){ wIsz1K = wIsz1K + "," ; }
					wIsz1K = wIsz1K + UDB.UDB07Bougu.Szi1K[ wK ].ToString() ;
					if( wIsz2 != string.Empty ){ wIsz2 = wIsz2 + "," ; }
					wIsz2 = wIsz2 + UDB.UDB07Bougu.Szi2[ wK ].ToString() ;
					if( wIsz2K != string.Empty ){ wIsz2K = wIsz2K + "," ; }
					wIsz2K = wIsz2K + UDB.UDB07Bougu.Szi2K[ wK ].ToString() ;
					if( wIsz3 != string.Empty ){ wIsz3 = wIsz3 + "," ; }
					wIsz3 = wIsz3 + UDB.UDB07Bougu.Szi3[ wK ].ToString() ;
					if( wIsz3K != string.Empty ){ wIsz3K = wIsz3K + "," ; }
					wIsz3K = wIsz3K + UDB.UDB07Bougu.Szi3K[ wK ].ToString() ;
				}
			}
		}
//------------------ＵＤＢ・防具　終り 〜 ＵＤＢ・呪文書　始り------------------

		wIndex = (short)UDB.UDB09Jumonsyo.ID.Length ;
		// The spell book table is handled exactly like the two tables above, and its rows follow
		// theirs.
		for ( short wK = 0 ; wK < wIndex ; wK++ )
		{
			//　データが零なら終了
			if ( UDB.UDB09Jumonsyo.ID[ wK ] == 0 ){ break ; }

			//　タイプ一致＆制限内ならリスト追加
			if ( UDB.UDB09Jumonsyo.HtyItem[ wK ] == i1 && UDB.UDB09Jumonsyo.Sikibet[ wK ] <= BukSeiNnd)
			{
				short flag = 0 ;
	
				// 在庫位置取得
				short id = (short)UDB.UDB09Jumonsyo.ID[ wK ];
				short needItem = (short)System.Array.IndexOf( CDB.CDB10Zaiko.ItemID , id ) ;
	
				// もし在庫になければ作られない
				if( needItem == -1 )
				{
					// 作られない
					flag = 1 ;
	 
					// 10％はできる
					UnityEngine.Random.seed = rNum + i1 ;
					// The seed here is the same value used in the other tables, rNum plus the held
					// item ID, not tied to which table or row is being checked.
					short wRan = CRan.CreRan(1,100);
					if( UDB.DebugSW ){ print( "wkRan:" + wRan ); }
	
					if( wRan <= 10 )
					{
						flag = 0 ;
					}
				}

				//　作られる時
				if( flag == 0 )
				{
					// 件数UP　リストUPしていく
					wIKensu ++ ;
					if( wIList != string.Empty ){ wIList = wIList + "," ; }
					wIList = wIList + UDB.UDB09Jumonsyo.ID[ wK ].ToString() ;
					if( wIsz1 != string.Empty ){ wIsz1 = wIsz1 + "," ; }
					wIsz1 = wIsz1 + UDB.UDB09Jumonsyo.Szi1[ wK ].ToString() ;
					if( wIsz1K != string.Empty ){ wIsz1K = wIsz1K + "," ; }
					wIsz1K = wIsz1K + UDB.UDB09Jumonsyo.Szi1K[ wK ].ToString() ;
					if( wIsz2 != string.Empty ){ wIsz2 = wIsz2 + "," ; }
					wIsz2 = wIsz2 + UDB.UDB09Jumonsyo.Szi2[ wK ].ToString() ;
					if( wIsz2K != string.Empty ){ wIsz2K = wIsz2K + "," ; }
					wIsz2K = wIsz2K + UDB.UDB09Jumonsyo.Szi2K[ wK ].ToString() ;
					if( wIsz3 != string.Empty ){ wIsz3 = wIsz3 + "," ; }
					wIsz3 = wIsz3 + UDB.UDB09Jumonsyo.Szi3[ wK ].ToString() ;
					if( wIsz3K != string.Empty ){ wIsz3K = wIsz3K + "," ; }
					wIsz3K = wIsz3K + UDB.UDB09Jumonsyo.Szi3K[ wK ].ToString() ;
				}
			}
		}
//------------------ＵＤＢ・呪文書　終り 〜 ＵＤＢ・物品　始り------------------

		wIndex = (short)UDB.UDB10Item.ID.Length ;
		// The item table is the last of the four scans. wIKensu ends up counting the rows listed
		// from all four tables together.
		for ( short wK = 0 ; wK < wIndex ; wK++ )
		{
			//　データが零なら終了
			if ( UDB.UDB10Item.ID[ wK ] == 0 ){ break ; }

			//　タイプ一致＆制限内ならリスト追加
			if ( UDB.UDB10Item.HtyItem[ wK ] == i1 && UDB.UDB10Item.Sikibet[ wK ] <= BukSeiNnd )
			{
				short flag = 0 ;
	
				// 在庫位置取得
				short id = (short)UDB.UDB10Item.ID[ wK ];
				short needItem = (short)System.Array.IndexOf( CDB.CDB10Zaiko.ItemID , id ) ;
	
				// もし在庫になければ作られない
				if( needItem == -1 )
				{
					// 作られない
					flag = 1 ;
	 
					// 10％はできる
					UnityEngine.Random.seed = rNum + i1 ;
					short wRan = CRan.CreRan(1,100);
					if( UDB.DebugSW ){ print( "wkRan:" + wRan ); }
	
					if( wRan <= 10 )
					{
						flag = 0 ;
					}
				}

				//　作られる時
				if( flag == 0 )
				{
					// 件数UP　リストUPしていく
					wIKensu ++ ;
					if( wIList != string.Empty ){ wIList = wIList + "," ; }
					wIList = wIList + UDB.UDB10Item.ID[ wK ].ToString() ;
					if( wIsz1 != string.Empty ){ wIsz1 = wIsz1 + "," ; }
					wIsz1 = wIsz1 + UDB.UDB10Item.Szi1[ wK ].ToString() ;
					if( wIsz1K != string.Empty ){ wIsz1K = wIsz1K + "," ; }
					wIsz1K = wIsz1K + UDB.UDB10Item.Szi1K[ wK ].ToString() ;
					if( wIsz2 != string.Empty ){ wIsz2 = wIsz2 + "," ; }
					wIsz2 = wIsz2 + UDB.UDB10Item.Szi2[ wK ].ToString() ;
					if( wIsz2K != string.Empty ){ wIsz2K = wIsz2K + "," ; }
					wIsz2K = wIsz2K + UDB.UDB10Item.Szi2K[ wK ].ToString() ;
					if( wIsz3 != string.Empty ){ wIsz3 = wIsz3 + "," ; }
					wIsz3 = wIsz3 + UDB.UDB10Item.Szi3[ wK ].ToString() ;
					if( wIsz3K != string.Empty ){ wIsz3K = wIsz3K + "," ; }
					wIsz3K = wIsz3K + UDB.UDB10Item.Szi3K[ wK ].ToString() ;
				}
			}
		}
//------------------ＵＤＢ・物品　終り-------------------

		//　取得アイテム件数ＣＨＥＣＫ
		if ( wIKensu == 0 ) { return 2 ; }

		//　キャラ名を表示               // v02wint　単純なキャラ名表示
		short wNowPc = (short)System.Array.IndexOf( CDB.CDB01PC.ID , pcID ) ;
		// The caption opens with the character's trimmed name between full-width spaces. wNowPc is
		// the character's row in CDB.CDB01PC, and the class text and gold from that row are
		// appended next.
		string buntai =  "　" + CDB.CDB01PC.Name[ wNowPc ].Trim() + "　　" ;

		//　所持品行当確保
		string itmcol = CKansu.HaveItem0( pcID , itemHukumu ).Substring(1);

		//　アイテム分類行確保
		string[] buns = CKansu.ItemBunrui( i1 ).Split(',') ;

		//　所属クラスと所持金を追加
		buntai = buntai + CKansu.PcSzkClsStr(  pcID , 0 ).Trim() + "　　所持金:" +
			CDB.CDB01PC.GP[ wNowPc ] + "Ｇ" ;
		// The second caption line is the trimmed HaveItem0 text without its first character,
		// wrapped in brackets with the category word and field 0 of CKansu.ItemBunrui. When buki
		// is 0 it stays unbracketed.
		if ( buki == 1 ){
			itmcol = "【" + itmcol.Trim() + "】（武器・" + buns[ 0 ] + "）" ;
		}
		if ( buki == 2 ){
			itmcol = "【" + itmcol.Trim() + "】（防具・" + buns[ 0 ] + "）" ;
		}
		if ( buki == 3 ){
			itmcol = "【" + itmcol.Trim() + "】（素材・" + buns[ 0 ] + "）" ;
		}
		if ( buki == 4 ){
			itmcol = "【" + itmcol.Trim() + "】（呪文書・" + buns[ 0 ] + "）" ;
		}
		if ( buki == 5 ){
			itmcol = "【" + itmcol.Trim() + "】（道具・" + buns[ 0 ] + "）" ;
		}

		// GuiC00T gets two lines: name, class and gold first, then the held item with its
		// category.
		GameObject.Find("GuiC00T").guiText.text = buntai + '\n' +
			itmcol ;

		//　アイテムＩＤリスト〜　余白リスト初期化
		if ( wOfs == 0 ){ yListPos = 0 ; }					// 先頭ＯＦＳなら余白参照位置初期化
		// yListSnd, yListStr and yListLen hold the ID list for later paging, and yListLen is the
		// record count, 2 for "2101,2105". yListPos is reset only for offset 0, so a nonzero
		// offset keeps the current position.
		yListSnd = wIList ;									// 送ってきた文字列の保管
		yListStr = wIList.Split(',');						// 文字分割して配列Renewal
		yListLen = (short)yListStr.Length ;					// 長さ取得
		// Work area slots 0 to 5 receive effect 1, its limit, effect 2, its limit, effect 3 and
		// its limit, each aligned with yListStr by position.
		UDB.wkArea.wkAreaStr[ 0 ] = wIsz1 ;					// エリア退避
		UDB.wkArea.wkAreaStr[ 1 ] = wIsz1K ;				// エリア退避
		UDB.wkArea.wkAreaStr[ 2 ] = wIsz2 ;					// エリア退避
		UDB.wkArea.wkAreaStr[ 3 ] = wIsz2K ;				// エリア退避
		UDB.wkArea.wkAreaStr[ 4 ] = wIsz3 ;					// エリア退避
		UDB.wkArea.wkAreaStr[ 5 ] = wIsz3K ;				// エリア退避
		// 0 means the lists were built. Return values 1 (no held item) and 2 (no qualifying row)
		// leave the caption, the yList fields and the work area untouched.
		return 0;
	}

//------------------------------------------------------------------------------
	// v02wint　素材屋選択アイテムIDからのデータ算出 --
	short ItiranSendMsgSozai ( string optStr )
	{
		// optStr holds the material category to match, the mode (0 or 1) and the list start
		// offset, in that order.
		string[] paramStr = optStr.Split(',');
		short selMT = short.Parse( paramStr[ 0 ] ) ;		// パラメータ０，素材分類
		short itemHukumu = short.Parse( paramStr[ 1 ] ) ;	// パラメータ１，アイテム持たせ含む
		short wOfs = short.Parse( paramStr[ 2] ) ;			// パラメータ２，ﾘｽﾄの開始OFSﾎﾟｼﾞｼｮﾝ

		short wSozaiKensu = 0 ;					// 作った素材件数
		string sList = string.Empty ;			// 素材リスト
		string sosz1 = string.Empty ;			// 素材効果
		string sosz2 = string.Empty ;			// 素材効果ＷＫ

		//　入力データからSozai分類との一致をみていく
		for ( short nowIx = (short)CDB.CDB06Sozai.SozaiID.Length, wk = 0 ; wk < nowIx ; wk++ )
		{
			// Only IDs from 4000 to 4999 are considered. IDs outside that band are skipped without
			// ending the scan, but an in-band entry with Bunrui of 0 or less ends it.
			if ( CDB.CDB06Sozai.SozaiID[ wk ] <= 3999 ){ continue; }
			if ( CDB.CDB06Sozai.SozaiID[ wk ] >= 5000 ){ continue; }
			if ( CDB.CDB06Sozai.Bunrui[ wk ] <= 0 ){ break ; }
			if ( CDB.CDB06Sozai.Bunrui[ wk ] == selMT )
			{
				//　持たせない時の分類一致素材
				if ( itemHukumu == 0 )
				{
					// Mode 0 searches the user table's Szi column for the world material ID and
					// reports that row's ID and SziK. If nothing matches, both stay -1: world ID
					// 4003 with no Szi of 4003 adds 4003 to sList and -1 to the other two lists.
					short wwrIx = CDB.CDB06Sozai.SozaiID[ wk ] ;
					short wkUIx = (short)System.Array.IndexOf( UDB.UDB08Sozai.Szi , (int)wwrIx ) ;		// ﾕｰｻﾞ‖条件用
					short sszu1 = -1 ;		// ユーザー素材ＩＤ用
					short sszu3 = -1 ;		// 条件用

					if ( wkUIx >= 0){ sszu1 = (short)UDB.UDB08Sozai.ID[ wkUIx ] ; }
					if ( wkUIx >= 0){ sszu3 = (short)UDB.UDB08Sozai.SziK[ wkUIx ] ; }

					if ( sList != string.Empty ){ sList = sList + "," ; }
					if ( sosz1 != string.Empty ){ sosz1 = sosz1 + "," ; }
					if ( sosz2 != string.Empty ){ sosz2 = sosz2 + "," ; }

					sList = sList + wwrIx ;		// ワールド素材ＩＤ
					sosz1 = sosz1 + sszu1 ;		// ユーザー素材ＩＤ
					sosz2 = sosz2 + sszu3 ;		// 条件の詳細
					wSozaiKensu ++;
				}
				//　持たせる時の分類一致素材
				if ( itemHukumu == 1 )
				{
					// Mode 1 searches the user table's ID column instead and reports Szi and SziK.
					// A mode other than 0 or 1 lists nothing, so the call returns 1.
					short wwrIx = CDB.CDB06Sozai.SozaiID[ wk ] ;
					short wkUIx = (short)System.Array.IndexOf( UDB.UDB08Sozai.ID , (int)wwrIx ) ;		// ﾕｰｻﾞ‖条件用
					short sszu1 = -1 ;		// 素材効果用
					short sszu3 = -1 ;		// 条件用

					if ( wkUIx >= 0){ sszu1 = (short)UDB.UDB08Sozai.Szi[ wkUIx ] ; }
					if ( wkUIx >= 0){ sszu3 = (short)UDB.UDB08Sozai.SziK[ wkUIx ] ; }

					if ( sList != string.Empty ){ sList = sList + "," ; }
					if ( sosz1 != string.Empty ){ sosz1 = sosz1 + "," ; }
					if ( sosz2 != string.Empty ){ sosz2 = sosz2 + "," ; }

					sList = sList + wwrIx ;		// ワールド素材ＩＤ
					sosz1 = sosz1 + sszu1 ;		// 素材効果
					sosz2 = sosz2 + sszu3 ;		// 条件の詳細
					wSozaiKensu ++;
				}
			}
		}
		//　一致素材が零件ならば戻る
		if ( wSozaiKensu == 0 ) { return 1 ; }

		//　素材リスト 〜　余白リスト初期化
		if ( wOfs == 0 ){ yListPos = 0 ; }					// 先頭ＯＦＳなら余白参照位置初期化
		// The material ID list feeds the same yList paging fields as the craft list, and offset 0
		// resets yListPos.
		yListSnd = sList ;									// 送ってきた文字列の保管
		yListStr = sList.Split(',');						// 文字分割して配列Renewal
		yListLen = (short)yListStr.Length ;					// 長さ取得
		// Slots 0 to 2 receive three parallel lists: world material IDs, the user-table value
		// chosen by the mode, and SziK. Returning 0 here means at least one material matched.
		UDB.wkArea.wkAreaStr[ 0 ] = sList ;					// エリア退避
		UDB.wkArea.wkAreaStr[ 1 ] = sosz1 ;					// エリア退避
		UDB.wkArea.wkAreaStr[ 2 ] = sosz2 ;					// エリア退避

		return 0;
	}


//------------------------------------------------------------------------------
	// v02wint　武器屋　表示非表示　切替
	void ItiranHyouHide ()
	{
		//　ボタンを初期化しておく
		CPositionSet.KeyImageDepth ( 0 );

		//　制御ＳＷが２６未満ならOBJ非表示
		if ( CtrlSW < 26 ){ ObjSetting( -2 ); }

		//　一覧消去
		GameObject.Find ( "Script_Itiran" ).SendMessage ( "ItiranEraser" ) ;

		//　もろもろ動かしましょう
		GameObject.Find("BukiAllWaku").transform.position = new Vector3 ( 0 , 110 , -10 ) ;
		// Objects are looked up by scene name each time, so a renamed object makes GameObject.Find
		// return null and the property access throw. The frame, its companion at z -11 and the
		// background go to fixed positions.
		GameObject.Find("BukiAllWakuHG").transform.position = new Vector3 ( 0 , 110 , -11 ) ;
		GameObject.Find("BukiHaikei").transform.position = new Vector3 ( 0 , 100 , -5 ) ;

		// Both cursors go to fixed positions at z 100. This happens after KeyImageDepth(0), the
		// CtrlSW check and the ItiranEraser message, so buttons and the list are reset before
		// anything moves.
		GameObject.Find("Cursor580").transform.position = new Vector3 ( -7 , 155 , 100 ) ;
		GameObject.Find("Cursor190").transform.position = new Vector3 ( 190 , -267 , 100 ) ;

		//　ＢＦ解説テキストを下げましょう
		GameObject.Find("GuiC00T").guiText.pixelOffset = new Vector2( -99 , -99) ;

		//　レイヤー設定
		GameObject.Find("BukiTit180").layer = 0 ;
		// Gui00T goes to layer 9, while the title and both cursors return to layer 0.
		GameObject.Find("Gui00T").layer = 9 ;
		GameObject.Find("Cursor580").layer = 0 ;
		GameObject.Find("Cursor190").layer = 0 ;
	}

//------------------------------------------------------------------------------
	// v02wint　下ろし対応　武器防具用
	void ButtonSetItiran ( )
	{
		//　相対ボタン５行×４項目
		string[] ItemData = UDB.wkArea.wkAreaStr[ 3 ].Split(',');

		// Slot 3 must hold at least 20 numbers. Each run of four consecutive values fills one
		// array, so values 0–3 go to BLt01A and values 16–19 go to BLt05A.
		BLt01A[ 0 ] = float.Parse( ItemData[ 0 ] ) ;
		BLt01A[ 1 ] = float.Parse( ItemData[ 1 ] ) ;
		BLt01A[ 2 ] = float.Parse( ItemData[ 2 ] ) ;
		BLt01A[ 3 ] = float.Parse( ItemData[ 3 ] ) ;

		BLt02A[ 0 ] = float.Parse( ItemData[ 4 ] ) ;
		BLt02A[ 1 ] = float.Parse( ItemData[ 5 ] ) ;
		BLt02A[ 2 ] = float.Parse( ItemData[ 6 ] ) ;
		BLt02A[ 3 ] = float.Parse( ItemData[ 7 ] ) ;

		BLt03A[ 0 ] = float.Parse( ItemData[ 8 ] ) ;
		BLt03A[ 1 ] = float.Parse( ItemData[ 9 ] ) ;
		BLt03A[ 2 ] = float.Parse( ItemData[ 10 ] ) ;
		BLt03A[ 3 ] = float.Parse( ItemData[ 11 ] ) ;

		BLt04A[ 0 ] = float.Parse( ItemData[ 12 ] ) ;
		BLt04A[ 1 ] = float.Parse( ItemData[ 13 ] ) ;
		BLt04A[ 2 ] = float.Parse( ItemData[ 14 ] ) ;
		BLt04A[ 3 ] = float.Parse( ItemData[ 15 ] ) ;

		BLt05A[ 0 ] = float.Parse( ItemData[ 16 ] ) ;
		BLt05A[ 1 ] = float.Parse( ItemData[ 17 ] ) ;
		BLt05A[ 2 ] = float.Parse( ItemData[ 18 ] ) ;
		BLt05A[ 3 ] = float.Parse( ItemData[ 19 ] ) ;

		//　所持金・単価・合計ボタン
		string[] ItemDataWk = UDB.wkArea.wkAreaStr[ 0 ].Split(',');

		// From slot 0 only values 28 to 39 are read, four each into BLstS1, BLstS2 and BLstS3.
		// That slot therefore needs at least 40 entries.
		BLstS1[ 0 ] = float.Parse( ItemDataWk[ 28 ] ) ;
		BLstS1[ 1 ] = float.Parse( ItemDataWk[ 29 ] ) ;
		BLstS1[ 2 ] = float.Parse( ItemDataWk[ 30 ] ) ;
		BLstS1[ 3 ] = float.Parse( ItemDataWk[ 31 ] ) ;

		BLstS2[ 0 ] = float.Parse( ItemDataWk[ 32 ] ) ;
		BLstS2[ 1 ] = float.Parse( ItemDataWk[ 33 ] ) ;
		BLstS2[ 2 ] = float.Parse( ItemDataWk[ 34 ] ) ;
		BLstS2[ 3 ] = float.Parse( ItemDataWk[ 35 ] ) ;

		BLstS3[ 0 ] = float.Parse( ItemDataWk[ 36 ] ) ;
		BLstS3[ 1 ] = float.Parse( ItemDataWk[ 37 ] ) ;
		BLstS3[ 2 ] = float.Parse( ItemDataWk[ 38 ] ) ;
		BLstS3[ 3 ] = float.Parse( ItemDataWk[ 39 ] ) ;

		//　ワークエリアクリア
		UDB.wkArea.wkAreaStr[ 0 ] = string.Empty ;
		// Slots 0 to 3 are blanked after parsing, and an empty slot cannot be parsed, so each call
		// needs them refilled first. Slots 4 and 5 keep their contents.
		UDB.wkArea.wkAreaStr[ 1 ] = string.Empty ;
		UDB.wkArea.wkAreaStr[ 2 ] = string.Empty ;
		UDB.wkArea.wkAreaStr[ 3 ] = string.Empty ;
	}

//------------------------------------------------------------------------------
	// v02wint　素材用下ろし　素材屋用
	void ButtonSetSozai ( )
	{
		// Slot 0 must hold at least 36 numbers, and every four consecutive values fill one of
		// Bsz01B to Bsz09B. For example, values 8 to 11 go to Bsz03B.
		string[] ItemData = UDB.wkArea.wkAreaStr[ 0 ].Split(',');

		Bsz01B[ 0 ] = float.Parse( ItemData[ 0 ] ) ;
		Bsz01B[ 1 ] = float.Parse( ItemData[ 1 ] ) ;
		Bsz01B[ 2 ] = float.Parse( ItemData[ 2 ] ) ;
		Bsz01B[ 3 ] = float.Parse( ItemData[ 3 ] ) ;

		Bsz02B[ 0 ] = float.Parse( ItemData[ 4 ] ) ;
		Bsz02B[ 1 ] = float.Parse( ItemData[ 5 ] ) ;
		Bsz02B[ 2 ] = float.Parse( ItemData[ 6 ] ) ;
		Bsz02B[ 3 ] = float.Parse( ItemData[ 7 ] ) ;

		Bsz03B[ 0 ] = float.Parse( ItemData[ 8 ] ) ;
		Bsz03B[ 1 ] = float.Parse( ItemData[ 9 ] ) ;
		Bsz03B[ 2 ] = float.Parse( ItemData[ 10 ] ) ;
		Bsz03B[ 3 ] = float.Parse( ItemData[ 11 ] ) ;

		Bsz04B[ 0 ] = float.Parse( ItemData[ 12 ] ) ;
		Bsz04B[ 1 ] = float.Parse( ItemData[ 13 ] ) ;
		Bsz04B[ 2 ] = float.Parse( ItemData[ 14 ] ) ;
		Bsz04B[ 3 ] = float.Parse( ItemData[ 15 ] ) ;

		Bsz05B[ 0 ] = float.Parse( ItemData[ 16 ] ) ;
		Bsz05B[ 1 ] = float.Parse( ItemData[ 17 ] ) ;
		Bsz05B[ 2 ] = float.Parse( ItemData[ 18 ] ) ;
		Bsz05B[ 3 ] = float.Parse( ItemData[ 19 ] ) ;

		Bsz06B[ 0 ] = float.Parse( ItemData[ 20 ] ) ;
		Bsz06B[ 1 ] = float.Parse( ItemData[ 21 ] ) ;
		Bsz06B[ 2 ] = float.Parse( ItemData[ 22 ] ) ;
		Bsz06B[ 3 ] = float.Parse( ItemData[ 23 ] ) ;

		Bsz07B[ 0 ] = float.Parse( ItemData[ 24 ] ) ;
		Bsz07B[ 1 ] = float.Parse( ItemData[ 25 ] ) ;
		Bsz07B[ 2 ] = float.Parse( ItemData[ 26 ] ) ;
		Bsz07B[ 3 ] = float.Parse( ItemData[ 27 ] ) ;

		Bsz08B[ 0 ] = float.Parse( ItemData[ 28 ] ) ;
		Bsz08B[ 1 ] = float.Parse( ItemData[ 29 ] ) ;
		Bsz08B[ 2 ] = float.Parse( ItemData[ 30 ] ) ;
		Bsz08B[ 3 ] = float.Parse( ItemData[ 31 ] ) ;

		Bsz09B[ 0 ] = float.Parse( ItemData[ 32 ] ) ;
		Bsz09B[ 1 ] = float.Parse( ItemData[ 33 ] ) ;
		Bsz09B[ 2 ] = float.Parse( ItemData[ 34 ] ) ;
		Bsz09B[ 3 ] = float.Parse( ItemData[ 35 ] ) ;

		//　素材ボタン配置
		CPositionSet.GUIButtonPositionSetting ( Bsz01B , 0 ) ;		// 画面の共通部品に対する個別配置----
		// All nine arrays are filled before any is passed to GUIButtonPositionSetting with mode 0,
		// in order from Bsz01B to Bsz09B.
		CPositionSet.GUIButtonPositionSetting ( Bsz02B , 0 ) ;
		CPositionSet.GUIButtonPositionSetting ( Bsz03B , 0 ) ;
		CPositionSet.GUIButtonPositionSetting ( Bsz04B , 0 ) ;
		CPositionSet.GUIButtonPositionSetting ( Bsz05B , 0 ) ;
		CPositionSet.GUIButtonPositionSetting ( Bsz06B , 0 ) ;
		CPositionSet.GUIButtonPositionSetting ( Bsz07B , 0 ) ;
		CPositionSet.GUIButtonPositionSetting ( Bsz08B , 0 ) ;
		CPositionSet.GUIButtonPositionSetting ( Bsz09B , 0 ) ;

		//　ワークエリアクリア
		UDB.wkArea.wkAreaStr[ 0 ] = string.Empty ;
		// Only slots 0 and 1 are cleared here, whereas ButtonSetItiran clears slots 0 to 3.
		UDB.wkArea.wkAreaStr[1] = string.Empty ;
	}

	/// <summary>
	/// Appends ability values to one party panel's text and writes the result to one of three text
	/// objects. optSW picks the abilities and BfAtSW picks the destination. The panel is found by
	/// wPcID's position in BukPcID, so BukiyaPTMemberStr must fill BukPcID first.
	/// </summary>
	void KaimonoStrSet ( short optSW , short BfAtSW , short wPcID )       // PC能力値の表示
	{
		//　ゲームOBJ　素材専用・購入共用対応ＳＷ
		string[] objName = { "Gui01B" , "Gui02B" , "Gui03B" , "Gui04B" , "Gui05B" , "Gui06B" };

		//　能力値＋装備補正
		short wklIx = (short)System.Array.IndexOf( CDB.CDB01PC.ID , wPcID ) ;			// ｷｬﾗ位置取得
		// Each ability is the base value from CDB.CDB01PC plus a correction from ItemHosei, whose
		// result needs at least ten fields; fields 0, 1 and 5 to 9 are used. For example, base
		// strength 12 plus field 0 equal to 3 gives 15.
		string[] KDuseiS = CKansu.ItemHosei(wPcID).Split(',') ;
		short wkuP = (short)( CDB.CDB01PC.Pow[wklIx] + short.Parse(KDuseiS[0]) ) ;
		short wkuD = (short)( CDB.CDB01PC.Dex[wklIx] + short.Parse(KDuseiS[1]) ) ;
		short wkuN = (short)( CDB.CDB01PC.Int[wklIx] + short.Parse(KDuseiS[5]) ) ;
		short wkuM = (short)( CDB.CDB01PC.Map[wklIx] + short.Parse(KDuseiS[6]) ) ;
		short wkuF = (short)( CDB.CDB01PC.Fai[wklIx] + short.Parse(KDuseiS[7]) ) ;
		short wkuS = (short)( CDB.CDB01PC.Spp[wklIx] + short.Parse(KDuseiS[8]) ) ;
		short wkuT = (short)( CDB.CDB01PC.Men[wklIx] + short.Parse(KDuseiS[9]) ) ;

		//　該当テキスト取得
		string[] oCol = GameObject.Find( objName[ System.Array.IndexOf( BukPcID , wPcID ) ] ).guiText.text.Split('\n') ;

		//　文字量決定（桁数1,2,3）
		short wNk = (short)( "" + wkuP ).Length ;
		// The digit count sets the padding so values end in the same column: one digit gets two
		// spaces after the colon, two digits get one, and three or more get none. So 7 prints as
		// ":  7" and 15 as ": 15", and a minus sign counts as a digit.
		short dNk = (short)( "" + wkuD ).Length ;
		short nNk = (short)( "" + wkuN ).Length ;
		short mNk = (short)( "" + wkuM ).Length ;
		short fNk = (short)( "" + wkuF ).Length ;
		short sNk = (short)( "" + wkuS ).Length ;
		short tNk = (short)( "" + wkuT ).Length ;

		//　行入れ替え
		if ( optSW == 0 ){
			// With optSW 0, the first line gains strength and a line break, and the second line
			// gains dexterity.
			if ( wNk == 1 ){ oCol[0] = oCol[0] + "　　　筋力:  " + wkuP + '\n' ; }
			if ( wNk == 2 ){ oCol[0] = oCol[0] + "　　　筋力: " + wkuP + '\n' ; }
			if ( wNk >= 3 ){ oCol[0] = oCol[0] + "　　　筋力:" + wkuP + '\n' ; }

			if ( dNk == 1 ){ oCol[1] = oCol[1] + "　　　器用:  " + wkuD ; }
			if ( dNk == 2 ){ oCol[1] = oCol[1] + "　　　器用: " + wkuD ; }
			if ( dNk >= 3 ){ oCol[1] = oCol[1] + "　　　器用:" + wkuD ; }
		}

		if ( optSW == 1 ){
			// With optSW 1 no value is added, and the first three panel lines are rejoined with
			// line breaks.
			oCol[0] = oCol[0] + '\n' ;
			oCol[1] = oCol[1] + '\n' + oCol[2] ;
		}

		if ( optSW >= 2 ){
			// Any optSW of 2 or more appends intelligence to the first line. Only values 2 to 5
			// then add magic, faith, spirit or mental to the second line, so a larger optSW shows
			// intelligence alone.
			if ( nNk == 1 ){ oCol[0] = oCol[0] + "　　　知力:  " + wkuN + '\n' ; }
			if ( nNk == 2 ){ oCol[0] = oCol[0] + "　　　知力: " + wkuN + '\n' ; }
			if ( nNk >= 3 ){ oCol[0] = oCol[0] + "　　　知力:" + wkuN + '\n' ; }
		}
		if ( optSW == 2 ){
			if ( mNk == 1 ){ oCol[1] = oCol[1] + "　　　魔力:  " + wkuM ; }
			if ( mNk == 2 ){ oCol[1] = oCol[1] + "　　　魔力: " + wkuM ; }
			if ( mNk >= 3 ){ oCol[1] = oCol[1] + "　　　魔力:" + wkuM ; }
		}
		if ( optSW == 3 ){
			if ( fNk == 1 ){ oCol[1] = oCol[1] + "　　　信仰:  " + wkuF ; }
			if ( fNk == 2 ){ oCol[1] = oCol[1] + "　　　信仰: " + wkuF ; }
			if ( fNk >= 3 ){ oCol[1] = oCol[1] + "　　　信仰:" + wkuF ; }
		}
		if ( optSW == 4 ){
			if ( sNk == 1 ){ oCol[1] = oCol[1] + "　　　精霊:  " + wkuS ; }
			if ( sNk == 2 ){ oCol[1] = oCol[1] + "　　　精霊: " + wkuS ; }
			if ( sNk >= 3 ){ oCol[1] = oCol[1] + "　　　精霊:" + wkuS ; }
		}
		if ( optSW == 5 ){
			if ( tNk == 1 ){ oCol[1] = oCol[1] + "　　　精神:  " + wkuT ; }
			if ( tNk == 2 ){ oCol[1] = oCol[1] + "　　　精神: " + wkuT ; }
			if ( tNk >= 3 ){ oCol[1] = oCol[1] + "　　　精神:" + wkuT ; }
		}

		// Only the first two elements are written out, so for any optSW but 1 the panel lines from
		// the third on are dropped. A BfAtSW outside 0 to 2 writes nothing.
		if ( BfAtSW == 0 ){ GameObject.Find("GuiC00T").guiText.text = oCol[0] + oCol[1] ; }
		if ( BfAtSW == 1 ){ GameObject.Find("I0bBf").guiText.text = oCol[0] + oCol[1] ; }
		if ( BfAtSW == 2 ){ GameObject.Find("I0bAt").guiText.text = oCol[0] + oCol[1] ; }
	}

	/// <summary>
	/// Rebuilds the six party panels from the player's party ID in CDB.CDB50ETC.SW[3], and records
	/// each slot's member ID in BukPcID.
	/// </summary>
	void BukiyaPTMemberStr ( )
	{
		//　PTマスタＩＤから該当を取得
		short wPtMs = CDB.CDB50ETC.SW[ 3 ] ;				// プレイヤー所属ＰＴマスタIDＳＷより取得
		// wPIx is the party's row in CDB.CDB05Syozoku, and its PC01 to PC06 columns give the six
		// slot members.
		short wPIx = (short)System.Array.IndexOf( CDB.CDB05Syozoku.PTID , wPtMs ) ;		// ＤＢＰＴインデックス確保

		short[] wkPML = new short[ 6 ] ;			// マスタ構成員　零＝無し
		string sosz = string.Empty ;		// 組立出力用
		string[] wkPMF = new string[ 6 ] ;			// 出力用整形ワーク
		string[] wkIF = new string[ 3 ] ;			// 所持品数と所持金返却用
		string pmsv = "─── 不在 ───　　所持金：--------Ｇ\n" +
			"Lv---- ---------　　　所持品：      --個\n" +
			"状態：──" + "　　　　　　（内装備品：　--個" ;		// 初期化用ワーク

		// Each panel is first reset to the placeholder text in color Iro[4], so a slot whose
		// member ID is 0 keeps the placeholder.
		GameObject.Find("Gui01B").guiText.text = pmsv ;
		GameObject.Find("Gui02B").guiText.text = pmsv ;
		GameObject.Find("Gui03B").guiText.text = pmsv ;
		GameObject.Find("Gui04B").guiText.text = pmsv ;
		GameObject.Find("Gui05B").guiText.text = pmsv ;
		GameObject.Find("Gui06B").guiText.text = pmsv ;

		GameObject.Find("Gui01B").guiText.material.color = (Color)KDB.Iro[ 4 ] ;
		GameObject.Find("Gui02B").guiText.material.color = (Color)KDB.Iro[ 4 ] ;
		GameObject.Find("Gui03B").guiText.material.color = (Color)KDB.Iro[ 4 ] ;
		GameObject.Find("Gui04B").guiText.material.color = (Color)KDB.Iro[ 4 ] ;
		GameObject.Find("Gui05B").guiText.material.color = (Color)KDB.Iro[ 4 ] ;
		GameObject.Find("Gui06B").guiText.material.color = (Color)KDB.Iro[ 4 ] ;
		//-----------------------------------------------

		// 全て見に行く
		for ( short wX = 0 ; wX < 6 ; wX++ )
		{
			// Slot wX reads the matching PC column, and BukPcID gets the ID even when it is 0.
			// This keeps BukPcID positions matching panels Gui01B to Gui06B.
			if ( wX == 0 ){ wkPML[ wX ] = CDB.CDB05Syozoku.PC01[ wPIx ] ; }
			if ( wX == 1 ){ wkPML[ wX ] = CDB.CDB05Syozoku.PC02[ wPIx ] ; }
			if ( wX == 2 ){ wkPML[ wX ] = CDB.CDB05Syozoku.PC03[ wPIx ] ; }
			if ( wX == 3 ){ wkPML[ wX ] = CDB.CDB05Syozoku.PC04[ wPIx ] ; }
			if ( wX == 4 ){ wkPML[ wX ] = CDB.CDB05Syozoku.PC05[ wPIx ] ; }
			if ( wX == 5 ){ wkPML[ wX ] = CDB.CDB05Syozoku.PC06[ wPIx ] ; }
			BukPcID[ wX ] = wkPML[ wX ] ;		// 使いたいので外部変数コピー

			// もしＩＤがゼロでないなら
			if ( wkPML[ wX ] > 0 )
			{	// 性能とかもろもろＯＢＪ整形用ワーククリア
				// The line buffers are recreated for each member, so nothing from the previous
				// slot carries over.
				wkPMF = new string[ 6 ] ;		// 一行ずつ確保
				wkIF = new string[ 3 ] ;			// 所持品数と所持金返却用
				sosz = string.Empty ;
				short sPLI = (short)System.Array.IndexOf( CDB.CDB01PC.ID , wkPML[ wX ] ) ;		// ＰＣマスタ位置取得

				// ＩＤから所持品数と所持金を取得
				wkIF = CKansu.HaveItem2(wkPML[ wX ],2).Split(',');

				// The name is padded with full-width spaces and cut to 11 characters, giving a
				// fixed-width column and truncating longer names.
				wkPMF[0] = ( CDB.CDB01PC.Name[ sPLI ] + "　　　　　　　　　　　　" ).Substring(0,11) ;

				wkPMF[1] = "所持金：" + wkIF[ 2 ] ;
				// HaveItem2 returns the item count in field 0 and gold in field 2. A one-character
				// count gets one extra leading space, so counts 5 and 12 end in the same column.
				if ( wkIF[ 0 ].Length <= 1 )
					wkPMF[2] = "所持品：       " + wkIF[ 0 ] + "個" ;
				if ( wkIF[ 0 ].Length >= 2 )	// v02wint　簡単に文字数で揃え
					wkPMF[2] = "所持品：      " + wkIF[ 0 ] + "個" ;

					wkPMF[3] = CKansu.PcSzkClsStr( wkPML[ wX ], 1 ) + "　　　" ;
					wkPMF[4] = "状態：" + CKansu.PcJyotaiStr( wkPML[ wX ] ) + "　　　　　　" ;		// v02wint状態文字列合致に修正

				wkPMF[5] = "（内装備品：　" ;
				short sCol = CKansu2.SoubiItemCount( wkPML[ wX ] ) ;
				// Any equipped count of 10 or more prints as 10, and counts of 9 or less get a
				// leading space to keep the width.
				if ( sCol >= 10 ){ wkPMF[5] = wkPMF[5] + "10個" ; }
				if ( sCol <= 9 ){ wkPMF[5] = wkPMF[5] + " " + sCol + "個" ; }

				// The three panel lines are name and gold, then class and item count, then status
				// and equipped count.
				sosz = wkPMF[ 0 ] + wkPMF[ 1 ] + '\n'
						+ wkPMF[ 3 ] + wkPMF[ 2 ] + '\n'
						+ wkPMF[ 4 ] + wkPMF[ 5 ] ;

				// 状態色目を取得
				short iCol = 0 ;

				// 疲労
				if ( CDB.CDB01PC.Jty04[ sPLI ] > 0 ){ iCol = 6 ; }
				// 危険
				if ( CDB.CDB01PC.Jty05[ sPLI ] > 0 ){ iCol = 7 ; }
				// 瀕死
				if ( CDB.CDB01PC.Jty06[ sPLI ] > 0 ){ iCol = 8 ; }
				// 行動不能
				if ( CDB.CDB01PC.Jty07[ sPLI ] > 0 ){ iCol = 9 ; }
				// 不在
				if ( CDB.CDB01PC.Jty08[ sPLI ] > 0 ){ iCol = 9 ; }
				// 死亡
				if ( CDB.CDB01PC.Jty09[ sPLI ] > 0 ){ iCol = 9 ; }

				// The status checks run in order Jty04 to Jty09, and each hit overwrites iCol, so
				// the last flag set wins: Jty04 and Jty06 both above 0 give 8, and no flag leaves
				// 0. wX then selects the panel, 0 for Gui01B through 5 for Gui06B.
				if ( wX == 0 ){
					GameObject.Find("Gui01B").guiText.text = sosz ;
					GameObject.Find("Gui01B").guiText.material.color = (Color)KDB.Iro[ iCol ] ;
				}
				if ( wX == 1 ){
					GameObject.Find("Gui02B").guiText.text = sosz ;
					GameObject.Find("Gui02B").guiText.material.color = (Color)KDB.Iro[ iCol ] ;
				}
				if ( wX == 2 ){
					GameObject.Find("Gui03B").guiText.text = sosz ;
					GameObject.Find("Gui03B").guiText.material.color = (Color)KDB.Iro[ iCol ] ;
				}
				if ( wX == 3 ){
					GameObject.Find("Gui04B").guiText.text = sosz ;
					GameObject.Find("Gui04B").guiText.material.color = (Color)KDB.Iro[ iCol ] ;
				}
				if ( wX == 4 ){
					GameObject.Find("Gui05B").guiText.text = sosz ;
					GameObject.Find("Gui05B").guiText.material.color = (Color)KDB.Iro[ iCol ] ;
				}
				if ( wX == 5 ){
					GameObject.Find("Gui06B").guiText.text = sosz ;
					GameObject.Find("Gui06B").guiText.material.color = (Color)KDB.Iro[ iCol ] ;
				}
			}		// IDゼロで無いのここまで
		}				// 全メンバー処理ここまで
	}

}
