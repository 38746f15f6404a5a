/*
 * Runs the party wipe-out sequence. It switches the BGM to a looping track, looks up the party
 * whose ID is in CDB50ETC.SW[3], and lists its member names. If no member has a Jty07–09 flag but
 * at least one has a Jty05 or Jty06 flag, every member is zeroed to HP 0 and given DeathPenalty.
 * It then lays out the wipe-out screen according to optSW, and strips every member of a random
 * share of GP and a luck-weighted set of items. With optSW 3 it also disbands the party.
 */
using UnityEngine;
using System;

public class CZenmetu : MonoBehaviour {
	/// <summary>
	/// Screen positions for ZenTitle, ZenParty, ZenMember and GtMoon, in that order; every layout
	/// branch passes them to GUItextPositionSetTantai in the same way.
	/// </summary>
	private Vector2 GtPS00 = new Vector2(480, 613 );
	private Vector2 GtPS01 = new Vector2(480, 585 );
	private Vector2 GtPS02 = new Vector2(480, 555 );
	private Vector2 GtPS03 = new Vector2(728, 600 );
   
  /// <summary>
  /// optSW 0 and 3 share a layout, 1 also moves the battle text lines, 2 only sets text and the
  /// moon, and 3 alone disbands the party; any other value skips layout and disbanding but still
  /// applies the GP and item losses.
  /// </summary>
  private void ZenmetuSet( short optSW	) {					// 全滅演出
		
	GameObject bgmKanri;
		// The BGM object is found by its instantiated clone name, and its clip is replaced and
		// restarted looping.
		bgmKanri = GameObject.Find("BGMKanri(Clone)");
		bgmKanri.audio.clip = KDB.BGM09;
		bgmKanri.audio.loop = true;
		bgmKanri.audio.Play();
		
		CDB.CDB50ETC.SW[0] = 1; 
		// SW[3] holds the party ID, and ptNo is that party's row in the CDB05Syozoku arrays used
		// by every loop below.
		short ptID    = CDB.CDB50ETC.SW[3];
		short ptNo    = (short)Array.IndexOf( CDB.CDB05Syozoku.PTID, ptID );
		short PCmagic = 0;
		short PCbuki  = 0;
		string ptName = CDB.CDB05Syozoku.PTName[ptNo];
		// A '\n' is added before every name, so members A and B give "\nA\nB", starting with a
		// line break.
		string pcName = string.Empty;
		
		// This pass only reads, collecting names and counting Jty05/06 flags into PCmagic and
		// Jty07/08/09 flags into PCbuki across the whole party.
		for ( short i = 0; i < 6; i++ ) {
			short pcID = 0;
			short pcNo = 0;
			if ( i == 0 ) pcID = CDB.CDB05Syozoku.PC01[ptNo];
			if ( i == 1 ) pcID = CDB.CDB05Syozoku.PC02[ptNo];
			if ( i == 2 ) pcID = CDB.CDB05Syozoku.PC03[ptNo];
			if ( i == 3 ) pcID = CDB.CDB05Syozoku.PC04[ptNo];
			if ( i == 4 ) pcID = CDB.CDB05Syozoku.PC05[ptNo];
			if ( i == 5 ) pcID = CDB.CDB05Syozoku.PC06[ptNo];
			// A slot ID of 0 or below is an empty slot and is skipped here and in every later
			// loop.
			if ( pcID <= 0 ) continue;
			pcNo = (short)Array.IndexOf( CDB.CDB01PC.ID, pcID );
			pcName = pcName + '\n' + CDB.CDB01PC.Name[pcNo];
			if ( CDB.CDB01PC.Jty05[pcNo] >= 1 ) PCmagic++;
			if ( CDB.CDB01PC.Jty06[pcNo] >= 1 ) PCmagic++;
			if ( CDB.CDB01PC.Jty07[pcNo] >= 1 ) PCbuki++;
			if ( CDB.CDB01PC.Jty08[pcNo] >= 1 ) PCbuki++;
			if ( CDB.CDB01PC.Jty09[pcNo] >= 1 ) PCbuki++;
			
		}
		// A second pass is needed because the condition depends on totals from all members. For
		// example, one Jty05 flag and no Jty07–09 flags give PCmagic 1 and PCbuki 0, so every
		// member is changed; any PCbuki above 0 changes no one.
		for ( short i = 0; i < 6; i++ ) {
			short pcID = 0;
			short pcNo = 0;
			if ( i == 0 ) pcID = CDB.CDB05Syozoku.PC01[ptNo];
			if ( i == 1 ) pcID = CDB.CDB05Syozoku.PC02[ptNo];
			if ( i == 2 ) pcID = CDB.CDB05Syozoku.PC03[ptNo];
			if ( i == 3 ) pcID = CDB.CDB05Syozoku.PC04[ptNo];
			if ( i == 4 ) pcID = CDB.CDB05Syozoku.PC05[ptNo];
			if ( i == 5 ) pcID = CDB.CDB05Syozoku.PC06[ptNo];
			if ( pcID <= 0 ) continue;
			pcNo = (short)Array.IndexOf( CDB.CDB01PC.ID, pcID );
			if ( PCbuki == 0 && PCmagic >= 1 ) {
				CDB.CDB01PC.Jty01[pcNo]	= 0;
				CDB.CDB01PC.Jty02[pcNo]	= 0;
				CDB.CDB01PC.Jty03[pcNo]	= 0;
				CDB.CDB01PC.Jty04[pcNo]	= 0;
				CDB.CDB01PC.Jty05[pcNo]	= 0;
				CDB.CDB01PC.Jty06[pcNo]	= 0;
				CDB.CDB01PC.Jty07[pcNo]	= 1;
				CDB.CDB01PC.NowHP[pcNo] = 0;
				CKansu2.DeathPenalty( pcID, 0  );
			}
		}

		GameObject.Find("ZenmetuWaku").transform.position = new Vector3(  0, 106, -200	);
		GameObject.Find("ZenmetuHaka").transform.position = new Vector3(  0,  30, -220	);
		
		if ( optSW == 0 || optSW == 3) {		//	探杖全滅
			GameObject.Find("ZenParty").guiText.text = ptName;	
			GameObject.Find("ZenMember").guiText.text = pcName;	
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ZenTitle" ) , GtPS00 );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ZenParty" ) , GtPS01 );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ZenMember") , GtPS02 );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("GtMoon"   ) , GtPS03 );

			GameObject.Find("ZenTitle"    ).layer = 13;
			GameObject.Find("ZenParty"    ).layer = 13;
			GameObject.Find("ZenMember"   ).layer = 13;
			GameObject.Find("BackScreen"  ).layer = 13;
			GameObject.Find("ZenmetuWaku" ).layer = 13;
			GameObject.Find("ZenmetuHaka" ).layer = 13;
			GameObject.Find("GtEncount"   ).layer =  0;
			GameObject.Find("EncountWk"   ).layer = 0;
			// BackScreen was set to layer 13 a few lines above; this later assignment leaves it on
			// layer 0.
			GameObject.Find("BackScreen"  ).layer = 0;
			
			GameObject.Find("Arrow"       ).layer = 0;
			GameObject.Find("Arrow"       ).transform.localRotation = Quaternion.Euler( 0, 0, 90 );
			GameObject.Find("TwMoon"      ).transform.position = new Vector3(  250, 280, -205	);
			GameObject.Find("Arrow"       ).transform.position = new Vector3(    0, 200, -150	);
			GameObject.Find("BackScreen"  ).transform.position = new Vector3(    0, 0  ,    0 );
			GameObject.Find("EncountWk"   ).transform.position = new Vector3(    0, 100  , -100 );
			GameObject.Find("GtEncount"   ).guiText.pixelOffset = new Vector2( -99, -99 );
		}
		if ( optSW == 1 ) {		//	道行全滅
			GameObject.Find("ZenParty").guiText.text = ptName;	
			GameObject.Find("ZenMember").guiText.text = pcName;	
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ZenTitle" ) , GtPS00 );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ZenParty" ) , GtPS01 );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ZenMember") , GtPS02 );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("GtMoon"   ) , GtPS03 );

			GameObject.Find("TwMoon"      ).transform.position = new Vector3(  250, 280, -205	);
			GameObject.Find("Arrow"       ).transform.localRotation = Quaternion.Euler( 0, 0, 90 );
			GameObject.Find("Arrow"       ).transform.position = new Vector3(    0, 200, -150	);
			GameObject.Find("ZenTitle"    ).layer = 13;
			GameObject.Find("ZenParty"    ).layer = 13;
			GameObject.Find("ZenMember"   ).layer = 13;
			GameObject.Find("BackScreen"  ).layer = 13;
			GameObject.Find("ZenmetuWaku" ).layer = 13;
			GameObject.Find("ZenmetuHaka" ).layer = 13;
	
			// These lines get the same (-99,-99) pixel offset that the optSW 0 and 3 layout gives
			// GtEncount.
			GameObject.Find("MonsNameLine1").guiText.pixelOffset = new Vector2(-99, -99 );
			GameObject.Find("MonsNameLine2").guiText.pixelOffset = new Vector2(-99, -99 );
			GameObject.Find("MonsNameLine3").guiText.pixelOffset = new Vector2(-99, -99 );
			GameObject.Find("MonsNameLine4").guiText.pixelOffset = new Vector2(-99, -99 );
			GameObject.Find("MonsNameLine5").guiText.pixelOffset = new Vector2(-99, -99 );
			GameObject.Find("BtlMsgLine"  ).guiText.pixelOffset = new Vector2(-99, -99 );
		}
		if ( optSW == 2 ) {
			GameObject.Find("ZenParty").guiText.text = ptName;	
			GameObject.Find("ZenMember").guiText.text = pcName;	
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ZenTitle" ) , GtPS00 );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ZenParty" ) , GtPS01 );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("ZenMember") , GtPS02 );
			CPositionSet.GUItextPositionSetTantai( GameObject.Find("GtMoon"   ) , GtPS03 );

			GameObject.Find("TwMoon"      ).transform.position = new Vector3(  250, 280, -205	);
		}
		// The loss step runs for every optSW, after the layout.
		for ( short i = 0; i < 6; i++ ) {		//	着脱
			short pcID = 0;
			short pcNo = 0;
			short dice = 0;
			if ( i == 0 ) pcID = CDB.CDB05Syozoku.PC01[ptNo];
			if ( i == 1 ) pcID = CDB.CDB05Syozoku.PC02[ptNo];
			if ( i == 2 ) pcID = CDB.CDB05Syozoku.PC03[ptNo];
			if ( i == 3 ) pcID = CDB.CDB05Syozoku.PC04[ptNo];
			if ( i == 4 ) pcID = CDB.CDB05Syozoku.PC05[ptNo];
			if ( i == 5 ) pcID = CDB.CDB05Syozoku.PC06[ptNo];
			if ( pcID <= 0 ) continue;
			pcNo = (short)Array.IndexOf( CDB.CDB01PC.ID, pcID );
			dice = CDB.CDB01PC.Luc[pcNo];
			// Luck is capped at 95, so an item whose roll exceeds 95 is still removed.
			if ( dice >= 95 ) dice = 95;
			
			// With Luc 45, dice/10 is 4; a roll of 30 gives Add 26, so GP 500 becomes 500*26/100 =
			// 130. A roll of 4 or less makes Add zero or negative, and GP is kept.
			short Add = (short)( CRan.CreRan( 1,100) - (short)(dice / 10 ));
			if ( Add >= 1		) CDB.CDB01PC.GP[pcNo] = CDB.CDB01PC.GP[pcNo] * Add /100;
			
			// n is read once, before any item is deleted.
			for ( short j = 0, n = (short)CDB.CDB02SyojiItem.ID.Length; j < n; j++ ){
				if ( CDB.CDB02SyojiItem.ID[j] != pcID ) continue;
				// Each item owned by this member is removed when the roll exceeds the capped luck;
				// with Luc 30, rolls 31 and above remove it.
				if ( CRan.CreRan( 1,100) > dice ){
					short userPos = CDB.CDB02SyojiItem.Pos[j];
					short isSoubi = CDB.CDB02SyojiItem.Soubi[j];
					// An equipped item is unequipped before its record is deleted.
					if ( isSoubi >= 1 ) CDBSort.CDB02SoubiKaijo( pcID, userPos, 1 );
					CDBSort.CDB02DeleteKobetu( pcID, userPos );
				}
			}			
		}
		if ( optSW == 3 ) {		//	探杖全滅ならばパーティー解散
			// The string is cleared first, so it holds only this party's members.
			UDB.Matagi.ItemString[5] = string.Empty;
			
			for ( short i = 0; i < 6; i++ ) {
				short pcID = 0;
				short pcNo = 0;
				if ( i ==  0 ) pcID = CDB.CDB05Syozoku.PC01[ptNo];
				if ( i ==  1 ) pcID = CDB.CDB05Syozoku.PC02[ptNo];
				if ( i ==  2 ) pcID = CDB.CDB05Syozoku.PC03[ptNo];
				if ( i ==  3 ) pcID = CDB.CDB05Syozoku.PC04[ptNo];
				if ( i ==  4 ) pcID = CDB.CDB05Syozoku.PC05[ptNo];
				if ( i ==  5 ) pcID = CDB.CDB05Syozoku.PC06[ptNo];
				if ( pcID <= 0 ) continue;
				pcNo = (short)Array.IndexOf( CDB.CDB01PC.ID, pcID );
				// Every member's SzkSW becomes -1.
				CDB.CDB01PC.SzkSW[pcNo]	= -1;
				if ( CDB.CDB01PC.Jty09[pcNo]	>= 1 ) {
					if ( UDB.Matagi.ItemString[5] != string.Empty )
						UDB.Matagi.ItemString[5] = UDB.Matagi.ItemString[5] + ",";
					// IDs of members with a Jty09 flag are joined with commas; for example,
					// members 12 and 34 give "12,34".
					UDB.Matagi.ItemString[5] = UDB.Matagi.ItemString[5] + pcID;
	        	}
			}	
			// The party is deleted only after the loop, because the loop reads member slots from
			// row ptNo.
			CDBSort.CDB05PtDelete( ptID, 1 );
		}
	}   
}
